using UnityEngine;

/// <summary>
/// 声音
/// </summary>
public class SoundManager
{
    public static bool soundOn = true;      //背景音乐
    public static bool soundEffect = true;  //音效

    /// <summary>
    /// 播放音效, 音效关着就不播
    /// </summary>
    public static void PlayerSoundEffect(Enum_SoundEffect effect)
    {
        // Background music (soundOn) does not affect effects.
        if (!soundEffect)
        {
            return;
        }
        // The clip path is "Sound/" plus the enum name, e.g. "Sound/LevelUp".
        AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>("Sound/" + effect), Vector3.zero);
    }
}

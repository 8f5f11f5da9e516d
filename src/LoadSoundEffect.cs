/*
 * Plays the chosen sound effect once when the object starts or is spawned from a pool, either at
 * once or after fDelayTime seconds; isPlay blocks repeats until despawn or destroy clears it.
 */
using UnityEngine;
using System.Collections;

public class LoadSoundEffect : MonoBehaviour
{
    public bool isAutoPlay = true;  // 是否自動播放
    public Enum_SoundEffect soundEffect = Enum_SoundEffect.None;


    private void OnSpawned()
    {
        if (isAutoPlay)
        {
            AntoRun();
        }
    }

    private void Awake()
    {
    }

    private void OnDespawned()
    {
        isPlay = false;
        StopCoroutine("PlaySoundDelay");
    }

    void OnDestroy()
    {
        isPlay = false;
        StopCoroutine("PlaySoundDelay");
    }

    bool isPlay = false;
    protected void Start()
    {
        if (isAutoPlay)
        {
            AntoRun();
        }
    }
    private void AntoRun()
    {
        // Delays at or below 0.00001 seconds play immediately without a coroutine.
        if (fDelayTime <= 0.00001f)
        {
            //直接播放
            PlaySoundEffect();
        }
        else
        {
            StartCoroutine(PlaySoundDelay());
        }
    }

    public float fDelayTime = 0;
    IEnumerator PlaySoundDelay()
    {
        yield return new WaitForSeconds(fDelayTime);
        PlaySoundEffect();
    }

    void PlaySoundEffect()
    {
        // Start and OnSpawned can both call AntoRun, so the later call returns here.
        if (isPlay)
            return;
        isPlay = true;
        if (soundEffect==Enum_SoundEffect.None)
        {
            // None plays nothing and disables this component.
            enabled = false;
            return;
        }
        SoundManager.PlayerSoundEffect(soundEffect);
    }
}

/*
 * Checks two scene scripts through the example host: the end-of-run animation under
 * AccountRoot_Endless, and the delayed LevelUp sound on SoundEffect. The animation shows a stamp
 * and multiplier on one call and the final score and coins on the next. Each test starts from the
 * fresh scene SceneTest builds. It changes a field or sends command lines, then reads the result
 * from the rendered screen text, the script's own fields or AudioSource.played.
 */
using UnityEngine;
using Xunit;

public class EndlessSoundTests : SceneTest
{
    static AnimationEndless Ani { get { return Find<AnimationEndless>("AnimationEndless"); } }

    static LoadSoundEffect Sound { get { return Find<LoadSoundEffect>("SoundEffect"); } }

    [Fact]
    public void J19_StampThenScoreAndCoinsThenTheAnimatorStops()
    {
        Run("AnimationEndless Methon");
        Assert.Contains("AccountRoot_Endless/Beishu: x2", Screen);
        Assert.Contains("AccountRoot_Endless/AnimationEndless/Chuo: [chuo]", Screen);
        Assert.DoesNotContain("ScoreFinal", Screen);
        // The first call stops at the stamp and x2; only this second call brings the score and the
        // coins and ends at state 4.
        Run("AnimationEndless Methon");
        Assert.Contains("AccountRoot_Endless/AnimationEndless/ScoreFinal: 12345", Screen);
        Assert.Contains("AccountRoot_Endless/AnimationEndless/JinBi: +300", Screen);
        Assert.False(Ani.ani.enabled);
        Assert.Equal(4, Ani.endless.iStateAct);
    }

    [Fact]
    public void WithoutTheStamp_ScoreAndCoinsComeAtOnce()
    {
        Ani.endless.isShowChuo = false;
        Run("AnimationEndless Methon");
        Assert.DoesNotContain("Chuo", Screen);
        Assert.DoesNotContain("Beishu", Screen);
        Assert.Contains("AnimationEndless/ScoreFinal: 12345", Screen);
        Assert.Contains("AnimationEndless/JinBi: +300", Screen);
        Assert.False(Ani.ani.enabled);
    }

    [Fact]
    public void WithoutObjChuo_NothingHappens()
    {
        Ani.objChuo = null;
        Run("AnimationEndless Methon");
        Assert.Equal(1, Ani.endless.iStateAct);
        Assert.DoesNotContain("AccountRoot_Endless", Screen);
    }

    [Fact]
    public void J20_TheDelayedEffectPlaysOnce()
    {
        // Together these waits put the play between 0.9 and 1.1 seconds of game time, and the two
        // further seconds show it does not repeat.
        Run("wait 0.9");
        Assert.Empty(AudioSource.played);
        Run("wait 0.2");
        Assert.Equal(new[] { "LevelUp" }, AudioSource.played);
        Run("wait 2");
        Assert.Single(AudioSource.played);
    }

    [Fact]
    public void WithoutDelay_EachSpawnPlaysOnce()
    {
        // Two spawns in a row give one play; only a despawn in between lets the next spawn play
        // again.
        Sound.fDelayTime = 0;
        Run("SoundEffect OnDespawned");
        Run("SoundEffect OnSpawned");
        Run("SoundEffect OnSpawned");
        Assert.Equal(new[] { "LevelUp" }, AudioSource.played);
        Run("SoundEffect OnDespawned");
        Run("SoundEffect OnSpawned");
        Assert.Equal(2, AudioSource.played.Count);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void DespawnOrDestroy_CancelsThePendingPlay(bool destroy)
    {
        // Both paths must leave nothing played after two seconds, well past the delay J20 pins
        // down.
        if (destroy)
        {
            Object.Destroy(Sound.gameObject);
        }
        else
        {
            Run("SoundEffect OnDespawned");
        }
        Run("wait 2");
        Assert.Empty(AudioSource.played);
    }

    [Fact]
    public void None_SwitchesTheComponentOff()
    {
        // Kept before the wait so the script can still be read after it switches itself off.
        LoadSoundEffect sound = Sound;
        sound.soundEffect = Enum_SoundEffect.None;
        Run("wait 2");
        Assert.False(sound.enabled);
        Assert.Empty(AudioSource.played);
    }

    [Fact]
    public void SoundEffectsOff_PlayNothing()
    {
        SoundManager.soundEffect = false;
        Run("wait 2");
        Assert.Empty(AudioSource.played);
    }
}

/*
 * Exercises MyAudio directly: the pause state round-trips, Update keeps the music going after it
 * ends, and an effect plays without throwing.
 */
using System.Threading;
using WindowsGame1;
using Xunit;

public class MyAudioTests
{
    [Fact]
    public void PauseAndResumeTheMusic()
    {
        var audio = new MyAudio();
        audio.PlayBgm();
        audio.PauseBGM();
        Assert.True(audio.IsBgmPause());
        audio.ResumeBGM();
        Assert.False(audio.IsBgmPause());
    }

    [Fact]
    public void UpdateStartsTheMusicAgainOnceItHasEnded()
    {
        var audio = new MyAudio();
        audio.PlayBgm();
        // The placeholder music lasts about a second.
        for (int i = 0; i < 40; i++)
        {
            audio.Update();
            Thread.Sleep(50);
        }
        // After about two seconds of Update calls the music should be playing again, so pausing it
        // must still register.
        audio.PauseBGM();
        Assert.True(audio.IsBgmPause());
    }

    [Fact]
    public void PlaysTheEffect()
    {
        new MyAudio().PlaySound("fire");
    }
}

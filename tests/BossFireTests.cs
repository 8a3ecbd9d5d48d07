/*
 * Drives a bossfire with hand-built GameTime values to pin down its timing: launches begin after
 * 60 seconds of elapsed time and repeat every 4 seconds, a boss with no hp launches nothing, a
 * fireball creeps left until x reaches 189, and the animation counter steps once per 150 ms. Start
 * returns the BOSS that the tests expect bossfire to add during Initialize.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using WindowsGame1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BossFireTests
{
    // Games stay undisposed: MonoGame's sound system shuts down with the first disposed Game.
    static (bossfire, BOSS) Start()
    {
        var game = new Game();
        var fire = new bossfire(game);
        fire.Initialize();
        return (fire, game.Components.OfType<BOSS>().Single());
    }

    /// <summary>
    /// Only elapsed time carries the step; total game time stays zero in every tick.
    /// </summary>
    static void Tick(bossfire fire, double ms) =>
        fire.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms)));

    [Fact]
    public void LaunchesEveryFourSecondsAfterAMinuteIntoTheFirstFreeSlotAtTheBossHeight()
    {
        var (fire, boss) = Start();
        Tick(fire, 59500);
        Assert.All(fire.firebool, b => Assert.Equal(0, b));
        Tick(fire, 500);
        Assert.Equal(1, fire.firebool[0]);
        Assert.Equal(boss.bossy, fire.firey[0]);

        boss.bossy = 321;
        // Clearing slot 0 by hand frees it again, so the next launch is expected there rather than
        // in slot 1.
        fire.firebool[0] = 0;
        Tick(fire, 3500);
        Assert.Equal(0, fire.firebool[0]);
        Tick(fire, 500);
        Assert.Equal(1, fire.firebool[0]);
        Assert.Equal(321, fire.firey[0]);
        Assert.Equal(0, fire.firebool[1]);
    }

    [Fact]
    public void NoLaunchWhileTheBossIsDead()
    {
        var (fire, boss) = Start();
        boss.bosshp = 0;
        Tick(fire, 61000);
        Assert.All(fire.firebool, b => Assert.Equal(0, b));
    }

    [Fact]
    public void ActiveFireballMovesOnePixelLeftAndStopsAt189()
    {
        var (fire, _) = Start();
        Tick(fire, 60000);
        // The first tick after the launch moves slot 0 from 1000 to 999, while slot 1, never
        // launched, still reads 1000.
        Tick(fire, 1);
        Assert.Equal(999, fire.firex[0]);
        Assert.Equal(1000, fire.firex[1]);
        for (int i = 0; i < 900; i++)
            Tick(fire, 1);
        Assert.Equal(189, fire.firex[0]);
        Assert.Equal(1, fire.firebool[0]);
    }

    [Fact]
    public void AnimationStepsOnceOver150msAndDropsTheRest()
    {
        var (fire, _) = Start();
        Tick(fire, 150);
        Assert.Equal(0, fire.monsterSeq2);
        // 300 ms yields one step, not two, and the following 1 ms adds nothing, so time past a
        // step is dropped rather than carried.
        Tick(fire, 300);
        Assert.Equal(1, fire.monsterSeq2);
        Tick(fire, 1);
        Assert.Equal(1, fire.monsterSeq2);
        Tick(fire, 150);
        Assert.Equal(2, fire.monsterSeq2);
    }
}

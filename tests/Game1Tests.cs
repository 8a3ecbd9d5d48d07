/*
 * Builds the full game and runs one frame, expecting exactly one bossfire and one BOSS among its
 * components.
 */
using System.Linq;
using WindowsGame1;
using Xunit;

public class Game1Tests
{
    [Fact]
    public void RunsAFrameWithItsBossfireAndTheBoss()
    {
        var game = new Game1();
        game.RunOneFrame();
        Assert.Single(game.Components.OfType<bossfire>());
        Assert.Single(game.Components.OfType<BOSS>());
    }
}

using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    /// <summary>
    /// The boss that bossfire launches from: it fires while bosshp is above 0, at height bossy.
    /// </summary>
    public class BOSS : Microsoft.Xna.Framework.GameComponent
    {
        public int bosshp = 100;
        public int bossy = 200;

        public BOSS(Game game)
            : base(game)
        {
        }
    }
}

/*
 * Runs a single bossfire as a registered game component and draws its fireballs each frame.
 * LoadContent must run before the first Draw or Update, since it gives the bossfire its texture
 * and creates the audio object that Update uses. Update turns keys into exit, music pause or
 * resume and a sound effect, then lets the audio and the components advance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    /// <summary>
    /// The main game: runs one bossfire and draws its active fireballs.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        bossfire fire;
        MyAudio audio;
        /// <summary>
        /// Starts as the default state with no keys down, so a key already held on the first frame
        /// still counts as a press.
        /// </summary>
        KeyboardState lastKeys;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            fire = new bossfire(this);
            Components.Add(fire);
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            using (var stream = TitleContainer.OpenStream("Content/fireball.png"))
                fire.fireball = Texture2D.FromStream(GraphicsDevice, stream);
            audio = new MyAudio();
            audio.PlayBgm();
        }

        protected override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            if (keys.IsKeyDown(Keys.Escape))
                Exit();
            // A press counts once, on the frame the key goes down.
            if (keys.IsKeyDown(Keys.P) && lastKeys.IsKeyUp(Keys.P))
            {
                if (audio.IsBgmPause())
                    audio.ResumeBGM();
                else
                    audio.PauseBGM();
            }
            if (keys.IsKeyDown(Keys.Space) && lastKeys.IsKeyUp(Keys.Space))
                audio.PlaySound("fire");
            // Saved only after both press checks, which compare against the previous frame; saving
            // it earlier would make every press look like a held key.
            lastKeys = keys;
            audio.Update();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin();
            for (int i = 0; i < 10; i++)
            {
                // For monsterSeq2 = 6 the cell is row 1, column 2; the index wraps every 16 steps,
                // so 17 picks row 0, column 1.
                if (fire.firebool[i] != 0)
                    // Steps through the 4x4 cells of the sheet, row by row.
                    spriteBatch.Draw(fire.fireball, new Vector2(fire.firex[i], fire.firey[i]),
                        fire.srcRect10[fire.monsterSeq2 / 4 % 4, fire.monsterSeq2 % 4], Color.White);
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}

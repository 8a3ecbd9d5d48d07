/*
 * Schedules and moves boss fireballs held in ten slots. The constructor builds two 4x4
 * sprite-sheet grids. Initialize creates and registers the BOSS, whose hp and y position Update
 * reads. Each Update advances a 150 ms animation counter and slides active fireballs left. After
 * the first minute it launches one fireball every four seconds at the boss's height.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    public class bossfire:Microsoft.Xna.Framework.GameComponent
    {
        public Texture2D fireball;
        public Texture2D fireball2;
        public int fireW = 82;
        public int fireH = 83;
        public Vector2 pos;
        /// <summary>
        /// Grids are indexed [row, column]; cell (i, j) of srcRect11 starts at (j*110, i*100), so
        /// (1, 2) starts at (220, 100).
        /// </summary>
        public Rectangle[,] srcRect11 = new Rectangle[4, 4];
        public Rectangle[,] srcRect10 = new Rectangle[4, 4];
        
        BOSS boss;
        GraphicsDeviceManager graphics;
        public int[] firex = { 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000 };
        public int[] firey = new int[11];
        Random rnd3 = new Random();
        SpriteBatch spriteBatch;
        double playTime=0;
        double launchTimer = 0;
        public int monsterSeq2 = 0;
        double StepDuration2 = 0;
        /// <summary>
        /// Nonzero marks a slot as launched; Update looks only at indices 0 to 9, and nothing in
        /// this class clears a slot.
        /// </summary>
        public int[] firebool = new int[13];
        public int monsterStatus=1;

        public bossfire(Game game)
            : base(game)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    srcRect11[i, j] = new Rectangle(j * 110, i * 100, 110, 100);//4,4存取
                }
            }
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {

                    srcRect10[i, j] = new Rectangle(j * fireW, i * fireH, fireW, fireH);//4,4存取
                }
            }

        }
        public override void Initialize()
        {
            boss = new BOSS(Game);
            Game.Components.Add(boss);
            base.Initialize();
        }
        public override void Update(GameTime gameTime)
        {



            playTime += gameTime.ElapsedGameTime.TotalSeconds;
            launchTimer += gameTime.ElapsedGameTime.TotalSeconds;
            StepDuration2 += gameTime.ElapsedGameTime.TotalMilliseconds;
            // monsterSeq2 counts 150 ms steps and is not wrapped here.
            if (StepDuration2 > 150)
            {
                StepDuration2 = 0;
                monsterSeq2++;

            }
            for (int i = 0; i < 10; i++)
            {
                if (firebool[i] != 0)
                {
                    // An active fireball moves one pixel left per update while it is at 190 or
                    // more: from 1000 it takes 811 updates to reach 189, where it stays.
                    if (firex[i] >= 190)
                    {
                        firex[i] = firex[i] - 1; 
                        
                    }
                }
            }
            
            // launchTimer resets even when all ten slots are taken, so a skipped launch waits
            // another four seconds.
            if (launchTimer >= 4 && playTime >= 60 && boss.bosshp>0)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (firebool[i] == 0)
                    {
                        firey[i] = boss.bossy;
                        firebool[i] = 1;
                        break;
                    }
                }
                launchTimer = 0;
             }
            
            
            base.Update(gameTime);
        }
    }
}

/*
 * Plays a four-frame paper puff from a sprite strip of 100 px frames at a fixed point, drawn
 * scaled to 80×80, and stops after the last frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    class PopDownPapel
    {
        Vector2 pos;
        bool vivo = true;

        int increasePopDown = 0;
        int fpsPopDown = 12;
        Rectangle recPopDownAPintar = new Rectangle(0, 0, 100, 100);
        public PopDownPapel(Vector2 pos)
        {
            this.pos = pos;
            // The sound plays once, on creation, not when drawing starts.
            Music.PopDownOrigami(90);
        }

        public void Update(GameTime gameTime)
        {
            if (vivo)
            {
                increasePopDown += gameTime.ElapsedGameTime.Milliseconds;
                // 1000 / 12 is 83 in integer division, so each frame lasts a little over 83 ms.
                if (increasePopDown > 1000 / fpsPopDown)
                {
                    increasePopDown = 0;
                    recPopDownAPintar.X += 100;
                }

                // Frames at X 0, 100, 200 and 300 are shown; the fourth advance reaches 400 and
                // ends the animation.
                if (recPopDownAPintar.X > 300)
                {
                    recPopDownAPintar.X = 0;
                    vivo = false;
                }
                
            }
        }


        public void Draw(SpriteBatch spriteBatch, Texture2D cuadPopDown)
        {
            if (vivo)
            {
                {
                    spriteBatch.Draw(cuadPopDown, new Rectangle((int)pos.X, (int)pos.Y, 80, 80), recPopDownAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
                }
            }
        }
    }
}

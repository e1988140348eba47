/*
 * Plays a five-cell, 100x100 pop animation once each time Activa is called, drawn 20 px left of
 * and 10 px above the given point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class PopUp
    {

        private Microsoft.Xna.Framework.Vector2 pos;
        private Microsoft.Xna.Framework.Rectangle recPopAPintar = new Rectangle(0, 0, 100, 100);

        private bool popAnimacion = false;
        int increasePop = 0;
        int fpsPop = 12;

        public PopUp(Vector2 pos)
        {
            this.pos = new Vector2(pos.X - 20, pos.Y - 10);
        }

        public void Update(GameTime gameTime)
        {
            if (popAnimacion)
            {
                increasePop += gameTime.ElapsedGameTime.Milliseconds;
                // Moves one 100-px cell after more than 83 ms. When X passes 400 (reaching 500) it
                // goes back to 0 and stops, so only cells 0 to 400 are ever drawn.
                if (increasePop > 1000 / fpsPop)
                {
                    increasePop = 0;
                    recPopAPintar.X += 100;

                }
                if (recPopAPintar.X > 400)
                {
                    recPopAPintar.X = 0;
                    popAnimacion = false;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch, Texture2D texturePop)
        {
            if (popAnimacion) spriteBatch.Draw(texturePop, pos, recPopAPintar, Color.White);
        }
        public void Activa()
        {
            // Calling this during a running animation does not rewind it; it only keeps it
            // running.
            popAnimacion = true;
        }
    }
}

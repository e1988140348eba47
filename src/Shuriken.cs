/*
 * A spinning projectile. Update turns it by pi/10 every 31 ms and moves it by fixed per-update
 * velocities. Draw rotates the texture about its centre, so pos is the centre, and RecColl returns
 * a box around that centre inset 25 pixels per side.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class Shuriken
    {
        #region declaraciones
        private Texture2D texShuriken;
        private Vector2 pos;
        private float rotacion;

        private float velocidadX;
        private float velocidadY;

        private float incrRotacion = -(float)Math.PI / 10;
        int increaseRotacion = 0;
        int TasaRotacioneSec = 32;
        #endregion

        public bool vivo = true;
        public Shuriken(Texture2D texShuriken, Vector2 posInicial, float velocidadX, float velocidadY)
        {
            this.texShuriken = texShuriken;
            this.pos = posInicial;
            this.velocidadX = velocidadX;
            this.velocidadY = velocidadY;
        }

        /// <summary>
        /// Returns a point 50 pixels up and to the left of the centre.
        /// </summary>
        public Vector2 DamePosParaPopDown()
        {
            return new Vector2(pos.X -50, pos.Y - 50);
        }

        public void Update(GameTime gameTime)
        {
            increaseRotacion += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseRotacion >= 1000 / TasaRotacioneSec)
            {
                increaseRotacion = 0;
                rotacion += incrRotacion;
            }

            // Vertical motion stops once Y reaches 1500, but horizontal motion never stops. The
            // vivo flag only gates drawing.
            if (pos.Y < 1500)
                pos.Y += velocidadY;

            pos.X += velocidadX;
        }

        public Rectangle RecColl()
        {
            // Example: a 100 x 100 texture at (400, 300) gives a 50 x 50 box starting at (375,
            // 275).
            return new Rectangle((int)pos.X + 25 - texShuriken.Width / 2, (int)pos.Y + 25 - texShuriken.Height / 2, texShuriken.Width - 50, texShuriken.Height - 50);
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (vivo)
                spriteBatch.Draw(texShuriken, pos, null, Color.White, rotacion, new Vector2(texShuriken.Width / 2, texShuriken.Height / 2), 1, SpriteEffects.None, 1);
        }
    }
}

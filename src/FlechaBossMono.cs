/*
 * A vertically moving boss projectile. While viva is set, each Update advances a millisecond timer
 * that swaps between two sprite-sheet source rectangles, and moves the shot up 10 pixels or down 5
 * pixels per call depending on mirandoArriba. Draw paints the current frame only while viva is
 * set, flipping it vertically for upward shots, and REcColl gives the hit box. Subclasses replace
 * the three protected rectangles to reuse the same movement with other sheets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Chicken_Origami_Invaders
{
    public class FlechaBossMono
    {
        #region declaraciones
        const int TASACambiosFlechaSEC = 20;
        protected Vector2 pos;
        public Texture2D texFlecha;
        private bool mirandoArriba;
        /// <summary>
        /// Alternates recflechaApintar between the two frames by comparing rectangle values. If a
        /// subclass sets recflechaApintar to neither frame, the first call jumps to frame 1.
        /// </summary>
        private void CambiaRecFlecha()
        {
            if (recflechaApintar == recflechaApintar1)
            {
                recflechaApintar = recflechaApintar2;
            }
            else
                recflechaApintar = recflechaApintar1;
        }
        #endregion

        private bool viva = true;
        protected Rectangle recflechaApintar = new Rectangle(0, 0, 36, 92);
        protected Rectangle recflechaApintar1 = new Rectangle(0, 0, 36, 92);
        protected Rectangle recflechaApintar2 = new Rectangle(36, 0, 36, 92);
        int increaseCambioFrameFlecha = 0;

        public FlechaBossMono(Vector2 posInicial, bool MirandoArriba, Texture2D texFlecha)
        {
            this.pos = posInicial;
            this.mirandoArriba = MirandoArriba;
            this.texFlecha = texFlecha;
        }

        public FlechaBossMono(Vector2 posInicial, bool MirandoArriba, Texture2D texFlecha, bool vivas)
        {
            this.pos = posInicial;
            this.mirandoArriba = MirandoArriba;
            this.texFlecha = texFlecha;
            this.viva = vivas;
        }
        public void Activa()
        {
            viva = true;
        }
        public void Update(GameTime gameTime)
        {
            if (viva)
            {
                increaseCambioFrameFlecha += gameTime.ElapsedGameTime.Milliseconds;
                // With TASACambiosFlechaSEC at 20 the threshold is 1000 / 20 = 50 ms, so frames
                // swap about twenty times a second. The counter restarts at zero rather than
                // keeping the excess.
                if (increaseCambioFrameFlecha >= 1000 / TASACambiosFlechaSEC)
                {
                    increaseCambioFrameFlecha = 0;
                    CambiaRecFlecha();
                }
                if (mirandoArriba)
                {
                    pos.Y -= 10;
                    // Only upward shots expire here, once they are 500 pixels above the top edge;
                    // this method never clears viva for downward shots.
                    if (pos.Y <= -500)
                        viva = false;
                }
                else
                {
                    pos.Y += 5;
                }
            }
        }

        public void Draw(SpriteBatch sp)
        {
            if (viva)
            {
                if (texFlecha != null)
                {
                    if (!mirandoArriba)
                        sp.Draw(texFlecha, pos, recflechaApintar, Color.White);
                    else
                    {
                        sp.Draw(texFlecha, pos, recflechaApintar, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 1f);
                    }
                }
            }
        }

        public void DrawOndaTuto(SpriteBatch spriteBatch, Texture2D texOndaEspadazo)
        {
            // Draws the left half of the given texture scaled into a 150 x 50 box at pos, whether
            // or not viva is set.
            spriteBatch.Draw(texOndaEspadazo, new Rectangle((int)pos.X, (int)pos.Y, 150, 50), new Rectangle(0, 0, texOndaEspadazo.Width / 2, texOndaEspadazo.Height), Color.White);
        }
        public Rectangle REcColl()
        {
            return new Rectangle((int)pos.X, (int)pos.Y, texFlecha.Width / 2, texFlecha.Height);
        }
    }
}

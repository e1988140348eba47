/*
 * Draws one eye as an 80×50 frame from a two-frame sheet, blinking and bobbing up and down.
 * UpdateCapaOjosOtro advances the blink timer, moves the layer one pixel per call and turns the
 * public estaOjoFacePalm flag into two exclusive drawing flags. DrawCapaOjosOtro then draws the
 * chosen frame in its own Begin/End pair, so no other batch on that SpriteBatch may be open when
 * it is called.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Chicken_Origami_Invaders
{
    public class CcapaOjosOtro
    {
 
        private Texture2D texOjoOtro;

        private int increase = 0;

        /// <summary>
        /// The frames sit side by side in the texture, with the open eye at x 0 and the closed one
        /// at x 80. recApintar holds the frame for the current blink state.
        /// </summary>
        private Rectangle recApintar = new Rectangle(0, 0, 80, 50);
        private Rectangle recAbierto = new Rectangle(0, 0, 80, 50);
        private Rectangle recCerrado = new Rectangle(80, 0, 80, 50);

        private int tasaPest = 3000;
        private int delayPesCerrado = 0;

        protected Vector2 posCapaO = new Vector2(565, 293);

        private int posMinO = 293;
        private int posMaxO = 280;
        /// <summary>
        /// Direction marker for the bob. One above Y means Y is falling, and one below means Y is
        /// rising.
        /// </summary>
        private int posAnteriorO = 294;

        private float profundidad;

        private bool esOjoFacePalm = false;
        private bool esOjoPesOtro = false;

        public bool estaOjoFacePalm = false;


        public CcapaOjosOtro(bool esOjoFacePalm, bool esOjoPesOtro, bool estaOjoFacePalm, float profundidad, Texture2D texOjoOtro)
        {
            this.esOjoFacePalm = esOjoFacePalm;
            this.esOjoPesOtro = esOjoPesOtro;
            this.estaOjoFacePalm = estaOjoFacePalm;
    
            this.profundidad = profundidad;

            this.texOjoOtro = texOjoOtro;
        }

        public void UpdateCapaOjosOtro(GameTime gameTime)
        {
            recApintar = recAbierto;

            increase += gameTime.ElapsedGameTime.Milliseconds;
            // After 3000 ms open, the closed frame shows until another 500 ms build up, and then
            // both timers reset. At about 16 ms per update, that is roughly 32 closed updates
            // every 3.5 s.
            if (increase >= tasaPest)
            {
                recApintar = recCerrado;
                delayPesCerrado += gameTime.ElapsedGameTime.Milliseconds;
                if (delayPesCerrado >= 500)
                {
                    delayPesCerrado = 0;
                    increase = 0;
                }
            }

            #region Vuelta y Vuelta
            // Y swings between 280 and 293. From the start, Y 293 equals posMinO, so the marker
            // becomes 294 and Y drops to 292 in the same call. Y keeps falling by 1 until 280,
            // where the marker is set to 279, and the next call starts back toward 293.
            if (posCapaO.Y > posAnteriorO)
            {
                posCapaO.Y += 1;
                posAnteriorO++;
            }

            

            if (posCapaO.Y == posMinO)
            {
                posAnteriorO = posMinO + 1;   //Como va creciendo hacia Abajo a la próxima subirá
            }

            if (posCapaO.Y < posAnteriorO)
            {
                posCapaO.Y -= 1;
                posAnteriorO--;
            }


            if (posCapaO.Y == posMaxO)
            {
                posAnteriorO = posMaxO - 1;
            }

            #endregion

            // The public flag is read on every update, so a change made to it from outside shows
            // on the next draw.
            if(estaOjoFacePalm)
            {
                esOjoFacePalm = true;
                esOjoPesOtro = false;
            }

            if(!estaOjoFacePalm)
            {
                esOjoFacePalm = false;
                esOjoPesOtro = true;
            }
        }

        public void DrawCapaOjosOtro(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            // In face-palm mode the closed frame is drawn whatever the blink state is. Both frames
            // are offset 75 right and 50 down from posCapaO.
            if (esOjoFacePalm) spriteBatch.Draw(texOjoOtro, new Vector2(posCapaO.X + 75, posCapaO.Y + 50), new Rectangle?(recCerrado), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, profundidad);
            if (esOjoPesOtro) spriteBatch.Draw(texOjoOtro, new Vector2(posCapaO.X + 75, posCapaO.Y + 50), new Rectangle?(recApintar), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, profundidad);

            spriteBatch.End();
        }
    }
}

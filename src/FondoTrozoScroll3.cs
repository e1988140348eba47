/*
 * Holds one prop that scrolls rightward across the screen, along with the timing that decides when
 * it reappears. UpdateTrozoFondo3Activador turns the speed level in indicador into a per-update
 * step and a scaled delay. UpdateTrozoFondo3Delay counts milliseconds while the piece is hidden
 * and sets estaVivo once the delay is reached. UpdateTrozoFondo3Mover should run only while
 * estaVivo is set.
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
    public class FondoTrozoScroll3
    {
        private Texture2D texturaFondo;
        public int incrVelocidadTrozoFondo = 3;
        public Vector2 posFondo;
        public Vector2 posFin = new Vector2(1600, 0);
        public bool estaVivo = false;
        public bool estaBlur = false;

        public int indicador;
        public int delayParaActivar = 0;
        /// <summary>
        /// Base delay in milliseconds. activadorTZ holds it after scaling by the speed level.
        /// </summary>
        public float activador;

        private float activadorTZ;

        // velociddes a las que se va a mover
        private int velocidad1 = 8;
        private int velocidad2 = 20;
        private int velocidad3 = 35;
        private int velocidad4 = 50;

        public FondoTrozoScroll3(Texture2D texturaFondo, Vector2 posFondo, int activador, bool estaVivo, int indicador)
        {
            this.texturaFondo = texturaFondo;
            this.posFondo = posFondo;
            this.activador = activador;
            this.estaVivo = estaVivo;
            this.indicador = indicador;
        }

        public void UpdateTrozoFondo3Activador(GameTime gameTime)
        {
            // This reset comes first so that a level outside 1 to 4 uses the unscaled delay. In
            // that case the speed step keeps whatever value it last had.
            activadorTZ = activador;

            switch (indicador)
            {
                case 1:
                    incrVelocidadTrozoFondo = velocidad1;
                    estaBlur = false;
                    activadorTZ = activador;
                    break;
                case 2:
                    incrVelocidadTrozoFondo = velocidad2;
                    estaBlur = false;
                    activadorTZ = activador * 0.8f;
                    break;
                case 3:
                    incrVelocidadTrozoFondo = velocidad3;
                    estaBlur = true;
                    activadorTZ = activador * 0.6f;
                    break;
                case 4:
                    incrVelocidadTrozoFondo = velocidad4;
                    estaBlur = true;
                    activadorTZ = activador * 0.4f;
                    break;
            }
        }

        public void UpdateTrozoFondo3Delay(GameTime gameTime)
        {
            if (!estaVivo)
            {
                delayParaActivar += gameTime.ElapsedGameTime.Milliseconds;

                // This compares against the scaled delay, so at level 4 a base of 5000 ms wakes
                // the piece after 2000 ms hidden.
                if (delayParaActivar >= activadorTZ)   // ACTIVADOR
                {
                    estaVivo = true;
                }
            }

        }

        public void UpdateTrozoFondo3Mover(GameTime gameTime)
        {
            posFondo.X = posFondo.X + incrVelocidadTrozoFondo;
            if (posFondo.X >= posFin.X)
            {
                // Moving back 2100 undoes the trip from -500 to 1600 but keeps any overshoot. At
                // step 8 the piece reaches 1604 after 263 updates and restarts at -496, while at
                // step 35 it lands exactly on 1600 and restarts at -500.
                posFondo.X -= 2100;
                delayParaActivar = 0;
                estaVivo = false;
            }
        }

        public void DrawTrozoFondo3(SpriteBatch spriteBatch)
        {
            if (estaVivo)
            {
                spriteBatch.Begin();
                // Drawn at full texture size in a batch of its own, with the position truncated to
                // whole pixels.
                spriteBatch.Draw(texturaFondo, new Rectangle((int)posFondo.X, (int)posFondo.Y, texturaFondo.Width, texturaFondo.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0f);
                spriteBatch.End();
            }
        }
    }
     
}

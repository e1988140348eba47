/*
 * Keeps the player's life count and draws it in the HUD, scaled from a 1280x720 layout. A hit
 * reported through VidaMenos starts a 2000 ms delay in Update. When the delay ends, a life is
 * removed, DatosJugador.totalVidasPerdidas is counted, and SinVidas is raised if none remain.
 * SinVidas is invoked without a null check, so it needs a subscriber.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class GestorVidas
    {
        private const int posXOrigina1Vida = 950;
        private const int posYOrigina1Vida = 25;
        private const int incrXPosVidaOriginal = 60;
        private const int anchoAltoVidaOriginal = 60;

        private const int LimiteIncrease = 2000;

        Texture2D texvida;
        Vector2 posVida1;
        Vector2 posVida;

        int posX1Vida;
        int posY1Vida;

        int incrXPosVida;
        int anchoAltoVida;

        public GestorVidas(Texture2D texVida)
        {
            texvida = texVida;

            // With a 1280-wide screen and factor 1, the first icon sits at x 950, icons are 60
            // apart and 60 square, so the third starts at 1070.
            posX1Vida = (int)(Posiciones.anchoPantallaParaFactorConversion * posXOrigina1Vida / 1280f * Posiciones.redimensionGallinaX);
            posY1Vida = (int)(Posiciones.altoPantallaParaFactorConversion * posYOrigina1Vida / 720f * Posiciones.redimensionGallinaY);

            incrXPosVida = (int)(Posiciones.anchoPantallaParaFactorConversion * incrXPosVidaOriginal / 1280f * Posiciones.redimensionGallinaX);
            // Icon height reuses the width scale, so the icon stays square.
            anchoAltoVida = (int)(Posiciones.anchoPantallaParaFactorConversion * anchoAltoVidaOriginal / 1280f * Posiciones.redimensionGallinaX);


            posVida1 = new Vector2(posX1Vida, posY1Vida);
            posVida = new Vector2(posX1Vida, posY1Vida);
        }
        public event EventHandler SinVidas;

        int numVidas = DatosJugador.vidasIniciales;
        bool quitandoVida = false;
        bool vidaQuitada = true;
        int increasePadaPoderQuitarOtraVida = 0;

        public void Update(GameTime gameTime)
        {

            if (quitandoVida)
            {
                // vidaQuitada stays false until the delay ends, so VidaMenos ignores further hits
                // during that window.
                vidaQuitada = false;
                increasePadaPoderQuitarOtraVida += gameTime.ElapsedGameTime.Milliseconds;
                if (increasePadaPoderQuitarOtraVida >= LimiteIncrease)
                {
                    numVidas--;
                    DatosJugador.totalVidasPerdidas++;
                    increasePadaPoderQuitarOtraVida = 0;
                    quitandoVida = false;
                    vidaQuitada = true;

                    if (numVidas <= 0) SinVidas(this, null);
                }

            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Up to five lives are drawn in a row. posVida moves per icon and is reset to the
            // first slot so the next Draw starts in the same place. Above five, one icon and a
            // count label are drawn instead.
            if (numVidas <= 5)
            {
                for (int i = 0; i < numVidas; i++)
                {
                    spriteBatch.Draw(texvida, new Rectangle((int)posVida.X, (int)posVida.Y, anchoAltoVida, anchoAltoVida), Color.White);

                    posVida = new Vector2(posVida.X + incrXPosVida, posVida.Y);
                }
                posVida = posVida1;
            }
            else
            {

                spriteBatch.Draw(texvida, new Rectangle((int)posVida.X, (int)posVida.Y, anchoAltoVida, anchoAltoVida), Color.White);
                MiDrawString.DrawString(spriteBatch, " X " + numVidas.ToString(), new Vector2(posVida.X + 40, posVida.Y), 30, .75f, Color.White, 0f);

            }
        }

        public void VidaMenos()
        {
            if (vidaQuitada)
            {
                // God mode blocks the hit entirely.
                if (Posiciones.ModoDios == false) quitandoVida = true;
            }
        }

        internal void ResetNewGame()
        {
            quitandoVida = false;
            vidaQuitada = true;

            // Trial copies start with 5 lives; others use DatosJugador.vidasIniciales.
            if (Guide.IsTrialMode)
            {
                numVidas = 5;
            }
            else numVidas = DatosJugador.vidasIniciales;
        }

        internal void OneUP(int vidas)
        {
            numVidas += vidas;
        }
    }
}

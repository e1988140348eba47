/*
 * Slides a black curtain texture leftward across the screen as a scene transition. Activa starts
 * it, Update moves it and raises pantallaCubierta once the screen is covered, then resets it after
 * it scrolls past, and Update publishes the active flag to Posiciones.ActivaPantallaNegra.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class PantallaNegraTransicion
    {
        Vector2 posTelon = new Vector2 (1400, 0);

        bool activo = false;
        bool lanzadoEvento = false;
        bool vamosAEscenaJugando = true;

        Texture2D texTelon;

        public PantallaNegraTransicion(Texture2D texTelon)
        {
            this.texTelon = texTelon;
        }

        public void Update(GameTime gameTime)
        {
            if (activo)
            {
                posTelon.X -= 60;
                // After Activa, the first step already gives 1400 - 60 = 1340, so the sound plays
                // on that frame.
                if (posTelon.X > 400 && !dichoHeman)
                {
                    dichoHeman = true;
                    Music.Chi_KEN();
                }

                // Starting from 1400, X first reaches 0 or less on the 24th update, at -40. From
                // the reset value 2000, that takes 34 updates.
                if (posTelon.X <= 0 && !lanzadoEvento)
                {
                    lanzadoEvento = true;
                    pantallaCubierta(vamosAEscenaJugando);
                }
                if (posTelon.X < -2000)
                    Reset();
            }
            
            // This runs every frame, even when inactive.
            Posiciones.ActivaPantallaNegra = activo;
        }

        private void Reset()
        {
            posTelon.X = 2000;
            activo = false;
            lanzadoEvento = false;
        }

        public void Activa(bool goJugando)
        {
            Music.FX_PantallaNegra();
            dichoHeman = false;
            vamosAEscenaJugando = goJugando;
            activo = true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texTelon, posTelon, Color.White);
        }
        public bool GetActivo()
        {
            return activo;
        }

        
        /// <summary>
        /// Handlers receive the goJugando value passed to Activa.
        /// </summary>
        public event DelegadoMoverGallina pantallaCubierta;

        bool dichoHeman;
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Folding screen that drops over the chicken while a newly unlocked costume is put on. Codes
    /// are queued and served one at a time: the screen comes down from above the screen onto the
    /// chicken, the costume for the code is loaded through Disfraces.CambiaDisfrazHilo,
    /// gallinaTapada is raised, and after tiempoTapando ms the screen goes back up.
    /// </summary>
    public class Biombo
    {
        private enum EstadoBiombo { Guardado, Bajando, Tapando, Subiendo };

        public event EventHandler gallinaTapada;

        Texture2D texBiombo;
        Queue<int> colaCodigos = new Queue<int>();
        EstadoBiombo estado = EstadoBiombo.Guardado;
        int codigoActual;

        /// <summary>
        /// Distance the screen still is above its covering position. It runs from the height
        /// that puts it fully off the top of the screen down to 0.
        /// </summary>
        float alturaSobreGallina;
        int velocidad = 20;

        int increaseTapando = 0;
        int tiempoTapando = 1000;

        Vector2 posBiombo;

        public Biombo(Texture2D texBiombo)
        {
            this.texBiombo = texBiombo;
        }

        /// <summary>
        /// Costume codes: 1 to 57 from the kill counters, 100 to 500 from bosses, level x 1000
        /// from levels.
        /// </summary>
        public void EncolaActivacionBiombo(int codigo)
        {
            colaCodigos.Enqueue(codigo);
        }

        public void Update(GameTime gameTime, Vector2 posGallina)
        {
            // Covering position: centred on the 244-wide chicken, bottom edge on the bottom of
            // its 296-high frame.
            Vector2 posTapando = new Vector2(posGallina.X + 122 - texBiombo.Width / 2, posGallina.Y + 296 - texBiombo.Height);

            switch (estado)
            {
                case EstadoBiombo.Guardado:
                    if (colaCodigos.Count > 0)
                    {
                        codigoActual = colaCodigos.Dequeue();
                        alturaSobreGallina = posTapando.Y + texBiombo.Height;
                        estado = EstadoBiombo.Bajando;
                        Music.Biombo();
                    }
                    break;
                case EstadoBiombo.Bajando:
                    alturaSobreGallina -= velocidad;
                    if (alturaSobreGallina <= 0)
                    {
                        alturaSobreGallina = 0;
                        estado = EstadoBiombo.Tapando;
                        // The costume fields change only now, behind the screen.
                        Disfraces.CambiaDisfrazHilo(codigoActual);
                        gallinaTapada(this, null);
                    }
                    break;
                case EstadoBiombo.Tapando:
                    increaseTapando += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTapando >= tiempoTapando)
                    {
                        increaseTapando = 0;
                        estado = EstadoBiombo.Subiendo;
                    }
                    break;
                case EstadoBiombo.Subiendo:
                    alturaSobreGallina += velocidad;
                    if (alturaSobreGallina >= posTapando.Y + texBiombo.Height)
                    {
                        estado = EstadoBiombo.Guardado;
                    }
                    break;
            }

            posBiombo = new Vector2(posTapando.X, posTapando.Y - alturaSobreGallina);

            Posiciones.CubreBiombo = estado != EstadoBiombo.Guardado;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (estado != EstadoBiombo.Guardado)
                spriteBatch.Draw(texBiombo, posBiombo, Color.White);
        }
    }
}

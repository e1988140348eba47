using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// One strip of the scrolling town band. It moves right by incrVelocidadTrozoFondo px per
    /// update, and when it reaches X 1280 it jumps back 2000 px and picks a new tile out of twenty.
    /// </summary>
    public class FondoTrozo
    {
        Texture2D texturaFondo;
        // Tiles in the constructor's order: casas 1-4, bloques 1-4, jardines 1-4, chalets 1-4,
        // edificios 1-2, tiendas 1-2; numeroTrozoSeleccionado indexes this array (0-19).
        Texture2D[] texturasTrozo;
        Vector2 posFondo;
        public int numeroTrozoSeleccionado;
        public int incrVelocidadTrozoFondo;
        public bool estaBlur;

        Vector2 posEliminadoraFondos = new Vector2(1280, 0);

        Random rand = new Random();

        public FondoTrozo(Texture2D texturaFondo, Texture2D texturaCasa1, Texture2D texturaCasa2, Texture2D texturaCasa3, Texture2D texturaCasa4,
            Texture2D texturaBloques1, Texture2D texturaBloques2, Texture2D texturaBloques3, Texture2D texturaBloques4,
            Texture2D texturaJardinFlores1, Texture2D texturaJardinFlores2, Texture2D texturaJardinFlores3, Texture2D texturaJardinFlores4,
            Texture2D texturaChaletModerno1, Texture2D texturaChaletModerno2, Texture2D texturaChaletModerno3, Texture2D texturaChaletModerno4,
            Texture2D texturaEdificio1, Texture2D texturaEdificio2, Texture2D texturaTienda1, Texture2D texturaTienda2,
            Vector2 posFondo, int numeroTrozoSeleccionado, int incrVelocidadTrozoFondo, bool estaBlur)
        {
            this.texturaFondo = texturaFondo;
            texturasTrozo = new Texture2D[] { texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
                texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4,
                texturaJardinFlores1, texturaJardinFlores2, texturaJardinFlores3, texturaJardinFlores4,
                texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3, texturaChaletModerno4,
                texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2 };
            this.posFondo = posFondo;
            this.numeroTrozoSeleccionado = numeroTrozoSeleccionado;
            this.incrVelocidadTrozoFondo = incrVelocidadTrozoFondo;
            this.estaBlur = estaBlur;
        }

        public void UpdateTrozoFondo(GameTime gameTime)
        {
            posFondo.X += incrVelocidadTrozoFondo;

            if (posFondo.X >= posEliminadoraFondos.X)
            {
                // Subtracting rather than setting keeps any overshoot, as in FondoTrozoScroll2.
                posFondo.X -= 2000;
                numeroTrozoSeleccionado = rand.Next(texturasTrozo.Length);
            }

            texturaFondo = texturasTrozo[numeroTrozoSeleccionado];
        }

        /// <summary>
        /// Opens its own Begin/End pair, so it must be called outside any active batch.
        /// </summary>
        public void DrawTrozoFondo(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(texturaFondo, posFondo, Color.White);
            spriteBatch.End();
        }
    }
}

/*
 * Scrolls one background piece to the right and swaps its image each time it wraps.
 * UpdateTrozoFondo2 moves the piece one pixel per call. Once X reaches 1280, it moves the piece
 * back 2000 pixels and takes a new piece number from the clock's current millisecond. The same
 * update maps that number to one of four textures, which DrawScroll2 then draws at the current
 * position. The drawn texture is only replaced when UpdateTrozoFondo2 runs, so before the first
 * update the constructor's first texture is drawn.
 */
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
    public class FondoTrozoScroll2
    {

        /// <summary>
        /// The texture DrawScroll2 actually draws; each update overwrites it with one of the four
        /// piece textures below whenever the selector is 0–9.
        /// </summary>
        Texture2D texturaFondoTZ2;
        Texture2D texturafondo1TZ2;
        Texture2D texturafondo2TZ2;
        Texture2D texturafondo3TZ2;
        Texture2D texturafondo4TZ2;
        Vector2 posFondo2;
       /// <summary>
       /// Piece selector read by the switch in UpdateTrozoFondo2; a value outside 0–9 matches no
       /// case and leaves the current texture in place.
       /// </summary>
       public int numeroTrozoSeleccionado2;
        int a;
        int unidades;
        public int incrVelocidadTrozoFondo2 = 2;

        /// <summary>
        /// Only X is read; it is the right-hand limit at which the piece wraps back.
        /// </summary>
        Vector2 posEliminadoraFondos = new Vector2(1280, 0);

        Random rand = new Random();


        public FondoTrozoScroll2(Texture2D texturaFondoTZ2, Texture2D texturafondo1TZ2, Texture2D texturafondo2TZ2, Texture2D texturafondo3TZ2
            , Texture2D texturafondo4TZ2, Vector2 posFondo2, int numeroTrozoSeleccionado2, int incrVelocidadTrozoFondo2)
        {

            this.texturaFondoTZ2 = texturaFondoTZ2;
            this.texturafondo1TZ2 = texturafondo1TZ2;
            this.texturafondo2TZ2 = texturafondo2TZ2;
            this.texturafondo3TZ2 = texturafondo3TZ2;
            this.texturafondo4TZ2 = texturafondo4TZ2;
            this.posFondo2 = posFondo2;
            this.numeroTrozoSeleccionado2 = numeroTrozoSeleccionado2;
            this.incrVelocidadTrozoFondo2 = incrVelocidadTrozoFondo2;

        }

        public void UpdateTrozoFondo2(GameTime gameTime)
        {

            // The step is one pixel per call and gameTime is not used, so on-screen speed follows
            // the update rate.
            posFondo2.X += 1;

            if (posFondo2.X >= posEliminadoraFondos.X)
            {
                // Pulling back by 2000 rather than resetting to a fixed value keeps any overshoot:
                // a piece at X = 1280 restarts at -720 and needs 2000 more updates to wrap again.
                posFondo2.X -= 2000;
                numeroTrozoSeleccionado2 = GeneraNuevoNumero;
            }

            // Maps ten selector values onto four textures: 0, 1 and 4 give the first, 2, 3 and 5
            // the second, 6 and 7 the third, and 8 and 9 the fourth. The first two textures are
            // therefore chosen for three values each and the last two for two values each.
            switch (numeroTrozoSeleccionado2)
            {
                case 0:
                    texturaFondoTZ2 = texturafondo1TZ2;
                    break;
                case 1:
                    texturaFondoTZ2 = texturafondo1TZ2;
                    break;
                case 2:
                    texturaFondoTZ2 = texturafondo2TZ2;
                    break;
                case 3:
                    texturaFondoTZ2 = texturafondo2TZ2;
                    break;
                case 4:
                    texturaFondoTZ2 = texturafondo1TZ2;
                    break;
                case 5:
                    texturaFondoTZ2 = texturafondo2TZ2;
                    break;
                case 6:
                    texturaFondoTZ2 = texturafondo3TZ2;
                    break;
                case 7:
                    texturaFondoTZ2 = texturafondo3TZ2;
                    break;
                case 8:
                    texturaFondoTZ2 = texturafondo4TZ2;
                    break;
                case 9:
                    texturaFondoTZ2 = texturafondo4TZ2;
                    break;

            }



        }

        public void DrawScroll2(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texturaFondoTZ2, posFondo2, Color.White);
        }

        /// <summary>
        /// Returns the last digit of the current millisecond (0–999), for example 7 at 437 ms. The
        /// chain of ifs copies a into unidades unchanged, so the result always equals a, and calls
        /// within the same millisecond return the same number.
        /// </summary>
        public int GeneraNuevoNumero
        {
            get
            {
                a = DateTime.Now.Millisecond % 10;
                if (a == 0) unidades = 0;
                if (a == 1) unidades = 1;
                if (a == 2) unidades = 2;
                if (a == 3) unidades = 3;
                if (a == 4) unidades = 4;
                if (a == 5) unidades = 5;
                if (a == 6) unidades = 6;
                if (a == 7) unidades = 7;
                if (a == 8) unidades = 8;
                if (a == 9) unidades = 9;
                return unidades;
            }

        }
    }
}

/*
 * Shows a sequence of intro slides driven by one integer index. Callers step the index forward or
 * back with the two public methods, and Draw reads it each frame to decide what to render. The
 * logo and a two-line title are drawn on every call. Index values 0 to 6 add a full-screen texture
 * with a heading and a growing list of bullet lines, and values of 7 or more replace that with a
 * closing heading. The index has no bounds, so any value below 0 shows only the logo and title.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;

namespace Chicken_Origami_Invaders
{
    public class GestorIntroCLS
    {
        /// <summary>
        /// Starts at -1, below every slide range, so until the first AumentaDiapositiva call only
        /// the logo and title are drawn.
        /// </summary>
        private int indicadorDiapositiva = -1;
        private Vector2 posIpad = new Vector2(100, 200);
        private Vector2 posQUASAREN = new Vector2(485, 620);

        private Vector2 posTextoTema = new Vector2(50, 465);
        private Vector2 posTexto1 = new Vector2(40, 100);
        private Vector2 posTexto2 = new Vector2(40, 200);
        private Vector2 posTexto3 = new Vector2(40, 300);
        private Vector2 posTexto4 = new Vector2(40, 400);
        private Vector2 posTexto5 = new Vector2(40, 540);


        public void AumentaDiapositiva()
        {
            indicadorDiapositiva++;
        }

        public void DisminuyeDiapositiva()
        {
            // Nothing stops the index going below -1, and every such value draws the same as -1.
            indicadorDiapositiva--;
        }


        public void Draw(SpriteBatch spriteBatch, Texture2D texQUASAREN, Texture2D texIpad, Texture2D texJalmerex)
        {
            spriteBatch.Draw(texQUASAREN, posQUASAREN, Color.White);

            // Centres the line on x = 640, half the 1280 width; a line measured 400 wide starts at
            // 640 - 200 = 440.
            MiDrawString.DrawStringAzul(spriteBatch, "El videojuego como herramienta", new Vector2(640 - MiDrawString.LargoCadena("El videojuego como herramienta", 40, 0.75f) / 2, posTextoTema.Y), 40, 0.70f, Color.White, 0f);
            MiDrawString.DrawStringAzul(spriteBatch, "de aprendizaje", new Vector2(640 - MiDrawString.LargoCadena("de aprendizaje", 40, 0.75f) / 2, posTextoTema.Y + 75), 40, 0.70f, Color.White, 0f);

            if (indicadorDiapositiva >=0 && indicadorDiapositiva<7)
            {
                spriteBatch.Draw(Disfraces.texChivato, new Rectangle(0, 0, 1280, 720), Color.White);
                MiDrawString.DrawStringAzul(spriteBatch, "Canal : Las Tablets", new Vector2(640 - MiDrawString.LargoCadena("Canal : Las Tablets", 40, 0.75f) / 2, 30), 40, 0.75f, Color.White, 0f);
            }
              
            // Each bullet block stays visible from its own index up to 6, so bullets build up; at
            // index 3 the first three lines show.
            if (indicadorDiapositiva >=1 && indicadorDiapositiva <7)
            {
                MiDrawString.DrawString(spriteBatch, "-Dispositivo consolidado e independiente", posTexto1 ,30, 0.55f, Color.White, 0f);
            }

            if (indicadorDiapositiva >=2 && indicadorDiapositiva <7)
            {
                MiDrawString.DrawString(spriteBatch, "-70% padres les dan uso con sus niños", posTexto2 ,30, 0.55f, Color.White, 0f);
            }

            if (indicadorDiapositiva >=3 && indicadorDiapositiva <7)
            {
                MiDrawString.DrawString(spriteBatch, "-57% les anima al uso apps educativas", posTexto3 ,30, 0.55f, Color.White, 0f);
            }

            if (indicadorDiapositiva >=4 && indicadorDiapositiva <7)
            {
                MiDrawString.DrawString(spriteBatch, "-Se obtienen mejoras notables en", posTexto4, 30, 0.55f, Color.White, 0f);
                // The second half of this bullet sits 40 pixels below the first, the same gap the
                // fifth bullet uses.
                MiDrawString.DrawString(spriteBatch, "percepción, psicomotricidad y lenguaje", new Vector2 (posTexto4.X, posTexto4.Y + 40), 30, 0.55f, Color.White, 0f);
            }

            if (indicadorDiapositiva >= 5 && indicadorDiapositiva < 7)
            {
                MiDrawString.DrawString(spriteBatch, "-El 80% de las aplicaciones de pago ", posTexto5, 30, 0.55f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "más vendidas en iTunes son educativas", new Vector2(posTexto5.X, posTexto5.Y + 40), 30, 0.55f, Color.White, 0f);
            }

            // There is no upper limit, so every index from 7 up shows this same closing screen
            // without the bullet list.
            if (indicadorDiapositiva >= 7)
            {
                spriteBatch.Draw(Disfraces.texChivato, new Rectangle(0, 0, 1280, 720), Color.White);
                MiDrawString.DrawStringAzul(spriteBatch, "Nuestro aporte extra respecto", new Vector2(640 - MiDrawString.LargoCadena("Nuestro aporte extra respecto", 40, 0.75f) / 2, 150), 40, 0.75f, Color.White, 0f);
                MiDrawString.DrawStringAzul(spriteBatch, "a la competencia", new Vector2(640 - MiDrawString.LargoCadena("a la competencia", 40, 0.75f) / 2, 225), 40, 0.75f, Color.White, 0f); 
            }
        }
    }
}

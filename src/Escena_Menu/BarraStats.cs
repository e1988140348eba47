/*
 * Draws one row of a stats list: an origami figure animated from a sprite sheet, a progress bar,
 * three medal slots, a name and a numbers string. The constructor fixes the row's values. Update
 * places every element from a horizontal offset passed in and from the row's vertical anchor set
 * by setPosConjunto, and flips the animation frame. Draw then renders the row with textures the
 * caller supplies. Whether the figure and name are shown depends on
 * DatosJugador.dictionaryContadores for this row's identifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

namespace Chicken_Origami_Invaders.Escena_Menu {
    public class BarraStats {
        Vector2 posConjunto;
        Vector2 posOrigami;
        Vector2 posMonedaPlata;
        Vector2 posMonedaBronce;
        Vector2 posMonedaOro;
        Vector2 posBarra;
        Vector2 posNombre;
        Vector2 posNumeros;

        /// <summary>
        /// Picks the sprite-sheet row, the DatosJugador.dictionaryContadores entry and a small
        /// origami offset; e.g. id 4 moves the origami 2 px left and up (4 × 0.5).
        /// </summary>
        int identificadorBarra;
        /// <summary>
        /// Width in pixels of the fill texture that is shown, cropped from its left edge; 0 shows
        /// none of the fill.
        /// </summary>
        int progresoBarra = 0;

        const float centradorOrigami = .5f; //cuanto mas grande, más separa el origami centrado de la barra, cosa que necesito 
        const int difX = 10; //relleno de dentro de la barra en x
        const int difY = 12; //relleno de dentro de la barra en y

        /// <summary>
        /// Horizontal offsets, in pixels, of each element from the X passed to Update.
        /// </summary>
        const int separadorXOrigami = 130;
        const int separadorXnombre = 300;
        const int separadorXBarra = 300;
        const int separadorXNumeros = 620;
        const int separadorXMonedaBronce = 815;
        const int separadorXMonedaPlata = 930;
        const int separadorXMonedaOro = 1050;

        //técnica de animar cambiando entre dos imagenes
        int increase = 0;

        /// <summary>
        /// increase adds up elapsed milliseconds and the frame flips once it passes this value; at
        /// 16 ms per update that happens after 32 updates (512 ms).
        /// </summary>
        const int millisegundoCambioFrame = 500;

        /// <summary>
        /// puntoXAnimacion is the source X of the current frame and switches between
        /// puntoXAnimacion1 (0, the left half) and puntoXAnimacion2 (the half width given to the
        /// constructor).
        /// </summary>
        int puntoXAnimacion = 0,
            puntoXAnimacion1 = 0,
            puntoXAnimacion2;


        string nombre;
        string numeros;

        bool bronceConseguido,
            plataconseguida,
            oroconseguido;

        public BarraStats(Vector2 posInicial, int identificadorBarra, int progresoBarra, bool bronce, bool plata, bool oro, string nombre,  string numeros,  int texOrigamiMitad){
            // posNombre and posNumeros are not set here and stay at zero until the first Update,
            // so Update must run before Draw for them to be placed.
            posOrigami = posMonedaPlata = posMonedaOro = posMonedaBronce = posBarra = posConjunto = posInicial;
            this.progresoBarra = progresoBarra;
            this.identificadorBarra = identificadorBarra;
            this.bronceConseguido = bronce;
            this.plataconseguida = plata;
            this.oroconseguido = oro;
            this.nombre = nombre;
            this.numeros = numeros;
            puntoXAnimacion2 = texOrigamiMitad;
         }

        public void Update(GameTime gameTime, Vector2 posActual) {
           
            
            posConjunto.X = posActual.X;

            posBarra.X = posActual.X + separadorXBarra;
            posOrigami.X = posActual.X + separadorXOrigami - (identificadorBarra * (centradorOrigami));
            posMonedaBronce.X = posActual.X + separadorXMonedaBronce;
            posMonedaPlata.X = posActual.X + separadorXMonedaPlata;
            posMonedaOro.X = posActual.X + separadorXMonedaOro;
            posNombre.X = posActual.X + separadorXnombre;
            posNumeros.X = posActual.X + separadorXNumeros;

            // With posConjunto.Y = 300 and id 4 this gives origami 278, bronze 300, silver 285,
            // gold 278, name 290, numbers 350.
            posOrigami.Y = posConjunto.Y - 20 - (identificadorBarra * (centradorOrigami));
            posMonedaBronce.Y = posConjunto.Y;
            posMonedaPlata.Y = posConjunto.Y - 15;
            posMonedaOro.Y = posConjunto.Y - 22;
            posNombre.Y = posConjunto.Y - 10;
            posNumeros.Y = posConjunto.Y + 50;
            posBarra.Y = posConjunto.Y;

            increase += gameTime.ElapsedGameTime.Milliseconds;
            if (increase > millisegundoCambioFrame) {

                // Resetting to zero, not subtracting, drops any overshoot past 500 ms.
                increase=0;

                if(puntoXAnimacion==puntoXAnimacion1)
                    puntoXAnimacion = puntoXAnimacion2;
                else
                    puntoXAnimacion = puntoXAnimacion1;

            }
        
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texBase, Texture2D texRelleno, Texture2D texOrigami, Texture2D texBronce, Texture2D texBronceOff, Texture2D texPlata, Texture2D texPlataOff, Texture2D texOro, Texture2D texOroOff) {

            // The source rectangle takes the left or right half of the sheet and row
            // identificadorBarra of 20 equal rows; a zero counter draws "?" instead.
            if (DatosJugador.dictionaryContadores[identificadorBarra] != 0)
            spriteBatch.Draw(texOrigami, posOrigami, new Rectangle(puntoXAnimacion, (texOrigami.Height/20)*identificadorBarra, texOrigami.Width / 2, texOrigami.Height / 20), Color.White);
            else
            MiDrawString.DrawString(spriteBatch, "?", posOrigami, 1, 1.0f , Color.White, 0);

            spriteBatch.Draw(texBase, posBarra, Color.White);
            // The fill sits inside the base, inset by difX and difY.
            spriteBatch.Draw(texRelleno, new Vector2(posBarra.X + difX, posBarra.Y + difY), new Rectangle(0, 0, progresoBarra, texRelleno.Height), Color.White);
            // Each medal's off image is always drawn, and the earned image is drawn over it when
            // its flag is true.
            spriteBatch.Draw(texBronceOff, posMonedaBronce, Color.White);
            if (bronceConseguido == true)
                spriteBatch.Draw(texBronce, posMonedaBronce, Color.White);

            spriteBatch.Draw(texPlataOff, posMonedaPlata, Color.White);
            if (plataconseguida == true)
            spriteBatch.Draw(texPlata, posMonedaPlata, Color.White);

            // Gold is drawn at 80% scale with layer depth 1.
            spriteBatch.Draw(texOroOff, posMonedaOro, null, Color.White, 0f,Vector2.Zero, 0.8f, SpriteEffects.None, 1.0f);
            if (oroconseguido == true)
            spriteBatch.Draw(texOro, posMonedaOro, null, Color.White, 0f, Vector2.Zero, 0.8f, SpriteEffects.None, 1.0f);

            // The same zero-counter test hides the name behind seven question marks; the numbers
            // string is always shown.
            if (DatosJugador.dictionaryContadores[identificadorBarra] != 0)
            MiDrawString.DrawString(spriteBatch, nombre, posNombre, 15, 0.3f, Color.White, 0);
            else
            MiDrawString.DrawString(spriteBatch, "???????", posNombre, 15, 0.3f, Color.White, 0);

            MiDrawString.DrawString(spriteBatch,numeros , posNumeros, 15, 0.3f, Color.White, 0);
        }

        public int ID_Barra() {
            return identificadorBarra;        
        }

        /// <summary>
        /// Sets only Y; X comes from each Update call.
        /// </summary>
        public void setPosConjunto(float nuevaPosY) {
            posConjunto.Y = nuevaPosY;
        
        }
    }
}

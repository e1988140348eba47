/*
 * Draws and animates the chicken's arm costume layer from a two-frame sprite sheet, kept in step
 * with the chicken by movement calls. MueveCapaGallina, MueveGallinaMenu and Reset set the base
 * position. BrazoAriba, Gira and Congratulacions set poses that Update turns into a source frame,
 * rotation, origin and flip. Draw then renders with those values using the shared
 * Disfraces.disfrazBrazoActual texture, so a pose change shows after the next Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CapaDisfrazBrazo
    {
        Texture2D texCapaBrazo;
        int anchoRedimensionado;
        int altoRedimensionado;
        bool congratulacions;
        public bool Congratulacions { get {return congratulacions;} set { congratulacions = value; } }
        private int correcionX = Posiciones.correccionX;
        private int correcionY = Posiciones.correccionY;
        Vector2 posApintar = Posiciones.posIniGallina;
        bool girado = false;
        int increaseGiro = 0;
        Vector2 pos = Posiciones.posIniGallina;
        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        int mirandoDerecha = 1;
        /// <summary>
        /// Update picks rec1 (x 244) while brazoArriba is set and rec2 (x 0) otherwise.
        /// </summary>
        Rectangle recApintar = new Rectangle(244, 0, 244, 296);
        Rectangle rec1 = new Rectangle(244, 0, 244, 296);
        Rectangle rec2 = new Rectangle(0, 0, 244, 296);
        Point sheetSize = new Point(2, 1);
        bool brazoArriba = false;
        int increaseTiempoArriba = 0;
        int tiempoArriba = Posiciones.tiempoArriba;
        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;


        public CapaDisfrazBrazo(Texture2D texCapaBrazo, Vector2 posInicial)
        {
            this.texCapaBrazo = texCapaBrazo;
            posApintar = posInicial;
            // Scales the texture from a 1280x720 reference to the current screen, then divides by
            // the sheet size so the result is one frame. For example, a 488-pixel-wide texture
            // with a conversion width of 1280 and a scale of 1 gives 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBrazo.Width / 1280f * Posiciones.redimensionGallinaX / sheetSize.X);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaBrazo.Height / 720f * Posiciones.redimensionGallinaY / sheetSize.Y);
        }
        public void Disfraza(Texture2D disfraz)
        {
            texCapaBrazo = disfraz;
        }
        public void Update(GameTime gameTime)
        {
            
            posApintar = pos;
            if (girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                // While turned, the sprite is shifted by the correction offset and rotated -90
                // degrees around (144,148) in source-frame pixels. Once more than
                // Posiciones.tiempogirado ms have passed, the normal pose comes back.
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = -MathHelper.PiOver2;
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseGiro > Posiciones.tiempogirado)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    ejeRotacionPeo = new Vector2(0, 0);
                    girado = false;
                    increaseGiro = 0;
                    posApintar = pos;
                    rotacion = 0;
                }
            }
            if (brazoArriba)
            {
                recApintar = rec1;
                increaseTiempoArriba += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseTiempoArriba >= tiempoArriba)
                {
                    increaseTiempoArriba = 0;
                    brazoArriba = false;
                }
            }
            else recApintar = rec2;
            // This check comes last, so the congratulation pose overrides the reset done when a
            // turn ends. Forcing mirandoDerecha to 1 makes Draw use spriteEffects.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Nothing is drawn while no costume texture is set. A left-facing layer draws
            // unflipped; a right-facing one uses spriteEffects, which is FlipHorizontally except
            // during a turn.
            if(Disfraces.disfrazBrazoActual != null)
            if (mirandoDerecha < 0)
            {
                spriteBatch.Draw(Disfraces.disfrazBrazoActual, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
            }
            else spriteBatch.Draw(Disfraces.disfrazBrazoActual, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, spriteEffects, 1);
        }
        public void MueveCapaGallina(int desplazamiento)
        {
            int nuevaPosX = (int)pos.X + desplazamiento;
            pos = new Vector2(nuevaPosX, pos.Y);
            // Any non-positive displacement, including 0, marks the layer as facing left.
            if (desplazamiento > 0)
            {
                mirandoDerecha = 1;
            }
            else mirandoDerecha = -1;
        }
        public void MueveGallinaMenu(Vector2 posEnMenu)
        {
            pos = posEnMenu;
        }
        public void BrazoAriba()
        {
            brazoArriba = true;
        }
        public void Gira()
        {
            girado = true;
        }

        /// <summary>
        /// Clears the congratulation pose and returns to the start position. A running turn or
        /// raised-arm timer is left to finish on its own.
        /// </summary>
        internal void Reset()
        {
            pos = Posiciones.posIniGallina;
            ejeRotacionPeo = new Vector2(0, 0);
            rotacion = 0;
            congratulacions = false;
        }
    }
}

/*
 * Draws the chicken's eye layer from a two-frame sprite sheet, with the same position, facing,
 * turn and congratulation handling as the costume layer so the two stay aligned. Update counts
 * elapsed milliseconds: every 2400 ms it switches to the second frame for Posiciones.tiempoArriba
 * ms. BrazoAriba starts that switch at once. Draw uses the frame Update chose, so Update should
 * run first each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CapaOjosGallina
    {
        private bool congratulacions;
        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }
        Texture2D texCapaOjos;
        int anchoRedimensionado;
        int altoRedimensionado;

        int correcionX = Posiciones.correccionX;
        int correcionY = Posiciones.correccionY;
        Vector2 posApintar = Posiciones.posIniGallina;

        bool girado = false;
        int increaseGiro = 0;

        Vector2 pos = Posiciones.posIniGallina;

        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        int mirandoDerecha = 1;

        /// <summary>
        /// Each frame is 244x296 pixels; rec1 is the left column of the sheet and rec2 the right.
        /// </summary>
        Rectangle recApintar = new Rectangle(0, 0, 244, 296);
        Rectangle rec1 = new Rectangle(0, 0, 244, 296);
        Rectangle rec2 = new Rectangle(244, 0, 244, 296);

        Point sheetSize = new Point(2, 1);
        bool brazoArriba = false;
        int increaseTiempoArriba = 0;
        int tiempoArriba = Posiciones.tiempoArriba;

        int increaseParaOjos = 0;
        int tiempoParaQcierreOjos = 2400;

        int increaseParaOjoscerrados = 0;
        int tiempoParaQvuelveAbrirOjos = 500;

        public CapaOjosGallina(Texture2D texCapaBrazo, Vector2 posInicial)
        {
            texCapaOjos = texCapaBrazo;
            posApintar = posInicial;

            // Dividing by sheetSize gives the on-screen size of one frame, not the whole sheet. A
            // 488-pixel-wide sheet at factor 1 on a 1280 screen yields 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBrazo.Width / 1280f * Posiciones.redimensionGallinaX / sheetSize.X);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaBrazo.Height / 720f * Posiciones.redimensionGallinaY / sheetSize.Y);
        }

        public void Update(GameTime gameTime)
        {
            posApintar = pos;

            if (girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;

                // Same turn as the costume layer: flipped, offset by the correction, rotated a
                // quarter turn about (144,148) until tiempogirado elapses.
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = -MathHelper.PiOver2;
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseGiro > Posiciones.tiempogirado)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    ejeRotacionPeo = new Vector2(0, 0);
                    girado = false;
                    increaseGiro = 0;
                    rotacion = 0;
                    posApintar = pos;
                }
            }

            // This timer keeps counting while the second frame shows, so switches start every 2400
            // ms, however long the second frame is held.
            increaseParaOjos += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseParaOjos >= tiempoParaQcierreOjos)
            {
                brazoArriba = true;
                increaseParaOjos = 0;
            }


            if (brazoArriba)
            {

                increaseTiempoArriba += gameTime.ElapsedGameTime.Milliseconds;
                // When the hold time is reached, the counter resets and the first frame returns.
                // In the frame where brazoArriba turns true, that frame's elapsed time already
                // counts toward the hold.
                if (increaseTiempoArriba >= tiempoArriba)
                {
                    increaseTiempoArriba = 0;
                    brazoArriba = false;

                }
            }

            if (brazoArriba)
            {

                recApintar = rec2;
            }
            else recApintar = rec1;



            // Applied after the turn logic, so the congratulation rotation overrides it and forces
            // the right-facing path.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }

        }

        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Moving left draws the sheet unflipped; otherwise spriteEffects applies.
            if (mirandoDerecha < 0)
            {
                spriteBatch.Draw(texCapaOjos, new Rectangle((int)posApintar.X,
                   (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                   ejeRotacionPeo, SpriteEffects.None, 1f);
            }
            else
                spriteBatch.Draw(texCapaOjos, new Rectangle((int)posApintar.X,
                (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                ejeRotacionPeo, spriteEffects, 1f);
        }
        public void MueveCapaGallina(int desplazamiento)
        {
            int aux = (int)pos.X + desplazamiento;
            pos = new Vector2(aux, pos.Y);
            // A zero shift counts as facing left.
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
        /// Clears position, rotation and the congratulation pose; the blink timers, facing and any
        /// active turn keep their values.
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

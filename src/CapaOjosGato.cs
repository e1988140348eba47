/*
 * Draws a two-frame eye overlay that follows the chicken's position, switching to the second frame
 * for Posiciones.tiempoArriba milliseconds once every 3700 milliseconds. Update must run before
 * Draw each frame: it turns the shared position, the turn state from Gira and the celebration flag
 * into the rectangle, rotation, pivot and flip that Draw uses. MueveCapaGallina, MueveGallinaMenu
 * and Reset change pos, which Update copies into posApintar on its next call.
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
    public class CapaOjosGato
    {
        private Texture2D texCapaOjos;

        private int anchoRedimensionado;
        private int altoRedimensionado;

        private bool congratulacions;

        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }
        /// <summary>
        /// Added to the drawing position only while the sprite is turned by Gira.
        /// </summary>
        private int correcionX = Posiciones.correccionX;
        private int correcionY = Posiciones.correccionY;

        private Vector2 posApintar = Posiciones.posIniGallina;
        private bool girado = false;
        private int increaseGiro = 0;
        private Vector2 pos = Posiciones.posIniGallina;
        private float rotacion = 0;
        /// <summary>
        /// Pivot in source-texture pixels: (0,0) when upright, (144,148) when rotated a quarter
        /// turn.
        /// </summary>
        private Vector2 ejeRotacionPeo = new Vector2(0, 0);
        private int mirandoDerecha = 1; // 1 es mirando a la derecha, -1 es a la texquierda

        /// <summary>
        /// rec1 and rec2 are the two side-by-side 244x296 cells of the sheet, matching sheetSize's
        /// two columns and one row.
        /// </summary>
        private Rectangle recApintar = new Rectangle(0, 0, 244, 296);
        private Rectangle rec1 = new Rectangle(0, 0, 244, 296);
        private Rectangle rec2 = new Rectangle(244, 0, 244, 296);
        private Point sheetSize = new Point(2, 1);
        

        private bool brazoArriba = false;
        private int increaseTiempoArriba = 0;
        private int tiempoArriba = Posiciones.tiempoArriba; //milisegundos que la gallina permanece con la pata alzada

        private int increaseParaOjos = 0;
        private int tiempoParaQcierreOjos = 3700; //milisegundos que tarda la gallina en cerrar los ojos
        private int increaseParaOjoscerrados = 0;
        private int tiempoParaQvuelveAbrirOjos = 800; //milisegundos que tarda la gallina en volver abrir los ojos

        private SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;
        public CapaOjosGato(Texture2D texCapaBrazo, Vector2 posInicial)
        {
            texCapaOjos = texCapaBrazo;
            posApintar = posInicial;

            // The size scales the texture to the screen and divides by the sheet's column or row
            // count so one cell fills the rectangle; with a 488-pixel-wide texture, a width factor
            // of 1280 and a scale of 1, the width is 1280*488/1280*1/2 = 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * (float)texCapaBrazo.Width / 1280f * Posiciones.redimensionGallinaX / (float)sheetSize.X);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * (float)texCapaBrazo.Height / 720f * Posiciones.redimensionGallinaY / (float)sheetSize.Y);           
        }
        public void Update(GameTime gameTime)
        {
            // Reset each frame so a turn or movement from the previous frame does not leave a
            // stale offset.
            posApintar = pos;
            if (girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = -MathHelper.PiOver2;
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                // When the turn time runs out, every turn setting goes back to upright in this
                // same frame.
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

            // This timer keeps running while the frame is raised, so the 3700 ms cycle restarts
            // from the moment it fires.
            increaseParaOjos += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseParaOjos >= tiempoParaQcierreOjos)
            {
                brazoArriba = true;
                increaseParaOjos = 0;
            }

            if (brazoArriba)
            {
                increaseTiempoArriba += gameTime.ElapsedGameTime.Milliseconds;
                // Once the raised time runs out, both the flag and its timer clear, so a
                // BrazoAriba call during this time does not extend it.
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
            else
                recApintar = rec1;


            // Applied after the turn block, so while celebrating the quarter turn persists every
            // frame until Reset clears the flag.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }
            


            // Publishes the most recently updated instance through the static so other code can
            // reach it.
            Posiciones.EstaticaOjosGato = this;
        }
        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Facing left draws the texture unflipped; facing right uses spriteEffects, which is a
            // horizontal flip normally and a vertical flip while turned.
            if (mirandoDerecha < 0)
            {
                spriteBatch.Draw(texCapaOjos, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado,
                    altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo,
                    SpriteEffects.None, 1f);//el SpriteEffects es para voltear la imagen horizontalmente
            }
            else
                spriteBatch.Draw(texCapaOjos, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado,
                    altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo,
                    spriteEffects, 1f);//el SpriteEffects es para voltear la imagen horizontalmente
            
        }
        public void MueveCapaGallina(int desplazamiento)
        {
            // The X position is truncated to an integer before adding, so 10.7 moved by 5 becomes
            // 15.
            int x = (int)pos.X + desplazamiento;
            pos = new Vector2(x, pos.Y);
            
            // A displacement of zero counts as facing left.
            if (desplazamiento>0)
            {
                mirandoDerecha = 1;
            }else
                mirandoDerecha = -1;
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
        /// Turn state and the eye timers are not cleared here.
        /// </summary>
        internal void Reset()
        {
            ejeRotacionPeo = new Vector2(0, 0);
            rotacion =0;
            pos = Posiciones.posIniGallina;
            congratulacions = false;
        }
    }
}

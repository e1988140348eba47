/*
 * Draws a costume layer over the chicken and keeps it in step with the chicken's movement, flips
 * and win pose. MueveCapaGallina and MueveGallinaMenu set the logical position `pos`. Update turns
 * `pos` into the drawn position, rotation, pivot and flip. Draw then paints the current cat
 * costume from Disfraces at that place with the size worked out in the constructor. Gira starts a
 * timed quarter-turn, and Reset returns the position, rotation and pivot to their starting values.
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
    public class CapaDisfrazGato{
        bool congratulacions;

        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }
        
        /// <summary>
        /// On-screen size, scaled from the texture passed to the constructor. Disfraza does not
        /// recompute it.
        /// </summary>
        int anchoRedimensionado;
        int altoRedimensionado;
        Rectangle recApintar;
        Texture2D texCapaBase;
        Texture2D verRec;

        #region Variables Movimiento adelante/ atrás
        bool girado = false;
        int increaseGiro = 0;
        #endregion

        /// <summary>
        /// Logical position. The drawn position `posApintar` is rebuilt from it on every Update.
        /// </summary>
        Vector2 pos = Posiciones.posIniGallina;
        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        /// <summary>
        /// Sign of the last horizontal move. A negative value makes Draw ignore `spriteEffects`.
        /// </summary>
        int mirandoDerecha = 1;

        int correcionX = Posiciones.correccionX; 
        int correcionY = Posiciones.correccionY;

        Vector2 posApintar = Posiciones.posIniGallina;

        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;


        /// <summary>
        /// Width is screen width times texture width over 1280, times the chicken factor. A
        /// 1280-wide screen with a 100 px texture gives 100 × redimensionGallinaX. The source
        /// rectangle covers this whole texture. `posInicial` only lasts until the first Update
        /// replaces `posApintar` with `pos`.
        /// </summary>
        public CapaDisfrazGato(Texture2D texCapaBase,Texture2D verRect,Vector2 posInicial)
        {
            verRec=verRect;
            posApintar=posInicial;
            this.anchoRedimensionado = (int)(((float)Posiciones.anchoPantallaParaFactorConversion * (float)texCapaBase.Width) / 1280f * Posiciones.redimensionGallinaX);
            this.altoRedimensionado = (int)(((float)Posiciones.altoPantallaParaFactorConversion * (float)texCapaBase.Height) / 720f * Posiciones.redimensionGallinaY);
            recApintar = new Rectangle(0, 0, texCapaBase.Width, texCapaBase.Height);
            this.texCapaBase = texCapaBase;
        }
        public void Update(GameTime gameTime)
        {
            #region Si se mueve adelante, doy vuelta a la gallina en la interpolación
            #region Reseteo la podición al inicio sino
            // Clears last frame's turn offset, so a finished or absent turn draws at `pos`.
            posApintar = pos;
            #endregion
            if (girado)
            {
                // During a turn the sprite is flipped vertically, shifted by the correction
                // offsets and rotated −90° about (144,148). This lasts until more than
                // Posiciones.tiempogirado milliseconds have built up.
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144f, 148f);
                rotacion = -MathHelper.PiOver2;//convertido a rad
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseGiro > Posiciones.tiempogirado)
                {
                    ejeRotacionPeo = new Vector2(0, 0);
                    girado = false;
                    increaseGiro = 0;
                    rotacion = 0;
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    posApintar = pos;
                }
            #endregion
            }
            // Applied every frame after the turn logic, so the win pose overrides the rotation and
            // pivot while the flag stays set.
            if(congratulacions){
                rotacion=-MathHelper.PiOver2;
                ejeRotacionPeo=new Vector2(144f, 148f);
                mirandoDerecha=1;
            }
            }
        public void Disfraza(Texture2D disfraz)
        {
            texCapaBase = disfraz;
        }
        public void Draw(SpriteBatch spriteBatch,Color colorAPintar)
        {
            if(Disfraces.disfrazGatoActual!=null)
            {
                if (mirandoDerecha < 0){
                    // Facing left draws with no flip. Facing right uses `spriteEffects`, which is
                    // a horizontal flip except during a turn.
                    spriteBatch.Draw(Disfraces.disfrazGatoActual, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
                }else
                spriteBatch.Draw(Disfraces.disfrazGatoActual, new Rectangle((int)posApintar.X,(int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,ejeRotacionPeo, spriteEffects, 1);
            }
        }
        public  void MueveCapaGallina(int desplazamiento)
        {
            // The X coordinate is cut to an integer before adding, so any fractional position is
            // lost on each move.
            int moved = (int)pos.X + desplazamiento;
            pos = new Vector2(moved, pos.Y);

            // A displacement of zero falls into the else branch and marks the chicken as facing
            // left.
            if (desplazamiento > 0)
            {
                mirandoDerecha = 1;
            }
            else
            mirandoDerecha = -1;
        }

        public void MueveGallinaMenu(Vector2 posEnMenu){
            pos=posEnMenu;
        }
        public void Gira()
        {
            girado = true;
        }

        /// <summary>
        /// Leaves `girado`, the turn timer, `spriteEffects` and the facing direction as they are.
        /// </summary>
        internal void Reset()
        {
            ejeRotacionPeo = new Vector2(0, 0);
            rotacion = 0;
            pos = Posiciones.posIniGallina;
            congratulacions = false;
        }
    }
}

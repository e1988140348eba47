/*
 * A sprite layer that follows the hen, cut from a two-frame sheet, is drawn by this class. Callers
 * move it with MueveCapaGallina or MueveGallinaMenu and trigger BrazoAriba or Gira. Update turns
 * those flags into a frame, a rotation and a draw position, and Draw renders that state. Update
 * should run before Draw each frame, since Draw only reads what Update last set.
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
    class CapaBocaGato
    {
        Texture2D texCapaBocaGato;
        int anchoRedimensionado;
        int altoRedimensionado;
        bool congratulacions;
        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }
        int correcionX = Posiciones.correccionX;
        int correcionY = Posiciones.correccionY;

        Vector2 posApintar = Posiciones.posIniGallina;
        bool girado = false;
        int increaseGiro = 0;
        Vector2 pos = Posiciones.posIniGallina ;
        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        int mirandoDerecha = 1;
        Rectangle recApintar = new Rectangle(0, 0, 244, 296);
        Rectangle rec1 = new Rectangle(0, 0, 244, 296);
        Rectangle rec2 = new Rectangle(244, 0, 244, 296);
        Point sheetSize = new Point(2, 1);
        bool brazoArriba = false;
        int increaseTiempoArriba = 0;
        int tiempoArriba = Posiciones.tiempoArriba;
        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;
        public CapaBocaGato(Texture2D texCapaBrazo, Vector2 posInicial)
        {
            texCapaBocaGato = texCapaBrazo;
            posApintar = posInicial;
            // Scales the width of one frame, which is why it divides by sheetSize.X. With a
            // 488-pixel-wide texture, a 1280 conversion width and a scale factor of 1, this gives
            // 488*1280/1280/2 = 244.
            anchoRedimensionado = (int)((Posiciones.anchoPantallaParaFactorConversion) * texCapaBrazo.Width / 1280f*Posiciones.redimensionGallinaX/sheetSize.X);
            altoRedimensionado = (int)((Posiciones.altoPantallaParaFactorConversion) * texCapaBrazo.Height / 720f*Posiciones.redimensionGallinaY/sheetSize.Y);
        }

        public void Update(GameTime gameTime)
        {
            // Resets the draw position to pos on every frame, so any turn offset from an earlier
            // frame never builds up.
            posApintar = pos;
            if(girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X+correcionX,pos.Y+correcionY);
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = MathHelper.PiOver2 * -1;
                // Adds up the elapsed milliseconds while turned. Once the total passes
                // Posiciones.tiempogirado, the flip, origin, rotation and position go back to
                // their unturned values in that same frame.
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if(increaseGiro>Posiciones.tiempogirado)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    ejeRotacionPeo = new Vector2(0, 0);
                    girado = false;
                    increaseGiro = 0;
                    rotacion =  0;
                    posApintar = pos;
                }
            }
            if(brazoArriba)
            {
                increaseTiempoArriba += gameTime.ElapsedGameTime.Milliseconds;
                // The raised-arm frame is chosen after this check, so the frame where the timer
                // runs out already shows rec1.
                if(increaseTiempoArriba>=tiempoArriba)
                {
                    increaseTiempoArriba = 0;
                    brazoArriba = false;
                }
            }
            if(brazoArriba)
            {
                recApintar = rec2;
            }else recApintar = rec1;

            // Runs last, so a finished turn cannot clear this quarter-turn rotation. It also
            // forces the layer to face right.
            if (congratulacions)
            {
                rotacion = MathHelper.PiOver2 * -1;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }

        }

        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Facing right uses the stored effect, which is a horizontal flip normally and a
            // vertical flip while turned. Facing left draws the layer with no flip.
            if (mirandoDerecha > 0)
            {
                spriteBatch.Draw(texCapaBocaGato, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, spriteEffects, 1f);
            }
            else spriteBatch.Draw(texCapaBocaGato, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1f);
        }

        public void MueveCapaGallina(int desplazamiento)
        {
            int posGallinaXMomentanea = (int)pos.X + desplazamiento;
            pos = new Vector2(posGallinaXMomentanea, pos.Y);
            // A displacement of zero counts as facing left.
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
            // Only sets the flag, so calling this again while the arm is up does not restart the
            // timer.
            brazoArriba = true;
        }

        public void Gira()
        {
            girado = true;
        }

        internal void Reset()
        {
            // Restores the position, rotation, origin and congratulations flag, but leaves the
            // turn and arm timers and flags as they are.
            pos = Posiciones.posIniGallina;
            ejeRotacionPeo = new Vector2(0, 0);
            rotacion = 0;
            congratulacions = false;
        }
    }
}

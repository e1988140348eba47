/*
 * Draws the chicken's costume layer, keeping position, facing and rotation in step with the other
 * chicken layers through the same calls. The drawn size comes from the base texture scaled from a
 * 1280x720 layout. The image itself is read from Disfraces.disfracGallinaActual at draw time, and
 * nothing is drawn while that is null. Update runs a timed turn started by Gira and applies the
 * congratulation pose.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CapaDisfrazGallina
    {
        private bool congratulacions;
        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }
        Texture2D texCapaBase;
        int anchoRedimensionado;
        int altoRedimensionado;
        Rectangle recApintar;
        bool girado = false;
        int increaseGiro = 0;

        Vector2 pos = Posiciones.posIniGallina;

        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        int mirandoDerecha = 1;

        int correcionX = Posiciones.correccionX;
        int correcionY = Posiciones.correccionY;
        Vector2 posApintar = Posiciones.posIniGallina;
        Texture2D verRec;

        public CapaDisfrazGallina(Texture2D texCapaBase, Texture2D verRect, Vector2 posInicial)
        {
            this.texCapaBase = texCapaBase;
            posApintar = posInicial;
            verRec = verRect;

            // Scales by screen size over the 1280x720 reference and the chicken resize factor.
            // With a 1280-wide screen and factor 1, the width equals the texture width.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBase.Width / 1280f * Posiciones.redimensionGallinaX);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaBase.Height / 720f * Posiciones.redimensionGallinaY);

            recApintar = new Rectangle(0, 0, texCapaBase.Width, texCapaBase.Height);
        }

        public void Update(GameTime gameTime)
        {
            posApintar = pos;

            if (girado)
            {
                // While turned, the layer is flipped vertically, shifted by the correction offset
                // and rotated a quarter turn counter-clockwise about (144,148). Once
                // Posiciones.tiempogirado milliseconds have passed, it returns to the unrotated,
                // horizontally flipped state.
                spriteEffects = SpriteEffects.FlipVertically;

                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = -MathHelper.PiOver2;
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
            }

            // This check runs after the turn, so the congratulation rotation wins even in the
            // frame the turn ends, and it forces the right-facing draw path.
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
            if (Disfraces.disfracGallinaActual != null)
            {
                // Moving left draws the art unflipped; otherwise spriteEffects applies, which is a
                // horizontal mirror except during a turn.
                if (mirandoDerecha < 0)
                {
                    spriteBatch.Draw(Disfraces.disfracGallinaActual, new Rectangle((int)posApintar.X,
                       (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                       ejeRotacionPeo, SpriteEffects.None, 1f);
                }
                else
                    spriteBatch.Draw(Disfraces.disfracGallinaActual, new Rectangle((int)posApintar.X,
                    (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                    ejeRotacionPeo, spriteEffects, 1f);
            }


        }
        public void MueveCapaGallina(int desplazamiento)
        {
            // X is truncated to a whole pixel before the shift, and a zero shift counts as facing
            // left.
            int aux = (int)pos.X + desplazamiento;
            pos = new Vector2(aux, pos.Y);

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
        public void Disfraza(Texture2D disfraz)
        {
            texCapaBase = disfraz;
        }
        public void Gira()
        {
            girado = true;
        }


        /// <summary>
        /// Returns the layer to the start position and clears rotation and the congratulation pose;
        /// facing and an active turn keep their values.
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

/*
 * Movement calls set pos and the facing sign, Update turns pos into the drawing position, and Draw
 * paints the texture there, so Update has to run between a move and the next Draw. Gira starts a
 * quarter turn about (144,148) that lasts Posiciones.tiempogirado ms. The congratulations pose
 * holds that same rotation until Reset. The hit boxes follow pos directly and ignore the turn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Base layer of the chicken: draws texCapaBase, keeps the chicken's position and facing, and
    /// holds the two hit boxes every collision check uses.
    /// </summary>
    public class CapaBaseGallina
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

        /// <summary>
        /// Shield flag from the last Update; with the shield up both hit boxes cover the whole
        /// frame.
        /// </summary>
        bool hayEscudo = false;

        public Vector2 PosGallina
        {
            get { return pos; }
        }

        /// <summary>
        /// True while the turn started by Gira lasts.
        /// </summary>
        public bool Girado
        {
            get { return girado; }
        }

        /// <summary>
        /// Hit boxes in the 244x296 frame of the chicken, measured from pos (not from the turned
        /// drawing position): RecCol_1 the body and legs, RecCol_2 the head and the cat above.
        /// </summary>
        public Rectangle RecCol_1
        {
            get
            {
                if (hayEscudo)
                    return new Rectangle((int)pos.X, (int)pos.Y, 244, 296);
                // Offsets are inside the 244x296 frame; for pos (100,200) the body box is
                // (150,330) with size 144x150.
                return new Rectangle((int)pos.X + 50, (int)pos.Y + 130, 144, 150);
            }
        }

        public Rectangle RecCol_2
        {
            get
            {
                if (hayEscudo)
                    return new Rectangle((int)pos.X, (int)pos.Y, 244, 296);
                return new Rectangle((int)pos.X + 80, (int)pos.Y + 40, 84, 90);
            }
        }

        public CapaBaseGallina(Texture2D texCapaBase, Texture2D verRect, Vector2 posInicial)
        {
            this.texCapaBase = texCapaBase;
            posApintar = posInicial;
            verRec = verRect;

            // Scales the texture from the 1280x720 design screen to the conversion size, then by
            // the chicken's own factor. For example, a 244-px texture with a conversion width of
            // 1280 and a factor of 1 stays 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBase.Width / 1280f * Posiciones.redimensionGallinaX);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaBase.Height / 720f * Posiciones.redimensionGallinaY);

            // The source is always the whole texture; only the destination rectangle is resized.
            recApintar = new Rectangle(0, 0, texCapaBase.Width, texCapaBase.Height);
        }

        public void Update(GameTime gameTime, bool hayEscudo)
        {
            this.hayEscudo = hayEscudo;
            // Starts each frame from pos, so moves show up and a finished turn leaves no offset.
            posApintar = pos;

            // While turned, the drawing is shifted by the correction, rotated a quarter turn about
            // (144,148) and flipped vertically. increaseGiro sums the frame times, and the first
            // frame past tiempogirado restores everything in that same frame.
            if (girado)
            {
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

            // Comes after the turn check, so it overrides a turn that has just ended, and it
            // forces the chicken to face right every frame until Reset.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }
        }

        /// <summary>
        /// The texture is drawn mirrored when facing right and as stored when facing left.
        /// </summary>
        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Facing left ignores spriteEffects, so a turn made while facing left is rotated but
            // not flipped.
            if (mirandoDerecha < 0)
            {
                spriteBatch.Draw(texCapaBase, new Rectangle((int)posApintar.X,
                   (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                   ejeRotacionPeo, SpriteEffects.None, 1f);
            }
            else
                spriteBatch.Draw(texCapaBase, new Rectangle((int)posApintar.X,
                (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion,
                ejeRotacionPeo, spriteEffects, 1f);

            // Debug view: verRec is stretched in red over both hit boxes.
            if (Posiciones.pintaRecColisiones)
            {
                spriteBatch.Draw(verRec, RecCol_1, null, Color.Red);
                spriteBatch.Draw(verRec, RecCol_2, null, Color.Red);
            }
        }

        public bool Miradrch()
        {
            return mirandoDerecha > 0;
        }

        public void MueveCapaGallina(int desplazamiento)
        {
            // X is cut to a whole number on each move: 10.7 + 5 gives 15.
            int aux = (int)pos.X + desplazamiento;
            pos = new Vector2(aux, pos.Y);

            // A shift of 0 counts as facing left.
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
        public void Gira()
        {
            girado = true;
        }

        /// <summary>
        /// Puts back only the position, the rotation and the congratulations pose. The turn flag,
        /// its timer and the facing keep their values.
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

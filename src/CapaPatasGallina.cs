/*
 * Animates and draws the chicken's leg layer. Update steps through an 18-frame sheet of 6 columns
 * by 3 rows of 244x296 cells, but only when MuevePatas was called since the previous Update,
 * because Update clears that request each time; MuevePatas must therefore come before Update on
 * every frame the legs should move. Gira starts a timed turn in which Draw swaps to the whole
 * texPatasPeo image, rotated a quarter turn around a pivot and shifted by the correction offsets.
 * Cayendo and Congratulacions override the chosen cell, and MueveCapaGallina and MueveGallinaMenu
 * move the layer that Draw mirrors by facing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CapaPatasGallina
    {
        Texture2D texCapaBase;
        Texture2D texPatasPeo;

        /// <summary>
        /// Offsets added to the draw position while the turn is active; copied from Posiciones when
        /// the object is created.
        /// </summary>
        int correcionX = Posiciones.correccionX, correcionY = Posiciones.correccionY;
        bool congratulacions;
        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }

        /// <summary>
        /// Where the turn image is drawn; Update recomputes it from pos on every call, so the
        /// constructor's value only lasts until the first Update.
        /// </summary>
        Vector2 posApintar = Posiciones.posIniGallina;
        bool girado = false;

        Vector2 pos = Posiciones.posIniGallina;
        float rotacion = 0;

        /// <summary>
        /// Rotation pivot used by Draw: zero normally, (144,148) while turned or congratulating.
        /// </summary>
        Vector2 ejeRotacionPeo = new Vector2(0.0f, 0.0f);
        int anchoRedimensionadoPeo, altoRedimensionadoPeo;
        int mirandoDerecha = 1;


        Rectangle recApintar = new Rectangle(0, 0, 244, 296);
        Point frameSize = new Point(244, 296);
        Point sheetSize = new Point(6, 3);
        Point currentFrame = new Point(0, 0);
        /// <summary>
        /// Leg frames per second; with 10, a frame lasts 1000/10 = 100 ms before the sheet
        /// advances.
        /// </summary>
        public int fps = Posiciones.frameRatePatas;
        int increase = 0;

        int increaseGiro = 0;

        bool moviendopatas = true;
        bool cayendo = false;
        public bool Cayendo
        {
            get { return cayendo; }
            set { cayendo = value; }
        }

        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        public CapaPatasGallina(Texture2D texCapaBase, Texture2D texPatasPeo,Vector2 posInicial)
        {
            this.texCapaBase = texCapaBase;
            this.texPatasPeo = texPatasPeo;
            this.posApintar = posInicial;

            // Scales the turn image from a 1280x720 reference to the conversion size kept in
            // Posiciones; for example, a value of 640 with a 288-pixel-wide texture gives 144.
            anchoRedimensionadoPeo = (int)(Posiciones.anchoPantallaParaFactorConversion * texPatasPeo.Width / 1280);
            altoRedimensionadoPeo = (int)(Posiciones.altoPantallaParaFactorConversion * texPatasPeo.Height / 720);
        }

        public void Update(GameTime gameTime)
        {
            //si se está moviendo mueve las patas
            if (moviendopatas)
            {
                // Accumulates elapsed ms. When a frame's share is reached the column advances;
                // past column 5 it wraps to the next row, and past row 2 back to row 0, so frame
                // (5,2) is followed by (0,0).
                increase += gameTime.ElapsedGameTime.Milliseconds;
                if (increase >= 1000 / fps)
                {
                    increase = 0;
                    currentFrame.X++;
                    if (currentFrame.X >= sheetSize.X)
                    {
                        currentFrame.X = 0;
                        currentFrame.Y++;
                        if (currentFrame.Y >= sheetSize.Y)
                            currentFrame.Y = 0;
                    }
                }
            }
            //si ha girado, en teoría la gallina girará, pero en cuanto termine el tiempo de giro continuará sin problemas
            posApintar = pos;
            // While turned, every Update reapplies the flip, offset, pivot and -90° rotation and
            // adds elapsed time; once that exceeds Posiciones.tiempogirado everything reverts in
            // the same call, so the next Draw already shows the normal pose.
            if (girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144.0f, 148.0f);
                rotacion = -MathHelper.PiOver2;
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseGiro > Posiciones.tiempogirado)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally;

                    ejeRotacionPeo = new Vector2(0.0f, 0.0f);
                    girado = false;
                    increaseGiro = 0;
                    rotacion = 0;
                    posApintar = pos;
                }
            }

            // The move request is read here before being cleared just below; idle and not turned
            // shows the cell at y = 888, which is 3 × 296, the row after the animated ones.
            if (!moviendopatas && !girado)
            {
                recApintar = new Rectangle(0, 888, frameSize.X, frameSize.Y);
            }
            else
            {
                // Example: currentFrame (2,1) selects x = 2 × 244 = 488, y = 296.
                recApintar = new Rectangle(currentFrame.X * frameSize.X, currentFrame.Y * frameSize.Y, frameSize.X, frameSize.Y);
            }
            moviendopatas = false;
            // Falling overrides the cell with the second cell of the idle row, at x = 244.
            if (cayendo)
            {
                recApintar = new Rectangle(frameSize.X, 888, frameSize.X, frameSize.Y);
            }

            // Checked last, so it wins over falling and moving; it also sets rotation to -90°,
            // which only Reset or the end of a turn returns to zero, and forces the right-facing
            // branch in Draw.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144.0f, 148.0f);
                mirandoDerecha = 1;
                recApintar = new Rectangle(frameSize.X, 888, frameSize.X, frameSize.Y);
            }
        }

        /// <summary>
        /// Not turned: the base texture at pos with the current cell at full frame size. Turned:
        /// the whole texPatasPeo scaled to the resized size at posApintar. Facing left draws
        /// unflipped; facing right flips the base horizontally and the turn image with
        /// spriteEffects, which is a vertical flip during the turn.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            //pinta la capa patas y la capa base.
            if (mirandoDerecha < 0)
            {
                if (!girado)
                    spriteBatch.Draw(texCapaBase, new Rectangle((int)pos.X, (int)pos.Y, frameSize.X, frameSize.Y), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1f);
                else
                {
                    spriteBatch.Draw(texPatasPeo, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionadoPeo, altoRedimensionadoPeo), new Rectangle(0, 0, texPatasPeo.Width, texPatasPeo.Height), colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1f);
                }
            }
            else
            {
                if (!girado)
                    spriteBatch.Draw(texCapaBase, new Rectangle((int)pos.X, (int)pos.Y, frameSize.X, frameSize.Y), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.FlipHorizontally, 1f);
                else
                {
                    spriteBatch.Draw(texPatasPeo, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionadoPeo, altoRedimensionadoPeo), new Rectangle(0, 0, texPatasPeo.Width, texPatasPeo.Height), colorAPintar, rotacion, ejeRotacionPeo, spriteEffects, 1);
                }
            }
        }

        //método que controla el movimiento del personaje.
        public void MueveCapaGallina(int desplazamiento)
        {
            // pos.X is truncated to an integer before adding, so 100.7 moved by 5 becomes 105; a
            // zero move counts as facing left.
            int casiPos = (int)pos.X + desplazamiento;

            pos = new Vector2(casiPos, pos.Y);

            if (desplazamiento > 0)
            {
                mirandoDerecha = 1;
            }
            else
                mirandoDerecha = -1;
        }

        public void MueveGallinaMenu(Vector2 posEnMenu)
        {
            pos = posEnMenu;
        }

        public void MuevePatas()
        {
            moviendopatas = true;
        }

        public void Gira()
        {
            girado = true;
        }

        internal void Reset()
        {
            // Restores the start position and clears rotation, pivot, congratulations and the turn
            // flag; the turn timer, the falling flag and the leg frame keep their values.
            pos = Posiciones.posIniGallina;
            ejeRotacionPeo = new Vector2(0.0f, 0.0f);
            rotacion = 0;
            congratulacions = false;
            girado = false;
        }
    }

}

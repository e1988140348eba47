/*
 * Draws one layer of a character sprite from a two-frame sheet and animates it in step with the
 * character's movement. Movers set a logical position and facing, and trigger calls start a
 * temporary turn or a raised-arm pose. Update turns these flags and elapsed time into the drawing
 * state: the frame rectangle, the flip, the rotation and pivot, and the draw position. Draw only
 * renders that state. Update therefore has to run between a state change and the next Draw for the
 * change to show.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders {
    public class CapaPicoGallina {

        Texture2D texCapaPico;

        /// <summary>
        /// Flip used while facing right. A turn switches it to FlipVertically and switches it back
        /// when the turn ends.
        /// </summary>
        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        int anchoRedimensionado, altoRedimensionado;

        int correcionX = Posiciones.correccionX;
        int correcionY = Posiciones.correccionY;

        /// <summary>
        /// Draw position. Update overwrites it from pos on every call, so the constructor's
        /// posInicial only holds until the first Update.
        /// </summary>
        Vector2 posApintar = Posiciones.posIniGallina;
        bool girado = false, congratulacions = false;

        public bool Congratulacions {
            get { return congratulacions; }
            set { congratulacions = value; }
        }

        int increaseGiro = 0;

        /// <summary>
        /// Logical position, changed by MueveCapaGallina and MueveGallinaMenu.
        /// </summary>
        Vector2 pos = Posiciones.posIniGallina;

        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        /// <summary>
        /// Only the sign matters. Negative draws with no flip; positive uses spriteEffects.
        /// </summary>
        int mirandoDerecha = 1;

        /// <summary>
        /// The two frames sit side by side at 244x296: rec1 at x 0 is the normal pose and rec2 at x
        /// 244 is the raised-arm pose.
        /// </summary>
        Rectangle recApintar = new Rectangle(0, 0, 244, 296);
        Rectangle rec1 = new Rectangle(0, 0, 244, 296);
        Rectangle rec2 = new Rectangle(244, 0, 244, 296);
        Point sheetSize = new Point(2, 1);

        bool brazoArriba = false;
        int increaseTiempoArriba = 0;
        int tiempoArriba = Posiciones.tiempoArriba;

        int increaseParaOjos = 0;

        public CapaPicoGallina(Texture2D texCapaPico, Vector2 posInicial) {
            this.texCapaPico = texCapaPico;
            posApintar = posInicial;
            // Width of one frame, scaled from the 1280-wide design resolution. For example, a
            // 488-pixel sheet on a 1280 screen with redimensionGallinaX of 1 gives 488 / 2 = 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaPico.Width / 1280f * Posiciones.redimensionGallinaX/ sheetSize.X);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaPico.Height / 720f * Posiciones.redimensionGallinaY / sheetSize.Y);
        }

        public void Update(GameTime gameTime) {
            posApintar = pos;
            // During a turn the sprite is flipped vertically, rotated a quarter turn
            // counter-clockwise around (144,148) and shifted by the correction offsets. Once
            // increaseGiro passes Posiciones.tiempogirado, all of this is undone within the same
            // call.
            if(girado) {
                spriteEffects = SpriteEffects.FlipVertically;
                posApintar = new Vector2(pos.X + correcionX, pos.Y + correcionY);
                ejeRotacionPeo = new Vector2(144, 148);
                rotacion = -MathHelper.Pi / 2;
                increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseGiro > Posiciones.tiempogirado) {
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    ejeRotacionPeo = new Vector2(0, 0);
                    girado = false;
                    increaseGiro = 0;
                    rotacion = 0;
                    posApintar = pos;
                }
            }

            // BrazoAriba starts this timer, and rec2 is shown until tiempoArriba milliseconds have
            // built up.
            if(brazoArriba) {
                increaseTiempoArriba += gameTime.ElapsedGameTime.Milliseconds;
                if(increaseTiempoArriba >= tiempoArriba) {
                    increaseTiempoArriba = 0;
                    brazoArriba = false;
                }
            }
            if (brazoArriba)
                recApintar = rec2;
            else
                recApintar = rec1;

            // This runs after the turn logic, so while congratulacions is set it keeps the
            // quarter-turn rotation even after a turn ends and forces the right-facing branch in
            // Draw.
            if (congratulacions) {
                rotacion = -MathHelper.Pi / 2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Color colorAPintar) {
            if(mirandoDerecha < 0) {
                spriteBatch.Draw(texCapaPico, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
            } else
                spriteBatch.Draw(texCapaPico, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, spriteEffects, 1);       
        }

        public void MueveCapaGallina(int desplazamiento) {
            // X is truncated to an integer before the step is added. A zero step counts as facing
            // left.
            int nuevaPosX = (int)pos.X + desplazamiento;
            pos = new Vector2(nuevaPosX, pos.Y);
            if (desplazamiento > 0)
                mirandoDerecha = 1;
            else
                mirandoDerecha = -1;
        }
        public void MueveGallinaMenu(Vector2 posEnMenu) {
            pos = posEnMenu;
        }

        public void BrazoAriba() {
            brazoArriba = true;
        }

        public void Gira() {
            girado = true;
        }

        /// <summary>
        /// Restores position, pivot, rotation and the congratulation flag. The turn, the arm timer
        /// and the facing are left unchanged.
        /// </summary>
        internal void Reset() {
            pos = Posiciones.posIniGallina;
            ejeRotacionPeo = new Vector2(0, 0);
            congratulacions = false;
            rotacion = 0;
        }
    }
}

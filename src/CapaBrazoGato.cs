/*
 * Draws and animates an arm layer over the hen sprite: a two-frame sheet for arm up or down, a
 * timed quarter-turn, and a 6 by 3 throw animation drawn over it. Update runs each frame before
 * Draw. It adds the elapsed milliseconds to its timers and picks the source rectangle, rotation
 * and origin. When the throw animation ends, it raises SeHaComidoPow3_4 with the state that
 * LanzaMielitoPow stored. The movement methods set pos and the facing, and Draw chooses the flip
 * effect from that facing.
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
    public class CapaBrazoGato
    {
        private int correcionX = Posiciones.correccionX;
        private int correcionY = Posiciones.correccionY;
        private Texture2D texCapaBrazo;
        private Vector2 posApintar = Posiciones.posIniGallina;
        private bool girado = false;
        private int increaseGiro = 0;
        private Vector2 pos = Posiciones.posIniGallina;
        private int anchoRedimensionado;
        private int altoRedimensionado;
        private float rotacion = 0;
        /// <summary>
        /// Rotation origin in source pixels: (0,0) at rest, and (144,148) while turned or
        /// celebrating.
        /// </summary>
        private Vector2 ejeRotacionPeo = new Vector2(0, 0);
        /// <summary>
        /// The sign gives the facing: 1 is right and -1 is left, and Draw picks its branch from it.
        /// </summary>
        private int mirandoDerecha = 1;

        /// <summary>
        /// rec1 is the right half of the sheet and is shown while the arm is up. rec2 is the left
        /// half and is shown otherwise.
        /// </summary>
        private Rectangle recApintar = new Rectangle(244, 0, 244, 296);
        private Rectangle rec1 = new Rectangle(244, 0, 244, 296);
        private Rectangle rec2 = new Rectangle(0, 0, 244, 296);

        private Point sheetSize = new Point(2, 1);
        

        private bool brazoArriba = false;
        private int increaseTiempoArriba = 0;
        private int tiempoArriba = Posiciones.tiempoArriba;
        private SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        private Texture2D CuaAPintarMielitoLanzadoPow;
        private Texture2D CuaAPintarMielitoLanzadoPowNormal;
        private Texture2D CuaAPintarMielitoLanzadoPowFuego;
        private bool LanzaMielitoPowL = false;

        private int increaseLanamientoMielito = 0;
        private int framerateMielito = 32;
        private Point currentFrame = new Point();
        private Point sheetSizeL = new Point(6, 3);
        private Point frameSizeL = new Point(244, 296);
        /// <summary>
        /// Raised once for each completed throw animation, carrying the state passed to
        /// LanzaMielitoPow.
        /// </summary>
        public event DelegadoValorRuleta SeHaComidoPow3_4;
        int estadoDevolverPow = 0;
        private bool congratulacions;

        public bool Congratulacions
        {
            get { return congratulacions; }
            set { congratulacions = value; }
        }


        public CapaBrazoGato(Texture2D texCapaBrazo, Vector2 posInicial, Texture2D cuadLanzamientoNormal, Texture2D cuadLanzamientoFuego)
        {
            CuaAPintarMielitoLanzadoPow = cuadLanzamientoNormal;
            CuaAPintarMielitoLanzadoPowNormal = cuadLanzamientoNormal;
            CuaAPintarMielitoLanzadoPowFuego = cuadLanzamientoFuego;

            this.texCapaBrazo = texCapaBrazo;
            posApintar = posInicial;

            // Scales one sheet column to the screen. With hypothetical values of a 488 px texture,
            // a factor of 1280 and a scale of 1, the width is 488*1280/1280*1/2 = 244.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBrazo.Width / 1280f * Posiciones.redimensionGallinaX / sheetSize.X);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texCapaBrazo.Height / 720f * Posiciones.redimensionGallinaY / sheetSize.Y);
        }

        public void Update(GameTime gameTime)
        {
            posApintar = pos;

            // While turned, the sprite flips vertically, shifts by the correction offsets and
            // rotates -90° about (144,148). The restore happens only once the accumulated time
            // strictly exceeds Posiciones.tiempogirado.
            if (girado)
            {
                spriteEffects = SpriteEffects.FlipVertically;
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
                    posApintar = pos;
                    rotacion = 0;
                }
            }

            // The arm stays up until tiempoArriba ms have built up, and then the counter returns
            // to 0 for the next raise.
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
            else
                recApintar = rec2;


            if (LanzaMielitoPowL)
            {
                increaseLanamientoMielito += gameTime.ElapsedGameTime.Milliseconds;
                // The integer division makes 1000/32 = 31 ms per frame. Resetting the counter to 0
                // drops any overshoot.
                if (increaseLanamientoMielito >= 1000 / framerateMielito)
                {
                    increaseLanamientoMielito = 0;
                    currentFrame.X++;
                    // Frames advance across a row and then down, so 6 columns by 3 rows gives 18
                    // frames, roughly 558 ms in total.
                    if (currentFrame.X >= sheetSizeL.X)
                    {
                        currentFrame.X = 0;
                        currentFrame.Y++;
                        if (currentFrame.Y >= sheetSizeL.Y)
                        {
                            currentFrame.Y = 0;
                            LanzaMielitoPowL = false;
                            // The throw flag is cleared before the event fires, so a handler that
                            // calls LanzaMielitoPow starts a fresh throw.
                            SeHaComidoPow3_4(estadoDevolverPow);

                        }
                    }
                }
            }

            // This runs after the turn block on every frame, so while congratulacions is set the
            // -90° pose holds even after the turn timer has restored the rest pose. It also forces
            // Draw into its right-facing branch.
            if (congratulacions)
            {
                rotacion = -MathHelper.PiOver2;
                ejeRotacionPeo = new Vector2(144, 148);
                mirandoDerecha = 1;
            }


        }


        public void Draw(SpriteBatch spriteBatch, Color colorAPintar)
        {
            // Facing left draws with no flip, and facing right uses spriteEffects:
            // FlipHorizontally normally and FlipVertically while turned. The throw overlay is
            // submitted before the arm layer.
            if (mirandoDerecha < 0)
            {
                if (LanzaMielitoPowL)
                    spriteBatch.Draw(
                     CuaAPintarMielitoLanzadoPow,
                     new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado),
                     new Rectangle(currentFrame.X * frameSizeL.X, currentFrame.Y * frameSizeL.Y, frameSizeL.X, frameSizeL.Y),
                     colorAPintar,
                     rotacion,
                     ejeRotacionPeo,
                     SpriteEffects.None,
                     1);


                spriteBatch.Draw(texCapaBrazo, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
            }
            else
            {
                if (LanzaMielitoPowL)
                    spriteBatch.Draw(
                     CuaAPintarMielitoLanzadoPow,
                    new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado),
                    new Rectangle(currentFrame.X * frameSizeL.X, currentFrame.Y * frameSizeL.Y, frameSizeL.X, frameSizeL.Y),
                     colorAPintar,
                     rotacion,
                     ejeRotacionPeo,
                     spriteEffects,
                     1);


                spriteBatch.Draw(texCapaBrazo, new Rectangle((int)posApintar.X, (int)posApintar.Y, anchoRedimensionado, altoRedimensionado), recApintar, colorAPintar, rotacion, ejeRotacionPeo, spriteEffects, 1);
            }
        }

        /// <summary>
        /// pos.X is truncated to an int before the offset is added. A displacement of zero counts
        /// as facing left, because only values above 0 set the facing right.
        /// </summary>
        public void MueveCapaGallina(int desplazamiento)
        {
            int antesDepos = (int)pos.X;
            antesDepos += desplazamiento;
            pos = new Vector2(antesDepos, pos.Y);

            if (desplazamiento > 0)
            {
                mirandoDerecha = 1;
            }
            else
                mirandoDerecha = -1;
        }

        /// <summary>
        /// Places the layer directly and leaves the facing unchanged.
        /// </summary>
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
        /// Restores only position, rotation origin, rotation and the celebration flag.
        /// </summary>
        internal void Reset()
        {
            pos = Posiciones.posIniGallina;
            ejeRotacionPeo = new Vector2(0, 0);
            rotacion = 0;
            congratulacions = false;
        }

        /// <summary>
        /// A state of 3 selects the normal throw texture and any other value selects the fire
        /// texture. The frame restarts at (0,0), and the arm is raised at the same time.
        /// </summary>
        internal void LanzaMielitoPow(int estadoPow)
        {
            estadoDevolverPow = estadoPow;
            BrazoAriba();
            if (estadoPow == 3)
            {
                CuaAPintarMielitoLanzadoPow = CuaAPintarMielitoLanzadoPowNormal;
            }
            else
                CuaAPintarMielitoLanzadoPow = CuaAPintarMielitoLanzadoPowFuego;

            currentFrame = new Point();
            LanzaMielitoPowL = true;
        }
    }
}

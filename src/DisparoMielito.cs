/*
 * Models a single spinning projectile that climbs the screen by a fixed number of pixels per
 * Update, with an optional three-frame fire animation drawn over it. ActivaDisparo launches it and
 * counts the launch in DatosJugador. If it passes above the top edge while not on fire, it raises
 * mielitoNoImpactadoAvisaArriba and counts a loss. A separate Pow3 path places it with
 * IniciaParaPow3, which also switches to enlarged sizes, launches it already burning with
 * LanzaParaPow3 and stops it with ResetParaPow3.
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
    public class DisparoMielito
    {
        /// <summary>
        /// Raised with no arguments, and only for a mielito that leaves the top without burning;
        /// skipped when no handler is attached.
        /// </summary>
        public event MielitoNoImpactado mielitoNoImpactadoAvisaArriba;
        #region VARIABLES
        private Texture2D texMielito;

        private Vector2 pos = new Vector2();
        private Vector2 posFuego = new Vector2();
        private float rotacion = 0f;
        /// <summary>
        /// Radians added on each Update. ActivaDisparo multiplies its sign on every launch.
        /// </summary>
        private float incrRotacion = 0.03f;

        /// <summary>
        /// Pixels moved upward per Update, not per second.
        /// </summary>
        private int velocidadDisparo;

        private bool mielito_isOnFire = false;
        private int incrMielitoOnFire = 0;
        private int limiteMielitoOnFire = 5000;
        private Texture2D cuadFuego;
        private int increaseFuego = 0;
        /// <summary>
        /// The fire frame advances once more than 50 ms have accumulated; the sheet holds three
        /// 60x80 frames in one row.
        /// </summary>
        private int limiteAnimacionFuego = 50;
        Point frameSizeFuego = new Point(60, 80);
        int currentFrameX = 0;
        int sheetSizeX = 3;
        
        /// <summary>
        /// Sizes used for drawing. IniciaParaPow3 overwrites them with the enlarged P3 set.
        /// </summary>
        private int anchoRedimensionado;
        private int altoRedimensionado;
        private int anchoRedimensionadoFuego;
        private int altoRedimensionadoFuego;

        private int anchoRedimensionadoP3;
        private int altoRedimensionadoP3;
        private int anchoRedimensionadoFuegoP3;
        private int altoRedimensionadoFuegoP3;

        private bool vivo = false;
        /// <summary>
        /// Offsets from pos to posFuego. They are negative, so the fire sits up and to the left,
        /// and the constructor scales them by the screen width factor.
        /// </summary>
        private float correccionEscladaFuego = -30;
        private float correccionEscaladaRecColl = -17;

        private float correccionEscladaFuegoF = (int)(-30 * Posiciones.multiplicadorTamanoMielitoPow3/2);
        private float correccionEscaladaRecCollF = (int)(-17 * Posiciones.multiplicadorTamanoMielitoPow3/2);
        #endregion

        #region CONSTRUCTOR
        public DisparoMielito(Texture2D texMielito, int velocidadDisparo, Texture2D cuadFuego)
        {
            this.texMielito = texMielito;
            this.cuadFuego = cuadFuego;      

            this.velocidadDisparo = velocidadDisparo;

            // The fire width is one frame of the sheet scaled from a 1280-wide reference; for
            // example, a 180 px sheet on a width of 640 gives 640 * 180 / 3 / 1280 = 30.
            anchoRedimensionadoFuego = (int)(Posiciones.anchoPantallaParaFactorConversion * cuadFuego.Width / sheetSizeX / 1280f);
            altoRedimensionadoFuego = (int)(Posiciones.altoPantallaParaFactorConversion * cuadFuego.Height / 720f);

            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texMielito.Width / 1280f * Posiciones.redimensionGallinaX);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texMielito.Height / 720f * Posiciones.redimensionGallinaY);

            // These lines replace the scaled values above, so the mielito is drawn at its
            // texture's own size, and the P3 sizes are derived from that size.
            altoRedimensionado = texMielito.Height;
            anchoRedimensionado = texMielito.Width;

            anchoRedimensionadoP3 = (int)(anchoRedimensionado * Posiciones.multiplicadorTamanoMielitoPow3);
            altoRedimensionadoP3 = (int)(altoRedimensionado * Posiciones.multiplicadorTamanoMielitoPow3);
            anchoRedimensionadoFuegoP3 = (int)(anchoRedimensionadoFuego * Posiciones.multiplicadorTamanoMielitoPow3);
            altoRedimensionadoFuegoP3 = (int)(altoRedimensionadoFuego * Posiciones.multiplicadorTamanoMielitoPow3);

            correccionEscaladaRecColl *= Posiciones.FactorAnchoConversionPantalla;
            correccionEscladaFuego *= Posiciones.FactorAnchoConversionPantalla;
        }
        #endregion

        #region METODOS

        #region MIELITO DISPARO
        public void Update(GameTime gameTime)
        {
            //MIELITO
            if (vivo)
            {
                // The mielito and its fire climb together. Since the sprite is centred on pos,
                // pos.Y below minus its height means it is wholly above the screen.
                pos.Y -= velocidadDisparo;
                posFuego.Y -= velocidadDisparo;
                if (pos.Y < -altoRedimensionado)
                {
                    // A burning mielito that leaves the top is neither reported nor counted as
                    // lost.
                    if(!mielito_isOnFire)if (mielitoNoImpactadoAvisaArriba != null) mielitoNoImpactadoAvisaArriba();
                    if(!mielito_isOnFire)DatosJugador.mielitosPerdidos ++;
                     vivo = false;
                }
                rotacion += incrRotacion;
            }

            //FUEGO
            if (mielito_isOnFire)
            {
                incrMielitoOnFire += gameTime.ElapsedGameTime.Milliseconds;

                // The fire animation keeps advancing even after vivo is false, although Draw shows
                // nothing then.
                increaseFuego += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseFuego > limiteAnimacionFuego)
                {
                    increaseFuego = 0;
                    currentFrameX++;
                    if (currentFrameX >= sheetSizeX) currentFrameX = 0;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texChivato)
        {
            if (vivo)
            {
                if (Posiciones.pintaRecColisiones)
                {
                    // Debug outline of RecCollition, drawn with the same centred origin as the
                    // sprite.
                    spriteBatch.Draw(texChivato, RecCollition, null, Color.White, 0f, new Vector2(texMielito.Width / 2, texMielito.Height / 2), SpriteEffects.None, 1);
                }
                // With the origin at the texture centre, pos is both the rotation pivot and the
                // centre of the sprite.
                spriteBatch.Draw(texMielito,
                    new Rectangle((int)pos.X,
                        (int)pos.Y,
                        anchoRedimensionado,
                        altoRedimensionado),
                    null,
                    Color.White,
                    rotacion,
                    new Vector2(texMielito.Width / 2, texMielito.Height / 2),
                    SpriteEffects.None,
                    1f);

                //si esta incendiado
                if (mielito_isOnFire)
                {
                    // currentFrameX picks a 60x80 cell; frame 2, for example, reads x from 120 to
                    // 180.
                    spriteBatch.Draw(cuadFuego,
                        new Rectangle
                        ((int)posFuego.X,
                            (int)posFuego.Y,
                            anchoRedimensionadoFuego,
                            altoRedimensionadoFuego),
                        new Rectangle(currentFrameX * frameSizeFuego.X, 0, frameSizeFuego.X, frameSizeFuego.Y),
                        Color.White);
                }

            }
        }
        /// <summary>
        /// Same as the other Draw, but without the debug outline.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (vivo)
            {
                spriteBatch.Draw(texMielito,
                    new Rectangle((int)pos.X,
                        (int)pos.Y,
                        anchoRedimensionado,
                        altoRedimensionado),
                    null,
                    Color.White,
                    rotacion,
                    new Vector2(texMielito.Width / 2, texMielito.Height / 2),
                    SpriteEffects.None,
                    1f);

                //si esta incendiado
                if (mielito_isOnFire)
                {
                    spriteBatch.Draw(cuadFuego,
                        new Rectangle
                        ((int)posFuego.X,
                            (int)posFuego.Y,
                            anchoRedimensionadoFuego,
                            altoRedimensionadoFuego),
                        new Rectangle(currentFrameX * frameSizeFuego.X, 0, frameSizeFuego.X, frameSizeFuego.Y),
                        Color.White);
                }
            }
        }

        #endregion
        #endregion

        #region PROPIEDADES
        public Vector2 Pos
        {
            get { return pos; }
            set { pos = value; }
        }
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }
        public Rectangle RecCollition
        {
            get
            {
                // For example, pos (100, 200) with a 30x40 sprite gives (96, 196, 26, 36).
                return new Rectangle((int)pos.X - 4, (int)pos.Y - 4, anchoRedimensionado-4, altoRedimensionado-4);
            }
        }
        public Rectangle RecCollitionP3
        {
            get
            {
                // A fixed 100x100 box centred on pos, whatever the sprite's size.
                return new Rectangle((
                    int)(pos.X - 50 ),
                    (int)( pos.Y - 50 ), 100, 100);
            }
        }
        #endregion

        #region METODOS2
        /// <summary>
        /// Multiplying by rotacion_Pos_neg flips the spin relative to its current sign, so passing
        /// -1 on two launches in a row restores the original direction.
        /// </summary>
        public void ActivaDisparo(Vector2 pos, int rotacion_Pos_neg)
        {
            vivo = true;
            DatosJugador.mielitosLanzados++;
            this.pos = pos;
            posFuego = new Vector2(pos.X + correccionEscladaFuego, pos.Y + correccionEscladaFuego);
            incrRotacion *= rotacion_Pos_neg;
        }
        #endregion

        #region PROPIEDADES2
        public bool Mielito_isOnFire
        {
            get { return mielito_isOnFire; }
            set { mielito_isOnFire = value; }
        }
        #endregion
        //Para el POW3
        public void IniciaParaPow3(Vector2 posG)
        {
            // The fire offset here is 2.5 times the normal one. ResetParaPow3 does not undo the
            // size swap, so later draws keep the enlarged size.
            pos = posG;
            posFuego = new Vector2((int)((pos.X + correccionEscladaFuego*2.5)), (int)(pos.Y + correccionEscladaFuego*2.5));

            anchoRedimensionado = anchoRedimensionadoP3;
            altoRedimensionado = altoRedimensionadoP3;
            anchoRedimensionadoFuego = anchoRedimensionadoFuegoP3;
            altoRedimensionadoFuego = altoRedimensionadoFuegoP3;
        }

        public void LanzaParaPow3()
        {
            // Launches the mielito already burning, so leaving the top is not counted as a loss,
            // and the launch counter is left unchanged.
            mielito_isOnFire = true;
            vivo = true;
        }

        public void ResetParaPow3()
        {
            mielito_isOnFire = false;
            vivo = false;
        }
    }

}

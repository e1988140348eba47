/*
 * Animates and draws a timed shield effect around the chicken. ActivaEscudos turns the shield on
 * with a duration picked by estadoPow. Each Update then advances three separate millisecond timers
 * (the alpha table, the ray frame and the five-column frame) and counts the shield down until it
 * switches itself off. Gira asks for a flipped, quarter-turned pose that Update applies and later
 * undoes. MueveCapaGallina, MueveGallinaMenu and Reset set the position, and Draw paints only
 * while the shield flag is set, using whatever Update last computed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CapaPowGallina
    {
        Texture2D texMielitoPow;
        Texture2D texMielitoPowLineas;
        Texture2D cuadOnda;
        int anchoRedimensionado;
        int altoRedimensionado;
        Texture2D cuadPowUltimo;

        /// <summary>
        /// Setting this to true skips ActivaEscudos, so the shield reuses the last duration and
        /// elapsed time.
        /// </summary>
        public bool PintaEscudo { get { return pintaEscudo; } set { pintaEscudo = value; } }



        /// <summary>
        /// These are copied from Posiciones once, at construction, so later changes to those
        /// statics are not seen here.
        /// </summary>
        int correcionX = Posiciones.correccionX;
        int correcionY = Posiciones.correccionY;
        Vector2 posApintar = Posiciones.posIniGallina;

        #region variables de giro
        /// <summary>
        /// Gira sets this, and only Update's shield branch reads it. A turn requested while no
        /// shield is shown waits until the next shield starts.
        /// </summary>
        bool girado = false;
        int increaseGiro = 0;
        #endregion

        #region variables para posicion de la imagen de la nave
        Vector2 posPow = Posiciones.posIniGallina;
        float rotacion = 0;
        Vector2 ejeRotacionPeo = new Vector2(0, 0);
        int mirandoDerecha = 1;

        #endregion

        #region variables auxiliares varias
        int[] arrayTransparencias = new int[] { 64, 13, 128, 26, 115, 13, 153, 38 };//array de la profundidad de los colores para el mielito
        int increaseCambioOpacidad = 0;
        int tasaCambiosOpacidad = 8;
        int opacidadActual = 0;

        int increasecuadPow = 0;//incrementa el tiempo del FrameRate de cuadPow
        int frameactualcuadPow = 0;
        /// <summary>
        /// Five-column cuadPowUltimo strip: one frame every 1000 / 12 = 83 ms (integer division),
        /// wrapping after index 4.
        /// </summary>
        int FPScuadPow = 12;

        //todos estos tienen que ver con los escudos
        int increaseTiempoescudo = 0;
        int tiempoEscudo = Posiciones.tiempoEscudo;//tiempo que dura el escudo en pantalla
        SpriteEffects spriteEffects = SpriteEffects.None;//para saber si rotar o no el cuadPow despues de un escudo
        bool pintaEscudo = false;

        /// <summary>
        /// Alpha values for the ray layer in Draw. The index moves one entry every 1000 / 8 = 125
        /// ms and cycles through all eight.
        /// </summary>
        int[] arrayTransparencias2 = new int[] { 128, 225, 153, 225, 138, 210, 100, 242 };
        int increaseCambioOpacidad2 = 0;
        int opacidadActual2 = 0;

        Point frameSizeRayos = new Point(400, 400);
        /// <summary>
        /// One source rectangle per ray step: five 400x400 cells left to right (x = 0 to 1600),
        /// zero-size entries, the same five cells again, then more zero-size entries, making a
        /// 21-step cycle.
        /// </summary>
        Rectangle[] rectagulosDelRayo = new Rectangle[]{
               new Rectangle(0,0,0,0),//nada
               new Rectangle(0,0,400,400),
               new Rectangle(400,0,400,400),
               new Rectangle(800,0,400,400),
               new Rectangle(1200,0,400,400),
               new Rectangle(1600,0,400,400),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,400,400),
               new Rectangle(400,0,400,400),
               new Rectangle(800,0,400,400),
               new Rectangle(1200,0,400,400),
               new Rectangle(1600,0,400,400),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
                new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
               new Rectangle(0,0,0,0),
         };
        int RayoActual = 0;
        int increaseRayos = 0;
        /// <summary>
        /// 1000 / 12 = 83 ms per ray step, so a full 21-step cycle lasts about 1.7 seconds.
        /// </summary>
        int tasaCambiosRayos = 12;
        Vector2 ejeRotacionPeoEscudo = new Vector2();
        #endregion

        public CapaPowGallina(Texture2D texCapaBasePow, Texture2D texRayoPow, Texture2D texPowLineas, Vector2 posInicial, Texture2D cuadpowUltimo)
        {
            this.texMielitoPow = texCapaBasePow;
            posApintar = posInicial;
            this.cuadOnda = texRayoPow;
            this.cuadPowUltimo = cuadpowUltimo;
            texMielitoPowLineas = texPowLineas;
            // Scales the texture from a 1280x720 reference to the screen, then applies the chicken
            // factor. For example, width 400 with a conversion width of 1920 and a factor of 1
            // gives 1920 * 400 / 1280 = 600.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texMielitoPow.Width / 1280f * Posiciones.redimensionGallinaX);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texMielitoPow.Height / 720f * Posiciones.redimensionGallinaY);
        }
        public void Update(GameTime gameTime)
        {
            //actualizando posiciones bases sobre las que se apoya la imagen
            posApintar = new Vector2(posPow.X - 29, posPow.Y - 19);


            if (pintaEscudo)
            {
                // Turned pose: horizontal flip, a quarter turn counter-clockwise (-π/2) around the
                // 400x400 frame's centre (200, 200), and a shifted anchor to match the new origin.
                if (girado)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    posApintar = new Vector2(posPow.X + correcionX + 100, posPow.Y + correcionY + 29 + 50);
                    ejeRotacionPeo = new Vector2(144, 148);

                    ejeRotacionPeoEscudo = new Vector2(200, 200);
                    rotacion = -1.5707964f;

                    increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
                    // Once Posiciones.tiempogirado ms have passed, every pose value returns to its
                    // unturned default within the same frame.
                    if (increaseGiro > Posiciones.tiempogirado)
                    {
                        spriteEffects = SpriteEffects.None;
                        ejeRotacionPeo = new Vector2(0, 0);
                        ejeRotacionPeoEscudo = Vector2.Zero;
                        girado = false;
                        increaseGiro = 0;
                        rotacion = 0;
                        posApintar = new Vector2(posPow.X - 29, posPow.Y - 19);
                    }
                }
                increaseCambioOpacidad += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseCambioOpacidad >= 1000 / tasaCambiosOpacidad)
                {
                    increaseCambioOpacidad = 0;
                    opacidadActual += 1;
                    if (opacidadActual >= arrayTransparencias.Length)
                    {
                        opacidadActual = 0;
                    }

                    increaseCambioOpacidad2 = 0;
                    opacidadActual2 += 1;
                    if (opacidadActual2 >= arrayTransparencias2.Length)
                    {
                        opacidadActual2 = 0;
                    }
                }


                increaseRayos += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseRayos >= 1000 / tasaCambiosRayos)
                {
                    increaseRayos = 0;
                    // The sound plays when stepping off index 0. That happens once per 21-step
                    // cycle, and again on the first step of each new shield, because expiry in
                    // Update rewinds RayoActual to 0.
                    if (RayoActual == 0) Music.MagneticoEscudo();
                    RayoActual += 1;
                    if (RayoActual >= rectagulosDelRayo.Length)
                    {
                        RayoActual = 0;
                    }
                }


                increasecuadPow += gameTime.ElapsedGameTime.Milliseconds;
                if (increasecuadPow >= 1000 / FPScuadPow)
                {
                    increasecuadPow = 0;
                    frameactualcuadPow += 1;
                    if (frameactualcuadPow > 4) frameactualcuadPow = 0;
                }
                increaseTiempoescudo += gameTime.ElapsedGameTime.Milliseconds;
                // The shield ends on the first update whose total exceeds tiempoEscudo. Only the
                // ray index is rewound, so the frame and alpha indexes carry over into the next
                // shield.
                if (increaseTiempoescudo > tiempoEscudo)
                {
                    increaseTiempoescudo = 0;
                    pintaEscudo = false;
                    RayoActual = 0;
                }
            }

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (pintaEscudo)
            {

                // Both layers share the anchor moved by (-78, -43), plus the same rotation, origin
                // and flip, so the turned pose moves them together. The source column is
                // frameactualcuadPow * Width / 5; for example, frame 2 of a 1000-wide strip starts
                // at x = 400.
                spriteBatch.Draw(cuadPowUltimo, new Rectangle((int)posApintar.X - 78, (int)posApintar.Y - 43, cuadPowUltimo.Width / 5, cuadPowUltimo.Height), new Rectangle(frameactualcuadPow * cuadPowUltimo.Width / 5, 0, cuadPowUltimo.Width / 5, cuadPowUltimo.Height), Color.White, rotacion, ejeRotacionPeoEscudo, spriteEffects, 1f);
                // The ray layer is always stretched to 400x400 and tinted white, with its alpha
                // taken from arrayTransparencias2.
                spriteBatch.Draw(cuadOnda, new Rectangle((int)posApintar.X - 78, (int)posApintar.Y - 43, frameSizeRayos.X, frameSizeRayos.Y), rectagulosDelRayo[RayoActual], new Color((int)Color.White.R, (int)Color.White.G, (int)Color.White.B, arrayTransparencias2[opacidadActual2]), rotacion, ejeRotacionPeoEscudo, spriteEffects, 1f);
            }
        }
        public void MueveCapaGallina(int desplazamiento)
        {
            // X is truncated to an integer before the offset is added, so any fraction is lost. An
            // offset of zero counts as facing left.
            int propsuestaDePx = (int)posPow.X + desplazamiento;
            posPow = new Vector2(propsuestaDePx, posPow.Y);
            if (desplazamiento > 0)
            {
                mirandoDerecha = 1;
            }
            else
                mirandoDerecha = -1;
        }
        public void MueveGallinaMenu(Vector2 posEnMenu)
        {
            posPow = posEnMenu;
        }
        public void ActivaEscudos(int estadoPow)
        {
            // Levels 1 to 4 set longer durations and restart the elapsed time, so calling again
            // during a shield extends it. Any other value changes nothing.
            switch (estadoPow)
            {
                case 1:
                    tiempoEscudo = 1500;
                    increaseTiempoescudo = 0;
                    pintaEscudo = true;
                    break;
                case 2:
                    tiempoEscudo = 2500;
                    increaseTiempoescudo = 0;
                    pintaEscudo = true;
                    break;
                case 3:
                    tiempoEscudo = 3000;
                    increaseTiempoescudo = 0;
                    pintaEscudo = true;
                    break;
                case 4:
                    tiempoEscudo = 3500;
                    increaseTiempoescudo = 0;
                    pintaEscudo = true;
                    break;
            }
        }
        public void Gira()
        {
            girado = true;
        }
        /// <summary>
        /// Restores the start position and hides the shield, but leaves the turn flag, the pose and
        /// the animation indexes untouched.
        /// </summary>
        internal void Reset()
        {
            posPow = Posiciones.posIniGallina;
            pintaEscudo = false;
            increaseTiempoescudo = 0;
        }
    }
}

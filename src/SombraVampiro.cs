/*
 * Animates a shadow figure that follows a reference position supplied by the caller, switching
 * between an idle pose and several timed animations drawn from sprite sheets of 240x260 cells.
 * Update adds the elapsed milliseconds to a separate timer for each animation and picks source
 * rectangles from those totals. Draw paints the current frame as a black silhouette, and
 * DrawBordes repeats it with outline textures and a translucent blue tint, using the same
 * rectangles. From Normal, a small random chance starts HaciendoPunto, Jugando or Peinandose, and
 * each of these returns to Normal by itself. EncendiendoVela, Ayudando and Bailando start only
 * through the internal methods, and they raise events as they finish.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics.PackedVector;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// The state can only move along these paths: Normal to one of the three random states and
    /// back; EncendiendoVela to Ayudando to Normal; and Bailando to Normal. Each animation has its
    /// own timer, and a timer is reset only when its own sequence finishes.
    /// </summary>
    public class SombraVampiro
    {
        #region Atributos
        // Variables para las probabilidades
        private const int probabilidadCambioEstado = 2;

        // Texturas
        public Texture2D texSombrareposo;
        /// <summary>
        /// Each texture used by Draw has an outline counterpart, named with a trailing 2 or Borde,
        /// which DrawBordes uses with the same source rectangle. Both textures in a pair must
        /// therefore share the same cell layout.
        /// </summary>
        public Texture2D texSombraReposoBorde;
        public Texture2D cuadSombraCerilla;
        public Texture2D cuadSombraCerilla2;
        public Texture2D cuadSombraBailando;
        public Texture2D cuadSombraBailando2;
        public Texture2D cuadBaseAyuda;
        public Texture2D cuadBaseBrazosAyuda;
        public Texture2D texpalangana;
        public Texture2D cuadBaseAyuda2;
        public Texture2D cuadBaseBrazosAyuda2;
        public Texture2D texpalangana2;
        public Texture2D cuadHaciendoPunto;
        public Texture2D texBaseHaciendoPunto;
        public Texture2D cuadHaciendoPunto2;
        public Texture2D texBaseHaciendoPunto2;
        public Texture2D texBaseJugandoPelota;
        public Texture2D cuadJugandoPelota;
        public Texture2D texBaseJugandoPelota2;
        public Texture2D cuadJugandoPelota2;
        public Texture2D texBasePeinandose;
        public Texture2D cuadBrazoPeinandose;
        public Texture2D framePeinadoseSpry;
        public Texture2D texBasePeinandose2;
        public Texture2D cuadBrazoPeinandose2;
        public Texture2D framePeinadoseSpry2;

        // Estado en el que esta la sombra
        private EstadoSombra estadoSombra = EstadoSombra.Normal;

        // Posición de la sombra
        Vector2 posSombra = new Vector2();

        // Efecto de espejo
        SpriteEffects espejo = SpriteEffects.None;

        // Random
        Random rnd = new Random();

        #region Variables dedicadas a la Cerilla
        // Variables para la ayuda de la linterna
        private int increaseCerilla = 0;

        // Limites permitidos para el aumento
        private const int limite1Cerilla = 800;
        /// <summary>
        /// The second Cerilla frame shows while the timer is strictly between 800 and 1500 ms. Once
        /// it passes 1500 ms, the sequence hands over to Ayudando.
        /// </summary>
        private const int limite2Cerilla = 1500;

        // Vector posicion de la Cerilla
        Rectangle recCerilla = new Rectangle(0, 0, 240, 260);
        /// <summary>
        /// recCerilla is the rectangle both draw methods read; the numbered copies are the two
        /// fixed cells at X 0 and 240, which Update copies into it.
        /// </summary>
        Rectangle recCerilla1 = new Rectangle(0, 0, 240, 260);
        Rectangle recCerilla2 = new Rectangle(240, 0, 240, 260);

        // Creación del evento
        public event EventHandler enciendeLuz;
        #endregion

        #region Variables dedicadas a Bailando
        // Variables para la ayuda de la linterna
        private int increaseBailando = 0;

        // Limites permitidos para el aumento
        private const int limiteBailando1 = 400;
        /// <summary>
        /// 400 ms steps: between 400 and 3200 ms the frames run 2, 3, 4, 1, 2, 3, 4, and beyond
        /// 3200 ms the dance ends. Before 400 ms the first frame stays.
        /// </summary>
        private const int limiteBailando2 = 800;
        private const int limiteBailando3 = 1200;
        private const int limiteBailando4 = 1600;
        private const int limiteBailando5 = 2000;
        private const int limiteBailando6 = 2400;
        private const int limiteBailando7 = 2800;
        private const int limiteBailando8 = 3200;


        // Vector posicion del brazo a la hora de ayudar
        Rectangle recBailando = new Rectangle(0, 0, 240, 260);
        /// <summary>
        /// Four cells in one row, at X 0, 240, 480 and 720.
        /// </summary>
        Rectangle recBailando1 = new Rectangle(0, 0, 240, 260);
        Rectangle recBailando2 = new Rectangle(240, 0, 240, 260);
        Rectangle recBailando3 = new Rectangle(480, 0, 240, 260);
        Rectangle recBailando4 = new Rectangle(720, 0, 240, 260);

        // Creación del evento
        public event EventHandler bossFinalizado;
        #endregion

        #region Variables dedicadas a la Ayuda
        // Variables para la ayuda de la linterna
        private int increaseAyuda = 0;

        // Limites permitidos para el aumento
        private const int limiteAyuda1 = 400;
        /// <summary>
        /// Thresholds for the Ayudando timeline, 400 ms apart. Each window is exclusive at both
        /// ends, so a timer landing exactly on a threshold keeps the previous frame for that
        /// update.
        /// </summary>
        private const int limiteAyuda2 = 800;
        private const int limiteAyuda3 = 1200;
        private const int limiteAyuda4 = 1600;
        private const int limiteAyuda5 = 2000;
        private const int limiteAyuda6 = 2400;
        private const int limiteAyuda7 = 2800;
        private const int limiteAyuda8 = 3200;
        private const int limiteAyuda9 = 3600;
        private const int limiteAyuda10 = 4000;
        private int limiteAyuda11 = 4400;
        private int limiteAyuda12 = 4800;
        private int limiteAyuda13 = 5200;

        // Vector posicion del brazo a la hora de ayudar
        Rectangle recBaseAyuda = new Rectangle(0, 0, 240, 260);
        /// <summary>
        /// The base uses two cells and switches to the second one only in the 3200 to 3600 ms
        /// window; the arm uses six cells.
        /// </summary>
        Rectangle recBaseAyuda1 = new Rectangle(0, 0, 240, 260);
        Rectangle recBaseAyuda2 = new Rectangle(240, 0, 240, 260);
        /// <summary>
        /// The arm sheet is four cells wide, so frames 5 and 6 sit on the second row at Y 260.
        /// </summary>
        Rectangle recBrazoAyuda = new Rectangle(0, 0, 240, 260);
        Rectangle recBrazoAyuda1 = new Rectangle(0, 0, 240, 260);
        Rectangle recBrazoAyuda2 = new Rectangle(240, 0, 240, 260);
        Rectangle recBrazoAyuda3 = new Rectangle(480, 0, 240, 260);
        Rectangle recBrazoAyuda4 = new Rectangle(720, 0, 240, 260);
        Rectangle recBrazoAyuda5 = new Rectangle(0, 260, 240, 260);
        Rectangle recBrazoAyuda6 = new Rectangle(240, 260, 240, 260);

        // Creación del evento
        public event EventHandler dejaMoverGallina;
        #endregion

        #region Variables dedicadas al Punto
        // Variables auxiliares para la representación de la ayuda, contadores
        private int contadoresHaciendoPunto = 0;
        /// <summary>
        /// HaciendoPunto ends when the frame counter goes above 10, which means after the 11th
        /// frame change. DrawBordes also uses this value as the alpha byte of the outline tint, so
        /// changing it changes the outline transparency as well.
        /// </summary>
        private const int LimitecontadoresHaciendoPunto = 10;
        /// <summary>
        /// Running millisecond total for HaciendoPunto. It is tested for exact multiples of 400
        /// rather than against thresholds.
        /// </summary>
        private int IncreasePunto = 0;

        // Vector de posición
        Rectangle recPunto = new Rectangle(0, 0, 240, 260);
        /// <summary>
        /// Four cells in a 2x2 grid: the top row is at Y 0 and the bottom row at Y 260.
        /// </summary>
        Rectangle recPunto1 = new Rectangle(0, 0, 240, 260);
        Rectangle recPunto2 = new Rectangle(240, 0, 240, 260);
        Rectangle recPunto3 = new Rectangle(0, 260, 240, 260);
        Rectangle recPunto4 = new Rectangle(240, 260, 240, 260);

        // Método para cambiar entre un casting de punto u otro
        private void CambiaRecPunto(ref Rectangle recP,int num)
        {
            // Any value outside 0 to 3 leaves recP unchanged. Update passes rnd.Next(0, 4), so one
            // of the four cells is always chosen, and the same cell can come up twice in a row.
            switch (num)
            {
                case 0:
                    recP = recPunto1;
                    break;
                case 1:
                    recP = recPunto2;
                    break;
                case 2:
                    recP = recPunto3;
                    break;
                case 3:
                    recP = recPunto4;
                    break;
            }
        } 
        #endregion

        #region Variables dedicadas a la pelota
        // Variables auxiliares para la representación de la ayuda, contadores
        private int increasePelota = 0;
        private int contadorPelota = 0;
        private const int LimitePelota = 200;
        /// <summary>
        /// Jugando ends when the bounce counter goes above 8, which means after the 9th frame
        /// switch.
        /// </summary>
        private const int LimiteBotesPelota = 8;

        // Vector de posición
        Rectangle recPelota = new Rectangle(0, 0, 240, 260);

        // Método para cambiar de pelota a pelota
        private void CambiaRecPelota()
        {
            // Toggles between the two cells: starting at 0, X becomes 240, which passes the test;
            // the next call gives 480, which is above 240, so X goes back to 0.
            recPelota.X += 240;
            if (recPelota.X > 240)
                recPelota.X = 0;
        } 
        #endregion

        #region Variables dedicadas al Peinado
        // Variables auxiliares para la representación de la ayuda, contadores
        private int increasePeinando = 0;
        /// <summary>
        /// Peinandose schedule in 400 ms steps. The spray cell alternates from 400 to 2000 ms, the
        /// arm alternates from 2000 to 3600 ms, the spray again from 3600 to 5200 ms, and the arm
        /// again from 5200 to 6800 ms. After 6800 ms the state returns to Normal.
        /// </summary>
        private const int limitePeinando1 = 400;
        private const int limitePeinando2 = 800;
        private const int limitePeinando3 = 1200;
        private const int limitePeinando4 = 1600;
        private const int limitePeinando5 = 2000;
        private const int limitePeinando6 = 2400;
        private const int limitePeinando7 = 2800;
        private const int limitePeinando8 = 3200;
        private const int limitePeinando9 = 3600;
        private const int limitePeinando10 = 4000;
        private const int limitePeinando11 = 4400;
        private const int limitePeinando12 = 4800;
        private const int limitePeinando13 = 5200;
        private const int limitePeinando14 = 5600;
        private const int limitePeinando15 = 6000;
        private const int limitePeinando16 = 6400;
        private const int limitePeinando17 = 6800;

        // Vector de posición
        Rectangle recBrazoPeinando = new Rectangle(0, 0, 240, 260);
        /// <summary>
        /// Two arm cells at X 0 and 240.
        /// </summary>
        Rectangle recBrazoPeinando1 = new Rectangle(0, 0, 240, 260);
        Rectangle recBrazoPeinando2 = new Rectangle(240, 0, 240, 260);

        // Rectangulo para el spri
        Rectangle recLaka = new Rectangle(240, 0, 240, 260);
        /// <summary>
        /// recLaka starts on recLaka1 (X 240), and the first spray window switches it to recLaka2
        /// (X 0).
        /// </summary>
        Rectangle recLaka1 = new Rectangle(240, 0, 240, 260);
        Rectangle recLaka2 = new Rectangle(0, 0, 240, 260);
        #endregion
        #endregion
        #region Constructora
        /// <summary>
        /// Registers the instance in Posiciones.EstaticaSombraVampiro so it can be reached through
        /// that static reference. Update assigns it again on every call.
        /// </summary>
        public SombraVampiro()
        {
            // Objeto estático para Sombra Vampiro
            Posiciones.EstaticaSombraVampiro = this;
        } 
        #endregion
        #region Funciones
        #region Método cambio de animación
        /// <summary>
        /// Maps the values 0 to 3 onto the four states that the random pick can reach; any other
        /// value leaves the state as it is.
        /// </summary>
        private void CambiaEstadoSombra(int nuevoEstado)
        {
            switch (nuevoEstado)
            {
                case 0:
                    estadoSombra = EstadoSombra.Normal;
                    break;
                case 1:
                    estadoSombra = EstadoSombra.Jugando;
                    break;
                case 2:
                    estadoSombra = EstadoSombra.Peinandose;
                    break;
                case 3:
                    estadoSombra = EstadoSombra.HaciendoPunto;
                    break;
            }
        }
        #endregion
        #region Función Update()
        /// <summary>
        /// Must be called every frame. The position and mirror effect are taken from the caller on
        /// each call, and the timers advance by the frame's elapsed milliseconds.
        /// </summary>
        public void Update(GameTime gameTime,Vector2 posReferencia,SpriteEffects espejo)
        {
            // Stored so that Draw and DrawBordes, which take no position or facing, use this
            // frame's values.
            this.espejo = espejo;
            posSombra = posReferencia;
            switch (estadoSombra)
            {
                case EstadoSombra.Normal:
                    #region Probabilidades de cambio de estado de la sombra
                    // rnd.Next(0, 1000) returns 0 to 999, so only the values 0 and 1 pass. That
                    // gives a 0.2% chance per update, roughly once every 500 updates.
                    if (rnd.Next(0, 1000) < probabilidadCambioEstado)
                    {
                        // A result of 0 picks Normal again, so only three of the four outcomes
                        // actually start an animation.
                        CambiaEstadoSombra(rnd.Next(0, 4));
                    } 
                    #endregion
                    break;
                case EstadoSombra.HaciendoPunto:
                    #region Haciendo Punto
                    IncreasePunto += gameTime.ElapsedGameTime.Milliseconds;
                    // The frame advances only on updates where the running total is an exact
                    // multiple of 400. For example, with steady 20 ms steps that happens on every
                    // 20th update; with steps that never add up to a multiple of 400, the total
                    // stays off that grid.
                    if (IncreasePunto % 400 == 0)
                    {
                        contadoresHaciendoPunto++;
                        CambiaRecPunto(ref recPunto,rnd.Next(0,4));
                    }
                    // Both counters are reset so the next run starts from zero. recPunto keeps the
                    // last cell shown.
                    if (contadoresHaciendoPunto > LimitecontadoresHaciendoPunto)
                    {
                        contadoresHaciendoPunto = 0;
                        IncreasePunto = 0;
                        estadoSombra = EstadoSombra.Normal;
                    }
                    #endregion
                    break;
                case EstadoSombra.Peinandose:
                    #region Peinandose
                    // Every window uses strict comparisons, so the timer values 400, 800 and so on
                    // match no window and keep the frames from the previous update.
                    increasePeinando += gameTime.ElapsedGameTime.Milliseconds;
                    
                    // Spri
                    if (increasePeinando > limitePeinando1 && increasePeinando < limitePeinando2)
                    {
                        recLaka = recLaka2;
                    }
                    if (increasePeinando > limitePeinando2 && increasePeinando < limitePeinando3)
                    {
                        recLaka = recLaka1;
                    }
                    if (increasePeinando > limitePeinando3 && increasePeinando < limitePeinando4)
                    {
                        recLaka = recLaka2;
                    }
                    if (increasePeinando > limitePeinando4 && increasePeinando < limitePeinando5)
                    {
                        recLaka = recLaka1;
                    }
                    // First arm phase, 2000 to 3600 ms: the arm alternates while the spray keeps
                    // its last cell.
                    if (increasePeinando > limitePeinando5 && increasePeinando < limitePeinando6)
                    {
                        recBrazoPeinando = recBrazoPeinando2;
                    }
                    if (increasePeinando > limitePeinando6 && increasePeinando < limitePeinando7)
                    {
                        recBrazoPeinando = recBrazoPeinando1;
                    }
                    if (increasePeinando > limitePeinando7 && increasePeinando < limitePeinando8)
                    {
                        recBrazoPeinando = recBrazoPeinando2;
                    }
                    if (increasePeinando > limitePeinando8 && increasePeinando < limitePeinando9)
                    {
                        recBrazoPeinando = recBrazoPeinando1;
                    }
                    // Second spray phase, 3600 to 5200 ms.
                    if (increasePeinando > limitePeinando9 && increasePeinando < limitePeinando10)
                    {
                        recLaka = recLaka2;
                    }
                    if (increasePeinando > limitePeinando10 && increasePeinando < limitePeinando11)
                    {
                        recLaka = recLaka1;
                    }
                    if (increasePeinando > limitePeinando11 && increasePeinando < limitePeinando12)
                    {
                        recLaka = recLaka2;
                    }
                    if (increasePeinando > limitePeinando12 && increasePeinando < limitePeinando13)
                    {
                        recLaka = recLaka1;
                    }
                    // Second arm phase, 5200 to 6800 ms.
                    if (increasePeinando > limitePeinando13 && increasePeinando < limitePeinando14)
                    {
                        recBrazoPeinando = recBrazoPeinando2;
                    }
                    if (increasePeinando > limitePeinando14 && increasePeinando < limitePeinando15)
                    {
                        recBrazoPeinando = recBrazoPeinando1;
                    }
                    if (increasePeinando > limitePeinando15 && increasePeinando < limitePeinando16)
                    {
                        recBrazoPeinando = recBrazoPeinando2;
                    }
                    if (increasePeinando > limitePeinando16 && increasePeinando < limitePeinando17)
                    {
                        recBrazoPeinando = recBrazoPeinando1;
                    }
                    // Y volvemos a Normal
                    if (increasePeinando > limitePeinando17)
                    {
                        // The rectangles are not reset here, but both last phases end on recLaka1
                        // and recBrazoPeinando1, which are also their starting cells.
                        increasePeinando = 0;
                        estadoSombra = EstadoSombra.Normal;
                    }
                    #endregion
                    break;
                case EstadoSombra.Jugando:
                    #region Jugando
                    increasePelota += gameTime.ElapsedGameTime.Milliseconds;
                    // Same exact-multiple-of-400 test as HaciendoPunto. Each pass also toggles the
                    // ball cell through CambiaRecPelota.
                    if (increasePelota % 400 == 0)
                    {
                        contadorPelota++;
                        CambiaRecPelota();
                    }
                    // The counters are reset, but recPelota is not, so the next Jugando run starts
                    // on whichever cell was showing last.
                    if (contadorPelota > LimiteBotesPelota)
                    {
                        estadoSombra = EstadoSombra.Normal;
                        contadorPelota = 0;
                        increasePelota = 0;
                    }
                    #endregion
                    break;
                case EstadoSombra.EncendiendoVela:
                    #region Encendiendo Vela
                    // EncendiendoVela: the first cell shows up to 800 ms, then the second until
                    // 1500 ms.
                    increaseCerilla += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseCerilla > limite1Cerilla && increaseCerilla < limite2Cerilla)
                    {
                        recCerilla = recCerilla2;
                    }
                    // The rectangle is reset and the state is set to Ayudando before enciendeLuz
                    // fires. Handlers therefore see the new state, and if a handler changes the
                    // state, its change stands.
                    if (increaseCerilla > limite2Cerilla)
                    {
                        recCerilla = recCerilla1;
                        increaseCerilla = 0;
                        estadoSombra = EstadoSombra.Ayudando;
                        enciendeLuz(this, null);
                    }
                    #endregion
                    break;
                case EstadoSombra.Ayudando:
                    #region Ayudando
                    // Ayudando timeline: arm cells 2, 1 and 2 from 400 to 1600 ms; then 3, 4, 3
                    // and 4 from 1600 to 3200 ms; then 5, 6, 5 and 6 from 3200 to 4800 ms.
                    increaseAyuda += gameTime.ElapsedGameTime.Milliseconds;
                    
                    // Cuerpo
                    if (increaseAyuda > limiteAyuda1 && increaseAyuda < limiteAyuda2)
                    {
                        // The arm keeps cell 1 until the timer passes 400 ms.
                        recBrazoAyuda = recBrazoAyuda2;
                    }
                    if (increaseAyuda > limiteAyuda2 && increaseAyuda < limiteAyuda3)
                    {
                        recBrazoAyuda = recBrazoAyuda1;
                    }
                    if (increaseAyuda > limiteAyuda3 && increaseAyuda < limiteAyuda4)
                    {
                        recBrazoAyuda = recBrazoAyuda2;
                    }
                    if (increaseAyuda > limiteAyuda4 && increaseAyuda < limiteAyuda5)
                    {
                        recBrazoAyuda = recBrazoAyuda3;
                    }
                    if (increaseAyuda > limiteAyuda5 && increaseAyuda < limiteAyuda6)
                    {
                        recBrazoAyuda = recBrazoAyuda4;
                    }
                    if (increaseAyuda > limiteAyuda6 && increaseAyuda < limiteAyuda7)
                    {
                        recBrazoAyuda = recBrazoAyuda3;
                    }
                    if (increaseAyuda > limiteAyuda7 && increaseAyuda < limiteAyuda8)
                    {
                        recBrazoAyuda = recBrazoAyuda4;
                    }
                    if (increaseAyuda > limiteAyuda8 && increaseAyuda < limiteAyuda9)
                    {
                        // At 3200 ms the base moves to its second cell, together with the switch
                        // to the second-row arm cells.
                        recBrazoAyuda = recBrazoAyuda5;
                        recBaseAyuda = recBaseAyuda2;
                    }
                    if (increaseAyuda > limiteAyuda9 && increaseAyuda < limiteAyuda10)
                    {
                        recBrazoAyuda = recBrazoAyuda6;
                    }
                    if (increaseAyuda > limiteAyuda10 && increaseAyuda < limiteAyuda11)
                    {
                        recBrazoAyuda = recBrazoAyuda5;
                    }
                    if (increaseAyuda > limiteAyuda11 && increaseAyuda < limiteAyuda12)
                    {
                        recBrazoAyuda = recBrazoAyuda6;
                    }
                    if (increaseAyuda > limiteAyuda12 && increaseAyuda < limiteAyuda13)
                    {
                        // The sequence finishes only while the timer is strictly between 4800 and
                        // 5200 ms. The state and the dejaMoverGallina event come before the timer
                        // and both rectangles are reset, so the next Ayudando run starts from its
                        // first cells.
                        estadoSombra = EstadoSombra.Normal;
                        dejaMoverGallina(this, null);
                        increaseAyuda = 0;
                        recBrazoAyuda = recBrazoAyuda1;
                        recBaseAyuda = recBaseAyuda1;
                    } 
                    #endregion
                    break;

                case EstadoSombra.Bailando:
                    #region Bailando
                    // Bailando timeline in 400 ms steps, matching the limiteBailando constants.
                    increaseBailando += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseBailando > limiteBailando1 && increaseBailando < limiteBailando2)
                    {
                        recBailando = recBailando2;
                    }
                    if (increaseBailando > limiteBailando2 && increaseBailando < limiteBailando3)
                    {
                        recBailando = recBailando3;
                    }
                    if (increaseBailando > limiteBailando3 && increaseBailando < limiteBailando4)
                    {
                        recBailando = recBailando4;
                    }
                    if (increaseBailando > limiteBailando4 && increaseBailando < limiteBailando5)
                    {
                        recBailando = recBailando1;
                    }
                    if (increaseBailando > limiteBailando5 && increaseBailando < limiteBailando6)
                    {
                        recBailando = recBailando2;
                    }
                    if (increaseBailando > limiteBailando6 && increaseBailando < limiteBailando7)
                    {
                        recBailando = recBailando3;
                    }
                    if (increaseBailando > limiteBailando7 && increaseBailando < limiteBailando8)
                    {
                        recBailando = recBailando4;
                    }
                    if (increaseBailando > limiteBailando8)
                    {
                        // The timer and frame are reset before bossFinalizado fires, so a handler
                        // that restarts Bailando begins from the first frame.
                        increaseBailando = 0;
                        estadoSombra = EstadoSombra.Normal;
                        recBailando = recBailando1;
                        bossFinalizado(this, null);
                    }
                    #endregion
                    break;
            }
            // Assigned again after every update.
            Posiciones.EstaticaSombraVampiro = this;
         }
        #endregion
        #region Función Draw(SpriteBatch spriteBatch)
        /// <summary>
        /// Draws only the current state, using the rectangles Update last chose. Every sprite is
        /// tinted black at scale 1 with a layer depth of 1.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            switch (estadoSombra)
            {
                case EstadoSombra.Normal:
                    // Normal draws the whole texture, with no source rectangle.
                    spriteBatch.Draw(texSombrareposo, posSombra, null, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    break;
                case EstadoSombra.Ayudando:
                    #region Ayudando
                    // Ayudando ignores posSombra and the mirror effect. The pose is placed next to
                    // Posiciones.PosStaticGallina and faces according to
                    // Posiciones.BoolStaticGallinaMiraderecha.
                    Vector2 auxpos = new Vector2();
                    if (!Posiciones.BoolStaticGallinaMiraderecha)
                    {
                        // With PosStaticGallina at (500, 300), the pose is drawn at (330, 244),
                        // unflipped.
                        auxpos = new Vector2(Posiciones.PosStaticGallina.X - 170, Posiciones.PosStaticGallina.Y - 56);
                        // Submitted in order: the texpalangana texture, then the base cell, then
                        // the arm cell, so the arm is drawn after the base.
                        spriteBatch.Draw(texpalangana, auxpos, null, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                        spriteBatch.Draw(cuadBaseAyuda, auxpos, recBaseAyuda, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                        spriteBatch.Draw(cuadBaseBrazosAyuda, auxpos, recBrazoAyuda, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }
                    else
                    {
                        // The flipped case sits on the other side: the same (500, 300) gives (686,
                        // 244).
                        auxpos = new Vector2(Posiciones.PosStaticGallina.X + 186, Posiciones.PosStaticGallina.Y - 56);
                        spriteBatch.Draw(texpalangana, auxpos, null, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                        spriteBatch.Draw(cuadBaseAyuda, auxpos, recBaseAyuda, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                        spriteBatch.Draw(cuadBaseBrazosAyuda, auxpos, recBrazoAyuda, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                    }
                    #endregion
                    break;
                case EstadoSombra.Bailando:
                    #region Bailando
                    // Bailando is a single layer whose cell is chosen by recBailando.
                    spriteBatch.Draw(cuadSombraBailando, posSombra, recBailando, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.HaciendoPunto:
                    #region Haciendo Punto
                    // The full base texture comes first, then the animated cell from recPunto is
                    // drawn at the same position.
                    spriteBatch.Draw(texBaseHaciendoPunto, posSombra, null, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadHaciendoPunto, posSombra, recPunto, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.Jugando:
                    #region Jugando Pelota
                    // Same layering as HaciendoPunto: the full base texture first, then the ball
                    // cell chosen by recPelota.
                    spriteBatch.Draw(texBaseJugandoPelota, posSombra, null, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadJugandoPelota, posSombra, recPelota, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.Peinandose:
                    #region Peinandose
                    // Three layers: the base texture, then the spray cell, then the arm cell, all
                    // at posSombra with the same mirror effect.
                    spriteBatch.Draw(texBasePeinandose, posSombra, null, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(framePeinadoseSpry, posSombra, recLaka, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadBrazoPeinandose, posSombra, recBrazoPeinando, Color.Black, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.EncendiendoVela:
                    #region Encendiendo Cerilla
                    // The match pose is offset 360 px and flipped opposite to the given effect.
                    // With posSombra at (100, 200) and no mirroring, it is drawn flipped at (460,
                    // 200); when mirrored, it is drawn unflipped at (-260, 200).
                    if (espejo == SpriteEffects.None)
                    {
                        spriteBatch.Draw(cuadSombraCerilla, new Vector2(posSombra.X + 360, posSombra.Y), recCerilla, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                    }
                    else
                        spriteBatch.Draw(cuadSombraCerilla, new Vector2(posSombra.X - 360, posSombra.Y), recCerilla, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    #endregion
                    break;
            }
        }
        #endregion
        #region Dibujado de bordes
        /// <summary>
        /// Second pass over the same state and rectangles as Draw, using the outline textures and a
        /// blue tint. Positions, offsets and flips match Draw case by case.
        /// </summary>
        public void DrawBordes(SpriteBatch spriteBatch)
        {
            #region Dibujado de Bordes
            // Blue RGB with an alpha byte of 10 taken from LimitecontadoresHaciendoPunto, which
            // gives a faint tint.
            Color color_Sombra_Bordes = new Color(Color.Blue.R, Color.Blue.G, Color.Blue.B, (byte)LimitecontadoresHaciendoPunto);
            switch (estadoSombra)
            {
                case EstadoSombra.Normal:
                    spriteBatch.Draw(texSombraReposoBorde, posSombra, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    break;
                case EstadoSombra.Ayudando:
                    #region Ayudando
                    Vector2 auxpos = new Vector2();
                    if (!Posiciones.BoolStaticGallinaMiraderecha)
                    {
                        // Same placement rule as Draw: 170 px left of and 56 px above the
                        // PosStaticGallina point, or 186 px to the right when flipped.
                        auxpos = new Vector2(Posiciones.PosStaticGallina.X - 170, Posiciones.PosStaticGallina.Y - 56);
                        spriteBatch.Draw(texpalangana2, auxpos, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                        spriteBatch.Draw(cuadBaseAyuda2, auxpos, recBaseAyuda, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                        spriteBatch.Draw(cuadBaseBrazosAyuda2, auxpos, recBrazoAyuda, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }
                    else
                    {
                        auxpos = new Vector2(Posiciones.PosStaticGallina.X + 186, Posiciones.PosStaticGallina.Y - 56);
                        spriteBatch.Draw(texpalangana2, auxpos, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                        spriteBatch.Draw(cuadBaseAyuda2, auxpos, recBaseAyuda, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                        spriteBatch.Draw(cuadBaseBrazosAyuda2, auxpos, recBrazoAyuda, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                    }
                    #endregion
                    break;

                case EstadoSombra.Bailando:
                    #region Bailando
                    spriteBatch.Draw(cuadSombraBailando2, posSombra, recBailando, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.HaciendoPunto:
                    #region Haciendo Punto
                    spriteBatch.Draw(texBaseHaciendoPunto2, posSombra, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadHaciendoPunto2, posSombra, recPunto, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.Jugando:
                    #region Jugando Pelota
                    spriteBatch.Draw(texBaseJugandoPelota2, posSombra, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadJugandoPelota2, posSombra, recPelota, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.Peinandose:
                    #region Peinandose
                    spriteBatch.Draw(texBasePeinandose2, posSombra, null, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(framePeinadoseSpry2, posSombra, recLaka, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    spriteBatch.Draw(cuadBrazoPeinandose2, posSombra, recBrazoPeinando, color_Sombra_Bordes, 0, Vector2.Zero, 1, espejo, 1);
                    #endregion
                    break;
                case EstadoSombra.EncendiendoVela:
                    #region Encendiendo Cerilla
                    // The same 360 px offset and reversed flip as in Draw, so the outline lines up
                    // with the silhouette.
                    if (espejo == SpriteEffects.None)
                    {
                        spriteBatch.Draw(cuadSombraCerilla2, new Vector2(posSombra.X + 360, posSombra.Y), recCerilla, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
                    }
                    else
                        spriteBatch.Draw(cuadSombraCerilla2, new Vector2(posSombra.X - 360, posSombra.Y), recCerilla, color_Sombra_Bordes, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    #endregion
                    break;
            }
            #endregion 
            #endregion
        }

        /// <summary>
        /// Starts Bailando from any state. Its timer is already 0 from the previous run's reset.
        /// Timers of an interrupted sequence keep their values, so that sequence resumes from the
        /// saved time the next time it runs.
        /// </summary>
        internal void terminamos()
        {
            estadoSombra = EstadoSombra.Bailando;
        }

        /// <summary>
        /// Starts the EncendiendoVela sequence, which continues into Ayudando by itself and raises
        /// enciendeLuz at the switch.
        /// </summary>
        internal void ActivaEstadoEncenderLuz()
        {
            estadoSombra = EstadoSombra.EncendiendoVela;
        }

        /// <summary>
        /// Enters Ayudando directly, skipping EncendiendoVela, so enciendeLuz is not raised on this
        /// path.
        /// </summary>
        internal void ActivaAyuda()
        {
            estadoSombra = EstadoSombra.Ayudando;
        }

        #endregion
    }
}

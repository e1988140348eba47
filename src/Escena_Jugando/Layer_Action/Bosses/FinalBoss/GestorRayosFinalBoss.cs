/*
 * Drives the final boss's eye-beam attack during FaseB as a four-state cycle: wait a random
 * interval, blink the eyes as a warning, fire a timed sequence of paired beams, then blink again
 * before resting. LlenaDicTexturasRayos must run once, after the three beam textures are assigned,
 * because it copies them into pose structs and builds four numbered pattern dictionaries. On
 * firing, PonNuevosRayos picks a pattern at random. CambiaParametrosRayos then copies the current
 * step's texture, position, source rectangle and flip into the fields Draw reads. While beams are
 * active, the tenemosRayos event fires on every update, and ClaveNumericaLugarDondeDanLosRayos
 * reports where they hit.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{
    public class GestorRayosFinalBoss
    {
        #region constantes
        /// <summary>
        /// Eye glow frames per second; integer division makes each glow frame last 1000 / 6 = 166
        /// ms.
        /// </summary>
        const int TasaFramesFulgo = 6;
        /// <summary>
        /// One step of a pattern: the beam leaving the left eye and the beam leaving the right eye,
        /// drawn together.
        /// </summary>
        private struct DatosRayos
        {
            public Dato1Rayo rayoIZQ;
            public Dato1Rayo rayoDrc;

            public DatosRayos(Dato1Rayo rayoIzq, Dato1Rayo rayoDrc)
            {
                this.rayoDrc = rayoDrc;
                this.rayoIZQ = rayoIzq;
            }
        }
        /// <summary>
        /// One beam pose: its texture, its top-left screen position, the source rectangle of its
        /// first frame (whose width is one frame's width), and its horizontal flip.
        /// </summary>
        private struct Dato1Rayo
        {
            public Texture2D tex;
            public Vector2 pos;
            public Rectangle rec;
            public SpriteEffects espejo;

            public Dato1Rayo(Texture2D tex, Vector2 pos, Rectangle rec, SpriteEffects espejo)
            {
                this.tex = tex;
                this.rec = rec;
                this.pos = pos;
                this.espejo = espejo;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Invoked with no null check on every Update tick in ConRayos, so a handler must be
        /// subscribed before the first attack fires.
        /// </summary>
        public EventHandler tenemosRayos;
        #endregion

        #region variables y constructora
        // texturas
        public Texture2D cuadFulgorOjos;
        /// <summary>
        /// Flip applied to the left-eye beam; CambiaParametrosRayos sets it on each step.
        /// </summary>
        private SpriteEffects espejoI;
        /// <summary>
        /// Texture currently drawn for the left-eye beam, overwritten on each step of the active
        /// pattern.
        /// </summary>
        public Texture2D texRayoPintarI;
        public Texture2D texRayoPintarD;

        // gama texturas
        Dato1Rayo DiagonalIzq_I; Dato1Rayo DiagonalDRC_I; Dato1Rayo Centrado_I; Dato1Rayo IntermedioIzq_I; Dato1Rayo IntermedioDrc_I;
        /// <summary>
        /// Poses ending in _I use the left-eye positions and those ending in _D use the right-eye
        /// positions, which are 60 px to the right; they are filled in by LlenaDicTexturasRayos.
        /// </summary>
        Dato1Rayo DiagonalIzq_D; Dato1Rayo DiagonalDRC_D; Dato1Rayo Centrado_D; Dato1Rayo IntermedioIzq_D; Dato1Rayo IntermedioDrc_D;

        /// <summary>
        /// Sprite sheets holding three animation frames side by side, which recPintar steps
        /// through.
        /// </summary>
        public Texture2D cuadRayosDiagonal;
        public Texture2D cuadRayosRecto;
        public Texture2D cuadRayoIntermedio;

        // enum estado de este gestor
        enum EstadoRayos { EsperandoNuevo, Avisando, ConRayos, Terminando}
        /// <summary>
        /// Starts at rest, so the first attack waits TiempoNuevoRayo unless ActivaRayos is called.
        /// </summary>
        private EstadoRayos estadoRayos = EstadoRayos.EsperandoNuevo;

        //posiciones
        Vector2 posFulgor = new Vector2(560, 60);
        /// <summary>
        /// Start values only; CambiaParametrosRayos replaces them before any beam is drawn.
        /// </summary>
        Vector2 posPintarRayoIzq = new Vector2(580, 60);
        Vector2 posPintarRayoDrc = new Vector2(640, 60);
        /// <summary>
        /// Unflipped diagonal sheets are 410 px wide, so placing them at x 230 or 290 puts their
        /// right edge at 640 or 700, at the eyes, and the beam extends left; flipped ones start at
        /// the eyes (580/640) and extend right.
        /// </summary>
        Vector2 posRayoDiagonal1OjoIZQ = new Vector2(230, 60);
        Vector2 posRayoDiagonal1OjoDRC = new Vector2(290, 60);
        Vector2 posRayoDiagonal2OjoIZQ = new Vector2(580, 60);
        Vector2 posRayoDiagonal2OjoDRC = new Vector2(640, 60);
        /// <summary>
        /// Straight beams are 80 px wide, so x 560 and 620 span 560 to 700 for the pair.
        /// </summary>
        Vector2 posRayoCentralOjoIZQ = new Vector2(560, 60);
        Vector2 posRayoCentralOjoDRC = new Vector2(620, 60);

        // rects
        Rectangle RecRayoPintarIzq = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Empty until the first pattern step is loaded.
        /// </summary>
        Rectangle RecRayoPintarDrc = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// One frame's source rectangle; with three frames, the straight sheet spans 240 px and the
        /// diagonal sheet spans 1230 px.
        /// </summary>
        Rectangle RecRayoCentral = new Rectangle(0, 0, 80, 660);
        Rectangle RecRayoDiagonal = new Rectangle(0, 0, 410, 660);

        private SpriteEffects espejoD = SpriteEffects.None;
        /// <summary>
        /// Index 0 is an empty rectangle that draws nothing, so alternating indices 0 and 1 makes
        /// the eyes blink; indices 2 to 4 are the glow frames used while firing.
        /// </summary>
        Rectangle[] arrayRectangulosFulgor = {new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 160, 80), new Rectangle(160, 0, 160, 80),
                new Rectangle(320, 0, 160, 80), new Rectangle(480, 0, 160, 80)
            };
        int indicadorfulgor = 0;
        int increaseIndicadorFulgor = 0;
        int increaseRayos = 0;
        /// <summary>
        /// Beam animation speed: 1000 / 24 = 41 ms per frame.
        /// </summary>
        int TasaCambioRayosSec = 24;
        int currentFrameRayo = 0;
        int increaseNuevoRayo = 0;
        /// <summary>
        /// Only the first wait uses 5000 ms; each later wait is drawn from TiempoMinRayo up to but
        /// not including TiempoMaxNuevoRayo.
        /// </summary>
        int TiempoNuevoRayo = 5000;
        Random rnd = new Random();
        int increaseTiempoAvisando = 0;
        /// <summary>
        /// Shared by the warning and ending states, which both count with increaseTiempoAvisando
        /// and reset it on leaving.
        /// </summary>
        int TiempoAviso = 1500;
        int currentFrameOjos = 0;
        /// <summary>
        /// One-based key into dicDatosRayos for the step being shown.
        /// </summary>
        int faseRayosActual = 1;
        /// <summary>
        /// Number of steps in the chosen pattern, 3 or 5, set when a pattern is picked.
        /// </summary>
        int faseFinal = 0;
        int increasetiempoEnFaseRayo = 0;
        /// <summary>
        /// Each step lasts 1200 ms, so a 3-step pattern fires for 3600 ms and a 5-step sweep fires
        /// for 6000 ms.
        /// </summary>
        int TiempoEnFaseRayo = 1200;
        /// <summary>
        /// Pattern number from 1 to 4, kept so ClaveNumericaLugarDondeDanLosRayos can map it to a
        /// hit spot.
        /// </summary>
        int nuevoDic = 0;
        /// <summary>
        /// Points at one of the four pattern dictionaries below rather than holding its own
        /// entries.
        /// </summary>
        Dictionary<int, DatosRayos> dicDatosRayos = new Dictionary<int, DatosRayos>();
        Dictionary<int, DatosRayos> dicDatosRayosAbriendo = new Dictionary<int, DatosRayos>();
        Dictionary<int, DatosRayos> dicDatosRayosCerrando = new Dictionary<int, DatosRayos>();
        Dictionary<int, DatosRayos> dicDatosRayosBarrindoIzqDRC = new Dictionary<int, DatosRayos>();
        Dictionary<int, DatosRayos> dicDatosRayosBarridoDrcIzq = new Dictionary<int, DatosRayos>();

        /// <summary>
        /// Upper bound for Random.Next, so it is never reached.
        /// </summary>
        int TiempoMinRayo = 7500;
        int TiempoMaxNuevoRayo = 9000;
        public GestorRayosFinalBoss()
            : base()
        {
        }
        /// <summary>
        /// Calling this twice throws, because Add rejects the keys already present; poses built
        /// before the textures are set keep null textures.
        /// </summary>
        public void LlenaDicTexturasRayos()
        {
            #region
            DiagonalIzq_I   = new Dato1Rayo(cuadRayosDiagonal,  posRayoDiagonal1OjoIZQ,    RecRayoDiagonal,    SpriteEffects.None);
            DiagonalIzq_D   = new Dato1Rayo(cuadRayosDiagonal,   posRayoDiagonal1OjoDRC,    RecRayoDiagonal,    SpriteEffects.None);
            DiagonalDRC_I   = new Dato1Rayo(cuadRayosDiagonal,  posRayoDiagonal2OjoIZQ,    RecRayoDiagonal,    SpriteEffects.FlipHorizontally);
            DiagonalDRC_D   = new Dato1Rayo(cuadRayosDiagonal,   posRayoDiagonal2OjoDRC,    RecRayoDiagonal,    SpriteEffects.FlipHorizontally);
            Centrado_I      = new Dato1Rayo(cuadRayosRecto,     posRayoCentralOjoIZQ,       RecRayoCentral,     SpriteEffects.None);
            Centrado_D      = new Dato1Rayo(cuadRayosRecto,     posRayoCentralOjoDRC,       RecRayoCentral,     SpriteEffects.None);
            IntermedioIzq_I = new Dato1Rayo(cuadRayoIntermedio, posRayoDiagonal1OjoIZQ,    RecRayoDiagonal,    SpriteEffects.None);
            IntermedioIzq_D = new Dato1Rayo(cuadRayoIntermedio, posRayoDiagonal1OjoDRC,    RecRayoDiagonal,    SpriteEffects.None);
            IntermedioDrc_I = new Dato1Rayo(cuadRayoIntermedio, posRayoDiagonal2OjoIZQ,    RecRayoDiagonal,    SpriteEffects.FlipHorizontally);
            IntermedioDrc_D = new Dato1Rayo(cuadRayoIntermedio, posRayoDiagonal2OjoDRC,    RecRayoDiagonal,    SpriteEffects.FlipHorizontally);
            #endregion

            // Opening: both eyes start straight down and spread apart, the left beam leaning left
            // and the flipped right beam leaning right. Closing below is the same sequence
            // reversed.
            dicDatosRayosAbriendo.Add(1, new DatosRayos(Centrado_I, Centrado_D));
            dicDatosRayosAbriendo.Add(2, new DatosRayos(IntermedioIzq_I, IntermedioDrc_D));
            dicDatosRayosAbriendo.Add(3, new DatosRayos(DiagonalIzq_I, DiagonalDRC_D));

            dicDatosRayosCerrando.Add(1, new DatosRayos(DiagonalIzq_I, DiagonalDRC_D));
            dicDatosRayosCerrando.Add(2, new DatosRayos(IntermedioIzq_I, IntermedioDrc_D));
            dicDatosRayosCerrando.Add(3, new DatosRayos(Centrado_I, Centrado_D));

            // Sweeps: both eyes take the same pose and move together from one diagonal, through
            // the centre, to the other.
            dicDatosRayosBarrindoIzqDRC.Add(1, new DatosRayos(DiagonalIzq_I, DiagonalIzq_D));
            dicDatosRayosBarrindoIzqDRC.Add(2, new DatosRayos(IntermedioIzq_I, IntermedioIzq_D));
            dicDatosRayosBarrindoIzqDRC.Add(3, new DatosRayos(Centrado_I, Centrado_D));
            dicDatosRayosBarrindoIzqDRC.Add(4, new DatosRayos(IntermedioDrc_I, IntermedioDrc_D));
            dicDatosRayosBarrindoIzqDRC.Add(5, new DatosRayos(DiagonalDRC_I, DiagonalDRC_D));

            dicDatosRayosBarridoDrcIzq.Add(1, new DatosRayos(DiagonalDRC_I, DiagonalDRC_D));
            dicDatosRayosBarridoDrcIzq.Add(2, new DatosRayos(IntermedioDrc_I, IntermedioDrc_D));
            dicDatosRayosBarridoDrcIzq.Add(3, new DatosRayos(Centrado_I, Centrado_D));
            dicDatosRayosBarridoDrcIzq.Add(4, new DatosRayos(IntermedioIzq_I, IntermedioIzq_D));
            dicDatosRayosBarridoDrcIzq.Add(5, new DatosRayos(DiagonalIzq_I, DiagonalIzq_D));
        }
        #endregion

        #region update

        /// <summary>
        /// Outside FaseB nothing advances, so every timer and state is frozen where it was.
        /// </summary>
        public void Update(GameTime gameTime, EstadoFinalBoss estadoBoss)
        {
            if (estadoBoss == EstadoFinalBoss.FaseB)
            {
                switch (estadoRayos)
                {
                    #region esperando nuevo
                    case EstadoRayos.EsperandoNuevo:
                        // Milliseconds is the millisecond component of the TimeSpan (0 to 999),
                        // which is enough for per-frame deltas.
                        increaseNuevoRayo += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseNuevoRayo >= TiempoNuevoRayo)
                        {
                            increaseNuevoRayo = 0;
                            TiempoNuevoRayo = rnd.Next(TiempoMinRayo, TiempoMaxNuevoRayo);
                            estadoRayos = EstadoRayos.Avisando;
                        }
                        break;
                    #endregion
                    #region Estado Avisando
                    case EstadoRayos.Avisando:
                        increaseIndicadorFulgor += gameTime.ElapsedGameTime.Milliseconds;
                        // Eye glow frame advances every 166 ms.
                        if (increaseIndicadorFulgor >= (1000 / TasaFramesFulgo))
                        {
                            increaseIndicadorFulgor = 0;
                            currentFrameOjos++;
                            // Cycles 0, 1, 0, ..., which blinks between nothing and the first glow
                            // frame.
                            if (currentFrameOjos > 1)
                                currentFrameOjos = 0;
                        }
                        increaseTiempoAvisando += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseTiempoAvisando >= TiempoAviso)
                        {
                            increaseTiempoAvisando = 0;
                            // Loads step 1 before the state becomes ConRayos, so Draw never uses
                            // the empty start rectangles.
                            PonNuevosRayos();
                            Music.Rayo();
                            estadoRayos = EstadoRayos.ConRayos;
                        }
                        break;
                    #endregion
                    #region ConRayos
                    case EstadoRayos.ConRayos:
                        // Raised on every tick while firing, not once per attack.
                        tenemosRayos(this, null);
                        increaseIndicadorFulgor += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseIndicadorFulgor >= (1000 / TasaFramesFulgo))
                        {
                            increaseIndicadorFulgor = 0;
                            // Picks frame 2, 3 or 4 at random each 166 ms, giving a flicker while
                            // firing.
                            currentFrameOjos = rnd.Next(2, 5);
                        }
                        increasetiempoEnFaseRayo += gameTime.ElapsedGameTime.Milliseconds;
                        if (increasetiempoEnFaseRayo >= TiempoEnFaseRayo)
                        {
                            increasetiempoEnFaseRayo = 0;
                            faseRayosActual++;
                            // Example with 3 steps: after 1200 ms the step is 2, after 2400 ms it
                            // is 3, and after 3600 ms it is 4, which is greater than 3, so the
                            // attack ends. Resetting to 1 before CambiaParametrosRayos matters,
                            // because key 4 does not exist in a 3-step dictionary.
                            if (faseRayosActual > faseFinal)
                            {
                                estadoRayos = EstadoRayos.Terminando;
                                faseRayosActual = 1;
                            }
                            else
                            {
                                Music.Rayo();
                            }
                            CambiaParametrosRayos();
                        }
                        break;
                    #endregion
                    #region Terminando
                    case EstadoRayos.Terminando:
                        // Entering from ConRayos the eye frame may be 2 to 4; the first increment
                        // pushes it above 1 and resets it to 0, after which it blinks as in the
                        // warning state.
                        increaseIndicadorFulgor += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseIndicadorFulgor >= (1000 / TasaFramesFulgo))
                        {
                            increaseIndicadorFulgor = 0;
                            currentFrameOjos++;
                            if (currentFrameOjos > 1)
                                currentFrameOjos = 0;
                        }
                        increaseTiempoAvisando += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseTiempoAvisando >= TiempoAviso)
                        {
                            increaseTiempoAvisando = 0;
                            // The wait counter was already zeroed when the warning began, so the
                            // next rest counts the full TiempoNuevoRayo.
                            estadoRayos = EstadoRayos.EsperandoNuevo;
                        }
                        break;
                    #endregion
                }

                //rayos
                increaseRayos += gameTime.ElapsedGameTime.Milliseconds;
                // Beam frames keep cycling in every FaseB state, even though they are drawn only
                // in ConRayos.
                if (increaseRayos >= 1000 / TasaCambioRayosSec)
                {
                    increaseRayos = 0;
                    currentFrameRayo++;
                    // Three frames, 0 to 2, matching the sheet widths.
                    if (currentFrameRayo >= 3)
                        currentFrameRayo = 0;
                }
            }
        }

        private void PonNuevosRayos()
        {
            // Random.Next(1, 5) returns 1 to 4, so one of the four cases always runs.
            nuevoDic = rnd.Next(1, 5);
            switch (nuevoDic)
            {
                case 1:
                    dicDatosRayos = dicDatosRayosAbriendo;
                    // The step count comes from the number of keys: 3 for the opening and closing
                    // patterns, 5 for the sweeps.
                    faseFinal = dicDatosRayos.Keys.Count;
                    CambiaParametrosRayos();
                    break;
                case 2:
                    dicDatosRayos = dicDatosRayosCerrando;
                    faseFinal = dicDatosRayos.Keys.Count;
                    CambiaParametrosRayos();
                    break;
                case 3:
                    dicDatosRayos = dicDatosRayosBarrindoIzqDRC;
                    faseFinal = dicDatosRayos.Keys.Count;
                    CambiaParametrosRayos();
                    break;
                case 4:
                    dicDatosRayos = dicDatosRayosBarridoDrcIzq;
                    faseFinal = dicDatosRayos.Keys.Count;
                    CambiaParametrosRayos();
                    break;
            }
        }

        /// <summary>
        /// Maps the same 1 to 4 numbering used by PonNuevosRayos to its pattern dictionary; any
        /// other number gives a new empty dictionary.
        /// </summary>
        private Dictionary<int,DatosRayos> DameDicDatos(int numero)
        {
            Dictionary<int, DatosRayos> dic = new Dictionary<int, DatosRayos>();
            switch(numero)
            {
                case 1:
                    dic=dicDatosRayosAbriendo;
                    break;
                case 2:
                    dic=dicDatosRayosCerrando;
                    break;
                case 3:
                    dic=dicDatosRayosBarrindoIzqDRC;
                    break;
                case 4:
                    dic=dicDatosRayosBarridoDrcIzq;
                    break;
            }
            return dic;
        }

        /// <summary>
        /// Requires faseRayosActual to be a key in dicDatosRayos, from 1 to faseFinal; otherwise
        /// the indexer throws.
        /// </summary>
        private void CambiaParametrosRayos()
        {
            texRayoPintarI = dicDatosRayos[faseRayosActual].rayoIZQ.tex;
            texRayoPintarD = dicDatosRayos[faseRayosActual].rayoDrc.tex;

            posPintarRayoIzq = dicDatosRayos[faseRayosActual].rayoIZQ.pos;
            posPintarRayoDrc = dicDatosRayos[faseRayosActual].rayoDrc.pos;

            RecRayoPintarIzq = dicDatosRayos[faseRayosActual].rayoIZQ.rec;
            RecRayoPintarDrc = dicDatosRayos[faseRayosActual].rayoDrc.rec;

            espejoI = dicDatosRayos[faseRayosActual].rayoIZQ.espejo;
            espejoD = dicDatosRayos[faseRayosActual].rayoDrc.espejo;
        }
        #endregion

        #region metodos

        /// <summary>
        /// Metodo que retorna el int correspondiente al punto de rebote de los rayos segun el patron y la fase actual
        /// </summary>
        public int ClaveNumericaLugarDondeDanLosRayos()
        {
            int claveMetodo = 0;
            // Returns 0 outside the firing state, so callers can treat 0 as no beam hitting.
            if (estadoRayos != EstadoRayos.ConRayos) return 0;
            // Keys 1 to 3 mean both diagonals apart, both intermediate, and both straight; keys 4
            // to 8 mean the sweep poses from the left diagonal to the right diagonal. For example,
            // the opening pattern (1) at step 1 shows straight beams and gives 3, while the sweep
            // back (4) at step 1 shows the right diagonals and gives 8. The straight pose gives 3
            // in patterns 1 and 2 but 6 in the sweeps.
            switch (nuevoDic)
            {
                 #region case 2
                case 2:
                switch (faseRayosActual)
                {
                    case 1:
                        claveMetodo = 1;
                        break;
                    case 2:
                        claveMetodo = 2;
                        break;
                    case 3:
                        claveMetodo = 3;
                        break;
                }
                    break;
                #endregion
                #region case 1
                case 1:
                switch (faseRayosActual)
                {
                    case 1:
                        claveMetodo = 3;
                        break;
                    case 2:
                        claveMetodo = 2;
                        break;
                    case 3:
                        claveMetodo = 1;
                        break;
                }
                    break;
                #endregion
                #region case 3
                case 3:
                switch (faseRayosActual)
                {
                    case 1:
                        claveMetodo = 4;
                        break;
                    case 2:
                        claveMetodo = 5;
                        break;
                    case 3:
                        claveMetodo = 6;
                        break;
                    case 4:
                        claveMetodo = 7;
                        break;
                    case 5:
                        claveMetodo = 8;
                        break;
                }
                    break;
                #endregion
                #region case 4
                case 4:
                switch (faseRayosActual)
                {
                    case 1:
                        claveMetodo = 8;
                        break;
                    case 2:
                        claveMetodo = 7;
                        break;
                    case 3:
                        claveMetodo = 6;
                        break;
                    case 4:
                        claveMetodo = 5;
                        break;
                    case 5:
                        claveMetodo = 4;
                        break;
                }
                    break;
                    #endregion
            }
            return claveMetodo;
        }
        /// <summary>
        /// Metodo que retorna si estamos en reposo para que desde otros sitios puedan activar un nuevo disparo
        /// </summary>
        public bool EstamosEnReposo()
        {
            // True only at rest, not during the warning, firing or ending states.
            if (estadoRayos == EstadoRayos.EsperandoNuevo)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Metodo que sirve para que otros sitios puedan activar este gestor de rayos si esta en reposo
        /// </summary>
        public void ActivaRayos()
        {
            // Starts the warning at once but leaves increaseNuevoRayo as it was, so any time
            // already waited carries into the next rest.
            if (estadoRayos == EstadoRayos.EsperandoNuevo)
                estadoRayos = EstadoRayos.Avisando;
        }
        //metodo que retorna el current frame de los rayos
        private Rectangle recPintar(Rectangle recCorrespondiente)
        {
            // Picks the current frame horizontally; for example, frame 2 of a diagonal beam reads
            // x 820 to 1230 at the pose's Y.
            return new Rectangle(currentFrameRayo * recCorrespondiente.Width, recCorrespondiente.Y, recCorrespondiente.Width, recCorrespondiente.Height);
        }
        #endregion

        #region draw


        //Pintamos los ojo y todo eso
        public void Draw(SpriteBatch spriteBatch, EstadoFinalBoss estadoBoss)
        {
            if (estadoBoss == EstadoFinalBoss.FaseB)
            {
                if (estadoRayos != EstadoRayos.EsperandoNuevo)
                {
                    // The eyes are drawn in every state but rest; in the blink states, frame 0
                    // draws nothing.
                    spriteBatch.Draw(cuadFulgorOjos, posFulgor, arrayRectangulosFulgor[currentFrameOjos], Color.White);
                }
                if (estadoRayos == EstadoRayos.ConRayos)
                {
                    // Scale 1, no rotation and zero origin, so each beam is placed by its top-left
                    // corner at layer depth 1 with the step's flip.
                    spriteBatch.Draw(texRayoPintarI, posPintarRayoIzq, recPintar(RecRayoPintarIzq), Color.White, 0, Vector2.Zero, 1, espejoI, 1);
                    spriteBatch.Draw(texRayoPintarD, posPintarRayoDrc, recPintar(RecRayoPintarDrc), Color.White, 0, Vector2.Zero, 1, espejoD, 1);
                }
            }

        }
        #endregion

    }
}

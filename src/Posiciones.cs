/*
 * Holds game-wide tuning values and screen positions as static state shared by the rest of the
 * program, with a few computed pieces. initialize must run once at startup, after the graphics
 * device exists. It fills the level points table, reads the back buffer size and aspect ratio,
 * scales a subset of the positions and speeds from a 1280x720 base, and computes the layout fields
 * declared after it; until then those fields stay zero. The setters for the boss, origami and
 * counter values add small rules that couple these flags, while the other accessors just read and
 * write their backing fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Chicken_Origami_Invaders.Escena_Menu;

namespace Chicken_Origami_Invaders
{
    public static class Posiciones
    {
        #region Variables
        public static System.Random random2;
        public static Random random1 = new Random();
        static float ratio;
        static GraphicsDeviceManager graphics;
        public static bool disfrazAleatorio = true;
        #region Controles
        /// <summary>
        /// Read by both the EstamosEnBoss and EstanHaciendoOrigamis setters; while it is true,
        /// writes to the origami flag are ignored.
        /// </summary>
        private static bool estamosEnBoss = false;
        public static Rectangle recParaRecargarmielitos = new Rectangle(90, 538, 100, 100);
        private static bool hayPow = false;
        /// <summary>
        /// Backing field for Inicializador, whose setter keeps it from going above 5.
        /// </summary>
        private static int inicializador = 0;
        public static bool POWsUNLOCKED = false;
        public static int DisfracesUnlocked = -1;
        public static int vecesSacadoCartelControles = 0;
        #endregion
        #region Botones
        public static float EscalaNormalBotones = 0.7f;
        #endregion
        public static bool ModoDios = false;
        static int boosesQHanSalido = 0;
        public static bool EstamosCayendoSuelo = false;
        public static int trofeosNecesariosContinue = 5;

        public static bool pintaRecColisiones = false;
        public static bool pintaCentinelas = false;
        public static bool disparosActivos = true;
        #endregion
        #region InitDeVariables

        /// <summary>
        /// Maps a wave weight to a fill time by half-open ranges: 30-99 gives 30, 100-199 gives 20,
        /// 200-349 gives 15, 350-449 gives tiempoLlenadoOleadaAranas (10), 450-499 gives 5, and
        /// 500-570 inclusive gives 1. Weights below 30 or above 570 fall back to 30, so a weight of
        /// 600 gets the same time as the starting weight of 30. For example, 420 returns 10.
        /// </summary>
        public static int tiempoLlenadoOleada(int peso)
        {
            if (peso >= 30 && peso < 100) return 30; else
                if (peso >= 100 && peso < 200) return 20; else
                    if (peso >= 200 && peso < 350) return 15; else
                        if (peso >= 350 && peso < 450) return tiempoLlenadoOleadaAranas; else
                            if (peso >= 450 && peso < 500) return 5; else
                                if (peso >= 500 && peso <= 570) return 1; else
                                    return 30;
        }

        public static Vector2 posCartelWave = new Vector2(57, 17);
        public static Vector2 posCartelWave1 = new Vector2(252, 39);
        public static Vector2 posCartelWave2 = new Vector2(290, 39);
        public static Vector2 posCartelWave3 = new Vector2(251, 48);

        public static int posTopeBonusPow = 620;
        public static int velocidadBajadaBonusPow = 4;

        public static Vector2 posPuntos1 = new Vector2(720, 25);
        public static Vector2 posPuntos2 = new Vector2(680, 25);
        public static Vector2 posPuntos3 = new Vector2(640, 25);
        public static Vector2 posPuntos4 = new Vector2(600, 25);
        public static Vector2 posPuntos5 = new Vector2(560, 25);
        public static Vector2 posPuntos6 = new Vector2(520, 25);
        public static Vector2 posPuntos7 = new Vector2(480, 25);
        public static Vector2 posPuntos8 = new Vector2(440, 25);
        public static Vector2 posPOW = new Vector2(975, 590);
        public static Rectangle recCollPOW = new Rectangle(1020, 620, 100, 50);
        public static bool PintaPesoOleada = false;
        public static int tiempogirado = 2000;
        public static int correccionX = 100;
        public static int correccionY = 160;
        public static int vidasIniciales = 3;
        public static int velocidadinicialOleada = 2;
        public static int bajadaOleada = 5;

        public static bool HayPowActivo3_4 = false;

        /// <summary>
        /// Lowest weight that tiempoLlenadoOleada places in its first band.
        /// </summary>
        public static int pesoInicialOleada = 30;

        public static float ProbabilidadInicialDisparos = 15;

        public static int IndiceDePropagacionPow4 = 2;
        public static float redimensionGallinaX = 1;
        public static float redimensionGallinaY = 1;

        /// <summary>
        /// initialize scales this by the width factor; the Normal, Escupitajo and Girado values
        /// next to it are left unscaled.
        /// </summary>
        public static int desplamientoJugador = 6;
        public static int desplamientoJugadorNormal = 6;
        public static int desplamientoJugadorNEscupitajo = 2;
        public static int desplamientoJugadorGirado = 2;
        public static int tiempoEscudo = 3000;
        public static int frameRatePatas = 40;
        public static int frameRatePatasNortmal = 40;
        public static int frameRatePatasEscupitajo = 13;
        /// <summary>
        /// Declared const, so it is fixed at compile time. Besides its band in tiempoLlenadoOleada,
        /// initialize uses its value 10 as the width divisor for posIniEscuadronOrigami.
        /// </summary>
        public const int tiempoLlenadoOleadaAranas = 10;
        public const int posY_ParaSudor1 = 315;
        public const int posY_ParaSudor2 = 345;

        public static Vector2 escalaGallina = new Vector2(1, 1);

        public static int tiempoArriba = 350;

        public static int velocidadDefectoDisparoMielito = 6;
        public static float multiplicadorTamanoMielitoPow3 = 2.5f;

        #region Menus
        /// <summary>
        /// These menu positions, like the other pixel values that initialize does not touch, are
        /// not rescaled and stay in 1280x720 terms.
        /// </summary>
        public static Vector2 posOp1Menu = new Vector2(500, 270);
        public static Vector2 posOp2Menu = new Vector2(470, 330);
        public static Vector2 posOp3Menu = new Vector2(420, 390);
        public static Vector2 posOp4Menu = new Vector2(515, 450);
        public static Vector2 posOp5Menu = new Vector2(420, 510);
        public static Vector2 posOp6Menu = new Vector2(515, 570);
        public static Vector2 posOp7Menu = new Vector2(515, 630);

        #endregion

        #region EstasSonLasposicionesBueno
        public static Vector2 posMarcoBambuBase = new Vector2(25, 90);
        #endregion

        #region Variables Menu

        public static Vector2 posLetrasChicken = new Vector2(231, 67);
        public static Vector2 posLetrasOrigamiInvaders = new Vector2(649, 29);

        public static Vector2 posFlecha1 = new Vector2(68, 630);
        public static Vector2 posFlecha2 = new Vector2(1175, 640);

        public static Vector2 posTextoStats = new Vector2(1030, 650);

        public static Vector2 posTextoDressingRoom1 = new Vector2(120, 625);
        public static Vector2 posTextoDressingRoom2 = new Vector2(160, 655);

        public static Vector2 posMielitoMenu1I = new Vector2(470, 300);
        public static Vector2 posMielitoMenu2I = new Vector2(440, 360);
        public static Vector2 posMielitoMenu3I = new Vector2(390, 420);
        public static Vector2 posMielitoMenu4I = new Vector2(485, 480);
        public static Vector2 posMielitoMenu5I = new Vector2(390, 540);
        public static Vector2 posMielitoMenu6I = new Vector2(485, 600);
        public static Vector2 posMielitoMenu7I = new Vector2(485, 660);

        public static Vector2 posMielitoMenu1D = new Vector2(830, 300);
        public static Vector2 posMielitoMenu2D = new Vector2(875, 360);
        public static Vector2 posMielitoMenu3D = new Vector2(930, 420);
        public static Vector2 posMielitoMenu4D = new Vector2(810, 480);
        public static Vector2 posMielitoMenu5D = new Vector2(930, 540);
        public static Vector2 posMielitoMenu6D = new Vector2(810, 600);
        public static Vector2 posMielitoMenu7D = new Vector2(810, 660);

        public static Vector2 posRT = new Vector2(-900f, 150);
        public static Vector2 posLT = new Vector2(-1000f, 150);

        public static Vector2 posTextoReady = new Vector2(400, 160);

        public static Vector2 PosIniArana = new Vector2(-50, -10);
        public static Vector2 PosiniRataVampiro = new Vector2(800, 25);

        private static CapaOjosGato estaticaOjosGato;
        public static CapaOjosGato EstaticaOjosGato
        {
            get { return estaticaOjosGato; }
            set { estaticaOjosGato = value; }
        }

        private static SombraVampiro estaticaSombraVampiro;
        internal static SombraVampiro EstaticaSombraVampiro
        {
            get { return estaticaSombraVampiro; }
            set { estaticaSombraVampiro = value; }
        }

        private static List<MurcielagoVampiro> estaticaListaMuercielago;
        public static List<MurcielagoVampiro> EstaticaListaMuercielago
        {
            get { return estaticaListaMuercielago; }
            set { estaticaListaMuercielago = value; }
        }

        #endregion

        #region Variables Clon
        public static Tutorial ClonTutorial
        {
            get { return clonTutorial; }
            set { clonTutorial = value; }
        }
        private static Tutorial clonTutorial;
        public static DisparoMielito Clondisparomielito
        {
            get { return clondisparomielito; }
            set { clondisparomielito = value; }
        }
        private static DisparoMielito clondisparomielito;
        public static GestorGallina GestorGallinaClon
        {
            get { return gestorGallinaClon; }
            set { gestorGallinaClon = value; }
        }
        private static GestorGallina gestorGallinaClon;
        #endregion
        #region Mejorar controles

        private static bool invierteControles = false;

        public static bool InvierteControles
        {
            get { return invierteControles; }
            set { invierteControles = value; }
        }

        #endregion
        #region Configuracion Escenario

        public static bool PintamosMaloEnCapaBack
        {
            get { return pintamosMaloEnCapaBack; }
            set { pintamosMaloEnCapaBack = value; }
        }
        private static bool pintamosMaloEnCapaBack = true;

        public static bool PuesdeDiapararPorGatoSieso
        {
            get
            { return puesdeDiapararPorGatoSieso; }
            set
            { puesdeDiapararPorGatoSieso = value; }
        }
        private static bool puesdeDiapararPorGatoSieso = true;

        public static int SubidaEscenario = 10;

        public static bool CubreBiombo = false;
        #endregion
        #region CinematicaBossDragon
        public static Vector2 posIniBossDragon = new Vector2(750, 150);
        #endregion
        #region puntosLevelCifra
        /// <summary>
        /// Has no setter, but callers get the dictionary itself and can change its entries; it
        /// stays empty until initialize runs.
        /// </summary>
        public static Dictionary<int, int> DicPuntosNiveles
        {
            get { return dicPuntosNiveles; }
        }
        static Dictionary<int, int> dicPuntosNiveles = new Dictionary<int, int>();
        #endregion
        #region Parte 9
        public static int LearningSchool = -1;
        #endregion
        #endregion
        #region Metodos

        public static int BoosesQHanSalido
        {
            get { return boosesQHanSalido; }
            set { boosesQHanSalido = value; }
        }

        /// <summary>
        /// Fills levels 1 to 99 with (i + 50) * 4i². Level 1 gets 51 * 4 = 204, level 2 gets 52 *
        /// 16 = 832, and level 99 gets 149 * 39204 = 5841396, well inside int range. It uses the
        /// indexer, so a repeated call overwrites entries rather than throwing on duplicate keys.
        /// </summary>
        private static void InitDicPuntos()
        {
            for (int i = 1; i < 100; i++)
            {
                dicPuntosNiveles[i] = (i + 50) * (2 * i * (i + i));
            }
        }

        /// <summary>
        /// Order matters because the factors are computed before they are used below. Each scaling
        /// line multiplies the current value, so a second call would scale those positions and
        /// speeds again.
        /// </summary>
        public static void initialize(GraphicsDeviceManager graphicsDM)
        {
            InitDicPuntos();
            graphics = graphicsDM;
            // Viewport width over height, used to stretch the vertical layout values; at 1280x720
            // it is about 1.778.
            ratio = graphics.GraphicsDevice.Viewport.AspectRatio;
            anchoPantallaParaFactorConversion = graphics.PreferredBackBufferWidth;
            altoPantallaParaFactorConversion = graphics.PreferredBackBufferHeight;

            // The sizes are floats, so this is real division: a 1920x1080 back buffer gives 1.5
            // for both factors, and 1280x720 gives 1.
            FactorAnchoConversionPantalla = anchoPantallaParaFactorConversion / 1280;
            FactorAltoConversionPantalla = altoPantallaParaFactorConversion / 720;


            // Only the wave banner and the eight score digit positions are scaled here; for
            // example, posPuntos1 (720, 25) becomes (1080, 37.5) at 1920x1080.
            posCartelWave = new Vector2(posCartelWave.X * FactorAnchoConversionPantalla, posCartelWave.Y * FactorAltoConversionPantalla);
            posPuntos1 = new Vector2(posPuntos1.X * FactorAnchoConversionPantalla, posPuntos1.Y * FactorAltoConversionPantalla);
            posPuntos2 = new Vector2(posPuntos2.X * FactorAnchoConversionPantalla, posPuntos2.Y * FactorAltoConversionPantalla);
            posPuntos3 = new Vector2(posPuntos3.X * FactorAnchoConversionPantalla, posPuntos3.Y * FactorAltoConversionPantalla);
            posPuntos4 = new Vector2(posPuntos4.X * FactorAnchoConversionPantalla, posPuntos4.Y * FactorAltoConversionPantalla);
            posPuntos5 = new Vector2(posPuntos5.X * FactorAnchoConversionPantalla, posPuntos5.Y * FactorAltoConversionPantalla);
            posPuntos6 = new Vector2(posPuntos6.X * FactorAnchoConversionPantalla, posPuntos6.Y * FactorAltoConversionPantalla);
            posPuntos7 = new Vector2(posPuntos7.X * FactorAnchoConversionPantalla, posPuntos7.Y * FactorAltoConversionPantalla);
            posPuntos8 = new Vector2(posPuntos8.X * FactorAnchoConversionPantalla, posPuntos8.Y * FactorAltoConversionPantalla);

            // The divisions inside are integer divisions on the int back buffer sizes, done before
            // the ratio is applied. At 1280x720, posMarcoMaloOrigamis is (128, 72 * 1.778 = 128)
            // and AnchoAltoOrigamiBase is (80, 45 * 1.778 = 80).
            posMarcoMaloOrigamis = new Vector2(graphics.PreferredBackBufferWidth / 10, ratio * (graphics.PreferredBackBufferHeight / 10));
            // Here the height is divided by a float and then truncated: 720 / 3.075 is about
            // 234.15, times 1.778 is about 416.3, stored as 416, with X at 640.
            posIniGallina = new Vector2(graphics.PreferredBackBufferWidth / 2, (int)(ratio * (graphics.PreferredBackBufferHeight / 3.075f)));
            AnchoAltoOrigamiBase = new Vector2(graphics.PreferredBackBufferWidth / 16, ratio * (graphics.PreferredBackBufferHeight / 16));
            posIniEscuadronOrigami = new Vector2(graphics.PreferredBackBufferWidth / tiempoLlenadoOleadaAranas, ratio * (graphics.PreferredBackBufferHeight / 20));
            separacionEntreOrigamis = new Vector2(graphics.PreferredBackBufferWidth / 13, ratio * (graphics.PreferredBackBufferHeight / 13));
            // Horizontal bounds for the squadron. At 1280 wide, the right margin is 1280 / 1.015 =
            // 1261 and the left margin is 1280 / 42.5 = 30 after truncation.
            margenDrchEscuadron = (int)(graphics.PreferredBackBufferWidth / 1.015f);
            margenIzqEscuadron = (int)(graphics.PreferredBackBufferWidth / 42.5);
            // posPOW is rescaled by its own formula with truncation, so an X of 975 at 1920 wide
            // becomes 1462.
            posPOW.X = (int)(graphics.PreferredBackBufferWidth * posPOW.X / 1280);
            posPOW.Y = (int)(graphics.PreferredBackBufferHeight * posPOW.Y / 720);

            // Truncated back to int: at a width factor of 1.5, 6 becomes 9; at 1366 wide the
            // factor is about 1.067, and 6 * 1.067 = 6.4 stays 6.
            desplamientoJugador = (int)((FactorAnchoConversionPantalla * desplamientoJugador));
            velocidadDefectoDisparoMielito = (int)(FactorAltoConversionPantalla * velocidadDefectoDisparoMielito);
        }
        #endregion

        /// <summary>
        /// These layout fields stay zero until initialize assigns them.
        /// </summary>
        public static Vector2 posMarcoMaloOrigamis;

        public static Vector2 posIniGallina;
        public static Vector2 AnchoAltoOrigamiBase;
        public static Vector2 posIniEscuadronOrigami;
        public static Vector2 separacionEntreOrigamis;
        public static int margenIzqEscuadron;
        public static int margenDrchEscuadron;

        public static float anchoPantallaParaFactorConversion;
        public static float altoPantallaParaFactorConversion;
        public static float FactorAnchoConversionPantalla;
        public static float FactorAltoConversionPantalla;

        public static Vector2 PosStaticGallina
        {
            get { return posStaticGallina; }
            set { posStaticGallina = value; }
        }
        private static Vector2 posStaticGallina;

        public static bool BoolStaticGallinaMiraderecha
        {
            get { return boolStaticGallinaMiraderecha; }
            set { boolStaticGallinaMiraderecha = value; }
        }
        private static bool boolStaticGallinaMiraderecha;

        public static int OleadaActual = 0;

        private static bool estanHaciendoOrigamis = false;

        /// <summary>
        /// The setter tests the old value. Whenever the flag was false, any assignment clears
        /// invierteControles, so entering a boss always starts with normal controls; while already
        /// in a boss, assignments leave the inversion as it is.
        /// </summary>
        public static bool EstamosEnBoss
        {
            get { return estamosEnBoss; }
            set
            {
                if (!estamosEnBoss)
                    invierteControles = false;
                estamosEnBoss = value;
            }
        }
        /// <summary>
        /// Writes are dropped while estamosEnBoss is true, so the flag keeps the value it had on
        /// entering the boss until the boss flag is cleared.
        /// </summary>
        public static bool EstanHaciendoOrigamis
        {
            get
            {
                return estanHaciendoOrigamis;
            }
            set
            {
                if (!estamosEnBoss) estanHaciendoOrigamis = value;
            }
        }

        public static bool ActivaPantallaNegra = false;

        public static LayerBackGround CapabackStatica
        {
            get { return capabackStatica; }
            set { capabackStatica = value; }
        }
        private static LayerBackGround capabackStatica;

        /// <summary>
        /// Values above 5 wrap to 0, so repeated increments cycle from 0 to 5 and back to 0. Values
        /// at or below 5, negatives included, are stored as given.
        /// </summary>
        public static int Inicializador
        {
            get
            {
                return inicializador;
            }
            set
            {
                if (value > 5) inicializador = 0;
                else inicializador = value;
            }
        }

        private static int estadoPow = 0;
        public static int EstadoPow
        {
            get { return estadoPow; }
            set { estadoPow = value; }
        }

        public static bool HayPow
        {
            get { return hayPow; }
            set { hayPow = value; }
        }
    }
}

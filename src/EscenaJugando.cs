/*
 * Runs the in-game play scene: it loads the textures, builds the background, action, GUI and input
 * layers plus a between-boss mini scene, and wires their events to handlers here that call into
 * the other layers. Each frame, Update advances the layers in a fixed order, and Draw paints them
 * back to front in one SpriteBatch pass, adding a controls panel before the first start. The flags
 * Ready, dichoReady, permitidoMoverGallina and noTieneEscupitajo gate input, so movement, shots
 * and the special attack are dropped until events allow them. A squadron-weight event either ends
 * the wave through an outward event or draws one of four bosses at random, then the final boss.
 * ResetParaNewGame restores this scene and shared static state for a fresh game; it calls into the
 * layers, so it can only run once LoadContent has built them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    public class EscenaJugando : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Used only by DameUnBoss to draw boss slots 0 to 3.
        /// </summary>
        private Random rnd = new Random();
        
        /// <summary>
        /// Starts true, but ResetParaNewGame sets it to false at the end of LoadContent. It stays
        /// false after a reset or a game over until the first fire press. While it is false, pause
        /// requests are ignored and Draw may show the controls panel.
        /// </summary>
        public bool Ready = true;
        /// <summary>
        /// Makes the start sound play once per start; it is cleared together with Ready on reset
        /// and game over.
        /// </summary>
        private bool dichoReady = false;
       
        SpriteBatch spriteBatch;
        SpriteFont fuente0;
        SpriteFont fuentePeque;
        /// <summary>
        /// The font handed to the GUI layer in Draw. It aliases fuente0 or fuentePeque, chosen in
        /// LoadContent.
        /// </summary>
        SpriteFont fuente;

        /// <summary>
        /// Wave counter: it starts at 1, goes up once for every non-negative squadron-weight event,
        /// and returns to 1 in ResetParaNewGame.
        /// </summary>
        int OleadaActual = 1;
        /// <summary>
        /// Counts Draw calls for the pulsing button in the controls panel. It only advances on
        /// frames where the panel is painted.
        /// </summary>
        int incrementadorzoomA = 0;

        #region Eventos
        public event EventHandler goMenu;
        /// <summary>
        /// Raised with the squadron weight boxed as the sender when a wave ends without a boss, and
        /// with -1 when the weight is negative.
        /// </summary>
        public event EventHandler sacaMaquinaFuera;
        /// <summary>
        /// Raised with the final score, a boxed long, as the sender rather than this instance.
        /// </summary>
        public event EventHandler GameOver;
        public event EventHandler Pausa;
        public event EventHandler eventoEstoyArribaYa;
        #endregion

        /// <summary>
        /// Created in the field initializer so that Initialize can subscribe to its input events
        /// before LoadContent builds the other layers.
        /// </summary>
        LayerUI_Jugando capaUI_Jugando = new LayerUI_Jugando();
        LayerBackGround capaBackGround;
        public LayerAccionInGame capaAction;
        public LayerGUIIngame capaGUI;
        MiniEscenaEntreBoss miniEscenaBoss;

        #region texturas
        Texture2D texCapaBase;
        Texture2D texOjosGallina;
        Texture2D texOjosGato;
        Texture2D texPicoGallina;
        Texture2D texBocaGato;
        Texture2D texBrazoGato;
        Texture2D texCapaPatas;
        Texture2D cuadSudor1;
        Texture2D cuadSudor2;
        Texture2D texPatasPeo;

       

        Texture2D texFondoJugando;
        Texture2D texBaseMaloHaciendo;
        Texture2D cuadHaciendoOrigamis;
        Texture2D texBaseMaloCabreado;
        Texture2D cuadOjosMaloCabreado;


        Texture2D texpuno;
        Texture2D texOrigami;
        Texture2D texMielito;
        Texture2D cuadFuegoMielito;

        Texture2D texAngel;
        Texture2D texturePop;
        Texture2D texDisparoMalo;
        Texture2D texPopDown;
        Texture2D cuadArdiendo;
        Texture2D cuadSoplete;

        Texture2D texVida;
        Texture2D texCajon;
        Texture2D texCargadroMielito;
        Texture2D texCargadorLleno;
        Texture2D texBasePow;
        Texture2D texBasePowFull;
        Texture2D cuadPedometro;
        Texture2D texPowExclam;
        Texture2D cuadnumeros;
        Texture2D texCartelWave;
        Texture2D texFlechaPow;
        Texture2D tex_X_Pow;
        Texture2D cuadPowDesvanecer;
        #endregion
       
        LayerUI_ExplosivosPow capaUI_expPow;
        /// <summary>
        /// Holds the last raw draw from rnd, in the range 0 to 3.
        /// </summary>
        int numeroSorteo = 0;
        /// <summary>
        /// Number of the current boss: 0 before any draw, 1 to 4 for the random bosses, 5 for the
        /// final one. DisposeBoss receives it when a wave ends without a new boss.
        /// </summary>
        int BossActivo = 0;

        Texture2D textachadura;
        bool llamado = false;
        /// <summary>
        /// Master gate for movement, firing and the special attack. It is set by the action layer's
        /// events, the vampire shadow event, a boss start, game over and the ending sequence.
        /// </summary>
        bool permitidoMoverGallina = false;
        /// <summary>
        /// One flag per random boss slot, set to true once that slot has been drawn. The number of
        /// true entries always equals bossesEliminados, because both change together in DameUnBoss
        /// and are cleared together in ResetaTemaSorteoBosses.
        /// </summary>
        bool[] arrayMostros = new bool[4];
        /// <summary>
        /// Counts bosses drawn, not bosses defeated. When it reaches 4, DameUnBoss returns the
        /// final boss.
        /// </summary>
        int bossesEliminados = 0;


        /// <summary>
        /// While false, fire presses never reach DisparaMielito. The action layer's puedeDisparar
        /// event sets it directly.
        /// </summary>
        bool noTieneEscupitajo = true;

        /// <summary>
        /// Exposes the FondoRayas texture that LoadContent loads; callers may also replace it.
        /// </summary>
        public Texture2D TexturaUltima
        {
            get { return texturaUltima; }
            set { texturaUltima = value; }
        }

        public bool NoTieneEscupitajo
        {
            get { return noTieneEscupitajo; }
            set { noTieneEscupitajo = value; }
        }

        public EscenaJugando(Game game)
            : base(game)
        {
            
        }

        /// <summary>
        /// The input handlers are attached before base.Initialize. In XNA,
        /// DrawableGameComponent.Initialize triggers LoadContent, so input is wired before the
        /// other layers exist. The handlers themselves only touch those layers when an input event
        /// fires.
        /// </summary>
        public override void Initialize()
        {
            capaUI_Jugando.mueveGallina += new DelegadoMoverGallina(capaUI_Jugando_mueveGallina);
            capaUI_Jugando.dispara += new EventHandler(capaUI_Jugando_dispara);
            capaUI_Jugando.disparaPow += new EventHandler(capaUI_Jugando_disparaPow);
            capaUI_Jugando.pulsadoPausa += new EventHandler(capaUI_Jugando_pulsadoPausa);
            base.Initialize();
        }

 


        /// <summary>
        /// Loads every asset and builds the layers in dependency order. capaAction must exist
        /// before its events and its nested boss objects are subscribed, and the background must
        /// exist before it is published statically. ResetParaNewGame runs last because it resets
        /// each layer.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            texFondoJugando = Game.Content.Load<Texture2D>("EscenarioCOI");

            fuente0 = Game.Content.Load<SpriteFont>("fuente0");
            fuentePeque = Game.Content.Load<SpriteFont>("fuente1");
            // A conversion height of exactly 1920 selects fuente0. Any other value selects the
            // smaller fuente1.
            if (Posiciones.altoPantallaParaFactorConversion == 1920)
                fuente = fuente0;
            else
                fuente = fuentePeque;

            texOrigami = Game.Content.Load<Texture2D>("Origami");
            texMielito = Game.Content.Load<Texture2D>("MielitoDisparo");

            texCapaBase = Game.Content.Load<Texture2D>("GallinaBase");
            texOjosGallina = Game.Content.Load<Texture2D>("OjosGallina");
            texOjosGato = Game.Content.Load<Texture2D>("OjosGatoNarana");
            texPicoGallina = Game.Content.Load<Texture2D>("CuadriculaPico");

            texBocaGato = Game.Content.Load<Texture2D>("CuadriculaBocaGato");
            texBrazoGato = Game.Content.Load<Texture2D>("CuadriculaBrazoGato");
            texCapaPatas = Game.Content.Load<Texture2D>("PatasCuad");
            texVida = Game.Content.Load<Texture2D>("Vida");
            texCajon = Game.Content.Load<Texture2D>("CajonCuadricula");
            texCargadroMielito = Game.Content.Load<Texture2D>("CargadorMielitos");
            texBasePowFull = Game.Content.Load<Texture2D>("Pedometrofull");
            texAngel = Game.Content.Load<Texture2D>("Angel");
            texturePop = Game.Content.Load<Texture2D>("PopOrigami");

            texBaseMaloHaciendo = Game.Content.Load<Texture2D>("Japo");
            cuadHaciendoOrigamis = Game.Content.Load<Texture2D>("CuadriculaPapiroFlex");
            texDisparoMalo = Game.Content.Load<Texture2D>("CuadriculaDisparos");
            texCargadorLleno = Game.Content.Load<Texture2D>("MielitosCargados");

            cuadSudor1 = Game.Content.Load<Texture2D>("CuadriculaSudorCOI");
            cuadSudor2 = Game.Content.Load<Texture2D>("CuadriculaSudorIntensoCOI");

            texBasePow = Game.Content.Load<Texture2D>("pedometro");
            cuadPedometro = Game.Content.Load<Texture2D>("CuadriculaPedometro");

            texPowExclam = Game.Content.Load<Texture2D>("CuadriculaPow");
            texPopDown = Game.Content.Load<Texture2D>("PowDownCuadricula");
            cuadnumeros = Game.Content.Load<Texture2D>("CuadriculaNumeros");

            texBaseMaloCabreado = Game.Content.Load<Texture2D>("JapoCabreao");
            cuadOjosMaloCabreado = Game.Content.Load<Texture2D>("OjosMaloLlamas");
            texpuno = Game.Content.Load<Texture2D>("Puno");
            texCartelWave = Game.Content.Load<Texture2D>("CartelWave");

            cuadFuegoMielito = Game.Content.Load<Texture2D>("CuadriculaFuegoMielito");
            texPatasPeo = Game.Content.Load<Texture2D>("PatasGallinaPeo");
            cuadSoplete = Game.Content.Load<Texture2D>("CuadriculaLlamaSoplete");
            cuadArdiendo = Game.Content.Load<Texture2D>("CuadriculaOrigamisArdiendo");
            
            tex_X_Pow =  Game.Content.Load<Texture2D>("X");
            texFlechaPow = Game.Content.Load<Texture2D>("Flecha");
            cuadPowDesvanecer = Game.Content.Load<Texture2D>("CuadriculaExplosionPow");

            textachadura = Game.Content.Load<Texture2D>("Tachadura");

            Texture2D texPeligrito = Game.Content.Load<Texture2D>("PeligroCuadricula");
            Texture2D texBiombo = Game.Content.Load<Texture2D>("Biombo");
            Texture2D texMontonMielitos = Game.Content.Load<Texture2D>("CuadriculaMontonMielitos");
            Texture2D texDestelloEnergia = Game.Content.Load<Texture2D>("TexPowGallina");

            Texture2D texEscudoProtector1 = Game.Content.Load<Texture2D>("CuadriculaOndaEscudo1");
            Texture2D texPowRecompensa = Game.Content.Load<Texture2D>("CuadriculaPowRescompensa");
            Texture2D texBalazosExtraSeleccionado = Game.Content.Load<Texture2D>("CuadriculaAmmo");
            // The arguments are positional, so their order must match the LayerAccionInGame
            // constructor. Some textures, such as texDisparoMalo, texturePop and
            // cuadHaciendoOrigamis, are passed in more than one position.
            capaAction = new LayerAccionInGame(texOrigami, texCapaBase,
                texCapaPatas, texOjosGallina, texOjosGato, texPicoGallina,
                    texBocaGato, texBrazoGato, texMielito, Game.Content.Load<Texture2D>("Bitmap1"),
                        texAngel, texturePop, texDisparoMalo, cuadSudor1, cuadSudor2, texPopDown, cuadFuegoMielito,
                            texPatasPeo, cuadSoplete, cuadArdiendo, texPeligrito, texDestelloEnergia,
                                texEscudoProtector1, texPowRecompensa, texBalazosExtraSeleccionado,
                                Game.Content.Load<Texture2D>("TexPowGallinaLineas"),
                                Game.Content.Load<Texture2D>("Telarana"),
                                Game.Content.Load<Texture2D>("CuadriculaMurcielago"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/CuelloDragon"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/CuadriculaCaraIzqu"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/CuadriculaCaraCentro"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/CuadriculaCaraDerecha"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/FlechaMono"),
                                Game.Content.Load<Texture2D>("BossMonoBallesta/ResistenciaRectangular"),
                                Game.Content.Load<Texture2D>("FinalBoss/JapoPapelalargao"),
                                    cuadHaciendoOrigamis,
                                        Game.Content.Load<Texture2D>("FinalBoss/JapoMasAlargao"),
                                        cuadOjosMaloCabreado, texpuno, texDisparoMalo, texturePop,
                                Game.Content.Load<Texture2D>("CuadriculaCaida"),
                                Game.Content.Load<Texture2D>("FinalBoss/JapoDerrotao"),
                                Game.Content.Load<Texture2D>("CuadriculaDemacrao1"),
                                Game.Content.Load<Texture2D>("CuadriculaDemacrao2"),
                                Game.Content.Load<Texture2D>("CuadriculaDemacrao3"),
                                Game.Content.Load<Texture2D>("CuadriculaDemacrao4"),
                                Game.Content.Load<Texture2D>("CuadriculaMielitoAdaptada"),
                                Game.Content.Load<Texture2D>("CuadriculaMielitoFuego"),
                                texVida, Game.Content.Load<Texture2D>("TrofeoCabezaGallina"),
                                Game.Content.Load<Texture2D>("TrofeoGallinaPlateado"),
                                Game.Content.Load<Texture2D>("CuadriculaDestello"),
                                Game.Content.Load<Texture2D>("ImpactoMielito"),
                                Game.Content.Load<Texture2D>("PedazosMielito"),
                                Game.Content.Load<Texture2D>("CuadriculaAscuas"),
                                 Game.Content.Load<Texture2D>("TexPowGallinaNuevo2"));
            // These subscriptions route the action layer's notifications to the GUI and background
            // layers through the small handlers below.
            capaAction.permiteUIMoverPlayer += new DelegadoMoverGallina(capaAction_permiteUIMoverPlayer);
            capaAction.quitaVida += new DelegadoMoverGallina(capaAction_quitaVida);
            capaAction.mielitoDisparado += new EventHandler(capaAction_mielitoDisparado);
            capaAction.recargaMielitos += new EventHandler(capaAction_recargaMielitos);
            capaAction.qElJapoHagaOrigamis += new DelegadoMoverGallina(capaAction_qElJapoHagaOrigamis);

            capaAction.mielitoNoImpactadoResetHitCounter += new MielitoNoImpactado(capaAction_mielitoNoImpactadoResetHitCounter);
            capaAction.origamiImpactadoSumaPuntos += new OrigamiImpactadoSumaPuntos(capaAction_origamiImpactadoSumaPuntos);
            capaAction.sacaCartelMaquinaTragaperras += new DelegadoValorRuleta(capaAction_sacaCartelMaquinaTragaperras);
            capaAction.sacaElBiomboDisfrazUnlocked += new DelegadoValorRuleta(capaAction_sacaElBiomboDisfrazUnlocked);
            capaAction.avisaRecompensa += new RecompensaObtenida(capaAction_avisaRecompensa);

            // The boss manager reuses two of the action layer's handlers. A boss death therefore
            // runs the same squadron-weight logic as the end of a wave, and a boss costume unlock
            // opens the same GUI screen.
            capaAction.gestorBosses.muereUnBoss += new DelegadoValorRuleta(capaAction_sacaCartelMaquinaTragaperras);
            capaAction.gestorBosses.avisaGUIDisfrazBoss += new DelegadoValorRuleta(capaAction_sacaElBiomboDisfrazUnlocked);
            capaAction.sumaPuntosBoss += new DelegadoValorRuleta(capaAction_sumaPuntosBoss);

            capaAction.avisaCajonResetParaqueseLlene +=new EventHandler(capaAction_avisaCajonResetParaqueseLlene);

            capaBackGround = new LayerBackGround(texFondoJugando, texBaseMaloHaciendo, cuadHaciendoOrigamis,
                texBaseMaloCabreado, cuadOjosMaloCabreado, texpuno,
                    Game.Content.Load<Texture2D>("FinalBoss/Laboratorio"),
                    Game.Content.Load<Texture2D>("FinalBoss/ParcheSueloRoto"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoParque1"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoParque2"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoParque3"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoParque4"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoAcero1"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoAcero2"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoAcero3"),
                    Game.Content.Load<Texture2D>("FinalBoss/TrozoAcero4"),
                    Game.Content.Load<Texture2D>("FinalBoss/JapoDerrotao"),
                    Game.Content.Load<Texture2D>("Mun_Ara"),
                    Game.Content.Load<Texture2D>("Mun_Dra"),
                    Game.Content.Load<Texture2D>("Mun_Mon"),
                    Game.Content.Load<Texture2D>("Mun_Mom"),
                    Game.Content.Load<Texture2D>("FinalBoss/LetrasCongratulations"),
                    Game.Content.Load<Texture2D>("EscenarioPuertaAbierta"),
                    Game.Content.Load<Texture2D>("JapoRiendoEscenario"),
                    Game.Content.Load<Texture2D>("DecoradoDracula"),
                    Game.Content.Load<Texture2D>("DecoradoArana"),
                    Game.Content.Load<Texture2D>("DecoradoKendo"),
                    Game.Content.Load<Texture2D>("DecoradoMono")
                    );

            // Stores the same background instance in the static Posiciones.CapabackStatica, so
            // other code can reach it without a reference to this scene.
            Posiciones.CapabackStatica = capaBackGround;
            capaBackGround.eventoEstoyArribaYa +=new EventHandler(capaBackGround_eventoEstoyArribaYa);
            capaGUI = new LayerGUIIngame(
                texVida, texCajon, texCargadroMielito, texCargadorLleno, texBasePow,
                cuadPedometro, texPowExclam, cuadnumeros,texCartelWave,Game.Content.Load<Texture2D>("Bitmap1"),
                texBasePowFull, texFlechaPow, tex_X_Pow,cuadPowDesvanecer,textachadura,texBiombo,texMontonMielitos,
                Game.Content.Load<Texture2D>("Candado"),texPopDown,Game.Content.Load<Texture2D>("EmpapelaoPedometro"),
                Game.Content.Load<Texture2D>("Aura1Pow"),Game.Content.Load<Texture2D>("CuadriculaDestello"),
                    Game.Content.Load<Texture2D>("CuadriculaLenguasFuego"),
                     Game.Content.Load<Texture2D>("CuadriculaLenguasFuegoPow3"),
                     Game.Content.Load<Texture2D>("CuadriculaLenguasFuegoPow3_2"),
                     Game.Content.Load<Texture2D>("CuadriculaLenguasFuegoPow4"),
                     Game.Content.Load<Texture2D>("CuadriculaLenguasFuegoPow4_2"),
                     Game.Content.Load<Texture2D>("Triangulitos"));
            capaGUI.gallinaTapada += new EventHandler(capaGUI_gallinaTapada);
            capaGUI.SinVidas += new EventHandler(capaGUI_SinVidas);
            // The mini scene plays between waves and a boss fight. When it finishes, finMiniEscena
            // delivers the boss number as its sender.
            miniEscenaBoss = new MiniEscenaEntreBoss(Game.Content.Load<Texture2D>("OJosFuegoMini"), Game.Content.Load<Texture2D>("JapoCabreaoMini"), Game.Content.Load<Texture2D>("PunoMini"),
                Game.Content.Load<Texture2D>("Buho"), Game.Content.Load<Texture2D>("Murcielago"), Game.Content.Load<Texture2D>("FondoRayas"));
            texturaUltima = Game.Content.Load<Texture2D>("FondoRayas");
            miniEscenaBoss.finMiniEscena += new EventHandler(miniEscenaBoss_finMiniEscena);
            // This chain reaches into nested members, so gestorBosses.bossRataVampiro and its
            // shadow must already exist when capaAction has just been constructed.
            capaAction.gestorBosses.bossRataVampiro.sombraVampiro.dejaMoverGallina += new EventHandler(bossRataVampiro_curadoPermiteMoverPlayer);
            capaAction.puedeDisparar += new DelegadoMoverGallina(capaAction_puedeDisparar);
            capaAction.gestorBosses.bossFinal.QseCaigaElescenario += new EventHandler(bossFinal_QseCaigaElescenario);
            capaBackGround.HemosDadoUnaVuelta += new EventHandler(capaBackGround_HemosDadoUnaVuelta);
            // Called here rather than earlier because it resets every layer built above and sets
            // Ready and permitidoMoverGallina to false.
            ResetParaNewGame();
            base.LoadContent();
        }

        private void capaAction_avisaCajonResetParaqueseLlene(object sender, EventArgs e)
        {
            capaGUI.AvisaCajonResetParaqueseLlene();
        }

        private void capaBackGround_eventoEstoyArribaYa(object sender, EventArgs e)
        {
            // Relays the background's arrival signal outward with this scene as the sender.
            eventoEstoyArribaYa.Invoke(this, null);
        }

        private void capaAction_sumaPuntosBoss(int valorObtenido)
        {
            capaGUI.SumaPuntos(valorObtenido);
        }
  
        /// <summary>
        /// The event's flag is stored as is: true allows firing and false blocks it in
        /// capaUI_Jugando_dispara.
        /// </summary>
        private void capaAction_puedeDisparar(bool derecha)
        {
            noTieneEscupitajo = derecha;
        }

        Texture2D texturaUltima = null;

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            
            // The layers update in this fixed order. Input is read before the action layer moves,
            // and the GUI receives the hen's position after the action layer has updated it in the
            // same frame.
            capaBackGround.Update(gameTime);
            capaUI_Jugando.Update(gameTime);
            capaAction.Update(gameTime);
            capaGUI.Update(gameTime, capaAction.gestorGallina.DamePosGallina());
            miniEscenaBoss.Update(gameTime);
            base.Update(gameTime);
        }

        int invertidor = 1;
        public override void Draw(GameTime gameTime)
        {
            // Everything is drawn in one Begin/End pass, back to front: background, action,
            // candelabra shadow, GUI, controls panel, then the mini scene on top.
            spriteBatch.Begin();

            capaBackGround.Draw(spriteBatch);
            capaAction.Draw(spriteBatch,gameTime);
            // The candelabra shadow is drawn only when the vampire boss object exists and reports
            // itself alive.
            if (capaAction.gestorBosses.bossRataVampiro != null)
            {
                if (capaAction.gestorBosses.bossRataVampiro.Vivo)
                {
                    SombraCandelabro.Draw(spriteBatch);
                }
            }

            capaGUI.Draw(spriteBatch, fuente);
            // The controls panel appears only before the first start of a game, and only while the
            // static counter of times the panel has been shown is still zero.
            if (!Ready && Posiciones.vecesSacadoCartelControles ==0)
            {
                // Every panel element is offset from Posiciones.posTextoReady, so moving that one
                // point moves the whole panel.
                Botones.PintaCartel(spriteBatch, Posiciones.posTextoReady - new Vector2(150, 110), 750,710);
                MiDrawString.DrawString(spriteBatch, "Controls :", Posiciones.posTextoReady, 48, 0.9f, Color.White, 0);   
                Botones.PintaStickAnimado(spriteBatch, new Vector2(50, 80) + Posiciones.posTextoReady,0.7f);
                MiDrawString.DrawString(spriteBatch, "Move",new Vector2(110, 85) + Posiciones.posTextoReady,35,0.6f,Color.White,0);

                Botones.PintaBoton(spriteBatch, "a", new Vector2(50, 160) + Posiciones.posTextoReady, 0.7f);
                MiDrawString.DrawString(spriteBatch, "shoot", new Vector2(110, 165) + Posiciones.posTextoReady, 35, 0.6f, Color.White, 0);
            
                Botones.PintaBoton(spriteBatch, "x", new Vector2(50, 240) + Posiciones.posTextoReady, 0.7f);
                MiDrawString.DrawString(spriteBatch, "Magic", new Vector2(110, 245) + Posiciones.posTextoReady, 35, 0.6f, Color.White, 0);

                Botones.PintaStart(spriteBatch, new Vector2(50, 320) + Posiciones.posTextoReady, 0.7f);
                MiDrawString.DrawString(spriteBatch, "Pause", new Vector2(110, 330) + Posiciones.posTextoReady, 35, 0.6f, Color.White, 0);

                // After 61 painted frames the counter resets and invertidor flips sign. The A
                // button therefore alternates between scale 0.7 at offset (285,410) and scale 0.6
                // at (290,415), which makes it pulse.
                incrementadorzoomA++;
                if (incrementadorzoomA > 60)
                {
                    incrementadorzoomA = 0;
                    invertidor *= -1;
                }
                if(invertidor >0)
                {
                Botones.PintaBoton(spriteBatch, "a", new Vector2(285, 410) + Posiciones.posTextoReady, 0.7f);
                }
                else
                {
                    Botones.PintaBoton(spriteBatch, "a", new Vector2(290, 415) + Posiciones.posTextoReady, 0.6f);        
                }
                MiDrawString.DrawString(spriteBatch, "Ready?  Go!", new Vector2(50, 410) + Posiciones.posTextoReady, 37, 0.65f, Color.White, 0f);
            }
            // The mini scene is drawn last so that it covers the layers and the controls panel.
            miniEscenaBoss.Draw(spriteBatch);

            spriteBatch.End();

            base.Draw(gameTime);
        }

        private void bossRataVampiro_curadoPermiteMoverPlayer(object sender, EventArgs e)
        {
            permitidoMoverGallina = true;
        }

        /// <summary>
        /// The sender carries the boss number, so the figure of that boss is removed from the
        /// background and the matching boss is activated.
        /// </summary>
        private void miniEscenaBoss_finMiniEscena(object sender, EventArgs e)
        {
            int numbicho = (int)sender;
            capaBackGround.QuitaMuneco(numbicho);
            capaAction.gestorBosses.ActivaBoss(numbicho);
            // For the final boss the collapse handler is attached again; it is detached first so
            // the boss keeps a single subscription to this handler.
            if(numbicho == 5)
            {
                capaAction.gestorBosses.bossFinal.QseCaigaElescenario -=new EventHandler(bossFinal_QseCaigaElescenario);
                capaAction.gestorBosses.bossFinal.QseCaigaElescenario +=new EventHandler(bossFinal_QseCaigaElescenario);
            }
        }

        private void capaAction_avisaRecompensa(int tipo, int estadoOrigami)
        {
            capaGUI.NuevaRecompensa(tipo,estadoOrigami);
        }

        /// <summary>
        /// Pause is forwarded only once play has started and no black screen is active.
        /// </summary>
        private void capaUI_Jugando_pulsadoPausa(object sender, EventArgs e)
        {
            if (!Posiciones.ActivaPantallaNegra && Ready)
            {
                Pausa.Invoke(this, null);
            }
        }

        /// <summary>
        /// Clears Ready and dichoReady so that the next fire press goes through the start path and
        /// plays the start sound again. Movement stops before the score is collected.
        /// </summary>
        private void capaGUI_SinVidas(object sender, EventArgs e)
        {
            Ready = false;
            dichoReady = false;
            permitidoMoverGallina = false;
            long puntuacion = capaGUI.EncargateActualizarHishScore_Y_MaxWave();
            // The score is passed as the sender, boxed as a long.
            GameOver.Invoke(puntuacion, null);
        }

        private void capaGUI_gallinaTapada(object sender, EventArgs e)
        {
            // Applies the disguise currently stored in the static Disfraces fields once the GUI
            // reports that the hen is covered.
            capaAction.gestorGallina.Disfraza(Disfraces.disfracGallinaActual, Disfraces.disfrazGatoActual,Disfraces.disfrazBrazoActual);
        }

      

        private void capaAction_sacaElBiomboDisfrazUnlocked(int estadoOrigami)
        {
            capaGUI.SacaBiombo(estadoOrigami);
        }

        private void capaAction_qElJapoHagaOrigamis(bool derecha)
        {
            // The boolean from the action layer is copied straight into the background's
            // origami-making state.
            capaBackGround.EstaHaciendoOrigamis = derecha;
        }

        private void capaAction_mielitoNoImpactadoResetHitCounter()
        {
            capaGUI.ReseteaHitCounter();
        }

        /// <summary>
        /// Second half of the collapse sequence: when the background reports a completed loop, the
        /// final boss is told and the hen's fall ends.
        /// </summary>
        private void capaBackGround_HemosDadoUnaVuelta(object sender, EventArgs e)
        {
            capaAction.gestorBosses.bossFinal.SeHadoUnaVuelta();
            capaAction.gestorGallina.HaTerminadoDeCaer();
        }

        /// <summary>
        /// First half of the collapse sequence: the final boss requests it, so the background
        /// starts falling and the hen is set to falling.
        /// </summary>
        private void bossFinal_QseCaigaElescenario(object sender, EventArgs e)
        {
            capaBackGround.SeCaeElEscenario();
            capaAction.gestorGallina.GallinaCayendo();
        }

        /// <summary>
        /// Movement requests are dropped while movement is not allowed. During a boss fight with
        /// InvierteControles set, the direction is flipped, so a right press moves left.
        /// </summary>
        private void capaUI_Jugando_mueveGallina(bool derecha)
        {
            if (permitidoMoverGallina)
            {
                if (Posiciones.InvierteControles && Posiciones.EstamosEnBoss)
                    capaAction.MueveGallina(!derecha);
                else
                    capaAction.MueveGallina(derecha);
            }
        }
      
        /// <summary>
        /// The first press after a reset starts the game. It also runs the firing checks below in
        /// the same call.
        /// </summary>
        private void capaUI_Jugando_dispara(object sender, EventArgs e)
        {
            if (!Ready)
            {
                if (!dichoReady)
                {
                    dichoReady = true;
                    Music.playGOGOGO();
                }
                Ready = true;
                // A positive Posiciones.Inicializador skips the waves and starts that boss
                // directly. The boss state, textures and mini scene are set up, and movement is
                // allowed at once. Otherwise the action layer begins normal play.
                if (Posiciones.Inicializador > 0 )
                {
                    Posiciones.EstamosEnBoss = true;
                    CargaTexturasBoss(Posiciones.Inicializador);
                    miniEscenaBoss.Initialize(Posiciones.Inicializador);
                    permitidoMoverGallina = true;
                }
                else
                {
                    capaAction.GOGOGOGO();
                }
            }
            // A shot needs movement allowed, honey-shot ammo in the GUI and noTieneEscupitajo
            // true. It is also held back while the background reports that it is rising.
            if (permitidoMoverGallina && capaGUI.PuedoDispararSiHayMielitos() && noTieneEscupitajo)
            {
                if(!capaBackGround.GetSubiendo())//si el japo esta subiendo no deja disparar
                    capaAction.DisparaMielito();
            }
            // With movement allowed but no ammo, the GUI shows its empty-ammo warning instead.
            if (permitidoMoverGallina && !capaGUI.PuedoDispararSiHayMielitos())
                capaGUI.FaltanMielitos();
        }

       

        public void capaAction_permiteUIMoverPlayer(bool derecha)
        {
            permitidoMoverGallina = derecha;
        }

        /// <summary>
        /// Sets the previous-wave weight to 570, the same value the weight handler treats as the
        /// boss threshold. It then marks play as started, adjusts the GUI meter and destroys the
        /// current squadron at once.
        /// </summary>
        public void SacamosBossPorDemo()
        {
            capaAction.escuadronOrigamis.PesoAnteriorOleada = 570;
            Ready = true;
            capaGUI.AjustaPowDometroPorDemoLlegarBoss();
            capaAction.escuadronOrigamis.DestruyelostodosApelo(true);
        }

        /// <summary>
        /// Losing a life updates the GUI counter and makes the background character laugh. Whether
        /// the hen may move afterwards comes from the event's argument.
        /// </summary>
        private void capaAction_quitaVida(bool puedeMoverse)
        {
            capaGUI.VidaMenos();
            capaBackGround.Riete();
            permitidoMoverGallina = puedeMoverse;
        }

        private void capaAction_mielitoDisparado(object sender, EventArgs e)
        {
            capaGUI.MielitoMenos();
        }

        private void capaAction_recargaMielitos(object sender, EventArgs e)
        {
            capaGUI.RecargaMielitos();
        }

        private void DisposeBoss(int numBoss)
        {
            capaAction.gestorBosses.DisposeBoss(numBoss);
        }

        /// <summary>
        /// Shared by the action layer's end-of-wave event and the boss manager's boss-death event.
        /// A non-negative weight leaves boss mode, advances the wave and updates the high score and
        /// maximum wave. A negative weight only raises sacaMaquinaFuera with -1.
        /// </summary>
        private void capaAction_sacaCartelMaquinaTragaperras(int pesoEscuadron)
        {
            if (pesoEscuadron >= 0)
            {
                Posiciones.EstamosEnBoss = false;
                OleadaActual++;
                capaGUI.EncargateActualizarHishScore_Y_MaxWave();
                // At a weight of 570 or more, a boss follows: for example, 600 draws a boss and
                // 300 ends the wave with 300 as the sender.
                if (pesoEscuadron >= 570)
                {
                    Posiciones.EstamosEnBoss = true;
                    BossActivo = DameUnBoss();
                    CargaTexturasBoss(BossActivo);
                    miniEscenaBoss.Initialize(BossActivo);
                    // The background only tracks bosses 1 to 4, so the final boss number 5 is
                    // never stored there.
                    if (BossActivo != 5)
                        capaBackGround.bossActivo = BossActivo;
                }
                else
                {
                    // Without a boss, the last boss's resources and managed content are released.
                    // Movement stops before the end-of-wave event is raised.
                    DisposeBoss(BossActivo);
                    MiContentManager.UnloadAll();
                    permitidoMoverGallina = false;
                    sacaMaquinaFuera.Invoke(pesoEscuadron, null);
                }
            }
            else
                sacaMaquinaFuera.Invoke(-1, null);
        }

        /// <summary>
        /// Prepares the next wave in a fixed order. First the wave count goes up, an extra-life
        /// notice is shown if earned, the drawer is refilled with the honey shots gained and the
        /// squadron is refilled. Then the level-up events are handled and the music starts.
        /// </summary>
        public void DameParaNuevaOleadaLosParametrosParaNuevaOleada(float porcetPeso, float porceVelocidad, float porcentajeDisparos, int mielitosObtenidos, int[] nivelsSubidos, bool vidaExtra)
        {
            int totalSubidas = 0;

            capaGUI.OleadaUP();
            if (vidaExtra) AvisosGUIFlechasTexto.AvisaEstatuas(5);
            capaGUI.ResetCajonEntreOleada(mielitosObtenidos);
            capaAction.LlenaEscuadron(porcetPeso, porceVelocidad, porcentajeDisparos);
            // Each entry is a level reached. Levels up to 30 are grouped into costume-screen
            // checks, extra lives and attack unlocks. Values of 0 or below, or others not listed,
            // do nothing.
            for(int i =0 ;i<nivelsSubidos.Length; i++)
            {
                switch (nivelsSubidos[i])
                {
                    case 1://1000
                    case 2:
                    case 3:
                    case 4://4000
                //Evento subido nivel 1000 -> 4000 -> Mira si la capa del biombo puede aparecerse
                    case 6:
                    case 7:
                    case 9:
                    case 11://11000
                    case 12://12000
                    case 14:
                    case 16:
                    case 17:
                    case 19://19000
                    case 21://21000
                    case 22://22000
                    case 24:
                    case 25:
                    case 27://27000
                    case 28://28000
                    case 30://30000
                        // The level is scaled by 1000 before the check, so level 11 is checked as
                        // 11000.
                        capaGUI.MiraSitieneQsalirBiomboPorNivel(nivelsSubidos[i]*1000);
                        break;
                    //Eventos subido vida 
                    case 5:
                    case 8:
                    case 13:
                    case 15:
                    case 18:
                    case 23:
                    case 26:
                    case 29:
                        // Extra lives are only counted here and are granted in one call after the
                        // loop.
                        totalSubidas++;
                        break;
            //Evento subido pow
                    case 10:
                    case 20:
                        // Levels 10 and 20 unlock the special attack and pass the raw level
                        // number, not a scaled one.
                        capaGUI.DesbloqueaPow(nivelsSubidos[i]);
                        break; 
                }
                // Every level above 30 also grants a life. For example, {4,5,31,10} checks 4000,
                // unlocks the attack with 10 and grants 2 lives.
                if (nivelsSubidos[i] > 30)
                    totalSubidas++;
            }

            if (totalSubidas > 0)
                capaGUI.AumentaVidasPorNivel(totalSubidas);

            Music.PlayCreando();
        }

        /// <summary>
        /// Hits on spiders score nothing. Other hits score according to the origami and whether a
        /// level-2 special attack is active.
        /// </summary>
        private void capaAction_origamiImpactadoSumaPuntos(Origami origamiArg, bool esArana)
        {
            if (!esArana)
            capaGUI.SumaPuntos(origamiArg,capaAction.HayPow2());
        }

        /// <summary>
        /// The special attack needs normal waves, movement allowed and no level-3 or level-4 attack
        /// already active. UsaPow returns how many waves were spent, and both the drawer and the
        /// action layer receive that count.
        /// </summary>
        private void capaUI_Jugando_disparaPow(object sender, EventArgs e)
        {
            if (!Posiciones.EstamosEnBoss && permitidoMoverGallina && !Posiciones.HayPowActivo3_4)
            {
                int numOleadasCobradas = capaGUI.UsaPow();
                capaGUI.CajonReaccionaPow(numOleadasCobradas);
                capaAction.lanzaPow(numOleadasCobradas);
            }
        }

        /// <summary>
        /// Starts the ending: the background rises, the congratulations display turns on and the
        /// final boss stays down. Movement is allowed again.
        /// </summary>
        public void LanzaLaGallinaParaGameOver()
        {
            capaBackGround.PonASubir();
            capaAction.ActivaCongratulations();
            capaAction.gestorBosses.bossFinal.BossQuedateBajandoMuerto();
            permitidoMoverGallina = true;
        }

        /// <summary>
        /// Public entry point for applying the current static disguise selection to the hen.
        /// </summary>
        public void Disfraza()
        {
            capaAction.gestorGallina.Disfraza(Disfraces.disfracGallinaActual, Disfraces.disfrazGatoActual, Disfraces.disfrazBrazoActual);
        }

        /// <summary>
        /// Resets only the action layer. The GUI, background and boss draw are left unchanged.
        /// </summary>
        public void ResetEntreOleadas()
        {
            capaAction.InitializeCapaAccion();
        }

        /// <summary>
        /// Clears the static notices, the count of bosses shown and the managed content, then
        /// restores the boss draw and wave count. The gates are closed before each layer is reset,
        /// and shared static flags and the points for this wave are reset after.
        /// </summary>
        public void ResetParaNewGame()
        {
            AvisosGUIFlechasTexto.ResetNewGame();
            Posiciones.BoosesQHanSalido = 0;
            MiContentManager.UnloadAll();
            OleadaActual = 1;
            ResetaTemaSorteoBosses();

            permitidoMoverGallina = false;
            Ready = false;
            dichoReady= false;
            capaAction.ResetNewGame();
            capaBackGround.ResetNewGame();
            capaGUI.ResetNewGame();
            Posiciones.EstamosEnBoss = false;
            Posiciones.PuesdeDiapararPorGatoSieso = true;
            DatosJugador.puntosEnEstaOleada = 0;
        }

        /// <summary>
        /// Returns 5 once all four slots have been drawn. Otherwise it returns a fresh slot from 1
        /// to 4 and marks it as used.
        /// </summary>
        private int DameUnBoss()
        {
            if(bossesEliminados == 4)
                return 5;
            // Ends because fewer than four slots are marked here, so a free slot exists. For
            // example, with slots {true,false,true,false}, a draw of 2 repeats and a draw of 1
            // returns 2.
            while (true)
            {
                numeroSorteo = rnd.Next(4);
                if (arrayMostros[numeroSorteo] == false)
                {
                    arrayMostros[numeroSorteo] = true;
                    bossesEliminados++;
                    return numeroSorteo + 1;//lo devolvemos mas uno porque el retorno de rnd es entre 0-3
                }
            }
        }

        /// <summary>
        /// Loads both the boss's textures and its music. This runs before the mini scene for that
        /// boss starts.
        /// </summary>
        private void CargaTexturasBoss(int numboss)
        {
            capaAction.gestorBosses.CargaTexturas(numboss);
            Music.CargaMusicaBoss(numboss);
        }

        /// <summary>
        /// Clears the draw state so that all four bosses can come up again in a new game.
        /// </summary>
        private void ResetaTemaSorteoBosses()
        {
            bossesEliminados = 0;
            for (int i = 0; i<arrayMostros.Length; i++)
            {
                arrayMostros[i] = false;
            }
        }

        /// <summary>
        /// The scene is ready when the component is enabled and the squadron reports that shots are
        /// possible.
        /// </summary>
        internal bool Preparada()
        {
           return Enabled && capaAction.escuadronOrigamis.SePuedeDisparar;
           
        }
    }
}

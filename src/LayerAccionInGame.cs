/*
 * Runs the action layer of a level. Each Update checks collisions between the chicken, its honey
 * shot and its two special shots on one side and the origami squadron, enemy shots, bosses and
 * boss projectiles on the other. It turns those hits into score, life and reward events, then
 * advances every actor and purges dead ones. Draw paints everything in a fixed layer order. Child
 * managers raise events that this class handles and mostly re-raises to its own subscribers, and
 * some state is shared through the static Posiciones and DatosJugador classes. Specials 3 and 4
 * take two steps: lanzaPow starts a launch on the chicken, and the chicken's
 * seHaComidoMielitoPow3_4 event later starts Pow3 or Pow4.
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
using Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Disparos_y_Pows;
using Chicken_Origami_Invaders.Staticas;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Owns the squadron, the normal honey shot, the Pow3 and Pow4 shots and the angel, reward and
    /// ember lists. Its events are invoked directly, so each one needs at least one subscriber
    /// before any code that raises it runs.
    /// </summary>
    public class LayerAccionInGame
    {
        #region EVENTOS
        /// <summary>
        /// Raised with true when the squadron is ready to attack and with false when an origami
        /// reaches the player, so the UI can allow or block player movement.
        /// </summary>
        public event DelegadoMoverGallina permiteUIMoverPlayer;
        /// <summary>
        /// Raised by ImpactaGallina unless Posiciones.ModoDios is set. The bool passed along says
        /// whether the chicken may keep moving after the hit.
        /// </summary>
        public event DelegadoMoverGallina quitaVida;
        public event EventHandler mielitoDisparado;
        public event EventHandler recargaMielitos;
        /// <summary>
        /// Raised once per cleared wave, with the wave's previous weight, or with 570 when that
        /// weight reached 570 or more.
        /// </summary>
        public event DelegadoValorRuleta sacaCartelMaquinaTragaperras;
        public event OrigamiImpactadoSumaPuntos origamiImpactadoSumaPuntos;
        public event MielitoNoImpactado mielitoNoImpactadoResetHitCounter;
        public event DelegadoMoverGallina qElJapoHagaOrigamis;
        public event DelegadoValorRuleta sacaElBiomboDisfrazUnlocked;
        /// <summary>
        /// Carries (type, origami state). It is raised directly for picked-up rewards of type 2 or
        /// higher, and with (1,1) or (0,1) each time an ammo or POW ember reaches its counter area.
        /// </summary>
        public event RecompensaObtenida avisaRecompensa;
        public event DelegadoMoverGallina puedeDisparar;
        public event DelegadoValorRuleta sumaPuntosBoss;
        public event EventHandler avisaCajonResetParaqueseLlene;
        #endregion
        #region GESTIONARBOSES
        /// <summary>
        /// Public so outer code can reach the individual bosses. Update reads its bossFinal,
        /// bossArana, bossKendoGirls, bossRataVampiro and bossMonoBallesta fields, and each one may
        /// be null.
        /// </summary>
        public GestorBosses gestorBosses;
        #endregion
        #region MembersYObjetos
        private AsistentePuntosDisparoJugador asistentePuntosDisparoJugador = new AsistentePuntosDisparoJugador();
        /// <summary>
        /// Read once, when the constructor builds disparoMielitoNormal.
        /// </summary>
        private int velocidadMielito = Posiciones.velocidadDefectoDisparoMielito;
        public ExplosionesMielitos gestorExplosionesMielitos;
        private Texture2D texOrigami;
        private Texture2D texMielito;
        private Texture2D texturePop;
        private Texture2D texturePopDown;
        private Texture2D texAMMORecompensa;
        private Texture2D TexPowRecompensa;
        private bool pulsadoLlenaParaPrueba = false;
        public GestorGallina gestorGallina;
        public EscuadronOrigamis escuadronOrigamis;
        /// <summary>
        /// Set to true by escuadronOrigamis_listosParaAtacar and back to false when every origami
        /// is dead. This makes the wave-end block in Update run only once per wave.
        /// </summary>
        private bool elEscuadronEstaActivo = false;
        private DisparoMielito disparoMielitoNormal;
        private DisparoPow3 disparoPow3;
        private DisparoPow4 disparoPow4;
        /// <summary>
        /// Chance out of 1000 used by DisparadorMalos. With 100, rnd.Next(0, 1000) &lt; 100 holds
        /// for 100 of the 1000 values, so the chance is 10% per call.
        /// </summary>
        private int probabilidadDisparoMalo = 100;
        private Random rnd = new Random();
        private Texture2D texChivato;
        /// <summary>
        /// The constructor replaces this value with a rectangle scaled to the current screen.
        /// </summary>
        private Rectangle recParaRecargarmielitos = new Rectangle(90, 538, 50, 100);

        /// <summary>
        /// Live actors. Update removes dead ones through the matching recycle list below.
        /// </summary>
        private List<Angel> listaAngeles = new List<Angel>();
        private List<DisparoMalos> listaDisparosMalos = new List<DisparoMalos>();
        private List<PowRecompensa> ListaRecompensas = new List<PowRecompensa>();
        private List<AscuasPow> listaAscuasAMMO = new List<AscuasPow>();
        private List<AscuasPow> listaAscuasPOW = new List<AscuasPow>();

        /// <summary>
        /// Scratch lists, cleared at the start of every Update. Dead items are collected here first
        /// and removed from the live lists afterwards, because removing from a List&lt;T&gt; inside
        /// its own foreach throws InvalidOperationException.
        /// </summary>
        private List<Angel> listaAngelesReciclaje = new List<Angel>();
        private List<DisparoMalos> listaDisparosMalosReciclaje = new List<DisparoMalos>();
        private List<PowRecompensa> ListaRecompensasReciclaje = new List<PowRecompensa>();
        private List<AscuasPow> listaAscuasAMMOReciclaje = new List<AscuasPow>();
        private List<AscuasPow> listaAscuasPOWReciclaje = new List<AscuasPow>();

        private Texture2D texAngel;
        private Texture2D texDisparoMalo;
        private Texture2D cuadFuegoMielito;
        private Texture2D cuadArdiendo;

        /// <summary>
        /// Milliseconds a burning honey shot must overlap an origami before each extra point of
        /// damage.
        /// </summary>
        private const int limitereguladordanoPow2 = 40;
        /// <summary>
        /// Accumulated overlap time for the burning shot. It is shared by all origamis, so overlaps
        /// on different origamis add into the same total.
        /// </summary>
        int increaseDanoPow2 = 0;

        /// <summary>
        /// Counts shots since Pow2 was used. Shots that bring it to 1, 2 or 3 are burning shots, so
        /// the starting value of 4 means no burning shots.
        /// </summary>
        public int contadorDisparosPow2 = 4;
        /// <summary>
        /// Tracks whether the burning-loop sound is playing, so Music.InciaArdiendo and
        /// Music.StopArdiendo are called only when the state changes.
        /// </summary>
        private bool origamisArdiendo = false;
        /// <summary>
        /// Once ActivaCongratulations sets it, nothing in this class clears it, so the
        /// congratulation effects are re-triggered on every Update.
        /// </summary>
        bool congratulations;
        Texture2D texCorazon;
        Texture2D texEstatua1;
        Texture2D texEstatua2;
        Texture2D cuadDestello;

        Texture2D cuadAscuas;
        #endregion


        public LayerAccionInGame(Texture2D texOrigami, Texture2D texCapaBase, Texture2D texCapaPatas, Texture2D texOjosGallina,
            Texture2D texOjosGato, Texture2D texPicoGallina, Texture2D texBocaGato, Texture2D texBrazoGato, Texture2D texMielito, 
            Texture2D verRec, Texture2D texAngel, Texture2D texturePop, Texture2D texDisparoMalo, Texture2D cuadSudor1, 
            Texture2D cuadSudor2, Texture2D texturePopDown, Texture2D cuadFuegomielito , Texture2D texPatasPeo, Texture2D cuadSoplete, 
            Texture2D cuadArdiendo, Texture2D texPeligro, Texture2D texPowGallina, Texture2D texRayo, Texture2D texPowRecompensa, 
            Texture2D texAmmo, Texture2D texPowLineas, Texture2D texEscupitajoGrande, Texture2D cuadMurcielago, Texture2D texCuello, 
            Texture2D cuadIzq, Texture2D cuadCenter, Texture2D cuadDrch, Texture2D texFlecha, Texture2D texResistencia, 
            Texture2D texMaloBaseHaciendo, Texture2D cuadHaciendoOrigamis , Texture2D texBaseMalo, Texture2D cuadOjosMalo, Texture2D texPuno, 
            Texture2D texAvioncito, Texture2D texPopUp, Texture2D cuadCaida, Texture2D texDerrotado, 
            Texture2D texOrigamiD1, Texture2D texOrigamiD2, Texture2D texOrigamiD3, Texture2D texOrigamiD4, Texture2D cuadLanzamientoNormal,
            Texture2D cuadLanzamientoFuego, Texture2D texCorazon, Texture2D texEstatua1, Texture2D texEstatua2, Texture2D cuadDestello,
            Texture2D cuadExplosionesMielitos, Texture2D cuadTrozosMielitos, Texture2D cuadAscuas, Texture2D cuadPowNuevo)
        {
            this.cuadAscuas = cuadAscuas;
            this.texCorazon = texCorazon;
            this.texEstatua1 = texEstatua1;
            this.texEstatua2 = texEstatua2;
            this.cuadDestello = cuadDestello;
            //Capa de Accion
            this.texOrigami = texOrigami;

            // The boss manager takes its own textures. Its events are wired a few lines below,
            // before any Update can raise them.
            gestorBosses = new GestorBosses(texOrigami, texturePop, texturePopDown, cuadArdiendo, cuadMurcielago,
                texCuello, cuadIzq, cuadCenter, cuadDrch, texFlecha, texResistencia, texMaloBaseHaciendo, cuadHaciendoOrigamis,
                texBaseMalo, cuadOjosMalo, texPuno, texAvioncito, texPopUp,texDerrotado);
                
            gestorExplosionesMielitos = new ExplosionesMielitos(cuadExplosionesMielitos,cuadTrozosMielitos);

            gestorGallina = new GestorGallina(texCapaBase, texCapaPatas, texOjosGallina, texOjosGato, texPicoGallina, texBocaGato,
                texBrazoGato, verRec, cuadSudor1, cuadSudor2, texPatasPeo, Posiciones.posIniGallina, texPowGallina, texRayo,
                texPowLineas, texEscupitajoGrande, cuadCaida, cuadLanzamientoNormal, cuadLanzamientoFuego, cuadPowNuevo);

            // Publishes the chicken manager statically, so other classes reach this same instance
            // through Posiciones.
            Posiciones.GestorGallinaClon = gestorGallina;


            escuadronOrigamis = new EscuadronOrigamis(texOrigami, texDisparoMalo, texPeligro, false, 
                texOrigamiD1, texOrigamiD2, texOrigamiD3, texOrigamiD4);
            // Squadron callbacks: ready-to-attack starts a wave, the origami-making request gets
            // forwarded, and origami-down triggers scoring and angels.
            escuadronOrigamis.listosParaAtacar += new EventHandler(escuadronOrigamis_listosParaAtacar);
            escuadronOrigamis.qElJapoHagaOrigamis += new DelegadoMoverGallina(escuadronOrigamis_qElJapoHagaOrigamis);
            escuadronOrigamis.OrigamiDownMiraPuntos += new EventHandler(escuadronOrigamis_OrigamiDownMiraPuntos);

            gestorBosses.origamiImpactadoSumaPuntos += new OrigamiImpactadoSumaPuntos(gestorBosses_origamiImpactadoSumaPuntos);

            gestorBosses.muereUnBoss += new DelegadoValorRuleta(gestorBosses_muereUnBoss);

            gestorGallina.puedeDisparar += new DelegadoMoverGallina(gestorGallina_puedeDisparar);
            texChivato = verRec;
            this.texAngel = texAngel;
            this.texturePop = texturePop;
            this.texDisparoMalo = texDisparoMalo;
            this.texturePopDown = texturePopDown;
            cuadFuegoMielito = cuadFuegomielito;
            this.cuadArdiendo = cuadArdiendo;

            texAMMORecompensa = texAmmo;
            TexPowRecompensa = texPowRecompensa;
            this.texMielito = texMielito;
            // The honey shot is created with the speed in the field at this moment, and it is
            // published through Posiciones.Clondisparomielito as well.
            disparoMielitoNormal = new DisparoMielito(texMielito, velocidadMielito, cuadFuegomielito);
            Posiciones.Clondisparomielito = disparoMielitoNormal;

            disparoMielitoNormal.mielitoNoImpactadoAvisaArriba += new MielitoNoImpactado(disparoMielitoNormal_mielitoNoImpactadoAvisaArriba);
            disparoPow3 = new DisparoPow3(texMielito, cuadFuegoMielito);
            disparoPow4 = new DisparoPow4(cuadSoplete);

            // Scales the reload area from a 1280x720 reference. On a 1280x720 screen with
            // redimension factors of 1, it becomes (60, 538, 50, 100).
            recParaRecargarmielitos = new Rectangle((int)(Posiciones.anchoPantallaParaFactorConversion * 60f / 1280f * Posiciones.redimensionGallinaX),
                (int)(Posiciones.altoPantallaParaFactorConversion * 538f / 720f * Posiciones.redimensionGallinaY),
                (int)(Posiciones.anchoPantallaParaFactorConversion * 50f / 1280f * Posiciones.redimensionGallinaX),
                (int)(Posiciones.altoPantallaParaFactorConversion * 100f / 720f * Posiciones.redimensionGallinaY));

            // This is the second step of Pow3 and Pow4: the chicken reports the special shot with
            // value 3 or 4, and the handler starts the matching effect.
            gestorGallina.seHaComidoMielitoPow3_4 += new DelegadoValorRuleta(gestorGallina_seHaComidoMielitoPow3_4);
        }
        /// <summary>
        /// The value passed in is ignored. Every boss death gives a fixed 10000 points and sends
        /// AvisaEstatuas the value -1.
        /// </summary>
        void gestorBosses_muereUnBoss(int valorObtenido)
        {
            sumaPuntosBoss(10000);
            AvisosGUIFlechasTexto.AvisaEstatuas(-1);
        }
        /// <summary>
        /// Re-raises the chicken's shooting permission to outer subscribers unchanged.
        /// </summary>
        void gestorGallina_puedeDisparar(bool derecha)
        {
            puedeDisparar(derecha);
        }
        /// <summary>
        /// Only values 3 and 4 do anything. Any other value is dropped silently.
        /// </summary>
        void gestorGallina_seHaComidoMielitoPow3_4(int valorObtenido)
        {
            switch (valorObtenido)
            {
                case 3:
                    Pow3(valorObtenido);
                    break;
                case 4:
                    Pow4(valorObtenido);
                    break;
            }
        }

        /// <summary>
        /// The order is: point helper and bosses update first, then boss collisions, then the
        /// squadron, special shots, chicken and honey shot update, then dead items are purged, then
        /// squadron and enemy-shot collisions run, then wave end, rewards, embers, the burning
        /// sound and the static Pow flag.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            asistentePuntosDisparoJugador.Update(gameTime, gestorGallina);
            gestorBosses.Update(gameTime);
            // Clearing the recycle lists here means each frame removes only the items found dead
            // in that frame.
            listaAngelesReciclaje.Clear();
            listaAscuasAMMOReciclaje.Clear();
            listaAscuasPOWReciclaje.Clear();
            listaDisparosMalosReciclaje.Clear();
            ListaRecompensasReciclaje.Clear();

            // Each boss collision is checked only while that boss's Vivo is true.
            foreach (Boss bossEnLista in gestorBosses.listaBosses)
            {
                Boss bossActual = bossEnLista;

                if (bossActual.Vivo)
                {

                    // Hazards owned by the final boss. They are checked only while the boss in the
                    // list is the final boss and its death has not been announced.
                    if (gestorBosses.bossFinal != null)
                    {
                        if (bossActual is BossFinal)
                        {
                            if (!((BossFinal)bossActual).AvisadoMuerte)
                            {
                                foreach (Shuriken shuriken in gestorBosses.bossFinal.listaMolinillos)
                                {
                                    if (shuriken.vivo)
                                    {
                                        // A shuriken that touches either of the chicken's two
                                        // collision rectangles is destroyed, shows a pop-down, and
                                        // takes a life while still letting the chicken move.
                                        if (shuriken.RecColl().Intersects(gestorGallina.CollitionRec1) || shuriken.RecColl().Intersects(gestorGallina.CollitionRec2))
                                        {
                                            shuriken.vivo = false;
                                            AvisosGUIFlechasTexto.PopDownAnimacion(shuriken.DamePosParaPopDown());
                                            ImpactaGallina(true);
                                        }
                                        // A honey shot that hits a live shuriken gives 25 points.
                                        // It destroys both the shuriken and the shot, and spawns
                                        // an explosion at the shot's position.
                                        if (disparoMielitoNormal.Vivo)
                                        {
                                            if (disparoMielitoNormal.RecCollition.Intersects(shuriken.RecColl()))
                                            {
                                                sumaPuntosBoss(25);
                                                shuriken.vivo = false;
                                                AvisosGUIFlechasTexto.PopDownAnimacion(shuriken.DamePosParaPopDown());
                                                disparoMielitoNormal.Vivo = false;
                                                gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                            }
                                        }
                                    }
                                }
                                // The ray check uses only the chicken's X position against fixed
                                // bands (see MirameHombreAverSiLosPutosRayosLeDanALaGallina). Each
                                // hit also triggers the boss's reaction to hitting the chicken.
                                if (MirameHombreAverSiLosPutosRayosLeDanALaGallina())
                                {

                                    ImpactaGallina(true);
                                    gestorBosses.bossFinal.AlegrateQlehasmetioEnlosDientesALaGallina();

                                }

                                // Contact with the final boss's leg rectangle counts as a hit, the
                                // same as the rays.
                                if (((BossFinal)bossActual).DameRectangulosPatas().Intersects(gestorGallina.CollitionRec1)
                                    || ((BossFinal)bossActual).DameRectangulosPatas().Intersects(gestorGallina.CollitionRec2))
                                {
                                    ImpactaGallina(true);
                                    gestorBosses.bossFinal.AlegrateQlehasmetioEnlosDientesALaGallina();
                                }

                                // Paper planes are destroyed when they touch the chicken, so each
                                // plane can cost only one life.
                                foreach (DisparoMalos avionArg in gestorBosses.bossFinal.gestorAvioncitos.listaAvioncitos)
                                {
                                    if (avionArg.Vivo)
                                    {
                                        if (avionArg.CollitionRec.Intersects(gestorGallina.CollitionRec1)
                                            || avionArg.CollitionRec.Intersects(gestorGallina.CollitionRec2))
                                        {
                                            avionArg.Destroy();
                                            ImpactaGallina(true);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Any body rectangle of the current boss that touches the chicken costs a
                    // life. The final boss also reacts, and the spider plays its bite sound.
                    foreach (Rectangle rec in bossActual.DameRectangulosColisionMalo())
                    {
                        if (rec.Intersects(gestorGallina.CollitionRec1) || rec.Intersects(gestorGallina.CollitionRec2))
                        {
                            ImpactaGallina(true);
                            if (bossActual is BossFinal)
                            {
                                ((BossFinal)bossActual).AlegrateQlehasmetioEnlosDientesALaGallina();
                            }
                            if (bossActual is BossArana)
                            {
                                Music.MuerdeArana();
                            }
                        }
                        // For the spider boss, contact between the chicken and any live origami of
                        // its squad costs one life and destroys the whole squad.
                        if (gestorBosses.bossArana != null)
                        {
                            if (bossActual is BossArana)
                            {
                                foreach (Origami oriArg in ((BossArana)bossActual).escuadronAranas.arrayOrigamis)
                                {
                                    if (oriArg.Vivo)
                                    {
                                        if (oriArg.RecCollition.Intersects(gestorGallina.CollitionRec1) || oriArg.RecCollition.Intersects(gestorGallina.CollitionRec2))
                                        {
                                            ImpactaGallina(true);
                                            ((BossArana)bossActual).escuadronAranas.DestruyelostodosApelo();
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // Everything up to the end of this block is a honey-shot hit. Each hit that
                    // counts sets Vivo to false, but later checks in the same frame still test the
                    // shot's rectangle.
                    if (disparoMielitoNormal.Vivo)
                    {
                        if (gestorBosses.bossKendoGirls != null)
                        {
                            if (gestorBosses.bossKendoGirls.Vivo)
                            {
                                // Either kendo helper can be null. Each is checked on its own, and
                                // it takes damage only when its PuedesMatarlo returns true.
                                if (gestorBosses.bossKendoGirls.agapito != null)
                                {
                                    if (disparoMielitoNormal.RecCollition.Intersects(gestorBosses.bossKendoGirls.agapito.recColl())
                                        && gestorBosses.bossKendoGirls.agapito.PuedesMatarlo())
                                    {
                                        sumaPuntosBoss(25);
                                        gestorBosses.bossKendoGirls.agapito.QuitaVida();
                                        disparoMielitoNormal.Vivo = false;
                                        gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                    }
                                }
                                if (gestorBosses.bossKendoGirls.gatoSieso != null)
                                {
                                    if (disparoMielitoNormal.RecCollition.Intersects(gestorBosses.bossKendoGirls.gatoSieso.recColl())
                                        && gestorBosses.bossKendoGirls.gatoSieso.PuedesMatarlo())
                                    {
                                        sumaPuntosBoss(25);
                                        gestorBosses.bossKendoGirls.gatoSieso.QuitaVida();
                                        disparoMielitoNormal.Vivo = false;
                                        gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                    }
                                }
                            }
                        }
                        // The null test covers only the foreach that follows. Hitting any body
                        // rectangle gives 100 points and ends the shot.
                        if (bossActual != null)

                            foreach (Rectangle rec in bossActual.DameRectangulosColisionMalo())
                            {
                                if (disparoMielitoNormal.RecCollition.Intersects(rec))
                                {
                                    sumaPuntosBoss(100);
                                    disparoMielitoNormal.Vivo = false;
                                    gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                        // The crossbow monkey is skipped here. It loses life only
                                        // when its resistencia rectangle is hit, further down.
                                        if(!(bossActual is BossMonoBallesta))
                                    bossActual.QuitaVida();
                                    if (bossActual is BossRataVampiro)
                                        Music.WakeUp();
                                    if (bossActual is BossArana)
                                        Music.DanaArana();
                                    if (bossActual is BossFinal)
                                        Music.DanaFinal();
                                }
                            }
                        // Shooting a live origami of the spider's squad gives 25 points and takes
                        // 3 off that origami. The squad's sentinels are then recomputed, because
                        // the downed origami may have been one of them.
                        if (gestorBosses.bossArana != null)
                        {
                            foreach (Origami oriArg in gestorBosses.bossArana.escuadronAranas.arrayOrigamis)
                            {
                                if (disparoMielitoNormal.RecCollition.Intersects(oriArg.RecCollition))
                                {
                                    if (oriArg.EstaVivo())
                                    {
                                        sumaPuntosBoss(25);
                                        disparoMielitoNormal.Vivo = false;
                                        gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                        oriArg.OrigamiDown(3, false);
                                        gestorBosses.bossArana.escuadronAranas.ReseteaCentinelas();
                                    }
                                }
                            }
                        }
                        // Kendo weak points: Momiji2 gives 100 points and Momiji1 gives 25. Both
                        // hits play the same damage sound.
                        if (gestorBosses.bossKendoGirls != null)
                        {
                            if (gestorBosses.bossKendoGirls.Vivo)
                            {
                                if (gestorBosses.bossKendoGirls.Momiji2.RecCollWeakP().Intersects(disparoMielitoNormal.RecCollition))
                                {
                                    sumaPuntosBoss(100);
                                    gestorBosses.bossKendoGirls.Momiji2.QuitaVida();
                                    disparoMielitoNormal.Vivo = false;
                                    Music.DanaKendo();
                                    gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                }
                                if (gestorBosses.bossKendoGirls.Momiji1.RecCollWeakP().Intersects(disparoMielitoNormal.RecCollition))
                                {
                                    Music.DanaKendo();
                                    sumaPuntosBoss(25);
                                    gestorBosses.bossKendoGirls.Momiji1.QuitaVida();
                                    disparoMielitoNormal.Vivo = false;
                                    gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                }

                            }
                        }
                    }
                }
                // These checks sit inside the per-boss loop but do not depend on bossActual, so
                // they run once for every entry in listaBosses, whether that boss is alive or not.
                if (gestorBosses.bossArana != null)
                {
                    if (gestorBosses.bossArana.Vivo)
                    {
                        foreach (Escupitajo escupitajoArg in gestorBosses.bossArana.listaEscupitajos)
                        {
                            if (escupitajoArg.recCol().Intersects(gestorGallina.CollitionRec1) ||
                                escupitajoArg.recCol().Intersects(gestorGallina.CollitionRec2))
                            {
                                // A live spit that touches the chicken is used up. It covers the
                                // chicken and raises puedeDisparar(false).
                                if (escupitajoArg.Vivo)
                                {
                                    escupitajoArg.Vivo = false;
                                    gestorGallina.PonEscupitajo();
                                    Music.CubreMocosArana();
                                    puedeDisparar(false);
                                }

                            }
                        }
                    }
                }
                if (gestorBosses.bossRataVampiro != null)
                {
                    if (gestorBosses.bossRataVampiro.Vivo)
                    {
                        foreach (MurcielagoVampiro murciVArg in gestorBosses.bossRataVampiro.listaMurcielagos)
                        {
                            // A honey shot that hits a bat gives no points. The shot is used up
                            // and the bat is asked whether to attack.
                            if (disparoMielitoNormal.RecCollition.Intersects(murciVArg.recColl()) && disparoMielitoNormal.Vivo)
                            {
                                disparoMielitoNormal.Vivo = false;
                                gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                murciVArg.MiraSiAtaca();
                            }
                        }
                        foreach (MurcielagoVampiro murciVArg in gestorBosses.bossRataVampiro.listaMurcielagos)
                        {
                            // A bat touching the chicken makes the rat boss react and takes a life
                            // without letting the chicken move. This repeats on every frame the
                            // overlap lasts.
                            if (murciVArg.recColl().Intersects(gestorGallina.CollitionRec1) 
                                || murciVArg.recColl().Intersects(gestorGallina.CollitionRec2))
                            {
                                gestorBosses.bossRataVampiro.AyudaGallina();
                                ImpactaGallina(false);
                            }
                        }
                    }
                }
                if (gestorBosses.bossMonoBallesta != null)
                {
                    if (gestorBosses.bossMonoBallesta.Vivo)
                    {
                        if (disparoMielitoNormal.Vivo)
                        {
                            // The monkey takes damage only through its resistencia rectangle: 100
                            // points and one life per hit.
                            if (disparoMielitoNormal.RecCollition.Intersects(gestorBosses.bossMonoBallesta.resistencia.RecColl()))
                            {
                                sumaPuntosBoss(100);
                                disparoMielitoNormal.Vivo = false;
                                gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                gestorBosses.bossMonoBallesta.QuitaVida();
                                Music.DanaMono();
                            }

                        }
                    }
                }
                if (gestorBosses.bossFinal != null)
                {
                    if(gestorBosses.bossFinal.Vivo)
                    { 
                        // When FaseA_O_B is true, only the egg (chrysalis) can be damaged.
                        // Otherwise the robot chicken's rectangles are tested.
                        if (gestorBosses.bossFinal.FaseA_O_B())
                        {
                            if (disparoMielitoNormal.Vivo)
                            {
                                if(gestorBosses.bossFinal.Vivo)
                                if (disparoMielitoNormal.RecCollition.Intersects(gestorBosses.bossFinal.huevoCrisalida.RecCollHuevo()))
                                {
                                    sumaPuntosBoss(100);
                                    disparoMielitoNormal.Vivo = false;
                                    gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                    gestorBosses.bossFinal.huevoCrisalida.QuitaVida();
                                }

                            }
                        }
                        else
                        {
                            if (disparoMielitoNormal.Vivo)
                            {

                                if (gestorBosses.bossFinal.gallinaRobot.TenemosCascaron)
                                {
                                    // While the robot still has its shell, only rectangles 0 to
                                    // Length-2 are tested, and each counts only if its paint
                                    // permission is still true. The last rectangle is kept for the
                                    // unshelled core.
                                    for (int i = 0; i < gestorBosses.bossFinal.gallinaRobot.ArrayRectangulosColl.Length - 1; i++)
                                    {
                                        if (gestorBosses.bossFinal.gallinaRobot.ArrayRectangulosColl[i].Intersects(disparoMielitoNormal.RecCollition))
                                        {
                                            if (gestorBosses.bossFinal.gallinaRobot.ArrayPermisosPintarCascaron[i])
                                            {
                                                sumaPuntosBoss(100);
                                                gestorBosses.bossFinal.gallinaRobot.AvisaImpacto(i);
                                                disparoMielitoNormal.Vivo = false;
                                                gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the shell, only the last rectangle in
                                    // ArrayRectangulosColl takes hits. Its index is passed to
                                    // AvisaImpacto.
                                    if (gestorBosses.bossFinal.gallinaRobot.ArrayRectangulosColl[gestorBosses.bossFinal.gallinaRobot.ArrayRectangulosColl.Length - 1].Intersects
                                        (disparoMielitoNormal.RecCollition))
                                    {
                                        sumaPuntosBoss(100);
                                        gestorBosses.bossFinal.gallinaRobot.AvisaImpacto(gestorBosses.bossFinal.gallinaRobot.ArrayRectangulosColl.Length - 1);
                                        disparoMielitoNormal.Vivo = false;
                                        gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                    }
                                }
                            }
                        }
                    }
                }


            }
            if (recParaRecargarmielitos.Intersects(gestorGallina.CollitionRec1) || recParaRecargarmielitos.Intersects(gestorGallina.CollitionRec2))
            {
            }

            // The squadron and Pow3 receive the chicken's shot origin. The chicken receives the Y
            // of the squadron's lowest sentinel.
            escuadronOrigamis.Update(gameTime, gestorGallina.DamePosParaDisparoMielito());
            disparoPow3.Update(gameTime, gestorGallina.DamePosParaDisparoMielito());
            disparoPow4.Update(gameTime);
            gestorGallina.Update(gameTime, escuadronOrigamis.DamePosY_DelCentinelaAbajo());
            disparoMielitoNormal.Update(gameTime);

            // The same two-pass purge runs for angels, both ember lists, this class's enemy shots
            // and rewards.
            foreach (Angel anguelito in listaAngeles)
            {
                if (!anguelito.Vivo)
                    listaAngelesReciclaje.Add(anguelito);
            }
            foreach (Angel anguelito in listaAngelesReciclaje)
            {
                listaAngeles.Remove(anguelito);
            }
            foreach (AscuasPow ascuita in listaAscuasAMMO)
            {
                if (!ascuita.Vivo)
                    listaAscuasAMMOReciclaje.Add(ascuita);
            }
            foreach (AscuasPow ascuita in listaAscuasAMMOReciclaje)
            {
                listaAscuasAMMO.Remove(ascuita);
            }
            foreach (AscuasPow ascuita in listaAscuasPOW)
            {
                if (!ascuita.Vivo)
                    listaAscuasPOWReciclaje.Add(ascuita);
            }
            foreach (AscuasPow ascuita in listaAscuasPOWReciclaje)
            {
                listaAscuasPOW.Remove(ascuita);
            }
            foreach (DisparoMalos dr in listaDisparosMalos)
            {
                if (!dr.Vivo)
                    listaDisparosMalosReciclaje.Add(dr);
            }
            foreach (DisparoMalos dr in listaDisparosMalosReciclaje)
            {
                listaDisparosMalos.Remove(dr);
            }
            foreach (PowRecompensa pw in ListaRecompensas)
            {
                if (!pw.Vivo())
                    ListaRecompensasReciclaje.Add(pw);
            }
            foreach (PowRecompensa pw in ListaRecompensasReciclaje)
            {
                ListaRecompensas.Remove(pw);
            }
            // Enemy shots live in the squadron's own list and are checked only while
            // Posiciones.disparosActivos is set. A shot that hits is destroyed, and it costs a
            // life only when the chicken has no shield.
            if (Posiciones.disparosActivos)
            {
                foreach (DisparoMalos disparo in escuadronOrigamis.listaDisparosMalos)
                {
                    if (disparo.Vivo)
                    {
                        if (disparo.CollitionRec.Intersects(gestorGallina.CollitionRec1) || disparo.CollitionRec.Intersects(gestorGallina.CollitionRec2))
                        {
                            disparo.Destroy();
                            if (!gestorGallina.HayEscudo())
                                OrigamiTocaJugador();
                        }
                    }
                }
            }

            // Walks the whole squadron grid. The indexer takes the column first and the row
            // second.
            for (int i = 0; i < escuadronOrigamis.DimeColumnas(); i++)
            {
                for (int j = 0; j < escuadronOrigamis.DimeFilas(); j++)
                {
                    //INICIO DE LA GESTION DE PROPAGACION DE FUEGO POW4:
                    if (escuadronOrigamis[i, j].PuedePropagarFuego && !escuadronOrigamis[i, j].Ardiendo)
                    {
                        // Neighbour indexes are clamped to the grid edges. On an edge, the clamped
                        // index points back at the same origami, so that check applies to the cell
                        // itself.
                        int indiceAVecinoIzq = i - 1;
                        if (indiceAVecinoIzq < 0)
                            indiceAVecinoIzq = 0;
                        int indiceAVecinoDrch = i + 1;
                        if (indiceAVecinoDrch >= escuadronOrigamis.DimeColumnas())
                            indiceAVecinoDrch = escuadronOrigamis.DimeColumnas() - 1;
                        int indiceAVEcinoArriba = j - 1;
                        if (indiceAVEcinoArriba < 0)
                            indiceAVEcinoArriba = 0;
                        int indiceAVecinoAbajo = j + 1;
                        if (indiceAVecinoAbajo >= escuadronOrigamis.DimeFilas())
                            indiceAVecinoAbajo = escuadronOrigamis.DimeFilas() - 1;

                        // Fire spreads to each live neighbour with the counter lowered by one. For
                        // example, a counter of 2 gives neighbours 1, which gives their neighbours
                        // 0, and a counter of 0 stops the spread.
                        if (escuadronOrigamis[indiceAVecinoIzq, j].EstaVivo() && escuadronOrigamis[i, j].IndicadorexpansionPow4 > 0)
                        {
                            escuadronOrigamis[indiceAVecinoIzq, j].Ardiendo = true;
                            escuadronOrigamis[indiceAVecinoIzq, j].IndicadorexpansionPow4 = escuadronOrigamis[i, j].IndicadorexpansionPow4 - 1;
                        }
                        if (escuadronOrigamis[indiceAVecinoDrch, j].EstaVivo() && escuadronOrigamis[i, j].IndicadorexpansionPow4 > 0)
                        {
                            escuadronOrigamis[indiceAVecinoDrch, j].Ardiendo = true;
                            escuadronOrigamis[indiceAVecinoDrch, j].IndicadorexpansionPow4 = escuadronOrigamis[i, j].IndicadorexpansionPow4 - 1;
                        }
                        if (escuadronOrigamis[i, indiceAVEcinoArriba].EstaVivo() && escuadronOrigamis[i, j].IndicadorexpansionPow4 > 0)
                        {
                            escuadronOrigamis[i, indiceAVEcinoArriba].Ardiendo = true;
                            escuadronOrigamis[i, indiceAVEcinoArriba].IndicadorexpansionPow4 = escuadronOrigamis[i, j].IndicadorexpansionPow4 - 1;
                        }
                        if (escuadronOrigamis[i, indiceAVecinoAbajo].EstaVivo() && escuadronOrigamis[i, j].IndicadorexpansionPow4 > 0)
                        {
                            escuadronOrigamis[i, indiceAVecinoAbajo].Ardiendo = true;
                            escuadronOrigamis[i, indiceAVecinoAbajo].IndicadorexpansionPow4 = escuadronOrigamis[i, j].IndicadorexpansionPow4 - 1;
                        }

                    }
                    //FIN DE LA GESTION DE PROPAGACION DE FUEGO POW4:


                    if (escuadronOrigamis[i, j].EstaVivo())
                    {
                        Rectangle recActual = escuadronOrigamis[i, j].RecCollition;
                        if (disparoMielitoNormal.Vivo)
                        {
                            Rectangle recMielito = disparoMielitoNormal.RecCollition;
                            if (recActual.Intersects(recMielito))
                            {
                                // A normal shot dies on its first hit. A burning shot survives and
                                // keeps damaging what it overlaps.
                                if (disparoMielitoNormal.Mielito_isOnFire == false)
                                {
                                    disparoMielitoNormal.Vivo = false;
                                    gestorExplosionesMielitos.AddExplosion(disparoMielitoNormal.Pos, gameTime);
                                    // An origami hit during its danger phase loses the danger and
                                    // drops a reward before it takes the damage.
                                    if (escuadronOrigamis[i, j].estaEnFasePeligro())
                                    {
                                        escuadronOrigamis[i, j].AnulaPeligro();
                                        AnadeRecompensa(escuadronOrigamis[i, j]);
                                    }
                                    escuadronOrigamis[i, j].OrigamiDown(1, false);
                                }
                                else
                                {
                                    // With 16 ms frames, the total goes 16, 32, 48. On the third
                                    // overlapping frame it passes 40, resets to 0 and deals one
                                    // point of damage.
                                    increaseDanoPow2 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (increaseDanoPow2 >= limitereguladordanoPow2)
                                    {
                                        increaseDanoPow2 = 0;
                                        if (escuadronOrigamis[i, j].estaEnFasePeligro())
                                        {
                                            escuadronOrigamis[i, j].AnulaPeligro();
                                            AnadeRecompensa(escuadronOrigamis[i, j]);
                                        }
                                        escuadronOrigamis[i, j].OrigamiDown(1, false);
                                    }
                                }
                            }
                        }
                        // Pow3 deals one damage point on every frame its rectangle overlaps an
                        // origami, with no timer, and it can also release danger-phase rewards.
                        if (disparoPow3.Activo)
                        {
                            if (recActual.Intersects(disparoPow3.Rec1))
                            {
                                if (escuadronOrigamis[i, j].estaEnFasePeligro())
                                {
                                    escuadronOrigamis[i, j].AnulaPeligro();
                                    AnadeRecompensa(escuadronOrigamis[i, j]);
                                }
                                escuadronOrigamis[i, j].OrigamiDown(1, true);
                            }
                        }
                        if (disparoPow4.Activo)
                        {
                            // Pow4 does no direct damage. It sets the origami on fire and loads
                            // its spread counter from Posiciones.IndiceDePropagacionPow4.
                            if (recActual.Intersects(disparoPow4.RecColl))
                            {
                                escuadronOrigamis[i, j].Ardiendo = true;
                                escuadronOrigamis[i, j].IndicadorexpansionPow4 = Posiciones.IndiceDePropagacionPow4;
                            }
                        }


                        // Body contact counts only while the squadron is not regrouping. Without a
                        // shield it costs a life and triggers a regroup. With a shield, the
                        // origami takes a hit instead.
                        if (!escuadronOrigamis.Mirando_A_verSiEstanTodosReagrupado)
                        {
                            if (recActual.Intersects(gestorGallina.CollitionRec1) || recActual.Intersects(gestorGallina.CollitionRec2))
                            {
                                if (!gestorGallina.HayEscudo())
                                    OrigamiTocaJugador();
                                else
                                    escuadronOrigamis[i, j].OrigamiDown(1, true);
                            }
                        }
                    }
                }
            }
            foreach (Angel ang in listaAngeles)
            {
                ang.Update(gameTime);
            }
            // Wave end: the active flag is cleared first so this runs once, the squadron snaps
            // back to its start position, and this class's enemy shots are killed.
            if (escuadronOrigamis.CompruebaSiHanMuertoTodos() && elEscuadronEstaActivo)
            {
                elEscuadronEstaActivo = false;
                escuadronOrigamis.ReagrupaAPosIniDeTiron();
                // A wave weight of 570 or more resets the stored weight to 30, clears the
                // squadron's boss marker and reports 570. Lighter waves report their own weight.
                if ((escuadronOrigamis.PesoAnteriorOleada) >= 570)
                {
                    foreach (DisparoMalos malo in listaDisparosMalos)
                    {
                        malo.Vivo = false;
                    }
                    escuadronOrigamis.PesoAnteriorOleada = 30;
                    escuadronOrigamis.ResetQueHayBoss();
                    sacaCartelMaquinaTragaperras(570);
                }

                else
                {
                    foreach (DisparoMalos malo in listaDisparosMalos)
                    {
                        malo.Vivo = false;
                    }
                    sacaCartelMaquinaTragaperras(escuadronOrigamis.PesoAnteriorOleada);
                }
            }
            else
            {
                // Dead origamis give up their sentinel roles, and the squadron picks a new bottom,
                // right or left sentinel for each role that was lost.
                Origami[,] elArray = escuadronOrigamis.arrayOrigamis;
                for (int i = elArray.GetLowerBound(0); i <= elArray.GetUpperBound(0); i++)
                {
                    for (int j = elArray.GetLowerBound(1); j <= elArray.GetUpperBound(1); j++)
                    {
                        Origami origAct = elArray[i, j];
                        if (!origAct.EstaVivo())
                        {
                            if (origAct.EsCentinelaAbajo)
                            {
                                origAct.EsCentinelaAbajo = false;
                                escuadronOrigamis.BuscaNuevoCentinelaAbajo();
                            }
                            if (origAct.EsCentinelaDerecho)
                            {
                                origAct.EsCentinelaDerecho = false;
                                escuadronOrigamis.BuscaNuevoCentinelaDerecho();
                            }
                            if (origAct.EsCentinelaIzq)
                            {
                                origAct.EsCentinelaIzq = false;
                                escuadronOrigamis.BuscaNuevoCentinelaIzquierdo();
                            }
                        }
                    }
                }
            }
            // Only rewards with Tipo of 0 or more are updated and can be collected. Touching one
            // calls PowCogido and adds to the player statistics.
            foreach (PowRecompensa pw in ListaRecompensas)
            {
                #region ActualizaRecompensasVivas

                if (pw.Tipo >= 0)
                {
                    pw.Update(gameTime);
                    if (pw.recCol().Intersects(gestorGallina.CollitionRec1) || pw.recCol().Intersects(gestorGallina.CollitionRec2))
                    {
                        pw.PowCogido();

                        #region SumaPOWNoSePuedeUsarAun
                        switch (pw.Tipo)
                        {
                            case 1:
                                DatosJugador.ammoCollected++;
                                break;
                            case 0:
                                DatosJugador.powCollected++;
                                break;
                            case 2:
                                DatosJugador.recompensasVidasCogidas++;
                                break;
                            case 3:
                                break;
                            default:
                                break;
                        }
                        #endregion

                        if (pw.Tipo == 1)
                        {
                            // The loop bound includes the current ammo frame, so frame 2 spawns 3
                            // embers, started 0, 200 and 400 apart.
                            for (int i = 0; i <= pw.GetFrameActualAmmo(); i++)
                            {
                                listaAscuasAMMO.Add(new AscuasPow(pw.DamePos() + new Vector2(30, 20), cuadAscuas, 1, i * 200));
                            }
                        }
                        if (pw.Tipo == 0)
                        {
                            // POW embers use a strict bound. Origami state 3 spawns 3 embers, and
                            // state 0 spawns none.
                            for (int i = 0; i < pw.EstadoOrigami; i++)
                            {
                                listaAscuasPOW.Add(new AscuasPow(pw.DamePos() + new Vector2(30, 20), cuadAscuas, 0, i * 200));
                            }
                        }
                        // Rewards of type 2 or higher are reported at once, with the origami state
                        // they came from.
                        if (pw.Tipo > 1)
                            avisaRecompensa(pw.Tipo, pw.EstadoOrigami);
                    }
                }
                #endregion
            }
            #region ControlaElComportamientoDeLasAscuas
            // Ammo embers travel to Posiciones.recParaRecargarmielitos and POW embers travel to
            // Posiciones.recCollPOW. Each one raises a single-unit reward when it arrives, then
            // dies.
            foreach (AscuasPow ascAct in listaAscuasAMMO)
            {
                if (ascAct.Vivo)
                {
                    ascAct.Update(gameTime);
                    if (ascAct.RecColl().Intersects(Posiciones.recParaRecargarmielitos))
                    {
                        ascAct.Vivo = false;
                        avisaRecompensa(1, 1); //tipo 1 (ammo) estado del origami es indiferente

                    }
                }
            }
            foreach (AscuasPow ascAct in listaAscuasPOW)
            {
                if (ascAct.Vivo)
                {
                    ascAct.Update(gameTime);
                    if (ascAct.RecColl().Intersects(Posiciones.recCollPOW))
                    {
                        ascAct.Vivo = false;
                        avisaRecompensa(0, 1); //tipo 0 (pow estado = 1 siempre)
                    }
                }
            }
            #endregion
            #region ComprobacionColoresYArdientes
            // In both branches the argument works out to false. The squadron's result alone
            // decides whether the burning sound starts or stops.
            if (origamisArdiendo)
            {
                if (!Comprueba_Ardiendo(!origamisArdiendo))
                {
                    Music.StopArdiendo();
                    origamisArdiendo = false;
                }
            }
            else
            {
                if (Comprueba_Ardiendo(origamisArdiendo))
                {
                    Music.InciaArdiendo();
                    origamisArdiendo = true;
                }
            }
            #endregion


            if (congratulations)
            {
                // Both congratulation calls run on every frame once the flag is set.
                disparoPow4.ActivaPow4Congrat(gestorGallina.DamePosGallina());
                gestorGallina.ActivaCongratulations();
            }
            // Publishes whether Pow3 or Pow4 is running. MueveGallina and DisparaMielito test the
            // same condition locally.
            if (disparoPow3.Activo || disparoPow4.Activo)
                Posiciones.HayPowActivo3_4 = true;
            else
                Posiciones.HayPowActivo3_4 = false;
            gestorExplosionesMielitos.Update(gameTime);
        }
        public void ActivaCongratulations()
        {
            // Only sets the flag; the effects start on the next Update.
            congratulations = true;
        }

        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Draw order decides the layering: the point helper, specials, angels and embers come
            // first, then the chicken and bosses, then the squadron, honey shot and rewards, and
            // explosions last.
            asistentePuntosDisparoJugador.Draw(spriteBatch);
            #region Pintado gallina y sus cositas.
            // Debug view of the reload rectangle, shown only when collision painting is turned on.
            if (Posiciones.pintaRecColisiones)
            {
                spriteBatch.Draw(texChivato, recParaRecargarmielitos, Color.Black);
            }
            #region PintaPOWNoSePuedeUsarAun
            disparoPow3.Draw(spriteBatch, texChivato);
            disparoPow4.Draw(spriteBatch);
            #endregion

            #endregion

            foreach (Angel anguelito in listaAngeles)
            {
                anguelito.Draw(spriteBatch, texAngel);
            }
            foreach (AscuasPow acscu in listaAscuasAMMO)
            {
                AscuasPow ascuAct = acscu;
                if (ascuAct.Vivo)
                {
                    ascuAct.Draw(spriteBatch);
                }
            }
            foreach (AscuasPow acscu in listaAscuasPOW)
            {
                AscuasPow ascuAct = acscu;
                if (ascuAct.Vivo)
                {
                    ascuAct.Draw(spriteBatch);
                }
            }
            // Before the final boss is fully finished, the bosses are drawn after the chicken.
            // Afterwards the order flips, so the chicken and the debris are drawn after the
            // bosses.
            if(!gestorBosses.bossFinal.EstaFritoDelTodo())
            {
                gestorExplosionesMielitos.Draw_Trozos(spriteBatch, gameTime);
                gestorGallina.Draw(spriteBatch);
                gestorBosses.Draw(spriteBatch);
            }
            else
            {
                gestorBosses.Draw(spriteBatch);
                gestorExplosionesMielitos.Draw_Trozos(spriteBatch, gameTime);
                gestorGallina.Draw(spriteBatch);
            }
            #region RodeoDeOrigamis
            escuadronOrigamis.Draw(spriteBatch, texOrigami, texChivato/*recuadro papelera*/, texturePop, texturePopDown, cuadArdiendo);
            disparoMielitoNormal.Draw(spriteBatch, texChivato);
            #endregion
            foreach (PowRecompensa recomp in ListaRecompensas)
            {
                recomp.Draw(spriteBatch);
            }
            gestorExplosionesMielitos.Draw_Explosiones(spriteBatch);
        }

        /// <summary>
        /// Always forwards true as the second argument, whatever the boss manager passed.
        /// </summary>
        void gestorBosses_origamiImpactadoSumaPuntos(Origami origamiArg, bool esArana)
        {
            origamiImpactadoSumaPuntos(origamiArg, true);
        }

        /// <summary>
        /// The sender is cast to Origami, so this handler expects the squadron to pass the downed
        /// origami as sender. Points are raised first, with false as the second argument.
        /// </summary>
        void escuadronOrigamis_OrigamiDownMiraPuntos(object sender, EventArgs e)
        {
            Origami temporalOrigami = (Origami)sender;
            origamiImpactadoSumaPuntos(temporalOrigami, false);
            if (temporalOrigami.SinFuerza())
            {

                // When the origami is out of strength, its state plus one goes to the player
                // counter. A non-zero return raises the unlock event and gives a level-3 shield.
                int puntos = DatosJugador.AumentaContador((((temporalOrigami.EstadoOrigami())) + 1));
                if (puntos != 0)
                {
                    sacaElBiomboDisfrazUnlocked(puntos);
                    gestorGallina.ActivaEscudo(3);
                }
            }
            // A dead origami plays a sound and leaves an angel at its position, moving at the
            // origami's speed.
            if (!temporalOrigami.EstaVivo())
            {
                Music.MuerteAngelito();
                listaAngeles.Add(new Angel(new Vector2(temporalOrigami.GetPosX(), temporalOrigami.GetPosY()),
                    temporalOrigami.VelocidadOrigami));
            }
        }

        void escuadronOrigamis_qElJapoHagaOrigamis(bool derecha)
        {
            // A request with false also stops squadron shooting before it is forwarded.
            if (!derecha)
                escuadronOrigamis.SePuedeDisparar = false;
            qElJapoHagaOrigamis(derecha);
        }
        void disparoMielitoNormal_mielitoNoImpactadoAvisaArriba()
        {
            mielitoNoImpactadoResetHitCounter();
        }
        /// <summary>
        /// The wave starts in this order: the player is unlocked, old enemy shots are cleared,
        /// shooting is enabled, the regroup flag is cleared (which turns on contact checks in
        /// Update), sentinels are reset, the squadron starts walking, the drawer reset event is
        /// raised, and the wave is marked active.
        /// </summary>
        void escuadronOrigamis_listosParaAtacar(object sender, EventArgs e)
        {
            permiteUIMoverPlayer(true);
            escuadronOrigamis.listaDisparosMalos.Clear();
            escuadronOrigamis.SePuedeDisparar = true;
            escuadronOrigamis.Mirando_A_verSiEstanTodosReagrupado = false;
            escuadronOrigamis.ReseteaCentinelas();
            escuadronOrigamis.EchalosAndar();
            avisaCajonResetParaqueseLlene(this, null);
            elEscuadronEstaActivo = true;
            Music.PlayJugando();
        }
        /////////////////////////////////////////////////////////////////
        ///
        ///  FUNCIONES PUBLICAS DE LA CLASE
        ///
        ////////////////////////////////////////////////////////////////
        public void InitializeCapaAccion()
        {
            // Prepares the layer for a new wave without a full reset. Angels and rewards are
            // cleared, burning shots are turned off (counter back to 4), the specials stop,
            // squadron shooting is blocked, and every origami loses its fire and danger.
            listaAngeles.Clear();
            ListaRecompensas.Clear();
            contadorDisparosPow2 = 4;

            disparoMielitoNormal.ResetParaPow3();
            disparoPow3.Reset();
            disparoPow4.Activo = false;

            escuadronOrigamis.SePuedeDisparar = false;

            Origami origAct;
            Origami[,] elArray = escuadronOrigamis.arrayOrigamis;
            for (int i = elArray.GetLowerBound(0); i <= elArray.GetUpperBound(0); i++)
            {
                for (int j = elArray.GetLowerBound(1); j <= elArray.GetUpperBound(1); j++)
                {
                    origAct = elArray[i, j];
                    origAct.Ardiendo = false;
                    origAct.AnulaPeligro();
                }
            }
        }

        /// <summary>
        /// A shot is fired only when no honey shot is in flight and neither special is active.
        /// </summary>
        public void DisparaMielito()
        {
            if(!disparoMielitoNormal.Vivo && !disparoPow3.Activo && !disparoPow4.Activo)
            {
                // After Pow2 sets the counter to 0, the next three shots raise it to 1, 2 and 3
                // and burn. The fourth raises it to 4 and is normal.
                contadorDisparosPow2++;
                if (contadorDisparosPow2 <= 3)
                {
                    Music.MielitoOnFire(contadorDisparosPow2);
                    disparoMielitoNormal.Mielito_isOnFire = true;
                }
                else
                    disparoMielitoNormal.Mielito_isOnFire = false;
                Vector2 posInicio;
                posInicio = new Vector2();
                posInicio = gestorGallina.DamePosParaDisparoMielito();
                int haciaDondeVa;
                // Direction is passed as +1 when the chicken faces right and -1 otherwise.
                if (gestorGallina.MiraDrch())
                    haciaDondeVa = 1;
                else
                    haciaDondeVa = -1;

                disparoMielitoNormal.ActivaDisparo(posInicio, haciaDondeVa);
                gestorGallina.AnimaGallinaPorDisparo();
                mielitoDisparado(this,null);
            }
            
        }

        public void CambiaVelocidadMielitos(int nuevaVelociadad)
        {
            velocidadMielito = nuevaVelociadad;
        }
        /// <summary>
        /// Full reset for a new game. It clears the shot helper, burning shots, wave state, enemy
        /// shots, active shots, every origami, the chicken, the squadron and rewards. Unlike
        /// InitializeCapaAccion, it leaves angels and embers untouched.
        /// </summary>
        public void ResetNewGame()
        {
            asistentePuntosDisparoJugador.Reset();
            contadorDisparosPow2 = 4;
            elEscuadronEstaActivo = false;

            escuadronOrigamis.listaDisparosMalos.Clear();

            disparoMielitoNormal.Vivo = false;
            disparoPow3.Activo = false;
            disparoPow4.Activo = false;

            Origami origAct;
            Origami[,] elArray = escuadronOrigamis.arrayOrigamis;
            for (int i = elArray.GetLowerBound(0); i <= elArray.GetUpperBound(0); i++)
            {
                for (int j = elArray.GetLowerBound(1); j <= elArray.GetUpperBound(1); j++)
                {
                    origAct = elArray[i, j];
                    origAct.ResetNewGame();
                }
            }
            gestorGallina.ResetNewGame();
            escuadronOrigamis.ResetNewGame();
            ListaRecompensas.Clear();
        }
        public bool ElEscuadronEstaActivo
        {
            get { return elEscuadronEstaActivo; }
            set { elEscuadronEstaActivo = value; }
        }

        /// <summary>
        /// Sets a flag that nothing in this class reads, fills the squadron with weight, speed and
        /// shot factors of 1, and plays the creation music.
        /// </summary>
        public void GOGOGOGO()
        {
            pulsadoLlenaParaPrueba = true;
            escuadronOrigamis.LlenaEscuadron(1, 1, 1);
            Music.PlayCreando();
        }

        /// <summary>
        /// Contact by an origami or its shot triggers a regroup, blocks player movement and takes a
        /// life without movement.
        /// </summary>
        public void OrigamiTocaJugador()
        {
            escuadronOrigamis.Reagrupa();
            permiteUIMoverPlayer(false);
            ImpactaGallina(false);
        }
        public void LlenaEscuadron(float argPeso, float argVelo, float argDisparos)
        {
            escuadronOrigamis.LlenaEscuadron(argPeso, argVelo, argDisparos);

        }
        /// <summary>
        /// True while the current honey shot is a burning shot.
        /// </summary>
        public bool HayPow2()
        {
            if (disparoMielitoNormal.Mielito_isOnFire)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Levels 1 and 2 act at once through the shield (and Pow2 for level 2). Levels 3 and 4
        /// only launch the special shot, and the effect starts later through the chicken's event.
        /// Any other level does nothing.
        /// </summary>
        public void lanzaPow(int estadoPow)
        {
            switch (estadoPow)
            {
                case 1:
                    //se activan el escudo 
                    gestorGallina.ActivaEscudo(estadoPow);
                    DatosJugador.pow1Veces++;
                    Music.Shield();
                    break;
                case 2:
                    //se activan el escudo y el disparo triple son interruptibles 

                    gestorGallina.ActivaEscudo(estadoPow);
                    Pow2();
                    DatosJugador.pow2Veces++;
                    break;
                case 3:
                    //lanzan los especiales,, no son interruptibles.
                    LanzaMielitoPow3_4(estadoPow);
                    DatosJugador.pow3Veces++;
                    Music.UsaPow3();
                    break;
                case 4:
                    LanzaMielitoPow3_4(estadoPow);
                    DatosJugador.pow4Veces++;
                    Music.ChickenFlame();
                    break;
            }
        }
        /// <summary>
        /// Restarts the burning-shot count. If a shot is already in flight, it becomes the first
        /// burning shot, so only two more burning shots follow.
        /// </summary>
        void Pow2()
        {
            contadorDisparosPow2 = 0;
            if (disparoMielitoNormal.Vivo)
            {
                contadorDisparosPow2++;
                Music.MielitoOnFire(contadorDisparosPow2);
                disparoMielitoNormal.Mielito_isOnFire = true;
            }

        }
        void LanzaMielitoPow3_4(int estadoPow)
        {
            gestorGallina.LanzaMielito(estadoPow);
        }
        /// <summary>
        /// Shields the chicken at level 3, starts the Pow3 shot from the chicken's shot origin and
        /// turns the chicken.
        /// </summary>
        void Pow3(int estadoPow)
        {
            gestorGallina.ActivaEscudo(estadoPow);
            disparoPow3.Vivo(gestorGallina.DamePosParaDisparoMielito());
            gestorGallina.Gira();
        }
        /// <summary>
        /// Same sequence as Pow3, with a level-4 shield and the Pow4 flame.
        /// </summary>
        void Pow4(int estadoPow)
        {
            gestorGallina.ActivaEscudo(estadoPow);
            disparoPow4.ActivaPow4(gestorGallina.DamePosParaDisparoMielito());
            gestorGallina.Gira();
            
        }
        /// <summary>
        /// The reward is placed at the origami's position, with a random roll from 0 to 99 and the
        /// origami's current state.
        /// </summary>
        void AnadeRecompensa(Origami Orig)
        {
            ListaRecompensas.Add(new PowRecompensa(new Vector2(Orig.GetPosX(), Orig.GetPosY()), rnd.Next(0, 100),
                Orig.EstadoOrigami(), texAMMORecompensa, TexPowRecompensa, texCorazon, texEstatua1, texEstatua2, cuadDestello));
        }
        /// <summary>
        /// Builds a list of live origamis in grid order, then on a successful roll adds one enemy
        /// shot at a randomly chosen live origami, carrying that origami's state.
        /// </summary>
        void DisparadorMalos()
        {
            /// Aqui se generan los proyectiles aleatoriamente.
            /// 
            Origami[] ArrayVivos = new Origami[100];
            int j = 0;
            for (int i = 0; i < escuadronOrigamis.DimeColumnas(); i++)
            {
                for (int q = 0; q < escuadronOrigamis.DimeFilas(); q++)
                {
                    if (escuadronOrigamis[i, q].EstaVivo())
                    {
                        ArrayVivos[j] = escuadronOrigamis[i, q];
                        j++;
                    }
                }
            }
            // No shot is fired when every origami is dead, because j stays 0.
            if (j > 0 && (rnd.Next(0, 1000)) < probabilidadDisparoMalo)
            {
                Origami origElegido = ArrayVivos[rnd.Next(0, j)];
                listaDisparosMalos.Add(new DisparoMalos(texDisparoMalo, new Vector2(origElegido.GetPosX(), origElegido.GetPosY()), origElegido.EstadoOrigami()));
            }
        }
        #region ComprueboColisionesConFinalBossGallinaRobot
        /// <summary>
        /// Maps the final boss's ray key to fixed X bands of the chicken's position. Key 0 means no
        /// rays and returns false, and keys outside 1 to 8 also return false.
        /// </summary>
        bool MirameHombreAverSiLosPutosRayosLeDanALaGallina()
        {
            int QuienMeDaPalante = gestorBosses.bossFinal.gestorRayosFinalBoss.ClaveNumericaLugarDondeDanLosRayos();
            if (QuienMeDaPalante == 0) 
                return false;
            else
            {
                int posActualEnAncho = (int)gestorGallina.DamePosGallina().X;
                switch (QuienMeDaPalante)
                {
                    case 1:
                        // Key 1 covers two bands. An X of 300 or 700 is hit, while 500, or exactly
                        // 335, is not, because both ends of each band are excluded.
                        if (posActualEnAncho > 85 && posActualEnAncho < 335 || posActualEnAncho > 695 && posActualEnAncho < 958)
                            return true;
                        break;
                    case 2:
                        if (posActualEnAncho > 220 && posActualEnAncho < 466 || posActualEnAncho > 568 && posActualEnAncho < 800)
                            return true;
                        break;
                    case 3:
                        if (posActualEnAncho > 355 && posActualEnAncho < 658)
                            return true;
                        break;

                    case 4:
                        if (posActualEnAncho > 85 && posActualEnAncho < 385)
                            return true;
                        break;
                    case 5:
                        if (posActualEnAncho > 240 && posActualEnAncho < 520)
                            return true;
                        break;
                    case 6:
                        if (posActualEnAncho > 355 && posActualEnAncho < 658)
                            return true;
                        break;
                    case 7:
                        if (posActualEnAncho > 530 && posActualEnAncho < 780)
                            return true;
                        break;
                    case 8:
                        if (posActualEnAncho > 652 && posActualEnAncho < 958)
                            return true;
                        break;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Vibration and the hurt animation always happen. A life is lost only outside god mode.
        /// </summary>
        void ImpactaGallina(bool sePuedeMover)
        {
            Vibracion.VibraPorVida();
            gestorGallina.TeHanHechoPupita();
            #region RestaVidaGalli
            if (!Posiciones.ModoDios)
            {
                quitaVida(sePuedeMover);
            }

            #endregion
        }

        /// <summary>
        /// Passes straight through to the squadron's burning check.
        /// </summary>
        bool Comprueba_Ardiendo(bool MiraSiArden_oNO)
        {
            return escuadronOrigamis.CompruebaSiEstanArdiendo(MiraSiArden_oNO);
        }

        /// <summary>
        /// Movement requests are ignored while Pow3 or Pow4 is active, so the chicken stays in
        /// place during the specials.
        /// </summary>
        internal void MueveGallina(bool p)
        {
            if(!disparoPow3.Activo && !disparoPow4.Activo)
                gestorGallina.MueveGallina(p);
        }
    }
}

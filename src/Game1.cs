/*
 * Sets up the game window and runs the scene flow: a start scene, then menu, play, pause, credits,
 * a transition layer and a learning mode, all registered as XNA game components and switched by
 * toggling Enabled and Visible. Only the start scene is built in Initialize. The other scenes,
 * plus their music and costumes, are built on a background thread that sets a flag when it is
 * done. Update polls that flag so the start scene can move on. Scene events land in the handlers
 * at the bottom, which hand control from one scene to the next. In trial mode Update and Draw also
 * time a one-off boss launch and draw a warning banner before it.
 */
#region Using Statements
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
#endregion

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        #region variables reloj
        /// <summary>
        /// Play clock built by hand in Update from the elapsed milliseconds of each frame. No other
        /// code in this class reads it.
        /// </summary>
        private int segundos = 0, minutos = 0, milisec = 0;
        #endregion
        GraphicsDeviceManager graphics;
        public static SpriteBatch spriteBatch;

        /// <summary>
        /// Background thread that runs MiInitialize. It stays null until the start scene raises
        /// cargaToLaManteca, and Update uses that null check to know whether loading has begun.
        /// </summary>
        Thread hiloCarga;

        GamerServicesComponent gamerServices;

        /// <summary>
        /// Every scene but escenaInicio stays null until MiInitialize has run on the loader thread,
        /// so handlers that use them only work once loading has finished.
        /// </summary>
        EscenaMenu escenaMenu = null;
        EscenaJugando escenaJugando = null;
        EscenaIntermedia escenaIntermedia = null;
        EscenaInicio escenaInicio = null;
        EscenaPausa escenaPausa = null;
        EscenaCreditos escenaCreditos = null;
        EscenaJugandoLearningSchool escenaJugandoLearning = null;

        IAsyncResult cargado;

        /// <summary>
        /// Set to true as the last step of MiInitialize on the loader thread. Update reads it to
        /// mark the start scene as loaded and to join the thread.
        /// </summary>
        bool cargadorrr = false;
        bool hemosPasadoEscenaInicio = false;

        #region Variables Boss Demo
        /// <summary>
        /// Trial-mode boss timer. contadorBossDemo collects play milliseconds until it reaches
        /// TiempoLanzarBossDemo. Then hayQlanzarBossDemo is set, and SeHalanzadoBoss makes sure the
        /// launch is tried only once.
        /// </summary>
        int contadorBossDemo = 0;
        bool hayQlanzarBossDemo = false;
        int TiempoLanzarBossDemo = 408000;//6min 48seg
        bool SeHalanzadoBoss = false;
        #endregion

        #region variables press Start
        int indicadorTextoActivo = 0;

        SpriteFont fuente;
        /// <summary>
        /// Letter spacing for the boss banner. In trial mode it bounces between 33 and 55, moving
        /// sumadorSeparacion (±1) per step, with one step about every 1000 / FPS_pressStart ms.
        /// </summary>
        int separacionPressStart = 35;
        float zoom = 0.5f;
        int increaseAumentadorSeparacionPressStar = 0;
        int FPS_pressStart = 32;
        int sumadorSeparacion = 1;
        string bossincoming = "Boss Incoming!!!";
        #endregion
        #region Constructora
        /// <summary>
        /// Back buffer of 1280x720. Draw centres text with a hard-coded x of 640, which depends on
        /// this width.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.ApplyChanges();
            
    
        }
        #endregion
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
           
            // Gamer services must be added as a component so the Guide and profiles work. Update
            // still calls it directly while the Guide is visible.
            gamerServices = new GamerServicesComponent(this);
            Components.Add(gamerServices);

            // Static helpers (positions, buttons, glyph drawing, player data, music, candelabra
            // shadow) are set up before the first scene is built.
            Posiciones.initialize(graphics);
            Botones.InitialiceBotones(Content.Load<Texture2D>("Botones"), Content.Load<Texture2D>("CartelAzul"), Content.Load<Texture2D>("BotonXEstrella"), Content.Load<Texture2D>("CuadriculaBotonX"));
            MiDrawString.Init_miDrawString(this, "CuadriculaNumerosLetras");
            DatosJugador.Initialice();
            Music.LoadMusic(this);
            SombraCandelabro.Initialize(this);

            MiContentManager.InitializeMiContentManager(this);
            // The start scene is the only scene built on the main thread. Its events start the
            // loader, move on to the menu, or exit.
            escenaInicio = new EscenaInicio(this);
            escenaInicio.cargaToLaManteca += new EventHandler(escenaInicio_cargaToLaManteca);
            escenaInicio.avanzaMenuInico += new EventHandler(escenaInicio_avanzaMenuInico);
            escenaInicio.salir += new EventHandler(escenaInicio_salir);
            GestorPlayerYMandos.JugadorDesconectado += new EventHandler(GestorPlayerYMandos_JugadorDesconectado);
            Components.Add(escenaInicio);
            escenaInicio.Enabled = true;
            escenaInicio.Visible = true;
            // Components must be added before base.Initialize, because XNA's Game.Initialize
            // initializes the components already in the collection.
            base.Initialize();
        }
        /// <summary>
        /// Raised when the active player's controller or profile goes away. It brings in the black
        /// transition back to the menu, closes pause, hides the slot machine and plays the intro
        /// music.
        /// </summary>
        void GestorPlayerYMandos_JugadorDesconectado(object sender, EventArgs e)
        {
            escenaIntermedia.SacaPantallaNegra(false);
            escenaPausa.Visible = false;
            escenaPausa.Enabled = false;
            escenaIntermedia.OcultaMaquinaTragaperras();
            Music.PlayInicio();
        }

        void escenaInicio_salir(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Starts loading the remaining scenes on a new thread, so the start scene keeps updating
        /// and drawing while they load.
        /// </summary>
        void escenaInicio_cargaToLaManteca(object sender, EventArgs e)
        {
           
            hiloCarga = new Thread(MiInitialize);
            hiloCarga.Start();

        }

        /// <summary>
        /// Runs on the loader thread. It loads menu and in-game music and costumes, builds the
        /// scenes, wires up every scene event to the handlers below, and adds the scenes to
        /// Components hidden and disabled. The flag cargadorrr is set only after all of this, so
        /// Update sees a finished set of scenes.
        /// </summary>
        public void MiInitialize()
        {
            Music.LoadMemu();
            Music.LoadInGame();

            Disfraces.LoadDisfraces(this);
            escenaJugando = new EscenaJugando(this);
            escenaMenu = new EscenaMenu(this);
            escenaMenu.goPlay += new EventHandler(escenaMenu_goPlay);
            escenaMenu.sacaCreditos += new EventHandler(escenaMenu_sacaCreditos);
            escenaMenu.GoExit += new EventHandler(escenaMenu_GoExit);
            escenaJugando.goMenu += new EventHandler(escenaJugando_goMenu);
            escenaJugando.sacaMaquinaFuera += new EventHandler(escenaJugando_sacaMaquinaFuera);
            escenaJugando.Pausa += new EventHandler(escenaJugando_Pausa);
            escenaJugando.eventoEstoyArribaYa += new EventHandler(escenaJugando_eventoEstoyArribaYa);
            escenaJugando.GameOver += new EventHandler(escenaJugando_GameOver);
            escenaIntermedia = new EscenaIntermedia(this);
            escenaIntermedia.pantallaCubierta += new DelegadoMoverGallina(escenaIntermedia_pantallaCubierta);
            escenaIntermedia.datosNuevaOleada += new DelegadoDevolverDatosNuevaOlada(escenaIntermedia_datosNuevaOleada);
            escenaIntermedia.teAvisoQEstoyEnMedio += new EventHandler(escenaIntermedia_teAvisoQEstoyEnMedio);
            escenaIntermedia.ultimaSalidaMaquinaParaGameOver += new EventHandler(escenaIntermedia_ultimaSalidaMaquinaParaGameOver);
            escenaIntermedia.avisaPantallaDestellada += new EventHandler(escenaIntermedia_avisaPantallaDestellada);
            escenaPausa = new EscenaPausa(this);
            escenaPausa.GoBackMenu += new EventHandler(escenaPausa_GoBackMenu);
            escenaPausa.Resume += new EventHandler(escenaPausa_Resume);
            escenaCreditos = new EscenaCreditos(this);
            escenaCreditos.sacaDeEscena += new EventHandler(escenaCreditos_sacaDeEscena);
            escenaCreditos.Enabled = false;
            escenaCreditos.Visible = false;
            // XNA draws components in ascending DrawOrder. The start scene (1) is drawn first,
            // then menu (2), play (3), credits (4) and pause (5), with the transition layer (6) on
            // top.
            escenaMenu.DrawOrder = 2;
            escenaJugando.DrawOrder = 3;
            escenaCreditos.DrawOrder = 4;
            escenaIntermedia.DrawOrder = 6;
            escenaPausa.DrawOrder = 5;
            escenaInicio.DrawOrder = 1;

            escenaPausa.Enabled = false;
            escenaPausa.Visible = false;

            escenaMenu.Enabled = false;
            escenaMenu.Visible = false;

            escenaJugando.Enabled = false;
            escenaJugando.Visible = false;

            escenaIntermedia.Visible = false;
            escenaIntermedia.Enabled = false;
            escenaInicio.Visible = true;

            Components.Add(escenaMenu);
            Components.Add(escenaJugando);
            Components.Add(escenaCreditos);
            Components.Add(escenaIntermedia);
            Components.Add(escenaPausa);
            escenaMenu.DrawOrder = 2;
            escenaJugando.DrawOrder = 3;
            escenaCreditos.DrawOrder = 4;
            escenaIntermedia.DrawOrder = 6;
            escenaPausa.DrawOrder = 5;
            escenaInicio.DrawOrder = 1;

            escenaPausa.Enabled = false;
            escenaPausa.Visible = false;

            escenaMenu.Enabled = false;
            escenaMenu.Visible = false;

            escenaJugando.Enabled = false;
            escenaJugando.Visible = false;

            escenaIntermedia.Visible = false;
            escenaIntermedia.Enabled = false;
            escenaInicio.Visible = true;
            
            // The learning-mode scene is built empty. escenaIntermedia_pantallaCubierta fills in
            // its background, hen, letters and shots from the clones kept in Posiciones.
            escenaJugandoLearning = new EscenaJugandoLearningSchool(this);
            escenaJugandoLearning.Enabled = false;
            escenaJugandoLearning.Visible = false;
            Components.Add(escenaJugandoLearning);
            
            cargadorrr = true;
            // Replaces the second shared Random in Posiciones once loading is over.
            Posiciones.random2 = new Random();
        }

        void escenaMenu_GoExit(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Swaps in a new play scene for each new game. The old one is taken out of Components and
        /// disposed. A new one is created, its five events are hooked to the same handlers as in
        /// MiInitialize, and it is added hidden with DrawOrder 2. Pause is put back into pause
        /// mode, not game-over mode.
        /// </summary>
        private void ReiniciaEscenaJugando()
        {
            escenaPausa.Pausa = true;
            escenaPausa.ActivoUI = true;
            Components.Remove(escenaJugando);
            escenaJugando.Dispose();
            escenaJugando = new EscenaJugando(this);
            escenaJugando.Enabled = false;
            escenaJugando.Visible = false;
            // The new instance has no subscribers, so without these lines menu, game-over, pause
            // and slot-machine events would go nowhere.
            escenaJugando.goMenu += new EventHandler(escenaJugando_goMenu);
            escenaJugando.GameOver += new EventHandler(escenaJugando_GameOver);
            escenaJugando.sacaMaquinaFuera += new EventHandler(escenaJugando_sacaMaquinaFuera);
            escenaJugando.Pausa += new EventHandler(escenaJugando_Pausa);
            escenaJugando.eventoEstoyArribaYa += new EventHandler(escenaJugando_eventoEstoyArribaYa);
            escenaJugando.DrawOrder = 2;
            Components.Add(escenaJugando);

            escenaJugando.ResetParaNewGame();


        }

        /// <summary>
        /// Credits do not open at once. The menu is frozen and the transition flashes, and
        /// escenaIntermedia_avisaPantallaDestellada then shows the credits.
        /// </summary>
        void escenaMenu_sacaCreditos(object sender, EventArgs e)
        {
            escenaMenu.Enabled = false;
            escenaIntermedia.ActivaDestello();
        }

        /// <summary>
        /// Leaving the credits starts the black transition back to the menu, unless a transition is
        /// already on screen.
        /// </summary>
        void escenaCreditos_sacaDeEscena(object sender, EventArgs e)
        {
            if (!escenaIntermedia.PantallaActiva())
            {
                escenaIntermedia.SacaPantallaNegra(false);
                escenaMenu.ActualizaMenuDespuesVolverInGame(false);
            }
        }


        /// <summary>
        /// Returns to the menu through the black transition.
        /// </summary>
        void gestorBosses_Congratulations(object sender, EventArgs e)
        {
            escenaIntermedia.SacaPantallaNegra(false);
        }

        #region LoadContent
        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Font loaded here. The banner in Draw uses MiDrawString, not this font.
            fuente = Content.Load<SpriteFont>("fuente0");
        }
        #endregion

        #region UnloadContent
        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }
        #endregion

        #region Update
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            
            #region contador reloj
            // Once 1000 ms have built up the counter is set to 0, not reduced by 1000, so the
            // surplus is dropped. For example, 990 + 33 = 1023 becomes 0, and segundos goes up by
            // one.
            milisec += gameTime.ElapsedGameTime.Milliseconds;
            if (milisec >= 1000)
            {
                milisec = 0;
                segundos++;
                if (segundos >= 60)
                {
                    segundos = 0;
                    minutos++;
                }
            }
            #endregion

            // Player data, vibration, storage-device changes and the signed-in check run every
            // frame, even while the Guide is open.
            DatosJugador.Update(gameTime);
            Vibracion.Update(gameTime);
            DatosJugador.UpdatePosibleChangeSaveDevice();
            GestorPlayerYMandos.MiraSi_JugadorActualSigned();
            // While playing, if the controller is gone the game pauses by itself. The sender value
            // 1 is not read by the pause handler.
            if (!escenaInicio.Visible && escenaJugando.Enabled)
            {
                if (!GestorPlayerYMandos.MandoConectado())
                    escenaJugando_Pausa(1, null);

            }
            GestorPlayerYMandos.CompruebaSitienesQLanzaMensajeFalloSinPerfil();
            // While the Guide overlay is up, only gamer services are updated. Music, loader
            // polling, play-time tracking and the trial logic all wait. base.Update still runs
            // after this.
            if (Guide.IsVisible)
            {
                gamerServices.Update(gameTime);
            }
            else
            {
                Music.UpdateAudioEngine();
                Music.Update(gameTime);

              

                // Once the loader has set cargadorrr, the start scene is told that loading is
                // done. Join returns at once when the thread has ended, and this check repeats
                // every frame after that.
                if (hiloCarga != null)
                {
                    if (cargadorrr) 
                    {
                        escenaInicio.Cargado = true;
                        hiloCarga.Join();
                    }
                }
                // Total play time counts only while the play scene is enabled and pause is not
                // shown. Pause and game over both set escenaJugando.Enabled to false.
                if (escenaPausa != null && escenaJugando!=null)
                {
                    if (escenaJugando.Enabled && !escenaPausa.Visible)
                    {
                        DatosJugador.tiempoTotalJuego += gameTime.ElapsedGameTime;
                    }
                }
                // Trial mode only. Banner spacing steps every 1000 / 32 = 31 ms (integer
                // division). For example, from 55 it goes to 56, is clamped back to 55, and the
                // direction flips.
                if (Guide.IsTrialMode)
                {
                    this.increaseAumentadorSeparacionPressStar += gameTime.ElapsedGameTime.Milliseconds;
                    if (this.increaseAumentadorSeparacionPressStar >= 1000 / this.FPS_pressStart)
                    {
                        this.increaseAumentadorSeparacionPressStar = 0;
                        this.separacionPressStart += this.sumadorSeparacion;
                        if (this.separacionPressStart > 55)
                        {
                            this.separacionPressStart = 55;
                            this.sumadorSeparacion *= -1;
                        }
                        if (this.separacionPressStart < 33)
                        {
                            this.separacionPressStart = 33;
                            this.sumadorSeparacion *= -1;
                        }
                    }

                    #region lanzarBoss en DEMO

                    // Counts up to 408000 ms (6 min 48 s). When it gets there the counter goes
                    // back to 0 and stops, so the banner in Draw disappears.
                    if (!this.hayQlanzarBossDemo)
                    {

                        this.contadorBossDemo += gameTime.ElapsedGameTime.Milliseconds;
                        if (this.contadorBossDemo >= TiempoLanzarBossDemo)
                        {
                            this.contadorBossDemo = 0;
                            hayQlanzarBossDemo = true;

                        }


                    }
                    else
                    {
                        if (!SeHalanzadoBoss)
                        {

                            // Waits until the play scene is ready and the slot machine is hidden.
                            // A boss is only spawned if no boss fight is in progress and no boss
                            // has come out yet. SeHalanzadoBoss is set either way, so there is
                            // only one try.
                            if (escenaJugando.Preparada() && !escenaIntermedia.MaquinaVisible())
                            {
                                if(!Posiciones.EstamosEnBoss && Posiciones.BoosesQHanSalido==0)
                                    escenaJugando.SacamosBossPorDemo();

                                SeHalanzadoBoss = true;
                            }


                        }

                    }

                    #endregion

                }
            }

            base.Update(gameTime);
        }
        #endregion	

        #region Draw
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // base.Draw draws all scene components first, so the banner below ends up on top of
            // them.
            GraphicsDevice.Clear(Color.CornflowerBlue);

            base.Draw(gameTime);
            if (escenaMenu != null)
            {
                spriteBatch.Begin();
                #region cartel DemoMode
                // The warning shows only in the last 6000 ms before the trial boss timer fires
                // (counter above 402000), and only while that boss has not been launched.
                if (contadorBossDemo > TiempoLanzarBossDemo - 6000 && !SeHalanzadoBoss)
                {
                    // Centred on x = 640 by taking away half the text width at the current spacing
                    // and zoom, 650 px down the screen.
                    MiDrawString.DrawStringAzul(spriteBatch, bossincoming, new Vector2(640 - MiDrawString.LargoCadena(bossincoming, separacionPressStart, this.zoom) / 2, 650), separacionPressStart, this.zoom, Color.White, 0f);
                }
                #endregion


                spriteBatch.End();

            }
         
        }
        #endregion
        #region Métodos de ayuda
        void escenaJugando_eventoEstoyArribaYa(object sender, EventArgs e)
        {
            escenaIntermedia.ActivaDestello();
        }
        void escenaJugando_goMenu(object sender, EventArgs e)
        {
            escenaMenu.ActualizaMenuDespuesVolverInGame(false);
            escenaIntermedia.SacaPantallaNegra(false);
            Music.PlayInicio();
        }
        /// <summary>
        /// Pause opens only when the slot machine is hidden. The play scene stays visible behind it
        /// but stops updating.
        /// </summary>
        void escenaJugando_Pausa(object sender, EventArgs e)
        {
            if (!escenaIntermedia.MaquinaVisible())
            {
                Posiciones.vecesSacadoCartelControles = 1;
                escenaPausa.Enabled = true;
                escenaPausa.Visible = true;
                escenaPausa.ActivoUI = true;
                escenaJugando.Enabled = false;
                escenaJugando.Visible = true;
            }
        }
        /// <summary>
        /// The sender must be a boxed Int64 score, or the casts throw. The pause scene is turned
        /// into the game-over screen, with a high-score entry if DatosJugador accepts that score.
        /// </summary>
        void escenaJugando_GameOver(object sender, EventArgs e)
        {
            escenaPausa.Pausa = false;          
            if (DatosJugador.HayentradaHS((Int64)sender))
            { escenaPausa.HayHS = true; escenaPausa.PreparoPorHS((Int64)sender); }
            else
                escenaPausa.HayHS = false;
            escenaPausa.Enabled = true;
            escenaPausa.Visible = true;
            escenaPausa.ActivoUI = true;
            escenaJugando.Visible = true;
            escenaJugando.Enabled = false;
            Posiciones.vecesSacadoCartelControles = 1;
        }
        /// <summary>
        /// The sender is a boxed int. When it is zero or more, player movement is locked while the
        /// slot machine is shown. The value is passed on to the transition layer.
        /// </summary>
        void escenaJugando_sacaMaquinaFuera(object sender, EventArgs e)
        {
            if ((int)sender >= 0)
            {
                escenaJugando.capaAction_permiteUIMoverPlayer(false);
            }
            escenaIntermedia.SacaMaquinaTragaPerras((int)sender);
            Music.PlayHitRuleta();
        }
        /// <summary>
        /// A boolean true sender also resumes the GUI, marks play as ready and lets the player move
        /// again. Any other sender only swaps pause for play.
        /// </summary>
        void escenaPausa_Resume(object sender, EventArgs e)
        {
            if (sender is bool)
            {
                if ((bool)sender)
                {
                    escenaJugando.capaGUI.Continue();
                    escenaJugando.Ready = true;
                    escenaJugando.capaAction_permiteUIMoverPlayer(true);
                }
            }
            escenaPausa.Enabled = false;
            escenaPausa.Visible = false;
            escenaJugando.Enabled = true;
            escenaJugando.Visible = true;
        }
        /// <summary>
        /// Player data is saved on its own thread so the return to the menu does not wait for it.
        /// The bool sender is passed to the menu refresh.
        /// </summary>
        void escenaPausa_GoBackMenu(object sender, EventArgs e)
        {
            escenaPausa.Enabled = false;
            System.Threading.Thread hiloGuarda = new Thread(DatosJugador.Save);
            hiloGuarda.Start();
            escenaMenu.ActualizaMenuDespuesVolverInGame((bool)sender);
            escenaIntermedia.SacaPantallaNegra(false);


        }
        /// <summary>
        /// Raised once the transition's flash covers the screen. It starts the credits music,
        /// resets the credits and hides the play scene.
        /// </summary>
        void escenaIntermedia_avisaPantallaDestellada(object sender, EventArgs e)
        {
            Music.PlayCreditos();
            escenaCreditos.ResetCreditos(true);
            escenaCreditos.Enabled = true;
            escenaCreditos.Visible = true;
            escenaJugando.Enabled = false;
            escenaJugando.Visible = false;
        }



        /// <summary>
        /// Last slot-machine exit before game over: the machine is hidden and the play scene plays
        /// the hen's game-over sequence.
        /// </summary>
        void escenaIntermedia_ultimaSalidaMaquinaParaGameOver(object sender, EventArgs e)
        {
            escenaIntermedia.OcultaMaquinaTragaperras();
            escenaJugando.LanzaLaGallinaParaGameOver();
        }
        /// <summary>
        /// Raised while the transition is halfway through. The play scene is reset between waves,
        /// and movement stays locked until play resumes.
        /// </summary>
        void escenaIntermedia_teAvisoQEstoyEnMedio(object sender, EventArgs e)
        {
            escenaJugando.ResetEntreOleadas();
            escenaJugando.capaAction_permiteUIMoverPlayer(false);
        }

        /// <summary>
        /// Called when the black transition fully covers the screen, so scene swaps stay hidden.
        /// true goes into play and false goes back to the menu.
        /// </summary>
        void escenaIntermedia_pantallaCubierta(bool Go_jugando)
        {
            if (Go_jugando)
            {
                escenaMenu.Enabled = false;
                escenaMenu.Visible = false;
                // A negative LearningSchool value means normal play. Any other value starts the
                // learning scene with the cloned objects kept in Posiciones.
                if (Posiciones.LearningSchool < 0)
                {
                    escenaJugando.Enabled = true;
                    escenaJugando.Visible = true;
                }
                else//estamos jugando en modo aprendizaje
                {
                    escenaJugandoLearning.capaBackGround = Posiciones.CapabackStatica;
                    escenaJugandoLearning.gallina = Posiciones.GestorGallinaClon;
                    escenaJugandoLearning.gestorLetras.tutorial = Posiciones.ClonTutorial;
                    escenaJugandoLearning.mielito = Posiciones.Clondisparomielito;
                    escenaJugandoLearning.Enabled = true;
                    escenaJugandoLearning.Visible = true;

                }
                escenaCreditos.Enabled = false;
                escenaCreditos.Visible = false;
            }
            else
            {
                // The final boss is marked dead so it does not carry over to the next game started
                // from the menu.
                escenaJugando.capaAction.gestorBosses.bossFinal.Vivo = false;
                Music.PlayInicio();
                escenaMenu.Visible = true;
                escenaMenu.Enabled = true;
                escenaJugando.Visible = false;
                escenaJugando.Enabled = false;
                escenaCreditos.Enabled = false;
                escenaCreditos.Visible = false;
                escenaPausa.Enabled = false;
                escenaPausa.Visible = false;
            }
        }

        /// <summary>
        /// Takes the slot machine's results (weight, speed and fire percentages, honey shots,
        /// raised levels, extra life), hides the machine and starts the next wave with them.
        /// </summary>
        void escenaIntermedia_datosNuevaOleada(float porcetPeso, float porceVelocidad, float porceDisp, int mielitos,int[] nivelesSubidos,bool vidaExtra)
        {
            escenaIntermedia.OcultaMaquinaTragaperras();
            escenaJugando.ResetEntreOleadas();
            escenaJugando.DameParaNuevaOleadaLosParametrosParaNuevaOleada(porcetPeso,porceVelocidad,porceDisp,mielitos,nivelesSubidos,vidaExtra);
        }

        /// <summary>
        /// Sets up a new game before the black transition starts. The transition's pantallaCubierta
        /// event later makes the play scene active.
        /// </summary>
        void escenaMenu_goPlay(object sender, EventArgs e)
        {
            Posiciones.vecesSacadoCartelControles = 0;

            #region Dificultades DEMO o juego entero
            if (Guide.IsTrialMode)
            {
                // Demo difficulty: the starting wave weight is drawn from 75 to 94 (the upper
                // bound of Next is exclusive), and the starting fire probability is fixed at 20.
                Posiciones.pesoInicialOleada = Posiciones.random1.Next(75, 95);
                Posiciones.ProbabilidadInicialDisparos = 20f;
            }
            #endregion
            Posiciones.PintamosMaloEnCapaBack = true;
            DatosJugador.partidasTotales++;
            // A new play scene is built first, so the costume and resets below act on the new
            // instance.
            ReiniciaEscenaJugando();
            escenaJugando.Disfraza();
            escenaJugando.ResetEntreOleadas();
            escenaJugando.ResetParaNewGame();
            escenaIntermedia.SacaPantallaNegra(true);
            Music.StopMenu();
        }

        /// <summary>
        /// Moves from the start scene to the menu. It hides the start scene, enables the menu, and
        /// keeps the transition layer active from here on.
        /// </summary>
        void escenaInicio_avanzaMenuInico(object sender, EventArgs e)
        {

            Music.PlayInicio();
            // DrawOrder 7 puts the start scene above the transition layer (6).
            escenaInicio.DrawOrder = 7;
            escenaInicio.Enabled = false;
            escenaInicio.Visible = false;
            escenaMenu.Enabled = true;
            escenaMenu.Visible = true;
            escenaIntermedia.Visible = true;
            escenaIntermedia.Enabled = true;
            escenaPausa.Visible = false;
            escenaPausa.Enabled = false;
            hemosPasadoEscenaInicio = true;
        }
        #endregion Métodos de ayuda
    }
}

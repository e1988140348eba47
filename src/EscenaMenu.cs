/*
 * Runs the main-menu scene as an XNA drawable component with three side-by-side panels: costume
 * wardrobe, main menu and stats. indicadorMenuActivo (1, 2 or 3, starting at 2) records which
 * panel is centred, and together with menuPpal.estadoMenu it decides what each button does. Button
 * presses arrive as events from LayerUI_EscenaMenu, which are wired in LoadContent, and
 * confirmations go through Guide message boxes whose callbacks finish the action. Update waits
 * until a player is picked, then asks for a storage device and loads saved data before updating
 * the UI layer, the panels and the tutorial. Leaving the scene is signalled to the host through
 * the goPlay, sacaCreditos and GoExit events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

using System.Xml.Serialization;
namespace Chicken_Origami_Invaders
{
    public class EscenaMenu : Microsoft.Xna.Framework.DrawableGameComponent
    {

        #region delegados y eventos
        /// <summary>
        /// Raised from the quit message box callback once the player confirms. It is invoked
        /// directly, so the host must subscribe before that box can be confirmed.
        /// </summary>
        public event EventHandler GoExit;//llamo la pantalla de exit
        /// <summary>
        /// Raised to start a new game from three places: A in full mode, A in trial mode when no
        /// games have been played, or after the trial-reset box is confirmed.
        /// </summary>
        public event EventHandler goPlay;//paso a la escena del juego
        /// <summary>
        /// Raised when the credits entry (index 5) is chosen while the main panel is in its Menu
        /// state.
        /// </summary>
        public event EventHandler sacaCreditos;//saco la escena de creditos
        #endregion

        #region declaraciones
        SpriteBatch spriteBatch;

        /// <summary>
        /// Drawn first in every Draw call, stretched to the full 1280x720 screen.
        /// </summary>
        Texture2D texFondo;
        Texture2D texLetrasChicken;
        Texture2D texLetrasOrigamiInvaders;
        Texture2D texBaseBarra, texRellenoBarra;

        /// <summary>
        /// Public, and also shared through Posiciones.ClonTutorial. While Activo is true it takes A
        /// presses, and it blocks the LT/RT panel slides.
        /// </summary>
        public Escena_Menu.Tutorial tutorial;
        /// <summary>
        /// The board, cat and rewards textures are loaded and kept here, then handed to the
        /// tutorial's Draw every frame.
        /// </summary>
        Texture2D texPizarra0;
        Texture2D texPizarra1;
        Texture2D texPizarra2;
        Texture2D texPizarra3;
        Texture2D texPizarra4;
        Texture2D texPizarraRecompensas;//bg recompensas
        Texture2D texGatoTuto;//tuto gato
        Texture2D texGatoTutoBoca;//tuto gato
        Texture2D texGatoTutoOjos;//tuto gato

        /// <summary>
        /// Centre panel. Its estadoMenu (PlayerIn, Menu or HighScore) gates most input, and its
        /// yaHeParado event re-enables sliding.
        /// </summary>
        public Escena_Menu.Elem_Menu_Principal menuPpal;
        Elem_Menu_Stats menuStats;
        Escena_Menu.Elem_Menu_Armario menuArmario;

        /// <summary>
        /// Holds the three panels in the order main, stats, wardrobe. Slides, updates and draws
        /// reach each one in that order, so later panels draw over earlier ones.
        /// </summary>
        List<Chicken_Origami_Invaders.Escena_Menu.ElementoMenu> listaMenus = new List<Chicken_Origami_Invaders.Escena_Menu.ElementoMenu>();
        LayerUI_EscenaMenu uI_EscenaMenu;
        /// <summary>
        /// 1 is the wardrobe, 2 the main menu and 3 the stats. RT raises it and LT lowers it within
        /// 1..3. For example, RT from 2 gives 3, and every panel's Go_DRCH brings the stats panel
        /// in from the right.
        /// </summary>
        int indicadorMenuActivo = 2;
        /// <summary>
        /// Cleared when a slide starts and set again only by menuPpal.yaHeParado. A second LT or RT
        /// is therefore ignored until the main panel reports that it has stopped.
        /// </summary>
        bool MenusQuietos = true;

        /// <summary>
        /// Pending call from StorageDevice.BeginShowSelector. It is read only while
        /// GameSaveRequested is true, so it is never touched before the first request.
        /// </summary>
        IAsyncResult result;

        Random rnd = new Random();
        #endregion

        public EscenaMenu(Game game)
            : base(game)
        {
        }

        #region comprobar nada seleccionado
        /// <summary>
        /// Handler for the player manager's JugadorTrincado event, subscribed in Initialize. Once a
        /// player has been picked, it moves the main panel out of PlayerIn into the normal menu.
        /// </summary>
        void GestorPlayerYMandos_JugadorTrincado(object sender, EventArgs e)
        {
            menuPpal.estadoMenu = EstadosMenuPrincipal.Menu;
        }
        #endregion

        #region MauBoxesssss
        /// <summary>
        /// The two buttons of the erase-all box opened from the stats panel. Index 0, "Delete All",
        /// is the choice GetMBResult treats as confirmation. The list is filled in Initialize.
        /// </summary>
        List<string> MBOPTIONS = new List<string>();
        /// <summary>
        /// Callback for information-only boxes. It completes the asynchronous box and ignores which
        /// button was pressed.
        /// </summary>
        protected void GetMBResultVacio(IAsyncResult r)
        {
            int? retorno = Guide.EndShowMessageBox(r);
        }
        /// <summary>
        /// Callback for the trial-reset box. Choice 0 wipes the saved game without writing the
        /// file, clears the costume and starts play. Choice 1, or a null result from closing the
        /// box, does nothing.
        /// </summary>
        protected void GetMBResultcGOGOGOGAME(IAsyncResult r)
        {
            int? retorno = Guide.EndShowMessageBox(r);
            if ((retorno == 0) && (retorno.HasValue))
            {
                // The false argument skips the save step. mensajero is passed by reference, and
                // its Ya event is wired in LoadContent to refresh the menu.
                DatosJugador.DeletePartida(ref mensajero, false);//y borramos sin llamar a la guardarFile (Burrupum)
                menuArmario.ResetDisfraz();
                goPlay(this, null);
                Music.FX_PulsadoA();

            }
        }
        /// <summary>
        /// Callback for the quit box: only choice 0, "Bye Bye!", raises GoExit.
        /// </summary>
        protected void GetMBResultcExit(IAsyncResult r)
        {
            int? retorno = Guide.EndShowMessageBox(r);
            if ((retorno == 0) && (retorno.HasValue))
            {
                GoExit(this, null);//go Exit, adios jugador del alma!
            }
        }
        /// <summary>
        /// Callback for the erase-all box. On "Delete All" it deletes the saved game with the save
        /// step (true), puts the main panel back in Menu, recounts costumes, refreshes stats,
        /// resets the wardrobe and clears the costume.
        /// </summary>
        protected void GetMBResult(IAsyncResult r)
        {
            int? retorno = Guide.EndShowMessageBox(r);
            if ((retorno == 0) && (retorno.HasValue))
            {
                DatosJugador.DeletePartida(ref mensajero, true);//deletePartida con save. llamamos a la funcion que salva y sale
                ActualizaMenuDespuesVolverInGame(false);
                menuArmario.ResetDisfraz();
            }
        }
        #endregion

        /// <summary>
        /// Messenger handed to DatosJugador.DeletePartida by reference. Its Ya event leads to
        /// ActualizaMenuDespuesVolverInGame(false).
        /// </summary>
        ManejadorMensajeEvento mensajero = new ManejadorMensajeEvento();
        /// <summary>
        /// Public value passed to every panel's Update each frame. It stays 0 unless it is set from
        /// outside this class.
        /// </summary>
        public int tiempoSeguridadParaAceptarPressStart = 0;

        /// <summary>
        /// Fills the erase-box options and subscribes to the player-manager event. base.Initialize
        /// runs last; for a DrawableGameComponent it calls LoadContent, which builds the panels.
        /// </summary>
        public override void Initialize()
        {
            MBOPTIONS.Add("Delete All");
            MBOPTIONS.Add("Cancel");

            // The handler writes menuPpal.estadoMenu, and menuPpal exists only once LoadContent
            // has run.
            Staticas.GestorPlayerYMandos.JugadorTrincado += new EventHandler(GestorPlayerYMandos_JugadorTrincado);

            base.Initialize();
        }


        #region carga del juego
        /// <summary>
        /// Loads every texture through Game.Content, builds the tutorial and the three panels, adds
        /// the panels to listaMenus and wires all input and panel events. The order of the Add
        /// calls fixes the update and draw order.
        /// </summary>
        protected override void LoadContent()
        {
            //llamo la SpriteBatch
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);


            #region assign texturas

            texFondo = Game.Content.Load<Texture2D>("CapturaMenu");
            texLetrasChicken = Game.Content.Load<Texture2D>("LetrasChicken");
            texLetrasOrigamiInvaders = Game.Content.Load<Texture2D>("LetrasOrigamiInvaders");
            texBaseBarra = Game.Content.Load<Texture2D>("BarraVacia");
            texRellenoBarra = Game.Content.Load<Texture2D>("BarraLlena");

            texPizarra0 = Game.Content.Load<Texture2D>("Pizarra0");
            texPizarra1 = Game.Content.Load<Texture2D>("Pizarra1");
            texPizarra2 = Game.Content.Load<Texture2D>("Pizarra2");
            texPizarra3 = Game.Content.Load<Texture2D>("Pizarra3");
            texPizarra4 = Game.Content.Load<Texture2D>("Pizarra4");
            texPizarraRecompensas = Game.Content.Load<Texture2D>("PizarraRecompensas");
            texGatoTuto = Game.Content.Load<Texture2D>("GatoTuto");
            texGatoTutoOjos = Game.Content.Load<Texture2D>("GatoTutoOjos");
            texGatoTutoBoca = Game.Content.Load<Texture2D>("GatoTutoBoca");
            #endregion
            #region asigna al menu principal
            tutorial = new Escena_Menu.Tutorial(Game.Content.Load<Texture2D>("PunteroGallinaGato"),
                 Game.Content.Load<Texture2D>("PunteroJapo"),
                 Game.Content.Load<Texture2D>("PunteroEscuadron"),
                 Game.Content.Load<Texture2D>("PunteroDisparo"),
                 Game.Content.Load<Texture2D>("PunteroRelajao"),
                 Game.Content.Load<Texture2D>("CuadriculaPunterazo"),
                 Game.Content.Load<Texture2D>("PunteroVida"),
                 Game.Content.Load<Texture2D>("PunteroCajonMielitos"),
                 Game.Content.Load<Texture2D>("PunteroPedometro"));

            // Other code reaches this same tutorial instance through Posiciones.
            Posiciones.ClonTutorial = tutorial;

            //-- creamos el menu principal --//
            menuPpal = new Escena_Menu.Elem_Menu_Principal(Vector2.Zero,//vector2 posRelativa,
                                        Game.Content.Load<Texture2D>("Flecha"),//26
                                        Game.Content.Load<Texture2D>("MielitoDisparo2"),//26
                                        Game.Content.Load<Texture2D>("HallofFame"));//26
            // The main panel is built at offset zero, so it starts centred, which matches
            // indicadorMenuActivo's initial value of 2.
            listaMenus.Add(menuPpal);
            #endregion
            #region asigna al menu stats
            // The stats panel starts one screen width (1280) to the right and is reached with RT.
            // It reuses the bar textures already loaded above.
            menuStats = new Elem_Menu_Stats(Game.Content.Load<Texture2D>("MarcoBambuSolo"),//Texture2D texBambu,
                                        new Vector2(1280, -25),//vector2 posRelativa
                                        texBaseBarra, //Texture2D texBase,
                                        texRellenoBarra,//Texture2D texParaBarra,
                                        Game.Content.Load<Texture2D>("Origami"),//Texture2D texOrigami,
                                        Game.Content.Load<Texture2D>("Bronce"),//Texture2D texBronce,
                                        Game.Content.Load<Texture2D>("NoBronce"),//Texture2D texNoBronce,
                                        Game.Content.Load<Texture2D>("Plata"),//Texture2D texPlata,
                                        Game.Content.Load<Texture2D>("NoPlata"),//Texture2D texNoPlata,
                                        Game.Content.Load<Texture2D>("Oro"),//Texture2D texOro,
                                        Game.Content.Load<Texture2D>("NoOro"),//Texture2D texNoOro
                                        Game.Content.Load<Texture2D>("Flecha"),//Texture2D texFlecha)
                                        Game.Content.Load<Texture2D>("Chapas\\VW"),//Texture2D texChapaVigoW
                                        Game.Content.Load<Texture2D>("Chapas\\VL"),//Texture2D texChapaVigoL
                                        Game.Content.Load<Texture2D>("Chapas\\AW"),//Texture2D texChapaAlcobendasW
                                        Game.Content.Load<Texture2D>("Chapas\\AL"),//Texture2D texChapaAlcobendasL
                                        Game.Content.Load<Texture2D>("Chapas\\DW"),//Texture2D texChapaDusseldorfW
                                        Game.Content.Load<Texture2D>("Chapas\\DL"),//Texture2D texChapaDusseldorfL
                                        Game.Content.Load<Texture2D>("Chapas\\KW"),//Texture2D texChapaKibbutzW
                                        Game.Content.Load<Texture2D>("Chapas\\KL"),//Texture2D texChapaKibbutzL
                                        Game.Content.Load<Texture2D>("Chapas\\FW"),//Texture2D texChapaFutbolWhite
                                        Game.Content.Load<Texture2D>("Chapas\\FL"));//Texture2D texChapaFutbolDebate
            listaMenus.Add(menuStats);
            #endregion
            #region asigna al menu Armario
            // The wardrobe panel starts one screen width to the left and is reached with LT.
            menuArmario = new Escena_Menu.Elem_Menu_Armario(Game.Content.Load<Texture2D>("MarcoArmario"),//Texture2D texArmariop,
                                        new Vector2(-1280, 0),//vector2 posRelativa
                                        Game.Content.Load<Texture2D>("GallinaBase"),//Texture2D texGallinap,
                                        Game.Content.Load<Texture2D>("PatasCuad"),//Texture2D texCuadriculaPatas,
                                        Game.Content.Load<Texture2D>("OjosGallina"),//Texture2D texCuadriculaOjos,
                                        Game.Content.Load<Texture2D>("OjosGatoNarana"),//Texture2D texCuadriculaOjosGato,
                                        Game.Content.Load<Texture2D>("CuadriculaPico"),//Texture2D texCuadriculaPico,
                                        Game.Content.Load<Texture2D>("CuadriculaBocaGato"),//Texture2D texCuadriculaBocaGato,
                                        Game.Content.Load<Texture2D>("CuadriculaBrazoGato"),//Texture2D texCuadriculaBrazoGato
                                        Game.Content.Load<Texture2D>("Bitmap1"),//Texture2D texCuadriculaSpecial,
                                        Game.Content.Load<Texture2D>("CuadriculaSudorCOI"),//Texture2D texCuadriculaSudorCOI,
                                        Game.Content.Load<Texture2D>("CuadriculaSudorIntensoCOI"),//Texture2D texCuadriculaSudorIntensoCOI,
                                        Game.Content.Load<Texture2D>("PatasGallinaPeo"),//Texture2D texCuadriculaPatasPeo,
                                        Game.Content.Load<Texture2D>("Flecha"),//Texture2D texFlecha,
                                        Game.Content.Load<Texture2D>("TexPowGallina"),//Texture2D texEstrella,
                                        Game.Content.Load<Texture2D>("CuadriculaOndaEscudo1"),//Texture2D texCuadriculaEscudo,
                                        Game.Content.Load<Texture2D>("TexPowGallinaLineas"),//Texture2D texCuadriculaLightSabreAzul,
                                        Game.Content.Load<Texture2D>("Telarana"),//Texture2D texCuadriculaCobweb,
                                        Game.Content.Load<Texture2D>("CuadriculaCaida"),//Texture2D texCuadriculaFall,
                                        Game.Content.Load<Texture2D>("CuadriculaMielitoAdaptada"),//Texture2D texCuadriculaBulletConstant,
                                        Game.Content.Load<Texture2D>("CuadriculaMielitoFuego"),//Texture2D texCuadriculaFireConstant,
                                        Game.Content.Load<Texture2D>("MarcoBombillas"),//Texture2D texMarcoBombillas
                                        Game.Content.Load<Texture2D>("CuadriculaBombillas"),//Texture2D texCuadriculaBombillas
                                        Game.Content.Load<Texture2D>("OnOff"),//Texture2D texOnOff
                                        Game.Content.Load<Texture2D>("TexPowGallinaNuevo2"));//Texture2D texNewAlas
            listaMenus.Add(menuArmario);
            #endregion

            // Each button event from the UI layer goes to the handler with the matching name
            // below. Each handler then reads indicadorMenuActivo to pick the panel that acts.
            uI_EscenaMenu = new LayerUI_EscenaMenu();
            uI_EscenaMenu.pulsadoDRC += new EventHandler(uI_EscenaMenu_pulsadoDRC);
            uI_EscenaMenu.pulsadoIZQ += new EventHandler(uI_EscenaMenu_pulsadoIZQ);
            uI_EscenaMenu.pulsadoARRIBA += new EventHandler(uI_EscenaMenu_pulsadoARRIBA);
            uI_EscenaMenu.pulsadoABAJO += new EventHandler(uI_EscenaMenu_pulsadoABAJO);
            uI_EscenaMenu.pulsadoLT += new EventHandler(uI_EscenaMenu_pulsadoLT);
            uI_EscenaMenu.pulsadoRT += new EventHandler(uI_EscenaMenu_pulsadoRT);
            uI_EscenaMenu.pulsadoA += new EventHandler(uI_EscenaMenu_pulsadoA);
            uI_EscenaMenu.pulsadoB += new EventHandler(uI_EscenaMenu_pulsadoB);
            uI_EscenaMenu.pulsadoY += new EventHandler(uI_EscenaMenu_pulsadoY);
            uI_EscenaMenu.pulsadoX += new EventHandler(uI_EscenaMenu_pulsadoX);
            // Only the main panel's stop event re-arms MenusQuietos. The other two panels are
            // assumed to move in step with it.
            menuPpal.yaHeParado += new EventHandler(menuPpal_yaHeParado);//delagado para ese dichoso menuPpal

            mensajero.Ya += new EventHandler(mensajero_Ya);//delegado para volver del MainMenu, mensaje tipo Ya

            base.LoadContent();
        }
        /// <summary>
        /// Refreshes the menu when the messenger signals Ya, always without the high-score view.
        /// </summary>
        void mensajero_Ya(object sender, EventArgs e)
        {
            ActualizaMenuDespuesVolverInGame(false);
        }
        #endregion

        #region gestión inputs
        /// <summary>
        /// X on the main panel, in trial mode with the Guide hidden and a player present, opens the
        /// Marketplace if the profile is signed in to Live (after resetting the chicken). Otherwise
        /// it shows an offline hint. On the wardrobe panel, X calls MandaMensajes.
        /// </summary>
        void uI_EscenaMenu_pulsadoX(object sender, EventArgs e)
        {

            if (indicadorMenuActivo == 2)
            {

                #region marketplace
                if (Guide.IsTrialMode && !Guide.IsVisible && menuPpal.estadoMenu != EstadosMenuPrincipal.PlayerIn)
                {
                    if (Gamer.SignedInGamers[Staticas.GestorPlayerYMandos.IndiceJugadorActual].IsSignedInToLive)
                    {
                        menuArmario.ResetGallina();//poner gallina a 0
                        Guide.ShowMarketplace(Staticas.GestorPlayerYMandos.IndiceJugadorActual);
                    }
                    else
                    {
                        string titulo = "Chicken: Origami Invaders";
                        string mensaje = "Hint! :\n" +
                                        "The GamerTag : " + DatosJugador.GamerTagActual + " is currely offline.\n" +
                                        "Need to start session in Xbox Live.";

                        List<string> opciones = new List<string>();
                        opciones.Add("Ok");
                        // Uses GetMBResultVacio because this box only informs and its answer needs
                        // no action.
                        Guide.BeginShowMessageBox(titulo, mensaje, opciones, 0, MessageBoxIcon.Warning, GetMBResultVacio, null);

                    }
                }
                #endregion
            }
            if (indicadorMenuActivo == 1)
            {
                menuArmario.MandaMensajes();

            }

        }

        /// <summary>
        /// Y on the wardrobe panel in full mode turns on random costumes for the next start. On the
        /// stats panel it asks to erase all data, and GetMBResult handles the answer.
        /// </summary>
        void uI_EscenaMenu_pulsadoY(object sender, EventArgs e)
        {
            if (indicadorMenuActivo == 1 && !Guide.IsTrialMode)
            {
                // Nothing in this class sets the flag back to false, so the random pick runs on
                // every later start from the main menu.
                Posiciones.disfrazAleatorio = true;

                Music.FX_PulsadoA();

            }
            if (indicadorMenuActivo == 3)
            {
                // BeginShowMessageBox fails while the Guide is already showing, so the check comes
                // first.
                if (Guide.IsVisible == false)
                {
                    Music.FX_PulsadoA();
                    Guide.BeginShowMessageBox("Chicken: Origami Invaders",//mensajejillo 
                         "Hint! :\nAll game data will be ERASED \n(Stats and Costumes)\n\nAre you sure?",
                        MBOPTIONS,
                        0,
                        MessageBoxIcon.Warning,
                        GetMBResult,
                        null);//primera opción selec
                }
            }
            

        }

        /// <summary>
        /// B first closes an active tutorial, then backs out by panel. The wardrobe slides to main
        /// through the RT handler, the high-score view returns to Menu, and stats slides to main
        /// through the LT handler. Because the slide handlers refuse while the tutorial is active,
        /// closing it first lets the slide happen in the same press.
        /// </summary>
        void uI_EscenaMenu_pulsadoB(object sender, EventArgs e)
        {
            if (tutorial.Activo)
            {
                tutorial.ResetContador();
                tutorial.Activo = false;
                Music.FX_PulsadoB();
            }
            if (indicadorMenuActivo == 1)
            {
                uI_EscenaMenu_pulsadoRT(this, null);

            }
            if (indicadorMenuActivo == 2 && menuPpal.estadoMenu == EstadosMenuPrincipal.HighScore)
            {
                menuPpal.estadoMenu = EstadosMenuPrincipal.Menu;
            }
            if (indicadorMenuActivo == 3)
            {
                uI_EscenaMenu_pulsadoLT(this, null);
            }

        }

        /// <summary>
        /// The main panel has finished sliding, so LT and RT are accepted again.
        /// </summary>
        void menuPpal_yaHeParado(object sender, EventArgs e)
        {
            MenusQuietos = true;
        }

        /// <summary>
        /// A acts on the centred panel. The wardrobe selects the costume under the cursor, the main
        /// panel runs the highlighted entry or advances the tutorial, and stats shows more detail.
        /// </summary>
        void uI_EscenaMenu_pulsadoA(object sender, EventArgs e)
        {
           
            // A fresh generator is created on each A press. BuscaDisfracesAleatorios draws the cat
            // pick from it.
            Posiciones.random2 = new Random();
            switch (indicadorMenuActivo)
            {
                case 1:
                    menuArmario.SeleccionaDisfraz();
                    // The original costume plays the B sound, a valid new costume plays the A
                    // sound, and any other result plays nothing.
                    if (menuArmario.EstamosOriginal())
                        Music.FX_PulsadoB();//original
                    else
                        if (menuArmario.DisfrazValido())
                            Music.FX_PulsadoA();//"Attempt"
                    break;
                case 2:
                    if (tutorial.Activo)
                    {
                        tutorial.pulsadoA();
                    }
                    else
                    {
                        // Entries: 0 starts or loads, 1 goes to stats, 2 goes to the wardrobe, 3
                        // only plays a sound and resets the tutorial counter, 4 shows high scores,
                        // 5 shows credits and 6 exits.
                        switch (menuPpal.IndicadorTextoActivo)
                        {
                            case 0:
                                #region start game
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    // Nothing starts while Posiciones.ActivaPantallaNegra is on.
                                    if (!Posiciones.ActivaPantallaNegra)
                                    {

                                        // The random costume pick runs here, and in full mode it
                                        // runs once more just below, before goPlay.
                                        if (Posiciones.disfrazAleatorio) BuscaDisfracesAleatorios();
                                        if (!Guide.IsTrialMode)
                                        {
                                            if (Posiciones.disfrazAleatorio) BuscaDisfracesAleatorios();
                                            Music.FX_PulsadoA();
                                            goPlay(this, null);//pasamos a juego nuevo, trial mode es FALSE obvio
                                        }
                                        else
                                        {
                                            #region si estoy en trial, sé que hay datos y quiero empezar
                                            // In trial mode with earlier games, the player is
                                            // asked first because starting wipes progress. With no
                                            // games played, play starts at once.
                                            if (!Guide.IsVisible && DatosJugador.partidasTotales > 0)
                                            {
                                                string titulo = "Chicken: Origami Invaders";
                                                string mensaje = "Hint :\n" +
                                                                "In Trial Mode, everytime you start a new game, your progress will be reset.\n" +
                                                                "Do you want to continue playing in trial mode?";
     
                                                List<string> opciones = new List<string>();
                                                opciones.Add("Continue With Trial");
                                                opciones.Add("Let me think about it");
                                                Guide.BeginShowMessageBox(titulo, mensaje, opciones, 0, MessageBoxIcon.Warning, GetMBResultcGOGOGOGAME, null);
     
                                            }
                                            // sino, que empieze la fiesta
                                            else
                                            {
                                                // The costume is cleared before every trial game
                                                // started this way.
                                                menuArmario.ResetDisfraz();
                                                goPlay(this, null);//pasamos a juego nuevo en trial mode
                                                Music.FX_PulsadoA();
                                            }
                                            #endregion
                                        }
                                    }
                                }//estamos en principal
                                #endregion
                                else//sino, ya cargamos esos datos del high score
                                {
                                    // Reached in the PlayerIn state. Setting cargamosDatos makes
                                    // the next Update open the storage selector and load the saved
                                    // data.
                                    if (menuPpal.estadoMenu != EstadosMenuPrincipal.HighScore)
                                    {
                                        cargamosDatos = true;
                                        Music.FX_PulsadoA();
                                    }
                                }
                                break;
                            case 3:
                                #region xbox store (no funco ;-( )
                                // Plays the A sound, and plays it a second time in Menu state,
                                // where the tutorial counter is also reset.
                                Music.FX_PulsadoA();
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    Music.FX_PulsadoA();
                                    tutorial.ResetContador();
                                }
                                #endregion
                                break;
                            case 5:
                                #region creditos
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    Music.FX_PulsadoA();
                                    sacaCreditos(this, null);
                                }
                                #endregion
                                break;
                            case 4:
                                #region high scores
                                // Switches the main panel to its high-score view; B brings it back
                                // to Menu.
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    menuPpal.estadoMenu = EstadosMenuPrincipal.HighScore;
                                }
                                #endregion
                                break;
                            case 6:
                                #region exit
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    // Same Guide check as the erase box, because a second box
                                    // cannot open while one is showing.
                                    if (Guide.IsVisible == false)
                                    {
                                        string titulo = "Chicken: Origami Invaders";
                                        string mensaje = "Do you really want to quit the game?";

                                        List<string> opciones = new List<string>();
                                        opciones.Add("Bye Bye!");
                                        opciones.Add("Cancel");
                                        Guide.BeginShowMessageBox(titulo, mensaje, opciones, 0, MessageBoxIcon.Warning, GetMBResultcExit, null);

                                    }
                                }
                                #endregion
                                break;
                            // Shortcut entries: 1 slides to stats as RT would and 2 slides to the
                            // wardrobe as LT would, under the same checks.
                            case 1:
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    uI_EscenaMenu_pulsadoRT(this, null);
                                }
                                break;
                            case 2:
                                if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
                                {
                                    uI_EscenaMenu_pulsadoLT(this, null);
                                }
                                break;
                        }
                    }//else, no en tutorial
                    break;
                case 3:
                    // On the stats panel, A asks the panel for more detail and always plays the A
                    // sound.
                    menuStats.MoreInfo();
                    Music.FX_PulsadoA();
                    break;
            }
        }

        /// <summary>
        /// Picks one chicken and one cat costume without checking unlocks. Chicken candidates are
        /// perchas 1..Count minus 0 to 3 on perchero 2, and cat candidates are perchas 1..Count−3
        /// on perchero 3. For example, with 10 chicken entries and random3 = 2, keys 0..7 map to
        /// perchas 1..8.
        /// </summary>
        void BuscaDisfracesAleatoriosTrial()
        {
            // Keys run 0..n−1 in insertion order, so a random integer below Count can look an
            // entry up directly.
            Dictionary<int, Perchero_Percha> losKiller = new Dictionary<int, Perchero_Percha>();
            int indicadorpercheroGallina = 2;
            int lugarDiccionario = 0;
            Random random = new Random();
            //Trial random
            int random3 = random.Next(0, 4);//entre cero y tres perchas menos
            //perchero Gallina
            for (int i = 1; i <= DatosJugador.disfracesKillerBronceGallina.Count - random3; i++)
            {
                losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                lugarDiccionario++;

            }

            Dictionary<int, Perchero_Percha> losKillerGato = new Dictionary<int, Perchero_Percha>();
            int indicadorpercheroGato = 3;
            int lugarDiccionarioGato = 0;
            //perchero Gato
            for (int i = 1; i <= DatosJugador.disfracesKillerBronceGato.Count-3; i++)
            {
                losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                lugarDiccionarioGato++;

            }
            #region Trial no afecta

            // The upper bound is the candidate count minus 2 to 5. For example, 8 candidates minus
            // 3 gives an index in 0..4, so the last few candidates are never chosen.
            int random1 = Posiciones.random1.Next(0, losKiller.Count - Posiciones.random2.Next(2, 6));
            try
            {
                // Both lookups run before either change. A missing key therefore skips both
                // changes through the empty catch.
                int perchero1 = losKiller[random1].perchero;
                int percha1 = losKiller[random1].percha;

                //seleccionamos otro para... ¿para...?
                int random2 = Posiciones.random2.Next(0, losKillerGato.Count - Posiciones.random1.Next(0, 3));
                int perchero2 = losKillerGato[random2].perchero;
                int percha2 = losKillerGato[random2].percha;

                //cambiamos creo

                Disfraces.CambiaDisfraz(perchero1, percha1);
                // This path uses CambiaDisfraz, while the full-mode picker below uses
                // CambiaDisfrazHilo.
                Disfraces.CambiaDisfraz(perchero2, percha2);
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Builds two lists of unlocked costumes and applies one random pick from each. Chicken
        /// sets use perchero numbers 2, 4, 6, 8 and 10 for bronze, silver, gold, levels and bosses,
        /// and the percha is the 1-based index within its set. Each list is keyed 0..n−1 in the
        /// order the entries are found.
        /// </summary>
        void BuscaDisfracesAleatorios()
        {
            #region Gallina

            Dictionary<int, Perchero_Percha> losKiller = new Dictionary<int, Perchero_Percha>();
            int indicadorpercheroGallina = 2;
            int lugarDiccionario = 0;
            //perchero Gallina
            for (int i = 1; i <= DatosJugador.disfracesKillerBronceGallina.Count; i++)
            {
                // Each set is read with keys 1..Count, so it must be numbered from 1 with no gaps.
                if (DatosJugador.disfracesKillerBronceGallina[i].unlock)
                {
                    losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                    lugarDiccionario++;
                }
            }
            // Steps of 2 keep the chicken numbers even and leave the odd numbers to the cat.
            indicadorpercheroGallina += 2;//salto a plata

            // For example, unlocked bronze 1 and 3 plus silver 2 give keys 0→(2,1), 1→(2,3) and
            // 2→(4,2).
            for (int i = 1; i <= DatosJugador.disfracesKillerPlataGallina.Count; i++)
            {
                if (DatosJugador.disfracesKillerPlataGallina[i].unlock)
                {
                    losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                    lugarDiccionario++;
                }
            }

            indicadorpercheroGallina += 2;//salto a oro

            for (int i = 1; i <= DatosJugador.disfracesKillerOroGallina.Count; i++)
            {
                if (DatosJugador.disfracesKillerOroGallina[i].unlock)
                {
                    losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                    lugarDiccionario++;
                }
            }

            indicadorpercheroGallina += 2;//salto a niveles 

            for (int i = 1; i <= DatosJugador.disfracesNivelesGallina.Count; i++)
            {
                if (DatosJugador.disfracesNivelesGallina[i].unlock)
                {
                    losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                    lugarDiccionario++;
                }
            }
            indicadorpercheroGallina += 2;//salto a bosses!!

            for (int i = 1; i <= DatosJugador.disfracesBossesGallina.Count; i++)
            {
                if (DatosJugador.disfracesBossesGallina[i].unlock)
                {
                    losKiller.Add(lugarDiccionario, new Perchero_Percha(indicadorpercheroGallina, i));
                    lugarDiccionario++;
                }
            }
            #endregion
            #region Gato

            Dictionary<int, Perchero_Percha> losKillerGato = new Dictionary<int, Perchero_Percha>();
            // Cat numbering starts at 3 and steps by 2: 3 bronze, 5 silver, 7 gold, 9 levels and
            // 11 bosses.
            int indicadorpercheroGato = 3;
            int lugarDiccionarioGato = 0;
            //perchero Gato
            for (int i = 1; i <= DatosJugador.disfracesKillerBronceGato.Count; i++)
            {
                if (DatosJugador.disfracesKillerBronceGato[i].unlock)
                {
                    losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                    lugarDiccionarioGato++;
                }
            }
            indicadorpercheroGato += 2;//salto a plata

            for (int i = 1; i <= DatosJugador.disfracesKillerPlataGato.Count; i++)
            {
                if (DatosJugador.disfracesKillerPlataGato[i].unlock)
                {
                    losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                    lugarDiccionarioGato++;
                }
            }

            indicadorpercheroGato += 2;//salto a oro

            for (int i = 1; i <= DatosJugador.disfracesKillerOroGato.Count; i++)
            {
                if (DatosJugador.disfracesKillerOroGato[i].unlock)
                {
                    losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                    lugarDiccionarioGato++;
                }
            }

            indicadorpercheroGato += 2;//salto a niveles 

            for (int i = 1; i <= DatosJugador.disfracesNivelesGato.Count; i++)
            {
                if (DatosJugador.disfracesNivelesGato[i].unlock)
                {
                    losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                    lugarDiccionarioGato++;
                }
            }

            indicadorpercheroGato += 2;//salto a bosses 
            for (int i = 1; i <= DatosJugador.disfracesBossesGato.Count; i++)
            {
                if (DatosJugador.disfracesBossesGato[i].unlock)
                {
                    losKillerGato.Add(lugarDiccionarioGato, new Perchero_Percha(indicadorpercheroGato, i));
                    lugarDiccionarioGato++;
                }
            }
            #endregion
            #region Parte real

            // Random.Next(0, 0) returns 0. With nothing unlocked, the lookup below throws and the
            // catch leaves the costume as it is.
            int random1 = Posiciones.random1.Next(0, losKiller.Count);
            try
            {
                int perchero1 = losKiller[random1].perchero;
                int percha1 = losKiller[random1].percha;

                //seleccionamos otro para... ¿para...?
                int random2 = Posiciones.random2.Next(0, losKillerGato.Count);
                // If chicken costumes exist but the cat list is empty, this lookup throws before
                // either change, so neither costume changes.
                int perchero2 = losKillerGato[random2].perchero;
                int percha2 = losKillerGato[random2].percha;

                //cambiamos creo

                Disfraces.CambiaDisfrazHilo(perchero1, percha1);
                // Chicken first, then cat, both through CambiaDisfrazHilo.
                Disfraces.CambiaDisfrazHilo(perchero2, percha2);
            }
            catch { }
            #endregion

        }

        // Representa un perchero y una percha
        struct Perchero_Percha
        {
            /// <summary>
            /// Position within its costume set, counted from 1.
            /// </summary>
            public int percha;
            /// <summary>
            /// Set number: even for chicken and odd for cat, as assigned by the pickers.
            /// </summary>
            public int perchero;

            // Constructor
            public Perchero_Percha(int indicadorpercheroGallina, int i)
            {
                // The parameter is named for the chicken but receives the cat's set number too.
                percha = i;
                perchero = indicadorpercheroGallina;
            }
        }
        /// <summary>
        /// RT slides every panel one step, from wardrobe to main or from main to stats. It is
        /// refused outside the Menu state, while the tutorial is active, at the stats end (3) or
        /// while a slide is still running.
        /// </summary>
        void uI_EscenaMenu_pulsadoRT(object sender, EventArgs e)
        {
            // Fresh generator for the chicken pick in BuscaDisfracesAleatorios.
            Posiciones.random1 = new Random();
            if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
            {
                if (!tutorial.Activo)
                {
                    if (indicadorMenuActivo < 3 && MenusQuietos)
                    {
                        Music.FX_MenuLatigo();
                        MenusQuietos = false;
                        indicadorMenuActivo++;

                        foreach (var listaMenu in listaMenus)
                        {
                            listaMenu.Go_DRCH();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LT mirrors RT toward the wardrobe, stopping at 1, and resets the wardrobe before the
        /// panels slide.
        /// </summary>
        void uI_EscenaMenu_pulsadoLT(object sender, EventArgs e)
        {
            Posiciones.random1 = new Random();
            if (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)
            {
                if (!tutorial.Activo)
                {
                    if (indicadorMenuActivo > 1 && MenusQuietos)
                    {
                        Music.FX_MenuLatigo();
                        MenusQuietos = false;
                        indicadorMenuActivo--;
                        menuArmario.ResetArmario();
                        foreach (var listaMenu in listaMenus)
                        {
                            listaMenu.Go_IZQ();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Left on the wardrobe moves its cursor. The click plays only when a move is possible, but
        /// the move call is made either way.
        /// </summary>
        void uI_EscenaMenu_pulsadoIZQ(object sender, EventArgs e)
        {
            if (indicadorMenuActivo == 1)
            {
                if (menuArmario.PuedeIzq()) Music.FX_ClickMenu();
                menuArmario.MueveArmarioLeftTrigget();
            }
        }

        /// <summary>
        /// Right mirrors Left, using the wardrobe's own PuedeDerecha check for the click.
        /// </summary>
        void uI_EscenaMenu_pulsadoDRC(object sender, EventArgs e)
        {
            if (indicadorMenuActivo == 1)
            {
                if (menuArmario.PuedeDerecha()) Music.FX_ClickMenu();
                menuArmario.MueveArmarioRightTrigget();
            }
        }

        /// <summary>
        /// Down goes to the centred panel. On the main panel the click is skipped while no player
        /// is in, though Go_Abajo is still called.
        /// </summary>
        void uI_EscenaMenu_pulsadoABAJO(object sender, EventArgs e)
        {

            switch (indicadorMenuActivo)
            {
                case 1:
                    if (menuArmario.PuedeAbajo()) Music.FX_ClickMenu();
                    menuArmario.Go_Abajo();
                    break;
                case 2:
                    menuPpal.Go_Abajo();
                    if (menuPpal.estadoMenu != EstadosMenuPrincipal.PlayerIn)
                        Music.FX_ClickMenu();
                    break;
                case 3:
                    if (menuStats.PuedoClickABajo()) Music.FX_ClickMenu();
                    menuStats.Go_Abajo();
                    break;
            }
        }

        /// <summary>
        /// Up mirrors Down for each of the three panels.
        /// </summary>
        void uI_EscenaMenu_pulsadoARRIBA(object sender, EventArgs e)
        {

            switch (indicadorMenuActivo)
            {
                case 1:
                    if (menuArmario.PuedeArriba()) Music.FX_ClickMenu();
                    menuArmario.Go_Arriba();
                    break;
                case 2:
                    menuPpal.Go_Arriba();
                    if (menuPpal.estadoMenu != EstadosMenuPrincipal.PlayerIn)
                        Music.FX_ClickMenu();
                    break;
                case 3:
                    if (menuStats.PuedoClickArriba()) Music.FX_ClickMenu();
                    menuStats.Go_Arriba();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Starts true, so the first Update with a selected player opens the storage selector. A in
        /// the PlayerIn state sets it again.
        /// </summary>
        bool cargamosDatos = true;//si es true, los cargamos del storage
        /// <summary>
        /// True from BeginShowSelector until its result has been handled, which stops a second
        /// selector from opening in the meantime.
        /// </summary>
        bool GameSaveRequested = false;
        #region update
        /// <summary>
        /// Each frame it holds the menu in PlayerIn and polls for a player while none is chosen,
        /// runs the storage selection and load, then updates the UI layer, each panel and the
        /// tutorial.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

            #region si no hay jugador, nada, True Silence
            // Only while this component is visible, where the player manager's UpdateTrincarPlayer
            // is polled every frame.
            if (!Chicken_Origami_Invaders.Staticas.GestorPlayerYMandos.TenemosPlayerSeleccionado && this.Visible)
            {
                menuPpal.estadoMenu = EstadosMenuPrincipal.PlayerIn;//que no salga estos menus ni leches
                tutorial.Oculta();
                tutorial.Activo = false;
                Chicken_Origami_Invaders.Staticas.GestorPlayerYMandos.UpdateTrincarPlayer();
            }
            #endregion
            #region cargar .dat del storage, messyboard!! 
            // The selector opens only once the Guide is hidden. Both flags flip together so the
            // request fires a single time.
            if (cargamosDatos && Chicken_Origami_Invaders.Staticas.GestorPlayerYMandos.TenemosPlayerSeleccionado)
            {
                //ganar tiempecillo!!! bel enfant!
                if (!Guide.IsVisible && !GameSaveRequested)
                {
                    GameSaveRequested = true;//request
                    cargamosDatos = false;//marca de ponerse
                    result = StorageDevice.BeginShowSelector(Chicken_Origami_Invaders.Staticas.GestorPlayerYMandos.IndiceJugadorActual, null, null);
                }
            }

            // The && order means result is read only after a request has set it.
            if (GameSaveRequested && result.IsCompleted)
            {
                #region nueva version (aveces MessyBoard!!)
                {
                    // The previous device is kept so a cancelled selector, which returns null,
                    // does not lose it.
                    StorageDevice lugarGuardarTemp = DatosJugador.LugarGuardar;
                    DatosJugador.LugarGuardar = StorageDevice.EndShowSelector(result);

                    if (DatosJugador.LugarGuardar == null) DatosJugador.LugarGuardar = lugarGuardarTemp;
                    // Load is tried only on a connected device, and the menu refreshes only when
                    // Load reports success. GameSaveRequested clears either way, so a later
                    // request can run.
                    if (DatosJugador.LugarGuardar != null && DatosJugador.LugarGuardar.IsConnected)
                    {
                        if (DatosJugador.Load())
                        {


                            //mostramos menu principal
                            ActualizaMenuDespuesVolverInGame(false);
                        }
                    }
                    GameSaveRequested = false;
                }
                #endregion
            }
            #endregion


            // The UI layer is updated before the panels, and the tutorial last.
            uI_EscenaMenu.Update(gameTime);
            foreach (var listaMenu in listaMenus)
            {
                listaMenu.Update(gameTime, tiempoSeguridadParaAceptarPressStart);
            }

            tutorial.Update(gameTime);

            base.Update(gameTime);
        }

        /// <summary>
        /// Resets the menu after a return from play or a load: the high-score view if hayHighScore,
        /// otherwise Menu. It then recounts costumes, refreshes the stats and resets the wardrobe.
        /// </summary>
        public void ActualizaMenuDespuesVolverInGame(bool hayHighScore)
        {
            if (hayHighScore)
            {
                menuPpal.estadoMenu = EstadosMenuPrincipal.HighScore;
            }
            else menuPpal.estadoMenu = EstadosMenuPrincipal.Menu;

            DatosJugador.ActualizaNumeroTotalDisfraces();
            menuStats.ActualizaStatsAlVolverMenu();

            menuArmario.ResetArmario();
        }
        #endregion

        #region draw
        /// <summary>
        /// Uses three sprite batches: the background, the avatar overlay in Immediate alpha-blend
        /// mode, then the panels, tutorial, title and button hints. Later items appear on top.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            spriteBatch.Begin();
            // Fondo
            spriteBatch.Draw(texFondo, new Rectangle(0, 0, 1280, 720), Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate,
                              BlendState.AlphaBlend);
            // No avatar is drawn while no player is in. The 90,90,90,90 colour draws it at roughly
            // 35% strength (90/255) over the background.
            if (menuPpal.estadoMenu != EstadosMenuPrincipal.PlayerIn)
            {
                spriteBatch.Draw(Disfraces.texChivato,  // Textura (escalada) del avatar seleccionado
                new Rectangle(0, 0, 1280, 720),                                          //rectangulo destino
                       new Color(90, 90, 90, 90));
            }
            spriteBatch.End();
            spriteBatch.Begin();
            foreach (var listaMenu in listaMenus)
            {
                listaMenu.Draw(spriteBatch);
            }

            // The board and cat textures owned by this class are passed in every frame.
            tutorial.Draw(spriteBatch, texPizarra0, texPizarra1, texPizarra2, texPizarra3, texPizarra4, texGatoTuto, texGatoTutoOjos, texGatoTutoBoca, texPizarraRecompensas);


            spriteBatch.Draw(texLetrasChicken, Posiciones.posLetrasChicken, Color.White);
            // A negative LearningSchool shows the title texture. Zero or more replaces it with two
            // text lines, the second 80 right of and 100 below the first.
            if (Posiciones.LearningSchool < 0)
                spriteBatch.Draw(texLetrasOrigamiInvaders, Posiciones.posLetrasOrigamiInvaders, Color.White);
            else
            {
                MiDrawString.DrawStringAzul(spriteBatch,"Learning",Posiciones.posLetrasOrigamiInvaders,
                    45,1,Color.White,0);
                MiDrawString.DrawStringAzul(spriteBatch, "School", 
                    new Vector2(Posiciones.posLetrasOrigamiInvaders.X + 80, Posiciones.posLetrasOrigamiInvaders.Y + 100),
                    45, 1, Color.White, 0);
            }
            #region Textos de los botones
            // Hints sit at the tutorial's A-button spot shifted 15 left, and a second hint goes 55
            // lower. Wardrobe shows A and B.
            if (indicadorMenuActivo == 1)//armardiario
            {
                Botones.PintaBoton(spriteBatch, "a", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "Dress UP", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y), 20, 0.5f, Color.White, 0);
                Botones.PintaBoton(spriteBatch, "B", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y + 55), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "back", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y + 55), 20, 0.5f, Color.White, 0);

            }
            if (indicadorMenuActivo == 2 && !tutorial.Activo && (menuPpal.estadoMenu == EstadosMenuPrincipal.Menu)){
                Botones.PintaBoton(spriteBatch, "a", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "Select", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y), 20, 0.5f, Color.White, 0);
            }
            if (indicadorMenuActivo == 2 && !tutorial.Activo && (menuPpal.estadoMenu == EstadosMenuPrincipal.HighScore))
            {
                Botones.PintaBoton(spriteBatch, "B", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y + 55), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "Back", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y + 55), 20, 0.5f, Color.White, 0);
            }

            // Stats shows Y for the erase box and B for going back, matching the pulsadoY and
            // pulsadoB handlers.
            if (indicadorMenuActivo == 3)//stats
            {
                Botones.PintaBoton(spriteBatch, "Y", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "Reset", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y), 20, 0.5f, Color.White, 0);
                Botones.PintaBoton(spriteBatch, "B", new Vector2(tutorial.posBotonA.X - 15, tutorial.posBotonA.Y + 55), Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch, "back", new Vector2(tutorial.posBotonTexto_A.X - 15, tutorial.posBotonTexto_A.Y + 55), 20, 0.5f, Color.White, 0);
            }
           
            #endregion
            
            spriteBatch.End();
            base.Draw(gameTime);
        }
        #endregion
    }
}

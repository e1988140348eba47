/*
 * Plays all game audio through one XACT AudioEngine, with wave and sound banks loaded in stages:
 * LoadMusic creates the engine and the loading banks, LoadMemu and LoadInGame add menu and in-game
 * banks, and CargaMusicaBoss adds one boss's banks. Music cues kept in static fields are stopped
 * before competing music starts, while one-shot effects fetch a new cue per call. Boss music is
 * two-part: PlayInicioBoss starts an intro and sets a flag, then Update counts elapsed
 * milliseconds and starts the boss loop once its threshold passes. ParaMusicaBosses clears that
 * state, stops boss cues and disposes the boss banks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    internal static class Music
    {
        //INICIO
        static AudioEngine audioEngineIngame;
        /// <summary>
        /// Loading-screen banks, created by LoadMusic and released by DisposeInicio.
        /// </summary>
        static WaveBank waveBankInicio;
        static SoundBank SonidosInicio;

                 /// <summary>
                 /// Menu and pause banks, created by LoadMemu and released by DisposeMenu; the FX_
                 /// menu effects, Punterazo and the credits also draw from SonidosMenu.
                 /// </summary>
                 static WaveBank waveBankMenu;
                 static SoundBank SonidosMenu;

                 /// <summary>
                 /// In-game banks from LoadInGame; boss intro cues are taken from here as well, not
                 /// from the boss banks.
                 /// </summary>
                 static WaveBank waveBankInGame;
                 static SoundBank SonidosInGame;

                 /// <summary>
                 /// Per-boss banks. Each pair is created by the matching Load method through
                 /// CargaMusicaBoss and released together in DisposeBosses.
                 /// </summary>
                 static WaveBank waveBankArana;
                 static SoundBank SonidosArana;

                 static WaveBank waveBankVampiro;
                 static SoundBank SonidosVampiro;

                 static WaveBank waveBankMono;
                 static SoundBank SonidosMono;

                 static WaveBank waveBankKendo;
                 static SoundBank SonidosKendo;

                 static WaveBank waveBankFinal;
                 static SoundBank SonidosFinal;

        /// <summary>
        /// True from the moment PlayInicioBoss starts that boss's intro until Update starts the
        /// loop cue or ParaMusicaBosses clears it.
        /// </summary>
        static bool sonandoBossArana = false;
        static bool sonandoBossVampiro = false;
        static bool sonandoBossMono = false;
        static bool sonandoBossKendo = false;
        static bool sonandoBossFinal = false;

        /// <summary>
        /// Milliseconds counted by Update since the intro started; reset to 0 when the loop starts
        /// or the boss music is stopped.
        /// </summary>
        static int increaseArana = 0;
        static int increaseVampiro = 0;
        static int increaseMono = 0;
        static int increaseKendo = 0;
        static int increaseFinal = 0;

        /// <summary>
        /// Per-boss wait in milliseconds between the intro starting and the loop cue being played.
        /// </summary>
        static int tiempoArana = 9850;
        static int tiempoVampiro = 63125;
        static int tiempoMono = 7250;
        static int tiempoKendo = 21500;
        static int tiempoFinal = 20700;
        
        /// <summary>
        /// Cues kept in fields so other methods can later check IsPlaying and stop them.
        /// </summary>
        private static Cue CuentaAtrasGameOver;
        private static Cue InicioArana;
        private static Cue InicioVampiro;
        private static Cue InicioMono;
        private static Cue InicioKendo;
        private static Cue InicioFinal;
        
        /// <summary>
        /// Loop cues are fetched from the boss sound banks in PlayInicioBoss but played only later,
        /// by Update.
        /// </summary>
        private static Cue BucleArana;
        private static Cue BucleVampiro;
        private static Cue BucleMono;
        private static Cue BucleKendo;
        private static Cue BucleFinal;

        private static Cue Loading;
        private static Cue Menu;
        private static Cue Creditos;
        private static Cue Jugando;
        private static Cue CreandoOrigamis;
        private static Cue Ruelta;
        private static Cue CayendoEstatua;
        private static Cue  CorazonMovimiento;
        private static Cue Ardiendo;
        private static Cue MonedasCayendo;

        private static Cue AranarParedRobot;
        
        

        /// <summary>
        /// XACT cues only progress when the engine is updated regularly, and this is the only place
        /// audioEngineIngame.Update is called.
        /// </summary>
        public static void UpdateAudioEngine()
        {
            audioEngineIngame.Update();
        }

        //*ENGGINE Y MUSICA INICIO*

        public static void LoadMusic(Microsoft.Xna.Framework.Game game)
        {
            // Every bank in the class is built against this engine, so LoadMusic has to run before
            // any other Load method.
            audioEngineIngame = new AudioEngine("Content\\Audio\\GameAudio.xgs");
            waveBankInicio = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankInicio.xwb");
            SonidosInicio = new SoundBank(audioEngineIngame, "Content\\Audio\\SonidosLoading.xsb");
        }

        public static void DisposeInicio()
        {
            // LoadMusic creates both loading banks together, so the wave bank's null check covers
            // the sound bank too.
            if (waveBankInicio != null)
            {
                waveBankInicio.Dispose();
                SonidosInicio.Dispose();
            }
        }

        //*ENGINE Y MUSICA MENU PAUSA*
        public static void LoadMemu()
        {
            waveBankMenu = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankMenu.xwb");
            SonidosMenu = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Menu.xsb");
            // Menu and Creditos are fetched here so PlayInicio, StopMenu and PlayCreditos can read
            // IsPlaying before either has ever played.
            Menu = SonidosMenu.GetCue("Menu");
            Creditos = SonidosMenu.GetCue("Creditos");

        }

        public static void DisposeMenu()
        {
            // No null checks, so LoadMemu must have run first.
            waveBankMenu.Dispose();
            SonidosMenu.Dispose();
        }

        //*ENGINE Y MUSICA INGAME*
        public static void LoadInGame()
        {
            //INGAME
            waveBankInGame = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBakIngame.xwb");
            SonidosInGame = new SoundBank(audioEngineIngame, "Content\\Audio\\SonidosInGame.xsb");
            // These cues are fetched up front so the IsPlaying checks in PlayJugando, PlayInicio,
            // StopRuleta, ParaCorazon, ParaCaidaEstatua, StopArdiendo and the countdown and coin
            // methods have an object before the first play.
            Jugando = SonidosInGame.GetCue("Juego_Principal");
            CreandoOrigamis = SonidosInGame.GetCue("Construcion_Origamis");
            Ruelta = SonidosInGame.GetCue("Ruleta");
            CayendoEstatua = SonidosInGame.GetCue("estatuacayendo");
            Ardiendo = SonidosInGame.GetCue("ardiendo");
            CorazonMovimiento = SonidosInGame.GetCue("corazonmovimiento");
            MonedasCayendo = SonidosInGame.GetCue("Monedas");

            CuentaAtrasGameOver = SonidosInGame.GetCue("CuentaAtrasGameOver");
        }

        //ENGINES Y MUSICA JEFES
        public static void LoadArana()
        {
            // Each boss loader creates only that boss's banks, and its cue methods further down
            // need them loaded.
            waveBankArana = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankBossArana.xwb");
            SonidosArana = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Arana.xsb");

        }
        public static void LoadVampiro()
        {
            waveBankVampiro = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankVampiro.xwb");
            SonidosVampiro = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Vampiro.xsb");
        }
        public static void LoadMono()
        {
            waveBankMono = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankMono.xwb");
            SonidosMono = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Mono.xsb");
        }

        public static void LoadKendo()
        {
            waveBankKendo = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankKendo.xwb");
            SonidosKendo = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Kendo.xsb");
        }

        public static void LoadFinal()
        {
            waveBankFinal = new WaveBank(audioEngineIngame, "Content\\Audio\\WaveBankFinal.xwb");
            SonidosFinal = new SoundBank(audioEngineIngame, "Content\\Audio\\SB_Final.xsb");

        }


        //DISPOSE BOSSES
        public static void DisposeBosses()
        {
            // Each bank is checked separately because normally only the current boss's pair was
            // loaded; the fields keep their references after Dispose.
            if (waveBankArana != null)
                waveBankArana.Dispose();

            if (waveBankFinal != null)
                waveBankFinal.Dispose();
            if (waveBankKendo != null)
                waveBankKendo.Dispose();
            if (waveBankMono != null)
                waveBankMono.Dispose();
            if (waveBankVampiro != null)
                waveBankVampiro.Dispose();
            if (SonidosArana != null)
                SonidosArana.Dispose();
            if (SonidosFinal != null)
                SonidosFinal.Dispose();
            if (SonidosKendo != null)
                SonidosKendo.Dispose();
            if (SonidosMono != null)
                SonidosMono.Dispose();
            if (SonidosVampiro != null)
                SonidosVampiro.Dispose();
        }

        public static void Update(GameTime gameTime)
        {
            // Each block runs only while its flag is set. It adds the frame's elapsed milliseconds
            // and, once the total passes the threshold, plays the loop and clears the flag, so the
            // loop starts once per intro.
            if (sonandoBossArana)
            {
                increaseArana += gameTime.ElapsedGameTime.Milliseconds;
                // Example: with 16 ms frames the spider loop starts on the 616th frame, since 615
                // × 16 = 9840 is not above 9850 but 616 × 16 = 9856 is.
                if (increaseArana > tiempoArana)
                {
                    increaseArana = 0;
                    BucleArana.Play();
                    sonandoBossArana = false;
                }
            }
            if (sonandoBossVampiro)
            {
                increaseVampiro += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseVampiro > tiempoVampiro)
                {
                    increaseVampiro = 0;
                    BucleVampiro.Play();
                    sonandoBossVampiro = false;
                }
            }
            if (sonandoBossMono)
            {
                increaseMono += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseMono > tiempoMono)
                {
                    increaseMono = 0;
                    BucleMono.Play();
                    sonandoBossMono = false;
                }
            }
            if (sonandoBossKendo)
            {
                increaseKendo += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseKendo > tiempoKendo)
                {
                    increaseKendo = 0;
                    BucleKendo.Play();
                    sonandoBossKendo = false;
                }
            }
            if (sonandoBossFinal)
            {
                increaseFinal += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseFinal > tiempoFinal)
                {
                    increaseFinal = 0;
                    BucleFinal.Play();
                    sonandoBossFinal = false;
                }
            }
        }

        //PAUSA
        public static void FX_MenuLatigo()
        {
            // One-shot effects like this fetch a new cue and play it without keeping a handle, so
            // repeated calls can overlap and cannot be stopped later.
            SonidosMenu.GetCue("LatigoMenuInicio").Play();
        }


        //INGAME

        public static void PlayCreando()
        {
            // Ruleta, boss music and the main theme are stopped first so the construction music
            // plays alone.
            StopRuleta();
            ParaMusicaBosses();
            if (Jugando.IsPlaying)
                Jugando.Stop(AudioStopOptions.Immediate);
            // An XACT cue cannot be played again once it has played, so a new cue is fetched each
            // time and the field is replaced to keep the handle for later stops.
            CreandoOrigamis = SonidosInGame.GetCue("Construcion_Origamis");
            CreandoOrigamis.Play();
        }


        //INICIO
        public static void PlayInicioLoading()
        {
            // Needs LoadMusic to have created SonidosInicio.
            Loading = SonidosInicio.GetCue("InicioLoading");
            Loading.Play();
        }

        public static void PlayCreditos()
        {
            // Leaving for the credits ends any boss music and disposes the boss banks along the
            // way.
            ParaMusicaBosses();
            if (Menu.IsPlaying)
                Menu.Stop(AudioStopOptions.Immediate);
            Creditos = SonidosMenu.GetCue("Creditos");
            Creditos.Play();
        }

        //ESTAN SONANDO CUANDO VIENE UN JEFE
        private static void ParaMusicasVieneBoss()
        {
            // Called just before a boss intro so the main theme does not play under it.
            if (Jugando.IsPlaying)
                Jugando.Stop(AudioStopOptions.Immediate);
        }

        //INGAME
        public static void PlayJugando()
        {
            // The theme is only restarted when not already playing, so repeated calls do not stack
            // copies of it.
            if (Menu.IsPlaying)
                Menu.Stop(AudioStopOptions.Immediate);
            if (CreandoOrigamis.IsPlaying)
                CreandoOrigamis.Stop(AudioStopOptions.Immediate);
            if (!Jugando.IsPlaying)
            {
                Jugando = SonidosInGame.GetCue("Juego_Principal");
                Jugando.Play();
            }
        }

        public static void PlayHitRuleta()
        {
            Ruelta = SonidosInGame.GetCue("Ruleta");
            Ruelta.Play();
        }

        public static void PlaySamplePremioRuleta()
        {
            SonidosInGame.GetCue("PremioRuleta").Play();
        }

        //INICIO
        public static void PlayInicio()
        {
            // Every other music cue is stopped first, and boss banks are released, so only the
            // menu theme remains.
            ParaCuentaAtras();
            if (Loading.IsPlaying)
                Loading.Stop(AudioStopOptions.Immediate);
            if (CreandoOrigamis.IsPlaying)
                CreandoOrigamis.Stop(AudioStopOptions.Immediate);
            if (Jugando.IsPlaying)
                Jugando.Stop(AudioStopOptions.Immediate);
            if (Creditos.IsPlaying)
                Creditos.Stop(AudioStopOptions.Immediate);
            ParaMusicaBosses();

            // If the menu theme is already running, returning to the menu leaves it going instead
            // of restarting it.
            if (!Menu.IsPlaying)
            {
                if (Loading != null)
                {
                    if (Loading.IsPlaying)
                    {
                        Loading.Stop(AudioStopOptions.AsAuthored);
                        DisposeInicio();
                    }
                }
                Menu = SonidosMenu.GetCue("Menu");
                Menu.Play();
            }
        }

        public static void StopMenu()
        {
            if (Menu.IsPlaying)
                Menu.Stop(AudioStopOptions.Immediate);
        }

        public static void StopRuleta()
        {
            // Ruelta starts as the cue fetched in LoadInGame, so LoadInGame must run before this.
            if (Ruelta.IsPlaying)
                Ruelta.Stop(AudioStopOptions.Immediate);
        }

        //RETURN A TIEMPO DE BOSS
        public static int PlayInicioBoss(int numBoss)
        {
            // The main theme stops before the intro for any numBoss. Numbers outside 1 to 5 start
            // no intro, and every call returns 8000.
            ParaMusicasVieneBoss();
            int tiempo = 8000;
            // The intro comes from SonidosInGame but the loop from the boss bank, so
            // CargaMusicaBoss with the same number must run first. Example: numBoss 2 plays
            // IntroVampiro now and BossVampiro once more than 63125 ms have passed in Update.
            switch (numBoss)
            {
                case 1:
                    InicioArana = SonidosInGame.GetCue("IntroArana");
                    BucleArana = SonidosArana.GetCue("BossArana");
                    InicioArana.Play();
                    sonandoBossArana = true;
                    break;
                case 2:
                    InicioVampiro = SonidosInGame.GetCue("IntroVampiro");
                    BucleVampiro = SonidosVampiro.GetCue("BossVampiro");
                    InicioVampiro.Play();
                    sonandoBossVampiro = true;
                    break;

                case 3:
                    InicioMono = SonidosInGame.GetCue("IntroDragon");
                    BucleMono = SonidosMono.GetCue("BossDragon");
                    InicioMono.Play();
                    sonandoBossMono = true;
                    break;

                case 4:
                    InicioKendo = SonidosInGame.GetCue("IntroKendo");
                    BucleKendo = SonidosKendo.GetCue("BossKendo");
                    InicioKendo.Play();
                    sonandoBossKendo = true;
                    break;

                case 5:
                    InicioFinal = SonidosInGame.GetCue("IntroFinal");
                    BucleFinal = SonidosFinal.GetCue("BossFinal");
                    InicioFinal.Play();
                    sonandoBossFinal = true;
                    break;
            }

            return tiempo;
        }

        //AL QUITAR UN BOSS
        private static void ParaMusicaBosses()
        {
            // Flags and counters are cleared first so Update cannot start a loop after this call.
            sonandoBossArana = false; sonandoBossVampiro = false; sonandoBossMono = false; sonandoBossKendo = false; sonandoBossFinal = false;
            increaseArana = 0; increaseVampiro = 0; increaseMono = 0; increaseKendo = 0; increaseFinal = 0;

            // Each cue field stays null until that boss has played once, hence the null check
            // before IsPlaying.
            if (InicioArana != null)
                if (InicioArana.IsPlaying)
                    InicioArana.Stop(AudioStopOptions.Immediate);
            if (InicioVampiro != null)
                if (InicioVampiro.IsPlaying)
                    InicioVampiro.Stop(AudioStopOptions.Immediate);
            if (InicioMono != null)
                if (InicioMono.IsPlaying)
                    InicioMono.Stop(AudioStopOptions.Immediate);
            if (InicioKendo != null)
                if (InicioKendo.IsPlaying)
                    InicioKendo.Stop(AudioStopOptions.Immediate);
            if (InicioFinal != null)
                if (InicioFinal.IsPlaying)
                    InicioFinal.Stop(AudioStopOptions.Immediate);

            if (BucleArana != null)
                if (BucleArana.IsPlaying)
                    BucleArana.Stop(AudioStopOptions.Immediate);
            if (BucleVampiro != null)
                if (BucleVampiro.IsPlaying)
                    BucleVampiro.Stop(AudioStopOptions.Immediate);
            if (BucleMono != null)
                if (BucleMono.IsPlaying)
                    BucleMono.Stop(AudioStopOptions.Immediate);
            if (BucleKendo != null)
                if (BucleKendo.IsPlaying)
                    BucleKendo.Stop(AudioStopOptions.Immediate);
            if (BucleFinal != null)
                if (BucleFinal.IsPlaying)
                    BucleFinal.Stop(AudioStopOptions.Immediate);

            // Runs after the intro and loop cues are stopped, because those loop cues come from
            // the banks being disposed.
            DisposeBosses();

        }

        #region JEFE KENDO
        /// <summary>
        /// Kendo effects need LoadKendo's banks, so they only work during that boss.
        /// </summary>
        internal static void AgapitoLanzado()
        {
            SonidosKendo.GetCue("Agapito").Play();
        }
        internal static void GatoSiesoLanzado()
        {
            SonidosKendo.GetCue("GatoSieso").Play();

        }
        internal static void AdriPatata()
        {
            SonidosKendo.GetCue("AdriPatata").Play();
        }
        internal static void DanaKendo() { SonidosKendo.GetCue("DanoKendo").Play(); }
        #endregion

        #region INGAME
        internal static void ReloadBallesta()
        {
            Cue balla = SonidosInGame.GetCue("Reload");
            // The Pitch variable is set on the new cue before Play; how it alters the sound is
            // decided in the XACT project.
            balla.SetVariable("Pitch", 85);
            balla.Play();
        }

        internal static void Punterazo()
        {

            // Despite sitting among in-game effects, this uses the menu bank, so LoadMemu must
            // have run.
            SonidosMenu.GetCue("Punterazo").Play();
        }

        internal static void MagneticoEscudo() { SonidosInGame.GetCue("MagneticoEscudo").Play(); }
        internal static void PlayCuentaAtras()
        {
            // The countdown is restarted only when not already playing; the initial cue from
            // LoadInGame makes the first check valid.
            if (!CuentaAtrasGameOver.IsPlaying)
            {
                CuentaAtrasGameOver = SonidosInGame.GetCue("CuentaAtrasGameOver");
                CuentaAtrasGameOver.Play();
            }
        }

        internal static void ExplosionDestruirMaloFinal()
        {
            Cue boom = SonidosFinal.GetCue("ExplosionMaloFinal");

            // Random.Next excludes its upper bound, so each explosion gets a Pitch between 40 and
            // 49.
            boom.SetVariable("Pitch", Posiciones.random1.Next(40,50));

            boom.Play();
        }


        #endregion

        #region BOSS ARANA

        /// <summary>
        /// Spider effects need LoadArana's banks.
        /// </summary>
        internal static void AranaEscupe()
        {
            SonidosArana.GetCue("EscupirArana").Play();
        }

        #endregion

        #region BOSS VAMPIRO

        /// <summary>
        /// Needs LoadVampiro's banks.
        /// </summary>
        internal static void VampiroAtaca() { SonidosVampiro.GetCue("VampiroAtacando").Play(); }
        #endregion

        #region BOSS ARANA
        internal static void CubreMocosArana() { SonidosArana.GetCue("CubiertoMocos").Play(); }
        internal static void MuerdeArana() { SonidosArana.GetCue("MordiscoBossArana").Play(); } 
        #endregion

        #region INGAME
        internal static void Biombo() { SonidosInGame.GetCue("Biombo").Play(); }
        internal static void Lanzallamas() { SonidosInGame.GetCue("Lanzallamas").Play(); }
        
        internal static void PlayLevelUP() {
            // From here on, in-game effects each fetch a new cue per call.
            Cue levelup = SonidosInGame.GetCue("LevelUP");
            levelup.Play();
        }
        internal static void FX_OneUP()
        {
            Cue oneup = SonidosInGame.GetCue("One up");
            oneup.Play();
        }

        internal static void FX_PantallaNegra() {
            Cue noel = SonidosInGame.GetCue("pantallaNegra");
            noel.Play();
        }


        internal static void FX_Pow3()
        {
            Cue pow3 = SonidosInGame.GetCue("pow3");
            pow3.Play();
        }

        internal static void UsaPow3()
        {
           Cue UsaPow3 = SonidosInGame.GetCue("Chiken Doken");
            UsaPow3.Play();
        }

        internal static void InciaArdiendo()
        {
            // The handle is kept for StopArdiendo; each call replaces it, so a copy still playing
            // from an earlier call can no longer be stopped through the field.
            Ardiendo = SonidosInGame.GetCue("ardiendo");
            Ardiendo.Play();
        }
        internal static void StopArdiendo()
        {
            if (Ardiendo.IsPlaying)
                Ardiendo.Stop(AudioStopOptions.Immediate);
        }

        internal static void FX_ClickMenu()
        {
            // Menu click and button sounds use SonidosMenu.
            SonidosMenu.GetCue("click").Play();
        }

        internal static void FX_PulsadoA()
        {
            SonidosMenu.GetCue("pulsadoAMenu").Play();
        }
        internal static void FX_CorazonPorNivel_x5()
        {
            // Kept in CorazonMovimiento so ParaCorazon can stop it.
            CorazonMovimiento = SonidosInGame.GetCue("corazonmovimiento");
            CorazonMovimiento.Play();
        }
        internal static void FX_PulsadoB()
        {
            SonidosMenu.GetCue("pulsadoBMenu").Play();
        }

        internal static void FX_PowUp(int numPow)
        {
            // Numbers 1 to 4 pick a cue; any other value plays nothing.
            switch (numPow)
            {
                case 1:
                    SonidosInGame.GetCue("Cacareo 1").Play();
                    break;
                case 2:
                    SonidosInGame.GetCue("Cacareo 2").Play();
                    break;
                case 3:
                    SonidosInGame.GetCue("Cacareo 3").Play();
                    break;
                case 4:
                    SonidosInGame.GetCue("Cacareo 4").Play();
                    break;
            }
        }

        internal static void FX_SinMielitos()
        {
            SonidosInGame.GetCue("hey").Play();
        }

        internal static void FX_PowDown()
        {
            SonidosInGame.GetCue("PowDown").Play();
        }

        internal static void FX_MaloRiendo()
        {
            SonidosInGame.GetCue("maloriendo").Play();
        }
        internal static void FX_HoneysCajonMasMielitos()
        {
            SonidosInGame.GetCue("Honey").Play();
        }
        internal static void FX_NextWave()
        {
            SonidosInGame.GetCue("Next Wave").Play();
        }

        #endregion
        #region COGIDO

        internal static void CogidoPow() { SonidosInGame.GetCue("devanecerpow").Play(); }
        /// <summary>
        /// Plays the same Reload cue as ReloadBallesta but leaves the Pitch variable unset.
        /// </summary>
        internal static void CogidoAMMO() { SonidosInGame.GetCue("Reload").Play(); }
        internal static void ParaCorazon() { if (CorazonMovimiento.IsPlaying) CorazonMovimiento.Stop(AudioStopOptions.Immediate); }
        internal static void ParaCaidaEstatua() { if (CayendoEstatua.IsPlaying) CayendoEstatua.Stop(AudioStopOptions.Immediate); }
        internal static void EstatuaCogida() { SonidosInGame.GetCue("continuecogido").Play(); }
        /// <summary>
        /// The handle is kept so ParaCaidaEstatua can cut the fall sound short.
        /// </summary>
        internal static void CaeEstatua() { CayendoEstatua = SonidosInGame.GetCue("estatuacayendo"); CayendoEstatua.Play(); }
        #endregion
        #region ORIGAMIS
        internal static void PopOrigami()
        {
            SonidosInGame.GetCue("pop2").Play();
        }

        internal static void PopDownOrigami(int pitch)
        {
            var sonido_fondoOrigamiRoto = SonidosInGame.GetCue("papelroto");

            // SetVariable takes a float, so the integer pitch is converted first.
            sonido_fondoOrigamiRoto.SetVariable("Pitch", (float)pitch);
            sonido_fondoOrigamiRoto.Play();
        }

       

        #endregion
        #region MALOS
        internal static void DisparoMaloAvioncito(int p)
        {
            // Only 1, 2 and 3 have a shot sound; other values are silent.
            switch (p)
            {
                case 1:
                    SonidosInGame.GetCue("disparomalo1").Play();
                    break;
                case 2:
                    SonidosInGame.GetCue("disparomalo2").Play();
                    break;
                case 3:
                    SonidosInGame.GetCue("disparomalo3").Play();
                    break;
            }
        }
        #endregion

        #region AMIGOS
        internal static void MuerteAngelito()
        {
        }
        #endregion

        internal static void PlayWawawaaaaaa() { SonidosInGame.GetCue("Wawawa").Play(); }
        internal static void Shield() { SonidosInGame.GetCue("Shield").Play(); }

        /// <summary>
        /// Counter values 1 to 3 pick a fire cue; any other value plays nothing.
        /// </summary>
        internal static void MielitoOnFire(int contador)
        {
            switch (contador)
            {
                case 1:
                    SonidosInGame.GetCue("Fire1").Play();
                    break;
                case 2:
                    SonidosInGame.GetCue("Fire2").Play();
                    break;
                case 3:
                    SonidosInGame.GetCue("Fire3").Play();
                    break;

            }

        }

        internal static void PlayPutadas(int tipo)
        {
            // Types 0 to 3 pick a cue; any other value plays nothing.
            switch (tipo)
            {
                case 0:
                    SonidosInGame.GetCue("HoneyCorto").Play();
                    break;
                case 1:
                    SonidosInGame.GetCue("Emenies").Play();
                    break;
                case 2:
                    SonidosInGame.GetCue("Misiles").Play();
                    break;
                case 3:
                    SonidosInGame.GetCue("Faster").Play();
                    break;



            }
        }

        #region JEFE

        /// <summary>
        /// Each effect here uses its own boss's bank, so it only works while that boss's banks are
        /// loaded.
        /// </summary>
        internal static void MuerteArana() { SonidosArana.GetCue("MuerteArana").Play(); }
        internal static void WakeUp() { SonidosVampiro.GetCue("WakeUp").Play(); }
        internal static void FinVampiro() { SonidosVampiro.GetCue("FinVampiro").Play(); }
        internal static void AgapitoAtrapa() { SonidosKendo.GetCue("AgapitoAtrapa").Play(); }
        internal static void EspadazoKendo() { SonidosKendo.GetCue("Espadazo").Play(); }
        internal static void ShurikenKendo() { SonidosKendo.GetCue("Shuriken").Play(); }
        internal static void GatoSiesoPegando() { SonidosKendo.GetCue("GatoSiesoPegando").Play(); }
        internal static void Roar1() { SonidosMono.GetCue("Roar1").Play(); }
        internal static void MetralletaMono() { SonidosMono.GetCue("MetralletaMono").Play(); }
        internal static void DanaMono() { SonidosMono.GetCue("ImpactoResistenciaMono").Play(); }
        internal static void RecargaMonoBallesta() { SonidosMono.GetCue("RecargaMonoBallesta").Play(); }
        internal static void Roar2() { SonidosMono.GetCue("Roar2").Play(); }
        internal static void MonoFin() { SonidosMono.GetCue("MonoFin").Play(); }
        internal static void Ronquido() { SonidosVampiro.GetCue("Ronquido").Play(); }
        #endregion

        #region CHIKEN FLAME
        internal static void ChickenFlame() { SonidosInGame.GetCue("Chiken Flame").Play(); }
        #endregion

        internal static void playGOGOGO() { SonidosInGame.GetCue("GOGOGO").Play(); }

        internal static void PlayMonedasCayendo()
        {
            // The coin sound only starts when not already playing, so repeated calls during a coin
            // shower don't stack.
            if (!MonedasCayendo.IsPlaying)
                        {
                            MonedasCayendo = SonidosInGame.GetCue("Monedas");
                            MonedasCayendo.Play();
                        }
        }

        internal static void ParaMonedasCayendo() { if (MonedasCayendo.IsPlaying) MonedasCayendo.Stop(AudioStopOptions.Immediate); }
        /// <summary>
        /// Also called from PlayInicio so the countdown stops when returning to the menu.
        /// </summary>
        internal static void ParaCuentaAtras() { if (CuentaAtrasGameOver.IsPlaying) CuentaAtrasGameOver.Stop(AudioStopOptions.Immediate); }
        internal static void Danger() { SonidosInGame.GetCue("Danger").Play(); }
        internal static void FacePalm() { SonidosInGame.GetCue("Facepalm").Play(); }
        internal static void Eing() { SonidosInGame.GetCue("Eing").Play(); }

        internal static void Continue() { SonidosInGame.GetCue("Continue").Play(); }

        internal static void MaquinaTodosIguales()
        {
            SonidosInGame.GetCue("MaquinaTodosIguales").Play();
        }

        internal static void Chi_KEN()
        {
            SonidosInGame.GetCue("Heman").Play();
        }

        /// <summary>
        /// Uses the same numbering as PlayInicioBoss: 1 spider, 2 vampire, 3 Mono, 4 Kendo, 5
        /// final. Other numbers load nothing.
        /// </summary>
        internal static void CargaMusicaBoss(int numboss)
        {
            switch (numboss)
            {
                case 1:
                    LoadArana();
                    break;
                case 2:
                    LoadVampiro();
                    break;
                case 3:
                    LoadMono();
                    break;
                case 4:
                    LoadKendo();
                    break;
                case 5:
                    LoadFinal();
                    break;
            }

        }

        /// <summary>
        /// These effects need LoadArana or LoadFinal respectively.
        /// </summary>
        public static void DanaArana() { SonidosArana.GetCue("AranaDanada").Play(); }
        public static void AbriendoBrazos() { SonidosFinal.GetCue("AbriendoBrazos").Play(); }
        public static void SueloRoto() { SonidosFinal.GetCue("SueloRoto").Play(); }
        public static void Rayo() { SonidosFinal.GetCue("Rayo").Play(); }

        /// <summary>
        /// The handle is kept so ParaAranarPared can stop the scratching.
        /// </summary>
        public static void AranarPared() { AranarParedRobot = SonidosFinal.GetCue("AranarPared"); AranarParedRobot.Play(); }
        internal static void ParaAranarPared() { if (AranarParedRobot.IsPlaying) AranarParedRobot.Stop(AudioStopOptions.Immediate);}

        internal static void DanaFinal() { SonidosFinal.GetCue("DanoMalo").Play(); }
        internal static void CaeParteMalo() { SonidosFinal.GetCue("CaeParteMalo").Play(); }
        internal static void ShurikenPapel() { SonidosFinal.GetCue("ShurikenPapel").Play(); }
        internal static void Bombilla() { SonidosFinal.GetCue("Bombilla").Play(); }
    }
}

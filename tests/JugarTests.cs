/*
 * Drives whole games on the shared Juego fixture. Each test reaches play through EmpiezaPartida or
 * AlMenuPrincipal, acts with the virtual controller, the keyboard and queued Guide answers, steps
 * frames, and asserts on private game state read by reflection. The properties below fetch their
 * objects again on every read, so they follow whatever scene objects the game holds at that
 * moment. Every test ends back at the main menu, so the next test in the collection finds it
 * there. Static data a test changes, such as trial mode or the high-score table, is put back in
 * finally blocks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Juego_Chicken.Tests
{
    /// <summary>Play (menu entry 0), pause and game over.</summary>
    [Collection("juego")]
    public class JugarTests
    {
        /// <summary>
        /// The one game that xUnit hands to every class in the "juego" collection, so state left
        /// here carries over between test classes.
        /// </summary>
        readonly Juego juego;
        public JugarTests(Juego juego) { this.juego = juego; }

        /// <summary>
        /// Each read goes through Juego.Campo, which walks the type and its base types for the
        /// named field, private ones included.
        /// </summary>
        EscenaMenu Menu { get { return juego.Escena<EscenaMenu>("escenaMenu"); } }
        EscenaJugando Jugando { get { return juego.Escena<EscenaJugando>("escenaJugando"); } }
        EscenaPausa Pausa { get { return juego.Escena<EscenaPausa>("escenaPausa"); } }
        EscenaIntermedia Intermedia { get { return juego.Escena<EscenaIntermedia>("escenaIntermedia"); } }
        LayerGUIIngame Gui { get { return Jugando.capaGUI; } }
        GestorCajonMielitos Cajon { get { return Juego.Campo<GestorCajonMielitos>(Gui, "gestorCajonMielitos"); } }
        GestorPOW Pow { get { return Juego.Campo<GestorPOW>(Gui, "gestorPow"); } }
        /// <summary>
        /// Lives are read from GestorVidas's private counter, because the GUI layer does not expose
        /// it.
        /// </summary>
        int Vidas { get { return Juego.Campo<int>(Juego.Campo<GestorVidas>(Gui, "gestorVidas"), "numVidas"); } }
        long Puntos { get { return Juego.Campo<GestorPuntos>(Gui, "gestorPuntos").Puntos; } }
        float XGallina { get { return Jugando.capaAction.gestorGallina.DamePosGallina().X; } }
        /// <summary>
        /// False while the hen is frozen after a hit; the POW loop below and the hit test depend on
        /// it.
        /// </summary>
        bool PuedeMoverse { get { return Juego.Campo<bool>(Jugando, "permitidoMoverGallina"); } }

        /// <summary>An origami shot dropped on the hen's body.</summary>
        DisparoMalos DisparoALaGallina()
        {
            // The shot is built with the game's own texture and centred on CollitionRec1, so the
            // next Update finds it overlapping the hen.
            LayerAccionInGame accion = Jugando.capaAction;
            Rectangle cuerpo = accion.gestorGallina.CollitionRec1;
            DisparoMalos disparo = new DisparoMalos(Juego.Campo<Texture2D>(accion, "texDisparoMalo"), new Vector2(cuerpo.Center.X, cuerpo.Center.Y), 0);
            // Adding it to the squadron's list of enemy shots puts it through the same collision
            // path as a real origami shot.
            accion.escuadronOrigamis.listaDisparosMalos.Add(disparo);
            return disparo;
        }

        /// <summary>Holds a button for n frames.</summary>
        void Manten(int boton, int n)
        {
            // Unlike Pulsa, the button stays down for n frames, so movement builds up over the
            // whole hold.
            MandoVirtual.Boton(boton, true);
            juego.Frames(n);
            MandoVirtual.Boton(boton, false);
            // One released frame lets the game read the release before the next assertion.
            juego.Frames(1);
        }

        /// <summary>Pause, then B: gives up and goes back to the menu.</summary>
        void Rindete()
        {
            // The game-over screen is also EscenaPausa, so when it already shows, Start is skipped
            // and B alone gives up.
            if (!Pausa.Visible)
                juego.Pulsa(Juego.Start);
            juego.Hasta(() => Pausa.Visible, 60);
            juego.Pulsa(Juego.B);
            // Waiting until the black fade has cleared leaves the menu ready to take input for the
            // next test.
            juego.Hasta(() => Menu.Visible && Menu.Enabled && !Posiciones.ActivaPantallaNegra, 2000);
        }

        [Fact]
        public void JugarEnTrialConPartidasGuardadasAvisaYLaGallinaMueveDisparaYLanzaPow()
        {
            // One saved game plus trial mode is the condition for the warning; Guarda writes it so
            // that the save file exists to be kept or wiped.
            DatosJugador.partidasTotales = 1;
            Juego.Guarda();
            juego.AlMenuPrincipal();
            // The warning waits for its answer: a press meanwhile is not taken, "Let me think about it" keeps all.
            juego.Entrada.Responde("1");
            juego.Entrada.Responde("1");
            juego.Pulsa(Juego.A);
            juego.Pulsa(Juego.A);
            // Thirty frames give every queued "1" time to be read, so neither is left in the queue
            // for the "0" box below.
            juego.Frames(30);
            // "Let me think about it" leaves the player on the menu with play still off.
            Assert.True(Menu.Enabled && !Jugando.Enabled);
            Assert.True(File.Exists(Juego.FicheroGuardado()));
            Assert.Equal(1, DatosJugador.partidasTotales);

            // "Continue With Trial" wipes the old progress and its save, then counts this game.
            juego.Entrada.Responde("0");
            juego.Pulsa(Juego.A);
            // The save is deleted during the press itself, before AlJuego steps any further
            // frames.
            Assert.False(File.Exists(Juego.FicheroGuardado()));
            juego.AlJuego();
            Assert.Equal(1, DatosJugador.partidasTotales);
            Assert.True(Jugando.capaAction.escuadronOrigamis.SePuedeDisparar);
            Assert.False(Jugando.capaAction.escuadronOrigamis.CompruebaSiHanMuertoTodos());
            // A new trial game starts with five lives.
            Assert.Equal(5, Vidas);

            float x = XGallina;
            // Twenty frames of D-pad right must move the hen right, and twenty of left must move
            // her back.
            Manten(Juego.Drch, 20);
            Assert.True(XGallina > x);
            x = XGallina;
            Manten(Juego.Izq, 20);
            Assert.True(XGallina < x);

            // Shooting empties the honey box and hits origami; released, the box fills again (after the hen's 2 s of waving).
            int lleno = Juego.Campo<int>(Cajon, "maxBarraMielitos");
            // The honey box starts full, at its own maximum.
            Assert.Equal(lleno, Juego.Campo<int>(Cajon, "barraMielitos"));
            // Held down, A keeps firing, which drains the box and lets shots reach origami for
            // points.
            MandoVirtual.Boton(Juego.A, true);
            juego.Hasta(() => Juego.Campo<int>(Cajon, "barraMielitos") == 0, 900);
            juego.Hasta(() => Puntos > 0, 900);
            MandoVirtual.Boton(Juego.A, false);
            // After release the box must be back to at least 20 within 300 frames, that is 5 s.
            juego.Hasta(() => Juego.Campo<int>(Cajon, "barraMielitos") >= 20, 300);

            // A full first bar of the POW meter: X throws it (level 1, the shield), and then M on the keyboard.
            int veces = DatosJugador.pow1Veces;
            // The two actions are the pad's X and the keyboard's M, and each throws one POW.
            foreach (Action lanza in new Action[] { () => juego.Pulsa(Juego.X), () => juego.Pulsa(Keys.M) })
            {
                // The hit counter takes hits again only when puedeSumarHits is true, so the meter
                // is filled only after that.
                juego.Hasta(() => Juego.Campo<bool>(Pow, "puedeSumarHits"), 600);
                Pow.AumentaHitCounter(13);
                // HayPow turns true once the bar is full and a POW can be thrown.
                juego.Hasta(() => Posiciones.HayPow, 60);
                // A hit freezes the hen and holds the throw back: wait for her, a few times at most.
                for (int i = 0; i < 5 && Posiciones.HayPow; i++)
                {
                    juego.Hasta(() => PuedeMoverse, 600);
                    lanza();
                }
                // A throw that went through clears HayPow.
                Assert.False(Posiciones.HayPow);
            }
            // Each throw counts once in the level-1 POW statistic: two throws, two more.
            Assert.Equal(veces + 2, DatosJugador.pow1Veces);
            Assert.True(Jugando.capaAction.gestorGallina.HayEscudo());

            // Gives up the game so the next test starts from the menu.
            Rindete();
        }

        [Fact]
        public void CadaGolpeALaGallinaCuestaUnaVidaTrasDosSegundos()
        {
            juego.EmpiezaPartida();
            int vidas = Vidas;
            DisparoMalos disparo = DisparoALaGallina();
            // Within two frames the shot must be spent on the hen and she must be frozen.
            juego.Frames(2);
            Assert.False(disparo.Vivo);
            Assert.False(PuedeMoverse);
            // A second hit inside the 2 s it takes to lose the life costs nothing more.
            juego.Frames(60);
            // This second shot lands 62 frames after the first one, still inside the two seconds.
            disparo = DisparoALaGallina();
            juego.Frames(2);
            Assert.False(disparo.Vivo);
            // Nothing is lost yet: 64 frames after the first hit the count is unchanged.
            Assert.Equal(vidas, Vidas);
            juego.Frames(75);
            // After 139 frames in all, about 2.3 s, exactly one life is gone.
            Assert.Equal(vidas - 1, Vidas);
            juego.Frames(60);
            // Sixty frames more take nothing for the second hit.
            Assert.Equal(vidas - 1, Vidas);
            Rindete();
        }

        [Fact]
        public void UnaMuerteSumaUnGolpeAlComboYUnGolpeTrasRomperloEmpiezaOtro()
        {
            juego.EmpiezaPartida();
            // A burning origami in state 0 killed with power 2 or 3 on counts one hit, not two.
            Origami origami = Jugando.capaAction.escuadronOrigamis.arrayOrigamis[0, 0];
            // The state field is private, so it is set by reflection.
            Juego.Pon(origami, "estadoOrigami", 0);
            // Burning is switched on only around the SumaPuntos call and off again before any
            // frame runs.
            origami.Ardiendo = true;
            Gui.SumaPuntos(origami, true);
            origami.Ardiendo = false;
            juego.Frames(3);
            // Three frames later the combo shows one hit for this death.
            Assert.Equal(1, Pow.DameHitCounter());

            // A miss strikes the combo of 5 through; a hit before the strike ends starts the next combo at 1, and the strike's end keeps it.
            Pow.AumentaHitCounter(4);
            // The single hit plus 4 more gives 5.
            juego.Frames(6);
            Assert.Equal(5, Pow.DameHitCounter());
            // ReseteaHitCounter is the miss that starts the strike on the combo of 5.
            Gui.ReseteaHitCounter();
            Pow.AumentaHitCounter(1);
            juego.Frames(1);
            // A hit one frame into the strike restarts the count at 1 and does not add to 5.
            Assert.Equal(1, Pow.DameHitCounter());
            juego.Frames(120);
            // 120 frames later, when the strike is over, the new combo still reads 1.
            Assert.Equal(1, Pow.DameHitCounter());
            Rindete();
        }

        [Fact]
        public void PausaConStartYReanudaConYElDispositivoConRTYBSeRindeGuardando()
        {
            juego.EmpiezaPartida();
            juego.Pulsa(Juego.Start);
            // Pausa true marks this as a real pause and not the game-over screen, which uses the
            // same scene.
            Assert.True(Pausa.Visible && Pausa.Pausa);
            Assert.False(Jugando.Enabled);
            float x = XGallina;
            Manten(Juego.Drch, 20);
            // With play disabled, holding right leaves the hen where she was.
            Assert.Equal(x, XGallina);
            juego.Pulsa(Juego.Y);
            Assert.False(Pausa.Visible);
            Assert.True(Jugando.Enabled);
            Manten(Juego.Drch, 20);
            // x is still the position from before the pause, so any movement after Y shows play
            // has resumed.
            Assert.True(XGallina > x);

            // With the storage device gone, RT in the pause chooses one again.
            DatosJugador.LugarGuardar = null;
            juego.Pulsa(Juego.Start);
            Assert.True(Pausa.Visible);
            // Axis 5 is RT. It is held for 3 frames and then released, as a button press would be.
            MandoVirtual.Gatillo(5, true);
            juego.Frames(3);
            MandoVirtual.Gatillo(5, false);
            // A storage device must be chosen again within 60 frames.
            juego.Hasta(() => DatosJugador.LugarGuardar != null, 60);

            string fichero = Juego.FicheroGuardado();
            // The save is deleted first, so its return proves that giving up with B wrote it
            // again.
            File.Delete(fichero);
            juego.Pulsa(Juego.B);
            juego.Hasta(() => Menu.Visible && Menu.Enabled && !Posiciones.ActivaPantallaNegra, 2000);
            Assert.Equal(EstadosMenuPrincipal.Menu, Menu.menuPpal.estadoMenu);
            // The write may land after the menu is back, so up to 120 more frames are allowed.
            juego.Hasta(() => File.Exists(fichero), 120);
        }

        /// <summary>
        /// Direct calls into the SDL2 library that MonoGame loads: the joystick count, whether a
        /// device index is virtual, and detaching a virtual one.
        /// </summary>
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_NumJoysticks();
        [DllImport("libSDL2-2.0.so.0")] static extern bool SDL_JoystickIsVirtual(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickDetachVirtual(int deviceIndex);

        [Fact]
        public void LaPausaSeNiegaConLaMaquinaFueraYSeFuerzaSinMando()
        {
            juego.EmpiezaPartida();
            // The private overload that takes one bool is picked by exact signature and clears the
            // whole wave, which brings on the slot machine.
            typeof(EscuadronOrigamis).GetMethod("DestruyelostodosApelo", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool) }, null)
                .Invoke(Jugando.capaAction.escuadronOrigamis, new object[] { true });
            juego.Hasta(() => Juego.Campo<GestorCartelMaquinaTragaperrasEI>(Intermedia, "gestorMaquinaTragaPerras").Visible, 120);
            // Start while the machine shows must not open the pause.
            juego.Pulsa(Juego.Start);
            Assert.False(Pausa.Visible);
            Assert.True(Jugando.Enabled);
            // The machine is held as object, and its state enum is compared by name, so its type
            // is never named here.
            object maquina = Juego.Campo<object>(Intermedia, "gestorMaquinaTragaPerras");
            juego.Hasta(() => Juego.Campo<object>(maquina, "estado").ToString() == "EsperandoPalanca", 600);
            // A pulls the lever once the machine waits for it; the test then waits until the
            // machine has gone.
            juego.Pulsa(Juego.A);
            juego.Hasta(() => !Juego.Campo<GestorCartelMaquinaTragaperrasEI>(Intermedia, "gestorMaquinaTragaPerras").Visible, 3000);

            // The controller is pulled out: play pauses by itself.
            int i = 0;
            while (i < SDL_NumJoysticks() && !SDL_JoystickIsVirtual(i)) i++;
            // SDL returns 0 when the detach works. If no virtual joystick was found, i equals the
            // count, the detach fails and the assertion stops the test.
            Assert.Equal(0, SDL_JoystickDetachVirtual(i));
            try
            {
                // Losing the controller must pause play within 30 frames.
                juego.Hasta(() => Pausa.Visible, 30);
                Assert.False(Jugando.Enabled);
            }
            finally
            {
                // The stored handle of the detached device is cleared before Conecta attaches a
                // new one. The finally makes this run even when the pause checks fail, so later
                // tests sharing the game still have a controller.
                Juego.Pon(typeof(MandoVirtual), "mando", IntPtr.Zero);
                MandoVirtual.Conecta();
                // Two frames let the game see the new controller before it is checked.
                juego.Frames(2);
            }
            Assert.True(GestorPlayerYMandos.MandoConectado());
            // Y resumes play from the forced pause.
            juego.Pulsa(Juego.Y);
            Assert.True(Jugando.Enabled);
            Rindete();
        }

        /// <summary>The last life goes: the game-over screen (EscenaPausa with Pausa false) comes.</summary>
        void PierdeLaUltimaVida()
        {
            // Lives are set to 1, so one shot ends the game; the screen must come within 200
            // frames.
            Juego.Pon(Juego.Campo<GestorVidas>(Gui, "gestorVidas"), "numVidas", 1);
            DisparoALaGallina();
            juego.Hasta(() => Pausa.Visible && !Pausa.Pausa, 200);
            Assert.False(Jugando.Enabled);
        }

        [Fact]
        public void FinDePartidaEnTrialSigueJugandoALosCincoSegundos()
        {
            juego.EmpiezaPartida();
            PierdeLaUltimaVida();
            // At 280 frames, about 4.7 s, the game-over screen is still up.
            juego.Frames(280);
            Assert.True(Pausa.Visible && !Pausa.Pausa);
            // Within the next 60 frames trial play goes on by itself with the pause gone and five
            // lives again.
            juego.Hasta(() => Jugando.Enabled, 60);
            Assert.False(Pausa.Visible);
            Assert.Equal(5, Vidas);
            Rindete();
        }

        [Fact]
        public void FinDePartidaEnElJuegoCompletoCompraContinueConCincoEstatuasYApuntaElNombre()
        {
            // The table is kept so the finally can put it back, since this test fills a new one.
            HighScore tabla = DatosJugador.highScores;
            // Full-game mode is needed for continues and the hall of fame; the finally sets trial
            // back because the other tests expect it.
            Guide.IsTrialMode = false;
            try
            {
                // A new table whose entries read 0 (as the Load test shows) lets only a score
                // above 0 in, so the test first waits for points.
                DatosJugador.highScores = new HighScore();
                DatosJugador.estatuasActuales = 5;
                juego.EmpiezaPartida();
                MandoVirtual.Boton(Juego.A, true);
                juego.Hasta(() => Puntos > 0, 900);
                MandoVirtual.Boton(Juego.A, false);

                // Five statues: X buys a continue and play goes on with the lives back.
                PierdeLaUltimaVida();
                juego.Frames(60);
                Assert.True(Pausa.Visible && !Pausa.Pausa);
                // X buys a continue: the five statues are spent, play resumes and lives go back to
                // the initial number.
                juego.Pulsa(Juego.X);
                Assert.Equal(0, DatosJugador.estatuasActuales);
                Assert.True(Jugando.Enabled);
                Assert.Equal(DatosJugador.vidasIniciales, Vidas);

                // No statues left: the score goes into the hall of fame under the name typed in.
                long puntos = Puntos;
                PierdeLaUltimaVida();
                // With no statues left, the game-over screen offers a high-score entry.
                Assert.True(Pausa.HayHS);
                juego.Frames(30);
                // The name is queued before A opens the box that reads it.
                juego.Entrada.Responde("Gallina");
                juego.Pulsa(Juego.A);
                juego.Pulsa(Juego.B);
                juego.Hasta(() => Menu.Visible && Menu.Enabled && !Posiciones.ActivaPantallaNegra, 2000);
                // Back on the menu, the main panel shows the hall of fame with the new entry on
                // top.
                Assert.Equal(EstadosMenuPrincipal.HighScore, Menu.menuPpal.estadoMenu);
                Assert.Equal("Gallina", DatosJugador.highScores.ArrayPuntuaciones[0].Nombre);
                Assert.Equal(puntos, DatosJugador.highScores.ArrayPuntuaciones[0].Puntos);
                // B leaves the hall of fame for the menu's resting state, which the next test
                // expects.
                juego.Pulsa(Juego.B);
                Assert.Equal(EstadosMenuPrincipal.Menu, Menu.menuPpal.estadoMenu);
            }
            finally
            {
                // Restored in finally, so a failure above cannot leave full-game mode or the new
                // table behind.
                Guide.IsTrialMode = true;
                DatosJugador.highScores = tabla;
            }
        }
    }
}

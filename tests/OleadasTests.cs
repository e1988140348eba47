/*
 * Drives the running game through the shared Juego fixture of the xUnit collection. Private fields
 * are read and written by reflection through Juego.Campo and Juego.Pon, and tests wait on
 * conditions with juego.Hasta while pressing buttons through MandoVirtual and juego.Pulsa. The
 * slot-machine tests fix every reel cell to a chosen value, so the wave factors, mielitos and
 * continue can be predicted. Boss tests mark every other boss as already out before clearing a
 * wave, then kill the boss by clearing its vivo flags or robot-head lives. Every test starts with
 * EmpiezaPartida and returns with AlMenuPrincipal, since all of them share one game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Juego_Chicken.Tests
{
    /// <summary>
    /// Between waves and after bosses: the slot machine, the bosses, the win sequence, the trial
    /// boss and the folding screen of an unlocked costume.
    /// </summary>
    [Collection("juego")]
    public class OleadasTests
    {
        /// <summary>
        /// The game instance the collection fixture injects into every test class of the "juego"
        /// collection.
        /// </summary>
        readonly Juego juego;
        public OleadasTests(Juego juego) { this.juego = juego; }

        EscenaJugando Jugando { get { return juego.Escena<EscenaJugando>("escenaJugando"); } }
        EscenaIntermedia Intermedia { get { return juego.Escena<EscenaIntermedia>("escenaIntermedia"); } }
        EscenaMenu Menu { get { return juego.Escena<EscenaMenu>("escenaMenu"); } }
        EscuadronOrigamis Escuadron { get { return Jugando.capaAction.escuadronOrigamis; } }
        /// <summary>
        /// Read through reflection each time, from EscenaIntermedia's private
        /// gestorMaquinaTragaPerras field.
        /// </summary>
        GestorCartelMaquinaTragaperrasEI Maquina { get { return Juego.Campo<GestorCartelMaquinaTragaperrasEI>(Intermedia, "gestorMaquinaTragaPerras"); } }
        /// <summary>
        /// The enum value's name, so tests compare it with strings such as "EsperandoPalanca".
        /// </summary>
        string EstadoMaquina { get { return Juego.Campo<object>(Maquina, "estado").ToString(); } }

        /// <summary>
        /// Invokes the first instance method, public or not, that has that name and argument count.
        /// Overloads with the same count are not told apart, and MissingMethodException is thrown
        /// when nothing matches.
        /// </summary>
        static void Invoca(object o, string metodo, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                if (m.Name == metodo && m.GetParameters().Length == args.Length) { m.Invoke(o, args); return; }
            throw new MissingMethodException(metodo);
        }

        /// <summary>Each reel's cells all give the given value (0 honey, 1 enemies, 2 missiles, 3 speed).</summary>
        void FijaRuletas(int v1, int v2, int v3)
        {
            // Replaces each reel's dicValoresRuleta with ten cells of one value, so the reel
            // reports that value wherever it stops. It must run before the lever pull.
            int[] v = { v1, v2, v3 };
            for (int r = 0; r < 3; r++)
            {
                Dictionary<int, int> dic = new Dictionary<int, int>();
                for (int k = 0; k < 10; k++) dic[k] = v[r];
                Juego.Pon(Juego.Campo<ElementoRuleta>(Maquina, "ruleta" + (r + 1)), "dicValoresRuleta", dic);
            }
        }

        /// <summary>Clears the wave as the game's demo path does; waits for the machine to be ready for the lever.</summary>
        void LimpiaOleada()
        {
            // True is passed to DestruyelostodosApelo; the test then waits up to 600 for the
            // machine to reach the lever.
            Invoca(Escuadron, "DestruyelostodosApelo", true);
            juego.Hasta(() => EstadoMaquina == "EsperandoPalanca", 600);
        }

        MiniEscenaEntreBoss MiniEscena { get { return Juego.Campo<MiniEscenaEntreBoss>(Jugando, "miniEscenaBoss"); } }

        /// <summary>A wave of weight 570 cleared: the scene between bosses, then the given boss (the draw of bosses left with only that one).</summary>
        void VieneElBoss(int boss)
        {
            // For boss 4 the flags become true, true, true, false, so the draw can only give boss
            // 4. For boss 5 all four are true and bossesEliminados is 4; otherwise it is 3.
            bool[] salidos = Juego.Campo<bool[]>(Jugando, "arrayMostros");
            for (int i = 0; i < 4; i++) salidos[i] = i != boss - 1;
            Juego.Pon(Jugando, "bossesEliminados", boss == 5 ? 4 : 3);
            Escuadron.PesoAnteriorOleada = 570;
            Invoca(Escuadron, "DestruyelostodosApelo", true);
            // First waits for the between-boss scene to start, then for it to end, so the boss is
            // in play when this returns.
            juego.Hasta(() => Juego.Campo<bool>(MiniEscena, "activo"), 60);
            Assert.True(Posiciones.EstamosEnBoss);
            Assert.Equal(boss, Juego.Campo<int>(Jugando, "BossActivo"));
            juego.Hasta(() => !Juego.Campo<bool>(MiniEscena, "activo"), 900);
        }

        [Fact]
        public void UnBossVencidoTraeLaMaquina()
        {
            juego.EmpiezaPartida();
            VieneElBoss(4);
            BossKendoGirls kendo = Jugando.capaAction.gestorBosses.bossKendoGirls;
            Assert.True(kendo.Vivo);
            Assert.False(Maquina.Visible);
            // Clearing both Momiji vivo flags ends the Kendo boss without any shooting.
            kendo.Momiji1.vivo = false;
            kendo.Momiji2.vivo = false;
            juego.Hasta(() => Maquina.Visible, 600);
            Assert.False(Posiciones.EstamosEnBoss);
            Assert.True(DatosJugador.disfracesBossesGallina[4].unlock);
            // At least 10000 because the boss's points are added to the wave's points.
            Assert.True(Juego.Campo<int>(Maquina, "puntosPorContar") >= 10000);   // the boss's 10000 points reach the bar
            juego.Hasta(() => EstadoMaquina == "EsperandoPalanca", 600);
            // Enemies, speed, speed: weight 1.1 + 0.2 = 1.3 and speed 1 + 0.1 + 0.1.
            FijaRuletas(1, 3, 3);
            juego.Pulsa(Juego.A);
            // The A pressed by Pulsa is then held, which keeps DalePalanca running so restador
            // grows every Update.
            MandoVirtual.Boton(Juego.A, true);   // held: the points drain faster
            juego.Hasta(() => !Maquina.Visible, 2400);
            MandoVirtual.Boton(Juego.A, false);
            // after a boss the waves start again from weight 30
            Assert.Equal((int)Math.Round(30 * 1.3f), Escuadron.PesoAnteriorOleada);
            juego.Hasta(() => Escuadron.SePuedeDisparar, 3000);
            juego.AlMenuPrincipal();
        }

        [Fact]
        public void ElBossFinalAcabaEnLaVictoriaYLosCreditos()
        {
            juego.EmpiezaPartida();
            VieneElBoss(5);
            BossFinal final = Jugando.capaAction.gestorBosses.bossFinal;
            Assert.True(final.Vivo);
            // Zero head lives finishes the final boss, which brings the machine in its final-boss
            // mode.
            final.gallinaRobot.vidasCabezaRobot = 0;
            juego.Hasta(() => Maquina.Visible, 600);
            MandoVirtual.Boton(Juego.A, true);   // held: the points drain faster
            // The final-boss visit needs no lever pull; the held A only speeds the drain.
            Assert.True(Juego.Campo<bool>(Maquina, "esFinalBoss"));
            juego.Hasta(() => !Maquina.Visible, 1200);
            MandoVirtual.Boton(Juego.A, false);
            // The machine ends in Fuera, after which the credits scene takes over.
            Assert.Equal("Fuera", EstadoMaquina);
            EscenaCreditos creditos = juego.Escena<EscenaCreditos>("escenaCreditos");
            juego.Hasta(() => creditos.Visible && creditos.Enabled, 600);
            Assert.False(Jugando.Visible);
            juego.AlMenuPrincipal();
        }

        [Fact]
        public void UnDisfrazDesbloqueadoJugandoSePoneTrasElBiombo()
        {
            juego.EmpiezaPartida();
            CapaDisfrazGallina capa = Juego.Campo<CapaDisfrazGallina>(Jugando.capaAction.gestorGallina, "capaDisfrazGallina");
            Assert.Null(Juego.Campo<Texture2D>(capa, "texCapaBase"));
            // Every origami kind one kill short of its bronze costume (put back afterwards: other tests shoot too).
            Dictionary<int, int> contadores = new Dictionary<int, int>(DatosJugador.dictionaryContadores);
            bool[] bronces = new bool[20];
            for (int k = 1; k <= 19; k++) bronces[k] = DatosJugador.disfracesKillerBronceGallina[k].unlock;
            try
            {
                for (int k = 1; k <= 19; k++)
                {
                    // Each counter is set to one below its topeOrigamiN_Bronce static field, read
                    // by name, so any single kill unlocks a bronze costume.
                    DatosJugador.dictionaryContadores[k] = (int)typeof(DatosJugador).GetField("topeOrigami" + k + "_Bronce").GetValue(null) - 1;
                    DatosJugador.disfracesKillerBronceGallina[k].unlock = false;
                }
                // Holding A fires, and the first kill that lands triggers the unlock and the
                // folding screen.
                MandoVirtual.Boton(Juego.A, true);
                juego.Hasta(() => Posiciones.CubreBiombo, 1200);
                MandoVirtual.Boton(Juego.A, false);
                int desbloqueado = 0;
                for (int k = 1; k <= 19; k++) if (DatosJugador.disfracesKillerBronceGallina[k].unlock) desbloqueado = k;
                Assert.NotEqual(0, desbloqueado);
                // At the moment the screen first covers, the costume texture is still null. It
                // appears later, and the screen then uncovers.
                Assert.Null(Juego.Campo<Texture2D>(capa, "texCapaBase"));   // the costume goes on only once the hen is covered
                juego.Hasta(() => Juego.Campo<Texture2D>(capa, "texCapaBase") != null, 300);
                Assert.Same(Disfraces.disfracGallinaActual, Juego.Campo<Texture2D>(capa, "texCapaBase"));
                Assert.True(Posiciones.CubreBiombo);
                juego.Hasta(() => !Posiciones.CubreBiombo, 300);
            }
            finally
            {
                foreach (KeyValuePair<int, int> c in contadores) DatosJugador.dictionaryContadores[c.Key] = c.Value;
                for (int k = 1; k <= 19; k++) DatosJugador.disfracesKillerBronceGallina[k].unlock = bronces[k];
            }
            juego.AlMenuPrincipal();
        }

        /// <summary>Pixels of the band where Game1 writes "Boss Incoming!!!" (left of the hen).</summary>
        Color[] BandaAviso()
        {
            // The whole 1280×720 back buffer is read. Then the 370×30 band at x 260–629, y 655–684
            // is copied row by row into banda.
            Color[] datos = new Color[1280 * 720];
            juego.Game.GraphicsDevice.GetBackBufferData(datos);
            Color[] banda = new Color[370 * 30];
            for (int y = 0; y < 30; y++) Array.Copy(datos, (655 + y) * 1280 + 260, banda, y * 370, 370);
            return banda;
        }

        [Fact]
        public void EnTrialElBossLlegaALos6m48sConAvisoEnLosUltimos6s()
        {
            juego.EmpiezaPartida();
            Juego.Pon(juego.Game, "SeHalanzadoBoss", false);
            // 408000 ms is 6 min 48 s. This value sits 7 s before it, so one frame later it is
            // still outside the last-6-s warning.
            Juego.Pon(juego.Game, "contadorBossDemo", 408000 - 6000 - 1000);
            juego.Frames(1);
            Color[] sinAviso = BandaAviso();
            juego.Frames(1);
            Color[] otra = BandaAviso();
            int distintos = 0;
            for (int i = 0; i < otra.Length; i++) if (otra[i] != sinAviso[i]) distintos++;
            // Two frames without the warning must match exactly, so any later change can be put
            // down to the text.
            Assert.Equal(0, distintos);   // nothing else moves in that band
            // Now 5.5 s before the boss, inside the warning window.
            Juego.Pon(juego.Game, "contadorBossDemo", 408000 - 6000 + 500);
            juego.Frames(1);
            Color[] conAviso = BandaAviso();
            for (int i = 0; i < conAviso.Length; i++) if (conAviso[i] != otra[i]) distintos++;
            Assert.True(distintos > 1000, distintos + " pixels changed");
            Assert.False(Posiciones.EstamosEnBoss);

            // Waits for the counter to reach 408000, the wave to be cleared and the boss scene to
            // start.
            juego.Hasta(() => Posiciones.EstamosEnBoss, 900);   // 5.5 s to 6:48, then the wave is cleared and the boss scene starts
            Assert.True(Juego.Campo<bool>(juego.Game, "SeHalanzadoBoss"));
            Assert.InRange(Juego.Campo<int>(Jugando, "BossActivo"), 1, 4);
            Assert.True(Juego.Campo<bool>(MiniEscena, "activo"));
            juego.AlMenuPrincipal();
        }

        [Fact]
        public void LaMaquinaEntreOleadasDaLaSiguienteOleadaSubeElNivelYGuarda()
        {
            juego.EmpiezaPartida();
            int peso = Escuadron.PesoAnteriorOleada;
            float velocidad = Escuadron.VelocidadDelEscuadron_emX();
            float disparos = Juego.Campo<float>(Escuadron, "probabilidadDisparoMalo");
            int estatuas = DatosJugador.estatuasActuales;
            int mielitos = Jugando.capaGUI.CuantosMielitosTengoYA();
            DatosJugador.nivelJugador = 0; DatosJugador.puntosEnBarra = 0; DatosJugador.puntosInternos = 0;
            // 1200 points are enough for exactly one level from level 0, leaving 112 in the bar.
            DatosJugador.puntosEnEstaOleada = 1200;   // level 0 needs 64 px x 17 = 1088 points
            string partida = Path.Combine(Juego.Datos, "SavedGames");
            DateTime antes = DateTime.Now;

            // The shoot button still held when the wave ends must not pull the lever.
            MandoVirtual.Boton(Juego.A, true);
            LimpiaOleada();
            Assert.True(Maquina.Visible);
            Assert.False(Jugando.capaAction.ElEscuadronEstaActivo);
            juego.Frames(30);
            Assert.Equal("EsperandoPalanca", EstadoMaquina);
            MandoVirtual.Boton(Juego.A, false);
            juego.Frames(3);

            // Enemies, missiles, speed: weight 1.3, shots 1.2, speed 1.1, no mielitos and no
            // continue.
            FijaRuletas(1, 2, 3);
            juego.Pulsa(Juego.A);
            Assert.Equal("Girando", EstadoMaquina);
            juego.Hasta(() => EstadoMaquina == "Contando", 1200);
            juego.Hasta(() => !Maquina.Visible, 1200);

            Assert.Equal(1, DatosJugador.nivelJugador);
            Assert.Equal(0, DatosJugador.puntosEnEstaOleada);
            Assert.True(DatosJugador.puntosEnBarra > 0);
            Assert.Equal(estatuas, DatosJugador.estatuasActuales);
            Assert.Equal(mielitos, Jugando.capaGUI.CuantosMielitosTengoYA());
            // enemies x1.1+0.2, missiles x1+0.2, speed x1+0.1 (the weight factor summed in float, as the machine does)
            float factorPeso = 1.1f;
            factorPeso += 0.2f;
            Assert.Equal((int)Math.Round(peso * factorPeso), Escuadron.PesoAnteriorOleada);
            // Compared to 3 decimal places, since the factors are applied in float.
            Assert.Equal(disparos * 1.2f, Juego.Campo<float>(Escuadron, "probabilidadDisparoMalo"), 3);
            Assert.Equal(velocidad * 1.1f, Escuadron.VelocidadDelEscuadron_emX(), 3);
            juego.Hasta(() => Posiciones.CubreBiombo, 120);   // level 1: the folding screen of its costume
            juego.Hasta(() => Escuadron.SePuedeDisparar, 3000);

            // Waits until a .sav under SavedGames has been written after the test started. It
            // reads the first file found and checks that the level and bar values were saved.
            juego.Hasta(() => Directory.Exists(partida) && Directory.GetFiles(partida, "*.sav", SearchOption.AllDirectories).Length > 0
                && File.GetLastWriteTime(Directory.GetFiles(partida, "*.sav", SearchOption.AllDirectories)[0]) > antes, 300);
            string guardado = File.ReadAllText(Directory.GetFiles(partida, "*.sav", SearchOption.AllDirectories)[0]);
            Assert.Contains("<nivelJugador>1</nivelJugador>", guardado);
            Assert.Contains("<puntosEnBarra>" + DatosJugador.puntosEnBarra + "</puntosEnBarra>", guardado);
            juego.AlMenuPrincipal();
        }

        [Fact]
        public void TresIgualesDanUnContinueYLosMielitos()
        {
            juego.EmpiezaPartida();
            int estatuas = DatosJugador.estatuasActuales;
            int peso = Escuadron.PesoAnteriorOleada;
            int mielitos = Jugando.capaGUI.CuantosMielitosTengoYA();
            LimpiaOleada();
            FijaRuletas(0, 0, 0);
            // Reads the first grey frame's private indicadorvisible; negative means off and
            // positive means on.
            Func<int> marcoGris = () => Juego.Campo<int>(Juego.Campo<object>(Maquina, "marcoGris1"), "indicadorvisible");
            Assert.True(marcoGris() < 0);   // off: hidden until its reel stops
            // The lever pulled with Space, the pad's A up: no release while Space is down.
            int soltadosConEspacio = 0;
            // Counts levantadoA events raised while Space is down. The test expects none, so a pad
            // A that is up must not count as a release while Space pulls the lever.
            EventHandler soltado = (s, e) => { if (Keyboard.GetState().IsKeyDown(Keys.Space)) soltadosConEspacio++; };
            LayerUI_EscenaInermedia ui = Juego.Campo<LayerUI_EscenaInermedia>(Intermedia, "layerUIEscenaIntermedia");
            ui.levantadoA += soltado;
            juego.Pulsa(Keys.Space);
            ui.levantadoA -= soltado;
            Assert.Equal(0, soltadosConEspacio);
            Assert.Equal("Girando", EstadoMaquina);
            juego.Hasta(() => EstadoMaquina == "Contando", 1200);
            Assert.True(marcoGris() > 0);   // on once the reel has stopped
            juego.Hasta(() => !Maquina.Visible, 2400);
            // Three alike adds 5 to estatuasActuales, three honey reels give three mielitos, and
            // with no enemies reel the weight grows only by the base 1.1.
            Assert.Equal(estatuas + 5, DatosJugador.estatuasActuales);   // "3 of Kind! you won a continue!"
            Assert.Equal(mielitos + 3, Jugando.capaGUI.CuantosMielitosTengoYA());
            Assert.Equal((int)Math.Round(peso * 1.1f), Escuadron.PesoAnteriorOleada);
            juego.AlMenuPrincipal();
        }
    }
}

/*
 * Walks the main menu's entries on the shared Juego fixture, using D-pad presses, triggers and
 * answers queued on standard input, and checks private menu state by reflection. The Guide's boxes
 * read their answer from Juego.Entrada and print their text to standard output. The helpers here
 * queue the answer before the press that opens a box, and capture that output when a test checks
 * the box's wording. Each UI test starts with AlMenuPrincipal and returns to the main panel. The
 * table and save tests work on DatosJugador's static data directly, and finally blocks put back
 * the costumes, table, trial mode and exit handler they change.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Escena_Menu;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Juego_Chicken.Tests
{
    /// <summary>The main menu's other entries: wardrobe, stats, high scores, how to play, credits, exit, buy; and the save.</summary>
    [Collection("juego")]
    public class MenuTests
    {
        /// <summary>
        /// The game shared across the "juego" collection; menu state left by one test is where the
        /// next test's AlMenuPrincipal starts.
        /// </summary>
        readonly Juego juego;
        public MenuTests(Juego juego) { this.juego = juego; }

        EscenaMenu Menu { get { return juego.Escena<EscenaMenu>("escenaMenu"); } }
        /// <summary>1 wardrobe, 2 main menu, 3 stats.</summary>
        int Panel { get { return Juego.Campo<int>(Menu, "indicadorMenuActivo"); } }
        /// <summary>
        /// True once the panels have stopped sliding; each wait on Panel also waits on this before
        /// the next press.
        /// </summary>
        bool Quietos { get { return Juego.Campo<bool>(Menu, "MenusQuietos"); } }
        Elem_Menu_Armario Armario { get { return Juego.Campo<Elem_Menu_Armario>(Menu, "menuArmario"); } }
        Elem_Menu_Stats Stats { get { return Juego.Campo<Elem_Menu_Stats>(Menu, "menuStats"); } }
        /// <summary>Moves the main menu's selection to entry n (0 play ... 6 exit) with the D-pad.</summary>
        void Entrada(int n)
        {
            // At most seven presses, the number of entries, each one step up or down toward n; the
            // assertion catches a selection that did not arrive.
            for (int i = 0; i < 7 && Menu.menuPpal.IndicadorTextoActivo != n; i++)
                juego.Pulsa(Menu.menuPpal.IndicadorTextoActivo > n ? Juego.Arriba : Juego.Abajo);
            Assert.Equal(n, Menu.menuPpal.IndicadorTextoActivo);
        }

        /// <summary>Pulls a trigger: axis 4 is LT, 5 is RT.</summary>
        void Gatillo(int eje)
        {
            // The same timing as Juego.Pulsa, 3 frames down and 3 up, but on a trigger axis.
            MandoVirtual.Gatillo(eje, true);
            juego.Frames(3);
            MandoVirtual.Gatillo(eje, false);
            juego.Frames(3);
        }

        /// <summary>Queues the answer to the Guide box, then presses the button that opens it.</summary>
        void Responde(string respuesta, int boton)
        {
            // The box reads its answer from standard input as it opens; with nothing queued it
            // waits 10 s and gets null.
            juego.Entrada.Responde(respuesta);
            juego.Pulsa(boton);
        }

        /// <summary>What the game writes to standard output (the Guide's boxes) while the action runs.</summary>
        static string Salida(Action accion)
        {
            // Console.Out is swapped for a synchronized writer for the action alone and put back
            // in finally, even if the action throws.
            TextWriter antes = Console.Out;
            StringWriter texto = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(texto));
            try { accion(); }
            finally { Console.SetOut(antes); }
            return texto.ToString();
        }

        [Fact]
        public void ElArmarioPoneElDisfrazElegidoYBVuelveAlMenu()
        {
            juego.AlMenuPrincipal();
            // Item 1 of the chicken bronze-killer list is unlocked and item 2 locked for this
            // test, and the finally restores both.
            DatoDisfraz disfraz = DatosJugador.disfracesKillerBronceGallina[1], bloqueado = DatosJugador.disfracesKillerBronceGallina[2];
            bool antes = disfraz.unlock, antes2 = bloqueado.unlock;
            try
            {
                disfraz.unlock = true;
                bloqueado.unlock = false;
                // Random costumes are turned off so the costume chosen by hand is the one worn.
                Posiciones.disfrazAleatorio = false;
                Entrada(2);                                   // "wardrobe"
                juego.Pulsa(Juego.A);
                // Panel 1 is the wardrobe, which must also have stopped sliding before the presses
                // below.
                juego.Hasta(() => Panel == 1 && Quietos, 300);
                // The wardrobe has slid in to x 0.
                Assert.Equal(0f, Juego.Campo<Vector2>(Armario, "posicionInicial").X);

                juego.Pulsa(Juego.Drch);                      // rack 2: chicken bronze killers, row 1
                Assert.Equal("Bronze Killer", Juego.Campo<string>(Armario, "textoCabecera1"));
                // The first header must read the rack's name in white.
                Assert.Equal(Color.White, Juego.Campo<Color>(Armario, "colorTexto1"));
                juego.Pulsa(Juego.A);
                // Waits until a chicken costume is worn, then keeps it to compare against.
                juego.Hasta(() => Disfraces.disfracGallinaActual != null, 300);
                Texture2D puesto = Disfraces.disfracGallinaActual;
                // Same reference: the worn texture is the very object held in that private static
                // field of Disfraces.
                Assert.Same(typeof(Disfraces).GetField("killerGallina_1_upgrade_1", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), puesto);

                juego.Pulsa(Juego.Abajo);                     // next row, still locked: A changes nothing
                // Down moves the row indicator from 1 to 2.
                Assert.Equal(2, Juego.Campo<int>(Armario, "indicadorPercheroY"));
                juego.Pulsa(Juego.A);
                juego.Frames(10);
                // Ten frames after A on the locked row the worn texture is still the same object.
                Assert.Same(puesto, Disfraces.disfracGallinaActual);

                juego.Pulsa(Juego.Y);                         // random costumes: full game only
                // In trial mode Y leaves random costumes off.
                Assert.False(Posiciones.disfrazAleatorio);

                juego.Pulsa(Juego.B);
                juego.Hasta(() => Panel == 2 && Quietos, 300);
                // Back on panel 2 with the main menu slid to x 0, while the chosen costume stays
                // on.
                Assert.Equal(0f, Juego.Campo<Vector2>(Menu.menuPpal, "posicionInicial").X);
                Assert.NotNull(Disfraces.disfracGallinaActual);
            }
            finally
            {
                disfraz.unlock = antes;
                bloqueado.unlock = antes2;
                // Besides the unlock flags, ResetDisfraz puts the wardrobe's costume back so the
                // change does not carry into later tests.
                Armario.ResetDisfraz();
            }
        }

        [Fact]
        public void LasEstadisticasBajanEnseñanMasYBorranTodoSoloSiSeConfirma()
        {
            juego.AlMenuPrincipal();
            Gatillo(5);                                       // RT
            juego.Hasta(() => Panel == 3 && Quietos, 300);
            // On panel 3 the main menu has moved to x -1280 while the stats panel sits at 0.
            Assert.Equal(-1280f, Juego.Campo<Vector2>(Menu.menuPpal, "posicionInicial").X);
            Assert.Equal(0f, Juego.Campo<Vector2>(Stats, "posicionInicial").X);

            juego.Pulsa(Juego.Abajo);
            // The bar selector starts at 1, as the restart check below shows, so one Down makes it
            // 2.
            Assert.Equal(2, Juego.Campo<int>(Stats, "posicionadorBarras"));
            juego.Pulsa(Juego.A);
            SubStats subStats = Juego.Campo<SubStats>(Stats, "subStats");
            // A opens the detail for the selected bar, so the detail index is also 2.
            Assert.Equal(2, Juego.Campo<int>(subStats, "indicadorInfoPintar"));
            // Whole days of play count in the hours.
            DatosJugador.tiempoTotalJuego = new TimeSpan(1, 1, 2, 3);
            // TiempoJugado is private and is invoked by reflection. One day and one hour give 25
            // hours, so 1 d 1 h 2 min 3 s must end in "25:02:03".
            Assert.EndsWith("25:02:03", (string)typeof(SubStats).GetMethod("TiempoJugado", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(subStats, null));

            DatosJugador.partidasTotales = 7;
            DatosJugador.dictionaryContadores[1] = 30;
            // Values above zero and a save on disk give the wipe something to clear.
            Juego.Guarda();
            Assert.True(File.Exists(Juego.FicheroGuardado()));
            Responde("1", Juego.Y);                           // Cancel
            // Cancel leaves the games count at 7.
            Assert.Equal(7, DatosJugador.partidasTotales);

            Responde("0", Juego.Y);                           // Delete All
            // The bars are rebuilt from the wiped data with the first four shown: the scroll starts over too.
            juego.Hasta(() => DatosJugador.partidasTotales == 0 && Juego.Campo<int>(Stats, "posicionadorBarras") == 1, 60);
            // The counter set to 30 above is back to 0.
            Assert.Equal(0, DatosJugador.dictionaryContadores[1]);
            // The wipe also removes the save file, so Load finds nothing and returns false.
            Assert.False(File.Exists(Juego.FicheroGuardado()));
            Assert.False(DatosJugador.Load());                // no save left to load

            juego.Pulsa(Juego.B);
            juego.Hasta(() => Panel == 2 && Quietos, 300);
            // B slides the stats away and the main menu back to x 0.
            Assert.Equal(0f, Juego.Campo<Vector2>(Menu.menuPpal, "posicionInicial").X);
        }

        [Fact]
        public void LasPuntuacionesSeVenYBVuelveAlMenu()
        {
            juego.AlMenuPrincipal();
            Entrada(4);                                       // "HighScores"
            juego.Pulsa(Juego.A);
            // A on entry 4 switches the main panel to the hall of fame in place.
            Assert.Equal(EstadosMenuPrincipal.HighScore, Menu.menuPpal.estadoMenu);
            Gatillo(5);                                       // no slide from the hall of fame
            // The panel stays 2: RT does not slide away from the hall of fame.
            Assert.Equal(2, Panel);
            juego.Pulsa(Juego.B);
            // B returns the main panel to its plain menu state.
            Assert.Equal(EstadosMenuPrincipal.Menu, Menu.menuPpal.estadoMenu);
        }

        [Fact]
        public void LaTablaDePuntuacionesGuardaLasDiezMejoresEnOrden()
        {
            // The live table is replaced for the test and restored in finally.
            HighScore antes = DatosJugador.highScores;
            try
            {
                DatosJugador.highScores = new HighScore();
                for (int i = 1; i <= 10; i++)
                    Assert.True(DatosJugador.InsertaPuntuacion("j" + i, i * 100));
                Puntuacion[] tabla = DatosJugador.highScores.ArrayPuntuaciones;
                Assert.Equal(10, tabla.Length);
                for (int i = 0; i < 10; i++)
                    Assert.Equal(1000 - i * 100, DatosJugador.highScores.ArrayPuntuaciones[i].Puntos);

                // Equal to the lowest is not enough.
                Assert.False(DatosJugador.HayentradaHS(100));
                // InsertaPuntuacion refuses the equal score as well, and returns false.
                Assert.False(DatosJugador.InsertaPuntuacion("x", 100));

                // A new score goes in its place, the lowest drops off; an equal one goes below the older.
                Assert.True(DatosJugador.InsertaPuntuacion("nuevo", 550));
                // The first 550 goes in after 600 and 100 drops off. The second 550 goes after the
                // first and 200 drops off, which gives the list below.
                Assert.True(DatosJugador.InsertaPuntuacion("igual", 550));
                tabla = DatosJugador.highScores.ArrayPuntuaciones;
                Assert.Equal(10, tabla.Length);
                Assert.Equal(new long[] { 1000, 900, 800, 700, 600, 550, 550, 500, 400, 300 }, Array.ConvertAll(tabla, p => p.Puntos));
                Assert.Equal("nuevo", tabla[5].Nombre);
                // The newer of two equal scores sits below the older one.
                Assert.Equal("igual", tabla[6].Nombre);
            }
            finally
            {
                DatosJugador.highScores = antes;
            }
        }

        [Fact]
        public void ComoJugarPasaLasPizarrasConAYBLasCierra()
        {
            juego.AlMenuPrincipal();
            Tutorial tutorial = Menu.tutorial;
            Entrada(3);                                       // "how to play"
            juego.Pulsa(Juego.A);
            Assert.True(tutorial.Activo);
            // A on entry 3 opens the tutorial at board 0.
            Assert.Equal(0, Juego.Campo<int>(tutorial, "contadorPizarra"));
            juego.Pulsa(Juego.A);
            Assert.Equal(1, Juego.Campo<int>(tutorial, "contadorPizarra"));
            Gatillo(5);                                       // no slide under the boards
            // Panel stays 2 under the boards.
            Assert.Equal(2, Panel);
            juego.Pulsa(Juego.B);
            // B closes the boards before the last one.
            Assert.False(tutorial.Activo);

            // Again from the first board; A through every board (each one drawn) closes them after the last.
            juego.Pulsa(Juego.A);
            Assert.True(tutorial.Activo);
            // Reopened, the tutorial starts again at board 0, because the selection is still on
            // entry 3.
            Assert.Equal(0, Juego.Campo<int>(tutorial, "contadorPizarra"));
            for (int i = 0; i < 5; i++)
                juego.Pulsa(Juego.A);
            // Five presses step through boards 1 to 5 and the tutorial is still open.
            Assert.True(tutorial.Activo);
            juego.Pulsa(Juego.A);
            // The next A, past the last board, closes it.
            Assert.False(tutorial.Activo);
        }

        [Fact]
        public void LosCreditosSalenTrasElDestelloYAVuelveAlMenuPasados3s5()
        {
            juego.AlMenuPrincipal();
            EscenaCreditos creditos = juego.Escena<EscenaCreditos>("escenaCreditos");
            Entrada(5);                                       // "credits"
            juego.Pulsa(Juego.A);
            // The credits come up after their flash, and the menu is off meanwhile.
            juego.Hasta(() => creditos.Visible && creditos.Enabled, 600);
            Assert.False(Menu.Enabled);

            juego.Pulsa(Juego.A);                             // too soon: ignored
            juego.Frames(60);
            // Sixty frames later the early A has not closed the credits.
            Assert.True(creditos.Visible);

            juego.Frames(170);                                // past 3.5 s
            // By now 236 frames, about 3.9 s, have passed since the credits opened, so this A is
            // taken.
            juego.Pulsa(Juego.A);
            // A brings the menu back and turns the credits fully off.
            juego.Hasta(() => Menu.Visible && Menu.Enabled && !creditos.Visible && !creditos.Enabled, 600);
        }

        [Fact]
        public void SalirPreguntaYSoloByeByePideLaSalida()
        {
            juego.AlMenuPrincipal();
            // Game1's handler calls Game.Exit, which would end the shared game: it is swapped for a
            // counter for this test only.
            EventHandler deGame1 = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), juego.Game,
                typeof(Game1).GetMethod("escenaMenu_GoExit", BindingFlags.NonPublic | BindingFlags.Instance));
            int salidas = 0;
            // Each exit request the menu raises adds one to the count.
            EventHandler contador = (s, e) => Interlocked.Increment(ref salidas);
            // A delegate made from the same target and method is equal to the one Game1
            // subscribed, so -= removes Game1's handler.
            Menu.GoExit -= deGame1;
            Menu.GoExit += contador;
            try
            {
                Entrada(6);                                   // "exit"
                string caja = Salida(() => Responde("1", Juego.A));      // Cancel
                // The box's question and its option 0 appear on standard output.
                Assert.Contains("Do you really want to quit the game?", caja);
                Assert.Contains("0: Bye Bye!", caja);
                Assert.Equal(0, salidas);
                // Cancel raises no exit request and leaves the menu on.
                Assert.True(Menu.Enabled && Menu.Visible);

                Responde("0", Juego.A);                       // Bye Bye!
                // "Bye Bye!" raises exactly one exit request within 60 frames.
                juego.Hasta(() => salidas == 1, 60);
            }
            finally
            {
                Menu.GoExit -= contador;
                // The finally puts Game1's handler back and removes the counter, even if an
                // assertion failed.
                Menu.GoExit += deGame1;
            }
        }

        [Fact]
        public void ComprarEnTrialSinLiveSoloAvisa()
        {
            juego.AlMenuPrincipal();
            // An empty answer is queued so the box that X opens does not wait.
            string caja = Salida(() => Responde("", Juego.X));
            // Without Live in trial mode the game only prints the offline notice; the marketplace
            // message never shows.
            Assert.Contains("is currely offline", caja);
            Assert.DoesNotContain("No marketplace", caja);
            // The menu stays in its plain state.
            Assert.Equal(EstadosMenuPrincipal.Menu, Menu.menuPpal.estadoMenu);
        }

        [Fact]
        public void EnElJuegoCompletoXNoCompraYYEnElArmarioDaDisfracesAleatorios()
        {
            juego.AlMenuPrincipal();
            // Full-game mode is set for this test only; the finally restores trial mode for the
            // other tests.
            Guide.IsTrialMode = false;
            try
            {
                Posiciones.disfrazAleatorio = false;
                // In the full game X prints no offline notice.
                Assert.DoesNotContain("offline", Salida(() => juego.Pulsa(Juego.X)));

                Entrada(2);
                juego.Pulsa(Juego.A);
                juego.Hasta(() => Panel == 1 && Quietos, 300);
                juego.Pulsa(Juego.Y);
                // In the full game Y in the wardrobe turns random costumes on.
                Assert.True(Posiciones.disfrazAleatorio);
                juego.Pulsa(Juego.A);                         // "Originals" by hand turns random off
                Assert.False(Posiciones.disfrazAleatorio);
                juego.Pulsa(Juego.B);
                // B returns to the main panel after the wardrobe has slid away.
                juego.Hasta(() => Panel == 2 && Quietos, 300);
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void LoQueCambiaUnaPartidaSeGuardaYLoadLoDevuelve()
        {
            juego.AlMenuPrincipal();
            // The values this test changes are kept here and restored in the finally.
            int partidas = DatosJugador.partidasTotales, ganadas = DatosJugador.VecesGanadoArana, muertos = DatosJugador.dictionaryContadores[3];
            bool bronce = DatosJugador.disfracesKillerBronceGallina[3].unlock;
            bool nivelGallina = DatosJugador.disfracesNivelesGallina[2].unlock, nivelGato = DatosJugador.disfracesNivelesGato[2].unlock;
            HighScore tabla = DatosJugador.highScores;
            try
            {
                DatosJugador.partidasTotales = 12;
                DatosJugador.VecesGanadoArana = 2;
                DatosJugador.dictionaryContadores[3] = 40;
                DatosJugador.disfracesKillerBronceGallina[3].unlock = true;
                DatosJugador.disfracesNivelesGato[2].unlock = true;
                DatosJugador.highScores = new HighScore();
                DatosJugador.InsertaPuntuacion("Ana", 4200);

                // An earlier save is deleted, so the existence check below proves this write.
                if (File.Exists(Juego.FicheroGuardado())) File.Delete(Juego.FicheroGuardado());
                Juego.Guarda();
                Assert.True(File.Exists(Juego.FicheroGuardado()));
                // The save is XML text, with the games count as its own element.
                Assert.Contains("<partidasTotales>12</partidasTotales>", File.ReadAllText(Juego.FicheroGuardado()));

                DatosJugador.partidasTotales = 0;
                DatosJugador.VecesGanadoArana = 0;
                DatosJugador.dictionaryContadores[3] = 0;
                DatosJugador.disfracesKillerBronceGallina[3].unlock = false;
                DatosJugador.disfracesNivelesGato[2].unlock = false;
                // Everything is zeroed in memory, so each value checked below can only come from
                // Load.
                DatosJugador.highScores = new HighScore();

                // Load returns true when it finds and reads the file.
                Assert.True(DatosJugador.Load());
                Assert.Equal(12, DatosJugador.partidasTotales);
                Assert.Equal(2, DatosJugador.VecesGanadoArana);
                Assert.Equal(40, DatosJugador.dictionaryContadores[3]);
                Assert.True(DatosJugador.disfracesKillerBronceGallina[3].unlock);
                Assert.True(DatosJugador.disfracesNivelesGato[2].unlock);
                // The chicken's level costume flag was never set, but Load sets it from the same
                // saved value as the cat's.
                Assert.True(DatosJugador.disfracesNivelesGallina[2].unlock);   // one level flag is saved for both
                Assert.Equal(10, DatosJugador.highScores.ArrayPuntuaciones.Length);
                Assert.Equal("Ana", DatosJugador.highScores.ArrayPuntuaciones[0].Nombre);
                Assert.Equal(4200, DatosJugador.highScores.ArrayPuntuaciones[0].Puntos);
                // The table comes back with all ten slots; the entries below "Ana" read 0.
                Assert.Equal(0, DatosJugador.highScores.ArrayPuntuaciones[1].Puntos);
            }
            finally
            {
                DatosJugador.partidasTotales = partidas;
                DatosJugador.VecesGanadoArana = ganadas;
                DatosJugador.dictionaryContadores[3] = muertos;
                DatosJugador.disfracesKillerBronceGallina[3].unlock = bronce;
                // The chicken's level flag is restored too, because Load changed it.
                DatosJugador.disfracesNivelesGallina[2].unlock = nivelGallina;
                DatosJugador.disfracesNivelesGato[2].unlock = nivelGato;
                DatosJugador.highScores = tabla;
            }
        }
    }
}

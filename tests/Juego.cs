using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Juego_Chicken.Tests
{
    /// <summary>
    /// One Game1 for the whole test process (the game keeps static state), built as Program builds
    /// it and stepped one frame at a time; the virtual controller and standard input drive it.
    /// </summary>
    public sealed class Juego : IDisposable
    {
        public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, Arriba = 11, Abajo = 12, Izq = 13, Drch = 14;
        public readonly Game1 Game;
        public readonly Respuestas Entrada = new Respuestas();
        public static readonly string Datos = Path.Combine(Path.GetTempPath(), "chicken-tests-" + Environment.ProcessId);

        readonly object plataforma;
        readonly MethodInfo eventos, update, draw, hiloUI;
        TimeSpan total;

        public Juego()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Datos);
            Console.SetIn(Entrada);
            Game = new Game1();
            Game.RunOneFrame();
            plataforma = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            eventos = plataforma.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            update = typeof(Game).GetMethod("DoUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
            draw = typeof(Game).GetMethod("DoDraw", BindingFlags.NonPublic | BindingFlags.Instance);
            hiloUI = typeof(Game).Assembly.GetType("Microsoft.Xna.Framework.Threading").GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>Runs n frames of 1/60 s as the platform's loop does: SDL events, Update, Draw and the work other threads hand to this one.</summary>
        public void Frames(int n)
        {
            TimeSpan paso = TimeSpan.FromTicks(166667);
            for (int i = 0; i < n; i++)
            {
                eventos.Invoke(plataforma, null);
                total += paso;
                GameTime t = new GameTime(total, paso);
                update.Invoke(Game, new object[] { t });
                draw.Invoke(Game, new object[] { t });
                hiloUI.Invoke(null, null);
            }
        }

        /// <summary>Runs frames until the condition holds; fails after the given number.</summary>
        public void Hasta(Func<bool> condicion, int maximo = 1200)
        {
            for (int i = 0; i < maximo && !condicion(); i++)
                Frames(1);
            Assert.True(condicion(), "condition not reached in " + maximo + " frames");
        }

        /// <summary>Takes the game past the loader and, once, takes the profile with Start (the start job's path).</summary>
        public void AlMenu()
        {
            Hasta(() => !Escena<EscenaInicio>("escenaInicio").Visible, 30000);
            if (!GestorPlayerYMandos.TenemosPlayerSeleccionado)
                Pulsa(Start);
            Hasta(() => GestorPlayerYMandos.TenemosPlayerSeleccionado && DatosJugador.LugarGuardar != null);
        }

        /// <summary>From wherever the last test left the game to the main menu, at rest on "Play", with the trial boss timer restarted.</summary>
        public void AlMenuPrincipal()
        {
            AlMenu();
            EscenaMenu menu = Escena<EscenaMenu>("escenaMenu");
            if (!(menu.Visible && menu.Enabled) || Escena<EscenaJugando>("escenaJugando").Enabled)
            {
                typeof(Game1).GetMethod("escenaJugando_goMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, new object[] { null, EventArgs.Empty });
                Hasta(() => menu.Visible && menu.Enabled && !Posiciones.ActivaPantallaNegra, 2000);
            }
            Escena<EscenaIntermedia>("escenaIntermedia").OcultaMaquinaTragaperras();
            // B closes the tutorial, leaves the high scores and slides a side panel back to the main one.
            for (int i = 0; i < 3 && (menu.tutorial.Activo || menu.menuPpal.estadoMenu != EstadosMenuPrincipal.Menu || Campo<int>(menu, "indicadorMenuActivo") != 2); i++)
            {
                Pulsa(B);
                Hasta(() => Campo<bool>(menu, "MenusQuietos"), 300);
            }
            for (int i = 0; i < 7 && menu.menuPpal.IndicadorTextoActivo != 0; i++)
                Pulsa(Arriba);
            Assert.Equal(2, Campo<int>(menu, "indicadorMenuActivo"));
            Assert.Equal(EstadosMenuPrincipal.Menu, menu.menuPpal.estadoMenu);
            Assert.Equal(0, menu.menuPpal.IndicadorTextoActivo);
            // Game time runs fast here: the trial boss (Game1.contadorBossDemo) must not come in the middle of a test.
            Pon(Game, "contadorBossDemo", 0);
            Pon(Game, "hayQlanzarBossDemo", false);
        }

        /// <summary>Menu → A (in trial with saved games: the warning, answered "Continue With Trial") → play → A on the controls card → the wave comes down.</summary>
        public void EmpiezaPartida()
        {
            AlMenuPrincipal();
            if (Guide.IsTrialMode && DatosJugador.partidasTotales > 0)
                Entrada.Responde("0");
            Pulsa(A);
            AlJuego();
        }

        /// <summary>From the menu's A to the wave coming down, the hen free to move and the squadron to shoot: the controls card, then A.</summary>
        public void AlJuego()
        {
            Func<EscenaJugando> jugando = () => Escena<EscenaJugando>("escenaJugando");
            Hasta(() => jugando().Enabled && jugando().Visible && !Posiciones.ActivaPantallaNegra, 2000);
            Assert.False(jugando().Ready);
            Pulsa(A);
            Assert.True(jugando().Ready);
            Hasta(() => Campo<bool>(jugando(), "permitidoMoverGallina") && jugando().capaAction.escuadronOrigamis.SePuedeDisparar, 3000);
        }

        /// <summary>The save file the game writes for this profile, in the storage stand-in's folder.</summary>
        public static string FicheroGuardado()
        {
            return Path.Combine(Datos, "SavedGames", "Chicken: Origami Invaders. " + DatosJugador.GamerTagActual + " SaveGame",
                                "ChickenOrigamiInvaders_" + DatosJugador.GamerTagActual + ".sav");
        }

        static readonly FieldInfo PuedeGuardar = typeof(DatosJugador).GetField("PuedesHacerNewSave", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>DatosJugador.Save writes at most once per 3 s of game time: the window is opened
        /// for this write and left open, so the game's next save is not held back by a test's.</summary>
        public static void Guarda()
        {
            PuedeGuardar.SetValue(null, true);
            DatosJugador.Save();
            PuedeGuardar.SetValue(null, true);
        }

        public void Pulsa(int boton)
        {
            MandoVirtual.Boton(boton, true);
            Frames(3);
            MandoVirtual.Boton(boton, false);
            Frames(3);
        }

        /// <summary>A key pressed for 3 frames, put where the platform keeps the keys SDL reports down.</summary>
        public void Pulsa(Keys tecla)
        {
            List<Keys> teclas = Campo<List<Keys>>(plataforma, "_keys");
            teclas.Add(tecla);
            Frames(3);
            teclas.Remove(tecla);
            Frames(3);
        }

        public static T Campo<T>(object o, string nombre)
        {
            Type t = o.GetType();
            FieldInfo f = null;
            while (f == null && t != null) { f = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static); t = t.BaseType; }
            return (T)f.GetValue(o);
        }

        /// <summary>Sets a field, private or static (pass the Type for a static one).</summary>
        public static void Pon(object o, string nombre, object valor)
        {
            Type t = o as Type ?? o.GetType();
            FieldInfo f = null;
            while (f == null && t != null) { f = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static); t = t.BaseType; }
            f.SetValue(o is Type ? null : o, valor);
        }

        public T Escena<T>(string nombre) { return Campo<T>(Game, nombre); }

        public void Dispose() { Game.Dispose(); }
    }

    /// <summary>Standard input for the Guide stand-in: the test queues each answer before the press
    /// that opens the box; a box with no answer queued reads the end of input after 10 s.</summary>
    public sealed class Respuestas : TextReader
    {
        readonly BlockingCollection<string> lineas = new BlockingCollection<string>();
        public void Responde(string linea) { lineas.Add(linea); }
        public override string ReadLine() { string linea; lineas.TryTake(out linea, 10000); return linea; }
    }

    [CollectionDefinition("juego")]
    public class ColeccionJuego : ICollectionFixture<Juego> { }
}

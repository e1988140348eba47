using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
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

        public void Pulsa(int boton)
        {
            MandoVirtual.Boton(boton, true);
            Frames(3);
            MandoVirtual.Boton(boton, false);
            Frames(3);
        }

        public static T Campo<T>(object o, string nombre)
        {
            Type t = o.GetType();
            FieldInfo f = null;
            while (f == null && t != null) { f = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static); t = t.BaseType; }
            return (T)f.GetValue(o);
        }

        public T Escena<T>(string nombre) { return Campo<T>(Game, nombre); }

        public void Dispose() { Game.Dispose(); }
    }

    /// <summary>Standard input for the Guide stand-in: each ReadLine waits for the test's answer.</summary>
    public sealed class Respuestas : TextReader
    {
        readonly BlockingCollection<string> lineas = new BlockingCollection<string>();
        public void Responde(string linea) { lineas.Add(linea); }
        public override string ReadLine() { return lineas.Take(); }
    }

    [CollectionDefinition("juego")]
    public class ColeccionJuego : ICollectionFixture<Juego> { }
}

// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices (the Xbox LIVE guide, sign-in and
// marketplace), which MonoGame does not have. There is no LIVE here: one local profile, trial mode
// always on, message boxes and text entry on standard input and output (modal: the game waits for
// the answer, as the console's Guide holds the controller), and a virtual SDL game controller fed
// from the keyboard in place of the console's pad.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    public static class Guide
    {
        /// <summary>Trial mode: no purchase can be made here. Only tests set it to false.</summary>
        public static bool IsTrialMode = true;

        static bool visible;
        public static bool IsVisible { get { return visible; } }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            List<string> opciones = new List<string>(buttons);
            Console.WriteLine("[" + title + "]\n" + text);
            for (int i = 0; i < opciones.Count; i++)
                Console.WriteLine(i + ": " + opciones[i]);
            return Pregunta(callback, state, linea =>
            {
                int elegido;
                if (linea == null) return null;
                if (linea.Trim() == "") return focusButton;
                if (int.TryParse(linea.Trim(), out elegido) && elegido >= 0 && elegido < opciones.Count) return elegido;
                return null;
            });
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((Resultado)result).Valor;
        }

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
            string defaultText, AsyncCallback callback, object state)
        {
            Console.WriteLine("[" + title + "]\n" + description + " (" + defaultText + ")");
            return Pregunta(callback, state, linea => linea);
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return (string)((Resultado)result).Valor;
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("No marketplace is reachable: the game stays in trial mode.");
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("The local profile " + Environment.UserName + " is signed in.");
        }

        /// <summary>Reads the answer on the calling thread, so no frame runs and no press is taken
        /// while the box waits; the callback then runs with a completed result.</summary>
        static IAsyncResult Pregunta(AsyncCallback callback, object state, Func<string, object> respuesta)
        {
            Resultado r = new Resultado(state);
            visible = true;
            try { r.Completa(respuesta(Console.In.ReadLine())); }
            finally { visible = false; }
            if (callback != null) callback(r);
            return r;
        }
    }

    public class Gamer
    {
        public string Gamertag { get; protected set; }

        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();
        public static SignedInGamerCollection SignedInGamers { get { return signedInGamers; } }
    }

    /// <summary>The one local profile, on PlayerIndex.One. It is never on LIVE.</summary>
    public class SignedInGamer : Gamer
    {
        public SignedInGamer(string gamertag) { Gamertag = gamertag; }
        public bool IsSignedInToLive { get { return false; } }
    }

    public class SignedInGamerCollection
    {
        readonly SignedInGamer local = new SignedInGamer(Environment.UserName);
        public SignedInGamer this[PlayerIndex index] { get { return index == PlayerIndex.One ? local : null; } }
    }

    /// <summary>Attaches the virtual controller and sets its buttons from the keyboard each frame.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }

        public override void Initialize()
        {
            MandoVirtual.Conecta();
            base.Initialize();
        }

        static readonly Keys[] teclas = { Keys.J, Keys.K, Keys.U, Keys.I, Keys.Back, Keys.None, Keys.S, Keys.None, Keys.None,
            Keys.D1, Keys.D2, Keys.Up, Keys.Down, Keys.Left, Keys.Right };

        KeyboardState anterior;

        /// <summary>Only keys that changed since the last frame are passed on, so buttons set directly stay set.</summary>
        public override void Update(GameTime gameTime)
        {
            KeyboardState teclado = Keyboard.GetState();
            for (int i = 0; i < teclas.Length; i++)
                if (teclas[i] != Keys.None && teclado.IsKeyDown(teclas[i]) != anterior.IsKeyDown(teclas[i]))
                    MandoVirtual.Boton(i, teclado.IsKeyDown(teclas[i]));
            if (teclado.IsKeyDown(Keys.D7) != anterior.IsKeyDown(Keys.D7)) MandoVirtual.Gatillo(4, teclado.IsKeyDown(Keys.D7));
            if (teclado.IsKeyDown(Keys.D8) != anterior.IsKeyDown(Keys.D8)) MandoVirtual.Gatillo(5, teclado.IsKeyDown(Keys.D8));
            anterior = teclado;
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// An SDL virtual game controller in the SDL library MonoGame loaded, so that MonoGame reports
    /// it as GamePad PlayerIndex.One. Buttons in SDL's order: a, b, x, y, back, guide, start,
    /// leftstick, rightstick, leftshoulder, rightshoulder, dpup, dpdown, dpleft, dpright; axes 4 and
    /// 5 are the triggers.
    /// </summary>
    public static class MandoVirtual
    {
        const string SDL = "libSDL2-2.0.so.0";
        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        static IntPtr mando;

        public static void Conecta()
        {
            if (mando != IntPtr.Zero) return;
            mando = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 1));
            Gatillo(4, false);
            Gatillo(5, false);
        }

        public static void Boton(int boton, bool pulsado)
        {
            if (mando != IntPtr.Zero) SDL_JoystickSetVirtualButton(mando, boton, (byte)(pulsado ? 1 : 0));
        }

        public static void Gatillo(int eje, bool pulsado)
        {
            if (mando != IntPtr.Zero) SDL_JoystickSetVirtualAxis(mando, eje, pulsado ? short.MaxValue : short.MinValue);
        }
    }

    class Resultado : IAsyncResult
    {
        readonly ManualResetEvent hecho = new ManualResetEvent(false);
        public Resultado(object state) { AsyncState = state; }
        public object Valor { get; private set; }
        public void Completa(object valor) { Valor = valor; IsCompleted = true; hecho.Set(); }
        public object AsyncState { get; private set; }
        public WaitHandle AsyncWaitHandle { get { return hecho; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get; private set; }
    }
}

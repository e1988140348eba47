using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders.Staticas
{
    /// <summary>
    /// Clase estatica que se encarga de definir el comportamiento necesario para obtener los datos del jugador en Xbox Live.
    /// implica tambien capturar que mando ha pulsado Start para ver si lo necesitas filtrar,   
    /// </summary>
    public static class GestorPlayerYMandos
    {
        /// <summary>
        /// Single "OK" button shared by every message box shown here.
        /// </summary>
        static List<string> MBOPTIONSFAllOGUARDAR = new List<string>() { "OK" };

        static bool tenemosPlayerSeleccionado = false;
        public static event System.EventHandler JugadorTrincado;//CON HABER LO TRINCADO ME AVISAS
        public static event System.EventHandler JugadorDesconectado;
        public static bool TenemosPlayerSeleccionado
        {
            get { return GestorPlayerYMandos.tenemosPlayerSeleccionado; }
            set { GestorPlayerYMandos.tenemosPlayerSeleccionado = value; }
        }
        public static PlayerIndex IndiceJugadorActual
        {
            get { return GestorPlayerYMandos.indiceJugadorActual; }
            set { GestorPlayerYMandos.indiceJugadorActual = value; }
        }
        static bool tienesPendienteLanzarFalloCambioPerfil = false;
        static PlayerIndex indiceJugadorActual = PlayerIndex.One;
        static Gamer jugador;

        /// <summary>
        /// Previous and current state per pad, so Start counts only on the frame it goes from up to
        /// down.
        /// </summary>
        static GamePadState mandoAnterior1 = new GamePadState();
        static GamePadState mandoActual1 = new GamePadState();
        static GamePadState mandoAnterior2 = new GamePadState();
        static GamePadState mandoActual2 = new GamePadState();
        static GamePadState mandoAnterior3 = new GamePadState();
        static GamePadState mandoActual3 = new GamePadState();
        static GamePadState mandoAnterior4 = new GamePadState();
        static GamePadState mandoActual4 = new GamePadState();


        /// <summary>
        /// Sets both motors to half strength on the current pad on every call; nothing here turns
        /// them off.
        /// </summary>
        public static void UpdateVibracion(GameTime gameTime)
        {
            GamePad.SetVibration(indiceJugadorActual, 0.5f, 0.5f);
        }

        /// <summary>
        /// Call once per frame. Reads all four pads and takes the one that newly pressed Start.
        /// </summary>
        public static void UpdateTrincarPlayer()//Detecta la pulsacion de start
        {
            #region Inicialización de mandos
            int numMando = 0;
            mandoActual1 = GamePad.GetState(PlayerIndex.One);
            mandoActual2 = GamePad.GetState(PlayerIndex.Two);
            mandoActual3 = GamePad.GetState(PlayerIndex.Three);
            mandoActual4 = GamePad.GetState(PlayerIndex.Four);
            #endregion

            #region Detección del mando
            // Pads are checked from four down to one, so if several press Start in the same frame
            // the lowest-numbered pad wins. Previous state is refreshed only while a pad is
            // connected.
            if (mandoActual4.IsConnected)
            {
                if (mandoActual4.IsButtonDown(Buttons.Start) && !mandoAnterior4.IsButtonDown(Buttons.Start))
                    numMando = 4;
                mandoAnterior4 = mandoActual4;
            }
            if (mandoActual3.IsConnected)
            {
                if (mandoActual3.IsButtonDown(Buttons.Start) && !mandoAnterior3.IsButtonDown(Buttons.Start))
                    numMando = 3;
                mandoAnterior3 = mandoActual3;
            }
            if (mandoActual2.IsConnected)
            {
                if (mandoActual2.IsButtonDown(Buttons.Start) && !mandoAnterior2.IsButtonDown(Buttons.Start))
                    numMando = 2;
                mandoAnterior2 = mandoActual2;
            }
            if (mandoActual1.IsConnected)
            {
                if (mandoActual1.IsButtonDown(Buttons.Start) && !mandoAnterior1.IsButtonDown(Buttons.Start))
                    numMando = 1;
                mandoAnterior1 = mandoActual1;
            }
            #endregion

            if (numMando > 0)
                Music.FX_PulsadoA();

            #region Distinción de los caminos a realizar según el botón pulsado
            switch (numMando)
            {
                case 1:
                    indiceJugadorActual = PlayerIndex.One;
                    try
                    {
                        // Indexing a profile that is not signed in throws and falls into the
                        // sign-in prompt; tenemosPlayerSeleccionado is then left unchanged.
                        jugador = Gamer.SignedInGamers[indiceJugadorActual];
                        DatosJugador.GamerTagActual = Gamer.SignedInGamers[indiceJugadorActual].Gamertag;
                        tenemosPlayerSeleccionado = true;
                    }
                    catch
                    {
                        // Opens the system sign-in panel with one pane, not requiring online
                        // profiles.
                        Guide.ShowSignIn(1, false);
                    }
                    break;
                case 2:
                    indiceJugadorActual = PlayerIndex.Two;
                    try
                    {
                        jugador = Gamer.SignedInGamers[indiceJugadorActual];
                        DatosJugador.GamerTagActual = Gamer.SignedInGamers[indiceJugadorActual].Gamertag;
                        tenemosPlayerSeleccionado = true;
                    }
                    catch
                    {
                        Guide.ShowSignIn(1, false);
                    }
                    break;
                case 3:
                    indiceJugadorActual = PlayerIndex.Three;
                    try
                    {
                        jugador = Gamer.SignedInGamers[indiceJugadorActual];
                        DatosJugador.GamerTagActual = Gamer.SignedInGamers[indiceJugadorActual].Gamertag;
                        tenemosPlayerSeleccionado = true;
                    }
                    catch
                    {
                        Guide.ShowSignIn(1, false);
                    }
                    break;
                case 4:
                    indiceJugadorActual = PlayerIndex.Four;
                    try
                    {
                        jugador = Gamer.SignedInGamers[indiceJugadorActual];
                        DatosJugador.GamerTagActual = Gamer.SignedInGamers[indiceJugadorActual].Gamertag;
                        tenemosPlayerSeleccionado = true;
                    }
                    catch
                    {
                        Guide.ShowSignIn(1, false);
                    }
                    break;
                default: break;
            }
            #endregion

            // Fires only when Start was pressed this frame and a gamertag is stored; that tag may
            // remain from an earlier sign-in. The sender is the boxed int 1, not this class.
            if (DatosJugador.GamerTagActual != "" && numMando != 0)
                if (JugadorTrincado != null)
                    JugadorTrincado(1, null);

        }



        /* Método que lanza mensaje diciendo que se tiene que conectar a xbox live, el otro se olvidará*/
        private static void LanzaMensajeFalloSinPerfilConectadoLive(string gt)
        {
            // A box is shown only while the Guide is closed, since only one can be open at a time.
            if (!Guide.IsVisible)
            {
                Guide.BeginShowMessageBox("Chicken: Origami Invaders", "Warning :\n" + gt + " must be conected to Xbox Live to play.", MBOPTIONSFAllOGUARDAR, 0, MessageBoxIcon.Error, GetMBLoginLive, null);
            }
        }

        public static bool MandoConectado()
        {
            return GamePad.GetState(indiceJugadorActual).IsConnected;
        }

        /* método asíncrono que recibe la respuesta a el mensaje del box que diéndote que no tienes el profile conectado
         * en caso de pulsar en el BoxMessage el botón A significará que tenemso que poner a false la bool para que deje de mostrar el mensabe, resetearemos el playerIndex
         * y también avisarermos a el ganemplay de que hemos perdido la conexión perdiendo los datos
         */
        private static void GetMBResult(IAsyncResult r)
        {
            // Closing the box ends the session: it clears the pending flag and the selection, goes
            // back to pad one and raises JugadorDesconectado with sender 0.
            int? resultado = Guide.EndShowMessageBox(r);
            tienesPendienteLanzarFalloCambioPerfil = false;
            TenemosPlayerSeleccionado = false;
            indiceJugadorActual = PlayerIndex.One;
            if (JugadorDesconectado != null)
                JugadorDesconectado(0, null);
        }

        /* método asíncrono que recibe la respuesta a el mensaje del box que diéndote que no tienes el profile conectado a lo soñlo que cuando pulsas el botón A de el Box
         * a lo que reseteará el profile seleccionado
         */
        private static void GetMBLoginLive(IAsyncResult r)
        {
            int? resultado = Guide.EndShowMessageBox(r);
            TenemosPlayerSeleccionado = false;
        }

        /* método asíncrono que recibe la respuesta a el mensaje del box que diéndote que cambiaste de sesión cuando pulsas el botón A de el Box
         * a lo que reseteará el profile seleccionado y el playerIndex
         */
        private static void GetFalloSinPerfil(IAsyncResult r)
        {
            int? resultado = Guide.EndShowMessageBox(r);
            TenemosPlayerSeleccionado = false;
            indiceJugadorActual = PlayerIndex.One;
        }

        /*método que comprueba el GamerTag y mira si el profile sigm correcto
         * sabemos que tenemos el profile en la posición actual indicada por el game.TrincarPlayer() y frente a los primeros recorridos tenemos todo almacenado así que miramos si indice 
         * sigue conectado a 1, de no ser a así lanzares el meesagebox avisándote que te has dejado puesto el profile.
         * serán conficiones firmes para irte al men principal y resetar todos los valores.
         */
        public static void MiraSi_JugadorActualSigned()
        {
            // Call each frame during play. A different gamertag at the current index means the
            // profile was switched.
            if (tenemosPlayerSeleccionado)
            {
                try
                {
                    if (DatosJugador.GamerTagActual != Gamer.SignedInGamers[indiceJugadorActual].Gamertag)
                        if (!Guide.IsVisible)
                        {
                            Guide.BeginShowMessageBox("Chicken: Origami Invaders", "Error :\nDetected changes session player.\nWill be redirected to the main menu.\nStart session to keep playing.", MBOPTIONSFAllOGUARDAR, 0, MessageBoxIcon.Error, GetMBResult, null);
                        }
                }
                catch
                {
                    // If the profile signed out, the lookup throws; the warning is deferred to
                    // CompruebaSitienesQLanzaMensajeFalloSinPerfil, which shows it once the Guide
                    // is free.
                    tienesPendienteLanzarFalloCambioPerfil = true;
                    tenemosPlayerSeleccionado = false;
                }
            }
        }

        /*método que comprueba si tenemos pendiente mostrar o no el mensaje del fallo de conección
         * de ser positivo lo mostraremos siempre y cuando la guía no esté mostrando otro box.
         * al pusar el botón A en el evento GetMBResult se pondrá a falso el tienesPendienteLanzarFalloCambioPerfil
         */
        public static void CompruebaSitienesQLanzaMensajeFalloSinPerfil()
        {
                if (tienesPendienteLanzarFalloCambioPerfil)
                {
                    if (!Guide.IsVisible)
                    {
                        Guide.BeginShowMessageBox("Chicken: Origami Invaders", "Error :\nDetected changes session player.\nWill be redirected to the main menu.\nStat session to keep playing.", MBOPTIONSFAllOGUARDAR, 0, MessageBoxIcon.Error, GetMBResult, null);
                    }
                }
        }
    }
}

/*
 * Turns menu input into one event per action. It reads the keyboard and the gamepad of the
 * selected player from Staticas.GestorPlayerYMandos. Each event fires only on the frame its key or
 * button changes from up to down, measured against the states saved at the end of the previous
 * call. Both the D-pad and the left thumbstick, read as digital directions, drive the four
 * navigation events. Several inputs, such as the number keys, both shoulders and Back, are tested
 * but have empty bodies.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class LayerUI_EscenaMenu
    {
        #region EventHandlers
        public event EventHandler pulsadoIZQ;
        public event EventHandler pulsadoDRC;
        public event EventHandler pulsadoARRIBA;
        public event EventHandler pulsadoABAJO;
        public event EventHandler pulsadoRT;
        public event EventHandler pulsadoLT;
        public event EventHandler pulsadoA;
        public event EventHandler pulsadoB;
        public event EventHandler pulsadoX;
        public event EventHandler pulsadoY;
        #endregion

        GamePadState mandoAnterior, mandoActual;
        KeyboardState anterior, actual;

        public void Update(GameTime gameTime)
        {

            // With no player selected, nothing is read and the saved states stay as they were.
            // When a player is selected again, presses are compared against those older snapshots.
            if (Staticas.GestorPlayerYMandos.TenemosPlayerSeleccionado)
            {
                actual = Keyboard.GetState();
                mandoActual = GamePad.GetState(Staticas.GestorPlayerYMandos.IndiceJugadorActual);

                #region Teclado y Mandos
                // The O and P keys mirror left and right. The gamepad is tested only for the index
                // the manager reports, so another pad's presses are not seen here.
                if (actual.IsKeyDown(Keys.O) && !anterior.IsKeyDown(Keys.O) ||
                    mandoActual.IsButtonDown(Buttons.DPadLeft) && !mandoAnterior.IsButtonDown(Buttons.DPadLeft) ||
                    mandoActual.IsButtonDown(Buttons.LeftThumbstickLeft) && !mandoAnterior.IsButtonDown(Buttons.LeftThumbstickLeft))
                    pulsadoIZQ(this, null);

                if (actual.IsKeyDown(Keys.P) && !anterior.IsKeyDown(Keys.P) ||
                    mandoActual.IsButtonDown(Buttons.DPadRight) && !mandoAnterior.IsButtonDown(Buttons.DPadRight) ||
                        mandoActual.IsButtonDown(Buttons.LeftThumbstickRight) && !mandoAnterior.IsButtonDown(Buttons.LeftThumbstickRight))
                    pulsadoDRC(this, null);

                // The keyboard is read a second time here. The checks below and the snapshot saved
                // to anterior use this newer reading, while left and right used the earlier one.
                actual = Keyboard.GetState();

                if (actual.IsKeyDown(Keys.Q) && !anterior.IsKeyDown(Keys.Q) ||
                    mandoActual.IsButtonDown(Buttons.DPadUp) && !mandoAnterior.IsButtonDown(Buttons.DPadUp) ||
                        mandoActual.IsButtonDown(Buttons.LeftThumbstickUp) && !mandoAnterior.IsButtonDown(Buttons.LeftThumbstickUp))
                    pulsadoARRIBA(this, null);

                // The A key maps to down. The A gamepad button raises pulsadoA further on.
                if (actual.IsKeyDown(Keys.A) && !anterior.IsKeyDown(Keys.A) ||
                    mandoActual.IsButtonDown(Buttons.DPadDown) && !mandoAnterior.IsButtonDown(Buttons.DPadDown) ||
                        mandoActual.IsButtonDown(Buttons.LeftThumbstickDown) && !mandoAnterior.IsButtonDown(Buttons.LeftThumbstickDown))
                    pulsadoABAJO(this, null);


                if (actual.IsKeyDown(Keys.Z) && !anterior.IsKeyDown(Keys.Z) || mandoActual.IsButtonDown(Buttons.LeftTrigger) && !mandoAnterior.IsButtonDown(Buttons.LeftTrigger))
                    pulsadoLT(this, null);
                if (actual.IsKeyDown(Keys.X) && !anterior.IsKeyDown(Keys.X) || mandoActual.IsButtonDown(Buttons.RightTrigger) && !mandoAnterior.IsButtonDown(Buttons.RightTrigger))
                    pulsadoRT(this, null);

                if (actual.IsKeyDown(Keys.Space) && !anterior.IsKeyDown(Keys.Space) || mandoActual.IsButtonDown(Buttons.A) && !mandoAnterior.IsButtonDown(Buttons.A))
                    pulsadoA(this, null);
                if (actual.IsKeyDown(Keys.B) && !anterior.IsKeyDown(Keys.B) || mandoActual.IsButtonDown(Buttons.B) && !mandoAnterior.IsButtonDown(Buttons.B))
                    pulsadoB(this, null);

                if (actual.IsKeyDown(Keys.Y) && !anterior.IsKeyDown(Keys.Y) || mandoActual.IsButtonDown(Buttons.Y) && !mandoAnterior.IsButtonDown(Buttons.Y))
                    pulsadoY(this, null);

                // pulsadoX has no keyboard key, unlike the other face-button events.
                if (mandoActual.IsButtonDown(Buttons.X) && !mandoAnterior.IsButtonDown(Buttons.X))
                    pulsadoX(this, null);

                // The D3 key appears in both this check and the next, so one D3 press matches
                // both.
                if (actual.IsKeyDown(Keys.D3) && !anterior.IsKeyDown(Keys.D3)
                    || mandoActual.IsButtonDown(Buttons.LeftShoulder) && !mandoAnterior.IsButtonDown(Buttons.LeftShoulder))
                {
                }
                if (actual.IsKeyDown(Keys.D3) && !anterior.IsKeyDown(Keys.D3)
                    || mandoActual.IsButtonDown(Buttons.RightShoulder) && !mandoAnterior.IsButtonDown(Buttons.RightShoulder))
                {
                }
                if (mandoActual.IsButtonDown(Buttons.Back) && !mandoAnterior.IsButtonDown(Buttons.Back))
                {
                }
                if (actual.IsKeyDown(Keys.D4) && !anterior.IsKeyDown(Keys.D4))
                {
                }
                if (actual.IsKeyDown(Keys.D5) && !anterior.IsKeyDown(Keys.D5))
                {
                }
                if (actual.IsKeyDown(Keys.D6) && !anterior.IsKeyDown(Keys.D6))
                {
                }
                #endregion

                // These are saved only inside the selected-player branch, which gives the next
                // call's edge checks their reference.
                anterior = actual;
                mandoAnterior = mandoActual;
            }
        }
    }
}

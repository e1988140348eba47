/*
 * Turns keyboard and player-one gamepad input on the start screen into events. Each check fires
 * only on the frame a key or button goes from up to down, by comparing against the state saved at
 * the end of the previous Update. The A key or X button and the Enter key or Start button are
 * detected but do nothing.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class LayerUI_EscenaInicio
    {
        #region EventHandlers
        public event EventHandler pulsadoA;
        public event EventHandler pulsadoRS;
        public event EventHandler pulsadoLS;
        #endregion

        GamePadState mandoAnterior, mandoActual;
        KeyboardState anterior, actual;

        public void Update(GameTime gameTime)
        {
            actual = Keyboard.GetState();
            mandoActual = GamePad.GetState(PlayerIndex.One);

            #region Teclado y Mandos

            // && binds tighter than ||, so either the Space press or the A press raises pulsadoA.
            // A handler must be attached before Update runs, because raising an event with no
            // subscriber throws.
            if (actual.IsKeyDown(Keys.Space) && !anterior.IsKeyDown(Keys.Space) ||
                mandoActual.IsButtonDown(Buttons.A) && !mandoAnterior.IsButtonDown(Buttons.A))
                pulsadoA(this, null);

            if (actual.IsKeyDown(Keys.A) && !anterior.IsKeyDown(Keys.A) ||
                mandoActual.IsButtonDown(Buttons.X) && !mandoAnterior.IsButtonDown(Buttons.X))
            {}

            if (mandoActual.IsButtonDown(Buttons.RightShoulder) && !mandoAnterior.IsButtonDown(Buttons.RightShoulder))
                pulsadoRS(this, null);

            if (mandoActual.IsButtonDown(Buttons.LeftShoulder) && !mandoAnterior.IsButtonDown(Buttons.LeftShoulder))
                pulsadoLS(this, null);
                                    

            if (actual.IsKeyDown(Keys.Enter) && !anterior.IsKeyDown(Keys.Enter) ||
                mandoActual.IsButtonDown(Buttons.Start) && !mandoAnterior.IsButtonDown(Buttons.Start))
            { 
            }
            #endregion
            // On the first call the saved states are defaults with nothing pressed, so a key
            // already held then counts as a new press.
            anterior = actual;
            mandoAnterior = mandoActual;	
	    }
    }
}

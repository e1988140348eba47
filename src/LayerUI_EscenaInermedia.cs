/*
 * Once a player is selected, checks Space and the current player's gamepad A button on each
 * update. It raises pulsadoA while either is held and levantadoA while both are up.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Chicken_Origami_Invaders
{
   public class LayerUI_EscenaInermedia
    {
        public void Update(GameTime gameTime)
        {
            if (Staticas.GestorPlayerYMandos.TenemosPlayerSeleccionado)
            {
                // This fires on every update while the key or button is down, not only on the
                // press, so handlers get repeated calls while it is held.
                if (Keyboard.GetState().IsKeyDown(Keys.Space) || GamePad.GetState(Staticas.GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.A))
                {
                    pulsadoA(this, null);
                }

                if (Keyboard.GetState().IsKeyUp(Keys.Space) && GamePad.GetState(Staticas.GestorPlayerYMandos.IndiceJugadorActual).IsButtonUp(Buttons.A))
                {
                    levantadoA(this, null);
                }
            }

        }

        public event EventHandler pulsadoA;
        public event EventHandler levantadoA;
    }
}

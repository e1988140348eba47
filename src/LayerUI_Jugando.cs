using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using Chicken_Origami_Invaders.Staticas;

namespace Chicken_Origami_Invaders
{
    /// Clase encargada de recorger las acciones que se van a realizar con el teclado y el gamepad
    /// Esto lo podemos hacer en una clase estatica pero el lenguaje nos descarta las propiedades estáticas para las interfaces
    public class LayerUI_Jugando
    {
        private int contadorDisfraz = 0;
        public event DelegadoMoverGallina mueveGallina;
        /// EventHandler es una manera de declarar un delegado 
        /// en vez de public event EventHandler<EventArgs> Click ponemos public event EventHandler Click
        public event EventHandler dispara;
        public event EventHandler disparaPow;
        public event EventHandler pulsadoPausa;

        private GamePadState mandoAnterior;
        private GamePadState mandoActual;
        private KeyboardState tecladoAnterior;

        /// Detecta si las teclas están pulsadas 
        public void Update(GameTime gameTime)
        {
            // Read before the selection check so mandoAnterior keeps tracking the pad even while
            // no player is selected.
            this.mandoActual = GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual);
            if (GestorPlayerYMandos.TenemosPlayerSeleccionado)
            {
                // Checked every frame with no edge test, so holding Enter or Start raises
                // pulsadoPausa on each frame it stays down.
                if (Keyboard.GetState().IsKeyDown(Keys.Enter) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.Start))
                {
                    if (pulsadoPausa != null)
                        pulsadoPausa(this, null);
                }
                // Right and left are tested separately; holding both raises mueveGallina(true) and
                // then mueveGallina(false) in the same frame.
                if ((Keyboard.GetState().IsKeyDown(Keys.P) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.LeftThumbstickRight) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.DPadRight)))
                {
                    // Raised without a null check, so a handler must be attached before the first
                    // Update with a player selected.
                    mueveGallina(true);
                }

                if ((Keyboard.GetState().IsKeyDown(Keys.O) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.LeftThumbstickLeft) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.DPadLeft)))
                {
                    mueveGallina(false);
                }

                if (Keyboard.GetState().IsKeyDown(Keys.Space) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.A))
                {
                    // Fires every frame the button is held, and needs a subscriber just like
                    // mueveGallina.
                    dispara(this, null);
                }

                if (Keyboard.GetState().IsKeyDown(Keys.M) ||
                    GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.X))
                {
                    // Fires only on the frame X or M goes from up to down; holding either yields one shot.
                    if ((mandoActual.IsButtonDown(Buttons.X) && !mandoAnterior.IsButtonDown(Buttons.X)) ||
                        (Keyboard.GetState().IsKeyDown(Keys.M) && !tecladoAnterior.IsKeyDown(Keys.M)))
                    {
                        if (disparaPow != null)
                            disparaPow(this, null);
                    }
                }
            }
            // updateamos el mandoAnterior
            this.mandoAnterior = this.mandoActual;
            this.tecladoAnterior = Keyboard.GetState();
        }
    }
}

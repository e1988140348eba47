using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Menu
{
    /// <summary>
    /// Base of the menu panels (main menu, stats and wardrobe). Each panel sits one screen (1280 px)
    /// from the next; Go_DRCH and Go_IZQ start a slide of one screen left or right, and Update moves
    /// posicionInicial toward that target, raising yaHeParado once when it gets there.
    /// </summary>
    public class ElementoMenu
    {
        public event EventHandler yaHeParado;

        const int anchoPantalla = 1280;
        /// <summary>
        /// Pixels per millisecond: one screen takes 320 ms.
        /// </summary>
        const float velocidadDeslizamiento = 4f;

        protected Vector2 posicionInicial;
        float destinoX;
        bool moviendo = false;

        public ElementoMenu()
        {
        }

        public virtual void Update(GameTime gameTime, int tiempoSeguridad)
        {
            if (moviendo)
            {
                float paso = velocidadDeslizamiento * gameTime.ElapsedGameTime.Milliseconds;
                if (Math.Abs(destinoX - posicionInicial.X) <= paso)
                {
                    posicionInicial.X = destinoX;
                    moviendo = false;
                    // Only the main menu has a subscriber.
                    if (yaHeParado != null)
                        yaHeParado(this, null);
                }
                else
                    posicionInicial.X += Math.Sign(destinoX - posicionInicial.X) * paso;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
        }

        public virtual void Go_Arriba()
        {
        }

        public virtual void Go_Abajo()
        {
        }

        /// <summary>
        /// RT: the panel slides one screen to the left.
        /// </summary>
        public void Go_DRCH()
        {
            destinoX = posicionInicial.X - anchoPantalla;
            moviendo = true;
        }

        /// <summary>
        /// LT: the panel slides one screen to the right.
        /// </summary>
        public void Go_IZQ()
        {
            destinoX = posicionInicial.X + anchoPantalla;
            moviendo = true;
        }

        /// <summary>
        /// True for the panel that is centred on screen and not sliding.
        /// </summary>
        protected bool estaActivo()
        {
            return !moviendo && posicionInicial.X == 0;
        }
    }
}

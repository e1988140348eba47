/*
 * Blinking grey frame that follows a machine's position. It goes from off to blinking through
 * ActivaParpadeo, which acts only while off, and to lit through Enciende; haTerminado reports lit,
 * and Reset turns it off. Update places it at the machine position plus (150,350) and sets
 * visibility from the state, and Draw paints only while visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders.Escena_Intermedia.Next_Wave
{
    public class MarcoGris
    {
        Texture2D tex;
        Estado estado = Estado.apagado;
        Vector2 pos = new Vector2();
        Vector2 posRelativaMarco = new Vector2(150, 350);
        /// <summary>
        /// The sign encodes visibility: positive draws, negative hides. Starting at 1 means it is
        /// drawn until the first Update switches it off.
        /// </summary>
        int indicadorvisible = 1;
        int increase = 0;
        int TiempoCambio = 350;
        const int TiempoCambioInicial = 1000;

        enum Estado
        {
            apagado,
            parpadeando,
            encendido,
        }

        public MarcoGris(Texture2D tex)
        {
            this.tex = tex;
        }

        public void Update(GameTime gameTime, Vector2 posMaquina)
        {
            //Debe actualizarse la posición del marco en el array en función de la posición de la máquina

            pos = posMaquina + posRelativaMarco;

            //Update Interno ------------------>
            switch (estado)
            {
                case Estado.apagado:
                    indicadorvisible = -1;
                    break;
                case Estado.encendido:
                    indicadorvisible = 1;
                    break;
                case Estado.parpadeando:
                    // Blinking flips the sign every 350 ms; entering from off it starts hidden, so
                    // it first appears after 350 ms.
                    increase += gameTime.ElapsedGameTime.Milliseconds;
                    if (increase >= TiempoCambio)
                    {
                        increase = 0;
                        indicadorvisible *= -1;
                    }
                    break;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (indicadorvisible > 0)
                spriteBatch.Draw(tex, pos, Color.White);
        }

        public void ActivaParpadeo()
        {
            if (estado == Estado.apagado)
                estado = Estado.parpadeando;
        }

        public void Reset()
        {
            estado = Estado.apagado;
        }

        public void Enciende()
        {
            estado = Estado.encendido;
        }

        public bool haTerminado()
        {
            return estado == Estado.encendido;
        }
    }

}

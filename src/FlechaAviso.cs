/*
 * A reward arrow that starts 50 px below the given point, rises and fades, then marks itself dead
 * after about a second so its owning list can drop it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    class FlechaAviso
    {
        Vector2 posFlecha;
        int transparencia = 255;
        int velocidadSubida = 4;
        int tiempoViva = 1000;
        int fps = 10;
        int increaseViva = 0;

        int increase = 0;
        public bool vivo = true;

        public FlechaAviso(Vector2 posInicial)
        {
            posFlecha = new Vector2(posInicial.X, posInicial.Y + 50);
        }

        public void Update(GameTime gameTime)
        {
            if (vivo)
            {
                increase += gameTime.ElapsedGameTime.Milliseconds;
                // Each step past 10 ms moves it up 4 px and cuts alpha by 5, so it is fully
                // transparent after 51 steps.
                if (increase > fps)
                {
                    increase = 0;
                    posFlecha.Y -= velocidadSubida;
                    transparencia -= 5;
                    if (transparencia <= 0)
                        transparencia = 0;
                }

                increaseViva += gameTime.ElapsedGameTime.Milliseconds;
                // Lifetime runs on its own accumulator; past 1000 ms vivo goes false and both
                // Update and Draw stop doing anything.
                if (increaseViva > tiempoViva)
                {
                    increaseViva = 0;
                    vivo = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch,Texture2D texFlecha)
        {
            if (vivo)
            {
                spriteBatch.Draw(texFlecha, posFlecha, null, new Color((int)(Color.White.R), (int)(Color.White.G), (int)(Color.White.B),
                   // al ponerle transparencia al color, ya no haría falta flecha oscura o trasparente
                   //--> al poner el último valor transparent
                    transparencia), 0, new Vector2(0, 0), 1, SpriteEffects.FlipVertically, 1);
            }
        }
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// The credit lines of EscenaCreditos. They roll up from the bottom of the screen by 1 px per
    /// update and start again from the bottom once the last line has left the top.
    /// </summary>
    public class TextosCreditos
    {
        // Only what the project itself says of the game: its title as the message boxes write it.
        string[] lineas = { "Chicken: Origami Invaders" };

        const int separacion = 40;
        const float zoom = 0.75f;
        const int altoLinea = 80;
        const float posYInicio = 720;

        float posY = posYInicio;

        public void Update()
        {
            posY -= 1;
            if (posY < -altoLinea * lineas.Length)
                posY = posYInicio;
        }

        public void Reset()
        {
            posY = posYInicio;
        }

        /// <summary>
        /// Opens its own Begin/End pair, so it must be called outside any active batch.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            for (int i = 0; i < lineas.Length; i++)
            {
                MiDrawString.DrawString(spriteBatch, lineas[i], new Vector2(640 - MiDrawString.LargoCadena(lineas[i], separacion, zoom) / 2, posY + i * altoLinea), separacion, zoom, Color.White, 0f);
            }
            spriteBatch.End();
        }
    }
}

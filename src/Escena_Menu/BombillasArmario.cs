/*
 * Draws a frame texture with a bulb animation on top, both at one position that Update shifts
 * horizontally with a reference point. The bulb sheet holds three frames stacked vertically, and
 * the shown frame advances after each 700 ms of accumulated game time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Menu
{
    class BombillasArmario
    {
        Texture2D texMarco;
        Texture2D cuadBombillas;

        int ancho;
        int alto;

        Vector2 posMarco = new Vector2(-1230, 250);
        Vector2 posBase = new Vector2(160, 315);

        int currentFrameY = 0;

        int increse = 0;
        int millitoChangeFrame = 700;

        public BombillasArmario(Texture2D texMarco, Texture2D cuadBombillas)
        {
            this.cuadBombillas = cuadBombillas;
            this.texMarco = texMarco;

            ancho = cuadBombillas.Width;
            // Each frame is a third of the sheet's height; for example, a 300-pixel-tall sheet
            // gives 100-pixel frames.
            alto = cuadBombillas.Height / 3;
        }

        public void Update(GameTime gameTime, Vector2 posReferencia)
        {
            posMarco = new Vector2(posBase.X+posReferencia.X,posBase.Y);

            increse += gameTime.ElapsedGameTime.Milliseconds;
            if (increse >= millitoChangeFrame)
            {
                // Resetting to 0 drops leftover milliseconds, so a frame can last slightly over
                // 700 ms.
                increse = 0;
                currentFrameY++;
                if (currentFrameY >= 3)
                    currentFrameY = 0;

            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texMarco, posMarco, Color.White);
            spriteBatch.Draw(cuadBombillas, posMarco, new Rectangle(0, currentFrameY * alto, ancho, alto), Color.White);

        }
    }
}

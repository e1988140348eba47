/*
 * Animated leg layer that steps through a 6×3 grid of 330×440 frames from the sprint sheet and
 * bobs vertically like the other body layers. UpdateCapaPatas advances the frame on a millisecond
 * timer whose rate is fpsPatas plus incrementoFRPatas, then moves the position. DrawCapaPatas cuts
 * the current frame out of the sheet and draws it inside its own Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class CcapaPatas
    {
        private Texture2D cuadriculaAndando;
        private Texture2D cuadriculaCorriendo;
        private Texture2D cuadriculaSprint;
        private Texture2D cuadriculaSuperSprint;

        private float profundidad;

        private Point frameSize = new Point(330, 440);
        private Point sheetSize = new Point(6, 3);
        private Point currentFrame = new Point(0, 0);
        public int fps = 18;
        public int fpsPatas = 18;
        private int increase = 0;

        public int selecAnimacion = 1;

        public int estaEnQEstadoCorrerPC = 1;
        public int incrementoFRPatas = 0;

        protected Vector2 posCapa = new Vector2(250, 220);
        private int posMin = 233;
        private int posMax = 220;
        private int posAnterior = 219;



        public CcapaPatas(int selecAnimacion, int estaEnQEstadoCorrerPC, float profundidad, int incrementoFRPatas, Texture2D cuadriculaSprint)
        {
            this.selecAnimacion = selecAnimacion;
            this.estaEnQEstadoCorrerPC = estaEnQEstadoCorrerPC;
            this.profundidad = profundidad;
            this.incrementoFRPatas = incrementoFRPatas;
            this.cuadriculaSprint = cuadriculaSprint;

        }



        public void UpdateCapaPatas(GameTime gameTime)
        {


            #region UpdateAnimacionPatas
            // With the defaults 18 + 0, the threshold is 1000 / 18 = 55 ms, using integer
            // division. fps has to stay above zero, or the division fails.
            fps = fpsPatas + incrementoFRPatas;

            increase += gameTime.ElapsedGameTime.Milliseconds;
            if (increase >= 1000 / fps)
            {
                // Resetting to zero discards any time beyond the threshold, so the real frame rate
                // is a little below fps.
                increase = 0;

                currentFrame.X++;
                // Frames run left to right and then down one row, wrapping back to (0, 0) after
                // the 18th frame.
                if (currentFrame.X >= sheetSize.X)
                {
                    currentFrame.X = 0;
                    currentFrame.Y++;
                    if (currentFrame.Y >= sheetSize.Y) currentFrame.Y = 0;
                }
            }
            #endregion
            #region UpdateMovimientoPatas
            // This is the same one-pixel bob as CcapaPico, with the same starting values, so the
            // legs and those layers move identically when updated the same number of times.
            if (posCapa.Y > posAnterior)
            {
                posCapa.Y += 1;
                posAnterior += 1;
            }
            if (posCapa.Y == posMin) posAnterior = posMin + 1;
            if (posCapa.Y < posAnterior)
            {
                posCapa.Y -= 1;
                posAnterior -= 1;
            }
            if (posCapa.Y == posMax) posAnterior = posMax - 1;

            selecAnimacion = estaEnQEstadoCorrerPC;
            #endregion
        }

        public void DrawCapaPatas(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();


            // Frame (2, 1) reads the rectangle at x 660, y 440, and the 1.126 scale draws it at
            // about 372×495 pixels.
            spriteBatch.Draw(cuadriculaSprint, posCapa, new Rectangle(currentFrame.X * frameSize.X, currentFrame.Y * frameSize.Y, frameSize.X, frameSize.Y),
                    Color.White, 0, Vector2.Zero, 1.126f, SpriteEffects.None, profundidad);

            spriteBatch.End();
        }
    }
}

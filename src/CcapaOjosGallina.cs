/*
 * Animates and draws the chicken's eye layer. A blink timer picks the open or closed frame, and a
 * bob moves the layer one pixel per update. estaOjoRisaG chooses between the laughing eye, which
 * always draws the closed frame, and the blinking eye. DrawCapaOjosG opens and closes its own
 * SpriteBatch, so it has to be called outside any other Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
   public class CcapaOjosGallina
    {
        public Texture2D texOjoG;
        public float profundidad;
        public int increase = 0;
        private Rectangle recApintar = new Rectangle(0, 0, 332, 48);
        private Rectangle recAbierto = new Rectangle(0, 0, 332, 48);
        private Rectangle recCerrado = new Rectangle(332, 0, 332, 48);
        private int tasaPest = 9000;
        private int delayPesCerrado = 0;
        public bool esOjoRisaG = false;
        public bool esOjoPesG = false;
        public bool estaOjoRisaG = false;
        protected Vector2 posCapa = new Vector2(250, 220);
        public int posMin = 233;
        public int posMax = 220;
        public int posAnterior = 219;

        public CcapaOjosGallina(bool esOjoRisaG, bool esOjoPesG, bool estaOjoRisaG, float profundidad, Texture2D texOjoG)
        {
            this.esOjoRisaG = esOjoRisaG;
            this.esOjoPesG = esOjoPesG;
            this.estaOjoRisaG = estaOjoRisaG;
            this.profundidad = profundidad;
            this.texOjoG = texOjoG;
        }
        public void UpdateCapaOjosG(GameTime gameTime)
        {
            recApintar = recAbierto;
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // The eyes stay open for tasaPest ms (9000). They then show the closed frame until
            // delayPesCerrado adds up to 500 ms, after which both timers restart.
            if (increase >= tasaPest)
            {
                recApintar = recCerrado;
                delayPesCerrado += gameTime.ElapsedGameTime.Milliseconds;
                if (delayPesCerrado >= 500)
                {
                    delayPesCerrado = 0;
                    increase = 0;
                }
            }
            // posAnterior trails Y by one in the current direction, so Y bounces between 220 and
            // 233. Reaching 233 sets posAnterior to 234, and the downward check in the same call
            // moves Y straight back to 232. Reaching 220 sets posAnterior to 219, so the next call
            // climbs again.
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
            if (estaOjoRisaG)
            {
                esOjoRisaG = true;
                esOjoPesG = false;
            }
            if (!estaOjoRisaG)
            {
                esOjoRisaG = false;
                esOjoPesG = true;
            }
        }
        public void DrawCapaOjosG(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            if (esOjoRisaG) spriteBatch.Draw(texOjoG, new Vector2(posCapa.X + 43, posCapa.Y + 100), recCerrado, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, profundidad);
            if (esOjoPesG) spriteBatch.Draw(texOjoG, new Vector2(posCapa.X + 43, posCapa.Y + 100), recApintar, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, profundidad);
            spriteBatch.End();
        }
    }
}

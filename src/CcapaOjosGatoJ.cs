/*
 * Animates one eye layer that bobs up and down and either blinks on a timer or stays on its closed
 * cell. UpdateCapaOjosG advances the blink timer and the bobbing, and copies the public
 * estaOjoRisaG flag into the two private draw flags. DrawCapaOjosG then draws one 80x50 cell of
 * texOjoG inside its own Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CcapaOjosGatoJ
    {

        protected Vector2 posCapa = new Vector2(250, 220);
        Texture2D texOjoG;
        float profundidad;


        int increase = 0;
        Rectangle recApintar = new Rectangle(0, 0, 80, 50);
        Rectangle recAbierto = new Rectangle(0, 0, 80, 50);
        Rectangle recCerrado = new Rectangle(80, 0, 80, 50);
        int tasaPest = 6000;//tiempo en milisegundos entre pestaneos

        int delayPesCerrado = 0;


        #region variables lluvia
        private bool esOjoRisaG = false;
        private bool esOjoPesG = false;
        public bool estaOjoRisaG = false;

        int posMin = 233;
        int posMax = 220;
        int posAnterior = 219;


        #endregion

        public CcapaOjosGatoJ(bool esOjoRisaG, bool esOjoPesG, bool estaOjoRisaG, float profundidad, Texture2D texOjoG)
        {
            this.esOjoRisaG = esOjoRisaG;
            this.esOjoPesG = esOjoPesG;
            this.estaOjoRisaG = estaOjoRisaG;
            this.profundidad = profundidad;
            this.texOjoG = texOjoG;
        }
        public void UpdateCapaOjosG(GameTime gameTime)
        {
            // The cell is open by default on each call. After 6000 ms the closed cell is held for
            // another 500 ms, and then both timers restart.
            recApintar = recAbierto;
            increase += gameTime.ElapsedGameTime.Milliseconds;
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

            // posAnterior trails Y by one pixel in the direction of travel, so Y moves one pixel
            // per update between 220 and 233 and reverses at either bound.
            if (posCapa.Y > posAnterior)
            {
                posCapa.Y++;
                posAnterior++;
            }
            if (posCapa.Y == posMin) posAnterior = posMin + 1;
            if (posCapa.Y < posAnterior)
            {
                posCapa.Y--;
                posAnterior--;
            }
            if (posCapa.Y == posMax) posAnterior = posMax - 1;


            // This flag picks the mode on every update: true shows the closed cell steadily, false
            // shows the blinking cell.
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
            // This method begins and ends the batch itself, so it must not be called while another
            // Begin on the same batch is open.
            spriteBatch.Begin();
            if (esOjoRisaG) spriteBatch.Draw(texOjoG, new Vector2(posCapa.X + 175, posCapa.Y + 75), recCerrado, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, profundidad);
            if (esOjoPesG) spriteBatch.Draw(texOjoG, new Vector2(posCapa.X + 175, posCapa.Y + 75), recApintar, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, profundidad);

            spriteBatch.End();
        }
    }
}

/*
 * Shows a broken-off piece of boss armour falling and blinking. Each Update drops it 3 units and
 * toggles its visibility on a timer that shortens by 2 ms per toggle, and Draw renders it only in
 * the visible state. After 14 toggles Eleminame turns true to signal it is finished, and escuad
 * limits drawing to the texture's left half.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{
    public class CorazaDestruida
    {
        Texture2D texCoraza;
        Vector2 posCoraza;
        private int desplazamientoCorazaY = 3;
        private int estadoParpadeo = 1;
        private int increaseParpadeo = 0;
        private int TiempoParpadeo = 75;
        private int parpadeos = 0;
        private int ParpadeosMaximos = 14;
        private bool eleminame = false;
        public bool Eleminame
        {
            get { return eleminame; }
        }
        SpriteEffects espejo = SpriteEffects.None;
        bool escuad = false;

        public CorazaDestruida(Texture2D texCorazaa, Vector2 posCoraza,SpriteEffects espejo, bool escuad )
        {
            this.posCoraza = posCoraza;
            this.texCoraza = texCorazaa;
            this.espejo = espejo;
            this.escuad = escuad;

            Music.CaeParteMalo();
        }
        public CorazaDestruida(Texture2D texCorazaa, Vector2 posCoraza, SpriteEffects espejo)
        {
            this.posCoraza = posCoraza;
            this.texCoraza = texCorazaa;
            this.espejo = espejo;

            Music.CaeParteMalo();
        }
        public void Update(GameTime gameTime)
        {
            // Moves a fixed 3 units per call, not scaled by elapsed time, so the fall speed
            // follows the frame rate.
            posCoraza.Y += desplazamientoCorazaY;

            increaseParpadeo += gameTime.ElapsedGameTime.Milliseconds;
            // Thresholds run 75, 73, 71 … 49 ms over the 14 toggles, about 868 ms in total;
            // resetting to 0 drops any overshoot, so the real time is a little longer.
            if (increaseParpadeo > TiempoParpadeo)
            {
                increaseParpadeo = 0;
                TiempoParpadeo -= 2;
                estadoParpadeo *= -1;

                parpadeos++;
                // 14 is even, so the piece is back in its visible state when Eleminame turns true.
                if (parpadeos >= ParpadeosMaximos)
                {
                    eleminame = true;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (estadoParpadeo > 0)
            {
                if (!escuad)
                {
                    spriteBatch.Draw(texCoraza, posCoraza, null, Color.White, 0, Vector2.Zero, 1f, espejo, 1f);
                }
                else
                    spriteBatch.Draw(texCoraza, posCoraza, new Rectangle(0, 0, texCoraza.Width / 2, texCoraza.Height), Color.White, 0, Vector2.Zero, 1f, espejo, 1f);
            }
        }

    }//fin CorazaDestruida
}

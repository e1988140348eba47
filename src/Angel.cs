/*
 * Moves a sprite one pixel up per update while it sways sideways. Each time more than 200 ms have
 * built up, it reverses its horizontal step and switches between two 52x84 frames. Once it reaches
 * Y -300 or above it sets Vivo to false so its owner can drop it.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Chicken_Origami_Invaders
{
    public class Angel
    {
        #region ATRIBUTOS

        Vector2 posAngel;
        Texture2D texAngel;
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }
        Rectangle recApintar = new Rectangle(0,0,52,84);
        Rectangle recApintar1 = new Rectangle(0, 0, 52, 84);
        Rectangle recApintar2 = new Rectangle(52, 0, 52, 84);
        int increase = 0;
        int limiteParaCambio = 200;
        int incrementoPosX = 1;
        float transparencia = 255;
        SpriteEffects volteo = SpriteEffects.None;
        bool vivo = true; 
        #endregion

        /// <summary>
        /// A positive mirandoDerecha flips the sprite horizontally; zero or a negative value keeps
        /// it unflipped.
        /// </summary>
        public Angel(Vector2 posIni, float mirandoDerecha)
        {
            posAngel = posIni;
            if (mirandoDerecha > 0) volteo = SpriteEffects.FlipHorizontally;
        }

        public void Update(GameTime gameTime)
        {
            posAngel.Y -= 1;
            posAngel.X += incrementoPosX;
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // With 16 ms frames the total first passes 200 on the 13th update (208 ms), so the
            // angel drifts 13 pixels one way before turning back.
            if (increase > limiteParaCambio)
            {
                increase = 0;
                incrementoPosX *= -1;
                // Rectangle equality compares values, so this toggles between the two frames.
                if (recApintar == recApintar1) recApintar = recApintar2;
                else recApintar = recApintar1; 
            }
            if (posAngel.Y <= -300)
                vivo = false; 
        }

        public void Draw(SpriteBatch spriteBatch,Texture2D texAngel)
        {
            spriteBatch.Draw(texAngel, posAngel, recApintar, new Color(255, 255, 255, transparencia), 0, Vector2.Zero, .6f, volteo, 1);
        }
    }
}

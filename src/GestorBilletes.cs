/*
 * Animates a single falling bill sprite whose image depends on a value passed in by the caller.
 * Each Update pins the bill 700 pixels to the right of the given frame X and drops it 3 pixels
 * until its Y passes 450. Once past 450, ReposicionaBillete sends it back to Y 270 with a texture
 * chosen from eight tiers of restador, but only when puntosObtenidos is positive. Otherwise the
 * bill stays parked below the limit. Reset restores the first texture and the starting position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class GestorBilletes
    {
        Texture2D texBillete;

        Texture2D texBillete1;
        Texture2D texBillete2;
        Texture2D texBillete3;
        Texture2D texBillete4;
        Texture2D texBillete5;
        Texture2D texBillete6;
        Texture2D texBillete7;
        Texture2D texBillete8;
        /// <summary>
        /// Current draw position. It starts equal to posInicialBilletes and is reset by copying
        /// that struct, so moving the bill never changes the stored start.
        /// </summary>
        Vector2 posBillete = new Vector2(700f, 270f);
        Vector2 posInicialBilletes = new Vector2(700f, 270f);
        Vector2 posFinalBilletes = new Vector2(700f, 450f);

        public GestorBilletes(Texture2D texBillete1, Texture2D texBillete2, Texture2D texBillete3, Texture2D texBillete4, Texture2D texBillete5, Texture2D texBillete6, Texture2D texBillete7, Texture2D texBillete8)
        {
            texBillete = texBillete1;
            this.texBillete1 = texBillete1;
            this.texBillete2 = texBillete2;
            this.texBillete3 = texBillete3;
            this.texBillete4 = texBillete4;
            this.texBillete5 = texBillete5;
            this.texBillete6 = texBillete6;
            this.texBillete7 = texBillete7;
            this.texBillete8 = texBillete8;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Drawn at half size with no rotation or origin offset, at layer depth 1.
            spriteBatch.Draw(texBillete, posBillete, null, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 1);
        }
        public void Update(GameTime gameTime, int restador, int puntosObtenidos, Vector2 posMarco)
        {
            // X follows the frame every update, so the bill moves sideways with it while falling.
            posBillete.X = posMarco.X + 700;
            // The test is strictly greater than 450. Starting at 270, the bill passes through 453
            // after 61 steps of 3, and the next update repositions it.
            if (posBillete.Y > posFinalBilletes.Y)
            {
                ReposicionaBillete(restador, puntosObtenidos);
            }
            else
            {
                // Fixed 3-pixel step per update; gameTime is not used.
                posBillete.Y += 3;
            }
        }
        void ReposicionaBillete(int restador, int puntosObtenidos)
        {
            // With zero or negative points nothing changes, so the bill stays below 450 and this
            // method runs again on every update until points become positive.
            if (puntosObtenidos > 0)
            {
                posBillete = posInicialBilletes;
                // The tiers are half-open ranges, upper bound inclusive: for example, restador 250
                // falls in (240, 400] and picks texBillete3. A restador of 0 or less matches no
                // tier and keeps the previous texture. The single & evaluates both comparisons,
                // but the result is the same as with &&.
                if (restador > 0 & restador <= 60) texBillete = texBillete1;
                if (restador > 60 & restador <= 240) texBillete = texBillete2;
                if (restador > 240 & restador <= 400) texBillete = texBillete3;
                if (restador > 400 & restador <= 600) texBillete = texBillete4;
                if (restador > 600 & restador <= 900) texBillete = texBillete5;
                if (restador > 900 & restador <= 1200) texBillete = texBillete6;
                if (restador > 1200 & restador <= 1500) texBillete = texBillete7;
                if (restador > 1500) texBillete = texBillete8;
            }
        }
        public void Reset()
        {
            texBillete = texBillete1;
            posBillete = posInicialBilletes;
        }


    }
}

/*
 * A downward-moving shot that reuses the movement and timing of FlechaBossMono, swapping between
 * two 230 x 105 frames of its own sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class OndaEspadazo : FlechaBossMono
    {
        public OndaEspadazo(Vector2 posDisparo, Texture2D texOnda)
            : base(posDisparo, false, texOnda)
        {
            recflechaApintar = new Rectangle(0, 0, 230, 105);
            recflechaApintar1 = new Rectangle(0, 0, 230, 105);
            recflechaApintar2 = new Rectangle(230, 0, 230, 105);
        }
    }
}

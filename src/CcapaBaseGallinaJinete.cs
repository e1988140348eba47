using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Clase Que implementa los métodos necesarios para definir el comportamiento de la capa base de barril, la capa que hay debajo del caballo y la gallina en esta clase
    /// </summary>
    public class CcapaBaseGallinaJinete
    {
        Texture2D texCapaGallinaJinete;
        float profundidad = 0.0f;
        protected Vector2 posCapa = new Vector2(250, 220);
        int posMin = 233;
        int posMax = 220;
        int posAnterior = 219;
        public CcapaBaseGallinaJinete(Texture2D texCapaGallinaJinete, float profundidad)
        {
            this.texCapaGallinaJinete = texCapaGallinaJinete;
            this.profundidad = profundidad;
        }

        /// <summary>
        /// Bobs the layer between y 220 and 233 by one pixel per call. posAnterior sits one step
        /// behind the movement, so comparing with it gives the direction. At 233 it becomes 234 so
        /// the layer moves up; at 220 it becomes 219 so it moves down.
        /// </summary>
        public void UpdateCapaBaseGallinaJinte(GameTime gameTime)
        {
            if (posCapa.Y > posAnterior)
            {
                posCapa.Y++;
                posAnterior++;   
            }
            if (posCapa.Y == posMin)
                posAnterior = posMin + 1;
            
            if (posCapa.Y < posAnterior)
            {
                posCapa.Y--;
                posAnterior--;
            }
            if (posCapa.Y == posMax)
                posAnterior = posMax - 1;
        }
        public void DrawCapaBaseGallinaJinete(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Opens and closes its own batch, so this must not be called inside another Begin/End
            // pair.
            spriteBatch.Begin();
            spriteBatch.Draw(texCapaGallinaJinete, posCapa, null, Color.White, 0.0f, Vector2.Zero, 1f, SpriteEffects.None, profundidad);
            spriteBatch.End();
        }
    }
}

/*
 * Two sprite layers that bob vertically by one pixel per update and draw themselves inside their
 * own SpriteBatch Begin/End pair. CcapaPico chooses between an open and a closed texture: Update
 * copies the public estaAbiertoPicoPC flag into its two drawing flags, and Draw paints whichever
 * flag is set. CcapaBaseOtro draws a single texture with an adjustable zoom. Each Draw must be
 * called outside any other Begin/End on the same batch, and the call order decides which layer
 * covers which.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class CcapaPico
    {
        private bool esPicoAbierto = false;
        private bool esPicoCerrado = false;
        public bool estaAbiertoPicoPC = false;
        
        private Texture2D texPicoAbierto;
        private Texture2D texPicoCerrado;
        private float profundidad;


        /// <summary>
        /// posAnterior stays one pixel behind posCapa.Y: smaller than Y while Y is rising and
        /// larger while it is falling, so comparing the two gives the direction. Starting from
        /// 220/219, Y climbs to 232, turns, falls back to 220 and repeats. The value 233 is reached
        /// and undone within the same Update.
        /// </summary>
        protected Vector2 posCapa = new Vector2(250, 220);
        private int posMin = 233;
        private int posMax = 220;
        private int posAnterior = 219;


        public CcapaPico(bool esPicoAbierto, bool esPicoCerrado, bool estaAbiertoPicoPC, float profundidad, Texture2D texPicoAbierto, Texture2D texPicoCerrado)
        {
            this.esPicoAbierto = esPicoAbierto;
            this.esPicoCerrado = esPicoCerrado;
            this.estaAbiertoPicoPC = estaAbiertoPicoPC;
            this.profundidad = profundidad;
            this.texPicoAbierto = texPicoAbierto;
            this.texPicoCerrado = texPicoCerrado;
        }

        public void UpdateCapaPico(GameTime gameTime)
        {
            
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

            // Until the first Update, the drawing flags hold whatever the constructor received, so
            // both textures or neither may be drawn before then.
            if (estaAbiertoPicoPC)
            {
                esPicoAbierto = true;
                esPicoCerrado = false;
            }
            if (!estaAbiertoPicoPC)
            {
                esPicoAbierto = false;
                esPicoCerrado = true;
            }


        }

        public void DrawCapaPico(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Begin with no arguments uses deferred sorting, so profundidad does not reorder
            // sprites; stacking follows the order of the Draw calls.
            spriteBatch.Begin();

            if (esPicoAbierto)
            {
                spriteBatch.Draw(texPicoAbierto, posCapa, null, Color.White,
                    0, Vector2.Zero, 1, SpriteEffects.None, profundidad);
            }
            if(esPicoCerrado)
            {

                spriteBatch.Draw(texPicoCerrado, posCapa, null, Color.White,
                    0, Vector2.Zero, 1, SpriteEffects.None, profundidad);
            }
            spriteBatch.End();
        }

       

    }

    public class CcapaBaseOtro
    {
        public Vector2 posCapaO = new Vector2(565, 293);
        public int posMinO = 293;
        public int posMaxO = 280;
        /// <summary>
        /// This is the same one-pixel bob with its own limits. Starting at 293 with posAnteriorO at
        /// 294, the first Update drops Y to 292, and the layer then cycles between 280 and 292. The
        /// fields are public, so changing them from outside alters the range or the direction.
        /// </summary>
        public int posAnteriorO = 294;
        public float zoom = 1;

        private Texture2D texCapaBaseOtro;
        private float profundidad;
        
        public CcapaBaseOtro(Texture2D texCapaBaseOtro, float profundidad)
        {
            this.texCapaBaseOtro = texCapaBaseOtro;
            this.profundidad = profundidad;
        }

        public void UpdateCapaBaseOtro(GameTime gameTime)
        {

            if (posCapaO.Y > posAnteriorO)
            {
                posCapaO.Y += 1;
                posAnteriorO += 1;
            }
            if (posCapaO.Y == posMinO) posAnteriorO = posMinO + 1;
            if (posCapaO.Y < posAnteriorO)
            {
                posCapaO.Y -= 1;
                posAnteriorO -= 1;
            }
            if (posCapaO.Y == posMaxO) posAnteriorO = posMaxO - 1;


        }

        public void DrawCapaBaseOtro(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(texCapaBaseOtro, posCapaO, null, Color.White,
                0, Vector2.Zero, zoom, SpriteEffects.None, profundidad);
            
            spriteBatch.End();
        }
    }
}

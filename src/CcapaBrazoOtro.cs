/*
 * Animates and draws one sprite layer. Each update steps its Y one pixel at a time so it bobs
 * between 280 and 293, and it picks one of three textures from the two public flags. Draw then
 * renders the chosen texture at the current position. Draw reads only the selector, so a flag
 * change shows up only after an update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class CcapaBrazoOtro
    {
        #region VariablesCapaBrazosO
        public int selectorPosBrazoOtro = 1;
        public bool estaGanadoSK = false;
        public bool estaFacePalm = false;
        Texture2D texCapaBrazoOtroNormal;
        Texture2D texCapaBrazoOtroSeñalando;
        Texture2D texCapaBrazoOtroFacePalm;
        float profundidad;
        protected Vector2 posCapaO = new Vector2(565, 293);
        int posMinO = 293;
        int posMaxO = 280;
        /// <summary>
        /// Trails Y by one pixel on the side it came from, so it gives the direction of travel;
        /// starting at 294 with Y at 293 makes the first move upward.
        /// </summary>
        int posAnteriorO = 294;
        #endregion

        public CcapaBrazoOtro(int selectorPosBrazoOtro, bool estaGanadoSK, bool estaFacePalm, float profundidad, Texture2D texCapaBrazoOtroNormal, Texture2D texCapaBrazoOtroSeñalando, Texture2D texCapaBrazoOtroFacePalm)
        {
            this.selectorPosBrazoOtro = selectorPosBrazoOtro;
            this.estaGanadoSK = estaGanadoSK;
            this.estaFacePalm = estaFacePalm;
            this.profundidad = profundidad;
            this.texCapaBrazoOtroNormal = texCapaBrazoOtroNormal;
            this.texCapaBrazoOtroSeñalando = texCapaBrazoOtroSeñalando;
            this.texCapaBrazoOtroFacePalm = texCapaBrazoOtroFacePalm;
        }

        public void UpdateCapaBrazosOtro(GameTime gameTime)
        {
            if (posCapaO.Y > posAnteriorO)
            {
                posCapaO.Y += 1;
                posAnteriorO++;
            }
            // Touching 293 sets the trail to 294, so the check below sends Y back to 292 within
            // the same call.
            if (posCapaO.Y == posMinO) posAnteriorO = posMinO + 1;

            if (posCapaO.Y < posAnteriorO)
            {
                posCapaO.Y -= 1;
                posAnteriorO--;
            }
            // At 280 the trail drops to 279, so the first check of the next call starts moving Y
            // down again.
            if (posCapaO.Y == posMaxO) posAnteriorO = posMaxO - 1;

            // Later checks win: facepalm (3) overrides the winning pose (2), so both flags true
            // give 3, and neither flag gives the normal texture (1).
            if (estaGanadoSK == false && estaFacePalm == false)
            {
                selectorPosBrazoOtro = 1;
            }
            if (estaGanadoSK == true)
            {
                selectorPosBrazoOtro = 2;
            }
            if (estaFacePalm == true)
            {
                selectorPosBrazoOtro = 3;
            }
            if (estaGanadoSK == true && estaFacePalm == true)
            {
                selectorPosBrazoOtro = 3;
            }
        }
        public void DrawCapaBrazoOtro(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Opens and ends its own batch, so it must be called while no other Begin is pending
            // on this SpriteBatch.
            spriteBatch.Begin();
            if (selectorPosBrazoOtro == 1) spriteBatch.Draw(texCapaBrazoOtroNormal, posCapaO, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, profundidad);
            if (selectorPosBrazoOtro == 2) spriteBatch.Draw(texCapaBrazoOtroSeñalando, posCapaO, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, profundidad);
            if (selectorPosBrazoOtro == 3) spriteBatch.Draw(texCapaBrazoOtroFacePalm, posCapaO, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, profundidad);
            
            spriteBatch.End();
        }

    }
}

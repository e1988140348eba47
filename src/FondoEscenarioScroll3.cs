/*
 * Runs a layer of eight prop pieces that each wait their own delay, cross the screen from left to
 * right and then wait again. LoadContent builds the pieces into fondoScroll3. Update drives every
 * piece through three passes in a fixed order, and Draw lets each piece draw itself while it is
 * alive.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Chicken_Origami_Invaders
{
    public class FondoEscenarioScroll3
    {
        /// <summary>
        /// Base wait in milliseconds before each piece sets off. The piece scales it by its speed
        /// level, so 10000 at level 3 becomes 6000 ms.
        /// </summary>
        const int frecFarola = 10000;
        const int frecBuzon = 23200;
        const int frecBocaIncendio = 81000;
        const int frecArbusto1 = 5000;
        const int frecArbusto2 = 33200;
        const int frecArbustoflores = 60340;
        const int frecArbolillo = 42360;
        const int frecPapelera = 16900;

        /// <summary>
        /// Speed level from 1 to 4, handed to each piece in LoadContent. The int is copied, so
        /// changing this field afterwards does not reach pieces that are already built.
        /// </summary>
        public int indicadorEstadoPatasFONDO = 3;

        FondoTrozoScroll3 farola, buzon, bocaIncendio, arbusto1, papelera, arbolillo, arbusto2, arbustoflores;

        public List<FondoTrozoScroll3> fondoScroll3 = new List<FondoTrozoScroll3>();
        /// <summary>
        /// Every piece starts at X -500. Vector2 is a value type, so each piece moves its own copy.
        /// </summary>
        Vector2 posIniScroll3 = new Vector2(-500, 0);

        public FondoEscenarioScroll3()
        {

        }

        public void LoadContent(Game game)
        {
            farola = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/farola"), posIniScroll3, frecFarola, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(farola);
            buzon = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/buzon"), posIniScroll3, frecBuzon, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(buzon);
            bocaIncendio = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/bocaincendios"), posIniScroll3, frecBocaIncendio, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(bocaIncendio);
            arbusto1 = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/arbusto1"), posIniScroll3, frecArbusto1, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(arbusto1);
            papelera = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/papelera"), posIniScroll3, frecPapelera, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(papelera);
            arbolillo = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/arbolillo"), posIniScroll3, frecArbolillo, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(arbolillo);
            arbusto2 = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/arbusto2"), posIniScroll3, frecArbusto2, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(arbusto2);
            arbustoflores = new FondoTrozoScroll3(game.Content.Load<Texture2D>("Fondos/level1/S3/arbustoflores"), posIniScroll3, frecArbustoflores, false, indicadorEstadoPatasFONDO);
            fondoScroll3.Add(arbustoflores);
        }

        public void Update(GameTime gameTime)
        {

            // The order matters. The delay pass compares against the scaled delay that this pass
            // computes, and before the first such pass that value is 0, which would wake every
            // piece at once.
            foreach (FondoTrozoScroll3 s in fondoScroll3)
            {
                s.UpdateTrozoFondo3Activador(gameTime);
            }


            foreach (FondoTrozoScroll3 s in fondoScroll3)
            {
                s.UpdateTrozoFondo3Delay(gameTime);
            }

            // Only pieces whose delay has run out move. A piece that wraps goes back to waiting
            // and starts counting its delay again on the next update.
            foreach (FondoTrozoScroll3 s in fondoScroll3)
            {
                if (s.estaVivo)
                {
                    s.UpdateTrozoFondo3Mover(gameTime);
                }
            }



        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (FondoTrozoScroll3 s in fondoScroll3)
            {
                s.DrawTrozoFondo3(spriteBatch);
            }
        }

        /// <summary>
        /// True exactly when the piece is not alive, that is, while it is still waiting out its
        /// delay.
        /// </summary>
        private static bool TodosEsperando(FondoTrozoScroll3 s)
        {
            if (s.estaVivo != true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
     
}

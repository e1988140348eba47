/*
 * Draws one arm layer of the rider, which bobs up and down and shows either a raised or a lowered
 * texture. Each frame, UpdateCapaGenerica copies the caller's flags estaRecoveryPC and
 * estaArribaBrazoPC into its own state. It then advances a timed frame counter while a recovery
 * animation runs, moves posCapa by one pixel and picks selectorEstadoBrazo. DrawCapaBrazo reads
 * only selectorEstadoBrazo, posCapa and profundidad, so Update must run first for a frame to show
 * the current flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class CcapaBrazoJinete
    {
        Texture2D texCapaBrazoArriba, texCapaBrazoAbajo;
        float profundidad;
        protected Vector2 posCapa = new Vector2(250, 220);
        /// <summary>
        /// posMin (233) and posMax (220) are the two turning points of the bob. posAnterior holds
        /// the previous Y, so its place relative to posCapa.Y sets the direction.
        /// </summary>
        private int posMin = 233, posMax = 220, posAnterior = 219;

        /// <summary>
        /// 1000 / fps is integer division, so a frame advances once increase has gathered 20 ms.
        /// </summary>
        private int fps = 48, increase = 0;
        private Point frameSize = new Point(330, 440);
        /// <summary>
        /// 6 columns times 3 rows gives 18 frame steps per recovery animation.
        /// </summary>
        private Point sheetSize = new Point(6, 3); //De listaUI
        private Point currentFrame = new Point(0, 0);

        public bool esBrazoJineteArriba = false;
        public bool esBrazoJineteAbajo = false;
        public bool esRecovery = false;
        public int selectorEstadoBrazo = 1;
        public bool hayAnimacion = false;
        public bool estaArribaBrazoPC = false;
        public bool estaRecoveryPC = false;

        public CcapaBrazoJinete(bool esBrazoJineteArriba, bool esBrazoJineteAbajo, bool estaArribaBrazoPC, bool esRecovery, bool estaRecoveryPC,float profundidad, Texture2D texCapaBrazoArriba, Texture2D texCapaBrazoAbajo)
        {
            this.esBrazoJineteArriba = esBrazoJineteArriba;
            this.esBrazoJineteAbajo = esBrazoJineteAbajo;
            this.estaArribaBrazoPC = estaArribaBrazoPC;
            this.esRecovery = esRecovery;
            this.estaRecoveryPC = estaRecoveryPC;
            this.profundidad = profundidad;
            this.texCapaBrazoArriba = texCapaBrazoArriba;
            this.texCapaBrazoAbajo = texCapaBrazoAbajo;
        }

        /// <summary>
        /// Actualiza la capa 
        /// </summary>
        /// <param name="gameTime"></param>
        public void UpdateCapaGenerica(GameTime gameTime)
        {
            // esRecovery is read again on every call. While the caller keeps estaRecoveryPC true,
            // the animation restarts on the call after it ends.
            esRecovery = estaRecoveryPC;
            if (esRecovery)
            {
                hayAnimacion = true;
            }
           
            // PLAYER 1 -------   Controlador para la animación por defecto

            if (hayAnimacion)
            {
                esBrazoJineteArriba = true;
                increase += gameTime.ElapsedGameTime.Milliseconds;
                if (increase >= 1000 / fps)
                {
                    // Time beyond the 20 ms threshold is dropped. For example, two 16 ms ticks
                    // reach 32, one frame advances and 12 ms are lost.
                    increase = 0;
                    currentFrame.X++;
                    if (currentFrame.X >= sheetSize.X)
                    {
                        currentFrame.X = 0;
                        currentFrame.Y++;
                        if (currentFrame.Y >= sheetSize.Y)
                        {
                            currentFrame.Y = 0;
                            hayAnimacion = false;
                            esRecovery = false;
                        }
                    }
                }

            }

            // Starting at Y 220 with posAnterior 219, Y grows by one per call. In the call where Y
            // reaches 233, posAnterior is set to 234 and the next block pulls Y back to 232. So Y
            // only ranges from 220 to 232 between calls. At 220, posAnterior becomes 219 again and
            // the cycle repeats.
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
                posAnterior = posMax-1;
            // These checks override the esBrazoJineteArriba set during the animation, so the pose
            // flags always follow estaArribaBrazoPC.
            if (estaArribaBrazoPC)
            {
                esBrazoJineteArriba = true;
                esBrazoJineteAbajo = false;
            }
            if (!estaArribaBrazoPC)
            {
                esBrazoJineteArriba = false;
                esBrazoJineteAbajo = true;
            }
            
            // While the animation runs, selector 3 takes priority over the pose selectors 1 and 2.
            if (hayAnimacion)
                selectorEstadoBrazo = 3;
            if (!hayAnimacion && esBrazoJineteArriba)
                selectorEstadoBrazo = 1;
            if (!hayAnimacion && esBrazoJineteAbajo)
                selectorEstadoBrazo = 2;
        }
        public void DrawCapaBrazo(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Begin and End are called here, so this method must not be called inside another
            // Begin/End pass on the same SpriteBatch.
            spriteBatch.Begin();
            // Selector 3 has no case, so nothing is drawn while the recovery animation runs.
            switch (selectorEstadoBrazo)
            {
                case 1:
                    spriteBatch.Draw(texCapaBrazoArriba, posCapa, null, Color.White, 0, Vector2.Zero, 1.0f, SpriteEffects.None, profundidad);
                    break;

                case 2:
                    spriteBatch.Draw(texCapaBrazoAbajo, posCapa, null, Color.White, 0, Vector2.Zero, 1.0f, SpriteEffects.None, profundidad);
                    break;
            }
            spriteBatch.End();

        }



        

    }
}

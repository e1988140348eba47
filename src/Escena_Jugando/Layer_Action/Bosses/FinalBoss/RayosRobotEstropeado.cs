/*
 * Plays a short sprite-sheet animation once per activation, drawn at a fixed offset from a base
 * position supplied on each update. Actuva arms it, Update moves it along with the base and steps
 * frames, and after six frames it switches itself off so Draw paints nothing. The two constructors
 * give different sheet column counts and set different fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{

    public class RayosRobotEstropeado
    {
        public Texture2D cuad;
        Vector2 pos;
        SpriteEffects espejo;
        int difX;
        int DifY;
        int currentFrame=0;
        int increase = 0;
        int TasaFrames = 24;
        int sheetSizeX;
        bool vivo = false;

        public RayosRobotEstropeado(Texture2D cuad,Vector2 pos,bool vivo)
        {
            this.cuad = cuad;
            this.pos = pos;
            this.vivo = vivo;
            sheetSizeX = 7;
        }
        /// <summary>
        /// This constructor leaves cuad unset, so the public field must be assigned before Draw
        /// runs while active, because Draw reads cuad.Width.
        /// </summary>
        public RayosRobotEstropeado(int difX, int DifY, SpriteEffects espejo)
        {
            this.espejo = espejo;
            this.difX = difX;
            this.DifY = DifY;
            sheetSizeX = 6;
        }

        public void Actuva()
        {
            vivo = true;
        }

        public void Update(GameTime gameTime, Vector2 PosBaseGallina)
        {
            if (vivo)
            {
                // When the base X is zero or less the sprite stays at its last position instead of
                // following.
                if (PosBaseGallina.X > 0)
                {
                    pos = new Vector2(PosBaseGallina.X + difX, PosBaseGallina.Y + DifY);
                }
                increase += gameTime.ElapsedGameTime.Milliseconds;
                // Integer division gives 1000 / 24 = 41 ms per frame, and the leftover time is
                // dropped when the counter resets.
                if (increase >= 1000 / TasaFrames)
                {
                    increase = 0;
                    currentFrame++;
                    // Six frames at about 41 ms each means the effect lasts roughly 250 ms, then
                    // it rewinds and waits for the next Actuva.
                    if (currentFrame >= 6)
                    {
                        currentFrame = 0;
                        vivo = false;
                    }
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // The frame width is cuad.Width / sheetSizeX. For example, a 700-pixel-wide sheet with
            // 7 columns at frame 3 gives source x = 3*700/7 = 300 and width 100.
            if (vivo)
                spriteBatch.Draw(cuad, pos, new Rectangle(currentFrame * cuad.Width / sheetSizeX, 0, (cuad.Width / sheetSizeX), cuad.Height), Color.White, 0f, Vector2.Zero, 1, espejo, 1f);
        }
    }
}

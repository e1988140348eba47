/*
 * Animates a five-frame on/off switch sprite. It steps toward the last frame while
 * Posiciones.disfrazAleatorio is true and toward the first while it is false, at a rate that also
 * depends on that flag. Update must run every frame to follow the flag, and Draw renders the
 * current frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

namespace Chicken_Origami_Invaders.Escena_Menu {
    class BotonOnOff {
        int sumardorFrames = 1; //1 si quiero avanzar, -1 si quiero retroceder
        /// <summary>
        /// Clamped to 0–4, so repeated steps past an end leave the frame there.
        /// </summary>
        int currentFrame = 0; //(0) OFF, (4) ON
        int increase = 0;
        int fps = 30;
        Vector2 pos = new Vector2(860, 660);
        Vector2 posBase = new Vector2(860, 660);

        public BotonOnOff() {

        }

        public void Update(GameTime gameTime, Vector2 posRef) {

            if (Posiciones.disfrazAleatorio)
                sumardorFrames = 1;
            else
                sumardorFrames = -1;





            pos.X = posBase.X + posRef.X;

            increase += gameTime.ElapsedGameTime.Milliseconds;


            // Integer division: 1000/40 = 25 ms per step when on, 1000/60 = 16 ms when off.
            if (increase >= 1000 / TasaFrames()) {
                increase = 0;

                currentFrame += sumardorFrames;



                if (currentFrame > 4)
                    currentFrame = 4;

                if (currentFrame < 0)
                    currentFrame = 0;

            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D cuadBotonOnOff) {

            // The sheet is split into five equal frames; the origin Width/10 is half of one frame,
            // so pos is the frame's centre, scaled to 0.75.
            spriteBatch.Draw(cuadBotonOnOff, pos, new Rectangle(currentFrame * (cuadBotonOnOff.Width / 5), 0, cuadBotonOnOff.Width / 5, cuadBotonOnOff.Height), Color.White, 0, new Vector2(cuadBotonOnOff.Width / 10, cuadBotonOnOff.Height / 2), 0.75f, SpriteEffects.None, 0);
        }

        int TasaFrames() {
            if (Posiciones.disfrazAleatorio)
                return 40;
            else
                return 60;
        }


    }
}

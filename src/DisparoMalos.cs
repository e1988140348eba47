/*
 * Models one enemy shot: it falls straight down, flips between two sprite frames while alive, and
 * once destroyed plays a short pop-down animation in place. The constructor sets its sprite row,
 * size and speed from the origami state. Update moves and animates it, Draw renders whichever
 * phase is active, CollitionRec gives the hit box, and Destroy ends the flight and starts the
 * pop-down.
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
    public class DisparoMalos
    {
        Texture2D texDisparoMalo;
        Vector2 posDisparo = new Vector2();
        int velocidadDisparo = 4;
        int altoRecDisparo;
        int anchoRecDisparo;
        bool vivo = true;
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }
        /// <summary>
        /// Source cell in the pop-down sheet; Update steps its X by 100 to walk a row of 100x100
        /// frames.
        /// </summary>
        Rectangle recPopDownAPintar = new Rectangle(0,0,100,100);
        bool popDownAnimacion = false;
        int increasePopDown = 0;
        int fpsPopDown = 18;
        private Vector2 anchoAlto = Posiciones.AnchoAltoOrigamiBase;
        int yRecAPintar=0;
        /// <summary>
        /// Splits the texture into a grid of two columns and three rows, then picks a tier from
        /// estadoOrigami. Up to 6 uses row 0 at base size and speed 4, 7 to 12 uses row 1 scaled by
        /// 1.2 at speed 6, and above 12 uses row 2 scaled by 1.4 at speed 8. For a 64x120 texture
        /// the base box is 32x40, so tier two gives 38x48 (32 * 1.2 truncated).
        /// </summary>
        public DisparoMalos(Texture2D texDisparoMalo, Vector2 posDiaparo, int estadoOrigami)
        {
            this.posDisparo = posDiaparo;
            this.texDisparoMalo = texDisparoMalo;
            this.anchoRecDisparo = texDisparoMalo.Width/2;
            this.altoRecDisparo = texDisparoMalo.Height/3;

            if (estadoOrigami <= 6)
            {
                this.yRecAPintar = 0;
                Music.DisparoMaloAvioncito(1);
            }

            if (estadoOrigami > 6 && estadoOrigami <= 12)
            {
                this.yRecAPintar = this.altoRecDisparo;
                this.anchoRecDisparo = (int)(this.anchoRecDisparo*1.2f);
                this.altoRecDisparo = (int)(this.altoRecDisparo*1.2f);
                this.velocidadDisparo = 6;
                Music.DisparoMaloAvioncito(2);
            }

            if (estadoOrigami > 12)            {
                this.yRecAPintar = 2 * this.altoRecDisparo;
                this.anchoRecDisparo = (int)(this.anchoRecDisparo*1.4f);
                this.altoRecDisparo = (int)(this.altoRecDisparo*1.4f);
                this.velocidadDisparo = 8;
                Music.DisparoMaloAvioncito(3);
            }
        }

        int xRecApintar=0;
        int increase = 0;
        int fpsDisparo = 5;
        public void Update(GameTime gameTime)
        {
            if (vivo)
            {
                posDisparo.Y += velocidadDisparo;
                // Past Y 500 the speed grows by one every update, so the shot keeps accelerating
                // until it leaves.
                if (posDisparo.Y > 500)
                {
                    velocidadDisparo++;
                }
                increase += gameTime.ElapsedGameTime.Milliseconds;
                // Integer 1000 / 5 gives 200 ms, so the frame flips between source X 0 and 60
                // about five times a second.
                if (increase > 1000 / fpsDisparo)
                {
                    increase = 0;
                    if (this.xRecApintar == 0) this.xRecApintar = 60;
                    else if (this.xRecApintar == 60) this.xRecApintar = 0;
                }
            }

            if (popDownAnimacion)
            {
                increasePopDown += gameTime.ElapsedGameTime.Milliseconds;
                if (increasePopDown > 1000 / fpsPopDown)
                {
                    increasePopDown = 0;
                    recPopDownAPintar.X += 100;
                }
                // Frames are shown at X 0, 100, 200 and 300; reaching 400 resets and stops before
                // anything is drawn, so exactly four frames appear.
                if (recPopDownAPintar.X > 300)
                {
                    recPopDownAPintar.X = 0;
                    popDownAnimacion = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texPopDown)
        {
            if (vivo)
            {
                if (Posiciones.pintaRecColisiones)
                {
                    spriteBatch.Draw(Disfraces.texChivato, this.CollitionRec, null, Color.Blue);
                }
                spriteBatch.Draw(texDisparoMalo, new Rectangle((int)posDisparo.X, (int)posDisparo.Y, anchoRecDisparo, altoRecDisparo), new Rectangle(xRecApintar, yRecAPintar, 32, 40), Color.White);
            }
            // Uses the last position, which stopped changing when vivo became false.
            if(popDownAnimacion)
            spriteBatch.Draw(texPopDown, new Rectangle((int)posDisparo.X,(int)posDisparo.Y,(int)anchoAlto.X,(int)anchoAlto.Y), recPopDownAPintar, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 1f);
        }

        public Rectangle CollitionRec
        {
            get
            {
                return new Rectangle((int)posDisparo.X,(int)posDisparo.Y,this.anchoRecDisparo,this.altoRecDisparo);
            }
        }

        internal void Destroy()
        {
            Music.PopDownOrigami(0);
            this.vivo = false;
            this.popDownAnimacion = true;
        }
    }
}

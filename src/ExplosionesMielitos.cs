/*
 * Manages explosions. AddExplosion starts a four-frame animated sprite at the given point and
 * sends ten particles to a GestorConfeti from a point offset by (10,10). Update and
 * Draw_Explosiones act only on explosions still alive; finished ones stay in the list and are
 * skipped. Draw_Trozos draws the particles separately, so the caller can layer them apart from the
 * explosion sprites.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public  class ExplosionesMielitos
    {
        Texture2D cuadExplosionMielito;
        GestorConfeti gestorTrozosMielitos;
        List<Explosion> listaExplosionesMielitos = new List<Explosion>();
 
        public ExplosionesMielitos(Texture2D cuadExplosionesMielitos,  Texture2D cuadTrozosMielitos)
        {
            cuadExplosionMielito = cuadExplosionesMielitos;
            gestorTrozosMielitos = new GestorConfeti(cuadTrozosMielitos);
        }

        public void Update(GameTime gameTime)
        {
            foreach (Explosion explosion in listaExplosionesMielitos)
            {
                if (explosion.Vivo)
                    explosion.Update(gameTime);
            }
        }

        public void Draw_Explosiones(SpriteBatch spriteBatch)
        {
            foreach (Explosion explosion in listaExplosionesMielitos)
            {
                if (explosion.Vivo)
                    explosion.Draw(spriteBatch);
            }           
        }

        public void Draw_Trozos(SpriteBatch spriteBatch, GameTime gameTime)
        {
            gestorTrozosMielitos.Draw(spriteBatch, gameTime, 4);
        }

        public void AddExplosion(Vector2 posNuevaExplosion, GameTime gameTime)
        {
            listaExplosionesMielitos.Add(new Explosion(posNuevaExplosion, cuadExplosionMielito));
            gestorTrozosMielitos.AddParticle(gameTime,10,new Vector2(posNuevaExplosion.X+10,posNuevaExplosion.Y+10),100);
        }
    }

    class Explosion
    {
        Texture2D cuad;
        Vector2 pos;
        const int sheetsize = 4;
        const int fps=10;
        int currentFrame = 0;
        int increase = 0;
        bool vivo = true;
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }

        public Explosion(Vector2 pos, Texture2D cuad)
        {
            this.pos = new Vector2(pos.X,pos.Y);
            this.cuad = cuad;

        }

        public void Update(GameTime gameTime)
        {
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // Advances one frame every 100 ms; after the fourth advance, about 400 ms, the
            // explosion is marked dead, so frames 0 to 3 are the only ones drawn.
            if (increase >= 100)
            {
                increase = 0;
                currentFrame++;
                if (currentFrame >= 4)
                    vivo = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Cuts the texture into four equal columns and draws the current one at 0.4 scale
            // around its centre, since an origin x of width/8 is half a column. With a 400-pixel
            // sheet, frame 2 is the 100-pixel slice at x = 200, pivoted at (50, height/2).
            spriteBatch.Draw(cuad,pos, new Rectangle(currentFrame * cuad.Width / 4, 0, cuad.Width / 4, cuad.Height),Color.White,0f,new Vector2(cuad.Width/8,cuad.Height/2),0.4f,SpriteEffects.None,1);
        }
    }
}

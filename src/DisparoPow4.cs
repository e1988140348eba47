/*
 * Flamethrower shot that follows the chicken. ActivaPow4 plays its sound and switches it on.
 * Update then recomputes its position from Posiciones each frame, cycles through three 100×400
 * frames and switches it off after limiteQuemando milliseconds. Draw paints it inside a batch the
 * caller has already begun. ActivaPow4Congrat switches it on flipped vertically with a limit of
 * 1,000,000 ms, and setting Activo to false restores the normal limit and orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class DisparoPow4
	{
		private Texture2D cuadSoplete;

		private Vector2 pos;

        private int increaseAnim;
        private int increaseQuemando = 0;

        private int fps = 24;
        private int limiteQuemando = Posiciones.tiempogirado;

		private Point sheetSize = new Point(3, 1);
		private Point frameSize = new Point(100, 400);
        
		private int currentFrameX = 0;

		private bool activo = false;

		private SpriteEffects espejo = SpriteEffects.None;

		public DisparoPow4(Texture2D cuadSoplete)
		{
			this.cuadSoplete = cuadSoplete;
		}


		public void Update(GameTime gameTime)
		{
			// Width / (sheetSize.X * 2) is half of one frame's width. For a 300-pixel-wide sheet
			// that is 50, so the flame sits at the chicken's X + 25 when facing right and + 75
			// otherwise, with its top at the chicken's Y minus the sheet height plus 100.
			if (activo)
			{

                //Animación disparo power4
				if (Posiciones.BoolStaticGallinaMiraderecha)
                    pos = new Vector2(Posiciones.PosStaticGallina.X + 75 - cuadSoplete.Width / (sheetSize.X * 2), Posiciones.PosStaticGallina.Y - cuadSoplete.Height + 50 + 50);
                else
                    pos = new Vector2(Posiciones.PosStaticGallina.X + 125 - cuadSoplete.Width / (sheetSize.X * 2) , Posiciones.PosStaticGallina.Y - cuadSoplete.Height + 50 + 50);

                increaseQuemando += gameTime.ElapsedGameTime.Milliseconds;
                // When the time runs out, only the field is cleared here, so the Activo setter's
                // reset of espejo and limiteQuemando does not run on this path.
                if (increaseQuemando > limiteQuemando)
                {
                    increaseQuemando = 0;
                    activo = false;
                }
				
				increaseAnim += gameTime.ElapsedGameTime.Milliseconds;

				// At 24 fps the threshold is 1000 / 24 = 41 ms, and the frame advances only once
				// that is exceeded.
				if (increaseAnim > 1000 / fps)
				{
					increaseAnim = 0;
					currentFrameX++;

					if (currentFrameX >= sheetSize.X)
						currentFrameX = 0;
				}
			}
		}


		public void Draw(SpriteBatch spriteBatch)
		{
			if (activo)
				spriteBatch.Draw(cuadSoplete, pos, new Rectangle(currentFrameX * frameSize.X, 0, frameSize.X, frameSize.Y),
					Color.White, 0, Vector2.Zero, 1, espejo, 1);
		}

		public bool Activo
		{
			get { return activo; }
			set {
                activo = value;
                if (!value)
                {
                    espejo = SpriteEffects.None;
                    limiteQuemando = Posiciones.tiempogirado;
                }
            }
		}

		public void ActivaPow4(Vector2 posGallina)
		{
            Music.Lanzallamas(); 
            increaseAnim = 0;
            increaseQuemando = 0;
            // The position is computed the same way as in Update, so the first Draw after
            // activation is already placed correctly.
            if (Posiciones.BoolStaticGallinaMiraderecha)
                pos = new Vector2(Posiciones.PosStaticGallina.X + 75 - cuadSoplete.Width / (sheetSize.X * 2), Posiciones.PosStaticGallina.Y - cuadSoplete.Height + 50 + 50);
            else
                pos = new Vector2(Posiciones.PosStaticGallina.X + 125 - cuadSoplete.Width / (sheetSize.X * 2), Posiciones.PosStaticGallina.Y - cuadSoplete.Height + 50 + 50);

			activo = true;
			espejo = SpriteEffects.None;
		}

		public Rectangle RecColl
		{
			get
			{
				// The box skips the top 50 pixels of the frame. For a 300×400 sheet it is 100 wide
				// and 350 high, starting 50 below pos.
				return new Rectangle((int)pos.X, (int)pos.Y+50, cuadSoplete.Width / sheetSize.X,
					cuadSoplete.Height-50);
			}
		}


        public void ActivaPow4Congrat(Vector2 posGallina)
        {
            activo = true;
            pos = new Vector2(posGallina.X, posGallina.Y + 100);
            espejo = SpriteEffects.FlipVertically;
            limiteQuemando = 1000000;
        }
		
	}
}

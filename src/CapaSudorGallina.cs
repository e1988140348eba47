/*
 * Draws an animated sweat overlay on the hen, with two intensity levels taken from separate sheets
 * of 6 by 3 frames, each 244 by 296 pixels. CambiaEstadoSudor picks the level, MueveCapaGallina
 * and MueveGallinaMenu move the overlay, and Gira starts a timed quarter turn. UpdateSudorGallina
 * advances the turn timer and the frame animation and works out the drawn position. Draw then uses
 * that position together with the level, facing, rotation and flip.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
	
{
	public class CapaSudorGallina
	{
		private Texture2D capaTexSudor1;
		private Texture2D capaTexSudor2;

		private int anchoRedimensionado;
		private int altoRedimensionado;

		private bool girado = false;
		private int increaseGiro = 0;

		private SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;
		private Vector2 pos = Posiciones.posIniGallina;
		private float rotacion = 0;
		private int mirandoDerecha = 1;

		private Vector2 ejeRotacionPeo = new Vector2(0, 0);

		private Point frameSize = new Point(244,296);

		private Point sheetSize = new Point(6,3);

		private Point currentFrame = new Point(0, 0);

		private int fps = 12;
		private int increase = 0;
		/// <summary>
		/// Sweat level: 0 draws nothing, 1 uses capaTexSudor1 and 2 uses capaTexSudor2.
		/// </summary>
		public int selecSudor = 0;

		private int correcionX = Posiciones.correccionX;
		private int correcionY = Posiciones.correccionY;
		private Vector2 posApintar = Posiciones.posIniGallina;

		public CapaSudorGallina (Texture2D capaTexSudor1,Texture2D capaTexSudor2,Vector2 posInicial)
		{
			posApintar = posInicial;
			this.capaTexSudor1 = capaTexSudor1;
			this.capaTexSudor2 = capaTexSudor2;

			// The drawn frame size is the sheet scaled to the screen and by the Posiciones
			// redimension factor, then divided by the frame count. For example, a 1464-pixel-wide
			// sheet with a width value of 1280 and a factor of 1 gives 1464 / 6 = 244.
			anchoRedimensionado = (int) ((Posiciones.anchoPantallaParaFactorConversion * capaTexSudor1.Width)/1280f
				*Posiciones.redimensionGallinaX / (float)sheetSize.X);

			altoRedimensionado = (int) ((Posiciones.altoPantallaParaFactorConversion * capaTexSudor1.Height/720f) 
				*Posiciones.redimensionGallinaY / (float)sheetSize.Y);
		}

		public void UpdateSudorGallina(GameTime gameTime)
		{
			// The drawn position is rebuilt from pos on every call, and the correction offsets
			// apply only while the overlay is turned.
			posApintar = pos;
			if (girado)
			{
				spriteEffects = SpriteEffects.FlipVertically;
				posApintar = new Vector2 (pos.X + correcionX, pos.Y+correcionY);
				ejeRotacionPeo = new Vector2(144, 148);
				rotacion = (float) -Math.PI / 2;

				// The turn lasts Posiciones.tiempogirado milliseconds, after which flip, origin,
				// rotation and position return to their unturned values.
				increaseGiro += gameTime.ElapsedGameTime.Milliseconds;
				if (increaseGiro > Posiciones.tiempogirado)
				{
					spriteEffects = SpriteEffects.FlipHorizontally;
					ejeRotacionPeo = new Vector2(0, 0);
					girado = false;
					increaseGiro = 0;
					rotacion = 0;
					posApintar = pos;
				}

			}

			// At 12 fps a frame lasts 1000 / 12 = 83 ms, and the 18 frames loop row by row. At
			// level 0 the counter is not reset, so the first tick after switching to a level
			// advances a frame at once.
			increase += gameTime.ElapsedGameTime.Milliseconds;

			if (increase >= (int)(1000 / fps))
			{
				switch (selecSudor)
				{
					case 0:
						break;
					case 1:
						increase = 0;
						currentFrame.X++;
						if (currentFrame.X >= sheetSize.X)
						{
							currentFrame.X = 0;
							currentFrame.Y++;
							if (currentFrame.Y >= sheetSize.Y)
								currentFrame.Y = 0;
						}
						break;
					case 2:
						increase = 0;
						currentFrame.X++;
						if (currentFrame.X >= sheetSize.X)
						{
							currentFrame.X = 0;
							currentFrame.Y++;
							if (currentFrame.Y >= sheetSize.Y)
								currentFrame.Y = 0;
						}
						break;
				}
			}
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			// Facing left draws with no flip. Facing right uses spriteEffects, which is
			// FlipHorizontally normally and FlipVertically during a turn.
			if (mirandoDerecha<0) {
				switch (selecSudor) {
				case 0:
					break;
				case 1:
					spriteBatch.Draw (capaTexSudor1, 
						new Rectangle ((int)posApintar.X, (int)posApintar.Y,
							anchoRedimensionado, altoRedimensionado),
						new Rectangle (currentFrame.X * frameSize.X,
							currentFrame.Y * frameSize.Y,
							frameSize.X,
							frameSize.Y), Color.White, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
					break;
				case 2:
					spriteBatch.Draw (capaTexSudor2, 
						new Rectangle ((int)posApintar.X, (int)posApintar.Y,
							anchoRedimensionado, altoRedimensionado),
						new Rectangle (currentFrame.X * frameSize.X,
							currentFrame.Y * frameSize.Y,
							frameSize.X,
							frameSize.Y), Color.White, rotacion, ejeRotacionPeo, SpriteEffects.None, 1);
					break;
				}
			} else {
				switch (selecSudor) {
				case 0:
					break;
				case 1:
					spriteBatch.Draw (capaTexSudor1, 
						new Rectangle ((int)posApintar.X, (int)posApintar.Y,
							anchoRedimensionado, altoRedimensionado),
						new Rectangle (currentFrame.X * frameSize.X,
							currentFrame.Y * frameSize.Y,
							frameSize.X,
							frameSize.Y), Color.White, rotacion, ejeRotacionPeo, spriteEffects, 1);
					break;
				case 2:
					spriteBatch.Draw (capaTexSudor2, 
						new Rectangle ((int)posApintar.X, (int)posApintar.Y,
							anchoRedimensionado, altoRedimensionado),
						new Rectangle (currentFrame.X * frameSize.X,
							currentFrame.Y * frameSize.Y,
							frameSize.X,
							frameSize.Y), Color.White, rotacion, ejeRotacionPeo, spriteEffects, 1);
					break;
				}
			}
		}

		public void MueveCapaGallina(int desplazamiento)
		{
			int calcuneo = (int)pos.X + desplazamiento;
			pos = new Vector2 (calcuneo, pos.Y);
			// A zero displacement counts as facing left.
			if (desplazamiento > 0)
			{
				mirandoDerecha = 1;
			}
			else
			{
				mirandoDerecha = -1;
			}
		}

		public void MueveGallinaMenu(Vector2 posEnMenu)
		{
			pos = posEnMenu;
		}
		
		public void CambiaEstadoSudor(int posCentinelaAbajo)
		{
			// Values up to 315 give level 0, 316 to 345 give level 1, and values above 345 give
			// level 2; for example, 340 gives 1.
			selecSudor = 0;
			if (posCentinelaAbajo > 315 && posCentinelaAbajo <= 345)
				selecSudor=1;
			if(posCentinelaAbajo > 345)
				selecSudor=2;
		}

		public void Gira()
		{
			girado = true;
		}

		internal void Reset()
		{
			// Leaves girado and its timer unchanged, so a turn in progress reapplies its rotation
			// on the next update.
			pos = Posiciones.posIniGallina;
			ejeRotacionPeo = new Vector2(0, 0);
			rotacion = 0;
		}
	}
}

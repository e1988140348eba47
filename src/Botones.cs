/*
 * Draws controller-button glyphs, a stretched sign panel and a blue star button for menus and
 * hints. All of it goes through static helpers that share texture fields, and InitialiceBotones
 * must fill those fields before any drawing call. Most glyphs come from one sheet of 80-pixel
 * square cells: the top row holds face and trigger buttons chosen by name, and the second row
 * holds back, start and the frames of an animated stick. The stick animation state and the last
 * chosen button column live in static fields shared by every caller.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Chicken_Origami_Invaders
{
	internal static class Botones
	{
		private static Texture2D texBotones;
		private static Texture2D texCartel;
		private static Texture2D cuadBotonAzul;
		private static Texture2D texEstrellaAzul;

		/// <summary>
		/// Column of the top-row cell chosen by PintaBoton; being static, it keeps its value
		/// between calls.
		/// </summary>
		private static int multiplicadorParaRegionBoton = 0;
		private static int anchoAltoBoton = 80;

		private static int incrementadorAminacionStick = 0;
		private static int FPS = 40;
		private static int indiceArray = 0;

		/// <summary>
		/// The stick sequence runs over second-row columns 2, 2, 2, 3, 4, 4, 4, 3 and then loops,
		/// so the stick rests longer at columns 2 and 4 and passes through 3 in between.
		/// </summary>
		private static Rectangle[] arrayRectangleStick = new Rectangle[8] {                    
			new Rectangle(anchoAltoBoton * 2, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 2, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 2, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 3, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 4, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 4, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 4, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
			new Rectangle(anchoAltoBoton * 3, anchoAltoBoton , anchoAltoBoton, anchoAltoBoton),
		};

		public static void InitialiceBotones(Texture2D Botones, Texture2D texCarte, Texture2D texEstrella, Texture2D cuadBTnAzul)
		{
			texBotones = Botones;
			texCartel = texCarte;
			cuadBotonAzul = cuadBTnAzul;
			texEstrellaAzul = texEstrella;
		}

		public static void PintaCartel(SpriteBatch spriteBatch, Vector2 pos, int ancho, int alto)
		{
			spriteBatch.Draw(texCartel, 
				new Rectangle ((int)pos.X, (int)pos.Y,
				ancho,
				alto), 
				Color.White);
		}

		public static void PintaBack(SpriteBatch spriteBatch, Vector2 pos,float escala)
		{
			
			spriteBatch.Draw(texBotones, pos,
				new Rectangle(0, anchoAltoBoton, anchoAltoBoton, anchoAltoBoton),
				Color.White, 0, Vector2.Zero, escala, SpriteEffects.None, 1);
		}

		public static void PintaStart(SpriteBatch spriteBatch, Vector2 pos,float escala)
		{
			spriteBatch.Draw(texBotones, pos,
				new Rectangle(anchoAltoBoton, anchoAltoBoton, anchoAltoBoton, anchoAltoBoton),
				Color.White, 0, Vector2.Zero, escala, SpriteEffects.None, 1);
		}

		public static void PintaStickAnimado(SpriteBatch spriteBatch, Vector2 pos, float escala)
		{
			// The counter grows once per call, not per millisecond. With FPS 40 the limit is 1000
			// / 40 = 25, so each entry stays for 26 calls; drawing several sticks per frame speeds
			// up the shared animation.
			incrementadorAminacionStick++;

			if (incrementadorAminacionStick > (int) (1000/FPS))
			{
				incrementadorAminacionStick = 0;
				indiceArray++;
				if (indiceArray >= arrayRectangleStick.Length) indiceArray = 0;
			}

			spriteBatch.Draw(texBotones, pos,
				arrayRectangleStick[indiceArray],
				Color.White, 0, Vector2.Zero, escala, SpriteEffects.None, 1);
		}

		public static void PintaBotonAzulUsaPOW(SpriteBatch spribatch,int inversorEstrella,Rectangle recPintarBtn,Vector2 pos)
		{
			// A positive inversorEstrella selects the left half of the star texture, and zero or
			// negative selects the right half; both halves span the full height.
			if (inversorEstrella>0) spribatch.Draw(texEstrellaAzul, pos,
				new Rectangle(0,0,texEstrellaAzul.Width/2,texEstrellaAzul.Height),
				Color.White);
			else spribatch.Draw(texEstrellaAzul,pos,
				new Rectangle(texEstrellaAzul.Width/2,0,texEstrellaAzul.Width/2,texEstrellaAzul.Height),
				Color.White);
			
			// The button square is drawn second, at the same position and at its source size;
			// recPintarBtn only chooses the source region.
			spribatch.Draw(cuadBotonAzul,pos,
				new Rectangle(recPintarBtn.X,recPintarBtn.Y,
					recPintarBtn.Width,recPintarBtn.Height),Color.White);
		}

		public static void PintaBoton(SpriteBatch spriteBatch, string botonTexto, Vector2 pos, float escala)
		{
			// Matching ignores case, so "RT" becomes "rt", giving column 5 and source x 400. A
			// string that matches none of the six names keeps the column from the previous call.
			botonTexto = botonTexto.ToLower();
			if (botonTexto == "y")
			{
				multiplicadorParaRegionBoton = 1;
			}
			else if (botonTexto == "b")
			{
				multiplicadorParaRegionBoton = 2;
			}
			else if (botonTexto == "a")
			{
				multiplicadorParaRegionBoton = 3;
			}
			else if (botonTexto == "lt")
			{
				multiplicadorParaRegionBoton = 4;
			}
			else if (botonTexto == "rt")
			{
				multiplicadorParaRegionBoton = 5;
			}
			else if (botonTexto == "x")
			{
				multiplicadorParaRegionBoton = 0;
			}
				
			spriteBatch.Draw(texBotones, pos,
				new Rectangle(anchoAltoBoton * multiplicadorParaRegionBoton, 0, anchoAltoBoton, anchoAltoBoton),
				Color.White, 0, Vector2.Zero, escala, SpriteEffects.None, 1);
		}
	}
}

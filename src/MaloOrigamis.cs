/*
 * Draws and animates the villain in one of four appearances: laughing, making origami, angry or
 * defeated. Every part is placed from one anchor, posBaseMaloCabreado, which MueveMalo shifts and
 * PonmeEnOtrolado replaces. Update recomputes the other part positions from the anchor with fixed
 * offsets and advances only the animation of the current appearance. Draw picks the appearance
 * with defeat checked first, laughter second and the origami flag third, and falls back to the
 * angry pose. Update also copies the origami flag into Posiciones.EstanHaciendoOrigamis for other
 * code to read.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;


namespace Chicken_Origami_Invaders
{
	public class MaloOrigamis
	{
		/// <summary>
		/// These pixel offsets from the anchor to each part are added unscaled in Update, unlike
		/// the screen-scaled positions set in the constructor, which that first Update overwrites.
		/// </summary>
		private const int difposBaseMaloHaciendoX = 19;

		private const int difposBaseMaloHaciendoY = 0;

		private const int difposCuadHaciendoX = 28;

		private const int difposCuadHaciendoY = 74;

		private const int difposOjosX = 34;

		private const int difposOjosY = 62;

		private const int difposPunoBaseX = 84;

		private const int difposPunoBaseY = 85;

		private Texture2D texMaloBaseHaciendo;

		private Texture2D cuadHaciendoOrigamis;

		private Texture2D cuadOjosMaloFuego;

		private Texture2D texBaseMaloCabreao;

		private Texture2D texPuno;

		private Texture2D texDerrotado;

		private Texture2D texRiendo;

		private int anchoAPintarMalo;

		private int altoApintarMalo;

		private int anchoAPintarMaloCabreao;

		private int altoApintarMaloCabreao;

		private int anchoAPintarPapiro;

		private int altoApintarPapiro;

		private int anchoAPintarPuno;

		private int altoApintarpuno;

		private int anchoAPintarOjos;

		private int altoApintarOjos;

		private Random rnd = new Random();

		private bool derrotado = false;

		public bool Derrotado {
			get { return derrotado; }
			set { derrotado = value; }
		}

		private bool riendo = false;

		private int increaseRiendo = 0;

		/// <summary>
		/// Number of laugh ticks so far; its parity also chooses which half of texRiendo is drawn.
		/// </summary>
		private int contadorRisas = 0;

		private Vector2 posCuadHaciendo = new Vector2 (998, 400);

		private Vector2 posMaloBaseHaciendo = new Vector2 (989, 326);

		private Vector2 posBaseMaloCabreado = new Vector2 (970, 326);

		private Vector2 posOjos = new Vector2 (1004, 388);

		private Vector2 posPunoBase = new Vector2 (1054, 411);

		private Vector2 posPunoEnPantalla = new Vector2 (1054, 411);

		/// <summary>
		/// The eye sheet is a single row of four frames, each 43 by 32 pixels.
		/// </summary>
		private Point sheetSizeOjos = new Point(4, 1);

		private Point frameSizeOjos  = new Point(43, 32);

		private Point currentFrameOjos = new Point(0, 0);

		private int fpsOjos = 18;

		private int increaseOjos = 0;

		private bool estaHaciendoOrigamis = false;

		private Point frameSizePapiro = new Point(90,49);

		private Point currentFramePapiro = new Point(0, 0);

		private int fpsPapiro = 32;

		private int increasePapiro = 0;

		/// <summary>
		/// The origami sheet has 5 by 4 frames of 90 by 49 pixels, looping through 20 frames.
		/// </summary>
		private Point sheetSizePapiro = new Point(5, 4);

		private int radioVariacionPuno = 1;

		public MaloOrigamis (Texture2D texMaloBaseHaciendo,Texture2D cuadHaciendoOrigamis, 
			                 Texture2D texBaseMalo, Texture2D cuadOjosMalo,Texture2D texPuno, 
			                 Texture2D texDerrotado,Texture2D texRiendo)
		{

			this.texRiendo = texRiendo;
			this.texMaloBaseHaciendo = texMaloBaseHaciendo;
			this.cuadHaciendoOrigamis = cuadHaciendoOrigamis;
			this.texBaseMaloCabreao = texBaseMalo;
			this.cuadOjosMaloFuego = cuadOjosMalo;
			this.texPuno = texPuno;
			this.texDerrotado = texDerrotado;

			// Starting positions and drawn sizes are scaled by the screen conversion factors. For
			// sheets, the width is divided by the column count and, for the origami sheet, the
			// height by the row count, so one frame fills the destination.
			posCuadHaciendo = new Vector2 (posCuadHaciendo.X * 
				Posiciones.FactorAnchoConversionPantalla, posCuadHaciendo.Y * Posiciones.FactorAltoConversionPantalla);
			
			posMaloBaseHaciendo = new Vector2 (posMaloBaseHaciendo.X * 
				Posiciones.FactorAnchoConversionPantalla, posMaloBaseHaciendo.Y * Posiciones.FactorAltoConversionPantalla);
			
			anchoAPintarMalo = (int) (texMaloBaseHaciendo.Width * 
				Posiciones.FactorAnchoConversionPantalla);
			
			altoApintarMalo = (int) (texMaloBaseHaciendo.Height * 
				Posiciones.FactorAltoConversionPantalla);
			anchoAPintarPapiro = 
				(int) (cuadHaciendoOrigamis.Width * Posiciones.FactorAnchoConversionPantalla / sheetSizePapiro.X);
			altoApintarPapiro = (int) (cuadHaciendoOrigamis.Height * Posiciones.FactorAltoConversionPantalla / sheetSizePapiro.Y);

			posBaseMaloCabreado = new Vector2 (posBaseMaloCabreado.X * 
				Posiciones.FactorAnchoConversionPantalla, posBaseMaloCabreado.Y * Posiciones.FactorAltoConversionPantalla);
			posOjos = new Vector2 (posOjos.X * 
				Posiciones.FactorAnchoConversionPantalla, posOjos.Y * Posiciones.FactorAltoConversionPantalla);
			posPunoBase = new Vector2 (posPunoBase.X * 
				Posiciones.FactorAnchoConversionPantalla, posPunoBase.Y * Posiciones.FactorAltoConversionPantalla);
			posPunoEnPantalla = new Vector2 (posPunoEnPantalla.X * 
				Posiciones.FactorAnchoConversionPantalla, posPunoEnPantalla.Y * Posiciones.FactorAltoConversionPantalla);
			anchoAPintarMaloCabreao = (int) (texBaseMaloCabreao.Width * 
				Posiciones.FactorAnchoConversionPantalla);
			
			altoApintarMaloCabreao = (int) (texBaseMaloCabreao.Height * 
				Posiciones.FactorAltoConversionPantalla);

			anchoAPintarPuno = (int) (texPuno.Width * 
				Posiciones.FactorAnchoConversionPantalla);
			
			altoApintarpuno = (int) (texPuno.Height * 
				Posiciones.FactorAltoConversionPantalla);

			anchoAPintarOjos = (int) (cuadOjosMalo.Width * 
				Posiciones.FactorAnchoConversionPantalla / sheetSizeOjos.X);
			
			// The eye sheet has one row, so its full height is one frame.
			altoApintarOjos = (int) (cuadOjosMalo.Height  * 
				Posiciones.FactorAltoConversionPantalla);

		}

		/// <summary>
		/// Sets only the anchor and leaves textures and sizes unset. DrawHaciendoInicio takes its
		/// textures as arguments and needs none of them.
		/// </summary>
		public MaloOrigamis (Vector2 pos)
		{
			posBaseMaloCabreado = pos;
		}
			

		public void Update(GameTime gameTime)
		{
            // The flag is published on every update, before any animation step.
            Posiciones.EstanHaciendoOrigamis = estaHaciendoOrigamis;
			posMaloBaseHaciendo = new Vector2 (posBaseMaloCabreado.X + difposBaseMaloHaciendoX, 
				posBaseMaloCabreado.Y + difposBaseMaloHaciendoY);
			posCuadHaciendo = new Vector2 (posBaseMaloCabreado.X + difposCuadHaciendoX, posBaseMaloCabreado.Y+difposCuadHaciendoY);

			posOjos = new Vector2 (posBaseMaloCabreado.X + difposOjosX, posBaseMaloCabreado.Y + difposOjosY);

			posPunoBase = new Vector2 (posBaseMaloCabreado.X + difposPunoBaseX, posBaseMaloCabreado.Y + difposPunoBaseY);
				
			// Laughing pauses the other animations. A tick comes every 200 ms, and after 14 ticks
			// (2.8 seconds) the laugh ends and the counter restarts at zero.
			if (riendo) {
				increaseRiendo += gameTime.ElapsedGameTime.Milliseconds;
				if (increaseRiendo >= 200) {
					increaseRiendo = 0;
					contadorRisas++;
					if (contadorRisas >= 14) {
						contadorRisas = 0;
						riendo = false;
					}
				}

			} else {
				
				if(estaHaciendoOrigamis)
				{
					// At 32 fps a frame lasts 1000 / 32 = 31 ms.
					increasePapiro += gameTime.ElapsedGameTime.Milliseconds;
					if (increasePapiro >= (int)(1000 / fpsPapiro))
					{
						increasePapiro = 0;
						currentFramePapiro.X++;
						if (currentFramePapiro.X >= sheetSizePapiro.X)
						{
							currentFramePapiro.X = 0;
							currentFramePapiro.Y++;
							if (currentFramePapiro.Y >= sheetSizePapiro.Y)
								currentFramePapiro.Y = 0;
						}
					}
				}
				else
				{
					// Establezco la posición del puño cerrado en una posición
					// aleatoria de un radio pequeño
					posPunoEnPantalla.X = rnd.Next((int) posPunoBase.X - radioVariacionPuno, (int) posPunoBase.X + radioVariacionPuno);
					// Random.Next excludes its upper bound, so with a radius of 1 each coordinate
					// lands on base - 1 or base, giving a small tremor every update.
					posPunoEnPantalla.Y = rnd.Next((int) posPunoBase.Y - radioVariacionPuno, (int) posPunoBase.Y + radioVariacionPuno);

					// Animación de los ojos
					increaseOjos += gameTime.ElapsedGameTime.Milliseconds;
					// At 18 fps an eye frame lasts 1000 / 18 = 55 ms, cycling through the four
					// frames.
					if (increaseOjos >= (int)(1000 / fpsOjos))
					{
						increaseOjos = 0;
						currentFrameOjos.X++;
						if (currentFrameOjos.X >= sheetSizeOjos.X)
						{
							currentFrameOjos.X = 0;
						}
					}	
				}
			}
		}

		public void Draw (SpriteBatch spriteBatch)
		{
			// Defeat overrides every other state, including laughter.
			if (!derrotado) {
				if (riendo) {
					// The laugh reuses the origami pose's position and size and switches texture
					// halves on every tick: even counts show the left half and odd counts the
					// right half.
					spriteBatch.Draw (texRiendo, 
						new Rectangle ((int)posMaloBaseHaciendo.X, (int)posMaloBaseHaciendo.Y, 
							anchoAPintarMalo, altoApintarMalo), 
						new Rectangle ((contadorRisas % 2) * texRiendo.Width / 2, 0, texRiendo.Width / 2, texRiendo.Height), 
						Color.White
					);

				} else if (estaHaciendoOrigamis) {
					spriteBatch.Draw (texMaloBaseHaciendo, 
						new Rectangle ((int)posMaloBaseHaciendo.X, (int)posMaloBaseHaciendo.Y, 
							anchoAPintarMalo, altoApintarMalo), Color.White
					);
					// The source y is the row index times 49, so row 2 starts at y 98.
					spriteBatch.Draw(cuadHaciendoOrigamis,
						new Rectangle((int)posCuadHaciendo.X, (int)posCuadHaciendo.Y, anchoAPintarPapiro,
							altoApintarPapiro),
						new Rectangle(currentFramePapiro.X * frameSizePapiro.X,
							frameSizePapiro.Y * currentFramePapiro.Y,
							frameSizePapiro.X,
							frameSizePapiro.Y), Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
				} else {
					spriteBatch.Draw (texBaseMaloCabreao, 
						new Rectangle ((int)posBaseMaloCabreado.X, (int)posBaseMaloCabreado.Y, 
							anchoAPintarMaloCabreao, altoApintarMaloCabreao)
						, Color.White
					);
					spriteBatch.Draw(cuadOjosMaloFuego,
						new Rectangle((int)posOjos.X, (int)posOjos.Y, anchoAPintarOjos, altoApintarOjos),
						new Rectangle(currentFrameOjos.X * frameSizeOjos.X,
							0,
							frameSizeOjos.X,
							frameSizeOjos.Y),
						Color.White);
					// The fist is drawn at its jittered position, not at posPunoBase.
					spriteBatch.Draw(texPuno, 
						new Rectangle ((int)posPunoEnPantalla.X, (int)posPunoEnPantalla.Y, 
							anchoAPintarPuno, altoApintarpuno), Color.White);
				}
			} else {
				// The defeated image is drawn at its own texture size, unscaled, 32 pixels left of
				// the anchor.
				spriteBatch.Draw (texDerrotado, new Vector2 (posBaseMaloCabreado.X-32, posBaseMaloCabreado.Y), Color.White);
			}
		}

		public void DrawHaciendoInicio(SpriteBatch spriteBatch,Texture2D texBase, Texture2D cuadHaciendo)
		{
			// Draws at the textures' own size with scale 1, using the part positions from the last
			// Update and the current origami frame.
			spriteBatch.Draw(texBase, posMaloBaseHaciendo,  Color.White);
			spriteBatch.Draw(cuadHaciendo, posCuadHaciendo,
				new Rectangle(currentFramePapiro.X * frameSizePapiro.X,
					frameSizePapiro.Y * currentFramePapiro.Y,
					frameSizePapiro.X,
					frameSizePapiro.Y),
				Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
		}

		public bool EstaHaciendoOrigamis { 
			set { estaHaciendoOrigamis = value; } 
			get { return estaHaciendoOrigamis; }
		}

		public void Riete()
		{
			// A call during a laugh keeps the current tick count, so it does not lengthen the
			// laugh.
			Music.FX_MaloRiendo ();
			riendo = true;
		}

		/// <summary>
		/// Moves the anchor relative to where it is, while PonmeEnOtrolado sets it absolutely;
		/// either way the parts follow at the next Update.
		/// </summary>
		public void MueveMalo(int x,int y)
		{
			posBaseMaloCabreado = new Vector2 (posBaseMaloCabreado.X + x, posBaseMaloCabreado.Y + y);
		}

		public void PonmeEnOtrolado(Vector2 posini)
		{
			posBaseMaloCabreado = posini;
		}
	}
}

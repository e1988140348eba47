/*
 * Plays a timed cutscene before a boss fight and reports its end through the finMiniEscena event.
 * Initialize must run first: it calls Music.PlayInicioBoss and takes the scene length from its
 * return value, counts an attempt for that boss, resets the moving parts and turns the scene on.
 * Update then scrolls a tiled background, jitters a fist, lifts the fist, face and eyes off the
 * top, launches two origami figures that rise and bob, and cycles the eye frames, while Draw shows
 * all of it. When the time is up the scene switches off and raises the event once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Chicken_Origami_Invaders
{
    public class MiniEscenaEntreBoss
    {
        /// <summary>
        /// Raised with the chosen boss number boxed as the sender and null arguments; it is invoked
        /// directly, so a handler has to be attached before the scene ends.
        /// </summary>
        public event EventHandler finMiniEscena;


        private int numeroMaloElegido = 0;//numero del boss elegido por el juador
        private bool activo = false;
        private Texture2D texJapoCabreao, texpuno;
        private Vector2 posJapoCabreao = new Vector2(100, 400);
        /// <summary>
        /// Anchor of the fist, moved by SubeEscena3; posPunoM is the jittered copy that is actually
        /// drawn.
        /// </summary>
        private Vector2 posPuno = new Vector2(780, 1080);
        private Vector2 posPunoM = new Vector2();
        private Texture2D tex_cuadOjosFuego;
        private Vector2 posOjosFuego = new Vector2(420, 960);
        private Texture2D texMurcielago;
        private Vector2 posMuercielago = new Vector2(920, 1300);
        private Texture2D texBuho;
        private Vector2 posBuho = new Vector2(-20, 1000);

        /// <summary>
        /// Starting positions copied back by Initialize; Vector2 is a struct, so moving the live
        /// positions never changes these.
        /// </summary>
        private Vector2 posIniJapoCabreao = new Vector2(100, 400);
        private Vector2 posIniPuno = new Vector2(780, 1080);
        private Vector2 posIniOjosFuego = new Vector2(420, 960);
        private Vector2 posIniMuercielago = new Vector2(920, 1300);
        private Vector2 posIniBuho = new Vector2(-20, 1000);

        private int contadorFinEscena = 0;
        /// <summary>
        /// Length in milliseconds, compared with the elapsed-time counter; Initialize overwrites
        /// this default with the value from Music.PlayInicioBoss.
        /// </summary>
        private int finescena3 = 400;//tiempo que dura la cinematica antes de cada boss
        private int increaseOjos = 0;
        private int fpsOjos = 18;//fotogramas por segundo de los ojos
        private Point currentFrameOjos = new Point(0, 0);
        private Point frameSizeOjos = new Point(400, 200);
        private Point sheetSizeOjos = new Point(4, 1);
        /// <summary>
        /// Phase flags: lanza* means the figure is still rising, VayVen* means it has arrived and
        /// now bobs.
        /// </summary>
        private bool lanzaM = false, lanzaB = false, VayVenM = false, VayVenB = false;
        /// <summary>
        /// posAnterior* trails the figure's Y by one unit in its direction of travel; posMax* (10)
        /// and posMin* (40) are the top and bottom limits of the bob, so the max is the smaller Y.
        /// </summary>
        private int posAnteriorB = 10;
        private int posMaxB = 10;
        private int posMinB = 40;
        private int posAnteriorM = 10;
        private int posMaxM = 10;
        private int posMinM = 40;
        private bool subeOrigamis = true;
        private Random rnd = new Random();
        private Texture2D texFondo3;

        List<Fondo3> fondo3List = new List<Fondo3>();//lista de fondos
        /// <summary>
        /// Eight tiles in two columns at x 0 and 640 and four rows 240 apart, from -240 to 480,
        /// covering the 720-high screen with one row off the top.
        /// </summary>
        private Vector2 posf3_1 = new Vector2(0, -240);
        private Vector2 posf3_2 = new Vector2(640, -240);
        private Vector2 posf3_3 = new Vector2(0, 0);
        private Vector2 posf3_4 = new Vector2(640, 0);
        private Vector2 posf3_5 = new Vector2(0, 240);
        private Vector2 posf3_6 = new Vector2(640, 240);
        private Vector2 posf3_7 = new Vector2(0, 480);
        private Vector2 posf3_8 = new Vector2(640, 480);


        public MiniEscenaEntreBoss(Texture2D cuadOjosFuego, Texture2D texjapocabreao, Texture2D texpuno, Texture2D texBuho, Texture2D texMurcielo, Texture2D  texFondo3)
		{
            this.tex_cuadOjosFuego = cuadOjosFuego;
            this.texJapoCabreao = texjapocabreao;
            this.texpuno = texpuno;
            this.texMurcielago = texMurcielo;
            this.texBuho = texBuho;
            this.texFondo3 = texFondo3;

            fondo3List.Add(new Fondo3(texFondo3, posf3_1));
            fondo3List.Add(new Fondo3(texFondo3, posf3_2));
            fondo3List.Add(new Fondo3(texFondo3, posf3_3));
            fondo3List.Add(new Fondo3(texFondo3, posf3_4));
            fondo3List.Add(new Fondo3(texFondo3, posf3_5));
            fondo3List.Add(new Fondo3(texFondo3, posf3_6));
            fondo3List.Add(new Fondo3(texFondo3, posf3_7));
            fondo3List.Add(new Fondo3(texFondo3, posf3_8));
	    }
		/// <summary>
		/// Moves the face, fist anchor and eyes up together; the owl and bat move separately.
		/// </summary>
		private void SubeEscena3(int desplazamiento)
		{
     		posPuno.Y -= desplazamiento;
            posJapoCabreao.Y -= desplazamiento;
            posOjosFuego.Y -= desplazamiento; 
		}
        private void SubeOrigami(ref Vector2 pos, int desplazamiento)
        {
            pos.Y -= desplazamiento;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (activo)
            {
                // Fills the 1280 by 720 screen with a tinted texture underneath the tiles.
                spriteBatch.Draw(Disfraces.texChivato, new Rectangle(0, 0, 1280, 720), Color.CornflowerBlue);
                foreach (Fondo3 fondo in fondo3List)
                {
                    fondo.Draw(spriteBatch);
                }
                // Owl and bat are drawn before the face, eyes and fist, so those cover them where
                // they overlap.
                spriteBatch.Draw(texBuho,posBuho,null,Color.White,0,Vector2.Zero,0.6f,SpriteEffects.None,0);
                spriteBatch.Draw(texMurcielago, posMuercielago, null, Color.White, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);
                spriteBatch.Draw(texJapoCabreao, posJapoCabreao, null, Color.White, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                // Source rectangle picks frame currentFrameOjos.X from a 4 by 1 sheet of 400 by
                // 200 cells; frame 2 starts at x 800.
                spriteBatch.Draw(tex_cuadOjosFuego, posOjosFuego, new Rectangle(currentFrameOjos.X * frameSizeOjos.X, frameSizeOjos.Y * currentFrameOjos.Y, frameSizeOjos.X, frameSizeOjos.Y), Color.White, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                spriteBatch.Draw(texpuno,posPunoM, null, Color.White, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
            }
        }
        public void Update(GameTime gameTime)
        {
            if (activo)
            {
                contadorFinEscena += gameTime.ElapsedGameTime.Milliseconds;
                if (contadorFinEscena < finescena3)
                {
                    foreach (Fondo3 fondo in fondo3List)
                    {
                        fondo.Update(gameTime);
                    }
                    //temblor de la mano enfadada
                    posPunoM.X = rnd.Next((int)posPuno.X - 5, (int)posPuno.X + 5);
                    // Random.Next excludes its upper bound, so each axis lands from 5 below to 4
                    // above the anchor; the anchor is read before SubeEscena3 moves it, so the
                    // drawn fist trails by one frame.
                    posPunoM.Y = rnd.Next((int)posPuno.Y - 5, (int)posPuno.Y + 5);
                    // From y 400 at 8 per frame the face reaches -384 after 98 frames, which
                    // already passes the -380 check below, and stops at -392 one frame later.
                    if (posJapoCabreao.Y > -390) SubeEscena3(8);//movimiento mano hasta que salga de pantalla
                    // subeOrigamis makes the launch happen only once per run.
                    if (posJapoCabreao.Y < -380 && subeOrigamis)
                    {
                        lanzaM = true;
                        lanzaB = true;
                        subeOrigamis = false;
                    }

                    // The rise of 10 per frame ends only on an exact hit of y 10: the owl from
                    // 1000 takes 99 frames, the bat from 1300 takes 129. A start whose distance to
                    // 10 is not a multiple of 10 would stop below 10 without ever starting the
                    // bob.
                    if (posBuho.Y > 10 && lanzaB)
                    {
                        SubeOrigami(ref posBuho,10);
                        if (posBuho.Y == 10)
                        {
                            lanzaB = false;
                            VayVenB = true;
                        }
                    }

                    if (posMuercielago.Y > 10 && lanzaM) 
                    {
                        SubeOrigami(ref posMuercielago,10);
                        if (posMuercielago.Y == 10)
                        {
                            lanzaM = false;
                            VayVenM = true;
                        }
                    }
                    // Trace: at y 10 with posAnteriorB 10 the max check sets it to 9, so next
                    // frame y > 9 moves the owl down to 11; it steps 1 per frame to 40, where the
                    // min check sets posAnteriorB to 41 and it climbs back to 10, and so on.
                    if (VayVenB)
                    {
                        if (posBuho.Y > posAnteriorB)
                        {
                            posBuho.Y += 1;
                            posAnteriorB++;
                        }
                        if (posBuho.Y == posMinB)
                            posAnteriorB = posMinB + 1;
                        if (posBuho.Y < posAnteriorB)
                        {
                            posBuho.Y -= 1;
                            posAnteriorB--;
                        }
                        if (posBuho.Y == posMaxB)
                            posAnteriorB = posMaxB - 1;
                    }

                    // Same bob as the owl, with its own trailing value.
                    if (VayVenM)
                    {
                        if (posMuercielago.Y > posAnteriorM)
                        {
                            posMuercielago.Y += 1;
                            posAnteriorM++;
                        }
                        if (posMuercielago.Y == posMinM)
                            posAnteriorM = posMinM + 1;
                        if (posMuercielago.Y < posAnteriorM)
                        {
                            posMuercielago.Y -= 1;
                            posAnteriorM--;
                        }
                        if (posMuercielago.Y == posMaxM)
                            posAnteriorM = posMaxM - 1;
                    }
                    //animacion ojos
                    increaseOjos += gameTime.ElapsedGameTime.Milliseconds;
                    // 1000 / 18 is integer 55 and the counter must exceed it, so a frame change
                    // needs at least 56 ms; leftover time is discarded at the reset.
                    if (increaseOjos > 1000 / fpsOjos)
                    {
                        increaseOjos = 0;
                        currentFrameOjos.X++;
                        if (currentFrameOjos.X >= sheetSizeOjos.X)
                        {
                            currentFrameOjos.X = 0;
                        }
                    }
                }
                else // Fin
                {
                    // Turning off before raising the event means Update does nothing more until
                    // Initialize runs again; this branch runs on the first update at or past
                    // finescena3.
                    activo = false;
                    finMiniEscena(numeroMaloElegido, null);
                }
                
            }
        }
        public void Initialize(int numeroBoss)
		{
            numeroMaloElegido = numeroBoss;
            finescena3 = Music.PlayInicioBoss(numeroBoss);//tiempo según el boss

            // Only bosses 1 to 5 are counted; any other number starts the scene without counting.
            switch (numeroBoss)//--- Cuentas para el fichero de vidas perdidas en cada boss ----------
            {
                case 1: DatosJugador.VecesintentadoArana++;
                    break;
                case 2: DatosJugador.VecesintentadoVampiro++;
                    break;
                case 3: DatosJugador.VecesintentadoMono++;
                    break;
                case 4: DatosJugador.VecesintentadoKendo++; break;
                case 5: DatosJugador.VecesintentadoFinal++; break;
            }
            posJapoCabreao = posIniJapoCabreao;
            posPuno = posIniPuno;
            posOjosFuego = posIniOjosFuego;
            posMuercielago = posIniMuercielago;
            posBuho = posIniBuho;

            activo = true;

            // Tiles are rebuilt so the scroll starts from the same layout every run instead of
            // where the last scene left it.
            fondo3List.Clear();

            fondo3List.Add(new Fondo3(texFondo3, posf3_1));
            fondo3List.Add(new Fondo3(texFondo3, posf3_2));
            fondo3List.Add(new Fondo3(texFondo3, posf3_3));
            fondo3List.Add(new Fondo3(texFondo3, posf3_4));
            fondo3List.Add(new Fondo3(texFondo3, posf3_5));
            fondo3List.Add(new Fondo3(texFondo3, posf3_6));
            fondo3List.Add(new Fondo3(texFondo3, posf3_7));
            fondo3List.Add(new Fondo3(texFondo3, posf3_8));

            // Counters and flags return to their start values; the eye frame and its counter are
            // not reset, so the eyes can start on any frame.
            contadorFinEscena = 0;
            lanzaM = false;
            lanzaB = false;
            VayVenM = false;
            VayVenB = false;
            posAnteriorB = 10;
            posMaxB = 10;
            posMinB = 40;
            posAnteriorM = 10;
            posMaxM = 10;
            posMinM = 40;
            subeOrigamis = true;

        }
    }//fin MiniEscenaEntreBoss
    /// <summary>
    /// One background tile: moves down 15 per update and jumps to -240 when it reaches 720.
    /// </summary>
    class Fondo3
    {
        Texture2D tex;
        Vector2 pos;
        public Fondo3(Texture2D tex,Vector2 pos)
        {
            this.tex = tex;
            this.pos = pos;
        }
        public void Update(GameTime g)
        {
            // Speed is per call, not time-scaled. 960 is a multiple of 15, so a tile from any
            // start row lands exactly on 720, and resetting to -240 keeps the rows 240 apart.
            pos.Y+=15;
            if (pos.Y >= 720)
            {
                pos.Y = -240;
            }
        }
        public void Draw(SpriteBatch s)
        {
            s.Draw(tex, pos, Color.White);
        }
    }//fin fondo
}// fin nameSpace

/*
 * Drives the animated decoration around the power meter: a looping aura sprite, short-lived stars
 * that drift upward, and flame tongues that burst from fixed points. Each Update takes the current
 * power state and derives a frame rate from it. It then advances the aura's ping-pong cycle,
 * randomly spawns stars (state above 0) and tongues (state above 1), updates the live ones and
 * removes the dead. Draw renders only the aura, while DrawLenguas and DrawStrellas render the
 * particles separately. The nested LenguaFuego and Estrella classes each play a sheet once and
 * then mark themselves dead.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Chicken_Origami_Invaders.Escena_Jugando.GUI_Jugando
{
    public class GestorAurasPowdometro
    {
        // aura frameado

        Texture2D cuadPow;
        Texture2D cuadFuego2;
        Texture2D cuadFuego3;
        Texture2D cuadFuego3_2;
        Texture2D cuadFuego4;
        Texture2D cuadFuego4_2;
        Texture2D cuadEstrella;

        Vector2 posConjunto;

        //frames
        int frameSizeAura;
        int alto;

        /// <summary>
        /// Frame order for the aura: it runs 0 to 3 and back, holding the end frames twice, so the
        /// glow pulses instead of jumping from frame 3 to 0.
        /// </summary>
        int[] arrayAnimacion = { 0, 1, 2, 3, 3, 2, 1, 0 };   
        int frameRateBase=12; // velocidad de las estrellitas
        int frameRate=20; // velocidad de animación del aura, base 12, crece con el pow

        /// <summary>
        /// A single flame tongue that plays its sheet once at a fixed spot and then sets vivo to
        /// false so the owner removes it.
        /// </summary>
        private class LenguaFuego
        {
            Texture2D cuadLengua;
            Vector2 posLengua;

            public bool Vivo
            {
                set { vivo = value; }
                get { return vivo; }
            }

            public void ATope()
            {
                aTope = true;
            }

            int increase = 0;
            int currentframe = 0;
            SpriteEffects espejo = SpriteEffects.None;
            int fps = 12;
            int aumetadorFPS = 0;
            int currentFrameY = 0;
            const int anchoAlto = 80;
            int sheetSizeX = 0;

            bool aTope = false;
            bool vivo = true; // estampida la lengua, no tocar

            /// <summary>
            /// The aumetadorFPS argument becomes the base fps, while the field of the same name
            /// starts at 0 and only grows after ATope. Sheets taller than 80 pixels play 7 frames
            /// of 80x80 and shorter ones play 6. The mirror flag is chosen at random for each
            /// tongue.
            /// </summary>
            public LenguaFuego(Texture2D cuad, Vector2 pos, int aumetadorFPS)
            {
                this.cuadLengua = cuad;
                this.posLengua = pos;

                // 50% de probabilidades de orientación espejo de la lengua
                if (Posiciones.random1.Next(0, 2) > 0) this.espejo = SpriteEffects.None; else this.espejo = SpriteEffects.FlipHorizontally;
                this.fps = aumetadorFPS;

                // ajustes en el sheetSize y vertical de los frames dependiendo del tipo de lengua 50% reventones / 50% flechazos
                if (cuad.Height > 80)
                {
                    this.sheetSizeX = 7;
                }
                else
                {
                    this.sheetSizeX = 6;
                    this.currentFrameY = Posiciones.random2.Next(0, System.Math.Max(1, cuad.Height / anchoAlto));
                }
            }

            public void Update(GameTime gameTime)
            {
                if (vivo)
                {
                    // Once ATope is called, the boost rises by one every update, so each following
                    // frame is shorter.
                    if (aTope) this.aumetadorFPS++;
                    increase += gameTime.ElapsedGameTime.Milliseconds;
                    // The interval is integer 1000 / (fps + boost). At power state 2 the owner
                    // passes fps 10, so a frame lasts 100 ms and a 6-frame tongue lives about 0.6
                    // s.
                    if (increase >= 1000 / (fps + this.aumetadorFPS))
                    {
                        increase = 0;
                        currentframe++;
                        if (currentframe >= sheetSizeX) // según el tipo de lengua, tiene 6 o 7 frames
                        {
                            currentframe = 0;
                            this.vivo = false;
                        }
                    }
                }
            }

            public void Draw(SpriteBatch spriteBatch)
            {
                if (vivo) spriteBatch.Draw(cuadLengua, posLengua, new Rectangle(currentframe * anchoAlto, currentFrameY * anchoAlto, anchoAlto, anchoAlto), Color.White);
            }
        }
        public class Estrella
        {
            // estrellitas que brotan alrededor del aura del Pow

            Color color; // tipo de estrella, color
            Vector2 pos; // posición, varía en cada final de frame
            int subida; // velocidad en la que sube
            Texture2D cuadDestello; // textura
            public bool Vivo
            {
                get { return vivo; }
                set { vivo = value; }
            }
            bool vivo = true;
            int currentFrame = 0; // para animaciones
            int increase = 0;
            int framRate;
            int frameSize;
            int alto;
          
            /// <summary>
            /// tipo is the power state and sets the tint. The rise speed of 1 to 7 pixels per
            /// update and the frame rate of 12 to 23 are random for each star.
            /// </summary>
            public Estrella(Texture2D cuad, Vector2 pos, int tipo)
            {
                this.pos = pos;
                this.cuadDestello = cuad;

                switch (tipo)
                {
                    // color
                    case 1: color = Color.Yellow; break;
                    case 2: color = Color.Orange; break;
                    case 3: color = Color.Red; break;
                    case 4: color = Color.Purple; break;
                    case -1: color = Color.LightGreen; break;


                }
                frameSize = cuadDestello.Width / 3;
                alto = cuadDestello.Height;
                subida = Posiciones.random1.Next(1, 8);
                framRate = Posiciones.random1.Next(12, 24);
            }

            public void Update(GameTime gameTime)
            {
                if (vivo)
                {
                    // sube
                    pos.Y -= subida;

                    increase += gameTime.ElapsedGameTime.Milliseconds;
                    // At 12 to 23 fps the integer interval is 83 to 43 ms, so a star shows its
                    // three frames for roughly 0.13 to 0.25 s before dying.
                    if (increase >= 1000 / framRate)
                    {
                        increase = 0;
                        currentFrame += 1;
                        // Three frames are shown (0 to 2), matching the three cells frameSize
                        // assumes across the texture.
                        if (currentFrame > 2)
                        {
                            currentFrame = 0;
                            vivo = false;
                        }
                    }
                }
            }
            public void Draw(SpriteBatch spriteBatch)
            {
                if(vivo)spriteBatch.Draw(cuadDestello, pos, new Rectangle(currentFrame * frameSize, 0, frameSize, alto), color);
            }
        }
        /// <summary>
        /// The aura sheet is a 4x4 grid: columns are animation frames and rows are power states 1
        /// to 4. The group origin is shifted 18 left and 24 up from pos, and the five tongue spawn
        /// points are offsets from that origin.
        /// </summary>
        public GestorAurasPowdometro(Texture2D cuadPow, Texture2D cuadEstrella, Vector2 pos, Texture2D cuadFuego2, Texture2D cuadFuego3, Texture2D cuadFuego3_2, Texture2D cuadFuego4, Texture2D cuadFuego4_2)
        {
            this.posConjunto = new Vector2(pos.X - 18, pos.Y - 24);
            this.cuadPow = cuadPow;
            this.cuadEstrella = cuadEstrella;
            this.frameSizeAura = cuadPow.Width / 4;
            this.alto = cuadPow.Height / 4;
            this.cuadFuego2 = cuadFuego2;
            this.cuadFuego3 = cuadFuego3;
            this.cuadFuego3_2 = cuadFuego3_2;
            this.cuadFuego4 = cuadFuego4;
            this.cuadFuego4_2 = cuadFuego4_2;

            // posiciones base desde las que salen las lenguas para el pow mas guapito
            arrayPosiciones = new Vector2[]{posConjunto+new Vector2(36,-2),
            posConjunto+new Vector2(71,-5),
            posConjunto+new Vector2(121,-8),
            posConjunto+new Vector2(174,-42),
            posConjunto+new Vector2(213,-45)};
        }
        /// <summary>
        /// Dead particles are gathered into the Reciclaje lists during iteration and removed
        /// afterwards.
        /// </summary>
        List<Estrella> listaEstrellas = new List<Estrella>();
        List<LenguaFuego> listaLenguas = new List<LenguaFuego>();
        List<Estrella> listaEstrellasReciclaje = new List<Estrella>();
        List<LenguaFuego> listaLenguasReciclaje = new List<LenguaFuego>();

        int increase = 0;
        int posEnArray=0;
        int currentFrame=0;
        int estadopow = 0;
        Vector2[] arrayPosiciones;
        public void Update(GameTime gameTime, int estadoPow)
        {
            listaEstrellasReciclaje.Clear();
            listaLenguasReciclaje.Clear();

            estadopow = estadoPow;

            // State 0 gives 12 fps (83 ms per aura frame) and state 4 gives 28 fps (35 ms); the
            // same value also feeds the spawn odds below.
            this.frameRate = frameRateBase + (4 * estadopow);
            increase += gameTime.ElapsedGameTime.Milliseconds;
            if (increase >= 1000 / this.frameRate)
            {
                increase = 0;
                posEnArray++;
                if (posEnArray >= arrayAnimacion.Length)
                {
                    posEnArray = 0;
                }
                currentFrame = arrayAnimacion[posEnArray];
            }

            if (estadopow > 0)
            {
                
                // The chance per update is the share of 0..999 above the threshold. State 1 gives
                // 900 - 16 = 884, about 11.5 %, and state 4 gives 900 - 112 = 788, about 21 %. The
                // star appears anywhere in a 400x200 area from the group origin.
                if (Posiciones.random1.Next(0, 1000) > 900 - (estadopow * this.frameRate))
                {
                    // una estrella llama la funcion estrella()
                    this.listaEstrellas.Add(new Estrella(cuadEstrella, new Vector2((float)Posiciones.random2.Next((int)(posConjunto.X), (int)(posConjunto.X + 400)), (float)Posiciones.random2.Next((int)(posConjunto.Y), (int)(posConjunto.Y + 200))), estadopow));
                }
            }
            // lenguas
            if (estadopow > 1)
            {
                
                // Tongues are rarer: state 2 gives 990 - 2 * 20 = 950, about 4.9 % per update, and
                // state 4 gives 990 - 112 = 878, about 12 %.
                if (Posiciones.random1.Next(0, 1000) > 990 - (estadopow * this.frameRate))
                {
                    // Spawns at one of the five fixed points with frameRate - 10 as its base fps,
                    // so higher states also play faster tongues.
                    this.listaLenguas.Add(new LenguaFuego(DameTexturaLengua(), this.arrayPosiciones[Posiciones.random2.Next(0, this.arrayPosiciones.Length)], frameRate - 10));
                }
            }
            LenguaFuego lenguina;
            Estrella estrellita;
            // A particle that dies inside its own Update is only collected here on the next call;
            // until then, Draw skips it through the Vivo check.
            foreach (Estrella estrellitaAux in listaEstrellas)
            {
                estrellita = estrellitaAux;
                if (estrellita.Vivo) estrellita.Update(gameTime);
                else listaEstrellasReciclaje.Add(estrellita);// las estrellas viven poco
            }
            foreach (LenguaFuego lenguinaAux in listaLenguas)
            {
                lenguina = lenguinaAux;
                if (lenguina.Vivo) lenguina.Update(gameTime);
                else listaLenguasReciclaje.Add(lenguina); //las lenguas aguantan algo más
            }
            // Removal happens after both loops because changing a List while a foreach walks it
            // throws InvalidOperationException.
            foreach (Estrella estrellitaAux in listaEstrellasReciclaje)
            {
                estrellita = estrellitaAux;
                listaEstrellas.Remove(estrellita); // hay que recicalr el array ese nuestrísimo, dentro de un foreach :D
            }
            foreach (LenguaFuego lenguinaAux in listaLenguasReciclaje)
            {
                lenguina = lenguinaAux;
                listaLenguas.Remove(lenguina);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {

            // segun el estadopowdometro pintamos un aura u otra
            if (estadopow > 0)
            {
                // Row (estadopow - 1) picks the aura for the state; state 0 draws nothing.
                spriteBatch.Draw(cuadPow, posConjunto, new Rectangle(currentFrame * frameSizeAura, (estadopow - 1) * alto, frameSizeAura, alto), Color.White);
            }
        }

        /// <summary>
        /// Kept separate from Draw so the caller can layer the tongues relative to the aura and
        /// stars.
        /// </summary>
        public void DrawLenguas(SpriteBatch spriteBatch)
        {
            foreach (LenguaFuego lenguinaAux in listaLenguas)
            {
                if (lenguinaAux.Vivo) lenguinaAux.Draw(spriteBatch);
            }
        }
        public void DrawStrellas(SpriteBatch spriteBatch)
        {
            // la función estrella se llama desde la rutina update, esto se pinta por encima del pow en el game update

            foreach (Estrella estrellitaAux in listaEstrellas)
            {
                if (estrellitaAux.Vivo) estrellitaAux.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Only states 2 to 4 map to a tongue sheet. States 3 and 4 each pick one of two sheets
        /// with equal odds, and any other state returns null.
        /// </summary>
        private Texture2D DameTexturaLengua()
        {
            Texture2D res = null;

            switch (estadopow)
            {
                case 3:
                    if (Posiciones.random1.Next(0, 2) > 0) res = cuadFuego3; else res = cuadFuego3_2;
                    break;
                case 2: res = cuadFuego2; break;
                case 4:
                    if (Posiciones.random1.Next(0, 2) > 0) res = cuadFuego4; else res = cuadFuego4_2;
                    break;
            }
            return res;
        }
    }
}

/*
 * Animates a monkey boss that switches between an idle mode and a firing mode, and owns the arrows
 * it fires. Each frame, Update places the body, hand, eyes and gatling sprites relative to a
 * reference point, runs timed blinks and a hand reload animation while idle, and spawns arrows at
 * a fixed rate while firing. Ten completed reloads raise preparameParaLLuvia, and PonteADisparar
 * starts a burst. After the burst, todasFlechasLanzadas is raised and the boss goes back to idle.
 * Draw uses the sprite choices Update made, so Update must run at least once before the first
 * Draw.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class Mono
    {
        /// <summary>
        /// Frames in the hand sheet; each is 145x140 and they sit side by side, so frame n starts
        /// at x = n * 145.
        /// </summary>
        private const int tamanoCuadriculaMano = 13;
        /// <summary>
        /// Added to 90 below, so the hand advances one frame every 100 ms and a full 13-frame
        /// reload takes 1.3 s.
        /// </summary>
        private const int TasaAnimacionMano = 10;

        private EventHandler preparameParaLLuviaHandler;
        private EventHandler todasFlechasLanzadasHandler;

        public bool vivo = true;
        private bool disparando = false;
        int currentFrameMano = 0;
        int increaseAnimacionMano = 0;
        bool animamosMano = false;

        public Texture2D texBaseMonoNormal;
        public Texture2D texBaseMonoDisparando;
        public Texture2D texBaseMonoAPintar;
        public Texture2D cuadMano;
        public Texture2D cuadGatlingAbajo;
        public Texture2D cuadGatlingArriba;
        public Texture2D cuadGattlingAPintar;
        
        Vector2 posApintarBaseMono = new Vector2();
        Vector2 posCuadManoAjuste = new Vector2(125, 0);
        Vector2 posGatlingAjuste = new Vector2(145, 80);
        Vector2 posOjosAjuste = new Vector2(100, 50);


        Vector2 posCuadMano = new Vector2(0, 0);
        Vector2 posGatling = new Vector2(0, 0);
        Vector2 posOjos = new Vector2(0, 0);

        private const int TiempoCerrarOjos = 400;
        private const int ProbabilidadPestaneo = 10;
        bool pintaParpados = false;
        int increaseCerrarOjos = 0;
        public Texture2D texParpadosMono;
        private Random rnd = new Random();
        
        private const int TiempoVueltaNormalGatlig = 500;
        bool activaDelayVuetaNormalGatling = false;
        int increaseDelayVueltaNormalGatling = 0;

        
        /// <summary>
        /// Source rectangles select frames of two-frame sheets: the lower gatling frames are 65x90
        /// and the raised ones are 160x200. The fields recApintarGatling, recApintarGatlingAbajo
        /// and recApintarGatlingArriba hold the frame currently chosen for drawing.
        /// </summary>
        Rectangle recApintarGatling = new Rectangle(0, 0, 65, 90);
        Rectangle recApintarGatlingAbajo = new Rectangle(0, 0, 65, 90);
        Rectangle recGatlingAbajo1 = new Rectangle(0, 0, 65, 90);
        Rectangle recGatlingAbajo2 = new Rectangle(65, 0, 65, 90);
        Rectangle recApintarGatlingArriba = new Rectangle(0, 0, 160, 200);
        Rectangle recGatlingArriba1 = new Rectangle(0, 0, 160, 200);
        Rectangle recGatlingArriba2 = new Rectangle(160, 0, 160, 200);

        /// <summary>
        /// Completed hand animations since the last rain signal.
        /// </summary>
        int contadorRecargas = 0;

        

        
        /// <summary>
        /// Firing ends on the arrow that takes the count above 25, which is the 26th, and 25 - 15 =
        /// 10 reloads trigger the rain signal.
        /// </summary>
        int FlechasQTieneQTirar = 25;

        /// <summary>
        /// Arrows are only ever added here; they keep updating in both modes and are drawn while
        /// the boss is alive.
        /// </summary>
        List<FlechaBossMono> listaFlechasSuben = new List<FlechaBossMono>();

        int increaseCabioRecGatlingArriba = 0;
        int contadorFlechasLanzadas = 0;

        Vector2 posVibrando;
        /// <summary>
        /// Toggles between the two raised gatling frames by comparing rectangles, which gives the
        /// firing flicker.
        /// </summary>
        void CambiaRecGatlingArriba()
        {
            if (recApintarGatlingArriba == recGatlingArriba1)
            {
                recApintarGatlingArriba = recGatlingArriba2;
            }
            else recApintarGatlingArriba = recGatlingArriba1;
        }



        


        public bool Disparando
        {
            get { return disparando; }
            set { disparando = value; }
        }
        private const int tasaCambiosRec = 24;



        /// <summary>
        /// Stops firing without resetting contadorFlechasLanzadas, so a later burst continues the
        /// count from where it stopped.
        /// </summary>
        internal void PonteRecargar()
        {
            disparando = false;
        }
        public event EventHandler preparameParaLLuvia
        {
            add { preparameParaLLuviaHandler += value; }
            remove { preparameParaLLuviaHandler -= value; }
        }
        public event EventHandler todasFlechasLanzadas
        {
            add { todasFlechasLanzadasHandler += value; }
            remove { todasFlechasLanzadasHandler -= value; }
        }
        public Texture2D texFlecha;

        public Mono(Texture2D texFlecha)
        {
            this.texFlecha = texFlecha;
        }
        public bool haciendoPucheros = false;
        public Texture2D texDerrotado;
        /// <summary>
        /// posReferencia is the base position for this frame, and every drawn part is placed
        /// relative to it.
        /// </summary>
        public void Update(GameTime gameTime, Vector2 posReferencia)
        {

            if (disparando)
            {
                // Random.Next excludes its upper bound, so the jitter is -3 to 3 px on each axis
                // and is redrawn every frame while firing.
                posVibrando = new Vector2(posReferencia.X + rnd.Next(-3, 4), posReferencia.Y + rnd.Next(-3, 4));
                texBaseMonoAPintar = texBaseMonoDisparando;
                recApintarGatling = recApintarGatlingArriba;
                cuadGattlingAPintar = cuadGatlingArriba;

                posOjos = posOjosAjuste + posVibrando;
                posApintarBaseMono = posVibrando;
                // While firing, the gatling is drawn at the jittered base itself rather than
                // offset by posGatlingAjuste; posCuadMano is not updated because the hand is
                // hidden.
                posGatling = new Vector2(posVibrando.X, posVibrando.Y);
                pintaParpados = false;
                //AQUI LANZO FLECHAS
                increaseCabioRecGatlingArriba += gameTime.ElapsedGameTime.Milliseconds;
                // Every 41 ms (24 + 17) of accumulated time, one arrow is fired and the gatling
                // frame toggles; at about 16 ms per update, that is one arrow every third update.
                if (increaseCabioRecGatlingArriba >= tasaCambiosRec + 17)
                {
                    increaseCabioRecGatlingArriba = 0;
                    CambiaRecGatlingArriba();
                    contadorFlechasLanzadas++;
                    // The arrow starts at offset (98, 13) from the jittered base, from 145 - 47
                    // and 80 - 67.
                    listaFlechasSuben.Add(new FlechaBossMono(new Vector2(posGatling.X + posGatlingAjuste.X - 47, posGatling.Y + posGatlingAjuste.Y - 67), true, texFlecha));
                    if (contadorFlechasLanzadas > FlechasQTieneQTirar)
                    {
                        contadorFlechasLanzadas = 0;
                        disparando = false;
                        // Invoked with no null check, so a handler must be attached before firing
                        // starts.
                        todasFlechasLanzadasHandler(this, null);
                    }
                }
            }
            else
            {
                posApintarBaseMono = posReferencia;
                recApintarGatling = recApintarGatlingAbajo;

                posOjos = posOjosAjuste + posReferencia;
                posCuadMano = posCuadManoAjuste + posReferencia;
                posGatling = posGatlingAjuste + posReferencia;
            }



            // Also runs in the frame a burst ends, so the normal textures come back immediately.
            if (!disparando)
            {
                cuadGattlingAPintar = cuadGatlingAbajo;
                recApintarGatling = recApintarGatlingAbajo;
                texBaseMonoAPintar = texBaseMonoNormal;

                // Each idle update has a 10-in-1000 chance to start a blink, which lasts 400 ms of
                // accumulated time.
                if (rnd.Next(0, 1000) < ProbabilidadPestaneo && !pintaParpados)
                {
                    pintaParpados = true;
                }
                if (pintaParpados)
                {
                    increaseCerrarOjos += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseCerrarOjos >= TiempoCerrarOjos)
                    {
                        increaseCerrarOjos = 0;
                        pintaParpados = false;
                    }
                }


                // The same 1% chance per update starts a reload animation. It is blocked while the
                // gatling is still lowered from the last reload or while haciendoPucheros is set.
                if (rnd.Next(0, 1000) < 10 && !activaDelayVuetaNormalGatling && !haciendoPucheros)
                {
                    animamosMano = true;
                }


                ////QUE HACE LA MANO
                if (animamosMano)
                {
                    increaseAnimacionMano += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseAnimacionMano >= TasaAnimacionMano + 90)
                    {
                        increaseAnimacionMano = 0;
                        currentFrameMano++;
                        // Frame 11 plays the reload sound, and frame 12 swaps the lower gatling to
                        // its second frame for 500 ms.
                        if (currentFrameMano == 11)
                            Music.RecargaMonoBallesta();
                        // When the frame count passes 12 and reaches 13, the animation stops and
                        // one reload is counted.
                        if (currentFrameMano >= tamanoCuadriculaMano)
                        {
                            currentFrameMano = 0;
                            animamosMano = false;
                            contadorRecargas++;

                            // With 10 reloads counted, the counter resets and the rain signal is
                            // raised unless haciendoPucheros is set; the handler is invoked with
                            // no null check.
                            if (contadorRecargas >= FlechasQTieneQTirar - 15)
                            {
                                contadorRecargas = 0;
                                if (!haciendoPucheros)
                                    preparameParaLLuviaHandler(this, null);
                            }
                        }
                        if (currentFrameMano == 12)
                        {
                            activaDelayVuetaNormalGatling = true;
                            recApintarGatlingAbajo = recGatlingAbajo2;
                        }
                    }
                }
                // This timer keeps running after the hand animation has finished, then restores
                // the first lower gatling frame.
                if (activaDelayVuetaNormalGatling)
                {
                    increaseDelayVueltaNormalGatling += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseDelayVueltaNormalGatling >= TiempoVueltaNormalGatlig)
                    {
                        increaseDelayVueltaNormalGatling = 0;
                        recApintarGatlingAbajo = recGatlingAbajo1;
                        activaDelayVuetaNormalGatling = false;
                    }
                }

            }
            foreach (var item in listaFlechasSuben)
            {
                item.Update(gameTime);
            }
        }

        public void PonteADisparar()
        {
            disparando = true;
        }

        /// <summary>
        /// Drawn in layers: body, then hand (hidden while firing), arrows, gatling, and eyelids
        /// last. A defeated boss draws only texDerrotado at the last base position, without its
        /// arrows.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (vivo)
            {
                spriteBatch.Draw(texBaseMonoAPintar, posApintarBaseMono, Color.White);



                if (!disparando)
                {
                    spriteBatch.Draw(cuadMano, posCuadMano, new Rectangle(currentFrameMano * 145, 0, 145, 140), Color.White);
                }

                foreach (var item in listaFlechasSuben)
                {
                    item.Draw(spriteBatch);
                }

                spriteBatch.Draw(cuadGattlingAPintar, posGatling, recApintarGatling, Color.White);
                if (pintaParpados && !disparando)
                {
                    spriteBatch.Draw(texParpadosMono, posOjos, Color.White);
                }
            }
            else
            {
                spriteBatch.Draw(texDerrotado, posApintarBaseMono, Color.White);
            }
        }


    }
}

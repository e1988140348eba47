/*
 * Runs one reel of a slot-style roulette that scrolls a vertical strip of 60x64 cells inside a
 * moving frame. It spins until veParandote, slows down for Tiempo_Parar_Ruleta ms, then creeps to
 * a 64-pixel boundary. There it raises valorObtenidoRuleta once with the dictionary value for that
 * cell. Reset prepares a new round with a fresh dictionary and strip column, and
 * ResetTiempoPararRuleta draws a new slow-down time. ResetFinalBoss switches to an endless spin
 * over a separate texture.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Chicken_Origami_Invaders
{
    public class ElementoRuleta
    {
        public event DelegadoValorRuleta valorObtenidoRuleta;

        int xAleatorioRuleta;
        private Texture2D texElemento;
        private Vector2 posElemento = new Vector2();
        private Dictionary<int, int> dicValoresRuleta = new Dictionary<int, int>();
        private int y_recApintar = 0;
        private int velocidad;
        private int increaseRuleta = 0;
        private int limiteRuleta = 1;
        private Rectangle recPos;
        private int increaseRuletaextrarodando = 0;
        /// <summary>
        /// Milliseconds of slow spinning after veParandote before the reel picks the boundary it
        /// will stop at.
        /// </summary>
        private int Tiempo_Parar_Ruleta = 2020;
        private Point frameSize = new Point(60, 64);
        private bool rodando = true;
        private bool valorDado = false;
        private bool terminando = false;
        /// <summary>
        /// Cell edges on the strip: after the constructor, fronteras[k] is 64*k, from 0 to 640.
        /// </summary>
        private int[] fronteras = new int[11];
        private int proximaFrontera = 0;
        private int id = 0;
        private int rePosX;
        private int rePosY;
        private bool soloMielitoPorFinJuego;
        private Texture2D cuadMielitoSolo;
        public ElementoRuleta(int id,Texture2D texElemento, Vector2 posElemento, Dictionary<int, int> dicValoresRuleta, int xAleatorioRuleta_, Texture2D cuadMielitoSolo)
        {
            this.id = id;
            this.cuadMielitoSolo = cuadMielitoSolo;
            this.texElemento = texElemento;
            this.posElemento = posElemento;
            this.dicValoresRuleta = dicValoresRuleta;
            xAleatorioRuleta = xAleatorioRuleta_;
            rePosX = (int)posElemento.X;
            rePosY = (int)posElemento.Y;
            
            int indiceItera = 10;
            for (int i = 640; i >= 0;i -= 64)
            {
                fronteras[indiceItera] = i;
                indiceItera --;
            }

            fronteras[10] = 640;
        }

        public void Update(GameTime gameTime, Vector2 posMarco)
        {
            // The drawn rectangle is the frame position plus the offset captured at construction,
            // so the reel moves with its frame.
            recPos = new Rectangle((int)(posMarco.X + rePosX), (int)(posMarco.Y + rePosY), frameSize.X, frameSize.Y);
            if (soloMielitoPorFinJuego)
            {
                increaseRuleta += gameTime.ElapsedGameTime.Milliseconds;
                // limiteRuleta is 1 ms, so nearly every Update call takes one scrolling step.
                if (increaseRuleta > limiteRuleta)
                {
                    increaseRuleta = 0;
                    y_recApintar -= 6;
                    if (y_recApintar <= 0) y_recApintar = 128;
                }
            }
            else
            {
                increaseRuleta += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseRuleta > limiteRuleta)
                {
                    increaseRuleta = 0;
                    if (!terminando)
                    {
                        if (rodando)
                        {
                            y_recApintar -= 6;
                            if (y_recApintar <= 0) y_recApintar = 640;
                        }
                        else
                        {
                            // In the slowed phase the reel moves 4 pixels per step instead of 6
                            // and wraps back to 640 below 0.
                            y_recApintar -= 4;
                            if (y_recApintar < 0) y_recApintar = 640;
                            increaseRuletaextrarodando += gameTime.ElapsedGameTime.Milliseconds;
                            if (increaseRuletaextrarodando > Tiempo_Parar_Ruleta)
                            {

                                increaseRuletaextrarodando = 0;
                                proximaFrontera = SacaProximaFronteradelFrame(y_recApintar);
                                terminando = true;
                            }
                        }
                    }
                    else
                    {
                        // The final phase creeps down one pixel per step to the chosen boundary,
                        // then fires the event and the sound once. valorDado blocks repeats until
                        // Reset. The event is raised without a null check, so a handler must
                        // already be attached.
                        if (y_recApintar > proximaFrontera)
                        {
                            y_recApintar--;
                        }
                        else
                        {
                            y_recApintar = proximaFrontera;
                            if (!valorDado)
                            {
                                valorObtenidoRuleta(numeroDevolver());
                                Music.PlaySamplePremioRuleta();
                                valorDado = true;
                            }
                        }
                    }
                }
            }
        }

        public void veParandote()
        {
            rodando = false;
        }

        /// <summary>
        /// Finds the boundary the reel will settle on while y decreases. 0 wraps to 640. An exact
        /// boundary returns the one beneath it, so 64 gives 0 and 640 gives 576. Any other value
        /// returns the boundary just below it; for example, 300 lies between 256 and 320 and gives
        /// 256.
        /// </summary>
        private int SacaProximaFronteradelFrame(int actual)
        {
            if (actual == 0)
            {
                return fronteras[fronteras.Length -1];
            }
            else
            {
                int indice = 0;
                for(; indice < fronteras.Length;indice++)
                {
                    if (actual == fronteras[indice])
                    {
                        return fronteras[indice - 1];
                    }
                }

                indice = 0;
                for(;indice < fronteras.Length;indice++)
                {
                    if (fronteras[indice] < actual && fronteras[indice + 1] > actual) return fronteras[indice];
                }
                return 0;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (soloMielitoPorFinJuego)
            {
                spriteBatch.Draw(cuadMielitoSolo, recPos, new Rectangle(0, y_recApintar, 60, 64), Color.White);
            }
            else
            {
                spriteBatch.Draw(texElemento, recPos, new Rectangle(xAleatorioRuleta * frameSize.X, y_recApintar, frameSize.X, frameSize.Y), Color.White);
            }
        }      

        /// <summary>
        /// Maps the stop boundary to a dictionary key by dividing by 64, except that 640 reads key
        /// 0, the same as 0. A key missing from dicValoresRuleta throws KeyNotFoundException.
        /// </summary>
        private int numeroDevolver()
        {
            int valorEntregar = 0;            
            switch(proximaFrontera)
            {
                case 0:
                    valorEntregar = dicValoresRuleta[0];
                    break;
                case 64:
                    valorEntregar = dicValoresRuleta[1];
                    break;
                case 128:
                    valorEntregar = dicValoresRuleta[2];
                    break;
                case 192:
                    valorEntregar = dicValoresRuleta[3];
                    break;
                case 256:
                    valorEntregar = dicValoresRuleta[4];
                    break;
                case 320:
                    valorEntregar = dicValoresRuleta[5];
                    break;
                case 384:
                    valorEntregar = dicValoresRuleta[6];
                    break;
                case 448:
                    valorEntregar = dicValoresRuleta[7];
                    break;
                case 512:
                    valorEntregar = dicValoresRuleta[8];
                    break;
                case 576:
                    valorEntregar = dicValoresRuleta[9];
                    break;
                case 640:
                    valorEntregar = dicValoresRuleta[0];
                    break;
            }
            return valorEntregar;
        }
        /// <summary>
        /// y_recApintar and proximaFrontera are kept, so the next spin starts from the cell where
        /// the last one stopped.
        /// </summary>
        public void Reset(Dictionary<int, int> newDicAleatorio, int aleatorioR)
        {
            soloMielitoPorFinJuego = false;
            dicValoresRuleta = newDicAleatorio;
            xAleatorioRuleta = aleatorioR;
            terminando = false;
            rodando = true;
            valorDado = false;
        }
        public int ResetTiempoPararRuleta(int minimo)
        {
            // Random.Next excludes the upper bound, so with minimo 500 the time falls between 750
            // and 3099 ms.
            Tiempo_Parar_Ruleta = Posiciones.random1.Next(250 + minimo,2600 + minimo);
            return Tiempo_Parar_Ruleta;
        }
        /// <summary>
        /// In this mode Update only scrolls cuadMielitoSolo in 6-pixel steps over a 128-pixel
        /// range, and it never stops or raises the event. Only Reset clears the mode.
        /// </summary>
        public void ResetFinalBoss()
        {
            rodando = true;
            soloMielitoPorFinJuego = true;

        }
        /// <summary>
        /// Returns true while the reel is still spinning freely, that is, before veParandote or
        /// after a Reset or ResetFinalBoss.
        /// </summary>
        internal bool MandadoAParar()
        {
            return rodando;
        }
    }
}

/*
 * Tracks experience toward the player's level and draws it as a fill bar that grows one pixel at a
 * time. Suma adds points to puntosInternos. Each time they reach the per-level limit from
 * SacaNuevoLimite, the bar gains a pixel. When the bar spans the whole fill texture, the shared
 * DatosJugador.nivelJugador rises, capped at 100. Update moves the bar with its frame and Draw
 * prints a points label under it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class BarraDeProgreso
    {
        public event EventHandler loqueSobra;
        /// <summary>
        /// Visible fill width in pixels, from 0 up to texRelleno.Width; one pixel is gained per
        /// completed limit of points.
        /// </summary>
        public int ValorBarra
        {
            get { return valorBarra; }
            set { valorBarra = value; }
        }
        int valorBarra = 0;
        int loQSeDebe = 0;

        public event EventHandler heSubidoDeNivel;
        Texture2D texBarra;
        Texture2D texRelleno;

        Vector2 posReferencia;
        Vector2 posRelleno;

        int limiteSubirPixel = 1;

        bool topeNivel = false;
        const float AUMENTADORNIVEL = 1.65f;


        public int puntosInternos = 0;

        public BarraDeProgreso(Texture2D texBarra, Texture2D texRelleno, Vector2 posReferencia)
        {
            this.texBarra = texBarra;
            this.texRelleno = texRelleno;
            this.posReferencia = posReferencia;

            posRelleno = posReferencia + new Vector2(91, 0);

            SacaNuevoLimite();
        }
        public void Update(Vector2 posMarco)
        {
            // The bar sits 420 right and 400 below the frame origin, and the fill starts 91 pixels
            // into the bar art, so both are recomputed each frame as the frame moves.
            posReferencia = new Vector2(posMarco.X + 420, posMarco.Y + 400);
            posRelleno = posReferencia + new Vector2(91, 0);

            if (DatosJugador.nivelJugador == 100) if(valorBarra == texRelleno.Width)
                topeNivel = true;

            
        }
        public void Suma(int sumador)
        {
            if (DatosJugador.nivelJugador < 101)
            {
                puntosInternos += sumador;
            }
            float porcentaje = puntosInternos * 100 / texRelleno.Width;

            // Reaching the limit completes one pixel. The excess is handed to loqueSobra as the
            // sender and then dropped, because puntosInternos restarts at zero. loqueSobra is
            // invoked without a null check, so it needs a subscriber.
            if (puntosInternos >= SacaNuevoLimite())
            {
                loqueSobra(puntosInternos - SacaNuevoLimite(), null);

                puntosInternos = 0;
                valorBarra++;
                if (valorBarra >= texRelleno.Width)
                {

                    DatosJugador.nivelJugador++;

                    // At the cap the bar is pinned full and heSubidoDeNivel is not raised; below
                    // it, the bar empties and heSubidoDeNivel is invoked directly, so it needs a
                    // subscriber.
                    if (DatosJugador.nivelJugador > 100)
                    {
                        DatosJugador.nivelJugador = 100;
                        valorBarra = texRelleno.Width;
                        puntosInternos = 0;

                    }
                    else
                    {
                        valorBarra = 0;

                        Music.PlayLevelUP();

                        heSubidoDeNivel(DatosJugador.nivelJugador, null);
                    }

                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texBarra, posReferencia, Color.White);
            // The source rectangle crops the fill texture to valorBarra pixels wide, so the
            // visible fill is the level progress.
            spriteBatch.Draw(texRelleno, posRelleno,
                new Rectangle(0, 0, valorBarra, texRelleno.Height), Color.White);

            if (!topeNivel) 
                MiDrawString.DrawString(spriteBatch,TextoPuntosInfo(), new Vector2(posReferencia.X + texBarra.Width / 2 - MiDrawString.LargoCadena(TextoPuntosInfo(), 20, .4f) / 2, posReferencia.Y + texRelleno.Height + 30), 20, 0.4f, Color.White, 0f);
            else 
                MiDrawString.DrawString(spriteBatch, "Top LEvel", new Vector2(posReferencia.X + texBarra.Width / 2 - MiDrawString.LargoCadena("Top level", 20, .4f) / 2, posReferencia.Y + texRelleno.Height + 30), 20, 0.4f, Color.White, 0f);
            

        }

        string TextoPuntosInfo()
        {
            // Example: at level 0 (limit 17) with a 200-pixel fill, valorBarra 10 and
            // puntosInternos 5 give 10*17+5 = 175 of 200*17 = 3400.
            int puntosyA = valorBarra * SacaNuevoLimite() + puntosInternos;
            int faltanPuntos = texRelleno.Width * SacaNuevoLimite();

            string texto = puntosyA.ToString() + " / " + faltanPuntos.ToString();
            return texto;
        }

        private int DimeAltoproporcional()
        {
            return puntosInternos * texRelleno.Height / SacaNuevoLimite();
        }

        private int SacaNuevoLimite()
        {
            int nivel = DatosJugador.nivelJugador;
            if (nivel == 0)
            {
                return 17;
            }
            else if (nivel == 1)
            {
                return 60;
            }
            else
            {
                // The arithmetic is integer, so 2*nivel/3 truncates before the multiply by nivel.
                // Level 2 gives 110*(1*2) = 220 and level 3 gives 115*(2*3) = 690.
                return (3 * nivel + 100 + nivel * 2) * (2 * nivel / 3 * nivel);
            }
        }

        public void PonBarraACero_DespuesLeerCartelSubirNivel()
        {
            valorBarra = 0;
        }



        internal void ResetEntreOleadas()
        {
            // Bar width and pending points are reloaded from the progress DatosJugador holds
            // between waves.
            valorBarra = DatosJugador.puntosEnBarra;
            puntosInternos = DatosJugador.puntosInternos;
            SacaNuevoLimite();
        }
    }


}

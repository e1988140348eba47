using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Clase que se encarga de pintar los puntos conseguidos por el jugador en el juego
    /// </summary>
    public class GestorPuntos
    {
        /* CONSTANTES */
        const int anchoLetra = 80;
        const int anchoPantalla = 1280;
        /* FIN CONSTANTES */
        public long Puntos
        {
            get { return puntos; }
            set
            {
                puntos = value;
            }
        }
        //formato de pintado
        long puntos = 0;
        Vector2 posApintar = Posiciones.posPuntos8;
        int separacion = 35;
        int separacionZoom0 = 35;
        int separacionZoom1 = 30;
        int separacionZoom2 = 25;
        float zoom = 0.7f;
        float zoom0 = 0.7f;
        float zoom1 = 0.6f;
        float zoom2 = 0.5f;

        /*SE INICIALIZA EL CONTADOR */
        public GestorPuntos()
        {
            
        }
        
        /* REPRESENTACION DEL CONTADOR, LLAMADA DE CLASE MiDrawString*/
        public void Draw(SpriteBatch spriteBatch,SpriteFont fuente)
        {

                MiDrawString.DrawString(spriteBatch, puntos.ToString(), posApintar, separacion, zoom, Color.White, 0f);
        }

        /* SUMA DE PUNTOS */
        public void SumaPuntos(int Multiplicador, int estadoOrigammi)
        {
            // A hit adds (1 + multiplier) * (state + 1): multiplier 2 and state 1 give 6 points.
            // The same amount also goes to the current wave total.
            puntos += (1 + Multiplicador) * (estadoOrigammi + 1);
            DatosJugador.puntosEnEstaOleada += (1 + Multiplicador) * (1 + estadoOrigammi);
            ReorganizaNumeros();
        }

        public void SumaPuntos(int puntos)
        {
            this.puntos += puntos;
            DatosJugador.puntosEnEstaOleada += puntos;
            ReorganizaNumeros();
        }

        internal void ResetnewGame()
        {
            puntos = 0;
            ReorganizaNumeros();
        }

        /*REORGANIZAR EL TAMAÑO Y LA POSICION DE LOS PUNTOS SEGUN EL NUMERO DE DIGITOS QUE OCUPAN
         */
        private void ReorganizaNumeros()
        {
            // Digit count picks the scale. Up to 10 digits uses zoom 0.7 with spacing 35, 11 to 14
            // digits uses 0.6 with 30, and 15 or more uses 0.5 with 25, so long scores shrink.
            if (puntos.ToString().Length > 10 && puntos.ToString().Length <= 14)
            {
                separacion = separacionZoom1;
                zoom = zoom1;

            }
            else if (puntos.ToString().Length > 14)
            {
                separacion = separacionZoom2;
                zoom = zoom2;
            }
            else
            {
                separacion = separacionZoom0;
                zoom = zoom0;
            }

            // Caps the score at eighteen nines. This runs after the scale is chosen, and a capped
            // score already falls in the smallest scale.
            if (puntos > (long)999999999999999999)
            {
                puntos = (long)999999999999999999;
            }

            float longitud = MiDrawString.LargoCadena(puntos.ToString(), separacion, zoom);

            // Centres the text on x = 640, half of the 1280-wide screen; text 300 wide starts at x
            // = 490.
            posApintar.X = 640f - (longitud / 2);

        }

        /* FIN DE LAS FUNCIONES INTERNAS */
    }
}

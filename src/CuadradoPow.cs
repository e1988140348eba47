/*
 * A vertical fill bar whose bottom edge stays fixed while its height grows by one pixel per
 * CrecePow call, and drains by one pixel at a time in Update once DescargaOn is called. The bar
 * grows only while it is active and not draining. At its cap it raises avisaMaximo instead of
 * growing. When draining runs past the bottom, Update restores the start position, empties the bar
 * through Reset (which also deactivates it) and raises avisaDescargado. BajonBarra empties the bar
 * and reactivates it.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion
namespace Chicken_Origami_Invaders
{
    class CuadradoPow
    {
        Vector2 posCuadrito;
        Vector2 posCuadritoInicial;
        int ancho;
        Vector2 posrefPedometro;
        Color colorPintar;
        public int altoActual = 0;
        int maximo;
        private int increaseDescarga = 0;
        private int fpsDescarga = 64;
        bool descagando = false;
        bool bajonEncadena = true;
        public event EventHandler avisaMaximo, avisaDescargado;
        bool activo;
        int indicador;
        Texture2D texCandao,cuadTriangulitos;
        public CuadradoPow(Vector2 posCuadrito,int ancho,int maximo,Vector2 posrefPedometro, Color colorPintar,
            bool activo,int indicador,Texture2D texCandao,Texture2D cuadTienagulitos)
        {
            this.cuadTriangulitos = cuadTienagulitos;
            this.texCandao = texCandao;
            this.indicador = indicador;
            // The top-left corner is stored in the same coordinates as posrefPedometro. With zero
            // height it sits on the bottom edge, so each growth step moves Y up by one as the
            // height rises by one.
            this.posCuadrito =posrefPedometro+ posCuadrito;
            this.posCuadritoInicial = posrefPedometro + posCuadrito;
            this.maximo = maximo;
            this.ancho = ancho;
            this.posrefPedometro = posrefPedometro;
            this.colorPintar = colorPintar;
            this.activo = activo;
        }
        public void Update(GameTime g)
        {
            if (!Guide.IsTrialMode)
            {
                // Outside trial mode, and unless POWs are unlocked, bar 3 stays empty below player
                // level 10 and bar 4 below level 20, because Reset runs every frame for them.
                if (!Posiciones.POWsUNLOCKED)
                {
                    if ((indicador == 3 && DatosJugador.nivelJugador < 10) || (indicador == 4 && DatosJugador.nivelJugador < 20))
                    {
                        Reset();
                    }
                }
            }
            if (descagando)
            {
                increaseDescarga += g.ElapsedGameTime.Milliseconds;
                // 1000 / 64 is 15 in integer math, so a pixel drains only after more than 15 ms
                // have built up. Any leftover time is dropped when the counter is zeroed.
                if (increaseDescarga > 1000 / fpsDescarga)
                {
                    increaseDescarga = 0;
                    altoActual--;
                    posCuadrito.Y += 1;
                }
                // Y passes the start one step after the height reaches zero. A bar 3 pixels high
                // drains over 4 steps and ends at height -1, after which Reset sets it to 0.
                if (posCuadrito.Y > posCuadritoInicial.Y)
                {
                    posCuadrito = posCuadritoInicial;
                    descagando = false;
                    if (bajonEncadena)
                    {
                        Reset();
                        avisaDescargado(this, null);
                    }
                    bajonEncadena = true;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch,Texture2D texCuadritos)
        {
            spriteBatch.Draw(texCuadritos, RecAPintar, null, colorPintar);
        }
        public void CrecePow()
        {
            if (activo)
            {
                // Growth is ignored while draining, and each further call at the cap raises
                // avisaMaximo again.
                if(!descagando)
                    if (altoActual < maximo)
                    {
                        altoActual++;
                        posCuadrito.Y -= 1;
                    }
                    else
                    {
                        avisaMaximo(this, null);
                    }
            }
        }
        /// <summary>
        /// Reset also clears activo, so CrecePow and DescargaOn do nothing until Activo is set or
        /// BajonBarra runs.
        /// </summary>
        public void Reset()
        {
            altoActual = 0;
            posCuadrito = posCuadritoInicial;
            activo = false;
            descagando = false;
        }
        Rectangle RecAPintar
        {
            get
            {
                return new Rectangle((int)posCuadrito.X, (int)posCuadrito.Y, ancho, altoActual);
            }
        }
        public bool Activo
        {
            set
            {
                activo = value;
            }
            get
            {
                return activo;
            }
        }
        public void DescargaOn()
        {
            if (activo)
                descagando = true;
        }
        public void DescargaOff()
        {
            descagando = false;
        }
        public void BajonBarra()
        {
            Reset();
            activo = true;
        }
    }
}

/*
 * Shows the wave-number sign, counts waves and, every fifth wave, flies a heart across the screen
 * that grants an extra life. OleadaUP only arms a timer. After 800 ms, Update raises the counter,
 * copies it into Posiciones.OleadaActual, re-lays out the digits and drives the heart until it
 * raises daVida. Draw issues no Begin or End, so the caller must wrap it in an open batch.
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
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Chicken_Origami_Invaders
{
    public class GestorCartelWave
    {
        private Texture2D texCartel;
        private Vector2 posCartel = Posiciones.posCartelWave;

        private Vector2 posNumero1 = Posiciones.posCartelWave1;
        private Vector2 posNumero2 = Posiciones.posCartelWave2;
        private Vector2 posNumero = Posiciones.posCartelWave2;

        private float zoomNumeros = 0.7f;
        private float zoomChico = 0.5f;
        private float zoomNormal = 0.7f;

        private int oleadaActual = 0;
        private float coeficienteReduccionNumeros = 0.7f;
        private int anchopintarCartel = 300;
        private int altopintarCartel = 100;

        private int increase = 0;
        private int tiempoToWaveup = 800;
        private bool activo = false;
        private int separacion = 40;
        private int separacionNormal = 40;
        private int separacionChico = 27;

        private Texture2D texCorazon;
        /// <summary>
        /// Heart centre. It flies right from X 300 at 4 pixels per update, so reaching 1100 takes
        /// 200 updates.
        /// </summary>
        private Vector2 posCorazon = new Vector2(300, 68);
        private Vector2 posIniCorazon = new Vector2(300, 68);
        private bool moviendoCorazon = false;

        private float zoom = 1.0f;
        private float zoomN = 1.0f;
        private float zoomG = 1.5f;
        private int increaseZoom = 0;

        /// <summary>
        /// Milliseconds between swaps of the heart's scale between 1.0 and 1.5, which makes it
        /// pulse as it flies.
        /// </summary>
        private int TiempoZoom = 300;

        public event EventHandler daVida;

        public GestorCartelWave(Texture2D texCartel, Texture2D texCorazon)
        {
            this.texCartel = texCartel;
            this.texCorazon = texCorazon;

            // Starts the count at wave 1 and sets the digit layout to match.
            Reset();
        }

        public void OleadaUP()
        {
            activo = true;
        }

        public void Update(GameTime gameTime)
        {
            if (moviendoCorazon)
            {
                posCorazon.X += 4;

                increaseZoom += gameTime.ElapsedGameTime.Milliseconds;

                if (increaseZoom > TiempoZoom)
                {
                    increaseZoom = 0;

                    if (zoom == zoomG) zoom = zoomN;
                    else zoom = zoomG;
                }

                // On arrival the extra life is reported to daVida listeners. The heart then
                // returns to the X of posCartelWave1 at normal scale, keeping its Y, and the
                // notice and sound play.
                if (posCorazon.X >= 1100)
                {
                    // Notificamos la vida extra
                    daVida(this, null);

                    posCorazon.X = Posiciones.posCartelWave1.X;

                    moviendoCorazon = false;
                    zoom = zoomN;

                    AvisosGUIFlechasTexto.VidasExtra();
                    Music.ParaCorazon();
                }
            }

            if (activo)
            {
                increase += gameTime.ElapsedGameTime.Milliseconds;

                // The timer runs only while activo is set and is cleared on each step. Each
                // OleadaUP therefore raises the counter by exactly one, however often it is called
                // before the 800 ms pass.
                if (increase >= tiempoToWaveup)
                {
                    increase = 0;
                    oleadaActual++;

                    Music.FX_NextWave();

                    // Waves 5, 10, 15 and so on start the heart, and a flight already under way
                    // just continues.
                    if(oleadaActual % 5 == 0)
                    {
                        moviendoCorazon = true;
                        Music.FX_CorazonPorNivel_x5();
                    }
                    
                    Posiciones.OleadaActual = oleadaActual;             

                    ReorganizaNumeros();

                    activo = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont fuente)
        {
            // The origin at the texture's centre makes posCorazon the heart's centre, so the
            // pulsing scale grows around that point.
            spriteBatch.Draw(texCorazon, posCorazon, null, Color.White, 0, new Vector2(texCorazon.Width / 2, texCorazon.Height / 2), zoom, SpriteEffects.None, 0);

            spriteBatch.Draw(texCartel,
                    new Rectangle((int)posCartel.X, (int)posCartel.Y, anchopintarCartel, altopintarCartel),
                    Color.White);

            MiDrawString.DrawString(spriteBatch, oleadaActual.ToString(), posNumero, separacion, zoomNumeros, Color.White, 0.0f);          
        }

        private void ReorganizaNumeros()
        {
            // Layout depends on the digit count. Waves 1 to 9 use posCartelWave2 and 10 to 99 use
            // posCartelWave1, both at scale 0.7 with spacing 40, while 100 to 999 use
            // posCartelWave3 at 0.5 with spacing 27. Four or more digits match no case and keep
            // the previous layout.
            switch (oleadaActual.ToString().Length)
            {
                case 1:
                    posNumero = Posiciones.posCartelWave2;

                    zoomNumeros = zoomNormal;

                    separacion = separacionNormal;

                    break;

                case 2:
                    posNumero = Posiciones.posCartelWave1;

                    zoomNumeros = zoomNormal;

                    separacion = separacionNormal;

                    break;

                case 3:
                    posNumero = Posiciones.posCartelWave3;

                    zoomNumeros = zoomChico;

                    separacion = separacionChico;
                    break;
            }
        }

        internal void Reset()
        {
            oleadaActual = 1;

            Posiciones.OleadaActual = oleadaActual;

            ReorganizaNumeros();
        }

        /// <summary>
        /// Setting this changes only the stored counter. Posiciones.OleadaActual and the digit
        /// layout catch up on the next wave step or Reset.
        /// </summary>
        public int OleadaActual
        {
            get { return oleadaActual; }
            set { oleadaActual = value; }
        }
    }
}

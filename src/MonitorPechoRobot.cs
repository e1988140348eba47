using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Face shown on the robot's chest monitor; it loops four idle frames and shows other
    /// expressions only briefly.
    /// </summary>
    public class MonitorPechoRobot
    {
        public EstadoMonitorRobot estado = EstadoMonitorRobot.Normal; // si el monitor está normal
        public Texture2D cuadMonitor; //textura de la naza
        Vector2 posMonitor; // posición sobre la imagen

        int currentFrame = 0; // para animación
        int increaseNormal = 0; 
        int TasaFramesNormal = 12; // velocidad de animación de la normalidad

        bool volviendoNormal = false; // animación de expresión suelta
        int increaseVolverNormal = 0;
        int tiempoVolver = 200;

        const int ajusteX = 175;
        const int ajusteY = 215;

        public MonitorPechoRobot()
        {
            
        }
        /// <summary>
        /// The monitor follows the chicken, placed 175 right and 215 down from the given position.
        /// </summary>
        public void Update(GameTime gameTime, Vector2 posGallina)
        {
            posMonitor = new Vector2(posGallina.X + ajusteX, posGallina.Y + ajusteY);


            // segun estado animo vamos sobrepasando los frames de animación

            switch (estado)
            {
                // por defecto la gallina tiene cara normal y se mueve en ciclo, for ever
                case EstadoMonitorRobot.Normal:
                    increaseNormal += gameTime.ElapsedGameTime.Milliseconds;
                    // At 12 fps the idle face advances every 83 ms through frames 0 to 3.
                    if (increaseNormal >= 1000 / TasaFramesNormal)
                    {
                        increaseNormal = 0;
                        currentFrame++;
                        if (currentFrame >= 4)
                            currentFrame = 0;
                    }
                    break;
                // T_T does not set volviendoNormal, so it stays on frame 5 until CambiaEstado
                // picks another state.
                case EstadoMonitorRobot.T_T:
                    currentFrame = 5;
                    break;
                case EstadoMonitorRobot.Risa:
                    currentFrame = 6;
                    volviendoNormal = true;
                    break;
                case EstadoMonitorRobot.XD:
                    currentFrame = 4;
                    volviendoNormal = true;
                    break;
                case EstadoMonitorRobot.O_o:
                    currentFrame = 7;
                    volviendoNormal = true;
                    break;
            }

            // si no estamos en estado normal contamoss el tiempo que permanecemos en x gesto
            if (volviendoNormal)
            {
                increaseVolverNormal += gameTime.ElapsedGameTime.Milliseconds;
                // Risa, XD and O_o hold their frame for a bit over 200 ms of accumulated time and
                // then return to the idle loop from frame 0.
                if (increaseVolverNormal > tiempoVolver)
                {
                    increaseVolverNormal = 0;
                    // al terminar enseñamos la cara por defecto
                    estado = EstadoMonitorRobot.Normal;
                    currentFrame = 0;
                    volviendoNormal = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The sheet is one row of 140x60 cells, indexed by currentFrame from 0 to 7.
            spriteBatch.Draw(this.cuadMonitor, posMonitor, new Rectangle(currentFrame * 140, 0, 140, 60), Color.White);
        }

        /// <summary>
        /// Resetting the timer lets a new expression replacing an earlier one get its full display
        /// time.
        /// </summary>
        public void CambiaEstado(EstadoMonitorRobot estadoNuevo)
        {
            this.increaseVolverNormal = 0;
            this.estado = estadoNuevo;
        }
    }
}

/*
 * Draws a dotted aiming line of semi-transparent orange dots above the position the chicken object
 * reports for a shot. The line shortens as a counter grows and creeps upward over time. Update
 * must run before Draw so the position, the scroll offset and the dot count are current.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Disparos_y_Pows
{
    public class AsistentePuntosDisparoJugador
    {
        private int numPuntosPintar = 15, restador = 0;
        private Vector2 posIni = new Vector2();
        private int incrPosIni = 0;
        private int increase = 0;
        private int FPS = 24;
        private int separacionPuntos = 25;
        public void Update(GameTime gameTime, GestorGallina gallina)
        {
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // 1000 / FPS is integer division, giving 41 ms. Resetting to 0 drops any overshoot, so
            // the offset advances at most one step per frame.
            if (increase >= 1000 / FPS)
            {
                increase = 0;
                incrPosIni++;
                // The offset wraps at the dot spacing, so cycling 0 to 24 makes the dots seem to
                // drift upward without ever jumping.
                if (incrPosIni >= separacionPuntos)
                    incrPosIni = 0;
            }

            posIni = gallina.DamePosParaDisparoMielito();
            // The counter is divided as an integer before Floor. For example, 45 / 20 gives 2,
            // which leaves 13 dots. A counter of 300 or more would go negative, so it is clamped
            // to 0.
            numPuntosPintar = 15 - ((int)Math.Floor((double)(DatosJugador.dictionaryContadores[1] / 20)));
            if (numPuntosPintar <= 0)
                numPuntosPintar = 0;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The first dot sits incrPosIni pixels above the shot position. Each following dot is
            // 25 px higher still.
            Vector2 auxi = new Vector2(posIni.X, posIni.Y - incrPosIni);
            if (numPuntosPintar > 0)
            {
                for (int i = 0; i < numPuntosPintar; i++)
                {
                    spriteBatch.Draw(Disfraces.texPuntito, auxi, new Color((int)Color.DarkOrange.R, (int)Color.DarkOrange.G, (int)Color.DarkOrange.B, 160));
                    auxi.Y -= separacionPuntos;
                }
            }
        }

        public void Reset()
        {
            numPuntosPintar = 15;
        }
    }
}

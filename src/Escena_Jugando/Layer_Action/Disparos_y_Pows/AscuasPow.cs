/*
 * A small sprite waits tiempoSalida milliseconds, then moves in a straight line at 15 pixels per
 * update toward one of two screen targets, pulsing in size and dropping a trail star at each step.
 * The heading is fixed once in the constructor, so the sprite keeps its course even if the target
 * moves afterward. Type 1 aims at the middle of recParaRecargarmielitos and shows a fixed frame.
 * Other types aim at the top-left corner of recCollPOW and take their frame and star kind from
 * Posiciones.EstadoPow. Nothing in this class changes Vivo.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Disparos_y_Pows
{
    public class AscuasPow
    {
        private Vector2 pos, velocidad = new Vector2();
        private Texture2D cuadAscuas;
        private int tipo;
        int anchoalto = 20;
        float velocidadUnitaria = 15f;
        private int tiempoSalida;
        float zoom, incrZoom = 0.1f;
        int increaseSalida = 0;
        private int estadoPow;
        private float angulo;
        List<GUI_Jugando.GestorAurasPowdometro.Estrella> listaEstrellas = new List<GUI_Jugando.GestorAurasPowdometro.Estrella>();

        private bool vivo = true;
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }

        public AscuasPow(Vector2 posIni, Texture2D texAscuas, int tipo, int tiempoSalida)
        {
            this.cuadAscuas = texAscuas;
            this.pos = posIni;
            this.tipo = tipo;
            this.tiempoSalida = tiempoSalida;
            SacaVelocidades();
            // The starting scale is 0.8 to 1.4 in tenths, because Next excludes its upper bound of
            // 15.
            zoom = Posiciones.random1.Next(8, 15) / 10f;
            estadoPow = GetEstadoPow();
        }
        void SacaVelocidades()
        {
            if (tipo == 1)
            {
                // Atan2 takes dy, then dx. For a target 30 pixels right and 40 below, the heading
                // gives a velocity of (9, 12), which is 15 pixels long.
                angulo = (float)Math.Atan2(Posiciones.recParaRecargarmielitos.Y + Posiciones.recParaRecargarmielitos.Height / 2 - pos.Y,
                     Posiciones.recParaRecargarmielitos.X + Posiciones.recParaRecargarmielitos.Width / 2 - pos.X);
                velocidad.X = (float)Math.Cos(angulo) * velocidadUnitaria;
                velocidad.Y = (float)Math.Sin(angulo) * velocidadUnitaria;
            }
            else
            {
                angulo = (float)Math.Atan2(Posiciones.recCollPOW.Y - pos.Y,
                    Posiciones.recCollPOW.X - pos.X);
                velocidad.X = (float)Math.Cos(angulo) * velocidadUnitaria;
                velocidad.Y = (float)Math.Sin(angulo) * velocidadUnitaria;
            }
        }
        public void Update(GameTime gameTime)
        {
            estadoPow = GetEstadoPow();
            increaseSalida += gameTime.ElapsedGameTime.Milliseconds;
            // Once the delay has passed, movement happens per update rather than being scaled by
            // elapsed time, so the travel speed follows the frame rate.
            if (increaseSalida > tiempoSalida)
            {
                // Type 1 stars get kind -1, and the others get the capped state plus one.
                if (tipo == 1)
                {
                    listaEstrellas.Add(new GUI_Jugando.GestorAurasPowdometro.Estrella(Disfraces.texEstrella,
                    pos, -1));

                }
                else
                {
                    listaEstrellas.Add(new GUI_Jugando.GestorAurasPowdometro.Estrella(Disfraces.texEstrella,
                    pos, GetEstadoPow() + 1));
                }
                pos += velocidad;
                zoom += incrZoom;
                // The scale bounces between 0.8 and 1.5, reversing direction each time it goes
                // past either limit.
                if (zoom > 1.5f)
                {
                    zoom = 1.5f;
                    incrZoom *= -1;
                }
                if (zoom < 0.8f)
                {
                    zoom = 0.8f;
                    incrZoom *= -1;
                }
            }
            // Stars are never removed from the list, so dead ones are skipped here and in Draw.
            foreach (GUI_Jugando.GestorAurasPowdometro.Estrella e in listaEstrellas)
            {
                if (e.Vivo)
                    e.Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (GUI_Jugando.GestorAurasPowdometro.Estrella e in listaEstrellas)
            {
                if (e.Vivo)
                    e.Draw(spriteBatch);
            }
            if (tipo == 1)
            {
                // Frames are 20-pixel squares placed side by side, and type 1 always shows the
                // fifth frame, at x 80.
                spriteBatch.Draw(cuadAscuas, pos, new Rectangle(4*anchoalto,0,anchoalto,anchoalto), Color.White,
                    0f, new Vector2(cuadAscuas.Width / 5, cuadAscuas.Height / 2), zoom, SpriteEffects.None, 0f);
            }
            else
            {
                // The frame index is Posiciones.EstadoPow as read, not the value capped by
                // GetEstadoPow.
                spriteBatch.Draw(cuadAscuas, pos, new Rectangle(Posiciones.EstadoPow * anchoalto, 0, anchoalto, anchoalto), Color.White,
                   0f, new Vector2(cuadAscuas.Width / 5, cuadAscuas.Height / 2), zoom, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// The hit box is 20 by 20 with its top-left corner at pos, whatever the drawing scale or
        /// origin.
        /// </summary>
        public Rectangle RecColl()
        {
            return new Rectangle((int)pos.X, (int)pos.Y, anchoalto, anchoalto);
        }
        /// <summary>
        /// Caps the state at 3, and lower values pass through unchanged.
        /// </summary>
        int GetEstadoPow()
        {
            int a = Posiciones.EstadoPow;
            if (a > 3) a = 3;
            return a;
        }

    }
}

/*
 * Runs a sprite-sheet particle effect that has two behaviours, chosen by texture height. At a
 * height of 68, particles are white, small and slow, fall until y 690, and shrink away once their
 * lifetime is over. At any other height, particles are randomly coloured, fast and spinning, and
 * are removed as soon as their lifetime ends. AddParticle spawns particles at a point. Draw moves,
 * animates, culls and draws them in a single pass each frame, so it has to be called every frame
 * for the effect to advance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Diagnostics;

namespace Chicken_Origami_Invaders
{
    public class GestorConfeti
    {
        /// <summary>
        /// One particle. Its animation frames are five squares side by side in the texture, each as
        /// wide and tall as the texture height.
        /// </summary>
        public class Particle
        {
            /// <summary>
            /// Static, so it is shared by all particles. Each constructor call overwrites it, but
            /// the rectangles are computed right away in that same call.
            /// </summary>
            static int anchoAlto;
            public Vector2 Position;
            public Vector2 Velocity;
            public Color Color;
            public float LifeTime;
            public float Rotation;
            public float Size;
            public Stopwatch Tiempovivo;
            public int delay2NextREC;
            public int increase;
            public Rectangle recAPintar;
            public Rectangle rec1;
            public Rectangle rec2;
            public Rectangle rec3;
            public Rectangle rec4;
            public Rectangle rec5;
            /// <summary>
            /// The current frame, from 1 to 5. Values above 5 match no case in UpdateRectangulo and
            /// leave recAPintar as it was.
            /// </summary>
            public int contador2Rec = 1;

            public Particle(int anchoAltoArg)
            {
                anchoAlto = anchoAltoArg;
                recAPintar = new Rectangle(0, 0, anchoAlto, anchoAlto);
                rec1 = new Rectangle(0, 0, anchoAlto, anchoAlto);
                rec2 = new Rectangle(anchoAlto, 0, anchoAlto, anchoAlto);
                rec3 = new Rectangle(anchoAlto * 2, 0, anchoAlto, anchoAlto);
                rec4 = new Rectangle(anchoAlto * 3, 0, anchoAlto, anchoAlto);
                rec5 = new Rectangle(anchoAlto * 4, 0, anchoAlto, anchoAlto);
            }

        }
        Texture2D texture;
        Vector2 origin;
        /// <summary>
        /// Holds particles that have dropped below y 750 during one Draw, so they can be taken out
        /// of listaparticles after that list has been looped over.
        /// </summary>
        List<Particle> listaparticlesreciclar = new List<Particle>();
        List<Particle> listaparticles;
        Random rand;
        Stopwatch watch;
        int numNewParticles;
        int anchoAlto;
        public GestorConfeti(Texture2D texConfeti)
        {
            watch = new System.Diagnostics.Stopwatch();
            numNewParticles = 20;
            listaparticles = new List<Particle>();
            rand = new Random();
            this.texture = texConfeti;
            // Frame size is the texture height. The value 68 picks the slow white mode used all
            // through this class.
            anchoAlto = texConfeti.Height;
            if (anchoAlto == 68)
                origin = new Vector2(texture.Width / 8, texture.Height / 2);
            else
                origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }

        /// <summary>
        /// Adds length particles at posGenerador. LifeTime is an absolute deadline in total game
        /// milliseconds, so Draw compares it with gameTime.TotalGameTime.
        /// </summary>
        public void AddParticle(GameTime gameTime, int length, Vector2 posGenerador,int tiempoNextParticula)
        {
            for (int i = 0; i < length; i++)
            {
                Particle nueva = new Particle(anchoAlto);
                nueva.Tiempovivo = new Stopwatch();
                nueva.Tiempovivo.Reset();
                nueva.Tiempovivo.Start();
                nueva.delay2NextREC = rand.Next(tiempoNextParticula);
                nueva.Position = posGenerador;
                if (anchoAlto != 68)
                {
                    nueva.Color = new Color((float)rand.NextDouble(), (float)rand.NextDouble(), (float)rand.NextDouble());
                    nueva.Size = 1;
                }
                else
                {
                    nueva.Color = Color.White;
                    // Next(2, 7) gives 2 to 6, so the scale is 0.2 to 0.6.
                    nueva.Size = rand.Next(2, 7)*0.1f;
                }
                nueva.Rotation = 0;
                if (anchoAlto != 68)
                {
                    // Each part of the velocity is the difference of two random values in [0, 8),
                    // so it falls in (-8, 8) px per frame. In the other mode the ranges are (-0.5,
                    // 0.8) and (-0.4, 0.6).
                    nueva.Velocity = new Vector2(((float)rand.NextDouble() * 8) - ((float)rand.NextDouble() * 8), ((float)rand.NextDouble() * 8) - ((float)rand.NextDouble() * 8));
                    nueva.LifeTime = (float)gameTime.TotalGameTime.TotalMilliseconds + (float)rand.NextDouble() * 4500;
                }
                else
                {
                    nueva.Velocity = new Vector2(((float)rand.NextDouble() * 0.8f) - ((float)rand.NextDouble() * 0.5f), ((float)rand.NextDouble() * 0.6f) - ((float)rand.NextDouble() *0.4f));
                    nueva.LifeTime = (float)gameTime.TotalGameTime.TotalMilliseconds + (float)rand.NextDouble() * 3000;
                }
                listaparticles.Add(nueva);

            }
        }

        /// <summary>
        /// Adds the frame's milliseconds and moves to the next frame once the sum passes a new
        /// random threshold under 300, wrapping back to 1 after sheetSize. In the coloured mode
        /// only 1/20 of the sum is taken away (for example, 200 becomes 190), so frames change
        /// often. In the 68 mode the sum goes back to 0.
        /// </summary>
        private void UpdateRectangulo(GameTime gameTime, Particle p,int sheetSize)
        {
            p.increase += gameTime.ElapsedGameTime.Milliseconds;
            if (p.increase >= rand.Next(300))
            {
                if(anchoAlto!=68)
                p.increase = p.increase - p.increase / 20;
                else
                p.increase = 0;
                if (p.contador2Rec >= sheetSize)
                    p.contador2Rec = 1;
                else
                    p.contador2Rec++;
            }
            switch (p.contador2Rec)
            {
                case (1):
                    p.recAPintar = p.rec1;
                    break;
                case (2):
                    p.recAPintar = p.rec2;
                    break;
                case (3):
                    p.recAPintar = p.rec3;
                    break;
                case (4):
                    p.recAPintar = p.rec4;
                    break;
                case (5):
                    p.recAPintar = p.rec5;
                    break;
            }
        }

        /// <summary>
        /// Updates and draws in the same pass. The caller must have begun the SpriteBatch.
        /// sheetSize sets how many of the five frames the animation cycles through.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime,int sheetSize)
        {
            
            listaparticlesreciclar.Clear();
            watch.Reset();
            watch.Start();
            if (anchoAlto != 68)
            {
                for (int i = 0; i < listaparticles.Count; i++)
                {
                    Particle particle = listaparticles[i];

                    if (particle.LifeTime < gameTime.TotalGameTime.TotalMilliseconds)
                        listaparticles.RemoveAt(i);
                    else
                    {
                        particle.Position.X = particle.Position.X + particle.Velocity.X;
                        // Gravity is applied as 4.9·t² px per frame, where t is the seconds since
                        // spawn. For example, at t = 2 s each frame adds 19.6 px plus Velocity.Y,
                        // so the fall speeds up quickly.
                        particle.Position.Y = particle.Position.Y + (particle.Velocity.Y + 4.9f * particle.Tiempovivo.ElapsedMilliseconds / 1000f * particle.Tiempovivo.ElapsedMilliseconds / 1000f);
                        particle.Rotation += 0.04f;
                        UpdateRectangulo(gameTime, particle,sheetSize);
                       
                        spriteBatch.Draw(texture, particle.Position, particle.recAPintar, particle.Color, particle.Rotation, origin, particle.Size, SpriteEffects.None, 0f);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listaparticles.Count; i++)
                {
                    Particle particle = listaparticles[i];

                    // In the 68 mode particles stop moving and animating at y 690, and stay there
                    // until they have shrunk away.
                    if (particle.Position.Y < 690)
                    {
                        particle.Position.X = particle.Position.X + particle.Velocity.X;
                        particle.Position.Y = particle.Position.Y + (particle.Velocity.Y + 4.9f * particle.Tiempovivo.ElapsedMilliseconds / 1000f * particle.Tiempovivo.ElapsedMilliseconds / 1000f);
                        UpdateRectangulo(gameTime, particle,sheetSize);
                    }
                    // After its lifetime a 68-mode particle shrinks each frame: by 0.02 while
                    // Posiciones.EstamosCayendoSuelo is set, otherwise by 0.001. For example, a
                    // size of 0.4 takes 20 frames or 400 frames to reach 0.
                    if (particle.LifeTime < gameTime.TotalGameTime.TotalMilliseconds)//se ha terminado las particulas, hay que destrullirlas
                    {
                        if(Posiciones.EstamosCayendoSuelo)//estamos cayendo al suelo helicopteo las particulas
                        {
                            particle.Size -= 0.02f;
                        }
                        else//se ha estallado, caida lenta sin rotacion, no se alejan, simplemente se reducen
                            particle.Size -= 0.001f;

                        if (particle.Size <= 0)
                            listaparticles.RemoveAt(i);
                    }
                    spriteBatch.Draw(texture, particle.Position, particle.recAPintar, particle.Color, particle.Rotation, origin, particle.Size, SpriteEffects.None, 0f);
                }
            }
            watch.Stop();
            // Particles more than 50 px below the 700 line are culled in both modes, whatever
            // their lifetime.
            foreach(Particle particle2 in listaparticles)
            {
                if (particle2.Position.Y > 700 + 50)
                    listaparticlesreciclar.Add(particle2);
            }
            foreach(Particle particle3 in listaparticlesreciclar)
            {
                listaparticles.Remove(particle3);
            }

        }  

    }
}

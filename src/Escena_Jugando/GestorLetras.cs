/*
 * Runs a tutorial made of numbered steps, alternating between tutorial panel screens and play
 * screens with flying letters or digits. GestorLetras holds the step counter. AumentaSecuencia
 * advances it and rebuilds the Letra list for the new step, while Update and Draw drive the
 * tutorial object and every Letra each frame. A Letra sways in place until Impactado receives its
 * matching string, then flies to its slot in the top row and raises SumaPuntosLetra on arrival.
 * The tutorial field must be assigned before Update or Draw runs, since the constructor leaves it
 * null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Jugando
{
    public class GestorLetras
    {
        /// <summary>
        /// Drives the panel screens; Draw both reads and writes its Activo flag to switch between
        /// panel steps and play steps.
        /// </summary>
        public Chicken_Origami_Invaders.Escena_Menu.Tutorial tutorial;
        /// <summary>
        /// Current step. Odd values 1, 3, 5 and 7 show a tutorial panel, even values 2, 4 and 6
        /// show a play screen, and any value above 7 shows the final full-screen image. Only
        /// AumentaSecuencia changes it.
        /// </summary>
        int contadorSecuencia = 1;
        Texture2D texEsp, texIng;
        /// <summary>
        /// Letters in play for the current step; AumentaSecuencia clears and refills it, so Letra
        /// objects from an earlier step are dropped from the list on each step change.
        /// </summary>
        public List<Letra> listaletrasEnEscena = new List<Letra>();
        Texture2D barrafondo, barramarco;
        Vector2 posCaballo = new Vector2(50, 50);
        Vector2 posBandera2 = new Vector2(250, 200);
        Vector2 posBandera1 = new Vector2(250, 100);
        /// <summary>
        /// Target slots of the top row, 50 px apart from x 400 to x 700 at y 50; each Letra created
        /// in AumentaSecuencia flies to one of these.
        /// </summary>
        Vector2 posLetra1 = new Vector2(400, 50), posLetra2 = new Vector2(450, 50), posLetra3 = new Vector2(500, 50), posLetra4 = new Vector2(550, 50), posLetra5 = new Vector2(600, 50), posLetra6 = new Vector2(650, 50), posLetra7 = new Vector2(700, 50);
        /// <summary>
        /// Target characters in slot order for the word steps; the same strings are drawn as the
        /// guide row and given to the flying Letra objects, so Impactado matches against them.
        /// </summary>
        string sletra1 = "c", sletra2 = "a", sletra3 = "b", sletra4 = "a", sletra5 = "l", sletra6 = "l", sletra7 = "o";
        public GestorLetras()
        {
        }

        public void Update(GameTime gameTime)
        {
            // Called every frame whatever the step, so the tutorial object keeps updating while a
            // play step is shown.
            tutorial.Update(gameTime);
            foreach (var item in listaletrasEnEscena)
            {
                item.Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Activo still holds the value the switch below set on the previous Draw, so right
            // after a step change this block follows the old step for one frame.
            if (!tutorial.Activo)
            {
                spriteBatch.Draw(Disfraces.texBarraStatsFondo, new Vector2(755, 80), Color.White);
                // The frame is clipped to a third of the background texture's width, taken from
                // its left edge.
                spriteBatch.Draw(Disfraces.texBarraStatsMarco, new Vector2(765, 92), new Rectangle(0, 0, Disfraces.texBarraStatsFondo.Width / 3, Disfraces.texBarraStatsFondo.Height), Microsoft.Xna.Framework.Color.White);
                // Word steps draw the guide row of target letters at their slots, so the flying
                // letters land on top of them.
                if (contadorSecuencia == 2 || contadorSecuencia == 6)
                {
                    spriteBatch.Draw(Disfraces.texCaballoLearning, new Rectangle(50, 50, 250, 230), Color.White);

                    MiDrawString.DrawString(spriteBatch, sletra1, posLetra1, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra2, posLetra2, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra3, posLetra3, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra4, posLetra4, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra5, posLetra5, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra6, posLetra6, 30, .6f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, sletra7, posLetra7, 30, .6f, Color.White, 0);
                }
                // Step 6 reuses the word layout and adds two flag icons 100 px left of the first
                // slot, plus a translated caption under the row.
                if (contadorSecuencia == 6)
                {
                    spriteBatch.Draw(Disfraces.texBanderaE, new Rectangle((int)posLetra1.X - 100, (int)posLetra1.Y, 50, 50), Color.White);
                    spriteBatch.Draw(Disfraces.texBanderaI, new Rectangle((int)posLetra1.X - 100, (int)posLetra1.Y + 50, 50, 50), Color.White);
                    MiDrawString.DrawString(spriteBatch, "Horse", new Vector2(posLetra1.X + 50, posLetra1.Y + 50), 30, .6f, Color.DarkOrange, 0);
                }
                // Step 4 shows an arithmetic prompt at the first slot instead of a guide row;
                // AumentaSecuencia supplies the digits for it.
                if (contadorSecuencia == 4)
                    MiDrawString.DrawString(spriteBatch, "2+5-1 :  ?", posLetra1, 30, .6f, Color.DarkOrange, 0);


                foreach (var item in listaletrasEnEscena)
                {
                    item.Draw(spriteBatch);
                }
            }

            // Each step sets Activo here, and panel steps also draw the tutorial with their title.
            // Steps above 7 match no case, so Activo keeps the true value set by step 7 and the
            // play block above stays hidden.
            switch (contadorSecuencia)
            {
                case 1:
                    tutorial.Activo = true;
                    tutorial.Draw(spriteBatch, Disfraces.texPizarra0, Disfraces.texPizarra1, Disfraces.texPizarra2, Disfraces.texPizarra3, Disfraces.texPizarra4, Disfraces.texGatoTuto, Disfraces.texGatoTutoOjos, Disfraces.texGatoTutoBoca, Disfraces.texPizarraRecompensas);
                    MiDrawString.DrawString(spriteBatch, "Formar Palabras", new Vector2(500, 300), 34, .7f, Color.White, 0);
                    break;
                case 2:
                    tutorial.Activo = false;
                    break;
                case 3:
                    tutorial.Activo = true;
                    tutorial.Draw(spriteBatch, Disfraces.texPizarra0, Disfraces.texPizarra1, Disfraces.texPizarra2, Disfraces.texPizarra3, Disfraces.texPizarra4, Disfraces.texGatoTuto, Disfraces.texGatoTutoOjos, Disfraces.texGatoTutoBoca, Disfraces.texPizarraRecompensas);
                    MiDrawString.DrawString(spriteBatch, "Matemáticas", new Vector2(500, 300), 34, .7f, Color.White, 0);
                    break;
                case 4:
                    tutorial.Activo = false;
                    break;
                case 5:
                    tutorial.Activo = true;
                    tutorial.Draw(spriteBatch, Disfraces.texPizarra0, Disfraces.texPizarra1, Disfraces.texPizarra2, Disfraces.texPizarra3, Disfraces.texPizarra4, Disfraces.texGatoTuto, Disfraces.texGatoTutoOjos, Disfraces.texGatoTutoBoca, Disfraces.texPizarraRecompensas);
                    MiDrawString.DrawString(spriteBatch, "Idiomas", new Vector2(500, 300), 34, .7f, Color.White, 0);
                    break;
                case 6:
                    tutorial.Activo = false;
                    break;
                case 7:
                    tutorial.Activo = true;
                    tutorial.Draw(spriteBatch, Disfraces.texPizarra0, Disfraces.texPizarra1, Disfraces.texPizarra2, Disfraces.texPizarra3, Disfraces.texPizarra4, Disfraces.texGatoTuto, Disfraces.texGatoTutoOjos, Disfraces.texGatoTutoBoca, Disfraces.texPizarraRecompensas);
                    MiDrawString.DrawString(spriteBatch, "Colores", new Vector2(500, 300), 34, .7f, Color.White, 0);
                    break;
            }

            // Covers the whole 1280x720 screen and is drawn last, so it hides everything drawn
            // before it.
            if (contadorSecuencia > 7)
            {
                spriteBatch.Draw(Disfraces.texChivato, new Rectangle(0, 0, 1280, 720), Color.White);
                MiDrawString.DrawStringAzul(spriteBatch, "Modelo de Negocio", new Vector2(250, 250), 50, .9f, Color.White, 0);
            }
        }

        /// <summary>
        /// Advances one step and rebuilds the letters. Starting from step 1, one call lands on step
        /// 2, the first word screen. Steps 2, 4 and 6 each get seven Letra objects, one per top-row
        /// slot, and any other step leaves the list empty.
        /// </summary>
        public void AumentaSecuencia()
        {
            contadorSecuencia++;
            listaletrasEnEscena.Clear();
            if (contadorSecuencia == 2 || contadorSecuencia == 6)
            {
                // Start points are scattered across the lower screen. For example, this letter
                // travels from (700, 405) to (400, 50), about 465 px, which takes around 47
                // updates at 10 px each.
                listaletrasEnEscena.Add(new Letra(new Vector2(700, 405), posLetra1, sletra1));
                listaletrasEnEscena.Add(new Letra(new Vector2(200, 385), posLetra2, sletra2));
                listaletrasEnEscena.Add(new Letra(new Vector2(500, 400), posLetra3, sletra3));
                listaletrasEnEscena.Add(new Letra(new Vector2(300, 380), posLetra4, sletra4));
                listaletrasEnEscena.Add(new Letra(new Vector2(100, 310), posLetra5, sletra5));
                listaletrasEnEscena.Add(new Letra(new Vector2(600, 290), posLetra6, sletra6));
                listaletrasEnEscena.Add(new Letra(new Vector2(1000, 360), posLetra7, sletra7));
            }
            if (contadorSecuencia == 4)
            {
                // Digits get slots in the same left-to-right order as letters; because Impactado
                // matches by string, each digit flies only to its own slot.
                listaletrasEnEscena.Add(new Letra(new Vector2(150, 400), posLetra1, "4"));
                listaletrasEnEscena.Add(new Letra(new Vector2(250, 350), posLetra2, "7"));
                listaletrasEnEscena.Add(new Letra(new Vector2(350, 290), posLetra3, "1"));
                listaletrasEnEscena.Add(new Letra(new Vector2(450, 300), posLetra4, "3"));
                listaletrasEnEscena.Add(new Letra(new Vector2(620, 335), posLetra5, "5"));

                listaletrasEnEscena.Add(new Letra(new Vector2(800, 365), posLetra6, "2"));
                listaletrasEnEscena.Add(new Letra(new Vector2(1025, 315), posLetra7, "6"));
            }
        }

    }

    /// <summary>
    /// A single flying character whose estado has three values: 0 sways in place and can be hit, 1
    /// flies toward its slot, and -1 has arrived and stays still.
    /// </summary>
    public class Letra
    {
        int estado = 0;
        float rotacion = 0.0f;
        /// <summary>
        /// Sway step in radians per update; its sign flips at ±0.5, so a full swing from one limit
        /// to the other takes about 50 updates.
        /// </summary>
        float incrRotacion = .02f;
        Vector2 pos;
        string letraString;
        Vector2 posInicial, posFinal;
        Vector2 velocidad = new Vector2();
        /// <summary>
        /// Pixels moved per Update call; the motion is per frame and is not scaled by elapsed time.
        /// </summary>
        float velocidadUnitaria = 10;
        /// <summary>
        /// A 5x5 target box whose top-left corner is the slot position.
        /// </summary>
        Rectangle recFin;
        

        EventHandler sumaPuntosLetraHandler;
        /// <summary>
        /// Raised once, with null EventArgs, when the letter reaches its slot.
        /// </summary>
        public event EventHandler SumaPuntosLetra
        {
            add { sumaPuntosLetraHandler += value; }
            remove { sumaPuntosLetraHandler -= value; }
        }

        public Letra(Vector2 posInicial, Vector2 posFinal, string letraString)
        {
            pos = posInicial;
            this.posInicial = posInicial;
            this.posFinal = posFinal;
            this.letraString = letraString;
            recFin = new Rectangle((int)posFinal.X, (int)posFinal.Y, 5, 5);
            // Direction from the start to the slot. The cosine and sine of this angle give a unit
            // vector, scaled here to 10 px; for example, a straight leftward path gives a velocity
            // of about (-10, 0).
            float angulo = (float)Math.Atan2(posFinal.Y - posInicial.Y, posFinal.X - posInicial.X);


            velocidad.X = (float)Math.Cos(angulo) * velocidadUnitaria;
            velocidad.Y = (float)Math.Sin(angulo) * velocidadUnitaria;
        }

        public void Update(GameTime gameTime)
        {
            // Arrived letters (estado -1) skip all updating, so they stay put with rotation held
            // at 0.
            if (estado >= 0)
            {
                rotacion += incrRotacion;
                // Clamping before flipping keeps the angle within -0.5 to 0.5 when a step
                // overshoots.
                if (rotacion > 0.5f)
                {
                    rotacion = .5f;
                    incrRotacion *= -1;
                }
                if (rotacion < -0.5f)
                {
                    rotacion = -.5f;
                    incrRotacion *= -1;
                }
                if (estado > 0)
                {
                    pos += velocidad;
                    // The 10x10 box around pos overlaps the 5x5 target when pos lies roughly
                    // between 5 px before and 10 px after the slot on each axis.
                    if (recFin.Intersects(new Rectangle((int)pos.X - 5, (int)pos.Y - 5, 10, 10)))
                    {
                        // Setting estado to -1 ends the movement, so this branch and the event run
                        // once per flight.
                        estado = -1;
                        rotacion = 0.0f;
                        if (sumaPuntosLetraHandler != null)
                            sumaPuntosLetraHandler(this, null);
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Drawn in every state with the current sway angle, which is 0 after arrival.
            MiDrawString.DrawStringAzul(spriteBatch, letraString, pos, 30, .6f, Color.White, rotacion);

        }
        /// <summary>
        /// Only idle letters have a hit box, a 50x50 square starting at pos; flying and arrived
        /// letters return Rectangle.Empty.
        /// </summary>
        public Rectangle RecColl()
        {
            if (estado == 0)
                return new Rectangle((int)pos.X, (int)pos.Y, 50, 50);
            return Rectangle.Empty;
        }
        /// <summary>
        /// Moves the letter back to its start point but leaves estado unchanged, so a flying letter
        /// keeps flying from there.
        /// </summary>
        public void Reset()
        {
            pos = posInicial;
        }
        /// <summary>
        /// An exact, case-sensitive match with the letter's string starts its flight and returns
        /// true; any other string returns false and changes nothing.
        /// </summary>
        public bool Impactado(string LetraQtoca)
        {
            if (LetraQtoca == letraString)
            {
                estado = 1;
                return true;
            }
            else return false;
        }

    }
}

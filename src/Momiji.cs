/*
 * A boss that runs as two instances, driven by a looping choreography. Update runs the current
 * EstadoMomiji: it moves the boss and, while attacking, builds up speed until a sword swing
 * starts; when the swing animation ends it raises ondaVaaa with a spawn position, and the special
 * state plays a throw animation and then raises ataqueEspecialVa. States advance through
 * dicCoreoGrafia whenever a small probe rectangle near the boss touches the current target
 * rectangle, wrapping after the last step. QuitaVida counts hits, tints the sprite red briefly and
 * switches to the defeat animation at zero life, and Draw layers the body, arm and eye strips or
 * the defeat frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
namespace Chicken_Origami_Invaders
{
    public class Momiji
    {
        #region declaraciones
        public Texture2D texMomiji;
        public Texture2D cuadEspadazo;
        public Texture2D cuadOjos;
        public Texture2D cuadLanzaShuriken;
        private int indicadorMomiji;
        private Vector2 posMomiji;
        private int vida = 20;
        int frameEspadazo = 0;
        int tamanoCuadEspadazo = 8;
        private bool espadazo = false;
        int increaseEspadazo = 0;
        int TasaFramesEspadazoSec = 24;
        Point frameSizeEspadazo = new Point(267, 260);
        int frameShuriken = 0;
        int tamanoCuadShuriken = 3;
        int increaseShuriken = 0;
        int TasaFramesShuriken = 3;
        Point frameSizeShuriken = new Point(267, 260);
        int increaseFalda = 0;
        int LimiteCambioFalda = 300;
        int currentFrameFalda = 0;
        Point frameSizeFalda = new Point(240, 260);
        private int pasoActualCoreografia;
        Rectangle recChivatocambio;
        EstadoMomiji estado = EstadoMomiji.Atacando;
        Point frameSizeOjos = new Point(40, 10);
        int increaseOsjos = 0;
        int tiempoNuevoPestaneo = 1500;
        int increaseCerrados = 0;
        int tiempoCerrados = 500;
        int increaseReaduarAtacar = 0;
        int tiempoReanudarAtacar = 2400;
        System.Random rnd;
        /// <summary>
        /// Hit box for damage: the whole 240 x 260 body frame while vida is above zero, and
        /// Rectangle.Empty afterwards.
        /// </summary>
        public Rectangle RecCollWeakP()
        {
            if (vida > 0)
                return new Rectangle((int)posMomiji.X, (int)posMomiji.Y, 240, 260);

            return Rectangle.Empty;
        }
        /// <summary>
        /// Choreography targets lie on a grid with columns at X = 130, 430, 770 and 1110 and rows
        /// at Y = 100, 200 and 300. The _0 variants share a position with another target but have
        /// zero size.
        /// </summary>
        Rectangle rec1 = new Rectangle(130, 100, 5, 5);
        Rectangle rec1_0 = new Rectangle(130, 100, 0, 0);
        Rectangle rec2 = new Rectangle(430, 100, 5, 5);
        Rectangle rec3 = new Rectangle(770, 100, 5, 5);
        Rectangle rec4 = new Rectangle(1110, 100, 5, 5);
        Rectangle rec4_0 = new Rectangle(1110, 100, 0, 0);
        Rectangle rec5 = new Rectangle(130, 200, 5, 5);
        Rectangle rec6 = new Rectangle(430, 200, 5, 5);
        Rectangle rec7 = new Rectangle(770, 200, 5, 5);
        Rectangle rec8 = new Rectangle(1110, 200, 5, 5);
        Rectangle rec9 = new Rectangle(130, 300, 5, 5);
        Rectangle rec10 = new Rectangle(430, 300, 5, 5);
        Rectangle rec11 = new Rectangle(770, 300, 5, 5);
        Rectangle rec12 = new Rectangle(1110, 300, 5, 5);

        int increaseAtaque = 0;
        /// <summary>
        /// Every 90 ms of attacking, velocidadYAtacando rises by one. When it passes 5 it drops to
        /// 0 and a sword swing starts, so counting from 0 a swing begins roughly every 6 x 90 = 540
        /// ms.
        /// </summary>
        int Limincrease = 90;
        int LimiteVelocidadNuevoAtaque = 5;
        int velocidadYAtacando = 1;

        Dictionary<int, Estado_Y_NuevoChivato> dicCoreoGrafia = new Dictionary<int, Estado_Y_NuevoChivato>();

        Rectangle recDer1 = new Rectangle(0, 0, 240, 260);
        Rectangle recDer2 = new Rectangle(240, 0, 240, 260);
        Rectangle recDer3 = new Rectangle(480, 0, 240, 260);
        Rectangle recDer4 = new Rectangle(720, 0, 240, 260);
        Rectangle recDer5 = new Rectangle(960, 0, 240, 260);
        Rectangle recDerApintar = new Rectangle(0, 0, 240, 260);

        public Texture2D texMomijiDerrota;

        private int currentFrameDerrota1 = 0;
        private int increaseFrameDerrota1 = 0;
        private int TasaFramesDerrota = 7;
        /// <summary>
        /// Defeat animation order: frames 3, 4 and 5 of the defeat sheet, then frames 1 and 2
        /// alternating three times.
        /// </summary>
        Rectangle[] arrayAnimaDerrotadaNaranja;


        private int frameOjos = 0;
        public event DamePosParaNuevoDiaparo ondaVaaa;
        public event DelegateAtaqueEspecial ataqueEspecialVa;

        private  bool shurikenLanzado = false;
        int contadorBuscaShuriken = 0;

        bool enRojo = false;
        int increaseTiempoRojo = 0;
        int tiempoenRojo = 250;

        Color colorPintar = Color.White;
        int increaseSombras = 0;
        int TiempoNuevaSombra = 300;
        #endregion

        public bool vivo = true;

        /// <summary>
        /// An indicadorMomiji of -1 places this boss on the left at (45, 100), starting on step 1.
        /// Any other value places it on the right at (1025, 100), starting on step 10. The
        /// dictionary must be filled before recChivatocambio is read from it.
        /// </summary>
        public Momiji(int indicadorMomiji, Random rnd)
        {
            arrayAnimaDerrotadaNaranja = new Rectangle[] { recDer3, recDer4, recDer5, recDer1, recDer2, recDer1, recDer2, recDer1, recDer2 };
            LlenaCoreografia();

            this.rnd = rnd;
            this.indicadorMomiji = indicadorMomiji;

            if (indicadorMomiji == -1)
            {
                posMomiji = new Vector2(45, 100);
                pasoActualCoreografia = 1;
            }
            else
            {
                posMomiji = new Vector2(1025, 100);
                pasoActualCoreografia = 10;
            }
            recChivatocambio = dicCoreoGrafia[pasoActualCoreografia].NuevoRecChivatoCambio;
        }
        /// <summary>
        /// Each call removes one of the 20 life points and starts the red tint. At zero or below
        /// the state becomes Derrotada, and Update keeps it there until Init is called.
        /// </summary>
        public void QuitaVida()
        {
            vida--;
            enRojo = true;

            if (vida <= 0)
                estado = EstadoMomiji.Derrotada;

        }
        public void Update(GameTime gameTime)
        {
            // The red tint lasts tiempoenRojo (250 ms), counted from the first Update after a hit.
            // Further hits during that time do not restart the timer.
            if (enRojo && estado != EstadoMomiji.Derrotada)
            {
                colorPintar = Color.Red;

                increaseTiempoRojo += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseTiempoRojo >= tiempoenRojo)
                {
                    increaseTiempoRojo = 0;
                    enRojo = false;
                    colorPintar = Color.White;
                }
            }

            switch (estado)
            {
                case EstadoMomiji.Atacando:
                    increaseAtaque += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseAtaque >= Limincrease)
                    {
                        increaseAtaque = 0;
                        velocidadYAtacando++;

                        if (velocidadYAtacando > LimiteVelocidadNuevoAtaque)
                        {
                            velocidadYAtacando = 0;
                            espadazo = true;
                        }
                    }

                    posMomiji.Y += velocidadYAtacando;
                    break;
                case EstadoMomiji.Retrocediendo:
                    posMomiji.Y -= 2;
                    break;
                case EstadoMomiji.AvanzandoRapidoDerecha:
                    posMomiji.X += 10;
                    increaseSombras += gameTime.ElapsedGameTime.Milliseconds;

                    if (increaseSombras > TiempoNuevaSombra)
                    {
                        increaseSombras = 0;
                      
                    }
                    break;
                case EstadoMomiji.AvanzandoRapidoIzquierda:
                    posMomiji.X -= 10;
                    break;
                case EstadoMomiji.AtaqueEspecial:
                    // The throw animation ticks every 1000 / 3 = 333 ms. Frames loop 0, 1 for the
                    // first five ticks, frame 2 shows on tick 6, and tick 7 reaches 3, which holds
                    // frame 2 and launches, about 2.3 s after entering the state.
                    if (!shurikenLanzado)
                    {
                        increaseShuriken += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseShuriken >= 1000 / TasaFramesShuriken)
                        {
                            increaseShuriken = 0;
                            frameShuriken++; contadorBuscaShuriken++;

                            if (contadorBuscaShuriken < 6 && frameShuriken >= 2)
                            {
                                frameShuriken = 0;
                            }

                            if (frameShuriken >= tamanoCuadShuriken)
                            {
                                frameShuriken = 2;
                                shurikenLanzado = true;
                                #region ataqueespecial
                                if (ataqueEspecialVa != null)
                                    ataqueEspecialVa(new Vector2(posMomiji.X + 165, posMomiji.Y + 144), rnd.Next(1, 10));
                                #endregion
                            }
                        }
                    }
                    else
                    {
                        increaseReaduarAtacar += gameTime.ElapsedGameTime.Milliseconds;
                        // After the throw the boss waits more than 2400 ms and then moves to the
                        // next step. The probe is not checked in this state, so this timer alone
                        // advances the choreography from here.
                        if (increaseReaduarAtacar > tiempoReanudarAtacar)
                        {
                            increaseReaduarAtacar = 0;
                            shurikenLanzado = false;
                            CambiaEstado();
                            frameShuriken = 0;
                            contadorBuscaShuriken = 0;
                        }
                    }
                    break;
                case EstadoMomiji.Derrotada:
                    // On defeat, vivo is cleared and frames advance every 1000 / 7 = 142 ms
                    // through the sequence, wrapping at the end. Music.AdriPatata is called each
                    // time frame 4 comes up, and the boss sinks 2 pixels per update until Y
                    // reaches 420.
                    vivo = false;
                    increaseFrameDerrota1 += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseFrameDerrota1 >= 1000 / TasaFramesDerrota)
                    {
                        increaseFrameDerrota1 = 0;
                        if (currentFrameDerrota1 >= arrayAnimaDerrotadaNaranja.Length)
                            currentFrameDerrota1 = 0;

                        if (arrayAnimaDerrotadaNaranja[currentFrameDerrota1] == recDer4)
                            Music.AdriPatata();

                        recDerApintar = arrayAnimaDerrotadaNaranja[currentFrameDerrota1++];
                    }

                    posMomiji.Y += 2;
                    if (posMomiji.Y >= 420)
                        posMomiji.Y = 420;


                    break;
                default:
                    break;
            }

            // Example: the left boss starts with its probe at (130, 160), and step 1 targets rec9
            // at (130, 300). It therefore attacks downward until the probe's top lies between 296
            // and 304, and then step 2 retreats up toward rec1.
            if (estado != EstadoMomiji.Derrotada && estado != EstadoMomiji.AtaqueEspecial)
            {
                if (RecCollMomiji().Intersects(recChivatocambio))
                    CambiaEstado();
            }

            // The swing plays 8 frames at 1000 / 24 = 41 ms each, about a third of a second. It
            // then fires ondaVaaa at offset (14, 188) and forces eye frame 1 to show.
            if (espadazo)
            {
                increaseEspadazo += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseEspadazo >= 1000 / TasaFramesEspadazoSec)
                {
                    increaseEspadazo = 0;
                    frameEspadazo++;

                    if (frameEspadazo >= tamanoCuadEspadazo)
                    {
                        frameEspadazo = 0;
                        espadazo = false;
                        frameOjos = 1;
                        #region pop ondaespadazo en position momiji
                        if (ondaVaaa != null)
                        {
                            ondaVaaa(new Vector2(posMomiji.X + 14, posMomiji.Y + 188));
                        }

                        #endregion
                    }
                }
            }

            // The body sprite alternates between its two 240-pixel-wide frames every 300 ms or so.
            increaseFalda += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseFalda > LimiteCambioFalda)
            {
                increaseFalda = 0;
                currentFrameFalda++;
                if (currentFrameFalda >= 2)
                {
                    currentFrameFalda = 0;
                }
            }

            // Eye frame 0 is held for tiempoNuevoPestaneo, which is 1500 ms at first and then a
            // random 1200 to 2399 ms. Frame 1 is held for just over 500 ms.
            if (frameOjos == 0)
            {
                increaseOsjos += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseOsjos >= tiempoNuevoPestaneo)
                {
                    increaseOsjos = 0;
                    tiempoNuevoPestaneo = rnd.Next(1200, 2400);

                    frameOjos = 1;
                }
            }
            else
            {
                increaseCerrados += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseCerrados > tiempoCerrados)
                {
                    increaseCerrados = 0;

                    frameOjos = 0;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The arm overlay is drawn at offset (-13, +42) from the body, using the shuriken
            // sheet during the special attack and the sword sheet otherwise, and is tinted like
            // the body. The eyes are drawn untinted.
            if (estado != EstadoMomiji.Derrotada)
            {
                spriteBatch.Draw(texMomiji, posMomiji, new Rectangle(currentFrameFalda * frameSizeFalda.X, 0, 240, 260), colorPintar, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);

                if (estado == EstadoMomiji.AtaqueEspecial)
                {
                    spriteBatch.Draw(cuadLanzaShuriken, new Vector2(posMomiji.X - 13, posMomiji.Y + 42), new Rectangle(frameShuriken * frameSizeShuriken.X, 0, frameSizeShuriken.X, frameSizeShuriken.Y), colorPintar, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else
                {
                    spriteBatch.Draw(cuadEspadazo, new Vector2(posMomiji.X - 13, posMomiji.Y + 42), new Rectangle(frameEspadazo * frameSizeEspadazo.X, 0, frameSizeEspadazo.X, frameSizeEspadazo.Y), colorPintar, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                spriteBatch.Draw(cuadOjos, new Vector2(posMomiji.X + 100, posMomiji.Y + 130), new Rectangle(frameOjos * frameSizeOjos.X, 0, frameSizeOjos.X, frameSizeOjos.Y), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            }
            else
                spriteBatch.Draw(texMomijiDerrota, posMomiji, recDerApintar, Color.White);
        }
        public Rectangle RecCollMomiji()
        {
            return new Rectangle((int)posMomiji.X + 85, (int)posMomiji.Y + 60, 5, 5);
        }
        /// <summary>
        /// Steps are keys 1 to 18, so after 18 the step wraps to 1. The new target and state are
        /// loaded together, and the attack speed restarts at 0.
        /// </summary>
        void CambiaEstado()
        {
            pasoActualCoreografia++;
            if (pasoActualCoreografia > dicCoreoGrafia.Count)
            {
                pasoActualCoreografia = 1;
            }

            recChivatocambio = dicCoreoGrafia[pasoActualCoreografia].NuevoRecChivatoCambio;
            estado = dicCoreoGrafia[pasoActualCoreografia].Estado;
            velocidadYAtacando = 0;
        }

        /// <summary>
        /// Each step pairs the state to enter with the target that ends it. The left boss starts at
        /// step 1 and the right boss at step 10, but wrapping at 18 means each instance eventually
        /// runs through every step.
        /// </summary>
        void LlenaCoreografia()
        {
            dicCoreoGrafia.Clear();

            dicCoreoGrafia.Add(1, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec9));
            dicCoreoGrafia.Add(2, new Estado_Y_NuevoChivato(EstadoMomiji.Retrocediendo, rec1));
            dicCoreoGrafia.Add(3, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoDerecha, rec3));
            dicCoreoGrafia.Add(4, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec7));
            dicCoreoGrafia.Add(5, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoIzquierda, rec6));
            dicCoreoGrafia.Add(6, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec10));
            dicCoreoGrafia.Add(7, new Estado_Y_NuevoChivato(EstadoMomiji.Retrocediendo, rec2));
            dicCoreoGrafia.Add(8, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoDerecha, rec4));
            dicCoreoGrafia.Add(9, new Estado_Y_NuevoChivato(EstadoMomiji.AtaqueEspecial, rec4_0));
            dicCoreoGrafia.Add(10, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec12));
            dicCoreoGrafia.Add(11, new Estado_Y_NuevoChivato(EstadoMomiji.Retrocediendo, rec4));
            dicCoreoGrafia.Add(12, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoIzquierda, rec2));
            dicCoreoGrafia.Add(13, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec6));
            dicCoreoGrafia.Add(14, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoDerecha, rec7));
            dicCoreoGrafia.Add(15, new Estado_Y_NuevoChivato(EstadoMomiji.Atacando, rec11));
            dicCoreoGrafia.Add(16, new Estado_Y_NuevoChivato(EstadoMomiji.Retrocediendo, rec3));
            dicCoreoGrafia.Add(17, new Estado_Y_NuevoChivato(EstadoMomiji.AvanzandoRapidoIzquierda, rec1));
            dicCoreoGrafia.Add(18, new Estado_Y_NuevoChivato(EstadoMomiji.AtaqueEspecial, rec1_0));
        }

        /// <summary>
        /// Restores state, life, choreography, position and step the same way the constructor does.
        /// Other fields, including vivo, the tint and the animation counters, keep their values.
        /// </summary>
        internal void Init()
        {
            estado = EstadoMomiji.Atacando;
            vida = 20;
            LlenaCoreografia();

            if (indicadorMomiji == -1)
            {
                posMomiji = new Vector2(45, 100);
                pasoActualCoreografia = 1;
            }
            else
            {
                posMomiji = new Vector2(1025, 100);
                pasoActualCoreografia = 10;
            }
            recChivatocambio = dicCoreoGrafia[pasoActualCoreografia].NuevoRecChivatoCambio;
        }
    }
}

/*
 * Keeps a grid of 10 columns by 3 rows of Origami enemies and the list of enemy shots they spawn,
 * and Update advances both once per frame. LlenaEscuadron scales the next wave's weight, speed and
 * fire odds from the previous wave and arms a fill. Later Update calls carry out that fill cell by
 * cell, first in order and then at random, until the weight counter reaches zero. Listeners learn
 * through qElJapoHagaOrigamis when filling starts (true) and ends (false), and through
 * listosParaAtacar when the grid is filled or has finished regrouping. Edge bouncing uses left,
 * right and bottom sentinel indices that ReseteaCentinelas recomputes from the living cells. In
 * soloAranas mode a fixed pattern is filled instead and enemy fire is not rolled.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class EscuadronOrigamis
    {
        /* Variables del escuadron
         * 
         */
        private const int Filas = 3;
        /// <summary>
        /// The grid is indexed [column, row]; every loop and the fill cursor assume these 10 by 3
        /// bounds, and AdaptaParaEscuadronAranas hardcodes columns 0 to 9 and rows 0 to 2.
        /// </summary>
        private const int Columnas = 10;
        /// <summary>
        /// Upper bound for the per-origami fire roll used when more than 15 pickups are collected;
        /// each living origami fires with chance about probabilidadDisparoMalo / 180001 per frame,
        /// against 18000 per column in the other branch.
        /// </summary>
        private const int ExcutinioDisparos = 180001;

        /// <summary>
        /// Raised when the grid is ready to move: when either fill pass ends with weight 0, or when
        /// every living origami reports ListoParaReandar during a regroup.
        /// </summary>
        private event EventHandler dk;

        public event EventHandler listosParaAtacar
        {
            add { dk += value; }
            remove { dk -= value; }
        }

        /// <summary>
        /// Invoked with true when LlenaEscuadron starts a wave and with false when filling ends.
        /// </summary>
        private DelegadoMoverGallina dl;

        public event DelegadoMoverGallina qElJapoHagaOrigamis
        {
            add { dl += value; }
            remove { dl -= value; }
        }

        /// <summary>
        /// Relays each Origami's OrigamiDownMiraPuntos, passing that origami as sender.
        /// </summary>
        private EventHandler dm;
        public event EventHandler OrigamiDownMiraPuntos
        {
            add { dm += value; }
            remove { dm -= value; }
        }

        private int numeroDisfraz = 0;
        /// <summary>
        /// Strength handed to origamis by ResetQueHayBoss and AumentaBajada; AumentaBajada keeps it
        /// at 4 or less, ResetQueHayBoss only increments it.
        /// </summary>
        private int fuerzaOrigamis = 1;

        /// <summary>
        /// When true, Update fills the AdaptaParaEscuadronAranas pattern instead of the weighted
        /// fill, skips enemy fire, and the six-argument Draw uses Disfraces.texOrigamiNormal in
        /// place of texChivato.
        /// </summary>
        private bool soloAranas;
        /// <summary>
        /// Screen limits checked against the left and right sentinels at the end of Update.
        /// </summary>
        private int MargenDrch = Posiciones.margenDrchEscuadron;
        private int MargenIzq = Posiciones.margenIzqEscuadron;

        /// <summary>
        /// Remaining fill weight of the current wave, exposed as Peso; each fill step lowers it and
        /// filling ends when it reaches 0.
        /// </summary>
        private int pesoOleada = 0;
        /// <summary>
        /// Base that the next LlenaEscuadron scales from; it keeps the wave's full weight while
        /// pesoOleada is used up.
        /// </summary>
        private int pesoAnteriorOleada = Posiciones.pesoInicialOleada;
        
        private int xIni = (int)Posiciones.posIniEscuadronOrigami.X;
        /// <summary>
        /// Placement cursor for InicializaPosicionEscuadron: xOri advances one separation per
        /// column and yOri returns to yIni after each column.
        /// </summary>
        private int xOri = (int)Posiciones.posIniEscuadronOrigami.X;

        private int yIni = (int)Posiciones.posIniEscuadronOrigami.Y;
        private int yOri = (int)Posiciones.posIniEscuadronOrigami.Y;

        private int sepXOrig = (int)Posiciones.separacionEntreOrigamis.X;
        private int sepYOrig = (int)Posiciones.separacionEntreOrigamis.Y;

        /// <summary>
        /// Fill state: reseteaParallenado arms it, llenando gates it, llenandoBasico is the ordered
        /// pass over all 30 cells, llenadoRandom the later random pass, and encontradoparallenar
        /// says the random pass has found a fillable cell and may wait for the interval.
        /// </summary>
        private bool llenando = false;
        private bool reseteaParallenado = false;
        private bool llenandoBasico = false;
        private bool llenadoRandom = false;
        /// <summary>
        /// While true, Update waits for all living origamis to regroup and skips the margin bounce
        /// checks.
        /// </summary>
        private bool mirando_A_verSiEstanTodosReagrupado = false;
        private bool encontradoparallenar = false;

        /// <summary>
        /// Enemy fire is rolled in Update only while this is true; LlenaEscuadron and Reagrupa turn
        /// it off and EchalosAndar turns it on.
        /// </summary>
        private bool sePuedeDisparar = false;

        /// <summary>
        /// Fill cursor: iLlenado is the column and advances fastest, jLlenado is the row.
        /// </summary>
        private int iLlenado = 0;
        private int jLlenado = 0;

        private float velocidadAnterior;
        private float nuevaVelocidad;

        /// <summary>
        /// Compared against rnd.Next results, so a larger value means more shots; LlenaEscuadron
        /// multiplies it each wave.
        /// </summary>
        private float probabilidadDisparoMalo = Posiciones.ProbabilidadInicialDisparos;
        private float probabilidadDisparoMaloAnterior = Posiciones.ProbabilidadInicialDisparos;

        /// <summary>
        /// Indexed [column, row]; foreach over it visits [0,0], [0,1], [0,2], [1,0] and so on,
        /// ending at [9,2].
        /// </summary>
        public Origami[,] arrayOrigamis = new Origami[Columnas, Filas];
        public List <DisparoMalos> listaDisparosMalos = new List<DisparoMalos>();

        private Texture2D texDisparoMalo;

        private Texture2D texOrigami;
        private Texture2D texOrigamiD1;
        private Texture2D texOrigamiD2;
        private Texture2D texOrigamiD3;
        private Texture2D texOrigamiD4;

        private Texture2D texPeligro;

        /// <summary>
        /// Indices of the current left, right and bottom sentinels; Update reads the left and right
        /// ones for the margins and DamePosY_DelCentinelaAbajo reads the bottom one.
        /// </summary>
        private int iCentIZQ, jCentiIZQ, iCentDrch, jCentDrch, iCentAbajo, jCentAbajo;

        /// <summary>
        /// Milliseconds gathered since the last fill step; it is zeroed after each step, so the
        /// ordered pass fills at most one cell per Update.
        /// </summary>
        private int tiempollenandoseINCR = 0;
        private int tiempoLlenado = 30;

        /// <summary>
        /// One generator shared by the fire rolls and the random fill picks.
        /// </summary>
        private Random rnd = new Random();
        

        /// <summary>
        /// Textures are stored before InicializaPosicionEscuadron because it passes them to each
        /// new Origami; the point relay is attached afterwards, to the origamis that call created.
        /// </summary>
        public EscuadronOrigamis(Texture2D texOrigami, Texture2D texDisparoMalo, Texture2D texPeligro, bool soloAranas, Texture2D texOrigamiD1, Texture2D texOrigamiD2, Texture2D texOrigamiD3, Texture2D texOrigamiD4)
        {
            this.soloAranas = soloAranas;
            this.texOrigami = texOrigami;
            this.texOrigamiD1 = texOrigamiD1;
            this.texOrigamiD2 = texOrigamiD2;
            this.texOrigamiD3 = texOrigamiD3;
            this.texOrigamiD4 = texOrigamiD4;
            this.texPeligro = texPeligro;
            this.texDisparoMalo = texDisparoMalo;
            InicializaPosicionEscuadron();
            this.soloAranas = soloAranas;
            foreach (Origami o in arrayOrigamis)
            {
                o.OrigamiDownMiraPuntos += new EventHandler(o_OrigamiDownMiraPuntos);
            }
            tiempoLlenado = Posiciones.tiempoLlenadoOleada(pesoOleada);
        }

        /// <summary>
        /// Constructor for soloAranas use: weight and previous weight start at 30, one per grid
        /// cell, so the ordered pass ends with Peso exactly 0; only the base texture is set and the
        /// other texture fields stay null.
        /// </summary>
        public EscuadronOrigamis(Texture2D texOrigami)
        {
            soloAranas = true;
            fuerzaOrigamis = 1;
            pesoAnteriorOleada = 30;
            pesoOleada = 30;
            this.texOrigami = texOrigami;
            InicializaPosicionEscuadron();
            foreach (Origami o in arrayOrigamis)
            {
                o.OrigamiDownMiraPuntos += new EventHandler(o_OrigamiDownMiraPuntos);
                // The same value ResetBajadaAranasYFuerza restores.
                o.BajadaenY = 10;
            }
        }

        /// <summary>
        /// Forwards a defeated origami's notice to OrigamiDownMiraPuntos listeners; nothing is
        /// raised if none are attached.
        /// </summary>
        void o_OrigamiDownMiraPuntos(object sender, EventArgs e)
        {
            if (dm != null)
                dm((Origami)sender, null);
        }

        /// <summary>
        /// pone los origamis de salida en sus posiciones
        /// </summary>
        public void InicializaPosicionEscuadron()
        {
            // Replaces the whole grid with new Origami objects, each subscribed to OrigamiDispara
            // so that its shots reach listaDisparosMalos.
            arrayOrigamis = new Origami[Columnas, Filas];
            for(int a = 0; a < Columnas; a++)
            {
                for (int b = 0; b < Filas; b++)
                {
                    // Example: on the first build, column 2, row 1 is placed at (xIni + 2 *
                    // sepXOrig, yIni + sepYOrig).
                    arrayOrigamis[a,b] = new Origami(new Vector2(xOri, yOri), texPeligro,texOrigami, texOrigamiD1,texOrigamiD2,texOrigamiD3,texOrigamiD4);
                    arrayOrigamis[a, b].OrigamiDispara += new EventHandler(EscuadronOrigamis_OrigamiDispara);
                    yOri += sepYOrig;
                }
                yOri = yIni;
                xOri += sepXOrig;
            }
            // These starting flags are cleared again by ReseteaCentinelas, which picks sentinels
            // among living origamis only.
            arrayOrigamis[0, 0].EsCentinelaIzq = true;
            arrayOrigamis[Columnas - 1, 0].EsCentinelaDerecho = true;
            ReseteaCentinelas();
        }

        /// <summary>
        /// evento que responde a un disparo por parte de un origami para que el escuadron cree un disparo malo
        /// </summary>
        private void EscuadronOrigamis_OrigamiDispara(object sender, EventArgs e)
        {
            // The shot starts at the origami's position and takes its EstadoOrigami value; a dead
            // origami raising the event adds nothing.
            Origami o = (Origami)sender;

            if (o.EstaVivo())
                listaDisparosMalos.Add(new DisparoMalos(texDisparoMalo, new Vector2(o.GetPosX(), o.GetPosY()), o.EstadoOrigami()));
        }

        /// <summary>
        /// Llena el escuadron siguiendo el peso que le da el parametro este nace de sumarle a la oleada anterior uno
        /// </summary>
        /// <param name="pesoPorcentaje">factor por el que se multiplica el peso de la oleada anterior</param>
        /// <param name="velocidadOleadaPorcentaje">factor por el que se multiplica la velocidad de los origamis</param>
        /// <param name="tasaDisparPorcentaje">factor por el que se multiplica la probabilidad de disparo</param>
        public void LlenaEscuadron(float pesoPorcentaje, float velocidadOleadaPorcentaje, float tasaDisparPorcentaje)
        {
            // Fire and any running fill stop here; the fill restarts on the next Update from cell
            // [0,0] because reseteaParallenado is set at the end.
            sePuedeDisparar = false;
            llenando = false;
            if (dl != null)
                dl(true);

            ReagrupaAPosIniDeTiron();

            // Example: previous weight 40 with pesoPorcentaje 1.5 gives 60; 500 with 1.2 gives
            // 600, which is capped to 570. The result also becomes the base for the following
            // wave.
            pesoOleada = (int)Math.Round(pesoAnteriorOleada * pesoPorcentaje);
            if (pesoOleada > 570)
                pesoOleada = 570;
            pesoAnteriorOleada = pesoOleada;

            // Speed is read from [0,0] and then written to every origami, so the grid keeps one
            // shared speed; e.g. 2 with factor 1.1 gives 2.2.
            velocidadAnterior = VelocidadDelEscuadron_emX();

            nuevaVelocidad = velocidadAnterior * velocidadOleadaPorcentaje;
            CambiaValocidadOrigamis(nuevaVelocidad);
           
            probabilidadDisparoMaloAnterior = probabilidadDisparoMalo;
            // Compounds wave after wave: starting at p, factor 1.2 gives 1.2p and then 1.44p.
            probabilidadDisparoMalo = probabilidadDisparoMaloAnterior * tasaDisparPorcentaje;
           
            reseteaParallenado = true;
        }

        /// <summary>
        /// llena el escuadron aleatoriamente hasta que le queden 0
        /// </summary>
        /// <param name="gameTime">tiempo de juego</param>
        /// <param name="posGallina">posicion de la gallina</param>
        public void Update(GameTime gameTime, Vector2 posGallina)
        {
            // Fire is rolled only while shooting is enabled, and never in soloAranas mode.
            if (sePuedeDisparar && !soloAranas)
            {
                //mira a ver si disparan todos, 15 para evitar el glitch de los huevos, viene del principio para hacerlo directamente en ataque de invasores
                if (DatosJugador.powCollected + DatosJugador.ammoCollected > 15)
                {
                    // Every origami rolls on its own, so more living origamis mean more shots
                    // overall; dead ones never fire.
                    foreach (Origami o in arrayOrigamis)
                    {
                        if (rnd.Next(0, ExcutinioDisparos) < probabilidadDisparoMalo)
                        {
                            if (o.EstaVivo())
                            {
                                o.ActivaPeligro();
                            }
                        }
                    }
                }
                else
                {
                    // With 15 pickups or fewer there is one roll per column, and only the living
                    // origami with the highest row index in it can fire; e.g.
                    // probabilidadDisparoMalo 90 gives each column 90 chances in 18000 per frame.
                    for (int i = 0; i < Columnas; i++)
                    {
                        if (rnd.Next(0, 18000) < probabilidadDisparoMalo)
                        {
                            int n = 0;
                            int p = -1;
                            for (n = 0; n < Filas; n++)
                            {
                                if (arrayOrigamis[i, n].Vivo)
                                {
                                    p = n;
                                }
                            }
                            // p stays -1 when the whole column is dead, so that column does not
                            // fire.
                            if (!(p < 0))
                                arrayOrigamis[i, p].ActivaPeligro();
                        }
                    }
                }

            }

            // Shots advance every frame, even while the grid is filling or regrouping.
            foreach (DisparoMalos disparo in listaDisparosMalos)
            {
                disparo.Update(gameTime);
            }


            //estas variables se quedan fuera por si se reinicia por algun error de referencia compartida
            if (reseteaParallenado)
            {
                // Starting state for the ordered pass, applied here so that each fill begins at
                // [0,0] with a zeroed timer on the frame after LlenaEscuadron.
                reseteaParallenado = false;
                iLlenado = 0;
                jLlenado = 0;
                llenando = true;
                llenandoBasico = true;
                llenadoRandom = false;
                mirando_A_verSiEstanTodosReagrupado = false;
                tiempollenandoseINCR = 0;
            }

            //miran a ver si esta el escuadron reagrupado
            if (mirando_A_verSiEstanTodosReagrupado)
            {
                // Dead origamis are ignored, so a grid with none alive counts as regrouped at
                // once.
                bool TMR = true;

                foreach (Origami o in arrayOrigamis)
                {
                    if (o.Vivo)
                    {
                        if (!o.ListoParaReandar())
                            TMR = false;
                    }
                }

                if (TMR)
                {
                    // echalos a andar es sin reagrupar
                    mirando_A_verSiEstanTodosReagrupado = false;
                    if (dk != null)
                    {
                        // The snap home and the event happen only when a listener exists; without
                        // one the flag is still cleared and the origamis stay where they stopped.
                        ReagrupaAPosIniDeTiron();
                        dk(this, null);
                    }
                }
            }

            //si esta llenando la oleada de arañas
            // pa mejorar la velocidad y q parpadee al destruirlo todo no se va actualizando a 33 ciclos de reloj si no que los lleno 
            // en un segundo para evitar parpadeos 
            if (llenando && soloAranas)
            {
                if (llenandoBasico)
                {
                    // A fixed 10 ms step; a frame of about 16 ms already meets it, so this pass
                    // fills one cell per frame.
                    tiempollenandoseINCR += gameTime.ElapsedGameTime.Milliseconds;
                    if (tiempollenandoseINCR >= 10)
                    {

                        // Weight drops for every cell, including the ones left empty, so a weight
                        // of 30 reaches 0 exactly at the end of the pass.
                        Peso--;

                        tiempollenandoseINCR = 0;
                        // Cells chosen by AdaptaParaEscuadronAranas are forced dead; the rest are
                        // raised with OrigamiUP(0), set alive and given the Tierzarana1 state.
                        if (AdaptaParaEscuadronAranas(iLlenado, jLlenado))
                        {
                            arrayOrigamis[iLlenado, jLlenado].EstadoOrigami1 = (int)Diferentes_Estados_Origami.Muerto;
                            arrayOrigamis[iLlenado, jLlenado].Vivo = false;
                        }
                        else
                        {
                            arrayOrigamis[iLlenado, jLlenado].OrigamiUP(0);
                            arrayOrigamis[iLlenado, jLlenado].Vivo = true;
                            arrayOrigamis[iLlenado, jLlenado].EstadoOrigami1 = (int)Diferentes_Estados_Origami.Tierzarana1;
                        }
                        iLlenado++;

                        // Wraps to the next row after column 9; the pass is over after row 2.
                        if (iLlenado >= Columnas)
                        {
                            iLlenado = 0;
                            jLlenado++;
                            if (jLlenado >= Filas)
                            {
                                llenandoBasico = false;
                                if (Peso > 0)
                                {
                                    llenadoRandom = true;
                                    ReseteaCentinelas();
                                }
                                // With weight 0 the fill ends: listeners get false, sentinels are
                                // rebuilt from the new pattern and listosParaAtacar is raised.
                                if (Peso == 0)
                                {
                                    if (dl != null)
                                        dl(false);
                                    llenadoRandom = false;

                                    ReseteaCentinelas();
                                    llenando = false;
                                    {
                                        if (dk != null)
                                            dk(this, null);
                                    }
                                }
                            }
                        }
                    }

                }
            }

            //si esta llenando la oleada normal
            if (llenando && !soloAranas)
            {
                if (llenandoBasico)
                {
                    tiempollenandoseINCR += gameTime.ElapsedGameTime.Milliseconds;
                    // The interval is recomputed from the remaining weight on each frame, so it
                    // follows Peso as it falls.
                    if (tiempollenandoseINCR >= Posiciones.tiempoLlenadoOleada(pesoOleada))
                    {

                        // Each ordered step uses one unit of weight and raises one cell with
                        // OrigamiUP(1); the full pass uses 30.
                        Peso--;

                        tiempollenandoseINCR = 0;
                        arrayOrigamis[iLlenado, jLlenado].OrigamiUP(1);
                        iLlenado++;

                        if (iLlenado >= Columnas)
                        {
                            iLlenado = 0;
                            jLlenado++;
                            if (jLlenado >= Filas)
                            {
                                llenandoBasico = false;

                                // Leftover weight carries on in the random pass; sentinels are
                                // refreshed first because the ordered pass has finished.
                                if (Peso > 0)
                                {
                                    llenadoRandom = true;
                                    ReseteaCentinelas();
                                }
                                //por si justo peso cae a 0
                                if (Peso == 0)
                                {
                                    if (dl != null)
                                        dl(false);
                                    llenadoRandom = false;

                                    ReseteaCentinelas();
                                    llenando = false;
                                    {
                                        if (dk != null)
                                            dk(this, null);
                                    }
                                }
                            }
                        }
                    }

                }
                // Random pass: while encontradoparallenar is false, each Update probes one random
                // cell with no waiting; once a cell whose EstadoOrigami is below 19 is raised,
                // later raises wait for the fill interval, and drawing a cell at 19 or more drops
                // back to probing.
                if (llenadoRandom)
                {
                    tiempollenandoseINCR += gameTime.ElapsedGameTime.Milliseconds;

                    if (tiempollenandoseINCR >= Posiciones.tiempoLlenadoOleada(pesoOleada) && encontradoparallenar)
                    {
                        tiempollenandoseINCR = 0;

                        int F = rnd.Next(0, Filas);
                        int C = rnd.Next(0, Columnas);

                        //miramos si esta lleno, si no lo esta lo rellenamos, si lo esta esperamos a encotrar uno que no lo este
                        if (arrayOrigamis[C, F].EstadoOrigami() < 19)
                        {
                            Peso--;
                            arrayOrigamis[C, F].OrigamiUP(1);
                        }
                        else
                        {
                            encontradoparallenar = false;
                        }

                        // Weight 0 ends the fill with the same two notifications as the ordered
                        // pass.
                        if (Peso == 0)
                        {
                            llenando = false;
                            if (dl != null)
                                dl(false);

                            if (dk != null)
                                dk(this, null);
                        }
                    }

                    // Also runs in the same Update straight after a failed timed pick, so the
                    // search resumes at once.
                    if (!encontradoparallenar)
                    {
                        
                        tiempollenandoseINCR = 0;

                        int F = rnd.Next(0, Filas);
                        int C = rnd.Next(0, Columnas);

                        //miramos si esta lleno, si no lo esta lo rellenamos, si lo esta esperamos a encotrar uno que no lo este
                        if (arrayOrigamis[C, F].EstadoOrigami() < 19)
                        {
                            Peso--;
                            encontradoparallenar = true;
                            arrayOrigamis[C, F].OrigamiUP(1);
                        }

                        if (Peso == 0)
                        {
                            llenando = false;
                            if (dl != null)
                                dl(false);

                            if (dk != null)
                                dk(this, null);
                        }
                    }
                }
            }

            //actualizamos los origamis 
            if (arrayOrigamis.Length != 0)
            {
                // Origamis update after the fill step, so a cell raised this frame is updated in
                // the same frame.
                foreach (Origami v in arrayOrigamis)
                {
                    v.Update(gameTime, posGallina);
                }
            }

            //si aun no estan reagrupados :D
            if (!mirando_A_verSiEstanTodosReagrupado)
            {
                // The right edge is the sentinel's x plus its width, so the grid turns once its
                // right side passes MargenDrch.
                if (arrayOrigamis[iCentDrch, jCentDrch].GetPosX() + arrayOrigamis[iCentDrch, jCentDrch].DimeTuAncho() > MargenDrch)
                {
                    foreach (Origami v in arrayOrigamis)
                    {
                        v.DatelaVueltaYBaja();
                    }
                }

                if (arrayOrigamis[iCentIZQ, jCentiIZQ].GetPosX() < MargenIzq)
                {
                    foreach (Origami v in arrayOrigamis)
                    {
                        v.DatelaVueltaYBaja();
                    }
                }
            }
        }

        /// <summary>
        /// draw del escuadron pasandole los origamis que son para decorar
        /// </summary>
        /// <param name="spriteBatch"></param>
        public void Draw(SpriteBatch spriteBatch, Texture2D texOri, Texture2D texChivato, Texture2D texturePop, Texture2D texPopDown, Texture2D cuadArdiendo)
        {
            // soloAranas mode draws with Disfraces.texOrigamiNormal in place of texChivato; shots
            // are drawn last, over the origamis, with texPopDown.
            if(!soloAranas)
            {
                if (arrayOrigamis.Length != 0)
                {
                    foreach (Origami v in arrayOrigamis)
                    {
                        v.Draw(spriteBatch, texChivato, texturePop, texPopDown, cuadArdiendo);
                    }
                }
            }
            else
            {
                if (arrayOrigamis.Length != 0)
                {
                    foreach (Origami v in arrayOrigamis)
                    {
                        v.Draw(spriteBatch, Disfraces.texOrigamiNormal, texturePop, texPopDown, cuadArdiendo);
                    }
                }
            } 
            foreach(DisparoMalos disparo in listaDisparosMalos)
            {
                disparo.Draw(spriteBatch, texPopDown);
            }
        }

        /// <summary>
        /// The same drawing without the soloAranas substitution.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D texChivato, Texture2D texturePop, Texture2D texPopDown, Texture2D cuadArdiendo)
        {
            if (arrayOrigamis.Length != 0)
            {
                foreach (Origami v in arrayOrigamis)
                {
                    v.Draw(spriteBatch, texChivato, texturePop, texPopDown, cuadArdiendo);
                }
            }
            foreach (DisparoMalos disparo in listaDisparosMalos)
            {
                disparo.Draw(spriteBatch, texPopDown);
            }
        }

        /// <summary>
        /// Live fill counter that the fill passes decrement, so after a completed fill it reads 0
        /// while PesoAnteriorOleada keeps the wave's weight.
        /// </summary>
        public int Peso
        {
            get { return pesoOleada; }
            set { pesoOleada = value; }
        }

        public int ArraySize()
        {
            return arrayOrigamis.Length;
        }

        public bool SePuedeDisparar
        {
            get { return sePuedeDisparar; }
            set { sePuedeDisparar = value; }
        }

        /// <summary>
        /// Each iteration overwrites temp, so the result comes from the last origami visited,
        /// [9,2].
        /// </summary>
        public string dameTaRec()
        {
            string temp = "";
            foreach(Origami o in arrayOrigamis)
            {
                temp = o.dametamanoRecPintar();
            }
            return temp;
        }

        public int DimeFilas()
        {
            return Filas;
        }

        public int DimeColumnas()
        {
            return Columnas;
        }

        public int PesoAnteriorOleada
        {
            get { return pesoAnteriorOleada; }
            set { pesoAnteriorOleada = value; }
        }

        /// <summary>
        /// Column first, then row, matching arrayOrigamis; indices out of range throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Origami this[int columna, int fila]
        {
            get { return arrayOrigamis[columna, fila]; }
            set { arrayOrigamis[columna, fila] = value; }
        }

        public bool Mirando_A_verSiEstanTodosReagrupado
        {
            get { return mirando_A_verSiEstanTodosReagrupado; }
            set { mirando_A_verSiEstanTodosReagrupado = value; }
        }

        /// <summary>
        /// Starts a regroup: fire stops and each origami is told to regroup; Update then raises
        /// listosParaAtacar once all living ones report ready.
        /// </summary>
        public void Reagrupa()
        {
            sePuedeDisparar = false;
            mirando_A_verSiEstanTodosReagrupado = true;
            foreach (Origami o in arrayOrigamis)
            {
                o.A_Reagrupaarrr();
            }
        }

        /// <summary>
        /// reagrupacion ilegal para saltarnos los parches de SOLO ARAÑAS cuando no corresponda
        /// </summary>
        public void ReagrupaAPosIniDeTiron()
        {
            // Instant version: each origami jumps to its start position, stops walking and loses
            // its fire and fire spread, with no waiting in Update.
            foreach (Origami o in arrayOrigamis)
            {
                o.ReagrupaAPosIniDeTiron();
                o.Andando = false;
                o.Ardiendo = false;
                o.PuedePropagarFuego = false;
            }
        }

        /// <summary>
        /// Sentinels are rebuilt first because origamis defeated since the last fill may include
        /// the old edge ones.
        /// </summary>
        public void EchalosAndar()
        {
            ReseteaCentinelas();
            sePuedeDisparar = true;
            foreach (Origami o in arrayOrigamis)
            {
                o.EchaloAndar();
            }
        }

        /// <summary>
        /// Scans columns from the right and rows from index 0, taking the first living origami; if
        /// none is alive, the stored indices keep their old values.
        /// </summary>
        public void BuscaNuevoCentinelaDerecho()
        {
            for (int i = Columnas-1; i >= 0; i--)
            {
                for(int j = 0; j < Filas; j++)
                {
                    if(arrayOrigamis[i,j].EstaVivo())
                    {
                        arrayOrigamis[i,j].EsCentinelaDerecho = true;
                        iCentDrch = i;
                        jCentDrch = j;
                        return;
                    }
                }   
            }
        }

        /// <summary>
        /// Mirror of the right-hand scan, starting from column 0.
        /// </summary>
        public void BuscaNuevoCentinelaIzquierdo()
        {
            for (int i = 0; i < Columnas; i++)
            {
                for (int j = 0; j < Filas; j++)
                {
                    if (arrayOrigamis[i, j].EstaVivo())
                    {
                        arrayOrigamis[i, j].EsCentinelaIzq = true;
                        iCentIZQ = i;
                        jCentiIZQ = j;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Scans rows from the highest index and, within each row, columns from the left.
        /// </summary>
        public void BuscaNuevoCentinelaAbajo()
        {
            for (int j = Filas-1; j >= 0; j--)
            {
                for (int i = 0; i < Columnas; i++)
                {
                    if (arrayOrigamis[i, j].EstaVivo())
                    {
                        arrayOrigamis[i, j].EsCentinelaAbajo = true;
                        iCentAbajo = i;
                        jCentAbajo = j;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Flags are cleared on every origami first, so only the three new picks carry them.
        /// </summary>
        public void ReseteaCentinelas()
        {
            foreach(Origami o in arrayOrigamis)
            {
                //la buena es tener origamis centinelas para chocar con la derecha izquierda y abajo
                o.EsCentinelaDerecho = false;
                o.EsCentinelaIzq = false;
                o.EsCentinelaAbajo = false;
            }
            BuscaNuevoCentinelaIzquierdo();
            BuscaNuevoCentinelaDerecho();
            BuscaNuevoCentinelaAbajo();
        }

        /// <summary>
        /// Stops at the first living origami; an all-dead grid returns true.
        /// </summary>
        public bool CompruebaSiHanMuertoTodos()
        {
            bool temp = true;
            foreach(Origami o in arrayOrigamis)
            {
                if(o.EstaVivo())
                {
                    temp = false;
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// With true it returns whether every origami is burning; with false, whether any is.
        /// Example: one burning among 30 gives false for true and true for false.
        /// </summary>
        public bool CompruebaSiEstanArdiendo(bool QQuieresSaber)
        {
            bool temp = QQuieresSaber;
            foreach(Origami o in arrayOrigamis)
            {
                if (o.Ardiendo == !QQuieresSaber)
                {
                    temp = !QQuieresSaber;
                    break;
                }
            }

            return temp;
        }

        private void CambiaValocidadOrigamis(float nuevaVelocidad)
        {
            foreach(Origami o in arrayOrigamis)
            {
                o.CambiaVelocidad(nuevaVelocidad);
            }
        }

        /// <summary>
        /// Reads [0,0] as the shared speed, which holds because CambiaValocidadOrigamis sets the
        /// same value on all of them.
        /// </summary>
        public float VelocidadDelEscuadron_emX()
        {
            return arrayOrigamis[0, 0].VelocidadOrigami;
        }

        /// <summary>
        /// Uses the indices from the last BuscaNuevoCentinelaAbajo that found a living origami;
        /// they are [0,0] until one is found.
        /// </summary>
        public int DamePosY_DelCentinelaAbajo()
        {
            return arrayOrigamis[iCentAbajo, jCentAbajo].GetPosY();
        }

        public bool SoloAranas
        {
            get { return soloAranas; }
            set { soloAranas = value;}
        }

        /// <summary>
        /// reseteo basico a partida2 o new game
        /// </summary>
        public void ReseteaParametrosEscuadronParaNewGame()
        {
            // Lighter reset: only weights, the speed of every origami and the fire odds; fill
            // flags, regroup state and strength are left as they are.
            pesoOleada = 0;
            pesoAnteriorOleada = Posiciones.pesoInicialOleada;
            float velocidadAnterior = Posiciones.velocidadinicialOleada;
            float nuevaVelocidad = Posiciones.velocidadinicialOleada;
            CambiaValocidadOrigamis(nuevaVelocidad);
            probabilidadDisparoMalo = Posiciones.ProbabilidadInicialDisparos;
        }

        /// <summary>
        /// este es el reseteo completo
        /// </summary>
        internal void ResetNewGame()
        {
            // Full reset: snaps the grid home, stops every fill and regroup state, and restores
            // the starting weight, fire odds, speed and strength 1 on each origami.
            ReagrupaAPosIniDeTiron();

            //es necesario para rellenar stars escuadron de 0 sin peso hasta el peso que le corresponda
            llenando = false;
            reseteaParallenado = false;
            llenandoBasico = false;
            llenadoRandom = false;
            mirando_A_verSiEstanTodosReagrupado = false;
            encontradoparallenar = false;

            sePuedeDisparar = false;

            // pesoOleada 0 with the starting previous weight makes the next LlenaEscuadron scale
            // from the initial weight.
            pesoAnteriorOleada = Posiciones.pesoInicialOleada;
            pesoOleada = 0;

            probabilidadDisparoMalo = Posiciones.ProbabilidadInicialDisparos;
            probabilidadDisparoMaloAnterior = Posiciones.ProbabilidadInicialDisparos;

            velocidadAnterior = Posiciones.velocidadinicialOleada;
            nuevaVelocidad = Posiciones.velocidadinicialOleada;
            CambiaValocidadOrigamis(Posiciones.velocidadinicialOleada);

            foreach(Origami o in arrayOrigamis)
            {
                o.CambiaFuerza(1);
            }

        }

        /// <summary>
        /// Returns true for cells left empty in soloAranas mode: columns 0-2 and 7-9 in rows 0 and
        /// 2, and 0-1 and 8-9 in row 1. That leaves 14 cells filled: columns 3-6 in rows 0 and 2,
        /// and columns 2-7 in row 1.
        /// </summary>
        private bool AdaptaParaEscuadronAranas(int i, int j)
        {
            if (j == 0)
            {
                if (i == 0 || i == 1 || i == 2 || i == 7 || i == 8 || i == 9)
                    return true;
            }
            
            if(j == 1)
            {
                if (i == 0 || i == 1 || i == 8 || i == 9)
                    return true;
            }
            
            if(j == 2)
            {
                if (i == 0 || i == 1 || i == 2 || i == 7 || i == 8 || i == 9)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// reseteo del escuadron cuando hay boss, subiendo la fuerza de los origamis
        /// </summary>
        public void ResetQueHayBoss()
        {
            // Same reset as ResetNewGame, except that the previous weight becomes 30 and strength
            // rises.
            ReagrupaAPosIniDeTiron();

            //es necesario para rellenar stars escuadron de 0 sin peso hasta el peso que le corresponda
            llenando = false;
            reseteaParallenado = false;
            llenandoBasico = false;
            llenadoRandom = false;
            mirando_A_verSiEstanTodosReagrupado = false;
            encontradoparallenar = false;

            sePuedeDisparar = false;

            pesoAnteriorOleada = 30;
            pesoOleada = 0;
            
            probabilidadDisparoMalo = Posiciones.ProbabilidadInicialDisparos;
            probabilidadDisparoMaloAnterior = Posiciones.ProbabilidadInicialDisparos;
            
            velocidadAnterior = Posiciones.velocidadinicialOleada;
            nuevaVelocidad = Posiciones.velocidadinicialOleada;
            
            CambiaValocidadOrigamis(Posiciones.velocidadinicialOleada);

            // The notice gets the value before the increment; e.g. fuerzaOrigamis 1 shows 1 and
            // the origamis then get 2.
            AvisosGUIFlechasTexto.OrigamisUP(fuerzaOrigamis);
            fuerzaOrigamis ++;

            foreach (Origami o in arrayOrigamis)
            {
                o.CambiaFuerza(fuerzaOrigamis);
            }
        }

        /// <summary>
        /// Each origami gets the current strength before the increment and its BajadaenY grows by
        /// 0.5; starting from 1, successive calls apply 1, 2, 3, 4, 4.
        /// </summary>
        internal void AumentaBajada()
        {
            foreach (Origami o in arrayOrigamis)
            {
                o.CambiaFuerza(fuerzaOrigamis);
                o.BajadaenY += 0.5f;
            }
            fuerzaOrigamis++;
            if (fuerzaOrigamis >= 4)
                fuerzaOrigamis = 4;

        }

        /// <summary>
        /// Restores strength 1 and the BajadaenY of 10 set by the soloAranas constructor;
        /// fuerzaOrigamis itself is not changed here.
        /// </summary>
        internal void ResetBajadaAranasYFuerza()
        {
            foreach (Origami o in arrayOrigamis)
            {
                o.CambiaFuerza(1);
                o.BajadaenY = 10;
            }
        }

        /// <summary>
        /// Kills every living origami, playing a pop-down animation and sound at its position
        /// before OrigamiDown(3, false).
        /// </summary>
        internal void DestruyelostodosApelo()
        {
            foreach(Origami o in arrayOrigamis)
            {
                if(o.Vivo)
                {
                    AvisosGUIFlechasTexto.PopDownAnimacion(new Vector2(o.GetPosX(), o.GetPosY()));
                    Music.PopDownOrigami(3);
                    o.OrigamiDown(3, false);
                    o.Vivo = false;
                }
            }
        }

        /// <summary>
        /// Silent variant: living origamis are marked Muerto and not alive, with no animation,
        /// sound or OrigamiDown.
        /// </summary>
        internal void DestruyelostodosApelo(bool total)
        {
            foreach (Origami o in arrayOrigamis)
            {
                if (o.Vivo)
                {
                    o.EstadoOrigami1 = (int)Diferentes_Estados_Origami.Muerto;
                    o.Vivo = false;
                }
            }
        }
    }
}

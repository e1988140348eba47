/*
 * Drives a spider boss as a per-frame state machine, plus the spit projectile it fires. The boss
 * starts hanging (Colgada), where it alternates two feeding frames, spits at random while one face
 * frame shows, and after a delay fills a squadron of origamis. The squadron's listosParaAtacar
 * event marks it active. Once all of its members are dead the spider switches to jumping
 * (Saltando), bouncing between the walls on a cosine arc and spitting straight down; after three
 * wall hits it climbs (Subiendo) back to its start height and hangs again. Each QuitaVida call
 * costs one life and flashes the body red; at zero life it falls (Muriendo) until off the bottom,
 * then sets Vivo false and raises muerto. Escupitajo moves one spit at constant velocity while
 * spinning it and pulsing its zoom, and exposes a collision box sized by that zoom.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Este boss es una arana, que se mueve siempre saltando. Se quedara colgada de una tela 
    /// de araña para escupir cosas contra nosotros. Si escupe un escupitajo y le da a nosotros 
    /// nos reducira la velociad. Cuando aparezca invadido verde , aparecera el escuadron de 
    /// arañas que hay en Apelo.
    /// </summary>
    public class BossArana : Boss
    {
        /// <summary>
        /// Right X limit for the jump; on reaching it X is clamped to one pixel less and the
        /// horizontal speed is reversed.
        /// </summary>
        private const int TopeParedDrch = 1040;
        /// <summary>
        /// Milliseconds the red hit overlay stays on after QuitaVida sets impacta.
        /// </summary>
        private const int TiempoEnRojo = 300;

        private const int tasaFramePatas = 4;
        private const int tasaFrameCara = 1;
        /// <summary>
        /// Milliseconds between the two feeding frames while hanging; spitting only happens during
        /// one of them.
        /// </summary>
        private const int tasaFrameSorbiendo = 1800;
        /// <summary>
        /// Spit chance per update while hanging, out of 1000, so 40 gives 4% on each eligible
        /// update.
        /// </summary>
        private const int TASAESCUPIR = 40;
        /// <summary>
        /// Spit chance per update while jumping, out of 1000, so 10 gives 1%.
        /// </summary>
        private const int TASAESCUPIRSaltando = 10;

        private enum EstadoArana { Saltando, Colgada, Volviendo, Subiendo, Muriendo };

        public Texture2D texBase;
        public Texture2D texPatas;
        public Texture2D texCara;
        public Texture2D texHilo;
        public Texture2D texEscupitajo;

        public EscuadronOrigamis escuadronAranas;

        /// <summary>
        /// Backing delegate for muerto, invoked once the death fall has finished.
        /// </summary>
        private EventHandler bt;
        public event EventHandler muerto
        {
            // Lock-free subscribe: reads the current delegate, builds the combined one, and
            // retries if another thread replaced bt between the read and the CompareExchange.
            add
            {
                EventHandler manejador;
                EventHandler nuevoDelegado;

                do
                {
                    manejador = bt;
                    nuevoDelegado = (EventHandler)Delegate.Combine(manejador, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref bt, nuevoDelegado,
                       manejador) != (object)manejador);
            }
            // Same retry loop as add, but removing the handler.
            remove
            {
                EventHandler manejador;
                EventHandler nuevoDelegado;

                do
                {
                    manejador = bt;
                    nuevoDelegado = (EventHandler)Delegate.Remove(manejador, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref bt, nuevoDelegado,
                       manejador) != (object)manejador);
            }
        }

        private Texture2D texOrigami;
        private Texture2D texPop;
        private Texture2D texPopDown;
        private Texture2D cuadArdiendo;
        
        private bool impacta = false;
        private bool mostarmosTuto = false;

        /// <summary>
        /// Backing delegate for origamiImpactadoSumaPuntos, invoked whenever a squadron origami
        /// reports it went down.
        /// </summary>
        private OrigamiImpactadoSumaPuntos bu;
        public event OrigamiImpactadoSumaPuntos origamiImpactadoSumaPuntos
        {
            add
            {
                OrigamiImpactadoSumaPuntos manejador;
                OrigamiImpactadoSumaPuntos nuevoDelegado;

                do
                {
                    manejador = bu;
                    nuevoDelegado = (OrigamiImpactadoSumaPuntos)Delegate.Combine(manejador, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref bu, nuevoDelegado,
                       manejador) != (object)manejador);
            }
            remove
            {
                OrigamiImpactadoSumaPuntos manejador;
                OrigamiImpactadoSumaPuntos nuevoDelegado;

                do
                {
                    manejador = bu;
                    nuevoDelegado = (OrigamiImpactadoSumaPuntos)Delegate.Remove(manejador, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref bu, nuevoDelegado,
                       manejador) != (object)manejador);
            }
        }

        int increaseTiempoTuto = 0;
        /// <summary>
        /// Tutorial display time in milliseconds, counted in Update from the moment Initialize
        /// enables it.
        /// </summary>
        int TiempoTuto = 4000;

        /// <summary>
        /// Current face frame, drawn from texCara; the states and the spit timer swap it by
        /// assigning one of the fixed 160x160 cells below.
        /// </summary>
        Rectangle recCara = new Rectangle(320, 0, 160, 160);
        Rectangle recCara1 = new Rectangle(0, 0, 160, 160);
        Rectangle recCara2 = new Rectangle(160, 0, 160, 160);
        Rectangle recCara3 = new Rectangle(320, 0, 160, 160);
        Rectangle recCara4 = new Rectangle(480, 0, 160, 160);
        Rectangle recCara5 = new Rectangle(640, 0, 160, 160);
        Rectangle recCara6 = new Rectangle(800, 0, 160, 160);

        /// <summary>
        /// Current leg frame, a 300x260 cell of texPatas. Comparisons such as recPatas == recPatas3
        /// use Rectangle value equality, so this initializer already counts as recPatas3.
        /// </summary>
        Rectangle recPatas = new Rectangle(600, 0, 300, 260);
        Rectangle recPatas1 = new Rectangle(0, 0, 300, 260);
        Rectangle recPatas2 = new Rectangle(300, 0, 300, 260);
        Rectangle recPatas3 = new Rectangle(600, 0, 300, 260);
        Rectangle recPatas4 = new Rectangle(900, 0, 300, 260);
        Rectangle recPatas5 = new Rectangle(1200, 0, 300, 260);

        Vector2 posArana = Posiciones.PosIniArana;
        /// <summary>
        /// Only X is used, as horizontal pixels per update while jumping; its sign flips at each
        /// wall. Y is computed from a cosine instead.
        /// </summary>
        Vector2 velocidadCayendo = new Vector2(2.75f, 10);

        Random rnd = new Random();

        public List<Escupitajo> listaEscupitajos = new List<Escupitajo>();
        /// <summary>
        /// Reused for every DameRectangulosColisionMalo call.
        /// </summary>
        List<Rectangle> listaRecDevolver = new List<Rectangle>();

        bool escupiendo = false;
        int increaseDejaEscupir = 0;
        /// <summary>
        /// Bounds in milliseconds of the spit face animation: face 5 between A and B, face 6
        /// between B and C, and the hanging frames are restored after C.
        /// </summary>
        int tiempoEscupiedoA = 150;
        int tiempoEscupiedoB = 300;
        int tiempoEscupiedoC = 450;

        /// <summary>
        /// Counts Update calls, not milliseconds, since the spider last started hanging.
        /// </summary>
        int increaseColgada = 0;

        bool escuadronHecho = false;
        /// <summary>
        /// Update calls spent hanging before the squadron is launched, for example two seconds at
        /// 60 updates per second.
        /// </summary>
        int TiempoHacerEscuadron = 120;

        int increaseImpacta = 0;

        /// <summary>
        /// Hits the boss can take; each QuitaVida removes one.
        /// </summary>
        int vida = 25;

        int increaseAnimacionPatas = 0;
        int increaseAnimacionSorber = 0;
        int increaseAnimacionCara = 0;

        EstadoArana estado = EstadoArana.Colgada;
        /// <summary>
        /// Wall bounces in the current jump phase; three of them end the jump.
        /// </summary>
        int contadorToquesPared = 0;
        /// <summary>
        /// Extra downward offset that grows by one per jump update up to 149, so the arc sinks
        /// gradually during the first 149 updates.
        /// </summary>
        int incrementoAuxYSaltando = 0;
        /// <summary>
        /// Set only when the squadron reports it is ready to attack, so the all-dead check cannot
        /// end the hanging phase before the squadron has launched.
        /// </summary>
        bool estaActivoEscuadron = false;

        float pesoEscuadron = 1f;
        float velocidadEscuadron = 1.75f;

        bool sonadoMuerto = false;

        /// <summary>
        /// Keeps the textures needed to draw the squadron and hooks the squadron's ready and
        /// scoring events. The texChivato parameter is not stored; Draw reads the Disfraces
        /// textures instead.
        /// </summary>
        public BossArana(Texture2D texOrigami, Texture2D texChivato, Texture2D texturePop, Texture2D texPopDown, Texture2D cuadArdiendo)
        {
            this.texOrigami = texOrigami;
            this.texPop = texturePop;
            this.texPopDown = texPopDown;
            this.cuadArdiendo = cuadArdiendo;
            escuadronAranas = new EscuadronOrigamis(Disfraces.texOrigamiNormal);
            escuadronAranas.listosParaAtacar += new EventHandler(escuadronAranas_listosParaAtacar);
            escuadronAranas.OrigamiDownMiraPuntos += escuadronAranas_OrigamiDownMiraPuntos;
        }

        /// <summary>
        /// Forwards a downed squadron origami to origamiImpactadoSumaPuntos, passing the origami as
        /// sender and true.
        /// </summary>
        void escuadronAranas_OrigamiDownMiraPuntos(object sender, EventArgs e)
        {
            Origami miOri = (Origami)sender;
            bu(miOri, true);
        }

        /// <summary>
        /// Starts the squadron moving and marks it active.
        /// </summary>
        private void escuadronAranas_listosParaAtacar(object sender, EventArgs e)
        {
            estaActivoEscuadron = true;
            escuadronAranas.EchalosAndar();
        }

        /// <summary>
        /// The tutorial is shown only while the player has never beaten this boss. The method
        /// resets position and state to hanging, resets the squadron's speed and its descent, and
        /// revives the boss. velocidadEscuadron is set to 1.8, which replaces the 1.75 field
        /// initializer.
        /// </summary>
        public override void Initialize()
        {
            if (DatosJugador.VecesGanadoArana == 0)
                mostarmosTuto = true;
            recCara = recCara1;
            posArana = Posiciones.PosIniArana;
            estado = EstadoArana.Colgada;
            pesoEscuadron = 1f;
            velocidadEscuadron = 1.8f;
            escuadronAranas.ResetBajadaAranasYFuerza();
            Vivo = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (Vivo)
            {
                // Counts elapsed milliseconds while the tutorial is visible and hides it after
                // more than 4000.
                if (mostarmosTuto)
                {
                    increaseTiempoTuto += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoTuto > TiempoTuto)
                    {
                        increaseTiempoTuto = 0;
                        mostarmosTuto = false;
                    }
                }

                switch (estado)
                {
                    // Toggles the leg frames every 250 ms and the face frames every 1000 ms, but
                    // only while they hold frames 1 or 2, which the switch into jumping
                    // guarantees.
                    case EstadoArana.Saltando:
                        increaseAnimacionPatas += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseAnimacionPatas >= 250)
                        {
                            increaseAnimacionPatas = 0;
                            if (recPatas == recPatas1)
                            {
                                recPatas = recPatas2;
                            }
                            else if (recPatas == recPatas2)
                            {
                                recPatas = recPatas1;
                            }
                        }
                        increaseAnimacionCara += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseAnimacionCara >= 1000)
                        {
                            increaseAnimacionCara = 0;
                            if (recCara == recCara1)
                            {
                                recCara = recCara2;
                            }
                            else if (recCara == recCara2)
                            {
                                recCara = recCara1;
                            }
                        }
                        posArana.X += velocidadCayendo.X;

                        if (incrementoAuxYSaltando < 149)
                            incrementoAuxYSaltando++;
                        // Vertical arc of 250 pixels either side of the start height plus the
                        // sinking offset. A cycle takes about 3.3 seconds (2π/1.9) and follows
                        // total game time, so the phase is not reset between jumps.
                        posArana.Y = (float)((Math.Cos(gameTime.TotalGameTime.TotalSeconds * 1.9) * 250d) + Posiciones.PosIniArana.Y + incrementoAuxYSaltando);

                        // The X range is -50 to 1039. At 2.75 pixels per update, one crossing
                        // takes about 396 updates.
                        if (posArana.X >= TopeParedDrch)
                        {
                            posArana.X = TopeParedDrch - 1;
                            velocidadCayendo.X *= -1;
                            contadorToquesPared++;
                        }
                        if (posArana.X < -50)
                        {
                            posArana.X = -50;
                            velocidadCayendo.X *= -1;
                            contadorToquesPared++;
                        }

                        // After the third bounce the sinking offset is reset and the spider climbs
                        // back.
                        if (contadorToquesPared >= 3)
                        {
                            estado = EstadoArana.Subiendo;
                            contadorToquesPared = 0;
                            incrementoAuxYSaltando = 0;
                        }

                        if (rnd.Next(0, 1000) < TASAESCUPIRSaltando)
                        {
                            // A jump spit uses type 0 and falls straight down from 150/200 pixels
                            // inside the body's top-left corner.
                            listaEscupitajos.Add(new Escupitajo(texEscupitajo, new Vector2(posArana.X + 150, posArana.Y + 200), 0));
                            Music.AranaEscupe();
                        }
                        break;
                    // The feeding frames toggle every 1800 ms between leg/face 3 and leg/face 4.
                    // After Initialize the face is frame 1, so spitting starts only once the
                    // toggle has reached face 3 again.
                    case EstadoArana.Colgada:
                        increaseAnimacionSorber += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseAnimacionSorber >= tasaFrameSorbiendo)
                        {
                            increaseAnimacionSorber = 0;
                            if (recPatas == recPatas3)
                            {
                                recPatas = recPatas4;
                                recCara = recCara4;
                            }
                            else if (recPatas == recPatas4)
                            {
                                recPatas = recPatas3;
                                recCara = recCara3;
                            }
                        }
                        increaseColgada++;

                        // The squadron is filled once per hanging phase, and each fill raises its
                        // speed by 0.0005 and its descent. escuadronHecho is cleared only when the
                        // spider finishes climbing.
                        if (increaseColgada > TiempoHacerEscuadron && !escuadronHecho)
                        {
                            escuadronHecho = true;
                            escuadronAranas.LlenaEscuadron(pesoEscuadron, velocidadEscuadronInc(), 0f);
                            escuadronAranas.AumentaBajada();
                        }

                        if (recCara == recCara3)
                        {
                            if (rnd.Next(0, 1000) < TASAESCUPIR)
                            {
                                // Hanging spits pick type 0, 1 or 2 at random, which is straight
                                // down or a sideways drift of 4 or 2 pixels per update.
                                listaEscupitajos.Add(new Escupitajo(texEscupitajo, new Vector2(posArana.X + 150, posArana.Y + 200), rnd.Next(0, 3)));
                                Music.AranaEscupe();
                            }
                        }
                        break;
                    // Rises 10 pixels per update to the start height, then resets to hanging with
                    // face/leg frame 3 and restarts the squadron delay.
                    case EstadoArana.Subiendo:
                        if (posArana.Y > Posiciones.PosIniArana.Y)
                            posArana.Y -= 10;
                        if (posArana.Y <= Posiciones.PosIniArana.Y)
                        {
                            estado = EstadoArana.Colgada;
                            recPatas = recPatas3;
                            recCara = recCara3;
                            escuadronHecho = false;
                            increaseColgada = 0;
                        }
                        break;
                    // Falls 10 pixels per update with fixed frames. Once Y reaches 1500 the boss
                    // is marked dead and muerto is raised, which also stops this state block on
                    // later updates.
                    case EstadoArana.Muriendo:
                        if (posArana.Y < 1500)
                        {
                            recPatas = recPatas2;
                            recCara = recCara1;
                            posArana.Y += 10;
                        }
                        else
                        {
                            Vivo = false;
                            bt(this, null);
                        }
                        break;
                    default:
                        break;
                }

                // Jumping starts only when the squadron was launched and has been wiped out. The
                // flag is cleared so this does not fire again until the next launch.
                if (escuadronAranas.CompruebaSiHanMuertoTodos() && estaActivoEscuadron)
                {
                    estado = EstadoArana.Saltando;
                    estaActivoEscuadron = false;
                    recCara = recCara1;
                    recPatas = recPatas1;
                }

                // Runs on every update while life is zero or less, so it forces Muriendo each
                // time, even over the line above. The death sound is guarded so it plays once; the
                // squadron is destroyed and all spits are removed.
                if (vida <= 0)
                {
                    if (!sonadoMuerto)
                    {
                        sonadoMuerto = true;
                        Music.MuerteArana();
                    }
                    estado = EstadoArana.Muriendo;
                    recCara = recCara5;
                    escuadronAranas.DestruyelostodosApelo();
                    listaEscupitajos.Clear();
                }

            }
            // The red flash timer keeps running even after the boss is dead.
            if (impacta)
            {
                increaseImpacta += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseImpacta >= TiempoEnRojo)
                {
                    increaseImpacta = 0;
                    impacta = false;
                }
            }

            // The squadron and spits keep updating every frame whatever the boss state, with a
            // fixed (-1000,-1000) vector passed to the squadron.
            escuadronAranas.Update(gameTime, new Vector2(-1000,-1000));
            foreach (Escupitajo miEscupitajo in listaEscupitajos)
            {
                miEscupitajo.Update(gameTime);
            }

            // Plays the timed spit face sequence and then restores the hanging face or the first
            // jump legs, resetting the timer.
            if (escupiendo)
            {
                increaseDejaEscupir += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseDejaEscupir > tiempoEscupiedoA && increaseDejaEscupir < tiempoEscupiedoB)
                {
                    recCara = recCara5;
                    if (estado == EstadoArana.Colgada)
                    {
                        recPatas = recPatas5;
                    }
                }
                if (increaseDejaEscupir > tiempoEscupiedoB && increaseDejaEscupir < tiempoEscupiedoC)
                {
                    recCara = recCara6;
                }
                if (increaseDejaEscupir > tiempoEscupiedoC)
                {
                    if (estado == EstadoArana.Colgada)
                    {
                        recCara = recCara3;
                    }
                    if (estado == EstadoArana.Saltando)
                        recPatas = recPatas1;
                    escupiendo = false;
                    increaseDejaEscupir = 0;
                }
            }
        }

        /// <summary>
        /// Raises the stored squadron speed by 0.0005 and returns the new value, for example from
        /// 1.8 to 1.8005 on the first fill after Initialize.
        /// </summary>
        private float velocidadEscuadronInc()
        {
            return velocidadEscuadron = velocidadEscuadron + 0.0005f;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draws, from back to front, the thread 670 pixels above the body, the base, the legs
            // and the face. While hanging on the left side (X below 600) the legs are mirrored.
            if (Vivo)
            {
                spriteBatch.Draw(texHilo, new Vector2(posArana.X, posArana.Y - 670), Color.White);
                spriteBatch.Draw(texBase, posArana, Color.White);
                if (estado == EstadoArana.Colgada)
                {
                    if (posArana.X < 600)
                        spriteBatch.Draw(texPatas, posArana, recPatas, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 1f);
                    else
                        spriteBatch.Draw(texPatas, posArana, recPatas, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else
                {
                    spriteBatch.Draw(texPatas, posArana, recPatas, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                spriteBatch.Draw(texCara, new Vector2(posArana.X + 60, posArana.Y + 100), recCara, Color.White);

                // On a recent hit or while dying, the same parts are drawn again in red with alpha
                // 90 over the normal sprites, using the same mirroring rule.
                if (impacta || estado == EstadoArana.Muriendo)
                {
                    spriteBatch.Draw(texBase, posArana, new Color(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90));
                    if (estado == EstadoArana.Colgada)
                    {
                        if (posArana.X < 600)
                            spriteBatch.Draw(texPatas, posArana, recPatas, new Color(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90), 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 1f);
                        else
                            spriteBatch.Draw(texPatas, posArana, recPatas, new Color(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90), 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                    }
                    else
                        spriteBatch.Draw(texPatas, posArana, recPatas, new Color(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90), 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);

                    spriteBatch.Draw(texCara, new Vector2(posArana.X + 60, posArana.Y + 100), recCara, new Color(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90));
                   
                }

                escuadronAranas.Draw(spriteBatch, Disfraces.texOrigamiNormal, 
                    Disfraces.texChivato, texPop, texPopDown, cuadArdiendo);

                foreach (Escupitajo miEscupitajo in listaEscupitajos)
                {
                    miEscupitajo.Draw(spriteBatch);
                }

                // Tutorial legend drawn at fixed screen positions while mostarmosTuto is set.
                if(mostarmosTuto)
                {
                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(380, 100), 28, 0.5f, Color.White, 0f);
                        spriteBatch.Draw(Disfraces.texMunecoArana, new Vector2(420, 100), Color.White);
                        MiDrawString.DrawString(spriteBatch, "Weak Point.", new Vector2(480, 100), 28, 0.5f, Color.White, 0f);

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(380, 200), 28, 0.5f, Color.White, 0f);
                        spriteBatch.Draw(Disfraces.texMunecoArana, new Vector2(420, 200), Color.White);
	                    MiDrawString.DrawString(spriteBatch, "and", new Vector2(480, 200), 28, 0.5f, Color.White, 0f);
                        spriteBatch.Draw(Disfraces.texOrigamiNormal, new Rectangle(570, 178, 80, 80), new Rectangle(0,360,120,120), Color.White);
                        MiDrawString.DrawString(spriteBatch, "Hurt you.", new Vector2(650, 200), 28, 0.5f, Color.White, 0f);

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(380, 300), 28, 0.5f, Color.White, 0f);
                        spriteBatch.Draw(texEscupitajo,new Vector2(445,315),null,Color.White,0f,new Vector2(texEscupitajo.Width / 2,texEscupitajo.Height/2),0.37f,SpriteEffects.None,0);
                        MiDrawString.DrawString(spriteBatch, "will make you slower.", new Vector2(475, 300), 28, 0.5f, Color.White, 0f);
                }
            }
        }

        /// <summary>
        /// Removes one life and starts the red flash before running the base class logic.
        /// </summary>
        public override void QuitaVida()
        {
            vida--;
            impacta = true;
            base.QuitaVida();
        }

        public override bool Vivo
        {
            get
            {
                return base.Vivo;
            }
            set
            {
                base.Vivo = value;
            }
        }

        /// <summary>
        /// Returns the single body hit box, offset (60,15) from the position and 170x215 in size,
        /// or an empty list while dying. The same list instance is cleared and refilled on each
        /// call, so callers should not keep it between calls.
        /// </summary>
        public override List<Rectangle> DameRectangulosColisionMalo()
        {
            listaRecDevolver.Clear();
            if(estado!=EstadoArana.Muriendo)
                listaRecDevolver.Add(new Rectangle((int)(posArana.X + 60), (int)(posArana.Y + 15), 170, 215));
            return listaRecDevolver;
        }
    }

    /// <summary>
    /// Clase especial para Boss arañas, es el escupitajo de araña que ralentiza al personaje
    /// </summary>
    public class Escupitajo
    {
        /// <summary>
        /// Advanced by π/6 on every update and applied around the texture centre.
        /// </summary>
        private float rotacion;
        private Texture2D texEscupitajo;

        /// <summary>
        /// Posicion actual del escupitajo
        /// </summary>
        private Vector2 pos;

        /// <summary>
        /// Velocidad del escupitajo actual
        /// </summary>
        private Vector2 velocidad;

        /// <summary>
        /// Only stops movement and drawing; rotation and zoom keep changing while it is false.
        /// </summary>
        public bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }
        private bool vivo = true;

        /// <summary>
        /// Current scale. It moves by incrZoom each update and reverses direction once it leaves
        /// the 0.6–0.8 range, so it overshoots each bound by one step.
        /// </summary>
        private float zoom = .7f;
        private float maxZoom = 0.8f;
        private float minZoom = 0.6f;
        private float incrZoom = 0.005f;

        /// <summary>
        /// Direction is +1, or -1 when spawned with X above 1000, so spits from the right side
        /// drift left. Every type falls 5 pixels per update. Example: X 1100 with type 1 gives
        /// velocity (-4,5). An unlisted type leaves velocity at zero.
        /// </summary>
        public Escupitajo(Texture2D texEscupitajo, Vector2 pos, int tipoEscupitajo)
        {
            this.texEscupitajo = texEscupitajo;
            this.pos = pos;
            int incrementoAuxVelocidad = 1;
            if (pos.X > 1000)
            {
                incrementoAuxVelocidad *= -1;
            }
            switch (tipoEscupitajo){
                case 0:
                    velocidad = new Vector2(0, 5);
                    break;
                case 1:
                    velocidad = new Vector2(4 * incrementoAuxVelocidad, 5);
                    break;
                case 3:
                    velocidad = new Vector2(7 * incrementoAuxVelocidad, 5);
                    break;
                case 2:
                    velocidad = new Vector2(2 * incrementoAuxVelocidad, 5);
                    break;
            }
        }

        /// <summary>
        /// Moves by velocity per update, not per elapsed time, so speed depends on the update rate.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (vivo)
                pos += velocidad;
            rotacion += (float)Math.PI / 6; //rotamos 30 º cada upfate
            
            // Starting at 0.7 and rising by 0.005, zoom passes 0.8 after about 21 updates and then
            // starts shrinking.
            zoom += incrZoom;
            if (zoom > maxZoom || zoom < minZoom)
            {
                incrZoom *= -1;
            }
        }

        public void Draw(SpriteBatch spritebatch)
        {
            if (vivo)
            {
                spritebatch.Draw(texEscupitajo, pos, null, Color.White, rotacion, new Vector2(texEscupitajo.Width / 2, texEscupitajo.Height / 2), zoom, SpriteEffects.None, 1f);
            }
        }

        /// <summary>
        /// The position is the sprite centre because Draw uses a centred origin. The box starts 50
        /// pixels up and left of it, and its size is the texture size times the current zoom.
        /// </summary>
        public Rectangle recCol()
        {
            return new Rectangle((int)(pos.X - 50), (int)(pos.Y - 50), (int)(texEscupitajo.Width * zoom), (int)(texEscupitajo.Height * zoom) );
        }
    }
}

/*
 * Runs the final boss fight by updating a figure that makes origamis, an egg, a robot hen, a ray
 * manager and a paper-plane manager, each given the shared EstadoFinalBoss value. Event handlers
 * attached in the constructor change that state: the egg's AlcaraJoElHuevo event sets
 * TransicionAB, HetocadoTecho sets FaseB or Cayendo, a broken floor sets Subiendo and raises
 * QseCaigaElescenario, and RobotMuerto sets Derrotado. In FaseB, Update makes random attack rolls
 * and launches shurikens; in Derrotado it spawns explosions. Initialize re-arms the intro text and
 * the one-time FinBoss notice.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss;
using Microsoft.Xna.Framework;

namespace Chicken_Origami_Invaders
{
    public class BossFinal:Boss
    {
        #region ATRIBUTOS
        public event EventHandler FinBoss;
        public event EventHandler QseCaigaElescenario;
        /// <summary>
        /// Repositioned each update with X fixed and Y following the hen's base, so it moves with
        /// the hen.
        /// </summary>
        MaloOrigamis maloOrigamis;
       
        List<Rectangle> listaRectangulosCollJugador = new List<Rectangle>();
        public HuevoFinalBoss huevoCrisalida;
        public GallinaRobot gallinaRobot;
        public GestorRayosFinalBoss gestorRayosFinalBoss;
        public GestorAvioncitosFinalBoss gestorAvioncitos;
        /// <summary>
        /// The fight starts in FaseA; only the event handlers and BossQuedateBajandoMuerto change
        /// this value.
        /// </summary>
        EstadoFinalBoss estado = EstadoFinalBoss.FaseA;
        /// <summary>
        /// Also the origin for shuriken spawns, which appear 65 pixels right and 100 pixels down
        /// from it.
        /// </summary>
        Vector2 posInimaloOrigami = new Vector2(700, -5);


        bool pintaGallinaRobot = false;
        Random rnd = new Random();
        /// <summary>
        /// Counts successful leg-attack rolls. The first five only raise the meter, and the sixth
        /// fires; after firing the counter restarts at 1, so later attacks fire on every fifth
        /// successful roll.
        /// </summary>
        int contadorLanzamientoPatas = 0;
        int contadorRayos = 0;
        bool tiramosMolinillo = false;
        int increaseCreacion = 0;
        /// <summary>
        /// The first shuriken waits 750 ms; later waits are redrawn from 1000 to 1799 ms.
        /// </summary>
        int TiempoNuevaCreacion = 750;
        public Texture2D cuadExplosion;
        public Texture2D texMolinillo;
        public bool AvisadoMuerte
        {
            get { return avisadoMuerte; }
            set { avisadoMuerte = value; }
        }
        public List<Shuriken> listaMolinillos = new List<Shuriken>();
        List<RayosRobotEstropeado> listaExplosionesDerrota = new List<RayosRobotEstropeado>();
        int increaseNuevaExplosion = 0;
        /// <summary>
        /// After defeat, an explosion is added once more than 150 ms have built up.
        /// </summary>
        int TiempoNuevaExplosion = 150;
        bool avisadoMuerte = false;

        bool mostarmosTuto = false;
        int increaseTiempoTuto = 0;
        /// <summary>
        /// The intro text stays on screen for just over 4000 ms after Initialize.
        /// </summary>
        int TiempoTuto = 4000; 
        #endregion

        public BossFinal(Texture2D texMaloBaseHaciendo, Texture2D cuadHaciendoOrigamis, Texture2D texBaseMalo, Texture2D cuadOjosMalo,
                         Texture2D texPuno, Texture2D texAvioncito, Texture2D texPopDown, Texture2D texPopUp, Texture2D texDerrotado, Texture2D texRiendo)
        {
            // PonmeEnOtrolado places the figure at its starting point before the first update.
            maloOrigamis = new MaloOrigamis(texMaloBaseHaciendo, cuadHaciendoOrigamis,texBaseMalo,cuadOjosMalo,texPuno,texDerrotado,texRiendo);
            maloOrigamis.PonmeEnOtrolado(posInimaloOrigami);

            huevoCrisalida = new HuevoFinalBoss();
            huevoCrisalida.AlcaraJoElHuevo += new EventHandler(huevoCrisalida_AlcaraJoElHuevo);
            huevoCrisalida.YaPuedesPintarPatasGallina += new EventHandler(huevoCrisalida_YaPuedesPintarPatasGallina);
            huevoCrisalida.HeRotoElSuelo += new EventHandler(huevoCrisalida_HeRotoElSuelo);

            gallinaRobot = new GallinaRobot();
            gestorAvioncitos = new GestorAvioncitosFinalBoss(texAvioncito, texPopDown, texPopUp);
            gestorAvioncitos.qElJapoHagaOrigamis += new DelegadoMoverGallina(gestorAvioncitos_qElJapoHagaOrigamis);

            gallinaRobot.HetocadoTecho += new DelegadoMoverGallina(gallinaRobot_HetocadoTecho);
            // The hen's HeRotoSuelo shares the egg's handler, so either event switches the state
            // to Subiendo and drops the scenery.
            gallinaRobot.HeRotoSuelo += new EventHandler(huevoCrisalida_HeRotoElSuelo);
            gallinaRobot.RobotMuerto += new EventHandler(gallinaRobot_RobotMuerto);


            gestorRayosFinalBoss = new GestorRayosFinalBoss();
            gestorRayosFinalBoss.tenemosRayos += new EventHandler(tenemosRayos);
        }

        private void tenemosRayos(object sender, EventArgs e)
        {
            // The laugh is skipped while the monitor shows O_o, so that face is not replaced.
            if (gallinaRobot.monitor.estado != EstadoMonitorRobot.O_o)
            {
                gallinaRobot.monitor.CambiaEstado(EstadoMonitorRobot.Risa);
            }
        }

        private void gallinaRobot_RobotMuerto(object sender, EventArgs e) // Si muere el robot, el monitor llora y el malo Origami queda derrotado.
        {
            gallinaRobot.monitor.CambiaEstado(EstadoMonitorRobot.T_T);
            maloOrigamis.Derrotado = true;
            estado = EstadoFinalBoss.Derrotado;
        }

        /// <summary>
        /// Returns true only in FaseA; every other state gives false.
        /// </summary>
        public bool FaseA_O_B()
        {
            if (estado == EstadoFinalBoss.FaseA)
                return true;
            return false;
        }

        //Funcion, relacionada con la clase GallinaRobot, que te dice si hado al techo para hacerte estado = FaseB, o si has ido a las patas para comenzar la cuenta para
        //que acabe el descenso (estado = Cayendo)
        private void gallinaRobot_HetocadoTecho(bool derecha)
        {
            // True means the hen reached the legs: the state becomes Cayendo and the scratching
            // sound starts. False means it reached the ceiling: the state becomes FaseB and the
            // sound stops.
            if (derecha)
            {
                estado = EstadoFinalBoss.Cayendo;
                Music.AranarPared();
            }
            else 
            {
                estado = EstadoFinalBoss.FaseB;
                Music.ParaAranarPared();
            }
        }

        private void gestorAvioncitos_qElJapoHagaOrigamis(bool derecha)
        {
            maloOrigamis.EstaHaciendoOrigamis = derecha;
        }

        private void huevoCrisalida_HeRotoElSuelo(object sender, EventArgs e)
        {
            estado = EstadoFinalBoss.Subiendo;
            // The event has no subscriber until one is attached, so it is raised only when
            // non-null.
            if (QseCaigaElescenario != null)
            {
                QseCaigaElescenario(this, null);
            }
        }

        private void huevoCrisalida_YaPuedesPintarPatasGallina(object sender, EventArgs e)
        {
            gallinaRobot.PintaPatasGallina();
        }

        public void SeHadoUnaVuelta()
        {
        }

        private void huevoCrisalida_AlcaraJoElHuevo(object sender, EventArgs e)
        {
            // The music cue plays only when coming from FaseA, so the event firing again from
            // another state does not replay it.
            if(estado==EstadoFinalBoss.FaseA)Music.AbriendoBrazos();
            estado = EstadoFinalBoss.TransicionAB;
            gallinaRobot.ActivaGallina();
            pintaGallinaRobot = true; 
        }

        public override void Update(GameTime gameTime)
        {
            if (Vivo)
            {
                if (mostarmosTuto)
                {
                    increaseTiempoTuto+=gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoTuto > TiempoTuto)
                    {
                        increaseTiempoTuto = 0; mostarmosTuto = false; 
                    }
                }

                // avisadoMuerte makes FinBoss fire only once, until Initialize clears the flag.
                if (gallinaRobot.vidasCabezaRobot <= 0 && !avisadoMuerte)
                {
                    avisadoMuerte = true; 
                    FinBoss.Invoke(this, null); 
                }

                // The figure's Y is the hen base Y plus -5, so it follows the hen when it rises or
                // falls.
                maloOrigamis.PonmeEnOtrolado(new Vector2(posInimaloOrigami.X, gallinaRobot.PosBaseGallina.Y + posInimaloOrigami.Y));
                maloOrigamis.Update(gameTime);
                
                huevoCrisalida.Update(gameTime, estado);
                
                gestorAvioncitos.Update(gameTime,estado);

                gallinaRobot.Update(gameTime,estado);
                gestorRayosFinalBoss.Update(gameTime, estado);
                if (estado == EstadoFinalBoss.Derrotado)//Tras la derrota se crean explosiones en posiciones aleatorias
                {
                    increaseNuevaExplosion += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseNuevaExplosion > TiempoNuevaExplosion)
                    {
                        increaseNuevaExplosion = 0;
                        Music.ExplosionDestruirMaloFinal();
                        // Next excludes its upper bound, so explosions land at X 150 to 1099 and Y
                        // 0 to 249.
                        listaExplosionesDerrota.Add(new RayosRobotEstropeado(cuadExplosion,
                                                          new Vector2(rnd.Next(150, 1100), rnd.Next(0, 250)), true));
                    }
                }
                if (estado == EstadoFinalBoss.FaseB)//Esta fase se trata de lo que acaezca tras los rayos iniciales en: para cada momento, un numero aletario y ala, que ataque.
                {
                    // Rolls 0 to 999 each frame. Legs fire on 901 to 904 (4 values), rays on 951
                    // to 959 (9 values) and shurikens on 981 to 999 (19 values); the ranges never
                    // overlap, so at most one attack triggers per frame.
                    int ataque = rnd.Next(0, 1000);
                    if (ataque > 900 && ataque < 905)//Ataque de patatas gallina...
                    {
                        // Legs count only while the ray manager is at rest and the hen allows
                        // rays, so no attack overlaps a ray sequence.
                        if(gestorRayosFinalBoss.EstamosEnReposo()&&gallinaRobot.SePuedeLanzarRayos()){
                        if (contadorLanzamientoPatas >= 5)
                        {
                            contadorLanzamientoPatas = 0;
                            gallinaRobot.medidorAtaquePatas.ResetMedidor();
                            gallinaRobot.LanzaPatas();
                            gallinaRobot.monitor.CambiaEstado(EstadoMonitorRobot.Risa);
                        }
                        if (contadorLanzamientoPatas < 5)
                        {
                            contadorLanzamientoPatas++;
                            gallinaRobot.medidorAtaquePatas.AumentaMedidor();
                        }
                        }   
                    }
                    if (ataque > 950 && ataque < 960)//Ataque de rayos del techo...
                    {
                        if (gallinaRobot.SePuedeLanzarRayos() && gestorRayosFinalBoss.EstamosEnReposo())
                        {
                            // The same counting as the legs: the sixth successful roll fires the
                            // ceiling rays and resets the meter, then later ones fire every fifth
                            // roll.
                            if (contadorRayos >= 5)
                            {
                                contadorRayos = 0;
                                gallinaRobot.medidorRayos.ResetMedidor();
                                gestorRayosFinalBoss.ActivaRayos();
                                gallinaRobot.monitor.CambiaEstado(EstadoMonitorRobot.Risa);
                            }
                            if (contadorRayos < 5)
                            {
                                contadorRayos++;
                                gallinaRobot.medidorRayos.AumentaMedidor();
                            }
                        }
                    }
                    if (ataque > 980 && ataque < 1000)//Ataque de los molinillos...
                    {
                        if ((gallinaRobot.SePuedeLanzarRayos()) && gestorRayosFinalBoss.EstamosEnReposo())
                        {
                            // The shuriken roll only starts the throw and shows the figure making
                            // origamis; the shuriken itself appears when the timer below runs out.
                            // Further rolls while winding up just set the flag again.
                            tiramosMolinillo = true;
                            maloOrigamis.EstaHaciendoOrigamis = true;
                        }
                    }

                    if (tiramosMolinillo)
                    {
                        increaseCreacion += gameTime.ElapsedGameTime.Milliseconds;
                        // The timer builds up only while a throw is pending and restarts at zero
                        // after each shuriken.
                        if (increaseCreacion >= TiempoNuevaCreacion)
                        {
                            increaseCreacion = 0;
                            TiempoNuevaCreacion = rnd.Next(1000, 1800);
                            tiramosMolinillo = false;
                            maloOrigamis.EstaHaciendoOrigamis = false;
                            // The velocity is the vector from the spawn point (figure +65, +100)
                            // to the hen's point (+122, +148) divided by 100. For example, a
                            // 300-pixel horizontal gap gives 3 pixels per unit toward the hen.
                            float x = ((posInimaloOrigami.X + 65) - (Posiciones.PosStaticGallina.X + 122)) / -100;
                            float y = ((posInimaloOrigami.Y + 100) - (Posiciones.PosStaticGallina.Y + 148)) / -100;
                            listaMolinillos.Add(new Shuriken(texMolinillo, new Vector2(posInimaloOrigami.X + 65, posInimaloOrigami.Y + 100), x, y));
                            Music.ShurikenPapel(); 
                        }
                    }
                }

                // Shurikens and explosions update in every state while Vivo, not only in FaseB, so
                // they finish their motion after the phase changes.
                foreach (Shuriken m in listaMolinillos)
                {
                    m.Update(gameTime);
                }

                foreach (RayosRobotEstropeado rer in listaExplosionesDerrota)
                {
                    rer.Update(gameTime, Vector2.Zero);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (Vivo)
            {
                maloOrigamis.Draw(spriteBatch);
                // The hen is drawn only after the egg's event has set pintaGallinaRobot.
                if (pintaGallinaRobot) gallinaRobot.Draw(spriteBatch);
                gestorRayosFinalBoss.Draw(spriteBatch,estado);
                huevoCrisalida.Draw(spriteBatch);
                gestorAvioncitos.Draw(spriteBatch);
                foreach (Shuriken shu in listaMolinillos)
                {
                    shu.Draw(spriteBatch);
                }

                foreach (RayosRobotEstropeado rer in listaExplosionesDerrota)
                {
                    rer.Draw(spriteBatch);
                }
                // The intro lines show until the tutorial timer passes TiempoTuto.
                if (mostarmosTuto)
                {
                    MiDrawString.DrawString(spriteBatch, "- This is the final Boss...", new Vector2(80, 150), 28, .5f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, " ... Good Luck.", new Vector2(100, 225), 28, .5f, Color.White, 0);
                }
                base.Draw(spriteBatch);
            }
        }

        //El final boss no tiene rectangulos que devolver, pues la matàra es la pisada final, 
        public override List<Rectangle> DameRectangulosColisionMalo() 
        {
            return new List<Rectangle>();
        }
        public Rectangle DameRectangulosPatas()
        {
            // The hen's legs rectangle is the boss's only hit area, used in place of the empty
            // list above.
            return gallinaRobot.DameRecPatas();
        }
        
        public override void Initialize()
        {
            // Re-arms the intro text and clears the death notice so FinBoss can fire again in a
            // new fight.
            mostarmosTuto = true;
            Vivo = true;
            avisadoMuerte = false; 
            base.Initialize();
        }

        public void AlegrateQlehasmetioEnlosDientesALaGallina()
        {
            gallinaRobot.monitor.CambiaEstado(EstadoMonitorRobot.XD); 
        }

        public void BossQuedateBajandoMuerto()
        {
            // Sets the final state that EstaFritoDelTodo reports.
            estado = EstadoFinalBoss.GameOverDelTodo;
        }

        public bool EstaFritoDelTodo()
        {
            if (estado == EstadoFinalBoss.GameOverDelTodo)
                return true;
            return false; 
        }

    }
}

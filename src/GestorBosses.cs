/*
 * Owns the five bosses, routes their end signals to one handler and runs a timed pause after a
 * boss ends. ActivaBoss records the active boss number (1 to 5) and initialises that boss. Until
 * one ends, Update and Draw go through the whole list. When a boss signals its end, bossmuerto
 * unlocks that number's costumes, notifies the GUI and starts a 3.5 s wait, or 4.5 s for boss 5.
 * After the wait, muereUnBoss is raised with 0, or with -1 for boss 5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Chicken_Origami_Invaders
{
    public class GestorBosses
    {
        /// <summary>
        /// The events are invoked without a null check, so handlers must be attached before any
        /// boss ends.
        /// </summary>
        public event DelegadoValorRuleta muereUnBoss;

        public event DelegadoValorRuleta avisaGUIDisfrazBoss;

        public event System.EventHandler Congratulations;

        public event OrigamiImpactadoSumaPuntos origamiImpactadoSumaPuntos;
        /// <summary>
        /// Times in milliseconds, compared against increaseTiempoSacarMaquina.
        /// </summary>
        const int TiempoAvisarNormal = 3500;
        const int TiempoAvisarBoss = 4500;
        /// <summary>
        /// List order differs from the 1 to 5 numbers used by ActivaBoss. The list is only used to
        /// iterate in Update and Draw.
        /// </summary>
        public List<Boss> listaBosses=new List<Boss>();
        public BossArana bossArana;

        public BossRataVampiro bossRataVampiro;
        public BossMonoBallesta bossMonoBallesta;
        public BossKendoGirls bossKendoGirls;
        public BossFinal bossFinal;
        /// <summary>
        /// Set by ActivaBoss. It also indexes the costume arrays and is sent to the GUI multiplied
        /// by 100.
        /// </summary>
        int bossActivo_1_5=0;
        int increaseTiempoSacarMaquina = 0;
        int TiempoAvisar = TiempoAvisarNormal;
        /// <summary>
        /// True from a boss's end signal until muereUnBoss fires. During that time the list is not
        /// updated.
        /// </summary>
        bool avisadoMuerto = false;
        public GestorBosses(Texture2D texOrigami, Texture2D texPop, Texture2D texPopDown, Texture2D cuadArdiendo, Texture2D cuadMurcielago, Texture2D texCuello,
            Texture2D cuadIzq, Texture2D cuadCenter, Texture2D cuadDrch, Texture2D texFlecha,Texture2D texResistencia,
            Texture2D texMaloBaseHaciendo, Texture2D cuadHaciendoOrigamis, Texture2D texBaseMalo, Texture2D cuadOjosMalo, Texture2D texPuno, Texture2D texAvioncito, Texture2D texPopUp, Texture2D texDerrotado)
        {
            //BOSSES
            bossArana = new BossArana(texOrigami, Disfraces.texChivato, texPop, texPopDown, cuadArdiendo);
            // All five bosses' end events go to bossmuerto, and only the spider also forwards
            // scoring.
            bossArana.muerto += new System.EventHandler(bossmuerto);
            bossArana.origamiImpactadoSumaPuntos += new OrigamiImpactadoSumaPuntos(bossArana_origamiImpactadoSumaPuntos);
            bossRataVampiro = new BossRataVampiro(cuadMurcielago);
            bossMonoBallesta = new BossMonoBallesta(texCuello, cuadIzq, cuadCenter,cuadDrch,texFlecha,texResistencia);
            bossMonoBallesta.FinBoss += new System.EventHandler(bossmuerto);
            bossRataVampiro.finalizadoBoss += new System.EventHandler(bossmuerto);
            bossKendoGirls = new BossKendoGirls();
            bossKendoGirls.muerto += new System.EventHandler(bossmuerto);
            bossFinal = new BossFinal(texMaloBaseHaciendo, cuadHaciendoOrigamis, texBaseMalo,cuadOjosMalo, texPuno,texAvioncito,texPopDown,texPopUp,texDerrotado,texBaseMalo);
            bossFinal.FinBoss += new System.EventHandler(bossmuerto);
            
            //LINKAVAS BOSSES A LISTA
            listaBosses.Add(bossMonoBallesta);//0_4
            listaBosses.Add(bossRataVampiro);//1_2
            listaBosses.Add(bossArana);//2_3
            listaBosses.Add(bossKendoGirls);//3_1
            listaBosses.Add(bossFinal);//4_5
        }

        /// <summary>
        /// Always forwards true as the second argument, whatever esArana holds.
        /// </summary>
        void bossArana_origamiImpactadoSumaPuntos(Origami origamiArg,bool esArana)
        {
            origamiImpactadoSumaPuntos(origamiArg, true);
        }

        /// <summary>
        /// For boss 5 the sender stays alive so Update can keep moving it during the pause. For
        /// example, if boss 3 ends, index 3 is unlocked for both costume sets and the GUI receives
        /// 300.
        /// </summary>
        void bossmuerto(object sender, System.EventArgs e)
        {
            if (bossActivo_1_5 != 5)
                ((Boss)sender).Vivo = false;
            DatosJugador.disfracesBossesGallina[bossActivo_1_5].unlock = true;
            DatosJugador.disfracesBossesGato[bossActivo_1_5].unlock = true;
            avisaGUIDisfrazBoss(bossActivo_1_5 * 100);
            avisadoMuerto = true;
        }
        public void Update(GameTime gameTime)
        {
            if (avisadoMuerto)
            {
                increaseTiempoSacarMaquina += gameTime.ElapsedGameTime.Milliseconds;
                if (bossActivo_1_5 != 5)
                    TiempoAvisar = TiempoAvisarNormal;
                else
                    TiempoAvisar = TiempoAvisarBoss;
                if (bossFinal.Vivo)
                    bossFinal.Update(gameTime);//para que el malo vaya al centro
                // The leftover time past the threshold is dropped when the timer resets.
                if (increaseTiempoSacarMaquina >= TiempoAvisar)
                {
                    increaseTiempoSacarMaquina = 0;
                    avisadoMuerto = false;
                    if (bossActivo_1_5 != 5)//no es el malo:GENERA DISFRAZ
                    {
                        //El ZERO es para que grid disfraces no avise de cambio de disfraz.
                        muereUnBoss(0);
                    }
                    else //Es el malo:pasamos a la foto y a los creditos
                    {
                        muereUnBoss(-1);
                    }
                }
            }
            else
            {
                // Each boss's Update runs every frame, whether or not it was activated.
                foreach (Boss boss in listaBosses)
                {
                    boss.Update(gameTime);
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draw is called on every boss every frame, including during the pause.
            foreach (Boss boss in listaBosses)
            {
                boss.Draw(spriteBatch);
            }
        }
        /// <summary>
        /// The counter increases on every call, even when the same number is repeated. A number
        /// outside 1 to 5 changes bossActivo_1_5 but initialises nothing.
        /// </summary>
        public void ActivaBoss(int numeroActivar)
        {
            Posiciones.BoosesQHanSalido++;
            bossActivo_1_5 = numeroActivar;
            switch (numeroActivar)
            {
                case 1: bossArana.Initialize();
                    break;
                case 2: bossRataVampiro.Initialize();
                    break;
                case 3: bossMonoBallesta.Initialize();
                    break;
                case 4: bossKendoGirls.Initialize();
                    break;
                case 5:
                    Posiciones.PintamosMaloEnCapaBack = false;
                    bossFinal.Initialize();
                    break;
            }
        }

        /// <summary>
        /// Only the fields are set to null, for bosses 1 to 4. listaBosses still holds the same
        /// objects.
        /// </summary>
        internal void DisposeBoss(int numBoss)
        {
            switch (numBoss)
            {
                case 1: bossArana = null;
                    break;
                case 2: bossRataVampiro = null;
                    break;
                case 3: bossMonoBallesta = null;
                    break;
                case 4: bossKendoGirls = null;
                    break;
            }
        }

        /// <summary>
        /// Fields are passed by ref, so the loader may assign a new object. listaBosses and the
        /// event subscriptions keep referring to the objects made in the constructor.
        /// </summary>
        internal void CargaTexturas(int numboss)
        {
            switch (numboss)
            {
                case 1: MiContentManager.CargaContentArana(ref bossArana);
                    break;
                case 2: MiContentManager.CargaContentVampiro(ref bossRataVampiro);
                    break;
                case 3: MiContentManager.CargaContentMono(ref bossMonoBallesta);
                    break;
                case 4: MiContentManager.CargaContentKendo(ref bossKendoGirls);
                    break;
                case 5: MiContentManager.CargaContentFinal(ref bossFinal);
                    break;
            }
        }
    }
}

/*
 * Runs a boss fight with two Momiji fighters whose attacks reach this class through events. Sword
 * waves and shurikens are added to lists, and odd-typed special attacks spawn at most one Agapito
 * and one GatoSieso at a time. Update advances the fighters, helpers and projectiles, Draw renders
 * them plus an optional first-time tutorial, and DameRectangulosColisionMalo reports projectile
 * hitboxes. Initialize has to run before a fight to build the tutorial props and reset state. Once
 * both fighters fall, a 3000 ms countdown ends with Vivo set to false and the muerto event raised.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;





namespace Chicken_Origami_Invaders
{
    public class BossKendoGirls : Boss
    {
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


        int increaseTimeToExit = 0;
        int tiempolanzaeventomuerto = 3000;//tiempo en milisegundos que tarda el evento muerto en lanzarse
        bool muriendo = false;//bool para empezar a contar el tiempo para que se lance el evento muerto
        public Momiji Momiji1;
        public Momiji Momiji2;

        bool mostarmosTuto = false;
        int increaseTiempoTuto = 0;
        int TiempoTuto = 4000;

        public event EventHandler muerto;

        public Texture2D texOndaEspadazo;
        public Texture2D texShuriken;

        public Agapito agapito = null;

        Shuriken shurikenTuto;

        OndaEspadazo ondaTuto;

        public Texture2D agapitoCayendo,
                         agapitoCorriendo,
                         agapitoAtrapando;

        public Texture2D cuadGatoSieso;

        GatoSieso gatoTuto;

        Agapito agapitoTuto;

        public GatoSieso gatoSieso = null;


        List<OndaEspadazo> listaOndasEspadazos = new List<OndaEspadazo>();

        List<Shuriken> listaShurikens = new List<Shuriken>();


        List<Rectangle> listRectangulosMalos = new List<Rectangle>();

        /// <summary>
        /// Static, so one dictionary is shared by every boss instance.
        /// </summary>
        static Dictionary<int,
         Dictionary<int,
                    Vector2>> dicGestionDirecciones = new Dictionary<int, Dictionary<int, Vector2>>();

        /// <summary>
        /// Both fighters send sword waves to one shared handler, but each has its own
        /// special-attack handler, so the first one spawns GatoSieso and the second one Agapito;
        /// they are built with -1 and 1 as first argument.
        /// </summary>
        public BossKendoGirls()
        {
            this.Momiji1 = new Momiji(-1, new Random());

            this.Momiji2 = new Momiji(1, new Random());

            this.Momiji1.ondaVaaa += new DamePosParaNuevoDiaparo(Momiji_ondaVaaa);
            this.Momiji2.ondaVaaa += new DamePosParaNuevoDiaparo(Momiji_ondaVaaa);

            this.Momiji1.ataqueEspecialVa += new DelegateAtaqueEspecial(Momiji1_ataqueEspecialVa);
            this.Momiji2.ataqueEspecialVa += new DelegateAtaqueEspecial(Momiji2_ataqueEspecialVa);

        } 

        /// <summary>
        /// An even tipo throws a shuriken with its sound. An odd tipo spawns Agapito 50 px left of
        /// and 20 px above pos unless one is already active, in which case a shuriken is thrown
        /// instead; for example, tipo 3 with an Agapito on screen adds a shuriken.
        /// </summary>
        void Momiji2_ataqueEspecialVa(Vector2 pos,int tipo)
        {          
            if (tipo % 2 == 0)
            {
                Music.ShurikenKendo();
                listaShurikens.Add(new Shuriken(texShuriken, pos, 0, 6));
            }
            if (tipo % 2 != 0)
            {              
                if (this.agapito == null)
                {
                    //lo metemos en la posicion de la kuno
                    this.agapito = new Agapito(agapitoCayendo,agapitoCorriendo,new Vector2(pos.X-50,pos.Y-20),agapitoAtrapando);
                    this.agapito.HeSalido+=new EventHandler(agapito_HeSalido);

                    Music.AgapitoLanzado();
                }
                else
                {
                    listaShurikens.Add(new Shuriken(texShuriken, pos, 0, 6));
                }

            }
          
        }

        /// <summary>
        /// Clearing the reference when Agapito leaves is what lets the next odd special attack
        /// spawn another one.
        /// </summary>
        void agapito_HeSalido(object sender, EventArgs e)
        {
            this.agapito = null;           
        }

        /// <summary>
        /// Same rule as the second fighter's handler but with GatoSieso; here the even-tipo
        /// shuriken plays no sound.
        /// </summary>
        void Momiji1_ataqueEspecialVa(Vector2 pos,int tipo)
        {
            if (tipo % 2 == 0)

                listaShurikens.Add(new Shuriken(this.texShuriken, pos, 0, 6));

            if (tipo % 2 != 0)
            {
                if (this.gatoSieso == null)
                {
                    this.gatoSieso = new GatoSieso(cuadGatoSieso,new Vector2(pos.X-50,pos.Y-20));
                    this.gatoSieso.HeSalido += new EventHandler(gatoSieso_HeSalido);
                    Music.GatoSiesoLanzado();
                }
                else
                {
                    listaShurikens.Add(new Shuriken(this.texShuriken, pos, 0, 6));
                }

            }
                
        }

        /// <summary>
        /// Frees the slot so a later odd attack can spawn a new GatoSieso.
        /// </summary>
        void gatoSieso_HeSalido(object sender, EventArgs e)
        {
            this.gatoSieso = null;
        }



        /// <summary>
        /// Shared by both fighters: plays the sword sound and adds a wave at the given position.
        /// </summary>
        void Momiji_ondaVaaa(Vector2 posDisparo)
        {
            Music.EspadazoKendo();
            listaOndasEspadazos.Add(new OndaEspadazo(posDisparo, this.texOndaEspadazo));
        }



        /// <summary>
        /// Does nothing once Vivo is false, and base.Update is skipped as well.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (this.Vivo)
            {
                if (mostarmosTuto)
                {
                    // With frames of about 16 ms, the 4000 ms limit keeps the tutorial up for
                    // roughly 250 frames before it hides.
                    increaseTiempoTuto += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoTuto > TiempoTuto)
                    {
                        increaseTiempoTuto = 0;
                        mostarmosTuto = false;
                    }
                }


                Momiji1.Update(gameTime);

                Momiji2.Update(gameTime);


                if (this.agapito != null)
                    this.agapito.Update(gameTime);

                if (this.gatoSieso != null)
                    this.gatoSieso.Update(gameTime);

                // Projectiles are updated here but not removed; in this class the lists are
                // emptied only by Initialize.
                foreach (OndaEspadazo onda in this.listaOndasEspadazos)
                {
                    onda.Update(gameTime);
                }
                foreach (Shuriken shu in this.listaShurikens)
                {
                    shu.Update(gameTime);
                }
                #region parte de evento Muerto
                // Once both fighters are down the flag stays set, since nothing in Update clears
                // it, and the countdown below keeps running.
                if (!this.Momiji1.vivo && !this.Momiji2.vivo)
                {
                    this.muriendo = true;
                }
                if (muriendo)
                {
                    increaseTimeToExit += gameTime.ElapsedGameTime.Milliseconds;

                    // After 3000 accumulated ms the boss marks itself dead and raises muerto with
                    // null event args; because Vivo is now false, later Updates skip this block
                    // entirely.
                    if (increaseTimeToExit >= this.tiempolanzaeventomuerto)
                    {
                        increaseTimeToExit = 0;
                        this.Vivo = false;

                        this.muerto(this, null);
                    }
                }

                #endregion

                base.Update(gameTime);
            }
        }



        public override void Draw(SpriteBatch spriteBatch)
        {



            if (this.Vivo)
            {
                #region dibujar boss
                // When only one fighter is alive it is drawn after the fallen one; when both are
                // alive or both are down, Momiji1 goes first.
                if ((Momiji1.vivo && Momiji2.vivo) ||
                (!Momiji1.vivo && !Momiji2.vivo))
                {
                    Momiji1.Draw(spriteBatch);

                    Momiji2.Draw(spriteBatch);
                }
                else
                {
                    if (Momiji1.vivo)
                    {
                        Momiji2.Draw(spriteBatch);

                        Momiji1.Draw(spriteBatch);
                    }

                    if (Momiji2.vivo)
                    {
                        Momiji1.Draw(spriteBatch);

                        Momiji2.Draw(spriteBatch);
                    }
                }


                foreach (OndaEspadazo onda in this.listaOndasEspadazos)
                {
                    onda.Draw(spriteBatch);
                }
                foreach (Shuriken shu in this.listaShurikens)
                {
                    shu.Draw(spriteBatch);
                }

                if (this.agapito != null)
                    this.agapito.Draw(spriteBatch);

                if (this.gatoSieso != null)
                    this.gatoSieso.Draw(spriteBatch);
                #endregion

                // The tutorial props are created in Initialize, so this block depends on
                // Initialize having run while the tutorial flag is set.
                if (mostarmosTuto)
                {

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(210, 150), 28, 0.5f, Color.White);
                    spriteBatch.Draw(Disfraces.texMunecoKendo, new Vector2(255, 145), Color.White);
                    MiDrawString.DrawString(spriteBatch, "Weak Point.", new Vector2(320, 150), 28, 0.5f, Color.White);

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(210, 225), 28, 0.5f, Color.White);
                    shurikenTuto.Draw(spriteBatch);
                    MiDrawString.DrawString(spriteBatch, "and", new Vector2(310, 225), 28, 0.5f, Color.White);
                    ondaTuto.DrawOndaTuto(spriteBatch, texOndaEspadazo);
                    MiDrawString.DrawString(spriteBatch, "Hurt you.", new Vector2(560, 225), 28, 0.5f, Color.White);

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(210, 320), 28, 0.5f, Color.White);
                    gatoTuto.DrawTuto(spriteBatch,new Vector2(245,280));
                    MiDrawString.DrawString(spriteBatch, "and", new Vector2(325, 320), 28, 0.5f, Color.White);
                    agapitoTuto.DrawTuto(spriteBatch,new Vector2(430,280));
                    MiDrawString.DrawString(spriteBatch, "will give you problems,", new Vector2(530, 320), 28, 0.5f, Color.White);

                    MiDrawString.DrawString(spriteBatch, "kill them before they reach the ground.", new Vector2(250, 390), 25, 0.35f, Color.White);




                }

                base.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Refills one reused list from the shuriken and wave hitboxes on each call, so a list
        /// returned earlier is overwritten; Agapito and GatoSieso add no rectangles here.
        /// </summary>
        public override List<Rectangle> DameRectangulosColisionMalo()
        {
            this.listRectangulosMalos.Clear();

            foreach (Shuriken s in listaShurikens)
            {
                listRectangulosMalos.Add(s.RecColl());
            }
            foreach (OndaEspadazo s in listaOndasEspadazos)
            {
                listRectangulosMalos.Add(s.REcColl());
            }


            return listRectangulosMalos;
        }

        /// <summary>
        /// The tutorial props receive the texture fields as they are at this moment, so the
        /// textures should be assigned before this runs.
        /// </summary>
        public override void Initialize()
        {
            this.Vivo = true;

            this.agapitoTuto = new Agapito(agapitoCayendo, agapitoCorriendo, new Vector2(400, 150), agapitoAtrapando);
            this.gatoTuto = new GatoSieso(this.cuadGatoSieso,new Vector2(100,150));
            this.shurikenTuto = new Shuriken(this.texShuriken, new Vector2(280, 250), 0, 0);
            this.ondaTuto = new OndaEspadazo(new Vector2(410, 220), this.texOndaEspadazo);

            // The tutorial is switched on here only when the player has never beaten this boss;
            // otherwise the flag is left as it was.
            if (DatosJugador.VecesGanadoKendo == 0)
                this.mostarmosTuto = true;

            // Resets the helpers, the death countdown and the projectiles so a repeated fight
            // starts empty, then reinitialises each fighter.
            this.agapito = null;
            this.gatoSieso = null;
            this.muriendo = false;
            this.increaseTimeToExit = 0;
            this.listaOndasEspadazos.Clear();
            this.listaShurikens.Clear();

            this.Momiji1.Init();

            this.Momiji2.Init();



            base.Initialize();
        }

    }

    
}

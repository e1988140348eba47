/*
 * Runs a dragon boss with a monkey riding on it and three necks that move on their own, driven
 * each frame by a small state machine in estadoDragon. In Normal the body sways from side to side.
 * When the monkey raises preparameParaLLuvia the body steers to a fixed spot and the monkey fires;
 * when it raises todasFlechasLanzadas, one random lane of falling arrows is switched on, and after
 * 5000 ms the arrows are rebuilt and Normal resumes. QuitaVida lowers vida, and at zero the body
 * climbs off screen until FinBoss is raised. TexFuegoDragon, texBaseDragon and cuadAlas are not
 * set by the constructor, so they must be assigned before Initialize, Update and Draw run.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using System;
#endregion

namespace Chicken_Origami_Invaders
{
    public class BossMonoBallesta : Boss
    {
        private const int TasaAselteosSEC = 4; //able to change. 
        /// <summary>
        /// Hit points, shown by resistencia and lowered by QuitaVida. Initialize resets them to 50,
        /// not to this starting value.
        /// </summary>
        private int vida = 100;
        private bool lanzadasFlechasFArriba = false;
        /// <summary>
        /// Normal -&gt; Volviendo (monkey event) -&gt; Fulminante (monkey event) -&gt;
        /// SacadoFulminate (one frame later) -&gt; Normal after TiempoSacarFulminate ms.
        /// SubiendoMorir is entered from any state when vida reaches zero.
        /// </summary>
        EstadosDragon estadoDragon = EstadosDragon.Normal;
        Random rnd = new Random();
        /// <summary>
        /// literal posicion inicial del dragon. 
        /// Asi no depende de la textura
        /// </summary>
        Vector2 posBaseDragon = Posiciones.posIniBossDragon;
        public Texture2D texFlecha;
        public Texture2D TexFuegoDragon;
        
        public Texture2D texBaseDragon;
        public Texture2D cuadAlas;

        //este rectangulo es el literal de lo que tiene posiscionado. Es literal. 
        Rectangle recAuxiliarDetecColVolviendo = new Rectangle((int)Posiciones.posIniBossDragon.X, (int)Posiciones.posIniBossDragon.Y + 200, 20, 20);

        /// <summary>
        /// Built by llenaListaFlechas1: 14 arrows at x = 375..1350 in steps of 75, all at y -800.
        /// No arrow falls below x 375.
        /// </summary>
        List<FlechaBossMono> listaFlechasBajan_Izq = new List<FlechaBossMono>();
        /// <summary>
        /// Built by llenaListaFlechas3: 14 arrows at x 0..450 and 900..1350. This leaves the
        /// columns from 525 to 825 empty.
        /// </summary>
        List<FlechaBossMono> listaFlechasBajan_Center = new List<FlechaBossMono>();
        /// <summary>
        /// Built by llenaListaFlechas2: 14 arrows at x 0..975. No arrow falls above x 975.
        /// </summary>
        List<FlechaBossMono> listaFlechasBajan_Derecha = new List<FlechaBossMono>();
        /// <summary>
        /// Fireballs added by the neck manager's event. It is emptied by Initialize and on every
        /// frame of the death climb.
        /// </summary>
        List<DisparoDragon> listaDisparoDrago = new List<DisparoDragon>();
        /// <summary>
        /// A single list reused by DameRectangulosColisionMalo, so each caller gets the same
        /// instance, refilled on every call.
        /// </summary>
        List<Rectangle> lisrecCollDeDisparosYmierdasvarias = new List<Rectangle>();

        bool impacta=false;

        /// <summary>
        /// Drawn at the dragon's position. Its RecColl also serves as the steering probe in
        /// Volviendo.
        /// </summary>
        public Resistencia resistencia; 
        /// <summary>
        /// Raised directly with no subscriber check, so a handler must be attached before the body
        /// climbs to y -400.
        /// </summary>
        public event EventHandler FinBoss;
        /// <summary>
        /// A separate instance used only to draw the tutorial legend, so the live resistencia is
        /// not moved.
        /// </summary>
        Resistencia resistenciaTuto;
        GestorCuello gestorCuello;
        CuelloDragon cabezaTuto;
        public Mono paquito;
        /// <summary>
        /// Set only when the player has never beaten this boss. It is cleared after TiempoTuto ms
        /// of play.
        /// </summary>
        bool mostarmosTuto=false;
        int increaseTiempoTuto = 0;
        int TiempoTuto = 4000;
        /// <summary>
        /// Created in Initialize at a fixed screen position, purely as a picture in the tutorial.
        /// </summary>
        DisparoDragon disparoDragonTuto;
        #region constructor
        public BossMonoBallesta(
            Texture2D texCuello,
            Texture2D cuadIzq,
            Texture2D cuadCenter,
            Texture2D cuadDrch,
            Texture2D texFlecha,
            Texture2D texResistencia
            )
        {
            this.texFlecha = texFlecha;

            //creamos los tres cuellos y su sistema de movimientos. 
            gestorCuello = new GestorCuello(texCuello, cuadIzq, cuadCenter, cuadDrch);
            // Each neck shot lands in listaDisparoDrago through gestorCuello_bolaVaaaaaaa.
            gestorCuello.bolaVaaaaaaa += new DamePosParaNuevoDiaparo(gestorCuello_bolaVaaaaaaa);

            paquito = new Mono(texFlecha);
            // These two monkey events are the only things that move the state from Normal toward
            // the arrow rain.
            paquito.preparameParaLLuvia += new EventHandler(paquito_preparameParaLLuvia);
            paquito.todasFlechasLanzadas += new EventHandler(paquito_todasFlechasLanzadas); 

            // Runs after texFlecha is stored, since every arrow is built with that texture.
            llenaListaFlechas1();
            llenaListaFlechas2();
            llenaListaFlechas3();

            resistencia = new Resistencia(texResistencia);
            resistenciaTuto = new Resistencia(texResistencia);
            // The live centre head is reused as the tutorial icon, so it is drawn with its current
            // animation.
            cabezaTuto = gestorCuello.getCabezaEnmedio(); 
            
        }
        #endregion
        /// <summary>
        /// aqui sacamos el dragon y lanzamos la lluvia de flechas. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void paquito_todasFlechasLanzadas(object sender, EventArgs e)
        {
            // Update picks and launches the rain lane on the next frame and then leaves this state
            // at once.
            estadoDragon = EstadosDragon.Fulminante; 
        }
        /// <summary>
        /// aqui sacamos el dragon de la esquina y preparamos todo para 
        /// la lluvia de flechas. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void paquito_preparameParaLLuvia(object sender, EventArgs e)
        {
            estadoDragon = EstadosDragon.Volviendo; 
        }
        /// <summary>
        /// Guardamos aqui todos los disparos que haya hecho alguna cabeza. 
        /// </summary>
        /// <param name="posDisparo"></param>
        void gestorCuello_bolaVaaaaaaa(Vector2 posDisparo)
        {
            // Reads TexFuegoDragon when the shot is made, so that texture must already be
            // assigned.
            listaDisparoDrago.Add(new DisparoDragon(posDisparo, TexFuegoDragon));
        }
        #region funciones obligadas por la clase abstracta. 

        /// <summary>
        /// recopila en una unica lista todos los recs del enemigo previamente guardados,
        /// para la comprobacion de colisiones se usa x codigo unica vez con todo 
        /// 
        /// 
        /// ESTA FUNCION ES EXLUSIVA PARA LAS COLISIONES DE DISPAROS, LAS DE CUERPO DEL 
        /// ENEMIGO Y LOS Q LANZAN SE CATALOGAN APARTE
        /// </summary>
        public override List<Rectangle> DameRectangulosColisionMalo()
        {

            // Cleared first so that only objects that exist now are returned. The order is
            // fireballs, then centre, right and left arrows.
            lisrecCollDeDisparosYmierdasvarias.Clear();

            foreach(DisparoDragon dd in listaDisparoDrago)
            {
                lisrecCollDeDisparosYmierdasvarias.Add(dd.REcColl());  
            }
            FlechaBossMono b;
            foreach (FlechaBossMono a in listaFlechasBajan_Center)
            {
                b = a;
                lisrecCollDeDisparosYmierdasvarias.Add(b.REcColl()); 
            }
            foreach (FlechaBossMono a in listaFlechasBajan_Derecha)
            {
                b = a;
                lisrecCollDeDisparosYmierdasvarias.Add(b.REcColl());
            }
            foreach (FlechaBossMono a in listaFlechasBajan_Izq)
            {
                b = a;
                lisrecCollDeDisparosYmierdasvarias.Add(b.REcColl());
            }

            return lisrecCollDeDisparosYmierdasvarias;
        }
        /// <summary>
        /// si detectas como que vacabien es que te han dado 2 veces. 
        /// 2 colis en el mismo frame no es normal. 
        /// </summary>
        public override void QuitaVida()
        {
            // vida never goes below zero. Once it is zero, every later call falls straight into
            // the death branch again. For example, vida 1 -> 0 starts the climb.
            if (vida > 0)
            {
                vida--;
            }
            if (vida <= 0)
            {
                // sonadoMuerto makes the end tune play only once, however many further hits
                // arrive.
                if (!sonadoMuerto)
                {
                    sonadoMuerto = true;
                    Music.MonoFin();
                }
                // Stops the monkey and overrides whatever attack state was running.
                paquito.vivo = false;
                estadoDragon = EstadosDragon.SubiendoMorir; 
            }

            base.QuitaVida();
        }
        #endregion
        #region reinicio
        public override void Initialize()
        {
            // Needs TexFuegoDragon, so the textures must be set before Initialize.
            disparoDragonTuto = new DisparoDragon(new Vector2(190, 275), TexFuegoDragon);

            if(DatosJugador.VecesGanadoMono==0)mostarmosTuto = true; 
            listaDisparoDrago.Clear();
            // Rebuilt so any arrows left from a previous attempt start again at y -800.
            llenaListaFlechas1();
            llenaListaFlechas2();
            llenaListaFlechas3();
            paquito.vivo = true; 
            puedeDisparar = true;
            estadoDragon = EstadosDragon.Normal;

            Vivo = true;
            vida = 50; 
            base.Initialize();
        }
        #endregion
        #region update
        int increaseMorir = 0; 
        int tiempoMorir=3000; 
        /// <summary>
        /// Guards Music.MonoFin in QuitaVida.
        /// </summary>
        bool sonadoMuerto=false; 
        #region estado movimiento
        /// <summary>
        /// Horizontal step in pixels per frame. The sign flips at the screen edges.
        /// </summary>
        int incrementoPosDragon = 2;
        #endregion
        public override void Update(GameTime gameTime)
        {
            
            if (Vivo)
            {
                if (mostarmosTuto)
                {
                    // Milliseconds add up each frame, so the tutorial hides on the first frame
                    // after more than 4000 ms.
                    increaseTiempoTuto += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoTuto > TiempoTuto)
                    {
                        increaseTiempoTuto = 0;
                        mostarmosTuto = false; 
                    }
                }

                // Flips the wing frame every time more than 250 ms have built up.
                increaseAlas += gameTime.ElapsedGameTime.Milliseconds; 
                if(increaseAlas>250)
                {
                    increaseAlas = 0;
                    CambiaRecAlas(); 
                }

                if (estadoDragon == EstadosDragon.SubiendoMorir)
                {
                    // Climbs 2 px a frame and wipes all projectiles every frame, so nothing can
                    // hit the player while dying. From y 100, reaching -400 takes 250 frames.
                    posBaseDragon.Y -= 2;
                    paquito.haciendoPucheros = true;
                    listaDisparoDrago.Clear();
                    listaFlechasBajan_Center.Clear();
                    listaFlechasBajan_Derecha.Clear();
                    listaFlechasBajan_Izq.Clear(); 
                }

                if (estadoDragon == EstadosDragon.Normal)
                {
                    posBaseDragon.X += incrementoPosDragon;
                    // Bounces between x 150 and the screen width (1280) minus the wing sprite's
                    // width.
                    if (posBaseDragon.X > 1280 - cuadAlas.Width || posBaseDragon.X < 150) incrementoPosDragon *= -1;
                    // Vertical bob of ±50 px around the start Y. With a factor of 0.2 a full cycle
                    // takes about 31.4 s.
                    posBaseDragon.Y = (float)(Math.Cos(gameTime.TotalGameTime.TotalSeconds * 0.2) * 50 + Posiciones.posIniBossDragon.Y);
                }
                
                if (estadoDragon == EstadosDragon.Volviendo)
                {
                    #region vuelta 
                    // Moves 1 px per axis per frame toward the target. resistencia is only updated
                    // later in this frame, so these tests use last frame's position.
                    if (resistencia.RecColl().X < recAuxiliarDetecColVolviendo.X) posBaseDragon.X += 1f;
                    if (resistencia.RecColl().X > recAuxiliarDetecColVolviendo.X) posBaseDragon.X -= 1f;
                    if (resistencia.RecColl().Y < recAuxiliarDetecColVolviendo.Y) posBaseDragon.Y += 1;
                    if (resistencia.RecColl().Y > recAuxiliarDetecColVolviendo.Y) posBaseDragon.Y -= 1;

                    if(resistencia.RecColl().Intersects(recAuxiliarDetecColVolviendo))
                    {
                        // PonteADisparar is called on every overlapping frame, but the sound plays
                        // only when the monkey was not already firing.
                        if (!paquito.Disparando) Music.MetralletaMono(); 
                        paquito.PonteADisparar();
                    }
                    #endregion
                }

                if (estadoDragon == EstadosDragon.Fulminante)
                {
                    // Next(-1, 2) returns -1, 0 or 1, matching the cases in LlenaCieloDeFlechas.
                    // The same lane goes to the centre head.
                    lugarLluvia = rnd.Next(-1, 2);
                    gestorCuello.CambiaEstadoLluviaFlechas(lugarLluvia);
                    LlenaCieloDeFlechas(lugarLluvia);
                    estadoDragon = EstadosDragon.SacadoFulminate;
                }

                if (estadoDragon == EstadosDragon.SacadoFulminate)
                {
                    increaseSacarDragonestafoFulminate += gameTime.ElapsedGameTime.Milliseconds; 
                    // After more than 5000 ms the state goes back to Normal, the arrows are
                    // rebuilt at y -800 ready for the next rain, and the monkey reloads.
                    if(increaseSacarDragonestafoFulminate>TiempoSacarFulminate)
                    {
                        increaseSacarDragonestafoFulminate = 0; 
                        estadoDragon = EstadosDragon.Normal;
                        gestorCuello.CambiaEstadoNormal(); 
                        llenaListaFlechas1();
                        llenaListaFlechas2();
                        llenaListaFlechas3(); 
                        paquito.PonteRecargar(); 
                    }
                }

                // The monkey is carried 98 px right of and 140 px above the body anchor.
                paquito.Update(gameTime, new Vector2(posBaseDragon.X + 98, posBaseDragon.Y - 140));
                resistencia.Update(posBaseDragon, vida);
                
                // Gets the anchor after this frame's movement, so the necks follow the body
                // without a lag.
                gestorCuello.Update(gameTime, posBaseDragon);             
                
                #region flechitas
                // Every arrow is updated, whether or not its lane was activated.
                foreach (FlechaBossMono a in listaFlechasBajan_Izq)
                {
                    a.Update(gameTime);
                }
                foreach (FlechaBossMono a in listaFlechasBajan_Derecha)
                {
                    a.Update(gameTime);
                }
                foreach (FlechaBossMono a in listaFlechasBajan_Center)
                {
                    a.Update(gameTime);
                }
                #endregion

                foreach (DisparoDragon dr in listaDisparoDrago)
                {
                    dr.Update(gameTime);
                }
                #region estado muerte dragon volando a tomar por culo
                // Checked on every frame while Vivo, so FinBoss keeps firing each frame until
                // something clears Vivo.
                if(posBaseDragon.Y<=-400)
                {
                    FinBoss(this,null); 
                }
                #endregion
            }
            // Runs even when the boss is not Vivo.
            base.Update(gameTime);
        }
        #endregion
        #region draw
        /// <summary>
        /// The draw order sets the layering: body, wings, weak point, monkey, necks, arrows,
        /// fireballs, then the tutorial on top.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
           


            if (Vivo)
            {
                
                spriteBatch.Draw(texBaseDragon, posBaseDragon, Color.White);
                // Uses the current wing frame chosen by CambiaRecAlas.
                spriteBatch.Draw(cuadAlas,posBaseDragon,recApintarAlas,Color.White); 

                resistencia.Draw(spriteBatch);

                paquito.Draw(spriteBatch);

                gestorCuello.Draw(spriteBatch); 

                #region flechitas
                foreach (FlechaBossMono fbm in listaFlechasBajan_Izq)
                {
                    fbm.Draw(spriteBatch);
                }
                foreach (FlechaBossMono fbm in listaFlechasBajan_Center)
                {
                    fbm.Draw(spriteBatch);
                }
                foreach(FlechaBossMono fbm in listaFlechasBajan_Derecha)
                {
                    fbm.Draw(spriteBatch);
                }
                
                
                foreach(DisparoDragon dr in listaDisparoDrago)
                {
                    dr.Draw(spriteBatch); 
                }

                #endregion

                #region tuto
                if(mostarmosTuto)
                {

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(80, 150), 28, .5f, Color.White, 0f);
                    resistenciaTuto.Draw(spriteBatch, new Vector2(137, 150)); 
                    MiDrawString.DrawString(spriteBatch, "Weak Point.", new Vector2(220, 150), 28, .5f, Color.White, 0f);
                    
                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(80, 225), 28, .5f, Color.White, 0f);
                    disparoDragonTuto.Draw(spriteBatch); 
                    MiDrawString.DrawString(spriteBatch, "and", new Vector2(180, 225), 28, .5f, Color.White, 0f);
                    // Takes the left half of the arrow texture and draws it at a quarter of its
                    // width and half of its height.
                    spriteBatch.Draw(texFlecha, 
                        new Rectangle(275,225,texFlecha.Width/4,texFlecha.Height/2), 
                        new Rectangle(0,0,texFlecha.Width/2,texFlecha.Height), Color.White);
                    MiDrawString.DrawString(spriteBatch, "Hurt you.", new Vector2(305, 225), 28, .5f, Color.White, 0f);

                    

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(80, 300), 28, .5f, Color.White, 0f);
                    cabezaTuto.Draw(spriteBatch,new Vector2(115, 280)); 
                    MiDrawString.DrawString(spriteBatch, "this guy looks friendly.", new Vector2(190, 300), 28, .5f, Color.White, 0f);

                }
                #endregion
                base.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Only -1, 0 and 1 activate a lane; any other value does nothing.
        /// </summary>
        private void LlenaCieloDeFlechas(int lugarLluvia)
        {
            switch (lugarLluvia)
            {
                case -1:

                    foreach(FlechaBossMono fbm in listaFlechasBajan_Izq)
                    {
                        fbm.Activa(); 
                    }

                    break; 
                case 0:
                    foreach (FlechaBossMono fbm in listaFlechasBajan_Center)
                    {
                        fbm.Activa();
                    }
                    break;
                case 1:
                    foreach (FlechaBossMono fbm in listaFlechasBajan_Derecha)
                    {
                        fbm.Activa();
                    }
                    break; 
            }
        }
        private void llenaListaFlechas1()
        {
            listaFlechasBajan_Izq.Clear(); 
            // i = 5..18 gives 14 arrows from x 375 to 1350.
            for(int i = 5;i<=18;i++)
            {

                listaFlechasBajan_Izq.Add(new FlechaBossMono(new Vector2(i * 75, -800), false, texFlecha, false));
            }
        }
        private void llenaListaFlechas2()
        {
            listaFlechasBajan_Derecha.Clear();

            for (int i = 0; i <= 13; i++)
            {
                
                listaFlechasBajan_Derecha.Add(new FlechaBossMono(new Vector2(i * 75, -800),false,texFlecha,false));
            }
        }
        private void llenaListaFlechas3()
        {
            listaFlechasBajan_Center.Clear();
            for (int i = 0; i <= 6; i++)
            {
                
                listaFlechasBajan_Center.Add(new FlechaBossMono(new Vector2(i * 75, -800),false,texFlecha,false));
            }
            // Skips i = 7..11, leaving the middle columns free of arrows.
            for(int i = 12;i<=18;i++)
            {
                listaFlechasBajan_Center.Add(new FlechaBossMono(new Vector2(i * 75, -800),false,texFlecha,false));
            }
        }
        #endregion
        #region dragonmovi

        void CambiaRecAlas()
        {
            // Rectangle compares by value, so this alternates between the two 430x135 frames
            // stacked at y 0 and y 135 of cuadAlas.
            if (recApintarAlas == recApintarAlas1) recApintarAlas = recApintarAlas2;
            else recApintarAlas = recApintarAlas1;
        }
        #endregion

        #region postura dragon
        /// <summary>
        /// Starts equal to frame 1, so the first toggle switches to frame 2.
        /// </summary>
        Rectangle recApintarAlas = new Rectangle(0,0,430,135);
        Rectangle recApintarAlas1 = new Rectangle(0,0,430,135);
        Rectangle recApintarAlas2 = new Rectangle(0,135,430,135);

        int increaseAlas = 0; 
        #endregion fin postura dragon
        #region estado fulminate
        int lugarLluvia = 0;
        int increaseSacarDragonestafoFulminate = 0;
        /// <summary>
        /// Milliseconds the arrow rain lasts before the dragon returns to Normal.
        /// </summary>
        int TiempoSacarFulminate = 5000;
        #endregion


        bool puedeDisparar=true; 

    }
}

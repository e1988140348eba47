/*
 * Credits screen run as a drawable game component. It shows a fixed scene of two layered
 * characters over a scrolling background, with credit texts, and raises sacaDeEscena when the
 * player presses a confirm key after a short wait. LoadContent loads every texture and builds the
 * layer objects. Update advances the wait timer, the texts and each layer, and Draw paints back to
 * front, so the call order sets which layer covers which. ResetCreditos restarts the wait and the
 * texts for a new visit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Chicken_Origami_Invaders.Staticas;

namespace Chicken_Origami_Invaders
{
    public class EscenaCreditos : DrawableGameComponent
    {
        /// <summary>
        /// Raised with null arguments. At least one handler must be attached before the wait ends,
        /// because it is invoked without a null check.
        /// </summary>
        public event EventHandler sacaDeEscena;

        /// <summary>
        /// Milliseconds during which confirm input is ignored after the scene starts or is reset.
        /// </summary>
        const int TiempoVisto = 3500;

        SpriteBatch spriteBatch;
        Game juego;


        #region Declaraciones Escena Jugando

        TextosCreditos textos = new TextosCreditos();

        CcapaBaseGallinaJinete cBaseGallinaJinete;
        Texture2D texCapaGallinaJinete;

        CcapaPatas cPatas;
        Texture2D cuadPatasSprint;
        

        CcapaBrazoJinete cBrazoJinete;
        Texture2D texCapaBrazoJineteArriba;
        Texture2D texCapaBrazoJineteAbajo;

        CcapaPico cPico;
        Texture2D texCapaPicoAbierto;
        Texture2D texCapaPicoCerrado;

        CcapaOjosGallina cOjosGallina;
        Texture2D texCapaOjosG;

        CcapaOjosGatoJ cOjosJinete;
        Texture2D texCapaOjosJ;

        CcapaPico cBocaJinete;
        Texture2D texCapaBocaSonrisa;
        Texture2D texCapaBocaNormal;

        CcapaBaseOtro cBaseOtro;
        Texture2D texCBaseOtro;

        CcapaOjosOtro cOjosOtro;
        Texture2D texCapaOjosOtro;

        CcapaBrazoOtro cBrazoOtro;
        Texture2D texCapaBrazoOtroNormal;
        Texture2D texCapaBrazoOtroSeñalando;
        Texture2D texCapaBrazoOtroFacePalm;


        FondoEscenario fondoEscenario = new FondoEscenario();
        FondoEscenarioScroll3 fondo3 = new FondoEscenarioScroll3();
        #endregion

        int increaseTiempoVisto = 0;
        

        public EscenaCreditos(Game game)
            : base(game)
        {
            juego = game;
        }

        public override void Initialize()
        {

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            fondo3.LoadContent(juego);
            fondoEscenario.LoadContent(juego);

            #region Cargado de cuadriculas en Loadcontent ESCENA JUGANDO
            texCapaGallinaJinete = Game.Content.Load<Texture2D>("Capas/G/GJBase");

            texCapaBrazoJineteArriba = Game.Content.Load<Texture2D>("Capas/G/Brazo/Arriba");
            texCapaBrazoJineteAbajo = Game.Content.Load<Texture2D>("Capas/G/Brazo/Abajo");

            texCapaPicoAbierto = Game.Content.Load<Texture2D>("Capas/G/Pico/picoAbierto");
            texCapaPicoCerrado = Game.Content.Load<Texture2D>("Capas/G/Pico/picoCerrado");

            texCapaOjosJ = Game.Content.Load<Texture2D>("Capas/G/OjosJ/GatoJ");
            texCapaOjosG = Game.Content.Load<Texture2D>("Capas/G/Ojos/PestG");

            texCapaBocaSonrisa = Game.Content.Load<Texture2D>("Capas/G/BocaGato/BocaGatoSonrisa");
            texCapaBocaNormal = Game.Content.Load<Texture2D>("Capas/G/BocaGato/BocaGatoN");

            texCBaseOtro = Game.Content.Load<Texture2D>("Capas/Otro/BaseOtro");

            texCapaOjosOtro = Game.Content.Load<Texture2D>("Capas/Otro/Ojos/GatoColg");

            texCapaBrazoOtroNormal = Game.Content.Load<Texture2D>("Capas/Otro/Brazo/BrazoNormal");
            texCapaBrazoOtroSeñalando = Game.Content.Load<Texture2D>("Capas/Otro/Brazo/BrazoSenal");
            texCapaBrazoOtroFacePalm = Game.Content.Load<Texture2D>("Capas/Otro/Brazo/BrazoFP");

            cuadPatasSprint = Game.Content.Load<Texture2D>("Capas/G/Patas/Sprint");
            #endregion

            #region Inicialización Objetos ESCENRA JUGANDO

            cBaseGallinaJinete = new CcapaBaseGallinaJinete(texCapaGallinaJinete, 1);
            // These arguments run the legs at the base 18 fps with no speed-up and place them at
            // depth 0.
            cPatas = new CcapaPatas(1, 1, 0, 0,  cuadPatasSprint);

            cBrazoJinete = new CcapaBrazoJinete(false, true, false, false, false, 0, texCapaBrazoJineteArriba,
                texCapaBrazoJineteAbajo);

            // Both CcapaPico instances start closed, and since estaAbiertoPicoPC is false, Update
            // keeps them closed.
            cPico = new CcapaPico(false, true, false, 0, texCapaPicoAbierto, texCapaPicoCerrado);

            cOjosGallina = new CcapaOjosGallina(false, true, false, 0, texCapaOjosG);

            cOjosJinete = new CcapaOjosGatoJ(false, true, false, 0, texCapaOjosJ);

            // The beak class is reused for the rider's mouth. With the closed flag kept set, the
            // second texture, texCapaBocaNormal, is the one drawn.
            cBocaJinete = new CcapaPico(false, true, false, 0, texCapaBocaSonrisa, texCapaBocaNormal);

            cBaseOtro = new CcapaBaseOtro(texCBaseOtro, 1);

            cOjosOtro = new CcapaOjosOtro(false, true, false, 0, texCapaOjosOtro);

            cBrazoOtro = new CcapaBrazoOtro(1, false, false, 0, texCapaBrazoOtroNormal, texCapaBrazoOtroSeñalando, texCapaBrazoOtroFacePalm);
            #endregion
           

           base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is only the milliseconds component of the frame time,
            // which equals the whole frame time for frames under one second.
            increaseTiempoVisto+=gameTime.ElapsedGameTime.Milliseconds;
            // The timer is not reset when the event fires, so while a key stays held the event is
            // raised again on every Update until ResetCreditos runs.
            if (increaseTiempoVisto >= TiempoVisto)
            {
                // Input state is read fresh for each check, and only the pad at
                // GestorPlayerYMandos.IndiceJugadorActual is tested.
                if (Keyboard.GetState().IsKeyDown(Keys.A) ||
                Keyboard.GetState().IsKeyDown(Keys.B) ||
                Keyboard.GetState().IsKeyDown(Keys.Space) ||
                GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.Start) ||
            GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual).IsButtonDown(Buttons.A))
                {


                    sacaDeEscena(this, null);

                }
            }
            textos.Update();

            #region Update Escena Jugando


            cBaseGallinaJinete.UpdateCapaBaseGallinaJinte(gameTime);
            // cPico, cBocaJinete and cPatas start from the same position values and each moves one
            // pixel per call, so updating all of them once per frame keeps them aligned.
            cPico.UpdateCapaPico(gameTime);
            cBrazoJinete.UpdateCapaGenerica(gameTime);
            cOjosGallina.UpdateCapaOjosG(gameTime);
            cOjosJinete.UpdateCapaOjosG(gameTime);
            cBocaJinete.UpdateCapaPico(gameTime);

            cBaseOtro.UpdateCapaBaseOtro(gameTime);
            cOjosOtro.UpdateCapaOjosOtro(gameTime);
            cBrazoOtro.UpdateCapaBrazosOtro(gameTime);

            cPatas.UpdateCapaPatas(gameTime);
            
            fondoEscenario.Update(gameTime);
            fondo3.Update(gameTime);
            
            #endregion
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // The background is drawn first and fondo3 last, so fondo3 covers everything else. The
            // second character's layers go under the rider's, and the legs come after the rider's
            // other layers.
            fondoEscenario.Draw(spriteBatch);

            cBaseOtro.DrawCapaBaseOtro(gameTime, spriteBatch);
            cOjosOtro.DrawCapaOjosOtro(gameTime, spriteBatch);
            cBrazoOtro.DrawCapaBrazoOtro(gameTime, spriteBatch);

            cBaseGallinaJinete.DrawCapaBaseGallinaJinete(gameTime, spriteBatch);
            cOjosGallina.DrawCapaOjosG(gameTime, spriteBatch);
            cOjosJinete.DrawCapaOjosG(gameTime, spriteBatch);
            cPico.DrawCapaPico(gameTime, spriteBatch);
            cBocaJinete.DrawCapaPico(gameTime, spriteBatch);
            cBrazoJinete.DrawCapaBrazo(gameTime, spriteBatch);
            cPatas.DrawCapaPatas(gameTime, spriteBatch);

            textos.Draw(spriteBatch);
            fondo3.Draw(spriteBatch);

            base.Draw(gameTime);
            
        }
        /// <summary>
        /// Only the wait timer and the texts restart; layer positions and animation frames carry on
        /// from where they were.
        /// </summary>
        public void ResetCreditos(bool completo)
        {
            increaseTiempoVisto = 0;
            textos.Reset();
        }
    }
}

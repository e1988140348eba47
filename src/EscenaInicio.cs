/*
 * Runs the loading screen as a drawable game component. It shows a background, a cycling loading
 * label, an animated villain making origami and, in trial mode, a notice about the trial rules.
 * The first Update raises cargaToLaManteca once so a listener can start loading. Once another part
 * of the game sets Cargado, every later Update raises avanzaMenuInico. Both events are invoked
 * without a null check, so each needs a subscriber before the component first updates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class EscenaInicio : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private bool GameSaveRequested = false;
        private bool llamadoACargar = false;

        SpriteBatch spriteBatch;
        Texture2D texFondo;
        LayerUI_EscenaInicio ui;


        public event EventHandler salir;
        public event EventHandler cargaToLaManteca;
        public event EventHandler avanzaMenuInico;

        bool cargado = false;
        public bool Cargado
        {
            get { return cargado; }
            set { cargado = value; }
        }
        string textoloading = "Loading...";
        int increaseTextoLoading = 0;
        int TiempoNuevoTexto = 500;
        int textoActual = 0;
        string[] arrayTextos = new string[] { "Loading", "Loading.", "loading..", "loading..." };

        private GestorIntroCLS gestorCLS = new GestorIntroCLS();

        public EscenaInicio(Game game)
            : base(game)
        {
            gameRef = game;
        }

        public override void Initialize()
        {
            base.Initialize();
        }


        protected override void LoadContent()
        {
            // Update and Draw use ui, maloOrigamis and these textures without checks, so this must
            // run before them.
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            texFondo = Game.Content.Load<Texture2D>("FondoLoading");

            ui = new LayerUI_EscenaInicio();

            ui.pulsadoA += new EventHandler(ui_pulsadoA);
            ui.pulsadoLS += new EventHandler(ui_pulsadoLS);
            ui.pulsadoRS += new EventHandler(ui_pulsadoRS);

            texBase = Game.Content.Load<Texture2D>("Japo");
            cuadHaciendo = Game.Content.Load<Texture2D>("CuadriculaPapiroFlex");

            // The villain goes at x 1100, with y chosen so the bottom edge of the Japo texture
            // lands at 735.
            maloOrigamis = new MaloOrigamis(new Vector2(1100, 735 - texBase.Height));
            maloOrigamis.EstaHaciendoOrigamis = true;
            maloOrigamis.Derrotado = false;

            texJalmerex = Game.Content.Load<Texture2D>("CLS/jalmerex");
            texIpad = Game.Content.Load<Texture2D>("CLS/ipad");
            texNMS = Game.Content.Load<Texture2D>("CLS/NMS");

            Music.PlayInicioLoading();

            base.LoadContent();
        }

        void ui_pulsadoRS(object sender, EventArgs e)
        {
        }

        void ui_pulsadoLS(object sender, EventArgs e)
        {
        }

        void ui_pulsadoA(object sender, EventArgs e)
        {
        }


        MaloOrigamis maloOrigamis;
        IAsyncResult result;
        object stateobj;

        public override void Update(GameTime gameTime)
        {
            ui.Update(gameTime);
            maloOrigamis.Update(gameTime);



            // The label advances every 500 ms and wraps after the fourth entry. The first change
            // replaces the initial text with index 1, so the cycle then starts from the second
            // string.
            increaseTextoLoading += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseTextoLoading >= TiempoNuevoTexto)
            {
                increaseTextoLoading = 0;
                textoActual++;
                if (textoActual >= arrayTextos.Length)
                {
                    textoActual = 0;
                }
                textoloading = arrayTextos[textoActual];
            }



            // llamadoACargar makes the load request fire only on the first Update.
            if (!llamadoACargar)
            {
                llamadoACargar = true;
                cargaToLaManteca(this, null);
            }

            // No flag guards this, so avanzaMenuInico is raised on every Update while cargado
            // stays true, for as long as the component keeps updating.
            if (cargado)
            {
             avanzaMenuInico(this, null);
            }

            base.Update(gameTime);
        }


        Microsoft.Xna.Framework.Game gameRef;
        Texture2D texIpad;
        Texture2D texNMS;
        Texture2D texJalmerex;
        Texture2D texBase;
        Texture2D cuadHaciendo;

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();
            // Clearing after Begin still works because SpriteBatch in its default deferred mode
            // sends the sprites only at End.
            GraphicsDevice.Clear(Color.White);
            spriteBatch.Draw(texFondo, Vector2.Zero, Color.White);

            // The loading label is drawn only until Cargado is set.
            if(!cargado)MiDrawString.DrawString(spriteBatch, textoloading, new Vector2(850, 680), 25, 0.3f, Color.White, 0f);

            maloOrigamis.DrawHaciendoInicio(spriteBatch, texBase, cuadHaciendo);


            // Guide.IsTrialMode reports whether the game runs as an Xbox Live trial, so this
            // notice shows only in that mode.
            if (Guide.IsTrialMode)
            {
                MiDrawString.DrawString(spriteBatch, "Welcome to the trial version.", new Vector2(80, 350), 22, 0.35f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "All XBLIG´s demos have 8 minutes.", new Vector2(80, 390), 20, 0.3f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "So we compress the gaming experience:", new Vector2(80, 430), 22, 0.3f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "- You start with more enemies, but lives will not be a problem.", new Vector2(80, 480), 15, 0.25f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "- You can use the 4 PowerUps.", new Vector2(80, 520), 15, 0.25f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "- The squad of enemies gets harder a little faster.", new Vector2(80, 560), 15, 0.25f, Color.White, 0f);
                MiDrawString.DrawString(spriteBatch, "- When the time runs out, you always meet a boss.", new Vector2(80, 600), 15, 0.25f, Color.White, 0f);

                MiDrawString.DrawString(spriteBatch, "Killing enemies unlocks costumes and Remember to shoot the danger signals.", new Vector2(80, 640), 15, 0.25f, Color.White, 0f);
            }
            spriteBatch.End();
            base.Draw(gameTime);

        }
    }
}

/*
 * Draws and drives both the in-game pause menu and the game-over screen as one drawable component,
 * with the pausa flag choosing which one is live. Each update compares the current keyboard and
 * gamepad states with the previous frame's, and menu choices raise either the Resume handler or
 * the GoBackMenu handler, then clear activoUI so no further choice is taken until the owner sets
 * it back. On game over the Pausa setter checks the stored statue count: if a continue is
 * affordable, MonitorContinue runs a countdown drawn on a 5x5 origami grid; otherwise a looping
 * wave of five OrigamiOla sprites plays, and when HayHS is set the player can type a name that B
 * records with the points given to PreparoPorHS. In trial mode the game-over screen resumes play
 * on its own after about five seconds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Chicken_Origami_Invaders.Staticas;
using System.Threading;
using System.Xml.Serialization;
namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    public class EscenaPausa : Microsoft.Xna.Framework.DrawableGameComponent
    {
        SpriteBatch spriteBatch ;
        /// <summary>
        /// Subscribers of Resume; Update calls this delegate directly, with the component itself as
        /// sender when leaving the pause menu and a boxed true when play resumes after a continue
        /// or in trial mode.
        /// </summary>
        EventHandler eg;
        /// <summary>
        /// Subscribers of GoBackMenu; the sender passed by Update is a boxed bool: true right after
        /// a score was inserted into the high-score table, HayHS on the Y path, false otherwise.
        /// </summary>
        EventHandler eh;
       /// <summary>
       /// Custom accessors keep the handler list in eg, so the class can raise the event by
       /// invoking that field.
       /// </summary>
       public event EventHandler Resume 
       {
           add{
               eg = (EventHandler)Delegate.Combine(eg, value);
           }
           remove{
               eg 
                    = (EventHandler)Delegate.Remove(eg, value);
           }
           
       }
       /// <summary>
       /// Same pattern as Resume, backed by eh.
       /// </summary>
       public event EventHandler GoBackMenu
       {
           add
           {
               eh = (EventHandler)Delegate.Combine(eh, value);
           }
           remove
           {
               eh
                    = (EventHandler)Delegate.Remove(eh, value);
           }

       }

       /// <summary>
       /// True shows the pause menu, false shows the game-over screen. Only setting it to false
       /// does extra work: with estatuasActuales at or above trofeosNecesariosContinue a continue
       /// is offered and the countdown restarts from 9; below the threshold no continue is offered
       /// and the fail sound plays at most once per game over.
       /// </summary>
       public bool Pausa
       {
           get { return pausa; }
           set { 
               pausa = value;
               if(!pausa)
               {
                   // Decides the whole game-over layout, since Draw and Update branch on
                   // hayContinues from here on.
                   if(DatosJugador.estatuasActuales >= Posiciones.trofeosNecesariosContinue)
                   { 
                       hayContinues = true;
                       monitorContinue.Reset();
                   }
                   else
                   { hayContinues = false;
                        // Guard so repeated sets to false do not replay the sound; it is cleared
                        // again whenever the screen is left.
                        if(!tehedichoWawawa)
                       {
                           Music.PlayWawawaaaaaa(); tehedichoWawawa = true;
                       }
                   }
               }
           }
       }
       /// <summary>
       /// Set to false by every menu action in Update; while false, the Y, B and X handlers and the
       /// storage-device switch do nothing, so the owner must set it back to true before this
       /// screen accepts input again.
       /// </summary>
       public bool ActivoUI
       {
           get { return activoUI; }
           set { activoUI = value; }
       }

        /// <summary>
        /// Full-screen backdrop, drawn tinted black with partial alpha as a dimming overlay.
        /// </summary>
        Texture2D texAuxFondo ;
        Texture2D texLetrasGameOver ;
        /// <summary>
        /// Sprite sheet of 120x160 cells that every OrigamiOla draws from: one row per origami
        /// type, four animation columns.
        /// </summary>
        internal Texture2D cuadOrigamisOlas ;
        Texture2D texMAloRiendose ;

        /// <summary>
        /// Screen positions in pixels; the layout assumes the 1280x720 area that the overlay
        /// rectangle covers.
        /// </summary>
        Vector2 posPause = new Vector2(400, 200);
        Vector2 posBT_A = new Vector2(550,300);
        Vector2 posBT_B = new Vector2(550,400);
        Vector2 posResume=new Vector2(600,300);
        Vector2 posStorage=new Vector2(600,500);
        Vector2 posGoMenu=new Vector2(600,400);
        Vector2 posGameOver = new Vector2(100,25);
        Vector2 posMalo = new Vector2(900,270);
        Vector2 posOri1 = new Vector2(220,450);
        Vector2 posOri2 = new Vector2(320,450);
        Vector2 posOri3 = new Vector2(420,450);
        Vector2 posOri4 = new Vector2(520,450);
        Vector2 posOri5 = new Vector2(620,450);
        //animacion maloRiendose
        Rectangle rec_maloPintar = new Rectangle(0,0,340,400);
        /// <summary>
        /// The two 340x400 frames of the laughing sprite, side by side in texMAloRiendose;
        /// rec_maloPintar is the one currently drawn and starts on the first.
        /// </summary>
        Rectangle rec_maloPintar1 = new Rectangle(0, 0, 340, 400);
        Rectangle rec_maloPintar2 = new Rectangle(340, 0, 340, 400);
        /// <summary>
        /// Milliseconds since the last frame swap; estado says which frame comes next, swapping
        /// once more than limiteFrame (200 ms) has built up.
        /// </summary>
        int increaseAnim1_2 = 0;
        int estado = 1;
        int limiteFrame = 200;
        /// <summary>
        /// Timer for the zoom bounce during the continue countdown.
        /// </summary>
        int increase0 = 0;

        /// <summary>
        /// The five origamis of the game-over wave, built in Initialize.
        /// </summary>
        OrigamiOla[] arrayOla;
        /// <summary>
        /// Milliseconds since the last wave step; a step happens once more than tiempoNuevaOla (300
        /// ms) has passed, and contadorSecuenciaOla is the step index handed to CambiaArrayOlas.
        /// </summary>
        int increaseNuevaOla = 0;
        int tiempoNuevaOla = 300;
        int contadorSecuenciaOla = 0;

        /// <summary>
        /// Starts true, so the component shows the pause menu until the Pausa setter is given
        /// false.
        /// </summary>
        bool pausa = true;

        /// <summary>
        /// Countdown shown while a continue is offered; Reset is called from the Pausa setter to
        /// restart it.
        /// </summary>
        MonitorContinue monitorContinue = new MonitorContinue();
        /// <summary>
        /// Bounces between about -0.1 and 0.1; only the sign of incrExtaEscala is read in Draw, to
        /// pulse the X button.
        /// </summary>
        float zoomExtraEscala = 0;
        float incrExtaEscala = 0.01f;
      
        bool tehedichoWawawa = false;

        /// <summary>
        /// Name typed through the on-screen keyboard, at most 18 characters; cleared by
        /// PreparoPorHS.
        /// </summary>
        string nombreJugador = "";
        /// <summary>
        /// True while a continue is on offer; cleared by accepting it, by the countdown reaching
        /// zero, or by the trial auto-resume.
        /// </summary>
        bool hayContinues = false;
        private bool activoUI = true;
        /// <summary>
        /// Set from outside; when true the game-over screen offers name entry with A instead of the
        /// no-high-score text.
        /// </summary>
        public bool HayHS=false;

        /// <summary>
        /// Previous and current input, compared so each press is acted on only on the frame it goes
        /// down.
        /// </summary>
        GamePadState mandoAnterior, mandoActual;
        KeyboardState anterior, actual;

        /// <summary>
        /// Number of non-empty names accepted from the keyboard since PreparoPorHS; B records a
        /// score only when it is above zero.
        /// </summary>
        int vecesmetido = 0;

        /// <summary>
        /// Milliseconds spent on the trial game-over screen, used for the five-second auto-resume.
        /// </summary>
        int increseTiempoVolverJugardesdetrial = 0;

        public EscenaPausa(Game game)
            : base(game)
        {
        }

        /// <summary>
        /// Allows the game component to perform any initialization it needs to before starting
        /// to run.  This is where it can query for any required services and load content.
        /// </summary>
        public override void Initialize()
        {
            // Five origamis on a row at y 450, x from 220 to 620 in steps of 100, each using a
            // different sheet row (types 1 to 5).
            arrayOla = new OrigamiOla[]{
                new OrigamiOla(posOri1,1),
                new OrigamiOla(posOri2,2),
                new OrigamiOla(posOri3,3),
                new OrigamiOla(posOri4,4),
                new OrigamiOla(posOri5,5)};

            base.Initialize();
        }
        /// <summary>
        /// Score to record, given by PreparoPorHS and inserted on B.
        /// </summary>
        long puntos; 

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Asset names in the content pipeline; all four textures must exist or loading throws.
            texAuxFondo = Game.Content.Load<Texture2D>("Bitmap1");
            texLetrasGameOver = Game.Content.Load<Texture2D>("GameOver");
            cuadOrigamisOlas = Game.Content.Load<Texture2D>("CuadriculaOla");
            texMAloRiendose = Game.Content.Load<Texture2D>("CuadriculaJapoGameOver");
           
            base.LoadContent();
        }

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
             // Input is read for the player index chosen in GestorPlayerYMandos, both keyboard and
             // gamepad.
             actual = Keyboard.GetState();
            mandoActual = GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual);


            // The outer if has no braces, so it governs only the next if statement: C or the right
            // trigger changes the save device only while no save location is set.
            if(DatosJugador.LugarGuardar==null)
            if ((actual.IsKeyDown(Keys.C) && !anterior.IsKeyDown(Keys.C)) ||
                 (mandoActual.IsButtonDown(Buttons.RightTrigger) && !mandoAnterior.IsButtonDown(Buttons.RightTrigger)))
            {

                if (activoUI)
                {
                    DatosJugador.ChangeSaveDevice();
                }
            }
            // Gamepad-only action: with HayHS set, A opens the on-screen keyboard for the
            // high-score name; it does not check activoUI or pausa.
            if (mandoActual.IsButtonDown(Buttons.A) && !mandoAnterior.IsButtonDown(Buttons.A))
            {
                if(HayHS)
                LlamaTeclado();
            }

            // Y means resume on the pause menu, and on the game-over screen in full mode returns
            // to the menu, but only when no continue is on offer.
            if ( (actual.IsKeyDown(Keys.Y) && !anterior.IsKeyDown(Keys.Y))||
                 (mandoActual.IsButtonDown(Buttons.Y) && !mandoAnterior.IsButtonDown(Buttons.Y)))
            {
                if (pausa)
                {

                    if (activoUI)
                    {
                        activoUI = false;
                        // Sender is this component; Music.playGOGOGO follows the handlers, so it
                        // runs after them.
                        eg(this, null);
                        Music.playGOGOGO();
                    }
                }
                else
                {

                    if (!Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                    {
                        if (!hayContinues)
                        {
                            if (activoUI)
                            {
                                activoUI = false;
                                tehedichoWawawa = false;
                                // Y does not insert the score, yet passes HayHS to the handlers;
                                // tehedichoWawawa is reset so the next game over plays its sound
                                // again.
                                eh(HayHS, null);
                            }
                        }
                    }
                }
            }
  // B surrenders from the pause menu, or on the game-over screen in full mode finishes it,
  // recording the score when a name exists.
  if ((actual.IsKeyDown(Keys.B) && !anterior.IsKeyDown(Keys.B)) ||
    (mandoActual.IsButtonDown(Buttons.B) && !mandoAnterior.IsButtonDown(Buttons.B)))
                       
            {
                if (activoUI)
                {

                    if (pausa)
                    {
                        activoUI = false;
                        tehedichoWawawa = false;
                        // Surrender never reports a score.
                        eh(false, null);
                    }
                    else if (!pausa)
                    {
                        if (!Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                        {
                            activoUI = false;
                            tehedichoWawawa = false;
                            // Example: HayHS true but A never pressed, so nombreJugador is "" and
                            // vecesmetido is 0, and the handlers get false without any insertion.
                            if (nombreJugador != "" && vecesmetido > 0)
                            {
                                DatosJugador.highScores.InsertaPuntuacion(puntos, nombreJugador);
                                eh(true, null);
                            }
                            else
                                eh(false, null);
                        }
                    }
                }
            }
  // X accepts a continue, only in full mode and only while the countdown is still running.
  if ((actual.IsKeyDown(Keys.X) && !anterior.IsKeyDown(Keys.X)) ||
        (mandoActual.IsButtonDown(Buttons.X) && !mandoAnterior.IsButtonDown(Buttons.X)))
            {
                if (!Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                {
                    if (hayContinues)
                    {
                        if (activoUI)
                        {
                            activoUI = false;
                            // Pays the continue price from the stored statue count before saving.
                            DatosJugador.estatuasActuales -= Posiciones.trofeosNecesariosContinue;
                            // Saving runs on its own thread, so Update returns without waiting for
                            // the write.
                            Thread th = new Thread(DatosJugador.Save);
                            th.Start();
                            Music.ParaCuentaAtras();
                            Music.playGOGOGO();
                            hayContinues = false;
                            // Field set directly; the setter only does work for false, so nothing
                            // is skipped, and the component is back in pause mode for the next
                            // time it is shown.
                            pausa = true;
                           
                            eg(true, null);
                        }
                    }
                }
            }
            // Stored only after every button check, so the next frame's edge tests compare against
            // this frame.
            anterior = actual;
            mandoAnterior = mandoActual;

            // Everything below animates the game-over screen only; the pause menu has no timed
            // state.
            if (!pausa)
            {
                increaseAnim1_2 += gameTime.ElapsedGameTime.Milliseconds;

                // Alternates the two laughing frames: each time more than 200 ms builds up, the
                // frame to draw flips and the counter restarts at 0.
                switch (estado)
                {
                    case 1: //primera
                        if (increaseAnim1_2 > limiteFrame)
                        {
                            increaseAnim1_2 = 0;
                            estado = 2;
                            rec_maloPintar = rec_maloPintar1;
                        }
                        break;
                    case 2:
                        if (increaseAnim1_2 > limiteFrame)
                        {
                            increaseAnim1_2 = 0;
                            estado = 1;
                            rec_maloPintar = rec_maloPintar2;
                        }
                        break;
                }

                // Trial mode offers no continues or name entry; after more than 5000 ms the screen
                // resumes play by itself and the timer restarts at 0 for next time.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                {
                    increseTiempoVolverJugardesdetrial += gameTime.ElapsedGameTime.Milliseconds;
                    if (increseTiempoVolverJugardesdetrial > 5000)
                    {
                        increseTiempoVolverJugardesdetrial = 0;
                        Music.playGOGOGO();
                        tehedichoWawawa = false;
                        hayContinues = false;
                        pausa = true;
                        eg(true, null);

                    }
                }
                else
                {
                    // Without a continue the origami wave plays; with one, the countdown and the
                    // X-button pulse run instead.
                    if (!hayContinues)
                    {

                        increaseNuevaOla += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseNuevaOla > tiempoNuevaOla)
                        {
                            increaseNuevaOla = 0;
                            // The counter runs 0 to 13 and the reset happens before the call, so
                            // the wave loops every 14 steps: 13 is passed, the counter becomes 14,
                            // and the next step resets it and passes 0. Only steps 1 to 8 change
                            // any origami, so 0 and 9 to 13 are a pause between waves.
                            if (contadorSecuenciaOla > 13)
                                contadorSecuenciaOla = 0;
                            CambiaArrayOlas(contadorSecuenciaOla++);
                        }
                        // Every origami is updated each frame, so those left in state 1 or 2 keep
                        // their own two-frame loop between wave steps.
                        foreach (OrigamiOla ol in arrayOla)
                        {
                            ol.Update(gameTime);
                        }
                    }
                    else
                    {
                        // Passed by ref so the countdown can end the offer itself once it reaches
                        // zero.
                        monitorContinue.Update(gameTime, ref hayContinues);
                        increase0 += gameTime.ElapsedGameTime.Milliseconds;
                        // Elapsed milliseconds are never negative, so this check passes and the
                        // zoom steps on every update.
                        if (increase0 >= 0)
                        {
                            increase0 = 0;
                            // With a step of 0.01 the value climbs past 0.1, is clamped to 0.09
                            // and the step turns negative; it then falls for about 20 updates past
                            // -0.1 and turns back, so the X button switches size about every 20
                            // updates.
                            zoomExtraEscala += incrExtaEscala;
                            if (zoomExtraEscala > 0.1f)
                            { zoomExtraEscala = 0.09f; incrExtaEscala *= -1f; }
                            if (zoomExtraEscala < -0.1f)
                            { zoomExtraEscala = -0.09f; incrExtaEscala *= -1; }
                        }
                    }
                 }
            }
            
            base.Update(gameTime);
        }

        /// <summary>
        /// Opens the on-screen keyboard unless the guide is already showing; any exception from
        /// opening it is ignored.
        /// </summary>
        private void LlamaTeclado()
        {
            if (!Guide.IsVisible)
            {
                try
                {
                    // Empty initial text; the result arrives in MyKeyboardCallback, and the state
                    // object passed here is not read there.
                    Guide.BeginShowKeyboardInput(GestorPlayerYMandos.IndiceJugadorActual, "Congratulations!!!",
                    "Insert your name at the Hall of Fame :)", "", MyKeyboardCallback, "dontcare");
                }
                catch
                {
                }
            }
        }

        private void MyKeyboardCallback(IAsyncResult result)
        {
            // Ends the asynchronous keyboard request started in LlamaTeclado.
            string userInput = Guide.EndShowKeyboardInput(result);
            // Empty or null input leaves both the previous name and vecesmetido unchanged.
            if (userInput != "" && userInput !=null)
            {
                vecesmetido++;
                // Names longer than 18 characters are cut: a 25-character entry keeps its first
                // 18.
                if (userInput.Length > 18)
                    nombreJugador = userInput.Substring(0, 18);
                else
                    nombreJugador = userInput;
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Draw(GameTime gameTime)
        {
            // One Begin/End pair wraps every branch; all branches draw the overlay first so later
            // sprites sit on top of it.
            spriteBatch.Begin();
            if (pausa)
            {
                // Black tint with alpha 100 over the whole 1280x720 area dims the frozen game
                // behind the menu.
                spriteBatch.Draw(texAuxFondo, new Rectangle(0, 0, 1280, 720), new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)100));
                // The storage prompt matches the C/right-trigger handling in Update, which is only
                // live while no save location exists.
                if (DatosJugador.LugarGuardar == null)
                {
                    MiDrawString.DrawString(spriteBatch, "Storage Device", posStorage, 30, 0.7f, Color.White, 0);
                    Botones.PintaBoton(spriteBatch, "rt", new Vector2(posStorage.X - 50, posStorage.Y), Posiciones.EscalaNormalBotones); 
                }
                MiDrawString.DrawString(spriteBatch, "Pause", posPause, 45, 1, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, "Resume", posResume, 30, 0.7f, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, "Surrender", posGoMenu, 30, 0.7f, Color.White, 0);
                Botones.PintaBoton(spriteBatch, "Y", posBT_A, Posiciones.EscalaNormalBotones);
                Botones.PintaBoton(spriteBatch, "b", posBT_B, Posiciones.EscalaNormalBotones);
            }
            else
            {
                // Trial game over shows only text; Update resumes play after five seconds.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                {
                    spriteBatch.Draw(texAuxFondo, new Rectangle(0, 0, 1280, 720), new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)100));
                    spriteBatch.Draw(texLetrasGameOver, posGameOver, Color.White);
                    // Centered on the 1280-wide screen: x is 640 minus half the measured width of
                    // the string.
                    MiDrawString.DrawString(spriteBatch, "You lost all your lives!!!", new Vector2(640 - (MiDrawString.LargoCadena("You lost all your lives!!!", 30, 0.7f) / 2), 300), 30, 0.7f, Color.White, 0.0f);
                    MiDrawString.DrawString(spriteBatch, "...But go on with the trial mode.", new Vector2(640 - (MiDrawString.LargoCadena("...But go on with the trial mode.", 30, 0.7f) / 2), 400), 30, 0.7f, Color.White, 0.0f);
                }
                else
                {
                    {
                        // Alpha 190 gives a darker backdrop than the pause menu's 100.
                        spriteBatch.Draw(texAuxFondo, new Rectangle(0, 0, 1280, 720), new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)190));
                        //lo pinto antes para q se disimulen los huecos
                        spriteBatch.Draw(texLetrasGameOver, posGameOver, Color.White);
                        // Same split as Update: the wave and high-score text without a continue,
                        // the countdown panel with one.
                        if (!hayContinues)
                        {
                            foreach (OrigamiOla ol in arrayOla)
                            {
                                ol.Draw(spriteBatch, cuadOrigamisOlas);
                            }
                            // Without a high score, Y and B both return to the menu, matching
                            // Update.
                            if (HayHS == false)
                            {
                                MiDrawString.DrawString(spriteBatch, "No HighScore this time..", new Vector2(posResume.X - 400, posResume.Y), 30, 0.6f, Color.White, 0);
                                Botones.PintaBoton(spriteBatch, "B", new Vector2(posResume.X + 30, posResume.Y + 95), 0.5f);
                                Botones.PintaBoton(spriteBatch, "Y", new Vector2(posResume.X - 20, posResume.Y + 95), 0.5f);
                                MiDrawString.DrawString(spriteBatch, "Return to menu", new Vector2(posResume.X - 400, posResume.Y + 100), 25, 0.4f, Color.White, 0);
                            }
                            else
                            {
                                MiDrawString.DrawString(spriteBatch, "You Record a Score in Hall of Fame!!!", new Vector2(posResume.X - 480, posResume.Y - 80), 28, 0.5f, Color.White, 0);
                                // Both buttons are placed one "press " width in from the text
                                // start, landing in the blank gap left in "Press   to Input your
                                // name." and "Press   to Finish.".
                                Botones.PintaBoton(spriteBatch, "A", new Vector2(posResume.X - 400+ MiDrawString.LargoCadena("press ",25,0.4f), posResume.Y), 0.5f);
                                Botones.PintaBoton(spriteBatch, "B", new Vector2(posResume.X - 400 + MiDrawString.LargoCadena("press ", 25, 0.4f), posResume.Y + 60), 0.5f);
                                MiDrawString.DrawString(spriteBatch, "Press   to Input your name.", new Vector2(posResume.X - 400, posResume.Y +5), 25, 0.4f, Color.White, 0);
                                MiDrawString.DrawString(spriteBatch, "Press   to Finish.", new Vector2(posResume.X - 400, posResume.Y + 65), 25, 0.4f, Color.White, 0);
                                // Shows the name as typed so far; empty until the keyboard
                                // callback stores one.
                                MiDrawString.DrawString(spriteBatch, "Player name :"+nombreJugador, new Vector2(posResume.X - 500, posResume.Y + 140), 26, 0.45f, Color.White, 0);
                            }
                            MiDrawString.DrawString(spriteBatch, "Collect 5   in game TO win continues.", new Vector2(posResume.X - 400, posResume.Y - 120), 25, 0.4f, Color.White, 0);
                            // The statue icon is placed in the gap after "Collect 5 " in the line
                            // above, nudged 5 pixels left and 15 up.
                            spriteBatch.Draw(Disfraces.texEstatua, new Rectangle((int)(posResume.X - 405 + MiDrawString.LargoCadena("Collect 5 ", 25, 0.4f)), (int)posResume.Y - 135, 60, 60), Color.White);
                            MiDrawString.DrawString(spriteBatch, "MUHAHAHAHA!!!...", new Vector2(300, 600), 30, 0.6f, Color.White, 0);
                            MiDrawString.DrawString(spriteBatch, "...Try next time!", new Vector2(200, 650), 30, 0.6f, Color.White, 0);
                        }
                        else
                        {
                            // Shows the current statue count next to a statue image, then the
                            // yes/no choice bound to X and B.
                            MiDrawString.DrawString(spriteBatch, "You have " + DatosJugador.estatuasActuales, new Vector2(150, 300), 30, 0.6f, Color.White, 0);
                            spriteBatch.Draw(Disfraces.texEstatua, new Rectangle(470, 290, 100, 120), Color.White);

                            MiDrawString.DrawString(spriteBatch, "you need 5 ", new Vector2(150, 360), 30, 0.6f, Color.White, 0);
                            MiDrawString.DrawString(spriteBatch, "to keep on", new Vector2(150, 420), 30, 0.6f, Color.White, 0);
                            MiDrawString.DrawString(spriteBatch, "Fighting !!", new Vector2(150, 480), 30, 0.6f, Color.White, 0);
                            MiDrawString.DrawString(spriteBatch, "yes", new Vector2(150, 540), 30, 0.6f, Color.White, 0);
                            // The sign of the zoom step picks between two sizes and positions,
                            // making the X button pulse.
                            if (incrExtaEscala > 0)
                                Botones.PintaBoton(spriteBatch, "X", new Vector2(100, 545), 0.5f);
                            else
                                Botones.PintaBoton(spriteBatch, "X", new Vector2(95, 540), 0.65f);
                                                    
                                                    MiDrawString.DrawString(spriteBatch, "Not this time", new Vector2(150, 600), 30, 0.6f, Color.White, 0);
                            Botones.PintaBoton(spriteBatch, "B", new Vector2(100, 600), 0.65f);
                            MiDrawString.DrawString(spriteBatch, "Continue?", new Vector2(600, 200), 35, 0.7f, Color.White, 0);

                            // Grid cells hidden by the countdown are not drawn, so the remaining
                            // cells form the pattern for the current count.
                            monitorContinue.Draw(spriteBatch);
                        }
                        // The laughing sprite is drawn last in full mode, on top of either branch,
                        // using the frame picked in Update.
                        spriteBatch.Draw(texMAloRiendose, posMalo, rec_maloPintar, Color.White);
                    }
                }
            }
            

            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Each call is one wave step. Tracing origami 4: step 1 sets state 3, step 2 state 4, step
        /// 3 state 3, step 4 state 1; origami 3 follows the same 3-4-3-1 run one step later, and so
        /// on down to origami 0 at steps 5 to 8, so the wave travels from the rightmost origami to
        /// the leftmost. Any other step value changes nothing.
        /// </summary>
        private void CambiaArrayOlas(int p)
        {
            switch (p)
            {
                case 1:
                    arrayOla[4].cambiaEstado(3);
                    break;
                case 2:
                    arrayOla[3].cambiaEstado(3);
                    arrayOla[4].cambiaEstado(4);
                    break;
                case 3:
                    arrayOla[2].cambiaEstado(3);
                    arrayOla[3].cambiaEstado(4);
                    arrayOla[4].cambiaEstado(3);
                    break;
                case 4:
                    arrayOla[1].cambiaEstado(3);
                    arrayOla[2].cambiaEstado(4);
                    arrayOla[3].cambiaEstado(3);
                    arrayOla[4].cambiaEstado(1);
                    break;
                case 5:
                    arrayOla[0].cambiaEstado(3);
                    arrayOla[1].cambiaEstado(4);
                    arrayOla[2].cambiaEstado(3);
                    arrayOla[3].cambiaEstado(1);
                    break;
                case 6:
                    arrayOla[0].cambiaEstado(4);
                    arrayOla[1].cambiaEstado(3);
                    arrayOla[2].cambiaEstado(1);
                    break;
                case 7:
                    arrayOla[0].cambiaEstado(3);
                    arrayOla[1].cambiaEstado(1);
                    break;
                case 8:
                    arrayOla[0].cambiaEstado(1);                   
                    break;
            }
        }

        /// <summary>
        /// Must be called before the game-over screen is used for scoring: it stores the points B
        /// will insert and clears any name and count left from a previous game.
        /// </summary>
        internal void PreparoPorHS(long p)
        {
            nombreJugador = "";
            puntos = p;
            vecesmetido = 0;
        }

        /// <summary>
        /// One origami of the game-over wave. States 1 and 2 loop between the first two sheet
        /// columns; states 3 and 4 hold the third or fourth column until CambiaArrayOlas sets
        /// another state.
        /// </summary>
        class OrigamiOla
        {
            int YPintar;
            Vector2 pos;
            Rectangle recPintar;
            Rectangle rec1, rec2, rec3, rec4;
            int estado = 1;
            int increaseAnim1_2 = 0;
            int limiteFrame = 500;

            public OrigamiOla(Vector2 pos, int tipoOrigami)
            {
                this.pos = pos;
                // Picks the sheet row from the type: type 1 starts at y 0, type 3 at y 320, type 5
                // at y 640.
                YPintar = (tipoOrigami - 1) * 160;
                recPintar = new Rectangle(0, YPintar, 120, 160);
                rec1 = new Rectangle(0, YPintar, 120, 160);
                rec2 = new Rectangle(120, YPintar, 120, 160);
                rec3 = new Rectangle(240, YPintar, 120, 160);
                rec4 = new Rectangle(360, YPintar, 120, 160);
            }

            public void Update(GameTime gameTime)
            {

                // The counter keeps growing in states 3 and 4 too, so after cambiaEstado(1) the
                // next update usually finds more than 500 ms built up and flips to the second
                // frame straight away.
                increaseAnim1_2 += gameTime.ElapsedGameTime.Milliseconds;

                switch (estado)
                {
                    case 1: //primera
                        if (increaseAnim1_2 > limiteFrame)
                        {
                            increaseAnim1_2 = 0;
                            estado = 2;
                            recPintar = rec2;
                        }
                        break;
                    case 2:
                        if (increaseAnim1_2 > limiteFrame)
                        {
                            increaseAnim1_2 = 0;
                            estado = 1;
                            recPintar = rec1;
                        }
                        break;
                    case 3:
                        recPintar = rec3;
                        break;
                    case 4:
                        recPintar = rec4;
                        break;
                }
            }

            public void Draw(SpriteBatch spriteBatch, Texture2D cuad)
            {
                // Draws the current cell of the shared sheet at a fixed position; OrigamiOla never
                // moves.
                spriteBatch.Draw(cuad, pos, recPintar, Color.White);
            }

            /// <summary>
            /// Any value other than 1 to 4 leaves the drawn cell unchanged on later updates.
            /// </summary>
            public void cambiaEstado(int estadonuevo)
            {
                estado = estadonuevo;
            }
        }

        /// <summary>
        /// Countdown for the continue offer: every 2000 ms the counter drops by one, and the 5x5
        /// grid is redrawn with a set of cells hidden for the new count.
        /// </summary>
        class MonitorContinue
        {
            Vector2 posIni = new Vector2(620, 270);
            Vector2 pos = new Vector2();
            /// <summary>
            /// Indexed [column, row]: the inner loop of the constructor moves along x with the
            /// first index.
            /// </summary>
            Origami[,] arrayOrigamis = new Origami[5, 5];
            int separacionX = 50;
            int separacionY = 80;



            int increaseCuentaAtras = 0;
           /// <summary>
           /// Counts down from 9; at 0 or below the offer ends.
           /// </summary>
           public int contador = 9;

            /// <summary>
            /// Lays out the grid from (620, 270), 50 pixels between columns and 80 between rows,
            /// every cell alive and set to 9, then hides the cells for the starting count.
            /// </summary>
            public MonitorContinue()
            {
                pos = posIni;
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        arrayOrigamis[j,i] = new Origami(pos, null, false, Disfraces.texOrigamiNormal);
                        arrayOrigamis[j, i].EstadoOrigami1 = 9;
                        arrayOrigamis[j, i].Vivo = true;
                        pos.X += separacionX;
                    }
                    pos.X = posIni.X;
                    pos.Y += separacionY;
                }

                ActuaLizaVaciosPorContador();
            }

            /// <summary>
            /// The countdown only advances while this is called, which Update does only while
            /// hayContinues is true.
            /// </summary>
            public void Update(GameTime gameTime, ref bool hayContinue)
            {

                increaseCuentaAtras += gameTime.ElapsedGameTime.Milliseconds;

                if (increaseCuentaAtras > 2000)
                {
                    increaseCuentaAtras = 0;
                    contador--;
                    // At zero the caller's flag is cleared, the fail sound plays and the countdown
                    // music stops; the caller then switches to the wave on its next update.
                    if (contador <= 0)
                    {
                        hayContinue = false;
                        Music.PlayWawawaaaaaa();
                        Music.ParaCuentaAtras();
                    }
                    // Every cell is made alive again before hiding, because each count hides a
                    // different set; without this, cells hidden for the previous count would stay
                    // hidden.
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            arrayOrigamis[j, i].Vivo= true;
                            arrayOrigamis[j, i].EstadoOrigami1 = contador;
                        }
                        
                    }
                    ActuaLizaVaciosPorContador();
                }

                // Cells update every frame, not just on a tick.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        arrayOrigamis[j, i].Update(gameTime, Vector2.Zero);
                    }
                }
            }

            public void Draw(SpriteBatch spriteBatch)
            {
                // Cells flagged as not alive are expected to be skipped by Origami.Draw; this loop
                // draws every cell unconditionally.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        arrayOrigamis[j, i].Draw(spriteBatch,null,null,Disfraces.texPopDownOrigami,null);
                    }
                }
            }

            /// <summary>
            /// Hides the cells listed for the current counter value; counts with no case, such as
            /// 0, hide nothing and leave all 25 cells visible.
            /// </summary>
            void ActuaLizaVaciosPorContador()
            {
                switch (contador)
                {
                    case 9: 
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        break;
                    case 8:
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        break;
                    case 7:
                        arrayOrigamis[0, 1].Vivo = false;
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[4, 1].Vivo = false;
                        arrayOrigamis[0, 2].Vivo = false;
                        arrayOrigamis[4, 2].Vivo = false;
                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        arrayOrigamis[4, 3].Vivo = false;
                        arrayOrigamis[1, 4].Vivo = false;
                        arrayOrigamis[2, 4].Vivo = false;
                        arrayOrigamis[3, 4].Vivo = false;
                        arrayOrigamis[4, 4].Vivo = false;
                        break;
                    case 6:
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[4, 1].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;                        
                        break;
                    case 5:
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[4, 1].Vivo = false;
                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        break;
                    case 4:
                        arrayOrigamis[1, 0].Vivo = false;
                        arrayOrigamis[2, 0].Vivo = false;
                        arrayOrigamis[3, 0].Vivo = false;
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        arrayOrigamis[0, 4].Vivo = false;
                        arrayOrigamis[1, 4].Vivo = false;
                        arrayOrigamis[2, 4].Vivo = false;
                        arrayOrigamis[3, 4].Vivo = false;
                        break;
                    case 3:
                        arrayOrigamis[0, 1].Vivo = false;
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        break;
                    case 2:
                        arrayOrigamis[0, 1].Vivo = false;
                        arrayOrigamis[1, 1].Vivo = false;
                        arrayOrigamis[2, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[2, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        arrayOrigamis[4, 3].Vivo = false;
                        break;
                    case 1:
                        arrayOrigamis[0, 0].Vivo = false;
                        arrayOrigamis[1, 0].Vivo = false;
                        arrayOrigamis[3, 0].Vivo = false;
                        arrayOrigamis[4, 0].Vivo = false;

                        arrayOrigamis[0, 1].Vivo = false;
                        arrayOrigamis[3, 1].Vivo = false;
                        arrayOrigamis[4, 1].Vivo = false;

                        arrayOrigamis[1, 2].Vivo = false;
                        arrayOrigamis[3, 2].Vivo = false;
                        arrayOrigamis[4, 2].Vivo = false;

                        arrayOrigamis[0, 3].Vivo = false;
                        arrayOrigamis[1, 3].Vivo = false;
                        arrayOrigamis[3, 3].Vivo = false;
                        arrayOrigamis[4, 3].Vivo = false;

                        arrayOrigamis[0, 4].Vivo = false;
                        arrayOrigamis[1, 4].Vivo = false;
                        arrayOrigamis[3, 4].Vivo = false;
                        arrayOrigamis[4, 4].Vivo = false;
                        break;

                }
            }

           
            /// <summary>
            /// Restarts the countdown at 9 with a fresh 2000 ms tick and starts the countdown
            /// music; called each time the Pausa setter offers a continue.
            /// </summary>
            internal void Reset()
            {
                Music.Continue();
                increaseCuentaAtras = 0;
                contador = 9;
                Music.PlayCuentaAtras();
            }
        }
    }
}

/*
 * Runs a tutorial play scene as an XNA drawable component: UI layer events move the chicken, fire
 * the honey shot, or advance the letter sequence. Each Update advances the UI, background,
 * chicken, letters and shot, then tests the shot against every letter on screen. Matching hits
 * step through a fixed target word. capaBackGround, gallina and mielito are public and are not
 * created here, so the owner must assign them before the first Update or Draw. Draw renders
 * everything in one SpriteBatch pass created in LoadContent.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Chicken_Origami_Invaders.Staticas;
using Chicken_Origami_Invaders.Escena_Jugando;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Este es igual que la original solo que tenemos que explicar al jugador como funciona el mielito y demas mecanicas
    /// </summary>
    public class EscenaJugandoLearningSchool : Microsoft.Xna.Framework.DrawableGameComponent
    {
        SpriteBatch spriteBatch;

        GamePadState mandoActual;

        #region layers
        public LayerBackGround capaBackGround;
        LayerUI_Jugando capaUI = new LayerUI_Jugando();
        #endregion

        #region Disparos
        public GestorGallina gallina;
        public DisparoMielito mielito;
        private GestorConfeti confeti = new GestorConfeti(Disfraces.texConfeti);
        #endregion

        #region Letras
        public GestorLetras gestorLetras = new GestorLetras();

        /// <summary>
        /// Letters expected in order; indiceletraacertada points at the next one.
        /// </summary>
        string[] arrayLetrasQueToca = { "c", "a", "b", "a", "l", "l","o" };
        int indiceletraacertada = 0;
        #endregion

        public EscenaJugandoLearningSchool(Game game) : base(game)
        {

        }

        public override void Initialize()
        {
            capaUI.mueveGallina += capaUI_mueveGallina;
            capaUI.dispara += capaUI_dispara;
            capaUI.disparaPow += capaUI_disparaPow;

            base.Initialize();
        }

        private void capaUI_disparaPow(object sender, EventArgs e)
        {
            gestorLetras.AumentaSecuencia();
        }

        /// <summary>
        /// A new shot is fired only when the previous one is no longer alive, so one shot exists at
        /// a time.
        /// </summary>
        private void capaUI_dispara(object sender, EventArgs e)
        {
            if (!mielito.Vivo)
                mielito.ActivaDisparo(gallina.DamePosParaDisparoMielito(), 1);
        }

        private void capaUI_mueveGallina(bool derecha)
        {
            gallina.MueveGallina(derecha);
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.Game.GraphicsDevice);
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            capaUI.Update(gameTime);
            capaBackGround.Update(gameTime);
            gallina.Update(gameTime, 0);
            gestorLetras.Update(gameTime);
            mielito.Update(gameTime);

            mandoActual = GamePad.GetState(GestorPlayerYMandos.IndiceJugadorActual);
            #region TestExplosionLetras
            // Holding Start adds confetti on every update at a random X above the top edge.
            if (mandoActual.IsButtonDown(Buttons.Start))
                confeti.AddParticle(gameTime, 8,new Vector2(Posiciones.random1.Next(0, 1200), -50),200);
            #endregion

            #region ImpactoLetras
            foreach (Letra letraenescena in gestorLetras.listaletrasEnEscena)
            {
                // Any letter the shot touches consumes the shot. The index advances only when
                // Impactado accepts the expected letter. An exception from the lookup, for example
                // once the index has passed the last letter, is caught and ignored so the frame
                // continues.
                if (letraenescena.RecColl().Intersects(mielito.RecCollition))
                {
                    mielito.Vivo = false;
                    try
                    {
                        if (letraenescena.Impactado(arrayLetrasQueToca[indiceletraacertada]))
                        {
                            if (indiceletraacertada < arrayLetrasQueToca.Length) indiceletraacertada++;
                        }
                    }
                    catch { }
                }
            }
            #endregion

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();

            capaBackGround.Draw(spriteBatch);
            gallina.Draw(spriteBatch);
            mielito.Draw(spriteBatch);

            gestorLetras.Draw(spriteBatch);

            confeti.Draw(spriteBatch, gameTime, 5);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}

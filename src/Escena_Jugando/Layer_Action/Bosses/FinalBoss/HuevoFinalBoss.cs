/*
 * Manages the final boss's egg shell as three pieces that share a hit counter and a damage tint.
 * It works only while the boss state is InicioBossFinal or TransicionAB. Each QuitaVida lowers the
 * life, tints the egg red for a while, and at zero marks it broken and raises AlcaraJoElHuevo.
 * After that, each Update moves the pieces apart, and events fire as the bottom piece falls past
 * set heights. Update must run before Draw, because Draw reads the state saved by the last Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{
    public class HuevoFinalBoss
    {
        public Texture2D texLadoIzq;
        public Texture2D texAbajo;
        public Texture2D texLadoDrc;
        /// <summary>
        /// Y that the bottom piece must pass before the legs may be drawn. Starting at −40 and
        /// falling 10 per update, it passes on the 12th update (Y = 80).
        /// </summary>
        const int fronteraLanzarEventoPatas = 75;
        /// <summary>
        /// All three pieces start at the same spot and only separate once the egg breaks.
        /// </summary>
        Vector2 posIzq = new Vector2(274,-40); 
        Vector2 posAbajo = new Vector2(274,-40);
        Vector2 posDrch = new Vector2(274,-40);
        float rotacion=0f;

        public event EventHandler AlcaraJoElHuevo;
        public event EventHandler YaPuedesPintarPatasGallina;
        public event EventHandler HeRotoElSuelo;
        EstadoFinalBoss estadoGallina;


        public bool AlCarajo
        {
            get { return alCarajo; }
        }
        bool alCarajo = false;

        /// <summary>
        /// Hits the egg takes before it breaks. Hits after it breaks are ignored.
        /// </summary>
        int Vida = 25;

        Color color = Color.White;

        Color colordanado = Color.Red;

        Color colornormal = Color.White;

        int increaseRecuperar=0;
        int TiempoRecuperarRojo = 300;

        bool lanzaEventoPintarPatas = false;


        public HuevoFinalBoss()
        {
            
        }

        public void Update(GameTime gameTime, EstadoFinalBoss estadoGallina)
        {
            this.estadoGallina=estadoGallina;

            if (estadoGallina== EstadoFinalBoss.InicioBossFinal ||
                estadoGallina== EstadoFinalBoss.TransicionAB ){
                if (alCarajo)
                {
                    // Movement is per update, not per elapsed time. The bottom falls while the
                    // sides drift up and outward.
                    posAbajo.Y += 10f;
                    posDrch.X +=5f;
                    posDrch.Y -=5f;
                    posIzq.X -= 5f;
                    posIzq.Y -=5f;
                }
                // Red lasts 300 ms from the last hit's tint. A new hit keeps the running counter
                // rather than restarting it.
                if (color == colordanado)
                {
                    increaseRecuperar += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseRecuperar >= TiempoRecuperarRojo)
                    {
                        increaseRecuperar = 0;
                        color = colornormal;
                    }
                }
                if (posAbajo.Y > fronteraLanzarEventoPatas && !lanzaEventoPintarPatas)
                {
                    lanzaEventoPintarPatas = true;
                    YaPuedesPintarPatasGallina.Invoke(this, null);
                }
                // Not a one-shot event. It fires on every update once the bottom piece reaches Y
                // 530, which is the 57th update after breaking.
                if (posAbajo.Y>=530f)
                {
                    if(HeRotoElSuelo!=null)
                    HeRotoElSuelo.Invoke(this, null);
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (estadoGallina== EstadoFinalBoss.InicioBossFinal ||
                estadoGallina== EstadoFinalBoss.TransicionAB)
            {
                spriteBatch.Draw(texLadoIzq, posIzq, null,color);
                spriteBatch.Draw(texLadoDrc, posDrch, null, color);
                spriteBatch.Draw(texAbajo, posAbajo,color);
            }            
        }

        public void QuitaVida(){
            if(!alCarajo){
                Vida--;
                Music.DanaFinal();
                color = colordanado;
                if (Vida <= 0)
                {
                    Vida = 0;
                    alCarajo = true;
                    if (AlcaraJoElHuevo != null){
                        AlcaraJoElHuevo.Invoke(this, null);
                    }
                }
            }            
        }
        public Rectangle RecCollHuevo()
        {
            // Hit box of 400 by 160, offset from the bottom piece, so it moves with that piece as
            // it falls.
            return new Rectangle((int)posAbajo.X +165, (int)posAbajo.Y+200, 400, 160);

        }
    }
}

/*
 * Spawns and animates waves of DisparoMalos during the boss's FaseA. Update is called every frame
 * with the boss state; in FaseA it counts time and raises qElJapoHagaOrigamis(true) during the
 * last 800 ms before a wave, then false when the wave launches. The wave is one of three
 * formations picked at random, which fires that formation's pop-ups and appends new entries to
 * listaAvioncitos. During TransicionAB every live entry is destroyed. Draw reuses the state saved
 * by the last Update, and RecCollAvioncitosBoss returns the live entries' rectangles.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class GestorAvioncitosFinalBoss
    {
     
        Texture2D texAvioncito;
        Texture2D texPopDown;
        EstadoFinalBoss estado;
        Texture2D texPopUp;
        Texture2D popUpAnimacion;
        /// <summary>
        /// Every wave appends to this list, and Update and Draw visit every entry, alive or not.
        /// </summary>
        public List<DisparoMalos> listaAvioncitos = new List<DisparoMalos>();
        public event DelegadoMoverGallina qElJapoHagaOrigamis;


        /// <summary>
        /// Eight slots 90 px apart on the squadron's start row, from +180 to +810. Attack 0 uses L1
        /// to L5 and attack 1 uses L4 to L8, so L4 and L5 appear in both.
        /// </summary>
        Vector2 posIniL1 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 180, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL2 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 270, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL3 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 360, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL4 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 450, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL5 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 540, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL6 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 630, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL7 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 720, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniL8 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 810, Posiciones.posIniEscuadronOrigami.Y);

        /// <summary>
        /// V formation: the two outer points sit on the start row at +360 and +630, and the two
        /// inner points sit 90 px lower at +450 and +540.
        /// </summary>
        Vector2 posIniV1 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 360, Posiciones.posIniEscuadronOrigami.Y);
        Vector2 posIniV2 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 450, Posiciones.posIniEscuadronOrigami.Y + 90);
        Vector2 posIniV3 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 540, Posiciones.posIniEscuadronOrigami.Y + 90);
        Vector2 posIniV4 = new Vector2(Posiciones.posIniEscuadronOrigami.X + 630, Posiciones.posIniEscuadronOrigami.Y);

        Random rnd = new Random();
        int increaseCreacion = 0;
        /// <summary>
        /// Milliseconds until the next wave. It starts at 2500 and is redrawn after each wave.
        /// </summary>
        int TiempoNuevaCreacion = 2500;
        bool esparandoParaCrear = true;

        #region variables para los popUp de los ataques a los jugadores
        List<PopUp> listaPopUp_L_A = new List<PopUp>();
        List<PopUp> listaPopUp_L_B = new List<PopUp>();
        List<PopUp> listaPopUp_V = new List<PopUp>();
        PopUp pA_1;
        PopUp pA_2;
        PopUp pA_3;
        PopUp pA_4;
        PopUp pA_5;
        PopUp pB_1;
        PopUp pB_2;
        PopUp pB_3;
        PopUp pB_4;
        PopUp pB_5;
        PopUp pV_1;
        PopUp pV_2;
        PopUp pV_3;
        PopUp pV_4;
        #endregion

        public GestorAvioncitosFinalBoss(Texture2D texAvioncito, Texture2D texPopDown, Texture2D texPopUp)
        {
            this.texAvioncito = texAvioncito;
            this.texPopDown = texPopDown;
            this.texPopUp = texPopUp;

            // Each pop-up is built from a launch point, and the three lists mirror the three
            // formations, so CreaNuevoAtaque can activate one whole group at once.
            pA_1 = new PopUp(posIniL1);
            pA_2 = new PopUp(posIniL2);
            pA_3 = new PopUp(posIniL3);
            pA_4 = new PopUp(posIniL4);
            pA_5 = new PopUp(posIniL5);
            listaPopUp_L_A.Add(pA_1);
            listaPopUp_L_A.Add(pA_2);
            listaPopUp_L_A.Add(pA_3);
            listaPopUp_L_A.Add(pA_4);
            listaPopUp_L_A.Add(pA_5);

            pB_1 = new PopUp(posIniL4);
            pB_2 = new PopUp(posIniL5);
            pB_3 = new PopUp(posIniL6);
            pB_4 = new PopUp(posIniL7);
            pB_5 = new PopUp(posIniL8);
            listaPopUp_L_B.Add(pB_1);
            listaPopUp_L_B.Add(pB_2);
            listaPopUp_L_B.Add(pB_3);
            listaPopUp_L_B.Add(pB_4);
            listaPopUp_L_B.Add(pB_5);

            pV_1 = new PopUp(posIniV1);
            pV_2 = new PopUp(posIniV2);
            pV_3 = new PopUp(posIniV3);
            pV_4 = new PopUp(posIniV4);
            listaPopUp_V.Add(pV_1);
            listaPopUp_V.Add(pV_2);
            listaPopUp_V.Add(pV_3);
            listaPopUp_V.Add(pV_4);


          
        }
       
        public void Update(GameTime gameTime, EstadoFinalBoss estado)
        {
            this.estado = estado;
            if(estado==EstadoFinalBoss.FaseA)
            {
                increaseCreacion += gameTime.ElapsedGameTime.Milliseconds;
                // The event fires on every update inside the final 800 ms window, not just once.
                // With the initial 2500 ms, that means from 1700 ms onward.
                if (increaseCreacion > TiempoNuevaCreacion - 800)
                {
                    qElJapoHagaOrigamis(true);
                }
                if (increaseCreacion >= TiempoNuevaCreacion)
                {
                    increaseCreacion = 0;
                    qElJapoHagaOrigamis(false);
                    // Random.Next excludes its upper bound, so the next gap is 2500 to 4499 ms and
                    // the formation index is 0, 1 or 2.
                    TiempoNuevaCreacion = rnd.Next(2500, 4500);
                    CreaNuevoAtaque(rnd.Next(0, 3));

                }
            }
            // This runs on every frame of the transition, calling Destroy on each entry still
            // marked alive.
            if (estado == EstadoFinalBoss.TransicionAB)
            {
                foreach (DisparoMalos dm in listaAvioncitos)
                {
                    if (dm.Vivo)
                    {
                        dm.Destroy();
                    }
                }
            }
            // Entries and pop-ups keep updating in both states. In any other state they are
            // neither updated nor drawn.
            if (estado == EstadoFinalBoss.TransicionAB || estado == EstadoFinalBoss.FaseA)
            {
                foreach (DisparoMalos dm in listaAvioncitos)
                {
                    dm.Update(gameTime);
                }

                #region update para las imagenes de popUp
                foreach (PopUp pU in listaPopUp_L_A)
                {
                    pU.Update(gameTime);
                }
                foreach (PopUp pU in listaPopUp_L_B)
                {
                    pU.Update(gameTime);
                }
                foreach (PopUp pU in listaPopUp_V)
                {
                    pU.Update(gameTime);
                }
                #endregion
            }
        }

        void CreaNuevoAtaque(int cualActivo)
        {
            
            switch(cualActivo)
            {
                #region ataque L
                case 0:
                    foreach (PopUp pU in listaPopUp_L_A)
                    {
                        pU.Activa();
                    }
                    // Both line attacks pass 1 as the third DisparoMalos argument, and the V
                    // attack passes 17.
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL1, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL2, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL3, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL4, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL5, 1));
                    break;
                case 1:
                    foreach (PopUp pU in listaPopUp_L_B)
                    {
                        pU.Activa();
                    }
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL4, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL5, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL6, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL7, 1));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniL8, 1));
                    break;
                #endregion
                #region ataque V
                case 2:
                    foreach (PopUp pU in listaPopUp_V)
                    {
                        pU.Activa();
                    }
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniV1, 17));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniV2, 17));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniV3, 17));
                    listaAvioncitos.Add(new DisparoMalos(texAvioncito, posIniV4, 17));
                    break;
                    #endregion
            }
           
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draw depends on the estado saved by the previous Update, so Update must run first.
            // texPopDown goes to each entry's Draw and texPopUp goes to each pop-up.
            if (estado == EstadoFinalBoss.TransicionAB || estado == EstadoFinalBoss.FaseA)
            {
                foreach (DisparoMalos dm in listaAvioncitos)
                {
                    dm.Draw(spriteBatch, texPopDown);
                }
                #region draw para las imagenes de popUp
                foreach (PopUp pU in listaPopUp_L_A)
                {
                    pU.Draw(spriteBatch, texPopUp);
                }
                foreach (PopUp pU in listaPopUp_L_B)
                {
                    pU.Draw(spriteBatch, texPopUp);
                }
                foreach (PopUp pU in listaPopUp_V)
                {
                    pU.Draw(spriteBatch, texPopUp);
                }
                #endregion
            }

        }

        public List<Rectangle> RecCollAvioncitosBoss()
        {
            List<Rectangle> listaRecColl = new List<Rectangle>();
            foreach (DisparoMalos dm in listaAvioncitos)
            {
                // Only entries whose Vivo is true are included, and a new list is built on every
                // call.
                if (dm.Vivo) listaRecColl.Add(dm.CollitionRec);
            }
            return listaRecColl;
        }

    }
}

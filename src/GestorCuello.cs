/*
 * Builds three dragon necks, left, centre and right. Each has three CuelloDragon segments plus a
 * head, stacked 15 px apart. Each Update times the centre head between dancing and normal at
 * random intervals, unless it is suspicious during an arrow rain. It then picks -1..1 steps for
 * each neck, lets the two side heads fire only while the centre head dances, and updates every
 * segment from base to head so each one follows the segment below it. The linked lists are used
 * only for drawing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// gestor de  tos los cuellos de una manera eficaz, pero no sencilla. 
    /// </summary>
    public class GestorCuello
    {
        /// <summary>
        /// Raised with no subscriber check, so a handler must be attached before the centre head
        /// dances. BossMonoBallesta attaches one.
        /// </summary>
        public event DamePosParaNuevoDiaparo bolaVaaaaaaa;
        //creemos las listas q vamos a guardar los cuellos. 
        LinkedList<CuelloDragon> listaCuelloIZQ = new LinkedList<CuelloDragon>();
        LinkedList<CuelloDragon> listaCuelloCenter = new LinkedList<CuelloDragon>();
        LinkedList<CuelloDragon> listaCuelloDRC = new LinkedList<CuelloDragon>(); 
        
        //pos base de los distintos cuellos. 
        Vector2 PosBaseIzq = new Vector2(84, 80);
        Vector2 PosBaseCnter = new Vector2(186, 100);
        Vector2 PosBasedrch = new Vector2(289, 80);

        #region lasvariables buenas. 
        CuelloDragon c_IZQ_Base;
        CuelloDragon c_IZQ_Med;
        CuelloDragon c_IZQ_Arriba;
        CabezaCuelloLados cabezaIZQ;

        CuelloDragon c_Center_Base;
        CuelloDragon c_Center_Med;
        CuelloDragon c_Center_Arriba;
        CabezaCuelloCentro cabezaCenter;

        CuelloDragon c_DRCH_Base;
        CuelloDragon c_DRCH_Med;
        CuelloDragon c_DRCH_Arriba;
        CabezaCuelloLados cabezaDRC;
        #endregion


        /// <summary>
        /// Per-frame step for each neck, redrawn as -1, 0 or 1 in Update.
        /// </summary>
        int movimientoXIZQ;
        int movimientoYIzq;

        int movimientoXCenter;
        int movimientoYcEnter;

        int movimientoXDerecha;
        int movimientoYDerecha=0;

        /// <summary>
        /// The limit starts at 0, so the first Update without suspicion switches the centre head's
        /// state at once.
        /// </summary>
        int increaseCambioEstadoCabezaCentral = 0;
        int limiteNuevoCambioEstadoCabezaCentral = 0;

        

        public bool CabezasPuedenDisparar
        {
            get{ return cabezasPuedenDisparar;}
            set{ cabezasPuedenDisparar = value;}
        }

        /// <summary>
        /// Gates the side heads' fire in Update.
        /// </summary>
        bool cabezasPuedenDisparar = true;

        Random rnd = new Random();
        /// <summary>
        /// Out of 1500 per head per frame, so 12/1500 = 0.8%. At 60 updates a second that is about
        /// one shot every two seconds per head while the centre dances.
        /// </summary>
        int ProbabilidaDisparoDragon = 12;
        #region constructor
        
        /// <summary>
        /// creamos los 3 cuerpos q caminaran juntos. 
        /// </summary>
        /// <param name="texCuelloNormal"></param>
        public GestorCuello( 
            Texture2D texCuelloNormal,
            Texture2D cuadIzq,
            Texture2D cuadCentro,
            Texture2D cuadDrecha
            )
        {
            #region creamos cuerpoIZQ
            c_IZQ_Base = new CuelloDragon(PosBaseIzq, texCuelloNormal, 0);
            c_IZQ_Med = new CuelloDragon(new Vector2(PosBaseIzq.X, (PosBaseIzq.Y-15)), texCuelloNormal, 1);
            c_IZQ_Arriba = new CuelloDragon(new Vector2(PosBaseIzq.X, (PosBaseIzq.Y-30)), texCuelloNormal, 2);
            // The side heads are CabezaCuelloLados and are stored in the lists as their
            // CuelloDragon base type.
            cabezaIZQ = new CabezaCuelloLados(new Vector2(PosBaseIzq.X, (PosBaseIzq.Y-45)), cuadIzq, 3,cuadIzq);

            //los añadimos en orden x si luego queremos ser
            //fuegoso y quemar al cuello 2 que habia llegado hasta ahi
            //por la inercia equis dee
            listaCuelloIZQ.AddFirst(c_IZQ_Base);
            listaCuelloIZQ.AddLast(c_IZQ_Med);
            listaCuelloIZQ.AddLast(c_IZQ_Arriba);
            listaCuelloIZQ.AddLast((CuelloDragon)cabezaIZQ);
            #endregion
            #region creamos cuerpoCenter
            c_Center_Base = new CuelloDragon(PosBaseCnter, texCuelloNormal, 0);
            c_Center_Med = new CuelloDragon(new Vector2(PosBaseCnter.X, PosBaseCnter.Y-15), texCuelloNormal, 1);
            c_Center_Arriba = new CuelloDragon(new Vector2(PosBaseCnter.X, PosBaseCnter.Y-30), texCuelloNormal, 2);
            cabezaCenter = new CabezaCuelloCentro(new Vector2(PosBaseCnter.X, PosBaseCnter.Y-45), cuadCentro, 3);

            listaCuelloCenter.AddFirst(c_Center_Base);
            listaCuelloCenter.AddLast(c_Center_Med);
            listaCuelloCenter.AddLast(c_Center_Arriba);
            listaCuelloCenter.AddLast((CuelloDragon)cabezaCenter);
            #endregion
            #region creamos cuerpoDRC
            c_DRCH_Base = new CuelloDragon(PosBasedrch, texCuelloNormal, 0);
            c_DRCH_Med = new CuelloDragon(new Vector2(PosBasedrch.X, PosBasedrch.Y-15), texCuelloNormal, 1);
            c_DRCH_Arriba = new CuelloDragon(new Vector2(PosBasedrch.X, PosBasedrch.Y-30), texCuelloNormal, 2);
            cabezaDRC = new CabezaCuelloLados(new Vector2(PosBasedrch.X, PosBasedrch.Y - 45), cuadDrecha, 3,cuadDrecha);

            listaCuelloDRC.AddFirst(c_DRCH_Base);
            listaCuelloDRC.AddLast(c_DRCH_Med);
            listaCuelloDRC.AddLast(c_DRCH_Arriba);
            listaCuelloDRC.AddLast((CuelloDragon)cabezaDRC);
            #endregion


            // When the centre head reports that it has hit a limit, its mirroring is flipped. This
            // reverses its walk direction in Update.
            cabezaCenter.HeTopdaDameVuelta += new EventHandler(cabezaCenter_HeTopdaDameVuelta);

            

        }
        #endregion
        void cabezaCenter_HeTopdaDameVuelta(object sender,EventArgs e)
        {
            // Ignored unless the head is dancing, so hitting a limit in any other state does not
            // flip it.
            if (((CabezaCuelloCentro)sender).isBailando())
            {
                if (cabezaCenter.espejo == SpriteEffects.None) cabezaCenter.espejo = SpriteEffects.FlipHorizontally;
                else cabezaCenter.espejo = SpriteEffects.None;
            }
        }

        public void Update(GameTime gameTime, Vector2 posActualDragon)
        {
            
                
            
            #region comprobamos baileteo amiguero
            
            
                // The timer is frozen while the head is suspicious, so a dance cannot start or
                // stop during an arrow rain.
                if(!cabezaCenter.isSospechando())
                {
                    increaseCambioEstadoCabezaCentral += gameTime.ElapsedGameTime.Milliseconds;

                    if (increaseCambioEstadoCabezaCentral >= limiteNuevoCambioEstadoCabezaCentral)
                    {
                        increaseCambioEstadoCabezaCentral = 0;
                        // The next switch comes after 4000 to 14999 ms.
                        limiteNuevoCambioEstadoCabezaCentral = rnd.Next(4000,15000); 

                        if (cabezaCenter.isBailando())
                        {
                            
                            cabezaCenter.PonteNormal(); 


                            
                        }
                        else cabezaCenter.Baila();
                    }

                }

            if (cabezaCenter.isBailando())
            {
                // While dancing, the centre neck walks steadily in the direction it faces. Its y
                // step is not redrawn and keeps its last value.
                if (cabezaCenter.espejo == SpriteEffects.None) movimientoXCenter = 1;
                else movimientoXCenter = -1; 
            }
            else
            {
                movimientoXCenter = rnd.Next(-1, 2);
                movimientoYcEnter = rnd.Next(-1, 2);
            }
            #endregion
            // The side necks jitter randomly on every frame, whatever state the centre is in.
            movimientoXDerecha = rnd.Next(-1, 2);
            movimientoYDerecha = rnd.Next(-1, 2);

            movimientoXIZQ = rnd.Next(-1, 2);
            movimientoYIzq = rnd.Next(-1, 2);

            // The side heads can only fire while the centre head dances and firing is enabled.
            // Each head rolls on its own, so both can fire in one frame.
            if (cabezasPuedenDisparar&&cabezaCenter.isBailando())
            {
                if (rnd.Next(0, 1500) < ProbabilidaDisparoDragon)
                {
                    bolaVaaaaaaa(cabezaDRC.DamePosFuego());
                    Music.Roar1(); 
                }
                if (rnd.Next(0, 1500) < ProbabilidaDisparoDragon)
                {
                    bolaVaaaaaaa(cabezaIZQ.DamePosFuego()); 
                    Music.Roar2(); 
                }
            }


            



            
            //informacion de la posicion del dragon. 
            //la posicion actual del dragon esta en el center de la imagen, pero el cuello lo q
            //necesita es el center y Top, asiq que en la posicion del cuello y de las cabezas ya  
            //se le pasa esta posicion. 

            c_Center_Base.Update(gameTime, null, movimientoXCenter, movimientoYcEnter, posActualDragon);
            c_IZQ_Base.Update(gameTime, null, movimientoXIZQ, movimientoYIzq, posActualDragon);
            c_DRCH_Base.Update(gameTime, null, movimientoXDerecha, movimientoYDerecha, posActualDragon);

            c_Center_Med.Update(gameTime, c_Center_Base, movimientoXCenter, movimientoYcEnter, posActualDragon);
            c_IZQ_Med.Update(gameTime, c_IZQ_Base, movimientoXIZQ, movimientoYIzq, posActualDragon);
            c_DRCH_Med.Update(gameTime, c_DRCH_Base, movimientoXDerecha, movimientoYDerecha, posActualDragon);

            c_Center_Arriba.Update(gameTime, c_Center_Med, movimientoXCenter, movimientoYcEnter, posActualDragon);
            c_IZQ_Arriba.Update(gameTime, c_IZQ_Med, movimientoXIZQ, movimientoYIzq, posActualDragon);
            c_DRCH_Arriba.Update(gameTime, c_DRCH_Med, movimientoXDerecha, movimientoYDerecha, posActualDragon);

            cabezaCenter.Update(gameTime, c_Center_Arriba, movimientoXCenter, movimientoYcEnter, posActualDragon);
            cabezaIZQ.Update(gameTime, c_IZQ_Arriba, movimientoXIZQ, movimientoYIzq, posActualDragon);
            cabezaDRC.Update(gameTime, c_DRCH_Arriba, movimientoXDerecha, movimientoYDerecha, posActualDragon);

            
            
            
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The centre neck is drawn first, so the side necks overlap it.
            foreach(CuelloDragon cd in listaCuelloCenter)
            {
                cd.Draw(spriteBatch); 
            }
            foreach(CuelloDragon cd in listaCuelloIZQ)
            {
                cd.Draw(spriteBatch); 
            }
            foreach(CuelloDragon cd in listaCuelloDRC)
            {
                cd.Draw(spriteBatch); 
            }
          
        }

        public void CambiaEstadoLluviaFlechas(int lugarLluvia)
        {
            
            // Receives the -1/0/1 lane chosen by the boss and puts the centre head into its
            // suspicious state.
            cabezaCenter.SospeCha(lugarLluvia); 

        }
        public void CambiaEstadoNormal()
        {
            // Ends the suspicious state, which lets the dance timer run again.
            cabezaCenter.PonteNormal();
        }

        internal CuelloDragon getCabezaEnmedio()
        {
            // Returned as its CuelloDragon base type. The boss draws it as the tutorial icon.
            return cabezaCenter; 
        }
    }
}

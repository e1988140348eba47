/*
 * Drives one falling pet enemy as a state machine over EstadoMascota, advanced by Update once per
 * frame and rendered by Draw from the same state. It falls until it hits the chicken's area or the
 * bottom of the screen, runs toward the chicken along the ground, and on contact enters Puteando.
 * In Puteando it sits on the chicken and sets the shared Posiciones.InvierteControles flag for
 * four seconds, then falls again and leaves to the left. QuitaVida and PuedesMatarlo let shooting
 * code damage it only while falling. HeSalido tells the owner when it is destroyed or has left the
 * screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Chicken_Origami_Invaders
{
    public class Agapito
    {
        #region Variables

        Texture2D cuadCayendo;
        Texture2D cuadCorriendo;
        Texture2D texAtrapando;
      

        Vector2 pos;
        /// <summary>
        /// Only ever 0 or 1; it selects a frame column in the sprite sheets.
        /// </summary>
        int currentFrame;

        //Evento he muerto. asi hago que puede morir para otras texturas en pantalla
        public event EventHandler HeSalido;

        /// <summary>
        /// This initializer is overwritten by the constructor with 2, so two QuitaVida calls reach
        /// zero.
        /// </summary>
        int vida = 3;  

        EstadoMascota estado = EstadoMascota.Cayendo;

        /// <summary>
        /// Milliseconds gathered toward the next frame flip; TasaAnim is frames per second.
        /// </summary>
        int increaseAnim = 0;
        int TasaAnim = 6;

        /// <summary>
        /// Limits Puteando to once per instance and decides whether reaching the bottom leads to
        /// Corriendo (false) or Saliendo (true).
        /// </summary>
        bool haPuteadoYa = false;

        SpriteEffects espejo = SpriteEffects.None;


        /// <summary>
        /// Milliseconds spent in Puteando, compared against TiempoPuteando (4000 ms).
        /// </summary>
        int increasePutear = 0;
        int TiempoPuteando = 4000;

        bool vivo = true;

        /// <summary>
        /// Hit flash: QuitaVida sets enRojo, and Update tints red until tiempoenRojo milliseconds
        /// have gathered.
        /// </summary>
        bool enRojo = false;
        int increaseTiempoRojo = 0;
        int tiempoenRojo = 250;
        Color colorPintar = Color.White;

        #endregion
        #region Constructor
        public Agapito(Texture2D cuadCayendo, Texture2D cuadCorriendo, Vector2 pos, Texture2D texAtrapando)
		{
			this.cuadCayendo=cuadCayendo;
            this.cuadCorriendo = cuadCorriendo;
            this.pos = pos;
            vida = 2;
            vivo = true;
            this.texAtrapando = texAtrapando;
			
		}

        #endregion

        /// <summary>
        /// Collision box of 50x50 inset 20 px from pos; for example, pos (100,200) gives
        /// (120,220,50,50).
        /// </summary>
        public Rectangle recColl()
        {
           return  new Rectangle( (int) pos.X +20, (int) pos.Y+20, 50,50 );
        }
        #region RecoSiSePuedeDisparar
        /// <summary>
        /// Only the falling state counts as a valid target.
        /// </summary>
        public bool PuedesMatarlo()
        {
            return estado == EstadoMascota.Cayendo;
        }
        #endregion
        #region QuitaVida
        /// <summary>
        /// Each call removes one life with no lower bound. It sets enRojo but does not reset the
        /// flash timer, so a hit during a flash does not lengthen it.
        /// </summary>
        public void QuitaVida()
        {
            vida--;
            enRojo = true;
            
            if (vida <= 0)
            {
                AvisosGUIFlechasTexto.PopDownAnimacion(pos);
                // Shared by death and leaving the screen, so listeners cannot tell the two apart.
                if (HeSalido != null)
                    HeSalido(this, null);
            }
        }
        #endregion

        #region Metodod The update
        public void Update(GameTime gameTime)
        {
            

            if (vivo)
            {
                #region Color ROJO
                // Runs before the state switch, so the tint applies in every state.
                if (enRojo)
                {
                    
                    colorPintar = Color.Red;
                    increaseTiempoRojo += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoRojo >= tiempoenRojo)
                    {
                        increaseTiempoRojo = 0;
                        enRojo = false;
                        colorPintar = Color.White;
                        
                    }
                }
                #endregion

                switch (estado)
                {
                    #region Cayendo
                    case EstadoMascota.Cayendo:
                        // Moves a fixed 3 px per update, not scaled by elapsed time.
                        pos.Y += 3;
                        if(!haPuteadoYa)
                            if (recColl().Intersects(new Rectangle((int)Posiciones.PosStaticGallina.X, (int)Posiciones.PosStaticGallina.Y, 244, 296)))
                            {
                                estado = EstadoMascota.Puteando;
                                haPuteadoYa = true;
                                Music.AgapitoAtrapa();
                            }
                    

                        // 590 is the ground line; after an earlier Puteando it leaves instead of
                        // running again.
                        if (pos.Y > 590 && !haPuteadoYa)                          
                            estado = EstadoMascota.Corriendo;

                        if (pos.Y > 590 && haPuteadoYa)
                            estado = EstadoMascota.Saliendo;
                        break;
                    #endregion

                    #region Corriendo
                    case EstadoMascota.Corriendo:
                        // Steps 3 px toward the chicken's X, facing the direction of travel. Once
                        // there, it jitters around that X until the boxes intersect.
                        if (pos.X <= Posiciones.PosStaticGallina.X )
                        {
                            pos.X += 3;
                            espejo = SpriteEffects.None;
                          
                        }
                        else
                        {
                            pos.X -= 3;
                            espejo = SpriteEffects.FlipHorizontally;
                            
                        }

                        if(!haPuteadoYa)
                            if (recColl().Intersects(new Rectangle((int)Posiciones.PosStaticGallina.X, (int)Posiciones.PosStaticGallina.Y, 244, 296)))
                            {
                                estado = EstadoMascota.Puteando;
                                haPuteadoYa = true;
                                Music.AgapitoAtrapa();
                            }

                        break;
	                #endregion

                    #region Puteando
                    case EstadoMascota.Puteando:

                        // The flag is set again on every update here and cleared only when the
                        // timer expires, so controls stay inverted for about 4000 ms.
                        Posiciones.InvierteControles = true;
                        increasePutear += gameTime.ElapsedGameTime.Milliseconds;
                        // Pinned 11 px above the chicken each frame, so it follows the chicken's
                        // movement.
                        pos = new Vector2(Posiciones.PosStaticGallina.X, Posiciones.PosStaticGallina.Y - 11);
                        if (increasePutear > TiempoPuteando)
                        {
                            increasePutear = 0;
                            Posiciones.InvierteControles = false;
                            estado = EstadoMascota.Cayendo;
                        }

                        // When the chicken faces right the texture is flipped.
                        if (Posiciones.BoolStaticGallinaMiraderecha)
                        {
                            espejo = SpriteEffects.FlipHorizontally;

                        }
                        else
                            espejo = SpriteEffects.None;

                      
                        break;
	                #endregion

                    #region Saliendo
                    case EstadoMascota.Saliendo:
                       pos.X -=3;
                       espejo = SpriteEffects.FlipHorizontally;
                       // Leaving is complete once pos.X is below minus half the running sheet's
                       // width; a 280 px sheet gives -140.
                       if(pos.X < -cuadCorriendo.Width/2)
                           if(HeSalido!= null)
                            HeSalido(this,null);
                        break;
	                #endregion

                    default:
                        break;
                }





                increaseAnim += gameTime.ElapsedGameTime.Milliseconds;
                // 1000 / 6 is integer 166 ms per frame flip; resetting to 0 drops any overshoot.
                if (increaseAnim >= 1000 / TasaAnim)
                {
                    increaseAnim = 0;
                    currentFrame++;

                    if (currentFrame >= 2)
                        currentFrame = 0;


                }
            }
        }
        #endregion


        #region Metodo Pintar
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draws the texture that matches the current state with colorPintar, so the red hit
            // tint shows in every state.
            if (vivo)
            {
                switch (estado)
                {
                    #region Cayendo
                    case EstadoMascota.Cayendo:

                        // Falling sheet frames are 110x140, so frame 1 starts at x = 110.
                        spriteBatch.Draw(cuadCayendo, pos, new Rectangle(currentFrame * 110, 0, 110, 140), colorPintar);

                        break;
	                #endregion

                    #region Corriendo
                    case EstadoMascota.Corriendo:
                        // Running and leaving share the 140x60 running sheet, mirrored by espejo,
                        // at layer depth 1.
                        spriteBatch.Draw(cuadCorriendo, pos, new Rectangle(currentFrame * 140, 0, 140, 60), colorPintar, 0f,
                           Vector2.Zero, 1f, espejo, 1f);
                        break;
	                #endregion

                    #region Saliendo
                    case EstadoMascota.Saliendo:
                        spriteBatch.Draw(cuadCorriendo, pos, new Rectangle(currentFrame * 140, 0, 140, 60), colorPintar, 0f,
                           Vector2.Zero, 1f, espejo, 1f);
                        break;
	                #endregion

                    #region Puteando
                    case EstadoMascota.Puteando:
                        // A null source rectangle draws the whole texAtrapando texture.
                        spriteBatch.Draw(texAtrapando, pos, null, colorPintar, 0f,
                          Vector2.Zero, 1f, espejo, 1f);


                        break;
	                #endregion
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Ignores state and the object's own pos; draws the current falling frame scaled into a
        /// 75x100 box at the given position.
        /// </summary>
        public void DrawTuto(SpriteBatch spriteBatch, Vector2 pos)
        {
            spriteBatch.Draw(cuadCayendo, new Rectangle( (int)pos.X, (int)pos.Y, 75,100), new Rectangle(currentFrame * 110, 0, 110, 140),colorPintar);
        }
        #endregion
    }
}

/*
 * Drives a cat pet through the same EstadoMascota cycle as the other pets, advanced per frame by
 * Update and rendered by Draw. It falls to the ground, walks to a fixed spot near the bottom left,
 * and there enters Puteando. In that state it clears the shared
 * Posiciones.PuesdeDiapararPorGatoSieso flag for four seconds, then falls and walks off to the
 * left. Animation swaps between pairs of source rectangles on one sprite sheet. QuitaVida and
 * PuedesMatarlo expose it to shooting while falling, and HeSalido reports destruction or leaving.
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
    public class GatoSieso
    {
        #region Variable

        Texture2D cuadCGato;
        Vector2 pos;
        int currentFrame;

        //Evento he muerto. asi hago que puede morir para otras texturas en pantalla
        public event EventHandler HeSalido;


        /// <summary>
        /// Flips recBase between the two frames. Any value other than rec1, including rec2, becomes
        /// rec1.
        /// </summary>
        void CambiaRec(ref Rectangle recBase, Rectangle rec1, Rectangle rec2)
        {
            if (recBase == rec1)
                recBase = rec2;
            else
                recBase = rec1;
        }

        /// <summary>
        /// The constructor overwrites this with 2.
        /// </summary>
        int vida = 3;

        EstadoMascota estado = EstadoMascota.Cayendo;

        int increaseAnim = 0;
        int TasaAnim = 6;


        bool haPuteadoYa = false;

        SpriteEffects espejo = SpriteEffects.None;


        int increasePutear = 0;
        int TiempoPuteando = 4000;


        /// <summary>
        /// Fixed target area near the ground. Both the walking target X (150) and the contact test
        /// use it.
        /// </summary>
        Rectangle recParaRecargarmielitos = new Rectangle(150, 538, 50, 100);

        /// <summary>
        /// Each animated rectangle starts on its frame 1 and is toggled in place by CambiaRec.
        /// </summary>
        Rectangle recCayendo = new Rectangle(481, 0, 126, 120);
        Rectangle recCayendo1 = new Rectangle(481, 0, 126, 120);
        Rectangle recCayendo2 = new Rectangle(607, 0, 126, 120);

        Rectangle recCorriendo = new Rectangle(250, 0, 126, 120);
        Rectangle recCorriendo1 = new Rectangle(250, 0, 126, 120);
        Rectangle recCorriendo2 = new Rectangle(374, 0, 126, 120);

        Rectangle recPegando = new Rectangle(0, 0, 126, 120);
        Rectangle recPegando1 = new Rectangle(0, 0, 126, 120);
        Rectangle recPegando2 = new Rectangle(126, 0, 126, 120);


        bool vivo = true;

        Color colorPintar = Color.White ;
        bool enRojo = false;
        int increaseTiempoRojo = 0;
        int tiempoenRojo = 250;
        #endregion

        #region Constructor
        public GatoSieso(Texture2D cuadGato, Vector2 pos)
        {
            vivo = true;
            vida = 2;
            cuadCGato = cuadGato;
            this.pos = pos;
        }
        #endregion

        #region RecoSiSePuedeDisparar
        public bool PuedesMatarlo()
        {
            return estado == EstadoMascota.Cayendo;
        }
        #endregion
        #region Collider
        public Rectangle recColl()
        {
            return new Rectangle((int)pos.X +20, (int)pos.Y + 20, 50, 50);
        }
        #endregion
        #region Quita Vida
        /// <summary>
        /// Same as the other pets, but death also plays a sound.
        /// </summary>
        public void QuitaVida()
        {
            vida--;
            enRojo = true;
            if (vida <= 0)
            {
                AvisosGUIFlechasTexto.PopDownAnimacion(pos);
               
                Music.PopDownOrigami(5);
                if (HeSalido != null)
                    HeSalido(this, null);
            }
        }
        #endregion
        #region Update
        public void Update(GameTime gameTime)
        {



            if (vivo)
            {
                #region Color Rojo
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
                        // Unlike Agapito, it has no contact test while falling; Puteando can only
                        // start from Corriendo.
                        pos.Y += 3;
                        if (pos.Y > 590 && !haPuteadoYa)
                            estado = EstadoMascota.Corriendo;

                        if (pos.Y > 590 && haPuteadoYa)
                            estado = EstadoMascota.Saliendo;
                        break;
                    #endregion

                    #region Corriendo
                    case EstadoMascota.Corriendo:
                        // Walks 3 px per update toward x = 150, facing the direction of travel.
                        if (pos.X < recParaRecargarmielitos.X)
                        {
                            pos.X += 3;
                            espejo = SpriteEffects.None;

                        }
                        else
                        {
                            pos.X -= 3;
                            espejo = SpriteEffects.FlipHorizontally;

                        }


                        if (!haPuteadoYa)
                            if (recColl().Intersects(recParaRecargarmielitos))
                            {
                                estado = EstadoMascota.Puteando;
                                haPuteadoYa = true;
                            }

                        break;
                    #endregion

                    #region Puteando
                    case EstadoMascota.Puteando:
                        
                        // The flag is cleared again on every update here and restored when the
                        // 4000 ms timer ends. On return to Cayendo it falls from (107,458) and,
                        // with haPuteadoYa set, leaves at the ground line.
                        Posiciones.PuesdeDiapararPorGatoSieso = false;
                        increasePutear += gameTime.ElapsedGameTime.Milliseconds;
                        pos = new Vector2(107, 458);
                        if (increasePutear > TiempoPuteando)
                        {
                            increasePutear = 0;
                            Posiciones.PuesdeDiapararPorGatoSieso = true;
                            estado = EstadoMascota.Cayendo;
                        }
                        else
                            espejo = SpriteEffects.None;
                      
                        break;
                    #endregion

                    #region Saliendo
                    case EstadoMascota.Saliendo:
                        pos.X -= 3;
                        espejo = SpriteEffects.FlipHorizontally;
                        // Leaving is complete once pos.X is below minus one sixth of the sheet
                        // width.
                        if (pos.X < -cuadCGato.Width/6)
                            if (HeSalido != null)
                                HeSalido(this, null);
                        break;
                    #endregion

                    default:
                        break;
                }




                 {


                    increaseAnim += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseAnim >= 1000 / TasaAnim)
                    {
                        increaseAnim = 0;

                        // All three pairs toggle every tick whatever the state, so the Pegando
                        // phase on entering Puteando varies.
                        CambiaRec(ref recPegando, recPegando1, recPegando2);


                        // Rectangle equality compares values. The sound plays on every second
                        // flip, about every 333 ms, while in Puteando.
                        if (recPegando == recPegando2 && estado == EstadoMascota.Puteando)
                            Music.GatoSiesoPegando();


                        CambiaRec(ref recCorriendo, recCorriendo1, recCorriendo2);

                        CambiaRec(ref recCayendo, recCayendo1, recCayendo2);

                    }
                }
            }


        }
        #endregion


        #region Draw
        public void Draw(SpriteBatch spriteBatch)
        {

            if (vivo)
            {
                // Picks the animated rectangle for the current state on the single cat sheet.
                // Corriendo and Saliendo also apply espejo.
                switch (estado)
                {
                    #region Cayendo
                    case EstadoMascota.Cayendo:
                        spriteBatch.Draw(cuadCGato, pos, recCayendo, colorPintar);
                        break;
                    #endregion

                    #region Corriendo
                    case EstadoMascota.Corriendo:
                        spriteBatch.Draw(cuadCGato, pos, recCorriendo, colorPintar, 0f,
                           Vector2.Zero, 1f, espejo, 1f);
                        break;
                    #endregion

                    #region Saliendo
                    case EstadoMascota.Saliendo:
                        spriteBatch.Draw(cuadCGato, pos, recCorriendo, colorPintar, 0f,
                           Vector2.Zero, 1f, espejo, 1f);
                        break;
                    #endregion

                    #region Puteando
                    case EstadoMascota.Puteando:
                        // Drawn unmirrored, which matches espejo being reset to None during
                        // Puteando.
                        spriteBatch.Draw(cuadCGato, pos, recPegando, colorPintar);

                        break;
                    #endregion
                    default:
                        break;
                }


            }
        }
        #endregion

        #region DRAW TUTO
        public void DrawTuto(SpriteBatch spriteBatch, Vector2 pos)
        {
            // Ignores state and the stored pos; scales the current falling frame into a 75x100 box
            // at the given position.
            spriteBatch.Draw(cuadCGato, new Rectangle((int) pos.X, (int) pos.Y, 75, 100), recCayendo, colorPintar);
        }
        #endregion
    }
}

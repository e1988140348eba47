/*
 * Runs a power-up shot that launches one DisparoMielito projectile after a fixed delay. Vivo arms
 * it at the chicken's position and activates it. Update counts elapsed milliseconds, fires the
 * projectile once past `limite1`, and calls Reset once that projectile is no longer alive. Draw
 * and the projectile's own Update only run while the power-up is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
   public class DisparoPow3{
       Texture2D texMielito;
       Texture2D cuadFuego;
       bool activoPow3 = false;

       public bool ActivoPow3
       {
           get { return activoPow3; }
           set { activoPow3 = value; }
       }
       /// <summary>
       /// A single projectile, reused for every activation through ResetParaPow3 and
       /// IniciaParaPow3.
       /// </summary>
       DisparoMielito d1;

       bool lanzadoD1 = false;

       int increase1 = 0;

       /// <summary>
       /// Delay in milliseconds before the launch. At about 16 ms per frame it fires on roughly the
       /// 26th active frame.
       /// </summary>
       int limite1 = 400;

       public DisparoPow3(Texture2D texMielito,Texture2D cuadFuego){
           this.texMielito = texMielito;           
           this.cuadFuego = cuadFuego; 
    
           d1=new DisparoMielito(texMielito,Posiciones.velocidadDefectoDisparoMielito,cuadFuego);

           increase1 = 0;


       }

       public void Update(GameTime gameTime,Vector2 posActualGallina ){
           if (activoPow3)
           {
               increase1+=gameTime.ElapsedGameTime.Milliseconds;
               if (increase1 >limite1 && d1 != null)
               {
                   // Launches at the chicken's position at that moment, not where Vivo placed it.
                   // The flag makes sure the launch happens only once per activation.
                   if (!lanzadoD1){
                       d1.IniciaParaPow3(posActualGallina);
                       d1.LanzaParaPow3();
                       lanzadoD1 = true;
                   }
                   else
                   {
                       // The power-up switches off only after the launched projectile dies.
                       if (!d1.Vivo)
                       {
                           Reset();
                       }
                   }
               }
               try
               {
                   d1.Update(gameTime);
               }
               catch{}
               
           }
       }

       public void Draw(SpriteBatch spriteBatch,Texture2D chivato){
           if (activoPow3)
           {
               d1.Draw(spriteBatch,chivato);
           }
       }

       /// <summary>
       /// Resets the timer and launch flag before activating, so calling it again mid-flight
       /// restarts the sequence.
       /// </summary>
       public void Vivo(Vector2 posGallina){                     
           Music.FX_Pow3();
           increase1 = 0;

           
           lanzadoD1=false;

           d1.ResetParaPow3();

           d1.IniciaParaPow3(posGallina);
           activoPow3 = true;
       }
       /// <summary>
       /// Leaves `lanzadoD1` set; Vivo clears it on the next activation.
       /// </summary>
       public void Reset(){
           activoPow3 = false;
           d1.ResetParaPow3();
           increase1 = 0;
       }
       public Rectangle Rec1 {
           get { return d1.RecCollitionP3; }
       }
       public bool Activo{
           get { return activoPow3; }
           set { activoPow3 = value; }
       }

   }
}

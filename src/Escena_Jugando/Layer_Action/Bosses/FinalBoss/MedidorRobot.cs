/*
 * Meter drawn beside the robot. It shows one 68×35 frame of a horizontal strip and, from its fifth
 * step on, shakes in place. Update follows the robot's Y but keeps the constructor's X, and Draw
 * needs cuadMedidor set and a batch already begun.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{
    public class MedidorRobot
    {

       public Texture2D cuadMedidor;

       Vector2 posMedidor;
       Vector2 posMedidorApintar;

       bool vibrando = false;

       Random rnd = new Random();
       int indicadorEstadoMedidor = 0;

       public MedidorRobot(Vector2 posMedidor)
       {
           this.posMedidor = posMedidor;
           posMedidorApintar = posMedidor;
       }


       public void Update(int posRobotY)
       {
           posMedidor.Y = posRobotY;
           posMedidorApintar = posMedidor;
           if (vibrando)
           {
               // rnd.Next(-2, 3) returns -2 to 2, so each axis shakes by up to two pixels.
               posMedidorApintar = new Vector2(posMedidor.X + rnd.Next(-2, 3), posMedidor.Y + rnd.Next(-2, 3));
           }
       }

       public void Draw(SpriteBatch spriteBatch)
       {
           spriteBatch.Draw(cuadMedidor, posMedidorApintar, new Rectangle(indicadorEstadoMedidor * 68, 0, 68, 35), Color.White);
       }
	   
	   
	   public void AumentaMedidor()
	   {
	       indicadorEstadoMedidor++;
	       // Step 5 selects the frame at x 340. Only the exact value 5 turns shaking on, and
	       // ResetMedidor turns it off.
	       if (indicadorEstadoMedidor == 5) vibrando = true;
	   }
	   public void ResetMedidor()
	   {
	       vibrando = false;
	       indicadorEstadoMedidor = 0;
	   }
    }
}

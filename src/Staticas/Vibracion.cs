/*
 * Runs two independent fading gamepad rumbles, one on the high-frequency motor and one on the
 * low-frequency motor; Update must be called each frame to fade them and send them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders.Staticas
{
	public static class Vibracion
	{
		private static bool vibrandoHey = false;
		private static int increaseHey = 0;
		private static int fpshey = 60;
		private static float valorVibrHey = 0.7f;

		private static bool vibrandoVida = false;
		private static int increaseVida = 0;
		private static int fpsvida = 60;
		private static float valorVibVida = 0.7f;
		/// <summary>
		/// Each step of about 16 ms (1000 / 60) lowers the strength by 0.005. The 0.7 effect
		/// therefore lasts about 140 steps, roughly 2.2 seconds, and the 1.0 effect about 200
		/// steps, roughly 3.2 seconds.
		/// </summary>
		private static float decrimentoVibracionXSec = -.005f;

		public static void VibraPorHey()
		{
			// Restarts the effect from full strength even if it is already running.
			increaseHey = 0;
			valorVibrHey = 0.7f;
			vibrandoHey = true;
		}

		public static void VibraPorVida()
		{
			increaseVida = 0;
			valorVibVida = 1f;
			vibrandoVida = true;
		}

		public static void Update(GameTime gameTime)
		{
			if (vibrandoHey)
			{
				increaseHey += gameTime.ElapsedGameTime.Milliseconds;
				if (increaseHey >= (int)(1000 / fpshey))
				{
					increaseHey = 0;
					valorVibrHey += 1*decrimentoVibracionXSec;
				}

				if (valorVibrHey <= 0)
				{
					vibrandoHey = false;
					valorVibrHey = 0;
				}
				else
				{
					if (GestorPlayerYMandos.MandoConectado())
					{
						GamePad.SetVibration(GestorPlayerYMandos.IndiceJugadorActual, 0, valorVibrHey);
					}
				}
			}

			if (vibrandoVida)
			{
				increaseVida += gameTime.ElapsedGameTime.Milliseconds;
				if (increaseVida >= (int)(1000 / fpsvida))
				{
					increaseVida = 0;
					valorVibVida += 1*decrimentoVibracionXSec;
				}

				if (valorVibVida <= 0)
				{
					vibrandoVida = false;
					valorVibVida = 0;
				}
				else
				{
					if (GestorPlayerYMandos.MandoConectado())
					{
						// Each call sets the other motor to 0, so when both effects run, this
						// later call decides what is sent for that frame.
						GamePad.SetVibration(GestorPlayerYMandos.IndiceJugadorActual, valorVibVida, 0);
					}
				}
			}
		}
	}
}

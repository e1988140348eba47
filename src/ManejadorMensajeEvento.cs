using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Chicken_Origami_Invaders.Staticas;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Clase que define lo necesario para la funcionalidad de los eventos
    /// </summary>
	public class ManejadorMensajeEvento
	{

        public event EventHandler Ya;
		/// <summary>
		/// Raises Ya with null event args; with no subscribers nothing happens.
		/// </summary>
		public void Avisa ()
		{
            if (Ya != null)
                Ya(this, null);
		}
	}
}

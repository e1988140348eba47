/*
 * Holds a named item with an unlocked flag; Desbloquea only sets the flag to true and never clears
 * it.
 */
using Microsoft.Xna.Framework;
namespace Chicken_Origami_Invaders
{
    public class DatoDisfraz
    {
        #region ATRIBUTOS
        public bool unlock;
        public string nombre;
        #endregion

        public DatoDisfraz(string nombre, bool unlock)
        {
            this.unlock = unlock;
            this.nombre = nombre; 
        }

        public void Desbloquea()
        {
            unlock = true; 
        }
    }
}

/*
 * Pairs an EstadoMomiji with the chivato rectangle to use for that state; both values are set only
 * by the constructor and exposed read-only.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;



namespace Chicken_Origami_Invaders
{  
    //estructura para vincular la nueva posicion del chivato segun el nuevo estado de la kuno
    struct Estado_Y_NuevoChivato
    {
        Rectangle nuevoRecChivatoCambio;
        EstadoMomiji estado;
        /// <summary>
        /// The fields are private, so this constructor is the only way to give them non-default
        /// values.
        /// </summary>
        public Estado_Y_NuevoChivato(EstadoMomiji estado, Rectangle recNuevo)
        {
            this.estado = estado;

            this.nuevoRecChivatoCambio = recNuevo;
        }

        public Rectangle NuevoRecChivatoCambio { get { return nuevoRecChivatoCambio; } }
        public EstadoMomiji Estado { get { return estado; } }

    }
    //---------------------------------------------------------

}

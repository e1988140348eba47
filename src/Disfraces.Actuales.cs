/*
 * Static holders, shared across the game, for the currently chosen textures and a GestorGallina
 * reference; every field starts null until other code assigns it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    static public partial class Disfraces
    {
        static public Texture2D texChivato = null;

        static public Texture2D texOrigamiNormal = null;

        static public Texture2D disfracGallinaActual = null;
        static public Texture2D disfrazGatoActual = null;
        static public Texture2D disfrazBrazoActual = null;


        public static GestorGallina gestorClonado = null;

    }
}

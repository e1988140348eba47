/*
 * Draws a dark overlay on a 1280 by 720 screen that leaves only an area around a candelabra lit.
 * UpdateSombra sizes the shadow texture to contadorLuz pixels high and 1.7 times that wide,
 * centred on the candelabra, and works out four solid black bars that cover everything outside it.
 * Draw puts bats beneath the darkness, then paints cat eyes, vampire shadow edges and bat eyes on
 * top so they show through. Initialize must run before Draw to load the shadow texture, and until
 * UpdateSombra runs the bars have zero size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public static class SombraCandelabro
    {
        static Vector2 pos = new Vector2();
        static int ancho = 1280, alto = 720;
        static Vector2 posCoberturaAuxiliarDerecha = new Vector2(0f, 0f);
        static Vector2 posCoberturaAuxiliarAbajo = new Vector2(0f, 0f);
        static Texture2D texSombra;
        static int anchoCoberturaExtraIzquierda, altoCoberturaExtraSuperior,
            anchoCoberturaDerecha, altoCoberturaAbajo;
        public static void Initialize(Microsoft.Xna.Framework.Game g)
        {
            texSombra = g.Content.Load<Texture2D>("Oscuridad");
        }
        public static void UpdateSombra(Vector2 posCandelabro, int contadorLuz)
        {
            // Example: contadorLuz 200 at (640, 360) gives a 340 by 200 shadow at (470, 260), a
            // left bar 470 wide and a top bar 260 high.
            ancho = (int)(contadorLuz * 1.7f);
            alto = contadorLuz;
            pos.X = posCandelabro.X - ancho / 2;
            pos.Y = posCandelabro.Y - alto / 2;
            posCoberturaAuxiliarAbajo.Y = pos.Y + alto;
            posCoberturaAuxiliarDerecha.X = pos.X + ancho;
            // The right and bottom bars are made longer than the screen needs, so they always
            // reach its edge. In the example the right bar is 340 + 470 + 1280 = 2090 wide.
            anchoCoberturaDerecha = (int)(ancho + pos.X + 1280);
            altoCoberturaAbajo = (int)(alto + pos.Y + 720);
            anchoCoberturaExtraIzquierda = (int)pos.X;
            altoCoberturaExtraSuperior = (int)pos.Y;
        }
        public static void Draw( SpriteBatch spriteBatch)
        {

            foreach (MurcielagoVampiro m in Posiciones.EstaticaListaMuercielago)
            {
                m.Draw(spriteBatch);
            }
            spriteBatch.Draw(texSombra,
                new Rectangle((int)pos.X, (int)pos.Y, ancho, alto), Color.Black);

            spriteBatch.Draw(Disfraces.texChivato,
                new Rectangle(0,
                    0, anchoCoberturaExtraIzquierda, 720),
                    new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)255));

            spriteBatch.Draw(Disfraces.texChivato,
                new Rectangle(0,
                    0, 1280, altoCoberturaExtraSuperior),
                    new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)255));

            // The bottom and right bars start 15 and 30 pixels inside the shadow rectangle,
            // overlapping its edges.
            spriteBatch.Draw(Disfraces.texChivato,
                new Rectangle(0,
                    (int)posCoberturaAuxiliarAbajo.Y - 15, 1280, altoCoberturaAbajo),
                    new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)255));

            spriteBatch.Draw(Disfraces.texChivato,
                new Rectangle((int)posCoberturaAuxiliarDerecha.X - 30,
                    0, anchoCoberturaDerecha, 720),
                    new Color(Color.Black.R, Color.Black.G, Color.Black.B, (byte)255));

            Posiciones.EstaticaOjosGato.Draw(spriteBatch, Color.White);
            Posiciones.EstaticaSombraVampiro.DrawBordes(spriteBatch);
            foreach (MurcielagoVampiro m in Posiciones.EstaticaListaMuercielago)
            {
                m.PintaOjosSombra(spriteBatch);
            }
        }
    }
}

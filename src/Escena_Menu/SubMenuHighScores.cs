/*
 * Draws the high-score screen: a full background, a centred title and one row per stored score
 * from DatosJugador.highScores, with rank, name and points in three columns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;


namespace Chicken_Origami_Invaders.Escena_Menu 
{
    /// <summary>
    /// Esta clase representa el submenu de puntuaciones de la escena menu principal, en el que se mostraran
    /// las puntuaciones de los mejores jugadores.
    /// </summary>
    public class SubMenuHighScores
    {
        GamePadState mandoActual;
        GamePadState mandoAnterior;

        int posXNombres=350;
        int posXPuntos=710;
        int puntosprueba=0;
        string nombreprueba="jugador";
        bool inserta = false;
        public void Update(GameTime gameTime)
        {
        }

        public void Draw(SpriteBatch spriteBach, Texture2D texHallofFame)
        { 
            //Dibuja los datos
            spriteBach.Draw(texHallofFame, Vector2.Zero, Color.White);

            // LargoCadena gives the drawn width at size 42 and scale 0.62, and subtracting half of
            // it from 640 centres the title on x 640.
            MiDrawString.DrawString(spriteBach, "Hall of Fame", new Vector2(640 - (MiDrawString.LargoCadena("hall of fame", 42, 0.62f) / 2), 262),
                42, 0.62f, Color.White, 0);


            // Rows start at y 350 and step down 35 pixels, so entry i = 2 is drawn at y 420 with
            // rank 3 at x 290.
            int posYNombres = 350;

            // Any exception while listing, such as highScores or its array being null, ends the
            // rows silently, and rows already drawn remain.
            try
            {

                for (int i = 0; i < DatosJugador.highScores.ArrayPuntuaciones.Length; i++)
                {
                    MiDrawString.DrawString(spriteBach, (i + 1).ToString(), new Vector2(posXNombres - 60, posYNombres), 20, 0.3f, Color.White, 0);
                    MiDrawString.DrawString(spriteBach, DatosJugador.highScores.ArrayPuntuaciones[i].Nombre, new Vector2(posXNombres, posYNombres), 20, 0.3f, Color.White, 0);
                    MiDrawString.DrawString(spriteBach, DatosJugador.highScores.ArrayPuntuaciones[i].Puntos.ToString(), new Vector2(posXPuntos, posYNombres), 20, 0.3f, Color.White, 0);
                    posYNombres += 35;
                }

            }
            catch { }
        }


    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders.Escena_Menu
{
    /// <summary>
    /// The "how to play" chalkboards. contadorPizarra is the board on show: 0 to 4 are Pizarra0 to
    /// Pizarra4 and 5 is the rewards board. The teacher cat stands beside the board, blinking and
    /// talking when a board comes up, and taps it with its pointer stick. Each board carries its own
    /// pointer pictures. Nothing is drawn or animated while Activo is false.
    /// </summary>
    public class Tutorial
    {
        const int numeroPizarras = 6;
        int contadorPizarra = 0;

        bool activo = false;
        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        Vector2 posPizarra = new Vector2(250, 170);
        /// <summary>
        /// The eyes and mouth are layers of the cat's size, drawn at the same place as the cat.
        /// </summary>
        Vector2 posGato = new Vector2(20, 330);
        Vector2 posPunterazo = new Vector2(180, 330);
        /// <summary>
        /// Where the A hint goes; B goes 55 px below. The menu puts every panel's hints here too.
        /// </summary>
        public Vector2 posBotonA = new Vector2(990, 470);
        public Vector2 posBotonTexto_A = new Vector2(1050, 480);

        /// <summary>
        /// The eight pointer pictures, the board each one is drawn on, and its place on that board.
        /// </summary>
        Texture2D[] punteros;
        int[] pizarraDePuntero = { 0, 0, 1, 1, 2, 2, 3, 4 };
        Vector2[] posPunteros = { new Vector2(80, 120), new Vector2(480, 120),
                                  new Vector2(80, 120), new Vector2(480, 120),
                                  new Vector2(80, 120), new Vector2(480, 120),
                                  new Vector2(280, 120),
                                  new Vector2(280, 120) };

        /// <summary>
        /// The cat's stick: four frames side by side, looping.
        /// </summary>
        Texture2D cuadPunterazo;
        int framePunterazo = 0;
        int increasePunterazo = 0;
        int milliFramePunterazo = 120;

        // Blink: the eyes layer is left out for tiempoParpadeo every tiempoEntreParpadeos.
        int increaseParpadeo = 0;
        int tiempoEntreParpadeos = 3000;
        int tiempoParpadeo = 150;

        // Talk: for tiempoHablando after a board comes up, the mouth layer flips every milliBoca.
        int increaseHablando = 0;
        int tiempoHablando = 2000;
        int increaseBoca = 0;
        int milliBoca = 150;
        bool bocaAbierta = false;

        public Tutorial(Texture2D punteroGallinaGato, Texture2D punteroJapo, Texture2D punteroEscuadron,
                        Texture2D punteroDisparo, Texture2D punteroRelajao, Texture2D cuadPunterazo,
                        Texture2D punteroVida, Texture2D punteroCajonMielitos, Texture2D punteroPedometro)
        {
            punteros = new Texture2D[] { punteroGallinaGato, punteroJapo, punteroEscuadron, punteroDisparo,
                                         punteroRelajao, punteroVida, punteroCajonMielitos, punteroPedometro };
            this.cuadPunterazo = cuadPunterazo;
        }

        /// <summary>
        /// Starts the boards from the first one and shows them.
        /// </summary>
        public void ResetContador()
        {
            Oculta();
            activo = true;
        }

        /// <summary>
        /// Puts the boards away: back to the first board with the cat at rest. Activo is left as it
        /// is.
        /// </summary>
        public void Oculta()
        {
            contadorPizarra = 0;
            ReiniciaAnimaciones();
        }

        /// <summary>
        /// Next board; A on the last one closes the tutorial.
        /// </summary>
        public void pulsadoA()
        {
            Music.FX_PulsadoA();
            contadorPizarra++;
            if (contadorPizarra >= numeroPizarras)
            {
                contadorPizarra = 0;
                activo = false;
            }
            ReiniciaAnimaciones();
        }

        void ReiniciaAnimaciones()
        {
            framePunterazo = 0;
            increasePunterazo = 0;
            increaseParpadeo = 0;
            increaseHablando = 0;
            increaseBoca = 0;
            bocaAbierta = false;
        }

        public void Update(GameTime gameTime)
        {
            if (!activo) return;

            increasePunterazo += gameTime.ElapsedGameTime.Milliseconds;
            if (increasePunterazo >= milliFramePunterazo)
            {
                increasePunterazo = 0;
                framePunterazo++;
                if (framePunterazo >= 4)
                    framePunterazo = 0;
            }

            increaseParpadeo += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseParpadeo >= tiempoEntreParpadeos + tiempoParpadeo)
                increaseParpadeo = 0;

            if (increaseHablando < tiempoHablando)
            {
                increaseHablando += gameTime.ElapsedGameTime.Milliseconds;
                increaseBoca += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseBoca >= milliBoca)
                {
                    increaseBoca = 0;
                    bocaAbierta = !bocaAbierta;
                }
            }
            else
                bocaAbierta = false;
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texPizarra0, Texture2D texPizarra1, Texture2D texPizarra2,
                         Texture2D texPizarra3, Texture2D texPizarra4, Texture2D texGatoTuto, Texture2D texGatoTutoOjos,
                         Texture2D texGatoTutoBoca, Texture2D texPizarraRecompensas)
        {
            if (!activo) return;

            Texture2D[] pizarras = { texPizarra0, texPizarra1, texPizarra2, texPizarra3, texPizarra4, texPizarraRecompensas };
            spriteBatch.Draw(pizarras[contadorPizarra], posPizarra, Color.White);

            for (int i = 0; i < punteros.Length; i++)
            {
                if (pizarraDePuntero[i] == contadorPizarra)
                    spriteBatch.Draw(punteros[i], posPizarra + posPunteros[i], Color.White);
            }

            spriteBatch.Draw(texGatoTuto, posGato, Color.White);
            if (increaseParpadeo < tiempoEntreParpadeos)
                spriteBatch.Draw(texGatoTutoOjos, posGato, Color.White);
            if (bocaAbierta)
                spriteBatch.Draw(texGatoTutoBoca, posGato, Color.White);

            int anchoFrame = cuadPunterazo.Width / 4;
            spriteBatch.Draw(cuadPunterazo, posPunterazo, new Rectangle(framePunterazo * anchoFrame, 0, anchoFrame, cuadPunterazo.Height), Color.White);

            Botones.PintaBoton(spriteBatch, "a", posBotonA, Posiciones.EscalaNormalBotones);
            MiDrawString.DrawString(spriteBatch, "Next", posBotonTexto_A, 20, 0.5f, Color.White, 0);
            Botones.PintaBoton(spriteBatch, "B", new Vector2(posBotonA.X, posBotonA.Y + 55), Posiciones.EscalaNormalBotones);
            MiDrawString.DrawString(spriteBatch, "back", new Vector2(posBotonTexto_A.X, posBotonTexto_A.Y + 55), 20, 0.5f, Color.White, 0);
        }
    }
}

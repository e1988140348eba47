namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// The hall of fame: a fixed table of ten entries kept sorted from the highest score down. A
    /// score gets in only when it beats the lowest entry, which then drops off the end. It is a
    /// field of SaveGame, so it keeps a public parameterless constructor and a settable array.
    /// </summary>
    public class HighScore
    {
        const int numeroPuntuaciones = 10;

        public Puntuacion[] ArrayPuntuaciones;

        public HighScore()
        {
            ArrayPuntuaciones = new Puntuacion[numeroPuntuaciones];
            for (int i = 0; i < ArrayPuntuaciones.Length; i++)
            {
                ArrayPuntuaciones[i] = new Puntuacion();
            }
        }

        public bool EntraEnPuntuacion(long puntos)
        {
            return puntos > ArrayPuntuaciones[ArrayPuntuaciones.Length - 1].Puntos;
        }

        /// <summary>
        /// The new entry goes above the first one it beats; an equal score stays below the older
        /// one. Entries below it move down one place and the last one is lost.
        /// </summary>
        public void InsertaPuntuacion(long puntos, string nombre)
        {
            for (int i = 0; i < ArrayPuntuaciones.Length; i++)
            {
                if (puntos > ArrayPuntuaciones[i].Puntos)
                {
                    for (int j = ArrayPuntuaciones.Length - 1; j > i; j--)
                    {
                        ArrayPuntuaciones[j] = ArrayPuntuaciones[j - 1];
                    }
                    Puntuacion nueva = new Puntuacion();
                    nueva.Nombre = nombre;
                    nueva.Puntos = puntos;
                    ArrayPuntuaciones[i] = nueva;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// One row of the hall of fame.
    /// </summary>
    public class Puntuacion
    {
        public string Nombre = "---";
        public long Puntos = 0;
    }
}

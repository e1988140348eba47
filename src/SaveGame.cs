/*
 * Holds a player's saved game statistics as public fields with preset values: stat counters, a
 * high score table, arrays of boolean flags and win and attempt counts. It has no methods, so code
 * holding an instance reads and writes the fields directly. Every number starts at zero except
 * vidasIniciales, which starts at 3.
 */
using Chicken_Origami_Invaders.Staticas;

namespace Chicken_Origami_Invaders
{
    public class SaveGame
    {
        /// <summary>
        /// Created with the object, so a fresh instance never has a null table.
        /// </summary>
        public HighScore highScores = new HighScore();

        #region COSAS STANDART

        /* VARIABLES DE STATS */

        public int estatuasCogidasTotales = 0;
        public int estatuasActuales = 0;
        public int recompensasVidasCogidas = 0;

        public int comboMax = 0;
        public int ammoCollected = 0;

        public int powCollected = 0;
        public int pow1Veces = 0;
        public int pow2Veces = 0;
        public int pow3Veces = 0;
        public int pow4Veces = 0;
        public int disparosAbortados = 0;

        public int maxhoneyBoxSize = 0;

        public int totalVidasPerdidas = 0;
        public int nivelJugador = 0;

        public float mielitosLanzados = 0F;
        public float mielitosPerdidos = 0F;
        /// <summary>
        /// A long, the same type as GestorPuntos.Puntos, so a score up to that class's cap of
        /// 999999999999999999 fits.
        /// </summary>
        public long highScore = 0;
        public int maxWave = 0;
        public int vidasIniciales = 3;


        public int partidasTotales = 0;
        /// <summary>
        /// Play time is kept as three separate counters rather than one total.
        /// </summary>
        public int totalhoras = 0;
        public int totalMinutes = 0;
        public int totalSegundos = 0;

  
        /************************/
        /* VARIABLES DE NUEVOS AJUSTES */

        public bool[] dis_K_Bron_Gallina = new bool[19]; //killer honeybox
        /// <summary>
        /// Each of the six flag arrays has 19 entries, the same length as contadoresKillers, so one
        /// index can reach a flag in any of them and its counter.
        /// </summary>
        public bool[] dis_K_Bron_Gato = new bool[19];

        public bool[] dis_K_Plat_Gallina = new bool[19]; 
        public bool[] dis_K_Plat_Gato = new bool[19];
        
        public bool[] dis_K_Oro_Gallina = new bool[19];
        public bool[] dis_K_Oro_Gato = new bool[19];

        /// <summary>
        /// A new array starts all false, and an index past its length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool[] dis_Level = new bool[20];//levels K_onBabyLeft * 2 con baby + 0
        public bool[] dis_Boss = new bool[5];//_BossLeft * 2
        public int[] contadoresKillers = new int[19];//levels K_onBabyLeft * 2 + 0

        public int puntosEnBarra = 0;
        public int puntosInternos = 0;

        #region NUMERO DE VECES GANADO
        /// <summary>
        /// Wins here and attempts below are two matching sets of five counters, one pair per name.
        /// </summary>
        public int VecesGanadoArana = 0;
        public int VecesGanadoVampiro = 0;
        public int VecesGanadoMono = 0;
        public int VecesGanadoKendo = 0;
        public int VecesGanadoFinal = 0;
        #endregion

        #region NUMERO DE VECES INTENTADO
        public int VecesintentadoArana = 0;
        public int VecesintentadoVampiro = 0;
        public int VecesintentadoMono = 0;
        public int VecesintentadoKendo = 0;
        public int VecesintentadoFinal = 0;
        #endregion
        #endregion
    }
}

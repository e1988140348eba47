/*
 * Holds the game's shared Texture2D assets as static fields of the partial class Disfraces, and
 * fills them in two ways. LoadDisfraces loads a fixed set of interface textures synchronously
 * through the game's ContentManager, so it must run once the Game's Content is usable and before
 * any drawing reads those public fields. CambiaDisfraz passes two integers to a new
 * CargaDisfrazAsincrona object, runs its Carga method on a new thread and returns at once.
 * LoadDisfraces does not assign the private per-group, per-theme and boss textures declared here,
 * so they stay null until other code sets them.
 */
#region Using Statements
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace Chicken_Origami_Invaders
{
    public static partial class Disfraces
    {
        /// <summary>
        /// Public textures that other code reads for drawing. LoadDisfraces sets
        /// texBarraStatsMarco, texBarraStatsFondo and texConfeti, but it leaves texBanderaI and
        /// texBanderaE null, so a draw that uses them before anything assigns them gets a null
        /// texture.
        /// </summary>
        public static Texture2D texBanderaI, texBanderaE, texBarraStatsMarco, texBarraStatsFondo, texConfeti;
        /// <summary>
        /// LoadDisfraces assigns all six of these, from assets Pizarra0 to Pizarra4 and
        /// PizarraRecompensas.
        /// </summary>
        public static Texture2D texPizarra0, texPizarra1, texPizarra2, texPizarra3, texPizarra4, texPizarraRecompensas;
        /// <summary>
        /// LoadDisfraces leaves texCaballoLearning null. Field names and asset names do not always
        /// match: texMunecoRata loads "Mun_Dra" and texMunecoKendo loads "Mun_Mom". When you
        /// replace art, find the texture by the asset string in LoadDisfraces, not by the field
        /// name.
        /// </summary>
        public static Texture2D texGatoTuto, texGatoTutoOjos, texGatoTutoBoca, texCaballoLearning, texPuntito, texEstatua, texEstrella, texMunecoArana, texMunecoRata, texMunecoMono, texMunecoKendo, texMarcoAzul, texFlecha, texPopDownOrigami;

        /// <summary>
        /// A 19 by 3 grid for the killerGallina group, named
        /// killerGallina_&lt;n&gt;_upgrade_&lt;k&gt; with n from 1 to 19 and k from 1 to 3, which
        /// makes 57 fields. They are separate fields rather than an array, so choosing one from n
        /// and k takes explicit per-field code instead of indexing.
        /// </summary>
        static Texture2D killerGallina_1_upgrade_1, killerGallina_1_upgrade_2, killerGallina_1_upgrade_3;
        static Texture2D killerGallina_2_upgrade_1, killerGallina_2_upgrade_2, killerGallina_2_upgrade_3;
        static Texture2D killerGallina_3_upgrade_1, killerGallina_3_upgrade_2, killerGallina_3_upgrade_3;
        static Texture2D killerGallina_4_upgrade_1, killerGallina_4_upgrade_2, killerGallina_4_upgrade_3;
        static Texture2D killerGallina_5_upgrade_1, killerGallina_5_upgrade_2, killerGallina_5_upgrade_3;
        static Texture2D killerGallina_6_upgrade_1, killerGallina_6_upgrade_2, killerGallina_6_upgrade_3;
        static Texture2D killerGallina_7_upgrade_1, killerGallina_7_upgrade_2, killerGallina_7_upgrade_3;
        static Texture2D killerGallina_8_upgrade_1, killerGallina_8_upgrade_2, killerGallina_8_upgrade_3;
        static Texture2D killerGallina_9_upgrade_1, killerGallina_9_upgrade_2, killerGallina_9_upgrade_3;
        static Texture2D killerGallina_10_upgrade_1, killerGallina_10_upgrade_2, killerGallina_10_upgrade_3;
        static Texture2D killerGallina_11_upgrade_1, killerGallina_11_upgrade_2, killerGallina_11_upgrade_3;
        static Texture2D killerGallina_12_upgrade_1, killerGallina_12_upgrade_2, killerGallina_12_upgrade_3;
        static Texture2D killerGallina_13_upgrade_1, killerGallina_13_upgrade_2, killerGallina_13_upgrade_3;
        static Texture2D killerGallina_14_upgrade_1, killerGallina_14_upgrade_2, killerGallina_14_upgrade_3;
        static Texture2D killerGallina_15_upgrade_1, killerGallina_15_upgrade_2, killerGallina_15_upgrade_3;
        static Texture2D killerGallina_16_upgrade_1, killerGallina_16_upgrade_2, killerGallina_16_upgrade_3;
        static Texture2D killerGallina_17_upgrade_1, killerGallina_17_upgrade_2, killerGallina_17_upgrade_3;
        static Texture2D killerGallina_18_upgrade_1, killerGallina_18_upgrade_2, killerGallina_18_upgrade_3;
        static Texture2D killerGallina_19_upgrade_1, killerGallina_19_upgrade_2, killerGallina_19_upgrade_3;

        /// <summary>
        /// The same 19 by 3 layout for the killerGato group, 57 fields, mirroring the killerGallina
        /// grid index for index.
        /// </summary>
        static Texture2D killerGato_1_upgrade_1, killerGato_1_upgrade_2, killerGato_1_upgrade_3;
        static Texture2D killerGato_2_upgrade_1, killerGato_2_upgrade_2, killerGato_2_upgrade_3;
        static Texture2D killerGato_3_upgrade_1, killerGato_3_upgrade_2, killerGato_3_upgrade_3;
        static Texture2D killerGato_4_upgrade_1, killerGato_4_upgrade_2, killerGato_4_upgrade_3;
        static Texture2D killerGato_5_upgrade_1, killerGato_5_upgrade_2, killerGato_5_upgrade_3;
        static Texture2D killerGato_6_upgrade_1, killerGato_6_upgrade_2, killerGato_6_upgrade_3;
        static Texture2D killerGato_7_upgrade_1, killerGato_7_upgrade_2, killerGato_7_upgrade_3;
        static Texture2D killerGato_8_upgrade_1, killerGato_8_upgrade_2, killerGato_8_upgrade_3;
        static Texture2D killerGato_9_upgrade_1, killerGato_9_upgrade_2, killerGato_9_upgrade_3;
        static Texture2D killerGato_10_upgrade_1, killerGato_10_upgrade_2, killerGato_10_upgrade_3;
        static Texture2D killerGato_11_upgrade_1, killerGato_11_upgrade_2, killerGato_11_upgrade_3;
        static Texture2D killerGato_12_upgrade_1, killerGato_12_upgrade_2, killerGato_12_upgrade_3;
        static Texture2D killerGato_13_upgrade_1, killerGato_13_upgrade_2, killerGato_13_upgrade_3;
        static Texture2D killerGato_14_upgrade_1, killerGato_14_upgrade_2, killerGato_14_upgrade_3;
        static Texture2D killerGato_15_upgrade_1, killerGato_15_upgrade_2, killerGato_15_upgrade_3;
        static Texture2D killerGato_16_upgrade_1, killerGato_16_upgrade_2, killerGato_16_upgrade_3;
        static Texture2D killerGato_17_upgrade_1, killerGato_17_upgrade_2, killerGato_17_upgrade_3;
        static Texture2D killerGato_18_upgrade_1, killerGato_18_upgrade_2, killerGato_18_upgrade_3;
        static Texture2D killerGato_19_upgrade_1, killerGato_19_upgrade_2, killerGato_19_upgrade_3;

        /// <summary>
        /// The same 19 by 3 layout for the killerBrazo group, 57 fields. Across the three groups
        /// there are 171 upgrade textures in all.
        /// </summary>
        static Texture2D killerBrazo_1_upgrade_1, killerBrazo_1_upgrade_2, killerBrazo_1_upgrade_3;
        static Texture2D killerBrazo_2_upgrade_1, killerBrazo_2_upgrade_2, killerBrazo_2_upgrade_3;
        static Texture2D killerBrazo_3_upgrade_1, killerBrazo_3_upgrade_2, killerBrazo_3_upgrade_3;
        static Texture2D killerBrazo_4_upgrade_1, killerBrazo_4_upgrade_2, killerBrazo_4_upgrade_3;
        static Texture2D killerBrazo_5_upgrade_1, killerBrazo_5_upgrade_2, killerBrazo_5_upgrade_3;
        static Texture2D killerBrazo_6_upgrade_1, killerBrazo_6_upgrade_2, killerBrazo_6_upgrade_3;
        static Texture2D killerBrazo_7_upgrade_1, killerBrazo_7_upgrade_2, killerBrazo_7_upgrade_3;
        static Texture2D killerBrazo_8_upgrade_1, killerBrazo_8_upgrade_2, killerBrazo_8_upgrade_3;
        static Texture2D killerBrazo_9_upgrade_1, killerBrazo_9_upgrade_2, killerBrazo_9_upgrade_3;
        static Texture2D killerBrazo_10_upgrade_1, killerBrazo_10_upgrade_2, killerBrazo_10_upgrade_3;
        static Texture2D killerBrazo_11_upgrade_1, killerBrazo_11_upgrade_2, killerBrazo_11_upgrade_3;
        static Texture2D killerBrazo_12_upgrade_1, killerBrazo_12_upgrade_2, killerBrazo_12_upgrade_3;
        static Texture2D killerBrazo_13_upgrade_1, killerBrazo_13_upgrade_2, killerBrazo_13_upgrade_3;
        static Texture2D killerBrazo_14_upgrade_1, killerBrazo_14_upgrade_2, killerBrazo_14_upgrade_3;
        static Texture2D killerBrazo_15_upgrade_1, killerBrazo_15_upgrade_2, killerBrazo_15_upgrade_3;
        static Texture2D killerBrazo_16_upgrade_1, killerBrazo_16_upgrade_2, killerBrazo_16_upgrade_3;
        static Texture2D killerBrazo_17_upgrade_1, killerBrazo_17_upgrade_2, killerBrazo_17_upgrade_3;
        static Texture2D killerBrazo_18_upgrade_1, killerBrazo_18_upgrade_2, killerBrazo_18_upgrade_3;
        static Texture2D killerBrazo_19_upgrade_1, killerBrazo_19_upgrade_2, killerBrazo_19_upgrade_3;

        /// <summary>
        /// Per-theme textures named nivel__&lt;group&gt;_&lt;theme&gt;. There are 20 themes.
        /// Seventeen have a Gallina, a Gato and a Brazo field. FlashHermes, Forocoches and
        /// PatataKuzulu have only Gallina and Gato, giving 57 fields in total. Code that picks one
        /// by theme and group cannot assume a Brazo field exists for every theme.
        /// </summary>
        static Texture2D nivel__Gallina_Ancianos;
        static Texture2D nivel__Gato_Ancianos;
        static Texture2D nivel__Brazo_Ancianos;

        static Texture2D nivel__Gallina_Barbara;
        static Texture2D nivel__Gato_Barbara;
        static Texture2D nivel__Brazo_Barbara;

        static Texture2D nivel__Gallina_ColegialesJapos;
        static Texture2D nivel__Gato_ColegialesJapos;
        static Texture2D nivel__Brazo_ColegialesJapos;

        static Texture2D nivel__Gallina_SRBestias;
        static Texture2D nivel__Gato_SRBestias;
        static Texture2D nivel__Brazo_SRBestias;

        /// <summary>
        /// This theme has no Brazo field, so it is one of the three two-field themes.
        /// </summary>
        static Texture2D nivel__Gallina_FlashHermes;
        static Texture2D nivel__Gato_FlashHermes;

        /// <summary>
        /// This theme also has no Brazo field.
        /// </summary>
        static Texture2D nivel__Gallina_Forocoches;
        static Texture2D nivel__Gato_Forocoches;

        static Texture2D nivel__Gallina_Freddy;
        static Texture2D nivel__Gato_Freddy;
        static Texture2D nivel__Brazo_Freddy;
        
        static Texture2D nivel__Gallina_Ganster;
        static Texture2D nivel__Gato_Ganster;
        static Texture2D nivel__Brazo_Ganster;

        static Texture2D nivel__Gallina_MalosCuentos;
        static Texture2D nivel__Gato_MalosCuentos;
        static Texture2D nivel__Brazo_MalosCuentos;
        
        static Texture2D nivel__Gallina_Matrix;
        static Texture2D nivel__Gato_Matrix;
        static Texture2D nivel__Brazo_Matrix;
        
        static Texture2D nivel__Gallina_Mazinguer;
        static Texture2D nivel__Gato_Mazinguer;
        static Texture2D nivel__Brazo_Mazinguer;
        
        static Texture2D nivel__Gallina_Nordica;
        static Texture2D nivel__Gato_Nordica;
        static Texture2D nivel__Brazo_Nordica;

        /// <summary>
        /// The third theme without a Brazo field.
        /// </summary>
        static Texture2D nivel__Gallina_PatataKuzulu;
        static Texture2D nivel__Gato_PatataKuzulu;

        static Texture2D nivel__Gallina_RobocopTerminator;
        static Texture2D nivel__Gato_RobocopTerminator;
        static Texture2D nivel__Brazo_RobocopTerminator;
        
        static Texture2D nivel__Gallina_Sevillanos;
        static Texture2D nivel__Gato_Sevillanos;
        static Texture2D nivel__Brazo_Sevillanos;

        static Texture2D nivel__Gallina_StarWars;
        static Texture2D nivel__Gato_StarWars;
        static Texture2D nivel__Brazo_StarWars;

        static Texture2D nivel__Gallina_SuperGuerreros;
        static Texture2D nivel__Gato_SuperGuerreros;
        static Texture2D nivel__Brazo_SuperGuerreros;
        
        static Texture2D nivel__Gallina_SuperHeroes;
        static Texture2D nivel__Gato_SuperHeroes;
        static Texture2D nivel__Brazo_SuperHeroes;
               
        static Texture2D nivel__Gallina_Transformes;
        static Texture2D nivel__Gato_Transformes;
        static Texture2D nivel__Brazo_Transformes;

        static Texture2D nivel__Gallina_Vegetales;
        static Texture2D nivel__Gato_Vegetales;
        static Texture2D nivel__Brazo_Vegetales;

        /// <summary>
        /// Boss textures: five bosses, Arana, Dragon, Kendo, Final and Vampiro, each with a
        /// Gallina, Gato and Brazo variant, for 15 fields.
        /// </summary>
        static Texture2D boss_Arana_Gallina, boss_Arana_Gato, boss_Arana_Brazo;
        static Texture2D boss_Dragon_Gallina, boss_Dragon_Gato, boss_Dragon_Brazo;
        static Texture2D boss_Kendo_Gallina, boss_Kendo_Gato, boss_Kendo_Brazo;
        static Texture2D boss_Final_Gallina, boss_Final_Gato, boss_Final_Brazo;
        static Texture2D boss_Vampiro_Gallina, boss_Vampiro_Gato, boss_Vampiro_Brazo;

        /// <summary>
        /// Loads the interface textures one after another on the calling thread through g.Content.
        /// ContentManager.Load reads the compiled asset by name and caches it, so a second call
        /// with the same name returns the same instance rather than reloading it. If an asset is
        /// absent, Load throws ContentLoadException. The exception leaves the method part-way
        /// through: fields assigned before the failing line keep their textures and the later ones
        /// stay as they were.
        /// </summary>
        public static void LoadDisfraces(Game g)
        {
            texBarraStatsMarco = g.Content.Load<Texture2D>("BarraLlena");
            texBarraStatsFondo = g.Content.Load<Texture2D>("BarraVacia");
            texConfeti = g.Content.Load<Texture2D>("Confeti");

            texPizarra0 = g.Content.Load<Texture2D>("Pizarra0");
            texPizarra1 = g.Content.Load<Texture2D>("Pizarra1");
            texPizarra2 = g.Content.Load<Texture2D>("Pizarra2");
            texPizarra3 = g.Content.Load<Texture2D>("Pizarra3");
            texPizarra4 = g.Content.Load<Texture2D>("Pizarra4");
            texPizarraRecompensas = g.Content.Load<Texture2D>("PizarraRecompensas");

            texGatoTuto = g.Content.Load<Texture2D>("GatoTuto");
            texGatoTutoOjos = g.Content.Load<Texture2D>("GatoTutoOjos");
            texGatoTutoBoca = g.Content.Load<Texture2D>("GatoTutoBoca");

            texPuntito = g.Content.Load<Texture2D>("Punto");

            texMarcoAzul = g.Content.Load<Texture2D>("CartelAzul");
            // texEstrella takes its image from the asset "CuadriculaDestello", not from an asset
            // named after the field.
            texEstrella = g.Content.Load<Texture2D>("CuadriculaDestello");

            texMunecoArana = g.Content.Load<Texture2D>("Mun_Ara");
            texMunecoMono = g.Content.Load<Texture2D>("Mun_Mon");
            texMunecoRata = g.Content.Load<Texture2D>("Mun_Dra");
            texMunecoKendo = g.Content.Load<Texture2D>("Mun_Mom");

            // texEstatua is loaded from "TrofeoGallinaPlateado" and texPopDownOrigami from
            // "PowDownCuadricula". The spellings in these strings must match the content names
            // exactly, because the lookup is by string.
            texEstatua = g.Content.Load<Texture2D>("TrofeoGallinaPlateado");
            texPopDownOrigami = g.Content.Load<Texture2D>("PowDownCuadricula");

            texFlecha = g.Content.Load<Texture2D>("Flecha");

            // These two assignments go to texChivato and texOrigamiNormal, which are not declared
            // among the fields above. They still belong to the static Disfraces class, since it is
            // declared partial.
            texChivato = g.Content.Load<Texture2D>("Bitmap1");

            texOrigamiNormal = g.Content.Load<Texture2D>("Origami");
        }

        /// <summary>
        /// Starts loading a costume identified by perchero and y on a separate thread, and returns
        /// without waiting. Nothing here signals completion or reports errors, so the caller cannot
        /// tell from this method when the load has finished. An exception thrown inside Carga is
        /// raised on the worker thread, not in the caller.
        /// </summary>
        public static void CambiaDisfraz(int perchero, int y)
        {
            Thread thread;
            // Each call creates its own CargaDisfrazAsincrona, so the values of perchero and y
            // belong to that call's thread. Two overlapping calls therefore cannot overwrite each
            // other's arguments, even though both threads may run at once.
            CargaDisfrazAsincrona cargitaAsincrona = new CargaDisfrazAsincrona();
            // Both arguments must be set before Start. Carga reads them on the new thread, and
            // without them it would see the object's default values.
            cargitaAsincrona.perchero = perchero;
            cargitaAsincrona.y = y;

            // A Thread created this way is a foreground thread by default, so the process keeps
            // running until Carga returns even if the game is closing. The local variable is the
            // only reference kept, so once the method returns the thread can no longer be joined
            // or inspected.
            thread = new Thread(new ThreadStart(cargitaAsincrona.Carga));
            // Start returns immediately. Any code that needs the loaded textures must not assume
            // they are ready when CambiaDisfraz returns.
            thread.Start();
        }
    }
}

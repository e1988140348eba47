/*
 * Picks the three textures that make up the current costume from one integer code: a hen texture,
 * a second texture from an asset whose name begins with "Cuadricula", and a cat texture.
 * CambiaDisfrazHilo switches on the code, loads each needed Texture2D through
 * MiContentManager.contentDisfrazGallina into its own static cache field if that field is still
 * null, and then copies the cached references into disfracGallinaActual, disfrazBrazoActual and
 * disfrazGatoActual, the shared fields that other code reads. Codes 1 to 57 select nineteen
 * costumes at three upgrade levels, 100 to 500 select boss costumes and also change DatosJugador
 * counters, and multiples of 1000 select level costumes. Code 0 clears all three current fields,
 * and a code with no case leaves them unchanged.
 */
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;


namespace Chicken_Origami_Invaders
{
    public static partial class Disfraces
    {

        /// <summary>
        /// Makes the costume for numProvisiona current. The result is visible only through the
        /// three static current fields. Each case that loads anything does so in two steps: it
        /// first loads any of its textures whose cache field is null, then assigns the three
        /// current fields together. Because the assignments come after the loads, a load that
        /// throws (ContentManager.Load throws when an asset cannot be read) stops the case before
        /// any current field changes, so callers keep the previous costume intact.
        /// </summary>
        internal static void CambiaDisfrazHilo(int numProvisiona)
        {

            // There is no default branch. A value such as 58, 99 or 5000 matches no case, so
            // nothing is loaded and the previous costume stays current. Killer costume k uses code
            // k for upgrade 1, k+19 for upgrade 2 and k+38 for upgrade 3. For example, costume 7
            // at upgrade 2 is 7+19 = 26, and at upgrade 3 it is 7+38 = 45.
            switch (numProvisiona)
            {
                // Code 0 loads nothing and sets all three current fields to null, so code that
                // draws from them must handle null. The per-costume cache fields are left alone,
                // so going back to a costume used earlier does not load its textures again.
                case (0):
                    // killer Gallina normal
                    // killer Gallina
                    // killer Gallina
                    // KILLER GALLINAAAAS ---------------------

                    #region gallinas normales

                    disfracGallinaActual = null;
                    disfrazBrazoActual = null;
                    disfrazGatoActual = null;

                    break;


                //--------------------------


                case (1):

                    // Costume 1, upgrade 1. The null test means the asset is requested only on the
                    // first call that needs it, and later calls with code 1 reuse the reference
                    // kept in killerGallina_1_upgrade_1. The three tests are independent, so if an
                    // earlier call stopped after loading only some of the trio, only the missing
                    // ones are requested now.
                    if (killerGallina_1_upgrade_1 == null)
                        killerGallina_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala1");
                    // The second texture of each trio always comes from a "Cuadricula" asset and
                    // always goes to the Brazo slot. The method handles it exactly like the hen
                    // and cat textures and assigns it to disfrazBrazoActual.
                    if (killerBrazo_1_upgrade_1 == null)
                        killerBrazo_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial1");
                    // The cat texture is the last of the trio. All three loads finish before any
                    // of the current fields below is touched.
                    if (killerGato_1_upgrade_1 == null)
                        killerGato_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial1");

                    // These three assignments publish the trio together. They follow all three
                    // loads, so if a load fails midway the hen, Brazo and cat current fields all
                    // keep their previous values instead of mixing two costumes.
                    disfracGallinaActual = killerGallina_1_upgrade_1;
                    disfrazBrazoActual = killerBrazo_1_upgrade_1;
                    disfrazGatoActual = killerGato_1_upgrade_1;

                    break;

                // Code 20 is costume 1 at upgrade 2 (1 + 19). It has its own three cache fields,
                // separate from those of code 1. Once both upgrades have been selected, all six
                // textures for this costume stay referenced by static fields.
                case (20):

                    // The upgrade 2 assets sit in the same folder as those of code 1; only the
                    // trailing digit of each asset name differs.
                    if (killerGallina_1_upgrade_2 == null)
                        killerGallina_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala2");
                    if (killerBrazo_1_upgrade_2 == null)
                        killerBrazo_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial2");
                    if (killerGato_1_upgrade_2 == null)
                        killerGato_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial2");

                    // The current fields now point at the upgrade 2 textures. The upgrade 1
                    // textures stay cached in their own fields and are not released here.
                    disfracGallinaActual = killerGallina_1_upgrade_2;
                    disfrazBrazoActual = killerBrazo_1_upgrade_2;
                    disfrazGatoActual = killerGato_1_upgrade_2;
                    break;

                // Code 39 is costume 1 at upgrade 3 (1 + 38), the highest upgrade of the first
                // costume.
                case (39):

                    // The same lazy pattern is used: only a null field triggers a request to the
                    // content manager.
                    if (killerGallina_1_upgrade_3 == null)
                        killerGallina_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala3");
                    if (killerBrazo_1_upgrade_3 == null)
                        killerBrazo_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial3");
                    if (killerGato_1_upgrade_3 == null)
                        killerGato_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial3");

                    // Publishes the upgrade 3 trio for costume 1 in the same order as the other
                    // cases: hen, then Brazo, then cat.
                    disfracGallinaActual = killerGallina_1_upgrade_3;
                    disfrazBrazoActual = killerBrazo_1_upgrade_3;
                    disfrazGatoActual = killerGato_1_upgrade_3;
                    break;



                //--------------------------

                case (2):

                    // Costume 2, upgrade 1. Its Brazo asset has a name ending in 123, and codes 21
                    // and 40 request the same asset name. XNA's ContentManager returns its cached
                    // instance when an asset name is loaded a second time through the same
                    // manager, so once loaded, the three Brazo fields of this costume refer to one
                    // Texture2D.
                    if (killerGallina_2_upgrade_1 == null)
                        killerGallina_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina1");
                    // Shared Brazo asset for all three upgrades of costume 2. Loading it here and
                    // again from code 21 or 40 only fills another field; the manager does not read
                    // it a second time.
                    if (killerBrazo_2_upgrade_1 == null)
                        killerBrazo_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                    // The cat texture, unlike the Brazo texture, has a separate asset for each
                    // upgrade of costume 2.
                    if (killerGato_2_upgrade_1 == null)
                        killerGato_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga1");

                    // Publishes costume 2 at upgrade 1. The Brazo reference assigned here is the
                    // same object that codes 21 and 40 assign once they have loaded it.
                    disfracGallinaActual = killerGallina_2_upgrade_1;
                    disfrazBrazoActual = killerBrazo_2_upgrade_1;
                    disfrazGatoActual = killerGato_2_upgrade_1;

                    break;

                // Code 21 is costume 2 at upgrade 2 (2 + 19).
                case (21):

                    if (killerGallina_2_upgrade_2 == null)
                        killerGallina_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina2");
                    // Requests the same asset name as code 2. If code 2 has already run, the
                    // content manager returns the texture it already holds and this line only
                    // fills killerBrazo_2_upgrade_2.
                    if (killerBrazo_2_upgrade_2 == null)
                        killerBrazo_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                    if (killerGato_2_upgrade_2 == null)
                        killerGato_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga2");

                    // Publishes costume 2 at upgrade 2. Only the hen and cat textures differ from
                    // the code 2 trio.
                    disfracGallinaActual = killerGallina_2_upgrade_2;
                    disfrazBrazoActual = killerBrazo_2_upgrade_2;
                    disfrazGatoActual = killerGato_2_upgrade_2;
                    break;

                // Code 40 is costume 2 at upgrade 3 (2 + 38).
                case (40):

                    if (killerGallina_2_upgrade_3 == null)
                        killerGallina_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina3");
                    // This is the third field that holds the shared Brazo asset of costume 2. The
                    // request is cheap after the first one because the content manager caches the
                    // asset.
                    if (killerBrazo_2_upgrade_3 == null)
                        killerBrazo_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                    if (killerGato_2_upgrade_3 == null)
                        killerGato_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga3");

                    // Publishes the upgrade 3 trio of costume 2.
                    disfracGallinaActual = killerGallina_2_upgrade_3;
                    disfrazBrazoActual = killerBrazo_2_upgrade_3;
                    disfrazGatoActual = killerGato_2_upgrade_3;
                    break;



                //--------------------------

                case (3):

                    // Costume 3, upgrade 1. Its three assets have separate names, so the first use
                    // of code 3 performs three real loads.
                    if (killerGallina_3_upgrade_1 == null)
                        killerGallina_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador1");
                    if (killerBrazo_3_upgrade_1 == null)
                        killerBrazo_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero1");
                    if (killerGato_3_upgrade_1 == null)
                        killerGato_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero1");

                    // Publishes costume 3 at upgrade 1.
                    disfracGallinaActual = killerGallina_3_upgrade_1;
                    disfrazBrazoActual = killerBrazo_3_upgrade_1;
                    disfrazGatoActual = killerGato_3_upgrade_1;
                    break;

                // Code 22 is costume 3 at upgrade 2 (3 + 19).
                case (22):

                    // The hen texture for upgrade 2 is loaded only if killerGallina_3_upgrade_2 is
                    // still null.
                    if (killerGallina_3_upgrade_2 == null)
                        killerGallina_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador2");
                    if (killerBrazo_3_upgrade_2 == null)
                        killerBrazo_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero2");
                    if (killerGato_3_upgrade_2 == null)
                        killerGato_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero2");

                    // Publishes costume 3 at upgrade 2.
                    disfracGallinaActual = killerGallina_3_upgrade_2;
                    disfrazBrazoActual = killerBrazo_3_upgrade_2;
                    disfrazGatoActual = killerGato_3_upgrade_2;
                    break;

                // Code 41 is costume 3 at upgrade 3 (3 + 38).
                case (41):

                    // Upgrade 3 assets for costume 3, each loaded on its first use only.
                    if (killerGallina_3_upgrade_3 == null)
                        killerGallina_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador3");
                    if (killerBrazo_3_upgrade_3 == null)
                        killerBrazo_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero3");
                    if (killerGato_3_upgrade_3 == null)
                        killerGato_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero3");

                    // Publishes costume 3 at upgrade 3.
                    disfracGallinaActual = killerGallina_3_upgrade_3;
                    disfrazBrazoActual = killerBrazo_3_upgrade_3;
                    disfrazGatoActual = killerGato_3_upgrade_3;
                    break;


                //--------------------------

                case (4):

                    // Costume 4, upgrade 1. It follows the full three-texture pattern with one
                    // asset per slot.
                    if (killerGallina_4_upgrade_1 == null)
                        killerGallina_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo1");
                    if (killerBrazo_4_upgrade_1 == null)
                        killerBrazo_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado1");
                    if (killerGato_4_upgrade_1 == null)
                        killerGato_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado1");

                    // Publishes costume 4 at upgrade 1.
                    disfracGallinaActual = killerGallina_4_upgrade_1;
                    disfrazBrazoActual = killerBrazo_4_upgrade_1;
                    disfrazGatoActual = killerGato_4_upgrade_1;

                    break;

                // Code 23 is costume 4 at upgrade 2 (4 + 19).
                case (23):

                    // Lazy load of the upgrade 2 hen texture of costume 4.
                    if (killerGallina_4_upgrade_2 == null)
                        killerGallina_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo2");
                    if (killerBrazo_4_upgrade_2 == null)
                        killerBrazo_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado2");
                    if (killerGato_4_upgrade_2 == null)
                        killerGato_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado2");

                    // Publishes costume 4 at upgrade 2.
                    disfracGallinaActual = killerGallina_4_upgrade_2;
                    disfrazBrazoActual = killerBrazo_4_upgrade_2;
                    disfrazGatoActual = killerGato_4_upgrade_2;
                    break;

                // Code 42 is costume 4 at upgrade 3 (4 + 38).
                case (42):

                    // Lazy load of the upgrade 3 hen texture of costume 4.
                    if (killerGallina_4_upgrade_3 == null)
                        killerGallina_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo3");
                    if (killerBrazo_4_upgrade_3 == null)
                        killerBrazo_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado3");
                    if (killerGato_4_upgrade_3 == null)
                        killerGato_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado3");

                    // Publishes costume 4 at upgrade 3.
                    disfracGallinaActual = killerGallina_4_upgrade_3;
                    disfrazBrazoActual = killerBrazo_4_upgrade_3;
                    disfrazGatoActual = killerGato_4_upgrade_3;
                    break;



                //--------------------------

                case (5):

                    // Costume 5, upgrade 1. This case requests only two assets, the hen and the
                    // cat; it has no load for the Brazo slot.
                    if (killerGallina_5_upgrade_1 == null)
                        killerGallina_5_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante1");
                    // This is the second and last load in this case, so a first call with code 5
                    // performs at most two reads.
                    if (killerGato_5_upgrade_1 == null)
                        killerGato_5_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes1");

                    disfracGallinaActual = killerGallina_5_upgrade_1;
                    // The Brazo slot gets killerBrazo_5_upgrade_1, which this method never
                    // assigns. disfrazBrazoActual therefore takes whatever that field holds at
                    // this moment. Codes 24 and 43 of the same costume do load their own Brazo
                    // textures.
                    disfrazBrazoActual = killerBrazo_5_upgrade_1;
                    disfrazGatoActual = killerGato_5_upgrade_1;
                    break;

                // Code 24 is costume 5 at upgrade 2 (5 + 19). Unlike code 5, it loads all three
                // textures.
                case (24):

                    if (killerGallina_5_upgrade_2 == null)
                        killerGallina_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante2");
                    // The Brazo asset for upgrade 2 of costume 5 is loaded here, so after code 24
                    // disfrazBrazoActual holds a texture this method has set.
                    if (killerBrazo_5_upgrade_2 == null)
                        killerBrazo_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/CuadriculaGatoEncantadorserpientes2");
                    if (killerGato_5_upgrade_2 == null)
                        killerGato_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes2");

                    // Publishes costume 5 at upgrade 2.
                    disfracGallinaActual = killerGallina_5_upgrade_2;
                    disfrazBrazoActual = killerBrazo_5_upgrade_2;
                    disfrazGatoActual = killerGato_5_upgrade_2;
                    break;

                // Code 43 is costume 5 at upgrade 3 (5 + 38).
                case (43):

                    if (killerGallina_5_upgrade_3 == null)
                        killerGallina_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante3");
                    // The Brazo asset for upgrade 3 of costume 5 is loaded only if the field is
                    // null.
                    if (killerBrazo_5_upgrade_3 == null)
                        killerBrazo_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/CuadriculaGatoEncantadorserpientes3");
                    if (killerGato_5_upgrade_3 == null)
                        killerGato_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes3");

                    // Publishes costume 5 at upgrade 3.
                    disfracGallinaActual = killerGallina_5_upgrade_3;
                    disfrazBrazoActual = killerBrazo_5_upgrade_3;
                    disfrazGatoActual = killerGato_5_upgrade_3;
                    break;
                //--------------------------


                case (6):

                    // Costume 6, upgrade 1. It has all three loads, each with its own asset.
                    if (killerGallina_6_upgrade_1 == null)
                        killerGallina_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa1");
                    if (killerBrazo_6_upgrade_1 == null)
                        killerBrazo_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal1");
                    if (killerGato_6_upgrade_1 == null)
                        killerGato_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal1");

                    // Publishes costume 6 at upgrade 1.
                    disfracGallinaActual = killerGallina_6_upgrade_1;
                    disfrazBrazoActual = killerBrazo_6_upgrade_1;
                    disfrazGatoActual = killerGato_6_upgrade_1;
                    break;

                // Code 25 is costume 6 at upgrade 2 (6 + 19).
                case (25):

                    // The hen texture for upgrade 2 of costume 6 is loaded once and then reused
                    // from its field.
                    if (killerGallina_6_upgrade_2 == null)
                        killerGallina_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa2");
                    if (killerBrazo_6_upgrade_2 == null)
                        killerBrazo_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal2");
                    if (killerGato_6_upgrade_2 == null)
                        killerGato_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal2");

                    // Publishes costume 6 at upgrade 2.
                    disfracGallinaActual = killerGallina_6_upgrade_2;
                    disfrazBrazoActual = killerBrazo_6_upgrade_2;
                    disfrazGatoActual = killerGato_6_upgrade_2;
                    break;

                // Code 44 is costume 6 at upgrade 3 (6 + 38).
                case (44):

                    // Lazy load of the upgrade 3 hen texture of costume 6.
                    if (killerGallina_6_upgrade_3 == null)
                        killerGallina_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa3");
                    if (killerBrazo_6_upgrade_3 == null)
                        killerBrazo_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal3");
                    if (killerGato_6_upgrade_3 == null)
                        killerGato_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal3");

                    // Publishes costume 6 at upgrade 3.
                    disfracGallinaActual = killerGallina_6_upgrade_3;
                    disfrazBrazoActual = killerBrazo_6_upgrade_3;
                    disfrazGatoActual = killerGato_6_upgrade_3;
                    break;



                //--------------------------

                case (7):

                    // Costume 7, upgrade 1. Like code 5, it requests only the hen and cat assets.
                    if (killerGallina_7_upgrade_1 == null)
                        killerGallina_7_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba1");
                    if (killerGato_7_upgrade_1 == null)
                        killerGato_7_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro1");

                    disfracGallinaActual = killerGallina_7_upgrade_1;
                    // killerBrazo_7_upgrade_1 has no load anywhere in this method, so the Brazo
                    // slot takes whatever that field already holds. Codes 26 and 45 load their own
                    // Brazo textures.
                    disfrazBrazoActual = killerBrazo_7_upgrade_1;
                    disfrazGatoActual = killerGato_7_upgrade_1;
                    break;

                // Code 26 is costume 7 at upgrade 2 (7 + 19). From this upgrade on, costume 7 has
                // a Brazo asset.
                case (26):

                    if (killerGallina_7_upgrade_2 == null)
                        killerGallina_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba2");
                    // The Brazo asset for upgrade 2 of costume 7 is loaded only on first use.
                    if (killerBrazo_7_upgrade_2 == null)
                        killerBrazo_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/CuadriculaGatoKintaro2");
                    if (killerGato_7_upgrade_2 == null)
                        killerGato_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro2");

                    // Publishes costume 7 at upgrade 2.
                    disfracGallinaActual = killerGallina_7_upgrade_2;
                    disfrazBrazoActual = killerBrazo_7_upgrade_2;
                    disfrazGatoActual = killerGato_7_upgrade_2;
                    break;

                // Code 45 is costume 7 at upgrade 3 (7 + 38).
                case (45):

                    // Lazy load of the upgrade 3 hen texture of costume 7.
                    if (killerGallina_7_upgrade_3 == null)
                        killerGallina_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba3");
                    if (killerBrazo_7_upgrade_3 == null)
                        killerBrazo_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/CuadriculaGatoKintaro3");
                    if (killerGato_7_upgrade_3 == null)
                        killerGato_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro3");

                    // Publishes costume 7 at upgrade 3.
                    disfracGallinaActual = killerGallina_7_upgrade_3;
                    disfrazBrazoActual = killerBrazo_7_upgrade_3;
                    disfrazGatoActual = killerGato_7_upgrade_3;
                    break;

                //--------------------------


                case (8):

                    // Costume 8, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_8_upgrade_1 == null)
                        killerGallina_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada1");
                    if (killerBrazo_8_upgrade_1 == null)
                        killerBrazo_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing1");
                    if (killerGato_8_upgrade_1 == null)
                        killerGato_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing1");

                    // Publishes costume 8 at upgrade 1.
                    disfracGallinaActual = killerGallina_8_upgrade_1;
                    disfrazBrazoActual = killerBrazo_8_upgrade_1;
                    disfrazGatoActual = killerGato_8_upgrade_1;
                    break;

                // Code 27 is costume 8 at upgrade 2 (8 + 19).
                case (27):

                    // Lazy load of the upgrade 2 hen texture of costume 8.
                    if (killerGallina_8_upgrade_2 == null)
                        killerGallina_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada2");
                    if (killerBrazo_8_upgrade_2 == null)
                        killerBrazo_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing2");
                    if (killerGato_8_upgrade_2 == null)
                        killerGato_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing2");

                    // Publishes costume 8 at upgrade 2.
                    disfracGallinaActual = killerGallina_8_upgrade_2;
                    disfrazBrazoActual = killerBrazo_8_upgrade_2;
                    disfrazGatoActual = killerGato_8_upgrade_2;
                    break;

                // Code 46 is costume 8 at upgrade 3 (8 + 38).
                case (46):

                    // Lazy load of the upgrade 3 hen texture of costume 8.
                    if (killerGallina_8_upgrade_3 == null)
                        killerGallina_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada3");
                    if (killerBrazo_8_upgrade_3 == null)
                        killerBrazo_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing3");
                    if (killerGato_8_upgrade_3 == null)
                        killerGato_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing3");

                    // Publishes costume 8 at upgrade 3.
                    disfracGallinaActual = killerGallina_8_upgrade_3;
                    disfrazBrazoActual = killerBrazo_8_upgrade_3;
                    disfrazGatoActual = killerGato_8_upgrade_3;
                    break;

                //--------------------------

                case (9):

                    // Costume 9, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_9_upgrade_1 == null)
                        killerGallina_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso1");
                    if (killerBrazo_9_upgrade_1 == null)
                        killerBrazo_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo1");
                    if (killerGato_9_upgrade_1 == null)
                        killerGato_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo1");

                    // Publishes costume 9 at upgrade 1.
                    disfracGallinaActual = killerGallina_9_upgrade_1;
                    disfrazBrazoActual = killerBrazo_9_upgrade_1;
                    disfrazGatoActual = killerGato_9_upgrade_1;
                    break;

                // Code 28 is costume 9 at upgrade 2 (9 + 19).
                case (28):

                    // Lazy load of the upgrade 2 hen texture of costume 9.
                    if (killerGallina_9_upgrade_2 == null)
                        killerGallina_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso2");
                    if (killerBrazo_9_upgrade_2 == null)
                        killerBrazo_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo2");
                    if (killerGato_9_upgrade_2 == null)
                        killerGato_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo2");

                    // Publishes costume 9 at upgrade 2.
                    disfracGallinaActual = killerGallina_9_upgrade_2;
                    disfrazBrazoActual = killerBrazo_9_upgrade_2;
                    disfrazGatoActual = killerGato_9_upgrade_2;

                    break;

                // Code 47 is costume 9 at upgrade 3 (9 + 38).
                case (47):

                    // Lazy load of the upgrade 3 hen texture of costume 9.
                    if (killerGallina_9_upgrade_3 == null)
                        killerGallina_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso3");
                    if (killerBrazo_9_upgrade_3 == null)
                        killerBrazo_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo3");
                    if (killerGato_9_upgrade_3 == null)
                        killerGato_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo3");

                    // Publishes costume 9 at upgrade 3.
                    disfracGallinaActual = killerGallina_9_upgrade_3;
                    disfrazBrazoActual = killerBrazo_9_upgrade_3;
                    disfrazGatoActual = killerGato_9_upgrade_3;
                    break;
                //--------------------------

                case (10):

                    // Costume 10, upgrade 1. Here the cat asset name carries an extra letter
                    // before the digit, but the pattern of one asset per slot per upgrade still
                    // holds.
                    if (killerGallina_10_upgrade_1 == null)
                        killerGallina_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai1");
                    if (killerBrazo_10_upgrade_1 == null)
                        killerBrazo_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja1");
                    if (killerGato_10_upgrade_1 == null)
                        killerGato_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN1");

                    // Publishes costume 10 at upgrade 1.
                    disfracGallinaActual = killerGallina_10_upgrade_1;
                    disfrazBrazoActual = killerBrazo_10_upgrade_1;
                    disfrazGatoActual = killerGato_10_upgrade_1;
                    break;

                // Code 29 is costume 10 at upgrade 2 (10 + 19).
                case (29):

                    // Lazy load of the upgrade 2 hen texture of costume 10.
                    if (killerGallina_10_upgrade_2 == null)
                        killerGallina_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai2");
                    if (killerBrazo_10_upgrade_2 == null)
                        killerBrazo_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja2");
                    if (killerGato_10_upgrade_2 == null)
                        killerGato_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN2");

                    // Publishes costume 10 at upgrade 2.
                    disfracGallinaActual = killerGallina_10_upgrade_2;
                    disfrazBrazoActual = killerBrazo_10_upgrade_2;
                    disfrazGatoActual = killerGato_10_upgrade_2;
                    break;

                // Code 48 is costume 10 at upgrade 3 (10 + 38).
                case (48):

                    // Lazy load of the upgrade 3 hen texture of costume 10.
                    if (killerGallina_10_upgrade_3 == null)
                        killerGallina_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai3");
                    if (killerBrazo_10_upgrade_3 == null)
                        killerBrazo_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja3");
                    if (killerGato_10_upgrade_3 == null)
                        killerGato_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN3");

                    // Publishes costume 10 at upgrade 3.
                    disfracGallinaActual = killerGallina_10_upgrade_3;
                    disfrazBrazoActual = killerBrazo_10_upgrade_3;
                    disfrazGatoActual = killerGato_10_upgrade_3;
                    break;

                //--------------------------

                case (11):

                    // Costume 11, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_11_upgrade_1 == null)
                        killerGallina_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro1");
                    if (killerBrazo_11_upgrade_1 == null)
                        killerBrazo_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata1");
                    if (killerGato_11_upgrade_1 == null)
                        killerGato_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata1");

                    // Publishes costume 11 at upgrade 1.
                    disfracGallinaActual = killerGallina_11_upgrade_1;
                    disfrazBrazoActual = killerBrazo_11_upgrade_1;
                    disfrazGatoActual = killerGato_11_upgrade_1;


                    break;

                // Code 30 is costume 11 at upgrade 2 (11 + 19).
                case (30):

                    // Lazy load of the upgrade 2 hen texture of costume 11.
                    if (killerGallina_11_upgrade_2 == null)
                        killerGallina_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro2");
                    if (killerBrazo_11_upgrade_2 == null)
                        killerBrazo_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata2");
                    if (killerGato_11_upgrade_2 == null)
                        killerGato_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata2");

                    // Publishes costume 11 at upgrade 2.
                    disfracGallinaActual = killerGallina_11_upgrade_2;
                    disfrazBrazoActual = killerBrazo_11_upgrade_2;
                    disfrazGatoActual = killerGato_11_upgrade_2;
                    break;

                // Code 49 is costume 11 at upgrade 3 (11 + 38).
                case (49):

                    // Lazy load of the upgrade 3 hen texture of costume 11.
                    if (killerGallina_11_upgrade_3 == null)
                        killerGallina_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro3");
                    if (killerBrazo_11_upgrade_3 == null)
                        killerBrazo_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata3");
                    if (killerGato_11_upgrade_3 == null)
                        killerGato_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata3");

                    // Publishes costume 11 at upgrade 3.
                    disfracGallinaActual = killerGallina_11_upgrade_3;
                    disfrazBrazoActual = killerBrazo_11_upgrade_3;
                    disfrazGatoActual = killerGato_11_upgrade_3;
                    break;

                //--------------------------

                case (12):

                    // Costume 12, upgrade 1. It requests only the hen and cat assets, as codes 5
                    // and 7 do.
                    if (killerGallina_12_upgrade_1 == null)
                        killerGallina_12_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno1");
                    if (killerGato_12_upgrade_1 == null)
                        killerGato_12_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman1");

                    disfracGallinaActual = killerGallina_12_upgrade_1;
                    // killerBrazo_12_upgrade_1 is read but never loaded in this method, so the
                    // Brazo slot takes that field's present value.
                    disfrazBrazoActual = killerBrazo_12_upgrade_1;
                    disfrazGatoActual = killerGato_12_upgrade_1;
                    break;

                // Code 31 is costume 12 at upgrade 2 (12 + 19). It loads all three textures.
                case (31):

                    if (killerGallina_12_upgrade_2 == null)
                        killerGallina_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno2");
                    // The Brazo asset for upgrade 2 of costume 12 is loaded only on first use.
                    if (killerBrazo_12_upgrade_2 == null)
                        killerBrazo_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/CuadriculaGatoChaman2");
                    if (killerGato_12_upgrade_2 == null)
                        killerGato_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman2");

                    // Publishes costume 12 at upgrade 2.
                    disfracGallinaActual = killerGallina_12_upgrade_2;
                    disfrazBrazoActual = killerBrazo_12_upgrade_2;
                    disfrazGatoActual = killerGato_12_upgrade_2;
                    break;

                // Code 50 is costume 12 at upgrade 3 (12 + 38).
                case (50):

                    // Lazy load of the upgrade 3 hen texture of costume 12.
                    if (killerGallina_12_upgrade_3 == null)
                        killerGallina_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno3");
                    if (killerBrazo_12_upgrade_3 == null)
                        killerBrazo_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/CuadriculaGatoChaman3");
                    if (killerGato_12_upgrade_3 == null)
                        killerGato_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman3");

                    // Publishes costume 12 at upgrade 3.
                    disfracGallinaActual = killerGallina_12_upgrade_3;
                    disfrazBrazoActual = killerBrazo_12_upgrade_3;
                    disfrazGatoActual = killerGato_12_upgrade_3;
                    break;

                //--------------------------

                case (13):

                    // Costume 13, upgrade 1. It has two loads only, the hen and the cat.
                    if (killerGallina_13_upgrade_1 == null)
                        killerGallina_13_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo1");
                    if (killerGato_13_upgrade_1 == null)
                        killerGato_13_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona1");

                    disfracGallinaActual = killerGallina_13_upgrade_1;
                    // As in codes 5, 7 and 12, the Brazo slot copies a field this method does not
                    // load: killerBrazo_13_upgrade_1.
                    disfrazBrazoActual = killerBrazo_13_upgrade_1;
                    disfrazGatoActual = killerGato_13_upgrade_1;
                    break;

                // Code 32 is costume 13 at upgrade 2 (13 + 19).
                case (32):

                    if (killerGallina_13_upgrade_2 == null)
                        killerGallina_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo2");
                    // The Brazo asset for upgrade 2 of costume 13 is loaded here on first use.
                    if (killerBrazo_13_upgrade_2 == null)
                        killerBrazo_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/CuadriculaGatoAnemona2");
                    if (killerGato_13_upgrade_2 == null)
                        killerGato_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona2");

                    // Publishes costume 13 at upgrade 2.
                    disfracGallinaActual = killerGallina_13_upgrade_2;
                    disfrazBrazoActual = killerBrazo_13_upgrade_2;
                    disfrazGatoActual = killerGato_13_upgrade_2;
                    break;

                // Code 51 is costume 13 at upgrade 3 (13 + 38).
                case (51):

                    // Lazy load of the upgrade 3 hen texture of costume 13.
                    if (killerGallina_13_upgrade_3 == null)
                        killerGallina_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo3");
                    if (killerBrazo_13_upgrade_3 == null)
                        killerBrazo_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/CuadriculaGatoAnemona3");
                    if (killerGato_13_upgrade_3 == null)
                        killerGato_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona3");

                    // Publishes costume 13 at upgrade 3.
                    disfracGallinaActual = killerGallina_13_upgrade_3;
                    disfrazBrazoActual = killerBrazo_13_upgrade_3;
                    disfrazGatoActual = killerGato_13_upgrade_3;
                    break;

                //--------------------------

                case (14):

                    // Costume 14, upgrade 1. Its hen and cat textures have one asset per upgrade.
                    if (killerGallina_14_upgrade_1 == null)
                        killerGallina_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio1");
                    // This Brazo asset name, ending in 1y2, is also requested by code 33. Through
                    // the same content manager both fields end up holding one shared texture.
                    if (killerBrazo_14_upgrade_1 == null)
                        killerBrazo_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboy1y2");
                    if (killerGato_14_upgrade_1 == null)
                        killerGato_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy1");

                    // Publishes costume 14 at upgrade 1.
                    disfracGallinaActual = killerGallina_14_upgrade_1;
                    disfrazBrazoActual = killerBrazo_14_upgrade_1;
                    disfrazGatoActual = killerGato_14_upgrade_1;
                    break;

                // Code 33 is costume 14 at upgrade 2 (14 + 19).
                case (33):

                    if (killerGallina_14_upgrade_2 == null)
                        killerGallina_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio2");
                    // The same asset name as code 14's Brazo. If code 14 has already run, the
                    // content manager returns the loaded texture and only the field is filled.
                    if (killerBrazo_14_upgrade_2 == null)
                        killerBrazo_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboy1y2");
                    if (killerGato_14_upgrade_2 == null)
                        killerGato_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy2");

                    // Publishes costume 14 at upgrade 2. Its Brazo reference is the same object
                    // code 14 publishes.
                    disfracGallinaActual = killerGallina_14_upgrade_2;
                    disfrazBrazoActual = killerBrazo_14_upgrade_2;
                    disfrazGatoActual = killerGato_14_upgrade_2;
                    break;

                // Code 52 is costume 14 at upgrade 3 (14 + 38).
                case (52):

                    if (killerGallina_14_upgrade_3 == null)
                        killerGallina_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio3");
                    // Upgrade 3 has a Brazo asset of its own, separate from the one shared by
                    // upgrades 1 and 2.
                    if (killerBrazo_14_upgrade_3 == null)
                        killerBrazo_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboyN3");
                    if (killerGato_14_upgrade_3 == null)
                        killerGato_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy3");

                    // Publishes costume 14 at upgrade 3.
                    disfracGallinaActual = killerGallina_14_upgrade_3;
                    disfrazBrazoActual = killerBrazo_14_upgrade_3;
                    disfrazGatoActual = killerGato_14_upgrade_3;
                    break;

                //--------------------------

                case (15):

                    // Costume 15, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_15_upgrade_1 == null)
                        killerGallina_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa1");
                    if (killerBrazo_15_upgrade_1 == null)
                        killerBrazo_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero1");
                    if (killerGato_15_upgrade_1 == null)
                        killerGato_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero1");

                    // Publishes costume 15 at upgrade 1.
                    disfracGallinaActual = killerGallina_15_upgrade_1;
                    disfrazBrazoActual = killerBrazo_15_upgrade_1;
                    disfrazGatoActual = killerGato_15_upgrade_1;
                    break;

                // Code 34 is costume 15 at upgrade 2 (15 + 19).
                case (34):

                    // Lazy load of the upgrade 2 hen texture of costume 15.
                    if (killerGallina_15_upgrade_2 == null)
                        killerGallina_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa2");
                    if (killerBrazo_15_upgrade_2 == null)
                        killerBrazo_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero2");
                    if (killerGato_15_upgrade_2 == null)
                        killerGato_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero2");

                    // Publishes costume 15 at upgrade 2.
                    disfracGallinaActual = killerGallina_15_upgrade_2;
                    disfrazBrazoActual = killerBrazo_15_upgrade_2;
                    disfrazGatoActual = killerGato_15_upgrade_2;
                    break;

                // Code 53 is costume 15 at upgrade 3 (15 + 38).
                case (53):

                    // Lazy load of the upgrade 3 hen texture of costume 15.
                    if (killerGallina_15_upgrade_3 == null)
                        killerGallina_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa3");
                    if (killerBrazo_15_upgrade_3 == null)
                        killerBrazo_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero3");
                    if (killerGato_15_upgrade_3 == null)
                        killerGato_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero3");

                    // Publishes costume 15 at upgrade 3.
                    disfracGallinaActual = killerGallina_15_upgrade_3;
                    disfrazBrazoActual = killerBrazo_15_upgrade_3;
                    disfrazGatoActual = killerGato_15_upgrade_3;
                    break;

                //--------------------------

                case (16):

                    // Costume 16, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_16_upgrade_1 == null)
                        killerGallina_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken1");
                    if (killerBrazo_16_upgrade_1 == null)
                        killerBrazo_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato1");
                    if (killerGato_16_upgrade_1 == null)
                        killerGato_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato1");

                    // Publishes costume 16 at upgrade 1.
                    disfracGallinaActual = killerGallina_16_upgrade_1;
                    disfrazBrazoActual = killerBrazo_16_upgrade_1;
                    disfrazGatoActual = killerGato_16_upgrade_1;
                    break;

                // Code 35 is costume 16 at upgrade 2 (16 + 19).
                case (35):

                    // Lazy load of the upgrade 2 hen texture of costume 16.
                    if (killerGallina_16_upgrade_2 == null)
                        killerGallina_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken2");
                    if (killerBrazo_16_upgrade_2 == null)
                        killerBrazo_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato2");
                    if (killerGato_16_upgrade_2 == null)
                        killerGato_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato2");

                    // Publishes costume 16 at upgrade 2.
                    disfracGallinaActual = killerGallina_16_upgrade_2;
                    disfrazBrazoActual = killerBrazo_16_upgrade_2;
                    disfrazGatoActual = killerGato_16_upgrade_2;
                    break;

                // Code 54 is costume 16 at upgrade 3 (16 + 38).
                case (54):

                    // Lazy load of the upgrade 3 hen texture of costume 16.
                    if (killerGallina_16_upgrade_3 == null)
                        killerGallina_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken3");
                    if (killerBrazo_16_upgrade_3 == null)
                        killerBrazo_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato3");
                    if (killerGato_16_upgrade_3 == null)
                        killerGato_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato3");

                    // Publishes costume 16 at upgrade 3.
                    disfracGallinaActual = killerGallina_16_upgrade_3;
                    disfrazBrazoActual = killerBrazo_16_upgrade_3;
                    disfrazGatoActual = killerGato_16_upgrade_3;
                    break;

                //--------------------------

                case (17):

                    // Costume 17, upgrade 1. It requests only the hen and cat assets.
                    if (killerGallina_17_upgrade_1 == null)
                        killerGallina_17_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso1");
                    if (killerGato_17_upgrade_1 == null)
                        killerGato_17_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo1");

                    disfracGallinaActual = killerGallina_17_upgrade_1;
                    // killerBrazo_17_upgrade_1 is not loaded in this method, so the Brazo slot
                    // takes its present value. This is the last of the five upgrade 1 cases that
                    // skip the Brazo load: 5, 7, 12, 13 and 17.
                    disfrazBrazoActual = killerBrazo_17_upgrade_1;
                    disfrazGatoActual = killerGato_17_upgrade_1;
                    break;

                // Code 36 is costume 17 at upgrade 2 (17 + 19). It loads all three textures.
                case (36):

                    if (killerGallina_17_upgrade_2 == null)
                        killerGallina_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso2");
                    // The Brazo asset for upgrade 2 of costume 17 is loaded on first use.
                    if (killerBrazo_17_upgrade_2 == null)
                        killerBrazo_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/CuadriculaGatoPerseo2");
                    if (killerGato_17_upgrade_2 == null)
                        killerGato_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo2");

                    // Publishes costume 17 at upgrade 2.
                    disfracGallinaActual = killerGallina_17_upgrade_2;
                    disfrazBrazoActual = killerBrazo_17_upgrade_2;
                    disfrazGatoActual = killerGato_17_upgrade_2;
                    break;

                // Code 55 is costume 17 at upgrade 3 (17 + 38).
                case (55):

                    // Lazy load of the upgrade 3 hen texture of costume 17.
                    if (killerGallina_17_upgrade_3 == null)
                        killerGallina_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso3");
                    if (killerBrazo_17_upgrade_3 == null)
                        killerBrazo_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/CuadriculaGatoPerseo3");
                    if (killerGato_17_upgrade_3 == null)
                        killerGato_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo3");

                    // Publishes costume 17 at upgrade 3.
                    disfracGallinaActual = killerGallina_17_upgrade_3;
                    disfrazBrazoActual = killerBrazo_17_upgrade_3;
                    disfrazGatoActual = killerGato_17_upgrade_3;
                    break;

                //--------------------------

                case (18):

                    // Costume 18, upgrade 1. It has a full trio of separate assets.
                    if (killerGallina_18_upgrade_1 == null)
                        killerGallina_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora1");
                    if (killerBrazo_18_upgrade_1 == null)
                        killerBrazo_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero1");
                    if (killerGato_18_upgrade_1 == null)
                        killerGato_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero1");

                    // Publishes costume 18 at upgrade 1.
                    disfracGallinaActual = killerGallina_18_upgrade_1;
                    disfrazBrazoActual = killerBrazo_18_upgrade_1;
                    disfrazGatoActual = killerGato_18_upgrade_1;
                    break;

                // Code 37 is costume 18 at upgrade 2 (18 + 19).
                case (37):

                    // Lazy load of the upgrade 2 hen texture of costume 18.
                    if (killerGallina_18_upgrade_2 == null)
                        killerGallina_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora2");
                    if (killerBrazo_18_upgrade_2 == null)
                        killerBrazo_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero2");
                    if (killerGato_18_upgrade_2 == null)
                        killerGato_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero2");

                    // Publishes costume 18 at upgrade 2.
                    disfracGallinaActual = killerGallina_18_upgrade_2;
                    disfrazBrazoActual = killerBrazo_18_upgrade_2;
                    disfrazGatoActual = killerGato_18_upgrade_2;
                    break;

                // Code 56 is costume 18 at upgrade 3 (18 + 38).
                case (56):

                    // Lazy load of the upgrade 3 hen texture of costume 18.
                    if (killerGallina_18_upgrade_3 == null)
                        killerGallina_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora3");
                    if (killerBrazo_18_upgrade_3 == null)
                        killerBrazo_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero3");
                    if (killerGato_18_upgrade_3 == null)
                        killerGato_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero3");

                    // Publishes costume 18 at upgrade 3.
                    disfracGallinaActual = killerGallina_18_upgrade_3;
                    disfrazBrazoActual = killerBrazo_18_upgrade_3;
                    disfrazGatoActual = killerGato_18_upgrade_3;
                    break;

                //--------------------------

                case (19):

                    // Costume 19, upgrade 1, the last killer costume. It has a full trio of
                    // separate assets.
                    if (killerGallina_19_upgrade_1 == null)
                        killerGallina_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga1");
                    if (killerBrazo_19_upgrade_1 == null)
                        killerBrazo_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo1");
                    if (killerGato_19_upgrade_1 == null)
                        killerGato_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo1");

                    // Publishes costume 19 at upgrade 1.
                    disfracGallinaActual = killerGallina_19_upgrade_1;
                    disfrazBrazoActual = killerBrazo_19_upgrade_1;
                    disfrazGatoActual = killerGato_19_upgrade_1;

                    break;

                // Code 38 is costume 19 at upgrade 2 (19 + 19). This is the highest upgrade 2
                // code.
                case (38):

                    // Lazy load of the upgrade 2 hen texture of costume 19.
                    if (killerGallina_19_upgrade_2 == null)
                        killerGallina_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga2");
                    if (killerBrazo_19_upgrade_2 == null)
                        killerBrazo_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo2");
                    if (killerGato_19_upgrade_2 == null)
                        killerGato_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo2");

                    // Publishes costume 19 at upgrade 2.
                    disfracGallinaActual = killerGallina_19_upgrade_2;
                    disfrazBrazoActual = killerBrazo_19_upgrade_2;
                    disfrazGatoActual = killerGato_19_upgrade_2;

                    break;

                // Code 57 is costume 19 at upgrade 3 (19 + 38), the highest killer code. Values
                // from 58 to 99 fall through the switch with no effect.
                case (57):

                    // Lazy load of the upgrade 3 hen texture of costume 19.
                    if (killerGallina_19_upgrade_3 == null)
                        killerGallina_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga3");
                    if (killerBrazo_19_upgrade_3 == null)
                        killerBrazo_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo3");
                    if (killerGato_19_upgrade_3 == null)
                        killerGato_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo3");

                    // Publishes costume 19 at upgrade 3. This ends the killer costume cases.
                    disfracGallinaActual = killerGallina_19_upgrade_3;
                    disfrazBrazoActual = killerBrazo_19_upgrade_3;
                    disfrazGatoActual = killerGato_19_upgrade_3;

                    break;








                    #endregion

                #region BOSSESSSSSS !!!!!!!!!!!!!!!!!!
                // Boss costumes use codes 100, 200, 300, 400 and 500. Unlike the other cases, each
                // also changes a pair of DatosJugador counters, and it does so before any texture
                // load. A load that throws therefore still leaves the counters changed. Every call
                // moves the counters again, so two calls with 100 move each Arana counter by two.
                case (100):
                    // Gallina Arana


                    DatosJugador.VecesintentadoArana--;
                    // Together with the decrement above, this keeps VecesintentadoArana +
                    // VecesGanadoArana constant. For example, 3 attempted and 1 won become 2 and
                    // 2. This case does not save the counters itself.
                    DatosJugador.VecesGanadoArana++;

                    // Boss textures come from the DisfracesBosses folder and are cached in fields
                    // separate from the killer ones.
                    if (boss_Arana_Gallina == null)
                        boss_Arana_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Arana/GallinaLikeASir");
                    if (boss_Arana_Brazo == null)
                        boss_Arana_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Arana/CuadriculaGatoLikeASir");
                    if (boss_Arana_Gato == null)
                        boss_Arana_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Arana/GatoLikeASir");

                    // Publishes the boss trio for code 100.
                    disfracGallinaActual = boss_Arana_Gallina;
                    disfrazBrazoActual = boss_Arana_Brazo;
                    disfrazGatoActual = boss_Arana_Gato;

                    break;



                // Vampiro
                case (200):

                    // Code 200 moves the Vampiro counter pair in the same way as code 100:
                    // attempts go down by one and wins go up by one, so their sum is unchanged.
                    DatosJugador.VecesintentadoVampiro--;
                    DatosJugador.VecesGanadoVampiro++;

                    // The boss textures for code 200 are each loaded only once.
                    if (boss_Vampiro_Gallina == null)
                        boss_Vampiro_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/GallinaDracula");
                    if (boss_Vampiro_Brazo == null)
                        boss_Vampiro_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/CuadriculaVampirito");
                    if (boss_Vampiro_Gato == null)
                        boss_Vampiro_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/Vampirito");

                    // Publishes the boss trio for code 200.
                    disfracGallinaActual = boss_Vampiro_Gallina;
                    disfrazBrazoActual = boss_Vampiro_Brazo;
                    disfrazGatoActual = boss_Vampiro_Gato;


                    break;


                // Dragon
                case (300):


                    // Code 300 moves the VecesintentadoMono and VecesGanadoMono pair, while its
                    // textures come from the DisfracesBosses/Dragon folder.
                    DatosJugador.VecesintentadoMono--;
                    DatosJugador.VecesGanadoMono++;

                    // Lazy load of the code 300 hen texture.
                    if (boss_Dragon_Gallina == null)
                        boss_Dragon_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/GallinaCascos");
                    if (boss_Dragon_Brazo == null)
                        boss_Dragon_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/CuadriculaGatoRopaMono");
                    if (boss_Dragon_Gato == null)
                        boss_Dragon_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/GatoRopaMono");

                    // Publishes the boss trio for code 300.
                    disfracGallinaActual = boss_Dragon_Gallina;
                    disfrazBrazoActual = boss_Dragon_Brazo;
                    disfrazGatoActual = boss_Dragon_Gato;

                    break;



                // Kendo
                case (400):

                    // Code 400 moves the Kendo counter pair, again one down and one up.
                    DatosJugador.VecesintentadoKendo--;
                    DatosJugador.VecesGanadoKendo++;


                    // The hen slot for code 400 loads an asset whose name does not contain
                    // "Gallina"; the slot is chosen by the field, not by the asset name.
                    if (boss_Kendo_Gallina == null)
                        boss_Kendo_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/DisfrazAlien");
                    if (boss_Kendo_Brazo == null)
                        boss_Kendo_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/CuadriculaGrumpyCat");
                    if (boss_Kendo_Gato == null)
                        boss_Kendo_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/GrumpyCat");

                    // Publishes the boss trio for code 400.
                    disfracGallinaActual = boss_Kendo_Gallina;
                    disfrazBrazoActual = boss_Kendo_Brazo;
                    disfrazGatoActual = boss_Kendo_Gato;


                    break;



                // Code 500 is the only case in this method that starts a save. It first moves the
                // Final counters, then starts the save, then loads its textures.
                case (500):



                    // Both counters change before the thread below starts, so the save begins only
                    // after both new values are in place.
                    DatosJugador.VecesintentadoFinal--;
                    DatosJugador.VecesGanadoFinal++;
                    // Creates a new thread on each call with 500 and runs DatosJugador.Save on it.
                    // The thread is started and never joined, so Save runs alongside the texture
                    // loads below and the method may return before the save finishes. A Thread
                    // created this way is a foreground thread by default, so the process does not
                    // end until Save returns.
                    Thread t = new Thread(DatosJugador.Save);
                    t.Start();

                    // Final


                    if (boss_Final_Gallina == null)
                        boss_Final_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/GallinaFinalBoss");
                    // The texture loads that follow run on the calling thread, at the same time as
                    // the save.
                    if (boss_Final_Brazo == null)
                        boss_Final_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/CuadriculaGatoFinalBoss");
                    if (boss_Final_Gato == null)
                        boss_Final_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/GatoFinalBoss");

                    // Publishes the final boss trio. This assignment does not wait for the save
                    // thread.
                    disfracGallinaActual = boss_Final_Gallina;
                    disfrazBrazoActual = boss_Final_Brazo;
                    disfrazGatoActual = boss_Final_Gato;

                    break;
                #endregion

                #region Niveles

                // Level costumes use multiples of 1000, but not every multiple: the cases are
                // 1000, 2000, 3000, 4000, 6000, 7000, 9000, 11000, 12000, 14000, 16000, 17000,
                // 19000, 21000, 22000, 24000, 25000, 27000, 28000 and 30000. Any other value, such
                // as 5000, has no effect. Level cases never touch DatosJugador.
                case (1000):
                    // MitologiaNordica
                    // MitologiaNordica
                    // MitologiaNordica
                    // MitologiaNordica


                    if (nivel__Gallina_Nordica == null)
                        nivel__Gallina_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/GallinaCarnero");
                    // Level textures come from the DisfracesNiveles folder, and each is kept in
                    // its own cache field.
                    if (nivel__Brazo_Nordica == null)
                        nivel__Brazo_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/CuadriculaGatoThor");
                    if (nivel__Gato_Nordica == null)
                        nivel__Gato_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/GatoThor");

                    // Publishes the code 1000 trio.
                    disfracGallinaActual = nivel__Gallina_Nordica;
                    disfrazBrazoActual = nivel__Brazo_Nordica;
                    disfrazGatoActual = nivel__Gato_Nordica;

                    break;


                // barbara
                // barbara
                // barbara
                // barbara
                case (2000):

                    // Code 2000 follows the full three-texture pattern, with each texture loaded
                    // on first use.
                    if (nivel__Gallina_Barbara == null)
                        nivel__Gallina_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/UnicornioGru");
                    if (nivel__Brazo_Barbara == null)
                        nivel__Brazo_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/CuadriculaConejito");
                    if (nivel__Gato_Barbara == null)
                        nivel__Gato_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/Conejito");

                    // Publishes the code 2000 trio.
                    disfracGallinaActual = nivel__Gallina_Barbara;
                    disfrazBrazoActual = nivel__Brazo_Barbara;
                    disfrazGatoActual = nivel__Gato_Barbara;

                    break;




                // colegiales japo
                // colegiales japo
                // colegiales japo
                // colegiales japo
                case (3000):

                    // Code 3000 loads its hen texture only if the field is still null.
                    if (nivel__Gallina_ColegialesJapos == null)
                        nivel__Gallina_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/GallinaJapo");
                    if (nivel__Brazo_ColegialesJapos == null)
                        nivel__Brazo_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/CuadriculaGatoJapo");
                    if (nivel__Gato_ColegialesJapos == null)
                        nivel__Gato_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/GatoJapo");

                    // Publishes the code 3000 trio.
                    disfracGallinaActual = nivel__Gallina_ColegialesJapos;
                    disfrazBrazoActual = nivel__Brazo_ColegialesJapos;
                    disfrazGatoActual = nivel__Gato_ColegialesJapos;
                    break;


                // plantas
                // plantas
                // plantas
                // plantas
                case (4000):

                    // Code 4000 lazily loads a full trio.
                    if (nivel__Gallina_Vegetales == null)
                        nivel__Gallina_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/GallinaBerenjena");
                    if (nivel__Brazo_Vegetales == null)
                        nivel__Brazo_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/CuadriculaGatoGirasol");
                    if (nivel__Gato_Vegetales == null)
                        nivel__Gato_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/GatoGirasol");

                    // Publishes the code 4000 trio.
                    disfracGallinaActual = nivel__Gallina_Vegetales;
                    disfrazBrazoActual = nivel__Brazo_Vegetales;
                    disfrazGatoActual = nivel__Gato_Vegetales;


                    break;

                // flash hermes
                // flash hermes
                // flash hermes
                // flash hermes
                case (6000):

                    // Code 6000 loads only a hen and a cat texture; this level has no Brazo asset.
                    if (nivel__Gallina_FlashHermes == null)
                        nivel__Gallina_FlashHermes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FlashHermes/GallinaFlash");
                    if (nivel__Gato_FlashHermes == null)
                        nivel__Gato_FlashHermes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FlashHermes/GatoHermes");

                    disfracGallinaActual = nivel__Gallina_FlashHermes;
                    // Sets the Brazo slot to null explicitly, so after code 6000 code that draws
                    // from disfrazBrazoActual sees null, just as after code 0.
                    disfrazBrazoActual = null;
                    disfrazGatoActual = nivel__Gato_FlashHermes;


                    break;


                // forocoches
                // forocoches
                // forocoches
                // forocoches
                case (7000):

                    // Code 7000 also loads only a hen and a cat texture.
                    if (nivel__Gallina_Forocoches == null)
                        nivel__Gallina_Forocoches = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Forocoches/Caballoloco");
                    if (nivel__Gato_Forocoches == null)
                        nivel__Gato_Forocoches = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Forocoches/Roto2");

                    disfracGallinaActual = nivel__Gallina_Forocoches;
                    // The Brazo slot is set to null here as well.
                    disfrazBrazoActual = null;
                    disfrazGatoActual = nivel__Gato_Forocoches;

                    break;

                // freddy
                // freddy
                // freddy
                // freddy
                case (9000):

                    // Code 9000 lazily loads a full trio.
                    if (nivel__Gallina_Freddy == null)
                        nivel__Gallina_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/GallinaFreddy");
                    if (nivel__Brazo_Freddy == null)
                        nivel__Brazo_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/CuadriculaGatoJason");
                    if (nivel__Gato_Freddy == null)
                        nivel__Gato_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/GatoJason");

                    // Publishes the code 9000 trio.
                    disfracGallinaActual = nivel__Gallina_Freddy;
                    disfrazBrazoActual = nivel__Brazo_Freddy;
                    disfrazGatoActual = nivel__Gato_Freddy;


                    break;


                // ganster
                // ganster
                // ganster
                // ganster
                case (11000):

                    // Code 11000 lazily loads a full trio.
                    if (nivel__Gallina_Ganster == null)
                        nivel__Gallina_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/Charlestona");
                    if (nivel__Brazo_Ganster == null)
                        nivel__Brazo_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/CuadriculaGangster");
                    if (nivel__Gato_Ganster == null)
                        nivel__Gato_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/Gangster");

                    // Publishes the code 11000 trio.
                    disfracGallinaActual = nivel__Gallina_Ganster;
                    disfrazBrazoActual = nivel__Brazo_Ganster;
                    disfrazGatoActual = nivel__Gato_Ganster;


                    break;


                // ancianos
                // ancianos
                // ancianos
                // ancianos
                case (12000):

                    // Code 12000 lazily loads a full trio.
                    if (nivel__Gallina_Ancianos == null)
                        nivel__Gallina_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/GallinaVieja");
                    if (nivel__Brazo_Ancianos == null)
                        nivel__Brazo_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/CuadriculaGatoViejito");
                    if (nivel__Gato_Ancianos == null)
                        nivel__Gato_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/GatoViejito");

                    // Publishes the code 12000 trio.
                    disfracGallinaActual = nivel__Gallina_Ancianos;
                    disfrazBrazoActual = nivel__Brazo_Ancianos;
                    disfrazGatoActual = nivel__Gato_Ancianos;
                    break;

                // matrix
                // matrix
                // matrix
                // matrix
                // matrix

                case (14000):

                    // Code 14000 lazily loads a full trio.
                    if (nivel__Gallina_Matrix == null)
                        nivel__Gallina_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/GallinaTrinity");
                    if (nivel__Brazo_Matrix == null)
                        nivel__Brazo_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/CuadriculaGatoNeo");
                    if (nivel__Gato_Matrix == null)
                        nivel__Gato_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/GatoNeo");

                    // Publishes the code 14000 trio.
                    disfracGallinaActual = nivel__Gallina_Matrix;
                    disfrazBrazoActual = nivel__Brazo_Matrix;
                    disfrazGatoActual = nivel__Gato_Matrix;

                    break;


                // Code 16000. Its Brazo asset name ends in "Cuadricula" instead of beginning with
                // it; the slot assignment does not depend on the name.
                case (16000):

                    if (nivel__Gallina_Mazinguer == null)
                        nivel__Gallina_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/DoublasM2");
                    if (nivel__Brazo_Mazinguer == null)
                        nivel__Brazo_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/GaradaK7Cuadricula");
                    if (nivel__Gato_Mazinguer == null)
                        nivel__Gato_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/GaradaK7");

                    // Publishes the code 16000 trio.
                    disfracGallinaActual = nivel__Gallina_Mazinguer;
                    disfrazBrazoActual = nivel__Brazo_Mazinguer;
                    disfrazGatoActual = nivel__Gato_Mazinguer;


                    break;


                // Code 17000 lazily loads a full trio.
                case (17000):
                    // dragon

                    if (nivel__Gallina_SRBestias == null)
                        nivel__Gallina_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/GallinaDragon");
                    if (nivel__Brazo_SRBestias == null)
                        nivel__Brazo_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/CuadriculaGatoSrBestias");
                    if (nivel__Gato_SRBestias == null)
                        nivel__Gato_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/GatoSrBestias");

                    // Publishes the code 17000 trio.
                    disfracGallinaActual = nivel__Gallina_SRBestias;
                    disfrazBrazoActual = nivel__Brazo_SRBestias;
                    disfrazGatoActual = nivel__Gato_SRBestias;


                    break;


                // Code 19000 loads two textures only and, like 6000 and 7000, clears the Brazo
                // slot.
                case (19000):
                    // cthulhu y patatas

                    if (nivel__Gallina_PatataKuzulu == null)
                        nivel__Gallina_PatataKuzulu = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/PatataKuzulu/Cthulhu");
                    if (nivel__Gato_PatataKuzulu == null)
                        nivel__Gato_PatataKuzulu = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/PatataKuzulu/Papa");

                    disfracGallinaActual = nivel__Gallina_PatataKuzulu;
                    // Explicit null for the Brazo slot. Code 19000 is the third and last level
                    // case that does this.
                    disfrazBrazoActual = null;
                    disfrazGatoActual = nivel__Gato_PatataKuzulu;


                    break;


                // Code 21000 lazily loads a full trio.
                case (21000):

                    if (nivel__Gallina_RobocopTerminator == null)
                        nivel__Gallina_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/GallinaRobocop");
                    if (nivel__Brazo_RobocopTerminator == null)
                        nivel__Brazo_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/CuadriculaGatoTerminator");
                    if (nivel__Gato_RobocopTerminator == null)
                        nivel__Gato_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/GatoTerminator");

                    // Publishes the code 21000 trio.
                    disfracGallinaActual = nivel__Gallina_RobocopTerminator;
                    disfrazBrazoActual = nivel__Brazo_RobocopTerminator;
                    disfrazGatoActual = nivel__Gato_RobocopTerminator;


                    break;


                // Code 22000 lazily loads a full trio.
                case (22000):

                    if (nivel__Gallina_Sevillanos == null)
                        nivel__Gallina_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/GallinaSevillana");
                    if (nivel__Brazo_Sevillanos == null)
                        nivel__Brazo_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/CuadriculaGatoSevillano");
                    if (nivel__Gato_Sevillanos == null)
                        nivel__Gato_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/GatoSevillano");

                    // Publishes the code 22000 trio.
                    disfracGallinaActual = nivel__Gallina_Sevillanos;
                    disfrazBrazoActual = nivel__Brazo_Sevillanos;
                    disfrazGatoActual = nivel__Gato_Sevillanos;


                    break;


                // Code 24000 lazily loads a full trio.
                case (24000):

                    if (nivel__Gallina_StarWars == null)
                        nivel__Gallina_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/GallinaVader");
                    if (nivel__Brazo_StarWars == null)
                        nivel__Brazo_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/CuadriculaLuke");
                    if (nivel__Gato_StarWars == null)
                        nivel__Gato_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/GatoLuke");

                    // Publishes the code 24000 trio.
                    disfracGallinaActual = nivel__Gallina_StarWars;
                    disfrazBrazoActual = nivel__Brazo_StarWars;
                    disfrazGatoActual = nivel__Gato_StarWars;

                    break;


                // Code 25000 lazily loads a full trio.
                case (25000):

                    if (nivel__Gallina_SuperGuerreros == null)
                        nivel__Gallina_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/GallinaSG");
                    if (nivel__Brazo_SuperGuerreros == null)
                        nivel__Brazo_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/CuadriculaGatoSG");
                    if (nivel__Gato_SuperGuerreros == null)
                        nivel__Gato_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/GatoSG");

                    // Publishes the code 25000 trio.
                    disfracGallinaActual = nivel__Gallina_SuperGuerreros;
                    disfrazBrazoActual = nivel__Brazo_SuperGuerreros;
                    disfrazGatoActual = nivel__Gato_SuperGuerreros;

                    break;


                // Code 27000 lazily loads a full trio.
                case (27000):

                    if (nivel__Gallina_SuperHeroes == null)
                        nivel__Gallina_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/GallinaBatman");
                    if (nivel__Brazo_SuperHeroes == null)
                        nivel__Brazo_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/CuadriculaGatoSuperman");
                    if (nivel__Gato_SuperHeroes == null)
                        nivel__Gato_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/GatoSuperman");

                    // Publishes the code 27000 trio.
                    disfracGallinaActual = nivel__Gallina_SuperHeroes;
                    disfrazBrazoActual = nivel__Brazo_SuperHeroes;
                    disfrazGatoActual = nivel__Gato_SuperHeroes;

                    break;


                // Code 28000 lazily loads a full trio.
                case (28000):

                    if (nivel__Gallina_Transformes == null)
                        nivel__Gallina_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/GallinaMegatron");
                    if (nivel__Brazo_Transformes == null)
                        nivel__Brazo_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/CuadriculaGatoOptimusprime");
                    if (nivel__Gato_Transformes == null)
                        nivel__Gato_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/GatoOptimusprime");

                    // Publishes the code 28000 trio.
                    disfracGallinaActual = nivel__Gallina_Transformes;
                    disfrazBrazoActual = nivel__Brazo_Transformes;
                    disfrazGatoActual = nivel__Gato_Transformes;

                    break;


                // Code 30000 is the highest level code. Larger values match no case and leave the
                // current costume unchanged.
                case (30000):

                    if (nivel__Gallina_MalosCuentos == null)
                        nivel__Gallina_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/Evilqueen");
                    if (nivel__Brazo_MalosCuentos == null)
                        nivel__Brazo_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/CuadriculaGatoDevilKnight");
                    if (nivel__Gato_MalosCuentos == null)
                        nivel__Gato_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/Devilknight");

                    // Publishes the code 30000 trio, the last case of the switch.
                    disfracGallinaActual = nivel__Gallina_MalosCuentos;
                    disfrazBrazoActual = nivel__Brazo_MalosCuentos;
                    disfrazGatoActual = nivel__Gato_MalosCuentos;

                    break;

                #endregion

            }
        }
    }
}

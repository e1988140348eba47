/*
 * Chooses which costume textures are current for the chicken and for the cat from two numbers: a
 * rack number (perchero) and a slot within that rack (y). CambiaDisfrazHilo switches first on the
 * rack. The rack decides which texture family is meant and which shared current field receives it.
 * It then switches on the slot, which picks one costume from that family. Each texture is loaded
 * through MiContentManager.contentDisfrazGallina only the first time it is chosen, and is then
 * kept in its own static field of Disfraces so later choices reuse it. The method returns nothing;
 * its whole effect is on the static fields disfracGallinaActual, disfrazGatoActual and
 * disfrazBrazoActual.
 */
using Microsoft.Xna.Framework.Graphics;

/// <summary>
/// En esta clase estarán las variables funciones y variable globales del panel de disfraces
/// </summary>
namespace Chicken_Origami_Invaders
{
    public static partial class Disfraces
    {
        //Función que sirve para cambiar el disfraz actual
        public static void CambiaDisfrazHilo(int perchero, int y)
        {
            // Racks come in pairs. Even racks 2, 4, 6, 8 and 10 replace only the chicken texture.
            // Odd racks 3, 5, 7, 9 and 11 replace the cat body together with its arm grid. Any
            // rack outside 2 to 11, including 0, 1 and negative values, matches no case. In that
            // case nothing is loaded and all three current fields keep the costume they already
            // had.
            switch (perchero)
            {
                // Racks 2, 4 and 6 address the same nineteen chicken costumes at upgrade levels 1,
                // 2 and 3. Rack 2 is level 1, so every slot here reads and fills a
                // killerGallina_N_upgrade_1 field.
                case 2:
                    // Only slots 1 to 19 are handled. Slot 20 or any other value falls through
                    // this inner switch without a match, so disfracGallinaActual stays unchanged.
                    // The break after the inner switch then ends the outer case.
                    switch (y)
                    {
                        // Every slot follows the same two steps: load the texture only if its
                        // cache field is still null, then point the current chicken field at that
                        // cache. Choosing rack 2, slot 1 twice therefore loads once and assigns
                        // twice.
                        case 1:
                            // The null test is what makes the field a cache. Without it, every
                            // call would ask the content loader again for the same asset. The
                            // asset name is relative to the loader's root: the DisfracesKillers
                            // folder, then a folder named after the slot, then a file whose last
                            // digit is the upgrade level.
                            if (killerGallina_1_upgrade_1 == null) killerGallina_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala1");
                            // This assigns a reference, since Texture2D is a class. Afterwards
                            // disfracGallinaActual and killerGallina_1_upgrade_1 name the same
                            // texture object, and the image data is not duplicated.
                            disfracGallinaActual = killerGallina_1_upgrade_1;
                            break;
                        // The folder for slot 2 is 2Mosca. The leading number of each killer
                        // folder equals its slot, for all nineteen slots, which lets a slot be
                        // traced straight to its files. For example, slot 2 at level 1 is
                        // GallinaAbejaReina1.
                        case 2:
                            // If this load throws, the exception leaves the method before the
                            // assignment below runs. The cache field stays null and
                            // disfracGallinaActual keeps the previous chicken. The next call with
                            // the same rack and slot tries the load again.
                            if (killerGallina_2_upgrade_1 == null) killerGallina_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina1");
                            disfracGallinaActual = killerGallina_2_upgrade_1;
                            break;
                        // Worked trace for rack 2, slot 3: the outer switch enters case 2 and the
                        // inner switch enters case 3. killerGallina_3_upgrade_1 is loaded from
                        // 3Arana/GallinaExplorador1 if it is null, and disfracGallinaActual
                        // becomes that texture. The cache field names put the slot first and the
                        // level second, while the method's arguments come as rack, then slot.
                        case 3:
                            if (killerGallina_3_upgrade_1 == null) killerGallina_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador1");
                            disfracGallinaActual = killerGallina_3_upgrade_1;
                            break;
                        // Nothing ties slot numbers across families. Slot 4 here is a killer
                        // chicken costume, while slot 4 in rack 8 is a level costume from a
                        // different folder tree.
                        case 4:
                            if (killerGallina_4_upgrade_1 == null) killerGallina_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo1");
                            disfracGallinaActual = killerGallina_4_upgrade_1;
                            break;
                        // At every level, the chicken for slot 5 uses a file inside the slot's own
                        // folder. The cat grid for the same slot at level 1 does not do this.
                        case 5:
                            if (killerGallina_5_upgrade_1 == null) killerGallina_5_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante1");
                            disfracGallinaActual = killerGallina_5_upgrade_1;
                            break;
                        case 6:
                            if (killerGallina_6_upgrade_1 == null) killerGallina_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa1");
                            disfracGallinaActual = killerGallina_6_upgrade_1;
                            break;
                        case 7:
                            // The hyphen in this asset name is part of a literal string. It must
                            // match the built content file name character for character, or the
                            // load fails.
                            if (killerGallina_7_upgrade_1 == null) killerGallina_7_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba1");
                            disfracGallinaActual = killerGallina_7_upgrade_1;
                            break;
                        case 8:
                            // Each chicken cache field belongs to exactly one rack, slot and
                            // level, and no two cases share one. Filling this field never fills or
                            // replaces another slot's texture.
                            if (killerGallina_8_upgrade_1 == null) killerGallina_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada1");
                            disfracGallinaActual = killerGallina_8_upgrade_1;
                            break;
                        case 9:
                            if (killerGallina_9_upgrade_1 == null) killerGallina_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso1");
                            disfracGallinaActual = killerGallina_9_upgrade_1;
                            break;
                        // Slot 10 uses folder 10Karateka, so a two-digit slot maps to a two-digit
                        // folder prefix in the same way.
                        case 10:
                            if (killerGallina_10_upgrade_1 == null) killerGallina_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai1");
                            disfracGallinaActual = killerGallina_10_upgrade_1;
                            break;
                        case 11:
                            if (killerGallina_11_upgrade_1 == null) killerGallina_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro1");
                            disfracGallinaActual = killerGallina_11_upgrade_1;
                            break;
                        case 12:
                            if (killerGallina_12_upgrade_1 == null) killerGallina_12_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno1");
                            disfracGallinaActual = killerGallina_12_upgrade_1;
                            break;
                        case 13:
                            if (killerGallina_13_upgrade_1 == null) killerGallina_13_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo1");
                            disfracGallinaActual = killerGallina_13_upgrade_1;
                            break;
                        case 14:
                            if (killerGallina_14_upgrade_1 == null) killerGallina_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio1");
                            disfracGallinaActual = killerGallina_14_upgrade_1;
                            break;
                        case 15:
                            // Nothing in this method sets a cache field back to null. A loaded
                            // texture therefore stays referenced by its static field, and choosing
                            // many costumes keeps every one of them held.
                            if (killerGallina_15_upgrade_1 == null) killerGallina_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa1");
                            disfracGallinaActual = killerGallina_15_upgrade_1;
                            break;
                        case 16:
                            // The chicken file for slot 16 is SilverChicken1 rather than a
                            // Gallina-prefixed name. The level digit still ends the name.
                            if (killerGallina_16_upgrade_1 == null) killerGallina_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken1");
                            disfracGallinaActual = killerGallina_16_upgrade_1;
                            break;
                        case 17:
                            if (killerGallina_17_upgrade_1 == null) killerGallina_17_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso1");
                            disfracGallinaActual = killerGallina_17_upgrade_1;
                            break;
                        case 18:
                            if (killerGallina_18_upgrade_1 == null) killerGallina_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora1");
                            disfracGallinaActual = killerGallina_18_upgrade_1;
                            break;
                        case 19:
                            // Slot 19 is the highest killer slot. The inner switch has no default
                            // case, so out-of-range slots are ignored silently rather than
                            // rejected.
                            if (killerGallina_19_upgrade_1 == null) killerGallina_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga1");
                            disfracGallinaActual = killerGallina_19_upgrade_1;
                            break;
                    }
                    // C# forbids control falling from one non-empty case section into the next.
                    // Each outer case therefore ends with its own break once the inner switch is
                    // done.
                    break;
                // Rack 3 is the cat side of upgrade level 1. Each slot loads two textures: the arm
                // grid into killerBrazo_N_upgrade_1 and the cat body into killerGato_N_upgrade_1.
                // It then sets both current fields, so arm and body come from the same costume.
                case 3:
                    // Valid slots are again 1 to 19. A miss leaves both disfrazBrazoActual and
                    // disfrazGatoActual untouched, so the cat keeps its previous pair.
                    switch (y)
                    {
                        // Both loads finish before either current field is written. If the second
                        // load throws, the first texture stays cached in its field. Neither
                        // current field changes in that case, so this call cannot leave the cat
                        // with a grid from one costume and a body from another.
                        case 1:
                            // The arm grids are the assets with the Cuadricula prefix and are
                            // stored in killerBrazo fields. The bodies are stored in killerGato
                            // fields.
                            if (killerBrazo_1_upgrade_1 == null) killerBrazo_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial1");
                            if (killerGato_1_upgrade_1 == null) killerGato_1_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial1");
                            // Every matched slot in this rack writes both current fields. After a
                            // matched call, the arm grid and the cat body always share a slot and
                            // a level.
                            disfrazBrazoActual = killerBrazo_1_upgrade_1;
                            disfrazGatoActual = killerGato_1_upgrade_1;
                            break;
                        case 2:
                            // CuadriculaGatoHormiga123 is requested here and again by racks 5 and
                            // 7 at slot 2. Three different killerBrazo_2 fields therefore name one
                            // asset, and each field runs its own Load call the first time its rack
                            // is used.
                            if (killerBrazo_2_upgrade_1 == null) killerBrazo_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                            if (killerGato_2_upgrade_1 == null) killerGato_2_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga1");
                            disfrazBrazoActual = killerBrazo_2_upgrade_1;
                            disfrazGatoActual = killerGato_2_upgrade_1;
                            break;
                        case 3:
                            // Rack 3, slot 3 on first use makes two Load calls,
                            // CuadriculaGatoAventurero1 and then GatoAventurero1. On later calls
                            // both null tests fail and only the two assignments run.
                            if (killerBrazo_3_upgrade_1 == null) killerBrazo_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero1");
                            if (killerGato_3_upgrade_1 == null) killerGato_3_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero1");
                            disfrazBrazoActual = killerBrazo_3_upgrade_1;
                            disfrazGatoActual = killerGato_3_upgrade_1;
                            break;
                        case 4:
                            if (killerBrazo_4_upgrade_1 == null) killerBrazo_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado1");
                            if (killerGato_4_upgrade_1 == null) killerGato_4_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado1");
                            disfrazBrazoActual = killerBrazo_4_upgrade_1;
                            disfrazGatoActual = killerGato_4_upgrade_1;
                            break;
                        case 5:
                            // At level 1, slot 5 takes its arm grid from CuadriculaBrazoGato at
                            // the content root instead of the slot's folder. Slots 7, 12, 13 and
                            // 17 in this rack do the same. At levels 2 and 3, those slots use
                            // grids from their own folders.
                            if (killerBrazo_5_upgrade_1 == null) killerBrazo_5_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("CuadriculaBrazoGato");
                            if (killerGato_5_upgrade_1 == null) killerGato_5_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes1");
                            disfrazBrazoActual = killerBrazo_5_upgrade_1;
                            disfrazGatoActual = killerGato_5_upgrade_1;
                            break;
                        case 6:
                            if (killerBrazo_6_upgrade_1 == null) killerBrazo_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal1");
                            if (killerGato_6_upgrade_1 == null) killerGato_6_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal1");
                            disfrazBrazoActual = killerBrazo_6_upgrade_1;
                            disfrazGatoActual = killerGato_6_upgrade_1;
                            break;
                        case 7:
                            // This is the same root-level grid as slot 5. It lands in
                            // killerBrazo_7_upgrade_1, a different field, so this slot does its
                            // own load even when slot 5 has already requested that asset name.
                            if (killerBrazo_7_upgrade_1 == null) killerBrazo_7_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("CuadriculaBrazoGato");
                            if (killerGato_7_upgrade_1 == null) killerGato_7_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro1");
                            disfrazBrazoActual = killerBrazo_7_upgrade_1;
                            disfrazGatoActual = killerGato_7_upgrade_1;
                            break;
                        case 8:
                            // From here on, grid and body mostly share a folder and a costume name
                            // and differ only by the Cuadricula prefix. Slots 10 and 16 break that
                            // pattern.
                            if (killerBrazo_8_upgrade_1 == null) killerBrazo_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing1");
                            if (killerGato_8_upgrade_1 == null) killerGato_8_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing1");
                            disfrazBrazoActual = killerBrazo_8_upgrade_1;
                            disfrazGatoActual = killerGato_8_upgrade_1;
                            break;
                        case 9:
                            if (killerBrazo_9_upgrade_1 == null) killerBrazo_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo1");
                            if (killerGato_9_upgrade_1 == null) killerGato_9_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo1");
                            disfrazBrazoActual = killerBrazo_9_upgrade_1;
                            disfrazGatoActual = killerGato_9_upgrade_1;
                            break;
                        case 10:
                            if (killerBrazo_10_upgrade_1 == null) killerBrazo_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja1");
                            // The cat file for slot 10 has an extra N before the level digit
                            // (GatoNinjaN1), while its grid is CuadriculaGatoNinja1. Both strings
                            // have to stay exactly as the content files are named.
                            if (killerGato_10_upgrade_1 == null) killerGato_10_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN1");
                            disfrazBrazoActual = killerBrazo_10_upgrade_1;
                            disfrazGatoActual = killerGato_10_upgrade_1;
                            break;
                        case 11:
                            if (killerBrazo_11_upgrade_1 == null) killerBrazo_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata1");
                            if (killerGato_11_upgrade_1 == null) killerGato_11_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata1");
                            disfrazBrazoActual = killerBrazo_11_upgrade_1;
                            disfrazGatoActual = killerGato_11_upgrade_1;
                            break;
                        case 12:
                            // This is the third slot in this rack that reads the root-level
                            // CuadriculaBrazoGato.
                            if (killerBrazo_12_upgrade_1 == null) killerBrazo_12_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("CuadriculaBrazoGato");
                            if (killerGato_12_upgrade_1 == null) killerGato_12_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman1");
                            disfrazBrazoActual = killerBrazo_12_upgrade_1;
                            disfrazGatoActual = killerGato_12_upgrade_1;
                            break;
                        case 13:
                            // This is the fourth slot in this rack on the root-level grid. Its
                            // body still comes from the 13Tiburon folder.
                            if (killerBrazo_13_upgrade_1 == null) killerBrazo_13_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("CuadriculaBrazoGato");
                            if (killerGato_13_upgrade_1 == null) killerGato_13_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona1");
                            disfrazBrazoActual = killerBrazo_13_upgrade_1;
                            disfrazGatoActual = killerGato_13_upgrade_1;
                            break;
                        case 14:
                            // CuadriculaGatoCowboy1y2 serves levels 1 and 2 of slot 14, and rack 5
                            // requests it too. Level 3 switches to CuadriculaGatoCowboyN3.
                            if (killerBrazo_14_upgrade_1 == null) killerBrazo_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboy1y2");
                            if (killerGato_14_upgrade_1 == null) killerGato_14_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy1");
                            disfrazBrazoActual = killerBrazo_14_upgrade_1;
                            disfrazGatoActual = killerGato_14_upgrade_1;
                            break;
                        case 15:
                            if (killerBrazo_15_upgrade_1 == null) killerBrazo_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero1");
                            if (killerGato_15_upgrade_1 == null) killerGato_15_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero1");
                            disfrazBrazoActual = killerBrazo_15_upgrade_1;
                            disfrazGatoActual = killerGato_15_upgrade_1;
                            break;
                        case 16:
                            // Slot 16 names its files CuadriculaSilverGato1 and SilverGato1, with
                            // Gato after the costume word instead of before it.
                            if (killerBrazo_16_upgrade_1 == null) killerBrazo_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato1");
                            if (killerGato_16_upgrade_1 == null) killerGato_16_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato1");
                            disfrazBrazoActual = killerBrazo_16_upgrade_1;
                            disfrazGatoActual = killerGato_16_upgrade_1;
                            break;
                        case 17:
                            // This is the fifth and last slot in this rack that uses the
                            // root-level grid.
                            if (killerBrazo_17_upgrade_1 == null) killerBrazo_17_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("CuadriculaBrazoGato");
                            if (killerGato_17_upgrade_1 == null) killerGato_17_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo1");
                            disfrazBrazoActual = killerBrazo_17_upgrade_1;
                            disfrazGatoActual = killerGato_17_upgrade_1;
                            break;
                        case 18:
                            if (killerBrazo_18_upgrade_1 == null) killerBrazo_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero1");
                            if (killerGato_18_upgrade_1 == null) killerGato_18_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero1");
                            disfrazBrazoActual = killerBrazo_18_upgrade_1;
                            disfrazGatoActual = killerGato_18_upgrade_1;
                            break;
                        case 19:
                            // This is the last killer slot on the cat side. Slots 20 and above
                            // reach no case here.
                            if (killerBrazo_19_upgrade_1 == null) killerBrazo_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo1");
                            if (killerGato_19_upgrade_1 == null) killerGato_19_upgrade_1 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo1");
                            disfrazBrazoActual = killerBrazo_19_upgrade_1;
                            disfrazGatoActual = killerGato_19_upgrade_1;
                            break;
                    }
                    // This ends rack 3. Rack 4 below is the chicken at the next upgrade level.
                    break;
                // Rack 4 repeats rack 2 at upgrade level 2: same slots, same folders, file names
                // ending in 2, cached in the killerGallina_N_upgrade_2 fields. For example, rack
                // 4, slot 3 loads DisfracesKillers/3Arana/GallinaExplorador2 into
                // killerGallina_3_upgrade_2 on first use.
                case 4:
                    // Each level has its own cache fields. Moving a slot from level 1 to level 2
                    // loads a new texture, while the level 1 texture stays held in its own field.
                    switch (y)
                    {
                        case 1:
                            // Rack 4 reads and writes only _upgrade_2 fields. A level 1 texture
                            // loaded through rack 2 is never reused here, even for the same slot.
                            if (killerGallina_1_upgrade_2 == null) killerGallina_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala2");
                            disfracGallinaActual = killerGallina_1_upgrade_2;
                            break;
                        case 2:
                            if (killerGallina_2_upgrade_2 == null) killerGallina_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina2");
                            disfracGallinaActual = killerGallina_2_upgrade_2;
                            break;
                        case 3:
                            if (killerGallina_3_upgrade_2 == null) killerGallina_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador2");
                            disfracGallinaActual = killerGallina_3_upgrade_2;
                            break;
                        case 4:
                            if (killerGallina_4_upgrade_2 == null) killerGallina_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo2");
                            disfracGallinaActual = killerGallina_4_upgrade_2;
                            break;
                        case 5:
                            // This name differs from rack 2's slot 5 only in its final digit.
                            // Keeping that digit and the field's upgrade suffix in step is what
                            // makes level 2 show level 2 art.
                            if (killerGallina_5_upgrade_2 == null) killerGallina_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante2");
                            disfracGallinaActual = killerGallina_5_upgrade_2;
                            break;
                        case 6:
                            if (killerGallina_6_upgrade_2 == null) killerGallina_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa2");
                            disfracGallinaActual = killerGallina_6_upgrade_2;
                            break;
                        case 7:
                            if (killerGallina_7_upgrade_2 == null) killerGallina_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba2");
                            disfracGallinaActual = killerGallina_7_upgrade_2;
                            break;
                        case 8:
                            if (killerGallina_8_upgrade_2 == null) killerGallina_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada2");
                            disfracGallinaActual = killerGallina_8_upgrade_2;
                            break;
                        case 9:
                            if (killerGallina_9_upgrade_2 == null) killerGallina_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso2");
                            disfracGallinaActual = killerGallina_9_upgrade_2;
                            break;
                        case 10:
                            if (killerGallina_10_upgrade_2 == null) killerGallina_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai2");
                            disfracGallinaActual = killerGallina_10_upgrade_2;
                            break;
                        case 11:
                            if (killerGallina_11_upgrade_2 == null) killerGallina_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro2");
                            disfracGallinaActual = killerGallina_11_upgrade_2;
                            break;
                        case 12:
                            // The same pattern holds for slot 12: 12Totem folder, level digit 2,
                            // field killerGallina_12_upgrade_2.
                            if (killerGallina_12_upgrade_2 == null) killerGallina_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno2");
                            disfracGallinaActual = killerGallina_12_upgrade_2;
                            break;
                        case 13:
                            if (killerGallina_13_upgrade_2 == null) killerGallina_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo2");
                            disfracGallinaActual = killerGallina_13_upgrade_2;
                            break;
                        case 14:
                            if (killerGallina_14_upgrade_2 == null) killerGallina_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio2");
                            disfracGallinaActual = killerGallina_14_upgrade_2;
                            break;
                        case 15:
                            if (killerGallina_15_upgrade_2 == null) killerGallina_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa2");
                            disfracGallinaActual = killerGallina_15_upgrade_2;
                            break;
                        case 16:
                            // The SilverChicken file name pattern continues at level 2 with a
                            // final 2.
                            if (killerGallina_16_upgrade_2 == null) killerGallina_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken2");
                            disfracGallinaActual = killerGallina_16_upgrade_2;
                            break;
                        case 17:
                            if (killerGallina_17_upgrade_2 == null) killerGallina_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso2");
                            disfracGallinaActual = killerGallina_17_upgrade_2;
                            break;
                        case 18:
                            if (killerGallina_18_upgrade_2 == null) killerGallina_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora2");
                            disfracGallinaActual = killerGallina_18_upgrade_2;
                            break;
                        case 19:
                            // This is slot 19 at level 2, the last slot in this rack.
                            if (killerGallina_19_upgrade_2 == null) killerGallina_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga2");
                            disfracGallinaActual = killerGallina_19_upgrade_2;
                            break;
                    }
                    // This ends rack 4 so control cannot run on into rack 5.
                    break;
                // Rack 5 is the cat side of upgrade level 2. It writes killerBrazo_N_upgrade_2 and
                // killerGato_N_upgrade_2 and then sets both current fields.
                case 5:
                    // Slots 1 to 19 as in rack 3. An unmatched slot leaves the current cat and arm
                    // grid unchanged.
                    switch (y)
                    {
                        case 1:
                            // Rack 5 mirrors rack 3, but every grid and body field here carries
                            // the _upgrade_2 suffix.
                            if (killerBrazo_1_upgrade_2 == null) killerBrazo_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial2");
                            if (killerGato_1_upgrade_2 == null) killerGato_1_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial2");
                            disfrazBrazoActual = killerBrazo_1_upgrade_2;
                            disfrazGatoActual = killerGato_1_upgrade_2;
                            break;
                        case 2:
                            // The grid for slot 2 is the shared Hormiga123 asset again, this time
                            // cached in killerBrazo_2_upgrade_2.
                            if (killerBrazo_2_upgrade_2 == null) killerBrazo_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                            if (killerGato_2_upgrade_2 == null) killerGato_2_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga2");
                            disfrazBrazoActual = killerBrazo_2_upgrade_2;
                            disfrazGatoActual = killerGato_2_upgrade_2;
                            break;
                        case 3:
                            if (killerBrazo_3_upgrade_2 == null) killerBrazo_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero2");
                            if (killerGato_3_upgrade_2 == null) killerGato_3_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero2");
                            disfrazBrazoActual = killerBrazo_3_upgrade_2;
                            disfrazGatoActual = killerGato_3_upgrade_2;
                            break;
                        case 4:
                            if (killerBrazo_4_upgrade_2 == null) killerBrazo_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado2");
                            if (killerGato_4_upgrade_2 == null) killerGato_4_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado2");
                            disfrazBrazoActual = killerBrazo_4_upgrade_2;
                            disfrazGatoActual = killerGato_4_upgrade_2;
                            break;
                        case 5:
                            // Unlike rack 3, slot 5 here has its own grid file in the 5Serpiente
                            // folder, so the root-level grid is not used at level 2.
                            if (killerBrazo_5_upgrade_2 == null) killerBrazo_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/CuadriculaGatoEncantadorserpientes2");
                            if (killerGato_5_upgrade_2 == null) killerGato_5_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes2");
                            disfrazBrazoActual = killerBrazo_5_upgrade_2;
                            disfrazGatoActual = killerGato_5_upgrade_2;
                            break;
                        case 6:
                            if (killerBrazo_6_upgrade_2 == null) killerBrazo_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal2");
                            if (killerGato_6_upgrade_2 == null) killerGato_6_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal2");
                            disfrazBrazoActual = killerBrazo_6_upgrade_2;
                            disfrazGatoActual = killerGato_6_upgrade_2;
                            break;
                        case 7:
                            // Slot 7 likewise gets a grid from its own folder at level 2, where
                            // level 1 used the root-level one.
                            if (killerBrazo_7_upgrade_2 == null) killerBrazo_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/CuadriculaGatoKintaro2");
                            if (killerGato_7_upgrade_2 == null) killerGato_7_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro2");
                            disfrazBrazoActual = killerBrazo_7_upgrade_2;
                            disfrazGatoActual = killerGato_7_upgrade_2;
                            break;
                        case 8:
                            if (killerBrazo_8_upgrade_2 == null) killerBrazo_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing2");
                            if (killerGato_8_upgrade_2 == null) killerGato_8_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing2");
                            disfrazBrazoActual = killerBrazo_8_upgrade_2;
                            disfrazGatoActual = killerGato_8_upgrade_2;
                            break;
                        case 9:
                            if (killerBrazo_9_upgrade_2 == null) killerBrazo_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo2");
                            if (killerGato_9_upgrade_2 == null) killerGato_9_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo2");
                            disfrazBrazoActual = killerBrazo_9_upgrade_2;
                            disfrazGatoActual = killerGato_9_upgrade_2;
                            break;
                        case 10:
                            if (killerBrazo_10_upgrade_2 == null) killerBrazo_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja2");
                            // Slot 10 keeps the extra N in the cat file name at level 2 as well.
                            if (killerGato_10_upgrade_2 == null) killerGato_10_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN2");
                            disfrazBrazoActual = killerBrazo_10_upgrade_2;
                            disfrazGatoActual = killerGato_10_upgrade_2;
                            break;
                        case 11:
                            if (killerBrazo_11_upgrade_2 == null) killerBrazo_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata2");
                            if (killerGato_11_upgrade_2 == null) killerGato_11_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata2");
                            disfrazBrazoActual = killerBrazo_11_upgrade_2;
                            disfrazGatoActual = killerGato_11_upgrade_2;
                            break;
                        case 12:
                            // Slot 12 also moves to a grid from its own folder at this level.
                            if (killerBrazo_12_upgrade_2 == null) killerBrazo_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/CuadriculaGatoChaman2");
                            if (killerGato_12_upgrade_2 == null) killerGato_12_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman2");
                            disfrazBrazoActual = killerBrazo_12_upgrade_2;
                            disfrazGatoActual = killerGato_12_upgrade_2;
                            break;
                        case 13:
                            if (killerBrazo_13_upgrade_2 == null) killerBrazo_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/CuadriculaGatoAnemona2");
                            if (killerGato_13_upgrade_2 == null) killerGato_13_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona2");
                            disfrazBrazoActual = killerBrazo_13_upgrade_2;
                            disfrazGatoActual = killerGato_13_upgrade_2;
                            break;
                        case 14:
                            // This slot shares CuadriculaGatoCowboy1y2 with rack 3's slot 14, but
                            // stores it in killerBrazo_14_upgrade_2.
                            if (killerBrazo_14_upgrade_2 == null) killerBrazo_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboy1y2");
                            if (killerGato_14_upgrade_2 == null) killerGato_14_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy2");
                            disfrazBrazoActual = killerBrazo_14_upgrade_2;
                            disfrazGatoActual = killerGato_14_upgrade_2;
                            break;
                        case 15:
                            if (killerBrazo_15_upgrade_2 == null) killerBrazo_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero2");
                            if (killerGato_15_upgrade_2 == null) killerGato_15_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero2");
                            disfrazBrazoActual = killerBrazo_15_upgrade_2;
                            disfrazGatoActual = killerGato_15_upgrade_2;
                            break;
                        case 16:
                            if (killerBrazo_16_upgrade_2 == null) killerBrazo_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato2");
                            if (killerGato_16_upgrade_2 == null) killerGato_16_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato2");
                            disfrazBrazoActual = killerBrazo_16_upgrade_2;
                            disfrazGatoActual = killerGato_16_upgrade_2;
                            break;
                        case 17:
                            // Slot 17, the last slot that used the root-level grid at level 1, has
                            // its own Perseo grid here.
                            if (killerBrazo_17_upgrade_2 == null) killerBrazo_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/CuadriculaGatoPerseo2");
                            if (killerGato_17_upgrade_2 == null) killerGato_17_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo2");
                            disfrazBrazoActual = killerBrazo_17_upgrade_2;
                            disfrazGatoActual = killerGato_17_upgrade_2;
                            break;
                        case 18:
                            if (killerBrazo_18_upgrade_2 == null) killerBrazo_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero2");
                            if (killerGato_18_upgrade_2 == null) killerGato_18_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero2");
                            disfrazBrazoActual = killerBrazo_18_upgrade_2;
                            disfrazGatoActual = killerGato_18_upgrade_2;
                            break;
                        case 19:
                            // The final cat slot at level 2. Grid and body both come from 19Ogro
                            // with a final digit 2.
                            if (killerBrazo_19_upgrade_2 == null) killerBrazo_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo2");
                            if (killerGato_19_upgrade_2 == null) killerGato_19_upgrade_2 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo2");
                            disfrazBrazoActual = killerBrazo_19_upgrade_2;
                            disfrazGatoActual = killerGato_19_upgrade_2;
                            break;
                    }
                    // This ends rack 5.
                    break;
                // Rack 6 is the chicken at upgrade level 3 and fills the killerGallina_N_upgrade_3
                // fields. Across racks 2, 4 and 6 the level is rack / 2, so rack 6 means level 3,
                // and slot 19 here loads GallinaVikinga3.
                case 6:
                    // Slots 1 to 19 again. Nothing happens for any other value.
                    switch (y)
                    {
                        case 1:
                            // Level 3 files end in 3, and every cache field in this rack ends in
                            // _upgrade_3.
                            if (killerGallina_1_upgrade_3 == null) killerGallina_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GallinaColegiala3");
                            disfracGallinaActual = killerGallina_1_upgrade_3;
                            break;
                        case 2:
                            if (killerGallina_2_upgrade_3 == null) killerGallina_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GallinaAbejaReina3");
                            disfracGallinaActual = killerGallina_2_upgrade_3;
                            break;
                        case 3:
                            if (killerGallina_3_upgrade_3 == null) killerGallina_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GallinaExplorador3");
                            disfracGallinaActual = killerGallina_3_upgrade_3;
                            break;
                        case 4:
                            if (killerGallina_4_upgrade_3 == null) killerGallina_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GallinaRambo3");
                            disfracGallinaActual = killerGallina_4_upgrade_3;
                            break;
                        case 5:
                            if (killerGallina_5_upgrade_3 == null) killerGallina_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GallinaElefante3");
                            disfracGallinaActual = killerGallina_5_upgrade_3;
                            break;
                        case 6:
                            if (killerGallina_6_upgrade_3 == null) killerGallina_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GallinaMorsa3");
                            disfracGallinaActual = killerGallina_6_upgrade_3;
                            break;
                        case 7:
                            if (killerGallina_7_upgrade_3 == null) killerGallina_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GallinaYama-Uba3");
                            disfracGallinaActual = killerGallina_7_upgrade_3;
                            break;
                        case 8:
                            if (killerGallina_8_upgrade_3 == null) killerGallina_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GallinaDesdichada3");
                            disfracGallinaActual = killerGallina_8_upgrade_3;
                            break;
                        case 9:
                            if (killerGallina_9_upgrade_3 == null) killerGallina_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GallinaPayaso3");
                            disfracGallinaActual = killerGallina_9_upgrade_3;
                            break;
                        case 10:
                            if (killerGallina_10_upgrade_3 == null) killerGallina_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GallinaSamurai3");
                            disfracGallinaActual = killerGallina_10_upgrade_3;
                            break;
                        case 11:
                            if (killerGallina_11_upgrade_3 == null) killerGallina_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GallinaLoro3");
                            disfracGallinaActual = killerGallina_11_upgrade_3;
                            break;
                        case 12:
                            if (killerGallina_12_upgrade_3 == null) killerGallina_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GallinaCongoleno3");
                            disfracGallinaActual = killerGallina_12_upgrade_3;
                            break;
                        case 13:
                            if (killerGallina_13_upgrade_3 == null) killerGallina_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GallinaCangrejo3");
                            disfracGallinaActual = killerGallina_13_upgrade_3;
                            break;
                        case 14:
                            if (killerGallina_14_upgrade_3 == null) killerGallina_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GallinaIndio3");
                            disfracGallinaActual = killerGallina_14_upgrade_3;
                            break;
                        case 15:
                            if (killerGallina_15_upgrade_3 == null) killerGallina_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GallinaPrincesa3");
                            disfracGallinaActual = killerGallina_15_upgrade_3;
                            break;
                        case 16:
                            // SilverChicken3 completes the three-level set for slot 16.
                            if (killerGallina_16_upgrade_3 == null) killerGallina_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverChicken3");
                            disfracGallinaActual = killerGallina_16_upgrade_3;
                            break;
                        case 17:
                            if (killerGallina_17_upgrade_3 == null) killerGallina_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GallinaPegaso3");
                            disfracGallinaActual = killerGallina_17_upgrade_3;
                            break;
                        case 18:
                            if (killerGallina_18_upgrade_3 == null) killerGallina_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GallinaLuchadora3");
                            disfracGallinaActual = killerGallina_18_upgrade_3;
                            break;
                        case 19:
                            // The last slot of rack 6. After this break, the chicken side of the
                            // killer racks is finished.
                            if (killerGallina_19_upgrade_3 == null) killerGallina_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GallinaVikinga3");
                            disfracGallinaActual = killerGallina_19_upgrade_3;
                            break;
                    }
                    // This ends rack 6.
                    break;
                // Rack 7 is the cat at upgrade level 3. For racks 3, 5 and 7 the level is (rack -
                // 1) / 2, so rack 7 gives level 3, and slot 1 loads CuadriculaGatoColegial3 and
                // GatoColegial3.
                case 7:
                    // Slots 1 to 19. A miss keeps the current cat and its grid.
                    switch (y)
                    {
                        case 1:
                            // Every grid and body field in this rack carries the _upgrade_3
                            // suffix, so no texture cached by racks 3 or 5 is reused here.
                            if (killerBrazo_1_upgrade_3 == null) killerBrazo_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/CuadriculaGatoColegial3");
                            if (killerGato_1_upgrade_3 == null) killerGato_1_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/1Pajarita/GatoColegial3");
                            disfrazBrazoActual = killerBrazo_1_upgrade_3;
                            disfrazGatoActual = killerGato_1_upgrade_3;
                            break;
                        case 2:
                            // This is the third request for CuadriculaGatoHormiga123, stored in
                            // killerBrazo_2_upgrade_3. All three levels of slot 2 share this grid
                            // name.
                            if (killerBrazo_2_upgrade_3 == null) killerBrazo_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/CuadriculaGatoHormiga123");
                            if (killerGato_2_upgrade_3 == null) killerGato_2_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/2Mosca/GatoHormiga3");
                            disfrazBrazoActual = killerBrazo_2_upgrade_3;
                            disfrazGatoActual = killerGato_2_upgrade_3;
                            break;
                        case 3:
                            if (killerBrazo_3_upgrade_3 == null) killerBrazo_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/CuadriculaGatoAventurero3");
                            if (killerGato_3_upgrade_3 == null) killerGato_3_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/3Arana/GatoAventurero3");
                            disfrazBrazoActual = killerBrazo_3_upgrade_3;
                            disfrazGatoActual = killerGato_3_upgrade_3;
                            break;
                        case 4:
                            if (killerBrazo_4_upgrade_3 == null) killerBrazo_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/CuadriculaGatoSoldado3");
                            if (killerGato_4_upgrade_3 == null) killerGato_4_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/4Helicoptero/GatoSoldado3");
                            disfrazBrazoActual = killerBrazo_4_upgrade_3;
                            disfrazGatoActual = killerGato_4_upgrade_3;
                            break;
                        case 5:
                            // At level 3, slot 5 also uses its own folder's grid, so only level 1
                            // of this slot reads the root-level grid.
                            if (killerBrazo_5_upgrade_3 == null) killerBrazo_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/CuadriculaGatoEncantadorserpientes3");
                            if (killerGato_5_upgrade_3 == null) killerGato_5_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/5Serpiente/GatoEncantadorserpientes3");
                            disfrazBrazoActual = killerBrazo_5_upgrade_3;
                            disfrazGatoActual = killerGato_5_upgrade_3;
                            break;
                        case 6:
                            if (killerBrazo_6_upgrade_3 == null) killerBrazo_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/CuadriculaGatoEsquimal3");
                            if (killerGato_6_upgrade_3 == null) killerGato_6_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/6Pez/GatoEsquimal3");
                            disfrazBrazoActual = killerBrazo_6_upgrade_3;
                            disfrazGatoActual = killerGato_6_upgrade_3;
                            break;
                        case 7:
                            if (killerBrazo_7_upgrade_3 == null) killerBrazo_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/CuadriculaGatoKintaro3");
                            if (killerGato_7_upgrade_3 == null) killerGato_7_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/7Karakasa/GatoKintaro3");
                            disfrazBrazoActual = killerBrazo_7_upgrade_3;
                            disfrazGatoActual = killerGato_7_upgrade_3;
                            break;
                        case 8:
                            if (killerBrazo_8_upgrade_3 == null) killerBrazo_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/CuadriculaGatoVanhelsing3");
                            if (killerGato_8_upgrade_3 == null) killerGato_8_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/8Dracula/GatoVanhelsing3");
                            disfrazBrazoActual = killerBrazo_8_upgrade_3;
                            disfrazGatoActual = killerGato_8_upgrade_3;
                            break;
                        case 9:
                            if (killerBrazo_9_upgrade_3 == null) killerBrazo_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/CuadriculaGatoMimo3");
                            if (killerGato_9_upgrade_3 == null) killerGato_9_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/9OsitoArlequin/GatoMimo3");
                            disfrazBrazoActual = killerBrazo_9_upgrade_3;
                            disfrazGatoActual = killerGato_9_upgrade_3;
                            break;
                        case 10:
                            if (killerBrazo_10_upgrade_3 == null) killerBrazo_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/CuadriculaGatoNinja3");
                            // The extra N in the cat file name persists at level 3: GatoNinjaN3.
                            if (killerGato_10_upgrade_3 == null) killerGato_10_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/10Karateka/GatoNinjaN3");
                            disfrazBrazoActual = killerBrazo_10_upgrade_3;
                            disfrazGatoActual = killerGato_10_upgrade_3;
                            break;
                        case 11:
                            if (killerBrazo_11_upgrade_3 == null) killerBrazo_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/CuadriculaGatoPirata3");
                            if (killerGato_11_upgrade_3 == null) killerGato_11_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/11Kraken/GatoPirata3");
                            disfrazBrazoActual = killerBrazo_11_upgrade_3;
                            disfrazGatoActual = killerGato_11_upgrade_3;
                            break;
                        case 12:
                            if (killerBrazo_12_upgrade_3 == null) killerBrazo_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/CuadriculaGatoChaman3");
                            if (killerGato_12_upgrade_3 == null) killerGato_12_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/12Totem/GatoChaman3");
                            disfrazBrazoActual = killerBrazo_12_upgrade_3;
                            disfrazGatoActual = killerGato_12_upgrade_3;
                            break;
                        case 13:
                            if (killerBrazo_13_upgrade_3 == null) killerBrazo_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/CuadriculaGatoAnemona3");
                            if (killerGato_13_upgrade_3 == null) killerGato_13_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/13Tiburon/GatoAnemona3");
                            disfrazBrazoActual = killerBrazo_13_upgrade_3;
                            disfrazGatoActual = killerGato_13_upgrade_3;
                            break;
                        case 14:
                            // Level 3 is the only level of slot 14 with a grid file of its own.
                            // Levels 1 and 2 share CuadriculaGatoCowboy1y2.
                            if (killerBrazo_14_upgrade_3 == null) killerBrazo_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/CuadriculaGatoCowboyN3");
                            if (killerGato_14_upgrade_3 == null) killerGato_14_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/14Forajido/GatoCowboy3");
                            disfrazBrazoActual = killerBrazo_14_upgrade_3;
                            disfrazGatoActual = killerGato_14_upgrade_3;
                            break;
                        case 15:
                            if (killerBrazo_15_upgrade_3 == null) killerBrazo_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/CuadriculaGatoCaballero3");
                            if (killerGato_15_upgrade_3 == null) killerGato_15_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/15Dragon/GatoCaballero3");
                            disfrazBrazoActual = killerBrazo_15_upgrade_3;
                            disfrazGatoActual = killerGato_15_upgrade_3;
                            break;
                        case 16:
                            if (killerBrazo_16_upgrade_3 == null) killerBrazo_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/CuadriculaSilverGato3");
                            if (killerGato_16_upgrade_3 == null) killerGato_16_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/16Robot/SilverGato3");
                            disfrazBrazoActual = killerBrazo_16_upgrade_3;
                            disfrazGatoActual = killerGato_16_upgrade_3;
                            break;
                        case 17:
                            if (killerBrazo_17_upgrade_3 == null) killerBrazo_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/CuadriculaGatoPerseo3");
                            if (killerGato_17_upgrade_3 == null) killerGato_17_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/17Medusa/GatoPerseo3");
                            disfrazBrazoActual = killerBrazo_17_upgrade_3;
                            disfrazGatoActual = killerGato_17_upgrade_3;
                            break;
                        case 18:
                            if (killerBrazo_18_upgrade_3 == null) killerBrazo_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/CuadriculaGatoUltimoguerrero3");
                            if (killerGato_18_upgrade_3 == null) killerGato_18_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/18Sumo/GatoUltimoguerrero3");
                            disfrazBrazoActual = killerBrazo_18_upgrade_3;
                            disfrazGatoActual = killerGato_18_upgrade_3;
                            break;
                        case 19:
                            // This is the last slot at level 3 and the last of all the killer
                            // slots.
                            if (killerBrazo_19_upgrade_3 == null) killerBrazo_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/CuadriculaGatoVikingo3");
                            if (killerGato_19_upgrade_3 == null) killerGato_19_upgrade_3 = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesKillers/19Ogro/GatoVikingo3");
                            disfrazBrazoActual = killerBrazo_19_upgrade_3;
                            disfrazGatoActual = killerGato_19_upgrade_3;
                            break;
                    }
                    // This ends rack 7. Racks 8 to 11 below use different folder trees and no
                    // upgrade levels.
                    break;
                // Rack 8 switches to the DisfracesNiveles tree: twenty chicken costumes, one per
                // slot from 1 to 20. Each has a single texture with no upgrade level and is cached
                // in a nivel__Gallina_ field.
                case 8:
                    // Valid slots here are 1 to 20, one more than in the killer racks. Slot 0 or
                    // 21 changes nothing.
                    switch (y)
                    {
                        case 1:
                            // Folder names in this tree do not carry the slot number, so the
                            // slot-to-costume mapping exists only in these case labels. Changing a
                            // label changes which costume that slot opens.
                            if (nivel__Gallina_Nordica == null) nivel__Gallina_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/GallinaCarnero");
                            disfracGallinaActual = nivel__Gallina_Nordica;
                            break;
                        case 2:
                            if (nivel__Gallina_Barbara == null) nivel__Gallina_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/UnicornioGru");
                            disfracGallinaActual = nivel__Gallina_Barbara;
                            break;
                        case 3:
                            if (nivel__Gallina_ColegialesJapos == null) nivel__Gallina_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/GallinaJapo");
                            disfracGallinaActual = nivel__Gallina_ColegialesJapos;
                            break;
                        case 4:
                            if (nivel__Gallina_Vegetales == null) nivel__Gallina_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/GallinaBerenjena");
                            disfracGallinaActual = nivel__Gallina_Vegetales;
                            break;
                        case 5:
                            if (nivel__Gallina_FlashHermes == null) nivel__Gallina_FlashHermes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FlashHermes/GallinaFlash");
                            disfracGallinaActual = nivel__Gallina_FlashHermes;
                            break;
                        case 6:
                            // Not every asset in this rack is Gallina-prefixed; this one is
                            // CaballoLoco. The cache field still follows the nivel__Gallina_
                            // pattern.
                            if (nivel__Gallina_Forocoches == null) nivel__Gallina_Forocoches = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Forocoches/CaballoLoco");
                            disfracGallinaActual = nivel__Gallina_Forocoches;
                            break;
                        case 7:
                            if (nivel__Gallina_Freddy == null) nivel__Gallina_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/GallinaFreddy");
                            disfracGallinaActual = nivel__Gallina_Freddy;
                            break;
                        case 8:
                            // This is another asset without the Gallina prefix, Charlestona. It is
                            // cached and assigned the same way as the others.
                            if (nivel__Gallina_Ganster == null) nivel__Gallina_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/Charlestona");
                            disfracGallinaActual = nivel__Gallina_Ganster;
                            break;
                        case 9:
                            if (nivel__Gallina_Ancianos == null) nivel__Gallina_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/GallinaVieja");
                            disfracGallinaActual = nivel__Gallina_Ancianos;
                            break;
                        case 10:
                            if (nivel__Gallina_Matrix == null) nivel__Gallina_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/GallinaTrinity");
                            disfracGallinaActual = nivel__Gallina_Matrix;
                            break;
                        case 11:
                            if (nivel__Gallina_Mazinguer == null) nivel__Gallina_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/DoublasM2");
                            disfracGallinaActual = nivel__Gallina_Mazinguer;
                            break;
                        case 12:
                            if (nivel__Gallina_SRBestias == null) nivel__Gallina_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/GallinaDragon");
                            disfracGallinaActual = nivel__Gallina_SRBestias;
                            break;
                        case 13:
                            if (nivel__Gallina_PatataKuzulu == null) nivel__Gallina_PatataKuzulu = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/PatataKuzulu/Cthulhu");
                            disfracGallinaActual = nivel__Gallina_PatataKuzulu;
                            break;
                        case 14:
                            if (nivel__Gallina_RobocopTerminator == null) nivel__Gallina_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/GallinaRobocop");
                            disfracGallinaActual = nivel__Gallina_RobocopTerminator;
                            break;
                        case 15:
                            if (nivel__Gallina_Sevillanos == null) nivel__Gallina_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/GallinaSevillana");
                            disfracGallinaActual = nivel__Gallina_Sevillanos;
                            break;
                        case 16:
                            if (nivel__Gallina_StarWars == null) nivel__Gallina_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/GallinaVader");
                            disfracGallinaActual = nivel__Gallina_StarWars;
                            break;
                        case 17:
                            if (nivel__Gallina_SuperGuerreros == null) nivel__Gallina_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/GallinaSG");
                            disfracGallinaActual = nivel__Gallina_SuperGuerreros;
                            break;
                        case 18:
                            if (nivel__Gallina_SuperHeroes == null) nivel__Gallina_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/GallinaBatman");
                            disfracGallinaActual = nivel__Gallina_SuperHeroes;
                            break;
                        case 19:
                            if (nivel__Gallina_Transformes == null) nivel__Gallina_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/GallinaMegatron");
                            disfracGallinaActual = nivel__Gallina_Transformes;
                            break;
                        case 20:
                            // Slot 20 is the extra slot that makes this rack, and rack 9, go one
                            // past the killer range.
                            if (nivel__Gallina_MalosCuentos == null) nivel__Gallina_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/Evilqueen");
                            disfracGallinaActual = nivel__Gallina_MalosCuentos;
                            break;
                    }
                    // This ends rack 8.
                    break;
                // Rack 9 is the cat side of the level costumes. Most slots load an arm grid into a
                // nivel__Brazo_ field and a body into a nivel__Gato_ field. Slots 5, 6 and 13 load
                // only a body and set disfrazBrazoActual to null.
                case 9:
                    // Slots 1 to 20, matching rack 8. Any other slot leaves both cat fields
                    // unchanged.
                    switch (y)
                    {
                        case 1:
                            // Slot 1 follows the usual pair pattern: the grid goes into
                            // nivel__Brazo_Nordica, the body into nivel__Gato_Nordica, and then
                            // both current fields are set.
                            if (nivel__Brazo_Nordica == null) nivel__Brazo_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/CuadriculaGatoThor");
                            if (nivel__Gato_Nordica == null) nivel__Gato_Nordica = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MitologiaNordica/GatoThor");
                            disfrazBrazoActual = nivel__Brazo_Nordica;
                            disfrazGatoActual = nivel__Gato_Nordica;
                            break;
                        case 2:
                            if (nivel__Brazo_Barbara == null) nivel__Brazo_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/CuadriculaConejito");
                            if (nivel__Gato_Barbara == null) nivel__Gato_Barbara = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Barbara/Conejito");
                            disfrazBrazoActual = nivel__Brazo_Barbara;
                            disfrazGatoActual = nivel__Gato_Barbara;
                            break;
                        case 3:
                            if (nivel__Brazo_ColegialesJapos == null) nivel__Brazo_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/CuadriculaGatoJapo");
                            if (nivel__Gato_ColegialesJapos == null) nivel__Gato_ColegialesJapos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/ColegialesJaponeses/GatoJapo");
                            disfrazBrazoActual = nivel__Brazo_ColegialesJapos;
                            disfrazGatoActual = nivel__Gato_ColegialesJapos;
                            break;
                        case 4:
                            if (nivel__Brazo_Vegetales == null) nivel__Brazo_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/CuadriculaGatoGirasol");
                            if (nivel__Gato_Vegetales == null) nivel__Gato_Vegetales = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Vegetales/GatoGirasol");
                            disfrazBrazoActual = nivel__Brazo_Vegetales;
                            disfrazGatoActual = nivel__Gato_Vegetales;
                            break;
                        case 5: //Flash Hermes
                            // This slot makes only one Load call, so a failure here leaves both
                            // current fields as they were.
                            if (nivel__Gato_FlashHermes == null) nivel__Gato_FlashHermes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FlashHermes/GatoHermes");
                            // Setting the arm grid to null is needed here. Without it, the
                            // previous costume's grid would stay paired with this body. After rack
                            // 9 with slot 5, 6 or 13, anything reading disfrazBrazoActual sees
                            // null.
                            disfrazBrazoActual = null;
                            disfrazGatoActual = nivel__Gato_FlashHermes;
                            break;
                        case 6:
                            // Slot 6 is also body only: one texture is loaded and the arm grid is
                            // cleared.
                            if (nivel__Gato_Forocoches == null) nivel__Gato_Forocoches = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Forocoches/Roto2");
                            disfrazBrazoActual = null;
                            disfrazGatoActual = nivel__Gato_Forocoches;
                            break;
                        case 7:
                            // This slot returns to the two-texture pattern, with grid and body
                            // from the same folder.
                            if (nivel__Brazo_Freddy == null) nivel__Brazo_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/CuadriculaGatoJason");
                            if (nivel__Gato_Freddy == null) nivel__Gato_Freddy = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/FreddyJason/GatoJason");
                            disfrazBrazoActual = nivel__Brazo_Freddy;
                            disfrazGatoActual = nivel__Gato_Freddy;
                            break;
                        case 8: //Ganster
                            if (nivel__Brazo_Ganster == null) nivel__Brazo_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/CuadriculaGangster");
                            if (nivel__Gato_Ganster == null) nivel__Gato_Ganster = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ganster/Gangster");
                            disfrazBrazoActual = nivel__Brazo_Ganster;
                            disfrazGatoActual = nivel__Gato_Ganster;
                            break;
                        case 9:
                            if (nivel__Brazo_Ancianos == null) nivel__Brazo_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/CuadriculaGatoViejito");
                            if (nivel__Gato_Ancianos == null) nivel__Gato_Ancianos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Ancianos/GatoViejito");
                            disfrazBrazoActual = nivel__Brazo_Ancianos;
                            disfrazGatoActual = nivel__Gato_Ancianos;
                            break;
                        case 10:
                            if (nivel__Brazo_Matrix == null) nivel__Brazo_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/CuadriculaGatoNeo");
                            if (nivel__Gato_Matrix == null) nivel__Gato_Matrix = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Matrix/GatoNeo");
                            disfrazBrazoActual = nivel__Brazo_Matrix;
                            disfrazGatoActual = nivel__Gato_Matrix;
                            break;
                        case 11:
                            // The grid name for slot 11 puts Cuadricula after the costume name
                            // (GaradaK7Cuadricula) instead of before it. The Load string keeps
                            // that order.
                            if (nivel__Brazo_Mazinguer == null) nivel__Brazo_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/GaradaK7Cuadricula");
                            if (nivel__Gato_Mazinguer == null) nivel__Gato_Mazinguer = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Mazinguer/GaradaK7");
                            disfrazBrazoActual = nivel__Brazo_Mazinguer;
                            disfrazGatoActual = nivel__Gato_Mazinguer;
                            break;
                        case 12: //Dragon Sr Bestias
                            if (nivel__Brazo_SRBestias == null) nivel__Brazo_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/CuadriculaGatoSrBestias");
                            if (nivel__Gato_SRBestias == null) nivel__Gato_SRBestias = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/DragonSrBestias/GatoSrBestias");
                            disfrazBrazoActual = nivel__Brazo_SRBestias;
                            disfrazGatoActual = nivel__Gato_SRBestias;
                            break;
                        case 13: //Patata de kuzulu
                            if (nivel__Gato_PatataKuzulu == null) nivel__Gato_PatataKuzulu = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/PatataKuzulu/Papa");
                            // This is the third body-only slot, so the arm grid is cleared as in
                            // slots 5 and 6.
                            disfrazBrazoActual = null;
                            disfrazGatoActual = nivel__Gato_PatataKuzulu;
                            break;
                        case 14:
                            if (nivel__Brazo_RobocopTerminator == null) nivel__Brazo_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/CuadriculaGatoTerminator");
                            if (nivel__Gato_RobocopTerminator == null) nivel__Gato_RobocopTerminator = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/RobocopTerminator/GatoTerminator");
                            disfrazBrazoActual = nivel__Brazo_RobocopTerminator;
                            disfrazGatoActual = nivel__Gato_RobocopTerminator;
                            break;
                        case 15: //Sevillanos
                            // This is a two-texture slot again. Both fields are filled before
                            // either current field is assigned.
                            if (nivel__Brazo_Sevillanos == null) nivel__Brazo_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/CuadriculaGatoSevillano");
                            if (nivel__Gato_Sevillanos == null) nivel__Gato_Sevillanos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Sevillanos/GatoSevillano");
                            disfrazBrazoActual = nivel__Brazo_Sevillanos;
                            disfrazGatoActual = nivel__Gato_Sevillanos;
                            break;
                        case 16:
                            if (nivel__Brazo_StarWars == null) nivel__Brazo_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/CuadriculaLuke");
                            if (nivel__Gato_StarWars == null) nivel__Gato_StarWars = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/StarWars/GatoLuke");
                            disfrazBrazoActual = nivel__Brazo_StarWars;
                            disfrazGatoActual = nivel__Gato_StarWars;
                            break;
                        case 17:
                            if (nivel__Brazo_SuperGuerreros == null) nivel__Brazo_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/CuadriculaGatoSG");
                            if (nivel__Gato_SuperGuerreros == null) nivel__Gato_SuperGuerreros = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/SuperGuerreros/GatoSG");
                            disfrazBrazoActual = nivel__Brazo_SuperGuerreros;
                            disfrazGatoActual = nivel__Gato_SuperGuerreros;
                            break;
                        case 18:
                            if (nivel__Brazo_SuperHeroes == null) nivel__Brazo_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/CuadriculaGatoSuperman");
                            if (nivel__Gato_SuperHeroes == null) nivel__Gato_SuperHeroes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Superheroes/GatoSuperman");
                            disfrazBrazoActual = nivel__Brazo_SuperHeroes;
                            disfrazGatoActual = nivel__Gato_SuperHeroes;
                            break;
                        case 19:
                            if (nivel__Brazo_Transformes == null) nivel__Brazo_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/CuadriculaGatoOptimusprime");
                            if (nivel__Gato_Transformes == null) nivel__Gato_Transformes = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/Transformers/GatoOptimusprime");
                            disfrazBrazoActual = nivel__Brazo_Transformes;
                            disfrazGatoActual = nivel__Gato_Transformes;
                            break;
                        case 20:
                            // This is the last level slot on the cat side, paired with rack 8's
                            // slot 20.
                            if (nivel__Brazo_MalosCuentos == null) nivel__Brazo_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/CuadriculaGatoDevilKnight");
                            if (nivel__Gato_MalosCuentos == null) nivel__Gato_MalosCuentos = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesNiveles/MalosCuentos/Devilknight");
                            disfrazBrazoActual = nivel__Brazo_MalosCuentos;
                            disfrazGatoActual = nivel__Gato_MalosCuentos;
                            break;
                    }
                    // This ends rack 9.
                    break;
                // Rack 10 covers five boss chicken costumes from the DisfracesBosses tree, slots 1
                // to 5. Each is cached in a boss_*_Gallina field.
                case 10:
                    // Only slots 1 to 5 exist in this rack. Slot 6 and above leave
                    // disfracGallinaActual unchanged.
                    switch (y)
                    {
                        case 1:
                            if (boss_Arana_Gallina == null) boss_Arana_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/arana/GallinaLikeASir");
                            disfracGallinaActual = boss_Arana_Gallina;
                            break;
                        case 2:
                            if (boss_Vampiro_Gallina == null) boss_Vampiro_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/GallinaDracula");
                            disfracGallinaActual = boss_Vampiro_Gallina;
                            break;
                        case 3:
                            if (boss_Dragon_Gallina == null) boss_Dragon_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/GallinaCascos");
                            disfracGallinaActual = boss_Dragon_Gallina;
                            break;
                        case 4:
                            // The asset for slot 4 is named DisfrazAlien rather than with a
                            // Gallina prefix. The boss_Kendo_Gallina field holds it all the same.
                            if (boss_Kendo_Gallina == null) boss_Kendo_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/DisfrazAlien");
                            disfracGallinaActual = boss_Kendo_Gallina;
                            break;
                        case 5:
                            // This is the last boss chicken slot.
                            if (boss_Final_Gallina == null) boss_Final_Gallina = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/GallinaFinalBoss");
                            disfracGallinaActual = boss_Final_Gallina;
                            break;
                    }
                    // This ends rack 10.
                    break;
                // Rack 11 is the cat side of the bosses. Each slot loads the body before the grid
                // and assigns disfrazGatoActual before disfrazBrazoActual, the reverse of racks 3,
                // 5, 7 and 9. The two fields are independent, so that order does not change the
                // result.
                case 11:
                    // Slots 1 to 5. An unmatched slot keeps both the cat and its grid.
                    switch (y)
                    {
                        case 1:
                            // Example: rack 11, slot 1 on first use loads GatoLikeASir into
                            // boss_Arana_Gato, then CuadriculaGatoLikeASir into boss_Arana_Brazo,
                            // and points both current fields at them. A second call finds both
                            // fields non-null and only reassigns.
                            if (boss_Arana_Gato == null) boss_Arana_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Arana/GatoLikeASir");
                            if (boss_Arana_Brazo == null) boss_Arana_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Arana/CuadriculaGatoLikeASir");
                            disfrazGatoActual = boss_Arana_Gato;
                            disfrazBrazoActual = boss_Arana_Brazo;
                            break;
                        case 2:
                            if (boss_Vampiro_Gato == null) boss_Vampiro_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/Vampirito");
                            if (boss_Vampiro_Brazo == null) boss_Vampiro_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Vampiro/CuadriculaVampirito");
                            disfrazGatoActual = boss_Vampiro_Gato;
                            disfrazBrazoActual = boss_Vampiro_Brazo;
                            break;
                        case 3:
                            if (boss_Dragon_Gato == null) boss_Dragon_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/GatoRopaMono");
                            if (boss_Dragon_Brazo == null) boss_Dragon_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Dragon/CuadriculaGatoRopaMono");
                            disfrazGatoActual = boss_Dragon_Gato;
                            disfrazBrazoActual = boss_Dragon_Brazo;
                            break;
                        case 4:
                            // Both files for slot 4 come from the Kendo folder, with the grid
                            // named by adding the Cuadricula prefix to the body name.
                            if (boss_Kendo_Gato == null) boss_Kendo_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/GrumpyCat");
                            if (boss_Kendo_Brazo == null) boss_Kendo_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Kendo/CuadriculaGrumpyCat");
                            disfrazGatoActual = boss_Kendo_Gato;
                            disfrazBrazoActual = boss_Kendo_Brazo;
                            break;
                        case 5:
                            // The last boss slot. Like every other slot in this rack, it sets a
                            // grid, so no boss cat leaves disfrazBrazoActual null.
                            if (boss_Final_Gato == null) boss_Final_Gato = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/GatoFinalBoss");
                            if (boss_Final_Brazo == null) boss_Final_Brazo = MiContentManager.contentDisfrazGallina.Load<Texture2D>("DisfracesBosses/Final/CuadriculaGatoFinalBoss");
                            disfrazGatoActual = boss_Final_Gato;
                            disfrazBrazoActual = boss_Final_Brazo;
                            break;
                    }
                    // This ends rack 11, the last rack handled. After this, the method returns
                    // with the chosen textures in the current fields.
                    break;
            }
        }
    }
}

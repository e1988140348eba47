/*
 * Keeps one player's lasting progress in static state and moves it to and from an XML save file on
 * an XNA storage device. That state covers play statistics, kill counters per origami type,
 * disguise unlock flags and the high score table. Initialice must run once first: it zeroes the
 * nineteen kill counters and builds the ten disguise dictionaries that the counting, unlocking and
 * save-copy methods index by key. To save, data goes from the static fields through LLenaSaveGame
 * into the SaveGame snapshot and then to the container file; loading runs the reverse path through
 * VaciaSaveGame, which also recounts unlocked disguises. Update must run every frame so Save can
 * write again after its three-second gap, and UpdatePosibleChangeSaveDevice must also run every
 * frame to carry out a device change requested with ChangeSaveDevice.
 */
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Chicken_Origami_Invaders
{
    public static class DatosJugador
    {
        /// <summary>
        /// Total play time. It is saved as whole hours, minutes and seconds, so any fraction of a
        /// second is lost over a save and load round trip; LLenaSaveGame has a worked example.
        /// </summary>
        public static System.TimeSpan tiempoTotalJuego = new System.TimeSpan(0,0,0);
        /// <summary>
        /// Win and attempt counters, one pair per boss name. Each is copied field by field into the
        /// snapshot and back, so adding a boss means adding lines to both LLenaSaveGame and
        /// VaciaSaveGame.
        /// </summary>
        public static int      VecesGanadoArana = 0;
        public static int      VecesGanadoVampiro = 0;
        public static int      VecesGanadoMono = 0;
        public static int      VecesGanadoKendo = 0;
        public static int      VecesGanadoFinal = 0;
        public static int      VecesintentadoArana = 0;
        public static int      VecesintentadoVampiro = 0;
        public static int      VecesintentadoMono = 0;
        public static int      VecesintentadoKendo = 0;
        public static int      VecesintentadoFinal = 0;
        /// <summary>
        /// Counts of launched and lost shots. They are held as float and are saved and restored
        /// with the other statistics.
        /// </summary>
        public static float mielitosLanzados = 0;
        public static float mielitosPerdidos = 0;
        public static int partidasTotales = 0;
        public static int totalVidasPerdidas = 0;
        public static int maxhoneyBoxSize = 0;
        public static int disparosAbortados = 0;
        public static int ammoCollected = 0;
        public static int powCollected = 0;
        public static int pow1Veces = 0;
        public static int pow2Veces = 0;
        public static int pow3Veces = 0;
        public static int pow4Veces = 0;
        /// <summary>
        /// Both point values are saved and restored. puntosEnBarra is assigned twice in each copy
        /// method, with the same value each time.
        /// </summary>
        public static int puntosEnBarra = 0;
        public static int puntosInternos = 0;
        /// <summary>
        /// Starts at 3 and keeps that value until a successful Load or DeletePartida replaces it
        /// with the value from the snapshot.
        /// </summary>
        public static int vidasIniciales = 3;
        public static int maxWave = 0;
        /// <summary>
        /// Single best score, persisted as its own field and kept apart from the ranked table in
        /// highScores.
        /// </summary>
        public static long highScore = 0;
        public static int comboMax = 0;
        /// <summary>
        /// DesbloqueaDisfrazPorNivel reads this value to choose which level disguise to unlock, and
        /// it is saved and restored with the other statistics.
        /// </summary>
        public static int nivelJugador = 0;
        /// <summary>
        /// Neither LLenaSaveGame nor VaciaSaveGame copies this field, so it never reaches the save
        /// file and keeps its value across a Load.
        /// </summary>
        public static int puntosEnEstaOleada = 0;

        /// <summary>
        /// Part of both the container title and the file name used by Load, Save and DeletePartida.
        /// For example, tag Player1 opens container "Chicken: Origami Invaders. Player1 SaveGame"
        /// and file ChickenOrigamiInvaders_Player1.sav.
        /// </summary>
        public static string gamerTagActual = "";
        /// <summary>
        /// File name prefix. The gamer tag and ".sav" are appended to it to name the per-player
        /// save file.
        /// </summary>
        private static string cadena1Ruta = "ChickenOrigamiInvaders_";
        /// <summary>
        /// The serializable snapshot written to and read from disk. LLenaSaveGame fills it from the
        /// static fields, and VaciaSaveGame copies it back.
        /// </summary>
        private static SaveGame modeloDatosPersistencia = new SaveGame();

        /// <summary>
        /// Button labels for the error message boxes. Initialice adds the single "OK" entry, so the
        /// list is empty until then.
        /// </summary>
        private static List<string> MBOPTIONSFAllOGUARDAR = new List<string>();
        /// <summary>
        /// True from the moment UpdatePosibleChangeSaveDevice opens the device selector until it
        /// collects the result.
        /// </summary>
        private static bool gameSaveRequested = false;
        /// <summary>
        /// Container and file names used by SaveToDevice and LoadFromDevice. They do not depend on
        /// the gamer tag, unlike the names built in Load and Save.
        /// </summary>
        private static string containerName = "MyGamesStorage";
        private static string filename = "mysaveChickenGame.sav";

    /// <summary>
    /// Cached count of unlocked disguises, held as text. It reads "0" until
    /// ActualizaNumeroTotalDisfraces runs, and it goes stale whenever a flag changes without a
    /// recount.
    /// </summary>
    private static string totalDisfraces = "0";

        /// <summary>
        /// Registry of the ten disguise tables under string keys, filled in IniciaDatosProvisional.
        /// The tables themselves are the same objects as the static fields below, so a flag changed
        /// through either path shows in both.
        /// </summary>
        public static Dictionary<string, Dictionary<int, DatoDisfraz>> datosDisfraces = new Dictionary<string, Dictionary<int, DatoDisfraz>>();

        //DISFRACES POR ORIGAMI KILLER BRONCE
        public static Dictionary<int, DatoDisfraz> disfracesKillerBronceGallina = new Dictionary<int, DatoDisfraz>();
        /// <summary>
        /// Bronze killer disguises keyed by origami type 1 to 19. Each hen (Gallina) entry has a
        /// cat (Gato) twin with the same key, and AumentaContador unlocks both together.
        /// </summary>
        public static Dictionary<int, DatoDisfraz> disfracesKillerBronceGato = new Dictionary<int, DatoDisfraz>();

        //DISFRACES POR ORIGAMI KILLER PLATA
        public static Dictionary<int, DatoDisfraz> disfracesKillerPlataGallina = new Dictionary<int, DatoDisfraz>();
        /// <summary>
        /// Silver tier, keyed 1 to 19 like bronze and unlocked in pairs at the silver thresholds.
        /// </summary>
        public static Dictionary<int, DatoDisfraz> disfracesKillerPlataGato = new Dictionary<int, DatoDisfraz>();

        //DISFRACES POR ORIGAMI KILLER ORO
        public static Dictionary<int, DatoDisfraz> disfracesKillerOroGallina = new Dictionary<int, DatoDisfraz>();
        /// <summary>
        /// Gold tier, keyed 1 to 19 and unlocked in pairs at the gold thresholds.
        /// </summary>
        public static Dictionary<int, DatoDisfraz> disfracesKillerOroGato = new Dictionary<int, DatoDisfraz>();

        //DISFRACES POR NIVEL
        public static Dictionary<int, DatoDisfraz> disfracesNivelesGallina = new Dictionary<int, DatoDisfraz>();
        /// <summary>
        /// Level disguises keyed 1 to 20, unlocked in pairs by DesbloqueaDisfrazPorNivel.
        /// </summary>
        public static Dictionary<int, DatoDisfraz> disfracesNivelesGato = new Dictionary<int, DatoDisfraz>();

        //DISFRACES POR BOSS
        public static Dictionary<int, DatoDisfraz> disfracesBossesGallina = new Dictionary<int, DatoDisfraz>();
        /// <summary>
        /// Boss disguises keyed 1 to 5, unlocked in pairs by HayDisfrazPorBoss.
        /// </summary>
        public static Dictionary<int, DatoDisfraz> disfracesBossesGato = new Dictionary<int, DatoDisfraz>();

        //DICCIONARIOS PARA SABER LAS MATANZAS DE CADA TIPO DE ORIGAMI
        public static Dictionary<int, int> dictionaryContadores = new Dictionary<int, int>();
        

        #region Variables - Vidas Extra Y Disfraces
        //VARIABLES PARA DECIDIR SI DISPONDREMOS DE TAL TIPO DE DISFRAZ
        static bool[] desbloqueados = {true,true,false,false,false,false,false,false,false,false};

        //PARA LAS MATANZAS DE CADA ORIGAMI!!
            #region Origami 1
            public const int topeOrigami1_Bronce = 50;
            /// <summary>
            /// Thresholds grow with the type number. Bronze rises by 5 per type from 50 (type 1) to
            /// 90 (type 9), then by 5 from 100 (type 10) to 145 (type 19). Silver rises by 25 from
            /// 500 to 950, and gold is ten times silver. A counter at or above a threshold unlocks
            /// that tier in AumentaContador, and TopeActual reports the next threshold not yet
            /// reached.
            /// </summary>
            public const int topeOrigami1_Plata = 500;
            public const int topeOrigami1_Oro = 5000;
            #endregion

            #region Origami 2
            public const int topeOrigami2_Bronce = 55;
            public const int topeOrigami2_Plata = 525;
            public const int topeOrigami2_Oro = 5250;
            #endregion

            #region Origami 3
            public const int topeOrigami3_Bronce = 60;
            public const int topeOrigami3_Plata = 550;
            public const int topeOrigami3_Oro = 5500;
            #endregion

            #region Origami 4
            public const int topeOrigami4_Bronce = 65;
            public const int topeOrigami4_Plata = 575;
            public const int topeOrigami4_Oro = 5750;
            #endregion

            #region Origami 5
            public const int topeOrigami5_Bronce = 70;
            public const int topeOrigami5_Plata = 600;
            public const int topeOrigami5_Oro = 6000;
            #endregion

            #region Origami 6
            public const int topeOrigami6_Bronce = 75;
            public const int topeOrigami6_Plata = 625;
            public const int topeOrigami6_Oro = 6250;
            #endregion

            #region Origami 7
            public const int topeOrigami7_Bronce = 80;
            public const int topeOrigami7_Plata = 650;
            public const int topeOrigami7_Oro = 6500;
            #endregion

            #region Origami 8
            public const int topeOrigami8_Bronce = 85;
            public const int topeOrigami8_Plata = 675;
            public const int topeOrigami8_Oro = 6750;
            #endregion

            #region Origami 9
            public const int topeOrigami9_Bronce = 90;
            public const int topeOrigami9_Plata = 700;
            public const int topeOrigami9_Oro = 7000;
            #endregion

            #region Origami 10
            /// <summary>
            /// Bronze steps by 10 between type 9 (90) and type 10 (100); every other bronze step is
            /// 5.
            /// </summary>
            public const int topeOrigami10_Bronce = 100;
            public const int topeOrigami10_Plata = 725;
            public const int topeOrigami10_Oro = 7250;
            #endregion

            #region Origami 11
            public const int topeOrigami11_Bronce = 105;
            public const int topeOrigami11_Plata = 750;
            public const int topeOrigami11_Oro = 7500;
            #endregion

            #region Origami 12
            public const int topeOrigami12_Bronce = 110;
            public const int topeOrigami12_Plata = 775;
            public const int topeOrigami12_Oro = 7750;
            #endregion

            #region Origami 13
            public const int topeOrigami13_Bronce = 115;
            public const int topeOrigami13_Plata = 800;
            public const int topeOrigami13_Oro = 8000;
            #endregion

            #region Origami 14
            public const int topeOrigami14_Bronce = 120;
            public const int topeOrigami14_Plata = 825;
            public const int topeOrigami14_Oro = 8250;
            #endregion

            #region Origami 15
            public const int topeOrigami15_Bronce = 125;
            public const int topeOrigami15_Plata = 850;
            public const int topeOrigami15_Oro = 8500;
            #endregion

            #region Origami 16
            public const int topeOrigami16_Bronce = 130;
            public const int topeOrigami16_Plata = 875;
            public const int topeOrigami16_Oro = 8750;
            #endregion

            #region Origami 17
            public const int topeOrigami17_Bronce = 135;
            public const int topeOrigami17_Plata = 900;
            public const int topeOrigami17_Oro = 9000;
            #endregion

            #region Origami 18
            public const int topeOrigami18_Bronce = 140;
            public const int topeOrigami18_Plata = 925;
            public const int topeOrigami18_Oro = 9250;
            #endregion

            #region Origami 19
            public const int topeOrigami19_Bronce = 145;
            public const int topeOrigami19_Plata = 950;
            public const int topeOrigami19_Oro = 9500;
            #endregion
        
        //PARA SABER LAS VIDAS QUE EL USUARIO TIENE EN LA BARRA
        public static int recompensasVidasCogidas = 0;
        #endregion

        /// <summary>
        /// Device picked through the callback path (InitiateSave and InitiateLoad). It is separate
        /// from LugarGuardar, which Load, Save and DeletePartida use.
        /// </summary>
        static StorageDevice device;

        /// <summary>
        /// Statue counts, a running total and a current amount, both saved and restored with the
        /// other statistics.
        /// </summary>
        public static int estatuasCogidasTotales = 0;

        public static int estatuasActuales = 0;


        #region Metodos Getters y Setters
        /// <summary>
        /// Backing field for the device used by Load, Save and DeletePartida.
        /// </summary>
        static StorageDevice lugarGuardar;
        /// <summary>
        /// Must hold a connected device before Load, Save or DeletePartida runs. Save and
        /// DeletePartida set it to null when their storage work throws, and
        /// UpdatePosibleChangeSaveDevice replaces it once the player picks a device.
        /// </summary>
        public static StorageDevice LugarGuardar
        {
            get { return lugarGuardar; }
            set { lugarGuardar = value; }
        }

        #region Para ver Cuantos Disfracez Descolguetos Tenemos
        /// <summary>
        /// Hace el calculo entre todos los diccionarios de datos de Disfraz su el valor del unlock .
        /// En variable estatica guarda el NUMERO CALCULADO
        /// </summary>
        public static void ActualizaNumeroTotalDisfraces()
        {  
           
            // Counts unlocked entries across all ten tables: six killer tiers of 19, two level
            // tables of 20 and two boss tables of 5, for 164 in all. Hen and cat entries count
            // separately, so one unlocked pair adds 2. Example: bronze and silver for type 1 plus
            // boss 1, all on both sides, gives 6.
            int totalSumados = 0;

            foreach (var item in disfracesKillerBronceGallina)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesKillerBronceGato)
            {
                if (item.Value.unlock)
                    totalSumados++;
            }
            foreach (var item in disfracesKillerPlataGallina)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesKillerPlataGato)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesKillerOroGallina)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesKillerOroGato)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesNivelesGallina)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesNivelesGato)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesBossesGallina)
            {
               if(item.Value.unlock)
                   totalSumados++;
            }
            foreach (var item in disfracesBossesGato)
            {
                if (item.Value.unlock)
                    totalSumados++;
            }
            // Stored in the text form that NumeroDisfracesDesbloqueados returns. VaciaSaveGame and
            // LoadFromDevice refresh it. AumentaContador, HayDisfrazPorBoss and
            // DesbloqueaDisfrazPorNivel do not, so after those calls the value lags until the next
            // recount.
            totalDisfraces = totalSumados.ToString();
        }
        /// <summary>
        /// Devuelve el numero de disfraces desbloqueados
        /// </summary>
        /// <returns></returns>
        public static string NumeroDisfracesDesbloqueados()
        {
            // Returns the cached count without recounting, so it reflects the last
            // ActualizaNumeroTotalDisfraces call.
            return totalDisfraces;
        }
        #endregion

        /// <summary>
        /// Changing the tag switches which container and file Load, Save and DeletePartida use, so
        /// set it before calling them for a new player.
        /// </summary>
        public static string GamerTagActual
        {
            get { return gamerTagActual; }
            set { gamerTagActual = value; }
        }
        #endregion

        #region MetodosBasicosGuarda
        /// <summary>
        /// One-time setup. A second call throws ArgumentException, because Dictionary.Add rejects
        /// keys that are already present. Until it runs, the counters and disguise tables are
        /// empty, and keyed lookups in AumentaContador, TopeActual, HayDisfrazPorBoss and the
        /// save-copy loops throw KeyNotFoundException.
        /// </summary>
        public static void Initialice()
        {
            // The only button in the error boxes shown by Save and DeletePartida.
            MBOPTIONSFAllOGUARDAR.Add("OK");

            #region INICIA EL DICCIONARIO CONTADORES
            // Keys 1 to 19 match the origami types that AumentaContador and TopeActual accept.
            // TotalOrigamisMuertos relies on the keys running without gaps from 1 to Count.
            dictionaryContadores.Add(1, 0);
            dictionaryContadores.Add(2, 0);
            dictionaryContadores.Add(3, 0);
            dictionaryContadores.Add(4, 0);
            dictionaryContadores.Add(5, 0);
            dictionaryContadores.Add(6, 0);
            dictionaryContadores.Add(7, 0);
            dictionaryContadores.Add(8, 0);
            dictionaryContadores.Add(9, 0);
            dictionaryContadores.Add(10, 0);
            dictionaryContadores.Add(11, 0);
            dictionaryContadores.Add(12, 0);
            dictionaryContadores.Add(13, 0);
            dictionaryContadores.Add(14, 0);
            dictionaryContadores.Add(15, 0);
            dictionaryContadores.Add(16, 0);
            dictionaryContadores.Add(17, 0);
            dictionaryContadores.Add(18, 0); 
            dictionaryContadores.Add(19, 0);
            #endregion

            // Builds every disguise table with all entries locked. A later Load or DeletePartida
            // overwrites the flags from a snapshot.
            IniciaDatosProvisional();
        }
        /// <summary>
        /// Completion callback for the error boxes. Calling EndShowMessageBox finishes the
        /// asynchronous Guide call; the box offers only OK, so the returned index holds no real
        /// choice.
        /// </summary>
        private static void GetMBResult(IAsyncResult r)
        {
            int? chosen = Guide.EndShowMessageBox( r);
        }
        
        /// <summary>
        /// Drives a device change in two stages, once per frame. First, when a change was requested
        /// and the Guide is hidden, it opens the selector with no callback. Later, on a frame where
        /// that operation has completed, it takes the chosen device.
        /// </summary>
        public static void UpdatePosibleChangeSaveDevice()
        {
            // Nothing happens here until ChangeSaveDevice raises the flag.
            if (cargandoDatoschangeSaveDevice)
            {
                // The selector is not opened while another Guide screen is up. The request stays
                // pending and is tried again on later frames.
                if (!Guide.IsVisible)
                {
                    // Blocks a second selector from opening while one is still outstanding.
                    if (!gameSaveRequested)
                    {
                        gameSaveRequested = true;
                        cargandoDatoschangeSaveDevice = false;
                        // No callback is passed, so completion is detected by the IsCompleted
                        // polling below rather than in a callback.
                        resultchange = StorageDevice.BeginShowSelector(GestorPlayerYMandos.IndiceJugadorActual, null, null);
                    }
                }
            }

            // gameSaveRequested is false until resultchange has been assigned. The short-circuit
            // therefore keeps IsCompleted from being read on a null result.
            if (gameSaveRequested && resultchange.IsCompleted)
            {
                // Keeps the current device so that a cancelled selector leaves the previous choice
                // in place.
                StorageDevice aux = LugarGuardar;

                    LugarGuardar = StorageDevice.EndShowSelector(resultchange);
                    // EndShowSelector returns null when the player closes the selector without
                    // choosing. In that case the earlier device is restored.
                    if (LugarGuardar == null)
                        LugarGuardar = aux;

                // Ends this cycle. Another ChangeSaveDevice call is needed to open the selector
                // again.
                gameSaveRequested = false;

            }
        }
        /// <summary>
        /// Pending selector operation, polled by UpdatePosibleChangeSaveDevice.
        /// </summary>
        static IAsyncResult resultchange;
        /// <summary>
        /// Set by ChangeSaveDevice and cleared as soon as the selector opens.
        /// </summary>
        static bool cargandoDatoschangeSaveDevice = false;

        /// <summary>
        /// Only raises a flag. The selector opens on the next UpdatePosibleChangeSaveDevice call
        /// made while the Guide is hidden.
        /// </summary>
        public static void ChangeSaveDevice()
        {
            cargandoDatoschangeSaveDevice = true;
        }

        /// <summary>
        /// Opens the current gamer tag's container synchronously and reads its save file. When no
        /// file exists it returns false and changes nothing. Otherwise it deserializes the XML into
        /// the snapshot, copies it into the static fields and unlock flags through VaciaSaveGame,
        /// and returns true. LugarGuardar must be set first, and there is no catch here, so storage
        /// or XML exceptions reach the caller.
        /// </summary>
        public static bool Load()
        {

            // The container title contains the gamer tag, so each tag gets its own container on
            // the device.
            IAsyncResult async = LugarGuardar.BeginOpenContainer("Chicken: Origami Invaders. " + GamerTagActual + " SaveGame", null, null);
            // Blocks the calling thread until the container is open, which makes the asynchronous
            // storage API behave as a plain call.
            async.AsyncWaitHandle.WaitOne();

            // EndOpenContainer returns the opened container; the wait handle is closed right after
            // because it is no longer needed.
            StorageContainer changeContainer = LugarGuardar.EndOpenContainer(async);
            async.AsyncWaitHandle.Close();

            // Same name that Save and DeletePartida build. For example, tag Player1 gives
            // ChickenOrigamiInvaders_Player1.sav.
            string itemPathaux = cadena1Ruta + GamerTagActual + ".sav";
            if (!changeContainer.FileExists(itemPathaux))
            {
                // The container is disposed on both paths, including this early return.
                changeContainer.Dispose();
                return false;
            }
            else
            {
                // If there is a game saved, load it
                Stream stream = changeContainer.OpenFile(itemPathaux, FileMode.Open);

                XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));
                // The snapshot is replaced with the file's contents before any static field is
                // touched.
                modeloDatosPersistencia = serializer.Deserialize(stream) as SaveGame;

                stream.Close();
                changeContainer.Dispose();

                // Pushes the loaded snapshot into the statics and recounts unlocked disguises.
                VaciaSaveGame();
                return true;
            }

        }
        /// <summary>
        /// Save clears this flag when it starts a write, and Update sets it again after more than
        /// 3000 ms, so disk writes are spaced at least that far apart.
        /// </summary>
        static bool PuedesHacerNewSave = true;
        /// <summary>
        /// Refreshes the snapshot from the static fields, then writes it to the gamer tag's file if
        /// the throttle allows. A call made while throttled writes nothing and is not queued; the
        /// first call after Update reopens the gate writes the data current at that moment. Storage
        /// failures are caught: the device reference is dropped and an error box is shown.
        /// </summary>
        public static void Save()
        {
            // Runs on every call, so the in-memory snapshot is current even when the disk write is
            // skipped.
            LLenaSaveGame();
            if (PuedesHacerNewSave)
            {
                // Closed before the write starts, so a failed attempt also starts a new
                // three-second gap.
                PuedesHacerNewSave = false;
                try
                {
                // Same container title as Load, so Load reads back what this writes.
                IAsyncResult async = LugarGuardar.BeginOpenContainer("Chicken: Origami Invaders. " + GamerTagActual + " SaveGame", null, null);
                // Blocking wait, as in Load.
                async.AsyncWaitHandle.WaitOne();

                StorageContainer changeContainer = LugarGuardar.EndOpenContainer(async);
                async.AsyncWaitHandle.Close();

                string itemPathAux = cadena1Ruta + GamerTagActual + ".sav";
                // Any existing save for this tag is deleted before CreateFile writes the new one.
                if (changeContainer.FileExists(itemPathAux))
                    changeContainer.DeleteFile(itemPathAux);
                    
                    // Create the file.
                    Stream stream = changeContainer.CreateFile(itemPathAux);
                    XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));
                    // Writes the whole snapshot as XML. Its shape is set by the public members of
                    // SaveGame.
                    serializer.Serialize(stream, modeloDatosPersistencia);
                    stream.Close();
                    changeContainer.Dispose();

                }
                catch
                {
                    // The error box is shown only when no other Guide screen is visible; otherwise
                    // the failure passes without a message.
                    if (!Guide.IsVisible)
                    {
                        // Dropping the device makes later Load, Save and DeletePartida calls fail
                        // until the player picks a device through ChangeSaveDevice.
                        LugarGuardar = null;
                        Guide.BeginShowMessageBox("Chicken: Origami Invaders", "You took the external storage device.\nReconnect the device and press pause during a game.\nA new option will be to choose where to save your stats.\nWhen you do this, if the external devicise  still not present, the data is stored on the hard drive.", MBOPTIONSFAllOGUARDAR, 0, MessageBoxIcon.Error, GetMBResult, null);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the device selector for the current player, with SaveToDevice as its callback.
        /// Nothing happens while the Guide is visible.
        /// </summary>
        private static void InitiateSave()
        {
            if (!Guide.IsVisible)
            {
                // Cleared before the selector opens; the callback assigns whatever device is
                // chosen.
                device = null;
                StorageDevice.BeginShowSelector(GestorPlayerYMandos.IndiceJugadorActual, SaveToDevice, null);
            }
        }

        /// <summary>
        /// Callback for the selector opened by InitiateSave. If a connected device was chosen, it
        /// writes the snapshot as LLenaSaveGame last filled it to the fixed file in the fixed
        /// container, replacing any earlier file. It does not call LLenaSaveGame itself, so static
        /// changes made since the last Save are not included.
        /// </summary>
        private static void SaveToDevice(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            // Nothing is written when the player cancels (null) or the device is no longer
            // connected.
            if((device !=null)&&(device.IsConnected))
            {
                // Open a storage container
                SaveGame auxsaveGame = modeloDatosPersistencia;

                // The fixed container name ties this path to LoadFromDevice, not to the per-tag
                // files used by Load and Save.
                IAsyncResult async = device.BeginOpenContainer(containerName, null, null);
                result.AsyncWaitHandle.WaitOne();


                StorageContainer container = device.EndOpenContainer(async);


                // Delete the file if it exists.  
                if (container.FileExists(filename))
                    container.DeleteFile(filename);

                    // Written with the same serializer type as Save, so either loader can read the
                    // format.
                    Stream stream = container.CreateFile(filename);
                    XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));
                    serializer.Serialize(stream, auxsaveGame);
                    stream.Close();
             

                // Disposing the container finishes the write.
                container.Dispose();

                result.AsyncWaitHandle.Close();
            }
        }

        /// <summary>
        /// Opens the device selector for the current player, with LoadFromDevice as its callback.
        /// Nothing happens while the Guide is visible.
        /// </summary>
        private static void InitiateLoad()
        {
            if (!Guide.IsVisible)
            {
                device = null;
                StorageDevice.BeginShowSelector(GestorPlayerYMandos.IndiceJugadorActual, LoadFromDevice, null);
            }
        }


        /// <summary>
        /// Milliseconds added up since Save was last allowed to write.
        /// </summary>
        static int increaseNewSave = 0;
        /// <summary>
        /// Gap in milliseconds that must pass before Save may write again.
        /// </summary>
        static int TiempoNewSave = 3000;
        /// <summary>
        /// Must run every frame for Save to write more than once. It adds the frame time and, once
        /// the sum exceeds 3000, resets it and reopens the gate. Example at about 16 ms per frame:
        /// after 188 frames the sum is 3008, which exceeds 3000, so Save may write again.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is only the millisecond part (0 to 999) of the frame
            // time, not the total, so a frame of one second or longer adds less than its real
            // length.
            increaseNewSave += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseNewSave > TiempoNewSave)
            {
                // The counter goes back to zero rather than keeping the overshoot, so each gap is
                // measured from this frame.
                increaseNewSave = 0;
                PuedesHacerNewSave = true;
            }
        }
        /// <summary>
        /// Callback for the selector opened by InitiateLoad. If the fixed file exists, it replaces
        /// the snapshot with its contents. It does not call VaciaSaveGame, so the static fields and
        /// unlock flags keep their values until something copies the snapshot back. The disguise
        /// count is then recomputed from those same flags.
        /// </summary>
        private static void LoadFromDevice(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            IAsyncResult async = device.BeginOpenContainer(containerName, null, null);
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(async);
            result.AsyncWaitHandle.Close();

            // Check to see whether the save exists.
            if (container.FileExists(filename))
            {
                // Read the data from the file.
                Stream stream = container.OpenFile(filename, FileMode.Open);

                XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));
                SaveGame auxSelegame = serializer.Deserialize(stream) as SaveGame;

                stream.Close();


                // Only the snapshot is replaced; the statics are not updated here.
                modeloDatosPersistencia = auxSelegame;
            }
            // Dispose the container.
            container.Dispose();
            // Recounts from the current tables, which this method has not changed.
            ActualizaNumeroTotalDisfraces();
        }
        #endregion

        #region HIGHSCORES
        /// <summary>
        /// Ranked score table. LLenaSaveGame and VaciaSaveGame move its ArrayPuntuaciones to and
        /// from the snapshot, and DeletePartida keeps it through a reset.
        /// </summary>
        public static HighScore highScores = new HighScore();

        /// <summary>
        /// Adds the score under the given name only when EntraEnPuntuacion accepts it, and returns
        /// whether it was added. The table decides what qualifies.
        /// </summary>
        public static bool InsertaPuntuacion(string nombre, long puntos)
        {

            if (highScores.EntraEnPuntuacion(puntos))
            {
                highScores.InsertaPuntuacion(puntos, nombre);
                return true;

            }
            else
            {
                return false;

            }
        }
        /// <summary>
        /// Same check as InsertaPuntuacion, but the table stays unchanged.
        /// </summary>
        public static bool HayentradaHS(long puntos)
        {
            return highScores.EntraEnPuntuacion(puntos);
        }
        #endregion

        #region METOTOS RELIVANTES . RESUMEN

       
        //Llena con Todos los datos int el objeto de guardado
         private static void LLenaSaveGame()
            {
                // Copies each persisted static into the snapshot; any field not listed here is
                // never saved. VaciaSaveGame must copy the same fields back, so a new statistic
                // needs a line in both methods and a field in SaveGame.
                modeloDatosPersistencia.highScores.ArrayPuntuaciones = highScores.ArrayPuntuaciones;

                modeloDatosPersistencia.estatuasActuales = estatuasActuales;
                modeloDatosPersistencia.estatuasCogidasTotales = estatuasCogidasTotales;

                modeloDatosPersistencia.recompensasVidasCogidas = recompensasVidasCogidas;

                modeloDatosPersistencia.comboMax = comboMax;

                modeloDatosPersistencia.ammoCollected = ammoCollected;
                modeloDatosPersistencia.powCollected = powCollected;
                modeloDatosPersistencia.disparosAbortados = disparosAbortados;

                modeloDatosPersistencia.pow1Veces = pow1Veces;
                modeloDatosPersistencia.pow2Veces = pow2Veces;
                modeloDatosPersistencia.pow3Veces = pow3Veces;
                modeloDatosPersistencia.pow4Veces = pow4Veces;

                modeloDatosPersistencia.maxhoneyBoxSize = maxhoneyBoxSize;

                modeloDatosPersistencia.mielitosLanzados = mielitosLanzados;
                modeloDatosPersistencia.mielitosPerdidos = mielitosPerdidos;

                modeloDatosPersistencia.totalVidasPerdidas = totalVidasPerdidas;

                // Time is split for storage. Hours are the truncated TotalHours, so whole days are
                // folded in, while minutes and seconds are the components. Example: 1 day 2 h 3
                // min 4.5 s gives 26, 3 and 4; the half second is lost.
                modeloDatosPersistencia.totalhoras = (int)tiempoTotalJuego.TotalHours;
                modeloDatosPersistencia.totalMinutes = tiempoTotalJuego.Minutes;
                modeloDatosPersistencia.totalSegundos = tiempoTotalJuego.Seconds;

                modeloDatosPersistencia.partidasTotales = partidasTotales;

                modeloDatosPersistencia.nivelJugador = nivelJugador;

                modeloDatosPersistencia.puntosEnBarra = puntosEnBarra;

                modeloDatosPersistencia.highScore = highScore;

                modeloDatosPersistencia.maxWave = maxWave;

                modeloDatosPersistencia.puntosEnBarra = puntosEnBarra;

                modeloDatosPersistencia.puntosInternos = puntosInternos;

                modeloDatosPersistencia.vidasIniciales = vidasIniciales;

                    #region Veces Derrotados y Enfretados
                    // Boss win and attempt counters go across one by one, matching the block in
                    // VaciaSaveGame.
                    modeloDatosPersistencia.VecesGanadoArana   =  VecesGanadoArana;
                    modeloDatosPersistencia.VecesGanadoVampiro =  VecesGanadoVampiro;
                    modeloDatosPersistencia.VecesGanadoMono    =  VecesGanadoMono;
                    modeloDatosPersistencia.VecesGanadoKendo   =  VecesGanadoKendo;
                    modeloDatosPersistencia.VecesGanadoFinal   =  VecesGanadoFinal;

                    modeloDatosPersistencia.VecesintentadoArana   =  VecesintentadoArana;
                    modeloDatosPersistencia.VecesintentadoVampiro =  VecesintentadoVampiro;
                    modeloDatosPersistencia.VecesintentadoMono    =  VecesintentadoMono;
                    modeloDatosPersistencia.VecesintentadoKendo   =  VecesintentadoKendo;
                    modeloDatosPersistencia.VecesintentadoFinal   =  VecesintentadoFinal;
	                #endregion 
                
                #region Discifraces las que están desbloqueadas
                // Twenty passes, one per array slot: slot i takes the entry with key i+1. The
                // killer tables and the counters have keys 1 to 19 only, so on the last pass (key
                // 20) the first lookup throws and the empty catch skips that block.
                for (int i = 0; i < 20; i++)
                {

                    try
                    {
                        // Within one pass the six tier flags and the counter are copied in this
                        // order. If a lookup throws, the lines after it in the block are skipped
                        // for that pass.
                        modeloDatosPersistencia.dis_K_Bron_Gallina[i] = disfracesKillerBronceGallina[i + 1].unlock;
                        modeloDatosPersistencia.dis_K_Bron_Gato[i] = disfracesKillerBronceGato[i + 1].unlock;
                        modeloDatosPersistencia.dis_K_Plat_Gallina[i] = disfracesKillerPlataGallina[i + 1].unlock;
                        modeloDatosPersistencia.dis_K_Plat_Gato[i] = disfracesKillerPlataGato[i + 1].unlock;
                        modeloDatosPersistencia.dis_K_Oro_Gallina[i] = disfracesKillerOroGallina[i + 1].unlock;
                        modeloDatosPersistencia.dis_K_Oro_Gato[i] = disfracesKillerOroGato[i + 1].unlock;

                        // Kill count for type i+1 goes to slot i, so slot 0 holds type 1.
                        modeloDatosPersistencia.contadoresKillers[i] = dictionaryContadores[i + 1];
                    }
                    catch 
                    {}

                   // Boss tables have keys 1 to 5, so from the sixth pass on this lookup throws
                   // and is caught. Only the hen-side flags are stored; VaciaSaveGame writes each
                   // one to both sides, which holds because HayDisfrazPorBoss unlocks the two
                   // together.
                   try
                   {
                       modeloDatosPersistencia.dis_Boss[i] = disfracesBossesGallina[i + 1].unlock;
                   }
                   catch { }

                   // Not inside a try: keys 1 to 20 all exist in the level tables. Only the cat
                   // side is stored, and VaciaSaveGame copies it to both sides, matching
                   // DesbloqueaDisfrazPorNivel, which unlocks both.
                   modeloDatosPersistencia.dis_Level[i] = disfracesNivelesGato[i + 1].unlock;
                }
                #endregion

            }
            #region METODO QUE VACIA EL GUARDADO
            //Vacia su contenido en la propia escena Actual
            private static void VaciaSaveGame()
            {
                // Reverse of LLenaSaveGame: it overwrites the static fields and unlock flags from
                // the snapshot, then recounts unlocked disguises. Load calls it after reading a
                // file, and DeletePartida calls it after installing a fresh snapshot, in which
                // case the statistics take whatever values a new SaveGame holds.
                highScores.ArrayPuntuaciones = modeloDatosPersistencia.highScores.ArrayPuntuaciones ;

                estatuasActuales = modeloDatosPersistencia.estatuasActuales ;
                estatuasCogidasTotales = modeloDatosPersistencia.estatuasCogidasTotales ;

                recompensasVidasCogidas = modeloDatosPersistencia.recompensasVidasCogidas ;

                comboMax = modeloDatosPersistencia.comboMax ;

                ammoCollected = modeloDatosPersistencia.ammoCollected ;
                powCollected = modeloDatosPersistencia.powCollected;
                disparosAbortados = modeloDatosPersistencia.disparosAbortados ;

                pow1Veces = modeloDatosPersistencia.pow1Veces ;
                pow2Veces = modeloDatosPersistencia.pow2Veces ;
                pow3Veces = modeloDatosPersistencia.pow3Veces ;
                pow4Veces = modeloDatosPersistencia.pow4Veces ;

                maxhoneyBoxSize = modeloDatosPersistencia.maxhoneyBoxSize ;

                mielitosPerdidos = modeloDatosPersistencia.mielitosPerdidos ;
                mielitosLanzados = modeloDatosPersistencia.mielitosLanzados;

                totalVidasPerdidas = modeloDatosPersistencia.totalVidasPerdidas ;

                partidasTotales = modeloDatosPersistencia.partidasTotales ;

                // Rebuilds the time from the three stored parts. Example: 26, 3 and 4 give 1 day
                // 02:03:04; TimeSpan carries hours over 23 into days.
                tiempoTotalJuego= new TimeSpan(modeloDatosPersistencia.totalhoras , modeloDatosPersistencia.totalMinutes , modeloDatosPersistencia.totalSegundos );

                nivelJugador = modeloDatosPersistencia.nivelJugador ;

                puntosEnBarra = modeloDatosPersistencia.puntosEnBarra ;

                maxWave = modeloDatosPersistencia.maxWave ;

                highScore = modeloDatosPersistencia.highScore ;

                puntosEnBarra = modeloDatosPersistencia.puntosEnBarra ;

                puntosInternos = modeloDatosPersistencia.puntosInternos ;

                vidasIniciales = modeloDatosPersistencia.vidasIniciales;

                #region Veces Derrotados y Enfretados
                // Boss counters come back in the same order they were saved.
                VecesGanadoArana   =  modeloDatosPersistencia.VecesGanadoArana;
                VecesGanadoVampiro =  modeloDatosPersistencia.VecesGanadoVampiro;
                VecesGanadoMono    =  modeloDatosPersistencia.VecesGanadoMono;
                VecesGanadoKendo   =  modeloDatosPersistencia.VecesGanadoKendo;
                VecesGanadoFinal   =  modeloDatosPersistencia.VecesGanadoFinal;

                VecesintentadoArana   =  modeloDatosPersistencia.VecesintentadoArana;
                VecesintentadoVampiro =  modeloDatosPersistencia.VecesintentadoVampiro;
                VecesintentadoMono    =  modeloDatosPersistencia.VecesintentadoMono;
                VecesintentadoKendo   =  modeloDatosPersistencia.VecesintentadoKendo;
                VecesintentadoFinal   =  modeloDatosPersistencia.VecesintentadoFinal;
                #endregion 

                // Same index scheme and exception handling as in LLenaSaveGame: slot i fills key
                // i+1, and the killer block stops on the pass for key 20, which those tables lack.
                for (int i = 0; i < 20; i++)
                {
                    try
                    {
                        disfracesKillerBronceGallina[i + 1].unlock = modeloDatosPersistencia.dis_K_Bron_Gallina[i];
                        disfracesKillerBronceGato[i + 1].unlock = modeloDatosPersistencia.dis_K_Bron_Gato[i];
                        disfracesKillerPlataGallina[i + 1].unlock = modeloDatosPersistencia.dis_K_Plat_Gallina[i];
                        disfracesKillerPlataGato[i + 1].unlock = modeloDatosPersistencia.dis_K_Plat_Gato[i];
                        disfracesKillerOroGallina[i + 1].unlock = modeloDatosPersistencia.dis_K_Oro_Gallina[i];
                        disfracesKillerOroGato[i + 1].unlock = modeloDatosPersistencia.dis_K_Oro_Gato[i];

                        // Restoring a counter does not unlock anything by itself. If a counter is
                        // already past a threshold while its flag is locked, the next
                        // AumentaContador call for that type unlocks the tier.
                        dictionaryContadores[i + 1] = modeloDatosPersistencia.contadoresKillers[i];
                    }
                    catch { }
                   try
                   {


                       // One stored flag sets the same boss disguise on both sides. From the sixth
                       // pass on, the lookup throws and is caught.
                       disfracesBossesGallina[1 + i].unlock = modeloDatosPersistencia.dis_Boss[i];
                       disfracesBossesGato[1 + i].unlock = modeloDatosPersistencia.dis_Boss[i];
                   }
                   catch { }
                   // One stored flag sets the same level disguise on both sides, for keys 1 to 20.
                   disfracesNivelesGallina[1+i].unlock = modeloDatosPersistencia.dis_Level[i];
                   disfracesNivelesGato[1+i].unlock = modeloDatosPersistencia.dis_Level[i];
                }
                // Refreshes the cached count so NumeroDisfracesDesbloqueados matches the restored
                // flags.
                ActualizaNumeroTotalDisfraces();
            }
        #endregion
        /// <summary>
        /// Funcion que aumenta los contadores para desbloquear. Devuelve el codigo de desbloqueo
        /// </summary>
        /// <param name="tipoOrigami">De --> 1 a 19</param>
        public static int AumentaContador(int tipoOrigami)
        {
            // A return of 0 means nothing was unlocked on this call. Otherwise bronze returns the
            // type number, silver the type plus 19 and gold the type plus 38; type 3 gives 3, 22
            // and 41. The hen flag gates each tier, and the cat twin is unlocked with it.
            int codigoDmDesbloquea=0;
            // Types outside 1 to 19 reach default: no counter changes and 0 is returned.
            switch (tipoOrigami)
            {
                case 1:
                    // The counter goes up before the checks, so the kill that reaches a threshold
                    // is the one that unlocks. Example: 49 becomes 50, 50 >= 50 with bronze
                    // locked, so both bronze type 1 entries unlock and 1 is returned; kill 51
                    // finds bronze unlocked and returns 0.
                    dictionaryContadores[1]++;
                    if (!disfracesKillerBronceGallina[1].unlock&& dictionaryContadores[1] >= topeOrigami1_Bronce)
                    {
                        
                        disfracesKillerBronceGallina[1].Desbloquea();
                        disfracesKillerBronceGato[1].Desbloquea();
                        codigoDmDesbloquea = 1;
                    }
                    // Tiers are checked one after another with >=, so a counter already past
                    // several thresholds unlocks all of them in one call, and the last one reached
                    // sets the code. At 600 kills of type 1 with both flags locked, bronze and
                    // silver unlock and 20 is returned.
                    if (!disfracesKillerPlataGallina[1].unlock && dictionaryContadores[1] >= topeOrigami1_Plata)
                    {
                      
                        disfracesKillerPlataGallina[1].Desbloquea();
                        disfracesKillerPlataGato[1].Desbloquea();
                        codigoDmDesbloquea = 20;
                    }
                    // Gold comes last in each case, so when it unlocks its code replaces any
                    // bronze or silver code from the same call.
                    if (!disfracesKillerOroGallina[1].unlock&& dictionaryContadores[1] >= topeOrigami1_Oro)
                    {
                       
                        disfracesKillerOroGallina[1].Desbloquea();
                        disfracesKillerOroGato[1].Desbloquea();
                        codigoDmDesbloquea = 39;
                    }
                    break;
                case 2:
                    dictionaryContadores[2]++;
                    if (!disfracesKillerBronceGallina[2].unlock&& dictionaryContadores[2] >= topeOrigami2_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[2].Desbloquea();
                        disfracesKillerBronceGato[2].Desbloquea();
                        codigoDmDesbloquea = 2;
                    }
                    if (!disfracesKillerPlataGallina[2].unlock && dictionaryContadores[2] >= topeOrigami2_Plata)
                    {
                      
                        disfracesKillerPlataGallina[2].Desbloquea();
                        disfracesKillerPlataGato[2].Desbloquea();
                        codigoDmDesbloquea = 21;
                    }
                    if (!disfracesKillerOroGallina[2].unlock && dictionaryContadores[2] >= topeOrigami2_Oro)
                    {
                      
                        disfracesKillerOroGallina[2].Desbloquea();
                        disfracesKillerOroGato[2].Desbloquea();
                        codigoDmDesbloquea = 40;
                    }
                    break;
                case 3:
                    dictionaryContadores[3]++;
                    if (!disfracesKillerBronceGallina[3].unlock&& dictionaryContadores[3] >= topeOrigami3_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[3].Desbloquea();
                        disfracesKillerBronceGato[3].Desbloquea();
                        codigoDmDesbloquea = 3;
                    }
                    if (!disfracesKillerPlataGallina[3].unlock && dictionaryContadores[3] >= topeOrigami3_Plata)
                    {
                       
                        disfracesKillerPlataGallina[3].Desbloquea();
                        disfracesKillerPlataGato[3].Desbloquea();
                        codigoDmDesbloquea =  22 ;
                    }
                    if (!disfracesKillerOroGallina[3].unlock && dictionaryContadores[3] >= topeOrigami3_Oro)
                    {
                       
                        disfracesKillerOroGallina[3].Desbloquea();
                        disfracesKillerOroGato[3].Desbloquea();
                        codigoDmDesbloquea = 41;
                    }
                    break;
                case 4:
                    dictionaryContadores[4]++;
                    if (!disfracesKillerBronceGallina[4].unlock && dictionaryContadores[4] >= topeOrigami4_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[4].Desbloquea();
                        disfracesKillerBronceGato[4].Desbloquea();
                        codigoDmDesbloquea = 4;
                    }
                    if (!disfracesKillerPlataGallina[4].unlock && dictionaryContadores[4] >= topeOrigami4_Plata)
                    {
                      
                        disfracesKillerPlataGallina[4].Desbloquea();
                        disfracesKillerPlataGato[4].Desbloquea();
                        codigoDmDesbloquea = 23;
                    }
                    if (!disfracesKillerOroGallina[4].unlock && dictionaryContadores[4] >= topeOrigami4_Oro)
                    {
                      
                        disfracesKillerOroGallina[4].Desbloquea();
                        disfracesKillerOroGato[4].Desbloquea();
                        codigoDmDesbloquea = 42;
                    }
                    break;
                    
                case 5:
                    dictionaryContadores[5]++;
                    if (!disfracesKillerBronceGallina[5].unlock && dictionaryContadores[5] >= topeOrigami5_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[5].Desbloquea();
                        disfracesKillerBronceGato[5].Desbloquea();
                        codigoDmDesbloquea = 5;
                    }
                    if (!disfracesKillerPlataGallina[5].unlock && dictionaryContadores[5] >= topeOrigami5_Plata)
                    {
                      
                        disfracesKillerPlataGallina[5].Desbloquea();
                        disfracesKillerPlataGato[5].Desbloquea();
                        codigoDmDesbloquea = 24;
                    }
                    if (!disfracesKillerOroGallina[5].unlock && dictionaryContadores[5] >= topeOrigami5_Oro)
                    {
                       
                        disfracesKillerOroGallina[5].Desbloquea();
                        disfracesKillerOroGato[5].Desbloquea();
                        codigoDmDesbloquea = 43;
                    }
                    break;
                case 6:
                    dictionaryContadores[6]++;
                    if (!disfracesKillerBronceGallina[6].unlock && dictionaryContadores[6] >= topeOrigami6_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[6].Desbloquea();
                        disfracesKillerBronceGato[6].Desbloquea();
                        codigoDmDesbloquea = 6;
                    }
                    if (!disfracesKillerPlataGallina[6].unlock && dictionaryContadores[6] >= topeOrigami6_Plata)
                    {
                       
                        disfracesKillerPlataGallina[6].Desbloquea();
                        disfracesKillerPlataGato[6].Desbloquea();
                        codigoDmDesbloquea = 25;
                    }
                    if (!disfracesKillerOroGallina[6].unlock && dictionaryContadores[6] >= topeOrigami6_Oro)
                    {
                       
                        disfracesKillerOroGallina[6].Desbloquea();
                        disfracesKillerOroGato[6].Desbloquea();
                        codigoDmDesbloquea = 44;
                    }
                    break;
                case 7:
                    dictionaryContadores[7]++;
                    if (!disfracesKillerBronceGallina[7].unlock && dictionaryContadores[7] >= topeOrigami7_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[7].Desbloquea();
                        disfracesKillerBronceGato[7].Desbloquea();
                        codigoDmDesbloquea = 7;
                    }
                    if (!disfracesKillerPlataGallina[7].unlock && dictionaryContadores[7] >= topeOrigami7_Plata)
                    {
                      
                        disfracesKillerPlataGallina[7].Desbloquea();
                        disfracesKillerPlataGato[7].Desbloquea();
                        codigoDmDesbloquea = 26;
                    }
                    if (!disfracesKillerOroGallina[7].unlock && dictionaryContadores[7] >= topeOrigami7_Oro)
                    {
                       
                        disfracesKillerOroGallina[7].Desbloquea();
                        disfracesKillerOroGato[7].Desbloquea();
                        codigoDmDesbloquea = 45;
                    }
                    break;
                case 8:
                    dictionaryContadores[8]++;
                    if (!disfracesKillerBronceGallina[8].unlock && dictionaryContadores[8] >= topeOrigami8_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[8].Desbloquea();
                        disfracesKillerBronceGato[8].Desbloquea();
                        codigoDmDesbloquea = 8;
                    }
                    if (!disfracesKillerPlataGallina[8].unlock && dictionaryContadores[8] >= topeOrigami8_Plata)
                    {
                      
                        disfracesKillerPlataGallina[8].Desbloquea();
                        disfracesKillerPlataGato[8].Desbloquea();
                        codigoDmDesbloquea = 27;
                    }
                    if (!disfracesKillerOroGallina[8].unlock && dictionaryContadores[8] >= topeOrigami8_Oro)
                    {
                       
                        disfracesKillerOroGallina[8].Desbloquea();
                        disfracesKillerOroGato[8].Desbloquea();
                        codigoDmDesbloquea = 46;
                    }
                    break;

                case 9:
                    dictionaryContadores[9]++;
                    if (!disfracesKillerBronceGallina[9].unlock && dictionaryContadores[9] >= topeOrigami9_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[9].Desbloquea();
                        disfracesKillerBronceGato[9].Desbloquea();
                        codigoDmDesbloquea = 9;
                    }
                    if (!disfracesKillerPlataGallina[9].unlock && dictionaryContadores[9] >= topeOrigami9_Plata)
                    {
                      
                        disfracesKillerPlataGallina[9].Desbloquea();
                        disfracesKillerPlataGato[9].Desbloquea();
                        codigoDmDesbloquea = 28;
                    }
                    if (!disfracesKillerOroGallina[9].unlock && dictionaryContadores[9] >= topeOrigami9_Oro)
                    {
                       
                        disfracesKillerOroGallina[9].Desbloquea();
                        disfracesKillerOroGato[9].Desbloquea();
                        codigoDmDesbloquea = 47;
                    }
                    break;
                case 10:
                    dictionaryContadores[10]++;
                    if (!disfracesKillerBronceGallina[10].unlock && dictionaryContadores[10] >= topeOrigami10_Bronce)
                    {
                        
                        disfracesKillerBronceGallina[10].Desbloquea();
                        disfracesKillerBronceGato[10].Desbloquea();
                        codigoDmDesbloquea = 10;
                    }
                    if (!disfracesKillerPlataGallina[10].unlock && dictionaryContadores[10] >= topeOrigami10_Plata)
                    {
                       
                        disfracesKillerPlataGallina[10].Desbloquea();
                        disfracesKillerPlataGato[10].Desbloquea();
                        codigoDmDesbloquea = 29;
                    }
                    if (!disfracesKillerOroGallina[10].unlock && dictionaryContadores[10] >= topeOrigami10_Oro)
                    {
                       
                        disfracesKillerOroGallina[10].Desbloquea();
                        disfracesKillerOroGato[10].Desbloquea();
                        codigoDmDesbloquea = 48;
                    }
                    break;
                case 11:
                    dictionaryContadores[11]++;
                    if (!disfracesKillerBronceGallina[11].unlock && dictionaryContadores[11] >= topeOrigami11_Bronce)
                    {
                        
                        disfracesKillerBronceGallina[11].Desbloquea();
                        disfracesKillerBronceGato[11].Desbloquea();
                        codigoDmDesbloquea = 11;
                    }
                    if (!disfracesKillerPlataGallina[11].unlock && dictionaryContadores[11] >= topeOrigami11_Plata)
                    {
                       
                        disfracesKillerPlataGallina[11].Desbloquea();
                        disfracesKillerPlataGato[11].Desbloquea();
                        codigoDmDesbloquea = 30;
                    }
                    if (!disfracesKillerOroGallina[11].unlock && dictionaryContadores[11] >= topeOrigami11_Oro)
                    {
                       
                        disfracesKillerOroGallina[11].Desbloquea();
                        disfracesKillerOroGato[11].Desbloquea();
                        codigoDmDesbloquea = 49;
                    }
                    break;
                case 12:
                    dictionaryContadores[12]++;
                    if (!disfracesKillerBronceGallina[12].unlock && dictionaryContadores[12] >= topeOrigami12_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[12].Desbloquea();
                        disfracesKillerBronceGato[12].Desbloquea();
                        codigoDmDesbloquea = 12;
                    }
                    if (!disfracesKillerPlataGallina[12].unlock && dictionaryContadores[12] >= topeOrigami12_Plata)
                    {
                       
                        disfracesKillerPlataGallina[12].Desbloquea();
                        disfracesKillerPlataGato[12].Desbloquea();
                        codigoDmDesbloquea = 31;
                    }
                    if (!disfracesKillerOroGallina[12].unlock && dictionaryContadores[12] >= topeOrigami12_Oro)
                    {
                       
                        disfracesKillerOroGallina[12].Desbloquea();
                        disfracesKillerOroGato[12].Desbloquea();
                        codigoDmDesbloquea = 50;
                    }
                    break;
                case 13:
                    dictionaryContadores[13]++;
                    if (!disfracesKillerBronceGallina[13].unlock && dictionaryContadores[13] >= topeOrigami13_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[13].Desbloquea();
                        disfracesKillerBronceGato[13].Desbloquea();
                        codigoDmDesbloquea = 13;
                    }
                    if (!disfracesKillerPlataGallina[13].unlock && dictionaryContadores[13] >= topeOrigami13_Plata)
                    {
                      
                        disfracesKillerPlataGallina[13].Desbloquea();
                        disfracesKillerPlataGato[13].Desbloquea();
                        codigoDmDesbloquea = 32;
                    }
                    if (!disfracesKillerOroGallina[13].unlock && dictionaryContadores[13] >= topeOrigami13_Oro)
                    {
                       
                        disfracesKillerOroGallina[13].Desbloquea();
                        disfracesKillerOroGato[13].Desbloquea();
                        codigoDmDesbloquea = 51;
                    }
                    break;
                case 14:
                    dictionaryContadores[14]++;
                    if (!disfracesKillerBronceGallina[14].unlock && dictionaryContadores[14] >= topeOrigami14_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[14].Desbloquea();
                        disfracesKillerBronceGato[14].Desbloquea();
                        codigoDmDesbloquea = 14;
                    }
                    if (!disfracesKillerPlataGallina[14].unlock && dictionaryContadores[14] >= topeOrigami14_Plata)
                    {
                      
                        disfracesKillerPlataGallina[14].Desbloquea();
                        disfracesKillerPlataGato[14].Desbloquea();
                        codigoDmDesbloquea = 33;
                    }
                    if (!disfracesKillerOroGallina[14].unlock && dictionaryContadores[14] >= topeOrigami14_Oro)
                    {
                       
                        disfracesKillerOroGallina[14].Desbloquea();
                        disfracesKillerOroGato[14].Desbloquea();
                        codigoDmDesbloquea = 52;
                    }
                    break;
                case 15:
                    dictionaryContadores[15]++;
                    if (!disfracesKillerBronceGallina[15].unlock && dictionaryContadores[15] >= topeOrigami15_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[15].Desbloquea();
                        disfracesKillerBronceGato[15].Desbloquea();
                        codigoDmDesbloquea = 15;
                    }
                    if (!disfracesKillerPlataGallina[15].unlock && dictionaryContadores[15] >= topeOrigami15_Plata)
                    {
                       
                        disfracesKillerPlataGallina[15].Desbloquea();
                        disfracesKillerPlataGato[15].Desbloquea();
                        codigoDmDesbloquea = 34;
                    }
                    if (!disfracesKillerOroGallina[15].unlock && dictionaryContadores[15] >= topeOrigami15_Oro)
                    {
                       
                        disfracesKillerOroGallina[15].Desbloquea();
                        disfracesKillerOroGato[15].Desbloquea();
                        codigoDmDesbloquea = 53;
                    }
                    break;
                case 16:
                    dictionaryContadores[16]++;
                    if (!disfracesKillerBronceGallina[16].unlock && dictionaryContadores[16] >= topeOrigami16_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[16].Desbloquea();
                        disfracesKillerBronceGato[16].Desbloquea();
                        codigoDmDesbloquea = 16;
                    }
                    if (!disfracesKillerPlataGallina[16].unlock && dictionaryContadores[16] >= topeOrigami16_Plata)
                    {
                       
                        disfracesKillerPlataGallina[16].Desbloquea();
                        disfracesKillerPlataGato[16].Desbloquea();
                        codigoDmDesbloquea = 35;
                    }
                    if (!disfracesKillerOroGallina[16].unlock && dictionaryContadores[16] >= topeOrigami16_Oro)
                    {
                       
                        disfracesKillerOroGallina[16].Desbloquea();
                        disfracesKillerOroGato[16].Desbloquea();
                        codigoDmDesbloquea = 54;
                    }
                    break;
                case 17:
                    dictionaryContadores[17]++;
                    if (!disfracesKillerBronceGallina[17].unlock && dictionaryContadores[17] >= topeOrigami17_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[17].Desbloquea();
                        disfracesKillerBronceGato[17].Desbloquea();
                        codigoDmDesbloquea = 17;
                    }
                    if (!disfracesKillerPlataGallina[17].unlock && dictionaryContadores[17] >= topeOrigami17_Plata)
                    {
                      
                        disfracesKillerPlataGallina[17].Desbloquea();
                        disfracesKillerPlataGato[17].Desbloquea();
                        codigoDmDesbloquea = 36;
                    }
                    if (!disfracesKillerOroGallina[17].unlock && dictionaryContadores[17] >= topeOrigami17_Oro)
                    {
                       
                        disfracesKillerOroGallina[17].Desbloquea();
                        disfracesKillerOroGato[17].Desbloquea();
                        codigoDmDesbloquea = 55;
                    }
                    break;
                case 18:
                    dictionaryContadores[18]++;
                    if (!disfracesKillerBronceGallina[18].unlock && dictionaryContadores[18] >= topeOrigami18_Bronce)
                    {
                       
                        disfracesKillerBronceGallina[18].Desbloquea();
                        disfracesKillerBronceGato[18].Desbloquea();
                        codigoDmDesbloquea = 18;
                    }
                    if (!disfracesKillerPlataGallina[18].unlock && dictionaryContadores[18] >= topeOrigami18_Plata)
                    {
                       
                        disfracesKillerPlataGallina[18].Desbloquea();
                        disfracesKillerPlataGato[18].Desbloquea();
                        codigoDmDesbloquea = 37;
                    }
                    if (!disfracesKillerOroGallina[18].unlock && dictionaryContadores[18] >= topeOrigami18_Oro)
                    {
                      
                        disfracesKillerOroGallina[18].Desbloquea();
                        disfracesKillerOroGato[18].Desbloquea();
                        codigoDmDesbloquea = 56;
                    }
                    break;
                case 19:
                    dictionaryContadores[19]++;
                    if (!disfracesKillerBronceGallina[19].unlock && dictionaryContadores[19] >= topeOrigami19_Bronce)
                    {
                      
                        disfracesKillerBronceGallina[19].Desbloquea();
                        disfracesKillerBronceGato[19].Desbloquea();
                        codigoDmDesbloquea = 19;
                    }
                    if (!disfracesKillerPlataGallina[19].unlock && dictionaryContadores[19] >= topeOrigami19_Plata)
                    {
                      
                        disfracesKillerPlataGallina[19].Desbloquea();
                        disfracesKillerPlataGato[19].Desbloquea();
                        codigoDmDesbloquea = 38;
                    }
                    if (!disfracesKillerOroGallina[19].unlock && dictionaryContadores[19] >= topeOrigami19_Oro)
                    {
                       
                        disfracesKillerOroGallina[19].Desbloquea();
                        disfracesKillerOroGato[19].Desbloquea();
                        codigoDmDesbloquea = 57;
                    }
                    break;
                // No tables or counters change for an unknown type.
                default:
                    break;
            }
            // Only the last tier unlocked in this call is reported, even when more than one
            // unlocked.
            return codigoDmDesbloquea;
        }
       
        //RUTINA ASNIOSA PERO BUSCO PONERLO FACIL
        private static void IniciaDatosProvisional()
        {

            #region Kill Birds Bronze
            //Creacion de kill bronce gallina
            disfracesKillerBronceGallina.Add(1, new DatoDisfraz("Paper Bird", false));
            // Keys 1 to 19 line up with the origami type numbers in dictionaryContadores and
            // AumentaContador, and the hen and cat tables hold the same names under the same keys.
            disfracesKillerBronceGallina.Add(2, new DatoDisfraz("Fly", false));
            disfracesKillerBronceGallina.Add(3, new DatoDisfraz("Spider", false));
            disfracesKillerBronceGallina.Add(4, new DatoDisfraz("Helicopter", false));
            disfracesKillerBronceGallina.Add(5, new DatoDisfraz("Cobra", false));
            disfracesKillerBronceGallina.Add(6, new DatoDisfraz("Fish", false));
            disfracesKillerBronceGallina.Add(7, new DatoDisfraz("KaraKasa", false));
            disfracesKillerBronceGallina.Add(8, new DatoDisfraz("Vampire", false));
            disfracesKillerBronceGallina.Add(9, new DatoDisfraz("Harlequin Bear", false));
            disfracesKillerBronceGallina.Add(10, new DatoDisfraz("Karate Boy", false));
            disfracesKillerBronceGallina.Add(11, new DatoDisfraz("Giant Squid", false));
            disfracesKillerBronceGallina.Add(12, new DatoDisfraz("Totem", false));
            disfracesKillerBronceGallina.Add(13, new DatoDisfraz("Shark", false));
            disfracesKillerBronceGallina.Add(14, new DatoDisfraz("Cowboy", false));
            disfracesKillerBronceGallina.Add(15, new DatoDisfraz("Dragon", false));
            disfracesKillerBronceGallina.Add(16, new DatoDisfraz("Robot", false));
            disfracesKillerBronceGallina.Add(17, new DatoDisfraz("Medusa", false));
            disfracesKillerBronceGallina.Add(18, new DatoDisfraz("Sumo Fighter", false));
            disfracesKillerBronceGallina.Add(19, new DatoDisfraz("Ogre", false));

            // datosDisfraces keys are the exact strings given in these Add calls, so lookups must
            // use them as written.
            datosDisfraces.Add("disfracesKillerBronceGallina", disfracesKillerBronceGallina);
            //Creacion de kill bronce Gato
            disfracesKillerBronceGato.Add(1, new DatoDisfraz("Paper Bird", false));
            disfracesKillerBronceGato.Add(2, new DatoDisfraz("Fly", false));
            disfracesKillerBronceGato.Add(3, new DatoDisfraz("Spider", false));
            disfracesKillerBronceGato.Add(4, new DatoDisfraz("Helicopter", false));
            disfracesKillerBronceGato.Add(5, new DatoDisfraz("Cobra", false));
            disfracesKillerBronceGato.Add(6, new DatoDisfraz("Fish", false));
            disfracesKillerBronceGato.Add(7, new DatoDisfraz("KaraKasa", false));
            disfracesKillerBronceGato.Add(8, new DatoDisfraz("Vampire", false));
            disfracesKillerBronceGato.Add(9, new DatoDisfraz("Harlequin Bear", false));
            disfracesKillerBronceGato.Add(10, new DatoDisfraz("Karate Boy", false));
            disfracesKillerBronceGato.Add(11, new DatoDisfraz("Giant Squid", false));
            disfracesKillerBronceGato.Add(12, new DatoDisfraz("Totem", false));
            disfracesKillerBronceGato.Add(13, new DatoDisfraz("Shark", false));
            disfracesKillerBronceGato.Add(14, new DatoDisfraz("Cowboy", false));
            disfracesKillerBronceGato.Add(15, new DatoDisfraz("Dragon", false));
            disfracesKillerBronceGato.Add(16, new DatoDisfraz("Robot", false));
            disfracesKillerBronceGato.Add(17, new DatoDisfraz("Medusa", false));
            disfracesKillerBronceGato.Add(18, new DatoDisfraz("Sumo Fighter", false));
            disfracesKillerBronceGato.Add(19, new DatoDisfraz("Ogre", false));
            
            datosDisfraces.Add("disfracesKillerBronceGato", disfracesKillerBronceGato);
            #endregion
            #region Kill Birds Silver
            //Creacion de kill plata Gato
            disfracesKillerPlataGato.Add(1, new DatoDisfraz("Paper Bird+", false));
            // Silver names end in + and gold names in ++. Here the cat table is built before the
            // hen one, which has no effect on lookups by key.
            disfracesKillerPlataGato.Add(2, new DatoDisfraz("Fly+", false));
            disfracesKillerPlataGato.Add(3, new DatoDisfraz("Spider+", false));
            disfracesKillerPlataGato.Add(4, new DatoDisfraz("Helicopter+", false));
            disfracesKillerPlataGato.Add(5, new DatoDisfraz("Cobra+", false));
            disfracesKillerPlataGato.Add(6, new DatoDisfraz("Fish+", false));
            disfracesKillerPlataGato.Add(7, new DatoDisfraz("KaraKasa+", false));
            disfracesKillerPlataGato.Add(8, new DatoDisfraz("Vampire+", false));
            disfracesKillerPlataGato.Add(9, new DatoDisfraz("Harlequin Bear+", false));
            disfracesKillerPlataGato.Add(10, new DatoDisfraz("Karate Boy+", false));
            disfracesKillerPlataGato.Add(11, new DatoDisfraz("Giant Squid+", false));
            disfracesKillerPlataGato.Add(12, new DatoDisfraz("Totem+", false));
            disfracesKillerPlataGato.Add(13, new DatoDisfraz("Shark+", false));
            disfracesKillerPlataGato.Add(14, new DatoDisfraz("Cowboy+", false));
            disfracesKillerPlataGato.Add(15, new DatoDisfraz("Dragon+", false));
            disfracesKillerPlataGato.Add(16, new DatoDisfraz("Robot+", false));
            disfracesKillerPlataGato.Add(17, new DatoDisfraz("Medusa+", false));
            disfracesKillerPlataGato.Add(18, new DatoDisfraz("Sumo Fighter+", false));
            disfracesKillerPlataGato.Add(19, new DatoDisfraz("Ogre+", false));
            datosDisfraces.Add("disfracesKillerPlataGato", disfracesKillerPlataGato);
            //Creacion de kill plata gallina
            disfracesKillerPlataGallina.Add(1, new DatoDisfraz("Paper Bird+", false));
            disfracesKillerPlataGallina.Add(2, new DatoDisfraz("Fly+", false));
            disfracesKillerPlataGallina.Add(3, new DatoDisfraz("Spider+", false));
            disfracesKillerPlataGallina.Add(4, new DatoDisfraz("Helicopter+", false));
            disfracesKillerPlataGallina.Add(5, new DatoDisfraz("Cobra+", false));
            disfracesKillerPlataGallina.Add(6, new DatoDisfraz("Fish+", false));
            disfracesKillerPlataGallina.Add(7, new DatoDisfraz("KaraKasa+", false));
            disfracesKillerPlataGallina.Add(8, new DatoDisfraz("Vampire+", false));
            disfracesKillerPlataGallina.Add(9, new DatoDisfraz("Harlequin Bear+", false));
            disfracesKillerPlataGallina.Add(10, new DatoDisfraz("Karate Boy+", false));
            disfracesKillerPlataGallina.Add(11, new DatoDisfraz("Giant Squid+", false));
            disfracesKillerPlataGallina.Add(12, new DatoDisfraz("Totem+", false));
            disfracesKillerPlataGallina.Add(13, new DatoDisfraz("Shark+", false));
            disfracesKillerPlataGallina.Add(14, new DatoDisfraz("Cowboy+", false));
            disfracesKillerPlataGallina.Add(15, new DatoDisfraz("Dragon+", false));
            disfracesKillerPlataGallina.Add(16, new DatoDisfraz("Robot+", false));
            disfracesKillerPlataGallina.Add(17, new DatoDisfraz("Medusa+", false));
            disfracesKillerPlataGallina.Add(18, new DatoDisfraz("Sumo Fighter+", false));
            disfracesKillerPlataGallina.Add(19, new DatoDisfraz("Ogre+", false));

            datosDisfraces.Add("disfracesKillerPlataGallina", disfracesKillerPlataGallina);
            #endregion
            #region Kill Birds Gold
            //Creacion de kill oro gallina
            disfracesKillerOroGallina.Add(1, new DatoDisfraz("Paper Bird++", false));
            disfracesKillerOroGallina.Add(2, new DatoDisfraz("Fly++", false));
            disfracesKillerOroGallina.Add(3, new DatoDisfraz("Spider++", false));
            disfracesKillerOroGallina.Add(4, new DatoDisfraz("Helicopter++", false));
            disfracesKillerOroGallina.Add(5, new DatoDisfraz("Cobra++", false));
            disfracesKillerOroGallina.Add(6, new DatoDisfraz("Fish++", false));
            disfracesKillerOroGallina.Add(7, new DatoDisfraz("KaraKasa++", false));
            disfracesKillerOroGallina.Add(8, new DatoDisfraz("Vampire++", false));
            disfracesKillerOroGallina.Add(9, new DatoDisfraz("Harlequin Bear++", false));
            disfracesKillerOroGallina.Add(10, new DatoDisfraz("Karate Boy++", false));
            disfracesKillerOroGallina.Add(11, new DatoDisfraz("Giant Squid++", false));
            disfracesKillerOroGallina.Add(12, new DatoDisfraz("Totem++", false));
            disfracesKillerOroGallina.Add(13, new DatoDisfraz("Shark++", false));
            disfracesKillerOroGallina.Add(14, new DatoDisfraz("Cowboy++", false));
            disfracesKillerOroGallina.Add(15, new DatoDisfraz("Dragon++", false));
            disfracesKillerOroGallina.Add(16, new DatoDisfraz("Robot++", false));
            disfracesKillerOroGallina.Add(17, new DatoDisfraz("Medusa++", false));
            disfracesKillerOroGallina.Add(18, new DatoDisfraz("Sumo Fighter++", false));
            disfracesKillerOroGallina.Add(19, new DatoDisfraz("Ogre++", false));

            datosDisfraces.Add("disfracesKillerOroGallina", disfracesKillerOroGallina);
            //Creacion de kill Oro Gato
            disfracesKillerOroGato.Add(1, new DatoDisfraz("Paper Bird++", false));
            disfracesKillerOroGato.Add(2, new DatoDisfraz("Fly++", false));
            disfracesKillerOroGato.Add(3, new DatoDisfraz("Spider++", false));
            disfracesKillerOroGato.Add(4, new DatoDisfraz("Helicopter++", false));
            disfracesKillerOroGato.Add(5, new DatoDisfraz("Cobra++", false));
            disfracesKillerOroGato.Add(6, new DatoDisfraz("Fish++", false));
            disfracesKillerOroGato.Add(7, new DatoDisfraz("KaraKasa++", false));
            disfracesKillerOroGato.Add(8, new DatoDisfraz("Vampire++", false));
            disfracesKillerOroGato.Add(9, new DatoDisfraz("Harlequin Bear++", false));
            disfracesKillerOroGato.Add(10, new DatoDisfraz("Karate Boy++", false));
            disfracesKillerOroGato.Add(11, new DatoDisfraz("Giant Squid++", false));
            disfracesKillerOroGato.Add(12, new DatoDisfraz("Totem++", false));
            disfracesKillerOroGato.Add(13, new DatoDisfraz("Shark++", false));
            disfracesKillerOroGato.Add(14, new DatoDisfraz("Cowboy++", false));
            disfracesKillerOroGato.Add(15, new DatoDisfraz("Dragon++", false));
            disfracesKillerOroGato.Add(16, new DatoDisfraz("Robot++", false));
            disfracesKillerOroGato.Add(17, new DatoDisfraz("Medusa++", false));
            disfracesKillerOroGato.Add(18, new DatoDisfraz("Sumo Fighter++", false));
            disfracesKillerOroGato.Add(19, new DatoDisfraz("Ogre++", false));
            
            datosDisfraces.Add("disfracesKillerOroGato", disfracesKillerOroGato);
            #endregion
            #region Discifraces por nivel
            // Level tables have 20 entries, one more than the killer tables. That matches the
            // twenty cases in DesbloqueaDisfrazPorNivel and the twenty passes of the save-copy
            // loops.
            disfracesNivelesGallina.Add(1, new DatoDisfraz("Big Lamb", false));
            disfracesNivelesGallina.Add(2, new DatoDisfraz("Unicorn", false));
            disfracesNivelesGallina.Add(3, new DatoDisfraz("Gakusei", false));
            disfracesNivelesGallina.Add(4, new DatoDisfraz("eggplant", false));
            disfracesNivelesGallina.Add(5, new DatoDisfraz("Rapid Chicken", false));
            disfracesNivelesGallina.Add(6, new DatoDisfraz("Horse boy", false));
            disfracesNivelesGallina.Add(7, new DatoDisfraz("Freddie", false));
            disfracesNivelesGallina.Add(8, new DatoDisfraz("Charlestone", false));
            disfracesNivelesGallina.Add(9, new DatoDisfraz("Old Chicken", false));
            disfracesNivelesGallina.Add(10, new DatoDisfraz("Trinyty", false));
            disfracesNivelesGallina.Add(11, new DatoDisfraz("DoublasC2", false));
            disfracesNivelesGallina.Add(12, new DatoDisfraz("Dragon", false));
            disfracesNivelesGallina.Add(13, new DatoDisfraz("Cuthulu", false));
            disfracesNivelesGallina.Add(14, new DatoDisfraz("ChickenCop", false));
            disfracesNivelesGallina.Add(15, new DatoDisfraz("Gipsy", false));
            disfracesNivelesGallina.Add(16, new DatoDisfraz("ChickenVeider", false));
            disfracesNivelesGallina.Add(17, new DatoDisfraz("over 9000!", false));
            disfracesNivelesGallina.Add(18, new DatoDisfraz("batchicken", false));
            disfracesNivelesGallina.Add(19, new DatoDisfraz("ChickenTron", false));
            disfracesNivelesGallina.Add(20, new DatoDisfraz("Evil Queen", false));
        
            datosDisfraces.Add("disfracesNivelesGallina", disfracesNivelesGallina);

            // Cat names differ from the hen names, but the keys match one to one and both sides
            // are unlocked together.
            disfracesNivelesGato.Add(1, new DatoDisfraz("CaThor", false));
            disfracesNivelesGato.Add(2, new DatoDisfraz("General Rabbit", false));
            disfracesNivelesGato.Add(3, new DatoDisfraz("Gakusei", false));
            disfracesNivelesGato.Add(4, new DatoDisfraz("sunflower", false));
            disfracesNivelesGato.Add(5, new DatoDisfraz("Hermes", false));
            disfracesNivelesGato.Add(6, new DatoDisfraz(":Roto2:", false));
            disfracesNivelesGato.Add(7, new DatoDisfraz("Jason", false));
            disfracesNivelesGato.Add(8, new DatoDisfraz("Gangster", false));
            disfracesNivelesGato.Add(9, new DatoDisfraz("OLD CAT", false));
            disfracesNivelesGato.Add(10, new DatoDisfraz("NeoCat", false));
            disfracesNivelesGato.Add(11, new DatoDisfraz("CaTradaK7", false));
            disfracesNivelesGato.Add(12, new DatoDisfraz("lORD OF BEASTs", false));
            disfracesNivelesGato.Add(13, new DatoDisfraz("Potatoe", false));
            disfracesNivelesGato.Add(14, new DatoDisfraz("TermiCat", false));
            disfracesNivelesGato.Add(15, new DatoDisfraz("Sevillian", false));
            disfracesNivelesGato.Add(16, new DatoDisfraz("SCatWalker", false));
            disfracesNivelesGato.Add(17, new DatoDisfraz("SayanCat", false));
            disfracesNivelesGato.Add(18, new DatoDisfraz("SuperCat", false));
            disfracesNivelesGato.Add(19, new DatoDisfraz("optimusCat", false));
            disfracesNivelesGato.Add(20, new DatoDisfraz("dEVILKNIGHT", false));

            datosDisfraces.Add("disfracesNivelesGato", disfracesNivelesGato);

            #endregion
            #region Disfraces por Boss
            // Boss tables have five entries, so HayDisfrazPorBoss takes numbers 1 to 5.
            disfracesBossesGallina.Add(1, new DatoDisfraz("Like a Sir", false));
            disfracesBossesGallina.Add(2, new DatoDisfraz("Vampire :)", false));
            disfracesBossesGallina.Add(3, new DatoDisfraz("Cool Dragon", false));
            disfracesBossesGallina.Add(4, new DatoDisfraz("Alienz", false));
            disfracesBossesGallina.Add(5, new DatoDisfraz("Robotchicken", false));

            // Registered as disfracesBossGallina, while the cat table below uses
            // disfracesBossesGato; code reading datosDisfraces must use each spelling as written.
            datosDisfraces.Add("disfracesBossGallina", disfracesBossesGallina);

            disfracesBossesGato.Add(1, new DatoDisfraz("Like a Sir", false));
            disfracesBossesGato.Add(2, new DatoDisfraz("Vampire :)", false));
            disfracesBossesGato.Add(3, new DatoDisfraz("Monkey", false));
            disfracesBossesGato.Add(4, new DatoDisfraz("Grumpy", false));
            disfracesBossesGato.Add(5, new DatoDisfraz("Game Seller", false));

            datosDisfraces.Add("disfracesBossesGato", disfracesBossesGato);
            #endregion
        }

        /// <summary>
        /// Adds up the kill counters of every type. Example: 50 kills of type 1, 5 of type 2 and
        /// none of the rest give 55.
        /// </summary>
        public static int TotalOrigamisMuertos()
        {
            int total=0;
            // Walks keys 1 to Count, so it depends on the keys running without gaps from 1, as
            // Initialice adds them. Before Initialice, Count is 0 and the result is 0.
            for (int i = 1; i <= dictionaryContadores.Keys.Count; i++)
            {
                total += dictionaryContadores[i];
            }
            return total;
        }

        /// <summary>
        /// Returns, as text, the next kill target for an origami type: the first tier whose
        /// threshold the counter is still below, or the gold threshold once all are reached.
        /// Example for type 1: 120 kills is not below 50 but is below 500, so "500"; 6000 kills
        /// gives "5000". Types outside 1 to 19 get an empty string.
        /// </summary>
        public static string TopeActual(int tipoOrigami)
        {

            switch (tipoOrigami)
            {
                case 1:
                    // Checks run from the lowest tier to the highest, so the first match is the
                    // nearest target still ahead.
                    if (dictionaryContadores[1] < topeOrigami1_Bronce) return topeOrigami1_Bronce.ToString();
                    if (dictionaryContadores[1] < topeOrigami1_Plata) return topeOrigami1_Plata.ToString();
                    if (dictionaryContadores[1] < topeOrigami1_Oro) return topeOrigami1_Oro.ToString();
                    // Past gold there is no further tier, so the gold value is returned again.
                    return topeOrigami1_Oro.ToString();
                case 2:
                    if (dictionaryContadores[2] < topeOrigami2_Bronce) return topeOrigami2_Bronce.ToString();
                    if (dictionaryContadores[2] < topeOrigami2_Plata) return topeOrigami2_Plata.ToString();
                    if (dictionaryContadores[2] < topeOrigami2_Oro) return topeOrigami2_Oro.ToString();
                    return topeOrigami2_Oro.ToString();
                case 3:
                    if (dictionaryContadores[3] < topeOrigami3_Bronce) return topeOrigami3_Bronce.ToString();
                    if (dictionaryContadores[3] < topeOrigami3_Plata) return topeOrigami3_Plata.ToString();
                    if (dictionaryContadores[3] < topeOrigami3_Oro) return topeOrigami3_Oro.ToString();
                    return topeOrigami3_Oro.ToString();
                case 4:
                    if (dictionaryContadores[4] < topeOrigami4_Bronce) return topeOrigami4_Bronce.ToString();
                    if (dictionaryContadores[4] < topeOrigami4_Plata) return topeOrigami4_Plata.ToString();
                    if (dictionaryContadores[4] < topeOrigami4_Oro) return topeOrigami4_Oro.ToString();
                    return topeOrigami4_Oro.ToString();
                case 5:
                    if (dictionaryContadores[5] < topeOrigami5_Bronce) return topeOrigami5_Bronce.ToString();
                    if (dictionaryContadores[5] < topeOrigami5_Plata) return topeOrigami5_Plata.ToString();
                    if (dictionaryContadores[5] < topeOrigami5_Oro) return topeOrigami5_Oro.ToString();
                    return topeOrigami5_Oro.ToString();
                case 6:
                    if (dictionaryContadores[6] < topeOrigami6_Bronce) return topeOrigami6_Bronce.ToString();
                    if (dictionaryContadores[6] < topeOrigami6_Plata) return topeOrigami6_Plata.ToString();
                    if (dictionaryContadores[6] < topeOrigami6_Oro) return topeOrigami6_Oro.ToString();
                    return topeOrigami6_Oro.ToString();
                case 7:
                    if (dictionaryContadores[7] < topeOrigami7_Bronce) return topeOrigami7_Bronce.ToString();
                    if (dictionaryContadores[7] < topeOrigami7_Plata) return topeOrigami7_Plata.ToString();
                    if (dictionaryContadores[7] < topeOrigami7_Oro) return topeOrigami7_Oro.ToString();
                    return topeOrigami7_Oro.ToString();
                case 8:
                    if (dictionaryContadores[8] < topeOrigami8_Bronce) return topeOrigami8_Bronce.ToString();
                    if (dictionaryContadores[8] < topeOrigami8_Plata) return topeOrigami8_Plata.ToString();
                    if (dictionaryContadores[8] < topeOrigami8_Oro) return topeOrigami8_Oro.ToString();
                    return topeOrigami8_Oro.ToString();
                case 9:
                    if (dictionaryContadores[9] < topeOrigami9_Bronce) return topeOrigami9_Bronce.ToString();
                    if (dictionaryContadores[9] < topeOrigami9_Plata) return topeOrigami9_Plata.ToString();
                    if (dictionaryContadores[9] < topeOrigami9_Oro) return topeOrigami9_Oro.ToString();
                    return topeOrigami9_Oro.ToString();
                case 10:
                    if (dictionaryContadores[10] < topeOrigami10_Bronce) return topeOrigami10_Bronce.ToString();
                    if (dictionaryContadores[10] < topeOrigami10_Plata) return topeOrigami10_Plata.ToString();
                    if (dictionaryContadores[10] < topeOrigami10_Oro) return topeOrigami10_Oro.ToString();
                    return topeOrigami10_Oro.ToString();
                case 11:
                    if (dictionaryContadores[11] < topeOrigami11_Bronce) return topeOrigami11_Bronce.ToString();
                    if (dictionaryContadores[11] < topeOrigami11_Plata) return topeOrigami11_Plata.ToString();
                    if (dictionaryContadores[11] < topeOrigami11_Oro) return topeOrigami11_Oro.ToString();
                    return topeOrigami11_Oro.ToString();
                case 12:
                    if (dictionaryContadores[12] < topeOrigami12_Bronce) return topeOrigami12_Bronce.ToString();
                    if (dictionaryContadores[12] < topeOrigami12_Plata) return topeOrigami12_Plata.ToString();
                    if (dictionaryContadores[12] < topeOrigami12_Oro) return topeOrigami12_Oro.ToString();
                    return topeOrigami12_Oro.ToString();
                case 13:
                    if (dictionaryContadores[13] < topeOrigami13_Bronce) return topeOrigami13_Bronce.ToString();
                    if (dictionaryContadores[13] < topeOrigami13_Plata) return topeOrigami13_Plata.ToString();
                    if (dictionaryContadores[13] < topeOrigami13_Oro) return topeOrigami13_Oro.ToString();
                    return topeOrigami13_Oro.ToString();
                case 14:
                    if (dictionaryContadores[14] < topeOrigami14_Bronce) return topeOrigami14_Bronce.ToString();
                    if (dictionaryContadores[14] < topeOrigami14_Plata) return topeOrigami14_Plata.ToString();
                    if (dictionaryContadores[14] < topeOrigami14_Oro) return topeOrigami14_Oro.ToString();
                    return topeOrigami14_Oro.ToString();
                case 15:
                    if (dictionaryContadores[15] < topeOrigami15_Bronce) return topeOrigami15_Bronce.ToString();
                    if (dictionaryContadores[15] < topeOrigami15_Plata) return topeOrigami15_Plata.ToString();
                    if (dictionaryContadores[15] < topeOrigami15_Oro) return topeOrigami15_Oro.ToString();
                    return topeOrigami15_Oro.ToString();
                case 16:
                    if (dictionaryContadores[16] < topeOrigami16_Bronce) return topeOrigami16_Bronce.ToString();
                    if (dictionaryContadores[16] < topeOrigami16_Plata) return topeOrigami16_Plata.ToString();
                    if (dictionaryContadores[16] < topeOrigami16_Oro) return topeOrigami16_Oro.ToString();
                    return topeOrigami16_Oro.ToString();
                case 17:
                    if (dictionaryContadores[17] < topeOrigami17_Bronce) return topeOrigami17_Bronce.ToString();
                    if (dictionaryContadores[17] < topeOrigami17_Plata) return topeOrigami17_Plata.ToString();
                    if (dictionaryContadores[17] < topeOrigami17_Oro) return topeOrigami17_Oro.ToString();
                    return topeOrigami17_Oro.ToString();
                case 18:
                    if (dictionaryContadores[18] < topeOrigami18_Bronce) return topeOrigami18_Bronce.ToString();
                    if (dictionaryContadores[18] < topeOrigami18_Plata) return topeOrigami18_Plata.ToString();
                    if (dictionaryContadores[18] < topeOrigami18_Oro) return topeOrigami18_Oro.ToString();
                    return topeOrigami18_Oro.ToString();
                case 19:
                    if (dictionaryContadores[19] < topeOrigami19_Bronce) return topeOrigami19_Bronce.ToString();
                    if (dictionaryContadores[19] < topeOrigami19_Plata) return topeOrigami19_Plata.ToString();
                    if (dictionaryContadores[19] < topeOrigami19_Oro) return topeOrigami19_Oro.ToString();
                    return topeOrigami19_Oro.ToString();
                default:
                    break;


            }
            // Reached only by the default case, for a type outside 1 to 19.
            return "";
       }

        /// <summary>
        /// Unlocks the boss disguise on both sides the first time a boss number is passed and
        /// returns true; later calls return false and change nothing. numBoss must be 1 to 5, the
        /// keys of the boss tables, or the lookup throws KeyNotFoundException. The cached count
        /// from ActualizaNumeroTotalDisfraces is not refreshed here.
        /// </summary>
        public static bool HayDisfrazPorBoss(int numBoss)
        {
            // Only the hen flag is tested, which works because both sides are always unlocked in
            // the same step.
            if (!disfracesBossesGallina[numBoss].unlock)
            {
                disfracesBossesGallina[numBoss].Desbloquea();
                disfracesBossesGato[numBoss].Desbloquea();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Unlocks the level disguise tied to the exact value of nivelJugador. Twenty disguises are
        /// spread over levels 1 to 30: levels 1 to 4 map to disguises 1 to 4, then 6→5, 7→6, 9→7,
        /// 11→8, 12→9, 14→10, 16→11, 17→12, 19→13, 21→14, 22→15, 24→16, 25→17, 27→18, 28→19 and
        /// 30→20. Other levels do nothing.
        /// </summary>
        internal static void DesbloqueaDisfrazPorNivel()
        {
            // The match is on equality, so the call must happen while the player is at the listed
            // level; a level passed over without a call here does not unlock its disguise later.
            // The cached disguise count is not refreshed.
            switch (nivelJugador)
            {
                case (1):
                    disfracesNivelesGallina[1].Desbloquea();
                    disfracesNivelesGato[1].Desbloquea();
                    break;
                case (2):
                    disfracesNivelesGallina[2].Desbloquea();
                    disfracesNivelesGato[2].Desbloquea();
                    break;
                case (3) :
                    disfracesNivelesGallina[3].Desbloquea();
                    disfracesNivelesGato[3].Desbloquea();
                    break;
                case (4):
                    disfracesNivelesGallina[4].Desbloquea();
                    disfracesNivelesGato[4].Desbloquea();
                    break;
                case (6):
                    disfracesNivelesGallina[5].Desbloquea();
                    disfracesNivelesGato[5].Desbloquea();
                    break;
                case (7):
                    disfracesNivelesGallina[6].Desbloquea();
                    disfracesNivelesGato[6].Desbloquea();
                    break;
                case (9):
                    disfracesNivelesGallina[7].Desbloquea();
                    disfracesNivelesGato[7].Desbloquea();
                    break;
                case (11):
                    disfracesNivelesGallina[8].Desbloquea();
                    disfracesNivelesGato[8].Desbloquea();
                    break;
                case (12):
                    disfracesNivelesGallina[9].Desbloquea();
                    disfracesNivelesGato[9].Desbloquea();
                    break;
                case (14):
                    disfracesNivelesGallina[10].Desbloquea();
                    disfracesNivelesGato[10].Desbloquea();
                    break;
                case (16):
                    disfracesNivelesGallina[11].Desbloquea();
                    disfracesNivelesGato[11].Desbloquea();
                    break;
                case (17):
                    disfracesNivelesGallina[12].Desbloquea();
                    disfracesNivelesGato[12].Desbloquea();
                    break;
                case (19):
                    disfracesNivelesGallina[13].Desbloquea();
                    disfracesNivelesGato[13].Desbloquea();
                    break;
                case (21):
                    disfracesNivelesGallina[14].Desbloquea();
                    disfracesNivelesGato[14].Desbloquea();
                    break;
                case (22):
                    disfracesNivelesGallina[15].Desbloquea();
                    disfracesNivelesGato[15].Desbloquea();
                    break;
                case (24):
                    disfracesNivelesGallina[16].Desbloquea();
                    disfracesNivelesGato[16].Desbloquea();
                    break;
                case (25):
                    disfracesNivelesGallina[17].Desbloquea();
                    disfracesNivelesGato[17].Desbloquea();
                    break;
                case (27):
                    disfracesNivelesGallina[18].Desbloquea();
                    disfracesNivelesGato[18].Desbloquea();
                    break;
                case (28):
                    disfracesNivelesGallina[19].Desbloquea();
                    disfracesNivelesGato[19].Desbloquea();
                    break;
                case (30):
                    disfracesNivelesGallina[20].Desbloquea();
                    disfracesNivelesGato[20].Desbloquea();
                    break;
                    
            }
        }

        /// <summary>
        /// Deletes the current gamer tag's save file and resets every persisted statistic and
        /// unlock flag to the values of a new SaveGame, keeping the high score table. On success it
        /// calls mensajero.Avisa when quieresQteAvise is true. On a failure it drops the device and
        /// shows an error box; if the failure comes before the reset, the in-memory data stays as
        /// it was.
        /// </summary>
        internal static void DeletePartida(ref ManejadorMensajeEvento mensajero, bool quieresQteAvise)
        {
            // The score table object is held aside and attached to the new snapshot, so
            // VaciaSaveGame brings it back instead of an empty one.
            HighScore aux = highScores;
            try
            {
                IAsyncResult async = LugarGuardar.BeginOpenContainer("Chicken: Origami Invaders. " + GamerTagActual + " SaveGame", null, null);
                // Blocking wait, as in Load and Save.
                async.AsyncWaitHandle.WaitOne();

                StorageContainer changeContainer = LugarGuardar.EndOpenContainer(async);
                async.AsyncWaitHandle.Close();

                string itemPathGama = cadena1Ruta + GamerTagActual + ".sav"; 
                // A missing file is not an error here; the reset below still runs.
                if (changeContainer.FileExists(itemPathGama))
                {
                    changeContainer.DeleteFile(itemPathGama);
                }
                changeContainer.Dispose();
                // A fresh snapshot supplies the defaults that VaciaSaveGame then copies into the
                // static fields and unlock flags.
                modeloDatosPersistencia = new SaveGame();
                modeloDatosPersistencia.highScores = aux;
                // Applies the reset in memory and recounts disguises. The new state reaches disk
                // only on a later Save.
                VaciaSaveGame();

                // The caller is notified only after the file and the in-memory state have both
                // been reset.
                if (quieresQteAvise)
                {
                    mensajero.Avisa();
                }


            }
            catch
            {
                // As in Save, the message appears only when the Guide is free. Either way the
                // device reference is cleared only inside this check, so a failure while the Guide
                // is visible keeps the old device.
                if (!Guide.IsVisible)
                {
                    LugarGuardar = null;
                    Guide.BeginShowMessageBox("Chicken: Origami Invaders", "Error :\nYour storage device is not present.\nGame data could not be Loaded/Saved.\nGo to Main Menu or Pause Menu, to manage your Storage Device.", MBOPTIONSFAllOGUARDAR, 0, MessageBoxIcon.Error, GetMBResult, null);
                }
            }
        }

        



        #endregion

    }
}

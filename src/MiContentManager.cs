/*
 * Keeps separate ContentManager instances for each boss and each costume, all rooted at "Content"
 * and sharing the game's services. Each group's textures can therefore be unloaded without
 * touching the others. InitializeMiContentManager must run before any other member, because until
 * then every manager field is null. Each Carga method loads a fixed set of assets from its boss's
 * manager into fields of the boss object passed by ref. The unload methods dispose whatever a
 * manager has loaded, so objects holding those textures need their Carga method again before
 * drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public static class MiContentManager
    {

        /// <summary>
        /// One manager per boss. ContentManager caches by asset name, so loading the same name
        /// twice from one manager returns the same Texture2D, and Unload disposes only that
        /// manager's assets.
        /// </summary>
        static ContentManager contentBossArana;
        static ContentManager contentBossVampiro;
        static ContentManager contentBossMono;
        static ContentManager contentBossKendo;
        static ContentManager contentBossFinal;

        /// <summary>
        /// Public, so code outside this class loads costume assets into these managers directly.
        /// </summary>
        public static ContentManager contentDisfrazGato;
        public static ContentManager contentDisfrazGallina;
        /// <summary>
        /// The game whose Services UnloadDisfrazGallina needs to build a replacement manager.
        /// </summary>
        static Game g;
                   
        /// <summary>
        /// Disposes every asset the cat-costume manager has loaded; the same manager object stays
        /// in the field for later loads.
        /// </summary>
        public static void UnloadDisfrazGato()
        {
            contentDisfrazGato.Unload();
        }
        public static void UnloadDisfrazGallina()
        {
            contentDisfrazGallina.Unload();
            // Swaps in a new, empty manager after unloading, so the next load reads the asset from
            // disk rather than from the old cache.
            contentDisfrazGallina = new ContentManager(g.Services, "Content");
        }
        /// <summary>
        /// Unloads only the five boss managers; both costume managers keep their assets.
        /// </summary>
        public static void UnloadAll()
        {
            contentBossArana.Unload();
            contentBossVampiro.Unload();
            contentBossMono.Unload();
            contentBossKendo.Unload();
            contentBossFinal.Unload();
        }
        /// <summary>
        /// All seven managers share the game's service provider and the same "Content" root. They
        /// differ only in which assets each one caches and unloads.
        /// </summary>
        public static void InitializeMiContentManager(Game game)
        {
            g = game;
            //Se crean e inicializan los content managers utilizados en el juego
            contentBossArana = new ContentManager(game.Services, "Content");
            contentBossVampiro = new ContentManager(game.Services, "Content");
            contentBossMono = new ContentManager(game.Services, "Content");
            contentBossKendo = new ContentManager(game.Services, "Content");
            contentBossFinal = new ContentManager(game.Services, "Content");
            contentDisfrazGallina = new ContentManager(game.Services, "Content");
            contentDisfrazGato = new ContentManager(game.Services, "Content");
        }

        /// <summary>
        /// The boss is passed by ref and only its fields are assigned, so the caller's variable
        /// sees the new textures whether BossArana is a class or a struct.
        /// </summary>
        public static void CargaContentArana(ref BossArana bossArana)
        {
            // Asset names are relative to the "Content" root and have no file extension; a missing
            // asset makes Load throw ContentLoadException.
            bossArana.texEscupitajo = contentBossArana.Load<Texture2D>("Escupitajo");
            bossArana.texHilo = contentBossArana.Load<Texture2D>("Hilo2");
            bossArana.texBase = contentBossArana.Load<Texture2D>("BaseArana");
            bossArana.texCara = contentBossArana.Load<Texture2D>("CaraArana");
            bossArana.texPatas = contentBossArana.Load<Texture2D>("PatasArana");
        }
        public static void CargaContentVampiro(ref BossRataVampiro bossVampiro)
        {
            // Textures for the boss itself; the sombraVampiro assignments below reach into the
            // nested shadow object, which has to be in place before this runs.
            bossVampiro.texBaseRata = contentBossVampiro.Load<Texture2D>("BaseRataVampiro");
            bossVampiro.texOjosRata = contentBossVampiro.Load<Texture2D>("OjosRataVampiro");
            bossVampiro.texMoco = contentBossVampiro.Load<Texture2D>("CuadriculaMoco");
            bossVampiro.texCapa = contentBossVampiro.Load<Texture2D>("CuadriculaCapa");
            bossVampiro.texLlama = contentBossVampiro.Load<Texture2D>("CuadriculaLlama");
            bossVampiro.CuadriculaDraculaDespierto = contentBossVampiro.Load<Texture2D>("CuadriculaDraculaDespierto");

            bossVampiro.sombraVampiro.texSombrareposo = contentBossVampiro.Load<Texture2D>("Sombras/SombraReposo");
            bossVampiro.sombraVampiro.cuadSombraCerilla = contentBossVampiro.Load<Texture2D>("Sombras/CuadriculaSombraCerilla");
            bossVampiro.sombraVampiro.cuadSombraBailando = contentBossVampiro.Load<Texture2D>("Sombras/CuadriculaSombraBailando");
            bossVampiro.sombraVampiro.cuadBaseAyuda = contentBossVampiro.Load<Texture2D>("Sombras/Curando/CuadriculaBaseAyuda");
            bossVampiro.sombraVampiro.cuadBaseBrazosAyuda = contentBossVampiro.Load<Texture2D>("Sombras/Curando/CuadriculaBrazosAyudando");
            bossVampiro.sombraVampiro.texpalangana = contentBossVampiro.Load<Texture2D>("Sombras/Curando/Palangana");
            bossVampiro.sombraVampiro.texBaseHaciendoPunto = contentBossVampiro.Load<Texture2D>("Sombras/HaciendoPunto/SombraBasePunto");
            bossVampiro.sombraVampiro.cuadHaciendoPunto = contentBossVampiro.Load<Texture2D>("Sombras/HaciendoPunto/CuadriculaPunto");
            bossVampiro.sombraVampiro.texBaseJugandoPelota = contentBossVampiro.Load<Texture2D>("Sombras/JugandoPelota/BaseSombraPelota");
            bossVampiro.sombraVampiro.cuadJugandoPelota = contentBossVampiro.Load<Texture2D>("Sombras/JugandoPelota/CuadriculaPelota");
            bossVampiro.sombraVampiro.texBasePeinandose = contentBossVampiro.Load<Texture2D>("Sombras/Peinandose/SombraPeinandoseBasee");
            bossVampiro.sombraVampiro.cuadBrazoPeinandose = contentBossVampiro.Load<Texture2D>("Sombras/Peinandose/CuadriculaBrazoSombraPeinandose");
            bossVampiro.sombraVampiro.framePeinadoseSpry = contentBossVampiro.Load<Texture2D>("Sombras/Peinandose/FrameEspraiSombraPeinandose");
            //* * * * SEGUNDA SOMBRA * * * * //

            bossVampiro.sombraVampiro.texSombraReposoBorde = contentBossVampiro.Load<Texture2D>("Sombras2/SombraReposoHuecos");
            // The second shadow set repeats the first set's asset names under Sombras2, into
            // fields ending in 2 or Borde.
            bossVampiro.sombraVampiro.cuadSombraCerilla2 = contentBossVampiro.Load<Texture2D>("Sombras2/CuadriculaSombraEncendiendoHuecos");
            bossVampiro.sombraVampiro.cuadSombraBailando2 = contentBossVampiro.Load<Texture2D>("Sombras2\\CuadriculaSombraBailandoHuecos");
            bossVampiro.sombraVampiro.cuadBaseAyuda2 = contentBossVampiro.Load<Texture2D>("Sombras2/Curando/CuadriculaBaseAyuda");
            bossVampiro.sombraVampiro.cuadBaseBrazosAyuda2 = contentBossVampiro.Load<Texture2D>("Sombras2/Curando/CuadriculaBrazosAyudando");
            bossVampiro.sombraVampiro.texpalangana2 = contentBossVampiro.Load<Texture2D>("Sombras2/Curando/Palangana");
            bossVampiro.sombraVampiro.texBaseHaciendoPunto2 = contentBossVampiro.Load<Texture2D>("Sombras2/HaciendoPunto/SombraBasePunto");
            bossVampiro.sombraVampiro.cuadHaciendoPunto2 = contentBossVampiro.Load<Texture2D>("Sombras2/HaciendoPunto/CuadriculaPunto");
            bossVampiro.sombraVampiro.texBaseJugandoPelota2 = contentBossVampiro.Load<Texture2D>("Sombras2/JugandoPelota/BaseSombraPelota");
            bossVampiro.sombraVampiro.cuadJugandoPelota2 = contentBossVampiro.Load<Texture2D>("Sombras2/JugandoPelota/CuadriculaPelota");
            bossVampiro.sombraVampiro.texBasePeinandose2 = contentBossVampiro.Load<Texture2D>("Sombras2/Peinandose/SombraPeinandoseBasee");
            bossVampiro.sombraVampiro.cuadBrazoPeinandose2 = contentBossVampiro.Load<Texture2D>("Sombras2/Peinandose/CuadriculaBrazoSombraPeinandose");
            bossVampiro.sombraVampiro.framePeinadoseSpry2 = contentBossVampiro.Load<Texture2D>("Sombras2/Peinandose/FrameEspraiSombraPeinandose");
        }
        public static void CargaContentMono(ref BossMonoBallesta bossMono)
        {
            // Every Mono asset except MonoDerrotado comes from the BossMonoBallesta folder.
            bossMono.cuadAlas = contentBossMono.Load<Texture2D>("BossMonoBallesta/CuadriculaAlas");
            bossMono.texBaseDragon = contentBossMono.Load<Texture2D>("BossMonoBallesta/BaseDragonBoss");
            bossMono.texFlecha = contentBossMono.Load<Texture2D>("BossMonoBallesta/FlechaMono");
            bossMono.TexFuegoDragon = contentBossMono.Load<Texture2D>("BossMonoBallesta/Fuego");

            // CuadriculaGatlingRecargando is loaded again for cuadGattlingAPintar below. Because
            // the manager caches by name, both fields hold the same Texture2D instance. BaseMono
            // is likewise shared by texBaseMonoAPintar and texBaseMonoNormal.
            bossMono.paquito.cuadGatlingAbajo = contentBossMono.Load<Texture2D>("BossMonoBallesta/CuadriculaGatlingRecargando");
            bossMono.paquito.cuadGatlingArriba = contentBossMono.Load<Texture2D>("BossMonoBallesta/CuadriculaGatlingDisparando");
            bossMono.paquito.cuadGattlingAPintar = contentBossMono.Load<Texture2D>("BossMonoBallesta/CuadriculaGatlingRecargando");
            bossMono.paquito.cuadMano = contentBossMono.Load<Texture2D>("BossMonoBallesta/CuadriculaBrazoMono");
            bossMono.paquito.texBaseMonoAPintar = contentBossMono.Load<Texture2D>("BossMonoBallesta/BaseMono");
            bossMono.paquito.texBaseMonoDisparando = contentBossMono.Load<Texture2D>("BossMonoBallesta/BaseMonoDisparando");
            bossMono.paquito.texBaseMonoNormal = contentBossMono.Load<Texture2D>("BossMonoBallesta/BaseMono");
            // Loaded from the content root, not from the BossMonoBallesta folder.
            bossMono.paquito.texDerrotado = contentBossMono.Load<Texture2D>("MonoDerrotado");
            bossMono.paquito.texParpadosMono = contentBossMono.Load<Texture2D>("BossMonoBallesta/PestaneoMono");

        }

        public static void CargaContentKendo(ref BossKendoGirls bossKendo)
        {
            // Momiji1 and Momiji2 get separate base, sword-strike and shuriken-throw textures.
            bossKendo.Momiji1.texMomiji = contentBossKendo.Load<Texture2D>("BossKendoGirls/BaseMomiji1");
            bossKendo.Momiji2.texMomiji = contentBossKendo.Load<Texture2D>("BossKendoGirls/BaseMomiji2");

            bossKendo.Momiji1.cuadEspadazo = contentBossKendo.Load<Texture2D>("BossKendoGirls/MomijiEspadazo");
            bossKendo.Momiji2.cuadEspadazo = contentBossKendo.Load<Texture2D>("BossKendoGirls/Momiji2Espadazo");

            bossKendo.texOndaEspadazo = contentBossKendo.Load<Texture2D>("BossKendoGirls/CuadriculaOnda");
            // Both Momiji objects get the same eye asset, so they share one cached Texture2D.
            bossKendo.Momiji1.cuadOjos = contentBossKendo.Load<Texture2D>("BossKendoGirls/CuadriculaPestaneoMomiji2");
            bossKendo.Momiji2.cuadOjos = contentBossKendo.Load<Texture2D>("BossKendoGirls/CuadriculaPestaneoMomiji2");

            bossKendo.Momiji1.cuadLanzaShuriken = contentBossKendo.Load<Texture2D>("BossKendoGirls/LanzamientoShuriken");
            bossKendo.Momiji2.cuadLanzaShuriken = contentBossKendo.Load<Texture2D>("BossKendoGirls/LanzamientoShuriken2");



            // Shared assets hang off bossKendo itself rather than off either Momiji.
            bossKendo.texShuriken = contentBossKendo.Load<Texture2D>("BossKendoGirls/Shuriken");
            bossKendo.agapitoCayendo = contentBossKendo.Load<Texture2D>("BossKendoGirls/AgapitoCayendo");
            bossKendo.agapitoCorriendo = contentBossKendo.Load<Texture2D>("BossKendoGirls/AgapitoCorriendo");
            bossKendo.agapitoAtrapando = contentBossKendo.Load<Texture2D>("BossKendoGirls/AgapitoAgarrao");
            bossKendo.cuadGatoSieso = contentBossKendo.Load<Texture2D>("BossKendoGirls/CuadriculaGatoOrigami");
            bossKendo.Momiji2.texMomijiDerrota = contentBossKendo.Load<Texture2D>("BossKendoGirls/Momiji2Derrotada");
            bossKendo.Momiji1.texMomijiDerrota = contentBossKendo.Load<Texture2D>("BossKendoGirls/Momiji1Derrotada");

        }
        public static void CargaContentFinal(ref BossFinal bossFinal)
        {
            // The egg shell pieces come first, then the paper body and the robot-hen parts.
            bossFinal.huevoCrisalida.texLadoIzq = contentBossFinal.Load<Texture2D>("FinalBoss/CascaronIzquierdo");
            bossFinal.huevoCrisalida.texLadoDrc = contentBossFinal.Load<Texture2D>("FinalBoss/CascaronDerecho");
            bossFinal.huevoCrisalida.texAbajo = contentBossFinal.Load<Texture2D>("FinalBoss/CascaronBajoLianas");

            bossFinal.gallinaRobot.texCabezaPapel = contentBossFinal.Load<Texture2D>("FinalBoss/CabezaPapel");
            bossFinal.gallinaRobot.texCuerpoPapelDrch = contentBossFinal.Load<Texture2D>("FinalBoss/CuerpoPapelDer");
            bossFinal.gallinaRobot.texCuerpoPapelIzq = contentBossFinal.Load<Texture2D>("FinalBoss/CuerpoPapelIzqu");
            bossFinal.gallinaRobot.texBrazoPapel = contentBossFinal.Load<Texture2D>("FinalBoss/BrazoPapel");


            bossFinal.gallinaRobot.cuadPataDrecha = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaPataDerecha");
            bossFinal.gallinaRobot.cuadPataIzq = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaPataIzquierda");
            bossFinal.gallinaRobot.cuadPapelPataIzq = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaPataIzquPapel");
            bossFinal.gallinaRobot.cuadPapelPataDrch = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaPataDerechaPapel");
            bossFinal.gallinaRobot.cuadFuegoPatas = contentBossFinal.Load<Texture2D>("FinalBoss/FuegoPatas");

            bossFinal.gallinaRobot.texBaseGallinaRobot = contentBossFinal.Load<Texture2D>("FinalBoss/BaseGallina");
            bossFinal.gallinaRobot.texBrazoRobot = contentBossFinal.Load<Texture2D>("FinalBoss/BrazoGallina");
            bossFinal.gallinaRobot.cuadPicoRobot = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaPico");
            bossFinal.gallinaRobot.cuadAbrirBrazos = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaAbrirHuevo");

            // The four gestorRayosFinalBoss textures must all be assigned before the
            // LlenaDicTexturasRayos call below.
            bossFinal.gestorRayosFinalBoss.cuadFulgorOjos = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaFulgorOjos");
            bossFinal.gestorRayosFinalBoss.cuadRayosDiagonal = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaRayoDiagonal");
            bossFinal.gestorRayosFinalBoss.cuadRayosRecto = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaRayoRecto");
            bossFinal.gestorRayosFinalBoss.cuadRayoIntermedio = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaRayoIntermedio");

            // Runs only after the four ray textures above are set; moving it earlier would run it
            // while those fields still hold their previous values.
            bossFinal.gestorRayosFinalBoss.LlenaDicTexturasRayos();

            bossFinal.gallinaRobot.cuadChispas = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaChispas");
            // Both meters load "FinalBoss/Medidor" from the same manager, so they share one
            // texture instance. The two rayoEstropeao objects below share CuadriculaExplosionRayo
            // the same way.
            bossFinal.gallinaRobot.medidorAtaquePatas.cuadMedidor = contentBossFinal.Load<Texture2D>("FinalBoss/Medidor");
            bossFinal.gallinaRobot.medidorRayos.cuadMedidor = contentBossFinal.Load<Texture2D>("FinalBoss/Medidor");

            bossFinal.gallinaRobot.cuadBombillas = contentBossFinal.Load<Texture2D>("FinalBoss/CuadBombillas");
            bossFinal.texMolinillo = contentBossFinal.Load<Texture2D>("FinalBoss/Molinillo");
            bossFinal.gallinaRobot.rayoEstropeao1.cuad = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaExplosionRayo");
            bossFinal.gallinaRobot.rayoEstropeao2.cuad = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaExplosionRayo");

            bossFinal.gallinaRobot.monitor.cuadMonitor = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaMonitor");

            bossFinal.cuadExplosion = contentBossFinal.Load<Texture2D>("FinalBoss/CuadriculaExplosiones");



        }

        /// <summary>
        /// Unloads all five boss managers, exactly as UnloadAll does, not only the spider's.
        /// </summary>
        public static void DescargaContentArana()
        {
            contentBossArana.Unload();
            contentBossVampiro.Unload();
            contentBossMono.Unload();
            contentBossKendo.Unload();
            contentBossFinal.Unload();
        }

    }
}

/*
 * Static audio front end: LoadContent opens the XACT engine and banks, CreateCues loads songs
 * through the game's content manager and fetches named cues, and the other methods play them.
 * Background songs go through MediaPlayer with repeat on, while effects are XACT cues from the
 * sound bank. Some methods fetch a fresh cue before each play, so the sound can fire again while
 * an earlier one is still sounding; others replay the cue fetched once in CreateCues. LoadContent
 * must run before CreateCues, since every GetCue call needs soundBank.
 */
#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

#endregion
namespace Chicken_Origami_Invaders
{
    public static class Music
    {
        static Boolean musicOn = false;
        
        static Song introTema, himno, fase1MusicCompleta, derrotaBoss, tutorialSong;
        /// <summary>
        /// Exposed through IntroFinishedStarting and set back to false by each CreateCues call.
        /// </summary>
        static bool introFinishedStarting = false;
        static float introSongVolume = 1f;
        /// <summary>
        /// The engine owns both banks; the wave bank holds the audio data that the sound bank's
        /// cues play.
        /// </summary>
        static AudioEngine audio;
        static WaveBank waveBank;
        static SoundBank soundBank;
      
        
        static int uniInc;
        
        /// <summary>
        /// Cue fields filled by CreateCues; the rest are declared at the bottom of the class.
        /// </summary>
        static Cue fase1Music, shootFlaco, shootOrigami, shootReverse, shootEnergia, bossIntro, frameHit, golpeBocirume, golpeMaldla, golpeCarcomax, 
            golpeGusano, primeraImpresion, isasi, choqueElectroChicken, nuke, golpeVenezia, golpeDeKarte, flechazoKarteFebrero, FX_LoseTheGame_A, FX_LoseTheGame_B, FX_Pow_Down, FX_WinTheGame3, FX_WinTheGame3ELipsis, voiceGranja, voiceTerminado, voiceTime, voiceLevel, voice3, voice2, voice1, cantina, fx_KarteFebreroPower, FX_BocirumePower1, changeSelection, acceptSelection, BombaSatoru, numerosReloj, bossFinalLooping,
           FX_PowUp1, FX_PowUp2, FX_PowUp3, FX_PowUp4;
        
        

        static SoundEffect fase1SoundEffect;

        /// <summary>
        /// Read-through to the fading flag on the game object, which CreateCues clears.
        /// </summary>
        public static bool FadingMusic
        {
            get { return GestorFlujoJuego.Instancia.DameJuego().fading; }
           
        }

        public static bool MusicOn
        {
            get { return musicOn; }
           
        }

       
        public static bool IntroFinishedStarting
        {
            get { return introFinishedStarting; }
            
        }

        /// <summary>
        /// Paths point at the built XACT project files under Content/Audio.
        /// </summary>
        public static void LoadContent()
        {
            uniInc = 0;
           
            audio = new AudioEngine("Content/Audio/ChickenMusic.xgs");
            waveBank = new WaveBank(audio, "Content/Audio/Wave Bank.xwb");
            soundBank = new SoundBank(audio, "Content/Audio/Sound Bank.xsb");
          
        }

        /// <summary>
        /// Sets the music player's gain to the player's master volume, clears fading, then loads
        /// songs and fetches every cue used by the play methods.
        /// </summary>
        public static void CreateCues()
        {
            GestorFlujoJuego.Instancia.DameJuego().musicPlayer.Gain = 1f;
            
            GestorFlujoJuego.Instancia.DameJuego().musicPlayer.Gain = DatosJugador.masterVolumen;
           
           
            GestorFlujoJuego.Instancia.DameJuego().fading = false;

            introFinishedStarting = false;
          
            

            // Only a NullReferenceException is caught: its message is printed and any cue after
            // the failing line stays unassigned.
            try
            {
                
                // Songs are loaded through the content pipeline and later played by MediaPlayer,
                // not XACT.
                derrotaBoss = GestorFlujoJuego.Instancia.DameJuego().Content.Load<Song>("Audio/Musica/20.mp3");
                tutorialSong = GestorFlujoJuego.Instancia.DameJuego().Content.Load<Song>("Audio/Musica/21.mp3");

                 introTema = GestorFlujoJuego.Instancia.DameJuego().Content.Load<Song>("Audio/Musica/teknikoLoving.mp3");

                 himno = GestorFlujoJuego.Instancia.DameJuego().Content.Load<Song>("Audio/Musica/18.mp3");

                fase1SoundEffect = GestorFlujoJuego.Instancia.DameJuego().Content.Load<SoundEffect>("Audio/Musica/1");
                
                Music.fase1MusicCompleta = GestorFlujoJuego.Instancia.DameJuego().Content.Load<Song>("Audio/Musica/0001");

                // Names must match cue names in the sound bank.
                fase1Music = soundBank.GetCue("MusicFase1Completdd");
                frameHit = soundBank.GetCue("frameHitEffect");
                bossIntro = soundBank.GetCue("bossIntro");
          
                shootFlaco = soundBank.GetCue("shootFlaco");
                shootOrigami = soundBank.GetCue("shootOrigami");
                shootReverse = soundBank.GetCue("shootReverse");
                shootEnergia = soundBank.GetCue("specialEnergy2");
                golpeBocirume = soundBank.GetCue("hitBocirume");
                golpeMaldla = soundBank.GetCue("hitMaldla");
                golpeCarcomax = soundBank.GetCue("hitCarcomax1");
                golpeGusano = soundBank.GetCue("hitGusano");
                nuke = soundBank.GetCue("hitEnemigoNuclear");
                golpeVenezia = soundBank.GetCue("hitVenezia1xsb");
                fx_KarteFebreroPower = soundBank.GetCue("KarteFebreroPower");
                golpeDeKarte = soundBank.GetCue("hitKarte");
                FX_LoseTheGame_A = soundBank.GetCue("FX_LoseTheGame_A");
                FX_LoseTheGame_B = soundBank.GetCue("FX_LoseTheGame_B");
                FX_WinTheGame3 = soundBank.GetCue("FX_WinTheGame3");

                FX_PowUp1 = soundBank.GetCue("FX_PowUp1");
                FX_PowUp2 = soundBank.GetCue("FX_PowUp2");
                FX_PowUp3 = soundBank.GetCue("FX_PowUp3");
                FX_PowUp4 = soundBank.GetCue("FX_PowUp4");

                FX_Pow_Down = soundBank.GetCue("FX_Pow_Down");
                flechazoKarteFebrero = soundBank.GetCue("flechazoKarteFebrero");
                enemyShootNuclear = soundBank.GetCue("energiaGranadaNuclear");
                energiaNube = soundBank.GetCue("energiaHielo");
                touchPOW = soundBank.GetCue("touchPOW");
                Grito = soundBank.GetCue("Grito2");
                golpeChickenSinProteccion = soundBank.GetCue("golpeChickenSinProteccion2");
                negation = soundBank.GetCue("negation");
                negation2 = soundBank.GetCue("negation2");
                voiceGranja = soundBank.GetCue("voiceGranja");
                voiceTerminado = soundBank.GetCue("voiceTerminado");
                voiceTime = soundBank.GetCue("voiceTime");
                voiceLevel = soundBank.GetCue("voiceLevel");
                voice3 = soundBank.GetCue("v3");
                voice2 = soundBank.GetCue("v2");
                changeSelection = soundBank.GetCue("changeSelection");
                acceptSelection = soundBank.GetCue("acceptSelection");

                BombaSatoru = soundBank.GetCue("BombaSatoru");
                voice1 = soundBank.GetCue("v1");
                cantina = soundBank.GetCue("cantina");
                primeraImpresion = soundBank.GetCue("primeraImpresion");
                isasi = soundBank.GetCue("isasi");
                choqueElectroChicken = soundBank.GetCue("choqueElectro");
                FX_BocirumePower1 = soundBank.GetCue("FX_BocirumePower1");

                numerosReloj = soundBank.GetCue("numerosReloj");
                bossFinalLooping = soundBank.GetCue("bossfinalmayor3_Looping");

            }
            catch (NullReferenceException e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Also played by GestorPOW.ReseteaCounterHit on a miss.
        /// </summary>
        public static void FX_PowDown()
        {
            FX_Pow_Down.Play();
        }

        public static void FX_LoseTheGame()
        {
            FX_LoseTheGame_A.Play();
            FX_LoseTheGame_B.Play();
        }
        public static void FX_BocirumePower()
        {
            FX_BocirumePower1.Play();
        }
        public static void FX_FlechazoPocho()
        {
            flechazoKarteFebrero.Play();
        }

        public static void FX_WinTheGame()
        {
            FX_WinTheGame3.Play();
        }

        /// <summary>
        /// Plays the same cue as FX_PowDown.
        /// </summary>
        public static void FX_BocirumePow2()
        {
            FX_Pow_Down.Play();
        }

        /// <summary>
        /// Restarts the stage music: the current cue is stopped immediately and replaced by a fresh
        /// one, and its Track variable is set to 1 right after Play.
        /// </summary>
        public static void firstBossTheme()
        {
            fase1Music.Stop(AudioStopOptions.Immediate); 
            
            fase1Music = soundBank.GetCue("MusicFase1Completdd");

            fase1Music.Play();

            fase1Music.SetVariable("Track", 1);
        }

        /// <summary>
        /// Songs loop until another Play or StopSound replaces them.
        /// </summary>
        public static void playBackGround2()
        {
            MediaPlayer.Play(derrotaBoss);
            MediaPlayer.IsRepeating = true;
        }


        public static void NumerosReloj()
        {
            numerosReloj.Play();
        }

        public static void VoiceGranja()
        {
            voiceGranja.Play();
        }

        public static void TutorialSong()
        {
            MediaPlayer.Play(tutorialSong);
            MediaPlayer.IsRepeating = true;
        }

        public static void voceTerminado()
        {
            voiceTerminado.Play();
        }

        public static void voceTime()
        {
            voiceTime.Play();
        }

        public static void voceLevel()
        {
            voiceLevel.Play();
        }

        public static void voce3()
        {
            voice3.Play();
        }
        public static void voce2()
        {
            voice2.Play();
        }

        public static void acceptSelect()
        {
            acceptSelection.Play();
        }

        /// <summary>
        /// Fetching anew lets fast menu scrolling overlap clicks instead of reusing one cue.
        /// </summary>
        public static void PlayChangeSelecT()
        {
            changeSelection = soundBank.GetCue("changeSelection");
            changeSelection.Play();
        }

        public static void voce1()
        {
            voice1.Play();
        }

        public static void playBackground()
        {
           
           
                MediaPlayer.Play(introTema);
                MediaPlayer.IsRepeating = true;
            
           
           
           
           
                
        }

        public static void playHimno()
        {
            MediaPlayer.Play(himno);
            MediaPlayer.IsRepeating = true;
        }

        /// <summary>
        /// Stops only MediaPlayer songs; XACT cues keep playing.
        /// </summary>
        public static void StopSound()
        {
            MediaPlayer.Stop();
        }

        /// <summary>
        /// Shots can fire rapidly, so each plays on its own freshly fetched cue.
        /// </summary>
        public static void shootPlaySound()
        {
            shootFlaco = soundBank.GetCue("shootFlaco");
            shootFlaco.Play();
        }

        public static void shootOriSound()
        {
            shootOrigami = soundBank.GetCue("shootOrigami");
            shootOrigami.Play();
        }

        public static void shootrevSound()
        {
            shootReverse = soundBank.GetCue("shootReverse");
            shootReverse.Play();
        }

        /// <summary>
        /// Called by GestorPOW when a bar fills; levels 1 to 4 each get a fresh cue, and any other
        /// value plays nothing.
        /// </summary>
        public static void FX_PowUp(int nivelDestino) { 
        
            switch (nivelDestino) {
                case 1:
                    FX_PowUp1 = soundBank.GetCue("FX_PowUp1");
                    FX_PowUp1.Play();
                    break;
                case 2:
                    FX_PowUp2 = soundBank.GetCue("FX_PowUp2");
                    FX_PowUp2.Play();
                    break;
                case 3:
                    FX_PowUp3 = soundBank.GetCue("FX_PowUp3");
                    FX_PowUp3.Play();
                    break;
                case 4:
                    FX_PowUp4 = soundBank.GetCue("FX_PowUp4");
                    FX_PowUp4.Play();
                    break;
            }
        }

        public static void shootenergiaSound()
        {
            shootEnergia = soundBank.GetCue("specialEnergy2");
            shootEnergia.Play();
        }

        /// <summary>
        /// The collision sounds from here down replay the single cue fetched in CreateCues.
        /// </summary>
        public static void NukeColision()
        {
            nuke.Play();
        }

        public static void BocirumeColision()
        {
            golpeBocirume.Play();
        }

        public static void MaldlaColision()
        {
            golpeMaldla.Play();
        }
        public static void CarcomaxColision()
        {
            golpeCarcomax.Play();
        }
        public static void GusanohitSound()
        {
            golpeGusano.Play();
        }
        public static void VeneziaColision()
        {
            golpeVenezia.Play();
        }

        public static void KarteColision()
        {
            golpeDeKarte.Play();
        }

        /// <summary>
        /// Frame hits refetch like the shot sounds so repeated hits can overlap.
        /// </summary>
        public static void frameHitSound()
        {
            frameHit = soundBank.GetCue("frameHitEffect");
            frameHit.Play();
        }

        public static void cantinaSound()
        {
            cantina.Play();
        }
        public static void PrimeraImpresionSound()
        {
            primeraImpresion.Play();
        }

        public static void choqueElectroChickne()
        {
            choqueElectroChicken.Play();
        }

        public static void IsasiImpresionSound()
        {
            isasi.Play();
        }
        public static void FX_BeamEnergy()
        {
            BombaSatoru.Play();
        }
        public static void bossintroSound()
        {
            bossIntro.Play();
        }
        public static void bossFinalLoopingSound()
        {
            bossFinalLooping.Play();
        }

        public static void FX_KarteFebreroPower()
        {
            fx_KarteFebreroPower.Play();
        }

       



        /// <summary>
        /// The methods below use the cues declared at the end of the class.
        /// </summary>
        public static void POWSONIDO()
        {
            touchPOW.Play();
        }

        public static void GRITOSOUND()
        {
            Grito.Play();
        }

        public static void BOSSCHICKENDAMAGED()
        {
            golpeChickenSinProteccion.Play();
        }

        public static void Negacion1()
        {
            negation.Play();
        }

        public static void Negacion2()
        {
            negation2.Play();
        }

        public static void BoomGranadaNuclear()
        {
            enemyShootNuclear.Play();
        }

        public static void EnergiaPowerNubeAlShoot()
        {
            energiaNube.Play();
        }

        /// <summary>
        /// Filled in CreateCues with the other cues.
        /// </summary>
        static Cue enemyShootNuclear, energiaNube, touchPOW, Grito, golpeChickenSinProteccion, negation, negation2;
    }
}

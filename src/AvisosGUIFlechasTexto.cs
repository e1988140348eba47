/*
 * Drives the game's on-screen notices: fading arrows and short texts for a gained life, an
 * unlocked pow, a new wave, honey reloads, origami strength and statues, plus the pow button hint.
 * Game code arms a notice through the Activa, Avisa and OrigamisUP methods, which reset its
 * position, alpha and text in shared static fields. Update advances every timer and animation from
 * the GameTime and switches notices off when they expire. Draw and DrawBotonXUsaPow then paint
 * whatever is still flagged active. Short-lived arrows from AnadeFlechaRecompensa and paper puffs
 * from PopDownAnimacion live in lists that Update and Draw walk.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace Chicken_Origami_Invaders
{
    static class AvisosGUIFlechasTexto
    {
        /// <summary>
        /// Live position of the life arrow; ActivaVida and VidasExtra copy posFlechaIniVidas into
        /// it, then Update moves it up 2 px per step.
        /// </summary>
        static Vector2 posFlechaVidas = new Vector2(852, 70);
        static bool activoVidas = false;
        /// <summary>
        /// Built by ActivaPow, e.g. "Pow 3 unlocked!".
        /// </summary>
        static string textoPowUnlocked = "";
        static Vector2 posFlechaPow = new Vector2(900, 670);
        static Vector2 posFlechaMielitos = new Vector2(125, 650);
        static Vector2 posFlechaWave = new Vector2(310, 90);
        static bool activoPow = false;
        static bool activoWave = false;
        static bool activoMielitos = false;
        /// <summary>
        /// Per-notice millisecond accumulators that pace each arrow step against fps.
        /// </summary>
        static int incrAlternanciaPow = 0;
        static int incrAlternanciaVida = 0;
        static int incrAlternanciaWave = 0;
        static int incrAlternanciaMielitos = 0;

        /// <summary>
        /// Arrow alpha per notice, set to 255 when armed and lowered by 2 per step down to 0;
        /// passed as the alpha of the draw colour.
        /// </summary>
        static int transparenciaflechaPow = 255;
        static int transparenciaflechaVida = 255;
        static int transparenciaflechaWave = 255;
        static int transparenciaflechaMielitos = 255;
        /// <summary>
        /// Per-notice lifetime accumulators; at 2000 ms the notice switches off.
        /// </summary>
        static int incrAlternanciaPow_Tiempo = 0;
        static int incrAlternanciaVida_Tiempo = 0;
        static int incrAlternanciaWave_Tiempo = 0;
        static int incrAlternanciaMielitos_Tiempo = 0;

        /// <summary>
        /// Used as a millisecond threshold, not a frame rate: an arrow step happens once more than
        /// 10 ms have built up, and the strength text steps after 100 / fps = 10 ms.
        /// </summary>
        static int fps = 10;

        /// <summary>
        /// Start positions copied into the live positions on each activation; Vector2 is a struct,
        /// so the live copy moves without changing these.
        /// </summary>
        static Vector2 posFlechaIniVidas = new Vector2(852, 100);
        static Vector2 posFlechaIniPow3 = new Vector2(1040, 710);
        static Vector2 posFlechaIniPow4 = new Vector2(1073, 710);
        static Vector2 posFlechaIniMielitos = new Vector2(125, 650);
        static Vector2 posFlechaIniWave = new Vector2(250, 95);
        /// <summary>
        /// The honey notice keeps separate flags for its text and its arrow, so the "box full" case
        /// can show text alone.
        /// </summary>
        static bool activomielitosTexto = false;
        static bool activoMielitosFlecha = false;
        /// <summary>
        /// Current Y of the strength text, reset to posYTextoFuerzaInicial by OrigamisUP and
        /// lowered by Update until it reaches -400.
        /// </summary>
        static float posYTextoFuerza = 220;
        static float posYTextoFuerzaInicial = 220;
        /// <summary>
        /// Armed by OrigamisUP; Update turns it into banderaTextoFuerza only once origamis are
        /// being made.
        /// </summary>
        static bool avisaFuerzaOrigamis = false;
        static int incrFuerzaOrigamis = 0;
        static string textoVidas1;
        static string textoVidas2;
        static string textoVidas3 = "";
        /// <summary>
        /// Lines shown for a single extra starting life; for other counts ActivaVida builds the
        /// second and third lines itself.
        /// </summary>
        static string textoVidas1EX = "Now you start";
        static string textoVidas2EX = "with one more";
        static string textoVidas3EX = "life :)";
        static string textoVida2Up = "  one up!!!";
        static string textoMielitos1 = "";
        static string textoMielitos2 = "";
        static string textoFuerzaMielitos = "";
        /// <summary>
        /// Prefix of the strength text; OrigamisUP appends one '+' per strength point.
        /// </summary>
        static string textoFuerzaStatico = "Origami  strength ";
        static bool banderaTextoFuerza = false;
        static string textoInfoEstatuas = "";

        /// <summary>
        /// Statue text slide state: it rises from posY_textoStatuas 780 by movimientoTextoStatuas
        /// per update, holds at 670 for tiempoParabajartextoStatuas, then sinks back.
        /// </summary>
        static bool informandostatuas = false;
        static int movimientoTextoStatuas = -2;
        static bool esperandoABajarTextostatuas = false;
        static int increaseEsperandoBajartextoStatuas = 0;
        /// <summary>
        /// Hold time at the top, in milliseconds.
        /// </summary>
        static int tiempoParabajartextoStatuas = 1500;
        static int posY_textoStatuas = 780;
        
        /// <summary>
        /// The statue slide moves a fixed amount per call, while the arrows, the strength text and
        /// the pow hint are paced by elapsed milliseconds from gameTime.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            //if esta informando del estatua
            if (informandostatuas)
            {
                // Serves both the rising and the sinking phase; only the sign of
                // movimientoTextoStatuas differs.
                if (!esperandoABajarTextostatuas) //si ya ha llegado al area visible
                    {
                        posY_textoStatuas += movimientoTextoStatuas;

                        // Going up by 2 from 780 the text passes 670 on the 56th call (668), is
                        // clamped to 670, and the step flips to +2 so the next movement goes down.
                        if (posY_textoStatuas < 670)
                        {
                            posY_textoStatuas = 670;
                            movimientoTextoStatuas *= -1;

                            esperandoABajarTextostatuas = true;
                        }

                        // Only reachable while sinking after the hold; past 800 the notice ends
                        // and Y is reset for the next AvisaEstatuas.
                        if (posY_textoStatuas > 800)
                        {
                            informandostatuas = false;
                            posY_textoStatuas = 780;
                        }
                    }
                else //si estaba subiendo y se esta espeando a bajar 
                    {
                        increaseEsperandoBajartextoStatuas += gameTime.ElapsedGameTime.Milliseconds;
                        
                        // After 1500 ms at the top the hold ends and the branch above, now with a
                        // positive step, carries the text down.
                        if (increaseEsperandoBajartextoStatuas >= tiempoParabajartextoStatuas)
                        {
                            increaseEsperandoBajartextoStatuas = 0;
                            
                            esperandoABajarTextostatuas = false;
                        }
                    }
                
            }

            // avisaordenesO
            if (avisaFuerzaOrigamis && Posiciones.EstanHaciendoOrigamis)
            {
                // The strength notice waits here until Posiciones.EstanHaciendoOrigamis is true,
                // so it appears during origami making rather than when OrigamisUP is called.
                avisaFuerzaOrigamis = false;
                banderaTextoFuerza = true;
            }

            //texto que sale de la caja , avisando que la caja es mucho + fuerte
            if (banderaTextoFuerza)
            {
                incrFuerzaOrigamis += gameTime.ElapsedGameTime.Milliseconds;

                // The remainder beyond 10 ms is dropped on reset, so at most one pixel is moved
                // per call; going from 220 to -400 takes 620 steps.
                if (incrFuerzaOrigamis >= 100 / fps)
                {
                    incrFuerzaOrigamis = 0;
                    posYTextoFuerza--;

                    if (posYTextoFuerza <= -400)
                    {
                        banderaTextoFuerza = false;
                    }
                }
            }

            //animaciones 
            if (avisaUsarPow)
            {
                //info que avisa que esta activo Usas pow
                increaseTiempoAvisandoUSAPOW += gameTime.ElapsedGameTime.Milliseconds;
                // The pow hint lasts 4000 ms unless AnulaAvisaUsarPow clears it first.
                if (increaseTiempoAvisandoUSAPOW > TiempoAvisandoUSAPOW)
                {
                    increaseTiempoAvisandoUSAPOW = 0;
                    avisaUsarPow = false;
                }

                //estrella boss
                contadorEstrellaBTNazul++;
                // Counted per call, not per millisecond: the sign of invertidorStrella flips every
                // 21 calls and is handed to the button painter.
                if (contadorEstrellaBTNazul > 20)
                {
                    contadorEstrellaBTNazul = 0;
                    invertidorStrella *= -1;
                }

                //boton pow azul
                increseTiempoBotonAzulhundiendose += gameTime.ElapsedGameTime.Milliseconds;
                // Every 24 ms the button frame advances, wrapping to 0 after the ninth rectangle.
                if (increseTiempoBotonAzulhundiendose >= FPS_TiempobotnAzul)
                {
                    increseTiempoBotonAzulhundiendose = 0;
                    contadorArrayBotonAzul++;
                    if (contadorArrayBotonAzul >= arrayRectangulosBTNAzul.Length)
                        contadorArrayBotonAzul = 0;
                }
            }

            // Dead arrows are gathered in listaFlechasEliminar and removed after the loop, because
            // removing from a List while a foreach walks it throws InvalidOperationException.
            foreach (FlechaAviso f in listaFlechas)
            {
                f.Update(gameTime);
                if (!f.vivo)
                {
                    listaFlechasEliminar.Add(f);
                }
            }

            foreach (FlechaAviso f in listaFlechasEliminar)
            {
                listaFlechas.Remove(f);
            }

            // Cleared so the next call does not try to remove the same arrows again.
            listaFlechasEliminar.Clear();




            foreach (PopDownPapel p in listaPopDown)
            {
                p.Update(gameTime);
            }



            // The pow, life and wave arrows share one pattern: each step (more than fps ms) lowers
            // alpha by 2 and raises the arrow 2 px, so reaching alpha 0 takes 128 steps, and after
            // 2000 ms of lifetime the notice turns off.
            if (activoPow)
            {
                
                //flecha alternancia
                incrAlternanciaPow += gameTime.ElapsedGameTime.Milliseconds;

                if (incrAlternanciaPow > fps)
                {
                    incrAlternanciaPow = 0;


                    transparenciaflechaPow -= 2;
                    if (transparenciaflechaPow <= 0) //si es 0 dejamos de subirla
                        transparenciaflechaPow = 0;

                    posFlechaPow.Y -= 2;
                }

                //flecha ALIEN XD
                incrAlternanciaPow_Tiempo += gameTime.ElapsedGameTime.Milliseconds;

                // The lifetime accumulator is only reset here, so calling ActivaPow again while
                // the notice runs restores alpha and position but keeps the time already counted.
                if (incrAlternanciaPow_Tiempo >= 2000)
                {
                    incrAlternanciaPow_Tiempo = 0;
                    activoPow = false;
                }
            }

            if (activoVidas)
            {
                //flecha alternancia
                incrAlternanciaVida += gameTime.ElapsedGameTime.Milliseconds;

                if (incrAlternanciaVida > fps)
                {
                    incrAlternanciaVida = 0;


                    transparenciaflechaVida -= 2;
                    if (transparenciaflechaVida <= 0) //si es 0 dejamos de subirla
                        transparenciaflechaVida = 0;

                    posFlechaVidas.Y -= 2;

                }

                //flecha ALIEN XD
                incrAlternanciaVida_Tiempo += gameTime.ElapsedGameTime.Milliseconds;

                if (incrAlternanciaVida_Tiempo >= 2000)
                {
                    incrAlternanciaVida_Tiempo = 0;
                    activoVidas = false;
                }
            }

            if (activoWave)
            {
                //flecha alternancia
                incrAlternanciaWave += gameTime.ElapsedGameTime.Milliseconds;

                if (incrAlternanciaWave > fps)
                {
                    incrAlternanciaWave = 0;


                    transparenciaflechaWave -= 2;
                    if (transparenciaflechaWave <= 0) //si es 0 dejamos de subirla
                        transparenciaflechaWave = 0;

                    posFlechaWave.Y -= 2;
                }

                //flecha ALIEN XD
                incrAlternanciaWave_Tiempo += gameTime.ElapsedGameTime.Milliseconds;

                if (incrAlternanciaWave_Tiempo >= 2000)
                {
                    incrAlternanciaWave_Tiempo = 0;
                    activoWave = false;
                }
            }

            // The arrow moves only while activoMielitosFlecha is set, but the 2000 ms lifetime
            // runs on activomielitosTexto, which ActivaMielitos sets in both of its cases.
            if (activoMielitos)
            {
                if (activoMielitosFlecha)
                {
                    //flecha alternancia
                    incrAlternanciaMielitos += gameTime.ElapsedGameTime.Milliseconds;

                    if (incrAlternanciaMielitos > fps)
                    {
                        incrAlternanciaMielitos = 0;


                        transparenciaflechaMielitos -= 2;
                        if (transparenciaflechaMielitos <= 0) //si es 0 dejamos de subirla
                            transparenciaflechaMielitos = 0;

                        posFlechaMielitos.Y -= 2;


                    }
                }

                if (activomielitosTexto)
                {

                    //flecha ALIEN XD
                    incrAlternanciaMielitos_Tiempo += gameTime.ElapsedGameTime.Milliseconds;

                    if (incrAlternanciaMielitos_Tiempo >= 2000)
                    {
                        incrAlternanciaMielitos_Tiempo = 0;
                        // Expiry clears all three honey flags, so a later ActivaMielitos starts
                        // from a known state.
                        activoMielitos = false;
                        activomielitosTexto = false;
                        activoMielitosFlecha = false;
                    }
                }
            }
        }

            /// <summary>
            /// Paints the pow button hint while avisaUsarPow is set and no boss fight is on, using
            /// the frame and star sign kept by Update. After more than 10 combined uses of pow 1
            /// and pow 2 it sits at Posiciones.posPOW offset by (75, -150); otherwise at the fixed
            /// point (560, 560).
            /// </summary>
            public static void DrawBotonXUsaPow(SpriteBatch spriteBatch)
            {
                if (avisaUsarPow && !Posiciones.EstamosEnBoss)
                {
                    if (DatosJugador.pow1Veces + DatosJugador.pow2Veces > 10)
                        Botones.PintaBotonAzulUsaPOW(spriteBatch, invertidorStrella, arrayRectangulosBTNAzul[contadorArrayBotonAzul], Posiciones.posPOW + new Vector2(75, -150));
                    else
                        Botones.PintaBotonAzulUsaPOW(spriteBatch, invertidorStrella, arrayRectangulosBTNAzul[contadorArrayBotonAzul], new Vector2(560, 560));
                   

                }

            }

        /// <summary>
        /// Arrows use texFlecha flipped vertically with their own alpha; the paper puffs use
        /// cuadPopDown as their sprite strip.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch, Texture2D texFlecha,Texture2D cuadPopDown)
        {

            if (activoVidas)
            {
                spriteBatch.Draw(texFlecha, posFlechaVidas, null, new Color((int)(Color.White.R), (int)(Color.White.G), (int)(Color.White.B),
                         // al ponerle transparencia al color, ya no haría falta flecha oscura o trasparente
                         //--> al poner el último valor transparent
                     transparenciaflechaVida), 0, new Vector2(0, 0), 1, SpriteEffects.FlipVertically, 1);
                MiDrawString.DrawString(spriteBatch, textoVidas1, new Vector2(920, 77), 20, 0.45f, Color.White, 0);                
                MiDrawString.DrawString(spriteBatch, textoVidas2, new Vector2(920, 107), 20, 0.45f, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, textoVidas3, new Vector2(920, 137), 20, 0.45f, Color.White, 0);
            }
            if (activoPow)
            {
                spriteBatch.Draw(texFlecha, posFlechaPow, null,
                            new Color((int)(Color.White.R), (int)(Color.White.G), (int)(Color.White.B),
                            transparenciaflechaPow), 0, new Vector2(0, 0), 1, SpriteEffects.FlipVertically, 1);
                MiDrawString.DrawStringAzul(spriteBatch, textoPowUnlocked, new Vector2(910, 550), 20, 0.45f, Color.White, 0);
            }

            if (banderaTextoFuerza)
            {
                // Centred on x = 640 by subtracting half the width MiDrawString.LargoCadena
                // reports for the same size 30 and scale 0.6.
                MiDrawString.DrawString(spriteBatch, textoFuerzaMielitos, new Vector2(640 - (MiDrawString.LargoCadena(textoFuerzaMielitos, 30, .6f) / 2), posYTextoFuerza), 30, 0.6f, Color.White, 0);
            }
            if (activoMielitos)
            {
                // In the "box full" case ActivaMielitos does not set activoMielitosFlecha, so only
                // the text is drawn.
                if(activoMielitosFlecha)
                    spriteBatch.Draw(texFlecha, posFlechaMielitos, null,
                            new Color((int)(Color.White.R), (int)(Color.White.G), (int)(Color.White.B),
                            transparenciaflechaMielitos), 0, new Vector2(0, 0), 1, SpriteEffects.FlipVertically, 1);
                if (activomielitosTexto)
                {
                    MiDrawString.DrawStringAzul(spriteBatch, textoMielitos1, new Vector2(210 + 20, 540), 20, 0.45f, Color.White, 0);
                    MiDrawString.DrawStringAzul(spriteBatch, textoMielitos2, new Vector2(210 + 20, 570), 20, 0.45f, Color.White, 0);
                }

            }

            if (activoWave)
            {
                spriteBatch.Draw(texFlecha, posFlechaWave, null,
                            new Color((int)(Color.White.R), (int)(Color.White.G), (int)(Color.White.B),
                            transparenciaflechaWave), 0, new Vector2(0, 0), 1, SpriteEffects.FlipVertically, 1);
            }


            foreach (FlechaAviso f in listaFlechas)
            {
                f.Draw(spriteBatch,texFlecha);
            }

            foreach (PopDownPapel p in listaPopDown)
            {
                p.Draw(spriteBatch, cuadPopDown);
            }


            // Same centring as the strength text, with size 25 and scale 0.5.
            if (informandostatuas)
            {
                MiDrawString.DrawStringAzul(spriteBatch, textoInfoEstatuas, new Vector2(640 - (MiDrawString.LargoCadena(textoInfoEstatuas, 25, .5f) / 2), posY_textoStatuas), 25, 0.5f, Color.White, 0);
            }
        } // ACABA DRAW



        /// <summary>
        /// Paints only the reward arrows, taking the texture from Disfraces.texFlecha instead of a
        /// parameter.
        /// </summary>
        public static void DrawFlechas(SpriteBatch spriteBatch) // este Draw se hace antes, asi las flechas que salen con la caja caen encima
        {

            foreach (FlechaAviso f in listaFlechas)
            {
                f.Draw(spriteBatch, Disfraces.texFlecha);
            }
        }


        /// <summary>
        /// Adds a short-lived rising arrow; Update removes it once FlechaAviso sets vivo to false.
        /// </summary>
        public static void AnadeFlechaRecompensa(Vector2 pos)
        {
            listaFlechas.Add(new FlechaAviso(pos));
        }

        /// <summary>
        /// Any level other than 10 is reported as pow 4; nivel 10 gives "Pow 3 unlocked!" with the
        /// arrow starting at posFlechaIniPow3.
        /// </summary>
        public static void ActivaPow(int nivel)
        {
            transparenciaflechaPow = 255;
            activoPow = true;
            string s = "";

            if (nivel == 10)
            {
                posFlechaPow = posFlechaIniPow3;
                s = " 3 ";

            }
            else
            {
                posFlechaPow = posFlechaIniPow4;
                s = " 4 ";
            }

            textoPowUnlocked = "Pow" + s + "unlocked!";
        }

        static int invertidorStrella = 1; 
        
        /// <summary>
        /// Plays the one-up sound and restarts the life arrow; vidas 1 gives "with one more" /
        /// "life :)", while vidas 3 gives "with 3 more" / "lifes :)".
        /// </summary>
        internal static void ActivaVida(int vidas)
        {
            Music.FX_OneUP();
            activoVidas = true;
            transparenciaflechaVida = 255;
            posFlechaVidas = posFlechaIniVidas;
            textoVidas1 = textoVidas1EX;

            if (vidas == 1)
            {
                textoVidas2 = textoVidas2EX;
                textoVidas3 = textoVidas3EX;
            }
            else
            {
                textoVidas2 = "with " + vidas + " more"; 
                textoVidas3 = "lifes :)";
            }

           
            
        }

        /// <summary>
        /// Shows only the wave arrow; no text belongs to this notice.
        /// </summary>
        internal static void Activawave()
        {
            activoWave = true;
            transparenciaflechaWave = 255;
            posFlechaWave = posFlechaIniWave;
        }

        /// <summary>
        /// lleno true shows "the box is full of honeys" without touching the arrow; false shows the
        /// reload text and restarts the arrow at full alpha from posFlechaIniMielitos.
        /// </summary>
        internal static void ActivaMielitos(bool lleno)
        {            
            activoMielitos = true;

            if (lleno)
            {
                textoMielitos1 = "the box is";
                textoMielitos2 = "full of honeys";
                activomielitosTexto = true;
            }
            else
            {
                textoMielitos1 = "More Honeys";
                textoMielitos2 = "Faster reloads!";                
                activoMielitosFlecha = true;
                activomielitosTexto = true;

                transparenciaflechaMielitos = 255;
                posFlechaMielitos = posFlechaIniMielitos;
            }
            
        }

        /// <summary>
        /// Adds a paper puff animation at pos; constructing it also plays its sound.
        /// </summary>
        internal static void PopDownAnimacion(Vector2 pos)
        {
            listaPopDown.Add(new PopDownPapel(pos));
        }

        static List<FlechaAviso> listaFlechas = new List<FlechaAviso>();
        /// <summary>
        /// Scratch list used only inside Update to defer removals.
        /// </summary>
        static List<FlechaAviso> listaFlechasEliminar = new List<FlechaAviso>();
        static List<PopDownPapel> listaPopDown = new List<PopDownPapel>();

        static bool avisaUsarPow = false;



        static int increaseTiempoAvisandoUSAPOW = 0;
        /// <summary>
        /// Milliseconds the pow hint stays on.
        /// </summary>
        static int TiempoAvisandoUSAPOW = 4000;

        internal static void AvisaUsarPow()
        {
            avisaUsarPow = true;
        }

        /// <summary>
        /// Stops the hint and clears its timer, so the next AvisaUsarPow gets the full 4000 ms.
        /// </summary>
        internal static void AnulaAvisaUsarPow()
        {
            avisaUsarPow = false;
            increaseTiempoAvisandoUSAPOW = 0;
        }

        /// <summary>
        /// A one-up shown as a single middle line "  one up!!!", with the same sound and arrow
        /// restart as ActivaVida.
        /// </summary>
        internal static void VidasExtra()
        {
            Music.FX_OneUP();
            transparenciaflechaVida = 255;
            posFlechaVidas = posFlechaIniVidas;
            activoVidas = true;
            textoVidas1 = "";

            textoVidas2 =  textoVida2Up;

            textoVidas3 = "";
        }

        public static void ResetNewGame()
        {
            textoFuerzaMielitos = "";
        }

        /// <summary>
        /// For example, fuerzaOrigamis 3 gives "Origami  strength +++"; zero or a negative value
        /// adds nothing. Y is reset and the notice armed, but Update delays showing it.
        /// </summary>
        internal static void OrigamisUP(int fuerzaOrigamis)
        {
            textoFuerzaMielitos = textoFuerzaStatico;

            for (int i = 0; i < fuerzaOrigamis; i++)
            {
                textoFuerzaMielitos += "+";
            }

            avisaFuerzaOrigamis = true;
            posYTextoFuerza = posYTextoFuerzaInicial;
        }



        #region estatuas
        static int increseTiempoBotonAzulhundiendose = 0;
        /// <summary>
        /// Milliseconds per button frame.
        /// </summary>
        static int FPS_TiempobotnAzul = 24;
        static int contadorArrayBotonAzul = 0;
        static int altoanchobotonazul = 160;

        /// <summary>
        /// Frames of a 160×160 horizontal strip; the first four columns play once and the fourth is
        /// repeated six times, so the button holds that frame for most of the nine-frame cycle.
        /// </summary>
        static Rectangle[] arrayRectangulosBTNAzul = { 
         new Rectangle (0,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*2,0,altoanchobotonazul,altoanchobotonazul), 
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul),
         new Rectangle (altoanchobotonazul*3,0,altoanchobotonazul,altoanchobotonazul)};


        static int contadorEstrellaBTNazul = 0;



        /// <summary>
        /// Restarts the statue slide from the bottom, then updates counters and text by argument: 1
        /// for one picked statue, 5 adds five at once, -1 for a boss kill. Any other value leaves
        /// counters and text unchanged but still replays the slide with the previous text.
        /// </summary>
        internal static void AvisaEstatuas(int argEstatuasSiVienedeBoss)
        {
            informandostatuas = true;
            posY_textoStatuas = 780;
            movimientoTextoStatuas = -2;
            esperandoABajarTextostatuas = false;
            increaseEsperandoBajartextoStatuas = 0;

            switch (argEstatuasSiVienedeBoss)
            {
                case 1:
                    DatosJugador.estatuasActuales++;
                    DatosJugador.estatuasCogidasTotales++;
                    // The remainder counts statues toward the next continue: with 7 statues, 7 % 5
                    // = 2 gives "3 left to 1 continue", and a multiple of 5 announces the
                    // continue.
                    switch (DatosJugador.estatuasActuales % 5)
                    {
                        case 0:
                            textoInfoEstatuas = "yeah! one more continue!";
                            break;
                        case 1:
                            textoInfoEstatuas = "4 left to 1 continue";
                            break;
                        case 2:
                            textoInfoEstatuas = "3 left to 1 continue";
                            break;
                        case 3:
                            textoInfoEstatuas = "2 left to 1 continue";
                            break;
                        case 4:
                            textoInfoEstatuas = "1 left to 1 continue";
                            break;
                        default:
                            break;
                    }
                    break;
                case 5:
                    DatosJugador.estatuasActuales += 5;
                    DatosJugador.estatuasCogidasTotales += 5;
                    textoInfoEstatuas = "3 of Kind! you won a continue!";
                    break;
                case -1:
                    DatosJugador.estatuasActuales++;
                    DatosJugador.estatuasCogidasTotales++;
                    textoInfoEstatuas = "Boss Killed! you won a Statue!";
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}

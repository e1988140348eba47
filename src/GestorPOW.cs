/*
 * Tracks the player's hit combo and the four-level POW meter drawn in the HUD. Hits are queued by
 * AumentaHitCounter and drained one per Update into hitCounter, which grows the four CuadradoPow
 * bars. Each bar's avisaMaximo event raises estadoPow and passes activity to the next bar; bars 3
 * and 4 need player level 10 and 20, trial mode or POWsUNLOCKED. A miss (ReseteaCounterHit) starts
 * a Tachadura strike animation whose tachado event zeroes the combo, and VaciaPow spends the
 * stored level, discharging the bars top-down through their avisaDescargado events. Update runs
 * each frame before Draw and publishes estadoPow through Posiciones.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Chicken_Origami_Invaders.Escena_Jugando.GUI_Jugando;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// HUD controller for one player's combo counter and POW bars; every drawn piece is placed
    /// relative to posPow.
    /// </summary>
    public class GestorPOW
    {
        /// <summary>
        /// pintaC, pintaD and pintaU decide whether the hundreds, tens and units digits are drawn;
        /// they are switched on once hitCounter passes 99, 9 and 0, and cleared by
        /// tachadura_tachado.
        /// </summary>
        private bool pintaU = false;
        /// <summary>
        /// Strike-through animation played over the combo digits after a miss; its tachado event
        /// finishes the reset.
        /// </summary>
        Tachadura tachadura;
        /// <summary>
        /// Scale applied to each 80x80 digit frame when drawn, so one digit appears 32x32 pixels.
        /// </summary>
        float coeficienteReduccionNumeros = 0.4f;
      


        /* Numeracion con cuadritos chiquitos */
        Vector2 pos_Equis; //vector2
        /// <summary>
        /// Set in the constructor 25 pixels apart on one row, with the X mark 30 pixels to the left
        /// of the hundreds.
        /// </summary>
        Vector2 posCentenas; //vector2
        Vector2 posDecenas; //vector2
        Vector2 posUnidades; //vector2


        /// <summary>
        /// cuadnumeros is a vertical strip of digit frames, so digit d is read at y = d * 80; digit
        /// 7 starts at y = 560.
        /// </summary>
        Point frameSize = new Point(80, 80);

        /// <summary>
        /// Frame rows for each digit, copied from numeros at the end of AjustaCuentasConHitCounter.
        /// </summary>
        int currentFrame_YCentenas = 0;
        int currentFrame_YDecenas = 0;
        int currentFrame_YUnidades = 0;

        Texture2D cuadnumeros, texEquis;


        bool pintaC = false;
        bool pintaD = false;
        
       
        /// <summary>
        /// Anchor for the whole widget; the bars, the aura manager and the strike animation all
        /// receive it.
        /// </summary>
        Vector2 posPow = Posiciones.posPOW;
        /// <summary>
        /// Replaced in the constructor by the screen-scaled size of texBasePow.
        /// </summary>
        int anchoRedimensionado = 284, altoRedimensionado = 112;
        EstadoInternoPow estadoInterno = EstadoInternoPow.Normal;
        /// <summary>
        /// Source and destination size of the level sprite in cuadTexPow; only yAPintarCuadPedo
        /// changes, set from estadoPow in Update.
        /// </summary>
        int anchoApintarCuadPedometro = 114, altoAPintarCuadPedometro = 112;
        int xAPintarCuadPedo = 0, yAPintarCuadPedo = 0;
        /// <summary>
        /// Current combo, capped at 999 so it fits the three drawn digits.
        /// </summary>
        int hitCounter = 0;
        Color colorPow = Color.Yellow;
        /// <summary>
        /// hayPow runs the rising arrow after a level-up and hayPowDown the sinking arrow after a
        /// miss; both share increaseDesaparecerPow, incrAlternanciaPow, transparenciaFlecha and
        /// posFlechaPow.
        /// </summary>
        bool hayPow = false;
        bool hayPowDown = false;
        
        /// <summary>
        /// When false, queued hits wait in hitcounterPendientes and the bars stop growing; VaciaPow
        /// and the discharge chain clear it and cp1_avisaDescargado restores it.
        /// </summary>
        bool puedeSumarHits = true;
        GestorAurasPowdometro gestorAura;
        /// <summary>
        /// Index 0 holds units, 1 tens, 2 hundreds, and booleanosPintar uses the same order; the
        /// int array keeps its own copies of the frame values, so later writes to the currentFrame
        /// fields do not reach it.
        /// </summary>
        int[] numeros;
        bool[] booleanosPintar;

        Texture2D texBasePow, texBaseFullPow, cuadTexPow, texPowExclam, texCuadritos;
        Rectangle recPowApintar, recPowApintar1, recPowApintar2;
        CuadradoPow cp1, cp2, cp3, cp4;
        Texture2D texFlechaPow, cuadPowDown, texcandao, texPapelBloqueo;


        /// <summary>
        /// Timers in milliseconds: a POW arrow stays for 1000 ms and steps its fade and motion
        /// every time more than 10 ms have gathered.
        /// </summary>
        int increaseDesaparecerPow = 0, limiteTiempoPowEnPantalla = 1000, incrAlternanciaPow = 0, tiempoAlternanciaPow = 10;

        /// <summary>
        /// anchoPowRedi and altoPowRedi are computed at half the screen-scaled size of
        /// texPowExclam.
        /// </summary>
        int anchoPowApintar = 200, altoPowApintar = 112, anchoPowRedi, altoPowRedi;
        /// <summary>
        /// 0 means no stored POW; 1 to 4 is the highest bar filled, and VaciaPow returns it when
        /// spent.
        /// </summary>
        int estadoPow = 0;

        /// <summary>
        /// Bar offsets from posPow, left to right, with heights 12, 16, 23 and 27 so each bar is
        /// taller than the last.
        /// </summary>
        List<CuadradoPow> listaCuadradosPow = new List<CuadradoPow>();
        Vector2 poscp1 = new Vector2(44, 90);
        int anchocps = 24, altocp1 = 12;
        Vector2 poscp2 = new Vector2(68, 90);
        int altocp2 = 16;
        Vector2 poscp3 = new Vector2(94, 92);
        int altocp3 = 23;
        Vector2 poscp4 = new Vector2(125, 92);
        int altocp4 = 27;

        /// <summary>
        /// Builds the bars in meter order, wires their events and scales the base art from a
        /// 1280x720 layout to the current screen factors.
        /// </summary>
        public GestorPOW(Texture2D texBasePow, Texture2D cuadTexPow, Texture2D texPowExclam, Texture2D texCuadritos, 
            Texture2D texbasefullPow, Texture2D texFlechaPow, Texture2D tex_X_Pow, Texture2D cuadPowDesvanecer, 
            Texture2D cuadNumeros, Texture2D textachadura, Texture2D texCandao, Texture2D texPapelBloqueo, 
            Texture2D cuadAuras, Texture2D cuadEstrella, Texture2D cuadFuego2, 
            Texture2D cuadFuego3, Texture2D cuadFuego3_2, Texture2D cuadFuego4, Texture2D cuadFuego4_2,
            Texture2D cuadTriangulitos)
        {
            // The aura manager shares posPow and gets estadoPow each Update to choose its effects.
            gestorAura = new GestorAurasPowdometro(cuadAuras, cuadEstrella, posPow, cuadFuego2,
            cuadFuego3, cuadFuego3_2, cuadFuego4, cuadFuego4_2);
            this.texPapelBloqueo = texPapelBloqueo;

            texcandao = texCandao;

            numeros = new int[] { currentFrame_YCentenas, currentFrame_YDecenas, currentFrame_YUnidades };
            booleanosPintar = new bool[] { pintaC, pintaD, pintaU };

            texEquis = tex_X_Pow;
            cuadnumeros = cuadNumeros;

            this.texCuadritos = texCuadritos;

            texBaseFullPow = texbasefullPow;

            this.texBasePow = texBasePow;
            this.cuadTexPow = cuadTexPow;
            this.texPowExclam = texPowExclam;

            cuadPowDown = cuadPowDesvanecer;

            // Width scales by the screen factor over 1280: if the factor were 1920 and the texture
            // 284 wide, the result is 1920 * 284 / 1280 = 426.
            anchoRedimensionado = (int)(Posiciones.anchoPantallaParaFactorConversion * texBasePow.Width / 1280f);
            altoRedimensionado = (int)(Posiciones.altoPantallaParaFactorConversion * texBasePow.Height / 720f);

            // Same scaling as above, then halved.
            anchoPowRedi = (int)(Posiciones.anchoPantallaParaFactorConversion * texPowExclam.Width / 1280f / 2f);
            altoPowRedi = (int)(Posiciones.altoPantallaParaFactorConversion * texPowExclam.Height / 720f / 2f);

            recPowApintar = new Rectangle(0, 0, anchoPowApintar, altoPowApintar);

            recPowApintar1 = new Rectangle(0, 0, anchoPowApintar, altoPowApintar);
            // Second frame of the same art sits directly below the first, at y = 112.
            recPowApintar2 = new Rectangle(0, altoPowApintar, anchoPowApintar, altoPowApintar);


            // The boolean argument is true only for cp1, matching ResetNewGame, which leaves cp1
            // as the only active bar.
            cp1 = new CuadradoPow(poscp1, anchocps, altocp1, posPow, Color.Yellow, true, 1, texcandao, cuadTriangulitos);
            cp2 = new CuadradoPow(poscp2, anchocps, altocp2, posPow, Color.Orange, false, 2, texcandao, cuadTriangulitos);
            cp3 = new CuadradoPow(poscp3, anchocps, altocp3, posPow, Color.Red, false, 3, texcandao, cuadTriangulitos);
            cp4 = new CuadradoPow(poscp4, anchocps, altocp4, posPow, Color.Purple, false, altocp4, texcandao, cuadTriangulitos);

            listaCuadradosPow.Add(cp1);
            listaCuadradosPow.Add(cp2);
            listaCuadradosPow.Add(cp3);
            listaCuadradosPow.Add(cp4);

            // avisaMaximo moves the meter up one bar when a bar fills; avisaDescargado moves the
            // discharge down one bar when a bar empties.
            cp1.avisaMaximo += new System.EventHandler(cp1_avisaMaximo);
            cp2.avisaMaximo += new System.EventHandler(cp2_avisaMaximo);
            cp3.avisaMaximo += new System.EventHandler(cp3_avisaMaximo);
            cp4.avisaMaximo += new System.EventHandler(cp4_avisaMaximo);

            cp1.avisaDescargado += new System.EventHandler(cp1_avisaDescargado);
            cp2.avisaDescargado += new System.EventHandler(cp2_avisaDescargado);
            cp3.avisaDescargado += new System.EventHandler(cp3_avisaDescargado);
            cp4.avisaDescargado += new System.EventHandler(cp4_avisaDescargado);


            // Digits share one row 5 pixels below the widget top, hundreds to units from left to
            // right.
            pos_Equis = new Vector2(posPow.X + 40, posPow.Y + 5);
            posCentenas = new Vector2(posPow.X + 70, posPow.Y + 5);
            posDecenas = new Vector2(posPow.X + 95, posPow.Y + 5);
            posUnidades = new Vector2(posPow.X + 120, posPow.Y + 5);

            this.texFlechaPow = texFlechaPow;


            // tachado fires when the strike animation finishes, and only then is the combo
            // cleared.
            tachadura = new Tachadura(posPow, textachadura);
            tachadura.tachado += new System.EventHandler(tachadura_tachado);
        }

        /// <summary>
        /// Clears the combo and hides every digit; also called directly from
        /// AjustaCuentasConHitCounter when a new hit cuts a running strike short.
        /// </summary>
        private void tachadura_tachado(object sender, System.EventArgs e) {
            hitCounter = 0;


            pintaC = false;
            pintaD = false;
            pintaU = false;

            currentFrame_YCentenas = 0;
            currentFrame_YDecenas = 0;
            currentFrame_YUnidades = 0;

        }

        /// <summary>
        /// Discharge chain: when cp4 empties it activates cp3 and starts its discharge, cp3 hands
        /// off to cp2, cp2 to cp1; hits stay blocked the whole way down.
        /// </summary>
        private void cp4_avisaDescargado(object sender, System.EventArgs e)
        {
            cp3.Activo = true;
            puedeSumarHits = false;
            cp3.DescargaOn();
        }

        private void cp3_avisaDescargado(object sender, System.EventArgs e)
        {
            cp2.Activo = true;
            puedeSumarHits = false;
            cp2.DescargaOn();
        }

        private void cp2_avisaDescargado(object sender, System.EventArgs e)
        {
            cp1.Activo = true;
            puedeSumarHits = false;
            cp1.DescargaOn();
        }

        /// <summary>
        /// End of the chain: every bar is reset, cp1 becomes the active bar again and queued hits
        /// may drain.
        /// </summary>
        void cp1_avisaDescargado(object sender, System.EventArgs e)
        {
            foreach (CuadradoPow cp in listaCuadradosPow)
            {
                cp.Reset();
            }
            cp1.Activo = true;
            puedeSumarHits = true;
        }

        /// <summary>
        /// The estadoPow guard keeps the sound and arrow from restarting if cp4 reports full again
        /// while already at level 4.
        /// </summary>
        void cp4_avisaMaximo(object sender, System.EventArgs e)
        {
            if (estadoPow != 4)
            {
                Music.FX_PowUp(4);

                estadoPow = 4;
                hayPow = true;
                posFlechaPow = new Vector2(180, 25) + posPow;
            }
        }

        /// <summary>
        /// Activity passes to cp4 only when level 4 is unlocked; otherwise cp3 stays active and the
        /// meter tops out at 3.
        /// </summary>
        void cp3_avisaMaximo(object sender, System.EventArgs e)
        {
            if (DatosJugador.nivelJugador >= 20 || Guide.IsTrialMode || Posiciones.POWsUNLOCKED)
            {
                cp4.Activo = true;
                cp3.Activo = false;
            }
            if (estadoPow != 3)
            {
                Music.FX_PowUp(3);

                estadoPow = 3;
                hayPow = true;
                posFlechaPow = new Vector2(180, 25) + posPow;
            }
        }

        /// <summary>
        /// Same pattern as cp3 with a level 10 threshold; on the first notice at level 2, cp2 is
        /// set active again after the unlock branch, leaving both cp2 and cp3 active.
        /// </summary>
        void cp2_avisaMaximo(object sender, System.EventArgs e)
        {
            if (DatosJugador.nivelJugador >= 10 || Guide.IsTrialMode || Posiciones.POWsUNLOCKED)
            {
                cp3.Activo = true;
                cp2.Activo = false;
            }
            if (estadoPow != 2)
            {
                Music.FX_PowUp(2);

                cp2.Activo = true;

                estadoPow = 2;
                hayPow = true;
                posFlechaPow = new Vector2(180, 25) + posPow;
            }
        }

        /// <summary>
        /// The first bar has no unlock gate and no guard, so each notice replays the level 1 sound.
        /// </summary>
        void cp1_avisaMaximo(object sender, System.EventArgs e)
        {
            cp2.Activo = true;
            cp1.Activo = false;
            hayPow = true;
            posFlechaPow = new Vector2(180, 25) + posPow;

            estadoPow = 1;
            Music.FX_PowUp(1);
        }

        /// <summary>
        /// Pop-down sheet frames are 128x120 side by side; fpsPopDown 12 gives about 83 ms per
        /// frame.
        /// </summary>
        bool popDownAnimacion = false;
        int increasePopDown = 0, fpsPopDown = 12;
        Rectangle recPoWDownAPintar = new Rectangle(0, 0, 128, 120);
        Vector2 posDesvanecePow = new Vector2(160, 0) + Posiciones.posPOW;

        /// <summary>
        /// Order matters: the strike animation runs first so a finished strike clears the combo
        /// before this frame's queued hit is counted, then bars update before estadoPow is read.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            tachadura.Update(gameTime);

            if (popDownAnimacion)
            {
                // Integer division: 1000 / 12 = 83, so a frame advances after more than 83 ms.
                increasePopDown += gameTime.ElapsedGameTime.Milliseconds;
                if (increasePopDown > 1000 / fpsPopDown)
                {
                    increasePopDown = 0;


                    // Frames sit at X = 0, 128, 256, 384 and 512; reaching 640 rewinds to 0 and
                    // ends the animation, so it plays five frames once.
                    recPoWDownAPintar.X += 128;
                    if (recPoWDownAPintar.X >= 640)
                    {
                        recPoWDownAPintar.X = 0;
                        popDownAnimacion = false;
                    }

                }
            }




            // Only one queued hit is counted per frame, so a burst of 5 hits shows on screen over
            // 5 frames.
            if (hitcounterPendientes > 0 && puedeSumarHits)
            {
                --hitcounterPendientes;
                AjustaCuentasConHitCounter();
            }

            foreach (CuadradoPow cp in listaCuadradosPow)
            {
                cp.Update(gameTime);
            }

            // Rows are 16 * 7 = 112 pixels tall, the level sprite height: level 1 reads y 0, 2
            // reads 112, 3 reads 224, 4 reads 336, and no POW reads 448.
            switch (estadoPow)
            {
                case 0://si no tienes pow
                    yAPintarCuadPedo = 4 * 16 * 7;
                    break;
                case 1://si tienes pow1
                    yAPintarCuadPedo = 0;
                    break;
                case 2://si tienes pow2
                    yAPintarCuadPedo = 16 * 7;
                    break;
                case 3://si tienes pow3
                    yAPintarCuadPedo = 16 * 7 * 2;
                    break;
                case 4://si tienes pow4
                    yAPintarCuadPedo = 16 * 7 * 3;
                    break;


            }

            // Rising arrow: every step past 10 ms its alpha drops by 10, floored at 0, and it
            // moves up 2 pixels; after 1000 ms it hides and its alpha resets.
            if (hayPow)
            {
                increaseDesaparecerPow += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseDesaparecerPow >= limiteTiempoPowEnPantalla)
                {
                    increaseDesaparecerPow = 0;
                    incrAlternanciaPow = 0;
                    hayPow = false;

                    transparenciaFlecha = Color.White.A;
                }

                incrAlternanciaPow += gameTime.ElapsedGameTime.Milliseconds;
                if (incrAlternanciaPow > tiempoAlternanciaPow)
                {
                    incrAlternanciaPow = 0;

                    transparenciaFlecha -= 10;

                    if (transparenciaFlecha <= 0) transparenciaFlecha = 0;
                    posFlechaPow.Y -= 2;

                }
            }


            // Mirror of the block above for the down arrow, which sinks 2 pixels per step instead
            // of rising.
            if (hayPowDown)
            {
                increaseDesaparecerPow += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseDesaparecerPow >= limiteTiempoPowEnPantalla)
                {
                    increaseDesaparecerPow = 0;
                    incrAlternanciaPow = 0;
                    hayPowDown = false;

                    transparenciaFlecha = Color.White.A;
                }

                incrAlternanciaPow += gameTime.ElapsedGameTime.Milliseconds;
                if (incrAlternanciaPow > tiempoAlternanciaPow)
                {
                    incrAlternanciaPow = 0;

                    transparenciaFlecha -= 10;

                    if (transparenciaFlecha <= 0) transparenciaFlecha = 0;
                    posFlechaPow.Y += 2;

                }
            }

            // Other systems read the POW state through these shared statics.
            if (estadoPow > 0)
                Posiciones.HayPow = true;
            else
                Posiciones.HayPow = false;
            gestorAura.Update(gameTime, estadoPow);

            Posiciones.EstadoPow = estadoPow;

        }

        Vector2 posFlechaPow = new Vector2();
        SpriteEffects espejoFecha = SpriteEffects.None;
        /// <summary>
        /// Starts at Color.White.A, 255, and is restored to that value whenever an arrow finishes.
        /// </summary>
        float transparenciaFlecha = Color.White.A;

        /// <summary>
        /// During a boss only the blocking paper is drawn; otherwise layers go back to front: aura
        /// ring, full base, bars, base overlay, level sprite, arrows, pop-down, aura tongues,
        /// digits, strike, padlocks, stars.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, SpriteFont fuente)
        {
            if (!Posiciones.EstamosEnBoss)
            {
                AvisosGUIFlechasTexto.DrawBotonXUsaPow(spriteBatch);
                //Este es el anillo
                gestorAura.Draw(spriteBatch);
                spriteBatch.Draw(texBaseFullPow,
                            new Rectangle((int)posPow.X, (int)posPow.Y, anchoRedimensionado, altoRedimensionado),
                            Color.White);

                foreach (CuadradoPow cp in listaCuadradosPow)
                {
                    cp.Draw(spriteBatch, texCuadritos);
                }

                spriteBatch.Draw(texBasePow,
                             new Rectangle((int)posPow.X, (int)posPow.Y, anchoRedimensionado, altoRedimensionado),
                             Color.White);

                // The level sprite sits 166 pixels right of the base, beside the bars.
                spriteBatch.Draw(cuadTexPow,
                             new Rectangle((int)posPow.X + 166, (int)posPow.Y, anchoApintarCuadPedometro, altoAPintarCuadPedometro),
                             new Rectangle(xAPintarCuadPedo, yAPintarCuadPedo, anchoApintarCuadPedometro, altoAPintarCuadPedometro),
                             Color.White);



                if (hayPow)
                {
                    // The up arrow is drawn flipped vertically at full scale; the down arrow below
                    // uses the art unflipped at 0.7 scale.
                    spriteBatch.Draw(texFlechaPow, posFlechaPow, null, new Color(1f, 1f, 1f, transparenciaFlecha), 0, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 1f);
                }

                if (popDownAnimacion)
                {
                    spriteBatch.Draw(cuadPowDown,//textura 
                                                       posDesvanecePow,//posicion
                                                       new Rectangle(recPoWDownAPintar.X, recPoWDownAPintar.Y, recPoWDownAPintar.Width, recPoWDownAPintar.Height),
                                                       Color.White);
                }

                if (hayPowDown)
                {
                    spriteBatch.Draw(texFlechaPow, posFlechaPow, null, new Color(1f, 1f, 1f, transparenciaFlecha), 0, Vector2.Zero, .7f, SpriteEffects.None, 1f);
                }
            


                gestorAura.DrawLenguas(spriteBatch);



                // A single hit shows no counter; digits appear from a combo of 2.
                if (hitCounter > 1)
                {
                    if (pintaU)
                    {
                        spriteBatch.Draw(texEquis, pos_Equis, null, Color.White, 0f, Vector2.Zero, coeficienteReduccionNumeros, SpriteEffects.None, 1f);

                        spriteBatch.Draw(cuadnumeros, posUnidades,
                            new Rectangle(0, (currentFrame_YUnidades * frameSize.Y), frameSize.X, frameSize.Y), Color.White, 0f, Vector2.Zero, coeficienteReduccionNumeros, SpriteEffects.None, 1f);
                    }
                    if (pintaD)
                    {
                        spriteBatch.Draw(cuadnumeros, posDecenas,
                          new Rectangle(0, (currentFrame_YDecenas * frameSize.Y), frameSize.X, frameSize.Y), Color.White, 0f, Vector2.Zero, coeficienteReduccionNumeros, SpriteEffects.None, 1f);
                    }
                    if (pintaC)
                    {
                        spriteBatch.Draw(cuadnumeros, posCentenas,
                          new Rectangle(0, (currentFrame_YCentenas * frameSize.Y), frameSize.X, frameSize.Y), Color.White, 0f, Vector2.Zero, coeficienteReduccionNumeros, SpriteEffects.None, 1f);
                    }
                }

                tachadura.Draw(spriteBatch);

                // Padlocks cover bars 4 and 3 under the same level 20 and 10 thresholds that gate
                // them in the avisaMaximo handlers.
                if (!Posiciones.POWsUNLOCKED)
                {

                    if (!Guide.IsTrialMode)
                    {
                        if (DatosJugador.nivelJugador < 20)
                            spriteBatch.Draw(texcandao,
                                new Rectangle((int)(Posiciones.posPOW.X + poscp4.X - 5), (int)(Posiciones.posPOW.Y + poscp4.Y - 38), texcandao.Width - 7, texcandao.Height - 25),
                                Color.White);
                        if (DatosJugador.nivelJugador < 10)
                            spriteBatch.Draw(texcandao,
                            new Rectangle((int)(Posiciones.posPOW.X + poscp3.X - 7), (int)(Posiciones.posPOW.Y + poscp3.Y - 33), texcandao.Width - 7, texcandao.Height - 30),
                            Color.White);
                    }
                }

                gestorAura.DrawStrellas(spriteBatch);
            }
            else
            {

                spriteBatch.Draw(texPapelBloqueo, new Rectangle((int)posPow.X, (int)posPow.Y, anchoRedimensionado, altoRedimensionado), Color.White);

            }
        }

        /// <summary>
        /// Caps the stored POW at level 2, makes cp2 active if level 2 is kept and cp1 otherwise,
        /// and empties bars 3 and 4.
        /// </summary>
        public void AjustaPorDemoLlegarBoss()
        {
            if (estadoPow > 2) estadoPow = 2;

            if (estadoPow > 1) cp2.Activo = true; else cp1.Activo = true;
            cp3.Reset();
            cp4.Reset();
        }

        /// <summary>
        /// Handles a miss outside boss fights: a combo above 1 starts the strike, which zeroes it
        /// when done, while a combo of 1 is zeroed at once; then the bar above the current level
        /// drops and a down arrow appears beside it.
        /// </summary>
        public void ReseteaCounterHit()
        {
            if (!Posiciones.EstamosEnBoss)
            {
                // Hit draining is paused while this runs and switched back on at the end.
                puedeSumarHits = false;


                if (hitCounter > 0)
                {
                    if (hitCounter > 1)
                    {
                        this.tachadura.ActivaTachadura();
                    }
                    else
                    {
                        hitCounter = 0;
                    }

                    Music.FX_PowDown();
                    switch (estadoPow)
                    {
                        case 0:
                            hayPowDown = true;
                            cp1.BajonBarra();

                            // Each case places the down arrow next to the bar that drops, moving
                            // right and up as levels rise.
                            posFlechaPow = posPow + new Vector2(27, 60);

                            break;


                        case 1:
                            hayPowDown = true;
                            cp2.BajonBarra();

                            posFlechaPow = posPow + new Vector2(50, 55);
                            break;


                        // Bars 3 and 4 only drop when their unlock condition holds, so a locked
                        // level plays the sound without an arrow.
                        case 2:
                            if (DatosJugador.nivelJugador >= 10 || Guide.IsTrialMode || Posiciones.POWsUNLOCKED)
                            {
                                posFlechaPow = posPow + new Vector2(77, 50);
                                hayPowDown = true;
                                cp3.BajonBarra();
                            }
                            break;


                        case 3:
                            if (DatosJugador.nivelJugador >= 20 || Guide.IsTrialMode || Posiciones.POWsUNLOCKED)
                            {
                                posFlechaPow = posPow + new Vector2(110, 45);
                                hayPowDown = true;
                                cp4.BajonBarra();
                            }
                            break;


                    }

                }
                puedeSumarHits = true;
            }
        }

        /// <summary>
        /// Spends the POW: returns the level held before (0 if none or in a boss), zeroes
        /// estadoPow, plays the pop-down and discharges every bar; hits stay blocked until cp1
        /// finishes discharging.
        /// </summary>
        public int VaciaPow()
        {
            if (estadoPow > 0 && !Posiciones.EstamosEnBoss)
            {
                AvisosGUIFlechasTexto.AnulaAvisaUsarPow();
                debeVaciar = true;
                popDownAnimacion = true;
                puedeSumarHits = false;
                int powlevelantiguo = estadoPow;
                estadoPow = 0;

                foreach (CuadradoPow cp in listaCuadradosPow)
                {
                    cp.DescargaOn();
                }


                return powlevelantiguo;
            }
            return 0;
        }

        public int DameHitCounter()
        {
            return hitCounter;
        }

        /// <summary>
        /// Outside boss fights, hits are queued here and counted later by Update, one per frame.
        /// </summary>
        public void AumentaHitCounter(int sumadorhit)
        {
            if (!Posiciones.EstamosEnBoss) hitcounterPendientes += sumadorhit;
        }

        public void AumentaHitCounter()
        {
            if (!Posiciones.EstamosEnBoss) hitcounterPendientes++;
        }

        int hitcounterPendientes = 0;

        /// <summary>
        /// Counts one queued hit: a hit during a running strike cancels it and clears the combo
        /// first, so the new combo starts at 1.
        /// </summary>
        private void AjustaCuentasConHitCounter()
        {
            /*el POW*/
            if (tachadura.estadoActivo)
            {
                tachadura.ResetTachadura();
                tachadura_tachado(this, null);
            }
            hitCounter++;
            if (hitCounter > DatosJugador.comboMax)
                DatosJugador.comboMax = hitCounter;

            // Capping keeps the count at three digits.
            if (hitCounter > 999)
                hitCounter = 999;

            if (hitCounter > DatosJugador.comboMax)
                DatosJugador.comboMax = hitCounter;



            // Each counted hit grows every bar.
            if (puedeSumarHits)
            {
                foreach (CuadradoPow cp in listaCuadradosPow)
                {
                    cp.CrecePow();
                }
            }


            // The flags are cumulative: 150 switches on hundreds, tens and units.
            if (hitCounter > 99)
            {
                pintaC = true;
                booleanosPintar[2] = true;
            }
            if (hitCounter > 9)
            {
                pintaD = true;
                booleanosPintar[1] = true;
            }
            if (hitCounter > 0)
            {
                pintaU = true;
                booleanosPintar[0] = true;
            }


            // Digits are read from the right: for 123, i = 0 stores 3 in numeros[0], i = 1 stores
            // 2 in numeros[1], i = 2 stores 1 in numeros[2]; for 45 only the first two slots are
            // written.
            string hitcoun = hitCounter.ToString();
            int i = 0;

            while (i < hitcoun.Length)
            {
                if (booleanosPintar[i])
                    numeros[i] = int.Parse(hitcoun[hitcoun.Length - i - 1].ToString());
                ++i;
            }

            currentFrame_YCentenas = numeros[2];
            currentFrame_YDecenas = numeros[1];
            currentFrame_YUnidades = numeros[0];


        }


        bool debeVaciar = false;


        /// <summary>
        /// Clears the combo and strike, empties all four bars and leaves only cp1 active for a new
        /// game.
        /// </summary>
        internal void ResetNewGame()
        {
            hitCounter = 0;
            tachadura.ResetTachadura();
            cp1.Activo = true;
            cp2.altoActual = cp3.altoActual = cp4.altoActual = cp1.altoActual = 0;
            cp2.Activo = cp3.Activo = cp4.Activo = false;
        }

        private enum EstadoInternoPow
        {
            Normal,
            Usandose,
            Cagada
        }
    }

    ///tachadura de pow
    class Tachadura
    {
        Texture2D texTachadura;
        Vector2 posTachaduraInicial;
        int increase = 0;
        /// <summary>
        /// Width of the right cap, one tenth of the texture, drawn at the moving end of the line.
        /// </summary>
        int anchoDrecho;

        /// <summary>
        /// Explicit event backed by the cr delegate, which Update invokes directly when the
        /// animation ends.
        /// </summary>
        private EventHandler cr;
        public event EventHandler tachado
        {
            add { cr += value; }
            remove { cr -= value; }
        }

        public bool estadoActivo = false;
        int anchoTachadura = 0;
        /// <summary>
        /// The line grows 4 pixels each time at least 10 ms have gathered.
        /// </summary>
        int incrementoAnchoTachadura = 4;

        public Tachadura(Vector2 posPow, Texture2D texTachadura)
        {
            this.texTachadura = texTachadura;
            posTachaduraInicial = new Vector2(posPow.X + 30, posPow.Y + 10);
            anchoDrecho = texTachadura.Width / 10;
        }


        /// <summary>
        /// Widens the visible line in steps; once its width reaches the texture width minus 10 it
        /// resets to 0, deactivates and raises tachado.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (estadoActivo)
            {
                if (anchoTachadura <= (texTachadura.Width - anchoDrecho))
                {
                    increase += gameTime.ElapsedGameTime.Milliseconds;
                    if (increase >= 10)
                    {
                        increase = 0;
                        anchoTachadura += incrementoAnchoTachadura;
                    }
                }

                if (anchoTachadura >= (texTachadura.Width - 10))
                {
                    anchoTachadura = 0;
                    estadoActivo = false;

                    cr(this, null);
                }
            }
        }

        /// <summary>
        /// The left part is cropped to the current width and the cap is drawn right after it, so
        /// the strike seems to extend from left to right.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (estadoActivo)
            {
                spriteBatch.Draw(texTachadura,
                    posTachaduraInicial,
                    new Rectangle(0, 0, anchoTachadura, texTachadura.Height),
                    Color.White);
                spriteBatch.Draw(texTachadura,
                    new Vector2(posTachaduraInicial.X + anchoTachadura,
                                posTachaduraInicial.Y),
                    new Rectangle(texTachadura.Width - anchoDrecho, 0, anchoDrecho, texTachadura.Height),
                    Color.White);
            }
        }

        /// <summary>
        /// Stops the strike without raising tachado.
        /// </summary>
        public void ResetTachadura()
        {
            anchoTachadura = 0;
            estadoActivo = false;
        }

        /// <summary>
        /// Restarts growth from the current width, which ResetTachadura and the end of Update leave
        /// at 0.
        /// </summary>
        public void ActivaTachadura()
        {
            estadoActivo = true;
        }
    }


}

/*
 * Runs a HUD box made of three parts: a face whose frame shows the current state, an ammo bar that
 * refills over time and shrinks with each shot, and a pile sprite showing how many items the box
 * holds. Game code calls MielitoDisparado for each shot, QuedanMielitos before firing,
 * AvisaQNoHayMielitos when fire is tried on an empty bar, RestableceMielitos when items are
 * gained, and HanUsadoPow or HazFacePalm for reactions. Update then advances every timer, picks
 * the face frame, refills and clamps the bar, and sets its colour; Draw renders the result. The
 * bar length is kept twice, once in screen pixels as the drawn width and once in texture pixels as
 * the source width, and the two are changed together. TrocitoVerde is a fading green highlight
 * over a slice of the bar.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Chicken_Origami_Invaders {
    public class GestorCajonMielitos {

        private int anchoSubirVerdeRecargaPor1Mielito;

        /// <summary>
        /// Chance out of 1500 per Update call: a blink starts when rnd.Next(0,1500) returns less
        /// than 4.
        /// </summary>
        private const int probabilidadPestaneo = 4;
        private const int inicioRecY_aPintar = 0;
        private bool parpadeo;
        private bool facePalm;
        private bool aspaVientos;
        private int increaseRecuparPacePalm;
        private int incrRecuperarParpadeo;
        /// <summary>
        /// Face frames are 155 pixels wide in one row of the box texture: x 0 normal, 155 blink,
        /// 310 facepalm, 465 amazed, and 620 and 775 the two waving poses.
        /// </summary>
        private const int AnchoRect_aPintar = 155;
        private const int AltoRec_aPintar = 150;
        /// <summary>
        /// Refill rate in steps per second. Each step waits 1000 / incPorSegundo ms, so 8 gives 125
        /// ms and the cap of 32 gives 31 ms by integer division.
        /// </summary>
        private const int incPorSegundoInicial = 8;
        private const int incPorSegundoMax = 32;
        private const int VecesPaDecirteQueUsesPow = 50;  

        private Texture2D cuadCajon;
        private Texture2D texCargadorMielitos;
        private Texture2D texCargadorMielitosLLeno;
        private Texture2D texMontonMielitos;
        private Rectangle Rec_aPintar;

        /// <summary>
        /// Drawn bar width in screen pixels, capped by maxBarraMielitos.
        /// </summary>
        private int barraMielitos;
        /// <summary>
        /// Source width in texture pixels, capped by the texture width. Every change to the bar is
        /// applied to both this and barraMielitos.
        /// </summary>
        private int barraMielitosRegiontextura;
        private int maxBarraMielitos;
        private int incrementoBarraSinredimensionar;
        private int incrementoBarraRedimensionada;
        private int decrementoSinRedimensionar;
        private int decrementoBaraRedimensionada;

        private System.Random rnd = new System.Random();

        /// <summary>
        /// Amazed state started by HanUsadoPow. It lasts 5000 ms, keeps the bar full, and flips
        /// pintaparpadeo every 200 ms so the bar flashes.
        /// </summary>
        private bool asombrate = false;
        private int incrTerminarAsombro = 0;
        private int limiteTerminarAsombro = 5000;
        private int incrParpadeo = 0;
        private int limiteTerminarParpadeo = 200;
        private int pintaparpadeo = 1;

        /// <summary>
        /// Waving timer. Each 250 ms step advances contadorAspavientos and swaps the pose; starting
        /// from 1, a cycle takes eight steps before it ends.
        /// </summary>
        private int increaseAspaVientos = 0;
        private int tiempoAspavientos = 250;
        private int contadorAspavientos = 1;

        private Vector2 posCajon = new Vector2(90, 520);
        private Vector2 posCargador = new Vector2(80, 670);
        private Vector2 posMielito1 = new Vector2(80, 670);
        private Vector2 posMielito = new Vector2(80, 670);

        private int anchoCajon = 155;
        private int altoCajon = 150;

        private int anchoAltoMielito = 34;

        float FrameSizeMontonMielitos = 155;
        int currentFrameMontonMielitos = 0;

        private int aspavientosArealizar = 8;
        private int tiempoParpadeando = 200;
        private int tiempoFP = 2000;
        private int inicioRecX_aPintar = 0;

        private int increaseAumentarBM = 0;
        private int incPorSegundo = incPorSegundoInicial;

        private Color colorApintarMielitos=Color.White;

        private List<TrocitoVerde> listaTrocitosVerdes = new List<TrocitoVerde>();

        public GestorCajonMielitos(Texture2D texCajon, Texture2D texCargadorMielitos, Texture2D texMielito, Texture2D texMontonMielitos) {
            cuadCajon = texCajon;
            texCargadorMielitosLLeno = texMielito;
            this.texCargadorMielitos = texCargadorMielitos;
            this.texMontonMielitos = texMontonMielitos;

            Rec_aPintar = new Rectangle(inicioRecX_aPintar, inicioRecY_aPintar, AnchoRect_aPintar, AltoRec_aPintar);

            // Positions and sizes are given in 1280x720 design coordinates and scaled to the
            // screen. For example, posCajon (90,520) on a 1920x1080 screen with factors of 1
            // becomes (135,780).
            posCajon = new Vector2((int)(Posiciones.anchoPantallaParaFactorConversion * posCajon.X / 1280f * Posiciones.redimensionGallinaX), (int)(Posiciones.altoPantallaParaFactorConversion * posCajon.Y / 720f * Posiciones.redimensionGallinaY));
           
            posCargador = new Vector2((int)(Posiciones.anchoPantallaParaFactorConversion * posCargador.X / 1280f * Posiciones.redimensionGallinaX), (int)(Posiciones.altoPantallaParaFactorConversion * posCargador.Y / 720f * Posiciones.redimensionGallinaY));
            posMielito1 = new Vector2((int)(Posiciones.anchoPantallaParaFactorConversion * posMielito1.X / 1280f * Posiciones.redimensionGallinaX), (int)(Posiciones.altoPantallaParaFactorConversion * posMielito1.Y / 720f * Posiciones.redimensionGallinaY));
      
            posMielito = new Vector2((int)(Posiciones.anchoPantallaParaFactorConversion * posMielito.X / 1280f * Posiciones.redimensionGallinaX), (int)(Posiciones.altoPantallaParaFactorConversion * posMielito.Y / 720f * Posiciones.redimensionGallinaY));

            anchoCajon =   (int)(Posiciones.anchoPantallaParaFactorConversion * anchoCajon / 1280f * Posiciones.redimensionGallinaX);
            altoCajon =   (int)(Posiciones.altoPantallaParaFactorConversion * altoCajon / 720f * Posiciones.redimensionGallinaY);
                 
            // Used both as the bar height and as one fifth of the empty bar's width in Draw.
            anchoAltoMielito =  (int)(Posiciones.anchoPantallaParaFactorConversion * anchoAltoMielito / 1280f * Posiciones.redimensionGallinaX);

            // The bar starts full in both units.
            barraMielitos = (int)(Posiciones.anchoPantallaParaFactorConversion * texCargadorMielitosLLeno.Width / 1280f * Posiciones.redimensionGallinaX);
            maxBarraMielitos = (int)(Posiciones.anchoPantallaParaFactorConversion * texCargadorMielitosLLeno.Width / 1280f * Posiciones.redimensionGallinaX);

            barraMielitosRegiontextura = texCargadorMielitosLLeno.Width;

            decrementoSinRedimensionar = 20;
            // Each shot removes 20 texture pixels and the same length scaled by screen width
            // alone, for example 30 on a 1920-wide screen.
            decrementoBaraRedimensionada = (int)(20 * (Posiciones.anchoPantallaParaFactorConversion / 1280f));
            // Below 640 wide this scaled step would truncate to 0, so it is kept at 1 or more and
            // the drawn bar keeps refilling.
            incrementoBarraRedimensionada = System.Math.Max(1, (int)(2 * (Posiciones.anchoPantallaParaFactorConversion / 1280f)));
            incrementoBarraSinredimensionar = 2;

            // Size of one refill chunk in RestableceMielitos: a quarter of the texture width.
            anchoSubirVerdeRecargaPor1Mielito = texCargadorMielitosLLeno.Width / 4;
        }

        public void Update(GameTime gameTime) {
            // While amazed, Draw shows the bar only when pintaparpadeo is positive. Outside this
            // state it is forced back to 1, so the bar stays visible.
            if (asombrate) {
                barraMielitos = maxBarraMielitos;
                barraMielitosRegiontextura = texCargadorMielitosLLeno.Width;
                incrTerminarAsombro += gameTime.ElapsedGameTime.Milliseconds;
                incrParpadeo += gameTime.ElapsedGameTime.Milliseconds;
                if (incrParpadeo > limiteTerminarParpadeo) {
                    incrParpadeo = 0;
                    pintaparpadeo *= -1;
                }
                if (incrTerminarAsombro > limiteTerminarAsombro) {
                    incrTerminarAsombro = 0;
                    asombrate = false;
                }
            } else {
                pintaparpadeo = 1;
            }

            // The bar does not refill during waving.
            if (!aspaVientos) {
                increaseAumentarBM += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseAumentarBM > 1000 / incPorSegundo) {
                    increaseAumentarBM = 0;
                    barraMielitos += incrementoBarraRedimensionada;
                    barraMielitosRegiontextura += incrementoBarraSinredimensionar;
                }
            }

            // Both lengths are clamped after refilling, so neither can go past full.
            if (barraMielitos > maxBarraMielitos) {
                barraMielitos = maxBarraMielitos;
            }
            if (barraMielitosRegiontextura > texCargadorMielitosLLeno.Width) {
                barraMielitosRegiontextura = texCargadorMielitosLLeno.Width;
            }

            // Face priority is facepalm, then amazed, then blink and waving. Facepalm also resets
            // incrParpadeo, which restarts the flash timer.
            if (facePalm) {
                incrParpadeo = 0;
                inicioRecX_aPintar = 310;//posFacepalm En textura
                increaseRecuparPacePalm += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseRecuparPacePalm >= tiempoFP) {//Lo que tarda en recuperarse del facePalm.
                    increaseRecuparPacePalm = 0;
                    facePalm = false;
                }
            } else {
                if (asombrate) {
                    inicioRecX_aPintar = 465;
                } else {
                    // During waving no new blink starts and a blink already running is paused.
                    if (rnd.Next(0, 1500) < probabilidadPestaneo)
                        if (!parpadeo&&!aspaVientos)
                            parpadeo = true;

                    if (parpadeo&&!aspaVientos) {
                        inicioRecX_aPintar = AnchoRect_aPintar;
                        incrRecuperarParpadeo += gameTime.ElapsedGameTime.Milliseconds;
                        if (incrRecuperarParpadeo >= tiempoParpadeando) {//Lo que tarda en recuperarse de parpadear
                            incrRecuperarParpadeo = 0;
                            parpadeo = false;
                        }
                    }

                    if (!parpadeo&&!aspaVientos)
                        inicioRecX_aPintar = 0;

                    if (aspaVientos) {
                        if (contadorAspavientos <=aspavientosArealizar) {
                            increaseAspaVientos += gameTime.ElapsedGameTime.Milliseconds;
                            if (increaseAspaVientos > tiempoAspavientos) {
                                // Sound and vibration fire only on the step taken while the
                                // counter is 1, which is the first step after RestableceMielitos.
                                // A finished cycle leaves the counter at 0, so a cycle started
                                // again without RestableceMielitos fires them on its second step.
                                if (contadorAspavientos == 1)
                                    Music.FX_SinMielitos();

                                if (contadorAspavientos == 1) Chicken_Origami_Invaders.Staticas.Vibracion.VibraPorHey();

                                contadorAspavientos++;
                                increaseAspaVientos = 0;
                                // An even counter shows the pose at x 620 and an odd counter the
                                // pose at x 775.
                                if (contadorAspavientos % 2 == 0)
                                    inicioRecX_aPintar = AnchoRect_aPintar * 4;
                                else
                                    inicioRecX_aPintar = AnchoRect_aPintar * 5;
                            }
                        } else{
                        contadorAspavientos = 0;
                        aspaVientos=facePalm; //ponemos esto en caso de que lo hayan activado en el asombro
                        }
                    }
                }
        }

        // This check runs after the face logic, so while Posiciones.PuesdeDiapararPorGatoSieso is
        // false the facepalm is set again every frame and shows from the next Update.
        if (!Posiciones.PuesdeDiapararPorGatoSieso)
            facePalm = true;

        // The bar turns red at or below 30 percent of the texture width; with a 200-pixel texture
        // that is 60 or less.
        if (barraMielitosRegiontextura > texCargadorMielitosLLeno.Width * 3 / 10)
            colorApintarMielitos = Color.White;
        else
            colorApintarMielitos = Color.Red;

        Rec_aPintar = new Rectangle(inicioRecX_aPintar, inicioRecY_aPintar, AnchoRect_aPintar, AltoRec_aPintar);

        // Pieces whose Vivo is false stay in the list but are no longer updated.
        foreach (TrocitoVerde tros in listaTrocitosVerdes) {
                if (tros.Vivo)
                    tros.Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont fuente) {
            spriteBatch.Draw(cuadCajon, new Rectangle((int)posCajon.X, (int)posCajon.Y, anchoCajon, altoCajon), Rec_aPintar, Color.White);
            
            // Empty bar background, five heights wide. The full texture is then drawn over it,
            // cropped to the current lengths.
            spriteBatch.Draw(texCargadorMielitos, new Rectangle((int)posCargador.X, (int)posCargador.Y, anchoAltoMielito* 5, anchoAltoMielito), Color.White);

            if (pintaparpadeo > 0) {
                spriteBatch.Draw(texCargadorMielitosLLeno, new Rectangle((int)posCargador.X, (int)posCargador.Y, barraMielitos, anchoAltoMielito), new Rectangle(0, 0, barraMielitosRegiontextura, texCargadorMielitosLLeno.Height), colorApintarMielitos);
            }
            
            // Shows one 155-wide frame of the pile sheet, chosen by the item count.
            spriteBatch.Draw(texMontonMielitos, posCajon, new Rectangle((int)(currentFrameMontonMielitos * FrameSizeMontonMielitos), 0, (int)FrameSizeMontonMielitos, AltoRec_aPintar), Color.White);
            
            foreach (TrocitoVerde tros in listaTrocitosVerdes) {
                if (tros.Vivo)
                    tros.Draw(spriteBatch);
            }
        }

        public void MielitoDisparado() {
            // Both lengths are clamped at 0, so a shot on an empty bar leaves it at 0.
            barraMielitos -= decrementoBaraRedimensionada;
            barraMielitosRegiontextura -= decrementoSinRedimensionar;
            if (barraMielitos < 0) {
                barraMielitos = 0;
            }
            if (barraMielitosRegiontextura < 0)
                barraMielitosRegiontextura = 0;
        }


        /// <summary>
        /// Every call ends waving and facepalm and resets the waving cycle so it starts again at 1.
        /// </summary>
        public void RestableceMielitos(int mielitosObtenidos) {
            aspaVientos = false; facePalm = false;
            contadorAspavientos = 1;
            increaseAspaVientos = 0;
            // A nonzero count shows the reward arrow and fills the bar. Only a positive count adds
            // items to the box.
            if (mielitosObtenidos!=0) {
                AvisosGUIFlechasTexto.AnadeFlechaRecompensa(new Vector2(125, 600));
                barraMielitos = maxBarraMielitos;
                barraMielitosRegiontextura = texCargadorMielitosLLeno.Width;
                if (mielitosObtenidos>0)
                    MasMielitosAlCajon(mielitosObtenidos);
            }else{
                // A zero count adds one chunk to both lengths; the guard compares the screen-pixel
                // length with the texture width. With a 200-wide texture and a 50-pixel chunk, a
                // region of 180 would end at 230, so cuanto is 230 - 200 = 30, the region becomes
                // 210, and Update clamps it back to 200.
                if (barraMielitos<texCargadorMielitosLLeno.Width) {
                    int posFinalBarra=barraMielitosRegiontextura+anchoSubirVerdeRecargaPor1Mielito;
                    int cuanto;
                    if (posFinalBarra>texCargadorMielitosLLeno.Width) {
                        cuanto=posFinalBarra-texCargadorMielitosLLeno.Width;
                    }else{
                        cuanto=anchoSubirVerdeRecargaPor1Mielito;
                    }
                    barraMielitos+=cuanto;
                    barraMielitosRegiontextura+=cuanto;
                }
            }
        }

        public bool QuedanMielitos() {
            // Returns empty during a boss whenever the shooting flag is off, whatever the bar
            // holds. Otherwise any positive screen length counts as ammo.
            if (!Posiciones.PuesdeDiapararPorGatoSieso && Posiciones.EstamosEnBoss)
                return false;
            else if (barraMielitos > 0)
                    return true;
            else
                    return false;
        }

        public void HazFacePalm() {
            // The sound plays only when entering facepalm. Facepalm also cancels the amazed state.
            if (!facePalm)
                Music.FacePalm();
            facePalm = true;
            asombrate = false;
        }

        public void AvisaQNoHayMielitos() {
            // Waving starts only while contadorAspavientos is below 8.
            if (contadorAspavientos < 8) {
                aspaVientos = true;
            }
            // Every call counts a failed attempt. At 50 or more, a power-up hint is shown and the
            // count reset, but only if a power-up is available outside a boss; otherwise the count
            // keeps rising and the hint appears on the next call that meets the condition.
            contadorPeticionesFallidasMielitos++;
            if (contadorPeticionesFallidasMielitos >= VecesPaDecirteQueUsesPow) {
                if (Posiciones.HayPow && !Posiciones.EstamosEnBoss) {
                    AvisosGUIFlechasTexto.AvisaUsarPow();
                    contadorPeticionesFallidasMielitos = 0;
                }
            }
        }

        int contadorPeticionesFallidasMielitos = 0;

        public void HanUsadoPow(int estadoPow) {
            if (estadoPow > 0 && asombrate==facePalm) Music.Eing(); //asombrate==facePalm es para que no se reproduzca mientras se esta reproduciendo el sonido gracioso del facepalm
            // Values 1 to 4 all end facepalm and waving and start the amazed state. Any other
            // value changes no state.
            switch (estadoPow) {
                case 1:
                    facePalm = false;
                    aspaVientos = false;
                    asombrate = true;
                    break;
                case 2:
                    facePalm = false;
                    aspaVientos = false;
                    asombrate = true;
                    break;
                case 3:
                    facePalm = false;
                    aspaVientos = false;
                    asombrate = true;
                    break;
                case 4:
                    facePalm = false;
                    aspaVientos = false;
                    asombrate = true;
                    break;
            }
        }

        private int increaseTiempoTotalHaciendoAspaVientos = 0;
        private int TiempoTotalHaciendoAspavientos = 1750;

        private void MasMielitosAlCajon(int obtenidos) {
            // Items are added only while the pile frame is below 7, and the frame is then capped
            // at 7, so items past the eighth frame are dropped. Each item raises the refill rate
            // by 3 steps per second, so 8 plus 2 items gives 14, with a cap of 32.
            if (currentFrameMontonMielitos < 7) {
                if (obtenidos != 0) {
                    Music.FX_HoneysCajonMasMielitos();
                    AvisosGUIFlechasTexto.ActivaMielitos(false);
                }
                currentFrameMontonMielitos+=obtenidos;
                incPorSegundo += obtenidos * 3;
            }

            if (currentFrameMontonMielitos >= 7) {
                currentFrameMontonMielitos = 7;
                if (obtenidos != 0) {
                    AvisosGUIFlechasTexto.ActivaMielitos(true);
                }
            }
            if (incPorSegundo > incPorSegundoMax)
                incPorSegundo = incPorSegundoMax;

            // Records the largest count reached, stored as frame + 1.
            if (DatosJugador.maxhoneyBoxSize < currentFrameMontonMielitos + 1)
                DatosJugador.maxhoneyBoxSize = currentFrameMontonMielitos + 1;
        }

        public void ResetCajon() {
            // After a reset the count reads -1, so one item brings the pile to frame 0.
            currentFrameMontonMielitos = -1;
            incPorSegundo = incPorSegundoInicial;
            facePalm = false;
            aspaVientos = false;
        }

        internal int CuantosMielitosTengoYA() {
            return currentFrameMontonMielitos;
        }
    }


    /// <summary>
    /// Fades out a green copy of one slice of the full bar texture. The slice starts at
    /// posInicialBarraPintar texture pixels and is anchoSubirVerdeRecargaPor1Mielito wide.
    /// </summary>
    class TrocitoVerde {


        int posInicialBarraPintar, anchoSubirVerdeRecargaPor1Mielito;

        Texture2D texCargadorLleno;

        public bool Vivo {
            get { return vivo; }
            set { vivo = value; }
        }
        bool vivo = true;

        int increase = 0;
        int FPS = 64;
        float transparencia = 1;

        Vector2 posCargador = new Vector2(80, 670);

        public TrocitoVerde(Texture2D texCargador,int posIni,int ancho) {
            texCargadorLleno = texCargador;
            posInicialBarraPintar = posIni;
            anchoSubirVerdeRecargaPor1Mielito = ancho;
        }

        public void Update(GameTime gameTime) {
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // Each interval longer than 64 ms removes 0.05 alpha. After 20 such steps, at least
            // about 1.3 s, vivo becomes false and the owner stops updating and drawing the piece.
            if (increase > FPS) {
                increase = 0;
                transparencia -= 0.05f;
                if (transparencia <= 0) {
                    transparencia = 0;
                    vivo = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch) {
            // The same offset is used for the screen X and the source X, and the current
            // transparencia is passed as the colour's alpha.
            spriteBatch.Draw(texCargadorLleno, new Rectangle((int)posCargador.X + posInicialBarraPintar, (int)posCargador.Y, anchoSubirVerdeRecargaPor1Mielito, texCargadorLleno.Height), new Rectangle(posInicialBarraPintar, 0, anchoSubirVerdeRecargaPor1Mielito, texCargadorLleno.Height), new Color(Color.Green.R, Color.Green.G, Color.Green.B, transparencia));
        }
    }

}

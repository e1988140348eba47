/*
 * Draws and animates the play-area background: a shop screen, two floor screens that leapfrog each
 * other, flying floor debris, shop decorations, shop dolls and the origami villain.
 * SeCaeElEscenario starts a fall, and Update then moves the shop and floors up ten pixels per call
 * until one 720-pixel screen has passed, counts the finished fall in contadorCaidas and raises
 * HemosDadoUnaVuelta. PonASubir starts the ascent: it places the shop as many screens above as
 * falls were counted, and Update scrolls everything back down until the shop reaches the top,
 * where eventoEstoyArribaYa is raised once. Update runs before Draw each frame and writes the fall
 * state to Posiciones.EstamosCayendoSuelo for other code.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders {
    /// <summary>
    /// Keeps every background element as a screen-space Vector2. Vertical values move in steps of
    /// the 720-pixel screen height, and floor patches and debris sit 550 pixels below the top of
    /// their screen.
    /// </summary>
    public class LayerBackGround {
        
        //escenarios y parejas
        Texture2D texFondo;

        /// <summary>
        /// Drawn at the posParche positions, which start 550 pixels below the top of the shop or
        /// floor they belong to.
        /// </summary>
        Texture2D texParcheSuelo;
        Texture2D texParcheTienda;

        /// <summary>
        /// Shop-floor pieces that fly apart and rotate during the first fall, drawn from the
        /// posParque positions.
        /// </summary>
        Texture2D texParquet1;
        Texture2D texParquet2;
        Texture2D texParquet3;
        Texture2D texParquet4;

        /// <summary>
        /// Debris textures for floor 1. Each time floor 1 wraps they are replaced with random picks
        /// from the texAceroB set.
        /// </summary>
        Texture2D texAcero1;
        Texture2D texAcero2;
        Texture2D texAcero3;
        Texture2D texAcero4;

        /// <summary>
        /// Debris textures for floor 2. They start as the same textures as texAcero1 to 4 and are
        /// also the pool DameTexturaAceroRandon picks from, so rerolling them changes what floor 1
        /// can get.
        /// </summary>
        Texture2D texAceroB1;
        Texture2D texAceroB2;
        Texture2D texAceroB3;
        Texture2D texAceroB4;

        Texture2D texFondo2;

        /// <summary>
        /// Screens the view has dropped below the shop. It goes up once per finished fall, only
        /// when HemosDadoUnaVuelta has subscribers, and down each time a floor wraps during the
        /// ascent. PonASubir uses it to place the shop and to choose which floor goes above.
        /// </summary>
        private int contadorCaidas = 0;

        // Malo Origamis
        MaloOrigamis maloOrigamis;

        //munecos de la tienda
        Texture2D texMun_Ara;
        Texture2D texMun_Dra;
        Texture2D texMun_Mon;
        Texture2D texMun_Mom;

        /// <summary>
        /// Cleared one by one by QuitaMuneco and all set back by ResetNewGame.
        /// </summary>
        bool pintaAra = true;
        bool pintaDra = true;
        bool pintaMono = true;
        bool PintaMom = true;

        Vector2 posTienda = new Vector2(0, 0);
        /// <summary>
        /// Y of the screen just below the visible one. A floor that has scrolled fully off the top
        /// is moved here so it comes back in from below.
        /// </summary>
        Vector2 posSubtienda = new Vector2(0, 720);

        /// <summary>
        /// The shop starts at the top of the screen, floor 1 one screen below and floor 2 two
        /// screens below. Falls move these up and the ascent moves them down.
        /// </summary>
        Vector2 posTienda1 = new Vector2(0, 0);
        Vector2 posSuelo1 = new Vector2(0, 720);
        Vector2 posSuelo2 = new Vector2(0, 720 * 2);


        /// <summary>
        /// HemosDadoUnaVuelta is raised when a one-screen fall has finished. eventoEstoyArribaYa is
        /// raised when the ascent brings the shop back to the top.
        /// </summary>
        public event EventHandler HemosDadoUnaVuelta;
        public event EventHandler eventoEstoyArribaYa;

        Texture2D texCongrat;

        /// <summary>
        /// Pixels added to each Y per Update during the ascent. The arrival and wrap checks in
        /// Update expect Y to grow, so this step scrolls the scene downward.
        /// </summary>
        int DesplamaientoEnSubida = Posiciones.SubidaEscenario;
        bool subiendo = false;
        bool subeTienda1 = false;
        bool subeTienda2 = false;
        Vector2 posCongrat = new Vector2(50, 100 );

        Texture2D texEscenarioPuertaAbierta;
        Texture2D texEscenarioPuertaCerrada;

        //Decorados
        Texture2D texDecoradoVampiro;
        Texture2D texDecoraArana;
        Texture2D texDecoradoKendo;
        Texture2D texDecoradoMono;

        /// <summary>
        /// Selects the shop decoration. Values 1, 2 and 4 are drawn under the dolls and villain, 3
        /// is drawn over the villain, and 0 or any other value draws none.
        /// </summary>
        public int bossActivo = 0;
        /// <summary>
        /// Lets the shop move only during the first fall. Once the shop has gone a full screen up
        /// it is parked at -721, and nothing here sets this back to true.
        /// </summary>
        bool mueveTienda1 = true;
        /// <summary>
        /// Pixels each floor moves up per Update during a fall. Because 720 is a multiple of 10,
        /// floors land exactly on 0 and -720; for example, 72 calls move the shop from 0 to -720.
        /// </summary>
        const int DesplamaientoEnCaida = 10;


        Vector2 posParcheTienda = new Vector2(0, 550);

        Vector2 posParche1 = new Vector2(0, 550 + 720);
        Vector2 posParche2 = new Vector2(0, 550 + (2 * 720));

        Vector2 posParque1 = new Vector2(0, 550);
        Vector2 posParque2 = new Vector2(350, 550);
        Vector2 posParque3 = new Vector2(650, 550);
        Vector2 posParque4 = new Vector2(950, 550);

        Vector2 posAcero1 = new Vector2(0, 550);
        Vector2 posAcero2 = new Vector2(350, 550);
        Vector2 posAcero3 = new Vector2(650, 550);
        Vector2 posAcero4 = new Vector2(950, 550);

        Vector2 posAcero1_2 = new Vector2(0, 550);
        Vector2 posAcero2_2 = new Vector2(350, 550);
        Vector2 posAcero3_2 = new Vector2(650, 550);
        Vector2 posAcero4_2 = new Vector2(950, 550);

        /// <summary>
        /// Rotation angles shared by all debris: the left pieces turn one way and the right pieces
        /// the other.
        /// </summary>
        float rotacionPDRC = 0.0f;
        float rotacioPIZQ = 0.0f;
        /// <summary>
        /// 15 degrees per Update, in radians. The angles keep growing and are never wrapped.
        /// </summary>
        float incrRotacion = 15.0f * MathHelper.ToRadians(1);
        Random rnd = new Random();

        /// <summary>
        /// Doll positions measured from the shop top. Draw adds posTienda1.Y so the dolls scroll
        /// with the shop.
        /// </summary>
        Vector2 posMun_Ara = new Vector2((int)(982), (int)(478));
        Vector2 posMun_Dra = new Vector2((int)(1038), (int)(467));
        Vector2 posMun_Mon = new Vector2((int)(1087), (int)(467));
        Vector2 posMun_Mom = new Vector2((int)(1130), (int)(467));

        /// <summary>
        /// cayendo is set by SeCaeElEscenario and cleared by Update once a screen has passed.
        /// eventoLanzado stops eventoEstoyArribaYa from being raised more than once until
        /// ResetNewGame.
        /// </summary>
        bool cayendo = false;
        bool eventoLanzado = false;

        /// <summary>
        /// Stores the textures and builds the villain. The incoming texFondo also becomes the
        /// closed-door background that ResetNewGame restores, and texAceroB1 to 4 start as the same
        /// references as texAcero1 to 4.
        /// </summary>
        public LayerBackGround(Texture2D texFondo, Texture2D texMaloBaseHaciendo, Texture2D cuadHaciendoOrigamis, Texture2D texBaseMalo, Texture2D cuadOjosMalo, Texture2D texPuno, Texture2D texFondo2, Texture2D texParcheSuelo, Texture2D texParquet1, Texture2D texParquet2, Texture2D texParquet3, Texture2D texParquet4, Texture2D texAcero1, Texture2D texAcero2, Texture2D texAcero3, Texture2D texAcero4, Texture2D texDerrotado, Texture2D texMun_Ara, Texture2D texMun_Dra, Texture2D texMun_Mon, Texture2D texMun_Mom, Texture2D texCongrat, Texture2D texEscenarioPuertaAbierta, Texture2D texRiendo, Texture2D texDecoradoVampiro, Texture2D texDecoraArana, Texture2D texDecoradoKendo, Texture2D texDecoradoMono) {
            this.texCongrat = texCongrat;
            this.texFondo = texFondo;
            this.texEscenarioPuertaAbierta = texEscenarioPuertaAbierta;
            this.texEscenarioPuertaCerrada = texFondo;
            this.texDecoraArana = texDecoraArana;
            this.texDecoradoKendo = texDecoradoKendo;
            this.texDecoradoMono = texDecoradoMono;
            this.texDecoradoVampiro = texDecoradoVampiro;
            this.texFondo2 = texFondo2;
            this.texParquet1 = texParquet1;
            this.texParquet2 = texParquet2;
            this.texParquet3 = texParquet3;
            this.texParquet4 = texParquet4;
            this.texParcheSuelo = texParcheSuelo;
            this.texAcero1 = texAcero1;
            this.texAcero2 = texAcero2;
            this.texAcero3 = texAcero3;
            this.texAcero4 = texAcero4;
            this.texAceroB1 = texAcero1;
            this.texAceroB2 = texAcero2;
            this.texAceroB3 = texAcero3;
            this.texAceroB4 = texAcero4;

            this.texMun_Ara = texMun_Ara;
            this.texMun_Dra = texMun_Dra;
            this.texMun_Mon = texMun_Mon;
            this.texMun_Mom = texMun_Mom;

            this.maloOrigamis = new MaloOrigamis(texMaloBaseHaciendo, cuadHaciendoOrigamis, texBaseMalo, cuadOjosMalo, texPuno, texDerrotado, texRiendo);
        }

        public void Update(GameTime gameTime) {

            // Ascent: the shop, floors and patches all scroll by the same step, so their spacing
            // stays whole screens.
            if (subiendo) {
                posSuelo1.Y += DesplamaientoEnSubida;
                posSuelo2.Y += DesplamaientoEnSubida;
                posParche1.Y += DesplamaientoEnSubida;
                posParche2.Y += DesplamaientoEnSubida;
                posTienda1.Y += DesplamaientoEnSubida;
                posParcheTienda.Y += DesplamaientoEnSubida;
                // Clamping means a step that overshoots still leaves the shop exactly at the top;
                // arrival is then reported once.
                if (posTienda1.Y >= 0) {
                    posTienda1.Y = 0;
                    posParcheTienda.Y = 550;
                    if (!eventoLanzado) {
                        eventoEstoyArribaYa(this, null);
                        eventoLanzado = true;
                    }
                }
                // A floor that has left the bottom moves to one screen above, so the two floors
                // leapfrog, and each wrap means one screen less to climb. For example, floor 1 at
                // 720 goes to -720 and its patch to -170 (-720 + 550).
                if (posSuelo1.Y >= 720) {
                    posSuelo1.Y = -1 * 720;
                    posParche1.Y = -170;
                    contadorCaidas--;
                }

                if (posSuelo2.Y >= 720) {
                    posSuelo2.Y = -1 * 720;
                    posParche2.Y = -170;
                    contadorCaidas--;
                }
            }
            if (cayendo) {
                rotacioPIZQ -= incrRotacion;
                rotacionPDRC += incrRotacion;

                // The shop pieces scatter: the two left pieces drift left, the two right ones
                // drift right, and all of them rise faster than the shop's 10 pixels.
                if (mueveTienda1) {
                    posTienda1.Y -= 10;
                    posParcheTienda.Y -= 10;
                    posParque1.Y -= 17;
                    posParque1.X -= 8;
                    posParque2.Y -= 16;
                    posParque2.X -= 7;
                    posParque3.Y -= 17;
                    posParque3.X += 7;
                    posParque4.Y -= 15;
                    posParque4.X += 8;
                }

                // A shop fully off the top ends the first fall. The floors moved for the same 72
                // calls, so floor 1 is then at 0 and floor 2 at 720.
                if (posTienda1.Y <= -720 && mueveTienda1) {
                    posTienda1.Y = -721;
                    cayendo = false;
                    mueveTienda1 = false;
                    if (HemosDadoUnaVuelta != null) {
                        contadorCaidas++;
                        HemosDadoUnaVuelta(this, null);
                    }
                }

                // Floor 1 rises with every fall. Its debris only flies once the floor has passed
                // above the screen top, which first happens in the second fall.
                posSuelo1.Y -= DesplamaientoEnCaida;
                posParche1.Y -= DesplamaientoEnCaida;
                if (posSuelo1.Y < 0) {
                    posAcero1.Y -= 17;
                    posAcero1.X -= 8;
                    posAcero2.Y -= 16;
                    posAcero2.X -= 7;
                    posAcero3.Y -= 17;
                    posAcero3.X += 7;
                    posAcero4.Y -= 15;
                    posAcero4.X += 8;
                }

                // Floor 1 fully off the top moves to just below the screen. Its debris goes back
                // to the patch line with random X in four bands, gets new textures, and the fall
                // ends; rnd.Next(1, 9) yields 1 to 8.
                if (posSuelo1.Y <= -720) {
                    posSuelo1.Y = posSubtienda.Y;
                    posParche1.Y = posSubtienda.Y + 550;
                    posAcero1.Y = 550;
                    posAcero2.Y = 550;
                    posAcero3.Y = 550;
                    posAcero4.Y = 550;
                    posAcero1.X = rnd.Next(0, 150);
                    posAcero2.X = rnd.Next(300, 450);
                    posAcero3.X = rnd.Next(600, 850);
                    posAcero4.X = rnd.Next(900, 1150);
                    texAcero1 = DameTexturaAceroRandon(rnd.Next(1, 9));
                    texAcero2 = DameTexturaAceroRandon(rnd.Next(1, 9));
                    texAcero3 = DameTexturaAceroRandon(rnd.Next(1, 9));
                    texAcero4 = DameTexturaAceroRandon(rnd.Next(1, 9));
                    cayendo = false;
                    if (HemosDadoUnaVuelta != null) {
                        contadorCaidas++;
                        subeTienda2 = true;
                        subeTienda1 = false;
                        HemosDadoUnaVuelta(this, null);
                    }
                }

                // Floor 2 follows the same rules as floor 1. Both move in the same call, so during
                // a fall one floor leaves through the top while the other rises from 720 to 0.
                posSuelo2.Y -= DesplamaientoEnCaida;
                posParche2.Y -= DesplamaientoEnCaida;
                if (posSuelo2.Y < 0) {
                    posAcero1_2.Y -= 17;
                    posAcero1_2.X -= 8;
                    posAcero2_2.Y -= 16;
                    posAcero2_2.X -= 7;
                    posAcero3_2.Y -= 17;
                    posAcero3_2.X += 7;
                    posAcero4_2.Y -= 15;
                    posAcero4_2.X += 8;
                }

                if (posSuelo2.Y <= -720) {
                    posSuelo2.Y = posSubtienda.Y;
                    posParche2.Y = posSubtienda.Y + 550;
                    posAcero1_2.Y = 550;
                    posAcero2_2.Y = 550;
                    posAcero3_2.Y = 550;
                    posAcero4_2.Y = 550;
                    posAcero1_2.X = rnd.Next(0, 150);
                    posAcero2_2.X = rnd.Next(300, 450);
                    posAcero3_2.X = rnd.Next(600, 850);
                    posAcero4_2.X = rnd.Next(900, 1150);
                    // rnd.Next(1, 5) yields 1 to 4. These picks read from the same texAceroB
                    // fields being rewritten here, so one texture can end up in several slots.
                    texAceroB1 = DameTexturaAceroRandon(rnd.Next(1, 5));
                    texAceroB2 = DameTexturaAceroRandon(rnd.Next(1, 5));
                    texAceroB3 = DameTexturaAceroRandon(rnd.Next(1, 5));
                    texAceroB4 = DameTexturaAceroRandon(rnd.Next(1, 5));

                    cayendo = false;
                    if (HemosDadoUnaVuelta != null) {
                        contadorCaidas++;
                        subeTienda1 = true;
                        subeTienda2 = false;
                        HemosDadoUnaVuelta(this, null);
                    }
                }
            }
            // The villain is animated here only while Posiciones places it on this layer.
            if (Posiciones.PintamosMaloEnCapaBack) {
                maloOrigamis.Update(gameTime);
            }
            // Publish the fall state every frame.
            Posiciones.EstamosCayendoSuelo=cayendo;
        }

        

        /// <summary>
        /// Draws back to front, so later draws cover earlier ones. The order is floors with floor 1
        /// debris, shop, decoration, dolls, villain, decoration 3, the congratulations image, and
        /// last the shop pieces and floor 2 debris.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch) {

            spriteBatch.Draw(texFondo2, posSuelo1, Color.White);
            if (subiendo)
                spriteBatch.Draw(texParcheSuelo, posParche1, Color.White);
            // Floor 1 debris shows once floor 1 has started leaving the top, but not during the
            // ascent. The rotation origin uses the centres of the parquet textures, not the steel
            // ones.
            if (posSuelo1.Y < 0 && !subiendo) {
                spriteBatch.Draw(texParcheSuelo, posParche1, Color.White);
                spriteBatch.Draw(texAcero1, posAcero1, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet1.Width / 2, texParquet1.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAcero2, posAcero2, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet2.Width / 2, texParquet2.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAcero3, posAcero3, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet3.Width / 2, texParquet3.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAcero4, posAcero4, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet4.Width / 2, texParquet4.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
            }
            spriteBatch.Draw(texFondo2, posSuelo2, Color.White);
            if (subiendo)
                spriteBatch.Draw(texParcheSuelo, posParche2, Color.White);
            // The shop is drawn after both floors so it covers them where they overlap.
            spriteBatch.Draw(texFondo, posTienda1, Color.White);
            if(subiendo)
            spriteBatch.Draw(texParcheSuelo, posParcheTienda, Color.White);

            //pintamos decorado
            switch (bossActivo) {
                case 1:
                    spriteBatch.Draw(texDecoraArana, posTienda1, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(texDecoradoVampiro, posTienda1, Color.White);
                    break;
                case 3:
                    break;
                case 4:
                    spriteBatch.Draw(texDecoradoKendo, posTienda1, Color.White);
                    break;

            }
            //muñecos
            if (pintaAra)
                spriteBatch.Draw(texMun_Ara, new Vector2(posMun_Ara.X, posMun_Ara.Y + this.posTienda1.Y), Color.White);
            if (pintaDra)
                spriteBatch.Draw(texMun_Dra, new Vector2(posMun_Dra.X, posMun_Dra.Y + this.posTienda1.Y), Color.White);
            if (pintaMono)
                spriteBatch.Draw(texMun_Mon, new Vector2(posMun_Mon.X, posMun_Mon.Y + this.posTienda1.Y), Color.White);
            if (PintaMom)
                spriteBatch.Draw(texMun_Mom, new Vector2(posMun_Mom.X, posMun_Mom.Y + this.posTienda1.Y), Color.White);


            //malo 0rigamis
            if (Posiciones.PintamosMaloEnCapaBack) {
                maloOrigamis.Draw(spriteBatch);
            }
            // Decoration 3 is drawn after the villain so it appears in front of it.
            if (bossActivo == 3) {
                spriteBatch.Draw(texDecoradoMono, posTienda1, Color.White);
            }


            //pintamos el congrats
            if (subiendo)
                spriteBatch.Draw(texCongrat, posCongrat, Color.White);

            // The shop patch and the rotating shop pieces are drawn only while a fall is running.
            if (cayendo) {
                spriteBatch.Draw(texParcheSuelo, posParcheTienda, Color.White);
                spriteBatch.Draw(texParquet1, posParque1, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet1.Width / 2, texParquet1.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texParquet2, posParque2, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet2.Width / 2, texParquet2.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texParquet3, posParque3, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet3.Width / 2, texParquet3.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texParquet4, posParque4, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet4.Width / 2, texParquet4.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
            }
            // Floor 2 debris is drawn last, on top of everything else in this layer.
            if (posSuelo2.Y < 0 && !subiendo) {
                spriteBatch.Draw(texParcheSuelo, posParche2, Color.White);
                spriteBatch.Draw(texAceroB1, posAcero1_2, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet1.Width / 2, texParquet1.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAceroB2, posAcero2_2, null, Color.White
                    , rotacioPIZQ, new Vector2(texParquet2.Width / 2, texParquet2.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAceroB3, posAcero3_2, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet3.Width / 2, texParquet3.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.Draw(texAceroB4, posAcero4_2, null, Color.White
                    , rotacionPDRC, new Vector2(texParquet4.Width / 2, texParquet4.Height / 2), 1.0f, SpriteEffects.None, 1.0f);
            }
        }

        /// <summary>
        /// Passes straight through to the villain's own flag.
        /// </summary>
        public bool EstaHaciendoOrigamis {
            get {
                return this.maloOrigamis.EstaHaciendoOrigamis;
            }
            set {
                this.maloOrigamis.EstaHaciendoOrigamis = value;
            }
        }

        /// <summary>
        /// Starts the ascent with the open-door shop. For example, after 3 falls the shop goes to
        /// -2160 and its patch to -1610; floor 1 is on screen, so the off-screen floor 2 is placed
        /// one screen above. Even counts place floor 1 above instead.
        /// </summary>
        public void PonASubir() {
            subiendo = true;
            texFondo = this.texEscenarioPuertaAbierta;
            posTienda1.Y = (-1) * (720 * this.contadorCaidas);
            posParcheTienda.Y = 550 - (720 * this.contadorCaidas);
            if ((contadorCaidas) % 2 != 0) {
                posSuelo2.Y = -720;
                posParche2.Y = -170;
            } else {
                posSuelo1.Y = -720;
                posParche1.Y = -170;
            }
        }

        /// <summary>
        /// Clears the boss decoration, the villain's origami state, the hidden dolls and the
        /// arrival guard, and restores the closed-door shop. Positions, contadorCaidas, subiendo
        /// and mueveTienda1 are not touched here.
        /// </summary>
        internal void ResetNewGame() {
            this.bossActivo = 0;
            this.maloOrigamis.EstaHaciendoOrigamis = false;
            this.pintaMono = pintaDra = pintaAra = PintaMom = true;
            this.eventoLanzado = false;
            this.texFondo = this.texEscenarioPuertaCerrada;
        }

        /// <summary>
        /// Hides the doll for bosses 1 to 4; any other number does nothing.
        /// </summary>
        public void QuitaMuneco(int numBossQAparece) {
            switch (numBossQAparece) {
                case 1:
                    pintaAra = false;
                    break;
                case 2:
                    pintaDra = false;
                    break;
                case 3:
                    pintaMono = false;
                    break;
                case 4:
                    PintaMom = false;
                    break;
            }

        }

        /// <summary>
        /// Plays the broken-floor sound and starts a fall, which Update carries out over later
        /// frames.
        /// </summary>
        internal void SeCaeElEscenario() {
            Music.SueloRoto();
            cayendo = true;
        }

        /// <summary>
        /// Maps 1 to 8 onto the four texAceroB textures, each used twice. Any other value returns
        /// null.
        /// </summary>
        Texture2D DameTexturaAceroRandon(int rndNext) {

            Texture2D retorno = null;
            switch (rndNext) {
                case 1:
                    retorno = texAceroB1;
                    break;
                case 2:
                    retorno = texAceroB2;
                    break;
                case 3:
                    retorno = texAceroB3;
                    break;
                case 4:
                    retorno = texAceroB4;
                    break;
                case 5:
                    retorno = texAceroB3;
                    break;
                case 6:
                    retorno = texAceroB1;
                    break;
                case 7:
                    retorno = texAceroB4;
                    break;
                case 8:
                    retorno = texAceroB2;
                    break;


            }
            return retorno;
        }

        internal bool GetSubiendo() {
            return subiendo;
        }

        /// <summary>
        /// The laugh is passed to the villain only while Posiciones.BoosesQHanSalido is below 5.
        /// </summary>
        internal void Riete() {
            if(Posiciones.BoosesQHanSalido<5)
            maloOrigamis.Riete();
        }
    }
}

/*
 * Runs a scrollable statistics panel inside a menu, made of a frame texture, nineteen labelled
 * progress bars and a SubStats child panel. The constructor reads per-entry counters, limits and
 * bronze/silver/gold unlock flags from DatosJugador into Escena_Menu.BarraStats objects. Only four
 * bars sit in visible slots at a time, and the rest are parked at a far position. Go_Arriba and
 * Go_Abajo move posicionadorBarras, the ID of the bar in the top slot, and Reposiciona reassigns
 * every bar's Y from it. Update must run before Draw each frame, because Draw uses the frame,
 * arrow and label positions that Update derives from posicionInicial.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// A menu element driven by the parent menu through the inherited Update, Draw, Go_Arriba and
    /// Go_Abajo overrides, plus the public helpers below.
    /// </summary>
    public class Elem_Menu_Stats : Escena_Menu.ElementoMenu
    {
        //Offsets que varían de las posiciones rectas de los dibujos
        private const int separacionXFlechas = 40;
        /// <summary>
        /// All these offsets are added to posMarco in Update, so arrows and labels follow the frame
        /// as it moves. For example, the up arrow sits 40 right of and 118 below the frame origin,
        /// and the down arrow 480 below it.
        /// </summary>
        private const int separacionYFlecha1 = 118;
        private const int separacionYFlecha2 = 480;
        private const int separacionYFecha3 = 550;
        private const int separacionYTextoL = 560;
        private const int separacionYTextoP = 550;
        private const int sepacionXFlecha3 = 55;
        private const int separacionXTextoLeft = 95;
        private const int separacionXTextoPlayerLevel = 950;

        //Sub elemento submenú
        SubStats subStats;
        //Textura que formara parte del submenú.
        private Texture2D texMarco;
        //Vectores de posición que depende de otras texturas
        private Vector2 posMarco, posFlechaUp, posFlechaDown, posFlechaLeft, posTextoLeft, posTextoPlayerLevel;

        //Sub elementos de cada ranking
        Escena_Menu.BarraStats barra1, barra2, barra3, barra4, barra5, barra6, barra7, barra8, barra9, barra10, barra11, barra12, barra13, barra14, barra15, barra16, barra17, barra18, barra19;
        //Texturas usadas en los sub elementos desacoplados del padre
        private Texture2D texBase, texRelleno, texOrigami, texBronce, texBronceOff, texPlata, texPlataOff, texOro, texOroOff;
        //Vectores de posición de los sub elementos que son relativos al marco
        private Texture2D texFlecha;
        /// <summary>
        /// posBarra1 to posBarra4 are the four visible slots, 100 apart and starting 250 below
        /// posInicial. posBarraOUT is 1500 below posInicial, where bars outside the window are
        /// parked. After construction only the Y parts are read, by Reposiciona.
        /// </summary>
        private Vector2 posBarra1, posBarra2, posBarra3, posBarra4, posBarraOUT;
        //Array con los sub elementos de cada escenario
        private Escena_Menu.BarraStats[] listaBarras = new Escena_Menu.BarraStats[19];
        //Manejar de posicion dentro del array
        int posicionadorBarras = 1;

        /// <summary>
        /// Builds the nineteen bars once from the DatosJugador values current at construction time.
        /// ActualizaStatsAlVolverMenu must be called to show later values. Each TopeActual(i) must
        /// return an integer string: int.Parse throws otherwise, and a limit of zero throws on the
        /// division.
        /// </summary>
        public Elem_Menu_Stats(Texture2D texMarco, Vector2 posInicial, Texture2D texBase, Texture2D texRelleno,
                                Texture2D texOrigami, Texture2D texBronce, Texture2D texBronceOff, Texture2D texPlata, Texture2D texPlataOff, Texture2D texOro, Texture2D texOroOff,
                                Texture2D texFlecha, Texture2D texVampiroW, Texture2D texVampiroL, Texture2D texAranaW, Texture2D texAranaL, Texture2D texDragonW, Texture2D texDragonL, Texture2D texKendoW,
                                Texture2D texKendoL, Texture2D texFinalW, Texture2D texFinalL)
        {
            // SubStats receives only the W/L texture pairs; the bar textures stay with this class
            // and are passed to each bar at draw time.
            subStats = new SubStats(texVampiroW, texVampiroL, texAranaW, texAranaL, texDragonW, texDragonL, texKendoW, texKendoL, texFinalW, texFinalL);

            this.texFlecha = texFlecha;

            this.texMarco = texMarco;
            // posicionInicial is inherited. Update reads it every frame, so a change made to it
            // later moves the frame and arrows. The slot positions below are computed from the
            // constructor argument only.
            this.posicionInicial = posInicial;

            this.texBase = texBase;
            this.texRelleno = texRelleno;
            this.texOrigami = texOrigami;
            this.texBronce = texBronce;
            this.texBronceOff = texBronceOff;
            this.texPlata = texPlata;
            this.texPlataOff = texPlataOff;
            this.texOro = texOro;
            this.texOroOff = texOroOff;

            // Slot Y values are fixed here. If posInicial.Y is 100, the slots land at Y 350, 450,
            // 550 and 650, and parked bars at 1600.
            posBarra1 = new Vector2(posInicial.X, posInicial.Y + 250);
            posBarra2 = new Vector2(posInicial.X, posInicial.Y + 350);
            posBarra3 = new Vector2(posInicial.X, posInicial.Y + 450);
            posBarra4 = new Vector2(posInicial.X, posInicial.Y + 550);
            posBarraOUT = new Vector2(posInicial.X, posInicial.Y + 1500);



            // The fill width scales the fill texture by counter over limit, using integer
            // arithmetic with the multiplication done first. For a 400-pixel fill texture, counter
            // 30 and limit "100": 400 * 30 = 12000, then 12000 / 100 = 120 pixels. The label text
            // is the same pair, "30/100". The last argument is half the origami texture width.
            barra1 = new Escena_Menu.BarraStats(posBarra1, 1, texRelleno.Width * DatosJugador.dictionaryContadores[1] / int.Parse(DatosJugador.TopeActual(1)), DatosJugador.disfracesKillerBronceGallina[1].unlock, DatosJugador.disfracesKillerPlataGallina[1].unlock, DatosJugador.disfracesKillerOroGallina[1].unlock, "Paper Bird", DatosJugador.dictionaryContadores[1] + "/" + DatosJugador.TopeActual(1), texOrigami.Width / 2);
            barra2 = new Escena_Menu.BarraStats(posBarra2, 2, texRelleno.Width * DatosJugador.dictionaryContadores[2] / int.Parse(DatosJugador.TopeActual(2)), DatosJugador.disfracesKillerBronceGallina[2].unlock, DatosJugador.disfracesKillerPlataGallina[2].unlock, DatosJugador.disfracesKillerOroGallina[2].unlock, "Fly", DatosJugador.dictionaryContadores[2] + "/" + DatosJugador.TopeActual(2), texOrigami.Width / 2);
            barra3 = new Escena_Menu.BarraStats(posBarra3, 3, texRelleno.Width * DatosJugador.dictionaryContadores[3] / int.Parse(DatosJugador.TopeActual(3)), DatosJugador.disfracesKillerBronceGallina[3].unlock, DatosJugador.disfracesKillerPlataGallina[3].unlock, DatosJugador.disfracesKillerOroGallina[3].unlock, "Spider", DatosJugador.dictionaryContadores[3] + "/" + DatosJugador.TopeActual(3), texOrigami.Width / 2);
            barra4 = new Escena_Menu.BarraStats(posBarra4, 4, texRelleno.Width * DatosJugador.dictionaryContadores[4] / int.Parse(DatosJugador.TopeActual(4)), DatosJugador.disfracesKillerBronceGallina[4].unlock, DatosJugador.disfracesKillerPlataGallina[4].unlock, DatosJugador.disfracesKillerOroGallina[4].unlock, "Helicopter", DatosJugador.dictionaryContadores[4] + "/" + DatosJugador.TopeActual(4), texOrigami.Width / 2);

            // Bars 5 to 19 start parked at posBarraOUT, which matches the initial
            // posicionadorBarras of 1 (bars 1 to 4 visible).
            barra5 = new Escena_Menu.BarraStats(posBarraOUT, 5, texRelleno.Width * DatosJugador.dictionaryContadores[5] / int.Parse(DatosJugador.TopeActual(5)), DatosJugador.disfracesKillerBronceGallina[5].unlock, DatosJugador.disfracesKillerPlataGallina[5].unlock, DatosJugador.disfracesKillerOroGallina[5].unlock, "Cobra", DatosJugador.dictionaryContadores[5] + "/" + DatosJugador.TopeActual(5), texOrigami.Width / 2);
            barra6 = new Escena_Menu.BarraStats(posBarraOUT, 6, texRelleno.Width * DatosJugador.dictionaryContadores[6] / int.Parse(DatosJugador.TopeActual(6)), DatosJugador.disfracesKillerBronceGallina[6].unlock, DatosJugador.disfracesKillerPlataGallina[6].unlock, DatosJugador.disfracesKillerOroGallina[6].unlock, "Fish", DatosJugador.dictionaryContadores[6] + "/" + DatosJugador.TopeActual(6), texOrigami.Width / 2);
            barra7 = new Escena_Menu.BarraStats(posBarraOUT, 7, texRelleno.Width * DatosJugador.dictionaryContadores[7] / int.Parse(DatosJugador.TopeActual(7)), DatosJugador.disfracesKillerBronceGallina[7].unlock, DatosJugador.disfracesKillerPlataGallina[7].unlock, DatosJugador.disfracesKillerOroGallina[7].unlock, "KaraKasa", DatosJugador.dictionaryContadores[7] + "/" + DatosJugador.TopeActual(7), texOrigami.Width / 2);
            barra8 = new Escena_Menu.BarraStats(posBarraOUT, 8, texRelleno.Width * DatosJugador.dictionaryContadores[8] / int.Parse(DatosJugador.TopeActual(8)), DatosJugador.disfracesKillerBronceGallina[8].unlock, DatosJugador.disfracesKillerPlataGallina[8].unlock, DatosJugador.disfracesKillerOroGallina[8].unlock, "Vampire", DatosJugador.dictionaryContadores[8] + "/" + DatosJugador.TopeActual(8), texOrigami.Width / 2);
            barra9 = new Escena_Menu.BarraStats(posBarraOUT, 9, texRelleno.Width * DatosJugador.dictionaryContadores[9] / int.Parse(DatosJugador.TopeActual(9)), DatosJugador.disfracesKillerBronceGallina[9].unlock, DatosJugador.disfracesKillerPlataGallina[9].unlock, DatosJugador.disfracesKillerOroGallina[9].unlock, "Harlequin Bear", DatosJugador.dictionaryContadores[9] + "/" + DatosJugador.TopeActual(9), texOrigami.Width / 2);
            barra10 = new Escena_Menu.BarraStats(posBarraOUT, 10, texRelleno.Width * DatosJugador.dictionaryContadores[10] / int.Parse(DatosJugador.TopeActual(10)), DatosJugador.disfracesKillerBronceGallina[10].unlock, DatosJugador.disfracesKillerPlataGallina[10].unlock, DatosJugador.disfracesKillerOroGallina[10].unlock, "Karate Boy", DatosJugador.dictionaryContadores[10] + "/" + DatosJugador.TopeActual(10), texOrigami.Width / 2);
            barra11 = new Escena_Menu.BarraStats(posBarraOUT, 11, texRelleno.Width * DatosJugador.dictionaryContadores[11] / int.Parse(DatosJugador.TopeActual(11)), DatosJugador.disfracesKillerBronceGallina[11].unlock, DatosJugador.disfracesKillerPlataGallina[11].unlock, DatosJugador.disfracesKillerOroGallina[11].unlock, "Giant Squid", DatosJugador.dictionaryContadores[11] + "/" + DatosJugador.TopeActual(11), texOrigami.Width / 2);
            barra12 = new Escena_Menu.BarraStats(posBarraOUT, 12, texRelleno.Width * DatosJugador.dictionaryContadores[12] / int.Parse(DatosJugador.TopeActual(12)), DatosJugador.disfracesKillerBronceGallina[12].unlock, DatosJugador.disfracesKillerPlataGallina[12].unlock, DatosJugador.disfracesKillerOroGallina[12].unlock, "Totem", DatosJugador.dictionaryContadores[12] + "/" + DatosJugador.TopeActual(12), texOrigami.Width / 2);
            barra13 = new Escena_Menu.BarraStats(posBarraOUT, 13, texRelleno.Width * DatosJugador.dictionaryContadores[13] / int.Parse(DatosJugador.TopeActual(13)), DatosJugador.disfracesKillerBronceGallina[13].unlock, DatosJugador.disfracesKillerPlataGallina[13].unlock, DatosJugador.disfracesKillerOroGallina[13].unlock, "Shark", DatosJugador.dictionaryContadores[13] + "/" + DatosJugador.TopeActual(13), texOrigami.Width / 2);
            barra14 = new Escena_Menu.BarraStats(posBarraOUT, 14, texRelleno.Width * DatosJugador.dictionaryContadores[14] / int.Parse(DatosJugador.TopeActual(14)), DatosJugador.disfracesKillerBronceGallina[14].unlock, DatosJugador.disfracesKillerPlataGallina[14].unlock, DatosJugador.disfracesKillerOroGallina[14].unlock, "Cowboy", DatosJugador.dictionaryContadores[14] + "/" + DatosJugador.TopeActual(14), texOrigami.Width / 2);
            barra15 = new Escena_Menu.BarraStats(posBarraOUT, 15, texRelleno.Width * DatosJugador.dictionaryContadores[15] / int.Parse(DatosJugador.TopeActual(15)), DatosJugador.disfracesKillerBronceGallina[15].unlock, DatosJugador.disfracesKillerPlataGallina[15].unlock, DatosJugador.disfracesKillerOroGallina[15].unlock, "Dragon", DatosJugador.dictionaryContadores[15] + "/" + DatosJugador.TopeActual(15), texOrigami.Width / 2);
            barra16 = new Escena_Menu.BarraStats(posBarraOUT, 16, texRelleno.Width * DatosJugador.dictionaryContadores[16] / int.Parse(DatosJugador.TopeActual(16)), DatosJugador.disfracesKillerBronceGallina[16].unlock, DatosJugador.disfracesKillerPlataGallina[16].unlock, DatosJugador.disfracesKillerOroGallina[16].unlock, "Robot", DatosJugador.dictionaryContadores[16] + "/" + DatosJugador.TopeActual(16), texOrigami.Width / 2);
            barra17 = new Escena_Menu.BarraStats(posBarraOUT, 17, texRelleno.Width * DatosJugador.dictionaryContadores[17] / int.Parse(DatosJugador.TopeActual(17)), DatosJugador.disfracesKillerBronceGallina[17].unlock, DatosJugador.disfracesKillerPlataGallina[17].unlock, DatosJugador.disfracesKillerOroGallina[17].unlock, "Medusa", DatosJugador.dictionaryContadores[17] + "/" + DatosJugador.TopeActual(17), texOrigami.Width / 2);
            barra18 = new Escena_Menu.BarraStats(posBarraOUT, 18, texRelleno.Width * DatosJugador.dictionaryContadores[18] / int.Parse(DatosJugador.TopeActual(18)), DatosJugador.disfracesKillerBronceGallina[18].unlock, DatosJugador.disfracesKillerPlataGallina[18].unlock, DatosJugador.disfracesKillerOroGallina[18].unlock, "Sumo Fighter", DatosJugador.dictionaryContadores[18] + "/" + DatosJugador.TopeActual(18), texOrigami.Width / 2);
            barra19 = new Escena_Menu.BarraStats(posBarraOUT, 19, texRelleno.Width * DatosJugador.dictionaryContadores[19] / int.Parse(DatosJugador.TopeActual(19)), DatosJugador.disfracesKillerBronceGallina[19].unlock, DatosJugador.disfracesKillerPlataGallina[19].unlock, DatosJugador.disfracesKillerOroGallina[19].unlock, "Ogre", DatosJugador.dictionaryContadores[19] + "/" + DatosJugador.TopeActual(19), texOrigami.Width / 2);

            // The array order follows the IDs. Reposiciona matches bars by ID_Barra() rather than
            // by index, but Draw paints them in array order.
            listaBarras[0] = barra1;
            listaBarras[1] = barra2;
            listaBarras[2] = barra3;
            listaBarras[3] = barra4;
            listaBarras[4] = barra5;
            listaBarras[5] = barra6;
            listaBarras[6] = barra7;
            listaBarras[7] = barra8;
            listaBarras[8] = barra9;
            listaBarras[9] = barra10;
            listaBarras[10] = barra11;
            listaBarras[11] = barra12;
            listaBarras[12] = barra13;
            listaBarras[13] = barra14;
            listaBarras[14] = barra15;
            listaBarras[15] = barra16;
            listaBarras[16] = barra17;
            listaBarras[17] = barra18;
            listaBarras[18] = barra19;
        }

        /// <summary>
        /// Recomputes the frame origin and every derived position, then passes the frame origin to
        /// each bar and to SubStats, and finally lets the base class run with tiempoSeguridad
        /// unchanged.
        /// </summary>
        public override void Update(GameTime gameTime, int tiempoSeguridad)
        {
            // The frame is placed at a shared base offset from Posiciones plus this element's own
            // posicionInicial. This is the single origin for all the constant offsets above.
            posMarco = Posiciones.posMarcoBambuBase + posicionInicial;

            posFlechaUp = new Vector2(posMarco.X + separacionXFlechas, posMarco.Y + separacionYFlecha1);
            posFlechaDown = new Vector2(posMarco.X + separacionXFlechas, posMarco.Y + separacionYFlecha2);
            posFlechaLeft = new Vector2(posMarco.X + sepacionXFlecha3, posMarco.Y + separacionYFecha3);
            posTextoLeft = new Vector2(posMarco.X + separacionXTextoLeft, posMarco.Y + separacionYTextoL);
            posTextoPlayerLevel = new Vector2(posMarco.X + separacionXTextoPlayerLevel, posMarco.Y + separacionYTextoP);

            // Each bar gets posMarco every frame, together with its own Y set by Reposiciona.
            foreach (Escena_Menu.BarraStats a in listaBarras) a.Update(gameTime, posMarco);

            subStats.Update(posMarco);
            base.Update(gameTime, tiempoSeguridad);
        }

        /// <summary>
        /// Draw order is frame, bars, arrows, button and label, SubStats, then base. Positions are
        /// the ones from the last Update call; before any Update they are all zero vectors.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texMarco, posMarco, Color.White);
            // Every bar receives the full set of shared textures, because the bars keep no
            // textures of their own.
            foreach (Escena_Menu.BarraStats a in listaBarras) if (a != null) a.Draw(spriteBatch, texBase, texRelleno, texOrigami, texBronce, texBronceOff, texPlata, texPlataOff, texOro, texOroOff);

            // The up arrow is the same texture as the down arrow, flipped vertically. It is hidden
            // when the top slot already shows bar 1, the same test PuedoClickArriba makes.
            if (posicionadorBarras != 1) spriteBatch.Draw(texFlecha, posFlechaUp, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 1f);
            // The down arrow is hidden at posicionadorBarras 16, the last position where four bars
            // (16 to 19) fill the slots.
            if (posicionadorBarras != 16) spriteBatch.Draw(texFlecha, posFlechaDown, Color.White);

            // Draws the "lt" button prompt with the "Main" label beside it, both at fixed offsets
            // from the frame.
            Botones.PintaBoton(spriteBatch, "lt", posFlechaLeft, Posiciones.EscalaNormalBotones);
            MiDrawString.DrawString(spriteBatch, "Main", posTextoLeft, 23, 0.42f, Color.White, 0f);

            // SubStats is drawn after the bars and arrows, using the position it got in Update.
            subStats.Draw(spriteBatch);

            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Scrolls up by one bar and re-slots every bar; at the top (1) the call does nothing, so
        /// repeated input cannot go below 1.
        /// </summary>
        public override void Go_Arriba()
        {
            if (posicionadorBarras > 1)
            {
                posicionadorBarras--;
                Reposiciona();
            }
        }

        /// <summary>
        /// Scrolls down by one bar. The limit is 16 because 16 + 3 = 19, the last ID, so the four
        /// slots are never left with an empty entry. At 16 the call does nothing.
        /// </summary>
        public override void Go_Abajo()
        {
            if (posicionadorBarras < 16)
            {
                posicionadorBarras++;
                Reposiciona();
            }
        }

        /// <summary>
        /// Uses the same bound as Go_Arriba and the up-arrow test, so the arrow being shown, this
        /// result and the scroll allowed all agree.
        /// </summary>
        public bool PuedoClickArriba()
        {
            return !(posicionadorBarras == 1);
        }

        /// <summary>
        /// Mirrors Go_Abajo's upper bound of 16 and the down-arrow test.
        /// </summary>
        public bool PuedoClickABajo()
        {
            return !(posicionadorBarras == 16);
        }

        /// <summary>
        /// Gives every bar a Y: IDs posicionadorBarras to posicionadorBarras + 3 take the four slot
        /// Ys in order, and all others are parked. For example, at 5, bars 5, 6, 7 and 8 take the
        /// slot Ys and bars 1 to 4 and 9 to 19 move to posBarraOUT.Y.
        /// </summary>
        private void Reposiciona()
        {
            foreach (Escena_Menu.BarraStats a in listaBarras)
            {
                // The branches are tested in order and IDs are distinct, so each bar matches at
                // most one slot; any ID outside the window falls to the last branch.
                if (a.ID_Barra() == posicionadorBarras) a.setPosConjunto(posBarra1.Y);
                else if (a.ID_Barra() == posicionadorBarras + 1) a.setPosConjunto(posBarra2.Y);
                else if (a.ID_Barra() == posicionadorBarras + 2) a.setPosConjunto(posBarra3.Y);
                else if (a.ID_Barra() == posicionadorBarras + 3) a.setPosConjunto(posBarra4.Y);
                else a.setPosConjunto(posBarraOUT.Y);
            }
        }

        /// <summary>
        /// After this call the next Draw hides the up arrow, because posicionadorBarras is back at
        /// 1. The same int.Parse and division rules as in the constructor apply to each limit.
        /// </summary>
        public void ActualizaStatsAlVolverMenu()
        {
            // Rebuilds every bar from the current counters and unlock flags, so kills and unlocks
            // gained since the panel was built are shown. The new objects replace the old ones in
            // listaBarras. The barraN fields still point to the objects made in the constructor.
            // Bars 1 to 4 are placed in the visible slots and the rest at posBarraOUT, the same
            // layout the constructor produces, so the scroll index goes back to the first bar too.
            posicionadorBarras = 1;
            listaBarras[0] = new Escena_Menu.BarraStats(posBarra1, 1, texRelleno.Width * DatosJugador.dictionaryContadores[1] / int.Parse(DatosJugador.TopeActual(1)), DatosJugador.disfracesKillerBronceGallina[1].unlock, DatosJugador.disfracesKillerPlataGallina[1].unlock, DatosJugador.disfracesKillerOroGallina[1].unlock, "Paper Bird", DatosJugador.dictionaryContadores[1] + "/" + DatosJugador.TopeActual(1), texOrigami.Width / 2);
            listaBarras[1] = new Escena_Menu.BarraStats(posBarra2, 2, texRelleno.Width * DatosJugador.dictionaryContadores[2] / int.Parse(DatosJugador.TopeActual(2)), DatosJugador.disfracesKillerBronceGallina[2].unlock, DatosJugador.disfracesKillerPlataGallina[2].unlock, DatosJugador.disfracesKillerOroGallina[2].unlock, "Fly", DatosJugador.dictionaryContadores[2] + "/" + DatosJugador.TopeActual(2), texOrigami.Width / 2);
            listaBarras[2] = new Escena_Menu.BarraStats(posBarra3, 3, texRelleno.Width * DatosJugador.dictionaryContadores[3] / int.Parse(DatosJugador.TopeActual(3)), DatosJugador.disfracesKillerBronceGallina[3].unlock, DatosJugador.disfracesKillerPlataGallina[3].unlock, DatosJugador.disfracesKillerOroGallina[3].unlock, "Spider", DatosJugador.dictionaryContadores[3] + "/" + DatosJugador.TopeActual(3), texOrigami.Width / 2);
            listaBarras[3] = new Escena_Menu.BarraStats(posBarra4, 4, texRelleno.Width * DatosJugador.dictionaryContadores[4] / int.Parse(DatosJugador.TopeActual(4)), DatosJugador.disfracesKillerBronceGallina[4].unlock, DatosJugador.disfracesKillerPlataGallina[4].unlock, DatosJugador.disfracesKillerOroGallina[4].unlock, "Helicopter", DatosJugador.dictionaryContadores[4] + "/" + DatosJugador.TopeActual(4), texOrigami.Width / 2);
            listaBarras[4] = new Escena_Menu.BarraStats(posBarraOUT, 5, texRelleno.Width * DatosJugador.dictionaryContadores[5] / int.Parse(DatosJugador.TopeActual(5)), DatosJugador.disfracesKillerBronceGallina[5].unlock, DatosJugador.disfracesKillerPlataGallina[5].unlock, DatosJugador.disfracesKillerOroGallina[5].unlock, "Cobra", DatosJugador.dictionaryContadores[5] + "/" + DatosJugador.TopeActual(5), texOrigami.Width / 2);
            listaBarras[5] = new Escena_Menu.BarraStats(posBarraOUT, 6, texRelleno.Width * DatosJugador.dictionaryContadores[6] / int.Parse(DatosJugador.TopeActual(6)), DatosJugador.disfracesKillerBronceGallina[6].unlock, DatosJugador.disfracesKillerPlataGallina[6].unlock, DatosJugador.disfracesKillerOroGallina[6].unlock, "Fish", DatosJugador.dictionaryContadores[6] + "/" + DatosJugador.TopeActual(6), texOrigami.Width / 2);
            listaBarras[6] = new Escena_Menu.BarraStats(posBarraOUT, 7, texRelleno.Width * DatosJugador.dictionaryContadores[7] / int.Parse(DatosJugador.TopeActual(7)), DatosJugador.disfracesKillerBronceGallina[7].unlock, DatosJugador.disfracesKillerPlataGallina[7].unlock, DatosJugador.disfracesKillerOroGallina[7].unlock, "KaraKasa", DatosJugador.dictionaryContadores[7] + "/" + DatosJugador.TopeActual(7), texOrigami.Width / 2);
            listaBarras[7] = new Escena_Menu.BarraStats(posBarraOUT, 8, texRelleno.Width * DatosJugador.dictionaryContadores[8] / int.Parse(DatosJugador.TopeActual(8)), DatosJugador.disfracesKillerBronceGallina[8].unlock, DatosJugador.disfracesKillerPlataGallina[8].unlock, DatosJugador.disfracesKillerOroGallina[8].unlock, "Vampire", DatosJugador.dictionaryContadores[8] + "/" + DatosJugador.TopeActual(8), texOrigami.Width / 2);
            listaBarras[8] = new Escena_Menu.BarraStats(posBarraOUT, 9, texRelleno.Width * DatosJugador.dictionaryContadores[9] / int.Parse(DatosJugador.TopeActual(9)), DatosJugador.disfracesKillerBronceGallina[9].unlock, DatosJugador.disfracesKillerPlataGallina[9].unlock, DatosJugador.disfracesKillerOroGallina[9].unlock, "Harlequin Bear", DatosJugador.dictionaryContadores[9] + "/" + DatosJugador.TopeActual(9), texOrigami.Width / 2);
            listaBarras[9] = new Escena_Menu.BarraStats(posBarraOUT, 10, texRelleno.Width * DatosJugador.dictionaryContadores[10] / int.Parse(DatosJugador.TopeActual(10)), DatosJugador.disfracesKillerBronceGallina[10].unlock, DatosJugador.disfracesKillerPlataGallina[10].unlock, DatosJugador.disfracesKillerOroGallina[10].unlock, "Karate Boy", DatosJugador.dictionaryContadores[10] + "/" + DatosJugador.TopeActual(10), texOrigami.Width / 2);
            listaBarras[10] = new Escena_Menu.BarraStats(posBarraOUT, 11, texRelleno.Width * DatosJugador.dictionaryContadores[11] / int.Parse(DatosJugador.TopeActual(11)), DatosJugador.disfracesKillerBronceGallina[11].unlock, DatosJugador.disfracesKillerPlataGallina[11].unlock, DatosJugador.disfracesKillerOroGallina[11].unlock, "Giant Squid", DatosJugador.dictionaryContadores[11] + "/" + DatosJugador.TopeActual(11), texOrigami.Width / 2);
            listaBarras[11] = new Escena_Menu.BarraStats(posBarraOUT, 12, texRelleno.Width * DatosJugador.dictionaryContadores[12] / int.Parse(DatosJugador.TopeActual(12)), DatosJugador.disfracesKillerBronceGallina[12].unlock, DatosJugador.disfracesKillerPlataGallina[12].unlock, DatosJugador.disfracesKillerOroGallina[12].unlock, "Totem", DatosJugador.dictionaryContadores[12] + "/" + DatosJugador.TopeActual(12), texOrigami.Width / 2);
            listaBarras[12] = new Escena_Menu.BarraStats(posBarraOUT, 13, texRelleno.Width * DatosJugador.dictionaryContadores[13] / int.Parse(DatosJugador.TopeActual(13)), DatosJugador.disfracesKillerBronceGallina[13].unlock, DatosJugador.disfracesKillerPlataGallina[13].unlock, DatosJugador.disfracesKillerOroGallina[13].unlock, "Shark", DatosJugador.dictionaryContadores[13] + "/" + DatosJugador.TopeActual(13), texOrigami.Width / 2);
            listaBarras[13] = new Escena_Menu.BarraStats(posBarraOUT, 14, texRelleno.Width * DatosJugador.dictionaryContadores[14] / int.Parse(DatosJugador.TopeActual(14)), DatosJugador.disfracesKillerBronceGallina[14].unlock, DatosJugador.disfracesKillerPlataGallina[14].unlock, DatosJugador.disfracesKillerOroGallina[14].unlock, "Cowboy", DatosJugador.dictionaryContadores[14] + "/" + DatosJugador.TopeActual(14), texOrigami.Width / 2);
            listaBarras[14] = new Escena_Menu.BarraStats(posBarraOUT, 15, texRelleno.Width * DatosJugador.dictionaryContadores[15] / int.Parse(DatosJugador.TopeActual(15)), DatosJugador.disfracesKillerBronceGallina[15].unlock, DatosJugador.disfracesKillerPlataGallina[15].unlock, DatosJugador.disfracesKillerOroGallina[15].unlock, "Dragon", DatosJugador.dictionaryContadores[15] + "/" + DatosJugador.TopeActual(15), texOrigami.Width / 2);
            listaBarras[15] = new Escena_Menu.BarraStats(posBarraOUT, 16, texRelleno.Width * DatosJugador.dictionaryContadores[16] / int.Parse(DatosJugador.TopeActual(16)), DatosJugador.disfracesKillerBronceGallina[16].unlock, DatosJugador.disfracesKillerPlataGallina[16].unlock, DatosJugador.disfracesKillerOroGallina[16].unlock, "Robot", DatosJugador.dictionaryContadores[16] + "/" + DatosJugador.TopeActual(16), texOrigami.Width / 2);
            listaBarras[16] = new Escena_Menu.BarraStats(posBarraOUT, 17, texRelleno.Width * DatosJugador.dictionaryContadores[17] / int.Parse(DatosJugador.TopeActual(17)), DatosJugador.disfracesKillerBronceGallina[17].unlock, DatosJugador.disfracesKillerPlataGallina[17].unlock, DatosJugador.disfracesKillerOroGallina[17].unlock, "Medusa", DatosJugador.dictionaryContadores[17] + "/" + DatosJugador.TopeActual(17), texOrigami.Width / 2);
            listaBarras[17] = new Escena_Menu.BarraStats(posBarraOUT, 18, texRelleno.Width * DatosJugador.dictionaryContadores[18] / int.Parse(DatosJugador.TopeActual(18)), DatosJugador.disfracesKillerBronceGallina[18].unlock, DatosJugador.disfracesKillerPlataGallina[18].unlock, DatosJugador.disfracesKillerOroGallina[18].unlock, "Sumo Fighter", DatosJugador.dictionaryContadores[18] + "/" + DatosJugador.TopeActual(18), texOrigami.Width / 2);
            listaBarras[18] = new Escena_Menu.BarraStats(posBarraOUT, 19, texRelleno.Width * DatosJugador.dictionaryContadores[19] / int.Parse(DatosJugador.TopeActual(19)), DatosJugador.disfracesKillerBronceGallina[19].unlock, DatosJugador.disfracesKillerPlataGallina[19].unlock, DatosJugador.disfracesKillerOroGallina[19].unlock, "Ogre", DatosJugador.dictionaryContadores[19] + "/" + DatosJugador.TopeActual(19), texOrigami.Width / 2);
        }

        /// <summary>
        /// Forwards to the SubStats panel built in the constructor; this class keeps no state of
        /// its own for it.
        /// </summary>
        internal void MoreInfo()
        {
            subStats.MoreInfo();
        }
    }
}

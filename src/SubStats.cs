/*
 * Draws a statistics panel that pages through eight views of the counters held in DatosJugador.
 * Update takes a reference point and moves every stored position to that point plus a fixed
 * offset. It also picks, for each of five medals, the won or not-won texture from the matching win
 * count. Draw paints the page chosen by indicadorInfoPintar, then a footer with the page number
 * and an A button prompt. MoreInfo advances the page and wraps from 8 back to 1. Draw uses the
 * positions Update set, so Update should run first.
 */
using System; // TimeSpan
using Microsoft.Xna.Framework; // Rectangle, Vector2, Color
using Microsoft.Xna.Framework.Graphics; // SpriteBatch, Texture2D

namespace Chicken_Origami_Invaders
{
    public class SubStats
    {
        // Posiciones

        private const int anchoAltomedallas = 110;
        /// <summary>
        /// Offset from the reference point to posTextoPlayerLevel, which anchors all text on pages
        /// 2 to 8; for example, reference (0,0) puts the anchor at (550,555).
        /// </summary>
        private const int separacionXTextoPlayerLevel = 550;
        private const int separacionYTextoP = 555;

        /// <summary>
        /// Medal offsets from the reference point: all sit on the same row at Y 532, about 155 to
        /// 160 pixels apart.
        /// </summary>
        private Vector2 resPosVampiro = new Vector2( 200 , 532 );
        private Vector2 resPosArana = new Vector2( 355 , 532 );
        private Vector2 resPosDragon = new Vector2(515 , 532);
        private Vector2 resPosKendo = new Vector2(675, 532);
        private Vector2 resPosFinal = new Vector2( 835 , 532 );
        /// <summary>
        /// These starting values are absolute and only hold until the first Update, which
        /// overwrites all three with the repos offsets plus the reference point.
        /// </summary>
        private Vector2 posMoreInfoT = new Vector2(985, 500);
        private Vector2 posMoreInfoN = new Vector2(1065, 550);
        private Vector2 posMoreInfoB = new Vector2(1000, 550);
        private Vector2 reposMoreInfoT = new Vector2(985, 550);
        private Vector2 reposMoreInfoN = new Vector2(1065, 590);
        private Vector2 reposMoreInfoB = new Vector2(1000, 580);

        /// <summary>
        /// Absolute medal positions, rebuilt on each Update; they stay at (0,0) until the first
        /// call.
        /// </summary>
        private Vector2 posVampiro;
        private Vector2 posDragon;
        private Vector2 posKendo;
        private Vector2 posFinal;
        private Vector2 posArana;

        private Vector2 posTextoPlayerLevel;

        /// <summary>
        /// Each medal keeps its W and L textures plus the one to draw, which Update points at one
        /// of the two.
        /// </summary>
        private Texture2D texVampiroW, texVampiroL, texVampiro;
        private Texture2D texAranaW, texAranaL ,texArana;
        private Texture2D texDragonW, texDragonL, texDragon;
        private Texture2D texKendoW, texKendoL, texKendo;
        private Texture2D texFinalW, texFinalL, texFinal;

        /// <summary>
        /// Current page, 1 to 8; it starts on the medal page.
        /// </summary>
        private int indicadorInfoPintar = 1;

        /// <summary>
        /// The drawn textures start as the L versions, so a Draw before any Update shows every
        /// medal as not won.
        /// </summary>
        public SubStats( Texture2D texVampiroW , Texture2D texVampiroL , Texture2D texAranaW , Texture2D texAranaL , Texture2D texDragonW , Texture2D texDragonL , Texture2D texKendoW , Texture2D texKendoL , Texture2D texFinalW , Texture2D texFinalL )
        {
            this.texArana = texAranaL;
            this.texAranaL = texAranaL;
            this.texAranaW = texAranaW;
            this.texDragon = texDragonL;
            this.texDragonL = texDragonL;
            this.texDragonW = texDragonW;
            this.texFinal = texFinalL;
            this.texFinalL = texFinalL;
            this.texFinalW = texFinalW;
            this.texKendo = texKendoL;
            this.texKendoL = texKendoL;
            this.texKendoW = texKendoW;
            this.texVampiro = texVampiroL;
            this.texVampiroL = texVampiroL;
            this.texVampiroW = texVampiroW;
        }

        /// <summary>
        /// Recomputes everything from posReferencia on each call, so the whole panel moves with the
        /// reference point.
        /// </summary>
        public void Update( Vector2 posReferencia)
        {
            posTextoPlayerLevel = new Vector2(posReferencia.X + separacionXTextoPlayerLevel, posReferencia.Y + separacionYTextoP);
            posArana = posReferencia + resPosArana;
            posDragon = posReferencia + resPosDragon;
            posVampiro = posReferencia + resPosVampiro;
            posKendo = posReferencia + resPosKendo;
            posFinal = posReferencia + resPosFinal;

            // The repos offsets replace the starting values of the posMoreInfo fields; only the
            // reference-relative layout is used after this.
            posMoreInfoT = reposMoreInfoT + posReferencia;
            posMoreInfoN = reposMoreInfoN + posReferencia;
            posMoreInfoB = reposMoreInfoB + posReferencia;

            // A medal switches to its W texture once its win count is above zero, and goes back to
            // L if the count is zero again.
            if (DatosJugador.VecesGanadoArana > 0) texArana = texAranaW; else texArana = texAranaL;
            if (DatosJugador.VecesGanadoVampiro > 0) texVampiro = texVampiroW; else texVampiro = texVampiroL;
            // The dragon slot reads the Mono counters, here and on the medal page.
            if (DatosJugador.VecesGanadoMono > 0) texDragon = texDragonW; else texDragon = texDragonL;
            if (DatosJugador.VecesGanadoKendo > 0) texKendo = texKendoW; else texKendo = texKendoL;
            if (DatosJugador.VecesGanadoFinal > 0) texFinal = texFinalW; else texFinal = texFinalL;
        }

        public void Draw( SpriteBatch spriteBatch )
        {
            // MoreInfo keeps this value in 1 to 8; any other value would skip the switch and draw
            // only the footer.
            switch ( indicadorInfoPintar)
            {
                case 1:
                    // Each medal is followed by two counts, 95 pixels to the right of its left
                    // edge: W near the top (+5) and L near the bottom (+80), where L shows the
                    // Vecesintentado count.
                    spriteBatch.Draw(texArana, new Rectangle((int)posArana.X, (int)posArana.Y, anchoAltomedallas, anchoAltomedallas), Color.White);
                    MiDrawString.DrawString(spriteBatch, "W:" + DatosJugador.VecesGanadoArana, new Vector2(posArana.X + 95, posArana.Y + 5), 15, 0.27f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "L:" + DatosJugador.VecesintentadoArana, new Vector2(posArana.X + 95, posArana.Y + 80), 15, 0.27f, Color.White, 0);

                    spriteBatch.Draw(texVampiro, new Rectangle((int)posVampiro.X, (int)posVampiro.Y, anchoAltomedallas, anchoAltomedallas), Color.White);
                    MiDrawString.DrawString(spriteBatch, "W:" + DatosJugador.VecesGanadoVampiro, new Vector2(posVampiro.X + 95, posVampiro.Y + 5), 15, 0.27f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "L:" + DatosJugador.VecesintentadoVampiro, new Vector2(posVampiro.X + 95, posVampiro.Y + 80), 15, 0.27f, Color.White, 0);

                    spriteBatch.Draw(texDragon, new Rectangle((int)posDragon.X, (int)posDragon.Y, anchoAltomedallas, anchoAltomedallas), Color.White);
                    MiDrawString.DrawString(spriteBatch, "W:" + DatosJugador.VecesGanadoMono, new Vector2(posDragon.X + 95, posDragon.Y + 5), 15, 0.27f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "L:" + DatosJugador.VecesintentadoMono, new Vector2(posDragon.X + 95, posDragon.Y + 80), 15, 0.27f, Color.White, 0);

                    spriteBatch.Draw(texKendo, new Rectangle((int)posKendo.X, (int)posKendo.Y, anchoAltomedallas, anchoAltomedallas), Color.White);
                    MiDrawString.DrawString(spriteBatch, "W:" + DatosJugador.VecesGanadoKendo, new Vector2(posKendo.X + 95, posKendo.Y + 5), 15, 0.27f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "L:" + DatosJugador.VecesintentadoKendo, new Vector2(posKendo.X + 95, posKendo.Y + 80), 15, 0.27f, Color.White, 0);

                    spriteBatch.Draw(texFinal, new Rectangle((int)posFinal.X, (int)posFinal.Y, anchoAltomedallas, anchoAltomedallas), Color.White);
                    MiDrawString.DrawString(spriteBatch, "W:" + DatosJugador.VecesGanadoFinal, new Vector2(posFinal.X + 95, posFinal.Y + 5), 15, 0.27f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "L:" + DatosJugador.VecesintentadoFinal, new Vector2(posFinal.X + 95, posFinal.Y + 80), 15, 0.27f, Color.White, 0);
                    break;

                case 2:
                    // The first row holds Level, Lives and MaxWave at X offsets -300, -50 and +150
                    // from the text anchor; HighScore goes on a second row 30 pixels lower.
                    MiDrawString.DrawString(spriteBatch, "Level:" + DatosJugador.nivelJugador, new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y), 22, 0.45f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "Lives:" + DatosJugador.vidasIniciales, new Vector2(posTextoPlayerLevel.X - 50, posTextoPlayerLevel.Y), 22, 0.45f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "HighScore:" + DatosJugador.highScore, new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y + 30), 22, 0.45f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "MaxWave:" + DatosJugador.maxWave, new Vector2(posTextoPlayerLevel.X + 150, posTextoPlayerLevel.Y), 22, 0.45f, Color.White, 0);
                    break;

                case 3:
                    // Pages 3 and 4 each draw two left-aligned lines at the anchor and 30 pixels
                    // below it.
                    MiDrawString.DrawString(spriteBatch, TiempoJugado(), new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y), 23, 0.45f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "Total games played: " + DatosJugador.partidasTotales, new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y + 30), 23, 0.45f, Color.White, 0);
                    break;

                case 4:
                    MiDrawString.DrawString(spriteBatch, "Total Origamis Killed: " + DatosJugador.TotalOrigamisMuertos(), new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y), 23, 0.45f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "Total lives lost: " + DatosJugador.totalVidasPerdidas, new Vector2(posTextoPlayerLevel.X - 300, posTextoPlayerLevel.Y + 30), 23, 0.45f, Color.White, 0);
                    break;

                case 5:
                    // The shot counts are followed by the accuracy text from Ratio, which already
                    // starts with its own comma.
                    MiDrawString.DrawString(spriteBatch, "Shoots: " + DatosJugador.mielitosLanzados + ",lost: " + DatosJugador.mielitosPerdidos + Ratio() , new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y), 18, 0.32f, Color.White, 0);
                    // The stored size is shown plus 5 against 13; for example, a stored 8 shows as
                    // "13/13".
                    MiDrawString.DrawString(spriteBatch, "Max honey box size reached " + (DatosJugador.maxhoneyBoxSize + 5) + "/13", new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y + 30), 18, 0.32f, Color.White, 0);
                    break;

                case 6:
                    MiDrawString.DrawString(spriteBatch, "rewards dropped by enemies :" + DatosJugador.disparosAbortados , new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y), 20, 0.35f, Color.White, 0);
                    // One line joins four pickup counters; the first line shows disparosAbortados
                    // under the rewards label.
                    MiDrawString.DrawString(spriteBatch, "ammo:" + DatosJugador.ammoCollected + ", pow:" + DatosJugador.powCollected + ", lives:" + DatosJugador.recompensasVidasCogidas +
                                                          ", tropies:" + DatosJugador.estatuasCogidasTotales, new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y + 30), 18, 0.31f, Color.White, 0 );
                    break;

                case 7:
                    // The total here is the sum of the four per-pow counts shown on the line
                    // below.
                    MiDrawString.DrawString(spriteBatch, "Times used pow :" + DameTotalUsosPow() + " ComboMax:" + DatosJugador.comboMax , new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y), 20, 0.35f, Color.White, 0);
                    MiDrawString.DrawString(spriteBatch, "Pow1 :" + DatosJugador.pow1Veces + ", Pow2 :" + DatosJugador.pow2Veces + ", Pow3 :" + DatosJugador.pow3Veces + ", Pow4 :" + DatosJugador.pow4Veces , new Vector2(posTextoPlayerLevel.X - 345, posTextoPlayerLevel.Y + 30), 18, 0.31f, Color.White, 0);
                    break;

                case 8:
                    MiDrawString.DrawString(spriteBatch, " Chicken silver trophies left : " + DatosJugador.estatuasActuales , new Vector2(posTextoPlayerLevel.X - 305, posTextoPlayerLevel.Y), 20, 0.45f, Color.White, 0);
                    // The trophy texture is drawn at its own size, 75 pixels left of the text and
                    // 20 pixels higher.
                    spriteBatch.Draw(Disfraces.texEstatua, new Vector2( posTextoPlayerLevel.X - 380 , posTextoPlayerLevel.Y  - 20 ), Color.White);
                    break;

            }

            // The footer is drawn after the switch, so it appears on every page.
            MiDrawString.DrawString(spriteBatch, "more Info", posMoreInfoT, 25, 0.5f, Color.White, 0);
            MiDrawString.DrawString(spriteBatch, indicadorInfoPintar + "/8", posMoreInfoN, 25, 0.5f, Color.White, 0);
            Botones.PintaBoton(spriteBatch, "A", posMoreInfoB, Posiciones.EscalaNormalBotones);
        }

        /// <summary>
        /// Adds the four pow counts and turns the sum into a string by joining it with "".
        /// </summary>
        private string DameTotalUsosPow()
        {
            return (DatosJugador.pow1Veces + DatosJugador.pow2Veces + DatosJugador.pow3Veces + DatosJugador.pow4Veces ) + "";
        }

        /// <summary>
        /// Gives the accuracy suffix in three cases: shots with none lost, no shots and no losses,
        /// or otherwise the percentage not lost.
        /// </summary>
        private string Ratio()
        {
            // Shots with none lost returns 100% without dividing; no shots and no losses returns a
            // dash.
            if ( DatosJugador.mielitosLanzados > 0 && DatosJugador.mielitosPerdidos == 0 ) return ",Acurracy: 100%";
            else if ( DatosJugador.mielitosLanzados == 0 && DatosJugador.mielitosPerdidos == 0)
                return ",Accuracy: -"; 
            else return ",Acurracy: " + (100 - ((DatosJugador.mielitosPerdidos * 100) / DatosJugador.mielitosLanzados)).ToString("0.##") + "%";
        }

        /// <summary>
        /// Builds "HH:MM:SS" by padding each part below 10 with a leading zero, so 3 h 7 min 45 s
        /// shows as "03:07:45". Hours is the whole number of total hours and may exceed 23.
        /// </summary>
        private string TiempoJugado()
        {
            // The spaces after the label keep a gap between it and the time.
            string tiempo = "Total Game Time     ";
            // The cast drops partial hours, so 27.75 total hours shows 27; Minutes and Seconds
            // below are the 0 to 59 parts, not totals.
            if ((int)DatosJugador.tiempoTotalJuego.TotalHours >= 10) tiempo += (int)DatosJugador.tiempoTotalJuego.TotalHours;
            else tiempo += "0" + (int)DatosJugador.tiempoTotalJuego.TotalHours;
            if (DatosJugador.tiempoTotalJuego.Minutes >= 10) tiempo += ":" + DatosJugador.tiempoTotalJuego.Minutes;
            else tiempo += ":0" + DatosJugador.tiempoTotalJuego.Minutes;
            if (DatosJugador.tiempoTotalJuego.Seconds >= 10) tiempo += ":" + DatosJugador.tiempoTotalJuego.Seconds;
            else tiempo += ":0" + DatosJugador.tiempoTotalJuego.Seconds;

            return tiempo;
        }

        /// <summary>
        /// Each call moves one page forward, so eight calls come back to the same page.
        /// </summary>
        internal void MoreInfo()
        {
            indicadorInfoPintar++;
            if (indicadorInfoPintar > 8) indicadorInfoPintar = 1;
        }
    }
}

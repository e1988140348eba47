/*
 * Builds and animates a main menu of up to seven centred text options. Each Update rebuilds the
 * absolute positions from Posiciones offsets plus posicionInicial and advances three timers:
 * spinning markers, a pulsing buy button, and the breathing spacing of "Press Start". It then
 * fills the option texts for the current estadoMenu and puts two markers on either side of the
 * selected option. Go_Arriba and Go_Abajo only move the index, and Update wraps it on the next
 * frame while in Menu state. In HighScore state, Draw hands the whole screen to the high-score
 * submenu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders.Escena_Menu
{
    /// <summary>
    /// Runs its own logic first and then calls the ElementoMenu base for Update, Go_Arriba and
    /// Go_Abajo.
    /// </summary>
    public class Elem_Menu_Principal : ElementoMenu
    {
        /// <summary>
        /// Starts in PlayerIn, so the first frames show only "Press Start".
        /// </summary>
        public EstadosMenuPrincipal estadoMenu = EstadosMenuPrincipal.PlayerIn;
        string opcMenu1 = "";
        /// <summary>
        /// Updated every frame whatever the state, but drawn only in HighScore state.
        /// </summary>
        SubMenuHighScores subMenuHighScore = new SubMenuHighScores();
        public string OpcMenu1
        {
            get { return opcMenu1; }
            set { opcMenu1 = value; }
        }
        string opcMenu2 = "";
        string opcMenu3 = "";
        string opcMenu4 = "";
        string opcMenu5 = "";
        string opcMenu6 = "";
        string opcMenu7 = "";
        #region FUERA de la mega Y

        /// <summary>
        /// Absolute screen positions, overwritten on every Update, so any change made between
        /// frames is lost.
        /// </summary>
        Vector2 posOp1Menu;Vector2 posOp2Menu;Vector2 posOp3Menu;Vector2 posOp4Menu;Vector2 posOp5Menu;Vector2 posOp6Menu;Vector2 posOp7Menu;
        Vector2 posFlecha1;Vector2 posFlecha2;
        Vector2 posTextoStats;
        Vector2 posTextoDressingRoom1,posTextoDressingRoom2;
        #endregion
        Texture2D texFlecha;
        Texture2D texMielito;
        Vector2[] arrayPosMielito1 = new Vector2[6];
        Vector2[] arrayPosMielito2 = new Vector2[6];
        Vector2 PosMielito1 = Posiciones.posMielitoMenu1I;
        Vector2 PosMielito2 = Posiciones.posMielitoMenu1D;
        int increaseRotacion = 0;
        double rotation=0;
        /// <summary>
        /// Each rotation step is 7.5 degrees in radians, about 0.1309.
        /// </summary>
        double aumentoRotacion=(Math.PI * 7.5) / 180;
        /// <summary>
        /// These offsets are 8 pixels while the button is at the smaller 0.5 scale and 0 at 0.7.
        /// </summary>
        int correccionEscalaXBoton = 0;
        int correccionEscalaYBoton = 0;
        int increaseCambioEscalaBtnX = 0;
        float escalaBtnX = 0.7f;
        /// <summary>
        /// Character spacing passed to MiDrawString for both measuring and drawing an option, so
        /// the centring matches what is drawn.
        /// </summary>
        int separacion = 35;
        float zoom = 0.7f;
        bool pintaMielito = false;
        /// <summary>
        /// Selected option index, 0 to 6, matching the order of arrayOpciones.
        /// </summary>
        public int IndicadorTextoActivo
        {
            get { return indicadorTextoActivo; }
            set { indicadorTextoActivo = value; }
        }
        int indicadorTextoActivo = 0;
        /// <summary>
        /// Spacing used only for option 3. It swings between 33 and 55 in PlayerIn and is put back
        /// to 35 in Menu.
        /// </summary>
        int separacionPressStart = 35;
        int increaseAumentadorSeparacionPressStar = 0;
        /// <summary>
        /// 1000 / 32 = 31 ms between spacing steps.
        /// </summary>
        int FPS_pressStart=32;
        /// <summary>
        /// Either +1 or -1, flipped whenever the spacing hits a bound.
        /// </summary>
        int sumadorSeparacion = 1;
        Texture2D texHallofFame;

        /// <summary>
        /// Only stores the start position and textures; every on-screen position is worked out
        /// later in Update.
        /// </summary>
        public Elem_Menu_Principal(Vector2 posIni, Texture2D texFlecha,Texture2D texMielito,Texture2D texHallofFame)
             : base()
         {
             posicionInicial = posIni;
             this.texFlecha = texFlecha;
             this.texMielito = texMielito;
             this.texHallofFame = texHallofFame;
         }
        public override void Update(GameTime gameTime, int tiemposeguridad)
        {
            subMenuHighScore.Update(gameTime);
            //Conversion a posiciones reales
            posOp1Menu= Posiciones.posOp1Menu+ posicionInicial;
            posOp2Menu = Posiciones.posOp2Menu+ posicionInicial;
            posOp3Menu= Posiciones.posOp3Menu + posicionInicial;
            posOp4Menu = Posiciones.posOp4Menu + posicionInicial;
            posOp5Menu = Posiciones.posOp5Menu + posicionInicial;
            posOp6Menu = Posiciones.posOp6Menu + posicionInicial;
            posOp7Menu = Posiciones.posOp7Menu + posicionInicial;
            posFlecha1=Posiciones.posFlecha1 + posicionInicial;
            posFlecha2=Posiciones.posFlecha2 + posicionInicial;
            posTextoStats = Posiciones.posTextoStats + posicionInicial;
            posTextoDressingRoom1=Posiciones.posTextoDressingRoom1 + posicionInicial;
            posTextoDressingRoom2=Posiciones.posTextoDressingRoom2+ posicionInicial;
            arrayPosMielito1[0]=Posiciones.posMielitoMenu1I + posicionInicial;
            arrayPosMielito1[1]=Posiciones.posMielitoMenu2I + posicionInicial;
            arrayPosMielito1[2]=Posiciones.posMielitoMenu3I + posicionInicial;
            arrayPosMielito1[3]=Posiciones.posMielitoMenu4I + posicionInicial;
            arrayPosMielito1[4]=Posiciones.posMielitoMenu4I + posicionInicial;
            arrayPosMielito1[5]=Posiciones.posMielitoMenu6I + posicionInicial;
            arrayPosMielito2[0]=Posiciones.posMielitoMenu1D + posicionInicial;
            arrayPosMielito2[1]=Posiciones.posMielitoMenu2D + posicionInicial;
            arrayPosMielito2[2]=Posiciones.posMielitoMenu3D + posicionInicial;
            arrayPosMielito2[3]=Posiciones.posMielitoMenu4D + posicionInicial;
            arrayPosMielito2[4]=Posiciones.posMielitoMenu5D + posicionInicial;
            arrayPosMielito2[5]=Posiciones.posMielitoMenu6D + posicionInicial;
            //calcula el giro de los mielitos
            increaseRotacion += gameTime.ElapsedGameTime.Milliseconds;
            // Any frame longer than 1 ms adds one full step, so at normal frame times rotation
            // grows by 7.5 degrees per Update.
            if (increaseRotacion > 1)
            {
                increaseRotacion = 0;
                rotation += aumentoRotacion;
            }
            //calcula el cambio de escala del boton x
            increaseCambioEscalaBtnX += gameTime.ElapsedGameTime.Milliseconds;
            // Toggles every 750 ms. The exact float comparison holds because only the literals
            // 0.7f and 0.5f are ever assigned.
            if (increaseCambioEscalaBtnX >= 750)
            {
                increaseCambioEscalaBtnX = 0;
                if (escalaBtnX == 0.7f)
                {
                    escalaBtnX = 0.5f;
                    correccionEscalaXBoton = 8;
                    correccionEscalaYBoton = 8;
                }
                else
                {
                    escalaBtnX = 0.7f;
                    correccionEscalaXBoton = 0;
                    correccionEscalaYBoton = 0;
                }
            }

            // States other than Menu and PlayerIn leave the option texts and index unchanged.
            switch (estadoMenu)
            {
                case EstadosMenuPrincipal.Menu:
                    // Trial mode overrides the label for Inicializador. Inicializador values 0 to
                    // 5 choose the label, and any other value keeps the previous text.
                    if (Guide.IsTrialMode)
                        opcMenu1 = "Trial";
                    else
                    switch (Posiciones.Inicializador)
                    {
                        case 0:
                            opcMenu1 = "Play";
                            break;
                        case 1:
                            opcMenu1 = "Play Boss Spider";
                            break;
                        case 2:
                            opcMenu1 = "Play Boss Vampire";
                            break;
                        case 3:
                            opcMenu1 = "Play Boss Monkey";
                            break;
                        case 4:
                            opcMenu1 = "Play Boss Kendo Girls";
                            break;
                        case 5:
                            opcMenu1 = "Play Final Boss";
                            break;
                    }
                    opcMenu2 = "sTATS";
                    opcMenu3 = "wardrobe";
                    opcMenu4 = "how to play";
                    opcMenu5 = "HighScores";
                    opcMenu6 = "credits";
                    opcMenu7 = "exit";
                    // Wraps the selection so that moving down from 6 gives 0 and moving up from 0
                    // gives 6.
                    if (indicadorTextoActivo>6)
                        indicadorTextoActivo = 0;
                    if (indicadorTextoActivo<0)
                        indicadorTextoActivo = 6;
                    // Resets the pulsing spacing so "Press Start" begins from 35 the next time
                    // PlayerIn is entered.
                    separacionPressStart = 35;
                    break;
                // Only the third option shows text. The index is forced to 0, whose text is empty,
                // so the markers are hidden.
                case EstadosMenuPrincipal.PlayerIn:
                    opcMenu1 = "";
                    opcMenu2 = "";
                    opcMenu3 = "Press Start";
                    opcMenu4 = "";
                    opcMenu5 = "";
                    opcMenu6 = "";
                    indicadorTextoActivo = 0;
                    increaseAumentadorSeparacionPressStar += gameTime.ElapsedGameTime.Milliseconds;
                    // The spacing bounces: from 55 a +1 step reaches 56, is clamped to 55 and the
                    // direction flips. Going down, 32 is clamped to 33 and it flips again.
                    if (increaseAumentadorSeparacionPressStar >= 1000 / FPS_pressStart)
                    {
                        increaseAumentadorSeparacionPressStar = 0;
                        separacionPressStart = separacionPressStart + sumadorSeparacion;
                        if (separacionPressStart>55)
                        {
                            separacionPressStart = 55;
                            sumadorSeparacion = sumadorSeparacion * -1;
                        }
                        if (separacionPressStart<33)
                        {
                            separacionPressStart = 33;
                            sumadorSeparacion = sumadorSeparacion * -1;
                        }
                    }
                    break;
            }
            // Rebuilt each frame in display order so the selected text can be looked up by
            // indicadorTextoActivo.
            string[] arrayOpciones = new string[] { opcMenu1, opcMenu2, opcMenu3, opcMenu4, opcMenu5, opcMenu6, opcMenu7 };
            // Markers appear only beside a non-empty option.
            if (arrayOpciones[indicadorTextoActivo] != "")
            {               
                pintaMielito = true;
            }
            else
                pintaMielito = false;
            // The markers sit symmetrically around x = 640. For a 300-pixel-wide option the left
            // one is at 640-150-50 = 440 and the right one at 640+150+80 = 870, before
            // posicionInicial is added.
            PosMielito1 = new Vector2(640 - (MiDrawString.LargoCadena(arrayOpciones[indicadorTextoActivo], separacion, zoom) / 2) - 50, DameYMielito())+posicionInicial;
            PosMielito2 = new Vector2(640 + (MiDrawString.LargoCadena(arrayOpciones[indicadorTextoActivo], separacion, zoom) / 2) + 80, DameYMielito())+posicionInicial;
            // The base update runs after this element's own state has been settled for the frame.
            base.Update(gameTime, tiemposeguridad);
        }

        /// <summary>
        /// Returns the Y of the left-side marker offset for the selected row, without
        /// posicionInicial. An index outside 0 to 6 gives 0.
        /// </summary>
        private float DameYMielito()
        {
            float y=0;
            switch (indicadorTextoActivo)
            {
                case 0:
                    y = Posiciones.posMielitoMenu1I.Y;
                    break;
                case 1:
                    y = Posiciones.posMielitoMenu2I.Y;
                    break;
                case 2:
                    y = Posiciones.posMielitoMenu3I.Y;
                    break;
                case 3:
                    y = Posiciones.posMielitoMenu4I.Y;
                    break;
                case 4:
                    y = Posiciones.posMielitoMenu5I.Y;
                    break;
                case 5:
                    y = Posiciones.posMielitoMenu6I.Y;
                    break;
                case 6:
                    y = Posiciones.posMielitoMenu7I.Y;
                    break;
            }
            return y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (estadoMenu != EstadosMenuPrincipal.HighScore)
            {
                // Each option is centred on x = 640 by subtracting half its measured width.
                MiDrawString.DrawString(spriteBatch, opcMenu1, new Vector2(640 - MiDrawString.LargoCadena(opcMenu1, separacion, zoom) / 2, posOp1Menu.Y)+posicionInicial, separacion, zoom, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, opcMenu2, new Vector2(640 - MiDrawString.LargoCadena(opcMenu2, separacion, zoom) / 2, posOp2Menu.Y) + posicionInicial, separacion, zoom, Color.White, 0);
                // Measured and drawn with the pulsing spacing so "Press Start" stays centred while
                // it widens and narrows.
                MiDrawString.DrawString(spriteBatch, opcMenu3, new Vector2(640 - MiDrawString.LargoCadena(opcMenu3, separacionPressStart, zoom) / 2, posOp3Menu.Y) + posicionInicial, separacionPressStart, zoom, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, opcMenu4, new Vector2(640 - MiDrawString.LargoCadena(opcMenu4, separacion, zoom) / 2, posOp4Menu.Y) + posicionInicial, separacion, zoom, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, opcMenu5, new Vector2(640 - MiDrawString.LargoCadena(opcMenu5, separacion, zoom) / 2, posOp5Menu.Y) + posicionInicial, separacion, zoom, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, opcMenu6, new Vector2(640 - MiDrawString.LargoCadena(opcMenu6, separacion, zoom) / 2, posOp6Menu.Y) + posicionInicial, separacion, zoom, Color.White, 0);
                MiDrawString.DrawString(spriteBatch, opcMenu7, new Vector2(640 - MiDrawString.LargoCadena(opcMenu7, separacion, zoom) / 2, posOp7Menu.Y) + posicionInicial, separacion, zoom, Color.White, 0);
                if(pintaMielito)
                {
                    // Rotates around the texture centre at 0.9 scale. The angle is cast to int
                    // before drawing.
                    spriteBatch.Draw(texMielito, PosMielito1, null, Color.White, (int)rotation, new Vector2(texMielito.Width / 2, texMielito.Height / 2), .90f, SpriteEffects.None, 1);
                    spriteBatch.Draw(texMielito, PosMielito2, null, Color.White, (int)rotation, new Vector2(texMielito.Width / 2, texMielito.Height / 2), .90f, SpriteEffects.None, 1);
                }
                if (Posiciones.ModoDios)
                {
                    MiDrawString.DrawString(spriteBatch, "modo dios activo", new Vector2(450, 645), 25, 0.5f, Color.White, 0);
                }
                //Compramos y eso
                if (Guide.IsTrialMode&&estadoMenu!=EstadosMenuPrincipal.PlayerIn)
                {
                    Botones.PintaBoton(spriteBatch, "x", new Vector2(posFlecha1.X + 350 + correccionEscalaXBoton, posFlecha1.Y + correccionEscalaYBoton), escalaBtnX);
                    MiDrawString.DrawString(spriteBatch, "Buy full version", new Vector2(posFlecha1.X + 420, posFlecha1.Y + 10), 25, 0.5f, Color.White, 0);
                }
            }  
            else
            {
                // In HighScore state none of the menu options or markers are drawn.
                subMenuHighScore.Draw(spriteBatch,texHallofFame);
            }
        }
        /// <summary>
        /// Decrements only when the element is active. Going below 0 is corrected on the next
        /// Update while in Menu state.
        /// </summary>
        public override void Go_Arriba()
        {
            if (estaActivo())
            {
                    indicadorTextoActivo--;
                
            }
            base.Go_Arriba();
        }
        /// <summary>
        /// Increments only when the element is active. Going above 6 is corrected on the next
        /// Update while in Menu state.
        /// </summary>
        public override void Go_Abajo()
        {
            if (estaActivo())
                indicadorTextoActivo++;
            base.Go_Abajo();
        }
    }
}

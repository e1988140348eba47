/*
 * Wardrobe menu element where the player browses costume categories and picks one for the menu
 * chicken. Two cursors drive it. indicadorPerchero chooses one of 11 categories, with 1 as the
 * reset-to-originals page, and indicadorPercheroY is the key shown in the first of five visible
 * rows. The trigger and up/down handlers move the cursors, then ResetLista_Y rebuilds the headers,
 * row texts and row colors from DatosJugador dictionaries, and SeleccionaDisfraz applies the top
 * row. Update recomputes every screen position from the frame position each tick, and Draw paints
 * the texts, buttons, arrows, bulbs and chicken.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Chicken_Origami_Invaders.Escena_Menu
{
    public class Elem_Menu_Armario : ElementoMenu
    {
        // propiedades

        const int indicadorPercheroMax = 11;
        /// <summary>
        /// Categories run from 1 to 11, and the trigger handlers and PuedeDerecha/PuedeIzq keep
        /// indicadorPerchero in that range.
        /// </summary>
        const int indicadorPercheroMin = 1;

        const int indicadorPercheroMinY = 1;
        /// <summary>
        /// This is not const because CalculaTope_Y rewrites it per category (19, 20 or 5). It
        /// bounds indicadorPercheroY and appears in the row counter.
        /// </summary>
        int indicadorPercheroMaxY = 19;

        // gallina menu
        const int reposXGallina = 700;
        const int reposYGallina = 250;
        // texto cabecera
        const int reposXTextoCabecera = 200;
        const int reposYTextoCabecera = 180;
        // texto cuerpo
        const int reposXTexto1 = 190;
        /// <summary>
        /// This is shown instead of a costume name when Posiciones.DisfracesUnlocked is negative
        /// and the entry is hidden by the rules in ResetLista_Y.
        /// </summary>
        const string interrogantes = "??????";
        /// <summary>
        /// The five rows share the X offset reposXTexto1 and step down by 40 pixels, from 250 to
        /// 410 below the frame origin.
        /// </summary>
        const int reposYTexto1 = 250;
        const int reposYTexto2 = 290;
        const int reposYTexto3 = 330;
        const int reposYTexto4 = 370;
        const int reposYTexto5 = 410;
        // flecha
        const int reposX_LT = 130;
        const int reposX_RT = 540;
        const int reposY_LTRT = 200;

        ///////botones y textos
        //boton 2
        const int reposXTextoCabecera2 = 253;
        const int reposYTextoCabecera2 = 200;
        //botones MarcoInferior
        const int reposXBotonA = 100;
        const int reposYBotonA = 545;

        const int reposXBotonB = 380;
        const int reposYBotonB = 545;
        //textos
        const int reposXTextoA = 150;
        const int reposYTextoA = 550;
        const int reposXTextoB = 435;
        const int reposYTextoB = 550;
        const int reposXTextoMain = 1020;
        const int reposYTextoMain = 560;
        const int reposXFlechaMain = 1150;
        const int reposYFlechaMain = 550;

        //Flechas de cambio vertical
        const int reposXFlechaUP = 100;
        const int reposYFlechaUP = 230;
        const int reposXFlechaDown = 100;
        const int reposYFlechaMDown = 410;

        const int reposXletrasUnlocked = 950;
        const int reposYletrasUnlocked = 485;

        const int reposXvaloresUnlocked = 950;
        const int reposYvaloresUnlocked = 515;

        /// <summary>
        /// Thread started by MandaMensajes. It runs HiloMensaje, which writes pillandoEnHilo from
        /// outside the game thread.
        /// </summary>
        Thread hilo;

        int numerocontandoEnHilo = 0;

        //Declaraciones
        string textoCabecera1;
        string textoCabecera2 = "";

        string texto1;
        string texto2;
        string texto3;
        string texto4;
        string texto5;
        Color colorTexto1 = Color.White;
        Color colorTexto2 = Color.White;
        Color colorTexto3 = Color.White;
        Color colorTexto4 = Color.White;
        Color colorTexto5 = Color.White;

        Texture2D texMarco;

        /// <summary>
        /// Top-left of the wardrobe frame, recomputed in Update as Posiciones.posMarcoBambuBase
        /// plus posicionInicial. Every other screen position is an offset from it. It stays at
        /// (0,0) until the first Update.
        /// </summary>
        Vector2 posMarco;
        Vector2 posGallinaMenu = new Vector2();
        Vector2 posTextoCabecera1 = new Vector2();
        Vector2 posTextoCabecera2 = new Vector2();
        Vector2 posTexto1 = new Vector2();//podemos poner una sola 
        Vector2 posTexto2 = new Vector2();
        Vector2 posTexto3 = new Vector2();
        Vector2 posTexto4 = new Vector2();
        Vector2 posTexto5 = new Vector2();
        Vector2 posRT = new Vector2();
        Vector2 posLT = new Vector2();
        Vector2 posFlechaMain = new Vector2();
        Vector2 posTexto_Main = new Vector2();
        Vector2 posBT_A = new Vector2();
        Vector2 posBT_B = new Vector2();
        Vector2 posTexto_A = new Vector2();
        Vector2 posTexto_B = new Vector2();


        Vector2 posFlechaUP;
        Vector2 posFlechaDown;
        Vector2 posletrasUnlocked;
        Vector2 posValoresUnlocked;
        Texture2D texFlecha;


        /// <summary>
        /// Chicken shown in the wardrobe. Update and Draw check it for null, while ResetDisfraz,
        /// SeleccionaDisfraz and ResetGallina call it directly.
        /// </summary>
        GestorGallina gallinaarmario;

        BombillasArmario bombillasArmario;



        /// <summary>
        /// Current category, from 1 to 11. Category 1 is the reset page that only offers
        /// "Originals".
        /// </summary>
        int indicadorPerchero = 1;
        /// <summary>
        /// Key of the costume in the top row; rows two to five show keys one to four higher. It is
        /// kept between 1 and indicadorPercheroMaxY.
        /// </summary>
        int indicadorPercheroY = 1;
        /// <summary>
        /// The background thread sets this true while Guide.IsVisible holds and false once it
        /// stops.
        /// </summary>
        bool pillandoEnHilo = false;

        string numDisfracesDesbloqueadosString = "Null";
        Texture2D cuadBotonOnOff;
        BotonOnOff botonOnOff = new BotonOnOff();

        public Elem_Menu_Armario(Texture2D texMarco, 
            Vector2 posInicial, 
            Texture2D texCapaBase, 
            Texture2D texCapaPatas, 
            Texture2D texOjosGallina, 
            Texture2D texOjosGato,
            Texture2D texPicoGallina, 
            Texture2D texBocaGato, 
            Texture2D texBrazoGato, 
            Texture2D verRec,  
            Texture2D cuadSudor1, 
            Texture2D cuadSudor2, 
            Texture2D texPatasPeo,
            Texture2D texFlecha, 
            Texture2D texPowGallina, 
            Texture2D texRayoPow, 
            Texture2D texPowLineas, 
            Texture2D texTelaArana, 
            Texture2D cuadCaida, 
            Texture2D cuadLanzamientoNormal, 
            Texture2D cuadLanzamientoFuego,
            Texture2D texMarcoArmario,
            Texture2D cuadBombillas, 
            Texture2D cuadBotonOnOff,
            Texture2D cuadPowNuevo
            )
        {
            this.cuadBotonOnOff = cuadBotonOnOff;
            this.texMarco = texMarco;
            this.texFlecha = texFlecha;

            posicionInicial = posInicial;

            bombillasArmario = new BombillasArmario(texMarcoArmario, cuadBombillas);

            // posMarco is still (0,0) here because Update has not run, so the chicken starts at
            // (700, 250). Update then moves it to its frame-relative spot each tick through
            // MueveGallinaMenu.
            gallinaarmario = new GestorGallina(
                texCapaBase,
                texCapaPatas,
                texOjosGallina,
                texOjosGato,
                texPicoGallina,
                texBocaGato,
                texBrazoGato,
                verRec,
                cuadSudor1,
                cuadSudor2,
                texPatasPeo,
                new Vector2(posMarco.X + reposXGallina, posMarco.Y + reposYGallina),
                texPowGallina,
                texRayoPow,
                texPowLineas,
                texTelaArana,
                cuadCaida,
                cuadLanzamientoNormal,
                cuadLanzamientoFuego,
                cuadPowNuevo);

            // Puts the cursors on category 1, row 1 and fills the "Originals" texts, so Draw has
            // strings before any navigation. In trial mode it also clears the current costume.
            ResetArmario();


        }

        public override void Update(GameTime gameTime, int tiempoSeguridad)
        {
            // posicionInicial belongs to the base element, and changing it slides the whole
            // wardrobe because every position below is derived from posMarco each frame.
            posMarco = Posiciones.posMarcoBambuBase + posicionInicial;
            // The bulbs and the on/off button receive the frame position and place themselves from
            // it.
            bombillasArmario.Update(gameTime, posMarco);
            botonOnOff.Update(gameTime, posMarco);
            
            posGallinaMenu = new Vector2(posMarco.X + reposXGallina, posMarco.Y + reposYGallina);
            if (gallinaarmario != null)
            {
                // The chicken is animated first and then moved to posGallinaMenu, so it follows
                // the frame within the same tick.
                gallinaarmario.Update(gameTime, 0);
                gallinaarmario.MueveGallinaMenu(posGallinaMenu);
            }
            posTextoCabecera1 = new Vector2(posMarco.X + reposXTextoCabecera, posMarco.Y + reposYTextoCabecera);
            posTextoCabecera2 = new Vector2(posMarco.X + reposXTextoCabecera2, posMarco.Y + reposYTextoCabecera2);

            posTexto1 = new Vector2(posMarco.X + reposXTexto1, posMarco.Y + reposYTexto1);
            posTexto2 = new Vector2(posMarco.X + reposXTexto1, posMarco.Y + reposYTexto2);
            posTexto3 = new Vector2(posMarco.X + reposXTexto1, posMarco.Y + reposYTexto3);
            posTexto4 = new Vector2(posMarco.X + reposXTexto1, posMarco.Y + reposYTexto4);
            posTexto5 = new Vector2(posMarco.X + reposXTexto1, posMarco.Y + reposYTexto5);
            posLT = new Vector2(posMarco.X + reposX_LT, posMarco.Y + reposY_LTRT);
            posRT = new Vector2(posMarco.X + reposX_RT, posMarco.Y + reposY_LTRT);


            posBT_A = new Vector2(posMarco.X + reposXBotonA, posMarco.Y + reposYBotonA);
            posBT_B = new Vector2(posMarco.X + reposXBotonB, posMarco.Y + reposYBotonB);
            posTexto_A = new Vector2(posMarco.X + reposXTextoA, posMarco.Y + reposYTextoA);
            posTexto_B = new Vector2(posMarco.X + reposXTextoB, posMarco.Y + reposYTextoB);
            posTexto_Main = new Vector2(posMarco.X + reposXTextoMain, posMarco.Y + reposYTextoMain);
            posFlechaMain = new Vector2(posMarco.X + reposXFlechaMain, posMarco.Y + reposYFlechaMain);

            //camer flechas y textos
            posFlechaUP = new Vector2(posMarco.X + reposXFlechaUP, posMarco.Y + reposYFlechaUP);
            posFlechaDown = new Vector2(posMarco.X + reposXFlechaDown, posMarco.Y + reposYFlechaMDown);

            posValoresUnlocked = new Vector2(posMarco.X + reposXvaloresUnlocked, posMarco.Y + reposYvaloresUnlocked);
            posletrasUnlocked = new Vector2(posMarco.X + reposXletrasUnlocked, posMarco.Y + reposYletrasUnlocked);

            // The base update runs last, after all positions for this tick are set.
            base.Update(gameTime, tiempoSeguridad);
        }

        /// <summary>
        /// Moves the list one row down, stopping at indicadorPercheroMaxY, then rebuilds the rows.
        /// On category 1, ResetLista_Y calls ResetArmario, which puts indicadorPercheroY back to 1,
        /// so scrolling there has no lasting effect.
        /// </summary>
        public override void Go_Abajo()
        {
            if (indicadorPercheroY < indicadorPercheroMaxY)
                indicadorPercheroY++;
            
            ResetLista_Y();
              base.Go_Abajo();
        }
        /// <summary>
        /// Moves one row up, never below 1, and rebuilds the rows, with the same reset on category
        /// 1.
        /// </summary>
        public override void Go_Arriba()
        {
            if (indicadorPercheroY > 1)
                indicadorPercheroY--;

            ResetLista_Y();
            base.Go_Arriba();
        }


        //Textos
       
        public override void Draw(SpriteBatch spriteBatch)
        {
            //Pintamos base 
            spriteBatch.Draw(texMarco, posMarco, Color.White);


            //gallina 
            if (gallinaarmario != null)
                gallinaarmario.Draw(spriteBatch);
            //textos cabecera
            MiDrawString.DrawString(spriteBatch,
                                             textoCabecera1,
                                                 posTextoCabecera1,
                                                 20, 0.3f, Color.White, 0);
            // Second header line, such as "Chicken" or "Cat"; it is empty on category 1.
            MiDrawString.DrawString(spriteBatch,
                                             textoCabecera2,
                                                 posTextoCabecera2,
                                                 20, 0.3f, Color.White, 0);

            // Category counter such as "3/11", drawn 150 pixels right of the second header.
            MiDrawString.DrawString(spriteBatch,
                                              indicadorPerchero + "/" + indicadorPercheroMax,
                                                  new Vector2(posTextoCabecera2.X + 150, posTextoCabecera2.Y + 5),
                                                  15, 0.17f, Color.White, 0);

            // The row counter, for example "4/19", is hidden on category 1, where ResetArmario
            // keeps the row key at 1.
            if (indicadorPerchero != 1)
                MiDrawString.DrawString(spriteBatch,
                                                                   indicadorPercheroY + "/" + indicadorPercheroMaxY,
                                                                       new Vector2(posTextoCabecera1.X + 160, posTextoCabecera2.Y + 260),
                                                                       17, 0.2f, Color.White, 0);

            //textos cuerpo
            MiDrawString.DrawString(spriteBatch,
                                             texto1,
                                                 posTexto1,
                                                 18, 0.35f, colorTexto1, 0);
            MiDrawString.DrawString(spriteBatch,
                                             texto2,
                                                 posTexto2,
                                                 18, 0.35f, colorTexto2, 0);
            MiDrawString.DrawString(spriteBatch,
                                             texto3,
                                                 posTexto3,
                                                 18, 0.35f, colorTexto3, 0);
            MiDrawString.DrawString(spriteBatch,
                                             texto4,
                                                 posTexto4,
                                                 18, 0.35f, colorTexto4, 0);
            MiDrawString.DrawString(spriteBatch,
                                            texto5,
                                                 posTexto5,
                                                 18, 0.35f, colorTexto5, 0);

            // The Y-button "RandoM" prompt and the on/off button are drawn only outside trial
            // mode. The "Main" prompt and the unlock count below are always drawn.
            if (!Guide.IsTrialMode)
            {
                //Botones boton dos y número disfraces
                Botones.PintaBoton(spriteBatch, "y",
                                                 new Vector2(posBT_B.X + 200, posBT_B.Y),
                                                 Posiciones.EscalaNormalBotones);
                MiDrawString.DrawString(spriteBatch,
                                               "RandoM",
                                                   new Vector2(posTexto_B.X + 200, posTexto_B.Y),
                                                   25, 0.5f, Color.White, 0);
                botonOnOff.Draw(spriteBatch, cuadBotonOnOff);
            }
            //Texto MAIN y flecha
            MiDrawString.DrawString(spriteBatch,
                                                "Main",
                                                    posTexto_Main,
                                                    25, 0.5f, Color.White, 0);

            //Textos valores desbloqueados
                MiDrawString.DrawString(spriteBatch,
                                                    "Unlocked",
                                                        posletrasUnlocked,
                                                        25, 0.35f, Color.White, 0);

                // A positive Posiciones.DisfracesUnlocked shows " A L L". Otherwise the display is
                // the count from DatosJugador.NumeroDisfracesDesbloqueados over a total of 164.
                if (Posiciones.DisfracesUnlocked > 0)
                {
                    MiDrawString.DrawString(spriteBatch,
                                                                      " A L L",
                                                                          posValoresUnlocked,
                                                                          25, 0.35f, Color.White, 0);
                }
                else
                {
                    MiDrawString.DrawString(spriteBatch,
                                                                    DatosJugador.NumeroDisfracesDesbloqueados() + "/164",
                                                                        posValoresUnlocked,
                                                                        25, 0.35f, Color.White, 0);
                }

            Botones.PintaBoton(spriteBatch, "rt",
                                                new Vector2(posFlechaMain.X, posFlechaMain.Y),
                                                Posiciones.EscalaNormalBotones);


            // The left and right category arrows use the same texture rotated 90 degrees around
            // its centre, so posLT and posRT mark the arrow centres. The right arrow is flipped
            // vertically so it points the other way.
            spriteBatch.Draw(texFlecha,
                posLT,
                null,
                Color.White,
                MathHelper.ToRadians(90),
                new Vector2(texFlecha.Width / 2, texFlecha.Height / 2),
                1,
                SpriteEffects.None,
                1);

            spriteBatch.Draw(texFlecha,
                posRT,
                null,
                Color.White,
                MathHelper.ToRadians(90),
                new Vector2(texFlecha.Width / 2, texFlecha.Height / 2),
                1,
                SpriteEffects.FlipVertically,
                1);

            // The vertical arrows are drawn at 0.7 scale from their top-left corner, and only when
            // scrolling that way is possible. The up arrow is the flipped texture.
            if(PintoFlechaUP())
                spriteBatch.Draw(texFlecha, 
                    posFlechaUP,
                    null,
                    Color.White, 
                    MathHelper.ToRadians(0), 
                    Vector2.Zero,
                    0.7f,
                    SpriteEffects.FlipVertically,
                    1);

            if (PintoFlechaDown())
                spriteBatch.Draw(texFlecha, 
                    posFlechaDown, 
                    null, 
                    Color.White, 
                    MathHelper.ToRadians(0), 
                    Vector2.Zero, 
                    0.7f, 
                    SpriteEffects.None, 
                    1);

            
                // The bulbs are drawn after the rest of the wardrobe, so the bulb frame and lights
                // sit on top of it.
                bombillasArmario.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Clears the chicken, cat and arm costumes in the shared Disfraces state and applies those
        /// null costumes to the wardrobe chicken.
        /// </summary>
        public void ResetDisfraz()
        {
            Disfraces.disfracGallinaActual = null;
            Disfraces.disfrazBrazoActual = null;
            Disfraces.disfrazGatoActual = null;
            gallinaarmario.Disfraza(Disfraces.disfracGallinaActual, Disfraces.disfrazGatoActual, Disfraces.disfrazBrazoActual);
        }

        /// <summary>
        /// Each call starts a new thread running HiloMensaje, after zeroing numerocontandoEnHilo.
        /// </summary>
        public void MandaMensajes()
        {
            numerocontandoEnHilo = 0;
            hilo = new Thread(HiloMensaje);
            hilo.Start();
        }

        private void HiloMensaje()
        {
            // Spins while the Guide overlay is visible, holding pillandoEnHilo true, then clears
            // the flag when the overlay closes.
            while (Guide.IsVisible)
            {
                pillandoEnHilo = true;
            }
            pillandoEnHilo = false;
        }

        /// <summary>
        /// Applies the costume in the top row only. On the reset page the row reads "Originals" and
        /// the costumes are cleared. Elsewhere the row must pass DisfrazValido, and then
        /// Disfraces.CambiaDisfraz receives the category and row key. Both paths clear
        /// Posiciones.disfrazAleatorio.
        /// </summary>
        public void SeleccionaDisfraz()
        {
          
            if (texto1 == "Originals")
            {
                ResetDisfraz();
                Posiciones.disfrazAleatorio = false;
            }
            else 
                if (DisfrazValido())
            {
                Posiciones.disfrazAleatorio = false;
                 Disfraces.CambiaDisfraz(indicadorPerchero,indicadorPercheroY);
                gallinaarmario.Disfraza(Disfraces.disfracGallinaActual, Disfraces.disfrazGatoActual,Disfraces.disfrazBrazoActual);
                gallinaarmario.AnimaGallinaPorDisparo();
            }
        }
        //Inicializa menú
        public void ResetArmario()
        {
            // Returns to category 1, row 1 and fills only the "Originals" row, blanking rows two
            // to five. indicadorPercheroMaxY keeps whatever value it had.
            indicadorPerchero = 1;
            indicadorPercheroY = 1;
            textoCabecera1 = "Reset Costumes";
            textoCabecera2 = "";

            texto1 = "Originals";
            texto2 = "";
            texto3 = "";
            texto4 = "";
            texto5 = "";
            // In trial mode, reaching the reset page strips the current costume immediately,
            // without waiting for a selection.
            if (Guide.IsTrialMode)
            {
                ResetDisfraz();
                //Inicializamos disfraz original en pantalla demo
            }
        }
       /// <summary>
       /// Forwards to the chicken's ResetNewGame.
       /// </summary>
       public void ResetGallina()
        {
            gallinaarmario.ResetNewGame();
        }
        //Mueve Derecha
        public void MueveArmarioRightTrigget()
        {
            // Moves one category right when below 11, and does nothing at 11. CalculaTope_Y runs
            // before ResetLista_Y so the row key is clamped to the new category's limit before
            // rows are read.
            if (indicadorPerchero < indicadorPercheroMax)
            {
                indicadorPerchero++;
                CalculaTope_Y();
                ResetLista_Y();
            }
        }
        //Mueve Izquierda
        public void MueveArmarioLeftTrigget()
        {
            // Left counterpart, stopping at 1. Arriving at 1 runs ResetArmario through
            // ResetLista_Y.
            if (indicadorPerchero > indicadorPercheroMin)
            {
                indicadorPerchero--;
                CalculaTope_Y();
                ResetLista_Y();
            }
        }

        //Actualiza lista en el eje y
        private void ResetLista_Y()
        {
            
            // This starts empty, so category 1, which has no switch case, iterates and reads
            // nothing. Other categories replace it with a reference to a DatosJugador dictionary,
            // so writes below go into that dictionary.
            Dictionary<int, DatoDisfraz> listaFoco =
                new Dictionary<int, DatoDisfraz>();

            // Categories 2 to 11 pair chicken (even) and cat (odd) costumes for bronze, silver,
            // gold, level and boss rewards.
            switch (indicadorPerchero)
            {
                case 2:
                    textoCabecera1 = "Bronze Killer";
                    textoCabecera2 = "Chicken";
                    listaFoco = DatosJugador.disfracesKillerBronceGallina;
                    break;
                case 3:
                    textoCabecera1 = "Bronze Killer";
                    textoCabecera2 = "Cat";
                    listaFoco = DatosJugador.disfracesKillerBronceGato;
                    break;
                case 4:
                    textoCabecera1 = "Silver Killer";
                    textoCabecera2 = "Chicken";
                    listaFoco = DatosJugador.disfracesKillerPlataGallina;
                    break;
                case 5:
                    textoCabecera1 = "Silver Killer";
                    textoCabecera2 = "Cat";
                    listaFoco = DatosJugador.disfracesKillerPlataGato;
                    break;
                case 6:
                    textoCabecera1 = "Gold Killer";
                    textoCabecera2 = "Chicken";
                    listaFoco = DatosJugador.disfracesKillerOroGallina;
                    break;
                case 7:
                    textoCabecera1 = "Gold Killer";
                    textoCabecera2 = "Cat";
                    listaFoco = DatosJugador.disfracesKillerOroGato;
                    break;
                case 8:
                    textoCabecera1 = "Levels";
                    textoCabecera2 = "Chicken";
                    listaFoco = DatosJugador.disfracesNivelesGallina;
                    break;
                case 9:
                    textoCabecera1 = "Levels";
                    textoCabecera2 = "Cat";
                    listaFoco = DatosJugador.disfracesNivelesGato;
                    break;
                case 10:
                    textoCabecera1 = "Bosses";
                    textoCabecera2 = "Chicken";
                    listaFoco = DatosJugador.disfracesBossesGallina;
                    break;
                case 11:
                    textoCabecera1 = "Bosses";
                    textoCabecera2 = "Cat";
                    listaFoco = DatosJugador.disfracesBossesGato;
                    break;
            }

            // With a positive unlock-all setting, every entry of the chosen category has its
            // unlock flag set in DatosJugador's own dictionary.
            if (Posiciones.DisfracesUnlocked > 0)
            {
                foreach (KeyValuePair<int, DatoDisfraz> kvp in listaFoco)
                {
                    kvp.Value.unlock = true;
                }
            }

          
           

            // Category 1 goes back to the Originals page, and ResetArmario also returns
            // indicadorPercheroY to 1.
            if (indicadorPerchero == 1)
            {
                ResetArmario();
                colorTexto1 = Color.White;
            }
            // For categories 2 to 7, a row's color follows its unlock flag. Its name is hidden as
            // "??????" only when DatosJugador.dictionaryContadores holds 0 under the same key and
            // Posiciones.DisfracesUnlocked is negative. For example, with Y = 3, a locked entry 5
            // whose counter is 0 and DisfracesUnlocked = -1 gives a dark gray "??????" in row
            // three.
            if (indicadorPerchero > 1 && indicadorPerchero < 8)
            {
                // A key missing from either dictionary throws KeyNotFoundException, and the catch
                // blanks that row's text. That is how rows past the last entry come out empty.
                try
                {
                    if (listaFoco[indicadorPercheroY].unlock)
                    {

                        colorTexto1 = Color.White;
                    }
                    else
                    {
                        colorTexto1 = Color.DarkGray;
                    }
                    // The counter lookup uses only the row key, so every category from 2 to 7
                    // reads the same counter for a given row.
                    if (DatosJugador.dictionaryContadores[indicadorPercheroY] == 0)
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                            texto1 = interrogantes;
                        else
                            texto1 = listaFoco[indicadorPercheroY].nombre;

                    }
                    else {
                        texto1 = listaFoco[indicadorPercheroY].nombre;
                    }
                  
                }
                catch
                {
                    texto1 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 1].unlock)
                    {

                        colorTexto2 = Color.White;
                    }
                    else
                    {

                        colorTexto2 = Color.DarkGray;
                    }
                    if (DatosJugador.dictionaryContadores[indicadorPercheroY + 1] == 0)
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                            texto2 = interrogantes;
                        else
                            texto2 = listaFoco[indicadorPercheroY+1].nombre;
                    }
                    else
                    {
                        texto2 = listaFoco[indicadorPercheroY + 1].nombre;
                    }
                }
                catch
                {
                    texto2 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 2].unlock)
                    {

                        colorTexto3 = Color.White;
                    }
                    else
                    {

                        colorTexto3 = Color.DarkGray;
                    }
                    if (DatosJugador.dictionaryContadores[indicadorPercheroY+2] == 0)
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                            texto3 = interrogantes;
                        else
                            texto3 = listaFoco[indicadorPercheroY + 2].nombre;
                    }
                    else
                    {
                        texto3 = listaFoco[indicadorPercheroY + 2].nombre;
                    }
                }
                catch
                {
                    texto3 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 3].unlock)
                    {

                        colorTexto4 = Color.White;
                    }
                    else
                    {

                        colorTexto4 = Color.DarkGray;
                    }
                    if (DatosJugador.dictionaryContadores[indicadorPercheroY+3] == 0)
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                            texto4 = interrogantes;
                        else
                            texto4 = listaFoco[indicadorPercheroY + 3].nombre;
                    }
                    else
                    {
                        texto4 = listaFoco[indicadorPercheroY + 3].nombre;
                    }
                }
                catch
                {
                    texto4 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 4].unlock)
                    {
                        colorTexto5 = Color.White;
                    }
                    else
                    {
                        colorTexto5 = Color.DarkGray;
                    }
                    if (DatosJugador.dictionaryContadores[indicadorPercheroY+4] == 0)
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                            texto5 = interrogantes;
                        else
                            texto5 = listaFoco[indicadorPercheroY + 4].nombre;
                    }
                    else
                    {
                        texto5 = listaFoco[indicadorPercheroY + 4].nombre;
                    }
                   
                }
                catch
                {
                    texto5 = "";
                }
            }

            // Categories 8 to 11 ignore the counters. An unlocked row shows its name in white. A
            // locked row shows a dark gray "??????" when DisfracesUnlocked is negative, and
            // otherwise its name in white, which DisfrazValido then treats as selectable.
            if (indicadorPerchero >= 8 &&
                indicadorPerchero <= indicadorPercheroMax)
            {
                try
                {
                    if (listaFoco[indicadorPercheroY].unlock)
                    {
                        colorTexto1 = Color.White;
                        texto1 = listaFoco[indicadorPercheroY].nombre;
                    }
                    else
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                        {
                            colorTexto1 = Color.DarkGray;
                            texto1 = interrogantes;
                        }
                        else
                        {
                            colorTexto1 = Color.White;
                            texto1 = listaFoco[indicadorPercheroY].nombre;
                        }
                    }
                }
                catch
                {
                    texto1 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 1].unlock)
                    {
                        colorTexto2 = Color.White;
                        texto2 = listaFoco[indicadorPercheroY + 1].nombre;
                    }
                    else
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                        {
                            colorTexto2 = Color.DarkGray;
                            texto2 = interrogantes;
                        }
                        else
                        {
                            colorTexto2 = Color.White;
                            texto2 = listaFoco[indicadorPercheroY + 1].nombre;
                        }
                    }
                }
                catch
                {
                    texto2 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 2].unlock)
                    {
                        colorTexto3 = Color.White;
                        texto3 = listaFoco[indicadorPercheroY + 2].nombre;
                    }
                    else
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                        {
                            colorTexto3 = Color.DarkGray;
                            texto3 = interrogantes;
                        }
                        else
                        {
                            colorTexto3 = Color.White;
                            texto3 = listaFoco[indicadorPercheroY + 2].nombre;
                        }
                    }
                }
                catch
                {
                    texto3 = "";
                }
                try
                {
                    if (listaFoco[indicadorPercheroY + 3].unlock)
                    {
                        colorTexto4 = Color.White;
                        texto4 = listaFoco[indicadorPercheroY + 3].nombre;
                    }
                    else
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                        {
                            colorTexto4 = Color.DarkGray;
                            texto4 = interrogantes;
                        }
                        else
                        {
                            colorTexto4 = Color.White;
                            texto4 = listaFoco[indicadorPercheroY + 3].nombre;
                        }
                    }
                }
                catch
                {
                    texto4 = "";
                }
                try
                {
                    // As in the rows above, a missing key leaves this fifth row blank through the
                    // catch.
                    if (listaFoco[indicadorPercheroY + 4].unlock)
                    {
                        colorTexto5 = Color.White;
                        texto5 = listaFoco[indicadorPercheroY + 4].nombre;
                    }
                    else
                    {
                        if (Posiciones.DisfracesUnlocked < 0)
                        {
                            colorTexto5 = Color.DarkGray;
                            texto5 = interrogantes;
                        }
                        else
                        {
                            colorTexto5 = Color.White;
                            texto5 = listaFoco[indicadorPercheroY + 4].nombre;
                        }
                    }
                }
                catch
                {
                    texto5 = "";
                }
            }
        }

        //Flecha varticales
        bool PintoFlechaUP()
        {
            // The up arrow appears once the list has scrolled past key 1.
            if (indicadorPercheroY > 1)
                return true;
            return false;
        }
        bool PintoFlechaDown()
        {
            // The down arrow appears while the row key is below the limit. Unlike PuedeAbajo, this
            // check does not exclude category 1, which keeps whatever limit CalculaTope_Y last
            // set.
            if (indicadorPercheroY < indicadorPercheroMaxY)
                return true;
            return false;
        }

        /// <summary>
        /// Sets the scroll limit per category (19 for 1 to 7, 20 for 8 and 9, 5 for 10 and 11),
        /// then clamps the row key. For example, at category 9 with Y = 20, moving to 10 sets the
        /// limit to 5 and Y to 5, so the rows show keys 5 to 9.
        /// </summary>
        void CalculaTope_Y()
        {
            switch (indicadorPerchero)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    indicadorPercheroMaxY = 19;
                    break;
                case 8:
                case 9:
                    indicadorPercheroMaxY = 20;
                    break;
                case 10:
                case 11:
                    indicadorPercheroMaxY = 5;
                    break;
            }

            if (indicadorPercheroY > indicadorPercheroMaxY)
                indicadorPercheroY = indicadorPercheroMaxY;

        }
        /// <summary>
        /// True only on the reset page.
        /// </summary>
        internal bool EstamosOriginal()
        {
            return indicadorPerchero == 1;
        }

        /// <summary>
        /// A top row counts as selectable when ResetLista_Y left its color white under the unlock
        /// rules; the other rows are not checked.
        /// </summary>
        internal bool DisfrazValido()
        {
            return colorTexto1 == Color.White;
        }

        internal bool PuedeDerecha()
        {
            return indicadorPerchero < indicadorPercheroMax;
        }
        internal bool PuedeIzq()
        {
            return indicadorPerchero > indicadorPercheroMin;
        }
        /// <summary>
        /// Down is refused on category 1, even though its limit is 19, matching ResetArmario's
        /// reset of the row key there.
        /// </summary>
        internal bool PuedeAbajo()
        {
            if (indicadorPerchero == 1)
                return false;
            return indicadorPercheroY < indicadorPercheroMaxY;
        }

        /// <summary>
        /// Up depends only on the row key, not on the category.
        /// </summary>
        internal bool PuedeArriba()
        {
            return indicadorPercheroY > 1;
        }
    }
}

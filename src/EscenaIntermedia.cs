using System;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace Chicken_Origami_Invaders
{

   
    public class EscenaIntermedia : DrawableGameComponent
    {

        #region Delegados y eventos

        //evento que lanzara cuando termine la maquina y el level editor me ordene que
        //vaya ya a la siguiente oleada, le pasare unos parametros al gestor de la siguiente
        //oleada
        public event DelegadoDevolverDatosNuevaOlada datosNuevaOleada;
        public event DelegadoMoverGallina pantallaCubierta;
        public event EventHandler teAvisoQEstoyEnMedio;
        public event EventHandler ultimaSalidaMaquinaParaGameOver;
        public event EventHandler avisaPantallaDestellada;
        #endregion

        #region Declaracion de variables

        Random rnd = new Random();
        SpriteBatch spriteBatch;
        SpriteFont fuente0;
        SpriteFont fuentePeque;
        SpriteFont fuente;
        //Texturas de la maquina
        Texture2D texTelon, texMarco, texMaquina;
        /// <summary>
        /// cuadGatoBucle is never loaded here, so the machine manager receives it as null.
        /// </summary>
        Texture2D cuadGatoBucle, cuadOjosGato, texNumeros;

        Texture2D texMarcoBorde;

        //Gestor de maquina traga perras
        GestorCartelMaquinaTragaperrasEI gestorMaquinaTragaPerras;
        PantallaNegraTransicion pantallaNegraTransicion;

        //Me hago un layer de ui para esta escena
        LayerUI_EscenaInermedia layerUIEscenaIntermedia;




        //Variables para el destello que lanzo al final de esta escena tras el mini game
        bool destelloON = false;
        int increaseDestello = 0;
        int IncPerSec = 0;
        float transparenciaDestello = 0f;
        float incrementoDestello = 0.01f;
        bool incrementando;

        #endregion

        #region Constructora de la clase

        public EscenaIntermedia(Game game)
            : base(game)
        {
        }

        #endregion

        #region Initialize and content loading

        public override void Initialize()
        {
            base.Initialize();
        }
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);

            fuente0 = Game.Content.Load<SpriteFont>("fuente0");
            fuentePeque = Game.Content.Load<SpriteFont>("fuente1");
            //Asigno la asignacion de las fuentes dependiendo del tamani de la maquina
            if (Posiciones.altoPantallaParaFactorConversion == 1920) fuente = fuente0;
            else fuente = fuentePeque;
            //Textura del marco de la maquinacarga tus texturas aqui eh, no se puede acer en el gestor
            texMarco = Game.Content.Load<Texture2D>("BitMap1");
            texMaquina = Game.Content.Load<Texture2D>("TragaPerras");
 
            cuadOjosGato = Game.Content.Load<Texture2D>("CuadriculaOjosDorao");
            texNumeros = Game.Content.Load<Texture2D>("CuadriculaNumeros");
            texTelon = Game.Content.Load<Texture2D>("CortinaNegra");

            texMarcoBorde = Game.Content.Load<Texture2D>("MarcoEntreOleada");
            Texture2D texMarcoBrazoDorado = Game.Content.Load<Texture2D>("CuadriculaBrazoDorao");
            Texture2D texMarcoPalanca = Game.Content.Load<Texture2D>("CuadriculaPalanca");
            Texture2D texMarcoPutada = Game.Content.Load<Texture2D>("CuadriculaPutadas");
            Texture2D texMarcoBarraProgreso = Game.Content.Load<Texture2D>("MarcoBarraProgreso");
            Texture2D texRellenoBarraProgreso = Game.Content.Load<Texture2D>("RellenoBarra");

            Texture2D texBilleteMoneda = Game.Content.Load<Texture2D>("BilleteMoneda1");
            Texture2D texBilleteBoqueron = Game.Content.Load<Texture2D>("Billeteboqueron2");
            Texture2D texBilleteLenguao = Game.Content.Load<Texture2D>("BilleteLenguao3");
            Texture2D texBilleteLangosta = Game.Content.Load<Texture2D>("Billetelangosta4");
            Texture2D texBilleteBacalao = Game.Content.Load<Texture2D>("BilleteBacalao5");
            Texture2D texBilletePulayo = Game.Content.Load<Texture2D>("BilletePulpo6");
            Texture2D texBilleteAtun = Game.Content.Load<Texture2D>("BilleteAtun7");
            Texture2D texBilletePezEspada = Game.Content.Load<Texture2D>("BilletePezespada8");

            Texture2D texConfeti = Game.Content.Load<Texture2D>("Confeti");

            // The curtain and its handler have to exist before Update and Draw run, since both use
            // them without a null check.
            pantallaNegraTransicion = new PantallaNegraTransicion(texTelon);
            pantallaNegraTransicion.pantallaCubierta += 
                new DelegadoMoverGallina(pantallaNegraTransicion_pantallaCubierta);

            // The manager is built here, after its textures load, because Update and Draw call it
            // without a null check.
            gestorMaquinaTragaPerras = new GestorCartelMaquinaTragaperrasEI(texMarco,texMaquina,cuadGatoBucle,
                cuadOjosGato,texNumeros,texMarcoBorde,texMarcoBrazoDorado,texMarcoPalanca,texMarcoPutada,
                texMarcoBarraProgreso,texRellenoBarraProgreso,texBilleteMoneda,texBilleteBoqueron,texBilleteLenguao,
                texBilleteLangosta, texBilleteBacalao,texBilletePulayo, texBilleteAtun,
                texBilletePezEspada, texConfeti,Game.Content.Load<Texture2D>("Tira3Mielitos")
                ,Game.Content.Load<Texture2D>("1MarcoGris"), Game.Content.Load<Texture2D>("2MarcoGris"),
                Game.Content.Load<Texture2D>("3MarcoGris"));
            gestorMaquinaTragaPerras.estosSonLosParametrosParaNuevaOleada += 
                new DelegadoDevolverDatosNuevaOlada(gestorMaquinaTragaPerras_estosSonLosParametrosParaNuevaOleada);
            gestorMaquinaTragaPerras.teAvisoQEstoyEnMedio +=
                new EventHandler(gestorMaquinaTragaPerras_teAvisoQEstoyEnMedio);
            gestorMaquinaTragaPerras.teAvisoQEsGameOver +=
                new EventHandler(gestorMaquinaTragaPerras_teAvisoQEsGameOver);
            //Instancion la layer de ui
            layerUIEscenaIntermedia = new LayerUI_EscenaInermedia();
            //Me subscribo a los eventos de pulsado y levantado
            layerUIEscenaIntermedia.pulsadoA += new EventHandler(layerUIEscenaIntermedia_pulsadoA);
            layerUIEscenaIntermedia.levantadoA += new EventHandler(layerUIEscenaIntermedia_levantadoA);
            base.LoadContent();
        }
        #endregion

        //Evento que me dispara la maquina para avisarme de que la partida termina en game over
        private void gestorMaquinaTragaPerras_teAvisoQEsGameOver(object sender, EventArgs e)
        {

            // This raises the event with no null check. If nobody has subscribed to
            // ultimaSalidaMaquinaParaGameOver, it throws NullReferenceException.
            ultimaSalidaMaquinaParaGameOver(this, null);

        }

        //Evento que me dispara la maquina para avisarme de cuando ya llega a la primera esquina que voy
        //a cambiar de escena, con esto y el tema de los arrays cuando termine el traga perrasd
        private void gestorMaquinaTragaPerras_teAvisoQEstoyEnMedio(object sender, EventArgs e)
        {

            // This also throws if nothing has subscribed to teAvisoQEstoyEnMedio.
            teAvisoQEstoyEnMedio(this, null);
           
        }

        #region Metodo Update y Draw

        public override void Update(GameTime gameTime)
        {
            #region Efecto destello al transicionar entre escenas
            if (destelloON)
            {
                increaseDestello += gameTime.ElapsedGameTime.Milliseconds;

                // IncPerSec is never changed from 0, so every Update that has the flash on
                // advances it one step. The fade speed therefore follows the frame rate, not real
                // time.
                if (increaseDestello >= IncPerSec)
                {
                    // The accumulator is reset to zero rather than reduced by IncPerSec, so time
                    // left over past the threshold is dropped.
                    increaseDestello = 0;

                    if (incrementando)
                    {
                        transparenciaDestello += incrementoDestello;

                        // The value is clamped to exactly 1 before the direction flips. Otherwise
                        // float rounding could leave it slightly above 1 and put the fade-out off
                        // by one step.
                        if (transparenciaDestello >= 1.0f)
                        {
                            // avisaPantallaDestellada fires once per flash, at full opacity,
                            // because incrementando turns false right after. The listener can swap
                            // the background while the whole screen is white.
                            transparenciaDestello = 1;
                            incrementando = false;
                            //cambiamos la escena de fondo y ademas lanzamos un destello
                            avisaPantallaDestellada(this, null);
                        }
                    }
                    //decrementando
                    else
                    {
                        // Fading out uses half the step used to fade in, so the flash drops from
                        // full white about twice as slowly as it rose. With the 0.01 step it takes
                        // about 100 steps up and 200 steps down.
                        transparenciaDestello -= incrementoDestello/2;

                        if (transparenciaDestello <= 0)
                        {
                            // Clamping to 0 and switching destelloON off ends the flash.
                            // ActivaDestello must be called again to start another one.
                            transparenciaDestello = 0;
                            destelloON = false;
                        }
                    }
                }
            }
            #endregion
            //llamo a actualizar el gestor de la maquina
            gestorMaquinaTragaPerras.Update(gameTime);

            //Actualizo la layer de ui de la escena intermedia
            layerUIEscenaIntermedia.Update(gameTime);

            pantallaNegraTransicion.Update(gameTime);
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();
            gestorMaquinaTragaPerras.Draw(spriteBatch,fuente,gameTime);

            // The curtain is drawn after the machine in the same batch, so it covers the machine.
            pantallaNegraTransicion.Draw(spriteBatch);

            spriteBatch.End();

            // The flash goes in its own batch, after the first batch has ended, so it is drawn
            // over the machine and the black curtain.
            spriteBatch.Begin(SpriteSortMode.Texture, BlendState.AlphaBlend);

            if (destelloON)
            {
                // Every colour channel and alpha hold the same value, so the premultiplied
                // AlphaBlend gives white fading with transparenciaDestello. The rectangle is fixed
                // at 1280x720, whatever the screen size.
                spriteBatch.Draw(Disfraces.texChivato,new Rectangle(0, 0, 1280, 720),
                    new Color(new Vector4(transparenciaDestello, transparenciaDestello, transparenciaDestello, transparenciaDestello)));
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion

        #region Metodos de gestion de manejo de eventos

        //Evento que me levanta la layer de ui de esta escena
        private void layerUIEscenaIntermedia_levantadoA(object sender, EventArgs e)
        {
            // Releasing A calls ResetRestador on the machine.
            gestorMaquinaTragaPerras.ResetRestador();
        }

        //Evento que lanza la pantalla cubierta del layer de puntuaciones en las transiciones entre layers,
        //este evento lo utilizo para una vez se que se ha cubierto la pantalla pasar a cambiar de layer
        private void pantallaNegraTransicion_pantallaCubierta(bool goJugando)
        {
            // This forwards the curtain's goJugando flag unchanged. It throws if pantallaCubierta
            // has no subscriber.
            pantallaCubierta(goJugando);
        }

        //evento pulsado A
        private void layerUIEscenaIntermedia_pulsadoA(object sender, EventArgs e)
        {

            // Presses of A while the machine is hidden are ignored.
            if (gestorMaquinaTragaPerras.Visible)
            {
                gestorMaquinaTragaPerras.DalePalanca();
            }
        }

        //evento que lanza la maquina para poner el level editor y que le digamos si acaba el juego o seguimos
        //jugando aumentando la dificultad osea k eso le digo yo en el player para cuando le vuelva a dar
        //a los datos de la nueva oleada
        void gestorMaquinaTragaPerras_estosSonLosParametrosParaNuevaOleada(float porcetPeso, float porceVelocidad, float porceDisparos, int mielitosObt, int[] nivelSubido, bool vidaExtra)
        {
            //Guardo al salir de la escena la partida, lo pongo aki ya k es lo mas comodo para tener guardada
            //las estadisticas del jugador y las puntuaciones por si se cierra el juego
            //Lanzo un thread para k vaya guardando las estadisticas y eso el muy cabron
            Thread thrd = new Thread(new ThreadStart(DatosJugador.Save));
            // The save runs on a new thread and is not awaited, so datosNuevaOleada fires while
            // DatosJugador.Save may still be running.
            thrd.Start();
            //evento que me carga los datos de la siguiente oleada
            datosNuevaOleada(porcetPeso, porceVelocidad, porceDisparos, mielitosObt, nivelSubido, vidaExtra);
        }


        #endregion

        #region Metodos especificos para la clase
        //Metodos publicos para sacar y ocultar la maquina tragaperras
        public void SacaMaquinaTragaPerras(int pesoActual)
        {
            // Zero or positive weight brings the machine out with false, and negative weight with
            // true.
            if (pesoActual >= 0)
            {
                gestorMaquinaTragaPerras.SacaMaquina(false);
            }
            else
                gestorMaquinaTragaPerras.SacaMaquina(true);

            // Visible is set after SacaMaquina, and pulsadoA only pulls the lever while Visible is
            // true.
            gestorMaquinaTragaPerras.Visible = true;

        }
        public void OcultaMaquinaTragaperras()
        {
            gestorMaquinaTragaPerras.Visible = false;
        }
        public void SacaPantallaNegra(bool Go_Jugando)
        {
            pantallaNegraTransicion.Activa(Go_Jugando);
        }
        public void ActivaDestello()
        {
            destelloON = true;
            incrementando = true;
        }
        public bool PantallaActiva()
        {
            return pantallaNegraTransicion.GetActivo();
        }
        #endregion

        internal bool MaquinaVisible()
        {
            // Before LoadContent has run the manager does not exist yet, and this reports true in
            // that case.
            if (gestorMaquinaTragaPerras != null)
                return gestorMaquinaTragaPerras.Visible;
            else
                return true;
        }
    }
}

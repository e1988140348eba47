using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Chicken_Origami_Invaders.Escena_Intermedia.Next_Wave;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Slot machine shown between waves. It slides in from the left, waits for one lever pull,
    /// spins the three reels, turns their results into the next wave's parameters, drains the
    /// wave's points into the experience bar while bills fall, slides out to the right and hands
    /// the results over. After the final boss the reels only spin honey, the points are drained the
    /// same way and the machine ends in teAvisoQEsGameOver.
    /// </summary>
    public class GestorCartelMaquinaTragaperrasEI
    {
        #region Eventos
        public event DelegadoDevolverDatosNuevaOlada estosSonLosParametrosParaNuevaOleada;
        public event EventHandler teAvisoQEstoyEnMedio;
        public event EventHandler teAvisoQEsGameOver;
        #endregion

        #region Constantes
        //Valores que da cada casilla de la tira "CuadriculaPutadas", son los indices de Music.PlayPutadas
        const int MIELITO = 0;
        const int ENEMIGOS = 1;
        const int MISILES = 2;
        const int VELOCIDAD = 3;
        const int TIPOS_CASILLA = 4;
        //Columnas de 60 px de la tira, cada una con las 10 casillas en otro orden
        const int COLUMNAS_TIRA = 4;

        //Factores para la siguiente oleada
        const float PESO_BASE = 1.1f;
        const float INCREMENTO_PESO = 0.2f;
        const float INCREMENTO_VELOCIDAD = 0.1f;
        const float INCREMENTO_DISPAROS = 0.2f;

        const int VELOCIDAD_DESLIZ = 20;
        const int X_FUERA_IZQ = -1280;
        const int X_FUERA_DCH = 1280;
        const int TIEMPO_GIRO = 1000;
        const int TIEMPO_MOSTRAR = 1500;
        const int RESTADOR_INICIAL = 10;
        const int INCREMENTO_RESTADOR = 10;

        const int FRAMES_OJOS = 2;
        const int FRAMES_BRAZO = 4;
        const int FRAMES_PALANCA = 4;
        const int FRAMES_CONFETI = 5;
        const int TIEMPO_FRAME_BRAZO = 150;
        const int TIEMPO_FRAME_PALANCA = 80;
        const int TIEMPO_OJOS_ABIERTOS = 3000;
        const int TIEMPO_OJOS_CERRADOS = 150;
        #endregion

        enum Estado
        {
            Fuera,
            Entrando,
            EsperandoPalanca,
            Girando,
            Contando,
            Mostrando,
            Saliendo,
        }

        #region Variables
        Texture2D texMarco, texMaquina, cuadOjosGato, texNumeros, texMarcoBorde;
        Texture2D cuadBrazoDorado, cuadPalanca;

        ElementoRuleta ruleta1, ruleta2, ruleta3;
        MarcoGris marcoGris1, marcoGris2, marcoGris3;
        GestorBilletes gestorBilletes;
        BarraDeProgreso barraDeProgreso;
        GestorConfeti gestorConfeti;

        Dictionary<int, int>[] dicColumnas = new Dictionary<int, int>[COLUMNAS_TIRA];

        //Con tiempo cero las ruletas solo se colocan con la maquina, sin girar
        static readonly GameTime sinTiempo = new GameTime();

        Estado estado = Estado.Fuera;
        bool visible = false;
        bool esFinalBoss = false;
        bool ruletasGirando = false;

        Vector2 posMarco = new Vector2(X_FUERA_IZQ, 0);
        Vector2 posRelMaquina = new Vector2(120, 100);
        Vector2 posRelOjos = new Vector2(200, 180);
        Vector2 posRelBrazo = new Vector2(40, 200);
        Vector2 posRelPalanca = new Vector2(380, 250);
        Vector2 posRelNumeros = new Vector2(220, 460);
        Vector2 posRelNivel = new Vector2(511, 360);
        Vector2 posRelConfeti = new Vector2(640, 400);

        //Control del boton: botonAbajo se pone en DalePalanca y se limpia al final de cada Update
        bool botonAbajo = false;
        bool botonSoltado = false;
        int restador = RESTADOR_INICIAL;

        int tiempoGirando = 0;
        int tiempoMostrando = 0;

        int resultado1, resultado2, resultado3;
        float factorPeso = 1, factorVelocidad = 1, factorDisparos = 1;
        int mielitos = 0;
        bool vidaExtra = false;

        int puntosPorContar = 0;
        List<int> nivelesSubidos = new List<int>();
        bool lanzaConfeti = false;

        int frameBrazo = 0;
        int increaseBrazo = 0;
        bool ojosCerrados = false;
        int increaseOjos = 0;
        int framePalanca = 0;
        int increasePalanca = 0;
        bool bajandoPalanca = false;
        #endregion

        #region Constructora
        public GestorCartelMaquinaTragaperrasEI(Texture2D texMarco, Texture2D texMaquina, Texture2D cuadGatoBucle,
            Texture2D cuadOjosGato, Texture2D texNumeros, Texture2D texMarcoBorde, Texture2D texMarcoBrazoDorado,
            Texture2D texMarcoPalanca, Texture2D texMarcoPutada, Texture2D texMarcoBarraProgreso,
            Texture2D texRellenoBarraProgreso, Texture2D texBilleteMoneda, Texture2D texBilleteBoqueron,
            Texture2D texBilleteLenguao, Texture2D texBilleteLangosta, Texture2D texBilleteBacalao,
            Texture2D texBilletePulpo, Texture2D texBilleteAtun, Texture2D texBilletePezEspada,
            Texture2D texConfeti, Texture2D tira3Mielitos, Texture2D texMarcoGris1, Texture2D texMarcoGris2,
            Texture2D texMarcoGris3)
        {
            //cuadGatoBucle nunca se carga en EscenaIntermedia, asi que no se pinta
            this.texMarco = texMarco;
            this.texMaquina = texMaquina;
            this.cuadOjosGato = cuadOjosGato;
            this.texNumeros = texNumeros;
            this.texMarcoBorde = texMarcoBorde;
            this.cuadBrazoDorado = texMarcoBrazoDorado;
            this.cuadPalanca = texMarcoPalanca;

            //La casilla k de la columna c pinta el tipo (k + c) % 4
            for (int c = 0; c < COLUMNAS_TIRA; c++)
            {
                dicColumnas[c] = new Dictionary<int, int>();
                for (int k = 0; k < 10; k++)
                    dicColumnas[c][k] = (k + c) % TIPOS_CASILLA;
            }

            int col1 = Posiciones.random1.Next(COLUMNAS_TIRA);
            int col2 = Posiciones.random1.Next(COLUMNAS_TIRA);
            int col3 = Posiciones.random1.Next(COLUMNAS_TIRA);
            ruleta1 = new ElementoRuleta(1, texMarcoPutada, new Vector2(160, 360), dicColumnas[col1], col1, tira3Mielitos);
            ruleta2 = new ElementoRuleta(2, texMarcoPutada, new Vector2(230, 360), dicColumnas[col2], col2, tira3Mielitos);
            ruleta3 = new ElementoRuleta(3, texMarcoPutada, new Vector2(300, 360), dicColumnas[col3], col3, tira3Mielitos);
            ruleta1.valorObtenidoRuleta += new DelegadoValorRuleta(ruleta1_valorObtenidoRuleta);
            ruleta2.valorObtenidoRuleta += new DelegadoValorRuleta(ruleta2_valorObtenidoRuleta);
            ruleta3.valorObtenidoRuleta += new DelegadoValorRuleta(ruleta3_valorObtenidoRuleta);

            marcoGris1 = new MarcoGris(texMarcoGris1);
            marcoGris2 = new MarcoGris(texMarcoGris2);
            marcoGris3 = new MarcoGris(texMarcoGris3);

            gestorBilletes = new GestorBilletes(texBilleteMoneda, texBilleteBoqueron, texBilleteLenguao,
                texBilleteLangosta, texBilleteBacalao, texBilletePulpo, texBilleteAtun, texBilletePezEspada);

            barraDeProgreso = new BarraDeProgreso(texMarcoBarraProgreso, texRellenoBarraProgreso, posMarco + new Vector2(420, 400));
            barraDeProgreso.loqueSobra += new EventHandler(barraDeProgreso_loqueSobra);
            barraDeProgreso.heSubidoDeNivel += new EventHandler(barraDeProgreso_heSubidoDeNivel);

            gestorConfeti = new GestorConfeti(texConfeti);
        }
        #endregion

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        #region Metodos publicos
        /// <summary>
        /// Starts a visit from the left edge. finalBoss true spins honey only and ends in
        /// teAvisoQEsGameOver.
        /// </summary>
        public void SacaMaquina(bool finalBoss)
        {
            esFinalBoss = finalBoss;
            estado = Estado.Entrando;
            posMarco = new Vector2(X_FUERA_IZQ, 0);

            //El boton tiene que soltarse en esta visita antes de poder tirar de la palanca
            botonSoltado = false;
            restador = RESTADOR_INICIAL;
            tiempoGirando = 0;
            tiempoMostrando = 0;
            framePalanca = 0;
            bajandoPalanca = false;

            factorPeso = 1; factorVelocidad = 1; factorDisparos = 1;
            mielitos = 0;
            vidaExtra = false;
            nivelesSubidos.Clear();

            puntosPorContar = DatosJugador.puntosEnEstaOleada;
            DatosJugador.puntosEnEstaOleada = 0;
            barraDeProgreso.ResetEntreOleadas();
            gestorBilletes.Reset();

            marcoGris1.Reset();
            marcoGris2.Reset();
            marcoGris3.Reset();

            if (finalBoss)
            {
                ruleta1.ResetFinalBoss();
                ruleta2.ResetFinalBoss();
                ruleta3.ResetFinalBoss();
                marcoGris1.ActivaParpadeo();
                marcoGris2.ActivaParpadeo();
                marcoGris3.ActivaParpadeo();
                ruletasGirando = true;
            }
            else
            {
                int col = Posiciones.random1.Next(COLUMNAS_TIRA);
                ruleta1.Reset(dicColumnas[col], col);
                col = Posiciones.random1.Next(COLUMNAS_TIRA);
                ruleta2.Reset(dicColumnas[col], col);
                col = Posiciones.random1.Next(COLUMNAS_TIRA);
                ruleta3.Reset(dicColumnas[col], col);
                ruletasGirando = false;
            }
        }

        /// <summary>
        /// Raised every frame A or Space is down. Pulls the lever once per visit, and only after
        /// the button has been up since SacaMaquina; while the points drain, holding it hurries
        /// them.
        /// </summary>
        public void DalePalanca()
        {
            botonAbajo = true;
            if (estado == Estado.EsperandoPalanca && botonSoltado)
            {
                TiraDeLaPalanca();
            }
        }

        /// <summary>
        /// Raised every frame A and Space are both up.
        /// </summary>
        public void ResetRestador()
        {
            botonSoltado = true;
            restador = RESTADOR_INICIAL;
        }
        #endregion

        #region Update
        public void Update(GameTime gameTime)
        {
            switch (estado)
            {
                case Estado.Entrando:
                    posMarco.X += VELOCIDAD_DESLIZ;
                    if (posMarco.X >= 0)
                    {
                        posMarco.X = 0;
                        if (esFinalBoss)
                            estado = Estado.Contando;
                        else
                        {
                            estado = Estado.EsperandoPalanca;
                            teAvisoQEstoyEnMedio(this, null);
                        }
                    }
                    break;
                case Estado.Girando:
                    tiempoGirando += gameTime.ElapsedGameTime.Milliseconds;
                    if (tiempoGirando > TIEMPO_GIRO)
                    {
                        if (ruleta1.MandadoAParar()) ruleta1.veParandote();
                        if (ruleta2.MandadoAParar()) ruleta2.veParandote();
                        if (ruleta3.MandadoAParar()) ruleta3.veParandote();
                    }
                    if (marcoGris1.haTerminado() && marcoGris2.haTerminado() && marcoGris3.haTerminado())
                    {
                        CalculaResultados();
                        estado = Estado.Contando;
                    }
                    break;
                case Estado.Contando:
                    if (puntosPorContar > 0)
                    {
                        if (botonAbajo) restador += INCREMENTO_RESTADOR;
                        int resta = Math.Min(restador, puntosPorContar);
                        puntosPorContar -= resta;
                        //Lo que la barra no usa vuelve a puntosPorContar por loqueSobra
                        barraDeProgreso.Suma(resta);
                        Music.PlayMonedasCayendo();
                        if (lanzaConfeti)
                        {
                            gestorConfeti.AddParticle(gameTime, 40, posMarco + posRelConfeti, 300);
                            lanzaConfeti = false;
                        }
                        gestorBilletes.Update(gameTime, restador, puntosPorContar, posMarco);
                    }
                    else
                    {
                        Music.ParaMonedasCayendo();
                        estado = Estado.Mostrando;
                    }
                    break;
                case Estado.Mostrando:
                    tiempoMostrando += gameTime.ElapsedGameTime.Milliseconds;
                    if (tiempoMostrando > TIEMPO_MOSTRAR)
                        estado = Estado.Saliendo;
                    break;
                case Estado.Saliendo:
                    posMarco.X += VELOCIDAD_DESLIZ;
                    if (posMarco.X >= X_FUERA_DCH)
                        Termina();
                    break;
            }

            if (estado != Estado.Fuera)
            {
                GameTime tiempoRuletas = ruletasGirando ? gameTime : sinTiempo;
                ruleta1.Update(tiempoRuletas, posMarco);
                ruleta2.Update(tiempoRuletas, posMarco);
                ruleta3.Update(tiempoRuletas, posMarco);

                marcoGris1.Update(gameTime, posMarco);
                marcoGris2.Update(gameTime, posMarco);
                marcoGris3.Update(gameTime, posMarco);

                barraDeProgreso.Update(posMarco);

                AnimaGato(gameTime);
            }

            botonAbajo = false;
        }

        private void AnimaGato(GameTime gameTime)
        {
            increaseBrazo += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseBrazo >= TIEMPO_FRAME_BRAZO)
            {
                increaseBrazo = 0;
                frameBrazo = (frameBrazo + 1) % FRAMES_BRAZO;
            }

            increaseOjos += gameTime.ElapsedGameTime.Milliseconds;
            if (ojosCerrados && increaseOjos >= TIEMPO_OJOS_CERRADOS)
            {
                increaseOjos = 0;
                ojosCerrados = false;
            }
            else if (!ojosCerrados && increaseOjos >= TIEMPO_OJOS_ABIERTOS)
            {
                increaseOjos = 0;
                ojosCerrados = true;
            }

            //La palanca baja frame a frame y vuelve arriba al llegar al ultimo
            if (bajandoPalanca)
            {
                increasePalanca += gameTime.ElapsedGameTime.Milliseconds;
                if (increasePalanca >= TIEMPO_FRAME_PALANCA)
                {
                    increasePalanca = 0;
                    framePalanca++;
                    if (framePalanca >= FRAMES_PALANCA)
                    {
                        framePalanca = 0;
                        bajandoPalanca = false;
                    }
                }
            }
        }
        #endregion

        #region Draw
        public void Draw(SpriteBatch spriteBatch, SpriteFont fuente, GameTime gameTime)
        {
            if (!visible) return;

            spriteBatch.Draw(texMarcoBorde, posMarco, Color.White);
            spriteBatch.Draw(texMarco, posMarco + posRelMaquina, Color.White);
            spriteBatch.Draw(texMaquina, posMarco + posRelMaquina, Color.White);

            DibujaFrame(spriteBatch, cuadOjosGato, posMarco + posRelOjos, ojosCerrados ? 1 : 0, FRAMES_OJOS);
            DibujaFrame(spriteBatch, cuadBrazoDorado, posMarco + posRelBrazo, frameBrazo, FRAMES_BRAZO);
            DibujaFrame(spriteBatch, cuadPalanca, posMarco + posRelPalanca, framePalanca, FRAMES_PALANCA);

            ruleta1.Draw(spriteBatch);
            ruleta2.Draw(spriteBatch);
            ruleta3.Draw(spriteBatch);

            marcoGris1.Draw(spriteBatch);
            marcoGris2.Draw(spriteBatch);
            marcoGris3.Draw(spriteBatch);

            //Numero de la siguiente oleada con la cuadricula de numeros 0-9, casillas cuadradas
            //una debajo de otra como las pinta GestorPOW
            if (!esFinalBoss)
            {
                string siguienteOleada = (Posiciones.OleadaActual + 1).ToString();
                int ladoNumero = texNumeros.Width;
                for (int i = 0; i < siguienteOleada.Length; i++)
                {
                    spriteBatch.Draw(texNumeros, posMarco + posRelNumeros + new Vector2(i * ladoNumero, 0),
                        new Rectangle(0, (siguienteOleada[i] - '0') * ladoNumero, ladoNumero, ladoNumero), Color.White);
                }
            }

            barraDeProgreso.Draw(spriteBatch);
            MiDrawString.DrawString(spriteBatch, "Level " + DatosJugador.nivelJugador, posMarco + posRelNivel, 20, 0.4f, Color.White, 0f);

            if (estado == Estado.Contando)
                gestorBilletes.Draw(spriteBatch);

            gestorConfeti.Draw(spriteBatch, gameTime, FRAMES_CONFETI);
        }

        /// <summary>
        /// Draws frame number frame of a sheet whose numFrames frames are laid side by side.
        /// </summary>
        private void DibujaFrame(SpriteBatch spriteBatch, Texture2D cuadricula, Vector2 pos, int frame, int numFrames)
        {
            int ancho = cuadricula.Width / numFrames;
            spriteBatch.Draw(cuadricula, pos, new Rectangle(frame * ancho, 0, ancho, cuadricula.Height), Color.White);
        }
        #endregion

        #region Metodos privados
        private void TiraDeLaPalanca()
        {
            estado = Estado.Girando;
            tiempoGirando = 0;
            bajandoPalanca = true;
            increasePalanca = 0;

            //Cada ruleta para despues de la anterior
            int tiempoParar = ruleta1.ResetTiempoPararRuleta(0);
            tiempoParar = ruleta2.ResetTiempoPararRuleta(tiempoParar);
            ruleta3.ResetTiempoPararRuleta(tiempoParar);

            marcoGris1.ActivaParpadeo();
            marcoGris2.ActivaParpadeo();
            marcoGris3.ActivaParpadeo();
            ruletasGirando = true;
        }

        /// <summary>
        /// Each enemies reel raises the weight factor, each missiles reel the shot factor, each
        /// faster reel the speed factor and each honey reel gives one mielito; three alike give a
        /// continue.
        /// </summary>
        private void CalculaResultados()
        {
            int[] resultados = { resultado1, resultado2, resultado3 };
            factorPeso = PESO_BASE;
            factorVelocidad = 1;
            factorDisparos = 1;
            mielitos = 0;
            foreach (int r in resultados)
            {
                switch (r)
                {
                    case MIELITO:
                        mielitos++;
                        break;
                    case ENEMIGOS:
                        factorPeso += INCREMENTO_PESO;
                        break;
                    case MISILES:
                        factorDisparos += INCREMENTO_DISPAROS;
                        break;
                    case VELOCIDAD:
                        factorVelocidad += INCREMENTO_VELOCIDAD;
                        break;
                }
            }

            vidaExtra = resultado1 == resultado2 && resultado2 == resultado3;
            if (vidaExtra)
                Music.MaquinaTodosIguales();
        }

        private void Termina()
        {
            estado = Estado.Fuera;
            ruletasGirando = false;

            //La barra se guarda en DatosJugador para que el save la tenga
            DatosJugador.puntosEnBarra = barraDeProgreso.ValorBarra;
            DatosJugador.puntosInternos = barraDeProgreso.puntosInternos;

            if (esFinalBoss)
            {
                Music.StopRuleta();
                teAvisoQEsGameOver(this, null);
            }
            else
            {
                estosSonLosParametrosParaNuevaOleada(factorPeso, factorVelocidad, factorDisparos, mielitos,
                    nivelesSubidos.ToArray(), vidaExtra);
            }
        }
        #endregion

        #region Eventos de las partes
        void ruleta1_valorObtenidoRuleta(int valorObtenido)
        {
            resultado1 = valorObtenido;
            Music.PlayPutadas(valorObtenido);
            marcoGris1.Enciende();
        }
        void ruleta2_valorObtenidoRuleta(int valorObtenido)
        {
            resultado2 = valorObtenido;
            Music.PlayPutadas(valorObtenido);
            marcoGris2.Enciende();
        }
        void ruleta3_valorObtenidoRuleta(int valorObtenido)
        {
            resultado3 = valorObtenido;
            Music.PlayPutadas(valorObtenido);
            marcoGris3.Enciende();
        }

        //La barra solo llena un pixel por Suma, lo que sobra vuelve a los puntos por contar
        void barraDeProgreso_loqueSobra(object sender, EventArgs e)
        {
            puntosPorContar += (int)sender;
        }

        void barraDeProgreso_heSubidoDeNivel(object sender, EventArgs e)
        {
            nivelesSubidos.Add((int)sender);
            DatosJugador.DesbloqueaDisfrazPorNivel();
            lanzaConfeti = true;
        }
        #endregion
    }
}

/*
 * Gathers the in-game HUD managers (lives, honey box, POW meter, points, wave sign and screen)
 * behind one object that the play scene calls. The constructor builds each manager from the loaded
 * textures and wires up their events. Running out of lives and the screen covering the chicken are
 * re-raised as this class's SinVidas and gallinaTapada, and a wave-sign bonus becomes one extra
 * life. Update and Draw forward to each manager and to the static AvisosGUIFlechasTexto notices.
 * The remaining methods translate game events into calls on one or more managers.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Chicken_Origami_Invaders.Escena_Jugando.GUI_Jugando;

namespace Chicken_Origami_Invaders
{
    public class LayerGUIIngame
    {
        GestorVidas gestorVidas;
        GestorCajonMielitos gestorCajonMielitos;
        GestorPOW gestorPow;
        GestorPuntos gestorPuntos;
        GestorCartelWave gestorCartelWave;
        
        Biombo biombo;
        private Texture2D texFlecha;
        Texture2D cuadPopDown;
        
        public LayerGUIIngame(Texture2D texVida, Texture2D texCajon, Texture2D texCargadorMielitos, Texture2D texMielito, Texture2D texBasePow, Texture2D cuadPedometro, Texture2D texPowExclam, Texture2D cuadnumeros, Texture2D texCartelWave, Texture2D texCuadritos, Texture2D texBasePowFull, Texture2D texFlechaPow, Texture2D tex_X_Pow, Texture2D cuadPowDesvanecer, Texture2D textachadura, Texture2D texBiombo, Texture2D texMontonMielitos, Texture2D texCandao, Texture2D cuadPopDown, Texture2D texPapelBloqueo,
            Texture2D cuadAura,
            Texture2D cuadEstrella,
            Texture2D cuadFuego2,
            Texture2D cuadFuego3,
            Texture2D cuadFuego3_2,
            Texture2D cuadFuego4,
            Texture2D cuadFuego4_2,
            Texture2D cuadTriangulitos
            )
        {
            this.cuadPopDown = cuadPopDown;
            this.texFlecha = texFlechaPow;
            biombo = new Biombo(texBiombo);
            biombo.gallinaTapada += new EventHandler(biombo_gallinaTapada);
            gestorVidas = new GestorVidas(texVida);
            gestorCajonMielitos = new GestorCajonMielitos(texCajon, texCargadorMielitos, texMielito, texMontonMielitos);
            gestorPow = new GestorPOW(texBasePow, cuadPedometro, texPowExclam, texCuadritos, texBasePowFull, texFlechaPow, tex_X_Pow, cuadPowDesvanecer, cuadnumeros, textachadura, texCandao, texPapelBloqueo,
            cuadAura,
            cuadEstrella,
            cuadFuego2,
            cuadFuego3,
            cuadFuego3_2,
            cuadFuego4,
            cuadFuego4_2,
            cuadTriangulitos);
            gestorCartelWave = new GestorCartelWave(texCartelWave, texVida);
            gestorPuntos = new GestorPuntos();
            gestorVidas.SinVidas += new EventHandler(gestorVidas_SinVidas);
            gestorCartelWave.daVida += new EventHandler(gestorCartelWave_daVida);
        }

        void gestorCartelWave_daVida(object sender, EventArgs e)
        {
            gestorVidas.OneUP(1);
        }

        void gestorVidas_SinVidas(object sender, EventArgs e)
        {
            // SinVidas and gallinaTapada are raised without a null check, so the scene must
            // subscribe before a life loss or screen activation can fire them.
            SinVidas(this, null);
        }

        public event EventHandler SinVidas;
        

        void biombo_gallinaTapada(object sender, EventArgs e)
        {
            gallinaTapada(this, null);
        }
        public event EventHandler gallinaTapada;
        

        /// <summary>
        /// This does the same as MiraSitieneQsalirBiomboPorNivel: both queue a screen activation
        /// with the given code.
        /// </summary>
        public void SacaBiombo(int codigo)
        {
            biombo.EncolaActivacionBiombo(codigo);
        }

        /// <summary>
        /// posGallina is passed only to the screen's Update.
        /// </summary>
        public void Update(GameTime gameTime, Vector2 posGallina)
        {
            gestorCartelWave.Update(gameTime);
            gestorVidas.Update(gameTime);
            gestorCajonMielitos.Update(gameTime);
            gestorPow.Update(gameTime);
            biombo.Update(gameTime, posGallina);
            AvisosGUIFlechasTexto.Update(gameTime);
        }
        public void Draw(SpriteBatch spriteBatch, SpriteFont fuente)
        {
            
            gestorVidas.Draw(spriteBatch);
            gestorCajonMielitos.Draw(spriteBatch, fuente);
            gestorPow.Draw(spriteBatch, fuente);
            gestorPuntos.Draw(spriteBatch, fuente);
            gestorCartelWave.Draw(spriteBatch, fuente);
            biombo.Draw(spriteBatch);
            AvisosGUIFlechasTexto.Draw(spriteBatch, texFlecha, cuadPopDown);
        }
        public int CuantosMielitosTengoYA()
        {
            return gestorCajonMielitos.CuantosMielitosTengoYA();
        }
        public void VidaMenos()
        {
            // Losing a life also triggers HazFacePalm on the honey box, as ReseteaHitCounter does.
            gestorVidas.VidaMenos();
            gestorCajonMielitos.HazFacePalm();
            
        }
        public bool PuedoDispararSiHayMielitos()
        {
            return gestorCajonMielitos.QuedanMielitos();
        }
        public void FaltanMielitos()
        {
            gestorCajonMielitos.AvisaQNoHayMielitos();
        }
        public void MielitoMenos()
        {
            gestorCajonMielitos.MielitoDisparado();
        }
        public void RecargaMielitos()
        {
            // RestableceMielitos gets 0 here and for reward type 1. It gets -1 from
            // AvisaCajonResetParaqueseLlene and the count passed to ResetCajonEntreOleada from
            // that method.
            gestorCajonMielitos.RestableceMielitos(0);
        }
        public void AvisaCajonResetParaqueseLlene()
        {
            gestorCajonMielitos.RestableceMielitos(-1);
        }
        public long EncargateActualizarHishScore_Y_MaxWave()
        {
            // Raises the high score and max wave stored in the static DatosJugador when this run
            // beats them. The current score is returned either way.
            if (gestorPuntos.Puntos > DatosJugador.highScore)
            {
                DatosJugador.highScore = gestorPuntos.Puntos;
            }
            if (gestorCartelWave.OleadaActual > DatosJugador.maxWave)
            {
                DatosJugador.maxWave = gestorCartelWave.OleadaActual;
            }
            return gestorPuntos.Puntos;
        }
        public void SumaPuntos(Origami origami ,bool hayPow2_o_3)
        {
           
            // Points are computed from the hit counter before this kill increments it. With POW 2
            // or 3 active, every kill then adds a hit. Otherwise a kill that is neither burning
            // nor by POW 3/4 adds one. A burning or POW 3/4 kill adds one only when
            // EstadoOrigami() is 0.
            gestorPuntos.SumaPuntos(gestorPow.DameHitCounter(), origami.EstadoOrigami());
            if (!hayPow2_o_3 && !origami.muertoXPow3_4 && !origami.Ardiendo) gestorPow.AumentaHitCounter();
            if(!hayPow2_o_3 && (origami.muertoXPow3_4 || origami.Ardiendo)){
                if (origami.EstadoOrigami() == 0)  gestorPow.AumentaHitCounter();
            }
            if (hayPow2_o_3)
            {
                gestorPow.AumentaHitCounter();
            }
        }
        public void SumaPuntos(int puntos)
        {
            gestorPuntos.SumaPuntos(puntos);
        }
        public void ReseteaHitCounter()
        {
            gestorPow.ReseteaCounterHit();
            gestorCajonMielitos.HazFacePalm();
        }
        public void OleadaUP()
        {
            gestorCartelWave.OleadaUP();
            AvisosGUIFlechasTexto.Activawave();
        }
        public int UsaPow()
        {
            return gestorPow.VaciaPow();
        }
        public void CajonReaccionaPow(int estadoPow)
        {
            gestorCajonMielitos.HanUsadoPow(estadoPow);
        }
        public void ResetCajonEntreOleada(int mielitosObtenidos)
        {
            gestorCajonMielitos.RestableceMielitos(mielitosObtenidos);
        }

        internal void ResetNewGame()
        {
            // Resets every manager except the screen. Continue, by contrast, resets only the lives
            // and keeps the score and wave.
            gestorCajonMielitos.ResetCajon();
            gestorPuntos.ResetnewGame();
            gestorPow.ResetNewGame();
            gestorVidas.ResetNewGame();
            gestorCartelWave.Reset();
        }

        internal void NuevaRecompensa(int tipo , int estadoOrigami)
        {
            // Type 1 refills the honey box, type 0 adds hits based on the origami's state, and
            // type 2 grants a life with a notice. Type 3 and any other value do nothing.
            switch (tipo)
            {
                case 1:
                    gestorCajonMielitos.RestableceMielitos(0);
                    break;
                case 0:
                    gestorPow.AumentaHitCounter(estadoOrigami);
                    break;
                case 2:
                    gestorVidas.OneUP(1);
                    AvisosGUIFlechasTexto.VidasExtra();
                    break;
                case 3:
                    break;
            }
        }
        internal void MiraSitieneQsalirBiomboPorNivel(int nivelSubido)
        {
            biombo.EncolaActivacionBiombo(nivelSubido);
        }
        internal void AumentaVidasPorNivel(int vidas)
        {
            AvisosGUIFlechasTexto.ActivaVida(vidas);
            // Besides granting the lives now, this adds to the static DatosJugador.vidasIniciales
            // held outside this object.
            DatosJugador.vidasIniciales += vidas;
            gestorVidas.OneUP(vidas);
        }
        internal void AumentaVidasPorOneUp()
        {
            AvisosGUIFlechasTexto.VidasExtra();
            gestorVidas.OneUP(1);
        }
        internal void DesbloqueaPow(int nivelSubido)
        {
            AvisosGUIFlechasTexto.ActivaPow(nivelSubido);
        }
        internal void Continue()
        {
            gestorVidas.ResetNewGame();
        }
        public void AjustaPowDometroPorDemoLlegarBoss()
        {
            gestorPow.AjustaPorDemoLlegarBoss();
        }
    }
}

/*
 * Keeps a set of layer objects (base, eyes, beak, mouth, arm, disguise, legs, sweat, power-up) in
 * step by passing every move, turn, pose, reset and draw call on to each of them. Update runs the
 * class's own timers: a pose repeated once per second, a 250 ms red tint after damage, a 2350 ms
 * spit state that swaps the movement speeds and then raises puedeDisparar(true), and a four-frame
 * fall animation. Each frame it also copies the base layer's position and facing into the static
 * Posiciones fields. Draw paints the layers in a fixed order with one shared tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class GestorGallina
    {
        /// <summary>
        /// Raised by capaBrazoGato_SeHaComidoPow3_4, which passes on the value it gets from
        /// capaBrazoGato's SeHaComidoPow3_4 event.
        /// </summary>
        public event DelegadoValorRuleta seHaComidoMielitoPow3_4;
        /// <summary>
        /// Invoked only from Update, and only with true, when the spit timer runs out.
        /// </summary>
        public event DelegadoMoverGallina puedeDisparar;

        /// <summary>
        /// Kept so its Width can set the right-hand movement limit in MueveGallina and
        /// DameLimiteDrch.
        /// </summary>
        private Texture2D texCapaBase;
        /// <summary>
        /// Sprite sheet of four 244x350 frames side by side, drawn while capaPatasG.Cayendo is
        /// true.
        /// </summary>
        private Texture2D cuadCaida;
        private Texture2D texEscupitajo;

        private CapaBaseGallina capaBaseG;
        private CapaOjosGallina capaOjosG;
        private CapaOjosGato capaOjosgato;
        private CapaPicoGallina capaPicoG;
        private CapaBocaGato capaBocaGato;
        private CapaDisfrazGallina capaDisfrazGallina;
        private CapaDisfrazGato capaDisfrazGato;
        private CapaBrazoGato capaBrazoGato;
        private CapaDisfrazBrazo capaBrazoDisfraz;
        private CapaPatasGallina capaPatasG;
        private CapaSudorGallina capaSudorG;
        

        private CapaPowGallina capaPow;


        /// <summary>
        /// While true, Update swaps in the spit movement speed and leg frame rate, and Draw adds
        /// texEscupitajo over the player.
        /// </summary>
        bool escupitajo = false;
        int increaseTimeEscupitajo = 0;
        

        /// <summary>
        /// Spit duration in milliseconds, compared against increaseTimeEscupitajo.
        /// </summary>
        int tiempoConEscupitajo = 2350;

        int increaseAnimCaida = 0;
        /// <summary>
        /// Frames per second for the fall sheet, so each frame lasts 1000 / 10 = 100 ms.
        /// </summary>
        int TasaframesCaida = 10;
        int currentFrameCaida;
        Vector2 posCuadCaida = new Vector2();


        /// <summary>
        /// Set by TeHanHechoPupita; Update holds the Red tint for TiempoEnRojo (250) ms and then
        /// goes back to White.
        /// </summary>
        bool enRojo = false;
        int increseTiempoEnRojo = 0;
        int TiempoEnRojo = 250;

        /// <summary>
        /// Tint passed to every layer's Draw except capaSudorG and capaPow, which draw with no tint
        /// argument.
        /// </summary>
        Color colorAPintar = Color.White;

        int increaseCongrat = 0;
        /// <summary>
        /// Set by the parameterless ActivaCongratulations and cleared only by ResetNewGame.
        /// </summary>
        bool congratulations;

        /// <summary>
        /// Every layer starts at posInicial. texCapaBase and verRec go to the base layer and to
        /// both disguise layers.
        /// </summary>
        public GestorGallina(Texture2D texCapaBase, Texture2D texCapaPatas, Texture2D texOjosGallina, Texture2D texOjosGato, Texture2D texPicoGallina,
            Texture2D texBocaGato, Texture2D texBrazoGato, Texture2D verRec, Texture2D cuadSudor1, Texture2D cuadSudor2, Texture2D texPatasPeo,
            Vector2 posInicial, Texture2D texPowGallina, Texture2D texRayoPow, Texture2D texPowLineas, Texture2D texEscupitajo, Texture2D cuadCaida,
            Texture2D cuadLanzamientoNormal, Texture2D cuadLanzamientoFuego, Texture2D cuadPowNuevo)
        {
            this.texCapaBase = texCapaBase;
            this.cuadCaida = cuadCaida;
            this.texEscupitajo = texEscupitajo;

            capaBaseG = new CapaBaseGallina(texCapaBase, verRec, posInicial);
            capaOjosG = new CapaOjosGallina(texOjosGallina, posInicial);
            capaOjosgato = new CapaOjosGato(texOjosGato, posInicial);
            capaPicoG = new CapaPicoGallina(texPicoGallina, posInicial);
            capaBocaGato = new CapaBocaGato(texBocaGato, posInicial);
            capaBrazoGato = new CapaBrazoGato(texBrazoGato, posInicial, cuadLanzamientoNormal, cuadLanzamientoFuego);
            capaPatasG = new CapaPatasGallina(texCapaPatas, texPatasPeo, posInicial);
            capaSudorG = new CapaSudorGallina(cuadSudor1, cuadSudor2, posInicial);
            capaDisfrazGallina = new CapaDisfrazGallina(texCapaBase, verRec, posInicial);
            capaBrazoDisfraz = new CapaDisfrazBrazo(texBrazoGato, posInicial);
            capaDisfrazGato = new CapaDisfrazGato(texCapaBase, verRec,posInicial);

            capaPow = new CapaPowGallina(texPowGallina, texRayoPow, texPowLineas, posInicial, cuadPowNuevo);

            // Subscribing here lets outside code listen on this class instead of on the private
            // capaBrazoGato.
            capaBrazoGato.SeHaComidoPow3_4 += new DelegadoValorRuleta(capaBrazoGato_SeHaComidoPow3_4);
            
        }         

        void capaBrazoGato_SeHaComidoPow3_4(int valorObtenido)
        {
            seHaComidoMielitoPow3_4.Invoke(valorObtenido);
        }

        /// <summary>
        /// posCentinelaAbajo is passed only to capaSudorG.CambiaEstadoSudor.
        /// </summary>
        public void Update(GameTime gameTime, int posCentinelaAbajo)
        {

            if (congratulations == true)
            {
                // Pushes true to the layers on every frame while the flag is set, not just once.
                ActivaCongratulations(true);

                // TimeSpan.Milliseconds is only the 0-999 millisecond part, so a frame longer than
                // a second adds less than its real length.
                increaseCongrat += (int)gameTime.ElapsedGameTime.Milliseconds;

                if (increaseCongrat >= 1000) // una vez al segundo
                {
                  

                    // The counter goes back to 0 instead of subtracting 1000, so the extra time is
                    // lost. With 16 ms frames it reaches 1008 on the 63rd frame, and the next
                    // count starts again from 0.
                    increaseCongrat = 0;

                    AnimaGallinaPorDisparo();


                }


            }


            if (enRojo == true){


                this.colorAPintar = Color.Red;
                // TeHanHechoPupita does not reset this counter, so a hit taken while the player is
                // already red does not lengthen the red period.
                this.increseTiempoEnRojo += (int)gameTime.ElapsedGameTime.Milliseconds;

                if (this.increseTiempoEnRojo >= TiempoEnRojo)
                {

                    this.enRojo = false;
                    this.increseTiempoEnRojo = 0;
                    this.colorAPintar = Color.White;
                }
            }

            // Written before the layers update, so it holds the position left by the latest
            // MueveGallina or MueveGallinaMenu call.
            Posiciones.PosStaticGallina = DamePosGallina();
            Posiciones.BoolStaticGallinaMiraderecha = capaBaseG.Miradrch();

            // Only the base layer gets the shield flag from capaPow.
            capaBaseG.Update(gameTime,capaPow.PintaEscudo);
            capaOjosG.Update(gameTime);
            capaOjosgato.Update(gameTime);
            capaPicoG.Update(gameTime);
            capaBocaGato.Update(gameTime);
            capaDisfrazGato.Update(gameTime);
            capaDisfrazGallina.Update(gameTime);
            capaBrazoGato.Update(gameTime);
            capaBrazoDisfraz.Update(gameTime);
            capaPatasG.Update(gameTime);
            
            // The sweat state is chosen from posCentinelaAbajo before that layer's own update
            // runs.
            capaSudorG.CambiaEstadoSudor(posCentinelaAbajo);
            capaSudorG.UpdateSudorGallina(gameTime);

            capaPow.Update(gameTime);
           
            if (escupitajo)
            {
                // The speed is written again on every frame. MueveGallina reads
                // Posiciones.desplamientoJugador, so a move uses the speed set by the most recent
                // Update.
                Posiciones.desplamientoJugador = Posiciones.desplamientoJugadorNEscupitajo;
                Posiciones.frameRatePatas = Posiciones.frameRatePatasEscupitajo;
                

                

                increaseTimeEscupitajo += (int)gameTime.ElapsedGameTime.Milliseconds;

                // Strictly greater, so the spit state lasts a bit more than 2350 ms of counted
                // time.
                if (increaseTimeEscupitajo > tiempoConEscupitajo)
                {
                    increaseTimeEscupitajo = 0;
                    escupitajo = false;
                    puedeDisparar(true);


                }
            }

            else
            {
                Posiciones.desplamientoJugador = Posiciones.desplamientoJugadorNormal;
                Posiciones.frameRatePatas = Posiciones.frameRatePatasNortmal;
            }

            
            if (capaPatasG.Cayendo == true)
            {
                // Keeps the fall sheet 130 px above the current base position while the player
                // moves.
                posCuadCaida = new Vector2(DamePosGallina().X, DamePosGallina().Y - 130);

                increaseAnimCaida += (int)gameTime.ElapsedGameTime.Milliseconds;

                if (increaseAnimCaida >= 1000 / TasaframesCaida)
                {
                    increaseAnimCaida = 0;

                    currentFrameCaida++;

                    // Wraps the frame index through 0-3, matching the four frames of cuadCaida.
                    if (currentFrameCaida >= 4)
                    {
                        currentFrameCaida = 0;
                    }
                }
            }

        }

        /// <summary>
        /// Draw order is the stacking order. The fall sheet is drawn first so it sits behind the
        /// player, and the spit texture is drawn last so it sits on top.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {

            if (capaPatasG.Cayendo == true)
            {

                // The source rectangle is picked by frame index. Frame 2, for example, starts at x
                // = 488.
                spriteBatch.Draw(cuadCaida, posCuadCaida, new Rectangle(currentFrameCaida*244, 0, 244, 350), Color.White);

            }


            capaBaseG.Draw(spriteBatch,this.colorAPintar);
            capaOjosG.Draw(spriteBatch,this.colorAPintar);
            capaOjosgato.Draw(spriteBatch,this.colorAPintar);
            capaPicoG.Draw(spriteBatch, this.colorAPintar);
            capaBocaGato.Draw(spriteBatch, this.colorAPintar);
            capaDisfrazGallina.Draw(spriteBatch, this.colorAPintar);
            capaDisfrazGato.Draw(spriteBatch, this.colorAPintar);
            capaBrazoGato.Draw(spriteBatch, this.colorAPintar);
            capaBrazoDisfraz.Draw(spriteBatch, this.colorAPintar);
            capaPatasG.Draw(spriteBatch, this.colorAPintar);
            capaSudorG.Draw(spriteBatch);
            capaPow.Draw(spriteBatch);
          


            if (escupitajo)
            {
                // The texture is drawn as it is when the player faces left and mirrored when
                // facing right, both at the base position.
                if (!MiraDrch())
                    spriteBatch.Draw(texEscupitajo, DamePosGallina(), Color.White);
                else
                    spriteBatch.Draw(texEscupitajo, DamePosGallina(), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
            }

           
        }

        public void MueveGallina(bool derecha)
        {
            // Horizontal offset applied to every layer. It stays 0 when the player is at either
            // edge.
            int hmuchomuevehr = 0;

            // esto comprueba si hay que limitar la gallina , esto es cuando la systema de coordenadas 
            // no es la misma, y anchoesTextur = a la ventana, y el factor por el cual hemos multiplicado
            // la textura se asi un ejemplo 1280px width text, and window 1024, if we multiplicate per
            // 0.8 the texture, pos in 1000 its like 800 in real, with factor 0.8, with out texture ok

            if (derecha == true && capaBaseG.PosGallina.X < Posiciones.anchoPantallaParaFactorConversion - (int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBase.Width / 1280f * Posiciones.redimensionGallinaX))
            {
                // When capaBaseG.Girado is true, the turned speed
                // Posiciones.desplamientoJugadorGirado is used instead.
                if (capaBaseG.Girado == false)
                    hmuchomuevehr = Posiciones.desplamientoJugador;

                else
                    hmuchomuevehr = Posiciones.desplamientoJugadorGirado;
                
            }


            // The left limit is X > 0 in base-layer coordinates.
            if (derecha == false && capaBaseG.PosGallina.X > 0)
            {
                if (capaBaseG.Girado == false)
                    hmuchomuevehr = Posiciones.desplamientoJugador * (-1);
                
                else
                    hmuchomuevehr = Posiciones.desplamientoJugadorGirado * (-1);
            }



            
            
            // Called on every move, including an offset of 0 at an edge, so the legs still animate
            // there.
            capaPatasG.MuevePatas();

            
            // The same offset goes to every layer so they stay lined up. A new layer must also be
            // added here, in MueveGallinaMenu, Gira, ResetNewGame and Draw.
            capaPatasG.MueveCapaGallina(hmuchomuevehr);
            capaOjosG.MueveCapaGallina(hmuchomuevehr);
            capaOjosgato.MueveCapaGallina(hmuchomuevehr);
            capaPicoG.MueveCapaGallina(hmuchomuevehr);
            capaBocaGato.MueveCapaGallina(hmuchomuevehr);
            capaBrazoGato.MueveCapaGallina(hmuchomuevehr);
            capaBaseG.MueveCapaGallina(hmuchomuevehr);
            capaSudorG.MueveCapaGallina(hmuchomuevehr);

            capaDisfrazGato.MueveCapaGallina(hmuchomuevehr);
            capaDisfrazGallina.MueveCapaGallina(hmuchomuevehr);
            capaBrazoDisfraz.MueveCapaGallina(hmuchomuevehr);

            capaPow.MueveCapaGallina(hmuchomuevehr);
            
        }

        /// <summary>
        /// Places every layer at the absolute position posMenuArg instead of moving it by an
        /// offset.
        /// </summary>
        public void MueveGallinaMenu(Vector2 posMenuArg)
        {

            capaPatasG.MueveGallinaMenu(posMenuArg);
            capaOjosG.MueveGallinaMenu(posMenuArg);
            capaOjosgato.MueveGallinaMenu(posMenuArg);
            capaPicoG.MueveGallinaMenu(posMenuArg);
            capaBocaGato.MueveGallinaMenu(posMenuArg);
            capaBrazoGato.MueveGallinaMenu(posMenuArg);
            capaBaseG.MueveGallinaMenu(posMenuArg);
            capaSudorG.MueveGallinaMenu(posMenuArg);
            capaDisfrazGato.MueveGallinaMenu(posMenuArg);
            capaDisfrazGallina.MueveGallinaMenu(posMenuArg);
            capaBrazoDisfraz.MueveGallinaMenu(posMenuArg);
            capaPow.MueveGallinaMenu(posMenuArg);
        }

        /// <summary>
        /// Returns the scaled texture width as text, not the limit position that MueveGallina works
        /// out from it.
        /// </summary>
        public string DameLimiteDrch()
        {
            
            return ((int)(Posiciones.anchoPantallaParaFactorConversion * texCapaBase.Width / 1280f * Posiciones.redimensionGallinaX)).ToString();
            
        }

        public Vector2 DamePosGallina()
        {
          
            return capaBaseG.PosGallina;
        }

        /// <summary>
        /// Spawn point relative to the base position. Horizontally it is 172/1280 of the screen
        /// width when facing left and 72/1280 when facing right; vertically it is 56/720 of the
        /// height. Both are scaled by the redimension factors. At 1280x720 with factors of 1, the
        /// offset is (172, 56) facing left and (72, 56) facing right.
        /// </summary>
        public Vector2 DamePosParaDisparoMielito()
        {

            int porEscepcionAlAncho;
            if (capaBaseG.Miradrch() == false)
            {
                porEscepcionAlAncho = (int)(Posiciones.anchoPantallaParaFactorConversion * 172f / 1280f * Posiciones.redimensionGallinaX);

            }
                
            else
            {
                porEscepcionAlAncho = (int)(Posiciones.anchoPantallaParaFactorConversion * 72f / 1280f * Posiciones.redimensionGallinaX);

            }

            int altHqPorEscepcion = (int)(Posiciones.altoPantallaParaFactorConversion * 56f / 720f * Posiciones.redimensionGallinaY);

            return new Vector2(capaBaseG.PosGallina.X + porEscepcionAlAncho , capaBaseG.PosGallina.Y + altHqPorEscepcion);
        }

        /// <summary>
        /// Puts six layers into the BrazoAriba pose. The base, legs, sweat, power-up and the two
        /// disguise body layers are left alone. Update also calls this once per second while
        /// congratulations is set.
        /// </summary>
        public void AnimaGallinaPorDisparo()
        {
            capaBocaGato.BrazoAriba();
            capaBrazoGato.BrazoAriba();
            capaOjosG.BrazoAriba();
            capaOjosgato.BrazoAriba();
            capaPicoG.BrazoAriba();
            capaBrazoDisfraz.BrazoAriba();

        }

        /// <summary>
        /// Only the three disguise layers change texture.
        /// </summary>
        public void Disfraza(Texture2D disfrazGallina, Texture2D disfrazGato, Texture2D disfrazBrazo)
        {
            capaDisfrazGallina.Disfraza(disfrazGallina);
            capaDisfrazGato.Disfraza(disfrazGato);
            capaBrazoDisfraz.Disfraza(disfrazBrazo);
        }


        public bool MiraDrch()
        {
            return capaBaseG.Miradrch();

        }


        /// <summary>
        /// Both collision rectangles come straight from the base layer.
        /// </summary>
        public Rectangle CollitionRec1
        {
            get { return  capaBaseG.RecCol_1 ; }
        }

        public Rectangle CollitionRec2
        {
            get { return capaBaseG.RecCol_2 ; }
        }

        /// <summary>
        /// Reaches ten layers; capaSudorG and capaPow do not have the flag set here.
        /// </summary>
        public void ActivaCongratulations(bool activa)
        {
            
            capaBaseG.Congratulacions = activa;
            capaBocaGato.Congratulacions = activa;
            capaBrazoDisfraz.Congratulacions = activa;
            capaBrazoGato.Congratulacions = activa;
            capaDisfrazGallina.Congratulacions = activa;
            capaDisfrazGato.Congratulacions = activa;
            capaOjosG.Congratulacions = activa;
            capaOjosgato.Congratulacions = activa;
            capaPatasG.Congratulacions = activa;
            capaPicoG.Congratulacions = activa;
        }

        public void Gira()
        {
            
            capaPatasG.Gira();
            capaBaseG.Gira();
            capaBocaGato.Gira();
            capaBrazoGato.Gira();
            capaOjosG.Gira();
            capaOjosgato.Gira();
            capaPicoG.Gira();
            capaSudorG.Gira();
            capaBrazoDisfraz.Gira();
            capaDisfrazGallina.Gira();
            capaDisfrazGato.Gira();
            capaPow.Gira();
        }

        /// <summary>
        /// Only sets the field. Update then pushes the flag to the layers and repeats the pose.
        /// </summary>
        public void ActivaCongratulations()
        {
            congratulations = true;
        }

        /// <summary>
        /// Clears congratulations and resets every layer. enRojo, escupitajo and capaPatasG.Cayendo
        /// keep their current values.
        /// </summary>
        internal void ResetNewGame()
        {
            congratulations = false;

            capaBaseG.Reset();
            capaOjosG.Reset();
            capaOjosgato.Reset();
            capaPicoG.Reset();
            capaBocaGato.Reset();
            capaBrazoGato.Reset();
            capaPatasG.Reset();
            capaSudorG.Reset();
            capaDisfrazGallina.Reset();
            capaBrazoDisfraz.Reset();
            capaDisfrazGato.Reset();
            capaPow.Reset();

        }

        /// <summary>
        /// Reads the same PintaEscudo flag that Update passes to the base layer.
        /// </summary>
        public bool HayEscudo()
        {
            return capaPow.PintaEscudo;
           
        }

        public void TeHanHechoPupita()
        {
            enRojo = true;
        }

        internal void ActivaEscudo(int powLanzado)
        {
            capaPow.ActivaEscudos(powLanzado);
        }


        /// <summary>
        /// Restarting the counter means a new spit during an active one gets the full 2350 ms
        /// again.
        /// </summary>
        internal void PonEscupitajo()
        {
            this.escupitajo = true;
            this.increaseTimeEscupitajo = 0;
        }

        /// <summary>
        /// The fall flag lives on the legs layer. Update and Draw read it back from there to run
        /// the fall sheet.
        /// </summary>
        internal void GallinaCayendo()
        {
            capaPatasG.Cayendo = true;
        }

        internal void HaTerminadoDeCaer()
        {
            capaPatasG.Cayendo = false;
        }

        
        /// <summary>
        /// Unlike AnimaGallinaPorDisparo, this poses only three layers, and capaBrazoGato receives
        /// estadoPow through LanzaMielitoPow instead of BrazoAriba.
        /// </summary>
        internal void LanzaMielito(int estadoPow)
        {
            capaPicoG.BrazoAriba();
            capaBrazoGato.LanzaMielitoPow(estadoPow);
            capaBrazoDisfraz.BrazoAriba();
        }
    }
}

/*
 * Defines a base boss whose per-frame hooks do nothing, and a sleeping vampire-rat boss that
 * drifts, animates and counts down a light while five bats hover around it. Each Update lowers the
 * light counter, moves the rat within fixed bounds, and re-anchors the bats, the candelabra shadow
 * and a SombraVampiro to the rat's position and facing. When the light bottoms out, Update sends
 * the bats at the player. QuitaVida takes one life per hit, and the hit that leaves none wakes the
 * rat and calls terminamos on the shadow; the shadow's bossFinalizado event then clears Vivo and
 * raises finalizadoBoss. Update and Draw do nothing until Initialize sets Vivo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Every hook here is empty, so a subclass overrides only what it needs; callers of
    /// DameRectangulosColisionMalo must cope with the null this base returns rather than an empty
    /// list.
    /// </summary>
    public abstract class Boss
    {

        #region PROPIEDADES

        public virtual bool Vivo
        {
            get { return vivo; }
            set { vivo = value; }
        }

        private bool vivo;
        
        #endregion

        #region METODOS PRIMARIOS
#region BOSS
public virtual void Update(GameTime gameTime)
{

}

public virtual void Draw(SpriteBatch spriteBatch)
{

}

public virtual void Initialize()
{
    
}




public virtual List<Rectangle> DameRectangulosColisionMalo()
{
    return null;
}

public virtual void QuitaVida()
{

}
#endregion
        #endregion
    }
    public class BossRataVampiro : Boss
    {
        /// <summary>
        /// Movement bounds for posRata in pixels: X stays in [50, 1000] and Y in [0, 50].
        /// TopeDerecho also serves as the 1000-wide range of the per-frame random rolls in Update.
        /// </summary>
        private const int TopeSuperior = 0;
        private const int TopeInferior = 50;
        private const int TopeDerecho = 1000;
        private const int TopeIzquierdo = 50;

        public event EventHandler finalizadoBoss;
        bool impacta = false;
        /// <summary>
        /// The tutorial overlay stays up for 4000 ms of accumulated game time, once Initialize
        /// turns it on.
        /// </summary>
        private bool mostarmosTuto = false;
        int increaseTiempoTuto = 0;
        int TiempoTuto = 4000;
         

        #region VARIABLES
        public Texture2D texBaseRata;
        private Vector2 posRata = Posiciones.PosiniRataVampiro;

        private bool despierto = false;

        /// <summary>
        /// Each animated layer keeps its current source rectangle plus the two 240x260 frames of
        /// its sheet, and Cambiarec swaps between those two frames.
        /// </summary>
        private Rectangle recMoco = new Rectangle(0, 0, 240, 260);
        private Rectangle recMoco1 = new Rectangle(0, 0, 240, 260);
        private Rectangle recMoco2 = new Rectangle(240, 0, 240, 260);
        /// <summary>
        /// Holds the current facing. It becomes FlipHorizontally when the rat hits the right bound
        /// and None when it hits the left one, and Update uses it to choose the shadow offsets.
        /// </summary>
        private SpriteEffects espejo = SpriteEffects.FlipHorizontally;
        private SpriteEffects espejoSI = SpriteEffects.FlipHorizontally;
        private SpriteEffects espejoNo = SpriteEffects.None;

        private Random rnd = new Random();

        private bool pintaDano = false;

        /// <summary>
        /// contadorLuz falls by one per sleeping frame from 5620 and is held at 130. That is 5490
        /// frames, about 91 seconds at a steady 60 Update calls per second, before the bats are
        /// sent.
        /// </summary>
        int contadorLuzInicio = 5620;
        int contadorLuzLimiteInf = 130;
        int contadorLuz = 5620;

        public Texture2D texOjosRata;

        public Texture2D CuadriculaDraculaDespierto;
        private Rectangle recDesPierto = new Rectangle(0, 0, 280, 260);
        private Rectangle recDesPierto1 = new Rectangle(0, 0, 280, 260);
        private Rectangle recDesPierto2 = new Rectangle(280, 0, 280, 260);
        private int increaseDespierto = 0;


        private Rectangle recOjoRata = new Rectangle(0, 0, 240, 260);
        private Rectangle recOjoRata1 = new Rectangle(0, 0, 240, 260);
        private Rectangle recOjoRata2 = new Rectangle(240, 0, 240, 260);

        public Texture2D texMoco;
        public Texture2D texCapa;
        public Texture2D texLlama;

        private Rectangle recCapa = new Rectangle(0, 0, 240, 260);
        private Rectangle recCapa1 = new Rectangle(0, 0, 240, 260);
        private Rectangle recCapa2 = new Rectangle(240, 0, 240, 260);

        private Rectangle recLlam = new Rectangle(0, 0, 240, 260);
        private Rectangle recLlamaa1 = new Rectangle(0, 0, 240, 260);
        private Rectangle recLlama2 = new Rectangle(240, 0, 240, 260);

        
        /// <summary>
        /// Sign of the horizontal step: -1 moves left and +1 moves right. Update flips it at each
        /// bound.
        /// </summary>
        private int inversorDesplazamiento = -1;


        public List<MurcielagoVampiro> listaMurcielagos = new List<MurcielagoVampiro>();

        public SombraVampiro sombraVampiro; 

        /// <summary>
        /// Offset from the rat's top-left corner to the point the bats hover around.
        /// </summary>
        private int centradorXParaMurcialagos;
        private int centradorYParaMurcielagos;
        /// <summary>
        /// Keeps the bats from being sent more than once until AyudaGallina or Initialize clears
        /// it.
        /// </summary>
        private bool mandadosAtacar = false;

        /// <summary>
        /// Lives left. Initialize replaces this starting 1 with 5.
        /// </summary>
        private int vida = 1;

        private bool sonadoMusicaFin = false;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Builds five bats numbered 1 to 5 that share one sheet and start point, publishes the
        /// list statically and subscribes to the shadow's events. The public textures must be
        /// assigned before Draw or DameRectangulosColisionMalo runs.
        /// </summary>
        public BossRataVampiro(Texture2D cuadmurcielago)
        {
            centradorXParaMurcialagos = 50;
            centradorYParaMurcielagos = 80;

            listaMurcielagos = new List<MurcielagoVampiro>
            { new MurcielagoVampiro(cuadmurcielago,Posiciones.PosiniRataVampiro,1),
              new MurcielagoVampiro(cuadmurcielago,Posiciones.PosiniRataVampiro,2),
              new MurcielagoVampiro(cuadmurcielago,Posiciones.PosiniRataVampiro,3),
              new MurcielagoVampiro(cuadmurcielago,Posiciones.PosiniRataVampiro,4),
              new MurcielagoVampiro(cuadmurcielago,Posiciones.PosiniRataVampiro,5)
            };
            
            Posiciones.EstaticaListaMuercielago = listaMurcielagos;

            sombraVampiro = new SombraVampiro();
            sombraVampiro.enciendeLuz += new EventHandler(sombraVampiro_enciendeLuz);
            sombraVampiro.bossFinalizado += new EventHandler(sombraVampiro_bossFinalizado);
        }

        /// <summary>
        /// Raised by the shadow once the fight is over. finalizadoBoss is invoked without a null
        /// check, so it needs a subscriber by then.
        /// </summary>
        private void sombraVampiro_bossFinalizado(object sender, EventArgs e)
        {
            Vivo = false;
            finalizadoBoss(this, null);
        }

        /// <summary>
        /// Relighting refills the countdown to its full 5620 frames.
        /// </summary>
        private void sombraVampiro_enciendeLuz(object sender, EventArgs e)
        {
            contadorLuz = contadorLuzInicio;
        }
        #endregion

        #region METODOS

        #region BOSS
        public override void Update(GameTime gameTime)
        {
            if (Vivo)
            {
                // Tutorial time is measured in elapsed milliseconds, whereas contadorLuz counts
                // frames.
                if(mostarmosTuto)
                {
                    increaseTiempoTuto += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseTiempoTuto > TiempoTuto)
                    {
                        increaseTiempoTuto = 0;
                        mostarmosTuto = false;
                    }
                }

                sombraVampiro.enciendeLuz += new EventHandler(sombraVampiro_enciendeLuz);
                // Reassigned every frame, so the static list keeps pointing at this boss's bats.
                Posiciones.EstaticaListaMuercielago = listaMurcielagos;
                
                if (!despierto)
                {
                    // Next(1000) returns exactly 1 about once in a thousand frames, so the snore
                    // is only occasional.
                    if (Posiciones.random1.Next(TopeDerecho) == 1) Music.Ronquido();
                    contadorLuz--;
                    // OJOS
                    if (rnd.Next(0, TopeDerecho) < 20)
                    {
                        // Each roll draws from 0 to 999 against a threshold: the eyes toggle on 2%
                        // of frames, the mucus and cape on 1%, the flame on 5%, and the rat moves
                        // on 15%.
                        Cambiarec(ref recOjoRata, recOjoRata1, recOjoRata2);
                    }

                    // MOCO
                    if (rnd.Next(0, TopeDerecho) < 10)
                    {
                        Cambiarec(ref recMoco, recMoco1, recMoco2);
                    }

                    // LLAMA
                    if (rnd.Next(0, TopeDerecho) < 50)
                    {
                        Cambiarec(ref recLlam, recLlamaa1, recLlama2);
                    }

                    //CAPA

                    if (rnd.Next(0, TopeDerecho) < 10)
                    {
                        Cambiarec(ref recCapa, recCapa1, recCapa2);
                    }

                    //Movimiento

                    if (rnd.Next(0, TopeDerecho) < 150)
                    {
                        // Steps 0 to 2 px in the current direction. For example, X = 999 moving
                        // right by 2 gives 1001, which clamps to 1000, reverses the direction and
                        // mirrors the sprite.
                        posRata.X += rnd.Next(0, 3) * inversorDesplazamiento;
                        //IZQUIERDA
                        if (posRata.X > TopeDerecho)
                        {
                            posRata.X = TopeDerecho;
                            inversorDesplazamiento *= -1;
                            espejo = espejoSI;
                        }
                        //DERECHA
                        if (posRata.X < TopeIzquierdo)
                        {
                            posRata.X = TopeIzquierdo;
                            inversorDesplazamiento *= -1;
                            espejo = espejoNo;
                        }
                        //Abajo
                        posRata.Y += rnd.Next(0, 2);
                        // Y takes a random +0/+1 and then -0/-1, each clamped, so it jitters by at
                        // most one pixel per moving frame and stays inside [0, 50].
                        if (posRata.Y > TopeInferior)
                            posRata.Y = TopeInferior;

                        posRata.Y -= rnd.Next(0, 2);
                        if (posRata.Y < TopeSuperior)
                            posRata.Y = TopeSuperior;
                    }
                }
                else
                {
                    // The end music starts only on the first awake frame.
                    if (!sonadoMusicaFin)
                    {
                        Music.FinVampiro();
                        sonadoMusicaFin=true;
                    }
                    increaseDespierto += gameTime.ElapsedGameTime.Milliseconds;
                    // The frame toggles only when the running total is an exact multiple of 300
                    // ms; with steady 20 ms frames, that is every 15th frame.
                    if (increaseDespierto % 300 == 0) CambiaRecDespierto();
                    foreach (MurcielagoVampiro a in listaMurcielagos)
                    {
                        // Alcarajo is called on every bat on every awake frame, not just once.
                        a.Alcarajo();
                    }
                }
                foreach (MurcielagoVampiro v in listaMurcielagos)
                {
                    // The bats follow a point 50 px right of and 80 px below the rat's top-left
                    // corner, and receive its facing.
                    v.Update
                        (gameTime,
                        new Vector2(posRata.X + centradorXParaMurcialagos, posRata.Y + centradorYParaMurcielagos),
                        espejo);
                }
                // Cleared on each Update, so a hit recorded by QuitaVida tints the rat red only
                // until the next Update.
                pintaDano = false;
                
                // The candle and the vampire shadow swap sides with the facing. Unmirrored, the
                // candle sits at +210 and the shadow 160 px to the left; mirrored, the candle sits
                // at +30 and the shadow 160 px to the right.
                if (espejo == espejoNo)
                {
                    SombraCandelabro.UpdateSombra(new Vector2(posRata.X + 210, posRata.Y + 95),
                    contadorLuz);

                    sombraVampiro.Update(gameTime,
                        new Vector2(posRata.X - 160, posRata.Y), espejo);

                }
                else
                {
                    SombraCandelabro.UpdateSombra(new Vector2(posRata.X + 30, posRata.Y + 95),
                        contadorLuz);

                    sombraVampiro.Update(gameTime,
                      new Vector2(posRata.X + 160, posRata.Y), espejo);
                }

                // The counter is held at the floor. The attack fires once, and fires again only
                // after mandadosAtacar has been cleared.
                if (contadorLuz <= contadorLuzLimiteInf) 
                {
                    contadorLuz = contadorLuzLimiteInf;

                    if(!mandadosAtacar)
                    {
                        mandadosAtacar= true;
                        AtacadMurcielagosMalignos();
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (Vivo)
            {
                sombraVampiro.Draw(spriteBatch);

                if (!despierto)
                {
                    // While asleep, the rat is drawn as the base texture plus cape, eyes, mucus
                    // and flame frames at one position and facing; the red copy appears only while
                    // pintaDano is set.
                    spriteBatch.Draw(texBaseRata, posRata, null, Color.White, 0.0f, Vector2.Zero,
                        1f, espejo, 1f);
                    if (pintaDano)
                        spriteBatch.Draw(texBaseRata, posRata, null, Color.Red, 0.0f, Vector2.Zero,
                     1f, espejo, 1f);

                    spriteBatch.Draw(texCapa, posRata, new Rectangle?(recCapa), Color.White, 0.0f, Vector2.Zero, 1f, espejo, 0f);
                    spriteBatch.Draw(texOjosRata, posRata, new Rectangle?(recOjoRata), Color.White, 0.0f, Vector2.Zero, 1f, espejo, 0f);
                    
                    spriteBatch.Draw(texMoco, posRata, new Rectangle?(recMoco), Color.White, 0.0f, Vector2.Zero, 1f, espejo, 0f);
                    spriteBatch.Draw(texLlama, posRata, new Rectangle?(recLlam), Color.White, 0.0f, Vector2.Zero, 1f, espejo, 0f);
                }
                else
                {
                    // Once awake, the rat uses one sheet of two 280x260 frames instead of the
                    // layered sprites.
                    spriteBatch.Draw(CuadriculaDraculaDespierto, posRata, new Rectangle?(recDesPierto), Color.White, 0.0f, Vector2.Zero, 1f, espejo, 0f);
                }

                foreach (MurcielagoVampiro v in listaMurcielagos)
                {
                    v.Draw(spriteBatch);
                }

                // The tutorial uses ElementAt(1) to draw the second bat as an example, which
                // relies on the list holding at least two bats.
                if(mostarmosTuto)
                {
                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(80f, 120f), 28, 0.5f, Color.White, 0f);
                    spriteBatch.Draw(Disfraces.texMunecoRata, new Vector2(150,135), null, Color.White, -0.5f, new Vector2(Disfraces.texMunecoRata.Width / 2, Disfraces.texMunecoRata.Height / 2), 1f, SpriteEffects.None, 0f);
                    MiDrawString.DrawString(spriteBatch, "Weak Point.", new Vector2(180f, 120f), 28, 0.5f, Color.White, 0f);

                    MiDrawString.DrawString(spriteBatch, "-", new Vector2(80f, 200f), 28, 0.5f, Color.White, 0f);
                    (listaMurcielagos.ElementAt(1)).Draw(spriteBatch, new Vector2(250, 275));
                    MiDrawString.DrawString(spriteBatch, "hurt you. if you hit them,", new Vector2(210f, 200f), 28, 0.5f, Color.White, 0f);
                    MiDrawString.DrawString(spriteBatch, "  they will be launched on you. ", new Vector2(80, 250), 28, 0.5f, Color.White, 0f);

                    MiDrawString.DrawString(spriteBatch, "- hurry up the light goes out!", new Vector2(80f, 330f), 28, 0.5f, Color.White, 0f);
                }
            }
        }

        /// <summary>
        /// Returns one box at posRata with the base texture's full size, whichever way the rat
        /// faces; texBaseRata must already be set.
        /// </summary>
        public override List<Rectangle> DameRectangulosColisionMalo()
        {
            List<Rectangle> lrectangulos = new List<Rectangle>();
            lrectangulos.Add(new Rectangle((int)posRata.X,
                (int)posRata.Y, texBaseRata.Width, texBaseRata.Height));

            return lrectangulos;
        }

        /// <summary>
        /// Resets the state of each fight: the tutorial shows only if the vampire boss has never
        /// been beaten, and the boss gets five lives, a full light, an unsent swarm and the start
        /// position.
        /// </summary>
        public override void Initialize()
        {
            if (DatosJugador.VecesGanadoVampiro == 0) mostarmosTuto = true;
            mandadosAtacar = false;
            vida = 5;
            contadorLuz = 5620;
            posRata = Posiciones.PosiniRataVampiro;
            Vivo = true;
            base.Initialize();
        }

        /// <summary>
        /// Each call costs one life. At zero or below, the rat wakes, the shadow gets terminamos
        /// and the light counter refills.
        /// </summary>
        public override void QuitaVida()
        {
            pintaDano = true;
            vida--;
            if (vida <= 0)
            {
                despierto = true;
                sombraVampiro.terminamos();
                contadorLuz = contadorLuzInicio;
            }
            base.QuitaVida();
        }
        #endregion

        #region ESPECIFICO
        /// <summary>
        /// Swaps between the two frames by comparing rectangle values; any other current rectangle
        /// becomes rec1.
        /// </summary>
        private void Cambiarec(ref Rectangle recBase, Rectangle rec1, Rectangle rec2)
        {
            if (recBase == rec1)
            {
                recBase = rec2;
            }
            else
                recBase = rec1;
        }
         #endregion
        #endregion

       
        #region AYUDAS

        private void CambiaRecDespierto()
        {
            if (recDesPierto == recDesPierto1) recDesPierto = recDesPierto2;
            else recDesPierto =recDesPierto1;
        }
        #region AYUDAS EXTERNAS
        internal void AyudaGallina()
        {
            foreach(MurcielagoVampiro a in listaMurcielagos)
            {
                if (!a.isCirculos()) a.TodosParaAtras();
            }

            if(contadorLuz > contadorLuzLimiteInf)
            {
                sombraVampiro.ActivaAyuda();
            }
            else 
            {
                sombraVampiro.ActivaEstadoEncenderLuz();
            }

            mandadosAtacar = false;
        }        
        #endregion
                //Aviso a los murcielagos que les he chivado
        #region AYUDAS INTERNAS
        private void AtacadMurcielagosMalignos()
        {
            // AporLaGallina is called on every bat; Update guards this with mandadosAtacar so it
            // runs once each time the flag is cleared.
            foreach (MurcielagoVampiro a in listaMurcielagos)
            {
                a.AporLaGallina();
            }

        }
        #endregion
        #endregion
    }
}

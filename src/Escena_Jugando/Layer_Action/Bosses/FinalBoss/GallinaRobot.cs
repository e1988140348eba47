/*
 * Drives the final boss robot hen. Each Update moves the body according to the boss state the
 * caller passes in, then keeps the arms, beak, legs, gauges, monitor and bulbs anchored to it,
 * runs the timed sprite animations and rebuilds the hit boxes. Draw then layers every sprite in a
 * fixed order. Seven paper shell pieces cover the robot, each with its own hit counter:
 * AvisaImpacto wears them down, shakes the struck piece and spawns falling debris, and only when
 * all are gone do hits cost head lives, which set the bulb state and finally raise RobotMuerto.
 * LanzaPatas starts a small leg state machine: the legs detach, drop, raise HeRotoSuelo, climb
 * back and reattach.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders.Escena_Jugando.Layer_Action.Bosses.FinalBoss
{
    public class GallinaRobot
    {
        /// <summary>
        /// Length in milliseconds of the shake after a hit on a shell piece. A piece's counter must
        /// exceed it before the shake stops, so at about 16 ms per frame a shake lasts roughly 29
        /// frames.
        /// </summary>
        private const int TiempoVibrando =  450;

        private DelegadoMoverGallina hetocadoTechoHandler;
        /// <summary>
        /// Update invokes this delegate directly, with no null check, so a handler must be attached
        /// before the boss enters Subiendo or Cayendo. It is raised with true on every update while
        /// the rising body is at Y -720 or above, and with false while the falling body is at Y 0
        /// or below.
        /// </summary>
        public event DelegadoMoverGallina HetocadoTecho
        {
            add { hetocadoTechoHandler += value; }
            remove { hetocadoTechoHandler -= value; }
        }

        private EventHandler heRotoSueloHandler;
        /// <summary>
        /// Raised once per leg drop, when the left leg reaches Y 650. Update invokes it directly,
        /// so a subscriber must exist before LanzaPatas is used in FaseB.
        /// </summary>
        public event EventHandler HeRotoSuelo
        {
            add { heRotoSueloHandler += value; }
            remove { heRotoSueloHandler -= value; }
        }

        private EventHandler robotMuertoHandler;
        /// <summary>
        /// Raised from AvisaImpacto when a hit leaves the head at zero lives or fewer, after a null
        /// check. Further hits raise it again while lives stay at or below zero.
        /// </summary>
        public event EventHandler RobotMuerto
        {
            add { robotMuertoHandler += value; }
            remove { robotMuertoHandler -= value; }
        }

        /// <summary>
        /// Textures are public and assigned from outside, and Draw uses them directly, so the ones
        /// it needs must be set before the first Draw.
        /// </summary>
        public  Texture2D texCabezaPapel;
        public  Texture2D texCuerpoPapelDrch;
        public  Texture2D texCuerpoPapelIzq;
        public  Texture2D texBrazoPapel;
        public  Texture2D cuadPataDrecha;
        public  Texture2D cuadPataIzq;
        public  Texture2D cuadPapelPataIzq;
        public  Texture2D cuadPapelPataDrch;
        public  Texture2D cuadFuegoPatas;
        public Texture2D texBaseGallinaRobot;
        public Texture2D texBrazoRobot;
        public Texture2D cuadPicoRobot;
        public Texture2D cuadAbrirBrazos;

        /// <summary>
        /// Update keeps the bulbs' Y 30 pixels above the body's top; X stays fixed.
        /// </summary>
        Vector2 posBombillas = new Vector2(560, -30);
        public  Texture2D cuadBombillas;
        /// <summary>
        /// Bulb state, 0 to 3. It is set from head lives or through CambiaEstadoBombilla(int). Draw
        /// shows different regions of cuadBombillas for 0, 1 and 2 and nothing for 3, and state 3
        /// also starts the broken rays in Update.
        /// </summary>
        int estadoBombilla = 0;


        /// <summary>
        /// Rest positions. Update keeps the two leg entries at body Y plus 335, so a climbing leg
        /// knows where to stop; the other rest entries are never moved here.
        /// </summary>
        private Vector2 posIniBaseGallina = new Vector2(400, 0);
        private Vector2 posIniBrazoIzquierdo = new Vector2(80, 70);
        private Vector2 posIniBrazoDerecho = new Vector2(760, 70);
        private Vector2 posIniPataIzquierda = new Vector2(430, 335);
        private Vector2 posIniPataDerecha = new Vector2(640, 335);
        private Vector2 posIniBoca = new Vector2(580, 105);

        /// <summary>
        /// Current positions. Arms, beak and attached legs follow posBaseGallina at fixed Y offsets
        /// (70, 105 and 335), and their X never changes.
        /// </summary>
        private Vector2 posBaseGallina = new Vector2(400, 0);
        private Vector2 posBrazoIzquierdo = new Vector2(80, 70);
        private Vector2 posBrazoDerecho = new Vector2(760, 70);
        private Vector2 posPataIzquierda = new Vector2(430, 335);        
        private Vector2 posPataDerecha = new Vector2(640, 335);
        /// <summary>
        /// Drawing positions of the shell pieces. Each is copied from its part every update and,
        /// while that piece is shaking, offset by a random -5 to 5 pixels on each axis.
        /// </summary>
        private Vector2 posBrazoIzquierdoPapel = new Vector2(80, 70);
        private Vector2 posBrazoDerechoPapel = new Vector2(760, 70);
        private Vector2 posPataIzquierdaPapel = new Vector2(430, 335);
        private Vector2 posPataDerechaPapel = new Vector2(640, 335);
        private Vector2 posPechoIzquierdaPapel = new Vector2(430, 335);
        private Vector2 posPechoDerechaPapel = new Vector2(640, 335);
        private Vector2 posCabezaPapel = new Vector2(400, 0);
        /// <summary>
        /// Per-piece shake flags. AvisaImpacto sets them, and Update clears each one once its
        /// counter below passes TiempoVibrando.
        /// </summary>
        private bool vibraPataIZQ;
        private bool vibraPataDRC;
        private bool vibraBrazoIZQ;
        private bool vibraBrazoDRC;
        private bool vibraPechoDRC = false;
        private int incCabeza = 0;
        private bool VibraCabeza;
        private bool VibraPechoIZQ;
        private Vector2 posBoca = new Vector2(580, 105);

        /// <summary>
        /// Milliseconds each piece has been shaking. AvisaImpacto resets a counter to 0, so a new
        /// hit restarts the full shake.
        /// </summary>
        private int incPataI;
        private int incPataD;
        private int incPechoD;
        private int incPechoI;
        private int incBrazoI;
        private int incBrazoD;

        /// <summary>
        /// Source rectangles on the leg sheets, which hold two frames side by side. The right frame
        /// (x 220 or 210) is used at rest and the x 0 frame while the legs drop. Draw uses
        /// RecApintarPatas*, which is chosen only in FaseB.
        /// </summary>
        Rectangle RecApintarPatasD = new Rectangle(220, 0, 220, 135);
        Rectangle RecPatasNomalD = new Rectangle(220, 0, 220, 135);
        Rectangle RecPatasAbiertasD = new Rectangle(0, 0, 220, 135);

        Rectangle RecApintarPatasI = new Rectangle(210, 0, 210, 135);
        Rectangle RecPatasNomalI = new Rectangle(210, 0, 210, 135);
        Rectangle RecPatasAbiertasI = new Rectangle(0, 0, 210, 135);

        /// <summary>
        /// The beak sheet has two 120-pixel frames. The beak moves to the frame at x 120 once the
        /// last shell piece is gone, and nothing in this class moves it back.
        /// </summary>
        Rectangle RecApintarPico = new Rectangle(0, 0, 120, 60);
        Rectangle RecPicoAbierto = new Rectangle(120, 0, 120, 60);
        Rectangle RecPicoNomal = new Rectangle(0, 0, 120, 60);
        

        /// <summary>
        /// Robot arm sprites stay hidden until the wing-opening animation ends and sets this.
        /// </summary>
        bool pintabrazosRobot;
        bool animaBrazos = false;
        
        
        /// <summary>
        /// Wing-opening animation: three 700-pixel-wide frames, each advanced after more than 400
        /// ms. From ActivaGallina to the arms appearing takes a little over 1.2 seconds.
        /// </summary>
        bool pintaalasAbriendo = false;
        int increaseAnimacionAlas= 0;
        int tiempoNuevoFrameAlas = 400;
        int currentFrameAlas = 0;

        /// <summary>
        /// Legs and leg shells are drawn only after PintaPatasGallina has been called.
        /// </summary>
        bool pintaPatasGallina;

        EstadoPatas estadoPatas = EstadoPatas.Nomal;

        /// <summary>
        /// Cached result of CompruebaSiTenemosCascaron, refreshed near the end of each Update.
        /// AvisaImpacto reads it to decide whether a hit goes to a shell piece or to the head, so a
        /// hit arriving before the next Update still takes the shell path.
        /// </summary>
        bool tenemosCascaron = true;

        /// <summary>
        /// Sparks at the two top corners, switched on when the rising body reaches the ceiling.
        /// </summary>
        private bool hayChispas = false;
        /// <summary>
        /// Debris of destroyed shell pieces. The second list collects finished pieces during Update
        /// so they can be removed after the loop.
        /// </summary>
        private List<CorazaDestruida> listaCorazasVivas = new List<CorazaDestruida>();
        private List<CorazaDestruida> listaCorazasMuertas = new List<CorazaDestruida>();
        /// <summary>
        /// Spark animation: three frames at TasaChispasSec frames per second, which is 1000/24 = 41
        /// ms per frame by integer division.
        /// </summary>
        int increaseAnimChispas = 0;
        int TasaChispasSec = 24;
        int currentFrameChispas = 0;

        Vector2 posChispaIZQ = new Vector2(65, -45);
        Vector2 posChispaDRC = new Vector2(1025, -45);
        public Texture2D cuadChispas;

        /// <summary>
        /// Two broken-ray effects, the second mirrored. They only update and fire while the bulb
        /// state is 3, though Draw calls theirs every frame.
        /// </summary>
        public RayosRobotEstropeado rayoEstropeao1;
        public RayosRobotEstropeado rayoEstropeao2;

        public MonitorPechoRobot monitor;
        public MedidorRobot medidorRayos;
        public MedidorRobot medidorAtaquePatas;

        int vidaCascaronPiernaIzq = 10;
        int vidaCascaronPiernaDR = 10;
        int vidaCascaronPetoIzq = 10;
        int vidaCascaronPetoDR = 10;
        int vidaCascaronBrazoIzq = 10;
        int vidaCascaronBrazoDR = 10;
        int vidaCascaronCabeza = 10;

        /// <summary>
        /// Whether each shell piece is still on: index 0 is the left leg, 1 the right leg, 2 the
        /// left arm, 3 the right arm, 4 the head, 5 the left chest and 6 the right chest. These are
        /// the zone numbers AvisaImpacto takes. Once every flag is false, the head takes the hits.
        /// </summary>
        bool[] arrayPermisosPintarCascaron = new bool[7] { true, true, true, true, true, true, true };
        /// <summary>
        /// Update builds a new array on every call, so a caller should reread this property each
        /// frame rather than keep the array it got.
        /// </summary>
        public Rectangle[] ArrayRectangulosColl
        {
            get { return arrayRectangulosColl; }
            set { arrayRectangulosColl = value; }
        }

        /// <summary>
        /// Head lives, reduced only after every shell piece is gone. Fifteen hits on the bare head
        /// bring it to zero and raise RobotMuerto.
        /// </summary>
        public int vidasCabezaRobot = 15;
        private Rectangle[] arrayRectangulosColl;

        /// <summary>
        /// Hits left on each shell piece, indexed by zone. A piece breaks on its 15th hit, so
        /// stripping all seven takes 105 hits.
        /// </summary>
        int[] arrayVidasCascaron = new int[8] { 15, 15, 15, 15, 15, 15, 15, 15 };

        /// <summary>
        /// Leg fire animation: 24 frames per second (41 ms per frame) while the legs drop and 8
        /// (125 ms) while they climb back.
        /// </summary>
        int frameRateFuego = 24;
        int increaseFuegoPatas = 0;
        int currentFrameFuego = 0;

        public bool HayChispas
        {
            get { return hayChispas; }
            set { hayChispas = value; }
        }

        int increaseNuevaRotura = 0;
        int TiempoNuevaRotura = 6000;
        Random rnd = new Random();


        public bool TenemosCascaron
        {
            get { return tenemosCascaron; }
        }

        int TiempoMinNuevaRotura = 6000;
        int TiempoMaxNuevaRotura = 10000;

        /// <summary>
        /// Builds the monitor, the two rays, the two gauges and a first set of hit boxes from the
        /// starting positions. Textures are left for the caller to assign.
        /// </summary>
        public GallinaRobot()
        {
            monitor = new MonitorPechoRobot();
            rayoEstropeao1 = new RayosRobotEstropeado(80, 160, SpriteEffects.None);
            rayoEstropeao2 = new RayosRobotEstropeado(280, 160, SpriteEffects.FlipHorizontally);
            medidorRayos = new MedidorRobot(new Vector2(510, 180));
            medidorAtaquePatas = new MedidorRobot(new Vector2(706, 180));

            // Same layout as ActualizaRectangulosColision, except the last box. Here it sits at
            // body +214,+50 with size 168x100; the rebuild places it at +190,+100 with size
            // 100x55, so it changes on the first Update.
            arrayRectangulosColl = new Rectangle[8]
            {
                new Rectangle((int)posPataIzquierda.X, (int)posPataIzquierda.Y,210,135),
                new Rectangle((int)posPataDerecha.X, (int)posPataDerecha.Y,220,135),
                new Rectangle((int)posBrazoIzquierdo.X, (int)posBrazoIzquierdo.Y,420,140),
                new Rectangle((int)posBrazoDerecho.X, (int)posBrazoDerecho.Y,420,140),
                new Rectangle((int)posBaseGallina.X+114, (int)posBaseGallina.Y,268,200),
                new Rectangle((int)posBaseGallina.X, (int)posBaseGallina.Y+150,220,170),
                new Rectangle((int)posBaseGallina.X+280, (int)posBaseGallina.Y+150,220,170),
                new Rectangle((int)posBaseGallina.X+214, (int)posBaseGallina.Y+50,168,100),
            };
        }

        /// <summary>
        /// Order matters in each update. The body moves first, then the parts anchored to it, then
        /// the hit boxes are rebuilt from the new positions. Shake offsets go only into the drawing
        /// positions afterwards, so shaking never moves a hit box.
        /// </summary>
        public void Update(GameTime gameTime,EstadoFinalBoss estadoBoss)
        {
            // On final game over the body slides down by Posiciones.SubidaEscenario per update and
            // stops at Y 800. The state switch below has no case for this state.
            if (estadoBoss == EstadoFinalBoss.GameOverDelTodo)
            {
                posBaseGallina.Y += Posiciones.SubidaEscenario;
                if (posBaseGallina.Y >= 800)
                    posBaseGallina.Y = 800;
            }
            // The monitor and gauges get the body position each frame so they move with it; the
            // gauges sit 180 pixels below the body's top.
            monitor.Update(gameTime,posBaseGallina);
            medidorAtaquePatas.Update((int)posBaseGallina.Y + 180);
            medidorRayos.Update((int)posBaseGallina.Y+180);
            posBombillas.Y = (int)posBaseGallina.Y - 30;
            // The frame counter is reset to 0 rather than reduced, so time left over from a frame
            // is dropped. After frame 2 the wings stop and the robot arms take their place.
            if (animaBrazos)
            {
                increaseAnimacionAlas += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseAnimacionAlas > tiempoNuevoFrameAlas)
                {
                    increaseAnimacionAlas = 0;
                    currentFrameAlas++;
                    if (currentFrameAlas >= 3)
                    {
                        animaBrazos = false;
                        currentFrameAlas = 0;
                        pintabrazosRobot = true;
                        pintaalasAbriendo = false;
                    }
                }
            }

            switch (estadoBoss)
            {
                // Rises 10 pixels per update, so from Y 0 it reaches -720 after 72 updates. The
                // body is not clamped here, so the sparks and the ceiling event repeat each update
                // until the caller changes state.
                case EstadoFinalBoss.Subiendo:
                    posBaseGallina.Y -= 10;
                    if (posBaseGallina.Y <= -720)
                    {
                        hayChispas = true;
                        hetocadoTechoHandler(true);
                    }
                    break;
                // Falls 5 pixels per update, so the trip from -720 back to 0 takes 144 updates.
                // The event with false turns the sparks off.
                case EstadoFinalBoss.Cayendo:
                    posBaseGallina.Y += 5;
                    if (posBaseGallina.Y >= 0)
                    {
                        hayChispas = false; 
                        hetocadoTechoHandler(false);
                    }
                    break;
                // The leg drop only advances while the boss is in FaseB; the climb back further
                // down runs in any state.
                case EstadoFinalBoss.FaseB:
                           
                    switch (estadoPatas)
                    {
                        case EstadoPatas.Nomal:
                            RecApintarPatasD = RecPatasNomalD;
                            RecApintarPatasI = RecPatasNomalI;
                            break;
                        // Legs drop 15 pixels per update with the open frame. With the body at Y 0
                        // they go from 335 to 650 in 21 updates, then the floor event is raised
                        // and the climb starts.
                        case EstadoPatas.Bajando:
                            RecApintarPatasD = RecPatasAbiertasD;
                            RecApintarPatasI = RecPatasAbiertasI;
                            posPataDerecha.Y += 15;
                            posPataIzquierda.Y += 15;
                            frameRateFuego = 24;
                            if (posPataIzquierda.Y >= 650)
                            {
                                heRotoSueloHandler(this, null);
                                estadoPatas = EstadoPatas.Subiendo;
                            }
                            break;
                        case EstadoPatas.Subiendo:
                        break;
                    }
             break;
            }

            // Arms, beak and the leg rest targets follow the body at fixed offsets.
            posBoca.Y = posBaseGallina.Y + 105;
            posBrazoDerecho.Y = posBaseGallina.Y + 70;
            posBrazoIzquierdo.Y = posBaseGallina.Y + 70;
            posIniPataIzquierda.Y = posBaseGallina.Y + 335;
            posIniPataDerecha.Y = posBaseGallina.Y + 335;

            
            // Climbs back at 5 pixels per update with slower fire, so 650 back to 335 takes 63
            // updates. On arrival both legs snap to their rest positions and are reattached, so
            // they follow the body again.
            if (estadoPatas == EstadoPatas.Subiendo)
            {
                posPataDerecha.Y -= 5;
                posPataIzquierda.Y -= 5;
                frameRateFuego = 8;
                if (posPataIzquierda.Y <= posIniPataIzquierda.Y)
                {
                    posPataDerecha = posIniPataDerecha;
                    posPataIzquierda = posIniPataIzquierda;
                    enchachaConPosGallina = true;
                    estadoPatas = EstadoPatas.Nomal;
                }
            }

            
            // Fire frames keep cycling 0 to 2 even while the fire is not drawn.
            increaseFuegoPatas += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseFuegoPatas >= (1000/frameRateFuego))
            {
                increaseFuegoPatas = 0;
                currentFrameFuego++;
                if (currentFrameFuego >= 3)
                    currentFrameFuego = 0;
            }
            

            // Spark frames only advance, and the sparks only follow the body, while sparks are on.
            if (hayChispas)
            {
                increaseAnimChispas+= gameTime.ElapsedGameTime.Milliseconds;
                if (increaseAnimChispas >= (1000/TasaChispasSec))
                {
                    increaseAnimChispas = 0;
                    currentFrameChispas++;
                    if (currentFrameChispas >= 3)
                        currentFrameChispas = 0;
                }
                posChispaDRC.Y = posBaseGallina.Y - 45;
                posChispaIZQ.Y = posBaseGallina.Y - 45;
            }


            // Attached legs are pinned to the body on every update. LanzaPatas clears this flag so
            // the drop can move them freely.
            if (enchachaConPosGallina)
            {
                posPataDerecha.Y = posBaseGallina.Y + 335;
                posPataIzquierda.Y = posBaseGallina.Y + 335;
            }

            // Rebuilt after every position above is final, so the hit boxes match this frame's
            // parts.
            ActualizaRectangulosColision();

            // Each shell drawing position starts as its part's position. While that piece shakes,
            // rnd.Next(-5, 6) adds -5 to 5 pixels per axis, drawn fresh each update, until the
            // counter passes 450 ms.
            posBrazoDerechoPapel = posBrazoDerecho;
            if (vibraBrazoDRC)
            {
                posBrazoDerechoPapel = new Vector2(posBrazoDerecho.X + rnd.Next(-5, 6), posBrazoDerecho.Y + rnd.Next(-5, 6));
                incBrazoD += gameTime.ElapsedGameTime.Milliseconds;
                if (incBrazoD > TiempoVibrando)
                {
                    incBrazoD = 0;
                    vibraBrazoDRC = false;
                }
            }

            posBrazoIzquierdoPapel = posBrazoIzquierdo;
            if (vibraBrazoIZQ)
            {
                posBrazoIzquierdoPapel = new Vector2(posBrazoIzquierdo.X + rnd.Next(-5, 6), posBrazoIzquierdo.Y +
                    rnd.Next(-5, 6));
                incBrazoI += gameTime.ElapsedGameTime.Milliseconds;
                if (incBrazoI > TiempoVibrando)
                {
                    incBrazoI = 0;
                    vibraBrazoIZQ = false;
                }
            }

            posPataIzquierdaPapel = posPataIzquierda;
            if (vibraPataIZQ)
            {
                posPataIzquierdaPapel = new Vector2(posPataIzquierda.X + rnd.Next(-5, 6), posPataIzquierda.Y + rnd.Next(-5, 6));
                incPataI += gameTime.ElapsedGameTime.Milliseconds;
                if (incPataI > TiempoVibrando)
                {
                    incPataI = 0;
                    vibraPataIZQ = false;
                }
            }

            posPataDerechaPapel = posPataDerecha;
            if (vibraPataDRC)
            {   
               
                posPataDerechaPapel = new Vector2(posPataDerecha.X + rnd.Next(-5, 6), posPataDerecha.Y + rnd.Next(-5, 6));
                incPataD += gameTime.ElapsedGameTime.Milliseconds;
                if (incPataD > TiempoVibrando)
                {
                    incPataD = 0;
                    vibraPataDRC = false;
                }
            }

            // Both chest halves and the head shell shake around the body's position rather than
            // around a part of their own.
            posPechoDerechaPapel = posBaseGallina;
            if (vibraPechoDRC)
            {
                posPechoDerechaPapel = new Vector2(posBaseGallina.X + rnd.Next(-5, 6), posBaseGallina.Y + rnd.Next(-5, 6));
                incPechoD += gameTime.ElapsedGameTime.Milliseconds;
                if (incPechoD > TiempoVibrando)
                {
                    incPechoD = 0;
                    vibraPechoDRC = false;
                }
            }

            posPechoIzquierdaPapel = posBaseGallina;
            if (VibraPechoIZQ)
            {
                posPechoIzquierdaPapel = new Vector2(posBaseGallina.X + rnd.Next(-5, 6), posBaseGallina.Y + rnd.Next(-5, 6));
                incPechoI += gameTime.ElapsedGameTime.Milliseconds;
                if (incPechoI > TiempoVibrando)
                {
                    incPechoI = 0;
                    VibraPechoIZQ = false;
                }
            }

            posCabezaPapel = posBaseGallina;
            if (VibraCabeza)
            {
                posCabezaPapel = new Vector2(posBaseGallina.X + rnd.Next(-5, 6), posBaseGallina.Y + rnd.Next(-5, 6));
                incCabeza += gameTime.ElapsedGameTime.Milliseconds;
                if (incCabeza > TiempoVibrando)
                {
                    incCabeza = 0;
                    VibraCabeza = false;
                }
            }

            // Finished debris is gathered first and removed after the loop, because removing from
            // a List while foreach walks it throws InvalidOperationException.
            listaCorazasMuertas.Clear();
           
            foreach (CorazaDestruida var in listaCorazasVivas)
            {
                CorazaDestruida spt = var;
                spt.Update(gameTime);

                if (spt.Eleminame)
                    listaCorazasMuertas.Add(spt);
            }

            foreach (CorazaDestruida var in listaCorazasMuertas)
            {
                CorazaDestruida spt = var;
                listaCorazasVivas.Remove(spt);
            }

            // Refreshes the cached shell flag that AvisaImpacto reads.
            tenemosCascaron = CompruebaSiTenemosCascaron();

            // At bulb state 3 the broken rays fire. The first comes after 3000 ms, and each gap
            // after that is 100 ms shorter (2900, 2800, and so on). The count alternates the two:
            // count 1 fires rayoEstropeao2 and count 2 fires rayoEstropeao1.
            if (estadoBombilla == 3)
            {
                increaseRayosEstropeado += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseRayosEstropeado > TiempoNuevoRayoEstropeado)
                {
                    TiempoNuevoRayoEstropeado -= 100;
                    increaseRayosEstropeado = 0;
                    contadorRyos++;
                    if (contadorRyos % 2 == 0)
                    {
                        rayoEstropeao1.Actuva();
                    }
                    else
                        rayoEstropeao2.Actuva();

                }

                rayoEstropeao1.Update(gameTime, posBaseGallina);
                rayoEstropeao2.Update(gameTime, posBaseGallina);
            }
            

        }

        /// <summary>
        /// Draws back to front: sparks, body, rays, monitor, bulbs, gauges, robot arms, beak, chest
        /// shells, arm shells, leg fire, legs, opening wings, head shell, leg shells, then debris.
        /// Later draws cover earlier ones, so moving a call changes what hides what.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // The spark sheet holds three equal frames across its width, and the right-hand sparks
            // use the same frame mirrored.
            if (hayChispas)
            {
                spriteBatch.Draw(cuadChispas, posChispaIZQ,
                    new Rectangle(currentFrameChispas * cuadChispas.Width / 3, 0, cuadChispas.Width / 3, cuadChispas.Height),
                    Color.White);

                spriteBatch.Draw(cuadChispas, posChispaDRC,
                    new Rectangle(currentFrameChispas * cuadChispas.Width / 3, 0, cuadChispas.Width / 3, cuadChispas.Height),
                    Color.White,
                    0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
            }
            spriteBatch.Draw(texBaseGallinaRobot, posBaseGallina, Color.White);

            rayoEstropeao1.Draw(spriteBatch);
            rayoEstropeao2.Draw(spriteBatch);


            monitor.Draw(spriteBatch);
            
            // Bulb state picks the regions of cuadBombillas to draw. State 1 draws two regions on
            // top of each other, and state 3 draws none.
            switch (estadoBombilla)
            {
                case 0:
                    spriteBatch.Draw(cuadBombillas, posBombillas,
                        new Rectangle(0, 0, 180, 120),
                        Color.White);
                break;
                case 1:
                    spriteBatch.Draw(cuadBombillas, posBombillas,
                        new Rectangle(540, 0, 180, 120),
                        Color.White);
                     spriteBatch.Draw(cuadBombillas, posBombillas,
                        new Rectangle(360, 0, 180, 120),
                        Color.White);
                break;
                case 2:
                     spriteBatch.Draw(cuadBombillas, posBombillas,
                        new Rectangle(540, 0, 180, 120),
                        Color.White);
                break;
            }

            medidorRayos.Draw(spriteBatch);
            medidorAtaquePatas.Draw(spriteBatch);
            
            // The right arm and its shell reuse the left texture, flipped horizontally.
            if(pintabrazosRobot)
            {
                spriteBatch.Draw(texBrazoRobot, posBrazoIzquierdoPapel, Color.White);
                spriteBatch.Draw(texBrazoRobot, posBrazoDerechoPapel, null, Color.White,
                    0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
            }


            spriteBatch.Draw(cuadPicoRobot, posBoca,
                        RecApintarPico, Color.White);

            if(arrayPermisosPintarCascaron[5]) 
                spriteBatch.Draw(texCuerpoPapelIzq, posPechoIzquierdaPapel, Color.White);

            if(arrayPermisosPintarCascaron[6])
                spriteBatch.Draw(texCuerpoPapelDrch, posPechoDerechaPapel, Color.White);

            if (pintabrazosRobot)
            {
                if(arrayPermisosPintarCascaron[2])
                    spriteBatch.Draw(texBrazoPapel, posBrazoIzquierdoPapel, Color.White);

                if (arrayPermisosPintarCascaron[3])
                    spriteBatch.Draw(texBrazoPapel, posBrazoDerechoPapel, null, Color.White,
                        0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
            }

            // Fire is drawn whenever the legs are dropping or climbing. It goes before the legs so
            // they cover it, 10 pixels right of and 50 above each leg's top-left, with each 100x82
            // frame stretched to 200x82.
            if (estadoPatas != EstadoPatas.Nomal)
            {
                spriteBatch.Draw(cuadFuegoPatas,
                    new Rectangle((int)posPataIzquierda.X + 10, (int)posPataIzquierda.Y -50, 200, 82),
                    new Rectangle(currentFrameFuego * 100, 0, 100, 82),
                    Color.White);

                spriteBatch.Draw(cuadFuegoPatas,
                    new Rectangle((int)posPataDerecha.X + 10, (int)posPataDerecha.Y - 50, 200, 82),
                    new Rectangle(currentFrameFuego * 100, 0, 100, 82),
                    Color.White);

            }


            if(pintaPatasGallina)
            {
                spriteBatch.Draw(cuadPataIzq, posPataIzquierda, RecApintarPatasI, Color.White);
                spriteBatch.Draw(cuadPataDrecha, posPataDerecha, RecApintarPatasD, Color.White);
            }

            if (pintaalasAbriendo)
            {
                spriteBatch.Draw(cuadAbrirBrazos,
                    new Vector2(posBrazoIzquierdo.X + 20, posBrazoIzquierdo.Y - 80),
                    new Rectangle(currentFrameAlas * 700, 0, 700, 440),
                    Color.White);

                spriteBatch.Draw(cuadAbrirBrazos,
                    new Vector2(posBrazoDerecho.X - 280, posBrazoDerecho.Y - 80),
                    new Rectangle(currentFrameAlas * 700, 0, 700, 440),
                    Color.White,
                    0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 1);
            }

            if (arrayPermisosPintarCascaron[4])
            {
                spriteBatch.Draw(texCabezaPapel, posCabezaPapel, Color.White);
            }


            // Leg shells use the same source frame as the legs, so they open and close together.
            if (pintaPatasGallina)
            {
                if (arrayPermisosPintarCascaron[0])
                    spriteBatch.Draw(cuadPapelPataIzq, posPataIzquierdaPapel,
                        RecApintarPatasI, Color.White);
                if(arrayPermisosPintarCascaron[1])
                    spriteBatch.Draw(cuadPapelPataDrch, posPataDerechaPapel,
                        RecApintarPatasD, Color.White);
            }

            // Debris is drawn last, over every other part.
            foreach (CorazaDestruida var in listaCorazasVivas)
            {
                var.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Turns on drawing of the legs and leg shells; nothing in this class turns it off.
        /// </summary>
        internal void PintaPatasGallina()
        {
            pintaPatasGallina = true;
        }

        /// <summary>
        /// Starts a leg attack: the legs detach from the body and begin dropping on the next FaseB
        /// update. Calling it during a climb sets Bajando again, and the legs drop from where they
        /// are.
        /// </summary>
        public void LanzaPatas()
        {
            enchachaConPosGallina = false;
            estadoPatas = EstadoPatas.Bajando;
        }

        /// <summary>
        /// Starts the three-frame wing-opening animation; the robot arms appear when it ends.
        /// </summary>
        public void ActivaGallina()
        {
            animaBrazos = true;
            pintaalasAbriendo = true;
        }

        /// <summary>
        /// Sets the bulb state directly, skipping the head-lives mapping and its sound. A value of
        /// 3 also starts the broken rays.
        /// </summary>
        public void CambiaEstadoBombilla(int nuevo)
        {
            estadoBombilla = nuevo;
        }

        /// <summary>
        /// Indexes 0 to 6 follow the zone order of the shell flags: the legs and arms at their own
        /// positions, then the head and the two chest halves offset from the body's top-left. Index
        /// 7 has no shell piece.
        /// </summary>
        private void ActualizaRectangulosColision()
        {
            arrayRectangulosColl = new Rectangle[8]
            {
                new Rectangle((int)posPataIzquierda.X, (int)posPataIzquierda.Y,210,135),
                new Rectangle((int)posPataDerecha.X, (int)posPataDerecha.Y,220,135),
                new Rectangle((int)posBrazoIzquierdo.X, (int)posBrazoIzquierdo.Y,420,140),
                new Rectangle((int)posBrazoDerecho.X, (int)posBrazoDerecho.Y,420,140),
                new Rectangle((int)posBaseGallina.X+114, (int)posBaseGallina.Y,268,200),
                new Rectangle((int)posBaseGallina.X, (int)posBaseGallina.Y+150,220,170),
                new Rectangle((int)posBaseGallina.X+280, (int)posBaseGallina.Y+150,220,170),
                new Rectangle((int)posBaseGallina.X+190, (int)posBaseGallina.Y+100,100,55),
            };

        }

        /// <summary>
        /// True while any shell piece remains. When none remain, it also switches the beak to its
        /// open frame, and it does so again on every later call.
        /// </summary>
        private bool CompruebaSiTenemosCascaron()
        {
            for (int i = 0; i <= arrayPermisosPintarCascaron.Length - 1; i++)
            {
                if (arrayPermisosPintarCascaron[i]) return true;
            }
            RecApintarPico = RecPicoAbierto;
            return false;
        }

        /// <summary>
        /// Maps head lives to a bulb state: 11–13 gives 0, 7–10 gives 1, 4–6 gives 2 and 1–3 gives
        /// 3. Values above 13, or at 0 and below, keep the current state. The sound plays only on a
        /// change: going from 11 to 10 moves the state from 0 to 1 and plays it, while 10 to 9 does
        /// not.
        /// </summary>
        private void CambiaEstadoBombilla()
        {
            int estadoBombillaAnt = estadoBombilla;
            int estadoBombillaAct = estadoBombilla;

            if (vidasCabezaRobot > 0 && vidasCabezaRobot <= 3)
                estadoBombilla = 3;
            if (vidasCabezaRobot > 3 && vidasCabezaRobot <= 6)
                estadoBombilla = 2;
            if (vidasCabezaRobot > 6 && vidasCabezaRobot <= 10)
                estadoBombilla = 1;
            if (vidasCabezaRobot > 10 && vidasCabezaRobot <= 13)
                estadoBombilla = 0;

            estadoBombillaAct = estadoBombilla;
            if (estadoBombillaAnt != estadoBombillaAct)
                Music.Bombilla();
        }

        /// <summary>
        /// Applies one hit to zona. Every hit sets the monitor face and plays the damage sound.
        /// While any shell remains, the hit goes to that zone's shell counter; otherwise it goes to
        /// the head.
        /// </summary>
        public void AvisaImpacto(int zona)
        {
            monitor.CambiaEstado(EstadoMonitorRobot.O_o);
            Music.DanaFinal();
            if (!tenemosCascaron)
            {
                vidasCabezaRobot--;
                CambiaEstadoBombilla();
                if (vidasCabezaRobot <= 0)
                {
                    if (robotMuertoHandler != null)
                        robotMuertoHandler(this, null);
                }

            }
            else
            {
                // On the 15th hit the piece's flag is cleared and a debris sprite starts at the
                // part's current position. The legs pass an extra true to the debris.
                arrayVidasCascaron[zona]--;

                if (arrayVidasCascaron[zona] <= 0)
                {
                    arrayPermisosPintarCascaron[zona] = false;
                    switch (zona)
                    {
                        case 0:
                            listaCorazasVivas.Add(new CorazaDestruida(cuadPapelPataIzq, posPataIzquierda, SpriteEffects.None, true));
                            break;
                        case 1:
                            listaCorazasVivas.Add(new CorazaDestruida(cuadPapelPataDrch, posPataDerecha, SpriteEffects.None, true));
                            break;
                        case 5:
                            listaCorazasVivas.Add(new CorazaDestruida(texCuerpoPapelIzq, posBaseGallina, SpriteEffects.None));
                            break;
                        case 6:
                            listaCorazasVivas.Add(new CorazaDestruida(texCuerpoPapelDrch, posBaseGallina, SpriteEffects.None));
                            break;
                        case 4:
                            listaCorazasVivas.Add(new CorazaDestruida(texCabezaPapel, posCabezaPapel, SpriteEffects.None));
                            break;
                        case 2:
                            listaCorazasVivas.Add(new CorazaDestruida(texBrazoPapel, posBrazoIzquierdo, SpriteEffects.None));
                            break;
                        case 3:
                            listaCorazasVivas.Add(new CorazaDestruida(texBrazoPapel, posBrazoDerecho, SpriteEffects.FlipHorizontally));
                            break;
                    }
                }

                // Every hit on a shell zone restarts that piece's shake from 0 ms, including hits
                // after the piece is gone.
                switch (zona)
                {
                    case 0:
                        incPataI = 0;
                        vibraPataIZQ = true;
                        break;
                    case 1:
                        incPataD = 0;
                        vibraPataDRC = true;
                        break;

                    case 2:
                        incBrazoI = 0;
                        vibraBrazoIZQ = true;
                        break;
                    case 3:
                        incBrazoD = 0;
                        vibraBrazoDRC = true;
                        break;

                    case 4:
                        incCabeza = 0;
                        VibraCabeza = true;
                        break;
                    case 5:
                        incPechoI = 0;
                        VibraPechoIZQ = true;
                        break;
                    case 6:
                        incPechoD = 0;
                        vibraPechoDRC = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Leg hit box for the attack, anchored at the left leg's top-left with a fixed 400x80
        /// size, so it moves with the drop and the climb.
        /// </summary>
        public Rectangle DameRecPatas()
        {
            return new Rectangle((int)posPataIzquierda.X, (int)posPataIzquierda.Y, 400, 80);
        }

        /// <summary>
        /// Leg attack states: Nomal is at rest and attached, Bajando is dropping and Subiendo is
        /// climbing back.
        /// </summary>
        enum EstadoPatas
        {
            Nomal,
            Bajando,
            Subiendo
        }

        /// <summary>
        /// Broken-ray timer, the current gap (100 ms shorter after each firing) and the firing
        /// count that alternates the two rays.
        /// </summary>
        int increaseRayosEstropeado = 0;
        int TiempoNuevoRayoEstropeado = 3000;
        int contadorRyos = 0;
        /// <summary>
        /// True while the legs are attached to the body and follow it.
        /// </summary>
        bool enchachaConPosGallina = true;

        /// <summary>
        /// Exposes the live array, so changes made through it directly affect drawing and the shell
        /// check.
        /// </summary>
        public bool[] ArrayPermisosPintarCascaron
        {
            get { return arrayPermisosPintarCascaron; }
            set { arrayPermisosPintarCascaron = value; }
        }

        /// <summary>
        /// Setting this moves the whole robot on the next Update, since every part is placed from
        /// it.
        /// </summary>
        public Vector2 PosBaseGallina
        {
            get { return posBaseGallina; }
            set { posBaseGallina = value; }
        }

        /// <summary>
        /// Rays are allowed only while the legs are at rest.
        /// </summary>
        public bool SePuedeLanzarRayos()
        {
            if (estadoPatas == EstadoPatas.Nomal) return true;
            else
                return false;
        }
    }
}

/*
 * Moves a chain of sprite segments that each trail a reference segment, plus two head variants, a
 * projectile and a life panel. Each segment keeps an offset `pos` relative to a reference
 * position. On a fixed tick it steps by `identificadorAltura` and is clamped to within `margen` of
 * its reference segment, raising `HeTopdaDameVuelta` whenever the horizontal clamp is reached.
 * `posApintar` is rebuilt on every Update and read by Draw, so Update must run before Draw each
 * frame. Subclasses call the base Update first and then layer their own frame animation and draw
 * offsets on top.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// A plain segment. Only the horizontal clamp raises the event; the vertical clamp is silent.
    /// </summary>
    public class CuelloDragon
    {
        /// <summary>
        /// Raised with this segment as sender and null args on every tick that ends with the
        /// segment on or past either horizontal limit.
        /// </summary>
        public event EventHandler HeTopdaDameVuelta;
        /// <summary>
        /// Offset from `posReferenciaDragon`, compared against the reference segment's offset of
        /// the same kind.
        /// </summary>
        protected Vector2 pos;
        /// <summary>
        /// Screen position: the offset plus the reference position, recomputed each Update.
        /// </summary>
        protected Vector2 posApintar = new Vector2();
        public Texture2D texCuello;
        public SpriteEffects espejo = SpriteEffects.None;
        /// <summary>
        /// Largest distance, per axis, that the offset may sit from the reference segment's offset.
        /// </summary>
        private int margen;
        /// <summary>
        /// Milliseconds gathered toward the next movement tick.
        /// </summary>
        private int increaseTiempoParaMover = 0;
        /// <summary>
        /// Used as the step size in pixels for each tick on each axis.
        /// </summary>
        private int identificadorAltura;
        /// <summary>
        /// Ticks per second. The threshold is 1000 / tasaMovSec in integer math: 8 gives 125 ms and
        /// 20 gives 50 ms.
        /// </summary>
        protected int tasaMovSec = 8;
        public CuelloDragon(Vector2 posInicial, Texture2D texCuello, int identificadorAltura)
        {
            pos = posInicial;
            this.texCuello = texCuello;
            pos = posInicial;
            margen = 10;
            this.identificadorAltura = identificadorAltura;
        }
        public virtual void Update(GameTime gameTime, CuelloDragon cuelloreferencia, int directrizMovimientoX, int directrizMovimientoY, Vector2 posReferenciaDragon)
        {
            // Milliseconds is only the millisecond component of the elapsed time, which matches
            // the whole elapsed time only for frames shorter than a second.
            increaseTiempoParaMover += gameTime.ElapsedGameTime.Milliseconds;
            if (increaseTiempoParaMover >= 1000 / tasaMovSec)
            {
                // Resetting to zero drops any overshoot. A 130 ms accumulation at the 125 ms
                // threshold loses 5 ms, so real ticks come slightly slower than tasaMovSec.
                increaseTiempoParaMover = 0;

                // With no reference segment the offset never changes, and only the screen position
                // below follows `posReferenciaDragon`.
                if (cuelloreferencia != null)
                {
                    switch (directrizMovimientoX)
                    {
                        // With no horizontal direction, the segment drifts back one step only when
                        // it is strictly outside the band. Reference at 30 with margen 10 and
                        // pos.X 45: 45 > 40, so pos.X drops by one step.
                        case 0:
                            if (pos.X > cuelloreferencia.pos.X + margen) pos.X -= identificadorAltura;
                            if (pos.X < cuelloreferencia.pos.X - margen) pos.X += identificadorAltura;

                            break;
                        // Direction 1 steps right and shows the sprite unflipped, -1 steps left
                        // and mirrors it; any other value leaves X alone.
                        case 1:
                            pos.X += identificadorAltura;
                            espejo = SpriteEffects.None;
                            break;
                        case -1:
                            pos.X -= identificadorAltura;
                            espejo = SpriteEffects.FlipHorizontally;
                            break;
                    }
                    // The vertical axis follows the same rules as X but never touches the
                    // mirroring.
                    switch (directrizMovimientoY)
                    {
                        case 0:
                            if (pos.Y > cuelloreferencia.pos.Y + margen) pos.Y -= identificadorAltura;
                            if (pos.Y < cuelloreferencia.pos.Y - margen) pos.Y += identificadorAltura;

                            break;
                        case 1:
                            pos.Y += identificadorAltura;

                            break;
                        case -1:
                            pos.Y -= identificadorAltura;

                            break;
                    }
                    // Uses >= so sitting exactly on the edge also counts. Reference 0 and pos.X 10
                    // keeps 10 and still raises the event, so it repeats on every tick spent at
                    // the limit.
                    if (pos.X >= cuelloreferencia.pos.X + margen)
                    {
                        pos.X = cuelloreferencia.pos.X + margen;
                        if (HeTopdaDameVuelta != null) HeTopdaDameVuelta(this, null);
                    }
                    if (pos.X <= cuelloreferencia.pos.X - margen)
                    {
                        pos.X = cuelloreferencia.pos.X - margen;
                        if (HeTopdaDameVuelta != null) HeTopdaDameVuelta(this, null);
                    }
                    // The vertical clamp keeps the same band without raising any event.
                    if (pos.Y >= cuelloreferencia.pos.Y + margen) pos.Y = cuelloreferencia.pos.Y + margen;
                    if (pos.Y <= cuelloreferencia.pos.Y - margen) pos.Y = cuelloreferencia.pos.Y - margen;
                }
            }

            // Runs every frame, outside the tick check, so the segment tracks the moving reference
            // smoothly between steps.
            posApintar = new Vector2(pos.X + posReferenciaDragon.X, pos.Y + posReferenciaDragon.Y);
        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texCuello, posApintar, Color.White);
        }
        public virtual void Draw(SpriteBatch spriteBatch, Vector2 posParaTuto)
        {
            // Takes the left quarter of the texture and draws it at half size. For a 400x100
            // texture the 100x100 source lands in a 50x50 box at `posParaTuto`.
            spriteBatch.Draw(texCuello, new Rectangle((int)posParaTuto.X, (int)posParaTuto.Y, texCuello.Width / 8, texCuello.Height / 2), new Rectangle(0, 0, texCuello.Width / 4, texCuello.Height), Color.White);

        }
    }
    /// <summary>
    /// A segment with an overlay layer for eyes, a timed fire frame for the base layer, and a
    /// random blink.
    /// </summary>
    public class CabezaCuelloLados : CuelloDragon
    {
        private const int limitecerrado = 500, TiempoBocaAbierta = 300;
        public Texture2D cuadOjos;
        /// <summary>
        /// The base layer starts on the first frame. `recApintar2` is shown after DamePosFuego, and
        /// Update returns to `recApintar1` after `limitecerrado` ms.
        /// </summary>
        private Rectangle recApintar = new Rectangle(0, 0, 152, 158);
        private Rectangle recApintar1 = new Rectangle(0, 0, 152, 158);
        private Rectangle recApintar2 = new Rectangle(152, 0, 152, 158);
        /// <summary>
        /// Eye layer frames from the `cuadOjos` sheet: `recApintarOjos2` shows while `abiertos` is
        /// false and after firing, `recApintarOjos1` otherwise.
        /// </summary>
        private Rectangle recApintarOjos = new Rectangle(456, 0, 152, 158);
        private Rectangle recApintarOjos1 = new Rectangle(456, 0, 152, 158);
        private Rectangle recApintarOjos2 = new Rectangle(608, 0, 152, 158);
        private int incresaeOjoAbrir = 0;
        private int incresaeOjocerrar = 0;
        private int limitenuevoPestaneo = 0;
        bool abiertos = true;
        Random rnd = new Random();
        private int increaseCierraBoca = 0;

        public CabezaCuelloLados(Vector2 posInicial, Texture2D texCuello, int identificadorAltura, Texture2D cuadOjos)
            : base(posInicial, texCuello, identificadorAltura)
        {
            this.cuadOjos = cuadOjos;
        }
        public override void Update(GameTime gameTime, CuelloDragon cuelloreferencia, int directrizMovimientoX, int directrizMovimientoY, Vector2 posReferecniaDragon)
        {
            base.Update(gameTime, cuelloreferencia, directrizMovimientoX, directrizMovimientoY, posReferecniaDragon);
            // Rectangle equality compares all four fields, so this detects the fire frame. The
            // timer only counts while that frame is shown.
            if (recApintar == recApintar2)
            {
                increaseCierraBoca += gameTime.ElapsedGameTime.Milliseconds;
                if (increaseCierraBoca >= limitecerrado)
                {
                    increaseCierraBoca = 0;
                    recApintar = recApintar1;
                }
            }
            if (abiertos)
            {
                incresaeOjocerrar += gameTime.ElapsedGameTime.Milliseconds;
                // A fresh limit in [1500, 5000) is drawn every frame, so each frame retests
                // against a new value. Once the count reaches 4999, the blink starts whatever
                // value is drawn.
                limitenuevoPestaneo = rnd.Next(1500, 5000);
                if (incresaeOjocerrar >= limitenuevoPestaneo)
                {
                    incresaeOjocerrar = 0;
                    abiertos = false;
                    recApintarOjos = recApintarOjos2;
                }
            }
            else
            {
                incresaeOjoAbrir += gameTime.ElapsedGameTime.Milliseconds;
                // The eyes hold `recApintarOjos2` for `limitecerrado` (500 ms) before returning to
                // `recApintarOjos1`.
                if (incresaeOjoAbrir >= limitecerrado)
                {
                    incresaeOjoAbrir = 0;
                    abiertos = true;
                    recApintarOjos = recApintarOjos1;
                }
            }




        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Both layers use the same shifted origin so the 152x158 frames line up. `espejo` is
            // not applied here.
            spriteBatch.Draw(texCuello, new Vector2(posApintar.X - 46, posApintar.Y - 59), recApintar, Color.White);
            spriteBatch.Draw(cuadOjos, new Vector2(posApintar.X - 46, posApintar.Y - 59), recApintarOjos, Color.White);
        }
        /// <summary>
        /// Switches to the fire frames as a side effect and returns the screen position plus (50,
        /// 105). It does not change `abiertos`. If the eyes were in the open state,
        /// `recApintarOjos2` stays until the next blink cycle finishes and restores
        /// `recApintarOjos1`.
        /// </summary>
        public Vector2 DamePosFuego()
        {
            recApintar = recApintar2;
            recApintarOjos = recApintarOjos2;
            return new Vector2(posApintar.X + 50, posApintar.Y + 50 + 55);
        }
    }
    /// <summary>
    /// A segment with a small state machine: a bobbing state and three states that toggle frames or
    /// a vertical draw offset every 250 ms.
    /// </summary>
    class CabezaCuelloCentro : CuelloDragon
    {
        /// <summary>
        /// Swaps between the two given frames. A current frame equal to neither is returned
        /// unchanged, which is why SospeCha first resets to `recSospechandoFrente`.
        /// </summary>
        Rectangle CambiaRecSospecha(Rectangle rec1, Rectangle rec2, Rectangle recAct)
        {
            if (recAct == rec1)
            {
                recAct = rec2;
            }
            else if (recAct == rec2)
            {
                recAct = rec1;
            }
            return recAct;
        }
        private Rectangle recAPintar = new Rectangle(0, 0, 168, 145);
        Rectangle recBailando = new Rectangle(168, 0, 168, 145);
        Rectangle recFrente = new Rectangle(0, 0, 168, 145);
        Rectangle recSospechandoFrente = new Rectangle(336, 0, 168, 145);
        Rectangle recSospechandoLado = new Rectangle(504, 0, 168, 145);
        int increaseSospecha = 0;
        int tasaCabezazosSospecha = 250;
        private enum EstadosCabezaCentro
        {
            Bailando, SopechandoCentro, SospechandoDerecha, SospechandoIZQ
        }
        private EstadosCabezaCentro estadoCabeza = EstadosCabezaCentro.Bailando;
        /// <summary>
        /// Vertical draw offset. In the centre state it toggles between -52 and -25; PonteNormal
        /// puts it back to -52.
        /// </summary>
        int desplamientoCabezazoSospechaenY = -52;
        private int desplamientoCabezazoSospechaenYNormal = -52;
        private int desplamientoCabezazoSospechaenYAbajo = -25;
        public CabezaCuelloCentro(Vector2 posInicial, Texture2D texCuello, int identificadorAltura)
            : base(posInicial, texCuello, identificadorAltura)
        {

        }
        public override void Update(GameTime gameTime, CuelloDragon cuelloreferencia, int directrizMovimientoX, int directrizMovimientoY, Vector2 posReferecniaDragon)
        {
            base.Update(gameTime, cuelloreferencia, directrizMovimientoX, directrizMovimientoY, posReferecniaDragon);
            // Runs after the base Update, so `posApintar` is already fresh and adjustments here
            // don't pile up across frames. A new `tasaMovSec` only affects the next base tick
            // check.
            switch (estadoCabeza)
            {
                case EstadosCabezaCentro.Bailando:
                    recAPintar = recBailando;
                    tasaMovSec = 20;
                    float posYAntigua = posApintar.Y;
                    // Adds cos(t·25.2) to Y, a bob of one pixel each way with a period of about
                    // 0.25 s.
                    posApintar.Y = (float)(Math.Cos(gameTime.TotalGameTime.TotalSeconds * 25.2) * 1 + posYAntigua);
                    break;
                case EstadosCabezaCentro.SopechandoCentro:
                    tasaMovSec = 8;
                    recAPintar = recSospechandoFrente;
                    increaseSospecha += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseSospecha >= tasaCabezazosSospecha)
                    {
                        increaseSospecha = 0;
                        // Toggles the draw offset, so the head jumps 27 pixels every 250 ms.
                        if (desplamientoCabezazoSospechaenY == desplamientoCabezazoSospechaenYNormal)
                        {
                            desplamientoCabezazoSospechaenY = desplamientoCabezazoSospechaenYAbajo;
                        }
                        else desplamientoCabezazoSospechaenY = desplamientoCabezazoSospechaenYNormal;
                    }
                    break;
                case EstadosCabezaCentro.SospechandoIZQ:
                    increaseSospecha += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseSospecha >= tasaCabezazosSospecha)
                    {
                        increaseSospecha = 0;
                        recAPintar = CambiaRecSospecha(recSospechandoFrente, recSospechandoLado, recAPintar);
                    }
                    // Set after the base Update, so it overrides any mirroring the horizontal
                    // direction chose this frame.
                    espejo = SpriteEffects.FlipHorizontally;
                    tasaMovSec = 8;
                    break;
                case EstadosCabezaCentro.SospechandoDerecha:
                    increaseSospecha += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseSospecha >= tasaCabezazosSospecha)
                    {
                        increaseSospecha = 0;
                        recAPintar = CambiaRecSospecha(recSospechandoFrente, recSospechandoLado, recAPintar);
                    }
                    espejo = SpriteEffects.None;
                    tasaMovSec = 8;
                    break;
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Applies `espejo` and the state-dependent vertical offset; rotation 0, scale 1, layer
            // depth 1.
            spriteBatch.Draw(texCuello, new Vector2(posApintar.X - 54, posApintar.Y + desplamientoCabezazoSospechaenY), recAPintar, Color.White, 0, Vector2.Zero, 1, espejo, 1);
        }
        /// <summary>
        /// Leaves the vertical offset as it is; PonteNormal also restores it.
        /// </summary>
        public void Baila()
        {
            estadoCabeza = EstadosCabezaCentro.Bailando;
        }
        /// <summary>
        /// Values other than -1, 0 and 1 still reset the frame but keep the current state.
        /// </summary>
        public void SospeCha(int donde)
        {
            recAPintar = recSospechandoFrente;
            switch (donde)
            {
                case -1:
                    estadoCabeza = EstadosCabezaCentro.SospechandoIZQ;
                    break;
                case 0:
                    estadoCabeza = EstadosCabezaCentro.SopechandoCentro;
                    break;
                case 1:
                    estadoCabeza = EstadosCabezaCentro.SospechandoDerecha;
                    break;
            }
        }
        public bool isBailando()
        {
            return estadoCabeza == EstadosCabezaCentro.Bailando;
        }
        public bool isSospechando()
        {
            return estadoCabeza != EstadosCabezaCentro.Bailando;
        }
        public void PonteNormal()
        {
            desplamientoCabezazoSospechaenY = desplamientoCabezazoSospechaenYNormal;
            estadoCabeza = EstadosCabezaCentro.Bailando;
        }

    }
    /// <summary>
    /// A boss projectile with its own 30x39 frame pair. It replaces the position the base set with
    /// one shifted by (-50, -50). Given DamePosFuego's result, it starts at the screen position
    /// plus (0, 55).
    /// </summary>
    public class DisparoDragon : FlechaBossMono
    {
        public DisparoDragon(Vector2 posDisparo, Texture2D texFlecha) : base(posDisparo, false, texFlecha)
        {
            pos = new Vector2(posDisparo.X - 50, posDisparo.Y - 50);
            recflechaApintar = new Rectangle(0, 0, 30, 39);
            recflechaApintar1 = new Rectangle(0, 0, 30, 39);
            recflechaApintar2 = new Rectangle(30, 0, 30, 39);
        }
    }
    /// <summary>
    /// A panel at a fixed offset from a reference point, with two coloured bands that encode the
    /// tens and units digits of a life value, plus two fixed black bands.
    /// </summary>
    public class Resistencia
    {
        public Microsoft.Xna.Framework.Graphics.Texture2D texResistencia;
        Vector2 posResistencia;
        /// <summary>
        /// Band offsets inside the panel; the rectangles below are moved to these offsets plus the
        /// panel position on each Update.
        /// </summary>
        Vector2 posReferenciaREC1 = new Vector2(16, 17);
        Vector2 posReferenciaREC2 = new Vector2(16 + 10, 17);
        Vector2 posReferenciaREC3 = new Vector2(20 + 16, 17);
        Vector2 posReferenciaREC4 = new Vector2(16 + 10 + 21, 17);
        Rectangle rec1 = new Rectangle(16, 17, 6, 11);
        Rectangle rec2 = new Rectangle(26, 17, 6, 11);
        Rectangle rec3 = new Rectangle(38, 17, 8, 11);
        Rectangle rec4 = new Rectangle(47, 17, 6, 11);
        Color colorRec1 = Color.Black;
        Color colorRec2 = Color.Black;
        public Resistencia(Microsoft.Xna.Framework.Graphics.Texture2D texResistencia)
        {
            this.texResistencia = texResistencia;

        }
        public void Update(Vector2 posReferencia, int vida)
        {
            // The panel sits at the reference plus (183, 180). Update must run before Draw and
            // RecColl, which otherwise use the zero start position.
            posResistencia = new Vector2(posReferencia.X + 183, posReferencia.Y + 180);
            rec1.X = (int)posReferenciaREC1.X + (int)posResistencia.X;
            rec1.Y = (int)posReferenciaREC1.Y + (int)posResistencia.Y;
            rec2.X = (int)posReferenciaREC2.X + (int)posResistencia.X;
            rec2.Y = (int)posReferenciaREC2.Y + (int)posResistencia.Y;
            rec3.X = (int)(posReferenciaREC3.X + posResistencia.X);
            rec3.Y = (int)(posReferenciaREC3.Y + posResistencia.Y);
            rec4.X = (int)(posReferenciaREC4.X + posResistencia.X);
            rec4.Y = (int)(posReferenciaREC4.Y + posResistencia.Y);

            CambiaColores(vida);

        }
        public void Draw(SpriteBatch sp)
        {
            // The bands are drawn before the panel texture, so the panel is layered over them;
            // each call stretches `Disfraces.texChivato` to fill its rectangle.
            sp.Draw(Disfraces.texChivato, rec1, colorRec1);
            sp.Draw(Disfraces.texChivato, rec2, colorRec2);
            sp.Draw(Disfraces.texChivato, rec3, Color.Black);
            sp.Draw(Disfraces.texChivato, rec4, Color.Black);
            sp.Draw(texResistencia, posResistencia, Color.White);

        }
        /// <summary>
        /// Draws only the panel at the given point, without the bands.
        /// </summary>
        public void Draw(SpriteBatch sp, Vector2 posParaTuto)
        {
            sp.Draw(texResistencia, posParaTuto, Color.White);

        }
        /// <summary>
        /// A vida of 47 gives units 7 and tens 40 / 10 = 4, so Yellow then Magenta. For 123 the
        /// tens digit is 12, which matches no case.
        /// </summary>
        void CambiaColores(int vida)
        {
            int unidades, decenas;
            int valor = vida;
            unidades = (int)valor % 10;
            decenas = valor - unidades;
            colorRec1 = DameColor(decenas / 10);
            colorRec2 = DameColor(unidades);
        }
        /// <summary>
        /// Negative digits become 0 (Black). C# remainder keeps the sign, so vida -15 gives -1 and
        /// -5, and both show as Black. Values above 9 return the default Color, which is
        /// transparent black.
        /// </summary>
        Color DameColor(int valor)
        {
            Color color = new Color();
            if (valor < 0) valor = 0;
            switch (valor)
            {
                case 0:
                    color = Color.Black;
                    break;
                case 1:
                    color = Color.SaddleBrown;
                    break;
                case 2:
                    color = Color.OrangeRed;
                    break;
                case 3:
                    color = Color.Orange;
                    break;
                case 4:
                    color = Color.Yellow;
                    break;
                case 5:
                    color = Color.Lime;
                    break;
                case 6:
                    color = Color.Blue;
                    break;
                case 7:
                    color = Color.Magenta;
                    break;
                case 8:
                    color = Color.Silver;
                    break;
                case 9:
                    color = Color.White;
                    break;
            }
            return color;
        }
        /// <summary>
        /// The 67x26 box sits at the panel position from the last Update.
        /// </summary>
        public Microsoft.Xna.Framework.Rectangle RecColl()
        {
            return new Rectangle((int)posResistencia.X, (int)posResistencia.Y, 67, 26);
        }


    }
}

/*
 * Falling reward the chicken can pick up, of one of four kinds chosen in the constructor from a
 * roll: POW, AMMO, a life or a statue. Update first runs a state machine on estadoPow (0 falling,
 * 1 blinking before it vanishes, 2 fading after PowCogido) and then a per-kind animation. Setting
 * tipo to -1 ends the reward, since Draw has no case to paint it. Draw also hides the sprite on
 * odd blink counts. Callers test recCol for collisions and call PowCogido on pickup, which plays
 * the kind's sound and starts the fade.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chicken_Origami_Invaders
{
    public class PowRecompensa
    {
        private const int anchoRedimensionado = 90;
        private const int altoRedimensionado = 60;

        private Texture2D texRecompensa;
        private Vector2 posPow;
        /// <summary>
        /// Horizontal source offsets in the sheet, one per animation step; POW runs 0,120,240,360
        /// and back again, while AMMO loops the four.
        /// </summary>
        private int[] arrayAnimaciones;
        private int[] arrayAnimacionAMMO = {0, 120, 240, 360 };
        private int[] arrayAnimacionPOW = {0, 120, 240, 360, 240, 120 };
        private int frameActual = 0;
        private int animacionesxSeg = 6;
        private float zoom = 0.7f;
        int estadoPow = 0;//0 moviendose, 1 esperando para desaparecer, 2 cogido.
        Random rnd = new Random();
        bool activo = true;
        int increaseDesaparecer = 0;

        int increaseFrames = 0;
        /// <summary>
        /// A blink happens once more than 1000/6 = 166 ms has built up; after 21 blinks the reward
        /// vanishes, so the wait lasts roughly 3.5 s.
        /// </summary>
        int parpadeosporSegundo = 6;
        int parpadeos = 0;
        int increaseDesvanecer = 0;
        /// <summary>
        /// Fade step threshold in ms, not a rate: a step runs once more than 9 ms have built up.
        /// </summary>
        int fpsDesvanecer = 9;
        float transparencia = 1f;
        int ParpadeosMaximos = 21;

        #region parte especifica Vida
        float zoomVida = 0.7f;
        float zommVida1 = 0.7f;
        float zoomVida2 = 0.5f;
        int increaseVida = 0;
        /// <summary>
        /// Current pulse period of the life icon, switched between the normal 250 ms while falling
        /// and 125 ms while waiting to vanish.
        /// </summary>
        int tiempoCambioTamanoVida = 250;
        int tiempoCambioTamanoVidaNormal = 250;
        int tiempoCambioTamanoVidaDesapareciendo = 125;
        #endregion

        #region Parte específica Estatuas
        int increaseDestelloNuevo = 0;
        int tiempoNuevoDestello = 300;
        List<Destello> listaDestellos = new List<Destello>();
        /// <summary>
        /// Alpha of the top statue layer, swept between 0 and 1 by ±0.08 each Update.
        /// </summary>
        float transparenciaEstatua1 = 0f;
        float incrTransparencia1 = 0.08f;
        #endregion

        private int tipo = 0;//0 Pow, 1 Ammo, 2 vida, 3Estatua
        int estadoOrigami;
        public int EstadoOrigami
        {
            get { return estadoOrigami; }
            set { estadoOrigami = value; }
        }

        bool desapareciendo = false;



        private Texture2D texEstatua1;
        private Texture2D texEstatua2;
        private Texture2D cuadDestellos;

        public int Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public PowRecompensa(Vector2 posIniPow, int tipoRecompensa, int estadoOrigami, Texture2D texAMMO, Texture2D texPOW, Texture2D texVida, Texture2D texEstatua1, Texture2D texEstatua2, Texture2D cuadDestellos)
        {
            estadoPow = 0;//Estado del POW, si esta bajando , su tiempo para cogerlo o ya cogido.
            this.estadoOrigami = estadoOrigami;
            posPow = posIniPow;
            // Roll ranges: 0-44 POW, 45-89 AMMO, 90-94 life, 95 up to 100 minus BoosesQHanSalido
            // statue, the remaining values below 100 POW or AMMO, and 100 or more statue. With
            // BoosesQHanSalido = 2, 95-97 give a statue, 98 a POW and 99 an AMMO.
            if (tipoRecompensa >= 0 && tipoRecompensa < 45)
            {
                tipo = 0;//POW
                texRecompensa = texPOW;
                arrayAnimaciones = arrayAnimacionPOW;
            }
            if (tipoRecompensa >= 45 && tipoRecompensa < 90)
            {
                tipo = 1;//AMMO
                texRecompensa = texAMMO;
                arrayAnimaciones = arrayAnimacionAMMO;
                // AMMO starts on a random frame taken from the shared Posiciones.random1.
                frameActual = Posiciones.random1.Next(0, arrayAnimacionAMMO.Length);
            }
            if (tipoRecompensa >= 90 && tipoRecompensa < 95)
            {
                Music.FX_CorazonPorNivel_x5();
                tipo = 2;//Vida
                // Life and statue leave arrayAnimaciones unset; their Update and Draw paths do not
                // read it.
                texRecompensa = texVida;
            }
            if (tipoRecompensa >= 95 && tipoRecompensa < 100-Posiciones.BoosesQHanSalido)
            {
                tipo = 3;//estatuas
                Music.CaeEstatua();
                this.texEstatua1 = texEstatua1;
                this.texEstatua2 = texEstatua2;
                // Statues draw from these two textures and the sparkle sheet instead of
                // texRecompensa.
                this.cuadDestellos = cuadDestellos;
            }
            if (tipoRecompensa >= 100-Posiciones.BoosesQHanSalido && tipoRecompensa < 100)
            {
                //Podemos randomizar entre POW y AMMO
                if (tipoRecompensa % 2 == 0)
                {
                    tipo = 0;//POW
                    texRecompensa = texPOW;
                    arrayAnimaciones = arrayAnimacionPOW;
                }
                else
                {
                    tipo = 1;//AMMO
                    texRecompensa = texAMMO;
                    arrayAnimaciones = arrayAnimacionAMMO;
                    frameActual = Posiciones.random1.Next(0, arrayAnimacionAMMO.Length);
                }

            }
            if (tipoRecompensa >= 100)
            {
                tipo = 3;//estatuas
                Music.CaeEstatua();
                this.texEstatua1 = texEstatua1;
                this.texEstatua2 = texEstatua2;
                this.cuadDestellos = cuadDestellos;
            }
        }

        //establece si debe desapareceer
        //- de la posición del pow.
        //- si el gallina ha recogido el pow.

        public void Update(GameTime gameTime)
        {
            switch(estadoPow)
            {
                case 0:
                    ActualizaTransparenciaEstatua1();
                    tiempoCambioTamanoVida = tiempoCambioTamanoVidaNormal;
                    // Moves down a fixed amount per Update, regardless of elapsed time, until it
                    // passes posTopeBonusPow.
                    posPow.Y += Posiciones.velocidadBajadaBonusPow;
                    if (posPow.Y > Posiciones.posTopeBonusPow)
                    {
                        estadoPow = 1;
                    }

                    break;
                case 1://esperando a que desaparezca en función del tiempo DesapareceTime.
                    ActualizaTransparenciaEstatua1();
                    tiempoCambioTamanoVida = tiempoCambioTamanoVidaDesapareciendo;
                    increaseDesaparecer += gameTime.ElapsedGameTime.Milliseconds;
                    // Each blink increments parpadeos, which Draw uses to hide odd counts; at 21,
                    // tipo becomes -1 and the reward stops drawing.
                    if (increaseDesaparecer > 1000/parpadeosporSegundo)
                    {
                        parpadeos++;
                        increaseDesaparecer = 0;
                        if (parpadeos >= ParpadeosMaximos)
                        {
                            tipo = -1;//desapareciendo
                        }
                    }
                    break;
                case 2://desapareciendo por cogerlo
                    // The statue's top layer follows the shared alpha, so both layers fade
                    // together.
                    transparenciaEstatua1 = transparencia;
                    increaseDesvanecer += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseDesvanecer > fpsDesvanecer)
                    {
                        increaseDesvanecer = 0;
                        // Each step lowers alpha by 0.015 and raises zoom by 0.008; from 1, alpha
                        // takes 67 steps to reach zero, leaving zoom near 0.7 + 67 × 0.008 ≈ 1.24.
                        transparencia -= 0.015f;
                        zoom += 0.008f;
                        if (transparencia <= 0)
                            tipo = -1;
                    }
                    // The life icon is drawn with zoomVida, so it is given the growing fade zoom.
                    zoomVida = zoom;
                    break;
            }

            switch (tipo)
            {
                case 1://ammo
                    // AMMO freezes on its frame once picked up, while POW keeps cycling.
                    if (estadoPow != 2)
                    {
                        increaseFrames += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseFrames >= 1000 / animacionesxSeg)
                        {
                            increaseFrames = 0;
                            frameActual++;
                            if (frameActual >= arrayAnimaciones.Length)
                                frameActual = 0;
                        }
                    }
                    break;
                case 0://pow
                    increaseFrames += gameTime.ElapsedGameTime.Milliseconds;
                    if (increaseFrames >= 1000 / animacionesxSeg)
                    {
                        increaseFrames = 0;
                        frameActual++;
                        if (frameActual >= arrayAnimaciones.Length)
                            frameActual = 0;
                    }

                    break;
                case 2://Vida
                    increaseVida+= gameTime.ElapsedGameTime.Milliseconds;
                    // Toggles the life icon between 0.7 and 0.5 scale each period, giving a pulse
                    // that runs faster while it waits to vanish.
                    if (increaseVida > tiempoCambioTamanoVida)
                    {
                        increaseVida = 0;
                        if (zoomVida == zommVida1)
                            zoomVida = zoomVida2;
                        else
                            zoomVida = zommVida1;
                    }
                    break;
                case 3://Estatua
                    if (estadoPow != 2)
                    {
                        increaseDestelloNuevo += gameTime.ElapsedGameTime.Milliseconds;
                        if (increaseDestelloNuevo > tiempoNuevoDestello)
                        {
                            increaseDestelloNuevo = 0;
                            // Random.Next excludes its upper bound, so sparkles land in [X-25,
                            // X+15) by [Y-25, Y+15) around the reward.
                            listaDestellos.Add(new Destello(new Vector2(rnd.Next((int)(posPow.X - 25), (int)(posPow.X + 15)), rnd.Next((int)(posPow.Y - 25), (int)(posPow.Y + 15)))));
                        }
                    }               
                    break;

            }
            // Sparkles are updated for every kind, but only statues add them; dead ones stay in
            // the list and are skipped.
            foreach (Destello destello in listaDestellos)
            {
                if (destello.vivo)
                {
                    destello.Update(gameTime); 
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Even blink counts draw and odd ones hide; the count is 0 while falling, and
            // PowCogido sets it to 2 so the fade stays visible.
            if (parpadeos % 2 == 0)
            {


                switch (tipo)
                {
                    case 0://pow
                    case 1://ammo
                        // The source cell is 120 wide (90 + 30) by 90 high at the current offset;
                        // the origin x is one eighth of the whole texture width.
                        spriteBatch.Draw(texRecompensa, posPow, new Rectangle(arrayAnimaciones[frameActual], 0, anchoRedimensionado + 30, anchoRedimensionado), new Color(Color.White.R, Color.White.G, Color.White.B, transparencia), 0f, new Vector2(texRecompensa.Width / 8, texRecompensa.Height / 2), zoom, SpriteEffects.None, 1);
                        break;
                    case 2://vida
                        spriteBatch.Draw(texRecompensa, posPow, null, new Color(Color.White.R, Color.White.G, Color.White.B, transparencia), 0, new Vector2(texRecompensa.Width / 2, texRecompensa.Height / 2), zoomVida, SpriteEffects.None, 0);
                        break;
                    case 3://estatua
                        // The bottom statue layer uses the shared fade alpha and the top one the
                        // pulsing alpha; both are centred using texEstatua1's size.
                        spriteBatch.Draw(texEstatua2, posPow, null, new Color(Color.White.R, Color.White.G, Color.White.B, transparencia), 0, new Vector2(texEstatua1.Width / 2, texEstatua1.Height / 2), zoom, SpriteEffects.None, 0);
                        spriteBatch.Draw(texEstatua1, posPow, null, new Color(Color.White.R, Color.White.G, Color.White.B, transparenciaEstatua1), 0, new Vector2(texEstatua1.Width / 2, texEstatua1.Height / 2), zoom, SpriteEffects.None, 0);
                        foreach (Destello destello in listaDestellos)
                        {
                            if (destello.vivo)
                            {
                                destello.Draw(spriteBatch, cuadDestellos); 
                            }
                        }
                        break;
                }
            }
        }

        private void ActualizaTransparenciaEstatua1()
        {
            transparenciaEstatua1 += incrTransparencia1;
            // Bounces: on passing 1 or 0 the value is clamped and the step reverses, so a sweep
            // from 0 to 1 takes 13 Updates.
            if (transparenciaEstatua1 > 1)
            {
                transparenciaEstatua1 = 1f;
                incrTransparencia1 = incrTransparencia1 * -1;
            }
            if (transparenciaEstatua1 < 0)
            {
                transparenciaEstatua1 = 0f;
                incrTransparencia1 = incrTransparencia1 * -1;
            }
        }

        public Rectangle recCol()
        {
            // Collision box of 90x60 with its top-left at posPow; after pickup it is empty, so no
            // further collision is found.
            if (estadoPow != 2)
                return new Rectangle((int)posPow.X, (int)posPow.Y, anchoRedimensionado, altoRedimensionado);
            else
                return Rectangle.Empty;
        }

        public bool Vivo()
        {
            return estadoPow != -1;
        }

        public int GetFrameActualAmmo()
        {
            // Returns the frame only if it is valid for the four-entry AMMO list, otherwise 0; a
            // POW on step 4 or 5 therefore reports 0.
            int DevolverFrame = 0;
            if (frameActual >= arrayAnimacionAMMO.Length)
                DevolverFrame = 0;
            else
                DevolverFrame = frameActual;
            return DevolverFrame;
        }

        public void PowCogido()
        {
            switch(tipo)
            {
                case 0:
                    Music.CogidoPow();
                    break;
                case 1:
                    Music.CogidoAMMO();
                    break;
                case 2:
                    Music.ParaCorazon();
                        break;
                case 3:
                    Music.ParaCaidaEstatua();
                    Music.EstatuaCogida();
                    // Statues also notify the on-screen warning with a count of 1.
                    AvisosGUIFlechasTexto.AvisaEstatuas(1);
                    break;

            }
            // Switches Update to the fade state for any kind; setting parpadeos to 2 keeps it
            // drawn during the fade.
            estadoPow = 2;
            parpadeos = 2;
        }

        internal Vector2 DamePos()
        {
            return posPow;
        }
    }

    class Destello
    {
        Vector2 pos;
        int increase = 0;
        int fps = 10;
        int frame = 0;
        public bool vivo=true;

        public Destello(Vector2 pos)
            {
                this.pos = pos;
            }

        public void Update(GameTime gameTime)
        {
            increase += gameTime.ElapsedGameTime.Milliseconds;
            // Sparkle frames advance every 100 ms; after the third frame the sparkle dies, so it
            // shows frames 0 to 2 for about 300 ms.
            if (increase >= 1000/fps)
            {
                increase = 0;
                frame++;
                if (frame > 2)
                    vivo = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch,Texture2D cuad)
        {
            // Each frame is a 20x20 cell placed side by side along the top of the sheet.
            spriteBatch.Draw(cuad, pos, new Rectangle(20 * frame, 0, 20, 20), Color.White);
        }

    }

}

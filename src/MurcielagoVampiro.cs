using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chicken_Origami_Invaders
{
    public class MurcielagoVampiro
    {
        Texture2D texMurcielago;

        /// <summary>
        /// Phase offset in radians added to the circle angle, so bats built with different types
        /// sit at different points of the same circle.
        /// </summary>
        double anguloExtra;
        /// <summary>
        /// Recomputed on every Update, so the constructor's value only matters before the first
        /// Update.
        /// </summary>
        Vector2 posCircular = new Vector2(); //para girar en círculo
        /// <summary>
        /// In Circulo this copies posCircular; in every other state it moves step by step from its
        /// previous value.
        /// </summary>
        Vector2 posAPintar;
        int radio = 240;

        float velocidadGiro = 1.5f;
        EstadoMurcielago estadoMurcielago = EstadoMurcielago.Circulo; //empieza dando vueltas

        Rectangle recCabeza = new Rectangle(0, 0, 140, 100);
        Rectangle recCabezaSopla = new Rectangle(280, 0, 140, 100);
        Rectangle recCabezaAlterna = new Rectangle(0, 0, 140, 100);
        Rectangle recCabeza1 = new Rectangle(0, 0, 140, 100);
        Rectangle recCabeza2 = new Rectangle(140, 0, 140, 100);
        Rectangle recCuerpo = new Rectangle(0, 100, 140, 100);
        Rectangle recCuerpo1 = new Rectangle(0, 100, 140, 100);
        Rectangle recCuerpo2 = new Rectangle(140, 100, 140, 100);
        /// <summary>
        /// Milliseconds since the last frame flip; the threshold is 1000 / 6 = 166 by integer
        /// division, so frames flip about six times a second.
        /// </summary>
        int incresaeAltenancia = 0;
        int tasaAlternancias = 6;


        SpriteEffects espejo = SpriteEffects.None;

        public MurcielagoVampiro(Texture2D texMurcielago, Vector2 posRef, int tipoVamp)
        {
            this.texMurcielago = texMurcielago;
            switch (tipoVamp)
            {
                // A tipoVamp outside 1 to 5 leaves anguloExtra at zero.
                case 1: posCircular = new Vector2(posRef.X - radio, posRef.Y); anguloExtra = 0.0000; break;
                case 2: posCircular = new Vector2(posRef.X + radio, posRef.Y); anguloExtra = 1.2566; break;
                case 3: posCircular = new Vector2(posRef.X, posRef.Y - radio); anguloExtra = 2.5232; break;
                case 4: posCircular = new Vector2(posRef.X, posRef.Y + radio); anguloExtra = 3.7698; break;
                case 5: posCircular = new Vector2(posRef.X, posRef.Y + radio); anguloExtra = 5.0264; break;
            }
        }
        public void AporLaGallina()
        {
            estadoMurcielago = EstadoMurcielago.ArremeteEnLaOscuridad;
        }

        public void Update(GameTime gameTime, Vector2 posActualCentroRata,SpriteEffects espejoVamp)
        {
            // Angle is seconds * 1.5 + offset; at 2 s for type 1 the angle is 3 rad, so X ≈ -237.6
            // + centre X.
            posCircular.X = (float)(Math.Cos(gameTime.TotalGameTime.TotalSeconds * velocidadGiro + anguloExtra) * radio + posActualCentroRata.X);
            posCircular.Y = (float)(Math.Sin(gameTime.TotalGameTime.TotalSeconds * velocidadGiro + anguloExtra) * radio + posActualCentroRata.Y);

            espejo = espejoVamp; //el espejo será el de la rata
            if (espejo == SpriteEffects.None)
            {
                // The blowing head shows only while the circle point is 20 to 50 pixels above the
                // centre and on the side given by the mirroring; outside that band the head
                // returns to the alternating frame, whatever the state.
                if (posCircular.Y > posActualCentroRata.Y - 50 && posCircular.Y < posActualCentroRata.Y - 20 && posCircular.X > posActualCentroRata.X)
                {
                    // In other states the head keeps whatever frame it last had inside the band.
                    if (estadoMurcielago == EstadoMurcielago.Circulo) recCabeza = recCabezaSopla; //cambia de estado cuando está arriba del centro de la rata
                }
                else recCabeza = recCabezaAlterna;
            } //dependiendo de espejo ataca a un lado u otro
            else
            {
                if (posCircular.Y > posActualCentroRata.Y - 50 && posCircular.Y < posActualCentroRata.Y - 20 && posCircular.X < posActualCentroRata.X)
                {
                    if (estadoMurcielago == EstadoMurcielago.Circulo) recCabeza = recCabezaSopla; //cambia de estado cuando está arriba del centro de la rata
                }
                else recCabeza = recCabezaAlterna;
            }

            #region alterna Anim
            // The counter is reset to zero rather than reduced, so time past the threshold is
            // dropped.
            incresaeAltenancia += gameTime.ElapsedGameTime.Milliseconds;
            if (incresaeAltenancia > 1000 / tasaAlternancias)
            {
                incresaeAltenancia = 0;
                if (recCuerpo == recCuerpo1) //compruebo
                {
                    recCuerpo = recCuerpo2;
                    recCabezaAlterna = recCabeza2;
                }
                else
                {
                    recCuerpo = recCuerpo1;
                    recCabezaAlterna = recCabeza1;
                }
            }
            #endregion

            switch (estadoMurcielago)
            {
                case EstadoMurcielago.Circulo:
                    posAPintar = posCircular;
                    break;
                case EstadoMurcielago.Atacando:
                    // Dives 10 pixels per update until Y reaches 700, then starts returning.
                    posAPintar.Y += 10;
                    if (posAPintar.Y >= 700)
                    {
                        estadoMurcielago = EstadoMurcielago.Volviendo;
                    }
                    break;
                case EstadoMurcielago.Volviendo:
                    // Moves one pixel per axis per update toward the point radio below the centre;
                    // it rejoins the circle only when the small squares overlap, which needs the
                    // orbiting circle point to pass nearby.
                    if (posAPintar.X < posActualCentroRata.X ) posAPintar.X += 1;
                    if (posAPintar.X > posActualCentroRata.X) posAPintar.X -= 1;
                    if (posAPintar.Y > posActualCentroRata.Y + radio) posAPintar.Y -= 1;
                    if (posAPintar.Y < posActualCentroRata.Y + radio) posAPintar.Y += 1;
                    
                    if (MiniRecPosAPintar().Intersects( MiniRecPosCircular()))
                        estadoMurcielago = EstadoMurcielago.Circulo;
                    break;
                case EstadoMurcielago.ArremeteEnLaOscuridad:
                    // Moves one pixel per axis per update toward the hen; this class never leaves
                    // this state on its own.
                    if (Posiciones.PosStaticGallina.X < posAPintar.X) posAPintar.X -= 1;
                    if (Posiciones.PosStaticGallina.X > posAPintar.X) posAPintar.X += 1;
                    if (Posiciones.PosStaticGallina.Y < posAPintar.Y) posAPintar.Y -= 1;
                    if (Posiciones.PosStaticGallina.Y > posAPintar.Y) posAPintar.Y += 1;
                    break;
                case EstadoMurcielago.Fin:
                    // Rises 10 pixels per update with no limit.
                    posAPintar.Y -= 10;
                    break;
               
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            
                // The body and head share one top-left corner; only the head is mirrored.
                spriteBatch.Draw(texMurcielago, posAPintar, recCuerpo, Color.White);
                spriteBatch.Draw(texMurcielago, posAPintar, recCabeza, Color.White, 0f, new Vector2(), 1f, espejo, 1f);
           
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 posParaTuto)
        {
            // The origin is half of the whole texture, not of one frame, and the scale is 0.6.
            spriteBatch.Draw(texMurcielago, posParaTuto, recCuerpo, Color.White, 0f, new Vector2(texMurcielago.Width/2, texMurcielago.Height/2), 0.6f, SpriteEffects.None, 0f);
            spriteBatch.Draw(texMurcielago, posParaTuto, recCabeza, Color.White, 0f, new Vector2(texMurcielago.Width/2, texMurcielago.Height/2), 0.6f, espejo, 0f);

        }
        public Rectangle recColl()
        {
            // Same size as one animation frame.
            return new Rectangle((int)posAPintar.X, (int)posAPintar.Y, 140, 100);
        }

        /// <summary>
        /// Only a circling bat starts an attack and plays the sound; later calls during the dive do
        /// nothing.
        /// </summary>
        public void MiraSiAtaca()
        {
            if (estadoMurcielago == EstadoMurcielago.Circulo)
            {
                estadoMurcielago = EstadoMurcielago.Atacando;
                Music.VampiroAtaca();
                

            }

        }

        public bool isCirculos()
        {
            if (estadoMurcielago == EstadoMurcielago.Circulo) return true;
            else return false;
        }
        enum EstadoMurcielago
        {
            Circulo, Atacando, Volviendo, ArremeteEnLaOscuridad, Fin
        }

        Rectangle MiniRecPosAPintar()
        {
            // A 10 x 10 square centred in the 140 x 100 frame; comparing two of these tests
            // whether the bats' centres are near.
            return new Rectangle((int)posAPintar.X + 65, (int)posAPintar.Y + 45, 10, 10);
        }

        Rectangle MiniRecPosCircular()
        {
            return new Rectangle((int)posCircular.X + 65, (int)posCircular.Y + 45, 10, 10);
        }

        public void PintaOjosSombra(SpriteBatch spriteBatch)
        {
            // The eyes and shadow frame sits 200 pixels below the current head frame in the
            // texture.
            spriteBatch.Draw(texMurcielago, posAPintar, new Rectangle(recCabeza.X, recCabeza.Y +200, 140, 100), Color.White, 0f, new Vector2(), 1f, espejo, 1f);
        }

        public void TodosParaAtras()
        {
            // Forces the return whatever the current state.
            estadoMurcielago = EstadoMurcielago.Volviendo;
        }

        internal void Alcarajo()
        {
            estadoMurcielago = EstadoMurcielago.Fin;
        }
    }
}

/*
 * Builds and animates the layered game background. A sky image fills the screen, four clouds drift
 * right on their own timers, and two rows of four scrolling pieces sit in front. LoadContent loads
 * every texture and creates the pieces with fixed start positions, filling the fondo and
 * fondoScroll2 lists. Update advances the cloud timers and then each piece in both lists. Draw
 * paints sky, clouds and the second-row pieces in one batch, then ends it before asking the town
 * pieces to draw. Nothing can be drawn until LoadContent has run, since the textures stay null
 * until then.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chicken_Origami_Invaders
{
    public class FondoEscenario
    {
        //TEXTURAS
        Texture2D texturaCielo, texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
            texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4, texturaJardinFlores1, texturaJardinFlores2,
            texturaJardinFlores3, texturaJardinFlores4, texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3,
            texturaChaletModerno4, texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2, texturafondo1TZ2, texturafondo2TZ2,
            texturafondo3TZ2, texturafondo4TZ2;

        /// <summary>
        /// These fields hold the same objects that are added to the lists below. Update and Draw
        /// only reach the pieces through the lists.
        /// </summary>
        FondoTrozo f1 , f2 , f3 , f4;
        FondoTrozoScroll2 f1Scroll2, f2Scroll2, f3Scroll2, f4Scroll2;

        // para indicarle al FondoEscenario que estado tienen las patas del player
        public int indicadorEstadoPatasFONDO = 3;

        //Lista de fondos del game
        public List<FondoTrozo> fondo = new List<FondoTrozo>();
        public List<FondoTrozoScroll2> fondoScroll2 = new List<FondoTrozoScroll2>();

        //pasamos las posiciones de cada trozo del fondo
        Vector2 pos1Fondo = new Vector2(0 + 780, 0);
        /// <summary>
        /// The four starting X values are 500 px apart, running from 780 down to -720. The town row
        /// and the second row both receive the same set. Vector2 is a struct, so each constructor
        /// gets its own copy.
        /// </summary>
        Vector2 pos2Fondo = new Vector2(0 + 280, 0);
        Vector2 pos3Fondo = new Vector2(0 - 220, 0);
        Vector2 pos4Fondo = new Vector2(0 - 720, 0);

        //Velocidad de los fondos
        public int seleccVelocidadFondo1 = 10;

        // fondo Ciudad
        Texture2D texNube1, texNube2, texNube3;
        /// <summary>
        /// Cloud 4 starts at -650, off the left edge, so it first enters from the left.
        /// </summary>
        Vector2 posNube1 = new Vector2(0 + 0, 0 - 50), posNube2 = new Vector2(0 + 780, 0 + 150), posNube3 = new Vector2(0 + 300, 0 + 180), posNube4 = new Vector2(0 - 650, 0 + 50);
        /// <summary>
        /// Each timer gathers elapsed milliseconds for one cloud. Clouds 1 and 4 share delayNube1
        /// and therefore always move together.
        /// </summary>
        int delayNube2 = 0, delayNube1 = 0, delayNube3 = 0;

        /// CONSTRUCTOR

        public FondoEscenario()
        {
        }

        /// MÉTODOS

        public void LoadContent(Game game)
        {
            //Fondo Pueblo
            texturaCasa1 = game.Content.Load<Texture2D>("Fondos/level1/casa1");
            texturaCasa2 = game.Content.Load<Texture2D>("Fondos/level1/casa2");
            texturaCasa3 = game.Content.Load<Texture2D>("Fondos/level1/casa3");
            texturaCasa4 = game.Content.Load<Texture2D>("Fondos/level1/casa4");

            texturaBloques1 = game.Content.Load<Texture2D>("Fondos/level1/bloques1");
            texturaBloques2 = game.Content.Load<Texture2D>("Fondos/level1/bloques2");
            texturaBloques3 = game.Content.Load<Texture2D>("Fondos/level1/bloques3");
            texturaBloques4 = game.Content.Load<Texture2D>("Fondos/level1/bloques4");

            texturaJardinFlores1 = game.Content.Load<Texture2D>("Fondos/level1/jardinFlores1");
            texturaJardinFlores2 = game.Content.Load<Texture2D>("Fondos/level1/jardinFlores2");
            texturaJardinFlores3 = game.Content.Load<Texture2D>("Fondos/level1/jardinFlores3");
            texturaJardinFlores4 = game.Content.Load<Texture2D>("Fondos/level1/jardinFlores");

            texturaChaletModerno1 = game.Content.Load<Texture2D>("Fondos/level1/chaletmoderno1");
            texturaChaletModerno2 = game.Content.Load<Texture2D>("Fondos/level1/chaletmoderno2");
            texturaChaletModerno3 = game.Content.Load<Texture2D>("Fondos/level1/chaletmoderno3");
            texturaChaletModerno4 = game.Content.Load<Texture2D>("Fondos/level1/chaletmoderno4");

            texturaEdificio1 = game.Content.Load<Texture2D>("Fondos/level1/edificio1");
            texturaEdificio2 = game.Content.Load<Texture2D>("Fondos/level1/edificio2");

            texturaTienda1 = game.Content.Load<Texture2D>("Fondos/level1/tienda");
            texturaTienda2 = game.Content.Load<Texture2D>("Fondos/level1/tienda2");

            //FONDO TORRES EN ESCENARIO 2
            texturafondo1TZ2 = game.Content.Load<Texture2D>("Fondos/level1/Scroll2/fondo1");
            texturafondo2TZ2 = game.Content.Load<Texture2D>("Fondos/level1/Scroll2/fondo2");
            texturafondo3TZ2 = game.Content.Load<Texture2D>("Fondos/level1/Scroll2/fondo3");
            texturafondo4TZ2 = game.Content.Load<Texture2D>("Fondos/level1/Scroll2/fondo4");

            //Fondo Cielo
            texturaCielo = game.Content.Load<Texture2D>("Fondos/level1/Cielo/Fondocielo");
            texNube1 = game.Content.Load<Texture2D>("Fondos/level1/Nubes/redondas3");
            texNube2 = game.Content.Load<Texture2D>("Fondos/level1/Nubes/redondas1");
            texNube3 = game.Content.Load<Texture2D>("Fondos/level1/Nubes/redondas2");

            //Instanciamos los fondos
            f1 = new FondoTrozo(texturaCasa1, texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
                texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4, texturaJardinFlores1, texturaJardinFlores2,
               texturaJardinFlores3, texturaJardinFlores4, texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3,
               texturaChaletModerno4, texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2, 
                pos1Fondo, 8, seleccVelocidadFondo1, false);
            // seleccVelocidadFondo1 is only read here, while the pieces are being built. An int is
            // passed by value, so changing the field later does not reach pieces that already
            // exist.
            fondo.Add(f1);

            f2 = new FondoTrozo(texturaCasa1, texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
                texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4, texturaJardinFlores1, texturaJardinFlores2,
               texturaJardinFlores3, texturaJardinFlores4, texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3,
               texturaChaletModerno4, texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2,
               pos2Fondo, 11, seleccVelocidadFondo1, false);
            fondo.Add(f2);

            f3 = new FondoTrozo(texturaCasa1, texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
                texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4, texturaJardinFlores1, texturaJardinFlores2,
               texturaJardinFlores3, texturaJardinFlores4, texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3,
               texturaChaletModerno4, texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2,
               pos3Fondo, 4, seleccVelocidadFondo1, false);
            fondo.Add(f3);

            f4 = new FondoTrozo(texturaCasa1, texturaCasa1, texturaCasa2, texturaCasa3, texturaCasa4,
                texturaBloques1, texturaBloques2, texturaBloques3, texturaBloques4, texturaJardinFlores1, texturaJardinFlores2,
               texturaJardinFlores3, texturaJardinFlores4, texturaChaletModerno1, texturaChaletModerno2, texturaChaletModerno3,
               texturaChaletModerno4, texturaEdificio1, texturaEdificio2, texturaTienda1, texturaTienda2,
               pos4Fondo, 19, seleccVelocidadFondo1, false);
            fondo.Add(f4);

            //ESCENARIO 2

            f1Scroll2 = new FondoTrozoScroll2(texturafondo1TZ2, texturafondo1TZ2, texturafondo2TZ2, texturafondo3TZ2, texturafondo4TZ2, pos1Fondo, 1, 4);
            fondoScroll2.Add(f1Scroll2);

            f2Scroll2 = new FondoTrozoScroll2(texturafondo1TZ2, texturafondo1TZ2, texturafondo2TZ2, texturafondo3TZ2, texturafondo4TZ2, pos2Fondo, 2, 4);
            fondoScroll2.Add(f2Scroll2);

            f3Scroll2 = new FondoTrozoScroll2(texturafondo1TZ2, texturafondo1TZ2, texturafondo2TZ2, texturafondo3TZ2, texturafondo4TZ2, pos3Fondo, 3, 4);
            fondoScroll2.Add(f3Scroll2);

            f4Scroll2 = new FondoTrozoScroll2(texturafondo1TZ2, texturafondo1TZ2, texturafondo2TZ2, texturafondo3TZ2, texturafondo4TZ2, pos4Fondo, 7, 4);
            fondoScroll2.Add(f4Scroll2);
        }

        /// UPDATE ///

        public void Update(GameTime gameTime)
        {
            //CIELO
            delayNube1 += gameTime.ElapsedGameTime.Milliseconds;
            // After 350 ms have built up, clouds 1 and 4 move 1 px right, which is roughly 2.9 px
            // per second. Resetting to 0 discards the extra time, so a slow frame still moves them
            // only one pixel.
            if (delayNube1 >= 350)
            {
                posNube1.X += 1;
                // Subtracting 1800 sends a cloud that reached 1300 back to -500. That is beyond
                // the left edge, so it slides back in from the left.
                if (posNube1.X >= 1300) posNube1.X -= (1280 + 520);
                posNube4.X += 1;
                if (posNube4.X >= 1300) posNube4.X -= (1280 + 520);
                delayNube1 = 0;
            }

            delayNube2 += gameTime.ElapsedGameTime.Milliseconds;
            if (delayNube2 >= 600)
            {
                posNube2.X += 1;
                // Cloud 2 wraps later, at 1400, and lands at -400.
                if (posNube2.X >= 1400) posNube2.X -= (1280 + 520);
                delayNube2 = 0;
            }

            delayNube3 += gameTime.ElapsedGameTime.Milliseconds;
            // Cloud 3 is the slowest, moving 1 px per second. It is also drawn smallest and first,
            // so the smaller clouds sit behind and drift more slowly.
            if (delayNube3 >= 1000)
            {
                posNube3.X += 1;
                if (posNube3.X >= 1300) posNube3.X -= (1280 + 520);
                delayNube3 = 0;
            }

            //FONDO PUEBLO
            foreach (FondoTrozo unFondo in fondo)
                unFondo.UpdateTrozoFondo(gameTime);

            //ESCENARIO 2 CON SCROLL 2
            foreach (FondoTrozoScroll2 unFondo in fondoScroll2)
                unFondo.UpdateTrozoFondo2(gameTime);
        }

        /// DRAW ///

        public void Draw(SpriteBatch spriteBatch)
        {
            // Begin with no arguments uses deferred sorting. That means the layer depth of 1
            // passed below has no effect. Draw order alone decides what is in front: sky, then
            // clouds, then the second-row pieces.
            spriteBatch.Begin();
            //CIELO
            spriteBatch.Draw(texturaCielo, new Rectangle(0, 0, 1280, 720), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
            spriteBatch.Draw(texNube3, posNube3, null, Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
            spriteBatch.Draw(texNube2, posNube2, null, Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 1);
            spriteBatch.Draw(texNube1, posNube1, Color.White);
            // Cloud 4 reuses the cloud 1 texture. It is mirrored and scaled to 0.9 so it does not
            // look like a copy.
            spriteBatch.Draw(texNube1, posNube4, null, Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.FlipHorizontally, 1);
            
            //ESCENARIO 2
            foreach (FondoTrozoScroll2 unFondo in fondoScroll2)
                unFondo.DrawScroll2(spriteBatch);
            
            // The town pieces are drawn after this End, outside this batch. Any drawing they do
            // therefore happens in a batch they open themselves and lands on top of everything
            // above.
            spriteBatch.End();

            //FONDO PUEBLO
            foreach (FondoTrozo unFondo in fondo)
                unFondo.DrawTrozoFondo(spriteBatch);
        }
    }
}

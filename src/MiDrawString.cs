/*
 * Renders text with a bitmap font. Each character is lowercased, acute vowels are folded to plain
 * ones, and the character is looked up in a table of glyph corners in a sheet. Init_miDrawString
 * must run once before any drawing, since it loads both sheets, sizes the glyph cell and fills the
 * table. DrawString and DrawStringAzul use the same table and cell size but read from the normal
 * and the blue sheet. LargoCadena gives the total advance a string takes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

namespace Chicken_Origami_Invaders {
    public static class MiDrawString {

        /// <summary>
        /// Maps one-character strings to the top-left pixel of their glyph cell.
        /// </summary>
        static Dictionary<string, Point> miDiccionario = new Dictionary<string, Point>();
        static Texture2D cuadLetras;
        static Texture2D cuadLetrasAzules;
        static int ancho;
        static int alto;


        public static void Init_miDrawString(Game game, string rutaRecursoLetras) {
            cuadLetras = game.Content.Load<Texture2D>(rutaRecursoLetras);
            cuadLetrasAzules = game.Content.Load<Texture2D>("CuadriculaLetrasAzules");
            // Cell size assumes a grid of 4 columns by 14 rows.
            ancho = cuadLetras.Width/4;
            alto = cuadLetras.Height/14;

            // Offsets step by 80 along both axes, so they match ancho and alto only for a 320 by
            // 1120 sheet. Dictionary.Add throws on an existing key, so a second call to this
            // method throws.
            miDiccionario.Add("a", new Point(0,0));
            miDiccionario.Add("b", new Point(0, 80));
            miDiccionario.Add("c", new Point(0, 160));
            miDiccionario.Add("d", new Point(0, 240));
            miDiccionario.Add("e", new Point(0, 320));
            miDiccionario.Add("f", new Point(0, 400));
            miDiccionario.Add("g", new Point(0, 480));
            miDiccionario.Add("h", new Point(0, 560));
            miDiccionario.Add("i", new Point(0, 640));
            miDiccionario.Add("j", new Point(0, 720));
            miDiccionario.Add("k", new Point(0, 800));
            miDiccionario.Add("l", new Point(0, 880));
            miDiccionario.Add("m", new Point(0, 960));
            miDiccionario.Add("n", new Point(0, 1040));
            miDiccionario.Add("o", new Point(80, 0));
            miDiccionario.Add("p", new Point(80, 80));
            miDiccionario.Add("q", new Point(80, 160));
            miDiccionario.Add("r", new Point(80, 240));
            miDiccionario.Add("s", new Point(80, 320));
            miDiccionario.Add("t", new Point(80, 400));
            miDiccionario.Add("u", new Point(80, 480));
            miDiccionario.Add("v", new Point(80, 560));
            miDiccionario.Add("w", new Point(80, 640));
            miDiccionario.Add("x", new Point(80, 720));
            miDiccionario.Add("y", new Point(80, 800));
            miDiccionario.Add("z", new Point(80, 880));
            miDiccionario.Add("!", new Point(80, 960));
            miDiccionario.Add("%", new Point(80, 1040));
            miDiccionario.Add("0", new Point(160, 0));
            miDiccionario.Add("1", new Point(160, 80));
            miDiccionario.Add("2", new Point(160, 160));
            miDiccionario.Add("3", new Point(160, 240));
            miDiccionario.Add("4", new Point(160, 320));
            miDiccionario.Add("5", new Point(160, 400));
            miDiccionario.Add("6", new Point(160, 480));
            miDiccionario.Add("7", new Point(160, 560));
            miDiccionario.Add("8", new Point(160, 640));
            miDiccionario.Add("9", new Point(160, 720));
            miDiccionario.Add("ñ", new Point(160, 880));
            miDiccionario.Add("@", new Point(160, 960));
            miDiccionario.Add("+", new Point(240, 0));
            miDiccionario.Add("-", new Point(240, 80));
            miDiccionario.Add("/", new Point(240, 160));
            miDiccionario.Add(".", new Point(240, 240));
            miDiccionario.Add(",", new Point(240, 320));
            miDiccionario.Add(":", new Point(240, 400));
            miDiccionario.Add("?", new Point(240, 480));
            miDiccionario.Add(")", new Point(240, 560));
            miDiccionario.Add("(", new Point(240, 640));
            miDiccionario.Add("´", new Point(240, 960));


        
        
        }


        public static void DrawString(SpriteBatch spriteBatch, string texto, Vector2 pos, int separacion, float zoom, Color filtroColor, float rotacion = 0f) {

            // ToLower lets uppercase letters share the lowercase glyphs; a null texto throws here.
            string textoLower = texto.ToLower();

            string[] miDionario = new string[textoLower.Length];

            for (int i = 0; i < miDionario.Length; i++) {
                miDionario[i] = textoLower[i].ToString();
            }

            foreach (string s in miDionario) {

                // The accent fold runs on each character before lookup.
                string letra = ControlaAcentos(s);

                if (miDiccionario.ContainsKey(letra)) {

                    Point coordenada = miDiccionario[letra];

                    spriteBatch.Draw(cuadLetras, pos, new Rectangle(coordenada.X, coordenada.Y, ancho, alto), filtroColor, rotacion, new Vector2(0, 0), zoom, SpriteEffects.None, 1);
                }
                else if (letra == " ") {
                    // A space draws nothing and only takes the usual advance below.
                    pos.X += 0;
                }
                else {
                    // Any other character missing from the table is drawn with the "!" glyph.
                    Point coordenada = miDiccionario["!"];

                    spriteBatch.Draw(cuadLetras, pos, new Rectangle(coordenada.X, coordenada.Y, ancho, alto), filtroColor, rotacion, new Vector2(0, 0), zoom, SpriteEffects.None, 1);
                }

                // The advance is fixed and not scaled by zoom: with separacion 15, "hola" spans 60
                // px at any zoom.
                pos.X += separacion;
            }

        }

        /// <summary>
        /// Same steps as DrawString but sampling the blue sheet; rotacion has no default here.
        /// </summary>
        public static void DrawStringAzul(SpriteBatch spriteBatch, string texto, Vector2 pos, int separacion, float zoom, Color filtroColor, float rotacion) {

            string textoLower = texto.ToLower();

            string[] miDionario = new string[textoLower.Length];

            for (int i = 0; i < miDionario.Length; i++) {
                miDionario[i] = textoLower[i].ToString();
            }

            foreach (string s in miDionario) {

                string letra = ControlaAcentos(s);

                if (miDiccionario.ContainsKey(letra)) {

                    Point coordenada = miDiccionario[letra];

                    spriteBatch.Draw(cuadLetrasAzules, pos, new Rectangle(coordenada.X, coordenada.Y, ancho, alto), filtroColor, rotacion, new Vector2(0, 0), zoom, SpriteEffects.None, 1);
                }
                else if (letra == " ") {
                    pos.X += 0;
                }
                else {
                    Point coordenada = miDiccionario["!"];

                    spriteBatch.Draw(cuadLetrasAzules, pos, new Rectangle(coordenada.X, coordenada.Y, ancho, alto), filtroColor, rotacion, new Vector2(0, 0), zoom, SpriteEffects.None, 1);
                }

                pos.X += separacion;
            }

        }

        /// <summary>
        /// Folds only the five lowercase acute vowels; other marked letters such as "ü" fall
        /// through to the "!" glyph.
        /// </summary>
        static string ControlaAcentos(string s) {
            string letra = s;

            if (letra == "á")
                letra = "a";
            if (letra == "é")
                letra = "e";
            if (letra == "í")
                letra = "i";
            if (letra == "ó")
                letra = "o";
            if (letra == "ú")
                letra = "u";

            return letra;
        }

        /// <summary>
        /// Returns the character count times separacion, e.g. "abc" with 15 gives 45; every branch
        /// adds the same amount, so the lookups do not change the sum.
        /// </summary>
        public static float LargoCadena(string texto, int separacion, float zomm) {

            float largoCadena = 0;
            string textoLower = texto.ToLower();

            string[] miDionario = new string[textoLower.Length];

            for (int i = 0; i < miDionario.Length; i++) {
                miDionario[i] = textoLower[i].ToString();
            }

            foreach (string s in miDionario) {

                if (miDiccionario.ContainsKey(s)) {

                    Point coordenada = miDiccionario[s];


                }
                else if (s == " ") {
                    largoCadena += 0;
                }
                else {
                    Point coordenada = miDiccionario["!"];


                }

                largoCadena += separacion;
            }

            return largoCadena;
        }


    }
}

//----------------------------------------------------------------------------
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
//----------------------------------------------------------------------------
namespace Chicken_Origami_Invaders
{
  /// <summary>
  /// Enemy piece of a wave. Its integer level (0 to 19) picks the sprite row, the hitbox size and
  /// the pop-down sound pan. The strength counters decide how many hits it takes to lose a level.
  /// Update advances timers using elapsed milliseconds, so it must run once per frame before Draw.
  /// </summary>
  public class Origami
  {

    /// <summary>
    /// Position actually drawn this frame: equal to posOrigami, or jittered around it while
    /// shaking, so the hitbox and bubbles never shake.
    /// </summary>
    Vector2 posAPintar = new Vector2();
    Random rnd = new Random();
    int indicadorexpansionPow4 = 0;
    /// <summary>
    /// Hits needed to drop one level: fuerzaActual starts at 1 and the level only drops once it
    /// exceeds this, so with 2 it takes two hits.
    /// </summary>
    int fuerzaMax = 2;
    /// <summary>
    /// Hit counter since the last level drop, from 1 up to fuerzaMax + 1; it also picks the damage
    /// texture in CambiaTexAPintar.
    /// </summary>
    int fuerzaActual = 1;
    bool esCentinelaIzq = false;
    bool esCentinelaDrch = false;
    bool esCentinelaAbajo = false;
    bool estaArdiendo = false;
    int increaseArdiendo = 0;
    /// <summary>
    /// Burn spritesheet rate; 1000 / 24 gives a 41 ms frame step in integer division.
    /// </summary>
    int fpsArdiendo = 24;
    /// <summary>
    /// Milliseconds between the automatic damage ticks while burning.
    /// </summary>
    int tiempoArdiendo = 135;

    /// <summary>
    /// Evento cuando el origami dispara
    /// </summary>
    public event EventHandler OrigamiDispara;

    /// <summary>
    /// Evento cuando el origami recibe un golpe
    /// </summary>
    public event EventHandler OrigamiDownMiraPuntos;

    #region Anim Arder
    //same frame size of char - change to fit your needs  

    Point sheetSize = new Point(4, 1);
    /// <summary>
    /// Source size of one frame in the burn sheet; with sheetSize.X = 4, frames start at x = 0,
    /// 200, 400 and 600.
    /// </summary>
    Point frameSize = new Point(200, 200);

    //current frame currently being pulled from sheet 
    int currentFrameX = 0;
    int increaseAnimArdiendo = 0;

    /// <summary>
    /// Set after each burn tick and by the instant regroup, cleared on level up; it is only exposed
    /// through PuedePropagarFuego here.
    /// </summary>
    bool puedePropagarFuego = false;

    #endregion

    #region variables peligro
    float scalaPeligro = 1.0f;
    /// <summary>
    /// Source rectangle of the warning sign; its X alternates between the two 80-wide frames
    /// recPeligro1 and recPeligro2.
    /// </summary>
    Rectangle recPeligroPintar = new Rectangle(0, 0, 80, 100);
    Rectangle recPeligro1 = new Rectangle(0, 0, 80, 100);
    Rectangle recPeligro2 = new Rectangle(80, 0, 80, 100);
    bool pintapeligro = false;
    int increasePeligro = 0;
    int cambios = 0;
    /// <summary>
    /// The warning ends once cambios passes this, so it takes six 500 ms steps (about three
    /// seconds) before the shot event fires.
    /// </summary>
    int cambiosmax = 5;
    int cambioFasePeligro = 500; //miliseconds    
    #endregion

    #region variables pop y popDown

    /// <summary>
    /// Offsets that centre the hitbox inside the drawn sprite; they are recomputed whenever
    /// RecCollition is read.
    /// </summary>
    int reposX = 0;
    //pop
    Rectangle recPopAPintar = new Rectangle(0, 0, 100, 100);
    Texture2D textureAPintar;
    bool popAnimacion = false;
    int increasePop = 0;
    int fpsPop = 12;

    //popDown
    Rectangle recPopDownAPintar = new Rectangle(0, 0, 100, 100);
    bool popDownAnimacion = false;
    int increasePopDown = 0;
    int fpsPopDown = 18;

    #endregion

    //para las imagenes
    int increase = 0;
    int fps = 2;
    Rectangle RecAPintar = new Rectangle(0, 0, 120, 120);
    Vector2 posOrigami;
    Vector2 posOrigamiInicial;
    /// <summary>
    /// Drawn size of every sprite, bubble and flame, independent of level.
    /// </summary>
    Vector2 anchoAlto = Posiciones.AnchoAltoOrigamiBase;
    float velocidadX = Posiciones.velocidadinicialOleada;
    /// <summary>
    /// Vertical step applied each time the wave turns round in DatelaVueltaYBaja.
    /// </summary>
    float bajadaenY = Posiciones.bajadaOleada;
    /// <summary>
    /// Level 0 means empty or dead; levels 1 to 19 each have their own sprite row, hitbox and sound
    /// pan.
    /// </summary>
    int estadoOrigami = 0;
    bool vivo = false;
    bool andando = false;
    bool reagrupando = false;
    /// <summary>
    /// Facing sign: positive draws flipped horizontally, negative draws unflipped; it is flipped on
    /// every turn.
    /// </summary>
    public int pintaMirandoaDrech = 1;
    Rectangle rec1;
    Rectangle rec2;
    bool pintaFrame1 = true;
    /// <summary>
    /// Sheet column and row of the current frame; the column alternates 0/120 and the row is 120
    /// times the level.
    /// </summary>
    int xRecPintar;
    int yRecPintar;
    int anchoPintar = 120;
    int altoPintar = 120;

    /// <summary>
    /// Short jitter shown when a hit does not yet cost a level; it lasts tiempoTemblado
    /// milliseconds.
    /// </summary>
    bool tiembla = false;
    int tiempoTemblado = 200;
    int increaseTemblando = 0;

    bool soloArana;

    //nuevo metodo para borrar rec colision en la jerarquia 
    //esta cambiando todo el rato
    int anchoX;
    int anchoY;
    int reposY;

    /// <summary>
    /// Records whether the last hit came from the caller's POW 3/4 flag; any hit while burning
    /// forces it to true.
    /// </summary>
    public bool muertoXPow3_4 = false;


    /// <summary>
    /// Indicamos si es el especial reagrupar origamis de la araña
    /// </summary>
    /// <param name="posOrigami"></param>
    public Origami(Vector2 posOrigami,Texture2D cuadPeligro,bool soloArana,Texture2D texOriNormal)
    {
      // Single-texture form: the same texture is used for every state and the damage textures are
      // not given.
      this.soloArana = soloArana;
      this.posOrigami = posOrigami;
      // The warning sign sheet is stored per instance and drawn over the piece during the danger
      // phase.
      cuadpeligro = cuadPeligro;
      posOrigamiInicial = posOrigami;
      textureAPintar = texOriNormal;
    }

    public int IndicadorexpansionPow4
    {
      get { return indicadorexpansionPow4; }
      set { indicadorexpansionPow4 = value; }
    }

    public float BajadaenY
    {
      get { return bajadaenY; }
      set { bajadaenY = value; }
    }

    public bool SoloArana
    {
      get { return soloArana; }
      set { soloArana = value; }
    }

    public int EstadoOrigami1
    {
      get { return estadoOrigami; }
      set { estadoOrigami = value; }
    }

    public bool Vivo
    {
      get { return vivo; }
      set { vivo = value; }
    }

    public Origami(Vector2 posOrigami, Texture2D cuadPeligro,Texture2D texOriNormal, Texture2D texOriD1, Texture2D texOriD2,
      Texture2D texOriD3, Texture2D texOriD4)
    {
      soloArana = false;
      this.posOrigami = posOrigami;
      cuadpeligro = cuadPeligro;
      posOrigamiInicial = posOrigami;
      // Damage textures D1..D4 match hit counts 2..5 in CambiaTexAPintar; texOriNormal is also the
      // fallback when textureAPintar is null.
      this.texOriNormal = texOriNormal;
      this.textureAPintar = texOriNormal;      
      this.texOriD1 = texOriD1;
      this.texOriD2 = texOriD2;
      this.texOriD3 = texOriD3;
      this.texOriD4 = texOriD4;
    }

    Texture2D texOriNormal;
    Texture2D texOriD1;
    Texture2D texOriD2;
    Texture2D texOriD3;
    Texture2D texOriD4;

    Texture2D cuadpeligro;

    public void Update(GameTime gameTime, Vector2 posGallina)
    {

      // Danger phase: every 500 ms the sign frame toggles and cambios advances. When cambios
      // passes cambiosmax, the phase closes and OrigamiDispara is raised once.
      if (pintapeligro)
      {
        increasePeligro += gameTime.ElapsedGameTime.Milliseconds;

        if (increasePeligro > cambioFasePeligro)
        {
          increasePeligro = 0;
          cambios += 1;

          if (cambios > cambiosmax)
          {
            cambios = 0;
            pintapeligro = false;
            if (OrigamiDispara != null) OrigamiDispara(this, null);
          }

          // Toggle between the two sign frames: 0 becomes 80, and 80 becomes 160, which is wrapped
          // back to 0.
          recPeligroPintar.X += 80;
          if (recPeligroPintar.X > 80) recPeligroPintar.X = 0;
        }
      }


      #region Origami en llamas

      // Burning deals one damage call every 135 ms through OrigamiDown, with the usual strength
      // rules. It stops once the level reaches 0; the burn animation runs on its own timer.
      if (estaArdiendo)
      {
        increaseArdiendo += gameTime.ElapsedGameTime.Milliseconds;

        if (increaseArdiendo > tiempoArdiendo)
        {
          increaseArdiendo = 0;
          // Passing false here is overridden inside OrigamiDown, because a burning piece always
          // records muertoXPow3_4 as true.
          OrigamiDown(1, false);
          puedePropagarFuego = true;
          if(EstadoOrigami()<=0) estaArdiendo = false;
        }

        increaseAnimArdiendo += gameTime.ElapsedGameTime.Milliseconds;

        if (increaseAnimArdiendo > 1000 / fpsArdiendo)
        {
          increaseAnimArdiendo = 0;
          currentFrameX++;
          if (currentFrameX >= sheetSize.X)
            currentFrameX = 0;
        }
      }
      #endregion

      #region animacion pop
      // Pop bubble: each 83 ms step moves the source 100 px. The sound plays when it reaches 300,
      // and the bubble ends once X passes 400, so frames 0 to 400 are shown.
      if (popAnimacion)
      {
        increasePop += gameTime.ElapsedGameTime.Milliseconds;
        if (increasePop > 1000/fpsPop)
        {
          increasePop = 0;
          recPopAPintar.X += 100;
          if (recPopAPintar.X == 300) Music.PopOrigami();
        }
        if(recPopAPintar.X>400)
        {
          recPopAPintar.X = 0;
          popAnimacion = false;
        }
      }

      // Pop-down bubble at 55 ms per step (1000 / 18); it shows frames 0 to 300 and resets when X
      // passes 300.
      if (popDownAnimacion)
      {
        increasePopDown += gameTime.ElapsedGameTime.Milliseconds;
        if (increasePopDown > 1000 / fpsPopDown)
        {
          increasePopDown = 0;
          recPopDownAPintar.X += 100;
        }
        if (recPopDownAPintar.X > 300)
        {
          recPopDownAPintar.X = 0;
          popDownAnimacion = false;
        }
      }
      #endregion


      #region posOrigami reagrupaarrr
      // Regrouping moves 1 px per update, first upward until Y equals the start row exactly, then
      // sideways. Within a 10 px box of the start it snaps there and stops.
      if (reagrupando)
      {
        if (posOrigami.Y > posOrigamiInicial.Y)
          posOrigami.Y -= 1;

        // X only moves once Y matches exactly, so the piece travels as a vertical move followed by
        // a horizontal one.
        if (posOrigami.Y == posOrigamiInicial.Y)
        {
          if (posOrigami.X > posOrigamiInicial.X) posOrigami.X -= 1;
          if (posOrigami.X < posOrigamiInicial.X) posOrigami.X += 1;
        }
        if(posOrigami==posOrigamiInicial)
        {
          reagrupando = false;          
        }
        //si estan muy cerca los dos dejas de reagrupar
        if(posOrigami.X>posOrigamiInicial.X-10 && posOrigami.X<posOrigamiInicial.X+10 &&
          posOrigami.Y>posOrigamiInicial.Y-10 && posOrigami.Y < posOrigamiInicial.Y + 10)
        {
          posOrigami = posOrigamiInicial;
          reagrupando = false;
        }
      }
      #endregion

      #region posOrigami andando
      // Walking is ignored while regrouping. Above the threshold the piece moves by velocidadX,
      // whose sign is the wave direction. Below 600 scaled pixels it chases the chicken's X at 10
      // px per update and faces it.
      if(andando && !reagrupando)      
      {
        if (posOrigami.Y > 600 * Posiciones.FactorAltoConversionPantalla)
        {
          if (posOrigami.X > posGallina.X)
          {
            posOrigami.X -= 10;
            pintaMirandoaDrech = 1;
          }
          else
          {
            posOrigami.X += 10;
            pintaMirandoaDrech = -1;
          }
        }
        else
          posOrigami.X += velocidadX;
      }
      #endregion

      #region pinta Frame
      // Idle animation at 2 fps: every 500 ms the column swaps between 0 and 120.
      increase += gameTime.ElapsedGameTime.Milliseconds;

      if (increase >= 1000 / fps)
      {
        increase = 0;

        if (pintaFrame1)
        {
          pintaFrame1 = false;
          xRecPintar = 0;
        }
        else
        {
          pintaFrame1 = true;
          xRecPintar = 120;
        }
      }

      // Row for the level, e.g. level 3 reads from y = 360 in the sheet; both branches give 0 for
      // level 0.
      if (estadoOrigami == 0) yRecPintar = 0;
      else yRecPintar = 120 * estadoOrigami;

      RecAPintar = new Rectangle(xRecPintar, yRecPintar, anchoPintar, altoPintar);

      #endregion

      posAPintar = posOrigami;

      if (tiembla)
      {

        // Random.Next excludes the upper bound, so the jitter is -2 to +2 px on each axis.
        posAPintar = new Vector2(rnd.Next((int)(posOrigami.X - 2), (int)(posOrigami.X + 3)),
          rnd.Next((int)(posOrigami.Y - 2), (int)(posOrigami.Y + 3)));

        increaseTemblando += gameTime.ElapsedGameTime.Milliseconds;
        if (increaseTemblando >= tiempoTemblado)
        {
          increaseTemblando = 0;
          tiembla = false;
        }
      }

      // A burning piece cannot also be warning of a shot. This clears the flag directly, bypassing
      // AnulaPeligro, so the counters are left as they are and no aborted shot is counted.
      if (Ardiendo) pintapeligro = false;
    }

    /// <summary>
    /// pinta el origami con la textura que toque segun su fuerza
    /// </summary>
    /// <param name="spriteBatch"></param>
    /// <param name="texChivato"></param>    
    public void Draw(SpriteBatch spriteBatch, Texture2D texChivato, Texture2D texturePop,Texture2D texPopDown,Texture2D cuadArdiendo)
    {
      // Debug overlays: the hitbox in black, sentinels in green, and the bottom sentinel drawn
      // again in yellow on top.
      if (Posiciones.pintaRecColisiones)
      {
        spriteBatch.Draw(texChivato, RecCollition, null, Color.Black,
        0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
      }

      if ((esCentinelaDrch || esCentinelaIzq || esCentinelaAbajo) && Posiciones.pintaCentinelas)
      {
        spriteBatch.Draw(texChivato, RecCollition, null, Color.Green,
        0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
      }

      if (esCentinelaAbajo && Posiciones.pintaCentinelas)
      {
        spriteBatch.Draw(texChivato, RecCollition, null, Color.Yellow,
        0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
      }

      // The body uses posAPintar so it shakes. The bubbles and warning sign use posOrigami so they
      // stay steady.
      if (vivo)
      {
        // Fallback for when the damage switch left no texture.
        if (textureAPintar == null) textureAPintar = texOriNormal;

        if (pintaMirandoaDrech>0)
          spriteBatch.Draw(textureAPintar, new Rectangle((int)posAPintar.X, (int)(posAPintar.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
                         RecAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
        else
          spriteBatch.Draw(textureAPintar, new Rectangle((int)posAPintar.X, (int)(posAPintar.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
                        RecAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

        //pintar bocadillo pop
        if(popAnimacion)
          spriteBatch.Draw(texturePop, new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
            recPopAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

        if (pintapeligro)
        {
          spriteBatch.Draw(cuadpeligro, posOrigami, recPeligroPintar, Color.White,
            0, Vector2.Zero, scalaPeligro, SpriteEffects.None, 1);
        }
      }

      // Pop-down and flames are drawn even when the piece is no longer alive, so the death bubble
      // and fire can finish after the body is gone.
      if (popDownAnimacion && !Ardiendo)
        spriteBatch.Draw(texPopDown, new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
          recPopDownAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

      //pintar sprite usando la spriteSheet      
      if (estaArdiendo)
      {
        // Source rectangle picks frame currentFrameX in a single-row sheet, e.g. frame 2 reads x =
        // 400 to 600.
        spriteBatch.Draw(cuadArdiendo,
          new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
          new Rectangle(//frame retrieved from current frame location in spritesheet 
          currentFrameX * frameSize.X,
          0,
            frameSize.X, //frame width is frame x placement 
          frameSize.Y), //height is just frame size 
      Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);

      }
    }

    /// <summary>
    /// ETAPA la version antigua que pintaba con otra textura fija
    /// </summary>
    /// <param name="spriteBatch"></param>
    /// <param name="texOri"></param>
    /// <param name="texChivato"></param>    
    public void Draw(SpriteBatch spriteBatch,Texture2D texOri, Texture2D texChivato, Texture2D texturePop,Texture2D texPopDown,Texture2D cuadArdiendo)
    {
      // Same layering as the other Draw, but the body always uses the caller's texture and there
      // are no debug overlays.
      if (vivo)
      {
        if (pintaMirandoaDrech>0)
          spriteBatch.Draw(texOri, new Rectangle((int)posAPintar.X, (int)(posAPintar.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
                         RecAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
        else
          spriteBatch.Draw(texOri, new Rectangle((int)posAPintar.X, (int)(posAPintar.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
                        RecAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

        //pintar bocadillo pop
        if (popAnimacion)
          spriteBatch.Draw(texturePop, new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
            recPopAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

        if(pintapeligro)
        {
          spriteBatch.Draw(cuadpeligro, posOrigami, recPeligroPintar, Color.White,
            0, Vector2.Zero, scalaPeligro, SpriteEffects.None, 1);
        }
      }

      if(popDownAnimacion && !Ardiendo)
        spriteBatch.Draw(texPopDown, new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
          recPopDownAPintar, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

      //pintar sprite usando la spriteSheet      
      if (estaArdiendo)
      {
        spriteBatch.Draw(cuadArdiendo,
          new Rectangle((int)posOrigami.X, (int)(posOrigami.Y), (int)anchoAlto.X, (int)anchoAlto.Y),
          new Rectangle(//frame retrieved from current frame location in spritesheet 
          currentFrameX * frameSize.X,
          0,
            frameSize.X, //frame width is frame x placement 
          frameSize.Y), //height is just frame size 
      Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 1);
      
      }
    }

    /// <summary>
    /// Subo de nivel
    /// </summary>
    /// <param name="nivelesQSube"></param>
    public void OrigamiUP(int nivelesQSube)
    {
      // Levels add up with no upper limit here, although hitbox, sprite row and pan only have
      // entries up to 19.
      estadoOrigami += nivelesQSube;

      // A piece that levels up loses the fire spread flag set by burning or by the instant
      // regroup.
      puedePropagarFuego = false;

      if (estadoOrigami > 0)
      {
        vivo = true;
      }

      popAnimacion = true;
    }

    /// <summary>
    /// Bajo de nivel
    /// pasa algo si ha llegado a 0 o no
    /// </summary>
    /// <param name="nivelesQBaja"></param>
    public void OrigamiDown(int nivelesQBaja,bool muertoPorPOW3_4)
    {
      // The flag is overwritten on every call, so it reflects only the most recent hit.
      muertoXPow3_4 = muertoPorPOW3_4;

      if (Ardiendo)
        muertoXPow3_4 = true;

      // Spider-regroup pieces ignore strength and level. Any hit kills them at once, so FXPopDown
      // always hears level 0 and pans to 90.
      if (soloArana)
      {
        estadoOrigami = 0;
        vivo = false;
        AvisosGUIFlechasTexto.PopDownAnimacion(posAPintar);
        FXPopDown();
      }
      else
      {
        #region flecha danio fuerza

        // Worked case with fuerzaMax 2: the first hit makes fuerzaActual 2, which causes a shake
        // and the D1 texture. The second makes it 3, so the level drops, the counter resets to 1
        // and the normal texture returns.
        fuerzaActual++;
        if (fuerzaActual > fuerzaMax)
        {          
          estadoOrigami -= nivelesQBaja;

          // Dropping to or below zero clamps the level to 0 and kills the piece; otherwise the
          // pop-down bubble plays. The sound is panned after the level has changed.
          if (estadoOrigami <= 0)
          {
            estadoOrigami = 0;
            vivo = false;
            AvisosGUIFlechasTexto.PopDownAnimacion(posAPintar);
            FXPopDown();
          }
          else
          {
            popDownAnimacion = true;
            FXPopDown();
          }

          fuerzaActual = 1;
          // Points are notified on every non-spider hit, whether or not it cost a level.
          OrigamiDownMiraPuntos(this, null);
        }
        else
        {
          tiembla = true;
          OrigamiDownMiraPuntos(this, null);
        }
        // Texture follows the hit counter, which is already reset to 1 when the level dropped.
        CambiaTexAPintar();
        #endregion
      }
    }

    public void CambiaVelocidad(float nuevaVelocidad)
    {
      velocidadX = nuevaVelocidad;
    }

    /// <summary>
    /// Wave edge turn: reverses horizontal speed, steps down by bajadaenY and flips the facing sign
    /// to match.
    /// </summary>
    public void DatelaVueltaYBaja()
    {
      velocidadX *= -1;
      posOrigami.Y += bajadaenY;
      pintaMirandoaDrech *= -1;
    }

    public string dametamanoRecPintar()
    {
      return RecAPintar.ToString();
    }

    public int GetPosX()
    {
      return (int)posOrigami.X;
    }

    public int GetPosY()
    {
      return (int)posOrigami.Y;
    }

    public bool Andando
    {
      get { return andando; }
      set { andando = value; }
    }

    public int EstadoOrigami()
    {
      return estadoOrigami;
    }

    /// <summary>
    /// Hitbox of the current level, centred in the drawn sprite box, in screen coordinates.
    /// </summary>
    public Rectangle RecCollition
    {
      get
      {
        ActulizaRecCollInterno();
        // Width and height come from ActulizaRecCollInterno, which must run first because the
        // offsets depend on them.
        return new Rectangle((int)posOrigami.X + reposX, (int)posOrigami.Y +reposY, anchoX,anchoY );
      }
    }

    /// <summary>
    /// Per-level hitbox sizes from a fixed table, followed by offsets that centre the box. With
    /// anchoX 52 (level 4), reposX is half the base width minus 26.
    /// </summary>
    private void ActulizaRecCollInterno()
    {
      switch (estadoOrigami)
      {
        case 1:
          anchoX = 35;
          anchoY = 32;
          break;
        case 2:
          anchoX =36 ;
          anchoY = 32;
          break;
        case 3:
          anchoX = 40;
          anchoY = 48;
          break;
        case 4:
          anchoX = 52;
          anchoY = 60;
          break;
        case 5:
          anchoX = 56;
          anchoY = 44;
          break;
        case 6:
          anchoX = 56;
          anchoY = 64;
          break;
        case 7:
          anchoX = 56;
          anchoY = 64;
          break;
        case 8:
          anchoX = 64;
          anchoY = 68;
          break;
        case 9:
          anchoX = 56;
          anchoY = 96;
          break;
        case 10:
          anchoX = 64;
          anchoY = 68;
          break;
        case 11:
          anchoX = 58;
          anchoY = 96;
          break;
        case 12:
          anchoX = 70;
          anchoY = 100;
          break;
        case 13:
          anchoX = 80;
          anchoY = 80;
          break;
        case 14:
          anchoX = 80;
          anchoY = 108;
          break;
        case 15:
          anchoX = 88;
          anchoY = 100;
          break;
        case 16:
          anchoX = 88;
          anchoY = 104;
          break;
        case 17:
          anchoX = 108;
          anchoY = 116;
          break;
        case 18:
          anchoX = 108;
          anchoY = 120;
          break;
        case 19:
          anchoX = 108;
          anchoY = 120;
          break;
      }

      // anchoX / 2 is integer division before the float subtraction, so odd sizes such as 35 lose
      // half a pixel.
      reposX = (int)((Posiciones.AnchoAltoOrigamiBase.X / 2) - (anchoX / 2));
      reposY = (int)((Posiciones.AnchoAltoOrigamiBase.Y / 2) - (anchoY / 2));
    }

    public bool EstaVivo()
    {
      return vivo;
    }

    /// <summary>
    /// Starts the gradual walk back to the start slot and cancels any pending shot warning, which
    /// counts as an aborted shot.
    /// </summary>
    public void A_Reagrupaarrr()
    {
      andando = false;
      reagrupando = true;
      AnulaPeligro();
    }

    /// <summary>
    /// True only when the piece is neither walking nor still regrouping.
    /// </summary>
    public bool ListoParaReandar()
    {
      if (andando == false && reagrupando == false) return true;
      return false;
    }

    public bool EsCentinelaDerecho
    {
      get
      {
        return esCentinelaDrch;
      }
      set
      {
        esCentinelaDrch = value;
      }
    }

    public bool EsCentinelaIzq
    {
      get
      {
        return esCentinelaIzq;
      }
      set
      {
        esCentinelaIzq = value;
      }
    }

    public bool EsCentinelaAbajo
    {
      get
      {
        return esCentinelaAbajo;
      }
      set
      {
        esCentinelaAbajo = value;
      }
    }

    /// <summary>
    /// Width of the drawn sprite box, not of the level-dependent hitbox.
    /// </summary>
    public int DimeTuAncho()
    {
      return (int)anchoAlto.X;
    }

    public float VelocidadOrigami
    {
      get
      {
        return velocidadX;
      }
      set
      {
        velocidadX = value;
      }
    }

    /// <summary>
    /// Instant regroup: jumps to the start slot, faces right with positive speed and clears the
    /// side sentinel flags. The bottom sentinel flag is left as it is, and the fire spread flag is
    /// set.
    /// </summary>
    public void ReagrupaAPosIniDeTiron()
    {
      puedePropagarFuego = true;
      pintaMirandoaDrech = 1;
      velocidadX = Math.Abs(velocidadX);
      esCentinelaDrch = false;
      esCentinelaIzq = false;
      posOrigami = posOrigamiInicial;
      muertoXPow3_4 = false;
    }

    /// <summary>
    /// Starting the warning again while it is active does nothing, so the danger sound plays once
    /// per warning.
    /// </summary>
    public void ActivaPeligro()
    {
      if(!pintapeligro)
      {
        pintapeligro = true;
        Music.Danger();
      } 
    }

    public bool estaEnFasePeligro()
    {
      return pintapeligro;
    }

    public bool Ardiendo
    {
      get
      {
        return estaArdiendo;
      }
      set
      {
        estaArdiendo = value;
      }
    }

    public bool PuedePropagarFuego
    {
      get
      {
        return puedePropagarFuego;
      }
      set
      {
        puedePropagarFuego = value;
      }
    }


    /// <summary>
    /// volvemos a empezar a andar
    /// </summary>
    public void EchaloAndar()
    {
      pintaMirandoaDrech = 1;
      VelocidadOrigami = Math.Abs(VelocidadOrigami);
      Andando = true;
    }

    /// <summary>
    /// Como suena el FX cuando te mueres
    /// de mas a menos tamanio
    /// </summary>
    private void FXPopDown()
    {
      int pan = 0;

      switch(estadoOrigami)
      {
        case 19:
          pan = -100;
          break;
        case 18:
          pan = -90;
          break;
        case 17:
          pan = -80;
          break;
        case 16:
          pan = -70;
          break;
        case 15:
          pan = -60;
          break;
        case 14:
          pan = -50;
          break;
        case 13:
          pan = -40;
          break;
        case 12:
          pan = -30;
          break;
        case 11:
          pan = -20;
          break;
        case 10:
          pan = -10;
          break;
        case 9:
          pan = 0;
          break;
        case 8:
          pan = 10;
          break;
        case 7:
          pan = 20;
          break;
        case 6:
          pan = 30;
          break;
        case 5:
          pan = 40;
          break;
        case 4:
          pan = 50;
          break;
        case 3:
          pan = 60;
          break;
        case 2:
          pan = 70;
          break;
        case 1:
          pan = 80;
          break;
        case 0:
          pan = 90;
          break;

      }

      Music.PopDownOrigami(pan);
    }

    /// <summary>
    /// damos variacion al pitch
    /// si el origami es mas grande, una nota mas grave
    /// si el origami es mas pequenio, una nota mas aguda
    /// </summary>
    /// <returns></returns>
    private float DamePitch()
    {
      float resultado = 1.0f;
      switch (estadoOrigami)
      {
        case 0:
          resultado = 0.9f;
          break;
        case 1:
          resultado = 0.8f;
          break;
        case 2:
          resultado = 0.7f;
          break;
        case 3:
          resultado = 0.6f;
          break;
        case 4:
          resultado = 0.5f;
          break;
        case 5:
          resultado = 0.4f;
          break;
        case 6:
          resultado = 0.3f;
          break;
        case 7:
          resultado = 0.2f;
          break;
        case 8:
          resultado = 0.1f;
          break;
        case 9:
          resultado = 0.0f;
          break;
        case 10:
          resultado = -0.1f;
          break;
        case 11:
          resultado = -0.2f;
          break;
        case 12:
          resultado = -0.3f;
          break;
        case 13:
          resultado = -0.4f;
          break;
        case 14:
          resultado = -0.5f;
          break;
        case 15:
          resultado = -0.6f;
          break;
        case 16:
          resultado = -0.7f;
          break;
        case 17:
          resultado = -0.8f;
          break;
        case 18:
          resultado = -0.9f;
          break;
        case 19:
          resultado = -1f;
          break;
      }

      return resultado;
    }

    /// <summary>
    /// empezar a jugar
    /// </summary>
    internal void ResetNewGame()
    {
      muertoXPow3_4 = false;
      estadoOrigami = 0;
      velocidadX = Math.Abs(Posiciones.velocidadinicialOleada);
      pintaMirandoaDrech = 1;
      posOrigami = posOrigamiInicial;
      esCentinelaIzq = false;
      esCentinelaDrch = false;
      esCentinelaAbajo = false;
      estaArdiendo = false;
      puedePropagarFuego = false;
      vivo = false;
      andando = false;
      reagrupando = false;
      popDownAnimacion = false;
      increasePopDown = 0;
      AnulaPeligro();
    }

    /// <summary>
    /// An aborted shot is counted only if a warning was actually showing; resetting the timers lets
    /// the next warning start from the first step.
    /// </summary>
    public void AnulaPeligro()
    {
      if(pintapeligro)
        //estamos cancelando una amenaza de disparo
        DatosJugador.disparosAbortados++;

      pintapeligro = false;
      increasePeligro = 0;
      cambios = 0;      
    }

    /// <summary>
    /// cambia la fuerza straight away
    /// </summary>
    /// <param name="fuerzaOrigamis"></param>
    internal void CambiaFuerza(int fuerzaOrigamis)
    {
      fuerzaMax = fuerzaOrigamis;
    }

    /// <summary>
    /// Hit counts 1 to 5 map to the normal and D1..D4 textures; higher counts keep the current
    /// texture.
    /// </summary>
    private void CambiaTexAPintar()
    {
      switch(fuerzaActual)
      {
        case 1:
          textureAPintar = texOriNormal;
          break;
        case 2:
          textureAPintar = texOriD1;
          break;
        case 3:
          textureAPintar = texOriD2;
          break;
        case 4:
          textureAPintar = texOriD3;
          break;
        case 5:
          textureAPintar = texOriD4;
          break;
      }
    }

    /// <summary>
    /// True when no partial hits are pending, i.e. the next hit starts a new strength cycle.
    /// </summary>
    internal bool SinFuerza()
    {
      return fuerzaActual==1;
    }
  }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;



namespace Chicken_Origami_Invaders
{
    #region Estados
    public enum EstadosMenuPrincipal { PlayerIn, Menu, HighScore}
    public enum EstadoMonitorRobot { Normal, XD, T_T, Risa, O_o }
    internal enum EstadosDragon { Normal, Fulminante, Volviendo, SacadoFulminate, SubiendoMorir }
    internal enum EstadoMascota { Cayendo, Corriendo, Puteando, Saliendo }
    internal enum EstadoMomiji { Atacando, Retrocediendo, AvanzandoRapidoDerecha, AvanzandoRapidoIzquierda, AtaqueEspecial  ,Derrotada }
    /// <summary>
    /// An unset field of this enum holds zero, which is FaseA. Reordering the members changes that
    /// default and the meaning of any stored integer.
    /// </summary>
    public enum EstadoFinalBoss
    {
        FaseA,
        FaseB,
        TransicionAB,
        Subiendo,
        Cayendo,
        Derrotado,
        GameOverDelTodo,
        /// <summary>
        /// The egg's state: the same value as FaseA, the state BossFinal starts in and the one in
        /// which the egg takes hits.
        /// </summary>
        InicioBossFinal = FaseA
    }
    /// <summary>
    /// Origami levels as stored in Origami.EstadoOrigami1. Level 0 is dead; the spider boss's
    /// squad uses level 3, so one OrigamiDown(3, ...) takes it to 0.
    /// </summary>
    public enum Diferentes_Estados_Origami
    {
        Muerto = 0,
        Tierzarana1 = 3
    }
    internal enum EstadoSombra
    {
        Normal,
        Peinandose,
        Jugando,
        HaciendoPunto,
        EncendiendoVela,
        Ayudando,
        Bailando
    }
    #endregion

    #region Delegados

    public delegate void OrigamiImpactadoSumaPuntos(Origami origamiArg, bool esArana);

    /// <summary>
    /// The flag is passed by ref, so a handler writes straight into the caller's variable. With
    /// several subscribers, the last handler's write wins.
    /// </summary>
    public delegate void DelegadoCargarJuego(ref bool cargadorrr);
    public delegate void RecompensaObtenida(int esAMMO, int estadoOrigami);
    public delegate void MielitoNoImpactado();
    public delegate void DamePosParaNuevoDiaparo(Vector2 posDisparo);
    /// <summary>
    /// The array is passed by reference, so handlers see and can change the caller's array, not a
    /// copy.
    /// </summary>
    public delegate void DelegadoDevolverDatosNuevaOlada(float porcetPeso, float porceVelocidad, float porceDisparos, int mielitos, int[] niveldesbloqueado, bool vidaExtra);
    public delegate void DelegadoValorRuleta(int valorObtenido);

    public delegate void DelegadoMoverGallina(bool derecha);

    public delegate void DelegateAtaqueEspecial(Vector2 pos, int tipo);
    #endregion
}

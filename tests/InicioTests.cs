using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
using Microsoft.Xna.Framework;
using Xunit;

namespace Juego_Chicken.Tests
{
    [Collection("juego")]
    public class InicioTests
    {
        readonly Juego juego;
        public InicioTests(Juego juego) { this.juego = juego; }

        [Fact]
        public void ElCargadorLlevaAlMenuYStartTomaElPerfil()
        {
            juego.Hasta(() => !juego.Escena<EscenaInicio>("escenaInicio").Visible, 30000);
            EscenaMenu menu = juego.Escena<EscenaMenu>("escenaMenu");
            Assert.True(menu.Visible && menu.Enabled);
            Assert.NotNull(juego.Escena<EscenaCreditos>("escenaCreditos"));

            juego.Pulsa(Juego.Start);
            juego.Hasta(() => GestorPlayerYMandos.TenemosPlayerSeleccionado && DatosJugador.LugarGuardar != null);
            Assert.Equal(System.Environment.UserName, DatosJugador.GamerTagActual);
        }
    }
}

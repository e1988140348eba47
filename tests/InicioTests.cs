/*
 * Checks the start-up path on the shared game: after AlMenu has passed the loader and pressed
 * Start, the start scene is off and the learning scene exists.
 */
using Chicken_Origami_Invaders;
using Chicken_Origami_Invaders.Staticas;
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
            juego.AlMenu();
            Assert.True(juego.Escena<bool>("hemosPasadoEscenaInicio"));
            Assert.False(juego.Escena<EscenaInicio>("escenaInicio").Enabled);
            Assert.NotNull(juego.Escena<EscenaJugandoLearningSchool>("escenaJugandoLearning"));
            // The profile that Start takes must carry the operating-system account name as its
            // gamer tag.
            Assert.Equal(System.Environment.UserName, DatosJugador.GamerTagActual);
        }
    }
}

using Xunit;

namespace Protocolo.Tests
{
    public class EnlaceTests
    {
        [Fact]
        public void PeticionEnviadaLlegaYVuelveRespondida()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaNumPruebas(7);

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            Assert.IsType<PeticionNumPruebas>(Assert.Single(l.Terminal.Peticiones));
            Assert.Equal(7, Assert.IsType<RespuestaNumPruebas>(Assert.Single(l.Centro.Respuestas)).NumPruebas);
            Assert.Equal(1, l.Terminal.Finalizadas);
        }
    }
}

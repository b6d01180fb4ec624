/*
 * Checks that clsSeguridad.Encriptar changes a JSON text containing quotes and ñ, and that
 * Desencriptar gives the exact text back.
 */
using Telnevo.Utilerias;
using Xunit;

namespace Enterprise.Tests
{
    public class SeguridadTests
    {
        [Fact]
        public void EncriptarYDesencriptarDevuelvenElTexto()
        {
            var seguridad = new clsSeguridad();
            string cifrado = seguridad.Encriptar("{\"idEmpresa\":7,\"contrasena\":\"año\"}");
            Assert.NotEqual("{\"idEmpresa\":7,\"contrasena\":\"año\"}", cifrado);
            Assert.Equal("{\"idEmpresa\":7,\"contrasena\":\"año\"}", seguridad.Desencriptar(cifrado));
        }
    }
}

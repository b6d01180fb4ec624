using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnevo.Configuraciones;
using Telnevo.Globales;
using Telnevo.Usuario;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The start's dispatch: the arguments of the VB6 host through the method Main calls (direccionar), on the
    /// shipped company after Main's own set-up (options, user 1).
    /// </summary>
    public class ArranqueTests : BaseDatosPrueba
    {
        public ArranqueTests()
        {
            new clsConfiguracion().obtenerOpcionesGenerales();
            clsGlobales.Current.s_Usuario = new clsUsuario().cargarUsuario(1);
        }

        // Returns the screen the command opened (its message loop is then ended), or "" when it ended by itself.
        internal static string Direccionar(params string[] argumentos)
        {
            clsGlobales.Argumentos = new[] { "nsEnviar.exe" }.Concat(argumentos).Concat(Enumerable.Repeat("", 10 - argumentos.Length)).ToArray();
            string pantalla = "";
            Timer reloj = new Timer { Interval = 300 };
            reloj.Tick += (s, e) =>
            {
                // A message the screen shows on opening is answered first.
                Form mensaje = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (mensaje != null)
                {
                    mensaje.Close();
                    return;
                }
                Form forma = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name != "frmAuBitacora");
                if (forma == null)
                    return;
                pantalla = forma.GetType().Name;
                reloj.Stop();
                Application.ExitThread();
            };
            reloj.Start();
            typeof(clsConfiguracion).Assembly.GetType("nsEnviar.Program").GetMethod("direccionar", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            reloj.Stop();
            return pantalla;
        }

        [Fact]
        public void CadaGrupoLlegaASuPantalla()
        {
            Assert.Equal("frmEdCatalogoArticulos", Direccionar("CATALOGOARTICULOS", "", "", "1"));
            Assert.Equal("frmEdClientes", Direccionar("CLIENTES", "", "1", "1"));
            Assert.Equal("frmAuPago", Direccionar("NUEVOPAGOVENTA", "", "1", "1", "1", "1"));
            Assert.Equal("frmAuEnviar", Direccionar("ENVIARVENTA", "", "1", "1", "1", "1"));
            Assert.Equal("frmAuTimbrar", Direccionar("TIMBRARFACTURA", "A", "1", "1", "1", "1"));
        }
    }
}

/*
 * Drives the client search and client editing screens on a new company database for each test,
 * which starts with one client. The constructor loads the general options and sets a user who may
 * edit clients and sell. Results are checked both on the form and through clsCliente and row
 * counts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The client editor (command CLIENTES) driven through its controls.
    /// </summary>
    public class ClientesTests : BaseDatosPrueba
    {
        public ClientesTests()
        {
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, nivelAcceso = 5, permisoClientes = true, permisoVenta = true };
        }

        static Control C(Form f, string nombre) => f.Controls.Find(nombre, true).Single();

        static void Clic(Form f, string boton) => ((Button)C(f, boton)).PerformClick();

        [Fact]
        public void BuscadorDeClientesBuscaYDibujaElIconoDeCadaCliente()
        {
            // The search form draws its icons from IMAGENES/ICONOS, so they must be copied there
            // before it opens.
            Iconos();
            var f = new frmBuClientes();
            f.Show();
            C(f, "txtBuscar").Text = "PUBLICO";
            Clic(f, "btnBuscar");
            var rejilla = (DevExpress.XtraGrid.GridControl)C(f, "gvResultados");
            // Searching for "PUBLICO" finds exactly one row.
            Assert.Equal(1, ((DevExpress.XtraGrid.Views.Grid.GridView)rejilla.MainView).DataRowCount);
            // Each row's status cell draws its icon over the cell.
            Control celdas = rejilla.Controls[0];
            using (var imagen = new System.Drawing.Bitmap(celdas.Width, celdas.Height))
                celdas.DrawToBitmap(imagen, new System.Drawing.Rectangle(0, 0, celdas.Width, celdas.Height));
        }

        [Fact]
        public void ClienteAbiertoSeEditaYSeGuardaConSuCreditoYLimite()
        {
            mdlCliente c = new mdlCliente { idCliente = "7", nombreCompleto = "Ferretería López", nombreCorto = "López", RFC = "LOFE800101AB1", numTel1 = "5512345678", saldoMoneda1 = -600, fechaIngreso = DateTime.Today, fechaExpiracion = DateTime.Today };
            // A debt of 600 is stored as a negative balance. The failure message shows why a
            // create was rejected.
            Assert.True(new clsCliente().crearCliente(c, out string msg), msg);

            // idCliente is set before Show, so the form loads client 7 and not an empty record.
            var f = new frmEdClientes { idCliente = "7" };
            f.Show();
            Assert.Equal("Ferretería López", C(f, "txtNombreCliente").Text);
            Assert.Equal("5512345678", C(f, "txtNumTel1").Text);
            Assert.Equal("-$600.00", C(f, "txtSaldo1").Text);
            // The credit panel stays hidden while the client has no credit.
            Assert.False(C(f, "pnlCredito").Visible);

            // Without credit a debt stops the sale; with a limit below the debt too; above it the sale goes on.
            Assert.False(new clsCliente().validarClienteVenta(new clsCliente().cargarClienteId("7"), false, out msg));
            // A limit of 500 is below the 600 debt, so the sale is refused. A limit of 1,000
            // allows it. The second entry has no currency sign and a thousands separator, and it
            // is shown again as "$1,000.00".
            foreach (var (limite, vende) in new[] { ("$500.00", false), ("1,000", true) })
            {
                Clic(f, "btnModificarCliente");
                C(f, "txtNombreCliente").Text = "Ferretería López e Hijos";
                ((CheckBox)C(f, "chkCredito")).Checked = true;
                C(f, "txtLimiteDeCredito").Text = limite;
                Clic(f, "btnGuardarCliente");
                // The command panel comes back only after a successful save. Otherwise the log
                // text explains the failure.
                Assert.True(C(f, "pnlComandos").Visible, C(f, "lblBitacora").Text);

                mdlCliente guardado = new clsCliente().cargarClienteId("7");
                Assert.Equal("Ferretería López e Hijos|López", guardado.nombreCompleto + "|" + guardado.nombreCorto);
                Assert.True(guardado.credito);
                Assert.Equal(vende, new clsCliente().validarClienteVenta(guardado, false, out msg));
                Assert.Equal(vende ? "$1,000.00" : "$500.00", C(f, "txtLimiteDeCredito").Text);
            }
            // Both loop saves updated client 7, so the count is still the original client plus 7.
            Assert.Equal("2", clsConexion.GetData("select count(*) from clientes").Rows[0][0].ToString());
        }

        [Fact]
        public void ClienteNuevoSinNombreSeRechaza()
        {
            var f = new frmEdClientes();
            f.Show();
            Clic(f, "btnNuevoCliente");
            C(f, "txtRFC").Text = "XAXX010101000";
            Clic(f, "btnGuardarCliente");
            Assert.StartsWith("Introduzca nombre de " + clsGlobales.Current.N_Cliente, C(f, "lblBitacora").Text);
            Assert.True(C(f, "pnlEdicion").Visible);
            // The rejected save leaves the edit panel open and adds no row.
            Assert.Equal("1", clsConexion.GetData("select count(*) from clientes").Rows[0][0].ToString());

            C(f, "txtNombreCliente").Text = "Mostrador";
            Clic(f, "btnGuardarCliente");
            // After a name is entered, the client is saved as id 2, the id after the existing
            // client 1.
            Assert.Equal("Mostrador", new clsCliente().cargarClienteId("2").nombreCompleto);
        }
    }
}

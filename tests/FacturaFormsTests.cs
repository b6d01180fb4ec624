/*
 * Drives four invoice-side screens through their real controls and checks the results both in the
 * company database and on screen. A fresh invoice A-1 and one article are seeded for each test,
 * and the user and shared-files folder are put into the globals the forms read. Controls are found
 * by name with Control, clicks go through Clic so queued messages run, and Valor reads a single
 * value back for the asserts. Each test shows a form, fills it, clicks and then queries; the
 * options test also closes the form and opens a new one to prove the values were persisted.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Usuario;
using Xunit;

using static Enterprise.Tests.BaseDatosPrueba;

namespace Enterprise.Tests
{
    /// <summary>
    /// Invoice-side screens driven through their controls under Xvfb, on a company database
    /// built from bd/msaccess.xml (BaseDatosPrueba) with invoice A1 (total 1000) and article ART-001.
    /// </summary>
    public class FacturaFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// database, and Dispose releases it when the test ends.
        /// </summary>
        readonly BaseDatosPrueba bd = new BaseDatosPrueba();

        public FacturaFormsTests()
        {
            // The invoice starts with total 1000 and gross 862.07, not stamped, with an empty
            // relation type; the later totals in the local-tax test are all worked from this 1000.
            Ejecutar("insert into tblFacturas(serie, id, total, totalBruto, timbrado, tipoRelacion) values(?,?,?,?,?,?)", "A", 1, 1000m, 862.07m, false, "");
            Ejecutar("insert into articulos(codigo, descripcion, precio) values(?,?,?)", "ART-001", "Tornillo hexagonal", 12.5m);
            // The forms read the current user and the shared-files path from the globals, so both
            // must be set before any form is built.
            clsGlobales.Current.s_Usuario = new clsUsuario().cargarUsuario(1);
            clsGlobales.Current.rutaArchivosCompartidos = bd.carpeta;
            clsFuentesPdf.registrar();
        }

        public void Dispose()
        {
            bd.Dispose();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows, which
        /// lets a test assert that a row was deleted.
        /// </summary>
        static object Valor(string sql) => clsConexion.GetData(sql).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

        /// <summary>
        /// Searches nested containers too; Single throws if the name matches no control or more
        /// than one, and the cast throws if the control has a different type.
        /// </summary>
        static T Control<T>(Form f, string nombre) where T : Control => (T)f.Controls.Find(nombre, true).Single();

        static void Clic(Form f, string boton)
        {
            Control<Button>(f, boton).PerformClick();
            // Runs the messages the click handler queued, so the handler's later effects are done
            // before the test queries the database.
            Application.DoEvents();
        }

        [Fact]
        public void RelacionAgregadaYQuitadaDeFactura()
        {
            // The request is a static member that the form reads when it loads, so it has to point
            // at invoice A-1 before the form is built.
            frmEdRelacionesFactura.laSolicitud.serie = "A";
            frmEdRelacionesFactura.laSolicitud.idDocto = "1";
            using (frmEdRelacionesFactura f = new frmEdRelacionesFactura())
            {
                f.Show();
                Control<TextBox>(f, "txtUUID").Text = "0B7E4C1A-2D3F-4E5A-9B8C-7D6E5F4A3B2C";
                Clic(f, "btnAgregar");
                Assert.Equal("0B7E4C1A-2D3F-4E5A-9B8C-7D6E5F4A3B2C", Valor("select uuid from tblRelacionesFacturas where serieFactura = 'A' and idFactura = 1"));
                // The fourth entry of the list is the relation type that is then expected, code
                // 04, in the invoice row.
                Control<ComboBox>(f, "cboTipoRelacion").SelectedIndex = 3;
                Clic(f, "btnGuardarTipo");
                Assert.Equal("04 Sustitución de los CFDI previos", Valor("select tipoRelacion from tblFacturas where serie = 'A' and id = 1"));
                Clic(f, "btnQuitar");
                // After removal no relation row is left, so Valor returns null.
                Assert.Null(Valor("select uuid from tblRelacionesFacturas"));
            }
        }

        [Fact]
        public void ImpuestoLocalCambiaTotalDeFactura()
        {
            using (frmAuImpuestosLocales f = new frmAuImpuestosLocales { serieFactura = "A", idFactura = "1" })
            {
                f.Show();
                // Index 0 is a transfer and index 1 a retention: the transfer raises the total and
                // the retention lowers it, so 1000 + 25.86 - 8.62 = 1017.24.
                Control<ComboBox>(f, "cboTipoImpuesto").SelectedIndex = 0;
                Control<TextBox>(f, "txtNombreImpuesto").Text = "ISH";
                Control<TextBox>(f, "txtTasa").Text = "3";
                Control<TextBox>(f, "txtImporte").Text = "25.86";
                Clic(f, "btnAgregar");
                Control<ComboBox>(f, "cboTipoImpuesto").SelectedIndex = 1;
                Control<TextBox>(f, "txtNombreImpuesto").Text = "Cedular";
                Control<TextBox>(f, "txtTasa").Text = "1";
                Control<TextBox>(f, "txtImporte").Text = "8.62";
                Clic(f, "btnAgregar");
                Assert.Equal(1017.24m, Convert.ToDecimal(Valor("select total from tblFacturas where serie = 'A' and id = 1")));
                // The expected text is built with the same N2 format and culture as the form, so
                // the check does not depend on the decimal separator.
                Assert.Equal("Traslados: " + 25.86m.ToString("N2"), Control<Label>(f, "lblTraslados").Text);
                Assert.Equal("Retenciones: " + 8.62m.ToString("N2"), Control<Label>(f, "lblRetenciones").Text);
                Assert.Equal("Total factura: " + 1017.24m.ToString("N2"), Control<Label>(f, "lblTotalFactura").Text);
                // The focused row is the first one, the transfer.
                Clic(f, "btnQuitar");
                // With only the retention left, the total is 1000 - 8.62 = 991.38, which is the
                // base total with only the remaining tax applied.
                Assert.Equal(991.38m, Convert.ToDecimal(Valor("select total from tblFacturas where serie = 'A' and id = 1")));
                Assert.Equal("Cedular", Valor("select nombreImpuesto from tblImpuestosLocalesFactura"));
            }
        }

        [Fact]
        public void OpcionesDeFacturaYCorreoGuardadasYLeidas()
        {
            using (frmOpnFactura f = new frmOpnFactura())
            {
                f.Show();
                // Show loads the stored options, so this value comes from the test database before
                // anything is typed.
                Assert.Equal("64000", Control<TextBox>(f, "txtLugarExp").Text);
                Control<ComboBox>(f, "cboPAC").Text = "Facture Hoy";
                Control<TextBox>(f, "txtArchivoCer").Text = "/srv/csd/empresa.cer";
                Control<TextBox>(f, "txtClaveKey").Text = "12345678a";
                Control<TextBox>(f, "txtUsuarioPAC").Text = "demo";
                Control<TextBox>(f, "txtDireccionPAC").Text = "http://127.0.0.1:8090/timbrado";
                Control<CheckBox>(f, "chkAfectarSaldoFactura").Checked = true;
                Clic(f, "btnGuardar");
            }
            // A second, new instance has to load everything from the database, so a value that was
            // only kept in memory would fail here.
            using (frmOpnFactura f = new frmOpnFactura())
            {
                f.Show();
                Assert.Equal("Facture Hoy", Control<ComboBox>(f, "cboPAC").Text);
                Assert.Equal("/srv/csd/empresa.cer", Control<TextBox>(f, "txtArchivoCer").Text);
                Assert.Equal("12345678a", Control<TextBox>(f, "txtClaveKey").Text);
                Assert.Equal("demo", Control<TextBox>(f, "txtUsuarioPAC").Text);
                Assert.Equal("http://127.0.0.1:8090/timbrado", Control<TextBox>(f, "txtDireccionPAC").Text);
                Assert.True(Control<CheckBox>(f, "chkAfectarSaldoFactura").Checked);
            }
            // The provider user is saved in a column specific to the chosen provider.
            Assert.Equal("demo", Valor("select usuarioFactureHoy from tblopnfacturas"));

            frmAuEnviar enviar = new frmAuEnviar();
            // With this origin, saving also writes the sender address into the sending form that
            // is passed in, which is checked on its txtCorreoDe.
            frmOpnCorreo c = new frmOpnCorreo { moduloOrigen = "AUENVIAR", frmOrigenAuEnviar = enviar };
            c.Show();
            Control<TextBox>(c, "txtServidor").Text = "127.0.0.1";
            Control<TextBox>(c, "txtPuerto").Text = "2525";
            Control<TextBox>(c, "txtCorreo").Text = "ventas@ejemplo.test";
            Control<TextBox>(c, "txtMensaje").Text = "Le enviamos su documento.";
            Control<CheckBox>(c, "chkSSL").Checked = true;
            Clic(c, "btnGuardar");
            Assert.Equal("ventas@ejemplo.test", enviar.txtCorreoDe.Text);
            // Reloading the user from the database shows that the mail credentials were stored and
            // not only copied to the form; the port comes back as text.
            mdlUsuario leido = new clsUsuario().cargarUsuario(1);
            Assert.Equal("127.0.0.1", leido.credencialCorreo.servidor);
            Assert.Equal("2525", leido.credencialCorreo.puerto);
            Assert.Equal("ventas@ejemplo.test", leido.credencialCorreo.correo);
            Assert.Equal("Le enviamos su documento.", leido.credencialCorreo.msgPredeterminado);
            Assert.True(leido.credencialCorreo.SSL);
            enviar.Dispose();
        }

        [Fact]
        public void EtiquetaQrConCodigoDelArticulo()
        {
            using (frmAuQr f = new frmAuQr { codigoOrigen = "ART-001" })
            {
                f.Show();
                Control<CheckBox>(f, "chkDescripcion").Checked = true;
                // One column by two rows gives two labels on the page, so the article code should
                // appear in exactly two lines of the extracted text.
                Control<TextBox>(f, "txtColumnas").Text = "1";
                Control<TextBox>(f, "txtRenglones").Text = "2";
                Clic(f, "btnCrear");
                // After creation the log label holds the path of the generated PDF.
                string pdf = Control<Label>(f, "lblBitacora").Text;
                Assert.True(File.Exists(pdf), pdf);
                // The path is quoted so that spaces survive; the trailing "-" makes pdftotext
                // write to standard output, which is redirected here.
                Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                // Standard output is read to the end before waiting, so the child cannot block on
                // a full pipe.
                string texto = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(2, texto.Split('\n').Count(l => l.Contains("ART-001")));
                Assert.Contains("Tornillo hexagonal", texto);
            }
        }
    }
}

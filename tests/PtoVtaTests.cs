/*
 * Drives the point-of-sale form through its controls, the way a cashier would. The constructor
 * sets the culture, the general options and a cashier user, along with the command-line arguments
 * that choose the cash box, the two printer files and the sale data: articles, a 2x1 offer, a
 * price list and a credit client. It then starts a timer that closes every message box. The test
 * rings up one credit sale and checks what it wrote to sales, detail, stock, the client's balance,
 * payments, the console and the PDF folder. It then tries a second sale that would pass the credit
 * limit and checks that nothing changed. Dispose stops the timer and restores the culture before
 * the base class cleans up.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Xunit;

namespace Enterprise.Tests
{
    // The point of sale driven through its controls, on the shipped company schema.
    public class PtoVtaTests : BaseDatosPrueba, IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop, so it still fires
        /// while a modal message box runs its own loop; 100 ms leaves each box open only briefly.
        /// </summary>
        readonly System.Windows.Forms.Timer contestar = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Captured when the field is initialized, before the constructor switches the thread to
        /// es-MX, so Dispose can put the runner's culture back.
        /// </summary>
        readonly CultureInfo cultura = Thread.CurrentThread.CurrentCulture;

        public PtoVtaTests()
        {
            // The amounts go through the company's mask "$#,##0.00" and back (clsUtilerias.fMonedaD), which needs the
            // culture the program runs in, whose currency symbol is "$"; the machine's C locale has none.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
            // If the general options can't be read, the test stops here instead of failing later
            // inside the form.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsFuentesPdf.registrar();
            // A cashier who may not go past a client's credit limit (a test before may have logged in the administrator).
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, permisoPuntoVenta = true };
            clsGlobales.Current.rutaArchivosCompartidos = Path.Combine(carpeta, "compartidos");
            clsGlobales.Current.rutaArchivosEmpresa = Path.Combine(carpeta, "empresa");
            // nsEnviar.exe PTOVTA serie id usuario corte caja: cut 0 does not exist, so cash box 2 opens one.
            clsGlobales.Argumentos = new[] { "nsEnviar.exe", "PTOVTA", "", "", "1", "0", "2", "", "", "", "" };
            // The till prints on CAJA1 and opens its drawer there.
            File.WriteAllText(clsGlobales.Current.rutaArchivosEmpresa + "\\configs_PtoVta.opnc", "02,CAJA1,LPT1,1,0,0,1,80\n");
            File.WriteAllText(clsGlobales.Current.rutaArchivosEmpresa + "\\AbrirCajon.opnc", "Arial,27%%112%%0%%60%%120,0,29%%86%%0\n");
            // REF is taxed (iva 1, rate 0.16) and PAN is not; the stocks of 10 and 5 are what the
            // sale later brings down to 8 and 4.
            Ejecutar("insert into articulos (codigo, descripcion, preciovta4, iva, tasa, tasa2, existencia, baja) values ('REF', 'REFRESCO', 10, 1, 0.16, 0, 10, 0)");
            Ejecutar("insert into articulos (codigo, descripcion, preciovta4, iva, tasa, tasa2, existencia, baja) values ('PAN', 'PAN DE CAJA', 50, 0, 0, 0, 5, 0)");
            Ejecutar("insert into tblOfertas2x1 (oferta, activo) values ('REFRESCOS', 1)");
            Ejecutar("insert into tblDetalleOfertas2x1 (oferta, codigoArt) values ('REFRESCOS', 'REF')");
            // Price list 3 sells PAN at 40 instead of its preciovta4 of 50; client 5 below uses
            // list 3, has credit and has a limit of 100.
            Ejecutar("insert into tblLstDinDetalle (idLstDin, codigoArt, precio) values (3, 'PAN', 40)");
            Ejecutar("insert into clientes (id, nombre, rfc, precio, credito, limCredito, saldo, saldo2, idLstDin, baja) values (5, 'TIENDA LUPITA', 'XAXX010101000', 'E', 1, 100, 0, 0, 3, 0)");
            // The screen reports with message boxes: answer each.
            contestar.Tick += (s, e) =>
            {
                // The matching forms are copied to a list first, because setting DialogResult on a
                // modal form closes it and changes OpenForms while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            contestar.Start();
        }

        /// <summary>
        /// This hides the base Dispose, but the class lists IDisposable again, so the interface
        /// call from xUnit lands here; base.Dispose runs last, after the timer is gone and the
        /// culture is restored.
        /// </summary>
        public new void Dispose()
        {
            contestar.Dispose();
            Thread.CurrentThread.CurrentCulture = cultura;
            base.Dispose();
        }

        static void Ejecutar(string sql)
        {
            Assert.True(clsConexion.EjecutarComando(sql, false));
        }

        static DataTable Datos(string sql)
        {
            return clsConexion.GetData(sql);
        }

        static T Control<T>(Form f, string nombre) where T : Control
        {
            // Searches all nested controls; Single throws when the name is missing or repeated, so
            // a renamed control fails the test at once.
            return (T)f.Controls.Find(nombre, true).Single();
        }

        // The scanner (or the cashier) ends a code with Enter.
        static void Teclear(Form f, string nombre, string texto)
        {
            TextBox t = Control<TextBox>(f, nombre);
            t.Text = texto;
            // OnKeyDown is protected, so reflection calls it to raise KeyDown with Enter after the
            // text is set; virtual dispatch reaches any override on the TextBox.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void VentaACreditoConOfertaYListaDePreciosYLaQueExcedeElLimiteSeRechaza()
        {
            // The receipt's raw printer output is written to the console, so it is captured here
            // and checked below; the finally block restores the real console even when an
            // assertion fails.
            StringWriter salida = new StringWriter();
            TextWriter consola = Console.Out;
            Console.SetOut(salida);
            try
            {
                using (frmEdPtoVta f = new frmEdPtoVta())
                {
                    f.Show();
                    Teclear(f, "txtIdCliente", "5");
                    // The quantity 2 applies to the next code entered; the detail rows show that
                    // PAN was recorded with quantity 1.
                    Control<TextBox>(f, "txtCantidad").Text = "2";
                    Teclear(f, "txtCodigo", "REF");
                    Teclear(f, "txtCodigo", "PAN");
                    // 2x1: one of the two sodas is free (10 + 16% IVA); the bread at the client's list price.
                    Assert.Equal(Telnevo.Utilerias.clsUtilerias.fMoneda(51.6m), Control<Label>(f, "lblTotal").Text);
                    Control<TextBox>(f, "txtRecibido").Text = "20";
                    // The client pays 20 of 51.60 on credit; the remaining 31.60 goes to the
                    // balance, so 0 - 31.6 = -31.6 as checked below.
                    Control<Button>(f, "btnCobrar").PerformClick();

                    DataRow venta = Datos("select * from ventas").Rows.Cast<DataRow>().Single();
                    // Decimals are formatted with 0.##, so 51.60 reads 51.6 and 20.00 reads 20;
                    // caja is 2, taken from the arguments.
                    Assert.Equal("1|5|TIENDA LUPITA|51.6|20|2", string.Join("|", new[] { "id", "idCliente", "nombre", "total", "totalPagado", "caja" }.Select(c => venta[c] is decimal d ? d.ToString("0.##") : venta[c].ToString())));
                    // The sale must belong to the pending cut that the form opened for cash box 2.
                    Assert.Equal(Datos("select id from tblcortes where caja = 2 and status = 'PENDIENTE'").Rows[0][0].ToString(), venta["corte"].ToString());
                    // REF: 2 units, 1 of them discounted by the offer, importe 10 × 1.16 = 11.6;
                    // PAN: 1 unit at the list price of 40.
                    Assert.Equal(new[] { "REF|2|1|10|11.6", "PAN|1|0|40|40" }, Datos("select codigoArt, cantidad, cantDesc, precio, importe from detallevtas where idVenta = 1 order by id").Rows.Cast<DataRow>()
                        .Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : v.ToString()))));
                    // Ordered by code, PAN comes before REF: 5 - 1 = 4 and 10 - 2 = 8.
                    Assert.Equal(new[] { 4m, 8m }, Datos("select existencia from articulos order by codigo").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
                    Assert.Equal(-31.6m, Convert.ToDecimal(Datos("select saldo from clientes where id = 5").Rows[0][0]));
                    Assert.Equal(20m, Convert.ToDecimal(Datos("select importe from pagos_ventas where idVenta = 1").Rows[0][0]));
                    // The drawer opens on CAJA1 with the numbers from AbrirCajon.opnc, joined by
                    // commas.
                    Assert.Contains("RawPrinterHelper CAJA1: 27,112,0,60,120", salida.ToString());
                    // Exactly one PDF, the one for this sale, is written anywhere under the test
                    // folder.
                    Assert.Single(Directory.GetFiles(carpeta, "*.pdf", SearchOption.AllDirectories));

                    // 80 more on credit would leave -111.60 against a limit of 100.
                    Teclear(f, "txtIdCliente", "5");
                    Teclear(f, "txtCodigo", "PAN");
                    Teclear(f, "txtCodigo", "PAN");
                    Control<Button>(f, "btnCobrar").PerformClick();
                    // The refused sale writes no row, leaves the balance at -31.6 and reports its
                    // reason in the log label.
                    Assert.Equal(1, Datos("select * from ventas").Rows.Count);
                    Assert.Equal(-31.6m, Convert.ToDecimal(Datos("select saldo from clientes where id = 5").Rows[0][0]));
                    Assert.Contains("límite de crédito excedido", Control<Label>(f, "lblBitacora").Text);
                }
            }
            finally
            {
                Console.SetOut(consola);
            }
        }
    }
}

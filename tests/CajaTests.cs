/*
 * Drives the cash register screens the way a user would, by typing into named controls and
 * clicking their buttons, then checks the outcome with queries flattened by Filas. xUnit builds a
 * new instance of the class for each test, so each test gets its own company database from the bd
 * field. The constructor then loads the general options, points the file paths at that database's
 * folder and sets a user with cash permissions. A forms timer answers any message box with Yes for
 * the whole test. Dispose stops the timer, then closes the forms, then deletes the folder.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Ventas;
using Xunit;

using static Enterprise.Tests.BaseDatosPrueba;

namespace Enterprise.Tests
{
    /// <summary>
    /// The cash register screens driven through their controls, on a company database built
    /// from bd/msaccess.xml; the card terminal answers through the local stand-in server.
    /// </summary>
    public class CajaTests : IClassFixture<ServidorLocal>, IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the database exists and
        /// clsConexion.miConexion points at it before the options are loaded below.
        /// </summary>
        readonly BaseDatosPrueba bd = new BaseDatosPrueba();
        /// <summary>
        /// A Windows Forms timer ticks only through the message loop, so it can answer a message
        /// box while that box runs its own modal loop, even while a button click is still in
        /// progress.
        /// </summary>
        readonly Timer contestar = new Timer { Interval = 100 };

        public CajaTests()
        {
            // The test stops here if the options cannot be read, rather than failing later on some
            // screen.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            // Files the screens write, such as the cash receipts, end up under the test folder,
            // where IngresoYEgresoConSusRenglonesYRecibo searches for them and Dispose deletes
            // them.
            clsGlobales.Current.rutaArchivosEmpresa = bd.carpeta;
            clsGlobales.Current.rutaArchivosCompartidos = Path.Combine(bd.carpeta, "compartidos");
            clsGlobales.Current.dominioWebService = ConfigurationManager.AppSettings["dominioWebService"];
            // permisoEliminarCorteActual keeps its default of false, and
            // CorteActualSeEliminaSoloConPermiso depends on that for its first case.
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, nivelAcceso = 5, permisoOpciones = true, permisoOtrosIngresos = true, permisoOtrosEgresos = true, permisoMenuTerminalBancaria = true };
            Telnevo.Reportes.clsFuentesPdf.registrar();
            // Questions and notices are message boxes: answer Yes to each.
            contestar.Tick += (s, e) =>
            {
                // The forms are matched by type name and copied to a list, because closing a form
                // changes Application.OpenForms while the loop runs. Setting DialogResult on a
                // modal form closes it.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name.Contains("MessageBox")).ToList())
                    m.DialogResult = DialogResult.Yes;
            };
            contestar.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first, so no tick can run against forms that are being
            // disposed.
            contestar.Dispose();
            // The list is copied because each Dispose removes the form from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // The database folder is deleted only after every form that used it has been disposed.
            bd.Dispose();
        }

        /// <summary>
        /// preparar runs after construction and before Show, so the fields it sets are already in
        /// place when the form loads. DoEvents then processes the window messages queued by showing
        /// the form.
        /// </summary>
        static T Abrir<T>(Action<T> preparar = null) where T : Form, new()
        {
            T f = new T();
            preparar?.Invoke(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// The search is recursive through nested containers. Single throws if no control, or more
        /// than one, has that name, so a renamed control makes the test fail.
        /// </summary>
        static Control C(Form f, string nombre) => f.Controls.Find(nombre, true).Single();

        /// <summary>
        /// PerformClick raises Click in the same way a user's click does. The cast throws if the
        /// named control is not a Button.
        /// </summary>
        static void Clic(Form f, string boton) => ((Button)C(f, boton)).PerformClick();

        /// <summary>
        /// Rows are joined with ";" and fields with "|". A decimal is printed as "0.##", so 1000.00
        /// becomes "1000" and 12.50 becomes "12.5". Other values use ToString under the es-MX
        /// culture, so booleans read "True" or "False". An empty result gives "".
        /// </summary>
        static string Filas(string sql) => string.Join(";", clsConexion.GetData(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : v.ToString()))));

        [Fact]
        public void PagosRapidosSeGuardanYSeLeen()
        {
            var f = Abrir<frmOpnPagoPtoVta>();
            C(f, "cboFormaPago1").Text = "01 Efectivo";
            C(f, "txtMontoPago1").Text = "100";
            C(f, "cboFormaPago2").Text = "04 Tarjeta de crédito";
            C(f, "txtMontoPago2").Text = "250.5";
            // Both payment lines are saved together. The amount typed as "250.5" comes back below
            // with two decimals.
            Clic(f, "btnGuardar");
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // A second instance of the form can only show these values by reading them from where
            // the first instance saved them.
            f = Abrir<frmOpnPagoPtoVta>();
            Assert.Equal("01 Efectivo|100.00|04 Tarjeta de crédito|250.50", string.Join("|", new[] { "cboFormaPago1", "txtMontoPago1", "cboFormaPago2", "txtMontoPago2" }.Select(c => C(f, c).Text)));
        }

        [Fact]
        public void CorteActualSeEliminaSoloConPermiso()
        {
            long idCorte;
            // Opens a pending cut for till "2" with 500 as its opening balance, and returns its id
            // through the out parameter.
            Assert.True(new clsCorte().crearCortePendiente("2", out idCorte, 500));
            Action<frmAuEliminarCorte> corte = f => { f.corteActual = idCorte.ToString(); f.caja = "2"; };

            // The user has no permissionission to delete the current cut, so the button stays
            // disabled and the cut is still there.
            var sinPermiso = Abrir(corte);
            Assert.False(C(sinPermiso, "btnEliminar").Enabled);
            Assert.True(new clsCorte().existeCorte(idCorte.ToString()));

            clsGlobales.Current.s_Usuario.permisoEliminarCorteActual = true;
            // With the permission granted but the form set to till "1", which differs from the
            // cut's till "2", the button stays disabled. Enabling it needs both the permission and
            // the matching till.
            Assert.False(C(Abrir<frmAuEliminarCorte>(f => { f.corteActual = idCorte.ToString(); f.caja = "1"; }), "btnEliminar").Enabled);
            var conPermiso = Abrir(corte);
            // The opening balance is shown in es-MX currency format.
            Assert.Equal("$500.00", C(conPermiso, "lblSaldoInicial").Text);
            Clic(conPermiso, "btnEliminar");
            Assert.False(new clsCorte().existeCorte(idCorte.ToString()));
        }

        [Fact]
        public void IngresoYEgresoConSusRenglonesYRecibo()
        {
            // Each call opens a new form with its request filled in before Show, records one
            // movement and expects the form to be hidden after the save. It also expects exactly
            // one non-empty receipt PDF under the folder, and deletes that file so the next call
            // finds only its own receipt.
            Action<string, string, string, string> registrar = (operacion, concepto, monto, moneda) =>
            {
                var f = Abrir<frmAuIngresosEgresos>(x => { x.laSolicitud.operacion = operacion; x.laSolicitud.corte = "3"; x.laSolicitud.caja = "2"; x.laSolicitud.usuario = clsGlobales.Current.s_Usuario; });
                C(f, "cboConcepto").Text = concepto;
                C(f, "cboCatalogo").Text = "CAJA";
                C(f, "txtMonto").Text = monto;
                ((ComboBox)C(f, "cboMoneda")).SelectedItem = moneda;
                Clic(f, "btnGuardar");
                Assert.False(f.Visible);
                string[] recibos = Directory.GetFiles(bd.carpeta, "*rptRegistroCaja*.pdf", SearchOption.AllDirectories);
                Assert.True(recibos.Length == 1 && new FileInfo(recibos[0]).Length > 0, "recibo de " + operacion);
                File.Delete(recibos[0]);
            };
            registrar("INGRESO", "Fondo de caja", "150", "MXN");
            // Worked example: 10 USD at the recorded exchange rate of 20 is stored as a quantity
            // of 200, with 10 kept in montoMoneda2. The MXN income keeps 0 in that column.
            registrar("EGRESO", "Pago de flete", "10", "USD");

            Assert.Equal("3|2|1|Fondo de caja|150|CAJA|MXN|0|20", Filas("select corte, caja, idempleadoa, concepto, cantidad, catalogo, moneda, montoMoneda2, tipoCambio from o_ingresos"));
            Assert.Equal("3|2|1|Pago de flete|200|CAJA|USD|10|20", Filas("select corte, caja, idempleadoa, concepto, cantidad, catalogo, moneda, montoMoneda2, tipoCambio from o_gastos"));
            // Each concept typed on the form is added to the concept catalogue once.
            Assert.Equal("Fondo de caja;Pago de flete", Filas("select concepto from tblConceptosIngresosEgresos order by concepto"));
        }

        [Fact]
        public void CobroEnTerminalAprobadoYDeclinadoYCancelacion()
        {
            // Sales 7 and 8 are inserted directly with nothing paid. Their totals, 1000 and 6000,
            // lead to approval and to a decline in the steps below.
            Ejecutar("insert into ventas (id, idcliente, nombre, rfc, codPostal, total, totalPagado, moneda, baja, serieFactura, idFactura) values (?, 1, 'PUBLICO EN GENERAL', 'XAXX010101000', '64000', ?, 0, 'MXN', 0, '', 0)", 7, 1000m);
            Ejecutar("insert into ventas (id, idcliente, nombre, rfc, codPostal, total, totalPagado, moneda, baja, serieFactura, idFactura) values (?, 1, 'PUBLICO EN GENERAL', 'XAXX010101000', '64000', ?, 0, 'MXN', 0, '', 0)", 8, 6000m);

            // The menu keeps the till's terminal once the service knows it.
            var menu = Abrir<frmMenuTerminalCobro>();
            // An unknown terminal is rejected, and the message appears in the form's log.
            C(menu, "txtTerminal").Text = "NP9999";
            Clic(menu, "btnGuardarTerminal");
            Assert.Contains("no registrada", C(menu, "lblBitacora").Text);
            C(menu, "txtTerminal").Text = "NP0001";
            Clic(menu, "btnGuardarTerminal");
            // The accepted terminal is read back from the saved configuration, not from the form.
            Assert.Equal("NP0001", new Telnevo.Pagos.clsTerminalBancaria().cargarCfg().terminal);

            Func<string, frmAuPagoTerminal> cobrar = venta =>
            {
                // The sale id goes in operacion, together with the module, cut and till that the
                // payment row records.
                var f = Abrir<frmAuPagoTerminal>(x => { x.laSolicitud.moduloOrigen = "PTOVTAVB"; x.laSolicitud.operacion = venta; x.laSolicitud.corte = "3"; x.laSolicitud.caja = "2"; });
                Clic(f, "btnCobrar");
                return f;
            };
            // Approved: a point-of-sale payment with the terminal's folio, and the host told to refresh.
            var aprobado = cobrar("7");
            Assert.Equal(DialogResult.OK, aprobado.DialogResult);
            // The payment row carries the terminal's folio that the form holds in elPago. The
            // sale's totalPagado rises to the full 1000.
            Assert.Equal("1000|04 Tarjeta de crédito|2|3|True|False|" + aprobado.elPago.folioTerminalBancaria, Filas("select importe, tipo_pago, caja, corte, pagoTerminalAceptado, cancelado, folioElectronico from pagos_ventas where idVenta = 7"));
            Assert.Equal("1000", Filas("select totalPagado from ventas where id = 7"));
            // Exactly one row for process 13 is expected after one approval.
            Assert.Equal("1", Filas("select count(*) from tblmsgvbcs where idProceso = 13"));
            // Declined (over the terminal's limit): kept as a cancelled payment; the balance stays.
            var declinado = cobrar("8");
            // A declined charge leaves the form open, with the reason shown in its log.
            Assert.True(declinado.Visible);
            Assert.Contains("Declinada", C(declinado, "lblBitacora").Text);
            // The filter keeps only rows that carry a terminal folio. The declined charge is
            // stored as cancelled and not accepted, and the sale's paid total stays 0.
            Assert.Equal("6000|False|True", Filas("select importe, pagoTerminalAceptado, cancelado from pagos_ventas where idVenta = 8 and folioElectronico <> ''"));
            Assert.Equal("0", Filas("select totalPagado from ventas where id = 8"));

            // The menu lists both and cancels the approved one, which gives the sale its balance back.
            menu = Abrir<frmMenuTerminalCobro>();
            // The grid is read through its main view, which lists both terminal payments.
            GridView gv = (GridView)((GridControl)C(menu, "grvPagos")).MainView;
            Assert.Equal(2, gv.DataRowCount);
            // Row handles 0 to DataRowCount − 1 are scanned for sale 7. Single throws if there is
            // no such row or more than one.
            gv.FocusedRowHandle = Enumerable.Range(0, gv.DataRowCount).Single(i => Convert.ToString(gv.GetRowCellValue(i, "idVenta")) == "7");
            Clic(menu, "btnCancelarPago");
            // Cancelling marks the payment as cancelled and brings the sale's totalPagado back
            // from 1000 to 0.
            Assert.Equal("True", Filas("select cancelado from pagos_ventas where idVenta = 7"));
            Assert.Equal("0", Filas("select totalPagado from ventas where id = 7"));
        }
    }
}

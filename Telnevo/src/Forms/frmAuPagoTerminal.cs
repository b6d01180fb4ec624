/*
 * Loads the sale and the bank terminal's settings when the form opens, and enables charging only
 * if both load. Charging validates the amount against the balance, sends it to the terminal, and
 * then records either an approved payment or a cancelled one, both carrying the terminal's request
 * id and folio. The sale row, its balance and the terminal id are kept in fields between the load
 * and the click. An approved charge closes the form with OK; a declined one stays open for another
 * try.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using Telnevo.Ventas;

namespace Telnevo.Forms
{
    /// <summary>
    /// Charges a sale on the till's bank terminal (command PAGOTERMINALPTOVTA, and the terminal menu). The
    /// sale comes in laSolicitud.operacion (argument 3, the document's place). An approved charge is a
    /// point-of-sale payment with the terminal's request and folio; a declined one is kept as a cancelled
    /// payment that leaves the balance as it was.
    /// </summary>
    public partial class frmAuPagoTerminal : Form
    {
        /// <summary>
        /// Its operacion, caja, corte and moduloOrigen are read during Load, charging and closing,
        /// so the caller must fill them before the form is shown.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        /// <summary>
        /// The last charge recorded, for the caller; null when none was.
        /// </summary>
        public mdlPago elPago;
        /// <summary>
        /// The first row returned for the sale. It is set only when cargarVenta succeeds, and
        /// charging is disabled otherwise.
        /// </summary>
        private DataRow venta;
        /// <summary>
        /// Total minus totalPagado, with nulls counted as 0. It is the upper limit for any amount
        /// charged.
        /// </summary>
        private decimal saldoAnterior;
        /// <summary>
        /// Stays empty until cargarTerminal succeeds.
        /// </summary>
        private string terminal = "";

        public frmAuPagoTerminal()
        {
            InitializeComponent();
        }

        private void frmAuPagoTerminal_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            foreach (DataRow fp in new clsFormaPago().obtenerFormasPago().Rows)
            {
                // A null requiereTerminal counts as "False", so only forms of payment marked true,
                // in any letter case, are listed.
                if (clsUtilerias.esNulo(fp["requiereTerminal"], "False").ToLower() == "true")
                    cboFormaPago.Items.Add(fp["formaPago"].ToString());
            }
            if (cboFormaPago.Items.Count > 0)
                cboFormaPago.SelectedIndex = 0;
            // The || stops early, so a missing sale leaves the terminal settings unloaded and
            // lblTerminal blank.
            if (!cargarVenta() || !cargarTerminal())
                btnCobrar.Enabled = false;
            clsResolucion.ajustarResolucion(this);
        }

        private bool cargarTerminal()
        {
            mdlCfgTerminalBancaria cfg = new clsTerminalBancaria().cargarCfg();
            lblTerminal.Text = cfg.msgRespuesta;
            // lblTerminal already shows the response message, so a failure is visible there and in
            // the log.
            if (!cfg.satisfactorio)
            {
                Bitacora(cfg.msgRespuesta, true);
                return false;
            }
            terminal = cfg.terminal;
            return true;
        }

        private bool cargarVenta()
        {
            DataTable dt = new clsVenta().cargarVentaDt(laSolicitud.operacion);
            if (dt == null || dt.Rows.Count == 0)
            {
                Bitacora("No se encuentra " + clsGlobales.Current.N_Venta + " " + laSolicitud.operacion, true);
                return false;
            }
            venta = dt.Rows[0];
            // Example: total 1000 and totalPagado 250 give 750, and txtMonto is prefilled with
            // "750.00".
            saldoAnterior = clsUtilerias.esNulo(venta["total"], 0m) - clsUtilerias.esNulo(venta["totalPagado"], 0m);
            lblVenta.Text = clsGlobales.Current.N_Venta + " " + laSolicitud.operacion + " " + venta["nombre"].ToString();
            lblSaldo.Text = clsUtilerias.fTotales(saldoAnterior) + " " + venta["moneda"].ToString();
            txtMonto.Text = saldoAnterior.ToString("0.00");
            return true;
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            decimal monto;
            // The amount is parsed with the current culture. With a balance of 750, an amount of
            // 0, 800 or text that does not parse is rejected before the terminal is contacted.
            if (!decimal.TryParse(txtMonto.Text, out monto) || monto <= 0 || monto > saldoAnterior)
            {
                Bitacora("Introduzca un monto hasta el saldo " + clsUtilerias.fTotales(saldoAnterior) + " e intente de nuevo.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            clsTerminalBancaria tb = new clsTerminalBancaria();
            string idSolicitud, folio;
            bool aceptado = tb.cobrar(terminal, monto, out idSolicitud, out folio);
            Cursor.Current = Cursors.Default;
            // An empty request id means the terminal never took the charge, so nothing is
            // recorded.
            if (idSolicitud == "")
            {
                Bitacora(tb.msgRespuesta, true);
                return;
            }

            string moneda = venta["moneda"].ToString();
            // A sale in another currency is converted by the session's exchange rate. Example: 100
            // at a rate of 17.5 records 1750.
            decimal montoMoneda1 = moneda == clsGlobales.Current.N_Moneda1 ? monto : monto * clsGlobales.Current.s_tipoCambio;
            // A declined charge is still saved, but with the balance left unchanged.
            decimal nuevoSaldo = aceptado ? saldoAnterior - monto : saldoAnterior;
            string fecha = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            string usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString();
            string referencia = "Terminal " + terminal;
            clsPago pg = new clsPago();
            decimal idPago;
            if (aceptado)
                idPago = pg.pagarVenta(venta["serieFactura"].ToString(), clsUtilerias.esNulo(venta["idFactura"], "0"), "PUNTOVENTA", clsGlobales.Current.MiCodigoPostal
                    , venta["idCliente"].ToString(), venta["rfc"].ToString(), venta["nombre"].ToString(), venta["codPostal"].ToString(), referencia, "", montoMoneda1, ""
                    , "", "", "", fecha, laSolicitud.operacion, "0", cboFormaPago.Text, moneda, clsGlobales.Current.s_tipoCambio
                    , saldoAnterior, "", "", "", "", nuevoSaldo, moneda, monto.ToString(), monto, "0"
                    , laSolicitud.caja, laSolicitud.corte, usuario, "", "", idSolicitud, folio, true);
            else
                idPago = pg.guardarPagoCanceladoVenta(venta["serieFactura"].ToString(), clsUtilerias.esNulo(venta["idFactura"], "0"), "PUNTOVENTA"
                    , venta["idCliente"].ToString(), venta["rfc"].ToString(), venta["codPostal"].ToString(), venta["nombre"].ToString(), referencia, "", montoMoneda1, ""
                    , "", "", "", fecha, laSolicitud.operacion, "0", cboFormaPago.Text, moneda, clsGlobales.Current.s_tipoCambio
                    , saldoAnterior, "", "", "", "", nuevoSaldo, moneda, monto.ToString(), monto, "0"
                    , laSolicitud.caja, laSolicitud.corte, usuario, "", "", idSolicitud, folio, false);
            // A zero id means the payment was not saved. The terminal folio goes into the message
            // so the charge can still be traced, and elPago keeps its previous value.
            if (idPago == 0)
            {
                Bitacora(pg.msgRespuesta + " Folio terminal " + folio, true);
                return;
            }

            // A declined charge also sets elPago, marked cancelled, so closing the form still
            // triggers the refresh for the host's till.
            elPago = new mdlPago { idPago = idPago.ToString(), idVenta = laSolicitud.operacion, montoTotalPago = monto, monedaPago = moneda, caja = laSolicitud.caja, corte = laSolicitud.corte, pagoTerminalAceptado = aceptado, idSolicitudTerminalBancaria = idSolicitud, folioTerminalBancaria = folio, cancelado = !aceptado };
            elPago.formaPago.nombreFormaPago = cboFormaPago.Text;
            // The form stays open and saldoAnterior is unchanged, so the user can retry with
            // another card or amount.
            if (!aceptado)
            {
                Bitacora(tb.msgRespuesta + " Folio terminal " + folio + ".");
                return;
            }
            clsGlobalesApp.Bitacora("Se ha cobrado en terminal pago " + elPago.idPago + ", folio " + folio + ".");
            // Setting DialogResult to OK tells the caller that elPago holds an approved charge.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAuPagoTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The host's till refreshes the sale's payments, as after any payment of a sale.
            if (laSolicitud.moduloOrigen == "PTOVTAVB" && elPago != null)
                new clsComVB().enviarMensajeCS(13);
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            // The label keeps only the latest message.
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Records one payment to a supplier and spreads it across that supplier's pending purchases in the
 * chosen currency. Load reads the supplier from laSolicitud.idDocto and fills the payment forms
 * and currencies. Filling the currencies fires SelectedIndexChanged, which rebuilds the purchase
 * list and the shared totalPendiente. repartirPago writes each row's share into column 6. Saving
 * runs it again, creates one bulk payment record, then posts a payment for each row whose share is
 * above zero, and stops at the first one that fails.
 */
using Telnevo.Compras;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    public partial class frmPagoMasivoProveedor : Form
    {
        /// <summary>
        /// The caller fills operacion, idDocto (the supplier id), caja, corte and usuario before the
        /// form is shown, as for frmNuPagoMasivo.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        /// <summary>
        /// Loaded once at Load. When it is null or not satisfactorio, cargarComprasPendientes
        /// leaves the list empty.
        /// </summary>
        private mdlProveedor proveedor;
        /// <summary>
        /// Sum of the pending amounts of the listed rows, rebuilt on every reload. repartirPago
        /// rejects any amount above it.
        /// </summary>
        private decimal totalPendiente;

        public frmPagoMasivoProveedor()
        {
            InitializeComponent();
        }

        private void frmPagoMasivoProveedor_Load(object sender, EventArgs e)
        {
            cargarIconos();
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            // Only users with this permission can change the payment date; everyone else saves
            // with the picker's default value.
            dtpFecha.Enabled = clsGlobales.Current.s_Usuario.permisoModificarFechaPago;
            foreach (DataRow fila in new clsFormaPago().obtenerFormasPago().Rows)
                cboFormaPago.Items.Add(fila["formaPago"].ToString());
            if (cboFormaPago.Items.Count > 0)
                cboFormaPago.SelectedIndex = 0;
            // A null idDocto becomes "0" before the conversion.
            proveedor = new clsProveedor().cargarProveedor(Convert.ToInt32(clsUtilerias.esNulo(laSolicitud.idDocto, "0")));
            // On failure the message is shown and saving is disabled, but the labels below are
            // still filled from the returned object.
            if (!proveedor.satisfactorio)
            {
                clsGlobalesApp.Bitacora(proveedor.msgRespuesta, true);
                btnGuardarPago.Enabled = false;
            }
            lblNombreProveedor.Text = proveedor.Empresa;
            lblRFCProveedor.Text = proveedor.RFC;
            // Setting the currency loads the pending purchases through SelectedIndexChanged.
            clsGlobalesApp.cargarMonedas(cboMoneda);
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarIconos()
        {
            try
            {
                // If any icon file is missing, the remaining loads are skipped; the error goes to
                // Bitacora and the form still opens.
                btnGuardarPago.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Guardar.ico");
                btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Cancelar.ico");
                btnRepartir.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\rayo.ico");
                this.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, false);
            }
        }

        /// <summary>
        /// Columns: 0 id, 1 reference, 2 date, 3 total, 4 paid, 5 pending, 6 amount to pay, 7 new
        /// balance. The item's Tag keeps the pending amount and column 6's Tag the amount to pay, as
        /// numbers.
        /// </summary>
        private void cargarComprasPendientes()
        {
            lvCompras.Items.Clear();
            totalPendiente = 0;
            if (proveedor == null || !proveedor.satisfactorio)
                return;
            foreach (DataRow fila in new clsCompra().cargarComprasPendientesPagoProveedor(proveedor.idProveedor.ToString(), cboMoneda.Text).Rows)
            {
                // The id is padded to six digits, so 42 becomes "000042"; this text is later
                // passed to pagarCompra as the purchase id.
                ListViewItem item = new ListViewItem(String.Format("{0:000000}", fila["id"]));
                item.SubItems.Add(fila["referencia"].ToString());
                // A DateTime value is shown as day/month/year; any other value is shown as its
                // plain text.
                item.SubItems.Add(fila["fechar"] is DateTime fecha ? fecha.ToString("dd/MM/yyyy") : fila["fechar"].ToString());
                item.SubItems.Add(clsUtilerias.fTotales(fila["total"], 0));
                item.SubItems.Add(clsUtilerias.fTotales(fila["totalPagado"], 0));
                item.SubItems.Add(clsUtilerias.fTotales(fila["totalPendiente"], 0));
                item.SubItems.Add(clsUtilerias.fTotales(0));
                item.SubItems.Add(clsUtilerias.fTotales(fila["totalPendiente"], 0));
                // Holds the pending amount as a decimal, with null read as 0m; repartirPago and
                // the save both read it back from here.
                item.Tag = clsUtilerias.esNulo(fila["totalPendiente"], 0m);
                // Stays at zero until repartirPago fills in this row's share.
                item.SubItems[6].Tag = 0m;
                lvCompras.Items.Add(item);
                totalPendiente += (decimal)item.Tag;
            }
            lblTotalPendiente.Text = clsUtilerias.fTotales(totalPendiente);
            lblResultados.Text = "Compras por pagar " + lvCompras.Items.Count.ToString();
        }

        private decimal leerDecimal(string texto)
        {
            decimal valor;
            // NumberStyles.Currency with a null provider follows the current culture, so currency
            // symbols and thousands separators are accepted. Text that does not parse becomes 0,
            // which repartirPago then rejects.
            if (decimal.TryParse(texto, NumberStyles.Currency, null, out valor))
                return valor;
            return 0;
        }

        /// <summary>
        /// Spreads the payment over the listed purchases in order, each up to its pending amount.
        /// </summary>
        private bool repartirPago()
        {
            decimal porAplicar = leerDecimal(txtMontoPago.Text);
            // Because the amount can never exceed totalPendiente, the loop below always applies
            // all of it.
            if (porAplicar <= 0 || porAplicar > totalPendiente)
            {
                clsGlobalesApp.Bitacora("El monto debe ser mayor a cero y no exceder el total pendiente.", true);
                return false;
            }
            // Fills rows greedily in list order. For example, with pending amounts 300, 500 and
            // 200 and a payment of 600, the shares are 300, 300 and 0, and the new balances are 0,
            // 200 and 200. Once the amount is used up, every later row gets 0.
            foreach (ListViewItem item in lvCompras.Items)
            {
                decimal pendiente = (decimal)item.Tag;
                decimal pagar = Math.Min(pendiente, porAplicar);
                porAplicar -= pagar;
                item.SubItems[6].Tag = pagar;
                item.SubItems[6].Text = clsUtilerias.fTotales(pagar);
                item.SubItems[7].Text = clsUtilerias.fTotales(pendiente - pagar);
            }
            return true;
        }

        private void btnRepartir_Click(object sender, EventArgs e)
        {
            // The result is ignored because repartirPago already shows its own message.
            repartirPago();
        }

        private void btnGuardarPago_Click(object sender, EventArgs e)
        {
            // Spreads the amount again so that an edit made after pressing Repartir is the value
            // that gets saved.
            if (!repartirPago())
                return;
            // The exchange rate is read once so that every line of this bulk payment uses the same
            // rate.
            decimal tc = clsGlobales.Current.s_tipoCambio;
            string fecha = dtpFecha.Value.ToString("dd/MM/yyyy HH:mm:ss");
            clsPagoCompra elPago = new clsPagoCompra();
            // The bulk record is created first so its id goes with every line.
            string idPagoMasivo = elPago.crearPagoMasivoCompra("", txtMontoPago.Text);
            // The value "0" signals that the bulk record could not be created.
            if (idPagoMasivo == "0")
            {
                clsGlobalesApp.Bitacora("No se pudo crear pago masivo.", true);
                return;
            }
            foreach (ListViewItem item in lvCompras.Items)
            {
                decimal pagar = (decimal)item.SubItems[6].Tag;
                if (pagar <= 0)
                    continue;
                // The share is passed as-is when the currency is N_Moneda1; otherwise it is
                // converted through obtenerTipoCambio with rate tc.
                decimal moneda1 = cboMoneda.Text == clsGlobales.Current.N_Moneda1 ? pagar : new clsTipoCambio().obtenerTipoCambio(pagar, tc, true);
                // Sends the pending amount before this payment (the item's Tag) and after it (Tag
                // minus the share), the purchase id from item.Text, and the bulk id. A return of 0
                // means failure.
                if (elPago.pagarCompra("COMPRAS", proveedor.idProveedor.ToString(), proveedor.RFC, proveedor.Empresa, txtReferencia.Text.Trim(), "", moneda1
                    , "", "", "", "", fecha, item.Text, 0, cboFormaPago.Text, cboMoneda.Text, tc
                    , (decimal)item.Tag, "", "", "", "", (decimal)item.Tag - pagar, cboMoneda.Text, pagar.ToString(), pagar, idPagoMasivo
                    , laSolicitud.caja, laSolicitud.corte, laSolicitud.usuario.idUsuario.ToString()) == 0)
                {
                    clsGlobalesApp.Bitacora("No se pudo guardar pago a compra " + item.Text, true);
                    return;
                }
            }
            clsGlobalesApp.Bitacora("Se ha guardado pago masivo " + idPagoMasivo + " satisfactoriamente.", true);
            txtMontoPago.Text = "";
            // Reloads the list so the new balances and the new total pending are shown.
            cargarComprasPendientes();
        }

        private void cboMoneda_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarComprasPendientes();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPagoMasivoProveedor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The message is sent only when the form was opened for a new bulk purchase payment.
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOCOMPRA")
                new clsComVB().enviarMensajeCS(15);
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the label replaces the random quote shown at load with one from
            // obtenerCita.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
    }
}

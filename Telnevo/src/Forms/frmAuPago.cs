using Telnevo.Compras;
using Telnevo.Cotizaciones;
using Telnevo.Facturas;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using Telnevo.Ventas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    public partial class frmAuPago : Form
    {
        /// <summary>
        /// operacion picks the document: NUEVOPAGOVENTA and CARGARPAGOSVENTA a sale (idDocto),
        /// CARGARPAGOSFACTURA an invoice (adjunto2 serie, adjunto1 id), NUEVOPAGOCOTIZACION a quote,
        /// NUEVOPAGOCOMPRA a purchase. TIMBRARPAGO* edit the data of an unstamped payment (serie,
        /// idDocto). With pagoOrigen set (frmNuPagoMasivo) nothing is saved: the edited payment goes
        /// back through AddItemCallback.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        public mdlPago pagoOrigen;
        public AddItemDelegate AddItemCallback;

        private DataRow documento;
        private string modulo = "";
        private decimal saldoAnterior;
        /// <summary>
        /// True for a saved payment (TIMBRARPAGO*): its amounts stay as they are.
        /// </summary>
        private bool soloDatos;
        private string monedaDocto = "";
        /// <summary>
        /// Payments handed over by the point of sale in adjunto1..3 as
        /// FormaPago|monto|DoctoRelac|Serie|pagosAnteriores|Idcajero|IdCorte|PorcDescuento|monto2|PagoPos|Total.
        /// </summary>
        private Queue<string[]> pagosPtoVta = new Queue<string[]>();

        public frmAuPago()
        {
            InitializeComponent();
        }

        private void frmAuPago_Load(object sender, EventArgs e)
        {
            cargarIconos();
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            dtpFecha.Enabled = clsGlobales.Current.s_Usuario.permisoModificarFechaPago;
            clsGlobalesApp.cargarMonedas(cboMoneda);
            txtTipoCambio.Text = clsGlobales.Current.s_tipoCambio.ToString();
            cargarFormasPago();
            cargarBancos();
            // The forms of payment, the banks and the currencies are loaded first, because each
            // loader below selects its values by setting combo text.
            if (pagoOrigen != null)
                cargarPagoOrigen();
            else if (laSolicitud.operacion == "TIMBRARPAGOVENTA" || laSolicitud.operacion == "TIMBRARPAGOFACTURA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA")
                cargarPagoGuardado();
            else if (!cargarDocumento())
                btnGuardar.Enabled = false;
            clsResolucion.ajustarResolucion(this);
        }

        private void frmAuPago_Shown(object sender, EventArgs e)
        {
            // The point of sale records its payments without showing the screen to the cashier.
            if (!laSolicitud.automatico || documento == null)
                return;
            // Saves the payment on the screen, then loads the next one queued by the point of
            // sale. It stops at the first failed save or when the queue is empty. cargarDocumento
            // has already loaded the first queued payment.
            while (guardarPago() && siguientePagoPtoVta()) { }
            Close();
        }

        private void cargarIconos()
        {
            try
            {
                btnGuardar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Guardar.ico");
                btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Cancelar.ico");
                this.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, false);
            }
        }

        private void cargarFormasPago()
        {
            cboFormaPago.Items.Clear();
            foreach (DataRow fila in new clsFormaPago().obtenerFormasPago().Rows)
                cboFormaPago.Items.Add(fila["formaPago"].ToString());
            // The first form of payment is preselected, so validarPago only finds it empty when
            // the table has no rows.
            if (cboFormaPago.Items.Count > 0)
                cboFormaPago.SelectedIndex = 0;
        }

        private void cargarBancos()
        {
            foreach (DataRow fila in new clsBancos().obtenerBancos().Rows)
            {
                cboBancoOrigen.Items.Add(fila["banco"].ToString());
                cboBancoDestino.Items.Add(fila["banco"].ToString());
            }
        }

        /// <summary>
        /// The bank name rides in Value, so picking an account fills in its bank (see the
        /// SelectedIndexChanged handlers).
        /// </summary>
        private void cargarCuentas(ComboBox cbo, DataTable cuentas)
        {
            cbo.Items.Clear();
            foreach (DataRow fila in cuentas.Rows)
                cbo.Items.Add(new ComboboxItem() { Text = fila["numcta"].ToString(), Value = fila["banco"].ToString() });
        }

        private void cboCtaOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCtaOrigen.SelectedItem is ComboboxItem cta)
                cboBancoOrigen.Text = cta.Value.ToString();
        }

        private void cboCtaDestino_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCtaDestino.SelectedItem is ComboboxItem cta)
                cboBancoDestino.Text = cta.Value.ToString();
        }

        /// <summary>
        /// Loads the document being paid into documento, with its pending balance in its own
        /// currency.
        /// </summary>
        private bool cargarDocumento()
        {
            DataTable dt = null;
            string nombreDocto = "";
            if (laSolicitud.operacion == "NUEVOPAGOVENTA" || laSolicitud.operacion == "CARGARPAGOSVENTA")
            {
                dt = new clsVenta().cargarVentaDt(laSolicitud.idDocto);
                modulo = "VENTAS";
                nombreDocto = clsGlobales.Current.N_Venta + " " + laSolicitud.idDocto;
            }
            else if (laSolicitud.operacion == "CARGARPAGOSFACTURA")
            {
                new clsFactura().consultarFacturaPago(laSolicitud.adjunto2, laSolicitud.adjunto1, out dt);
                modulo = "FACTURAS";
                nombreDocto = "Factura " + laSolicitud.adjunto2 + laSolicitud.adjunto1;
            }
            else if (laSolicitud.operacion == "NUEVOPAGOCOTIZACION")
            {
                dt = new clsCotizacion().cargarCotizacionDt(laSolicitud.idDocto);
                modulo = "COTIZACIONES";
                nombreDocto = clsGlobales.Current.N_Cotizacion + " " + laSolicitud.idDocto;
            }
            else if (laSolicitud.operacion == "NUEVOPAGOCOMPRA")
            {
                dt = new clsCompra().cargarCompraDt(laSolicitud.idDocto);
                modulo = "COMPRAS";
                nombreDocto = "Compra " + laSolicitud.idDocto;
            }
            else
            {
                clsGlobalesApp.Bitacora("Al cargar pago. Sin procedimiento para esta llamada. " + laSolicitud.operacion, true);
                return false;
            }
            if (dt == null || dt.Rows.Count == 0)
            {
                clsGlobalesApp.Bitacora("No se encuentra documento a pagar. " + nombreDocto, true);
                return false;
            }
            documento = dt.Rows[0];
            // A document never paid may hold a null totalPagado; the purchase query gives only the
            // pending amount.
            if (documento.Table.Columns.Contains("totalPagado"))
                saldoAnterior = clsUtilerias.esNulo(documento["total"], 0m) - clsUtilerias.esNulo(documento["totalPagado"], 0m);
            else
                saldoAnterior = clsUtilerias.esNulo(documento["totalPendiente"], 0m);
            monedaDocto = documento["moneda"].ToString();
            lblDocumento.Text = nombreDocto;
            lblNombre.Text = documento["nombre"].ToString();
            lblSaldoAnterior.Text = clsUtilerias.fTotales(saldoAnterior) + " " + monedaDocto;
            cboMoneda.Text = monedaDocto;
            DataTable propias = new clsCuentaBancaria().cargarCtasBancariasPropias();
            if (modulo == "COMPRAS")
            {
                // The company pays from its own accounts into the supplier's.
                cargarCuentas(cboCtaOrigen, propias);
                // Only the purchase query is expected to carry idProveedor.
                cargarCuentas(cboCtaDestino, new clsCuentaBancaria().cargarCtasBancariasProv(documento["idProveedor"].ToString()));
            }
            else
                cargarCuentas(cboCtaDestino, propias);
            // Editable amounts stay plain numbers: a currency mask may not parse back in every culture.
            txtMonto.Text = saldoAnterior.ToString("0.00");
            foreach (string adjunto in new string[] { laSolicitud.adjunto1, laSolicitud.adjunto2, laSolicitud.adjunto3 })
            {
                // A null adjunto counts as empty. Only values with a '|' are taken as payments.
                if ((adjunto ?? "").Contains("|"))
                    pagosPtoVta.Enqueue(adjunto.Split('|'));
            }
            // Only sales become PUNTOVENTA, and this value is what pagarVenta receives as the
            // module.
            if (pagosPtoVta.Count > 0 && modulo == "VENTAS")
                modulo = "PUNTOVENTA";
            // The first queued payment replaces the full balance put in txtMonto above. Its forma
            // de pago is field 0 and its amount is field 1.
            siguientePagoPtoVta();
            calcularSaldo();
            return true;
        }

        private bool siguientePagoPtoVta()
        {
            if (pagosPtoVta.Count == 0)
                return false;
            string[] pago = pagosPtoVta.Dequeue();
            cboFormaPago.Text = pago[0];
            // An entry with only a forma de pago keeps the amount already on the screen.
            if (pago.Length > 1)
                txtMonto.Text = pago[1];
            return true;
        }

        /// <summary>
        /// A line of a bulk payment (frmNuPagoMasivo): its currency stays the one of the list.
        /// </summary>
        private void cargarPagoOrigen()
        {
            lblDocumento.Text = "Pago " + pagoOrigen.seriePago + " parcialidad " + pagoOrigen.parcialidad.ToString();
            lblNombre.Text = pagoOrigen.nombreIngerente;
            monedaDocto = pagoOrigen.monedaDocto;
            txtSeriePago.Text = pagoOrigen.seriePago;
            txtMonto.Text = pagoOrigen.montoTotalPago.ToString("0.00");
            cboMoneda.Text = pagoOrigen.monedaPago;
            cboMoneda.Enabled = false;
            txtTipoCambio.Text = pagoOrigen.tipoCambio.ToString();
            cboFormaPago.Text = pagoOrigen.formaPago.nombreFormaPago;
            txtReferencia.Text = pagoOrigen.referencia;
            DateTime fecha;
            // The format must match the one leerPago writes with fechaExpedicion and
            // horaExpedicion. If it does not parse, the date picker keeps its current value.
            if (DateTime.TryParseExact(pagoOrigen.fechaExpedicion + " " + pagoOrigen.horaExpedicion, "dd/MM/yyyy HH:mm:ss", null, DateTimeStyles.None, out fecha))
                dtpFecha.Value = fecha;
            cboCtaOrigen.Text = pagoOrigen.cuentaOrigen.numeroCuenta;
            cboBancoOrigen.Text = pagoOrigen.cuentaOrigen.banco.nombreBanco;
            cargarCuentas(cboCtaDestino, new clsCuentaBancaria().cargarCtasBancariasPropias());
            cboCtaDestino.Text = pagoOrigen.cuentaDestino.numeroCuenta;
            cboBancoDestino.Text = pagoOrigen.cuentaDestino.banco.nombreBanco;
            calcularSaldo();
        }

        /// <summary>
        /// A payment already saved and not yet stamped (frmAuTimbrar): only its data can change,
        /// not its amounts.
        /// </summary>
        private void cargarPagoGuardado()
        {
            soloDatos = true;
            clsPago elPago = new clsPago();
            string idPago = laSolicitud.idDocto;
            if (laSolicitud.operacion.Contains("MASIVO"))
            {
                List<mdlPago> lstPg = elPago.cargarPagosPagoMasivo(laSolicitud.idDocto);
                // Here idDocto is the bulk payment, and its first payment is the one edited. When
                // the list is empty, "0" makes the lookup below find nothing.
                idPago = lstPg.Count > 0 ? lstPg[0].idPago : "0";
            }
            DataTable dt = new DataTable();
            dt.Load(elPago.consultarPago(laSolicitud.serie, idPago));
            if (dt.Rows.Count == 0)
            {
                clsGlobalesApp.Bitacora("No se encuentra pago " + laSolicitud.serie + laSolicitud.idDocto, true);
                btnGuardar.Enabled = false;
                return;
            }
            DataRow pago = dt.Rows[0];
            lblDocumento.Text = "Pago " + laSolicitud.serie + laSolicitud.idDocto;
            lblNombre.Text = pago["nombreReceptor"].ToString();
            txtSeriePago.Text = laSolicitud.serie;
            txtSeriePago.Enabled = false;
            txtMonto.Text = clsUtilerias.fTotales(pago["importe"], 0);
            txtMonto.Enabled = false;
            cboMoneda.Text = pago["moneda"].ToString();
            cboMoneda.Enabled = false;
            txtTipoCambio.Text = pago["tipocambio"].ToString();
            txtTipoCambio.Enabled = false;
            cboFormaPago.Text = pago["tipo_pago"].ToString();
            txtReferencia.Text = pago["referencia"].ToString();
            if (pago["fecha_dep_cheq"] is DateTime fecha)
                dtpFecha.Value = fecha;
            cboCtaOrigen.Text = pago["ctaOrigen"].ToString();
            cboBancoOrigen.Text = pago["bancoOrigen"].ToString();
            cargarCuentas(cboCtaDestino, new clsCuentaBancaria().cargarCtasBancariasPropias());
            cboCtaDestino.Text = pago["num_cuenta"].ToString();
            cboBancoDestino.Text = pago["banco"].ToString();
            lblMontoADocto.Text = clsUtilerias.fTotales(pago["montoADocto"], 0);
            lblSaldoAnterior.Text = clsUtilerias.fTotales(pago["saldoAnt"], 0);
            lblNuevoSaldo.Text = clsUtilerias.fTotales(pago["nuevoSaldo"], 0);
        }

        private decimal leerDecimal(string texto)
        {
            decimal valor;
            // Parses with the current culture and allows currency symbols and thousands
            // separators. Text that cannot be read counts as 0, which validarPago rejects as an
            // amount or a rate.
            if (decimal.TryParse(texto, NumberStyles.Currency, null, out valor))
                return valor;
            return 0;
        }

        /// <summary>
        /// Converts an amount between the two currencies at the rate typed on the screen.
        /// </summary>
        private decimal convertir(decimal monto, string deMoneda, string aMoneda)
        {
            if (deMoneda == aMoneda)
                return monto;
            decimal tc = leerDecimal(txtTipoCambio.Text);
            // An amount in N_Moneda1 and an amount in the other currency go through
            // obtenerTipoCambio with opposite flags. The result is rounded to cents either way. A
            // rate that does not parse becomes 0, and validarPago rejects that.
            if (deMoneda == clsGlobales.Current.N_Moneda1)
                return Math.Round(new clsTipoCambio().obtenerTipoCambio(monto, tc, false), 2);
            return Math.Round(new clsTipoCambio().obtenerTipoCambio(monto, tc, true), 2);
        }

        private decimal montoADocto()
        {
            return convertir(leerDecimal(txtMonto.Text), cboMoneda.Text, monedaDocto);
        }

        private void calcularSaldo()
        {
            // A saved payment shows the amounts stored with it, so nothing is recalculated.
            if (soloDatos)
                return;
            lblMontoADocto.Text = clsUtilerias.fTotales(montoADocto()) + " " + monedaDocto;
            // For the same reason no new balance is shown for a bulk payment line.
            lblNuevoSaldo.Text = pagoOrigen == null ? clsUtilerias.fTotales(saldoAnterior - montoADocto()) + " " + monedaDocto : "";
        }

        private void txtMonto_TextChanged(object sender, EventArgs e)
        {
            calcularSaldo();
        }

        private bool validarPago()
        {
            if (leerDecimal(txtMonto.Text) <= 0 || leerDecimal(txtTipoCambio.Text) <= 0)
            {
                clsGlobalesApp.Bitacora("Introduzca monto y tipo de cambio mayores a cero.", true);
                return false;
            }
            if (cboFormaPago.Text.Trim() == "")
            {
                clsGlobalesApp.Bitacora("Seleccione forma de pago.", true);
                return false;
            }
            // A bulk payment line never loads saldoAnterior (it stays 0), so the balance check is
            // skipped for it.
            if (pagoOrigen == null && montoADocto() > saldoAnterior)
            {
                clsGlobalesApp.Bitacora("El pago excede el saldo pendiente " + clsUtilerias.fTotales(saldoAnterior) + " " + monedaDocto, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The payment as typed on the screen.
        /// </summary>
        private mdlPago leerPago()
        {
            mdlPago elPago = new mdlPago();
            // The fields not filled from the screen keep the values limpiar gives them.
            new clsPago().limpiar(elPago);
            if (pagoOrigen != null)
            {
                elPago.parcialidad = pagoOrigen.parcialidad;
                elPago.idIngerente = pagoOrigen.idIngerente;
                elPago.nombreIngerente = pagoOrigen.nombreIngerente;
            }
            elPago.idPago = laSolicitud.idDocto;
            // operacion may be null when the form is opened without a command.
            elPago.masivo = laSolicitud.operacion != null && laSolicitud.operacion.Contains("MASIVO");
            elPago.seriePago = txtSeriePago.Text.Trim();
            elPago.montoTotalPago = leerDecimal(txtMonto.Text);
            elPago.monedaPago = cboMoneda.Text;
            elPago.monedaDocto = monedaDocto;
            elPago.montoTotalDocto = montoADocto();
            // Both saving calls receive this amount in N_Moneda1. The amount as typed and the
            // amount applied to the document travel separately.
            elPago.montoTotalMoneda1 = convertir(elPago.montoTotalPago, elPago.monedaPago, clsGlobales.Current.N_Moneda1);
            elPago.tipoCambio = leerDecimal(txtTipoCambio.Text);
            elPago.formaPago.nombreFormaPago = cboFormaPago.Text;
            elPago.referencia = txtReferencia.Text.Trim();
            // cargarPagoOrigen parses these two strings back with "dd/MM/yyyy HH:mm:ss", so both
            // places have to change together.
            elPago.fechaExpedicion = dtpFecha.Value.ToString("dd/MM/yyyy");
            elPago.horaExpedicion = dtpFecha.Value.ToString("HH:mm:ss");
            elPago.lugarExpedicion = clsGlobales.Current.MiCodigoPostal;
            elPago.cuentaOrigen.numeroCuenta = cboCtaOrigen.Text.Trim();
            elPago.cuentaOrigen.banco.nombreBanco = cboBancoOrigen.Text.Trim();
            elPago.cuentaOrigen.banco.RFC = new clsBancos().obtenerRFCBanco(elPago.cuentaOrigen.banco.nombreBanco);
            elPago.cuentaDestino.numeroCuenta = cboCtaDestino.Text.Trim();
            elPago.cuentaDestino.banco.nombreBanco = cboBancoDestino.Text.Trim();
            elPago.cuentaDestino.banco.RFC = new clsBancos().obtenerRFCBanco(elPago.cuentaDestino.banco.nombreBanco);
            return elPago;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!guardarPago())
                return;
            // When another point-of-sale payment is queued, it is now loaded and the form stays
            // open for it.
            if (siguientePagoPtoVta())
                return;
            Close();
        }

        private bool guardarPago()
        {
            if (soloDatos)
            {
                clsPago elClsPago = new clsPago();
                // No validation here: the amount, currency and rate fields are disabled, and only
                // the data around them is updated.
                if (!elClsPago.actualizarDatosPago(leerPago()))
                {
                    clsGlobalesApp.Bitacora(elClsPago.msgRespuesta, true);
                    return false;
                }
                clsGlobalesApp.Bitacora(elClsPago.msgRespuesta, true);
                return true;
            }
            if (!validarPago())
                return false;
            mdlPago elPago = leerPago();
            if (pagoOrigen != null)
            {
                // A bulk payment line is handed back to frmNuPagoMasivo without an id, and nothing
                // is written here.
                AddItemCallback?.Invoke(elPago);
                return true;
            }
            string fecha = elPago.fechaExpedicion + " " + elPago.horaExpedicion;
            // The balance is kept in the document's currency. A saldoAnterior of 1000.00 and
            // 250.00 applied leaves 750.00.
            decimal nuevoSaldo = saldoAnterior - elPago.montoTotalDocto;
            decimal idPago;
            string msg;
            if (modulo == "COMPRAS")
            {
                idPago = new clsPagoCompra().pagarCompra(modulo, documento["idProveedor"].ToString(), documento["rfc"].ToString(), documento["nombre"].ToString()
                    , elPago.referencia, "", elPago.montoTotalMoneda1, "", elPago.cuentaDestino.banco.nombreBanco
                    , elPago.cuentaDestino.numeroCuenta, "", fecha, laSolicitud.idDocto, 0, elPago.formaPago.nombreFormaPago
                    , elPago.monedaPago, elPago.tipoCambio, saldoAnterior, elPago.cuentaOrigen.numeroCuenta, elPago.cuentaOrigen.banco.nombreBanco, elPago.cuentaOrigen.banco.RFC
                    , elPago.cuentaDestino.banco.RFC, nuevoSaldo, monedaDocto, elPago.montoTotalPago.ToString(), elPago.montoTotalDocto, "0"
                    , laSolicitud.caja, laSolicitud.corte, laSolicitud.usuario.idUsuario.ToString());
                msg = "No se pudo guardar pago de compra " + laSolicitud.idDocto;
            }
            else
            {
                clsPago elClsPago = new clsPago();
                // An invoice payment also records the sale the invoice comes from ("0" for none).
                string idVenta = modulo == "COTIZACIONES" ? "0" : clsUtilerias.esNulo(laSolicitud.idDocto, "0");
                // For sales and quotes the invoice comes from the document row. For an invoice it
                // comes from the request.
                string idFactura = modulo == "FACTURAS" ? laSolicitud.adjunto1 : documento["idFactura"].ToString();
                string serieFactura = modulo == "FACTURAS" ? laSolicitud.adjunto2 : documento["serieFactura"].ToString();
                idPago = elClsPago.pagarVenta(serieFactura, clsUtilerias.esNulo(idFactura, "0"), modulo
                    , elPago.lugarExpedicion, documento["idCliente"].ToString(), documento["rfc"].ToString(), documento["nombre"].ToString(), documento["codPostal"].ToString()
                    , elPago.referencia, "", elPago.montoTotalMoneda1, ""
                    , elPago.cuentaDestino.banco.nombreBanco, elPago.cuentaDestino.numeroCuenta, "", fecha
                    , idVenta, modulo == "COTIZACIONES" ? laSolicitud.idDocto : "0", elPago.formaPago.nombreFormaPago, elPago.monedaPago, elPago.tipoCambio
                    , saldoAnterior, elPago.cuentaOrigen.numeroCuenta, elPago.cuentaOrigen.banco.nombreBanco, elPago.cuentaOrigen.banco.RFC, elPago.cuentaDestino.banco.RFC
                    , nuevoSaldo, monedaDocto, elPago.montoTotalPago.ToString(), elPago.montoTotalDocto, "0"
                    , laSolicitud.caja, laSolicitud.corte, laSolicitud.usuario.idUsuario.ToString(), elPago.seriePago);
                msg = elClsPago.msgRespuesta;
            }
            // An id of 0 from either saving call means nothing was saved. The balance and the
            // labels are then left unchanged.
            if (idPago == 0)
            {
                clsGlobalesApp.Bitacora(msg, true);
                return false;
            }
            elPago.idPago = idPago.ToString();
            // Later queued payments are checked against the reduced balance. With a balance of
            // 1000.00, a first payment of 600.00 leaves 400.00 as the limit for the next one.
            saldoAnterior = nuevoSaldo;
            lblSaldoAnterior.Text = clsUtilerias.fTotales(saldoAnterior) + " " + monedaDocto;
            clsGlobalesApp.Bitacora("Se ha guardado pago " + elPago.seriePago + elPago.idPago + " satisfactoriamente.", !laSolicitud.automatico);
            // The caller gets the payment with the id just assigned.
            AddItemCallback?.Invoke(elPago);
            return true;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAuPago_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the commands started by the host refresh it; the same codes as deleting a payment.
            if (laSolicitud.operacion == "NUEVOPAGOVENTA")
                new clsComVB().enviarMensajeCS(13);
            else if (laSolicitud.operacion == "NUEVOPAGOCOTIZACION")
                new clsComVB().enviarMensajeCS(14);
            else if (laSolicitud.operacion == "NUEVOPAGOCOMPRA")
                new clsComVB().enviarMensajeCS(15);
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
    }
}

/*
 * Builds one combined payment that covers several pending sales or invoices of a single client,
 * then saves it and opens stamping for it. On load, the client whose id arrives in
 * laSolicitud.idDocto is read, and its pending documents fill lvVentas. Adding a document moves
 * its row into lvPagosATimbrar as a 29-column payment line, optionally capped by the budget box,
 * and the totals are recomputed after it. editarPago, AddItemCallbackFn and guardarPagos all read
 * those columns by position, so a column change must be made in every one of them. Saving creates
 * the combined record first and then one line per row, reads the result back, opens frmAuTimbrar
 * and reloads both lists.
 */
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Facturas;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Ventas;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Telnevo.Utilerias;
using static Telnevo.Globales.clsGlobales;
using static Telnevo.Globales.clsGlobalesApp;

namespace Telnevo.Forms
{
    public partial class frmNuPagoMasivo : Form
    {
        /// <summary>
        /// Holds the reader over the last rows fetched by ConsultarDocumento. In the code shown it
        /// is written on each successful query and never read.
        /// </summary>
        private DataTableReader rdDocumento;
        /// <summary>
        /// Public so the caller can fill it before the form loads. The code here reads operacion
        /// (which chooses sales or invoices), idDocto (used as the client id), caja, corte and
        /// usuario.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        public frmNuPagoMasivo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load order matters. The currency combos are filled before the client, because the
        /// pending-document loaders and the totals read cboMonedaDocs.Text and cboMonedaPago.Text.
        /// </summary>
        private void frmNUPagoMasivo_Load(object sender, EventArgs e)
        {
            lblTipoCambio.Text = Telnevo.Utilerias.clsUtilerias.fMoneda(clsGlobales.Current.s_tipoCambio);
            cargarMonedas(); Cargar_Iconos();
            cambiarNombres();
            // When the client is found, cargarCliente already reloads the pending list through
            // btnReiniciar_Click. The branch below then loads it once more for the current
            // operation.
            cargarCliente(laSolicitud.idDocto);
            // Only NUEVOPAGOMASIVOFACTURA loads invoices here. btnReiniciar_Click instead treats
            // only NUEVOPAGOMASIVOVENTA as sales, so any other operation gets sales here and
            // invoices there.
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOFACTURA")
                cargarFacturasPendientes(laSolicitud.idDocto);
            else
                cargarVentasPendientes(laSolicitud.idDocto);
            lblCaja.Text = laSolicitud.caja;
            lblCorte.Text = laSolicitud.corte;
            clsResolucion.ajustarResolucion(this);
        }

        /// <summary>
        /// Clears both combos before filling them, so calling it twice leaves no duplicate entries.
        /// </summary>
        private void cargarMonedas()
        {
            cboMonedaDocs.Items.Clear();
            cboMonedaPago.Items.Clear();
            clsGlobalesApp.cargarMonedas(cboMonedaDocs);
            clsGlobalesApp.cargarMonedas(cboMonedaPago);
            // "Todas" is added only to the document-currency combo. Its text is passed as the
            // filter to the pending-document loaders.
            cboMonedaDocs.Items.Add("Todas");
            // Setting Text on a DropDownList combo selects the matching item. That raises
            // cboMonedaPago_SelectedIndexChanged while btnIdCliente is still empty, and the later
            // client load computes the totals again.
            cboMonedaPago.Text = clsGlobales.Current.N_Moneda1;
        }

        private void cambiarNombres()
        {
            lblResultadosVentas.Text = "Lista de " + clsGlobales.Current.N_Ventas + " por pagar.";
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
        }

        /// <summary>
        /// All icons are loaded inside one try block, so the first file that fails to load skips
        /// every icon after it. The error is only logged, and the form still opens.
        /// </summary>
        private void Cargar_Iconos()
        {
            try
            {
                btnGuardarPago.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Guardar.ico");
                btnCancelarEdicion.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Cancelar.ico");
                btnAgregarTodasVentas.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\rayo.ico");
                btnAgregarVenta.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Seleccionar.ico");
                btnBuscarCliente.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Buscar.ico");
                this.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
                btnReiniciar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
                btnEditarPago.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\modificar.ico");
                btnQuitarPago.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\eliminar.ico");
                btnIdCliente.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\clientes.ico");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, false);
            }
        }

        /// <summary>
        /// Takes the serie from clsGlobales.Argumentos[2] and the id from Argumentos[3]. Those
        /// entries must exist, or the indexer throws before the query runs.
        /// </summary>
        public bool ConsultarDocumento(string Documento)
        {
            return ConsultarDocumento(Documento, clsGlobales.Argumentos[2], clsGlobales.Argumentos[3]);
        }

        /// <summary>
        /// Returns true only when the query ran. The rows are then reachable through rdDocumento.
        /// </summary>
        public bool ConsultarDocumento(string Documento, string serie, string id)
        {
            long idNumerico;
            // Rejects any id that does not parse as a long, so only digits (with an optional sign)
            // reach the SQL text. For example, "000123" passes and "12a" returns false.
            if (!long.TryParse(id, out idNumerico)) return false;
            // A null serie becomes empty, and each single quote is doubled so the value stays
            // inside its SQL string literal. Because the serie is compared with LIKE, % and _ in
            // it match as patterns.
            serie = (serie ?? "").Replace("'", "''");
            string Q;
            // VENTA and COTIZACION ignore the serie and add a computed totalPendiente column.
            // PAGOVENTA and PAGOFACTURA build the same query, and PAGOMASIVO filters by
            // idPagoMasivo instead of id.
            if (Documento == "FACTURA")
                Q = "select * from tblfacturas where id = " + id + " and serie like '" + serie + "'";
            else if (Documento == "NOTACREDITO")
                Q = "select * from tblNotaSCredito where id = " + id + " and serie like '" + serie + "'";
            else if (Documento == "VENTA")
                Q = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + id + "";
            else if (Documento == "COTIZACION")
                Q = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + id + "";
            else if (Documento == "PAGOVENTA")
                Q = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            else if (Documento == "PAGOFACTURA")
                Q = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            else if (Documento == "PAGOMASIVO")
                Q = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + serie + "'";
            else
                return false;
            try
            {
                // Any exception from GetData2 is swallowed and the method returns false. In that
                // case rdDocumento keeps its previous value.
                rdDocumento = new DataTableReader(clsConexion.GetData2(Q)); return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Re-enables the payment currency, because calcularSuPago locks it only while lines exist.
        /// </summary>
        private void limpiarListaPagos()
        {
            lvPagosATimbrar.Items.Clear();
            txtMontoPago.Text = "";
            txtNuevoSaldo.Text = "";
            cboMonedaPago.Enabled = true;
        }

        private void btnEditarPago_Click(object sender, EventArgs e)
        {
            editarPago();
        }

        /// <summary>
        /// Rebuilds an mdlPago from the selected payment row, reading columns by position, and
        /// hands it to frmAuPago. The edited values come back through the mdlPago overload of
        /// AddItemCallbackFn.
        /// </summary>
        private void editarPago()
        {
            // With nothing selected, it selects the first row and edits that one. An empty list
            // only logs a message.
            if (lvPagosATimbrar.SelectedItems.Count == 0)
            {
                if (lvPagosATimbrar.Items.Count == 0) { clsGlobalesApp.Bitacora("Seleccione pago e intente de nuevo.", true); return; }
                lvPagosATimbrar.Items[0].Selected = true; lvPagosATimbrar.Select(); lvPagosATimbrar.EnsureVisible(0);
            }
            // limpiar runs before the fields are set, so any field not copied below keeps its
            // reset value.
            mdlPago elPago = new mdlPago(); clsPago elClsPago = new clsPago(); elClsPago.limpiar(elPago);
            elPago.seriePago = lvPagosATimbrar.SelectedItems[0].SubItems[1].Text;
            elPago.parcialidad = Convert.ToInt32(lvPagosATimbrar.SelectedItems[0].SubItems[2].Text);
            elPago.referencia = lvPagosATimbrar.SelectedItems[0].SubItems[3].Text;
            // Column 4 holds the line amount in the payment currency, and it seeds both totals.
            elPago.montoTotalMoneda1 = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[4].Text, NumberStyles.Currency);
            elPago.montoTotalPago = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[4].Text, NumberStyles.Currency);
            elPago.monedaPago = lvPagosATimbrar.SelectedItems[0].SubItems[5].Text;
            elPago.monedaDocto = lvPagosATimbrar.SelectedItems[0].SubItems[25].Text;
            // Picks the document amount. When both combos equal N_Moneda1, or neither does, column
            // 4 (the amount paid) is used. A mixed pair uses column 24 (the previous document
            // balance). With "Todas" as the document currency and N_Moneda1 as the payment
            // currency, column 24 is used.
            if (cboMonedaDocs.Text == clsGlobales.Current.N_Moneda1)
            {
                if (cboMonedaPago.Text == clsGlobales.Current.N_Moneda1)
                    elPago.montoTotalDocto = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[4].Text, NumberStyles.Currency);
                else
                    elPago.montoTotalDocto = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[24].Text, NumberStyles.Currency);
            }
            else
            {
                if (cboMonedaPago.Text == clsGlobales.Current.N_Moneda1)
                    elPago.montoTotalDocto = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[24].Text, NumberStyles.Currency);
                else
                    elPago.montoTotalDocto = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[4].Text, NumberStyles.Currency);
            }
            elPago.formaPago.nombreFormaPago = lvPagosATimbrar.SelectedItems[0].SubItems[6].Text;
            elPago.tipoCambio = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[7].Text, NumberStyles.Currency);
            elPago.fechaExpedicion = lvPagosATimbrar.SelectedItems[0].SubItems[8].Text;
            elPago.horaExpedicion = lvPagosATimbrar.SelectedItems[0].SubItems[22].Text;
            elPago.lugarExpedicion = lvPagosATimbrar.SelectedItems[0].SubItems[12].Text;
            elPago.cuentaOrigen.numeroCuenta = lvPagosATimbrar.SelectedItems[0].SubItems[13].Text;
            elPago.cuentaOrigen.banco.RFC = lvPagosATimbrar.SelectedItems[0].SubItems[14].Text;
            elPago.cuentaOrigen.banco.nombreBanco = lvPagosATimbrar.SelectedItems[0].SubItems[15].Text;
            elPago.cuentaDestino.numeroCuenta = lvPagosATimbrar.SelectedItems[0].SubItems[16].Text;
            elPago.cuentaDestino.banco.RFC = lvPagosATimbrar.SelectedItems[0].SubItems[17].Text;
            elPago.cuentaDestino.banco.nombreBanco = lvPagosATimbrar.SelectedItems[0].SubItems[18].Text;
            elPago.idIngerente = btnIdCliente.Text;
            elPago.nombreIngerente = lblNombreCliente.Text;
            // The form is shown without blocking, so this method returns at once. The callback
            // later writes to whichever row is selected when it runs. idDocto comes from
            // Argumentos[3], and the serie from column 26 (the document series).
            new frmAuPago() { pagoOrigen = elPago, AddItemCallback = AddItemCallbackFn, laSolicitud = { 
                operacion = laSolicitud.operacion, 
                serie = lvPagosATimbrar.SelectedItems[0].SubItems[26].Text,
                idDocto = clsGlobales.Argumentos[3],
                usuario = laSolicitud.usuario,
                corte = laSolicitud.corte,
                caja = laSolicitud.caja }
            }.Show();
        }

        /// <summary>
        /// Sums column 4 of every payment line into the payment currency and shows the total as "Su
        /// pago". The new balance is total pending minus that sum. For example, a pending total of
        /// 1,500.00 and lines of 600.00 and 400.00 give 1,000.00 and 500.00.
        /// </summary>
        private void calcularSuPago()
        {
            txtMontoPago.Text = ""; txtNuevoSaldo.Text = ""; lblResultadosPagos.Text = "";
            decimal totalPagarMoneda1 = 0;
            foreach (ListViewItem item in lvPagosATimbrar.Items)
            {
                try
                {
                    // Lines whose currency (column 5) matches the combo add their amount directly.
                    // agregarVenta stamps column 5 with the combo text, and the combo is locked
                    // while lines exist, so conversion occurs only when the currencies differ.
                    if (item.SubItems[5].Text == cboMonedaPago.Text)
                        totalPagarMoneda1 += decimal.Parse(item.SubItems[4].Text, NumberStyles.Currency);
                    else
                    {
                        if (item.SubItems[5].Text == clsGlobales.Current.N_Moneda1)
                            totalPagarMoneda1 += new clsTipoCambio().obtenerTipoCambio(item.SubItems[4].Text, clsGlobales.Current.s_tipoCambio, false);
                        else
                            totalPagarMoneda1 += new clsTipoCambio().obtenerTipoCambio(item.SubItems[4].Text, clsGlobales.Current.s_tipoCambio, true);
                    }
                }
                catch { }
            }
            lblResultadosPagos.Text = "Lista de pagos " + lvPagosATimbrar.Items.Count.ToString();
            txtMontoPago.Text = Telnevo.Utilerias.clsUtilerias.fTotales(totalPagarMoneda1);
            try
            {
                // If either text fails to parse, the exception is swallowed and the new balance
                // stays empty.
                txtNuevoSaldo.Text = Telnevo.Utilerias.clsUtilerias.fTotales(decimal.Parse(txtTotalPendiente.Text, NumberStyles.Currency) - decimal.Parse(txtMontoPago.Text, NumberStyles.Currency));
            }
            catch { }
            // Locks the payment currency while any line exists, so every line keeps the currency
            // it was built in.
            if (lvPagosATimbrar.Items.Count == 0)
                cboMonedaPago.Enabled = true;
            else
                cboMonedaPago.Enabled = false;
        }
        private void lvPagosATimbrar_DoubleClick(object sender, EventArgs e)
        {
            editarPago();
        }

        private void btnAgregarVenta_Click(object sender, EventArgs e)
        {
            agregarVenta();
        }

        private void agregarVenta()
        {
            agregarVenta(false);
        }

        /// <summary>
        /// Moves each selected document into lvPagosATimbrar and returns true. It returns false
        /// when nothing is selected, or when conPresupuesto is set and the budget is used up. That
        /// early return skips the recalculation at the end, and the rows already moved stay moved.
        /// </summary>
        private bool agregarVenta(bool conPresupuesto)
        {
            if (lvVentas.SelectedItems.Count == 0) { return false; }
            clsPago elPago = new clsPago();
            // Iterates a copy, because item.Remove() below changes SelectedItems during the loop.
            foreach (ListViewItem item in new System.Collections.ArrayList(lvVentas.SelectedItems))
            {
                decimal pagar, preLocal, dif;
                dif = 0;
                try
                {
                    // dif is the document's pending amount (column 5) in the payment currency. It
                    // is converted only when the document currency (column 6) differs from the
                    // payment currency.
                    if (item.SubItems[6].Text == cboMonedaPago.Text)
                    {
                        dif = decimal.Parse(item.SubItems[5].Text, NumberStyles.Currency);
                    }
                    else
                    {
                        if (item.SubItems[6].Text == clsGlobales.Current.N_Moneda1)
                        {
                            dif = new clsTipoCambio().obtenerTipoCambio(item.SubItems[5].Text, false);
                        }
                        else
                        {
                            dif = new clsTipoCambio().obtenerTipoCambio(item.SubItems[5].Text, true);
                        }
                    }
                    // When the budget box is empty or not numeric, the parse throws, and the catch
                    // pays the full pending amount.
                    preLocal = decimal.Parse(txtPresupuesto.Text, NumberStyles.Currency);
                    // A budget of zero or less means no cap. The exception is a call from "add
                    // all", which stops there.
                    if (preLocal <= 0)
                    {
                        if (conPresupuesto)
                        {
                            return false;
                        }
                        pagar = dif;
                    }
                    else
                    {
                        // Pays the smaller of the pending amount and the remaining budget, then
                        // writes back what is left. For example, with a budget of 1,000 and
                        // pending amounts of 600 and 700: the first line pays 600 and leaves 400,
                        // the second pays 400 and leaves 0.
                        if (dif >= preLocal) { pagar = preLocal; } else { pagar = dif; }
                        preLocal -= pagar;
                        txtPresupuesto.Text = Telnevo.Utilerias.clsUtilerias.fMoneda(preLocal);
                    }
                }
                catch
                {
                    // If the currency conversion itself threw, dif is still 0, so the line is
                    // added with a zero amount.
                    pagar = dif;
                }
                string nuParcialidad;
                // Invoices are numbered by series (column 8) plus invoice id (column 1). Sales are
                // numbered by sale id (column 0).
                if (laSolicitud.operacion == "NUEVOPAGOMASIVOFACTURA")
                    nuParcialidad = elPago.obtenerNumParcialidadPagoFactura(item.SubItems[8].Text, item.SubItems[1].Text).ToString();
                else
                    nuParcialidad = elPago.obtenerNumParcialidadPagoVenta(item.SubItems[0].Text).ToString();
                // Builds the 29 subitems in the same order as lvPagosATimbrar's columns: 1 series
                // "P", 2 instalment, 4 amount, 5 currency, 7 exchange rate, 8 date, 9 sale id, 12
                // postal code, 22 time, 23 invoice id, 24 previous balance, 25 document currency,
                // 26 document series, 27 new balance, 28 amount applied to the document.
                ListViewItem svItem = new ListViewItem("");
                svItem.SubItems.Add("P");
                svItem.SubItems.Add(nuParcialidad);
                svItem.SubItems.Add("");
                svItem.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fMoneda(pagar));
                svItem.SubItems.Add(cboMonedaPago.Text);
                svItem.SubItems.Add("01 Efectivo");
                svItem.SubItems.Add(clsGlobales.Current.s_tipoCambio.ToString(clsGlobales.Current.s_MascaraTotales));
                svItem.SubItems.Add(DateTime.Now.ToString("dd/MM/yyyy"));
                svItem.SubItems.Add(item.SubItems[0].Text);
                svItem.SubItems.Add(""); svItem.SubItems.Add(""); svItem.SubItems.Add(clsGlobales.Current.MiCodigoPostal); svItem.SubItems.Add("");
                svItem.SubItems.Add(""); svItem.SubItems.Add(""); svItem.SubItems.Add("");
                svItem.SubItems.Add(""); svItem.SubItems.Add(""); svItem.SubItems.Add(""); svItem.SubItems.Add("");
                svItem.SubItems.Add("");
                svItem.SubItems.Add(DateTime.Now.ToString("HH:mm:ss"));
                svItem.SubItems.Add(item.SubItems[1].Text);
                svItem.SubItems.Add(item.SubItems[5].Text); svItem.SubItems.Add(item.SubItems[6].Text);
                svItem.SubItems.Add(item.SubItems[8].Text);
                decimal local, yLas;
                local = 0; yLas = 0;
                try
                {
                    // yLas is the payment expressed in the document currency, and local is the
                    // document's balance after it. With the same currency, a pending amount of 600
                    // and a payment of 400 give 400 and 200. Otherwise the payment is converted
                    // back with the opposite flag to the one used for dif.
                    if (item.SubItems[6].Text == cboMonedaPago.Text)
                    {
                        yLas = pagar;
                        local = decimal.Parse(item.SubItems[5].Text, NumberStyles.Currency) - pagar;
                    }
                    else
                    {
                        if (item.SubItems[6].Text == clsGlobales.Current.N_Moneda1)
                        {
                            yLas = new clsTipoCambio().obtenerTipoCambio(pagar.ToString(), true);
                            local = decimal.Parse(item.SubItems[5].Text, NumberStyles.Currency) - yLas;
                        }
                        else
                        {
                            yLas = new clsTipoCambio().obtenerTipoCambio(pagar.ToString(), false);
                            local = decimal.Parse(item.SubItems[5].Text, NumberStyles.Currency) - yLas;
                        }
                    }
                }
                catch { }
                svItem.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(local));
                svItem.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(yLas));
                lvPagosATimbrar.Items.Add(svItem);
                // Removing the document row stops the same document from being added twice until
                // the lists are reloaded.
                item.Remove();
            }
            // The documents total is recomputed first, then the payment totals, because both lists
            // just changed.
            calcularTotalPagar();
            calcularSuPago();
            return true;
        }

        private void btnQuitarPago_Click(object sender, EventArgs e)
        {
            if (lvPagosATimbrar.SelectedItems.Count == 0) { return; }
            // Removed lines do not go back to lvVentas. The documents reappear only after a reload
            // through btnReiniciar_Click.
            foreach (var item in new System.Collections.ArrayList(lvPagosATimbrar.SelectedItems))
            {
                ((ListViewItem)item).Remove();
            }
            calcularSuPago();
        }

        /// <summary>
        /// Runs in this order: validate, save, stamp, reload. It stops at the first step that
        /// fails, and the reload also clears the payment list.
        /// </summary>
        private void btnGuardarPago_Click(object sender, EventArgs e)
        {
            // An empty list leaves the "Su pago" text blank or zero, which fails validation. This
            // is what guarantees that Items[0] exists in guardarPagos and below.
            if (!validarPagos()) { return; }
            string idPagoMasivo = guardarPagos();
            if (idPagoMasivo == "0") { return; }
            clsGlobalesApp.Bitacora("Se ha guardado pago masivo satisfactoriamente.", true);
            // The series of the first line names the combined payment. AddItemCallbackFn writes
            // the same series to every line, so any line would give the same value.
            string serie = lvPagosATimbrar.Items[0].SubItems[1].Text;
            timbrarPagoMasivo(serie, idPagoMasivo);
            btnReiniciar_Click(null, null);
        }

        /// <summary>
        /// Both known operations run the same steps. The combined payment is loaded into
        /// clsGlobales.dtPagoMasivo, its lines are read through ConsultarDocumento, and stamping is
        /// opened.
        /// </summary>
        private bool timbrarPagoMasivo(string serie, string idPagoMasivo)
        {
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOVENTA")
            {
                clsPago elPago = new clsPago();
                if (!elPago.consultarPagoMasivo(serie, idPagoMasivo, clsGlobales.dtPagoMasivo))
                {
                    clsGlobalesApp.Bitacora(elPago.msgRespuesta); return false;
                }
                if (!ConsultarDocumento("PAGOMASIVO", serie, idPagoMasivo))
                    return false;
            }
            else if (laSolicitud.operacion == "NUEVOPAGOMASIVOFACTURA")
            {
                clsPago elPago = new clsPago();
                if (!elPago.consultarPagoMasivo(serie, idPagoMasivo, clsGlobales.dtPagoMasivo))
                {
                    clsGlobalesApp.Bitacora(elPago.msgRespuesta); return false;
                }
                if (!ConsultarDocumento("PAGOMASIVO", serie, idPagoMasivo))
                    return false;
            }
            else
            {
                // Any other operation is only logged and still counts as success, so the form
                // reloads without stamping.
                clsGlobalesApp.Bitacora("Al llamar timbrado de pago masivo, Sin llamada para este argumento. " + laSolicitud.operacion, false);
                return true;
            }
            new frmAuTimbrar()
            {
                // Both operations open stamping as TIMBRARPAGOMASIVOVENTA. The id is padded to six
                // digits, so "42" becomes "000042", and an id that is not an int throws here.
                laSolicitud = { operacion = "TIMBRARPAGOMASIVOVENTA", serie = serie, idDocto = String.Format("{0:000000}", Convert.ToInt32(idPagoMasivo)), usuario = laSolicitud.usuario }
            }.Show();
            return true;
        }

        /// <summary>
        /// Accepts only a "Su pago" total that parses and is above zero. Blank text, text that is
        /// not numeric, and zero all fail.
        /// </summary>
        private bool validarPagos()
        {

            try
            {
                if (decimal.Parse(txtMontoPago.Text, NumberStyles.Currency) <= 0) { return false; }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Applies the same id check and quote doubling as ConsultarDocumento. Returns whatever
        /// result EjecutarComando reports.
        /// </summary>
        private bool eliminarPagoMasivo(string serie, string idPagoMasivo)
        {
            long idNumerico;
            if (!long.TryParse(idPagoMasivo, out idNumerico)) return false;
            serie = (serie ?? "").Replace("'", "''");
            if (clsConexion.EjecutarComando("delete from tblpagosMasivos where idPagoMasivo = " + idPagoMasivo + " and serie like '" + serie + "'", false))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the new combined-payment id, or "0" when creating the header fails or any line
        /// fails to save.
        /// </summary>
        private string guardarPagos()
        {
            clsPago elPago = new clsPago();
            // The header is created from the first line's series, the displayed total text and the
            // payment currency.
            string idPagoMasivo = elPago.crearPagoMasivo(lvPagosATimbrar.Items[0].SubItems[1].Text, txtMontoPago.Text, cboMonedaPago.Text);
            if (idPagoMasivo == "0") { return "0"; }
            // Invoice operations save their lines as FACTURAS, and every other operation saves
            // them as VENTAS.
            string operacion = "VENTAS";
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOFACTURA" || laSolicitud.operacion == "CARGARPAGOSFACTURA")
                operacion = "FACTURAS";
            // Each line passes its cells by position: 26 document series, 23 invoice id, 4 amount,
            // 8 date and 22 time joined by a space, 24 previous balance, 27 new balance, 28 amount
            // applied. These columns must parse as currency, because no catch surrounds these
            // parses.
            foreach (ListViewItem item in lvPagosATimbrar.Items)
            {
                // Returns "0" at the first line that fails; the combined record is removed only when no line was saved.
                // The lines saved before it stay in place.
                if (elPago.pagarVenta(item.SubItems[26].Text, item.SubItems[23].Text, operacion
                    , clsGlobales.Current.MiCodigoPostal, btnIdCliente.Text, lblRFCCliente.Text, lblNombreCliente.Text, lblDomicilioFiscalCliente.Text
                    , item.SubItems[3].Text, "", decimal.Parse(item.SubItems[4].Text, NumberStyles.Currency), ""
                    , item.SubItems[18].Text, item.SubItems[16].Text, "", item.SubItems[8].Text + " " + item.SubItems[22].Text
                    , item.SubItems[9].Text, "0", item.SubItems[6].Text, item.SubItems[5].Text, decimal.Parse(item.SubItems[7].Text, NumberStyles.Currency)
                    , decimal.Parse(item.SubItems[24].Text, NumberStyles.Currency), item.SubItems[13].Text, item.SubItems[15].Text, item.SubItems[14].Text, item.SubItems[17].Text
                    , decimal.Parse(item.SubItems[27].Text, NumberStyles.Currency), item.SubItems[25].Text, item.SubItems[4].Text, decimal.Parse(item.SubItems[28].Text, NumberStyles.Currency), idPagoMasivo
                    , laSolicitud.caja, laSolicitud.corte, laSolicitud.usuario.idUsuario.ToString(), item.SubItems[1].Text, "", "", "", false) == 0)
                {
                    // Item.Index is 0 only when the first line failed. Only then is the header
                    // deleted.
                    if (item.Index == 0)
                        eliminarPagoMasivo(lvPagosATimbrar.Items[0].SubItems[1].Text, idPagoMasivo);
                    return "0";
                }
            }
            return idPagoMasivo;
        }

        /// <summary>
        /// Receives the edited payment from frmAuPago. The instalment, amount and balances are
        /// written only to the selected row. The series, reference, payment method, exchange rate,
        /// date, time, place and bank accounts are copied to every row, because they describe the
        /// one combined payment.
        /// </summary>
        private void AddItemCallbackFn(mdlPago elPago)
        {
            lvPagosATimbrar.SelectedItems[0].SubItems[2].Text = elPago.parcialidad.ToString();
            lvPagosATimbrar.SelectedItems[0].SubItems[4].Text = Telnevo.Utilerias.clsUtilerias.fMoneda(elPago.montoTotalPago);
            decimal local = 0;
            // The new balance is the previous balance minus the edited document amount. If column
            // 24 does not parse, the new balance becomes 0.
            try { local = decimal.Parse(lvPagosATimbrar.SelectedItems[0].SubItems[24].Text, NumberStyles.Currency) - elPago.montoTotalDocto; } catch { }
            lvPagosATimbrar.SelectedItems[0].SubItems[27].Text = Telnevo.Utilerias.clsUtilerias.fMoneda(local);
            lvPagosATimbrar.SelectedItems[0].SubItems[28].Text = Telnevo.Utilerias.clsUtilerias.fMoneda(elPago.montoTotalDocto);
            foreach (ListViewItem item in lvPagosATimbrar.Items)
            {
                item.SubItems[1].Text = elPago.seriePago.ToString();
                item.SubItems[3].Text = elPago.referencia.ToString();
                item.SubItems[6].Text = elPago.formaPago.nombreFormaPago;
                item.SubItems[7].Text = elPago.tipoCambio.ToString();
                item.SubItems[8].Text = elPago.fechaExpedicion.ToString();
                item.SubItems[22].Text = elPago.horaExpedicion.ToString();
                item.SubItems[12].Text = elPago.lugarExpedicion.ToString();
                item.SubItems[13].Text = elPago.cuentaOrigen.numeroCuenta;
                item.SubItems[14].Text = elPago.cuentaOrigen.banco.RFC;
                item.SubItems[15].Text = elPago.cuentaOrigen.banco.nombreBanco;
                item.SubItems[16].Text = elPago.cuentaDestino.numeroCuenta;
                item.SubItems[17].Text = elPago.cuentaDestino.banco.RFC;
                item.SubItems[18].Text = elPago.cuentaDestino.banco.nombreBanco;
            }
            calcularSuPago();
        }

        private void btnCancelarEdicion_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the whole application, not only this form. The FormClosing
            // handler still runs as the forms close.
            Application.Exit();
        }

        /// <summary>
        /// Sends clsComVB a different numeric message for each of the two known operations. Any
        /// other operation sends nothing.
        /// </summary>
        private void frmNUPagoMasivo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOVENTA")
            {
                new clsComVB().enviarMensajeCS(13);
            }
            else if (laSolicitud.operacion == "NUEVOPAGOMASIVOFACTURA")
            {
                new clsComVB().enviarMensajeCS(10);
            }
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }

        private void btnBitacora_Click(object sender, EventArgs e)
        {
            Modulos.frmBitacora.Show();
        }
        /// <summary>
        /// Shows the wait cursor only around the lookup. Loading the controls and the documents
        /// happens after it returns to normal.
        /// </summary>
        private bool cargarCliente(string elIdCliente)
        {
            Cursor.Current = Cursors.WaitCursor;
            limpiarCliente();
            mdlCliente elCliente = new clsCliente().cargarClienteId(elIdCliente);
            Cursor.Current = Cursors.Default;
            return cargarCliente(elCliente);
        }

        private bool cargarCliente(mdlCliente cte)
        {
            limpiarCliente();
            // A client that is not found leaves the name and id cleared and the RFC unchanged, and
            // returns false. The pending list is then not reloaded.
            if (cte == null) { return false; }
            lblNombreCliente.Text = cte.nombreCompleto;
            lblRFCCliente.Text = cte.RFC;
            lblDomicilioFiscalCliente.Text = cte.direccion.codigoPostal;
            // Pads the id to five digits, so "7" becomes "00007". This text is later used as the
            // client id for reloads and when saving lines.
            btnIdCliente.Text = String.Format("{0:00000}", Convert.ToInt32(cte.idCliente));
            // Reloads the pending documents and clears the payment lines for the newly loaded
            // client.
            btnReiniciar_Click(null, null);
            return true;
        }

        private void limpiarCliente()
        {
            lblNombreCliente.Text = "";
            btnIdCliente.Text = "";
        }

        /// <summary>
        /// Fills lvVentas in its column order: sale id, invoice id, reference, total, paid,
        /// pending, currency, date, series. It returns false only when the load throws.
        /// </summary>
        private bool cargarFacturasPendientes(string idCliente)
        {
            Cursor.Current = Cursors.WaitCursor;
            limpiarListaDocumentosPendientes();
            // Runs outside the try block, so an error in the pending total is not caught here.
            calcularTotalPendienteFacturas(idCliente);
            try
            {
                DataTable dtFacturasEmitidas = new clsFactura().cargarFacturasPendientesPago(idCliente, cboMonedaDocs.Text);
                // A null table leaves the list empty and still returns true.
                if (dtFacturasEmitidas != null)
                {
                    using (DataTableReader reader = new DataTableReader(dtFacturasEmitidas))
                    {
                        while (reader.Read())
                        {
                            ListViewItem itemVenta = new ListViewItem(String.Format("{0:000000}", reader["IdVenta"]));
                            itemVenta.SubItems.Add(String.Format("{0:000000}", reader["id"]));
                            itemVenta.SubItems.Add(reader["referencia"].ToString());
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["total"], 0));
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["totalPagado"], 0));
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["pendiente"], 0));
                            itemVenta.SubItems.Add(reader["moneda"].ToString());
                            // A date value longer than 10 characters keeps only its first 10.
                            // Shorter values are shown whole.
                            if (reader["fechar"].ToString().Length > 10) itemVenta.SubItems.Add(reader["fechar"].ToString().Substring(0, 10));
                            else itemVenta.SubItems.Add(reader["fechar"].ToString());
                            itemVenta.SubItems.Add(reader["serie"].ToString());
                            lvVentas.Items.Add(itemVenta);
                        }
                    }
                }
                calcularTotalPagar();
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al cargar facturas pendientes. " + ex.Message, true);
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Asks for the client's invoice balance in N_Moneda1 and in N_Moneda2, converts the other
        /// one into the payment currency, and adds them together. Any payment currency other than
        /// N_Moneda1 takes the N_Moneda2 branch.
        /// </summary>
        private void calcularTotalPendienteFacturas(string idCliente)
        {
            decimal totalMoneda1 = 0;
            string moneda1 = "";
            new clsFactura().obtenerTotalFacturasPendienteCliente(idCliente, clsGlobales.Current.N_Moneda1, out totalMoneda1, out moneda1);
            decimal totalMoneda2 = 0; string moneda2 = "";
            new clsFactura().obtenerTotalFacturasPendienteCliente(idCliente, clsGlobales.Current.N_Moneda2, out totalMoneda2, out moneda2);
            decimal pendienteM1;
            if (cboMonedaPago.Text == clsGlobales.Current.N_Moneda1)
            {
                pendienteM1 = new clsTipoCambio().obtenerTipoCambio(totalMoneda2.ToString(), clsGlobales.Current.s_tipoCambio, true);
                txtTotalPendiente.Text = Telnevo.Utilerias.clsUtilerias.fTotales(totalMoneda1 + pendienteM1);
            }
            else
            {
                decimal pendienteM2 = new clsTipoCambio().obtenerTipoCambio(totalMoneda1.ToString(), clsGlobales.Current.s_tipoCambio, false);
                txtTotalPendiente.Text = Telnevo.Utilerias.clsUtilerias.fTotales(totalMoneda2 + pendienteM2);
            }
        }

        /// <summary>
        /// Same flow as cargarFacturasPendientes, but it reads the sales field names Id, idFactura,
        /// totalPendiente and serieFactura.
        /// </summary>
        private bool cargarVentasPendientes(string idCliente)
        {
            Cursor.Current = Cursors.WaitCursor;
            limpiarListaDocumentosPendientes();
            calcularTotalPendienteVentas(idCliente);
            try
            {
                DataTable dtVentas = new clsVenta().cargarVentasPendientesPagoCliente(idCliente, cboMonedaDocs.Text);
                if (dtVentas != null)
                {
                    using (DataTableReader reader = new DataTableReader(dtVentas))
                    {
                        while (reader.Read())
                        {
                            ListViewItem itemVenta = new ListViewItem(String.Format("{0:000000}", reader["Id"]));
                            itemVenta.SubItems.Add(String.Format("{0:000000}", reader["idFactura"]));
                            itemVenta.SubItems.Add(reader["referencia"].ToString());
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["total"], 0));
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["totalPagado"], 0));
                            itemVenta.SubItems.Add(Telnevo.Utilerias.clsUtilerias.fTotales(reader["totalPendiente"], 0));
                            itemVenta.SubItems.Add(reader["moneda"].ToString());
                            if (reader["fechar"].ToString().Length > 10) itemVenta.SubItems.Add(reader["fechar"].ToString().Substring(0, 10));
                            else itemVenta.SubItems.Add(reader["fechar"].ToString());
                            itemVenta.SubItems.Add(reader["serieFactura"].ToString());
                            lvVentas.Items.Add(itemVenta);
                        }
                    }
                }
                calcularTotalPagar();
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al cargar " + clsGlobales.Current.N_Venta + " pendientes. " + ex.Message, true);
            }
            Cursor.Current = Cursors.Default;
            return false;
        }
        /// <summary>
        /// Same rule as calcularTotalPendienteFacturas, applied to the sales balances in the two
        /// currencies.
        /// </summary>
        private void calcularTotalPendienteVentas(string idCliente)
        {
            decimal v1 = new clsVenta().obtenerTotalVentaPendienteCliente(idCliente, clsGlobales.Current.N_Moneda1);
            decimal v2 = new clsVenta().obtenerTotalVentaPendienteCliente(idCliente, clsGlobales.Current.N_Moneda2);
            decimal pendienteM1;
            if (cboMonedaPago.Text == clsGlobales.Current.N_Moneda1)
            {
                pendienteM1 = new clsTipoCambio().obtenerTipoCambio(v2.ToString(), clsGlobales.Current.s_tipoCambio, true);
                txtTotalPendiente.Text = Telnevo.Utilerias.clsUtilerias.fTotales(v1 + pendienteM1);
            }
            else
            {
                decimal pendienteM2 = new clsTipoCambio().obtenerTipoCambio(v1.ToString(), clsGlobales.Current.s_tipoCambio, false);
                txtTotalPendiente.Text = Telnevo.Utilerias.clsUtilerias.fTotales(v2 + pendienteM2);
            }
        }

        private void limpiarListaDocumentosPendientes()
        {
            lvVentas.Items.Clear();
            lblTotalDocumentos.Text = "";
            lblResultadosVentas.Text = "";
        }
        /// <summary>
        /// Sums the pending amount (column 5) of the documents still in lvVentas, converted into
        /// the payment currency. There is no catch here, so an amount that does not parse stops the
        /// method with an exception.
        /// </summary>
        private void calcularTotalPagar()
        {
            lblTotalDocumentos.Text = ""; lblResultadosVentas.Text = "";
            decimal totalPagarMoneda1 = 0;
            foreach (ListViewItem item in lvVentas.Items)
            {
                if (item.SubItems[6].Text == cboMonedaPago.Text)
                {
                    totalPagarMoneda1 += decimal.Parse(item.SubItems[5].Text, NumberStyles.Currency);
                }
                else
                {
                    if (item.SubItems[6].Text == clsGlobales.Current.N_Moneda1)
                        totalPagarMoneda1 += new clsTipoCambio().obtenerTipoCambio(item.SubItems[5].Text, clsGlobales.Current.s_tipoCambio, false);
                    else
                        totalPagarMoneda1 += new clsTipoCambio().obtenerTipoCambio(item.SubItems[5].Text, clsGlobales.Current.s_tipoCambio, true);
                }
            }
            lblResultadosVentas.Text = "Lista de " + clsGlobales.Current.N_Ventas + " a pagar " + lvVentas.Items.Count.ToString();
            lblTotalDocumentos.Text = Telnevo.Utilerias.clsUtilerias.fTotales(totalPagarMoneda1);
        }
        /// <summary>
        /// Clears the payment lines before reloading the documents, so no line can point at a row
        /// that is no longer listed.
        /// </summary>
        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            limpiarListaPagos();
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOVENTA")
                cargarVentasPendientes(btnIdCliente.Text);
            else
                cargarFacturasPendientes(btnIdCliente.Text);
        }

        private void lvVentas_DoubleClick(object sender, EventArgs e)
        {
            agregarVenta();
        }

        /// <summary>
        /// Adds every listed document one at a time. When the budget is above zero, the budget
        /// rules apply: the loop stops at the first document that finds the budget used up, and the
        /// remaining rows stay in lvVentas.
        /// </summary>
        private void btnAgregarTodasVentas_Click(object sender, EventArgs e)
        {
            if (lvVentas.Items.Count == 0) { return; }
            bool conPresupuesto = false;
            try
            {
                if (decimal.Parse(txtPresupuesto.Text, NumberStyles.Currency) > 0)
                {
                    conPresupuesto = true;
                }
            }
            catch { }
            // Each row is selected before the call because agregarVenta works only on the
            // selection. Any rows the user already selected are added in that same call.
            foreach (ListViewItem item in new System.Collections.ArrayList(lvVentas.Items))
            {
                item.Selected = true;
                if (!agregarVenta(conPresupuesto))
                {
                    break;
                }
                item.Remove();
            }
            calcularTotalPagar();
            calcularSuPago();
        }

        /// <summary>
        /// The shared search form keeps this form's callback until another form replaces it. A
        /// chosen client comes back through the mdlCliente overload of AddItemCallbackFn.
        /// </summary>
        private void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            clsGlobalesApp.frmBuClientes.aidRetornoLlamadaCliente = AddItemCallbackFn;
            clsGlobalesApp.frmBuClientes.laSolicitud.moduloOrigen = "NUPAGOMASIVO";
            clsGlobalesApp.frmBuClientes.Show();
        }

        /// <summary>
        /// Ignores clients whose id is not numeric, because cargarCliente converts the id with
        /// Convert.ToInt32.
        /// </summary>
        private void AddItemCallbackFn(mdlCliente cte)
        {
            if (!clsUtilerias.esNumerico(cte.idCliente)) { return; }
            cargarCliente(cte);
        }

        /// <summary>
        /// Changing the document currency reloads the pending list and also clears all payment
        /// lines.
        /// </summary>
        private void cboMoneda_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnReiniciar_Click(null, null);
        }

        /// <summary>
        /// Recomputes both totals in the new payment currency. The lines themselves need no update,
        /// because the combo is locked while any line exists.
        /// </summary>
        private void cboMonedaPago_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularTotalPagar();
            if (laSolicitud.operacion == "NUEVOPAGOMASIVOVENTA")
                calcularTotalPendienteVentas(btnIdCliente.Text);
            else
                calcularTotalPendienteFacturas(btnIdCliente.Text);
        }
    }
}

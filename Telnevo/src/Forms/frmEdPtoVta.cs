/*
 * Runs a point-of-sale screen. On load it reads the sale options, resolves the cash cut and cash
 * box from clsGlobales.Argumentos, fills the payment forms, quick-pay buttons and comandas, and
 * starts an empty sale. Articles entered by code or through the search form become lines of
 * laVenta, priced for the current client, and mostrarDetalle re-sums the totals after each change.
 * cobrar checks the client's credit, saves the sale, its stock and the client's balance, then
 * records the payment, opens the drawer and produces the note before starting a new sale. Lines
 * can be added and a sale charged only while elCliente is loaded.
 */
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Reportes;
using Telnevo.Utilerias;
using Telnevo.Ventas;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Point of sale (PTOVTA): the cashier scans or picks articles and the client, and charges the
    /// sale in the cut and cash box the host passes in arguments 5 and 6.
    /// </summary>
    public partial class frmEdPtoVta : Form
    {
        /// <summary>
        /// The sale being built; nuevaVenta replaces it, which discards every line not yet saved.
        /// </summary>
        private mdlVenta laVenta;
        /// <summary>
        /// Null until a client loads; agregarArticulo and cobrar do nothing or refuse while it is
        /// null, and precioCliente reads it without a check.
        /// </summary>
        private mdlCliente elCliente;
        /// <summary>
        /// Starts as a default object, so the readers below still find one when
        /// cargarOpcionesPtoVta throws before assigning it.
        /// </summary>
        private mdlOpcionesPtoVta opnPtoVta = new mdlOpcionesPtoVta();
        /// <summary>
        /// Stays null when the local configuration fails to load; abrirCajon checks for that.
        /// </summary>
        private mdlOpnLocalesPtoVta opnLocales;
        /// <summary>
        /// Cash box text from argument 6; stays empty when the arguments cannot be read, and
        /// guardarVenta stores it as 0 when it is not numeric.
        /// </summary>
        private string caja = "";
        /// <summary>
        /// Cut id; cargarCorte may overwrite it with a pending or newly created cut.
        /// </summary>
        private long idCorte;

        public frmEdPtoVta()
        {
            InitializeComponent();
        }

        private void frmEdPtoVta_Load(object sender, EventArgs e)
        {
            // This text stays on the label until the first message from Bitacora replaces it.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            Text = "Punto de " + clsGlobales.Current.N_Venta;
            lblTitulo.Text = Text;
            lblCodigo.Text = "Código " + clsGlobales.Current.N_Articulo;
            lblComanda.Text = clsGlobales.Current.N_Comanda;
            // Kept in the globals because imprimirNota later reads imprimir_vtas from it.
            clsGlobales.Current.s_opcionesVenta = new clsVenta().cargarOpcionesVenta();
            try
            {
                new clsOpnPtoVta().cargarOpcionesPtoVta(out opnPtoVta);
            }
            catch (Exception ex)
            {
                Bitacora("Al cargar opciones de punto de " + clsGlobales.Current.N_Venta + ". " + ex.Message);
            }
            try
            {
                opnLocales = new clsOpnLocalesPtoVta().cargarConfigsPtoVtaComas(out string msg);
            }
            catch (Exception ex)
            {
                // Without this till's file there is no printer, and the drawer stays shut.
                clsGlobalesApp.Bitacora("Al cargar configuración local de punto de venta. " + ex.Message, false);
            }
            // The order matters: cargarPagosRapidos and nuevaVenta read opnPtoVta, and nuevaVenta
            // clears the comanda combo that cargarComandas fills.
            cargarPermisos();
            cargarCorte();
            cargarFormasPago();
            cargarPagosRapidos();
            cargarComandas();
            nuevaVenta();
            // Runs last so it sees every control already sized and filled.
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            // Disabling the panel blocks every sale control, while btnCerrar and the message label
            // sit outside it and stay usable.
            if (!clsGlobales.Current.s_Usuario.permisoPuntoVenta)
            {
                pnlVenta.Enabled = false;
                Bitacora("Sin permiso de acceso a punto de " + clsGlobales.Current.N_Venta + ".", true);
            }
        }

        /// <summary>
        /// When the cut of argument 5 does not exist, the pending cut of the cash box is used, or a
        /// new one is opened.
        /// </summary>
        private void cargarCorte()
        {
            try
            {
                // An index past the arguments throws into the catch; if argument 6 fails, caja
                // stays empty and idCorte stays 0.
                caja = clsGlobales.Argumentos[6];
                // A non-numeric argument leaves idCorte at 0, so existeCorte is then asked for
                // "0".
                long.TryParse(clsGlobales.Argumentos[5], out idCorte);
            }
            catch
            {
                clsGlobalesApp.Bitacora("No se pudo cargar corte y caja.", false);
            }
            clsCorte corte = new clsCorte();
            // Short-circuits in order: a cut that exists is kept; otherwise idCorte takes the
            // pending cut of the box, and failing that a newly created one. Only when all three
            // fail is the panel disabled.
            if (!corte.existeCorte(idCorte.ToString()) && !corte.existeCortePendiente(caja, out idCorte) && !corte.crearCortePendiente(caja, out idCorte))
            {
                pnlVenta.Enabled = false;
                Bitacora("No se pudo abrir corte de caja " + caja, true);
            }
            // Shows whichever cut id the chain above left, including 0 when every step failed.
            lblCorte.Text = "Caja " + caja + "   Corte " + idCorte.ToString();
        }

        private void cargarFormasPago()
        {
            foreach (DataRow fila in new clsFormaPago().obtenerFormasPago().Rows)
                cboFormaPago.Items.Add(fila["formaPago"].ToString());
            // The combo keeps its editable style, so pagoRapido can also set a form of payment
            // that is not in this list.
            if (cboFormaPago.Items.Count > 0)
                cboFormaPago.SelectedIndex = 0;
        }

        /// <summary>
        /// The quick payments (OPNPAGOSRAPIDOSPTOVTA): a form of payment and the amount received; an
        /// amount of 0 receives the total.
        /// </summary>
        private void cargarPagosRapidos()
        {
            // With rpFormaPago1 "X" and rpMontoPago1 0 the button reads just "X"; with 100 it
            // shows X followed by 100 in currency format.
            btnPagoRapido1.Text = opnPtoVta.rpFormaPago1 + (opnPtoVta.rpMontoPago1 > 0 ? " " + clsUtilerias.fMoneda(opnPtoVta.rpMontoPago1) : "");
            // A null or empty form of payment hides the button.
            btnPagoRapido1.Visible = (opnPtoVta.rpFormaPago1 ?? "") != "";
            btnPagoRapido2.Text = opnPtoVta.rpFormaPago2 + (opnPtoVta.rpMontoPago2 > 0 ? " " + clsUtilerias.fMoneda(opnPtoVta.rpMontoPago2) : "");
            btnPagoRapido2.Visible = (opnPtoVta.rpFormaPago2 ?? "") != "";
        }

        private void cargarComandas()
        {
            DataTable dt = new clsComandas().obtenerComandas();
            // A null table leaves the combo empty, and cobrar then refuses the sale if
            // opnPtoVta.requerirComanda is set.
            if (dt == null)
                return;
            foreach (DataRow fila in dt.Rows)
                cboComanda.Items.Add(new ComboboxItem { Text = fila["nombre"].ToString(), Value = fila["id"] });
        }

        private void nuevaVenta()
        {
            // The new sale is assigned first because clearing txtRecibido below fires TextChanged,
            // and calcularCambio then reads this sale's total.
            laVenta = new mdlVenta();
            txtCantidad.Text = "1";
            txtCodigo.Text = "";
            txtRecibido.Text = "";
            cboComanda.SelectedIndex = -1;
            // Reloads the default client of the options; if it cannot be found, cargarCliente
            // returns early and the previous client, or none on first load, stays.
            cargarCliente(new clsCliente().cargarClienteId(opnPtoVta.idCliente));
            mostrarDetalle();
            txtCodigo.Focus();
        }

        #region Cliente

        private void txtIdCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Keeps the Enter key from reaching the text box as a key press.
            e.SuppressKeyPress = true;
            cargarCliente(new clsCliente().cargarClienteId(txtIdCliente.Text.Trim()));
        }

        private void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            // The shared search form calls cargarCliente back when a client is chosen; Show does
            // not wait, so the client arrives later.
            clsGlobalesApp.frmBuClientes.aidRetornoLlamadaCliente = new AddItemDelegateCliente(cargarCliente);
            clsGlobalesApp.frmBuClientes.laSolicitud.moduloOrigen = "PTOVTA";
            clsGlobalesApp.frmBuClientes.Show();
        }

        /// <summary>
        /// The lines take the prices of the new client.
        /// </summary>
        private void cargarCliente(mdlCliente cte)
        {
            if (cte == null || !cte.satisfactorio)
            {
                // The message names the id typed in txtIdCliente, not the id that was requested.
                Bitacora("No se encuentra " + clsGlobales.Current.N_Cliente + " " + txtIdCliente.Text);
                return;
            }
            // Set before the loop because precioCliente reads elCliente.
            elCliente = cte;
            txtIdCliente.Text = cte.idCliente;
            lblNombreCliente.Text = cte.nombreCompleto;
            if (cte.credito)
                lblNombreCliente.Text += "   Límite de crédito " + clsUtilerias.fMoneda(cte.limiteCredito) + "  Saldo " + clsUtilerias.fMoneda(cte.saldoMoneda1);
            // Each line keeps its quantity but takes this client's price, and calcularImporte
            // recomputes its amounts before the grid is redrawn.
            foreach (mdlDetalleVenta dv in laVenta.lstDetalle)
            {
                dv.precio = precioCliente(dv.codigoArt);
                new clsVenta().calcularImporte(dv);
            }
            mostrarDetalle();
        }

        /// <summary>
        /// The price of the client's price list when it holds the article, else the client's base
        /// price (A to E).
        /// </summary>
        private decimal precioCliente(string codigoArt)
        {
            decimal precio;
            // elCliente must be set, as its idCliente and precioBase are read without a check.
            if (new clsLstDinPrecios().obtenerPrecioCliente(elCliente.idCliente, codigoArt, out precio))
                return precio;
            return new clsArticulo().obtenerPrecioBruto(codigoArt, elCliente.precioBase);
        }

        #endregion

        #region Detalle

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            agregarArticulo(txtCodigo.Text.Trim());
        }

        private void btnBuscarArticulo_Click(object sender, EventArgs e)
        {
            clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new AddItemDelegateArticulo(art => agregarArticulo(art.codigo));
            clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "PTOVTA";
            clsGlobalesApp.frmBUArts.Show();
        }

        /// <summary>
        /// Adds the quantity typed of the article. An article of an active 2x1 offer takes 2 and
        /// pays 1, any other keeps its own take/pay promotion; a promotion counts the units of one
        /// line, so its article always adds to its line, as any article does when the options say
        /// not to repeat articles.
        /// </summary>
        private void agregarArticulo(string codigo)
        {
            // An empty code or no loaded client returns with no message.
            if (codigo == "" || elCliente == null)
                return;
            decimal cantidad;
            // Text that does not parse, 0 and negative quantities are all refused.
            if (!decimal.TryParse(txtCantidad.Text, out cantidad) || cantidad <= 0)
            {
                Bitacora("Introduzca cantidad mayor a cero.");
                return;
            }
            // An article marked as withdrawn is treated as not found.
            mdlArticulo art = new clsArticulo().buscarArticuloDetalle(codigo);
            if (!art.satisfactorio || art.estatusBaja)
            {
                Bitacora("No se encuentra " + clsGlobales.Current.N_Articulo + " " + codigo);
                return;
            }
            // Same code and, unless repetirArticulos allows repeats, any line; with repeats only a
            // line whose lleve exceeds pague. E.g. with repeats on, an article with lleve 3 pague
            // 2 scanned twice gives one line of 2, one with lleve 0 pague 0 gives two lines of 1.
            mdlDetalleVenta dv = laVenta.lstDetalle.FirstOrDefault(d => d.codigoArt == art.codigo && (!opnPtoVta.repetirArticulos || d.lleve > d.pague));
            if (dv == null)
            {
                // IVA and IEPS rates are set only when conIva1 is true, else both are 0;
                // precioRegular is the base price, precio the client's price.
                dv = new mdlDetalleVenta
                {
                    codigoArt = art.codigo,
                    descripcion = art.descripcion,
                    tipoArticulo = art.tipo,
                    departamento = art.departamento,
                    catalogoArticulo = art.catalogo,
                    unidadMedida = art.unidadMinima,
                    claveProducto = art.claveProducto,
                    claveUnidad = art.claveUnidad,
                    ubicaciones = art.ubicacion,
                    idProveedor = art.idProveedor,
                    esPase = art.esPase,
                    cantidadPases = art.cantidadPases,
                    precioCompra = art.precioA,
                    precioRegular = new clsArticulo().obtenerPrecioBruto(art.codigo, elCliente.precioBase),
                    precio = precioCliente(art.codigo),
                    desc1 = art.descuentoVenta1,
                    conIVA = art.conIva1,
                    iva = art.conIva1 ? art.tasaIva1 : 0,
                    ieps = art.conIva1 ? art.tasaIva2 : 0,
                    lleve = art.lleve,
                    pague = art.pague,
                    oferta = new clsOferta2x1().obtenerOfertaArticulo(art.codigo),
                    idVendedor = laVenta.usuarioAlta
                };
                // A returned offer other than the empty string overrides the article's own lleve
                // and pague.
                if (dv.oferta != "")
                {
                    dv.lleve = 2;
                    dv.pague = 1;
                }
                laVenta.lstDetalle.Add(dv);
            }
            // Added to an existing line or to the new line's zero.
            dv.cantidad += cantidad;
            // The line's amounts must be recomputed after every quantity change, as mostrarDetalle
            // only sums them.
            new clsVenta().calcularImporte(dv);
            // Quantity goes back to 1 so the next scan adds a single unit unless retyped.
            txtCantidad.Text = "1";
            txtCodigo.Text = "";
            mostrarDetalle();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            int fila = gvDetalle.FocusedRowHandle;
            // The focused handle is used as the list index, matching the table built in list order
            // by mostrarDetalle; a negative handle, as with no row focused, removes nothing.
            if (fila < 0 || fila >= laVenta.lstDetalle.Count)
                return;
            laVenta.lstDetalle.RemoveAt(fila);
            mostrarDetalle();
        }

        /// <summary>
        /// Shows the lines and sums them into the sale's totals.
        /// </summary>
        private void mostrarDetalle()
        {
            DataTable dt = new clsVenta().pasarClaseATabla();
            foreach (mdlDetalleVenta dv in laVenta.lstDetalle)
                dt.Rows.Add(dt.Columns.Cast<DataColumn>().Select(c => TypeDescriptor.GetProperties(dv)[c.ColumnName].GetValue(dv)).ToArray());
            grvDetalle.DataSource = dt;
            laVenta.totalBruto = laVenta.lstDetalle.Sum(d => d.totalBruto);
            laVenta.totalIVAAcreditable = laVenta.lstDetalle.Sum(d => d.montoIVA1);
            laVenta.totalIVAcreditable2 = laVenta.lstDetalle.Sum(d => d.montoIVA2);
            laVenta.total = laVenta.lstDetalle.Sum(d => d.importe);
            // E.g. total 116 with IVA 16 and IEPS 0 gives subtotal 100; with totalBruto 110 the
            // discount is 110 - 100 = 10.
            decimal subtotal = laVenta.total - laVenta.totalIVAAcreditable - laVenta.totalIVAcreditable2;
            laVenta.totalDescuento = laVenta.totalBruto - subtotal;
            lblSubtotal.Text = clsUtilerias.fMoneda(subtotal);
            lblImpuestos.Text = clsUtilerias.fMoneda(laVenta.totalIVAAcreditable + laVenta.totalIVAcreditable2);
            lblTotal.Text = clsUtilerias.fMoneda(laVenta.total);
            // The total just changed, so the change shown must be recomputed too.
            calcularCambio();
        }

        #endregion

        #region Cobro

        private decimal leerDecimal(string texto)
        {
            decimal valor;
            // Parses with the current culture and currency style, so currency symbols and group
            // separators are accepted; anything unparsable counts as 0.
            if (decimal.TryParse(texto, System.Globalization.NumberStyles.Currency, null, out valor))
                return valor;
            return 0;
        }

        private void calcularCambio()
        {
            // E.g. received 200 on a total of 150.75 shows 49.25; received 100 shows 0, never a
            // negative.
            lblCambio.Text = clsUtilerias.fMoneda(Math.Max(0, leerDecimal(txtRecibido.Text) - laVenta.total));
        }

        private void txtRecibido_TextChanged(object sender, EventArgs e)
        {
            calcularCambio();
        }

        private void btnPagoRapido1_Click(object sender, EventArgs e)
        {
            pagoRapido(opnPtoVta.rpFormaPago1, opnPtoVta.rpMontoPago1);
        }

        private void btnPagoRapido2_Click(object sender, EventArgs e)
        {
            pagoRapido(opnPtoVta.rpFormaPago2, opnPtoVta.rpMontoPago2);
        }

        private void pagoRapido(string formaPago, decimal monto)
        {
            cboFormaPago.Text = formaPago;
            // A monto of 0 receives the exact total, e.g. 87.5 becomes "87.50"; setting Text fires
            // TextChanged, so the change label is updated before cobrar reports it.
            txtRecibido.Text = (monto > 0 ? monto : laVenta.total).ToString("0.00");
            cobrar();
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            cobrar();
        }

        /// <summary>
        /// Records the sale with its stock and the client's balance, takes what was received
        /// through frmAuPago, opens the drawer and prints or opens the note. What is not paid stays
        /// on the client's balance, as clsCliente's credit rules allow.
        /// </summary>
        private void cobrar()
        {
            // An empty sale or no client stops here before anything is saved.
            if (laVenta.lstDetalle.Count == 0 || elCliente == null)
            {
                Bitacora("Agregue " + clsGlobales.Current.N_Articulos + " e intente de nuevo.");
                return;
            }
            if (opnPtoVta.requerirComanda && cboComanda.SelectedItem == null)
            {
                Bitacora("Seleccione " + clsGlobales.Current.N_Comanda + " e intente de nuevo.");
                return;
            }
            // Capped at the total: received 200 on 150 pays 150 with 50 in change; received 50
            // pays 50 and leaves 100 unpaid.
            decimal pagado = Math.Min(leerDecimal(txtRecibido.Text), laVenta.total);
            clsCliente clientes = new clsCliente();
            // A fresh copy of the client is checked, so elCliente itself is not changed.
            mdlCliente cte = clientes.cargarClienteId(elCliente.idCliente);
            // The copy's balance is lowered by the unpaid part, e.g. total 150 paid 50 lowers it
            // by 100, before the credit rules look at it.
            cte.saldoMoneda1 -= laVenta.total - pagado;
            // The user's permission to exceed the credit limit is passed to the check; a refusal
            // saves nothing.
            if (!clientes.validarClienteVenta(cte, clsGlobales.Current.s_Usuario.permisoSobrePasarLimiteCredito, out string msg))
            {
                Bitacora(msg, true);
                return;
            }
            // A failed save returns without resetting, so the cashier can retry the same sale.
            if (!guardarVenta())
                return;
            // The payment is recorded and the drawer opened only when something was received.
            if (pagado > 0)
            {
                pagar(pagado);
                abrirCajon();
            }
            imprimirNota();
            // Built before nuevaVenta, which clears txtRecibido and so resets lblCambio.
            Bitacora("Se ha guardado " + clsGlobales.Current.N_Venta + " " + laVenta.idVenta.ToString() + ". Cambio " + lblCambio.Text);
            // Starts the next sale whether or not stock, balance, payment, drawer or note steps
            // logged a failure.
            nuevaVenta();
        }

        /// <summary>
        /// The lines are saved with no sale (idVenta 0) and then given the new sale's id; the stock
        /// goes out and the client's balance goes down by the total.
        /// </summary>
        private bool guardarVenta()
        {
            int numCaja;
            // A non-numeric cash box is stored as 0.
            int.TryParse(caja, out numCaja);
            laVenta.caja = numCaja;
            // The cut id is narrowed from long to int.
            laVenta.idCorte = (int)idCorte;
            // No selected comanda stores null.
            laVenta.idComanda = cboComanda.SelectedItem is ComboboxItem comanda ? Convert.ToInt32(comanda.Value) : (int?)null;
            // The client's id must be numeric, as Convert.ToInt64 throws otherwise.
            laVenta.idCliente = Convert.ToInt64(elCliente.idCliente);
            laVenta.nombreCliente = elCliente.nombreCompleto;
            laVenta.RFC = elCliente.RFC;
            laVenta.calle = elCliente.direccion.calle;
            laVenta.numero = elCliente.direccion.numeroPredio;
            laVenta.colonia = elCliente.direccion.colonia;
            laVenta.ciudad = elCliente.direccion.ciudad;
            laVenta.estado = elCliente.direccion.estadoProvincia;
            laVenta.pais = elCliente.direccion.pais;
            laVenta.codigoPostal = elCliente.direccion.codigoPostal;
            laVenta.telefono = elCliente.numTel1;
            laVenta.correo = elCliente.correoVenta;
            laVenta.catalogoCliente = elCliente.Catalogo;
            laVenta.precioBase = elCliente.precioBase;
            laVenta.usoCFDI = elCliente.usoCFDI;
            laVenta.tipoVenta = elCliente.tipoVenta;
            laVenta.metodoPago = elCliente.metodoPago;
            laVenta.formaPago = cboFormaPago.Text;
            // E.g. a client with 30 days of payment gets a due date 30 days from now.
            laVenta.fechaVencimiento = DateTime.Now.AddDays(elCliente.diasLimitePago);
            laVenta.entregado = true;

            clsVenta ventas = new clsVenta();
            string idUsuario = laVenta.usuarioAlta.ToString();
            string msg;
            // Clears this user's temporary lines of sale 0 before the sale is saved.
            ventas.eliminadDetalleVentaTemp(laVenta.usuarioAlta, 0);
            // Short-circuits: the lines are moved to the new idVenta only after the sale saved; on
            // either failure msg holds what guardarVentaCompleta left in it.
            if (!ventas.guardarVentaCompleta(laVenta, out msg) || !ventas.guardarDetalleVentaTemp(laVenta.idVenta.ToString(), laVenta.usuarioVenta.ToString(), idUsuario))
            {
                Bitacora(msg, true);
                return false;
            }
            clsHistorialExistencias existencias = new clsHistorialExistencias();
            foreach (mdlDetalleVenta dv in laVenta.lstDetalle)
            {
                // A stock failure on one line is only logged; the loop goes on and the sale still
                // counts as saved.
                if (!existencias.afectarHistExistencia(clsGlobales.Current.N_Venta, enumTipoOperacionAfectarExistencia.SALIDA, dv.codigoArt, dv.cantidad, dv.precio, laVenta.idVenta, idUsuario, enumFechasArticulo.fechaVenta, out msg))
                    Bitacora(msg);
            }
            // Records an "A" movement of the full total; a failure here is logged and does not
            // undo the saved sale.
            if (!new clsHistSaldoCliente().Insertar_HIST_saldo_cliente(idUsuario, laVenta.total, clsGlobales.Current.N_Venta + " " + laVenta.idVenta.ToString(), "A", elCliente.idCliente, laVenta.idVenta.ToString(), "", laVenta.moneda, "Punto de " + clsGlobales.Current.N_Venta))
                Bitacora("No se pudo afectar saldo de " + clsGlobales.Current.N_Cliente + " " + elCliente.idCliente);
            // False is returned only when the sale or its lines could not be saved.
            return true;
        }

        /// <summary>
        /// The payment goes through frmAuPago as the host's quick payments do: FormaPago|monto in
        /// adjunto1, saved without showing the screen.
        /// </summary>
        private void pagar(decimal pagado)
        {
            using (frmAuPago miPago = new frmAuPago())
            {
                miPago.laSolicitud.operacion = "NUEVOPAGOVENTA";
                miPago.laSolicitud.serie = "";
                miPago.laSolicitud.idDocto = laVenta.idVenta.ToString();
                miPago.laSolicitud.usuario.idUsuario = laVenta.usuarioAlta;
                miPago.laSolicitud.corte = idCorte.ToString();
                miPago.laSolicitud.caja = caja;
                // E.g. form X and 150 paid gives "X|150.00", with the decimal separator of the
                // current culture.
                miPago.laSolicitud.adjunto1 = cboFormaPago.Text + "|" + pagado.ToString("0.00");
                miPago.laSolicitud.adjunto2 = "";
                miPago.laSolicitud.adjunto3 = "";
                miPago.laSolicitud.automatico = true;
                // Runs modally and is disposed when the using block ends, so the payment is
                // finished before the drawer opens.
                miPago.ShowDialog(this);
            }
        }

        private void abrirCajon()
        {
            // No local configuration, or abrirCajon off, leaves the drawer shut with no message.
            if (opnLocales == null || !opnLocales.abrirCajon)
                return;
            clsCajonDinero cajon = new clsCajonDinero();
            string msg;
            // The drawer configuration must load before its opening code is sent to the till's
            // printer; msg holds whichever step failed.
            if (!cajon.cargarConfigsCajonDineroComas(out msg) || !cajon.abrirCajon(cajon.codigoAbrirCajon, opnLocales.imprePtoVta, out msg))
                Bitacora(msg);
        }

        /// <summary>
        /// The sale note is printed when the sale options say so, else opened.
        /// </summary>
        private void imprimirNota()
        {
            // The Ventas folder under the shared path must exist before the PDF is written there.
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Ventas");
            clsRptVenta nota = new clsRptVenta();
            // If the sale cannot be read back, no PDF is made and the method only logs.
            if (!nota.init("", laVenta.idVenta.ToString(), clsGlobales.Current.rutaArchivosCompartidos))
            {
                Bitacora("No se pudo consultar " + clsGlobales.Current.N_Venta + " " + laVenta.idVenta.ToString());
                return;
            }
            nota.crearDocumentoPDF();
            // imprimir_vtas is the flag loaded into s_opcionesVenta at form load.
            clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\Ventas\\" + nota.nombreArchivoDocumento, clsGlobales.Current.s_opcionesVenta.imprimir_vtas);
        }

        #endregion

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Nothing is saved; the lines are discarded and the default client is reloaded.
            nuevaVenta();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            // Messages logged straight through clsGlobalesApp.Bitacora, as in the load and cut
            // steps, do not change this label.
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Event handlers and helpers for the client form. They switch it between a browsing mode and an
 * edit mode, show one detail panel at a time, cascade the address lookups, and copy every field
 * into a client model for saving. A new client is started by clearing the screen, entering edit
 * mode and asking clsCliente for the next id. Saving picks create or modify by whether that id
 * already exists, then leaves edit mode and reloads the client so the screen shows what was
 * stored. The cleared-screen and reload helpers called here (limpiarPantalla, cargarCliente and
 * the cargar* list loaders) belong to the same form class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Clientes;
using Telnevo.Globales;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    public partial class frmEdClientes : Form
    {
        #region Seccion Campos Generales

        void limpiarSeccionSaldo()
        {
            // Client options are read on every clear, so the base price falls back to the
            // configured default instead of being left blank like the other balance fields.
            mdlOpnClientes mdlOpnClientes = new clsOpnClientes().obtenerOpcionesClientes();

            cboPrecioBase.Text = mdlOpnClientes.precioBase;
            chkCredito.Checked = false;
            txtLimiteDeCredito.Text = "";
            txtDiasCredito.Text = "";
            txtDescuentoCredito.Text = "";
            txtDiasProntoPago.Text = "";
            txtInteresMoratorio.Text = "";
            txtSaldo1.Text = "";
            txtSaldo2.Text = "";
            lblMoneda1.Text = "";
            lblMoneda2.Text = "";
            cboTipoVenta.Text = "";
            txtPorcentajeRetencion.Text = "";
            cboFormaPago.Text = "";
            cboMetodoPago.Text = "";
            txtNumCtaPago.Text = "";
            cboBanco.Text = "";
            cboUsoCFDI.Text = "";
            chkAvisoDeFacturarVentas.Checked = false;
        }

        void limpiarSeccionArchivos()
        {
            gvArchivos.DataSource = null;
            ptbArchivo.Image = null;
        }

        #endregion

        #region Seccion Editar Cliente


        /// <summary>
        /// valor true enters edit mode: the edit panel replaces the command panel, text boxes
        /// become writable and lookups are enabled; false reverses every one of these settings.
        /// Text boxes use ReadOnly rather than Enabled, so their text can still be selected and
        /// copied while browsing.
        /// </summary>
        public void mostrarClienteEdicion(bool valor)
        {
            pnlComandos.Visible = !valor;
            pnlEdicion.Visible = valor;
            //Modo Edicion

            //elementos del panel izquierdo
            txtIdCliente.ReadOnly = !valor;
            txtNombreCliente.ReadOnly = !valor;
            txtNombreCorto.ReadOnly = !valor;
            txtRFC.ReadOnly = !valor;
            txtReferenciaNIT.ReadOnly = !valor;
            cboUsuarioResponsable.Enabled = valor;
            cboCatalogo.Enabled = valor;
            txtGiroComercial.ReadOnly = !valor;

            txtNotas.ReadOnly = !valor;
            txtNotasEmergentes.ReadOnly = !valor;
            dtpExpira.Enabled = valor;
            dtpFechaInicio.Enabled = valor;
            chkExpira.ReadOnly = !valor;

            //Seccion del medio Panel Direccion
            cboPais.Enabled = valor;
            cboEstado.Enabled = valor;
            cboCiudad.Enabled = valor;
            cboColonia.Enabled = valor;
            cboCalle.Enabled = valor;
            txtNumero.ReadOnly = !valor;
            txtCodigoPostal.ReadOnly = !valor;

            //Seccion del medio Panel Contacto
            txtNumTel1.ReadOnly = !valor;
            txtNumTel2.ReadOnly = !valor;
            txtExt1.ReadOnly = !valor;
            txtExt2.ReadOnly = !valor;
            txtNumTelFax.ReadOnly = !valor;
            txtExtFax.ReadOnly = !valor;
            txtTelMovil1.ReadOnly = !valor;
            txtTelMovil2.ReadOnly = !valor;
            cboRuta.Enabled = valor;
            txtDepartamento.ReadOnly = !valor;
            txtContactoPrincipal.ReadOnly = !valor;
            txtPuesto.ReadOnly = !valor;
            txtCorreoElectronico.ReadOnly = !valor;
            txtCorreoCotizacion.ReadOnly = !valor;
            txtCorreoVenta.ReadOnly = !valor;
            txtCorreoFactura.ReadOnly = !valor;
            txtSitioWeb.ReadOnly = !valor;
            cboFormaEntrega.Enabled = valor;

            //Seccion del medio Panel Credito
            cboPrecioBase.Enabled = valor;
            chkCredito.Enabled = valor;
            txtLimiteDeCredito.ReadOnly = !valor;
            txtDiasCredito.ReadOnly = !valor;
            txtDescuentoCredito.ReadOnly = !valor;
            txtDiasProntoPago.ReadOnly = !valor;
            txtInteresMoratorio.ReadOnly = !valor;
            txtSaldo1.ReadOnly = !valor;
            txtSaldo2.ReadOnly = !valor;

            //Seccion Datos Fiscales
            cboTipoVenta.Enabled = valor;
            txtPorcentajeRetencion.ReadOnly = !valor;
            cboFormaPago.Enabled = valor;
            cboMetodoPago.Enabled = valor;
            txtNumCtaPago.ReadOnly = !valor;
            cboBanco.Enabled = valor;
            cboUsoCFDI.Enabled = valor;
            chkAvisoDeFacturarVentas.Enabled = valor;
        }

        private void frmImprimirCliente_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance and its loaded data alive, so it
            // can be shown again later; when this handler is attached to the form, the Close() in
            // btnCerrarCliente_Click also ends here.
            e.Cancel = true;
            Hide();
        }

        private void cmbPais_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmbColonia_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmbCalle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The address label is rebuilt from the street and number text as they stand when the
            // key is pressed.
            lblDireccion.Text = cboCalle.Text + " " + txtNumero.Text;
        }

        private void cmbPais_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void btnCerrarCliente_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void chkCredito_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is a bool, so exactly one of the two blocks runs; the credit detail panel is
            // visible only while credit is on.
            if (chkCredito.Checked == true)
            {
                lblCredito.Text = "Si";
                pnlCredito.Visible = true;
            }
            if (chkCredito.Checked == false)
            {
                lblCredito.Text = "No";
                pnlCredito.Visible = false;
            }
        }

        /// <summary>
        /// There are eight detail panels. Each section button calls this first and then shows its
        /// own panel, so only one is visible at a time.
        /// </summary>
        private void OcultarPanelesGenerales()
        {
            pnlDireccion.Visible = false;
            pnlSaldo.Visible = false;
            pnlNotas.Visible = false;
            pnlNotasEmergentes.Visible = false;
            pnlFechas.Visible = false;
            pnlArticulos.Visible = false;
            pnlArchivos.Visible = false;
            pnlContactos.Visible = false;
        }

        private void btnDireccion_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlDireccion.Visible = true;
        }

        private void btnSaldo_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlSaldo.Visible = true;
        }

        private void btnNotas_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlNotas.Visible = true;
        }

        private void btnNotasEmergentes_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlNotasEmergentes.Visible = true;
        }

        private void btnFechas_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlFechas.Visible = true;
        }

        private void btnArticulos_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlArticulos.Visible = true;
        }

        private void btnArchivos_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlArchivos.Visible = true;
        }

        private void btnContactos_Click(object sender, EventArgs e)
        {
            OcultarPanelesGenerales();
            pnlContactos.Visible = true;
        }
        private void btnAgregarContacto_Click(object sender, EventArgs e)
        {
            // The search form is opened non-modally and nothing in this handler reads a result
            // back from it.
            frmBuClientes frm = new frmBuClientes();
            frm.Show();
            frm.BringToFront();
        }

        private void btnAgregarArchivo_Click(object sender, EventArgs e)
        {
        }

        private void btnCancelarCliente_Click(object sender, EventArgs e)
        {
            mostrarClienteEdicion(false);
        }

        private void btnCargarPredeterminado_Click(object sender, EventArgs e)
        {
            // Fixed values for a walk-in counter-sale client. The address comes from the company's
            // own location held in clsGlobales.Current, not from constants.
            txtNombreCliente.Text = "PUBLICO EN GENERAL";
            txtNombreCorto.Text = "VENTA DE MOSTRADOR";
            txtRFC.Text = "XAXX010101000";
            cboCatalogo.Text = "OTROS";
            cboPais.Text = clsGlobales.Current.MiPais;
            cboEstado.Text = clsGlobales.Current.MiEstado;
            cboCiudad.Text = clsGlobales.Current.MiCiudad;
            cboColonia.Text = clsGlobales.Current.MiColonia;
            cboCalle.Text = clsGlobales.Current.MiCalleNum;
            txtCodigoPostal.Text = clsGlobales.Current.MiCodigoPostal;
        }

        private void btnModificarCliente_Click(object sender, EventArgs e)
        {
            mostrarClienteEdicion(true);
        }

        private void btnTeclado_Click(object sender, EventArgs e)
        {
            Teclado();
        }

        private void Teclado()
        {
            // Sysnative lets a 32-bit process reach the 64-bit system folder without WOW64
            // redirection, which is where osk.exe lives; the cmd path is hard-coded to the C:
            // drive.
            System.Diagnostics.Process.Start(@"c:\Windows\Sysnative\cmd.exe", "/c osk.exe");
        }

        private void btnNuevoCliente_Click(object sender, EventArgs e)
        {
            // Order matters: the screen is cleared before edit mode is entered, and the new id and
            // default interest are filled in afterwards so the clear does not wipe them.
            limpiarPantalla();
            mostrarClienteEdicion(true);
            string nada;
            // The message from obtenerNuevoIdCliente is discarded. The id is padded to five
            // digits, e.g. 42 becomes "00042".
            txtIdCliente.Text = new clsCliente().obtenerNuevoIdCliente(out nada).ToString("00000");
            txtIdCliente.Tag = "";
            // The global rate is multiplied by 100 for display, so 0.05 is shown as 5.
            txtInteresMoratorio.Text = (clsGlobales.Current.s_interesMoratorio * 100).ToString();
            txtNombreCliente.Focus();
        }
        /// <summary>
        /// The name is required. An id already in the table is changed, any other is created; the
        /// fields the screen does not show keep what the table holds.
        /// </summary>
        private void btnGuardarCliente_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty; the save stops with a prompt in the log
            // label and the form stays in edit mode.
            if (txtNombreCliente.Text.Trim() == "")
            {
                lblBitacora.Text = "Introduzca nombre de " + clsGlobales.Current.N_Cliente + " e intente de nuevo.";
                return;
            }
            clsCliente miCliente = new clsCliente();
            string msg;
            // Existence is checked before the model is built because it decides both the creating
            // user and, at the end, whether to create or modify.
            bool existe = miCliente.existeCliente(txtIdCliente.Text, out msg);
            // When no stored client is found the ?? gives a fresh model, so every assignment below
            // works the same for both cases.
            mdlCliente cte = miCliente.cargarClienteId(txtIdCliente.Text) ?? new mdlCliente();

            cte.idCliente = txtIdCliente.Text;
            // The creating user is set only for new records, so modifying a client keeps its
            // original creator.
            if (!existe) cte.idUsuarioAlta = clsGlobales.Current.s_Usuario.idUsuario;
            cte.nombreCompleto = txtNombreCliente.Text.Trim();
            cte.nombreCorto = txtNombreCorto.Text;
            cte.RFC = txtRFC.Text;
            cte.referencia = txtReferenciaNIT.Text;
            // With nothing selected, the responsible user is not overwritten and keeps the loaded
            // value.
            if (cboUsuarioResponsable.SelectedValue != null) cte.idUsuarioResponsable = Convert.ToInt32(cboUsuarioResponsable.SelectedValue);
            cte.Catalogo = cboCatalogo.Text;
            cte.giroComercial = txtGiroComercial.Text;
            cte.direccion.pais = cboPais.Text;
            cte.direccion.estadoProvincia = cboEstado.Text;
            cte.direccion.ciudad = cboCiudad.Text;
            cte.direccion.colonia = cboColonia.Text;
            cte.direccion.calle = cboCalle.Text;
            cte.direccion.numeroPredio = txtNumero.Text;
            cte.direccion.codigoPostal = txtCodigoPostal.Text;
            cte.numTel1 = txtNumTel1.Text;
            cte.numTel2 = txtNumTel2.Text;
            cte.numFax = txtNumTelFax.Text;
            cte.ext1 = txtExt1.Text;
            cte.ext2 = txtExt2.Text;
            cte.extFax = txtExtFax.Text;
            cte.telMovil1 = txtTelMovil1.Text;
            cte.telMovil2 = txtTelMovil2.Text;
            cte.departamento = txtDepartamento.Text;
            cte.Contacto = txtContactoPrincipal.Text;
            cte.Puesto = txtPuesto.Text;
            cte.correoPrincipal = txtCorreoElectronico.Text;
            cte.correoCotizacion = txtCorreoCotizacion.Text;
            cte.correoVenta = txtCorreoVenta.Text;
            cte.correoFactura = txtCorreoFactura.Text;
            cte.sitioWeb = txtSitioWeb.Text;
            cte.Ruta = cboRuta.Text;
            cte.formaEntrega = cboFormaEntrega.Text;
            Articulos.enumPrecioBase precio;
            // The base price is matched by enum name; text that names no member leaves the loaded
            // value, or the default for a new model.
            if (Enum.TryParse(cboPrecioBase.Text, out precio)) cte.precioBase = precio;
            cte.credito = chkCredito.Checked;
            cte.limiteCredito = numero(txtLimiteDeCredito.Text);
            // Casting decimal to int truncates toward zero, so "12.7" days becomes 12.
            cte.diasLimitePago = (int)numero(txtDiasCredito.Text);
            cte.descuentoCredito = numero(txtDescuentoCredito.Text);
            cte.diasProntoPago = (int)numero(txtDiasProntoPago.Text);
            cte.descuentoProntoPago = numero(txtDescuentoProntoPago.Text);
            // The interest is stored as typed on screen; unlike the new-client default, it is not
            // divided by 100 here.
            cte.interesMoratorio = numero(txtInteresMoratorio.Text);
            cte.saldoMoneda1 = numero(txtSaldo1.Text);
            cte.saldoMoneda2 = numero(txtSaldo2.Text);
            cte.tipoVenta = cboTipoVenta.Text;
            cte.IVARetenido = numero(txtPorcentajeRetencion.Text);
            cte.formaPago.nombreFormaPago = cboFormaPago.Text;
            cte.metodoPago = cboMetodoPago.Text;
            cte.ctaBancaria.numeroCuenta = txtNumCtaPago.Text;
            cte.ctaBancaria.banco.nombreBanco = cboBanco.Text;
            cte.usoCFDI = cboUsoCFDI.Text;
            cte.solicitaFactura = chkAvisoDeFacturarVentas.Checked;
            cte.notas = txtNotas.Text;
            cte.notasEmergentes = txtNotasEmergentes.Text;
            cte.fechaIngreso = dtpFechaInicio.Value;
            cte.expira = chkExpira.Checked;
            cte.fechaExpiracion = dtpExpira.Value;

            // One call runs, chosen by existe. On failure its message is shown and the method
            // returns, leaving edit mode on so the user can correct the data.
            if (existe ? !miCliente.modificarCliente(cte, out msg) : !miCliente.crearCliente(cte, out msg))
            {
                lblBitacora.Text = msg;
                return;
            }
            // On success the message is still shown. The client is then reloaded by id so the
            // screen reflects the stored record rather than the raw input.
            lblBitacora.Text = msg;
            mostrarClienteEdicion(false);
            cargarCliente(cte.idCliente);
        }

        // Amounts are shown with the currency mask ("$1,000.00"); empty or unreadable text is 0.
        static decimal numero(string texto)
        {
            decimal valor;
            // A null format provider means the current culture is used. NumberStyles.Currency
            // accepts the currency symbol, group separators and parentheses, so "(1,000.00)" reads
            // as -1000 where comma groups and dot marks decimals.
            return decimal.TryParse(texto, System.Globalization.NumberStyles.Currency, null, out valor) ? valor : 0;
        }

        private void txtDepartamento_TextChanged(object sender, EventArgs e)
        {

        }

        private void pnlEdicion_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void btnEliminarCliente_Click(object sender, EventArgs e)
        {
            var nivelAcceso = clsGlobales.Current.s_Usuario.nivelAcceso;
        }

        private void btnRefrescarCliente_Click(object sender, EventArgs e)
        {
            // The lookup lists are refilled before the client is reloaded, so its stored values
            // can match current list entries when the fields are set.
            cargarPaises();
            cargarNombres();
            cargarPrecios();
            cargarTiposVenta();
            cargarFormasPago();
            cargarFormasEntrega();
            cargarMetodosPago();
            cargarUsosCFDI();
            cargarBancos();

            cargarCliente(txtIdCliente.Text);
        }

        private void btnHistorialDeSaldos_Click(object sender, EventArgs e)
        {
        }

        private void cboPais_TextChanged(object sender, EventArgs e)
        {
            // Address lookups cascade downward. Any text change in the country, including typing,
            // reloads the state list for that country.
            cargarEstados();
        }

        void cargarEstados()
        {
            new clsDireccionApp().cargarEstados(cboPais.Text, cboEstado);
        }

        private void cboEstado_TextChanged(object sender, EventArgs e)
        {
            // A state change reloads the cities of that state.
            new clsDireccionApp().cargarCiudades(cboEstado.Text, cboCiudad);
        }

        private void cboCiudad_TextChanged(object sender, EventArgs e)
        {

            // A city change reloads the colonias of that city.
            new clsDireccionApp().cargarColonias(cboCiudad.Text, cboColonia);
        }

        private void cboColonia_TextChanged(object sender, EventArgs e)
        {

            // Streets are looked up by colonia together with city, because a colonia name alone is
            // passed with its city to narrow the search.
            new clsDireccionApp().cargarCalles(cboColonia.Text, cboCiudad.Text, cboCalle);
        }

        private void txtIdCliente_TextChanged(object sender, EventArgs e)
        {
            // The id is capped at ten characters. Setting Text here raises TextChanged again, but
            // the second pass is within the limit, so it stops.
            if (txtIdCliente.Text.Length > 10)
            {
                // Extra characters are dropped from the end, e.g. a twelve-character paste keeps
                // its first ten.
                txtIdCliente.Text = txtIdCliente.Text.Substring(0, 10);
            }
        }



        #endregion

        protected override void Dispose(bool disposing)
        {
            // This is the standard designer pattern: components holds the non-control components
            // and is disposed only on an explicit Dispose, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

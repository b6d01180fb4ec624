/*
 * Fills a read-only view of one customer record in a Windows Forms window. The Load handler fills
 * every lookup combo from the data-access classes and from fixed lists, applies captions, icons
 * and permission rules, and then calls cargarCliente with the public idCliente field.
 * cargarCliente clears every section to its defaults and only then copies the fields of the
 * mdlCliente returned by clsCliente.cargarClienteId into the controls. Combo selections work only
 * because the combos are filled before cargarCliente runs. The form reads and writes shared state
 * in clsGlobales.Current: the application path, the configurable nouns, the logged-in user and the
 * sales options.
 */
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;
using Telnevo.Usuario;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    public partial class frmEdClientes : Form
    {
        /// <summary>
        /// Builds the controls only and reads no data; nothing is queried until the Load handler
        /// runs, so idCliente can still be assigned between construction and showing the form.
        /// </summary>
        public frmEdClientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Customer id that the Load handler passes to cargarCliente; it must be set before the
        /// form loads. A value that is empty or not numeric leaves the form showing the cleared
        /// defaults.
        /// </summary>
        public string idCliente;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlModuloDeClientes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblModuloEmpleados;
        private System.Windows.Forms.PictureBox ptbLogoCliente;
        private System.Windows.Forms.TextBox txtReferenciaNIT;
        private System.Windows.Forms.TextBox txtRFC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNombreCorto;
        private System.Windows.Forms.TextBox txtNombreCliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtIdCliente;
        private System.Windows.Forms.Label lblIdEmpleado;
        private System.Windows.Forms.ComboBox cboUsuarioResponsable;
        private System.Windows.Forms.ComboBox cboCatalogo;
        private System.Windows.Forms.TextBox txtGiroComercial;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnComplementos;
        private System.Windows.Forms.Button btnImprimirCalendario;
        private System.Windows.Forms.Button btnHistorialDeSaldos;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnConsultarArticulos;
        private System.Windows.Forms.Button btnGraficaVentas;
        private System.Windows.Forms.Button btnConsultarVentas;
        private System.Windows.Forms.Button btnConsultarCotizaciones;
        private System.Windows.Forms.Button btnConsultarFacturas;
        private System.Windows.Forms.Button btnArchivos;
        private System.Windows.Forms.Button btnArticulos;
        private System.Windows.Forms.Button btnFechas;
        private System.Windows.Forms.Button btnNotasEmergentes;
        private System.Windows.Forms.Button btnNotas;
        private System.Windows.Forms.Button btnSaldo;
        private System.Windows.Forms.Button btnDireccion;
        private System.Windows.Forms.Button btnContactos;
        private System.Windows.Forms.Panel pnlDireccion;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnGuardarCliente;
        private System.Windows.Forms.Button btnTeclado;
        private System.Windows.Forms.Button btnCancelarCliente;
        private System.Windows.Forms.Button btnCargarPredeterminado;
        private System.Windows.Forms.ComboBox cboPais;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.ComboBox cboCalle;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.ComboBox cboCiudad;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.TextBox txtExt1;
        private System.Windows.Forms.TextBox txtNumTel1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cboRuta;
        private System.Windows.Forms.TextBox txtDepartamento;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtSitioWeb;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtCorreoElectronico;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtPuesto;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtContactoPrincipal;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtTelMovil2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtTelMovil1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtExtFax;
        private System.Windows.Forms.TextBox txtNumTelFax;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtExt2;
        private System.Windows.Forms.TextBox txtNumTel2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pnlSaldo;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox txtSaldo2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblMoneda2;
        private System.Windows.Forms.TextBox txtSaldo1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lblMoneda1;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblCredito;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox chkCredito;
        private System.Windows.Forms.Panel pnlCredito;
        private System.Windows.Forms.ComboBox cboPrecioBase;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtInteresMoratorio;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtDescuentoProntoPago;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtDiasProntoPago;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtDescuentoCredito;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtDiasCredito;
        private System.Windows.Forms.TextBox txtLimiteDeCredito;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnNuevoPagoMasivo;
        private System.Windows.Forms.Button btnHistorialDeSaldoDeClientes;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.TextBox txtPorcentajeRetencion;
        private System.Windows.Forms.ComboBox cboTipoVenta;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cboUsoCFDI;
        private System.Windows.Forms.ComboBox cboBanco;
        private System.Windows.Forms.TextBox txtNumCtaPago;
        private System.Windows.Forms.ComboBox cboMetodoPago;
        private System.Windows.Forms.CheckBox chkAvisoDeFacturarVentas;
        private System.Windows.Forms.Panel pnlNotas;
        private System.Windows.Forms.TextBox txtNotas;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Panel pnlNotasEmergentes;
        private System.Windows.Forms.TextBox txtNotasEmergentes;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel pnlFechas;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtFechaUltimaVenta;
        private System.Windows.Forms.TextBox txtUsuarioBaja;
        private System.Windows.Forms.TextBox txtFechaBaja;
        private System.Windows.Forms.TextBox txtUsuarioAlta;
        private System.Windows.Forms.TextBox txtFechaAlta;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.DateTimePicker dtpExpira;
        private DevExpress.XtraEditors.CheckEdit chkExpira;
        private System.Windows.Forms.Panel pnlArticulos;
        private System.Windows.Forms.Button btnImprimirLista;
        private System.Windows.Forms.Button btnQuitarArticulo;
        private System.Windows.Forms.Button btnAgregarArticulo;
        private DevExpress.XtraGrid.GridControl gvArticulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel pnlArchivos;
        private System.Windows.Forms.Button btnEliminarArchivo;
        private System.Windows.Forms.Button btnAgregarArchivo;
        private DevExpress.XtraGrid.GridControl gvArchivos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Button btnEstablecerComoImagenPrincipal;
        private System.Windows.Forms.PictureBox ptbArchivo;
        private System.Windows.Forms.Button btnExplorarDirecctorio;
        private System.Windows.Forms.Button btnAbrirArchivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.Panel pnlContactos;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button btnImprimirCredencial;
        private System.Windows.Forms.Button btnCambiarStatus;
        private System.Windows.Forms.Button btnEliminarContacto;
        private System.Windows.Forms.Button btnAgregarContacto;
        private DevExpress.XtraGrid.GridControl gvContatos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cboFormaEntrega;
        private System.Windows.Forms.Panel pnlComandos;
        private System.Windows.Forms.Button btnNuevoCliente;
        private System.Windows.Forms.Button btnModificarCliente;
        private System.Windows.Forms.Button btnBusquedaAvanzadaCliente;
        private System.Windows.Forms.Button btnCerrarCliente;
        private System.Windows.Forms.Button btnBuscarCliente;
        private System.Windows.Forms.Button btnRefrescarCliente;
        private System.Windows.Forms.Button btnImprimirCliente;
        private System.Windows.Forms.Button btnEliminarCliente;
        private DevExpress.XtraEditors.ComboBoxEdit cbeUsuarioResponsable;
        private System.Windows.Forms.TextBox txtCorreoFactura;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCorreoVenta;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCorreoCotizacion;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// Order matters here: the application path is set before cargarIconos builds icon paths
        /// from it, and every combo is filled before cargarCliente assigns Text or SelectedValue,
        /// so stored values can match existing items.
        /// </summary>
        private void frmImprimirCliente_Load(object sender, EventArgs e)
        {
            // cargarIconos concatenates this path with the icon subfolder, so it must be assigned
            // before that call runs.
            clsGlobales.Current.rutaAplicacion = Application.StartupPath;
            cargarPaises();
            cargarIconos();
            cargarNombres();
            cargarPrecios();
            cargarTiposVenta();
            cargarFormasPago();
            cargarFormasEntrega();
            cargarMetodosPago();
            cargarUsosCFDI();
            cargarBancos();
            cargarCatalogos();
            // cboUsuarioResponsable needs its DataSource and ValueMember in place before
            // cargarCliente sets SelectedValue; otherwise the assignment has no key to match.
            cargarUsuarios();
            // cargarPermisos may call Close when the user lacks customer access, but the remaining
            // statements in this handler still run after it returns.
            cargarPermisos();
            clsResolucion.ajustarResolucion(this);
            // Runs last so that the combos are already populated, and so that the defaults written
            // by limpiarPantalla replace anything the earlier steps left in the text boxes.
            cargarCliente(idCliente);
        }

        /// <summary>
        /// Binds the responsible-user combo to the active employees as key/value pairs, with the
        /// integer id as the value and the name as the display text.
        /// </summary>
        private void cargarUsuarios() 
        {
            //Configuracion del combobox
            cboUsuarioResponsable.DisplayMember = "Value";
            // dic.ToArray() yields KeyValuePair<Int32, String> items, so "Key" and "Value" name
            // the properties of that struct; changing the collection type would break both member
            // bindings.
            cboUsuarioResponsable.ValueMember = "Key";

            //Esta es la coleccion del combobox
            Dictionary<Int32, String> dic = new Dictionary<Int32, String>();

            //Pedimos los datos al DAC
            using (DataTableReader reader = new DataTableReader(new clsUsuario().cargarEmpleadosActivos()))
            {
                // No try block surrounds this loop, so an exception raised while reading
                // propagates to the Load handler.
                while (reader.Read())
                {
                    // Dictionary.Add throws ArgumentException if two rows share an id. A null id
                    // makes Convert.ToInt32 return 0, so two null ids also collide.
                    dic.Add(Convert.ToInt32(reader["id"]), reader["nombre"].ToString());
                }
            }

            //Llenamos el combobox
            cboUsuarioResponsable.DataSource = dic.ToArray();
        }
        /// <summary>
        /// Clears the combo first, so a repeated call replaces the catalog names instead of
        /// appending them again; one item is added per row, in the order the rows are read.
        /// </summary>
        private void cargarCatalogos()
        {
            cboCatalogo.Items.Clear();
            using (DataTableReader reader = new DataTableReader(new clsCliente().cargarCatalogos()))
            {
                while (reader.Read())
                {
                    cboCatalogo.Items.Add(reader["catalogo"].ToString());
                }
            }
        }

        /// <summary>
        /// The filling is delegated to clsDireccionApp, which receives the combo itself;
        /// limpiarSeccionDireccion later writes the home country into its Text.
        /// </summary>
        private void cargarPaises()
        {
            //Cargamos los paises predeterminados de forma dinamica
            new Utilerias.clsDireccionApp().cargarPaises(cboPais);
        }

        /// <summary>
        /// Hides buttons for modules the user may not access and disables record commands by access
        /// level. The checks are independent: a user without sales permission loses three buttons
        /// whether or not the other checks pass.
        /// </summary>
        public bool cargarPermisos()
        {
            try
            {

                // Without customer permission the form closes and the method returns before any
                // button is hidden or disabled.
                if (clsGlobales.Current.s_Usuario.permisoClientes == false)
                {
                    Close();
                    return false;
                }

                if (!clsGlobales.Current.s_Usuario.permisoCotizacion)
                {
                    btnConsultarCotizaciones.Visible = false;
                }

                if (!clsGlobales.Current.s_Usuario.permisoArticulos)
                {
                    btnArticulos.Visible = false;
                }

                if (clsGlobales.Current.s_Usuario.permisoVenta == false)
                {
                    btnConsultarVentas.Visible = false;
                    btnSaldo.Visible = false;
                    btnGraficaVentas.Visible = false;
                }

                if (clsGlobales.Current.s_Usuario.permisoFactura == false)
                {
                    btnConsultarFacturas.Visible = false;
                }

                //Para el nievel de acceso USUARIO
                if (clsGlobales.Current.s_Usuario.nivelAcceso == 1)
                {
                    // Level 1 loses new, modify, change status and delete, which leaves only the
                    // viewing and search commands enabled.
                    btnNuevoCliente.Enabled = false;
                    btnModificarCliente.Enabled = false;
                    btnCambiarStatus.Enabled = false;
                    btnEliminarCliente.Enabled = false;
                }

                //Para el nivel de acceso POWER USUARIO
                else if (clsGlobales.Current.s_Usuario.nivelAcceso == 2)
                {
                    // Level 2 keeps btnNuevoCliente enabled but loses modify, change status and
                    // delete.
                    btnModificarCliente.Enabled = false;
                    btnCambiarStatus.Enabled = false;
                    btnEliminarCliente.Enabled = false;
                }

                //Para el nivel de Acceso ADMINISTRADOR
                else if (clsGlobales.Current.s_Usuario.nivelAcceso == 3)
                {
                    // Level 3 loses only delete. Any level other than 1, 2 or 3 matches no branch,
                    // so all four command buttons stay enabled.
                    btnEliminarCliente.Enabled = false;
                }

            }

            catch
            {
            }

            // An exception inside the checks is caught and ignored, and any checks after the
            // failing one are skipped.
            return false;
        }

        /// <summary>
        /// Adds one bank name per row without clearing the combo first; esNulo receives the text
        /// together with an empty string as its fallback.
        /// </summary>
        public bool cargarBancos()
        {
            try
            {
                using (DataTableReader reader = new DataTableReader(new Telnevo.Pagos.clsBancos().obtenerBancos()))
                {
                    while (reader.Read())
                    {
                        cboBanco.Items.Add(clsUtilerias.esNulo(reader["banco"].ToString(), ""));
                    }

                    // True is returned only after every row has been read; any exception in the
                    // query or the loop falls through to the false at the end.
                    return true;
                }
            }

            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Adds each value of enumPrecioBase as a boxed enum, so the combo shows the member names.
        /// cargarCliente later selects one by assigning precioBase.ToString(), which must produce
        /// the same name.
        /// </summary>
        private void cargarPrecios()
        {
            cboPrecioBase.Items.Clear();

            foreach (Object item in Enum.GetValues(typeof(enumPrecioBase)))
            {
                cboPrecioBase.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds captions from the configurable singular and plural nouns in clsGlobales.Current,
        /// so the same form reads correctly whatever the installation calls customers, sales or
        /// items.
        /// </summary>
        private void cargarNombres()
        {
            this.Text = clsGlobales.Current.N_Clientes;
            this.label6.Text = clsGlobales.Current.N_Cliente + ":";
            this.btnConsultarArticulos.Text = "Consultar " + clsGlobales.Current.N_Articulos;
            this.btnGraficaVentas.Text = "Gráfica de " + clsGlobales.Current.N_Ventas;
            this.btnConsultarCotizaciones.Text = "Consultar " + clsGlobales.Current.N_Cotizaciones;
            this.btnConsultarVentas.Text = "Consultar " + clsGlobales.Current.N_Ventas;
            // If N_Venta is "Venta", this label reads "Fecha última Venta". The other prefixed
            // captions follow the same pattern of a fixed Spanish prefix plus the configured noun.
            this.label61.Text = "Fecha última " + clsGlobales.Current.N_Venta;
            this.btnAgregarArticulo.Text = "Agregar " + clsGlobales.Current.N_Articulo;
            this.btnQuitarArticulo.Text = "Quitar " + clsGlobales.Current.N_Articulo;
            this.label35.Text = "Tipo de " + clsGlobales.Current.N_Venta;
            this.label56.Text = "Precio de " + clsGlobales.Current.N_Venta;
            this.btnImprimirCliente.Text = "Imprimir " + clsGlobales.Current.N_Cliente;
            this.label1.Text = clsGlobales.Current.N_Clientes;
            this.lblMoneda1.Text = clsGlobales.Current.N_Moneda1;
            this.lblMoneda2.Text = clsGlobales.Current.N_Moneda2;
        }

        /// <summary>
        /// Fills the payment-form combo from the database. Because the combo is cleared first, an
        /// empty result or an exception leaves it empty.
        /// </summary>
        private void cargarFormasPago()
        {
            cboFormaPago.Items.Clear();

            //Primero se cargara de la BD
            try
            {
                using (DataTableReader reader = new DataTableReader(new Pagos.clsFormaPago().obtenerFormasPago(false)))
                {
                    // The early return still disposes the reader, because it happens inside the
                    // using block.
                    if (!reader.HasRows) return;

                    while (reader.Read())
                    {
                        cboFormaPago.Items.Add(reader["formaPago"].ToString());
                    }
                }
            }

            catch
            {
            }

            return;
        }
        /// <summary>
        /// Fills the payment-method combo from the same data-access class as the payment forms.
        /// </summary>
        private void cargarMetodosPago()
        {
            cboMetodoPago.Items.Clear();

            //Primero se cargara de la BD
            try
            {
                using (DataTableReader reader = new DataTableReader(new Pagos.clsFormaPago().obtenerMetodosPago()))
                {
                    if (!reader.HasRows) return;

                    while (reader.Read())
                    {
                        // Each item joins clave and descripcion with one space: clave "A" and
                        // descripcion "B" give "A B". Because cargarCliente assigns metodoPago to
                        // Text, the stored value must have this same combined form to match an
                        // item.
                        cboMetodoPago.Items.Add(reader["clave"].ToString() + " " + reader["descripcion"].ToString());
                    }
                }
            }

            catch
            {
            }

            return;
        }
        /// <summary>
        /// Fills the CFDI-use combo, with each item built from clave and descripcion in the same
        /// "clave descripcion" form as the payment methods; cargarCliente matches it against
        /// usoCFDI.
        /// </summary>
        private void cargarUsosCFDI()
        {
            cboUsoCFDI.Items.Clear();

            //Primero se cargara de la BD
            try
            {
                using (DataTableReader reader = new DataTableReader(new Clientes.clsCliente().obtenerUsosCFDI()))
                {
                    if (!reader.HasRows) return;

                    while (reader.Read())
                    {
                        cboUsoCFDI.Items.Add(reader["clave"].ToString() + " " + reader["descripcion"].ToString());
                    }
                }
            }

            catch
            {
            }

            return;
        }

        /// <summary>
        /// Fixed list with two items; cargarCliente matches formaEntrega against these exact
        /// strings.
        /// </summary>
        private void cargarFormasEntrega()
        {
            cboFormaEntrega.Items.Clear();
            cboFormaEntrega.Items.Add("En tienda");
            cboFormaEntrega.Items.Add("A domicilio");
        }

        /// <summary>
        /// Fills the route combo with one route name per row. An empty result or an exception
        /// leaves it empty after the clear.
        /// </summary>
        private void cargarRutas()
        {
            cboRuta.Items.Clear();

            try
            {
                using (DataTableReader reader = new DataTableReader(new Ventas.clsRutas().obtenerRutas()))
                {
                    if (!reader.HasRows) return;

                    while (reader.Read())
                    {
                        cboRuta.Items.Add(reader["ruta"].ToString());
                    }
                }
            }

            catch
            {
            }

            return;
        }

        /// <summary>
        /// Replaces the shared s_opcionesVenta in clsGlobales.Current with freshly loaded options,
        /// so other code that reads that object afterwards sees these values.
        /// </summary>
        private void cargarTiposVenta()
        {
            // This call is outside the try block, so a failure in cargarOpcionesVenta propagates
            // to the Load handler.
            clsGlobales.Current.s_opcionesVenta = new Telnevo.Ventas.clsVenta().cargarOpcionesVenta();

            cboTipoVenta.Items.Clear();

            try
            {
                // Exactly two sale types are offered, the names n_Reporte1 and n_Reporte2;
                // cargarCliente selects one by assigning tipoVenta to Text.
                cboTipoVenta.Items.Add(clsGlobales.Current.s_opcionesVenta.n_Reporte1);
                cboTipoVenta.Items.Add(clsGlobales.Current.s_opcionesVenta.n_Reporte2);
            }

            catch
            {
            }
        }

        private void cargarIconos()
        {
            // A single try covers every icon, so the first missing or unreadable file stops the
            // loading of all icons after it, including the window icon at the end. Image.FromFile
            // keeps each file locked while its image is in use.
            try
            {
                //Primer grupo PRINCIPAL
                this.btnOK.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\mas.ico");
                this.btnHistorialDeSaldos.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\dinero.ico");


                //Segundo grupo CONSULTAS
                this.btnGraficaVentas.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\grafica.ico");
                this.btnConsultarArticulos.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\articulos.ico");
                this.btnConsultarCotizaciones.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\cotizaciones.ico");
                this.btnConsultarVentas.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\ventas.ico");
                this.btnConsultarFacturas.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\facturas.ico");
                this.ptbLogoCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\clientes.ico");


                //Tercer grupo COMANDOS
                this.btnNuevoCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Nuevo.ico");
                this.btnModificarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\modificar.ico");
                this.btnEliminarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Eliminar.ico");
                this.btnBuscarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Buscar.ico");
                this.btnBusquedaAvanzadaCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\BA.ico");
                this.btnImprimirCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Impresora.ico");
                this.btnRefrescarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Refrescar.ico");
                this.btnCerrarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\Cerrar.ico");

                //Cuarto grupo OPCIONES
                this.btnGuardarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\guardar.ico");
                this.btnCancelarCliente.Image = System.Drawing.Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\cancelar.ico");

                //Iconos
                this.Icon = new System.Drawing.Icon(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\clientes.ico");
            }

            catch
            {
            }
        }

        /// <summary>
        /// Clears the form, validates the id, loads the model and copies its fields into every
        /// section. It returns early, leaving the cleared defaults, when the id is not numeric or
        /// no customer is found.
        /// </summary>
        private void cargarCliente(String idCliente)
        {
            // Clearing first means that an early return below never leaves data from a previously
            // shown customer on screen.
            limpiarPantalla();
            // A rejected id produces no query at all; esNumerico decides what counts as numeric.
            if (!clsUtilerias.esNumerico(idCliente)) return;

            clsCliente cliente = new clsCliente();
            mdlCliente mdlCliente = cliente.cargarClienteId(idCliente);
            // A null model means that no customer matched; the form keeps the defaults from
            // limpiarPantalla.
            if (mdlCliente == null) return;

            txtIdCliente.Text = mdlCliente.idCliente;
            txtNombreCliente.Text = mdlCliente.nombreCompleto;
            txtNombreCorto.Text = mdlCliente.nombreCorto;
            txtRFC.Text = mdlCliente.RFC;
            txtReferenciaNIT.Text = mdlCliente.referencia;
            // SelectedValue must match an Int32 key bound in cargarUsuarios; the surrounding catch
            // ignores any failure, such as a responsible user who is no longer active.
            try { cboUsuarioResponsable.SelectedValue = mdlCliente.idUsuarioResponsable; }
            catch { }
            cboCatalogo.Text = mdlCliente.Catalogo;
            txtGiroComercial.Text = mdlCliente.giroComercial;

            // Assigning to these address combos replaces the home country, state and city that
            // limpiarSeccionDireccion wrote as defaults.
            cboPais.Text = mdlCliente.direccion.pais;
            cboEstado.Text = mdlCliente.direccion.estadoProvincia;
            cboCiudad.Text = mdlCliente.direccion.ciudad;
            cboColonia.Text = mdlCliente.direccion.colonia;
            cboCalle.Text = mdlCliente.direccion.calle;
            txtNumero.Text = mdlCliente.direccion.numeroPredio;
            txtCodigoPostal.Text = mdlCliente.direccion.codigoPostal;

            txtNumTel1.Text = mdlCliente.numTel1;
            txtNumTel2.Text = mdlCliente.numTel2;
            txtNumTelFax.Text = mdlCliente.numFax;
            txtExt1.Text = mdlCliente.ext1;
            txtExt2.Text = mdlCliente.ext2;
            txtExtFax.Text = mdlCliente.extFax;
            txtTelMovil1.Text = mdlCliente.telMovil1;
            txtTelMovil2.Text = mdlCliente.telMovil2;

            txtDepartamento.Text = mdlCliente.departamento;
            txtContactoPrincipal.Text = mdlCliente.Contacto;
            txtPuesto.Text = mdlCliente.Puesto;
            txtCorreoElectronico.Text = mdlCliente.correoPrincipal;
            txtCorreoCotizacion.Text = mdlCliente.correoCotizacion;
            txtCorreoVenta.Text = mdlCliente.correoVenta;
            txtCorreoFactura.Text = mdlCliente.correoFactura;
            txtSitioWeb.Text = mdlCliente.sitioWeb;
            cboRuta.Text = mdlCliente.Ruta;

            cboFormaEntrega.Text = mdlCliente.formaEntrega;
            // Uses the enum name, matching the boxed enum items that cargarPrecios added.
            cboPrecioBase.Text = mdlCliente.precioBase.ToString();
            chkCredito.Checked = mdlCliente.credito;
            // The credit limit is formatted with fMoneda, while the two balances below use
            // fTotales, so the two kinds of amount can appear in different formats.
            txtLimiteDeCredito.Text = clsUtilerias.fMoneda(mdlCliente.limiteCredito);
            txtDiasCredito.Text = mdlCliente.diasLimitePago.ToString();
            txtDescuentoCredito.Text = mdlCliente.descuentoCredito.ToString();
            txtDiasProntoPago.Text = mdlCliente.diasProntoPago.ToString();
            txtDescuentoProntoPago.Text = mdlCliente.descuentoProntoPago.ToString();
            txtInteresMoratorio.Text = mdlCliente.interesMoratorio.ToString();
            txtSaldo1.Text = clsUtilerias.fTotales(mdlCliente.saldoMoneda1);
            txtSaldo2.Text = clsUtilerias.fTotales(mdlCliente.saldoMoneda2);

            cboTipoVenta.Text = mdlCliente.tipoVenta;
            txtPorcentajeRetencion.Text = mdlCliente.IVARetenido.ToString();
            // These lines read nested objects: formaPago, ctaBancaria and ctaBancaria.banco must
            // all be present on the model for this part to run.
            cboFormaPago.Text = mdlCliente.formaPago.nombreFormaPago;
            cboMetodoPago.Text = mdlCliente.metodoPago;
            txtNumCtaPago.Text = mdlCliente.ctaBancaria.numeroCuenta;
            cboBanco.Text = mdlCliente.ctaBancaria.banco.nombreBanco;
            cboUsoCFDI.Text = mdlCliente.usoCFDI;
            chkAvisoDeFacturarVentas.Checked = mdlCliente.solicitaFactura;

            txtNotas.Text = mdlCliente.notas;
            txtNotasEmergentes.Text = mdlCliente.notasEmergentes;

            // fechaIngreso goes through Convert.ToDateTime, so a value that cannot be converted
            // throws from here.
            dtpFechaInicio.Value = Convert.ToDateTime(mdlCliente.fechaIngreso);
            txtFechaAlta.Text = mdlCliente.fechaAlta;
            // The "000" format pads the user ids to three digits: id 7 shows as "007", and id 1234
            // shows in full as "1234".
            txtUsuarioAlta.Text = mdlCliente.idUsuarioAlta.ToString("000");
            txtFechaBaja.Text = mdlCliente.fechaBaja;
            txtUsuarioBaja.Text = mdlCliente.idUsuarioBaja.ToString("000");
            txtFechaUltimaVenta.Text = mdlCliente.fechaUltimaVenta;
            chkExpira.Checked = mdlCliente.expira;
            // DateTime.MinValue stands for "no expiration date", so the picker keeps the default
            // of 30 days ahead that limpiarSeccionFechas set.
            if (mdlCliente.fechaExpiracion != DateTime.MinValue)
                dtpExpira.Value = Convert.ToDateTime(mdlCliente.fechaExpiracion);
        }

        /// <summary>
        /// Resets every section, including the contact and item grids, so that a new customer can
        /// be loaded or a blank form shown.
        /// </summary>
        private void limpiarPantalla()
        {
            limpiarSeccionPrincipal();
            txtNotas.Text = "";
            txtNotasEmergentes.Text = "";
            limpiarSeccionFechas();
            // Setting the grid DataSource to null empties the contact grid without changing its
            // column definitions.
            gvContatos.DataSource = null;
            limpiarSeccionDireccion();
            limpiarSeccionArchivos();
            limpiarSeccionSaldo();
            gvArticulos.DataSource = null;
        }

        /// <summary>
        /// Blanks the identity fields; the responsible-user combo has only its Text cleared here.
        /// </summary>
        private void limpiarSeccionPrincipal()
        {
            txtIdCliente.Text = "";
            txtNombreCliente.Text = "";
            txtNombreCorto.Text = "";
            txtRFC.Text = "";
            txtReferenciaNIT.Text = "";
            cboUsuarioResponsable.Text = "";
            cboCatalogo.Text = "";
            txtGiroComercial.Text = "";
        }

        private void limpiarSeccionDireccion()
        {
            //Seccion 1
            cboPais.Text = clsGlobales.Current.MiPais;
            // The address does not clear to blanks: country, state and city reset to the
            // installation's own location from clsGlobales.Current, and the remaining address
            // fields are emptied.
            cboEstado.Text = clsGlobales.Current.MiEstado;
            cboCiudad.Text = clsGlobales.Current.MiCiudad;
            cboColonia.Text = "";
            cboCalle.Text = "";
            txtNumero.Text = "";
            txtCodigoPostal.Text = "";
            // lblDireccion is cleared here, but cargarCliente never writes to it.
            lblDireccion.Text = "";

            //Seccion 2
            txtNumTel1.Text = "";
            txtNumTel2.Text = "";
            txtExt1.Text = "";
            txtExt2.Text = "";
            txtNumTelFax.Text = "";
            txtExtFax.Text = "";
            txtTelMovil1.Text = "";
            txtTelMovil2.Text = "";
            txtDepartamento.Text = "";
            txtContactoPrincipal.Text = "";
            txtPuesto.Text = "";
            txtCorreoElectronico.Text = "";
            txtCorreoCotizacion.Text = "";
            txtCorreoVenta.Text = "";
            txtCorreoFactura.Text = "";
            txtSitioWeb.Text = "";
            cboRuta.Text = "";
            // The payment-form combo is cleared in this section, so limpiarPantalla resets it
            // through limpiarSeccionDireccion.
            cboFormaPago.Text = "";
        }

        /// <summary>
        /// Sets the defaults for a record with no history: it starts today, no discharge or
        /// last-sale data is shown, and no expiration is set.
        /// </summary>
        private void limpiarSeccionFechas()
        {
            dtpFechaInicio.Value = DateTime.Today;
            // The expiration picker defaults to 30 days after today, and chkExpira is unchecked
            // just below; cargarCliente replaces this date only when a real expiration date
            // exists.
            dtpExpira.Value = DateTime.Today.AddDays(30);
            txtFechaAlta.Text = "";
            // The creating-user field defaults to the logged-in user rather than to a blank: user
            // id 12 shows as "012".
            txtUsuarioAlta.Text = clsGlobales.Current.s_Usuario.idUsuario.ToString("000");
            txtUsuarioBaja.Text = "";
            txtFechaBaja.Text = "";
            txtFechaUltimaVenta.Text = "";
            chkExpira.Checked = false;
        }
    }
}

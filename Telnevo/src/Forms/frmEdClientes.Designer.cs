namespace Telnevo.Forms
{
    partial class frmEdClientes
    {
        private void InitializeComponent()
        {
            this.pnlModuloDeClientes = new System.Windows.Forms.Panel();
            this.ptbLogoCliente = new System.Windows.Forms.PictureBox();
            this.lblModuloEmpleados = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblIdEmpleado = new System.Windows.Forms.Label();
            this.txtIdCliente = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNombreCliente = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNombreCorto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRFC = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtReferenciaNIT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboUsuarioResponsable = new System.Windows.Forms.ComboBox();
            this.cbeUsuarioResponsable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.cboCatalogo = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtGiroComercial = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnHistorialDeSaldos = new System.Windows.Forms.Button();
            this.btnComplementos = new System.Windows.Forms.Button();
            this.btnImprimirCalendario = new System.Windows.Forms.Button();
            this.btnConsultarArticulos = new System.Windows.Forms.Button();
            this.btnGraficaVentas = new System.Windows.Forms.Button();
            this.btnConsultarVentas = new System.Windows.Forms.Button();
            this.btnConsultarCotizaciones = new System.Windows.Forms.Button();
            this.btnConsultarFacturas = new System.Windows.Forms.Button();
            this.btnDireccion = new System.Windows.Forms.Button();
            this.btnContactos = new System.Windows.Forms.Button();
            this.btnSaldo = new System.Windows.Forms.Button();
            this.btnFechas = new System.Windows.Forms.Button();
            this.btnNotas = new System.Windows.Forms.Button();
            this.btnNotasEmergentes = new System.Windows.Forms.Button();
            this.btnArticulos = new System.Windows.Forms.Button();
            this.btnArchivos = new System.Windows.Forms.Button();
            this.pnlDireccion = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.cboPais = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboCiudad = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboCalle = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.txtNumTel1 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtExt1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtNumTel2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtExt2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtNumTelFax = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtExtFax = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTelMovil1 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtTelMovil2 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDepartamento = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtContactoPrincipal = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtPuesto = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.txtCorreoElectronico = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCorreoCotizacion = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCorreoVenta = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCorreoFactura = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSitioWeb = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.cboRuta = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.cboFormaEntrega = new System.Windows.Forms.ComboBox();
            this.pnlSaldo = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.lblMoneda1 = new System.Windows.Forms.Label();
            this.txtSaldo1 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.lblMoneda2 = new System.Windows.Forms.Label();
            this.txtSaldo2 = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.chkCredito = new System.Windows.Forms.CheckBox();
            this.lblCredito = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.cboPrecioBase = new System.Windows.Forms.ComboBox();
            this.pnlCredito = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.txtLimiteDeCredito = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.txtDiasCredito = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDescuentoCredito = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtDiasProntoPago = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtDescuentoProntoPago = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtInteresMoratorio = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cboTipoVenta = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPorcentajeRetencion = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cboMetodoPago = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtNumCtaPago = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cboBanco = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cboUsoCFDI = new System.Windows.Forms.ComboBox();
            this.chkAvisoDeFacturarVentas = new System.Windows.Forms.CheckBox();
            this.btnHistorialDeSaldoDeClientes = new System.Windows.Forms.Button();
            this.btnNuevoPagoMasivo = new System.Windows.Forms.Button();
            this.pnlNotas = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.txtNotas = new System.Windows.Forms.TextBox();
            this.pnlNotasEmergentes = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.txtNotasEmergentes = new System.Windows.Forms.TextBox();
            this.pnlFechas = new System.Windows.Forms.Panel();
            this.label58 = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.chkExpira = new DevExpress.XtraEditors.CheckEdit();
            this.dtpExpira = new System.Windows.Forms.DateTimePicker();
            this.label59 = new System.Windows.Forms.Label();
            this.txtFechaAlta = new System.Windows.Forms.TextBox();
            this.txtUsuarioAlta = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtFechaBaja = new System.Windows.Forms.TextBox();
            this.txtUsuarioBaja = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtFechaUltimaVenta = new System.Windows.Forms.TextBox();
            this.pnlArticulos = new System.Windows.Forms.Panel();
            this.gvArticulos = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAgregarArticulo = new System.Windows.Forms.Button();
            this.btnQuitarArticulo = new System.Windows.Forms.Button();
            this.btnImprimirLista = new System.Windows.Forms.Button();
            this.pnlArchivos = new System.Windows.Forms.Panel();
            this.gvArchivos = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptbArchivo = new System.Windows.Forms.PictureBox();
            this.btnAgregarArchivo = new System.Windows.Forms.Button();
            this.btnEliminarArchivo = new System.Windows.Forms.Button();
            this.btnAbrirArchivo = new System.Windows.Forms.Button();
            this.btnExplorarDirecctorio = new System.Windows.Forms.Button();
            this.btnEstablecerComoImagenPrincipal = new System.Windows.Forms.Button();
            this.pnlContactos = new System.Windows.Forms.Panel();
            this.label62 = new System.Windows.Forms.Label();
            this.gvContatos = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAgregarContacto = new System.Windows.Forms.Button();
            this.btnEliminarContacto = new System.Windows.Forms.Button();
            this.btnCambiarStatus = new System.Windows.Forms.Button();
            this.btnImprimirCredencial = new System.Windows.Forms.Button();
            this.pnlComandos = new System.Windows.Forms.Panel();
            this.btnNuevoCliente = new System.Windows.Forms.Button();
            this.btnModificarCliente = new System.Windows.Forms.Button();
            this.btnEliminarCliente = new System.Windows.Forms.Button();
            this.btnBuscarCliente = new System.Windows.Forms.Button();
            this.btnBusquedaAvanzadaCliente = new System.Windows.Forms.Button();
            this.btnImprimirCliente = new System.Windows.Forms.Button();
            this.btnRefrescarCliente = new System.Windows.Forms.Button();
            this.btnCerrarCliente = new System.Windows.Forms.Button();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGuardarCliente = new System.Windows.Forms.Button();
            this.btnCancelarCliente = new System.Windows.Forms.Button();
            this.btnCargarPredeterminado = new System.Windows.Forms.Button();
            this.btnTeclado = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlModuloDeClientes.SuspendLayout();
            this.pnlDireccion.SuspendLayout();
            this.pnlSaldo.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlCredito.SuspendLayout();
            this.pnlNotas.SuspendLayout();
            this.pnlNotasEmergentes.SuspendLayout();
            this.pnlFechas.SuspendLayout();
            this.pnlArticulos.SuspendLayout();
            this.pnlArchivos.SuspendLayout();
            this.pnlContactos.SuspendLayout();
            this.pnlComandos.SuspendLayout();
            this.pnlEdicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArchivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlModuloDeClientes
            // 
            this.pnlModuloDeClientes.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.pnlModuloDeClientes.Controls.Add(this.label1);
            this.pnlModuloDeClientes.Controls.Add(this.lblModuloEmpleados);
            this.pnlModuloDeClientes.Controls.Add(this.ptbLogoCliente);
            this.pnlModuloDeClientes.Location = new System.Drawing.Point(0, 0);
            this.pnlModuloDeClientes.Name = "pnlModuloDeClientes";
            this.pnlModuloDeClientes.Size = new System.Drawing.Size(190, 64);
            this.pnlModuloDeClientes.TabIndex = 0;
            // 
            // ptbLogoCliente
            // 
            this.ptbLogoCliente.Location = new System.Drawing.Point(10, 12);
            this.ptbLogoCliente.Name = "ptbLogoCliente";
            this.ptbLogoCliente.Size = new System.Drawing.Size(40, 40);
            this.ptbLogoCliente.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbLogoCliente.TabIndex = 0;
            this.ptbLogoCliente.TabStop = false;
            // 
            // lblModuloEmpleados
            // 
            this.lblModuloEmpleados.AutoSize = true;
            this.lblModuloEmpleados.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModuloEmpleados.ForeColor = System.Drawing.Color.White;
            this.lblModuloEmpleados.Location = new System.Drawing.Point(56, 12);
            this.lblModuloEmpleados.Name = "lblModuloEmpleados";
            this.lblModuloEmpleados.Size = new System.Drawing.Size(42, 11);
            this.lblModuloEmpleados.TabIndex = 1;
            this.lblModuloEmpleados.Text = "Módulo de";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(56, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Clientes";
            // 
            // lblIdEmpleado
            // 
            this.lblIdEmpleado.AutoSize = true;
            this.lblIdEmpleado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdEmpleado.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblIdEmpleado.Location = new System.Drawing.Point(10, 70);
            this.lblIdEmpleado.Name = "lblIdEmpleado";
            this.lblIdEmpleado.Size = new System.Drawing.Size(16, 11);
            this.lblIdEmpleado.TabIndex = 1;
            this.lblIdEmpleado.Text = "Id:";
            // 
            // txtIdCliente
            // 
            this.txtIdCliente.Location = new System.Drawing.Point(10, 83);
            this.txtIdCliente.Name = "txtIdCliente";
            this.txtIdCliente.ReadOnly = true;
            this.txtIdCliente.Size = new System.Drawing.Size(172, 23);
            this.txtIdCliente.TabIndex = 2;
            this.txtIdCliente.TextChanged += new System.EventHandler(this.txtIdCliente_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label6.Location = new System.Drawing.Point(10, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 11);
            this.label6.TabIndex = 3;
            this.label6.Text = "Cliente:";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Location = new System.Drawing.Point(10, 121);
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.ReadOnly = true;
            this.txtNombreCliente.Size = new System.Drawing.Size(172, 23);
            this.txtNombreCliente.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label2.Location = new System.Drawing.Point(10, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 11);
            this.label2.TabIndex = 5;
            this.label2.Text = "Nombre corto:";
            // 
            // txtNombreCorto
            // 
            this.txtNombreCorto.Location = new System.Drawing.Point(10, 159);
            this.txtNombreCorto.Name = "txtNombreCorto";
            this.txtNombreCorto.ReadOnly = true;
            this.txtNombreCorto.Size = new System.Drawing.Size(172, 23);
            this.txtNombreCorto.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label3.Location = new System.Drawing.Point(10, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 11);
            this.label3.TabIndex = 7;
            this.label3.Text = "RFC:";
            // 
            // txtRFC
            // 
            this.txtRFC.Location = new System.Drawing.Point(10, 197);
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.ReadOnly = true;
            this.txtRFC.Size = new System.Drawing.Size(172, 23);
            this.txtRFC.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label4.Location = new System.Drawing.Point(10, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 11);
            this.label4.TabIndex = 9;
            this.label4.Text = "Referencia / NIT:";
            // 
            // txtReferenciaNIT
            // 
            this.txtReferenciaNIT.Location = new System.Drawing.Point(10, 235);
            this.txtReferenciaNIT.Name = "txtReferenciaNIT";
            this.txtReferenciaNIT.ReadOnly = true;
            this.txtReferenciaNIT.Size = new System.Drawing.Size(172, 23);
            this.txtReferenciaNIT.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label5.Location = new System.Drawing.Point(10, 260);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 11);
            this.label5.TabIndex = 11;
            this.label5.Text = "Usuario responsable:";
            // 
            // cboUsuarioResponsable
            // 
            this.cboUsuarioResponsable.Enabled = false;
            this.cboUsuarioResponsable.FormattingEnabled = true;
            this.cboUsuarioResponsable.Location = new System.Drawing.Point(10, 273);
            this.cboUsuarioResponsable.Name = "cboUsuarioResponsable";
            this.cboUsuarioResponsable.Size = new System.Drawing.Size(172, 24);
            this.cboUsuarioResponsable.TabIndex = 12;
            // 
            // cbeUsuarioResponsable
            // 
            this.cbeUsuarioResponsable.Location = new System.Drawing.Point(10, 273);
            this.cbeUsuarioResponsable.Name = "cbeUsuarioResponsable";
            this.cbeUsuarioResponsable.Size = new System.Drawing.Size(172, 24);
            this.cbeUsuarioResponsable.TabIndex = 13;
            this.cbeUsuarioResponsable.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label7.Location = new System.Drawing.Point(10, 298);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 11);
            this.label7.TabIndex = 14;
            this.label7.Text = "Catálogo:";
            // 
            // cboCatalogo
            // 
            this.cboCatalogo.Enabled = false;
            this.cboCatalogo.FormattingEnabled = true;
            this.cboCatalogo.Location = new System.Drawing.Point(10, 311);
            this.cboCatalogo.Name = "cboCatalogo";
            this.cboCatalogo.Size = new System.Drawing.Size(172, 24);
            this.cboCatalogo.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label8.Location = new System.Drawing.Point(10, 336);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 11);
            this.label8.TabIndex = 16;
            this.label8.Text = "Giro comercial:";
            // 
            // txtGiroComercial
            // 
            this.txtGiroComercial.Location = new System.Drawing.Point(10, 349);
            this.txtGiroComercial.Name = "txtGiroComercial";
            this.txtGiroComercial.ReadOnly = true;
            this.txtGiroComercial.Size = new System.Drawing.Size(172, 23);
            this.txtGiroComercial.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(6, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 36);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "Aceptar";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnHistorialDeSaldos
            // 
            this.btnHistorialDeSaldos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistorialDeSaldos.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistorialDeSaldos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnHistorialDeSaldos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistorialDeSaldos.Location = new System.Drawing.Point(97, 378);
            this.btnHistorialDeSaldos.Name = "btnHistorialDeSaldos";
            this.btnHistorialDeSaldos.Size = new System.Drawing.Size(88, 36);
            this.btnHistorialDeSaldos.TabIndex = 19;
            this.btnHistorialDeSaldos.Text = "Historial de saldos";
            this.btnHistorialDeSaldos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistorialDeSaldos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnHistorialDeSaldos.UseVisualStyleBackColor = true;
            this.btnHistorialDeSaldos.Click += new System.EventHandler(this.btnHistorialDeSaldos_Click);
            // 
            // btnComplementos
            // 
            this.btnComplementos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplementos.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComplementos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnComplementos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnComplementos.Location = new System.Drawing.Point(6, 416);
            this.btnComplementos.Name = "btnComplementos";
            this.btnComplementos.Size = new System.Drawing.Size(88, 36);
            this.btnComplementos.TabIndex = 20;
            this.btnComplementos.Text = "Complementos";
            this.btnComplementos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnComplementos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnComplementos.UseVisualStyleBackColor = true;
            // 
            // btnImprimirCalendario
            // 
            this.btnImprimirCalendario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimirCalendario.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirCalendario.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnImprimirCalendario.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimirCalendario.Location = new System.Drawing.Point(97, 416);
            this.btnImprimirCalendario.Name = "btnImprimirCalendario";
            this.btnImprimirCalendario.Size = new System.Drawing.Size(88, 36);
            this.btnImprimirCalendario.TabIndex = 21;
            this.btnImprimirCalendario.Text = "Imprimir calendario";
            this.btnImprimirCalendario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimirCalendario.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnImprimirCalendario.UseVisualStyleBackColor = true;
            // 
            // btnConsultarArticulos
            // 
            this.btnConsultarArticulos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarArticulos.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarArticulos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnConsultarArticulos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarArticulos.Location = new System.Drawing.Point(6, 454);
            this.btnConsultarArticulos.Name = "btnConsultarArticulos";
            this.btnConsultarArticulos.Size = new System.Drawing.Size(88, 36);
            this.btnConsultarArticulos.TabIndex = 22;
            this.btnConsultarArticulos.Text = "Consultar artículos";
            this.btnConsultarArticulos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarArticulos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultarArticulos.UseVisualStyleBackColor = true;
            // 
            // btnGraficaVentas
            // 
            this.btnGraficaVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGraficaVentas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGraficaVentas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnGraficaVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGraficaVentas.Location = new System.Drawing.Point(97, 454);
            this.btnGraficaVentas.Name = "btnGraficaVentas";
            this.btnGraficaVentas.Size = new System.Drawing.Size(88, 36);
            this.btnGraficaVentas.TabIndex = 23;
            this.btnGraficaVentas.Text = "Gráfica de ventas";
            this.btnGraficaVentas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGraficaVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGraficaVentas.UseVisualStyleBackColor = true;
            // 
            // btnConsultarVentas
            // 
            this.btnConsultarVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarVentas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarVentas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnConsultarVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarVentas.Location = new System.Drawing.Point(6, 492);
            this.btnConsultarVentas.Name = "btnConsultarVentas";
            this.btnConsultarVentas.Size = new System.Drawing.Size(88, 36);
            this.btnConsultarVentas.TabIndex = 24;
            this.btnConsultarVentas.Text = "Consultar ventas";
            this.btnConsultarVentas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultarVentas.UseVisualStyleBackColor = true;
            // 
            // btnConsultarCotizaciones
            // 
            this.btnConsultarCotizaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarCotizaciones.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarCotizaciones.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnConsultarCotizaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarCotizaciones.Location = new System.Drawing.Point(97, 492);
            this.btnConsultarCotizaciones.Name = "btnConsultarCotizaciones";
            this.btnConsultarCotizaciones.Size = new System.Drawing.Size(88, 36);
            this.btnConsultarCotizaciones.TabIndex = 25;
            this.btnConsultarCotizaciones.Text = "Consultar cotizaciones";
            this.btnConsultarCotizaciones.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarCotizaciones.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultarCotizaciones.UseVisualStyleBackColor = true;
            // 
            // btnConsultarFacturas
            // 
            this.btnConsultarFacturas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarFacturas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarFacturas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnConsultarFacturas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarFacturas.Location = new System.Drawing.Point(6, 530);
            this.btnConsultarFacturas.Name = "btnConsultarFacturas";
            this.btnConsultarFacturas.Size = new System.Drawing.Size(88, 36);
            this.btnConsultarFacturas.TabIndex = 26;
            this.btnConsultarFacturas.Text = "Consultar facturas";
            this.btnConsultarFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarFacturas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultarFacturas.UseVisualStyleBackColor = true;
            // 
            // btnDireccion
            // 
            this.btnDireccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDireccion.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDireccion.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnDireccion.Location = new System.Drawing.Point(196, 4);
            this.btnDireccion.Name = "btnDireccion";
            this.btnDireccion.Size = new System.Drawing.Size(56, 40);
            this.btnDireccion.TabIndex = 27;
            this.btnDireccion.Text = "Dirección";
            this.btnDireccion.UseVisualStyleBackColor = true;
            this.btnDireccion.Click += new System.EventHandler(this.btnDireccion_Click);
            // 
            // btnContactos
            // 
            this.btnContactos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContactos.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContactos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnContactos.Location = new System.Drawing.Point(253, 4);
            this.btnContactos.Name = "btnContactos";
            this.btnContactos.Size = new System.Drawing.Size(58, 40);
            this.btnContactos.TabIndex = 28;
            this.btnContactos.Text = "Contactos";
            this.btnContactos.UseVisualStyleBackColor = true;
            this.btnContactos.Click += new System.EventHandler(this.btnContactos_Click);
            // 
            // btnSaldo
            // 
            this.btnSaldo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaldo.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaldo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnSaldo.Location = new System.Drawing.Point(312, 4);
            this.btnSaldo.Name = "btnSaldo";
            this.btnSaldo.Size = new System.Drawing.Size(56, 40);
            this.btnSaldo.TabIndex = 29;
            this.btnSaldo.Text = "Saldo y crédito";
            this.btnSaldo.UseVisualStyleBackColor = true;
            this.btnSaldo.Click += new System.EventHandler(this.btnSaldo_Click);
            // 
            // btnFechas
            // 
            this.btnFechas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechas.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnFechas.Location = new System.Drawing.Point(369, 4);
            this.btnFechas.Name = "btnFechas";
            this.btnFechas.Size = new System.Drawing.Size(50, 40);
            this.btnFechas.TabIndex = 30;
            this.btnFechas.Text = "Fechas";
            this.btnFechas.UseVisualStyleBackColor = true;
            this.btnFechas.Click += new System.EventHandler(this.btnFechas_Click);
            // 
            // btnNotas
            // 
            this.btnNotas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotas.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnNotas.Location = new System.Drawing.Point(420, 4);
            this.btnNotas.Name = "btnNotas";
            this.btnNotas.Size = new System.Drawing.Size(48, 40);
            this.btnNotas.TabIndex = 31;
            this.btnNotas.Text = "Notas";
            this.btnNotas.UseVisualStyleBackColor = true;
            this.btnNotas.Click += new System.EventHandler(this.btnNotas_Click);
            // 
            // btnNotasEmergentes
            // 
            this.btnNotasEmergentes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotasEmergentes.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotasEmergentes.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnNotasEmergentes.Location = new System.Drawing.Point(469, 4);
            this.btnNotasEmergentes.Name = "btnNotasEmergentes";
            this.btnNotasEmergentes.Size = new System.Drawing.Size(70, 40);
            this.btnNotasEmergentes.TabIndex = 32;
            this.btnNotasEmergentes.Text = "Notas emergentes";
            this.btnNotasEmergentes.UseVisualStyleBackColor = true;
            this.btnNotasEmergentes.Click += new System.EventHandler(this.btnNotasEmergentes_Click);
            // 
            // btnArticulos
            // 
            this.btnArticulos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArticulos.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArticulos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnArticulos.Location = new System.Drawing.Point(540, 4);
            this.btnArticulos.Name = "btnArticulos";
            this.btnArticulos.Size = new System.Drawing.Size(56, 40);
            this.btnArticulos.TabIndex = 33;
            this.btnArticulos.Text = "Artículos";
            this.btnArticulos.UseVisualStyleBackColor = true;
            this.btnArticulos.Click += new System.EventHandler(this.btnArticulos_Click);
            // 
            // btnArchivos
            // 
            this.btnArchivos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArchivos.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArchivos.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnArchivos.Location = new System.Drawing.Point(597, 4);
            this.btnArchivos.Name = "btnArchivos";
            this.btnArchivos.Size = new System.Drawing.Size(54, 40);
            this.btnArchivos.TabIndex = 34;
            this.btnArchivos.Text = "Archivos";
            this.btnArchivos.UseVisualStyleBackColor = true;
            this.btnArchivos.Click += new System.EventHandler(this.btnArchivos_Click);
            // 
            // pnlDireccion
            // 
            this.pnlDireccion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDireccion.Controls.Add(this.cboFormaEntrega);
            this.pnlDireccion.Controls.Add(this.label63);
            this.pnlDireccion.Controls.Add(this.cboRuta);
            this.pnlDireccion.Controls.Add(this.label33);
            this.pnlDireccion.Controls.Add(this.panel6);
            this.pnlDireccion.Controls.Add(this.button3);
            this.pnlDireccion.Controls.Add(this.txtSitioWeb);
            this.pnlDireccion.Controls.Add(this.label32);
            this.pnlDireccion.Controls.Add(this.txtCorreoFactura);
            this.pnlDireccion.Controls.Add(this.label12);
            this.pnlDireccion.Controls.Add(this.txtCorreoVenta);
            this.pnlDireccion.Controls.Add(this.label10);
            this.pnlDireccion.Controls.Add(this.txtCorreoCotizacion);
            this.pnlDireccion.Controls.Add(this.label9);
            this.pnlDireccion.Controls.Add(this.button1);
            this.pnlDireccion.Controls.Add(this.txtCorreoElectronico);
            this.pnlDireccion.Controls.Add(this.label31);
            this.pnlDireccion.Controls.Add(this.panel5);
            this.pnlDireccion.Controls.Add(this.txtPuesto);
            this.pnlDireccion.Controls.Add(this.label30);
            this.pnlDireccion.Controls.Add(this.txtContactoPrincipal);
            this.pnlDireccion.Controls.Add(this.label29);
            this.pnlDireccion.Controls.Add(this.txtDepartamento);
            this.pnlDireccion.Controls.Add(this.label27);
            this.pnlDireccion.Controls.Add(this.panel2);
            this.pnlDireccion.Controls.Add(this.txtTelMovil2);
            this.pnlDireccion.Controls.Add(this.label28);
            this.pnlDireccion.Controls.Add(this.txtTelMovil1);
            this.pnlDireccion.Controls.Add(this.label26);
            this.pnlDireccion.Controls.Add(this.txtExtFax);
            this.pnlDireccion.Controls.Add(this.label24);
            this.pnlDireccion.Controls.Add(this.txtNumTelFax);
            this.pnlDireccion.Controls.Add(this.label25);
            this.pnlDireccion.Controls.Add(this.txtExt2);
            this.pnlDireccion.Controls.Add(this.label22);
            this.pnlDireccion.Controls.Add(this.txtNumTel2);
            this.pnlDireccion.Controls.Add(this.label23);
            this.pnlDireccion.Controls.Add(this.txtExt1);
            this.pnlDireccion.Controls.Add(this.label21);
            this.pnlDireccion.Controls.Add(this.txtNumTel1);
            this.pnlDireccion.Controls.Add(this.label20);
            this.pnlDireccion.Controls.Add(this.panel3);
            this.pnlDireccion.Controls.Add(this.lblDireccion);
            this.pnlDireccion.Controls.Add(this.txtCodigoPostal);
            this.pnlDireccion.Controls.Add(this.label19);
            this.pnlDireccion.Controls.Add(this.txtNumero);
            this.pnlDireccion.Controls.Add(this.label18);
            this.pnlDireccion.Controls.Add(this.cboCalle);
            this.pnlDireccion.Controls.Add(this.label17);
            this.pnlDireccion.Controls.Add(this.cboColonia);
            this.pnlDireccion.Controls.Add(this.label16);
            this.pnlDireccion.Controls.Add(this.cboCiudad);
            this.pnlDireccion.Controls.Add(this.label15);
            this.pnlDireccion.Controls.Add(this.cboEstado);
            this.pnlDireccion.Controls.Add(this.label14);
            this.pnlDireccion.Controls.Add(this.cboPais);
            this.pnlDireccion.Controls.Add(this.label13);
            this.pnlDireccion.Location = new System.Drawing.Point(196, 48);
            this.pnlDireccion.Name = "pnlDireccion";
            this.pnlDireccion.Size = new System.Drawing.Size(456, 518);
            this.pnlDireccion.TabIndex = 35;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label13.Location = new System.Drawing.Point(8, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 11);
            this.label13.TabIndex = 0;
            this.label13.Text = "País:";
            // 
            // cboPais
            // 
            this.cboPais.Enabled = false;
            this.cboPais.FormattingEnabled = true;
            this.cboPais.Location = new System.Drawing.Point(8, 17);
            this.cboPais.Name = "cboPais";
            this.cboPais.Size = new System.Drawing.Size(210, 24);
            this.cboPais.TabIndex = 1;
            this.cboPais.TextChanged += new System.EventHandler(this.cboPais_TextChanged);
            this.cboPais.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPais_KeyPress);
            this.cboPais.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cmbPais_MouseDoubleClick);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label14.Location = new System.Drawing.Point(8, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(34, 11);
            this.label14.TabIndex = 2;
            this.label14.Text = "Estado:";
            // 
            // cboEstado
            // 
            this.cboEstado.Enabled = false;
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(8, 55);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(210, 24);
            this.cboEstado.TabIndex = 3;
            this.cboEstado.TextChanged += new System.EventHandler(this.cboEstado_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label15.Location = new System.Drawing.Point(8, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 11);
            this.label15.TabIndex = 4;
            this.label15.Text = "Ciudad:";
            // 
            // cboCiudad
            // 
            this.cboCiudad.Enabled = false;
            this.cboCiudad.FormattingEnabled = true;
            this.cboCiudad.Location = new System.Drawing.Point(8, 93);
            this.cboCiudad.Name = "cboCiudad";
            this.cboCiudad.Size = new System.Drawing.Size(210, 24);
            this.cboCiudad.TabIndex = 5;
            this.cboCiudad.TextChanged += new System.EventHandler(this.cboCiudad_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label16.Location = new System.Drawing.Point(8, 118);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 11);
            this.label16.TabIndex = 6;
            this.label16.Text = "Colonia:";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // cboColonia
            // 
            this.cboColonia.Enabled = false;
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(8, 131);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(210, 24);
            this.cboColonia.TabIndex = 7;
            this.cboColonia.TextChanged += new System.EventHandler(this.cboColonia_TextChanged);
            this.cboColonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbColonia_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label17.Location = new System.Drawing.Point(8, 156);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 11);
            this.label17.TabIndex = 8;
            this.label17.Text = "Calle:";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // cboCalle
            // 
            this.cboCalle.Enabled = false;
            this.cboCalle.FormattingEnabled = true;
            this.cboCalle.Location = new System.Drawing.Point(8, 169);
            this.cboCalle.Name = "cboCalle";
            this.cboCalle.Size = new System.Drawing.Size(210, 24);
            this.cboCalle.TabIndex = 9;
            this.cboCalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCalle_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label18.Location = new System.Drawing.Point(8, 194);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(34, 11);
            this.label18.TabIndex = 10;
            this.label18.Text = "Número:";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(8, 207);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.ReadOnly = true;
            this.txtNumero.Size = new System.Drawing.Size(100, 23);
            this.txtNumero.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label19.Location = new System.Drawing.Point(118, 194);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 11);
            this.label19.TabIndex = 12;
            this.label19.Text = "Código postal:";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.Location = new System.Drawing.Point(118, 207);
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.ReadOnly = true;
            this.txtCodigoPostal.Size = new System.Drawing.Size(100, 23);
            this.txtCodigoPostal.TabIndex = 13;
            // 
            // lblDireccion
            // 
            this.lblDireccion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccion.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblDireccion.Location = new System.Drawing.Point(8, 234);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(210, 18);
            this.lblDireccion.TabIndex = 14;
            this.lblDireccion.Text = "";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.panel3.Location = new System.Drawing.Point(8, 258);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 1);
            this.panel3.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label20.Location = new System.Drawing.Point(8, 264);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 11);
            this.label20.TabIndex = 16;
            this.label20.Text = "Teléfono 1:";
            // 
            // txtNumTel1
            // 
            this.txtNumTel1.Location = new System.Drawing.Point(8, 277);
            this.txtNumTel1.Name = "txtNumTel1";
            this.txtNumTel1.ReadOnly = true;
            this.txtNumTel1.Size = new System.Drawing.Size(140, 23);
            this.txtNumTel1.TabIndex = 17;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label21.Location = new System.Drawing.Point(154, 264);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(25, 11);
            this.label21.TabIndex = 18;
            this.label21.Text = "Ext.:";
            // 
            // txtExt1
            // 
            this.txtExt1.Location = new System.Drawing.Point(154, 277);
            this.txtExt1.Name = "txtExt1";
            this.txtExt1.ReadOnly = true;
            this.txtExt1.Size = new System.Drawing.Size(64, 23);
            this.txtExt1.TabIndex = 19;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label23.Location = new System.Drawing.Point(8, 302);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 11);
            this.label23.TabIndex = 20;
            this.label23.Text = "Teléfono 2:";
            // 
            // txtNumTel2
            // 
            this.txtNumTel2.Location = new System.Drawing.Point(8, 315);
            this.txtNumTel2.Name = "txtNumTel2";
            this.txtNumTel2.ReadOnly = true;
            this.txtNumTel2.Size = new System.Drawing.Size(140, 23);
            this.txtNumTel2.TabIndex = 21;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label22.Location = new System.Drawing.Point(154, 302);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(25, 11);
            this.label22.TabIndex = 22;
            this.label22.Text = "Ext.:";
            // 
            // txtExt2
            // 
            this.txtExt2.Location = new System.Drawing.Point(154, 315);
            this.txtExt2.Name = "txtExt2";
            this.txtExt2.ReadOnly = true;
            this.txtExt2.Size = new System.Drawing.Size(64, 23);
            this.txtExt2.TabIndex = 23;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label25.Location = new System.Drawing.Point(8, 340);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(21, 11);
            this.label25.TabIndex = 24;
            this.label25.Text = "Fax:";
            // 
            // txtNumTelFax
            // 
            this.txtNumTelFax.Location = new System.Drawing.Point(8, 353);
            this.txtNumTelFax.Name = "txtNumTelFax";
            this.txtNumTelFax.ReadOnly = true;
            this.txtNumTelFax.Size = new System.Drawing.Size(140, 23);
            this.txtNumTelFax.TabIndex = 25;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label24.Location = new System.Drawing.Point(154, 340);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(25, 11);
            this.label24.TabIndex = 26;
            this.label24.Text = "Ext.:";
            // 
            // txtExtFax
            // 
            this.txtExtFax.Location = new System.Drawing.Point(154, 353);
            this.txtExtFax.Name = "txtExtFax";
            this.txtExtFax.ReadOnly = true;
            this.txtExtFax.Size = new System.Drawing.Size(64, 23);
            this.txtExtFax.TabIndex = 27;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label26.Location = new System.Drawing.Point(8, 378);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 11);
            this.label26.TabIndex = 28;
            this.label26.Text = "Tel. móvil 1:";
            // 
            // txtTelMovil1
            // 
            this.txtTelMovil1.Location = new System.Drawing.Point(8, 391);
            this.txtTelMovil1.Name = "txtTelMovil1";
            this.txtTelMovil1.ReadOnly = true;
            this.txtTelMovil1.Size = new System.Drawing.Size(210, 23);
            this.txtTelMovil1.TabIndex = 29;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label28.Location = new System.Drawing.Point(8, 416);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 11);
            this.label28.TabIndex = 30;
            this.label28.Text = "Tel. móvil 2:";
            // 
            // txtTelMovil2
            // 
            this.txtTelMovil2.Location = new System.Drawing.Point(8, 429);
            this.txtTelMovil2.Name = "txtTelMovil2";
            this.txtTelMovil2.ReadOnly = true;
            this.txtTelMovil2.Size = new System.Drawing.Size(210, 23);
            this.txtTelMovil2.TabIndex = 31;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.panel2.Location = new System.Drawing.Point(227, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 508);
            this.panel2.TabIndex = 32;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label27.Location = new System.Drawing.Point(236, 4);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 11);
            this.label27.TabIndex = 33;
            this.label27.Text = "Departamento:";
            // 
            // txtDepartamento
            // 
            this.txtDepartamento.Location = new System.Drawing.Point(236, 17);
            this.txtDepartamento.Name = "txtDepartamento";
            this.txtDepartamento.ReadOnly = true;
            this.txtDepartamento.Size = new System.Drawing.Size(210, 23);
            this.txtDepartamento.TabIndex = 34;
            this.txtDepartamento.TextChanged += new System.EventHandler(this.txtDepartamento_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label29.Location = new System.Drawing.Point(236, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(85, 11);
            this.label29.TabIndex = 35;
            this.label29.Text = "Contacto principal:";
            // 
            // txtContactoPrincipal
            // 
            this.txtContactoPrincipal.Location = new System.Drawing.Point(236, 55);
            this.txtContactoPrincipal.Name = "txtContactoPrincipal";
            this.txtContactoPrincipal.ReadOnly = true;
            this.txtContactoPrincipal.Size = new System.Drawing.Size(210, 23);
            this.txtContactoPrincipal.TabIndex = 36;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label30.Location = new System.Drawing.Point(236, 80);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(34, 11);
            this.label30.TabIndex = 37;
            this.label30.Text = "Puesto:";
            // 
            // txtPuesto
            // 
            this.txtPuesto.Location = new System.Drawing.Point(236, 93);
            this.txtPuesto.Name = "txtPuesto";
            this.txtPuesto.ReadOnly = true;
            this.txtPuesto.Size = new System.Drawing.Size(210, 23);
            this.txtPuesto.TabIndex = 38;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.panel5.Location = new System.Drawing.Point(236, 122);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(210, 1);
            this.panel5.TabIndex = 39;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label31.Location = new System.Drawing.Point(236, 128);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(85, 11);
            this.label31.TabIndex = 40;
            this.label31.Text = "Correo electrónico:";
            // 
            // txtCorreoElectronico
            // 
            this.txtCorreoElectronico.Location = new System.Drawing.Point(236, 141);
            this.txtCorreoElectronico.Name = "txtCorreoElectronico";
            this.txtCorreoElectronico.ReadOnly = true;
            this.txtCorreoElectronico.Size = new System.Drawing.Size(176, 23);
            this.txtCorreoElectronico.TabIndex = 41;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.button1.Location = new System.Drawing.Point(414, 141);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 23);
            this.button1.TabIndex = 42;
            this.button1.Text = "@";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label9.Location = new System.Drawing.Point(236, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 11);
            this.label9.TabIndex = 43;
            this.label9.Text = "Correo para cotizaciones:";
            // 
            // txtCorreoCotizacion
            // 
            this.txtCorreoCotizacion.Location = new System.Drawing.Point(236, 179);
            this.txtCorreoCotizacion.Name = "txtCorreoCotizacion";
            this.txtCorreoCotizacion.ReadOnly = true;
            this.txtCorreoCotizacion.Size = new System.Drawing.Size(210, 23);
            this.txtCorreoCotizacion.TabIndex = 44;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label10.Location = new System.Drawing.Point(236, 204);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 11);
            this.label10.TabIndex = 45;
            this.label10.Text = "Correo para ventas:";
            // 
            // txtCorreoVenta
            // 
            this.txtCorreoVenta.Location = new System.Drawing.Point(236, 217);
            this.txtCorreoVenta.Name = "txtCorreoVenta";
            this.txtCorreoVenta.ReadOnly = true;
            this.txtCorreoVenta.Size = new System.Drawing.Size(210, 23);
            this.txtCorreoVenta.TabIndex = 46;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label12.Location = new System.Drawing.Point(236, 242);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 11);
            this.label12.TabIndex = 47;
            this.label12.Text = "Correo para facturas:";
            // 
            // txtCorreoFactura
            // 
            this.txtCorreoFactura.Location = new System.Drawing.Point(236, 255);
            this.txtCorreoFactura.Name = "txtCorreoFactura";
            this.txtCorreoFactura.ReadOnly = true;
            this.txtCorreoFactura.Size = new System.Drawing.Size(210, 23);
            this.txtCorreoFactura.TabIndex = 48;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label32.Location = new System.Drawing.Point(236, 280);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(47, 11);
            this.label32.TabIndex = 49;
            this.label32.Text = "Sitio web:";
            // 
            // txtSitioWeb
            // 
            this.txtSitioWeb.Location = new System.Drawing.Point(236, 293);
            this.txtSitioWeb.Name = "txtSitioWeb";
            this.txtSitioWeb.ReadOnly = true;
            this.txtSitioWeb.Size = new System.Drawing.Size(176, 23);
            this.txtSitioWeb.TabIndex = 50;
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.button3.Location = new System.Drawing.Point(414, 293);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 23);
            this.button3.TabIndex = 51;
            this.button3.Text = "Ir";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.panel6.Location = new System.Drawing.Point(236, 322);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(210, 1);
            this.panel6.TabIndex = 52;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label33.Location = new System.Drawing.Point(236, 328);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(25, 11);
            this.label33.TabIndex = 53;
            this.label33.Text = "Ruta:";
            // 
            // cboRuta
            // 
            this.cboRuta.Enabled = false;
            this.cboRuta.FormattingEnabled = true;
            this.cboRuta.Location = new System.Drawing.Point(236, 341);
            this.cboRuta.Name = "cboRuta";
            this.cboRuta.Size = new System.Drawing.Size(210, 24);
            this.cboRuta.TabIndex = 54;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label63.Location = new System.Drawing.Point(236, 366);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 11);
            this.label63.TabIndex = 55;
            this.label63.Text = "Forma de entrega:";
            // 
            // cboFormaEntrega
            // 
            this.cboFormaEntrega.Enabled = false;
            this.cboFormaEntrega.FormattingEnabled = true;
            this.cboFormaEntrega.Location = new System.Drawing.Point(236, 379);
            this.cboFormaEntrega.Name = "cboFormaEntrega";
            this.cboFormaEntrega.Size = new System.Drawing.Size(210, 24);
            this.cboFormaEntrega.TabIndex = 56;
            // 
            // pnlSaldo
            // 
            this.pnlSaldo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSaldo.Controls.Add(this.btnNuevoPagoMasivo);
            this.pnlSaldo.Controls.Add(this.btnHistorialDeSaldoDeClientes);
            this.pnlSaldo.Controls.Add(this.chkAvisoDeFacturarVentas);
            this.pnlSaldo.Controls.Add(this.cboUsoCFDI);
            this.pnlSaldo.Controls.Add(this.label55);
            this.pnlSaldo.Controls.Add(this.cboBanco);
            this.pnlSaldo.Controls.Add(this.label54);
            this.pnlSaldo.Controls.Add(this.txtNumCtaPago);
            this.pnlSaldo.Controls.Add(this.label53);
            this.pnlSaldo.Controls.Add(this.cboMetodoPago);
            this.pnlSaldo.Controls.Add(this.label52);
            this.pnlSaldo.Controls.Add(this.cboFormaPago);
            this.pnlSaldo.Controls.Add(this.label51);
            this.pnlSaldo.Controls.Add(this.txtPorcentajeRetencion);
            this.pnlSaldo.Controls.Add(this.label39);
            this.pnlSaldo.Controls.Add(this.cboTipoVenta);
            this.pnlSaldo.Controls.Add(this.label35);
            this.pnlSaldo.Controls.Add(this.pnlCredito);
            this.pnlSaldo.Controls.Add(this.cboPrecioBase);
            this.pnlSaldo.Controls.Add(this.label56);
            this.pnlSaldo.Controls.Add(this.panel11);
            this.pnlSaldo.Controls.Add(this.panel10);
            this.pnlSaldo.Location = new System.Drawing.Point(196, 48);
            this.pnlSaldo.Name = "pnlSaldo";
            this.pnlSaldo.Size = new System.Drawing.Size(456, 518);
            this.pnlSaldo.TabIndex = 36;
            this.pnlSaldo.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.txtSaldo2);
            this.panel10.Controls.Add(this.lblMoneda2);
            this.panel10.Controls.Add(this.label44);
            this.panel10.Controls.Add(this.txtSaldo1);
            this.panel10.Controls.Add(this.lblMoneda1);
            this.panel10.Controls.Add(this.label46);
            this.panel10.Location = new System.Drawing.Point(8, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(210, 96);
            this.panel10.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label46.Location = new System.Drawing.Point(6, 4);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(38, 11);
            this.label46.TabIndex = 0;
            this.label46.Text = "Saldo en";
            // 
            // lblMoneda1
            // 
            this.lblMoneda1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoneda1.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblMoneda1.Location = new System.Drawing.Point(6, 25);
            this.lblMoneda1.Name = "lblMoneda1";
            this.lblMoneda1.Size = new System.Drawing.Size(52, 16);
            this.lblMoneda1.TabIndex = 1;
            this.lblMoneda1.Text = "";
            // 
            // txtSaldo1
            // 
            this.txtSaldo1.Location = new System.Drawing.Point(60, 20);
            this.txtSaldo1.Name = "txtSaldo1";
            this.txtSaldo1.ReadOnly = true;
            this.txtSaldo1.Size = new System.Drawing.Size(142, 23);
            this.txtSaldo1.TabIndex = 2;
            this.txtSaldo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label44.Location = new System.Drawing.Point(6, 50);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(38, 11);
            this.label44.TabIndex = 3;
            this.label44.Text = "Saldo en";
            // 
            // lblMoneda2
            // 
            this.lblMoneda2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoneda2.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblMoneda2.Location = new System.Drawing.Point(6, 71);
            this.lblMoneda2.Name = "lblMoneda2";
            this.lblMoneda2.Size = new System.Drawing.Size(52, 16);
            this.lblMoneda2.TabIndex = 4;
            this.lblMoneda2.Text = "";
            // 
            // txtSaldo2
            // 
            this.txtSaldo2.Location = new System.Drawing.Point(60, 66);
            this.txtSaldo2.Name = "txtSaldo2";
            this.txtSaldo2.ReadOnly = true;
            this.txtSaldo2.Size = new System.Drawing.Size(142, 23);
            this.txtSaldo2.TabIndex = 5;
            this.txtSaldo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.lblCredito);
            this.panel11.Controls.Add(this.chkCredito);
            this.panel11.Controls.Add(this.label34);
            this.panel11.Location = new System.Drawing.Point(8, 108);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(210, 30);
            this.panel11.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label34.Location = new System.Drawing.Point(6, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(38, 11);
            this.label34.TabIndex = 0;
            this.label34.Text = "Crédito:";
            // 
            // chkCredito
            // 
            this.chkCredito.Enabled = false;
            this.chkCredito.Location = new System.Drawing.Point(60, 7);
            this.chkCredito.Name = "chkCredito";
            this.chkCredito.Size = new System.Drawing.Size(15, 14);
            this.chkCredito.TabIndex = 1;
            this.chkCredito.UseVisualStyleBackColor = true;
            this.chkCredito.CheckedChanged += new System.EventHandler(this.chkCredito_CheckedChanged);
            // 
            // lblCredito
            // 
            this.lblCredito.AutoSize = true;
            this.lblCredito.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredito.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblCredito.Location = new System.Drawing.Point(80, 6);
            this.lblCredito.Name = "lblCredito";
            this.lblCredito.Size = new System.Drawing.Size(12, 11);
            this.lblCredito.TabIndex = 2;
            this.lblCredito.Text = "No";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label56.Location = new System.Drawing.Point(8, 144);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(68, 11);
            this.label56.TabIndex = 2;
            this.label56.Text = "Precio de venta";
            // 
            // cboPrecioBase
            // 
            this.cboPrecioBase.Enabled = false;
            this.cboPrecioBase.FormattingEnabled = true;
            this.cboPrecioBase.Location = new System.Drawing.Point(8, 157);
            this.cboPrecioBase.Name = "cboPrecioBase";
            this.cboPrecioBase.Size = new System.Drawing.Size(210, 24);
            this.cboPrecioBase.TabIndex = 3;
            // 
            // pnlCredito
            // 
            this.pnlCredito.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCredito.Controls.Add(this.label50);
            this.pnlCredito.Controls.Add(this.txtInteresMoratorio);
            this.pnlCredito.Controls.Add(this.label49);
            this.pnlCredito.Controls.Add(this.label48);
            this.pnlCredito.Controls.Add(this.txtDescuentoProntoPago);
            this.pnlCredito.Controls.Add(this.label43);
            this.pnlCredito.Controls.Add(this.label42);
            this.pnlCredito.Controls.Add(this.txtDiasProntoPago);
            this.pnlCredito.Controls.Add(this.label41);
            this.pnlCredito.Controls.Add(this.label40);
            this.pnlCredito.Controls.Add(this.txtDescuentoCredito);
            this.pnlCredito.Controls.Add(this.label37);
            this.pnlCredito.Controls.Add(this.label38);
            this.pnlCredito.Controls.Add(this.txtDiasCredito);
            this.pnlCredito.Controls.Add(this.label);
            this.pnlCredito.Controls.Add(this.txtLimiteDeCredito);
            this.pnlCredito.Controls.Add(this.label36);
            this.pnlCredito.Location = new System.Drawing.Point(8, 188);
            this.pnlCredito.Name = "pnlCredito";
            this.pnlCredito.Size = new System.Drawing.Size(210, 254);
            this.pnlCredito.TabIndex = 4;
            this.pnlCredito.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label36.Location = new System.Drawing.Point(6, 4);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(81, 11);
            this.label36.TabIndex = 0;
            this.label36.Text = "Límite de crédito:";
            // 
            // txtLimiteDeCredito
            // 
            this.txtLimiteDeCredito.Location = new System.Drawing.Point(6, 17);
            this.txtLimiteDeCredito.Name = "txtLimiteDeCredito";
            this.txtLimiteDeCredito.ReadOnly = true;
            this.txtLimiteDeCredito.Size = new System.Drawing.Size(150, 23);
            this.txtLimiteDeCredito.TabIndex = 1;
            this.txtLimiteDeCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label.Location = new System.Drawing.Point(6, 44);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(72, 11);
            this.label.TabIndex = 2;
            this.label.Text = "Días de crédito:";
            // 
            // txtDiasCredito
            // 
            this.txtDiasCredito.Location = new System.Drawing.Point(6, 57);
            this.txtDiasCredito.Name = "txtDiasCredito";
            this.txtDiasCredito.ReadOnly = true;
            this.txtDiasCredito.Size = new System.Drawing.Size(64, 23);
            this.txtDiasCredito.TabIndex = 3;
            this.txtDiasCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label38.Location = new System.Drawing.Point(74, 63);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(21, 11);
            this.label38.TabIndex = 4;
            this.label38.Text = "días";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label37.Location = new System.Drawing.Point(6, 84);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(98, 11);
            this.label37.TabIndex = 5;
            this.label37.Text = "Descuento por crédito:";
            // 
            // txtDescuentoCredito
            // 
            this.txtDescuentoCredito.Location = new System.Drawing.Point(6, 97);
            this.txtDescuentoCredito.Name = "txtDescuentoCredito";
            this.txtDescuentoCredito.ReadOnly = true;
            this.txtDescuentoCredito.Size = new System.Drawing.Size(64, 23);
            this.txtDescuentoCredito.TabIndex = 6;
            this.txtDescuentoCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label40.Location = new System.Drawing.Point(74, 103);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(8, 11);
            this.label40.TabIndex = 7;
            this.label40.Text = "%";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label41.Location = new System.Drawing.Point(6, 124);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(90, 11);
            this.label41.TabIndex = 8;
            this.label41.Text = "Días de pronto pago:";
            // 
            // txtDiasProntoPago
            // 
            this.txtDiasProntoPago.Location = new System.Drawing.Point(6, 137);
            this.txtDiasProntoPago.Name = "txtDiasProntoPago";
            this.txtDiasProntoPago.ReadOnly = true;
            this.txtDiasProntoPago.Size = new System.Drawing.Size(64, 23);
            this.txtDiasProntoPago.TabIndex = 9;
            this.txtDiasProntoPago.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label42.Location = new System.Drawing.Point(74, 143);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(21, 11);
            this.label42.TabIndex = 10;
            this.label42.Text = "días";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label43.Location = new System.Drawing.Point(6, 164);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(115, 11);
            this.label43.TabIndex = 11;
            this.label43.Text = "Descuento por pronto pago:";
            // 
            // txtDescuentoProntoPago
            // 
            this.txtDescuentoProntoPago.Location = new System.Drawing.Point(6, 177);
            this.txtDescuentoProntoPago.Name = "txtDescuentoProntoPago";
            this.txtDescuentoProntoPago.Size = new System.Drawing.Size(64, 23);
            this.txtDescuentoProntoPago.TabIndex = 12;
            this.txtDescuentoProntoPago.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label48.Location = new System.Drawing.Point(74, 183);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(8, 11);
            this.label48.TabIndex = 13;
            this.label48.Text = "%";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label49.Location = new System.Drawing.Point(6, 204);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(81, 11);
            this.label49.TabIndex = 14;
            this.label49.Text = "Interés moratorio:";
            // 
            // txtInteresMoratorio
            // 
            this.txtInteresMoratorio.Location = new System.Drawing.Point(6, 217);
            this.txtInteresMoratorio.Name = "txtInteresMoratorio";
            this.txtInteresMoratorio.ReadOnly = true;
            this.txtInteresMoratorio.Size = new System.Drawing.Size(64, 23);
            this.txtInteresMoratorio.TabIndex = 15;
            this.txtInteresMoratorio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label50.Location = new System.Drawing.Point(74, 223);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(8, 11);
            this.label50.TabIndex = 16;
            this.label50.Text = "%";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label35.Location = new System.Drawing.Point(236, 4);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(59, 11);
            this.label35.TabIndex = 5;
            this.label35.Text = "Tipo de venta";
            // 
            // cboTipoVenta
            // 
            this.cboTipoVenta.Enabled = false;
            this.cboTipoVenta.FormattingEnabled = true;
            this.cboTipoVenta.Location = new System.Drawing.Point(236, 17);
            this.cboTipoVenta.Name = "cboTipoVenta";
            this.cboTipoVenta.Size = new System.Drawing.Size(210, 24);
            this.cboTipoVenta.TabIndex = 6;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label39.Location = new System.Drawing.Point(236, 42);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(98, 11);
            this.label39.TabIndex = 7;
            this.label39.Text = "% de retención de IVA:";
            // 
            // txtPorcentajeRetencion
            // 
            this.txtPorcentajeRetencion.Location = new System.Drawing.Point(236, 55);
            this.txtPorcentajeRetencion.Name = "txtPorcentajeRetencion";
            this.txtPorcentajeRetencion.ReadOnly = true;
            this.txtPorcentajeRetencion.Size = new System.Drawing.Size(210, 23);
            this.txtPorcentajeRetencion.TabIndex = 8;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label51.Location = new System.Drawing.Point(236, 80);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(64, 11);
            this.label51.TabIndex = 9;
            this.label51.Text = "Forma de pago:";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.Enabled = false;
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(236, 93);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(210, 24);
            this.cboFormaPago.TabIndex = 10;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label52.Location = new System.Drawing.Point(236, 118);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(68, 11);
            this.label52.TabIndex = 11;
            this.label52.Text = "Método de pago:";
            // 
            // cboMetodoPago
            // 
            this.cboMetodoPago.Enabled = false;
            this.cboMetodoPago.FormattingEnabled = true;
            this.cboMetodoPago.Location = new System.Drawing.Point(236, 131);
            this.cboMetodoPago.Name = "cboMetodoPago";
            this.cboMetodoPago.Size = new System.Drawing.Size(210, 24);
            this.cboMetodoPago.TabIndex = 12;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label53.Location = new System.Drawing.Point(236, 156);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(111, 11);
            this.label53.TabIndex = 13;
            this.label53.Text = "Número de cuenta de pago:";
            // 
            // txtNumCtaPago
            // 
            this.txtNumCtaPago.Location = new System.Drawing.Point(236, 169);
            this.txtNumCtaPago.Name = "txtNumCtaPago";
            this.txtNumCtaPago.ReadOnly = true;
            this.txtNumCtaPago.Size = new System.Drawing.Size(210, 23);
            this.txtNumCtaPago.TabIndex = 14;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label54.Location = new System.Drawing.Point(236, 194);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(29, 11);
            this.label54.TabIndex = 15;
            this.label54.Text = "Banco:";
            // 
            // cboBanco
            // 
            this.cboBanco.Enabled = false;
            this.cboBanco.FormattingEnabled = true;
            this.cboBanco.Location = new System.Drawing.Point(236, 207);
            this.cboBanco.Name = "cboBanco";
            this.cboBanco.Size = new System.Drawing.Size(210, 24);
            this.cboBanco.TabIndex = 16;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label55.Location = new System.Drawing.Point(236, 232);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(55, 11);
            this.label55.TabIndex = 17;
            this.label55.Text = "Uso de CFDI:";
            // 
            // cboUsoCFDI
            // 
            this.cboUsoCFDI.Enabled = false;
            this.cboUsoCFDI.FormattingEnabled = true;
            this.cboUsoCFDI.Location = new System.Drawing.Point(236, 245);
            this.cboUsoCFDI.Name = "cboUsoCFDI";
            this.cboUsoCFDI.Size = new System.Drawing.Size(210, 24);
            this.cboUsoCFDI.TabIndex = 18;
            // 
            // chkAvisoDeFacturarVentas
            // 
            this.chkAvisoDeFacturarVentas.AutoSize = true;
            this.chkAvisoDeFacturarVentas.Enabled = false;
            this.chkAvisoDeFacturarVentas.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAvisoDeFacturarVentas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.chkAvisoDeFacturarVentas.Location = new System.Drawing.Point(236, 272);
            this.chkAvisoDeFacturarVentas.Name = "chkAvisoDeFacturarVentas";
            this.chkAvisoDeFacturarVentas.Size = new System.Drawing.Size(150, 15);
            this.chkAvisoDeFacturarVentas.TabIndex = 19;
            this.chkAvisoDeFacturarVentas.Text = "Avisar para facturar sus ventas";
            this.chkAvisoDeFacturarVentas.UseVisualStyleBackColor = true;
            // 
            // btnHistorialDeSaldoDeClientes
            // 
            this.btnHistorialDeSaldoDeClientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistorialDeSaldoDeClientes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistorialDeSaldoDeClientes.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnHistorialDeSaldoDeClientes.Location = new System.Drawing.Point(236, 310);
            this.btnHistorialDeSaldoDeClientes.Name = "btnHistorialDeSaldoDeClientes";
            this.btnHistorialDeSaldoDeClientes.Size = new System.Drawing.Size(210, 34);
            this.btnHistorialDeSaldoDeClientes.TabIndex = 20;
            this.btnHistorialDeSaldoDeClientes.Text = "Historial de saldos";
            this.btnHistorialDeSaldoDeClientes.UseVisualStyleBackColor = true;
            // 
            // btnNuevoPagoMasivo
            // 
            this.btnNuevoPagoMasivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevoPagoMasivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevoPagoMasivo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnNuevoPagoMasivo.Location = new System.Drawing.Point(236, 350);
            this.btnNuevoPagoMasivo.Name = "btnNuevoPagoMasivo";
            this.btnNuevoPagoMasivo.Size = new System.Drawing.Size(210, 34);
            this.btnNuevoPagoMasivo.TabIndex = 21;
            this.btnNuevoPagoMasivo.Text = "Nuevo pago masivo";
            this.btnNuevoPagoMasivo.UseVisualStyleBackColor = true;
            // 
            // pnlNotas
            // 
            this.pnlNotas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNotas.Controls.Add(this.txtNotas);
            this.pnlNotas.Controls.Add(this.label81);
            this.pnlNotas.Location = new System.Drawing.Point(196, 48);
            this.pnlNotas.Name = "pnlNotas";
            this.pnlNotas.Size = new System.Drawing.Size(456, 518);
            this.pnlNotas.TabIndex = 37;
            this.pnlNotas.Visible = false;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label81.Location = new System.Drawing.Point(8, 6);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(29, 11);
            this.label81.TabIndex = 0;
            this.label81.Text = "Notas:";
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new System.Drawing.Point(8, 20);
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.ReadOnly = true;
            this.txtNotas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotas.Size = new System.Drawing.Size(438, 488);
            this.txtNotas.TabIndex = 1;
            // 
            // pnlNotasEmergentes
            // 
            this.pnlNotasEmergentes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNotasEmergentes.Controls.Add(this.txtNotasEmergentes);
            this.pnlNotasEmergentes.Controls.Add(this.label57);
            this.pnlNotasEmergentes.Location = new System.Drawing.Point(196, 48);
            this.pnlNotasEmergentes.Name = "pnlNotasEmergentes";
            this.pnlNotasEmergentes.Size = new System.Drawing.Size(456, 518);
            this.pnlNotasEmergentes.TabIndex = 38;
            this.pnlNotasEmergentes.Visible = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label57.Location = new System.Drawing.Point(8, 6);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(77, 11);
            this.label57.TabIndex = 0;
            this.label57.Text = "Notas emergentes:";
            // 
            // txtNotasEmergentes
            // 
            this.txtNotasEmergentes.Location = new System.Drawing.Point(8, 20);
            this.txtNotasEmergentes.Multiline = true;
            this.txtNotasEmergentes.Name = "txtNotasEmergentes";
            this.txtNotasEmergentes.ReadOnly = true;
            this.txtNotasEmergentes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotasEmergentes.Size = new System.Drawing.Size(438, 488);
            this.txtNotasEmergentes.TabIndex = 1;
            // 
            // pnlFechas
            // 
            this.pnlFechas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFechas.Controls.Add(this.txtFechaUltimaVenta);
            this.pnlFechas.Controls.Add(this.label61);
            this.pnlFechas.Controls.Add(this.txtUsuarioBaja);
            this.pnlFechas.Controls.Add(this.txtFechaBaja);
            this.pnlFechas.Controls.Add(this.label60);
            this.pnlFechas.Controls.Add(this.txtUsuarioAlta);
            this.pnlFechas.Controls.Add(this.txtFechaAlta);
            this.pnlFechas.Controls.Add(this.label59);
            this.pnlFechas.Controls.Add(this.dtpExpira);
            this.pnlFechas.Controls.Add(this.chkExpira);
            this.pnlFechas.Controls.Add(this.dtpFechaInicio);
            this.pnlFechas.Controls.Add(this.label58);
            this.pnlFechas.Location = new System.Drawing.Point(196, 48);
            this.pnlFechas.Name = "pnlFechas";
            this.pnlFechas.Size = new System.Drawing.Size(456, 518);
            this.pnlFechas.TabIndex = 39;
            this.pnlFechas.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label58.Location = new System.Drawing.Point(8, 6);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(72, 11);
            this.label58.TabIndex = 0;
            this.label58.Text = "Fecha de inicio:";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Enabled = false;
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(8, 19);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(210, 23);
            this.dtpFechaInicio.TabIndex = 1;
            // 
            // chkExpira
            // 
            this.chkExpira.Location = new System.Drawing.Point(236, 0);
            this.chkExpira.Name = "chkExpira";
            this.chkExpira.Properties.Caption = "Expira:";
            this.chkExpira.ReadOnly = true;
            this.chkExpira.Size = new System.Drawing.Size(120, 19);
            this.chkExpira.TabIndex = 2;
            // 
            // dtpExpira
            // 
            this.dtpExpira.Enabled = false;
            this.dtpExpira.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpira.Location = new System.Drawing.Point(236, 19);
            this.dtpExpira.Name = "dtpExpira";
            this.dtpExpira.Size = new System.Drawing.Size(210, 23);
            this.dtpExpira.TabIndex = 3;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label59.Location = new System.Drawing.Point(8, 52);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(102, 11);
            this.label59.TabIndex = 4;
            this.label59.Text = "Alta (fecha / usuario):";
            // 
            // txtFechaAlta
            // 
            this.txtFechaAlta.Location = new System.Drawing.Point(8, 65);
            this.txtFechaAlta.Name = "txtFechaAlta";
            this.txtFechaAlta.ReadOnly = true;
            this.txtFechaAlta.Size = new System.Drawing.Size(150, 23);
            this.txtFechaAlta.TabIndex = 5;
            // 
            // txtUsuarioAlta
            // 
            this.txtUsuarioAlta.Location = new System.Drawing.Point(164, 65);
            this.txtUsuarioAlta.Name = "txtUsuarioAlta";
            this.txtUsuarioAlta.ReadOnly = true;
            this.txtUsuarioAlta.Size = new System.Drawing.Size(54, 23);
            this.txtUsuarioAlta.TabIndex = 6;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label60.Location = new System.Drawing.Point(8, 92);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(102, 11);
            this.label60.TabIndex = 7;
            this.label60.Text = "Baja (fecha / usuario):";
            // 
            // txtFechaBaja
            // 
            this.txtFechaBaja.Location = new System.Drawing.Point(8, 105);
            this.txtFechaBaja.Name = "txtFechaBaja";
            this.txtFechaBaja.ReadOnly = true;
            this.txtFechaBaja.Size = new System.Drawing.Size(150, 23);
            this.txtFechaBaja.TabIndex = 8;
            // 
            // txtUsuarioBaja
            // 
            this.txtUsuarioBaja.Location = new System.Drawing.Point(164, 105);
            this.txtUsuarioBaja.Name = "txtUsuarioBaja";
            this.txtUsuarioBaja.ReadOnly = true;
            this.txtUsuarioBaja.Size = new System.Drawing.Size(54, 23);
            this.txtUsuarioBaja.TabIndex = 9;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label61.Location = new System.Drawing.Point(8, 132);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(81, 11);
            this.label61.TabIndex = 10;
            this.label61.Text = "Fecha última venta";
            // 
            // txtFechaUltimaVenta
            // 
            this.txtFechaUltimaVenta.Location = new System.Drawing.Point(8, 145);
            this.txtFechaUltimaVenta.Name = "txtFechaUltimaVenta";
            this.txtFechaUltimaVenta.ReadOnly = true;
            this.txtFechaUltimaVenta.Size = new System.Drawing.Size(150, 23);
            this.txtFechaUltimaVenta.TabIndex = 11;
            // 
            // pnlArticulos
            // 
            this.pnlArticulos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlArticulos.Controls.Add(this.btnImprimirLista);
            this.pnlArticulos.Controls.Add(this.btnQuitarArticulo);
            this.pnlArticulos.Controls.Add(this.btnAgregarArticulo);
            this.pnlArticulos.Controls.Add(this.gvArticulos);
            this.pnlArticulos.Location = new System.Drawing.Point(196, 48);
            this.pnlArticulos.Name = "pnlArticulos";
            this.pnlArticulos.Size = new System.Drawing.Size(456, 518);
            this.pnlArticulos.TabIndex = 40;
            this.pnlArticulos.Visible = false;
            // 
            // gvArticulos
            // 
            this.gvArticulos.Location = new System.Drawing.Point(8, 8);
            this.gvArticulos.MainView = this.gridView1;
            this.gvArticulos.Name = "gvArticulos";
            this.gvArticulos.Size = new System.Drawing.Size(438, 460);
            this.gvArticulos.TabIndex = 0;
            this.gvArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gvArticulos;
            this.gridView1.Name = "gridView1";
            // 
            // btnAgregarArticulo
            // 
            this.btnAgregarArticulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarArticulo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarArticulo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnAgregarArticulo.Location = new System.Drawing.Point(8, 474);
            this.btnAgregarArticulo.Name = "btnAgregarArticulo";
            this.btnAgregarArticulo.Size = new System.Drawing.Size(142, 34);
            this.btnAgregarArticulo.TabIndex = 1;
            this.btnAgregarArticulo.Text = "Agregar artículo";
            this.btnAgregarArticulo.UseVisualStyleBackColor = true;
            // 
            // btnQuitarArticulo
            // 
            this.btnQuitarArticulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuitarArticulo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarArticulo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnQuitarArticulo.Location = new System.Drawing.Point(156, 474);
            this.btnQuitarArticulo.Name = "btnQuitarArticulo";
            this.btnQuitarArticulo.Size = new System.Drawing.Size(142, 34);
            this.btnQuitarArticulo.TabIndex = 2;
            this.btnQuitarArticulo.Text = "Quitar artículo";
            this.btnQuitarArticulo.UseVisualStyleBackColor = true;
            // 
            // btnImprimirLista
            // 
            this.btnImprimirLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimirLista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirLista.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnImprimirLista.Location = new System.Drawing.Point(304, 474);
            this.btnImprimirLista.Name = "btnImprimirLista";
            this.btnImprimirLista.Size = new System.Drawing.Size(142, 34);
            this.btnImprimirLista.TabIndex = 3;
            this.btnImprimirLista.Text = "Imprimir lista";
            this.btnImprimirLista.UseVisualStyleBackColor = true;
            // 
            // pnlArchivos
            // 
            this.pnlArchivos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlArchivos.Controls.Add(this.btnEstablecerComoImagenPrincipal);
            this.pnlArchivos.Controls.Add(this.btnExplorarDirecctorio);
            this.pnlArchivos.Controls.Add(this.btnAbrirArchivo);
            this.pnlArchivos.Controls.Add(this.btnEliminarArchivo);
            this.pnlArchivos.Controls.Add(this.btnAgregarArchivo);
            this.pnlArchivos.Controls.Add(this.ptbArchivo);
            this.pnlArchivos.Controls.Add(this.gvArchivos);
            this.pnlArchivos.Location = new System.Drawing.Point(196, 48);
            this.pnlArchivos.Name = "pnlArchivos";
            this.pnlArchivos.Size = new System.Drawing.Size(456, 518);
            this.pnlArchivos.TabIndex = 41;
            this.pnlArchivos.Visible = false;
            // 
            // gvArchivos
            // 
            this.gvArchivos.Location = new System.Drawing.Point(8, 8);
            this.gvArchivos.MainView = this.gridView2;
            this.gvArchivos.Name = "gvArchivos";
            this.gvArchivos.Size = new System.Drawing.Size(250, 500);
            this.gvArchivos.TabIndex = 0;
            this.gvArchivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView2.GridControl = this.gvArchivos;
            this.gridView2.Name = "gridView2";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Id";
            this.gridColumn1.FieldName = "id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nombre";
            this.gridColumn2.FieldName = "nombre";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Ruta";
            this.gridColumn3.FieldName = "ruta";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // ptbArchivo
            // 
            this.ptbArchivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbArchivo.Location = new System.Drawing.Point(266, 8);
            this.ptbArchivo.Name = "ptbArchivo";
            this.ptbArchivo.Size = new System.Drawing.Size(180, 180);
            this.ptbArchivo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbArchivo.TabIndex = 1;
            this.ptbArchivo.TabStop = false;
            // 
            // btnAgregarArchivo
            // 
            this.btnAgregarArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarArchivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarArchivo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnAgregarArchivo.Location = new System.Drawing.Point(266, 196);
            this.btnAgregarArchivo.Name = "btnAgregarArchivo";
            this.btnAgregarArchivo.Size = new System.Drawing.Size(180, 34);
            this.btnAgregarArchivo.TabIndex = 2;
            this.btnAgregarArchivo.Text = "Agregar archivo";
            this.btnAgregarArchivo.UseVisualStyleBackColor = true;
            this.btnAgregarArchivo.Click += new System.EventHandler(this.btnAgregarArchivo_Click);
            // 
            // btnEliminarArchivo
            // 
            this.btnEliminarArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminarArchivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarArchivo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnEliminarArchivo.Location = new System.Drawing.Point(266, 236);
            this.btnEliminarArchivo.Name = "btnEliminarArchivo";
            this.btnEliminarArchivo.Size = new System.Drawing.Size(180, 34);
            this.btnEliminarArchivo.TabIndex = 3;
            this.btnEliminarArchivo.Text = "Eliminar archivo";
            this.btnEliminarArchivo.UseVisualStyleBackColor = true;
            // 
            // btnAbrirArchivo
            // 
            this.btnAbrirArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbrirArchivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbrirArchivo.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnAbrirArchivo.Location = new System.Drawing.Point(266, 276);
            this.btnAbrirArchivo.Name = "btnAbrirArchivo";
            this.btnAbrirArchivo.Size = new System.Drawing.Size(180, 34);
            this.btnAbrirArchivo.TabIndex = 4;
            this.btnAbrirArchivo.Text = "Abrir archivo";
            this.btnAbrirArchivo.UseVisualStyleBackColor = true;
            // 
            // btnExplorarDirecctorio
            // 
            this.btnExplorarDirecctorio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplorarDirecctorio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExplorarDirecctorio.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnExplorarDirecctorio.Location = new System.Drawing.Point(266, 316);
            this.btnExplorarDirecctorio.Name = "btnExplorarDirecctorio";
            this.btnExplorarDirecctorio.Size = new System.Drawing.Size(180, 34);
            this.btnExplorarDirecctorio.TabIndex = 5;
            this.btnExplorarDirecctorio.Text = "Explorar directorio";
            this.btnExplorarDirecctorio.UseVisualStyleBackColor = true;
            // 
            // btnEstablecerComoImagenPrincipal
            // 
            this.btnEstablecerComoImagenPrincipal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEstablecerComoImagenPrincipal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstablecerComoImagenPrincipal.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnEstablecerComoImagenPrincipal.Location = new System.Drawing.Point(266, 356);
            this.btnEstablecerComoImagenPrincipal.Name = "btnEstablecerComoImagenPrincipal";
            this.btnEstablecerComoImagenPrincipal.Size = new System.Drawing.Size(180, 44);
            this.btnEstablecerComoImagenPrincipal.TabIndex = 6;
            this.btnEstablecerComoImagenPrincipal.Text = "Establecer como imagen principal";
            this.btnEstablecerComoImagenPrincipal.UseVisualStyleBackColor = true;
            // 
            // pnlContactos
            // 
            this.pnlContactos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContactos.Controls.Add(this.btnImprimirCredencial);
            this.pnlContactos.Controls.Add(this.btnCambiarStatus);
            this.pnlContactos.Controls.Add(this.btnEliminarContacto);
            this.pnlContactos.Controls.Add(this.btnAgregarContacto);
            this.pnlContactos.Controls.Add(this.gvContatos);
            this.pnlContactos.Controls.Add(this.label62);
            this.pnlContactos.Location = new System.Drawing.Point(196, 48);
            this.pnlContactos.Name = "pnlContactos";
            this.pnlContactos.Size = new System.Drawing.Size(456, 518);
            this.pnlContactos.TabIndex = 42;
            this.pnlContactos.Visible = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label62.Location = new System.Drawing.Point(8, 6);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(42, 11);
            this.label62.TabIndex = 0;
            this.label62.Text = "Contactos";
            // 
            // gvContatos
            // 
            this.gvContatos.Location = new System.Drawing.Point(8, 20);
            this.gvContatos.MainView = this.gridView3;
            this.gvContatos.Name = "gvContatos";
            this.gvContatos.Size = new System.Drawing.Size(438, 448);
            this.gvContatos.TabIndex = 1;
            this.gvContatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView3.GridControl = this.gvContatos;
            this.gridView3.Name = "gridView3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Id";
            this.gridColumn4.FieldName = "id";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Nombre";
            this.gridColumn5.FieldName = "nombre";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Teléfono";
            this.gridColumn6.FieldName = "numTel1";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // btnAgregarContacto
            // 
            this.btnAgregarContacto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarContacto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarContacto.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnAgregarContacto.Location = new System.Drawing.Point(8, 474);
            this.btnAgregarContacto.Name = "btnAgregarContacto";
            this.btnAgregarContacto.Size = new System.Drawing.Size(108, 34);
            this.btnAgregarContacto.TabIndex = 2;
            this.btnAgregarContacto.Text = "Agregar contacto";
            this.btnAgregarContacto.UseVisualStyleBackColor = true;
            this.btnAgregarContacto.Click += new System.EventHandler(this.btnAgregarContacto_Click);
            // 
            // btnEliminarContacto
            // 
            this.btnEliminarContacto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminarContacto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarContacto.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnEliminarContacto.Location = new System.Drawing.Point(118, 474);
            this.btnEliminarContacto.Name = "btnEliminarContacto";
            this.btnEliminarContacto.Size = new System.Drawing.Size(108, 34);
            this.btnEliminarContacto.TabIndex = 3;
            this.btnEliminarContacto.Text = "Eliminar contacto";
            this.btnEliminarContacto.UseVisualStyleBackColor = true;
            // 
            // btnCambiarStatus
            // 
            this.btnCambiarStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiarStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiarStatus.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnCambiarStatus.Location = new System.Drawing.Point(228, 474);
            this.btnCambiarStatus.Name = "btnCambiarStatus";
            this.btnCambiarStatus.Size = new System.Drawing.Size(108, 34);
            this.btnCambiarStatus.TabIndex = 4;
            this.btnCambiarStatus.Text = "Cambiar status";
            this.btnCambiarStatus.UseVisualStyleBackColor = true;
            // 
            // btnImprimirCredencial
            // 
            this.btnImprimirCredencial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimirCredencial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirCredencial.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnImprimirCredencial.Location = new System.Drawing.Point(338, 474);
            this.btnImprimirCredencial.Name = "btnImprimirCredencial";
            this.btnImprimirCredencial.Size = new System.Drawing.Size(108, 34);
            this.btnImprimirCredencial.TabIndex = 5;
            this.btnImprimirCredencial.Text = "Imprimir credencial";
            this.btnImprimirCredencial.UseVisualStyleBackColor = true;
            // 
            // pnlComandos
            // 
            this.pnlComandos.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.pnlComandos.Controls.Add(this.btnCerrarCliente);
            this.pnlComandos.Controls.Add(this.btnRefrescarCliente);
            this.pnlComandos.Controls.Add(this.btnImprimirCliente);
            this.pnlComandos.Controls.Add(this.btnBusquedaAvanzadaCliente);
            this.pnlComandos.Controls.Add(this.btnBuscarCliente);
            this.pnlComandos.Controls.Add(this.btnEliminarCliente);
            this.pnlComandos.Controls.Add(this.btnModificarCliente);
            this.pnlComandos.Controls.Add(this.btnNuevoCliente);
            this.pnlComandos.Location = new System.Drawing.Point(655, 0);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new System.Drawing.Size(145, 570);
            this.pnlComandos.TabIndex = 43;
            // 
            // btnNuevoCliente
            // 
            this.btnNuevoCliente.FlatAppearance.BorderSize = 0;
            this.btnNuevoCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnNuevoCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevoCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevoCliente.ForeColor = System.Drawing.Color.White;
            this.btnNuevoCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.Location = new System.Drawing.Point(10, 10);
            this.btnNuevoCliente.Name = "btnNuevoCliente";
            this.btnNuevoCliente.Size = new System.Drawing.Size(125, 50);
            this.btnNuevoCliente.TabIndex = 0;
            this.btnNuevoCliente.Text = "Nuevo";
            this.btnNuevoCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevoCliente.UseVisualStyleBackColor = true;
            this.btnNuevoCliente.Click += new System.EventHandler(this.btnNuevoCliente_Click);
            // 
            // btnModificarCliente
            // 
            this.btnModificarCliente.FlatAppearance.BorderSize = 0;
            this.btnModificarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnModificarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModificarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModificarCliente.ForeColor = System.Drawing.Color.White;
            this.btnModificarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModificarCliente.Location = new System.Drawing.Point(10, 62);
            this.btnModificarCliente.Name = "btnModificarCliente";
            this.btnModificarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnModificarCliente.TabIndex = 1;
            this.btnModificarCliente.Text = "Modificar";
            this.btnModificarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModificarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModificarCliente.UseVisualStyleBackColor = true;
            this.btnModificarCliente.Click += new System.EventHandler(this.btnModificarCliente_Click);
            // 
            // btnEliminarCliente
            // 
            this.btnEliminarCliente.FlatAppearance.BorderSize = 0;
            this.btnEliminarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnEliminarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarCliente.ForeColor = System.Drawing.Color.White;
            this.btnEliminarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEliminarCliente.Location = new System.Drawing.Point(10, 114);
            this.btnEliminarCliente.Name = "btnEliminarCliente";
            this.btnEliminarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnEliminarCliente.TabIndex = 2;
            this.btnEliminarCliente.Text = "Eliminar";
            this.btnEliminarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEliminarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEliminarCliente.UseVisualStyleBackColor = true;
            this.btnEliminarCliente.Click += new System.EventHandler(this.btnEliminarCliente_Click);
            // 
            // btnBuscarCliente
            // 
            this.btnBuscarCliente.FlatAppearance.BorderSize = 0;
            this.btnBuscarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnBuscarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscarCliente.ForeColor = System.Drawing.Color.White;
            this.btnBuscarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarCliente.Location = new System.Drawing.Point(10, 166);
            this.btnBuscarCliente.Name = "btnBuscarCliente";
            this.btnBuscarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnBuscarCliente.TabIndex = 3;
            this.btnBuscarCliente.Text = "Buscar";
            this.btnBuscarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBuscarCliente.UseVisualStyleBackColor = true;
            // 
            // btnBusquedaAvanzadaCliente
            // 
            this.btnBusquedaAvanzadaCliente.FlatAppearance.BorderSize = 0;
            this.btnBusquedaAvanzadaCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnBusquedaAvanzadaCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBusquedaAvanzadaCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBusquedaAvanzadaCliente.ForeColor = System.Drawing.Color.White;
            this.btnBusquedaAvanzadaCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvanzadaCliente.Location = new System.Drawing.Point(10, 218);
            this.btnBusquedaAvanzadaCliente.Name = "btnBusquedaAvanzadaCliente";
            this.btnBusquedaAvanzadaCliente.Size = new System.Drawing.Size(125, 50);
            this.btnBusquedaAvanzadaCliente.TabIndex = 4;
            this.btnBusquedaAvanzadaCliente.Text = "Búsqueda avanzada";
            this.btnBusquedaAvanzadaCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvanzadaCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBusquedaAvanzadaCliente.UseVisualStyleBackColor = true;
            // 
            // btnImprimirCliente
            // 
            this.btnImprimirCliente.FlatAppearance.BorderSize = 0;
            this.btnImprimirCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnImprimirCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimirCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirCliente.ForeColor = System.Drawing.Color.White;
            this.btnImprimirCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimirCliente.Location = new System.Drawing.Point(10, 270);
            this.btnImprimirCliente.Name = "btnImprimirCliente";
            this.btnImprimirCliente.Size = new System.Drawing.Size(125, 50);
            this.btnImprimirCliente.TabIndex = 5;
            this.btnImprimirCliente.Text = "Imprimir cliente";
            this.btnImprimirCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimirCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnImprimirCliente.UseVisualStyleBackColor = true;
            // 
            // btnRefrescarCliente
            // 
            this.btnRefrescarCliente.FlatAppearance.BorderSize = 0;
            this.btnRefrescarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnRefrescarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefrescarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefrescarCliente.ForeColor = System.Drawing.Color.White;
            this.btnRefrescarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefrescarCliente.Location = new System.Drawing.Point(10, 322);
            this.btnRefrescarCliente.Name = "btnRefrescarCliente";
            this.btnRefrescarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnRefrescarCliente.TabIndex = 6;
            this.btnRefrescarCliente.Text = "Refrescar";
            this.btnRefrescarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefrescarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnRefrescarCliente.UseVisualStyleBackColor = true;
            this.btnRefrescarCliente.Click += new System.EventHandler(this.btnRefrescarCliente_Click);
            // 
            // btnCerrarCliente
            // 
            this.btnCerrarCliente.FlatAppearance.BorderSize = 0;
            this.btnCerrarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnCerrarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarCliente.ForeColor = System.Drawing.Color.White;
            this.btnCerrarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrarCliente.Location = new System.Drawing.Point(10, 510);
            this.btnCerrarCliente.Name = "btnCerrarCliente";
            this.btnCerrarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnCerrarCliente.TabIndex = 7;
            this.btnCerrarCliente.Text = "Cerrar";
            this.btnCerrarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrarCliente.UseVisualStyleBackColor = true;
            this.btnCerrarCliente.Click += new System.EventHandler(this.btnCerrarCliente_Click);
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.pnlEdicion.Controls.Add(this.lblBitacora);
            this.pnlEdicion.Controls.Add(this.btnTeclado);
            this.pnlEdicion.Controls.Add(this.btnCargarPredeterminado);
            this.pnlEdicion.Controls.Add(this.btnCancelarCliente);
            this.pnlEdicion.Controls.Add(this.btnGuardarCliente);
            this.pnlEdicion.Controls.Add(this.label11);
            this.pnlEdicion.Location = new System.Drawing.Point(655, 0);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(145, 570);
            this.pnlEdicion.TabIndex = 44;
            this.pnlEdicion.Visible = false;
            this.pnlEdicion.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEdicion_Paint);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(10, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 11);
            this.label11.TabIndex = 0;
            this.label11.Text = "Edición";
            // 
            // btnGuardarCliente
            // 
            this.btnGuardarCliente.FlatAppearance.BorderSize = 0;
            this.btnGuardarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnGuardarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarCliente.ForeColor = System.Drawing.Color.White;
            this.btnGuardarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarCliente.Location = new System.Drawing.Point(10, 40);
            this.btnGuardarCliente.Name = "btnGuardarCliente";
            this.btnGuardarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnGuardarCliente.TabIndex = 1;
            this.btnGuardarCliente.Text = "Guardar";
            this.btnGuardarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGuardarCliente.UseVisualStyleBackColor = true;
            this.btnGuardarCliente.Click += new System.EventHandler(this.btnGuardarCliente_Click);
            // 
            // btnCancelarCliente
            // 
            this.btnCancelarCliente.FlatAppearance.BorderSize = 0;
            this.btnCancelarCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnCancelarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarCliente.ForeColor = System.Drawing.Color.White;
            this.btnCancelarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelarCliente.Location = new System.Drawing.Point(10, 92);
            this.btnCancelarCliente.Name = "btnCancelarCliente";
            this.btnCancelarCliente.Size = new System.Drawing.Size(125, 50);
            this.btnCancelarCliente.TabIndex = 2;
            this.btnCancelarCliente.Text = "Cancelar";
            this.btnCancelarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelarCliente.UseVisualStyleBackColor = true;
            this.btnCancelarCliente.Click += new System.EventHandler(this.btnCancelarCliente_Click);
            // 
            // btnCargarPredeterminado
            // 
            this.btnCargarPredeterminado.FlatAppearance.BorderSize = 0;
            this.btnCargarPredeterminado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnCargarPredeterminado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCargarPredeterminado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCargarPredeterminado.ForeColor = System.Drawing.Color.White;
            this.btnCargarPredeterminado.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCargarPredeterminado.Location = new System.Drawing.Point(10, 144);
            this.btnCargarPredeterminado.Name = "btnCargarPredeterminado";
            this.btnCargarPredeterminado.Size = new System.Drawing.Size(125, 50);
            this.btnCargarPredeterminado.TabIndex = 3;
            this.btnCargarPredeterminado.Text = "Cargar predeterminado";
            this.btnCargarPredeterminado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCargarPredeterminado.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCargarPredeterminado.UseVisualStyleBackColor = true;
            this.btnCargarPredeterminado.Click += new System.EventHandler(this.btnCargarPredeterminado_Click);
            // 
            // btnTeclado
            // 
            this.btnTeclado.FlatAppearance.BorderSize = 0;
            this.btnTeclado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnTeclado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeclado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTeclado.ForeColor = System.Drawing.Color.White;
            this.btnTeclado.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTeclado.Location = new System.Drawing.Point(10, 196);
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new System.Drawing.Size(125, 50);
            this.btnTeclado.TabIndex = 4;
            this.btnTeclado.Text = "Teclado";
            this.btnTeclado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTeclado.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTeclado.UseVisualStyleBackColor = true;
            this.btnTeclado.Click += new System.EventHandler(this.btnTeclado_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.White;
            this.lblBitacora.Location = new System.Drawing.Point(6, 480);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(133, 80);
            this.lblBitacora.TabIndex = 5;
            this.lblBitacora.Text = "";
            // 
            // frmEdClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.pnlComandos);
            this.Controls.Add(this.pnlContactos);
            this.Controls.Add(this.pnlArchivos);
            this.Controls.Add(this.pnlArticulos);
            this.Controls.Add(this.pnlFechas);
            this.Controls.Add(this.pnlNotasEmergentes);
            this.Controls.Add(this.pnlNotas);
            this.Controls.Add(this.pnlSaldo);
            this.Controls.Add(this.pnlDireccion);
            this.Controls.Add(this.btnArchivos);
            this.Controls.Add(this.btnArticulos);
            this.Controls.Add(this.btnNotasEmergentes);
            this.Controls.Add(this.btnNotas);
            this.Controls.Add(this.btnFechas);
            this.Controls.Add(this.btnSaldo);
            this.Controls.Add(this.btnContactos);
            this.Controls.Add(this.btnDireccion);
            this.Controls.Add(this.btnConsultarFacturas);
            this.Controls.Add(this.btnConsultarCotizaciones);
            this.Controls.Add(this.btnConsultarVentas);
            this.Controls.Add(this.btnGraficaVentas);
            this.Controls.Add(this.btnConsultarArticulos);
            this.Controls.Add(this.btnImprimirCalendario);
            this.Controls.Add(this.btnComplementos);
            this.Controls.Add(this.btnHistorialDeSaldos);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtGiroComercial);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboCatalogo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbeUsuarioResponsable);
            this.Controls.Add(this.cboUsuarioResponsable);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtReferenciaNIT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRFC);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNombreCorto);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNombreCliente);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtIdCliente);
            this.Controls.Add(this.lblIdEmpleado);
            this.Controls.Add(this.pnlModuloDeClientes);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clientes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImprimirCliente_FormClosing);
            this.Load += new System.EventHandler(this.frmImprimirCliente_Load);
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            this.pnlComandos.ResumeLayout(false);
            this.pnlComandos.PerformLayout();
            this.pnlContactos.ResumeLayout(false);
            this.pnlContactos.PerformLayout();
            this.pnlArchivos.ResumeLayout(false);
            this.pnlArchivos.PerformLayout();
            this.pnlArticulos.ResumeLayout(false);
            this.pnlArticulos.PerformLayout();
            this.pnlFechas.ResumeLayout(false);
            this.pnlFechas.PerformLayout();
            this.pnlNotasEmergentes.ResumeLayout(false);
            this.pnlNotasEmergentes.PerformLayout();
            this.pnlNotas.ResumeLayout(false);
            this.pnlNotas.PerformLayout();
            this.pnlCredito.ResumeLayout(false);
            this.pnlCredito.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlSaldo.ResumeLayout(false);
            this.pnlSaldo.PerformLayout();
            this.pnlDireccion.ResumeLayout(false);
            this.pnlDireccion.PerformLayout();
            this.pnlModuloDeClientes.ResumeLayout(false);
            this.pnlModuloDeClientes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArchivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

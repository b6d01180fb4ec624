namespace MelneMex
{
    public partial class FrmPricipal
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.txtTelefonoConfirmar = new System.Windows.Forms.TextBox();
            this.btnRealizarRecarga = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.pnlHazRecarga = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMontoRecarga = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlResultado = new System.Windows.Forms.Panel();
            this.lblSatisfactorio = new System.Windows.Forms.Label();
            this.btnReverso = new System.Windows.Forms.Button();
            this.lblAutorizacion = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnContinuar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.lblTituloResultado = new System.Windows.Forms.Label();
            this.pnlEncabezado = new System.Windows.Forms.Panel();
            this.lblFolioCaja = new System.Windows.Forms.Label();
            this.lblFTransaccion = new System.Windows.Forms.Label();
            this.lblMsgOperadora = new System.Windows.Forms.Label();
            this.lblOperadora = new System.Windows.Forms.Label();
            this.imgOperadora = new System.Windows.Forms.PictureBox();
            this.btnRegresarOperadoras = new System.Windows.Forms.Button();
            this.pnlNavegacion = new System.Windows.Forms.Panel();
            this.btnSiguiente = new System.Windows.Forms.Button();
            this.btnAtras = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlConfiguraciones = new System.Windows.Forms.Panel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpTienda = new System.Windows.Forms.TabPage();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTienda = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tpRecargas = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpTelcel = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cboProveedorTelcel = new System.Windows.Forms.ComboBox();
            this.txtContraTelcel = new System.Windows.Forms.TextBox();
            this.txtUsuarioTelcel = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkDividirTelcel = new System.Windows.Forms.CheckBox();
            this.cboProveedor = new System.Windows.Forms.ComboBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtContra = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tpServicios = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbProveedorServicios = new System.Windows.Forms.ComboBox();
            this.txtContrasenaServicios = new System.Windows.Forms.TextBox();
            this.txtUsuarioServicios = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tpDispositivos = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboCodigoCajon = new System.Windows.Forms.ComboBox();
            this.chkAbrirCajon = new System.Windows.Forms.CheckBox();
            this.lnkPredeterminado = new System.Windows.Forms.LinkLabel();
            this.btnTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboImpresoras = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tpOtros = new System.Windows.Forms.TabPage();
            this.btnActualizarCatalogos = new System.Windows.Forms.Button();
            this.chkCredencial = new System.Windows.Forms.CheckBox();
            this.chkCerrarRecargar = new System.Windows.Forms.CheckBox();
            this.pnlBitacora = new System.Windows.Forms.Panel();
            this.cboTipoTransaccion = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtFolioInt = new System.Windows.Forms.TextBox();
            this.btnTransaccion = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.cboProvBitacora = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblTotalMontoFallido = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpA = new System.Windows.Forms.DateTimePicker();
            this.dtpDe = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.cboExito = new System.Windows.Forms.ComboBox();
            this.lblTotalMontoExito = new System.Windows.Forms.Label();
            this.btnConsultar_Bitacora = new System.Windows.Forms.Button();
            this.LblTotalRegistros = new System.Windows.Forms.Label();
            this.LvRegistros = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colAlta = new System.Windows.Forms.ColumnHeader();
            this.colTelefono = new System.Windows.Forms.ColumnHeader();
            this.colMonto = new System.Windows.Forms.ColumnHeader();
            this.colOperadora = new System.Windows.Forms.ColumnHeader();
            this.colExito = new System.Windows.Forms.ColumnHeader();
            this.colMensaje = new System.Windows.Forms.ColumnHeader();
            this.colFolio = new System.Windows.Forms.ColumnHeader();
            this.colAutorizacion = new System.Windows.Forms.ColumnHeader();
            this.colURecarga = new System.Windows.Forms.ColumnHeader();
            this.colUAlta = new System.Windows.Forms.ColumnHeader();
            this.colFolioInterno = new System.Windows.Forms.ColumnHeader();
            this.colProveedor = new System.Windows.Forms.ColumnHeader();
            this.colFTransaccion = new System.Windows.Forms.ColumnHeader();
            this.colTipoTransaccion = new System.Windows.Forms.ColumnHeader();
            this.colReferenciaServicio = new System.Windows.Forms.ColumnHeader();
            this.btnSaldoBitacora = new System.Windows.Forms.Button();
            this.btnConciliacion = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnImprimirBitacora = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlAcerca = new System.Windows.Forms.Panel();
            this.btnContinuarAcerca = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.lblNombreDistribuidor = new System.Windows.Forms.Label();
            this.lblInfoDistribuidor = new System.Windows.Forms.Label();
            this.lblConexion = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtLicencia = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlServicio = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.txtReferenciaServicio = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btnAplicarServicio = new System.Windows.Forms.Button();
            this.txtMonto2Servicio = new System.Windows.Forms.TextBox();
            this.txtMontoServicio = new System.Windows.Forms.TextBox();
            this.pnlNotaPie = new System.Windows.Forms.Panel();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.btnTeclado = new System.Windows.Forms.Button();
            this.btnMenuRecargas = new System.Windows.Forms.Button();
            this.btnMenuServicios = new System.Windows.Forms.Button();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnMenuSaldo = new System.Windows.Forms.Button();
            this.btnMenuAcercaDe = new System.Windows.Forms.Button();
            this.btnMenuCerrarSesion = new System.Windows.Forms.Button();
            this.btnMenuConfiguraciones = new System.Windows.Forms.Button();
            this.btnMenuBitacora = new System.Windows.Forms.Button();
            this.pnlLogIn = new System.Windows.Forms.Panel();
            this.btnIniciarAcercade = new System.Windows.Forms.Button();
            this.btnCerrarSistema = new System.Windows.Forms.Button();
            this.btnIniciarSesion = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlHazRecarga.SuspendLayout();
            this.pnlResultado.SuspendLayout();
            this.pnlEncabezado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOperadora)).BeginInit();
            this.pnlNavegacion.SuspendLayout();
            this.pnlConfiguraciones.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpTienda.SuspendLayout();
            this.tpRecargas.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpTelcel.SuspendLayout();
            this.tpServicios.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tpDispositivos.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tpOtros.SuspendLayout();
            this.pnlBitacora.SuspendLayout();
            this.pnlAcerca.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlServicio.SuspendLayout();
            this.pnlNotaPie.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.pnlLogIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtTelefono.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.txtTelefono.Location = new System.Drawing.Point(26, 93);
            this.txtTelefono.MaxLength = 15;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(354, 64);
            this.txtTelefono.TabIndex = 2;
            this.txtTelefono.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTelefono.Enter += new System.EventHandler(this.txtTelefono_Enter);
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.txtTelefono.Leave += new System.EventHandler(this.txtTelefono_Leave);
            // 
            // txtTelefonoConfirmar
            // 
            this.txtTelefonoConfirmar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtTelefonoConfirmar.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.txtTelefonoConfirmar.Location = new System.Drawing.Point(26, 184);
            this.txtTelefonoConfirmar.Name = "txtTelefonoConfirmar";
            this.txtTelefonoConfirmar.Size = new System.Drawing.Size(354, 64);
            this.txtTelefonoConfirmar.TabIndex = 3;
            this.txtTelefonoConfirmar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTelefonoConfirmar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonoConfirmar_KeyPress);
            this.txtTelefonoConfirmar.Leave += new System.EventHandler(this.txtTelefonoConfirmar_Leave);
            // 
            // btnRealizarRecarga
            // 
            this.btnRealizarRecarga.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRealizarRecarga.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.btnRealizarRecarga.ForeColor = System.Drawing.Color.White;
            this.btnRealizarRecarga.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRealizarRecarga.Location = new System.Drawing.Point(25, 257);
            this.btnRealizarRecarga.Name = "btnRealizarRecarga";
            this.btnRealizarRecarga.Size = new System.Drawing.Size(355, 53);
            this.btnRealizarRecarga.TabIndex = 4;
            this.btnRealizarRecarga.Tag = "";
            this.btnRealizarRecarga.Text = "&Recargar";
            this.btnRealizarRecarga.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnRealizarRecarga.UseVisualStyleBackColor = false;
            this.btnRealizarRecarga.Click += new System.EventHandler(this.btnRealizarRecarga_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pnlBtns
            // 
            this.pnlBtns.Location = new System.Drawing.Point(867, 160);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Size = new System.Drawing.Size(330, 314);
            this.pnlBtns.TabIndex = 5;
            // 
            // pnlHazRecarga
            // 
            this.pnlHazRecarga.Controls.Add(this.label2);
            this.pnlHazRecarga.Controls.Add(this.btnRealizarRecarga);
            this.pnlHazRecarga.Controls.Add(this.txtTelefonoConfirmar);
            this.pnlHazRecarga.Controls.Add(this.txtTelefono);
            this.pnlHazRecarga.Controls.Add(this.lblMontoRecarga);
            this.pnlHazRecarga.Controls.Add(this.label4);
            this.pnlHazRecarga.Controls.Add(this.label3);
            this.pnlHazRecarga.Location = new System.Drawing.Point(1242, 327);
            this.pnlHazRecarga.Name = "pnlHazRecarga";
            this.pnlHazRecarga.Size = new System.Drawing.Size(407, 314);
            this.pnlHazRecarga.TabIndex = 7;
            this.pnlHazRecarga.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(33, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Monto:";
            // 
            // lblMontoRecarga
            // 
            this.lblMontoRecarga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMontoRecarga.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.lblMontoRecarga.Location = new System.Drawing.Point(26, 6);
            this.lblMontoRecarga.Name = "lblMontoRecarga";
            this.lblMontoRecarga.Size = new System.Drawing.Size(354, 59);
            this.lblMontoRecarga.TabIndex = 6;
            this.lblMontoRecarga.Text = "label1";
            this.lblMontoRecarga.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(23, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Confirmar Teléfono:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(23, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Teléfono:";
            // 
            // pnlResultado
            // 
            this.pnlResultado.Controls.Add(this.lblSatisfactorio);
            this.pnlResultado.Controls.Add(this.btnReverso);
            this.pnlResultado.Controls.Add(this.lblAutorizacion);
            this.pnlResultado.Controls.Add(this.lblFolio);
            this.pnlResultado.Controls.Add(this.lblMensaje);
            this.pnlResultado.Controls.Add(this.btnContinuar);
            this.pnlResultado.Controls.Add(this.btnImprimir);
            this.pnlResultado.Controls.Add(this.lblTituloResultado);
            this.pnlResultado.Location = new System.Drawing.Point(1671, 196);
            this.pnlResultado.Name = "pnlResultado";
            this.pnlResultado.Size = new System.Drawing.Size(407, 313);
            this.pnlResultado.TabIndex = 13;
            this.pnlResultado.Visible = false;
            // 
            // lblSatisfactorio
            // 
            this.lblSatisfactorio.AutoSize = true;
            this.lblSatisfactorio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSatisfactorio.ForeColor = System.Drawing.Color.Blue;
            this.lblSatisfactorio.Location = new System.Drawing.Point(296, 166);
            this.lblSatisfactorio.Name = "lblSatisfactorio";
            this.lblSatisfactorio.Size = new System.Drawing.Size(67, 13);
            this.lblSatisfactorio.TabIndex = 17;
            this.lblSatisfactorio.Text = "Satisfactorio";
            this.lblSatisfactorio.Visible = false;
            // 
            // btnReverso
            // 
            this.btnReverso.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnReverso.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReverso.Location = new System.Drawing.Point(278, 185);
            this.btnReverso.Name = "btnReverso";
            this.btnReverso.Size = new System.Drawing.Size(85, 23);
            this.btnReverso.TabIndex = 16;
            this.btnReverso.Text = "&Reverso";
            this.btnReverso.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnReverso.UseVisualStyleBackColor = true;
            this.btnReverso.Visible = false;
            this.btnReverso.Click += new System.EventHandler(this.btnReverso_Click);
            // 
            // lblAutorizacion
            // 
            this.lblAutorizacion.AutoSize = true;
            this.lblAutorizacion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAutorizacion.Location = new System.Drawing.Point(26, 193);
            this.lblAutorizacion.Name = "lblAutorizacion";
            this.lblAutorizacion.Size = new System.Drawing.Size(66, 13);
            this.lblAutorizacion.TabIndex = 15;
            this.lblAutorizacion.Text = "Autorizacion";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFolio.Location = new System.Drawing.Point(26, 172);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(29, 13);
            this.lblFolio.TabIndex = 14;
            this.lblFolio.Text = "Folio";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblMensaje.Location = new System.Drawing.Point(22, 111);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(358, 50);
            this.lblMensaje.TabIndex = 13;
            this.lblMensaje.Text = "Mensaje\r\n";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnContinuar
            // 
            this.btnContinuar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinuar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnContinuar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnContinuar.Location = new System.Drawing.Point(207, 218);
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.Size = new System.Drawing.Size(173, 59);
            this.btnContinuar.TabIndex = 12;
            this.btnContinuar.Text = "&Continuar";
            this.btnContinuar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnContinuar.UseVisualStyleBackColor = true;
            this.btnContinuar.Click += new System.EventHandler(this.btnContinuar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimir.Location = new System.Drawing.Point(25, 218);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(172, 59);
            this.btnImprimir.TabIndex = 11;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // lblTituloResultado
            // 
            this.lblTituloResultado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTituloResultado.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.lblTituloResultado.ForeColor = System.Drawing.Color.Blue;
            this.lblTituloResultado.Location = new System.Drawing.Point(4, 35);
            this.lblTituloResultado.Name = "lblTituloResultado";
            this.lblTituloResultado.Size = new System.Drawing.Size(398, 72);
            this.lblTituloResultado.TabIndex = 9;
            this.lblTituloResultado.Text = "label1";
            this.lblTituloResultado.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlEncabezado
            // 
            this.pnlEncabezado.BackColor = System.Drawing.Color.White;
            this.pnlEncabezado.Controls.Add(this.lblFolioCaja);
            this.pnlEncabezado.Controls.Add(this.lblFTransaccion);
            this.pnlEncabezado.Controls.Add(this.lblMsgOperadora);
            this.pnlEncabezado.Controls.Add(this.lblOperadora);
            this.pnlEncabezado.Controls.Add(this.imgOperadora);
            this.pnlEncabezado.Controls.Add(this.btnRegresarOperadoras);
            this.pnlEncabezado.Controls.Add(this.pnlNavegacion);
            this.pnlEncabezado.Location = new System.Drawing.Point(828, 2);
            this.pnlEncabezado.Name = "pnlEncabezado";
            this.pnlEncabezado.Size = new System.Drawing.Size(407, 149);
            this.pnlEncabezado.TabIndex = 6;
            this.pnlEncabezado.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPrincipal_MouseDown);
            // 
            // lblFolioCaja
            // 
            this.lblFolioCaja.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblFolioCaja.Location = new System.Drawing.Point(276, 1);
            this.lblFolioCaja.Name = "lblFolioCaja";
            this.lblFolioCaja.Size = new System.Drawing.Size(112, 20);
            this.lblFolioCaja.TabIndex = 16;
            this.lblFolioCaja.Text = "FolioCaja";
            this.lblFolioCaja.Visible = false;
            // 
            // lblFTransaccion
            // 
            this.lblFTransaccion.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblFTransaccion.Location = new System.Drawing.Point(26, 1);
            this.lblFTransaccion.Name = "lblFTransaccion";
            this.lblFTransaccion.Size = new System.Drawing.Size(79, 20);
            this.lblFTransaccion.TabIndex = 15;
            this.lblFTransaccion.Text = "fTransaccion";
            this.lblFTransaccion.Visible = false;
            // 
            // lblMsgOperadora
            // 
            this.lblMsgOperadora.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblMsgOperadora.Location = new System.Drawing.Point(279, 16);
            this.lblMsgOperadora.Name = "lblMsgOperadora";
            this.lblMsgOperadora.Size = new System.Drawing.Size(79, 20);
            this.lblMsgOperadora.TabIndex = 14;
            this.lblMsgOperadora.Text = "Mensaje\r\n";
            this.lblMsgOperadora.Visible = false;
            // 
            // lblOperadora
            // 
            this.lblOperadora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblOperadora.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblOperadora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblOperadora.Location = new System.Drawing.Point(27, 105);
            this.lblOperadora.Name = "lblOperadora";
            this.lblOperadora.Size = new System.Drawing.Size(354, 27);
            this.lblOperadora.TabIndex = 12;
            this.lblOperadora.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOperadora.Click += new System.EventHandler(this.lblOperadora_Click);
            // 
            // imgOperadora
            // 
            this.imgOperadora.Location = new System.Drawing.Point(111, 16);
            this.imgOperadora.Name = "imgOperadora";
            this.imgOperadora.Size = new System.Drawing.Size(156, 86);
            this.imgOperadora.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgOperadora.TabIndex = 11;
            this.imgOperadora.TabStop = false;
            this.imgOperadora.Click += new System.EventHandler(this.imgOperadora_Click);
            // 
            // btnRegresarOperadoras
            // 
            this.btnRegresarOperadoras.BackColor = System.Drawing.Color.White;
            this.btnRegresarOperadoras.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.btnRegresarOperadoras.Location = new System.Drawing.Point(26, 27);
            this.btnRegresarOperadoras.Name = "btnRegresarOperadoras";
            this.btnRegresarOperadoras.Size = new System.Drawing.Size(79, 75);
            this.btnRegresarOperadoras.TabIndex = 7;
            this.btnRegresarOperadoras.Text = "<<";
            this.btnRegresarOperadoras.UseVisualStyleBackColor = false;
            this.btnRegresarOperadoras.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // pnlNavegacion
            // 
            this.pnlNavegacion.Controls.Add(this.btnSiguiente);
            this.pnlNavegacion.Controls.Add(this.btnAtras);
            this.pnlNavegacion.Location = new System.Drawing.Point(273, 43);
            this.pnlNavegacion.Name = "pnlNavegacion";
            this.pnlNavegacion.Size = new System.Drawing.Size(108, 59);
            this.pnlNavegacion.TabIndex = 8;
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.BackColor = System.Drawing.Color.White;
            this.btnSiguiente.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.btnSiguiente.Location = new System.Drawing.Point(56, 0);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(52, 59);
            this.btnSiguiente.TabIndex = 6;
            this.btnSiguiente.Text = ">";
            this.btnSiguiente.UseVisualStyleBackColor = false;
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnAtras
            // 
            this.btnAtras.BackColor = System.Drawing.Color.White;
            this.btnAtras.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.btnAtras.Location = new System.Drawing.Point(3, 0);
            this.btnAtras.Name = "btnAtras";
            this.btnAtras.Size = new System.Drawing.Size(52, 59);
            this.btnAtras.TabIndex = 7;
            this.btnAtras.Text = "<";
            this.btnAtras.UseVisualStyleBackColor = false;
            this.btnAtras.Click += new System.EventHandler(this.btnAtras_Click);
            // 
            // pnlConfiguraciones
            // 
            this.pnlConfiguraciones.Controls.Add(this.btnGuardar);
            this.pnlConfiguraciones.Controls.Add(this.tabControl1);
            this.pnlConfiguraciones.Location = new System.Drawing.Point(2491, 12);
            this.pnlConfiguraciones.Name = "pnlConfiguraciones";
            this.pnlConfiguraciones.Size = new System.Drawing.Size(407, 505);
            this.pnlConfiguraciones.TabIndex = 14;
            this.pnlConfiguraciones.Visible = false;
            this.pnlConfiguraciones.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlConfiguraciones_MouseDown);
            // 
            // btnGuardar
            // 
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnGuardar.ForeColor = System.Drawing.Color.Blue;
            this.btnGuardar.Location = new System.Drawing.Point(293, 421);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(99, 64);
            this.btnGuardar.TabIndex = 9;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardarOpciones_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpTienda);
            this.tabControl1.Controls.Add(this.tpRecargas);
            this.tabControl1.Controls.Add(this.tpServicios);
            this.tabControl1.Controls.Add(this.tpDispositivos);
            this.tabControl1.Controls.Add(this.tpOtros);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tabControl1.Location = new System.Drawing.Point(13, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(379, 399);
            this.tabControl1.TabIndex = 19;
            // 
            // tpTienda
            // 
            this.tpTienda.Controls.Add(this.txtEmpleado);
            this.tpTienda.Controls.Add(this.label25);
            this.tpTienda.Controls.Add(this.txtTienda);
            this.tpTienda.Controls.Add(this.label13);
            this.tpTienda.Location = new System.Drawing.Point(4, 25);
            this.tpTienda.Name = "tpTienda";
            this.tpTienda.Padding = new System.Windows.Forms.Padding(3);
            this.tpTienda.Size = new System.Drawing.Size(371, 370);
            this.tpTienda.TabIndex = 0;
            this.tpTienda.Text = "Tienda";
            this.tpTienda.UseVisualStyleBackColor = true;
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtEmpleado.Location = new System.Drawing.Point(14, 90);
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.Size = new System.Drawing.Size(341, 30);
            this.txtEmpleado.TabIndex = 1;
            this.txtEmpleado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label25.ForeColor = System.Drawing.Color.Gray;
            this.label25.Location = new System.Drawing.Point(20, 68);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(118, 16);
            this.label25.TabIndex = 14;
            this.label25.Text = "Nombre Empleado:";
            // 
            // txtTienda
            // 
            this.txtTienda.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtTienda.Location = new System.Drawing.Point(14, 31);
            this.txtTienda.Name = "txtTienda";
            this.txtTienda.Size = new System.Drawing.Size(341, 30);
            this.txtTienda.TabIndex = 0;
            this.txtTienda.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(20, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(101, 16);
            this.label13.TabIndex = 12;
            this.label13.Text = "Nombre Tienda:";
            // 
            // tpRecargas
            // 
            this.tpRecargas.Controls.Add(this.groupBox1);
            this.tpRecargas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tpRecargas.Location = new System.Drawing.Point(4, 25);
            this.tpRecargas.Name = "tpRecargas";
            this.tpRecargas.Size = new System.Drawing.Size(371, 370);
            this.tpRecargas.TabIndex = 2;
            this.tpRecargas.Text = "Recargas";
            this.tpRecargas.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpTelcel);
            this.groupBox1.Controls.Add(this.chkDividirTelcel);
            this.groupBox1.Controls.Add(this.cboProveedor);
            this.groupBox1.Controls.Add(this.txtUsuario);
            this.groupBox1.Controls.Add(this.txtContra);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(9, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 362);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // grpTelcel
            // 
            this.grpTelcel.Controls.Add(this.label28);
            this.grpTelcel.Controls.Add(this.cboProveedorTelcel);
            this.grpTelcel.Controls.Add(this.txtContraTelcel);
            this.grpTelcel.Controls.Add(this.txtUsuarioTelcel);
            this.grpTelcel.Controls.Add(this.label26);
            this.grpTelcel.Controls.Add(this.label27);
            this.grpTelcel.Location = new System.Drawing.Point(6, 184);
            this.grpTelcel.Name = "grpTelcel";
            this.grpTelcel.Size = new System.Drawing.Size(340, 171);
            this.grpTelcel.TabIndex = 23;
            this.grpTelcel.TabStop = false;
            this.grpTelcel.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label28.ForeColor = System.Drawing.Color.Gray;
            this.label28.Location = new System.Drawing.Point(18, 112);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(116, 16);
            this.label28.TabIndex = 20;
            this.label28.Text = "Contraseña Telcel:";
            // 
            // cboProveedorTelcel
            // 
            this.cboProveedorTelcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cboProveedorTelcel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProveedorTelcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboProveedorTelcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cboProveedorTelcel.FormattingEnabled = true;
            this.cboProveedorTelcel.Items.AddRange(new object[] {
            "Sitae",
            "Red Total"});
            this.cboProveedorTelcel.Location = new System.Drawing.Point(12, 32);
            this.cboProveedorTelcel.Name = "cboProveedorTelcel";
            this.cboProveedorTelcel.Size = new System.Drawing.Size(315, 21);
            this.cboProveedorTelcel.TabIndex = 17;
            // 
            // txtContraTelcel
            // 
            this.txtContraTelcel.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtContraTelcel.Location = new System.Drawing.Point(12, 132);
            this.txtContraTelcel.Name = "txtContraTelcel";
            this.txtContraTelcel.PasswordChar = '*';
            this.txtContraTelcel.Size = new System.Drawing.Size(315, 30);
            this.txtContraTelcel.TabIndex = 19;
            this.txtContraTelcel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUsuarioTelcel
            // 
            this.txtUsuarioTelcel.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtUsuarioTelcel.Location = new System.Drawing.Point(12, 78);
            this.txtUsuarioTelcel.Name = "txtUsuarioTelcel";
            this.txtUsuarioTelcel.Size = new System.Drawing.Size(315, 30);
            this.txtUsuarioTelcel.TabIndex = 18;
            this.txtUsuarioTelcel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label26.ForeColor = System.Drawing.Color.Gray;
            this.label26.Location = new System.Drawing.Point(16, 13);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(109, 16);
            this.label26.TabIndex = 22;
            this.label26.Text = "Proveedor Telcel:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label27.ForeColor = System.Drawing.Color.Gray;
            this.label27.Location = new System.Drawing.Point(18, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(94, 16);
            this.label27.TabIndex = 21;
            this.label27.Text = "Usuario Telcel:";
            // 
            // chkDividirTelcel
            // 
            this.chkDividirTelcel.AutoSize = true;
            this.chkDividirTelcel.Location = new System.Drawing.Point(17, 169);
            this.chkDividirTelcel.Name = "chkDividirTelcel";
            this.chkDividirTelcel.Size = new System.Drawing.Size(163, 17);
            this.chkDividirTelcel.TabIndex = 16;
            this.chkDividirTelcel.Text = "Dividir proveedor para Telcel";
            this.chkDividirTelcel.UseVisualStyleBackColor = true;
            this.chkDividirTelcel.CheckedChanged += new System.EventHandler(this.chkDividirTelcel_CheckedChanged);
            // 
            // cboProveedor
            // 
            this.cboProveedor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cboProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProveedor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboProveedor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cboProveedor.FormattingEnabled = true;
            this.cboProveedor.Items.AddRange(new object[] {
            "Sitae",
            "Red Total"});
            this.cboProveedor.Location = new System.Drawing.Point(16, 34);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new System.Drawing.Size(315, 21);
            this.cboProveedor.TabIndex = 0;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtUsuario.Location = new System.Drawing.Point(16, 79);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(315, 30);
            this.txtUsuario.TabIndex = 1;
            this.txtUsuario.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtContra
            // 
            this.txtContra.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtContra.Location = new System.Drawing.Point(16, 133);
            this.txtContra.Name = "txtContra";
            this.txtContra.PasswordChar = '*';
            this.txtContra.Size = new System.Drawing.Size(315, 30);
            this.txtContra.TabIndex = 2;
            this.txtContra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(22, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "Contraseña:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(22, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Usuario (Punto de venta):";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label23.ForeColor = System.Drawing.Color.Gray;
            this.label23.Location = new System.Drawing.Point(20, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(71, 16);
            this.label23.TabIndex = 12;
            this.label23.Text = "Proveedor:";
            // 
            // tpServicios
            // 
            this.tpServicios.Controls.Add(this.groupBox4);
            this.tpServicios.Location = new System.Drawing.Point(4, 25);
            this.tpServicios.Name = "tpServicios";
            this.tpServicios.Size = new System.Drawing.Size(371, 370);
            this.tpServicios.TabIndex = 4;
            this.tpServicios.Text = "Servicios";
            this.tpServicios.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cbProveedorServicios);
            this.groupBox4.Controls.Add(this.txtContrasenaServicios);
            this.groupBox4.Controls.Add(this.txtUsuarioServicios);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new System.Drawing.Point(18, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(340, 306);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(16, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 16);
            this.label7.TabIndex = 22;
            this.label7.Text = "Proveedor servicios:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(18, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 16);
            this.label8.TabIndex = 20;
            this.label8.Text = "Contraseña:";
            // 
            // cbProveedorServicios
            // 
            this.cbProveedorServicios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cbProveedorServicios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProveedorServicios.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbProveedorServicios.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbProveedorServicios.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cbProveedorServicios.FormattingEnabled = true;
            this.cbProveedorServicios.Items.AddRange(new object[] {
            "Red Total"});
            this.cbProveedorServicios.Location = new System.Drawing.Point(12, 33);
            this.cbProveedorServicios.Name = "cbProveedorServicios";
            this.cbProveedorServicios.Size = new System.Drawing.Size(315, 24);
            this.cbProveedorServicios.TabIndex = 17;
            // 
            // txtContrasenaServicios
            // 
            this.txtContrasenaServicios.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtContrasenaServicios.Location = new System.Drawing.Point(12, 135);
            this.txtContrasenaServicios.Name = "txtContrasenaServicios";
            this.txtContrasenaServicios.PasswordChar = '*';
            this.txtContrasenaServicios.Size = new System.Drawing.Size(315, 30);
            this.txtContrasenaServicios.TabIndex = 19;
            this.txtContrasenaServicios.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUsuarioServicios
            // 
            this.txtUsuarioServicios.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtUsuarioServicios.Location = new System.Drawing.Point(12, 79);
            this.txtUsuarioServicios.Name = "txtUsuarioServicios";
            this.txtUsuarioServicios.Size = new System.Drawing.Size(315, 30);
            this.txtUsuarioServicios.TabIndex = 18;
            this.txtUsuarioServicios.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(18, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 16);
            this.label12.TabIndex = 21;
            this.label12.Text = "Usuario:";
            // 
            // tpDispositivos
            // 
            this.tpDispositivos.Controls.Add(this.groupBox2);
            this.tpDispositivos.Location = new System.Drawing.Point(4, 25);
            this.tpDispositivos.Name = "tpDispositivos";
            this.tpDispositivos.Padding = new System.Windows.Forms.Padding(3);
            this.tpDispositivos.Size = new System.Drawing.Size(371, 370);
            this.tpDispositivos.TabIndex = 1;
            this.tpDispositivos.Text = "Dispositivos";
            this.tpDispositivos.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.cboCodigoCajon);
            this.groupBox2.Controls.Add(this.chkAbrirCajon);
            this.groupBox2.Controls.Add(this.lnkPredeterminado);
            this.groupBox2.Controls.Add(this.btnTest);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboImpresoras);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(9, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 312);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label19.ForeColor = System.Drawing.Color.Gray;
            this.label19.Location = new System.Drawing.Point(26, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(162, 16);
            this.label19.TabIndex = 10;
            this.label19.Text = "Impresora predeterminada";
            // 
            // cboCodigoCajon
            // 
            this.cboCodigoCajon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboCodigoCajon.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboCodigoCajon.ForeColor = System.Drawing.Color.Black;
            this.cboCodigoCajon.FormattingEnabled = true;
            this.cboCodigoCajon.Items.AddRange(new object[] {
            "27,112,48,20,20",
            "27,112,0,25,250",
            "27,7,10,50,7",
            "27,7,11,55,7",
            "27,112,0,50,250",
            "27,112,1,49,251",
            "27,120,1",
            "27,120,2"});
            this.cboCodigoCajon.Location = new System.Drawing.Point(19, 144);
            this.cboCodigoCajon.Name = "cboCodigoCajon";
            this.cboCodigoCajon.Size = new System.Drawing.Size(234, 24);
            this.cboCodigoCajon.TabIndex = 6;
            // 
            // chkAbrirCajon
            // 
            this.chkAbrirCajon.AutoSize = true;
            this.chkAbrirCajon.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkAbrirCajon.Location = new System.Drawing.Point(21, 96);
            this.chkAbrirCajon.Name = "chkAbrirCajon";
            this.chkAbrirCajon.Size = new System.Drawing.Size(140, 18);
            this.chkAbrirCajon.TabIndex = 5;
            this.chkAbrirCajon.Text = "Abrir cajón de dinero";
            this.chkAbrirCajon.UseVisualStyleBackColor = true;
            this.chkAbrirCajon.CheckedChanged += new System.EventHandler(this.chkAbrirCajon_CheckedChanged);
            // 
            // lnkPredeterminado
            // 
            this.lnkPredeterminado.AutoSize = true;
            this.lnkPredeterminado.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lnkPredeterminado.Location = new System.Drawing.Point(20, 172);
            this.lnkPredeterminado.Name = "lnkPredeterminado";
            this.lnkPredeterminado.Size = new System.Drawing.Size(132, 14);
            this.lnkPredeterminado.TabIndex = 8;
            this.lnkPredeterminado.TabStop = true;
            this.lnkPredeterminado.Text = "Cargar predeterminado";
            this.lnkPredeterminado.Visible = false;
            this.lnkPredeterminado.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPredeterminado_LinkClicked);
            // 
            // btnTest
            // 
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnTest.Location = new System.Drawing.Point(259, 144);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "Probar";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 4;
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboImpresoras.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboImpresoras.ForeColor = System.Drawing.Color.Black;
            this.cboImpresoras.FormattingEnabled = true;
            this.cboImpresoras.Location = new System.Drawing.Point(19, 52);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(315, 24);
            this.cboImpresoras.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label22.ForeColor = System.Drawing.Color.Gray;
            this.label22.Location = new System.Drawing.Point(25, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(206, 16);
            this.label22.TabIndex = 9;
            this.label22.Text = "Código para abrir cajón de dinero:";
            this.label22.Visible = false;
            // 
            // tpOtros
            // 
            this.tpOtros.Controls.Add(this.btnActualizarCatalogos);
            this.tpOtros.Controls.Add(this.chkCredencial);
            this.tpOtros.Controls.Add(this.chkCerrarRecargar);
            this.tpOtros.Location = new System.Drawing.Point(4, 25);
            this.tpOtros.Name = "tpOtros";
            this.tpOtros.Size = new System.Drawing.Size(371, 370);
            this.tpOtros.TabIndex = 3;
            this.tpOtros.Text = "Otros";
            this.tpOtros.UseVisualStyleBackColor = true;
            // 
            // btnActualizarCatalogos
            // 
            this.btnActualizarCatalogos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActualizarCatalogos.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnActualizarCatalogos.Location = new System.Drawing.Point(203, 282);
            this.btnActualizarCatalogos.Name = "btnActualizarCatalogos";
            this.btnActualizarCatalogos.Size = new System.Drawing.Size(150, 55);
            this.btnActualizarCatalogos.TabIndex = 26;
            this.btnActualizarCatalogos.Text = "&Actualizar catálogos";
            this.btnActualizarCatalogos.UseVisualStyleBackColor = true;
            this.btnActualizarCatalogos.Click += new System.EventHandler(this.btnActualizarCatalogos_Click);
            // 
            // chkCredencial
            // 
            this.chkCredencial.AutoSize = true;
            this.chkCredencial.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkCredencial.Location = new System.Drawing.Point(32, 55);
            this.chkCredencial.Name = "chkCredencial";
            this.chkCredencial.Size = new System.Drawing.Size(229, 18);
            this.chkCredencial.TabIndex = 16;
            this.chkCredencial.Text = "Solicitar credencial al iniciar aplicación.";
            this.chkCredencial.UseVisualStyleBackColor = true;
            // 
            // chkCerrarRecargar
            // 
            this.chkCerrarRecargar.AutoSize = true;
            this.chkCerrarRecargar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkCerrarRecargar.ForeColor = System.Drawing.Color.Maroon;
            this.chkCerrarRecargar.Location = new System.Drawing.Point(32, 29);
            this.chkCerrarRecargar.Name = "chkCerrarRecargar";
            this.chkCerrarRecargar.Size = new System.Drawing.Size(255, 18);
            this.chkCerrarRecargar.TabIndex = 0;
            this.chkCerrarRecargar.Text = "Cerrar aplicación al realizar recarga exitosa.";
            this.chkCerrarRecargar.UseVisualStyleBackColor = true;
            // 
            // pnlBitacora
            // 
            this.pnlBitacora.Controls.Add(this.cboTipoTransaccion);
            this.pnlBitacora.Controls.Add(this.label15);
            this.pnlBitacora.Controls.Add(this.txtFolioInt);
            this.pnlBitacora.Controls.Add(this.btnTransaccion);
            this.pnlBitacora.Controls.Add(this.label24);
            this.pnlBitacora.Controls.Add(this.cboProvBitacora);
            this.pnlBitacora.Controls.Add(this.label18);
            this.pnlBitacora.Controls.Add(this.label17);
            this.pnlBitacora.Controls.Add(this.label16);
            this.pnlBitacora.Controls.Add(this.lblTotalMontoFallido);
            this.pnlBitacora.Controls.Add(this.label10);
            this.pnlBitacora.Controls.Add(this.dtpA);
            this.pnlBitacora.Controls.Add(this.dtpDe);
            this.pnlBitacora.Controls.Add(this.label9);
            this.pnlBitacora.Controls.Add(this.cboExito);
            this.pnlBitacora.Controls.Add(this.lblTotalMontoExito);
            this.pnlBitacora.Controls.Add(this.btnConsultar_Bitacora);
            this.pnlBitacora.Controls.Add(this.LblTotalRegistros);
            this.pnlBitacora.Controls.Add(this.LvRegistros);
            this.pnlBitacora.Controls.Add(this.btnSaldoBitacora);
            this.pnlBitacora.Controls.Add(this.btnConciliacion);
            this.pnlBitacora.Controls.Add(this.btnCerrar);
            this.pnlBitacora.Controls.Add(this.btnImprimirBitacora);
            this.pnlBitacora.Controls.Add(this.label14);
            this.pnlBitacora.Location = new System.Drawing.Point(2095, 12);
            this.pnlBitacora.Name = "pnlBitacora";
            this.pnlBitacora.Size = new System.Drawing.Size(407, 505);
            this.pnlBitacora.TabIndex = 15;
            this.pnlBitacora.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlBitacora_MouseDown);
            // 
            // cboTipoTransaccion
            // 
            this.cboTipoTransaccion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboTipoTransaccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoTransaccion.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboTipoTransaccion.ForeColor = System.Drawing.Color.Gray;
            this.cboTipoTransaccion.FormattingEnabled = true;
            this.cboTipoTransaccion.Items.AddRange(new object[] {
            "(Todos)",
            "RECARGA",
            "PAGOSERVICIO",
            "REVERSO"});
            this.cboTipoTransaccion.Location = new System.Drawing.Point(280, 31);
            this.cboTipoTransaccion.Name = "cboTipoTransaccion";
            this.cboTipoTransaccion.Size = new System.Drawing.Size(101, 24);
            this.cboTipoTransaccion.TabIndex = 57;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(27, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "Folio int.";
            // 
            // txtFolioInt
            // 
            this.txtFolioInt.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtFolioInt.Location = new System.Drawing.Point(24, 77);
            this.txtFolioInt.Name = "txtFolioInt";
            this.txtFolioInt.Size = new System.Drawing.Size(61, 23);
            this.txtFolioInt.TabIndex = 54;
            this.txtFolioInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnTransaccion
            // 
            this.btnTransaccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransaccion.Location = new System.Drawing.Point(26, 382);
            this.btnTransaccion.Name = "btnTransaccion";
            this.btnTransaccion.Size = new System.Drawing.Size(143, 23);
            this.btnTransaccion.TabIndex = 52;
            this.btnTransaccion.Text = "Consultar transacción";
            this.btnTransaccion.UseVisualStyleBackColor = true;
            this.btnTransaccion.Click += new System.EventHandler(this.btnTransaccion_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(97, 59);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 50;
            this.label24.Text = "Proveedor";
            // 
            // cboProvBitacora
            // 
            this.cboProvBitacora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboProvBitacora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProvBitacora.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboProvBitacora.ForeColor = System.Drawing.Color.Gray;
            this.cboProvBitacora.FormattingEnabled = true;
            this.cboProvBitacora.Items.AddRange(new object[] {
            "(Todos)",
            "Red Total",
            "Sitae"});
            this.cboProvBitacora.Location = new System.Drawing.Point(95, 76);
            this.cboProvBitacora.Name = "cboProvBitacora";
            this.cboProvBitacora.Size = new System.Drawing.Size(109, 24);
            this.cboProvBitacora.TabIndex = 40;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.label18.Location = new System.Drawing.Point(150, 420);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 20);
            this.label18.TabIndex = 48;
            this.label18.Text = "Fallidos";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.label17.Location = new System.Drawing.Point(150, 400);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 20);
            this.label17.TabIndex = 47;
            this.label17.Text = "Exito";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.label16.Location = new System.Drawing.Point(150, 381);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 20);
            this.label16.TabIndex = 46;
            this.label16.Text = "Registros";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalMontoFallido
            // 
            this.lblTotalMontoFallido.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMontoFallido.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblTotalMontoFallido.Location = new System.Drawing.Point(266, 420);
            this.lblTotalMontoFallido.Name = "lblTotalMontoFallido";
            this.lblTotalMontoFallido.Size = new System.Drawing.Size(104, 20);
            this.lblTotalMontoFallido.TabIndex = 45;
            this.lblTotalMontoFallido.Text = "Total xxx";
            this.lblTotalMontoFallido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalMontoFallido.Click += new System.EventHandler(this.lblTotalMontoFallido_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Fecha";
            // 
            // dtpA
            // 
            this.dtpA.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpA.Location = new System.Drawing.Point(153, 32);
            this.dtpA.Name = "dtpA";
            this.dtpA.Size = new System.Drawing.Size(121, 23);
            this.dtpA.TabIndex = 38;
            this.dtpA.ValueChanged += new System.EventHandler(this.dtpA_ValueChanged);
            // 
            // dtpDe
            // 
            this.dtpDe.CalendarMonthBackground = System.Drawing.Color.Tomato;
            this.dtpDe.CalendarTitleBackColor = System.Drawing.Color.Aqua;
            this.dtpDe.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDe.Location = new System.Drawing.Point(22, 32);
            this.dtpDe.Name = "dtpDe";
            this.dtpDe.Size = new System.Drawing.Size(121, 23);
            this.dtpDe.TabIndex = 37;
            this.dtpDe.ValueChanged += new System.EventHandler(this.dtpDe_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(216, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "Exito";
            // 
            // cboExito
            // 
            this.cboExito.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboExito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExito.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboExito.ForeColor = System.Drawing.Color.Gray;
            this.cboExito.FormattingEnabled = true;
            this.cboExito.Items.AddRange(new object[] {
            "(Todos)",
            "Si",
            "No"});
            this.cboExito.Location = new System.Drawing.Point(210, 76);
            this.cboExito.Name = "cboExito";
            this.cboExito.Size = new System.Drawing.Size(63, 24);
            this.cboExito.TabIndex = 39;
            this.cboExito.TextChanged += new System.EventHandler(this.cboExito_TextChanged);
            // 
            // lblTotalMontoExito
            // 
            this.lblTotalMontoExito.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMontoExito.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalMontoExito.Location = new System.Drawing.Point(266, 400);
            this.lblTotalMontoExito.Name = "lblTotalMontoExito";
            this.lblTotalMontoExito.Size = new System.Drawing.Size(104, 20);
            this.lblTotalMontoExito.TabIndex = 35;
            this.lblTotalMontoExito.Text = "Total xxx";
            this.lblTotalMontoExito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConsultar_Bitacora
            // 
            this.btnConsultar_Bitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultar_Bitacora.Location = new System.Drawing.Point(279, 61);
            this.btnConsultar_Bitacora.Name = "btnConsultar_Bitacora";
            this.btnConsultar_Bitacora.Size = new System.Drawing.Size(102, 41);
            this.btnConsultar_Bitacora.TabIndex = 41;
            this.btnConsultar_Bitacora.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsultar_Bitacora.UseVisualStyleBackColor = true;
            this.btnConsultar_Bitacora.Click += new System.EventHandler(this.btnConsultar_Bitacora_Click);
            // 
            // LblTotalRegistros
            // 
            this.LblTotalRegistros.BackColor = System.Drawing.Color.Transparent;
            this.LblTotalRegistros.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.LblTotalRegistros.Location = new System.Drawing.Point(266, 381);
            this.LblTotalRegistros.Name = "LblTotalRegistros";
            this.LblTotalRegistros.Size = new System.Drawing.Size(104, 20);
            this.LblTotalRegistros.TabIndex = 32;
            this.LblTotalRegistros.Text = "Total xxx";
            this.LblTotalRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LvRegistros
            // 
            this.LvRegistros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colAlta,
            this.colTelefono,
            this.colMonto,
            this.colOperadora,
            this.colExito,
            this.colMensaje,
            this.colFolio,
            this.colAutorizacion,
            this.colURecarga,
            this.colUAlta,
            this.colFolioInterno,
            this.colProveedor,
            this.colFTransaccion,
            this.colTipoTransaccion,
            this.colReferenciaServicio});
            this.LvRegistros.Font = new System.Drawing.Font("Calibri", 12F);
            this.LvRegistros.FullRowSelect = true;
            this.LvRegistros.GridLines = true;
            this.LvRegistros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LvRegistros.HideSelection = false;
            this.LvRegistros.Location = new System.Drawing.Point(26, 108);
            this.LvRegistros.Name = "LvRegistros";
            this.LvRegistros.Size = new System.Drawing.Size(355, 265);
            this.LvRegistros.TabIndex = 42;
            this.LvRegistros.UseCompatibleStateImageBehavior = false;
            this.LvRegistros.View = System.Windows.Forms.View.Details;
            this.LvRegistros.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvRegistros_MouseDoubleClick);
            // 
            // colId
            // 
            this.colId.DisplayIndex = 10;
            this.colId.Text = "Id";
            // 
            // colAlta
            // 
            this.colAlta.DisplayIndex = 3;
            this.colAlta.Text = "F. Alta";
            this.colAlta.Width = 180;
            // 
            // colTelefono
            // 
            this.colTelefono.DisplayIndex = 0;
            this.colTelefono.Text = "Teléfono";
            this.colTelefono.Width = 140;
            // 
            // colMonto
            // 
            this.colMonto.DisplayIndex = 1;
            this.colMonto.Text = "Monto";
            this.colMonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMonto.Width = 80;
            // 
            // colOperadora
            // 
            this.colOperadora.Text = "Operadora";
            this.colOperadora.Width = 100;
            // 
            // colExito
            // 
            this.colExito.DisplayIndex = 2;
            this.colExito.Text = "Exito";
            this.colExito.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colExito.Width = 50;
            // 
            // colMensaje
            // 
            this.colMensaje.DisplayIndex = 5;
            this.colMensaje.Text = "Mensaje";
            this.colMensaje.Width = 200;
            // 
            // colFolio
            // 
            this.colFolio.DisplayIndex = 6;
            this.colFolio.Text = "Folio";
            this.colFolio.Width = 50;
            // 
            // colAutorizacion
            // 
            this.colAutorizacion.DisplayIndex = 7;
            this.colAutorizacion.Text = "Autorizacion";
            this.colAutorizacion.Width = 50;
            // 
            // colURecarga
            // 
            this.colURecarga.DisplayIndex = 8;
            this.colURecarga.Text = "Usuario Recarga";
            this.colURecarga.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colURecarga.Width = 80;
            // 
            // colUAlta
            // 
            this.colUAlta.DisplayIndex = 9;
            this.colUAlta.Text = "Usuario Alta";
            this.colUAlta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUAlta.Width = 80;
            // 
            // colFolioInterno
            // 
            this.colFolioInterno.Text = "Folio Interno";
            this.colFolioInterno.Width = 80;
            // 
            // colProveedor
            // 
            this.colProveedor.Text = "Proveedor";
            this.colProveedor.Width = 80;
            // 
            // colFTransaccion
            // 
            this.colFTransaccion.Text = "F. Transaccion";
            this.colFTransaccion.Width = 80;
            // 
            // colTipoTransaccion
            // 
            this.colTipoTransaccion.Text = "Tipo transacción";
            // 
            // colReferenciaServicio
            // 
            this.colReferenciaServicio.Text = "Referencia servicio";
            // 
            // btnSaldoBitacora
            // 
            this.btnSaldoBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaldoBitacora.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaldoBitacora.Location = new System.Drawing.Point(29, 447);
            this.btnSaldoBitacora.Name = "btnSaldoBitacora";
            this.btnSaldoBitacora.Size = new System.Drawing.Size(80, 45);
            this.btnSaldoBitacora.TabIndex = 53;
            this.btnSaldoBitacora.Text = "Saldo";
            this.btnSaldoBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSaldoBitacora.UseVisualStyleBackColor = true;
            this.btnSaldoBitacora.Click += new System.EventHandler(this.btnSaldoBitacora_Click);
            // 
            // btnConciliacion
            // 
            this.btnConciliacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConciliacion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConciliacion.Location = new System.Drawing.Point(114, 447);
            this.btnConciliacion.Name = "btnConciliacion";
            this.btnConciliacion.Size = new System.Drawing.Size(90, 45);
            this.btnConciliacion.TabIndex = 51;
            this.btnConciliacion.Text = "Conciliación";
            this.btnConciliacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConciliacion.UseVisualStyleBackColor = true;
            this.btnConciliacion.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrar.Location = new System.Drawing.Point(303, 447);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(80, 45);
            this.btnCerrar.TabIndex = 44;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnImprimirBitacora
            // 
            this.btnImprimirBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimirBitacora.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimirBitacora.Location = new System.Drawing.Point(209, 447);
            this.btnImprimirBitacora.Name = "btnImprimirBitacora";
            this.btnImprimirBitacora.Size = new System.Drawing.Size(89, 45);
            this.btnImprimirBitacora.TabIndex = 43;
            this.btnImprimirBitacora.Text = "Imprimir";
            this.btnImprimirBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnImprimirBitacora.UseVisualStyleBackColor = true;
            this.btnImprimirBitacora.Click += new System.EventHandler(this.btnImprimirBitacora_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(286, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 56;
            this.label14.Text = "Tipo transacción";
            // 
            // pnlAcerca
            // 
            this.pnlAcerca.Controls.Add(this.btnContinuarAcerca);
            this.pnlAcerca.Controls.Add(this.label21);
            this.pnlAcerca.Controls.Add(this.lblNombreDistribuidor);
            this.pnlAcerca.Controls.Add(this.lblInfoDistribuidor);
            this.pnlAcerca.Controls.Add(this.lblConexion);
            this.pnlAcerca.Controls.Add(this.groupBox3);
            this.pnlAcerca.Controls.Add(this.lblVersion);
            this.pnlAcerca.Controls.Add(this.label11);
            this.pnlAcerca.Location = new System.Drawing.Point(2906, 24);
            this.pnlAcerca.Name = "pnlAcerca";
            this.pnlAcerca.Size = new System.Drawing.Size(407, 504);
            this.pnlAcerca.TabIndex = 16;
            this.pnlAcerca.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAcerca_Paint);
            this.pnlAcerca.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlAcerca_MouseDown);
            // 
            // btnContinuarAcerca
            // 
            this.btnContinuarAcerca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinuarAcerca.Location = new System.Drawing.Point(231, 400);
            this.btnContinuarAcerca.Name = "btnContinuarAcerca";
            this.btnContinuarAcerca.Size = new System.Drawing.Size(150, 55);
            this.btnContinuarAcerca.TabIndex = 13;
            this.btnContinuarAcerca.Text = "&Continuar";
            this.btnContinuarAcerca.UseVisualStyleBackColor = true;
            this.btnContinuarAcerca.Click += new System.EventHandler(this.btnContinuarAcerca_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(216, 278);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(117, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "Proveedor de recargas";
            // 
            // lblNombreDistribuidor
            // 
            this.lblNombreDistribuidor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombreDistribuidor.Font = new System.Drawing.Font("Tahoma", 21F);
            this.lblNombreDistribuidor.ForeColor = System.Drawing.Color.Blue;
            this.lblNombreDistribuidor.Location = new System.Drawing.Point(22, 237);
            this.lblNombreDistribuidor.Name = "lblNombreDistribuidor";
            this.lblNombreDistribuidor.Size = new System.Drawing.Size(313, 34);
            this.lblNombreDistribuidor.TabIndex = 23;
            this.lblNombreDistribuidor.Text = "TALROTO";
            this.lblNombreDistribuidor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfoDistribuidor
            // 
            this.lblInfoDistribuidor.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblInfoDistribuidor.Location = new System.Drawing.Point(23, 304);
            this.lblInfoDistribuidor.Name = "lblInfoDistribuidor";
            this.lblInfoDistribuidor.Size = new System.Drawing.Size(369, 76);
            this.lblInfoDistribuidor.TabIndex = 22;
            this.lblInfoDistribuidor.Text = "Teléfonos: 01 (000) 000-0000\r\nCorreo: soporte@distribuidor.example\r\nwww.distribuidor.example\r\n";
            this.lblInfoDistribuidor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblConexion
            // 
            this.lblConexion.AutoSize = true;
            this.lblConexion.Location = new System.Drawing.Point(23, 454);
            this.lblConexion.Name = "lblConexion";
            this.lblConexion.Size = new System.Drawing.Size(52, 13);
            this.lblConexion.TabIndex = 21;
            this.lblConexion.Text = "Conexion";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtLicencia);
            this.groupBox3.Location = new System.Drawing.Point(22, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 70);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Licencia Telnevo:";
            // 
            // txtLicencia
            // 
            this.txtLicencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.txtLicencia.Font = new System.Drawing.Font("Tahoma", 21F);
            this.txtLicencia.ForeColor = System.Drawing.Color.Black;
            this.txtLicencia.Location = new System.Drawing.Point(27, 19);
            this.txtLicencia.Name = "txtLicencia";
            this.txtLicencia.Size = new System.Drawing.Size(315, 41);
            this.txtLicencia.TabIndex = 2;
            this.txtLicencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(291, 103);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(67, 13);
            this.lblVersion.TabIndex = 15;
            this.lblVersion.Text = "Versión Beta";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 21F);
            this.label11.ForeColor = System.Drawing.Color.Green;
            this.label11.Location = new System.Drawing.Point(50, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(314, 34);
            this.label11.TabIndex = 14;
            this.label11.Text = "MELNEMEX";
            // 
            // pnlServicio
            // 
            this.pnlServicio.Controls.Add(this.label30);
            this.pnlServicio.Controls.Add(this.txtReferenciaServicio);
            this.pnlServicio.Controls.Add(this.label20);
            this.pnlServicio.Controls.Add(this.label29);
            this.pnlServicio.Controls.Add(this.btnAplicarServicio);
            this.pnlServicio.Controls.Add(this.txtMonto2Servicio);
            this.pnlServicio.Controls.Add(this.txtMontoServicio);
            this.pnlServicio.Location = new System.Drawing.Point(1242, 6);
            this.pnlServicio.Name = "pnlServicio";
            this.pnlServicio.Size = new System.Drawing.Size(407, 314);
            this.pnlServicio.TabIndex = 17;
            this.pnlServicio.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(29, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(74, 16);
            this.label30.TabIndex = 12;
            this.label30.Text = "Referencia:";
            // 
            // txtReferenciaServicio
            // 
            this.txtReferenciaServicio.BackColor = System.Drawing.Color.Azure;
            this.txtReferenciaServicio.Font = new System.Drawing.Font("Tahoma", 21F);
            this.txtReferenciaServicio.Location = new System.Drawing.Point(26, 29);
            this.txtReferenciaServicio.MaxLength = 0;
            this.txtReferenciaServicio.Name = "txtReferenciaServicio";
            this.txtReferenciaServicio.Size = new System.Drawing.Size(354, 41);
            this.txtReferenciaServicio.TabIndex = 11;
            this.txtReferenciaServicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label20.ForeColor = System.Drawing.Color.Gray;
            this.label20.Location = new System.Drawing.Point(29, 168);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(109, 16);
            this.label20.TabIndex = 10;
            this.label20.Text = "Confirmar Monto:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label29.ForeColor = System.Drawing.Color.Gray;
            this.label29.Location = new System.Drawing.Point(29, 76);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 16);
            this.label29.TabIndex = 9;
            this.label29.Text = "Monto:";
            // 
            // btnAplicarServicio
            // 
            this.btnAplicarServicio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplicarServicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.btnAplicarServicio.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAplicarServicio.Location = new System.Drawing.Point(25, 262);
            this.btnAplicarServicio.Name = "btnAplicarServicio";
            this.btnAplicarServicio.Size = new System.Drawing.Size(355, 47);
            this.btnAplicarServicio.TabIndex = 4;
            this.btnAplicarServicio.Tag = "";
            this.btnAplicarServicio.Text = "&Aplicar";
            this.btnAplicarServicio.UseVisualStyleBackColor = true;
            this.btnAplicarServicio.Click += new System.EventHandler(this.btnAplicarServicio_Click);
            // 
            // txtMonto2Servicio
            // 
            this.txtMonto2Servicio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMonto2Servicio.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.txtMonto2Servicio.Location = new System.Drawing.Point(26, 190);
            this.txtMonto2Servicio.Name = "txtMonto2Servicio";
            this.txtMonto2Servicio.Size = new System.Drawing.Size(354, 64);
            this.txtMonto2Servicio.TabIndex = 3;
            this.txtMonto2Servicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMontoServicio
            // 
            this.txtMontoServicio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMontoServicio.Font = new System.Drawing.Font("Tahoma", 35.25F);
            this.txtMontoServicio.Location = new System.Drawing.Point(26, 98);
            this.txtMontoServicio.MaxLength = 15;
            this.txtMontoServicio.Name = "txtMontoServicio";
            this.txtMontoServicio.Size = new System.Drawing.Size(354, 64);
            this.txtMontoServicio.TabIndex = 2;
            this.txtMontoServicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNotaPie
            // 
            this.pnlNotaPie.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlNotaPie.Controls.Add(this.lblBitacora);
            this.pnlNotaPie.Controls.Add(this.btnTeclado);
            this.pnlNotaPie.Location = new System.Drawing.Point(814, 497);
            this.pnlNotaPie.Name = "pnlNotaPie";
            this.pnlNotaPie.Size = new System.Drawing.Size(421, 47);
            this.pnlNotaPie.TabIndex = 18;
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.lblBitacora.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblBitacora.Location = new System.Drawing.Point(69, 3);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(339, 41);
            this.lblBitacora.TabIndex = 25;
            this.lblBitacora.Text = "Proveedor de recargas";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // btnTeclado
            // 
            this.btnTeclado.FlatAppearance.BorderSize = 0;
            this.btnTeclado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeclado.ForeColor = System.Drawing.Color.White;
            this.btnTeclado.Location = new System.Drawing.Point(9, 4);
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new System.Drawing.Size(54, 23);
            this.btnTeclado.TabIndex = 18;
            this.btnTeclado.Text = "Teclado";
            this.btnTeclado.UseVisualStyleBackColor = true;
            // 
            // btnMenuRecargas
            // 
            this.btnMenuRecargas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuRecargas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuRecargas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuRecargas.Location = new System.Drawing.Point(25, 32);
            this.btnMenuRecargas.Name = "btnMenuRecargas";
            this.btnMenuRecargas.Size = new System.Drawing.Size(355, 59);
            this.btnMenuRecargas.TabIndex = 11;
            this.btnMenuRecargas.Text = "Recargas";
            this.btnMenuRecargas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuRecargas.UseVisualStyleBackColor = true;
            this.btnMenuRecargas.Click += new System.EventHandler(this.btnMenuRecargas_Click);
            // 
            // btnMenuServicios
            // 
            this.btnMenuServicios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuServicios.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuServicios.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuServicios.Location = new System.Drawing.Point(25, 105);
            this.btnMenuServicios.Name = "btnMenuServicios";
            this.btnMenuServicios.Size = new System.Drawing.Size(355, 59);
            this.btnMenuServicios.TabIndex = 12;
            this.btnMenuServicios.Text = "Servicios";
            this.btnMenuServicios.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuServicios.UseVisualStyleBackColor = true;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnMenuSaldo);
            this.pnlMenu.Controls.Add(this.btnMenuAcercaDe);
            this.pnlMenu.Controls.Add(this.btnMenuCerrarSesion);
            this.pnlMenu.Controls.Add(this.btnMenuConfiguraciones);
            this.pnlMenu.Controls.Add(this.btnMenuBitacora);
            this.pnlMenu.Controls.Add(this.btnMenuServicios);
            this.pnlMenu.Controls.Add(this.btnMenuRecargas);
            this.pnlMenu.Location = new System.Drawing.Point(415, 3);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(407, 468);
            this.pnlMenu.TabIndex = 19;
            this.pnlMenu.Visible = false;
            this.pnlMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMenu_MouseDown);
            // 
            // btnMenuSaldo
            // 
            this.btnMenuSaldo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuSaldo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuSaldo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuSaldo.Location = new System.Drawing.Point(26, 178);
            this.btnMenuSaldo.Name = "btnMenuSaldo";
            this.btnMenuSaldo.Size = new System.Drawing.Size(355, 59);
            this.btnMenuSaldo.TabIndex = 17;
            this.btnMenuSaldo.Text = "Saldo";
            this.btnMenuSaldo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuSaldo.UseVisualStyleBackColor = true;
            this.btnMenuSaldo.Click += new System.EventHandler(this.btnSaldo_Click);
            // 
            // btnMenuAcercaDe
            // 
            this.btnMenuAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuAcercaDe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuAcercaDe.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuAcercaDe.Location = new System.Drawing.Point(26, 397);
            this.btnMenuAcercaDe.Name = "btnMenuAcercaDe";
            this.btnMenuAcercaDe.Size = new System.Drawing.Size(170, 59);
            this.btnMenuAcercaDe.TabIndex = 16;
            this.btnMenuAcercaDe.Text = "Acerca de";
            this.btnMenuAcercaDe.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuAcercaDe.UseVisualStyleBackColor = true;
            this.btnMenuAcercaDe.Click += new System.EventHandler(this.btnMenuAcercaDe_Click);
            // 
            // btnMenuCerrarSesion
            // 
            this.btnMenuCerrarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuCerrarSesion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuCerrarSesion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuCerrarSesion.Location = new System.Drawing.Point(202, 397);
            this.btnMenuCerrarSesion.Name = "btnMenuCerrarSesion";
            this.btnMenuCerrarSesion.Size = new System.Drawing.Size(179, 59);
            this.btnMenuCerrarSesion.TabIndex = 15;
            this.btnMenuCerrarSesion.Text = "Cerrar sesión";
            this.btnMenuCerrarSesion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuCerrarSesion.UseVisualStyleBackColor = true;
            this.btnMenuCerrarSesion.Click += new System.EventHandler(this.btnMenuCerrarSesion_Click);
            // 
            // btnMenuConfiguraciones
            // 
            this.btnMenuConfiguraciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuConfiguraciones.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuConfiguraciones.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuConfiguraciones.Location = new System.Drawing.Point(26, 324);
            this.btnMenuConfiguraciones.Name = "btnMenuConfiguraciones";
            this.btnMenuConfiguraciones.Size = new System.Drawing.Size(355, 59);
            this.btnMenuConfiguraciones.TabIndex = 14;
            this.btnMenuConfiguraciones.Text = "Configuraciones";
            this.btnMenuConfiguraciones.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuConfiguraciones.UseVisualStyleBackColor = true;
            this.btnMenuConfiguraciones.Click += new System.EventHandler(this.btnConfiguraciones_Click);
            // 
            // btnMenuBitacora
            // 
            this.btnMenuBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuBitacora.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMenuBitacora.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuBitacora.Location = new System.Drawing.Point(26, 251);
            this.btnMenuBitacora.Name = "btnMenuBitacora";
            this.btnMenuBitacora.Size = new System.Drawing.Size(355, 59);
            this.btnMenuBitacora.TabIndex = 13;
            this.btnMenuBitacora.Text = "Bitacora";
            this.btnMenuBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMenuBitacora.UseVisualStyleBackColor = true;
            this.btnMenuBitacora.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pnlLogIn
            // 
            this.pnlLogIn.Controls.Add(this.btnIniciarAcercade);
            this.pnlLogIn.Controls.Add(this.btnCerrarSistema);
            this.pnlLogIn.Controls.Add(this.btnIniciarSesion);
            this.pnlLogIn.Location = new System.Drawing.Point(1, 6);
            this.pnlLogIn.Name = "pnlLogIn";
            this.pnlLogIn.Size = new System.Drawing.Size(407, 468);
            this.pnlLogIn.TabIndex = 20;
            this.pnlLogIn.Visible = false;
            this.pnlLogIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLogIn_MouseDown);
            // 
            // btnIniciarAcercade
            // 
            this.btnIniciarAcercade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarAcercade.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnIniciarAcercade.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIniciarAcercade.Location = new System.Drawing.Point(26, 397);
            this.btnIniciarAcercade.Name = "btnIniciarAcercade";
            this.btnIniciarAcercade.Size = new System.Drawing.Size(170, 59);
            this.btnIniciarAcercade.TabIndex = 16;
            this.btnIniciarAcercade.Text = "Acerca de";
            this.btnIniciarAcercade.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnIniciarAcercade.UseVisualStyleBackColor = true;
            // 
            // btnCerrarSistema
            // 
            this.btnCerrarSistema.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrarSistema.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCerrarSistema.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrarSistema.Location = new System.Drawing.Point(202, 397);
            this.btnCerrarSistema.Name = "btnCerrarSistema";
            this.btnCerrarSistema.Size = new System.Drawing.Size(179, 59);
            this.btnCerrarSistema.TabIndex = 15;
            this.btnCerrarSistema.Text = "Cerrar";
            this.btnCerrarSistema.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrarSistema.UseVisualStyleBackColor = true;
            // 
            // btnIniciarSesion
            // 
            this.btnIniciarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarSesion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnIniciarSesion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIniciarSesion.Location = new System.Drawing.Point(26, 251);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Size = new System.Drawing.Size(355, 59);
            this.btnIniciarSesion.TabIndex = 13;
            this.btnIniciarSesion.Text = "Iniciar sesión";
            this.btnIniciarSesion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnIniciarSesion.UseVisualStyleBackColor = true;
            // 
            // FrmPricipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(3313, 673);
            this.Controls.Add(this.pnlLogIn);
            this.Controls.Add(this.pnlResultado);
            this.Controls.Add(this.pnlAcerca);
            this.Controls.Add(this.pnlBitacora);
            this.Controls.Add(this.pnlNotaPie);
            this.Controls.Add(this.pnlConfiguraciones);
            this.Controls.Add(this.pnlServicio);
            this.Controls.Add(this.pnlEncabezado);
            this.Controls.Add(this.pnlHazRecarga);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.pnlBtns);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FrmPricipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recargas Telnevo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmPricipal_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlHazRecarga.ResumeLayout(false);
            this.pnlHazRecarga.PerformLayout();
            this.pnlResultado.ResumeLayout(false);
            this.pnlResultado.PerformLayout();
            this.pnlEncabezado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgOperadora)).EndInit();
            this.pnlNavegacion.ResumeLayout(false);
            this.pnlConfiguraciones.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpTienda.ResumeLayout(false);
            this.tpTienda.PerformLayout();
            this.tpRecargas.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpTelcel.ResumeLayout(false);
            this.grpTelcel.PerformLayout();
            this.tpServicios.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tpDispositivos.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tpOtros.ResumeLayout(false);
            this.tpOtros.PerformLayout();
            this.pnlBitacora.ResumeLayout(false);
            this.pnlBitacora.PerformLayout();
            this.pnlAcerca.ResumeLayout(false);
            this.pnlAcerca.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlServicio.ResumeLayout(false);
            this.pnlServicio.PerformLayout();
            this.pnlNotaPie.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlLogIn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.TextBox txtTelefonoConfirmar;
        private System.Windows.Forms.Button btnRealizarRecarga;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlBtns;
        private System.Windows.Forms.Panel pnlHazRecarga;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMontoRecarga;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlResultado;
        private System.Windows.Forms.Label lblSatisfactorio;
        private System.Windows.Forms.Button btnReverso;
        private System.Windows.Forms.Label lblAutorizacion;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button btnContinuar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Label lblTituloResultado;
        private System.Windows.Forms.Panel pnlEncabezado;
        private System.Windows.Forms.Label lblFolioCaja;
        private System.Windows.Forms.Label lblFTransaccion;
        private System.Windows.Forms.Label lblMsgOperadora;
        private System.Windows.Forms.Label lblOperadora;
        private System.Windows.Forms.PictureBox imgOperadora;
        private System.Windows.Forms.Button btnRegresarOperadoras;
        private System.Windows.Forms.Panel pnlNavegacion;
        private System.Windows.Forms.Button btnSiguiente;
        private System.Windows.Forms.Button btnAtras;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlConfiguraciones;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpTienda;
        private System.Windows.Forms.TextBox txtEmpleado;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTienda;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tpRecargas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpTelcel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cboProveedorTelcel;
        private System.Windows.Forms.TextBox txtContraTelcel;
        private System.Windows.Forms.TextBox txtUsuarioTelcel;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkDividirTelcel;
        private System.Windows.Forms.ComboBox cboProveedor;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtContra;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tpServicios;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbProveedorServicios;
        private System.Windows.Forms.TextBox txtContrasenaServicios;
        private System.Windows.Forms.TextBox txtUsuarioServicios;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tpDispositivos;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboCodigoCajon;
        private System.Windows.Forms.CheckBox chkAbrirCajon;
        private System.Windows.Forms.LinkLabel lnkPredeterminado;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboImpresoras;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TabPage tpOtros;
        private System.Windows.Forms.Button btnActualizarCatalogos;
        private System.Windows.Forms.CheckBox chkCredencial;
        private System.Windows.Forms.CheckBox chkCerrarRecargar;
        private System.Windows.Forms.Panel pnlBitacora;
        private System.Windows.Forms.ComboBox cboTipoTransaccion;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtFolioInt;
        private System.Windows.Forms.Button btnTransaccion;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cboProvBitacora;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTotalMontoFallido;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpA;
        private System.Windows.Forms.DateTimePicker dtpDe;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboExito;
        private System.Windows.Forms.Label lblTotalMontoExito;
        private System.Windows.Forms.Button btnConsultar_Bitacora;
        private System.Windows.Forms.Label LblTotalRegistros;
        private System.Windows.Forms.ListView LvRegistros;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colAlta;
        private System.Windows.Forms.ColumnHeader colTelefono;
        private System.Windows.Forms.ColumnHeader colMonto;
        private System.Windows.Forms.ColumnHeader colOperadora;
        private System.Windows.Forms.ColumnHeader colExito;
        private System.Windows.Forms.ColumnHeader colMensaje;
        private System.Windows.Forms.ColumnHeader colFolio;
        private System.Windows.Forms.ColumnHeader colAutorizacion;
        private System.Windows.Forms.ColumnHeader colURecarga;
        private System.Windows.Forms.ColumnHeader colUAlta;
        private System.Windows.Forms.ColumnHeader colFolioInterno;
        private System.Windows.Forms.ColumnHeader colProveedor;
        private System.Windows.Forms.ColumnHeader colFTransaccion;
        private System.Windows.Forms.ColumnHeader colTipoTransaccion;
        private System.Windows.Forms.ColumnHeader colReferenciaServicio;
        private System.Windows.Forms.Button btnSaldoBitacora;
        private System.Windows.Forms.Button btnConciliacion;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Button btnImprimirBitacora;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlAcerca;
        private System.Windows.Forms.Button btnContinuarAcerca;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblNombreDistribuidor;
        private System.Windows.Forms.Label lblInfoDistribuidor;
        private System.Windows.Forms.Label lblConexion;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtLicencia;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlServicio;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtReferenciaServicio;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnAplicarServicio;
        private System.Windows.Forms.TextBox txtMonto2Servicio;
        private System.Windows.Forms.TextBox txtMontoServicio;
        private System.Windows.Forms.Panel pnlNotaPie;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Button btnTeclado;
        private System.Windows.Forms.Button btnMenuRecargas;
        private System.Windows.Forms.Button btnMenuServicios;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Button btnMenuSaldo;
        private System.Windows.Forms.Button btnMenuAcercaDe;
        private System.Windows.Forms.Button btnMenuCerrarSesion;
        private System.Windows.Forms.Button btnMenuConfiguraciones;
        private System.Windows.Forms.Button btnMenuBitacora;
        private System.Windows.Forms.Panel pnlLogIn;
        private System.Windows.Forms.Button btnIniciarAcercade;
        private System.Windows.Forms.Button btnCerrarSistema;
        private System.Windows.Forms.Button btnIniciarSesion;
    }
}

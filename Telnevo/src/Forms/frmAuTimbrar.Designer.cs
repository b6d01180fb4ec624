namespace Telnevo.Forms
{
	partial class frmAuTimbrar
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlTimbrar = new System.Windows.Forms.Panel();
			this.pnlEditarFactura = new System.Windows.Forms.Panel();
			this.xdtpFechaReferencia = new DevExpress.XtraEditors.DateEdit();
			this.cboUsoCFDI = new System.Windows.Forms.ComboBox();
			this.cboMetodoPago = new System.Windows.Forms.ComboBox();
			this.cboFormaPago = new System.Windows.Forms.ComboBox();
			this.label55 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.btnImpuestosLocales = new System.Windows.Forms.Button();
			this.btnVerificarClaveProductoSAT = new System.Windows.Forms.Button();
			this.btnEnviar = new System.Windows.Forms.Button();
			this.btnPago = new System.Windows.Forms.Button();
			this.btnCancelar32 = new System.Windows.Forms.Button();
			this.picCBB = new System.Windows.Forms.PictureBox();
			this.btnTimbrar = new System.Windows.Forms.Button();
			this.btnBitacora = new System.Windows.Forms.Button();
			this.btnConsultarTimbres = new System.Windows.Forms.Button();
			this.btnCerrar = new System.Windows.Forms.Button();
			this.pnlAcerca = new System.Windows.Forms.Panel();
			this.btnOpnFactura = new System.Windows.Forms.Button();
			this.txtDistribuidor = new System.Windows.Forms.TextBox();
			this.btnOkAcerca = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTimbres = new System.Windows.Forms.Label();
			this.pnlCancelar = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFolioSustitucion = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboMotivoCancelacion = new System.Windows.Forms.ComboBox();
			this.btnObtenerEstatusCancelacion = new System.Windows.Forms.Button();
			this.pbCancelar = new System.Windows.Forms.PictureBox();
			this.btnTimbrarCancelar = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlPeticionesCancelacion = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtUUID = new System.Windows.Forms.TextBox();
			this.btnRechazarCancelacion = new System.Windows.Forms.Button();
			this.btnAceptarCancelacion = new System.Windows.Forms.Button();
			this.btnPeticionesPendientes = new System.Windows.Forms.Button();
			this.pnlTimbrar.SuspendLayout();
			this.pnlEditarFactura.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xdtpFechaReferencia.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xdtpFechaReferencia.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCBB)).BeginInit();
			this.pnlAcerca.SuspendLayout();
			this.pnlCancelar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbCancelar)).BeginInit();
			this.pnlPeticionesCancelacion.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTimbrar
			// 
			this.pnlTimbrar.BackColor = System.Drawing.Color.FromArgb(242, 243, 255);
			this.pnlTimbrar.Controls.Add(this.pnlEditarFactura);
			this.pnlTimbrar.Controls.Add(this.btnImpuestosLocales);
			this.pnlTimbrar.Controls.Add(this.btnVerificarClaveProductoSAT);
			this.pnlTimbrar.Controls.Add(this.btnEnviar);
			this.pnlTimbrar.Controls.Add(this.btnPago);
			this.pnlTimbrar.Controls.Add(this.btnCancelar32);
			this.pnlTimbrar.Controls.Add(this.picCBB);
			this.pnlTimbrar.Controls.Add(this.btnTimbrar);
			this.pnlTimbrar.Location = new System.Drawing.Point(1, 0);
			this.pnlTimbrar.Name = "pnlTimbrar";
			this.pnlTimbrar.Size = new System.Drawing.Size(627, 401);
			this.pnlTimbrar.TabIndex = 27;
			// 
			// pnlEditarFactura
			// 
			this.pnlEditarFactura.Controls.Add(this.xdtpFechaReferencia);
			this.pnlEditarFactura.Controls.Add(this.cboUsoCFDI);
			this.pnlEditarFactura.Controls.Add(this.cboMetodoPago);
			this.pnlEditarFactura.Controls.Add(this.cboFormaPago);
			this.pnlEditarFactura.Controls.Add(this.label55);
			this.pnlEditarFactura.Controls.Add(this.label53);
			this.pnlEditarFactura.Controls.Add(this.label52);
			this.pnlEditarFactura.Location = new System.Drawing.Point(43, 162);
			this.pnlEditarFactura.Name = "pnlEditarFactura";
			this.pnlEditarFactura.Size = new System.Drawing.Size(312, 179);
			this.pnlEditarFactura.TabIndex = 93;
			this.pnlEditarFactura.Visible = false;
			// 
			// xdtpFechaReferencia
			// 
			this.xdtpFechaReferencia.EditValue = null;
			this.xdtpFechaReferencia.Location = new System.Drawing.Point(120, 145);
			this.xdtpFechaReferencia.Name = "xdtpFechaReferencia";
			this.xdtpFechaReferencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.xdtpFechaReferencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.xdtpFechaReferencia.Size = new System.Drawing.Size(178, 20);
			this.xdtpFechaReferencia.TabIndex = 92;
			// 
			// cboUsoCFDI
			// 
			this.cboUsoCFDI.Enabled = false;
			this.cboUsoCFDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboUsoCFDI.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.cboUsoCFDI.FormattingEnabled = true;
			this.cboUsoCFDI.Location = new System.Drawing.Point(120, 102);
			this.cboUsoCFDI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboUsoCFDI.Name = "cboUsoCFDI";
			this.cboUsoCFDI.Size = new System.Drawing.Size(178, 21);
			this.cboUsoCFDI.TabIndex = 91;
			// 
			// cboMetodoPago
			// 
			this.cboMetodoPago.Enabled = false;
			this.cboMetodoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboMetodoPago.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.cboMetodoPago.FormattingEnabled = true;
			this.cboMetodoPago.Items.AddRange(new object[] {
			"PUE Pago en una sola exhibición",
			"PPD Pago en parcialidades o diferido"});
			this.cboMetodoPago.Location = new System.Drawing.Point(120, 46);
			this.cboMetodoPago.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboMetodoPago.Name = "cboMetodoPago";
			this.cboMetodoPago.Size = new System.Drawing.Size(178, 21);
			this.cboMetodoPago.TabIndex = 90;
			// 
			// cboFormaPago
			// 
			this.cboFormaPago.Enabled = false;
			this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboFormaPago.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.cboFormaPago.FormattingEnabled = true;
			this.cboFormaPago.Items.AddRange(new object[] {
			"01 Efectivo",
			"02 Cheque",
			"03 Transferencia",
			"04 Tarjeta de crédito",
			"05 Monederos electrónicos",
			"06 Dinero electrónico",
			"07 Tarjetas digitales",
			"08 Vales de despensa",
			"09 Bienes",
			"10 Servicio",
			"11 por cuenta de tercero",
			"12 Dación en pago",
			"13 Pago por subrogación",
			"14 Pago por consignación",
			"15 Condonación",
			"16 Cancelación",
			"17 Compensación",
			"23 Novación",
			"24 Confusión",
			"25 Remisión de deuda",
			"26 Prescripción o caducidad",
			"28 Tarjeta de Débito",
			"29 Tarjeta de servicios",
			"30 Aplicación de anticipos",
			"98 NA",
			"99 Otros"});
			this.cboFormaPago.Location = new System.Drawing.Point(120, 17);
			this.cboFormaPago.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboFormaPago.Name = "cboFormaPago";
			this.cboFormaPago.Size = new System.Drawing.Size(178, 21);
			this.cboFormaPago.TabIndex = 89;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label55.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.label55.Location = new System.Drawing.Point(58, 106);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(55, 13);
			this.label55.TabIndex = 88;
			this.label55.Text = "Uso CFDI:";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label53.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.label53.Location = new System.Drawing.Point(25, 50);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(88, 13);
			this.label53.TabIndex = 87;
			this.label53.Text = "Método de pago:";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label52.ForeColor = System.Drawing.Color.FromArgb(152, 104, 200);
			this.label52.Location = new System.Drawing.Point(32, 21);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(81, 13);
			this.label52.TabIndex = 86;
			this.label52.Text = "Forma de pago:";
			// 
			// btnImpuestosLocales
			// 
			this.btnImpuestosLocales.FlatAppearance.BorderSize = 0;
			this.btnImpuestosLocales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImpuestosLocales.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImpuestosLocales.ForeColor = System.Drawing.Color.Blue;
			this.btnImpuestosLocales.Location = new System.Drawing.Point(164, 339);
			this.btnImpuestosLocales.Name = "btnImpuestosLocales";
			this.btnImpuestosLocales.Size = new System.Drawing.Size(92, 53);
			this.btnImpuestosLocales.TabIndex = 31;
			this.btnImpuestosLocales.Text = "Impuestos locales";
			this.btnImpuestosLocales.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnImpuestosLocales.UseVisualStyleBackColor = true;
			this.btnImpuestosLocales.Visible = false;
			this.btnImpuestosLocales.Click += new System.EventHandler(this.btnImpuestosLocales_Click);
			// 
			// btnVerificarClaveProductoSAT
			// 
			this.btnVerificarClaveProductoSAT.FlatAppearance.BorderSize = 0;
			this.btnVerificarClaveProductoSAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnVerificarClaveProductoSAT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnVerificarClaveProductoSAT.ForeColor = System.Drawing.Color.Blue;
			this.btnVerificarClaveProductoSAT.Location = new System.Drawing.Point(370, 339);
			this.btnVerificarClaveProductoSAT.Name = "btnVerificarClaveProductoSAT";
			this.btnVerificarClaveProductoSAT.Size = new System.Drawing.Size(92, 53);
			this.btnVerificarClaveProductoSAT.TabIndex = 30;
			this.btnVerificarClaveProductoSAT.Text = "Verificar claves";
			this.btnVerificarClaveProductoSAT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnVerificarClaveProductoSAT.UseVisualStyleBackColor = true;
			this.btnVerificarClaveProductoSAT.Visible = false;
			this.btnVerificarClaveProductoSAT.Click += new System.EventHandler(this.btnVerificarClaveProductoSAT_Click);
			// 
			// btnEnviar
			// 
			this.btnEnviar.FlatAppearance.BorderSize = 0;
			this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEnviar.ForeColor = System.Drawing.Color.Blue;
			this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEnviar.Location = new System.Drawing.Point(470, 339);
			this.btnEnviar.Name = "btnEnviar";
			this.btnEnviar.Size = new System.Drawing.Size(116, 53);
			this.btnEnviar.TabIndex = 27;
			this.btnEnviar.Text = "Enviar Correo";
			this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnEnviar.UseVisualStyleBackColor = true;
			this.btnEnviar.Visible = false;
			this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
			// 
			// btnPago
			// 
			this.btnPago.FlatAppearance.BorderSize = 0;
			this.btnPago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPago.ForeColor = System.Drawing.Color.Blue;
			this.btnPago.Location = new System.Drawing.Point(35, 339);
			this.btnPago.Name = "btnPago";
			this.btnPago.Size = new System.Drawing.Size(92, 53);
			this.btnPago.TabIndex = 29;
			this.btnPago.Text = "Editar pago";
			this.btnPago.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPago.UseVisualStyleBackColor = true;
			this.btnPago.Visible = false;
			this.btnPago.Click += new System.EventHandler(this.btnPago_Click);
			// 
			// btnCancelar32
			// 
			this.btnCancelar32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelar32.ForeColor = System.Drawing.Color.Maroon;
			this.btnCancelar32.Location = new System.Drawing.Point(35, 109);
			this.btnCancelar32.Name = "btnCancelar32";
			this.btnCancelar32.Size = new System.Drawing.Size(314, 23);
			this.btnCancelar32.TabIndex = 28;
			this.btnCancelar32.Text = "Cancelar 3.2";
			this.btnCancelar32.UseVisualStyleBackColor = true;
			this.btnCancelar32.Visible = false;
			// 
			// picCBB
			// 
			this.picCBB.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.picCBB.Location = new System.Drawing.Point(370, 16);
			this.picCBB.Name = "picCBB";
			this.picCBB.Size = new System.Drawing.Size(212, 191);
			this.picCBB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCBB.TabIndex = 23;
			this.picCBB.TabStop = false;
			// 
			// btnTimbrar
			// 
			this.btnTimbrar.BackColor = System.Drawing.Color.White;
			this.btnTimbrar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTimbrar.ForeColor = System.Drawing.Color.Blue;
			this.btnTimbrar.Location = new System.Drawing.Point(35, 16);
			this.btnTimbrar.Name = "btnTimbrar";
			this.btnTimbrar.Size = new System.Drawing.Size(314, 87);
			this.btnTimbrar.TabIndex = 10;
			this.btnTimbrar.Text = "Timbrar Factura";
			this.btnTimbrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnTimbrar.UseVisualStyleBackColor = false;
			this.btnTimbrar.Click += new System.EventHandler(this.btnTimbrar_Click);
			// 
			// btnBitacora
			// 
			this.btnBitacora.FlatAppearance.BorderColor = System.Drawing.Color.Aqua;
			this.btnBitacora.FlatAppearance.BorderSize = 0;
			this.btnBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBitacora.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnBitacora.Location = new System.Drawing.Point(12, 407);
			this.btnBitacora.Name = "btnBitacora";
			this.btnBitacora.Size = new System.Drawing.Size(86, 42);
			this.btnBitacora.TabIndex = 26;
			this.btnBitacora.Text = "Bitácora";
			this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnBitacora.UseVisualStyleBackColor = true;
			this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
			// 
			// btnConsultarTimbres
			// 
			this.btnConsultarTimbres.BackColor = System.Drawing.Color.White;
			this.btnConsultarTimbres.FlatAppearance.BorderSize = 0;
			this.btnConsultarTimbres.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConsultarTimbres.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConsultarTimbres.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnConsultarTimbres.Location = new System.Drawing.Point(134, 407);
			this.btnConsultarTimbres.Name = "btnConsultarTimbres";
			this.btnConsultarTimbres.Size = new System.Drawing.Size(117, 42);
			this.btnConsultarTimbres.TabIndex = 25;
			this.btnConsultarTimbres.Text = "Consultar Timbres";
			this.btnConsultarTimbres.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConsultarTimbres.UseVisualStyleBackColor = false;
			this.btnConsultarTimbres.Click += new System.EventHandler(this.btnConsultarTimbres_Click);
			// 
			// btnCerrar
			// 
			this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
			this.btnCerrar.Location = new System.Drawing.Point(489, 407);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new System.Drawing.Size(127, 42);
			this.btnCerrar.TabIndex = 21;
			this.btnCerrar.Text = "Cerrar";
			this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnCerrar.UseVisualStyleBackColor = true;
			this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
			// 
			// pnlAcerca
			// 
			this.pnlAcerca.BackColor = System.Drawing.Color.FromArgb(242, 243, 255);
			this.pnlAcerca.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlAcerca.Controls.Add(this.btnOpnFactura);
			this.pnlAcerca.Controls.Add(this.txtDistribuidor);
			this.pnlAcerca.Controls.Add(this.btnOkAcerca);
			this.pnlAcerca.Controls.Add(this.label5);
			this.pnlAcerca.Controls.Add(this.label6);
			this.pnlAcerca.Controls.Add(this.label2);
			this.pnlAcerca.Controls.Add(this.lblTimbres);
			this.pnlAcerca.Location = new System.Drawing.Point(1, 0);
			this.pnlAcerca.Name = "pnlAcerca";
			this.pnlAcerca.Size = new System.Drawing.Size(628, 401);
			this.pnlAcerca.TabIndex = 28;
			this.pnlAcerca.Visible = false;
			// 
			// btnOpnFactura
			// 
			this.btnOpnFactura.FlatAppearance.BorderSize = 0;
			this.btnOpnFactura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpnFactura.Location = new System.Drawing.Point(333, 347);
			this.btnOpnFactura.Name = "btnOpnFactura";
			this.btnOpnFactura.Size = new System.Drawing.Size(127, 36);
			this.btnOpnFactura.TabIndex = 9;
			this.btnOpnFactura.Text = "Certificado";
			this.btnOpnFactura.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnOpnFactura.UseVisualStyleBackColor = true;
			this.btnOpnFactura.Click += new System.EventHandler(this.btnOpnFactura_Click);
			// 
			// txtDistribuidor
			// 
			this.txtDistribuidor.BackColor = System.Drawing.Color.FromArgb(242, 243, 255);
			this.txtDistribuidor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDistribuidor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDistribuidor.ForeColor = System.Drawing.Color.Blue;
			this.txtDistribuidor.Location = new System.Drawing.Point(11, 24);
			this.txtDistribuidor.Multiline = true;
			this.txtDistribuidor.Name = "txtDistribuidor";
			this.txtDistribuidor.ReadOnly = true;
			this.txtDistribuidor.Size = new System.Drawing.Size(234, 189);
			this.txtDistribuidor.TabIndex = 8;
			this.txtDistribuidor.Text = "Teléfono: (555) 000-0000\r\nCorreo: soporte@privotia.example\r\nSitio: www.privotia.example";
			this.txtDistribuidor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnOkAcerca
			// 
			this.btnOkAcerca.FlatAppearance.BorderSize = 0;
			this.btnOkAcerca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOkAcerca.Location = new System.Drawing.Point(466, 347);
			this.btnOkAcerca.Name = "btnOkAcerca";
			this.btnOkAcerca.Size = new System.Drawing.Size(127, 36);
			this.btnOkAcerca.TabIndex = 0;
			this.btnOkAcerca.Text = "Continuar";
			this.btnOkAcerca.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnOkAcerca.UseVisualStyleBackColor = true;
			this.btnOkAcerca.Click += new System.EventHandler(this.btnOkAcerca_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label5.ForeColor = System.Drawing.Color.Gray;
			this.label5.Location = new System.Drawing.Point(71, 240);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Desarrollo de software";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.label6.Location = new System.Drawing.Point(12, 232);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 23);
			this.label6.TabIndex = 4;
			this.label6.Text = "Talroto";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.ForeColor = System.Drawing.Color.Gray;
			this.label2.Location = new System.Drawing.Point(20, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Proveedor de timbres";
			// 
			// lblTimbres
			// 
			this.lblTimbres.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTimbres.Location = new System.Drawing.Point(268, 16);
			this.lblTimbres.Name = "lblTimbres";
			this.lblTimbres.Size = new System.Drawing.Size(332, 320);
			this.lblTimbres.TabIndex = 7;
			this.lblTimbres.Text = "lblTimbres";
			// 
			// pnlCancelar
			// 
			this.pnlCancelar.BackColor = System.Drawing.Color.FromArgb(254, 235, 241);
			this.pnlCancelar.Controls.Add(this.label7);
			this.pnlCancelar.Controls.Add(this.txtFolioSustitucion);
			this.pnlCancelar.Controls.Add(this.label3);
			this.pnlCancelar.Controls.Add(this.cboMotivoCancelacion);
			this.pnlCancelar.Controls.Add(this.btnObtenerEstatusCancelacion);
			this.pnlCancelar.Controls.Add(this.pbCancelar);
			this.pnlCancelar.Controls.Add(this.btnTimbrarCancelar);
			this.pnlCancelar.Controls.Add(this.label4);
			this.pnlCancelar.Location = new System.Drawing.Point(1, 0);
			this.pnlCancelar.Name = "pnlCancelar";
			this.pnlCancelar.Size = new System.Drawing.Size(627, 401);
			this.pnlCancelar.TabIndex = 29;
			this.pnlCancelar.Visible = false;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(93, 110);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(243, 17);
			this.label7.TabIndex = 43;
			this.label7.Text = "Ej. 3dafea89-68a7-4329-815b-b9846ca557ed";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtFolioSustitucion
			// 
			this.txtFolioSustitucion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFolioSustitucion.Location = new System.Drawing.Point(26, 83);
			this.txtFolioSustitucion.Name = "txtFolioSustitucion";
			this.txtFolioSustitucion.Size = new System.Drawing.Size(314, 23);
			this.txtFolioSustitucion.TabIndex = 12;
			this.txtFolioSustitucion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Brown;
			this.label3.Location = new System.Drawing.Point(35, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 13);
			this.label3.TabIndex = 40;
			this.label3.Text = "Motivo de cancelación";
			this.label3.Click += new System.EventHandler(this.label3_Click);
			// 
			// cboMotivoCancelacion
			// 
			this.cboMotivoCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboMotivoCancelacion.FormattingEnabled = true;
			this.cboMotivoCancelacion.Items.AddRange(new object[] {
			"01 COMPROBANTE EMITIDO CON ERRORES EN LA RELACION",
			"02 COMPROBANTE EMITIDO CON ERRORES SIN RELACION",
			"03 NO SE LLEVO A CABO LA OPERACION",
			"04 OPERACION NOMINATIVA RELACIONADA EN UNA FACTURA GLOBAL"});
			this.cboMotivoCancelacion.Location = new System.Drawing.Point(26, 35);
			this.cboMotivoCancelacion.Name = "cboMotivoCancelacion";
			this.cboMotivoCancelacion.Size = new System.Drawing.Size(314, 24);
			this.cboMotivoCancelacion.TabIndex = 11;
			// 
			// btnObtenerEstatusCancelacion
			// 
			this.btnObtenerEstatusCancelacion.BackColor = System.Drawing.Color.White;
			this.btnObtenerEstatusCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnObtenerEstatusCancelacion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnObtenerEstatusCancelacion.Location = new System.Drawing.Point(26, 205);
			this.btnObtenerEstatusCancelacion.Name = "btnObtenerEstatusCancelacion";
			this.btnObtenerEstatusCancelacion.Size = new System.Drawing.Size(314, 32);
			this.btnObtenerEstatusCancelacion.TabIndex = 13;
			this.btnObtenerEstatusCancelacion.Text = "Obtener estatus";
			this.btnObtenerEstatusCancelacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnObtenerEstatusCancelacion.UseVisualStyleBackColor = false;
			this.btnObtenerEstatusCancelacion.Click += new System.EventHandler(this.btnObtenerEstatusCancelacion_Click);
			// 
			// pbCancelar
			// 
			this.pbCancelar.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.pbCancelar.Location = new System.Drawing.Point(370, 16);
			this.pbCancelar.Name = "pbCancelar";
			this.pbCancelar.Size = new System.Drawing.Size(212, 191);
			this.pbCancelar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbCancelar.TabIndex = 23;
			this.pbCancelar.TabStop = false;
			// 
			// btnTimbrarCancelar
			// 
			this.btnTimbrarCancelar.BackColor = System.Drawing.Color.White;
			this.btnTimbrarCancelar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTimbrarCancelar.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.btnTimbrarCancelar.Location = new System.Drawing.Point(26, 130);
			this.btnTimbrarCancelar.Name = "btnTimbrarCancelar";
			this.btnTimbrarCancelar.Size = new System.Drawing.Size(314, 56);
			this.btnTimbrarCancelar.TabIndex = 10;
			this.btnTimbrarCancelar.Text = "Timbrar Cancelación";
			this.btnTimbrarCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnTimbrarCancelar.UseVisualStyleBackColor = false;
			this.btnTimbrarCancelar.Click += new System.EventHandler(this.btnTimbrarCancelar_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Brown;
			this.label4.Location = new System.Drawing.Point(35, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(111, 13);
			this.label4.TabIndex = 42;
			this.label4.Text = "Folio sustitución UUID";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// pnlPeticionesCancelacion
			// 
			this.pnlPeticionesCancelacion.BackColor = System.Drawing.Color.FromArgb(254, 235, 241);
			this.pnlPeticionesCancelacion.Controls.Add(this.label1);
			this.pnlPeticionesCancelacion.Controls.Add(this.txtUUID);
			this.pnlPeticionesCancelacion.Controls.Add(this.btnRechazarCancelacion);
			this.pnlPeticionesCancelacion.Controls.Add(this.btnAceptarCancelacion);
			this.pnlPeticionesCancelacion.Controls.Add(this.btnPeticionesPendientes);
			this.pnlPeticionesCancelacion.Location = new System.Drawing.Point(2, 0);
			this.pnlPeticionesCancelacion.Name = "pnlPeticionesCancelacion";
			this.pnlPeticionesCancelacion.Size = new System.Drawing.Size(623, 401);
			this.pnlPeticionesCancelacion.TabIndex = 32;
			this.pnlPeticionesCancelacion.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(165, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(189, 13);
			this.label1.TabIndex = 36;
			this.label1.Text = "Introduzca UUID de documento CFDI:";
			// 
			// txtUUID
			// 
			this.txtUUID.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtUUID.Location = new System.Drawing.Point(163, 45);
			this.txtUUID.Name = "txtUUID";
			this.txtUUID.Size = new System.Drawing.Size(270, 30);
			this.txtUUID.TabIndex = 35;
			this.txtUUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnRechazarCancelacion
			// 
			this.btnRechazarCancelacion.BackColor = System.Drawing.Color.White;
			this.btnRechazarCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRechazarCancelacion.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.btnRechazarCancelacion.Location = new System.Drawing.Point(164, 139);
			this.btnRechazarCancelacion.Name = "btnRechazarCancelacion";
			this.btnRechazarCancelacion.Size = new System.Drawing.Size(270, 48);
			this.btnRechazarCancelacion.TabIndex = 34;
			this.btnRechazarCancelacion.Text = "Rechazar Cancelación";
			this.btnRechazarCancelacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnRechazarCancelacion.UseVisualStyleBackColor = false;
			this.btnRechazarCancelacion.Click += new System.EventHandler(this.btnRechazarCancelacion_Click);
			// 
			// btnAceptarCancelacion
			// 
			this.btnAceptarCancelacion.BackColor = System.Drawing.Color.White;
			this.btnAceptarCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAceptarCancelacion.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.btnAceptarCancelacion.Location = new System.Drawing.Point(163, 85);
			this.btnAceptarCancelacion.Name = "btnAceptarCancelacion";
			this.btnAceptarCancelacion.Size = new System.Drawing.Size(271, 48);
			this.btnAceptarCancelacion.TabIndex = 33;
			this.btnAceptarCancelacion.Text = "Aceptar Cancelación";
			this.btnAceptarCancelacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnAceptarCancelacion.UseVisualStyleBackColor = false;
			this.btnAceptarCancelacion.Click += new System.EventHandler(this.btnAceptarCancelacion_Click);
			// 
			// btnPeticionesPendientes
			// 
			this.btnPeticionesPendientes.BackColor = System.Drawing.Color.White;
			this.btnPeticionesPendientes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPeticionesPendientes.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnPeticionesPendientes.Location = new System.Drawing.Point(164, 213);
			this.btnPeticionesPendientes.Name = "btnPeticionesPendientes";
			this.btnPeticionesPendientes.Size = new System.Drawing.Size(270, 42);
			this.btnPeticionesPendientes.TabIndex = 32;
			this.btnPeticionesPendientes.Text = "Consultar peticiones pendientes";
			this.btnPeticionesPendientes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPeticionesPendientes.UseVisualStyleBackColor = false;
			this.btnPeticionesPendientes.Click += new System.EventHandler(this.btnPeticionesPendientes_Click);
			// 
			// frmAuTimbrar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(628, 461);
			this.ControlBox = false;
			this.Controls.Add(this.btnCerrar);
			this.Controls.Add(this.btnConsultarTimbres);
			this.Controls.Add(this.btnBitacora);
			this.Controls.Add(this.pnlCancelar);
			this.Controls.Add(this.pnlAcerca);
			this.Controls.Add(this.pnlTimbrar);
			this.Controls.Add(this.pnlPeticionesCancelacion);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmAuTimbrar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Timbrar";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimbrar_FormClosing);
			this.Load += new System.EventHandler(this.frmTimbrar_Load);
			this.pnlTimbrar.ResumeLayout(false);
			this.pnlEditarFactura.ResumeLayout(false);
			this.pnlEditarFactura.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xdtpFechaReferencia.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xdtpFechaReferencia.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCBB)).EndInit();
			this.pnlAcerca.ResumeLayout(false);
			this.pnlAcerca.PerformLayout();
			this.pnlCancelar.ResumeLayout(false);
			this.pnlCancelar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbCancelar)).EndInit();
			this.pnlPeticionesCancelacion.ResumeLayout(false);
			this.pnlPeticionesCancelacion.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlTimbrar;
		private System.Windows.Forms.Button btnConsultarTimbres;
		private System.Windows.Forms.PictureBox picCBB;
		private System.Windows.Forms.Button btnCerrar;
		private System.Windows.Forms.Button btnTimbrar;
		private System.Windows.Forms.Panel pnlAcerca;
		private System.Windows.Forms.Button btnOkAcerca;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTimbres;
		private System.Windows.Forms.Button btnBitacora;
		private System.Windows.Forms.Button btnEnviar;
		private System.Windows.Forms.Button btnCancelar32;
		private System.Windows.Forms.Button btnPago;
		private System.Windows.Forms.TextBox txtDistribuidor;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlCancelar;
		private System.Windows.Forms.PictureBox pbCancelar;
		private System.Windows.Forms.Button btnTimbrarCancelar;
		private System.Windows.Forms.Panel pnlPeticionesCancelacion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtUUID;
		private System.Windows.Forms.Button btnRechazarCancelacion;
		private System.Windows.Forms.Button btnAceptarCancelacion;
		private System.Windows.Forms.Button btnPeticionesPendientes;
		private System.Windows.Forms.Button btnObtenerEstatusCancelacion;
		private System.Windows.Forms.Button btnOpnFactura;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboMotivoCancelacion;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtFolioSustitucion;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnVerificarClaveProductoSAT;
		private System.Windows.Forms.Button btnImpuestosLocales;
		private System.Windows.Forms.ComboBox cboUsoCFDI;
		private System.Windows.Forms.ComboBox cboMetodoPago;
		private System.Windows.Forms.ComboBox cboFormaPago;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label52;
		private DevExpress.XtraEditors.DateEdit xdtpFechaReferencia;
		private System.Windows.Forms.Panel pnlEditarFactura;
	}
}

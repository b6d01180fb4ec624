namespace nsEnviar
{
    partial class frmTimbrar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTimbrar = new System.Windows.Forms.Panel();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnPago = new System.Windows.Forms.Button();
            this.btnCancelar32 = new System.Windows.Forms.Button();
            this.picCBB = new System.Windows.Forms.PictureBox();
            this.btnTimbrar = new System.Windows.Forms.Button();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.btnConsultarTimbres = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pnlAcerca = new System.Windows.Forms.Panel();
            this.txtDistribuidor = new System.Windows.Forms.TextBox();
            this.btnOkAcerca = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTimbres = new System.Windows.Forms.Label();
            this.pnlCancelar = new System.Windows.Forms.Panel();
            this.btnObtenerEstatusCancelacion = new System.Windows.Forms.Button();
            this.pbCancelar = new System.Windows.Forms.PictureBox();
            this.btnTimbrarCancelar = new System.Windows.Forms.Button();
            this.pnlPeticionesCancelacion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUUID = new System.Windows.Forms.TextBox();
            this.btnRechazarCancelacion = new System.Windows.Forms.Button();
            this.btnAceptarCancelacion = new System.Windows.Forms.Button();
            this.btnPeticionesPendientes = new System.Windows.Forms.Button();
            this.pnlTimbrar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCBB)).BeginInit();
            this.pnlAcerca.SuspendLayout();
            this.pnlCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCancelar)).BeginInit();
            this.pnlPeticionesCancelacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTimbrar
            // 
            this.pnlTimbrar.BackColor = System.Drawing.Color.White;
            this.pnlTimbrar.Controls.Add(this.btnEnviar);
            this.pnlTimbrar.Controls.Add(this.btnPago);
            this.pnlTimbrar.Controls.Add(this.btnCancelar32);
            this.pnlTimbrar.Controls.Add(this.picCBB);
            this.pnlTimbrar.Controls.Add(this.btnTimbrar);
            this.pnlTimbrar.Location = new System.Drawing.Point(1, 2);
            this.pnlTimbrar.Name = "pnlTimbrar";
            this.pnlTimbrar.Size = new System.Drawing.Size(627, 261);
            this.pnlTimbrar.TabIndex = 27;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = System.Drawing.Color.Blue;
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviar.Location = new System.Drawing.Point(208, 154);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(141, 53);
            this.btnEnviar.TabIndex = 27;
            this.btnEnviar.Text = "Enviar Correo";
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnPago
            // 
            this.btnPago.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPago.FlatAppearance.BorderColor = System.Drawing.Color.Aqua;
            this.btnPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPago.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnPago.Location = new System.Drawing.Point(35, 154);
            this.btnPago.Name = "btnPago";
            this.btnPago.Size = new System.Drawing.Size(124, 53);
            this.btnPago.TabIndex = 29;
            this.btnPago.Text = "Editar pago";
            this.btnPago.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPago.UseVisualStyleBackColor = true;
            this.btnPago.Visible = false;
            this.btnPago.Click += new System.EventHandler(this.btnPago_Click);
            // 
            // btnCancelar32
            // 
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
            this.picCBB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.picCBB.Location = new System.Drawing.Point(370, 16);
            this.picCBB.Name = "picCBB";
            this.picCBB.Size = new System.Drawing.Size(212, 191);
            this.picCBB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCBB.TabIndex = 23;
            this.picCBB.TabStop = false;
            // 
            // btnTimbrar
            // 
            this.btnTimbrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnBitacora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBitacora.FlatAppearance.BorderColor = System.Drawing.Color.Aqua;
            this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnBitacora.Location = new System.Drawing.Point(12, 269);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new System.Drawing.Size(116, 53);
            this.btnBitacora.TabIndex = 26;
            this.btnBitacora.Text = "Bitácora";
            this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBitacora.UseVisualStyleBackColor = true;
            this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
            // 
            // btnConsultarTimbres
            // 
            this.btnConsultarTimbres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConsultarTimbres.BackColor = System.Drawing.Color.White;
            this.btnConsultarTimbres.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarTimbres.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnConsultarTimbres.Location = new System.Drawing.Point(134, 269);
            this.btnConsultarTimbres.Name = "btnConsultarTimbres";
            this.btnConsultarTimbres.Size = new System.Drawing.Size(163, 53);
            this.btnConsultarTimbres.TabIndex = 25;
            this.btnConsultarTimbres.Text = "Consultar Timbres";
            this.btnConsultarTimbres.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultarTimbres.UseVisualStyleBackColor = false;
            this.btnConsultarTimbres.Click += new System.EventHandler(this.btnConsultarTimbres_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(489, 269);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(127, 53);
            this.btnCerrar.TabIndex = 21;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // pnlAcerca
            // 
            this.pnlAcerca.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.pnlAcerca.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlAcerca.Controls.Add(this.txtDistribuidor);
            this.pnlAcerca.Controls.Add(this.btnOkAcerca);
            this.pnlAcerca.Controls.Add(this.label5);
            this.pnlAcerca.Controls.Add(this.label6);
            this.pnlAcerca.Controls.Add(this.label2);
            this.pnlAcerca.Controls.Add(this.lblTimbres);
            this.pnlAcerca.Location = new System.Drawing.Point(1, 2);
            this.pnlAcerca.Name = "pnlAcerca";
            this.pnlAcerca.Size = new System.Drawing.Size(624, 258);
            this.pnlAcerca.TabIndex = 28;
            this.pnlAcerca.Visible = false;
            // 
            // txtDistribuidor
            // 
            this.txtDistribuidor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.txtDistribuidor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDistribuidor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDistribuidor.ForeColor = System.Drawing.Color.Blue;
            this.txtDistribuidor.Location = new System.Drawing.Point(11, 24);
            this.txtDistribuidor.Multiline = true;
            this.txtDistribuidor.Name = "txtDistribuidor";
            this.txtDistribuidor.ReadOnly = true;
            this.txtDistribuidor.Size = new System.Drawing.Size(234, 189);
            this.txtDistribuidor.TabIndex = 8;
            this.txtDistribuidor.Text = "Teléfono: (555) 010-0000\r\nCorreo: soporte@soluciones.example\r\nSitio: www.soluciones.example";
            this.txtDistribuidor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOkAcerca
            // 
            this.btnOkAcerca.Location = new System.Drawing.Point(488, 213);
            this.btnOkAcerca.Name = "btnOkAcerca";
            this.btnOkAcerca.Size = new System.Drawing.Size(127, 36);
            this.btnOkAcerca.TabIndex = 0;
            this.btnOkAcerca.Text = "Continuar";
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
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(12, 232);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "Soluciones Ejemplo";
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
            this.lblTimbres.Size = new System.Drawing.Size(331, 191);
            this.lblTimbres.TabIndex = 7;
            this.lblTimbres.Text = "lblTimbres";
            // 
            // pnlCancelar
            // 
            this.pnlCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.pnlCancelar.Controls.Add(this.btnObtenerEstatusCancelacion);
            this.pnlCancelar.Controls.Add(this.pbCancelar);
            this.pnlCancelar.Controls.Add(this.btnTimbrarCancelar);
            this.pnlCancelar.Location = new System.Drawing.Point(1, 0);
            this.pnlCancelar.Name = "pnlCancelar";
            this.pnlCancelar.Size = new System.Drawing.Size(627, 263);
            this.pnlCancelar.TabIndex = 29;
            this.pnlCancelar.Visible = false;
            // 
            // btnObtenerEstatusCancelacion
            // 
            this.btnObtenerEstatusCancelacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnObtenerEstatusCancelacion.BackColor = System.Drawing.Color.White;
            this.btnObtenerEstatusCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnObtenerEstatusCancelacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnObtenerEstatusCancelacion.Location = new System.Drawing.Point(26, 175);
            this.btnObtenerEstatusCancelacion.Name = "btnObtenerEstatusCancelacion";
            this.btnObtenerEstatusCancelacion.Size = new System.Drawing.Size(314, 32);
            this.btnObtenerEstatusCancelacion.TabIndex = 38;
            this.btnObtenerEstatusCancelacion.Text = "Obtener estatus";
            this.btnObtenerEstatusCancelacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnObtenerEstatusCancelacion.UseVisualStyleBackColor = false;
            this.btnObtenerEstatusCancelacion.Click += new System.EventHandler(this.btnObtenerEstatusCancelacion_Click);
            // 
            // pbCancelar
            // 
            this.pbCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pbCancelar.Location = new System.Drawing.Point(370, 16);
            this.pbCancelar.Name = "pbCancelar";
            this.pbCancelar.Size = new System.Drawing.Size(212, 191);
            this.pbCancelar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCancelar.TabIndex = 23;
            this.pbCancelar.TabStop = false;
            // 
            // btnTimbrarCancelar
            // 
            this.btnTimbrarCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTimbrarCancelar.BackColor = System.Drawing.Color.White;
            this.btnTimbrarCancelar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimbrarCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnTimbrarCancelar.Location = new System.Drawing.Point(26, 16);
            this.btnTimbrarCancelar.Name = "btnTimbrarCancelar";
            this.btnTimbrarCancelar.Size = new System.Drawing.Size(314, 56);
            this.btnTimbrarCancelar.TabIndex = 10;
            this.btnTimbrarCancelar.Text = "Timbrar Cancelación";
            this.btnTimbrarCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTimbrarCancelar.UseVisualStyleBackColor = false;
            this.btnTimbrarCancelar.Click += new System.EventHandler(this.btnTimbrarCancelar_Click);
            // 
            // pnlPeticionesCancelacion
            // 
            this.pnlPeticionesCancelacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.pnlPeticionesCancelacion.Controls.Add(this.label1);
            this.pnlPeticionesCancelacion.Controls.Add(this.txtUUID);
            this.pnlPeticionesCancelacion.Controls.Add(this.btnRechazarCancelacion);
            this.pnlPeticionesCancelacion.Controls.Add(this.btnAceptarCancelacion);
            this.pnlPeticionesCancelacion.Controls.Add(this.btnPeticionesPendientes);
            this.pnlPeticionesCancelacion.Location = new System.Drawing.Point(3, 0);
            this.pnlPeticionesCancelacion.Name = "pnlPeticionesCancelacion";
            this.pnlPeticionesCancelacion.Size = new System.Drawing.Size(623, 263);
            this.pnlPeticionesCancelacion.TabIndex = 32;
            this.pnlPeticionesCancelacion.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 13);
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
            this.btnRechazarCancelacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRechazarCancelacion.BackColor = System.Drawing.Color.White;
            this.btnRechazarCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRechazarCancelacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.btnAceptarCancelacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptarCancelacion.BackColor = System.Drawing.Color.White;
            this.btnAceptarCancelacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptarCancelacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.btnPeticionesPendientes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPeticionesPendientes.BackColor = System.Drawing.Color.White;
            this.btnPeticionesPendientes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPeticionesPendientes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnPeticionesPendientes.Location = new System.Drawing.Point(164, 213);
            this.btnPeticionesPendientes.Name = "btnPeticionesPendientes";
            this.btnPeticionesPendientes.Size = new System.Drawing.Size(270, 42);
            this.btnPeticionesPendientes.TabIndex = 32;
            this.btnPeticionesPendientes.Text = "Consultar peticiones pendientes";
            this.btnPeticionesPendientes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPeticionesPendientes.UseVisualStyleBackColor = false;
            this.btnPeticionesPendientes.Click += new System.EventHandler(this.btnPeticionesPendientes_Click);
            // 
            // frmTimbrar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(628, 334);
            this.ControlBox = false;
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnConsultarTimbres);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.pnlTimbrar);
            this.Controls.Add(this.pnlAcerca);
            this.Controls.Add(this.pnlPeticionesCancelacion);
            this.Controls.Add(this.pnlCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmTimbrar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Timbrar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimbrar_FormClosing);
            this.Load += new System.EventHandler(this.frmTimbrar_Load);
            this.pnlTimbrar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCBB)).EndInit();
            this.pnlAcerca.ResumeLayout(false);
            this.pnlAcerca.PerformLayout();
            this.pnlCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCancelar)).EndInit();
            this.pnlPeticionesCancelacion.ResumeLayout(false);
            this.pnlPeticionesCancelacion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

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
    }
}

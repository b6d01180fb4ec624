namespace Telnevo.Forms
{
    partial class frmBuClientes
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNuevas = new System.Windows.Forms.Button();
            this.chbEnter = new System.Windows.Forms.CheckBox();
            this.lblBusquedas = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnPagoMasivo = new System.Windows.Forms.Button();
            this.btnNuevaFactura = new System.Windows.Forms.Button();
            this.btnNuevaVenta = new System.Windows.Forms.Button();
            this.btnNuevaCotizacion = new System.Windows.Forms.Button();
            this.btnBusquedaAvz = new System.Windows.Forms.Button();
            this.btnModulo = new System.Windows.Forms.Button();
            this.btnNuevoCliente = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.btnAB = new System.Windows.Forms.Button();
            this.btnCD = new System.Windows.Forms.Button();
            this.btnEF = new System.Windows.Forms.Button();
            this.btnGH = new System.Windows.Forms.Button();
            this.btnIJ = new System.Windows.Forms.Button();
            this.btnKL = new System.Windows.Forms.Button();
            this.btnMN = new System.Windows.Forms.Button();
            this.btnOP = new System.Windows.Forms.Button();
            this.btnQR = new System.Windows.Forms.Button();
            this.btnST = new System.Windows.Forms.Button();
            this.btnUV = new System.Windows.Forms.Button();
            this.btnWX = new System.Windows.Forms.Button();
            this.btnYZ = new System.Windows.Forms.Button();
            this.lbCatalogos = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnLimpiarCatalogos = new System.Windows.Forms.Button();
            this.gvResultados = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBtnEstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.idCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefono = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombreCorto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatalgo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotasEmergentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditoCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUltimasVentas = new System.Windows.Forms.Button();
            this.btnNotasEmergentes = new System.Windows.Forms.Button();
            this.btnGuardarNotasEmergentes = new System.Windows.Forms.Button();
            this.txtNotasEmergentes = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbCatalogos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Buscar Id / Nombres / Teléfono / RFC:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuscar.Location = new System.Drawing.Point(14, 47);
            this.txtBuscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(117, 27);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyUp);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscar.Location = new System.Drawing.Point(137, 43);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(40, 37);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label2.Location = new System.Drawing.Point(21, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 11);
            this.label2.TabIndex = 3;
            this.label2.Text = "Status:";
            // 
            // cbStatus
            // 
            this.cbStatus.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStatus.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Activo",
            "Baja",
            "Todos"});
            this.cbStatus.Location = new System.Drawing.Point(14, 112);
            this.cbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(163, 24);
            this.cbStatus.TabIndex = 4;
            this.cbStatus.DropDownClosed += new System.EventHandler(this.cbStatus_DropDownClosed);
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.label3.Location = new System.Drawing.Point(10, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 11);
            this.label3.TabIndex = 5;
            this.label3.Text = "Catálogo:";
            // 
            // btnNuevas
            // 
            this.btnNuevas.FlatAppearance.BorderSize = 0;
            this.btnNuevas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNuevas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnNuevas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevas.Location = new System.Drawing.Point(12, 470);
            this.btnNuevas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNuevas.Name = "btnNuevas";
            this.btnNuevas.Size = new System.Drawing.Size(165, 43);
            this.btnNuevas.TabIndex = 7;
            this.btnNuevas.Text = "Top nuevos F9";
            this.btnNuevas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevas.UseVisualStyleBackColor = true;
            this.btnNuevas.Click += new System.EventHandler(this.btnNuevas_Click);
            // 
            // chbEnter
            // 
            this.chbEnter.AutoSize = true;
            this.chbEnter.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbEnter.ForeColor = System.Drawing.Color.Gray;
            this.chbEnter.Location = new System.Drawing.Point(14, 521);
            this.chbEnter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbEnter.Name = "chbEnter";
            this.chbEnter.Size = new System.Drawing.Size(164, 15);
            this.chbEnter.TabIndex = 8;
            this.chbEnter.Text = "Buscar al presionar <Intro>";
            this.chbEnter.UseVisualStyleBackColor = true;
            this.chbEnter.CheckedChanged += new System.EventHandler(this.chbEnter_CheckedChanged);
            // 
            // lblBusquedas
            // 
            this.lblBusquedas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusquedas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.lblBusquedas.Location = new System.Drawing.Point(336, 513);
            this.lblBusquedas.Name = "lblBusquedas";
            this.lblBusquedas.Size = new System.Drawing.Size(278, 19);
            this.lblBusquedas.TabIndex = 10;
            this.lblBusquedas.Text = "Resultados de búsqueda, n Ctes";
            this.lblBusquedas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(152, 104, 200);
            this.panel1.Controls.Add(this.btnExportar);
            this.panel1.Controls.Add(this.btnPagoMasivo);
            this.panel1.Controls.Add(this.btnNuevaFactura);
            this.panel1.Controls.Add(this.btnNuevaVenta);
            this.panel1.Controls.Add(this.btnNuevaCotizacion);
            this.panel1.Controls.Add(this.btnBusquedaAvz);
            this.panel1.Controls.Add(this.btnModulo);
            this.panel1.Controls.Add(this.btnNuevoCliente);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Controls.Add(this.btnSeleccionar);
            this.panel1.Location = new System.Drawing.Point(620, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(185, 575);
            this.panel1.TabIndex = 12;
            // 
            // btnExportar
            // 
            this.btnExportar.FlatAppearance.BorderSize = 0;
            this.btnExportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportar.ForeColor = System.Drawing.Color.White;
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportar.Location = new System.Drawing.Point(3, 482);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(125, 50);
            this.btnExportar.TabIndex = 31;
            this.btnExportar.Text = "Exportar PDF";
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnPagoMasivo
            // 
            this.btnPagoMasivo.FlatAppearance.BorderSize = 0;
            this.btnPagoMasivo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnPagoMasivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagoMasivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagoMasivo.ForeColor = System.Drawing.Color.White;
            this.btnPagoMasivo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPagoMasivo.Location = new System.Drawing.Point(3, 433);
            this.btnPagoMasivo.Name = "btnPagoMasivo";
            this.btnPagoMasivo.Size = new System.Drawing.Size(125, 50);
            this.btnPagoMasivo.TabIndex = 30;
            this.btnPagoMasivo.Text = "Nuevo pago masivo";
            this.btnPagoMasivo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPagoMasivo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPagoMasivo.UseVisualStyleBackColor = true;
            this.btnPagoMasivo.Click += new System.EventHandler(this.btnPagoMasivo_Click);
            // 
            // btnNuevaFactura
            // 
            this.btnNuevaFactura.FlatAppearance.BorderSize = 0;
            this.btnNuevaFactura.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnNuevaFactura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevaFactura.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevaFactura.ForeColor = System.Drawing.Color.White;
            this.btnNuevaFactura.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaFactura.Location = new System.Drawing.Point(3, 386);
            this.btnNuevaFactura.Name = "btnNuevaFactura";
            this.btnNuevaFactura.Size = new System.Drawing.Size(125, 50);
            this.btnNuevaFactura.TabIndex = 7;
            this.btnNuevaFactura.Text = "Nueva Factura F8";
            this.btnNuevaFactura.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaFactura.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevaFactura.UseVisualStyleBackColor = true;
            // 
            // btnNuevaVenta
            // 
            this.btnNuevaVenta.FlatAppearance.BorderSize = 0;
            this.btnNuevaVenta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnNuevaVenta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevaVenta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevaVenta.ForeColor = System.Drawing.Color.White;
            this.btnNuevaVenta.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaVenta.Location = new System.Drawing.Point(3, 343);
            this.btnNuevaVenta.Name = "btnNuevaVenta";
            this.btnNuevaVenta.Size = new System.Drawing.Size(125, 50);
            this.btnNuevaVenta.TabIndex = 6;
            this.btnNuevaVenta.Text = "Nueva Vta F7";
            this.btnNuevaVenta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaVenta.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevaVenta.UseVisualStyleBackColor = true;
            // 
            // btnNuevaCotizacion
            // 
            this.btnNuevaCotizacion.FlatAppearance.BorderSize = 0;
            this.btnNuevaCotizacion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnNuevaCotizacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevaCotizacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevaCotizacion.ForeColor = System.Drawing.Color.White;
            this.btnNuevaCotizacion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaCotizacion.Location = new System.Drawing.Point(3, 300);
            this.btnNuevaCotizacion.Name = "btnNuevaCotizacion";
            this.btnNuevaCotizacion.Size = new System.Drawing.Size(125, 50);
            this.btnNuevaCotizacion.TabIndex = 5;
            this.btnNuevaCotizacion.Text = "Nuevo Cot F6";
            this.btnNuevaCotizacion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaCotizacion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevaCotizacion.UseVisualStyleBackColor = true;
            // 
            // btnBusquedaAvz
            // 
            this.btnBusquedaAvz.FlatAppearance.BorderSize = 0;
            this.btnBusquedaAvz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnBusquedaAvz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBusquedaAvz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBusquedaAvz.ForeColor = System.Drawing.Color.White;
            this.btnBusquedaAvz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvz.Location = new System.Drawing.Point(3, 251);
            this.btnBusquedaAvz.Name = "btnBusquedaAvz";
            this.btnBusquedaAvz.Size = new System.Drawing.Size(125, 50);
            this.btnBusquedaAvz.TabIndex = 4;
            this.btnBusquedaAvz.Text = "Búsqueda avanzada F5";
            this.btnBusquedaAvz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBusquedaAvz.UseVisualStyleBackColor = true;
            // 
            // btnModulo
            // 
            this.btnModulo.FlatAppearance.BorderSize = 0;
            this.btnModulo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnModulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModulo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModulo.ForeColor = System.Drawing.Color.White;
            this.btnModulo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModulo.Location = new System.Drawing.Point(3, 205);
            this.btnModulo.Name = "btnModulo";
            this.btnModulo.Size = new System.Drawing.Size(125, 50);
            this.btnModulo.TabIndex = 3;
            this.btnModulo.Text = "Ir a Módulo F4";
            this.btnModulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModulo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModulo.UseVisualStyleBackColor = true;
            // 
            // btnNuevoCliente
            // 
            this.btnNuevoCliente.FlatAppearance.BorderSize = 0;
            this.btnNuevoCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.btnNuevoCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevoCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevoCliente.ForeColor = System.Drawing.Color.White;
            this.btnNuevoCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.Location = new System.Drawing.Point(3, 162);
            this.btnNuevoCliente.Name = "btnNuevoCliente";
            this.btnNuevoCliente.Size = new System.Drawing.Size(125, 50);
            this.btnNuevoCliente.TabIndex = 2;
            this.btnNuevoCliente.Text = "Nuevo Cte F3";
            this.btnNuevoCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevoCliente.UseVisualStyleBackColor = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancelar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.Purple;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new System.Drawing.Point(10, 92);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(118, 66);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar búsqueda F2";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSeleccionar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeleccionar.ForeColor = System.Drawing.Color.Purple;
            this.btnSeleccionar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSeleccionar.Location = new System.Drawing.Point(10, 21);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(118, 66);
            this.btnSeleccionar.TabIndex = 0;
            this.btnSeleccionar.Text = "Seleccionar F1";
            this.btnSeleccionar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSeleccionar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSeleccionar.UseVisualStyleBackColor = true;
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // btnAB
            // 
            this.btnAB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAB.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnAB.Location = new System.Drawing.Point(183, 9);
            this.btnAB.Name = "btnAB";
            this.btnAB.Size = new System.Drawing.Size(33, 28);
            this.btnAB.TabIndex = 13;
            this.btnAB.Text = "A B";
            this.btnAB.UseVisualStyleBackColor = true;
            this.btnAB.Click += new System.EventHandler(this.btnAB_Click);
            // 
            // btnCD
            // 
            this.btnCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCD.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnCD.Location = new System.Drawing.Point(216, 9);
            this.btnCD.Name = "btnCD";
            this.btnCD.Size = new System.Drawing.Size(33, 28);
            this.btnCD.TabIndex = 14;
            this.btnCD.Text = "C D";
            this.btnCD.UseVisualStyleBackColor = true;
            this.btnCD.Click += new System.EventHandler(this.btnCD_Click);
            // 
            // btnEF
            // 
            this.btnEF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEF.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnEF.Location = new System.Drawing.Point(249, 9);
            this.btnEF.Name = "btnEF";
            this.btnEF.Size = new System.Drawing.Size(33, 28);
            this.btnEF.TabIndex = 15;
            this.btnEF.Text = "E F";
            this.btnEF.UseVisualStyleBackColor = true;
            this.btnEF.Click += new System.EventHandler(this.btnEF_Click);
            // 
            // btnGH
            // 
            this.btnGH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGH.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGH.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnGH.Location = new System.Drawing.Point(282, 9);
            this.btnGH.Name = "btnGH";
            this.btnGH.Size = new System.Drawing.Size(33, 28);
            this.btnGH.TabIndex = 16;
            this.btnGH.Text = "G H";
            this.btnGH.UseVisualStyleBackColor = true;
            this.btnGH.Click += new System.EventHandler(this.btnGH_Click);
            // 
            // btnIJ
            // 
            this.btnIJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIJ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIJ.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnIJ.Location = new System.Drawing.Point(315, 9);
            this.btnIJ.Name = "btnIJ";
            this.btnIJ.Size = new System.Drawing.Size(33, 28);
            this.btnIJ.TabIndex = 17;
            this.btnIJ.Text = "I J";
            this.btnIJ.UseVisualStyleBackColor = true;
            this.btnIJ.Click += new System.EventHandler(this.btnIJ_Click);
            // 
            // btnKL
            // 
            this.btnKL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKL.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnKL.Location = new System.Drawing.Point(348, 9);
            this.btnKL.Name = "btnKL";
            this.btnKL.Size = new System.Drawing.Size(33, 28);
            this.btnKL.TabIndex = 18;
            this.btnKL.Text = "K L";
            this.btnKL.UseVisualStyleBackColor = true;
            this.btnKL.Click += new System.EventHandler(this.btnKL_Click);
            // 
            // btnMN
            // 
            this.btnMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMN.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnMN.Location = new System.Drawing.Point(381, 9);
            this.btnMN.Name = "btnMN";
            this.btnMN.Size = new System.Drawing.Size(33, 28);
            this.btnMN.TabIndex = 19;
            this.btnMN.Text = "M N";
            this.btnMN.UseVisualStyleBackColor = true;
            this.btnMN.Click += new System.EventHandler(this.btnMN_Click);
            // 
            // btnOP
            // 
            this.btnOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOP.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnOP.Location = new System.Drawing.Point(414, 9);
            this.btnOP.Name = "btnOP";
            this.btnOP.Size = new System.Drawing.Size(33, 28);
            this.btnOP.TabIndex = 20;
            this.btnOP.Text = "O P";
            this.btnOP.UseVisualStyleBackColor = true;
            this.btnOP.Click += new System.EventHandler(this.btnOP_Click);
            // 
            // btnQR
            // 
            this.btnQR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQR.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnQR.Location = new System.Drawing.Point(447, 9);
            this.btnQR.Name = "btnQR";
            this.btnQR.Size = new System.Drawing.Size(33, 28);
            this.btnQR.TabIndex = 21;
            this.btnQR.Text = "Q R";
            this.btnQR.UseVisualStyleBackColor = true;
            this.btnQR.Click += new System.EventHandler(this.btnQR_Click);
            // 
            // btnST
            // 
            this.btnST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnST.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnST.Location = new System.Drawing.Point(480, 9);
            this.btnST.Name = "btnST";
            this.btnST.Size = new System.Drawing.Size(33, 28);
            this.btnST.TabIndex = 22;
            this.btnST.Text = "S T";
            this.btnST.UseVisualStyleBackColor = true;
            this.btnST.Click += new System.EventHandler(this.btnST_Click);
            // 
            // btnUV
            // 
            this.btnUV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUV.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnUV.Location = new System.Drawing.Point(513, 9);
            this.btnUV.Name = "btnUV";
            this.btnUV.Size = new System.Drawing.Size(33, 28);
            this.btnUV.TabIndex = 23;
            this.btnUV.Text = "U V";
            this.btnUV.UseVisualStyleBackColor = true;
            this.btnUV.Click += new System.EventHandler(this.btnUV_Click);
            // 
            // btnWX
            // 
            this.btnWX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWX.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnWX.Location = new System.Drawing.Point(546, 9);
            this.btnWX.Name = "btnWX";
            this.btnWX.Size = new System.Drawing.Size(33, 28);
            this.btnWX.TabIndex = 24;
            this.btnWX.Text = "W X";
            this.btnWX.UseVisualStyleBackColor = true;
            this.btnWX.Click += new System.EventHandler(this.btnWX_Click);
            // 
            // btnYZ
            // 
            this.btnYZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYZ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYZ.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnYZ.Location = new System.Drawing.Point(579, 9);
            this.btnYZ.Name = "btnYZ";
            this.btnYZ.Size = new System.Drawing.Size(33, 28);
            this.btnYZ.TabIndex = 25;
            this.btnYZ.Text = "Y Z";
            this.btnYZ.UseVisualStyleBackColor = true;
            this.btnYZ.Click += new System.EventHandler(this.btnYZ_Click);
            // 
            // lbCatalogos
            // 
            this.lbCatalogos.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lbCatalogos.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCatalogos.Appearance.ForeColor = System.Drawing.Color.Purple;
            this.lbCatalogos.Appearance.Options.UseBackColor = true;
            this.lbCatalogos.Appearance.Options.UseFont = true;
            this.lbCatalogos.Appearance.Options.UseForeColor = true;
            this.lbCatalogos.CheckOnClick = true;
            this.lbCatalogos.Location = new System.Drawing.Point(12, 177);
            this.lbCatalogos.Name = "lbCatalogos";
            this.lbCatalogos.Size = new System.Drawing.Size(165, 233);
            this.lbCatalogos.TabIndex = 26;
            this.lbCatalogos.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.lbCatalogos_ItemCheck);
            this.lbCatalogos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbCatalogos_KeyPress);
            // 
            // btnLimpiarCatalogos
            // 
            this.btnLimpiarCatalogos.ForeColor = System.Drawing.Color.Brown;
            this.btnLimpiarCatalogos.Location = new System.Drawing.Point(145, 148);
            this.btnLimpiarCatalogos.Name = "btnLimpiarCatalogos";
            this.btnLimpiarCatalogos.Size = new System.Drawing.Size(32, 23);
            this.btnLimpiarCatalogos.TabIndex = 27;
            this.btnLimpiarCatalogos.Text = "X";
            this.btnLimpiarCatalogos.UseVisualStyleBackColor = true;
            this.btnLimpiarCatalogos.Click += new System.EventHandler(this.btnLimpiarCatalogos_Click);
            // 
            // gvResultados
            // 
            this.gvResultados.EmbeddedNavigator.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvResultados.EmbeddedNavigator.Appearance.Options.UseFont = true;
            this.gvResultados.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gvResultados.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvResultados.Location = new System.Drawing.Point(184, 43);
            this.gvResultados.MainView = this.gridView1;
            this.gvResultados.Name = "gvResultados";
            this.gvResultados.Size = new System.Drawing.Size(430, 462);
            this.gvResultados.TabIndex = 28;
            this.gvResultados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gvResultados.DoubleClick += new System.EventHandler(this.gvResultados_DoubleClick);
            this.gvResultados.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvResultados_KeyPress);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gridView1.Appearance.Empty.BackColor2 = System.Drawing.Color.FromArgb(235, 225, 242);
            this.gridView1.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.gridView1.Appearance.EvenRow.Options.UseFont = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FixedLine.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.gridView1.Appearance.FixedLine.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.Plum;
            this.gridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Purple;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.GroupRow.Font = new System.Drawing.Font("Monotype Corsiva", 5.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.GroupRow.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(64, 0, 64);
            this.gridView1.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.Purple;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.HotTrackedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.HotTrackedRow.BorderColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.HotTrackedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HotTrackedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.HotTrackedRow.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.OddRow.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.RowSeparator.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.gridView1.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.gridView1.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(64, 0, 64);
            this.gridView1.Appearance.SelectedRow.BorderColor = System.Drawing.Color.Purple;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Purple;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridView1.Appearance.VertLine.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBtnEstatus,
            this.idCliente,
            this.colNombre,
            this.colTelefono,
            this.colNombreCorto,
            this.colCatalgo,
            this.colPrecio,
            this.colNotasEmergentes,
            this.colCreditoCliente});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gvResultados;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowGroupExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsHint.ShowCellHints = false;
            this.gridView1.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView1.OptionsHint.ShowFooterHints = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsPrint.ExpandAllGroups = false;
            this.gridView1.OptionsPrint.PrintGroupFooter = false;
            this.gridView1.OptionsPrint.PrintHeader = false;
            this.gridView1.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.AllowCellMerge = true;
            this.gridView1.OptionsView.AllowHtmlDrawGroups = false;
            this.gridView1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.PaintStyleName = "Skin";
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colBtnEstatus
            // 
            this.colBtnEstatus.Caption = "Estatus";
            this.colBtnEstatus.FieldName = "baja";
            this.colBtnEstatus.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.colBtnEstatus.Name = "colBtnEstatus";
            this.colBtnEstatus.OptionsColumn.AllowEdit = false;
            this.colBtnEstatus.OptionsColumn.AllowFocus = false;
            this.colBtnEstatus.Visible = true;
            this.colBtnEstatus.VisibleIndex = 0;
            this.colBtnEstatus.Width = 24;
            // 
            // idCliente
            // 
            this.idCliente.Caption = "Id";
            this.idCliente.DisplayFormat.FormatString = "00000";
            this.idCliente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.idCliente.FieldName = "id";
            this.idCliente.Name = "idCliente";
            this.idCliente.OptionsColumn.AllowEdit = false;
            this.idCliente.Visible = true;
            this.idCliente.VisibleIndex = 1;
            this.idCliente.Width = 42;
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Nombre";
            this.colNombre.FieldName = "nombre";
            this.colNombre.Name = "colNombre";
            this.colNombre.OptionsColumn.AllowEdit = false;
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 2;
            this.colNombre.Width = 125;
            // 
            // colTelefono
            // 
            this.colTelefono.Caption = "Teléfono";
            this.colTelefono.FieldName = "numTel1";
            this.colTelefono.Name = "colTelefono";
            this.colTelefono.OptionsColumn.AllowEdit = false;
            this.colTelefono.Visible = true;
            this.colTelefono.VisibleIndex = 3;
            this.colTelefono.Width = 29;
            // 
            // colNombreCorto
            // 
            this.colNombreCorto.Caption = "Nombre corto";
            this.colNombreCorto.FieldName = "nomCorto";
            this.colNombreCorto.Name = "colNombreCorto";
            this.colNombreCorto.OptionsColumn.AllowEdit = false;
            this.colNombreCorto.Visible = true;
            this.colNombreCorto.VisibleIndex = 4;
            this.colNombreCorto.Width = 29;
            // 
            // colCatalgo
            // 
            this.colCatalgo.Caption = "Catálogo";
            this.colCatalgo.FieldName = "catalogo";
            this.colCatalgo.Name = "colCatalgo";
            this.colCatalgo.OptionsColumn.AllowEdit = false;
            this.colCatalgo.Visible = true;
            this.colCatalgo.VisibleIndex = 5;
            this.colCatalgo.Width = 29;
            // 
            // colPrecio
            // 
            this.colPrecio.Caption = "Precio";
            this.colPrecio.FieldName = "precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.OptionsColumn.AllowEdit = false;
            this.colPrecio.Visible = true;
            this.colPrecio.VisibleIndex = 6;
            this.colPrecio.Width = 29;
            // 
            // colNotasEmergentes
            // 
            this.colNotasEmergentes.Caption = "Notas emergentes";
            this.colNotasEmergentes.FieldName = "notasEmergentes";
            this.colNotasEmergentes.Name = "colNotasEmergentes";
            this.colNotasEmergentes.OptionsColumn.AllowEdit = false;
            this.colNotasEmergentes.Width = 29;
            // 
            // colCreditoCliente
            // 
            this.colCreditoCliente.Caption = "Crédito";
            this.colCreditoCliente.FieldName = "credito";
            this.colCreditoCliente.Name = "colCreditoCliente";
            this.colCreditoCliente.OptionsColumn.AllowEdit = false;
            this.colCreditoCliente.Visible = true;
            this.colCreditoCliente.VisibleIndex = 7;
            this.colCreditoCliente.Width = 62;
            // 
            // btnUltimasVentas
            // 
            this.btnUltimasVentas.FlatAppearance.BorderSize = 0;
            this.btnUltimasVentas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUltimasVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUltimasVentas.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUltimasVentas.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnUltimasVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUltimasVentas.Location = new System.Drawing.Point(12, 419);
            this.btnUltimasVentas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUltimasVentas.Name = "btnUltimasVentas";
            this.btnUltimasVentas.Size = new System.Drawing.Size(165, 43);
            this.btnUltimasVentas.TabIndex = 29;
            this.btnUltimasVentas.Text = "Top últimas vtas";
            this.btnUltimasVentas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUltimasVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUltimasVentas.UseVisualStyleBackColor = true;
            this.btnUltimasVentas.Click += new System.EventHandler(this.btnUltimasVentas_Click);
            // 
            // btnNotasEmergentes
            // 
            this.btnNotasEmergentes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotasEmergentes.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotasEmergentes.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnNotasEmergentes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasEmergentes.Location = new System.Drawing.Point(183, 511);
            this.btnNotasEmergentes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNotasEmergentes.Name = "btnNotasEmergentes";
            this.btnNotasEmergentes.Size = new System.Drawing.Size(110, 27);
            this.btnNotasEmergentes.TabIndex = 30;
            this.btnNotasEmergentes.Text = "Notas emergentes";
            this.btnNotasEmergentes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNotasEmergentes.UseVisualStyleBackColor = true;
            this.btnNotasEmergentes.Click += new System.EventHandler(this.btnNotasEmergentes_Click);
            // 
            // btnGuardarNotasEmergentes
            // 
            this.btnGuardarNotasEmergentes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardarNotasEmergentes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarNotasEmergentes.ForeColor = System.Drawing.Color.FromArgb(152, 104, 207);
            this.btnGuardarNotasEmergentes.Location = new System.Drawing.Point(297, 511);
            this.btnGuardarNotasEmergentes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarNotasEmergentes.Name = "btnGuardarNotasEmergentes";
            this.btnGuardarNotasEmergentes.Size = new System.Drawing.Size(38, 27);
            this.btnGuardarNotasEmergentes.TabIndex = 31;
            this.btnGuardarNotasEmergentes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarNotasEmergentes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGuardarNotasEmergentes.UseVisualStyleBackColor = true;
            this.btnGuardarNotasEmergentes.Visible = false;
            this.btnGuardarNotasEmergentes.Click += new System.EventHandler(this.btnGuardarNotasEmergentes_Click);
            // 
            // txtNotasEmergentes
            // 
            this.txtNotasEmergentes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotasEmergentes.Location = new System.Drawing.Point(183, 374);
            this.txtNotasEmergentes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNotasEmergentes.Multiline = true;
            this.txtNotasEmergentes.Name = "txtNotasEmergentes";
            this.txtNotasEmergentes.Size = new System.Drawing.Size(430, 131);
            this.txtNotasEmergentes.TabIndex = 32;
            this.txtNotasEmergentes.Visible = false;
            // 
            // frmBuClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 225, 242);
            this.ClientSize = new System.Drawing.Size(754, 546);
            this.Controls.Add(this.txtNotasEmergentes);
            this.Controls.Add(this.btnGuardarNotasEmergentes);
            this.Controls.Add(this.btnNotasEmergentes);
            this.Controls.Add(this.btnUltimasVentas);
            this.Controls.Add(this.btnLimpiarCatalogos);
            this.Controls.Add(this.lbCatalogos);
            this.Controls.Add(this.btnYZ);
            this.Controls.Add(this.btnWX);
            this.Controls.Add(this.btnUV);
            this.Controls.Add(this.btnST);
            this.Controls.Add(this.btnQR);
            this.Controls.Add(this.btnOP);
            this.Controls.Add(this.btnMN);
            this.Controls.Add(this.btnKL);
            this.Controls.Add(this.btnIJ);
            this.Controls.Add(this.btnGH);
            this.Controls.Add(this.btnEF);
            this.Controls.Add(this.btnCD);
            this.Controls.Add(this.btnAB);
            this.Controls.Add(this.lblBusquedas);
            this.Controls.Add(this.chbEnter);
            this.Controls.Add(this.btnNuevas);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gvResultados);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmBuClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar ctes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBuClientes_FormClosing);
            this.Load += new System.EventHandler(this.frmBuClientes_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbCatalogos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnNuevas;
        private System.Windows.Forms.CheckBox chbEnter;
        private System.Windows.Forms.Label lblBusquedas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNuevaFactura;
        private System.Windows.Forms.Button btnNuevaVenta;
        private System.Windows.Forms.Button btnNuevaCotizacion;
        private System.Windows.Forms.Button btnBusquedaAvz;
        private System.Windows.Forms.Button btnModulo;
        private System.Windows.Forms.Button btnNuevoCliente;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnSeleccionar;
        private System.Windows.Forms.Button btnAB;
        private System.Windows.Forms.Button btnCD;
        private System.Windows.Forms.Button btnEF;
        private System.Windows.Forms.Button btnGH;
        private System.Windows.Forms.Button btnIJ;
        private System.Windows.Forms.Button btnKL;
        private System.Windows.Forms.Button btnMN;
        private System.Windows.Forms.Button btnOP;
        private System.Windows.Forms.Button btnQR;
        private System.Windows.Forms.Button btnST;
        private System.Windows.Forms.Button btnUV;
        private System.Windows.Forms.Button btnWX;
        private System.Windows.Forms.Button btnYZ;
        private DevExpress.XtraEditors.CheckedListBoxControl lbCatalogos;
        private System.Windows.Forms.Button btnLimpiarCatalogos;
        private DevExpress.XtraGrid.GridControl gvResultados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn idCliente;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefono;
        private DevExpress.XtraGrid.Columns.GridColumn colNombreCorto;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalgo;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecio;
        private DevExpress.XtraGrid.Columns.GridColumn colNotasEmergentes;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditoCliente;
        private System.Windows.Forms.Button btnUltimasVentas;
        private System.Windows.Forms.Button btnPagoMasivo;
        private System.Windows.Forms.Button btnNotasEmergentes;
        private System.Windows.Forms.Button btnGuardarNotasEmergentes;
        private System.Windows.Forms.TextBox txtNotasEmergentes;
        private DevExpress.XtraGrid.Columns.GridColumn colBtnEstatus;
        private System.Windows.Forms.Button btnExportar;
    }
}

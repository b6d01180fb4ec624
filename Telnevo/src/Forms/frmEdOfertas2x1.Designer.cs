namespace Telnevo.Forms
{
    partial class frmEdOfertas2x1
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
            this.lblTitulo = new System.Windows.Forms.Label();
            this.grvOfertas = new DevExpress.XtraGrid.GridControl();
            this.gvOfertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOferta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFAlta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOferta = new System.Windows.Forms.TextBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.pnlArticulos = new System.Windows.Forms.Panel();
            this.lblCodigoArt = new System.Windows.Forms.Label();
            this.txtCodigoArt = new System.Windows.Forms.TextBox();
            this.btnAgregarArticulo = new System.Windows.Forms.Button();
            this.btnQuitarArticulo = new System.Windows.Forms.Button();
            this.grvArticulos = new DevExpress.XtraGrid.GridControl();
            this.gvArticulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigoArt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlComandos = new System.Windows.Forms.Panel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlEdicion.SuspendLayout();
            this.pnlArticulos.SuspendLayout();
            this.pnlComandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvOfertas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOfertas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(656, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Ofertas 2x1";
            // 
            // grvOfertas
            // 
            this.grvOfertas.Location = new System.Drawing.Point(12, 45);
            this.grvOfertas.MainView = this.gvOfertas;
            this.grvOfertas.Name = "grvOfertas";
            this.grvOfertas.Size = new System.Drawing.Size(320, 330);
            this.grvOfertas.TabIndex = 1;
            this.grvOfertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOfertas});
            // 
            // gvOfertas
            // 
            this.gvOfertas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOferta,
            this.colActivo,
            this.colFAlta});
            this.gvOfertas.GridControl = this.grvOfertas;
            this.gvOfertas.Name = "gvOfertas";
            this.gvOfertas.OptionsBehavior.Editable = false;
            this.gvOfertas.OptionsView.ShowGroupPanel = false;
            this.gvOfertas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvOfertas_FocusedRowChanged);
            // 
            // colOferta
            // 
            this.colOferta.Caption = "Oferta";
            this.colOferta.FieldName = "oferta";
            this.colOferta.Name = "colOferta";
            this.colOferta.Visible = true;
            this.colOferta.VisibleIndex = 0;
            this.colOferta.Width = 150;
            // 
            // colActivo
            // 
            this.colActivo.Caption = "Activo";
            this.colActivo.FieldName = "activo";
            this.colActivo.Name = "colActivo";
            this.colActivo.Visible = true;
            this.colActivo.VisibleIndex = 1;
            this.colActivo.Width = 50;
            // 
            // colFAlta
            // 
            this.colFAlta.Caption = "Fecha alta";
            this.colFAlta.FieldName = "fAlta";
            this.colFAlta.Name = "colFAlta";
            this.colFAlta.Visible = true;
            this.colFAlta.VisibleIndex = 2;
            this.colFAlta.Width = 110;
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.Beige;
            this.pnlEdicion.Controls.Add(this.label1);
            this.pnlEdicion.Controls.Add(this.txtOferta);
            this.pnlEdicion.Controls.Add(this.chkActivo);
            this.pnlEdicion.Controls.Add(this.pnlArticulos);
            this.pnlEdicion.Location = new System.Drawing.Point(344, 45);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(324, 330);
            this.pnlEdicion.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Oferta";
            // 
            // txtOferta
            // 
            this.txtOferta.Location = new System.Drawing.Point(10, 28);
            this.txtOferta.Name = "txtOferta";
            this.txtOferta.Size = new System.Drawing.Size(220, 21);
            this.txtOferta.TabIndex = 1;
            // 
            // chkActivo
            // 
            this.chkActivo.Location = new System.Drawing.Point(240, 29);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(80, 20);
            this.chkActivo.TabIndex = 2;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // pnlArticulos
            // 
            this.pnlArticulos.Controls.Add(this.lblCodigoArt);
            this.pnlArticulos.Controls.Add(this.txtCodigoArt);
            this.pnlArticulos.Controls.Add(this.btnAgregarArticulo);
            this.pnlArticulos.Controls.Add(this.btnQuitarArticulo);
            this.pnlArticulos.Controls.Add(this.grvArticulos);
            this.pnlArticulos.Location = new System.Drawing.Point(10, 60);
            this.pnlArticulos.Name = "pnlArticulos";
            this.pnlArticulos.Size = new System.Drawing.Size(304, 262);
            this.pnlArticulos.TabIndex = 3;
            // 
            // lblCodigoArt
            // 
            this.lblCodigoArt.ForeColor = System.Drawing.Color.Gray;
            this.lblCodigoArt.Location = new System.Drawing.Point(0, 0);
            this.lblCodigoArt.Name = "lblCodigoArt";
            this.lblCodigoArt.Size = new System.Drawing.Size(150, 18);
            this.lblCodigoArt.TabIndex = 0;
            this.lblCodigoArt.Text = "Código";
            // 
            // txtCodigoArt
            // 
            this.txtCodigoArt.Location = new System.Drawing.Point(0, 18);
            this.txtCodigoArt.Name = "txtCodigoArt";
            this.txtCodigoArt.Size = new System.Drawing.Size(150, 21);
            this.txtCodigoArt.TabIndex = 1;
            // 
            // btnAgregarArticulo
            // 
            this.btnAgregarArticulo.BackColor = System.Drawing.Color.BurlyWood;
            this.btnAgregarArticulo.FlatAppearance.BorderSize = 0;
            this.btnAgregarArticulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarArticulo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAgregarArticulo.ForeColor = System.Drawing.Color.Black;
            this.btnAgregarArticulo.Location = new System.Drawing.Point(156, 14);
            this.btnAgregarArticulo.Name = "btnAgregarArticulo";
            this.btnAgregarArticulo.Size = new System.Drawing.Size(72, 28);
            this.btnAgregarArticulo.TabIndex = 2;
            this.btnAgregarArticulo.Text = "Agregar";
            this.btnAgregarArticulo.UseVisualStyleBackColor = false;
            this.btnAgregarArticulo.Click += new System.EventHandler(this.btnAgregarArticulo_Click);
            // 
            // btnQuitarArticulo
            // 
            this.btnQuitarArticulo.BackColor = System.Drawing.Color.BurlyWood;
            this.btnQuitarArticulo.FlatAppearance.BorderSize = 0;
            this.btnQuitarArticulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuitarArticulo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnQuitarArticulo.ForeColor = System.Drawing.Color.Black;
            this.btnQuitarArticulo.Location = new System.Drawing.Point(232, 14);
            this.btnQuitarArticulo.Name = "btnQuitarArticulo";
            this.btnQuitarArticulo.Size = new System.Drawing.Size(72, 28);
            this.btnQuitarArticulo.TabIndex = 3;
            this.btnQuitarArticulo.Text = "Quitar";
            this.btnQuitarArticulo.UseVisualStyleBackColor = false;
            this.btnQuitarArticulo.Click += new System.EventHandler(this.btnQuitarArticulo_Click);
            // 
            // grvArticulos
            // 
            this.grvArticulos.Location = new System.Drawing.Point(0, 50);
            this.grvArticulos.MainView = this.gvArticulos;
            this.grvArticulos.Name = "grvArticulos";
            this.grvArticulos.Size = new System.Drawing.Size(304, 212);
            this.grvArticulos.TabIndex = 4;
            this.grvArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArticulos});
            // 
            // gvArticulos
            // 
            this.gvArticulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigoArt,
            this.colDescripcion});
            this.gvArticulos.GridControl = this.grvArticulos;
            this.gvArticulos.Name = "gvArticulos";
            this.gvArticulos.OptionsBehavior.Editable = false;
            this.gvArticulos.OptionsView.ShowGroupPanel = false;
            // 
            // colCodigoArt
            // 
            this.colCodigoArt.Caption = "Código";
            this.colCodigoArt.FieldName = "codigoArt";
            this.colCodigoArt.Name = "colCodigoArt";
            this.colCodigoArt.Visible = true;
            this.colCodigoArt.VisibleIndex = 0;
            this.colCodigoArt.Width = 100;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 1;
            this.colDescripcion.Width = 200;
            // 
            // pnlComandos
            // 
            this.pnlComandos.Controls.Add(this.btnNuevo);
            this.pnlComandos.Controls.Add(this.btnGuardar);
            this.pnlComandos.Controls.Add(this.btnEliminar);
            this.pnlComandos.Location = new System.Drawing.Point(12, 385);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new System.Drawing.Size(300, 36);
            this.pnlComandos.TabIndex = 3;
            // 
            // btnNuevo
            // 
            this.btnNuevo.BackColor = System.Drawing.Color.BurlyWood;
            this.btnNuevo.FlatAppearance.BorderSize = 0;
            this.btnNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnNuevo.ForeColor = System.Drawing.Color.Black;
            this.btnNuevo.Location = new System.Drawing.Point(0, 2);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(96, 32);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.Color.CadetBlue;
            this.btnGuardar.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.ForeColor = System.Drawing.Color.Gold;
            this.btnGuardar.Location = new System.Drawing.Point(100, 2);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(96, 32);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnEliminar.FlatAppearance.BorderSize = 0;
            this.btnEliminar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnEliminar.ForeColor = System.Drawing.Color.Black;
            this.btnEliminar.Location = new System.Drawing.Point(200, 2);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(96, 32);
            this.btnEliminar.TabIndex = 2;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(580, 387);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 32);
            this.btnCerrar.TabIndex = 4;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblBitacora.Location = new System.Drawing.Point(12, 425);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(656, 36);
            this.lblBitacora.TabIndex = 5;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEdOfertas2x1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 470);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.pnlComandos);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.grvOfertas);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdOfertas2x1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ofertas 2x1";
            this.Load += new System.EventHandler(this.frmEdOfertas2x1_Load);
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            this.pnlArticulos.ResumeLayout(false);
            this.pnlArticulos.PerformLayout();
            this.pnlComandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvOfertas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOfertas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraGrid.GridControl grvOfertas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOfertas;
        private DevExpress.XtraGrid.Columns.GridColumn colOferta;
        private DevExpress.XtraGrid.Columns.GridColumn colActivo;
        private DevExpress.XtraGrid.Columns.GridColumn colFAlta;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOferta;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Panel pnlArticulos;
        private System.Windows.Forms.Label lblCodigoArt;
        private System.Windows.Forms.TextBox txtCodigoArt;
        private System.Windows.Forms.Button btnAgregarArticulo;
        private System.Windows.Forms.Button btnQuitarArticulo;
        private DevExpress.XtraGrid.GridControl grvArticulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArticulos;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigoArt;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private System.Windows.Forms.Panel pnlComandos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

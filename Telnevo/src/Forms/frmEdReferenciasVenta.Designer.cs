namespace Telnevo.Forms
{
    partial class frmEdReferenciasVenta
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
            this.grvReferencias = new DevExpress.XtraGrid.GridControl();
            this.gvReferencias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReferencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFAlta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUAlta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.pnlComandos = new System.Windows.Forms.Panel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnPredeterminados = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlEdicion.SuspendLayout();
            this.pnlComandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvReferencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReferencias)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(536, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Referencias de Venta";
            // 
            // grvReferencias
            // 
            this.grvReferencias.Location = new System.Drawing.Point(12, 45);
            this.grvReferencias.MainView = this.gvReferencias;
            this.grvReferencias.Name = "grvReferencias";
            this.grvReferencias.Size = new System.Drawing.Size(300, 290);
            this.grvReferencias.TabIndex = 1;
            this.grvReferencias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReferencias});
            // 
            // gvReferencias
            // 
            this.gvReferencias.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReferencia,
            this.colFAlta,
            this.colUAlta});
            this.gvReferencias.GridControl = this.grvReferencias;
            this.gvReferencias.Name = "gvReferencias";
            this.gvReferencias.OptionsBehavior.Editable = false;
            this.gvReferencias.OptionsView.ShowGroupPanel = false;
            this.gvReferencias.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvReferencias_FocusedRowChanged);
            // 
            // colReferencia
            // 
            this.colReferencia.Caption = "Referencia";
            this.colReferencia.FieldName = "referencia";
            this.colReferencia.Name = "colReferencia";
            this.colReferencia.Visible = true;
            this.colReferencia.VisibleIndex = 0;
            this.colReferencia.Width = 140;
            // 
            // colFAlta
            // 
            this.colFAlta.Caption = "Fecha alta";
            this.colFAlta.FieldName = "fAlta";
            this.colFAlta.Name = "colFAlta";
            this.colFAlta.Visible = true;
            this.colFAlta.VisibleIndex = 1;
            this.colFAlta.Width = 110;
            // 
            // colUAlta
            // 
            this.colUAlta.Caption = "Usuario";
            this.colUAlta.FieldName = "uAlta";
            this.colUAlta.Name = "colUAlta";
            this.colUAlta.Visible = true;
            this.colUAlta.VisibleIndex = 2;
            this.colUAlta.Width = 45;
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.Beige;
            this.pnlEdicion.Controls.Add(this.label1);
            this.pnlEdicion.Controls.Add(this.txtReferencia);
            this.pnlEdicion.Location = new System.Drawing.Point(324, 45);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(224, 64);
            this.pnlEdicion.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Referencia";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(10, 28);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(204, 21);
            this.txtReferencia.TabIndex = 1;
            // 
            // pnlComandos
            // 
            this.pnlComandos.Controls.Add(this.btnNuevo);
            this.pnlComandos.Controls.Add(this.btnGuardar);
            this.pnlComandos.Controls.Add(this.btnEliminar);
            this.pnlComandos.Controls.Add(this.btnPredeterminados);
            this.pnlComandos.Location = new System.Drawing.Point(12, 345);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new System.Drawing.Size(420, 36);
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
            // btnPredeterminados
            // 
            this.btnPredeterminados.BackColor = System.Drawing.Color.BurlyWood;
            this.btnPredeterminados.FlatAppearance.BorderSize = 0;
            this.btnPredeterminados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPredeterminados.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnPredeterminados.ForeColor = System.Drawing.Color.Black;
            this.btnPredeterminados.Location = new System.Drawing.Point(300, 2);
            this.btnPredeterminados.Name = "btnPredeterminados";
            this.btnPredeterminados.Size = new System.Drawing.Size(110, 32);
            this.btnPredeterminados.TabIndex = 3;
            this.btnPredeterminados.Text = "Predeterminados";
            this.btnPredeterminados.UseVisualStyleBackColor = false;
            this.btnPredeterminados.Click += new System.EventHandler(this.btnPredeterminados_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(460, 347);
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
            this.lblBitacora.Location = new System.Drawing.Point(12, 385);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(536, 30);
            this.lblBitacora.TabIndex = 5;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEdReferenciasVenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.pnlComandos);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.grvReferencias);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdReferenciasVenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Referencias de Venta";
            this.Load += new System.EventHandler(this.frmEdReferenciasVenta_Load);
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            this.pnlComandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvReferencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReferencias)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraGrid.GridControl grvReferencias;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReferencias;
        private DevExpress.XtraGrid.Columns.GridColumn colReferencia;
        private DevExpress.XtraGrid.Columns.GridColumn colFAlta;
        private DevExpress.XtraGrid.Columns.GridColumn colUAlta;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Panel pnlComandos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnPredeterminados;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

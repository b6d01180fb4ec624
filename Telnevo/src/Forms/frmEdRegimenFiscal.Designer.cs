namespace Telnevo.Forms
{
    partial class frmEdRegimenFiscal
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
            this.grvRegimenes = new DevExpress.XtraGrid.GridControl();
            this.gvRegimenes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegimenFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIdRegimen = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRegimenFiscal = new System.Windows.Forms.TextBox();
            this.pnlComandos = new System.Windows.Forms.Panel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnDescargar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlEdicion.SuspendLayout();
            this.pnlComandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvRegimenes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegimenes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(576, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Régimen fiscal";
            // 
            // grvRegimenes
            // 
            this.grvRegimenes.Location = new System.Drawing.Point(12, 45);
            this.grvRegimenes.MainView = this.gvRegimenes;
            this.grvRegimenes.Name = "grvRegimenes";
            this.grvRegimenes.Size = new System.Drawing.Size(360, 290);
            this.grvRegimenes.TabIndex = 1;
            this.grvRegimenes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRegimenes});
            // 
            // gvRegimenes
            // 
            this.gvRegimenes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colRegimenFiscal});
            this.gvRegimenes.GridControl = this.grvRegimenes;
            this.gvRegimenes.Name = "gvRegimenes";
            this.gvRegimenes.OptionsBehavior.Editable = false;
            this.gvRegimenes.OptionsView.ShowGroupPanel = false;
            this.gvRegimenes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRegimenes_FocusedRowChanged);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            this.colId.Width = 60;
            // 
            // colRegimenFiscal
            // 
            this.colRegimenFiscal.Caption = "Régimen fiscal";
            this.colRegimenFiscal.FieldName = "regimenFiscal";
            this.colRegimenFiscal.Name = "colRegimenFiscal";
            this.colRegimenFiscal.Visible = true;
            this.colRegimenFiscal.VisibleIndex = 1;
            this.colRegimenFiscal.Width = 280;
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.Beige;
            this.pnlEdicion.Controls.Add(this.label1);
            this.pnlEdicion.Controls.Add(this.txtIdRegimen);
            this.pnlEdicion.Controls.Add(this.label2);
            this.pnlEdicion.Controls.Add(this.txtRegimenFiscal);
            this.pnlEdicion.Location = new System.Drawing.Point(384, 45);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(204, 290);
            this.pnlEdicion.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id régimen";
            // 
            // txtIdRegimen
            // 
            this.txtIdRegimen.Location = new System.Drawing.Point(10, 28);
            this.txtIdRegimen.Name = "txtIdRegimen";
            this.txtIdRegimen.Size = new System.Drawing.Size(80, 21);
            this.txtIdRegimen.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Régimen fiscal";
            // 
            // txtRegimenFiscal
            // 
            this.txtRegimenFiscal.Location = new System.Drawing.Point(10, 74);
            this.txtRegimenFiscal.Multiline = true;
            this.txtRegimenFiscal.Name = "txtRegimenFiscal";
            this.txtRegimenFiscal.Size = new System.Drawing.Size(184, 80);
            this.txtRegimenFiscal.TabIndex = 3;
            // 
            // pnlComandos
            // 
            this.pnlComandos.Controls.Add(this.btnNuevo);
            this.pnlComandos.Controls.Add(this.btnGuardar);
            this.pnlComandos.Controls.Add(this.btnEliminar);
            this.pnlComandos.Controls.Add(this.btnDescargar);
            this.pnlComandos.Location = new System.Drawing.Point(12, 345);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new System.Drawing.Size(400, 36);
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
            // btnDescargar
            // 
            this.btnDescargar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnDescargar.FlatAppearance.BorderSize = 0;
            this.btnDescargar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDescargar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnDescargar.ForeColor = System.Drawing.Color.Black;
            this.btnDescargar.Location = new System.Drawing.Point(300, 2);
            this.btnDescargar.Name = "btnDescargar";
            this.btnDescargar.Size = new System.Drawing.Size(96, 32);
            this.btnDescargar.TabIndex = 3;
            this.btnDescargar.Text = "Descargar";
            this.btnDescargar.UseVisualStyleBackColor = false;
            this.btnDescargar.Click += new System.EventHandler(this.btnDescargar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(500, 347);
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
            this.lblBitacora.Size = new System.Drawing.Size(576, 30);
            this.lblBitacora.TabIndex = 5;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEdRegimenFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.pnlComandos);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.grvRegimenes);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdRegimenFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Régimen fiscal";
            this.Load += new System.EventHandler(this.frmEdRegimenFiscal_Load);
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            this.pnlComandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvRegimenes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegimenes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraGrid.GridControl grvRegimenes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRegimenes;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colRegimenFiscal;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIdRegimen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRegimenFiscal;
        private System.Windows.Forms.Panel pnlComandos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnDescargar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

namespace Telnevo.Forms
{
    partial class frmEdRelacionesNotaCredito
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
            this.lblTipoRelacion = new System.Windows.Forms.Label();
            this.cboTipoRelacion = new System.Windows.Forms.ComboBox();
            this.btnGuardarTipo = new System.Windows.Forms.Button();
            this.lblUUID = new System.Windows.Forms.Label();
            this.txtUUID = new System.Windows.Forms.TextBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.gvRelaciones = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFAlta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnQuitar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvRelaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoRelacion
            // 
            this.lblTipoRelacion.AutoSize = true;
            this.lblTipoRelacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoRelacion.ForeColor = System.Drawing.Color.Gray;
            this.lblTipoRelacion.Location = new System.Drawing.Point(12, 15);
            this.lblTipoRelacion.Name = "lblTipoRelacion";
            this.lblTipoRelacion.Text = "Tipo de relación";
            // 
            // cboTipoRelacion
            // 
            this.cboTipoRelacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoRelacion.Items.AddRange(new object[] {
            "01 Nota de crédito de los documentos relacionados",
            "02 Nota de débito de los documentos relacionados",
            "03 Devolución de mercancía sobre facturas o traslados previos",
            "04 Sustitución de los CFDI previos",
            "05 Traslados de mercancías facturados previamente",
            "06 Factura generada por los traslados previos",
            "07 CFDI por aplicación de anticipo"});
            this.cboTipoRelacion.Location = new System.Drawing.Point(12, 33);
            this.cboTipoRelacion.Name = "cboTipoRelacion";
            this.cboTipoRelacion.Size = new System.Drawing.Size(380, 21);
            this.cboTipoRelacion.TabIndex = 0;
            // 
            // btnGuardarTipo
            // 
            this.btnGuardarTipo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarTipo.ForeColor = System.Drawing.Color.Green;
            this.btnGuardarTipo.Location = new System.Drawing.Point(398, 31);
            this.btnGuardarTipo.Name = "btnGuardarTipo";
            this.btnGuardarTipo.Size = new System.Drawing.Size(100, 25);
            this.btnGuardarTipo.TabIndex = 1;
            this.btnGuardarTipo.Text = "Guardar tipo";
            this.btnGuardarTipo.UseVisualStyleBackColor = true;
            this.btnGuardarTipo.Click += new System.EventHandler(this.btnGuardarTipo_Click);
            // 
            // lblUUID
            // 
            this.lblUUID.AutoSize = true;
            this.lblUUID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUUID.ForeColor = System.Drawing.Color.Gray;
            this.lblUUID.Location = new System.Drawing.Point(12, 67);
            this.lblUUID.Name = "lblUUID";
            this.lblUUID.Text = "UUID relacionado";
            // 
            // txtUUID
            // 
            this.txtUUID.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtUUID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUUID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUUID.Location = new System.Drawing.Point(12, 85);
            this.txtUUID.MaxLength = 36;
            this.txtUUID.Name = "txtUUID";
            this.txtUUID.Size = new System.Drawing.Size(380, 21);
            this.txtUUID.TabIndex = 2;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregar.ForeColor = System.Drawing.Color.Green;
            this.btnAgregar.Location = new System.Drawing.Point(398, 83);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(100, 25);
            this.btnAgregar.TabIndex = 3;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // gvRelaciones
            // 
            this.gvRelaciones.Location = new System.Drawing.Point(12, 118);
            this.gvRelaciones.MainView = this.gridView1;
            this.gvRelaciones.Name = "gvRelaciones";
            this.gvRelaciones.Size = new System.Drawing.Size(486, 196);
            this.gvRelaciones.TabIndex = 4;
            this.gvRelaciones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUUID,
            this.colFAlta});
            this.gridView1.GridControl = this.gvRelaciones;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colUUID
            // 
            this.colUUID.Caption = "UUID";
            this.colUUID.FieldName = "uuid";
            this.colUUID.Name = "colUUID";
            this.colUUID.Visible = true;
            this.colUUID.VisibleIndex = 0;
            this.colUUID.Width = 300;
            // 
            // colFAlta
            // 
            this.colFAlta.Caption = "Alta";
            this.colFAlta.FieldName = "fAlta";
            this.colFAlta.Name = "colFAlta";
            this.colFAlta.Visible = true;
            this.colFAlta.VisibleIndex = 1;
            this.colFAlta.Width = 140;
            // 
            // btnQuitar
            // 
            this.btnQuitar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitar.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitar.Location = new System.Drawing.Point(12, 322);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Size = new System.Drawing.Size(100, 30);
            this.btnQuitar.TabIndex = 5;
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.UseVisualStyleBackColor = true;
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.Location = new System.Drawing.Point(118, 322);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(100, 30);
            this.btnImprimir.TabIndex = 6;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(398, 322);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(100, 30);
            this.btnCerrar.TabIndex = 7;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 358);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(486, 20);
            // 
            // frmEdRelacionesNotaCredito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 384);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnQuitar);
            this.Controls.Add(this.gvRelaciones);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.txtUUID);
            this.Controls.Add(this.lblUUID);
            this.Controls.Add(this.btnGuardarTipo);
            this.Controls.Add(this.cboTipoRelacion);
            this.Controls.Add(this.lblTipoRelacion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEdRelacionesNotaCredito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Documentos relacionados de nota de crédito";
            this.Load += new System.EventHandler(this.frmEdRelacionesNotaCredito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvRelaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTipoRelacion;
        private System.Windows.Forms.ComboBox cboTipoRelacion;
        private System.Windows.Forms.Button btnGuardarTipo;
        private System.Windows.Forms.Label lblUUID;
        private System.Windows.Forms.TextBox txtUUID;
        private System.Windows.Forms.Button btnAgregar;
        private DevExpress.XtraGrid.GridControl gvRelaciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colUUID;
        private DevExpress.XtraGrid.Columns.GridColumn colFAlta;
        private System.Windows.Forms.Button btnQuitar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

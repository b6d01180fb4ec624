namespace Telnevo.Forms
{
    partial class frmAuImpuestosLocales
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
            this.lblTipoImpuesto = new System.Windows.Forms.Label();
            this.lblNombreImpuesto = new System.Windows.Forms.Label();
            this.lblTasa = new System.Windows.Forms.Label();
            this.lblImporte = new System.Windows.Forms.Label();
            this.cboTipoImpuesto = new System.Windows.Forms.ComboBox();
            this.txtNombreImpuesto = new System.Windows.Forms.TextBox();
            this.txtTasa = new System.Windows.Forms.TextBox();
            this.txtImporte = new System.Windows.Forms.TextBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.gvImpuestos = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTipoImpuesto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombreImpuesto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTasa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImporte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnQuitar = new System.Windows.Forms.Button();
            this.lblTraslados = new System.Windows.Forms.Label();
            this.lblRetenciones = new System.Windows.Forms.Label();
            this.lblTotalFactura = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvImpuestos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoImpuesto
            // 
            this.lblTipoImpuesto.AutoSize = true;
            this.lblTipoImpuesto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoImpuesto.ForeColor = System.Drawing.Color.Gray;
            this.lblTipoImpuesto.Location = new System.Drawing.Point(12, 15);
            this.lblTipoImpuesto.Name = "lblTipoImpuesto";
            this.lblTipoImpuesto.Text = "Tipo";
            // 
            // lblNombreImpuesto
            // 
            this.lblNombreImpuesto.AutoSize = true;
            this.lblNombreImpuesto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreImpuesto.ForeColor = System.Drawing.Color.Gray;
            this.lblNombreImpuesto.Location = new System.Drawing.Point(130, 15);
            this.lblNombreImpuesto.Name = "lblNombreImpuesto";
            this.lblNombreImpuesto.Text = "Impuesto";
            // 
            // lblTasa
            // 
            this.lblTasa.AutoSize = true;
            this.lblTasa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTasa.ForeColor = System.Drawing.Color.Gray;
            this.lblTasa.Location = new System.Drawing.Point(300, 15);
            this.lblTasa.Name = "lblTasa";
            this.lblTasa.Text = "Tasa %";
            // 
            // lblImporte
            // 
            this.lblImporte.AutoSize = true;
            this.lblImporte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImporte.ForeColor = System.Drawing.Color.Gray;
            this.lblImporte.Location = new System.Drawing.Point(360, 15);
            this.lblImporte.Name = "lblImporte";
            this.lblImporte.Text = "Importe";
            // 
            // cboTipoImpuesto
            // 
            this.cboTipoImpuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoImpuesto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoImpuesto.Items.AddRange(new object[] {
            "Traslado",
            "Retención"});
            this.cboTipoImpuesto.Location = new System.Drawing.Point(12, 33);
            this.cboTipoImpuesto.Name = "cboTipoImpuesto";
            this.cboTipoImpuesto.Size = new System.Drawing.Size(112, 21);
            this.cboTipoImpuesto.TabIndex = 0;
            // 
            // txtNombreImpuesto
            // 
            this.txtNombreImpuesto.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtNombreImpuesto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNombreImpuesto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreImpuesto.Location = new System.Drawing.Point(130, 33);
            this.txtNombreImpuesto.Name = "txtNombreImpuesto";
            this.txtNombreImpuesto.Size = new System.Drawing.Size(164, 21);
            this.txtNombreImpuesto.TabIndex = 1;
            // 
            // txtTasa
            // 
            this.txtTasa.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtTasa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTasa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTasa.Location = new System.Drawing.Point(300, 33);
            this.txtTasa.Name = "txtTasa";
            this.txtTasa.Size = new System.Drawing.Size(54, 21);
            this.txtTasa.TabIndex = 2;
            // 
            // txtImporte
            // 
            this.txtImporte.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtImporte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImporte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImporte.Location = new System.Drawing.Point(360, 33);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.Size = new System.Drawing.Size(62, 21);
            this.txtImporte.TabIndex = 3;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregar.ForeColor = System.Drawing.Color.Green;
            this.btnAgregar.Location = new System.Drawing.Point(428, 31);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(90, 25);
            this.btnAgregar.TabIndex = 4;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // gvImpuestos
            // 
            this.gvImpuestos.Location = new System.Drawing.Point(12, 66);
            this.gvImpuestos.MainView = this.gridView1;
            this.gvImpuestos.Name = "gvImpuestos";
            this.gvImpuestos.Size = new System.Drawing.Size(506, 200);
            this.gvImpuestos.TabIndex = 5;
            this.gvImpuestos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTipoImpuesto,
            this.colNombreImpuesto,
            this.colTasa,
            this.colImporte});
            this.gridView1.GridControl = this.gvImpuestos;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colTipoImpuesto
            // 
            this.colTipoImpuesto.Caption = "Tipo";
            this.colTipoImpuesto.FieldName = "tipoImpuesto";
            this.colTipoImpuesto.Name = "colTipoImpuesto";
            this.colTipoImpuesto.Visible = true;
            this.colTipoImpuesto.VisibleIndex = 0;
            this.colTipoImpuesto.Width = 100;
            // 
            // colNombreImpuesto
            // 
            this.colNombreImpuesto.Caption = "Impuesto";
            this.colNombreImpuesto.FieldName = "nombreImpuesto";
            this.colNombreImpuesto.Name = "colNombreImpuesto";
            this.colNombreImpuesto.Visible = true;
            this.colNombreImpuesto.VisibleIndex = 1;
            this.colNombreImpuesto.Width = 200;
            // 
            // colTasa
            // 
            this.colTasa.Caption = "Tasa %";
            this.colTasa.FieldName = "tasa";
            this.colTasa.Name = "colTasa";
            this.colTasa.Visible = true;
            this.colTasa.VisibleIndex = 2;
            this.colTasa.Width = 70;
            // 
            // colImporte
            // 
            this.colImporte.Caption = "Importe";
            this.colImporte.FieldName = "importe";
            this.colImporte.Name = "colImporte";
            this.colImporte.Visible = true;
            this.colImporte.VisibleIndex = 3;
            this.colImporte.Width = 100;
            // 
            // btnQuitar
            // 
            this.btnQuitar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitar.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitar.Location = new System.Drawing.Point(12, 274);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Size = new System.Drawing.Size(90, 30);
            this.btnQuitar.TabIndex = 6;
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.UseVisualStyleBackColor = true;
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            // 
            // lblTraslados
            // 
            this.lblTraslados.AutoSize = true;
            this.lblTraslados.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTraslados.ForeColor = System.Drawing.Color.Gray;
            this.lblTraslados.Location = new System.Drawing.Point(130, 274);
            this.lblTraslados.Name = "lblTraslados";
            this.lblTraslados.Text = "Traslados: 0.00";
            // 
            // lblRetenciones
            // 
            this.lblRetenciones.AutoSize = true;
            this.lblRetenciones.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetenciones.ForeColor = System.Drawing.Color.Gray;
            this.lblRetenciones.Location = new System.Drawing.Point(130, 292);
            this.lblRetenciones.Name = "lblRetenciones";
            this.lblRetenciones.Text = "Retenciones: 0.00";
            // 
            // lblTotalFactura
            // 
            this.lblTotalFactura.AutoSize = true;
            this.lblTotalFactura.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalFactura.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalFactura.Location = new System.Drawing.Point(280, 274);
            this.lblTotalFactura.Name = "lblTotalFactura";
            this.lblTotalFactura.Text = "Total factura: 0.00";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(428, 274);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(90, 30);
            this.btnCerrar.TabIndex = 7;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Size = new System.Drawing.Size(506, 20);
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 318);
            this.lblBitacora.Name = "lblBitacora";
            // 
            // frmAuImpuestosLocales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 344);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblTotalFactura);
            this.Controls.Add(this.lblRetenciones);
            this.Controls.Add(this.lblTraslados);
            this.Controls.Add(this.btnQuitar);
            this.Controls.Add(this.gvImpuestos);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.txtImporte);
            this.Controls.Add(this.txtTasa);
            this.Controls.Add(this.txtNombreImpuesto);
            this.Controls.Add(this.cboTipoImpuesto);
            this.Controls.Add(this.lblImporte);
            this.Controls.Add(this.lblTasa);
            this.Controls.Add(this.lblNombreImpuesto);
            this.Controls.Add(this.lblTipoImpuesto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuImpuestosLocales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impuestos locales";
            this.Load += new System.EventHandler(this.frmAuImpuestosLocales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvImpuestos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTipoImpuesto;
        private System.Windows.Forms.Label lblNombreImpuesto;
        private System.Windows.Forms.Label lblTasa;
        private System.Windows.Forms.Label lblImporte;
        private System.Windows.Forms.ComboBox cboTipoImpuesto;
        private System.Windows.Forms.TextBox txtNombreImpuesto;
        private System.Windows.Forms.TextBox txtTasa;
        private System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.Button btnAgregar;
        private DevExpress.XtraGrid.GridControl gvImpuestos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTipoImpuesto;
        private DevExpress.XtraGrid.Columns.GridColumn colNombreImpuesto;
        private DevExpress.XtraGrid.Columns.GridColumn colTasa;
        private DevExpress.XtraGrid.Columns.GridColumn colImporte;
        private System.Windows.Forms.Button btnQuitar;
        private System.Windows.Forms.Label lblTraslados;
        private System.Windows.Forms.Label lblRetenciones;
        private System.Windows.Forms.Label lblTotalFactura;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

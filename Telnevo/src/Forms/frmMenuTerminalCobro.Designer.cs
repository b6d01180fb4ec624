namespace Telnevo.Forms
{
    partial class frmMenuTerminalCobro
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
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTerminal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIdVenta = new System.Windows.Forms.TextBox();
            this.btnGuardarTerminal = new System.Windows.Forms.Button();
            this.btnCobrar = new System.Windows.Forms.Button();
            this.grvPagos = new DevExpress.XtraGrid.GridControl();
            this.gvPagos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colidVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltipo_pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colimporte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colfecha_dep_cheq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colfolioElectronico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpagoTerminalAceptado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancelarPago = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grvPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPagos)).BeginInit();
            this.pnlEdicion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(616, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Terminal bancaria";
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.Beige;
            this.pnlEdicion.Controls.Add(this.label1);
            this.pnlEdicion.Controls.Add(this.txtTerminal);
            this.pnlEdicion.Controls.Add(this.label2);
            this.pnlEdicion.Controls.Add(this.txtIdVenta);
            this.pnlEdicion.Controls.Add(this.btnGuardarTerminal);
            this.pnlEdicion.Controls.Add(this.btnCobrar);
            this.pnlEdicion.Location = new System.Drawing.Point(12, 45);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(616, 64);
            this.pnlEdicion.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Terminal NetPay";
            // 
            // txtTerminal
            // 
            this.txtTerminal.Location = new System.Drawing.Point(120, 10);
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.Size = new System.Drawing.Size(386, 21);
            this.txtTerminal.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(10, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cobrar documento";
            // 
            // txtIdVenta
            // 
            this.txtIdVenta.Location = new System.Drawing.Point(120, 36);
            this.txtIdVenta.Name = "txtIdVenta";
            this.txtIdVenta.Size = new System.Drawing.Size(386, 21);
            this.txtIdVenta.TabIndex = 3;
            // 
            // btnGuardarTerminal
            // 
            this.btnGuardarTerminal.Location = new System.Drawing.Point(516, 8);
            this.btnGuardarTerminal.Name = "btnGuardarTerminal";
            this.btnGuardarTerminal.Size = new System.Drawing.Size(90, 24);
            this.btnGuardarTerminal.TabIndex = 4;
            this.btnGuardarTerminal.Text = "Guardar";
            this.btnGuardarTerminal.UseVisualStyleBackColor = true;
            this.btnGuardarTerminal.Click += new System.EventHandler(this.btnGuardarTerminal_Click);
            // 
            // btnCobrar
            // 
            this.btnCobrar.Location = new System.Drawing.Point(516, 34);
            this.btnCobrar.Name = "btnCobrar";
            this.btnCobrar.Size = new System.Drawing.Size(90, 24);
            this.btnCobrar.TabIndex = 5;
            this.btnCobrar.Text = "Cobrar";
            this.btnCobrar.UseVisualStyleBackColor = true;
            this.btnCobrar.Click += new System.EventHandler(this.btnCobrar_Click);
            // 
            // grvPagos
            // 
            this.grvPagos.Location = new System.Drawing.Point(12, 120);
            this.grvPagos.MainView = this.gvPagos;
            this.grvPagos.Name = "grvPagos";
            this.grvPagos.Size = new System.Drawing.Size(616, 220);
            this.grvPagos.TabIndex = 2;
            this.grvPagos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPagos});
            // 
            // gvPagos
            // 
            this.gvPagos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colidVenta,
            this.coltipo_pago,
            this.colimporte,
            this.colfecha_dep_cheq,
            this.colfolioElectronico,
            this.colpagoTerminalAceptado,
            this.colcancelado});
            this.gvPagos.GridControl = this.grvPagos;
            this.gvPagos.Name = "gvPagos";
            this.gvPagos.OptionsBehavior.Editable = false;
            this.gvPagos.OptionsView.ShowGroupPanel = false;
            // 
            // colid
            // 
            this.colid.Caption = "Pago";
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            this.colid.Visible = true;
            this.colid.VisibleIndex = 0;
            this.colid.Width = 50;
            // 
            // colidVenta
            // 
            this.colidVenta.Caption = "Documento";
            this.colidVenta.FieldName = "idVenta";
            this.colidVenta.Name = "colidVenta";
            this.colidVenta.Visible = true;
            this.colidVenta.VisibleIndex = 1;
            this.colidVenta.Width = 70;
            // 
            // coltipo_pago
            // 
            this.coltipo_pago.Caption = "Forma de pago";
            this.coltipo_pago.FieldName = "tipo_pago";
            this.coltipo_pago.Name = "coltipo_pago";
            this.coltipo_pago.Visible = true;
            this.coltipo_pago.VisibleIndex = 2;
            this.coltipo_pago.Width = 130;
            // 
            // colimporte
            // 
            this.colimporte.Caption = "Importe";
            this.colimporte.FieldName = "importe";
            this.colimporte.Name = "colimporte";
            this.colimporte.Visible = true;
            this.colimporte.VisibleIndex = 3;
            this.colimporte.Width = 80;
            // 
            // colfecha_dep_cheq
            // 
            this.colfecha_dep_cheq.Caption = "Fecha";
            this.colfecha_dep_cheq.FieldName = "fecha_dep_cheq";
            this.colfecha_dep_cheq.Name = "colfecha_dep_cheq";
            this.colfecha_dep_cheq.Visible = true;
            this.colfecha_dep_cheq.VisibleIndex = 4;
            this.colfecha_dep_cheq.Width = 120;
            // 
            // colfolioElectronico
            // 
            this.colfolioElectronico.Caption = "Folio";
            this.colfolioElectronico.FieldName = "folioElectronico";
            this.colfolioElectronico.Name = "colfolioElectronico";
            this.colfolioElectronico.Visible = true;
            this.colfolioElectronico.VisibleIndex = 5;
            this.colfolioElectronico.Width = 60;
            // 
            // colpagoTerminalAceptado
            // 
            this.colpagoTerminalAceptado.Caption = "Aceptado";
            this.colpagoTerminalAceptado.FieldName = "pagoTerminalAceptado";
            this.colpagoTerminalAceptado.Name = "colpagoTerminalAceptado";
            this.colpagoTerminalAceptado.Visible = true;
            this.colpagoTerminalAceptado.VisibleIndex = 6;
            this.colpagoTerminalAceptado.Width = 60;
            // 
            // colcancelado
            // 
            this.colcancelado.Caption = "Cancelado";
            this.colcancelado.FieldName = "cancelado";
            this.colcancelado.Name = "colcancelado";
            this.colcancelado.Visible = true;
            this.colcancelado.VisibleIndex = 7;
            this.colcancelado.Width = 60;
            // 
            // btnCancelarPago
            // 
            this.btnCancelarPago.BackColor = System.Drawing.Color.CadetBlue;
            this.btnCancelarPago.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnCancelarPago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelarPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarPago.ForeColor = System.Drawing.Color.Gold;
            this.btnCancelarPago.Location = new System.Drawing.Point(422, 350);
            this.btnCancelarPago.Name = "btnCancelarPago";
            this.btnCancelarPago.Size = new System.Drawing.Size(112, 32);
            this.btnCancelarPago.TabIndex = 2;
            this.btnCancelarPago.Text = "Cancelar pago";
            this.btnCancelarPago.UseVisualStyleBackColor = false;
            this.btnCancelarPago.Click += new System.EventHandler(this.btnCancelarPago_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(540, 350);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 32);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblBitacora.Location = new System.Drawing.Point(12, 390);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(616, 30);
            this.lblBitacora.TabIndex = 4;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMenuTerminalCobro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 430);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnCancelarPago);
            this.Controls.Add(this.grvPagos);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMenuTerminalCobro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Terminal bancaria";
            this.Load += new System.EventHandler(this.frmMenuTerminalCobro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grvPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPagos)).EndInit();
            this.pnlEdicion.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTerminal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIdVenta;
        private System.Windows.Forms.Button btnGuardarTerminal;
        private System.Windows.Forms.Button btnCobrar;
        private DevExpress.XtraGrid.GridControl grvPagos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPagos;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colidVenta;
        private DevExpress.XtraGrid.Columns.GridColumn coltipo_pago;
        private DevExpress.XtraGrid.Columns.GridColumn colimporte;
        private DevExpress.XtraGrid.Columns.GridColumn colfecha_dep_cheq;
        private DevExpress.XtraGrid.Columns.GridColumn colfolioElectronico;
        private DevExpress.XtraGrid.Columns.GridColumn colpagoTerminalAceptado;
        private DevExpress.XtraGrid.Columns.GridColumn colcancelado;
        private System.Windows.Forms.Button btnCancelarPago;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

namespace Telnevo.Forms
{
    partial class frmPagoMasivoProveedor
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
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colReferencia = new System.Windows.Forms.ColumnHeader();
            this.colFecha = new System.Windows.Forms.ColumnHeader();
            this.colTotal = new System.Windows.Forms.ColumnHeader();
            this.colPagado = new System.Windows.Forms.ColumnHeader();
            this.colPendiente = new System.Windows.Forms.ColumnHeader();
            this.colPagar = new System.Windows.Forms.ColumnHeader();
            this.colNuevoSaldo = new System.Windows.Forms.ColumnHeader();
            this.lblNombreProveedor = new System.Windows.Forms.Label();
            this.lblRFCProveedor = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.lvCompras = new System.Windows.Forms.ListView();
            this.lblResultados = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalPendiente = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMontoPago = new System.Windows.Forms.TextBox();
            this.btnRepartir = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.btnGuardarPago = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 60;
            this.colId.Name = "colId";
            // 
            // colReferencia
            // 
            this.colReferencia.Text = "Referencia";
            this.colReferencia.Width = 150;
            this.colReferencia.Name = "colReferencia";
            // 
            // colFecha
            // 
            this.colFecha.Text = "Fecha";
            this.colFecha.Width = 80;
            this.colFecha.Name = "colFecha";
            // 
            // colTotal
            // 
            this.colTotal.Text = "Total";
            this.colTotal.Width = 80;
            this.colTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTotal.Name = "colTotal";
            // 
            // colPagado
            // 
            this.colPagado.Text = "Pagado";
            this.colPagado.Width = 80;
            this.colPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPagado.Name = "colPagado";
            // 
            // colPendiente
            // 
            this.colPendiente.Text = "Pendiente";
            this.colPendiente.Width = 80;
            this.colPendiente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPendiente.Name = "colPendiente";
            // 
            // colPagar
            // 
            this.colPagar.Text = "A pagar";
            this.colPagar.Width = 80;
            this.colPagar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPagar.Name = "colPagar";
            // 
            // colNuevoSaldo
            // 
            this.colNuevoSaldo.Text = "Nuevo saldo";
            this.colNuevoSaldo.Width = 80;
            this.colNuevoSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colNuevoSaldo.Name = "colNuevoSaldo";
            // 
            // lblNombreProveedor
            // 
            this.lblNombreProveedor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreProveedor.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.lblNombreProveedor.Location = new System.Drawing.Point(12, 12);
            this.lblNombreProveedor.Size = new System.Drawing.Size(696, 22);
            this.lblNombreProveedor.Text = "";
            this.lblNombreProveedor.Name = "lblNombreProveedor";
            this.lblNombreProveedor.TabIndex = 0;
            // 
            // lblRFCProveedor
            // 
            this.lblRFCProveedor.Location = new System.Drawing.Point(12, 38);
            this.lblRFCProveedor.Size = new System.Drawing.Size(300, 16);
            this.lblRFCProveedor.Text = "";
            this.lblRFCProveedor.Name = "lblRFCProveedor";
            this.lblRFCProveedor.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(12, 66);
            this.label1.Text = "Moneda";
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // cboMoneda
            // 
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoneda.Location = new System.Drawing.Point(80, 63);
            this.cboMoneda.Size = new System.Drawing.Size(120, 21);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.TabIndex = 3;
            this.cboMoneda.SelectedIndexChanged += new System.EventHandler(this.cboMoneda_SelectedIndexChanged);
            // 
            // lvCompras
            // 
            this.lvCompras.BackColor = System.Drawing.Color.FromArgb(227, 242, 255);
            this.lvCompras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colReferencia,
            this.colFecha,
            this.colTotal,
            this.colPagado,
            this.colPendiente,
            this.colPagar,
            this.colNuevoSaldo});
            this.lvCompras.FullRowSelect = true;
            this.lvCompras.GridLines = true;
            this.lvCompras.HideSelection = false;
            this.lvCompras.Location = new System.Drawing.Point(12, 92);
            this.lvCompras.Size = new System.Drawing.Size(696, 220);
            this.lvCompras.UseCompatibleStateImageBehavior = false;
            this.lvCompras.View = System.Windows.Forms.View.Details;
            this.lvCompras.Name = "lvCompras";
            this.lvCompras.TabIndex = 4;
            // 
            // lblResultados
            // 
            this.lblResultados.Location = new System.Drawing.Point(12, 318);
            this.lblResultados.Size = new System.Drawing.Size(300, 16);
            this.lblResultados.Text = "";
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(440, 318);
            this.label2.Text = "Total pendiente";
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            // 
            // lblTotalPendiente
            // 
            this.lblTotalPendiente.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPendiente.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotalPendiente.Location = new System.Drawing.Point(560, 316);
            this.lblTotalPendiente.Size = new System.Drawing.Size(148, 18);
            this.lblTotalPendiente.Text = "";
            this.lblTotalPendiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblTotalPendiente.Name = "lblTotalPendiente";
            this.lblTotalPendiente.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(12, 349);
            this.label3.Text = "Monto a pagar";
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            // 
            // txtMontoPago
            // 
            this.txtMontoPago.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtMontoPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoPago.ForeColor = System.Drawing.Color.Blue;
            this.txtMontoPago.Location = new System.Drawing.Point(120, 346);
            this.txtMontoPago.Size = new System.Drawing.Size(120, 23);
            this.txtMontoPago.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoPago.Name = "txtMontoPago";
            this.txtMontoPago.TabIndex = 9;
            // 
            // btnRepartir
            // 
            this.btnRepartir.Location = new System.Drawing.Point(250, 342);
            this.btnRepartir.Size = new System.Drawing.Size(100, 30);
            this.btnRepartir.Text = "Repartir";
            this.btnRepartir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRepartir.UseVisualStyleBackColor = true;
            this.btnRepartir.Name = "btnRepartir";
            this.btnRepartir.TabIndex = 10;
            this.btnRepartir.Click += new System.EventHandler(this.btnRepartir_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(12, 381);
            this.label4.Text = "Forma de pago";
            this.label4.Name = "label4";
            this.label4.TabIndex = 11;
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.Location = new System.Drawing.Point(120, 378);
            this.cboFormaPago.Size = new System.Drawing.Size(230, 21);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(12, 408);
            this.label5.Text = "Referencia";
            this.label5.Name = "label5";
            this.label5.TabIndex = 13;
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(120, 405);
            this.txtReferencia.Size = new System.Drawing.Size(230, 21);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(12, 435);
            this.label6.Text = "Fecha";
            this.label6.Name = "label6";
            this.label6.TabIndex = 15;
            // 
            // dtpFecha
            // 
            this.dtpFecha.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFecha.Location = new System.Drawing.Point(120, 432);
            this.dtpFecha.Size = new System.Drawing.Size(180, 21);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.TabIndex = 16;
            // 
            // btnGuardarPago
            // 
            this.btnGuardarPago.BackColor = System.Drawing.Color.White;
            this.btnGuardarPago.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarPago.ForeColor = System.Drawing.Color.Green;
            this.btnGuardarPago.Location = new System.Drawing.Point(502, 407);
            this.btnGuardarPago.Size = new System.Drawing.Size(100, 46);
            this.btnGuardarPago.Text = "Guardar";
            this.btnGuardarPago.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardarPago.UseVisualStyleBackColor = false;
            this.btnGuardarPago.Name = "btnGuardarPago";
            this.btnGuardarPago.TabIndex = 17;
            this.btnGuardarPago.Click += new System.EventHandler(this.btnGuardarPago_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCancelar.Location = new System.Drawing.Point(608, 407);
            this.btnCancelar.Size = new System.Drawing.Size(100, 46);
            this.btnCancelar.Text = "Cerrar";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 18;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 464);
            this.lblBitacora.Size = new System.Drawing.Size(696, 32);
            this.lblBitacora.Text = "";
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.TabIndex = 19;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // frmPagoMasivoProveedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 500);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGuardarPago);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboFormaPago);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnRepartir);
            this.Controls.Add(this.txtMontoPago);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTotalPendiente);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblResultados);
            this.Controls.Add(this.lvCompras);
            this.Controls.Add(this.cboMoneda);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRFCProveedor);
            this.Controls.Add(this.lblNombreProveedor);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmPagoMasivoProveedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago masivo a proveedor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPagoMasivoProveedor_FormClosing);
            this.Load += new System.EventHandler(this.frmPagoMasivoProveedor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colReferencia;
        private System.Windows.Forms.ColumnHeader colFecha;
        private System.Windows.Forms.ColumnHeader colTotal;
        private System.Windows.Forms.ColumnHeader colPagado;
        private System.Windows.Forms.ColumnHeader colPendiente;
        private System.Windows.Forms.ColumnHeader colPagar;
        private System.Windows.Forms.ColumnHeader colNuevoSaldo;
        private System.Windows.Forms.Label lblNombreProveedor;
        private System.Windows.Forms.Label lblRFCProveedor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboMoneda;
        private System.Windows.Forms.ListView lvCompras;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalPendiente;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMontoPago;
        private System.Windows.Forms.Button btnRepartir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.Button btnGuardarPago;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

namespace Telnevo.Forms
{
    partial class frmAuQr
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
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.lblTipoCodigo = new System.Windows.Forms.Label();
            this.cboTipoCodigo = new System.Windows.Forms.ComboBox();
            this.lblOrientacion = new System.Windows.Forms.Label();
            this.cboOrientacion = new System.Windows.Forms.ComboBox();
            this.lblAlineacion = new System.Windows.Forms.Label();
            this.cboAlineacion = new System.Windows.Forms.ComboBox();
            this.lblColumnas = new System.Windows.Forms.Label();
            this.txtColumnas = new System.Windows.Forms.TextBox();
            this.lblRenglones = new System.Windows.Forms.Label();
            this.txtRenglones = new System.Windows.Forms.TextBox();
            this.chkDescripcion = new System.Windows.Forms.CheckBox();
            this.chkPrecio = new System.Windows.Forms.CheckBox();
            this.btnCrear = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.ForeColor = System.Drawing.Color.Gray;
            this.lblCodigo.Location = new System.Drawing.Point(12, 18);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Artículo";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(120, 15);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(280, 21);
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.TabIndex = 0;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.lblDescripcion.Location = new System.Drawing.Point(120, 42);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(280, 20);
            // 
            // lblTipoCodigo
            // 
            this.lblTipoCodigo.AutoSize = true;
            this.lblTipoCodigo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCodigo.ForeColor = System.Drawing.Color.Gray;
            this.lblTipoCodigo.Location = new System.Drawing.Point(12, 73);
            this.lblTipoCodigo.Name = "lblTipoCodigo";
            this.lblTipoCodigo.Text = "Código";
            // 
            // cboTipoCodigo
            // 
            this.cboTipoCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoCodigo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoCodigo.Items.AddRange(new object[] {
            "QR",
            "Barras"});
            this.cboTipoCodigo.Location = new System.Drawing.Point(120, 70);
            this.cboTipoCodigo.Name = "cboTipoCodigo";
            this.cboTipoCodigo.Size = new System.Drawing.Size(120, 21);
            this.cboTipoCodigo.TabIndex = 1;
            // 
            // lblOrientacion
            // 
            this.lblOrientacion.AutoSize = true;
            this.lblOrientacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrientacion.ForeColor = System.Drawing.Color.Gray;
            this.lblOrientacion.Location = new System.Drawing.Point(12, 101);
            this.lblOrientacion.Name = "lblOrientacion";
            this.lblOrientacion.Text = "Orientación";
            // 
            // cboOrientacion
            // 
            this.cboOrientacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrientacion.Items.AddRange(new object[] {
            "Vertical",
            "Horizontal"});
            this.cboOrientacion.Location = new System.Drawing.Point(120, 98);
            this.cboOrientacion.Name = "cboOrientacion";
            this.cboOrientacion.Size = new System.Drawing.Size(120, 21);
            this.cboOrientacion.TabIndex = 2;
            // 
            // lblAlineacion
            // 
            this.lblAlineacion.AutoSize = true;
            this.lblAlineacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlineacion.ForeColor = System.Drawing.Color.Gray;
            this.lblAlineacion.Location = new System.Drawing.Point(12, 129);
            this.lblAlineacion.Name = "lblAlineacion";
            this.lblAlineacion.Text = "Etiqueta";
            // 
            // cboAlineacion
            // 
            this.cboAlineacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlineacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAlineacion.Items.AddRange(new object[] {
            "Derecha",
            "Izquierda",
            "Arriba",
            "Abajo"});
            this.cboAlineacion.Location = new System.Drawing.Point(120, 126);
            this.cboAlineacion.Name = "cboAlineacion";
            this.cboAlineacion.Size = new System.Drawing.Size(120, 21);
            this.cboAlineacion.TabIndex = 3;
            // 
            // lblColumnas
            // 
            this.lblColumnas.AutoSize = true;
            this.lblColumnas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnas.ForeColor = System.Drawing.Color.Gray;
            this.lblColumnas.Location = new System.Drawing.Point(12, 157);
            this.lblColumnas.Name = "lblColumnas";
            this.lblColumnas.Text = "Columnas";
            // 
            // txtColumnas
            // 
            this.txtColumnas.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtColumnas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtColumnas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColumnas.Location = new System.Drawing.Point(120, 154);
            this.txtColumnas.Name = "txtColumnas";
            this.txtColumnas.Size = new System.Drawing.Size(50, 21);
            this.txtColumnas.Text = "2";
            this.txtColumnas.TabIndex = 4;
            // 
            // lblRenglones
            // 
            this.lblRenglones.AutoSize = true;
            this.lblRenglones.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRenglones.ForeColor = System.Drawing.Color.Gray;
            this.lblRenglones.Location = new System.Drawing.Point(190, 157);
            this.lblRenglones.Name = "lblRenglones";
            this.lblRenglones.Text = "Renglones";
            // 
            // txtRenglones
            // 
            this.txtRenglones.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtRenglones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRenglones.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRenglones.Location = new System.Drawing.Point(260, 154);
            this.txtRenglones.Name = "txtRenglones";
            this.txtRenglones.Size = new System.Drawing.Size(50, 21);
            this.txtRenglones.Text = "8";
            this.txtRenglones.TabIndex = 5;
            // 
            // chkDescripcion
            // 
            this.chkDescripcion.AutoSize = true;
            this.chkDescripcion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDescripcion.Location = new System.Drawing.Point(120, 184);
            this.chkDescripcion.Name = "chkDescripcion";
            this.chkDescripcion.Text = "Imprimir descripción";
            this.chkDescripcion.UseVisualStyleBackColor = true;
            this.chkDescripcion.TabIndex = 6;
            // 
            // chkPrecio
            // 
            this.chkPrecio.AutoSize = true;
            this.chkPrecio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrecio.Location = new System.Drawing.Point(270, 184);
            this.chkPrecio.Name = "chkPrecio";
            this.chkPrecio.Text = "Imprimir precio";
            this.chkPrecio.UseVisualStyleBackColor = true;
            this.chkPrecio.TabIndex = 7;
            // 
            // btnCrear
            // 
            this.btnCrear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrear.ForeColor = System.Drawing.Color.Green;
            this.btnCrear.Location = new System.Drawing.Point(214, 216);
            this.btnCrear.Name = "btnCrear";
            this.btnCrear.Size = new System.Drawing.Size(90, 30);
            this.btnCrear.Text = "Crear PDF";
            this.btnCrear.UseVisualStyleBackColor = true;
            this.btnCrear.Click += new System.EventHandler(this.btnCrear_Click);
            this.btnCrear.TabIndex = 8;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(310, 216);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(90, 30);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.btnCerrar.TabIndex = 9;
            // 
            // lblBitacora
            // 
            this.lblBitacora.Size = new System.Drawing.Size(388, 20);
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 254);
            this.lblBitacora.Name = "lblBitacora";
            // 
            // frmAuQr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnCrear);
            this.Controls.Add(this.chkPrecio);
            this.Controls.Add(this.chkDescripcion);
            this.Controls.Add(this.txtRenglones);
            this.Controls.Add(this.lblRenglones);
            this.Controls.Add(this.txtColumnas);
            this.Controls.Add(this.lblColumnas);
            this.Controls.Add(this.cboAlineacion);
            this.Controls.Add(this.lblAlineacion);
            this.Controls.Add(this.cboOrientacion);
            this.Controls.Add(this.lblOrientacion);
            this.Controls.Add(this.cboTipoCodigo);
            this.Controls.Add(this.lblTipoCodigo);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuQr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Códigos de artículo";
            this.Load += new System.EventHandler(this.frmAuQr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Label lblTipoCodigo;
        private System.Windows.Forms.ComboBox cboTipoCodigo;
        private System.Windows.Forms.Label lblOrientacion;
        private System.Windows.Forms.ComboBox cboOrientacion;
        private System.Windows.Forms.Label lblAlineacion;
        private System.Windows.Forms.ComboBox cboAlineacion;
        private System.Windows.Forms.Label lblColumnas;
        private System.Windows.Forms.TextBox txtColumnas;
        private System.Windows.Forms.Label lblRenglones;
        private System.Windows.Forms.TextBox txtRenglones;
        private System.Windows.Forms.CheckBox chkDescripcion;
        private System.Windows.Forms.CheckBox chkPrecio;
        private System.Windows.Forms.Button btnCrear;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

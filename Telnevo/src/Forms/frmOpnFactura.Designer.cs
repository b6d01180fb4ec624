namespace Telnevo.Forms
{
    partial class frmOpnFactura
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
            this.lblPAC = new System.Windows.Forms.Label();
            this.cboPAC = new System.Windows.Forms.ComboBox();
            this.lblVersionCFDI = new System.Windows.Forms.Label();
            this.cboVersionCFDI = new System.Windows.Forms.ComboBox();
            this.lblLugarExp = new System.Windows.Forms.Label();
            this.txtLugarExp = new System.Windows.Forms.TextBox();
            this.lblArchivoCer = new System.Windows.Forms.Label();
            this.txtArchivoCer = new System.Windows.Forms.TextBox();
            this.btnArchivoCer = new System.Windows.Forms.Button();
            this.lblArchivoKey = new System.Windows.Forms.Label();
            this.txtArchivoKey = new System.Windows.Forms.TextBox();
            this.btnArchivoKey = new System.Windows.Forms.Button();
            this.lblClaveKey = new System.Windows.Forms.Label();
            this.txtClaveKey = new System.Windows.Forms.TextBox();
            this.lblUsuarioPAC = new System.Windows.Forms.Label();
            this.txtUsuarioPAC = new System.Windows.Forms.TextBox();
            this.lblContrasenaPAC = new System.Windows.Forms.Label();
            this.txtContrasenaPAC = new System.Windows.Forms.TextBox();
            this.lblDireccionPAC = new System.Windows.Forms.Label();
            this.txtDireccionPAC = new System.Windows.Forms.TextBox();
            this.lblContrasenaCancelacion = new System.Windows.Forms.Label();
            this.txtContrasenaCancelacion = new System.Windows.Forms.TextBox();
            this.chkAfectarSaldoFactura = new System.Windows.Forms.CheckBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPAC
            // 
            this.lblPAC.AutoSize = true;
            this.lblPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPAC.ForeColor = System.Drawing.Color.Gray;
            this.lblPAC.Location = new System.Drawing.Point(12, 18);
            this.lblPAC.Name = "lblPAC";
            this.lblPAC.Text = "Proveedor de timbrado (PAC)";
            // 
            // cboPAC
            // 
            this.cboPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPAC.Items.AddRange(new object[] {
            "Facture Hoy"});
            this.cboPAC.Location = new System.Drawing.Point(180, 15);
            this.cboPAC.Name = "cboPAC";
            this.cboPAC.Size = new System.Drawing.Size(270, 21);
            this.cboPAC.TabIndex = 0;
            // 
            // lblVersionCFDI
            // 
            this.lblVersionCFDI.AutoSize = true;
            this.lblVersionCFDI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionCFDI.ForeColor = System.Drawing.Color.Gray;
            this.lblVersionCFDI.Location = new System.Drawing.Point(12, 46);
            this.lblVersionCFDI.Name = "lblVersionCFDI";
            this.lblVersionCFDI.Text = "Versión CFDI";
            // 
            // cboVersionCFDI
            // 
            this.cboVersionCFDI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVersionCFDI.Items.AddRange(new object[] {
            "4.0"});
            this.cboVersionCFDI.Location = new System.Drawing.Point(180, 43);
            this.cboVersionCFDI.Name = "cboVersionCFDI";
            this.cboVersionCFDI.Size = new System.Drawing.Size(80, 21);
            this.cboVersionCFDI.TabIndex = 1;
            // 
            // lblLugarExp
            // 
            this.lblLugarExp.AutoSize = true;
            this.lblLugarExp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLugarExp.ForeColor = System.Drawing.Color.Gray;
            this.lblLugarExp.Location = new System.Drawing.Point(12, 74);
            this.lblLugarExp.Name = "lblLugarExp";
            this.lblLugarExp.Text = "Lugar de expedición (C.P.)";
            // 
            // txtLugarExp
            // 
            this.txtLugarExp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtLugarExp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLugarExp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLugarExp.Location = new System.Drawing.Point(180, 71);
            this.txtLugarExp.Name = "txtLugarExp";
            this.txtLugarExp.Size = new System.Drawing.Size(270, 21);
            this.txtLugarExp.TabIndex = 2;
            // 
            // lblArchivoCer
            // 
            this.lblArchivoCer.AutoSize = true;
            this.lblArchivoCer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchivoCer.ForeColor = System.Drawing.Color.Gray;
            this.lblArchivoCer.Location = new System.Drawing.Point(12, 102);
            this.lblArchivoCer.Name = "lblArchivoCer";
            this.lblArchivoCer.Text = "Archivo de certificado";
            // 
            // txtArchivoCer
            // 
            this.txtArchivoCer.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtArchivoCer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtArchivoCer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArchivoCer.Location = new System.Drawing.Point(180, 99);
            this.txtArchivoCer.Name = "txtArchivoCer";
            this.txtArchivoCer.Size = new System.Drawing.Size(236, 21);
            this.txtArchivoCer.TabIndex = 3;
            // 
            // btnArchivoCer
            // 
            this.btnArchivoCer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArchivoCer.Location = new System.Drawing.Point(420, 98);
            this.btnArchivoCer.Name = "btnArchivoCer";
            this.btnArchivoCer.Size = new System.Drawing.Size(30, 23);
            this.btnArchivoCer.Text = "...";
            this.btnArchivoCer.UseVisualStyleBackColor = true;
            this.btnArchivoCer.Click += new System.EventHandler(this.btnArchivoCer_Click);
            this.btnArchivoCer.TabIndex = 4;
            // 
            // lblArchivoKey
            // 
            this.lblArchivoKey.AutoSize = true;
            this.lblArchivoKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchivoKey.ForeColor = System.Drawing.Color.Gray;
            this.lblArchivoKey.Location = new System.Drawing.Point(12, 130);
            this.lblArchivoKey.Name = "lblArchivoKey";
            this.lblArchivoKey.Text = "Archivo de llave privada";
            // 
            // txtArchivoKey
            // 
            this.txtArchivoKey.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtArchivoKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtArchivoKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArchivoKey.Location = new System.Drawing.Point(180, 127);
            this.txtArchivoKey.Name = "txtArchivoKey";
            this.txtArchivoKey.Size = new System.Drawing.Size(236, 21);
            this.txtArchivoKey.TabIndex = 5;
            // 
            // btnArchivoKey
            // 
            this.btnArchivoKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArchivoKey.Location = new System.Drawing.Point(420, 126);
            this.btnArchivoKey.Name = "btnArchivoKey";
            this.btnArchivoKey.Size = new System.Drawing.Size(30, 23);
            this.btnArchivoKey.Text = "...";
            this.btnArchivoKey.UseVisualStyleBackColor = true;
            this.btnArchivoKey.Click += new System.EventHandler(this.btnArchivoKey_Click);
            this.btnArchivoKey.TabIndex = 6;
            // 
            // lblClaveKey
            // 
            this.lblClaveKey.AutoSize = true;
            this.lblClaveKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaveKey.ForeColor = System.Drawing.Color.Gray;
            this.lblClaveKey.Location = new System.Drawing.Point(12, 158);
            this.lblClaveKey.Name = "lblClaveKey";
            this.lblClaveKey.Text = "Contraseña de llave privada";
            // 
            // txtClaveKey
            // 
            this.txtClaveKey.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtClaveKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClaveKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaveKey.Location = new System.Drawing.Point(180, 155);
            this.txtClaveKey.Name = "txtClaveKey";
            this.txtClaveKey.Size = new System.Drawing.Size(270, 21);
            this.txtClaveKey.PasswordChar = '*';
            this.txtClaveKey.TabIndex = 7;
            // 
            // lblUsuarioPAC
            // 
            this.lblUsuarioPAC.AutoSize = true;
            this.lblUsuarioPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioPAC.ForeColor = System.Drawing.Color.Gray;
            this.lblUsuarioPAC.Location = new System.Drawing.Point(12, 186);
            this.lblUsuarioPAC.Name = "lblUsuarioPAC";
            this.lblUsuarioPAC.Text = "Usuario de timbrado";
            // 
            // txtUsuarioPAC
            // 
            this.txtUsuarioPAC.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtUsuarioPAC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsuarioPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuarioPAC.Location = new System.Drawing.Point(180, 183);
            this.txtUsuarioPAC.Name = "txtUsuarioPAC";
            this.txtUsuarioPAC.Size = new System.Drawing.Size(270, 21);
            this.txtUsuarioPAC.TabIndex = 8;
            // 
            // lblContrasenaPAC
            // 
            this.lblContrasenaPAC.AutoSize = true;
            this.lblContrasenaPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrasenaPAC.ForeColor = System.Drawing.Color.Gray;
            this.lblContrasenaPAC.Location = new System.Drawing.Point(12, 214);
            this.lblContrasenaPAC.Name = "lblContrasenaPAC";
            this.lblContrasenaPAC.Text = "Contraseña de timbrado";
            // 
            // txtContrasenaPAC
            // 
            this.txtContrasenaPAC.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtContrasenaPAC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContrasenaPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContrasenaPAC.Location = new System.Drawing.Point(180, 211);
            this.txtContrasenaPAC.Name = "txtContrasenaPAC";
            this.txtContrasenaPAC.Size = new System.Drawing.Size(270, 21);
            this.txtContrasenaPAC.PasswordChar = '*';
            this.txtContrasenaPAC.TabIndex = 9;
            // 
            // lblDireccionPAC
            // 
            this.lblDireccionPAC.AutoSize = true;
            this.lblDireccionPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccionPAC.ForeColor = System.Drawing.Color.Gray;
            this.lblDireccionPAC.Location = new System.Drawing.Point(12, 242);
            this.lblDireccionPAC.Name = "lblDireccionPAC";
            this.lblDireccionPAC.Text = "Dirección del servicio";
            // 
            // txtDireccionPAC
            // 
            this.txtDireccionPAC.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtDireccionPAC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDireccionPAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDireccionPAC.Location = new System.Drawing.Point(180, 239);
            this.txtDireccionPAC.Name = "txtDireccionPAC";
            this.txtDireccionPAC.Size = new System.Drawing.Size(270, 21);
            this.txtDireccionPAC.TabIndex = 10;
            // 
            // lblContrasenaCancelacion
            // 
            this.lblContrasenaCancelacion.AutoSize = true;
            this.lblContrasenaCancelacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrasenaCancelacion.ForeColor = System.Drawing.Color.Gray;
            this.lblContrasenaCancelacion.Location = new System.Drawing.Point(12, 270);
            this.lblContrasenaCancelacion.Name = "lblContrasenaCancelacion";
            this.lblContrasenaCancelacion.Text = "Contraseña de cancelación";
            // 
            // txtContrasenaCancelacion
            // 
            this.txtContrasenaCancelacion.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtContrasenaCancelacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContrasenaCancelacion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContrasenaCancelacion.Location = new System.Drawing.Point(180, 267);
            this.txtContrasenaCancelacion.Name = "txtContrasenaCancelacion";
            this.txtContrasenaCancelacion.Size = new System.Drawing.Size(270, 21);
            this.txtContrasenaCancelacion.PasswordChar = '*';
            this.txtContrasenaCancelacion.TabIndex = 11;
            // 
            // chkAfectarSaldoFactura
            // 
            this.chkAfectarSaldoFactura.AutoSize = true;
            this.chkAfectarSaldoFactura.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAfectarSaldoFactura.Location = new System.Drawing.Point(180, 295);
            this.chkAfectarSaldoFactura.Name = "chkAfectarSaldoFactura";
            this.chkAfectarSaldoFactura.Text = "Afectar saldo del cliente con la factura";
            this.chkAfectarSaldoFactura.UseVisualStyleBackColor = true;
            this.chkAfectarSaldoFactura.TabIndex = 12;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.ForeColor = System.Drawing.Color.Green;
            this.btnGuardar.Location = new System.Drawing.Point(264, 325);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(90, 30);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.btnGuardar.TabIndex = 13;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(360, 325);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(90, 30);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.btnCerrar.TabIndex = 14;
            // 
            // lblBitacora
            // 
            this.lblBitacora.Size = new System.Drawing.Size(438, 20);
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 363);
            this.lblBitacora.Name = "lblBitacora";
            // 
            // frmOpnFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(470, 389);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.chkAfectarSaldoFactura);
            this.Controls.Add(this.txtContrasenaCancelacion);
            this.Controls.Add(this.lblContrasenaCancelacion);
            this.Controls.Add(this.txtDireccionPAC);
            this.Controls.Add(this.lblDireccionPAC);
            this.Controls.Add(this.txtContrasenaPAC);
            this.Controls.Add(this.lblContrasenaPAC);
            this.Controls.Add(this.txtUsuarioPAC);
            this.Controls.Add(this.lblUsuarioPAC);
            this.Controls.Add(this.txtClaveKey);
            this.Controls.Add(this.lblClaveKey);
            this.Controls.Add(this.btnArchivoKey);
            this.Controls.Add(this.txtArchivoKey);
            this.Controls.Add(this.lblArchivoKey);
            this.Controls.Add(this.btnArchivoCer);
            this.Controls.Add(this.txtArchivoCer);
            this.Controls.Add(this.lblArchivoCer);
            this.Controls.Add(this.txtLugarExp);
            this.Controls.Add(this.lblLugarExp);
            this.Controls.Add(this.cboVersionCFDI);
            this.Controls.Add(this.lblVersionCFDI);
            this.Controls.Add(this.cboPAC);
            this.Controls.Add(this.lblPAC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpnFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opciones de factura";
            this.Load += new System.EventHandler(this.frmOpnFactura_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPAC;
        private System.Windows.Forms.ComboBox cboPAC;
        private System.Windows.Forms.Label lblVersionCFDI;
        private System.Windows.Forms.ComboBox cboVersionCFDI;
        private System.Windows.Forms.Label lblLugarExp;
        private System.Windows.Forms.TextBox txtLugarExp;
        private System.Windows.Forms.Label lblArchivoCer;
        private System.Windows.Forms.TextBox txtArchivoCer;
        private System.Windows.Forms.Button btnArchivoCer;
        private System.Windows.Forms.Label lblArchivoKey;
        private System.Windows.Forms.TextBox txtArchivoKey;
        private System.Windows.Forms.Button btnArchivoKey;
        private System.Windows.Forms.Label lblClaveKey;
        private System.Windows.Forms.TextBox txtClaveKey;
        private System.Windows.Forms.Label lblUsuarioPAC;
        private System.Windows.Forms.TextBox txtUsuarioPAC;
        private System.Windows.Forms.Label lblContrasenaPAC;
        private System.Windows.Forms.TextBox txtContrasenaPAC;
        private System.Windows.Forms.Label lblDireccionPAC;
        private System.Windows.Forms.TextBox txtDireccionPAC;
        private System.Windows.Forms.Label lblContrasenaCancelacion;
        private System.Windows.Forms.TextBox txtContrasenaCancelacion;
        private System.Windows.Forms.CheckBox chkAfectarSaldoFactura;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

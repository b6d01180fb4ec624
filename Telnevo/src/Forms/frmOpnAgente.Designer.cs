namespace Telnevo.Forms
{
    partial class frmOpnAgente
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
            this.pnlCorte = new System.Windows.Forms.Panel();
            this.chkEnviarCorte = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCorreosCorte = new System.Windows.Forms.TextBox();
            this.chkTopVentas = new System.Windows.Forms.CheckBox();
            this.chkAjustesInventario = new System.Windows.Forms.CheckBox();
            this.pnlVenta = new System.Windows.Forms.Panel();
            this.chkEnviarVenta = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCorreosVenta = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlCorte.SuspendLayout();
            this.pnlVenta.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(436, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Agente: envíos automáticos por correo";
            // 
            // pnlCorte
            // 
            this.pnlCorte.BackColor = System.Drawing.Color.Beige;
            this.pnlCorte.Controls.Add(this.chkEnviarCorte);
            this.pnlCorte.Controls.Add(this.label1);
            this.pnlCorte.Controls.Add(this.txtCorreosCorte);
            this.pnlCorte.Controls.Add(this.chkTopVentas);
            this.pnlCorte.Controls.Add(this.chkAjustesInventario);
            this.pnlCorte.Location = new System.Drawing.Point(12, 45);
            this.pnlCorte.Name = "pnlCorte";
            this.pnlCorte.Size = new System.Drawing.Size(436, 110);
            this.pnlCorte.TabIndex = 1;
            // 
            // chkEnviarCorte
            // 
            this.chkEnviarCorte.Location = new System.Drawing.Point(10, 8);
            this.chkEnviarCorte.Name = "chkEnviarCorte";
            this.chkEnviarCorte.Size = new System.Drawing.Size(300, 20);
            this.chkEnviarCorte.TabIndex = 0;
            this.chkEnviarCorte.Text = "Enviar cada corte por correo";
            this.chkEnviarCorte.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Destinatarios (separados por coma)";
            // 
            // txtCorreosCorte
            // 
            this.txtCorreosCorte.Location = new System.Drawing.Point(10, 50);
            this.txtCorreosCorte.Name = "txtCorreosCorte";
            this.txtCorreosCorte.Size = new System.Drawing.Size(416, 21);
            this.txtCorreosCorte.TabIndex = 2;
            // 
            // chkTopVentas
            // 
            this.chkTopVentas.Location = new System.Drawing.Point(10, 80);
            this.chkTopVentas.Name = "chkTopVentas";
            this.chkTopVentas.Size = new System.Drawing.Size(180, 20);
            this.chkTopVentas.TabIndex = 3;
            this.chkTopVentas.Text = "Adjuntar top Ventas";
            this.chkTopVentas.UseVisualStyleBackColor = true;
            // 
            // chkAjustesInventario
            // 
            this.chkAjustesInventario.Location = new System.Drawing.Point(200, 80);
            this.chkAjustesInventario.Name = "chkAjustesInventario";
            this.chkAjustesInventario.Size = new System.Drawing.Size(226, 20);
            this.chkAjustesInventario.TabIndex = 4;
            this.chkAjustesInventario.Text = "Adjuntar ajustes de inventario";
            this.chkAjustesInventario.UseVisualStyleBackColor = true;
            // 
            // pnlVenta
            // 
            this.pnlVenta.BackColor = System.Drawing.Color.Beige;
            this.pnlVenta.Controls.Add(this.chkEnviarVenta);
            this.pnlVenta.Controls.Add(this.label2);
            this.pnlVenta.Controls.Add(this.txtCorreosVenta);
            this.pnlVenta.Location = new System.Drawing.Point(12, 165);
            this.pnlVenta.Name = "pnlVenta";
            this.pnlVenta.Size = new System.Drawing.Size(436, 80);
            this.pnlVenta.TabIndex = 2;
            // 
            // chkEnviarVenta
            // 
            this.chkEnviarVenta.Location = new System.Drawing.Point(10, 8);
            this.chkEnviarVenta.Name = "chkEnviarVenta";
            this.chkEnviarVenta.Size = new System.Drawing.Size(300, 20);
            this.chkEnviarVenta.TabIndex = 0;
            this.chkEnviarVenta.Text = "Enviar cada Venta en PDF";
            this.chkEnviarVenta.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(10, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destinatarios (separados por coma)";
            // 
            // txtCorreosVenta
            // 
            this.txtCorreosVenta.Location = new System.Drawing.Point(10, 50);
            this.txtCorreosVenta.Name = "txtCorreosVenta";
            this.txtCorreosVenta.Size = new System.Drawing.Size(416, 21);
            this.txtCorreosVenta.TabIndex = 2;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.Color.CadetBlue;
            this.btnGuardar.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.ForeColor = System.Drawing.Color.Gold;
            this.btnGuardar.Location = new System.Drawing.Point(266, 255);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(88, 32);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(360, 255);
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
            this.lblBitacora.Location = new System.Drawing.Point(12, 293);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(436, 30);
            this.lblBitacora.TabIndex = 5;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmOpnAgente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.pnlVenta);
            this.Controls.Add(this.pnlCorte);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOpnAgente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agente";
            this.Load += new System.EventHandler(this.frmOpnAgente_Load);
            this.pnlCorte.ResumeLayout(false);
            this.pnlCorte.PerformLayout();
            this.pnlVenta.ResumeLayout(false);
            this.pnlVenta.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlCorte;
        private System.Windows.Forms.CheckBox chkEnviarCorte;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCorreosCorte;
        private System.Windows.Forms.CheckBox chkTopVentas;
        private System.Windows.Forms.CheckBox chkAjustesInventario;
        private System.Windows.Forms.Panel pnlVenta;
        private System.Windows.Forms.CheckBox chkEnviarVenta;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCorreosVenta;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

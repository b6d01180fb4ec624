namespace Telnevo.Forms
{
    partial class frmEdFormasPago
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
            this.colFormaPago = new System.Windows.Forms.ColumnHeader();
            this.colCtaBancaria = new System.Windows.Forms.ColumnHeader();
            this.colTerminal = new System.Windows.Forms.ColumnHeader();
            this.colRecargo = new System.Windows.Forms.ColumnHeader();
            this.lvFormasPago = new System.Windows.Forms.ListView();
            this.lblResultados = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFormaPago = new System.Windows.Forms.TextBox();
            this.chkRequiereCtaBancaria = new System.Windows.Forms.CheckBox();
            this.chkRequiereTerminal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRecargo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtClaveSAT = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCodigoArticulo = new System.Windows.Forms.TextBox();
            this.chkBaja = new System.Windows.Forms.CheckBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnDescargar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // colFormaPago
            // 
            this.colFormaPago.Text = "Forma de pago";
            this.colFormaPago.Width = 190;
            this.colFormaPago.Name = "colFormaPago";
            // 
            // colCtaBancaria
            // 
            this.colCtaBancaria.Text = "Cta. bancaria";
            this.colCtaBancaria.Width = 85;
            this.colCtaBancaria.Name = "colCtaBancaria";
            // 
            // colTerminal
            // 
            this.colTerminal.Text = "Terminal";
            this.colTerminal.Width = 60;
            this.colTerminal.Name = "colTerminal";
            // 
            // colRecargo
            // 
            this.colRecargo.Text = "Recargo %";
            this.colRecargo.Width = 70;
            this.colRecargo.Name = "colRecargo";
            // 
            // lvFormasPago
            // 
            this.lvFormasPago.BackColor = System.Drawing.Color.FromArgb(227, 242, 255);
            this.lvFormasPago.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFormaPago,
            this.colCtaBancaria,
            this.colTerminal,
            this.colRecargo});
            this.lvFormasPago.FullRowSelect = true;
            this.lvFormasPago.GridLines = true;
            this.lvFormasPago.HideSelection = false;
            this.lvFormasPago.Location = new System.Drawing.Point(12, 12);
            this.lvFormasPago.MultiSelect = false;
            this.lvFormasPago.Size = new System.Drawing.Size(420, 330);
            this.lvFormasPago.UseCompatibleStateImageBehavior = false;
            this.lvFormasPago.View = System.Windows.Forms.View.Details;
            this.lvFormasPago.Name = "lvFormasPago";
            this.lvFormasPago.TabIndex = 0;
            this.lvFormasPago.SelectedIndexChanged += new System.EventHandler(this.lvFormasPago_SelectedIndexChanged);
            // 
            // lblResultados
            // 
            this.lblResultados.Location = new System.Drawing.Point(12, 348);
            this.lblResultados.Size = new System.Drawing.Size(300, 16);
            this.lblResultados.Text = "";
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(446, 12);
            this.label1.Text = "Forma de pago";
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // txtFormaPago
            // 
            this.txtFormaPago.Location = new System.Drawing.Point(446, 28);
            this.txtFormaPago.Size = new System.Drawing.Size(252, 21);
            this.txtFormaPago.Name = "txtFormaPago";
            this.txtFormaPago.TabIndex = 3;
            // 
            // chkRequiereCtaBancaria
            // 
            this.chkRequiereCtaBancaria.AutoSize = true;
            this.chkRequiereCtaBancaria.Location = new System.Drawing.Point(446, 58);
            this.chkRequiereCtaBancaria.Text = "Requiere cuenta bancaria";
            this.chkRequiereCtaBancaria.UseVisualStyleBackColor = true;
            this.chkRequiereCtaBancaria.Name = "chkRequiereCtaBancaria";
            this.chkRequiereCtaBancaria.TabIndex = 4;
            // 
            // chkRequiereTerminal
            // 
            this.chkRequiereTerminal.AutoSize = true;
            this.chkRequiereTerminal.Location = new System.Drawing.Point(446, 82);
            this.chkRequiereTerminal.Text = "Requiere terminal";
            this.chkRequiereTerminal.UseVisualStyleBackColor = true;
            this.chkRequiereTerminal.Name = "chkRequiereTerminal";
            this.chkRequiereTerminal.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(446, 110);
            this.label2.Text = "Recargo %";
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            // 
            // txtRecargo
            // 
            this.txtRecargo.Location = new System.Drawing.Point(446, 126);
            this.txtRecargo.Size = new System.Drawing.Size(80, 21);
            this.txtRecargo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecargo.Name = "txtRecargo";
            this.txtRecargo.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(446, 154);
            this.label3.Text = "Clave SAT";
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            // 
            // txtClaveSAT
            // 
            this.txtClaveSAT.Location = new System.Drawing.Point(446, 170);
            this.txtClaveSAT.Size = new System.Drawing.Size(80, 21);
            this.txtClaveSAT.Name = "txtClaveSAT";
            this.txtClaveSAT.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(446, 198);
            this.label4.Text = "Código artículo";
            this.label4.Name = "label4";
            this.label4.TabIndex = 10;
            // 
            // txtCodigoArticulo
            // 
            this.txtCodigoArticulo.Location = new System.Drawing.Point(446, 214);
            this.txtCodigoArticulo.Size = new System.Drawing.Size(160, 21);
            this.txtCodigoArticulo.Name = "txtCodigoArticulo";
            this.txtCodigoArticulo.TabIndex = 11;
            // 
            // chkBaja
            // 
            this.chkBaja.AutoSize = true;
            this.chkBaja.Location = new System.Drawing.Point(446, 244);
            this.chkBaja.Text = "Baja";
            this.chkBaja.UseVisualStyleBackColor = true;
            this.chkBaja.Name = "chkBaja";
            this.chkBaja.TabIndex = 12;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(446, 272);
            this.btnNuevo.Size = new System.Drawing.Size(80, 46);
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.ForeColor = System.Drawing.Color.Blue;
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.TabIndex = 13;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(532, 272);
            this.btnGuardar.Size = new System.Drawing.Size(80, 46);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.ForeColor = System.Drawing.Color.Green;
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 14;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(618, 272);
            this.btnEliminar.Size = new System.Drawing.Size(80, 46);
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.ForeColor = System.Drawing.Color.Maroon;
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.TabIndex = 15;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnDescargar
            // 
            this.btnDescargar.Location = new System.Drawing.Point(446, 324);
            this.btnDescargar.Size = new System.Drawing.Size(166, 30);
            this.btnDescargar.Text = "Descargar formas de pago";
            this.btnDescargar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDescargar.UseVisualStyleBackColor = true;
            this.btnDescargar.Name = "btnDescargar";
            this.btnDescargar.TabIndex = 16;
            this.btnDescargar.Click += new System.EventHandler(this.btnDescargar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(618, 324);
            this.btnCerrar.Size = new System.Drawing.Size(80, 30);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 17;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBitacora.Location = new System.Drawing.Point(12, 370);
            this.lblBitacora.Size = new System.Drawing.Size(686, 32);
            this.lblBitacora.Text = "";
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.TabIndex = 18;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // frmEdFormasPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(712, 410);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnDescargar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.chkBaja);
            this.Controls.Add(this.txtCodigoArticulo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtClaveSAT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRecargo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkRequiereTerminal);
            this.Controls.Add(this.chkRequiereCtaBancaria);
            this.Controls.Add(this.txtFormaPago);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblResultados);
            this.Controls.Add(this.lvFormasPago);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmEdFormasPago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formas de pago";
            this.Load += new System.EventHandler(this.frmEdFormasPago_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader colFormaPago;
        private System.Windows.Forms.ColumnHeader colCtaBancaria;
        private System.Windows.Forms.ColumnHeader colTerminal;
        private System.Windows.Forms.ColumnHeader colRecargo;
        private System.Windows.Forms.ListView lvFormasPago;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFormaPago;
        private System.Windows.Forms.CheckBox chkRequiereCtaBancaria;
        private System.Windows.Forms.CheckBox chkRequiereTerminal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRecargo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtClaveSAT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCodigoArticulo;
        private System.Windows.Forms.CheckBox chkBaja;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnDescargar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

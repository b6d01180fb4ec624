namespace nsEnviar
{
    partial class frmEnviar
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
            this.btnBitacora = new System.Windows.Forms.Button();
            this.btnReporte = new System.Windows.Forms.Button();
            this.txtCorreoDe = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnHTMLPredeterminado = new System.Windows.Forms.Button();
            this.pbCBB = new System.Windows.Forms.PictureBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.btnAdjunto2 = new System.Windows.Forms.Button();
            this.btnAbrirPDF = new System.Windows.Forms.Button();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMensaje = new System.Windows.Forms.TextBox();
            this.txtCorreoPara = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnConfig = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbCBB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBitacora
            // 
            this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBitacora.Location = new System.Drawing.Point(290, 539);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new System.Drawing.Size(54, 42);
            this.btnBitacora.TabIndex = 65;
            this.btnBitacora.Text = "Bitácora";
            this.btnBitacora.UseVisualStyleBackColor = true;
            this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
            // 
            // btnReporte
            // 
            this.btnReporte.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporte.ForeColor = System.Drawing.Color.Green;
            this.btnReporte.Location = new System.Drawing.Point(221, 539);
            this.btnReporte.Name = "btnReporte";
            this.btnReporte.Size = new System.Drawing.Size(63, 42);
            this.btnReporte.TabIndex = 64;
            this.btnReporte.Text = "Reporte Crystal";
            this.btnReporte.UseVisualStyleBackColor = true;
            this.btnReporte.Click += new System.EventHandler(this.btnReporte_Click);
            // 
            // txtCorreoDe
            // 
            this.txtCorreoDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCorreoDe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCorreoDe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCorreoDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtCorreoDe.Location = new System.Drawing.Point(63, 83);
            this.txtCorreoDe.Name = "txtCorreoDe";
            this.txtCorreoDe.ReadOnly = true;
            this.txtCorreoDe.Size = new System.Drawing.Size(518, 16);
            this.txtCorreoDe.TabIndex = 62;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Gray;
            this.button2.Location = new System.Drawing.Point(539, 173);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(33, 23);
            this.button2.TabIndex = 61;
            this.button2.Text = "<<";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnHTMLPredeterminado
            // 
            this.btnHTMLPredeterminado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHTMLPredeterminado.ForeColor = System.Drawing.Color.Gray;
            this.btnHTMLPredeterminado.Location = new System.Drawing.Point(574, 173);
            this.btnHTMLPredeterminado.Name = "btnHTMLPredeterminado";
            this.btnHTMLPredeterminado.Size = new System.Drawing.Size(37, 23);
            this.btnHTMLPredeterminado.TabIndex = 60;
            this.btnHTMLPredeterminado.Text = "html";
            this.btnHTMLPredeterminado.UseVisualStyleBackColor = true;
            this.btnHTMLPredeterminado.Click += new System.EventHandler(this.btnPredeterminado_Click);
            // 
            // pbCBB
            // 
            this.pbCBB.Location = new System.Drawing.Point(551, 4);
            this.pbCBB.Name = "pbCBB";
            this.pbCBB.Size = new System.Drawing.Size(60, 54);
            this.pbCBB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCBB.TabIndex = 59;
            this.pbCBB.TabStop = false;
            // 
            // lblCliente
            // 
            this.lblCliente.Font = new System.Drawing.Font("Tahoma", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCliente.ForeColor = System.Drawing.Color.Gray;
            this.lblCliente.Location = new System.Drawing.Point(87, 37);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(458, 33);
            this.lblCliente.TabIndex = 58;
            this.lblCliente.Text = "Cliente";
            // 
            // lblDocumento
            // 
            this.lblDocumento.Font = new System.Drawing.Font("Tahoma", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumento.Location = new System.Drawing.Point(87, 4);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(458, 33);
            this.lblDocumento.TabIndex = 57;
            this.lblDocumento.Text = "Documento";
            this.lblDocumento.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnAdjunto2
            // 
            this.btnAdjunto2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdjunto2.Location = new System.Drawing.Point(103, 539);
            this.btnAdjunto2.Name = "btnAdjunto2";
            this.btnAdjunto2.Size = new System.Drawing.Size(75, 42);
            this.btnAdjunto2.TabIndex = 56;
            this.btnAdjunto2.Text = "XML";
            this.btnAdjunto2.UseVisualStyleBackColor = true;
            this.btnAdjunto2.Visible = false;
            this.btnAdjunto2.Click += new System.EventHandler(this.btnAbrirXML_Click);
            // 
            // btnAbrirPDF
            // 
            this.btnAbrirPDF.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbrirPDF.Location = new System.Drawing.Point(22, 539);
            this.btnAbrirPDF.Name = "btnAbrirPDF";
            this.btnAbrirPDF.Size = new System.Drawing.Size(75, 42);
            this.btnAbrirPDF.TabIndex = 55;
            this.btnAbrirPDF.Text = "PDF";
            this.btnAbrirPDF.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAbrirPDF.UseVisualStyleBackColor = true;
            this.btnAbrirPDF.Click += new System.EventHandler(this.btnAbrirPDF_Click);
            // 
            // txtTitulo
            // 
            this.txtTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitulo.Location = new System.Drawing.Point(63, 131);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(548, 30);
            this.txtTitulo.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(15, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 16);
            this.label5.TabIndex = 53;
            this.label5.Text = "Titulo:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(28, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 16);
            this.label4.TabIndex = 52;
            this.label4.Text = "Mensaje (HTML compatible):";
            // 
            // txtMensaje
            // 
            this.txtMensaje.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMensaje.Location = new System.Drawing.Point(22, 199);
            this.txtMensaje.Multiline = true;
            this.txtMensaje.Name = "txtMensaje";
            this.txtMensaje.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMensaje.Size = new System.Drawing.Size(589, 334);
            this.txtMensaje.TabIndex = 51;
            this.txtMensaje.Text = "<br>Saludos!</br> \r\n<br>Adjunto archivos de factura en formato PDF y XML.</br>\r\n<br></br>\r\n<br>Sin más y atento.</br>\r\n<br></br>";
            // 
            // txtCorreoPara
            // 
            this.txtCorreoPara.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCorreoPara.Location = new System.Drawing.Point(63, 105);
            this.txtCorreoPara.Name = "txtCorreoPara";
            this.txtCorreoPara.Size = new System.Drawing.Size(548, 23);
            this.txtCorreoPara.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(19, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 16);
            this.label3.TabIndex = 49;
            this.label3.Text = "Para:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(29, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 16);
            this.label2.TabIndex = 48;
            this.label2.Text = "De:";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = System.Drawing.Color.Blue;
            this.btnEnviar.Location = new System.Drawing.Point(391, 539);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(142, 42);
            this.btnEnviar.TabIndex = 47;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrar.Location = new System.Drawing.Point(539, 539);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(72, 42);
            this.btnCerrar.TabIndex = 45;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btbCerrar_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(12, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(69, 66);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 46;
            this.pbLogo.TabStop = false;
            // 
            // btnConfig
            // 
            this.btnConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.Location = new System.Drawing.Point(587, 81);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(24, 18);
            this.btnConfig.TabIndex = 66;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // frmEnviar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(628, 604);
            this.ControlBox = false;
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.btnReporte);
            this.Controls.Add(this.txtCorreoDe);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnHTMLPredeterminado);
            this.Controls.Add(this.pbCBB);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.lblDocumento);
            this.Controls.Add(this.btnAdjunto2);
            this.Controls.Add(this.btnAbrirPDF);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMensaje);
            this.Controls.Add(this.txtCorreoPara);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEnviar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar correo";
            this.Load += new System.EventHandler(this.frmEnviar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbCBB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBitacora;
        private System.Windows.Forms.Button btnReporte;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnHTMLPredeterminado;
        private System.Windows.Forms.PictureBox pbCBB;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.Button btnAdjunto2;
        private System.Windows.Forms.Button btnAbrirPDF;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMensaje;
        private System.Windows.Forms.TextBox txtCorreoPara;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button btnConfig;
        public System.Windows.Forms.TextBox txtCorreoDe;
    }
}

namespace Telnevo.Forms
{
    partial class frmAuDistribuidor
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
            this.txtDistribuidor = new System.Windows.Forms.TextBox();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDistribuidor
            // 
            this.txtDistribuidor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.txtDistribuidor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDistribuidor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDistribuidor.ForeColor = System.Drawing.Color.Blue;
            this.txtDistribuidor.Location = new System.Drawing.Point(11, 24);
            this.txtDistribuidor.Multiline = true;
            this.txtDistribuidor.Name = "txtDistribuidor";
            this.txtDistribuidor.ReadOnly = true;
            this.txtDistribuidor.Size = new System.Drawing.Size(278, 170);
            this.txtDistribuidor.TabIndex = 0;
            this.txtDistribuidor.TabStop = false;
            this.txtDistribuidor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(200, 206);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 32);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "Continuar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmAuDistribuidor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(300, 250);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.txtDistribuidor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAuDistribuidor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acerca de";
            this.Load += new System.EventHandler(this.frmAuDistribuidor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtDistribuidor;
        private System.Windows.Forms.Button btnCerrar;
    }
}

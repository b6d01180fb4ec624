namespace Telnevo.Forms
{
    partial class frmBuInspecciones
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbListaInspecciones = new System.Windows.Forms.GroupBox();
            this.btnBuscarIdSerie = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnCerrarListaInspecciones = new System.Windows.Forms.Button();
            this.btnQuitarInspeccion = new System.Windows.Forms.Button();
            this.btnAgregarInspeccion = new System.Windows.Forms.Button();
            this.lvInspecciones = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gbNuevaInspeccion = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigoArt = new System.Windows.Forms.TextBox();
            this.btnGuardarNuevaInspeccion = new System.Windows.Forms.Button();
            this.btnCerrarNuevaInspeccion = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSerieInspeccion = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbPlanilla = new System.Windows.Forms.ComboBox();
            this.gbListaInspecciones.SuspendLayout();
            this.gbNuevaInspeccion.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbListaInspecciones
            // 
            this.gbListaInspecciones.BackColor = System.Drawing.Color.White;
            this.gbListaInspecciones.Controls.Add(this.btnBuscarIdSerie);
            this.gbListaInspecciones.Controls.Add(this.label12);
            this.gbListaInspecciones.Controls.Add(this.txtBuscar);
            this.gbListaInspecciones.Controls.Add(this.btnCerrarListaInspecciones);
            this.gbListaInspecciones.Controls.Add(this.btnQuitarInspeccion);
            this.gbListaInspecciones.Controls.Add(this.btnAgregarInspeccion);
            this.gbListaInspecciones.Controls.Add(this.lvInspecciones);
            this.gbListaInspecciones.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbListaInspecciones.Location = new System.Drawing.Point(39, 15);
            this.gbListaInspecciones.Name = "gbListaInspecciones";
            this.gbListaInspecciones.Size = new System.Drawing.Size(307, 507);
            this.gbListaInspecciones.TabIndex = 15;
            this.gbListaInspecciones.TabStop = false;
            this.gbListaInspecciones.Text = "Lista de Inspecciones";
            // 
            // btnBuscarIdSerie
            // 
            this.btnBuscarIdSerie.Location = new System.Drawing.Point(257, 21);
            this.btnBuscarIdSerie.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBuscarIdSerie.Name = "btnBuscarIdSerie";
            this.btnBuscarIdSerie.Size = new System.Drawing.Size(34, 39);
            this.btnBuscarIdSerie.TabIndex = 33;
            this.btnBuscarIdSerie.Text = ">";
            this.btnBuscarIdSerie.UseVisualStyleBackColor = true;
            this.btnBuscarIdSerie.Click += new System.EventHandler(this.btnBuscarIdSerie_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Buscar Id/Serie:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtBuscar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtBuscar.Location = new System.Drawing.Point(25, 36);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(231, 22);
            this.txtBuscar.TabIndex = 31;
            this.txtBuscar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCerrarListaInspecciones
            // 
            this.btnCerrarListaInspecciones.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarListaInspecciones.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrarListaInspecciones.Location = new System.Drawing.Point(187, 445);
            this.btnCerrarListaInspecciones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarListaInspecciones.Name = "btnCerrarListaInspecciones";
            this.btnCerrarListaInspecciones.Size = new System.Drawing.Size(104, 46);
            this.btnCerrarListaInspecciones.TabIndex = 30;
            this.btnCerrarListaInspecciones.Text = "Cerrar";
            this.btnCerrarListaInspecciones.UseVisualStyleBackColor = true;
            this.btnCerrarListaInspecciones.Click += new System.EventHandler(this.btnCerrarInspecciones_Click);
            // 
            // btnQuitarInspeccion
            // 
            this.btnQuitarInspeccion.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarInspeccion.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitarInspeccion.Location = new System.Drawing.Point(71, 438);
            this.btnQuitarInspeccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuitarInspeccion.Name = "btnQuitarInspeccion";
            this.btnQuitarInspeccion.Size = new System.Drawing.Size(44, 53);
            this.btnQuitarInspeccion.TabIndex = 12;
            this.btnQuitarInspeccion.Text = "-";
            this.btnQuitarInspeccion.UseVisualStyleBackColor = true;
            this.btnQuitarInspeccion.Click += new System.EventHandler(this.btnQuitarInspeccion_Click);
            // 
            // btnAgregarInspeccion
            // 
            this.btnAgregarInspeccion.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarInspeccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnAgregarInspeccion.Location = new System.Drawing.Point(25, 438);
            this.btnAgregarInspeccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgregarInspeccion.Name = "btnAgregarInspeccion";
            this.btnAgregarInspeccion.Size = new System.Drawing.Size(44, 53);
            this.btnAgregarInspeccion.TabIndex = 11;
            this.btnAgregarInspeccion.Text = "+";
            this.btnAgregarInspeccion.UseVisualStyleBackColor = true;
            this.btnAgregarInspeccion.Click += new System.EventHandler(this.btnAgregarInspeccion_Click);
            // 
            // lvInspecciones
            // 
            this.lvInspecciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(245)))), ((int)(((byte)(243)))));
            this.lvInspecciones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvInspecciones.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvInspecciones.ForeColor = System.Drawing.Color.Gray;
            this.lvInspecciones.FullRowSelect = true;
            this.lvInspecciones.GridLines = true;
            this.lvInspecciones.HideSelection = false;
            this.lvInspecciones.Location = new System.Drawing.Point(25, 65);
            this.lvInspecciones.Name = "lvInspecciones";
            this.lvInspecciones.Size = new System.Drawing.Size(266, 366);
            this.lvInspecciones.TabIndex = 8;
            this.lvInspecciones.UseCompatibleStateImageBehavior = false;
            this.lvInspecciones.View = System.Windows.Forms.View.Details;
            this.lvInspecciones.SelectedIndexChanged += new System.EventHandler(this.lvInspecciones_SelectedIndexChanged_1);
            this.lvInspecciones.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvInspecciones_MouseDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID Inspección";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Serie";
            this.columnHeader4.Width = 212;
            // 
            // gbNuevaInspeccion
            // 
            this.gbNuevaInspeccion.BackColor = System.Drawing.Color.White;
            this.gbNuevaInspeccion.Controls.Add(this.label1);
            this.gbNuevaInspeccion.Controls.Add(this.txtCodigoArt);
            this.gbNuevaInspeccion.Controls.Add(this.btnGuardarNuevaInspeccion);
            this.gbNuevaInspeccion.Controls.Add(this.btnCerrarNuevaInspeccion);
            this.gbNuevaInspeccion.Controls.Add(this.label11);
            this.gbNuevaInspeccion.Controls.Add(this.txtSerieInspeccion);
            this.gbNuevaInspeccion.Controls.Add(this.label10);
            this.gbNuevaInspeccion.Controls.Add(this.cbPlanilla);
            this.gbNuevaInspeccion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNuevaInspeccion.Location = new System.Drawing.Point(12, 153);
            this.gbNuevaInspeccion.Name = "gbNuevaInspeccion";
            this.gbNuevaInspeccion.Size = new System.Drawing.Size(318, 240);
            this.gbNuevaInspeccion.TabIndex = 16;
            this.gbNuevaInspeccion.TabStop = false;
            this.gbNuevaInspeccion.Text = "Nueva inspección";
            this.gbNuevaInspeccion.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Código Artículo";
            // 
            // txtCodigoArt
            // 
            this.txtCodigoArt.Location = new System.Drawing.Point(21, 137);
            this.txtCodigoArt.Name = "txtCodigoArt";
            this.txtCodigoArt.Size = new System.Drawing.Size(279, 22);
            this.txtCodigoArt.TabIndex = 31;
            // 
            // btnGuardarNuevaInspeccion
            // 
            this.btnGuardarNuevaInspeccion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarNuevaInspeccion.Location = new System.Drawing.Point(21, 172);
            this.btnGuardarNuevaInspeccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarNuevaInspeccion.Name = "btnGuardarNuevaInspeccion";
            this.btnGuardarNuevaInspeccion.Size = new System.Drawing.Size(170, 47);
            this.btnGuardarNuevaInspeccion.TabIndex = 30;
            this.btnGuardarNuevaInspeccion.Text = "Guardar Inspección";
            this.btnGuardarNuevaInspeccion.UseVisualStyleBackColor = true;
            this.btnGuardarNuevaInspeccion.Click += new System.EventHandler(this.btnGuardarNuevaInspeccion_Click);
            // 
            // btnCerrarNuevaInspeccion
            // 
            this.btnCerrarNuevaInspeccion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarNuevaInspeccion.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrarNuevaInspeccion.Location = new System.Drawing.Point(197, 172);
            this.btnCerrarNuevaInspeccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarNuevaInspeccion.Name = "btnCerrarNuevaInspeccion";
            this.btnCerrarNuevaInspeccion.Size = new System.Drawing.Size(104, 47);
            this.btnCerrarNuevaInspeccion.TabIndex = 29;
            this.btnCerrarNuevaInspeccion.Text = "Cerrar";
            this.btnCerrarNuevaInspeccion.UseVisualStyleBackColor = true;
            this.btnCerrarNuevaInspeccion.Click += new System.EventHandler(this.btnCerrarNuevaInspeccion_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Serie:";
            // 
            // txtSerieInspeccion
            // 
            this.txtSerieInspeccion.Location = new System.Drawing.Point(21, 92);
            this.txtSerieInspeccion.Name = "txtSerieInspeccion";
            this.txtSerieInspeccion.Size = new System.Drawing.Size(279, 22);
            this.txtSerieInspeccion.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Seleccione Planilla";
            // 
            // cbPlanilla
            // 
            this.cbPlanilla.BackColor = System.Drawing.Color.Ivory;
            this.cbPlanilla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlanilla.FormattingEnabled = true;
            this.cbPlanilla.Location = new System.Drawing.Point(21, 53);
            this.cbPlanilla.Name = "cbPlanilla";
            this.cbPlanilla.Size = new System.Drawing.Size(279, 21);
            this.cbPlanilla.TabIndex = 0;
            // 
            // frmBuInspecciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 536);
            this.ControlBox = false;
            this.Controls.Add(this.gbNuevaInspeccion);
            this.Controls.Add(this.gbListaInspecciones);
            this.Name = "frmBuInspecciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inspecciones";
            this.Load += new System.EventHandler(this.frmInspecciones_Load);
            this.gbListaInspecciones.ResumeLayout(false);
            this.gbListaInspecciones.PerformLayout();
            this.gbNuevaInspeccion.ResumeLayout(false);
            this.gbNuevaInspeccion.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox gbListaInspecciones;
        private System.Windows.Forms.Button btnBuscarIdSerie;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnCerrarListaInspecciones;
        private System.Windows.Forms.Button btnQuitarInspeccion;
        private System.Windows.Forms.Button btnAgregarInspeccion;
        private System.Windows.Forms.ListView lvInspecciones;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbNuevaInspeccion;
        private System.Windows.Forms.Button btnGuardarNuevaInspeccion;
        private System.Windows.Forms.Button btnCerrarNuevaInspeccion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSerieInspeccion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbPlanilla;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigoArt;
    }
}

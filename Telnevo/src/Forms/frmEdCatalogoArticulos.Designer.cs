namespace Telnevo.Forms
{
    partial class frmEdCatalogoArticulos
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
            this.grvCatalogos = new DevExpress.XtraGrid.GridControl();
            this.gvCatalogos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImpresion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFechaA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCatalogo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtImpresion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNotas = new System.Windows.Forms.TextBox();
            this.picImagen = new System.Windows.Forms.PictureBox();
            this.pnlComandos = new System.Windows.Forms.Panel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnImagen = new System.Windows.Forms.Button();
            this.btnQuitarImagen = new System.Windows.Forms.Button();
            this.btnAutoGenerar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pnlEdicion.SuspendLayout();
            this.pnlComandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvCatalogos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCatalogos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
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
            this.lblTitulo.Text = "Catálogos de Artículos";
            // 
            // grvCatalogos
            // 
            this.grvCatalogos.Location = new System.Drawing.Point(12, 45);
            this.grvCatalogos.MainView = this.gvCatalogos;
            this.grvCatalogos.Name = "grvCatalogos";
            this.grvCatalogos.Size = new System.Drawing.Size(330, 330);
            this.grvCatalogos.TabIndex = 1;
            this.grvCatalogos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCatalogos});
            // 
            // gvCatalogos
            // 
            this.gvCatalogos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNombre,
            this.colImpresion,
            this.colArts,
            this.colFechaA});
            this.gvCatalogos.GridControl = this.grvCatalogos;
            this.gvCatalogos.Name = "gvCatalogos";
            this.gvCatalogos.OptionsBehavior.Editable = false;
            this.gvCatalogos.OptionsView.ShowGroupPanel = false;
            this.gvCatalogos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCatalogos_FocusedRowChanged);
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Catálogo";
            this.colNombre.FieldName = "nombre";
            this.colNombre.Name = "colNombre";
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 0;
            this.colNombre.Width = 120;
            // 
            // colImpresion
            // 
            this.colImpresion.Caption = "Impresión";
            this.colImpresion.FieldName = "impresion";
            this.colImpresion.Name = "colImpresion";
            this.colImpresion.Visible = true;
            this.colImpresion.VisibleIndex = 1;
            this.colImpresion.Width = 70;
            // 
            // colArts
            // 
            this.colArts.Caption = "Arts.";
            this.colArts.FieldName = "arts";
            this.colArts.Name = "colArts";
            this.colArts.Visible = true;
            this.colArts.VisibleIndex = 2;
            this.colArts.Width = 45;
            // 
            // colFechaA
            // 
            this.colFechaA.Caption = "Fecha alta";
            this.colFechaA.FieldName = "fechaA";
            this.colFechaA.Name = "colFechaA";
            this.colFechaA.Visible = true;
            this.colFechaA.VisibleIndex = 3;
            this.colFechaA.Width = 90;
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.BackColor = System.Drawing.Color.Beige;
            this.pnlEdicion.Controls.Add(this.label1);
            this.pnlEdicion.Controls.Add(this.txtCatalogo);
            this.pnlEdicion.Controls.Add(this.label2);
            this.pnlEdicion.Controls.Add(this.txtImpresion);
            this.pnlEdicion.Controls.Add(this.label3);
            this.pnlEdicion.Controls.Add(this.txtNotas);
            this.pnlEdicion.Controls.Add(this.picImagen);
            this.pnlEdicion.Location = new System.Drawing.Point(354, 45);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(274, 330);
            this.pnlEdicion.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Catálogo";
            // 
            // txtCatalogo
            // 
            this.txtCatalogo.Location = new System.Drawing.Point(10, 28);
            this.txtCatalogo.Name = "txtCatalogo";
            this.txtCatalogo.Size = new System.Drawing.Size(254, 21);
            this.txtCatalogo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Impresión";
            // 
            // txtImpresion
            // 
            this.txtImpresion.Location = new System.Drawing.Point(10, 74);
            this.txtImpresion.Name = "txtImpresion";
            this.txtImpresion.Size = new System.Drawing.Size(254, 21);
            this.txtImpresion.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(10, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Notas";
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new System.Drawing.Point(10, 120);
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new System.Drawing.Size(254, 70);
            this.txtNotas.TabIndex = 5;
            // 
            // picImagen
            // 
            this.picImagen.BackColor = System.Drawing.Color.White;
            this.picImagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImagen.Location = new System.Drawing.Point(10, 200);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(254, 120);
            this.picImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImagen.TabIndex = 6;
            this.picImagen.TabStop = false;
            // 
            // pnlComandos
            // 
            this.pnlComandos.Controls.Add(this.btnNuevo);
            this.pnlComandos.Controls.Add(this.btnGuardar);
            this.pnlComandos.Controls.Add(this.btnEliminar);
            this.pnlComandos.Controls.Add(this.btnImagen);
            this.pnlComandos.Controls.Add(this.btnQuitarImagen);
            this.pnlComandos.Controls.Add(this.btnAutoGenerar);
            this.pnlComandos.Location = new System.Drawing.Point(12, 385);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new System.Drawing.Size(616, 36);
            this.pnlComandos.TabIndex = 3;
            // 
            // btnNuevo
            // 
            this.btnNuevo.BackColor = System.Drawing.Color.BurlyWood;
            this.btnNuevo.FlatAppearance.BorderSize = 0;
            this.btnNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnNuevo.ForeColor = System.Drawing.Color.Black;
            this.btnNuevo.Location = new System.Drawing.Point(0, 2);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(96, 32);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.Color.CadetBlue;
            this.btnGuardar.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.ForeColor = System.Drawing.Color.Gold;
            this.btnGuardar.Location = new System.Drawing.Point(102, 2);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(96, 32);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnEliminar.FlatAppearance.BorderSize = 0;
            this.btnEliminar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnEliminar.ForeColor = System.Drawing.Color.Black;
            this.btnEliminar.Location = new System.Drawing.Point(204, 2);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(96, 32);
            this.btnEliminar.TabIndex = 2;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnImagen
            // 
            this.btnImagen.BackColor = System.Drawing.Color.BurlyWood;
            this.btnImagen.FlatAppearance.BorderSize = 0;
            this.btnImagen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImagen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImagen.ForeColor = System.Drawing.Color.Black;
            this.btnImagen.Location = new System.Drawing.Point(306, 2);
            this.btnImagen.Name = "btnImagen";
            this.btnImagen.Size = new System.Drawing.Size(96, 32);
            this.btnImagen.TabIndex = 3;
            this.btnImagen.Text = "Imagen...";
            this.btnImagen.UseVisualStyleBackColor = false;
            this.btnImagen.Click += new System.EventHandler(this.btnImagen_Click);
            // 
            // btnQuitarImagen
            // 
            this.btnQuitarImagen.BackColor = System.Drawing.Color.BurlyWood;
            this.btnQuitarImagen.FlatAppearance.BorderSize = 0;
            this.btnQuitarImagen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuitarImagen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnQuitarImagen.ForeColor = System.Drawing.Color.Black;
            this.btnQuitarImagen.Location = new System.Drawing.Point(408, 2);
            this.btnQuitarImagen.Name = "btnQuitarImagen";
            this.btnQuitarImagen.Size = new System.Drawing.Size(96, 32);
            this.btnQuitarImagen.TabIndex = 4;
            this.btnQuitarImagen.Text = "Quitar imagen";
            this.btnQuitarImagen.UseVisualStyleBackColor = false;
            this.btnQuitarImagen.Click += new System.EventHandler(this.btnQuitarImagen_Click);
            // 
            // btnAutoGenerar
            // 
            this.btnAutoGenerar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnAutoGenerar.FlatAppearance.BorderSize = 0;
            this.btnAutoGenerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoGenerar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAutoGenerar.ForeColor = System.Drawing.Color.Black;
            this.btnAutoGenerar.Location = new System.Drawing.Point(510, 2);
            this.btnAutoGenerar.Name = "btnAutoGenerar";
            this.btnAutoGenerar.Size = new System.Drawing.Size(96, 32);
            this.btnAutoGenerar.TabIndex = 5;
            this.btnAutoGenerar.Text = "Generar";
            this.btnAutoGenerar.UseVisualStyleBackColor = false;
            this.btnAutoGenerar.Click += new System.EventHandler(this.btnAutoGenerar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblBitacora.Location = new System.Drawing.Point(12, 425);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(428, 36);
            this.lblBitacora.TabIndex = 4;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.BurlyWood;
            this.btnImprimir.FlatAppearance.BorderSize = 0;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImprimir.ForeColor = System.Drawing.Color.Black;
            this.btnImprimir.Location = new System.Drawing.Point(446, 427);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(88, 32);
            this.btnImprimir.TabIndex = 5;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(540, 427);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 32);
            this.btnCerrar.TabIndex = 6;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmEdCatalogoArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 470);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.pnlComandos);
            this.Controls.Add(this.pnlEdicion);
            this.Controls.Add(this.grvCatalogos);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdCatalogoArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogos de Artículos";
            this.Load += new System.EventHandler(this.frmEdCatalogoArticulos_Load);
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            this.pnlComandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvCatalogos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCatalogos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraGrid.GridControl grvCatalogos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCatalogos;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private DevExpress.XtraGrid.Columns.GridColumn colImpresion;
        private DevExpress.XtraGrid.Columns.GridColumn colArts;
        private DevExpress.XtraGrid.Columns.GridColumn colFechaA;
        private System.Windows.Forms.Panel pnlEdicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCatalogo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtImpresion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNotas;
        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.Panel pnlComandos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnImagen;
        private System.Windows.Forms.Button btnQuitarImagen;
        private System.Windows.Forms.Button btnAutoGenerar;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCerrar;
    }
}

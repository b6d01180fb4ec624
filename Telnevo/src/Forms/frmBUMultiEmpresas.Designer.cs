namespace Telnevo.Forms
{
    partial class frmBUMultiempresas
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.grvPrincipal = new DevExpress.XtraGrid.GridControl();
            this.gvPrincipal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEmpresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTotalEmpresas = new System.Windows.Forms.Label();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnAplicar = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblEmpresaOrigen = new System.Windows.Forms.Label();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.lblIdMovimiento = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrincipal)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.grvPrincipal);
            this.panel2.Controls.Add(this.lblTotalEmpresas);
            this.panel2.Location = new System.Drawing.Point(14, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(387, 321);
            this.panel2.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Violet;
            this.label5.Location = new System.Drawing.Point(-3, -19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 19);
            this.label5.TabIndex = 34;
            this.label5.Text = "Seleccione empresas";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grvPrincipal
            // 
            this.grvPrincipal.Location = new System.Drawing.Point(20, 14);
            this.grvPrincipal.MainView = this.gvPrincipal;
            this.grvPrincipal.Name = "grvPrincipal";
            this.grvPrincipal.Size = new System.Drawing.Size(349, 272);
            this.grvPrincipal.TabIndex = 3;
            this.grvPrincipal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrincipal});
            // 
            // gvPrincipal
            // 
            this.gvPrincipal.Appearance.Empty.BackColor = System.Drawing.Color.BurlyWood;
            this.gvPrincipal.Appearance.Empty.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.EvenRow.BackColor = System.Drawing.Color.CadetBlue;
            this.gvPrincipal.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Gray;
            this.gvPrincipal.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.gvPrincipal.Appearance.EvenRow.ForeColor = System.Drawing.Color.BurlyWood;
            this.gvPrincipal.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.EvenRow.Options.UseFont = true;
            this.gvPrincipal.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvPrincipal.Appearance.FocusedRow.BackColor = System.Drawing.Color.Gold;
            this.gvPrincipal.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.gvPrincipal.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gvPrincipal.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvPrincipal.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.FocusedRow.Options.UseFont = true;
            this.gvPrincipal.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvPrincipal.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Red;
            this.gvPrincipal.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.AliceBlue;
            this.gvPrincipal.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.White;
            this.gvPrincipal.Appearance.HotTrackedRow.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gvPrincipal.Appearance.HotTrackedRow.ForeColor = System.Drawing.Color.Gold;
            this.gvPrincipal.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.HotTrackedRow.Options.UseFont = true;
            this.gvPrincipal.Appearance.HotTrackedRow.Options.UseForeColor = true;
            this.gvPrincipal.Appearance.OddRow.BackColor = System.Drawing.Color.BurlyWood;
            this.gvPrincipal.Appearance.OddRow.BackColor2 = System.Drawing.Color.Gray;
            this.gvPrincipal.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.gvPrincipal.Appearance.OddRow.ForeColor = System.Drawing.Color.Teal;
            this.gvPrincipal.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvPrincipal.Appearance.OddRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.OddRow.Options.UseFont = true;
            this.gvPrincipal.Appearance.OddRow.Options.UseForeColor = true;
            this.gvPrincipal.Appearance.Row.BackColor = System.Drawing.Color.Red;
            this.gvPrincipal.Appearance.Row.BackColor2 = System.Drawing.Color.CadetBlue;
            this.gvPrincipal.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.gvPrincipal.Appearance.Row.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.Row.Options.UseFont = true;
            this.gvPrincipal.Appearance.RowSeparator.BackColor = System.Drawing.Color.CadetBlue;
            this.gvPrincipal.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.Gray;
            this.gvPrincipal.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.SelectedRow.BackColor = System.Drawing.Color.Gold;
            this.gvPrincipal.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.gvPrincipal.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvPrincipal.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvPrincipal.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvPrincipal.Appearance.SelectedRow.Options.UseFont = true;
            this.gvPrincipal.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvPrincipal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gvPrincipal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEmpresa});
            this.gvPrincipal.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvPrincipal.GridControl = this.grvPrincipal;
            this.gvPrincipal.Name = "gvPrincipal";
            this.gvPrincipal.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrincipal.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrincipal.OptionsBehavior.Editable = false;
            this.gvPrincipal.OptionsBehavior.ReadOnly = true;
            this.gvPrincipal.OptionsFind.AlwaysVisible = true;
            this.gvPrincipal.OptionsFind.FindNullPrompt = "Introduzca búsqueda";
            this.gvPrincipal.OptionsFind.ShowFindButton = false;
            this.gvPrincipal.OptionsFind.ShowSearchNavButtons = false;
            this.gvPrincipal.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.gvPrincipal.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPrincipal.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvPrincipal.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrincipal.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrincipal.OptionsView.ColumnAutoWidth = false;
            this.gvPrincipal.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPrincipal.OptionsView.EnableAppearanceOddRow = true;
            this.gvPrincipal.OptionsView.ShowGroupPanel = false;
            this.gvPrincipal.OptionsView.ShowIndicator = false;
            this.gvPrincipal.RowHeight = 40;
            // 
            // gridColumnEmpresa
            // 
            this.gridColumnEmpresa.Caption = "Empresa";
            this.gridColumnEmpresa.FieldName = "empresaEL";
            this.gridColumnEmpresa.Name = "gridColumnEmpresa";
            this.gridColumnEmpresa.Visible = true;
            this.gridColumnEmpresa.VisibleIndex = 0;
            this.gridColumnEmpresa.Width = 646;
            // 
            // lblTotalEmpresas
            // 
            this.lblTotalEmpresas.ForeColor = System.Drawing.Color.BurlyWood;
            this.lblTotalEmpresas.Location = new System.Drawing.Point(97, 289);
            this.lblTotalEmpresas.Name = "lblTotalEmpresas";
            this.lblTotalEmpresas.Size = new System.Drawing.Size(272, 19);
            this.lblTotalEmpresas.TabIndex = 36;
            this.lblTotalEmpresas.Text = "Total emps";
            this.lblTotalEmpresas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnBitacora
            // 
            this.btnBitacora.BackColor = System.Drawing.Color.BurlyWood;
            this.btnBitacora.FlatAppearance.BorderSize = 0;
            this.btnBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnBitacora.ForeColor = System.Drawing.Color.Black;
            this.btnBitacora.Location = new System.Drawing.Point(246, 452);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new System.Drawing.Size(75, 32);
            this.btnBitacora.TabIndex = 38;
            this.btnBitacora.Text = "Bitácora";
            this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBitacora.UseVisualStyleBackColor = false;
            this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(326, 452);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 32);
            this.btnCerrar.TabIndex = 39;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnAplicar
            // 
            this.btnAplicar.BackColor = System.Drawing.Color.CadetBlue;
            this.btnAplicar.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnAplicar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplicar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAplicar.ForeColor = System.Drawing.Color.Gold;
            this.btnAplicar.Location = new System.Drawing.Point(152, 452);
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.Size = new System.Drawing.Size(88, 32);
            this.btnAplicar.TabIndex = 37;
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAplicar.UseVisualStyleBackColor = false;
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(19, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 19);
            this.label4.TabIndex = 41;
            this.label4.Text = "Empresa origen";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.Controls.Add(this.picEmpresa);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblEmpresaOrigen);
            this.panel1.Location = new System.Drawing.Point(14, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 51);
            this.panel1.TabIndex = 40;
            // 
            // picEmpresa
            // 
            this.picEmpresa.Location = new System.Drawing.Point(8, 9);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(35, 29);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picEmpresa.TabIndex = 40;
            this.picEmpresa.TabStop = false;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Violet;
            this.label3.Location = new System.Drawing.Point(-3, -19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 19);
            this.label3.TabIndex = 34;
            this.label3.Text = "Seleccione empresas";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEmpresaOrigen
            // 
            this.lblEmpresaOrigen.ForeColor = System.Drawing.Color.Black;
            this.lblEmpresaOrigen.Location = new System.Drawing.Point(48, 14);
            this.lblEmpresaOrigen.Name = "lblEmpresaOrigen";
            this.lblEmpresaOrigen.Size = new System.Drawing.Size(232, 34);
            this.lblEmpresaOrigen.TabIndex = 31;
            this.lblEmpresaOrigen.Text = "emp origen";
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblBitacora.Location = new System.Drawing.Point(12, 487);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(389, 46);
            this.lblBitacora.TabIndex = 42;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // lblIdMovimiento
            // 
            this.lblIdMovimiento.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdMovimiento.ForeColor = System.Drawing.Color.Black;
            this.lblIdMovimiento.Location = new System.Drawing.Point(312, 39);
            this.lblIdMovimiento.Name = "lblIdMovimiento";
            this.lblIdMovimiento.Size = new System.Drawing.Size(94, 24);
            this.lblIdMovimiento.TabIndex = 43;
            this.lblIdMovimiento.Text = "000000";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(307, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 19);
            this.label1.TabIndex = 44;
            this.label1.Text = "Id Movimiento";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(19, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 19);
            this.label2.TabIndex = 45;
            this.label2.Text = "Seleccione empresa destino";
            // 
            // frmBUMultiempresas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 542);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblIdMovimiento);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBUMultiempresas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccione empresa";
            this.Load += new System.EventHandler(this.frmBUMultiempresas_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmBUMultiempresas_MouseDown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrincipal)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraGrid.GridControl grvPrincipal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrincipal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpresa;
        private System.Windows.Forms.Label lblTotalEmpresas;
        private System.Windows.Forms.Button btnBitacora;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Button btnAplicar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picEmpresa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblEmpresaOrigen;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Label lblIdMovimiento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}

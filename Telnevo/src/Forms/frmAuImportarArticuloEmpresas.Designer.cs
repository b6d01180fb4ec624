namespace Telnevo.Forms
{
    partial class frmAuImportarArticuloEmpresas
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
            this.grvPrincipal = new DevExpress.XtraGrid.GridControl();
            this.gvPrincipal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEmpresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnAplicar = new System.Windows.Forms.Button();
            this.lblCodigoArt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.pnlArticulo = new System.Windows.Forms.Panel();
            this.picArticulo = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblEmpresaOrigen = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlPreparacion = new System.Windows.Forms.Panel();
            this.chkSobrescribirArticulo = new DevExpress.XtraEditors.CheckEdit();
            this.chkCrearArticulo = new DevExpress.XtraEditors.CheckEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotalEmpresas = new System.Windows.Forms.Label();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.picTitulo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.grvPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrincipal)).BeginInit();
            this.pnlArticulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picArticulo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.pnlPreparacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSobrescribirArticulo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCrearArticulo.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitulo)).BeginInit();
            this.SuspendLayout();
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
            this.gvPrincipal.OptionsSelection.MultiSelect = true;
            this.gvPrincipal.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvPrincipal.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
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
            this.gridColumnEmpresa.VisibleIndex = 1;
            this.gridColumnEmpresa.Width = 646;
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.Color.BurlyWood;
            this.label11.Location = new System.Drawing.Point(342, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(193, 19);
            this.label11.TabIndex = 23;
            this.label11.Text = "3. Seleccione empresa(s) destino";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(653, 442);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 32);
            this.btnCerrar.TabIndex = 6;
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
            this.btnAplicar.Location = new System.Drawing.Point(479, 442);
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.Size = new System.Drawing.Size(88, 32);
            this.btnAplicar.TabIndex = 4;
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAplicar.UseVisualStyleBackColor = false;
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            // 
            // lblCodigoArt
            // 
            this.lblCodigoArt.ForeColor = System.Drawing.Color.Blue;
            this.lblCodigoArt.Location = new System.Drawing.Point(98, 18);
            this.lblCodigoArt.Name = "lblCodigoArt";
            this.lblCodigoArt.Size = new System.Drawing.Size(124, 19);
            this.lblCodigoArt.TabIndex = 26;
            this.lblCodigoArt.Text = "Codigo";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(48, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 19);
            this.label1.TabIndex = 27;
            this.label1.Text = "Codigo";
            // 
            // btnBuscar
            // 
            this.btnBuscar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.btnBuscar.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnBuscar.FlatAppearance.BorderSize = 0;
            this.btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscar.ForeColor = System.Drawing.Color.Brown;
            this.btnBuscar.Location = new System.Drawing.Point(228, 16);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(41, 34);
            this.btnBuscar.TabIndex = 0;
            this.btnBuscar.UseVisualStyleBackColor = false;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.Wheat;
            this.lblBitacora.Location = new System.Drawing.Point(43, 442);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(404, 46);
            this.lblBitacora.TabIndex = 29;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.ForeColor = System.Drawing.Color.Blue;
            this.lblDescripcion.Location = new System.Drawing.Point(13, 40);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(212, 34);
            this.lblDescripcion.TabIndex = 30;
            this.lblDescripcion.Text = "Descripcion";
            // 
            // pnlArticulo
            // 
            this.pnlArticulo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.pnlArticulo.Controls.Add(this.picArticulo);
            this.pnlArticulo.Controls.Add(this.label1);
            this.pnlArticulo.Controls.Add(this.lblDescripcion);
            this.pnlArticulo.Controls.Add(this.lblCodigoArt);
            this.pnlArticulo.Controls.Add(this.btnBuscar);
            this.pnlArticulo.Location = new System.Drawing.Point(23, 133);
            this.pnlArticulo.Name = "pnlArticulo";
            this.pnlArticulo.Size = new System.Drawing.Size(284, 82);
            this.pnlArticulo.TabIndex = 31;
            // 
            // picArticulo
            // 
            this.picArticulo.Location = new System.Drawing.Point(8, 8);
            this.picArticulo.Name = "picArticulo";
            this.picArticulo.Size = new System.Drawing.Size(35, 29);
            this.picArticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picArticulo.TabIndex = 39;
            this.picArticulo.TabStop = false;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(28, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 19);
            this.label2.TabIndex = 32;
            this.label2.Text = "Seleccione art";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.Controls.Add(this.picEmpresa);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblEmpresaOrigen);
            this.panel1.Location = new System.Drawing.Point(23, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 51);
            this.panel1.TabIndex = 33;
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
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(28, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 19);
            this.label4.TabIndex = 34;
            this.label4.Text = "1. Empresa origen";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(55, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(56, 23);
            this.lblTitulo.TabIndex = 36;
            this.lblTitulo.Text = "Titulo";
            // 
            // pnlPreparacion
            // 
            this.pnlPreparacion.BackColor = System.Drawing.Color.CadetBlue;
            this.pnlPreparacion.Controls.Add(this.chkSobrescribirArticulo);
            this.pnlPreparacion.Controls.Add(this.chkCrearArticulo);
            this.pnlPreparacion.Controls.Add(this.label4);
            this.pnlPreparacion.Controls.Add(this.label11);
            this.pnlPreparacion.Controls.Add(this.panel1);
            this.pnlPreparacion.Controls.Add(this.label2);
            this.pnlPreparacion.Controls.Add(this.pnlArticulo);
            this.pnlPreparacion.Controls.Add(this.panel2);
            this.pnlPreparacion.Location = new System.Drawing.Point(-5, 43);
            this.pnlPreparacion.Name = "pnlPreparacion";
            this.pnlPreparacion.Size = new System.Drawing.Size(763, 376);
            this.pnlPreparacion.TabIndex = 37;
            // 
            // chkSobrescribirArticulo
            // 
            this.chkSobrescribirArticulo.EditValue = true;
            this.chkSobrescribirArticulo.Location = new System.Drawing.Point(33, 286);
            this.chkSobrescribirArticulo.Name = "chkSobrescribirArticulo";
            this.chkSobrescribirArticulo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSobrescribirArticulo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkSobrescribirArticulo.Properties.Appearance.Options.UseFont = true;
            this.chkSobrescribirArticulo.Properties.Appearance.Options.UseForeColor = true;
            this.chkSobrescribirArticulo.Properties.Caption = "Sobrescribir art en caso de existir";
            this.chkSobrescribirArticulo.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkSobrescribirArticulo.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.BurlyWood;
            this.chkSobrescribirArticulo.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.Gray;
            this.chkSobrescribirArticulo.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.White;
            this.chkSobrescribirArticulo.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.chkSobrescribirArticulo.Size = new System.Drawing.Size(274, 36);
            this.chkSobrescribirArticulo.TabIndex = 2;
            // 
            // chkCrearArticulo
            // 
            this.chkCrearArticulo.EditValue = true;
            this.chkCrearArticulo.Location = new System.Drawing.Point(33, 239);
            this.chkCrearArticulo.Name = "chkCrearArticulo";
            this.chkCrearArticulo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCrearArticulo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkCrearArticulo.Properties.Appearance.Options.UseFont = true;
            this.chkCrearArticulo.Properties.Appearance.Options.UseForeColor = true;
            this.chkCrearArticulo.Properties.Caption = "Crear art en caso de no existir";
            this.chkCrearArticulo.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkCrearArticulo.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.BurlyWood;
            this.chkCrearArticulo.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.Gray;
            this.chkCrearArticulo.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.White;
            this.chkCrearArticulo.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.chkCrearArticulo.Size = new System.Drawing.Size(274, 36);
            this.chkCrearArticulo.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.grvPrincipal);
            this.panel2.Controls.Add(this.lblTotalEmpresas);
            this.panel2.Location = new System.Drawing.Point(339, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(387, 321);
            this.panel2.TabIndex = 35;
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
            this.btnBitacora.Location = new System.Drawing.Point(573, 442);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new System.Drawing.Size(75, 32);
            this.btnBitacora.TabIndex = 5;
            this.btnBitacora.Text = "Bitácora";
            this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBitacora.UseVisualStyleBackColor = false;
            this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
            // 
            // picTitulo
            // 
            this.picTitulo.Location = new System.Drawing.Point(12, 8);
            this.picTitulo.Name = "picTitulo";
            this.picTitulo.Size = new System.Drawing.Size(35, 29);
            this.picTitulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTitulo.TabIndex = 41;
            this.picTitulo.TabStop = false;
            // 
            // frmAuImportarArticuloEmpresas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.BurlyWood;
            this.ClientSize = new System.Drawing.Size(750, 499);
            this.Controls.Add(this.picTitulo);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.pnlPreparacion);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAuImportarArticuloEmpresas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sincronizar art";
            this.Load += new System.EventHandler(this.frmAuImportarArticuloEmpresas_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmAuImportarArticuloEmpresas_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.grvPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrincipal)).EndInit();
            this.pnlArticulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picArticulo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.pnlPreparacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSobrescribirArticulo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCrearArticulo.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTitulo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl grvPrincipal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrincipal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Button btnAplicar;
        private System.Windows.Forms.Label lblCodigoArt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBuscar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpresa;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Panel pnlArticulo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblEmpresaOrigen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlPreparacion;
        private System.Windows.Forms.Label lblTotalEmpresas;
        private System.Windows.Forms.Button btnBitacora;
        private DevExpress.XtraEditors.CheckEdit chkSobrescribirArticulo;
        private DevExpress.XtraEditors.CheckEdit chkCrearArticulo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picArticulo;
        private System.Windows.Forms.PictureBox picEmpresa;
        private System.Windows.Forms.PictureBox picTitulo;
    }
}

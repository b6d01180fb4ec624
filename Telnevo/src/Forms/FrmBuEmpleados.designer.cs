namespace Telnevo.Forms
{
    partial class frmBuEmpleados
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
            this.btnYZ = new System.Windows.Forms.Button();
            this.btnWX = new System.Windows.Forms.Button();
            this.btnUV = new System.Windows.Forms.Button();
            this.btnST = new System.Windows.Forms.Button();
            this.btnQR = new System.Windows.Forms.Button();
            this.btnOP = new System.Windows.Forms.Button();
            this.btnMN = new System.Windows.Forms.Button();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBtnEstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.idEmpleado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvResultados = new DevExpress.XtraGrid.GridControl();
            this.btnUltimasVentas = new System.Windows.Forms.Button();
            this.btnKL = new System.Windows.Forms.Button();
            this.btnIJ = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBusquedaAvz = new System.Windows.Forms.Button();
            this.btnModulo = new System.Windows.Forms.Button();
            this.btnNuevoCliente = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.lblBusquedas = new System.Windows.Forms.Label();
            this.chbEnter = new System.Windows.Forms.CheckBox();
            this.btnNuevas = new System.Windows.Forms.Button();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGH = new System.Windows.Forms.Button();
            this.btnCD = new System.Windows.Forms.Button();
            this.btnAB = new System.Windows.Forms.Button();
            this.btnEF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYZ
            // 
            this.btnYZ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnYZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnYZ.ForeColor = System.Drawing.Color.Gray;
            this.btnYZ.Location = new System.Drawing.Point(14, 328);
            this.btnYZ.Name = "btnYZ";
            this.btnYZ.Size = new System.Drawing.Size(34, 41);
            this.btnYZ.TabIndex = 55;
            this.btnYZ.Text = "Y Z";
            this.btnYZ.UseVisualStyleBackColor = true;
            this.btnYZ.Click += new System.EventHandler(this.btnYZ_Click);
            // 
            // btnWX
            // 
            this.btnWX.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnWX.ForeColor = System.Drawing.Color.Gray;
            this.btnWX.Location = new System.Drawing.Point(134, 281);
            this.btnWX.Name = "btnWX";
            this.btnWX.Size = new System.Drawing.Size(34, 41);
            this.btnWX.TabIndex = 54;
            this.btnWX.Text = "W X";
            this.btnWX.UseVisualStyleBackColor = true;
            this.btnWX.Click += new System.EventHandler(this.btnWX_Click);
            // 
            // btnUV
            // 
            this.btnUV.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUV.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnUV.ForeColor = System.Drawing.Color.Gray;
            this.btnUV.Location = new System.Drawing.Point(94, 281);
            this.btnUV.Name = "btnUV";
            this.btnUV.Size = new System.Drawing.Size(34, 41);
            this.btnUV.TabIndex = 53;
            this.btnUV.Text = "U V";
            this.btnUV.UseVisualStyleBackColor = true;
            this.btnUV.Click += new System.EventHandler(this.btnUV_Click);
            // 
            // btnST
            // 
            this.btnST.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnST.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnST.ForeColor = System.Drawing.Color.Gray;
            this.btnST.Location = new System.Drawing.Point(54, 281);
            this.btnST.Name = "btnST";
            this.btnST.Size = new System.Drawing.Size(34, 41);
            this.btnST.TabIndex = 52;
            this.btnST.Text = "S T";
            this.btnST.UseVisualStyleBackColor = true;
            this.btnST.Click += new System.EventHandler(this.btnST_Click);
            // 
            // btnQR
            // 
            this.btnQR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnQR.ForeColor = System.Drawing.Color.Gray;
            this.btnQR.Location = new System.Drawing.Point(14, 281);
            this.btnQR.Name = "btnQR";
            this.btnQR.Size = new System.Drawing.Size(34, 41);
            this.btnQR.TabIndex = 51;
            this.btnQR.Text = "Q R";
            this.btnQR.UseVisualStyleBackColor = true;
            this.btnQR.Click += new System.EventHandler(this.btnQR_Click);
            // 
            // btnOP
            // 
            this.btnOP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOP.ForeColor = System.Drawing.Color.Gray;
            this.btnOP.Location = new System.Drawing.Point(134, 234);
            this.btnOP.Name = "btnOP";
            this.btnOP.Size = new System.Drawing.Size(34, 41);
            this.btnOP.TabIndex = 50;
            this.btnOP.Text = "O P";
            this.btnOP.UseVisualStyleBackColor = true;
            this.btnOP.Click += new System.EventHandler(this.btnOP_Click);
            // 
            // btnMN
            // 
            this.btnMN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMN.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnMN.ForeColor = System.Drawing.Color.Gray;
            this.btnMN.Location = new System.Drawing.Point(94, 234);
            this.btnMN.Name = "btnMN";
            this.btnMN.Size = new System.Drawing.Size(34, 41);
            this.btnMN.TabIndex = 49;
            this.btnMN.Text = "M N";
            this.btnMN.UseVisualStyleBackColor = true;
            this.btnMN.Click += new System.EventHandler(this.btnMN_Click);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView1.Appearance.Empty.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
            this.gridView1.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.EvenRow.Options.UseFont = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FixedLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FixedLine.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.Purple;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.HotTrackedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.HotTrackedRow.BorderColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.HotTrackedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.gridView1.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HotTrackedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.HotTrackedRow.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(253)))));
            this.gridView1.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.RowSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gridView1.Appearance.SelectedRow.BorderColor = System.Drawing.Color.Purple;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Purple;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridView1.Appearance.VertLine.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBtnEstatus,
            this.idEmpleado,
            this.colUsuario,
            this.colNombre});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gvResultados;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PaintStyleName = "Skin";
            // 
            // colBtnEstatus
            // 
            this.colBtnEstatus.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.colBtnEstatus.AppearanceCell.Options.UseFont = true;
            this.colBtnEstatus.Caption = "Estatus";
            this.colBtnEstatus.FieldName = "baja";
            this.colBtnEstatus.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.colBtnEstatus.Name = "colBtnEstatus";
            this.colBtnEstatus.Visible = true;
            this.colBtnEstatus.VisibleIndex = 0;
            this.colBtnEstatus.Width = 48;
            // 
            // idEmpleado
            // 
            this.idEmpleado.Caption = "Id";
            this.idEmpleado.DisplayFormat.FormatString = "00000";
            this.idEmpleado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.idEmpleado.FieldName = "id";
            this.idEmpleado.Name = "idEmpleado";
            this.idEmpleado.OptionsColumn.AllowEdit = false;
            this.idEmpleado.Visible = true;
            this.idEmpleado.VisibleIndex = 1;
            this.idEmpleado.Width = 54;
            // 
            // colUsuario
            // 
            this.colUsuario.Caption = "Usuario";
            this.colUsuario.FieldName = "usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.OptionsColumn.AllowEdit = false;
            this.colUsuario.Visible = true;
            this.colUsuario.VisibleIndex = 2;
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Nombre";
            this.colNombre.FieldName = "nombre";
            this.colNombre.Name = "colNombre";
            this.colNombre.OptionsColumn.AllowEdit = false;
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 3;
            this.colNombre.Width = 158;
            // 
            // gvResultados
            // 
            this.gvResultados.EmbeddedNavigator.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gvResultados.EmbeddedNavigator.Appearance.Options.UseFont = true;
            this.gvResultados.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gvResultados.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gvResultados.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvResultados.Location = new System.Drawing.Point(188, 12);
            this.gvResultados.MainView = this.gridView1;
            this.gvResultados.Name = "gvResultados";
            this.gvResultados.Size = new System.Drawing.Size(406, 503);
            this.gvResultados.TabIndex = 58;
            this.gvResultados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gvResultados.DoubleClick += new System.EventHandler(this.gvResultados_DoubleClick);
            this.gvResultados.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvResultados_KeyPress);
            // 
            // btnUltimasVentas
            // 
            this.btnUltimasVentas.FlatAppearance.BorderSize = 0;
            this.btnUltimasVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUltimasVentas.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnUltimasVentas.ForeColor = System.Drawing.Color.Gray;
            this.btnUltimasVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUltimasVentas.Location = new System.Drawing.Point(12, 425);
            this.btnUltimasVentas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUltimasVentas.Name = "btnUltimasVentas";
            this.btnUltimasVentas.Size = new System.Drawing.Size(164, 43);
            this.btnUltimasVentas.TabIndex = 59;
            this.btnUltimasVentas.Text = "Top últimas ventas";
            this.btnUltimasVentas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUltimasVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUltimasVentas.UseVisualStyleBackColor = true;
            this.btnUltimasVentas.Click += new System.EventHandler(this.btnUltimasVentas_Click);
            // 
            // btnKL
            // 
            this.btnKL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnKL.ForeColor = System.Drawing.Color.Gray;
            this.btnKL.Location = new System.Drawing.Point(54, 234);
            this.btnKL.Name = "btnKL";
            this.btnKL.Size = new System.Drawing.Size(34, 41);
            this.btnKL.TabIndex = 48;
            this.btnKL.Text = "K L";
            this.btnKL.UseVisualStyleBackColor = true;
            this.btnKL.Click += new System.EventHandler(this.btnKL_Click);
            // 
            // btnIJ
            // 
            this.btnIJ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIJ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnIJ.ForeColor = System.Drawing.Color.Gray;
            this.btnIJ.Location = new System.Drawing.Point(14, 234);
            this.btnIJ.Name = "btnIJ";
            this.btnIJ.Size = new System.Drawing.Size(34, 41);
            this.btnIJ.TabIndex = 47;
            this.btnIJ.Text = "I J";
            this.btnIJ.UseVisualStyleBackColor = true;
            this.btnIJ.Click += new System.EventHandler(this.btnIJ_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.btnBusquedaAvz);
            this.panel1.Controls.Add(this.btnModulo);
            this.panel1.Controls.Add(this.btnNuevoCliente);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Controls.Add(this.btnSeleccionar);
            this.panel1.Location = new System.Drawing.Point(606, -5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(195, 598);
            this.panel1.TabIndex = 42;
            // 
            // btnBusquedaAvz
            // 
            this.btnBusquedaAvz.FlatAppearance.BorderSize = 0;
            this.btnBusquedaAvz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBusquedaAvz.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnBusquedaAvz.ForeColor = System.Drawing.Color.White;
            this.btnBusquedaAvz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvz.Location = new System.Drawing.Point(12, 311);
            this.btnBusquedaAvz.Name = "btnBusquedaAvz";
            this.btnBusquedaAvz.Size = new System.Drawing.Size(147, 50);
            this.btnBusquedaAvz.TabIndex = 4;
            this.btnBusquedaAvz.Text = "Búsqueda avanzada F5";
            this.btnBusquedaAvz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBusquedaAvz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBusquedaAvz.UseVisualStyleBackColor = true;
            // 
            // btnModulo
            // 
            this.btnModulo.FlatAppearance.BorderSize = 0;
            this.btnModulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModulo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnModulo.ForeColor = System.Drawing.Color.White;
            this.btnModulo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModulo.Location = new System.Drawing.Point(12, 265);
            this.btnModulo.Name = "btnModulo";
            this.btnModulo.Size = new System.Drawing.Size(147, 50);
            this.btnModulo.TabIndex = 3;
            this.btnModulo.Text = "Ir a Módulo F4";
            this.btnModulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModulo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModulo.UseVisualStyleBackColor = true;
            // 
            // btnNuevoCliente
            // 
            this.btnNuevoCliente.FlatAppearance.BorderSize = 0;
            this.btnNuevoCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevoCliente.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnNuevoCliente.ForeColor = System.Drawing.Color.White;
            this.btnNuevoCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.Location = new System.Drawing.Point(12, 222);
            this.btnNuevoCliente.Name = "btnNuevoCliente";
            this.btnNuevoCliente.Size = new System.Drawing.Size(147, 50);
            this.btnNuevoCliente.TabIndex = 2;
            this.btnNuevoCliente.Text = "Nuevo Empleado F3";
            this.btnNuevoCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevoCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevoCliente.UseVisualStyleBackColor = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.Tomato;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new System.Drawing.Point(15, 92);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(147, 66);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar búsqueda F2";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnSeleccionar.ForeColor = System.Drawing.Color.White;
            this.btnSeleccionar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSeleccionar.Location = new System.Drawing.Point(15, 21);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(147, 66);
            this.btnSeleccionar.TabIndex = 0;
            this.btnSeleccionar.Text = "Seleccionar F1";
            this.btnSeleccionar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSeleccionar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSeleccionar.UseVisualStyleBackColor = true;
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // lblBusquedas
            // 
            this.lblBusquedas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBusquedas.ForeColor = System.Drawing.Color.Gray;
            this.lblBusquedas.Location = new System.Drawing.Point(204, 518);
            this.lblBusquedas.Name = "lblBusquedas";
            this.lblBusquedas.Size = new System.Drawing.Size(389, 19);
            this.lblBusquedas.TabIndex = 41;
            this.lblBusquedas.Text = "Resultados de búsqueda, n Empleados";
            this.lblBusquedas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chbEnter
            // 
            this.chbEnter.AutoSize = true;
            this.chbEnter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chbEnter.ForeColor = System.Drawing.Color.Gray;
            this.chbEnter.Location = new System.Drawing.Point(14, 527);
            this.chbEnter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbEnter.Name = "chbEnter";
            this.chbEnter.Size = new System.Drawing.Size(184, 17);
            this.chbEnter.TabIndex = 40;
            this.chbEnter.Text = "Buscar al presionar <Intro>";
            this.chbEnter.UseVisualStyleBackColor = true;
            this.chbEnter.CheckedChanged += new System.EventHandler(this.chbEnter_CheckedChanged);
            // 
            // btnNuevas
            // 
            this.btnNuevas.FlatAppearance.BorderSize = 0;
            this.btnNuevas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevas.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnNuevas.ForeColor = System.Drawing.Color.Gray;
            this.btnNuevas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevas.Location = new System.Drawing.Point(12, 476);
            this.btnNuevas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNuevas.Name = "btnNuevas";
            this.btnNuevas.Size = new System.Drawing.Size(164, 43);
            this.btnNuevas.TabIndex = 39;
            this.btnNuevas.Text = "Top nuevos F9";
            this.btnNuevas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevas.UseVisualStyleBackColor = true;
            this.btnNuevas.Click += new System.EventHandler(this.btnNuevas_Click);
            // 
            // cbStatus
            // 
            this.cbStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.cbStatus.ForeColor = System.Drawing.Color.Gray;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Activos",
            "Baja",
            "Todos"});
            this.cbStatus.Location = new System.Drawing.Point(14, 118);
            this.cbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(162, 24);
            this.cbStatus.TabIndex = 37;
            this.cbStatus.DropDownClosed += new System.EventHandler(this.cbStatus_DropDownClosed);
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(10, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Status:";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnBuscar.ForeColor = System.Drawing.Color.Gray;
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.Location = new System.Drawing.Point(136, 47);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(40, 44);
            this.btnBuscar.TabIndex = 35;
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // txtBuscar
            // 
            this.txtBuscar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBuscar.ForeColor = System.Drawing.Color.Gray;
            this.txtBuscar.Location = new System.Drawing.Point(14, 55);
            this.txtBuscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(121, 27);
            this.txtBuscar.TabIndex = 34;
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyUp);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 26);
            this.label1.TabIndex = 33;
            this.label1.Text = "Buscar Id / Nombres / Teléfono / RFC:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGH
            // 
            this.btnGH.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGH.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnGH.ForeColor = System.Drawing.Color.Gray;
            this.btnGH.Location = new System.Drawing.Point(133, 187);
            this.btnGH.Name = "btnGH";
            this.btnGH.Size = new System.Drawing.Size(34, 41);
            this.btnGH.TabIndex = 46;
            this.btnGH.Text = "G H";
            this.btnGH.UseVisualStyleBackColor = true;
            this.btnGH.Click += new System.EventHandler(this.btnGH_Click);
            // 
            // btnCD
            // 
            this.btnCD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCD.ForeColor = System.Drawing.Color.Gray;
            this.btnCD.Location = new System.Drawing.Point(53, 187);
            this.btnCD.Name = "btnCD";
            this.btnCD.Size = new System.Drawing.Size(34, 41);
            this.btnCD.TabIndex = 44;
            this.btnCD.Text = "C D";
            this.btnCD.UseVisualStyleBackColor = true;
            this.btnCD.Click += new System.EventHandler(this.btnCD_Click);
            // 
            // btnAB
            // 
            this.btnAB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAB.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAB.ForeColor = System.Drawing.Color.Gray;
            this.btnAB.Location = new System.Drawing.Point(13, 187);
            this.btnAB.Name = "btnAB";
            this.btnAB.Size = new System.Drawing.Size(34, 41);
            this.btnAB.TabIndex = 43;
            this.btnAB.Text = "A B";
            this.btnAB.UseVisualStyleBackColor = true;
            this.btnAB.Click += new System.EventHandler(this.btnAB_Click);
            // 
            // btnEF
            // 
            this.btnEF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEF.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnEF.ForeColor = System.Drawing.Color.Gray;
            this.btnEF.Location = new System.Drawing.Point(93, 187);
            this.btnEF.Name = "btnEF";
            this.btnEF.Size = new System.Drawing.Size(34, 41);
            this.btnEF.TabIndex = 45;
            this.btnEF.Text = "E F";
            this.btnEF.UseVisualStyleBackColor = true;
            this.btnEF.Click += new System.EventHandler(this.btnEF_Click);
            // 
            // frmBuEmpleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(780, 550);
            this.Controls.Add(this.btnYZ);
            this.Controls.Add(this.btnWX);
            this.Controls.Add(this.btnUV);
            this.Controls.Add(this.btnST);
            this.Controls.Add(this.btnQR);
            this.Controls.Add(this.btnOP);
            this.Controls.Add(this.btnMN);
            this.Controls.Add(this.btnUltimasVentas);
            this.Controls.Add(this.btnKL);
            this.Controls.Add(this.btnIJ);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblBusquedas);
            this.Controls.Add(this.chbEnter);
            this.Controls.Add(this.btnNuevas);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGH);
            this.Controls.Add(this.gvResultados);
            this.Controls.Add(this.btnCD);
            this.Controls.Add(this.btnAB);
            this.Controls.Add(this.btnEF);
            this.ForeColor = System.Drawing.Color.Gray;
            this.MaximizeBox = false;
            this.Name = "frmBuEmpleados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar empleados";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBuEmpleados_FormClosing);
            this.Load += new System.EventHandler(this.frmBuEmpleados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnYZ;
        private System.Windows.Forms.Button btnWX;
        private System.Windows.Forms.Button btnUV;
        private System.Windows.Forms.Button btnST;
        private System.Windows.Forms.Button btnQR;
        private System.Windows.Forms.Button btnOP;
        private System.Windows.Forms.Button btnMN;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colBtnEstatus;
        private DevExpress.XtraGrid.Columns.GridColumn idEmpleado;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private DevExpress.XtraGrid.GridControl gvResultados;
        private System.Windows.Forms.Button btnUltimasVentas;
        private System.Windows.Forms.Button btnKL;
        private System.Windows.Forms.Button btnIJ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBusquedaAvz;
        private System.Windows.Forms.Button btnModulo;
        private System.Windows.Forms.Button btnNuevoCliente;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnSeleccionar;
        private System.Windows.Forms.Label lblBusquedas;
        private System.Windows.Forms.CheckBox chbEnter;
        private System.Windows.Forms.Button btnNuevas;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGH;
        private System.Windows.Forms.Button btnCD;
        private System.Windows.Forms.Button btnAB;
        private System.Windows.Forms.Button btnEF;
        private DevExpress.XtraGrid.Columns.GridColumn colUsuario;
    }
}

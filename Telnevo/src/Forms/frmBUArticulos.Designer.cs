namespace Telnevo.Forms
{
    partial class frmBuArticulos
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gvResultados = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Código = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Descripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Precio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Moneda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Existencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Mínimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Máximo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Reorden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Ubicación1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Ubicación2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Demanda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Marca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Modelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Años = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Catálogo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtBuscar = new DevExpress.XtraEditors.ButtonEdit();
            this.chkBuscarPresionarIntro = new DevExpress.XtraEditors.CheckEdit();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.cbStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbCatalogos = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnLimpiarCatalogos = new System.Windows.Forms.Button();
            this.lblResultados = new System.Windows.Forms.Label();
            this.btnIdCliente = new System.Windows.Forms.Button();
            this.btnNombreCliente = new System.Windows.Forms.Button();
            this.btnPrecioCliente = new System.Windows.Forms.Button();
            this.lblCredito = new System.Windows.Forms.Label();
            this.chkMostrarAgregados = new DevExpress.XtraEditors.CheckEdit();
            this.chkDobleClick = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBuscarPresionarIntro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCatalogos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMostrarAgregados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDobleClick.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvResultados
            // 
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
            this.gvResultados.Location = new System.Drawing.Point(186, 48);
            this.gvResultados.MainView = this.gridView1;
            this.gvResultados.Name = "gvResultados";
            this.gvResultados.Size = new System.Drawing.Size(572, 361);
            this.gvResultados.TabIndex = 4;
            this.gvResultados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gvResultados.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvResultados_KeyPress);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.gridView1.Appearance.Preview.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Código,
            this.Descripcion,
            this.Precio,
            this.Moneda,
            this.Existencia,
            this.Mínimo,
            this.Máximo,
            this.Reorden,
            this.Ubicación1,
            this.Ubicación2,
            this.Demanda,
            this.Marca,
            this.Modelo,
            this.Años,
            this.Catálogo});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gvResultados;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descripcion", this.Descripcion, "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.PaintStyleName = "Skin";
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // Código
            // 
            this.Código.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Código.AppearanceHeader.Options.UseBackColor = true;
            this.Código.Caption = "Código";
            this.Código.FieldName = "codigo";
            this.Código.Name = "Código";
            this.Código.Visible = true;
            this.Código.VisibleIndex = 1;
            this.Código.Width = 104;
            // 
            // Descripcion
            // 
            this.Descripcion.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Descripcion.AppearanceHeader.Options.UseBackColor = true;
            this.Descripcion.Caption = "Descripción";
            this.Descripcion.FieldName = "descripcion";
            this.Descripcion.Name = "Descripcion";
            this.Descripcion.Visible = true;
            this.Descripcion.VisibleIndex = 2;
            this.Descripcion.Width = 283;
            // 
            // Precio
            // 
            this.Precio.AppearanceCell.Options.UseTextOptions = true;
            this.Precio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Precio.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Precio.AppearanceHeader.Options.UseBackColor = true;
            this.Precio.Caption = "Precio";
            this.Precio.FieldName = "precio";
            this.Precio.Name = "Precio";
            this.Precio.Visible = true;
            this.Precio.VisibleIndex = 3;
            this.Precio.Width = 104;
            // 
            // Moneda
            // 
            this.Moneda.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Moneda.AppearanceHeader.Options.UseBackColor = true;
            this.Moneda.Caption = "Moneda";
            this.Moneda.FieldName = "moneda";
            this.Moneda.Name = "Moneda";
            this.Moneda.Visible = true;
            this.Moneda.VisibleIndex = 4;
            this.Moneda.Width = 46;
            // 
            // Existencia
            // 
            this.Existencia.AppearanceCell.Options.UseTextOptions = true;
            this.Existencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Existencia.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Existencia.AppearanceHeader.Options.UseBackColor = true;
            this.Existencia.Caption = "Existencia";
            this.Existencia.FieldName = "existencia";
            this.Existencia.Name = "Existencia";
            this.Existencia.Visible = true;
            this.Existencia.VisibleIndex = 5;
            this.Existencia.Width = 85;
            // 
            // Mínimo
            // 
            this.Mínimo.AppearanceCell.Options.UseTextOptions = true;
            this.Mínimo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Mínimo.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Mínimo.AppearanceHeader.Options.UseBackColor = true;
            this.Mínimo.Caption = "Mínimo";
            this.Mínimo.FieldName = "minimo";
            this.Mínimo.Name = "Mínimo";
            this.Mínimo.Width = 58;
            // 
            // Máximo
            // 
            this.Máximo.AppearanceCell.Options.UseTextOptions = true;
            this.Máximo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Máximo.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Máximo.AppearanceHeader.Options.UseBackColor = true;
            this.Máximo.Caption = "Máximo";
            this.Máximo.FieldName = "maximo";
            this.Máximo.Name = "Máximo";
            this.Máximo.Width = 20;
            // 
            // Reorden
            // 
            this.Reorden.AppearanceCell.Options.UseTextOptions = true;
            this.Reorden.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Reorden.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Reorden.AppearanceHeader.Options.UseBackColor = true;
            this.Reorden.Caption = "Reorden";
            this.Reorden.FieldName = "reorden";
            this.Reorden.Name = "Reorden";
            this.Reorden.Width = 20;
            // 
            // Ubicación1
            // 
            this.Ubicación1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Ubicación1.AppearanceHeader.Options.UseBackColor = true;
            this.Ubicación1.Caption = "Ubicación1";
            this.Ubicación1.FieldName = "ubicacion";
            this.Ubicación1.Name = "Ubicación1";
            this.Ubicación1.Width = 20;
            // 
            // Ubicación2
            // 
            this.Ubicación2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Ubicación2.AppearanceHeader.Options.UseBackColor = true;
            this.Ubicación2.Caption = "Ubicación2";
            this.Ubicación2.FieldName = "ubicacion2";
            this.Ubicación2.Name = "Ubicación2";
            this.Ubicación2.Width = 20;
            // 
            // Demanda
            // 
            this.Demanda.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Demanda.AppearanceHeader.Options.UseBackColor = true;
            this.Demanda.Caption = "Demanda";
            this.Demanda.FieldName = "demanda";
            this.Demanda.Name = "Demanda";
            this.Demanda.Width = 20;
            // 
            // Marca
            // 
            this.Marca.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Marca.AppearanceHeader.Options.UseBackColor = true;
            this.Marca.Caption = "Marca";
            this.Marca.FieldName = "marca";
            this.Marca.Name = "Marca";
            this.Marca.Width = 20;
            // 
            // Modelo
            // 
            this.Modelo.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Modelo.AppearanceHeader.Options.UseBackColor = true;
            this.Modelo.Caption = "Modelo";
            this.Modelo.FieldName = "modelo";
            this.Modelo.Name = "Modelo";
            this.Modelo.Width = 48;
            // 
            // Años
            // 
            this.Años.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Años.AppearanceHeader.Options.UseBackColor = true;
            this.Años.Caption = "Años";
            this.Años.FieldName = "anos";
            this.Años.Name = "Años";
            this.Años.Width = 20;
            // 
            // Catálogo
            // 
            this.Catálogo.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.Catálogo.AppearanceHeader.Options.UseBackColor = true;
            this.Catálogo.Caption = "Catálogo";
            this.Catálogo.FieldName = "idcatalogo";
            this.Catálogo.Name = "Catálogo";
            this.Catálogo.Visible = true;
            this.Catálogo.VisibleIndex = 6;
            this.Catálogo.Width = 70;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(22, 15);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtBuscar.Size = new System.Drawing.Size(150, 20);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBuscar_ButtonClick);
            this.txtBuscar.EditValueChanged += new System.EventHandler(this.txtBuscar_EditValueChanged);
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // chkBuscarPresionarIntro
            // 
            this.chkBuscarPresionarIntro.Location = new System.Drawing.Point(22, 406);
            this.chkBuscarPresionarIntro.Name = "chkBuscarPresionarIntro";
            this.chkBuscarPresionarIntro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBuscarPresionarIntro.Properties.Appearance.Options.UseFont = true;
            this.chkBuscarPresionarIntro.Properties.Caption = "Buscar al presionar Intro";
            this.chkBuscarPresionarIntro.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkBuscarPresionarIntro.Size = new System.Drawing.Size(161, 22);
            this.chkBuscarPresionarIntro.TabIndex = 2;
            this.chkBuscarPresionarIntro.CheckedChanged += new System.EventHandler(this.chkBuscarPresionarIntro_CheckedChanged);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.btnSeleccionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeleccionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeleccionar.ForeColor = System.Drawing.Color.White;
            this.btnSeleccionar.Location = new System.Drawing.Point(490, 415);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(136, 43);
            this.btnSeleccionar.TabIndex = 5;
            this.btnSeleccionar.Text = "Seleccionar";
            this.btnSeleccionar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSeleccionar.UseVisualStyleBackColor = false;
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelar.Location = new System.Drawing.Point(632, 415);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(126, 43);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(22, 354);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.Size = new System.Drawing.Size(150, 20);
            this.cbStatus.TabIndex = 3;
            this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbCatalogos
            // 
            this.lbCatalogos.CheckOnClick = true;
            this.lbCatalogos.Location = new System.Drawing.Point(22, 48);
            this.lbCatalogos.Name = "lbCatalogos";
            this.lbCatalogos.Size = new System.Drawing.Size(150, 271);
            this.lbCatalogos.TabIndex = 1;
            this.lbCatalogos.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.lbCatalogos_ItemCheck);
            this.lbCatalogos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbCatalogos_KeyPress);
            // 
            // btnLimpiarCatalogos
            // 
            this.btnLimpiarCatalogos.Location = new System.Drawing.Point(140, 325);
            this.btnLimpiarCatalogos.Name = "btnLimpiarCatalogos";
            this.btnLimpiarCatalogos.Size = new System.Drawing.Size(32, 23);
            this.btnLimpiarCatalogos.TabIndex = 2;
            this.btnLimpiarCatalogos.Text = "X";
            this.btnLimpiarCatalogos.UseVisualStyleBackColor = true;
            this.btnLimpiarCatalogos.Click += new System.EventHandler(this.btnLimpiarCatalogos_Click);
            // 
            // lblResultados
            // 
            this.lblResultados.AutoSize = true;
            this.lblResultados.Location = new System.Drawing.Point(200, 415);
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.Size = new System.Drawing.Size(60, 13);
            this.lblResultados.TabIndex = 10;
            this.lblResultados.Text = "Resultados";
            // 
            // btnIdCliente
            // 
            this.btnIdCliente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
            this.btnIdCliente.Location = new System.Drawing.Point(186, 12);
            this.btnIdCliente.Name = "btnIdCliente";
            this.btnIdCliente.Size = new System.Drawing.Size(74, 23);
            this.btnIdCliente.TabIndex = 11;
            this.btnIdCliente.Text = "X";
            this.btnIdCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnIdCliente.UseVisualStyleBackColor = false;
            // 
            // btnNombreCliente
            // 
            this.btnNombreCliente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
            this.btnNombreCliente.Location = new System.Drawing.Point(266, 12);
            this.btnNombreCliente.Name = "btnNombreCliente";
            this.btnNombreCliente.Size = new System.Drawing.Size(360, 23);
            this.btnNombreCliente.TabIndex = 12;
            this.btnNombreCliente.Text = "X";
            this.btnNombreCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNombreCliente.UseVisualStyleBackColor = false;
            this.btnNombreCliente.Click += new System.EventHandler(this.btnNombreCliente_Click);
            // 
            // btnPrecioCliente
            // 
            this.btnPrecioCliente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
            this.btnPrecioCliente.Location = new System.Drawing.Point(632, 12);
            this.btnPrecioCliente.Name = "btnPrecioCliente";
            this.btnPrecioCliente.Size = new System.Drawing.Size(74, 23);
            this.btnPrecioCliente.TabIndex = 13;
            this.btnPrecioCliente.Text = "X";
            this.btnPrecioCliente.UseVisualStyleBackColor = false;
            this.btnPrecioCliente.Click += new System.EventHandler(this.btnPrecioCliente_Click);
            // 
            // lblCredito
            // 
            this.lblCredito.AutoSize = true;
            this.lblCredito.Location = new System.Drawing.Point(718, 18);
            this.lblCredito.Name = "lblCredito";
            this.lblCredito.Size = new System.Drawing.Size(42, 13);
            this.lblCredito.TabIndex = 15;
            this.lblCredito.Text = "Credito";
            // 
            // chkMostrarAgregados
            // 
            this.chkMostrarAgregados.Location = new System.Drawing.Point(22, 430);
            this.chkMostrarAgregados.Name = "chkMostrarAgregados";
            this.chkMostrarAgregados.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarAgregados.Properties.Appearance.Options.UseFont = true;
            this.chkMostrarAgregados.Properties.Caption = "No mostrar agregados";
            this.chkMostrarAgregados.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkMostrarAgregados.Size = new System.Drawing.Size(161, 22);
            this.chkMostrarAgregados.TabIndex = 16;
            // 
            // chkDobleClick
            // 
            this.chkDobleClick.Location = new System.Drawing.Point(22, 380);
            this.chkDobleClick.Name = "chkDobleClick";
            this.chkDobleClick.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDobleClick.Properties.Appearance.Options.UseFont = true;
            this.chkDobleClick.Properties.Caption = "DobleClick";
            this.chkDobleClick.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkDobleClick.Size = new System.Drawing.Size(161, 22);
            this.chkDobleClick.TabIndex = 17;
            this.chkDobleClick.CheckedChanged += new System.EventHandler(this.chkDobleClick_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 338);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 11);
            this.label1.TabIndex = 18;
            this.label1.Text = "Estatus";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(201, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 11);
            this.label2.TabIndex = 19;
            this.label2.Text = "Cte";
            // 
            // frmBuArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(771, 464);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDobleClick);
            this.Controls.Add(this.chkMostrarAgregados);
            this.Controls.Add(this.lblCredito);
            this.Controls.Add(this.btnPrecioCliente);
            this.Controls.Add(this.btnNombreCliente);
            this.Controls.Add(this.btnIdCliente);
            this.Controls.Add(this.lblResultados);
            this.Controls.Add(this.btnLimpiarCatalogos);
            this.Controls.Add(this.lbCatalogos);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.chkBuscarPresionarIntro);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.gvResultados);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmBuArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar artículos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBUArticulos_FormClosing);
            this.Load += new System.EventHandler(this.frmBUArticulos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBuscarPresionarIntro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCatalogos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMostrarAgregados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDobleClick.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gvResultados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Código;
        private DevExpress.XtraGrid.Columns.GridColumn Descripcion;
        private DevExpress.XtraEditors.ButtonEdit txtBuscar;
        private DevExpress.XtraEditors.CheckEdit chkBuscarPresionarIntro;
        private System.Windows.Forms.Button btnSeleccionar;
        private System.Windows.Forms.Button btnCancelar;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbStatus;
        private DevExpress.XtraGrid.Columns.GridColumn Precio;
        private DevExpress.XtraGrid.Columns.GridColumn Moneda;
        private DevExpress.XtraGrid.Columns.GridColumn Existencia;
        private DevExpress.XtraGrid.Columns.GridColumn Mínimo;
        private DevExpress.XtraGrid.Columns.GridColumn Máximo;
        private DevExpress.XtraGrid.Columns.GridColumn Reorden;
        private DevExpress.XtraGrid.Columns.GridColumn Ubicación1;
        private DevExpress.XtraGrid.Columns.GridColumn Ubicación2;
        private DevExpress.XtraGrid.Columns.GridColumn Demanda;
        private DevExpress.XtraGrid.Columns.GridColumn Marca;
        private DevExpress.XtraGrid.Columns.GridColumn Modelo;
        private DevExpress.XtraGrid.Columns.GridColumn Años;
        private DevExpress.XtraGrid.Columns.GridColumn Catálogo;
        private DevExpress.XtraEditors.CheckedListBoxControl lbCatalogos;
        private System.Windows.Forms.Button btnLimpiarCatalogos;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.Button btnIdCliente;
        private System.Windows.Forms.Button btnNombreCliente;
        private System.Windows.Forms.Button btnPrecioCliente;
        private System.Windows.Forms.Label lblCredito;
        private DevExpress.XtraEditors.CheckEdit chkMostrarAgregados;
        private DevExpress.XtraEditors.CheckEdit chkDobleClick;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}

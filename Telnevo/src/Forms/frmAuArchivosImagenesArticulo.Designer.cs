namespace Telnevo.Forms
{
    partial class frmAuArchivosImagenesArticulo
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
            this.chkEsPrincipal = new DevExpress.XtraEditors.CheckEdit();
            this.lblNombreArchivo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.lblDescripcionArt = new System.Windows.Forms.Label();
            this.btnExplorarArchivos = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBuscarArt = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.picArticulo = new System.Windows.Forms.PictureBox();
            this.gvResultados = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombreArchivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRuta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFacebook = new System.Windows.Forms.Button();
            this.btnWooCommerce = new System.Windows.Forms.Button();
            this.picIcoArt = new System.Windows.Forms.PictureBox();
            this.btnPicEstirado = new System.Windows.Forms.Button();
            this.btnPicCentrado = new System.Windows.Forms.Button();
            this.btnPicZoom = new System.Windows.Forms.Button();
            this.btnPicNormal = new System.Windows.Forms.Button();
            this.lblResultados = new System.Windows.Forms.Label();
            this.btnExplorarRuta = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.btnAbrirArchivo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRutaWP = new System.Windows.Forms.Button();
            this.lblIdWP = new System.Windows.Forms.Label();
            this.pnlVista = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSubirWP = new System.Windows.Forms.Button();
            this.pnlEditar = new System.Windows.Forms.Panel();
            this.picPrevio = new System.Windows.Forms.PictureBox();
            this.btnExaminar = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.lblRutaEdicion = new System.Windows.Forms.Label();
            this.btnCancelarEdicion = new System.Windows.Forms.Button();
            this.txtDescripcionEdicion = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNombreArchivo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGuardarArchivo = new System.Windows.Forms.Button();
            this.txtCodigoArt = new System.Windows.Forms.TextBox();
            this.txtRutaWP = new System.Windows.Forms.TextBox();
            this.txtRutaArchivo = new System.Windows.Forms.TextBox();
            this.txtDescripcionArchivo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chkEsPrincipal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcoArt)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlVista.SuspendLayout();
            this.pnlEditar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrevio)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEsPrincipal
            // 
            this.chkEsPrincipal.Location = new System.Drawing.Point(563, 223);
            this.chkEsPrincipal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEsPrincipal.Name = "chkEsPrincipal";
            this.chkEsPrincipal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsPrincipal.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.chkEsPrincipal.Properties.Appearance.Options.UseFont = true;
            this.chkEsPrincipal.Properties.Appearance.Options.UseForeColor = true;
            this.chkEsPrincipal.Properties.Caption = "Principal";
            this.chkEsPrincipal.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgStar2;
            this.chkEsPrincipal.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.Yellow;
            this.chkEsPrincipal.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chkEsPrincipal.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Black;
            this.chkEsPrincipal.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.chkEsPrincipal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEsPrincipal.Size = new System.Drawing.Size(61, 20);
            this.chkEsPrincipal.TabIndex = 50;
            this.chkEsPrincipal.Click += new System.EventHandler(this.chkEsPrincipal_Click);
            // 
            // lblNombreArchivo
            // 
            this.lblNombreArchivo.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreArchivo.Location = new System.Drawing.Point(374, 243);
            this.lblNombreArchivo.Name = "lblNombreArchivo";
            this.lblNombreArchivo.Size = new System.Drawing.Size(247, 17);
            this.lblNombreArchivo.TabIndex = 48;
            this.lblNombreArchivo.Text = "label1";
            this.lblNombreArchivo.Click += new System.EventHandler(this.lblNombreArchivo_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(382, 228);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 10);
            this.label13.TabIndex = 49;
            this.label13.Text = "Nombre archivo";
            // 
            // btnEliminar
            // 
            this.btnEliminar.BackColor = System.Drawing.Color.White;
            this.btnEliminar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnEliminar.Location = new System.Drawing.Point(630, 186);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(41, 32);
            this.btnEliminar.TabIndex = 46;
            this.btnEliminar.UseVisualStyleBackColor = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // lblDescripcionArt
            // 
            this.lblDescripcionArt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcionArt.Location = new System.Drawing.Point(298, 23);
            this.lblDescripcionArt.Name = "lblDescripcionArt";
            this.lblDescripcionArt.Size = new System.Drawing.Size(346, 27);
            this.lblDescripcionArt.TabIndex = 45;
            this.lblDescripcionArt.Text = "label1";
            // 
            // btnExplorarArchivos
            // 
            this.btnExplorarArchivos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
            this.btnExplorarArchivos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplorarArchivos.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExplorarArchivos.ForeColor = System.Drawing.Color.White;
            this.btnExplorarArchivos.Location = new System.Drawing.Point(255, 18);
            this.btnExplorarArchivos.Name = "btnExplorarArchivos";
            this.btnExplorarArchivos.Size = new System.Drawing.Size(88, 32);
            this.btnExplorarArchivos.TabIndex = 44;
            this.btnExplorarArchivos.Text = "Agregar";
            this.btnExplorarArchivos.UseVisualStyleBackColor = false;
            this.btnExplorarArchivos.Click += new System.EventHandler(this.btnExplorarArchivos_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(56, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 10);
            this.label1.TabIndex = 39;
            this.label1.Text = "Código art";
            // 
            // btnBuscarArt
            // 
            this.btnBuscarArt.BackColor = System.Drawing.Color.White;
            this.btnBuscarArt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBuscarArt.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBuscarArt.FlatAppearance.BorderSize = 0;
            this.btnBuscarArt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnBuscarArt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarArt.Location = new System.Drawing.Point(230, 12);
            this.btnBuscarArt.Name = "btnBuscarArt";
            this.btnBuscarArt.Size = new System.Drawing.Size(41, 31);
            this.btnBuscarArt.TabIndex = 40;
            this.btnBuscarArt.UseVisualStyleBackColor = false;
            this.btnBuscarArt.Click += new System.EventHandler(this.btnBuscarArt_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(309, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 10);
            this.label2.TabIndex = 43;
            this.label2.Text = "Descripción";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(384, 261);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 10);
            this.label4.TabIndex = 52;
            this.label4.Text = "Descripción archivo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(384, 306);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 10);
            this.label6.TabIndex = 54;
            this.label6.Text = "Ruta archivo";
            // 
            // picArticulo
            // 
            this.picArticulo.BackColor = System.Drawing.Color.White;
            this.picArticulo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picArticulo.Location = new System.Drawing.Point(378, 11);
            this.picArticulo.Name = "picArticulo";
            this.picArticulo.Size = new System.Drawing.Size(246, 207);
            this.picArticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picArticulo.TabIndex = 37;
            this.picArticulo.TabStop = false;
            this.picArticulo.Click += new System.EventHandler(this.picArticulo_Click);
            this.picArticulo.DoubleClick += new System.EventHandler(this.picArticulo_DoubleClick);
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
            this.gvResultados.Location = new System.Drawing.Point(11, 56);
            this.gvResultados.MainView = this.gridView1;
            this.gvResultados.Name = "gvResultados";
            this.gvResultados.Size = new System.Drawing.Size(332, 340);
            this.gvResultados.TabIndex = 139;
            this.gvResultados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gvResultados.DoubleClick += new System.EventHandler(this.gvResultados_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colNombreArchivo,
            this.colRuta});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gvResultados;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsScrollAnnotations.ShowSelectedRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowPreview = true;
            this.gridView1.PaintStyleName = "Skin";
            this.gridView1.PreviewFieldName = "descripcion";
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colId
            // 
            this.colId.AppearanceCell.Options.UseTextOptions = true;
            this.colId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colId.AppearanceHeader.Options.UseTextOptions = true;
            this.colId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colId.Caption = "Id Archivo";
            this.colId.FieldName = "id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            this.colId.Width = 36;
            // 
            // colNombreArchivo
            // 
            this.colNombreArchivo.Caption = "Nombre";
            this.colNombreArchivo.FieldName = "nombre";
            this.colNombreArchivo.Name = "colNombreArchivo";
            this.colNombreArchivo.Visible = true;
            this.colNombreArchivo.VisibleIndex = 1;
            this.colNombreArchivo.Width = 119;
            // 
            // colRuta
            // 
            this.colRuta.Caption = "Ruta";
            this.colRuta.FieldName = "ruta";
            this.colRuta.Name = "colRuta";
            this.colRuta.Visible = true;
            this.colRuta.VisibleIndex = 2;
            this.colRuta.Width = 74;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Controls.Add(this.txtCodigoArt);
            this.panel1.Controls.Add(this.btnFacebook);
            this.panel1.Controls.Add(this.btnWooCommerce);
            this.panel1.Controls.Add(this.picIcoArt);
            this.panel1.Controls.Add(this.lblDescripcionArt);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnBuscarArt);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(-4, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(701, 57);
            this.panel1.TabIndex = 140;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnFacebook
            // 
            this.btnFacebook.BackColor = System.Drawing.Color.LightGray;
            this.btnFacebook.FlatAppearance.BorderSize = 0;
            this.btnFacebook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacebook.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacebook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnFacebook.Location = new System.Drawing.Point(624, 37);
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new System.Drawing.Size(45, 17);
            this.btnFacebook.TabIndex = 156;
            this.btnFacebook.Text = "Face";
            this.btnFacebook.UseVisualStyleBackColor = false;
            this.btnFacebook.Click += new System.EventHandler(this.btnFacebook_Click);
            // 
            // btnWooCommerce
            // 
            this.btnWooCommerce.BackColor = System.Drawing.Color.LightGray;
            this.btnWooCommerce.FlatAppearance.BorderSize = 0;
            this.btnWooCommerce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWooCommerce.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWooCommerce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnWooCommerce.Location = new System.Drawing.Point(573, 37);
            this.btnWooCommerce.Name = "btnWooCommerce";
            this.btnWooCommerce.Size = new System.Drawing.Size(45, 17);
            this.btnWooCommerce.TabIndex = 155;
            this.btnWooCommerce.Text = "Woo";
            this.btnWooCommerce.UseVisualStyleBackColor = false;
            this.btnWooCommerce.Click += new System.EventHandler(this.btnWooCommerce_Click);
            // 
            // picIcoArt
            // 
            this.picIcoArt.Location = new System.Drawing.Point(16, 12);
            this.picIcoArt.Name = "picIcoArt";
            this.picIcoArt.Size = new System.Drawing.Size(28, 30);
            this.picIcoArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIcoArt.TabIndex = 145;
            this.picIcoArt.TabStop = false;
            // 
            // btnPicEstirado
            // 
            this.btnPicEstirado.BackColor = System.Drawing.Color.LightGray;
            this.btnPicEstirado.FlatAppearance.BorderSize = 0;
            this.btnPicEstirado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicEstirado.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPicEstirado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnPicEstirado.Location = new System.Drawing.Point(634, 54);
            this.btnPicEstirado.Name = "btnPicEstirado";
            this.btnPicEstirado.Size = new System.Drawing.Size(45, 21);
            this.btnPicEstirado.TabIndex = 141;
            this.btnPicEstirado.Text = "Estirado";
            this.btnPicEstirado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPicEstirado.UseVisualStyleBackColor = false;
            this.btnPicEstirado.Click += new System.EventHandler(this.btnPicEstirado_Click);
            // 
            // btnPicCentrado
            // 
            this.btnPicCentrado.BackColor = System.Drawing.Color.LightGray;
            this.btnPicCentrado.FlatAppearance.BorderSize = 0;
            this.btnPicCentrado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicCentrado.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPicCentrado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnPicCentrado.Location = new System.Drawing.Point(634, 81);
            this.btnPicCentrado.Name = "btnPicCentrado";
            this.btnPicCentrado.Size = new System.Drawing.Size(45, 21);
            this.btnPicCentrado.TabIndex = 142;
            this.btnPicCentrado.Text = "Centrado";
            this.btnPicCentrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPicCentrado.UseVisualStyleBackColor = false;
            this.btnPicCentrado.Click += new System.EventHandler(this.btnPicCentrado_Click);
            // 
            // btnPicZoom
            // 
            this.btnPicZoom.BackColor = System.Drawing.Color.LightGray;
            this.btnPicZoom.FlatAppearance.BorderSize = 0;
            this.btnPicZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicZoom.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPicZoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnPicZoom.Location = new System.Drawing.Point(634, 108);
            this.btnPicZoom.Name = "btnPicZoom";
            this.btnPicZoom.Size = new System.Drawing.Size(45, 21);
            this.btnPicZoom.TabIndex = 143;
            this.btnPicZoom.Text = "Zoom";
            this.btnPicZoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPicZoom.UseVisualStyleBackColor = false;
            this.btnPicZoom.Click += new System.EventHandler(this.btnPicZoom_Click);
            // 
            // btnPicNormal
            // 
            this.btnPicNormal.BackColor = System.Drawing.Color.LightGray;
            this.btnPicNormal.FlatAppearance.BorderSize = 0;
            this.btnPicNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicNormal.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPicNormal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnPicNormal.Location = new System.Drawing.Point(634, 135);
            this.btnPicNormal.Name = "btnPicNormal";
            this.btnPicNormal.Size = new System.Drawing.Size(45, 21);
            this.btnPicNormal.TabIndex = 144;
            this.btnPicNormal.Text = "Normal";
            this.btnPicNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPicNormal.UseVisualStyleBackColor = false;
            this.btnPicNormal.Click += new System.EventHandler(this.btnPicNormal_Click);
            // 
            // lblResultados
            // 
            this.lblResultados.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultados.Location = new System.Drawing.Point(124, 39);
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.Size = new System.Drawing.Size(125, 12);
            this.lblResultados.TabIndex = 145;
            this.lblResultados.Text = "results";
            this.lblResultados.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnExplorarRuta
            // 
            this.btnExplorarRuta.BackColor = System.Drawing.Color.LightGray;
            this.btnExplorarRuta.FlatAppearance.BorderSize = 0;
            this.btnExplorarRuta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplorarRuta.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExplorarRuta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnExplorarRuta.Location = new System.Drawing.Point(459, 306);
            this.btnExplorarRuta.Name = "btnExplorarRuta";
            this.btnExplorarRuta.Size = new System.Drawing.Size(45, 19);
            this.btnExplorarRuta.TabIndex = 146;
            this.btnExplorarRuta.Text = "Explorar";
            this.btnExplorarRuta.UseVisualStyleBackColor = false;
            this.btnExplorarRuta.Click += new System.EventHandler(this.btnExplorarRuta_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Controls.Add(this.lblBitacora);
            this.panel2.Location = new System.Drawing.Point(-13, 461);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(710, 57);
            this.panel2.TabIndex = 147;
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.LightGray;
            this.lblBitacora.Location = new System.Drawing.Point(25, 4);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(648, 24);
            this.lblBitacora.TabIndex = 39;
            this.lblBitacora.Text = "bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
            // 
            // btnAbrirArchivo
            // 
            this.btnAbrirArchivo.BackColor = System.Drawing.Color.LightGray;
            this.btnAbrirArchivo.FlatAppearance.BorderSize = 0;
            this.btnAbrirArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbrirArchivo.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbrirArchivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnAbrirArchivo.Location = new System.Drawing.Point(634, 11);
            this.btnAbrirArchivo.Name = "btnAbrirArchivo";
            this.btnAbrirArchivo.Size = new System.Drawing.Size(45, 21);
            this.btnAbrirArchivo.TabIndex = 148;
            this.btnAbrirArchivo.Text = "Abrir";
            this.btnAbrirArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbrirArchivo.UseVisualStyleBackColor = false;
            this.btnAbrirArchivo.Click += new System.EventHandler(this.btnAbrirArchivo_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(385, 358);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 10);
            this.label5.TabIndex = 150;
            this.label5.Text = "Ruta WP";
            // 
            // btnRutaWP
            // 
            this.btnRutaWP.BackColor = System.Drawing.Color.LightGray;
            this.btnRutaWP.FlatAppearance.BorderSize = 0;
            this.btnRutaWP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRutaWP.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRutaWP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnRutaWP.Location = new System.Drawing.Point(579, 355);
            this.btnRutaWP.Name = "btnRutaWP";
            this.btnRutaWP.Size = new System.Drawing.Size(45, 17);
            this.btnRutaWP.TabIndex = 151;
            this.btnRutaWP.Text = "Abrir";
            this.btnRutaWP.UseVisualStyleBackColor = false;
            this.btnRutaWP.Click += new System.EventHandler(this.btnRutaWP_Click);
            // 
            // lblIdWP
            // 
            this.lblIdWP.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdWP.Location = new System.Drawing.Point(443, 357);
            this.lblIdWP.Name = "lblIdWP";
            this.lblIdWP.Size = new System.Drawing.Size(33, 15);
            this.lblIdWP.TabIndex = 152;
            this.lblIdWP.Text = "000";
            // 
            // pnlVista
            // 
            this.pnlVista.BackColor = System.Drawing.Color.LightGray;
            this.pnlVista.Controls.Add(this.picArticulo);
            this.pnlVista.Controls.Add(this.label9);
            this.pnlVista.Controls.Add(this.btnSubirWP);
            this.pnlVista.Controls.Add(this.chkEsPrincipal);
            this.pnlVista.Controls.Add(this.lblIdWP);
            this.pnlVista.Controls.Add(this.btnExplorarArchivos);
            this.pnlVista.Controls.Add(this.btnRutaWP);
            this.pnlVista.Controls.Add(this.btnEliminar);
            this.pnlVista.Controls.Add(this.label13);
            this.pnlVista.Controls.Add(this.label5);
            this.pnlVista.Controls.Add(this.lblNombreArchivo);
            this.pnlVista.Controls.Add(this.btnAbrirArchivo);
            this.pnlVista.Controls.Add(this.label4);
            this.pnlVista.Controls.Add(this.btnExplorarRuta);
            this.pnlVista.Controls.Add(this.label6);
            this.pnlVista.Controls.Add(this.lblResultados);
            this.pnlVista.Controls.Add(this.btnPicNormal);
            this.pnlVista.Controls.Add(this.gvResultados);
            this.pnlVista.Controls.Add(this.btnPicZoom);
            this.pnlVista.Controls.Add(this.btnPicEstirado);
            this.pnlVista.Controls.Add(this.btnPicCentrado);
            this.pnlVista.Controls.Add(this.txtRutaWP);
            this.pnlVista.Controls.Add(this.txtDescripcionArchivo);
            this.pnlVista.Controls.Add(this.txtRutaArchivo);
            this.pnlVista.Location = new System.Drawing.Point(-1, 56);
            this.pnlVista.Name = "pnlVista";
            this.pnlVista.Size = new System.Drawing.Size(698, 406);
            this.pnlVista.TabIndex = 153;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 12);
            this.label9.TabIndex = 154;
            this.label9.Text = "Lista de archivos";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // btnSubirWP
            // 
            this.btnSubirWP.BackColor = System.Drawing.Color.LightGray;
            this.btnSubirWP.FlatAppearance.BorderSize = 0;
            this.btnSubirWP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubirWP.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubirWP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnSubirWP.Location = new System.Drawing.Point(522, 306);
            this.btnSubirWP.Name = "btnSubirWP";
            this.btnSubirWP.Size = new System.Drawing.Size(82, 17);
            this.btnSubirWP.TabIndex = 153;
            this.btnSubirWP.Text = "Subir a WP";
            this.btnSubirWP.UseVisualStyleBackColor = false;
            this.btnSubirWP.Click += new System.EventHandler(this.btnSubirWP_Click);
            // 
            // pnlEditar
            // 
            this.pnlEditar.BackColor = System.Drawing.Color.LightGray;
            this.pnlEditar.Controls.Add(this.picPrevio);
            this.pnlEditar.Controls.Add(this.btnExaminar);
            this.pnlEditar.Controls.Add(this.label8);
            this.pnlEditar.Controls.Add(this.lblRutaEdicion);
            this.pnlEditar.Controls.Add(this.btnCancelarEdicion);
            this.pnlEditar.Controls.Add(this.txtDescripcionEdicion);
            this.pnlEditar.Controls.Add(this.label7);
            this.pnlEditar.Controls.Add(this.txtNombreArchivo);
            this.pnlEditar.Controls.Add(this.label3);
            this.pnlEditar.Controls.Add(this.btnGuardarArchivo);
            this.pnlEditar.Location = new System.Drawing.Point(703, 56);
            this.pnlEditar.Name = "pnlEditar";
            this.pnlEditar.Size = new System.Drawing.Size(698, 406);
            this.pnlEditar.TabIndex = 154;
            this.pnlEditar.Visible = false;
            // 
            // picPrevio
            // 
            this.picPrevio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPrevio.Location = new System.Drawing.Point(311, 18);
            this.picPrevio.Name = "picPrevio";
            this.picPrevio.Size = new System.Drawing.Size(320, 350);
            this.picPrevio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPrevio.TabIndex = 150;
            this.picPrevio.TabStop = false;
            // 
            // btnExaminar
            // 
            this.btnExaminar.BackColor = System.Drawing.Color.LightGray;
            this.btnExaminar.FlatAppearance.BorderSize = 0;
            this.btnExaminar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExaminar.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExaminar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnExaminar.Location = new System.Drawing.Point(173, 22);
            this.btnExaminar.Name = "btnExaminar";
            this.btnExaminar.Size = new System.Drawing.Size(45, 19);
            this.btnExaminar.TabIndex = 149;
            this.btnExaminar.Text = "Explorar";
            this.btnExaminar.UseVisualStyleBackColor = false;
            this.btnExaminar.Click += new System.EventHandler(this.btnExaminar_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(27, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 10);
            this.label8.TabIndex = 148;
            this.label8.Text = "Ruta archivo";
            // 
            // lblRutaEdicion
            // 
            this.lblRutaEdicion.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaEdicion.Location = new System.Drawing.Point(24, 40);
            this.lblRutaEdicion.Name = "lblRutaEdicion";
            this.lblRutaEdicion.Size = new System.Drawing.Size(237, 35);
            this.lblRutaEdicion.TabIndex = 147;
            this.lblRutaEdicion.Text = "label1";
            // 
            // btnCancelarEdicion
            // 
            this.btnCancelarEdicion.BackColor = System.Drawing.Color.White;
            this.btnCancelarEdicion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelarEdicion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarEdicion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnCancelarEdicion.Location = new System.Drawing.Point(173, 250);
            this.btnCancelarEdicion.Name = "btnCancelarEdicion";
            this.btnCancelarEdicion.Size = new System.Drawing.Size(88, 32);
            this.btnCancelarEdicion.TabIndex = 54;
            this.btnCancelarEdicion.Text = "Cancelar";
            this.btnCancelarEdicion.UseVisualStyleBackColor = false;
            this.btnCancelarEdicion.Click += new System.EventHandler(this.btnCancelarEdicion_Click);
            // 
            // txtDescripcionEdicion
            // 
            this.txtDescripcionEdicion.Location = new System.Drawing.Point(19, 150);
            this.txtDescripcionEdicion.Multiline = true;
            this.txtDescripcionEdicion.Name = "txtDescripcionEdicion";
            this.txtDescripcionEdicion.Size = new System.Drawing.Size(242, 62);
            this.txtDescripcionEdicion.TabIndex = 53;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(28, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 10);
            this.label7.TabIndex = 52;
            this.label7.Text = "Descripción";
            // 
            // txtNombreArchivo
            // 
            this.txtNombreArchivo.Location = new System.Drawing.Point(19, 102);
            this.txtNombreArchivo.Name = "txtNombreArchivo";
            this.txtNombreArchivo.Size = new System.Drawing.Size(242, 20);
            this.txtNombreArchivo.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(28, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 10);
            this.label3.TabIndex = 50;
            this.label3.Text = "Nombre archivo";
            // 
            // btnGuardarArchivo
            // 
            this.btnGuardarArchivo.BackColor = System.Drawing.Color.White;
            this.btnGuardarArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardarArchivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarArchivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(85)))), ((int)(((byte)(154)))));
            this.btnGuardarArchivo.Location = new System.Drawing.Point(79, 250);
            this.btnGuardarArchivo.Name = "btnGuardarArchivo";
            this.btnGuardarArchivo.Size = new System.Drawing.Size(88, 32);
            this.btnGuardarArchivo.TabIndex = 45;
            this.btnGuardarArchivo.Text = "Agregar";
            this.btnGuardarArchivo.UseVisualStyleBackColor = false;
            this.btnGuardarArchivo.Click += new System.EventHandler(this.btnGuardarArchivo_Click);
            // 
            // txtCodigoArt
            // 
            this.txtCodigoArt.BackColor = System.Drawing.Color.DarkGray;
            this.txtCodigoArt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodigoArt.Location = new System.Drawing.Point(58, 27);
            this.txtCodigoArt.Name = "txtCodigoArt";
            this.txtCodigoArt.ReadOnly = true;
            this.txtCodigoArt.Size = new System.Drawing.Size(100, 13);
            this.txtCodigoArt.TabIndex = 157;
            this.txtCodigoArt.Text = "codigo";
            this.txtCodigoArt.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // txtRutaWP
            // 
            this.txtRutaWP.BackColor = System.Drawing.Color.LightGray;
            this.txtRutaWP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRutaWP.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRutaWP.Location = new System.Drawing.Point(376, 375);
            this.txtRutaWP.Multiline = true;
            this.txtRutaWP.Name = "txtRutaWP";
            this.txtRutaWP.ReadOnly = true;
            this.txtRutaWP.Size = new System.Drawing.Size(248, 25);
            this.txtRutaWP.TabIndex = 158;
            this.txtRutaWP.Text = "codigo";
            // 
            // txtRutaArchivo
            // 
            this.txtRutaArchivo.BackColor = System.Drawing.Color.LightGray;
            this.txtRutaArchivo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRutaArchivo.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRutaArchivo.Location = new System.Drawing.Point(376, 324);
            this.txtRutaArchivo.Multiline = true;
            this.txtRutaArchivo.Name = "txtRutaArchivo";
            this.txtRutaArchivo.ReadOnly = true;
            this.txtRutaArchivo.Size = new System.Drawing.Size(248, 25);
            this.txtRutaArchivo.TabIndex = 159;
            this.txtRutaArchivo.Text = "codigo";
            // 
            // txtDescripcionArchivo
            // 
            this.txtDescripcionArchivo.BackColor = System.Drawing.Color.LightGray;
            this.txtDescripcionArchivo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescripcionArchivo.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcionArchivo.Location = new System.Drawing.Point(376, 275);
            this.txtDescripcionArchivo.Multiline = true;
            this.txtDescripcionArchivo.Name = "txtDescripcionArchivo";
            this.txtDescripcionArchivo.ReadOnly = true;
            this.txtDescripcionArchivo.Size = new System.Drawing.Size(248, 25);
            this.txtDescripcionArchivo.TabIndex = 160;
            this.txtDescripcionArchivo.Text = "codigo";
            // 
            // frmAuArchivosImagenesArticulo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1346, 492);
            this.Controls.Add(this.pnlEditar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlVista);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAuArchivosImagenesArticulo";
            this.Text = "Gestión de archivos de arts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuArchivosImagenesArticulo_FormClosing);
            this.Load += new System.EventHandler(this.frmAuArchivosImagenesArticulo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkEsPrincipal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcoArt)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlVista.ResumeLayout(false);
            this.pnlVista.PerformLayout();
            this.pnlEditar.ResumeLayout(false);
            this.pnlEditar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrevio)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.CheckEdit chkEsPrincipal;
        private System.Windows.Forms.Label lblNombreArchivo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Label lblDescripcionArt;
        private System.Windows.Forms.Button btnExplorarArchivos;
        private System.Windows.Forms.PictureBox picArticulo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBuscarArt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraGrid.GridControl gvResultados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colNombreArchivo;
        private DevExpress.XtraGrid.Columns.GridColumn colRuta;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picIcoArt;
        private System.Windows.Forms.Button btnPicEstirado;
        private System.Windows.Forms.Button btnPicCentrado;
        private System.Windows.Forms.Button btnPicZoom;
        private System.Windows.Forms.Button btnPicNormal;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.Button btnExplorarRuta;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Button btnAbrirArchivo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnRutaWP;
        private System.Windows.Forms.Label lblIdWP;
        private System.Windows.Forms.Panel pnlVista;
        private System.Windows.Forms.Panel pnlEditar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGuardarArchivo;
        private System.Windows.Forms.TextBox txtDescripcionEdicion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNombreArchivo;
        private System.Windows.Forms.Button btnCancelarEdicion;
        private System.Windows.Forms.Button btnExaminar;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblRutaEdicion;
        private System.Windows.Forms.PictureBox picPrevio;
        private System.Windows.Forms.Button btnSubirWP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnFacebook;
        private System.Windows.Forms.Button btnWooCommerce;
        private System.Windows.Forms.TextBox txtCodigoArt;
        private System.Windows.Forms.TextBox txtRutaWP;
        private System.Windows.Forms.TextBox txtRutaArchivo;
        private System.Windows.Forms.TextBox txtDescripcionArchivo;
    }
}

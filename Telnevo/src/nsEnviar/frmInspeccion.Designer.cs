namespace nsEnviar
{
    partial class frmInspeccion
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
            this.gbInspeccion = new System.Windows.Forms.GroupBox();
            this.lblFechaAlta = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCodigoArt = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.tlpDetalle = new System.Windows.Forms.TableLayoutPanel();
            this.btnCerrarInspeccion = new System.Windows.Forms.Button();
            this.lblIdInspeccion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbNotas = new System.Windows.Forms.GroupBox();
            this.btnGuardarNotas = new System.Windows.Forms.Button();
            this.btnCerrarNotas = new System.Windows.Forms.Button();
            this.lblIdActividadNotas = new System.Windows.Forms.Label();
            this.txtNotas = new System.Windows.Forms.TextBox();
            this.gbFoto = new System.Windows.Forms.GroupBox();
            this.lblIdActividadFoto = new System.Windows.Forms.Label();
            this.btnGuardarImagen = new System.Windows.Forms.Button();
            this.btnCerrarImagen = new System.Windows.Forms.Button();
            this.btnCapturarImagen = new System.Windows.Forms.Button();
            this.gbComponentes = new System.Windows.Forms.GroupBox();
            this.lblIdActividadComponentes = new System.Windows.Forms.Label();
            this.btnImprimirComponentes = new System.Windows.Forms.Button();
            this.btnCerrarComponentes = new System.Windows.Forms.Button();
            this.btnQuitarComponente = new System.Windows.Forms.Button();
            this.btnAgregarComponente = new System.Windows.Forms.Button();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lvComponentes = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblEstatusActividadFoto = new System.Windows.Forms.Label();
            this.lblEstatusActividadNotas = new System.Windows.Forms.Label();
            this.gbInspeccion.SuspendLayout();
            this.gbNotas.SuspendLayout();
            this.gbFoto.SuspendLayout();
            this.gbComponentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInspeccion
            // 
            this.gbInspeccion.Controls.Add(this.lblFechaAlta);
            this.gbInspeccion.Controls.Add(this.label7);
            this.gbInspeccion.Controls.Add(this.lblCodigoArt);
            this.gbInspeccion.Controls.Add(this.label6);
            this.gbInspeccion.Controls.Add(this.btnImprimir);
            this.gbInspeccion.Controls.Add(this.tlpDetalle);
            this.gbInspeccion.Controls.Add(this.btnCerrarInspeccion);
            this.gbInspeccion.Controls.Add(this.lblIdInspeccion);
            this.gbInspeccion.Controls.Add(this.label3);
            this.gbInspeccion.Controls.Add(this.lblSerie);
            this.gbInspeccion.Controls.Add(this.label1);
            this.gbInspeccion.Location = new System.Drawing.Point(12, 12);
            this.gbInspeccion.Name = "gbInspeccion";
            this.gbInspeccion.Size = new System.Drawing.Size(773, 512);
            this.gbInspeccion.TabIndex = 18;
            this.gbInspeccion.TabStop = false;
            this.gbInspeccion.Text = "Inspección";
            // 
            // lblFechaAlta
            // 
            this.lblFechaAlta.AutoSize = true;
            this.lblFechaAlta.Location = new System.Drawing.Point(80, 457);
            this.lblFechaAlta.Name = "lblFechaAlta";
            this.lblFechaAlta.Size = new System.Drawing.Size(55, 13);
            this.lblFechaAlta.TabIndex = 36;
            this.lblFechaAlta.Text = "fechaAlta";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 457);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Fecha Alta:";
            // 
            // lblCodigoArt
            // 
            this.lblCodigoArt.AutoSize = true;
            this.lblCodigoArt.Location = new System.Drawing.Point(510, 17);
            this.lblCodigoArt.Name = "lblCodigoArt";
            this.lblCodigoArt.Size = new System.Drawing.Size(45, 13);
            this.lblCodigoArt.TabIndex = 34;
            this.lblCodigoArt.Text = "Codigo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(421, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Código Artículo:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(553, 457);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(104, 40);
            this.btnImprimir.TabIndex = 32;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // tlpDetalle
            // 
            this.tlpDetalle.AutoScroll = true;
            this.tlpDetalle.ColumnCount = 5;
            this.tlpDetalle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.41176F));
            this.tlpDetalle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
            this.tlpDetalle.Location = new System.Drawing.Point(6, 41);
            this.tlpDetalle.MaximumSize = new System.Drawing.Size(761, 402);
            this.tlpDetalle.Name = "tlpDetalle";
            this.tlpDetalle.RowCount = 10;
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDetalle.Size = new System.Drawing.Size(761, 402);
            this.tlpDetalle.TabIndex = 25;
            this.tlpDetalle.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tlpDetalle_CellPaint);
            // 
            // btnCerrarInspeccion
            // 
            this.btnCerrarInspeccion.Location = new System.Drawing.Point(663, 457);
            this.btnCerrarInspeccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarInspeccion.Name = "btnCerrarInspeccion";
            this.btnCerrarInspeccion.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarInspeccion.TabIndex = 31;
            this.btnCerrarInspeccion.Text = "Cerrar";
            this.btnCerrarInspeccion.UseVisualStyleBackColor = true;
            this.btnCerrarInspeccion.Click += new System.EventHandler(this.btnCerrarInspeccion_Click);
            // 
            // lblIdInspeccion
            // 
            this.lblIdInspeccion.AutoSize = true;
            this.lblIdInspeccion.Location = new System.Drawing.Point(87, 16);
            this.lblIdInspeccion.Name = "lblIdInspeccion";
            this.lblIdInspeccion.Size = new System.Drawing.Size(17, 13);
            this.lblIdInspeccion.TabIndex = 24;
            this.lblIdInspeccion.Text = "id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Id inspección";
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Location = new System.Drawing.Point(202, 16);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(32, 13);
            this.lblSerie.TabIndex = 22;
            this.lblSerie.Text = "Serie";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(162, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Serie:";
            // 
            // gbNotas
            // 
            this.gbNotas.Controls.Add(this.lblEstatusActividadNotas);
            this.gbNotas.Controls.Add(this.btnGuardarNotas);
            this.gbNotas.Controls.Add(this.btnCerrarNotas);
            this.gbNotas.Controls.Add(this.lblIdActividadNotas);
            this.gbNotas.Controls.Add(this.txtNotas);
            this.gbNotas.Location = new System.Drawing.Point(0, 0);
            this.gbNotas.Name = "gbNotas";
            this.gbNotas.Size = new System.Drawing.Size(449, 335);
            this.gbNotas.TabIndex = 33;
            this.gbNotas.TabStop = false;
            this.gbNotas.Text = "Notas";
            this.gbNotas.Visible = false;
            // 
            // btnGuardarNotas
            // 
            this.btnGuardarNotas.Location = new System.Drawing.Point(197, 279);
            this.btnGuardarNotas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarNotas.Name = "btnGuardarNotas";
            this.btnGuardarNotas.Size = new System.Drawing.Size(117, 40);
            this.btnGuardarNotas.TabIndex = 34;
            this.btnGuardarNotas.Text = "Guardar Notas";
            this.btnGuardarNotas.UseVisualStyleBackColor = true;
            this.btnGuardarNotas.Click += new System.EventHandler(this.btnGuardarNotas_Click);
            // 
            // btnCerrarNotas
            // 
            this.btnCerrarNotas.Location = new System.Drawing.Point(320, 279);
            this.btnCerrarNotas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarNotas.Name = "btnCerrarNotas";
            this.btnCerrarNotas.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarNotas.TabIndex = 33;
            this.btnCerrarNotas.Text = "Cerrar";
            this.btnCerrarNotas.UseVisualStyleBackColor = true;
            this.btnCerrarNotas.Click += new System.EventHandler(this.btnCerrarNotas_Click);
            // 
            // lblIdActividadNotas
            // 
            this.lblIdActividadNotas.AutoSize = true;
            this.lblIdActividadNotas.Location = new System.Drawing.Point(23, 28);
            this.lblIdActividadNotas.Name = "lblIdActividadNotas";
            this.lblIdActividadNotas.Size = new System.Drawing.Size(64, 13);
            this.lblIdActividadNotas.TabIndex = 1;
            this.lblIdActividadNotas.Text = "idActividad";
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new System.Drawing.Point(18, 44);
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new System.Drawing.Size(406, 228);
            this.txtNotas.TabIndex = 0;
            // 
            // gbFoto
            // 
            this.gbFoto.Controls.Add(this.lblEstatusActividadFoto);
            this.gbFoto.Controls.Add(this.lblIdActividadFoto);
            this.gbFoto.Controls.Add(this.btnGuardarImagen);
            this.gbFoto.Controls.Add(this.btnCerrarImagen);
            this.gbFoto.Controls.Add(this.btnCapturarImagen);
            this.gbFoto.Location = new System.Drawing.Point(0, 0);
            this.gbFoto.Name = "gbFoto";
            this.gbFoto.Size = new System.Drawing.Size(490, 403);
            this.gbFoto.TabIndex = 34;
            this.gbFoto.TabStop = false;
            this.gbFoto.Text = "Foto";
            this.gbFoto.Visible = false;
            // 
            // lblIdActividadFoto
            // 
            this.lblIdActividadFoto.AutoSize = true;
            this.lblIdActividadFoto.Location = new System.Drawing.Point(23, 338);
            this.lblIdActividadFoto.Name = "lblIdActividadFoto";
            this.lblIdActividadFoto.Size = new System.Drawing.Size(64, 13);
            this.lblIdActividadFoto.TabIndex = 50;
            this.lblIdActividadFoto.Text = "idActividad";
            // 
            // btnGuardarImagen
            // 
            this.btnGuardarImagen.Location = new System.Drawing.Point(240, 356);
            this.btnGuardarImagen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarImagen.Name = "btnGuardarImagen";
            this.btnGuardarImagen.Size = new System.Drawing.Size(117, 40);
            this.btnGuardarImagen.TabIndex = 49;
            this.btnGuardarImagen.Text = "Guardar Imagen";
            this.btnGuardarImagen.UseVisualStyleBackColor = true;
            this.btnGuardarImagen.Click += new System.EventHandler(this.btnGuardarImagen_Click);
            // 
            // btnCerrarImagen
            // 
            this.btnCerrarImagen.Location = new System.Drawing.Point(363, 356);
            this.btnCerrarImagen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarImagen.Name = "btnCerrarImagen";
            this.btnCerrarImagen.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarImagen.TabIndex = 48;
            this.btnCerrarImagen.Text = "Cerrar";
            this.btnCerrarImagen.UseVisualStyleBackColor = true;
            this.btnCerrarImagen.Click += new System.EventHandler(this.btnCerrarImagen_Click);
            // 
            // btnCapturarImagen
            // 
            this.btnCapturarImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCapturarImagen.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapturarImagen.ForeColor = System.Drawing.Color.Blue;
            this.btnCapturarImagen.Location = new System.Drawing.Point(26, 28);
            this.btnCapturarImagen.Name = "btnCapturarImagen";
            this.btnCapturarImagen.Size = new System.Drawing.Size(441, 301);
            this.btnCapturarImagen.TabIndex = 47;
            this.btnCapturarImagen.Text = "Capturar imagen";
            this.btnCapturarImagen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCapturarImagen.UseVisualStyleBackColor = true;
            this.btnCapturarImagen.Click += new System.EventHandler(this.btnCapturarImagen_Click);
            // 
            // gbComponentes
            // 
            this.gbComponentes.Controls.Add(this.lblIdActividadComponentes);
            this.gbComponentes.Controls.Add(this.btnImprimirComponentes);
            this.gbComponentes.Controls.Add(this.btnCerrarComponentes);
            this.gbComponentes.Controls.Add(this.btnQuitarComponente);
            this.gbComponentes.Controls.Add(this.btnAgregarComponente);
            this.gbComponentes.Controls.Add(this.txtCantidad);
            this.gbComponentes.Controls.Add(this.txtCodigo);
            this.gbComponentes.Controls.Add(this.label4);
            this.gbComponentes.Controls.Add(this.label2);
            this.gbComponentes.Controls.Add(this.lvComponentes);
            this.gbComponentes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbComponentes.Location = new System.Drawing.Point(0, 0);
            this.gbComponentes.Name = "gbComponentes";
            this.gbComponentes.Size = new System.Drawing.Size(589, 473);
            this.gbComponentes.TabIndex = 35;
            this.gbComponentes.TabStop = false;
            this.gbComponentes.Text = "Componentes";
            this.gbComponentes.Visible = false;
            // 
            // lblIdActividadComponentes
            // 
            this.lblIdActividadComponentes.AutoSize = true;
            this.lblIdActividadComponentes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdActividadComponentes.Location = new System.Drawing.Point(511, 16);
            this.lblIdActividadComponentes.Name = "lblIdActividadComponentes";
            this.lblIdActividadComponentes.Size = new System.Drawing.Size(64, 13);
            this.lblIdActividadComponentes.TabIndex = 35;
            this.lblIdActividadComponentes.Text = "IdActividad";
            // 
            // btnImprimirComponentes
            // 
            this.btnImprimirComponentes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirComponentes.Location = new System.Drawing.Point(346, 426);
            this.btnImprimirComponentes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImprimirComponentes.Name = "btnImprimirComponentes";
            this.btnImprimirComponentes.Size = new System.Drawing.Size(104, 40);
            this.btnImprimirComponentes.TabIndex = 34;
            this.btnImprimirComponentes.Text = "Imprimir";
            this.btnImprimirComponentes.UseVisualStyleBackColor = true;
            this.btnImprimirComponentes.Click += new System.EventHandler(this.btnImprimirComponentes_Click);
            // 
            // btnCerrarComponentes
            // 
            this.btnCerrarComponentes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarComponentes.Location = new System.Drawing.Point(456, 426);
            this.btnCerrarComponentes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarComponentes.Name = "btnCerrarComponentes";
            this.btnCerrarComponentes.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarComponentes.TabIndex = 33;
            this.btnCerrarComponentes.Text = "Cerrar";
            this.btnCerrarComponentes.UseVisualStyleBackColor = true;
            this.btnCerrarComponentes.Click += new System.EventHandler(this.btnCerrarComponentes_Click);
            // 
            // btnQuitarComponente
            // 
            this.btnQuitarComponente.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarComponente.Location = new System.Drawing.Point(485, 53);
            this.btnQuitarComponente.Name = "btnQuitarComponente";
            this.btnQuitarComponente.Size = new System.Drawing.Size(75, 35);
            this.btnQuitarComponente.TabIndex = 15;
            this.btnQuitarComponente.Text = "Quitar";
            this.btnQuitarComponente.UseVisualStyleBackColor = true;
            this.btnQuitarComponente.Click += new System.EventHandler(this.btnQuitarComponente_Click);
            // 
            // btnAgregarComponente
            // 
            this.btnAgregarComponente.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarComponente.Location = new System.Drawing.Point(303, 52);
            this.btnAgregarComponente.Name = "btnAgregarComponente";
            this.btnAgregarComponente.Size = new System.Drawing.Size(75, 36);
            this.btnAgregarComponente.TabIndex = 14;
            this.btnAgregarComponente.Text = "Agregar";
            this.btnAgregarComponente.UseVisualStyleBackColor = true;
            this.btnAgregarComponente.Click += new System.EventHandler(this.btnAgregarComponente_Click);
            // 
            // txtCantidad
            // 
            this.txtCantidad.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.Location = new System.Drawing.Point(197, 68);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(100, 22);
            this.txtCantidad.TabIndex = 13;
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(26, 68);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(165, 22);
            this.txtCodigo.TabIndex = 12;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(203, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Cantidad";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(33, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Código";
            // 
            // lvComponentes
            // 
            this.lvComponentes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(245)))), ((int)(((byte)(243)))));
            this.lvComponentes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader1});
            this.lvComponentes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvComponentes.ForeColor = System.Drawing.Color.Gray;
            this.lvComponentes.FullRowSelect = true;
            this.lvComponentes.GridLines = true;
            this.lvComponentes.Location = new System.Drawing.Point(26, 94);
            this.lvComponentes.Name = "lvComponentes";
            this.lvComponentes.Size = new System.Drawing.Size(534, 325);
            this.lvComponentes.TabIndex = 9;
            this.lvComponentes.UseCompatibleStateImageBehavior = false;
            this.lvComponentes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Id";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Código";
            this.columnHeader4.Width = 86;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Descripción";
            this.columnHeader2.Width = 255;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Cantidad";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader1.Width = 88;
            // 
            // lblEstatusActividadFoto
            // 
            this.lblEstatusActividadFoto.AutoSize = true;
            this.lblEstatusActividadFoto.Location = new System.Drawing.Point(23, 356);
            this.lblEstatusActividadFoto.Name = "lblEstatusActividadFoto";
            this.lblEstatusActividadFoto.Size = new System.Drawing.Size(44, 13);
            this.lblEstatusActividadFoto.TabIndex = 51;
            this.lblEstatusActividadFoto.Text = "Estatus";
            // 
            // lblEstatusActividadNotas
            // 
            this.lblEstatusActividadNotas.AutoSize = true;
            this.lblEstatusActividadNotas.Location = new System.Drawing.Point(18, 275);
            this.lblEstatusActividadNotas.Name = "lblEstatusActividadNotas";
            this.lblEstatusActividadNotas.Size = new System.Drawing.Size(44, 13);
            this.lblEstatusActividadNotas.TabIndex = 52;
            this.lblEstatusActividadNotas.Text = "Estatus";
            // 
            // frmInspeccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 536);
            this.ControlBox = false;
            this.Controls.Add(this.gbNotas);
            this.Controls.Add(this.gbFoto);
            this.Controls.Add(this.gbComponentes);
            this.Controls.Add(this.gbInspeccion);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmInspeccion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inspección";
            this.Load += new System.EventHandler(this.frmInspeccion_Load);
            this.gbInspeccion.ResumeLayout(false);
            this.gbInspeccion.PerformLayout();
            this.gbNotas.ResumeLayout(false);
            this.gbNotas.PerformLayout();
            this.gbFoto.ResumeLayout(false);
            this.gbFoto.PerformLayout();
            this.gbComponentes.ResumeLayout(false);
            this.gbComponentes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbInspeccion;
        private System.Windows.Forms.Button btnCerrarInspeccion;
        private System.Windows.Forms.Label lblIdInspeccion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpDetalle;
        private System.Windows.Forms.GroupBox gbNotas;
        private System.Windows.Forms.Button btnGuardarNotas;
        private System.Windows.Forms.Button btnCerrarNotas;
        private System.Windows.Forms.Label lblIdActividadNotas;
        private System.Windows.Forms.TextBox txtNotas;
        private System.Windows.Forms.GroupBox gbFoto;
        private System.Windows.Forms.Button btnGuardarImagen;
        private System.Windows.Forms.Button btnCerrarImagen;
        private System.Windows.Forms.Button btnCapturarImagen;
        private System.Windows.Forms.Label lblIdActividadFoto;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.GroupBox gbComponentes;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lvComponentes;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnQuitarComponente;
        private System.Windows.Forms.Button btnAgregarComponente;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnImprimirComponentes;
        private System.Windows.Forms.Button btnCerrarComponentes;
        private System.Windows.Forms.Label lblIdActividadComponentes;
        private System.Windows.Forms.Label lblCodigoArt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblFechaAlta;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblEstatusActividadFoto;
        private System.Windows.Forms.Label lblEstatusActividadNotas;
    }
}

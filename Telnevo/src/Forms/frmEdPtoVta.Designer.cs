namespace Telnevo.Forms
{
    partial class frmEdPtoVta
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
            this.lblCorte = new System.Windows.Forms.Label();
            this.pnlVenta = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIdCliente = new System.Windows.Forms.TextBox();
            this.btnBuscarCliente = new System.Windows.Forms.Button();
            this.lblNombreCliente = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnBuscarArticulo = new System.Windows.Forms.Button();
            this.btnQuitar = new System.Windows.Forms.Button();
            this.grvDetalle = new DevExpress.XtraGrid.GridControl();
            this.gvDetalle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigoArt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidadDescuento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImporte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOferta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblComanda = new System.Windows.Forms.Label();
            this.cboComanda = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRecibido = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCambio = new System.Windows.Forms.Label();
            this.btnPagoRapido1 = new System.Windows.Forms.Button();
            this.btnPagoRapido2 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblImpuestos = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnCobrar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.pnlVenta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(500, 26);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Punto de venta";
            // 
            // lblCorte
            // 
            this.lblCorte.ForeColor = System.Drawing.Color.Gray;
            this.lblCorte.Location = new System.Drawing.Point(520, 14);
            this.lblCorte.Name = "lblCorte";
            this.lblCorte.Size = new System.Drawing.Size(288, 18);
            this.lblCorte.TabIndex = 1;
            this.lblCorte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlVenta
            // 
            this.pnlVenta.Controls.Add(this.label1);
            this.pnlVenta.Controls.Add(this.txtIdCliente);
            this.pnlVenta.Controls.Add(this.btnBuscarCliente);
            this.pnlVenta.Controls.Add(this.lblNombreCliente);
            this.pnlVenta.Controls.Add(this.label2);
            this.pnlVenta.Controls.Add(this.txtCantidad);
            this.pnlVenta.Controls.Add(this.lblCodigo);
            this.pnlVenta.Controls.Add(this.txtCodigo);
            this.pnlVenta.Controls.Add(this.btnBuscarArticulo);
            this.pnlVenta.Controls.Add(this.btnQuitar);
            this.pnlVenta.Controls.Add(this.grvDetalle);
            this.pnlVenta.Controls.Add(this.lblComanda);
            this.pnlVenta.Controls.Add(this.cboComanda);
            this.pnlVenta.Controls.Add(this.label3);
            this.pnlVenta.Controls.Add(this.cboFormaPago);
            this.pnlVenta.Controls.Add(this.label4);
            this.pnlVenta.Controls.Add(this.txtRecibido);
            this.pnlVenta.Controls.Add(this.label5);
            this.pnlVenta.Controls.Add(this.lblCambio);
            this.pnlVenta.Controls.Add(this.btnPagoRapido1);
            this.pnlVenta.Controls.Add(this.btnPagoRapido2);
            this.pnlVenta.Controls.Add(this.label6);
            this.pnlVenta.Controls.Add(this.lblSubtotal);
            this.pnlVenta.Controls.Add(this.label7);
            this.pnlVenta.Controls.Add(this.lblImpuestos);
            this.pnlVenta.Controls.Add(this.label8);
            this.pnlVenta.Controls.Add(this.lblTotal);
            this.pnlVenta.Controls.Add(this.btnCobrar);
            this.pnlVenta.Controls.Add(this.btnCancelar);
            this.pnlVenta.Location = new System.Drawing.Point(12, 40);
            this.pnlVenta.Name = "pnlVenta";
            this.pnlVenta.Size = new System.Drawing.Size(796, 444);
            this.pnlVenta.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cliente";
            // 
            // txtIdCliente
            // 
            this.txtIdCliente.Location = new System.Drawing.Point(64, 0);
            this.txtIdCliente.Name = "txtIdCliente";
            this.txtIdCliente.Size = new System.Drawing.Size(70, 21);
            this.txtIdCliente.TabIndex = 1;
            this.txtIdCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdCliente_KeyDown);
            // 
            // btnBuscarCliente
            // 
            this.btnBuscarCliente.BackColor = System.Drawing.Color.BurlyWood;
            this.btnBuscarCliente.FlatAppearance.BorderSize = 0;
            this.btnBuscarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarCliente.Location = new System.Drawing.Point(138, 0);
            this.btnBuscarCliente.Name = "btnBuscarCliente";
            this.btnBuscarCliente.Size = new System.Drawing.Size(30, 21);
            this.btnBuscarCliente.TabIndex = 2;
            this.btnBuscarCliente.Text = "...";
            this.btnBuscarCliente.UseVisualStyleBackColor = false;
            this.btnBuscarCliente.Click += new System.EventHandler(this.btnBuscarCliente_Click);
            // 
            // lblNombreCliente
            // 
            this.lblNombreCliente.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblNombreCliente.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.lblNombreCliente.Location = new System.Drawing.Point(176, 2);
            this.lblNombreCliente.Name = "lblNombreCliente";
            this.lblNombreCliente.Size = new System.Drawing.Size(620, 18);
            this.lblNombreCliente.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(0, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Cantidad";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(64, 32);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(60, 21);
            this.txtCantidad.TabIndex = 5;
            this.txtCantidad.Text = "1";
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCodigo
            // 
            this.lblCodigo.ForeColor = System.Drawing.Color.Gray;
            this.lblCodigo.Location = new System.Drawing.Point(134, 35);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(110, 18);
            this.lblCodigo.TabIndex = 6;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtCodigo.Location = new System.Drawing.Point(248, 31);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(240, 23);
            this.txtCodigo.TabIndex = 7;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // btnBuscarArticulo
            // 
            this.btnBuscarArticulo.BackColor = System.Drawing.Color.BurlyWood;
            this.btnBuscarArticulo.FlatAppearance.BorderSize = 0;
            this.btnBuscarArticulo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarArticulo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnBuscarArticulo.Location = new System.Drawing.Point(496, 28);
            this.btnBuscarArticulo.Name = "btnBuscarArticulo";
            this.btnBuscarArticulo.Size = new System.Drawing.Size(96, 28);
            this.btnBuscarArticulo.TabIndex = 8;
            this.btnBuscarArticulo.Text = "Buscar";
            this.btnBuscarArticulo.UseVisualStyleBackColor = false;
            this.btnBuscarArticulo.Click += new System.EventHandler(this.btnBuscarArticulo_Click);
            // 
            // btnQuitar
            // 
            this.btnQuitar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnQuitar.FlatAppearance.BorderSize = 0;
            this.btnQuitar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuitar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnQuitar.Location = new System.Drawing.Point(596, 28);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Size = new System.Drawing.Size(96, 28);
            this.btnQuitar.TabIndex = 9;
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.UseVisualStyleBackColor = false;
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            // 
            // grvDetalle
            // 
            this.grvDetalle.Location = new System.Drawing.Point(0, 64);
            this.grvDetalle.MainView = this.gvDetalle;
            this.grvDetalle.Name = "grvDetalle";
            this.grvDetalle.Size = new System.Drawing.Size(796, 250);
            this.grvDetalle.TabIndex = 10;
            this.grvDetalle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetalle});
            // 
            // gvDetalle
            // 
            this.gvDetalle.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigoArt,
            this.colDescripcion,
            this.colCantidad,
            this.colCantidadDescuento,
            this.colPrecio,
            this.colImporte,
            this.colOferta});
            this.gvDetalle.GridControl = this.grvDetalle;
            this.gvDetalle.Name = "gvDetalle";
            this.gvDetalle.OptionsBehavior.Editable = false;
            this.gvDetalle.OptionsView.ShowGroupPanel = false;
            // 
            // colCodigoArt
            // 
            this.colCodigoArt.Caption = "Código";
            this.colCodigoArt.FieldName = "codigoArt";
            this.colCodigoArt.Name = "colCodigoArt";
            this.colCodigoArt.Visible = true;
            this.colCodigoArt.VisibleIndex = 0;
            this.colCodigoArt.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 1;
            this.colDescripcion.Width = 270;
            // 
            // colCantidad
            // 
            this.colCantidad.Caption = "Cantidad";
            this.colCantidad.FieldName = "cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.Visible = true;
            this.colCantidad.VisibleIndex = 2;
            this.colCantidad.Width = 70;
            // 
            // colCantidadDescuento
            // 
            this.colCantidadDescuento.Caption = "Sin cargo";
            this.colCantidadDescuento.FieldName = "cantidadDescuento";
            this.colCantidadDescuento.Name = "colCantidadDescuento";
            this.colCantidadDescuento.Visible = true;
            this.colCantidadDescuento.VisibleIndex = 3;
            this.colCantidadDescuento.Width = 70;
            // 
            // colPrecio
            // 
            this.colPrecio.Caption = "Precio";
            this.colPrecio.FieldName = "precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.Visible = true;
            this.colPrecio.VisibleIndex = 4;
            this.colPrecio.Width = 80;
            // 
            // colImporte
            // 
            this.colImporte.Caption = "Importe";
            this.colImporte.FieldName = "importe";
            this.colImporte.Name = "colImporte";
            this.colImporte.Visible = true;
            this.colImporte.VisibleIndex = 5;
            this.colImporte.Width = 90;
            // 
            // colOferta
            // 
            this.colOferta.Caption = "Oferta";
            this.colOferta.FieldName = "oferta";
            this.colOferta.Name = "colOferta";
            this.colOferta.Visible = true;
            this.colOferta.VisibleIndex = 6;
            this.colOferta.Width = 100;
            // 
            // lblComanda
            // 
            this.lblComanda.ForeColor = System.Drawing.Color.Gray;
            this.lblComanda.Location = new System.Drawing.Point(0, 327);
            this.lblComanda.Name = "lblComanda";
            this.lblComanda.Size = new System.Drawing.Size(96, 18);
            this.lblComanda.TabIndex = 11;
            this.lblComanda.Text = "Mesa";
            // 
            // cboComanda
            // 
            this.cboComanda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComanda.Location = new System.Drawing.Point(100, 324);
            this.cboComanda.Name = "cboComanda";
            this.cboComanda.Size = new System.Drawing.Size(200, 21);
            this.cboComanda.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(0, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "Forma de pago";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.Location = new System.Drawing.Point(100, 352);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(200, 21);
            this.cboFormaPago.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(0, 383);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 18);
            this.label4.TabIndex = 15;
            this.label4.Text = "Recibido";
            // 
            // txtRecibido
            // 
            this.txtRecibido.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtRecibido.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtRecibido.ForeColor = System.Drawing.Color.Blue;
            this.txtRecibido.Location = new System.Drawing.Point(100, 380);
            this.txtRecibido.Name = "txtRecibido";
            this.txtRecibido.Size = new System.Drawing.Size(100, 23);
            this.txtRecibido.TabIndex = 16;
            this.txtRecibido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecibido.TextChanged += new System.EventHandler(this.txtRecibido_TextChanged);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(210, 383);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 18);
            this.label5.TabIndex = 17;
            this.label5.Text = "Cambio";
            // 
            // lblCambio
            // 
            this.lblCambio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCambio.Location = new System.Drawing.Point(260, 383);
            this.lblCambio.Name = "lblCambio";
            this.lblCambio.Size = new System.Drawing.Size(120, 18);
            this.lblCambio.TabIndex = 18;
            // 
            // btnPagoRapido1
            // 
            this.btnPagoRapido1.BackColor = System.Drawing.Color.BurlyWood;
            this.btnPagoRapido1.FlatAppearance.BorderSize = 0;
            this.btnPagoRapido1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagoRapido1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnPagoRapido1.Location = new System.Drawing.Point(0, 410);
            this.btnPagoRapido1.Name = "btnPagoRapido1";
            this.btnPagoRapido1.Size = new System.Drawing.Size(146, 32);
            this.btnPagoRapido1.TabIndex = 19;
            this.btnPagoRapido1.UseVisualStyleBackColor = false;
            this.btnPagoRapido1.Click += new System.EventHandler(this.btnPagoRapido1_Click);
            // 
            // btnPagoRapido2
            // 
            this.btnPagoRapido2.BackColor = System.Drawing.Color.BurlyWood;
            this.btnPagoRapido2.FlatAppearance.BorderSize = 0;
            this.btnPagoRapido2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagoRapido2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnPagoRapido2.Location = new System.Drawing.Point(154, 410);
            this.btnPagoRapido2.Name = "btnPagoRapido2";
            this.btnPagoRapido2.Size = new System.Drawing.Size(146, 32);
            this.btnPagoRapido2.TabIndex = 20;
            this.btnPagoRapido2.UseVisualStyleBackColor = false;
            this.btnPagoRapido2.Click += new System.EventHandler(this.btnPagoRapido2_Click);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(520, 327);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "Subtotal";
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Location = new System.Drawing.Point(620, 327);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(176, 18);
            this.lblSubtotal.TabIndex = 22;
            this.lblSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(520, 349);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 18);
            this.label7.TabIndex = 23;
            this.label7.Text = "Impuestos";
            // 
            // lblImpuestos
            // 
            this.lblImpuestos.Location = new System.Drawing.Point(620, 349);
            this.lblImpuestos.Name = "lblImpuestos";
            this.lblImpuestos.Size = new System.Drawing.Size(176, 18);
            this.lblImpuestos.TabIndex = 24;
            this.lblImpuestos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(520, 372);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 26);
            this.label8.TabIndex = 25;
            this.label8.Text = "Total";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.lblTotal.Location = new System.Drawing.Point(620, 370);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(176, 28);
            this.lblTotal.TabIndex = 26;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCobrar
            // 
            this.btnCobrar.BackColor = System.Drawing.Color.CadetBlue;
            this.btnCobrar.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnCobrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCobrar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCobrar.ForeColor = System.Drawing.Color.Gold;
            this.btnCobrar.Location = new System.Drawing.Point(620, 406);
            this.btnCobrar.Name = "btnCobrar";
            this.btnCobrar.Size = new System.Drawing.Size(176, 36);
            this.btnCobrar.TabIndex = 27;
            this.btnCobrar.Text = "Cobrar";
            this.btnCobrar.UseVisualStyleBackColor = false;
            this.btnCobrar.Click += new System.EventHandler(this.btnCobrar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancelar.Location = new System.Drawing.Point(520, 406);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(92, 36);
            this.btnCancelar.TabIndex = 28;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCerrar.ForeColor = System.Drawing.Color.Brown;
            this.btnCerrar.Location = new System.Drawing.Point(720, 492);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 32);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblBitacora.Location = new System.Drawing.Point(12, 490);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(700, 36);
            this.lblBitacora.TabIndex = 4;
            this.lblBitacora.Text = "Bitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEdPtoVta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 534);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.pnlVenta);
            this.Controls.Add(this.lblCorte);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEdPtoVta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Punto de venta";
            this.Load += new System.EventHandler(this.frmEdPtoVta_Load);
            this.pnlVenta.ResumeLayout(false);
            this.pnlVenta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetalle)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblCorte;
        private System.Windows.Forms.Panel pnlVenta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIdCliente;
        private System.Windows.Forms.Button btnBuscarCliente;
        private System.Windows.Forms.Label lblNombreCliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Button btnBuscarArticulo;
        private System.Windows.Forms.Button btnQuitar;
        private DevExpress.XtraGrid.GridControl grvDetalle;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetalle;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigoArt;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidad;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidadDescuento;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecio;
        private DevExpress.XtraGrid.Columns.GridColumn colImporte;
        private DevExpress.XtraGrid.Columns.GridColumn colOferta;
        private System.Windows.Forms.Label lblComanda;
        private System.Windows.Forms.ComboBox cboComanda;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRecibido;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCambio;
        private System.Windows.Forms.Button btnPagoRapido1;
        private System.Windows.Forms.Button btnPagoRapido2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblImpuestos;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnCobrar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblBitacora;
    }
}

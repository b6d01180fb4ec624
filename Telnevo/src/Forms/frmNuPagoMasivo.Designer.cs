namespace Telnevo.Forms
{
    partial class frmNuPagoMasivo
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvVentas = new System.Windows.Forms.ListView();
            this.id = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.idFactura = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.referencia = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.total = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pagado = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pendiente = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.monedaVenta = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.fechaReferencia = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.serieFactura = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnAgregarVenta = new System.Windows.Forms.Button();
            this.lblResultadosVentas = new System.Windows.Forms.Label();
            this.btnGuardarPago = new System.Windows.Forms.Button();
            this.btnCancelarEdicion = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalDocumentos = new System.Windows.Forms.Label();
            this.lblNombreCliente = new System.Windows.Forms.Label();
            this.btnReiniciar = new System.Windows.Forms.Button();
            this.lblRFCCliente = new System.Windows.Forms.Label();
            this.btnAgregarTodasVentas = new System.Windows.Forms.Button();
            this.lblCaja = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCorte = new System.Windows.Forms.Label();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPresupuesto = new System.Windows.Forms.TextBox();
            this.lvPagosATimbrar = new System.Windows.Forms.ListView();
            this.idPago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.seriePago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.numParcialidad = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.referenciaPago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.totalPago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.monedaPago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.formaPago = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tipoCambio = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.fReferencia = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.idVenta = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.fAlta = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.uAlta = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lugarExp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ctaOrigen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.rfcOrigen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.bancoOrigen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ctaDestino = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.rfcDestino = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.bancoDestino = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.rfcEmisor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.nombreEmisor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.regimenFiscal = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.horaExpedicion = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.idFacturaPago = new System.Windows.Forms.ColumnHeader();
            this.colSaldoAnteriorDocto = new System.Windows.Forms.ColumnHeader();
            this.colMonedaDocto = new System.Windows.Forms.ColumnHeader();
            this.colSerieFactura = new System.Windows.Forms.ColumnHeader();
            this.colNuevoSaldoDocto = new System.Windows.Forms.ColumnHeader();
            this.lblResultadosPagos = new System.Windows.Forms.Label();
            this.btnQuitarPago = new System.Windows.Forms.Button();
            this.txtMontoPago = new System.Windows.Forms.TextBox();
            this.btnEditarPago = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cboMonedaDocs = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTotalPendiente = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNuevoSaldo = new System.Windows.Forms.TextBox();
            this.lblDomicilioFiscalCliente = new System.Windows.Forms.Label();
            this.btnBuscarCliente = new System.Windows.Forms.Button();
            this.btnIdCliente = new System.Windows.Forms.Button();
            this.cboMonedaPago = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTipoCambio = new System.Windows.Forms.Label();
            this.colMontoADocto = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            //
            // lvVentas
            //
            this.lvVentas.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.lvVentas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.id,
            this.idFactura,
            this.referencia,
            this.total,
            this.pagado,
            this.pendiente,
            this.monedaVenta,
            this.fechaReferencia,
            this.serieFactura});
            this.lvVentas.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lvVentas.ForeColor = global::System.Drawing.Color.Blue;
            this.lvVentas.FullRowSelect = true;
            this.lvVentas.GridLines = true;
            this.lvVentas.HideSelection = false;
            this.lvVentas.Location = new global::System.Drawing.Point(14, 80);
            this.lvVentas.Name = "lvVentas";
            this.lvVentas.Size = new global::System.Drawing.Size(700, 125);
            this.lvVentas.Sorting = global::System.Windows.Forms.SortOrder.Ascending;
            this.lvVentas.TabIndex = 9;
            this.lvVentas.UseCompatibleStateImageBehavior = false;
            this.lvVentas.View = global::System.Windows.Forms.View.Details;
            this.lvVentas.DoubleClick += new global::System.EventHandler(this.lvVentas_DoubleClick);
            //
            // id
            //
            this.id.Text = "ID Venta";
            this.id.Width = 76;
            //
            // idFactura
            //
            this.idFactura.Text = "Id Factura";
            this.idFactura.Width = 75;
            //
            // referencia
            //
            this.referencia.Text = "Referencia";
            this.referencia.Width = 80;
            //
            // total
            //
            this.total.Text = "Total";
            this.total.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.total.Width = 90;
            //
            // pagado
            //
            this.pagado.Text = "Pagado";
            this.pagado.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.pagado.Width = 90;
            //
            // pendiente
            //
            this.pendiente.Text = "Pendiente";
            this.pendiente.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.pendiente.Width = 90;
            //
            // monedaVenta
            //
            this.monedaVenta.Text = "Moneda";
            this.monedaVenta.Width = 90;
            //
            // fechaReferencia
            //
            this.fechaReferencia.Text = "F. Referencia";
            this.fechaReferencia.Width = 121;
            //
            // serieFactura
            //
            this.serieFactura.Text = "Serie factura";
            //
            // btnAgregarVenta
            //
            this.btnAgregarVenta.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnAgregarVenta.ForeColor = global::System.Drawing.Color.Blue;
            this.btnAgregarVenta.Location = new global::System.Drawing.Point(593, 221);
            this.btnAgregarVenta.Name = "btnAgregarVenta";
            this.btnAgregarVenta.Size = new global::System.Drawing.Size(122, 37);
            this.btnAgregarVenta.TabIndex = 10;
            this.btnAgregarVenta.Text = "Agregar Pago";
            this.btnAgregarVenta.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAgregarVenta.UseVisualStyleBackColor = true;
            this.btnAgregarVenta.Click += new global::System.EventHandler(this.btnAgregarVenta_Click);
            //
            // lblResultadosVentas
            //
            this.lblResultadosVentas.AutoSize = true;
            this.lblResultadosVentas.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblResultadosVentas.ForeColor = global::System.Drawing.Color.FromArgb(162, 168, 253);
            this.lblResultadosVentas.Location = new global::System.Drawing.Point(26, 62);
            this.lblResultadosVentas.Name = "lblResultadosVentas";
            this.lblResultadosVentas.Size = new global::System.Drawing.Size(108, 13);
            this.lblResultadosVentas.TabIndex = 12;
            this.lblResultadosVentas.Text = "Lista de vtas a pagar";
            //
            // btnGuardarPago
            //
            this.btnGuardarPago.BackColor = global::System.Drawing.Color.White;
            this.btnGuardarPago.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnGuardarPago.ForeColor = global::System.Drawing.Color.Blue;
            this.btnGuardarPago.Location = new global::System.Drawing.Point(432, 466);
            this.btnGuardarPago.Name = "btnGuardarPago";
            this.btnGuardarPago.Size = new global::System.Drawing.Size(163, 50);
            this.btnGuardarPago.TabIndex = 14;
            this.btnGuardarPago.Text = "Guardar Pago";
            this.btnGuardarPago.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGuardarPago.UseVisualStyleBackColor = false;
            this.btnGuardarPago.Click += new global::System.EventHandler(this.btnGuardarPago_Click);
            //
            // btnCancelarEdicion
            //
            this.btnCancelarEdicion.BackColor = global::System.Drawing.Color.White;
            this.btnCancelarEdicion.FlatAppearance.BorderSize = 0;
            this.btnCancelarEdicion.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelarEdicion.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancelarEdicion.ForeColor = global::System.Drawing.Color.Maroon;
            this.btnCancelarEdicion.Location = new global::System.Drawing.Point(601, 466);
            this.btnCancelarEdicion.Name = "btnCancelarEdicion";
            this.btnCancelarEdicion.Size = new global::System.Drawing.Size(114, 50);
            this.btnCancelarEdicion.TabIndex = 15;
            this.btnCancelarEdicion.Text = "Cancelar edición";
            this.btnCancelarEdicion.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelarEdicion.UseVisualStyleBackColor = false;
            this.btnCancelarEdicion.Click += new global::System.EventHandler(this.btnCancelarEdicion_Click);
            //
            // label2
            //
            this.label2.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = global::System.Drawing.Color.Blue;
            this.label2.Location = new global::System.Drawing.Point(12, 209);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(87, 15);
            this.label2.TabIndex = 17;
            this.label2.Text = "Total documentos";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // lblTotalDocumentos
            //
            this.lblTotalDocumentos.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.lblTotalDocumentos.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalDocumentos.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblTotalDocumentos.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblTotalDocumentos.Location = new global::System.Drawing.Point(14, 226);
            this.lblTotalDocumentos.Name = "lblTotalDocumentos";
            this.lblTotalDocumentos.Size = new global::System.Drawing.Size(101, 20);
            this.lblTotalDocumentos.TabIndex = 19;
            this.lblTotalDocumentos.Text = "$ 000,000,000";
            this.lblTotalDocumentos.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // lblNombreCliente
            //
            this.lblNombreCliente.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.lblNombreCliente.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblNombreCliente.ForeColor = global::System.Drawing.Color.Purple;
            this.lblNombreCliente.Location = new global::System.Drawing.Point(11, 35);
            this.lblNombreCliente.Name = "lblNombreCliente";
            this.lblNombreCliente.Size = new global::System.Drawing.Size(161, 13);
            this.lblNombreCliente.TabIndex = 25;
            this.lblNombreCliente.Text = "Nombre Cliente";
            //
            // btnReiniciar
            //
            this.btnReiniciar.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnReiniciar.ForeColor = global::System.Drawing.Color.Blue;
            this.btnReiniciar.Location = new global::System.Drawing.Point(625, 20);
            this.btnReiniciar.Name = "btnReiniciar";
            this.btnReiniciar.Size = new global::System.Drawing.Size(90, 31);
            this.btnReiniciar.TabIndex = 28;
            this.btnReiniciar.Text = "Consultar";
            this.btnReiniciar.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnReiniciar.UseVisualStyleBackColor = true;
            this.btnReiniciar.Click += new global::System.EventHandler(this.btnReiniciar_Click);
            //
            // lblRFCCliente
            //
            this.lblRFCCliente.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.lblRFCCliente.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblRFCCliente.ForeColor = global::System.Drawing.Color.Purple;
            this.lblRFCCliente.Location = new global::System.Drawing.Point(97, 12);
            this.lblRFCCliente.Name = "lblRFCCliente";
            this.lblRFCCliente.Size = new global::System.Drawing.Size(112, 13);
            this.lblRFCCliente.TabIndex = 29;
            this.lblRFCCliente.Text = "RFC";
            //
            // btnAgregarTodasVentas
            //
            this.btnAgregarTodasVentas.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnAgregarTodasVentas.ForeColor = global::System.Drawing.Color.Blue;
            this.btnAgregarTodasVentas.Location = new global::System.Drawing.Point(513, 221);
            this.btnAgregarTodasVentas.Name = "btnAgregarTodasVentas";
            this.btnAgregarTodasVentas.Size = new global::System.Drawing.Size(43, 37);
            this.btnAgregarTodasVentas.TabIndex = 33;
            this.btnAgregarTodasVentas.UseVisualStyleBackColor = true;
            this.btnAgregarTodasVentas.Click += new global::System.EventHandler(this.btnAgregarTodasVentas_Click);
            //
            // lblCaja
            //
            this.lblCaja.AutoSize = true;
            this.lblCaja.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblCaja.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblCaja.ForeColor = global::System.Drawing.Color.Gray;
            this.lblCaja.Location = new global::System.Drawing.Point(355, 9);
            this.lblCaja.Name = "lblCaja";
            this.lblCaja.Size = new global::System.Drawing.Size(13, 13);
            this.lblCaja.TabIndex = 34;
            this.lblCaja.Text = "x";
            this.lblCaja.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.label3.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = global::System.Drawing.Color.Gray;
            this.label3.Location = new global::System.Drawing.Point(320, 9);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(29, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Caja";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.label9.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label9.ForeColor = global::System.Drawing.Color.Gray;
            this.label9.Location = new global::System.Drawing.Point(314, 29);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(34, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Corte";
            this.label9.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // lblCorte
            //
            this.lblCorte.AutoSize = true;
            this.lblCorte.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblCorte.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblCorte.ForeColor = global::System.Drawing.Color.Gray;
            this.lblCorte.Location = new global::System.Drawing.Point(355, 29);
            this.lblCorte.Name = "lblCorte";
            this.lblCorte.Size = new global::System.Drawing.Size(13, 13);
            this.lblCorte.TabIndex = 36;
            this.lblCorte.Text = "x";
            this.lblCorte.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // lblBitacora
            //
            this.lblBitacora.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblBitacora.ForeColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.lblBitacora.Location = new global::System.Drawing.Point(12, 519);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new global::System.Drawing.Size(703, 26);
            this.lblBitacora.TabIndex = 38;
            this.lblBitacora.Text = "\"Porque donde esté vuestro tesoro, allí estará también vuestro corazón.\" Mateo 6:" +
    "21";
            this.lblBitacora.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.lblBitacora.Click += new global::System.EventHandler(this.lblBitacora_Click);
            //
            // btnBitacora
            //
            this.btnBitacora.FlatAppearance.BorderSize = 0;
            this.btnBitacora.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnBitacora.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnBitacora.ForeColor = global::System.Drawing.Color.Gray;
            this.btnBitacora.Location = new global::System.Drawing.Point(29, 468);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new global::System.Drawing.Size(75, 22);
            this.btnBitacora.TabIndex = 39;
            this.btnBitacora.Text = "Bitacora";
            this.btnBitacora.UseVisualStyleBackColor = true;
            this.btnBitacora.Click += new global::System.EventHandler(this.btnBitacora_Click);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label11.ForeColor = global::System.Drawing.Color.Navy;
            this.label11.Location = new global::System.Drawing.Point(389, 211);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(55, 11);
            this.label11.TabIndex = 41;
            this.label11.Text = "Presupuesto";
            //
            // txtPresupuesto
            //
            this.txtPresupuesto.BackColor = global::System.Drawing.Color.White;
            this.txtPresupuesto.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtPresupuesto.ForeColor = global::System.Drawing.Color.Navy;
            this.txtPresupuesto.Location = new global::System.Drawing.Point(383, 226);
            this.txtPresupuesto.Name = "txtPresupuesto";
            this.txtPresupuesto.Size = new global::System.Drawing.Size(124, 30);
            this.txtPresupuesto.TabIndex = 40;
            this.txtPresupuesto.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lvPagosATimbrar
            //
            this.lvPagosATimbrar.BackColor = global::System.Drawing.Color.White;
            this.lvPagosATimbrar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idPago,
            this.seriePago,
            this.numParcialidad,
            this.referenciaPago,
            this.totalPago,
            this.monedaPago,
            this.formaPago,
            this.tipoCambio,
            this.fReferencia,
            this.idVenta,
            this.fAlta,
            this.uAlta,
            this.lugarExp,
            this.ctaOrigen,
            this.rfcOrigen,
            this.bancoOrigen,
            this.ctaDestino,
            this.rfcDestino,
            this.bancoDestino,
            this.rfcEmisor,
            this.nombreEmisor,
            this.regimenFiscal,
            this.horaExpedicion,
            this.idFacturaPago,
            this.colSaldoAnteriorDocto,
            this.colMonedaDocto,
            this.colSerieFactura,
            this.colNuevoSaldoDocto,
            this.colMontoADocto});
            this.lvPagosATimbrar.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lvPagosATimbrar.ForeColor = global::System.Drawing.Color.Navy;
            this.lvPagosATimbrar.FullRowSelect = true;
            this.lvPagosATimbrar.GridLines = true;
            this.lvPagosATimbrar.HideSelection = false;
            this.lvPagosATimbrar.Location = new global::System.Drawing.Point(29, 285);
            this.lvPagosATimbrar.Name = "lvPagosATimbrar";
            this.lvPagosATimbrar.Size = new global::System.Drawing.Size(686, 122);
            this.lvPagosATimbrar.TabIndex = 46;
            this.lvPagosATimbrar.UseCompatibleStateImageBehavior = false;
            this.lvPagosATimbrar.View = global::System.Windows.Forms.View.Details;
            this.lvPagosATimbrar.DoubleClick += new global::System.EventHandler(this.lvPagosATimbrar_DoubleClick);
            //
            // idPago
            //
            this.idPago.Text = "Id Pago";
            this.idPago.Width = 15;
            //
            // seriePago
            //
            this.seriePago.DisplayIndex = 2;
            this.seriePago.Text = "Serie pago";
            this.seriePago.Width = 56;
            //
            // numParcialidad
            //
            this.numParcialidad.DisplayIndex = 3;
            this.numParcialidad.Text = "Parcialidad";
            //
            // referenciaPago
            //
            this.referenciaPago.DisplayIndex = 4;
            this.referenciaPago.Text = "Referencia";
            this.referenciaPago.Width = 90;
            //
            // totalPago
            //
            this.totalPago.DisplayIndex = 5;
            this.totalPago.Text = "Total";
            this.totalPago.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.totalPago.Width = 90;
            //
            // monedaPago
            //
            this.monedaPago.DisplayIndex = 6;
            this.monedaPago.Text = "Moneda";
            //
            // formaPago
            //
            this.formaPago.DisplayIndex = 7;
            this.formaPago.Text = "Forma de pago";
            this.formaPago.Width = 90;
            //
            // tipoCambio
            //
            this.tipoCambio.DisplayIndex = 8;
            this.tipoCambio.Text = "Tipo de cambio";
            this.tipoCambio.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.tipoCambio.Width = 112;
            //
            // fReferencia
            //
            this.fReferencia.DisplayIndex = 9;
            this.fReferencia.Text = "F. Referencia";
            this.fReferencia.Width = 121;
            //
            // idVenta
            //
            this.idVenta.DisplayIndex = 10;
            this.idVenta.Text = "Id Venta";
            //
            // fAlta
            //
            this.fAlta.DisplayIndex = 11;
            this.fAlta.Text = "Fecha Alta";
            this.fAlta.Width = 80;
            //
            // uAlta
            //
            this.uAlta.DisplayIndex = 12;
            this.uAlta.Text = "Usuario Alta";
            this.uAlta.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.uAlta.Width = 90;
            //
            // lugarExp
            //
            this.lugarExp.DisplayIndex = 13;
            this.lugarExp.Text = "Lugar Expedición";
            //
            // ctaOrigen
            //
            this.ctaOrigen.DisplayIndex = 14;
            this.ctaOrigen.Text = "Cuenta Origen";
            //
            // rfcOrigen
            //
            this.rfcOrigen.DisplayIndex = 15;
            this.rfcOrigen.Text = "RFC Banco Origen";
            //
            // bancoOrigen
            //
            this.bancoOrigen.DisplayIndex = 16;
            this.bancoOrigen.Text = "Banco Origen";
            //
            // ctaDestino
            //
            this.ctaDestino.DisplayIndex = 17;
            this.ctaDestino.Text = "Cuenta Destino";
            //
            // rfcDestino
            //
            this.rfcDestino.DisplayIndex = 18;
            this.rfcDestino.Text = "RFC Banco Destino";
            //
            // bancoDestino
            //
            this.bancoDestino.DisplayIndex = 19;
            this.bancoDestino.Text = "Banco Destino";
            //
            // rfcEmisor
            //
            this.rfcEmisor.DisplayIndex = 20;
            this.rfcEmisor.Text = "RFC Emisor";
            //
            // nombreEmisor
            //
            this.nombreEmisor.DisplayIndex = 21;
            this.nombreEmisor.Text = "Nombre Emisor";
            //
            // regimenFiscal
            //
            this.regimenFiscal.DisplayIndex = 22;
            this.regimenFiscal.Text = "Regimen Fiscal";
            //
            // horaExpedicion
            //
            this.horaExpedicion.DisplayIndex = 23;
            this.horaExpedicion.Text = "Hora Expedición";
            //
            // idFacturaPago
            //
            this.idFacturaPago.DisplayIndex = 1;
            this.idFacturaPago.Text = "Id Factura";
            //
            // colSaldoAnteriorDocto
            //
            this.colSaldoAnteriorDocto.Text = "Saldo anterior Docto";
            this.colSaldoAnteriorDocto.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // colMonedaDocto
            //
            this.colMonedaDocto.Text = "Moneda Docto";
            //
            // colSerieFactura
            //
            this.colSerieFactura.Text = "Serie Factura";
            //
            // colNuevoSaldoDocto
            //
            this.colNuevoSaldoDocto.Text = "Nuevo saldo Docto";
            this.colNuevoSaldoDocto.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblResultadosPagos
            //
            this.lblResultadosPagos.AutoSize = true;
            this.lblResultadosPagos.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.lblResultadosPagos.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblResultadosPagos.ForeColor = global::System.Drawing.Color.FromArgb(162, 168, 253);
            this.lblResultadosPagos.Location = new global::System.Drawing.Point(35, 269);
            this.lblResultadosPagos.Name = "lblResultadosPagos";
            this.lblResultadosPagos.Size = new global::System.Drawing.Size(76, 13);
            this.lblResultadosPagos.TabIndex = 47;
            this.lblResultadosPagos.Text = "Lista de Pagos";
            //
            // btnQuitarPago
            //
            this.btnQuitarPago.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.btnQuitarPago.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnQuitarPago.ForeColor = global::System.Drawing.Color.Maroon;
            this.btnQuitarPago.Location = new global::System.Drawing.Point(640, 412);
            this.btnQuitarPago.Name = "btnQuitarPago";
            this.btnQuitarPago.Size = new global::System.Drawing.Size(75, 41);
            this.btnQuitarPago.TabIndex = 42;
            this.btnQuitarPago.Text = "Quitar Pago";
            this.btnQuitarPago.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnQuitarPago.UseVisualStyleBackColor = false;
            this.btnQuitarPago.Click += new global::System.EventHandler(this.btnQuitarPago_Click);
            //
            // txtMontoPago
            //
            this.txtMontoPago.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.txtMontoPago.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtMontoPago.ForeColor = global::System.Drawing.Color.Navy;
            this.txtMontoPago.Location = new global::System.Drawing.Point(170, 427);
            this.txtMontoPago.Name = "txtMontoPago";
            this.txtMontoPago.ReadOnly = true;
            this.txtMontoPago.Size = new global::System.Drawing.Size(135, 30);
            this.txtMontoPago.TabIndex = 43;
            this.txtMontoPago.Text = "0";
            this.txtMontoPago.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // btnEditarPago
            //
            this.btnEditarPago.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.btnEditarPago.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnEditarPago.ForeColor = global::System.Drawing.Color.Navy;
            this.btnEditarPago.Location = new global::System.Drawing.Point(563, 412);
            this.btnEditarPago.Name = "btnEditarPago";
            this.btnEditarPago.Size = new global::System.Drawing.Size(75, 41);
            this.btnEditarPago.TabIndex = 44;
            this.btnEditarPago.Text = "Editar Pago";
            this.btnEditarPago.TextImageRelation = global::System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEditarPago.UseVisualStyleBackColor = false;
            this.btnEditarPago.Click += new global::System.EventHandler(this.btnEditarPago_Click);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.label4.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label4.ForeColor = global::System.Drawing.Color.Navy;
            this.label4.Location = new global::System.Drawing.Point(180, 413);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(40, 11);
            this.label4.TabIndex = 45;
            this.label4.Text = "Su Pago";
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.pictureBox1.Location = new global::System.Drawing.Point(-2, 265);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(759, 198);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            //
            // pictureBox2
            //
            this.pictureBox2.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.pictureBox2.Location = new global::System.Drawing.Point(-2, -1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new global::System.Drawing.Size(305, 59);
            this.pictureBox2.TabIndex = 49;
            this.pictureBox2.TabStop = false;
            //
            // pictureBox3
            //
            this.pictureBox3.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.pictureBox3.Location = new global::System.Drawing.Point(303, -1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new global::System.Drawing.Size(91, 59);
            this.pictureBox3.TabIndex = 50;
            this.pictureBox3.TabStop = false;
            //
            // cboMonedaDocs
            //
            this.cboMonedaDocs.BackColor = global::System.Drawing.Color.FromArgb(255, 224, 192);
            this.cboMonedaDocs.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonedaDocs.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.cboMonedaDocs.ForeColor = global::System.Drawing.Color.Blue;
            this.cboMonedaDocs.FormattingEnabled = true;
            this.cboMonedaDocs.Location = new global::System.Drawing.Point(498, 20);
            this.cboMonedaDocs.Name = "cboMonedaDocs";
            this.cboMonedaDocs.Size = new global::System.Drawing.Size(97, 31);
            this.cboMonedaDocs.TabIndex = 52;
            this.cboMonedaDocs.SelectedIndexChanged += new global::System.EventHandler(this.cboMoneda_SelectedIndexChanged);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.BackColor = global::System.Drawing.Color.White;
            this.label16.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label16.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
            this.label16.Location = new global::System.Drawing.Point(504, 5);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(86, 11);
            this.label16.TabIndex = 51;
            this.label16.Text = "Moneda documento";
            //
            // txtTotalPendiente
            //
            this.txtTotalPendiente.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.txtTotalPendiente.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtTotalPendiente.ForeColor = global::System.Drawing.Color.Navy;
            this.txtTotalPendiente.Location = new global::System.Drawing.Point(29, 427);
            this.txtTotalPendiente.Name = "txtTotalPendiente";
            this.txtTotalPendiente.ReadOnly = true;
            this.txtTotalPendiente.Size = new global::System.Drawing.Size(135, 30);
            this.txtTotalPendiente.TabIndex = 54;
            this.txtTotalPendiente.Text = "$ 000,000,000";
            this.txtTotalPendiente.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label5
            //
            this.label5.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.label5.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label5.ForeColor = global::System.Drawing.Color.Blue;
            this.label5.Location = new global::System.Drawing.Point(41, 412);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(71, 13);
            this.label5.TabIndex = 55;
            this.label5.Text = "Total Pendiente";
            this.label5.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // label8
            //
            this.label8.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.label8.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label8.ForeColor = global::System.Drawing.Color.Blue;
            this.label8.Location = new global::System.Drawing.Point(308, 412);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(74, 13);
            this.label8.TabIndex = 57;
            this.label8.Text = "Nuevo saldo";
            this.label8.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // txtNuevoSaldo
            //
            this.txtNuevoSaldo.BackColor = global::System.Drawing.Color.FromArgb(227, 242, 255);
            this.txtNuevoSaldo.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtNuevoSaldo.ForeColor = global::System.Drawing.Color.Navy;
            this.txtNuevoSaldo.Location = new global::System.Drawing.Point(309, 427);
            this.txtNuevoSaldo.Name = "txtNuevoSaldo";
            this.txtNuevoSaldo.ReadOnly = true;
            this.txtNuevoSaldo.Size = new global::System.Drawing.Size(135, 30);
            this.txtNuevoSaldo.TabIndex = 56;
            this.txtNuevoSaldo.Text = "0";
            this.txtNuevoSaldo.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblDomicilioFiscalCliente
            //
            this.lblDomicilioFiscalCliente.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.lblDomicilioFiscalCliente.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblDomicilioFiscalCliente.ForeColor = global::System.Drawing.Color.Purple;
            this.lblDomicilioFiscalCliente.Location = new global::System.Drawing.Point(149, -1);
            this.lblDomicilioFiscalCliente.Name = "lblDomicilioFiscalCliente";
            this.lblDomicilioFiscalCliente.Size = new global::System.Drawing.Size(48, 13);
            this.lblDomicilioFiscalCliente.TabIndex = 58;
            this.lblDomicilioFiscalCliente.Text = "00000";
            this.lblDomicilioFiscalCliente.Visible = false;
            //
            // btnBuscarCliente
            //
            this.btnBuscarCliente.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.btnBuscarCliente.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnBuscarCliente.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnBuscarCliente.ForeColor = global::System.Drawing.Color.Blue;
            this.btnBuscarCliente.Location = new global::System.Drawing.Point(254, 5);
            this.btnBuscarCliente.Name = "btnBuscarCliente";
            this.btnBuscarCliente.Size = new global::System.Drawing.Size(43, 37);
            this.btnBuscarCliente.TabIndex = 59;
            this.btnBuscarCliente.UseVisualStyleBackColor = false;
            this.btnBuscarCliente.Click += new global::System.EventHandler(this.btnBuscarCliente_Click);
            //
            // btnIdCliente
            //
            this.btnIdCliente.BackColor = global::System.Drawing.Color.FromArgb(211, 196, 249);
            this.btnIdCliente.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.btnIdCliente.ForeColor = global::System.Drawing.Color.Purple;
            this.btnIdCliente.Location = new global::System.Drawing.Point(12, 5);
            this.btnIdCliente.Name = "btnIdCliente";
            this.btnIdCliente.Size = new global::System.Drawing.Size(79, 27);
            this.btnIdCliente.TabIndex = 60;
            this.btnIdCliente.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIdCliente.UseVisualStyleBackColor = false;
            //
            // cboMonedaPago
            //
            this.cboMonedaPago.BackColor = global::System.Drawing.Color.FromArgb(255, 224, 192);
            this.cboMonedaPago.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonedaPago.Font = new global::System.Drawing.Font("Tahoma", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.cboMonedaPago.ForeColor = global::System.Drawing.Color.Blue;
            this.cboMonedaPago.FormattingEnabled = true;
            this.cboMonedaPago.Location = new global::System.Drawing.Point(232, 226);
            this.cboMonedaPago.Name = "cboMonedaPago";
            this.cboMonedaPago.Size = new global::System.Drawing.Size(97, 31);
            this.cboMonedaPago.TabIndex = 63;
            this.cboMonedaPago.SelectedIndexChanged += new global::System.EventHandler(this.cboMonedaPago_SelectedIndexChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = global::System.Drawing.Color.White;
            this.label1.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
            this.label1.Location = new global::System.Drawing.Point(238, 209);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(61, 11);
            this.label1.TabIndex = 62;
            this.label1.Text = "Moneda pago";
            //
            // label6
            //
            this.label6.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label6.ForeColor = global::System.Drawing.Color.Blue;
            this.label6.Location = new global::System.Drawing.Point(133, 209);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(71, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Tipo cambio";
            this.label6.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // lblTipoCambio
            //
            this.lblTipoCambio.Font = new global::System.Drawing.Font("Tahoma", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblTipoCambio.ForeColor = global::System.Drawing.Color.Blue;
            this.lblTipoCambio.Location = new global::System.Drawing.Point(138, 229);
            this.lblTipoCambio.Name = "lblTipoCambio";
            this.lblTipoCambio.Size = new global::System.Drawing.Size(71, 16);
            this.lblTipoCambio.TabIndex = 65;
            this.lblTipoCambio.Text = "0";
            this.lblTipoCambio.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            //
            // colMontoADocto
            //
            this.colMontoADocto.Text = "Monto a documento";
            this.colMontoADocto.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            //
            // frmNuPagoMasivo
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(730, 542);
            this.Controls.Add(this.lblTipoCambio);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboMonedaPago);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnIdCliente);
            this.Controls.Add(this.btnBuscarCliente);
            this.Controls.Add(this.lblDomicilioFiscalCliente);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtNuevoSaldo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTotalPendiente);
            this.Controls.Add(this.cboMonedaDocs);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lvPagosATimbrar);
            this.Controls.Add(this.lblResultadosPagos);
            this.Controls.Add(this.btnQuitarPago);
            this.Controls.Add(this.txtMontoPago);
            this.Controls.Add(this.btnEditarPago);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPresupuesto);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblCorte);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCaja);
            this.Controls.Add(this.btnAgregarTodasVentas);
            this.Controls.Add(this.lblRFCCliente);
            this.Controls.Add(this.btnReiniciar);
            this.Controls.Add(this.lblNombreCliente);
            this.Controls.Add(this.lblTotalDocumentos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancelarEdicion);
            this.Controls.Add(this.btnGuardarPago);
            this.Controls.Add(this.btnAgregarVenta);
            this.Controls.Add(this.lvVentas);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblResultadosVentas);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmNuPagoMasivo";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo Pago Masivo";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmNUPagoMasivo_FormClosing);
            this.Load += new global::System.EventHandler(this.frmNUPagoMasivo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ListView lvVentas;
        private System.Windows.Forms.ColumnHeader id;
        private System.Windows.Forms.ColumnHeader referencia;
        private System.Windows.Forms.ColumnHeader total;
        private System.Windows.Forms.ColumnHeader pagado;
        private System.Windows.Forms.ColumnHeader pendiente;
        private System.Windows.Forms.Button btnAgregarVenta;
        private System.Windows.Forms.ColumnHeader monedaVenta;
        private System.Windows.Forms.ColumnHeader fechaReferencia;
        private System.Windows.Forms.Label lblResultadosVentas;
        private System.Windows.Forms.Button btnGuardarPago;
        private System.Windows.Forms.Button btnCancelarEdicion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalDocumentos;
        private System.Windows.Forms.Label lblNombreCliente;
        private System.Windows.Forms.ColumnHeader idFactura;
        private System.Windows.Forms.Button btnReiniciar;
        private System.Windows.Forms.Label lblRFCCliente;
        private System.Windows.Forms.Button btnAgregarTodasVentas;
        private System.Windows.Forms.Label lblCaja;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblCorte;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Button btnBitacora;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPresupuesto;
        public System.Windows.Forms.ListView lvPagosATimbrar;
        private System.Windows.Forms.ColumnHeader idPago;
        private System.Windows.Forms.ColumnHeader seriePago;
        private System.Windows.Forms.ColumnHeader numParcialidad;
        private System.Windows.Forms.ColumnHeader referenciaPago;
        private System.Windows.Forms.ColumnHeader totalPago;
        private System.Windows.Forms.ColumnHeader monedaPago;
        private System.Windows.Forms.ColumnHeader formaPago;
        private System.Windows.Forms.ColumnHeader tipoCambio;
        private System.Windows.Forms.ColumnHeader fReferencia;
        private System.Windows.Forms.ColumnHeader idVenta;
        private System.Windows.Forms.ColumnHeader fAlta;
        private System.Windows.Forms.ColumnHeader uAlta;
        private System.Windows.Forms.ColumnHeader lugarExp;
        private System.Windows.Forms.ColumnHeader ctaOrigen;
        private System.Windows.Forms.ColumnHeader rfcOrigen;
        private System.Windows.Forms.ColumnHeader bancoOrigen;
        private System.Windows.Forms.ColumnHeader ctaDestino;
        private System.Windows.Forms.ColumnHeader rfcDestino;
        private System.Windows.Forms.ColumnHeader bancoDestino;
        private System.Windows.Forms.ColumnHeader rfcEmisor;
        private System.Windows.Forms.ColumnHeader nombreEmisor;
        private System.Windows.Forms.ColumnHeader regimenFiscal;
        private System.Windows.Forms.ColumnHeader horaExpedicion;
        private System.Windows.Forms.ColumnHeader idFacturaPago;
        private System.Windows.Forms.ColumnHeader colSaldoAnteriorDocto;
        private System.Windows.Forms.ColumnHeader colMonedaDocto;
        private System.Windows.Forms.Label lblResultadosPagos;
        private System.Windows.Forms.Button btnQuitarPago;
        private System.Windows.Forms.TextBox txtMontoPago;
        private System.Windows.Forms.Button btnEditarPago;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ComboBox cboMonedaDocs;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ColumnHeader serieFactura;
        private System.Windows.Forms.ColumnHeader colSerieFactura;
        private System.Windows.Forms.TextBox txtTotalPendiente;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNuevoSaldo;
        private System.Windows.Forms.ColumnHeader colNuevoSaldoDocto;
        private System.Windows.Forms.Label lblDomicilioFiscalCliente;
        private System.Windows.Forms.Button btnBuscarCliente;
        private System.Windows.Forms.Button btnIdCliente;
        private System.Windows.Forms.ComboBox cboMonedaPago;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTipoCambio;
        private System.Windows.Forms.ColumnHeader colMontoADocto;
    }
}

using Telnevo.Globales;
using Telnevo.Reportes;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Windows.Forms;
using System.Net;
using Newtonsoft.Json.Linq;
using Telnevo.Facturas;
using Telnevo.Utilerias;
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Articulos;
using Telnevo.Pagos;
using nsEnviar;

namespace Telnevo.Forms
{
	public partial class frmAuTimbrar : Form
	{		
		/// <summary>
		/// Request that drives the whole form. The caller must set operacion, serie, idDocto and
		/// usuario before the form loads, because frmTimbrar_Load branches on operacion and most
		/// queries and updates filter on serie and idDocto.
		/// </summary>
		public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();		
		/// <summary>
		/// PAC and certificate settings, loaded by Obtener_DatosPAC during Load. PAC selects the
		/// stamping path, versionCFDI selects the XML builder, and direccionPAC is used either as a
		/// URL or, through Convert.ToInt32, as a numeric argument to the web service proxies.
		/// </summary>
		mdlOpnFacturas opnFactura;
		/// <summary>
		/// CFDI 4.0 builder. Its cfdi object also receives the values parsed from the stamped XML,
		/// and GuardarXML_enTabla and GuardarXMLPago_enTabla then persist those values.
		/// </summary>
		clsCFD40 cfd40 = new clsCFD40();
		/// <summary>
		/// Invoked after payment stamping and on FormClosing when moduloOrigen is "AUPAGOS". If it
		/// has not been assigned, that call throws.
		/// </summary>
		public AddItemDelegateTimbrado AddItemCallback;
		/// <summary>
		/// Certificate number taken from the NoCertificado attribute of the stamped XML by the
		/// Leer* readers. It is written to certificadoCSD, so the reader has to run before the
		/// Guardar* method.
		/// </summary>
		string CertificadoCSD = "";
		/// <summary>
		/// Receiver RFC from the stamped XML, used only as the rr parameter of the invoice QR code.
		/// </summary>
		string rfcCliente = "";
		/// <summary>
		/// Total from the stamped XML, formatted with 10 integer digits and 6 decimals for the QR
		/// tt parameter. For example, Total "1160.5" becomes "0000001160.500000".
		/// </summary>
		string totalFactura = "0";
		/// <summary>
		/// Detail lines of the current document, refilled by ConsultarDetalleDocumento and passed
		/// to cfd40.CrearCFD together with rdDocumento.
		/// </summary>
		DataTable dtDetalle = new DataTable();
		/// <summary>
		/// Reader positioned on the first row of the current document. ConsultarDocumento returns
		/// right after Read, so later code can index columns such as uuid or xml directly. It stays
		/// null for operations that never call ConsultarDocumento, such as PETICIONCANCELAR and
		/// CONSULTA.
		/// </summary>
		DataTableReader rdDocumento;
		/// <summary>
		/// Path of the document's XML under the shared files folder. The CFD builders write it, the
		/// stamping calls read it, and the stamped response then overwrites it.
		/// </summary>
		string RutaArchivoXML = "";
		/// <summary>
		/// Gross total of the document. It is first summed from the detail lines, then replaced by
		/// the totalBruto column whenever that column can be read.
		/// </summary>
		decimal TBruto;
		/// <summary>
		/// VAT total copied from totalIVAACREDITABLE. It keeps its previous value when that column
		/// is missing or null.
		/// </summary>
		decimal totalIVA;
		

		public frmAuTimbrar()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Hides the four full-size panels. They overlap at the same location, so each branch hides
		/// them all before showing the one it needs.
		/// </summary>
		void ocultarPaneles()
		{
			pnlAcerca.Visible = false;
			pnlCancelar.Visible = false;
			pnlPeticionesCancelacion.Visible = false;
			pnlTimbrar.Visible = false;
		}
		/// <summary>
		/// Branches on laSolicitud.operacion to prepare exactly one workflow. Any failed lookup
		/// returns early, which skips the certificate expiry check and the resolution adjustment at
		/// the end.
		/// </summary>
		void frmTimbrar_Load(object sender, System.EventArgs e)
		{
			cargarToolTips();
			// The title shows the application version and the document key as serie followed by
			// idDocto.
			this.Text = "Timbrador v." + clsUtileriasApp.obtenerVersionApp + " Documento " + laSolicitud.serie + laSolicitud.idDocto;
			cargarIconos();			
			// Without PAC settings opnFactura could be unusable, so the load stops here and the
			// buttons stay as the designer left them.
			if (!Obtener_DatosPAC()) {
				clsGlobalesApp.Bitacora("No se pudo obtener datos de PAC.", true);
				return;
			}
			Globales.clsGlobalesApp.Bitacora("Version CFDI: " + opnFactura.versionCFDI);
			// Cancelling an invoice needs the originally stamped XML on disk, because the
			// cancellation service is sent that file.
			if (laSolicitud.operacion == "CANCELAR") {				
				if (!ConsultarDocumento("FACTURA")) {
					clsGlobalesApp.Bitacora("No se pudo consultar factura para cancelar.\r\n");					
					return;
				}
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\FACTURAS\\FACTURA_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				// Writes the xml column stored at stamping time back to the file that
				// cancel2018FactureHoy and obtenerEstatusCancelacion read.
				File.WriteAllText(RutaArchivoXML, rdDocumento["xml"].ToString());
				clsGlobalesApp.Bitacora("Ruta XML: " + RutaArchivoXML);
				txtUUID.Text = rdDocumento["uuid"].ToString();
				ocultarPaneles();
				pnlCancelar.Visible = true;
			}
			else if (laSolicitud.operacion == "CANCELARNOTA") {				
				if (!ConsultarDocumento("NOTACREDITO")) {
					clsGlobalesApp.Bitacora("No se pudo consultar Nota para cancelar.\r\n");					
					return;
				}
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\NOTASCREDITO\\NOTACREDITO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				File.WriteAllText(RutaArchivoXML, rdDocumento["xml"].ToString());
				clsGlobalesApp.Bitacora("Ruta XML: " + RutaArchivoXML);
				txtUUID.Text = rdDocumento["uuid"].ToString();
				ocultarPaneles();
				pnlCancelar.Visible = true;
			}
			else if (laSolicitud.operacion == "CANCELARPAGOVENTA" || laSolicitud.operacion == "CANCELARPAGOFACTURA") { 				
				// Payment lookups pass laSolicitud's serie and id explicitly. The one-argument
				// overload would take them from clsGlobales.Argumentos instead.
				if (!ConsultarDocumento("PAGOVENTA", laSolicitud.serie, laSolicitud.idDocto)) {
					clsGlobalesApp.Bitacora("No se pudo consultar pago para cancelar.\r\n");					
					return;
				}
				// Unlike the invoice and note branches, this one does not write the stored XML to
				// this path. The cancellation services read whatever file is already there.
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\PAGO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				txtUUID.Text = rdDocumento["uuid"].ToString();
				ocultarPaneles();
				pnlCancelar.Visible = true;
			}
			else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA" || laSolicitud.operacion == "CANCELARPAGOMASIVOFACTURA") {
				if (!ConsultarDocumento("PAGOMASIVO", laSolicitud.serie, laSolicitud.idDocto)) {
					clsGlobalesApp.Bitacora("No se pudo consultar pago masivo para cancelar.\r\n");
					return;
				}
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\PAGOMASIVO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				txtUUID.Text = rdDocumento["uuid"].ToString();
				ocultarPaneles();
				pnlCancelar.Visible = true;
			}
			else if (laSolicitud.operacion == "ACUSECANCELACION")
			{				
				// In the acuse operations the main button is relabelled and btnTimbrar_Click
				// performs the request. The cancel panel is not shown.
				if (!ConsultarDocumento("FACTURA")) {
					clsGlobalesApp.Bitacora("No se pudo consultar factura para acuse de cancelación.\r\n");					
					return;
				}
				btnTimbrar.Text = "Solicitar Acuse";
			}
			else if (laSolicitud.operacion == "ACUSECANCELACIONNOTA")
			{
				if (!ConsultarDocumento("NOTACREDITO"))
				{
					clsGlobalesApp.Bitacora("No se pudo consultar nota para acuse de cancelación.\r\n");					
					return;
				}
				btnTimbrar.Text = "Solicitar Acuse";
			}			
			else if (laSolicitud.operacion == "ACUSETIMBRADOFACTURA") {				
				if (!ConsultarDocumento("FACTURA")) {
					clsGlobalesApp.Bitacora("No se pudo consultar factura para acuse de timbrado.\r\n");					
					return;
				}
				btnTimbrar.Text = "Solicitar Acuse";
				// The acuse-of-stamping path verifies the UUID through kb200, which saves the
				// returned XML to this path.
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\FACTURAS\\FACTURA_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
			}
			else if (laSolicitud.operacion == "CONSULTA")
			{
				// CONSULTA only shows the stamp count. Returning here skips
				// validarFechaCertificado and clsResolucion.ajustarResolucion.
				btnTimbrar.Enabled = false;
				btnConsultarTimbres_Click(null, null);
				return;
			}
			else if (laSolicitud.operacion == "TIMBRARNOTA") {
				if (!ConsultarDocumento("NOTACREDITO")) {
					clsGlobalesApp.Bitacora("No se pudo consultar Nota para timbrar.\r\n");					
					return;
				}				
				btnTimbrar.Text = "Timbrar Nota";
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\NOTASCREDITO\\NOTACREDITO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
			}
			else if (laSolicitud.operacion == "TIMBRARFACTURA") {
				// Shown before the lookup, so the button stays visible even when the invoice
				// cannot be read.
				btnImpuestosLocales.Visible = true;
				if (!ConsultarDocumento("FACTURA")) {
					clsGlobalesApp.Bitacora("No se pudo consultar factura para timbrar.\r\n");					
					return;
				}				
				btnVerificarClaveProductoSAT.Visible = true;
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\FACTURAS\\FACTURA_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				// The catalog combos are refilled from the database, replacing the designer's
				// fixed lists. The stored formaPago is then assigned as text, so it shows even if
				// it does not match a catalog entry.
				cargarUsosCFDI();
				cargarFormasPago();
				cargarMetodosPago();
				cboFormaPago.Text = rdDocumento["formaPago"].ToString();
			}
			else if (laSolicitud.operacion == "TIMBRARPAGOFACTURA" || laSolicitud.operacion == "TIMBRARPAGOVENTA") {
				if (!ConsultarDocumento("PAGOVENTA", laSolicitud.serie, laSolicitud.idDocto)) {
					clsGlobalesApp.Bitacora("No se pudo consultar pago para timbrar.\r\n");					
					return;
				}								
				btnPago.Visible = true;
				btnTimbrar.Text = "Timbrar Pago";
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\PAGO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
			}
			else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA") {
				if (!ConsultarDocumento("PAGOMASIVO", laSolicitud.serie, laSolicitud.idDocto))
				{
					clsGlobalesApp.Bitacora("No se pudo consultar pago masivo para timbrar.\r\n");
					return;
				}				
				btnPago.Visible = true;
				btnTimbrar.Text = "Timbrar Pago Masivo";
				RutaArchivoXML = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\PAGOMASIVO_" + laSolicitud.serie + laSolicitud.idDocto + ".xml";
				// A bulk payment also loads its member rows into the shared
				// clsGlobales.dtPagoMasivo. A failure here stops the load after the document was
				// already read.
				Telnevo.Pagos.clsPago cPago = new Telnevo.Pagos.clsPago();
				if (!cPago.consultarPagoMasivo(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.dtPagoMasivo))
				{
					clsGlobalesApp.Bitacora(cPago.msgRespuesta);
					return;
				}
			}
			else if (laSolicitud.operacion == "PETICIONCANCELAR") {
				// Cancellation requests work on a UUID typed by the user, so no document is read
				// and rdDocumento stays unset.
				ocultarPaneles();
				pnlPeticionesCancelacion.Visible = true;
			}
			else {
				// Unknown operations are logged and the form stays open with only the default
				// panel.
				clsGlobalesApp.Bitacora("No existe procedimiento para este argumento:" + laSolicitud.operacion, true);
				return;
			}						
			// Runs for every operation that reached this point, after the document was read, so
			// each workflow warns about a soon-expiring CSD certificate.
			validarFechaCertificado();
			clsResolucion.ajustarResolucion(this);
		}

		/// <summary>
		/// Fills the CFDI use combo as "clave descripcion". Any exception is swallowed and leaves
		/// the combo empty.
		/// </summary>
		void cargarUsosCFDI()
		{
			cboUsoCFDI.Items.Clear();
			try
			{
				using (DataTableReader rdPago = new DataTableReader(new clsCliente().obtenerUsosCFDI()))
				{
					if (rdPago.HasRows)
					{
						while (rdPago.Read())
						{
							cboUsoCFDI.Items.Add(rdPago["clave"].ToString() + " " + rdPago["descripcion"].ToString());
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Fills the payment method combo from the catalog as "clave descripcion". On any error it
		/// ends up empty, because the list was cleared first.
		/// </summary>
		void cargarMetodosPago()
		{
			cboMetodoPago.Items.Clear();
			try
			{
				using (DataTableReader rdPago = new DataTableReader(new clsFormaPago().obtenerMetodosPago()))
				{
					if (rdPago.HasRows)
					{
						while (rdPago.Read())
						{
							cboMetodoPago.Items.Add(rdPago["clave"].ToString() + " " + rdPago["descripcion"].ToString());
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Replaces the designer's fixed payment form list with the formaPago column from the
		/// catalog.
		/// </summary>
		void cargarFormasPago()
		{
			cboFormaPago.Items.Clear();
			try
			{
				using (DataTableReader rdPago = new DataTableReader(new clsFormaPago().obtenerFormasPago(false)))
				{
					if (rdPago.HasRows)
					{
						while (rdPago.Read())
						{
							cboFormaPago.Items.Add(rdPago["formaPago"].ToString());
						}
					}
				}
			}
			catch { }
		}		

		/// <summary>
		/// Adds a balloon tooltip to the product key check button only. The ToolTip instance is not
		/// kept in a field.
		/// </summary>
		void cargarToolTips()
		{
			ToolTip tt = new ToolTip();
			tt.IsBalloon = true;
			tt.AutoPopDelay = 5000;
			tt.InitialDelay = 1000;
			tt.ReshowDelay = 500;
			tt.ShowAlways = true;
			tt.ToolTipTitle = "Validar claves de producto SAT";
			tt.UseAnimation = true;
			tt.UseFading = true;
			tt.SetToolTip(this.btnVerificarClaveProductoSAT, "Este proceso le arroja bitácora de validación de claves de producto SAT.");
		}
		/// <summary>
		/// Builds the provider contact text line by line. Each clsGlobales value is replaced by the
		/// given default through clsUtilerias.esNulo.
		/// </summary>
		void cargarInfoDistribuidor()
		{
			txtDistribuidor.Text = clsUtilerias.esNulo(Telnevo.Globales.clsGlobales.Current.d_Nombre, "Talroto");
			txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(Telnevo.Globales.clsGlobales.Current.d_Direccion, "");
			txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(Telnevo.Globales.clsGlobales.Current.d_Telefono, "Tel. (555) 000 00 00");
			txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(Telnevo.Globales.clsGlobales.Current.d_email, "email: soporte@privotia.example");
			txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(Telnevo.Globales.clsGlobales.Current.d_webpage, "Sitio web: www.privotia.example");
		}

		/// <summary>
		/// All icons load inside one try, so the first missing file leaves the remaining buttons
		/// without icons and logs a single error.
		/// </summary>
		void cargarIconos()
		{
			try {
				btnBitacora.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/escritorio.ico");
				btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/correo.ico");
				btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");
				btnTimbrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/rayo.ico");
				btnConsultarTimbres.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/buscar.ico");
				btnPago.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/dinero.ico");
				btnVerificarClaveProductoSAT.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/foco.ico");
				btnOpnFactura.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/herramienta.ico");
				btnOkAcerca.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/seleccionar.ico");
			} catch (Exception exIconos) {
				clsGlobalesApp.Bitacora("Al cargar Iconos, " + exIconos.Message, true);
			}
		}
		
		/// <summary>
		/// Uses clsGlobales.Argumentos[2] and [3] as serie and id, not laSolicitud. Both must be
		/// present, or the indexing throws before any query runs.
		/// </summary>
		public bool ConsultarDocumento(string Documento)
		{
			return ConsultarDocumento(Documento, clsGlobales.Argumentos[2], clsGlobales.Argumentos[3]);
		}

		/// <summary>
		/// Picks the table for the document type, loads the header into rdDocumento, then loads the
		/// detail. It returns true only when a header row exists and the detail step succeeds.
		/// </summary>
		public bool ConsultarDocumento(string Documento, string serie, string id)
		{
			string query;
			string idSql;
			// Quotes in the serie are doubled, for example "A'B" becomes "A''B". The id must parse
			// as a long, otherwise the method returns false before any query is built.
			string serieSql = sqlTexto(serie);
			try {
				idSql = sqlEntero(id);
			} catch {
				return false;
			}
			if (Documento == "FACTURA") {
				query = "select * from tblfacturas where id = " + idSql + " and serie like '" + serieSql + "'";
			}
			else if (Documento == "NOTACREDITO") {
				query = "select * from tblNotaSCredito where id = " + idSql + " and serie like '" + serieSql + "'";
			}
			else if (Documento == "VENTA") {
				// Sales and quotations match on id only and also compute totalPendiente as total
				// minus totalPagado.
				query = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + idSql;
			}
			else if (Documento == "COTIZACION") {
				query = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + idSql;
			}
			else if (Documento == "PAGOVENTA") {
				query = "select * from PAGOS_VENTAS where id = " + idSql + " and serie like '" + serieSql + "'";
			}
			else if (Documento == "PAGOFACTURA") {
				query = "select * from PAGOS_VENTAS where id = " + idSql + " and serie like '" + serieSql + "'";
			}
			else if (Documento == "PAGOMASIVO") {
				// A bulk payment matches on idPagoMasivo and can return several rows. Only the
				// first row is used.
				query = "select * from PAGOS_VENTAS where idPagoMasivo = " + idSql + " and serie like '" + serieSql + "'";
			}
			else {
				return false;
			}
			try {
				// Replaces any previous reader, so a later call, such as the one in
				// btnEnviar_Click, moves every rdDocumento use onto the newly read row.
				rdDocumento = new DataTableReader(clsConexion.GetData2(query));
				if (rdDocumento.HasRows) {
					// Returns on the first row, which leaves rdDocumento on that row for later
					// column reads.
					while (rdDocumento.Read()) {
						return ConsultarDetalleDocumento(Documento, serie, id);
					}
				}
			} catch {
			}
			return false;			
		}
		
		/// <summary>
		/// Loads detail lines into dtDetalle and recomputes TBruto and totalIVA. Payment types have
		/// no detail and return true without touching these fields.
		/// </summary>
		bool ConsultarDetalleDocumento(string Documento, string serieDocto, string idDocto)
		{
			try {
				string query = "";
				if (Documento == "COTIZACION") {
					query = "select * from detalleCOTIZACION where idCotizacion = " + sqlEntero(idDocto);
				} else if (Documento == "VENTA") {
					query = "select * from detallevtas where idventa = " + sqlEntero(idDocto);
				} else if (Documento == "NOTACREDITO") {
					query = "select * from tbldetalleNC where idNOTA = " + sqlEntero(idDocto);
				} else if (Documento == "FACTURA") {
					query = "select * from tbldetallefacturas where idfactura = " + sqlEntero(idDocto) + " and serieFactura like '" + sqlTexto(serieDocto) + "'";
				} else if (Documento == "PAGOVENTA") {
					return true;				
				} else if (Documento == "PAGOFACTURA") {
					return true;
				} else if (Documento == "PAGOMASIVO") {
					return true;
				} else {
					return false;
				}				
				// TBruto is reset so the sum does not carry over from an earlier document.
				TBruto = 0;
				// Clear removes the rows but keeps the columns from an earlier load. Load then
				// adds the new rows to the same table.
				dtDetalle.Clear();
				using (DataTableReader rd = new DataTableReader(clsConexion.GetData3(query))) {
					dtDetalle.Load(rd);
				}
				foreach (DataRow row in dtDetalle.Rows) {
					// Each line is rounded to 2 decimals before it is added. For example, cantidad
					// 3 and precio 1.333 give 3.999, which is formatted as "4.00" and adds 4.00.
					TBruto += Convert.ToDecimal(string.Format("{0:#0.00}", (Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"]))));
				}
				// The stored totalBruto overrides the computed sum. The sum survives only when
				// this column is missing or cannot be converted, for example when it is DBNull.
				try {
					TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
				} catch {
				}
				try {
					totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
				} catch {
				}
				return true;
			} catch {
			}
			return false;
		}

		/// <summary>
		/// Makes a value safe inside a single-quoted SQL literal: null becomes "" and each '
		/// becomes ''.
		/// </summary>
		static string sqlTexto(string valor)
		{
			return (valor ?? "").Replace("'", "''");
		}

		/// <summary>
		/// Normalises an integer for SQL. For example, " 42 " becomes "42". Non-numeric text throws
		/// FormatException and values beyond the long range throw OverflowException, so callers
		/// catch or let the error abort.
		/// </summary>
		static string sqlEntero(string valor)
		{
			return long.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Logs the text and also shows it in a message box.
		/// </summary>
		void BitacoraTimbres(string texto, bool mostrarMsg)
		{
			clsGlobalesApp.Bitacora(texto);
			MessageBox.Show(texto);			
		}
		/// <summary>
		/// Log-only variant with no dialog.
		/// </summary>
		void BitacoraTimbres(string texto)
		{
			clsGlobalesApp.Bitacora(texto);
		}
		
		/// <summary>
		/// Runs the operation chosen at load. Each branch checks the required state, builds or
		/// fetches the XML, calls the PAC and notifies the caller, and the cursor is reset at the
		/// end.
		/// </summary>
		void btnTimbrar_Click(object sender, System.EventArgs e)
		{			
			// Users without permisoTimbrar are stopped before any button is disabled.
			if (!clsGlobales.Current.s_Usuario.permisoTimbrar) {
				BitacoraTimbres("Usuario " + clsGlobales.Current.s_Usuario.nombreUsuario + " no cuenta con permiso para timbrar.", true);				
				return;
			}
			// Disabled to block a second submission while the PAC call runs. Nothing in this form
			// turns them back on.
			btnTimbrar.Enabled = false;
			btnCancelar32.Enabled = false;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;			
			if (laSolicitud.operacion == "ACUSECANCELACION") {
				BitacoraTimbres("Preparando para solicitar acuse. " + opnFactura.PAC);
				// A document without a stored UUID cannot be looked up at the PAC, so the branch
				// stops silently.
				if (rdDocumento["uuid"].ToString() == "") {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				// Acuse retrieval exists only for the web service PAC path. Any other PAC only
				// gets a log entry.
				if (opnFactura.PAC == "Facture Hoy") {
					RecuperarAcuseCancelacion();
				} else {
					BitacoraTimbres("Sin procedimiento para este PAC.");
				}
				// Caller notification with message 10 for invoice-related operations. Notes use 11
				// and payments use 12.
				new clsComVB().enviarMensajeCS(10);				
			} else if (laSolicitud.operacion == "ACUSECANCELACIONNOTA")
			{
				if (rdDocumento["uuid"].ToString() == "")
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				if (opnFactura.PAC == "Facture Hoy")
				{
					RecuperarAcuseCancelacion();
				}
				else
				{
					BitacoraTimbres("Sin procedimiento para este PAC.");
				}
				new clsComVB().enviarMensajeCS(11);
			}
			else if (laSolicitud.operacion == "ACUSETIMBRADOFACTURA")
			{
				// This branch returns without restoring the cursor, unlike the branches above.
				if (rdDocumento["uuid"].ToString() == "")
				{
					return;
				}
				if (opnFactura.PAC == "Facture Hoy")
				{
					recuperarAcuseTimbradoFactura();
				}
				else
				{
					BitacoraTimbres("1 Sin procedimiento para este PAC. " + opnFactura.PAC);
				}
				new clsComVB().enviarMensajeCS(10);				
			} else if (laSolicitud.operacion == "TIMBRARNOTA") {
				// Only version 4.0 has an XML builder here. Any other version stops before
				// contacting the PAC.
				if (opnFactura.versionCFDI == "4.0") {
					// "E" is passed as the document type for credit notes. Invoices pass "I".
					if (!cfd40.CrearCFD(RutaArchivoXML, "E", rdDocumento, dtDetalle, opnFactura)) {
						BitacoraTimbres("No se pudo crear CFD 4. " + cfd40.msgRespuesta);
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return;
					}
				} else {
					BitacoraTimbres("No se pudo crear CFD33. ");
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}				
				// The e-mail button appears only after a stamping call reports success.
				if (opnFactura.PAC == "Facture Hoy") {									
					if (Timbrar_FactureHoy()) {
						btnEnviar.Visible = true;
					}										
				} else {
					if (timbrar_iTimbre()) {
						btnEnviar.Visible = true;
					}					
				}				
				new clsComVB().enviarMensajeCS(11);
			} else if (laSolicitud.operacion == "TIMBRARFACTURA") {
				// Checks the database first, so an invoice already marked as stamped is not sent
				// again.
				if (new clsFactura().esTimbrado(laSolicitud.serie, laSolicitud.idDocto)) {
					BitacoraTimbres("Ya fue timbrado previamente.", true);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				if (opnFactura.versionCFDI == "4.0") {
					// CrearCFD writes the XML to RutaArchivoXML from the header row and dtDetalle,
					// which must both come from the same ConsultarDocumento call.
					if (!cfd40.CrearCFD(RutaArchivoXML, "I", rdDocumento, dtDetalle, opnFactura)) {
						BitacoraTimbres("No se pudo crear CFD 4. " + cfd40.msgRespuesta, true);
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return;
					}		
				} else {
					BitacoraTimbres("No se pudo crear CFD33. ");
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {								
					if (Timbrar_FactureHoy()) {
						btnEnviar.Visible = true;
					}
					//Advertencia Timbres por Acabar.
					validarTimbresRestantes();
				} else {
					if (timbrar_iTimbre()) {
						btnEnviar.Visible = true;
					}					
				}
				new clsComVB().enviarMensajeCS(10);
			} else if (laSolicitud.operacion == "TIMBRARPAGOVENTA" || laSolicitud.operacion == "TIMBRARPAGOFACTURA") {
				// esTimbrado needs seriePago, idPago and masivo to locate the payment.
				mdlPago oPago = new mdlPago();
				oPago.seriePago = laSolicitud.serie;
				oPago.idPago = laSolicitud.idDocto;
				oPago.masivo = false;
				if (new clsPago().esTimbrado(oPago))
				{
					BitacoraTimbres("Ya fue timbrado pago previamente.", true);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				// Crear CFD		
				if (opnFactura.versionCFDI == "4.0") {
					clsPagosXML2 oPagoXML = new clsPagosXML2();
					// The single-payment builder takes opnFactura. The bulk builder further down
					// does not.
					if (!oPagoXML.CrearCFD(RutaArchivoXML, false, rdDocumento, opnFactura)) {
						BitacoraTimbres(oPagoXML.msgRespuesta);
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return;
					}
				} else if (!new clsPagosXML().CrearCFD(RutaArchivoXML, false, rdDocumento, opnFactura)) {
					return;
				}				
				if (opnFactura.PAC == "Facture Hoy") {
					if (TimbrarPago_FactureHoy())
					{
						btnEnviar.Visible = true;
						btnPago.Visible = false;
					}
				} else {
					if (timbrarPago_iTimbre()) {
						btnEnviar.Visible = true;
						btnPago.Visible = false;
					}
				}
				// Payments opened from the AUPAGOS module notify through the delegate, the rest
				// through message 12. FormClosing repeats the same notification.
				if (laSolicitud.moduloOrigen == "AUPAGOS")
				{
					this.AddItemCallback();
				}
				else
				{
					new clsComVB().enviarMensajeCS(12);
				}
			} else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA") {
				mdlPago oPago = new mdlPago();
				oPago.seriePago = laSolicitud.serie;
				oPago.idPago = laSolicitud.idDocto;
				oPago.masivo = true;
				if (new clsPago().esTimbrado(oPago))
				{
					BitacoraTimbres("Ya fue timbrado pago masivo previamente.", true);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				// Crear CFD
				if (opnFactura.versionCFDI == "4.0") {
					// Passing true selects the bulk variant, which builds one XML for all rows of
					// the bulk payment.
					if (!new clsPagosXML2().CrearCFD(RutaArchivoXML, true, rdDocumento)) {
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return;
					}
				} else if (!new clsPagosXML().CrearCFD(RutaArchivoXML, true, rdDocumento)) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					if (TimbrarPago_FactureHoy()) {
						btnEnviar.Visible = true;
						btnPago.Visible = false;
					}
				} else {
					if (timbrarPago_iTimbre()) {
						btnEnviar.Visible = true;
						btnPago.Visible = false;
					}
				}
				if (laSolicitud.moduloOrigen == "AUPAGOS") {
					this.AddItemCallback();
				} else {
					new clsComVB().enviarMensajeCS(12);
				}
			} else {
				BitacoraTimbres("Sin procedimiento para este argumento: " + laSolicitud.operacion);
			}
			// Reached by every branch that did not return early.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Warns when the CSD certificate expires in fewer than 30 days. For example, 10 days left
		/// gives a warning and 45 days gives none.
		/// </summary>
		void validarFechaCertificado() {			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;			
			OpenSSL.clsOpensslKey cOpenSSL = new OpenSSL.clsOpensslKey();
			string archivoCER;
			// The certificate location depends on the database driver: MS Access setups use
			// nombreArchivoCer in the shared sat folder, and the others use Archivo.cer in the
			// company folder.
			if (clsConexion.miConexion.controlador == "MS Access") {
				archivoCER = clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\"
					+ clsGlobales.Current.nombreArchivoCer;
			} else {
				archivoCER = clsGlobales.Current.rutaArchivosEmpresa + "\\Archivo.cer";
			}
			string fechaExpiracion;
			if (!cOpenSSL.obtenerFechaExpiraCertificado(archivoCER, out fechaExpiracion)) {
				BitacoraTimbres("No se pudo leer fecha expiración de certificado (sellos CSD).", true);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}
			DateTime dtFecha;			
			try {
				// Only the first 10 characters are parsed, as day/month/year. Any time part is
				// ignored, and a shorter string throws and is reported as invalid.
				dtFecha = DateTime.ParseExact(fechaExpiracion.Substring(0, 10), "dd/MM/yyyy", null);
			} catch {
				BitacoraTimbres("Fecha de expiración sellos CSD inválida dd/MM/yyyy.", false);				
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}
			// The difference is measured from midnight today, so partial days count from the start
			// of the day.
			if ((dtFecha - System.DateTime.Today).TotalDays < 30) {
				BitacoraTimbres("La fecha de expiración de certificado de sellos CSD es " + dtFecha.ToString("dd/MM/yyyy") + ". Se recomienda renovar certificado.", true);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;			
		}
		
		/// <summary>
		/// Asks the PAC for the remaining stamp balance and warns below 50. For example, 49 warns
		/// and 50 does not. Every error is swallowed, so a failed query shows nothing.
		/// </summary>
		void validarTimbresRestantes()
		{
			try {
				long TimbresRestantes = 0;
				string errorMessage = "";
				if (new clsFactureHoy().obtenerTimbresRestantes(opnFactura.direccionPAC, opnFactura.usuarioTimbrado, opnFactura.contrasenaTimbrado, out TimbresRestantes, out errorMessage)) {
					if (TimbresRestantes < 50) {
						BitacoraTimbres("Le quedan " + TimbresRestantes + " folios de timbrado.");
						MessageBox.Show("Le quedan " + TimbresRestantes + " folios de timbrado.");
					}
				}
			} catch {
			}
		}
		
		/// <summary>
		/// Persists a stamped invoice or note. cfdi and the fields CertificadoCSD, rfcCliente and
		/// totalFactura must already be filled by a Leer* reader. It also builds the verification
		/// QR and saves it as an image.
		/// </summary>
		void GuardarXML_enTabla(mdlCFDI cfdi, string XML)
		{
			try {
				// An empty SelloSAT means the response held no stamp, so nothing is written to the
				// database.
				if (cfdi.SelloSAT == "") {
					clsGlobalesApp.Bitacora("No tiene sello SAT. No hay dato.", true);
					return;
				}
				// The SAT string is computed from the parsed values and stored in the cadenasat
				// column.
				cfdi.CadenaSAT = new clsCFD().crearCadenaSAT(cfdi);
				// The QR points to the public SAT verification page with the UUID, both RFCs, the
				// padded total and the last 8 characters of selloCFD. A seal shorter than 8
				// characters throws, and the catch below reports it.
				picCBB.Image = new clsCodigoBarras().crearQRDevX(
					"https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?&id=" + cfdi.UUID +
					"&re=" + clsGlobales.Current.MiRFC +
					"&rr=" + rfcCliente +
					"&tt=" + totalFactura +
					"&fe=" + cfdi.selloCFD.Substring(cfdi.selloCFD.Length - 8, 8)
				);
				
				// A null image only gets logged. The database update still runs.
				if (picCBB.Image != null) {
					guardarQRenArchivo();
				} else {
					BitacoraTimbres("Generación de QR fallido.");
				}
				// Notes and invoices share the same column set but live in different tables.
				if (laSolicitud.operacion == "TIMBRARNOTA") {
					if (!clsConexion.EjecutarComando("update tblNotasCredito set timbrado = 1, uuid = '" + sqlTexto(cfdi.UUID) + "', xml = '" + XML.Replace("'", "''")
					                                 + "', certificadoSAT = '" + sqlTexto(cfdi.CertificadoSAT) + "', certificadoCSD = '" + sqlTexto(CertificadoCSD) + "', cadenasat = '" + sqlTexto(cfdi.CadenaSAT) + "', selloSAT = '" + sqlTexto(cfdi.SelloSAT) 
					                                 + "', selloCFDI = '" + sqlTexto(cfdi.selloCFD) + "', uTimbra = " + laSolicitud.usuario.idUsuario
					                                 + ", fCertificadoSAT = '" + sqlTexto(cfdi.FCertificadoSAT) + "' where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'", true)) {
						MessageBox.Show("No se pudo cambiar el estatus de la Nota de Crédito.", "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);						
						return;						
					}
				} else if (!clsConexion.EjecutarComando("update tblfacturas set timbrado = 1, uuid = '" + sqlTexto(cfdi.UUID) + "', xml = '" + XML.Replace("'", "''")
				                                 + "', certificadoSAT = '" + sqlTexto(cfdi.CertificadoSAT) + "', certificadoCSD = '" + sqlTexto(CertificadoCSD) + "', cadenasat = '" + sqlTexto(cfdi.CadenaSAT) + "', selloSAT = '" + sqlTexto(cfdi.SelloSAT)
				                                 + "', selloCFDI = '" + sqlTexto(cfdi.selloCFD) + "', uTimbra = " + laSolicitud.usuario.idUsuario
				                                 + ", fCertificadoSAT = '" + sqlTexto(cfdi.FCertificadoSAT) + "' where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'", true)) {
					MessageBox.Show("No se pudo cambiar el estatus de la factura: " + laSolicitud.serie + laSolicitud.idDocto + " usuario: " + laSolicitud.usuario.idUsuario, "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return;
				}
				// Shown only after the update succeeded, because both failure branches return
				// first.
				MessageBox.Show("Se ha timbrado correctamente.", "Timbrado correcto.", MessageBoxButtons.OK, MessageBoxIcon.Information);				
			} catch {
				MessageBox.Show("Error al guardar XML en tabla");
			}
		}
		
		/// <summary>
		/// Saves the QR as cbbNotaCredito.jpg for notes and cbb.jpg otherwise, in the company
		/// folder, overwriting the previous file. Errors are ignored.
		/// </summary>
		void guardarQRenArchivo()
		{
			try {
				if (laSolicitud.operacion == "TIMBRARNOTA") {
					picCBB.Image.Save(clsGlobales.Current.rutaArchivosEmpresa + "\\cbbNotaCredito.jpg");
				} else {
					picCBB.Image.Save(clsGlobales.Current.rutaArchivosEmpresa + "\\cbb.jpg");
				}
			}
			catch {}
		}

		/// <summary>
		/// Payment version of GuardarXML_enTabla, updating pagos_ventas.
		/// </summary>
		void GuardarXMLPago_enTabla(mdlCFDI cfdi, string XML)
		{
			try {
				if (cfdi.SelloSAT == "") {
					clsGlobalesApp.Bitacora("No tiene sello SAT. No hay dato.", true);
					return;
				}
				cfdi.CadenaSAT = new clsCFD().crearCadenaSAT(cfdi);
				// The payment QR uses a fixed query prefix with empty RFCs and a zero total. It is
				// shown on screen but not saved to a file.
				picCBB.Image = new clsCodigoBarras().crearQRDevX("?re=&rr=&tt=0000000000.000000&id=" + cfdi.UUID);
				if (picCBB.Image == null) {
					BitacoraTimbres("Generación de QR Pago fallido.");
				}
				string campo = "";
				// Bulk payments update every row sharing IDPAGOMASIVO. Single payments update by
				// ID.
				if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA") {
					campo = "IDPAGOMASIVO";
				} else {
					campo = "ID";
				}
				if (!clsConexion.EjecutarComando("update pagos_ventas set timbrado = 1, uuid = '" + sqlTexto(cfdi.UUID) + "', cadenaXML = '" + XML.Replace("'", "''")
				                                 + "', certificadoSAT = '" + sqlTexto(cfdi.CertificadoSAT) + "', certificadoCSD = '" + sqlTexto(CertificadoCSD) + "', cadenasat = '" + sqlTexto(cfdi.CadenaSAT) + "', selloSAT = '" + sqlTexto(cfdi.SelloSAT)
				                                 + "', selloCFDI = '" + sqlTexto(cfdi.selloCFD) + "', uTimbra = " + laSolicitud.usuario.idUsuario
				                                 + ", fCertificadoSAT = '" + sqlTexto(cfdi.FCertificadoSAT) + "' where " + campo + " = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'", true)) {
					clsGlobalesApp.Bitacora("No se pudo cambiar el estatus de pago.", true);	
					return;
				}				
				MessageBox.Show("Se ha timbrado correctamente.", "Timbrado correcto." , MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch {
				MessageBox.Show("Error al guardar XML en tabla");
			}
		}
		
		/// <summary>
		/// Loads the PAC options and copies the certificate file name, key file name and key
		/// password into clsGlobales, where validarFechaCertificado and obtenerArchivoKey read
		/// them. Only errors while copying are caught here.
		/// </summary>
		bool Obtener_DatosPAC()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;			
			opnFactura = new clsFactura().obtenerOpcionesFactura();			
			try {							
				clsGlobales.Current.nombreArchivoCer = opnFactura.archivoCer;
				clsGlobales.Current.ArchivoKeyAccess = opnFactura.archivoKey;
				clsGlobales.Current.contrasenaKey = opnFactura.claveKey;
				
				// The cancellation password is stored only for the JSON PAC path, where
				// JsonCancelacion sends it as pfx_pass.
				if (opnFactura.PAC != "Facture Hoy") {
					Configuracion.Default.ContraCancela = opnFactura.contrasenaCancelacion;
				}				
				return true;				
			} catch (Exception ex) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora("Error al consultar credencial de PAC.\r\n" + ex.Message, true);
				return false;
			}
		}

		/// <summary>
		/// In CONSULTA mode the info panel is the whole task, so continuing closes the application.
		/// </summary>
		void btnOkAcerca_Click(object sender, System.EventArgs e)
		{
			if (laSolicitud.operacion == "CONSULTA") {
				btnCerrar_Click(null, null);
				return;
			}
			pnlAcerca.Visible = false;
		}		
		/// <summary>
		/// Shows the info panel in front of the other panels and fills the stamp count from
		/// whichever PAC is configured.
		/// </summary>
		void btnConsultarTimbres_Click(object sender, System.EventArgs e)
		{			
			cargarInfoDistribuidor();
			pnlAcerca.Visible = true;
			pnlAcerca.BringToFront();
			if (opnFactura.PAC == "Facture Hoy") {
				lblTimbres.Text = new clsFactureHoy().SolicitarCuenta_FactureHoy(opnFactura.usuarioTimbrado, opnFactura.contrasenaTimbrado);
			} else {
				lblTimbres.Text = "Total timbres usados: " + SolicitarCuenta_iTimbre();
			}
		}

		/// <summary>
		/// Pulls the certificate number, total, receiver RFC and timbre fields from the stamped XML
		/// by scanning element attributes. It then reads the file again and hands the full text to
		/// GuardarXML_enTabla.
		/// </summary>
		void LeerXml_FactureHoy(mdlCFDI cfdi, string archivoRuta)
		{
			try {
				XmlTextReader objXMLReader = null;
				// Read from the file's text, not from a URI: on Mono a URI reads each backslash of the path as "/".
				objXMLReader = new XmlTextReader(new StringReader(File.ReadAllText(archivoRuta)));
				objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
				while (objXMLReader.Read()) {
					if (objXMLReader.NodeType == XmlNodeType.Element) {
						// Matching is on prefixed names, so the XML must use the cfdi and tfd
						// prefixes exactly.
						if (objXMLReader.Name == "cfdi:Comprobante") {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "NoCertificado") {
									CertificadoCSD = objXMLReader.Value;
								}
								if (objXMLReader.Name == "Total") {
									// Total is parsed as a double and padded. For example, "500"
									// becomes "0000000500.000000".
									totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(objXMLReader.Value));
								}
							}
						} else if (objXMLReader.Name == "cfdi:Receptor") {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "Rfc") {
									rfcCliente = objXMLReader.Value;
								}
							}
						} else if ((objXMLReader.Name == "tfd:TimbreFiscalDigital")) {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "FechaTimbrado") {
									cfdi.FCertificadoSAT = objXMLReader.Value;
								} else if (objXMLReader.Name == "UUID") {
									cfdi.UUID = objXMLReader.Value;
								} else if (objXMLReader.Name == "NoCertificadoSAT") {
									cfdi.CertificadoSAT = objXMLReader.Value;
								} else if (objXMLReader.Name == "SelloSAT") {
									cfdi.SelloSAT = objXMLReader.Value;
									// The SAT seal is logged between markers so that blank or
									// whitespace values can be seen.
									BitacoraTimbres(">>" + cfdi.SelloSAT + "<<");
								} else if (objXMLReader.Name == "SelloCFD") {
									cfdi.selloCFD = objXMLReader.Value;
								} else if (objXMLReader.Name == "Version") {
									cfdi.VersionDoc = objXMLReader.Value;
								}
							}
						}
					}
				}
				// The database stores the file text as written by the PAC response, not a
				// re-serialised document.
				string XML = File.ReadAllText(archivoRuta);
				GuardarXML_enTabla(cfdi, XML);
			} catch (Exception ex) {
				clsGlobalesApp.Bitacora("Error al leer XML Facture Hoy\r\n. " + ex.Message, true);
			}
		}

		/// <summary>
		/// Same scan as LeerXml_FactureHoy, but it always reads RutaArchivoXML and saves through
		/// GuardarXMLPago_enTabla.
		/// </summary>
		void LeerXmlPago_FactureHoy(mdlCFDI cfdi)
		{
			try {
				XmlTextReader objXMLReader = null;
				objXMLReader = new XmlTextReader(new StringReader(File.ReadAllText(RutaArchivoXML)));
				objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
				while (objXMLReader.Read()) {
					if (objXMLReader.NodeType == XmlNodeType.Element) {
						if (objXMLReader.Name == "cfdi:Comprobante") {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "NoCertificado") {
									CertificadoCSD = objXMLReader.Value;
								}
								if (objXMLReader.Name == "Total") {
									totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(objXMLReader.Value));
								}
							}
						} else if (objXMLReader.Name == "cfdi:Receptor") {
							for (int i = 0; i < objXMLReader.AttributeCount; i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "rfc") {
									rfcCliente = objXMLReader.Value;
								}
							}
						} else if ((objXMLReader.Name == "tfd:TimbreFiscalDigital")) {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "FechaTimbrado") {
									cfdi.FCertificadoSAT = objXMLReader.Value;
								} else if (objXMLReader.Name == "UUID") {
									cfdi.UUID = objXMLReader.Value;
								} else if (objXMLReader.Name == "NoCertificadoSAT") {
									cfdi.CertificadoSAT = objXMLReader.Value;
								} else if (objXMLReader.Name == "SelloSAT") {
									cfdi.SelloSAT = objXMLReader.Value;
									BitacoraTimbres(">>" + cfdi.SelloSAT + "<<");
								} else if (objXMLReader.Name == "SelloCFD") {
									cfdi.selloCFD = objXMLReader.Value;
								} else if (objXMLReader.Name == "Version") {
									cfdi.VersionDoc = objXMLReader.Value;
								}
							}
						}
					}
				}
				string XML = File.ReadAllText(RutaArchivoXML);
				GuardarXMLPago_enTabla(cfdi, XML);
			} catch (Exception ex) {
				clsGlobalesApp.Bitacora("Error al leer XML Pago Facture Hoy\r\n. " + ex.Message, true);
			}
		}

		/// <summary>
		/// Stamps through the web service proxy. It first tries to recover an earlier stamp through
		/// validarToken, so a UUID already stored for this invoice is verified instead of stamping
		/// again.
		/// </summary>
		bool Timbrar_FactureHoy()
		{
			// TLS 1.2 is forced process-wide before each service call.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			// A true result means the earlier stamp was found and already saved, so no new
			// stamping request is sent.
			if (validarToken())
			{
				return true;
			}
			byte[] bytes = null;
			try {
				// If the file cannot be read, the error is logged and the call continues with null
				// bytes.
				bytes = clsUtilerias.FileToMemory(RutaArchivoXML).ToArray();
			} catch (Exception exRead) {
				clsGlobalesApp.Bitacora("\r\n Al cargar XML en memoria. " + exRead.Message);
			}
			try {				
				mdlRespuestaTimbrado respuesta = new mdlRespuestaTimbrado();
				if (opnFactura.versionCFDI == "4.0") {
					FHTimbrar2022.WsEmisionTimbrado40 service = new FHTimbrar2022.WsEmisionTimbrado40();
					// direccionPAC is converted to an integer here and passed as the service's
					// numeric argument. Text that is not numeric throws, and the outer catch
					// reports it.
					FHTimbrar2022.wsResponseBO resultado = service.EmitirTimbrar(opnFactura.usuarioTimbrado, opnFactura.contrasenaTimbrado, Convert.ToInt32(opnFactura.direccionPAC), bytes);
					respuesta.folioUDDI = resultado.folioUDDI;
					respuesta.selloDigitalTimbreSAT = resultado.selloDigitalTimbreSAT;
					respuesta.XML = resultado.XML;
					respuesta.isError = resultado.isError;
					respuesta.codigoError = resultado.codigoError;
					respuesta.message = resultado.message;
				} else {
					BitacoraTimbres("No se puede leer cfd33.");
					return false;
				}
				//guardar UDDI en factura
				try {
					clsGlobalesApp.Bitacora("\r\n UDDI: " + respuesta.folioUDDI);
					// The returned UUID and seal are written to the invoice straight away, before
					// the response is checked, so validarToken can find the UUID on a later
					// attempt.
					if (laSolicitud.operacion != "TIMBRARNOTA") {
						clsConexion.EjecutarComando("update tblfacturas SET uuid = '" + sqlTexto(respuesta.folioUDDI) + "', selloSAT = '" + sqlTexto(respuesta.selloDigitalTimbreSAT) + "' where id = "
						                            + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'", false);
					}
				} catch {
				}
				if (respuesta.XML != null) {
					// Error code 24 that comes with XML is treated as a usable response and stored
					// like a success.
					if (respuesta.isError && respuesta.codigoError != 24) {
						clsGlobalesApp.Bitacora("ERROR DE CONEXION" + Convert.ToString('\r') + respuesta.message.Trim(), true);						
						return false;
					}
					BitacoraTimbres("Timbrado exitoso." + respuesta.message);		
					// The PAC's stamped XML replaces the unsigned file before it is parsed and
					// saved.
					File.WriteAllBytes(RutaArchivoXML, respuesta.XML);
					if (opnFactura.versionCFDI == "4.0") {
						LeerXml_FactureHoy(cfd40.cfdi, RutaArchivoXML);
					} else {
						return false;
					}
					return true;	
				} else {					
					string strMensajeServer = "";
					if (respuesta.isError) {
						strMensajeServer = "Error respuesta: " + Convert.ToString('\r') + respuesta.message.Trim();
					} else {
						// With no XML and no error, the last 10 characters of the message are
						// stored as the UUID. A message shorter than 10 characters throws and is
						// reported by the outer catch.
						string UUID = respuesta.message.Substring(respuesta.message.Length - 10, 10);
						if (laSolicitud.operacion != "TIMBRARNOTA") {
							new clsFactura().guardarUUIDenTabla(UUID, laSolicitud.serie, laSolicitud.idDocto);
						}
						strMensajeServer = respuesta.message;
					}					
					clsGlobalesApp.Bitacora(strMensajeServer, true);					
				}
			} catch(Exception ex) {
				clsGlobalesApp.Bitacora("Exception general.\r\nAl intentar timbrar con facture hoy.\r\n" + ex.Message, true);				
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the invoice already has a stored UUID that kb200 verifies and
		/// saves. Notes are skipped.
		/// </summary>
		bool validarToken()
		{
			if (laSolicitud.operacion == "TIMBRARNOTA") {
				//No hay token para nota.
				return false;
			}
			Globales.clsGlobalesApp.Bitacora("Validando token...", false);			
			// obtenerUUID reads the UUID stored for this serie and id. An empty string means none
			// has been stored yet.
			string token = new Telnevo.Facturas.clsFactura().obtenerUUID(laSolicitud.serie, laSolicitud.idDocto);
			if (token == "") {
				return false;
			}
			if (kb200(token)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Payment version of Timbrar_FactureHoy without the earlier-stamp check. Any error flag
		/// fails, with no exception for code 24.
		/// </summary>
		bool TimbrarPago_FactureHoy()
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			try {
				byte[] bytes = clsUtilerias.FileToMemory(RutaArchivoXML).ToArray();
				mdlRespuestaTimbrado respuesta = new mdlRespuestaTimbrado();
				if (opnFactura.versionCFDI == "4.0") {
					FHTimbrar2022.WsEmisionTimbrado40 service = new FHTimbrar2022.WsEmisionTimbrado40();
					FHTimbrar2022.wsResponseBO resultado = service.EmitirTimbrar(
						opnFactura.usuarioTimbrado,
						opnFactura.contrasenaTimbrado,
						Convert.ToInt32(opnFactura.direccionPAC),
						bytes);
					respuesta.XML = resultado.XML;
					respuesta.isError = resultado.isError;
					respuesta.codigoError = resultado.codigoError;
					respuesta.message = resultado.message;
				} else {
					Globales.clsGlobalesApp.Bitacora("Sin procedimiento para cfd33.");
					return false;
				}

				// A response with XML but an error flag only logs and falls through to return
				// false.
				if (respuesta.XML != null) {
					if (respuesta.isError) {
						Globales.clsGlobalesApp.Bitacora("ERROR DE CONEXION" + Convert.ToString('\r') + respuesta.message.Trim(), true);
					} else {
						BitacoraTimbres("Timbrado exitoso.");
						File.WriteAllBytes(RutaArchivoXML, respuesta.XML);
						
						if (opnFactura.versionCFDI == "4.0") {
							LeerXmlPago_FactureHoy(cfd40.cfdi);
						} else {
							return false;
						}									
						return true;
					}
				} else {
					Globales.clsGlobalesApp.Bitacora("Error respuesta: " + Convert.ToString('\r') + respuesta.message.Trim(), true);
				}
			} catch(Exception ex) {
				Globales.clsGlobalesApp.Bitacora("General Exception.\r\nAl intentar timbrar Pago con facture hoy.\r\n" + ex.Message, true);
			}
			return false;
		}
		
		/// <summary>
		/// Parses the cancellation acuse saved by RecuperarAcuseCancelacion. The Fecha attribute of
		/// CancelaCFDResult and the SignatureValue text become the cancellation date and seal.
		/// </summary>
		void LeerXmlCancelacionFactureHoy()
		{
			string SignatureValue = "";
			string Fecha = "";			
			XmlTextReader objXMLReader;
			try {				
				objXMLReader = new XmlTextReader(new StringReader(File.ReadAllText(Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\Cancelacion" + rdDocumento["uuid"].ToString() + ".xml")));				
				objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
			}
			catch (Exception ex) {
				BitacoraTimbres("\r\nNo se pudo leer archivo:\r\n" + Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\Cancelacion" + rdDocumento["uuid"].ToString() + ".xml" + "\r\n" + ex.Message);
				return;
			}
			try {
				while (objXMLReader.Read()) {
					if (objXMLReader.NodeType == XmlNodeType.Element) {						
						// If several elements match, the last one read wins for both values.
						if (objXMLReader.Name == "CancelaCFDResult") {
							for (int i = 0; (i <= (objXMLReader.AttributeCount - 1)); i++) {
								objXMLReader.MoveToAttribute(i);
								if (objXMLReader.Name == "Fecha") {
									Fecha = objXMLReader.Value;
								}
							}
						}
						if (objXMLReader.Name == "SignatureValue") {
							// ReadString returns the element's text content.
							SignatureValue = objXMLReader.ReadString();
						}
					}
				}
				// Called even when neither value was found. ActualizarCancelacion then rejects the
				// empty seal.
				ActualizarCancelacion(Fecha, SignatureValue);
			} catch (Exception ex) {
				BitacoraTimbres("\r\nNo se pudo leer nodos:\r\n" + ex.Message);
			}
		}
		
		/// <summary>
		/// Downloads the cancellation acuse for the stored UUID, saves it as
		/// Cancelacion&lt;uuid&gt;.xml in the facturas folder and parses it into the database.
		/// </summary>
		void RecuperarAcuseCancelacion()
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			mdlRespuestaTimbrado respuesta = new mdlRespuestaTimbrado();
			if (opnFactura.versionCFDI == "4.0") {
				FHCancelar2019.WsCancelacionCFDI33 Servicio = new FHCancelar2019.WsCancelacionCFDI33();
				FHCancelar2019.wsResponseCancelacionBO resultado = Servicio.RecuperarAcuseCancelacion(
					opnFactura.usuarioTimbrado,
					opnFactura.contrasenaTimbrado,
					Convert.ToInt32(opnFactura.direccionPAC),
					rdDocumento["uuid"].ToString());
				respuesta.acuse = resultado.acuse;
				respuesta.isError = resultado.isError;
				respuesta.codigoError = resultado.codigoError;
				respuesta.message = resultado.mensaje;
			} else {
				Globales.clsGlobalesApp.Bitacora("Sin procedimiento para cfd33.");
				return;
			}
			
			// The service reports an error while the acuse is not yet available. The message says
			// generation can take 24 to 48 business hours.
			if (respuesta.isError) {
				Telnevo.Globales.clsGlobalesApp.Bitacora("El acuse es generado por el SAT, puede requerir de 24 a 48 horas hábiles.\r\n\r" + respuesta.message, true);
				return;
			}
			try {
				File.WriteAllBytes(Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\Cancelacion" + rdDocumento["uuid"].ToString() + ".xml", respuesta.acuse);
				BitacoraTimbres("Se ha guardado archivo XML de acuse de cancelación");
			} catch (Exception ex) {
				Telnevo.Globales.clsGlobalesApp.Bitacora("Error al guardar archivo recuperacion acuse.\r\n" + Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\Cancelacion" + rdDocumento["uuid"].ToString() + ".xml" + "\r\n" + ex.Message, true);
			}
			// Runs even if the write failed. The read then fails and logs that the file could not
			// be read.
			LeerXmlCancelacionFactureHoy();
		}
		/// <summary>
		/// Reuses kb200 with the stored UUID, which verifies it and saves the returned XML and
		/// stamp data again.
		/// </summary>
		void recuperarAcuseTimbradoFactura()
		{
			kb200(rdDocumento["uuid"].ToString());
		}

		/// <summary>
		/// Asks the verification service for the stamped XML of token. When it is returned, the XML
		/// is saved over RutaArchivoXML and stored through LeerXml_FactureHoy. Returns true only on
		/// that path.
		/// </summary>
		bool kb200(string token)
		{
			// Tokens shorter than 10 characters are rejected without a service call, so an empty
			// UUID never reaches the service.
			if (token.Length < 10) {
				Telnevo.Globales.clsGlobalesApp.Bitacora("Token < 10", false);
				return false;
			}

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			FHVerificacion.WsVerificacionService objService = new FHVerificacion.WsVerificacionService();
			FHVerificacion.wsResponseConsultaBO objRespConsulta = objService.VerificarCFDIToken(
				opnFactura.usuarioTimbrado,
				opnFactura.contrasenaTimbrado,
				Convert.ToInt32(opnFactura.direccionPAC),
				token);
			// Success needs the error flag clear and a non-empty XML.
			if (!objRespConsulta.isError && objRespConsulta.XML.ToString() != "") {
				BitacoraTimbres("Timbrado exitoso.");
				XmlDocument MiXMLDoc = new XmlDocument();
				UTF8Encoding u = new UTF8Encoding();
				MiXMLDoc.LoadXml(u.GetString(objRespConsulta.XML));
				// The XML is decoded as UTF-8 and saved through XmlDocument, so it is
				// re-serialised rather than written byte for byte.
				MiXMLDoc.Save(RutaArchivoXML);
				if (opnFactura.versionCFDI == "4.0") {
					LeerXml_FactureHoy(cfd40.cfdi, RutaArchivoXML);
				} else {
					BitacoraTimbres("No se puede leer xml cfd33.");
					return false;
				}
				return true;
			}
			Telnevo.Globales.clsGlobalesApp.Bitacora("No se pudo verificar token " + token + ".\r\n\r" + objRespConsulta.message, true);
			return false;
		}
		
		/// <summary>
		/// Marks a document as cancelled from acuse data. Notes set baja only, invoices also set
		/// timbradoCancelado. An empty seal stops it before any SQL runs.
		/// </summary>
		void ActualizarCancelacion(string fCancelacionSAT, string SelloCancelacionSAT) {
			try {
				if (SelloCancelacionSAT == "") {
					clsGlobalesApp.Bitacora("No tiene sello de cancelación SAT.\r\n" + SelloCancelacionSAT + "\r\nFecha\r\n" + fCancelacionSAT, true);
					return;
				}
				string sql;
				if (laSolicitud.operacion == "ACUSECANCELACIONNOTA") {
					sql = ("update tblNotasCredito set baja = 1, sellocancelacionsat = '" + sqlTexto(SelloCancelacionSAT)
					       + "', fcancelacionsat = '" + sqlTexto(fCancelacionSAT) + "' where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'");
				} else {
					sql = ("update tblfacturas set baja = 1, timbradoCancelado = 1, sellocancelacionsat = '" + sqlTexto(SelloCancelacionSAT)
					       + "', fcancelacionsat = '" + sqlTexto(fCancelacionSAT) + "' where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'");
				}
				if (!clsConexion.EjecutarComando(sql, true)) {					
					clsGlobalesApp.Bitacora("No se pudo guardar el Acuse de cancelación.\r\n\r\n" + sql, true);
					return;
				}
				clsGlobalesApp.Bitacora("Acuse satisfactorio. \r\nSe ha guardado datos de acuse correctamente.", true);
			} catch {
				MessageBox.Show("Error, no se pudo guardar Acuse de factura."
				                + "\r\n" + SelloCancelacionSAT + "\r\n" + fCancelacionSAT              
				                , "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#region iTimbre 3.3

		/// <summary>
		/// Builds the form body for the JSON PAC: the whole XML file goes in params.xmldata,
		/// together with RFC and credentials, the method cfd2cfdi and an id of serie plus idDocto.
		/// It is sent URL-encoded as the single field q.
		/// </summary>
		string ObtenerConsulta_iTimbre()
		{
			StreamReader oStreamR = new StreamReader(RutaArchivoXML);
			string xmlContent = oStreamR.ReadToEnd();
			oStreamR.Close();
			JObject jConsulta = new JObject(
				new JProperty("id", laSolicitud.serie + laSolicitud.idDocto),
				new JProperty("method", "cfd2cfdi"),
				new JProperty("params", new JObject(
					new JProperty("RFC", clsGlobales.Current.MiRFC),
					new JProperty("user", opnFactura.usuarioTimbrado),
					new JProperty("pass", opnFactura.contrasenaTimbrado),
					new JProperty("xmldata", xmlContent)
				))
			);
			// The JSON text is URL-encoded so it survives the x-www-form-urlencoded body.
			return "q=" + HttpUtility.UrlEncode(jConsulta.ToString());
		}
		
		/// <summary>
		/// Writes the returned XML text. A failure is logged together with the XML, and the caller
		/// continues.
		/// </summary>
		void Crear_ArchivoXmliTimbre(string XML, string fileName)
		{
			try {
				File.WriteAllText(fileName, XML);
			} catch {
				BitacoraTimbres("\r\n Error al crear archivo XML\r\n" + fileName + "\r\n" + XML);
			}
		}
		
		/// <summary>
		/// Posts the XML to the JSON PAC. On retcode 1 it saves result.data as the stamped XML,
		/// parses it and stores it. Request and JSON parsing exceptions are not caught here and
		/// reach btnTimbrar_Click.
		/// </summary>
		bool timbrar_iTimbre()
		{			
			Cursor.Current = Cursors.WaitCursor;
			string strContent = ObtenerConsulta_iTimbre();
			byte[] buffer = Encoding.UTF8.GetBytes(strContent);
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(opnFactura.direccionPAC);
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			req.ContentLength = buffer.Length;			
			Stream reqStream = req.GetRequestStream();
			reqStream.Write(buffer, 0, buffer.Length);
			reqStream.Close();
			// The response stream is read completely and parsed as one JSON object with a result
			// member.
			JObject jObject = JObject.Parse(new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd());
			Cursor.Current = Cursors.Default;
			// A retcode of 1 is success. Any other value is logged with result.error.
			if (jObject["result"].Value<int>("retcode") == 1) {
				BitacoraTimbres(string.Format("UUID:\r\n{0}\r\n\r\n", ((object)jObject["result"]["UUID"]).ToString()));
				BitacoraTimbres(string.Format("ACUSE:\r\n{0}\r\n\r\n", ((object)jObject["result"]["acuse"]).ToString()));
				BitacoraTimbres("Timbrado exitoso.");
				// The stamped XML replaces the local file before parsing, as on the web service
				// path.
				Crear_ArchivoXmliTimbre(((object)jObject["result"]["data"]).ToString(), RutaArchivoXML);
				if (opnFactura.versionCFDI == "4.0") {
					LeerXML_iTimbre(cfd40.cfdi, ((object)jObject["result"]["data"]).ToString());
				} else {
					BitacoraTimbres("No se puede leer cfd33.");
					return false;
				}
				return true;
			} else {
				clsGlobalesApp.Bitacora(string.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((object)jObject["result"]["retcode"]).ToString(), ((object)jObject["result"]["error"]).ToString()), true);
			}
			return false;
		}
		
		/// <summary>
		/// Payment version of timbrar_iTimbre. It catches exceptions from reading and parsing the
		/// response, but not from sending the request.
		/// </summary>
		bool timbrarPago_iTimbre()
		{
			Cursor.Current = Cursors.WaitCursor;
			string strContent = ObtenerConsulta_iTimbre();
			byte[] buffer = Encoding.UTF8.GetBytes(strContent);
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(opnFactura.direccionPAC);
			
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			req.ContentLength = buffer.Length;
			
			Stream reqStream = req.GetRequestStream();
			reqStream.Write(buffer, 0, buffer.Length);
			reqStream.Close();
			try {
				JObject jObject = JObject.Parse(new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd());
				Cursor.Current = Cursors.Default;
				if (jObject["result"].Value<int>("retcode") == 1) {
					BitacoraTimbres(string.Format("UUID:\r\n{0}\r\n\r\n", ((object)jObject["result"]["UUID"]).ToString()));
					BitacoraTimbres(string.Format("ACUSE:\r\n{0}\r\n\r\n", ((object)jObject["result"]["acuse"]).ToString()));
					BitacoraTimbres("Timbrado exitoso.");
					Crear_ArchivoXmliTimbre(((object)jObject["result"]["data"]).ToString(), RutaArchivoXML);
					if (opnFactura.versionCFDI == "4.0") {
						LeerXMLPago_iTimbre(cfd40.cfdi, ((object)jObject["result"]["data"]).ToString());
					} else {
						BitacoraTimbres("No se puede leer cfd33.");
						return false;
					}
					return true;
				} else {
					clsGlobalesApp.Bitacora(string.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((object)jObject["result"]["retcode"]).ToString(), ((object)jObject["result"]["error"]).ToString()), true);
				}
			} catch (Exception ex) {
				BitacoraTimbres(ex.Message, true);
			}
			return false;
		}
		
		/// <summary>
		/// Reads the stamped XML from the response text with XmlReader indexers and then saves it
		/// through GuardarXML_enTabla. A parse error returns before saving.
		/// </summary>
		void LeerXML_iTimbre(mdlCFDI cfdi, string XML)
		{
			try {
				XmlReader objXMLReader = XmlReader.Create(new StringReader(XML));
				while (objXMLReader.Read()) {
					if (objXMLReader.IsStartElement()) {
						switch (objXMLReader.Name) {
							case "cfdi:Comprobante":
								// An attribute that is absent gives null, and calling ToString on
								// it throws, so all the required attributes must be present.
								CertificadoCSD = objXMLReader["NoCertificado"].ToString();
								totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(objXMLReader["Total"]));
								break;
							case "cfdi:Receptor":
								rfcCliente = objXMLReader["Rfc"].ToString();
								break;
							case "tfd:TimbreFiscalDigital":							
								cfdi.VersionDoc = objXMLReader["Version"].ToString();
								cfdi.UUID = objXMLReader["UUID"].ToString();
								cfdi.CertificadoSAT = objXMLReader["NoCertificadoSAT"].ToString();
								cfdi.SelloSAT = objXMLReader["SelloSAT"].ToString();
								cfdi.selloCFD = objXMLReader["SelloCFD"].ToString();
								cfdi.FCertificadoSAT = objXMLReader["FechaTimbrado"].ToString();								
								break;
						}
					}
				}
			} catch (Exception ex) {
				clsGlobalesApp.Bitacora("Error al leer XML iTimbre.\r\n" + ex.Message, true);
				return;
			}
			// Saving happens outside the try, only after a clean parse.
			GuardarXML_enTabla(cfdi, XML);
		}
		
		/// <summary>
		/// Payment version of LeerXML_iTimbre, ending in GuardarXMLPago_enTabla.
		/// </summary>
		void LeerXMLPago_iTimbre(mdlCFDI cfdi, string XML)
		{
			try {
				XmlReader objXMLReader = XmlReader.Create(new StringReader(XML));
				while (objXMLReader.Read()) {
					if (objXMLReader.IsStartElement()) {
						switch (objXMLReader.Name) {
							case "cfdi:Comprobante":
								CertificadoCSD = objXMLReader["NoCertificado"].ToString();
								totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(objXMLReader["Total"]));
								break;
							case "cfdi:Receptor":
								rfcCliente = objXMLReader["Rfc"].ToString();
								break;
							case "tfd:TimbreFiscalDigital":							
								cfdi.VersionDoc = objXMLReader["Version"].ToString();
								cfdi.UUID = objXMLReader["UUID"].ToString();
								cfdi.CertificadoSAT = objXMLReader["NoCertificadoSAT"].ToString();
								cfdi.SelloSAT = objXMLReader["SelloSAT"].ToString();
								cfdi.selloCFD = objXMLReader["SelloCFD"].ToString();
								cfdi.FCertificadoSAT = objXMLReader["FechaTimbrado"].ToString();								
								break;
						}
					}
				}
			} catch (Exception ex) {
				clsGlobalesApp.Bitacora("Error al leer XML Pago iTimbre.\r\n" + ex.Message, true);
				return;
			}
			GuardarXMLPago_enTabla(cfdi, XML);
		}
		
		/// <summary>
		/// Requests the usage report from the JSON PAC and returns result.data.detalle as text.
		/// Returns null on a non-1 retcode, which leaves the label with just its prefix.
		/// </summary>
		string SolicitarCuenta_iTimbre()
		{			
			Cursor.Current = Cursors.WaitCursor;
			string strContent = PrepararConsultaTimbres();
			byte[] buffer = Encoding.UTF8.GetBytes(strContent);
			BitacoraTimbres("Consultando timbres de Servicio: "	+ opnFactura.direccionPAC);
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(opnFactura.direccionPAC);
			
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			req.ContentLength = buffer.Length;
			Stream reqStream = req.GetRequestStream();
			reqStream.Write(buffer, 0, buffer.Length);
			reqStream.Close();
			JObject jObject = JObject.Parse(new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd());
			Cursor.Current = Cursors.Default;			
			if (jObject["result"].Value<int>("retcode") == 1) {
				string resultData = ((object)jObject["result"]["data"]["detalle"]).ToString();
				BitacoraTimbres("Timbres usados: " + resultData);
				return resultData;
			} else {
				clsGlobalesApp.Bitacora(string.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\n", ((object)jObject["result"]["retcode"]).ToString()), true);
			}
			return null;
		}
		
		/// <summary>
		/// Builds the report request from a fixed start date up to today, formatted yyyy-MM-dd, in
		/// the same q= form encoding as the stamping request.
		/// </summary>
		string PrepararConsultaTimbres()
		{		
			try {
				JObject jConsulta = new JObject(
					new JProperty("method", "reporte"),
					new JProperty("params", new JObject(
						new JProperty("user", opnFactura.usuarioTimbrado),
						new JProperty("pass", opnFactura.contrasenaTimbrado),
						new JProperty("RFC", clsGlobales.Current.MiRFC),
						new JProperty("fecha_inicio", "2013-01-01"),
						new JProperty("fecha_final", string.Format("{0:yyyy-MM-dd}", DateTime.Today))
					))
				);
				return "q=" + HttpUtility.UrlEncode(jConsulta.ToString());
			} catch (Exception ex) {
				BitacoraTimbres(ex.Message + "\r\nAl preparar consulta de timbres");
				return null;
			}
		}
		
		/// <summary>
		/// Builds the cancellation request for the JSON PAC: credentials, RFC, the PEM key read
		/// from archivo.pem in the company folder, the pfx password stored by Obtener_DatosPAC, and
		/// a folios array holding only the document's UUID.
		/// </summary>
		string JsonCancelacion()
		{
			StreamReader objKEY = new StreamReader(Telnevo.Globales.clsGlobales.Current.rutaArchivosEmpresa + "\\archivo.pem");
			String key = objKEY.ReadToEnd();
			objKEY.Close();
			
			JObject jObject = new JObject(
				new JProperty("id", laSolicitud.serie + laSolicitud.idDocto),
				new JProperty("method", "cancelarCFDI"),
				new JProperty("params", new JObject(
					new JProperty("user", opnFactura.usuarioTimbrado),
					new JProperty("pass", opnFactura.contrasenaTimbrado),
					new JProperty("RFC", clsGlobales.Current.MiRFC),
					new JProperty("pfx_pass", Configuracion.Default.ContraCancela),
					new JProperty("pfx_pem", key),
					new JProperty("folios",
						          new JArray(
						          	rdDocumento["uuid"].ToString()
						          ))
				))
			);
			return "q=" + HttpUtility.UrlEncode(jObject.ToString());
		}
		
		/// <summary>
		/// Sends the cancellation built by JsonCancelacion and dispatches on operacion to update
		/// the invoice, note or payment records with the returned date and signature.
		/// </summary>
		void CancelarITimbre()
		{
			HttpWebRequest req;
			try {
				string strContent = JsonCancelacion();
				byte[] buffer = Encoding.UTF8.GetBytes(strContent);
				req = (HttpWebRequest)WebRequest.Create(opnFactura.direccionPAC);				
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				req.ContentLength = buffer.Length;
				Stream reqStream = req.GetRequestStream();
				reqStream.Write(buffer, 0, buffer.Length);
				reqStream.Close();
			} catch {
				MessageBox.Show("Error general al enviar paquete.");
				return;
			}
			string result = "";
			try {
				StreamReader myReader = new StreamReader(req.GetResponse().GetResponseStream());
				result = myReader.ReadToEnd();
				JObject jObject = JObject.Parse(result);
				// Only retcode 1 reaches the record updates. Other codes log the code and error.
				if (jObject["result"].Value<int>("retcode") == 1) {					
					try {						
						BitacoraTimbres(string.Format("ACUSE:\r\n{0}\r\n\r\n", ((object)jObject["result"]["acuse"]).ToString()));
						BitacoraTimbres(string.Format("FECHA:\r\n{0}\r\n\r\n", ((object)jObject["result"]["fecha"]).ToString()));
						BitacoraTimbres(string.Format("FIRMA:\r\n{0}\r\n\r\n", ((object)jObject["result"]["signature"]).ToString()));
						// Notes and invoices reuse the same update methods as the web service
						// path, fed with the JSON fecha and signature.
						if (laSolicitud.operacion == "CANCELARNOTA") {
							CancelarNotaCredito(((object)jObject["result"]["fecha"]).ToString(), ((object)jObject["result"]["signature"]).ToString());
						} else if (laSolicitud.operacion == "CANCELAR") {
							CancelarFactura(((object)jObject["result"]["fecha"]).ToString(), ((object)jObject["result"]["signature"]).ToString());
						}
						else if (laSolicitud.operacion == "CANCELARPAGOVENTA") {
							// Single payments also record the motive and replacement folio from
							// the cancel panel.
							mdlPago oPago = new mdlPago();
							oPago.idPago = laSolicitud.idDocto.ToString();
							oPago.seriePago = laSolicitud.serie;
							oPago.fCancelacionSAT = ((object)jObject["result"]["fecha"]).ToString();
							oPago.SelloCancelacionSAT = ((object)jObject["result"]["signature"]).ToString();
							oPago.masivo = false;
							oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
							oPago.motivoCancelacion = cboMotivoCancelacion.Text;
							oPago.folioSustitucionCancelacion = txtFolioSustitucion.Text;
							clsPago cPago = new clsPago();
							cPago.guardarTimbradoCancelacionPago(oPago, "VENTA");
							BitacoraTimbres(cPago.msgRespuesta, true);
						} else if (laSolicitud.operacion == "CANCELARPAGOFACTURA") {
							mdlPago oPago = new mdlPago();
							oPago.idPago = laSolicitud.idDocto.ToString();
							oPago.seriePago = laSolicitud.serie;
							oPago.fCancelacionSAT = ((object)jObject["result"]["fecha"]).ToString();
							oPago.SelloCancelacionSAT = ((object)jObject["result"]["signature"]).ToString();
							oPago.masivo = false;
							oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
							oPago.motivoCancelacion = cboMotivoCancelacion.Text;
							oPago.folioSustitucionCancelacion = txtFolioSustitucion.Text;
							clsPago cPago = new clsPago();
							cPago.guardarTimbradoCancelacionPago(oPago, "FACTURA");
							BitacoraTimbres(cPago.msgRespuesta, true);
						} else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA") {
							// Bulk payments pass idDocto as both idPago and idPagoMasivo and
							// record no motive or folio.
							mdlPago oPago = new mdlPago();
							oPago.idPago = laSolicitud.idDocto.ToString();
							oPago.idPagoMasivo = laSolicitud.idDocto.ToString();
							oPago.seriePago = laSolicitud.serie;
							oPago.fCancelacionSAT = ((object)jObject["result"]["fecha"]).ToString();
							oPago.SelloCancelacionSAT = ((object)jObject["result"]["signature"]).ToString();
							oPago.masivo = true;
							oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
							clsPago cPago = new clsPago();
							cPago.guardarTimbradoCancelacionPagoMasivo(oPago, "VENTA");
							BitacoraTimbres(cPago.msgRespuesta, true);
						} else if (laSolicitud.operacion == "CANCELARPAGOMASIVOFACTURA") {
							mdlPago oPago = new mdlPago();
							oPago.idPago = laSolicitud.idDocto.ToString();
							oPago.idPagoMasivo = laSolicitud.idDocto.ToString();
							oPago.seriePago = laSolicitud.serie;
							oPago.fCancelacionSAT = ((object)jObject["result"]["fecha"]).ToString();
							oPago.SelloCancelacionSAT = ((object)jObject["result"]["signature"]).ToString();
							oPago.masivo = true;
							oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
							clsPago cPago = new clsPago();
							cPago.guardarTimbradoCancelacionPagoMasivo(oPago, "FACTURA");
							BitacoraTimbres(cPago.msgRespuesta, true);
						} else {
							MessageBox.Show("Sin procedimiento para esta llamada " + laSolicitud.operacion, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					} catch {
						// Any exception in the success branch falls back to reading
						// result.folios.status and logging one of three known codes or a generic
						// message.
						if (((object)jObject["result"]["folios"]["status"]).ToString() == "202") {
							BitacoraTimbres("CFDI previamente cancelado: Código " + ((object)jObject["result"]["folios"]["status"]).ToString());
						}
						else if (((object)jObject["result"]["folios"]["status"]).ToString() == "203") {
							BitacoraTimbres("CFDI no correspondiente al emisor que solicita: Código " + ((object)jObject["result"]["folios"]["status"]).ToString());
						}
						else if (((object)jObject["result"]["folios"]["status"]).ToString() == "205") {
							BitacoraTimbres("CFDI no encontrado, favor de intentar más tarde: Código " + ((object)jObject["result"]["folios"]["status"]).ToString());
						}
						else {
							BitacoraTimbres("No satisfactorio: Código " + ((object)jObject["result"]["folios"]["status"]).ToString());
						}
					}
				} else {
					BitacoraTimbres("Código <> 1 ");
					BitacoraTimbres(jObject["result"].Value<int>("retcode").ToString());
					clsGlobalesApp.Bitacora(string.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((object)jObject["result"]["retcode"]).ToString(), ((object)jObject["result"]["error"]).ToString()), true);
				}
			} catch {
				// On parse or read failure the raw response text is logged before the general
				// error.
				BitacoraTimbres(result);
				MessageBox.Show("Error general al leer respuesta recibida.");
			}
		}
		
		/// <summary>
		/// Writes the invoice cancellation: baja, motive, replacement folio, seal, date, user and a
		/// server timestamp. An empty seal stops before any SQL.
		/// </summary>
		void CancelarFactura(string fCancelacionSAT, string SelloCancelacionSAT) {
			try {
				if (SelloCancelacionSAT == "") {
					clsGlobalesApp.Bitacora("No tiene sello de cancelación SAT.", true);
					return;
				}
				// The motive and folio come straight from the cancel panel controls, with quotes
				// doubled.
				string sql = "update tblfacturas set baja = 1, motivoCancelacion = '" + cboMotivoCancelacion.Text.Replace("'", "''") + "', folioSustitucionCancelacion = '" + txtFolioSustitucion.Text.Replace("'", "''") + "', timbradoCancelado = 1, sellocancelacionsat = '" + sqlTexto(SelloCancelacionSAT)
					+ "', fcancelacionsat = '" + sqlTexto(fCancelacionSAT) + "', idempleadob = " + laSolicitud.usuario.idUsuario;
				// The timestamp function depends on the driver: now() for MS Access, getdate()
				// otherwise.
				if (clsConexion.miConexion.controlador == "MS Access") {
					sql += ",fechab = now()";
				} else {
					sql += ",fechab = getdate()";
				}
				sql += " where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'";
				if (!clsConexion.EjecutarComando(sql, true)) {					
					MessageBox.Show("No se pudo cambiar el estatus de la factura.\r\n\r\n" + sql, "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				MessageBox.Show("Se ha cancelado factura correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.", "Cancelación.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch {
				MessageBox.Show("Error al afectar factura");
			}
		}

		/// <summary>
		/// Note version of CancelarFactura. It does not set timbradoCancelado.
		/// </summary>
		void CancelarNotaCredito(string fCancelacionSAT, string SelloCancelacionSAT) {
			try {
				if (SelloCancelacionSAT == "") {
					clsGlobalesApp.Bitacora("No tiene sello de cancelación SAT.", true);
					return;
				}
				string sql = "update tblNotasCredito set baja = 1, motivoCancelacion = '" + cboMotivoCancelacion.Text.Replace("'", "''") + "', folioSustitucionCancelacion = '" + txtFolioSustitucion.Text.Replace("'", "''") + "', sellocancelacionsat = '" + sqlTexto(SelloCancelacionSAT)
					+ "', fcancelacionsat = '" + sqlTexto(fCancelacionSAT) + "', idempleadob = " + laSolicitud.usuario.idUsuario;
				if (clsConexion.miConexion.controlador == "MS Access") {
					sql += ",fechab = now()";
				} else {
					sql += ",fechab = getdate()";
				}
				sql += " where id = " + sqlEntero(laSolicitud.idDocto) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'";
				if (!clsConexion.EjecutarComando(sql, true)) {					
					MessageBox.Show("No se pudo cambiar el estatus de la Nota de Crédito.\r\n\r\n" + sql, "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return;
				}
				MessageBox.Show("Se ha cancelado Nota de Crédito correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.", "Cancelación.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch {
				MessageBox.Show("Error al afectar Nota de Crédito");
			}
		}		
		#endregion
		/// <summary>
		/// Ends the whole application, not just this form.
		/// </summary>
		void btnCerrar_Click(object sender, EventArgs e)
		{			
			Application.Exit();
		}

		void btnBitacora_Click(object sender, EventArgs e)
		{
			Modulos.frmBitacora.Show();
		}

		/// <summary>
		/// Opens the e-mail form for the document just stamped. The matching ENVIAR operation is
		/// chosen and the document is re-read first, so rdDocumento holds the stored stamped row.
		/// </summary>
		void btnEnviar_Click(object sender, EventArgs e)
		{
			frmAuEnviar enviar = new frmAuEnviar();
			enviar.laSolicitud.serie = laSolicitud.serie;
			enviar.laSolicitud.idDocto = laSolicitud.idDocto;
			enviar.laSolicitud.usuario = laSolicitud.usuario;
			if (laSolicitud.operacion == "TIMBRARFACTURA") {								
				enviar.laSolicitud.operacion = "ENVIARFACTURA";
				// A failed lookup returns silently and the e-mail form is not shown.
				if (!ConsultarDocumento("FACTURA")) {
					return;
				}
			} else if (laSolicitud.operacion == "TIMBRARNOTA") {
				enviar.laSolicitud.operacion = "ENVIARNOTACREDITO";
				if (!ConsultarDocumento("NOTACREDITO")) {
					return;
				}
			} else if (laSolicitud.operacion == "TIMBRARPAGOVENTA") {
				enviar.laSolicitud.operacion = "ENVIARPAGOVENTA";
				if (!ConsultarDocumento("PAGOVENTA", laSolicitud.serie, laSolicitud.idDocto)) {					
					return;
				}
			} else if (laSolicitud.operacion == "TIMBRARPAGOFACTURA") {
				enviar.laSolicitud.operacion = "ENVIARPAGOFACTURA";
				if (!ConsultarDocumento("PAGOFACTURA", laSolicitud.serie, laSolicitud.idDocto)) {					
					return;
				}
			} else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA") {
				enviar.laSolicitud.operacion = "ENVIARPAGOMASIVOVENTA";
				Telnevo.Pagos.clsPago cPago = new Telnevo.Pagos.clsPago();
				// Bulk payments reload their member rows into clsGlobales.dtPagoMasivo before the
				// header is read.
				if (!cPago.consultarPagoMasivo(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.dtPagoMasivo))
				{
					clsGlobalesApp.Bitacora(cPago.msgRespuesta);
					return;
				}
				if (!ConsultarDocumento("PAGOMASIVO", laSolicitud.serie, laSolicitud.idDocto))
				{
					return;
				}
			} else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA") {
				enviar.laSolicitud.operacion = "ENVIARPAGOMASIVOFACTURA";
				Telnevo.Pagos.clsPago cPago = new Telnevo.Pagos.clsPago();
				if (!cPago.consultarPagoMasivo(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.dtPagoMasivo))
				{
					clsGlobalesApp.Bitacora(cPago.msgRespuesta);
					return;
				}
				if (!ConsultarDocumento("PAGOMASIVO", laSolicitud.serie, laSolicitud.idDocto))
				{
					return;
				}
			} else {
				clsGlobalesApp.Bitacora("Al intentar enviar. Sin llamada para este argumento. " + laSolicitud.operacion, true);
				return;
			}
			enviar.Show();
		}

		/// <summary>
		/// Opens the payment editor with the same request data, but only while the payment is not
		/// yet stamped.
		/// </summary>
		void btnPago_Click(object sender, EventArgs e)
		{
			bool bMasivo = false;
			if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA") {
				bMasivo = true;
			}
			mdlPago oPago = new mdlPago();
			oPago.seriePago = laSolicitud.serie;
			oPago.idPago = laSolicitud.idDocto;
			oPago.masivo = bMasivo;
			if (new clsPago().esTimbrado(oPago))
			{
				BitacoraTimbres("Ya fue timbrado pago previamente.", true);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}
			frmAuPago pago = new frmAuPago();
			pago.laSolicitud.operacion = laSolicitud.operacion;
			pago.laSolicitud.serie = laSolicitud.serie;
			pago.laSolicitud.idDocto = laSolicitud.idDocto;
			pago.laSolicitud.usuario = laSolicitud.usuario;
			pago.laSolicitud.corte = laSolicitud.corte;
			pago.laSolicitud.caja = laSolicitud.caja;
			pago.Show();
		}

		/// <summary>
		/// Sends the cancellation for the loaded document along the configured PAC path, then
		/// notifies the caller. Each branch needs a stored UUID.
		/// </summary>
		void btnTimbrarCancelar_Click(object sender, EventArgs e)
		{			
			if (!clsGlobales.Current.s_Usuario.permisoTimbrar) {
				BitacoraTimbres("Sin permiso para timbrar", true);
				return;
			}
			// Disabled before the UUID checks, so an early return also leaves it disabled.
			btnTimbrarCancelar.Enabled = false;			
			BitacoraTimbres("UUID: " + rdDocumento["uuid"].ToString());
			if (laSolicitud.operacion == "CANCELAR") {				
				if (rdDocumento["uuid"].ToString() == "") {					
					BitacoraTimbres("Factura no contiene UUID válido.", true);
					return;
				}
				// The folder name passed decides where the acuse file is saved under the shared
				// files folder.
				if (opnFactura.PAC == "Facture Hoy") {					
					cancelar2018FactureHoy("Facturas");
				} else {					
					CancelarITimbre();
				}
				// Only this branch shields the notification from exceptions.
				try {
					new clsComVB().enviarMensajeCS(10);											
				} catch {}
			} else if (laSolicitud.operacion == "CANCELARNOTA") {
				if (rdDocumento["uuid"].ToString() == "") {					
					BitacoraTimbres("Factura no contiene UUID válido.", true);
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					cancelar2018FactureHoy("NotasCredito");
				} else {
					BitacoraTimbres("Sin procedimiento para este PAC.");
				}
				new clsComVB().enviarMensajeCS(11);				
				return;
			} else if (laSolicitud.operacion == "CANCELARPAGOVENTA") {
				if (rdDocumento["uuid"].ToString() == "") {					
					BitacoraTimbres("Factura no contiene UUID válido.", true);
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					cancelar2018FactureHoy("Pagos");
				} else {
					CancelarITimbre();
				}
				new clsComVB().enviarMensajeCS(11);								
				return;
			} else if (laSolicitud.operacion == "CANCELARPAGOFACTURA") {
				if (rdDocumento["uuid"].ToString() == "") {					
					BitacoraTimbres("Factura no contiene UUID válido.", true);
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					cancelar2018FactureHoy("Pagos");
				} else {
					CancelarITimbre();
				}
				// After the PAC call, and whatever its result, the payment is also cancelled
				// locally as a FACTURA payment.
				new clsPago().cancelarPagoVenta(laSolicitud.idDocto, laSolicitud.serie, "FACTURA");
				new clsComVB().enviarMensajeCS(11);								
				return;
			} else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA" || laSolicitud.operacion == "CANCELARPAGOMASIVOFACTURA") {
				if (rdDocumento["uuid"].ToString() == "") {					
					BitacoraTimbres("Factura no contiene UUID válido.", true);
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					cancelar2018FactureHoy("Pagos");
				} else {
					CancelarITimbre();
				}
				new clsComVB().enviarMensajeCS(11);								
				return;
			} else if (laSolicitud.operacion == "ACUSECANCELACION") {
				BitacoraTimbres("Preparando para solicitar acuse. " + opnFactura.PAC);
				if (rdDocumento["uuid"].ToString() == "") {					
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					RecuperarAcuseCancelacion();
				} else {
					BitacoraTimbres("Sin procedimiento para este PAC.");
				}
				new clsComVB().enviarMensajeCS(10);				
				return;
			} else if (laSolicitud.operacion == "ACUSECANCELACIONNOTA") {
				if (rdDocumento["uuid"].ToString() == "") {					
					return;
				}
				if (opnFactura.PAC == "Facture Hoy") {
					RecuperarAcuseCancelacion();
				} else {
					BitacoraTimbres("Sin procedimiento para este PAC.");
				}
				new clsComVB().enviarMensajeCS(11);				
				return;
			} else {
				BitacoraTimbres("Al intentar timbrar cancelación. Sin procedimiento para esta llamada " + laSolicitud.operacion);
			}
		}

		/// <summary>
		/// Cancels the stamped CFDI through the web service proxy. It sends the XML file, the
		/// certificate, the Base64 key, the two-digit motive and the replacement folio, then saves
		/// the acuse and updates the matching records.
		/// </summary>
		void cancelar2018FactureHoy(string directorio = "Facturas")
		{
			// The certificate bytes come from opnFactura.ArchivoSQLCer through clsCFD.
			byte[] SQLCer = new clsCFD().obtenerArchivoCER(opnFactura.ArchivoSQLCer);
			MemoryStream objXML = new MemoryStream();
			try {
				objXML = clsUtilerias.FileToMemory(RutaArchivoXML);
			} catch {
				BitacoraTimbres("No se pudo cargar a memoria archivo: " + RutaArchivoXML);
			}
			// Covers FileToMemory returning null. A thrown error was already logged and leaves the
			// empty stream.
			if (objXML == null) {
				BitacoraTimbres("Archivo XML vacío: " + RutaArchivoXML, true);
				return;
			}
			byte[] XML = objXML.ToArray();			
			string tipoCancelacion;
			try {
				// The motive code is the first two characters of the combo text. For example, "02
				// COMPROBANTE EMITIDO CON ERRORES SIN RELACION" gives "02". Text shorter than 2
				// characters throws and is reported as invalid.
				tipoCancelacion = cboMotivoCancelacion.Text.Substring(0, 2);
			} catch {
				BitacoraTimbres("Motivo de cancelacion inválido.", true);
				return;
			}
			if (!(clsUtilerias.esNumerico(tipoCancelacion))) {
				BitacoraTimbres("Motivo de cancelacion no es numérico.", true);
				return;
			}
			
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			FHCancelar2019.WsCancelacionCFDI33 Servicio = new FHCancelar2019.WsCancelacionCFDI33();
			FHCancelar2019.wsResponseCancelacionBO Respuesta = Servicio.CancelarCFDI2022(
				opnFactura.usuarioTimbrado,
				opnFactura.contrasenaTimbrado,
				Convert.ToInt32(opnFactura.direccionPAC),
				XML,
				SQLCer,
				obtenerArchivoKey(),
				tipoCancelacion,
				txtFolioSustitucion.Text);
			// Success is a clear error flag with code 0, or code 24 whatever the flag says.
			if ((!Respuesta.isError && Respuesta.codigoError == 0) || Respuesta.codigoError == 24) {
				DateTime FechaHoraServicio = System.DateTime.Now;
				// The timestamp is the local clock at the moment of the response, not a date from
				// the service, and it is what the database stores as the cancellation date.
				BitacoraTimbres("Cancelación exitosa.\r\n" + FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n" + Respuesta.acuse[0].ToString());
				BitacoraTimbres("<<Acuse>>\r\n" + Convert.ToBase64String(Respuesta.acuse));
				BitacoraTimbres(FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss"));
				try {
					// A timestamp in the file name keeps repeated cancellations apart. For serie
					// "A" and id "15" the file is acuseCancelacionA15-<yyyyMMddHHmmss>.xml.
					File.WriteAllBytes(Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\" + directorio + "\\acuseCancelacion"	+ laSolicitud.serie + laSolicitud.idDocto + "-" + FechaHoraServicio.ToString("yyyyMMddHHmmss") + ".xml", Respuesta.acuse);
				} catch (Exception ex) {
					BitacoraTimbres("No se pudo guardar en archivo XML respuesta de cancelación.\r\n" + ex.Message);
				}
				//Cancelar en base de datos.
				if (laSolicitud.operacion == "CANCELARNOTA") {
					// The whole acuse, in Base64, is stored as the cancellation seal.
					CancelarNotaCredito(FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss"), Convert.ToBase64String(Respuesta.acuse));
				} else if (laSolicitud.operacion == "CANCELAR") {
					CancelarFactura(FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss"), Convert.ToBase64String(Respuesta.acuse));
				} else if (laSolicitud.operacion == "CANCELARPAGOVENTA") {
					clsPago cPago = new clsPago();
					// Single payments are reloaded from the database so the update carries the
					// full payment record.
					mdlPago oPago = cPago.cargarPagoVenta(laSolicitud.serie, laSolicitud.idDocto.ToString());
					oPago.fCancelacionSAT = FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss");
					oPago.SelloCancelacionSAT = Convert.ToBase64String(Respuesta.acuse);
					oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
					oPago.motivoCancelacion = cboMotivoCancelacion.Text;
					oPago.folioSustitucionCancelacion = txtFolioSustitucion.Text;
					cPago.guardarTimbradoCancelacionPago(oPago, "VENTA");
					BitacoraTimbres(cPago.msgRespuesta, true);
				} else if (laSolicitud.operacion == "CANCELARPAGOFACTURA") {
					clsPago cPago = new clsPago();
					mdlPago oPago = cPago.cargarPagoVenta(laSolicitud.serie, laSolicitud.idDocto.ToString());
					oPago.fCancelacionSAT = FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss");
					oPago.SelloCancelacionSAT = Convert.ToBase64String(Respuesta.acuse);
					oPago.masivo = false;
					oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
					oPago.motivoCancelacion = cboMotivoCancelacion.Text;
					oPago.folioSustitucionCancelacion = txtFolioSustitucion.Text;
					cPago.guardarTimbradoCancelacionPago(oPago, "FACTURA");
					BitacoraTimbres(cPago.msgRespuesta, true);
				} else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA") {
					mdlPago oPago = new mdlPago();
					oPago.idPago = laSolicitud.idDocto.ToString();
					oPago.idPagoMasivo = laSolicitud.idDocto.ToString();
					oPago.seriePago = laSolicitud.serie;
					oPago.fCancelacionSAT = FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss");
					oPago.SelloCancelacionSAT = Convert.ToBase64String(Respuesta.acuse);
					oPago.masivo = true;
					oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
					clsPago cPago = new clsPago();
					cPago.guardarTimbradoCancelacionPagoMasivo(oPago, "VENTA");
					BitacoraTimbres(cPago.msgRespuesta, true);
				} else if (laSolicitud.operacion == "CANCELARPAGOMASIVOFACTURA") {
					mdlPago oPago = new mdlPago();
					oPago.idPago = laSolicitud.idDocto.ToString();
					oPago.idPagoMasivo = laSolicitud.idDocto.ToString();
					oPago.seriePago = laSolicitud.serie;
					oPago.fCancelacionSAT = FechaHoraServicio.ToString("dd/MM/yyyy HH:mm:ss");
					oPago.SelloCancelacionSAT = Convert.ToBase64String(Respuesta.acuse);
					oPago.masivo = true;
					oPago.idUsuarioAlta = laSolicitud.usuario.idUsuario.ToString();
					clsPago cPago = new clsPago();
					cPago.guardarTimbradoCancelacionPagoMasivo(oPago, "FACTURA");
					BitacoraTimbres(cPago.msgRespuesta, true);
				} else {
					MessageBox.Show("Sin procedimiento para esta llamada " + laSolicitud.operacion, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			} else {
				// Each field is logged in its own try so that one missing value does not hide the
				// others.
				try {
					Globales.clsGlobalesApp.Bitacora("Código: " + Respuesta.codigoError);
				} catch { }
				try {
					Globales.clsGlobalesApp.Bitacora("EstatusCancelacion: " + Respuesta.estatusCancelacion);
				} catch { }
				try {
					Globales.clsGlobalesApp.Bitacora("Mensaje: " + Respuesta.mensaje);
				} catch { }
				try {
					Globales.clsGlobalesApp.Bitacora("ErrorAcuse: " + Convert.ToBase64String(Respuesta.acuse));
				} catch { }
				Globales.clsGlobalesApp.Bitacora("Respuesta PAC:\r\n" + Respuesta.mensaje, true);
			}
		}

		/// <summary>
		/// Returns the private key as Base64 using the password stored by Obtener_DatosPAC. The
		/// file location follows the same driver rule as the certificate. On failure it logs and
		/// returns "", and callers still send that.
		/// </summary>
		string obtenerArchivoKey()
		{
			OpenSSL.clsOpensslKey cOpenSSL = new OpenSSL.clsOpensslKey();

			try {
				string archivoKEY;
				if (clsConexion.miConexion.controlador == "MS Access") {
					archivoKEY = clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\"
					+ clsGlobales.Current.ArchivoKeyAccess;
				} else {
					archivoKEY = clsGlobales.Current.rutaArchivosEmpresa + "\\Archivo.key";
				}
				return cOpenSSL.obtenerLlaveBase64(archivoKEY, clsGlobales.Current.contrasenaKey);				
			} catch (Exception ex) {
				BitacoraTimbres("Al intentar obtener llave. " + ex.Message);
			}
			return "";
		}

		void btnAceptarCancelacion_Click(object sender, System.EventArgs e)
		{
			aceptarRechazarCancelacion(true, txtUUID.Text, clsGlobales.Current.MiRFC);			
		}
		
		/// <summary>
		/// Answers a pending cancellation request for one UUID with "Aceptacion" or "Rechazo",
		/// signing with the company certificate and key, and saves any returned XML as
		/// PETCION_&lt;uuid&gt;.XML in the shared folder.
		/// </summary>
		void aceptarRechazarCancelacion(bool aceptar, string elUUID, string RFC)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			FHCancelar2019.uuid UUIDAceptacionRechazo = new FHCancelar2019.uuid();
			UUIDAceptacionRechazo.uuid1 = elUUID;
			if (aceptar) {
				UUIDAceptacionRechazo.respuesta = "Aceptacion";
			} else {
				UUIDAceptacionRechazo.respuesta = "Rechazo";
			}
			FHCancelar2019.uuid[] arrayUUREchazos = new FHCancelar2019.uuid[] { UUIDAceptacionRechazo };
			byte[] SQLCer = new clsCFD().obtenerArchivoCER(opnFactura.ArchivoSQLCer);
			FHCancelar2019.WsCancelacionCFDI33 Servicio = new FHCancelar2019.WsCancelacionCFDI33();
			FHCancelar2019.wsResponseAceptaRechazoBO Respuesta = Servicio.AceptarRechazarCancelacion(
				opnFactura.usuarioTimbrado,
				opnFactura.contrasenaTimbrado,
				Convert.ToInt32(opnFactura.direccionPAC),
				RFC,
				SQLCer,
				obtenerArchivoKey(),
				arrayUUREchazos);
			BitacoraTimbres(Respuesta.mensaje, true);
			// The response bytes are decoded with the system default encoding for the log. The
			// file keeps the raw bytes.
			if (Respuesta.respuesta != null) {
				string XML = System.Text.Encoding.Default.GetString(Respuesta.respuesta);
				BitacoraTimbres(XML);
				File.WriteAllBytes(Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\PETCION_"	+ txtUUID.Text + ".XML", Respuesta.respuesta);
			}
		}
		/// <summary>
		/// Sends the XML file to the status service and shows the response. A null stream from
		/// FileToMemory returns without a call.
		/// </summary>
		void obtenerEstatusCancelacion(string laRutaArchivoXML)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			MemoryStream objCFDI = clsUtilerias.FileToMemory(laRutaArchivoXML);
			if (objCFDI == null) {
				return;
			}
			byte[] CFDI = objCFDI.ToArray();
			
			FHCancelar2019.WsCancelacionCFDI33 Servicio = new FHCancelar2019.WsCancelacionCFDI33();			
			
			FHCancelar2019.wsResponseStatusBO Respuesta = Servicio.ObtieneStatusCFDI(
				opnFactura.usuarioTimbrado,
				opnFactura.contrasenaTimbrado,
				Convert.ToInt32(opnFactura.direccionPAC),
				CFDI);
			BitacoraTimbres(Respuesta.mensaje);
			if (Respuesta.respuesta != null) {
				string XML = System.Text.Encoding.Default.GetString(Respuesta.respuesta);
				BitacoraTimbres(XML, true);
			}
		}
		
		void btnRechazarCancelacion_Click(object sender, EventArgs e)
		{
			aceptarRechazarCancelacion(false, txtUUID.Text, clsGlobales.Current.MiRFC);
		}

		/// <summary>
		/// Lists cancellation requests pending for the given receiver RFC in the log.
		/// </summary>
		void obtenerPeticionesPendientes(string RFCReceptor)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			FHCancelar2019.WsCancelacionCFDI33 Servicio = new FHCancelar2019.WsCancelacionCFDI33();
			FHCancelar2019.wsResponsePendientesBO Respuesta = Servicio.ObtienePeticionesPendientes(
				opnFactura.usuarioTimbrado,
				opnFactura.contrasenaTimbrado,
				Convert.ToInt32(opnFactura.direccionPAC),
				RFCReceptor);
			Globales.clsGlobalesApp.Bitacora(Respuesta.mensaje, true);
			if (Respuesta.pendientes != null) {
				Globales.clsGlobalesApp.Bitacora(System.Text.Encoding.Default.GetString(Respuesta.pendientes));
			}
		}
		
		void btnPeticionesPendientes_Click(object sender, EventArgs e)
		{
			obtenerPeticionesPendientes(clsGlobales.Current.MiRFC);
		}
		
		void btnObtenerEstatusCancelacion_Click(object sender, EventArgs e)
		{
			obtenerEstatusCancelacion(RutaArchivoXML);
		}
		
		/// <summary>
		/// Notifies the caller when the form closes, through the same rule as after payment
		/// stamping: the delegate for AUPAGOS, message 12 otherwise.
		/// </summary>
		void frmTimbrar_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (laSolicitud.moduloOrigen == "AUPAGOS")
			{
				this.AddItemCallback();				
			} else {
				new clsComVB().enviarMensajeCS(12);
			}
		}
		
		/// <summary>
		/// Checks the invoice's SAT product keys. When the catalog table is empty it offers to
		/// download it first, then validates using clsGlobales.Argumentos[2] and [3] as serie and
		/// id.
		/// </summary>
		void btnVerificarClaveProductoSAT_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			clsGlobalesApp.Bitacora("Verificando claves de producto SAT...");
			Modulos.frmBitacora.Show();
			clsProductoSAT clsProductoSAT = new clsProductoSAT();
			if (!clsProductoSAT.hayRegistrosClaveProductoSAT()) {
				clsGlobalesApp.Bitacora("No hay registros de clave producto SAT.", true);
				clsGlobalesApp.Bitacora("Descargando claves desde servidor Telnevo...", true);
				descargarClavesProductoSAT();
			}
			// The second check catches a download that was refused, cancelled or failed.
			if (!clsProductoSAT.hayRegistrosClaveProductoSAT()) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora("No hay registros de clave producto SAT.");
				return;
			}
			string mensajeError;
			// The validation message is logged whether the check passes or fails.
			if (clsProductoSAT.validarClaveProductoSATFactura(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out mensajeError)) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora(mensajeError);				
				clsGlobalesApp.Bitacora("Operación terminada correctamente.", true);
				return;
			}
			clsGlobalesApp.Bitacora(mensajeError);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Downloads the product key catalog from the web service, only for users with nivelAcceso
		/// 4 or higher and after a confirmation whose default answer is No.
		/// </summary>
		void descargarClavesProductoSAT()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (clsGlobales.Current.s_Usuario.nivelAcceso < 4) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
				return;
			}
			clsGlobalesApp.Bitacora("Este proceso puede llevar varios minutos debido a que son más de 50,000 registros a descargar, dependiendo de la velocidad y disponibilidad de su internet.", true);			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// The wait cursor is dropped while the dialog is open and restored afterwards.
			DialogResult dr = MessageBox.Show("¿Está seguro de actualizar la tabla de claves de producto SAT?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (dr != DialogResult.Yes) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora("Usuario cancela operación.");
				return;
			}
			clsProductoSAT clsProductoSAT = new clsProductoSAT();
			
			if (!clsProductoSAT.obtenerClavesProductoSATWS(clsUtileriasApp.obtenerVersionApp, clsGlobales.Current.s_Usuario.idUsuario.ToString())) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				clsGlobalesApp.Bitacora(clsProductoSAT.msgRespuesta, true);
				return;
			}
			clsGlobalesApp.Bitacora("Se ha descargado claves de producto SAT satisfactoriamente.", true);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// Opens the local taxes editor for this invoice's serie and id.
		/// </summary>
		void btnImpuestosLocales_Click(object sender, EventArgs e)
		{
			frmAuImpuestosLocales impLocales = new frmAuImpuestosLocales();
			impLocales.serieFactura = laSolicitud.serie;
			impLocales.idFactura = laSolicitud.idDocto;
			impLocales.Show();
		}

		void label3_Click(object sender, EventArgs e)
		{

		}

		void label4_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The local variable shadows the opnFactura field. It only opens the invoice options form
		/// and does not reload the options this form uses.
		/// </summary>
		void btnOpnFactura_Click(object sender, EventArgs e)
		{
			frmOpnFactura opnFactura = new frmOpnFactura();
			opnFactura.Show();
		}
	}
}

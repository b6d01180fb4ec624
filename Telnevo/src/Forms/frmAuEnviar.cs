/*
 * Builds and sends by email a business document or report chosen by laSolicitud.operacion; for
 * some operations it only creates and opens the PDF, then closes. On Load, each document branch
 * asks a report class to load the record and write its PDF. It copies that class's reader, file
 * names and amount strings into fields, and a prepararEnvio method fills the recipient, subject
 * and labels. Stamped XML is copied from the database into a file beside the PDF. The button
 * handlers branch on the same operation string and reuse the stored file names or
 * lblDocumento.Text to open, regenerate or attach those files, so Load must run first.
 * btnEnviar_Click sends everything through clsEnviarCorreo and then closes through
 * btbCerrar_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using Telnevo.Compras;
using Telnevo.Conexiones;
using Telnevo.Facturas;
using Telnevo.Globales;
using static Telnevo.Globales.Modulos;
using Telnevo.Pagos;
using Telnevo.Reportes;
using Telnevo.Utilerias;
using Telnevo.Ventas;

namespace Telnevo.Forms;

/// <summary>
/// State here is shared between Load and the button handlers. laSolicitud must be filled by the
/// opener before the form loads, because every handler branches on its operacion string. Later
/// clicks depend on the file names and document reader that the Load branch stores.
/// </summary>
public class frmAuEnviar : Form
{
	/// <summary>
	/// Request passed in by the opener. operacion picks the branch in every handler, and serie and
	/// idDocto identify the document. adjunto1 and adjunto2 are full file paths for report
	/// operations. moduloOrigen decides between closing the form and exiting the application in
	/// btbCerrar_Click.
	/// </summary>
	public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();

	/// <summary>
	/// Detail lines of the current document, reloaded by ConsultarDetalleDocumento. It is cleared
	/// before each load, so rows never pile up across calls.
	/// </summary>
	private DataTable dtDetalle = new DataTable();

	/// <summary>
	/// Invoked by btbCerrar_Click only when moduloOrigen is AUPAGOS. If it was never assigned, the
	/// call throws and the empty catch there swallows it.
	/// </summary>
	public AddItemDelegateEnviar AddItemCallback;

	private IContainer components;

	private Button btnBitacora;

	private Button btnReporte;

	public TextBox txtCorreoDe;

	private Button button2;

	private Button btnHTMLPredeterminado;

	private PictureBox pbCBB;

	private Label lblCliente;

	private Label lblDocumento;

	private Button btnAdjunto2;

	private Button btnAbrirPDF;

	private TextBox txtTitulo;

	private Label label5;

	private Label label4;

	private TextBox txtMensaje;

	private TextBox txtCorreoPara;

	private Label label3;

	private Label label2;

	private Button btnEnviar;

	private Button btnCerrar;

	private PictureBox pbLogo;

	private Button btnConfig;

	/// <summary>
	/// Amount text copied from the report class in Load and passed to Crystal as parameter 13 in
	/// btnReporte_Click.
	/// </summary>
	private string totalEnLetra;

	/// <summary>
	/// Copied from the report class in Load and passed to Crystal as parameter 16 in
	/// btnReporte_Click.
	/// </summary>
	private string granTotal;

	/// <summary>
	/// Copied from the report class in Load and passed to Crystal as parameter 17 in
	/// btnReporte_Click.
	/// </summary>
	private string sumaArts;

	/// <summary>
	/// A bare file name, not a path. Each handler prefixes the shared folder and a per-operation
	/// subfolder, such as Cotizaciones or facturas, to reach the PDF.
	/// </summary>
	public string nombreArchivoDocumento;

	/// <summary>
	/// Name of the XML written beside the PDF under facturas, notascredito or pagos, depending on
	/// the operation. btnEnviar_Click and btnAbrirXML_Click attach or open the file by this name.
	/// </summary>
	public string nombreArchivoXML;

	/// <summary>
	/// Header row of the current document, positioned on a row by a report class init or by
	/// ConsultarDocumento. The prepararEnvio methods, CargarXMLTimbrado, PreparaPagoMasivoVenta,
	/// PreparaPagoMasivoFactura and btnReporte_Click read columns from its current row, so it must
	/// be set before they run.
	/// </summary>
	private DataTableReader rdDocumento;

	/// <summary>
	/// Gross total set by ConsultarDetalleDocumento. It starts as the sum of rounded line amounts
	/// and is replaced by the header's totalBruto when that column can be read.
	/// </summary>
	private decimal TBruto;

	/// <summary>
	/// Taken from the header's totalIVAACREDITABLE column by ConsultarDetalleDocumento, and left
	/// unchanged when reading that column fails.
	/// </summary>
	private decimal totalIVA;

	private Button btnAbrirCarpeta;

	private Label lblBitacora;

	public frmAuEnviar()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Doubles every single quote so a value can sit inside a quoted SQL literal, so a'b becomes
	/// a''b. A null value becomes an empty string, which in the LIKE clauses here matches only an
	/// empty serie.
	/// </summary>
	private static string escaparSql(string valor)
	{
		return valor == null ? "" : valor.Replace("'", "''");
	}

	/// <summary>
	/// Accepts only text that long.TryParse can read, so 42 and -7 pass while 4a2, an empty string
	/// and null fail. Every query here that embeds an id unquoted runs only after this check
	/// passes.
	/// </summary>
	private static bool esIdValido(string id)
	{
		long numero;
		return long.TryParse(id, out numero);
	}

	/// <summary>
	/// Runs once as the form loads: it shows a random quote, puts the app version in the title,
	/// loads icons and the logo, then dispatches on laSolicitud.operacion. Document branches let a
	/// report class load the record and write its PDF, copy its reader and totals into fields, and
	/// fill the form through a prepararEnvio method. ABRIRPDF branches create and open a payment
	/// PDF, then close the form. Report branches only set the subject and the extra button.
	/// </summary>
	private void frmEnviar_Load(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
		base.Text = "Enviar " + clsUtileriasApp.obtenerVersionApp;
		cargarIconos();
		try
		{
			// A missing or unreadable logo is only logged, and the form carries on without it.
			pbLogo.Image = (Image)clsGlobales.Current.imagenLogotipo;
		}
		catch
		{
			clsGlobalesApp.Bitacora("Error al intentar cargar Logotipo en objeto imagen.");
		}
		// Fills the sender address and default message from the logged user's mail credential. A
		// false result here ends the whole application.
		if (!Obtener_DatosUsuario())
		{
			Cursor.Current = Cursors.Default;
			Application.Exit();
		}
		else
		{
			// With fewer than two command-line arguments the form stays an empty compose window:
			// no document is loaded and ajustarResolucion is not applied.
			if (clsGlobales.Argumentos.Length < 2)
			{
				Cursor.Current = Cursors.Default;
				return;
			}
			// init loads the quote into its reader and names the PDF. Both are copied into fields
			// before prepararEnvioCotizacion reads rdDocumento. The PDF is written only when the
			// form could be filled.
			if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				clsRptCotizacion clsRptCotizacion = new clsRptCotizacion();
				clsRptCotizacion.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptCotizacion.rdDocumento;
				nombreArchivoDocumento = clsRptCotizacion.nombreArchivoDocumento;
				if (!prepararEnvioCotizacion(nombreArchivoDocumento))
				{
					Cursor.Current = Cursors.Default;
				}
				else
				{
					clsRptCotizacion.crearDocumentoPDF();
				}
			}
			else if (laSolicitud.operacion == "ENVIARVENTA")
			{
				// Besides the reader and PDF name, this copies the XML name and the three amount
				// strings that btnReporte_Click later passes to Crystal.
				clsRptVenta clsRptVenta = new clsRptVenta();
				clsRptVenta.init(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptVenta.rdDocumento;
				nombreArchivoDocumento = clsRptVenta.nombreArchivoDocumento;
				nombreArchivoXML = clsRptVenta.nombreArchivoXML;
				totalEnLetra = clsRptVenta.totalenLetra;
				sumaArts = clsRptVenta.sumaArts;
				granTotal = clsRptVenta.granTotal;
				if (!prepararEnvioVenta(nombreArchivoDocumento))
				{
					Cursor.Current = Cursors.Default;
				}
				else
				{
					clsRptVenta.crearDocumentoPDF();
				}
			}
			else if (laSolicitud.operacion == "ENVIARCOMPRA")
			{
				// The reader and file name go straight into prepararEnvioCompra without being
				// stored, so rdDocumento and nombreArchivoDocumento are not set here. The compras
				// handlers later take the file name from lblDocumento.Text instead.
				clsRptCompra clsRptCompra = new clsRptCompra();
				clsRptCompra.init(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioCompra(clsRptCompra.nombreArchivoDocumento, clsRptCompra.rdDocumento))
				{
					Cursor.Current = Cursors.Default;
				}
				else
				{
					clsRptCompra.crearDocumentoPDF();
				}
			}
			else if (laSolicitud.operacion == "ENVIARORDENCOMPRA")
			{
				// Same pattern as the purchase branch: the file name reaches the other handlers
				// only through lblDocumento.Text.
				clsRptOrdenCompra clsRptOrdenCompra = new clsRptOrdenCompra();
				clsRptOrdenCompra.init(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioOrdenCompra(clsRptOrdenCompra.nombreArchivoDocumento, clsRptOrdenCompra.rdDocumento))
				{
					Cursor.Current = Cursors.Default;
				}
				else
				{
					clsRptOrdenCompra.crearDocumentoPDF();
				}
			}
			else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				// A failed prepare returns at once, skipping the XML, the PDF and the resolution
				// adjustment. Otherwise the stamped XML from the reader is written under
				// notascredito, under the same name btnEnviar_Click attaches, before the PDF is
				// created.
				clsRptDocumento clsRptDocumento = new clsRptDocumento();
				clsRptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptDocumento.rdDocumento;
				nombreArchivoDocumento = clsRptDocumento.nombreArchivoDocumento;
				nombreArchivoXML = clsRptDocumento.nombreArchivoXML;
				totalEnLetra = clsRptDocumento.totalenLetra;
				sumaArts = clsRptDocumento.sumaArts;
				granTotal = clsRptDocumento.granTotal;
				if (!prepararEnvioNotaCredito(nombreArchivoDocumento))
				{
					Cursor.Current = Cursors.Default;
					return;
				}
				mdlCFDI cfdi = new mdlCFDI();
				CargarXMLTimbrado(cfdi, clsGlobales.Current.rutaArchivosCompartidos + "\\notascredito\\" + nombreArchivoXML, "NOTACREDITO");
				clsRptDocumento.crearDocumentoPDF("NOTACREDITO");
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				// Here the PDF is written first and the XML second, both only when the form could
				// be filled.
				clsRptFactura clsRptFactura = new clsRptFactura();
				clsRptFactura.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptFactura.rdDocumento;
				nombreArchivoDocumento = clsRptFactura.nombreArchivoDocumento;
				nombreArchivoXML = clsRptFactura.nombreArchivoXML;
				totalEnLetra = clsRptFactura.totalenLetra;
				sumaArts = clsRptFactura.sumaArts;
				granTotal = clsRptFactura.granTotal;
				if (!prepararEnvioFactura(nombreArchivoDocumento))
				{
					Cursor.Current = Cursors.Default;
				}
				else
				{
					clsRptFactura.crearDocumentoPDF();
					mdlCFDI cfdi2 = new mdlCFDI();
					CargarXMLTimbrado(cfdi2, clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + nombreArchivoXML, "FACTURA");
				}
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
			{
				// The pagos folder is created if needed. If that fails, loading stops here with
				// only a log entry.
				if (!clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos"))
				{
					clsGlobalesApp.Bitacora("No existe directorio: " + clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
					return;
				}
				// Unlike most branches, init's result is checked here. A failed init logs the
				// serie and id and stops.
				clsRptDocumento clsRptDocumento2 = new clsRptDocumento();
				if (!clsRptDocumento2.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos))
				{
					clsGlobalesApp.Bitacora("No se pudo inicializar documento " + laSolicitud.serie + laSolicitud.idDocto);
					return;
				}
				rdDocumento = clsRptDocumento2.rdDocumento;
				nombreArchivoDocumento = clsRptDocumento2.nombreArchivoDocumento;
				nombreArchivoXML = clsRptDocumento2.nombreArchivoXML;
				totalEnLetra = clsRptDocumento2.totalenLetra;
				sumaArts = clsRptDocumento2.sumaArts;
				granTotal = clsRptDocumento2.granTotal;
				// PreparaPagoVenta writes the payment PDF itself and then replaces
				// nombreArchivoXML with the payment XML's name.
				PreparaPagoVenta();
			}
			else if (laSolicitud.operacion == "ENVIARPAGOCOMPRA")
			{
				// Recipient details come from the report's loaded compra model instead of a
				// reader. This branch makes no separate crearDocumentoPDF call.
				clsRptPagoCompra clsRptPagoCompra = new clsRptPagoCompra();
				clsRptPagoCompra.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioPagoCompra(clsRptPagoCompra.nombreArchivoDocumento, clsRptPagoCompra.laCompra.nombreProveedor, clsRptPagoCompra.laCompra.email, clsRptPagoCompra.laCompra.Referencia))
				{
					Cursor.Current = Cursors.Default;
				}
			}
			else if (laSolicitud.operacion == "ENVIARPAGOFACTURA")
			{
				if (!clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos"))
				{
					clsGlobalesApp.Bitacora("No existe directorio: " + clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
					return;
				}
				// imprimirPagoFactura yields the PDF name and dtfac, whose rows supply the
				// recipient name, email and reference.
				clsRptPagoVenta clsRptPagoVenta = new clsRptPagoVenta();
				clsRptPagoVenta.imprimirPagoFactura(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioPagoFactura(clsRptPagoVenta.nombreArchivoDocumento, clsRptPagoVenta.dtfac))
				{
					Cursor.Current = Cursors.Default;
				}
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA" || laSolicitud.operacion == "ENVIARPAGOMASIVOFACTURA")
			{
				// Shared by both bulk-payment send operations. The reader from init supplies the
				// invoice id and serie that PreparaPagoMasivoVenta needs. A non-null table means
				// the form was filled and the XML written, and only then is the bulk PDF printed
				// and saved, with the report's response message logged.
				clsRptDocumento clsRptDocumento3 = new clsRptDocumento();
				clsRptDocumento3.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptDocumento3.rdDocumento;
				nombreArchivoDocumento = clsRptDocumento3.nombreArchivoDocumento;
				nombreArchivoXML = clsRptDocumento3.nombreArchivoXML;
				totalEnLetra = clsRptDocumento3.totalenLetra;
				sumaArts = clsRptDocumento3.sumaArts;
				granTotal = clsRptDocumento3.granTotal;
				DataTable dataTable = PreparaPagoMasivoVenta();
				if (dataTable != null)
				{
					clsRptDocumento3.imprimirPagoMasivo(clsGlobales.dtPagoMasivo, rdDocumento, dataTable);
					clsGlobalesApp.Bitacora(clsRptDocumento3.msgRespuesta);
					if (!clsRptDocumento3.guardarDocumentoPDF("PAGOMASIVOVENTA"))
					{
						clsGlobalesApp.Bitacora(clsRptDocumento3.msgRespuesta);
					}
				}
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOCOMPRA")
			{
				// Only the form is filled from the loaded compra; no PDF or XML step follows in
				// this branch.
				clsRptPagoCompra clsRptPagoCompra2 = new clsRptPagoCompra();
				clsRptPagoCompra2.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioPagoMasivoCompra(clsRptPagoCompra2.nombreArchivoDocumento, clsRptPagoCompra2.laCompra))
				{
					Cursor.Current = Cursors.Default;
				}
			}
			else if (laSolicitud.operacion == "ENVIARSOPORTE")
			{
				// Fixed support recipient and subject. btnEnviar_Click adds company details to the
				// body and sends no attachment for this operation.
				txtCorreoPara.Text = "soporte@proveedor.example";
				txtTitulo.Text = "Solicitud de soporte";
			}
			else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
			{
				// Report operations get their files as full paths in adjunto1 and adjunto2 from
				// the opener. The second button is relabelled XLS, and btnAbrirXML_Click makes it
				// open adjunto1.
				txtCorreoPara.Text = "";
				txtTitulo.Text = "Reporte de facturas y notas de crédito.";
				btnAdjunto2.Visible = true;
				btnAdjunto2.Text = "XLS";
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGREGARINVENTARIO")
			{
				// This report uses only adjunto1, so both the second-file button and the Crystal
				// button are hidden.
				txtCorreoPara.Text = "";
				txtTitulo.Text = "Reporte de agregar inventario.";
				btnAdjunto2.Visible = false;
				btnReporte.Visible = false;
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS")
			{
				txtCorreoPara.Text = "";
				txtTitulo.Text = "Reporte de Pagos a " + clsGlobales.Current.N_Ventas;
				btnAdjunto2.Visible = true;
				btnAdjunto2.Text = "XLS";
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSDIARIO")
			{
				// For the daily payments report the PDF button is hidden, and the XLS button opens
				// adjunto2.
				btnReporte.Visible = false;
				txtCorreoPara.Text = "";
				txtTitulo.Text = "Reporte de Pagos diario";
				btnAbrirPDF.Visible = false;
				btnAdjunto2.Visible = true;
				btnAdjunto2.Text = "XLS";
			}
			else if (laSolicitud.operacion == "ENVIARRPTVENTASDIARIAS")
			{
				// The subject also serves as the document label for this report.
				txtCorreoPara.Text = "";
				txtTitulo.Text = "Reporte de " + clsGlobales.Current.N_Ventas + " diarias";
				lblDocumento.Text = txtTitulo.Text;
				btnAdjunto2.Visible = true;
				btnAdjunto2.Text = "XLS";
			}
			else if (laSolicitud.operacion == "ABRIRPDFPAGOVENTA")
			{
				// Open-only flow: builds the payment PDF, fills the form so a failure can stop
				// before opening, hands the file to Process.Start, then closes. Any error from
				// Process.Start is ignored and the form still closes.
				if (!clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos"))
				{
					clsGlobalesApp.Bitacora("No existe directorio: " + clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
					return;
				}
				clsRptPagoVenta clsRptPagoVenta2 = new clsRptPagoVenta();
				clsRptPagoVenta2.imprimirPagoVenta(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				if (!prepararEnvioPagoVenta(clsRptPagoVenta2.nombreArchivoDocumento, clsRptPagoVenta2.dtfac))
				{
					Cursor.Current = Cursors.Default;
					return;
				}
				try
				{
					Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + clsRptPagoVenta2.nombreArchivoDocumento);
				}
				catch
				{
				}
				Close();
			}
			else if (laSolicitud.operacion == "ABRIRPDFPAGOFACTURA")
			{
				if (!clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos"))
				{
					clsGlobalesApp.Bitacora("No existe directorio: " + clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
					return;
				}
				clsRptPagoVenta clsRptPagoVenta3 = new clsRptPagoVenta();
				clsRptPagoVenta3.imprimirPagoFactura(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				// Unlike ABRIRPDFPAGOVENTA, this branch keeps the report's reader in rdDocumento.
				rdDocumento = clsRptPagoVenta3.rdDocumento;
				if (!prepararEnvioPagoFactura(clsRptPagoVenta3.nombreArchivoDocumento, clsRptPagoVenta3.dtfac))
				{
					Cursor.Current = Cursors.Default;
					return;
				}
				try
				{
					Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + clsRptPagoVenta3.nombreArchivoDocumento);
				}
				catch
				{
				}
				Close();
			}
			else if (laSolicitud.operacion == "ABRIRPDFPAGOMASIVOVENTA")
			{
				// Same steps as ENVIARPAGOMASIVOVENTA, then opens the PDF named by init and closes
				// the form, whether or not PreparaPagoMasivoVenta returned a table.
				clsRptDocumento clsRptDocumento5 = new clsRptDocumento();
				clsRptDocumento5.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptDocumento5.rdDocumento;
				nombreArchivoDocumento = clsRptDocumento5.nombreArchivoDocumento;
				nombreArchivoXML = clsRptDocumento5.nombreArchivoXML;
				totalEnLetra = clsRptDocumento5.totalenLetra;
				sumaArts = clsRptDocumento5.sumaArts;
				granTotal = clsRptDocumento5.granTotal;
				DataTable dataTable3 = PreparaPagoMasivoVenta();
				if (dataTable3 != null)
				{
					clsRptDocumento5.imprimirPagoMasivo(clsGlobales.dtPagoMasivo, rdDocumento, dataTable3);
					clsGlobalesApp.Bitacora(clsRptDocumento5.msgRespuesta);
					if (!clsRptDocumento5.guardarDocumentoPDF("PAGOMASIVOVENTA"))
					{
						clsGlobalesApp.Bitacora(clsRptDocumento5.msgRespuesta);
					}
				}
				try
				{
					Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + nombreArchivoDocumento);
				}
				catch
				{
				}
				Close();
			}
			else if (laSolicitud.operacion == "ABRIRPDFPAGOMASIVOFACTURA")
			{
				// Bulk-invoice counterpart of the branch above. Here the result of
				// guardarDocumentoPDF is neither checked nor logged.
				clsRptDocumento clsRptDocumento6 = new clsRptDocumento();
				clsRptDocumento6.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
				rdDocumento = clsRptDocumento6.rdDocumento;
				nombreArchivoDocumento = clsRptDocumento6.nombreArchivoDocumento;
				nombreArchivoXML = clsRptDocumento6.nombreArchivoXML;
				totalEnLetra = clsRptDocumento6.totalenLetra;
				sumaArts = clsRptDocumento6.sumaArts;
				granTotal = clsRptDocumento6.granTotal;
				DataTable dataTable4 = PreparaPagoMasivoFactura();
				if (dataTable4 != null)
				{
					clsRptDocumento6.imprimirPagoMasivo(clsGlobales.dtPagoMasivo, rdDocumento, dataTable4);
					clsRptDocumento6.guardarDocumentoPDF("PAGOMASIVOFACTURA");
				}
				try
				{
					Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + nombreArchivoDocumento);
				}
				catch
				{
				}
				Close();
			}
			else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA")
			{
				// Sends every payment of one sale. The attachment is the opener's adjunto1, and
				// the sale model only supplies recipient, client name and subject. If the model
				// reports an unsuccessful load, the form closes.
				mdlVenta mdlVenta = new clsVenta().cargarVenta(laSolicitud.idDocto);
				if (!mdlVenta.satisfactorio)
				{
					Close();
					return;
				}
				txtCorreoPara.Text = mdlVenta.correo;
				lblCliente.Text = mdlVenta.nombreCliente;
				// txtTitulo has no designer text, so the subject becomes the reference followed by
				// a space.
				txtTitulo.Text = mdlVenta.referencia + " " + txtTitulo.Text;
				lblDocumento.Text = "VENTA_" + laSolicitud.idDocto;
				btnReporte.Visible = false;
			}
			else if (laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
			{
				// The label joins FACTURA_, the serie and the id with no separator, so serie A and
				// id 15 give FACTURA_A15.
				mdlFactura mdlFactura = new clsFactura().cargarFactura(laSolicitud.serie, laSolicitud.idDocto);
				if (!mdlFactura.satisfactorio)
				{
					Close();
					return;
				}
				txtCorreoPara.Text = mdlFactura.correo;
				lblCliente.Text = mdlFactura.nombreCliente;
				txtTitulo.Text = mdlFactura.referencia + " " + txtTitulo.Text;
				lblDocumento.Text = "FACTURA_" + laSolicitud.serie + laSolicitud.idDocto;
				btnReporte.Visible = false;
			}
			else
			{
				// An unknown operation is reported visibly, but the form stays open with only the
				// sender and default message filled.
				clsGlobalesApp.Bitacora("Load: No existe procedimiemto para este argumento:" + laSolicitud.operacion, Visible: true);
			}
			// Runs after every branch that did not return early.
			clsResolucion.ajustarResolucion(this);
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// Parses the stamped XML in rdDocumento's xml column into cfdi, using the invoice reader for
	/// FACTURA and the credit-note reader otherwise, then writes the same text to laRuta. The XML
	/// button is made visible before anything can fail. An empty column is logged and processing
	/// continues. Any exception is logged with the path and the method returns false.
	/// </summary>
	private bool CargarXMLTimbrado(mdlCFDI cfdi, string laRuta, string tipoDocumento)
	{
		clsGlobalesApp.Bitacora("Ruta: " + laRuta);
		btnAdjunto2.Visible = true;
		try
		{
			if (rdDocumento["xml"].ToString() == "")
			{
				clsGlobalesApp.Bitacora("\r\nError, XML timbrado de tabla vacío.");
			}
			clsCFD clsCFD = new clsCFD();
			if (tipoDocumento == "FACTURA")
			{
				clsCFD.LeerXMLFactura(cfdi, laSolicitud.serie, laSolicitud.idDocto, rdDocumento["xml"].ToString());
			}
			else
			{
				clsCFD.LeerXMLNotaCredito(cfdi, laSolicitud.serie, laSolicitud.idDocto, rdDocumento["xml"].ToString());
			}
			File.WriteAllText(laRuta, rdDocumento["xml"].ToString());
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("No se pudo cargar XML de tabla en archivo.\r\n" + laRuta + "\r\n" + ex.Message);
		}
		return false;
	}

	/// <summary>
	/// Copies one payment's stamped XML from PAGOS_VENTAS, matched by id and serie, into the file
	/// laRuta. The query text is built first but runs only after esIdValido accepts idDocto. An
	/// empty cadenaXML returns false; otherwise the file is written and true returned. No row, or
	/// any exception, is logged and returns false, and the exception log includes the query.
	/// </summary>
	private bool CargarXMLPagoTimbrado(string laRuta)
	{
		clsGlobalesApp.Bitacora("Ruta: " + laRuta);
		btnAdjunto2.Visible = true;
		string sInst = "select cadenaXML from PAGOS_VENTAS where id = " + laSolicitud.idDocto + " and serie like '" + escaparSql(laSolicitud.serie) + "'";
		try
		{
			if (!esIdValido(laSolicitud.idDocto))
			{
				clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos.");
				return false;
			}
			using DataTableReader dataTableReader = new DataTableReader(clsConexion.GetData4(sInst));
			// The body returns on its first pass, so this loop only ever reads the first row.
			while (dataTableReader.Read())
			{
				if (dataTableReader["cadenaxml"].ToString() == "")
				{
					clsGlobalesApp.Bitacora("\r\nError, XML de pago timbrado de tabla vacío.");
					return false;
				}
				File.WriteAllText(laRuta, dataTableReader["cadenaxml"].ToString());
				return true;
			}
			clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos.");
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("No se pudo cargar pago XML de tabla en archivo.\r\n\r\n" + ex.Message + "\r\n" + sInst);
		}
		return false;
	}

	/// <summary>
	/// Same as CargarXMLPagoTimbrado but matched on idPagoMasivo. If several rows share that value,
	/// only the first row's XML is written.
	/// </summary>
	private bool CargarXMLPagoMasivoTimbrado(string laRuta)
	{
		clsGlobalesApp.Bitacora("Ruta: " + laRuta);
		btnAdjunto2.Visible = true;
		string sInst = "select cadenaXML from PAGOS_VENTAS where idPagoMasivo = " + laSolicitud.idDocto + " and serie like '" + escaparSql(laSolicitud.serie) + "'";
		try
		{
			if (!esIdValido(laSolicitud.idDocto))
			{
				clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos masivos.");
				return false;
			}
			using DataTableReader dataTableReader = new DataTableReader(clsConexion.GetData4(sInst));
			while (dataTableReader.Read())
			{
				if (dataTableReader["cadenaXML"].ToString() == "")
				{
					clsGlobalesApp.Bitacora("\r\nError, XML de pago masivo timbrado de tabla vacío.");
					return false;
				}
				File.WriteAllText(laRuta, dataTableReader["cadenaXML"].ToString());
				return true;
			}
			clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos.");
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("No se pudo cargar pago masivo XML de tabla en archivo.\r\n\r\n" + ex.Message + "\r\n" + sInst);
		}
		// Reached after a caught exception or when no row came back; in the no-row case this
		// message follows the one logged inside the try.
		clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos masivos.");
		return false;
	}

	/// <summary>
	/// Copies the sender address and stored default message from the logged user's mail credential
	/// into the form. As written it always returns true.
	/// </summary>
	private bool Obtener_DatosUsuario()
	{
		txtCorreoDe.Text = clsGlobales.Current.s_Usuario.credencialCorreo.correo;
		txtMensaje.Text = clsGlobales.Current.s_Usuario.credencialCorreo.msgPredeterminado;
		return true;
	}

	/// <summary>
	/// Loads button images and the window icon from IMAGENES/ICONOS under the application path. The
	/// first file that fails to load stops the rest and shows its error in a message box, leaving
	/// the later buttons without images.
	/// </summary>
	private void cargarIconos()
	{
		try
		{
			btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/correo.ico");
			btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");
			btnConfig.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/herramienta.ico");
			btnAbrirCarpeta.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/explorar.ico");
			btnAbrirPDF.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/pdf.ico");
			base.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/correo.ico");
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Al cargar Iconos");
		}
	}

	/// <summary>
	/// Takes serie and id from command-line arguments 2 and 3, so the argument array needs at least
	/// four entries.
	/// </summary>
	public bool ConsultarDocumento(string Documento)
	{
		return ConsultarDocumento(Documento, clsGlobales.Argumentos[2], clsGlobales.Argumentos[3]);
	}

	/// <summary>
	/// Picks the header table for Documento and, when a row exists, leaves rdDocumento on it and
	/// returns ConsultarDetalleDocumento's result. An invalid id, an unknown type, no rows or any
	/// exception all return false. VENTA and COTIZACION ignore serie and add totalPendiente as
	/// total minus totalPagado, so 1000 and 400 give 600.
	/// </summary>
	public bool ConsultarDocumento(string Documento, string serie, string id)
	{
		if (!esIdValido(id))
		{
			return false;
		}
		string cInst;
		if (Documento == "FACTURA")
		{
			cInst = "select * from tblfacturas where id = " + id + " and serie like '" + escaparSql(serie) + "'";
		}
		else if (Documento == "NOTACREDITO")
		{
			cInst = "select * from tblNotaSCredito where id = " + id + " and serie like '" + escaparSql(serie) + "'";
		}
		else if (Documento == "VENTA")
		{
			cInst = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + id;
		}
		else if (Documento == "COTIZACION")
		{
			cInst = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + id;
		}
		else if (Documento == "PAGOVENTA")
		{
			cInst = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + escaparSql(serie) + "'";
		}
		else if (Documento == "PAGOFACTURA")
		{
			cInst = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + escaparSql(serie) + "'";
		}
		else
		{
			// PAGOMASIVO matches on idPagoMasivo, so the reader may hold several payments; only
			// the first is read.
			if (!(Documento == "PAGOMASIVO"))
			{
				return false;
			}
			cInst = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + escaparSql(serie) + "'";
		}
		try
		{
			// The field keeps this reader, so every later column lookup sees whichever row Read
			// last reached.
			rdDocumento = new DataTableReader(clsConexion.GetData2(cInst));
			if (rdDocumento.HasRows)
			{
				// Returns on the first Read, leaving rdDocumento on the first row.
				while (rdDocumento.Read())
				{
					return ConsultarDetalleDocumento(Documento, serie, id);
				}
			}
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Loads the detail lines into dtDetalle and derives TBruto and totalIVA. Payment types have no
	/// detail table and return true at once, while unknown types return false. Any exception,
	/// including a missing cantidad or precio column, returns false.
	/// </summary>
	private bool ConsultarDetalleDocumento(string Documento, string serieDocto, string idDocto)
	{
		try
		{
			string cInst;
			if (Documento == "COTIZACION")
			{
				cInst = "select * from detalleCOTIZACION where idCotizacion = " + idDocto;
			}
			else if (Documento == "VENTA")
			{
				cInst = "select * from detallevtas where idventa = " + idDocto;
			}
			else if (Documento == "NOTACREDITO")
			{
				cInst = "select * from tbldetalleNC where idNOTA = " + idDocto;
			}
			else if (Documento == "FACTURA")
			{
				cInst = "select * from tbldetallefacturas where idfactura = " + idDocto + " and serieFactura like '" + escaparSql(serieDocto) + "'";
			}
			else
			{
				if (Documento == "PAGOVENTA")
				{
					return true;
				}
				if (Documento == "PAGOFACTURA")
				{
					return true;
				}
				if (Documento == "PAGOMASIVO")
				{
					return true;
				}
				return false;
			}
			// Totals and the table are reset before the id check, so an invalid id leaves
			// dtDetalle empty and TBruto at zero.
			TBruto = 0m;
			dtDetalle.Clear();
			if (!esIdValido(idDocto))
			{
				return false;
			}
			using (DataTableReader dr = new DataTableReader(clsConexion.GetData3(cInst)))
			{
				dtDetalle.Load(dr);
			}
			foreach (DataRow row in dtDetalle.Rows)
			{
				// Each line amount is rounded to two decimals by formatting and parsing it before
				// being added, so 3 × 1.337 = 4.011 adds 4.01. Both steps use the current culture,
				// so the decimal separator matches on the way back.
				TBruto += Convert.ToDecimal(string.Format("{0:#0.00}", Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"])));
			}
			// A readable totalBruto on the header replaces the summed value; if reading it throws,
			// the sum stays.
			try
			{
				TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
			}
			catch
			{
			}
			try
			{
				totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
			}
			catch
			{
			}
			return true;
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Writes the single-payment PDF and its table through clsRptPagoVenta, fills the form, and
	/// writes the stamped XML into pagos. Only then does it store the report's XML name in
	/// nombreArchivoXML for btnEnviar_Click and btnAbrirXML_Click. A failed folder or prepare step
	/// returns before the XML step, leaving the name set in Load.
	/// </summary>
	private void PreparaPagoVenta()
	{
		if (!clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos"))
		{
			clsGlobalesApp.Bitacora("No existe directorio: " + clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
			return;
		}
		clsRptPagoVenta clsRptPagoVenta = new clsRptPagoVenta();
		clsGlobalesApp.Bitacora("Abriendo pago " + laSolicitud.serie + laSolicitud.idDocto);
		clsRptPagoVenta.imprimirPagoVenta(laSolicitud.serie, laSolicitud.idDocto, clsGlobales.Current.rutaArchivosCompartidos);
		if (!prepararEnvioPagoVenta(clsRptPagoVenta.nombreArchivoDocumento, clsRptPagoVenta.dtfac))
		{
			Cursor.Current = Cursors.Default;
			return;
		}
		CargarXMLPagoTimbrado(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + clsRptPagoVenta.nombreArchivoXML);
		nombreArchivoXML = clsRptPagoVenta.nombreArchivoXML;
	}

	/// <summary>
	/// Takes the invoice id and serie from rdDocumento's current row and loads that invoice's
	/// recipient data with consultarFacturaPago. It then fills the form and writes the bulk XML
	/// under pagos using nombreArchivoXML. Returns the invoice table for imprimirPagoMasivo, or
	/// null on any failure, which makes the caller skip the PDF. The result of the XML write is not
	/// checked.
	/// </summary>
	private DataTable PreparaPagoMasivoVenta()
	{
		string text;
		string serie;
		try
		{
			text = rdDocumento["idFactura"].ToString();
			serie = rdDocumento["serieFactura"].ToString();
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("Error al consultar id Pago masivo para preparacion.\r\n" + ex.Message);
			return null;
		}
		if (!new clsFactura().consultarFacturaPago(serie, text, out var dtFacturaPago))
		{
			clsGlobalesApp.Bitacora("No se pudo consultar factura de vta. " + laSolicitud.serie + laSolicitud.idDocto);
			return null;
		}
		if (!prepararEnvioPagoMasivoVenta(nombreArchivoDocumento, dtFacturaPago))
		{
			Cursor.Current = Cursors.Default;
			return null;
		}
		CargarXMLPagoMasivoTimbrado(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
		return dtFacturaPago;
	}

	/// <summary>
	/// Bulk-invoice twin of PreparaPagoMasivoVenta; only the log texts and the prepare method
	/// differ.
	/// </summary>
	private DataTable PreparaPagoMasivoFactura()
	{
		string text;
		string serie;
		try
		{
			text = rdDocumento["idFactura"].ToString();
			serie = rdDocumento["serieFactura"].ToString();
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("Error al consultar id Pago masivo para preparacion.\r\n" + ex.Message);
			return null;
		}
		if (!new clsFactura().consultarFacturaPago(serie, text, out var dtFacturaPago))
		{
			clsGlobalesApp.Bitacora("No se pudo consultar factura para pago masivo." + laSolicitud.serie + laSolicitud.idDocto);
			return null;
		}
		clsGlobalesApp.Bitacora("Preparando pago masivo " + laSolicitud.serie + laSolicitud.idDocto);
		if (!prepararEnvioPagoMasivoFactura(nombreArchivoDocumento, dtFacturaPago))
		{
			Cursor.Current = Cursors.Default;
			return null;
		}
		CargarXMLPagoMasivoTimbrado(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
		return dtFacturaPago;
	}

	/// <summary>
	/// Fills the form from rdDocumento. The subject is the header reference, a space and the file
	/// name, so reference R7 and file F100.pdf give R7 F100.pdf. A missing column throws, is logged
	/// and returns false, and Load then skips the PDF and XML.
	/// </summary>
	private bool prepararEnvioFactura(string nombreArchivoFactura)
	{
		try
		{
			txtTitulo.Text = nombreArchivoFactura;
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = rdDocumento["email"].ToString();
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
			lblDocumento.Text = nombreArchivoFactura;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al preparar envío de factura\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Fills recipient and subject from dtFactura; with several rows the last row wins. The whole
	/// loop sits inside an empty catch, so a missing column or a null table still ends with true.
	/// lblDocumento always gets the file name, which the open and attach handlers rely on.
	/// </summary>
	private bool prepararEnvioPagoVenta(string nombrePagoVenta, DataTable dtFactura)
	{
		try
		{
			try
			{
				foreach (DataRow row in dtFactura.Rows)
				{
					lblCliente.Text = row["nombre"].ToString();
					txtCorreoPara.Text = row["email"].ToString();
					txtTitulo.Text = row["referencia"].ToString() + " " + nombrePagoVenta;
				}
			}
			catch
			{
			}
			lblDocumento.Text = nombrePagoVenta;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pagoVenta\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Copies the given purchase values into the form; the subject is the reference, a space and
	/// the file name.
	/// </summary>
	private bool prepararEnvioPagoCompra(string nombrePagoCompra, string nombreProveedorDR, string emailDR, string referenciaDR)
	{
		try
		{
			txtTitulo.Text = nombrePagoCompra;
			lblCliente.Text = nombreProveedorDR;
			txtCorreoPara.Text = emailDR;
			txtTitulo.Text = referenciaDR + " " + txtTitulo.Text;
			lblDocumento.Text = nombrePagoCompra;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pagoVenta\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Each row has its own catch and the values reach the form after the loop. A row with a
	/// missing column therefore keeps earlier values, and an empty table gives a blank name and
	/// email and a subject starting with a space. A null table throws outside the per-row catch and
	/// returns false.
	/// </summary>
	private bool prepararEnvioPagoFactura(string nombrePagoFactura, DataTable dtFactura)
	{
		try
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			foreach (DataRow row in dtFactura.Rows)
			{
				try
				{
					text = row["nombre"].ToString();
					text2 = row["email"].ToString();
					text3 = row["referencia"].ToString();
				}
				catch
				{
				}
			}
			txtTitulo.Text = nombrePagoFactura;
			lblCliente.Text = text;
			txtCorreoPara.Text = text2;
			txtTitulo.Text = text3 + " " + txtTitulo.Text;
			lblDocumento.Text = nombrePagoFactura;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago factura\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Same last-row-wins loop without a reference, so the subject is just the file name.
	/// </summary>
	private bool prepararEnvioPagoMasivoVenta(string nombrePagoMasivo, DataTable dtFactura)
	{
		try
		{
			string text = "";
			string text2 = "";
			foreach (DataRow row in dtFactura.Rows)
			{
				try
				{
					text = row["nombre"].ToString();
					text2 = row["email"].ToString();
				}
				catch
				{
				}
			}
			txtTitulo.Text = nombrePagoMasivo;
			lblCliente.Text = text;
			txtCorreoPara.Text = text2;
			lblDocumento.Text = nombrePagoMasivo;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago masivo\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Reads name and email from the compra model; a null model throws and is logged, returning
	/// false.
	/// </summary>
	private bool prepararEnvioPagoMasivoCompra(string nombrePagoMasivo, mdlCompra laCompra)
	{
		try
		{
			txtTitulo.Text = nombrePagoMasivo;
			lblCliente.Text = laCompra.nombreProveedor;
			txtCorreoPara.Text = laCompra.email;
			lblDocumento.Text = nombrePagoMasivo;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago masivo\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Same as prepararEnvioPagoMasivoVenta, with its own log text.
	/// </summary>
	private bool prepararEnvioPagoMasivoFactura(string nombrePagoMasivo, DataTable dtFactura)
	{
		try
		{
			string text = "";
			string text2 = "";
			foreach (DataRow row in dtFactura.Rows)
			{
				try
				{
					text = row["nombre"].ToString();
					text2 = row["email"].ToString();
				}
				catch
				{
				}
			}
			txtTitulo.Text = nombrePagoMasivo;
			lblCliente.Text = text;
			txtCorreoPara.Text = text2;
			lblDocumento.Text = nombrePagoMasivo;
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago masivo\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Fills the form from rdDocumento. When the header has non-empty currency and totals masks, it
	/// copies them into the global settings, where they stay for the rest of the run; empty masks
	/// keep the earlier ones. A missing mask column throws and makes the method return false.
	/// </summary>
	private bool prepararEnvioNotaCredito(string nombreNotaCredito)
	{
		try
		{
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = rdDocumento["email"].ToString();
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + nombreNotaCredito;
			lblDocumento.Text = nombreNotaCredito;
			if (rdDocumento["mascaraMoneda"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraMoneda = rdDocumento["mascaraMoneda"].ToString();
			}
			if (rdDocumento["mascaraTotales"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraTotales = rdDocumento["mascaraTotales"].ToString();
			}
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de Nota de Crédito\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Same steps as prepararEnvioNotaCredito; the log text uses the configured quote name.
	/// </summary>
	private bool prepararEnvioCotizacion(string nombreCotizacion)
	{
		try
		{
			txtTitulo.Text = nombreCotizacion;
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = rdDocumento["email"].ToString();
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
			lblDocumento.Text = nombreCotizacion;
			if (rdDocumento["mascaraMoneda"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraMoneda = rdDocumento["mascaraMoneda"].ToString();
			}
			if (rdDocumento["mascaraTotales"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraTotales = rdDocumento["mascaraTotales"].ToString();
			}
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de " + clsGlobales.Current.N_Cotizacion + "\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Same steps as prepararEnvioCotizacion, for a sale.
	/// </summary>
	private bool prepararEnvioVenta(string nombreVenta)
	{
		try
		{
			txtTitulo.Text = nombreVenta;
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = rdDocumento["email"].ToString();
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
			lblDocumento.Text = nombreVenta;
			if (rdDocumento["mascaraMoneda"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraMoneda = rdDocumento["mascaraMoneda"].ToString();
			}
			if (rdDocumento["mascaraTotales"].ToString() != "")
			{
				clsGlobales.Current.s_MascaraTotales = rdDocumento["mascaraTotales"].ToString();
			}
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de " + clsGlobales.Current.N_Venta + "\r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Uses the reader passed in, which hides the field of the same name. The recipient address is
	/// looked up by idProveedor through clsProveedor. The mask columns sit in their own try, so a
	/// reader without them still returns true.
	/// </summary>
	private bool prepararEnvioCompra(string nombreCompra, DataTableReader rdDocumento)
	{
		try
		{
			txtTitulo.Text = nombreCompra;
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = new clsProveedor().obtenerCorreoProveedor(rdDocumento["idProveedor"].ToString());
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
			lblDocumento.Text = nombreCompra;
			try
			{
				if (rdDocumento["mascaraMoneda"].ToString() != "")
				{
					clsGlobales.Current.s_MascaraMoneda = rdDocumento["mascaraMoneda"].ToString();
				}
				if (rdDocumento["mascaraTotales"].ToString() != "")
				{
					clsGlobales.Current.s_MascaraTotales = rdDocumento["mascaraTotales"].ToString();
				}
			}
			catch
			{
			}
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de compra \r\n" + ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Same steps as prepararEnvioCompra, for a purchase order.
	/// </summary>
	private bool prepararEnvioOrdenCompra(string nombreOrdenCompra, DataTableReader rdDocumento)
	{
		try
		{
			txtTitulo.Text = nombreOrdenCompra;
			lblCliente.Text = rdDocumento["nombre"].ToString();
			txtCorreoPara.Text = new clsProveedor().obtenerCorreoProveedor(rdDocumento["idProveedor"].ToString());
			txtTitulo.Text = rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
			lblDocumento.Text = nombreOrdenCompra;
			try
			{
				if (rdDocumento["mascaraMoneda"].ToString() != "")
				{
					clsGlobales.Current.s_MascaraMoneda = rdDocumento["mascaraMoneda"].ToString();
				}
				if (rdDocumento["mascaraTotales"].ToString() != "")
				{
					clsGlobales.Current.s_MascaraTotales = rdDocumento["mascaraTotales"].ToString();
				}
			}
			catch
			{
			}
			return true;
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de orden compra \r\n" + ex.Message);
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the PDF path from the operation. Invoice, credit note, quote, sale and bulk payment
	/// files use nombreArchivoDocumento, while purchases, orders and single payments use
	/// lblDocumento.Text, which the prepare step set to the file name. Report operations use the
	/// opener's full paths. The path goes to Process.Start, and a failure is shown together with
	/// the path.
	/// </summary>
	private void btnAbrirPDF_Click(object sender, EventArgs e)
	{
		string text = "";
		try
		{
			if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\Cotizaciones\\" + nombreArchivoDocumento;
			}
			else if (laSolicitud.operacion == "ENVIARVENTA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\VENTAS\\" + nombreArchivoDocumento;
			}
			else if (laSolicitud.operacion == "ENVIARCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\COMPRAS\\" + lblDocumento.Text;
			}
			else if (laSolicitud.operacion == "ENVIARORDENCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\ORDENES\\" + lblDocumento.Text;
			}
			else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\NOTASCREDITO\\" + nombreArchivoDocumento;
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + nombreArchivoDocumento;
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + lblDocumento.Text;
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA" || laSolicitud.operacion == "ENVIARPAGOMASIVOFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\" + nombreArchivoDocumento;
			}
			else if (laSolicitud.operacion == "ENVIARPAGOCOMPRA" || laSolicitud.operacion == "ENVIARPAGOMASIVOCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PagosCompra\\" + lblDocumento.Text;
			}
			else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
			{
				text = laSolicitud.adjunto2;
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGREGARINVENTARIO")
			{
				text = laSolicitud.adjunto1;
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS" || laSolicitud.operacion == "ENVIARRPTVENTASDIARIAS")
			{
				text = laSolicitud.adjunto2;
			}
			else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA" || laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
			{
				text = laSolicitud.adjunto1;
			}
			else
			{
				clsGlobalesApp.Bitacora("AbrirPDF: No existe procedimiento para este argumento: " + laSolicitud.operacion);
				return;
			}
			Process.Start(text);
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("Error al abrir archivo pdf.\r\n" + text + "\r\n" + ex.Message, Visible: true);
		}
	}

	/// <summary>
	/// Opens the XML or spreadsheet for the operation. Quotes have none and return silently.
	/// ENVIARPAGOFACTURA has no branch here and is logged as unknown. Report operations open
	/// adjunto1, or adjunto2 for the daily payments report.
	/// </summary>
	private void btnAbrirXML_Click(object sender, EventArgs e)
	{
		try
		{
			if (laSolicitud.operacion == "ENVIARVENTA")
			{
				Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\VENTAS\\" + nombreArchivoXML);
				return;
			}
			if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				return;
			}
			if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\NOTASCREDITO\\" + nombreArchivoXML);
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + nombreArchivoXML);
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
			{
				Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA" || laSolicitud.operacion == "ENVIARPAGOMASIVOFACTURA")
			{
				Process.Start(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
			}
			else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
			{
				Process.Start(laSolicitud.adjunto1);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS" || laSolicitud.operacion == "ENVIARRPTVENTASDIARIAS")
			{
				Process.Start(laSolicitud.adjunto1);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSDIARIO")
			{
				Process.Start(laSolicitud.adjunto2);
			}
			else
			{
				clsGlobalesApp.Bitacora("AbrirXML: No existe procedimiemto para este argumento:" + laSolicitud.operacion, Visible: true);
			}
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("Error al abrir archivo xml.\r\n" + ex.Message, Visible: true);
		}
	}

	/// <summary>
	/// Collects attachments for the operation, adds an HTML signature to the message and sends it
	/// through clsEnviarCorreo with the user's mail credential. An empty recipient stops before the
	/// button is disabled. A missing or locked file makes the Attachment constructor throw, which
	/// cancels the send, re-enables the button and shows the error. Success closes through
	/// btbCerrar_Click; a refused send shows the sender's message.
	/// </summary>
	private void btnEnviar_Click(object sender, EventArgs e)
	{
		if (txtCorreoPara.Text == "")
		{
			clsGlobalesApp.Bitacora("Introduzca correo destino e intente de nuevo.");
			return;
		}
		btnEnviar.Enabled = false;
		string text;
		// The signature depends on whether a distributor name is set; with one, it also links to
		// the distributor's webpage.
		if (clsGlobales.Current.d_Nombre == "")
		{
			text = "<p style=\"color: blue; font-size:9px;\"><a href=\"http://punto-de-venta.example/\"><img src=\"http://punto-de-venta.example//images//logo.ico\" alt=\"Telnevo Punto de venta\"><br/>Mensaje enviado con Telnevo Punto de Venta y Facturación Electrónica. v.1.5</a></p>";
		}
		else
		{
			text = "<p style=\"color: blue; font-size:9px;\"><a href=\"http://punto-de-venta.example/\"><img src=\"http://punto-de-venta.example//images//logo.ico\" alt=\"Telnevo Punto de venta\"></a><a href=\"http://" + clsGlobales.Current.d_webpage + "\"><br>" + clsGlobales.Current.d_Nombre + " Distribuidor Telnevo Punto de Venta y Facturación electrónica.</br></a></p>";
		}
		// All attachments are built first, so a missing file is found before anything is sent.
		List<Attachment> list = new List<Attachment>();
		try
		{
			// Each folder is spelled as the report class that wrote the file spells it, so the
			// names also meet where file names are case-sensitive.
			if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				Attachment item = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Cotizaciones\\" + nombreArchivoDocumento);
				list.Add(item);
			}
			else if (laSolicitud.operacion == "ENVIARVENTA")
			{
				Attachment item2 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Ventas\\" + nombreArchivoDocumento);
				list.Add(item2);
			}
			else if (laSolicitud.operacion == "ENVIARCOMPRA")
			{
				Attachment item3 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Compras\\" + lblDocumento.Text);
				list.Add(item3);
			}
			else if (laSolicitud.operacion == "ENVIARORDENCOMPRA")
			{
				Attachment item4 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Ordenes\\" + lblDocumento.Text);
				list.Add(item4);
			}
			else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				Attachment item5 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Notascredito\\" + nombreArchivoDocumento);
				list.Add(item5);
				item5 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\notascredito\\" + nombreArchivoXML);
				list.Add(item5);
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				Attachment item6 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Facturas\\" + nombreArchivoDocumento);
				list.Add(item6);
				item6 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + nombreArchivoXML);
				list.Add(item6);
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
			{
				// The payment XML is attached in its own try, so a missing XML is only logged and
				// the PDF goes alone.
				Attachment item7 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Pagos\\" + lblDocumento.Text);
				list.Add(item7);
				try
				{
					item7 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
					list.Add(item7);
				}
				catch
				{
					clsGlobalesApp.Bitacora("Error al adjuntar archivo XML para envío.\r\n" + nombreArchivoXML);
				}
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA" || laSolicitud.operacion == "ENVIARPAGOMASIVOFACTURA")
			{
				Attachment item8 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\Pagos\\" + nombreArchivoDocumento);
				list.Add(item8);
				item8 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + nombreArchivoXML);
				list.Add(item8);
			}
			else if (laSolicitud.operacion == "ENVIARPAGOCOMPRA" || laSolicitud.operacion == "ENVIARPAGOMASIVOCOMPRA")
			{
				Attachment item14 = new Attachment(clsGlobales.Current.rutaArchivosCompartidos + "\\PagosCompra\\" + lblDocumento.Text);
				list.Add(item14);
			}
			else if (laSolicitud.operacion == "ENVIARSOPORTE")
			{
				// Support requests carry no file. Company name, phone, email and RFC are placed in
				// front of the signature.
				text = "<p>Empresa: " + clsGlobales.Current.MiEmpresa + "</p><p> Telefono: " + clsGlobales.Current.MiTelefono + "</p><p> Correo: " + clsGlobales.Current.MiCorreo + "</p><p> RFC: " + clsGlobales.Current.MiRFC + "</p>" + text;
			}
			else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
			{
				Attachment item9 = new Attachment(laSolicitud.adjunto1);
				list.Add(item9);
				item9 = new Attachment(laSolicitud.adjunto2);
				list.Add(item9);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGREGARINVENTARIO")
			{
				Attachment item10 = new Attachment(laSolicitud.adjunto1);
				list.Add(item10);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS" || laSolicitud.operacion == "ENVIARRPTVENTASDIARIAS")
			{
				Attachment item11 = new Attachment(laSolicitud.adjunto1);
				list.Add(item11);
				item11 = new Attachment(laSolicitud.adjunto2);
				list.Add(item11);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSDIARIO")
			{
				Attachment item12 = new Attachment(laSolicitud.adjunto2);
				list.Add(item12);
			}
			else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA" || laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
			{
				Attachment item13 = new Attachment(laSolicitud.adjunto1);
				list.Add(item13);
			}
			else
			{
				// An unknown operation is logged, and the mail still goes out without attachments.
				clsGlobalesApp.Bitacora("SendMail: No existe procedimiemto para este argumento:" + laSolicitud.operacion, Visible: true);
			}
		}
		catch (Exception ex)
		{
			Cursor.Current = Cursors.Default;
			btnEnviar.Enabled = true;
			clsGlobalesApp.Bitacora("Error al adjuntar archivo(s) para envío.\r\n" + ex.Message + "\r\n Posibles causas: Ruta o nombre de archivo inexistentes.| Archivo esta siendo utilizado por otro proceso.", Visible: true);
			return;
		}
		try
		{
			clsEnviarCorreo clsEnviarCorreo = new clsEnviarCorreo();
			clsEnviarCorreo.credencial = clsGlobales.Current.s_Usuario.credencialCorreo;
			clsEnviarCorreo.esHtml = true;
			clsEnviarCorreo.destinatarios = txtCorreoPara.Text;
			clsEnviarCorreo.tituloCorreo = txtTitulo.Text;
			// The body is the editable message followed by the signature, sent as HTML.
			clsEnviarCorreo.mensajeCuerpo = txtMensaje.Text + text;
			clsEnviarCorreo.agregarAdjunto(list);
			if (clsEnviarCorreo.enviarCorreo())
			{
				clsGlobalesApp.Bitacora("\r\n Se ha enviado correo.", Visible: true);
				btbCerrar_Click(null, null);
			}
			else
			{
				clsGlobalesApp.Bitacora("Error. " + clsEnviarCorreo.msgRespuesta, Visible: true);
			}
		}
		catch (SmtpException ex2)
		{
			clsGlobalesApp.Bitacora("Fallo general en envío de correo\r\n" + ex2.Message, Visible: true);
		}
		// Re-enabled on every path that reaches here, including after a success that already
		// closed the form.
		btnEnviar.Enabled = true;
	}

	private void btnPredeterminado_Click(object sender, EventArgs e)
	{
		txtMensaje.Text = "<br>Saludos!</br>\r\n<br>Adjunto archivos de factura en formato PDF y XML.</br>\r\n<br></br>\r\n<br>Sin más y atento.</br>\r\n<br></br>";
	}

	/// <summary>
	/// Restores the message saved in the user's mail credential, as Load does.
	/// </summary>
	private void button2_Click(object sender, EventArgs e)
	{
		txtMensaje.Text = clsGlobales.Current.s_Usuario.credencialCorreo.msgPredeterminado;
	}

	/// <summary>
	/// When opened from the AUPAGOS module, it notifies the opener through AddItemCallback and
	/// closes only this form. From any other origin it ends the whole application.
	/// </summary>
	private void btbCerrar_Click(object sender, EventArgs e)
	{
		if (laSolicitud.moduloOrigen == "AUPAGOS")
		{
			try
			{
				AddItemCallback();
			}
			catch
			{
			}
			Close();
		}
		else
		{
			Application.Exit();
		}
	}

	/// <summary>
	/// Plain Crystal ConnectionInfo holding the server, database and SQL login.
	/// </summary>
	public static ConnectionInfo GetConnectionInfo(string serverName, string databaseName, string userID, string password)
	{
		return new ConnectionInfo
		{
			ServerName = serverName,
			DatabaseName = databaseName,
			UserID = userID,
			Password = password
		};
	}

	/// <summary>
	/// Builds Crystal table logon info for an OLE DB (ADO) connection through the SQLOLEDB
	/// provider. The property bag holds the eleven logon properties that EnsureCapacity reserves,
	/// with Integrated Security off so the given user and password are used. The attribute
	/// collection wraps the bag with the ADO database DLL, the database name and the server.
	/// </summary>
	public static TableLogOnInfo GetSQLTableLogOnInfo(string serverName, string databaseName, string userID, string password)
	{
		PropertyBag propertyBag = new PropertyBagClass();
		propertyBag.EnsureCapacity(11);
		propertyBag.Add("Connect Timeout", "15");
		propertyBag.Add("Data Source", serverName);
		propertyBag.Add("General Timeout", "0");
		propertyBag.Add("Initial Catalog", databaseName);
		propertyBag.Add("Integrated Security", false);
		propertyBag.Add("Locale Identifier", "1033");
		propertyBag.Add("OLE DB Services", "-5");
		propertyBag.Add("Provider", "SQLOLEDB");
		propertyBag.Add("Tag with column collation when possible", "0");
		propertyBag.Add("Use DSN Default Properties", false);
		propertyBag.Add("Use Encryption for Data", "0");
		DbConnectionAttributes dbConnectionAttributes = new DbConnectionAttributes();
		dbConnectionAttributes.Collection.Add(new NameValuePair2("Database DLL", "crdb_ado.dll"));
		dbConnectionAttributes.Collection.Add(new NameValuePair2("QE_DatabaseName", databaseName));
		dbConnectionAttributes.Collection.Add(new NameValuePair2("QE_DatabaseType", "OLE DB (ADO)"));
		dbConnectionAttributes.Collection.Add(new NameValuePair2("QE_LogonProperties", propertyBag));
		dbConnectionAttributes.Collection.Add(new NameValuePair2("QE_ServerDescription", serverName));
		dbConnectionAttributes.Collection.Add(new NameValuePair2("SSO Enabled", false));
		ConnectionInfo connectionInfo = GetConnectionInfo(serverName, databaseName, userID, password);
		connectionInfo.Attributes = dbConnectionAttributes;
		connectionInfo.Type = ConnectionInfoType.CRQE;
		return new TableLogOnInfo
		{
			ConnectionInfo = connectionInfo
		};
	}

	/// <summary>
	/// Regenerates the PDF with Crystal Reports. It loads the .rpt for the operation from the
	/// application folder, points its tables at the current database, fills parameters 0 to 21 by
	/// position and exports to the shared folder. Parameter positions must match the order defined
	/// in each .rpt file. Amounts come from fields set in Load and from rdDocumento's current row.
	/// </summary>
	private void btnReporte_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		ReportDocument reportDocument = new ReportDocument();
		string text;
		try
		{
			if (laSolicitud.operacion == "ENVIARVENTA")
			{
				reportDocument.Load(clsGlobales.Current.rutaAplicacion + "/rptVenta.rpt");
			}
			else if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				reportDocument.Load(clsGlobales.Current.rutaAplicacion + "/rptCotizacion.rpt");
			}
			else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				reportDocument.Load(clsGlobales.Current.rutaAplicacion + "/rptNotaCredito.rpt");
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				reportDocument.Load(clsGlobales.Current.rutaAplicacion + "/rptFactura.rpt");
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
			{
				reportDocument.Load(clsGlobales.Current.rutaAplicacion + "/rptPagoVenta.rpt");
			}
			else
			{
				clsGlobalesApp.Bitacora("Reporte: No existe procedimiemto para este argumento:" + laSolicitud.operacion, Visible: true);
			}
		}
		catch (Exception ex)
		{
			Cursor.Current = Cursors.Default;
			MessageBox.Show("No se pudo cargar reporte\r\n" + ex.Message);
			return;
		}
		// Each pair of backslashes in the stored logo and watermark paths becomes one, so
		// C:\\img\\logo.png turns into C:\img\logo.png. The change is written back to the global
		// settings.
		clsGlobales.Current.rutaMiLogotipo = clsGlobales.Current.rutaMiLogotipo.Replace("\\\\", "\\");
		clsGlobales.Current.rutaMarcaAgua = clsGlobales.Current.rutaMarcaAgua.Replace("\\\\", "\\");
		reporteConexionPortable(reportDocument);
		reportDocument.SetParameterValue(0, laSolicitud.idDocto);
		reportDocument.SetParameterValue(1, clsGlobales.Current.MiEmpresa);
		reportDocument.SetParameterValue(2, clsGlobales.Current.MiContacto);
		reportDocument.SetParameterValue(3, clsGlobales.Current.MiReferencia);
		reportDocument.SetParameterValue(4, clsGlobales.Current.MiRFC);
		reportDocument.SetParameterValue(5, clsGlobales.Current.MiCalleNum);
		reportDocument.SetParameterValue(6, clsGlobales.Current.MiColonia);
		reportDocument.SetParameterValue(7, clsGlobales.Current.MiCiudad);
		reportDocument.SetParameterValue(8, clsGlobales.Current.MiEstado);
		reportDocument.SetParameterValue(9, clsGlobales.Current.MiTelefono);
		reportDocument.SetParameterValue(10, clsGlobales.Current.MiCorreo);
		reportDocument.SetParameterValue(11, clsGlobales.Current.rutaMiLogotipo);
		reportDocument.SetParameterValue(12, clsGlobales.Current.N_IVA1);
		if (laSolicitud.operacion == "ENVIARFACTURA")
		{
			reportDocument.SetParameterValue(13, totalEnLetra);
		}
		else
		{
			reportDocument.SetParameterValue(13, totalEnLetra);
		}
		reportDocument.SetParameterValue(14, clsUtilerias.fMoneda(clsUtilerias.esNulo(rdDocumento["totalDescuento"].ToString(), "0")));
		reportDocument.SetParameterValue(15, clsUtilerias.fMoneda(rdDocumento["totalIVAACREDITABLE"]));
		if (laSolicitud.operacion == "ENVIARFACTURA")
		{
			reportDocument.SetParameterValue(16, granTotal);
			reportDocument.SetParameterValue(17, sumaArts);
		}
		else
		{
			reportDocument.SetParameterValue(16, granTotal);
			reportDocument.SetParameterValue(17, sumaArts);
		}
		reportDocument.SetParameterValue(18, clsGlobales.Current.rutaCBB);
		reportDocument.SetParameterValue(19, clsUtilerias.fMoneda(rdDocumento["totalIVAACREDITABLE2"]));
		reportDocument.SetParameterValue(20, clsGlobales.Current.rutaMarcaAgua);
		text = "";
		// Parameter 21 gets the document type name only for sale, quote and credit note.
		if (laSolicitud.operacion == "ENVIARVENTA")
		{
			reportDocument.SetParameterValue(21, clsGlobales.Current.N_Venta);
			text = clsGlobales.Current.rutaArchivosCompartidos + "\\VENTAS\\" + nombreArchivoDocumento;
		}
		else if (laSolicitud.operacion == "ENVIARCOTIZACION")
		{
			reportDocument.SetParameterValue(21, clsGlobales.Current.N_Cotizacion);
			text = clsGlobales.Current.rutaArchivosCompartidos + "\\Cotizaciones\\" + nombreArchivoDocumento;
		}
		else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
		{
			reportDocument.SetParameterValue(21, "Nota de Crédito");
			text = clsGlobales.Current.rutaArchivosCompartidos + "\\NotasCredito\\" + nombreArchivoDocumento;
		}
		else if (laSolicitud.operacion == "ENVIARFACTURA")
		{
			text = clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + nombreArchivoDocumento;
		}
		else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
		{
			text = clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + lblDocumento.Text;
		}
		else
		{
			clsGlobalesApp.Bitacora("Reporte2: No existe procedimiemto para este argumento:" + laSolicitud.operacion, Visible: true);
			return;
		}
		// The PDF goes to the same folder and file name that btnAbrirPDF_Click builds for these
		// operations, so the next send attaches the new file.
		crearPdf(reportDocument, text);
		Cursor.Current = Cursors.Default;
		MessageBox.Show("Terminado.\r\n");
	}

	/// <summary>
	/// Points every table of a report at the application's current database. For MS Access, the
	/// database file goes in ServerName with an empty login, and each table keeps its logon info
	/// with only the connection replaced. For any other driver, one SQL logon from
	/// GetSQLTableLogOnInfo is applied to each table by index. Failures are shown in message boxes.
	/// </summary>
	public static void reporteConexionPortable(ReportDocument Documento)
	{
		ConnectionInfo crConnectionInfo = new ConnectionInfo();
		try
		{
			if (clsConexion.miConexion.controlador == "MS Access")
			{
				crConnectionInfo.ServerName = clsConexion.miConexion.baseDatos;
				crConnectionInfo.DatabaseName = "";
				crConnectionInfo.UserID = "";
				crConnectionInfo.Password = "";
				try
				{
					foreach (Table item in (SCRCollection)Documento.Database.Tables)
					{
						TableLogOnInfo logOnInfo = item.LogOnInfo;
						logOnInfo.ConnectionInfo = crConnectionInfo;
						item.ApplyLogOnInfo(logOnInfo);
					}
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show("No se pudo heredar la conexión a las tablas Access.\r\n" + ex.Message);
					return;
				}
			}
			try
			{
				TableLogOnInfo sQLTableLogOnInfo = GetSQLTableLogOnInfo(clsConexion.miConexion.servidor, clsConexion.miConexion.baseDatos, clsConexion.miConexion.usuarioBD, clsConexion.miConexion.contrasenaBD);
				for (int i = 0; i < ((SCRCollection)Documento.Database.Tables).Count; i++)
				{
					Documento.Database.Tables[i].ApplyLogOnInfo(sQLTableLogOnInfo);
				}
			}
			catch (Exception ex3)
			{
				MessageBox.Show("No se pudo heredar la conexión a las tablas SQL.\r\n" + ex3.Message);
			}
		}
		catch (Exception ex2)
		{
			MessageBox.Show(string.Concat("No se pudo heredar la conexión al reporte.\r\n" + ex2.Message + "\r\n" + clsConexion.miConexion.servidor + "\r\n" + clsConexion.miConexion.baseDatos));
		}
	}

	/// <summary>
	/// Sets the report to export as PDF to the file nombre and runs the export. The two steps have
	/// separate catches, so a failure while setting options is shown and the export is still
	/// attempted. Error messages include the server, database, user and target path.
	/// </summary>
	private void crearPdf(ReportDocument GeneralReport, string nombre)
	{
		DiskFileDestinationOptions diskFileDestinationOptions = new DiskFileDestinationOptions();
		PdfRtfWordFormatOptions pdfRtfWordFormatOptions = new PdfRtfWordFormatOptions();
		try
		{
			diskFileDestinationOptions.DiskFileName = nombre;
			ExportOptions exportOptions = GeneralReport.ExportOptions;
			exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			exportOptions.DestinationOptions = diskFileDestinationOptions;
			exportOptions.FormatOptions = pdfRtfWordFormatOptions;
		}
		catch (Exception ex)
		{
			MessageBox.Show("Al cargar opciones de PDF.\r\n" + ex.Message + "\r\n" + clsConexion.miConexion.servidor + "\r\n" + clsConexion.miConexion.baseDatos + "\r\n" + clsConexion.miConexion.usuarioBD + "\r\n" + nombre);
		}
		try
		{
			GeneralReport.Export();
		}
		catch (Exception ex2)
		{
			MessageBox.Show("Al crear PDF.\r\n" + ex2.Message + "\r\nServidor:" + clsConexion.miConexion.servidor + "\r\nBD:" + clsConexion.miConexion.baseDatos + "\r\nU:" + clsConexion.miConexion.usuarioBD + "\r\nt:" + nombre);
		}
	}

	private void btnBitacora_Click(object sender, EventArgs e)
	{
		frmBitacora.Show();
	}

	/// <summary>
	/// Opens the mail options form without blocking, passing AUENVIAR as origin and this form as
	/// frmOrigenAuEnviar.
	/// </summary>
	private void btnConfig_Click(object sender, EventArgs e)
	{
		new frmOpnCorreo
		{
			moduloOrigen = "AUENVIAR",
			frmOrigenAuEnviar = this
		}.Show();
	}

	/// <summary>
	/// Opens the folder that holds the operation's files. Documents use fixed subfolders of the
	/// shared path; reports use the directory part of adjunto1 or adjunto2, so C:/r/ventas.xls
	/// gives C:/r.
	/// </summary>
	private void btnAbrirCarpeta_Click(object sender, EventArgs e)
	{
		string text = "";
		try
		{
			if (laSolicitud.operacion == "ENVIARCOTIZACION")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\Cotizaciones";
			}
			else if (laSolicitud.operacion == "ENVIARVENTA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\VENTAS\\";
			}
			else if (laSolicitud.operacion == "ENVIARCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\COMPRAS\\";
			}
			else if (laSolicitud.operacion == "ENVIARORDENCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\ORDENES\\";
			}
			else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\NOTASCREDITO\\";
			}
			else if (laSolicitud.operacion == "ENVIARFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\";
			}
			else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\";
			}
			else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA" || laSolicitud.operacion == "ENVIARPAGOMASIVOFACTURA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PAGOS\\";
			}
			else if (laSolicitud.operacion == "ENVIARPAGOCOMPRA" || laSolicitud.operacion == "ENVIARPAGOMASIVOCOMPRA")
			{
				text = clsGlobales.Current.rutaArchivosCompartidos + "\\PagosCompra\\";
			}
			else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
			{
				text = Path.GetDirectoryName(laSolicitud.adjunto2);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGREGARINVENTARIO")
			{
				text = Path.GetDirectoryName(laSolicitud.adjunto1);
			}
			else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS" || laSolicitud.operacion == "ENVIARRPTPAGOSDIARIO")
			{
				text = Path.GetDirectoryName(laSolicitud.adjunto2);
			}
			else if (laSolicitud.operacion == "ENVIARRPTVENTASDIARIAS")
			{
				text = Path.GetDirectoryName(laSolicitud.adjunto2);
			}
			else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA" || laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
			{
				text = Path.GetDirectoryName(laSolicitud.adjunto1);
			}
			else
			{
				clsGlobalesApp.Bitacora("Abrir carpeta: No existe procedimiento para este argumento: " + laSolicitud.operacion);
				return;
			}
			clsUtileriasApp.abrirDirectorio(text);
		}
		catch (Exception ex)
		{
			clsGlobalesApp.Bitacora("Error al abrir archivo pdf.\r\n" + text + "\r\n" + ex.Message, Visible: true);
		}
	}

	/// <summary>
	/// Clicking the quote line swaps in another quote through obtenerCita, while Load uses
	/// obtenerCitaRandom.
	/// </summary>
	private void lblBitacora_Click(object sender, EventArgs e)
	{
		lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
	}

	/// <summary>
	/// components is never assigned in InitializeComponent, so only the base disposal runs here.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout and event wiring. The hidden btnAdjunto2 runs btnAbrirXML_Click and is shown
	/// by Load for the XML and XLS cases. btnHTMLPredeterminado runs btnPredeterminado_Click,
	/// button2 restores the saved message, btnCerrar runs btbCerrar_Click, and the Load event runs
	/// frmEnviar_Load. ControlBox is off, so the title bar has no close button.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnBitacora = new System.Windows.Forms.Button();
		this.btnReporte = new System.Windows.Forms.Button();
		this.txtCorreoDe = new System.Windows.Forms.TextBox();
		this.button2 = new System.Windows.Forms.Button();
		this.btnHTMLPredeterminado = new System.Windows.Forms.Button();
		this.pbCBB = new System.Windows.Forms.PictureBox();
		this.lblCliente = new System.Windows.Forms.Label();
		this.lblDocumento = new System.Windows.Forms.Label();
		this.btnAdjunto2 = new System.Windows.Forms.Button();
		this.btnAbrirPDF = new System.Windows.Forms.Button();
		this.txtTitulo = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.txtMensaje = new System.Windows.Forms.TextBox();
		this.txtCorreoPara = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.btnEnviar = new System.Windows.Forms.Button();
		this.btnCerrar = new System.Windows.Forms.Button();
		this.pbLogo = new System.Windows.Forms.PictureBox();
		this.btnConfig = new System.Windows.Forms.Button();
		this.btnAbrirCarpeta = new System.Windows.Forms.Button();
		this.lblBitacora = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)this.pbCBB).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.pbLogo).BeginInit();
		base.SuspendLayout();
		this.btnBitacora.FlatAppearance.BorderSize = 0;
		this.btnBitacora.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Coral;
		this.btnBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnBitacora.Location = new System.Drawing.Point(331, 455);
		this.btnBitacora.Name = "btnBitacora";
		this.btnBitacora.Size = new System.Drawing.Size(54, 42);
		this.btnBitacora.TabIndex = 65;
		this.btnBitacora.Text = "Bitácora";
		this.btnBitacora.UseVisualStyleBackColor = true;
		this.btnBitacora.Click += new System.EventHandler(btnBitacora_Click);
		this.btnReporte.FlatAppearance.BorderSize = 0;
		this.btnReporte.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Coral;
		this.btnReporte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnReporte.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnReporte.ForeColor = System.Drawing.Color.Green;
		this.btnReporte.Location = new System.Drawing.Point(262, 455);
		this.btnReporte.Name = "btnReporte";
		this.btnReporte.Size = new System.Drawing.Size(63, 42);
		this.btnReporte.TabIndex = 64;
		this.btnReporte.Text = "Reporte Crystal";
		this.btnReporte.UseVisualStyleBackColor = true;
		this.btnReporte.Click += new System.EventHandler(btnReporte_Click);
		this.txtCorreoDe.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.txtCorreoDe.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.txtCorreoDe.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.txtCorreoDe.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.txtCorreoDe.Location = new System.Drawing.Point(63, 83);
		this.txtCorreoDe.Name = "txtCorreoDe";
		this.txtCorreoDe.ReadOnly = true;
		this.txtCorreoDe.Size = new System.Drawing.Size(518, 16);
		this.txtCorreoDe.TabIndex = 62;
		this.button2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.button2.ForeColor = System.Drawing.Color.Gray;
		this.button2.Location = new System.Drawing.Point(539, 161);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(33, 23);
		this.button2.TabIndex = 61;
		this.button2.Text = "<<";
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(button2_Click);
		this.btnHTMLPredeterminado.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnHTMLPredeterminado.ForeColor = System.Drawing.Color.Gray;
		this.btnHTMLPredeterminado.Location = new System.Drawing.Point(574, 161);
		this.btnHTMLPredeterminado.Name = "btnHTMLPredeterminado";
		this.btnHTMLPredeterminado.Size = new System.Drawing.Size(37, 23);
		this.btnHTMLPredeterminado.TabIndex = 60;
		this.btnHTMLPredeterminado.Text = "html";
		this.btnHTMLPredeterminado.UseVisualStyleBackColor = true;
		this.btnHTMLPredeterminado.Click += new System.EventHandler(btnPredeterminado_Click);
		this.pbCBB.Location = new System.Drawing.Point(551, 4);
		this.pbCBB.Name = "pbCBB";
		this.pbCBB.Size = new System.Drawing.Size(60, 54);
		this.pbCBB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbCBB.TabIndex = 59;
		this.pbCBB.TabStop = false;
		this.lblCliente.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblCliente.ForeColor = System.Drawing.Color.Gray;
		this.lblCliente.Location = new System.Drawing.Point(87, 37);
		this.lblCliente.Name = "lblCliente";
		this.lblCliente.Size = new System.Drawing.Size(458, 33);
		this.lblCliente.TabIndex = 58;
		this.lblCliente.Text = "Cliente";
		this.lblDocumento.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblDocumento.Location = new System.Drawing.Point(87, 4);
		this.lblDocumento.Name = "lblDocumento";
		this.lblDocumento.Size = new System.Drawing.Size(458, 33);
		this.lblDocumento.TabIndex = 57;
		this.lblDocumento.Text = "Documento";
		this.lblDocumento.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.btnAdjunto2.FlatAppearance.BorderSize = 0;
		this.btnAdjunto2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Coral;
		this.btnAdjunto2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnAdjunto2.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnAdjunto2.Location = new System.Drawing.Point(103, 455);
		this.btnAdjunto2.Name = "btnAdjunto2";
		this.btnAdjunto2.Size = new System.Drawing.Size(75, 42);
		this.btnAdjunto2.TabIndex = 56;
		this.btnAdjunto2.Text = "XML";
		this.btnAdjunto2.UseVisualStyleBackColor = true;
		this.btnAdjunto2.Visible = false;
		this.btnAdjunto2.Click += new System.EventHandler(btnAbrirXML_Click);
		this.btnAbrirPDF.FlatAppearance.BorderSize = 0;
		this.btnAbrirPDF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Coral;
		this.btnAbrirPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnAbrirPDF.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnAbrirPDF.Location = new System.Drawing.Point(22, 455);
		this.btnAbrirPDF.Name = "btnAbrirPDF";
		this.btnAbrirPDF.Size = new System.Drawing.Size(75, 42);
		this.btnAbrirPDF.TabIndex = 55;
		this.btnAbrirPDF.Text = "PDF";
		this.btnAbrirPDF.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
		this.btnAbrirPDF.UseVisualStyleBackColor = true;
		this.btnAbrirPDF.Click += new System.EventHandler(btnAbrirPDF_Click);
		this.txtTitulo.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.txtTitulo.Location = new System.Drawing.Point(63, 131);
		this.txtTitulo.Name = "txtTitulo";
		this.txtTitulo.Size = new System.Drawing.Size(548, 24);
		this.txtTitulo.TabIndex = 54;
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label5.ForeColor = System.Drawing.Color.Gray;
		this.label5.Location = new System.Drawing.Point(15, 134);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(45, 16);
		this.label5.TabIndex = 53;
		this.label5.Text = "Titulo:";
		this.label4.AutoSize = true;
		this.label4.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label4.ForeColor = System.Drawing.Color.Gray;
		this.label4.Location = new System.Drawing.Point(28, 168);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(173, 16);
		this.label4.TabIndex = 52;
		this.label4.Text = "Mensaje (HTML compatible):";
		this.txtMensaje.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.txtMensaje.Location = new System.Drawing.Point(22, 187);
		this.txtMensaje.Multiline = true;
		this.txtMensaje.Name = "txtMensaje";
		this.txtMensaje.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.txtMensaje.Size = new System.Drawing.Size(589, 261);
		this.txtMensaje.TabIndex = 51;
		this.txtMensaje.Text = "<br>Saludos!</br> \r\n<br>Adjunto archivos de factura en formato PDF y XML.</br>\r\n<br></br>\r\n<br>Sin más y atento.</br>\r\n<br></br>";
		this.txtCorreoPara.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.txtCorreoPara.Location = new System.Drawing.Point(63, 105);
		this.txtCorreoPara.Name = "txtCorreoPara";
		this.txtCorreoPara.Size = new System.Drawing.Size(548, 23);
		this.txtCorreoPara.TabIndex = 50;
		this.label3.AutoSize = true;
		this.label3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label3.ForeColor = System.Drawing.Color.Gray;
		this.label3.Location = new System.Drawing.Point(19, 108);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(39, 16);
		this.label3.TabIndex = 49;
		this.label3.Text = "Para:";
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label2.ForeColor = System.Drawing.Color.Gray;
		this.label2.Location = new System.Drawing.Point(29, 81);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(28, 16);
		this.label2.TabIndex = 48;
		this.label2.Text = "De:";
		this.btnEnviar.BackColor = System.Drawing.Color.RoyalBlue;
		this.btnEnviar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Beige;
		this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnEnviar.ForeColor = System.Drawing.Color.White;
		this.btnEnviar.Location = new System.Drawing.Point(391, 455);
		this.btnEnviar.Name = "btnEnviar";
		this.btnEnviar.Size = new System.Drawing.Size(142, 42);
		this.btnEnviar.TabIndex = 47;
		this.btnEnviar.Text = "&Enviar";
		this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
		this.btnEnviar.UseVisualStyleBackColor = false;
		this.btnEnviar.Click += new System.EventHandler(btnEnviar_Click);
		this.btnCerrar.FlatAppearance.BorderSize = 0;
		this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnCerrar.ForeColor = System.Drawing.Color.Maroon;
		this.btnCerrar.Location = new System.Drawing.Point(539, 455);
		this.btnCerrar.Name = "btnCerrar";
		this.btnCerrar.Size = new System.Drawing.Size(72, 42);
		this.btnCerrar.TabIndex = 45;
		this.btnCerrar.UseVisualStyleBackColor = true;
		this.btnCerrar.Click += new System.EventHandler(btbCerrar_Click);
		this.pbLogo.Location = new System.Drawing.Point(12, 4);
		this.pbLogo.Name = "pbLogo";
		this.pbLogo.Size = new System.Drawing.Size(69, 66);
		this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbLogo.TabIndex = 46;
		this.pbLogo.TabStop = false;
		this.btnConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btnConfig.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnConfig.Location = new System.Drawing.Point(587, 81);
		this.btnConfig.Name = "btnConfig";
		this.btnConfig.Size = new System.Drawing.Size(24, 18);
		this.btnConfig.TabIndex = 66;
		this.btnConfig.UseVisualStyleBackColor = true;
		this.btnConfig.Click += new System.EventHandler(btnConfig_Click);
		this.btnAbrirCarpeta.FlatAppearance.BorderSize = 0;
		this.btnAbrirCarpeta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Coral;
		this.btnAbrirCarpeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnAbrirCarpeta.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.btnAbrirCarpeta.Location = new System.Drawing.Point(184, 455);
		this.btnAbrirCarpeta.Name = "btnAbrirCarpeta";
		this.btnAbrirCarpeta.Size = new System.Drawing.Size(54, 42);
		this.btnAbrirCarpeta.TabIndex = 67;
		this.btnAbrirCarpeta.UseVisualStyleBackColor = true;
		this.btnAbrirCarpeta.Click += new System.EventHandler(btnAbrirCarpeta_Click);
		this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
		this.lblBitacora.ForeColor = System.Drawing.Color.Gray;
		this.lblBitacora.Location = new System.Drawing.Point(19, 500);
		this.lblBitacora.Name = "lblBitacora";
		this.lblBitacora.Size = new System.Drawing.Size(592, 34);
		this.lblBitacora.TabIndex = 68;
		this.lblBitacora.Text = "Mensaje (HTML compatible):";
		this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.lblBitacora.Click += new System.EventHandler(lblBitacora_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		base.ClientSize = new System.Drawing.Size(628, 534);
		base.ControlBox = false;
		base.Controls.Add(this.lblBitacora);
		base.Controls.Add(this.btnAbrirCarpeta);
		base.Controls.Add(this.btnConfig);
		base.Controls.Add(this.btnBitacora);
		base.Controls.Add(this.btnReporte);
		base.Controls.Add(this.txtCorreoDe);
		base.Controls.Add(this.button2);
		base.Controls.Add(this.btnHTMLPredeterminado);
		base.Controls.Add(this.pbCBB);
		base.Controls.Add(this.lblCliente);
		base.Controls.Add(this.lblDocumento);
		base.Controls.Add(this.btnAdjunto2);
		base.Controls.Add(this.btnAbrirPDF);
		base.Controls.Add(this.txtTitulo);
		base.Controls.Add(this.label5);
		base.Controls.Add(this.txtMensaje);
		base.Controls.Add(this.txtCorreoPara);
		base.Controls.Add(this.label3);
		base.Controls.Add(this.label2);
		base.Controls.Add(this.btnEnviar);
		base.Controls.Add(this.btnCerrar);
		base.Controls.Add(this.pbLogo);
		base.Controls.Add(this.label4);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.Name = "frmAuEnviar";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Enviar correo";
		base.Load += new System.EventHandler(frmEnviar_Load);
		((System.ComponentModel.ISupportInitialize)this.pbCBB).EndInit();
		((System.ComponentModel.ISupportInitialize)this.pbLogo).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}

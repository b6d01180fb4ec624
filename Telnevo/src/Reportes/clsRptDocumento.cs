/*
 * Builds PDF documents with PdfSharp: credit notes laid out from a design table, and bulk-payment
 * receipts laid out at fixed coordinates. init stores the operation, serie, id and folder, creates
 * the document and its first page, loads the header into rdDocumento and any line items into
 * dtDetalle, and names the files. For credit notes, crearDocumentoPDF then draws the sheet, the
 * detail rows, the totals and the page footers, in that order, and saves. imprimirPagoMasivo draws
 * a receipt and adds footers, but leaves saving to the caller. The helpers share instance fields:
 * the current design row in reader or rdCampo, the running LaCurrentY, and the font and rectangle
 * left by the last lookup, so each lookup must come right before the draw that uses it.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Telnevo.Conexiones;
using Telnevo.Facturas;
using Telnevo.Globales;
using Telnevo.Usuario;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Extensions;
using PdfSharp.Pdf;

#endregion

namespace Telnevo.Reportes
{
    /// <summary>
    /// One instance builds one PDF. Call init first: it sets the operation, the serie and id, the
    /// output folder and the first page. Drawing always targets the last page added, through
    /// _graph[paginaActual - 1] and _tf.
    /// </summary>
    public class clsRptDocumento
    {
        /// <summary>
        /// Set by NombrarNotaCredito, NombrarPagoVenta or NombrarPagoMasivo during init.
        /// guardarDocumentoPDF uses it both as the PDF title and as the file name inside the
        /// subfolder it picks.
        /// </summary>
        public string nombreArchivoDocumento;
        /// <summary>
        /// Built alongside the PDF name, with the same base and an .xml extension. This class only
        /// assigns it.
        /// </summary>
        public string nombreArchivoXML;
        /// <summary>
        /// Base folder received by init. guardarDocumentoPDF appends a backslash, a per-type
        /// subfolder such as Notascredito or Pagos, and the file name.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// Filled by imprimirTotales with the document total in words, upper-cased and wrapped in
        /// parentheses. clsNumalet.ToCardinal builds it from the header's total and MONEDA columns.
        /// </summary>
        public string totalenLetra;
        /// <summary>
        /// Holds the formatted amount of whichever of TOTAL1, TOTALPAGADO or TOTALPENDIENTE printed
        /// last, using the currency mask.
        /// </summary>
        public string granTotal;
        /// <summary>
        /// Text of the CANT_TOTAL field. It combines the summed quantity and the row count that
        /// contarCantidadRegistros computes, and is rebuilt each time that field is drawn.
        /// </summary>
        public string sumaArts;
        /// <summary>
        /// Status text for the caller. Some paths assign it and others append to it. After a run it
        /// can hold one message, several joined ones, or progress text such as the page-break
        /// notice or a letter count, not only errors.
        /// </summary>
        public string msgRespuesta;

        /// <summary>
        /// Created by init, one per instance. Every page comes from agregarPagina, and
        /// guardarDocumentoPDF writes it to disk.
        /// </summary>
        private PdfDocument _documentoPDF;

        /// <summary>
        /// The design-table reader opened by imprimirHojaNotaCredito. Preparar_Impresion,
        /// DibujarCuadro, Imprimir_CBB and ImprimirIDBarras read position and style from its
        /// current row. They therefore only give results while that sheet loop has the reader open
        /// on a row.
        /// </summary>
        private DataTableReader reader;
        /// <summary>
        /// Reassigned by every Consultar_Campo call to a new reader over the matching design row.
        /// Code that reads rdCampo after a lookup sees that row. A later lookup, including a nested
        /// one inside an if, replaces it.
        /// </summary>
        private DataTableReader rdCampo;
        /// <summary>
        /// Entry i holds the graphics for page i + 1. Earlier entries stay usable, so
        /// imprimirPaginacion can draw footers on every page at the end.
        /// </summary>
        private List<XGraphics> _graph = new List<XGraphics>();
        /// <summary>
        /// Line items loaded by ConsultarDetalleDocumento. imprimirDetalleDocumento,
        /// contarCantidadRegistros and the gross-total sum all read these same rows. Payment
        /// documents leave the table as it was.
        /// </summary>
        private DataTable dtDetalle = new DataTable();
        /// <summary>
        /// Text formatter that agregarPagina binds to the newest page's graphics. Every DrawString
        /// made through it lands on the last page added.
        /// </summary>
        private XTextFormatter _tf;
        /// <summary>
        /// Running vertical position in points. A Consultar_Campo call with CurrentY false sets it
        /// to the design y of the row found. Detail rows, notes and kit components push it down,
        /// and the page-break test compares it with limiteCrecimiento.
        /// </summary>
        private double LaCurrentY = 0;
        /// <summary>
        /// Height of the description drawn for the current detail row, or 0 when none was drawn.
        /// Notes are placed this far below LaCurrentY, and the row then advances by the same
        /// amount.
        /// </summary>
        private double ElAltoDescripcion = 0;
        /// <summary>
        /// Character limit taken from the ancho column of the last design row found, or 50 when
        /// ancho is 0 or less. It cuts descriptions and units, and is passed as the wrapping width
        /// for multiline fields.
        /// </summary>
        private int numLetrasDescripcion;
        /// <summary>
        /// Y value in points at which the detail loop starts a new page, read from the ancho column
        /// of the CANTIDAD design row. A value of 0 turns the break off.
        /// </summary>
        private double limiteCrecimiento;
        /// <summary>
        /// Rectangle left by the last Consultar_Campo or address drawing step. Each DrawString that
        /// uses it must follow the lookup that computed it, with no other lookup in between.
        /// </summary>
        private XRect xRectPosicion;
        /// <summary>
        /// Font paired with xRectPosicion. It comes from the same design row, or from the address
        /// part currently being drawn.
        /// </summary>
        private XFont xFontLetra;

        /// <summary>
        /// Whether each part of the first address prints. Set from the CALLE, COLONIA, CIUDAD,
        /// ESTADO and PAIS design rows, and read afterwards by Imprimir_Direccion.
        /// </summary>
        private bool ImprimirCalle = false;
        private bool ImprimirColonia = false;
        private bool ImprimirCiudad = false;
        private bool ImprimirEstado = false;
        private bool ImprimirPais = false;

        /// <summary>
        /// Left x of each first-address part in points, from the design row's x column. Used only
        /// when that part starts its own line rather than joining the previous one.
        /// </summary>
        private int XCalle = 0;
        private int XColonia = 0;
        private int XCiudad = 0;
        private int XEstado = 0;
        private int XPais = 0;

        /// <summary>
        /// Top y of each first-address part in points. A joined part uses the y of the segment it
        /// follows instead.
        /// </summary>
        private int YCalle = 0;
        private int YColonia = 0;
        private int YCiudad = 0;
        private int YEstado = 0;
        private int YPais = 0;

        /// <summary>
        /// Font family names for the first-address parts, copied as text from each design row's
        /// font column.
        /// </summary>
        private string FontCalle;
        private string FontColonia;
        private string FontCiudad;
        private string FontEstado;
        private string FontPais;

        /// <summary>
        /// Point sizes for the first-address parts, from fontsize. Unlike _Font, no fallback
        /// replaces a 0 here.
        /// </summary>
        private int SizeCalle = 0;
        private int SizeColonia = 0;
        private int SizeCiudad = 0;
        private int SizeEstado = 0;
        private int SizePais = 0;

        /// <summary>
        /// Style flags for the street. Bold and underline feed the font style, while italic is
        /// stored but not applied. Unido means the next part, the colonia, continues on the
        /// street's line with the street's font.
        /// </summary>
        private Boolean BoldCalle = false;
        private Boolean ItalicCalle = false;
        private Boolean UnderlineCalle = false;
        private Boolean UnidoCalle = false;

        /// <summary>
        /// Same meaning for the colonia. UnidoColonia joins the city to it.
        /// </summary>
        private Boolean BoldColonia = false;
        private Boolean ItalicColonia = false;
        private Boolean UnderlineColonia = false;
        private Boolean UnidoColonia = false;

        /// <summary>
        /// Same meaning for the city. UnidoCiudad joins the state to it.
        /// </summary>
        private Boolean BoldCiudad = false;
        private Boolean ItalicCiudad = false;
        private Boolean UnderlineCiudad = false;
        private Boolean UnidoCiudad = false;

        /// <summary>
        /// Same meaning for the state. UnidoEstado joins the country and postal code to it.
        /// </summary>
        private Boolean BoldEstado = false;
        private Boolean ItalicEstado = false;
        private Boolean UnderlineEstado = false;
        private Boolean UnidoEstado = false;

        /// <summary>
        /// Style flags for the country and postal code line, the last part of the first address.
        /// </summary>
        private Boolean BoldPais = false;
        private Boolean ItalicPais = false;
        private Boolean UnderlinePais = false;
        private Boolean UnidoPais = false;

        /// <summary>
        /// Settings of the second address block, with the same meaning as the first set. They are
        /// filled from the design rows whose names end in 2, and Imprimir_Direccion2 draws them
        /// from the same address columns of the header.
        /// </summary>
        private bool ImprimirCalle2 = false;
        private bool ImprimirColonia2 = false;
        private bool ImprimirCiudad2 = false;
        private bool ImprimirEstado2 = false;
        private bool ImprimirPais2 = false;

        /// <summary>
        /// Second-address x positions, used when a part starts its own line.
        /// </summary>
        private int XCalle2 = 0;
        private int XColonia2 = 0;
        private int XCiudad2 = 0;
        private int XEstado2 = 0;
        private int XPais2 = 0;

        /// <summary>
        /// Second-address y positions. A joined part reuses the previous segment's y.
        /// </summary>
        private int YCalle2 = 0;
        private int YColonia2 = 0;
        private int YCiudad2 = 0;
        private int YEstado2 = 0;
        private int YPais2 = 0;

        /// <summary>
        /// Font family names for the second-address parts.
        /// </summary>
        private string FontCalle2;
        private string FontColonia2;
        private string FontCiudad2;
        private string FontEstado2;
        private string FontPais2;

        /// <summary>
        /// Point sizes for the second-address parts, with no fallback for 0.
        /// </summary>
        private int SizeCalle2 = 0;
        private int SizeColonia2 = 0;
        private int SizeCiudad2 = 0;
        private int SizeEstado2 = 0;
        private int SizePais2 = 0;

        /// <summary>
        /// Second-address street flags. UnidoCalle2 joins the second colonia to the street's line.
        /// </summary>
        private Boolean BoldCalle2 = false;
        private Boolean ItalicCalle2 = false;
        private Boolean UnderlineCalle2 = false;
        private Boolean UnidoCalle2 = false;

        private Boolean BoldColonia2 = false;
        private Boolean ItalicColonia2 = false;
        private Boolean UnderlineColonia2 = false;
        private Boolean UnidoColonia2 = false;

        private Boolean BoldCiudad2 = false;
        private Boolean ItalicCiudad2 = false;
        private Boolean UnderlineCiudad2 = false;
        private Boolean UnidoCiudad2 = false;

        private Boolean BoldEstado2 = false;
        private Boolean ItalicEstado2 = false;
        private Boolean UnderlineEstado2 = false;
        private Boolean UnidoEstado2 = false;

        private Boolean BoldPais2 = false;
        private Boolean ItalicPais2 = false;
        private Boolean UnderlinePais2 = false;
        private Boolean UnidoPais2 = false;


        /// <summary>
        /// Sum of detail line amounts, after the quantity discount and DESC1, over lines whose IVA
        /// rate is above 0. imprimirDetalleDocumento resets and rebuilds it, and imprimirTotales
        /// prints it.
        /// </summary>
        decimal SubTotal_CIVA = 0;
        /// <summary>
        /// The same sum over lines whose IVA rate is 0 or less.
        /// </summary>
        decimal Subtotal_SIVA = 0;
        /// <summary>
        /// Sum of the cantidad column across all detail rows, computed by contarCantidadRegistros.
        /// </summary>
        decimal totalCantidadArticulos = 0;
        /// <summary>
        /// Number of detail rows, counted by contarCantidadRegistros.
        /// </summary>
        decimal totalTipoArticulos = 0;

        /// <summary>
        /// Page most recently added. imprimirPaginacion reuses it while walking the pages and
        /// leaves it on the final one.
        /// </summary>
        PdfPage _paginaPDF;
        /// <summary>
        /// Count of pages added so far, which is also the 1-based number of the page that receives
        /// drawing. _graph[paginaActual - 1] is its graphics.
        /// </summary>
        int paginaActual = 0;
        mdlOpnFacturas opcionesFactura;

        /// <summary>
        /// Header row of the queried document, left on its first row by ConsultarDocumento. Drawing
        /// and totals code read it by column name, so a column absent from the chosen table throws
        /// where it is read.
        /// </summary>
        public DataTableReader rdDocumento;
        /// <summary>
        /// Gross amount, printed as TOTAL_BRUTO and used in the subtotal and the total before
        /// withholding. It is set from the line sum, then from the header's totalBruto when that
        /// column reads.
        /// </summary>
        private decimal TBruto;
        /// <summary>
        /// Tax amount from the header's totalIVAACREDITABLE column. It is added in
        /// SUBTOTAL_CIVA_NETO and TOTALSINIVARET.
        /// </summary>
        private decimal totalIVA;


        /// <summary>
        /// Operation name given to init. It chooses the document query, and Consultar_Campo and
        /// ImprimirMarca use it to pick the design table.
        /// </summary>
        private string operacion { get; set; }
        /// <summary>
        /// Serie given to init. It is used in the serie filter of the queries and as part of the
        /// file names.
        /// </summary>
        private string serieDocumento { get; set; }
        /// <summary>
        /// Document id as text from init. It must parse as a number for the queries, and it is
        /// padded to six digits in file names. For bulk payments it is the idPagoMasivo.
        /// </summary>
        private string idDocumento { get; set; }

        /// <summary>
        /// QR image last produced by Imprimir_CBB or imprimirCBBPago, which then draw it from this
        /// field.
        /// </summary>
        private Image imgCBB { get; set; }


        #region Consultas
        /// <summary>
        ///     Obtiene registro y detalle del documento a imprimir.
        /// </summary>
        /// <param name="Documento">Puede ser FACTURA,NOTACREDITO,VENTA,PAGO</param>
        /// <returns></returns>
        private Boolean ConsultarDocumento(string Documento)
        {
            // Uses the serie and id that init stored, so init must run before this overload.
            return ConsultarDocumento(Documento, serieDocumento, idDocumento);
        }

        /// <summary>
        ///     Obtiene registro y detalle del documento a imprimir.
        /// </summary>
        /// <param name="Documento">Puede ser FACTURA,NOTACREDITO,VENTA,PAGO</param>
        /// <param name="Serie">Serie del documento</param>
        /// <param name="id">Id del documento</param>
        /// <returns></returns>
        private Boolean ConsultarDocumento(string Documento, string serie, string id)
        {
            string sqlSentence;

            long idNumerico;
            // The id is concatenated into the SQL below, so it must parse as a number. A
            // non-numeric id returns false before any query runs.
            if (!long.TryParse(id, out idNumerico))
                return false;
            // Doubling single quotes keeps the serie inside its SQL literal. Appending "" turns a
            // null serie into an empty pattern.
            string serieSegura = (serie + "").Replace("'", "''");

            // init only requests NOTACREDITO, PAGOVENTA and PAGOMASIVO. The FACTURA and VENTA
            // branches serve callers of the three-argument overload.
            if (Documento == "FACTURA")
            {
                sqlSentence = "select * from tblfacturas where id = " + id + " and serie like '" + serieSegura + "'";
            }
            else if (Documento == "NOTACREDITO")
            {
                sqlSentence = "select * from tblNotaSCredito where id = " + id + " and serie like '" + serieSegura + "'";
            }
            else if (Documento == "VENTA")
            {
                // Sales have no serie filter. totalPendiente is computed in SQL, and the totals
                // section later prints it.
                sqlSentence = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + id;
            }
            else if (Documento == "PAGOVENTA")
            {
                sqlSentence = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serieSegura + "'";
            }
            else if (Documento == "PAGOFACTURA")
            {
                // Invoice payments and sale payments share the PAGOS_VENTAS table and differ only
                // in the operation name.
                sqlSentence = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serieSegura + "'";
            }
            else if (Documento == "PAGOMASIVO")
            {
                // A bulk payment matches by idPagoMasivo, so several rows can come back. Only the
                // first row is read here.
                sqlSentence = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + serieSegura + "'";
            }
            else
            {
                // An unknown document name returns false before any database call, and rdDocumento
                // keeps whatever it held.
                return false;
            }

            try
            {
                // The reader is kept in rdDocumento rather than disposed here, because every later
                // drawing step reads the header from it.
                rdDocumento = new DataTableReader(clsConexion.GetData2(sqlSentence));
                if (rdDocumento.HasRows)
                {
                    // The loop returns on its first pass. rdDocumento stays on the first row, and
                    // every later rdDocumento[...] read depends on that.
                    while (rdDocumento.Read())
                    {
                        // The detail step decides the return value, so a header that is found but
                        // whose detail fails still returns false.
                        return ConsultarDetalleDocumento(Documento, serie, id);
                    }
                }
            }
            catch
            {
            }
            // Reached when no rows come back or any exception occurs. No message is set on this
            // path.
            return false;
        }

        /// <summary>
        ///     Obtiene el detalle del documento a imprimir
        /// </summary>
        /// <param name="Documento">Puede ser FACTURA,NOTACREDITO,VENTA,PAGO</param>
        /// <returns></returns>
        private Boolean ConsultarDetalleDocumento(string Documento, string serieDocto, string idDocto)
        {
            try
            {
                string sqlSentence;

                if (Documento == "VENTA")
                {
                    // Sale lines are matched by idventa only.
                    sqlSentence = "select * from detallevtas where idventa = " + idDocto;
                }
                else if (Documento == "NOTACREDITO")
                {
                    // Credit-note lines are matched by idNOTA alone, with no serie condition,
                    // while the header query does filter by serie.
                    sqlSentence = "select * from tbldetalleNC where idNOTA = " + idDocto;
                }
                else if (Documento == "FACTURA")
                {
                    // Invoice lines must match both the id and the serie. Quotes in the serie are
                    // doubled, as in the header query.
                    sqlSentence = "select * from tbldetallefacturas where idfactura = "
                                  + idDocto + " and serieFactura like '" + (serieDocto + "").Replace("'", "''") + "'";
                }
                else if (Documento == "PAGOVENTA")
                {
                    // Payments have no line items, so dtDetalle is not cleared or reloaded for
                    // them.
                    return true;
                    // No tiene detalle, solo cantidad
                }
                else if (Documento == "PAGOFACTURA")
                {
                    return true;
                    // No tiene detalle, solo cantidad
                }
                else if (Documento == "PAGOMASIVO")
                {
                    return true;
                    // No tiene detalle, solo cantidad
                }
                else
                {
                    // Unknown names return false without touching dtDetalle or the totals.
                    return false;
                }

                // TBruto is rebuilt from the line items. The document's own totalBruto replaces it
                // further down when that column can be read.
                TBruto = 0;

                // Clear removes rows but keeps columns, so Load can add rows against the existing
                // schema when called again.
                dtDetalle.Clear();
                using (var rdDetalle = new DataTableReader(clsConexion.GetData3(sqlSentence)))
                {
                    // Load copies all detail rows into dtDetalle. The reader is disposed when the
                    // using block ends, and the rows stay in the table.
                    dtDetalle.Load(rdDetalle);
                }

                foreach (DataRow r in dtDetalle.Rows)
                {
                    // Each product is rounded to two decimals before it is added. For example, 2 ×
                    // 1.234 = 2.468 is added as 2.47.
                    TBruto += Convert.ToDecimal(
                        string.Format("{0:#0.00}",
                            Convert.ToDecimal(r["cantidad"]) * Convert.ToDecimal(r["precio"])));
                }

                try
                {
                    // When the header row has totalBruto, it takes priority over the line sum. If
                    // the column is missing or cannot convert, the line sum is kept.
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch
                {
                }

                try
                {
                    // If the column is missing, totalIVA keeps its previous value, which is 0 on a
                    // new instance.
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch
                {
                }
                // Reached once the detail loaded and the line sum worked. A missing totalBruto or
                // totalIVAACREDITABLE column does not make it fail.
                return true;
            }
            catch
            {
            }
            // Any exception from the detail query, the load or the line sum lands here and returns
            // false, with no message set.
            return false;
        }
        #endregion


        /// <summary>
        ///     Inicializa el valor de operacion,serieDocumento,idDocumento,ruta y documento PDF
        /// </summary>
        /// <param name="laOperacion">ENVIARNOTACREDITO, etc</param>
        /// <param name="laSerie">Serie del documento</param>
        /// <param name="elId">Id del documento</param>
        /// <param name="laRutaArchivo">Ruta para guardar el archivo.</param>
        /// <returns></returns>
        public Boolean init(string laOperacion, string laSerie, string elId, string laRutaArchivo)
        {
            // The four values go into fields first, because ConsultarDocumento, the naming methods
            // and the drawing code read them from there.
            operacion = laOperacion;
            serieDocumento = laSerie;
            idDocumento = elId;
            rutaArchivo = laRutaArchivo;

            // The document and its first page exist before the lookup, because agregarPagina needs
            // _documentoPDF. The page stays even when the lookup fails.
            _documentoPDF = new PdfDocument();
            agregarPagina();

            // Only ENVIARNOTACREDITO leads to a credit note. After init,
            // crearDocumentoPDF("NOTACREDITO") draws and saves it.
            if (operacion == "ENVIARNOTACREDITO")
            {
                if (!ConsultarDocumento("NOTACREDITO"))
                    return false;

                // Runs only after a successful lookup, so the id has already parsed as a number.
                NombrarNotaCredito();
            }
            else if (operacion == "ENVIARPAGOVENTA" || operacion == "ABRIRPDFPAGOVENTA" || operacion == "ABRIRPDFPAGOFACTURA" ||
                     operacion == "ENVIARPAGOFACTURA")
            {
                // All four sale and invoice payment operations read the PAGOVENTA query.
                if (!ConsultarDocumento("PAGOVENTA"))
                    return false;

                // These operations get the PAGO_ prefix. crearDocumentoPDF does not draw them,
                // because it handles credit notes only.
                NombrarPagoVenta();
            }
            else if (operacion == "ENVIARPAGOMASIVOVENTA" || operacion == "ABRIRPDFPAGOMASIVOVENTA" ||
                     operacion == "ENVIARPAGOMASIVOFACTURA" || operacion == "ABRIRPDFPAGOMASIVOFACTURA")
            {
                // All bulk-payment operations use the PAGOMASIVO query. Here idDocumento is the
                // bulk payment id.
                if (!ConsultarDocumento("PAGOMASIVO"))
                    return false;

                // These operations get the PAGOMASIVO_ prefix, and imprimirPagoMasivo draws them.
                NombrarPagoMasivo();
            }
            else
            {
                // Unknown operations get an explanatory message and false. The PDF and its first
                // page already exist at this point.
                msgRespuesta = "En init, Sin procedimiento para este argumento. " + operacion;
                return false;
            }
            // True means the header is loaded, the detail is loaded where the type has one, and
            // the file names are set.
            return true;
        }

        #region Imprimir Documentos
        /// <summary>
        /// Crea archivo PDF para documentos que no tienen APIs.
        /// </summary>
        public void crearDocumentoPDF(string documento)
        {
            // Only credit notes are drawn by this path. Any other value returns before anything is
            // saved.
            if (documento == "NOTACREDITO")
            {
                // Draws the mark, fields, boxes, images and both addresses on the first page, from
                // the credit-note design table.
                imprimirHojaNotaCredito(rdDocumento);
            }
            else
            {
                // The message is appended rather than assigned, so earlier messages remain.
                msgRespuesta += "Sin procedimiento para esa llamada al imprimir detalle de documento.";
                return;
            }

            // The order matters. The detail can add pages and redraws the sheet on each one.
            // Totals then land on the last page. Pagination needs the final page count, and saving
            // comes last.
            imprimirDetalleDocumento(documento);
            imprimirTotales(rdDocumento);
            imprimirPaginacion();
            // The save result is not checked here. A failure leaves its text in msgRespuesta.
            guardarDocumentoPDF(documento);
        }


        #region Imprimir Generales
        /// <summary>
        ///     Guarda el documento en PDF
        /// </summary>
        /// <param name="documento">Puede ser FACTURA,NOTACREDITO,VENTA,PAGO</param>
        /// <returns></returns>
        public bool guardarDocumentoPDF(string documento)
        {
            try
            {
                // The title in the PDF metadata equals the file name.
                _documentoPDF.Info.Title = nombreArchivoDocumento;

                if (documento == "VENTA")
                {
                    // Files go to a subfolder of rutaArchivo by document type. A missing folder or
                    // a locked file raises an exception, which the catch below turns into a
                    // message.
                    _documentoPDF.Save(rutaArchivo + "\\Ventas\\" + nombreArchivoDocumento);
                }
                else if (documento == "FACTURA")
                {
                    // The FACTURA and VENTA branches run only when a caller passes those names.
                    // crearDocumentoPDF passes NOTACREDITO.
                    _documentoPDF.Save(rutaArchivo + "\\Facturas\\" + nombreArchivoDocumento);
                }
                else if (documento == "NOTACREDITO")
                {
                    _documentoPDF.Save(rutaArchivo + "\\Notascredito\\" + nombreArchivoDocumento);
                }
                else if (documento == "PAGOVENTA" || documento == "PAGOFACTURA")
                {
                    // Both kinds of single payment share the Pagos folder.
                    _documentoPDF.Save(rutaArchivo + "\\Pagos\\" + nombreArchivoDocumento);
                }
                else if (documento == "PAGOMASIVOVENTA" || documento == "PAGOMASIVOFACTURA")
                {
                    // Here bulk payments are named PAGOMASIVOVENTA or PAGOMASIVOFACTURA, not
                    // PAGOMASIVO as in the query. They also go to the Pagos folder.
                    _documentoPDF.Save(rutaArchivo + "\\Pagos\\" + nombreArchivoDocumento);
                }
                else
                {
                    // Unknown names append a message and return false without writing anything.
                    msgRespuesta += "Al guardar documento, Sin procedimiento para este argumento: " + documento;
                    return false;
                }
                return true;
            }
            catch (Exception guardar)
            {
                // The message mentions a file open elsewhere, but any save exception ends here,
                // including a missing folder, and its own text is appended.
                msgRespuesta += "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" +
                                guardar.Message;
            }
            // Reached only from the catch above.
            return false;
        }


        /// <summary>
        ///     Agrega una nueva pagina al doc pdf
        /// </summary>
        private void agregarPagina()
        {
            // paginaActual is 1-based, while _graph is 0-based. One XGraphics is kept per page so
            // the page numbers can be drawn on earlier pages afterwards.
            paginaActual++;
            // AddPage appends a page of the library's default size. Nothing here sets size or
            // orientation.
            _paginaPDF = _documentoPDF.AddPage();

            // XGraphics.FromPdfPage opens drawing on the new page. The object is kept in _graph,
            // not disposed, so the page can still be drawn on later.
            _graph.Add(XGraphics.FromPdfPage(_paginaPDF));
            // The text formatter is rebound to the newest page, so later text always goes to the
            // last page.
            _tf = new XTextFormatter(_graph[paginaActual - 1]);
        }
        /// <summary>
        /// Imprime paginacion en la pagina actual.
        /// </summary>
        private void imprimirPaginacion()
        {
            try
            {
                // A small fixed font that does not depend on the design tables.
                XFont _font = new XFont("Verdana", 6);
                XBrush brush = XBrushes.Black;
                // The total is read once, after every page has been added. That is why pagination
                // must run last.
                string strContadorPaginascad = _documentoPDF.Pages.Count.ToString();

                for (int idx = 0; idx < _documentoPDF.Pages.Count; idx++)
                {
                    // _paginaPDF serves as the loop page so its size can set the footer band.
                    // After the loop it refers to the last page, which matches what agregarPagina
                    // leaves in it.
                    _paginaPDF = _documentoPDF.Pages[idx];
                    // A band one font-height tall at the bottom edge, spanning the full width,
                    // centred.
                    XRect rect = new XRect(0, _paginaPDF.Height - _font.Height, _paginaPDF.Width, _font.Height);
                    // Each footer is drawn with the graphics kept for that page. For example, the
                    // second of three pages gets "Pagina 2 de 3".
                    _graph[idx].DrawString(
                        "Pagina " + (idx + 1).ToString() + " de " + strContadorPaginascad,
                        _font, brush, rect, XStringFormats.Center);
                }
            }
            catch (Exception paging)
            {
                // Any failure overwrites msgRespuesta. Footers drawn before the failure remain.
                msgRespuesta = "No se pudo insertar paginación" + paging.Message;
            }
        }

        /// <summary>
        /// Builds a font from a design row. A fontsize that fails to parse, or is zero or negative,
        /// falls back to 9. bold and underline count only when their text equals "true" in any
        /// case. italic is not read.
        /// </summary>
        private XFont _Font(DataTableReader Lector)
        {
            // 9 points is the default used when fontsize is missing or not numeric.
            float fSize = 9;
            try
            {
                // The value is parsed from its text, so numeric and text columns both work. Any
                // failure leaves the 9.
                fSize = Convert.ToSingle(Lector["fontsize"].ToString());
            }
            catch
            {
            }
            if (fSize <= 0)
                fSize = 9;
            // Bold and underline combine with a bitwise OR, so four styles are possible.
            XFontStyleEx xfs;
            if (Lector["bold"].ToString().ToLower() == "true")
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                    xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                else
                    xfs = XFontStyleEx.Bold;
            }
            else
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                    xfs = XFontStyleEx.Underline;
                else
                    xfs = XFontStyleEx.Regular;
            }
            // The family comes from the row's font column exactly as stored.
            return new XFont(Lector["font"].ToString(), fSize, xfs);
        }



        #endregion

        /// <summary>
        ///     Imprime la hoja completa de NC con el diseño desde la BD.
        /// </summary>
        /// <param name="rdDocto"></param>
        private void imprimirHojaNotaCredito(DataTableReader rdDocto)
        {
            // The background mark is drawn first so the fields drawn after it sit on top.
            ImprimirMarca();
            try
            {

                // Each row of the design table places one element. Preparar_Impresion,
                // DibujarCuadro, Imprimir_CBB and ImprimirIDBarras read their position and style
                // from the current row of this reader.
                using (reader = new DataTableReader(
                    clsConexion.GetData("select * from imprimir_NotaCredito")))
                {
                    // A design table with no rows sets this message and returns before the
                    // addresses, so the page carries only the mark.
                    if (!reader.HasRows)
                    {
                        msgRespuesta = "Error, no hay registro de diseño.";
                        return;
                    }
                    // Rows are handled in the order the query returns them. Each row is one field,
                    // box or image.
                    while (reader.Read())
                    {
                        reader["campo"].ToString();
                        switch (reader["campo"].ToString())
                        {
                            // Issuer fields come from clsGlobales.Current, not from the note's
                            // header row.
                            case "MIEMPRESA":
                                Preparar_Impresion(false, clsGlobales.Current.MiEmpresa, "", false, "");
                                break;
                            case "MICONTACTO":
                                Preparar_Impresion(false, clsGlobales.Current.MiContacto, "", false, "");
                                break;
                            case "MICORREOE":
                                Preparar_Impresion(false, clsGlobales.Current.MiCorreo, "", false, "");
                                break;
                            case "MICALLENUM":
                                Preparar_Impresion(false, clsGlobales.Current.MiCalleNum, "", false, "");
                                break;
                            case "MICOLONIA":
                                Preparar_Impresion(false, clsGlobales.Current.MiColonia, "", false, "");
                                break;
                            case "MICIUDADEP":
                                // City, state and postal code are joined with single spaces into
                                // one string.
                                Preparar_Impresion(false, clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiCodigoPostal, "", false, "");
                                break;
                            case "MIRFC":
                                Preparar_Impresion(false, clsGlobales.Current.MiRFC, "", false, "");
                                break;
                            // The switch is case-sensitive, so both spellings of this field name
                            // are accepted.
                            case "MIREFERENCIA":
                            case "MiReferencia":
                                Preparar_Impresion(false, clsGlobales.Current.MiReferencia, "", false, "");
                                break;
                            case "MITELEFONO":
                                // "Tel." is passed as the label. It shows only when the row's
                                // etiqueta is "True" and the phone is not empty.
                                Preparar_Impresion(false, clsGlobales.Current.MiTelefono, "Tel.", false, "");
                                break;
                            case "IDCLIENTE":
                                // The client id is padded to six digits. For example, 42 prints as
                                // 000042.
                                Preparar_Impresion(false, string.Format("{0:000000}",
                                    Convert.ToInt32(rdDocto["idcliente"])), "ID " + clsGlobales.Current.N_Cliente + ":", false, "");
                                break;
                            case "RFC":
                                // Customer fields read columns of the note header held in rdDocto.
                                Preparar_Impresion(false, rdDocto["rfc"].ToString(), "RFC:", false, "");
                                break;
                            case "NIT":
                                // The NIT column prints under the label REF:.
                                Preparar_Impresion(false, rdDocto["NIT"].ToString(), "REF:", false, "");
                                break;
                            case "NOMBRE":
                                // The label is the configured customer noun followed by a colon.
                                Preparar_Impresion(false, rdDocto["nombre"].ToString(), clsGlobales.Current.N_Cliente + ":", false, "");
                                break;
                            case "CONTACTO":
                                Preparar_Impresion(false, rdDocto["CONTACTO"].ToString(), "CONTACTO:", false, "");
                                break;
                            case "CATALOGOCTE":
                                Preparar_Impresion(false, rdDocto["CATALOGOCTE"].ToString(), "CATALOGO:", false, "");
                                break;
                            case "USOCFDI":
                                Preparar_Impresion(false, rdDocto["usoCFDI"].ToString(), "Uso CFDI:", false, "");
                                break;
                            case "GIRO":
                                Preparar_Impresion(false, rdDocto["GIRO"].ToString(), "GIRO:", false, "");
                                break;
                            // Address parts are only recorded here and drawn after the loop, so
                            // the order of their rows does not matter. An empty or non-boolean
                            // flag makes Convert.ToBoolean throw. The outer catch then stops the
                            // rest of the sheet.
                            case "CALLE":
                                ImprimirCalle = Convert.ToBoolean(reader["imprimir"].ToString());
                                XCalle = Convert.ToInt32(reader["x"]);
                                YCalle = Convert.ToInt32(reader["y"]);
                                FontCalle = reader["font"].ToString();
                                SizeCalle = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldCalle = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicCalle = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineCalle = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoCalle = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "COLONIA":
                                ImprimirColonia = Convert.ToBoolean(reader["imprimir"].ToString());
                                XColonia = Convert.ToInt32(reader["x"]);
                                YColonia = Convert.ToInt32(reader["y"]);
                                FontColonia = reader["font"].ToString();
                                SizeColonia = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldColonia = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicColonia = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineColonia = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoColonia = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "CIUDAD":
                                ImprimirCiudad = Convert.ToBoolean(reader["imprimir"].ToString());
                                XCiudad = Convert.ToInt32(reader["x"]);
                                YCiudad = Convert.ToInt32(reader["y"]);
                                FontCiudad = reader["font"].ToString();
                                SizeCiudad = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldCiudad = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicCiudad = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineCiudad = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoCiudad = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "ESTADO":
                                ImprimirEstado = Convert.ToBoolean(reader["imprimir"].ToString());
                                XEstado = Convert.ToInt32(reader["x"]);
                                YEstado = Convert.ToInt32(reader["y"]);
                                FontEstado = reader["font"].ToString();
                                SizeEstado = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldEstado = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicEstado = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineEstado = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoEstado = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "PAIS":
                                ImprimirPais = Convert.ToBoolean(reader["imprimir"].ToString());
                                XPais = Convert.ToInt32(reader["x"]);
                                YPais = Convert.ToInt32(reader["y"]);
                                FontPais = reader["font"].ToString();
                                SizePais = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldPais = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicPais = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlinePais = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoPais = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "TELEFONO":
                                // Customer phone, labelled TEL.
                                Preparar_Impresion(false, rdDocto["telefono"].ToString(), "TEL.", false, "");
                                break;
                            case "CLASIFICACION":
                                // This field prints the header's PRECIO column under the label
                                // PRECIO:.
                                Preparar_Impresion(false, rdDocto["PRECIO"].ToString(), "PRECIO:", false, "");
                                break;
                            case "FECHAA":
                                // true limits the text to the row's ancho characters.
                                Preparar_Impresion(false, rdDocto["FECHAA"].ToString(), "F.ALTA:", true, "");
                                break;
                            case "SERIE":
                                Preparar_Impresion(false, rdDocto["serie"].ToString(), "SERIE:", false, "");
                                break;
                            case "APROBACION":
                                Preparar_Impresion(false, rdDocto["aprobacion"].ToString(), "NO. APROBACION:", false, "");
                                break;
                            case "FAPROBACION":
                                Preparar_Impresion(false, rdDocto["F_APROBACION"].ToString(), "F. APROBACION:", false, "");
                                break;
                            case "CERTIFICADOSAT":
                                // ARRIBA puts the label on its own line and the value below it.
                                Preparar_Impresion(false, rdDocto["CERTIFICADOSAT"].ToString(), "CERTIFICADO SAT:",
                                    false, "ARRIBA");
                                break;
                            case "SELLOCFDI":
                                // Long seals and chains are passed with Multilinea true, so they
                                // wrap to the row's width.
                                Preparar_Impresion(true, rdDocto["SELLOCFDI"].ToString(), "SELLO CFDI:", false,
                                    "ARRIBA");
                                break;
                            case "METODOPAGO":
                                Preparar_Impresion(false, rdDocto["METODOPAGO"].ToString(), "METODO DE PAGO:",
                                    false, "");
                                break;
                            case "SELLOSAT":
                                Preparar_Impresion(true, rdDocto["SELLOSAT"].ToString(), "SELLO SAT:", false,
                                    "ARRIBA");
                                break;
                            case "SELLOCANCELACIONSAT":
                                Preparar_Impresion(true, rdDocto["SELLOCANCELACIONSAT"].ToString(),
                                    "SELLO CANCELACION SAT:", false, "ARRIBA");
                                break;
                            case "FCANCELACIONSAT":
                                Preparar_Impresion(false, rdDocto["FCANCELACIONSAT"].ToString(),
                                    "FECHA CANCELACION SAT:", false, "ARRIBA");
                                break;
                            case "UUID":
                                Preparar_Impresion(false, rdDocto["UUID"].ToString(), "FOLIO DEL SAT:", false,
                                    "ARRIBA");
                                break;
                            case "CERTIFICADOCSD":
                                Preparar_Impresion(false, rdDocto["CERTIFICADOCSD"].ToString(), "CERTIFICADO CSD:",
                                    false, "ARRIBA");
                                break;
                            case "FCERTIFICADOSAT":
                                Preparar_Impresion(false, rdDocto["FCERTIFICADOSAT"].ToString(), "FECHA CERTIF:",
                                    false, "ARRIBA");
                                break;
                            case "CADENASAT":
                                Preparar_Impresion(true, rdDocto["cadenaSAT"].ToString(), "CADENA DEL SAT:",
                                    false, "ARRIBA");
                                break;
                            case "LUGAREXP":
                                // Place of issue and its postal code, joined by a space.
                                Preparar_Impresion(false, rdDocto["LUGAREXP"].ToString() + " " + rdDocto["cpexpedicion"].ToString(), "LUGAR DE EXPEDICION:", false, "ARRIBA");
                                break;
                            case "LEYENDA1":
                                // The four legends print without a label.
                                Preparar_Impresion(false, rdDocto["LEYENDA1"].ToString(), "", false, "");
                                break;
                            case "LEYENDA2":
                                Preparar_Impresion(false, rdDocto["LEYENDA2"].ToString(), "", false, "");
                                break;
                            case "LEYENDA3":
                                Preparar_Impresion(false, rdDocto["LEYENDA3"].ToString(), "", false, "");
                                break;
                            case "LEYENDA4":
                                Preparar_Impresion(false, rdDocto["LEYENDA4"].ToString(), "", false, "");
                                break;
                            case "CUADRO1":
                                // All eight box names draw from the current design row, so each
                                // box needs its own row in the table.
                                DibujarCuadro();
                                break;
                            case "CUADRO2":
                                DibujarCuadro();
                                break;
                            case "CUADRO3":
                                DibujarCuadro();
                                break;
                            case "CUADRO4":
                                DibujarCuadro();
                                break;
                            case "CUADRO5":
                                DibujarCuadro();
                                break;
                            case "CUADRO6":
                                DibujarCuadro();
                                break;
                            case "CUADRO7":
                                DibujarCuadro();
                                break;
                            case "CUADRO8":
                                DibujarCuadro();
                                break;
                            case "CBB":
                                // When building or drawing the QR fails, the call returns false
                                // and the loop goes on to the next row.
                                Imprimir_CBB(rdDocto);
                                break;
                            case "LOGOTIPO":
                                // This compares the exact text "True", unlike _Font, which ignores
                                // case. The row's fontsize is used as the logo's side length.
                                if (reader["imprimir"].ToString() == "True")
                                {
                                    ImprimirLogotipo(Convert.ToInt32(reader["X"].ToString()),
                                        Convert.ToInt32(reader["Y"].ToString()),
                                        Convert.ToInt32(reader["fontsize"].ToString()));
                                }
                                break;
                            case "IDVENTA":
                                // IDVENTA prints the header's id padded to six digits.
                                Preparar_Impresion(false, string.Format("{0:000000}",
                                    Convert.ToInt32(rdDocto["id"])), "ID:", false, "");
                                break;
                            case "STATUS":
                                // Only the exact text "True" in baja prints CANCELADA. Any other
                                // value prints OK.
                                if (rdDocto["baja"].ToString() == "True")
                                {
                                    Preparar_Impresion(false, "CANCELADA", "ESTATUS:", false, "");
                                }
                                else
                                {
                                    Preparar_Impresion(false, "OK", "ESTATUS:", false, "");
                                }
                                break;
                            case "ID_CB":
                                // Draws the header id as a barcode image at the row's position.
                                ImprimirIDBarras(rdDocto["id"].ToString());
                                break;
                            case "REFERENCIA":
                                Preparar_Impresion(false, rdDocto["REFERENCIA"].ToString(), "", false, "");
                                break;
                            case "FECHAEJECUCION":
                                Preparar_Impresion(false, rdDocto["fEjecucion"].ToString(), "F. EJECUCION", false,
                                    "");
                                break;
                            case "FECHAR":
                                // Dates passed with LimitarTamanoTexto true are cut to the row's
                                // ancho characters.
                                Preparar_Impresion(false, rdDocto["FECHAR"].ToString(), "F. REFERENCIA", true,
                                    "");
                                break;
                            case "FECHAV":
                                Preparar_Impresion(false, rdDocto["FECHAV"].ToString(), "", true, "");
                                break;
                            case "FECHAD":
                                Preparar_Impresion(false, rdDocto["FECHAD"].ToString(), "", true, "");
                                break;
                            case "ORDENCOMPRA":
                                Preparar_Impresion(false, rdDocto["ORDENCOMPRA"].ToString(), "", false, "");
                                break;
                            case "FORMAPAGO":
                                // The account number is appended only when the numctapago column
                                // is not empty.
                                if (rdDocto["numctapago"].ToString() != "")
                                {
                                    Preparar_Impresion(false,
                                        rdDocto["FORMAPAGO"].ToString() + "  Núm. Cta Pago: " +
                                        rdDocto["numctapago"].ToString(), "FORMA PAGO:", false, "");
                                }
                                else
                                {
                                    Preparar_Impresion(false, rdDocto["FORMAPAGO"].ToString(), "FORMA PAGO:", false,
                                        "");
                                }
                                break;
                            case "MONEDA":
                                Preparar_Impresion(false, rdDocto["MONEDA"].ToString(), "MONEDA:", false, "");
                                break;
                            case "TC":
                                Preparar_Impresion(false, rdDocto["TC"].ToString(), "TIPO DE CAMBIO", false, "");
                                break;
                            case "DESCPP":
                                // Discounts are printed as the stored value followed by "%", with
                                // no scaling.
                                Preparar_Impresion(false, rdDocto["DESCPP"] + "%", "DESCTO. PRONTO PAGO", false,
                                    "");
                                break;
                            case "DESCCREDITO":
                                Preparar_Impresion(false, rdDocto["DESCCREDITO"] + "%", "DESCTO. CREDITO", false,
                                    "");
                                break;
                            case "CONDICIONES":
                                Preparar_Impresion(false, rdDocto["Condiciones"].ToString(), "Condiciones", false,
                                    "");
                                break;
                            case "ATENDIDOX":
                                // The seller id is padded to three digits, so 7 becomes 007, and
                                // is followed by the name clsUsuario returns. A non-numeric
                                // idvendedor throws into the outer catch, which stops the
                                // remaining rows.
                                var userx = new clsUsuario();
                                Preparar_Impresion(false,
                                    string.Format("{0:000}", Convert.ToInt32(rdDocto["idvendedor"].ToString())) + " " +
                                    userx.obtenerNombreUsuario(rdDocto["idvendedor"].ToString()),
                                    "", false, "");
                                break;
                            case "USUARIORESPONSABLE":
                                // This field has its own try, so a bad or missing uEjecucion skips
                                // only this field.
                                try
                                {
                                    var userResponsable = new clsUsuario();
                                    Preparar_Impresion(false,
                                        string.Format("{0:000}",
                                            Convert.ToInt32(rdDocto["uEjecucion"].ToString())) + " " +
                                        userResponsable.obtenerNombreUsuario(rdDocto["uEjecucion"].ToString()),
                                        "", false, "");
                                }
                                catch
                                {
                                }
                                break;
                            case "CANT_TOTAL":
                                // The count is taken again on every page where this field is
                                // printed, always from the full dtDetalle.
                                contarCantidadRegistros();
                                sumaArts = "TOTAL DE NOTA: " + totalCantidadArticulos + " " + clsGlobales.Current.N_Articulo + 
                                    "(S) EN " + totalTipoArticulos + " TIPO(S)";
                                Preparar_Impresion(false,
                                    sumaArts,
                                    "", false, "");
                                break;
                            case "IDEMPLEADOA":
                                // Wrapped in a try like USUARIORESPONSABLE. The employee id is
                                // padded to three digits.
                                try
                                {
                                    Preparar_Impresion(false, string.Format("{0:000}",
                                        Convert.ToInt32(rdDocto["idempleadoa"])), "", false, "");
                                }
                                catch
                                {
                                }
                                break;
                            case "INTERES_M":
                                // The interest is stored as a fraction. For example, 0.015 prints
                                // as 1.5%.
                                Preparar_Impresion(false, (Convert.ToSingle(rdDocto["INTERES_M"]) * 100) + "%", "", false,
                                    "");
                                break;
                            case "FECHAR2":
                                Preparar_Impresion(false, rdDocto["fechar"].ToString(), "", true, "");
                                break;
                            case "FECHAV2":
                                Preparar_Impresion(false, rdDocto["fechav"].ToString(), "", true, "");
                                break;
                            case "TOTALETRA2":
                                // The amount in words comes from the total and MONEDA columns and
                                // prints in upper case.
                                Preparar_Impresion(false,
                                    "(" + clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString())
                                        .ToUpper(), "", false,
                                    "");
                                break;
                            case "NOMBRE2":
                                // Prints the customer name again at a second design position,
                                // without a label.
                                Preparar_Impresion(false, rdDocto["NOMBRE"].ToString(), "", false, "");
                                break;
                            case "CALLE2":
                                ImprimirCalle2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                XCalle2 = Convert.ToInt32(reader["x"]);
                                YCalle2 = Convert.ToInt32(reader["y"]);
                                FontCalle2 = reader["font"].ToString();
                                SizeCalle2 = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldCalle2 = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicCalle2 = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineCalle2 = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoCalle2 = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "COLONIA2":
                                ImprimirColonia2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                XColonia2 = Convert.ToInt32(reader["x"]);
                                YColonia2 = Convert.ToInt32(reader["y"]);
                                FontColonia2 = reader["font"].ToString();
                                SizeColonia2 = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldColonia2 = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicColonia2 = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineColonia2 = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoColonia2 = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "CIUDAD2":
                                ImprimirCiudad2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                XCiudad2 = Convert.ToInt32(reader["x"]);
                                YCiudad2 = Convert.ToInt32(reader["y"]);
                                FontCiudad2 = reader["font"].ToString();
                                SizeCiudad2 = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldCiudad2 = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicCiudad2 = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineCiudad2 = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoCiudad2 = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "ESTADO2":
                                ImprimirEstado2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                XEstado2 = Convert.ToInt32(reader["x"]);
                                YEstado2 = Convert.ToInt32(reader["y"]);
                                FontEstado2 = reader["font"].ToString();
                                SizeEstado2 = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldEstado2 = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicEstado2 = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlineEstado2 = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoEstado2 = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "PAIS2":
                                ImprimirPais2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                XPais2 = Convert.ToInt32(reader["x"]);
                                YPais2 = Convert.ToInt32(reader["y"]);
                                FontPais2 = reader["font"].ToString();
                                SizePais2 = Convert.ToInt32(reader["fontsize"].ToString());
                                BoldPais2 = Convert.ToBoolean(reader["bold"].ToString());
                                ItalicPais2 = Convert.ToBoolean(reader["italic"].ToString());
                                UnderlinePais2 = Convert.ToBoolean(reader["underline"].ToString());
                                UnidoPais2 = Convert.ToBoolean(reader["Concatenado"].ToString());
                                break;
                            case "NOTAS":
                                // The header's free notes, placed at the row's position.
                                Preparar_Impresion(false, rdDocto["notas"].ToString(), "", false, "");
                                break;
                            case "ETIKETA":
                                // Prints fixed text that identifies the document type.
                                Preparar_Impresion(false, "NOTACREDITO", "", false, "");
                                break;
                            // These names are listed so they do not reach default and overwrite
                            // msgRespuesta. The detail columns and totals among them are drawn by
                            // imprimirDetalleDocumento and imprimirTotales through
                            // Consultar_Campo. MARCA is drawn by ImprimirMarca before the loop,
                            // and the rest draw nothing on this sheet.
                            case "MINIT":
                                break;
                            case "RUTA":
                                break;
                            case "FORMAENTREGA":
                                break;
                            case "REGIMENFISCALCLIENTE":
                                break;
                            case "EXPORTACION":
                                break;
                            case "CONFIRMACION":
                                break;
                            case "PERIODICIDAD":
                                break;
                            case "PERIODICIDADMESES":
                                break;
                            case "PERIODICIDADANO":
                                break;
                            case "IMPUESTOSLOCALES":
                                break;
                            case "FECHAPAGADO":
                                break;
                            case "LEYENDAPAGADO":
                                break;
                            case "CADENAORIGINAL":
                                break;
                            case "MARCA":
                                break;
                            case "IMAGENFONDO":
                                break;
                            case "CANTIDAD":
                                break;
                            case "CODIGO":
                                break;
                            case "DESCRIPCION":
                                break;
                            case "PRECIO":
                                break;
                            case "IMPORTE":
                                break;
                            case "DESC1":
                                break;
                            case "DESC2":
                                break;
                            case "DESC3":
                                break;
                            case "IVA":
                                break;
                            case "IVA2":
                                break;
                            case "DIVIDIRIMPORTE":
                                break;
                            case "IMPORTESINIVA":
                                break;
                            case "IMP_TOTAL":
                                break;
                            case "UBICACIONES":
                                break;
                            case "SERIE_DETALLE":
                                break;
                            case "REFERENCIA_DETALLE":
                                break;
                            case "UNIDADES":
                                break;
                            case "CLAVEPROD":
                                break;
                            // Obtencion de precio neto
                            case "PRECIO_NETO":
                                break;
                            case "IMPRIMIRCOMPONENTES":
                                break;
                            case "NOTASDETALLE":
                                break;
                            case "SUM_VTAS":
                                break;
                            case "TOTALETRA":
                                break;
                            case "TOTAL_BRUTO":
                                break;
                            case "DESCUENTO":
                                break;
                            case "SUBTOTAL":
                                break;
                            case "SUBTOTAL_CIVA_NETO":
                                break;
                            case "SUBTOTAL_CIVA":
                                break;
                            case "SUBTOTAL_SIVA":
                                break;
                            case "SUBTOTAL_SIVA2":
                                break;
                            case "IVA_TOTAL":
                                break;
                            case "ISR_RET":
                                break;
                            case "IVA2_TOTAL":
                                break;
                            case "IVA_RETENIDO":
                                break;
                            case "TOTALSINIVARET":
                                break;
                            case "TOTAL1":
                                break;
                            case "TOTAL2":
                                break;
                            case "DIRENVIO":
                                break;

                            // An unknown field overwrites msgRespuesta and the loop continues, so
                            // only the last unknown name is reported.
                            default:
                                msgRespuesta = "NC, No se encuentra: " + reader["campo"].ToString();
                                break;
                        }
                    }
                    // Drawn after the loop, using whichever address settings the design rows set.
                    Imprimir_Direccion(rdDocto);
                    // The second address uses the same address columns of the header with the
                    // second set of design settings.
                    Imprimir_Direccion2(rdDocto);
                }

            }
            catch (Exception tothemoon)
            {
                // Rows after the failing one and both addresses are not drawn. Everything drawn
                // before the failure stays on the page.
                msgRespuesta = "Error al consultar datos de la Nota.\r\n" + tothemoon.Message;
            }
        }



        /// <summary>
        ///     Imprime el pie de la página, los Totales
        /// </summary>
        /// <param name="rdDocto"></param>
        private void imprimirTotales(DataTableReader rdDocto)
        {
            // Fila.2
            totalenLetra = "(" +
                           clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString
                               ()).ToUpper() + ")";
            // Each Consultar_Campo call loads the design row into rdCampo and returns false when
            // the row is absent or not printable. The Cadena passed to it is used only for
            // measuring. The branch then draws from rdCampo.
            if (Consultar_Campo("TOTALETRA", false, false, totalenLetra, "TOTAL CON LETRA", "IZQ"))
            {
                // An empty nombreEtiqueta falls back to the default label.
                prepararImpresionRdCampo(false, totalenLetra, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TOTAL CON LETRA"), false, "ARRIBA");
            }

            // Fila.1
            // Desglose de Totales
            if (Consultar_Campo("TOTAL_BRUTO", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto), "TTL BRUTO:", "IZQ"))
            {
                // The amount is right-aligned to the TOTAL_BRUTO row's x. The label is that row's
                // nombreEtiqueta, or TTL BRUTO: when it is empty.
                ImprimirMontoRdCampo(string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto),
                    clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL BRUTO:"));
            }
            // An empty totalDescuento counts as 0 here and in every later line that subtracts the
            // discount.
            if (Consultar_Campo("DESCUENTO", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                    Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "DESCTO:",
                "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                        Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))),
                    clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCTO:"));
            }
            // Subtotal = TBruto minus totalDescuento, where an empty discount counts as 0. For
            // example, 1000 - 50 = 950.
            if (Consultar_Campo("SUBTOTAL", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto
                    - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "SUBTOTAL:",
                "IZQ"))
            {
                // This label is fixed text and ignores nombreEtiqueta, unlike the gross and
                // discount lines.
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto
                                  - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))),
                    "SUBTOTAL:");
            }

            // The text passed for measuring is totalenLetra, while the printed amount is computed
            // below. ImprimirMontoRdCampo measures what it prints, so only the row lookup matters
            // here.
            if (Consultar_Campo("SUBTOTAL_CIVA_NETO", false, false, totalenLetra,
                "SBTTL" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // For example, SubTotal_CIVA 800 plus totalIVA 128 prints 928.
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA + totalIVA),
                    "SBTTL" + clsGlobales.Current.N_IVA1 + ":");
            }

            // Taxed-line subtotal, printed with the fixed label SUBTTL C followed by the
            // configured tax name.
            if (Consultar_Campo("SUBTOTAL_CIVA", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA),
                "SBTTL C" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA),
                    "SUBTTL C" + clsGlobales.Current.N_IVA1 + ":");
            }
            // SUBTOTAL_SIVA and SUBTOTAL_SIVA2 print the same amount, so a design can place it in
            // two spots.
            if (Consultar_Campo("SUBTOTAL_SIVA", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA),
                "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA),
                    "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
            }
            if (Consultar_Campo("SUBTOTAL_SIVA2", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA),
                "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA),
                    "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
            }

            // Prints the header's totalIVAACREDITABLE column directly rather than the totalIVA
            // field. The label is the row's nombreEtiqueta, or the tax name when that is empty.
            if (Consultar_Campo("IVA_TOTAL", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]),
                clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                        rdDocto["totalIVAACREDITABLE"]),
                    clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), clsGlobales.Current.N_IVA1 + ":"));
            }
            // A missing totalISR column throws inside this try, so only the ISR line is skipped.
            try
            {
                if (Consultar_Campo("ISR_RET", false, false,
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                        Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))),
                    "ISR RET:", "IZQ"))
                {
                    ImprimirMontoRdCampo(
                        string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                            Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))),
                        "ISR RET:");
                }
            }
            catch
            {
            }

            // Second tax amount from totalIVAACREDITABLE2, labelled with the configured second tax
            // name.
            if (Consultar_Campo("IVA2_TOTAL", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]),
                clsGlobales.Current.N_IVA2 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                        rdDocto["totalIVAACREDITABLE2"]),
                    clsGlobales.Current.N_IVA2 + ":");
            }

            try
            {
                // Withheld tax prints with the fixed label RETENIDO:, not the text measured in the
                // lookup.
                if (Consultar_Campo("IVA_RETENIDO", false, false,
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]),
                    clsGlobales.Current.N_IVA1 + " RET:", "IZQ"))
                {
                    ImprimirMontoRdCampo(
                        string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                            rdDocto["totalIVAretenido"]),
                        "RETENIDO:");
                }
            }
            catch
            {
            }

            // Total before withholding = TBruto - discount + totalIVA. For example, 1000 - 50 +
            // 152 = 1102.
            if (Consultar_Campo("TOTALSINIVARET", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                    TBruto
                    - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))
                    + totalIVA), "TTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // Uses the totalIVA field that ConsultarDetalleDocumento read from the header.
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto
                                  - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")) +
                                  totalIVA),
                    "TTL S" + clsGlobales.Current.N_IVA1 + ":");
            }

            // TOTAL1 prints the header's stored total, not a sum of the lines above.
            if (Consultar_Campo("TOTAL1", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            {
                // granTotal keeps the last amount printed. TOTALPAGADO and TOTALPENDIENTE below
                // overwrite it when they print.
                granTotal = string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]);
                ImprimirMontoRdCampo(granTotal, "TOTAL:");
            }


            // totalPagado and totalPendiente exist only on sales rows. A missing column throws,
            // and both fields are skipped together.
            try
            {
                // The lookup measures the total, but the printed amount is totalPagado.
                // ImprimirMontoRdCampo measures the text it prints.
                if (Consultar_Campo("TOTALPAGADO", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]),
                "TTL PAGADO:", "IZQ"))
                {
                    granTotal = string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPagado"]);
                    ImprimirMontoRdCampo(granTotal, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL PAGADO:"));
                }

                // totalPendiente is the column computed in the VENTA query. Headers from other
                // tables lack it, and the catch then skips this line.
                if (Consultar_Campo("TOTALPENDIENTE", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]),
                "TTL PENDIENTE:", "IZQ"))
                {
                    granTotal = string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]);
                    ImprimirMontoRdCampo(granTotal, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL PENDIENTE:"));
                }
            }
            catch{
            }
            
            

            // TOTAL2 prints the same total at a second design position and leaves granTotal
            // unchanged.
            if (Consultar_Campo("TOTAL2", false, false,
                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:",
                "IZQ"))
            {
                ImprimirMontoRdCampo(
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]),
                    "TOTAL:");
            }
        }

        /// <summary>
        ///     Imprime todo el detalle de la la venta
        /// </summary>
        /// <param name="documento"></param>
        private void imprimirDetalleDocumento(string documento)
        {
            try
            {
                // The IVA and non-IVA subtotals restart for every detail pass, so imprimirTotales
                // must run after this method.
                SubTotal_CIVA = 0;
                Subtotal_SIVA = 0;

                // Captions are drawn only on the first page. A new page gets the sheet again, but
                // not these captions.
                if (Imprimir_Encabezado_Detalle())
                {
                    // The header row takes 20 points only when at least one column header was
                    // drawn.
                    LaCurrentY += 20;
                }

                //*Primera vez que imprime para obtener  ancho = limite de crecimiento
                Consultar_Campo("CANTIDAD", false, false, "", "", "");
                // That lookup has just set LaCurrentY to the CANTIDAD row's y, so the 20 added
                // after the captions does not carry over. For example, y 200 starts the first row
                // at 220.
                LaCurrentY += 20;

                // When there is no CANTIDAD row this read throws, and the catch ends the detail.
                // When the row exists but is not printable, rdCampo still sits on it and its ancho
                // is used.
                limiteCrecimiento = Convert.ToDouble(this.rdCampo["ancho"]);

                // Per-line values, reassigned on every row.
                decimal Bruto = 0;
                decimal Bruto2 = 0;
                decimal iva1 = 0;
                decimal iva2 = 0;

                // Rows handled so far. The page-break test compares it with the row count, so the
                // last row never adds a page.
                int ContInterno = 0;
                foreach (DataRow r in dtDetalle.Rows)
                {
                    decimal Cantidad = 0;
                    // The billed quantity excludes cantdesc. The printed CANTIDAD column still
                    // shows the full cantidad.
                    Cantidad = Convert.ToDecimal(r["cantidad"]) - Convert.ToDecimal(r["cantdesc"]);

                    decimal TotalFijo = 0;
                    if (clsUtilerias.esNumerico(r["totalBruto"]))
                    {
                        TotalFijo = Convert.ToDecimal(r["totalBruto"].ToString());
                    }
                    else
                    {
                        TotalFijo = Convert.ToDecimal(r["cantidad"]) * Convert.ToDecimal(r["precio"]);
                    }

                    // Line amount = (cantidad - cantdesc) × precio × (1 - DESC1). For example, (10
                    // - 2) × 5 × 0.9 = 36.
                    Bruto = (Cantidad * (Convert.ToDecimal(r["precio"])) *
                             (1 - Convert.ToDecimal(r["DESC1"])));
                    // This is a unit price with the discount and both taxes applied. It does not
                    // depend on quantity.
                    decimal PrecioNeto = Convert.ToDecimal(r["PRECIO"]) *
                                         (1 - Convert.ToDecimal(r["DESC1"])) *
                                         (1 + Convert.ToDecimal(r["IVA2"])) *
                                         (1 + Convert.ToDecimal(r["IVA"]));

                    // IVA2 is applied first and IVA is charged on top of it. For example, 36 ×
                    // 1.08 × 1.16 = 45.1008, with iva2 = 2.88 and iva1 = (36 + 2.88) × 0.16 =
                    // 6.2208.
                    Bruto2 = Bruto * (1 + Convert.ToDecimal(r["iva2"])) * (1 + Convert.ToDecimal(r["iva"]));
                    iva2 = Bruto * Convert.ToDecimal(r["IVA2"]);
                    iva1 = (Bruto + iva2) * Convert.ToDecimal(r["IVA"]);

                    // Only a positive IVA rate counts toward SubTotal_CIVA. Zero-rate lines go to
                    // Subtotal_SIVA.
                    if (Convert.ToDecimal(r["iva"]) > decimal.Zero)
                    {
                        // Bruto is taken after DESC1 and before tax, so both subtotals are pre-tax
                        // amounts.
                        SubTotal_CIVA += Bruto;
                    }
                    else
                    {
                        Subtotal_SIVA += Bruto;
                    }

                    // Passing true as CurrentY places each column at the running LaCurrentY
                    // instead of the design y.
                    if (Consultar_Campo("CANTIDAD", true, false,
                        string.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", r["cantidad"]), "", "IZQ"))
                    {
                        // Quantity with the quantity mask, right-aligned to the CANTIDAD x.
                        _tf.DrawString(
                            string.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", r["cantidad"]),
                            xFontLetra,
                            XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("CODIGO", true, false, r["cODIGOART"].ToString(), "",
                        ""))
                    {
                        // Without IZQ, the code column starts at its design x.
                        _tf.DrawString(r["cODIGOART"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion,
                            XStringFormats.TopLeft);
                    }

                    //* Obtiene alto hasta descripcion por si no imprime nada.
                    ElAltoDescripcion = 0;
                    // ElAltoDescripcion is reset before this block, so a row without a printed
                    // description does not advance the line.
                    if (Consultar_Campo("DESCRIPCION", true, false,
                        r["DESCRIPCION"].ToString(), "", ""))
                    {
                        // numLetrasDescripcion comes from the DESCRIPCION row's ancho, with 50 as
                        // the fallback. Longer text is cut to that many characters on a single
                        // line.
                        if (r["DESCRIPCION"].ToString().Length < numLetrasDescripcion)
                        {
                            // The height of the drawn text is measured so the row can advance by
                            // it.
                            _tf.DrawString(r["DESCRIPCION"].ToString(), xFontLetra, XBrushes.Black,
                                xRectPosicion, XStringFormats.TopLeft);
                            //* Alto de la descripción
                            ElAltoDescripcion =
                                _graph[paginaActual - 1].MeasureString(r["DESCRIPCION"].ToString(), xFontLetra).Height;
                        }
                        else
                        {
                            // For example, with a limit of 50, a 70-character description prints
                            // its first 50 characters.
                            _tf.DrawString(r["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                            ElAltoDescripcion =
                                _graph[paginaActual - 1].MeasureString(
                                    r["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra)
                                    .Height;
                        }
                    }

                    if (Consultar_Campo("PRECIO", true, false,
                        string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", r["PRECIO"]), "",
                        "IZQ"))
                    {
                        // Unit price before discount and tax, with the currency mask.
                        _tf.DrawString(
                            string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", r["PRECIO"]),
                            xFontLetra, XBrushes.Black,
                            this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    // When IMPORTESINIVA is set up, zero-rate lines print in that column. Taxed
                    // lines go to IMPORTE only if IMPORTE is also configured, and the nested call
                    // repositions the rectangle.
                    if (Consultar_Campo("IMPORTESINIVA", true, false, clsUtilerias.fMoneda(Bruto), "",
                        "IZQ"))
                    {
                        if (Convert.ToDecimal(r["IVA"]) == decimal.Zero)
                        {
                            _tf.DrawString(clsUtilerias.fMoneda(Bruto), xFontLetra, XBrushes.Black,
                                xRectPosicion, XStringFormats.TopLeft);
                        }
                        else if (Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(Bruto),
                            "", "IZQ"))
                        {
                            // This nested lookup replaces rdCampo and xRectPosicion with the
                            // IMPORTE row before the draw.
                            _tf.DrawString(clsUtilerias.fMoneda(Bruto), xFontLetra, XBrushes.Black,
                                xRectPosicion, XStringFormats.TopLeft);
                        }
                    }
                    else if (Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(Bruto), "",
                        "IZQ"))
                    {
                        // Without an IMPORTESINIVA row, every line's amount goes to IMPORTE.
                        _tf.DrawString(clsUtilerias.fMoneda(Bruto), xFontLetra, XBrushes.Black, xRectPosicion,
                            XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("DESC1", true, false,
                        (Convert.ToDecimal(r["DESC1"]) * 100).ToString("#0.0#") + "%", "", "IZQ"))
                    {
                        // For example, DESC1 0.125 prints 12.5%.
                        _tf.DrawString(
                            (Convert.ToDecimal(r["DESC1"]) * 100).ToString("#0.0#") + "%",
                            xFontLetra,
                            XBrushes.Black,
                            this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("IVA", true, false,
                        string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", iva1), "", "IZQ"))
                    {
                        // With concatenado set, the column shows the rate instead of the amount.
                        // For example, 0.16 prints as "16.0%". The field is looked up again so the
                        // rectangle is measured for the percent text.
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA", true, false,
                                (Convert.ToDecimal(r["iva"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString(
                                (Convert.ToDecimal(r["iva"]) * 100).ToString("#0.0#") + "%",
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            // Otherwise the tax amount iva1 prints with the currency mask.
                            _tf.DrawString(string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", iva1),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }

                    if (Consultar_Campo("IVA2", true, false,
                        string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", iva2), "", "IZQ"))
                    {
                        // IVA2 follows the same rate-or-amount rule as IVA, using the concatenado
                        // of its own row.
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA2", true, false,
                                (Convert.ToDecimal(r["iva2"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString(
                                (Convert.ToDecimal(r["iva2"]) * 100).ToString("#0.0#") + "%",
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString(string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", iva2),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }

                    // The same split as the amount columns. Zero-rate totals go in DIVIDIRIMPORTE
                    // and the rest in IMP_TOTAL.
                    if (Consultar_Campo("DIVIDIRIMPORTE", true, false,
                        string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Bruto2), "", "IZQ"))
                    {
                        if (Convert.ToDecimal(r["IVA"]) == decimal.Zero)
                        {
                            _tf.DrawString(
                                string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Bruto2),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else if (Consultar_Campo("IMP_TOTAL", true, false,
                            clsUtilerias.fTotales(Bruto2), "", "IZQ"))
                        {
                            // Line totals use the totals formatter clsUtilerias.fTotales.
                            _tf.DrawString(clsUtilerias.fTotales(Bruto2), xFontLetra, XBrushes.Black,
                                xRectPosicion, XStringFormats.TopLeft);
                        }
                    }
                    else if (Consultar_Campo("IMP_TOTAL", true, false, clsUtilerias.fTotales(Bruto2),
                        "", "IZQ"))
                    {
                        _tf.DrawString(clsUtilerias.fTotales(Bruto2), xFontLetra, XBrushes.Black,
                            xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("SERIE_DETALLE", true, false, r["SERIE"] + "",
                        "", ""))
                    {
                        // The line's serie, from its SERIE column.
                        _tf.DrawString(r["SERIE"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion,
                            XStringFormats.TopLeft);
                    }
                    if (Consultar_Campo("REFERENCIA_DETALLE", true, false,
                        r["REFERENCIA"].ToString(), "", ""))
                    {
                        // The line's reference, at the design x without right alignment.
                        _tf.DrawString(r["REFERENCIA"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion,
                            XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("UNIDADES", true, false,
                        r["claveUNIDAD"].ToString() + " " + r["UNIDAD"].ToString(), "",
                        ""))
                    {
                        // Here numLetrasDescripcion comes from the UNIDADES row, because that
                        // lookup just ran. For example, with ancho 10, a unit text of 15
                        // characters prints its first 10.
                        if ((r["claveUNIDAD"].ToString() + " " + r["UNIDAD"].ToString()).Length < numLetrasDescripcion)
                        {
                            _tf.DrawString(r["claveUNIDAD"].ToString() + " " + r["UNIDAD"].ToString(),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString((r["claveUNIDAD"].ToString() + " " + r["UNIDAD"].ToString()).Substring(0, numLetrasDescripcion),
                                xFontLetra,
                                XBrushes.Black,
                                this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }

                    // An empty product key is replaced by the fixed default shown.
                    if (Consultar_Campo("CLAVEPROD", true, false,
                        clsUtilerias.esNulo(r["clavePROD"].ToString(), "01010101"), "", ""))
                    {
                        // The same default is used for measuring and drawing, so the rectangle
                        // fits the text.
                        _tf.DrawString(clsUtilerias.esNulo(r["clavePROD"].ToString(), "01010101"), xFontLetra,
                            XBrushes.Black,
                            this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("PRECIO_NETO", true, false, clsUtilerias.fMoneda(PrecioNeto), "",
                        "IZQ"))
                    {
                        // Net unit price from the formula above, with the currency mask.
                        _tf.DrawString(clsUtilerias.fMoneda(PrecioNeto), xFontLetra, XBrushes.Black,
                            xRectPosicion, XStringFormats.TopLeft);
                    }

                    // The notes wrap below the description, starting at LaCurrentY +
                    // ElAltoDescripcion, and their height is added to LaCurrentY.
                    Consultar_Campo("NOTASDETALLE", true, true, r["NOTAS"].ToString(), "", "");
                    // The row advances by the description height only. Other columns are assumed
                    // to fit in that height.
                    LaCurrentY += ElAltoDescripcion;

                    // The row has now moved down fully. For example, from 220, a 10-point
                    // description and 20 points of notes put the notes at 230 and leave LaCurrentY
                    // at 250. The counter then records the row, so the page test knows whether
                    // rows remain.
                    ContInterno++;

                    try
                    {
                        // Kit components print beneath their line and push LaCurrentY further
                        // down. Any failure is ignored.
                        imprimirComponentes(r["idCompuesto"].ToString());
                    }
                    catch
                    {
                    }

                    // A new page is added only while rows remain, so the last row never leaves a
                    // blank page. A limit of 0 turns page breaks off.
                    if (ContInterno < dtDetalle.Rows.Count && limiteCrecimiento != 0 &&
                        LaCurrentY >= limiteCrecimiento)
                    {
                        // This progress text replaces the previous message, and a later message
                        // replaces it in turn.
                        msgRespuesta = "Creando nueva pagina...";
                        // This resets LaCurrentY to the CANTIDAD design y plus 20, which is where
                        // rows start on the new page.
                        Consultar_Campo("CANTIDAD", false, false, "", "", "");
                        LaCurrentY += 20;

                        // LaCurrentY was set from the design before the page is added. The design
                        // y is the same on every page.
                        agregarPagina();
                        if (documento == "NOTACREDITO")
                        {
                            // The whole sheet design is drawn again on the new page. Totals are
                            // drawn once, after the loop, on the final page.
                            imprimirHojaNotaCredito(rdDocumento);
                        }
                    }
                }
            }
            catch (Exception veg)
            {
                // Rows after the failure are not drawn, and the subtotals cover only the rows
                // reached.
                msgRespuesta = veg.Message + "\r\n Al imprimir detalle de documento.";
            }
        }


        /// <summary>
        /// Draws the column captions for the detail table. Returns true if at least one caption was
        /// printed.
        /// </summary>
        private Boolean Imprimir_Encabezado_Detalle()
        {
            // Becomes true as soon as any caption prints.
            Boolean BlnDatos = false;
            //Cantidad
            if (Consultar_Campo("CANTIDAD", false, false, "CANT:", "", "IZQ"))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "CANT:"),
                    xFontLetra,
                    XBrushes.Black,
                    this.xRectPosicion, XStringFormats.TopLeft);

                BlnDatos = true;
            }

            //Codigo
            if (Consultar_Campo("CODIGO", false, false, "CODIGO:", "", ""))
            {
                // A fixed caption. The row's nombreEtiqueta is not used here.
                _tf.DrawString("CODIGO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //Descripcion
            if (Consultar_Campo("DESCRIPCION", false, false,
                clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCRIPCION"), "", ""))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCRIPCION:"),
                    xFontLetra,
                    XBrushes.Black,
                    this.xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //precio
            if (Consultar_Campo("PRECIO", false, false, "PRECIO:", "", "IZQ"))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "PRECIO:"), xFontLetra,
                    XBrushes.Black,
                    this.xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //importe
            if (Consultar_Campo("IMPORTE", false, false, "IMPORTE", "", "IZQ"))
            {
                // The IMPORTE and IMPORTESINIVA captions sit right-aligned to their amount
                // columns.
                _tf.DrawString("IMPORTE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //importesinIVA0
            if (Consultar_Campo("IMPORTESINIVA", false, false, "IMP. 0%", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }


            //DESC1
            if (Consultar_Campo("DESC1", false, false, "DESCTO:", "", "IZQ"))
            {
                _tf.DrawString("DESCTO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //iva1
            if (Consultar_Campo("IVA", false, false, clsGlobales.Current.N_IVA1 + ":", "", "IZQ") && Consultar_Campo("IVA", false, false, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(),
                clsGlobales.Current.N_IVA1 + ":"), "", "IZQ"))
            {
                // The condition calls Consultar_Campo twice. The first call moves rdCampo onto the
                // IVA row, so the second call measures that row's own nombreEtiqueta. The
                // rectangle used here comes from the second call.
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), clsGlobales.Current.N_IVA1 + ":"),
                    xFontLetra,
                    XBrushes.Black,
                    this.xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //iva2
            if (Consultar_Campo("IVA2", false, false, clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
            {
                _tf.DrawString(clsGlobales.Current.N_IVA2 + ":", xFontLetra, XBrushes.Black, xRectPosicion,
                    XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //DIVIDIRIMPORTE
            if (Consultar_Campo("DIVIDIRIMPORTE", false, false, "IMP. 0%:", "", "IZQ"))
            {
                // DIVIDIRIMPORTE shares the IMP. 0%: caption with IMPORTESINIVA.
                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //IMP_TOTAL
            if (Consultar_Campo("IMP_TOTAL", false, false, "IMP.TTL", "", "IZQ"))
            {
                _tf.DrawString("IMP.TTL:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //UBICACIONES
            if (Consultar_Campo("UBICACIONES", false, false, "UBICACION:", "", ""))
            {
                // UBICACIONES gets a caption here, but the detail loop draws no value under it.
                _tf.DrawString("UBICACION:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //SERIE
            if (Consultar_Campo("SERIE_DETALLE", false, false, "SERIE:", "", ""))
            {
                _tf.DrawString("SERIE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //REFERENCIA
            if (Consultar_Campo("REFERENCIA_DETALLE", false, false, "REFERENCIA:", "", ""))
            {
                _tf.DrawString("REFERENCIA:", xFontLetra, XBrushes.Black, xRectPosicion,
                    XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //UNIDADES
            if (Consultar_Campo("UNIDADES", false, false, "UNIDAD:", "", ""))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "UNIDAD:"), xFontLetra,
                    XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }
            //CLAVEPROD
            if (Consultar_Campo("CLAVEPROD", false, false, "CLAVE:", "", ""))
            {
                _tf.DrawString("CLAVE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }

            //PRECIO_NETO
            if (Consultar_Campo("PRECIO_NETO", false, false, "P.NETO", "", "IZQ"))
            {
                _tf.DrawString("P.NETO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                BlnDatos = true;
            }
            // False when no column row is printable, for example with an empty design table.
            return BlnDatos;
        }

        private Boolean Consultar_Campo(string campo, Boolean CurrentY, Boolean MultiLinea, string Cadena,
            string Etiqueta, string Alineacion)
        {
            // Forwards with imprimirRaya set to false. Every lookup in this class goes through
            // this overload.
            return Consultar_Campo(campo, CurrentY, MultiLinea, Cadena, Etiqueta, Alineacion, false);
        }

        /// <summary>
        /// This looks up the design row for campo, in the table chosen by the operation. An
        /// operation not listed here prints no design fields and sets msgRespuesta. On success it
        /// leaves behind several values: rdCampo on that row, xFontLetra, numLetrasDescripcion, and
        /// the target rectangle xRectPosicion. Any other rdCampo a caller was holding is replaced.
        /// </summary>
        private Boolean Consultar_Campo(string campo, Boolean CurrentY, Boolean MultiLinea, string Cadena,
            string Etiqueta, string Alineacion, Boolean imprimirRaya)
        {
            double Y;
            double X;

            string sqlSentence;
            // The cotización and remisión branches match operation names that init does not
            // accept.
            if (operacion == "ENVIARCOTIZACION" || operacion == "ABRIRPDFCOTIZACION")
            {
                sqlSentence = "select * from imprimir_cotizacion";
            }
            else if (operacion == "ENVIARVENTA" || operacion == "ABRIRPDFVENTA")
            {
                sqlSentence = "select * from imprimir_remision";
            }
            else if (operacion == "ENVIARNOTACREDITO")
            {
                // ENVIARNOTACREDITO is the only credit-note operation, the same one init accepts.
                sqlSentence = "select * from imprimir_NOTACREDITO";
            }
            else if (operacion == "ENVIARPAGOVENTA" || operacion == "ENVIARPAGOFACTURA")
            {
                sqlSentence = "select * from imprimir_venta";
            }
            else
            {
                msgRespuesta = "ConsultarCampo: No existe procedimiento para este argumento: " + operacion;
                return false;
            }

            // The field name goes inside a LIKE pattern. A new query runs on every call, so the
            // detail loop issues one query per column per row.
            rdCampo = new DataTableReader(clsConexion.GetData(sqlSentence + " where campo like '" + campo + "'"));
            // Every path in the body leaves the loop, so only the first matching row counts.
            while (rdCampo.Read())
            {
                // A row whose imprimir is not exactly "True" counts as absent. rdCampo still stays
                // on that row.
                if (rdCampo["imprimir"].ToString() != "True")
                    break;
                // The font and the character limit are set for every printable row, before the
                // multiline and single-line paths split.
                xFontLetra = _Font(rdCampo);
                numLetrasDescripcion = Convert.ToInt32(rdCampo["ancho"]);
                if (numLetrasDescripcion <= 0)
                    numLetrasDescripcion = 50;

                // Multiline fields are drawn here directly and advance LaCurrentY by their height.
                if (MultiLinea)
                {
                    // The wrapped text starts below the current description, at LaCurrentY plus
                    // ElAltoDescripcion, with numLetrasDescripcion passed as the width.
                    double aaa = imprimirMultilineaExt(Convert.ToDouble(rdCampo["x"]),
                        (LaCurrentY + ElAltoDescripcion), xFontLetra, Cadena, numLetrasDescripcion);
                    LaCurrentY += aaa;
                    return true;
                }

                // Both measurements describe a single-line box, so the rectangle is exactly the
                // size of the text.
                double Alto = _graph[paginaActual - 1].MeasureString(Cadena, xFontLetra).Height;
                double Ancho = _graph[paginaActual - 1].MeasureString(Cadena, xFontLetra).Width;

                // With IZQ, the design x is the right edge. For example, x = 500 with text 40 wide
                // starts at 460.
                if (Alineacion == "IZQ")
                {
                    X = Convert.ToDouble(rdCampo["x"]) - Ancho;
                }
                else
                {
                    X = Convert.ToDouble(rdCampo["x"]);
                }

                if (CurrentY)
                {
                    // Detail columns pass true, so they all share one row line.
                    Y = LaCurrentY;
                }
                else
                {
                    Y = Convert.ToDouble(rdCampo["y"]);
                    // Fixed-position lookups also move LaCurrentY to their design y. The detail
                    // start and the page break rely on this side effect.
                    LaCurrentY = Y;
                }


                // Reset here because ImprimirMontoRdCampo and the text helpers leave the alignment
                // set to Justify.
                _tf.Alignment = XParagraphAlignment.Left;
                xRectPosicion = new XRect(X, Y, Ancho, Alto);
                return true;
            }
            // No matching row was found, and rdCampo is past its end, so reading its columns now
            // throws.
            return false;
        }




        #endregion

        #region Imprimir en Detalle de Hoja FUNCIONES
        /// <summary>
        /// Imprime CBB IMG
        /// </summary>
        /// <param name="rdDocto"></param>
        /// <returns></returns>
        private Boolean Imprimir_CBB(DataTableReader rdDocto)
        {
            try
            {
                // The QR text joins the UUID, the issuer RFC, the customer RFC, the total and the
                // last eight characters of the CFDI seal. The total is padded to ten integer
                // digits and six decimals, so 1234.5 becomes 0000001234.500000. A seal shorter
                // than eight characters throws, and the method returns false below.
                string chainCBB =
                    "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?&id=" + rdDocto["uuid"] + 
                    "&re=" + clsGlobales.Current.MiRFC + "&rr=" + rdDocto["rfc"] + "&tt=" + string.Format("{0:#0000000000.000000}", Convert.ToDecimal(rdDocto["total"]))  + "&fe=" + rdDocto["selloCFDI"].ToString ().Substring((rdDocto["selloCFDI"] + "").Length - 8, 8);
                clsCodigoBarras cb = new clsCodigoBarras();
                imgCBB = cb.crearQRDevX (chainCBB);
            }
            catch
            {
                // Failures while building the text or the image return false without a message.
                return false;
            }

            try
            {
                // Position and size come from the current design row of reader. fontsize sets the
                // side length of the square image.
                int posx = Convert.ToInt32(reader["x"].ToString());
                int posy = Convert.ToInt32(reader["Y"].ToString());
                int tam = Convert.ToInt32(reader["fontsize"].ToString());

                // The GDI+ image from clsCodigoBarras is wrapped for PdfSharp.
                PdfSharp.Drawing.XImage img = XImage.FromGdiPlusImage(imgCBB);

                // Drawn as a square, tam by tam points, at posx, posy.
                _graph[paginaActual - 1].DrawImage(img, posx, posy, tam, tam);

                return true;
            }
            catch (Exception camarones)
            {
                msgRespuesta = "Error al imprimir CBB. " + camarones.Message;
            }

            return false;
        }

        /// <summary>
        /// Imprime el datamatrix
        /// </summary>
        /// <param name="elID"></param>
        private Boolean ImprimirIDBarras(string elID)
        {
            // A row not marked printable draws nothing and returns false.
            if (reader["imprimir"].ToString() != "True")
                return false;

            // The id is padded to six digits before encoding.
            Image img = new clsCodigoBarras().crearIDBarras(string.Format("{0:000000}", Convert.ToInt32(elID)));

            try
            {
                int posx = Convert.ToInt32(reader["x"].ToString());
                int posy = Convert.ToInt32(reader["Y"].ToString());
                // fontsize gives the image height and ancho gives its width, which defaults to 90
                // when 0.
                int tamX = Convert.ToInt32(reader["fontsize"].ToString());
                int tamY = Convert.ToInt32(reader["ancho"].ToString());

                if (tamY == 0)
                    tamY = 90;

                PdfSharp.Drawing.XImage Image = XImage.FromGdiPlusImage(img);
                // For example, fontsize 30 and ancho 0 give an image 90 points wide and 30 tall.
                _graph[paginaActual - 1].DrawImage(Image, posx, posy, tamY, tamX);

                return true;
            }
            catch (Exception camarones)
            {
                msgRespuesta = "Error al imprimir CBB. " + camarones.Message;
            }

            return false;
        }
        /// <summary>
        /// Obtiene cantidad de registros que tiene cada detalle de documento
        /// </summary>
        private void contarCantidadRegistros()
        {
            // Reset first, so CANT_TOTAL rows on later pages do not add onto earlier counts.
            totalCantidadArticulos = 0;
            totalTipoArticulos = 0;
            try
            {
                foreach (DataRow r in dtDetalle.Rows)
                {
                    // For example, rows with 2 and 3.5 give 5.5 in total over 2 types.
                    totalCantidadArticulos += Convert.ToDecimal(r["cantidad"]);
                    // Each row counts as one type, even when two rows carry the same product.
                    totalTipoArticulos++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dibuja cuadro definido en el diseño actual
        /// </summary>
        private void DibujarCuadro()
        {
            // Boxes whose row is not marked printable are skipped.
            if (reader["imprimir"].ToString() != "True")
                return;

            // In the design row, fontsize is the box width and ancho is the bottom Y. For example,
            // y = 100 and ancho = 250 give a height of 150.
            int PosX = Convert.ToInt32(reader["x"].ToString());
            int PosY = Convert.ToInt32(reader["y"].ToString());
            int Tipo = Convert.ToInt32(reader["fontsize"].ToString());
            int Alto = Convert.ToInt32(reader["ancho"].ToString()) - PosY;

            // Passes the width from fontsize and the derived height to the drawing overload.
            DibujarCuadro(PosX, PosY, Tipo, Alto);
        }

        /// <summary>
        /// Dibuja un cuadro
        /// </summary>
        /// <param name="X">Posición en x</param>
        /// <param name="Y">Posición y</param>
        /// <param name="Ancho">Ancho en coordenadas</param>
        /// <param name="Alto">Alto en coordenadas</param>
        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            // Draws a 0.5-point black outline with no fill on the current page.
            PdfSharp.Drawing.XPen XPenNegro = new PdfSharp.Drawing.XPen (PdfSharp.Drawing.XColors .Black , 0.5);
            // Drawn on the last page added. Y is a double so the bulk-payment layout can pass
            // running positions.
            _graph[paginaActual - 1].DrawRectangle(XPenNegro, X, Y, Ancho, Alto);
        }

        /// <summary>
        /// Imprime las partes de un kit/compuesto
        /// </summary>
        /// <param name="idCompuesto"></param>
        private void imprimirComponentes(string idCompuesto)
        {
            // A non-numeric id, including an empty one, means the line is not a kit. This check
            // also keeps the id safe to concatenate into the query.
            if (!clsUtilerias.esNumerico(idCompuesto))
                return;

            // Components are read from tblCompuestosVenta by the line's kit id.
            string sqlSentenceCompuesto = "select * from tblCompuestosVenta where idCompuesto = " + idCompuesto;

            // This call only loads the IMPRIMIRCOMPONENTES design row. The "test" text is only
            // measured.
            if (!Consultar_Campo("IMPRIMIRCOMPONENTES", true, false, "test", "", ""))
                return;

            // Ya se inicializa las propiedades de "componentes"
            using (var rdvCompuestos = new DataTableReader(clsConexion.GetData2(sqlSentenceCompuesto)))
            {
                // Height and width of each component's quantity-and-description text.
                double nvoAltoComp;
                double nvoAnchoComp;
                while (rdvCompuestos.Read())
                {
                    // Rebuilt from the IMPRIMIRCOMPONENTES row on each pass. The row does not
                    // change inside the loop.
                    xFontLetra = _Font(rdCampo);

                    //*Obtiene tamaño que ocupará cada componente
                    nvoAltoComp =
                        _graph[paginaActual - 1].MeasureString(
                            string.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", rdvCompuestos["cantidad"]) + " " +
                            rdvCompuestos["descripcion"].ToString(), xFontLetra).Height;
                    nvoAnchoComp =
                        _graph[paginaActual - 1].MeasureString(
                            string.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", rdvCompuestos["cantidad"]) + " " +
                            rdvCompuestos["descripcion"].ToString(), xFontLetra).Width;

                    // Each component goes at the design x and the running LaCurrentY, one line per
                    // component.
                    xRectPosicion = new XRect(Convert.ToDouble(rdCampo["x"]), LaCurrentY, nvoAnchoComp, nvoAltoComp);
                    _tf.DrawString(
                        string.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", rdvCompuestos["cantidad"]) + " " +
                        rdvCompuestos["DESCRIPCION"].ToString(), xFontLetra, XBrushes.Black,
                        xRectPosicion, XStringFormats.TopLeft);

                    // The next component starts right below. No page check runs here; the check
                    // comes after the whole detail row.
                    LaCurrentY += nvoAltoComp;
                }
            }      
        }
        
        /// <summary>
        /// Imprime la dirección 1 según lo obtenido por la BD
        /// </summary>
        /// <param name="rdDocto"></param>
        private Boolean Imprimir_Direccion(DataTableReader rdDocto)
        {
            try
            {
                // Size of the last drawn segment. A joined part reuses altodir, so it keeps the
                // previous line's height.
                double altodir = 0;
                double anchodir = 0;
                double xLCRS = 0;
                double YLCRS = 0;

                // A part whose Unido flag is set continues on the previous part's line, with the
                // previous font and height. xLCRS and YLCRS track where the last segment ended.
                // For example, a street at X 50 that is 120 wide puts the colonia at 170.
                if (ImprimirCalle)
                {
                    XFontStyleEx xfs;
                    if (BoldCalle)
                    {
                        if (UnderlineCalle)
                            xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                        else
                            xfs = XFontStyleEx.Bold;
                    }
                    else
                    {
                        if (UnderlineCalle)
                            xfs = XFontStyleEx.Underline;
                        else
                            xfs = XFontStyleEx.Regular;
                    }

                    // Italic is stored but not applied to the font.
                    xFontLetra = new XFont(FontCalle, SizeCalle, xfs);
                    altodir =
                        _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"],
                            xFontLetra).Height;
                    anchodir =
                        _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"],
                            xFontLetra).Width;
                    // Rectangle sized to the text, at the street's design position.
                    xRectPosicion = new XRect(XCalle, YCalle, anchodir, altodir);
                    _tf.DrawString(
                        rdDocto["calle"].ToString() + " " + rdDocto["numero"], xFontLetra,
                        XBrushes.Black, xRectPosicion);

                    // End of the street segment, where a joined colonia starts.
                    xLCRS = XCalle + anchodir;
                    YLCRS = YCalle;
                }

                if (ImprimirColonia)
                {
                    if (UnidoCalle)
                    {
                        // The leading space separates the joined colonia from the street, and the
                        // measured width includes it.
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        // Moves the join point past the colonia, ready for a joined city.
                        xLCRS += anchodir;
                    }
                    else
                    {
                        XFontStyleEx xfs;
                        if (BoldColonia)
                        {
                            if (UnderlineColonia)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineColonia)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        // A colonia that is not joined starts a new segment with its own font and
                        // position.
                        xFontLetra = new XFont(FontColonia, SizeColonia, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia, YColonia, anchodir, altodir);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        // The colonia's end becomes the join point for the city.
                        xLCRS = XColonia + anchodir;
                        YLCRS = YColonia;
                    }
                }

                if (ImprimirCiudad)
                {
                    // A joined city continues from the colonia with the colonia's font.
                    if (UnidoColonia)
                    {
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldCiudad)
                        {
                            if (UnderlineCiudad)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineCiudad)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontCiudad, SizeCiudad, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad, YCiudad, anchodir, altodir);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS = XCiudad + anchodir;
                        YLCRS = YCiudad;
                    }
                }

                if (ImprimirEstado)
                {
                    // A joined state continues from the city with the city's font.
                    if (UnidoCiudad)
                    {
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldEstado)
                        {
                            if (UnderlineEstado)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineEstado)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontEstado, SizeEstado, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado, YEstado, anchodir, altodir);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS = XEstado + anchodir;
                        YLCRS = YEstado;
                    }
                }

                // The postal code always travels with the country, on the same line.
                if (ImprimirPais)
                {
                    if (UnidoEstado)
                    {
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(
                                " " + rdDocto["pais"] + " " + rdDocto["codpostal"],
                                xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra,
                            XBrushes.Black, xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldPais)
                        {
                            if (UnderlinePais)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlinePais)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontPais, SizePais, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["pais"] + " " + rdDocto["codpostal"],
                                xFontLetra).Height;
                        anchodir = _graph[paginaActual - 1]
                            .MeasureString(rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra).Width;
                        xRectPosicion = new XRect(XPais, YPais, anchodir, altodir);
                        // The country segment is last, so no join point is kept.
                        _tf.DrawString(rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra, XBrushes.Black,
                            xRectPosicion);
                    }
                }
                // Returns true once the enabled parts drew. imprimirHojaNotaCredito does not use
                // the result.
                return true;
            }
            catch (Exception erizo)
            {
                // Parts drawn before the failure remain. This message replaces earlier ones.
                msgRespuesta = "Error al imprimir dirección\r\n" + erizo.Message;
            }
            return false;
        }
        /// <summary>
        /// Imprime la dirección 2 según lo obtenido por la BD
        /// </summary>
        /// <param name="rdDocto"></param>
        private void Imprimir_Direccion2(DataTableReader rdDocto)
        {
            try
            {
                // Local size and join-point values start at 0 and are not shared with the first
                // address.
                double altodir = 0;
                double anchodir = 0;
                double xLCRS = 0;
                double YLCRS = 0;

                // The same rules as Imprimir_Direccion, using the second set of design settings
                // and the same address columns.
                if (ImprimirCalle2)
                {
                    XFontStyleEx xfs;
                    if (BoldCalle2)
                    {
                        if (UnderlineCalle2)
                            xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                        else
                            xfs = XFontStyleEx.Bold;
                    }
                    else
                    {
                        if (UnderlineCalle2)
                            xfs = XFontStyleEx.Underline;
                        else
                            xfs = XFontStyleEx.Regular;
                    }

                    // Second-address fonts come from the rows ending in 2.
                    xFontLetra = new XFont(FontCalle2, SizeCalle2, xfs);
                    altodir =
                        _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"],
                            xFontLetra).Height;
                    anchodir =
                        _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"],
                            xFontLetra).Width;
                    xRectPosicion = new XRect(XCalle2, YCalle2, anchodir, altodir);
                    _tf.DrawString(
                        rdDocto["calle"].ToString() + " " + rdDocto["numero"], xFontLetra,
                        XBrushes.Black, xRectPosicion);

                    xLCRS = XCalle2 + anchodir;
                    YLCRS = YCalle2;
                }

                if (ImprimirColonia2)
                {
                    // Joining works as in the first address, controlled by the flags ending in 2.
                    if (UnidoCalle2)
                    {
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {
                        XFontStyleEx xfs;
                        if (BoldColonia2)
                        {
                            if (UnderlineColonia2)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineColonia2)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontColonia2, SizeColonia2, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia2, YColonia2, anchodir, altodir);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS = XColonia2 + anchodir;
                        YLCRS = YColonia2;
                    }
                }

                if (ImprimirCiudad2)
                {
                    if (UnidoColonia2)
                    {
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldCiudad2)
                        {
                            if (UnderlineCiudad2)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineCiudad2)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontCiudad2, SizeCiudad2, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad2, YCiudad2, anchodir, altodir);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS = XCiudad2 + anchodir;
                        YLCRS = YCiudad2;
                    }
                }

                if (ImprimirEstado2)
                {
                    if (UnidoCiudad2)
                    {
                        anchodir = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"], xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldEstado2)
                        {
                            if (UnderlineEstado2)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlineEstado2)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontEstado2, SizeEstado2, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado2, YEstado2, anchodir, altodir);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black,
                            xRectPosicion);
                        xLCRS = XEstado2 + anchodir;
                        YLCRS = YEstado2;
                    }
                }

                if (ImprimirPais2)
                {
                    if (UnidoEstado2)
                    {
                        anchodir =
                            _graph[paginaActual - 1].MeasureString(
                                " " + rdDocto["pais"] + " " + rdDocto["codpostal"],
                                xFontLetra).Width;
                        xRectPosicion = new XRect(xLCRS, YLCRS, anchodir, altodir);
                        _tf.DrawString(" " + rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra,
                            XBrushes.Black, xRectPosicion);
                        xLCRS += anchodir;
                    }
                    else
                    {

                        XFontStyleEx xfs;
                        if (BoldPais2)
                        {
                            if (UnderlinePais2)
                                xfs = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Bold;
                        }
                        else
                        {
                            if (UnderlinePais2)
                                xfs = XFontStyleEx.Underline;
                            else
                                xfs = XFontStyleEx.Regular;
                        }

                        xFontLetra = new XFont(FontPais2, SizePais2, xfs);
                        altodir =
                            _graph[paginaActual - 1].MeasureString(rdDocto["pais"] + " " + rdDocto["codpostal"],
                                xFontLetra).Height;
                        anchodir = _graph[paginaActual - 1]
                            .MeasureString(rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra).Width;
                        xRectPosicion = new XRect(XPais2, YPais2, anchodir, altodir);
                        _tf.DrawString(rdDocto["pais"] + " " + rdDocto["codpostal"], xFontLetra, XBrushes.Black,
                            xRectPosicion);
                    }
                }
            }
            catch (Exception erizo)
            {
                // The message names the second address, so failures can be told apart from the
                // first.
                msgRespuesta = "Error al imprimir dirección2\r\n" + erizo.Message;
            }
        }

        #endregion

        #region Imprimir FUNCIONES
        /// <summary>
        ///     Imprime los montos de la parte inferior del documento.
        /// </summary>
        /// <param name="Monto">XXX.XX</param>
        /// <param name="Etiketa">Etiketa del Monto</param>
        private void ImprimirMontoRdCampo(string Monto, string Etiketa)
        {
            // The amount is right-aligned to the design x. The label, when ETIQUETA is "True",
            // starts a fixed 140 points left of x.
            if (rdCampo["imprimir"].ToString() != "True")
                return;
            // The font comes from the same design row as the position.
            XFont _font = _Font(rdCampo);

            double Alto = _graph[paginaActual - 1].MeasureString(Monto, _font).Height;
            double Ancho = _graph[paginaActual - 1].MeasureString(Monto, _font).Width;
            // For example, x 560 and an amount 40 wide start at 520, so amounts line up on their
            // right edge.
            double PX = Convert.ToInt32(rdCampo["x"]) - Ancho;
            double PY = Convert.ToInt32(rdCampo["y"]);
            XRect rect = new XRect(PX, PY, Ancho, Alto);
            // Justify with a box exactly the width of the text keeps it on one line.
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, _font, XBrushes.Black, rect, XStringFormats.TopLeft);

            // Label printing depends on the ETIQUETA column, separately from imprimir.
            if (rdCampo["ETIQUETA"].ToString() != "True")
                return;

            Alto = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Height;
            Ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Width;
            PX = Convert.ToInt32(rdCampo["x"]);
            PY = Convert.ToInt32(rdCampo["y"]);
            PX -= 140;
            // For example, x 560 puts the label at 420, whatever the width of the amount.
            rect = new XRect(PX, PY, Ancho, Alto);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, _font, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Prepara impresión de documento final.
        /// </summary>
        /// <param name="Multilinea"></param>
        /// <param name="Texto"></param>
        /// <param name="Etiketa"></param>
        /// <param name="LimitarTamanoTexto"></param>
        /// <param name="AlineacionEtiketa"></param>
        private void Preparar_Impresion(Boolean Multilinea, string Texto, string Etiketa,
            Boolean LimitarTamanoTexto, string AlineacionEtiketa)
        {
            try
            {
                // Reads the current design row of reader, not rdCampo.
                if (reader["imprimir"].ToString() != "True")
                    return;

                // Design x and y are converted to whole points.
                double PX = Convert.ToInt32(reader["x"]);
                double PY = Convert.ToInt32(reader["y"]);
                double Alto = 0;
                double Ancho = 0;
                // The style comes from the same design row as the position.
                XFont _font = _Font(reader);
                string Todo;

                // Empty text skips both wrapping and cutting.
                if ((LimitarTamanoTexto || Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // For wrapping, the ancho in points is turned into a character count for
                        // this font, with 50 as the fallback.
                        double Letras = ObtenerAnchoenLetras(Convert.ToInt32(reader["ancho"]), _font, _graph[paginaActual - 1]);
                        if (Letras <= 0) Letras = 50;
                        // The letter count replaces msgRespuesta on each multiline field.
                        msgRespuesta = "letras:" + Letras;
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(Letras));
                    }
                    else
                    {
                        // Single-line text is cut to ancho characters. Math.Min keeps shorter text
                        // whole.
                        Texto = Texto.Substring(0, Math.Min(Texto.Length, Convert.ToInt32(reader["ancho"])));
                    }
                }

                //Formatear Etiketa
                if (reader["etiqueta"].ToString() == "True" && Texto != "")
                {
                    // With ARRIBA, the label is drawn on its own line and the text starts below
                    // it, lower by the label's height.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        Todo = Texto;

                        Alto = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Height;
                        Ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect rect = new XRect(PX, PY, Ancho, Alto);
                        _tf.DrawString(Etiketa, _font, XBrushes.Black, rect, XStringFormats.TopLeft);
                        // For example, a label 9 points tall at y 100 puts the value at 109.
                        PY += Alto;
                    }
                    else
                    {
                        // An inline label shares the line: label, a space, then the value.
                        Todo = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    // Also reached when the value is empty. The label is then dropped too, so an
                    // empty field prints nothing visible.
                    Todo = Texto;
                }
                Alto = _graph[paginaActual - 1].MeasureString(Todo, _font).Height;
                Ancho = _graph[paginaActual - 1].MeasureString(Todo, _font).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rect1 = new XRect(PX, PY, Ancho, Alto);
                _tf.DrawString(Todo, _font, XBrushes.Black, rect1, XStringFormats.TopLeft);
            }
            catch (Exception camarones)
            {
                // The message names the field from the current row, showing which design row
                // failed, and it replaces msgRespuesta.
                msgRespuesta = camarones.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + this.reader["campo"];
            }
        }

        /// <summary>
        /// Adds '0' characters until the measured width reaches AnchoPuntos and returns that count.
        /// A width of 0 or less returns 0, and callers treat that as 50.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string Letras = "";
            double Ancho = 0;
            // The loop stops once the width reaches the target, so the count can go one character
            // past it. For example, if each '0' is 5 points wide, a target of 12 returns 3, which
            // measures 15 points.
            while (AnchoPuntos > Ancho)
            {
                Letras += "0";
                Ancho = laGraph.MeasureString(Letras, TipoLetra).Width;
            }
            // The result is a number of '0' characters, so wider glyphs in real text can still
            // overflow the width.
            return Letras.Length;
        }

        /// <summary>
        /// Prepara la impresión de texto  desde la BASE DE DATOS del DISEÑO
        /// </summary>
        /// <param name="Multilinea"></param>
        /// <param name="Texto"></param>
        /// <param name="Etiketa"></param>
        /// <param name="LimitarTamanoTexto"></param>
        /// <param name="AlineacionEtiketa"></param>
        private void prepararImpresionRdCampo(Boolean Multilinea, string Texto, string Etiketa,
            Boolean LimitarTamanoTexto, string AlineacionEtiketa)
        {
            // The same rules as Preparar_Impresion, but position and style come from rdCampo.
            try
            {
                // The lookup already checked imprimir. This check keeps the helper consistent when
                // called on its own.
                if (rdCampo["imprimir"].ToString() != "True")
                    return;

                double PX = Convert.ToInt32(rdCampo["x"]);
                double PY = Convert.ToInt32(rdCampo["y"]);
                double Alto = 0;
                double Ancho = 0;
                XFont _font = _Font(rdCampo);
                string Todo;

                // The only call, for TOTALETRA, passes false for both flags, so this block does
                // not run there.
                if ((LimitarTamanoTexto || Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        double Letras = ObtenerAnchoenLetras(Convert.ToInt32(rdCampo["ancho"]), _font, _graph[paginaActual - 1]);
                        if (Letras <= 0) Letras = 50;
                        msgRespuesta = "letras:" + Letras;
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(Letras));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, Convert.ToInt32(rdCampo["ancho"]));
                    }
                }

                //Formatear Etiketa
                if (rdCampo["etiqueta"].ToString() == "True" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        Todo = Texto;

                        Alto = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Height;
                        Ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _font).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect rect = new XRect(PX, PY, Ancho, Alto);
                        _tf.DrawString(Etiketa, _font, XBrushes.Black, rect, XStringFormats.TopLeft);
                        // Under ARRIBA, the amount in words goes on the line under its label.
                        PY += Alto;
                    }
                    else
                    {
                        Todo = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    Todo = Texto;
                }
                Alto = _graph[paginaActual - 1].MeasureString(Todo, _font).Height;
                Ancho = _graph[paginaActual - 1].MeasureString(Todo, _font).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rect1 = new XRect(PX, PY, Ancho, Alto);
                _tf.DrawString(Todo, _font, XBrushes.Black, rect1, XStringFormats.TopLeft);
            }
            catch (Exception camarones)
            {
                // The message names the field from rdCampo and replaces msgRespuesta.
                msgRespuesta = camarones.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + this.rdCampo["campo"];
            }
        }

        /// <summary>
        ///     Busca imagen en base de datos y la imprime.
        /// </summary>
        private Boolean ImprimirMarca()
        {
            try
            {
                string sqlSentence = "";

                // The table choice matches Consultar_Campo and adds ABRIRPDFPAGOVENTA and the
                // bulk-payment operations, all mapped to imprimir_venta.
                if (operacion == "ENVIARCOTIZACION" || operacion == "ABRIRPDFCOTIZACION")
                {
                    sqlSentence = "select * from imprimir_cotizacion";
                }
                else if (operacion == "ENVIARVENTA" || operacion == "ABRIRPDFVENTA")
                {
                    sqlSentence = "select * from imprimir_remision";
                }
                else if (operacion == "ENVIARNOTACREDITO")
                {
                    sqlSentence = "select * from imprimir_NOTACREDITO";
                }
                else if (operacion == "ENVIARPAGOVENTA" || operacion == "ABRIRPDFPAGOVENTA" ||
                         operacion == "ENVIARPAGOFACTURA")
                {
                    sqlSentence = "select * from imprimir_venta";
                }
                else if (operacion == "ENVIARPAGOMASIVOVENTA" || operacion == "ABRIRPDFPAGOMASIVOVENTA" ||
                         operacion == "ABRIRPDFPAGOMASIVOFACTURA" ||
                         operacion == "ENVIARPAGOMASIVOFACTURA")
                {
                    sqlSentence = "select * from imprimir_venta";
                }
                else
                {
                    msgRespuesta = "ImprimirMarca: No existe procedimiento para este argumento:" + operacion;
                    return false;
                }

                // Only MARCA rows are read.
                using (DataTableReader rdImg = new DataTableReader(
                    clsConexion.GetData(sqlSentence + " where campo like 'MARCA'")))
                {
                    while (rdImg.Read())
                    {
                        // A MARCA row that is not printable counts as success.
                        if (rdImg["imprimir"].ToString() != "True")
                            return true;
                        // The zero defaults are used when the coordinates fail to convert.
                        int PosX = 0;
                        int PosY = 0;

                        try
                        {
                            PosX = Convert.ToInt32(rdImg["x"]);
                            PosY = Convert.ToInt32(rdImg["Y"]);
                        }
                        catch (Exception k)
                        {
                            // On bad coordinates, the mark is still drawn at 0,0.
                            msgRespuesta = "Error en coordenadas de MARCA. \r\n" + rdImg["x"] + ", " + rdImg["y"] +
                                           k.Message;
                        }


                        try
                        {
                            // The image comes from clsGlobales.Current.imagenMarcaAgua, not from
                            // the row. A failure here moves on to the next MARCA row, if any.
                            PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(clsGlobales.Current.imagenMarcaAgua);
                            // The image is drawn at its pixel size, used as points.
                            _graph[paginaActual - 1].DrawImage(img, PosX, PosY, img.PixelWidth, img.PixelHeight);
                            // Returns after the first mark is drawn.
                            return true;
                        }
                        catch (Exception camarones)
                        {
                            msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + camarones.Message;
                        }
                    }
                }
            }
            catch (Exception prb)
            {
                msgRespuesta = "Error general al imprimir marca.\r\n" + prb.Message;
            }
            // False when there was no MARCA row, no row drew, or an error was caught.
            return false;
        }

        /// <summary>
        ///     imprimir registro de pago masivo
        /// </summary>
        /// <param name="dtPagoMasivo"></param>
        /// <param name="rdDocto"></param>
        /// <param name="dtFactura"></param>
        public void imprimirPagoMasivo(DataTable dtPagoMasivo, DataTableReader rdDocto, DataTable dtFactura)
        {
            // Draws a bulk-payment receipt at fixed coordinates without using the design tables.
            // It calls imprimirPaginacion itself but does not save the file.
            try
            {
                // Imprime Marca
                ImprimirMarca();
                // Logo as an 80-point square at the top-left.
                ImprimirLogotipo(10, 10, 80);

                //Ubico Cabecero del comprobante
                imprimirTexto(100, 10, false, clsGlobales.Current.MiEmpresa, "", false, "", 0, 10);
                // The issuer block sits at x 100, one line every 10 points.
                imprimirTexto(100, 20, false, clsGlobales.Current.MiContacto, "", false, "", 0, 8);
                imprimirTexto(100, 30, false, clsGlobales.Current.MiRFC, "RFC:", false, "", 0, 8);

                try
                {
                    // A fiscal regime text longer than 50 characters is cut to 50 and printed one
                    // point smaller.
                    if (clsGlobales.Current.MiReferencia.Length > 50)
                    {
                        // For example, a 60-character regime text prints its first 50 characters
                        // at size 7.
                        imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia.Substring(0, 50), "Regimen Fiscal"
                            , false, "", 0, 7);
                    }
                    else
                    {
                        imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia, "Regimen Fiscal"
                            , false, "", 0, 8);
                    }
                }
                catch
                {
                    // Any failure here sets this message, and the rest of the receipt continues.
                    msgRespuesta = "Error de tamanio de referencia.";
                }

                // Place of issue with its label, at size 7.
                imprimirTexto(100, 50, false, rdDocto["LUGAREXP"].ToString(), "Lugar Expedición:", false,
                "IZQ", 0, 7);

                // Uso CFDI
                if (rdDocto["SELLOCFDI"].ToString() != "")
                {
                    // The fiscal block prints only when the payment has a CFDI seal.
                    imprimirTexto(100, 60, false, "P - PAGO", "TIPO COMPROBANTE:", false,
                        "IZQ", 0, 7);

                    // Invoice options are read here only for the CFDI version text.
                    mdlOpnFacturas opnFacturasPagoMasivo = new clsFactura().obtenerOpcionesFactura();
                    imprimirTexto(230, 60, false, opnFacturasPagoMasivo.versionCFDI, "Version:", false,
                        "IZQ", 0, 7);
                    imprimirTexto(100, 70, false, "P01 Por definir", "USO CFDI:", false, "IZQ", 0, 7);
                }

                // Mostrar id y fecha de venta
                if (rdDocto["IDVENTA"].ToString() != "" && rdDocto["IDVENTA"].ToString() != "0")
                {
                    // Shown only when IDVENTA is neither empty nor "0".
                    imprimirTexto(100, 80, false, rdDocto["IDVENTA"].ToString(), "Id " + clsGlobales.Current.N_Venta + ":", false,
                        "IZQ", 0, 7);
                }

                //Subcabecero
                DibujarCuadro(375, 20, 200, 10);
                // The right-hand header boxes start at x 375 and are 200 wide and 10 tall. Their
                // text sits 5 points inside.
                imprimirTexto(380, 20, false, rdDocto["serie"].ToString(), "SERIE:", false,
                    "IZQ", 0, 8);

                try
                {
                    // Only the first row of dtPagoMasivo is used for the folio.
                    foreach (DataRow r in dtPagoMasivo.Rows)
                    {
                        // For example, idPagoMasivo 42 prints as 000042.
                        imprimirTexto(430, 20, false, string.Format("{0:000000}",
                            Convert.ToDecimal(r["idPagoMasivo"])), "FOLIO MASIVO:", false,
                            "IZQ", 0, 8);
                        break;
                    }
                }
                catch (Exception ex)
                {
                    msgRespuesta = "Error al consultar id Pago masivo para impresión.\r\n" + ex.Message;
                    // Returns before pagination and the payment list. What was drawn so far stays
                    // in the document.
                    return;
                }

                DibujarCuadro(375, 30, 200, 10);
                // The deposit or cheque date is printed as the issue date.
                imprimirTexto(380, 30, false, rdDocto["FECHA_DEP_CHEQ"].ToString(), "FECHA EXPEDICION:",
                    false,
                    "IZQ", 0, 7);

                // Datos de Timbre fiscal
                if (rdDocto["UUID"].ToString() != "")
                {
                    DibujarCuadro(375, 40, 200, 20);
                    // The fiscal folio box is 20 tall because ARRIBA puts the label and the UUID
                    // on two lines.
                    imprimirTexto(380, 40, false, rdDocto["UUID"].ToString(), "FOLIO FISCAL:", false,
                        "ARRIBA", 0, 8);
                }

                if (rdDocto["CERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 60, 200, 10);
                    // Each certificate box prints only when its column is not empty.
                    imprimirTexto(380, 60, false, rdDocto["CERTIFICADOSAT"].ToString(), "CERTIFICADO SAT:",
                        false,
                        "IZQ", 0, 7);
                }

                if (rdDocto["CERTIFICADOCSD"].ToString() != "")
                {
                    DibujarCuadro(375, 70, 200, 10);
                    imprimirTexto(380, 70, false, rdDocto["CERTIFICADOCSD"].ToString(), "CERTIFICADO CSD:", false,
                        "IZQ", 0, 7);
                }

                if (rdDocto["FCERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 80, 200, 10);
                    imprimirTexto(380, 80, false, rdDocto["FCERTIFICADOSAT"].ToString(), "FECHA CERTIFICACION:",
                        false, "IZQ", 0, 7);
                }

                //** Cabecero del documento

                // RECEPTOR
                DibujarCuadro(5, 100, 570, 10);
                // A single space as the text keeps the label from being dropped, because
                // imprimirTexto omits labels when the text is empty.
                imprimirTexto(10, 100, false, " ", "RECEPTOR:", false,
                    "IZQ", 0, 7);
                // Customer id and receiver name, joined by a dash.
                imprimirTexto(50, 100, false, rdDocto["idCliente"].ToString() + " - "
                                              + rdDocto["NOMBRERECEPTOR"].ToString(), "", false, "IZQ",
                    0, 7);
                imprimirTexto(400, 100, false, rdDocto["RFCRECEPTOR"].ToString(), "RFC:", false,
                    "IZQ", 0, 7);


                // CUENTA ORDENANTE
                DibujarCuadro(5, 110, 570, 10);
                imprimirTexto(10, 110, false, " ", "CUENTA ORDENANTE:", false,
                    "IZQ", 0, 7);
                if (rdDocto["ctaorigen"].ToString() != "")
                {
                    try
                    {
                        // Only the last four characters print; for example, 0123456789 prints
                        // 6789. Shorter values throw and are skipped by the empty catch.
                        imprimirTexto(90, 110, false, rdDocto["CTAORIGEN"].ToString().Substring(
                            (rdDocto["ctaOrigen"] + "").Length - 4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch
                    {
                    }
                    imprimirTexto(200, 110, false, rdDocto["BANCOORIGEN"].ToString(), "BANCO:", false,
                        "IZQ", 0, 7);
                    imprimirTexto(350, 110, false, rdDocto["RFCEmisorCtaOrd"].ToString(), "RFC:", false,
                        "IZQ", 0, 7);
                }


                // CUENTA BENEFICIARIA
                DibujarCuadro(5, 120, 570, 10);
                imprimirTexto(10, 120, false, " ", "CUENTA BENEFICIARIA:",
                    false, "IZQ", 0, 7);
                if (rdDocto["NUM_CUENTA"].ToString() != "")
                {
                    try
                    {
                        // The same last-four rule for the beneficiary account.
                        imprimirTexto(100, 120, false, rdDocto["NUM_CUENTA"].ToString().Substring(
                            (rdDocto["NUM_CUENTA"] + "").Length - 4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch
                    {
                    }
                    imprimirTexto(200, 120, false, rdDocto["BANCO"].ToString(), "BANCO:", false,
                        "IZQ", 0, 7);
                    imprimirTexto(350, 120, false, rdDocto["RFCEmisorCtaBen"].ToString(), "RFC:", false,
                        "IZQ", 0, 7);
                }


                // COMPROBANTES
                DibujarCuadro(5, 130, 570, 10);
                // Title row for the list of source invoices.
                imprimirTexto(230, 130, false, " ", "COMPROBANTE(S) ORIGINAL(ES):", false, "IZQ", 0, 7);

                // DETALLE
                DibujarCuadro(5, 140, 570, 10);
                // Column captions inside the box at y 140.
                imprimirEncabezadoPagos(140);

                // The first payment row sits just below the captions.
                double currentY = 150;
                int curentReg = 0;
                try
                {
                    // idDocumento here is the bulk payment id set by init. The dtFactura argument
                    // is replaced for each payment by the out parameter below.
                    DataTable dt = clsConexion.GetData2(
                        "select * from PAGOS_VENTAS where idPagoMasivo = " + idDocumento);
                    using (DataTableReader rdPagosVentasMasivo = new DataTableReader(dt))
                    {
                        while (rdPagosVentasMasivo.Read())
                        {
                            // Starts as the base currency and is replaced by the invoice's MONEDA
                            // when the invoice is found.
                            string elMoneda = clsGlobales.Current.N_Moneda1;
                            clsFactura laFactura = new clsFactura();
                            // Each payment names one invoice by serie and id. dtFactura receives
                            // that invoice's rows.
                            if (!laFactura.consultarFacturaPago(rdPagosVentasMasivo["serieFactura"].ToString(),
                                rdPagosVentasMasivo["idFactura"].ToString(),
                                out dtFactura))
                            {
                                // A missing invoice appends a message. The payment's installment,
                                // balances and amount still print on its row.
                                msgRespuesta += "No se ha encontrado Factura " +
                                    rdPagosVentasMasivo["serieFactura"].ToString() + rdPagosVentasMasivo["idFactura"].ToString();
                            }
                            else
                            {
                                foreach (DataRow row in dtFactura.Rows)
                                {
                                    // The invoice serie and the payment's IDFACTURA padded to six
                                    // digits.
                                    imprimirTexto(10, currentY, false, row["serie"] + " " + string.Format("{0:000000}",
                                        rdPagosVentasMasivo["IDFACTURA"]), "", false, "IZQ", 0, 8);
                                    imprimirTexto(60, currentY, false, row["UUID"].ToString(), "", false, "IZQ", 0, 8);
                                    // For example, a 20-character payment method is cut to 15.
                                    if (row["METODOPAGO"].ToString().Length > 15)
                                    {
                                        imprimirTexto(225, currentY, false, row["METODOPAGO"].ToString().Substring(0, 15), "", false,
                                            "IZQ", 0, 8);
                                    }
                                    else
                                    {
                                        imprimirTexto(225, currentY, false, row["METODOPAGO"].ToString(), "", false,
                                            "IZQ", 0, 8);
                                    }
                                    // Currency of the invoice.
                                    imprimirTexto(300, currentY, false, row["MONEDA"].ToString(), "", false, "IZQ", 0, 8);
                                    // This picks the exchange rate column. An invoice in Moneda1
                                    // shows tipoCambio only when the payment is in another
                                    // currency. A foreign invoice paid in a foreign currency shows
                                    // tipoCambio. A foreign invoice paid in Moneda1 shows the
                                    // inverse, for example 1/20 = 0.05.
                                    if (row["MONEDA"].ToString() == clsGlobales.Current.N_Moneda1.ToUpper())
                                    {
                                        if (rdPagosVentasMasivo["moneda"].ToString().ToUpper() !=
                                            clsGlobales.Current.N_Moneda1.ToUpper())
                                        {
                                            imprimirTexto(340, currentY, false, clsUtilerias.fMoneda(
                                                    Convert.ToDecimal(rdPagosVentasMasivo["tipoCambio"])),
                                                "", false, "IZQ", 0, 8);
                                        }
                                    }
                                    else if (rdPagosVentasMasivo["moneda"].ToString().ToUpper() !=
                                             clsGlobales.Current.N_Moneda1.ToUpper())
                                    {
                                        imprimirTexto(340, currentY, false, clsUtilerias.fMoneda
                                                (Convert.ToDecimal(rdPagosVentasMasivo["tipoCambio"])), "",
                                            false, "IZQ", 0, 8);
                                    }
                                    else
                                    {
                                        imprimirTexto(340, currentY, false, clsUtilerias.fMoneda(1 /
                                            Convert.ToDecimal(rdPagosVentasMasivo["tipoCambio"])), "", false, "IZQ", 0, 8);
                                    }

                                    // Remembers the invoice currency for the amount column below.
                                    elMoneda = row["MONEDA"].ToString();
                                }
                            }
                            // Installment number of this payment.
                            imprimirTexto(375, currentY, false, rdPagosVentasMasivo["NUMPARCIALIDAD"].ToString(),
                                "",
                                false, "IZQ", 0, 8);
                            // Balance before this payment, with the currency mask.
                            imprimirTexto(400, currentY, false,
                                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                                    rdPagosVentasMasivo["SALDOANT"]), "", false, "IZQ", 0, 8);

                            // A payment in Moneda1 against a foreign invoice is shown in the
                            // invoice's currency. For example, 2000 / 20 = 100.
                            if (elMoneda == clsGlobales.Current.N_Moneda1.ToUpper())
                            {
                                imprimirTexto(455, currentY, false,
                                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                                        rdPagosVentasMasivo["cantidad"]), "", false, "IZQ", 0, 8);
                            }
                            else if (rdPagosVentasMasivo["moneda"].ToString().ToUpper() ==
                                     clsGlobales.Current.N_Moneda1.ToUpper())
                            {
                                imprimirTexto(455, currentY, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                                    (Convert.ToDecimal(rdPagosVentasMasivo["cantidad"]) /
                                     Convert.ToDecimal(
                                         rdPagosVentasMasivo["tipoCambio"]))), "", false,
                                "IZQ", 0, 8);
                            }
                            else
                            {
                                // A foreign-currency payment against a foreign invoice prints the
                                // amount as stored.
                                imprimirTexto(455, currentY, false,
                                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                                        rdPagosVentasMasivo["cantidad"]), "", false, "IZQ", 0, 8);
                            }

                            // Remaining balance after this payment.
                            imprimirTexto(510, currentY, false,
                                string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}",
                                    rdPagosVentasMasivo["NUEVOSALDO"]), "", false, "IZQ", 0, 8);


                            // Payment rows are 10 points apart.
                            currentY += 10;
                            // Payments printed so far, used by the page check.
                            curentReg++;
                            // A new page starts once Y reaches 800 and payments remain.
                            currentY = validarNuevaPaginaPagoMasivo(curentReg, currentY, 800, dt.Rows.Count);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the payment list stops the receipt before the totals and
                    // pagination.
                    msgRespuesta = "Error al consultar cada pago de pago masivo para impresión.\r\n" + ex.Message;
                    return;
                }

                // The blocks after the table need roughly 300 points, so a table that ends past
                // 500 moves them to a new page.
                if (currentY > 500)
                {
                    // The new page comes from agregarPagina, so later drawing goes to it.
                    agregarPagina();
                    currentY = 35;
                }

                // FORMA PAGO
                try
                {
                    // Three boxes of 260, 190 and 120 points span x 5 to 575, the same width as
                    // the 570-point rows above.
                    DibujarCuadro(5, currentY, 260, 16);
                    imprimirTexto(10, currentY, false, " ", "FORMA PAGO:", false,
                        "IZQ", 0, 7);
                    imprimirTexto(70, currentY, false, rdDocto["tipo_pago"].ToString(), "", false,
                        "IZQ", 0, 14);

                    // Only the first bulk-payment row supplies the paid amount.
                    foreach (DataRow row in dtPagoMasivo.Rows)
                    {
                        DibujarCuadro(265, currentY, 190, 16);
                        imprimirTexto(270, currentY, false, " ", "MONTO PAGADO.:", false,
                            "IZQ", 0, 7);
                        imprimirTexto(350, currentY, false,
                            string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", row["total"]),
                            "", false, "IZQ", 0, 14);
                        break;
                    }

                    DibujarCuadro(455, currentY, 120, 16);
                    imprimirTexto(460, currentY, false, " ", "MONEDA:", false,
                        "IZQ", 0, 7);
                    imprimirTexto(500, currentY, false, rdDocto["moneda"].ToString(), "", false,
                        "IZQ", 0, 14);

                    // Moves below the 16-point boxes, leaving a 4-point gap.
                    currentY += 20;
                }
                catch
                {
                    msgRespuesta += "No se pudo consultar el total de el pago masivo.";
                    return;
                }


                // ** Subcabecero CFDI PAGO

                // Detalle (Total = Pago)
                if (rdDocto["SELLOCFDI"].ToString() != "")
                {
                    // The concept row of a payment CFDI is fixed text: a code, quantity 1,
                    // description PAGO, unit ACT, and zero price and amount.
                    DibujarCuadro(5, currentY, 570, 20);
                    imprimirTexto(10, currentY, false, "84111506", "CODIGO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(80, currentY, false, "1", "CANTIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(160, currentY, false, "PAGO", "DESCRIPCION:", false, "ARRIBA", 0, 7);
                    imprimirTexto(290, currentY, false, "ACT", "UNIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(380, currentY, false, "$ 0.00", "PRECIO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(480, currentY, false, "$ 0.00", "IMPORTE:", false, "ARRIBA", 0, 7);

                    currentY += 20;

                    // Subtotales
                    DibujarCuadro(425, currentY + 10, 150, 25);
                    // The subtotal and total boxes show zero amounts.
                    imprimirTexto(470, currentY + 10, false, "$ 0.00", "SUBTOTAL:", false, "IZQ", 0, 7);
                    imprimirTexto(465, currentY + 20, false, "$ 0.00", "TOTAL:", false, "IZQ", 0, 10);


                    // img cbb
                    imprimirCBBPago(10, currentY + 43, 80, rdDocto["UUID"].ToString());
                    // Legend printed beside the QR.
                    imprimirTexto(100, currentY + 30, false,
                        "ESTE DOCUMENTO ES UNA REPRESENTACION IMPRESA DE UN CFDI", "", false, "", 0, 7);

                    currentY += 20;

                    // Sellos
                    DibujarCuadro(5, currentY + 20, 570, 160);
                    // The assignment inside the argument moves currentY down for each seal block.
                    imprimirTexto(95, currentY = currentY + 20, true, rdDocto["SELLOCFDI"].ToString(), "SELLO CFDI:"
                        , false, "ARRIBA", 455, 7);
                    // Each seal block starts 50 points below the previous one. For example, with
                    // currentY 300 before the box, the seals start at 320, 370 and 420, then 40
                    // more leaves 460 and the status box sits at 480.
                    imprimirTexto(95, currentY = currentY + 50, true, rdDocto["SELLOSAT"].ToString(), "SELLO SAT:"
                        , false, "ARRIBA", 455, 7);
                    // The original chain wraps at 540 points, wider than the seals' 455, because
                    // it starts at x 10 instead of 95.
                    imprimirTexto(10, currentY = currentY + 50, true, rdDocto["CADENASAT"].ToString(), "CADENA ORIGINAL:"
                        , false, "ARRIBA", 540, 7);
                    currentY += 40;
                    // The status box is 40 tall and sits 20 below the end of the chain block.
                    DibujarCuadro(5, currentY + 20, 570, 40);
                    imprimirTexto(10, currentY = currentY + 20, false, " ", "ESTATUS:",
                        false, "IZQ", 470, 7);

                    if (rdDocto["Fcancelacionsat"].ToString() != "")
                    {
                        // The 8-argument overload draws at size 10.
                        imprimirTexto(50, currentY, false, "CANCELADO", "", false, "IZQ", 470);
                        // Any alignment other than ARRIBA puts the label inline, so "DER" prints
                        // the label and the date on one line.
                        imprimirTexto(150, currentY, false, rdDocto["Fcancelacionsat"].ToString(),
                            "FECHA CANCELACION SAT:", false, "DER", 470, 7);
                        // The cancellation seal wraps at 470 points, 10 below the status line.
                        imprimirTexto(10, currentY = currentY + 10, true,
                            rdDocto["SELLOcancelacionsat"].ToString(), "SELLO CANCELACION SAT:", false,
                            "ARRIBA", 470, 7);
                    }
                    else
                    {
                        imprimirTexto(50, currentY, false, "OK", "", false, "IZQ", 470);
                    }
                }
            }
            catch (Exception veg)
            {
                msgRespuesta = "Error al consultar datos de Pago masivo para impresión.\r\n" + veg.Message;
                return;
            }


            // Footers are added only when the receipt finished without an early return.
            imprimirPaginacion();
        }

        /// <summary>
        ///     Imprime los encabezados del detalle
        /// </summary>
        /// <param name="currentY">Altura actual</param>
        private void imprimirEncabezadoPagos(int currentY)
        {
            // Each caption passes a single space as its text so the label prints. Most x positions
            // match the payment columns drawn in imprimirPagoMasivo.
            imprimirTexto(10, currentY, false, " ", "SERIE", false, "IZQ", 0, 7);
            imprimirTexto(35, currentY, false, " ", "ID", false, "IZQ", 0, 7);
            imprimirTexto(70, currentY, false, " ", "FOLIO FISCAL", false, "IZQ", 0, 7);
            imprimirTexto(225, currentY, false, " ", "METODO PAGO", false, "IZQ", 0, 7);
            imprimirTexto(300, currentY, false, " ", "MONEDA", false, "IZQ", 0, 7);
            imprimirTexto(340, currentY, false, " ", "TC", false, "IZQ", 0, 7);
            imprimirTexto(375, currentY, false, " ", "PCLD", false, "IZQ", 0, 7);
            imprimirTexto(400, currentY, false, " ", "SALDO ANT.", false, "IZQ", 0, 7);
            imprimirTexto(455, currentY, false, " ", "CANTIDAD", false, "IZQ", 0, 7);
            imprimirTexto(510, currentY, false, " ", "SALDO INSOLUTO", false, "IZQ", 0, 7);
        }

        /// <summary>
        ///     Valida si se necesita una nueva pagina para desglosar mas pagos y retorna nuevo currentY
        /// </summary>
        /// <param name="registrosImpresos">registros ya impresos</param>
        /// <param name="currentY">currentY actual</param>
        /// <param name="limiteCrecimiento">limite actual del documento</param>
        /// <param name="totalResultados">total de resultados actuales.</param>
        /// <returns></returns>
        private double validarNuevaPaginaPagoMasivo(int registrosImpresos,
            double currentY, double limiteCrecimiento, int totalResultados)
        {
            // On a new page, the column captions repeat at Y 20 and rows resume at 35.
            if (registrosImpresos < totalResultados && currentY >= limiteCrecimiento)
            {
                // For example, starting at 150 with 10-point rows, the first page holds 65
                // payments before Y reaches 800. Later pages start at 35 and hold 77.
                agregarPagina();
                imprimirEncabezadoPagos(20);
                currentY = 35;
            }
            // Returned unchanged when no break is needed.
            return currentY;
        }

        /// <summary>
        /// Imprimir logotipo
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Ancho"></param>
        /// <returns></returns>
        private Boolean ImprimirLogotipo(int X, int Y, int Ancho)
        {
            try
            {
                // The image comes from clsGlobales.Current.imagenLogotipo.
                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(Globales.clsGlobales.Current.imagenLogotipo);
                // Drawn as an Ancho by Ancho square on the last page added.
                _graph[paginaActual - 1].DrawImage(img, X, Y, Ancho, Ancho);

                return true;
            }
            catch (Exception camarones)
            {
                // A missing or unreadable logo sets this message, and the caller goes on.
                msgRespuesta = "Error al imprimir logotipo.\r\n" + camarones.Message;
            }

            return false;
        }

        /// <summary>
        /// Draws a QR as a square of Ancho points at X, Y for the bulk-payment receipt. Only the
        /// UUID varies in the encoded text.
        /// </summary>
        private Boolean imprimirCBBPago(int X, double Y, int Ancho, string UUID)
        {
            clsCodigoBarras laFoto = new clsCodigoBarras();
            imgCBB = laFoto.crearQRDevX("?re=&rr=&tt=0000000000.000000&id=" + UUID);

            // A null image from crearQRDevX stops here with a message.
            if (imgCBB == null)
            {
                msgRespuesta = "Error al generar CBB de pago.";
                return false;
            }

            try
            {
                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(imgCBB);
                // Drawn on the last page added, the page the receipt is currently using.
                _graph[paginaActual - 1].DrawImage(img, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception camarones)
            {
                msgRespuesta = "Error al imprimir CBB de pago. " + camarones.Message;
            }

            return false;
        }

        /// <summary>
        ///     Imprime el texto
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="Multilinea"></param>
        /// <param name="Texto"></param>
        /// <param name="Etiketa"></param>
        /// <param name="LimitarTamanoTexto"></param>
        /// <param name="AlineacionEtiketa"></param>
        /// <param name="Ancho"></param>
        private void imprimirTexto(double x, double y, Boolean Multilinea, string Texto, string Etiketa,
            Boolean LimitarTamanoTexto, string AlineacionEtiketa, int Ancho)
        {
            // Forwards with a 10-point size.
            imprimirTexto(x, y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, Ancho, 10);
        }

        /// <summary>
        ///     Imprime el texto con el alto necesario dependiendo del tamaño de la fuente
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="Multilinea"></param>
        /// <param name="Texto"></param>
        /// <param name="Etiketa"></param>
        /// <param name="LimitarTamanoTexto"></param>
        /// <param name="AlineacionEtiketa"></param>
        /// <param name="Ancho"></param>
        /// <param name="Tamano"></param>
        private void imprimirTexto(double x, double y, Boolean Multilinea, string Texto, string Etiketa,
            Boolean LimitarTamanoTexto, string AlineacionEtiketa, int Ancho, int Tamano)
        {
            try
            {
                // Fixed Tahoma, regular style. Tamano is the point size, and the overload above
                // uses 10.
                XFont _font = new XFont("Tahoma", Tamano, XFontStyleEx.Regular);
                string Todo;

                if ((LimitarTamanoTexto || Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Ancho is given in points and becomes a letter count for this font.
                        double Letras = ObtenerAnchoenLetras(Ancho, _font, _graph[paginaActual - 1]);
                        if (Letras <= 0) Letras = 50;
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(Letras));
                    }
                    else
                    {
                        // Every call in this class passes false for LimitarTamanoTexto, so only
                        // the multiline branch above is reached.
                        Texto = Texto.Substring(0, Ancho);
                    }
                }

                //Formatear Etiketa
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        // ARRIBA puts the label and the text in one string split by a newline,
                        // instead of measuring them separately.
                        Todo = Etiketa + "\n" + Texto;
                    }
                    else
                    {
                        Todo = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    // Reached when either the label or the text is empty. This is why callers pass
                    // a single space to print a label alone.
                    Todo = Texto;
                }

                // Measuring the combined text gives a box tall enough for both lines under ARRIBA.
                double Alto = _graph[paginaActual - 1].MeasureString(Todo, _font).Height;
                double Ancho1 = _graph[paginaActual - 1].MeasureString(Todo, _font).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rect = new XRect(x, y, Ancho1, Alto);
                _tf.DrawString(Todo, _font, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch (Exception camarones)
            {
                // The message carries the text and label that failed, and it replaces
                // msgRespuesta.
                msgRespuesta = camarones.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }

        /// <summary>
        ///     imprime un texto grande en multilinea y regresa el alto en pixeles
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="LaLetra"></param>
        /// <param name="Texto"></param>
        /// <param name="ancho"></param>
        /// <returns></returns>
        private Double imprimirMultilineaExt(double X, double Y, XFont LaLetra, string Texto, int ancho)
        {
            try
            {
                // The width passed to MeasureStringExact bounds the wrapping. The returned height
                // is how far the caller moves down. An error returns 0.
                XSize _size = _graph[paginaActual - 1].MeasureStringExact(Texto, LaLetra, ancho);
                // Top-left corner of the block.
                XPoint _point = new XPoint(X, Y);
                XRect rect11 = new XRect(_point, _size);
                _tf.Alignment = XParagraphAlignment.Justify;
                _tf.DrawString(Texto, LaLetra, XBrushes.Black, rect11, XStringFormats.TopLeft);
                // The measured height lets the caller move LaCurrentY below the block.
                return _size.Height;
            }
            catch (Exception camarones)
            {
                msgRespuesta = camarones.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
            }
            return 0;
        }
        #endregion

        #region NombrarDoc
        /// <summary>
        /// Names the bulk-payment files from the serie and the bulk payment id.
        /// </summary>
        private void NombrarPagoMasivo()
        {
            try
            {
                // The file name is the prefix, the serie and the id padded to six digits. For
                // example, serie A with id 42 gives PAGOMASIVO_A000042.pdf. The XML file uses the
                // same name.
                nombreArchivoDocumento = "PAGOMASIVO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";
                nombreArchivoXML = "PAGOMASIVO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".xml";
            }
            catch
            {
                // A failed conversion leaves the names unset and records this message. init still
                // returns true.
                msgRespuesta = "Error al nombrar PAGO MASIVO.";
            }
        }

        /// <summary>
        /// Same naming with the NOTACREDITO_ prefix. There is no try here, so a conversion error
        /// leaves init as an exception.
        /// </summary>
        private void NombrarNotaCredito()
        {
            nombreArchivoDocumento = "NOTACREDITO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";
            nombreArchivoXML = "NOTACREDITO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".xml";
        }

        /// <summary>
        /// Same naming with the PAGO_ prefix.
        /// </summary>
        private void NombrarPagoVenta()
        {
            try
            {
                nombreArchivoDocumento = "PAGO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";
                nombreArchivoXML = "PAGO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".xml";
            }
            catch
            {
                // A failed conversion leaves the names unset and records this message. init still
                // returns true.
                msgRespuesta = "Error al nombrar PAGOVENTA.";
            }
        }
        #endregion
    }
}

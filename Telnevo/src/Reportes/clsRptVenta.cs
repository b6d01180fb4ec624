/*
 * Builds a PDF of one sale with PdfSharp, placing each printed value at the position, font and
 * size stored for it in the imprimir_remision layout table. init loads the sale header into
 * rdDocumento and its detail lines into dtDetalle, creates the first page and names the file;
 * crearDocumentoPDF then draws the header fields, the detail rows, the totals and the page
 * numbers, and saves under rutaArchivo\Ventas. The drawing helpers pass data through shared
 * fields: Consultar_Campo loads rdCampo and sets xFontLetra, xRectPosicion and LaCurrentY for the
 * DrawString that follows it, while reader holds the layout row that imprimirHojaVenta is
 * processing. Layout drawing goes to _graph[paginaActual - 1] or the _tf bound to it, which is the
 * page most recently added; only imprimirPaginacion goes back to earlier pages. imprimirPagoMasivo
 * is a separate path that draws a payment receipt at fixed coordinates, and most failures are
 * caught and reported only through msgRespuesta.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.IO;

// Para PDF
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Extensions;
using System.Drawing;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.Facturas;
using System.Drawing.Printing;
using Telnevo.Conexiones;
using System.Windows.Forms;

namespace Telnevo.Reportes
{
    public class clsRptVenta
    {
        /// <summary>
        /// PDF file name built by NombrarVenta from N_Venta and the sale id; guardarDocumentoPDF
        /// also uses it as the document title and appends it to rutaArchivo\Ventas\.
        /// </summary>
        public string nombreArchivoDocumento;
        public string nombreArchivoXML;
        /// <summary>
        /// Base folder passed to init; the file is written inside its Ventas subfolder, which must
        /// already exist for Save to succeed.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// Amount in words, wrapped in parentheses, filled by imprimirTotales before the TOTALETRA
        /// field is printed, so it is empty until crearDocumentoPDF has run.
        /// </summary>
        public string totalenLetra;
        /// <summary>
        /// Formatted total from the last of TOTAL1, TOTALPAGADO or TOTALPENDIENTE that was enabled
        /// and printed; each enabled one overwrites the previous value.
        /// </summary>
        public string granTotal;
        /// <summary>
        /// Summary text built by the CANT_TOTAL case from the counts in contarCantidadRegistros,
        /// e.g. quantities 2, 1 and 5 on three lines give 8 in 3 types.
        /// </summary>
        public string sumaArts;
        /// <summary>
        /// Status or error text for the caller; most paths overwrite it and a few append, so after
        /// a run it usually holds only the last message, not a full log.
        /// </summary>
        public string msgRespuesta;

        /// <summary>
        /// Created fresh in init; every page added by agregarPagina belongs to it, and
        /// imprimirPaginacion reads its page count.
        /// </summary>
        PdfDocument _documentoPDF;
        /// <summary>
        /// One XGraphics per page, appended in page order by agregarPagina; index paginaActual - 1
        /// is the current page, and imprimirPaginacion relies on index i matching Pages[i].
        /// </summary>
        List<XGraphics> _graph = new List<XGraphics>();
        /// <summary>
        /// Current row of the imprimir_remision loop in imprimirHojaVenta; Preparar_Impresion,
        /// DibujarCuadro and ImprimirIDBarras read x, y, fontsize and ancho from it, so they are
        /// only meaningful while that loop is running.
        /// </summary>
        DataTableReader reader;
        /// <summary>
        /// Layout row loaded by the most recent Consultar_Campo call; code that reads rdCampo right
        /// after that call (labels, ancho, concatenado, x and y) depends on which field was queried
        /// last.
        /// </summary>
        DataTableReader rdCampo;
        /// <summary>
        /// Detail lines of the sale; Clear plus Load in ConsultarDetalleDocumento replaces its rows
        /// on each call, and the detail, count and gross-total code all iterate it.
        /// </summary>
        DataTable dtDetalle = new DataTable();
        /// <summary>
        /// Text formatter bound to the current page's graphics; agregarPagina replaces it, and its
        /// Alignment persists between draws until a method sets it again.
        /// </summary>
        XTextFormatter _tf;

        /// <summary>
        /// Running vertical position for the detail area, in points; Consultar_Campo resets it to a
        /// field's y when not in CurrentY mode, and detail rows, notes and components push it down.
        /// </summary>
        Double LaCurrentY;
        /// <summary>
        /// Height of the description drawn on the current detail row; it is the only per-row
        /// advance of LaCurrentY besides notes and components, and it also offsets where multiline
        /// notes start.
        /// </summary>
        Double ElAltoDescripcion;
        /// <summary>
        /// Character cap taken from the ancho column of the field last queried by Consultar_Campo,
        /// with 50 when ancho is zero or negative; it limits descriptions and units and is the
        /// width argument for multiline text.
        /// </summary>
        int numLetrasDescripcion;
        /// <summary>
        /// Y coordinate at which the detail loop starts a new page, read from the CANTIDAD row's
        /// ancho; a value of 0 turns paging off entirely.
        /// </summary>
        double limiteCrecimiento;
        /// <summary>
        /// Rectangle prepared by Consultar_Campo for the next DrawString: its size matches the
        /// measured text and its left edge depends on the IZQ alignment.
        /// </summary>
        XRect xRectPosicion;
        /// <summary>
        /// Font set by Consultar_Campo or by the address printers; concatenated address parts reuse
        /// whatever font the previous part left here.
        /// </summary>
        XFont xFontLetra;


        //Campos de configuracion.
        //Imprimir calle para el cliente en el documento
        private bool ImprimirCalle;
        /// <summary>
        /// Colonia settings follow the same layout as the Calle ones; each group is filled from one
        /// imprimir_remision row in imprimirHojaVenta and drawn by Imprimir_Direccion after the
        /// loop.
        /// </summary>
        private bool ImprimirColonia;
        private bool ImprimirCiudad;
        private bool ImprimirEstado;
        private bool ImprimirPais;

        //Coordenadas
        private int XCalle;
        /// <summary>
        /// X and Y positions in points, as read from the layout row; they are only used when the
        /// part is not appended to the preceding part.
        /// </summary>
        private int XColonia;
        private int XCiudad;
        private int XEstado;
        private int XPais;

        private int YCalle;
        private int YColonia;
        private int YCiudad;
        private int YEstado;
        private int YPais;

        //Tipo de Fuente
        private String FontCalle;
        /// <summary>
        /// Font family names passed straight to the XFont constructor when the part gets its own
        /// font.
        /// </summary>
        private String FontColonia;
        private String FontCiudad;
        private String FontEstado;
        private String FontPais;

        //Tamano
        private int SizeCalle;
        /// <summary>
        /// Font sizes in points; Convert.ToInt32 in imprimirHojaVenta throws for a non-numeric
        /// fontsize, which aborts the rest of the layout loop.
        /// </summary>
        private int SizeColonia;
        private int SizeCiudad;
        private int SizeEstado;
        private int SizePais;

        //Bandera
        private bool BoldCalle;
        private bool ItalicCalle;
        private bool UnderlineCalle;
        /// <summary>
        /// When true, the colonia is drawn right after the calle on the same line with the calle's
        /// font instead of at its own coordinates; each Unido flag controls how the next part is
        /// placed.
        /// </summary>
        private bool UnidoCalle;

        private bool BoldColonia;
        private bool ItalicColonia;
        private bool UnderlineColonia;
        /// <summary>
        /// When true, the ciudad is appended after the colonia text on the same line.
        /// </summary>
        private bool UnidoColonia;

        private bool BoldCiudad;
        private bool ItalicCiudad;
        private bool UnderlineCiudad;
        /// <summary>
        /// When true, the estado is appended after the ciudad text on the same line.
        /// </summary>
        private bool UnidoCiudad;

        private bool BoldEstado;
        private bool ItalicEstado;
        private bool UnderlineEstado;
        /// <summary>
        /// When true, the country and postal code are appended after the estado text on the same
        /// line.
        /// </summary>
        private bool UnidoEstado;

        private bool BoldPais;
        private bool ItalicPais;
        private bool UnderlinePais;
        /// <summary>
        /// Read from the PAIS row, but the country is the last part, so nothing follows it.
        /// </summary>
        private bool UnidoPais;

        //Fin configuracion

        //Campos de Configuracio 2
        //Imprimir calle para el cliente en el documento
        private bool ImprimirCalle2;
        /// <summary>
        /// Second copy of the address settings, filled from the CALLE2 to PAIS2 rows and drawn by
        /// Imprimir_Direccion2, so the same client address can appear at a second place on the
        /// sheet.
        /// </summary>
        private bool ImprimirColonia2;
        private bool ImprimirCiudad2;
        private bool ImprimirEstado2;
        private bool ImprimirPais2;

        //Coordenadas
        private int XCalle2;
        /// <summary>
        /// Same meaning as the first set of coordinates, but for the second address block.
        /// </summary>
        private int XColonia2;
        private int XCiudad2;
        private int XEstado2;
        private int XPais2;

        private int YCalle2;
        private int YColonia2;
        private int YCiudad2;
        private int YEstado2;
        private int YPais2;

        //Tipo de Fuente
        private String FontCalle2;
        private String FontColonia2;
        private String FontCiudad2;
        private String FontEstado2;
        private String FontPais2;

        //Tamano
        private int SizeCalle2;
        private int SizeColonia2;
        private int SizeCiudad2;
        private int SizeEstado2;
        private int SizePais2;

        //Bandera
        private bool BoldCalle2;
        private bool ItalicCalle2;
        private bool UnderlineCalle2;
        /// <summary>
        /// When true, the second colonia is appended after the second calle on the same line; the
        /// other Unido2 flags chain the following parts in the same way.
        /// </summary>
        private bool UnidoCalle2;

        private bool BoldColonia2;
        private bool ItalicColonia2;
        private bool UnderlineColonia2;
        private bool UnidoColonia2;

        private bool BoldCiudad2;
        private bool ItalicCiudad2;
        private bool UnderlineCiudad2;
        private bool UnidoCiudad2;

        private bool BoldEstado2;
        private bool ItalicEstado2;
        private bool UnderlineEstado2;
        private bool UnidoEstado2;

        private bool BoldPais2;
        private bool ItalicPais2;
        private bool UnderlinePais2;
        private bool UnidoPais2;

        //Fin configuracion

        Decimal TBruto;
        /// <summary>
        /// Sum of line amounts whose iva rate is above zero, rebuilt on each run of
        /// imprimirDetalleDocumento; totals must be printed after the detail for it to be filled.
        /// </summary>
        Decimal SubTotal_CIVA;
        /// <summary>
        /// Sum of line amounts whose iva rate is zero or below, accumulated in the same loop as
        /// SubTotal_CIVA.
        /// </summary>
        Decimal Subtotal_SIVA;
        /// <summary>
        /// Header value totalIVAACREDITABLE, kept at its previous value (0 at first) if the
        /// conversion fails; added into SUBTOTAL_CIVA_NETO and TOTALSINIVARET.
        /// </summary>
        Decimal totalIVA;
        /// <summary>
        /// Sum of cantidad over all detail lines, computed by contarCantidadRegistros when the
        /// CANT_TOTAL field is reached.
        /// </summary>
        Decimal totalCantidadArticulos;
        /// <summary>
        /// Number of detail lines, counted in the same pass as totalCantidadArticulos.
        /// </summary>
        Decimal totalTipoArticulos;

        //Pagina
        PdfPage _paginaPDF;
        /// <summary>
        /// Count of pages added so far; it starts at 0, so the first agregarPagina makes it 1 and
        /// the current graphics index paginaActual - 1 becomes 0.
        /// </summary>
        int paginaActual;

        /// <summary>
        /// Invoice options loaded at the start of crearDocumentoPDF; the LUGAREXP field is skipped
        /// when this is null.
        /// </summary>
        private Facturas.mdlOpnFacturas opcionesFactura;

        /// <summary>
        /// Converts a width in points into a number of characters by appending '0' until the
        /// measured string is at least AnchoPuntos wide; e.g. if '0' measures 5 points and
        /// AnchoPuntos is 12, widths 5, 10, 15 give 3. A width of 0 or less returns 0, which
        /// callers replace with 50.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            String Letras;
            double LetrasPuntos;

            Letras = "";
            LetrasPuntos = 0;
            // Mientras que la longitud de las letras sea menor a del Ancho * Letras.
            while (AnchoPuntos > LetrasPuntos)
            {
                Letras += "0";
                LetrasPuntos = laGraph.MeasureString(Letras, TipoLetra).Width;
            }

            // The count includes the character that reached or passed the width, so text cut to
            // this length can reach slightly past AnchoPuntos.
            return Letras.Length;
        }

        #region Documento y datos

        //Request Header
        private string serieDocumento
        {
            get;
            set;
        }
        /// <summary>
        /// Set by init, together with serieDocumento; ConsultarDocumento, NombrarVenta and
        /// imprimirPagoMasivo parse it as a number, so a non-numeric value makes them fail.
        /// </summary>
        private string idDocumento
        {
            get;
            set;
        }
        /// <summary>
        /// Reader over the sale header; ConsultarDocumento advances it to the first row and leaves
        /// it there, so every later rdDocto[...] lookup reads that same row.
        /// </summary>
        public DataTableReader rdDocumento;

        /// <summary>
        /// Overload used by init, supplying the serie and id stored in the properties.
        /// </summary>
        private bool ConsultarDocumento(string Documento)
        {
            return ConsultarDocumento(Documento, this.serieDocumento, this.idDocumento);
        }

        //Se invoca desde init. Consulta la venta y su detalle.
        private bool ConsultarDocumento(string Documento, string serie, string id)
        {
            try
            {
                // The id is parsed with long.Parse before being concatenated, so a non-numeric id
                // throws and the method returns false; the computed totalPendiente column is what
                // the LEYENDAPAGADO and TOTALPENDIENTE fields read.
                string consulta = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + long.Parse(id);
                rdDocumento = new DataTableReader(clsConexion.GetData2(consulta));
                // With no matching sale the method returns false and init stops before naming the
                // file.
                if (rdDocumento.HasRows)
                {
                    // The loop returns on its first pass, so only the first header row is used and
                    // rdDocumento stays positioned on it for the whole document.
                    while (rdDocumento.Read())
                    {
                        return ConsultarDetalleDocumento(Documento, serie, id);
                    }
                }

            }
            catch { }

            // Reached when no header row exists or any exception was swallowed, including one from
            // loading the detail.
            return false;
        }

        //Consulta el detalle de la venta y calcula el total bruto.
        private bool ConsultarDetalleDocumento(string Documento, string serieDocto, string idDocto)
        {
            try
            {
                // Loads the lines of the sale by idventa, again parsing the id with long.Parse.
                string consulta = "select * from detallevtas where idventa = " + long.Parse(idDocto);
                // Reset so a second call starts the gross total from zero.
                TBruto = 0;
                // Clears existing rows so loading a second sale into the same instance replaces
                // the detail instead of appending to it.
                dtDetalle.Clear();
                using (DataTableReader lector = new DataTableReader(clsConexion.GetData3(consulta)))
                {
                    dtDetalle.Load(lector);
                }

                foreach (DataRow rdDetalle in dtDetalle.Rows)
                {
                    // Each line's cantidad × precio is rounded to two decimals through a format
                    // and parse before being added; e.g. 3 × 1.333 = 3.999 becomes 4.00.
                    TBruto += Convert.ToDecimal(String.Format("{0:#0.00}", Convert.ToDecimal(rdDetalle["cantidad"]) * Convert.ToDecimal(rdDetalle["precio"])));
                }

                try
                {
                    // The summed value is replaced by the header's totalBruto whenever that
                    // converts; the sum remains only when the column is missing or not
                    // convertible.
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch
                {
                }

                try
                {
                    // A missing or non-numeric totalIVAACREDITABLE leaves totalIVA unchanged.
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch
                {
                }

                // Returning true here also makes ConsultarDocumento report success, since it
                // returns this result directly.
                return true;
            }
            catch { }

            // Reached when the detail query or loading throws; init then returns false.
            return false;
        }

        #endregion

        #region Impresion De Documento
        /// <summary>
        /// Prepares the instance for crearDocumentoPDF: stores the identifiers and output folder,
        /// creates the document with its first page, loads the sale and builds the file name. A
        /// false result means the sale or its detail could not be read, and the document is left
        /// with one blank page.
        /// </summary>
        public bool init(string laSerie, string elId, string laRutaArchivo)
        {            
            this.serieDocumento = laSerie;
            this.idDocumento = elId;
            this.rutaArchivo = laRutaArchivo;
            _documentoPDF = new PdfDocument();
            //AGREGAR PAGINAS
            agregarPagina();
            // The page must exist before any drawing, so it is added before the sale is queried;
            // the first page is created even when the query fails.
            if (!ConsultarDocumento("VENTA"))
            {                
                return false;
            }

            // Named only after a successful query, because the name uses idDocumento as a number.
            NombrarVenta();

            return true;
        }
        /// <summary>
        /// Must be called after init has returned true. The order matters: the header is drawn
        /// first, the detail fills SubTotal_CIVA and Subtotal_SIVA used by the totals, and page
        /// numbers come last because they need the final page count. The save result is not
        /// returned, so callers check msgRespuesta.
        /// </summary>
        public void crearDocumentoPDF()
        {
            // Loaded before the header because the LUGAREXP case reads opcionesFactura.
            opcionesFactura = new clsFactura().obtenerOpcionesFactura();
            //Consultar Configuracion documento venta
            imprimirHojaVenta(rdDocumento);

            //Vamos con el detalle de la venta
            imprimirDetalleDocumento();

            // Totals are drawn on whichever page is current after the detail, at the fixed y
            // values of their layout rows.
            imprimirTotales(rdDocumento);

            // Runs after all pages exist so each page can show the final total.
            imprimirPaginacion();

            //Guardar documento
            guardarDocumentoPDF();
        }
        /// <summary>
        /// Writes the document to rutaArchivo\Ventas\nombreArchivoDocumento and returns true; on
        /// failure, for example when the file is open elsewhere, it appends the error to
        /// msgRespuesta and returns false.
        /// </summary>
        public bool guardarDocumentoPDF()
        {
            //Guaradar documento            
            try
            {
                _documentoPDF.Info.Title = nombreArchivoDocumento;
                _documentoPDF.Save(rutaArchivo + "\\Ventas\\" + nombreArchivoDocumento);
                return true;
            }
            catch (Exception e)
            {
                this.msgRespuesta += "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + e.Message;
            }

            return false;
        }

        /// <summary>
        /// Adds a page and makes it current: paginaActual grows by one, a new XGraphics for the
        /// page is appended to _graph and _tf is rebound to it, so all later drawing goes to the
        /// new page.
        /// </summary>
        private void agregarPagina()
        {
            paginaActual++;
            _paginaPDF = _documentoPDF.AddPage();
            _graph.Add(XGraphics.FromPdfPage(_paginaPDF));
            _tf = new XTextFormatter(_graph[paginaActual - 1]);
        }

        /// <summary>
        /// Writes "Pagina n de total" centred in a strip at the bottom of every page, using each
        /// page's own graphics; e.g. with 3 pages the second reads "Pagina 2 de 3".
        /// </summary>
        private void imprimirPaginacion()
        {
            try
            {

                // GRAFICA Paginacion

                XFont _fLetra2 = new XFont("Verdana", 6, XFontStyleEx.Regular); //imprimir el numero de pagina

                XBrush _brush = XBrushes.Black;

                // Count taken once before the loop, so every page shows the same total.
                string TOTALDEPAGINAS = _documentoPDF.Pages.Count.ToString();

                //Paginacio
                for (int it = 0; it < _documentoPDF.Pages.Count; it++)
                {
                    _paginaPDF = this._documentoPDF.Pages[it];
                    // The strip spans the full page width and is exactly one font height tall,
                    // ending at the bottom edge.
                    XRect rectBarra = new XRect(0, _paginaPDF.Height - _fLetra2.Height, _paginaPDF.Width, _fLetra2.Height);
                    this._graph[it].DrawString("Pagina " + (it + 1).ToString() + " de " + TOTALDEPAGINAS, _fLetra2, _brush, rectBarra, XStringFormats.Center);
                }
            }
            catch (Exception err)
            {
                // Any failure overwrites msgRespuesta and leaves the remaining pages unnumbered.
                this.msgRespuesta = "No se pudo insertar paginación" + err.Message;
            }
        }

        /// <summary>
        /// Builds the font for a layout row: family from the font column, size from fontsize with 9
        /// as the fallback for empty, unparseable or non-positive values, and a style made from the
        /// bold and underline columns.
        /// </summary>
        private PdfSharp.Drawing.XFont _Font(DataTableReader Lector)
        {
            float tamañoFuente = 9;
            try//Algunos registros no tienen un tamaño de fuente, no es obligatorio sino no se han guardado las preferncias de impresion de un documento.
            {
                // Parsed from the column's text, so the current culture's decimal separator
                // applies.
                tamañoFuente = Convert.ToSingle(Lector["fontsize"].ToString());
            }
            catch
            {
            }

            // A stored size of 0 or less also falls back to 9, the same as a missing one.
            if (tamañoFuente <= 0)
            {
                tamañoFuente = 9;
            }

            XFontStyleEx xEstiloFuente;

            // Compared case-insensitively against "true", so "True" and "TRUE" both enable the
            // style.
            if (Lector["bold"].ToString().ToLower() == "true")
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                {
                    xEstiloFuente = XFontStyleEx.Bold | XFontStyleEx.Underline;
                }
                else
                {
                    xEstiloFuente = XFontStyleEx.Bold;
                }
            }
            else if (Lector["underline"].ToString().ToLower() == "true")
            {
                xEstiloFuente = XFontStyleEx.Underline;
            }
            else
            {
                xEstiloFuente = XFontStyleEx.Regular;
            }

            // The family name is passed as stored; the XFont constructor receives whatever text
            // the column holds.
            return new XFont(Lector["font"].ToString(), tamañoFuente, xEstiloFuente);
        }

        /// <summary>
        /// Draws everything on the current page that depends only on the sale header: background
        /// image, watermark, then one pass over all imprimir_remision rows dispatching on campo,
        /// and finally both address blocks. It is called once for the first page and again for each
        /// new page created during the detail.
        /// </summary>
        private void imprimirHojaVenta(DataTableReader rdDocto)
        {
            //Se imprime la imagen pero en la hoja anterior.
            //Luego privilegiar la marca
            imprimirImagenFondoVenta();
            // Called after the background image so the watermark is drawn over it.
            ImprimirMarca();

            try
            {

                //Consulta campos de configuración del documento.
                using (reader = new DataTableReader(clsConexion.GetData("select * from imprimir_remision")))
                {

                    // With no layout rows the method returns early, so no header fields and no
                    // address are printed.
                    if (!reader.HasRows)
                    {
                        this.msgRespuesta = "Error, no hay registro de diseño.";
                        return;
                    }

                    while (reader.Read())
                    {
                        // Matching is exact and case-sensitive; each value needs its own case, and
                        // an unknown campo only sets msgRespuesta while the loop continues.
                        switch (reader["campo"].ToString())
                        {
                            #region "IMPRIMIR_DOCUMENTO"

                            // MIEMPRESA and the following MI cases print the issuing company's
                            // data from clsGlobales at the row's position, with no label.
                            case "MIEMPRESA":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiEmpresa, "", false, "");

                                break;

                            case "MICONTACTO":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiContacto, "", false, "");

                                break;

                            case "MICORREOE":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiCorreo, "", false, "");

                                break;

                            case "MICALLENUM":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiCalleNum, "", false, "");

                                break;

                            case "MICOLONIA":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiColonia, "", false, "");

                                break;

                            case "MICIUDADEP":

                                // Joins MiCalleNum, MiEstado and MiCodigoPostal with single spaces
                                // into one line.
                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiCalleNum + " " + Globales.clsGlobales.Current.MiEstado + " " + Globales.clsGlobales.Current.MiCodigoPostal, "", false, "");

                                break;

                            case "MIRFC":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiRFC, "", false, "");

                                break;

                            // Both spellings are listed because the switch is case-sensitive.
                            case "MIREFERENCIA":
                            case "MiReferencia":

                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiReferencia, "", false, "");

                                break;

                            case "MITELEFONO":

                                // Printed with the "Tel." label when the row's etiqueta flag is
                                // True.
                                this.Preparar_Impresion(false, Globales.clsGlobales.Current.MiTelefono, "Tel.", false, "");

                                break;

                            case "IDCLIENTE":

                                // The client id is zero-padded to five digits (42 becomes
                                // "00042"); the label passes nombreEtiqueta to clsUtilerias.esNulo
                                // with "ID " + N_Cliente + ":" as the default. Convert.ToInt32
                                // runs before Preparar_Impresion, so a bad id throws into the
                                // outer catch and stops the whole loop.
                                this.Preparar_Impresion(false, String.Format("{0:00000}", Convert.ToInt32(rdDocto["idcliente"])), clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(), "ID " + Globales.clsGlobales.Current.N_Cliente + ":"), false, "");

                                break;

                            case "RFC":

                                // RFC, NIT and the later text cases pass a header column straight
                                // to Preparar_Impresion, which applies the row's position, font
                                // and label flag.
                                this.Preparar_Impresion(false, rdDocto["rfc"].ToString(), "RFC:", false, "");

                                break;

                            case "NIT":

                                this.Preparar_Impresion(false, rdDocto["NIT"].ToString(), "REF:", false, "");

                                break;

                            case "NOMBRE":

                                // The label uses the configurable client noun from clsGlobales
                                // followed by a colon.
                                this.Preparar_Impresion(false, rdDocto["nombre"].ToString(), Globales.clsGlobales.Current.N_Cliente + ":", false, "");
                                break;

                            case "CONTACTO":

                                this.Preparar_Impresion(false, rdDocto["CONTACTO"].ToString(), "CONTACTO:", false, "");

                                break;

                            case "CATALOGOCTE":

                                this.Preparar_Impresion(false, rdDocto["CATALOGOCTE"].ToString(), "CATALOGO:", false, "");

                                break;

                            case "RUTA":

                                this.Preparar_Impresion(false, rdDocto["RUTA"].ToString(), "RUTA:", false, "");

                                break;

                            case "USOCFDI":

                                // Reads the USOCFDI column of the sale header.
                                this.Preparar_Impresion(false, rdDocto["USOCFDI"].ToString(), "Uso CFDI:", false, "");

                                break;

                            case "FORMAENTREGA":

                                this.Preparar_Impresion(false, rdDocto["formaEntrega"].ToString(), "Forma entrega:", false, "");

                                break;

                            case "GIRO":

                                this.Preparar_Impresion(false, rdDocto["GIRO"].ToString(), "GIRO:", false, "");

                                break;

                            //Configuracion de la direccion del Cliente
                            case "CALLE":

                                // The address cases only store settings; drawing waits until every
                                // row has been read. Convert.ToBoolean accepts only True or False
                                // (in any case) and Convert.ToInt32 rejects non-numeric values, so
                                // bad data in these rows stops the loop through the outer catch.
                                this.ImprimirCalle = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XCalle = Convert.ToInt32(reader["x"]);
                                this.YCalle = Convert.ToInt32(reader["y"]);
                                this.FontCalle = reader["font"].ToString();
                                this.SizeCalle = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldCalle = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicCalle = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineCalle = Convert.ToBoolean(reader["underline"].ToString());
                                // The Concatenado column controls whether the next address part
                                // continues on this part's line.
                                this.UnidoCalle = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "COLONIA":

                                // Same pattern as CALLE for the colonia part.
                                this.ImprimirColonia = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XColonia = Convert.ToInt32(reader["x"]);
                                this.YColonia = Convert.ToInt32(reader["y"]);
                                this.FontColonia = reader["font"].ToString();
                                this.SizeColonia = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldColonia = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicColonia = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineColonia = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoColonia = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "CIUDAD":

                                // Same pattern for the ciudad part.
                                this.ImprimirCiudad = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XCiudad = Convert.ToInt32(reader["x"]);
                                this.YCiudad = Convert.ToInt32(reader["y"]);
                                this.FontCiudad = reader["font"].ToString();
                                this.SizeCiudad = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldCiudad = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicCiudad = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineCiudad = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoCiudad = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "ESTADO":

                                // Same pattern for the estado part.
                                this.ImprimirEstado = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XEstado = Convert.ToInt32(reader["x"]);
                                this.YEstado = Convert.ToInt32(reader["y"]);
                                this.FontEstado = reader["font"].ToString();
                                this.SizeEstado = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldEstado = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicEstado = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineEstado = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoEstado = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "PAIS":

                                // Same pattern for the country part, which is drawn together with
                                // the postal code.
                                this.ImprimirPais = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XPais = Convert.ToInt32(reader["x"]);
                                this.YPais = Convert.ToInt32(reader["y"]);
                                this.FontPais = reader["font"].ToString();
                                this.SizePais = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldPais = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicPais = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlinePais = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoPais = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "TELEFONO":

                                this.Preparar_Impresion(false, rdDocto["telefono"].ToString(), "TEL.", false, "");
                                break;

                            case "CLASIFICACION":

                                // The CLASIFICACION field prints the header's PRECIO column with
                                // the label "PRECIO:".
                                this.Preparar_Impresion(false, rdDocto["PRECIO"].ToString(), "PRECIO:", false, "");

                                break;

                            case "FECHAA":

                                // The true argument cuts the value to the row's ancho characters
                                // in Preparar_Impresion.
                                this.Preparar_Impresion(false, rdDocto["FECHAA"].ToString(), "F.ALTA:", true, "");

                                break;

                            case "FECHAPAGADO":

                                // Fallback shown when FECHAPAGADO is missing or not in the
                                // yyyyMMddHHmmss pattern: a date 144 months before today.
                                DateTime FechaP = DateTime.Today.AddMonths(-144);
                                try
                                {
                                    FechaP = DateTime.ParseExact(rdDocto["FECHAPAGADO"].ToString(), "yyyyMMddHHmmss", null);
                                }
                                catch { }

                                // The MMM month abbreviation follows the current culture.
                                this.Preparar_Impresion(false, FechaP.ToString("dd/MMM/yyyy HH:mm:ss"), "F.PAGADO:", true, "");

                                break;

                            case "LEYENDAPAGADO":
                                try
                                {

                                    // "PAGADO" is printed only when totalPendiente is exactly
                                    // zero; a null or non-numeric value throws, is swallowed, and
                                    // nothing is printed.
                                    if (Convert.ToDecimal(rdDocto["TOTALPENDIENTE"]) == 0)
                                    {
                                        this.Preparar_Impresion(false, "PAGADO", "", true, "");
                                    }
                                }
                                catch
                                { }

                                break;

                            case "SERIE":

                                this.Preparar_Impresion(false, rdDocto["serie"].ToString(), "SERIE:", false, "");

                                break;

                            case "METODOPAGO":

                                this.Preparar_Impresion(false, rdDocto["METODOPAGO"].ToString(), "METODO DE PAGO:", false, "");

                                break;

                            case "LUGAREXP":

                                // Without invoice options this field is skipped silently.
                                if (this.opcionesFactura == null)
                                {
                                    break;
                                }
                                else
                                {
                                    // ARRIBA places the label on its own line above the value
                                    // instead of before it.
                                    this.Preparar_Impresion(false, opcionesFactura.LugarExp, "LUGAR DE EXPEDICION:", false, "ARRIBA");
                                }

                                break;

                            case "LEYENDA1":

                                // The four LEYENDA cases print header columns of the same name
                                // with no label.
                                this.Preparar_Impresion(false, rdDocto["LEYENDA1"].ToString(), "", false, "");

                                break;

                            case "LEYENDA2":

                                this.Preparar_Impresion(false, rdDocto["LEYENDA2"].ToString(), "", false, "");

                                break;

                            case "LEYENDA3":

                                this.Preparar_Impresion(false, rdDocto["LEYENDA3"].ToString(), "", false, "");

                                break;

                            case "LEYENDA4":

                                this.Preparar_Impresion(false, rdDocto["LEYENDA4"].ToString(), "", false, "");

                                break;

                            case "CUADRO1":

                                // All eight CUADRO cases draw a rectangle from the current row's
                                // values through DibujarCuadro().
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

                            case "LOGOTIPO":

                                // The logo is drawn only when imprimir is exactly "True"; the
                                // row's fontsize is used as the logo's width and height.
                                if (reader["imprimir"].ToString() == "True")
                                {
                                    ImprimirLogotipo(Convert.ToInt32(reader["X"].ToString()), Convert.ToInt32(reader["Y"].ToString()), Convert.ToInt32(reader["fontsize"].ToString()));
                                }

                                break;

                            case "IDVENTA":

                                // The sale id is zero-padded to six digits, e.g. 57 becomes
                                // "000057".
                                this.Preparar_Impresion(false, String.Format("{0:000000}", Convert.ToInt32(rdDocto["id"])), "ID:", false, "");
                                break;

                            case "STATUS":
                                // The baja column decides the status text; any value other than
                                // "True" prints OK.
                                if (rdDocto["baja"].ToString() == "True")
                                {
                                    this.Preparar_Impresion(false, "CANCELADA", "ESTATUS:", false, "");
                                }
                                else
                                {
                                    this.Preparar_Impresion(false, "OK", "ESTATUS:", false, "");
                                }

                                break;

                            //Codigo de Barras
                            case "ID_CB":

                                // Draws a barcode of the sale id using the current layout row's
                                // coordinates.
                                ImprimirIDBarras(rdDocto["id"].ToString());

                                break;

                            case "REFERENCIA":

                                this.Preparar_Impresion(false, rdDocto["REFERENCIA"].ToString(), "", false, "");
                                break;

                            case "FECHAEJECUCION":

                                this.Preparar_Impresion(false, rdDocto["fEjecucion"].ToString(), "F. EJECUCION", false, "");

                                break;

                            case "FECHAR":
                                // The label comes from nombreEtiqueta through clsUtilerias.esNulo
                                // with "F. REFERENCIA" as the default; the true argument cuts the
                                // date to ancho characters.
                                this.Preparar_Impresion(false, rdDocto["FECHAR"].ToString(), clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(), "F. REFERENCIA"), true, "");

                                break;

                            case "FECHAV":

                                this.Preparar_Impresion(false, rdDocto["FECHAV"].ToString(), "", true, "");

                                break;

                            case "FECHAD":

                                this.Preparar_Impresion(false, rdDocto["FECHAD"].ToString(), "", true, "");

                                break;

                            case "ORDENCOMPRA":

                                this.Preparar_Impresion(false, rdDocto["ORDENCOMPRA"].ToString(), "", false, "");

                                break;

                            case "FORMAPAGO":

                                this.Preparar_Impresion(false, rdDocto["FORMAPAGO"].ToString(), "FORMA PAGO:", false, "");

                                break;

                            case "MONEDA":

                                this.Preparar_Impresion(false, rdDocto["MONEDA"].ToString(), "MONEDA:", false, "");

                                break;

                            case "TC":

                                this.Preparar_Impresion(false, rdDocto["TC"].ToString(), "TIPO DE CAMBIO", false, "");

                                break;

                            case "DESCPP":

                                // The stored value is printed as is with a percent sign appended,
                                // with no scaling.
                                this.Preparar_Impresion(false, rdDocto["DESCPP"].ToString() + "%", "DESCTO. PRONTO PAGO", false, "");

                                break;

                            case "DESCCREDITO":

                                this.Preparar_Impresion(false, rdDocto["DESCCREDITO"].ToString() + "%", "DESCTO. CREDITO", false, "");

                                break;

                            case "CONDICIONES":

                                this.Preparar_Impresion(false, rdDocto["Condiciones"].ToString(), "Condiciones", false, "");

                                break;

                            case "ATENDIDOX":

                                // Prints the user id padded to three digits followed by the name
                                // from clsUsuario; this case has no try, so a non-numeric
                                // atendido_x stops the layout loop through the outer catch.
                                Usuario.clsUsuario usuario = new Usuario.clsUsuario();
                                this.Preparar_Impresion(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["atendido_x"].ToString())) + " " + usuario.obtenerNombreUsuario(rdDocto["atendido_x"].ToString()), "", false, "");

                                break;

                            case "USUARIORESPONSABLE":
                                // Wrapped in its own try, so a bad uEjecucion skips only this
                                // field.
                                try
                                {
                                    Usuario.clsUsuario usuario2 = new Usuario.clsUsuario();
                                    this.Preparar_Impresion(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["uEjecucion"].ToString())) + " " + usuario2.obtenerNombreUsuario(rdDocto["uEjecucion"].ToString()), "", false, "");
                                }
                                catch
                                {

                                }
                                break;

                            case "CANT_TOTAL":

                                // Counts are recomputed from dtDetalle each time this field is
                                // reached.
                                contarCantidadRegistros();
                                sumaArts = "Total de " + Globales.clsGlobales.Current.N_Venta + ": " + totalCantidadArticulos.ToString() + " " + clsGlobales.Current.N_Articulo+"(S) EN " + totalTipoArticulos.ToString() + " TIPO(S)";
                                this.Preparar_Impresion(false, sumaArts, "", false, "");

                                break;

                            case "IDEMPLEADOA":

                                try
                                {
                                    // A null or non-numeric idempleadoa is swallowed and the field
                                    // is left blank.
                                    this.Preparar_Impresion(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["idempleadoa"])), "", false, "");
                                }
                                catch
                                {
                                }
                                break;

                            case "INTERES_M":

                                // The stored rate is multiplied by 100 for display, e.g. 0.25
                                // prints "25%".
                                this.Preparar_Impresion(false, ((Convert.ToSingle(rdDocto["INTERES_M"])) * 100).ToString() + "%", "", false, "");

                                break;

                            case "FECHAR2":

                                this.Preparar_Impresion(false, rdDocto["fechar"].ToString(), "", true, "");

                                break;

                            case "FECHAV2":

                                this.Preparar_Impresion(false, rdDocto["fechav"].ToString(), "", true, "");

                                break;

                            case "TOTALETRA2":

                                // Same amount in words as TOTALETRA, built from
                                // clsNumalet.ToCardinal with the total and currency, upper-cased
                                // after an opening parenthesis.
                                this.Preparar_Impresion(false, "(" + clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper(), "", false, "");

                                break;

                            case "NOMBRE2":

                                this.Preparar_Impresion(false, rdDocto["NOMBRE"].ToString(), "", false, "");

                                break;

                            // REIMPRESION DIRECCION DEL CLIENTE
                            case "CALLE2":

                                // The CALLE2 to PAIS2 cases store the second address block exactly
                                // as the first block's cases do, with the same conversion rules.
                                this.ImprimirCalle2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XCalle2 = Convert.ToInt32(reader["x"]);
                                this.YCalle2 = Convert.ToInt32(reader["y"]);
                                this.FontCalle2 = reader["font"].ToString();
                                this.SizeCalle2 = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldCalle2 = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicCalle2 = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineCalle2 = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoCalle2 = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "COLONIA2":

                                this.ImprimirColonia2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XColonia2 = Convert.ToInt32(reader["x"]);
                                this.YColonia2 = Convert.ToInt32(reader["y"]);
                                this.FontColonia2 = reader["font"].ToString();
                                this.SizeColonia2 = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldColonia2 = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicColonia2 = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineColonia2 = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoColonia2 = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "CIUDAD2":

                                this.ImprimirCiudad2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XCiudad2 = Convert.ToInt32(reader["x"]);
                                this.YCiudad2 = Convert.ToInt32(reader["y"]);
                                this.FontCiudad2 = reader["font"].ToString();
                                this.SizeCiudad2 = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldCiudad2 = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicCiudad2 = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineCiudad2 = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoCiudad2 = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "ESTADO2":

                                this.ImprimirEstado2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XEstado2 = Convert.ToInt32(reader["x"]);
                                this.YEstado2 = Convert.ToInt32(reader["y"]);
                                this.FontEstado2 = reader["font"].ToString();
                                this.SizeEstado2 = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldEstado2 = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicEstado2 = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlineEstado2 = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoEstado2 = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "PAIS2":
                                this.ImprimirPais2 = Convert.ToBoolean(reader["imprimir"].ToString());
                                this.XPais2 = Convert.ToInt32(reader["x"]);
                                this.YPais2 = Convert.ToInt32(reader["y"]);
                                this.FontPais2 = reader["font"].ToString();
                                this.SizePais2 = Convert.ToInt32(reader["fontsize"].ToString());
                                this.BoldPais2 = Convert.ToBoolean(reader["bold"].ToString());
                                this.ItalicPais2 = Convert.ToBoolean(reader["italic"].ToString());
                                this.UnderlinePais2 = Convert.ToBoolean(reader["underline"].ToString());
                                this.UnidoPais2 = Convert.ToBoolean(reader["Concatenado"].ToString());

                                break;

                            case "NOTAS":

                                // Notes and delivery address are printed without limits unless the
                                // row's layout data constrains them.
                                this.Preparar_Impresion(false, rdDocto["notas"].ToString(), "", false, "");
                                break;

                            case "DIRENVIO":

                                this.Preparar_Impresion(false, rdDocto["dirEnvio"].ToString(), "", false, "");
                                break;

                            case "ETIKETA":
                            
                                // Prints the row's own nombreEtiqueta as text, defaulting to
                                // N_Venta through clsUtilerias.esNulo.
                                this.Preparar_Impresion(false, clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(), Globales.clsGlobales.Current.N_Venta), "", false, "");
                            
                                break;

                            // These fields are recognised so they do not reach the default
                            // message; nothing is drawn for them on a sale.
                            case "MINIT":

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

                            case "APROBACION":
                                break;

                            case "FAPROBACION":
                                break;

                            case "CERTIFICADOSAT":
                                break;

                            case "SELLOCFDI":
                                break;

                            case "CADENAORIGINAL":
                                break;

                            case "SELLOSAT":
                                break;

                            case "SELLOCANCELACIONSAT":

                                break;

                            case "FCANCELACIONSAT":

                                break;

                            case "UUID":

                                break;

                            case "CERTIFICADOCSD":

                                break;

                            case "FCERTIFICADOSAT":

                                break;

                            case "CADENASAT":

                                break;

                            case "CBB":
                                break;

                            //Marca
                            case "MARCA":
                                //La marca se imprime al inicio de la hoja, antes de recorrer los campos.
                                break;
                            // The background image is also drawn at the start of the method, so
                            // this row needs no action here.
                            case "IMAGENFONDO":
                                break;

                            //Campos del detalle
                            case "CANTIDAD":
                                // Detail fields: their rows are read by imprimirDetalleDocumento
                                // and Imprimir_Encabezado_Detalle through Consultar_Campo, not in
                                // this loop.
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

                            //Campos de Totales
                            case "CLAVEPROD":
                                // CLAVEPROD, PRECIO_NETO, IMPRIMIRCOMPONENTES and NOTASDETALLE are
                                // per-line fields drawn during the detail loop.
                                break;
                            case "PRECIO_NETO":
                                break;
                            case "IMPRIMIRCOMPONENTES":
                                break;
                            case "NOTASDETALLE":
                                break;
                            case "SUM_VTAS":

                                break;

                            // From TOTALETRA on, the fields are drawn by imprimirTotales through
                            // Consultar_Campo.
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

                            case "TOTALPAGADO":

                                break;

                            case "TOTALPENDIENTE":

                                break;

                            case "TOTAL2":

                                break;

                            // Unknown fields overwrite msgRespuesta with their name, so only the
                            // last unknown one is reported.
                            default: this.msgRespuesta = "VTA, No se encuentra: " + reader["campo"].ToString();
                                break;
                                #endregion

                        }

                    }


                    //Coordenadas de dirección del cliente
                    Imprimir_Direccion(rdDocto);
                    // Both address blocks are drawn only after the loop, once every address row
                    // has set its flags; an exception in the loop skips them.
                    Imprimir_Direccion2(rdDocto);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the pass, leaving later fields and both addresses undrawn on
                // this page.
                this.msgRespuesta = "Error al consultar datos de la " + clsGlobales.Current.N_Venta +".\r\n"+ e.Message;
            }



        }

        /// <summary>
        /// Prints each totals field whose layout row is enabled: Consultar_Campo loads rdCampo,
        /// then the amount is drawn right-aligned at the row's x and y. It reads TBruto, totalIVA
        /// and the subtotals filled earlier, so it must run after imprimirDetalleDocumento.
        /// </summary>
        private void imprimirTotales(DataTableReader rdDocto)
        {
            // Amount in words for the header's total and currency from clsNumalet, upper-cased and
            // wrapped in parentheses.
            totalenLetra = "(" + clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper() + ")";

            if (this.Consultar_Campo("TOTALETRA", false, false, this.totalenLetra, "TOTAL CON LETRA", "IZQ"))
            {
                // Drawn left-aligned at the layout position with the label above it; the label
                // defaults to "TOTAL CON LETRA".
                this.prepararImpresionRdCampo(false, totalenLetra, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TOTAL CON LETRA"), false, "ARRIBA");
            }

            // The string passed to Consultar_Campo only sizes xRectPosicion; ImprimirMontoRdCampo
            // measures the amount again, so the two strings do not need to match.
            if (this.Consultar_Campo("TOTAL_BRUTO", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto), "TTL BRUTO:", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto), clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL BRUTO:"));
            }

            // A null totalDescuento is passed through clsUtilerias.esNulo with "0" as the default
            // before conversion.
            if (this.Consultar_Campo("DESCUENTO", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "DESCTO:", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCTO:"));
            }

            // Gross total minus discount, e.g. TBruto 100 and discount 10 print 90.
            if (this.Consultar_Campo("SUBTOTAL", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "SUBTOTAL:", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "SUBTOTAL:");
            }


            // Taxed subtotal plus the header's tax total, e.g. SubTotal_CIVA 90 and totalIVA 14.40
            // print 104.40.
            if (this.Consultar_Campo("SUBTOTAL_CIVA_NETO", false, false, this.totalenLetra, "SBTTL" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (SubTotal_CIVA + totalIVA)), "SBTTL" + clsGlobales.Current.N_IVA1 + ":");
            }

            // Values accumulated line by line in imprimirDetalleDocumento, split by whether each
            // line's iva rate is above zero.
            if (this.Consultar_Campo("SUBTOTAL_CIVA", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SBTTL C" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SUBTTL C" + clsGlobales.Current.N_IVA1 + ":");
            }

            if (this.Consultar_Campo("SUBTOTAL_SIVA", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
            }

            // A second position for the same untaxed subtotal.
            if (this.Consultar_Campo("SUBTOTAL_SIVA2", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
            }

            // The raw header value is formatted with the currency mask; the label may be
            // overridden by nombreEtiqueta.
            if (this.Consultar_Campo("IVA_TOTAL", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), clsGlobales.Current.N_IVA1 + ":"));
            }

            // ISR is guarded, so a missing or non-numeric totalISR only skips this field.
            try
            {
                if (this.Consultar_Campo("ISR_RET", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:", "IZQ"))
                {
                    this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:");
                }


            }
            catch { }

            // Unlike the ISR and retained fields, this read has no try, so a missing
            // totalIVAACREDITABLE2 column throws out of imprimirTotales and crearDocumentoPDF
            // stops before paging and saving.
            if (this.Consultar_Campo("IVA2_TOTAL", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), clsGlobales.Current.N_IVA2 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), clsGlobales.Current.N_IVA2 + ":");
            }

            try
            {
                // Guarded like ISR; the printed label is "RETENIDO:" whatever is passed for
                // sizing.
                if (this.Consultar_Campo("IVA_RETENIDO", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), clsGlobales.Current.N_IVA1 + " RET:", "IZQ"))
                {
                    this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:");
                }
            }
            catch
            { }

            // Gross minus discount plus the header tax total, e.g. 100 - 10 + 14.40 = 104.40.
            if (this.Consultar_Campo("TOTALSINIVARET", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")) + totalIVA), "TTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", TBruto - Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")) + totalIVA), "TTL S" + clsGlobales.Current.N_IVA1 + ":");
            }

            if (this.Consultar_Campo("TOTAL1", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]) , "TOTAL:", "IZQ"))
            {
                // granTotal is set only when TOTAL1 is enabled.
                granTotal = (String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]));
                this.ImprimirMontoRdCampo(granTotal, "TOTAL:");
            }

            try
            {
                // Enablement is tested with the total while totalPagado is what gets printed;
                // ImprimirMontoRdCampo re-measures, so the printed position is based on
                // totalPagado.
                if (this.Consultar_Campo("TOTALPAGADO", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TTL PAGADO:", "IZQ"))
                {
                    granTotal = (String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPagado"]));
                    this.ImprimirMontoRdCampo(granTotal, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL PAGADO:"));
                }

                // totalPendiente is the column computed in ConsultarDocumento as total -
                // totalPagado.
                if (this.Consultar_Campo("TOTALPENDIENTE", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]), "TTL PENDIENTE:", "IZQ"))
                {
                    granTotal = (String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]));
                    this.ImprimirMontoRdCampo(granTotal, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL PENDIENTE:"));
                }

            }
            catch
            {
            }

            // A second position for the grand total; granTotal is not changed here.
            if (this.Consultar_Campo("TOTAL2", false, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            {
                this.ImprimirMontoRdCampo(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}" ,rdDocto["total"]), "TOTAL:");
            }

        }

        /// <summary>
        /// Draws the detail table: column headings, then one row per dtDetalle line at LaCurrentY,
        /// computing line amounts and accumulating the taxed and untaxed subtotals on the way. Each
        /// column is drawn only if its layout row is enabled, and a new page with the header fields
        /// is started when LaCurrentY passes the limit.
        /// </summary>
        private void imprimirDetalleDocumento()
        {
            Decimal _cantidad;
            Decimal IMPORTE;
            Decimal IMPORTE1;
            Decimal IVA1;
            Decimal IVA2;

            try
            {
                // Reset so the subtotals reflect only this run.
                this.SubTotal_CIVA = 0;
                this.Subtotal_SIVA = 0;
                // Each header field sets LaCurrentY to its own y, so after the headings LaCurrentY
                // is the y of the last enabled heading; 20 is added when any heading was printed.
                if (this.Imprimir_Encabezado_Detalle())
                {
                    this.LaCurrentY += 20;
                }

                // Re-reads CANTIDAD so LaCurrentY becomes that column's y; with the 20 added next,
                // the first row starts 20 points below it, e.g. y 200 gives 220.
                Consultar_Campo("CANTIDAD", false, false, "", "", "");
                this.LaCurrentY += 20;

                // Reads rdCampo left by the CANTIDAD query, so a CANTIDAD row must exist; without
                // one this throws and no rows are printed.
                this.limiteCrecimiento = Convert.ToDouble(rdCampo["ancho"]);

                int registrosImpresos = 0;

                foreach (DataRow rdDetalle in dtDetalle.Rows)
                {
                    // Quantity used for amounts is cantidad minus cantdesc, e.g. 5 - 1 = 4, while
                    // the CANTIDAD column prints cantidad itself.
                    _cantidad = Convert.ToDecimal(rdDetalle["cantidad"]) - Convert.ToDecimal(rdDetalle["cantdesc"]);
                    //=====
                    if (clsUtilerias.esNumerico(rdDetalle["totalBruto"]))
                    {
                        Convert.ToDecimal(rdDetalle["totalBruto"].ToString());
                    }
                    else
                    {
                        _ = Convert.ToDecimal(rdDetalle["cantidad"]) * Convert.ToDecimal(rdDetalle["precio"]);
                    }
                    // Line amount after discount, e.g. 4 × 25 × (1 - 0.10) = 90.
                    IMPORTE = _cantidad * Convert.ToDecimal(rdDetalle["precio"]) * (1 - Convert.ToDecimal(rdDetalle["DESC1"]));
                    // Unit price after the discount and both taxes, e.g. 25 × 0.90 × 1 × 1.16 =
                    // 26.10 with IVA2 0 and IVA 0.16.
                    decimal precioNeto = Convert.ToDecimal(rdDetalle["PRECIO"]) * (1 - Convert.ToDecimal(rdDetalle["DESC1"])) * (1 + Convert.ToDecimal(rdDetalle["IVA2"])) * (1 + Convert.ToDecimal(rdDetalle["IVA"]));
                    // Line amount including both taxes, e.g. 90 × 1 × 1.16 = 104.40.
                    IMPORTE1 = IMPORTE * (1 + Convert.ToDecimal(rdDetalle["iva2"])) * (1 + Convert.ToDecimal(rdDetalle["iva"]));
                    // IVA2 is computed on the discounted amount only.
                    IVA2 = IMPORTE * Convert.ToDecimal(rdDetalle["IVA2"]);
                    // The first tax is applied on the amount plus IVA2, e.g. IVA2 rate 0.08 gives
                    // 7.20 and IVA1 = 97.20 × 0.16 = 15.552.
                    IVA1 = (IMPORTE + IVA2) * Convert.ToDecimal(rdDetalle["IVA"]);
                    // A line counts as taxed only when its iva rate is strictly positive; zero or
                    // negative rates go to the untaxed subtotal.
                    if (Convert.ToDecimal(rdDetalle["iva"]) > 0)
                    {
                        SubTotal_CIVA += IMPORTE;
                    }
                    else
                    {
                        Subtotal_SIVA += IMPORTE;
                    }
                    // With CurrentY true the value is drawn at LaCurrentY, and with IZQ its right
                    // edge sits at the column's x.
                    if (Consultar_Campo("CANTIDAD", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", rdDetalle["cantidad"]), "", "IZQ"))
                    {
                        _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", rdDetalle["cantidad"]), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }
                    // No IZQ here, so the code starts at the column's x.
                    if (Consultar_Campo("CODIGO", true, false, rdDetalle["cODIGOART"].ToString(), "", ""))
                    {
                        _tf.DrawString(rdDetalle["cODIGOART"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }
                    // Reset per row; when DESCRIPCION is not printed the row does not advance
                    // LaCurrentY by itself.
                    ElAltoDescripcion = 0;
                    if (Consultar_Campo("DESCRIPCION", true, false, rdDetalle["DESCRIPCION"].ToString(), "", ""))
                    {
                        // numLetrasDescripcion now holds DESCRIPCION's own ancho, set by the
                        // Consultar_Campo call just before; e.g. with ancho 30, a 45-character
                        // description keeps its first 30 characters.
                        if (rdDetalle["DESCRIPCION"].ToString().Length < numLetrasDescripcion)
                        {

                            _tf.DrawString(rdDetalle["DESCRIPCION"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                            // Height of a single measured line; this is what moves LaCurrentY down
                            // after the row.
                            ElAltoDescripcion = _graph[paginaActual - 1].MeasureString(rdDetalle["DESCRIPCION"].ToString(), xFontLetra).Height;
                        }
                        else
                        {

                            _tf.DrawString(rdDetalle["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                            ElAltoDescripcion = _graph[paginaActual - 1].MeasureString(rdDetalle["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra).Height;
                        }
                    }
                    if (this.Consultar_Campo("PRECIO", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDetalle["PRECIO"]), "", "IZQ"))
                    {
                        _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDetalle["PRECIO"]), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);

                    }
                    // When IMPORTESINIVA is enabled, amounts of lines with no IVA go to that
                    // column and taxed lines go to IMPORTE if enabled; when it is disabled, every
                    // line uses IMPORTE.
                    if (this.Consultar_Campo("IMPORTESINIVA", true, false, clsUtilerias.fMoneda(IMPORTE), "", "IZQ"))
                    {
                        if (Convert.ToDecimal(rdDetalle["IVA"]) == 0)
                        {
                            _tf.DrawString(clsUtilerias.fMoneda(IMPORTE), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else if (this.Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(IMPORTE), "", "IZQ"))
                        {
                            _tf.DrawString(clsUtilerias.fMoneda(IMPORTE), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }
                    else if (this.Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(IMPORTE), "", "IZQ"))
                    {
                        _tf.DrawString(clsUtilerias.fMoneda(IMPORTE), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    // The discount rate is shown as a percentage with one or two decimals, e.g.
                    // 0.1 prints "10.0%" and 0.125 prints "12.5%".
                    if (this.Consultar_Campo("DESC1", true, false, ((Convert.ToDecimal(rdDetalle["DESC1"]) * 100).ToString("#0.0#") + "%"), "", "IZQ"))
                    {
                        _tf.DrawString(((Convert.ToDecimal(rdDetalle["DESC1"]) * 100).ToString("#0.0#") + "%"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (this.Consultar_Campo("IVA", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", IVA1), "", "IZQ"))
                    {
                        // With concatenado set the column shows the rate instead of the amount;
                        // Consultar_Campo is called again so the rectangle is sized for the
                        // percentage text.
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA", true, false, ((Convert.ToDecimal(rdDetalle["iva"]) * 100).ToString("#0.0#") + "%"), "", "IZQ");
                            _tf.DrawString(((Convert.ToDecimal(rdDetalle["iva"]) * 100).ToString("#0.0#") + "%"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", IVA1), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }

                    }
                    
                    // Same choice between amount and rate for the second tax, driven by the IVA2
                    // row's concatenado flag.
                    if (Consultar_Campo("IVA2", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", IVA2), "", "IZQ"))
                    {

                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA2", true, false, ((Convert.ToDecimal(rdDetalle["iva2"]) * 100).ToString("#0.0#") + "%"), "", "IZQ");
                            _tf.DrawString(((Convert.ToDecimal(rdDetalle["iva2"]) * 100).ToString("#0.0#") + "%"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", IVA2), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }

                    }

                    // Same split as IMPORTESINIVA and IMPORTE, applied to the amount with taxes:
                    // untaxed lines go to DIVIDIRIMPORTE, others to IMP_TOTAL.
                    if (this.Consultar_Campo("DIVIDIRIMPORTE", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", IMPORTE1), "", "IZQ"))
                    {
                        if (Convert.ToDecimal(rdDetalle["IVA"]) == 0)
                        {
                            _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", IMPORTE1), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else if (this.Consultar_Campo("IMP_TOTAL", true, false, clsUtilerias.fTotales(IMPORTE1), "", "IZQ"))
                        {
                            _tf.DrawString(clsUtilerias.fTotales(IMPORTE1), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }
                    else if (this.Consultar_Campo("IMP_TOTAL", true, false, clsUtilerias.fTotales(IMPORTE1), "", "IZQ"))
                    {

                        _tf.DrawString(clsUtilerias.fTotales(IMPORTE1), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }                    

                    // Serial and reference of the line, drawn left-aligned at their column x.
                    if (this.Consultar_Campo("SERIE_DETALLE", true, false, rdDetalle["SERIE"].ToString(), "", ""))
                    {
                        _tf.DrawString(rdDetalle["SERIE"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    if (this.Consultar_Campo("REFERENCIA_DETALLE", true, false, rdDetalle["REFERENCIA"].ToString(), "", ""))
                    {
                        _tf.DrawString(rdDetalle["REFERENCIA"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }


                    if (this.Consultar_Campo("UNIDADES", true, false, rdDetalle["claveUNIDAD"].ToString() + " " + rdDetalle["UNIDAD"].ToString(), "", ""))
                    {
                        // The cut uses UNIDADES's own ancho, since the preceding Consultar_Campo
                        // reset numLetrasDescripcion.
                        if ((rdDetalle["claveUNIDAD"].ToString() + " " + rdDetalle["UNIDAD"].ToString()).Length < numLetrasDescripcion)
                        {
                            _tf.DrawString(rdDetalle["claveUNIDAD"].ToString() + " " + rdDetalle["UNIDAD"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString((rdDetalle["claveUNIDAD"].ToString() + " " + rdDetalle["UNIDAD"].ToString()).Substring(0, numLetrasDescripcion), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                        }
                    }

                    //CLAVEPROD

                    if (this.Consultar_Campo("CLAVEPROD", true, false, clsUtilerias.esNulo(rdDetalle["clavePROD"].ToString(), "01010101"), "", ""))
                    {
                        // An empty clavePROD is replaced by a fixed default code through
                        // clsUtilerias.esNulo.
                        _tf.DrawString(clsUtilerias.esNulo(rdDetalle["clavePROD"].ToString(), "01010101"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }


                    // Prints the unit price after discount and taxes computed above.
                    if (this.Consultar_Campo("PRECIO_NETO", true, false, clsUtilerias.fMoneda(precioNeto), "", "IZQ"))
                    {

                        _tf.DrawString(clsUtilerias.fMoneda(precioNeto), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    }

                    // Multiline mode draws the notes inside Consultar_Campo, starting at
                    // LaCurrentY + ElAltoDescripcion, and adds their height to LaCurrentY; e.g. a
                    // row at 220 with description height 10 and notes height 24 draws notes at 230
                    // and ends at 254 after the next step.
                    Consultar_Campo("NOTASDETALLE", true, true, rdDetalle["NOTAS"].ToString(), "", "");

                    //Dependiendo de la cantidad de letras de Descripcion, salta la siguiente línea
                    this.LaCurrentY += ElAltoDescripcion;
                    // Counted so no page is added after the last row.
                    registrosImpresos++;

                    try
                    {
                        // Component lines go under the row and advance LaCurrentY; any failure
                        // there is ignored so the next row still prints.
                        imprimirComponentes(rdDetalle["idCompuesto"].ToString());
                    }
                    catch
                    {
                    }

                    //Creación de nueva pagina
                    if (registrosImpresos < dtDetalle.Rows.Count && (limiteCrecimiento != 0) && (LaCurrentY >= limiteCrecimiento))
                    {
                        // A page is added only when rows remain, paging is on and LaCurrentY
                        // reached the limit; e.g. limit 700 and LaCurrentY 705 after row 12 of 20
                        // starts page 2.
                        msgRespuesta = "Creando nueva pagina...";
                        // Resets LaCurrentY to the CANTIDAD y and adds 20, so rows on the new page
                        // start where the first page's rows did.
                        Consultar_Campo("CANTIDAD", false, false, "", "", "");                      
                        this.LaCurrentY += 20;
                        agregarPagina();
                        // Redraws the header fields and addresses on the new page; the column
                        // headings are not repeated.
                        imprimirHojaVenta(rdDocumento);
                    }
                }
                
            }
            catch (Exception err)
            {
                // An exception stops the remaining rows, and the totals are still drawn afterwards
                // by crearDocumentoPDF.
                this.msgRespuesta = err.Message + "\r\n Al imprimir detalle de documento.";
            }
        }
        /// <summary>
        /// Draws the heading of each enabled detail column at its layout position and returns true
        /// if at least one was drawn. Each call leaves LaCurrentY at that column's y, which
        /// imprimirDetalleDocumento then moves.
        /// </summary>
        private bool Imprimir_Encabezado_Detalle()
        {
            bool _bandera = false;

            if (Consultar_Campo("CANTIDAD", false, false, "CANT:", "", "IZQ"))
            {
                // The rectangle is sized for "CANT:" while the drawn text may be nombreEtiqueta,
                // so with IZQ the right edge is placed according to the default text's width.
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "CANT:"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("CODIGO", false, false, "CODIGO:", "", ""))
            {
                _tf.DrawString("CODIGO:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            // Queried twice: the first call loads rdCampo so nombreEtiqueta can be read, and the
            // second sizes the rectangle for the label actually drawn.
            if (Consultar_Campo("DESCRIPCION", false, false, "DESCRIPCION", "", "") && Consultar_Campo("DESCRIPCION", false, false, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCRIPCION"), "", ""))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCRIPCION:"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("PRECIO", false, false, "PRECIO:", "", "IZQ"))
            {
                // Label from nombreEtiqueta with "PRECIO:" as the default, though the rectangle
                // was measured with "PRECIO:".
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "PRECIO:"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }
            if (Consultar_Campo("IMPORTE", false, false, "IMPORTE", "", "IZQ"))
            {
                _tf.DrawString("IMPORTE:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            // IMPORTESINIVA and DIVIDIRIMPORTE share the heading "IMP. 0%:" since both columns
            // hold amounts of lines without IVA.
            if (this.Consultar_Campo("IMPORTESINIVA", false, false, "IMP. 0%", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("DESC1", false, false, "DESCTO:", "", "IZQ"))
            {
                _tf.DrawString("DESCTO:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            //La etiqueta IVA se toma de imprimir_remision; si no tiene, se toma de globales.

            if (Consultar_Campo("IVA", false, false, clsGlobales.Current.N_IVA1 + ":", "", "IZQ") && Consultar_Campo("IVA", false, false, clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), clsGlobales.Current.N_IVA1 + ":"), "", "IZQ"))
            {
                // Same two-step query as DESCRIPCION so the heading comes from the layout row or
                // from the global tax name.
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), clsGlobales.Current.N_IVA1 + ":"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("IVA2", false, false, clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
            {
                _tf.DrawString(clsGlobales.Current.N_IVA2 + ":", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (this.Consultar_Campo("DIVIDIRIMPORTE", false, false, "IMP. 0%:" , "", "IZQ"))
            {

                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("IMP_TOTAL", false, false, "IMP.TTL", "", "IZQ"))
            {
                _tf.DrawString("IMP.TTL:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            // Only a heading is drawn for UBICACIONES in this class.
            if (Consultar_Campo("UBICACIONES", false, false, "UBICACION:", "", ""))
            {
                _tf.DrawString("UBICACION:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("SERIE_DETALLE", false, false, "SERIE:", "", ""))
            {
                _tf.DrawString("SERIE:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("REFERENCIA_DETALLE", false, false, "REFERENCIA:", "", ""))
            {
                _tf.DrawString("REFERENCIA:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("UNIDADES", false, false, "UNIDAD:", "", ""))
            {
                _tf.DrawString(clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "UNIDAD:"), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("CLAVEPROD", false, false, "CLAVE:", "", ""))
            {
                _tf.DrawString("CLAVE:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            if (Consultar_Campo("PRECIO_NETO", false, false, "P.NETO", "", "IZQ"))
            {
                _tf.DrawString("P.NETO:", xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                _bandera = true;
            }

            // imprimirDetalleDocumento uses this to decide whether to add 20 points after the
            // headings.
            return _bandera;
        }

        private bool Consultar_Campo(String campo, bool CurrentY, bool MultiLinea, String Cadena, String Etiqueta, string Alineacion)
        {
            // Overload without the final flag, which the core method receives as false.
            return Consultar_Campo(campo, CurrentY, MultiLinea, Cadena, Etiqueta, Alineacion, false);
        }

        //Consultar campo de Configuracion de medidas del documento hoja
        private bool Consultar_Campo(String campo, bool CurrentY, bool MultiLinea, String Cadena, String Etiqueta, string Alineacion, bool imprimirRaya)
        {
            // Looks up the layout row for campo and, if it exists and imprimir is "True", loads it
            // into rdCampo, sets xFontLetra and numLetrasDescripcion, and either draws multiline
            // text or prepares xRectPosicion; it returns false when the row is missing or
            // disabled. Each call runs a new query, so every column of every detail row reads the
            // database again.
            String consulta;
            double renglon;
            double columna;

            consulta = "select * from imprimir_remision";
            // LIKE with the field name and single quotes doubled; % or _ inside campo act as
            // wildcards.
            rdCampo = new DataTableReader(clsConexion.GetData(consulta + " where campo like '" + campo.Replace("'", "''") + "'"));

            while (rdCampo.Read())
            {

                // A disabled row ends the loop, but rdCampo stays on that row, so callers that
                // read rdCampo after a false result see the disabled row.
                if (rdCampo["imprimir"].ToString() != "True")
                {
                    break;
                }

                this.xFontLetra = _Font(rdCampo);

                // ancho is read as a character count here, with 50 for zero or negative values.
                this.numLetrasDescripcion = Convert.ToInt32(rdCampo["ancho"]);
                if (this.numLetrasDescripcion <= 0)
                {
                    this.numLetrasDescripcion = 50;
                }
                if (MultiLinea)
                {
                    // Multiline text is drawn at the layout x, starting below the current row's
                    // description, and LaCurrentY grows by the drawn height.
                    double Height = this.imprimirMultilineaExt(Convert.ToDouble(rdCampo["x"]), LaCurrentY + ElAltoDescripcion, this.xFontLetra, Cadena, this.numLetrasDescripcion);
                    this.LaCurrentY = this.LaCurrentY + Height;
                    return true;
                }
                else
                {
                    double altura = _graph[paginaActual - 1].MeasureString(Cadena, this.xFontLetra).Height;
                    double ancho = _graph[paginaActual - 1].MeasureString(Cadena, this.xFontLetra).Width;
                    // IZQ treats x as the right edge: x 500 with text 40 points wide gives a left
                    // edge of 460.
                    if (Alineacion == "IZQ")
                    {
                        columna = Convert.ToDouble(rdCampo["x"]) - ancho;
                    }
                    else
                    {
                        columna = Convert.ToDouble(rdCampo["x"]);
                    }
                    // CurrentY true uses the running row position; false uses the layout y and
                    // also moves LaCurrentY to it, which is how headings and page resets set the
                    // start of the rows.
                    if (CurrentY)
                    {
                        renglon = LaCurrentY;
                    }
                    else
                    {
                        renglon = Convert.ToDouble(rdCampo["y"]);
                        LaCurrentY = renglon;
                    }
                    // Alignment is left on the shared formatter until another method changes it.
                    this._tf.Alignment = XParagraphAlignment.Left;
                    this.xRectPosicion = new XRect(columna, renglon, ancho, altura);

                    return true;
                }

            }


            return false;
        }

        /// <summary>
        /// Draws a barcode for the sale id using the current layout row from reader, so it only
        /// works during the imprimirHojaVenta loop. The image is ancho wide (90 when ancho is 0)
        /// and fontsize tall at x and y.
        /// </summary>
        private bool ImprimirIDBarras(String elID)
        {
            if (reader["imprimir"].ToString() != "True")
            {
                return false;
            }

            clsCodigoBarras _barcode = new clsCodigoBarras();
            // The id is zero-padded to six digits; this conversion is outside the try, so a
            // non-numeric id throws into imprimirHojaVenta's catch.
            System.Drawing.Image objImagenBarras = _barcode.crearIDBarras(String.Format("{0:000000}", Convert.ToInt32(elID)));

            try
            {
                int _X = Convert.ToInt32(reader["x"].ToString());
                int _Y = Convert.ToInt32(reader["Y"].ToString());
                int _fontsize = Convert.ToInt32(reader["fontsize"].ToString());
                int _Ancho = Convert.ToInt32(reader["ancho"].ToString());

                if (_Ancho == 0)
                    _Ancho = 90; // Valor por defecto

                PdfSharp.Drawing.XImage imagenCodigoBarras = PdfSharp.Drawing.XImage.FromGdiPlusImage(objImagenBarras);
                // Drawn on the current page in points, stretched to the requested width and
                // height.
                _graph[paginaActual - 1].DrawImage(imagenCodigoBarras, _X, _Y, _Ancho, _fontsize);
                return true;
            }
            catch (Exception err)
            {
                this.msgRespuesta = "Error al imprimir CBB. " + err.Message;
            }


            return false;
        }

        /// <summary>
        /// Totals for the CANT_TOTAL field: sum of cantidad and number of lines; a non-numeric
        /// cantidad stops the sum early and keeps the partial values.
        /// </summary>
        private void contarCantidadRegistros()
        {
            totalCantidadArticulos = 0;
            totalTipoArticulos = 0;

            try
            {
                foreach (DataRow rdDetalle in dtDetalle.Rows)
                {
                    totalCantidadArticulos += (Convert.ToDecimal(rdDetalle["cantidad"]));
                    totalTipoArticulos += 1;
                }
            }
            catch { }
        }
        #endregion

        #region funciones extras
        /// <summary>
        /// Draws a rectangle from the current layout row: x and y are the corner, fontsize is the
        /// width, and ancho is the bottom edge, so the height is ancho - y; e.g. y 100 and ancho
        /// 180 give a height of 80.
        /// </summary>
        private void DibujarCuadro()
        {
            if (reader["imprimir"].ToString() != "True")
            {
                // A disabled row draws nothing.
                return;
            }

            int _X = Convert.ToInt32(reader["x"].ToString());
            int _Y = Convert.ToInt32(reader["y"].ToString());
            int _fontsize = Convert.ToInt32(reader["fontsize"].ToString());
            int _Ancho = Convert.ToInt32(reader["ancho"].ToString()) - _Y;

            DibujarCuadro(_X, _Y, _fontsize, _Ancho);
        }

        /// <summary>
        /// Outline only, 0.5 points wide in black, on the current page.
        /// </summary>
        private void DibujarCuadro(int X, Double Y, int Ancho, int Alto)
        {
            XPen xPluma = new XPen(XColors.Black, 0.5);

            _graph[paginaActual - 1].DrawRectangle(xPluma, X, Y, Ancho, Alto);
        }

        /// <summary>
        /// Imprime en forma de lista los componentes de un articulo compuesto.
        /// </summary>
        /// <param name="idCompuesto"></param>
        private void imprimirComponentes(string idCompuesto)
        {

            // Non-numeric or empty ids mean the line is not composite and nothing is printed.
            if (!clsUtilerias.esNumerico(idCompuesto))
            {
                return;
            }
            // The id is concatenated after the numeric check in esNumerico.
            String consulta = "select * from tblCompuestosVenta where idCompuesto = " + idCompuesto;
            double altura;
            double ancho;


            // Only for its side effects: loads rdCampo, the font and the column x for
            // IMPRIMIRCOMPONENTES; the placeholder text just sizes a rectangle that is replaced
            // below. A disabled field prints no components.
            if (!Consultar_Campo("IMPRIMIRCOMPONENTES", true, false, "test", "", "")) //solo para consultar la coordenada del campo y fuente
            {
                return;
            }

            using (DataTableReader lector = new DataTableReader(clsConexion.GetData2(consulta)))
            {
                while (lector.Read())
                {
                    xFontLetra = _Font(this.rdCampo);
                    altura = _graph[paginaActual - 1].MeasureString(String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", lector["cantidad"]) + " " + lector["descripcion"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", lector["cantidad"]) + " " + lector["descripcion"].ToString(), xFontLetra).Width;
                    // Each component starts at the column x and the running LaCurrentY.
                    xRectPosicion = new XRect(Convert.ToDouble(rdCampo["x"]), this.LaCurrentY, ancho, altura);

                    // Each line reads as the quantity with the quantity mask, a space, then the
                    // component description.
                    _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", lector["cantidad"]) + " " + lector["DESCRIPCION"].ToString(), xFontLetra, XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                    // Each component moves the rows down by its height, e.g. two components 9
                    // points tall add 18.
                    this.LaCurrentY = this.LaCurrentY + altura;
                }
            }
        }
        #endregion


        #region Impresion de Direccion
        /// <summary>
        /// Draws the client's address from the header row with the first set of settings. Each
        /// enabled part is drawn either at its own position and font or, when the preceding part's
        /// Unido flag is set, directly after that part on the same line with the preceding font and
        /// height. Returns false only when an exception occurred.
        /// </summary>
        private bool Imprimir_Direccion(DataTableReader rdDocto)
        {

            try
            {
                //algunas variables
                double altura = 0;
                double ancho = 0;
                double _XInicial = 0;
                double _YInicial = 0;

                //Coordenada de Dirección
                if (this.ImprimirCalle)
                {
                    // Style is built from the bold and underline flags only.
                    XFontStyleEx badera;
                    if (this.BoldCalle)
                    {
                        if (this.UnderlineCalle)
                        {
                            badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Bold;
                        }
                    }
                    else if (this.UnderlineCalle)
                    {
                        badera = XFontStyleEx.Underline;
                    }
                    else
                    {
                        badera = XFontStyleEx.Regular;
                    }

                    this.xFontLetra = new XFont(this.FontCalle, Convert.ToDouble(this.SizeCalle), badera);

                    // The first part is street and number joined by a space.
                    altura = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra).Width;
                    this.xRectPosicion = new XRect(this.XCalle, this.YCalle, ancho, altura);
                    this._tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                    // _XInicial and _YInicial mark where the next concatenated part starts; e.g.
                    // XCalle 50 and text width 120 put the colonia at 170.
                    _XInicial = this.XCalle + ancho;
                    _YInicial = this.YCalle;
                }

                if (this.ImprimirColonia)
                {
                    // A concatenated part keeps the previous part's font and height; if calle was
                    // not printed, _XInicial and _YInicial are still 0 and the colonia starts at
                    // the page's top-left.
                    if (this.UnidoCalle)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["colonia"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldColonia)
                        {
                            if (this.UnderlineColonia)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineColonia)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        // A separate colonia gets its own font, which later concatenated parts
                        // inherit.
                        this.xFontLetra = new XFont(this.FontColonia, Convert.ToDouble(this.SizeColonia), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XColonia, this.YColonia, ancho, altura);
                        this._tf.DrawString(rdDocto["colonia"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        // Updated so a following concatenated part continues after this one.
                        _XInicial = this.XColonia + ancho;
                        _YInicial = this.YColonia;
                    }

                }

                if (this.ImprimirCiudad)
                {
                    // Same chaining: UnidoColonia decides whether the city follows the colonia.
                    if (this.UnidoColonia)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["ciudad"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldCiudad)
                        {
                            if (this.UnderlineCiudad)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineCiudad)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontCiudad, Convert.ToDouble(this.SizeCiudad), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XCiudad, this.YCiudad, ancho, altura);
                        this._tf.DrawString(rdDocto["ciudad"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial = this.XCiudad + ancho;
                        _YInicial = this.YCiudad;
                    }

                }

                if (this.ImprimirEstado)
                {
                    // UnidoCiudad decides whether the state follows the city.
                    if (this.UnidoCiudad)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["estado"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldEstado)
                        {
                            if (this.UnderlineEstado)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineEstado)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontEstado, Convert.ToDouble(this.SizeEstado), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XEstado, this.YEstado, ancho, altura);
                        this._tf.DrawString(rdDocto["estado"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial = this.XEstado + ancho;
                        _YInicial = this.YEstado;
                    }

                }

                if (this.ImprimirPais)
                {
                    // The last part prints the country and the postal code together, either
                    // appended or at its own position.
                    if (this.UnidoEstado)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldPais)
                        {
                            if (this.UnderlinePais)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlinePais)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontPais, Convert.ToDouble(this.SizePais), badera);

                        // Measured with its own font so the rectangle matches the text.
                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XPais, this.YPais, ancho, altura);
                        this._tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                    }



                }

                // Reached even when no part was enabled.
                return true;


            }
            catch (Exception err)
            {
                // Any failure ends this block and leaves the remaining parts undrawn.
                this.msgRespuesta = "Error al imprimir dirección\r\n" + err.Message;
            }

            return false;

        }
        /// <summary>
        /// Same chaining logic as Imprimir_Direccion but with the second set of settings, so the
        /// address can appear a second time elsewhere on the page; it returns nothing and reports
        /// failures in msgRespuesta.
        /// </summary>
        private void Imprimir_Direccion2(DataTableReader rdDocto)
        {

            try
            {
                //algunas variables
                double altura = 0;
                double ancho = 0;
                double _XInicial = 0;
                double _YInicial = 0;

                //Coordenada de Dirección
                if (this.ImprimirCalle2)
                {
                    XFontStyleEx badera;
                    if (this.BoldCalle2)
                    {
                        if (this.UnderlineCalle2)
                        {
                            badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Bold;
                        }
                    }
                    else if (this.UnderlineCalle2)
                    {
                        badera = XFontStyleEx.Underline;
                    }
                    else
                    {
                        badera = XFontStyleEx.Regular;
                    }

                    // Font built from the second set's family, size and flags.
                    this.xFontLetra = new XFont(this.FontCalle2, Convert.ToDouble(this.SizeCalle2), badera);

                    altura = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra).Width;
                    this.xRectPosicion = new XRect(this.XCalle2, this.YCalle2, ancho, altura);
                    this._tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                    // Start point for any part appended after the second street line.
                    _XInicial = this.XCalle2 + ancho;
                    _YInicial = this.YCalle2;
                }

                if (this.ImprimirColonia2)
                {
                    // UnidoCalle2 appends the colonia using the font of the second street.
                    if (this.UnidoCalle2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["colonia"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldColonia2)
                        {
                            if (this.UnderlineColonia2)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineColonia2)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontColonia2, Convert.ToDouble(this.SizeColonia2), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XColonia2, this.YColonia2, ancho, altura);
                        this._tf.DrawString(rdDocto["colonia"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial = this.XColonia2 + ancho;
                        _YInicial = this.YColonia2;
                    }

                }

                if (this.ImprimirCiudad2)
                {
                    // UnidoColonia2 appends the city in the same way.
                    if (this.UnidoColonia2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["ciudad"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldCiudad2)
                        {
                            if (this.UnderlineCiudad2)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineCiudad2)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontCiudad2, Convert.ToDouble(this.SizeCiudad2), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XCiudad2, this.YCiudad2, ancho, altura);
                        this._tf.DrawString(rdDocto["ciudad"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial = this.XCiudad2 + ancho;
                        _YInicial = this.YCiudad2;
                    }

                }

                if (this.ImprimirEstado2)
                {
                    // UnidoCiudad2 appends the state in the same way.
                    if (this.UnidoCiudad2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["estado"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldEstado2)
                        {
                            if (this.UnderlineEstado2)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlineEstado2)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontEstado2, Convert.ToDouble(this.SizeEstado2), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XEstado2, this.YEstado2, ancho, altura);
                        this._tf.DrawString(rdDocto["estado"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial = this.XEstado2 + ancho;
                        _YInicial = this.YEstado2;
                    }

                }

                if (this.ImprimirPais2)
                {
                    // UnidoEstado2 appends the country and postal code in the same way.
                    if (this.UnidoEstado2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(_XInicial, _YInicial, ancho, altura);
                        this._tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                        _XInicial += ancho;
                    }
                    else
                    {
                        XFontStyleEx badera;
                        if (this.BoldPais2)
                        {
                            if (this.UnderlinePais2)
                            {
                                badera = XFontStyleEx.Bold | XFontStyleEx.Underline;
                            }
                            else
                            {
                                badera = XFontStyleEx.Bold;
                            }
                        }
                        else if (this.UnderlinePais2)
                        {
                            badera = XFontStyleEx.Underline;
                        }
                        else
                        {
                            badera = XFontStyleEx.Regular;
                        }

                        this.xFontLetra = new XFont(this.FontPais2, Convert.ToDouble(this.SizePais2), badera);

                        altura = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra).Width;
                        this.xRectPosicion = new XRect(this.XPais2, this.YPais2, ancho, altura);
                        this._tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), this.xFontLetra, XBrushes.Black, this.xRectPosicion);

                    }



                }



            }
            catch (Exception err)
            {
                // Reported separately from the first block's message.
                this.msgRespuesta = "Error al imprimir dirección2\r\n" + err.Message;
            }
        }

        #endregion

        /// <summary>
        /// Draws a totals amount using the row loaded into rdCampo by the preceding
        /// Consultar_Campo: the amount is right-aligned so it ends at x, and, when ETIQUETA is
        /// True, the label starts 140 points left of x at the same y. E.g. x 560 with an amount 50
        /// points wide draws it from 510 and the label from 420.
        /// </summary>
        private void ImprimirMontoRdCampo(String Monto, String Etiketa)
        {
            if (rdCampo["imprimir"].ToString() != "True")
            {
                return;
            }

            double altura;
            double ancho;
            double posicionX;
            double posicionY;

            //Etiketa fACTURA 
            PdfSharp.Drawing.XFont _XFont = _Font(rdCampo);
            altura = _graph[paginaActual - 1].MeasureString(Monto, _XFont).Height;
            ancho = _graph[paginaActual - 1].MeasureString(Monto, _XFont).Width;
            // x is converted to an integer before the width is subtracted.
            posicionX = Convert.ToInt32(rdCampo["x"]) - ancho;
            posicionY = Convert.ToInt32(rdCampo["y"]);

            PdfSharp.Drawing.XRect _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);

            // Justify is set for the amount; the label below switches the shared formatter back to
            // Left.
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);


            // Without the label flag only the amount appears.
            if (rdCampo["ETIQUETA"].ToString() != "True")
            {
                return;
            }

            altura = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Height;
            ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Width;
            posicionX = Convert.ToInt32(rdCampo["x"]);
            posicionY = Convert.ToInt32(rdCampo["y"]);
            posicionX = posicionX - 140;
            _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);
        }
        //Metodo Principal para Generar las cadenas       
        private void Preparar_Impresion(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {


            try
            {
                if (reader["imprimir"].ToString() != "True")
                {
                    return;
                }

                // Coordinates are the row's x and y, converted to integers first.
                double posicionX = Convert.ToInt32(reader["x"]);
                double posicionY = Convert.ToInt32(reader["y"]);
                double altura = 0; //regresado del calculo
                double ancho = 0;//regresado del calculo

                PdfSharp.Drawing.XRect _XRect;

                PdfSharp.Drawing.XFont _XFont = _Font(reader);

                String _Cadena;

                // | binds tighter than && in C#, so this means (LimitarTamanoTexto or Multilinea)
                // and non-empty text.
                if (LimitarTamanoTexto | Multilinea && Texto != "")
                {

                    if (Multilinea)
                    {
                        // ancho is read as points and turned into a character count by
                        // ObtenerAnchoenLetras, which is then passed to
                        // clsUtilerias.FormatearMultilinea.
                        double _anchoPuntos = ObtenerAnchoenLetras(Convert.ToInt32(reader["ancho"]), _XFont, _graph[paginaActual-1]);
                        if(_anchoPuntos <= 0)
                        {
                            _anchoPuntos = 50;
                        }

                        // Overwrites msgRespuesta with the computed count.
                        msgRespuesta = "letras:" + _anchoPuntos.ToString();
                        Texto = Telnevo.Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(_anchoPuntos));
                    }
                    else
                    {
                        // Keeps at most ancho characters; e.g. a 19-character value with ancho 10
                        // keeps the first 10, and a shorter value is left whole.
                        Texto = Texto.Substring(0, Math.Min(Texto.Length, Convert.ToInt32(reader["ancho"])));
                    }
                }

                // The label is used only when the row's etiqueta flag is True and the text is not
                // empty.
                if (reader["etiqueta"].ToString() == "True" && Texto != "")
                {
                    // ARRIBA draws the label at x and y and moves the value down by the label's
                    // height.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        _Cadena = Texto;

                        altura = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Width;

                        _tf.Alignment = XParagraphAlignment.Justify;
                        _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);
                        _tf.DrawString(Etiketa, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);

                        posicionY = posicionY + altura;
                    }
                    else
                    {
                        // Any other alignment puts the label and value on one line separated by a
                        // space.
                        _Cadena = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    _Cadena = Texto;

                }
                // The rectangle is sized exactly to the final text, so nothing wraps there.
                altura = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Height;
                ancho = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);
                _tf.DrawString(_Cadena, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception err)
            {
                // The message names the field through reader["campo"].
                this.msgRespuesta = err.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + reader["campo"];
            }
        }

        /// <summary>
        /// Same drawing as Preparar_Impresion, but reading the layout from rdCampo, so the caller
        /// must run Consultar_Campo for the field first; imprimirTotales uses it for the amount in
        /// words.
        /// </summary>
        private void prepararImpresionRdCampo(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {
            try
            {
                // rdCampo must still be positioned on the row found by the preceding
                // Consultar_Campo.
                if (rdCampo["imprimir"].ToString() != "True")
                {
                    return;
                }

                double posicionX = Convert.ToInt32(rdCampo["x"]);
                double posicionY = Convert.ToInt32(rdCampo["y"]);
                double altura = 0; //regresado del calculo
                double ancho = 0;//regresado del calculo

                PdfSharp.Drawing.XRect _XRect;

                PdfSharp.Drawing.XFont _XFont = _Font(rdCampo);

                String _Cadena;

                if (LimitarTamanoTexto | Multilinea && Texto != "")
                {

                    if (Multilinea)
                    {
                        double _anchoPuntos = ObtenerAnchoenLetras(Convert.ToInt32(rdCampo["ancho"]), _XFont, _graph[paginaActual - 1]);
                        if (_anchoPuntos <= 0)
                        {
                            _anchoPuntos = 50;
                        }

                        msgRespuesta = "letras:" + _anchoPuntos.ToString();
                        Texto = Telnevo.Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(_anchoPuntos));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, Convert.ToInt32(rdCampo["ancho"]));
                    }
                }

                // Label and ARRIBA handling match Preparar_Impresion.
                if (rdCampo["etiqueta"].ToString() == "True" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        _Cadena = Texto;

                        altura = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(Etiketa, _XFont).Width;

                        _tf.Alignment = XParagraphAlignment.Justify;
                        _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);
                        _tf.DrawString(Etiketa, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);

                        posicionY = posicionY + altura;
                    }
                    else
                    {
                        _Cadena = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    _Cadena = Texto;

                }
                altura = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Height;
                ancho = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                _XRect = new PdfSharp.Drawing.XRect(posicionX, posicionY, ancho, altura);
                // Drawn justified on the current page.
                _tf.DrawString(_Cadena, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception err)
            {
                // The message names the field through rdCampo["campo"].
                this.msgRespuesta = err.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + rdCampo["campo"];
            }
        }

        //Imprime la imagen con las siguientes coordenadas.
        private bool ImprimirMarca()
        {

            // Draws the global watermark image at the MARCA row's x and y at its pixel size; it
            // returns true when drawn or when the row is disabled, and false when there is no
            // MARCA row or drawing failed.
            try
            {

                //consultar si imprime en opcionesRemision
                String consulta;
                // Queried on its own because it runs before the main layout loop.
                consulta = "select * from imprimir_remision";
                using (DataTableReader Lector = new DataTableReader(clsConexion.GetData(consulta + " where campo like 'MARCA'")))
                {

                    while (Lector.Read())
                    {
                        if (Lector["imprimir"].ToString() != "True")
                        {
                            // A disabled watermark counts as success.
                            return true;
                        }

                        int _X = 0;
                        int _Y = 0;

                        //Validacion de coordenadas en letras
                        try
                        {
                            // If the coordinates do not convert, the error is recorded and the
                            // image still goes to 0,0.
                            _X = Convert.ToInt32(Lector["x"]);
                            _Y = Convert.ToInt32(Lector["Y"]);
                        }
                        catch (Exception err)
                        {
                            this.msgRespuesta = "Error en coordenadas de MARCA. \r\n" + Lector["x"].ToString() + ", " + Lector["y"].ToString() + err.Message;
                        }

                        try
                        {
                            //Dibujar la imagen
                            PdfSharp.Drawing.XImage _Imagen = PdfSharp.Drawing.XImage.FromGdiPlusImage(clsGlobales.Current.imagenMarcaAgua);
                            // Pixel width and height are used directly as point sizes.
                            _graph[paginaActual - 1].DrawImage(_Imagen, _X, _Y, _Imagen.PixelWidth, _Imagen.PixelHeight);

                            return true;
                        }
                        catch (Exception err)
                        {
                            this.msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + err.Message;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                this.msgRespuesta = "Error general al imprimir marca.\r\n" + err.Message;
            }

            return false;

        }

        /// <summary>
        /// Draws the sale background image at the IMAGENFONDO row's position, loading it first;
        /// returns false when the image cannot be loaded, when there is no row or when drawing
        /// fails, and true when drawn or disabled.
        /// </summary>
        private bool imprimirImagenFondoVenta()
        {
            // Loading runs on every call, so each page reloads the image from the database.
            if (!cargarImagenFondoVenta())
            {
                return false;
            }

            try
            {

                //consultar si imprime en opcionesRemision
                String consulta;
                consulta = "select * from imprimir_remision";
                using (DataTableReader Lector = new DataTableReader(clsConexion.GetData(consulta + " where campo like 'IMAGENFONDO'")))
                {

                    while (Lector.Read())
                    {
                        if (Lector["imprimir"].ToString() != "True")
                        {
                            return true;
                        }

                        int _X = 0;
                        int _Y = 0;

                        //Validacion de coordenadas en letras
                        try
                        {
                            _X = Convert.ToInt32(Lector["x"]);
                            _Y = Convert.ToInt32(Lector["Y"]);
                        }
                        catch (Exception err)
                        {
                            this.msgRespuesta = "Error en coordenadas de imagen de fondo de venta. \r\n" + Lector["x"].ToString() + ", " + Lector["y"].ToString() + err.Message;
                        }

                        try
                        {
                            //Dibujar la imagen
                            PdfSharp.Drawing.XImage _Imagen = PdfSharp.Drawing.XImage.FromGdiPlusImage(clsGlobales.Current.imagenFondoVenta);
                            // Drawn at three quarters of its pixel size, e.g. 800 × 600 pixels
                            // become 600 × 450 points.
                            _graph[paginaActual - 1].DrawImage(_Imagen, _X, _Y, _Imagen.PixelWidth * 0.75, _Imagen.PixelHeight * 0.75);

                            return true;
                        }
                        catch (Exception err)
                        {
                            this.msgRespuesta = "Error al imprimir IMAGEN DE FONDO VENTA. \r\n" + err.Message;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                this.msgRespuesta = "Error general al imprimir imagen de fondo venta.\r\n" + err.Message;
            }

            return false;
        }

        /// <summary>
        /// Loads the background image into clsGlobales from the opnVta table and returns true on
        /// the first row that yields an image. With the MS Access controller the imagenFondo column
        /// holds a file path; otherwise archivoImagenFondo holds the image bytes.
        /// </summary>
        private bool cargarImagenFondoVenta()
        {
            string consulta = "select archivoImagenFondo, imagenFondo from opnVta";

            try
            {
                using (DataTableReader rdEmpresa = new DataTableReader(clsConexion.GetData4(consulta, "")))
                {
                    while (rdEmpresa.Read())
                    {
                        if (clsConexion.miConexion.controlador == "MS Access")
                        {
                            try
                            {
                                if (rdEmpresa["imagenFondo"].ToString() != null)
                                {
                                    // The path is kept in clsGlobales and the image is loaded
                                    // through clsUtilerias.LoadImageNoLock before being copied
                                    // into a Bitmap.
                                    clsGlobales.Current.rutaImagenFondoVenta = rdEmpresa["imagenFondo"].ToString();
                                    clsGlobales.Current.imagenFondoVenta = new Bitmap(clsUtilerias.LoadImageNoLock(rdEmpresa["imagenFondo"].ToString()));
                                    return true;
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            try
                            {
                                // For stored bytes the global path is set to imagenFondoVenta.jpg
                                // under the company files folder.
                                clsGlobales.Current.rutaImagenFondoVenta = clsGlobales.Current.rutaArchivosEmpresa + "\\imagenFondoVenta.jpg";
                                // A null column fails the cast, the error is swallowed, and the
                                // next row is tried.
                                byte[] buffer = (byte[])rdEmpresa["archivoImagenFondo"];
                                MemoryStream ms = new MemoryStream();
                                ms.Write(buffer, 0, buffer.Length);
                                // Rewound so the Bitmap reads from the start of the written bytes.
                                ms.Position = 0;
                                clsGlobales.Current.imagenFondoVenta = new Bitmap(ms);
                                return true;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch { }


            // Reached when no row produced an image or the query failed.
            return false;
        }


        #region Funcion para imprimir después de guardar el pago
        /// <summary>
        /// Evento para imprimir el pago, esta función consulta los datos de la tabla de pagos y en base a los datos imprime el documento
        /// cuyo nombre es complemento de pagos. 
        /// </summary>
        public void imprimirPagoMasivo(DataTable dtPagoMasivo, DataTableReader rdDocto, DataTable dtFactura)
        {
            //Se imprime la imagen pero en la hoja anterior.
            //Luego privilegiar la marca

            try
            {
                // Watermark first, then logo and company data, all at fixed coordinates instead of
                // positions from the layout table.
                ImprimirMarca();
                //aqui imprimir logotipo
                ImprimirLogotipo(10, 10, 80);

                // Company name at 100, 10 with the default size 10; the following lines use
                // smaller sizes.
                imprimirTexto(100, 10, false, Globales.clsGlobales.Current.MiEmpresa, "", false, "", 0);
                
                imprimirTexto(100, 20, false, Globales.clsGlobales.Current.MiContacto, "", false, "", 0,8);
                imprimirTexto(100, 30, false, Globales.clsGlobales.Current.MiRFC, "RFC:", false, "", 0, 8);

                //Reducir la cantidad de letras por el espacio limitado
                try
                {
                    // References longer than 50 characters are cut to 50 and printed at size 7
                    // instead of 8.
                    if (Globales.clsGlobales.Current.MiReferencia.Length > 50)
                    {
                        imprimirTexto(100, 40, false, Globales.clsGlobales.Current.MiReferencia.Substring(0, 50), "Regimen Fiscal", false, "", 0,7);
                    }
                    else
                    {
                        imprimirTexto(100, 40, false, Globales.clsGlobales.Current.MiReferencia, "Regimen Fiscal", false, "", 0,8);
                    }
                }
                catch
                {
                    msgRespuesta = "Error de tamanio de referencia.";
                }

                // Issuing postal place from the header row with an inline label at size 7.
                imprimirTexto(100, 50, false, rdDocto["LUGAREXP"].ToString(), "Lugar Expedición:", false, "IZQ", 0,7); //No se ocupa validar, la factura no se podra forma si no hay CP
                
                // Only documents with a SELLOCFDI value get the receipt type, CFDI version and use
                // lines.
                if (rdDocto["SELLOCFDI"].ToString() != "") {
                    imprimirTexto(100, 60, false, "P - PAGO", "TIPO COMPROBANTE:", false, "IZQ", 0, 7);

                    // Options are loaded here for the version text, separately from
                    // opcionesFactura.
                    Facturas.mdlOpnFacturas opciones = new clsFactura().obtenerOpcionesFactura();

                    imprimirTexto(230, 60, false, opciones.versionCFDI, "Version:", false, "IZQ", 0, 7);
                    imprimirTexto(100, 70, false, "P01 Por definir", "USO CFDI:", false, "IZQ", 0, 7);
                }

                // The sale id line is skipped when IDVENTA is empty or "0".
                if (rdDocto["IDVENTA"].ToString() != "" && rdDocto["IDVENTA"].ToString() != "0")
                {
                    imprimirTexto(100, 80, false, rdDocto["IDVENTA"].ToString() , "Id " + clsGlobales.Current.N_Venta + ":", false, "IZQ", 0,7);
                }

                //Este cuadro no se imprime en la pagina 2 de pagos
                DibujarCuadro(375, 20, 200, 10);
                // Series shown inside the 200 × 10 box drawn just before at 375, 20.
                imprimirTexto(380, 20, false, rdDocto["serie"].ToString(), "SERIE:", false, "IZQ", 0, 8);
                
                try
                {
                    // Only the first row of dtPagoMasivo is used for the folio, zero-padded to six
                    // digits.
                    foreach (DataRow dRow in dtPagoMasivo.Rows)
                    {
                        imprimirTexto(430, 20, false, String.Format("{0:000000}", Convert.ToDecimal(dRow["idPagoMasivo"])), "FOLIO MASIVO:", false, "IZQ", 0, 8);
                        break;
                    }
                }
                catch (Exception err)
                {
                    msgRespuesta = "Error al consultar id Pago masivo para impresión.\r\n" + err.Message;
                    // Returning here skips the rest of the receipt and the page numbering.
                    return;
                }
                

                //Fecha de expedición
                DibujarCuadro(375, 30, 200, 10);
                // Issue date printed as stored in FECHA_DEP_CHEQ.
                imprimirTexto(380, 30, false, rdDocto["FECHA_DEP_CHEQ"].ToString(), "FECHA EXPEDICION:", false, "IZQ",0,7);
                
                //Folio Fiscal
                if (rdDocto["UUID"].ToString() != "")
                {
                    // The fiscal folio box is 20 points tall so the label can sit above the value
                    // with ARRIBA.
                    DibujarCuadro(375, 40, 200, 20);
                    imprimirTexto(380, 40, false, rdDocto["UUID"].ToString(), "FOLIO FISCAL:", false, "ARRIBA", 0, 8);
                }

                //CERTIFICADOSAT
                if (rdDocto["CERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 60, 200, 10);
                    // Each certificate line and its box appear only when the column has a value.
                    imprimirTexto(380, 60, false, rdDocto["CERTIFICADOSAT"].ToString(), "CERTIFICADO SAT:", false, "IZQ", 0,7);
                }

                //CERTIFICADOCSD
                if (rdDocto["CERTIFICADOCSD"].ToString() != "")
                {
                    DibujarCuadro(375, 70, 200, 10);
                    imprimirTexto(380, 70, false, rdDocto["CERTIFICADOCSD"].ToString(), "CERTIFICADO CSD:", false, "IZQ", 0,7);
                }

                if (rdDocto["FCERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 80, 200, 10);
                    imprimirTexto(380, 80, false, rdDocto["FCERTIFICADOSAT"].ToString(), "FECHA CERTIFICACION:", false, "IZQ",0,7);
                }

                // Full-width boxes 10 points tall stack the receiver, ordering account,
                // beneficiary account and heading rows at y 100 to 140.
                DibujarCuadro(5, 100, 570, 10);
                imprimirTexto(10, 100, false, " ", "RECEPTOR:", false,"IZQ",0,7);
                imprimirTexto(50, 100, false, rdDocto["idCliente"].ToString() + " - " + rdDocto["NOMBRERECEPTOR"].ToString(), "", false, "IZQ", 0,7);
                imprimirTexto(400, 100, false, rdDocto["RFCRECEPTOR"].ToString(), "RFC:", false, "IZQ", 0,7);

                DibujarCuadro(5, 110, 570, 10);
                imprimirTexto(10, 110, false, " ", "CUENTA ORDENANTE:", false, "IZQ", 0, 7);

                if (rdDocto["ctaorigen"].ToString() != "")
                {
                    try
                    {
                        // Shows only the last four characters of the ordering account, e.g.
                        // "0123456789" shows "6789"; shorter values throw and are skipped.
                        imprimirTexto(90, 110, false, rdDocto["CTAORIGEN"].ToString().Substring(rdDocto["ctaOrigen"].ToString().Length-4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch { }
                    imprimirTexto(200, 110, false, rdDocto["BANCOORIGEN"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                    imprimirTexto(350, 110, false, rdDocto["RFCEmisorCtaOrd"].ToString(), "RFC:", false, "IZQ", 0, 7);
                }

                DibujarCuadro(5, 120, 570, 10);
                imprimirTexto(10, 120, false, " ", "CUENTA BENEFICIARIA:", false, "IZQ", 0, 7);

                if (rdDocto["NUM_CUENTA"].ToString() != "")
                {
                    try
                    {
                        // Same last-four rule for the beneficiary account.
                        imprimirTexto(100, 120, false, rdDocto["NUM_CUENTA"].ToString().Substring(rdDocto["NUM_CUENTA"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch { }
                    imprimirTexto(200, 120, false, rdDocto["BANCO"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                    imprimirTexto(350, 120, false, rdDocto["RFCEmisorCtaBen"].ToString(), "RFC:", false, "IZQ", 0, 7);
                }

                DibujarCuadro(5, 130, 570, 10);
                imprimirTexto(230, 130, false, " ", "COMPROBANTE(S) ORIGINAL(ES):", false, "IZQ", 0, 7);

                DibujarCuadro(5, 140, 570, 10);
                // Column headings for the payment rows at y 140.
                imprimirEncabezadoPagos(140);

                //Recorremos Las Facturas Guardados.
                double currentY = 150;

                // Counted so the page check does not add a page after the last payment.
                Int32 registrosImpresos = 0;
                try
                {
                    DataTable tblFacturasParaPago = new DataTable();
                    // Payments are read by idPagoMasivo equal to idDocumento, so idDocumento must
                    // hold the mass-payment id; in this class init is what sets it.
                    tblFacturasParaPago = clsConexion.GetData2("select * from PAGOS_VENTAS where idPagoMasivo = " + long.Parse(idDocumento));

                    using (DataTableReader lectorPagos = new DataTableReader(tblFacturasParaPago))
                    {
                        while (lectorPagos.Read())
                        {
                            // Currency of the related invoice; it stays N_Moneda1 when the invoice
                            // is not found.
                            String monedaPago = clsGlobales.Current.N_Moneda1;
                            clsFactura ufc = new clsFactura();  
                            // The out argument replaces the dtFactura parameter; when the invoice
                            // is missing, a message is appended and the payment's amounts are
                            // still printed.
                            if(!ufc.consultarFacturaPago(lectorPagos["serieFactura"].ToString(), lectorPagos["idFactura"].ToString(), out dtFactura))
                            {
                                msgRespuesta += "No se ha encontrado Factura " + lectorPagos["serieFactura"].ToString() + lectorPagos["idFactura"].ToString();
                            }
                            else
                            {
                                foreach (DataRow rdFactura in dtFactura.Rows)
                                {
                                
                                    imprimirTexto(10, currentY, false, rdFactura["serie"].ToString()+" "+string.Format("{0:000000}", lectorPagos["IDFACTURA"]), "", false, "IZQ", 0, 8); //Serie
                                    imprimirTexto(60, currentY, false, rdFactura["UUID"].ToString(), "", false, "IZQ", 0, 8); //Folio Fiscal
                                
                                    //Metodo de pago servidor:
                                    if (rdFactura["METODOPAGO"].ToString().Length > 15)
                                    {
                                        imprimirTexto(225, currentY, false, rdFactura["METODOPAGO"].ToString().Substring(0, 15), "", false, "IZQ", 0, 8); //Metodo de Pago
                                    }
                                    else
                                    {
                                        imprimirTexto(225, currentY, false, rdFactura["METODOPAGO"].ToString(), "", false, "IZQ", 0, 8); //Metodo de Pago
                                    }

                                    imprimirTexto(300, currentY, false, rdFactura["MONEDA"].ToString(), "", false, "IZQ", 0, 8); //Moneda
                                    //Buscar tipo de cambio usado en pago.
                                    if (rdFactura["MONEDA"].ToString() == clsGlobales.Current.N_Moneda1.ToUpper())
                                    {
                                        if (lectorPagos["moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                                        {
                                            imprimirTexto(340, currentY, false, clsUtilerias.fMoneda(Convert.ToDecimal(lectorPagos["tipoCambio"])), "", false, "IZQ", 0, 8);//Cantidad
                                        }
                                    }
                                    else
                                    {
                                        if (lectorPagos["moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                                        {
                                            imprimirTexto(340, currentY, false, clsUtilerias.fMoneda(Convert.ToDecimal(lectorPagos["tipoCambio"])), "", false, "IZQ", 0, 8);//Cantidad
                                        }
                                        else
                                        {
                                            imprimirTexto(340, currentY, false, clsUtilerias.fMoneda(1 / Convert.ToDecimal(lectorPagos["tipoCambio"])), "", false, "IZQ", 0, 8);//Cantidad
                                        }
                                    }
                                
                                    monedaPago = rdFactura["MONEDA"].ToString();
                                }
                            }

                                imprimirTexto(375, currentY, false, lectorPagos["NUMPARCIALIDAD"].ToString(), "", false, "IZQ", 0, 8);
                                imprimirTexto(400, currentY, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", lectorPagos["SALDOANT"]), "", false, "IZQ", 0, 8);

                                // Amount column: invoices in N_Moneda1 show the payment as is; a
                                // foreign invoice paid in N_Moneda1 shows cantidad / tipoCambio,
                                // e.g. 2000 / 20 = 100; a foreign invoice paid in foreign currency
                                // shows it as is.
                                if (monedaPago == clsGlobales.Current.N_Moneda1.ToUpper())
                                {
                                    imprimirTexto(455, currentY, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", lectorPagos["cantidad"]), "", false, "IZQ", 0, 8);
                                }
                                else
                                {
                                    if (lectorPagos["moneda"].ToString().ToUpper() == clsGlobales.Current.N_Moneda1.ToUpper())
                                    {
                                        imprimirTexto(455, currentY, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(lectorPagos["cantidad"]) / Convert.ToDecimal(lectorPagos["tipoCambio"])), "", false, "IZQ", 0, 8);
                                    }
                                    else
                                    {
                                        imprimirTexto(455, currentY, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", lectorPagos["cantidad"]), "", false, "IZQ", 0, 8);
                                    }
                                }

                                //Totales: 
                                imprimirTexto(510, currentY, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", lectorPagos["NUEVOSALDO"]), "", false, "IZQ", 0, 8); //Nuevo Saldo
                                
                                // Each payment takes one 10-point row.
                                currentY += 10;
                            registrosImpresos++;
                            // After each row, if more payments remain and currentY has reached
                            // 800, a page is added with the headings at 20 and rows resuming at
                            // 35.
                            currentY = validarNuevaPaginaPagoMasivo(registrosImpresos, currentY, 800, tblFacturasParaPago.Rows.Count);
                        }
                    }

                }
                catch (Exception err)
                {
                    msgRespuesta = "Error al consultar cada pago de pago masivo para impresión.\r\n" + err.Message;
                    return;
                }

                // Past 500 the totals and stamp section start on a new page at y 35.
                if (currentY > 500)
                {
                    agregarPagina();
                    currentY = 35;
                }

                //OBTENER TOTALES DE TABLA DE PAGOMASIVO
                try
                {
                    // Payment form box on the left; the value is printed at size 14.
                    DibujarCuadro(5, currentY, 260, 16);
                    imprimirTexto(10,
                        currentY,
                        false, " ",
                        "FORMA PAGO:",
                        false,
                        "IZQ",
                        0,
                        7);

                    imprimirTexto(70,
                        currentY,
                        false, rdDocto["tipo_pago"].ToString(),
                        "",
                        false,
                        "IZQ",
                        0,
                        14);

                    //Obtenemos total del pago masivo.
                    foreach (DataRow dRow in dtPagoMasivo.Rows)
                    {
                        // Amount paid from the first dtPagoMasivo row only, formatted with the
                        // currency mask.
                        DibujarCuadro(265, currentY, 190, 16);
                        imprimirTexto(270, currentY, false, " ",
                            "MONTO PAGADO.:",
                            false,
                            "IZQ",
                            0,
                            7);

                        imprimirTexto(350,
                            currentY,
                            false,
                            string.Format("{0:"+Globales.clsGlobales.Current.s_MascaraMoneda+"}",dRow["total"]),
                            "",
                            false,
                            "IZQ",
                            0,
                            14);

                        break;
                    }

                    // Currency box on the right, taken from the header row's moneda.
                    DibujarCuadro(455, currentY, 120, 16);
                    imprimirTexto(460,
                        currentY,
                        false,
                        " ",
                        "MONEDA:",
                        false,
                        "IZQ",
                        0,
                        7);

                    imprimirTexto(500,
                        currentY,
                        false, rdDocto["moneda"].ToString(),
                        "",
                        false,
                        "IZQ",
                        0,
                        14);

                    // Leaves 20 points before the stamp section.
                    currentY += 20;
                }
                catch
                {
                    // Failure here also returns early and skips the page numbering.
                    msgRespuesta += "No se pudo consultar el total de el pago masivo.";
                    return;
                }

                //Parte 2
                if (rdDocto["SELLOCFDI"].ToString()!="")
                {
                    // Fixed single-concept row for the payment receipt, with each label drawn
                    // above its value.
                    DibujarCuadro(5, currentY, 570, 20);

                    imprimirTexto(10, currentY, false, "84111506", "CODIGO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(80, currentY, false, "1", "CANTIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(160, currentY, false, "PAGO", "DESCRIPCION:", false, "ARRIBA", 0, 7);
                    imprimirTexto(290, currentY, false, "ACT", "UNIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(380, currentY, false, "$ 0.00", "PRECIO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(480, currentY, false, "$ 0.00", "IMPORTE:", false, "ARRIBA", 0, 7);
                    // The subtotal and total boxes sit 10 points below the concept row.
                    currentY = currentY + 20;
                    DibujarCuadro(425, currentY + 10, 150, 25);
                    imprimirTexto(470, currentY + 10, false, "$ 0.00", "SUBTOTAL:", false, "IZQ", 0, 7);
                    imprimirTexto(465, currentY + 20, false, "$ 0.00", "TOTAL:", false, "IZQ", 0, 10);

                    //Imprimir QR de la factura.
                    imprimirCBBPago(10, currentY + 43, 80, rdDocto["UUID"].ToString());

                    // Fixed legend next to the QR code, which is drawn 43 points below the current
                    // row.
                    imprimirTexto(100, currentY + 30, false, "ESTE DOCUMENTO ES UNA REPRESENTACION IMPRESA DE UN CFDI", "", false, "", 0, 7);
                    currentY = currentY + 20;

                    // One 160-point box holds the three stamp texts below.
                    DibujarCuadro(5, currentY + 20, 570, 160);
                    // Each stamp is wrapped to a width in points (455 or 540) and the inline
                    // assignment moves currentY 20 and then 50 between them.
                    imprimirTexto(95, (currentY = currentY + 20), true, rdDocto["SELLOCFDI"].ToString(), "SELLO CFDI:", false, "ARRIBA", 455, 7);
                    imprimirTexto(95, (currentY = currentY + 50), true, rdDocto["SELLOSAT"].ToString(), "SELLO SAT:", false, "ARRIBA", 455, 7);
                    imprimirTexto(10, (currentY = currentY + 50), true, rdDocto["CADENASAT"].ToString(), "CADENA ORIGINAL:", false, "ARRIBA", 540, 7);
                    
                    currentY = currentY + 40;
                    // Status box below the stamps; its content depends on whether a cancellation
                    // date exists.
                    DibujarCuadro(5, currentY + 20, 570, 40);
                    imprimirTexto(10, (currentY = currentY + 20), false, " ", "ESTATUS:", false, "IZQ", 470, 7);
                    if (rdDocto["Fcancelacionsat"].ToString() != "")
                    {
                        // Uses the overload with the default size 10 for the status word.
                        imprimirTexto(50, currentY, false, "CANCELADO", "", false, "IZQ", 470);
                        imprimirTexto(150, currentY, false, rdDocto["Fcancelacionsat"].ToString(), "FECHA CANCELACION SAT:", false, "DER", 470, 7);
                        // Cancellation stamp wrapped to 470 points, 10 below the status line.
                        imprimirTexto(10, (currentY = currentY + 10), true, rdDocto["SELLOcancelacionsat"].ToString(), "SELLO CANCELACION SAT:", false, "ARRIBA", 470, 7);
                    }
                    else
                    {
                        // Without a cancellation date the status reads OK.
                        imprimirTexto(50, currentY, false, "OK", "", false, "IZQ", 470);
                    }

                }

            }
            catch (Exception err)
            {
                msgRespuesta = "Error al consultar datos de Pago masivo para impresión.\r\n" + err.Message;
                return;
            }

            // Reached only when no early return happened, so the page numbers cover every page
            // including those added for payments.
            imprimirPaginacion();

        }

        /// <summary>
        /// Se imprime desde imprimirPagoMasivo.
        /// SOLO PARA PAGOS
        /// Imprime el ecabezado de imformación de los pagos.
        /// </summary>
        /// <param name="currentY">coordenada Y actual para Generar la impresión</param>
        private void imprimirEncabezadoPagos(int currentY)
        {
            // Each heading is drawn as a label followed by a blank value at size 7; the x values
            // match the payment columns.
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
        /// Adds a page when payments remain and currentY has reached the limit, redraws the payment
        /// headings at 20 and returns 35 as the new row position; otherwise returns currentY
        /// unchanged.
        /// </summary>
        private double validarNuevaPaginaPagoMasivo(Int32 registrosImpresos, double currentY, double limiteCrecimiento, int totalResultados)
        {
            if (registrosImpresos < totalResultados && currentY >= limiteCrecimiento) {
                agregarPagina();
                imprimirEncabezadoPagos(20);
                currentY = 35;
            }

            return currentY;
        }
        #endregion

        #region "IMPRIMIR_LOGOTIPO"
        //IMPRIMIR LOGOTIPO
        private bool ImprimirLogotipo(int X, int Y, int Ancho)
        {
            // Draws the global logo image as a square of Ancho by Ancho points at X, Y on the
            // current page, without keeping its aspect ratio; a missing image is caught and
            // reported.
            try
            {
                PdfSharp.Drawing.XImage _Imagen = PdfSharp.Drawing.XImage.FromGdiPlusImage(Globales.clsGlobales.Current.imagenLogotipo);
                _graph[paginaActual - 1].DrawImage(_Imagen, X, Y, Ancho, Ancho);

                return true;
            }
            catch (Exception err)
            {
                this.msgRespuesta = "Error al imprimir logotipo.\r\n" + err.Message;
            }

            return false;
        }

        /// <summary>
        /// Holds the last QR image generated for a payment receipt.
        /// </summary>
        private Image imgCBB
        {
            get;
            set;
        }

        /// <summary>
        /// Convierte un string a CBB (QR) en ese momento y lo imprime.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Ancho"></param>
        /// <param name="UUID"></param>
        /// <returns></returns>
        private bool imprimirCBBPago(int X, double Y, int Ancho, String UUID)
        {
            // The QR content is a fixed prefix followed by the UUID; a null image from
            // clsCodigoBarras stops with a message.
            imgCBB = new clsCodigoBarras().crearQRDevX("?re=&rr=&tt=0000000000.000000&id=" + UUID);
            if (imgCBB == null)
            {
                msgRespuesta = "Error al generar CBB de pago.";
                return false;
            }

            try
            {
                PdfSharp.Drawing.XImage _Imagen = PdfSharp.Drawing.XImage.FromGdiPlusImage(imgCBB);
                // Drawn as a square of Ancho points.
                _graph[paginaActual - 1].DrawImage(_Imagen, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception err)
            {
                this.msgRespuesta = "Error al imprimir CBB de pago. " + err.Message;
            }

            return false;
        }
        #endregion

        #region "IMPRIMIR_TEXTO"

        private void imprimirTexto(double x, double y, bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int Ancho)
        {
            // Overload with a default font size of 10.
            imprimirTexto(x, y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, Ancho, 10);
        }

        //IMPRIMIR TEXTO
        private void imprimirTexto(double x, double y, bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int Ancho, int Tamano)
        {
            // Draws text at fixed coordinates with a fixed Tahoma regular font, ignoring the
            // layout table; optional wrapping uses Ancho as a width in points, and a non-empty
            // label goes before the text or, with ARRIBA, on the line above it.
            try
            {
                
                XFont _XFont = new XFont("Tahoma", Tamano, XFontStyleEx.Regular);
                String _Cadena;
                double altura; //regresado del calculo
                double ancho;//regresado del calculo

                PdfSharp.Drawing.XRect _XRect; 

                // Same precedence as in Preparar_Impresion: either flag, and only for non-empty
                // text.
                if (LimitarTamanoTexto | Multilinea && Texto != "")
                {

                    if (Multilinea)
                    {
                        // Ancho in points becomes a character count, with 50 when it comes out as
                        // 0 or less.
                        double _anchoPuntos = ObtenerAnchoenLetras(Ancho , _XFont, _graph[paginaActual - 1]);
                        if (_anchoPuntos <= 0)
                        {
                            _anchoPuntos = 50;
                        }
                        Texto = Telnevo.Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(_anchoPuntos));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, Ancho);
                    }
                }

                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        // With ARRIBA the label and text are joined by a newline into one string
                        // drawn in one rectangle.
                        _Cadena = Etiketa + "\n" + Texto;

                    }
                    else
                    {
                        // Any other alignment value, including "IZQ", "DER" and an empty string,
                        // puts the label before the text on one line.
                        _Cadena = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    _Cadena = Texto;

                }
                // Rectangle sized to the measured string at the given x and y.
                altura = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Height;
                ancho = _graph[paginaActual - 1].MeasureString(_Cadena, _XFont).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                _XRect = new PdfSharp.Drawing.XRect(x, y, ancho, altura);
                _tf.DrawString(_Cadena, _XFont, XBrushes.Black, _XRect, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception err)
            {
                // The message includes the text and label that failed.
                this.msgRespuesta = err.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }

        #endregion

        //imprimir texto formateado
        #region "IMPRIMIR_TEXTO_EXTENSION"
        private double imprimirMultilineaExt(Double X, Double Y, PdfSharp.Drawing.XFont LaLetra, string Texto, int ancho)
        {

            // Draws justified text in a rectangle whose size comes from medir.MeasureStringExact
            // for the given width, and returns its height so the caller can advance;
            // Consultar_Campo passes numLetrasDescripcion as that width.
            try
            {

                PdfSharp.Drawing.XSize elTamaño = medir.MeasureStringExact(_graph[paginaActual - 1], Texto, LaLetra, ancho);
                
                PdfSharp.Drawing.XPoint Xy;
                

                Xy = new PdfSharp.Drawing.XPoint(X, Y);
               
                PdfSharp.Drawing.XRect xrectangulo;
                

                xrectangulo = new PdfSharp.Drawing.XRect(Xy, elTamaño);

                _tf.Alignment = (XParagraphAlignment.Justify);
                _tf.DrawString(Texto, LaLetra, XBrushes.Black, xrectangulo, XStringFormats.TopLeft);

                // The caller adds this height to LaCurrentY.
                return elTamaño.Height;

            }
            catch (Exception err)
            {
                this.msgRespuesta = err.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
            }
            // A failure returns 0, so the caller's position does not move.
            return 0;
        }
        #endregion

        private void NombrarVenta()
        {
            // File name from the configured sale noun and the id padded to six digits, e.g.
            // N_Venta "Venta" and id "57" give "Venta_000057.pdf".
            nombreArchivoDocumento = clsGlobales.Current.N_Venta + "_" + String.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";

        }
    }
}

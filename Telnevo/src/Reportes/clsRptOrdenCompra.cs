/*
 * Renders a purchase order as a PDF, placing each order field where a layout table says and in
 * that table's font and style. init must run first: it loads the order header and lines, loads the
 * layout, creates the document with its first page and sets the file name. crearDocumentoPDF then
 * draws the fixed fields, the watermark, the detail rows with page breaks, the totals and the page
 * numbers, and saves the file. The methods share state through fields: the header reader kept on
 * the order row, one graphics object per page plus a formatter for the current page, a running y
 * cursor, and totals built while rows are drawn. Most failures only leave text in msgRespuesta,
 * and drawing carries on with the fields that succeed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Content;


namespace Telnevo.Reportes
{   //Las fuentes son:
    //Base14 Fonts(Helvetica, Courier, Times, Symbol, ZapfDingbats)
    //        Asian Fonts(ChineseSimplified, ChineseTraditional, Japanese, Korean) see PDF Reference 1.3 Page 198
    //        TrueType Fonts(TrueTypeFonts compatible with Microsoft Windows)
    //        Type 1 Fonts(PostScript)

    internal class clsRptOrdenCompra
    {
        /// <summary>
        /// Public, so callers can read header columns after init. It stays on the order row that
        /// ConsultarDocumento read, and every header access in this class reads that same row by
        /// column name. Calling Read on it again would change what every later field shows.
        /// </summary>
        public System.Data.DataTableReader rdDocumento;
        /// <summary>
        /// Holds the order's detail lines. ConsultarDetalleDocumento clears and refills it, and the
        /// TBruto sum, the per-row drawing loop and contarCantidadRegistros all walk it in the same
        /// row order.
        /// </summary>
        private System.Data.DataTable dtDetalle = new System.Data.DataTable();
        /// <summary>
        /// Sum of the first tax over every detail row, built in imprimirDetalleDocumento and
        /// printed as IVA_TOTAL. It starts at 0 and is only ever added to, so it reflects one pass
        /// of the detail loop per instance.
        /// </summary>
        private decimal totalIVA1 = 0;
        /// <summary>
        /// Sum of the second tax (ivaNeto) over every detail row, printed as IVA2_TOTAL.
        /// </summary>
        private decimal totalIVA2 = 0;
        /// <summary>
        /// Gross amount built in the detail loop from quantity × price per row, plus each row's own
        /// totalBruto column when that column reads as a number. It feeds TOTAL_BRUTO, while
        /// SUBTOTAL and TOTALSINIVARET use TBruto instead.
        /// </summary>
        private decimal totalBruto = 0;
        /// <summary>
        /// Sum of each row's discount, including the value of free units, built in the detail loop.
        /// SUBTOTAL and TOTALSINIVARET subtract it from TBruto.
        /// </summary>
        private decimal totalDescuento = 0;

        /// <summary>
        /// Set by NombrarOrden during init. guardarDocumentoPDF uses it both as the file name and
        /// as the PDF title.
        /// </summary>
        public string nombreArchivoDocumento;
        /// <summary>
        /// Base folder given to init. The file is written in its Ordenes subfolder.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// The order total in words, in parentheses. It is set at the start of imprimirTotales and
        /// can be read by callers afterwards.
        /// </summary>
        public string totalenLetra;
        /// <summary>
        /// Formatted order total. It is set only when the TOTAL1 field is laid out and printable;
        /// otherwise it keeps its previous value.
        /// </summary>
        public string granTotal;
        /// <summary>
        /// Item summary text built for the CANT_TOTAL field. It is rebuilt on every page that draws
        /// that field.
        /// </summary>
        public string sumaArts;
        /// <summary>
        /// Holds only the latest message. Progress notes such as the character count from multiline
        /// formatting or the new-page notice also land here, so a non-empty value does not on its
        /// own mean that something failed.
        /// </summary>
        public string msgRespuesta;
        /// <summary>
        /// Created in init. Pages are added only through agregarPagina, so _graph and the formatter
        /// stay in step with the page list.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument _documentoPDF;
        /// <summary>
        /// Index i holds the graphics object for page i. agregarPagina appends to this list in the
        /// same call that adds the page, which keeps the two lists aligned for imprimirPaginacion.
        /// </summary>
        private System.Collections.Generic.List<PdfSharp.Drawing.XGraphics> _graph = new System.Collections.Generic.List<PdfSharp.Drawing.XGraphics>();
        /// <summary>
        /// The full layout table, loaded once by cargarDisenoImpresion. Each row describes one
        /// field by its CAMPO name, with position, font, flags and an ancho column whose meaning
        /// depends on the method reading it.
        /// </summary>
        private System.Data.DataTable dtCoordendas;
        /// <summary>
        /// Walks the layout rows inside imprimirHojaCompra. Preparar_Impresion, DibujarCuadro and
        /// ImprimirIDBarras read its current row, so they only work while that loop is on the row
        /// for their field.
        /// </summary>
        private System.Data.DataTableReader rdCoordendas;
        /// <summary>
        /// Left by Consultar_Campo on the matching layout row. prepararImpresionRdCampo,
        /// ImprimirMontoRdCampo and the concatenado checks in the detail loop read it, so each must
        /// follow the lookup for its own field.
        /// </summary>
        private System.Data.DataTableReader rdCampo;
        /// <summary>
        /// Text formatter for the current page. agregarPagina replaces it with one bound to the new
        /// page's graphics.
        /// </summary>
        private PdfSharp.Drawing.Layout.XTextFormatter _tf;
        /// <summary>
        /// Running y in points for detail lines. Lookups of fixed fields reset it to their layout
        /// y, detail lookups read it, and each row adds its own height.
        /// </summary>
        private double LaCurrentY = 0;
        /// <summary>
        /// Height of the description printed on the current row, or 0. Notes are drawn that far
        /// below the row's y, and the row advance adds it after the notes.
        /// </summary>
        private double ElAltoDescripcion = 0;
        /// <summary>
        /// Character limit from the last successful Consultar_Campo, used to cut descriptions and
        /// to size wrapped notes.
        /// </summary>
        private int numLetrasDescripcion = 0;
        /// <summary>
        /// Y limit in points at which the detail loop starts a new page. Each detail lookup reloads
        /// it from its own ancho column, and a value of 0 turns page breaks off.
        /// </summary>
        private double limiteCrecimiento;
        /// <summary>
        /// Rectangle prepared by the last Consultar_Campo or address part. Callers draw their text
        /// into it right after the lookup, before another lookup replaces it.
        /// </summary>
        private PdfSharp.Drawing.XRect xRectPosicion;
        /// <summary>
        /// Font prepared by the last Consultar_Campo. The address methods also overwrite it, and
        /// joined address parts reuse whatever it holds.
        /// </summary>
        private PdfSharp.Drawing.XFont xFontLetra;
        //Datos Calle
        private bool ImprimirCalle = false;
        private bool ImprimirColonia = false;
        private bool ImprimirCiudad = false;
        private bool ImprimirEstado = false;
        private bool ImprimirPais = false;

        /// <summary>
        /// Layout positions of the first address's parts in whole points, filled from the CALLE to
        /// PAIS layout rows. They start at 0 and keep their last values until a layout row replaces
        /// them.
        /// </summary>
        private int XCalle = 0;
        private int XColonia = 0;
        private int XCiudad = 0;
        private int XEstado = 0;
        private int XPais = 0;

        private int YCalle = 0;
        private int YColonia = 0;
        private int YCiudad = 0;
        private int YEstado = 0;
        private int YPais = 0;

        /// <summary>
        /// Font names for the address parts, copied from each layout row's font column.
        /// </summary>
        private string FontCalle;
        private string FontColonia;
        private string FontCiudad;
        private string FontEstado;
        private string FontPais;

        /// <summary>
        /// Font sizes for the address parts. They are converted as integers, so a layout size such
        /// as 8.5 fails to convert and ends the layout pass.
        /// </summary>
        private int SizeCalle = 0;
        private int SizeColonia = 0;
        private int SizeCiudad = 0;
        private int SizeEstado = 0;
        private int SizePais = 0;

        /// <summary>
        /// Style flags for each part. Only bold and underline go into the address fonts. A Unido
        /// flag marks that the following part continues on this part's line.
        /// </summary>
        private bool BoldCalle = false;
        private bool ItalicCalle = false;
        private bool UnderlineCalle = false;
        private bool UnidoCalle = false;
        private bool BoldColonia = false;
        private bool ItalicColonia = false;
        private bool UnderlineColonia = false;
        private bool UnidoColonia = false;
        private bool BoldCiudad = false;
        private bool ItalicCiudad = false;
        private bool UnderlineCiudad = false;
        private bool UnidoCiudad = false;
        private bool BoldEstado = false;
        private bool ItalicEstado = false;
        private bool UnderlineEstado = false;
        private bool UnidoEstado = false;
        private bool BoldPais = false;
        private bool ItalicPais = false;
        private bool UnderlinePais = false;
        private bool UnidoPais = false;

        //Datos Direcion2
        private bool ImprimirCalle2 = false;
        /// <summary>
        /// Print flags for the second address, filled from the CALLE2 to PAIS2 layout rows. The
        /// second address reads the same order columns as the first; only its placement and style
        /// come from these values.
        /// </summary>
        private bool ImprimirColonia2 = false;
        private bool ImprimirCiudad2 = false;
        private bool ImprimirEstado2 = false;
        private bool ImprimirPais2 = false;

        private int XCalle2 = 0;
        private int XColonia2 = 0;
        private int XCiudad2 = 0;
        private int XEstado2 = 0;
        private int XPais2 = 0;

        private int YCalle2 = 0;
        private int YColonia2 = 0;
        private int YCiudad2 = 0;
        private int YEstado2 = 0;
        private int YPais2 = 0;

        private string FontCalle2;
        private string FontColonia2;
        private string FontCiudad2;
        private string FontEstado2;
        private string FontPais2;

        private int SizeCalle2 = 0;
        private int SizeColonia2 = 0;
        private int SizeCiudad2 = 0;
        private int SizeEstado2 = 0;
        private int SizePais2 = 0;

        private bool BoldCalle2 = false;
        private bool ItalicCalle2 = false;
        private bool UnderlineCalle2 = false;
        private bool UnidoCalle2 = false;
        private bool BoldColonia2 = false;
        private bool ItalicColonia2 = false;
        private bool UnderlineColonia2 = false;
        private bool UnidoColonia2 = false;
        private bool BoldCiudad2 = false;
        private bool ItalicCiudad2 = false;
        private bool UnderlineCiudad2 = false;
        private bool UnidoCiudad2 = false;
        private bool BoldEstado2 = false;
        private bool ItalicEstado2 = false;
        private bool UnderlineEstado2 = false;
        private bool UnidoEstado2 = false;
        private bool BoldPais2 = false;
        private bool ItalicPais2 = false;
        private bool UnderlinePais2 = false;
        private bool UnidoPais2 = false;
        //Para Resumen Documento
        private decimal SubTotal_CIVA = 0;
        /// <summary>
        /// Sum of net line amounts whose first-tax rate is zero or missing, printed by
        /// SUBTOTAL_SIVA and SUBTOTAL_SIVA2. SubTotal_CIVA above takes the lines with a positive
        /// rate.
        /// </summary>
        private decimal Subtotal_SIVA = 0;
        /// <summary>
        /// Sum of the quantities of all detail rows, recomputed by contarCantidadRegistros.
        /// </summary>
        private decimal totalCantidadArticulos = 0;
        /// <summary>
        /// Number of detail rows, kept as a decimal so it prints beside the quantity sum in the
        /// same way.
        /// </summary>
        private decimal totalTipoArticulos = 0;

        /// <summary>
        /// The page most recently added, or the page being numbered inside imprimirPaginacion.
        /// </summary>
        private PdfSharp.Pdf.PdfPage _paginaPDF;
        /// <summary>
        /// Number of pages added so far, and also the 1-based number of the page being drawn. It is
        /// 0 until init adds the first page.
        /// </summary>
        private int paginaActual;
        /// <summary>
        /// Gross amount for SUBTOTAL and TOTALSINIVARET: the header's totalBruto when it can be
        /// read, otherwise the rounded sum of the lines.
        /// </summary>
        private decimal TBruto = 0;
        /// <summary>
        /// The header's totalIVAACREDITABLE, or 0 if it could not be read. SUBTOTAL_CIVA_NETO and
        /// TOTALSINIVARET add it, while IVA_TOTAL prints the sum built from the lines.
        /// </summary>
        private decimal totalIVA = 0;

        /// <summary>
        /// Loads the order header and then its detail lines. It returns true only when both loads
        /// succeed.
        /// </summary>
        private bool ConsultarDocumento(string serie, string id)
        {
            int idOrden;
            // Only an integer id reaches the query text. Non-numeric ids return false before
            // anything is queried.
            if (!int.TryParse(id, out idOrden))
                return false;
            // The query filters ordenesCompra by the parsed integer id, and only the first
            // returned row is used.
            string cadenaPedido = "select * from ordenesCompra where id = " + idOrden;
            try
            {
                // GetData2 returns a table that the reader wraps. The reader is kept in the field
                // rather than disposed, because later code keeps reading the header from it.
                rdDocumento = new System.Data.DataTableReader(Conexiones.clsConexion.GetData2(cadenaPedido));
                // If no order matches, the method falls through to false without touching
                // dtDetalle.
                if (rdDocumento.HasRows)
                {
                    // Returning inside the loop leaves rdDocumento on the first row. Later code
                    // reads header columns by name from that row without calling Read again.
                    while (rdDocumento.Read())
                    {
                        // The serie argument is passed along, but the detail query uses only the
                        // id.
                        return ConsultarDetalleDocumento(serie, id);
                    }
                }
            }
            catch { }

            // Reached when the order has no row or when anything before the detail load throws.
            // The empty catch above discards the exception text.
            return false;
        }

        /// <summary>
        /// Loads the detail lines into dtDetalle, replacing earlier rows, and sets TBruto and
        /// totalIVA from the header.
        /// </summary>
        private bool ConsultarDetalleDocumento(string serieDocto, string idDocto)
        {
            try
            {
                // ConsultarDocumento has already checked that the id is an integer. A conversion
                // failure here would land in the outer catch and return false.
                string strSql = "select * from detalleOrdenes where idOrden = " + Convert.ToInt32(idDocto);

                // TBruto and dtDetalle are reset first, so loading again on the same instance does
                // not add to the previous order's lines.
                TBruto = 0;
                dtDetalle.Clear();
                using (var reader = new System.Data.DataTableReader(Conexiones.clsConexion.GetData3(strSql)))
                {
                    // Load creates the table's columns from the reader, so the column names used
                    // later come from detalleOrdenes.
                    dtDetalle.Load(reader);
                }

                // A row with a null or non-numeric cantidad or precio throws here. The outer catch
                // then returns false, with dtDetalle already filled.
                foreach (System.Data.DataRow row in dtDetalle.Rows)
                {
                    // Each line is rounded to two decimals before summing. For example, 3 × 1.335
                    // = 4.005 becomes 4.00 or 4.01 depending on rounding, rather than adding
                    // 4.005.
                    TBruto += Convert.ToDecimal(string.Format("{0:#0.00}", Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"])));
                }
                try
                {
                    // If the header has a readable totalBruto, it replaces the sum above. The row
                    // sum only stands when that column is missing or not convertible.
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch { }
                // If the column is absent or not numeric, totalIVA keeps its earlier value, which
                // is 0 on a fresh instance.
                try
                {
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch { }
                // True means the lines loaded. It does not mean that totalBruto or
                // totalIVAACREDITABLE were present.
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Loads every layout row at once. All later field lookups scan this in-memory table
        /// instead of querying again.
        /// </summary>
        private void cargarDisenoImpresion()
        {
            dtCoordendas = Conexiones.clsConexion.GetData("select * from TBLIMPRIMIRORDENCOMPRA");
        }

        /// <summary>
        /// The order must be read before the layout and the first page. The header reader is left
        /// positioned on the order row, which every later rdDocumento access depends on.
        /// </summary>
        public bool init(string laSerie, string elId, string laRutaArchivo)
        {
            // The result is ignored. If the order is not found, drawing continues, and header
            // reads fail inside their own try blocks.
            ConsultarDocumento(laSerie, elId);
            // The layout must be loaded before any drawing, since every field position and font
            // comes from it.
            cargarDisenoImpresion();
            rutaArchivo = laRutaArchivo;

            // A new, empty document. Nothing can be drawn until agregarPagina adds the first page.
            _documentoPDF = new PdfSharp.Pdf.PdfDocument();
            // Sets paginaActual to 1 and prepares _graph[0] and _tf, which every drawing method
            // indexes.
            agregarPagina();
            // elId must be numeric here. A non-numeric id throws from NombrarOrden, and the
            // exception leaves init.
            NombrarOrden(elId);
            // Always true when it returns. A missing order only shows up later as empty or failed
            // fields.
            return true;

        }
        /// <summary>
        /// The order matters. The header loads the stored totals that the detail loop then adds to,
        /// totals are drawn after the loop has accumulated them, and page numbers come last, once
        /// the page count is final.
        /// </summary>
        public void crearDocumentoPDF()
        {
            // Draws the fixed layout on page one and fills the address layout fields in the same
            // pass.
            imprimirHojaCompra(rdDocumento);
            // The watermark is drawn only on the page that is current at this point, which is the
            // first page.
            _ = ImprimirMarca();
            // May add pages, and redraws the fixed layout on each new one.
            imprimirDetalleDocumento();
            // Totals land on the last page, because paginaActual points to it once the detail loop
            // ends.
            imprimirTotales(rdDocumento);
            imprimirPaginacion();
            // The save result is discarded. On failure the reason is only in msgRespuesta.
            _ = guardarDocumentoPDF();
        }

        /// <summary>
        /// This has to run after every page exists so the total page count is final. Each page
        /// keeps its own graphics object in _graph at the same index as the page.
        /// </summary>
        private void imprimirPaginacion()
        {
            try
            {
                // A fixed 6-point Verdana font, independent of the layout table.
                PdfSharp.Drawing.XFont _fontLetra = new XFont("Verdana", 6);
                PdfSharp.Drawing.XBrush _xbrush = XBrushes.Black;
                // Computed once, because no page is added inside the loop.
                string nPaginas = this._documentoPDF.Pages.Count.ToString();

                for (int i = 0; i < this._documentoPDF.Pages.Count; i++)
                {
                    this._paginaPDF = this._documentoPDF.Pages[i];
                    // The page number sits in a strip one font-height tall at the very bottom of
                    // the page, centred across the full width.
                    var _yMargen = new XRect(0, this._paginaPDF.Height - _fontLetra.Height, this._paginaPDF.Width, _fontLetra.Height);
                    // Drawing goes straight to each page's graphics rather than through _tf, which
                    // is bound only to the last page. For example, the second page of a three-page
                    // document shows "Pagina 2 de 3".
                    this._graph[i].DrawString("Pagina " + (i + 1).ToString() + " de " + nPaginas, _fontLetra, _xbrush, _yMargen, PdfSharp.Drawing.XStringFormats.Center);
                }
            }
            catch (Exception exxx)
            {
                // Pages numbered before the failure keep their numbers, and the reason is appended
                // to the fixed text.
                msgRespuesta = "No se pudo insertar paginación" + exxx.Message;
            }
        }

        /// <summary>
        /// Writes to an "Ordenes" folder under rutaArchivo using the name set by NombrarOrden. On
        /// failure it returns false and leaves the reason in msgRespuesta.
        /// </summary>
        public bool guardarDocumentoPDF()
        {
            try
            {
                // The title is set before saving, so it is written into the file's metadata.
                this._documentoPDF.Info.Title = nombreArchivoDocumento;
                // The path is rutaArchivo, then \Ordenes\, then the file name, joined with
                // backslashes.
                this._documentoPDF.Save(rutaArchivo + "\\Ordenes\\" + nombreArchivoDocumento);
                return true;
            }
            catch (System.Exception exx)
            {
                // The message names the usual cause, a file held open elsewhere, and appends the
                // exception text.
                msgRespuesta = "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + exx.Message;
            }
            return false;
        }

        /// <summary>
        /// Builds the font from a layout row: the "font" name, "fontsize" and the bold and
        /// underline flags. A missing, unreadable, zero or negative size becomes 9. Flags count
        /// only when their text is "true" in any case.
        /// </summary>
        private PdfSharp.Drawing.XFont _Font(System.Data.DataTableReader Lector)
        {
            float fontsize = 9;

            try
            {
                // A null or non-numeric fontsize leaves the default of 9 through the empty catch.
                fontsize = Convert.ToSingle(Lector["fontsize"].ToString());
            }
            catch
            { }

            if (fontsize <= 0)
                fontsize = 9;

            PdfSharp.Drawing.XFontStyleEx fontstyle;

            // The italic column is not read here, so fonts built from layout rows are never
            // italic.
            if (Lector["bold"].ToString().ToLower() == "true")
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                {
                    fontstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                }
                else
                {
                    fontstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                }
            }
            else
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                {
                    fontstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                }
                else
                {
                    fontstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                }
            }

            // The font name comes straight from the layout row's font column.
            return new PdfSharp.Drawing.XFont(Lector["font"].ToString(), fontsize, fontstyle);
        }

        /// <summary>
        /// Draws every fixed layout field on the current page. It is called once per page, so
        /// anything drawn here repeats on each page. Address parts are only collected inside the
        /// loop and are drawn after it, because concatenated parts need the end position of the
        /// part before them.
        /// </summary>
        private void imprimirHojaCompra(System.Data.DataTableReader rdDocto)
        {
            // Remembers the field being handled, so the catch below can name it.
            string campoActual = "";
            try
            {
                // The reader is disposed when this block ends, so rdCoordendas must not be read
                // after the loop. With no layout rows, nothing is drawn, including the addresses.
                using (rdCoordendas = new System.Data.DataTableReader(dtCoordendas))
                    if (!rdCoordendas.HasRows) { msgRespuesta = "Error, no hay registro de diseño."; return; } else
                        while (rdCoordendas.Read())
                        {
                            // Field names are matched case-sensitively here, unlike in
                            // Consultar_Campo and ImprimirMarca, which compare in upper case. So
                            // "MiReferencia" matches only with that exact casing.
                            switch (campoActual = rdCoordendas["campo"].ToString())
                            {
                                case "MIEMPRESA":
                                    // Header fields draw through Preparar_Impresion, which reads
                                    // position and style from the current rdCoordendas row. It
                                    // must therefore be called while that reader is on the
                                    // matching row.
                                    Preparar_Impresion(false, Globales.clsGlobales.Current.MiEmpresa, "", false, "");
                                    break;

                                case "MICONTACTO":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiContacto, "", false, "");
                                        break;
                                    }

                                case "MICORREOE":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiCorreo, "", false, "");
                                        break;
                                    }

                                case "MICALLENUM":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiCalleNum, "", false, "");
                                        break;
                                    }

                                case "MICOLONIA":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiColonia, "", false, "");
                                        break;
                                    }

                                case "MICIUDADEP":
                                    {
                                        // City, state, country and postal code are joined with
                                        // single spaces into one field, so an empty part leaves a
                                        // double space.
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiCiudad + " " + Globales.clsGlobales.Current.MiEstado + " " + Globales.clsGlobales.Current.MiPais + " " + Globales.clsGlobales.Current.MiCodigoPostal, "", false, "");
                                        break;
                                    }

                                case "MIRFC":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiRFC, "", false, "");
                                        break;
                                    }
                                case "MiReferencia":
                                    {
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiReferencia, "", false, "");
                                        break;
                                    }

                                case "MITELEFONO":
                                    {
                                        // The "Tel." label appears only when the layout row's
                                        // etiqueta column is "True" and the phone is not empty.
                                        Preparar_Impresion(false, Globales.clsGlobales.Current.MiTelefono, "Tel.", false, "");
                                        break;
                                    }

                                case "IDCLIENTE":
                                    {
                                        // The supplier id is padded to five digits, so 37 prints
                                        // as "00037".
                                        Preparar_Impresion(false, string.Format("{0:00000}", Convert.ToInt32(rdDocto["idProveedor"])), "ID " + Globales.clsGlobales.Current.n_Proveedor + ":", false, "");
                                        break;
                                    }

                                case "RFC":
                                    Preparar_Impresion(false, rdDocto["rfc"].ToString(), "RFC:", false, "");
                                    break;
                                case "NIT":
                                    Preparar_Impresion(false, rdDocto["NIT"].ToString(), "REF:", false, "");
                                    break;

                                case "NOMBRE":
                                    // The label uses the program's configured name for the party,
                                    // followed by a colon.
                                    Preparar_Impresion(false, rdDocto["nombre"].ToString(), (Globales.clsGlobales.Current.N_Cliente + ":"), false, "");
                                    break;

                                case "CONTACTO":
                                    Preparar_Impresion(false, rdDocto["CONTACTO"].ToString(), "CONTACTO:", false, "");
                                    break;

                                // Address parts only store their layout here. Their "Concatenado"
                                // flag means the next part follows on the same line, in this
                                // part's font.
                                case "CALLE":
                                    {
                                        // These conversions need "True" or "False" text. Any other
                                        // value throws, and the outer catch then ends the whole
                                        // pass, skipping the later layout rows and both addresses.
                                        ImprimirCalle = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        // Positions are converted as whole points.
                                        XCalle = Convert.ToInt32(rdCoordendas["x"]);
                                        YCalle = Convert.ToInt32(rdCoordendas["y"]);
                                        FontCalle = rdCoordendas["font"].ToString();
                                        // The size must be an integer string here. _Font, by
                                        // contrast, falls back to 9 when the size cannot be read.
                                        SizeCalle = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldCalle = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicCalle = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineCalle = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoCalle = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "COLONIA":
                                    {
                                        ImprimirColonia = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XColonia = Convert.ToInt32(rdCoordendas["x"]);
                                        YColonia = Convert.ToInt32(rdCoordendas["y"]);
                                        FontColonia = rdCoordendas["font"].ToString();
                                        SizeColonia = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldColonia = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicColonia = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineColonia = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoColonia = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "CIUDAD":
                                    {
                                        ImprimirCiudad = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XCiudad = Convert.ToInt32(rdCoordendas["x"]);
                                        YCiudad = Convert.ToInt32(rdCoordendas["y"]);
                                        FontCiudad = rdCoordendas["font"].ToString();
                                        SizeCiudad = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldCiudad = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicCiudad = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineCiudad = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoCiudad = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "ESTADO":
                                    {
                                        ImprimirEstado = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XEstado = Convert.ToInt32(rdCoordendas["x"]);
                                        YEstado = Convert.ToInt32(rdCoordendas["y"]);
                                        FontEstado = rdCoordendas["font"].ToString();
                                        SizeEstado = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldEstado = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicEstado = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineEstado = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoEstado = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "PAIS":
                                    {
                                        ImprimirPais = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XPais = Convert.ToInt32(rdCoordendas["x"]);
                                        YPais = Convert.ToInt32(rdCoordendas["y"]);
                                        FontPais = rdCoordendas["font"].ToString();
                                        SizePais = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldPais = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicPais = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlinePais = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoPais = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "TELEFONO":
                                    Preparar_Impresion(false, rdDocto["telefono"].ToString(), "TEL.", false, "");
                                    break;
                                case "FECHAA":
                                    // Dates are cut to ancho characters. A value shorter than that
                                    // prints whole.
                                    Preparar_Impresion(false, rdDocto["FECHAA"].ToString(), "F.ALTA:", true, "");
                                    break;
                                // All box rows draw the same way. The number in the name only
                                // allows up to eight separate rows.
                                case "CUADRO1":
                                    // DibujarCuadro reads the current layout row, which is why it
                                    // takes no arguments.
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
                                    {
                                        // Only the exact text "True" enables the logo. The
                                        // fontsize column is passed as the logo's side length.
                                        if (rdCoordendas["imprimir"].ToString() == "True")
                                        { ImprimirLogotipo(Convert.ToInt32(rdCoordendas["X"].ToString()), Convert.ToInt32(rdCoordendas["Y"].ToString()), Convert.ToInt32(rdCoordendas["fontsize"].ToString())); }
                                        break;
                                    }

                                case "IDVENTA":
                                    // The order id is padded to six digits, the same as the file
                                    // name and the code below.
                                    Preparar_Impresion(false, string.Format("{0:000000}", Convert.ToInt32(rdDocto["id"])), "ID:", false, "");
                                    break;
                                case "STATUS":
                                    Preparar_Impresion(false, rdDocto["STATUS"].ToString(), "ESTATUS:", false, "");
                                    break;
                                case "ID_CB":
                                    // The barcode gets the raw id text; ImprimirIDBarras pads it
                                    // itself.
                                    ImprimirIDBarras(rdDocto["id"].ToString());
                                    break;
                                case "REFERENCIA":
                                    Preparar_Impresion(false, rdDocto["REFERENCIA"].ToString(), "", false, "");
                                    break;
                                case "FECHAR":
                                    Preparar_Impresion(false, rdDocto["FECHAR"].ToString(), "F. REFERENCIA",
                                    true, "");
                                    break;
                                case "FECHAV":
                                    Preparar_Impresion(false, rdDocto["FECHAV"].ToString(), "", true, "");
                                    break;
                                case "FORMAPAGO":
                                    Preparar_Impresion(false, rdDocto["FORMAPAGO"].ToString(), "FORMA PAGO:", false, "");
                                    break;
                                case "MONEDA":
                                    Preparar_Impresion(false, rdDocto["MONEDA"].ToString(), "MONEDA:", false, "");
                                    break;
                                case "TC":
                                    Preparar_Impresion(false, rdDocto["TC"].ToString(), "TIPO DE CAMBIO", false, "");
                                    break;
                                // Recounts the lines each time, so the summary is the same on
                                // every page.
                                case "CANT_TOTAL":
                                    {
                                        // The counts are rebuilt before use, because
                                        // contarCantidadRegistros clears its totals first.
                                        contarCantidadRegistros();
                                        // For example, lines of 10 and 4 units give "Total de
                                        // Orden: 14 ", then the configured item name, then "(S) EN
                                        // 2 TIPO(S)".
                                        sumaArts = "Total de Orden: " + totalCantidadArticulos.ToString() + " " + Globales.clsGlobales.Current.N_Articulo + "(S) EN " + totalTipoArticulos.ToString() + " TIPO(S)";
                                        Preparar_Impresion(false, sumaArts, "", false, "");
                                    }
                                    break;
                                case "IDEMPLEADOA":
                                    // The employee id is padded to three digits, so 7 prints as
                                    // "007". A null or non-numeric value prints nothing.
                                    try { Preparar_Impresion(false, string.Format("{0:000}", Convert.ToInt32(rdDocto["idempleadoa"])), "", false, ""); } catch { }
                                    break;
                                case "INTERES_M":
                                    // The stored rate is a fraction, so 0.025 prints as "2.5%".
                                    Preparar_Impresion(false, (Convert.ToSingle(rdDocto["INTERES_M"]) * 100).ToString() + "%", "", false, "");
                                    break;
                                case "FECHAR2":
                                    // FECHAR2 and FECHAV2 print the same dates as FECHAR and
                                    // FECHAV, without a label and cut to ancho characters.
                                    Preparar_Impresion(false, rdDocto["fechar"].ToString(), "", true, "");
                                    break;
                                case "FECHAV2":
                                    Preparar_Impresion(false, rdDocto["fechav"].ToString(), "", true, "");
                                    break;
                                case "TOTALETRA2":
                                    // The amount in words is built from the stored total and
                                    // currency, the same source imprimirTotales uses.
                                    Preparar_Impresion(false, "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper(), "", false, "");
                                    break;
                                case "NOMBRE2":
                                    // A second copy of the supplier name, placed by its own layout
                                    // row.
                                    Preparar_Impresion(false, rdDocto["NOMBRE"].ToString(), "", false, "");
                                    break;

                                case "CALLE2":
                                    {
                                        // The second address takes its layout from these *2 rows.
                                        // They change only placement and style, not the data.
                                        ImprimirCalle2 = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XCalle2 = Convert.ToInt32(rdCoordendas["x"]);
                                        YCalle2 = Convert.ToInt32(rdCoordendas["y"]);
                                        FontCalle2 = rdCoordendas["font"].ToString();
                                        SizeCalle2 = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldCalle2 = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicCalle2 = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineCalle2 = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoCalle2 = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "COLONIA2":
                                    {
                                        ImprimirColonia2 = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XColonia2 = Convert.ToInt32(rdCoordendas["x"]);
                                        YColonia2 = Convert.ToInt32(rdCoordendas["y"]);
                                        FontColonia2 = rdCoordendas["font"].ToString();
                                        SizeColonia2 = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldColonia2 = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicColonia2 = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineColonia2 = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoColonia2 = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "CIUDAD2":
                                    {
                                        ImprimirCiudad2 = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XCiudad2 = Convert.ToInt32(rdCoordendas["x"]);
                                        YCiudad2 = Convert.ToInt32(rdCoordendas["y"]);
                                        FontCiudad2 = rdCoordendas["font"].ToString();
                                        SizeCiudad2 = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldCiudad2 = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicCiudad2 = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineCiudad2 = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoCiudad2 = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "ESTADO2":
                                    {
                                        ImprimirEstado2 = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XEstado2 = Convert.ToInt32(rdCoordendas["x"]);
                                        YEstado2 = Convert.ToInt32(rdCoordendas["y"]);
                                        FontEstado2 = rdCoordendas["font"].ToString();
                                        SizeEstado2 = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldEstado2 = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicEstado2 = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlineEstado2 = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoEstado2 = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "PAIS2":
                                    {
                                        ImprimirPais2 = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                        XPais2 = Convert.ToInt32(rdCoordendas["x"]);
                                        YPais2 = Convert.ToInt32(rdCoordendas["y"]);
                                        FontPais2 = rdCoordendas["font"].ToString();
                                        SizePais2 = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                        BoldPais2 = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                        ItalicPais2 = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                        UnderlinePais2 = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                        UnidoPais2 = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                        break;
                                    }

                                case "NOTAS":
                                    // Notes print as one line here, because Multilinea is false.
                                    Preparar_Impresion(false, rdDocto["notas"].ToString(), "", false, "");
                                    break;
                                case "DIRENVIO":
                                    // The shipping address column prints as stored, as one field.
                                    Preparar_Impresion(false, rdDocto["dirEnvio"].ToString(), "", false, "");
                                    break;
                                case "ETIKETA":
                                    // A fixed caption, not read from the order.
                                    Preparar_Impresion(false, "Orden Compra", "", false, "");
                                    break;

                                //CAMPOS NO UTILIZADOS:
                                case "MINIT": break;
                                // These names are accepted and skipped so they do not reach the
                                // default case and overwrite msgRespuesta. Some are drawn
                                // elsewhere: MARCA by ImprimirMarca, and the detail and total
                                // fields through Consultar_Campo.
                                case "CATALOGOCTE": break;
                                case "RUTA": break;
                                case "USOCFDI": break;
                                case "FORMAENTREGA": break;
                                case "REGIMENFISCALCLIENTE": break;
                                case "GIRO": break;
                                case "CLASIFICACION": break;
                                case "SERIE": break;
                                case "APROBACION": break;
                                case "FAPROBACION": break;
                                case "CERTIFICADOSAT": break;
                                case "SELLOCFDI": break;
                                case "METODOPAGO": break;
                                case "CADENAORIGINAL": break;
                                case "SELLOSAT": break;
                                case "SELLOCANCELACIONSAT": break;
                                case "FCANCELACIONSAT": break;
                                case "UUID": break;
                                case "CERTIFICADOCSD": break;
                                case "FCERTIFICADOSAT": break;
                                case "CADENASAT": break;
                                case "LUGAREXP": break;
                                case "LEYENDA1": break;
                                case "LEYENDA2": break;
                                case "LEYENDA3": break;
                                case "LEYENDA4": break;
                                case "CBB": break;
                                case "MARCA": break;
                                case "IMAGENFONDO": break;
                                case "FECHAEJECUCION": break;
                                case "FECHAD": break;
                                case "ORDENCOMPRA": break;
                                case "DESCPP": break;
                                case "DESCCREDITO": break;
                                case "CANTIDAD": break;
                                case "CODIGO": break;
                                case "DESCRIPCION": break;
                                case "PRECIO": break;
                                case "IMPORTE": break;
                                case "DESC1": break;
                                case "DESC2": break;
                                case "DESC3": break;
                                case "IVA": break;
                                case "IVA2": break;
                                case "DIVIDIRIMPORTE": break;
                                case "IMPORTESINIVA": break;
                                case "IMP_TOTAL": break;
                                case "UBICACIONES": break;
                                case "SERIE_DETALLE": break;
                                case "REFERENCIA_DETALLE": break;
                                case "UNIDADES": break;
                                case "CLAVEPROD": break;
                                case "PRECIO_NETO": break;
                                case "IMPRIMIRCOMPONENTES": break;
                                case "NOTASDETALLE": break;
                                case "CONDICIONES": break;
                                case "ATENDIDOX": break;
                                case "USUARIORESPONSABLE": break;
                                case "SUM_VTAS": break;
                                case "TOTALETRA": break;
                                case "TOTAL_BRUTO": break;
                                case "DESCUENTO": break;
                                case "SUBTOTAL": break;
                                case "SUBTOTAL_CIVA_NETO": break;
                                case "SUBTOTAL_CIVA": break;
                                case "SUBTOTAL_SIVA": break;
                                case "SUBTOTAL_SIVA2": break;
                                case "IVA_TOTAL": break;
                                case "ISR_RET": break;
                                case "IVA2_TOTAL": break;
                                case "IVA_RETENIDO": break;
                                case "TOTALSINIVARET": break;
                                case "TOTAL1": break;
                                case "TOTAL2": break;


                                default:
                                    // Unknown fields do not stop the loop. Only the last one is
                                    // reported, because msgRespuesta keeps only the latest
                                    // message.
                                    msgRespuesta = "VTA, No se encuentra: " + rdCoordendas["campo"].ToString();
                                    break;
                            }
                        }
                // The addresses use the values collected from the layout rows above. A part that
                // has no row keeps the values from the earlier page, or its defaults.
                Imprimir_Direccion(rdDocto);
                Imprimir_Direccion2(rdDocto);
            }
            catch (System.Exception ex)
            {
                // campoActual names the field being handled when the exception was raised. Fields
                // already drawn on the page stay drawn.
                msgRespuesta = "Error al consultar datos de la Orden de Compra.\r\n" + campoActual + " " + ex.Message;
            }
        }

        /// <summary>
        /// The same as Preparar_Impresion, but it reads the layout from rdCampo. The row must first
        /// be selected with Consultar_Campo.
        /// </summary>
        private void prepararImpresionRdCampo(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {
            try
            {
                // Only the exact text "True" in imprimir draws the field.
                if (rdCampo["imprimir"].ToString() != "True")
                {
                    return;
                }
                // Positions pass through Int32, so layout coordinates are used as whole points.
                double xPosicion = System.Convert.ToInt32(rdCampo["x"]);
                double YPosicion = System.Convert.ToInt32(rdCampo["y"]);
                double TamanoLetraY = 0;
                double TamanoLetraX = 0;
                PdfSharp.Drawing.XRect xrectPosicion;
                // The font comes from the same layout row as the position.
                PdfSharp.Drawing.XFont _fontLetra = _Font(rdCampo);
                string cadenaImprimir;
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Here ancho is a width in points, turned into a character count for
                        // wrapping.
                        double aa = ObtenerAnchoenLetras(Convert.ToInt32(rdCampo["ancho"]), _fontLetra, _graph[paginaActual - 1]);
                        if (aa <= 0) { aa = 50; }
                        // msgRespuesta is overwritten with the character count even when nothing
                        // fails.
                        msgRespuesta = "letras:" + aa.ToString();
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(aa));
                    }
                    else
                    {
                        // Text shorter than "ancho" makes Substring throw. The catch below then
                        // skips the field and records the message.
                        if (Texto != "") { Texto = Texto.Substring(0, Convert.ToInt32(rdCampo["ancho"])); }
                    }
                }
                // The label prints only when the layout row enables it and there is text. An empty
                // value prints nothing at all.
                if ((rdCampo["etiqueta"].ToString() == "True") && Texto != "")
                {
                    // "ARRIBA" puts the label on its own line and moves the value down by the
                    // label's height. Any other alignment joins the label and value with one
                    // space.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        cadenaImprimir = Texto;
                        TamanoLetraY = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Height;
                        TamanoLetraX = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Width;
                        this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                        xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
                        this._tf.DrawString(Etiketa, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        YPosicion += TamanoLetraY;
                    }
                    else
                    {
                        cadenaImprimir = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    cadenaImprimir = Texto;
                }

                // The rectangle is sized from the exact text being drawn, label included, so the
                // formatter places it at the layout position.
                TamanoLetraY = _graph[paginaActual - 1].MeasureString(cadenaImprimir, _fontLetra).Height;
                TamanoLetraX = _graph[paginaActual - 1].MeasureString(cadenaImprimir, _fontLetra).Width;

                this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
                this._tf.DrawString(cadenaImprimir, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (System.Exception exx)
            {
                // The message names the layout field from rdCampo, the row left by the last
                // lookup.
                msgRespuesta = exx.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + rdCampo["campo"]?.ToString();
            }
        }

        /// <summary>
        /// Converts a width in points into a character count by adding '0' characters until they
        /// reach that width. For example, if a '0' is 5 points wide, 52 points gives 11 characters.
        /// A width of zero or less gives 0, and callers then use 50.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, PdfSharp.Drawing.XFont TipoLetra, PdfSharp.Drawing.XGraphics laGraph)
        {
            string _Cadena = "";
            double LargoEnPuntos = 0;
            // The loop stops at the first length whose measured width is at least AnchoPuntos, so
            // the last '0' may reach past the width. With '0' at 5 points, a width of 50 stops at
            // exactly 10 characters.
            while (AnchoPuntos > LargoEnPuntos)
            {
                _Cadena += "0";
                LargoEnPuntos = laGraph.MeasureString(_Cadena, TipoLetra).Width;
            }
            // Text in other characters may be wider or narrower than this count of zeros.
            return _Cadena.Length;
        }

        /// <summary>
        /// Draws an amount with its right edge at the layout x. The label, if enabled, goes 140
        /// points to the left of that x, whatever the amount's width.
        /// </summary>
        private void ImprimirMontoRdCampo(string Monto, string Etiketa)
        {
            // Only the exact text "True" in imprimir draws the amount.
            if (rdCampo["imprimir"].ToString() != "True")
            {
                return;
            }
            PdfSharp.Drawing.XFont _fontLetra = _Font(rdCampo);
            // The amount is measured in the layout font, so its width can set the left edge.
            double TamanoLetraY = _graph[paginaActual - 1].MeasureString(Monto, _fontLetra).Height;
            double TamanoLetraX = _graph[paginaActual - 1].MeasureString(Monto, _fontLetra).Width;
            // For example, x = 500 and an amount 38 points wide start at 462, so every amount ends
            // at 500.
            double xPosicion = System.Convert.ToInt32(rdCampo["x"]) - TamanoLetraX;
            double YPosicion = System.Convert.ToInt32(rdCampo["y"]);
            PdfSharp.Drawing.XRect xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
            this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
            this._tf.DrawString(Monto, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            // The label is drawn only when the ETIQUETA column is "True".
            if (rdCampo["ETIQUETA"].ToString() == "True")
            {
                TamanoLetraY = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Height;
                TamanoLetraX = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Width;
                xPosicion = System.Convert.ToInt32(rdCampo["x"]);
                YPosicion = System.Convert.ToInt32(rdCampo["y"]);
                // With x = 500 the label starts at 360. A label wider than the gap before the
                // amount runs into it.
                xPosicion -= 140;
                xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
                this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                this._tf.DrawString(Etiketa, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
        }

        /// <summary>
        /// Totals read their layout through Consultar_Campo, which moves rdCampo to the right row.
        /// The Consultar_Campo calls only decide whether each total is laid out; the amounts are
        /// drawn by the call inside each if.
        /// </summary>
        private void imprimirTotales(System.Data.DataTableReader rdDocto)
        {
            // The amount in words comes from the stored order total and currency, not from the
            // totals built up from the lines.
            totalenLetra = "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper() + ")";

            // TOTALETRA draws its label on its own line above the words, when the label is
            // enabled.
            if (Consultar_Campo("TOTALETRA", false, false, totalenLetra, "TOTAL CON LETRA", "IZQ"))
            { prepararImpresionRdCampo(false, totalenLetra, "TOTAL CON LETRA", false, "ARRIBA"); }
            // The text passed to each lookup only sizes xRectPosicion, which ImprimirMontoRdCampo
            // does not use, since it measures the amount again. The label actually drawn is the
            // one given to ImprimirMontoRdCampo.
            if (Consultar_Campo("TOTAL_BRUTO", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalBruto), "TTL BRUTO:", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalBruto), "TTL BRUTO:"); }
            // totalDescuento is the sum built by the detail loop, so totals must follow
            // imprimirDetalleDocumento.
            if (Consultar_Campo("DESCUENTO", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalDescuento), "DESCTO:", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalDescuento), "DESCTO:"); }
            // The subtotal uses TBruto, the stored gross when available, minus the discount built
            // up from the lines and the header.
            if (Consultar_Campo("SUBTOTAL", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto - totalDescuento), "SUBTOTAL:", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto - totalDescuento), "SUBTOTAL:"); }
            // SUBTOTAL_CIVA_NETO adds the header's credited tax to the taxed net subtotal. For
            // example, 500 plus 80 prints 580.
            if (Consultar_Campo("SUBTOTAL_CIVA_NETO", false, false, totalenLetra, "SBTTL" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA + totalIVA), "SBTTL" + Globales.clsGlobales.Current.N_IVA1 + ":"); }
            if (Consultar_Campo("SUBTOTAL_CIVA", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SBTTL C" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SUBTTL C" + Globales.clsGlobales.Current.N_IVA1 + ":"); }
            // SUBTOTAL_SIVA and SUBTOTAL_SIVA2 print the same amount, so the layout can place it
            // in two spots.
            if (Consultar_Campo("SUBTOTAL_SIVA", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":"); }
            if (Consultar_Campo("SUBTOTAL_SIVA2", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":"); }
            // IVA_TOTAL uses the first tax summed over the lines, not the header's totalIVA.
            if (Consultar_Campo("IVA_TOTAL", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalIVA1), Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalIVA1), Globales.clsGlobales.Current.N_IVA1 + ":"); }
            try
            {
                // A missing totalISR goes through esNulo as "0". A value that does not convert
                // skips this field without a message.
                if (Consultar_Campo("ISR_RET", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:", "IZQ"))
                { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:"); }
            }
            catch { }
            if (Consultar_Campo("IVA2_TOTAL", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalIVA2), Globales.clsGlobales.Current.N_IVA2 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", totalIVA2), Globales.clsGlobales.Current.N_IVA2 + ":"); }
            try
            {
                // The retained tax is formatted straight from the header value. A failure skips
                // only this field.
                if (Consultar_Campo("IVA_RETENIDO", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:", "IZQ"))
                { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:"); }
            }
            catch { }
            // For example, TBruto 100, a discount of 14 and a header tax of 13.76 print 99.76.
            if (Consultar_Campo("TOTALSINIVARET", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto - totalDescuento + totalIVA), "TTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto - totalDescuento + totalIVA), "TTL S" + Globales.clsGlobales.Current.N_IVA1 + ":"); }
            if (Consultar_Campo("TOTAL1", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            {
                // The grand total comes from the header's total column, not from the sums built
                // here.
                granTotal = string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]);
                ImprimirMontoRdCampo(granTotal, "TOTAL:");
            }
            if (Consultar_Campo("TOTAL2", false, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            { ImprimirMontoRdCampo(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:"); }
        }

        /// <summary>
        /// Draws the column headers, then one line per detail row starting 20 points below the
        /// CANTIDAD header. When the running y reaches the limit read from a detail field's
        /// "ancho", it starts a new page and redraws the fixed layout before the remaining rows.
        /// </summary>
        private void imprimirDetalleDocumento()
        {
            try
            {
                // Captions are drawn at their fixed layout positions. A true result means at least
                // one caption was drawn.
                if (Imprimir_Encabezado_Detalle())
                {
                    _tf.DrawString(" ", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    _tf.DrawString(" ", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                }
                // Looking up CANTIDAD as a fixed field resets LaCurrentY to that header's layout
                // y, so the 20 points below are counted from the header line.
                _ = Consultar_Campo("CANTIDAD", false, false, "", "", "");
                LaCurrentY += 20.0;
                // Per-row values that are reassigned on every row before they are drawn.
                decimal _DESC;
                decimal iva;
                decimal ivaNeto;
                decimal imptotal;
                decimal importeSinIVA = 0;
                // Counts rows already drawn, so the last row can be recognised.
                int contador = 0;
                // Each row looks up every column's layout row again, so a column missing from the
                // layout is simply not printed.
                foreach (System.Data.DataRow row in dtDetalle.Rows)
                {
                    // These are running totals across all rows and all pages, added on top of the
                    // values loaded by imprimirHojaCompra.
                    totalBruto += (Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"]));
                    // A row without a readable totalBruto column adds nothing here.
                    try { totalBruto += Convert.ToDecimal(row["totalBruto"]); } catch { }
                    // The free quantity (cantdesc) is taken out before the three cascaded
                    // discounts. For example, cantidad 10, cantdesc 2 and precio 5 give 40; with
                    // desc1 0.10 and no other discounts importeSinIVA is 36.
                    decimal _Calculo1 = (Convert.ToDecimal(row["cantidad"]) - Convert.ToDecimal(row["cantdesc"])) * Convert.ToDecimal(row["precio"]);
                    importeSinIVA = (_Calculo1 * (decimal.One - Convert.ToDecimal(row["desc1"])) * (decimal.One - Convert.ToDecimal(row["desc2"])) * (decimal.One - Convert.ToDecimal(row["desc3"])));
                    // The row discount combines the cascade loss and the value of the free units.
                    // In the example that is (40 - 36) + 2 × 5 = 14.
                    _DESC = (_Calculo1 - importeSinIVA);
                    _DESC += Convert.ToDecimal(row["cantDesc"]) * Convert.ToDecimal(row["precio"]);
                    totalDescuento += _DESC;
                    // The second tax applies to the net amount. A null ivaCompra2 counts as 0. In
                    // the example, at 0.08, ivaNeto is 2.88.
                    ivaNeto = importeSinIVA * Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(row["ivaCompra2"].ToString(), "0"));
                    totalIVA2 += ivaNeto;
                    // The first tax applies to the net amount minus the second tax. In the
                    // example, at 0.16, (36 - 2.88) × 0.16 = 5.2992, and imptotal = 36 + 5.2992 +
                    // 2.88 = 44.1792.
                    iva = (importeSinIVA + ivaNeto) * Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(row["iva"].ToString(), "0"));
                    totalIVA1 += iva;
                    // Lines with a positive rate go to SubTotal_CIVA, the others to Subtotal_SIVA.
                    if (Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(row["iva"].ToString(), "0")) > decimal.Zero) { SubTotal_CIVA += importeSinIVA; } else { Subtotal_SIVA += importeSinIVA; }
                    // This is the unit price after all three discounts with both tax factors
                    // applied on top. Here the second tax multiplies rather than being subtracted
                    // as in the line amounts above.
                    var precioNeto = ((Convert.ToDecimal(row["PRECIO"]) * (decimal.One - Convert.ToDecimal(row["DESC1"])) * (decimal.One - Convert.ToDecimal(row["DESC2"])) * (decimal.One - Convert.ToDecimal(row["DESC3"])) * (decimal.One + Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(row["ivaCompra2"].ToString(), "0")))) * (decimal.One + Convert.ToDecimal(row["IVA"])));
                    // The line total adds both taxes to the net amount. This is the value printed
                    // in IMP_TOTAL and DIVIDIRIMPORTE.
                    imptotal = importeSinIVA + iva + ivaNeto;
                    // Detail lookups pass true for CurrentY, so text lands on the running line and
                    // limiteCrecimiento is reloaded from this field's ancho. The last printable
                    // detail field looked up in a row sets the limit that the page-break check
                    // below uses.
                    if (Consultar_Campo("CANTIDAD", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", row["cantidad"]), "", "IZQ"))
                    { _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", row["cantidad"]), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    // CODIGO passes no alignment, so its x is the left edge of the code.
                    if (Consultar_Campo("CODIGO", true, false, row["cODIGOART"].ToString(), "", ""))
                    { _tf.DrawString(row["cODIGOART"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    // The description height is reset per row. If DESCRIPCION is not printed, the
                    // line advances only by whatever NOTASDETALLE added.
                    ElAltoDescripcion = 0;
                    if (Consultar_Campo("DESCRIPCION", true, false, row["DESCRIPCION"].ToString(), "", ""))
                    {
                        // Descriptions are cut to the field's character count rather than wrapped,
                        // so each one takes a single line.
                        if (row["DESCRIPCION"].ToString().Length < numLetrasDescripcion)
                        {
                            _tf.DrawString(row["DESCRIPCION"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                            // The measured height of the text drawn becomes the row's line
                            // advance.
                            ElAltoDescripcion = _graph[paginaActual - 1].MeasureString(row["DESCRIPCION"].ToString(), xFontLetra).Height;
                        }
                        else
                        {
                            _tf.DrawString(row["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                            ElAltoDescripcion = _graph[paginaActual - 1].MeasureString(row["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra).Height;
                        }
                    }
                    // PRECIO is right-aligned to its x, like the other amount columns.
                    if (Consultar_Campo("PRECIO", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", row["PRECIO"]), "", "IZQ"))
                    { _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", row["PRECIO"]), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    // When both IMPORTESINIVA and IMPORTE are laid out, zero-tax rows use the
                    // IMPORTESINIVA column and taxed rows use IMPORTE, which splits amounts into
                    // two columns.
                    if (Consultar_Campo("IMPORTESINIVA", true, false, Utilerias.clsUtilerias.fMoneda(importeSinIVA), "", "IZQ"))
                    {
                        // The row's tax rate picks the column. A rate of 0 goes to IMPORTESINIVA;
                        // any other rate goes to IMPORTE, if that field is laid out.
                        if (Convert.ToDecimal(row["IVA"]) == 0)
                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(importeSinIVA), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        else
                        if (Consultar_Campo("IMPORTE", true, false, Utilerias.clsUtilerias.fMoneda(importeSinIVA), "", "IZQ"))
                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(importeSinIVA), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    else
                    if (Consultar_Campo("IMPORTE", true, false, Utilerias.clsUtilerias.fMoneda(importeSinIVA), "", "IZQ"))
                        _tf.DrawString(Utilerias.clsUtilerias.fMoneda(importeSinIVA), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                    // Discounts print as percentages with one or two decimals. 0.1 prints "10.0%"
                    // and 0.125 prints "12.5%".
                    if (Consultar_Campo("DESC1", true, false, (Convert.ToDecimal(row["DESC1"]) * 100).ToString("#0.0#") + "%", "", "IZQ"))
                    { _tf.DrawString((Convert.ToDecimal(row["DESC1"]) * 100).ToString("#0.0#") + "%", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    if (Consultar_Campo("DESC2", true, false, (Convert.ToDecimal(row["DESC2"]) * 100).ToString("#0.0#") + "%", "", "IZQ"))
                    { _tf.DrawString((Convert.ToDecimal(row["DESC2"]) * 100).ToString("#0.0#") + "%", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    if (Consultar_Campo("DESC3", true, false, (Convert.ToDecimal(row["DESC3"]) * 100).ToString("#0.0#") + "%", "", "IZQ"))
                    { _tf.DrawString((Convert.ToDecimal(row["DESC3"]) * 100).ToString("#0.0#") + "%", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    // The tax column prints the row's first-tax amount unless the layout asks for
                    // the rate.
                    if (Consultar_Campo("IVA", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", iva), "", "IZQ"))
                    {
                        // If concatenado is set on the IVA field, the rate is shown as a
                        // percentage instead of the amount. Looking it up again re-measures for
                        // the shorter text so that right alignment stays correct.
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            _ = Consultar_Campo("IVA", true, false, (Convert.ToDecimal(row["iva"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString((Convert.ToDecimal(row["iva"]) * 100).ToString("#0.0#") + "%", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else
                        { _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", iva), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    }
                    // The second-tax column follows the same rule, using ivaCompra2 as the rate.
                    if (Consultar_Campo("IVA2", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", ivaNeto), "", "IZQ"))
                    {
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            _ = Consultar_Campo("IVA2", true, false, (Convert.ToDecimal(row["ivaCompra2"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString((Convert.ToDecimal(row["ivaCompra2"]) * 100).ToString("#0.0#") + "%", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else
                        { _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", ivaNeto), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    }
                    // This splits the total the same way as IMPORTESINIVA: zero-tax rows go in the
                    // DIVIDIRIMPORTE column and others in IMP_TOTAL.
                    if (Consultar_Campo("DIVIDIRIMPORTE", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraTotales + "}", imptotal), "", "IZQ"))
                    {
                        if (Convert.ToDecimal(row["IVA"]) == 0)
                            _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraTotales + "}", imptotal), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); else
                        if (Consultar_Campo("IMP_TOTAL", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraTotales + "}", imptotal), "", "IZQ"))
                            _tf.DrawString(Utilerias.clsUtilerias.fTotales(imptotal), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    else
                    if (Consultar_Campo("IMP_TOTAL", true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraTotales + "}", imptotal), "", "IZQ"))
                        _tf.DrawString(Utilerias.clsUtilerias.fTotales(imptotal), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                    // The net unit price prints through the same money formatter as the line
                    // amounts.
                    if (Consultar_Campo("PRECIO_NETO", true, false, Utilerias.clsUtilerias.fMoneda(precioNeto), "", "IZQ"))
                    { _tf.DrawString(Utilerias.clsUtilerias.fMoneda(precioNeto), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft); }
                    // Row notes wrap across lines, and their height is added to LaCurrentY inside
                    // Consultar_Campo.
                    _ = Consultar_Campo("NOTASDETALLE", true, true, row["NOTAS"].ToString(), "", "");
                    // The row advance is the description height, added on top of any notes height
                    // already added by the lookup above.
                    LaCurrentY += ElAltoDescripcion;
                    contador++;
                    // No page is added after the last row, so totals never land alone on an empty
                    // page.
                    if (contador < dtDetalle.Rows.Count)
                        if (limiteCrecimiento != 0 && LaCurrentY >= limiteCrecimiento)
                        {
                            msgRespuesta = "Creando nueva pagina...";
                            // Resets the cursor to the header's layout y for the new page before
                            // adding the header's 20-point offset.
                            _ = Consultar_Campo("CANTIDAD", false, false, "", "", "");
                            LaCurrentY += 20.0;
                            // paginaActual moves to the new page before the fixed layout is
                            // redrawn, so everything from here on is drawn there. Column captions
                            // are not drawn again on the new page.
                            agregarPagina();
                            // The new page gets the full fixed layout again: company data, boxes,
                            // addresses and logo.
                            imprimirHojaCompra(rdDocumento);
                        }
                }
            }
            catch (System.Exception exx)
            {
                // A failure stops the remaining rows. Totals are still drawn afterwards, using the
                // sums built so far.
                msgRespuesta = exx.Message + "\r\n Al imprimir detalle de documento.";
            }
        }

        /// <summary>
        /// paginaActual is 1-based, while _graph and page indexes are 0-based. All drawing goes
        /// through _graph[paginaActual - 1] and the formatter built for that page.
        /// </summary>
        private void agregarPagina()
        {
            // Incremented before the graphics object is added, so paginaActual - 1 indexes it.
            paginaActual++;
            // AddPage appends a page to the document and returns it.
            _paginaPDF = _documentoPDF.AddPage();
            // The graphics object is kept in _graph and not disposed here, so later steps such as
            // page numbering can still draw on earlier pages.
            _graph.Add(PdfSharp.Drawing.XGraphics.FromPdfPage(_paginaPDF));
            // The text formatter is bound to one page's graphics and must be rebuilt here, or text
            // would keep going to the previous page.
            _tf = new XTextFormatter(_graph[paginaActual - 1]);
        }

        /// <summary>
        /// Draws a caption for each detail column that is in the layout and marked for printing. It
        /// returns whether at least one caption was drawn.
        /// </summary>
        private bool Imprimir_Encabezado_Detalle()
        {
            bool encontrado = false;

            // Each caption lookup passes false for CurrentY, so LaCurrentY ends at the y of the
            // last caption found. The detail loop then resets it from CANTIDAD.
            if (Consultar_Campo("CANTIDAD", false, false, "CANT:", "", "IZQ"))
            {
                _tf.DrawString("CANT:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("CODIGO", false, false, "CODIGO:", "", ""))
            {
                _tf.DrawString("CODIGO:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("DESCRIPCION", false, false, "DESCRIPCION", "", ""))
            {
                _tf.DrawString("DESCRIPCION:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("PRECIO", false, false, "PRECIO:", "", "IZQ"))
            {
                _tf.DrawString("PRECIO:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("IMPORTE", false, false, "IMPORTE", "", "IZQ"))
            {
                _tf.DrawString("IMPORTE:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            // IMPORTESINIVA and DIVIDIRIMPORTE share the "IMP. 0%:" caption because both hold the
            // zero-rate amounts.
            if (Consultar_Campo("IMPORTESINIVA", false, false, "IMP. 0%", "", "IZQ"))
            {
            _tf.DrawString("IMP. 0%:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("DESC1", false, false, "DESCTO:", "", "IZQ"))
            {
                _tf.DrawString("DESCTO:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            // Tax captions use the names configured for the first and second tax.
            if (Consultar_Campo("IVA", false, false, Globales.clsGlobales.Current.N_IVA1 + ":", "", "IZQ"))
            {
                _tf.DrawString(Globales.clsGlobales.Current.N_IVA1 + ":", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("IVA2", false, false, Globales.clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
            {
                _tf.DrawString(Globales.clsGlobales.Current.N_IVA2 + ":", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("DIVIDIRIMPORTE", false, false, "IMP. 0%:", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("IMP_TOTAL", false, false, "IMP.TTL", "", "IZQ"))
            {
                _tf.DrawString("IMP.TTL:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("UBICACIONES", false, false, "UBICACION:", "", ""))
            {
                _tf.DrawString("UBICACION:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("SERIE_DETALLE", false, false, "SERIE:", "", ""))
            {
                _tf.DrawString("SERIE:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("REFERENCIA_DETALLE", false, false, "REFERENCIA:", "", ""))
            {
                _tf.DrawString("REFERENCIA:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("UNIDADES", false, false, "UNIDAD:", "", ""))
            {
                _tf.DrawString("UNIDAD:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("CLAVEPROD", false, false, "CLAVE:", "", ""))
            {
                _tf.DrawString("CLAVE:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            if (Consultar_Campo("PRECIO_NETO", false, false, "P.NETO", "", "IZQ"))
            {
                _tf.DrawString("P.NETO:", xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                encontrado = true;
            }

            // Only imprimirDetalleDocumento reads this result.
            return encontrado;
        }

        /// <summary>
        /// The label argument is dropped; only the value text is measured and placed.
        /// </summary>
        private bool Consultar_Campo(string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion)
        {
            return Consultar_Campo(campo, CurrentY, MultiLinea, Cadena, Alineacion);
        }
        /// <summary>
        /// Finds the layout row whose CAMPO matches, ignoring case, and leaves rdCampo on that row
        /// so the caller can read its other columns. On success it also sets xFontLetra,
        /// numLetrasDescripcion and xRectPosicion. It returns false if the field is missing or its
        /// imprimir column is not exactly "True"; in that case none of those members change.
        /// </summary>
        private bool Consultar_Campo(string campo, bool CurrentY, bool MultiLinea, string Cadena, string Alineacion)
        {
            // Both positions stay 0 until a matching printable row is found.
            double yPosicion = 0;
            double xPosicion = 0;

            // A fresh reader over the whole layout table is made on every call, so lookups always
            // scan from the first row and the first matching row wins.
            rdCampo = new System.Data.DataTableReader(dtCoordendas);
            while (rdCampo.Read())
            {
                // Both names are upper-cased, so "cantidad" and "CANTIDAD" find the same layout
                // row.
                if (rdCampo["CAMPO"].ToString().ToUpper() == campo.ToUpper())
                {
                    // A matching row that is not printable ends the search at once. Later rows
                    // with the same name are not tried.
                    if (rdCampo["imprimir"].ToString() != "True") break;
                    // The font, character limit and rectangle are set before returning, so callers
                    // draw with the values of the field just looked up.
                    xFontLetra = _Font(rdCampo);
                    // "ancho" means a character count here, used to cut descriptions. If it is
                    // zero or negative, 50 characters are used.
                    numLetrasDescripcion = Convert.ToInt32(rdCampo["ancho"]);
                    if (numLetrasDescripcion <= 0) numLetrasDescripcion = 50;
                    // Multiline fields draw at once, one description height below the current
                    // line, and push LaCurrentY down by the height actually used. No rectangle is
                    // prepared for the caller.
                    if (MultiLinea == true)
                    {
                        // Notes are placed one description height below the row's y, so they sit
                        // under the description when one was printed.
                        double altoDescripcion = imprimirMultilineaExt(Convert.ToDouble(rdCampo["x"]), LaCurrentY + ElAltoDescripcion, xFontLetra, Cadena, numLetrasDescripcion);
                        LaCurrentY += altoDescripcion;
                        return true;
                    }
                    // The text is measured in the field's own font to size the rectangle. Callers
                    // must draw the same text for right alignment to hold.
                    double TamanoLetraY = _graph[paginaActual - 1].MeasureString(Cadena, xFontLetra).Height;
                    var TamanoLetraX = _graph[paginaActual - 1].MeasureString(Cadena, xFontLetra).Width;
                    // "IZQ" makes x the right edge of the text. For example, with x = 500 and a
                    // measured width of 40, drawing starts at 460, so amounts line up on their
                    // last digit.
                    if (Alineacion == "IZQ")
                    {
                        xPosicion = System.Convert.ToDouble(rdCampo["x"]) - TamanoLetraX;
                    }
                    else
                    {
                        xPosicion = System.Convert.ToDouble(rdCampo["x"]);
                    }
                    // Detail fields take their y from the running line. For these rows the "ancho"
                    // column is read as the page-break limit in points, not as a width.
                    if (CurrentY)
                    {
                        yPosicion = LaCurrentY;
                        limiteCrecimiento = System.Convert.ToDouble(rdCampo["ancho"]);
                    }
                    else
                    {
                        yPosicion = System.Convert.ToDouble(rdCampo["y"]);
                        // Any fixed lookup moves the detail cursor to that field's y, and that
                        // includes the total lookups after the detail loop.
                        LaCurrentY = yPosicion;
                    }
                    // Alignment is set back to left for the caller's next draw, since other
                    // methods leave the formatter justified.
                    this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                    xRectPosicion = new XRect(xPosicion, yPosicion, TamanoLetraX, TamanoLetraY);
                    return true;
                }
            }
            // False when no layout row has this name, or when the first match is not printable.
            return false;
        }

        /// <summary>
        /// Draws the order id as a QR image at the layout position. The "fontsize" column is used
        /// as the height and "ancho" as the width, with 90 when ancho is 0.
        /// </summary>
        private bool ImprimirIDBarras(string elID)
        {
            // Reads the current rdCoordendas row, so it only works from inside the layout loop.
            if (rdCoordendas["imprimir"].ToString() != "True")
                return false;
            float fontsize = 9;
            try
            {
                fontsize = Convert.ToSingle(rdCoordendas["fontsize"].ToString());
            }
            catch { }

            if (fontsize <= 0) fontsize = 9;
            System.Drawing.Font fuente = new System.Drawing.Font(rdCoordendas["font"].ToString(), fontsize);

            // Ids are padded to six digits, so the code holds digits only and numeric compaction
            // applies. For example, 42 is encoded as "000042".
            System.Drawing.Image imgIDBarras = crearIDBarras(string.Format("{0:000000}", Convert.ToInt32(elID)));
            try
            {
                // Coordinates and sizes must be integer text. A failure records the message and
                // returns false.
                int xPosicion = Convert.ToInt32(rdCoordendas["x"].ToString());
                int yPosicion = Convert.ToInt32(rdCoordendas["Y"].ToString());
                // The fontsize column is used as the image height in points.
                int Alto = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                int Ancho = Convert.ToInt32(rdCoordendas["ancho"].ToString());
                if (Ancho == 0)
                    Ancho = 90;
                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(imgIDBarras);
                // The image is scaled to Ancho × Alto points, so the square QR keeps its shape
                // only when both are equal.
                _graph[paginaActual - 1].DrawImage(img, xPosicion, yPosicion, Ancho, Alto);
                return true;
            }
            catch (System.Exception exx)
            {
                msgRespuesta = "Error al imprimir CBB. " + exx.Message;
            }
            return false;
        }

        /// <summary>
        /// At 72 DPI one image pixel maps to one PDF point. Module 2 makes each QR cell 2 points
        /// wide, and level H is the highest error correction, which gives the largest symbol.
        /// Returns null on failure, and the message is kept.
        /// </summary>
        private System.Drawing.Image crearIDBarras(string cadena)
        {
            try
            {
                // The code is set up as black cells on white with no rotation.
                DevExpress.BarCodes.BarCode CBB = new DevExpress.BarCodes.BarCode
                {
                    Symbology = DevExpress.BarCodes.Symbology.QRCode,
                    CodeText = cadena,
                    BackColor = System.Drawing.Color.White,
                    ForeColor = System.Drawing.Color.Black,
                    RotationAngle = 0,
                    DpiX = 72,
                    DpiY = 72,
                    Module = 2
                };
                // The binary data is the same text encoded with Encoding.Default. For a
                // digits-only id, each digit becomes one byte.
                CBB.CodeBinaryData = System.Text.Encoding.Default.GetBytes(CBB.CodeText);

                CBB.Options.QRCode.CompactionMode = DevExpress.BarCodes.QRCodeCompactionMode.Numeric;
                CBB.Options.QRCode.ErrorLevel = DevExpress.BarCodes.QRCodeErrorLevel.H;
                CBB.Options.QRCode.ShowCodeText = false;
                // The image is built from the settings above, without the text printed under the
                // code.
                return CBB.BarCodeImage;
            }
            catch (System.Exception exxx) { msgRespuesta = exxx.Message; }

            return null;
        }
        /// <summary>
        /// For example, lines of 3 and 2.5 units give 5.5 items in 2 types. A bad quantity stops
        /// the count at the rows summed so far.
        /// </summary>
        private void contarCantidadRegistros()
        {
            // Both totals are reset, so repeated calls, one per page, give the same result instead
            // of growing.
            totalCantidadArticulos = 0;
            totalTipoArticulos = 0;
            try
            {
                foreach (System.Data.DataRow row in dtDetalle.Rows)
                {
                    totalCantidadArticulos += Convert.ToDecimal(row["cantidad"]);
                    // Each row counts as one type, even when two rows hold the same article.
                    totalTipoArticulos += decimal.One;
                }
            }
            catch { }
        }
        /// <summary>
        /// The layout stores a box as x, y, a width in "fontsize" and a bottom edge in "ancho". For
        /// example, y = 100 and ancho = 250 give a box 150 points tall.
        /// </summary>
        private void DibujarCuadro()
        {
            // A box whose layout row is not printable is skipped.
            if (rdCoordendas["imprimir"].ToString() != "True")
                return;
            try
            {
                // Any layout value that does not convert skips the box with no message.
                int x = Convert.ToInt32(rdCoordendas["x"].ToString());
                int y = Convert.ToInt32(rdCoordendas["y"].ToString());
                int fontsize = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                int ancho = Convert.ToInt32(rdCoordendas["ancho"].ToString()) - y;
                DibujarCuadro(x, y, fontsize, ancho);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the outline of a rectangle on the current page, with X and Y as its top-left
        /// corner in points.
        /// </summary>
        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            PdfSharp.Drawing.XPen _linea = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 0.5);
            this._graph[paginaActual - 1].DrawRectangle(_linea, X, Y, Ancho, Alto);
        }

        /// <summary>
        /// Draws the first address. Each part starts at its own layout position unless the part
        /// before it is marked concatenated; then it continues on that line at the previous end x,
        /// in the previous font and line height.
        /// </summary>
        private bool Imprimir_Direccion(System.Data.DataTableReader rdDocto)
        {
            try
            {
                // alto, x and y carry the line height and end point of the last printed part, for
                // the next part to join.
                double alto = 0;
                double ancho = 0;
                double x = 0;
                double y = 0;
                // Street and number print as one string separated by a space.
                if (ImprimirCalle)
                {
                    PdfSharp.Drawing.XFontStyleEx _fstyle;

                    if (BoldCalle)
                    {
                        if (UnderlineCalle)
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                        }
                    }
                    else
                    {
                        if (UnderlineCalle)
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                        }
                    }

                    // The address font is built from the stored size and flags; italic is not
                    // applied.
                    xFontLetra = new PdfSharp.Drawing.XFont(FontCalle, SizeCalle, _fstyle);
                    // Street and number are measured together, as the same text that is drawn.
                    alto = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    xRectPosicion = new XRect(XCalle, YCalle, ancho, alto);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    // x becomes the end of the drawn text, which is where a joined colonia starts.
                    x = XCalle + ancho;
                    y = YCalle;
                }

                if (ImprimirColonia)
                {
                    // Joined text starts with a space so it does not touch the previous part. x
                    // moves by the measured width so the next joined part follows.
                    if (UnidoCalle)
                    {
                        // A joined part keeps the previous part's font and line height; only its
                        // own width is measured.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldColonia)
                        {
                            if (UnderlineColonia)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineColonia)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        // An unjoined part sets a new font, which any part joined after it takes
                        // over.
                        xFontLetra = new PdfSharp.Drawing.XFont(FontColonia, SizeColonia, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia, YColonia, ancho, alto);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XColonia + ancho;
                        y = YColonia;
                    }
                }

                if (ImprimirCiudad)
                {
                    // The city joins the colonia whenever the colonia's Unido flag is set, even if
                    // the colonia was itself joined to the street, so one line can hold several
                    // parts.
                    if (UnidoColonia)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldCiudad)
                        {
                            if (UnderlineCiudad)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineCiudad)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontCiudad, SizeCiudad, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad, YCiudad, ancho, alto);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XCiudad + ancho;
                        y = YCiudad;
                    }
                }

                if (ImprimirEstado)
                {
                    if (UnidoCiudad)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldEstado)
                        {
                            if (UnderlineEstado)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineEstado)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontEstado, SizeEstado, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado, YEstado, ancho, alto);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XEstado + ancho;
                        y = YEstado;
                    }
                }

                if (ImprimirPais)
                {
                    // Country and postal code always print together, whether joined to the state
                    // or placed on their own.
                    if (UnidoEstado)
                    {
                        // For example, a state that ends at x = 300 puts the country and postal
                        // code from 300 onward on the same y.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldPais)
                        {
                            if (UnderlinePais)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlinePais)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontPais, SizePais, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XPais, YPais, ancho, alto);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    }
                }
                // True even when no part was printed. The caller ignores the result.
                return true;
            }
            catch (System.Exception exx)
            {
                // Parts drawn before the failure stay on the page.
                msgRespuesta = "Error al imprimir dirección\r\n" + exx.Message;
            }
            return false;
        }

        /// <summary>
        /// The same rules as Imprimir_Direccion, with the second set of layout values but the same
        /// address columns of the order.
        /// </summary>
        private void Imprimir_Direccion2(System.Data.DataTableReader rdDocto)
        {
            try
            {
                // Starts from zero again, so the second address never continues the first one's
                // line.
                double alto = 0;
                double ancho = 0;
                double x = 0;
                double y = 0;
                if (ImprimirCalle2)
                {
                    PdfSharp.Drawing.XFontStyleEx _fstyle;

                    if (BoldCalle2)
                    {
                        if (UnderlineCalle2)
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                        }
                    }
                    else
                    {
                        if (UnderlineCalle2)
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                        }
                    }

                    // Uses the second layout's font and size with the same street and number text.
                    xFontLetra = new PdfSharp.Drawing.XFont(FontCalle2, SizeCalle2, _fstyle);
                    alto = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    xRectPosicion = new XRect(XCalle2, YCalle2, ancho, alto);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    x = XCalle2 + ancho;
                    y = YCalle2;
                }

                if (ImprimirColonia2)
                {
                    // Joining follows the second address's own Unido flags.
                    if (UnidoCalle2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldColonia2)
                        {
                            if (UnderlineColonia2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineColonia2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontColonia2, SizeColonia2, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia2, YColonia2, ancho, alto);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XColonia2 + ancho;
                        y = YColonia2;
                    }
                }

                if (ImprimirCiudad2)
                {
                    if (UnidoColonia2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldCiudad2)
                        {
                            if (UnderlineCiudad2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineCiudad2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontCiudad2, SizeCiudad2, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad2, YCiudad2, ancho, alto);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XCiudad2 + ancho;
                        y = YCiudad2;
                    }
                }

                if (ImprimirEstado2)
                {
                    if (UnidoCiudad2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldEstado2)
                        {
                            if (UnderlineEstado2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineEstado2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontEstado2, SizeEstado2, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado2, YEstado2, ancho, alto);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XEstado2 + ancho;
                        y = YEstado2;
                    }
                }

                if (ImprimirPais2)
                {
                    if (UnidoEstado2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx _fstyle;

                        if (BoldPais2)
                        {
                            if (UnderlinePais2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlinePais2)
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                _fstyle = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }

                        xFontLetra = new PdfSharp.Drawing.XFont(FontPais2, SizePais2, _fstyle);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XPais2, YPais2, ancho, alto);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    }
                }
            }
            catch (System.Exception exx)
            {
                // The message names the second address, so the two failures can be told apart.
                msgRespuesta = "Error al imprimir dirección2\r\n" + exx.Message;
            }
        }

        /// <summary>
        /// Draws one fixed field from the current rdCoordendas row. Multiline text is wrapped to
        /// the number of characters that fit in the "ancho" points. Limited text is cut to "ancho"
        /// characters, and text shorter than that stays as it is. Empty text never prints a label.
        /// </summary>
        private void Preparar_Impresion(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {
            try
            {
                // Reads only the current rdCoordendas row, so it is called from inside the layout
                // loop of imprimirHojaCompra.
                if (rdCoordendas["imprimir"].ToString() != "True")
                {
                    return;
                }
                // Positions pass through Int32, so the field sits on whole points.
                double xPosicion = System.Convert.ToInt32(rdCoordendas["x"]);
                double YPosicion = System.Convert.ToInt32(rdCoordendas["y"]);
                double TamanoLetraY = 0;
                double TamanoLetraX = 0;
                PdfSharp.Drawing.XRect xrectPosicion;
                PdfSharp.Drawing.XFont _fontLetra = _Font(rdCoordendas);
                string cadenaImprimir;
                // Both cutting and wrapping are skipped for empty text.
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Here "ancho" is a width in points, while in Consultar_Campo the same
                        // column is a character count.
                        double aa = ObtenerAnchoenLetras(Convert.ToInt32(rdCoordendas["ancho"]), _fontLetra, _graph[paginaActual - 1]);
                        if (aa <= 0) { aa = 50; }
                        msgRespuesta = "letras:" + aa.ToString();
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(aa));
                    }
                    else
                    {
                        try
                        {
                            // For example, with ancho 5 "ABCDEFGH" becomes "ABCDE", while "ABC"
                            // makes Substring throw and stays "ABC".
                            Texto = Texto.Substring(0, Convert.ToInt32(rdCoordendas["ancho"]));
                        }
                        catch { }
                    }
                }
                if ((rdCoordendas["etiqueta"].ToString() == "True") && Texto != "")
                {
                    // ARRIBA draws the label first, at the layout y.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        cadenaImprimir = Texto;
                        TamanoLetraY = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Height;
                        TamanoLetraX = _graph[paginaActual - 1].MeasureString(Etiketa, _fontLetra).Width;
                        this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                        xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
                        this._tf.DrawString(Etiketa, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        YPosicion += TamanoLetraY;
                    }
                    else
                    {
                        // For example, the label "RFC:" with the text "ABC" prints as "RFC: ABC".
                        cadenaImprimir = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    cadenaImprimir = Texto;
                }

                // The rectangle is sized from the text actually drawn, after any label has been
                // added.
                TamanoLetraY = _graph[paginaActual - 1].MeasureString(cadenaImprimir, _fontLetra).Height;
                TamanoLetraX = _graph[paginaActual - 1].MeasureString(cadenaImprimir, _fontLetra).Width;

                this._tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                xrectPosicion = new XRect(xPosicion, YPosicion, TamanoLetraX, TamanoLetraY);
                this._tf.DrawString(cadenaImprimir, _fontLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (System.Exception exx)
            {
                // The message names the layout field from the current rdCoordendas row.
                msgRespuesta = exx.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + rdCoordendas["campo"]?.ToString();
            }
        }

        /// <summary>
        /// Uses its own reader so it does not move rdCoordendas. Only the first MARCA row counts.
        /// If that row is not marked for printing, it returns true and draws nothing.
        /// </summary>
        private bool ImprimirMarca()
        {
            try
            {
                using (System.Data.DataTableReader lectorMarca = new System.Data.DataTableReader(dtCoordendas))
                    while (lectorMarca.Read())
                    {
                        // CAMPO is upper-cased before comparing, so any casing of MARCA matches.
                        if (lectorMarca["CAMPO"].ToString().ToUpper() == "MARCA")
                        {
                            if (lectorMarca["imprimir"].ToString() != "True")
                                return true;
                            int xPosition = 0;
                            int yPosition = 0;
                            try
                            {
                                xPosition = Convert.ToInt32(lectorMarca["x"]);
                                yPosition = Convert.ToInt32(lectorMarca["Y"]);
                            }
                            catch (System.Exception exxx) { msgRespuesta = "Error en coordenadas de MARCA. \r\n" + lectorMarca["x"].ToString() + ", " + lectorMarca["y"].ToString() + exxx.Message; }
                            try
                            {
                                // The watermark image comes from the program's global settings.
                                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(Globales.clsGlobales.Current.imagenMarcaAgua);
                                // The image pixel size is used directly as its size in points.
                                _graph[paginaActual - 1].DrawImage(img, xPosition, yPosition, img.PixelWidth, img.PixelHeight);
                                return true;
                            }
                            catch (System.Exception exx) { msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + exx.Message; }
                        }
                    }
            }
            catch (System.Exception exx) { msgRespuesta = "Error general al imprimir marca.\r\n" + exx.Message; }

            // Reached when no MARCA row exists or when every printable MARCA row failed to draw.
            return false;
        }

        /// <summary>
        /// The logo is drawn as a square of side Ancho. The caller passes the layout "fontsize"
        /// column as that size.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int Ancho)
        {
            try
            {
                // The logo image comes from the program's global settings.
                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(Globales.clsGlobales.Current.imagenLogotipo);
                // Width and height are both Ancho, so a logo that is not square is stretched into
                // a square.
                _graph[paginaActual - 1].DrawImage(img, X, Y, Ancho, Ancho);
                return true;
            }
            catch (System.Exception exx)
            {
                msgRespuesta = "Error al imprimir logotipo.\r\n" + exx.Message;
            }
            return false;
        }

        /// <summary>
        /// Draws wrapped text in a box measured for the given character width and returns its
        /// height, so the caller can move the cursor down. On failure nothing is drawn and 0 is
        /// returned, so the cursor does not move.
        /// </summary>
        private double imprimirMultilineaExt(double X, double Y, PdfSharp.Drawing.XFont LaLetra, string Texto, int ancho)
        {
            try
            {
                // The MeasureStringExact extension gets the text, the font and the character
                // width, and returns the size of the wrapped block.
                PdfSharp.Drawing.XSize medida = PdfSharp.Extensions.medir.MeasureStringExact(_graph[paginaActual - 1], Texto, LaLetra, ancho);
                PdfSharp.Drawing.XPoint pt = new PdfSharp.Drawing.XPoint(X, Y);
                PdfSharp.Drawing.XRect xrectPosicion = new PdfSharp.Drawing.XRect(pt, medida);
                // The formatter wraps the text inside the measured rectangle.
                this._tf.DrawString(Texto, LaLetra, PdfSharp.Drawing.XBrushes.Black, xrectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                // The returned height is what Consultar_Campo adds to LaCurrentY.
                return medida.Height;
            }
            catch (System.Exception exx)
            {
                msgRespuesta = exx.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
            }
            return 0;
        }

        /// <summary>
        /// For example, id 42 gives "Orden_000042.pdf". Ids over six digits are not cut.
        /// </summary>
        private void NombrarOrden(string idDocto)
        {
            // A non-numeric id throws here, and nothing in init catches it. An id of 1234567 gives
            // "Orden_1234567.pdf".
            nombreArchivoDocumento = "Orden_" + string.Format("{0:000000}", Convert.ToInt32(idDocto)) + ".pdf";
        }
    }
}

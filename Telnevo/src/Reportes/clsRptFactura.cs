using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telnevo.Reportes
{
    public class clsRptFactura
    {
        /// <summary>
        /// Public results for the caller. The two file names come from NombrarFactura, and
        /// rutaArchivo is the base folder given to init. totalenLetra and granTotal are set while
        /// the totals are drawn, granTotal only when a TOTAL1 row is printable, and sumaArts is set
        /// by a CANT_TOTAL row. msgRespuesta holds only the latest message, because every
        /// assignment replaces the previous one.
        /// </summary>
        public string nombreArchivoDocumento, nombreArchivoXML, rutaArchivo, totalenLetra, granTotal, sumaArts, msgRespuesta;

        /// <summary>
        /// Created in init and written to disk by guardarDocumentoPDF; every page added by
        /// agregarPagina belongs to it.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument _documentoPDF;
        /// <summary>
        /// Layout row cursor of the header loop in imprimirHojaFactura. prepararImpresionReader,
        /// DibujarCuadro, ImprimirIDBarras and Imprimir_CBB read x, y, fontsize, ancho and similar
        /// columns from whatever row it is on. They give the intended result only while that loop
        /// has it positioned on their own row.
        /// </summary>
        private System.Data.DataTableReader reader;
        /// <summary>
        /// Row found by the most recent Consultar_Campo. Each call replaces it, and Consultar_Campo
        /// returns while the reader still sits on the matching row. Code right after a successful
        /// call can therefore read that row's ancho, concatenado, etiqueta or nombreEtiqueta. A
        /// later call for another field changes what those reads see.
        /// </summary>
        private System.Data.DataTableReader rdCampo;
        /// <summary>
        /// Text formatter bound to the graphics of the newest page; agregarPagina builds a new one
        /// for each page, so text drawn through it always lands on the last page.
        /// </summary>
        private PdfSharp.Drawing.Layout.XTextFormatter _tf;
        /// <summary>
        /// One graphics object per page, in page order, kept for the whole run so
        /// imprimirPaginacion can still write on earlier pages; index paginaActual - 1 is the
        /// current page.
        /// </summary>
        private List<PdfSharp.Drawing.XGraphics> _graph = new List<PdfSharp.Drawing.XGraphics>();
        /// <summary>
        /// Detail rows of the invoice, filled by ConsultarDetalleDocumento and read again by
        /// Imprimir_DetalleFactura and contarCantidadRegistros.
        /// </summary>
        System.Data.DataTable dtDetalle = new System.Data.DataTable();
        /// <summary>
        /// LaCurrentY is the y where the next detail line is drawn. Consultar_Campo resets it to a
        /// layout row's y when called with CurrentY false, and each line adds its height.
        /// ElAltoDescripcion is the measured height of the current line's description. It is both
        /// the line's own advance and the offset below which the line's notes are placed.
        /// </summary>
        private double LaCurrentY = 0, ElAltoDescripcion = 0;
        /// <summary>
        /// Character limit taken from the ancho column of the last Consultar_Campo row, 50 when
        /// ancho is zero or negative; descriptions and unit texts longer than it are cut to this
        /// many characters.
        /// </summary>
        private int numLetrasDescripcion;
        /// <summary>
        /// Taken from the ancho column of the CANTIDAD row and compared with LaCurrentY as a y
        /// position. Once a detail line reaches it, a new page starts; a value of 0 turns page
        /// breaks off.
        /// </summary>
        private double limiteCrecimiento;
        /// <summary>
        /// Rectangle prepared by Consultar_Campo or by the address routines for the next
        /// _tf.DrawString call. It is shared, so a draw has to follow its own preparation with no
        /// other preparation in between.
        /// </summary>
        private PdfSharp.Drawing.XRect xRectPosicion;
        /// <summary>
        /// Font prepared together with xRectPosicion. It also carries over into the address
        /// routines, where a joined part reuses the font of the part drawn before it.
        /// </summary>
        private PdfSharp.Drawing.XFont xFontLetra;
        //Calle num
        //Colonia
        //Ciudad
        //Estado
        //Pais
        private bool ImprimirCalle, ImprimirColonia, ImprimirCiudad, ImprimirEstado, ImprimirPais;
        /// <summary>
        /// Placement settings for the first address block, copied from the CALLE, COLONIA, CIUDAD,
        /// ESTADO and PAIS layout rows while the header loop runs and used afterwards by
        /// Imprimir_Direccion. A true Unido flag on a part means the following part is written on
        /// the same line right after it, with the same font, instead of at its own position.
        /// </summary>
        private int  XCalle, XColonia, XCiudad, XEstado, XPais;
        private int    YCalle, YColonia, YCiudad, YEstado,YPais;
        private string FontCalle, FontColonia, FontCiudad, FontEstado, FontPais;
        private int SizeCalle, SizeColonia, SizeCiudad, SizeEstado, SizePais;
        private bool BoldCalle, UnderlineCalle, UnidoCalle, ItalicCalle;
        private bool BoldColonia, ItalicColonia, UnderlineColonia, UnidoColonia;
        private bool BoldCiudad, ItalicCiudad, UnderlineCiudad, UnidoCiudad;
        private bool BoldEstado, ItalicEstado, UnderlineEstado, UnidoEstado;
        private bool BoldPais, ItalicPais, UnderlinePais, UnidoPais;
        //Calle num
        //Colonia
        //Ciudad
        //Estado
        //Pais
        private bool ImprimirCalle2, ImprimirColonia2, ImprimirCiudad2, ImprimirEstado2, ImprimirPais2;
        /// <summary>
        /// Same settings for the second address block, filled from the CALLE2 to PAIS2 layout rows
        /// and drawn by Imprimir_Direccion2 from the same header columns as the first block.
        /// </summary>
        private int  XCalle2, XColonia2, XCiudad2, XEstado2, XPais2;
        private int  YCalle2, YColonia2, YCiudad2, YEstado2,YPais2;
        private string FontCalle2, FontColonia2, FontCiudad2, FontEstado2, FontPais2;
        private int SizeCalle2, SizeColonia2, SizeCiudad2, SizeEstado2, SizePais2;
        private bool BoldCalle2, ItalicCalle2, UnderlineCalle2, UnidoCalle2;
        private bool BoldColonia2, ItalicColonia2, UnderlineColonia2, UnidoColonia2;
        private bool BoldCiudad2, ItalicCiudad2, UnderlineCiudad2, UnidoCiudad2;
        private bool BoldEstado2, ItalicEstado2, UnderlineEstado2, UnidoEstado2;
        private bool BoldPais2, ItalicPais2, UnderlinePais2, UnidoPais2;
        /// <summary>
        /// Sums of line amounts, split by whether the line's iva rate is above zero. They are reset
        /// at the start of Imprimir_DetalleFactura and shown by the SUBTOTAL_CIVA, SUBTOTAL_SIVA,
        /// SUBTOTAL_SIVA2 and SUBTOTAL_CIVA_NETO totals.
        /// </summary>
        private decimal SubTotal_CIVA = 0 , Subtotal_SIVA=0;
        /// <summary>
        /// Total quantity and number of detail rows, computed by contarCantidadRegistros when a
        /// CANT_TOTAL layout row is reached in the header loop.
        /// </summary>
        private decimal totalCantidadArticulos = 0, totalTipoArticulos = 0;
        /// <summary>
        /// Newest page, replaced by agregarPagina each time a page is added.
        /// </summary>
        private PdfSharp.Pdf.PdfPage _paginaPDF;
        /// <summary>
        /// Number of pages created so far. agregarPagina raises it before adding the page's
        /// graphics, which keeps paginaActual - 1 the index of the newest entry in _graph.
        /// </summary>
        private int paginaActual=0;
        /// <summary>
        /// Header row of the invoice. ConsultarDocumento leaves it positioned on the first matching
        /// row, and every header and totals column is read from it from then on.
        /// </summary>
        public System.Data.DataTableReader rdDocumento;
        /// <summary>
        /// TBruto starts as the sum of rounded line amounts and is replaced by the header's
        /// totalBruto when that converts; totalIVA comes from the header's totalIVAACREDITABLE.
        /// Both feed the subtotal and total lines.
        /// </summary>
        private decimal TBruto, totalIVA;
        /// <summary>
        /// Operation name given to init. Only the three values listed let init, ImprimirMarca and
        /// Consultar_Campo go on; any other value makes Consultar_Campo return false for every
        /// field.
        /// </summary>
        private string operacion { get; set; }//IMPRIMIRFACTURA,ABRIRPDFFACTURA,ENVIARFACTURA
        /// <summary>
        /// Series and id stored by init, used for the lookups, the file names and the local taxes
        /// query.
        /// </summary>
        private string serieDocumento { get; set; }
        private string idDocumento { get; set; }
        /// <summary>
        /// QR image built by Imprimir_CBB for the current invoice before it is drawn.
        /// </summary>
        private Image imgCBB { get; set; }

        /// <summary>
        /// Looks up the invoice with the series and id stored by init.
        /// </summary>
        public bool ConsultarDocumento()
        {
            return ConsultarDocumento(serieDocumento, idDocumento);            
        }
        /// <summary>
        /// Loads the header row into rdDocumento and then the detail rows. Returns false when the
        /// id is not an integer, when no header row matches, or when anything throws. Otherwise it
        /// returns the result of ConsultarDetalleDocumento, so both parts must load for a true
        /// result.
        /// </summary>
        public bool ConsultarDocumento(string serie, string id)
        {
            // The parse only checks the text: an id such as "12a" returns false before any query,
            // while "12" goes on, and the original text, not the parsed number, is what goes into
            // the query.
            if (!long.TryParse(id, out long idNumerico))
            {
                return false;
            }
            // Single quotes in the series are doubled so the series stays one string literal, and
            // a null series is treated as empty. Series A with id 15 gives the condition id = 15
            // and serie like 'A'.
            string sql = "select * from tblfacturas where id = " + id + " and serie like '" + (serie ?? "").Replace("'", "''") + "'";
            try
            {
                // The query result is kept in the field so that later drawing code can read the
                // header columns.
                rdDocumento = new System.Data.DataTableReader(Conexiones.clsConexion.GetData2(sql));
                if (rdDocumento.HasRows)
                {
                    // The loop returns on its first row, so rdDocumento stays positioned on that
                    // row for every later read of header columns.
                    while (rdDocumento.Read())
                    {
                        return ConsultarDetalleDocumento(serie, id);
                    }
                }
            }
            catch { }
            // Reached when no row matches, or when the query or the reading throws.
            return false;
        }
        /// <summary>
        /// Loads the detail rows for the same series and id into dtDetalle and sets TBruto and
        /// totalIVA. Any exception outside the two inner guards makes it return false.
        /// </summary>
        private bool ConsultarDetalleDocumento(string serieDocto, string idDocto)
        {
            try
            {
                string sql = "select * from tbldetallefacturas" +
               " where idfactura = " + idDocto + " and serieFactura like '" + (serieDocto ?? "").Replace("'", "''") + "'";
                TBruto = 0;
                // Clearing first keeps a repeated lookup from adding its rows to those of an
                // earlier call.
                dtDetalle.Clear();
                using (var rd = new System.Data.DataTableReader(Conexiones.clsConexion.GetData3(sql)))
                {
                    // Load copies every row, so the reader can be disposed right after.
                    dtDetalle.Load(rd);
                }
                foreach (System.Data.DataRow row in dtDetalle.Rows)
                {
                    // Each line amount is cantidad times precio, rounded to two places through a
                    // format string and parsed back, both in the current culture. For example, 3 ×
                    // 1.333 = 3.999 is formatted as "4.00" and adds 4.00.
                    TBruto += Convert.ToDecimal(string.Format("{0:#0.00}", Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"])));

                }
                try
                {
                    // The header's own totalBruto replaces the computed sum. When the column is
                    // missing or null, the conversion throws, the empty catch swallows it, and the
                    // computed sum stays.
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch { }
                try
                {
                    // On failure, totalIVA keeps the value it already had, which is 0 on a new
                    // instance.
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch { }
                // True once the detail rows have loaded, even when the header totals could not be
                // read.
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Must succeed before crearDocumentoPDF is called. It stores the arguments in fields,
        /// loads the invoice, then creates the document and its first page. From here on a page
        /// exists, which every drawing call needs because it uses _graph[paginaActual - 1].
        /// </summary>
        public bool init(string laOperacion, string laSerie, string elId, string laRutaArchivo)
        {
            operacion = laOperacion;
            serieDocumento = laSerie;
            idDocumento = elId;
            rutaArchivo = laRutaArchivo;
            // A failed lookup stops here, before any document exists.
            if (!ConsultarDocumento())
            {
                return false;
            }
            // The document and its first page are made before the operation is checked, so an
            // unknown operation still leaves them created although init returns false.
            _documentoPDF = new PdfSharp.Pdf.PdfDocument();
            agregarPagina();

            // These three operation names are the only ones accepted here, and all three get the
            // same file names.
            if (operacion == "ENVIARFACTURA" || operacion == "ABRIRPDFFACTURA" || operacion == "IMPRIMIRFACTURA")
            {
                NombrarFactura();
            }
            else
            {
                // The operation name is added to the message so the caller can see which value was
                // refused.
                msgRespuesta = "En init, Sin procedimiento para este argumento. " + operacion;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the drawing steps in a fixed order. The header sheet comes first, since it draws
        /// page one and stores the address settings. The detail lines come next; they may add pages
        /// and redraw the header sheet on each. Local taxes and totals land on the last page. The
        /// page footer needs the final page count, and the save comes last, with any failure left
        /// in msgRespuesta.
        /// </summary>
        public void crearDocumentoPDF()
        {           
            // Uses the header row positioned by ConsultarDocumento; this also stores the address
            // settings that are drawn at the end of the header loop.
            imprimirHojaFactura(rdDocumento);
            
            // Depends on dtDetalle loaded by init and on the layout rows for the detail columns.
            Imprimir_DetalleFactura();

            imprimirImpuestosLocales();

            // Totals use TBruto, totalIVA and the subtotals built while the detail was drawn, so
            // they must come after the detail.
            imprimirTotales(rdDocumento);

            // Runs after all pages exist, because every footer shows the total page count.
            imprimirPaginacion();

            // The returned value is not checked here; a failed save is visible only through
            // msgRespuesta.
            guardarDocumentoPDF();
        }
        /// <summary>
        /// Writes the PDF into a Facturas folder under rutaArchivo with the generated name, and
        /// sets the document title to that name. Any exception, such as a missing folder or a file
        /// held open elsewhere, is caught, described in msgRespuesta and turned into false.
        /// </summary>
        public bool guardarDocumentoPDF()
        {            
            try
            {
                _documentoPDF.Info.Title = nombreArchivoDocumento;
                _documentoPDF.Save(rutaArchivo + "\\Facturas\\" + nombreArchivoDocumento);
                return true;
            }
            catch (System.Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message;
            } 
            return false;
        }               
      
        /// <summary>
        /// Draws the fixed part of a page: background image, watermark, then each row of the
        /// imprimir_venta layout, chosen by its campo value. Most rows go to
        /// prepararImpresionReader, with the value taken from the header row or from the global
        /// company settings and with a fixed or configured label. Address rows only store settings,
        /// which are drawn once the loop ends. The method runs for the first page and again for
        /// every page the detail adds.
        /// </summary>
        private void imprimirHojaFactura(System.Data.DataTableReader rdDocto)
        {
            // Holds the campo of the row being handled, so the message in the catch can name the
            // row that failed.
            string controlarErrorCampo = "";
            // Background and watermark are drawn before the layout loop, so every field is drawn
            // over them.
            imprimirImagenFondoFactura();
            ImprimirMarca();

            try
            {
                // Assigning the field in the using statement lets the helpers called from the
                // switch read the current layout row through reader.
                using (reader = new System.Data.DataTableReader(Conexiones.clsConexion.GetData("select * from imprimir_venta")))
                {
                    // Without layout rows, only the background and watermark have been drawn.
                    if (!reader.HasRows)
                    {
                        msgRespuesta = "Error, no hay registro de diseño.";
                        return;
                    }

                    while (reader.Read())
                    {
                        controlarErrorCampo = reader["campo"].ToString();
                        // The match is exact and case-sensitive, which is why both MIREFERENCIA
                        // and MiReferencia are listed.
                        switch (reader["campo"].ToString())
                        {
                            case "MIEMPRESA":
                                // Company values come from Globales.clsGlobales.Current and are
                                // printed without a label.
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiEmpresa, 
                                    "", false, "");
                                break;
                            case "MICONTACTO":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiContacto, 
                                    "", false, "");
                                break;
                            case "MICORREOE":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiCorreo, 
                                    "", false, "");
                                break;
                            case "MICALLENUM":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiCalleNum, 
                                    "", false, "");
                                break;
                            case "MICOLONIA":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiColonia, 
                                    "", false, "");
                                break;                                                           
                            case "MICIUDADEP":
                                // City, state, country and postal code are joined with single
                                // spaces into one text.
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiCiudad + " " +
                                    Globales.clsGlobales.Current.MiEstado + " " + Globales.clsGlobales.Current.MiPais + " " + 
                                    Globales.clsGlobales.Current.MiCodigoPostal, 
                                    "", false, "");
                                break;
                            case "MIRFC":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiRFC, 
                                    "", false, "");
                                break;
                            case "MIREFERENCIA":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiReferencia,
                                    "", false, "");
                                break;
                            case "MiReferencia":
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiReferencia,
                                   "", false, "");
                                break;
                            case "MITELEFONO":
                                // The phone row is the only company row with a fixed label, Tel.
                                prepararImpresionReader(false, Globales.clsGlobales.Current.MiTelefono,
                                   "Tel.", false, "");
                                break;

                            case "IDCLIENTE":
                                // The client id is padded to six digits, so 42 prints as 000042.
                                // The label is what esNulo returns for nombreEtiqueta and the
                                // client term from the global settings.
                                prepararImpresionReader(false, String.Format("{0:000000}", Convert.ToInt32(rdDocto["idcliente"])),
                                    Utilerias.clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(),"ID " + Globales.clsGlobales.Current.N_Cliente + ":"), false, "");
                                break;
                            case "RFC":
                                prepararImpresionReader(false, rdDocto["rfc"].ToString(),
                                    "RFC:", false, "");
                                break;
                            case "NIT":
                                prepararImpresionReader(false, rdDocto["NIT"].ToString(),
                                    "REF:", false, "");
                                break;
                            case "NOMBRE":
                                // The client name label uses the configurable client term from the
                                // global settings followed by a colon.
                                prepararImpresionReader(false, rdDocto["nombre"].ToString(),
                                    Globales.clsGlobales.Current.N_Cliente + ":", false, "");
                                break;
                            case "CONTACTO":
                                prepararImpresionReader(false, rdDocto["CONTACTO"].ToString(), 
                                    "CONTACTO:", false, "");
                                break;
                            case "CATALOGOCTE":
                                
                                prepararImpresionReader(false, rdDocto["CATALOGOCTE"].ToString(), 
                                    "CATALOGO:", false, "");
                                break;
                            case "RUTA":
                                prepararImpresionReader(false, rdDocto["RUTA"].ToString(), 
                                    "RUTA:", false, "");
                                break;
                            case "USOCFDI":
                                prepararImpresionReader(false, rdDocto["usoCFDI"].ToString(), 
                                    "Uso CFDI:", false, "");
                                break;
                            case "REGIMENFISCALCLIENTE":
                                prepararImpresionReader(false, rdDocto["regimenFiscalReceptor"].ToString(),
                                    "Regimen fiscal:", false, "");
                                break;
                            case "EXPORTACION":
                                prepararImpresionReader(false, rdDocto["exportacion"].ToString(),
                                     "Exportación:", false, "");
                                break;
                            case "CONFIRMACION":
                                prepararImpresionReader(false, rdDocto["confirmacion"].ToString(),
                                     "Confirmación:", false, "");
                                break;
                            case "PERIODICIDAD":
                                prepararImpresionReader(false, rdDocto["periodicidadFacturaGlobal"].ToString(), 
                                    "Periodicidad:", false, "");
                                break;
                            case "PERIODICIDADMESES":
                                prepararImpresionReader(false, rdDocto["mesesFacturaGlobal"].ToString(), 
                                    "Meses:", false, "");
                                break;
                            case "PERIODICIDADANO":
                                prepararImpresionReader(false, rdDocto["anoFacturaGlobal"].ToString(), 
                                    "Año:", false, "");
                                break;
                            case "GIRO":
                                prepararImpresionReader(false, rdDocto["GIRO"].ToString(),
                                    "GIRO:", false, "");
                                break;
                            case "CALLE":
                                // Convert.ToBoolean on text accepts only True or False, in any
                                // letter case. Any other value throws, and the outer catch then
                                // ends the whole loop, so the remaining layout rows and both
                                // address blocks are not drawn.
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
                                prepararImpresionReader(false, rdDocto["telefono"].ToString(), 
                                    "TEL.", false, "");
                                break;
                            case "CLASIFICACION":
                                // The CLASIFICACION row prints the header's PRECIO column under
                                // the label PRECIO:.
                                prepararImpresionReader(false, rdDocto["PRECIO"].ToString(),
                                    "PRECIO:", false, "");
                                break;
                            case "FECHAA":
                                // With LimitarTamanoTexto true, the text is cut to the row's ancho
                                // in characters; with ancho 10, a 19-character value keeps its
                                // first 10 characters.
                                prepararImpresionReader(false, rdDocto["FECHAA"].ToString(), 
                                    "F.ALTA:", true, "");                            
                                break;
                            case "SERIE":
                                prepararImpresionReader(false, rdDocto["serie"].ToString(), 
                                    "SERIE:", false, "");
                                break;
                            case "APROBACION":
                                prepararImpresionReader(false, rdDocto["aprobacion"].ToString(),
                                    "NO. APROBACION:", false, "");
                                break;
                            case "FAPROBACION":
                                prepararImpresionReader(false, rdDocto["F_APROBACION"].ToString(), 
                                    "F. APROBACION:", false, "");
                                break;
                            case "CERTIFICADOSAT":
                                // ARRIBA puts the label on its own line with the value below it,
                                // when the row's etiqueta is True.
                                prepararImpresionReader(false, rdDocto["CERTIFICADOSAT"].ToString(), 
                                    "CERTIFICADO SAT:", false, "ARRIBA");
                                break;
                            case "SELLOCFDI":
                                // Multiline rows are wrapped by FormatearMultilinea at the number
                                // of zero characters that fit in the row's ancho, measured in
                                // points with the row's font.
                                prepararImpresionReader(true, rdDocto["SELLOCFDI"].ToString(), 
                                    "SELLO CFDI:", false, "ARRIBA");
                                break;
                            case "METODOPAGO":
                                prepararImpresionReader(false, rdDocto["METODOPAGO"].ToString(), 
                                    "METODO DE PAGO:", false, "");
                                break;
                            case "SELLOSAT":
                                prepararImpresionReader(true, rdDocto["SELLOSAT"].ToString(), 
                                    "SELLO SAT:", false, "ARRIBA");
                                break;
                            case "SELLOCANCELACIONSAT":
                                prepararImpresionReader(true, rdDocto["SELLOCANCELACIONSAT"].ToString(),
                                    "SELLO CANCELACION SAT:", false, "ARRIBA");
                                break;
                            case "FCANCELACIONSAT":
                                prepararImpresionReader(false, rdDocto["FCANCELACIONSAT"].ToString(),
                                    "FECHA CANCELACION SAT:", false, "ARRIBA");
                                break;                        
                            case "UUID":
                                prepararImpresionReader(false, rdDocto["UUID"].ToString(), 
                                    "FOLIO DEL SAT:", false, "ARRIBA");
                                break;
                            case "CERTIFICADOCSD":
                                prepararImpresionReader(false, rdDocto["CERTIFICADOCSD"].ToString(), 
                                    "CERTIFICADO CSD:", false, "ARRIBA");
                                break;
                            case "FCERTIFICADOSAT":
                                prepararImpresionReader(false, rdDocto["FCERTIFICADOSAT"].ToString(), 
                                    "FECHA CERTIF:", false, "ARRIBA");
                                break;
                            case "CADENASAT":
                                // When the header has no stored cadenaSAT, it is rebuilt from the
                                // stored xml. clsCFD.LeerXMLFactura fills an mdlCFDI, and its
                                // CadenaSAT is printed; otherwise the stored value is printed.
                                if(rdDocto["cadenaSAT"].ToString() == "")
                                {
                                    //crearCadenaSAT
                                    Facturas.mdlCFDI objCFDI = new Facturas.mdlCFDI();
                                    Facturas.clsCFD objCfd = new Facturas.clsCFD();
                                    objCfd.LeerXMLFactura(objCFDI, rdDocto["serie"].ToString(),
                                         rdDocto["id"].ToString(), rdDocto["xml"].ToString());
                                    prepararImpresionReader(true, objCFDI.CadenaSAT,
                                     "CADENA DEL SAT:", false, "ARRIBA");
                                }
                                else
                                {
                                    prepararImpresionReader(true, rdDocto["cadenaSAT"].ToString(),
                                        "CADENA DEL SAT:", false, "ARRIBA");
                                }
                                
                                break;
                            case "LUGAREXP":
                                // Expedition place followed by the expedition postal code, with
                                // the label above both.
                                prepararImpresionReader(false, rdDocto["LUGAREXP"].ToString()+" "+ rdDocto["cpExpedicion"].ToString(), 
                                    "LUGAR DE EXPEDICION:", false, "ARRIBA");
                                break;
                            case "LEYENDA1":
                                prepararImpresionReader(false, rdDocto["LEYENDA1"].ToString(),
                                    "", false, "");
                                break;
                            case "LEYENDA2":
                                prepararImpresionReader(false, rdDocto["LEYENDA2"].ToString(),
                                    "", false, "");
                                break;
                            case "LEYENDA3":
                                prepararImpresionReader(false, rdDocto["LEYENDA3"].ToString(),
                                    "", false, "");
                                break;
                            case "LEYENDA4":
                                prepararImpresionReader(false, rdDocto["LEYENDA4"].ToString(),
                                    "", false, "");
                                break;

                            case "CUADRO1":
                                // All eight CUADRO rows draw a rectangle from the current row's
                                // own columns, so each box is placed independently.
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
                                // Draws the QR code at this row's position; it reads reader, so it
                                // has to run while this row is current.
                                Imprimir_CBB(rdDocto);

                                break;
                            case "LOGOTIPO":
                                // Only an imprimir value of exactly True draws the logo. fontsize
                                // is used as the side of the square image.
                                if (reader["imprimir"].ToString() != "True")
                                {
                                    break;
                                }
                                ImprimirLogotipo(Convert.ToInt32(reader["X"].ToString()),
                                    Convert.ToInt32(reader["Y"].ToString()),
                                    Convert.ToInt32(reader["fontsize"].ToString()));
                                break;

                            case "IDVENTA":
                                // Invoice id padded to six digits, so 7 prints as 000007.
                                prepararImpresionReader(false, String.Format("{0:000000}", Convert.ToInt32(rdDocto["id"])),
                                    "ID:", false, "");
                                break;
                            case "STATUS":
                                // A baja value of True prints CANCELADA, and anything else prints
                                // OK.
                                if (rdDocto["baja"].ToString() == "True")
                                {
                                    prepararImpresionReader(false, "CANCELADA",
                                        "ESTATUS:", false, "");
                                }
                                else
                                {
                                    prepararImpresionReader(false, "OK",
                                        "ESTATUS:", false, "");
                                }
                                
                                break;
                            case "ID_CB":
                                // Barcode of the invoice id, placed and sized from this row.
                                ImprimirIDBarras(rdDocto["id"].ToString());
                                break;
                            case "REFERENCIA":
                                prepararImpresionReader(false, rdDocto["REFERENCIA"].ToString(),
                                    "", false, "");
                                break;
                            case "FECHAEJECUCION":
                                prepararImpresionReader(false, rdDocto["fEjecucion"].ToString(), "F. EJECUCION",
                                    false, "");
                                break;
                            case "FECHAR":
                                // The label is what esNulo returns for nombreEtiqueta and F.
                                // REFERENCIA; the date text is cut to the row's ancho in
                                // characters.
                                prepararImpresionReader(false, rdDocto["FECHAR"].ToString(), Utilerias.clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(), "F. REFERENCIA"),
                                    true, "");
                                break;
                            case "FECHAV":
                                prepararImpresionReader(false, rdDocto["FECHAV"].ToString(), "",
                                    true, "");
                                break;
                            case "FECHAD":
                                prepararImpresionReader(false, rdDocto["FECHAD"].ToString(), "", 
                                    true, "");
                                break;
                            case "ORDENCOMPRA":
                                prepararImpresionReader(false, rdDocto["ORDENCOMPRA"].ToString(), "",
                                    false, "");
                                break;
                            case "FORMAPAGO":
                                // The payment account number is appended only when numctapago is
                                // not empty.
                                if (rdDocto["numctapago"].ToString() != "")
                                {
                                    prepararImpresionReader(false, rdDocto["FORMAPAGO"].ToString() + "  Núm. Cta Pago: " + rdDocto["numctapago"].ToString(), "FORMA PAGO:",
                                        false, "");
                                }
                                else
                                {
                                    prepararImpresionReader(false, rdDocto["FORMAPAGO"].ToString(), "FORMA PAGO:",
                                        false, "");
                                }
                                break;
                            case "MONEDA":
                                prepararImpresionReader(false, rdDocto["MONEDA"].ToString(), "MONEDA:",
                                    false, "");
                                break;
                            case "TC":
                                prepararImpresionReader(false, rdDocto["TC"].ToString(), "TIPO DE CAMBIO",
                                    false, "");
                                break;
                            case "DESCPP":
                                // The stored value is printed as it is, followed by a percent
                                // sign; unlike INTERES_M, it is not scaled.
                                prepararImpresionReader(false, rdDocto["DESCPP"].ToString() + "%", "DESCTO. PRONTO PAGO",
                                    false, "");
                                break;
                            case "DESCCREDITO":
                                prepararImpresionReader(false, rdDocto["DESCCREDITO"].ToString() + "%", "DESCTO. CREDITO",
                                    false, "");
                                break;
                            case "CONDICIONES":
                                prepararImpresionReader(false, rdDocto["Condiciones"].ToString(), "Condiciones",
                                    false, "");
                                break;
                            case "ATENDIDOX":
                                
                                // The seller id is padded to three digits and followed by the name
                                // from clsUsuario. A non-numeric idvendedor throws here without a
                                // local guard, which ends the loop through the outer catch.
                                prepararImpresionReader(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["idvendedor"].ToString())) + " " + (new Usuario.clsUsuario()).obtenerNombreUsuario(rdDocto["idvendedor"].ToString()), 
                                    "", false, "");
                                break;
                            case "USUARIORESPONSABLE":
                                // This row and IDEMPLEADOA have their own try, so a bad id only
                                // skips that row.
                                try
                                {
                                    prepararImpresionReader(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["uEjecucion"].ToString())) + " " + (new Usuario.clsUsuario()).obtenerNombreUsuario(rdDocto["uEjecucion"].ToString()), 
                                        "", false, "");
                                }
                                catch { }
                                break;
                            case "CANT_TOTAL":
                                // Recounts the detail rows before printing. For two lines with
                                // cantidad 3 and 2.5, the text reads TOTAL DE FACTURA: 5.5, then
                                // the article term, then (S) EN 2 TIPO(S).
                                contarCantidadRegistros();
                                sumaArts = "TOTAL DE FACTURA: " + totalCantidadArticulos + " " + Globales.clsGlobales.Current.N_Articulo + "(S) EN " + totalTipoArticulos + " TIPO(S)";
                                prepararImpresionReader(false, sumaArts, 
                                    "", false, "");
                                break;                        
                            case "IDEMPLEADOA":
                                try
                                {
                                    prepararImpresionReader(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["idempleadoa"])), 
                                        "", false, "");
                                }
                                catch { }                                
                                break;
                            case "INTERES_M":
                                // The stored rate is multiplied by 100 as a float, so 0.5 prints
                                // as 50%.
                                prepararImpresionReader(false, (Convert.ToSingle(rdDocto["INTERES_M"]) * 100).ToString() + "%", "",
                                    false, "");
                                break;

                            case "FECHAR2":
                                prepararImpresionReader(false, rdDocto["fechar"].ToString(), 
                                    "", true, "");
                                break;
                            case "FECHAV2":
                                prepararImpresionReader(false, rdDocto["fechav"].ToString(), 
                                    "", true, "");
                                break;
                            case "TOTALETRA2":
                                // The amount in words comes from clsNumalet.ToCardinal for the
                                // total and currency, in upper case, preceded by an opening
                                // parenthesis.
                                prepararImpresionReader(false, "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper(),
                                    "", false, "");
                                break;
                            case "NOMBRE2":
                                prepararImpresionReader(false, rdDocto["NOMBRE"].ToString(), 
                                    "", false, "");
                                break;
                            case "CALLE2":
                                // Same settings as CALLE, stored for the second address block.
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
                                ImprimirCiudad2=Convert.ToBoolean(reader["imprimir"].ToString());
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
                                prepararImpresionReader(false, rdDocto["notas"].ToString(), 
                                   "", false, "");
                                break;
                            case "DIRENVIO":
                                prepararImpresionReader(false, rdDocto["dirEnvio"].ToString(), 
                                    "", false, "");
                                break;
                            case "ETIKETA":
                                // Prints what esNulo returns for nombreEtiqueta and FACTURA as the
                                // document title.
                                prepararImpresionReader(false, Utilerias.clsUtilerias.esNulo(reader["nombreEtiqueta"].ToString(), "FACTURA"), 
                                    "", false, "");                            
                                break;
                            // These names are recognised so they do not reach the default message.
                            // Several are drawn elsewhere: the detail columns by
                            // Imprimir_DetalleFactura, the totals by imprimirTotales, MARCA and
                            // IMAGENFONDO before this loop, and IMPUESTOSLOCALES by
                            // imprimirImpuestosLocales. The rest draw nothing in this class.
                            case "MINIT":
                                break;
                            case "FORMAENTREGA":
                                break;
                            case "IMPUESTOSLOCALES":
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
                            case "PRECIO_NETO":
                                break;
                            case "IMPRIMIRCOMPONENTES":                            
                                break;
                            case "NOTASDETALLE":                            
                                break;                        
                            //Totales Aquí abajo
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
                            default:
                                // An unknown campo only records a message, which later messages
                                // overwrite; the loop goes on with the next row.
                                msgRespuesta = "prntdf: No se encuentra: " + reader["campo"].ToString();
                                break;
                        }
                    }
                    // Address parts are drawn after the loop because their settings arrive in
                    // separate rows, in any order. The fields keep settings from an earlier page,
                    // so later pages reuse them.
                    Imprimir_Direccion(rdDocto);
                    Imprimir_Direccion2(rdDocto);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole loop. The message starts with the campo of the
                // failing row.
                msgRespuesta = controlarErrorCampo + " Error al consultar datos de la hoja factura.\r\n" + ex.Message;
            }
        }
        /// <summary>
        /// Draws the detail lines under column labels, with one layout row per column, starting
        /// below the CANTIDAD row's y and moving down through LaCurrentY. It also builds
        /// SubTotal_CIVA and Subtotal_SIVA. When LaCurrentY passes limiteCrecimiento, it adds a
        /// page and redraws the header sheet on it. Any exception ends the detail with a message.
        /// </summary>
        private void Imprimir_DetalleFactura()
        {
            try
            {
                // Reset here so that only this run's lines are added.
                SubTotal_CIVA = 0;
                Subtotal_SIVA = 0;
                // The extra 20 applies only when at least one column label was drawn.
                if (Imprimir_Encabezado_Detalle())
                {
                    LaCurrentY = LaCurrentY + 20;
                }
                //Obtener detalle de tabla                                
                Consultar_Campo("CANTIDAD",false,false, "", "", "");

                // The lookup above set LaCurrentY to the CANTIDAD row's y, so the first line is
                // drawn 20 points below it; for y 250, the first line is at 270.
                LaCurrentY = LaCurrentY + 20;//Aplica sólo para imp det cant
                // The CANTIDAD row's ancho doubles as the y limit for page breaks.
                limiteCrecimiento = Convert.ToDouble(rdCampo["ancho"]);
                decimal subTotalocal;
                subTotalocal = 0;
                int i = 0;


                // Every row of dtDetalle is drawn in table order; nothing is sorted or skipped.
                foreach (System.Data.DataRow drDetalle in dtDetalle.Rows)
                {

                    //importe
                    subTotalocal = (Convert.ToDecimal(drDetalle["cantidad"]) - Convert.ToDecimal(drDetalle["cantdesc"])) * Convert.ToDecimal(drDetalle["precio"]) - Convert.ToDecimal(drDetalle["montodesc1"]);
                    // Gross unit price is importe divided by cantidad, so 116 over 2 gives 58. A
                    // cantidad of 0 throws, and the outer catch stops the detail.
                    decimal precioBruto = Convert.ToDecimal(drDetalle["importe"]) / Convert.ToDecimal(drDetalle["cantidad"]);

                    // A line counts as taxed when its iva rate is above 0, and as untaxed
                    // otherwise.
                    if (Convert.ToDecimal(drDetalle["iva"]) > 0)
                    {
                        SubTotal_CIVA = SubTotal_CIVA + subTotalocal;//Conceptos con IVA
                    }
                    else
                    {
                        Subtotal_SIVA = Subtotal_SIVA + subTotalocal;//Conceptos sin IVA                   
                    }

                    // Pattern for every column: Consultar_Campo with CurrentY true measures the
                    // text and places it at LaCurrentY at the column row's x. It returns false
                    // when the column is missing or not printable, and the draw is then skipped.
                    // With IZQ, the row's x is the right edge: x 300 and a text 40 wide start at
                    // 260.
                    if (Consultar_Campo("CANTIDAD",true, false, string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", drDetalle["cantidad"]), "", "IZQ"))
                    {
                        _tf.DrawString(string.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", drDetalle["cantidad"]), xFontLetra,
                      PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);                          
                    }

                    if (Consultar_Campo("CODIGO",true, false, drDetalle["cODIGOART"].ToString(), "", "")) { 
                        _tf.DrawString(drDetalle["cODIGOART"].ToString(), xFontLetra,
                     PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);                    
                    }

                    // Reset for each line, because a line's height comes only from its
                    // description; without a DESCRIPCION column, the later advance adds nothing.
                    ElAltoDescripcion = 0;
                    if (Consultar_Campo("DESCRIPCION",true, false, drDetalle["DESCRIPCION"].ToString(), "", "")){
                        // Descriptions are cut to numLetrasDescripcion characters, so with ancho
                        // 30 a 45-character description prints its first 30. Only one line is
                        // drawn and measured.
                        if (drDetalle["DESCRIPCION"].ToString().Length < numLetrasDescripcion)
                        {
                            _tf.DrawString(drDetalle["DESCRIPCION"].ToString(), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                            // The measured height of the drawn text becomes this line's advance.
                            ElAltoDescripcion = _graph[paginaActual-1].MeasureString(drDetalle["DESCRIPCION"].ToString(), xFontLetra).Height;

                        }
                        else
                        {
                            _tf.DrawString(drDetalle["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra,
                           PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                            ElAltoDescripcion = _graph[paginaActual - 1].MeasureString(drDetalle["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra).Height;
                        }
                    }

                    if (Consultar_Campo("PRECIO",true, false, Utilerias.clsUtilerias.fMoneda(drDetalle["PRECIO"]), "", "IZQ"))
                    {
                        _tf.DrawString(Utilerias.clsUtilerias.fMoneda(drDetalle["PRECIO"]), xFontLetra,
                      PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }

                    // When the IMPORTESINIVA column is printable, untaxed lines print their amount
                    // there and taxed lines print it in IMPORTE. When it is not printable, every
                    // line prints in IMPORTE. The amount is subTotalocal in both places.
                    if (Consultar_Campo("IMPORTESINIVA",true, false, Utilerias.clsUtilerias.fMoneda(subTotalocal), "", "IZQ")) {

                        if (Convert.ToDecimal(drDetalle["IVA"]) == 0)
                        {

                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(subTotalocal), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                        }
                        else
                            if (Consultar_Campo("IMPORTE",true, false, Utilerias.clsUtilerias.fMoneda(subTotalocal), "", "IZQ"))
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(subTotalocal), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                    }
                    else
                        if (Consultar_Campo("IMPORTE",true, false, Utilerias.clsUtilerias.fMoneda(subTotalocal), "", "IZQ"))
                    {
                        _tf.DrawString(Utilerias.clsUtilerias.fMoneda(subTotalocal), xFontLetra,
                        PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    // Discount rate times 100 with the format #0.0#, so 0.125 prints 12.5% and 0.1
                    // prints 10.0%.
                    if (Consultar_Campo("DESC1",true, false, (Convert.ToDecimal(drDetalle["DESC1"]) * 100).ToString("#0.0#") + "%", "", "IZQ"))
                    {
                        _tf.DrawString((Convert.ToDecimal(drDetalle["DESC1"]) * 100).ToString("#0.0#") + "%", xFontLetra,
                       PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }

                    if (Consultar_Campo("IVA",true, false, Utilerias.clsUtilerias.fMoneda(drDetalle["montoiva1"]), "", "IZQ"))
                    {
                        // The IVA row's concatenado switches the column from the tax amount to the
                        // rate. The second Consultar_Campo remeasures with the rate text so the
                        // right alignment uses the width of what is drawn; 0.16 prints 16.0%.
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA",true, false, (Convert.ToDecimal(drDetalle["iva"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString((Convert.ToDecimal(drDetalle["iva"]) * 100).ToString("#0.0#") + "%", xFontLetra,
                                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(drDetalle["montoiva1"]), xFontLetra,
                           PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                    }
             
                    // Same choice between amount and rate for the second tax, driven by the IVA2
                    // row's concatenado.
                    if (Consultar_Campo("IVA2",true, false, Utilerias.clsUtilerias.fMoneda(drDetalle["montoiva2"]), "", "IZQ"))
                    {
                        if (Convert.ToBoolean(rdCampo["concatenado"]))
                        {
                            Consultar_Campo("IVA2",true, false, (Convert.ToDecimal(drDetalle["iva2"]) * 100).ToString("#0.0#") + "%", "", "IZQ");
                            _tf.DrawString((Convert.ToDecimal(drDetalle["iva2"]) * 100).ToString("#0.0#") + "%", xFontLetra,
                                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.fMoneda(drDetalle["montoiva2"]), xFontLetra,
                           PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                    }
                    // Same split as the amount columns, using importe through fTotales. Untaxed
                    // lines go in DIVIDIRIMPORTE and taxed lines in IMP_TOTAL; every line goes in
                    // IMP_TOTAL when DIVIDIRIMPORTE is not printable.
                    if (Consultar_Campo("DIVIDIRIMPORTE",true, false, Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), "", "IZQ"))
                    {
                        if (Convert.ToDecimal(drDetalle["IVA"]) == 0)
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else if (Consultar_Campo("IMP_TOTAL",true, false, Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), "", "IZQ"))
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), xFontLetra,
                             PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                    }
                    else if (Consultar_Campo("IMP_TOTAL",true, false, Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), "", "IZQ"))
                    {
                        _tf.DrawString(Utilerias.clsUtilerias.fTotales(drDetalle["importe"], 0), xFontLetra,
                        PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }

                    // Series and reference of the line are printed left-aligned at their column's
                    // x.
                    if (Consultar_Campo("SERIE_DETALLE",true, false, drDetalle["SERIE"].ToString(), "", "")){
                        _tf.DrawString(drDetalle["SERIE"].ToString(), xFontLetra,
                      PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    if (Consultar_Campo("REFERENCIA_DETALLE",true, false, drDetalle["REFERENCIA"].ToString(), "", "")){
                        _tf.DrawString(drDetalle["REFERENCIA"].ToString(), xFontLetra,
                      PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                    }
                    // Unit code and name are joined with a space, with H87 and PIEZA given to
                    // esNulo as alternatives. The text is cut to the UNIDADES row's ancho in
                    // characters, because Consultar_Campo has just reset numLetrasDescripcion.
                    if (Consultar_Campo("UNIDADES",true, false, Utilerias.clsUtilerias.esNulo(drDetalle["claveUNIDAD"].ToString(), "H87") + " " + Utilerias.clsUtilerias.esNulo(drDetalle["UNIDAD"].ToString(), "PIEZA"), "", "")){

                        if ((Utilerias.clsUtilerias.esNulo(drDetalle["claveUNIDAD"].ToString(), "H87") + " " + Utilerias.clsUtilerias.esNulo(drDetalle["UNIDAD"].ToString(), "PIEZA")).Length < numLetrasDescripcion)
                        {
                            _tf.DrawString(Utilerias.clsUtilerias.esNulo(drDetalle["claveUNIDAD"].ToString(), "H87") + " " + Utilerias.clsUtilerias.esNulo(drDetalle["UNIDAD"].ToString(), "PIEZA"), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                        else
                        {
                            _tf.DrawString((Utilerias.clsUtilerias.esNulo(drDetalle["claveUNIDAD"].ToString(), "H87") + " " + Utilerias.clsUtilerias.esNulo(drDetalle["UNIDAD"].ToString(), "PIEZA")).Substring(0,numLetrasDescripcion), xFontLetra,
                            PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                        }
                    }
                    // Product key, with 01010101 given to esNulo as the alternative.
                    if (Consultar_Campo("CLAVEPROD",true, false, Utilerias.clsUtilerias.esNulo(drDetalle["clavePROD"].ToString(), "01010101"), "", ""))
                    {
                        _tf.DrawString(Utilerias.clsUtilerias.esNulo(drDetalle["clavePROD"].ToString(), "01010101"), xFontLetra,
                     PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    // Gross unit price computed at the start of the line.
                    if (Consultar_Campo("PRECIO_NETO",true, false, Utilerias.clsUtilerias.fMoneda(precioBruto), "", "IZQ")){
                        _tf.DrawString(Utilerias.clsUtilerias.fMoneda(precioBruto), xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                    }
                    // Notes are drawn inside Consultar_Campo because MultiLinea is true. They
                    // start at LaCurrentY plus the description height, and their own height is
                    // added to LaCurrentY. Together with the next step, a line with a 10-point
                    // description and 20-point notes moves LaCurrentY down 30.
                    Consultar_Campo("NOTASDETALLE", true, true, drDetalle["NOTAS"].ToString(), "", "");

                    LaCurrentY = LaCurrentY + ElAltoDescripcion;
                    // i counts drawn lines, so the page check can tell whether more lines follow.
                    i = i + 1;

                    // Components of a compound article are printed under the line and move
                    // LaCurrentY further before the page check.
                    imprimirComponentes(drDetalle["idCompuesto"].ToString());

                    // A page break is checked only between lines, never after the last one, and
                    // only when a limit is set. With limit 700, the first line that leaves
                    // LaCurrentY at 700 or more triggers it: LaCurrentY goes back to the CANTIDAD
                    // row's y plus 20, a page is added, and the header sheet is drawn on it.
                    if (i < dtDetalle.Rows.Count)
                        if (limiteCrecimiento != 0)
                            if (LaCurrentY >= limiteCrecimiento)
                            {
                                msgRespuesta = "Creando nueva pagina...";
                                // The lookup runs before the page is added, so LaCurrentY is reset
                                // from the CANTIDAD row before the new page exists.
                                Consultar_Campo("CANTIDAD", false, false, "", "", "");
                                LaCurrentY = LaCurrentY + 20;
                                agregarPagina();
                                // Redraws background, watermark, layout fields and addresses on
                                // the new page from the same header row.
                                imprimirHojaFactura(rdDocumento);
                            }
                }
            }
            catch (Exception eR)
            {
                // The message notes where the failure happened; lines after the failing one are
                // not drawn.
                msgRespuesta = eR.Message + "\r\n Al imprimir detalle de documento factura.";
            }
        }
        /// <summary>
        /// Draws the local taxes table at the IMPUESTOSLOCALES row's position and in that row's
        /// font, which Consultar_Campo leaves in xFontLetra for imprimirTexto and ImprimirMonto.
        /// Nothing is drawn when the row is not printable or when there are no local taxes.
        /// </summary>
        private void imprimirImpuestosLocales()
        {
            if(!Consultar_Campo("IMPUESTOSLOCALES", true, false, "", "","IZQ"))
            {
                return;
            }
            double x, y;
            /*** Imprimir Impuestos Locales ***/
            x = Convert.ToDouble(rdCampo["X"]);
            // x and y are read from the rdCampo row that Consultar_Campo has just positioned.
            y = Convert.ToDouble(rdCampo["y"]);

            Facturas.clsImpuestosLocales objIm = new Facturas.clsImpuestosLocales();
            // The lookup uses the series and id stored by init, not the header row.
            System.Data.DataTable dt = objIm.obtenerImpuestosLocales(serieDocumento, idDocumento);

            // A null table or one with no rows ends the method with nothing drawn.
            if (dt == null)
            {
                return;
            }

            if (dt.Rows.Count == 0)
            {
                return;
            }
            // With etiqueta True, a title goes first and the table starts 12 points lower; for y
            // 600, the title is at 600 and the first rule at 612.
            if (rdCampo["etiqueta"].ToString() == "True")
            {
                imprimirTexto(x, y, false, "Impuestos locales", "", false, "", 0);
                y = y + 12;
            }

            // Rule 250 points wide across the top of the table.
            DibujarLinea(x, y, x + 250, y);

            using (System.Data.DataTableReader drImpLoc = new System.Data.DataTableReader(dt))
            {
                while (drImpLoc.Read())
                {

                    // Columns sit at fixed offsets from x: type at 0, name at 50, rate starting at
                    // 200 and amount starting at 250. Rows are 10 points apart.
                    imprimirTexto(x, y, false, drImpLoc["tipoImpuesto"].ToString(), "", false, "", 0);
                    imprimirTexto(x + 50, y, false, drImpLoc["nombreImpuesto"].ToString(), "", false, "", 0);
                    // The stored tasa is printed with the format 0.0# and a percent sign, so 16
                    // prints 16.0% and 0.5 prints 0.5%.
                    ImprimirMonto(Convert.ToDecimal(drImpLoc["tasa"]).ToString("0.0#") + "%", "", xFontLetra, x + 200, y);
                    ImprimirMonto(Utilerias.clsUtilerias.fTotales(drImpLoc["importe"].ToString(), 0), "", xFontLetra, x + 250, y);
                    y = y + 10;
                }
            }

            // Closing rule under the last row; the totals line starts 2 points below it.
            DibujarLinea(x, y, x + 250, y);
            y = y + 2;

            // obtenerTotales works out the transferred and withheld sums from the same table.
            objIm.obtenerTotales(dt, out decimal TTLTraslados, out decimal TTLRetenciones);
            // IZQ is not ARRIBA, so imprimirTexto puts each label and amount on one line; the
            // withheld total starts 150 points to the right.
            imprimirTexto(x, y, false, Utilerias.clsUtilerias.fTotales(TTLTraslados), "Ttl traslados:", false, "IZQ", 0);
            imprimirTexto(x + 150, y, false, Utilerias.clsUtilerias.fTotales(TTLRetenciones), "Ttl retenciones:", false, "IZQ", 0);
        }

        /// <summary>
        /// Draws the amount in words and each total line whose layout row is printable. Each
        /// Consultar_Campo call uses CurrentY false only to find and position the row;
        /// ImprimirMontoRdCampo then measures and draws the amount itself from rdCampo. Totals use
        /// the row's own y, so they do not follow the detail.
        /// </summary>
        private void imprimirTotales(System.Data.DataTableReader rdDocto)
        {
            /******* Importe con letra *********/
            totalenLetra = "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper() + ")";
            // totalenLetra is kept in the public field whether or not it is drawn. TOTALETRA then
            // goes through prepararImpresionRdCampo with its label above the text.
            if (Consultar_Campo("TOTALETRA", false, false, totalenLetra, "TOTAL CON LETRA", "IZQ"))
            {
                prepararImpresionRdCampo(false, totalenLetra, Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TOTAL CON LETRA"),
                    false, "ARRIBA");
            }

            //***** Monto Bruto *******
            if (Consultar_Campo("TOTAL_BRUTO", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto), "TTL BRUTO:", "IZQ"))
            {

                // TBruto is the header total or, when that could not be read, the sum of the
                // detail amounts.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", TBruto), Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "TTL BRUTO:"));
            }

            //**** Descuento ******
            if (Consultar_Campo("DESCUENTO", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), "DESCTO:", "IZQ")){
                // esNulo receives "0" as the alternative for totalDescuento before the conversion.
                // The label comes from nombreEtiqueta through esNulo.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"))), Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCTO:"));
            }


            //**** SubTot ******
            if (Consultar_Campo("SUBTOTAL", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", (TBruto - Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")))), "SUBTOTAL:", "IZQ")){
                // The subtotal is TBruto minus the discount, so 1000 and 50 give 950.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", (TBruto - Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")))), "SUBTOTAL:");//Decimal con mascara Moneda, etiqueta SUBTOTAL
            }

            //SubTotal con IVA
            if (Consultar_Campo("SUBTOTAL_CIVA_NETO", false, false, totalenLetra, "SBTTL" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // Taxed subtotal plus totalIVA, so 800 and 128 print 928. The text measured by
                // Consultar_Campo only places the row; the drawn amount is measured again.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA + totalIVA), "SBTTL" + Globales.clsGlobales.Current.N_IVA1 + ":");
            }
            //SubTotal con IVA
            if (Consultar_Campo("SUBTOTAL_CIVA", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SBTTL C" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // Subtotals of taxed and untaxed lines, as summed by Imprimir_DetalleFactura.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", SubTotal_CIVA), "SUBTTL C" + Globales.clsGlobales.Current.N_IVA1 + ":");
            }
            if (Consultar_Campo("SUBTOTAL_SIVA", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":");
            }
            // SUBTOTAL_SIVA2 prints the same untaxed subtotal as SUBTOTAL_SIVA from a second
            // layout row.
            if (Consultar_Campo("SUBTOTAL_SIVA2", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Subtotal_SIVA), "SUBTTL S" + Globales.clsGlobales.Current.N_IVA1 + ":");
            }

            //****** Impuestos ******
            if (Consultar_Campo("IVA_TOTAL", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // The tax total comes straight from the header row. The label comes from
                // nombreEtiqueta through esNulo, with the global tax name as its alternative.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), Globales.clsGlobales.Current.N_IVA1 + ":"));//Decimal con mascara Moneda, etiqueta IVA.
            }

            if (Consultar_Campo("ISR_RET", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:", "IZQ"))
            {
                // Withheld income tax, read the same way as the discount.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"))), "ISR RET:");
            }
            if (Consultar_Campo("IVA2_TOTAL", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), Globales.clsGlobales.Current.N_IVA2 + ":", "IZQ"))
            {
                // The second tax total comes from the header's totalIVAACREDITABLE2 and is
                // labelled with the global name of the second tax.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), Globales.clsGlobales.Current.N_IVA2 + ":");//Decimal con mascara Moneda, etiqueta IVA2
            }

            if (Consultar_Campo("IVA_RETENIDO", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:", "IZQ"))
            {
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:");//Decimal con mascara Moneda, etiqueta RETENIDO
            }

            //Subtotal + IVA
            if (Consultar_Campo("TOTALSINIVARET", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", (TBruto - Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")) + totalIVA)), "TTL S" + Globales.clsGlobales.Current.N_IVA1 + ":", "IZQ"))
            {
                // Subtotal plus totalIVA, so TBruto 1000, discount 50 and IVA 152 print 1102.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", (TBruto - Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0")) + totalIVA)), "TTL S" + Globales.clsGlobales.Current.N_IVA1 + ":");
            }

            if (Consultar_Campo("TOTAL1", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            {
                // granTotal is set only when the TOTAL1 row is printable.
                granTotal = String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]);
                ImprimirMontoRdCampo(granTotal, "TOTAL:");//Decimal con mascara Moneda, etiqueta TOTAL
            }

            if (Consultar_Campo("TOTAL2", false, false, String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
            {
                // TOTAL2 prints the same header total from a second layout row.
                ImprimirMontoRdCampo(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:");//Decimal con mascara Moneda, etiqueta TOTAL
            }
        }
        /// <summary>
        /// Draws the configured background image on the current page. It returns false when the
        /// image cannot be loaded, when drawing fails, or when there is no IMAGENFONDO row. It
        /// returns true when that row is not printable or when the image is drawn.
        /// </summary>
        private bool imprimirImagenFondoFactura()
        {
            // The image is reloaded for every page, because this method runs again whenever the
            // header sheet is redrawn.
            if (!cargarImagenFondoFactura())
            {
                return false;
            }
            try
            {
                string sqlR = "select * from imprimir_venta" +
                    " where campo like 'IMAGENFONDO'";
                using (System.Data.DataTableReader reader = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(sqlR)))
                { 
                    // The first matching row decides the result, unless drawing throws, in which
                    // case the next matching row is tried.
                    while (reader.Read())
                    {
                        if (reader["imprimir"].ToString() != "True")
                        {
                            return true;
                        }
                        // When the coordinates cannot be converted, the message is recorded and
                        // the image is still drawn at 0, 0.
                        int x = 0, y = 0;
                        try
                        {
                            x = Convert.ToInt32(reader["x"]);
                            y = Convert.ToInt32(reader["Y"]);
                        }
                        catch (Exception ex2)
                        {
                            msgRespuesta = "Error en coordenadas de imagen de fondo de factura. \r\n" + reader["x"].ToString() + ", " + reader["y"].ToString() + ex2.Message;
                        }
                        try
                        {
                            PdfSharp.Drawing.XImage imgvFondo = PdfSharp.Drawing.XImage.FromGdiPlusImage(
                                Globales.clsGlobales.Current.imagenFondoFactura);
                            // The image's pixel width and height are used as its size in points.
                            _graph[paginaActual - 1].DrawImage(imgvFondo, x, y,
                                imgvFondo.PixelWidth, imgvFondo.PixelHeight);
                            return true;
                        }
                        catch (Exception ex2)
                        {
                            msgRespuesta = "Error al imprimir IMAGEN DE FONDO factura. \r\n" + ex2.Message;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error general al imprimir imagen de fondo factura.\r\n" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Loads the background image into the global settings. With the MS Access controller, the
        /// imagenFondo column holds a file path that is loaded through LoadImageNoLock. With any
        /// other controller, the archivoImagenFondo column holds the image bytes. Returns true
        /// after the first row that loads and false otherwise.
        /// </summary>
        private bool cargarImagenFondoFactura()
        {
            string sqlR = "select archivoImagenFondo, imagenFondo from tblOpnFacturas";
            try
            {
                using (System.Data.DataTableReader reader1 = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(sqlR)))
                {
                    while (reader1.Read())
                    {
                        if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
                        {
                            try
                            {
                                if (reader1["imagenFondo"].ToString() != null)
                                {
                                    Globales.clsGlobales.Current.rutaImagenFondoFactura = reader1["imagenFondo"].ToString();//ruta de la imagen de fondo
                                    // A new Bitmap copy of the loaded image is kept in
                                    // Globales.clsGlobales.Current for drawing.
                                    Globales.clsGlobales.Current.imagenFondoFactura = new Bitmap(Utilerias.clsUtilerias.LoadImageNoLock(reader1["imagenFondo"].ToString()));
                                    return true;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            try
                            {
                                // The recorded path is a fixed file name under the company folder;
                                // the image itself comes from the stored bytes, not from that
                                // file.
                                Globales.clsGlobales.Current.rutaImagenFondoFactura = Globales.clsGlobales.Current.rutaArchivosEmpresa + "\\imagenFondoFactura.jpg";
                                // A null or non-binary column makes the cast throw; the empty
                                // catch then moves on to the next row.
                                byte[] imgBLOB = (byte[])reader1["archivoImagenFondo"];
                                MemoryStream strmImagen = new MemoryStream();
                                strmImagen.Write(imgBLOB, 0, imgBLOB.Length);
                                // Rewinding lets the Bitmap read the bytes from their start. The
                                // stream is left open because GDI+ needs the stream behind a
                                // stream-built bitmap to stay open while the bitmap is used.
                                strmImagen.Position = 0;
                                Globales.clsGlobales.Current.imagenFondoFactura = new Bitmap(strmImagen);
                                return true;
                            }
                            catch { }
                        }

                    }
                }
            }
            catch { }
            // Reached when no row loads an image or the query throws.
            return false;
        }
        /// <summary>
        /// Builds both file names as FACTURA_ plus the series plus the id padded to six digits, so
        /// series A and id 123 give FACTURA_A000123.pdf and FACTURA_A000123.xml. An id beyond the
        /// int range throws; the names stay as they were and a message is recorded.
        /// </summary>
        private void NombrarFactura()
        {
            try
            {
                //pdf                
                nombreArchivoDocumento = "FACTURA_" + serieDocumento + String.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";
                nombreArchivoXML = "FACTURA_" + serieDocumento + String.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".xml";

            }
            catch
            {
                msgRespuesta = "Error al nombrar factura.";
            }
        }
        
        /// <summary>
        /// Draws the watermark image from the global settings at the MARCA row's position, in the
        /// same way as the background image. It returns true when the row is not printable or the
        /// image is drawn, and false on errors or when there is no such row.
        /// </summary>
        private bool ImprimirMarca()
        {
            try
            {
                string sqlR = "";
                // Repeats the operation check from init, so any other operation makes the method
                // return false with a message.
                if (operacion == "ENVIARFACTURA" || operacion == "ABRIRPDFFACTURA" || operacion == "IMPRIMIRFACTURA")
                {
                    sqlR = "select * from imprimir_venta";
                }
                else
                {
                    msgRespuesta = "ImprimirMarca: No existe procedimiento para este argumento:" + operacion;
                    return false;
                }

                using (System.Data.DataTableReader reader = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(sqlR + " where campo like 'MARCA'")))
                {
                    while (reader.Read())
                    {
                        if (reader["imprimir"].ToString() != "True")
                        {
                            return true;
                        }
                        int x = 0, y = 0;
                        try
                        {
                            x = Convert.ToInt32(reader["x"]);
                            y = Convert.ToInt32(reader["Y"]);
                        }
                        catch (Exception ex2)
                        {
                            msgRespuesta = "Error en coordenadas de MARCA. \r\n" + reader["x"].ToString() + ", " + reader["y"].ToString() + ex2.Message;
                        }
                        try
                        {
                            // The image comes from Globales.clsGlobales.Current.imagenMarcaAgua,
                            // which this class does not load.
                            PdfSharp.Drawing.XImage imgvMarca = PdfSharp.Drawing.XImage.FromGdiPlusImage(
                                Globales.clsGlobales.Current.imagenMarcaAgua);
                            _graph[paginaActual - 1].DrawImage(imgvMarca, x, y,
                                imgvMarca.PixelWidth, imgvMarca.PixelHeight);
                            return true;
                        }
                        catch (Exception ex2)
                        {
                            msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + ex2.Message;
                        }
                    }
                }/*End Using*/
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error general al imprimir marca.\r\n" + ex.Message;
            }
            return false;
        }
        
        /// <summary>
        /// Builds a QR code for the invoice and draws it at the current layout row's x and y, with
        /// fontsize as the side of the square. It returns false without a message when the code
        /// cannot be built.
        /// </summary>
        private bool Imprimir_CBB(System.Data.DataTableReader rdDocto)
        {
            
            #region ObtenerCBB
            // The encoded text is the SAT verification query with the UUID, the issuer RFC from
            // the global settings, the receiver RFC, the total with at least ten integer digits
            // and six decimals (1234.5 becomes 0000001234.500000), and the last 8 characters of
            // the CFDI seal. A seal shorter than 8 characters makes Substring throw.
            try
            {
                //URL de verificación del SAT y formateo de monto
                string urlVerificacionSat = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?" +
                                        "&id=" + rdDocto["uuid"].ToString() +
                                        "&re=" + Globales.clsGlobales.Current.MiRFC +
                                        "&rr=" + rdDocto["rfc"].ToString() +
                                        "&tt=" + String.Format("{0:#0000000000.000000}", Convert.ToDecimal(rdDocto["total"])) +
                                        "&fe=" + rdDocto["selloCFDI"].ToString().Substring(rdDocto["selloCFDI"].ToString().Length - 8, 8);

                // clsCodigoBarras.crearQRDevX turns the text into the image that is drawn below.
                imgCBB = new clsCodigoBarras().crearQRDevX(urlVerificacionSat);
            }
            catch
            {
                return false;
            }
            #endregion


            try
            {
                // Position and size come from the layout row that reader is on, so this part
                // depends on being called from the header loop.
                int x = Convert.ToInt32(reader["x"].ToString());
                int y = Convert.ToInt32(reader["Y"].ToString());
                int ancho = Convert.ToInt32(reader["fontsize"].ToString());
                PdfSharp.Drawing.XImage imgvFotografia = PdfSharp.Drawing.XImage.FromGdiPlusImage(imgCBB);
                // The same fontsize value gives both width and height, so the code is always
                // square.
                _graph[paginaActual - 1].DrawImage(imgvFotografia, x, y, ancho, ancho);
                return true;

            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir CBB. " + ex.Message;
            }
            return false;
        }

    /// <summary>
    /// Adds a page and makes it current. The count goes up first, then the page, its graphics and a
    /// new formatter are created, so _graph[paginaActual - 1] and _tf both refer to the new page.
    /// </summary>
    private void agregarPagina()
        {
            paginaActual = paginaActual + 1;
            _paginaPDF = _documentoPDF.AddPage();
            _graph.Add(PdfSharp.Drawing.XGraphics.FromPdfPage(_paginaPDF));
            _tf = new PdfSharp.Drawing.Layout.XTextFormatter(_graph[paginaActual - 1]);
        }
        /// <summary>
        /// Writes Pagina n de total in 6-point Verdana, centred in a strip at the bottom of every
        /// page; with 3 pages, the second reads Pagina 2 de 3. It relies on _graph holding one
        /// graphics object per page in page order, so it has to run after the last page is added.
        /// </summary>
        private void imprimirPaginacion()
        {
            try
            {
                PdfSharp.Drawing.XFont laLetra = new PdfSharp.Drawing.XFont("Verdana", 6, PdfSharp.Drawing.XFontStyleEx.Regular);
                PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;
                string noPaginas = _documentoPDF.Pages.Count.ToString();

                for (int i = 0; i < _documentoPDF.Pages.Count; i++)
                {                    
                    PdfSharp.Pdf.PdfPage pagina = _documentoPDF.Pages[i];               

                    // The strip is as tall as the font and as wide as the page, so centring puts
                    // the text in the middle of the bottom edge.
                    PdfSharp.Drawing.XRect rectPosiciona = new PdfSharp.Drawing.XRect(0,
                           pagina.Height - laLetra.Height, pagina.Width, laLetra.Height);
                    _graph[i].DrawString("Pagina " + (i + 1) + " de " + noPaginas, laLetra, brush, rectPosiciona,
                    PdfSharp.Drawing.XStringFormats.Center);                    
                }                
            }
            catch (System.Exception ex)
            {
                msgRespuesta = "No se pudo insertar paginación" + ex.Message;
            }
        }
        /// <summary>
        /// Builds the font for a layout row. The family comes from font. The size comes from
        /// fontsize, with 9 when the text does not convert or is zero or negative, so "abc" or "0"
        /// gives a 9-point font. The style comes from the bold and underline columns compared in
        /// lower case with true.
        /// </summary>
        private PdfSharp.Drawing.XFont _Font(System.Data.DataTableReader Lector) {
            float laLetra = 9;
            try
            {
                laLetra = Convert.ToSingle(Lector["fontsize"].ToString());
            }
            catch { }
            if (laLetra <= 0)
            {
                laLetra = 9;
            }
            PdfSharp.Drawing.XFontStyleEx estilo;
            if (Lector["bold"].ToString().ToLower() == "true")
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                {
                    estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                }
                else
                {
                    estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                }
            }
            else
            {
                if (Lector["underline"].ToString().ToLower() == "true")
                {
                    estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                }
                else
                {
                    estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                }
            }

            // The font name is passed as stored; the library resolves it.
            return new PdfSharp.Drawing.XFont(Lector["font"].ToString(), laLetra, estilo);
        }
        /// <summary>
        /// Draws the column labels of the detail, each at its own layout row's x and y, and returns
        /// true when at least one was drawn. Because every call uses CurrentY false, LaCurrentY
        /// ends at the y of the last printable row checked.
        /// </summary>
        private bool Imprimir_Encabezado_Detalle()
        {
             bool alguno=false;
            if (Consultar_Campo("CANTIDAD", false, false, "CANT:", "", "IZQ"))
            {
                // The CANTIDAD, DESCRIPCION, PRECIO, IVA and UNIDADES labels can be replaced
                // through nombreEtiqueta; the other labels are fixed texts.
                _tf.DrawString(Utilerias.clsUtilerias.esNulo( rdCampo["nombreEtiqueta"].ToString(),"CANT:"), xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("CODIGO",false, false, "CODIGO:", "",""))
            {                
                _tf.DrawString("CODIGO:", xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("DESCRIPCION",false, false, "DESCRIPCION", "", ""))
            {
                _tf.DrawString(Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "DESCRIPCION:"), xFontLetra, 
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("PRECIO",false, false, "PRECIO:", "","IZQ"))
            {
                _tf.DrawString(Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "PRECIO:"), xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("IMPORTE",false, false, "IMPORTE", "", "IZQ"))
            {
                _tf.DrawString("IMPORTE:", xFontLetra, 
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            // IMPORTESINIVA and DIVIDIRIMPORTE both head their columns with IMP. 0%, since both
            // hold the untaxed amounts.
            if (Consultar_Campo("IMPORTESINIVA",false, false, "IMP. 0%", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("DESC1",false, false, "DESCTO:", "", "IZQ"))
            {
                _tf.DrawString("DESCTO:", xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("IVA",false, false, Globales.clsGlobales.Current.N_IVA1 + ":", "","IZQ"))
            {
                _tf.DrawString(Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), Globales.clsGlobales.Current.N_IVA1 + ":"),
                    xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("IVA2",false, false, Globales.clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
            {
                _tf.DrawString(Globales.clsGlobales.Current.N_IVA2 + ":", xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("DIVIDIRIMPORTE",false, false, "IMP. 0%:", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("IMP_TOTAL",false, false, "IMP.TTL", "", "IZQ"))
            {
                _tf.DrawString("IMP.TTL:", xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("UBICACIONES",false, false, "UBICACION:", "", ""))
            {
                _tf.DrawString("UBICACION:", xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("SERIE_DETALLE",false, false, "SERIE:", "", ""))
            {
                _tf.DrawString("SERIE:", xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("REFERENCIA_DETALLE",false, false, "REFERENCIA:", "", ""))
            {
                _tf.DrawString("REFERENCIA:", xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("UNIDADES",false, false, "UNIDAD:", "", ""))
            {
                _tf.DrawString(Utilerias.clsUtilerias.esNulo(rdCampo["nombreEtiqueta"].ToString(), "UNIDAD:"), xFontLetra,
                PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("CLAVEPROD",false, false, "CLAVE:", "", ""))
            {
                this._tf.DrawString("CLAVE:", this.xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, this.xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            if (Consultar_Campo("PRECIO_NETO",false, false, "P.NETO", "", "IZQ"))
            {
                this._tf.DrawString("P.NETO:", this.xFontLetra,
                    PdfSharp.Drawing.XBrushes.Black, this.xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                alguno = true;
            }
            return alguno;
        }

        /// <summary>
        /// Shorter form with imprimirRaya false.
        /// </summary>
        bool Consultar_Campo(string campo,bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion)
        {
            return Consultar_Campo( campo,CurrentY,MultiLinea,Cadena, Etiqueta, Alineacion, false);
        }
        /// <summary>
        /// Finds the layout row for campo and prepares the next draw. It returns false when the row
        /// is missing or not printable, or when the operation is unknown. With MultiLinea true, it
        /// draws Cadena itself and moves LaCurrentY down by its height. Otherwise it only sets
        /// xFontLetra, numLetrasDescripcion and an xRectPosicion sized to Cadena, so the rectangle
        /// fits the text measured.
        /// </summary>
        bool Consultar_Campo(string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion, bool imprimirRaya)
        {
            string sql;
            if (operacion == "ENVIARFACTURA" || operacion == "ABRIRPDFFACTURA" || operacion == "IMPRIMIRFACTURA")
            {
                sql = "select * from imprimir_venta" ;
            }
            else
            {
                msgRespuesta = "ConsultarCampo: No existe procedimiento para este argumento: " + operacion;
                return false;
            }

             // campo is matched with like. rdCampo keeps the new reader after the method returns,
             // so callers can read more columns of the row.
             rdCampo = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(sql + " where campo like '" + campo + "'"));
            while (rdCampo.Read())
            {                
                // Only the first matching row is looked at, because every path inside the loop
                // returns.
                if (rdCampo["imprimir"].ToString() != "True")
                {
                    return false;
                }
                 xFontLetra = _Font(rdCampo);
                // Here ancho is read as a character limit, and 50 is used when it is zero or
                // negative.
                numLetrasDescripcion = Convert.ToInt32(rdCampo["ancho"]);
                if (numLetrasDescripcion<=0)
                {
                    numLetrasDescripcion = 50;
                }
                if (MultiLinea){
                    // Multiline text starts below the current line's description. The same ancho
                    // value is passed as the width for imprimirMultilineaExt.
                    double elAlto = imprimirMultilineaExt(Convert.ToDouble(rdCampo["x"]), LaCurrentY + ElAltoDescripcion , 
                        xFontLetra, Cadena,numLetrasDescripcion);          
                    LaCurrentY = LaCurrentY + elAlto;
                    return true;
                }
                // Height and width are measured on the current page with the row's font; they size
                // the rectangle and drive the right alignment.
                double alto = _graph[paginaActual-1].MeasureString(Cadena, xFontLetra).Height;
                double ancho = _graph[paginaActual-1].MeasureString(Cadena, xFontLetra).Width;
                double x, y;
                // IZQ makes x the right edge of the text, so row x 300 and width 40 put the text
                // from 260 to 300. Any other value uses x as the left edge.
                if (Alineacion== "IZQ")
                {
                    x = Convert.ToDouble(rdCampo["x"]) - ancho;
                }
                else
                {
                    x = Convert.ToDouble(rdCampo["x"]);
                }
                
                // CurrentY true keeps the detail line's y. False uses the row's own y and moves
                // LaCurrentY there, which is how the starting y of the detail is set.
                if (CurrentY)
                {
                    y = LaCurrentY;
                }else{
                    y = Convert.ToDouble(rdCampo["y"]);
                    LaCurrentY = y;
                }
                // Resets the alignment, which ImprimirMontoRdCampo, prepararImpresionReader and
                // the multiline path change to Justify.
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                return true;
            }
            // No matching row: nothing is prepared, and the previous rectangle and font stay as
            // they were.
            return false;
        }

        /// <summary>
        /// Draws the invoice id as a barcode at the current layout row's position. fontsize is the
        /// height and ancho the width, with 90 when ancho is 0; id 42 is encoded as 000042. A
        /// non-numeric id throws before the try, so the exception reaches the header loop's catch.
        /// </summary>
        private bool ImprimirIDBarras( string elID)
        {
            if (reader["imprimir"].ToString() != "True")
            {
                return false;
            }
            Image imgCodBar = new clsCodigoBarras().crearIDBarras(String.Format("{0:000000}", Convert.ToInt32(elID)));
            try
            {
                int x = Convert.ToInt32(reader["x"].ToString());
                int y = Convert.ToInt32(reader["Y"].ToString());
                int alto = Convert.ToInt32(reader["fontsize"].ToString());
                int ancho = Convert.ToInt32(reader["ancho"].ToString());
                if (ancho == 0)
                {
                    ancho = 90;
                }
                PdfSharp.Drawing.XImage imgvFotografia = PdfSharp.Drawing.XImage.FromGdiPlusImage(
                    imgCodBar);
                _graph[paginaActual - 1].DrawImage(imgvFotografia, x, y, ancho, alto);
                return true;
            
            }
            catch (System.Exception ex)
            {
                msgRespuesta = "Error al imprimir CBB. " + ex.Message;
            }
            return false;
        }        
        /// <summary>
        /// Sums cantidad over the detail rows and counts them. An exception stops the counting and
        /// leaves the partial values.
        /// </summary>
        private void contarCantidadRegistros()
        {
            totalCantidadArticulos = 0;
            totalTipoArticulos = 0;
            try
            {
                foreach (System.Data.DataRow row in dtDetalle.Rows)
                {
                    totalCantidadArticulos = totalCantidadArticulos + Convert.ToDecimal(row["cantidad"]);
                    totalTipoArticulos = totalTipoArticulos + 1;
                }
            }
            catch { }
        }
        /// <summary>
        /// Draws a box from the current layout row. fontsize is the width and ancho holds the
        /// bottom y, so the height is ancho minus y; y 100 and ancho 300 give a box 200 high. Rows
        /// that are not printable draw nothing, and values that do not convert throw to the header
        /// loop's catch.
        /// </summary>
        private void DibujarCuadro()
        {
            if (reader["imprimir"].ToString() != "True")
            {
                return;
            }
            int x = Convert.ToInt32(reader["x"].ToString());
            int y = Convert.ToInt32(reader["y"].ToString());
            int ancho = Convert.ToInt32(reader["fontsize"].ToString());
            int alto = Convert.ToInt32(reader["ancho"].ToString()) - y;
            DibujarCuadro(x, y, ancho, alto);
        }
        /// <summary>
        /// Black 0.5-point outline on the current page.
        /// </summary>
        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            PdfSharp.Drawing.XPen pen = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 0.5);
            _graph[paginaActual-1].DrawRectangle(pen, X, Y, Ancho, Alto);
        }
        /// <summary>
        /// Black 0.5-point line on the current page.
        /// </summary>
        private void DibujarLinea(double X1, double Y1, double X2, double Y2)
        {
            PdfSharp.Drawing.XPen pen = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 0.5);
            _graph[paginaActual - 1].DrawLine(pen, X1, Y1, X2,  Y2);
        }
        /// <summary>
        /// Prints the parts of a compound article below its detail line, one per row of
        /// tblCompuestosVenta, at the IMPRIMIRCOMPONENTES row's x and in its font. A non-numeric id
        /// or a row that is not printable prints nothing.
        /// </summary>
        private void imprimirComponentes(string idCompuesto) {
            if (!Utilerias.clsUtilerias.esNumerico(idCompuesto))
            {
                return;
            }
            string sql = "select * from tblCompuestosVenta where idCompuesto = " + idCompuesto;
            // The call only finds and checks the row. The text it measures is not drawn, and the
            // rectangle is rebuilt for each part.
            if (!Consultar_Campo("IMPRIMIRCOMPONENTES", true, false, "test", "", ""))
            {
                return;
            }
            double alto, ancho;
            using (System.Data.DataTableReader reader = new System.Data.DataTableReader(Conexiones.clsConexion.GetData2(sql)))
            {
                while (reader.Read())
                {
                    // rdCampo still sits on the IMPRIMIRCOMPONENTES row, because nothing in this
                    // loop calls Consultar_Campo.
                    xFontLetra = _Font(rdCampo);
                    // Each part reads as its quantity under the global quantity mask, a space, and
                    // its description.
                    alto = _graph[paginaActual - 1].MeasureString(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", reader["cantidad"]) + " " + reader["descripcion"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", reader["cantidad"]) + " " + reader["descripcion"].ToString(), xFontLetra).Width;
                    xRectPosicion = new PdfSharp.Drawing.XRect(Convert.ToDouble(rdCampo["x"]), LaCurrentY, ancho, alto);
                    _tf.DrawString(String.Format("{0:" + Globales.clsGlobales.Current.s_MascaraCantidad + "}", reader["cantidad"]) + " " + reader["DESCRIPCION"].ToString(), xFontLetra,
                             PdfSharp.Drawing.XBrushes.Black, xRectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

                    // Each part moves LaCurrentY down by its height, so the page check after the
                    // line also counts the components.
                    LaCurrentY = LaCurrentY + alto;
                }
            }
        }
        //Calle
        //Colonia
        //Ciudad
        //Estado
        //Pais y codigo postal
        private bool Imprimir_Direccion(System.Data.DataTableReader rdDocto)
        {
            // Draws the first address block from the header row using the settings stored by the
            // CALLE to PAIS rows. x and y track where the last drawn part ended. A part joined to
            // the previous one starts there with a leading space, in the previous font and height;
            // a separate part uses its own position and font. Returns true unless drawing throws.
            try
            {
                double alto = 0, ancho = 0;
                double x = 0, y = 0;

                //Calle
                if (ImprimirCalle)
                {
                    // The style comes only from the stored bold and underline flags, in the same
                    // combinations as _Font.
                    PdfSharp.Drawing.XFontStyleEx estilo;
                    if (BoldCalle)
                    {
                        if (UnderlineCalle)
                        {
                            estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                        }
                        else
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                        }
                    }
                    else
                    {
                        if (UnderlineCalle)
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                        }
                    }
                    xFontLetra = new PdfSharp.Drawing.XFont(FontCalle, SizeCalle, estilo);
                    alto = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    // Street and number share one text, and its right end becomes the start for a
                    // joined colonia; with XCalle 50 and a text 120 wide, a joined part starts at
                    // 170.
                    xRectPosicion = new PdfSharp.Drawing.XRect(XCalle, YCalle, ancho, alto);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    //ANCHO DE CALLE
                    x = XCalle + ancho;
                    y = YCalle;
                }
                //Colonia
                if (ImprimirColonia)
                {
                    //Colonia Pegado a la calle
                    if (UnidoCalle)
                    {
                        // UnidoCalle is stored with the street row, but it decides whether the
                        // colonia follows it. x and y are where the last drawn part ended, or 0
                        // when no part has been drawn.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldColonia)
                        {
                            if (UnderlineColonia)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineColonia)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        // A separate part takes its own font, and its own x, y and height become
                        // the reference for the next joined part.
                        xFontLetra = new PdfSharp.Drawing.XFont(FontColonia, SizeColonia, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XColonia, YColonia, ancho, alto);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XColonia + ancho;
                        y = YColonia;
                    }
                }

                //Ciudad
                if (ImprimirCiudad)
                {
                    //Ciudad pegado a la colonia
                    if (UnidoColonia)
                    {
                        // Joined to the colonia, the city keeps the colonia's font and height and
                        // continues from its right end.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldCiudad)
                        {
                            if (UnderlineCiudad)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineCiudad)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontCiudad, SizeCiudad, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XCiudad, YCiudad, ancho, alto);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XCiudad + ancho;
                        y = YCiudad;
                    }
                }
                //Estado
                if (ImprimirEstado)
                {
                    //Estado pegado a la ciudad
                    if (UnidoCiudad)
                    {
                        // Joined to the city, the state continues on the same line after a space.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldEstado)
                        {
                            if (UnderlineEstado)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineEstado)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontEstado, SizeEstado, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XEstado, YEstado, ancho, alto);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XEstado + ancho;
                        y = YEstado;
                    }
                }
                //Pais
                if (ImprimirPais)
                {
                    //Pais pegado a estado
                    if (UnidoEstado)
                    {
                        // The country is always printed together with the postal code, whether
                        // joined or separate.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;

                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldPais)
                        {
                            if (UnderlinePais)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlinePais)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontPais, SizePais, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XPais, YPais, ancho, alto);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    }
                }
                // The caller does not use this result; a failure shows only in msgRespuesta.
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir dirección\r\n" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Second address block, drawn the same way from the CALLE2 to PAIS2 settings and the same
        /// header columns as the first; failures are recorded in msgRespuesta.
        /// </summary>
        private void Imprimir_Direccion2(System.Data.DataTableReader rdDocto) {

            try
            {
                double alto = 0, ancho = 0;
                double x = 0, y = 0;

                //Calle num
                if (ImprimirCalle2)
                {
                    PdfSharp.Drawing.XFontStyleEx estilo;
                    if (BoldCalle2)
                    {
                        if (UnderlineCalle2)
                        {
                            estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                        }
                        else
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                        }
                    }
                    else
                    {
                        if (UnderlineCalle2)
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                        }
                        else
                        {
                            estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                        }
                    }
                    xFontLetra = new PdfSharp.Drawing.XFont(FontCalle2, SizeCalle2, estilo);
                    alto = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    ancho = _graph[paginaActual - 1].MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    xRectPosicion = new PdfSharp.Drawing.XRect(XCalle2, YCalle2, ancho, alto);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    //ANCHO DE CALLE
                    x = XCalle2 + ancho;
                    y = YCalle2;
                }
                //Colonia
                if (ImprimirColonia2)
                {
                    //Colonia Pegado a la calle
                    if (UnidoCalle2)
                    {
                        // As in the first block, the Unido flag of the previous part decides the
                        // placement, here using the second block's flags.
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldColonia2)
                        {
                            if (UnderlineColonia2)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineColonia2)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontColonia2, SizeColonia2, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XColonia2, YColonia2, ancho, alto);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XColonia2 + ancho;
                        y = YColonia2;
                    }
                }

                //Ciudad
                if (ImprimirCiudad2)
                {
                    //Ciudad pegado a la colonia
                    if (UnidoColonia2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldCiudad2)
                        {
                            if (UnderlineCiudad2)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineCiudad2)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontCiudad2, SizeCiudad2, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XCiudad2, YCiudad2, ancho, alto);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XCiudad2 + ancho;
                        y = YCiudad2;

                    }
                }
                //Estado
                if (ImprimirEstado2)
                {
                    //Estado pegado a la ciudad
                    if (UnidoCiudad2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldEstado2)
                        {
                            if (UnderlineEstado2)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlineEstado2)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontEstado2, SizeEstado2, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XEstado2, YEstado2, ancho, alto);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = XEstado2 + ancho;
                        y = YEstado2;
                    }

                }
                //Pais
                if (ImprimirPais2)
                {
                    //Pais pegado a estado
                    if (UnidoEstado2)
                    {
                        ancho = _graph[paginaActual - 1].MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                        x = x + ancho;
                    }
                    else
                    {
                        PdfSharp.Drawing.XFontStyleEx estilo;
                        if (BoldPais2)
                        {
                            if (UnderlinePais2)
                            {
                                estilo = (PdfSharp.Drawing.XFontStyleEx.Bold | PdfSharp.Drawing.XFontStyleEx.Underline);
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Bold;
                            }
                        }
                        else
                        {
                            if (UnderlinePais2)
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Underline;
                            }
                            else
                            {
                                estilo = PdfSharp.Drawing.XFontStyleEx.Regular;
                            }
                        }
                        xFontLetra = new PdfSharp.Drawing.XFont(FontPais2, SizePais2, estilo);
                        alto = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        ancho = _graph[paginaActual - 1].MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new PdfSharp.Drawing.XRect(XPais2, YPais2, ancho, alto);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, PdfSharp.Drawing.XBrushes.Black, xRectPosicion);
                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir dirección2\r\n" + ex.Message;
            }
        }
        /// <summary>
        /// Draws a total right-aligned to the rdCampo row's x, at its y and in that row's font.
        /// With etiqueta True, the label goes on the same y, starting 140 points left of x. For x
        /// 560 and an amount 45 wide, the amount spans 515 to 560 and the label starts at 420.
        /// </summary>
        private void ImprimirMontoRdCampo(string Monto, string Etiketa)
        {
            // The check repeats what Consultar_Campo has already ensured for the callers in this
            // class.
            if (rdCampo["imprimir"].ToString() != "True")
            {
                return;
            }
            PdfSharp.Drawing.XFont laLetra = _Font(rdCampo); 
            double Alto = _graph[paginaActual-1].MeasureString(Monto, laLetra).Height ;
            double Ancho = _graph[paginaActual - 1].MeasureString(Monto, laLetra).Width ;

             double X = Convert.ToInt32(rdCampo["x"]) - Ancho ;
             double Y = Convert.ToInt32(rdCampo["y"]) ;
            PdfSharp.Drawing.XRect rectPosicion = new PdfSharp.Drawing.XRect(X, Y, Ancho, Alto);
            // Justify is set for the amount and Left for the label; the formatter keeps the last
            // setting for later draws.
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
            //Imprime Monto
            _tf.DrawString(Monto, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
 

            //Imprime Etiketa
            if (rdCampo["ETIQUETA"].ToString() == "True")
            {
                Alto = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Height ;
                Ancho = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Width ;
                X = Convert.ToInt32(rdCampo["x"]) ;
                Y = Convert.ToInt32(rdCampo["y"]) ;
                X = X - 140;
                rectPosicion = new PdfSharp.Drawing.XRect(X, Y, Ancho, Alto);
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                _tf.DrawString(Etiketa, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
        }
        /// <summary>
        /// Draws an amount with its left edge at X and its top at Y in the given font. The label
        /// part is skipped when Etiketa is empty.
        /// </summary>
        private void ImprimirMonto(string Monto, string Etiketa, PdfSharp.Drawing.XFont LaLetra, double X, double Y)
        {
            
            //Imprime Monto
            double Alto = _graph[paginaActual - 1].MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph[paginaActual - 1].MeasureString(Monto, LaLetra).Width;

            PdfSharp.Drawing.XRect rectPosicion = new PdfSharp.Drawing.XRect(X, Y, Ancho, Alto);
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

            //Imprime Etiketa
            if (Etiketa == "")
            {
                return;
            }
            Alto = _graph[paginaActual - 1].MeasureString(Etiketa, LaLetra).Height;
            Ancho = _graph[paginaActual - 1].MeasureString(Etiketa, LaLetra).Width;
            X = Convert.ToInt32(reader["x"]);
            Y = Convert.ToInt32(reader["y"]);
            X = X - 140;
            rectPosicion = new PdfSharp.Drawing.XRect(X, Y, Ancho, Alto);
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);

        }
        /// <summary>
        /// Draws one header field from the current reader row: nothing when imprimir is not True,
        /// otherwise the text at the row's x and y in the row's font. The text can be wrapped or
        /// cut to ancho and preceded by a label. Exceptions are recorded together with the campo
        /// name.
        /// </summary>
        private void prepararImpresionReader(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, 
            string AlineacionEtiketa)
        {
            try {

                if (reader["imprimir"].ToString()!="True"){
                    return;
                }
                double x, y;
                x = Convert.ToInt32(reader["x"]);
                y = Convert.ToInt32(reader["y"]);
                double alto = 0, ancho = 0;
                PdfSharp.Drawing.XRect rectPosicion;
                PdfSharp.Drawing.XFont laLetra = _Font(reader);
                string StringChunckA;

                // Empty text is never wrapped or cut.
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            // For multiline text, ancho is a width in points, turned into a
                            // character count using zero as the sample character; 0 or less
                            // becomes 50.
                            double sizeA = ObtenerAnchoenLetras(Convert.ToInt32(reader["ancho"]),laLetra,
                                _graph[paginaActual-1]);
                            if (sizeA <= 0)
                            {
                                sizeA = 50;
                            }
                            // msgRespuesta receives the character count, replacing any earlier
                            // message.
                            msgRespuesta = "letras:" + sizeA;
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(sizeA));
                        }
                        else
                        {
                            // For cut text, ancho is a character count, so ancho 10 keeps the
                            // first 10 characters.
                            int limite = Convert.ToInt32(reader["ancho"]);
                            if (Texto.Length > limite)
                            {
                                Texto = Texto.Substring(0, limite);
                            }
                        }
                    }
                }

                // The label appears only when etiqueta is True and the text is not empty. ARRIBA
                // draws the label first and moves y down by its height; otherwise label and text
                // are joined with a space into one string.
                if (reader["etiqueta"].ToString() == "True")
                {
                    if (Texto != "")
                    {
                        if (AlineacionEtiketa == "ARRIBA")
                        {
                            StringChunckA = Texto;
                            alto = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Height;
                            ancho = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Width;
                            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                            rectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                            _tf.DrawString(Etiketa, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                            y = y + alto;
                        }
                        else
                        {
                            StringChunckA = Etiketa + " " + Texto;
                        }
                    }
                    else
                    {
                        StringChunckA = Texto;
                    }
                }
                else
                {
                    StringChunckA = Texto;
                }
                // The rectangle is sized to the measured final text at x and y.
                alto = _graph[paginaActual - 1].MeasureString(StringChunckA, laLetra).Height;
                ancho = _graph[paginaActual - 1].MeasureString(StringChunckA, laLetra).Width;
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                rectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                _tf.DrawString(StringChunckA, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + reader["campo"]?.ToString();
            }
        }
        /// <summary>
        /// Counts how many zero characters fit across AnchoPuntos by adding one at a time until the
        /// measured width reaches or passes the limit. If each zero is 5 points wide, 23 points
        /// give 5. A width of 0 or less returns 0, which callers replace with 50.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, PdfSharp.Drawing.XFont TipoLetra, PdfSharp.Drawing.XGraphics laGraph)
        {
            string AnchoComp = "";
            double Ancho = 0;
            while (AnchoPuntos > Ancho)
            {
                AnchoComp = AnchoComp + "0";
                Ancho = laGraph.MeasureString(AnchoComp, TipoLetra).Width;
            }
            return AnchoComp.Length;
        }
        /// <summary>
        /// Same as prepararImpresionReader, but reads the layout row from rdCampo, for fields found
        /// through Consultar_Campo such as TOTALETRA.
        /// </summary>
        private void prepararImpresionRdCampo(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto,
            string AlineacionEtiketa)
        {
            try
            {
                
                if (rdCampo["imprimir"].ToString() != "True")
                {
                    return;
                }
                double x, y;
                x = Convert.ToInt32(rdCampo["x"]);
                y = Convert.ToInt32(rdCampo["y"]);
                double alto = 0, ancho = 0;
                PdfSharp.Drawing.XRect rectPosicion;
                PdfSharp.Drawing.XFont laLetra = _Font(rdCampo);
                string StringChunckA;

                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            double sizeA = ObtenerAnchoenLetras(Convert.ToInt32(rdCampo["ancho"]), laLetra,
                                _graph[paginaActual - 1]);
                            if (sizeA <= 0)
                            {
                                sizeA = 50;
                            }
                            msgRespuesta = "letras:" + sizeA;
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(sizeA));
                        }
                        else
                        {
                            int limite = Convert.ToInt32(rdCampo["ancho"]);
                            if (Texto.Length > limite)
                            {
                                Texto = Texto.Substring(0, limite);
                            }
                        }
                    }
                }

                if (rdCampo["etiqueta"].ToString() == "True")
                {
                    if (Texto != "")
                    {
                        if (AlineacionEtiketa == "ARRIBA")
                        {
                            StringChunckA = Texto;
                            alto = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Height;
                            ancho = _graph[paginaActual - 1].MeasureString(Etiketa, laLetra).Width;
                            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                            rectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                            _tf.DrawString(Etiketa, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                            y = y + alto;
                        }
                        else
                        {
                            StringChunckA = Etiketa + " " + Texto;
                        }
                    }
                    else
                    {
                        StringChunckA = Texto;
                    }
                }
                else
                {
                    StringChunckA = Texto;
                }
                alto = _graph[paginaActual - 1].MeasureString(StringChunckA, laLetra).Height;
                ancho = _graph[paginaActual - 1].MeasureString(StringChunckA, laLetra).Width;
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                rectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                _tf.DrawString(StringChunckA, laLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + rdCampo["campo"]?.ToString();
            }
        }
        /// <summary>
        /// Draws the global logo as a square of side Ancho at X and Y; any failure is recorded and
        /// the method returns false.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int Ancho) {
            //imprimir logotipo    
            try
            {
                PdfSharp.Drawing.XImage imgvLogotipo = PdfSharp.Drawing.XImage.FromGdiPlusImage(
                    Globales.clsGlobales.Current.imagenLogotipo);
                _graph[paginaActual - 1].DrawImage(imgvLogotipo, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir logotipo.\r\n" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Draws text at an explicit position in the current xFontLetra. With ARRIBA, the label and
        /// text are joined by a newline into one string; otherwise they are joined by a space. When
        /// either the label or the text is empty, only Texto is drawn.
        /// </summary>
        private void imprimirTexto(double x, double y, bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto,
        string AlineacionEtiketa, int Ancho)
        {
            try
            {
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            // The character count for wrapping is measured with xFontLetra, the
                            // same font used for drawing.
                            double sizeA = ObtenerAnchoenLetras(Ancho, xFontLetra, _graph[paginaActual-1]);
                            if (sizeA <= 0)
                            { 
                                sizeA = 50;
                            }
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(sizeA));
                        }
                        else
                        {
                            // Cutting keeps exactly Ancho characters; shorter text throws, and the
                            // catch reports it.
                            Texto = Texto.Substring(0, Ancho);
                        }
                    }
                }
                string StringChunckA;
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        StringChunckA = Etiketa + "\n" + Texto;
                    }
                    else
                    {
                        StringChunckA = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    StringChunckA = Texto;
                }
                double alto = _graph[paginaActual - 1].MeasureString(StringChunckA, xFontLetra).Height;
                double ancho = _graph[paginaActual - 1].MeasureString(StringChunckA, xFontLetra).Width;
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                PdfSharp.Drawing.XRect rectPosicion = new PdfSharp.Drawing.XRect(x, y, ancho, alto);
                _tf.DrawString(StringChunckA, xFontLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }
        /// <summary>
        /// Draws multiline text at X and Y in a rectangle sized by MeasureStringExact for the given
        /// width, and returns that height so Consultar_Campo can move LaCurrentY down by it. It
        /// returns 0 on failure.
        /// </summary>
        private double imprimirMultilineaExt(double X, double Y, PdfSharp.Drawing.XFont LaLetra, string Texto, int ancho)
        {
            try
            {
                PdfSharp.Drawing.XSize TamanoAux = 
                    PdfSharp.Extensions.medir.MeasureStringExact(
                        _graph[paginaActual - 1], Texto, LaLetra, ancho);
                PdfSharp.Drawing.XPoint PosicionAux = new PdfSharp.Drawing.XPoint(X, Y);
                PdfSharp.Drawing.XRect rectPosicion = new PdfSharp.Drawing.XRect(PosicionAux,
                    TamanoAux);
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                _tf.DrawString(Texto, LaLetra, PdfSharp.Drawing.XBrushes.Black, rectPosicion, PdfSharp.Drawing.XStringFormats.TopLeft);
                // The returned height is the measured height, so the caller's LaCurrentY matches
                // the space the text takes.
                return TamanoAux.Height;
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
            }
            return 0;
        }
    }
}

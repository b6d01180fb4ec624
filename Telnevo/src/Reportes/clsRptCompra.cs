/*
 * Builds a PDF printout of one purchase with PdfSharp. It reads the purchase row and its lines
 * from the database, and a design table of rows that each give an element name, a position, a
 * font, a print flag and a width. It then draws each element where its design row says. Callers
 * run init first, which loads the data and the design, opens the first page and sets the file
 * name. crearDocumentoPDF then draws the watermark, sums the line totals, draws the page design
 * and the detail lines, and saves. The methods do not pass arguments to share state. They share
 * fields: the purchase reader kept on its row, the design readers whose current row sets each
 * helper's font and position, the running line position LaCurrentY, and msgRespuesta, which keeps
 * only the latest error or status text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using System.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Telnevo.Globales;
using Telnevo.Conexiones;
using Telnevo.Utilerias;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Each instance holds the state of one printout. The design table, the purchase reader, the
    /// page objects and the running totals are all instance fields, and most of them are set as a
    /// side effect of drawing calls rather than returned. A second crearDocumentoPDF on the same
    /// instance therefore starts from the sums left by the first run.
    /// </summary>
    public class clsRptCompra
    {
        #region DATOS SALIDA
        /// <summary>
        /// Reader over the purchase query result. ConsultarDocumento advances it to the first row,
        /// and every rdDocto[...] read in the drawing methods goes through this reader's current
        /// row. If the query throws, the field keeps its earlier value, which is null on a new
        /// instance.
        /// </summary>
        public DataTableReader rdDocumento;

        /// <summary>
        /// The purchase's line items, filled by ConsultarDetalleDocumento. calcularTotales,
        /// contarCantidadRegistros and the detail loop read it. The columns used include cantidad,
        /// precio, totalBruto, cantdesc, desc1 to desc3, iva, ivaCompra2, cODIGOART, DESCRIPCION
        /// and NOTAS.
        /// </summary>
        private DataTable dtDetalle = new DataTable();

        /// <summary>
        /// First and second tax totals. calcularTotales adds each line's tax to them. The IVA_TOTAL
        /// and IVA2_TOTAL design rows print them after imprimirHojaCompra has reloaded them from
        /// the stored purchase columns.
        /// </summary>
        decimal totalIVA1 = 0;
        decimal totalIVA2 = 0;

        /// <summary>
        /// Sum of gross line amounts built by calcularTotales and printed by the TOTAL_BRUTO design
        /// row. No method sets it back to zero.
        /// </summary>
        decimal totalBruto = 0;
        /// <summary>
        /// Discount total. calcularTotales builds it from the lines, and imprimirHojaCompra then
        /// overwrites it with the stored purchase value before the DESCUENTO row prints it.
        /// </summary>
        decimal totalDescuento = 0;
        /// <summary>
        /// Sum of the line amounts after the three percentage discounts. The SUBTOTAL row prints
        /// it, and TOTALSINIVARET adds totalIVA to it.
        /// </summary>
        decimal totalSubTotal = 0;

        /// <summary>
        /// Set by NombrarCompra during init. guardarDocumentoPDF uses it both as the saved file
        /// name and as the PDF title.
        /// </summary>
        public string nombreArchivoDocumento;
        public string nombreArchivoXML;
        /// <summary>
        /// Base folder given to init. The PDF is written into its Compras subfolder.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// Set only while the TOTALETRA design row is processed, and set again for every page
        /// drawn. It stays null if the design has no such row.
        /// </summary>
        public string totalenLetra;
        /// <summary>
        /// Set only by the TOTAL1 design row. It holds the masked grand total from the purchase
        /// row.
        /// </summary>
        public string granTotal;
        /// <summary>
        /// Set only by the CANT_TOTAL design row. It holds the full quantity sentence that is
        /// printed.
        /// </summary>
        public string sumaArts;
        /// <summary>
        /// Each error or status overwrites the previous text, and non-error texts such as the
        /// page-break notice and the "letras:" count are written here too. A non-null value
        /// therefore does not by itself mean failure.
        /// </summary>
        public string msgRespuesta;

        #endregion

        #region VARIABLES DE CONVERSION PDF
        /// <summary>
        /// Created in init. init adds its first page, and the detail loop adds the rest.
        /// </summary>
        private PdfDocument _documentoPDF;
        /// <summary>
        /// Design rows from tblImprimirCompra, one per printable element, with columns such as
        /// campo, x, y, font, fontsize, bold, underline, imprimir, etiqueta, ancho and Concatenado.
        /// Some elements read ancho and fontsize differently: boxes, barcodes and logos use them as
        /// sizes.
        /// </summary>
        private DataTable dtCoordendas;
        /// <summary>
        /// Walks the design rows inside imprimirHojaCompra. Helpers read whichever row it is on, so
        /// it must not be advanced by anyone else while they run.
        /// </summary>
        DataTableReader rdCoordendas;
        /// <summary>
        /// Replaced by a new reader on every Consultar_Campo call and left on the matched row. The
        /// detail loop reads its concatenado column straight after a successful lookup.
        /// </summary>
        DataTableReader rdCampo;

        /// <summary>
        /// Bound to _graph of the current page. It must be rebuilt whenever a page is added, or
        /// text would keep going to the old page.
        /// </summary>
        private XTextFormatter _tf;
        /// <summary>
        /// y of the detail line being printed. Consultar_Campo sets it to a design y when called
        /// with CurrentY false. It then moves down by the notes height, the description height, and
        /// a fixed 20 points at the start of each page.
        /// </summary>
        double LaCurrentY;
        /// <summary>
        /// Height of the description drawn on the current detail line. The multi-line notes use it
        /// as an offset, so the notes start below the description.
        /// </summary>
        double ElAltoDescripcion;
        /// <summary>
        /// Holds the ancho of the last design row matched by Consultar_Campo. The lookup sets it to
        /// 50 when that value is 0 or less.
        /// </summary>
        int numLetrasDescripcion;
        /// <summary>
        /// y at which the detail loop starts a new page. A value of 0 turns page breaks off.
        /// </summary>
        double limiteCrecimiento;
        /// <summary>
        /// Rectangle computed by the last successful Consultar_Campo. Callers draw into it right
        /// after the lookup, before any other lookup replaces it.
        /// </summary>
        XRect xRectPosicion;
        /// <summary>
        /// Font set by Consultar_Campo and by the address printers. ImprimirMonto and
        /// Preparar_Impresion declare a local with the same name, so they do not change this field.
        /// </summary>
        XFont xFontLetra;
        /// <summary>
        /// Graphics of the current page. It is replaced together with _paginaPDF and _tf on a page
        /// break.
        /// </summary>
        XGraphics _graph;

        #region DIRECCION 1
        /// <summary>
        /// Settings of the first address block, filled from the CALLE, COLONIA, CIUDAD, ESTADO and
        /// PAIS design rows. Imprimir_Direccion draws from them after the design loop. They stay
        /// false, 0 or null until a design row sets them.
        /// </summary>
        bool ImprimirCalle, ImprimirColonia, ImprimirCiudad, ImprimirEstado, ImprimirPais;
        int XCalle, XColonia, XCiudad, XEstado, XPais;
        int YCalle, YColonia, YCiudad, YEstado, YPais;
        string FontCalle, FontColonia, FontCiudad, FontEstado, FontPais;
        int SizeCalle, SizeColonia, SizeCiudad, SizeEstado, SizePais;
        /// <summary>
        /// The Unido flag of a part decides where the next part goes, not the part itself. For
        /// example, UnidoCalle set puts the neighbourhood on the street's line.
        /// </summary>
        bool BoldCalle, ItalicCalle, UnderlineCalle, UnidoCalle, BoldColonia, ItalicColonia, UnderlineColonia, UnidoColonia;
        bool BoldCiudad, ItalicCiudad, UnderlineCiudad, UnidoCiudad, BoldEstado, ItalicEstado, UnderlineEstado, UnidoEstado;
        bool BoldPais, ItalicPais, UnderlinePais, UnidoPais;

        #endregion
        #region Dirección 2
        /// <summary>
        /// Second address block, filled from the design rows with a 2 suffix. Imprimir_Direccion2
        /// draws it from the same purchase columns as the first block, at its own positions and
        /// styles.
        /// </summary>
        bool ImprimirCalle2, ImprimirColonia2, ImprimirCiudad2, ImprimirEstado2, ImprimirPais2;
        int XCalle2, XColonia2, XCiudad2, XEstado2, XPais2;
        int YCalle2, YColonia2, YCiudad2, YEstado2, YPais2;
        string FontCalle2, FontColonia2, FontCiudad2, FontEstado2, FontPais2;
        int SizeCalle2, SizeColonia2, SizeCiudad2, SizeEstado2, SizePais2;
        bool BoldCalle2, ItalicCalle2, UnderlineCalle2, UnidoCalle2, BoldColonia2, ItalicColonia2, UnderlineColonia2, UnidoColonia2;
        bool BoldCiudad2, ItalicCiudad2, UnderlineCiudad2, UnidoCiudad2, BoldEstado2, ItalicEstado2, UnderlineEstado2, UnidoEstado2;
        bool BoldPais2, ItalicPais2, UnderlinePais2, UnidoPais2;
        #endregion
        #region Totales
        /// <summary>
        /// Recomputed from dtDetalle by contarCantidadRegistros, and used only to build the
        /// CANT_TOTAL sentence.
        /// </summary>
        decimal totalCantidadArticulos = 0;
        decimal totalTipoArticulos = 0;

        #endregion
        #endregion

        /// <summary>
        /// Current page. It is replaced on each page break.
        /// </summary>
        PdfPage _paginaPDF;

        #region PROCESAR DOCUMENTOS

        /// <summary>
        /// Loads the purchase header into rdDocumento and then its lines. It returns false for a
        /// non-numeric id, a missing purchase, or any error.
        /// </summary>
        private bool ConsultarDocumento(string serie, string id)
        {
            long idNumero;
            // The id must parse as a whole number before it is put into the query text.
            if (!long.TryParse(id, out idNumero))
                return false;
            // Only the parsed number is placed in the query text, so the text holds only digits
            // and possibly a sign.
            string SQLDocumento = "select * from compras where id = " + idNumero;
            
            try
            {
                // The reader is not disposed here, because later methods keep reading the purchase
                // row through it.
                rdDocumento = new DataTableReader(Conexiones.clsConexion.GetData2(SQLDocumento));
                // With no matching row, the method falls through to return false. rdDocumento is
                // still replaced, now by a reader over an empty result.
                if (rdDocumento.HasRows)
                {
                    while (rdDocumento.Read())
                    {                        
                        #region OBTENER DATOS DE LA VENTA                        
                        // Only the first matching row is used. rdDocumento is left positioned on
                        // it, and every later read of the purchase fields depends on that
                        // position.
                        return ConsultarDetalleDocumento(serie, id);
                        #endregion
                    }
                }
            }
            catch
            {
            }
            // Reached when no row matches and on any exception. Both cases are swallowed without
            // writing msgRespuesta.
            return false;
        }

        /// <summary>
        /// Stored first-tax total of the purchase, read from totalIVAACREDITABLE. The
        /// TOTALSINIVARET design row is the only reader. Because it is not reset, a failed read
        /// keeps any earlier value.
        /// </summary>
        private decimal totalIVA;
        /// <summary>
        /// Replaces the line table with the lines of idDocto and keeps the stored first-tax total.
        /// An error in the lines query returns false. An unreadable tax column leaves totalIVA
        /// unchanged.
        /// </summary>
        private bool ConsultarDetalleDocumento(string serieDocto, string idDocto)
        {            
            try
            {
                // Here the id string is used as received, not the parsed number. It has already
                // passed long.TryParse in ConsultarDocumento, which also accepts surrounding
                // whitespace and a sign.
                string cad = "select * from detalleCompra where idCompra = " + idDocto;
                // Clear first so that repeated calls do not append lines from an earlier purchase.
                dtDetalle.Clear();
                // The lines come through GetData3, while the header came through GetData2. The
                // reader is disposed once Load has copied its rows into dtDetalle.
                using (DataTableReader rd = new DataTableReader(Conexiones.clsConexion.GetData3(cad)))
                {
                    dtDetalle.Load(rd);
                }
                
                try
                {
                    // rdDocumento must already be on the purchase row. This holds only because
                    // ConsultarDocumento calls this method from inside its Read loop.
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch
                { }
                                
                return true;
            }
            catch
            {
            }
            return false;
        }

        
        /// <summary>
        /// Loads every design row with no filter, so one design serves all purchases. Row order
        /// matters: ImprimirMarca takes its position from the first row, and imprimirHojaCompra
        /// draws elements in table order.
        /// </summary>
        private void cargarDisenoImpresion()
        {
            dtCoordendas = Conexiones.clsConexion.GetData("select * from tblImprimirCompra");
        }

        #endregion           

        /// <summary>
        /// Prepares the data, the design and the first page. The result of the lookup is not passed
        /// on, so a missing purchase shows up only through empty output or msgRespuesta.
        /// </summary>
        public bool init(string laSerie, string elId, string laRutaArchivo)
        {
            // The lookup and the design load do not depend on each other. Both must finish before
            // any drawing call reads rdDocumento or dtCoordendas.
            ConsultarDocumento(laSerie, elId);
            cargarDisenoImpresion();
            rutaArchivo = laRutaArchivo;
            // A new document is created on every call. The total fields are not reset here.
            _documentoPDF = new PdfDocument();

            // The first page must exist before crearDocumentoPDF, because every drawing helper
            // uses _graph and _tf directly.
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);

            // The name is derived from elId. A value that does not convert to an int throws here.
            NombrarCompra(elId); 
            // Returns true unless NombrarCompra throws first.
            return true;
        }


        public void crearDocumentoPDF()
        {
            // The watermark is drawn first so that every later element is painted over it. Totals
            // are computed before the detail step because imprimirDetalleDocumento calls
            // imprimirHojaCompra, which prints TOTAL_BRUTO and SUBTOTAL from the accumulated
            // fields.
            ImprimirMarca();
            calcularTotales();
            imprimirDetalleDocumento(); 
            // The save result is not checked here. A failure shows only through msgRespuesta.
            guardarDocumentoPDF();
        }

        /// <summary>
        /// Saves into the "Compras" subfolder of rutaArchivo. On failure it returns false and
        /// leaves the reason in msgRespuesta.
        /// </summary>
        public bool guardarDocumentoPDF()
        {
            string cad;
            try
            {
                // The title stored in the PDF metadata is the same text as the file name.
                _documentoPDF.Info.Title = nombreArchivoDocumento;
                // The path is joined with backslashes and the folder is not created here. If the
                // Compras folder is missing, Save throws and the catch handles it.
                cad = rutaArchivo + "\\Compras\\" + nombreArchivoDocumento;
                _documentoPDF.Save(cad); 
                return true;
            }
            catch (Exception ex)
            {
                // The message text always names a file opened by another user, whatever the real
                // cause. The exception text is appended after it.
                msgRespuesta = "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message;
            }
            return false;

        }


        /// <summary>
        /// Builds the font for a design row. A missing, unparsable or non-positive size becomes 9.
        /// Bold and underline are compared to "true" ignoring case. Italic is not used.
        /// </summary>
        private XFont _Font(DataTableReader Lector)
        {
            XFontStyleEx estilo;
            // The default covers a missing or unparsable fontsize column.
            float tamaño = 9;
            try
            {
                // Parsed with the current culture, so a size such as 10.5 must use that culture's
                // decimal separator.
                tamaño = Convert.ToSingle(Lector["fontsize"].ToString());
            }
            catch
            {
            }
            if (tamaño <= 0)
                tamaño = 9;

            // Comparison is on lower-cased text, so "TRUE" and "true" both match, and any other
            // value, including empty, counts as false. Example: bold "True" and underline "False"
            // give a bold font.
            if (Lector["bold"].ToString().ToLower() == "true" && Lector["underline"].ToString().ToLower() == "true")
                estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
            else if (Lector["bold"].ToString().ToLower() == "true")
                estilo = XFontStyleEx.Bold;
            else if (Lector["underline"].ToString().ToLower() == "true")
                estilo = XFontStyleEx.Underline;
            else
                estilo = XFontStyleEx.Regular;

            return new XFont(Lector["font"].ToString(), tamaño, estilo);
        }

        /// <summary>
        /// Draws every fixed element of the page design from the current row of rdDocto. It runs
        /// once for the first page and again for each added page. The discount and both tax totals
        /// are overwritten here with the stored purchase values, replacing what calcularTotales
        /// summed from the lines. A value that fails to convert keeps the previous figure.
        /// </summary>
        private void imprimirHojaCompra(DataTableReader rdDocto)
        {
            try
            {
                totalDescuento = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalDescuento"].ToString(), "0"));
            }
            catch
            {
            }
            try
            {
                totalIVA1 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalIVAACREDITABLE"].ToString(), "0"));
            }
            catch
            {
            }
            try
            {
                totalIVA2 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rdDocto["totalIVAACREDITABLE2"].ToString(), "0"));
            }
            catch
            {
            }

            // Records the design row in progress, so the outer catch can name it in the message.
            string campoActual = "";
            try
            {
                // rdCoordendas is a field. Preparar_Impresion, ImprimirMonto, DibujarCuadro and
                // ImprimirIDBarras all read whichever design row it is currently on, so they must
                // only be called inside this loop.
                using (rdCoordendas = new DataTableReader(dtCoordendas))
                {
                    // With no design rows nothing is drawn, and the page keeps only what was drawn
                    // before this call.
                    if (rdCoordendas.HasRows == false)
                    {
                        msgRespuesta = "Error, no hay registro de diseño.";
                        return;
                    }
                    while (rdCoordendas.Read())
                    {
                        // The case labels are matched with case-sensitive string equality, while
                        // Consultar_Campo ignores case. For example, "MiReferencia" matches its
                        // case only with that exact spelling, and any other spelling falls to
                        // default.
                        switch (campoActual = rdCoordendas["campo"].ToString())
                        {
                            #region DATOS EMPRESA
                            case "MIEMPRESA":
                                // Company data comes from the global settings object, not from the
                                // purchase row, so it is the same on every purchase.
                                Preparar_Impresion(false, clsGlobales.Current.MiEmpresa, "");
                                break;
                            case "MICONTACTO":
                                Preparar_Impresion(false, clsGlobales.Current.MiContacto, "");
                                break;
                            case "MICORREOE":
                                Preparar_Impresion(false, clsGlobales.Current.MiCorreo, "");
                                break;
                            case "MICALLENUM":
                                Preparar_Impresion(false, clsGlobales.Current.MiCalleNum, "");
                                break;
                            case "MICOLONIA":
                                Preparar_Impresion(false, clsGlobales.Current.MiColonia, "");
                                break;
                            case "MICIUDADEP":
                                // The four global values are joined with single spaces, so an
                                // empty value still leaves its separating space.
                                Preparar_Impresion(false, clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiPais + " " + clsGlobales.Current.MiCodigoPostal, "");
                                break;
                            case "MIRFC":
                                Preparar_Impresion(false, clsGlobales.Current.MiRFC, "");
                                break;
                            case "MiReferencia":
                                Preparar_Impresion(false, clsGlobales.Current.MiReferencia, "");
                                break;
                            case "MITELEFONO":
                                // The "Tel." label appears only when the design row's etiqueta
                                // column is "True". Otherwise only the number is printed.
                                Preparar_Impresion(false, clsGlobales.Current.MiTelefono, "Tel.");
                                break;
                            #endregion
                            #region IMPRIMIR CLIENTE
                            case "IDCLIENTE":
                                // The supplier ID is zero-padded to five digits. For example, 37
                                // prints as "00037".
                                Preparar_Impresion(false, String.Format("{0:00000}", Convert.ToInt32(rdDocto["idProveedor"])), "ID " + clsGlobales.Current.n_Proveedor + ":");
                                break;
                            case "RFC":
                                // RFC, NIT, NOMBRE and CONTACTO all read supplier columns from the
                                // same purchase row, each with a fixed or globally named label.
                                Preparar_Impresion(false, rdDocto["rfc"].ToString(), "RFC:");
                                break;
                            case "NIT":
                                Preparar_Impresion(false, rdDocto["NIT"].ToString(), "REF:");
                                break;
                            case "NOMBRE":
                                Preparar_Impresion(false, rdDocto["nombre"].ToString(), clsGlobales.Current.N_Cliente + ":");
                                break;
                            case "CONTACTO":
                                Preparar_Impresion(false, rdDocto["CONTACTO"].ToString(), "CONTACTO:");
                                break;
                            case "CALLE":
                                // The address cases only store position and style. The actual
                                // drawing happens after the loop, so the order of the design rows
                                // does not matter for the address.
                                ImprimirCalle = Convert.ToBoolean(rdCoordendas["imprimir"].ToString());
                                XCalle = Convert.ToInt32(rdCoordendas["x"]);
                                YCalle = Convert.ToInt32(rdCoordendas["y"]);
                                FontCalle = rdCoordendas["font"].ToString();
                                // Unlike _Font, these conversions accept only whole-number text. A
                                // value such as "10.5", an empty text or a non-boolean flag
                                // throws, which jumps to the outer catch and skips the remaining
                                // design rows and both addresses on this page.
                                SizeCalle = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                                BoldCalle = Convert.ToBoolean(rdCoordendas["bold"].ToString());
                                ItalicCalle = Convert.ToBoolean(rdCoordendas["italic"].ToString());
                                UnderlineCalle = Convert.ToBoolean(rdCoordendas["underline"].ToString());
                                UnidoCalle = Convert.ToBoolean(rdCoordendas["Concatenado"].ToString());
                                break;
                            // COLONIA, CIUDAD, ESTADO and PAIS follow the CALLE pattern. Their
                            // fields are overwritten only when the row is read again, so on later
                            // pages they hold the same values.
                            case "COLONIA":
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
                            case "CIUDAD":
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
                            case "ESTADO":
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
                            case "PAIS":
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
                            case "TELEFONO":
                                // Printed as a single line at the design position, with "TEL."
                                // joined before it when the row's etiqueta is "True".
                                Preparar_Impresion(false, rdDocto["telefono"].ToString(), "TEL.");
                                break;
                            case "FECHAA":
                                // With LimitarTamanoTexto true, a value longer than the row's
                                // ancho is cut to that many characters. For example, a
                                // 19-character value with ancho 10 keeps its first 10.
                                Preparar_Impresion(false, rdDocto["FECHAA"].ToString(), "F.ALTA:", true, "");
                                break;
                            #endregion
                            #region DIBUJAR CUADRO
                            case "CUADRO1":
                                // CUADRO1 to CUADRO8 call the same method. The number only tells
                                // the design rows apart, and each one reads its own coordinates
                                // from the current rdCoordendas row.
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
                            #endregion
                            #region LOGOTIPO
                            case "LOGOTIPO":
                                // Only the exact text "True" enables the logo. The design's
                                // fontsize is passed as the side of the square.
                                if (rdCoordendas["imprimir"].ToString() == "True")
                                {
                                    ImprimirLogotipo(Convert.ToInt32(rdCoordendas["X"].ToString()), Convert.ToInt32(rdCoordendas["Y"].ToString()), Convert.ToInt32(rdCoordendas["fontsize"].ToString()));
                                }
                                break;
                            #endregion
                            #region ENCABEZADO
                            case "IDVENTA":
                                // The purchase ID is zero-padded to six digits. For example, 42
                                // prints as "000042".
                                Preparar_Impresion(false, String.Format("{0:000000}", Convert.ToInt32(rdDocto["id"])), "ID:");
                                break;
                            case "STATUS":
                                // Compared as text, so only a value whose text is "True" prints
                                // CANCELADA. Anything else, including null, prints OK.
                                if (rdDocto["baja"].ToString() == "True")
                                    Preparar_Impresion(false, "CANCELADA", "ESTATUS:");
                                else
                                    Preparar_Impresion(false, "OK", "ESTATUS:");
                                break;
                            case "ID_CB":
                                // ImprimirIDBarras reads position and size from rdCoordendas,
                                // which is on this row at this point.
                                ImprimirIDBarras(rdDocto["id"].ToString());
                                break;
                            case "REFERENCIA":
                                Preparar_Impresion(false, rdDocto["REFERENCIA"].ToString(), "");
                                break;
                            case "FECHAR":
                                // With the etiqueta flag set, the label and date print as one
                                // string, "F. REFERENCIA" followed by a space and the value cut to
                                // the row's ancho.
                                Preparar_Impresion(false, rdDocto["FECHAR"].ToString(), "F. REFERENCIA", true, "");
                                break;
                            case "FECHAV":
                                Preparar_Impresion(false, rdDocto["FECHAV"].ToString(), "", true, "");
                                break;
                            case "ORDENCOMPRA":
                                Preparar_Impresion(false, rdDocto["ORDENCOMPRA"].ToString(), "");
                                break;
                            case "FORMAPAGO":
                                Preparar_Impresion(false, rdDocto["FORMAPAGO"].ToString(), "FORMA PAGO:");
                                break;
                            case "MONEDA":
                                Preparar_Impresion(false, rdDocto["MONEDA"].ToString(), "MONEDA:");
                                break;
                            case "TC":
                                // The exchange rate is printed as stored, with no mask.
                                Preparar_Impresion(false, rdDocto["TC"].ToString(), "TIPO DE CAMBIO");
                                break;
                            case "CANT_TOTAL":
                                // The count is refreshed from dtDetalle every time this row is
                                // drawn, so repeated pages show the same figures.
                                contarCantidadRegistros();
                                // Example: three lines with quantities 2, 5 and 1 give "8 … EN 3
                                // TIPO(S)".
                                sumaArts = "Total de Compra: " + totalCantidadArticulos.ToString() + " " + clsGlobales.Current.N_Articulo + "(S) EN " + totalTipoArticulos.ToString() + " TIPO(S)";
                                Preparar_Impresion(false, sumaArts, "");
                                break;
                            case "IDEMPLEADOA":
                                try
                                {
                                    // Padded to three digits, so 7 prints as "007". A value that
                                    // does not convert skips the field and writes no message.
                                    Preparar_Impresion(false, String.Format("{0:000}", Convert.ToInt32(rdDocto["idempleadoa"])), "");
                                }
                                catch { }
                                break;
                            case "TOTALETRA":
                                // The total is converted to words in the purchase currency,
                                // upper-cased, and wrapped in parentheses. The label goes on its
                                // own line above the text.
                                totalenLetra = "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper() + ")";
                                Preparar_Impresion(false, totalenLetra, "TOTAL CON LETRA", false, "ARRIBA");
                                break;
                            #endregion
                            #region TOTALES
                            case "TOTAL_BRUTO":
                                // The global mask is inserted into the format string. For example,
                                // a mask of "#,##0.00" turns 1234.5 into "1,234.50".
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalBruto), "TTL BRUTO:");
                                break;
                            case "DESCUENTO":
                                // At this point totalDescuento holds the stored purchase value
                                // read at the top of the method, if it converted.
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalDescuento), "DESCTO:");
                                break;
                            case "SUBTOTAL":
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalSubTotal), "SUBTOTAL:");
                                break;
                            case "IVA_TOTAL":
                                // The label is the global first-tax name followed by a colon.
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}",totalIVA1), clsGlobales.Current.N_IVA1 + ":");
                                break;
                            case "IVA2_TOTAL":
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalIVA2), clsGlobales.Current.N_IVA2 + ":");
                                break;
                            case "TOTALSINIVARET":
                                 // totalIVA comes from the stored purchase, not from summing the
                                 // lines. It stays 0 if that column could not be read.
                                 ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", (totalSubTotal + totalIVA)), "TTL S" + clsGlobales.Current.N_IVA1 + ":");
                                break;
                            case "TOTAL1":
                                // A numeric mask takes effect only if the column holds a numeric
                                // value. A text value is printed as stored.
                                granTotal = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", rdDocto["total"]);
                                ImprimirMonto(granTotal, "TOTAL:");
                                break;
                            case "TOTAL2":
                                // Prints the same amount as TOTAL1 but leaves granTotal unchanged.
                                ImprimirMonto(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", rdDocto["total"]), "TOTAL:");
                                break;
                            case "INTERES_M":
                                // The stored rate is a fraction. For example, 0.015 prints as
                                // "1.5%".
                                Preparar_Impresion(false, (Convert.ToSingle(rdDocto["INTERES_M"]) * 100).ToString() + "%", "");
                                break;
                            #endregion
                            #region HOJA2
                            case "FECHAR2":
                                // FECHAR2 and FECHAV2 print the dates with no label, cut to the
                                // row's ancho characters.
                                Preparar_Impresion(false, rdDocto["fechar"].ToString(), "", true, "");
                                break;
                            case "FECHAV2":
                                Preparar_Impresion(false, rdDocto["fechav"].ToString(), "", true, "");
                                break;
                            case "TOTALETRA2":
                                // The amount in words is printed with no label and is not trimmed
                                // or wrapped.
                                Preparar_Impresion(false, "(" + Utilerias.clsNumalet.ToCardinal(rdDocto["total"].ToString(), rdDocto["MONEDA"].ToString()).ToUpper(), "");
                                break;
                            case "NOMBRE2":
                                Preparar_Impresion(false, rdDocto["NOMBRE"].ToString(), "");
                                break;
                            case "CALLE2":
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
                            case "COLONIA2":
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
                            case "CIUDAD2":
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
                            case "ESTADO2":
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
                            case "PAIS2":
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
                            case "NOTAS":
                                // Notes print on a single line here, because Multilinea is false.
                                Preparar_Impresion(false, rdDocto["notas"].ToString(), "");
                                break;
                            #endregion
                            case "DIRENVIO":
                                Preparar_Impresion(false, rdDocto["dirEnvio"].ToString(), "");
                                break;
                            case "ETIKETA":
                                // Prints the fixed word "Compra" at the row's position.
                                Preparar_Impresion(false, "Compra", "");
                                break;
                            #region SIN USO
                            // These names are recognised but draw nothing. Listing them keeps them
                            // from reaching default and overwriting msgRespuesta.
                            case "MINIT":
                                break;
                            case "CATALOGOCTE":
                                break;
                            case "RUTA":
                                break;
                            case "USOCFDI":
                                break;
                            case "FORMAENTREGA":
                                break;
                            case "REGIMENFISCALCLIENTE":
                                break;
                            case "GIRO":
                                break;
                            case "CLASIFICACION":
                                break;
                            case "SERIE":
                                break;
                            case "APROBACION":
                                break;
                            case "FAPROBACION":
                                break;
                            case "CERTIFICADOSAT":
                                break;
                            case "SELLOCFDI":
                                break;
                            case "METODOPAGO":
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
                            case "LUGAREXP":
                                break;
                            case "LEYENDA1":
                                break;
                            case "LEYENDA2":
                                break;
                            case "LEYENDA3":
                                break;
                            case "LEYENDA4":
                                break;
                            case "CBB":
                                break;
                            case "MARCA":
                                break;
                            case "IMAGENFONDO":
                                break;
                            case "FECHAEJECUCION":
                                break;
                            case "FECHAD":
                                break;

                            #endregion
                            #region DETALLE
                            // Detail column rows are drawn by imprimirDetalleDocumento through
                            // Consultar_Campo. Here they are only matched so they do not reach
                            // default.
                            case "DESCPP":
                                break;
                            case "DESCCREDITO":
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
                            #endregion
                            // Recognised and skipped, with no drawing and no message.
                            case "CONDICIONES":
                                break;
                            case "ATENDIDOX":
                                break;
                            case "USUARIORESPONSABLE":
                                break;
                            case "SUM_VTAS":
                                break;
                            case "SUBTOTAL_CIVA_NETO":
                                break;
                            case "SUBTOTAL_CIVA":
                                break;
                            case "SUBTOTAL_SIVA":
                                break;
                            case "SUBTOTAL_SIVA2":
                                break;
                            case "ISR_RET":
                                break;
                            case "IVA_RETENIDO":
                                break;

                            // An unknown field name only records a message. The loop continues,
                            // and the last unknown name is the one left in msgRespuesta.
                            default:
                                msgRespuesta = "VTA, No se encuentra: " + rdCoordendas["campo"].ToString();
                                break;
                        }
                    }
                    // The address is drawn only after all design rows are read, because each part
                    // needs the settings of the part before it.
                    Imprimir_Direccion(rdDocto);
                    // Both address blocks are drawn only when the design loop finishes without an
                    // exception.
                    Imprimir_Direccion2(rdDocto);
                }
            }
            catch (Exception ex)
            {
                // This reports the name of the design row that was being processed at this
                // point.
                msgRespuesta = "Error al consultar datos de la Compra.\r\n" + campoActual + " " + ex.Message;
            }
        }

        /// <summary>
        /// Accumulates line totals into the class fields. It does not reset them first, so each
        /// call adds on top of earlier values.
        /// </summary>
        private void calcularTotales()
        {
            
            // With no lines every total keeps its earlier value. A null in cantidad, precio,
            // cantdesc or desc1 to desc3 throws out of this method and out of crearDocumentoPDF
            // before anything is saved, because neither has a catch around these conversions.
            foreach (DataRow row in dtDetalle.Rows)
            {
                // The gross amount adds cantidad × precio and then, if it converts, the line's own
                // totalBruto column. For example, 10 × 5 with a column value of 0 adds 50.
                totalBruto += Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"]);
                try
                {
                    totalBruto += Convert.ToDecimal(row["totalBruto"]);
                }
                catch
                {
                }
                // Units sold minus free units. Example: 10 − 2 = 8 units charged.
                decimal neto = Convert.ToDecimal(row["cantidad"]) - Convert.ToDecimal(row["cantdesc"]);
                decimal complemento = neto * Convert.ToDecimal(row["precio"]);
                // The three discounts are fractions applied in sequence to the quantity left after
                // the free units (cantdesc). Example: cantidad 10, cantdesc 2, precio 5 gives
                // complemento 40. With desc1 0.10, desc2 0.05 and desc3 0, the result is 40 × 0.9
                // × 0.95 = 34.2.
                decimal Importe1 = (complemento *
                                            (1 - Convert.ToDecimal(row["desc1"])) *
                                            (1 - Convert.ToDecimal(row["desc2"])) *
                                            (1 - Convert.ToDecimal(row["desc3"]))
                                            );
                totalSubTotal += Importe1;
                //Descuentos
                decimal Descuento = complemento - Importe1 +
                                        Convert.ToDecimal(row["cantDesc"]) * Convert.ToDecimal(row["precio"]);
                totalDescuento += Descuento;

                // The second tax is taken on the discounted amount. Example: 34.2 × 0.08 = 2.736.
                decimal ImpIva = Importe1 *
                                        Convert.ToDecimal(clsUtilerias.esNulo(row["ivaCompra2"].ToString(),"0"));
                totalIVA2 += ImpIva;
                //IVA2+
                decimal Impuesto = (Importe1 + ImpIva) *
                                        Convert.ToDecimal(clsUtilerias.esNulo(row["iva"].ToString(), "0"));
                totalIVA1 += Impuesto;
            }

        }

        /// <summary>
        /// Draws the page design, then the column headers, then one printed line per detail row,
        /// adding pages as the threshold is passed. Any error stops the remaining lines and is
        /// reported through msgRespuesta.
        /// </summary>
        private void imprimirDetalleDocumento()
        {
            // Draws the page design first. This call also reloads the discount and tax totals from
            // the stored purchase before they are printed.
            imprimirHojaCompra(rdDocumento);
            try
            {
                // Each header lookup uses CurrentY false, so LaCurrentY jumps to that header's
                // design y. Afterwards it holds the y of the last printable header found.
                if (Imprimir_Encabezado_Detalle())
                {
                    _tf.DrawString(" ", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                    _tf.DrawString(" ", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                }

                // Resets LaCurrentY to the CANTIDAD header y. The first detail line is then placed
                // 20 points lower.
                Consultar_Campo("CANTIDAD", false, false, "", "", "");
                LaCurrentY += 20;
                #region Preparar
                decimal complemento;
                decimal ImporteIVADetalle;
                decimal ImporteIVA2Detalle;
                decimal TotalViva;
                complemento = 0;
                ImporteIVADetalle = 0;
                ImporteIVA2Detalle = 0;

              

                #endregion
              // Counts lines already drawn, so the page-break test can tell whether any line
              // remains.
              int rowCont = 0;
              foreach (DataRow row in dtDetalle.Rows)
              {
                  decimal brutoDetalle = Convert.ToDecimal(row["cantidad"]) * Convert.ToDecimal(row["precio"]);
                    try
                    {
                        brutoDetalle += Convert.ToDecimal(row["totalBruto"]);
                    }
                    catch
                    {
                    }
                    
                    // The same formulas as calcularTotales, recomputed here so each printed column
                    // matches how the summed totals were built.
                    decimal neto = Convert.ToDecimal(row["cantidad"]) - Convert.ToDecimal(row["cantdesc"]);
                    complemento = neto * Convert.ToDecimal(row["precio"]);
                    decimal Importe1 = (complemento *
                                             (1 - Convert.ToDecimal(row["desc1"])) *
                                             (1 - Convert.ToDecimal(row["desc2"])) *
                                             (1 - Convert.ToDecimal(row["desc3"]))
                                             );
                    //Descuentos
                    decimal Descuento = complemento - Importe1 +
                                             Convert.ToDecimal(row["cantDesc"]) * Convert.ToDecimal(row["precio"]);
                    // IVA2+
                    ImporteIVA2Detalle = Importe1 *
                                             Convert.ToDecimal(clsUtilerias.esNulo(row["ivaCompra2"].ToString(), "0"));
                    //IVA1+
                    ImporteIVADetalle = (Importe1 + ImporteIVA2Detalle) *
                                             Convert.ToDecimal(clsUtilerias.esNulo(row["iva"].ToString(), "0"));
                    // The unit price after all three discounts and both tax rates. Example: 5 ×
                    // 0.9 × 0.95 × 1.08 × 1.16 = 5.35572. Unlike the lines above, ivaCompra2 is
                    // converted here without a fallback for an empty value.
                    decimal precionETO = Convert.ToDecimal(row["PRECIO"]) *
                                    (1 - Convert.ToDecimal(row["DESC1"])) *
                                    (1 - Convert.ToDecimal(row["DESC2"])) *
                                    (1 - Convert.ToDecimal(row["DESC3"])) * (1 + Convert.ToDecimal(row["ivaCompra2"])) *
                                    (1 + Convert.ToDecimal(row["IVA"]));

                    // Line total including both taxes. Example: 34.2 + 5.90976 + 2.736 = 42.84576.
                    TotalViva = Importe1 + ImporteIVADetalle + ImporteIVA2Detalle;

                    // The text given to Consultar_Campo must be the same as the drawn text,
                    // because the rectangle's width and the right alignment come from measuring
                    // that exact string.
                    if (Consultar_Campo("CANTIDAD", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", row["cantidad"]), "", "IZQ"))
                        {
                            _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", row["cantidad"]), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        // Without "IZQ" the code is left-aligned, starting at the design x.
                        if (Consultar_Campo("CODIGO", true, false, row["cODIGOART"].ToString(), "", ""))
                        {
                            _tf.DrawString(row["cODIGOART"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }

                        // Reset per line, so a line with no printed description adds no extra
                        // height.
                        ElAltoDescripcion = 0;

                        // With CurrentY true, the description goes on the running LaCurrentY line
                        // instead of its design y.
                        if (Consultar_Campo("DESCRIPCION", true, false, row["DESCRIPCION"].ToString(), "", ""))
                        {
                            // A description is cut to numLetrasDescripcion characters, which comes
                            // from the DESCRIPCION row's "ancho" and defaults to 50. The measured
                            // height of the drawn text is what moves the next line down.
                            if (row["DESCRIPCION"].ToString().Length < numLetrasDescripcion)
                            {
                                _tf.DrawString(row["DESCRIPCION"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                                ElAltoDescripcion = _graph.MeasureString(row["DESCRIPCION"].ToString(), xFontLetra).Height;
                            }
                            else
                            {
                                _tf.DrawString(row["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                                ElAltoDescripcion = _graph.MeasureString(row["DESCRIPCION"].ToString().Substring(0, numLetrasDescripcion), xFontLetra).Height;
                            }
                        }
                        // Formatted with the global currency mask and aligned on its right edge at
                        // the design x.
                        if (Consultar_Campo("PRECIO", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", row["PRECIO"]), "", "IZQ"))
                        {
                            _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", row["PRECIO"]), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        // When the IMPORTESINIVA column exists, it shows the amount only for lines
                        // with a zero first-tax rate. Taxed lines fall through to the IMPORTE
                        // column instead.
                        if (Consultar_Campo("IMPORTESINIVA", true, false, clsUtilerias.fMoneda(complemento), "", "IZQ"))
                        {
                            // The tax rate must convert here, with no fallback. A null throws to
                            // the method's catch, and the remaining lines are not drawn.
                            if (Convert.ToDecimal(row["IVA"]) == 0)
                            {
                                _tf.DrawString(clsUtilerias.fMoneda(complemento), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                            else if (Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(complemento),"", "IZQ"))
                            {
                                _tf.DrawString(clsUtilerias.fMoneda(complemento), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                        }
                        else if (Consultar_Campo("IMPORTE", true, false, clsUtilerias.fMoneda(complemento), "", "IZQ"))
                        {
                            _tf.DrawString(clsUtilerias.fMoneda(complemento), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        // Discounts are stored as fractions and shown with one or two decimals.
                        // For example, 0.125 prints as "12.5%" and 0.1 as "10.0%".
                        if (Consultar_Campo("DESC1", true, false, (Convert.ToDecimal(row["DESC1"]) * 100).ToString("#0.0#") + '%', "", "IZQ"))
                        {
                            // Each discount column is drawn only if its design row exists and is
                            // printable. The header shows a caption only for DESC1.
                            _tf.DrawString((Convert.ToDecimal(row["DESC1"]) * 100).ToString("#0.0#") + '%', xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        if (Consultar_Campo("DESC2", true, false, (Convert.ToDecimal(row["DESC2"]) * 100).ToString("#0.0#") + '%', "", "IZQ"))
                        {
                            _tf.DrawString((Convert.ToDecimal(row["DESC2"]) * 100).ToString("#0.0#") + '%', xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        if (Consultar_Campo("DESC3", true, false, (Convert.ToDecimal(row["DESC3"]) * 100).ToString("#0.0#") + '%', "", "IZQ"))
                        {
                            _tf.DrawString((Convert.ToDecimal(row["DESC3"]) * 100).ToString("#0.0#") + '%', xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        if (Consultar_Campo("IVA", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", ImporteIVADetalle), "", "IZQ"))
                        {
                            // rdCampo is still on the IVA design row here. When "concatenado" is
                            // set, the column shows the rate as a percent instead of the amount,
                            // and the second lookup re-measures the rectangle for the shorter
                            // text.
                            if (Convert.ToBoolean(rdCampo["concatenado"]))
                            {
                                // The second lookup is on the same IVA row, so only the rectangle
                                // width changes to fit the shorter percent text.
                                Consultar_Campo("IVA", true, false, (Convert.ToDecimal(row["iva"]) * 100).ToString("#0.0#") + '%', "", "IZQ");
                                _tf.DrawString((Convert.ToDecimal(row["iva"]) * 100).ToString("#0.0#") + '%', xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                            else
                            {
                                _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", ImporteIVADetalle), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                        }
                        if (Consultar_Campo("IVA2", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", ImporteIVA2Detalle), "", "IZQ"))
                        {
                            if (Convert.ToBoolean(rdCampo["concatenado"]))
                            {
                                // Same switch as the IVA column, using the row's ivaCompra2 rate.
                                // Example: 0.08 shows as "8.0%".
                                Consultar_Campo("IVA2", true, false, (Convert.ToDecimal(row["ivaCompra2"]) * 100).ToString("#0.0#") + '%', "", "IZQ");
                                _tf.DrawString((Convert.ToDecimal(row["ivaCompra2"]) * 100).ToString("#0.0#") + '%', xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                            else
                            {
                                _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", ImporteIVA2Detalle), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                        }
                        // The DIVIDIRIMPORTE column receives the line total only for untaxed
                        // lines. Taxed lines go to IMP_TOTAL.
                        if (Consultar_Campo("DIVIDIRIMPORTE", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", TotalViva), "", "IZQ"))
                        {
                            if (Convert.ToDecimal(row["IVA"]) == 0)
                            {
                                _tf.DrawString(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", TotalViva), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                            else if (Consultar_Campo("IMP_TOTAL", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", TotalViva), "", "IZQ"))
                            {
                                _tf.DrawString(clsUtilerias.fTotales(TotalViva), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                            }
                        }
                        else if (Consultar_Campo("IMP_TOTAL", true, false, String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", TotalViva), "", "IZQ"))
                        {
                            _tf.DrawString(clsUtilerias.fTotales(TotalViva), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        //Fin DIV
                        if (Consultar_Campo("PRECIO_NETO", true, false, clsUtilerias.fMoneda(precionETO), "", "IZQ"))
                        {
                            _tf.DrawString(clsUtilerias.fMoneda(precionETO), xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                        }
                        // Notes are printed wrapped below the description, and the call itself
                        // moves LaCurrentY down by their height.
                        Consultar_Campo("NOTASDETALLE", true, true, row["NOTAS"].ToString(), "", "");
                        
                        // The description height is added after the notes, so the next line clears
                        // both.
                        LaCurrentY += ElAltoDescripcion;


                    rowCont++;
                    // A new page is started only when more lines remain, a threshold is set, and
                    // the current line position has reached it. No page is added after the last
                    // line.
                    if (rowCont < dtDetalle.Rows.Count && limiteCrecimiento != 0 && LaCurrentY >= limiteCrecimiento)
                    {
                        msgRespuesta = "Creando nueva pagina...";
                        // On the new page the first line restarts 20 points below the CANTIDAD
                        // design y, the same as on the first page.
                        Consultar_Campo("CANTIDAD", false, false, "", "", "");
                        LaCurrentY += 20;
                        // The new page is added to the end of the document, and _paginaPDF, _graph
                        // and _tf all move to it. Every later drawing call, including the repeated
                        // page design, lands there.
                        _paginaPDF = _documentoPDF.AddPage();
                        _graph = XGraphics.FromPdfPage(_paginaPDF);
                        // The formatter holds the graphics it was built with, so it must be
                        // rebuilt for the new page.
                        _tf = new XTextFormatter(_graph);
                        // The page header, addresses and totals are redrawn on each new page from
                        // the same purchase row.
                        imprimirHojaCompra(rdDocumento);

                    }
                }


            }
            catch (Exception ex)
            {
                // An exception stops the remaining lines, but pages already drawn stay in the
                // document, and crearDocumentoPDF still saves them.
                msgRespuesta = ex.Message + "\r\n Al imprimir detalle de documento.";
            }
        }

        /// <summary>
        /// Draws a caption for each detail column present and printable in the design. It returns
        /// true if at least one caption was drawn.
        /// </summary>
        private bool Imprimir_Encabezado_Detalle()
        {
            bool Encontrado = false;

            // The caption is measured and drawn in the CANTIDAD row's font, right-aligned on its
            // design x, because "IZQ" is passed.
            if (Consultar_Campo("CANTIDAD", false, false, "CANT:", "", "IZQ")){
                _tf.DrawString("CANT:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("CODIGO", false, false, "CODIGO:", "", "")){
                _tf.DrawString("CODIGO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("DESCRIPCION", false, false, "DESCRIPCION", "", "")){
                _tf.DrawString("DESCRIPCION:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("PRECIO", false, false, "PRECIO:", "", "IZQ")){
                _tf.DrawString("PRECIO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("IMPORTE", false, false, "IMPORTE", "", "IZQ")) {
                _tf.DrawString("IMPORTE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            // IMPORTESINIVA and DIVIDIRIMPORTE both get the caption "IMP. 0%:". In the detail loop
            // they receive only the amounts of untaxed lines.
            if (Consultar_Campo("IMPORTESINIVA", false, false, "IMP. 0%", "", "IZQ")) {
                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("DESC1", false, false, "DESCTO:", "", "IZQ")) {
                _tf.DrawString("DESCTO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            // The IVA and IVA2 captions use the global tax names, so they follow the configured
            // naming.
            if (Consultar_Campo("IVA", false, false, clsGlobales.Current.N_IVA1 + ":", "", "IZQ"))
            {
                _tf.DrawString(clsGlobales.Current.N_IVA1 + ":", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("IVA2", false, false, clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
            {
                _tf.DrawString(clsGlobales.Current.N_IVA2 + ":", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("DIVIDIRIMPORTE", false, false, "IMP. 0%:", "", "IZQ"))
            {
                _tf.DrawString("IMP. 0%:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("IMP_TOTAL", false, false, "IMP.TTL", "", "IZQ")) {
                _tf.DrawString("IMP.TTL:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("UBICACIONES", false, false, "UBICACION:", "", "")) {
                _tf.DrawString("UBICACION:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("SERIE_DETALLE", false, false, "SERIE:", "", "")) {
                _tf.DrawString("SERIE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("REFERENCIA_DETALLE", false, false, "REFERENCIA:", "", "")) {
                _tf.DrawString("REFERENCIA:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("UNIDADES", false, false, "UNIDAD:", "", "")) {
                _tf.DrawString("UNIDAD:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("CLAVEPROD", false, false, "CLAVE:", "", "")) {
                _tf.DrawString("CLAVE:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }
            if (Consultar_Campo("PRECIO_NETO", false, false, "P.NETO", "", "IZQ")) {
                _tf.DrawString("P.NETO:", xFontLetra, XBrushes.Black, xRectPosicion, XStringFormats.TopLeft);
                Encontrado = true;
            }

            return Encontrado;
        }

        /// <summary>
        /// Shorthand without the separator-line flag.
        /// </summary>
        private bool Consultar_Campo(string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion)
        {
            return Consultar_Campo(campo, CurrentY, MultiLinea, Cadena, Etiqueta, Alineacion, false);
        }

        /// <summary>
        /// Looks up the design row whose CAMPO matches campo, ignoring case. It returns false when
        /// no row matches or the matching row has imprimir other than "True". It returns true after
        /// setting xFontLetra, numLetrasDescripcion and xRectPosicion, and after leaving rdCampo on
        /// the matched row, so callers may read that row's other columns afterwards.
        /// </summary>
        private bool Consultar_Campo(string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion, bool imprimirRaya)
        {
            // Each call scans from the first design row. The work grows with design rows × columns
            // × lines.
            rdCampo = new DataTableReader(dtCoordendas);
            while (rdCampo.Read())
            {
                // Only the first row with a matching name counts. If that row is not printable the
                // loop stops, and a later row with the same name is never reached.
                if (rdCampo["CAMPO"].ToString().ToUpper() == campo.ToUpper())
                {
                    // Only the exact text "True" counts as printable.
                    if (rdCampo["imprimir"].ToString() != "True")
                    {
                        break;
                    }
                    else
                    {
                        xFontLetra = _Font(rdCampo);
                        // For the description this is the character limit, and for detail fields
                        // it is also the page-break height. 0 or negative falls back to 50
                        // characters.
                        numLetrasDescripcion = Convert.ToInt32(rdCampo["ancho"]);
                        if (numLetrasDescripcion <= 0)
                        {
                            numLetrasDescripcion = 50;
                        }

                        if (MultiLinea)
                        {
                            // Multi-line text starts below any description already drawn on this
                            // line. LaCurrentY then advances by the wrapped height right away,
                            // before the caller adds the description height.
                            double yaltoED = imprimirMultilineaExt(Convert.ToDouble(rdCampo["x"]), LaCurrentY + ElAltoDescripcion,
                                                                     xFontLetra,
                                                                     Cadena, numLetrasDescripcion);

                            LaCurrentY += yaltoED;
                            return true;
                        }
                        else
                        {
                            double Alto;
                            double X;
                            double Ancho;

                            Alto = _graph.MeasureString(Cadena, xFontLetra).Height;
                            Ancho = _graph.MeasureString(Cadena, xFontLetra).Width;
                            if (Alineacion == "IZQ")
                            {
                                // For "IZQ" the design x is the right edge and the text ends
                                // there. For example, x = 500 and a measured width of 40 makes the
                                // text start at 460, which keeps numeric columns aligned on their
                                // last digit.
                                X = Convert.ToDouble(rdCampo["x"]) - Ancho;
                            }
                            else
                            {
                                X = Convert.ToDouble(rdCampo["x"]);
                            }

                            // With CurrentY true the caller keeps the running line position, and
                            // the row's "ancho" value becomes the page-break threshold read by
                            // imprimirDetalleDocumento. With CurrentY false, LaCurrentY is reset
                            // to the row's fixed y, which is how the column headers and the first
                            // detail line get anchored.
                            if (CurrentY)
                            {
                                // This overwrites limiteCrecimiento on every detail field that is
                                // found. The threshold in force is therefore the "ancho" of the
                                // last field printed on that line.
                                limiteCrecimiento = Convert.ToDouble(rdCampo["ancho"]);
                            }
                            else
                            {
                                LaCurrentY = Convert.ToDouble(rdCampo["y"]);
                            }
                            // ImprimirMonto and Preparar_Impresion set Justify on the shared
                            // formatter, so alignment is reset here before each detail field is
                            // drawn.
                            _tf.Alignment = XParagraphAlignment.Left;
                            // The rectangle is exactly the measured size of the text, so the
                            // formatter places it at the computed corner without wrapping.
                            xRectPosicion = new XRect(X, LaCurrentY, Ancho, Alto);
                            return true;

                        }
                    }
                }
            }
            // When no row matched, or the first match was not printable, xFontLetra, xRectPosicion
            // and LaCurrentY keep their earlier values.
            return false;
        }

        #region CODIGOS DE BARRAR

        /// <summary>
        /// Draws the six-digit purchase ID as a QR image. The design's fontsize is the image
        /// height, and "ancho" is its width, with 0 meaning 90 points.
        /// </summary>
        private bool ImprimirIDBarras(string elID)
        {
            // Reads the current rdCoordendas row, so it is valid only while imprimirHojaCompra's
            // design loop is on the ID_CB row.
            if (rdCoordendas["imprimir"].ToString() != "True")
                return false;

            #region CBB
            // The ID must convert to an int, and it is zero-padded before encoding. For example,
            // 42 is encoded as "000042".
            Image img = crearIDBarras(String.Format("{0:000000}", Convert.ToInt32(elID)));
            try
            {

                int X = Convert.ToInt32(rdCoordendas["x"].ToString());
                int Y = Convert.ToInt32(rdCoordendas["Y"].ToString());
                int Tamaño = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                int Ancho = Convert.ToInt32(rdCoordendas["ancho"].ToString());
                if (Ancho == 0)
                    Ancho = 90;
                XImage xImagecbb = XImage.FromGdiPlusImage(img);
                // The image is stretched to Ancho × Tamaño. For example, ancho 0 and fontsize 60
                // give an image 90 wide and 60 high.
                _graph.DrawImage(xImagecbb, X, Y, Ancho, Tamaño);

                return true;

            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir CBB. " + ex.Message;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Returns null and records the message if the barcode cannot be built.
        /// </summary>
        private Image crearIDBarras(string cadena)
        {
            try
            {
                // A QR symbol with black cells on white, unrotated, at 72 dots per inch in both
                // directions, two units per cell.
                DevExpress.BarCodes.BarCode Codigo_Barras = new DevExpress.BarCodes.BarCode
                {
                    Symbology = DevExpress.BarCodes.Symbology.QRCode,
                    CodeText = cadena,
                    BackColor = Color.White,
                    ForeColor = Color.Black,
                    RotationAngle = 0,
                    DpiX = 72,
                    DpiY = 72,
                    Module = 2,
                };
                // The text is sent as bytes in the system default code page and encoded in byte
                // mode. Error level Q lets the code be read with roughly a quarter of it damaged.
                Codigo_Barras.CodeBinaryData = System.Text.Encoding.Default.GetBytes(Codigo_Barras.CodeText);
                Codigo_Barras.Options.QRCode.CompactionMode = DevExpress.BarCodes.QRCodeCompactionMode.Byte;
                Codigo_Barras.Options.QRCode.ErrorLevel = DevExpress.BarCodes.QRCodeErrorLevel.Q;
                // The encoded text is not printed under the code.
                Codigo_Barras.Options.QRCode.ShowCodeText = false;

                return Codigo_Barras.BarCodeImage;
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Sums quantities and counts lines afresh on every call. A bad quantity stops the sum at
        /// that line.
        /// </summary>
        private void contarCantidadRegistros()
        {
            // Reset first, so drawing CANT_TOTAL again on a later page does not double the
            // figures.
            totalCantidadArticulos = 0;
            totalTipoArticulos = 0;
            try
            {
                foreach (DataRow row in dtDetalle.Rows)
                {
                    totalCantidadArticulos += Convert.ToDecimal(row["cantidad"]);
                    // One per line, whatever its quantity, so two lines of 5 units each count as 2
                    // types.
                    totalTipoArticulos += 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a box from the current design row. "fontsize" is the box width and "ancho" is the
        /// bottom edge, so the height is ancho − y. Example: y 100 and ancho 300 give a height of
        /// 200. Bad values are ignored silently.
        /// </summary>
        private void DibujarCuadro()
        {
            if (rdCoordendas["imprimir"].ToString() != "True")
            {
                return;
            }
            try
            {
                // Whole-number text only. A value such as "10.5" or an empty text throws, and the
                // box is skipped without a message.
                int X = Convert.ToInt32(rdCoordendas["x"].ToString());
                int Y = Convert.ToInt32(rdCoordendas["y"].ToString());
                int Tamaño = Convert.ToInt32(rdCoordendas["fontsize"].ToString());
                int Ancho = Convert.ToInt32(rdCoordendas["ancho"].ToString()) - Y;
                DibujarCuadro(X, Y, Tamaño, Ancho);
            }
            catch
            {
            }

        }

        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            // Half-point black outline.
            XPen xPen = new XPen(XColors.Black, 0.5);
            // The design rows provide no stroke color or thickness, so every box looks the same.
            _graph.DrawRectangle(xPen, X, Y, Ancho, Alto);
        }

        /// <summary>
        /// Prints the address in the sequence street, neighbourhood, city, state, country. When a
        /// part's Unido flag is set, the next part continues on the same line right after it, with
        /// a leading space and the previous font and height. Otherwise the next part goes to its
        /// own position and style.
        /// </summary>
        private bool Imprimir_Direccion(DataTableReader rdDocto)
        {
            try
            {
                // A joined part draws with X, Y, Height and xFontLetra as the previous part left
                // them. If that part was not printed, X and Y are still 0 or hold the values of an
                // earlier part.
                double Height = 0;
                double Width = 0;
                double X = 0;
                double Y = 0;

                if (ImprimirCalle)
                {
                    // Chooses the style the same way as _Font, but from the flags stored during
                    // the design loop, with an integer size.
                    if (BoldCalle && UnderlineCalle)
                        xFontLetra = new XFont(FontCalle, SizeCalle, XFontStyleEx.Bold | XFontStyleEx.Underline);
                    else if (BoldCalle)
                        xFontLetra = new XFont(FontCalle, SizeCalle, XFontStyleEx.Bold);
                    else if (UnderlineCalle)
                        xFontLetra = new XFont(FontCalle, SizeCalle, XFontStyleEx.Underline);
                    else
                        xFontLetra = new XFont(FontCalle, SizeCalle, XFontStyleEx.Regular);

                    // Street and number are joined with one space and measured once for height and
                    // once for width.
                    Height = _graph.MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    Width = _graph.MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    xRectPosicion = new XRect(XCalle, YCalle, Width, Height);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                    // The end of the text just drawn, where a joined part begins. Example: XCalle
                    // 50 with a width of 120 makes the joined neighbourhood start at 170.
                    X = XCalle + Width;
                    Y = YCalle;
                }
                if (ImprimirColonia)
                {
                    if (UnidoCalle)
                    {
                        // A joined part keeps the previous font and height and adds a leading
                        // space. Only its width is measured anew.
                        Width = _graph.MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldColonia && UnderlineColonia)
                            xFontLetra = new XFont(FontColonia, SizeColonia, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldColonia)
                            xFontLetra = new XFont(FontColonia, SizeColonia, XFontStyleEx.Bold);
                        else if (UnderlineColonia)
                            xFontLetra = new XFont(FontColonia, SizeColonia, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontColonia, SizeColonia, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia, YColonia, Width, Height);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        // A part placed on its own sets X and Y from its own position, so a
                        // following joined part continues after it.
                        X = XColonia + Width;
                        Y = YColonia;
                    }
                }
                if (ImprimirCiudad)
                {
                    if (UnidoColonia)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldCiudad && UnderlineCiudad)
                            xFontLetra = new XFont(FontCiudad, SizeCiudad, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldCiudad)
                            xFontLetra = new XFont(FontCiudad, SizeCiudad, XFontStyleEx.Bold);
                        else if (UnderlineCiudad)
                            xFontLetra = new XFont(FontCiudad, SizeCiudad, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontCiudad, SizeCiudad, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad, YCiudad, Width, Height);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = XCiudad + Width;
                        Y = YCiudad;
                    }
                }
                if (ImprimirEstado)
                {
                    if (UnidoCiudad)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldEstado && UnderlineEstado)
                            xFontLetra = new XFont(FontEstado, SizeEstado, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldEstado)
                            xFontLetra = new XFont(FontEstado, SizeEstado, XFontStyleEx.Bold);
                        else if (UnderlineEstado)
                            xFontLetra = new XFont(FontEstado, SizeEstado, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontEstado, SizeEstado, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado, YEstado, Width, Height);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = XEstado + Width;
                        Y = YEstado;
                    }
                }
                if (ImprimirPais)
                {
                    if (UnidoEstado)
                    {
                        // The postal code always follows the country on the same text.
                        Width = _graph.MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldPais && UnderlinePais)
                            xFontLetra = new XFont(FontPais, SizePais, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldPais)
                            xFontLetra = new XFont(FontPais, SizePais, XFontStyleEx.Bold);
                        else if (UnderlinePais)
                            xFontLetra = new XFont(FontPais, SizePais, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontPais, SizePais, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        // The country is the last part, so X is not advanced after it.
                        xRectPosicion = new XRect(XPais, YPais, Width, Height);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);
                    }
                }
                // Returns true even when no part was printed. imprimirHojaCompra does not read the
                // result.
                return true;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining parts. Parts already drawn stay on the page.
                msgRespuesta = "Error al imprimir dirección\r\n" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Same rules as Imprimir_Direccion, using the second set of positions and styles.
        /// </summary>
        private void Imprimir_Direccion2(DataTableReader rdDocto)
        {
            try
            {
                double Height = 0;
                double Width = 0;
                double X = 0;
                double Y = 0;

                // Reads the same calle, numero, colonia, ciudad, estado, pais and codpostal
                // columns as the first block, so both blocks show the same data in different
                // places and styles.
                if (ImprimirCalle2)
                {
                    if (BoldCalle2 && UnderlineCalle2)
                        xFontLetra = new XFont(FontCalle2, SizeCalle2, XFontStyleEx.Bold | XFontStyleEx.Underline);
                    else if (BoldCalle2)
                        xFontLetra = new XFont(FontCalle2, SizeCalle2, XFontStyleEx.Bold);
                    else if (UnderlineCalle2)
                        xFontLetra = new XFont(FontCalle2, SizeCalle2, XFontStyleEx.Underline);
                    else
                        xFontLetra = new XFont(FontCalle2, SizeCalle2, XFontStyleEx.Regular);

                    Height = _graph.MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Height;
                    Width = _graph.MeasureString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra).Width;
                    xRectPosicion = new XRect(XCalle2, YCalle2, Width, Height);
                    _tf.DrawString(rdDocto["calle"].ToString() + " " + rdDocto["numero"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                    X = XCalle2 + Width;
                    Y = YCalle2;
                }
                if (ImprimirColonia2)
                {
                    if (UnidoCalle2)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldColonia2 && UnderlineColonia2)
                            xFontLetra = new XFont(FontColonia2, SizeColonia2, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldColonia2)
                            xFontLetra = new XFont(FontColonia2, SizeColonia2, XFontStyleEx.Bold);
                        else if (UnderlineColonia2)
                            xFontLetra = new XFont(FontColonia2, SizeColonia2, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontColonia2, SizeColonia2, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["colonia"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XColonia2, YColonia2, Width, Height);
                        _tf.DrawString(rdDocto["colonia"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = XColonia2 + Width;
                        Y = YColonia2;
                    }
                }
                if (ImprimirCiudad2)
                {
                    if (UnidoColonia2)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldCiudad2 && UnderlineCiudad2)
                            xFontLetra = new XFont(FontCiudad2, SizeCiudad2, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldCiudad2)
                            xFontLetra = new XFont(FontCiudad2, SizeCiudad2, XFontStyleEx.Bold);
                        else if (UnderlineCiudad2)
                            xFontLetra = new XFont(FontCiudad2, SizeCiudad2, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontCiudad2, SizeCiudad2, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["ciudad"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XCiudad2, YCiudad2, Width, Height);
                        _tf.DrawString(rdDocto["ciudad"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = XCiudad2 + Width;
                        Y = YCiudad2;
                    }
                }
                if (ImprimirEstado2)
                {
                    if (UnidoCiudad2)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldEstado2 && UnderlineEstado2)
                            xFontLetra = new XFont(FontEstado2, SizeEstado2, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldEstado2)
                            xFontLetra = new XFont(FontEstado2, SizeEstado2, XFontStyleEx.Bold);
                        else if (UnderlineEstado2)
                            xFontLetra = new XFont(FontEstado2, SizeEstado2, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontEstado2, SizeEstado2, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["estado"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["estado"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XEstado2, YEstado2, Width, Height);
                        _tf.DrawString(rdDocto["estado"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = XEstado2 + Width;
                        Y = YEstado2;
                    }
                }
                if (ImprimirPais2)
                {
                    if (UnidoEstado2)
                    {
                        Width = _graph.MeasureString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(X, Y, Width, Height);
                        _tf.DrawString(" " + rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);

                        X = X + Width;
                    }
                    else
                    {
                        if (BoldPais2 && UnderlinePais2)
                            xFontLetra = new XFont(FontPais2, SizePais2, XFontStyleEx.Bold | XFontStyleEx.Underline);
                        else if (BoldPais2)
                            xFontLetra = new XFont(FontPais2, SizePais2, XFontStyleEx.Bold);
                        else if (UnderlinePais2)
                            xFontLetra = new XFont(FontPais2, SizePais2, XFontStyleEx.Underline);
                        else
                            xFontLetra = new XFont(FontPais2, SizePais2, XFontStyleEx.Regular);

                        Height = _graph.MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Height;
                        Width = _graph.MeasureString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra).Width;
                        xRectPosicion = new XRect(XPais2, YPais2, Width, Height);
                        _tf.DrawString(rdDocto["pais"].ToString() + " " + rdDocto["codpostal"].ToString(), xFontLetra, XBrushes.Black, xRectPosicion);
                    }
                }
            }
            catch (Exception ex)
            {
                // Its own message text tells this error apart from one in the first block.
                msgRespuesta = "Error al imprimir dirección2\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// Prints an amount whose right edge sits at the design x. When the row's ETIQUETA is
        /// "True", the label starts at a fixed 140 points to the left of x.
        /// </summary>
        private void ImprimirMonto(string Monto, string Etiketa)
        {
            // Reads the current rdCoordendas row, so it is valid only inside the design loop of
            // imprimirHojaCompra.
            if (rdCoordendas["imprimir"].ToString() != "True")
            {
                return;
            }
            XFont xFontLetra;
            // A local font, so the xFontLetra field used by the detail lines is not changed.
            xFontLetra = _Font(rdCoordendas);

            double Alto;
            double Ancho;
            double X;
            double Y;
            Alto = _graph.MeasureString(Monto, xFontLetra).Height;
            Ancho = _graph.MeasureString(Monto, xFontLetra).Width;
            // Right-aligned. For example, x 500 and an amount 60 wide start the amount at 440.
            X = Convert.ToInt32(rdCoordendas["x"]) - Ancho;
            Y = Convert.ToInt32(rdCoordendas["y"]);

            XRect RXRect = new XRect(X, Y, Ancho, Alto);

            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, xFontLetra, XBrushes.Black, RXRect, XStringFormats.TopLeft);

            if (rdCoordendas["ETIQUETA"].ToString() == "True")
            {
                Alto = _graph.MeasureString(Etiketa, xFontLetra).Height;
                Ancho = _graph.MeasureString(Etiketa, xFontLetra).Width;
                X = Convert.ToInt32(rdCoordendas["x"]);
                Y = Convert.ToInt32(rdCoordendas["y"]);

                // Example: x 500 and an amount 60 wide put the amount at 440. The label starts at
                // 360, which leaves 80 points before the amount.
                X -= 140;

                RXRect = new XRect(X, Y, Ancho, Alto);

                _tf.Alignment = XParagraphAlignment.Left;
                _tf.DrawString(Etiketa, xFontLetra, XBrushes.Black, RXRect, XStringFormats.TopLeft);
            }
        }

        /// <summary>
        /// Draws one text field from the current design row. An optional label is placed before the
        /// text, or above it when AlineacionEtiketa is "ARRIBA". An empty text skips trimming and
        /// its label but is still drawn.
        /// </summary>
        private void Preparar_Impresion(bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto = false, string AlineacionEtiketa = "")
        {
            try
            {
                // Reads the current rdCoordendas row, and only the exact text "True" enables
                // drawing.
                if (rdCoordendas["imprimir"].ToString() != "True")
                {
                    return;
                }

                double X = Convert.ToInt32(rdCoordendas["x"]);
                double Y = Convert.ToInt32(rdCoordendas["y"]);

                double Alto = 0;
                double Ancho = 0;

                XRect RXRect;
                XFont xFontLetra;
                xFontLetra = _Font(rdCoordendas);

                string Cadena;

                // Trimming and wrapping happen only when a flag asks for them and the text is not
                // empty.
                if ((LimitarTamanoTexto || Multilinea) && (Texto != ""))
                {
                    if (Multilinea)
                    {
                        // Converts the field width in points to a character count, then wraps the
                        // text at that many characters. A count of 0 falls back to 50.
                        double LetrasEnAncho = ObtenerAnchoenLetras(Convert.ToInt32(rdCoordendas["ancho"]), xFontLetra, _graph);
                        if (LetrasEnAncho <= 0)
                        {
                            LetrasEnAncho = 50;
                        }
                        // The character count is written as a status text, replacing any earlier
                        // error message.
                        msgRespuesta = "letras:" + LetrasEnAncho.ToString();
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(LetrasEnAncho));
                    }
                    else
                    {
                        try
                        {
                            // Cuts the text to "ancho" characters. If the text is shorter, or the
                            // width is negative, Substring throws and the text is kept whole.
                            Texto = Texto.Substring(0, Convert.ToInt32(rdCoordendas["ancho"]));
                        }
                        catch
                        { }

                    }
                }
                // Example: label "RFC:" and text "ABC" with etiqueta "True" print "RFC: ABC". With
                // an empty label the printed string starts with a space.
                if (rdCoordendas["etiqueta"].ToString() == "True" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        Cadena = Texto;

                        Alto = _graph.MeasureString(Etiketa, xFontLetra).Height;
                        Ancho = _graph.MeasureString(Etiketa, xFontLetra).Width;

                        // The label above is drawn at the design position, and the text goes below
                        // it.
                        _tf.Alignment = XParagraphAlignment.Justify;
                        RXRect = new XRect(X, Y, Ancho, Alto);
                        _tf.DrawString(Etiketa, xFontLetra, XBrushes.Black, RXRect, XStringFormats.TopLeft);
                        // The text is moved below the label by the label's height.
                        Y = Y + Alto;
                    }
                    else
                    {
                        Cadena = Etiketa + " " + Texto;
                    }

                }
                else
                {
                    Cadena = Texto;
                }


                // The rectangle is sized to the measured string and placed at the design x and y,
                // or below the label when it goes above.
                Alto = _graph.MeasureString(Cadena, xFontLetra).Height;
                Ancho = _graph.MeasureString(Cadena, xFontLetra).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                RXRect = new XRect(X, Y, Ancho, Alto);
                _tf.DrawString(Cadena, xFontLetra, XBrushes.Black, RXRect, XStringFormats.TopLeft);

            }
            catch (Exception ex)
            {
                // The message holds the text, the label and the design field name, to help find
                // the failing row.
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + rdCoordendas["campo"];
            }
        }

        /// <summary>
        /// Counts how many "0" characters fit in the width by adding one at a time until the
        /// measured width reaches or exceeds it. The result can be one character more than fits. A
        /// width of 0 or less returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string cAnchoTest = "";
            double SumatoriaAncho = 0;
            // Example: with a width of 30 and a zero 7 points wide, four zeros measure 28, still
            // under 30. The fifth makes 35 and ends the loop, so 5 is returned.
            while (AnchoPuntos > SumatoriaAncho)
            {
                cAnchoTest = cAnchoTest + "0";
                SumatoriaAncho = laGraph.MeasureString(cAnchoTest, TipoLetra).Width;
            }
            return cAnchoTest.Length;
        }

        /// <summary>
        /// Draws the watermark at the design position, at its pixel size in points. Only the first
        /// design row is examined: if it is not printable the method returns at once, otherwise it
        /// draws and returns.
        /// </summary>
        private bool ImprimirMarca()
        {
            try
            {
                // Uses its own reader, so rdCoordendas is not disturbed.
                using (DataTableReader Lector = new DataTableReader(dtCoordendas))
                {
                    while (Lector.Read())
                    {
                        if (Lector["imprimir"].ToString() != "True")
                        {
                            // Returning when the row is not printable looks the same to the caller
                            // as a successful draw.
                            return true;
                        }
                        else
                        {
                            int X = 0;
                            int Y = 0;
                            try
                            {
                                X = Convert.ToInt32(Lector["x"]);
                                // Invalid coordinates are recorded, and the watermark is still
                                // drawn at 0,0.
                                Y = Convert.ToInt32(Lector["Y"]);
                            }
                            catch (Exception ex)
                            {
                                msgRespuesta = "Error en coordenadas de MARCA. \r\n" + Lector["x"].ToString() + ", " + Lector["y"].ToString() + ex.Message;
                            }

                            try
                            {
                                XImage xImagen = XImage.FromGdiPlusImage(clsGlobales.Current.imagenMarcaAgua);
                                _graph.DrawImage(xImagen, X, Y, xImagen.PixelWidth, xImagen.PixelHeight);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                // After a drawing failure the loop moves to the next design row
                                // and repeats the same check. An image that cannot be loaded
                                // records the error again for each printable row until a
                                // non-printable row returns true.
                                msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + ex.Message;

                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error general al imprimir marca.\r\n" + ex.Message;
            }
            // Returned when the design table is empty or every row's drawing failed.
            return false;

        }

        /// <summary>
        /// The logo is drawn as a square whose side is the given width, whatever the image's own
        /// proportions.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int Ancho)
        {
            try
            {
                // The logo comes from the global settings object. A failure to load or draw it is
                // only recorded in msgRespuesta.
                XImage xImagen = XImage.FromGdiPlusImage(clsGlobales.Current.imagenLogotipo);
                _graph.DrawImage(xImagen, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir logotipo.\r\n" + ex.Message;
            }
            return false;
        }


        /// <summary>
        /// Draws the text in a box measured to fit it and returns that box's height, so the caller
        /// can move down. It returns 0 if drawing fails.
        /// </summary>
        private double imprimirMultilineaExt(double X, double Y, XFont LaLetra, string Texto, int ancho)
        {
            try
            {
                // The size is measured for the given character limit. The returned height is what
                // moves LaCurrentY down.
                XSize medir = PdfSharp.Extensions.medir.MeasureStringExact(_graph, Texto, LaLetra, ancho);
                XPoint pointText = new XPoint(X, Y);
                XRect contRect2 = new XRect(pointText, medir);

                // The box starts at X, Y with the measured size, and the formatter lays out the
                // text inside it.
                _tf.DrawString(Texto, LaLetra, XBrushes.Black, contRect2, XStringFormats.TopLeft);
                return medir.Height;
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
            }
            // Returning 0 on failure leaves LaCurrentY where it was.
            return 0;
        }

        /// <summary>
        /// Example: id 7 gives "Compra_000007.pdf". An id that does not convert to an int throws.
        /// </summary>
        private void NombrarCompra(string idDocto)
        {
            // Padding sets only a minimum width. An id of 1234567 gives Compra_1234567.pdf.
            nombreArchivoDocumento = "Compra_" + String.Format("{0:000000}", Convert.ToInt32(idDocto)) + ".pdf";
        }

    }
}

/*
 * Builds a one-page PDF receipt for a purchase payment, or for a bulk payment that groups several
 * purchase payments, and saves it in a PagosCompra subfolder of a given path. init drives the
 * whole run. It stores the operation, series and id, creates the document, page and drawing
 * objects, and names the file. It then loads the PAGOS_COMPRAS rows into dtPagoCompra and the
 * first row's purchase into laCompra, draws the single or bulk layout, and saves. Both layouts
 * repeat the same watermark, logo and company header, and put all text and boxes through
 * imprimirTexto and DibujarCuadro on one shared XGraphics. Most errors are caught where they
 * happen and reported only through msgRespuesta, so drawing usually goes on after a failed piece.
 */
using System;
using System.Data;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Telnevo.Globales;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using Telnevo.Compras;


namespace Telnevo.Reportes
{
    class clsRptPagoCompra
    {
        /// <summary>
        /// File name of the PDF, built by NombrarPagoCompra from the series and id. It is used both
        /// as the PDF title and as the saved file name.
        /// </summary>
        public string nombreArchivoDocumento;
        /// <summary>
        /// Base folder passed to init; the PDF is written to its PagosCompra subfolder.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// Text of the last error met. Each failing step overwrites it and nothing clears it, so it
        /// holds only the most recent problem.
        /// </summary>
        public string msgRespuesta; 

        /******** pdf page */
        private PdfDocument _documentoPDF;
        /// <summary>
        /// _tf, _graph and _paginaPDF are bound to the one page that init creates; every drawing
        /// helper depends on them, so init must run before any of them.
        /// </summary>
        private XTextFormatter _tf;
        private XGraphics _graph;
        private PdfPage _paginaPDF;
        /*************Informacion de PagoCompra */
        private DataTable dtPagoCompra;


        /// <summary>
        /// Purchase that the first loaded payment row belongs to, set by consultarPagoCompra. The
        /// single-payment layout reads the supplier name, RFC, payment method and currency from it.
        /// </summary>
        public mdlCompra laCompra;


        /***********variables globales */
        //datos para el documento               

        private string operacion
        {
            get;
            set;
        }

        private string serieDocumento
        {
            get;
            set;
        }

        private string idDocumento
        {
            get;
            set;
        }

        /// <summary>
        /// Runs one report end to end. The order matters: the drawing objects must exist before any
        /// drawing, the file name before saving, and dtPagoCompra and laCompra before the layouts
        /// read them. An unknown operation returns false before anything is saved. Otherwise it
        /// returns true once the save has been attempted, with any save error left in msgRespuesta.
        /// </summary>
        public Boolean init(string laOperacion, string laSerie, string elId, string laRutaArchivo)
        {
            operacion = laOperacion;
            serieDocumento = laSerie;
            idDocumento = elId;
            rutaArchivo = laRutaArchivo;

            // A fresh document and page per call, so a second init on the same instance starts a
            // new PDF instead of adding to the old one.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);

            //Nombrar el pagoCompra
            NombrarPagoCompra();

            //obtener los datos del pagoCompra (los del pago masivo con ENVIARPAGOMASIVOCOMPRA)
            consultarPagoCompra(operacion == "ENVIARPAGOMASIVOCOMPRA" ? "PAGOMASIVOCOMPRA" : "PAGOCOMPRA", laSerie, elId);

            //Crear Pago de compra individual
            if ((operacion == "ENVIARPAGOCOMPRA") || (operacion == "ABRIRPDFPAGOCOMPRA"))
            {
                imprimirPagoCompra();
            }
            else if (operacion == "ENVIARPAGOMASIVOCOMPRA")
            {
                // The bulk details are loaded into the shared clsGlobales.dtPagoMasivo table, and
                // imprimirPagoMasivo then reads the folio and total from that table.
                clsPagoCompra objPagoCompra = new clsPagoCompra();

                // A false result is logged and returns before anything is saved.
                if (!objPagoCompra.consultarPagoMasivo(laSerie, elId, clsGlobales.dtPagoMasivo, out msgRespuesta))
                {
                    clsGlobalesApp.Bitacora(msgRespuesta);
                    return false;
                }

                // The document columns of each line (series, UUID, method, currency) come from that line's own payment.
                imprimirPagoMasivo(clsGlobales.dtPagoMasivo, dtPagoCompra);
            }
            else
            {
                msgRespuesta = "En init, Sin procedimiento para este argumento. " + operacion;
                return false;

            }

            // The subfolder is created before saving because guardarDocumentoPDF writes straight
            // into PagosCompra.
            clsUtilerias.crearDirectorio(rutaArchivo + @"\PagosCompra");
            guardarDocumentoPDF("PAGOCOMPRA");
            return true;
        }

        /// <summary>
        /// Sets the PDF title and saves to rutaArchivo\PagosCompra\nombreArchivoDocumento. Both
        /// accepted kinds, PAGOCOMPRA and PAGOMASIVOCOMPRA, save to the same place; any other kind
        /// returns false without saving. An exception from Save, such as the file being locked, is
        /// caught and turns into false plus a message.
        /// </summary>
        public Boolean guardarDocumentoPDF(string documento)
        {

            try
            {
                _documentoPDF.Info.Title = nombreArchivoDocumento;

                if (documento == "PAGOCOMPRA")
                {
                    _documentoPDF.Save(rutaArchivo + @"\PagosCompra\" + nombreArchivoDocumento);
                }
                else if (documento == "PAGOMASIVOCOMPRA")
                {
                    _documentoPDF.Save(rutaArchivo + @"\PagosCompra\" + nombreArchivoDocumento);
                }
                else
                {
                    msgRespuesta = "Al guardar documento, Sin procedimiento para este argumento: " + documento;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message;
            }

            return false;
        }

        private void obtenerInfoCompra()
        {

        }


        /// <summary>
        /// Draws the single-payment receipt from the first row of dtPagoCompra together with
        /// laCompra. Positions are in points measured from the top-left of the page. The header
        /// sits above y = 100, the receiver and account boxes at 100 to 130, the column titles at
        /// 140, one detail line at 150, and the total boxes at 160.
        /// </summary>
        private void imprimirPagoCompra()
        {
            try
            {


                // The watermark is drawn first so that everything drawn after it lies on top.
                ImprimirMarca();//aqui se imprime la marca de agua

                using (DataTableReader drReporte = new DataTableReader(dtPagoCompra))
                {
                    // Only the first row is used; the single-payment query selects one id.
                    drReporte.Read();

                    ImprimirLogotipo(10, 10, 80);
                    imprimirTexto(100, 10, false, clsGlobales.Current.MiEmpresa, "", false, "", 0);
                    imprimirTexto(100, 20, false, clsGlobales.Current.MiContacto, "", false, "", 0, 8);
                    imprimirTexto(100, 30, false, clsGlobales.Current.MiRFC, "RFC:", false, "", 0, 8);

                    try
                    {
                        // A tax regime reference longer than 50 characters is cut to 50 and drawn
                        // at size 7, so it fits beside the logo. Shorter ones are drawn whole at
                        // size 8.
                        if (clsGlobales.Current.MiReferencia.Length > 50)
                        {
                            imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia.Substring(0, 50), "Regimen Fiscal:", false, "", 0, 7);
                        }
                        else
                        {
                            imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia, "Regimen Fiscal", false, "", 0, 8);
                        }

                    }
                    catch
                    {
                        msgRespuesta = "Error de tamanio de referencia.";
                    }

                    // The purchase id is shown only when the column holds something other than
                    // empty or "0".
                    if (drReporte["IDCOMPRA"].ToString() != "" && drReporte["IDCOMPRA"].ToString() != "0")
                    {
                        imprimirTexto(100, 80, false, drReporte["IDCOMPRA"].ToString(), "Id Compra:", false, "IZQ", 0, 7);
                    }

                    DibujarCuadro(375, 20, 200, 10);
                    try
                    {
                        // The folio is zero-padded to six digits, e.g. id 42 prints as "000042".
                        // If it cannot be converted, the method stops here and the rest of the
                        // page is left blank.
                        imprimirTexto(430, 20, false, string.Format("{0:000000}", Convert.ToDecimal(drReporte["id"])), "FOLIO:", false, "IZQ", 0, 8);
                    }


                    catch (Exception ex)
                    {
                        msgRespuesta = "Error al consultar id Pago para impresión.\r\n" + ex.Message;
                        return;
                    }


                    DibujarCuadro(375, 30, 200, 10);
                    imprimirTexto(380, 30, false, drReporte["FECHA_DEP_CHEQ"].ToString(), "FECHA EXPEDICION:", false, "IZQ", 0, 7);


                    DibujarCuadro(5, 100, 570, 10);
                    // A single space is passed as the text because imprimirTexto drops the label
                    // when the text is empty; " " lets the label print alone. The same trick is
                    // used for every column title below.
                    imprimirTexto(10, 100, false, " ", "RECEPTOR:", false, "IZQ", 0, 7);
                    imprimirTexto(50, 100, false, this.laCompra.nombreProveedor, "", false, "IZQ", 0, 7);
                    imprimirTexto(400, 100, false, this.laCompra.RFC, "RFC:", false, "IZQ", 0, 7);

                    DibujarCuadro(5, 120, 570, 10);
                    imprimirTexto(10, 120, false, " ", "CUENTA BENEFICIARIA:", false, "IZQ", 0, 7);
                    if (drReporte["NUM_CUENTA"].ToString() != "")
                    {
                        try
                        {
                            // Only the last four characters of the account are shown, e.g.
                            // "0123456789" prints "6789". With fewer than four characters
                            // Substring throws, and the empty catch skips just that piece, so the
                            // bank is still printed.
                            imprimirTexto(100, 120, false, drReporte["NUM_CUENTA"].ToString().Substring(drReporte["NUM_CUENTA"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);
                        }
                        catch
                        {
                            ;
                        }
                        imprimirTexto(200, 120, false, drReporte["BANCO"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                    }

                    DibujarCuadro(5, 130, 570, 10);
                    imprimirTexto(230, 130, false, " ", "COMPROBANTE ORIGINAL:", false, "IZQ", 0, 7);


                    DibujarCuadro(5, 140, 570, 10);
                    imprimirTexto(10, 140, false, " ", "SERIE", false, "IZQ", 0, 7);
                    imprimirTexto(35, 140, false, " ", "ID", false, "IZQ", 0, 7);
                    imprimirTexto(70, 140, false, " ", "FOLIO FISCAL", false, "IZQ", 0, 7);
                    imprimirTexto(225, 140, false, " ", "METODO PAGO", false, "IZQ", 0, 7);
                    imprimirTexto(300, 140, false, " ", "MONEDA", false, "IZQ", 0, 7);
                    imprimirTexto(340, 140, false, " ", "TC", false, "IZQ", 0, 7);
                    imprimirTexto(375, 140, false, " ", "PCLD", false, "IZQ", 0, 7);
                    imprimirTexto(400, 140, false, " ", "SALDO ANT.", false, "IZQ", 0, 7);
                    imprimirTexto(455, 140, false, " ", "MONTO", false, "IZQ", 0, 7);
                    imprimirTexto(510, 140, false, " ", "SALDO INSOLUTO", false, "IZQ", 0, 7);

                    double vertical;

                    vertical = 150;
                    // The payment method is cut to 15 characters so it fits between the METODO
                    // PAGO and MONEDA columns.
                    if (this.laCompra.metodoPago.Length > 15)
                    {
                        imprimirTexto(225, vertical, false, this.laCompra.metodoPago.Substring(0, 15), "", false, "IZQ", 0, 8);
                    }
                    else
                    {
                        imprimirTexto(225, vertical, false, this.laCompra.metodoPago, "", false, "IZQ", 0, 8);
                    }

                    imprimirTexto(300, vertical, false, this.laCompra.moneda, "", false, "IZQ", 0, 8);

                    // The exchange rate is printed only when the payment's currency differs from
                    // the base currency N_Moneda1. Both sides are upper-cased first, so "mxn" and
                    // "MXN" count as the same currency.
                    if (drReporte["moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        imprimirTexto(340, vertical, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", drReporte["TIPOCAMBIO"]), "", false, "IZQ", 0, 8);
                    }
                    vertical += 10;


                    // Three boxes, 16 points tall, sit side by side at x 5, 265 and 455 with
                    // widths 260, 190 and 120, so together they span 5 to 575. That matches the
                    // 570-wide boxes above.
                    DibujarCuadro(5, vertical, 260, 16);
                    imprimirTexto(10, vertical, false, " ", "FORMA PAGO:", false, "IZQ", 0, 7);
                    imprimirTexto(70, vertical, false, drReporte["tipo_pago"].ToString(), "", false, "IZQ", 0, 14);


                    DibujarCuadro(265, vertical, 190, 16);
                    imprimirTexto(270, vertical, false, " ", "MONTO PAGADO:", false, "IZQ", 0, 7);
                    imprimirTexto(350, vertical, false, clsUtilerias.fTotales(drReporte["importe"]), "", false, "IZQ", 0, 14);


                    DibujarCuadro(455, vertical, 120, 16);
                    imprimirTexto(460, vertical, false, " ", "MONEDA:", false, "IZQ", 0, 7);
                    imprimirTexto(500, vertical, false, drReporte["moneda"].ToString(), "", false, "IZQ", 0, 14);


                    vertical += 20;


                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al consultar datos de Pago para impresión.\r\n" + ex.Message;
            }

        }

        /// <summary>
        /// Draws the company logo as an Ancho by Ancho square at (X, Y), stretching it to that
        /// square whatever its own proportions. It returns false and sets msgRespuesta if the image
        /// cannot be converted or drawn.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int Ancho)
        {
            try
            {
                XImage logotipo = XImage.FromGdiPlusImage(clsGlobales.Current.imagenLogotipo);

                _graph.DrawImage(logotipo, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir logotipo.\r\n" + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Draws the watermark if the imprimir_venta row whose campo is 'MARCA' says so. Both known
        /// operation families read the same table. If the first matching row's imprimir is not the
        /// text "True", it returns true without drawing. Otherwise it draws imagenMarcaAgua at its
        /// own pixel size at the stored x and y. No matching row, or an unknown operation, gives
        /// false.
        /// </summary>
        private Boolean ImprimirMarca()
        {

            try
            {
                string elSql = "";
                if ((operacion == "ENVIARPAGOCOMPRA") || (operacion == "ABRIRPDFPAGOCOMPRA"))
                {
                    elSql = "select * from imprimir_venta";
                }
                else if ((operacion == "ENVIARPAGOMASIVOCOMPRA") || (operacion == "ABRIRPDFPAGOMASIVOCOMPRA"))
                {
                    elSql = "select * from imprimir_venta";
                }
                else
                {
                    msgRespuesta = "ImprimirMarca: No existe procedimiento para este argumento:" + operacion;
                    return false;
                }

                using (DataTableReader objDT = new DataTableReader(clsConexion.GetData(elSql + " where campo like 'MARCA'")))
                {
                    while (objDT.Read())
                    {
                        if (objDT["imprimir"].ToString() != "True")
                        {
                            return true;
                        }
                        else
                        {
                            int myX = 0;
                            int myY = 0;
                            // If the stored coordinates are not numbers, myX and myY stay 0, so
                            // the watermark is still drawn at the page's top-left corner.
                            try
                            {//convertir coordeandas dadas a numeros para algunos quip
                                myX = Convert.ToInt32(objDT["x"]);
                                myY = Convert.ToInt32(objDT["Y"]);
                            }
                            catch (Exception ex)
                            {
                                msgRespuesta = "Error en coordenadas de MARCA. \r\n" + objDT["x"].ToString() + ", " + objDT["y"].ToString() + ex.Message;
                            }


                            try
                            {
                                XImage imagenMarca = XImage.FromGdiPlusImage(clsGlobales.Current.imagenMarcaAgua);
                                _graph.DrawImage(imagenMarca, myX, myY, imagenMarca.PixelWidth, imagenMarca.PixelHeight);
                                // Returning after the first successful draw means only one
                                // watermark is ever printed. A failed draw falls through to the
                                // next matching row, if there is one.
                                return true;
                            }
                            catch (Exception ex)
                            {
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
            return false;
        }

        //Este CBB es diferente al que usan los CDFI 3.2
        private Boolean imprimirCBBPago(int X, double Y, int Ancho, string UUID)
        {

            /***** Código para CBB */
            //codigo de barras
            System.Drawing.Image myImg = new clsCodigoBarras().crearQRDevX("?re=" + "" + "&rr=" + "" + "&tt=" + "0000000000.000000" + "&id=" + UUID);

            if (myImg == null)
            {
                msgRespuesta = "Error al generar CBB de pago.";
                return false;
            }

            try
            {
                XImage CBB = XImage.FromGdiPlusImage(myImg);
                _graph.DrawImage(CBB, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir CBB de pago. " + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Same as the full overload, with font size 10.
        /// </summary>
        private void imprimirTexto(double x, double y, Boolean Multilinea, string Texto, string Etiketa, Boolean LimitarTamanoTexto, string AlineacionEtiketa, int Ancho)
        {
            imprimirTexto(x, y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, Ancho, 10);

        }

        /// <summary>
        /// Draws one piece of text in Tahoma at the given size, with its top-left corner at (x, y).
        /// An optional label is placed before the text or above it. Any exception is caught and
        /// stored in msgRespuesta together with the text and label, so a bad call draws nothing but
        /// does not stop the report.
        /// </summary>
        private void imprimirTexto(double x, double y, Boolean Multilinea, string Texto, string Etiketa, Boolean LimitarTamanoTexto, string AlineacionEtiketa, int Ancho, int Tamano)
        {
            try
            {
                XFont fuente = new XFont("Tahoma", Tamano, XFontStyleEx.Regular);
                string ImprimirEsto;
                double height; // alto
                double width; // ancho
                XRect elx;

                // Fitting to a width only applies when asked for and when there is text.
                // Multilinea wraps to the number of characters that fit in Ancho points, and
                // LimitarTamanoTexto cuts the text to Ancho characters. Every call in this class
                // passes false for both.
                if (((LimitarTamanoTexto) || (Multilinea)) && Texto != "")
                {  //Verifica si es que viene de la tablas delos pies de página, calcula la cantidad de char que alcanza la columna
                    if (Multilinea)
                    {
                        double dotsAncho;
                        dotsAncho = ObtenerAnchoenLetras(Ancho, fuente, _graph);
                        if (dotsAncho <= 0)
                        {
                            // An Ancho of 0 makes ObtenerAnchoenLetras return 0, so 50 characters
                            // per line is used instead.
                            dotsAncho = 50;
                        }
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(dotsAncho));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, Ancho);
                    }
                }

                // The label is kept only when the text is not empty; "ARRIBA" puts the label on
                // its own line above the text, and any other value joins them with a space. For
                // example, label "RFC:" with text "ABC" prints "RFC: ABC".
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        ImprimirEsto = Etiketa + "\n" + Texto;
                    }
                    else
                    {
                        ImprimirEsto = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    ImprimirEsto = Texto;
                }

                // The rectangle is sized to the measured text, so XTextFormatter has exactly the
                // room the string needs. A label placed above with "\n" is measured as one string.
                height = _graph.MeasureString(ImprimirEsto, fuente).Height;
                width = _graph.MeasureString(ImprimirEsto, fuente).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                elx = new XRect(x, y, width, height);

                _tf.DrawString(ImprimirEsto, fuente, XBrushes.Black, elx, XStringFormats.TopLeft);

            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n" + " Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }

        /// <summary>
        /// Counts how many '0' characters it takes to reach the given width in points, by adding
        /// one at a time and measuring. It returns the first length whose width is at least
        /// AnchoPuntos. For example, if each '0' measures 5 points and the width is 12, the lengths
        /// 1, 2 and 3 give 5, 10 and 15, so it returns 3. A width of zero or less returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string Columna = "";
            double Ancho = 0;
            while (AnchoPuntos > Ancho)
            {
                Columna = Columna + '0';
                Ancho = laGraph.MeasureString(Columna, TipoLetra).Width;

            }

            return Columna.Length;

        }

        //dibuja un cuadro desde una posicion inicial y definicion de ancho y alto
        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            // A thin 0.5-point black outline with no fill, so the text drawn inside stays visible.
            XPen pen = new XPen(XColors.Black, 0.5);

            _graph.DrawRectangle(pen, X, Y, Ancho, Alto);

        }

        /// <summary>
        /// Draws the bulk receipt on the single page: the heading from the first row of dtPagoCompra,
        /// one line for each payment of the bulk payment. The folio and the amount paid are taken only
        /// from the first row of dtPagoMasivo, because of the break.
        /// </summary>
        public void imprimirPagoMasivo(DataTable dtPagoMasivo, DataTable dtFactura)
        {
            try
            {
                ImprimirMarca();//aqui se imprime la marca de agua

                using (DataTableReader drReporte = new DataTableReader(dtPagoCompra))
                {
                    // If dtPagoCompra has no rows, nothing of the receipt is drawn beyond the
                    // watermark.
                    if (drReporte.Read())
                    {
                        ImprimirLogotipo(10, 10, 80);
                        imprimirTexto(100, 10, false, clsGlobales.Current.MiEmpresa, "", false, "", 0);
                        imprimirTexto(100, 20, false, clsGlobales.Current.MiContacto, "", false, "", 0, 8);
                        imprimirTexto(100, 30, false, clsGlobales.Current.MiRFC, "RFC:", false, "", 0, 8);

                        try
                        {
                            if (clsGlobales.Current.MiReferencia.Length > 50)
                            {
                                imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia.Substring(0, 50), "Regimen Fiscal", false, "", 0, 7);
                            }
                            else
                            {
                                imprimirTexto(100, 40, false, clsGlobales.Current.MiReferencia, "Regimen Fiscal", false, "", 0, 8);
                            }

                        }
                        catch
                        {
                            msgRespuesta = "Error de tamanio de referencia.";
                        }

                        if (drReporte["IDCOMPRA"].ToString() != "" && drReporte["IDCOMPRA"].ToString() != "0")
                        {
                            imprimirTexto(100, 80, false, drReporte["IDCOMPRA"].ToString(), "Id Compra:", false, "IZQ", 0, 7);
                        }

                        DibujarCuadro(375, 20, 200, 10);
                        try
                        {
                            // The foreach with break reads just the first row of dtPagoMasivo. If
                            // that table is empty, no bulk folio is printed.
                            foreach (DataRow row in dtPagoMasivo.Rows)
                            {
                                imprimirTexto(430, 20, false, string.Format("{0:000000}", Convert.ToDecimal(row["idPagoMasivo"])), "FOLIO MASIVO:", false, "IZQ", 0, 8);
                                break;
                            }
                        }


                        catch (Exception ex)
                        {
                            msgRespuesta = "Error al consultar id Pago masivo para impresión.\r\n" + ex.Message;
                            return;
                        }


                        DibujarCuadro(375, 30, 200, 10);
                        imprimirTexto(380, 30, false, drReporte["FECHA_DEP_CHEQ"].ToString(), "FECHA EXPEDICION:", false, "IZQ", 0, 7);

                        DibujarCuadro(5, 100, 570, 10);
                        imprimirTexto(10, 100, false, " ", "RECEPTOR:", false, "IZQ", 0, 7);
                        // Unlike the single receipt, the receiver here comes from the payment
                        // row's own columns (supplier id, name and RFC) and not from laCompra.
                        imprimirTexto(50, 100, false, drReporte["idProveedor"].ToString() + " - " + drReporte["NOMBRERECEPTOR"].ToString(), "", false, "IZQ", 0, 7);
                        imprimirTexto(400, 100, false, drReporte["RFCRECEPTOR"].ToString(), "RFC:", false, "IZQ", 0, 7);

                        DibujarCuadro(5, 110, 570, 10);
                        // The bulk receipt adds an ordering-account line at y = 110. It shows the
                        // last four characters of the source account, its bank and its RFC, and is
                        // printed only when ctaorigen is not empty.
                        imprimirTexto(10, 110, false, " ", "CUENTA ORDENANTE:", false, "IZQ", 0, 7);

                        if (drReporte["ctaorigen"].ToString() != "")
                        {
                            try
                            {
                                imprimirTexto(90, 110, false, drReporte["CTAORIGEN"].ToString().Substring(drReporte["ctaOrigen"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);

                            }
                            catch
                            {
                            }

                            imprimirTexto(200, 110, false, drReporte["BANCOORIGEN"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                            imprimirTexto(350, 110, false, drReporte["RFCEmisorCtaOrd"].ToString(), "RFC:", false, "IZQ", 0, 7);
                        }

                        DibujarCuadro(5, 120, 570, 10);
                        imprimirTexto(10, 120, false, " ", "CUENTA BENEFICIARIA:", false, "IZQ", 0, 7);
                        if (drReporte["NUM_CUENTA"].ToString() != "")
                        {
                            try
                            {
                                imprimirTexto(100, 120, false, drReporte["NUM_CUENTA"].ToString().Substring(drReporte["NUM_CUENTA"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);
                            }
                            catch
                            {
                                ;
                            }
                            imprimirTexto(200, 120, false, drReporte["BANCO"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                            imprimirTexto(350, 120, false, drReporte["RFCEmisorCtaBen"].ToString(), "RFC:", false, "IZQ", 0, 7);
                        }

                        DibujarCuadro(5, 130, 570, 10);
                        imprimirTexto(230, 130, false, " ", "COMPROBANTE(S) ORIGINAL(ES):", false, "IZQ", 0, 7);

                        DibujarCuadro(5, 140, 570, 10);
                        imprimirTexto(10, 140, false, " ", "SERIE", false, "IZQ", 0, 7);
                        imprimirTexto(35, 140, false, " ", "ID", false, "IZQ", 0, 7);
                        imprimirTexto(70, 140, false, " ", "FOLIO FISCAL", false, "IZQ", 0, 7);
                        imprimirTexto(225, 140, false, " ", "METODO PAGO", false, "IZQ", 0, 7);
                        imprimirTexto(300, 140, false, " ", "MONEDA", false, "IZQ", 0, 7);
                        imprimirTexto(340, 140, false, " ", "TC", false, "IZQ", 0, 7);
                        imprimirTexto(375, 140, false, " ", "PCLD", false, "IZQ", 0, 7);
                        imprimirTexto(400, 140, false, " ", "SALDO ANT.", false, "IZQ", 0, 7);
                        imprimirTexto(455, 140, false, " ", "CANTIDAD", false, "IZQ", 0, 7);
                        imprimirTexto(510, 140, false, " ", "SALDO INSOLUTO", false, "IZQ", 0, 7);
                        double vertical;

                        vertical = 150;
                        try
                        {
                            // The payment rows are queried again by idPagoMasivo = idDocumento.
                            // This gives the same set that init loaded into dtPagoCompra, which is
                            // passed in as dtFactura. A non-numeric idDocumento makes
                            // Convert.ToInt64 throw, and the catch below records the error and
                            // stops before the totals.
                            using (DataTableReader pm = new DataTableReader(clsConexion.GetData2("select * from PAGOS_COMPRAS where idPagoMasivo = " + Convert.ToInt64(idDocumento))))
                            {
                                // Each payment fills one line, 10 points below the one before;
                                // e.g. three payments go at 150, 160 and 170, and the totals boxes
                                // then start at 180. All of them are placed on the one page.
                                while (pm.Read())
                                {
                                    // The row of dtFactura that is this payment line is drawn on its line.
                                    foreach (DataRow row in dtFactura.Rows)
                                    {
                                        if (row["id"].ToString() != pm["id"].ToString()) continue;
                                        imprimirTexto(10, vertical, false, row["serie"].ToString() + " " + string.Format("{0:000000}", pm["idCompra"]), "", false, "IZQ", 0, 8);
                                        imprimirTexto(60, vertical, false, row["UUID"].ToString(), "", false, "IZQ", 0, 8);
                                        if (row["METODOPAGO"].ToString().Length > 15)
                                        {
                                            imprimirTexto(225, vertical, false, row["METODOPAGO"].ToString().Substring(0, 15), "", false, "IZQ", 0, 8);
                                        }
                                        else
                                        {
                                            imprimirTexto(225, vertical, false, row["METODOPAGO"].ToString(), "", false, "IZQ", 0, 8);
                                        }
                                        imprimirTexto(300, vertical, false, row["MONEDA"].ToString(), "", false, "IZQ", 0, 8);

                                        // As in the single receipt, the exchange rate is shown
                                        // only for a payment in a currency other than N_Moneda1.
                                        // Here it is formatted with fMoneda and not with the
                                        // currency mask.
                                        if (pm["moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                                        {
                                            imprimirTexto(340, vertical, false, clsUtilerias.fMoneda(Convert.ToDecimal(pm["tipoCambio"])), "", false, "IZQ", 0, 8);
                                        }
                                    }
                                    // Installment number and balances are printed for every
                                    // payment, even when no row of dtFactura matched it; in that
                                    // case only the left-hand columns stay empty.
                                    imprimirTexto(375, vertical, false, pm["NUMPARCIALIDAD"].ToString(), "", false, "IZQ", 0, 8);
                                    imprimirTexto(400, vertical, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", pm["SALDOANT"]), "", false, "IZQ", 0, 8);
                                    imprimirTexto(455, vertical, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", pm["cantidad"]), "", false, "IZQ", 0, 8);
                                    imprimirTexto(510, vertical, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", pm["NUEVOSALDO"]), "", false, "IZQ", 0, 8);
                                    vertical += 10;


                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            msgRespuesta = "Error al consultar cada pago de pago masivo para impresión.\r\n" + ex.Message;
                            return;
                        }


                        try
                        {
                            DibujarCuadro(5, vertical, 260, 16);
                            imprimirTexto(10, vertical, false, " ", "FORMA PAGO:", false, "IZQ", 0, 7);
                            // Payment type and currency come from the first row of dtPagoCompra,
                            // while the amount paid comes from the first row of dtPagoMasivo.
                            imprimirTexto(70, vertical, false, drReporte["tipo_pago"].ToString(), "", false, "IZQ", 0, 14);


                            foreach (DataRow row in dtPagoMasivo.Rows)
                            {
                                DibujarCuadro(265, vertical, 190, 16);
                                imprimirTexto(270, vertical, false, " ", "MONTO PAGADO:", false, "IZQ", 0, 7);
                                imprimirTexto(350, vertical, false, string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", row["total"]), "", false, "IZQ", 0, 14);
                                break;
                            }
                            DibujarCuadro(455, vertical, 120, 16);
                            imprimirTexto(460, vertical, false, " ", "MONEDA:", false, "IZQ", 0, 7);
                            imprimirTexto(500, vertical, false, drReporte["moneda"].ToString(), "", false, "IZQ", 0, 14);


                            vertical += 20;
                        }
                        catch
                        {
                            msgRespuesta = "No se pudo consultar el total de el pago masivo.";
                            return;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al consultar datos de Pago masivo para impresión.\r\n" + ex.Message;
            }



        }

        /// <summary>
        /// Builds the file name as "PAGO_" + series + the id padded to six digits, e.g. series "A"
        /// and id "7" give "PAGO_A000007.pdf". If the id is not an int, the name is left unchanged
        /// and an error message is set.
        /// </summary>
        private void NombrarPagoCompra()
        {
            try
            {
                nombreArchivoDocumento = "PAGO_" + serieDocumento + string.Format("{0:000000}", Convert.ToInt32(idDocumento)) + ".pdf";
            }
            catch
            {
                msgRespuesta = "Error al nombrar PAGOcompra.";
            }

        }

        /// <summary>
        /// Loads PAGOS_COMPRAS rows into dtPagoCompra, either by their own id or by the bulk
        /// payment id they belong to, and loads the purchase of the first row into laCompra. It
        /// returns true only when at least one row was found. A non-numeric id or an unknown kind
        /// returns false before any query runs, leaving dtPagoCompra as it was.
        /// </summary>
        private Boolean consultarPagoCompra(string Documento, string serie, string id)
        {
            long idNumerico;
            // The id is parsed to a long first, so only a number is placed into the SQL text.
            if (!long.TryParse(id, out idNumerico))
            {
                return false;
            }

            string elSql = "";
            if (Documento == "PAGOCOMPRA")
            {
                elSql = "select * from PAGOS_COMPRAS where id = " + idNumerico;

            }
            else if (Documento == "PAGOMASIVOCOMPRA")
            {
                elSql = "select * from PAGOS_COMPRAS where idPagoMasivo = " + idNumerico;
            }
            else
            {
                return false;
            }



            try
            {
                dtPagoCompra = clsConexion.GetData2(elSql);
                using (DataTableReader objDT = new DataTableReader(dtPagoCompra))
                {
                    if (objDT.HasRows)
                    {
                        while (objDT.Read())
                        {
                            string elError;
                            laCompra = new clsCompra().obtenerCompra(objDT["idCompra"].ToString(), out elError);
                            // Returning inside the loop means only the first row's purchase is
                            // loaded, even when a bulk payment brings several rows.
                            return true;
                        }
                    }

                }


            }
            catch
            {

            }

            return false;

        }


    }
}

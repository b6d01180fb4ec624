/*
 * Builds a stock-movement history report and saves it under the Reportes subfolder of the shared
 * path, as an Excel workbook or a PDF. Each input row carries an article code, concept, previous
 * and new stock, quantity, document id, purchase price, date and user. crearExcel writes one
 * ClosedXML worksheet and applies the configured quantity and currency masks to the numeric cells.
 * crearPDF draws each cell at fixed coordinates through Preparar_Impresion and ImprimirMonto,
 * which use the page graphics and formatter held in fields. When the running Y reaches 800,
 * validarNuevaPagina and crearNuevaPagina switch those fields to a new page with a repeated
 * header. Both return the saved path, or "" with a message in msgRespuesta.
 */
using System;
using System.Data;
using ClosedXML.Excel;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Same drawing model as the other report classes: the PDF helpers share the current page,
    /// graphics, formatter and font through instance fields.
    /// </summary>
    class clsRptHistorialExistencias
    {
        /// <summary>
        /// crearPDF replaces this document at the start of every call, so each export begins with
        /// no pages from a previous run.
        /// </summary>
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF = null;
        /// <summary>
        /// _graph and _tf are null until crearPDF adds the first page; Preparar_Impresion and
        /// ImprimirMonto draw through them and are only usable after that point.
        /// </summary>
        private XGraphics _graph = null;
        private XTextFormatter _tf = null;
        /// <summary>
        /// _Font is read by every drawing call and overwritten by crearPDF, so the last size
        /// assigned decides how the next text is drawn, including the page header.
        /// </summary>
        private XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

        /// <summary>
        /// aR is the next free row: title on row 1, Del/Al on row 2, then aR += 2 skips row 3, so
        /// the count is on row 4. Column titles are on row 5, spanning A to O, and data starts on
        /// row 6. Código, Id Docto and Usuario alta take one column each; every other field takes
        /// two merged columns with the value in the first.
        /// </summary>
        public string crearExcel(string fechaDe, string fechaA, DataTable dtResultados, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                using (var wb = new XLWorkbook())
                {
                    int aR = 1;
                    var hojaRepo = wb.Worksheets.Add("Historial de existencias");
                    
                    hojaRepo.Cell(aR, 1).Style.Font.FontSize = 21;
                    hojaRepo.Cell(aR, 1).Value = "Reporte de historial de existencias";
                    aR += 1;

                    hojaRepo.Range(aR, 2, aR, 3).Merge();
                    hojaRepo.Range(aR, 5, aR, 6).Merge();
                    hojaRepo.Cell(aR, 1).Value = "Del:";
                    hojaRepo.Cell(aR, 2).Value = fechaDe;
                    hojaRepo.Cell(aR, 4).Value = "Al:";
                    hojaRepo.Cell(aR, 5).Value = fechaA;
                    // Moves two rows down, leaving row 3 empty between the date range and the
                    // movement count.
                    aR += 2;

                    hojaRepo.Cell(aR, 1).Value = "Total movimientos " + dtResultados.Rows.Count.ToString();
                    aR += 1;
                    hojaRepo.Cell(aR, 1).Value = "Código:";
                    hojaRepo.Range(aR, 2, aR, 3).Merge();
                    hojaRepo.Cell(aR, 2).Value = "Concepto:";
                    hojaRepo.Range(aR, 4, aR, 5).Merge();
                    hojaRepo.Cell(aR, 4).Value = "Existencia anterior:";
                    hojaRepo.Range(aR, 6, aR, 7).Merge();
                    hojaRepo.Cell(aR, 6).Value = "Cantidad:";
                    hojaRepo.Range(aR, 8, aR, 9).Merge();
                    hojaRepo.Cell(aR, 8).Value = "Nueva existencia";
                    hojaRepo.Cell(aR, 10).Value = "Id Docto:";
                    hojaRepo.Range(aR, 11, aR, 12).Merge();
                    hojaRepo.Cell(aR, 11).Value = "Precio:";
                    hojaRepo.Range(aR, 13, aR, 14).Merge();
                    hojaRepo.Cell(aR, 13).Value = "Fecha alta:";
                    hojaRepo.Cell(aR, 15).Value = "Usuario alta";
                    // The gray fill covers all fifteen columns used by the header and by the data
                    // rows.
                    hojaRepo.Range(aR, 1, aR, 15).Style.Fill.BackgroundColor = XLColor.Gray;
                    aR += 1;

                    // Each DataTable row becomes one sheet row; with no rows, only the headers and
                    // "Total movimientos 0" are written.
                    foreach (DataRow dR in dtResultados.Rows)
                    {
                        // The code cell is marked as text before SetValue so that the article code
                        // is stored as text rather than as a number.
                        hojaRepo.Cell(aR, 1).DataType = XLDataType.Text;
                        hojaRepo.Cell(aR, 1).SetValue(dR["codigoArt"].ToString());
                        hojaRepo.Range(aR, 2, aR, 3).Merge();
                        hojaRepo.Cell(aR, 2).Value = dR["concepto"].ToString();
                        hojaRepo.Range(aR, 4, aR, 5).Merge();
                        // The previous stock, quantity and new stock cells take the
                        // s_MascaraCantidad format; the price cell below takes s_MascaraMoneda.
                        hojaRepo.Cell(aR, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraCantidad;
                        hojaRepo.Cell(aR, 4).Value = dR["oldExistencia"].ToString();
                        hojaRepo.Range(aR, 6, aR, 7).Merge();
                        hojaRepo.Cell(aR, 6).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraCantidad;
                        hojaRepo.Cell(aR, 6).Value = dR["cantidad"].ToString();
                        hojaRepo.Range(aR, 8, aR, 9).Merge();
                        hojaRepo.Cell(aR, 8).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraCantidad;
                        hojaRepo.Cell(aR, 8).Value = dR["newExistencia"].ToString();
                        hojaRepo.Cell(aR, 10).Value = dR["idDocto"].ToString();
                        hojaRepo.Range(aR, 11, aR, 12).Merge();
                        hojaRepo.Cell(aR, 11).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraMoneda;
                        hojaRepo.Cell(aR, 11).Value = dR["precioCompra"].ToString();
                        hojaRepo.Range(aR, 13, aR, 14).Merge();
                        hojaRepo.Cell(aR, 13).Value = dR["fechaA"].ToString();
                        hojaRepo.Cell(aR, 15).Value = dR["idEmpleadoA"].ToString();
                        aR += 1;
                    }
                    aR += 1;

                    // The current time is appended to the file name. Any exception from SaveAs
                    // goes to the catch, which returns "" with the message in msgRespuesta.
                    string rutaArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptHistorialExistencia" + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
                    wb.SaveAs(rutaArchivo);
                    return rutaArchivo;
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "No se pudo crear excel. " + ex.Message;
            }
            return "";
        }


        /// <summary>
        /// Draws one string at (X, Y), with an optional label and optional size limiting.
        /// Multilinea wraps the text to the number of characters that fit in ancho points, and
        /// LimitarTamanoTexto cuts it to ancho characters. The label goes above the text with
        /// "ARRIBA", or in front of it otherwise. This class always passes false for Multilinea,
        /// etiketa and LimitarTamanoTexto, so only the plain draw at the end runs. Any exception is
        /// logged with the text and label and then swallowed.
        /// </summary>
        void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double Alto = 0, Ancho = 0;
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            // Converts a width in points to a character count; a zero or negative
                            // width gives 0, which falls back to 50 characters.
                            double letrasPorCelda = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            if (letrasPorCelda <= 0)
                            {
                                letrasPorCelda = 50;
                            }
                            clsGlobalesApp.Bitacora("letras:" + letrasPorCelda.ToString());
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(letrasPorCelda));
                        }
                        else
                        {
                            // Substring throws when Texto is shorter than ancho; the catch logs
                            // it, and nothing is drawn for that call.
                            Texto = Texto.Substring(0, ancho);
                        }
                    }
                }

                if (etiketa)
                {
                    string TextoCompleto;
                    if (Texto != "")
                    {
                        // The label is drawn at Y, and the text then moves down by the label's
                        // measured height so the two do not overlap.
                        if (AlineacionEtiketa == "ARRIBA")
                        {
                            TextoCompleto = Texto;
                            Alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                            Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                            _tf.Alignment = XParagraphAlignment.Justify;
                            XRect a1 = new XRect(X, Y, Ancho, Alto);
                            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, a1, XStringFormats.TopLeft);

                            //ahora hay que subir el texto
                            Y += Alto;
                        }
                        else { TextoCompleto = Etiketa + " " + Texto; }
                    }
                    else { TextoCompleto = Texto; }

                    Alto = _graph.MeasureString(TextoCompleto, LaLetra).Height;
                    Ancho = _graph.MeasureString(TextoCompleto, LaLetra).Width;
                    _tf.Alignment = XParagraphAlignment.Justify;
                    XRect a2 = new XRect(X, Y, Ancho, Alto);
                    _tf.DrawString(TextoCompleto, LaLetra, XBrushes.Black, a2, XStringFormats.TopLeft);
                }
                else
                {
                    Alto = _graph.MeasureString(Texto, LaLetra).Height;
                    Ancho = _graph.MeasureString(Texto, LaLetra).Width;
                    _tf.Alignment = XParagraphAlignment.Justify;
                    XRect a3 = new XRect(X, Y, Ancho, Alto);
                    _tf.DrawString(Texto, LaLetra, XBrushes.Black, a3, XStringFormats.TopLeft);
                }
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        /// <summary>
        /// Appends "0" until the measured string is at least AnchoPuntos wide and returns the
        /// count. If a zero measures 4 points and AnchoPuntos is 10, the widths go 4, 8, 12, so it
        /// returns 3. A target of 0 or less returns 0 at once.
        /// </summary>
        int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string Letras = "";
            double Ancho = 0;

            while (AnchoPuntos > Ancho) //se repite hasta que esté llenada la dimensión necesaria
            {
                Letras = Letras + "0"; //vaya agregando un 0 hasta que "Letras" mida lo que me piden  
                Ancho = laGraph.MeasureString(Letras, TipoLetra).Width;
            }
            return Letras.Length;
        }

        /// <summary>
        /// Right-aligns Monto so that it ends at X; an amount 25 points wide with X = 230 starts at
        /// 205. The optional label is placed 140 points left of X. This method has no catch, so
        /// exceptions go to the caller.
        /// </summary>
        void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {

            double Alto = _graph.MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph.MeasureString(Monto, LaLetra).Width;
            double ejeX = X - Ancho;
            XRect a3 = new XRect(ejeX, Y, Ancho, Alto);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, a3, XStringFormats.TopLeft);

            if (etiketar)
            {
                //antes de salir, etiqueta el monto
                //hasta este momento, ya tengo los valores de Alto, ancho, etc.
                Alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                Ancho = _graph.MeasureString(Etiketa, LaLetra).Width; //Ancho es de esta etiketa
                X = X - 140;
                XRect a4 = new XRect(X, Y, Ancho, Alto);
                _tf.Alignment = XParagraphAlignment.Center;
                _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, a4, XStringFormats.TopLeft);
            }
        }
        /// <summary>
        /// Y_Actual is in points from the top: the header returns 40, the count line is at 60, the
        /// column titles at 70 and the first row at 80. Each row adds 10. After every row
        /// validarNuevaPagina starts a new page once Y reaches 800, so the first page carries 72
        /// rows and later pages carry 75 rows, from 50 to 790. A failure while drawing and a
        /// failure while saving give different messages.
        /// </summary>
        public string crearPDF(string fechaDe, string fechaA, DataTable dtResultados, out string msgRespuesta)
        {
            msgRespuesta = "";
            int impresos = 0;
            try
            {
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF); //preparar la pagina de trabajo
                _tf = new XTextFormatter(_graph); //preparar la herramienta para dar formato de texto
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular); //la letra del encabezado

                double Y_Actual = 10;
                //imprimir datos del encabezado del reporte
                Y_Actual = imprimirEncabezadoPDF(Y_Actual, fechaDe, fechaA);

                Y_Actual += 10;
                // Switches to 8 points for the body; the header on later pages also uses this
                // font, because imprimirEncabezadoPDF draws with whatever _Font holds.
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);

                Y_Actual += 10;
                Preparar_Impresion(20, Y_Actual, _Font, false, "Total movimientos " + dtResultados.Rows.Count.ToString(), false, "", false, "IZQ", 0);
                Y_Actual += 10;

                imprimirEncabezadoDetalle(Y_Actual);
                Y_Actual += 10;

                // Per row: the code is cut to 12 characters at x = 10 and the concept to 20
                // characters at x = 70. Previous stock, quantity and new stock are right-aligned
                // to end at 230, 290 and 350. The document id starts at 370, the price ends at 470
                // and the date starts at 480. Only the quantity and the price are wrapped in their
                // own try, so a failure there blanks just that cell. A failure in any other cell
                // reaches the outer catch and ends the whole PDF with "".
                foreach (DataRow dR in dtResultados.Rows)
                {
                    //imprimo los detalles

                    //Código
                    if (dR["codigoArt"].ToString().Length > 12)
                    { Preparar_Impresion(10, Y_Actual, _Font, false, dR["codigoArt"].ToString().Substring(0, 12), false, "", false, "IZQ", 0); }
                    else
                    { Preparar_Impresion(10, Y_Actual, _Font, false, dR["codigoArt"].ToString(), false, "", false, "IZQ", 0); }

                    //Concepto
                    if (dR["concepto"].ToString().Length > 20)
                    { Preparar_Impresion(70, Y_Actual, _Font, false, dR["concepto"].ToString().Substring(0, 20), false, "", false, "IZQ", 0); }
                    else
                    { Preparar_Impresion(70, Y_Actual, _Font, false, dR["concepto"].ToString(), false, "", false, "IZQ", 0); }

                    //Existencia anterior
                    ImprimirMonto(230, Y_Actual, clsUtilerias.fCantidad(dR["oldExistencia"]), false, "", _Font);

                    //Cantidad
                    try
                    { ImprimirMonto(290, Y_Actual, clsUtilerias.fCantidad(dR["cantidad"]), false, "", _Font); }
                    catch { }


                    //Nueva existencia
                    ImprimirMonto(350, Y_Actual, clsUtilerias.fCantidad(dR["newExistencia"]), false, "", _Font);

                    //Id Docto
                    Preparar_Impresion(370, Y_Actual, _Font, false, dR["idDocto"].ToString(), false, "", false, "IZQ", 0);

                    //Precio
                    try
                    { ImprimirMonto(470, Y_Actual, clsUtilerias.fMoneda(dR["precioCompra"]), false, "", _Font); }
                    catch { }

                    //Fecha alta
                    Preparar_Impresion(480, Y_Actual, _Font, false, dR["fechaA"].ToString(), false, "", false, "IZQ", 0);
                    
                    Y_Actual += 10;
                    // Y is advanced before the check, so the row drawn at 790 pushes Y to 800 and
                    // the next row goes to 50 on a new page.
                    Y_Actual = validarNuevaPagina(impresos, Y_Actual, 800, fechaDe, fechaA, dtResultados);
                    impresos += 1;
                }
                // The closing marker is drawn at the current Y, which after a page break is the
                // first free line of the new page.
                Preparar_Impresion(120, Y_Actual, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }

            try
            {
                // Reached only when every row was drawn without an exception escaping; the title
                // set here goes into the PDF document information.
                string rutaArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptHistorialExistencias" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de historial de existencias";
                _documentoPDF.Save(rutaArchivo);
                return rutaArchivo;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\NombreVenta" + "\r\n" + ex.Message;
                return "";
            }
        }

        /// <summary>
        /// Prints the page number, taken from PageCount after the page was added, and the time at Y
        /// = 10 whatever YActual is. It then prints the title and the two dates, each 10 points
        /// lower. Called with 10, it returns 40. It draws with the current _Font and does not
        /// change it: 9 points on the first page, 8 on later ones.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual, string fechaDe, string fechaA)
        {
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de historial de existencias", false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Del: " + fechaDe, false, "", false, "IZQ", 0);
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + fechaA, false, "", false, "IZQ", 0);
            YActual += 10;
            return YActual;
        }


        /// <summary>
        /// Column titles start at x = 10, 70, 190, 250, 310, 370, 430 and 490. The amounts in each
        /// row end at 230, 290, 350 and 470, so each amount falls under its title. Y is not
        /// advanced here; the caller adds 10.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            Preparar_Impresion(10, YActual, _Font, false, "Código", false, "", false, "IZQ", 0);
            Preparar_Impresion(70, YActual, _Font, false, "Concepto", false, "", false, "IZQ", 0);
            Preparar_Impresion(190, YActual, _Font, false, "Exist. ant.", false, "", false, "IZQ", 0);
            Preparar_Impresion(250, YActual, _Font, false, "Cantidad", false, "", false, "IZQ", 0);
            Preparar_Impresion(310, YActual, _Font, false, "Nueva exist.", false, "", false, "IZQ", 0);
            Preparar_Impresion(370, YActual, _Font, false, "Id docto", false, "", false, "IZQ", 0);
            Preparar_Impresion(430, YActual, _Font, false, "Precio", false, "", false, "IZQ", 0);
            Preparar_Impresion(490, YActual, _Font, false, "Fecha alta", false, "", false, "IZQ", 0);
        }

        /// <summary>
        /// Only when YActual has reached limiteCrecimiento does it open a page, whose header ends
        /// at 40, and draw the column titles; it then returns 50. Otherwise YActual comes back
        /// unchanged.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento, string fechaDe, string fechaA, DataTable dtResultados)
        {
            if (impresos < dtResultados.Rows.Count)
            {
                if (YActual >= limiteCrecimiento)
                {
                    YActual = this.crearNuevaPagina(YActual, fechaDe, fechaA);
                    imprimirEncabezadoDetalle(YActual);
                    YActual += 10;
                }
            }
            return YActual;
        }

        /// <summary>
        /// Adds a page and moves _paginaPDF, _graph and _tf to it, so every later draw lands there.
        /// The header always restarts from Y = 10, whatever YActual was passed.
        /// </summary>
        private double crearNuevaPagina(double YActual, string fechaDe, string fechaA)
        {
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF); //preparar la pagina de trabajo
            _tf = new XTextFormatter(_graph); //preparar la herramienta para dar formato de texto

            //devolver la coordenada Y, para que continue la impresion
            YActual = imprimirEncabezadoPDF(10, fechaDe, fechaA);
            return YActual;
        }      
    }
}

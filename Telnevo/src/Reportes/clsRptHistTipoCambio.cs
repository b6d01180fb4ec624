/*
 * Builds an exchange-rate history report and saves it under the Reportes subfolder of the shared
 * path, either as an Excel workbook or as a PDF. The input is a DataTable whose rows carry tc,
 * fechaa and idEmpleadoA. crearExcel fills one worksheet row by row with ClosedXML. crearPDF draws
 * every value at fixed point coordinates through Preparar_Impresion and ImprimirMonto, which draw
 * with the page graphics and text formatter kept in fields. When the running Y reaches 800,
 * validarNuevaPagina moves those fields to a new page and redraws the header and column titles.
 * Both methods return the saved path, or "" with the reason in msgRespuesta.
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
    /// Exports to Excel or PDF; the PDF path keeps its drawing state in instance fields instead of
    /// passing it between helpers.
    /// </summary>
    class clsRptHistTipoCambio
    {
        /// <summary>
        /// crearPDF replaces this with a fresh document on each call, so pages from an earlier
        /// report are not carried into the next one.
        /// </summary>
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF = null;
        /// <summary>
        /// _graph and _tf stay null until crearPDF adds the first page, and crearNuevaPagina points
        /// both at each new page, so every drawing helper writes to the page being filled.
        /// </summary>
        private XGraphics _graph = null;
        private XTextFormatter _tf = null;
        /// <summary>
        /// Shared current font: header and body code overwrite it as they go, so the size set last
        /// is the one the next drawn text uses.
        /// </summary>
        private XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

        /// <summary>
        /// aR is the next free row: title on row 1, Del/Al on row 2, the movement count on row 3,
        /// one blank row, column titles on row 5 and data from row 6. On any exception the message
        /// goes to msgRespuesta and "" is returned instead of a path.
        /// </summary>
        public string crearExcel(string fechaDe, string fechaA, DataTable dtResultados, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                using (var wb = new XLWorkbook())
                {
                    int aR = 1;
                    var hojaRepo = wb.Worksheets.Add("Historial de Tipo de cambio");
                    
                    hojaRepo.Cell(aR, 1).Style.Font.FontSize = 21;
                    hojaRepo.Cell(aR, 1).Value = "Reporte de historial de tipo de cambio";
                    aR += 1;

                    // Merging B:C and E:F gives each date two columns of width; each value is
                    // written to the first cell of its merged range.
                    hojaRepo.Range(aR, 2, aR, 3).Merge();
                    hojaRepo.Range(aR, 5, aR, 6).Merge();
                    hojaRepo.Cell(aR, 1).Value = "Del:";
                    hojaRepo.Cell(aR, 2).Value = fechaDe;
                    hojaRepo.Cell(aR, 4).Value = "Al:";
                    hojaRepo.Cell(aR, 5).Value = fechaA;
                    aR += 1;

                    hojaRepo.Cell(aR, 1).Value = "Total movimientos " + dtResultados.Rows.Count.ToString();
                    aR += 2;
                    hojaRepo.Cell(aR, 1).Value = "Tipo cambio:";
                    hojaRepo.Range(aR, 2, aR, 3).Merge();
                    hojaRepo.Cell(aR, 2).Value = "Fecha alta:";
                    hojaRepo.Cell(aR, 4).Value = "Usuario alta";
                    hojaRepo.Range(aR, 1, aR, 5).Style.Fill.BackgroundColor = XLColor.Gray;
                    aR += 1;

                    // One sheet row per DataTable row; an empty table leaves only the headers and
                    // a count of 0.
                    foreach (DataRow dR in dtResultados.Rows)
                    {
                        hojaRepo.Cell(aR, 1).DataType = XLDataType.Number;
                        hojaRepo.Cell(aR, 1).Value = dR["tc"].ToString();
                        hojaRepo.Range(aR, 2, aR, 3).Merge();
                        hojaRepo.Cell(aR, 2).Value = dR["fechaa"].ToString();
                        hojaRepo.Cell(aR, 4).Value = dR["idEmpleadoA"].ToString();
                        aR += 1;
                    }
                    aR += 1;

                    // The current time is appended to the file name. Any failure in SaveAs ends in
                    // the catch below, which returns "".
                    string rutaArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptHistorialTipoCambio" + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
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
        /// Draws one string with its top-left corner at (X, Y) in points. LimitarTamanoTexto cuts
        /// Texto to ancho characters, and Multilinea wraps it to the number of characters that fit
        /// in ancho points. etiketa adds Etiketa either on its own line above the text ("ARRIBA")
        /// or in front of it, joined by a space. Every call in this class passes false for all
        /// three, so only the last branch runs. Exceptions are logged through Bitacora and
        /// swallowed, so one failed cell does not stop the report.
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
                            // Here ancho is a width in points, while the cut-off branch treats it
                            // as a character count. A width of 0 or less yields 0 letters, hence
                            // the fallback to 50.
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
                            // If Texto is shorter than ancho, Substring throws, and the catch logs
                            // it, so nothing is drawn.
                            Texto = Texto.Substring(0, ancho);
                        }
                    }
                }

                if (etiketa)
                {
                    string TextoCompleto;
                    if (Texto != "")
                    {
                        // With "ARRIBA" the label is drawn first and Y moves down by its height,
                        // so the text sits directly under it.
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
        /// Counts how many "0" characters fit in AnchoPuntos by appending zeros until the measured
        /// width reaches or passes the target. For example, if one zero measures 5 points and
        /// AnchoPuntos is 12, the widths go 5, 10, 15 and the result is 3. A target of 0 or less
        /// returns 0 without measuring anything.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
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
        /// Right-aligns Monto so that its right edge ends at X: a 30-point-wide amount with X = 60
        /// starts at 30. When etiketar is set, Etiketa is drawn 140 points left of X on the same
        /// line. There is no catch here, so exceptions reach the caller.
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
        /// Y_Actual runs top-down in points: the header returns 40, the count line sits at 60, the
        /// column titles at 70 and the first row at 80, with 10 points per row. The first page
        /// therefore holds rows from 80 through 790, 72 rows. Drawing and saving are in separate
        /// try blocks so that msgRespuesta tells a layout failure apart from a save failure.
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
                // Body text is 8 points; this replaces the 9-point font that the header left in
                // _Font.
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);

                Y_Actual += 10;
                Preparar_Impresion(20, Y_Actual, _Font, false, "Total movimientos " + dtResultados.Rows.Count.ToString(), false, "", false, "IZQ", 0);
                Y_Actual += 10;

                imprimirEncabezadoDetalle(Y_Actual);
                Y_Actual += 10;

                foreach (DataRow dR in dtResultados.Rows)
                {
                    //imprimo los detalles

                    //Tipo de cambio
                    ImprimirMonto(60, Y_Actual, clsUtilerias.fMoneda(dR["tc"].ToString()), false, "", _Font);

                    //Fecha alta
                    Preparar_Impresion(110, Y_Actual, _Font, false, dR["fechaa"].ToString(), false, "", false, "IZQ", 0);

                    

                    //Usuario alta
                    Preparar_Impresion(210, Y_Actual, _Font, false, dR["idempleadoa"].ToString(), false, "", false, "IZQ", 0);
                    
                    Y_Actual += 10;
                    // Y is advanced before the check, so the row drawn at 790 brings Y to 800 and
                    // triggers the break; the next row then starts at 50 on the new page.
                    Y_Actual = validarNuevaPagina(impresos, Y_Actual, 800, fechaDe, fechaA, dtResultados);
                    impresos += 1;
                }
                // The end marker goes at the current Y, which after a page break is the first free
                // line of the new page.
                Preparar_Impresion(120, Y_Actual, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }

            try
            {
                string rutaArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptHistorialTipoCambio" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de historial de tipo de cambio";
                _documentoPDF.Save(rutaArchivo);
                return rutaArchivo;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\" + "\r\n" + ex.Message;
                return "";
            }
        }

        /// <summary>
        /// Always prints the page number and the time at Y = 10, whatever YActual is. The page
        /// number comes from PageCount, which already includes the page just added. Then it prints
        /// the company name and the title line with both dates, each 10 points lower. Starting from
        /// 10, it returns 40. It leaves _Font at 9 points, and that size carries over to whatever
        /// is drawn next.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual, string fechaDe, string fechaA)
        {
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 7, XFontStyleEx.Regular); //la letra del encabezado
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular); //la letra del encabezado
            Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de historial de tipo de cambio", false, "", false, "IZQ", 0);
            Preparar_Impresion(300, YActual, _Font, false, "Del: " + fechaDe, false, "", false, "IZQ", 0);
            Preparar_Impresion(400, YActual, _Font, false, "Al: " + fechaA, false, "", false, "IZQ", 0);
            YActual += 10;
            return YActual;
        }

        /// <summary>
        /// Titles start at x = 10, 110 and 210. In each row the date and the user start at 110 and
        /// 210, while the rate is right-aligned to end at 60. Y is not advanced here; callers add
        /// 10 afterwards.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            Preparar_Impresion(10, YActual, _Font, false, "Tipo cambio", false, "", false, "IZQ", 0);
            Preparar_Impresion(110, YActual, _Font, false, "Fecha alta", false, "", false, "IZQ", 0);
            Preparar_Impresion(210, YActual, _Font, false, "Usuario alta", false, "", false, "IZQ", 0);
        }

        /// <summary>
        /// Returns YActual unchanged unless it has reached limiteCrecimiento. In that case it opens
        /// a page whose header ends at 40, draws the column titles there and returns 50 for the
        /// next row.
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
        /// Moves _paginaPDF, _graph and _tf to a newly added page so that all later drawing lands
        /// there. The YActual argument is not used: the header always restarts from 10.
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

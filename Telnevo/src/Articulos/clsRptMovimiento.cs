/*
 * Builds a report for one merchandise movement, either as a PDF or as an Excel workbook, saves it
 * under the shared files folder and returns the saved path. For a PDF, crearPDF creates the
 * document and its first page, then prints in order: the page header, a barcode of the movement
 * id, the movement fields, the detail header and one block per detail row. All of these steps
 * advance the shared vertical cursor YActual. After each detail row, validarNuevaPagina compares
 * the cursor with a limit and may call crearNuevaPagina, which starts a new page and reprints the
 * header. Every drawing helper writes through the _graph and _tf fields, so these must already be
 * bound to the current page. The Excel path fills fixed ClosedXML cells. Both paths report failure
 * by returning an empty string and setting msgRespuesta.
 */
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Drawing;

namespace Telnevo.Articulos
{
    class clsRptMovimiento
    {

        /// <summary>
        /// Holds the PDF being built; crearPDF replaces it on every call, and crearNuevaPagina adds
        /// its pages to it.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        /// <summary>
        /// The page currently being drawn on; crearNuevaPagina replaces it.
        /// </summary>
        PdfPage _paginaPDF;

        /// <summary>
        /// Current font; the header and detail methods reassign it, so after any call it holds
        /// whatever font the last print step set.
        /// </summary>
        XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
        /// <summary>
        /// Graphics context for the current page; every measure and draw call goes through it, so
        /// it is rebound together with _tf whenever a page is added.
        /// </summary>
        XGraphics _graph;
        /// <summary>
        /// Text formatter built on _graph; it must be recreated with each new _graph, or text would
        /// keep landing on the previous page.
        /// </summary>
        XTextFormatter _tf;


        /// <summary>
        /// Right end x, in points, of the separator rule drawn under each detail row.
        /// </summary>
        double anchoRecibo = 180;

        //---------------Imprimir-----------------=
        void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            // Preparar_Impresion draws one piece of text with its top-left corner at X,Y,
            // optionally with a label, sizing the rectangle to the measured text.
            double altoLetra = 0;
            double anchoLetra = 0;


            try
            {
                // Text is only reshaped when truncation or wrapping is requested; every call in
                // this file passes false for both, so the text is drawn as given.
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            // Turns the width in points into a count of characters, measured with
                            // '0', that fit on a line; a non-positive count falls back to 50.
                            double numLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);//ancho del renglon en numero de letras
                            if (numLetras <= 0)
                                numLetras = 50;
                            Globales.clsGlobalesApp.Bitacora("letras:" + numLetras.ToString());
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(numLetras));
                        }
                        else
                            Texto = Texto.Substring(0, ancho);
                    }
                }

                string sTxtImprimir;
                // A label is used only when the text is not empty. With "ARRIBA" the label is
                // drawn on its own line and Y moves down by its measured height; with any other
                // value the label is prefixed to the text with a space.
                if (etiketa && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        sTxtImprimir = Texto;
                        altoLetra = _graph.MeasureString(Etiketa, LaLetra).Height;
                        anchoLetra = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect rectangulo2 = new XRect(X, Y, anchoLetra, altoLetra); //X para caracter
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rectangulo2, XStringFormats.TopLeft);
                        Y += altoLetra;
                    }
                    else
                        sTxtImprimir = Etiketa + " " + Texto;
                }
                else
                    sTxtImprimir = Texto;


                // The rectangle is exactly the measured size of the string, so the formatter lays
                // it out as one block starting at X,Y.
                altoLetra = _graph.MeasureString(sTxtImprimir, LaLetra).Height;
                anchoLetra = _graph.MeasureString(sTxtImprimir, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rectangulo = new XRect(X, Y, anchoLetra, altoLetra); //X para caracter
                _tf.DrawString(sTxtImprimir, LaLetra, XBrushes.Black, rectangulo, XStringFormats.TopLeft);
            }
            catch (System.Exception ex)
            {
                // Errors are logged together with the text and label and are not rethrown, so a
                // field that fails to draw is left blank and the report continues.
                Globales.clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        /// <summary>
        /// Draws a 0.5 point black line; callers pass the same Y for both ends to get a horizontal
        /// rule.
        /// </summary>
        void dibujarLinea(double X1, double Y1, double X2, double Y2)
        {
            XPen lapiz = new XPen(XColors.Black, 0.5);
            _graph.DrawLine(lapiz, X1, Y1, X2, Y2);
        }

        /// <summary>
        /// Appends '0' characters one at a time until the measured width reaches AnchoPuntos, then
        /// returns that count. For example, if each '0' measured 5 points and AnchoPuntos were 12,
        /// the widths would be 5, 10 and then 15, so the method returns 3. A width of zero or less
        /// skips the loop and returns 0.
        /// </summary>
        int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string letras = "";

            double anchoX = 0;
            while (AnchoPuntos > anchoX)
            {
                letras += "0";
                anchoX = laGraph.MeasureString(letras, TipoLetra).Width;
            }
            return letras.Length;

        }

        /// <summary>
        /// Right-aligns Monto so that it ends at X: the rectangle starts at X minus the measured
        /// width. For example, X=70 and a width of 22 start the text at 48. An optional label is
        /// drawn left-aligned at a fixed offset.
        /// </summary>
        void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double elalto = _graph.MeasureString(Monto, LaLetra).Height;
            double elancho = _graph.MeasureString(Monto, LaLetra).Width;
            double annchooo = X - elancho;
            XRect rectangulo = new XRect(annchooo, Y, elancho, elalto); //X para caracter
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rectangulo, XStringFormats.TopLeft);

            if (!etiketar)
                return;

            elalto = _graph.MeasureString(Etiketa, LaLetra).Height;
            elancho = _graph.MeasureString(Etiketa, LaLetra).Width;
            // The label starts 140 points to the left of the amount's right edge.
            X = X - 140;
            rectangulo = new XRect(X, Y, elancho, elalto); //X para caracter
            
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rectangulo, XStringFormats.TopLeft);
        }
        /// <summary>
        /// Vertical cursor in points shared by every PDF step; each print step adds its line height
        /// to it, and only crearPDF and crearNuevaPagina set it back to 0.
        /// </summary>
        double YActual = 0;
        /// <summary>
        /// Starts a new page only when impresos is below cantRegistros and the cursor has reached
        /// limiteCrecimiento. After a new page, the returned cursor is the header's end plus 10.
        /// Otherwise the cursor is returned unchanged, so callers can always assign the result.
        /// </summary>
        double validarNuevaPagina(int impresos, double limiteCrecimiento, int cantRegistros)
        {
            if ((impresos < cantRegistros) && (YActual >= limiteCrecimiento))
            {
                YActual = crearNuevaPagina();
                YActual+=10;
            }           
            return YActual;
        }

        /// <summary>
        /// Adds a page, rebinds the graphics and formatter to it, resets the cursor to 0 and
        /// reprints the header. The returned value is where the header ended, which is 42 as traced
        /// in imprimirEncabezadoPDF.
        /// </summary>
        double crearNuevaPagina()
        {
            Globales.clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = 0;
            imprimirEncabezadoPDF();
            return YActual;
        }

        /// <summary>
        /// Crea un comprobante en formato PDF y lo cuarda en el archivo compartido.
        /// </summary>
        /// <param name="idMovimeinto">El id del movimiento que se desea imprimir.</param>
        /// <param name="msgRespuesta"></param>
        /// <returns>La ruta del archivo generado.</returns>
        public string crearPDF(string idMovimeinto, out string msgRespuesta)
        {
            // Rejects ids that esNumerico does not accept before any lookup, returning an empty
            // path with a message.
            if (!Utilerias.clsUtilerias.esNumerico(idMovimeinto))
            {
                msgRespuesta = "Id movimiento inválido.";
                return "";
            }
            // Loads the movement and hands it to the overload that does the drawing and saving.
            Articulos.clsMovimientoMercancia ACInventarioMerc = new clsMovimientoMercancia();
            mdlMovimientoMercancia mov = ACInventarioMerc.obtenerMovimiento(idMovimeinto);
            return crearPDF(mov, out msgRespuesta);
        }

        /// <summary>
        /// Crea un comprobante en formato PDF y lo cuarda en el archivo compartido
        /// </summary>
        /// <param name="mov">Objeto de movimiento que se desea imprimir.</param>
        /// <param name="msgRespuesta"></param>
        /// <returns>La ruta del archivo generado</returns>
        public string crearPDF(mdlMovimientoMercancia mov, out string msgRespuesta)
        {
            // An empty message with a non-empty path means success; both failure paths below set a
            // message and return "".
            msgRespuesta = "";

            try
            {
                // YActual is reset here, so the header starts at the top of the first page.
                YActual = 0;
                // A fresh document on each call, so reusing this instance does not add pages to a
                // previous report.
                _documentoPDF = new PdfSharp.Pdf.PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new PdfSharp.Drawing.XFont("Arial", 9, XFontStyleEx.Regular);
                // Number of detail rows handled so far; it is passed to validarNuevaPagina before
                // being incremented.
                int cuenta = 0;

                imprimirEncabezadoPDF();
                //codigo de barra
                YActual += 5;
                // The barcode is drawn at the cursor as a 90 by 20 image; the cursor then moves 20
                // to clear it. After the header this puts the barcode at 47 and the first field at
                // 67.
                ImprimirCodigoBarras(mov.idMovimiento.ToString(), Convert.ToInt32(YActual));

                YActual += 20;

                // Movement fields in 7 point type, 10 points apart. Optional lines (provider when
                // idProv is not 0, invoice, destination company and notes when they are not empty)
                // move the cursor only when printed.
                _Font = new PdfSharp.Drawing.XFont("Arial", 7, XFontStyleEx.Regular);
                Preparar_Impresion(10, YActual, _Font, false, "Referencia: " + mov.referencia, false, "", false, "IZQ", 0);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "Tipo Mov: " + mov.tipoMovimiento, false, "", false, "IZQ", 0);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "F. Alta: " + mov.fAlta, false, "", false, "IZQ", 0);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "U. Alta: " + mov.uAlta.ToString("000"), false, "", false, "IZQ", 0);
                YActual += 10;
                if (mov.idProv != 0)
                {
                    Preparar_Impresion(10, YActual, _Font, false, Globales.clsGlobales.Current.n_Proveedor + ": " + mov.idProv.ToString() + " " + mov.nombreProv, false, "", false, "IZQ", 0);
                    YActual += 10;
                }
                Preparar_Impresion(10, YActual, _Font, false, "Tipo Docto: " + mov.tipoDocto, false, "", false, "IZQ", 0);
                YActual += 10;
                if (mov.idFactura != "")
                {
                    Preparar_Impresion(10, YActual, _Font, false, "Id Factura: " + mov.idFactura, false, "", false, "IZQ", 0);
                    YActual += 10;
                }
                Preparar_Impresion(10, YActual, _Font, false, "Total: " + mov.total.ToString() + " " + mov.moneda, false, "", false, "IZQ", 0);
                YActual += 10;
                string lblPagado = "No";
                if (mov.esPagado)
                    lblPagado = "Si";
                Preparar_Impresion(10, YActual, _Font, false, "Pagado: " + lblPagado, false, "", false, "IZQ", 0);
                YActual += 10;
                if (mov.empresaDestino != "")
                {
                    Preparar_Impresion(10, YActual, _Font, false, "Empresa destino: " + mov.empresaDestino, false, "", false, "IZQ", 0);
                    YActual += 10;
                }
                if (mov.notas != "")
                {
                    Preparar_Impresion(10, YActual, _Font, false, "Notas generales: ", false, "", false, "IZQ", 0);
                    YActual += 10;
                    Preparar_Impresion(10, YActual, _Font, false, mov.notas, false, "", false, "IZQ", 0);
                    YActual += 10;
                }

                // Ends with the cursor on the closing rule of the detail header; the extra 15
                // leaves space before the first row.
                imprimirEncabezadoDetalle();
                YActual += 15;
                // Any exception inside the detail loop is caught here without a message, so the
                // rows printed so far stay, "--fin--" is still printed and the file is still
                // saved.
                try
                {

                    int cantidaRegistros = mov.detalle.Count;
                    foreach (mdlDetalleMovimientoMercancia ri in mov.detalle)
                    {
                        // The font is rebuilt for every row because the notes line leaves it
                        // italic for the next row.
                        _Font = new PdfSharp.Drawing.XFont("Arial", 6, XFontStyleEx.Regular);
                        Preparar_Impresion(10, YActual, _Font, false, ri.codigoArt, false, "", false, "IZQ", 0);
                        YActual += 10;

                        _Font = new PdfSharp.Drawing.XFont("Arial", 8, XFontStyleEx.Regular);
                        Preparar_Impresion(10, YActual, _Font, false, ri.descripcion, false, "", false, "IZQ", 0);
                        YActual += 10;

                        // The quantity is right-aligned to end at x=70, with the unit starting at
                        // x=80 on the same line.
                        ImprimirMonto(70, YActual, Utilerias.clsUtilerias.fCantidad(ri.cantidad), false, "", _Font);
                        Preparar_Impresion(80, YActual, _Font, false, ri.unidad, false, "", false, "IZQ", 0);
                        YActual += 12;

                        if (ri.serie != "")
                        {
                            Preparar_Impresion(10, YActual, _Font, false, ri.serie, false, "", false, "IZQ", 0);
                            YActual += 10;
                        }

                        if (ri.notas != "")
                        {
                            _Font = new PdfSharp.Drawing.XFont("Arial", 8, XFontStyleEx.Italic);
                            Preparar_Impresion(10, YActual, _Font, false, ri.notas, false, "", false, "IZQ", 0);
                            YActual += 12;
                        }
                        // Each row uses at least 34 points (10+10+12+2), plus 10 with a serial
                        // number and 12 with notes.
                        dibujarLinea(10, YActual, anchoRecibo, YActual);
                        YActual += 2;

                        // The page limit is 800 points; the header is reprinted on the new page
                        // before the next row.
                        YActual = validarNuevaPagina(cuenta, 800, cantidaRegistros);

                        cuenta++;
                    }
                }
                catch
                {

                }
                // End marker at x=50, at the current cursor, in whatever font the last row left
                // set.
                Preparar_Impresion(50, YActual, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }
            catch (Exception ex)
            {
                // Any failure while building stops the report before the save step.
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }

            //guardando los archivos
            string nombreArchivo = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\reportes" + "\\" + "Reporte de movimiento" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
            // The file name joins the shared folder, a "reportes" subfolder, a fixed prefix and
            // the current time formatted to the second.
            try
            {
                _documentoPDF.Info.Title = "Reporte de existencias por dia";
                _documentoPDF.Save(nombreArchivo);
                return nombreArchivo;
            }
            catch (Exception ex)
            {
                // Save failures, such as the file being open elsewhere, return "" with the path in
                // the message.
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + nombreArchivo + "\r\n" + ex.Message;
                return "";
            }
        }

        /// <summary>
        /// The print timestamp is always drawn at Y=10, but the cursor is advanced from its own
        /// value. Starting from 0, as both crearPDF and crearNuevaPagina do, the header ends at 42
        /// (0+20+10+12).
        /// </summary>
        void imprimirEncabezadoPDF()
        {
            _Font = new PdfSharp.Drawing.XFont("Arial", 7, XFontStyleEx.Regular);
            Preparar_Impresion(10, 10, _Font, false, "F. impresión " + DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 20;
            _Font = new PdfSharp.Drawing.XFont("Arial", 9, XFontStyleEx.Italic);
            Preparar_Impresion(10, YActual, _Font, false, Globales.clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new PdfSharp.Drawing.XFont("Arial", 12, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, "Movimiento de " + Globales.clsGlobales.Current.N_Articulos, false, "", false, "IZQ", 0);
            YActual += 12;


        }

        /// <summary>
        /// The caption lines follow the order in which each detail row prints its fields. This
        /// advances the cursor by 54 (10+2+10+10+10+12) and restores the 9 point regular font.
        /// </summary>
        void imprimirEncabezadoDetalle()
        {
            YActual += 10;
            dibujarLinea(10, YActual, 180, YActual);
            YActual += 2;
            _Font = new PdfSharp.Drawing.XFont("Arial", 7, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, "Código: Descripción:", false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Cantidad: Unidad:", false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Serie:", false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new PdfSharp.Drawing.XFont("Arial", 7, XFontStyleEx.BoldItalic);
            Preparar_Impresion(10, YActual, _Font, false, "Notas:", false, "", false, "IZQ", 0);
            YActual += 12;
            dibujarLinea(10, YActual, 180, YActual);
            _Font = new PdfSharp.Drawing.XFont("Arial", 9, XFontStyleEx.Regular);
        }

        /// <summary>
        /// The id is padded to at least six digits, for example 42 becomes "000042". The conversion
        /// and barcode creation run outside the try, so their errors reach crearPDF's catch, while
        /// a failed image conversion returns false. crearPDF does not check the result.
        /// </summary>
        bool ImprimirCodigoBarras(string elID, int currentY)
        {

            Telnevo.Reportes.clsCodigoBarras clsCoBarras = new Reportes.clsCodigoBarras();
            System.Drawing.Image img = clsCoBarras.crearIDBarras(string.Format("{0:000000}", Convert.ToInt32(elID)));

            try
            {
                XImage image = XImage.FromGdiPlusImage(img);
                _graph.DrawImage(image, 10, currentY, 90, 20);
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Crea un reporte del movimiento en formato Excel y lo guarda en el archivo compartido
        /// </summary>
        /// <param name="idMovimiento">El id del movimiento que se desea exportar.</param>
        /// <returns>La ruta del archivo generado</returns>
        public string crearExcel(int idMovimiento, out string msgRespuesta)
        {
            // Loads the movement by id and delegates to the overload that builds the workbook.
            Articulos.clsMovimientoMercancia ACInventarioMerc = new clsMovimientoMercancia();
            mdlMovimientoMercancia mov = ACInventarioMerc.obtenerMovimiento(idMovimiento.ToString());
            return crearExcel(mov, out msgRespuesta);
        }
        /// <summary>
        /// Fixed layout: title in row 1; label/value pairs in rows 2 to 6 across column groups
        /// starting at A, G and K; notes in row 4; record count in row 7; table header in row 8;
        /// detail rows from row 9.
        /// </summary>
        public string crearExcel(mdlMovimientoMercancia mm, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                    int y = 1;
                    // Excel limits sheet names to 31 characters, so the title is cut to that
                    // length for the sheet name.
                    var ws = wb.Worksheets.Add(Microsoft.VisualBasic.Strings.Left("Movimiento de " + Globales.clsGlobales.Current.N_Articulos, 31));

                    ws.Cell(y, 1).Style.Font.FontSize = 21;
                    ws.Cell(y, 1).Value = "Movimiento de " + Globales.clsGlobales.Current.N_Articulos;
                    y++;
                    ws.Range(y, 1, y, 2).Merge();
                    ws.Cell(y, 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y, 1).Value = "Id Movimiento:";
                    ws.Cell(y, 3).Value = mm.idMovimiento;

                    ws.Range(y, 7, y, 8).Merge();
                    ws.Cell(y, 7).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y, 7).Value = "Tipo movimiento:";
                    ws.Cell(y, 9).Value = mm.tipoMovimiento;

                    ws.Range(y + 1, 7, y + 1, 8).Merge();
                    ws.Cell(y + 1, 7).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 1, 7).Value = "Referencia:";
                    ws.Cell(y + 1, 9).Value = mm.referencia;

                    ws.Range(y + 2, 7, y + 2, 8).Merge();
                    ws.Cell(y + 2, 7).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 2, 7).Value = "Fecha Alta:";
                    ws.Range(y + 2, 9, y + 2, 10).Merge();
                    ws.Cell(y + 2, 9).Value = mm.fAlta;

                    ws.Range(y + 3, 7, y + 3, 8).Merge();
                    ws.Cell(y + 3, 7).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 3, 7).Value = "Usuario Alta:";
                    ws.Cell(y + 3, 9).Value = mm.uAlta;

                    ws.Range(y + 1, 1, y + 1, 2).Merge();
                    ws.Cell(y + 1, 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 1, 1).Value = Globales.clsGlobales.Current.n_Proveedor + ":";
                    ws.Cell(y + 1, 3).Value = mm.idProv;
                    ws.Range(y + 1, 4, y + 1, 5).Merge();
                    ws.Cell(y + 1, 4).Value = mm.nombreProv;

                    ws.Range(y, 11, y, 12).Merge();
                    ws.Cell(y, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y, 11).Value = "Tipo Docto:";
                    ws.Cell(y, 13).Value = mm.tipoDocto;

                    ws.Range(y + 1, 11, y + 1, 12).Merge();
                    ws.Cell(y + 1, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 1, 11).Value = "Id Factura:";
                    ws.Cell(y + 1, 13).Value = mm.idFactura;

                    ws.Range(y + 2, 11, y + 2, 12).Merge();
                    ws.Cell(y + 2, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 2, 11).Value = "Moneda:";
                    ws.Cell(y + 2, 13).Value = mm.moneda;

                    ws.Range(y + 3, 11, y + 3, 12).Merge();
                    ws.Cell(y + 3, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 3, 11).Value = "Total:";
                    ws.Cell(y + 3, 13).Value = mm.total;

                    ws.Range(y + 4, 11, y + 4, 12).Merge();
                    ws.Cell(y + 4, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y + 4, 11).Value = "Pagado:";
                    if (mm.esPagado)
                        ws.Cell(y + 4, 13).Value = "Si";
                    else
                        ws.Cell(y + 4, 13).Value = "No";


                    // Set to an absolute row so the notes sit in row 4, under the provider in row
                    // 3.
                    y = 4;

                    ws.Range(y, 1, y, 2).Merge();
                    ws.Cell(y, 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    ws.Cell(y, 1).Value = "Notas:";
                    ws.Range(y, 3, y, 6).Merge();
                    ws.Cell(y, 3).Value = mm.notas;

                    // Row 7 gets the count; the table header follows in row 8.
                    y = y + 3;
                    ws.Cell(y, 1).Value = "Total registros " + mm.detalle.Count.ToString();
                    y++;

                    ws.Cell(y, 1).Value = "Cantidad:";
                    ws.Cell(y, 2).Value = "Código:";
                    ws.Range(y, 3, y, 5).Merge();
                    ws.Cell(y, 3).Value = "Descripción:";
                    ws.Cell(y, 6).Value = "Unidad:";
                    ws.Range(y, 7, y, 8).Merge();
                    ws.Cell(y, 7).Value = "Serie:";
                    ws.Range(y, 9, y, 10).Merge();
                    ws.Cell(y, 9).Value = "Notas:";

                    ws.Range(y, 1, y, 10).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;


                    y++;

                    foreach (mdlDetalleMovimientoMercancia r in mm.detalle)
                    {
                        ws.Cell(y, 1).Value = r.cantidad;
                        // The text type is set before SetValue so that article codes made of
                        // digits are stored as strings and not as numbers.
                        ws.Cell(y, 2).DataType = ClosedXML.Excel.XLDataType.Text;
                        ws.Cell(y, 2).SetValue(r.codigoArt);
                        ws.Range(y, 3, y, 5).Merge();
                        ws.Cell(y, 3).Value = r.descripcion;
                        ws.Cell(y, 6).Value = r.unidad;
                        ws.Range(y, 7, y, 8).Merge();
                        ws.Cell(y, 7).Value = r.serie;
                        ws.Range(y, 9, y, 10).Merge();
                        ws.Cell(y, 9).Value = r.notas;

                        y++;
                    }


                    y++;



                    //guardando los archivos
                    string rutaArchivo = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\" + "rptMovimiento" + mm.idMovimiento.ToString("00000") + ".xlsx";
                    // The file name uses the id padded to five digits, for example
                    // rptMovimiento00042.xlsx, so each export of the same movement targets the
                    // same path.
                    wb.SaveAs(rutaArchivo);

                    return rutaArchivo;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the save, sets the message and falls through to return
                // "".
                msgRespuesta = "No se pudo crear mov excel. " + ex.Message;
            }
            return "";
        }

    }
}

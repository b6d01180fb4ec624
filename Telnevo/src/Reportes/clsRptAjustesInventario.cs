/*
 * Builds a PDF report of inventory adjustment history over a date range with PDFsharp and saves it
 * to the shared reports folder. crearPDF starts a new document and prints the page and column
 * headers. It then walks the days from the end date back to the start date, querying each day's
 * records and printing a count line followed by two lines per record. All drawing goes through
 * shared fields: the current page's graphics and text formatter, the current font, and the
 * vertical cursor YActual, which every helper reads and advances. validarNuevaPagina swaps in a
 * fresh page and redraws both headers once the cursor reaches the limit.
 */
using System;
using System.Data;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

namespace Telnevo.Reportes
{
    class clsRptAjustesInventario
        {
        /// <summary>
        /// Replaced with a new document on each crearPDF call, so one instance can build several
        /// reports in turn.
        /// </summary>
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF;
        /// <summary>
        /// Graphics and formatter belong to the current page only; crearNuevaPagina recreates both
        /// for each added page, otherwise drawing would keep going to the previous page.
        /// </summary>
        private XGraphics _graph;
        private XTextFormatter _tf;
        /// <summary>
        /// Current font, reassigned throughout; the page number and timestamp in the header use
        /// whatever font was last set, Arial 9 on the first page and the row font on later ones.
        /// </summary>
        private XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
        /// <summary>
        /// Vertical cursor in points from the top of the page; callers advance it by fixed steps,
        /// typically 10 per text line and 2 after a rule.
        /// </summary>
        private double YActual = 10;

        /// <summary>
        /// Draws one piece of text with its top-left corner at X,Y, optionally wrapped or cut and
        /// optionally labelled; any exception is swallowed, so a failure simply leaves that text
        /// off the page.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
            {
            try
                {
                double alto = 0;
                double ancho_ = 0;
                string elTexto;
                if (LimitarTamanoTexto | Multilinea)
                    {
                    if (Texto != "")
                        {
                        if (Multilinea)
                            {
                            // Turns the point width ancho into a character count; when that gives
                            // 0 or less, as with ancho = 0, 50 characters per line is used
                            // instead.
                            double AnchoEnLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            if (AnchoEnLetras <= 0)
                                {
                                AnchoEnLetras = 50;
                                }

                            Texto = Telnevo.Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(AnchoEnLetras));
                            }
                        else
                            {
                            // Keeps the first ancho characters; Texto must be at least ancho long,
                            // otherwise Substring throws and the catch below drops the whole
                            // piece.
                            Texto = Texto.Substring(0, ancho);
                            }
                        }
                    }
                XRect x_bloque;
                // A label is shown only when there is text; with empty Texto only the empty string
                // is drawn.
                if (etiketa && Texto != "")
                    {
                    // "ARRIBA" puts the label on its own line and moves Y down by its height so
                    // the text lands beneath it; any other value prefixes the label to the text
                    // with a space.
                    if (AlineacionEtiketa == "ARRIBA")
                        {
                        elTexto = Texto;
                        alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                        ancho_ = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        x_bloque = new XRect(X, Y, ancho_, alto);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, x_bloque, XStringFormats.TopLeft);
                        Y = Y + alto;
                        }
                    else
                        {
                        elTexto = Etiketa + " " + Texto;
                        }
                    }
                else
                    {
                    elTexto = Texto;
                    }
                alto = _graph.MeasureString(elTexto, LaLetra).Height;
                ancho_ = _graph.MeasureString(elTexto, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                // The rectangle is sized to the measured string, so placement depends only on X
                // and Y.
                x_bloque = new XRect(X, Y, ancho_, alto);
                _tf.DrawString(elTexto, LaLetra, XBrushes.Black, x_bloque, XStringFormats.TopLeft);
                }
            catch
                {

                }
            }

        /// <summary>
        /// Counts how many "0" characters fit in AnchoPuntos by growing a string one zero at a time
        /// until its measured width reaches the target; if each zero measured 5 points, a width of
        /// 100 stops at 20. A width of 0 or less returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
            {
            string Cadena = "";
            double tamaño = 0.0;
            while (AnchoPuntos > tamaño)
                {
                Cadena = Cadena + "0";
                tamaño = laGraph.MeasureString(Cadena, TipoLetra).Width;
                }


            return Cadena.Length;
            }

        /// <summary>
        /// Draws Monto right-aligned so its right edge sits at X: a 30-point-wide amount at X = 230
        /// spans 200 to 230. The optional label is placed 140 points left of X, left aligned.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
            {
            double alto = _graph.MeasureString(Monto, LaLetra).Height;
            double ancho = _graph.MeasureString(Monto, LaLetra).Width;
            double XX = X - ancho;
            XRect x_bloque = new XRect(XX, Y, ancho, alto);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, x_bloque, XStringFormats.TopLeft);
            if (etiketar)
                {
                alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                XX = X - 140;
                x_bloque = new XRect(XX, Y, ancho, alto);
                _tf.Alignment = XParagraphAlignment.Left;
                _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, x_bloque, XStringFormats.TopLeft);
                }
            }

        /// <summary>
        /// Returns the saved file's full path, or "" with msgRespuesta describing the failure; an
        /// error while building returns before any save is tried.
        /// </summary>
        public string crearPDF(DateTime fechaDe, DateTime fechaA, out string msgRespuesta)
            {
            msgRespuesta = "";
            try
                {

                _documentoPDF = new PdfSharp.Pdf.PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                int contador = 0;

                // The page header starts at 10 and returns the cursor below it, at 50; 10 more
                // points of gap precede the column header.
                YActual = 10;
                YActual = imprimirEncabezadoPDF(fechaDe.ToString("dd/MMM/yyyy"), fechaA.ToString("dd/MMM/yyyy"));
                YActual = YActual + 10;
                imprimirEncabezadoDetalle();

                // Days run from fechaA backwards while still on or after fechaDe; if fechaDe is
                // later than fechaA the loop never runs and the report holds only the headers and
                // the end marker.
                DateTime diaia = fechaA;

                while (fechaDe <= diaia)
                    {
                    Telnevo.Articulos.clsHistorialExistencias ObjHx = new Telnevo.Articulos.clsHistorialExistencias();
                    // Queries one day at a time by passing the same day as both range bounds.
                    DataTable dt = ObjHx.obtenerHistorialExistencia("", diaia, diaia, "ajuste", "agregar inventario", "");
                    validarNuevaPagina(750, fechaDe.ToString("dd/MMM/yyyy"), fechaA.ToString("dd/MMM/yyyy"));
                    YActual = YActual + 10;
                    _Font = new XFont("Tahoma", 8, XFontStyleEx.Italic);
                    // The day line shows the date and that day's record count, including 0 when
                    // nothing matched.
                    Preparar_Impresion(200, YActual, _Font, false, diaia.ToString("dd/MMM/yyyy") +" ------------ "+ dt.Rows.Count.ToString() + " registro(s).", false, "", false, "IZQ", 0);

                    _Font = new XFont("Tahoma", 8, XFontStyleEx.Regular);

                    YActual = YActual + 10;
                    DibujarLinea(10, YActual, 580, YActual, 0.7);
                    YActual = YActual + 2;

                    foreach (DataRow rw in dt.Rows)
                        {

                        _Font = new XFont("Tahoma", 8, XFontStyleEx.Italic);
                        // Each record uses two lines: code, description and concept first, then
                        // quantities and document data 10 points lower, then a thin rule, 22
                        // points in all.
                        Preparar_Impresion(10, YActual, _Font, false, rw["codigoArt"].ToString() + " -- " + rw["descripcion"].ToString() + " -- " + rw["concepto"].ToString(), false, "", false, "IZQ", 0);

                        _Font = new XFont("Tahoma", 8, XFontStyleEx.Regular);

                        YActual = YActual + 10;
                        // The quantities end 40 points right of their column titles at 190, 250
                        // and 310.
                        ImprimirMonto(230, YActual, Telnevo.Utilerias.clsUtilerias.fCantidad(rw["oldExistencia"], decimal.Zero), false, "", _Font);

                        // Quantity and price each have their own try block, so a failure in either
                        // leaves just that cell blank while the rest of the row prints.
                        try
                            {
                            ImprimirMonto(290, YActual, Telnevo.Utilerias.clsUtilerias.fCantidad(rw["cantidad"], decimal.Zero), false, "", _Font);
                            }
                        catch
                            {
                            }
                        ImprimirMonto(350, YActual, Telnevo.Utilerias.clsUtilerias.fCantidad(rw["newExistencia"], decimal.Zero), false, "", _Font);
                        Preparar_Impresion(370, YActual, _Font, false, rw["idDocto"].ToString(), false, "", false, "IZQ", 0);
                        try
                            {
                            ImprimirMonto(470, YActual, Telnevo.Utilerias.clsUtilerias.fMoneda(rw["precioCompra"]), false, "", _Font);
                            }
                        catch
                            {
                            }
                        Preparar_Impresion(480, YActual, _Font, false, rw["fechaA"].ToString(), false, "", false, "IZQ", 0);

                        YActual = YActual + 10;
                        DibujarLinea(30, YActual, 540, YActual, 0.2);
                        YActual = YActual + 2;
                        // The page break is checked after each item row and also before each
                        // day's date line.
                        validarNuevaPagina(750, fechaDe.ToString("dd/MMM/yyyy"), fechaA.ToString("dd/MMM/yyyy"));
                        contador++;
                        }
                    
                    
                    diaia = diaia.AddDays(-1);
                    }

                // The end marker uses whatever font _Font holds after the loop.
                Preparar_Impresion(120, YActual, _Font, false, "--fin--", false, "", false, "IZQ", 0);

                YActual = YActual + 10;
                DibujarLinea(10, YActual, 580, YActual, 0.7);
                YActual = YActual + 2;
                }

            catch (Exception exp)
                {
                msgRespuesta = "Al crear PDF. " + exp.Message;
                return "";
                }


            try
                {
                // The name joins the shared folder path, a Reportes subfolder and the current time
                // down to the second.
                string nombreArchivo = Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptAjustesInventario" + System.DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de historial de existencias";
                _documentoPDF.Save(nombreArchivo);
                return nombreArchivo;
                }
            catch (Exception exp)
                {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + Telnevo.Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\NombreVenta\r\n" + exp.Message;
                }

            return "";
            }

        private double imprimirEncabezadoPDF(string fechaDe, string fechaA)
            {
            // The page count at this point equals the current page number, since the header is
            // drawn right after its page is added.
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);

            // Advances the shared cursor and also returns it; starting from 10 it ends at 50.
            YActual = YActual + 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, Telnevo.Globales.clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual = YActual + 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de historial de existencias", false, "", false, "IZQ", 0);
            YActual = YActual + 10;
            Preparar_Impresion(10, YActual, _Font, false, "Del: "+ fechaDe, false, "", false, "IZQ", 0);
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + fechaA, false, "", false, "IZQ", 0);
            YActual = YActual + 10;
            return YActual;
            }

        /// <summary>
        /// Draws the column titles in 7-point type between two full-width rules at the current
        /// cursor and leaves the cursor 16 points lower.
        /// </summary>
        private void imprimirEncabezadoDetalle()
            {
            DibujarLinea(10, YActual, 580, YActual, 1);
            YActual = YActual + 2;
            _Font = new XFont("Tahoma", 7, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Código", false, "", false, "IZQ", 0);
            Preparar_Impresion(70, YActual, _Font, false, "Descripción", false, "", false, "IZQ", 0);
            Preparar_Impresion(130, YActual, _Font, false, "Concepto", false, "", false, "IZQ", 0);
            Preparar_Impresion(190, YActual, _Font, false, "Exist. ant.", false, "", false, "IZQ", 0);
            Preparar_Impresion(250, YActual, _Font, false, "Cantidad", false, "", false, "IZQ", 0);
            Preparar_Impresion(310, YActual, _Font, false, "Nueva exist.", false, "", false, "IZQ", 0);
            Preparar_Impresion(370, YActual, _Font, false, "Id docto", false, "", false, "IZQ", 0);
            Preparar_Impresion(430, YActual, _Font, false, "Precio", false, "", false, "IZQ", 0);
            Preparar_Impresion(490, YActual, _Font, false, "Fecha alta", false, "", false, "IZQ", 0);

            YActual = YActual + 12;
            DibujarLinea(10, YActual, 580, YActual, 1);
            YActual = YActual + 2;
            }

        /// <summary>
        /// Once the cursor reaches limiteCrecimiento, starts a new page and redraws both headers,
        /// leaving the cursor at 76: 10, header to 50, gap to 60, column header to 76, the same as
        /// on the first page.
        /// </summary>
        private void validarNuevaPagina(double limiteCrecimiento, string fechaDe, string fechaA)
            {
            if (YActual >= limiteCrecimiento)
                {
                // crearNuevaPagina drops the header's return value, so this reset is what the
                // header advances from.
                YActual = 10;

                crearNuevaPagina(fechaDe, fechaA);

                YActual = YActual + 10;
                imprimirEncabezadoDetalle();
                }
            }

        private void crearNuevaPagina(string fechaDe, string fechaA)
            {
            // The new page becomes the target of every later draw, because the graphics and
            // formatter fields are replaced with ones bound to it.
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            imprimirEncabezadoPDF(fechaDe, fechaA);
            }

        private void DibujarLinea(double X1, double Y1, double X2, double Y2, double gruesoLinea = 0.2)
            {
            // Builds a black pen of the given width per call; the default 0.2 gives the thin rule,
            // and callers pass 0.7 or 1 for heavier ones.
            XPen p1 = new XPen(XColors.Black, gruesoLinea);
            _graph.DrawLine(p1, X1, Y1, X2, Y2);
            }

        }



}

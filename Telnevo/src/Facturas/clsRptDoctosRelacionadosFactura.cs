/*
 * Builds a one-page PDF report that lists the UUIDs of the documents related to an invoice, saves
 * it in the shared files folder and can open it with the program the system associates with PDF
 * files. crearPDF first replaces the static document, page, graphics and text formatter, then
 * draws the header, the invoice line, a ruled UUID list filled from clsRelacionFactura rows and a
 * row count, moving a Y position down the page as it goes. All text goes through
 * Preparar_Impresion, which draws on the shared static _graph and _tf, so those objects must be
 * replaced before any drawing starts. nombreArchivo is set when the save succeeds and is used by
 * the parameterless abrirPDF.
 */
using System;
using System.Linq;
using PdfSharp.Drawing;
using System.Data;

namespace Telnevo.Facturas
{
    class clsRptDoctosRelacionadosFactura
    {
        /// <summary>
        /// Static, so every instance shares one drawing surface; crearPDF replaces all five objects
        /// at the start of each report.
        /// </summary>
        private static PdfSharp.Pdf.PdfDocument _documentoPDF = new PdfSharp.Pdf.PdfDocument();
        private static PdfSharp.Pdf.PdfPage _paginaPDF = _documentoPDF.AddPage();
        private static PdfSharp.Drawing.XGraphics _graph = PdfSharp.Drawing.XGraphics.FromPdfPage(_paginaPDF);
        private static PdfSharp.Drawing.Layout.XTextFormatter _tf = new PdfSharp.Drawing.Layout.XTextFormatter(_graph);
        private static XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

        /// <summary>
        /// Full path of the last saved report; it stays empty until crearPDF reaches the save.
        /// </summary>
        public string nombreArchivo = "";

        public void abrirPDF()
        { 
            abrirPDF(nombreArchivo);
        }
        /// <summary>
        /// Process.Start hands the path to the system shell, which opens it with the associated
        /// program; any failure is logged rather than thrown, and the cursor is reset in both
        /// cases.
        /// </summary>
        public void abrirPDF(string archivo)
        { //debe tener la ruta completa
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Diagnostics.Process.Start(archivo);
            }
            catch (Exception ex)
            {
                Globales.clsGlobalesApp.Bitacora("No se pudo abrir archivo. " + ex.Message);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Draws one text item with its top-left corner at (X, Y) in points. Multilinea wraps the
        /// text to as many characters as fit in ancho points, while LimitarTamanoTexto alone treats
        /// ancho as a character count and cuts the text. With etiketa set and non-empty text,
        /// "ARRIBA" draws the label on its own line above the text, and any other alignment puts
        /// the label in front, separated by a space. Every call in this file passes false for all
        /// three flags, so its text is drawn unchanged.
        /// </summary>
        private void Preparar_Impresion(double X,
            double Y,
            XFont LaLetra,
            bool Multilinea,
            string Texto,
            bool etiketa,
            string Etiketa,
            bool LimitarTamanoTexto,
            string AlineacionEtiketa,
            int ancho)
        {

            try
            {
                double Altura = 0;
                double Ancho = 0;
                PdfSharp.Drawing.XRect rect;
                string Linea;
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            #region Determinar cuantas letras necesito
                            double Letras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            // ObtenerAnchoenLetras returns 0 when ancho is zero or negative, and
                            // 50 characters is used in that case.
                            if (Letras <= 0)
                            {
                                Letras = 50;
                            }
                            Globales.clsGlobalesApp.Bitacora("letras:" + Letras.ToString());
                            #endregion
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(Letras));
                        }
                        else
                        {
                            // Here ancho is a number of characters, not points: ancho 5 turns
                            // "Factura" into "Factu".
                            Texto = Texto.Substring(0, Math.Min(ancho, Texto.Length));
                        }
                    }
                }
                if (etiketa && Texto!="")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        Linea = Texto;
                        // The label is measured and drawn first, and Y then moves down by its
                        // height so the text starts directly beneath it.
                        Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
                        Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                        rect = new PdfSharp.Drawing.XRect(X, Y, Ancho, Altura);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
                        Y += Altura;
                    }
                    else
                    {
                        Linea = Etiketa + " " + Texto;
                    }
                }
                else 
                {
                    Linea = Texto;
                }

                // The rectangle is sized to the measured text, so the line starts at (X, Y) with
                // no extra space around it.
                Altura = _graph.MeasureString(Linea, LaLetra).Height;
                Ancho = _graph.MeasureString(Linea, LaLetra).Width;

                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                rect = new PdfSharp.Drawing.XRect(X, Y, Ancho, Altura);
                _tf.DrawString(Linea, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                // The log entry includes the text and label, so a failing item can be identified.
                Telnevo.Globales.clsGlobalesApp.Bitacora(ex.Message+ "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa,true);
            }

        }
        /// <summary>
        /// Appends "0" characters until the measured width reaches AnchoPuntos and returns that
        /// count, which is the first length that is not narrower, so it can exceed the width by one
        /// character. If each "0" measured 5 points and the width were 12, lengths 1, 2 and 3 would
        /// measure 5, 10 and 15, and 3 would be returned.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            //Determina cuantas letras caben en el ancho
            string Cadenacompleta = "";
            double Mide = 0;
            while (AnchoPuntos > Mide)
            {
                Cadenacompleta += "0";
                Mide = laGraph.MeasureString(Cadenacompleta, TipoLetra).Width;
            }
            return Cadenacompleta.Length;
        }
        /// <summary>
        /// Right-aligns the amount so that it ends at X: its rectangle starts at X minus its
        /// measured width. The optional label starts 140 points to the left of X on the same line.
        /// With X = 500 and an amount 30 points wide, the amount spans 470 to 500 and the label
        /// starts at 360.
        /// </summary>
        private void ImprimirMonto(double X, 
            double Y, 
            string Monto, 
            bool etiketar, 
            string Etiketa, 
            XFont LaLetra)
        {

            double Altura = _graph.MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph.MeasureString(Monto, LaLetra).Width;

            double X_monto = X - Ancho;
            PdfSharp.Drawing.XRect rect = new PdfSharp.Drawing.XRect(X_monto, Y, Ancho, Altura);
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            if (!etiketar)
            {
                return;
            }
            Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
            Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
            X -= 140;
            rect = new PdfSharp.Drawing.XRect(X, Y, Ancho, Altura);
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Returns true once the file is saved and false when building the path or saving throws;
        /// an exception while loading the related rows is not caught here.
        /// </summary>
        public bool crearPDF(mdlFactura laFactura)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            #region Definir documento PDF

            _documentoPDF = new PdfSharp.Pdf.PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = PdfSharp.Drawing.XGraphics.FromPdfPage(_paginaPDF);
            _tf = new PdfSharp.Drawing.Layout.XTextFormatter(_graph);
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

            #endregion

            // Running top position in points from the top of the page; each printed row moves it
            // down.
            double YActual = 10;
            #region Encabezado de documento
            YActual = imprimirEncabezadoPDF(YActual);
            YActual += 10;
            #endregion

            //Datos de la factura
            Preparar_Impresion(10, YActual, _Font, false, "Factura " + laFactura.serieFactura + laFactura.idFactura, false, "", false, "IZQ", 0);
            Preparar_Impresion(100, YActual, _Font, false, "Tipo de relación " + laFactura.tipoRelacion, false, "", false, "IZQ", 0);

            YActual += 20;
            // Black at alpha 70 draws a light, semi-transparent rule from x 10 to 500; a rule goes
            // above and one below the "UUID" heading.
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 500, YActual);
            Preparar_Impresion(10, YActual, _Font, false, "UUID ", false, "", false, "IZQ", 0);
            YActual+=10;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 500, YActual);



            int Registros = 0;

            // Each row's "uuid" value is drawn 10 points below the previous one. All rows go on
            // the single page created above.
            using (DataTableReader elDataReader = new DataTableReader(new clsRelacionFactura().cargarRegistros(laFactura.serieFactura, laFactura.idFactura)))
            {
                while (elDataReader.Read())
                {
                    Registros += 1;

                    Preparar_Impresion(10, YActual, _Font, false, elDataReader["uuid"].ToString(), false, "", false, "IZQ", 0);
                    YActual += 10;
                }
            }

            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 500, YActual);
            Preparar_Impresion(10, YActual, _Font, false, Registros.ToString() + " registro(s)", false, "", false, "IZQ", 0);



            try
            {
                // Path is the shared folder, then \Reportes\rptRelacionadosFactura, the series,
                // the id, a dash and the current timestamp.
                nombreArchivo = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptRelacionadosFactura" + laFactura.serieFactura + laFactura.idFactura + "-" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte documentos relacionados de factura";
                _documentoPDF.Save(nombreArchivo);
                return true;
            }
            catch
            { }
            // Reached only when the save threw, since the catch is empty; the cursor is restored
            // and false returned.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return false;

        }
        /// <summary>
        /// Draws the page count at x 550 and the current date and time at x 300, both at y 10, then
        /// the title at YActual, and returns YActual plus 40. crearPDF passes 10, gets 50 and adds
        /// 10, so the invoice line starts at 60. The page count is 1 because only one page is
        /// added.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(300, 10, _Font, false, DateTime.Now.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de documentos relacionados de factura.", false, "", false, "IZQ", 0);
            YActual += 10;


            YActual += 10;
            YActual += 20;
            return YActual;
        }

    }
}

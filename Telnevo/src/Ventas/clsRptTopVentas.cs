/*
 * Builds a one-page PDF report of sales with PdfSharp and can open the saved file. crearPDF
 * queries VENTAS and DETALLEVTAS through clsConexion and prints a header, a table of totals
 * grouped by date and currency, and a table of today's largest sales. It then saves the file under
 * clsGlobales.RutaArchivos and records the path in nombreArchivo for abrirPDF. The document, page,
 * graphics, text formatter and font are static fields shared by every instance; crearPDF replaces
 * them at the start of each run, and Preparar_Impresion and ImprimirMonto draw on whatever page
 * those fields hold.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace Telnevo.Ventas
{
    class clsRptTopVentas
    {
        /// <summary>
        /// Full path of the latest report; crearPDF sets it just before saving, and the
        /// parameterless abrirPDF uses it.
        /// </summary>
        public string nombreArchivo = "";
        /// <summary>
        /// These initializers create a document that crearPDF replaces; because the fields are
        /// static, each new report changes the drawing target for every instance.
        /// </summary>
        private static PdfDocument _documentoPDF = new PdfDocument();
        private static PdfPage _paginaPDF = _documentoPDF.AddPage();
        private static XGraphics _graph = XGraphics.FromPdfPage(_paginaPDF);
        private static XTextFormatter _tf = new XTextFormatter(_graph);
        private static XFont _Font = new XFont("Arial", 9);
        public void abrirPDF()
        { 
            this.abrirPDF(this.nombreArchivo);
        }

        /// <summary>
        /// Starts the file through Process.Start with a wait cursor; a failure is logged through
        /// clsGlobalesApp.Bitacora, and the cursor is restored either way.
        /// </summary>
        public void abrirPDF(string archivo)
        { 
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Process.Start(archivo);                
            }
            catch (Exception err)
            {
            	clsGlobalesApp.Bitacora("No se pudo abrir archivo. " + err.Message);
            }
            Cursor.Current = Cursors.Default;
        }
       
        //Graficar Renglon
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            // Draws one piece of text at (X, Y) on the shared page, optionally wrapped or cut to
            // ancho and optionally labelled. Every call in this file passes false for Multilinea,
            // etiketa and LimitarTamanoTexto, so only the plain path at the end runs. Errors are
            // caught and logged with the text and label rather than stopping the report.
            try
            {
                double height = 0;
                double width = 0;
                string paraPintar;
                XRect layout1; 
               
                // | binds tighter than &&, so this reads as (LimitarTamanoTexto or Multilinea) and
                // Texto not empty.
                if (LimitarTamanoTexto | Multilinea && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Turns the width ancho into a character count for this font; a result of
                        // 0 or less falls back to 50 characters, and the count is logged before
                        // FormatearMultilinea reflows the text.
                        double letras = Utilerias.clsUtilerias.ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        if (letras <= 0)
                        {
                            letras = 50;
                        }
                        clsGlobalesApp.Bitacora("letras:" + letras.ToString());
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(letras));
                    }
                    else
                    {
                        // Cuts the text to exactly ancho characters; text shorter than ancho makes
                        // Substring throw, the catch logs it, and nothing is drawn.
                        Texto = Texto.Substring(0, ancho);
                    }
                }

                if (etiketa && Texto != "")
                {
                    // With ARRIBA the label gets its own line and Y moves down by the label's
                    // height, so the value sits beneath it; any other value puts the label before
                    // the text on the same line, separated by a space.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        //Etiketa arriba del valor
                        paraPintar = Texto;
                        height = _graph.MeasureString(Etiketa, LaLetra).Height;
                        width = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        layout1 = new XRect(X, Y, width, height);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, layout1, XStringFormats.TopLeft);

                        Y = Y + height;
                    }
                    else
                    {
                        paraPintar = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    paraPintar = Texto;
                }

                // The layout rectangle is sized to the measured text and anchored by its top-left
                // corner at (X, Y).
                height = _graph.MeasureString(paraPintar, LaLetra).Height;
                width = _graph.MeasureString(paraPintar, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                layout1 = new XRect(X, Y, width, height);
                _tf.DrawString(paraPintar, LaLetra, XBrushes.Black, layout1, XStringFormats.TopLeft);
            }
            catch (Exception err)
            {
                clsGlobalesApp.Bitacora(err.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            // X is the right edge of the amount: with X = 330 and a measured width of 40, the text
            // spans 290 to 330, which right-aligns a column of figures.
            double height = _graph.MeasureString(Monto, LaLetra).Height;
            double width = _graph.MeasureString(Monto, LaLetra).Width;
            //Monto alineado a la derecha
            double posMonto = X - width;
            XRect layout2 = new XRect(posMonto, Y, width, height);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, layout2, XStringFormats.TopLeft);

            if (!etiketar)
            {
                return;
            }
            // A requested label is drawn left-aligned 140 points to the left of that right edge,
            // so at 190 when X = 330.
            height = _graph.MeasureString(Etiketa, LaLetra).Height;
            width = _graph.MeasureString(Etiketa, LaLetra).Width;

            X = X - 140;
            layout2 = new XRect(X, Y, width, height);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, layout2, XStringFormats.TopLeft);
        }
        //Crear el documento PDF
        public bool crearPDF()
        {
            Cursor.Current = Cursors.WaitCursor;                                               
            //Impresiones en X, En Y, Font (tipo, tamaño), impresion multilinea, Texto (sólo si no es etiketa), etiketar?, texto etiketar (si no etiketar, este obviado)
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            _Font = new XFont("Arial", 9);

            // Y is the running top position in points; each printed line adds 10 and section gaps
            // add 20, all on the single page added above.
            double Y = 10;
            

            //Encabezado
            Y = imprimirEncabezadoPDF(Y);
            // The header returns 50 for a start of 10, so the section title lands at 60, the
            // column headings at 80 and the first data row at 90.
            Y += 10;
            string hoy = System.DateTime.Today.ToString("dd/MM/yyyy");

            Preparar_Impresion(10, Y, _Font, false, clsGlobales.N_Ventas + " ultimos 10 dias: ", false, "", false, "IZQ", 0);                       
            Y += 20;

            // Groups active sales (BAJA = 0) by reference date and currency and keeps the ten
            // groups with the latest dates; a date with sales in two currencies fills two rows.
            string miSelect = "select TOP 10 COUNT(*) as cuenta, fechar, SUM(TOTAL) as total, moneda FROM VENTAS WHERE BAJA = 0 GROUP BY fechar, moneda ORDER BY 2 DESC";         

            // Date, count and currency headings start at their X, while Total is right-aligned at
            // 330 like the totals beneath it; counts are right-aligned at 200.
            Preparar_Impresion(10, Y, _Font, false, "F. Referencia", false, "", false, "IZQ", 0);
            Preparar_Impresion(180, Y, _Font, false, "Cuenta", false, "", false, "IZQ", 0);
            ImprimirMonto(330, Y, "Total", false, "", _Font);
            Preparar_Impresion(350, Y, _Font, false, "Moneda", false, "", false, "IZQ", 0);

            Y += 10;
            // A translucent black rule, alpha 70, running from x 10 to 500, separates the headings
            // from the rows.
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1.0), 10, Y, 500, Y);
            using (DataTableReader losDatos = new DataTableReader(clsConexion.GetData(miSelect)))
            {
                while (losDatos.Read())
                {
                    // Longer date text, such as one carrying a time after the date, is cut to its
                    // first ten characters; shorter text prints whole.
                    if (losDatos["fechar"].ToString().Length > 10)
                    {
                        Preparar_Impresion(10, Y, _Font, false, losDatos["fechar"].ToString().Substring(0, 10), false, "", false, "IZQ", 0);
                    }
                    else
                    {
                        Preparar_Impresion(10, Y, _Font, false, losDatos["fechar"].ToString(), false, "", false, "IZQ", 0);
                    }

                    ImprimirMonto(200, Y, losDatos["cuenta"].ToString(), false, "", _Font);
                    ImprimirMonto(330, Y, Utilerias.clsUtilerias.fMoneda(losDatos["total"]), false, "", _Font);
                    Preparar_Impresion(350, Y, _Font, false, losDatos["moneda"].ToString(), false, "", false, "IZQ", 0);

                    Y += 10;
                }
            }

            Y += 20;

            Preparar_Impresion(10, Y, _Font, false, "Top 10 " + clsGlobales.N_Ventas + " de hoy " + hoy + ":", false, "", false, "IZQ", 0);
            Y += 20;

            // Today's active sales are summed from their detail lines, ranked by summed importe
            // (column 4) and cut to the top ten; convert with style 103 reads the date as
            // dd/mm/yyyy, which matches hoy.
            miSelect = "SELECT TOP 10 ventas.fechar, IDVENTA, SUM(CANTIDAD) as cantidad, SUM(IMPORTE) as importe, ventas.moneda FROM DETALLEVTAS inner join ventas on detallevtas.idventa = ventas.id where ventas.fechar = convert(datetime, '" + hoy + "', 103) and ventas.baja = 0 GROUP BY IDVENTA, ventas.fechar, ventas.moneda ORDER BY 4 DESC";
            // MS Access takes a date literal between # signs read as month/day/year, so hoy is
            // reformatted as MM/dd/yyyy; the title above has already printed the dd/MM/yyyy form.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                hoy = System.DateTime.Today.ToString("MM/dd/yyyy");
                miSelect = "SELECT TOP 10 ventas.fechar, IDVENTA, SUM(CANTIDAD) as cantidad, SUM(IMPORTE) as importe, VENTAS.MONEDA FROM DETALLEVTAS inner join ventas on detallevtas.idventa = ventas.id where ventas.fechar = #" + hoy + "# and ventas.baja = 0 GROUP BY IDVENTA, ventas.fechar, VENTAS.MONEDA ORDER BY 4 DESC";
            }

            Preparar_Impresion(100, Y, _Font, false, "Id " + clsGlobales.N_Venta, false, "", false, "IZQ", 0);
            Preparar_Impresion(180, Y, _Font, false, "Cantidad", false, "", false, "IZQ", 0);
            ImprimirMonto(330, Y, "Importe", false, "", _Font);
            Preparar_Impresion(350, Y, _Font, false, "Moneda", false, "", false, "IZQ", 0);

            Y += 10;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1.0), 10, Y, 500, Y);
            using (DataTableReader losDatos = new DataTableReader(clsConexion.GetData(miSelect)))
            {
                while (losDatos.Read())
                {
                    Preparar_Impresion(100, Y, _Font, false, losDatos["idventa"].ToString(), false, "", false, "IZQ", 0);
                    ImprimirMonto(200, Y, losDatos["cantidad"].ToString(), false, "", _Font);
                    ImprimirMonto(330, Y, Utilerias.clsUtilerias.fMoneda(losDatos["importe"]), false, "", _Font);
                    // The column names here differ in case from the SQL (idventa, MONEDA);
                    // DataTable lookups by name fall back to a case-insensitive match.
                    Preparar_Impresion(350, Y, _Font, false, losDatos["MONEDA"].ToString(), false, "", false, "IZQ", 0);

                    Y += 10;
                }
            }

            try
            {
                // The file goes to a Reportes folder under clsGlobales.RutaArchivos, named rptTop
                // plus N_Ventas plus a timestamp of the current time, so runs at different moments
                // write different files.
                this.nombreArchivo = clsGlobales.RutaArchivos + @"\Reportes\rptTop" + clsGlobales.N_Ventas + System.DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte Top " + clsGlobales.N_Ventas;
                // A failed save, such as a missing Reportes folder, is swallowed and the method
                // returns false, with nombreArchivo already holding the unsaved path.
                _documentoPDF.Save(this.nombreArchivo);
                return true;
            }
            catch
            {
            }                      
            Cursor.Current = Cursors.Default;

            return false;
        }
        /// <summary>
        /// Prints the header and returns the Y for the content below it: a start of 10 returns 50,
        /// after two 10-point line steps and a 20-point gap. The page number is drawn at (550, 10)
        /// whatever YActual is.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            //Encabezado 
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(10, YActual, _Font, false, "Reporte Top " + clsGlobales.N_Ventas, false, "", false, "IZQ", 0);

            YActual += 10;
            // The date-time line is indented to 100 and uses the current culture's default format.
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + System.DateTime.Now.ToString(), false, "", false, "IZQ", 0);

            YActual += 10;

            YActual += 20;
            return YActual;
        }       
    }
}

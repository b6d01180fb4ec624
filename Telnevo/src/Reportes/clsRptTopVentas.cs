/*
 * Builds a one-page PDF report of recent sales from database queries and saves it in a Reportes
 * folder under the shared files path. crearPDF creates the document, page, graphics and text
 * formatter in the fields, then draws a header and two tables line by line while advancing a
 * running Y coordinate. The tables are the ten latest date and currency groups from VENTAS, and
 * the ten largest sales of today by summed IMPORTE. Preparar_Impresion draws left-aligned text and
 * ImprimirMonto right-aligns figures at a given X. abrirPDF opens the saved file afterwards.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Data;
using System.Diagnostics;

namespace Telnevo.Reportes
{
    class clsRptTopVentas
    {
        #region Global Variables

        /// <summary>
        /// Replaced by a new document on every crearPDF call, so each call produces a separate
        /// report.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        PdfPage _paginaPDF;
        /// <summary>
        /// Set by crearPDF; the drawing helpers use this and _tf, so they need crearPDF to have
        /// created them first.
        /// </summary>
        XGraphics _graph;
        XTextFormatter _tf;
        XFont _Font;

        /// <summary>
        /// Set only after a successful save, so the parameterless abrirPDF is meant to follow a
        /// crearPDF that returned true.
        /// </summary>
        public string nombreArchivo = "";
        /// <summary>
        /// Holds the exception message when saving fails and crearPDF returns false.
        /// </summary>
        public string msgRespuesta = "";

        #endregion

        #region Metodos Globales

        public void abrirPDF()
        {
            abrirPDF(nombreArchivo);
        }

        public void abrirPDF(string archivo)
        {
            // Any failure to start the file is caught here and not passed to the caller.
            try
            {
                Process.Start(@archivo);
            }
            catch (Exception oError)
            {
                string mensaje = "No se pudo abrir archivo. " + oError.Message;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Draws Texto at (X, Y), optionally with a label. The label goes either on its own line
        /// above the text ("ARRIBA") or before it, separated by a space. LimitarTamanoTexto cuts
        /// the text to ancho characters, and Multilinea wraps it to the number of characters that
        /// fit in ancho points. Each box is sized to the measured string, so nothing is clipped.
        /// Any exception ends drawing for that call and does not reach the caller.
        /// </summary>
        void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double Y2, ancho1;
                string textofinal;

                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            double anchoX = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            // A zero or negative width yields 0 characters from
                            // ObtenerAnchoenLetras, so 50 characters is used as the wrap width
                            // instead.
                            if (anchoX <= 0)
                            {
                                anchoX = 50;
                            }
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(anchoX));
                        }
                        else
                        {
                            Texto = Texto.Substring(0, ancho);
                        }
                    }
                }

                // The label is drawn only when there is text. With empty text and a label,
                // textofinal is the empty string.
                if (etiketa & Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        textofinal = Texto;
                        Y2 = _graph.MeasureString(Etiketa, LaLetra).Height;
                        ancho1 = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        var layout1 = new XRect(X, Y, ancho1, Y2);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, layout1, XStringFormats.TopLeft);
                        // Moves the text below the label by the label's measured height.
                        Y = Y + Y2;
                    }
                    else
                    {
                        textofinal = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    textofinal = Texto;
                }

                Y2 = _graph.MeasureString(textofinal, LaLetra).Height;
                ancho1 = _graph.MeasureString(textofinal, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                var layout = new XRect(X, Y, ancho1, Y2);
                _tf.DrawString(textofinal, LaLetra, XBrushes.Black, layout, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                string puto = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa;
            }
        }

        /// <summary>
        /// Counts how many '0' characters fit in AnchoPuntos. It appends one at a time until the
        /// measured width reaches or passes the target, so the count returned can slightly
        /// overshoot. A target of 0 or less returns 0.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string CadenaPrueba = "";
            double Y1 = 0;
            while (AnchoPuntos > Y1)
            {
                CadenaPrueba = CadenaPrueba + "0";
                Y1 = laGraph.MeasureString(CadenaPrueba, TipoLetra).Width;
            }
            return CadenaPrueba.Length;
        }

        /// <summary>
        /// Right-aligns Monto so that it ends at X. For example, a string measuring 30 points wide
        /// with X = 330 is drawn starting at 300. If a label is requested, it is drawn left-aligned
        /// starting 140 points left of X.
        /// </summary>
        void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double Y1 = _graph.MeasureString(Monto, LaLetra).Height;
            double X1 = _graph.MeasureString(Monto, LaLetra).Width;
            double X2 = X - X1;

            var layout = new XRect(X2, Y, X1, Y1);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, layout, XStringFormats.TopLeft);

            if (!etiketar) return;

            Y1 = _graph.MeasureString(Etiketa, LaLetra).Height;
            X1 = _graph.MeasureString(Etiketa, LaLetra).Width;
            X = X - 140;

            layout = new XRect(X, Y, X1, Y1);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, layout, XStringFormats.TopLeft);
        }

        public Boolean crearPDF()
        {
            // All content goes on this single page; YActual only grows and no further pages are
            // added.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

            string csql = "";
            double YActual = 10;

            // The header leaves YActual at 50 when it starts at 10, and the +10 puts the first
            // section title at 60.
            YActual = imprimirEncabezadoPDF(YActual);

            YActual = YActual + 10;

            string sFecha = DateTime.Today.ToString("dd/MM/yyyy");

            Preparar_Impresion(10, YActual, _Font, false, Globales.clsGlobales.Current.N_Ventas + " ultimos 10 dias: ", false, "", false, "IZQ", 0);

            YActual = YActual + 20;

            // ORDER BY 2 sorts on fechar, so TOP 10 keeps the latest ten (date, currency) groups,
            // with each group's row count and summed TOTAL.
            csql = "select TOP 10 COUNT(*) as cuenta, fechar, SUM(TOTAL) as total, moneda FROM VENTAS WHERE BAJA = 0 GROUP BY fechar, moneda ORDER BY 2 DESC";
            Preparar_Impresion(10, YActual, _Font, false, "F. Referencia", false, "", false, "IZQ", 0);
            Preparar_Impresion(180, YActual, _Font, false, "Cuenta", false, "", false, "IZQ", 0);
            // The "Total" heading is right-aligned to 330, the same edge as the amounts below it.
            // Counts likewise end at 200, just past the "Cuenta" heading at 180.
            ImprimirMonto(330, YActual, "Total", false, "", _Font);
            Preparar_Impresion(350, YActual, _Font, false, "Moneda", false, "", false, "IZQ", 0);

            YActual = YActual + 10;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 500, YActual);

            // The first data row is drawn at the same Y as the rule, and each row advances 10
            // points.
            using (DataTableReader oLector = new DataTableReader(clsConexion.GetData(csql)))
            {
                while (oLector.Read())
                {
                    // Keeps only the first 10 characters, for example the date part when the value
                    // also carries a time.
                    if (oLector["fechar"].ToString().Length > 10)
                    {
                        Preparar_Impresion(10, YActual, _Font, false, oLector["fechar"].ToString().Substring(0, 10), false, "", false, "IZQ", 0);
                    } else
                    {
                        Preparar_Impresion(10, YActual, _Font, false, oLector["fechar"].ToString(), false, "", false, "IZQ", 0);
                    }
                    ImprimirMonto(200, YActual, oLector["cuenta"].ToString(), false, "", _Font);
                    ImprimirMonto(330, YActual, clsUtilerias.fMoneda(clsUtilerias.esNulo(oLector["total"].ToString(), "0")), false, "", _Font);
                    Preparar_Impresion(350, YActual, _Font, false, oLector["moneda"].ToString(), false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                }
            }

            YActual = YActual + 20;

            Preparar_Impresion(10, YActual, _Font, false, "Top 10 " + Globales.clsGlobales.Current.N_Ventas + " de hoy " + sFecha + ":", false, "", false, "IZQ", 0);
            YActual = YActual + 20;

            // Style 103 in CONVERT reads the date as dd/mm/yyyy, matching sFecha. ORDER BY 4 sorts
            // on the summed importe, so these are today's ten largest sales.
            csql = "SELECT TOP 10 ventas.fechar, IDVENTA, SUM(CANTIDAD) as cantidad, SUM(IMPORTE) as importe, ventas.moneda FROM DETALLEVTAS " +
            "inner join ventas on detallevtas.idventa = ventas.id where ventas.fechar = convert(datetime, '" + sFecha + "', 103) and ventas.baja = 0 " +
            "GROUP BY IDVENTA, ventas.fechar, ventas.moneda ORDER BY 4 DESC";
            Preparar_Impresion(100, YActual, _Font, false, "Id " + Globales.clsGlobales.Current.N_Venta, false, "", false, "IZQ", 0);
            Preparar_Impresion(180, YActual, _Font, false, "Cantidad", false, "", false, "IZQ", 0);
            ImprimirMonto(330, YActual, "Importe", false, "", _Font);
            Preparar_Impresion(350, YActual, _Font, false, "Moneda", false, "", false, "IZQ", 0);

            // Access does not take this CONVERT form, so the query is rebuilt with a #MM/dd/yyyy#
            // date literal, which Access reads in month-first order.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                string vFechaAccess = DateTime.Today.ToString("MM/dd/yyyy");
                csql = "SELECT TOP 10 ventas.fechar, IDVENTA, SUM(CANTIDAD) as cantidad, SUM(IMPORTE) as importe, VENTAS.MONEDA FROM DETALLEVTAS " +
                "inner join ventas on detallevtas.idventa = ventas.id where ventas.fechar = #" + vFechaAccess + "# and ventas.baja = 0 " +
                "GROUP BY IDVENTA, ventas.fechar, VENTAS.MONEDA ORDER BY 4 DESC";
            }

            YActual = YActual + 10;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 500, YActual);

            using (DataTableReader oLector = new DataTableReader(clsConexion.GetData(csql)))
            {
                while (oLector.Read())
                {
                    Preparar_Impresion(100, YActual, _Font, false, oLector["idventa"].ToString(), false, "", false, "IZQ", 0);
                    ImprimirMonto(200, YActual, oLector["cantidad"].ToString(), false, "", _Font);
                    ImprimirMonto(330, YActual, clsUtilerias.fMoneda(clsUtilerias.esNulo(oLector["importe"].ToString(), "0")), false, "", _Font);
                    Preparar_Impresion(350, YActual, _Font, false, oLector["MONEDA"].ToString(), false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                }
            }

            try
            {
                // The Reportes folder is created before saving. The file name combines the shared
                // path, the sales label and the current time.
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
                nombreArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptTop" + Globales.clsGlobales.Current.N_Ventas + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte Top " + Globales.clsGlobales.Current.N_Ventas;
                _documentoPDF.Save(nombreArchivo);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
            }
            return false;
        }

        double imprimirEncabezadoPDF(double YActual)
        {
            // Prints the page count (1 here) near the top-right corner at a fixed Y of 10,
            // whatever YActual is passed in.
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(10, YActual, _Font, false, "Reporte Top " + Globales.clsGlobales.Current.N_Ventas, false, "", false, "IZQ", 0);
            YActual = YActual + 10;
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + DateTime.Now.ToString(), false, "", false, "IZQ", 0);
            YActual = YActual + 10;

            // Adds 20 points of space after the two header lines, so an input of 10 returns 50.
            YActual = YActual + 20;
            return YActual;
        }

        #endregion
    }
}

/*
 * Builds a cash-cut report as a one-page PDF and can open the saved file. crearPDF loads the cut's
 * rows, creates a fresh document, page, graphics and text formatter in the shared fields, draws
 * the header, then draws every row as a column of labels at x=10 with amounts right-aligned at
 * anchoRecibo. The drawing helpers read those shared fields, so they only work after crearPDF has
 * set them up. A vertical cursor (YActual) moves down the page, and each helper draws at the
 * position it is given without moving it. The PDF is then saved under the base path with a
 * time-stamped name, and any failure is reported through msgRespuesta.
 */
using System;
using System.Data;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing.Imaging;
using PdfSharp.Drawing.Layout;

namespace Telnevo.Reportes
{
    class clsRptCorte
    {
        private string rutaBase;
        public string nombreArchivo = "";
        public string msgRespuesta = "";
        /// <summary>
        /// Amounts are right-aligned against this x coordinate. With the default of 180, every
        /// amount ends 180 points from the left edge of the page.
        /// </summary>
        public int anchoRecibo = 180; //en puntos
        /// <summary>
        /// This first instance is replaced on every crearPDF call, so each report starts from an
        /// empty document.
        /// </summary>
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF;
        /// <summary>
        /// _graph and _tf stay null until crearPDF assigns them. The drawing helpers depend on
        /// both.
        /// </summary>
        private XGraphics _graph;
        private XTextFormatter _tf;
        private XFont _Font;

        /// <summary>
        /// Process.Start with a file path opens the file in its associated application. On failure
        /// the out parameter carries the message. The out parameter shadows the field of the same
        /// name, so the field msgRespuesta is never written here.
        /// </summary>
        public bool abrirPDF(string archivo, out string msgRespuesta)
        {
            try
            {
                System.Diagnostics.Process.Start(archivo);
                msgRespuesta = "";
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "No se pudo abrir archivo. " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Draws one line of text at (X, Y). Wrapping applies only when Multilinea is set.
        /// Otherwise, if LimitarTamanoTexto is set, the text is cut to its first ancho characters.
        /// A label can go above the text or in front of it. Every call in this class passes false
        /// for Multilinea, etiketa and LimitarTamanoTexto, so only the final measure-and-draw step
        /// runs. Any exception is swallowed, so a failing line is left blank and the report
        /// continues.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double Altura = 0;
                double Anchura = 0;

                XRect caja;
                string TextoCompleto;

                // Empty text skips both wrapping and truncation, whichever flags are set.
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // In this branch ancho is a width in points, converted to a character
                        // count. In the truncation branch ancho is used directly as a character
                        // count.
                        double ArchoMaximo = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        // A result of 0 happens when ancho is 0 or negative, because the measuring
                        // loop never runs. In that case wrapping falls back to 50 characters.
                        if (ArchoMaximo <= 0)
                            ArchoMaximo = 50;
                                
                                Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(ArchoMaximo));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, ancho);
                    }
                }

                // When the text is empty, the label is dropped along with it and only the empty
                // string is drawn.
                if (etiketa && (Texto != ""))
                {

                    // With "ARRIBA" the label is drawn on its own line and Y moves down by the
                    // label's measured height, so the text lands just below it. Any other value
                    // puts the label before the text, separated by one space, on the same line.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        TextoCompleto = Texto;
                        Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
                        Anchura = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        caja = new XRect(X, Y, Anchura, Altura);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, caja, XStringFormats.TopLeft);
                        Y = Y + Altura;
                    }
                    else
                    {
                        TextoCompleto = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    TextoCompleto = Texto;
                }

                Altura = _graph.MeasureString(TextoCompleto, LaLetra).Height;
                Anchura = _graph.MeasureString(TextoCompleto, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                // The box is exactly the measured size of the string, with its top-left corner at
                // (X, Y).
                caja = new XRect(X, Y, Anchura, Altura);
                _tf.DrawString(TextoCompleto, LaLetra, XBrushes.Black, caja, XStringFormats.TopLeft);

            }
            catch { }
        }

        /// <summary>
        /// Counts how many '0' characters fit in AnchoPuntos. It adds one '0' at a time until the
        /// measured width reaches or passes the limit, so the returned count includes the character
        /// that crossed it. Example: if each '0' measured 5 points and the limit were 12, the
        /// widths would be 5, 10 and 15, and the result would be 3.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string Temporal = "";
            double TamanoTeporal = 0;

            while (AnchoPuntos > TamanoTeporal)
            {
                Temporal = Temporal + "0";
                TamanoTeporal = laGraph.MeasureString(Temporal, TipoLetra).Width;

            }

            return Temporal.Length;
        }
        /// <summary>
        /// Right-aligns Monto so that it ends at X. For example, with X=180 and a measured width of
        /// 30, the box starts at 150. The optional label is drawn 140 points to the left of X,
        /// which is 40 for X=180. Every call in this class passes etiketar=false, so only the
        /// amount is drawn.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double Altura = _graph.MeasureString(Monto, LaLetra).Height;
            double Anchura = _graph.MeasureString(Monto, LaLetra).Width;
            // Subtracting the measured width makes the right edge of the text land on X, whatever
            // the string's length.
            double X1 = X - Anchura;

            XRect caja = new XRect(X1, Y, Anchura, Altura);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, caja, XStringFormats.TopLeft);

            if (etiketar == false)
                return;

            Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
            Anchura = _graph.MeasureString(Etiketa, LaLetra).Width;
            X = X - 140;

            caja = new XRect(X, Y, Anchura, Altura);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, caja, XStringFormats.TopLeft);
        }
        /// <summary>
        /// Returns false with a message when the cut has no rows, or when saving fails. Otherwise
        /// it returns true and leaves the file name in nombreArchivo. The steps run in a fixed
        /// order: rutaBase and the drawing fields must be set before any helper draws.
        /// </summary>
        public bool crearPDF(string elIdCorte, string laRutaBase)
        {
            DataTable dt = new Ventas.clsCorte().cargarCorteDt(elIdCorte);
            // Both a null table and an empty table stop here, before any document is created, so
            // the previous file name is left untouched.
            if (dt == null || dt.Rows.Count == 0)
            {
                msgRespuesta = "No se encuentra corte " + elIdCorte;
                return false;
            }

            rutaBase = laRutaBase;

            cargarOpcionesPtoVta();

            // The document, page, graphics and formatter are rebuilt together. The helpers draw
            // through _graph and _tf, so these must be replaced before the header is drawn.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new PdfSharp.Drawing.Layout.XTextFormatter(_graph);
            _Font = new PdfSharp.Drawing.XFont("Arial", 09, PdfSharp.Drawing.XFontStyleEx.Regular);

            // Traced: the cursor starts at 10, the header adds 30 (reaching 40), and the gap adds
            // 20. The first rule is drawn at 60 and the row data starts at 65.
            double YActual = 10;
            YActual = imprimirEncabezadoPDF(YActual);
            YActual = YActual + 20;
            // Each separator is a 1-point black line with alpha 70, running from x=10 to x=250.
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
            YActual = YActual + 5;

            // Every row is drawn on the same single page, and the cursor keeps growing from one
            // row to the next.
            using (DataTableReader dr = new DataTableReader(dt))
            {
                while (dr.Read())
                {

                    // Only the IdCorte line is bold. The font is switched back to regular before
                    // the following lines.
                    _Font = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold);
                    Preparar_Impresion(10, YActual, _Font, false, "IdCorte", false, "", false, "IZQ", 0);
                    // In these first eight lines the label and its value share one baseline: label
                    // at x=10, value right-aligned at anchoRecibo. The cursor then advances 10
                    // points.
                    ImprimirMonto(anchoRecibo, YActual, dr["id"].ToString(), false, "", _Font);
                    _Font = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Regular);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Caja", false, "", false, "IZQ",0);
                    ImprimirMonto(anchoRecibo, YActual, dr["caja"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Moneda", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["moneda1"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Estatus", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["status"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Fecha Alta", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["f_alta"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Usuario alta", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["u_alta"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Fecha Corte", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["f_corte"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Usuario Corte", false, "", false, "IZQ", 0);
                    ImprimirMonto(anchoRecibo, YActual, dr["u_corte"].ToString(), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    // From here on, each total takes two lines. The first holds the label with the
                    // count in parentheses, formatted by fCantidad. The second, 10 points lower,
                    // holds the amount formatted by fTotales and right-aligned. So each total
                    // advances the cursor by 20 points.
                    Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA1 + " (" + clsUtilerias.fCantidad(dr["ctaIVA1"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["IVA1"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA2 + " (" + clsUtilerias.fCantidad(dr["ctaIVA2"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["IVA2"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_Articulos + " con " + clsGlobales.Current.N_IVA1 + " (" + clsUtilerias.fCantidad(dr["ctaArtsIVA"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["VTASIVA"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    // An exception here, for example from a column the table lacks, is swallowed
                    // and the rest of the row still prints. If the exception comes while the
                    // label's arguments are being built, nothing is drawn and the cursor does not
                    // move. If it comes later, the label line stays and the amount is missing.
                    try
                    {


                    Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_Articulos + " Tasa 0% (" + clsUtilerias.fCantidad(dr["ctaArtsTasa0"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["VTASTasa0"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;
                    }
                    catch { }




                    Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_Articulos + " sin " + clsGlobales.Current.N_IVA1 + " (" + clsUtilerias.fCantidad(dr["ctaArtsSinIVA"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["vtassinIva"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    // The label's prefix words come from the global names in clsGlobales.Current,
                    // so the printed wording depends on how those are configured.
                    Preparar_Impresion(10, YActual, _Font, false, "Total " + clsGlobales.Current.N_Ventas +" (" + clsUtilerias.fCantidad(dr["ctaVentas"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["totalVentas"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    Preparar_Impresion(10, YActual, _Font, false, "Total utilidad", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["totalUtilidad"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;


                    Preparar_Impresion(10, YActual, _Font, false, "Total " + clsGlobales.Current.N_Ventas + " a crédito (" + clsUtilerias.fCantidad(dr["ctaVentasCredito"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["ventasCredito"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    Preparar_Impresion(10, YActual, _Font, false, "Total " + clsGlobales.Current.N_Ventas +" canceladas (" + clsUtilerias.fCantidad(dr["ctaVentasCanceladas"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["ventasCanceladas"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    Preparar_Impresion(10, YActual, _Font, false, "Saldo inicial (" + clsUtilerias.fCantidad(dr["ctaSaldoInicial"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["saldoInicial"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Ingresos x " + clsGlobales.Current.N_Ventas + " (" + clsUtilerias.fCantidad(dr["ctaIngresosVentas"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["ingresosVtas"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Otros Ingresos (" + clsUtilerias.fCantidad(dr["ctaOtrosIngresos"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["otrosIngresos"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    // Convert.ToDecimal parses with the current culture, so the stored amounts
                    // must be in that culture's number format. A null or empty field counts as 0;
                    // a field that is not a number throws and crashes crearPDF, because nothing
                    // catches it here.
                    decimal totalIngresos = aDecimal(dr["saldoInicial"]) +
                        aDecimal(dr["ingresosVtas"]) +
                        aDecimal(dr["otrosIngresos"]);

                    Preparar_Impresion(10, YActual, _Font, false, "Total Ingresos", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    // This call passes the decimal sum itself, whereas the other amount lines pass
                    // column text.
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(totalIngresos), false, "", _Font);
                    YActual = YActual + 10;

                    // An extra 10-point gap separates the income block from the expense block,
                    // with no separator line.
                    YActual = YActual + 10;
                    Preparar_Impresion(10, YActual, _Font, false, "Egresos x Compras (" + clsUtilerias.fCantidad(dr["ctaEgresosCompras"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["egresosCompras"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    Preparar_Impresion(10, YActual, _Font, false, "Otros Egresos (" + clsUtilerias.fCantidad(dr["ctaOtrosEgresos"], (decimal)0) + ")", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["otrosEgresos"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    // Same rule as the income total: both fields must be empty or parse as decimals
                    // in the current culture, or the report generation throws before the file is saved.
                    decimal totalEgresos = aDecimal(dr["egresosCompras"]) +
                        aDecimal(dr["otrosEgresos"]);

                    Preparar_Impresion(10, YActual, _Font, false, "Total Egresos", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(totalEgresos), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;
                    Preparar_Impresion(10, YActual, _Font, false, "Total Corte(s)", false, "", false, "IZQ", 0);
                    YActual = YActual + 10;
                    // Unlike the income and expense totals, this value is read as stored in the
                    // row and is not recomputed here.
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["totalCortes"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    _Font = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold);
                    // The Diferencia label is drawn bold and its amount regular. The font is
                    // switched back between the two calls.
                    Preparar_Impresion(10, YActual, _Font, false, "Diferencia", false, "", false, "IZQ", 0);
                    _Font = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Regular);
                    YActual = YActual + 10;
                    ImprimirMonto(anchoRecibo, YActual, clsUtilerias.fTotales(dr["diferenciaSistema"].ToString(), (decimal)0), false, "", _Font);
                    YActual = YActual + 10;

                    // Two rules 5 points apart mark the end of each row's block before the next
                    // row begins.
                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                    _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
                    YActual = YActual + 5;

                }
            }

            try
            {
                // The name is built from the current time down to the second, following the given
                // format string.
                nombreArchivo = "rptCorte" + System.DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";

                _documentoPDF.Info.Title = "Reporte Corte";

                // The path is joined with a backslash, so rutaBase is expected without a trailing
                // separator. Any save error is turned into msgRespuesta and a false result.
                _documentoPDF.Save(rutaBase + "\\" + nombreArchivo);

                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
            }
            return false;

        }
        /// <summary>
        /// Draws three lines at x=10: the company name in bold, the report title, and the print
        /// time formatted by the current culture. Each line is 10 points below the last. The
        /// function returns the cursor moved down 30 points, and leaves _Font set to regular.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            _Font = new PdfSharp.Drawing.XFont("Arial", 09, PdfSharp.Drawing.XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            _Font = new PdfSharp.Drawing.XFont("Arial", 09, PdfSharp.Drawing.XFontStyleEx.Regular);
            YActual = YActual + 10;

            Preparar_Impresion(10, YActual, _Font, false, "Reporte Corte", false, "", false, "IZQ", 0);
            YActual = YActual + 10;


            Preparar_Impresion(10, YActual, _Font, false, "Impresión " + System.DateTime.Now.ToString(), false, "", false, "IZQ", 0);
            YActual = YActual + 10;
            return YActual;
        }

        /// <summary>
        /// Called from crearPDF after the empty-table check and before the document is rebuilt.
        /// </summary>
        private void cargarOpcionesPtoVta()
        {
            Telnevo.Ventas.mdlOpcionesPtoVta opVta;
            new Ventas.clsOpnPtoVta().cargarOpcionesPtoVta(out opVta);
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so both fall into the zero
        /// case, as does text that is only whitespace. Example: a DBNull saldoInicial adds 0 to the
        /// income sum.
        /// </summary>
        private decimal aDecimal(object valor)
        {
            string texto = Convert.ToString(valor);
            return string.IsNullOrWhiteSpace(texto) ? 0 : Convert.ToDecimal(texto);
        }
    }
}

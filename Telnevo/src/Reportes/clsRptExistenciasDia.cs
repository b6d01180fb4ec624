/*
 * Builds a one-day stock report as a PDF. For each article, it shows opening stock, entries,
 * exits, sales, closing stock, a unit price and the sales amount. The date-only overload picks a
 * query dialect from the active connection's driver name and fetches the rows. It then hands the
 * table to the DataTable overload, which totals the columns, draws a summary band and a row per
 * article, and saves the file. All drawing goes through the shared `_graph`/`_tf` fields. They
 * always point at the most recent page and are rebuilt whenever a page is added, so headers and
 * rows land on that page. `_Font` is likewise shared and is reassigned before each group of
 * drawing calls.
 */
using PdfSharp.Pdf;
using System;
using Telnevo.Conexiones;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System.Data;
using Telnevo.Reportes;

namespace Telnevo.Reportes
{
    class clsRptExistenciasDia
    {
        /// <summary>
        /// Replaced with a fresh document at the start of each report, so one instance can produce
        /// several reports in turn without pages piling up.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument _documentoPDF = new PdfSharp.Pdf.PdfDocument();
        private PdfSharp.Pdf.PdfPage _paginaPDF;
        /// <summary>
        /// Bound to one page only; crearNuevaPagina rebuilds it together with `_tf` after every
        /// AddPage.
        /// </summary>
        private PdfSharp.Drawing.XGraphics _graph;//"graficos" para la página
        private XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
        /// <summary>
        /// Wraps `_graph`, so it must be recreated whenever `_graph` changes, or text would go to
        /// the previous page.
        /// </summary>
        private PdfSharp.Drawing.Layout.XTextFormatter _tf;//formateador de objetos dentro de la página.

        #region"Dibujar en el PDF"
        /// <summary>
        /// Draws a text whose top-left corner sits at (X, Y), in a box sized to the text's measured
        /// width and height. Multilinea reflows the text to fit a width of `ancho` points.
        /// LimitarTamanoTexto alone cuts it to `ancho` characters. With etiketa set and a non-empty
        /// text, a label is either placed on its own line above (AlineacionEtiketa "ARRIBA") or
        /// prefixed to the text. Every call in this class passes false for all three switches, so
        /// they reduce to a plain draw. Any exception is logged with the text and label instead of
        /// being raised.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double HEL = 0;
                double WEL = 0;

                // Reshaping only applies when one of the two switches is on and there is something
                // to reshape.
                if (LimitarTamanoTexto | Multilinea)
                {

                    if ((Texto != ""))
                    {
                        if (Multilinea)
                        {
                            double iAnchoenLetras;
                            // Converts the point width into a count of characters so the utility
                            // can wrap by character count.
                            iAnchoenLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);

                            // ObtenerAnchoenLetras returns 0 when the width is 0 or negative; 50
                            // characters is then used as the wrap width.
                            if (iAnchoenLetras <= 0)
                            {
                                iAnchoenLetras = 50;

                            }
                            clsGlobalesApp.Bitacora("letras:" + iAnchoenLetras.ToString());
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(iAnchoenLetras));
                        }
                        else
                        {
                            Texto = Texto.Substring(0, ancho);
                        }
                    }
                }




                XRect Hrr;
                string pTexto;

                // The label is only drawn when there is text; an empty text with etiketa true
                // falls through to drawing the bare empty text.
                if ((etiketa) & (Texto != ""))
                {

                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        pTexto = Texto;

                        HEL = _graph.MeasureString(Etiketa, LaLetra).Height;
                        WEL = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        Hrr = new XRect(X, Y, WEL, HEL);
                        // The label gets its own box at the original Y; Y is then moved down by
                        // the label's height so the text starts just below it.
                        _tf.DrawString(Etiketa + "", LaLetra, XBrushes.Black, Hrr, XStringFormats.TopLeft); ;

                        Y += HEL;

                    }
                    else
                    {

                        // Any alignment other than "ARRIBA" puts the label inline, separated by
                        // one space.
                        pTexto = Etiketa + " " + Texto;
                    }


                }
                else
                {

                    pTexto = Texto;
                }

                HEL = _graph.MeasureString(pTexto, LaLetra).Height;
                WEL = _graph.MeasureString(pTexto, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                // The box is exactly as large as the measured string, so the formatter never has
                // to wrap a single-line text.
                Hrr = new XRect(X, Y, WEL, HEL);
                _tf.DrawString(pTexto, LaLetra, XBrushes.Black, Hrr, XStringFormats.TopLeft);

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }

        }


        /// <summary>
        /// Thin black rule (0.5 point pen) used to separate detail rows and frame the column
        /// header.
        /// </summary>
        void dibujarLinea(double X1, double Y1, double X2, double Y2)
        {
            PdfSharp.Drawing.XPen tlapiz = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, 0.5f);
            _graph.DrawLine(tlapiz, X1, Y1, X2, Y2);
        }


        /// <summary>
        /// Estimates how many characters fit in AnchoPuntos by growing a string of '0' characters
        /// until its measured width reaches or exceeds the target. It returns that length. For
        /// example, if each '0' measured 5 points and AnchoPuntos were 23, the loop would stop at 5
        /// characters (25 ≥ 23). A width of 0 or less skips the loop and returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, PdfSharp.Drawing.XFont TipoLetra, XGraphics laGraph)
        {

            string rst = "";
            double iWidth = 0;

            while (AnchoPuntos > iWidth)
            {
                rst += "0";
                iWidth = laGraph.MeasureString(rst, TipoLetra).Width;
            }
            return rst.Length;
        }

        /// <summary>
        /// Draws an amount right-aligned so its right edge ends at X, which lines up numbers of
        /// different lengths in a column. For example, a string 30 points wide with X = 230
        /// occupies 200 to 230. When etiketar is true, the label is drawn left-aligned 140 points
        /// to the left of X on the same line. Every call here passes false, so only the amount is
        /// drawn.
        /// </summary>
        void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, PdfSharp.Drawing.XFont LaLetra)
        {
            double iHeight = _graph.MeasureString(Monto, LaLetra).Height;
            double iWidth = _graph.MeasureString(Monto, LaLetra).Width;

            double XP;

            // Shifting the start left by the measured width is what turns a left-anchored draw
            // into right alignment.
            XP = X - iWidth;
            XRect nrr = new XRect(XP, Y, iWidth, iHeight);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, nrr, XStringFormats.TopLeft);


            // Without a label the method ends after the amount.
            if (!etiketar)
            {
                return;
            }
            iHeight = _graph.MeasureString(Etiketa, LaLetra).Height;
            iWidth = _graph.MeasureString(Etiketa, LaLetra).Width;
            // Fixed 140-point offset from the amount's right edge for the label's left edge.
            X = X - (140);
            nrr = new XRect(X, Y, iWidth, iHeight);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, nrr, XStringFormats.TopLeft);


        }

        #endregion


        /// <summary>
        /// Builds the per-article query for the given day, runs it through clsConexion.GetData3 and
        /// passes the table to the DataTable overload. Returns that overload's file path, or ""
        /// with msgRespuesta set on failure.
        /// </summary>
        public string crearPDF(DateTime fecha, out string msgRespuesta)
        {
            // The SQL Server query parses the date with style 103, which reads dd/mm/yyyy, so the
            // default format must stay day-first.
            string diaP = fecha.ToString("dd/MM/yyyy");

            string query;
            // The driver name selects the dialect: Access needs #...# date literals and
            // iif/isnull/csng, while the other branch uses T-SQL isnull and Convert(date, ...).
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals inside #...# are read month-first, hence the re-format for
                // this branch only.
                diaP = fecha.ToString("MM/dd/yyyy");

                // The outer select derives the totals from the inner per-article columns. entradas
                // = compra + entrada + agregar + ajustes, and ifin = iini + entradas − (salidas +
                // venta). With iini 10, compra 5, entrada 2, agregar 0, ajustes 1, salidas 3 and
                // venta 4, that gives entradas 8 and ifin 10 + 8 − 7 = 11. Each movement subquery
                // is repeated inside iif(isnull(x), 0, x) so a day with no rows yields 0 instead
                // of null. The day window is "between #d# and #d# +1", from the day's midnight to
                // the next. iini is the first oldExistencia logged that day by id, else the last
                // NEWExistencia before the day, else 0.
                query = "SELECT codigo, descripcion, iini, (csng(compra) + csng(entrada) + csng(agregar) + csng(ajustes)) as entradas, salidas, venta, " +
    "((csng(iini) + (csng(compra) + csng(entrada) + csng(agregar) + csng(ajustes))) - (csng(salidas) + csng(venta))) AS ifin, precioBruto, total " +
    "FROM " +
    "(SELECT codigo, he.descripcion, " +
    "iif( isnull( (select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and (fechaa between #" + diaP + "# and #" + diaP + "# +1) order by id)), iif( isnull((select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and fechaa < #" + diaP + "# order by id desc)), 0, (select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and fechaa < #" + diaP + "# order by id desc)), (select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and (fechaa between #" + diaP + "# and #" + diaP + "# +1) order by id) ) AS iini , " +
    "iif( isnull( (select sum(DetalleCompra.cantidad) as compra from compras inner join DetalleCompra on compras.id = DetalleCompra.IdCompra where (compras.fechaa between #" + diaP + "# and #" + diaP + "# +1) and (compras.Baja = 0 or compras.baja is null) and DetalleCompra.codigoart = he.Codigo)), 0, (select sum(DetalleCompra.cantidad) as compra from compras inner join DetalleCompra on compras.id = DetalleCompra.IdCompra where (compras.fechaa between #" + diaP + "# and #" + diaP + "# +1) and (compras.Baja = 0 or compras.baja is null) and DetalleCompra.codigoart = he.Codigo)) AS compra , " +
    "iif(isnull( (select sum(cantidad) AS entrada from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'ENTRADA' and (tbles.falta between #" + diaP + "# and #" + diaP + "# +1) and codigoart = he.Codigo)), 0, (select sum(cantidad) AS entrada from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'ENTRADA' and (tbles.falta between #" + diaP + "# and #" + diaP + "# +1) and codigoart = he.Codigo)) AS entrada , " +
    "iif( isnull( (select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%ajuste%') and (fechaa between #" + diaP + "# and #" + diaP + "# +1))), 0, (select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%ajuste%') and (fechaa between #" + diaP + "# and #" + diaP + "# +1))) as ajustes , " +
    "iif( isnull( (select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%agregar inventario%') and (fechaa between #" + diaP + "# and #" + diaP + "# +1))), 0, (select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%agregar inventario%') and (fechaa between #" + diaP + "# and #" + diaP + "# +1))) as agregar , " +
    "iif( isnull( (select sum(cantidad) AS salidas from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'SALIDA' and (tbles.falta between #" + diaP + "# and #" + diaP + "# +1) and codigoart = he.Codigo)), 0, (select sum(cantidad) AS salidas from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'SALIDA' and (tbles.falta between #" + diaP + "# and #" + diaP + "# +1) and codigoart = he.Codigo)) AS salidas , " +
    "iif( isnull( (select sum(DetalleVtas.cantidad) as venta from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and (ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo)) , 0, (select sum(DetalleVtas.cantidad) as venta from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo)) AS venta , " +
    "iif( isnull( (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo order by DetalleVtas.id)), iif( isnull( (select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and fechaa <= #" + diaP + "# order by id desc)), iif( isnull( (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where ventas.fechaa < #" + diaP + "# and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo order by DetalleVtas.id desc)), iif( isnull((select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and fechaa > #" + diaP + "# +1 order by id)), 0,(select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and fechaa > #" + diaP + "# +1 order by id)), (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where ventas.fechaa < #" + diaP + "# and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo order by DetalleVtas.id desc) ), (select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and fechaa <= #" + diaP + "# order by id desc) ), (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo order by DetalleVtas.id) ) AS precioBruto  , " +
    "iif( isnull( (select sum(DetalleVtas.importe) as total from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo)), 0, (select sum(DetalleVtas.importe) as total from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (ventas.fechaa between #" + diaP + "# and #" + diaP + "# +1) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo)) AS total " +
    "FROM articulos AS he)  AS derivada " +
    "ORDER BY descripcion;";
            }
            else
            {
                // Same columns as the Access query, with isnull(x, 0) in place of iif and a day
                // match by comparing Convert(date, ...) values. precioBruto falls back in order:
                // first sale price that day, then the latest preciovta4 dated on or before the
                // day, then the last sale price before the day, then the earliest preciovta4 after
                // the day, else 0. Cancelled purchases and sales (Baja not 0 and not null) are
                // excluded from compra, venta, precioBruto and total.
                query = "select codigo, descripcion, iini, (compra + entradas + agregar + ajustes) as entradas, salidas, venta ," +
"(iini + (compra + entradas + agregar + ajustes) - (salidas + venta)) as ifin , precioBruto, total from( " +
"select codigo, he.descripcion,  " +
" isnull((select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and Convert(date, fechaa) = Convert(date, '" + diaP + "', 103) order by id), " +
" isnull((select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and Convert(date, fechaa) < Convert(date, '" + diaP + "', 103) order by id desc), 0)) as iini  " +
", isnull((select sum(DetalleCompra.cantidad) as compra from compras inner join DetalleCompra on compras.id = DetalleCompra.Idcompra where " +
"(Convert(date, compras.fechaa) = Convert(date, '" + diaP + "', 103) and(compras.Baja = 0 or compras.baja is null) and DetalleCompra.codigoart = he.Codigo) ), 0) as compra  " +
", isnull((select sum(cantidad) AS entradas from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'ENTRADA' and(Convert(date, tbles.falta) = Convert(date, '" + diaP + "', 103)) and codigoart = he.Codigo), 0) as entradas " +
", isnull((select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%ajuste%') and Convert(date, fechaa) = Convert(date, '" + diaP + "', 103)), 0) as ajustes " +
", isnull((select sum(cantidad) from Hist_Existencia where CodigoArt = he.Codigo and (concepto like '%agregar inventario%') and Convert(date, fechaa) = Convert(date, '" + diaP + "', 103)), 0) as agregar  " +
", isnull((select sum(cantidad) AS salidas from tblDetalleES inner join tbles on tblDetalleES.ides = tbles.id where tbles.tipo like 'SALIDA' and(Convert(date, tbles.falta) = Convert(date, '" + diaP + "', 103)) and codigoart = he.Codigo), 0) as salidas  " +
", isnull((select sum(DetalleVtas.cantidad) as venta from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (Convert(date, ventas.fechaa) = Convert(date, '" + diaP + "', 103) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo) ), 0) as venta  " +
", isnull(isnull( (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (Convert(date, ventas.fechaa) = Convert(date, '" + diaP + "', 103) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo) order by DetalleVtas.id  ), isnull( (select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and Convert(date, fechaa) <= Convert(date, '" + diaP + "', 103) order by id desc) , isnull( (select top 1 DetalleVtas.precio from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (Convert(date, ventas.fechaa) < Convert(date, '" + diaP + "', 103) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo) order by DetalleVtas.id desc) , (select top 1 preciovta4 from Hist_precio where CodigoArt = he.Codigo and Convert(date, fechaa) > Convert(date, '" + diaP + "', 103) order by id) ) ) ), 0) as precioBruto  " +
", isnull((select sum(DetalleVtas.importe) as total from ventas inner join DetalleVtas on ventas.id = DetalleVtas.IdVenta where (Convert(date, ventas.fechaa) = Convert(date, '" + diaP + "', 103) and(ventas.Baja = 0 or ventas.baja is null) and DetalleVtas.codigoart = he.Codigo) ), 0) as total " +
" from articulos he " +
") derivada order by descripcion"
;
            }

            // One row per article, ordered by description, with the column names the drawing code
            // reads: codigo, descripcion, iini, entradas, salidas, venta, ifin, precioBruto and
            // total.
            DataTable dt = clsConexion.GetData3(query);

            return crearPDF(fecha, dt, out msgRespuesta);

        }

        /// <summary>
        /// Renders a table with the columns named in the query and saves it as a PDF. It returns
        /// the full path on success, or "" with msgRespuesta describing the failure. The layout is
        /// a page header, a summary band with the article count and column totals, a detail header,
        /// and then one ruled line per row. New pages with repeated headers begin once the cursor
        /// reaches 800 points.
        /// </summary>
        public string crearPDF(DateTime fechaDe, DataTable dtResultados, out string msgRespuesta)
        {
            msgRespuesta = "";
            decimal totalImporte;
            decimal totalEntradas;//agregar ajustes
            decimal totalSalidas;
            decimal totalVentas;
            decimal totalInicial;
            decimal totalFinal;

            // If summing fails, for example on a value that cannot be converted to decimal, the
            // report is still drawn. The totals then hold whatever had been added before the
            // failure, and the message stays set even when the file is saved.
            if (!obtenerGranTotal(dtResultados, out totalImporte, out totalEntradas, out totalSalidas, out totalVentas, out totalInicial, out totalFinal))
            {
                msgRespuesta = "No se pudo sumarizar cantidades.";
            }
            try
            {

                // Page, graphics and formatter are created together, since the drawing helpers
                // read all three from fields.
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

                int count = 0;
                double YActual = 10;

                YActual = imprimirEncabezadoPDF(YActual, fechaDe.ToString("dd/MMM/yyyy"));
                YActual += 10;

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                // Summary labels start at x = 100, 170, …, 530, and each total below is
                // right-aligned 50 points to the right of its label.
                Preparar_Impresion(100, YActual, _Font, false, clsGlobales.Current.N_Articulos, false, "", false, "IZQ", 0);
                Preparar_Impresion(170, YActual, _Font, false, "I. Inicial: ", false, "", false, "IZQ", 0);
                Preparar_Impresion(240, YActual, _Font, false, "Entradas: ", false, "", false, "IZQ", 0);
                Preparar_Impresion(310, YActual, _Font, false, "Salidas: ", false, "", false, "IZQ", 0);
                Preparar_Impresion(380, YActual, _Font, false, "I. Final: ", false, "", false, "IZQ", 0);
                Preparar_Impresion(450, YActual, _Font, false, "Venta: ", false, "", false, "IZQ", 0);
                Preparar_Impresion(530, YActual, _Font, false, "Total: ", false, "", false, "IZQ", 0);

                YActual += 10;

                _Font = new XFont("Arial", 10, XFontStyleEx.Bold);
                // A null table makes Rows throw; the count then prints as "0".
                try
                {
                    ImprimirMonto(150, YActual, dtResultados.Rows.Count.ToString(), false, "", _Font);
                }
                catch
                {
                    ImprimirMonto(150, YActual, "0", false, "", _Font);
                }
                ImprimirMonto(220, YActual, clsUtilerias.fCantidad(totalInicial), false, "", _Font);
                ImprimirMonto(290, YActual, clsUtilerias.fCantidad(totalEntradas), false, "", _Font);
                ImprimirMonto(360, YActual, clsUtilerias.fCantidad(totalSalidas), false, "", _Font);
                ImprimirMonto(430, YActual, clsUtilerias.fCantidad(totalFinal), false, "", _Font);
                ImprimirMonto(500, YActual, clsUtilerias.fCantidad(totalVentas), false, "", _Font);
                ImprimirMonto(580, YActual, clsUtilerias.fMoneda(totalImporte), false, "", _Font);

                YActual += 10;

                // The header helper works on a copy of the cursor, so the caller adds the 25
                // points it uses (10 + 2 + 12, plus 1).
                imprimirEncabezadoDetalle(YActual);

                YActual += 25;
                try
                {
                    // Each row uses a 6-point font for the code and an 8-point font for the rest.
                    // Amounts are right-aligned at 230, 285, 340, 395, 450, 510 and 580, which
                    // place them under the header labels drawn left-aligned further left.
                    foreach (DataRow dr in dtResultados.Rows)
                    {
                        _Font = new XFont("Arial", 6, XFontStyleEx.Regular);
                        // Codes longer than 12 characters and descriptions longer than 20 are cut
                        // so they stay inside their column.
                        if (dr["codigo"].ToString().Length > 12)
                        {
                            Preparar_Impresion(10, YActual, _Font, false, dr["codigo"].ToString().Substring(0, 12), false, "", false, "IZQ", 0);
                        }
                        else
                        {
                            Preparar_Impresion(10, YActual, _Font, false, dr["codigo"].ToString(), false, "", false, "IZQ", 0);

                        }
                        _Font = new XFont("Arial", 8, XFontStyleEx.Regular);

                        if (dr["descripcion"].ToString().Length > 20)
                        {
                            Preparar_Impresion(70, YActual, _Font, false, dr["descripcion"].ToString().Substring(0, 20), false, "", false, "IZQ", 0);
                        }
                        else
                        {
                            Preparar_Impresion(70, YActual, _Font, false, dr["descripcion"].ToString(), false, "", false, "IZQ", 0);
                        }
                        ImprimirMonto(230, YActual, clsUtilerias.fCantidad(dr["iini"],0), false, "", _Font);
                                // A value that clsUtilerias.fCantidad or fMoneda cannot format
                                // leaves that cell blank instead of stopping the row. Only
                                // entradas, precioBruto and total are guarded this way.
                                try {
                        ImprimirMonto(285, YActual, clsUtilerias.fCantidad(dr["entradas"], 0), false, "", _Font);
                                }
                        catch { }
                        ImprimirMonto(340, YActual, clsUtilerias.fCantidad(dr["salidas"], 0), false, "", _Font);
                        ImprimirMonto(395, YActual, clsUtilerias.fCantidad(dr["ifin"], 0), false, "", _Font);
                        ImprimirMonto(450, YActual, clsUtilerias.fCantidad(dr["venta"], 0), false, "", _Font);
                        try
                        {
                            ImprimirMonto(510, YActual, clsUtilerias.fMoneda(dr["precioBruto"]), false, ":", _Font);
                        }
                        catch { }
                        try
                        {
                            ImprimirMonto(580, YActual, clsUtilerias.fMoneda(dr["total"]), false, ":", _Font);
                        }
                        catch { }

                        // 12 points of row height, the separator rule, then 2 points of gap before
                        // the next row.
                        YActual += 12;
                        dibujarLinea(10, YActual, 580, YActual);
                        YActual += 2;


                        // count is the index of the row just drawn, so it is always below the row
                        // count here. A page break therefore happens whenever the cursor has
                        // reached 800.
                        YActual = validarNuevaPagina(count, YActual, 800, fechaDe.ToString("dd/MMM/yyyy"), dtResultados);

                        count++;
                    }
                }
                catch { }

                // End marker drawn at the cursor's final position, on whichever page is current.
                Preparar_Impresion(120, YActual, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }
            // A timestamp in the name gives each run its own file in the shared reports folder.
            string nombreArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\reportes\\" + "Reporte de existencias por dia" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
            try
            {
                _documentoPDF.Info.Title = "Reporte de existencias por dia";
                _documentoPDF.Save(nombreArchivo);
                return nombreArchivo;
            }
            catch (Exception ex)
            {
                // A failed save returns "" like the drawing failure, so callers can test the
                // return value alone.
                msgRespuesta = "Error al guardar archivo PDF,\r\n" +
                    "probablemente esté abierto por otro usuario.\r\n" + nombreArchivo + "\r\n" + ex.Message;
                return "";
            }

        }
        /// <summary>
        /// Adds up the six numeric columns over all rows into the out parameters, which start at 0.
        /// Returns true when every row converted, false when any Convert.ToDecimal threw (including
        /// on DBNull or a null table). On false, the outs hold the partial sums reached up to that
        /// point.
        /// </summary>
        bool obtenerGranTotal(DataTable dtResultados, out decimal total, out decimal entradas, out decimal salidas, out decimal ventas, out decimal iini, out decimal ifin)
        {
            total = 0;
            entradas = 0;
            salidas = 0;
            ventas = 0;
            iini = 0;
            ifin = 0;
            try
            {
                foreach (DataRow dr in dtResultados.Rows)
                {
                    total += Convert.ToDecimal(dr["total"]);
                    entradas += Convert.ToDecimal(dr["entradas"]);
                    salidas += Convert.ToDecimal(dr["salidas"]);
                    ventas += Convert.ToDecimal(dr["venta"]);
                    iini += Convert.ToDecimal(dr["iini"]);
                    ifin += Convert.ToDecimal(dr["ifin"]);
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Draws the per-page header and returns the cursor below it. Starting at 10, it moves to
        /// 20, then 30, then 42. The page number and print time are placed at fixed y = 10 no
        /// matter what YActual is passed.
        /// </summary>
        double imprimirEncabezadoPDF(double YActual, string fechaDe)
        {
            _Font = new XFont("Arial", 7, XFontStyleEx.Regular);
            // PageCount is read after the page was added, so it equals the number of the page
            // being drawn.
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);

            Preparar_Impresion(350, 10, _Font, false, "F. impresión " + DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);

            YActual += 10;

            _Font = new XFont("Arial", 9, XFontStyleEx.Italic);
            Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;

            _Font = new XFont("Arial", 12, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de existencias del dia " + fechaDe, false, "", false, "IZQ", 0);
            YActual += 12;
            return YActual;
        }

        /// <summary>
        /// Draws the detail column titles between two rules, using a 7-point bold font. YActual is
        /// a value copy, so the caller must advance its own cursor past the 24 points drawn here.
        /// </summary>
        void imprimirEncabezadoDetalle(double YActual)
        {
            YActual += 10;
            dibujarLinea(10, YActual, 580, YActual);
            YActual += 2;

            _Font = new XFont("Arial", 7, XFontStyleEx.Bold);

            Preparar_Impresion(10, YActual, _Font, false, "Código", false, "", false, "IZQ", 0);
            Preparar_Impresion(70, YActual, _Font, false, "Descripción", false, "", false, "IZQ", 0);
            Preparar_Impresion(190, YActual, _Font, false, "I. Inicial", false, "", false, "IZQ", 0);
            Preparar_Impresion(250, YActual, _Font, false, "Entradas", false, "", false, "IZQ", 0);
            Preparar_Impresion(310, YActual, _Font, false, "Salidas", false, "", false, "IZQ", 0);
            Preparar_Impresion(370, YActual, _Font, false, "I. Final", false, "", false, "IZQ", 0);
            // The sales column title comes from the global settings, as does the summary's article
            // label.
            Preparar_Impresion(430, YActual, _Font, false, clsGlobales.Current.N_Venta, false, "", false, "IZQ", 0);
            Preparar_Impresion(470, YActual, _Font, false, "Precio Bruto", false, "", false, "IZQ", 0);
            Preparar_Impresion(550, YActual, _Font, false, "Total", false, "", false, "IZQ", 0);

            YActual += 12;
            dibujarLinea(10, YActual, 580, YActual);

            // Leaves the shared font at 9-point regular for the caller.
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
        }

        /// <summary>
        /// Starts a new page with a full header and column titles when rows remain and YActual has
        /// reached limiteCrecimiento. It returns the cursor for the next row, or YActual unchanged.
        /// </summary>
        double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento, string fechaDe, DataTable dtResultados)
        {
            if (impresos < dtResultados.Rows.Count && YActual >= limiteCrecimiento)
            {
                YActual = crearNuevaPagina(YActual, fechaDe);
                imprimirEncabezadoDetalle(YActual);

                // Same 25-point step as after the first detail header.
                YActual += 25;
            }
            return YActual;

        }
        /// <summary>
        /// Adds a page and rebinds `_graph` and `_tf` to it before drawing the page header, then
        /// returns the cursor below that header. The incoming YActual is discarded because the
        /// header restarts at 10.
        /// </summary>
        double crearNuevaPagina(double YActual, string fechaDe)
        {
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = imprimirEncabezadoPDF(10, fechaDe);
            return YActual;
        }





    }
}

/*
 * Builds a per-item profit report for a date range and writes it as a spreadsheet or as a PDF in
 * the shared Reportes folder. obtenerUtilidadArts runs one grouped query over sales and their
 * detail lines, then adds the profit columns in memory. The caller passes that DataTable back to
 * crearExcel or crearPDF, together with totals it has already formatted as text. The PDF path
 * keeps the document, current page, graphics context, text formatter and font in instance fields;
 * crearPDF resets them at its start and crearNuevaPagina replaces the page objects, so the drawing
 * helpers always write to the newest page. Both writers return the saved file's path, or an empty
 * string with the reason in msgRespuesta.
 */
using ClosedXML.Excel;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Telnevo.Conexiones;

namespace Telnevo.Reportes
{
    /// <summary>
    /// An instance can be reused, since each crearPDF call starts a new document, but calls on one
    /// instance must not overlap because they share the PDF fields.
    /// </summary>
    class clsRptUtilidadArts
    {
        #region "Consulta"
        /// <summary>
        /// One row per item sold in the range (sales with baja = 0, by fechar), with the columns
        /// crearExcel and crearPDF read. subtotal is the sale before taxes (importe less both taxes,
        /// plus what was withheld), so montoUtilidad = subtotal - totalCompra and mu is that profit
        /// over subtotal as a fraction. Returns null when the query fails.
        /// </summary>
        public DataTable obtenerUtilidadArts(DateTime fechaDe, DateTime fechaA)
        {
            // OleDb fills the ? placeholders by position, not by name, so these two parameters
            // must stay in the same order as the placeholders in the query.
            List<OleDbParameter> parametros = new List<OleDbParameter>();
            parametros.Add(new OleDbParameter("@fechaDe", fechaDe.Date));
            // Both bounds are set to midnight and the upper one is moved to the next day, and the
            // query compares it with <. Every sale on the last chosen day, at any time, is
            // therefore included, and choosing the same day for both bounds covers exactly that
            // day.
            parametros.Add(new OleDbParameter("@fechaA", fechaA.Date.AddDays(1)));
            // Grouping also by description, catalog and both tax rates means that an item code
            // sold under different descriptions or rates appears as several rows, each with its
            // own sums. Sales whose baja is 0 or null are counted, and any other value leaves the
            // sale out.
            DataTable dt = clsConexion.GetData("select d.codigoart as codigoArt, d.descripcion, d.catalogo, d.iva, d.iva2, sum(d.cantidad) as cant, sum(d.cantidad * d.p_compra) as totalCompra, " +
                "sum(d.importe - d.montoiva1 - d.montoiva2 + d.montoivaretenido + d.montoISR) as subtotal, sum(d.importe) as importeT " +
                "from ventas as v inner join detallevtas as d on v.id = d.idventa where v.fechar >= ? and v.fechar < ? and (v.baja = 0 or v.baja is null) " +
                "group by d.codigoart, d.descripcion, d.catalogo, d.iva, d.iva2 order by d.descripcion", parametros);
            // A failed query is passed through as null, and no columns are added.
            if (dt == null)
            {
                return null;
            }
            // Both added columns are typed decimal, which is what lets the direct (decimal) cast
            // below read montoUtilidad back.
            dt.Columns.Add("montoUtilidad", typeof(decimal));
            dt.Columns.Add("mu", typeof(decimal));
            foreach (DataRow row in dt.Rows)
            {
                // Convert.ToDecimal accepts whatever numeric type the provider returns for the
                // summed column.
                decimal subtotal = Convert.ToDecimal(row["subtotal"]);
                row["montoUtilidad"] = subtotal - Convert.ToDecimal(row["totalCompra"]);
                // For example, a subtotal of 200 and a totalCompra of 150 give a montoUtilidad of
                // 50 and an mu of 0.25. A subtotal of 100 with a totalCompra of 66.67 gives 0.3333
                // after rounding to four places. A zero subtotal stores 0 instead of dividing by
                // zero.
                row["mu"] = subtotal == 0 ? 0 : Math.Round((decimal)row["montoUtilidad"] / subtotal, 4);
            }
            return dt;
        }
        #endregion

        #region "Excel"
        /// <summary>
        /// Writes a title, the date range, a gray header row, eleven columns per result row in the
        /// same order as the header, and then a block of six totals. The totals arrive from the
        /// caller as text and are placed as given. Any exception from building or saving becomes
        /// msgRespuesta and an empty return.
        /// </summary>
        public string crearExcel(string fechaDe, string fechaA, DataTable dtResultados, string totalCantidad, string subtotalCompra, string subtotalVenta, string importe, string margenUtilidad, string montoUtilidad, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                using (XLWorkbook workbook = new XLWorkbook())
                {
                    // fila is the 1-based sheet row being written, and each block advances it so
                    // the next block starts below.
                    int fila = 1;
                    // The sheet name and the title both carry N_Articulos; the sheet name is cut to
                    // the 31 characters a sheet name may have.
                    var worksheet = workbook.Worksheets.Add(Microsoft.VisualBasic.Strings.Left("Reporte de utilidades "+ clsGlobales.Current.N_Articulos, 31));


                    worksheet.Cell(fila, 1).Style.Font.FontSize = 21d;
                    worksheet.Cell(fila, 1).Value = "Reporte de utilidades "+ clsGlobales.Current.N_Articulos;

                    fila++;

                    // Columns 2–3 and 5–6 are merged so the from and to texts have room, and each
                    // value goes into the first cell of its merge.
                    worksheet.Range(fila, 2, fila, 3).Merge();
                    worksheet.Range(fila, 5, fila, 6).Merge();

                    worksheet.Cell(fila, 1).Value = "Del:";
                    worksheet.Cell(fila, 2).Value = fechaDe;

                    worksheet.Cell(fila, 4).Value = "Al:";
                    worksheet.Cell(fila, 5).Value = fechaA;
                    // The two increments leave one empty row between the dates and the header.
                    fila++;fila++;

                    worksheet.Cell(fila, 1).Value = "Código:";
                    worksheet.Cell(fila, 2).Value = "Descripción:";
                    worksheet.Cell(fila, 3).Value = "Cantidad:";
                    worksheet.Cell(fila, 4).Value = "Subtotal compra:";
                    worksheet.Cell(fila, 5).Value = "Subtotal "+clsGlobales.Current.N_Venta;
                    worksheet.Cell(fila, 6).Value = "Importe:";
                    worksheet.Cell(fila, 7).Value = "Margen utilidad:";
                    worksheet.Cell(fila, 8).Value = "Monto utilidad:";
                    worksheet.Cell(fila, 9).Value = "Catálogo:";
                    worksheet.Cell(fila, 10).Value = clsGlobales.Current.N_IVA1 + ":";
                    worksheet.Cell(fila, 11).Value = clsGlobales.Current.N_IVA2 + ":";

                    // Only the header row's eleven cells get the gray fill.
                    worksheet.Range(fila, 1, fila, 11).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Gray;
                    fila++;

                    // An empty table writes no detail rows, but the header and the totals are
                    // still written.
                    foreach (DataRow row in dtResultados.Rows)
                    {
                        worksheet.Cell(fila, 1).Value = row["codigoArt"].ToString();
                        worksheet.Cell(fila, 2).Value = row["descripcion"].ToString();
                        worksheet.Cell(fila, 3).Value = row["cant"].ToString();

                        worksheet.Cell(fila, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        worksheet.Cell(fila, 4).Value = row["totalCompra"].ToString();

                        worksheet.Cell(fila, 5).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        worksheet.Cell(fila, 5).Value = row["subtotal"].ToString();

                        worksheet.Cell(fila, 6).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        worksheet.Cell(fila, 6).Value = row["importeT"].ToString();

                        // mu is the fraction from obtenerUtilidadArts, such as 0.25, and it is
                        // written without a number format; the PDF shows it multiplied by 100 as a
                        // percentage.
                        worksheet.Cell(fila, 7).Value = row["mu"].ToString();

                        worksheet.Cell(fila, 8).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        worksheet.Cell(fila, 8).Value = row["montoUtilidad"].ToString();

                        worksheet.Cell(fila, 9).Value = row["catalogo"].ToString();
                        worksheet.Cell(fila, 10).Value = row["iva"].ToString();
                        worksheet.Cell(fila, 11).Value = row["iva2"].ToString();
                        fila++;
                    }

                    // Skipping one row separates the totals block from the last detail row.
                    fila++;
                    worksheet.Cell(fila, 1).Value = "Total Cantidad";
                    // Each total sits in merged columns 4–5, with its label in column 1.
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Value = totalCantidad;
                    fila++;

                    worksheet.Cell(fila, 1).Value = "Subtotal compra:";
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    worksheet.Cell(fila, 4).Value = subtotalCompra;
                    fila++;

                    worksheet.Cell(fila, 1).Value = "Subtotal "+ clsGlobales.Current.N_Venta + ":";
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Value = subtotalVenta;
                    fila++;

                    worksheet.Cell(fila, 1).Value = "Importe:";
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    worksheet.Cell(fila, 4).Value = importe;
                    fila++;

                    worksheet.Cell(fila, 1).Value = "Margen utilidad:";
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    worksheet.Cell(fila, 4).Value = margenUtilidad;
                    fila++;

                    worksheet.Cell(fila, 1).Value = "Monto utilidad:";
                    worksheet.Range(fila, 4, fila, 5).Merge();
                    worksheet.Cell(fila, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    worksheet.Cell(fila, 4).Value = montoUtilidad;
                    fila++;

                    // The name joins the shared folder, a Reportes subfolder, a fixed prefix with
                    // N_Articulos, and the current time down to the second. The Reportes folder is
                    // not created here, so it must already exist for SaveAs to succeed.
                    string rutaExcel = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptUtilidad"+ clsGlobales.Current.N_Articulos + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
                    workbook.SaveAs(rutaExcel);

                    // Returning inside the using block still disposes the workbook after SaveAs
                    // has written the file.
                    return rutaExcel;
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "No se pudo crear excel. " + ex.Message;
            }
            // This line is reached only after the catch has run.
            return "";
        }

        #endregion

        #region "PDF"

        /// <summary>
        /// These fields are shared by the PDF helpers. _graph and _tf always belong to the newest
        /// page and every drawing method uses them, so crearPDF or crearNuevaPagina must set them
        /// before any helper runs.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        PdfPage _paginaPDF;
        XGraphics _graph;
        /// <summary>
        /// _Font starts at 9 pt for the heading and the totals. crearPDF switches it to 8 pt for
        /// the detail, and the headings of later pages, which also read _Font, use that smaller
        /// size.
        /// </summary>
        XFont _Font = new XFont("Arial", 9F, XFontStyleEx.Regular);
        XTextFormatter _tf;
        /// <summary>
        /// Draws Texto with its top-left corner at (X, Y). It can wrap the text to ancho points,
        /// cut it to ancho characters, or add a label either on the line above (ARRIBA) or on the
        /// same line with a space. Every call in this class passes false for Multilinea, etiketa
        /// and LimitarTamanoTexto, so only the plain draw of Texto runs there. Any exception is
        /// logged with the text and label and is not rethrown, so a failing line is simply missing
        /// from the page.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {

            try
            {
                double alto = 0;
                double tom = 0;
                string enc = "";

                // An empty Texto skips wrapping and cutting, and it also skips the label.
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        double anchoLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        // ObtenerAnchoenLetras returns 0 when ancho is 0 or less, and 50
                        // characters is then used as the wrap width.
                        if (anchoLetras <= 0) { anchoLetras = 50; }
                        Globales.clsGlobalesApp.Bitacora("letras:" + anchoLetras);
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(anchoLetras));
                    }
                    else
                    {
                        // Cutting keeps the first ancho characters. ancho must not exceed the text
                        // length, or Substring throws and the catch below logs the line instead of
                        // drawing it.
                        Texto = Texto.Substring(0, ancho);
                    }
                }
                //Si el concepto/Descripcion tiene etiqueta
                if ((etiketa && Texto != ""))
                {
                    // ARRIBA draws the label alone and moves Y down by its height, so the text
                    // lands on the next line. Any other value puts the label and the text on one
                    // line.
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        enc = Texto;

                        alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                        tom = _graph.MeasureString(Etiketa, LaLetra).Width;


                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect rect2 = new XRect(X, Y, tom, alto);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect2, XStringFormats.TopLeft);
                        Y = Y + alto; //Recorremos el Eje Y
                    }
                    else
                    {
                        enc = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    enc = Texto;
                }

                alto = _graph.MeasureString(enc, LaLetra).Height;
                tom = _graph.MeasureString(enc, LaLetra).Width;


                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rect = new XRect(X, Y, tom, alto);
                _tf.DrawString(enc, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }

        }
        /// <summary>
        /// Counts how many '0' characters it takes to reach AnchoPuntos. It grows the string one
        /// zero at a time until the measured width is at least AnchoPuntos, so the count is the
        /// first one that reaches or passes the width, not the last one that fits. For example,
        /// zeros 5 points wide and an AnchoPuntos of 12 give widths of 5, 10 and 15, so the result
        /// is 3. A width of 0 or less returns 0 without measuring anything.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string s = "";
            double calcular = 0;
            while (calcular < AnchoPuntos)
            {
                s += "0";
                calcular = laGraph.MeasureString(s, TipoLetra).Width;
            }
            return s.Length;
        }
        /// <summary>
        /// Places Monto so that its right edge lands exactly on X. When etiketar is true it also
        /// draws Etiketa starting 140 points left of X, but every call in this class passes false,
        /// so no label is drawn.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            //cuando es montos se imprimen alineados a la derecha!
            //Rectangulo imprimiendo

            double alto = _graph.MeasureString(Monto, LaLetra).Height;
            double tom = _graph.MeasureString(Monto, LaLetra).Width;
            // For example, an X of 300 and a measured width of 40 start the text at 260.
            double NuevaX = X - tom;


            XRect rect = new XRect(NuevaX, Y, tom, alto);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);

            if (!etiketar) return;
            alto = _graph.MeasureString(Etiketa, LaLetra).Height;
            tom = _graph.MeasureString(Etiketa, LaLetra).Width;


            X = X - 140;
            rect = new XRect(X, Y, tom, alto);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);


        }
        /// <summary>
        /// Lays out the heading and the six totals, then the column header and one line per row,
        /// starting a new page whenever a row reaches 800 points down, and finally saves. Building
        /// and saving are in separate try blocks, so msgRespuesta tells which one failed, and
        /// either failure returns an empty string.
        /// </summary>
        public string crearPDF(string fechaDe, string fechaA, DataTable dtResultados, string totalCantidad, string subtotalCompra, string subtotalVenta, string importe, string margenUtilidad, string montoUtilidad, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                // Resetting every shared field here means that a second call on the same instance
                // starts a fresh document instead of appending to the previous one.
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new XFont("Arial", 9F, XFontStyleEx.Regular);
                // impresos counts the rows already drawn and is what validarNuevaPagina compares
                // with the row count.
                int impresos = 0;

                double YActual = 10;
                // The heading takes 30 points, so starting at 10 and adding the extra gap puts the
                // first total at 50.
                YActual = imprimirEncabezadoPDF(YActual, fechaDe, fechaA);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "Total cantidad: ", false, "", false, "IZQ", 0);
                // Each label starts at x 10, each amount ends at x 300, and each line is 10 points
                // below the previous one.
                ImprimirMonto(300, YActual, totalCantidad, false, "", _Font);
                YActual += 10;

                Preparar_Impresion(10, YActual, _Font, false, "Subtotal compra: ", false, "", false, "IZQ", 0);
                ImprimirMonto(300, YActual, subtotalCompra, false, "", _Font);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "Subtotal " + clsGlobales.Current.N_Venta + ": ", false, "", false, "IZQ", 0);
                ImprimirMonto(300, YActual, subtotalVenta, false, "", _Font);
                YActual += 10;

                Preparar_Impresion(10, YActual, _Font, false, "Importe:", false, "", false, "IZQ", 0);
                ImprimirMonto(300, YActual, importe, false, "", _Font);
                YActual += 10;

                Preparar_Impresion(10, YActual, _Font, false, "Margen utilidad:", false, "", false, "IZQ", 0);
                ImprimirMonto(300, YActual, margenUtilidad, false, "", _Font);
                YActual += 10;
                Preparar_Impresion(10, YActual, _Font, false, "Monto utilidad: ", false, "", false, "IZQ", 0);
                ImprimirMonto(300, YActual, montoUtilidad, false, "", _Font);
                YActual += 10;

                _Font = new XFont("Arial", 8F, XFontStyleEx.Regular);
                YActual += 10;
                // The column header is drawn at YActual without moving it, and the following 10
                // points are the header's own line.
                imprimirEncabezadoDetalle(YActual);
                YActual += 10;

                foreach (DataRow row in dtResultados.Rows)
                {
                    //Imprimios dtResultados
                    if (row["codigoArt"].ToString().Length > 12) { Preparar_Impresion(10, YActual, _Font, false, row["codigoArt"].ToString().Substring(0, 12), false, "", false, "IZQ", 0); }
                    else { Preparar_Impresion(10, YActual, _Font, false, row["codigoArt"].ToString(), false, "", false, "IZQ", 0); }

                    if (row["descripcion"].ToString().Length > 20) { Preparar_Impresion(70, YActual, _Font, false, row["descripcion"].ToString().Substring(0, 20), false, "", false, "IZQ", 0); }
                    else { Preparar_Impresion(70, YActual, _Font, false, row["descripcion"].ToString(), false, "", false, "IZQ", 0); }
                    
                    // Each amount is right-aligned on its column's end: quantity at 230, purchase
                    // at 300, sale at 350, importe at 410, margin at 465 and profit at 540. The
                    // label strings have no effect because etiketar is false.
                    ImprimirMonto(230, YActual, clsUtilerias.fCantidad(row["cant"], 0), false, "Total cantidad:", _Font);
                    // A conversion or formatting error here leaves this cell empty and the row
                    // continues; the same holds for the margin and profit cells below.
                    try
                    {
                        ImprimirMonto(300, YActual, clsUtilerias.fTotales(row["totalCompra"], 0), false, "Subtotal compra:", _Font);
                    }
                    catch (Exception exc) { }
                    ImprimirMonto(350, YActual, clsUtilerias.fTotales(row["subtotal"], 0), false, "Subtotal venta:", _Font);
                    ImprimirMonto(410, YActual, clsUtilerias.fTotales(row["importeT"], 0), false, "Imporrte:", _Font);
                    try
                    {
                        // mu is a fraction, so 0.25 prints as 25.00 %.
                        ImprimirMonto(465, YActual, ((Convert.ToDecimal(row["mu"])) * 100).ToString("#,##0.00") + " %", false, ":", _Font);//Margen utilidad
                    }
                    catch (Exception exc) { }
                    try
                    {
                        ImprimirMonto(540, YActual, clsUtilerias.fTotales(row["montoUtilidad"], 0), false, ":", _Font);//Monto utilidad
                    }
                    catch (Exception exc) { }
                    // The catalog is drawn left-aligned from x 550, just after the profit column
                    // ends at 540.
                    Preparar_Impresion(550, YActual, _Font, false, row["catalogo"].ToString(), false, "", false, "IZQ", 0);

                    YActual += 10;
                    // Each row advances 10 points. Once Y reaches 800, a new page with the heading
                    // and the column header starts, and Y continues below them.
                    YActual = validarNuevaPagina(impresos, YActual, 800, fechaDe, fechaA, dtResultados);
                    // impresos is incremented after the check, so the check sees only the rows
                    // drawn before this one. After the last row it is still below the row count,
                    // so a last row that reaches 800 still opens a page that then holds only
                    // --fin--.
                    impresos++;
                } //fin de foreach
                Preparar_Impresion(120, YActual, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }
            catch (Exception ex)
            {
                // A failure while building the layout returns here without attempting to save.
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }
            try
            {
                // The timestamp uses the same "hh" format as the spreadsheet path, with the same
                // overwrite risk.
                string rutaPDF = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\Reporte de utilidades "+ clsGlobales.Current.N_Articulos + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                // The title is document metadata and does not print on the page.
                _documentoPDF.Info.Title = "Reporte de utilidades "+ clsGlobales.Current.N_Articulos;
                // Save throws if the folder is missing or the file is in use, and the catch below
                // turns that into msgRespuesta.
                _documentoPDF.Save(rutaPDF);
                return rutaPDF;
            }
            catch (Exception exc)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\NombreVenta\r\n" + exc.Message;
            }
            return "";
        }
        /// <summary>
        /// Draws the page number and the current time at a fixed Y of 10, whatever YActual is.
        /// Below YActual + 10 it draws the title and the date range one line apart, then returns
        /// YActual advanced by 30, so called with 10 it returns 40. The page number is the
        /// document's page count, which equals the current page's number because pages are only
        /// ever added at the end.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual, string fechaDe, string fechaA)
        {
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de utilidades "+ clsGlobales.Current.N_Articulos, false, "", false, "IZQ", 0);
            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Del: " + fechaDe, false, "", false, "IZQ", 0);
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + fechaA, false, "", false, "IZQ", 0);
            YActual += 10;
            return YActual;
        }
        /// <summary>
        /// Each title is left-aligned at a fixed x, while the amounts under them are right-aligned
        /// at their column ends in crearPDF, so moving a column means changing both places. Y is
        /// not advanced here.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            Preparar_Impresion(10, YActual, _Font, false, "Código", false, "", false, "IZQ", 0);
            Preparar_Impresion(70, YActual, _Font, false, "Descripción", false, "", false, "IZQ", 0);
            Preparar_Impresion(190, YActual, _Font, false, "Ttl cantidad", false, "", false, "IZQ", 0);
            Preparar_Impresion(250, YActual, _Font, false, "Sbtl compra", false, "", false, "IZQ", 0);
            Preparar_Impresion(310, YActual, _Font, false, "Sbtl "+clsGlobales.Current.N_Venta+"", false, "", false, "IZQ", 0);
            Preparar_Impresion(370, YActual, _Font, false, "Importe", false, "", false, "IZQ", 0);
            Preparar_Impresion(430, YActual, _Font, false, "Margen ut.", false, "", false, "IZQ", 0);
            Preparar_Impresion(490, YActual, _Font, false, "Monto ut.", false, "", false, "IZQ", 0);
            Preparar_Impresion(550, YActual, _Font, false, "Catálogo", false, "", false, "IZQ", 0);
        }
        /// <summary>
        /// Starts a new page only when impresos is below the row count and YActual has reached
        /// limiteCrecimiento. On a new page the heading ends at 40, the column header goes there,
        /// and 50 is returned, so detail rows resume at 50.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual,double limiteCrecimiento,string fechaDe, string fechaA, DataTable dtResultados)
        {
            if (impresos < dtResultados.Rows.Count && YActual >= limiteCrecimiento) //Crear nueva pagina
            {
                YActual = crearNuevaPagina(YActual, fechaDe, fechaA);
                imprimirEncabezadoDetalle(YActual);
                YActual += 10;
            }
            return YActual;
        }
        /// <summary>
        /// Adds a page and points _graph and _tf at it, which makes every later helper draw there.
        /// The incoming YActual is ignored, and the heading always starts at 10.
        /// </summary>
        private double crearNuevaPagina(double YActual, string fechaDe, string fechaA)
        {
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = imprimirEncabezadoPDF(10, fechaDe, fechaA);
            return YActual;
        }
        #endregion
    }
}

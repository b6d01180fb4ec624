/*
 * Turns a chosen date range into a per-day report of sales and payments in two currencies, then
 * writes it as both an Excel workbook and a PDF in the shared Reportes folder. Consultar clears
 * the old result, runs one grouped SQL query into dtVentas, calls crearExcel and then crearPDF,
 * and switches the form from the filter panel to the export panel. crearExcel adds up the four
 * running totals while writing rows, and crearPDF prints those same totals, so the two must run in
 * that order. Each saved file path is kept in the Tag of its open button, where the open and send
 * handlers read it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Telnevo.Utilerias;
using Telnevo.Globales;
using Telnevo.Conexiones;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;

namespace Telnevo.Forms
{
    public class frmRptDiarioVentas : Form
    {
        private IContainer components;
        private Label lblBitacora;
        private Panel panel1;
        private Button btnBitacora;
        private Button btnCerrar;
        private Panel pnlExportar;
        private Button btnEnviar;
        private Button btnPDF;
        private Button btnExcel;
        private Panel pnlFIltros;
        private Label label4;
        private Label label3;
        private Button btnLimpiar;
        private Button btnConsultar;
        private DateTimePicker dtpA;
        private DateTimePicker dtpDe;
        private Label label1;
        private Label lblTituloModulo;
        private PictureBox picTitulo;

        /// <summary>
        /// Rebuilt by limpiarValores on every query; its columns (fechar and the four totals) come
        /// from the aliases in consultarVentasDiarias.
        /// </summary>
        DataTable dtVentas;
        /// <summary>
        /// Reset to zero by limpiarValores, added up row by row in crearExcel, then only read by
        /// crearPDF for its Totales line.
        /// </summary>
        decimal totalVentasMoneda1, totalVentasMoneda2, totalPagosMoneda1, totalPagosMoneda2;


        /// <summary>
        /// Current PDF document, page, graphics and formatter; every drawing helper draws on
        /// whatever _graph and _tf hold, and crearPDF and crearNuevaPagina replace them.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        PdfPage _paginaPDF;
        XGraphics _graph;
        XTextFormatter _tf;
        XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

        public frmRptDiarioVentas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the shared log form held in Modulos rather than creating a new one.
        /// </summary>
        private void BtnBitacora_Click(object sender, EventArgs e)
        {
            Modulos.frmBitacora.Show();
        }

        private void FrmRptPagosVentas_Load(object sender, EventArgs e)
        {
            // Icons first, then the default dates and titles, and the resolution adjustment last,
            // after the controls have their content.
            cargarIconos();
            limpiarFiltros();
            cambiarNombres();
            clsResolucion.ajustarResolucion(this);
        }

        private void cambiarNombres()
        {
            // The status label starts with a quote; the first bitacora call overwrites it.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTituloModulo.Text = "Reporte de " + clsGlobales.Current.N_Ventas + " diarias";
        }

        private void cargarIconos()
        {
            bitacora("Cargando iconos.");
            try
            {
                btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\seleccionar.ico");
                btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\CERRAR.ico");
                btnExcel.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\excel.ico");
                btnPDF.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\pdf.ico");
                btnConsultar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\buscar.ico");
                btnLimpiar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\rayo.ico");
                picTitulo.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\ventas.ico");
            }
            catch (Exception ex)
            {
                bitacora(ex.Message, "Al cargar Iconos");
            }
        }

        private void BtnConsultar_Click(object sender, EventArgs e)
        {
            // Runs before validation, so even a rejected range leaves an empty table and zeroed
            // totals.
            limpiarValores();

            //Validaciones
            if (dtpDe.Value > dtpA.Value)
            {
                bitacora("Introduzca rango de fechas válido e intente de nuevo.", "ROJO");
                return;
            }

            
            //consultar Detalles
            try
            {
                // consultarVentasDiarias returns null when the query fails, and
                // DataTable.Load(null) throws, so that failure also lands in this catch and stops
                // here with nothing exported.
                dtVentas.Load(consultarVentasDiarias());
            }
            catch
            {
                bitacora("Lector de datos vacio.");
                return;
            }
            
            
            bitacora(dtVentas.Rows.Count.ToString() + " resultado(s).");

            // crearExcel must come first because it fills the totals that crearPDF prints.
            crearExcel();
            crearPDF();


            // Switching panels turns btnCerrar into a back button; btnCerrar_Click checks
            // pnlExportar.Visible to decide which it is.
            pnlFIltros.Visible = false;
            pnlExportar.Visible = true;
            btnCerrar.Text = "<<";
           
            
        }

        private void limpiarValores()
        {
            // A new table, so rows from an earlier query are not loaded into the same table again.
            dtVentas = new DataTable();
            totalVentasMoneda1 = 0;
            totalVentasMoneda2 = 0;
            totalPagosMoneda1 = 0;
            totalPagosMoneda2 = 0;
        }

        private void limpiarFiltros()
        {
            // Defaults to the first day of the current month through today, both at midnight.
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }

        private string textoSQL(object valor)
        {
            // Doubles every single quote so the value stays inside a quoted SQL literal, e.g. a'b
            // becomes a''b; a null value becomes an empty string.
            return Convert.ToString(valor).Replace("'", "''");
        }

        private DataTableReader consultarVentasDiarias()
        {
            // Picks date syntax per database: the grouping key that cuts fechar or Fecha_Dep_Cheq
            // down to a day, and the range filter for each table.
            string groupByDateVentas, groupByDatePagos, fullDatePagos, fullDateVentas;

            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // In Access the grouping key is text formatted dd/MM/yyyy, so fechar comes back as
                // text there and as a date in the other branch.
                groupByDateVentas = @" format(fechar, 'dd/MM/yyyy')";
                groupByDatePagos = @" format(Fecha_Dep_Cheq, 'dd/MM/yyyy')";
                // Access literals are #MM/dd/yyyy#; the upper bound is the end date plus one,
                // exclusive, so a range ending on day D takes every time on D but nothing from
                // midnight of D+1.
                fullDatePagos = @" (Fecha_Dep_Cheq >= #" + dtpDe.Value.Month.ToString("00") + "/" + dtpDe.Value.Day.ToString("00") + "/" + dtpDe.Value.Year.ToString() + "# and Fecha_Dep_Cheq < #" + dtpA.Value.Month.ToString("00") + "/" + dtpA.Value.Day.ToString("00") + "/" + dtpA.Value.Year.ToString() + "# + 1)";//hasta un día después
                fullDateVentas = @" (fechar >= #" + dtpDe.Value.Month.ToString("00") + "/" + dtpDe.Value.Day.ToString("00") + "/" + dtpDe.Value.Year.ToString() + "# and fechar < #" + dtpA.Value.Month.ToString("00") + "/" + dtpA.Value.Day.ToString("00") + "/" + dtpA.Value.Year.ToString() + "# + 1)";//hasta un día después
            }
            else
            {
                groupByDateVentas = @" Convert(date, fechar)";
                groupByDatePagos = @" Convert(date, Fecha_Dep_Cheq)";
                // Here both sides are cut to a date and compared with between, which includes both
                // end days; the day/month/year string is parsed with style 103, i.e. day first.
                fullDatePagos=@" (convert(date, Fecha_Dep_Cheq) between convert(date, '" + dtpDe.Value.Day.ToString() + "/" + dtpDe.Value.Month.ToString() + "/" + dtpDe.Value.Year.ToString() + @"', 103) and convert(date,'" + dtpA.Value.Day.ToString() + "/" + dtpA.Value.Month.ToString() + "/" + dtpA.Value.Year.ToString() + @"',103))";
                fullDateVentas = @" (convert(date, fechar) between convert(date, '" + dtpDe.Value.Day.ToString() + "/" + dtpDe.Value.Month.ToString() + "/" + dtpDe.Value.Year.ToString() + @"', 103) and convert(date,'" + dtpA.Value.Day.ToString() + "/" + dtpA.Value.Month.ToString() + "/" + dtpA.Value.Year.ToString() + @"',103))";
            }
   

            try
            {

                // Four subqueries each sum one measure (sales or payments, first or second
                // currency) and put zero in the other three columns; the outer query sums by
                // fechar so each day ends up as one row with all four columns. Sales only count
                // rows with baja = 0, payments only rows whose CANCELADO is 0 or null. Example: a
                // day with sales in both currencies but no payments yields two inner rows that
                // merge into one row with zero payments.
                return new DataTableReader(clsConexion.GetData(@"select fechar, sum(totalVentasMoneda1) as totalVentasMoneda1, sum(totalVentasMoneda2) as totalVentasMoneda2, sum(totalPagosMoneda1) as totalPagosMoneda1, sum(totalPagosMoneda2) as totalPagosMoneda2 from(

select " + groupByDateVentas + @" as fechar, sum(total) as totalVentasMoneda1, '0' as totalVentasMoneda2, '0' as totalPagosMoneda1, '0' as totalPagosMoneda2 from ventas where" + fullDateVentas + @" and baja = 0 and moneda = '" + textoSQL(clsGlobales.Current.N_Moneda1) + @"' group by " + groupByDateVentas + @"

union select " + groupByDateVentas + @" as fechar, '0' as totalVentasMoneda1, sum(total) as totalVentasMoneda2, '0' as totalPagosMoneda1, '0' as totalPagosMoneda2 from ventas where" + fullDateVentas + @" and baja = 0 and moneda = '" + textoSQL(clsGlobales.Current.N_Moneda2) + @"' group by " + groupByDateVentas + @"

union select " + groupByDatePagos + @" as fechar, '0' as totalVentasMoneda1, '0' as totalVentasMoneda2, sum(importe) AS totalPagosMoneda1, '0' as totalPagosMoneda2 from pagos_ventas where" + fullDatePagos + @" and moneda = '" + textoSQL(clsGlobales.Current.N_Moneda1) + @"' AND(CANCELADO = 0 OR CANCELADO IS NULL) group by " + groupByDatePagos + @"

union select " + groupByDatePagos + @" as fechar, '0' as totalVentasMoneda1, '0' as totalVentasMoneda2, '0' AS totalPagosMoneda1, sum(importe) AS totalPagosMoneda2 from pagos_ventas where" + fullDatePagos + @" and moneda = '" + textoSQL(clsGlobales.Current.N_Moneda2) + "' AND(CANCELADO = 0 OR CANCELADO IS NULL) group by " + groupByDatePagos + ") as tbl group by fechar"));
            }
            catch (Exception errorDespuesReconectar)
            {
                // Shows the error to the user and falls through to return null, which the caller
                // treats as an empty reader.
                MessageBox.Show("No se pudo cargar la lista de pagos. \n" + errorDespuesReconectar.Message);
            }

            return null;
        }

        private void bitacora(string msg)
        {
            bitacora(msg, "NEGRO");
        }

        private void bitacora(string msg, string color)
        {
            // ROJO gives red, AZUL blue, and any other value black, which is what the one-argument
            // overload passes.
            if (color == "ROJO")
            {
                lblBitacora.ForeColor = Color.Red;
            }
            else
            {
                if (color == "AZUL")
                    lblBitacora.ForeColor = Color.Blue;
                else
                    lblBitacora.ForeColor = Color.Black;
            }
            // The label shows only the latest message, prefixed with the current time; the same
            // text goes to the application log.
            lblBitacora.Text = DateTime.Now.ToString() + " " + msg;
            clsGlobalesApp.Bitacora(msg);
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is null until crearExcel has saved a file, so ToString then throws and
                // the error is logged instead.
                Process.Start(btnExcel.Tag.ToString());
            }
            catch (Exception ex)
            {
                bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        /// <summary>
        /// Sheet layout: row 1 title, row 2 the range, row 4 headings over five pairs of merged
        /// columns (A:B to I:J), data from row 5, one blank row, then totals. Example: 3 result
        /// rows fill rows 5 to 7 and the totals land on row 9.
        /// </summary>
        private bool crearExcel()
        {
            //crear excel
            try
            {
                using (XLWorkbook libro = new XLWorkbook())
                {
                    int renglon = 1;
                    var hoja = libro.Worksheets.Add("Reporte de " + clsGlobales.Current.N_Ventas + " diario");

                    hoja.Cell(renglon, 1).Style.Font.FontSize = 21;
                    hoja.Cell(renglon, 1).Value = ("Reporte de " + clsGlobales.Current.N_Ventas + " diario");

                    renglon++;
                    hoja.Range(renglon, 2, renglon, 3).Merge();
                    hoja.Range(renglon, 5, renglon, 6).Merge();
                    hoja.Cell(renglon, 1).Value = ("Del:");
                    hoja.Cell(renglon, 2).Value = (dtpDe.Value);
                    hoja.Cell(renglon, 4).Value = ("Al:");
                    hoja.Cell(renglon, 5).Value = (dtpA.Value);
                    // Colors A to F of the range row.
                    hoja.Range(renglon, 1, renglon, 6).Style.Fill.BackgroundColor = XLColor.GrannySmithApple;

                    renglon++;
                    renglon++;
                    hoja.Range(renglon, 1, renglon, 2).Merge();
                    hoja.Cell(renglon, 1).Value = ("Fecha:");
                    hoja.Range(renglon, 3, renglon, 4).Merge();
                    hoja.Cell(renglon, 3).Value = (clsGlobales.Current.N_Ventas + " " + clsGlobales.Current.N_Moneda1 + ":");
                    hoja.Range(renglon, 5, renglon, 6).Merge();
                    hoja.Cell(renglon, 5).Value = (clsGlobales.Current.N_Ventas + " " + clsGlobales.Current.N_Moneda2 + ":");
                    hoja.Range(renglon, 7, renglon, 8).Merge();
                    hoja.Cell(renglon, 7).Value = ("Pagos " + clsGlobales.Current.N_Moneda1 + ":");
                    hoja.Range(renglon, 9, renglon, 10).Merge();
                    hoja.Cell(renglon, 9).Value = ("Pagos " + clsGlobales.Current.N_Moneda2 + ":");
                    hoja.Range(renglon, 1, renglon, 10).Style.Fill.BackgroundColor = XLColor.Gray;
                    hoja.Range(renglon, 1, renglon, 10).Style.Font.FontColor = XLColor.White;

                    renglon++;
                    //parte dinámica del cuerpo

                    foreach (DataRow dr in dtVentas.Rows)
                    {
                        try
                        {
                            // A value that cannot convert, such as a database null, throws part
                            // way; columns added before it stay in the totals and the row is still
                            // written below.
                            totalVentasMoneda1 += Convert.ToDecimal(dr["totalVentasMoneda1"]);
                            totalVentasMoneda2 += Convert.ToDecimal(dr["totalVentasMoneda2"]);
                            totalPagosMoneda1 += Convert.ToDecimal(dr["totalPagosMoneda1"]);
                            totalPagosMoneda2 += Convert.ToDecimal(dr["totalPagosMoneda2"]);
                        }
                        catch (Exception ex)
                        {
                            bitacora("Error al intentar sumarizar totales. " + ex.Message);
                        }

                        hoja.Range(renglon, 1, renglon, 2).Merge();
                        // Cells get the row values as their string form, with the total mask set
                        // as number format first.
                        hoja.Cell(renglon, 1).Value = (dr["fechar"].ToString());
                        hoja.Range(renglon, 3, renglon, 4).Merge();
                        hoja.Cell(renglon, 3).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 3).Value = (dr["totalVentasMoneda1"].ToString());
                        hoja.Range(renglon, 5, renglon, 6).Merge();
                        hoja.Cell(renglon, 5).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 5).Value = (dr["totalVentasMoneda2"].ToString());
                        hoja.Range(renglon, 7, renglon, 8).Merge();
                        hoja.Cell(renglon, 7).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 7).Value = (dr["totalPagosMoneda1"].ToString());
                        hoja.Range(renglon, 9, renglon, 10).Merge();
                        hoja.Cell(renglon, 9).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 9).Value = (dr["totalPagosMoneda2"].ToString());

                        renglon++;
                    }

                    renglon++;
                    //totales
                    hoja.Cell(renglon, 2).Value = ("Totales");
                    hoja.Range(renglon, 3, renglon, 4).Merge();
                    hoja.Cell(renglon, 3).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    // Totals are written as decimals, not as text like the rows above.
                    hoja.Cell(renglon, 3).Value = (totalVentasMoneda1);
                    hoja.Range(renglon, 5, renglon, 6).Merge();
                    hoja.Cell(renglon, 5).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    hoja.Cell(renglon, 5).Value = (totalVentasMoneda2);
                    hoja.Range(renglon, 7, renglon, 8).Merge();
                    hoja.Cell(renglon, 7).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    hoja.Cell(renglon, 7).Value = (totalPagosMoneda1);
                    hoja.Range(renglon, 9, renglon, 10).Merge();
                    hoja.Cell(renglon, 9).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    hoja.Cell(renglon, 9).Value = (totalPagosMoneda2);

                    // The file name carries a timestamp; the saved path goes to btnExcel.Tag for
                    // the open and send buttons.
                    string rutaExcel = clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\" + "rptVentasDiario" + clsGlobales.Current.N_Ventas + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
                    libro.SaveAs(rutaExcel);
                    btnExcel.Tag = rutaExcel;

                }
                //fin
            }
            catch (Exception ex)
            {
                bitacora("No se pudo crear excel. " + ex.Message);
            }
            return false;
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the Excel button: a null Tag before any PDF is saved throws and is
                // logged.
                Process.Start(btnPDF.Tag.ToString());
            }
            catch (Exception ex)
            {
                bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        /// <summary>
        /// Draws one piece of text with its top-left at (X, Y) on the current page, in a box sized
        /// to the measured text. Every call in this form passes false for Multilinea, etiketa and
        /// LimitarTamanoTexto, so only the plain path at the end runs here. Errors are logged with
        /// the text and label and are not rethrown.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double ImpresionAlto = 0;
                double ImpresionAncho = 0;
                XRect rect;
                // && binds tighter than ||: truncation applies whenever LimitarTamanoTexto is set,
                // while wrapping needs Multilinea and non-empty text.
                if (LimitarTamanoTexto || Multilinea && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Turns the width in points into a character count, using 50 when the
                        // width gives none, and wraps the text to that count.
                        double lasLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        if (lasLetras <= 0)
                        {
                            lasLetras = 50;
                        }
                        clsGlobalesApp.Bitacora("letras:" + lasLetras.ToString());
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(lasLetras));
                    }
                    else
                    {
                        // In this branch ancho is a character count, not points.
                        Texto = Texto.Substring(0, ancho);
                    }
                }


                string elTextoJunto;
                // A label is drawn only with non-empty text: ARRIBA puts it on its own line and
                // moves Y down by its height; any other value puts it in front of the text with
                // one space.
                if (etiketa == true && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        elTextoJunto = Texto;
                        ImpresionAlto = _graph.MeasureString(Etiketa, LaLetra).Height;
                        ImpresionAncho = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        rect = new XRect(X, Y, ImpresionAncho, ImpresionAlto);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
                        Y += ImpresionAlto;
                    }
                    else
                    {
                        elTextoJunto = Etiketa + " " + Texto;
                    }

                }
                else
                {
                    elTextoJunto = Texto;
                }


                ImpresionAlto = _graph.MeasureString(elTextoJunto, LaLetra).Height;
                ImpresionAncho = _graph.MeasureString(elTextoJunto, LaLetra).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                rect = new XRect(X, Y, ImpresionAncho, ImpresionAlto);

                _tf.DrawString(elTextoJunto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora(ex.Message + @"
 Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }

        }

        /// <summary>
        /// Adds '0' characters until the measured string is at least AnchoPuntos wide and returns
        /// that count. Example: if each '0' measures 5 points, a width of 22 stops at 25 points and
        /// returns 5. A width of zero or less returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string letras = "";
            double anchoPermitido = 0;

            while (AnchoPuntos > anchoPermitido)
            {
                letras = letras + "0";
                anchoPermitido = laGraph.MeasureString(letras, TipoLetra).Width;
            }
            return letras.Length;
        }

        /// <summary>
        /// Right-aligns the amount so that it ends at X: the box starts at X minus its measured
        /// width, so at X = 160 a 40-point amount spans 120 to 160. With etiketar the label is
        /// drawn left-aligned from a fixed X - 140.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double impresionAlto = _graph.MeasureString(Monto, LaLetra).Height;
            double impresionAncho = _graph.MeasureString(Monto, LaLetra).Width;
            var nuevoX = X - impresionAncho;

            XRect rect = new XRect(nuevoX, Y, impresionAncho, impresionAlto);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);

            if (!etiketar)
            {
                return;
            }

            impresionAlto = _graph.MeasureString(Etiketa, LaLetra).Height;
            impresionAncho = _graph.MeasureString(Etiketa, LaLetra).Width;
            var nuevoX2 = X - 140;

            rect = new XRect(nuevoX2, Y, impresionAncho, impresionAlto);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        private void crearPDF()
        {
            //crear PDF
            try
            {
                // A new document each run, so pages from an earlier query are not kept.
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

                // Y is in points from the top of the page; the header moves it from 10 to 60, the
                // column headings go at 60, and rows start at 70, each 10 points below the last.
                int registrosImpresos = 0;
                double posYActual = 10;


                posYActual = imprimirEncabezadoPDF(posYActual);
                // Column headings don't move Y, so the caller adds the 10 points.
                imprimirEncabezadoDetalle(posYActual);
                posYActual += 10;

                string textoMonto;
                foreach (DataRow dr in dtVentas.Rows)
                {
                    Preparar_Impresion(10, posYActual, _Font, false, dr["fechar"].ToString(), false, "", false, "IZQ", 0);
                    // Each amount is formatted with s_MascaraTotales as a custom numeric format
                    // and right-aligned at 160, 250, 340 and 430, while the headings start at 95,
                    // 185, 275 and 365.
                    textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(dr["totalVentasMoneda1"]));
                    ImprimirMonto(160, posYActual, textoMonto, false, "", _Font);
                    textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(dr["totalVentasMoneda2"]));
                    ImprimirMonto(250, posYActual, textoMonto, false, "", _Font);
                    textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(dr["totalPagosMoneda1"]));
                    ImprimirMonto(340, posYActual, textoMonto, false, "", _Font);
                    textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(dr["totalPagosMoneda2"]));
                    ImprimirMonto(430, posYActual, textoMonto, false, "", _Font);
                    posYActual += 10;
                    // The page check needs this count to know whether rows remain.
                    registrosImpresos++;

                    //revisar el alto de la página
                    posYActual = validarNuevaPagina(registrosImpresos, posYActual, 800);
                }

                posYActual += 10;
                Preparar_Impresion(10, posYActual, _Font, false, "Totales", false, "", false, "IZQ", 0);
                // These come from the running totals filled in crearExcel.
                textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalVentasMoneda1);
                ImprimirMonto(160, posYActual, textoMonto, false, "", _Font);
                textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalVentasMoneda2);
                ImprimirMonto(250, posYActual, textoMonto, false, "", _Font);
                textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalPagosMoneda1);
                ImprimirMonto(340, posYActual, textoMonto, false, "", _Font);
                textoMonto = String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalPagosMoneda2);
                ImprimirMonto(430, posYActual, textoMonto, false, "", _Font);

                posYActual += 15;
                Preparar_Impresion(200, posYActual, _Font, false, "--fin--", false, "", false, "IZQ", 0);

            }
            catch (Exception ex)
            {
                bitacora("Al crear PDF. " + ex.Message);
                // Drawing failed, so nothing is saved and btnPDF.Tag keeps any earlier path.
                return;
            }

            //guardar pdf
            try
            {
                string rutaPDF = clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\rptVentasDiarias" + clsGlobales.Current.N_Ventas + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de " + clsGlobales.Current.N_Ventas + " diarias";
                _documentoPDF.Save(rutaPDF);
                // Set only after a successful save, for the open and send buttons.
                btnPDF.Tag = rutaPDF;
            }
            catch (Exception ex)
            {
                // Restores the cursor before the modal error message.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Prints the page header on the current page and returns the Y where content may continue,
        /// which is always YActual + 50.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            // Page number and timestamp sit at fixed Y 10 whatever YActual is; PageCount is the
            // current page number because the page has already been added.
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);

            YActual += 10;
            Preparar_Impresion(10, YActual, _Font, false, "Reporte de " + clsGlobales.Current.N_Ventas + " diarias", false, "", false, "IZQ", 0);
            YActual += 10;

            Preparar_Impresion(10, YActual, _Font, false, "Del: " + dtpDe.Value.ToShortDateString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(100, YActual, _Font, false, "Al: " + dtpA.Value.ToShortDateString(), false, "", false, "IZQ", 0);
            YActual += 10;

            YActual += 20;
            return YActual;
        }

        private void imprimirEncabezadoDetalle(double YActual)
        {
            // Headings start at the given Y and do not move it.
            Preparar_Impresion(10, YActual, _Font, false, "Fecha", false, "", false, "IZQ", 0);
            Preparar_Impresion(95, YActual, _Font, false, clsGlobales.Current.N_Ventas + " " + clsGlobales.Current.N_Moneda1, false, "", false, "IZQ", 0);
            Preparar_Impresion(185, YActual, _Font, false, clsGlobales.Current.N_Ventas + " " + clsGlobales.Current.N_Moneda2, false, "", false, "IZQ", 0);
            Preparar_Impresion(275, YActual, _Font, false, "Pagos " + clsGlobales.Current.N_Moneda1, false, "", false, "IZQ", 0);
            Preparar_Impresion(365, YActual, _Font, false, "Pagos  " + clsGlobales.Current.N_Moneda2, false, "", false, "IZQ", 0);
        }

        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            limpiarFiltros();
        }

        private void LblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the status label swaps it for a quote from obtenerCita.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }

        private void pnlFIltros_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Starts a new page only when rows remain (impresos &lt; row count) and Y has reached the
        /// limit, then reprints the column headings; returns the Y for the next row, 70 on a new
        /// page.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento)
        {
            if (impresos < dtVentas.Rows.Count && YActual >= limiteCrecimiento)
            {
                YActual = crearNuevaPagina(YActual);
                imprimirEncabezadoDetalle(YActual);
                YActual += 10;
            }

            return YActual;
        }

        /// <summary>
        /// Adds a page and replaces _graph and _tf, which every helper draws with, before printing
        /// the page header; the YActual passed in is ignored and the header always starts at 10.
        /// </summary>
        private double crearNuevaPagina(double YActual)
        {
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = imprimirEncabezadoPDF(10);
            return YActual;
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            //enviar excel y pdf anexo
            try
            {
                Forms.frmAuEnviar forma = new Forms.frmAuEnviar();
                // The operation code and both attachment paths go to the send form; a null Tag
                // throws before Show, is logged, and the form is not shown.
                forma.laSolicitud.operacion = "ENVIARRPTVENTASDIARIAS";
                forma.laSolicitud.serie = "";
                forma.laSolicitud.adjunto1 = btnExcel.Tag.ToString();
                forma.laSolicitud.adjunto2 = btnPDF.Tag.ToString();
                forma.Show();
            }
            catch (Exception ex)
            {
                bitacora(ex.Message);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // With the export panel showing this acts as back to the filters; otherwise
            // Application.Exit ends the whole application, not just this form.
            if (pnlExportar.Visible)
            {
                pnlExportar.Visible = false;
                pnlFIltros.Visible = true;
                btnCerrar.Text = "Cerrar";
            }
            else
            {
                Application.Exit();
            }

        }


        #region Diseñador de Windows Forms generado
        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: only components is disposed here, the controls through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBitacora = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pnlExportar = new System.Windows.Forms.Panel();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.pnlFIltros = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.dtpA = new System.Windows.Forms.DateTimePicker();
            this.dtpDe = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTituloModulo = new System.Windows.Forms.Label();
            this.picTitulo = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.pnlExportar.SuspendLayout();
            this.pnlFIltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitulo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitacora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblBitacora.Location = new System.Drawing.Point(7, 398);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new System.Drawing.Size(417, 28);
            this.lblBitacora.TabIndex = 19;
            this.lblBitacora.Text = "Bitacora\r\nBitacora";
            this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBitacora.Click += new System.EventHandler(this.LblBitacora_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnBitacora);
            this.panel1.Controls.Add(this.btnCerrar);
            this.panel1.Location = new System.Drawing.Point(-1, 331);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 63);
            this.panel1.TabIndex = 18;
            // 
            // btnBitacora
            // 
            this.btnBitacora.BackColor = System.Drawing.Color.White;
            this.btnBitacora.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBitacora.FlatAppearance.BorderSize = 0;
            this.btnBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBitacora.ForeColor = System.Drawing.Color.Blue;
            this.btnBitacora.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBitacora.Location = new System.Drawing.Point(11, 15);
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.Size = new System.Drawing.Size(79, 28);
            this.btnBitacora.TabIndex = 5;
            this.btnBitacora.Text = "Bitacora";
            this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBitacora.UseVisualStyleBackColor = false;
            this.btnBitacora.Click += new System.EventHandler(this.BtnBitacora_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.White;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.Blue;
            this.btnCerrar.Location = new System.Drawing.Point(267, 8);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(111, 43);
            this.btnCerrar.TabIndex = 4;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // pnlExportar
            // 
            this.pnlExportar.Controls.Add(this.btnEnviar);
            this.pnlExportar.Controls.Add(this.btnPDF);
            this.pnlExportar.Controls.Add(this.btnExcel);
            this.pnlExportar.Location = new System.Drawing.Point(13, 45);
            this.pnlExportar.Name = "pnlExportar";
            this.pnlExportar.Size = new System.Drawing.Size(422, 277);
            this.pnlExportar.TabIndex = 21;
            this.pnlExportar.Visible = false;
            // 
            // btnEnviar
            // 
            this.btnEnviar.BackColor = System.Drawing.Color.White;
            this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = System.Drawing.Color.Blue;
            this.btnEnviar.Location = new System.Drawing.Point(40, 136);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(320, 47);
            this.btnEnviar.TabIndex = 7;
            this.btnEnviar.Text = "Enviar correo";
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEnviar.UseVisualStyleBackColor = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.BackColor = System.Drawing.Color.White;
            this.btnPDF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPDF.ForeColor = System.Drawing.Color.Blue;
            this.btnPDF.Location = new System.Drawing.Point(40, 77);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(320, 47);
            this.btnPDF.TabIndex = 6;
            this.btnPDF.Text = "Abrir PDF";
            this.btnPDF.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPDF.UseVisualStyleBackColor = false;
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.White;
            this.btnExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.ForeColor = System.Drawing.Color.Blue;
            this.btnExcel.Location = new System.Drawing.Point(40, 18);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(320, 47);
            this.btnExcel.TabIndex = 5;
            this.btnExcel.Text = "Abrir Excel";
            this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            // 
            // pnlFIltros
            // 
            this.pnlFIltros.Controls.Add(this.label4);
            this.pnlFIltros.Controls.Add(this.label3);
            this.pnlFIltros.Controls.Add(this.btnLimpiar);
            this.pnlFIltros.Controls.Add(this.btnConsultar);
            this.pnlFIltros.Controls.Add(this.dtpA);
            this.pnlFIltros.Controls.Add(this.dtpDe);
            this.pnlFIltros.Controls.Add(this.label1);
            this.pnlFIltros.Location = new System.Drawing.Point(10, 47);
            this.pnlFIltros.Name = "pnlFIltros";
            this.pnlFIltros.Size = new System.Drawing.Size(422, 276);
            this.pnlFIltros.TabIndex = 20;
            this.pnlFIltros.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFIltros_Paint);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(28, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "de:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(204, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "a:";
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.BackColor = System.Drawing.Color.White;
            this.btnLimpiar.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnLimpiar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLimpiar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLimpiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLimpiar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpiar.ForeColor = System.Drawing.Color.Blue;
            this.btnLimpiar.Location = new System.Drawing.Point(54, 187);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(57, 43);
            this.btnLimpiar.TabIndex = 25;
            this.btnLimpiar.UseVisualStyleBackColor = false;
            this.btnLimpiar.Click += new System.EventHandler(this.BtnLimpiar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.BackColor = System.Drawing.Color.White;
            this.btnConsultar.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnConsultar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnConsultar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnConsultar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultar.ForeColor = System.Drawing.Color.Blue;
            this.btnConsultar.Location = new System.Drawing.Point(118, 187);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(249, 43);
            this.btnConsultar.TabIndex = 3;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConsultar.UseVisualStyleBackColor = false;
            this.btnConsultar.Click += new System.EventHandler(this.BtnConsultar_Click);
            // 
            // dtpA
            // 
            this.dtpA.CalendarForeColor = System.Drawing.Color.Blue;
            this.dtpA.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpA.Location = new System.Drawing.Point(226, 41);
            this.dtpA.Name = "dtpA";
            this.dtpA.Size = new System.Drawing.Size(141, 30);
            this.dtpA.TabIndex = 1;
            // 
            // dtpDe
            // 
            this.dtpDe.CalendarForeColor = System.Drawing.Color.Blue;
            this.dtpDe.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDe.Location = new System.Drawing.Point(54, 41);
            this.dtpDe.Name = "dtpDe";
            this.dtpDe.Size = new System.Drawing.Size(141, 30);
            this.dtpDe.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(163, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Fecha de referencia";
            // 
            // lblTituloModulo
            // 
            this.lblTituloModulo.AutoSize = true;
            this.lblTituloModulo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.lblTituloModulo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloModulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTituloModulo.Location = new System.Drawing.Point(59, 16);
            this.lblTituloModulo.Name = "lblTituloModulo";
            this.lblTituloModulo.Size = new System.Drawing.Size(154, 16);
            this.lblTituloModulo.TabIndex = 25;
            this.lblTituloModulo.Text = "Reporte de vtas diario";
            // 
            // picTitulo
            // 
            this.picTitulo.Location = new System.Drawing.Point(13, 12);
            this.picTitulo.Name = "picTitulo";
            this.picTitulo.Size = new System.Drawing.Size(35, 32);
            this.picTitulo.TabIndex = 26;
            this.picTitulo.TabStop = false;
            // 
            // frmRptDiarioVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(444, 435);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFIltros);
            this.Controls.Add(this.picTitulo);
            this.Controls.Add(this.lblTituloModulo);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlExportar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRptDiarioVentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte diario de vtas";
            this.Load += new System.EventHandler(this.FrmRptPagosVentas_Load);
            this.panel1.ResumeLayout(false);
            this.pnlExportar.ResumeLayout(false);
            this.pnlFIltros.ResumeLayout(false);
            this.pnlFIltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitulo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #endregion
    }
}

/*
 * Loads the sales payments between two dates into dtPagos and writes them to a workbook and a PDF
 * under the shared Reportes folder. btnConsultar_Click checks the range, stores the table and
 * calls crearExcel and crearPDF, which both read dtPagos, take their captions from titulos and
 * their per-currency sums from totalesMoneda. Each writer saves a timestamped file and keeps its
 * path in its button's Tag, and the buttons are enabled from their results, so the open and send
 * handlers only see paths from the latest query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Payments received on sales over a date range (clsRptPagoVenta.obtenerPagosVentas), one line
    /// per payment with a total per currency, as a workbook and a PDF whose paths stay in the Tag of
    /// btnExcel and btnPDF for opening or sending (ENVIARRPTPAGOSVENTAS).
    /// </summary>
    public partial class frmRptPagosVentas : Form
    {
        /// <summary>
        /// Holds the latest query's table for crearExcel, crearPDF and totalesMoneda; it is
        /// replaced on every query, even by null, so those three run only after btnConsultar_Click
        /// has checked that it holds rows.
        /// </summary>
        DataTable dtPagos;

        public frmRptPagosVentas()
        {
            InitializeComponent();
        }

        private void frmRptPagosVentas_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Pagos de " + clsGlobales.Current.N_Ventas;
            // The range defaults to the first day of the current month through today.
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = DateTime.Today;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            btnExcel.Enabled = false;
            btnPDF.Enabled = false;
            btnEnviar.Enabled = false;
            // Only the date parts are compared, so a one-day range passes; a start after the end
            // stops before any query.
            if (dtpDe.Value.Date > dtpA.Value.Date)
            {
                Bitacora("Introduzca rango de fechas válido e intente de nuevo.");
                return;
            }
            dtPagos = new clsRptPagoVenta().obtenerPagosVentas(dtpDe.Value, dtpA.Value);
            if (dtPagos == null)
            {
                Bitacora("No se pudo cargar la lista de pagos.");
                return;
            }
            if (dtPagos.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
                return;
            }
            // Both writers save into Reportes, so crearDirectorio is called on it once before
            // either runs.
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            btnExcel.Enabled = crearExcel();
            btnPDF.Enabled = crearPDF();
            // Sending attaches both files, so it needs both to have been saved.
            btnEnviar.Enabled = btnExcel.Enabled && btnPDF.Enabled;
            Bitacora(dtPagos.Rows.Count.ToString() + " resultado(s).");
        }

        /// <summary>
        /// The sum of the payments of each currency, in the order the currencies first appear.
        /// </summary>
        private List<KeyValuePair<string, decimal>> totalesMoneda()
        {
            // Example: rows MXN 100, USD 5, MXN 50 give [MXN, 150] and [USD, 5]; an importe that
            // Convert.ToDecimal rejects throws into the try of the calling writer.
            return dtPagos.Rows.Cast<DataRow>().GroupBy(r => r["moneda"].ToString())
                .Select(g => new KeyValuePair<string, decimal>(g.Key, g.Sum(r => Convert.ToDecimal(r["importe"])))).ToList();
        }

        private string[] titulos()
        {
            // Eight captions with the amount last; both writers take the column count from this
            // array's length and put Importe in the last column, and two captions use the
            // configured names for sale and client.
            return new[] { "Serie", "Id", "Fecha", "Id " + clsGlobales.Current.N_Venta, clsGlobales.Current.N_Cliente, "Forma de pago", "Moneda", "Importe" };
        }

        private bool crearExcel()
        {
            try
            {
                using (XLWorkbook libro = new XLWorkbook())
                {
                    var hoja = libro.Worksheets.Add("Pagos de " + clsGlobales.Current.N_Ventas);
                    hoja.Cell(1, 1).Style.Font.FontSize = 21;
                    hoja.Cell(1, 1).Value = "Reporte de pagos de " + clsGlobales.Current.N_Ventas;
                    hoja.Cell(2, 1).Value = "Del:";
                    hoja.Cell(2, 2).Value = dtpDe.Value.Date;
                    hoja.Cell(2, 3).Value = "Al:";
                    hoja.Cell(2, 4).Value = dtpA.Value.Date;
                    // The date format covers all of row 2, but only B2 and D2 hold dates.
                    hoja.Range(2, 1, 2, 4).Style.NumberFormat.Format = "dd/MM/yyyy";
                    string[] columnas = titulos();
                    for (int i = 0; i < columnas.Length; i++)
                    {
                        hoja.Cell(4, i + 1).Value = columnas[i];
                    }
                    hoja.Range(4, 1, 4, columnas.Length).Style.Fill.BackgroundColor = XLColor.Gray;
                    int renglon = 5;
                    foreach (DataRow dr in dtPagos.Rows)
                    {
                        // The columns come in the order of titulos: serie, id, Fecha_Dep_Cheq, idVenta,
                        // nombre, formapago, moneda, importe.
                        for (int i = 0; i < columnas.Length - 1; i++)
                        {
                            hoja.Cell(renglon, i + 1).Value = dr[i].ToString();
                        }
                        hoja.Cell(renglon, 3).Style.NumberFormat.Format = "dd/MM/yyyy";
                        hoja.Cell(renglon, 3).Value = Convert.ToDateTime(dr["Fecha_Dep_Cheq"]).Date;
                        hoja.Cell(renglon, columnas.Length).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, columnas.Length).Value = Convert.ToDecimal(dr["importe"]);
                        renglon++;
                    }
                    // One blank row separates data from totals, then one row per currency with the
                    // label under Moneda and the sum under Importe: with 2 data rows, data fills
                    // rows 5 and 6 and totals start on row 8.
                    renglon++;
                    foreach (KeyValuePair<string, decimal> total in totalesMoneda())
                    {
                        hoja.Cell(renglon, columnas.Length - 1).Value = "Total " + total.Key;
                        hoja.Cell(renglon, columnas.Length).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, columnas.Length).Value = total.Value;
                        renglon++;
                    }
                    string rutaExcel = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptPagos" + clsGlobales.Current.N_Ventas + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                    libro.SaveAs(rutaExcel);
                    btnExcel.Tag = rutaExcel;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo crear excel. " + ex.Message);
            }
            return false;
        }

        private bool crearPDF()
        {
            try
            {
                PdfDocument documento = new PdfDocument();
                XGraphics graph = null;
                XFont letra = new XFont("Arial", 8, XFontStyleEx.Regular);
                // X positions in points of the eight columns in titulos order; the last is the
                // right edge for the right-aligned amounts.
                double[] columnas = { 10, 45, 85, 140, 185, 385, 470, 580 };
                // Starting at 800 makes the first row open the first page.
                double y = 800;
                foreach (DataRow dr in dtPagos.Rows)
                {
                    // A new page, with the title and the column captions, whenever the last one is full.
                    if (y >= 800)
                    {
                        graph = XGraphics.FromPdfPage(documento.AddPage());
                        graph.DrawString("Reporte de pagos de " + clsGlobales.Current.N_Ventas + "   Del: " + dtpDe.Value.ToString("dd/MM/yyyy") + "  Al: " + dtpA.Value.ToString("dd/MM/yyyy"), new XFont("Arial", 11, XFontStyleEx.Bold), XBrushes.Black, 10, 30);
                        graph.DrawString(clsGlobales.Current.MiEmpresa + "   " + documento.PageCount.ToString(), letra, XBrushes.Black, 10, 45);
                        string[] encabezados = titulos();
                        for (int i = 0; i < encabezados.Length - 1; i++)
                        {
                            graph.DrawString(encabezados[i], letra, XBrushes.Black, columnas[i], 65);
                        }
                        // The last caption is right-aligned at the same x as the amounts under it.
                        graph.DrawString(encabezados[encabezados.Length - 1], letra, XBrushes.Black, columnas[columnas.Length - 1], 65, XStringFormats.BaseLineRight);
                        y = 80;
                    }
                    graph.DrawString(dr["serie"].ToString(), letra, XBrushes.Black, columnas[0], y);
                    graph.DrawString(dr["id"].ToString(), letra, XBrushes.Black, columnas[1], y);
                    graph.DrawString(Convert.ToDateTime(dr["Fecha_Dep_Cheq"]).ToString("dd/MM/yyyy"), letra, XBrushes.Black, columnas[2], y);
                    graph.DrawString(dr["idVenta"].ToString(), letra, XBrushes.Black, columnas[3], y);
                    // Names over 40 characters keep only their first 40, in the 200 points up to
                    // the Forma de pago column.
                    graph.DrawString(dr["nombre"].ToString().Length > 40 ? dr["nombre"].ToString().Substring(0, 40) : dr["nombre"].ToString(), letra, XBrushes.Black, columnas[4], y);
                    graph.DrawString(dr["formapago"].ToString(), letra, XBrushes.Black, columnas[5], y);
                    graph.DrawString(dr["moneda"].ToString(), letra, XBrushes.Black, columnas[6], y);
                    graph.DrawString(clsUtilerias.fTotales(dr["importe"]), letra, XBrushes.Black, columnas[7], y, XStringFormats.BaseLineRight);
                    y += 12;
                }
                // Totals follow 10 points below the last row on the last page, one line per
                // currency, labelled in the Forma de pago column.
                y += 10;
                foreach (KeyValuePair<string, decimal> total in totalesMoneda())
                {
                    graph.DrawString("Total " + total.Key, letra, XBrushes.Black, columnas[5], y);
                    graph.DrawString(clsUtilerias.fTotales(total.Value), letra, XBrushes.Black, columnas[7], y, XStringFormats.BaseLineRight);
                    y += 12;
                }
                string rutaPDF = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptPagos" + clsGlobales.Current.N_Ventas + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                documento.Info.Title = "Reporte de pagos de " + clsGlobales.Current.N_Ventas;
                documento.Save(rutaPDF);
                // The Tag is set only after Save returns, so a failed save leaves btnPDF disabled
                // with its earlier Tag.
                btnPDF.Tag = rutaPDF;
                return true;
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo crear PDF. " + ex.Message);
            }
            return false;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            abrirArchivo(btnExcel.Tag.ToString());
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            abrirArchivo(btnPDF.Tag.ToString());
        }

        private void abrirArchivo(string ruta)
        {
            try
            {
                Process.Start(ruta);
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // frmAuEnviar attaches both files and opens the workbook from adjunto1 and the PDF
            // from adjunto2.
            frmAuEnviar forma = new frmAuEnviar();
            forma.laSolicitud.operacion = "ENVIARRPTPAGOSVENTAS";
            forma.laSolicitud.serie = "";
            // Both paths are from the latest query, since this button is enabled only when both
            // writers succeeded.
            forma.laSolicitud.adjunto1 = btnExcel.Tag.ToString();
            forma.laSolicitud.adjunto2 = btnPDF.Tag.ToString();
            forma.Show();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Builds the day's payments report for one date and one till or all tills, as a PDF made by
 * clsRptArqueo and a workbook made here, both saved under the shared Reportes folder.
 * btnConsultar_Click checks the filters, loads the rows with obtenerPagosDia and builds one
 * per-currency total string that both files reuse. Each file's path is kept in its button's Tag,
 * and a button is enabled only after its file was saved, so the open and send handlers read paths
 * from the latest query.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// The day's payments, of one till or of all, counted by form of payment and amount: the ticket
    /// that clsRptArqueo prints, and a workbook that ENVIARRPTPAGOSDIARIO sends (adjunto2).
    /// </summary>
    public partial class frmRptPagosDiario : Form
    {
        public frmRptPagosDiario()
        {
            InitializeComponent();
        }

        private void frmRptPagosDiario_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Pagos del día";
            dtpFecha.Value = DateTime.Today;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // All three buttons are disabled first, so after a failed or empty query none can open
            // or send the files of an earlier one, whose paths are still in the Tags.
            btnExcel.Enabled = false;
            btnPDF.Enabled = false;
            btnEnviar.Enabled = false;
            string caja = txtCaja.Text.Trim();
            // An empty till means all tills and is passed on as an empty string; any other text
            // must pass clsUtilerias.esNumerico, so "3" goes on while "A3" stops here.
            if (caja != "" && !clsUtilerias.esNumerico(caja))
            {
                Bitacora("Introduzca caja válida e intente de nuevo.");
                return;
            }
            clsRptArqueo arqueo = new clsRptArqueo();
            DataTable dt = arqueo.obtenerPagosDia(dtpFecha.Value, caja);
            // A null table means the load failed; an empty one means no payments for that date and
            // till.
            if (dt == null)
            {
                Bitacora("No se pudo cargar la lista de pagos.");
                return;
            }
            if (dt.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
                return;
            }
            // One total per currency, as "MXN $350.00  USD $10.00".
            string total = string.Join("  ", dt.Rows.Cast<DataRow>().GroupBy(r => r["moneda"].ToString())
                .Select(g => g.Key + " " + clsUtilerias.fTotales(g.Sum(r => Convert.ToDecimal(r["total"])))));
            // crearDirectorio is called on the Reportes folder before either file is written
            // there.
            string rutaBase = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes";
            clsUtilerias.crearDirectorio(rutaBase);
            // The PDF gets the same total text, the till filter and the current user's id; only on
            // success is its full path, from the folder and arqueo.nombreArchivo, stored for
            // btnPDF_Click.
            if (arqueo.crearPDF(total, dt, caja, clsGlobales.Current.s_Usuario.idUsuario.ToString(), rutaBase))
            {
                btnPDF.Tag = rutaBase + "\\" + arqueo.nombreArchivo;
                btnPDF.Enabled = true;
            }
            else
            {
                Bitacora("No se pudo crear PDF. " + arqueo.msgRespuesta);
            }
            btnExcel.Enabled = crearExcel(dt, total, rutaBase);
            // Sending uses only the workbook, so btnEnviar follows btnExcel and not btnPDF.
            btnEnviar.Enabled = btnExcel.Enabled;
            // The count is shown only when both files were made; otherwise the last failure
            // message stays, the workbook's if both failed.
            if (btnPDF.Enabled && btnExcel.Enabled)
            {
                Bitacora(dt.Rows.Count.ToString() + " resultado(s).");
            }
        }

        /// <summary>
        /// Returns whether the workbook was saved; on success btnExcel.Tag holds its path, on
        /// failure Bitacora gets the message and the Tag keeps its earlier value.
        /// </summary>
        private bool crearExcel(DataTable dt, string total, string rutaBase)
        {
            try
            {
                using (XLWorkbook libro = new XLWorkbook())
                {
                    var hoja = libro.Worksheets.Add("Pagos del día");
                    hoja.Cell(1, 1).Style.Font.FontSize = 21;
                    hoja.Cell(1, 1).Value = "Reporte de pagos diario";
                    hoja.Cell(2, 1).Value = "Fecha:";
                    hoja.Cell(2, 2).Style.NumberFormat.Format = "dd/MM/yyyy";
                    hoja.Cell(2, 2).Value = dtpFecha.Value.Date;
                    hoja.Cell(2, 3).Value = "Caja:";
                    hoja.Cell(2, 4).Value = txtCaja.Text.Trim();
                    hoja.Cell(4, 1).Value = "Forma de pago:";
                    hoja.Cell(4, 2).Value = "Cantidad:";
                    hoja.Cell(4, 3).Value = "Denominación:";
                    hoja.Cell(4, 4).Value = "Total:";
                    hoja.Range(4, 1, 4, 4).Style.Fill.BackgroundColor = XLColor.Gray;
                    // Captions sit on row 4 and data starts on row 5, one row per DataRow in table
                    // order.
                    int renglon = 5;
                    foreach (DataRow dr in dt.Rows)
                    {
                        hoja.Cell(renglon, 1).Value = dr["formaPago"].ToString();
                        hoja.Cell(renglon, 2).Value = Convert.ToDecimal(dr["cantidad"]);
                        hoja.Cell(renglon, 3).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 3).Value = Convert.ToDecimal(dr["denominacion"]);
                        hoja.Cell(renglon, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                        hoja.Cell(renglon, 4).Value = Convert.ToDecimal(dr["total"]);
                        renglon++;
                    }
                    // The total goes one row below the data, after a blank row, as the
                    // per-currency text rather than a number: with 3 data rows renglon ends at 8
                    // and the total lands on row 9.
                    hoja.Cell(renglon + 1, 1).Value = "Total:";
                    hoja.Cell(renglon + 1, 2).Value = total;
                    // The name carries the time to the second, so each query writes a new file
                    // beside the earlier ones.
                    string rutaExcel = rutaBase + "\\rptPagosDiario" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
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
                // Process.Start receives the path; any exception, such as a missing file, is
                // reported on the label instead of thrown.
                Process.Start(ruta);
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // For this operation frmAuEnviar attaches and opens adjunto2 only.
            frmAuEnviar forma = new frmAuEnviar();
            forma.laSolicitud.operacion = "ENVIARRPTPAGOSDIARIO";
            forma.laSolicitud.serie = "";
            // This path comes from the latest successful crearExcel, since this button is enabled
            // only together with btnExcel.
            forma.laSolicitud.adjunto2 = btnExcel.Tag.ToString();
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

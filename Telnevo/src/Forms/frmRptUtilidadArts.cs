/*
 * Builds a profit report for a chosen date range. The report class supplies the rows, this form
 * sums the total columns itself, and the report class then writes an Excel file and a PDF from
 * those rows and totals. Each export's returned path is stored in its button's Tag, and that
 * button is enabled only when the path is non-empty. Clicking it opens the stored path. Every
 * status message is shown on the form's label and also sent to the application log.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Profit per article over a date range, to Excel and PDF through clsRptUtilidadArts, with the
    /// grand totals summed here from its rows.
    /// </summary>
    public partial class frmRptUtilidadArts : Form
    {
        public frmRptUtilidadArts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the default range from the first day of the current month through today; on any day
        /// in March, for example, the range is March 1 to that day.
        /// </summary>
        private void frmRptUtilidadArts_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Utilidades de " + clsGlobales.Current.N_Articulos;
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = DateTime.Today;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // Disables the export buttons before any check, so a failed or empty query cannot
            // leave the previous query's files clickable.
            btnExcel.Enabled = false;
            btnPDF.Enabled = false;
            // Compares only the date parts, so the time of day in the pickers is ignored; equal
            // dates are accepted as a one-day range.
            if (dtpDe.Value.Date > dtpA.Value.Date)
            {
                Bitacora("Introduzca rango de fechas válido e intente de nuevo.");
                return;
            }
            clsRptUtilidadArts reporte = new clsRptUtilidadArts();
            DataTable dt = reporte.obtenerUtilidadArts(dtpDe.Value, dtpA.Value);
            // A null table means the query failed. That case is reported apart from a query that
            // worked but returned no rows.
            if (dt == null)
            {
                Bitacora("No se pudo consultar utilidades.");
                return;
            }
            if (dt.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
                return;
            }
            decimal subtotalVenta = suma(dt, "subtotal");
            // With a subtotal of 1,000 and a profit of 250, the margin below reads "25.00 %"; a
            // zero subtotal yields 0 instead of dividing by zero.
            decimal montoUtilidad = suma(dt, "montoUtilidad");
            // The margin over the whole range, as a percentage like the rows of the PDF.
            string margen = (subtotalVenta == 0 ? 0 : montoUtilidad / subtotalVenta * 100).ToString("#,##0.00") + " %";
            string de = dtpDe.Value.ToString("dd/MM/yyyy");
            string a = dtpA.Value.ToString("dd/MM/yyyy");
            // Makes sure the Reportes folder under the shared files path exists before either
            // export writes into it.
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            // The Excel and PDF exports get the same rows and the same formatted totals; each
            // returns a file path, kept in Tag for the click handler, and a message through its
            // out parameter.
            btnExcel.Tag = reporte.crearExcel(de, a, dt, clsUtilerias.fCantidad(suma(dt, "cant")), clsUtilerias.fTotales(suma(dt, "totalCompra")), clsUtilerias.fTotales(subtotalVenta),
                clsUtilerias.fTotales(suma(dt, "importeT")), margen, clsUtilerias.fTotales(montoUtilidad), out string msgExcel);
            btnPDF.Tag = reporte.crearPDF(de, a, dt, clsUtilerias.fCantidad(suma(dt, "cant")), clsUtilerias.fTotales(suma(dt, "totalCompra")), clsUtilerias.fTotales(subtotalVenta),
                clsUtilerias.fTotales(suma(dt, "importeT")), margen, clsUtilerias.fTotales(montoUtilidad), out string msgPDF);
            // An empty returned path means that file was not produced, so its button stays
            // disabled.
            btnExcel.Enabled = btnExcel.Tag.ToString() != "";
            btnPDF.Enabled = btnPDF.Tag.ToString() != "";
            // Trim removes the trailing space left when both export messages are empty.
            Bitacora((dt.Rows.Count.ToString() + " resultado(s). " + msgExcel + msgPDF).Trim());
        }

        /// <summary>
        /// Adds the column's value from every row as a decimal; it is called only after the table
        /// is known to have rows.
        /// </summary>
        private decimal suma(DataTable dt, string columna)
        {
            return dt.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r[columna]));
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            abrirArchivo(btnExcel.Tag.ToString());
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            abrirArchivo(btnPDF.Tag.ToString());
        }

        /// <summary>
        /// Any exception while starting the file is caught and shown on the form instead of
        /// propagating to the click handler.
        /// </summary>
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

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            // Updates the label first, then hands the same text to the application-wide log.
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Queries an article's stock history for the chosen filters. When rows come back, it writes both
 * an Excel and a PDF file and keeps each file path in its button's Tag. A button is enabled only
 * when its path is non-empty, and clicking it opens that path through abrirArchivo. Failures and
 * counts are reported through Bitacora.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Stock history of an article (hist_existencia) over a date range, to Excel and PDF through
    /// clsRptHistorialExistencias. codigoArt is set by the caller (RPTHISTORIALEXISTENCIA argument 3,
    /// or frmAuAgregarInventario); an empty code lists every article.
    /// </summary>
    public partial class frmRptHistExistencia : Form
    {
        /// <summary>
        /// Load copies this value into the code box once, so it must be set before the form is
        /// shown.
        /// </summary>
        public string codigoArt = "";

        public frmRptHistExistencia()
        {
            InitializeComponent();
        }

        private void frmRptHistExistencia_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Historial de existencias";
            // The default range runs from the first day of the current month to today.
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = DateTime.Today;
            txtCodigoArt.Text = codigoArt;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled first, so a failed or empty query never leaves links to
            // files from an earlier run.
            btnExcel.Enabled = false;
            btnPDF.Enabled = false;
            if (dtpDe.Value.Date > dtpA.Value.Date)
            {
                Bitacora("Introduzca rango de fechas válido e intente de nuevo.");
                return;
            }
            // The user id is passed as raw trimmed text without a numeric check, and the fifth
            // filter is always empty.
            DataTable dt = new clsHistorialExistencias().obtenerHistorialExistencia(txtCodigoArt.Text.Trim(), dtpDe.Value, dtpA.Value, txtConcepto.Text.Trim(), "", txtIdUsuario.Text.Trim());
            if (dt == null)
            {
                Bitacora("No se pudo consultar historial de existencias.");
                return;
            }
            // With no rows, no directory or file is created and both buttons stay disabled.
            if (dt.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
                return;
            }
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            clsRptHistorialExistencias reporte = new clsRptHistorialExistencias();
            // Excel and PDF are built independently from the same table, so one can succeed while
            // the other fails. Their messages are joined afterwards.
            btnExcel.Tag = reporte.crearExcel(dtpDe.Value.ToString("dd/MM/yyyy"), dtpA.Value.ToString("dd/MM/yyyy"), dt, out string msgExcel);
            btnPDF.Tag = reporte.crearPDF(dtpDe.Value.ToString("dd/MM/yyyy"), dtpA.Value.ToString("dd/MM/yyyy"), dt, out string msgPDF);
            btnExcel.Enabled = btnExcel.Tag.ToString() != "";
            btnPDF.Enabled = btnPDF.Tag.ToString() != "";
            // Trim drops the trailing space when both messages are empty, e.g. "5 resultado(s). "
            // becomes "5 resultado(s).".
            Bitacora((dt.Rows.Count.ToString() + " resultado(s). " + msgExcel + msgPDF).Trim());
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
        /// Passes the path to Process.Start. Any exception, such as a missing file, is shown
        /// instead of propagating.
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
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

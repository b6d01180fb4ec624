/*
 * Runs a filtered search of movements into a DataTable kept in dtMovimientos, binds it to the
 * grid, and works from it for the actions. Print and Apply act on the id of the grid's focused
 * row, while Export works on the whole table from the last successful search. Print and Export
 * both write a file under the shared Reportes folder and open it through abrirArchivo. Every
 * outcome is reported through Bitacora.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Searches stock movements (tbles) through clsMovimientoMercancia; prints the focused one
    /// (clsRptMovimiento), exports the list (clsRptMovimientos) and hands the focused one to
    /// frmBUMultiempresas to apply it to another company.
    /// </summary>
    public partial class frmBuMovimientos : Form
    {
        DataTable dtMovimientos;

        public frmBuMovimientos()
        {
            InitializeComponent();
        }

        private void frmBuMovimientos_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Movimientos de " + clsGlobales.Current.N_Articulos;
            // The default range runs from the first day of the current month through today.
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = DateTime.Today;
            cboTipo.SelectedIndex = 0;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Results are cleared before validation, so a rejected or failed search leaves nothing
            // stale in the grid and nothing for Export to use.
            grvPrincipal.DataSource = null;
            dtMovimientos = null;
            lblTotal.Text = "";
            // Only the date parts are compared, so the time of day held by either picker cannot
            // reject a same-day range.
            if (dtpDe.Value.Date > dtpA.Value.Date)
            {
                Bitacora("Introduzca rango de fechas válido e intente de nuevo.");
                return;
            }
            dtMovimientos = new clsMovimientoMercancia().obtenerMovimientoDt(dtpDe.Value, dtpA.Value, cboTipo.Text, txtReferencia.Text.Trim(), txtIdFactura.Text.Trim(), txtIdUsuario.Text.Trim(), "", "TODOS");
            // Null means the query failed. An empty table is still bound so the grid shows no
            // rows.
            if (dtMovimientos == null)
            {
                Bitacora("No se pudo consultar movimientos.");
                return;
            }
            grvPrincipal.DataSource = dtMovimientos;
            lblTotal.Text = dtMovimientos.Rows.Count.ToString() + " movimiento(s).";
            if (dtMovimientos.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
            }
        }

        /// <summary>
        /// The id of the focused movement, or "" when the list is empty.
        /// </summary>
        private string idMovimiento()
        {
            return Convert.ToString(gvPrincipal.GetFocusedRowCellValue("id"));
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (idMovimiento() == "")
            {
                Bitacora("Seleccione movimiento e intente de nuevo.");
                return;
            }
            // The Reportes folder under the shared-files path is created before the report class
            // is called.
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            btnImprimir.Tag = new clsRptMovimiento().crearPDF(idMovimiento(), out string msgRespuesta);
            abrirArchivo(btnImprimir.Tag.ToString(), msgRespuesta);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (dtMovimientos == null || dtMovimientos.Rows.Count == 0)
            {
                Bitacora("Sin movimientos para exportar.");
                return;
            }
            // Sums the "total" column over every row of the last search and formats the sum with
            // fTotales. For example, rows of 10.50 and 4.50 give 15.00 before formatting.
            string total = clsUtilerias.fTotales(dtMovimientos.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["total"])));
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            // The filter values are read again from the controls at export time, so they reflect
            // the controls' current contents rather than the ones used for the search.
            btnExportar.Tag = new clsRptMovimientos().crearExcel(dtpDe.Value.ToString("dd/MM/yyyy"), dtpA.Value.ToString("dd/MM/yyyy"), cboTipo.Text, txtReferencia.Text.Trim(), txtIdFactura.Text.Trim(), txtIdUsuario.Text.Trim(), total, dtMovimientos, out string msgRespuesta);
            abrirArchivo(btnExportar.Tag.ToString(), msgRespuesta);
        }

        /// <summary>
        /// An empty path means the report was not written, and the class's message is shown instead.
        /// </summary>
        private void abrirArchivo(string ruta, string msgRespuesta)
        {
            if (ruta == "")
            {
                Bitacora(msgRespuesta);
                return;
            }
            Bitacora("Archivo creado. " + ruta);
            try
            {
                // Opening the path hands the file to the application associated with its type. Any
                // failure is reported rather than thrown.
                Process.Start(ruta);
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            if (idMovimiento() == "")
            {
                Bitacora("Seleccione movimiento e intente de nuevo.");
                return;
            }
            // The id text is converted to an int, and the form opens non-modally, so this form
            // stays usable.
            new frmBUMultiempresas
            {
                moduloOrigen = "APLICARMOVIMIENTODESTINO",
                idDocto = Convert.ToInt32(idMovimiento())
            }.Show();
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
            // The same message also goes to the application-wide log.
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Shows the general audit log in a grid and deletes log rows that match the same filters. The load
 * handler sets the defaults: today to today and a 100-row limit. Both the query and the delete
 * call validarFiltros first, then pass the same trimmed filter boxes to clsBitacora. Every
 * outcome, good or bad, is reported through Bitacora.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Generales;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    /// <summary>
    /// The general audit log (tblBitacoraGral) on screen, filtered as clsBitacora.cargarBitacora
    /// takes it; the rows that match the same filters, without the row limit, can be deleted.
    /// </summary>
    public partial class frmRptBitacoraGral : Form
    {
        public frmRptBitacoraGral()
        {
            InitializeComponent();
        }

        private void frmRptBitacoraGral_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Bitácora general";
            // Both pickers start on today, so by default the query covers a single day.
            dtpDe.Value = DateTime.Today;
            dtpA.Value = DateTime.Today;
            txtMaxRegistros.Text = "100";
            clsResolucion.ajustarResolucion(this);
        }

        /// <summary>
        /// Reads the user filter; an empty box is every user (0). Returns false on anything else
        /// that is not a whole number.
        /// </summary>
        private bool validarFiltros(out ulong idUsuario)
        {
            idUsuario = 0;
            // Only the date parts are compared, so a range that starts and ends on the same day is
            // allowed.
            if (dtpDe.Value.Date > dtpA.Value.Date)
            {
                Bitacora("Introduzca rango de fechas válido e intente de nuevo.");
                return false;
            }
            // A blank box skips parsing and idUsuario stays 0. Text such as "-3" or "abc" fails,
            // because ulong accepts no sign or letters.
            if (txtIdUsuario.Text.Trim() != "" && !ulong.TryParse(txtIdUsuario.Text.Trim(), out idUsuario))
            {
                Bitacora("Introduzca id de usuario válido e intente de nuevo.");
                return false;
            }
            return true;
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The grid is cleared before validation, so a rejected filter leaves it empty rather
            // than showing old rows.
            grvPrincipal.DataSource = null;
            lblTotal.Text = "";
            if (!validarFiltros(out ulong idUsuario))
            {
                return;
            }
            // If the text is not a whole number, maxRegistros is left at 0 and passed on as is.
            int.TryParse(txtMaxRegistros.Text.Trim(), out int maxRegistros);
            clsBitacora bitacora = new clsBitacora();
            DataTable dt = bitacora.cargarBitacora(idUsuario, dtpDe.Value, dtpA.Value, txtIdTabla.Text.Trim(), txtOperacion.Text.Trim(), txtWorkStation.Text.Trim(), maxRegistros);
            // A null table means the query failed, and clsBitacora holds the reason. An empty
            // table is a valid zero-row result.
            if (dt == null)
            {
                Bitacora("No se pudo consultar bitácora. " + bitacora.mensajeRespuesta);
                return;
            }
            grvPrincipal.DataSource = dt;
            lblTotal.Text = dt.Rows.Count.ToString() + " registro(s).";
            if (dt.Rows.Count == 0)
            {
                Bitacora("Sin resultados.");
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (!validarFiltros(out ulong idUsuario))
            {
                return;
            }
            // Any answer other than Yes cancels the delete.
            if (MessageBox.Show("¿Eliminar los registros de bitácora que cumplen los filtros?", "Bitácora general", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            clsBitacora bitacora = new clsBitacora();
            // The row limit is not passed here, so the delete can remove more rows than the grid
            // showed.
            if (!bitacora.eliminarBitacora(idUsuario, dtpDe.Value, dtpA.Value, txtIdTabla.Text.Trim(), txtOperacion.Text.Trim(), txtWorkStation.Text.Trim()))
            {
                Bitacora("No se pudo eliminar bitácora. " + bitacora.mensajeRespuesta);
                return;
            }
            // After a delete, the grid is cleared instead of re-queried, so no deleted rows stay
            // on screen.
            grvPrincipal.DataSource = null;
            lblTotal.Text = "";
            Bitacora("Registros de bitácora eliminados.");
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

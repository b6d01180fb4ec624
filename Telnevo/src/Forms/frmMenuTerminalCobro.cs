/*
 * Shows the till's bank terminal setting, the payments charged on that terminal, and lets the user
 * charge a sale or cancel a payment. On load the terminal box is filled from the saved
 * configuration, the user's permission is applied, and the grid is bound to the terminal payments.
 * Charging opens the payment dialog with the typed sale id and the cut and register taken from the
 * program arguments. Both charging and cancelling reload the grid afterwards, so it reflects what
 * the dialog or the cancellation changed. Every outcome message goes through Bitacora to the label
 * and the shared log.
 */
using System;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// The bank terminal menu (command MENUTERMINALBANCARIA): the till's terminal, a charge of a sale on it,
    /// and the payments charged on it, each of which can be cancelled. The cut and register are the
    /// program's arguments 5 and 6.
    /// </summary>
    public partial class frmMenuTerminalCobro : Form
    {
        public frmMenuTerminalCobro()
        {
            InitializeComponent();
        }

        private void frmMenuTerminalCobro_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            txtTerminal.Text = new clsTerminalBancaria().cargarCfg().terminal;
            cargarPermisos();
            cargarPagos();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoMenuTerminalBancaria)
            {
                pnlEdicion.Enabled = false;
                btnCancelarPago.Enabled = false;
                // Passing true also raises a message box, so the user sees why the panel and the
                // cancel button are disabled.
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        private void cargarPagos()
        {
            grvPagos.DataSource = new clsPago().cargarPagosTerminal();
        }

        private static string argumento(int i)
        {
            // Falls back to "0" when there are no arguments or too few: with five arguments
            // (indexes 0 to 4), argumento(5) gives "0". A present value still passes through
            // esNulo with "0" as its fallback.
            return clsGlobales.Argumentos != null && clsGlobales.Argumentos.Length > i ? clsUtilerias.esNulo(clsGlobales.Argumentos[i], "0") : "0";
        }

        private void btnGuardarTerminal_Click(object sender, EventArgs e)
        {
            clsTerminalBancaria tb = new clsTerminalBancaria();
            tb.guardarCfg(txtTerminal.Text);
            // msgRespuesta is whatever guardarCfg left there, shown for success or failure alike.
            Bitacora(tb.msgRespuesta);
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            frmAuPagoTerminal miForm = new frmAuPagoTerminal();
            miForm.laSolicitud.moduloOrigen = "MENUTERMINALBANCARIA";
            miForm.laSolicitud.operacion = txtIdVenta.Text.Trim();
            miForm.laSolicitud.corte = argumento(5);
            miForm.laSolicitud.caja = argumento(6);
            miForm.ShowDialog();
            // Runs after the modal dialog closes, whatever its result, so a new charge appears in
            // the grid.
            cargarPagos();
        }

        private void btnCancelarPago_Click(object sender, EventArgs e)
        {
            string idPago = Convert.ToString(gvPagos.GetFocusedRowCellValue("id"));
            string folio = Convert.ToString(gvPagos.GetFocusedRowCellValue("folioElectronico"));
            // Convert.ToString of a null cell gives "", so with no focused row this returns before
            // asking anything.
            if (idPago == "" || MessageBox.Show("¿Cancelar pago " + idPago + " con folio " + folio + "?", "Cancelar pago", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            clsPago pg = new clsPago();
            // The origin is fixed as "PUNTOVENTA" here, while charges from this menu use
            // "MENUTERMINALBANCARIA".
            pg.cancelarPgVentaTerminal(idPago, folio, "PUNTOVENTA", clsGlobales.Current.s_Usuario.idUsuario.ToString());
            Bitacora(pg.msgRespuesta);
            cargarPagos();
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

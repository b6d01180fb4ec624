/*
 * On load the form checks that corteActual is the register's pending cut and that the user may
 * delete it. Either failure disables the delete button and writes the reason to lblBitacora.
 * Deleting asks for confirmation, removes the cut through clsCorte, logs the result and closes.
 */
using System;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.Ventas;

namespace Telnevo.Forms
{
    /// <summary>
    /// Deletes the open cash cut of a register (command ELIMINARCORTEACTUAL), with the user's permission.
    /// </summary>
    public partial class frmAuEliminarCorte : Form
    {
        /// <summary>
        /// Load reads both fields, so the caller fills them before the form is first shown.
        /// </summary>
        public string corteActual = "";
        public string caja = "";

        public frmAuEliminarCorte()
        {
            InitializeComponent();
        }

        private void frmAuEliminarCorte_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Eliminar corte " + corteActual + " de caja " + caja;
            // cargarPermisos runs second, so when both checks fail, its message replaces the
            // pending-cut message on the label.
            cargarCorte();
            cargarPermisos();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoEliminarCorteActual)
            {
                btnEliminar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        /// <summary>
        /// Only the pending cut of the register can go; any other leaves the button off.
        /// </summary>
        private void cargarCorte()
        {
            long idPendiente;
            // The ids are compared as text. For example, pending id 57 against corteActual "057"
            // does not match, which disables deletion.
            if (!new clsCorte().existeCortePendiente(caja, out idPendiente) || idPendiente.ToString() != corteActual)
            {
                btnEliminar.Enabled = false;
                Bitacora("El corte " + corteActual + " no es el corte pendiente de la caja " + caja + ".");
                return;
            }
            mdlCorte ct = new clsCorte().cargarCorte(corteActual);
            lblFechaAlta.Text = ct.fechaAlta;
            lblSaldoInicial.Text = clsUtilerias.fMoneda(ct.saldoinicial);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Eliminar el corte " + corteActual + " de la caja " + caja + "?", "Eliminar corte", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // On failure the form stays open to show the reason. On success it logs globally,
            // since the label closes with the form.
            if (!new clsCorte().eliminarCortePendiente(corteActual, caja))
            {
                Bitacora("No se pudo eliminar corte " + corteActual + ".", true);
                return;
            }
            clsGlobalesApp.Bitacora("Se ha eliminado corte " + corteActual + " de caja " + caja + ".");
            Close();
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

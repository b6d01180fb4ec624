/*
 * Fills both quick-payment combos with the available payment methods, then shows the stored method
 * and amount for each of the two quick payments, and saves both pairs back through clsOpnPtoVta.
 * On Load, the permission check only disables saving, and the options are still shown. Saving
 * requires both amounts to parse. The form closes with DialogResult.OK only after a successful
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using Telnevo.Ventas;

namespace Telnevo.Forms
{
    /// <summary>
    /// The two quick-payment buttons of the point of sale (opnPto_vta): payment method and amount of each.
    /// </summary>
    public partial class frmOpnPagoPtoVta : Form
    {
        public frmOpnPagoPtoVta()
        {
            InitializeComponent();
        }

        private void frmOpnPagoPtoVta_Load(object sender, EventArgs e)
        {
            // A random quote fills the label until a permission or loading message overwrites it.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            cargarPermisos();
            cargarOpciones();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                btnGuardar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        private void cargarOpciones()
        {
            // Both combos get the same list, one entry per row's formaPago column, before the
            // stored values are assigned below.
            foreach (DataRow fp in new clsFormaPago().obtenerFormasPago().Rows)
            {
                cboFormaPago1.Items.Add(fp["formaPago"].ToString());
                cboFormaPago2.Items.Add(fp["formaPago"].ToString());
            }
            mdlOpcionesPtoVta mopn;
            // If the options cannot be loaded, the combos keep their item lists but show no
            // selection and the amount boxes stay empty.
            if (!new clsOpnPtoVta().cargarOpcionesPtoVta(out mopn))
            {
                Bitacora("No se pudo cargar opciones de punto de venta.");
                return;
            }
            cboFormaPago1.Text = mopn.rpFormaPago1;
            // The "0.00" format always shows two decimals; for example, 150 is shown as 150.00
            // where the culture uses a point.
            txtMontoPago1.Text = mopn.rpMontoPago1.ToString("0.00");
            cboFormaPago2.Text = mopn.rpFormaPago2;
            txtMontoPago2.Text = mopn.rpMontoPago2.ToString("0.00");
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal monto1, monto2;
            // Both amounts must parse as decimals under the current culture, or nothing is saved.
            if (!decimal.TryParse(clsUtilerias.esNulo(txtMontoPago1.Text, "0"), out monto1) || !decimal.TryParse(clsUtilerias.esNulo(txtMontoPago2.Text, "0"), out monto2))
            {
                Bitacora("Introduzca montos válidos e intente de nuevo.");
                return;
            }
            if (!new clsOpnPtoVta().guardarOpnPagosRapidos(cboFormaPago1.Text.Trim(), monto1, cboFormaPago2.Text.Trim(), monto2))
            {
                Bitacora("No se pudo guardar pagos rápidos.");
                return;
            }
            Bitacora("Se ha guardado pagos rápidos.");
            // Setting OK lets a caller that opened the form modally tell a successful save apart
            // from a plain close through Cerrar.
            DialogResult = DialogResult.OK;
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

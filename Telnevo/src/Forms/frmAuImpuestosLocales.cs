/*
 * Shows and edits the local taxes of one invoice, keyed by serieFactura and idFactura, which the
 * caller must set before the form loads because Load builds the title, the permission check and
 * the grid from them. Load selects the first tax type, then cargarPermisos may disable adding and
 * removing, then cargarImpuestos fills the grid and totals. Adding and removing both go through
 * the one shared clsImpuestosLocales instance and then call cargarImpuestos again, so the grid and
 * the three totals are read back from storage after each change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Facturas;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    /// <summary>
    /// Local taxes of an invoice before stamping (IMPUESTOSLOCALES, and the button of frmAuTimbrar).
    /// Each one added or removed moves the invoice total, as clsImpuestosLocales does it.
    /// </summary>
    public partial class frmAuImpuestosLocales : Form
    {
        /// <summary>
        /// Both keys start empty, so they must be assigned before Show for any lookup to find the
        /// invoice.
        /// </summary>
        public string serieFactura = "";
        public string idFactura = "";
        clsImpuestosLocales impuestos = new clsImpuestosLocales();

        public frmAuImpuestosLocales()
        {
            InitializeComponent();
        }

        private void frmAuImpuestosLocales_Load(object sender, EventArgs e)
        {
            this.Text = "Impuestos locales de factura " + serieFactura + idFactura;
            // Index 0 picks the first tax type; the combo must hold at least one item or this
            // assignment throws.
            cboTipoImpuesto.SelectedIndex = 0;
            cargarPermisos();
            cargarImpuestos();
            clsResolucion.ajustarResolucion(this);
        }

        void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoFactura)
                lblBitacora.Text = "Sin permiso de usuario.";
            // Local taxes go into the CFDI when it is stamped; afterwards they stay as stamped.
            else if (new clsFactura().esTimbrado(serieFactura, idFactura))
                lblBitacora.Text = "Factura timbrada, no se pueden modificar impuestos locales.";
            else
                return;
            // Reached only when one of the two messages above was set, because the allowed case
            // returns first and keeps both buttons enabled.
            btnAgregar.Enabled = false;
            btnQuitar.Enabled = false;
            clsGlobalesApp.Bitacora(lblBitacora.Text, true);
        }

        void cargarImpuestos()
        {
            DataTable dt = impuestos.obtenerImpuestosLocales(serieFactura, idFactura);
            gvImpuestos.DataSource = dt;
            decimal traslados, retenciones;
            // Totals come from the same table bound to the grid, so the labels always match the
            // rows shown.
            impuestos.obtenerTotales(dt, out traslados, out retenciones);
            lblTraslados.Text = "Traslados: " + traslados.ToString("N2");
            lblRetenciones.Text = "Retenciones: " + retenciones.ToString("N2");
            // The invoice total is read again from clsFactura, not summed here, so after an add or
            // remove it shows what was stored.
            lblTotalFactura.Text = "Total factura: " + new clsFactura().cargarFactura(serieFactura, idFactura).total.ToString("N2");
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            mdlImpuestoLocal il = new mdlImpuestoLocal();
            // All three inputs must pass; tasa and importe are parsed straight into il, so text
            // such as "abc" in either one stops here before anything is saved.
            if (txtNombreImpuesto.Text.Trim() == "" || !decimal.TryParse(txtTasa.Text, out il.tasa) || !decimal.TryParse(txtImporte.Text, out il.importe))
            {
                clsGlobalesApp.Bitacora("Introduzca nombre, tasa e importe.", true);
                return;
            }
            il.serieFactura = serieFactura;
            il.idFactura = idFactura;
            il.tipoImpuesto = cboTipoImpuesto.Text;
            il.nombreImpuesto = txtNombreImpuesto.Text.Trim();
            string msgRespuesta;
            // On failure the inputs are kept so the user can correct them and try again.
            if (!impuestos.guardarImpuestoLocal(il, out msgRespuesta))
            {
                clsGlobalesApp.Bitacora(msgRespuesta, true);
                return;
            }
            txtNombreImpuesto.Text = "";
            txtTasa.Text = "";
            txtImporte.Text = "";
            cargarImpuestos();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount == 0)
                return;
            mdlImpuestoLocal il = new mdlImpuestoLocal();
            il.serieFactura = serieFactura;
            il.idFactura = idFactura;
            // The focused row's type, name and importe, together with the invoice key, are what
            // identify the tax to remove.
            il.tipoImpuesto = gridView1.GetFocusedRowCellValue("tipoImpuesto").ToString();
            il.nombreImpuesto = gridView1.GetFocusedRowCellValue("nombreImpuesto").ToString();
            il.importe = Convert.ToDecimal(gridView1.GetFocusedRowCellValue("importe"));
            if (!impuestos.eliminarImpuestoLocal(il))
                clsGlobalesApp.Bitacora("No se pudo quitar impuesto local.", true);
            // Reloads even after a failed removal so the grid shows the stored state.
            cargarImpuestos();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

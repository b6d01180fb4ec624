/*
 * Lets a user view and edit the documents related to one invoice: related UUIDs in a grid and one
 * relation type. Load reads the invoice from the static laSolicitud, locks editing when the user
 * lacks invoice permission or the invoice is stamped, then shows the stored type and list.
 * Successful adds and every remove reload the grid from storage instead of changing it in place.
 */
using System;
using System.Windows.Forms;
using Telnevo.Facturas;
using Telnevo.Globales;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// CFDI relations of one invoice (RELACIONESFACTURA): the related UUIDs and the relation type.
    /// </summary>
    public partial class frmEdRelacionesFactura : Form
    {
        /// <summary>
        /// Static and shared by every instance; Load reads serie and idDocto from it, so the caller
        /// fills it before showing the form.
        /// </summary>
        public static clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        clsRelacionFactura relacion = new clsRelacionFactura();

        public frmEdRelacionesFactura()
        {
            InitializeComponent();
        }

        private void frmEdRelacionesFactura_Load(object sender, EventArgs e)
        {
            // Series and id are joined directly, so series "A" and id 15 end the title in "A15".
            this.Text = "Documentos relacionados de factura " + laSolicitud.serie + laSolicitud.idDocto;
            cargarPermisos();
            cboTipoRelacion.Text = new clsFactura().obtenerTipoRelacion(laSolicitud.serie, laSolicitud.idDocto);
            cargarRelaciones();
            clsResolucion.ajustarResolucion(this);
        }

        void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoFactura)
                lblBitacora.Text = "Sin permiso de usuario.";
            // A stamped invoice keeps the relations it was stamped with.
            else if (new clsFactura().esTimbrado(laSolicitud.serie, laSolicitud.idDocto))
                lblBitacora.Text = "Factura timbrada, no se pueden modificar relaciones.";
            else
                return;
            // Reached only by the two blocking branches; printing and closing stay enabled.
            btnAgregar.Enabled = false;
            btnQuitar.Enabled = false;
            btnGuardarTipo.Enabled = false;
            clsGlobalesApp.Bitacora(lblBitacora.Text, true);
        }

        void cargarRelaciones()
        {
            gvRelaciones.DataSource = relacion.cargarRegistros(laSolicitud.serie, laSolicitud.idDocto);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (txtUUID.Text.Trim() == "")
                return;
            relacion.uuid = txtUUID.Text.Trim();
            relacion.serieFactura = laSolicitud.serie;
            relacion.idFactura = laSolicitud.idDocto;
            // On failure the typed UUID stays in the box and relacion.respuesta is logged.
            if (!relacion.guardarNuevo(clsGlobales.Current.s_Usuario.idUsuario))
            {
                clsGlobalesApp.Bitacora(relacion.respuesta, true);
                return;
            }
            txtUUID.Text = "";
            cargarRelaciones();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount == 0)
                return;
            if (!relacion.eliminarRegistro(gridView1.GetFocusedRowCellValue("uuid").ToString(), laSolicitud.serie, laSolicitud.idDocto))
                clsGlobalesApp.Bitacora("No se pudo quitar relación.", true);
            // Reloaded whether or not removal succeeded, so the grid matches storage afterward.
            cargarRelaciones();
        }

        private void btnGuardarTipo_Click(object sender, EventArgs e)
        {
            // Whatever text the combo holds is sent as the type; on success the reply only goes to
            // the label, on failure it is logged.
            if (!relacion.guardarTipoRelacion(cboTipoRelacion.Text, laSolicitud.serie, laSolicitud.idDocto))
                clsGlobalesApp.Bitacora(relacion.respuesta, true);
            else
                lblBitacora.Text = relacion.respuesta;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount == 0)
                return;
            clsRptDoctosRelacionadosFactura rpt = new clsRptDoctosRelacionadosFactura();
            // Built from the invoice as loaded from storage, not from what the form shows.
            if (rpt.crearPDF(new clsFactura().cargarFactura(laSolicitud.serie, laSolicitud.idDocto)))
                rpt.abrirPDF();
            else
                clsGlobalesApp.Bitacora("No se pudo crear reporte.", true);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

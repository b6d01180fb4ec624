/*
 * Lets a user view and edit the documents related to one credit note: related UUIDs in a grid and
 * one relation type. Load reads the note from the static laSolicitud, locks editing when the user
 * lacks credit-note permission or the note is stamped, then shows the stored type and list.
 * Successful adds and every remove reload the grid from storage.
 */
using System;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.NotasCredito;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// CFDI relations of one credit note (RELACIONESNOTACREDITO): the related UUIDs and the relation type.
    /// </summary>
    public partial class frmEdRelacionesNotaCredito : Form
    {
        /// <summary>
        /// One value shared by all instances of this form; Load reads its serie and idDocto, so it
        /// has to name the note before the form is shown.
        /// </summary>
        public static clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        /// <summary>
        /// Reused for every action; btnAgregar overwrites its uuid and note keys before each
        /// insert.
        /// </summary>
        clsRelacionNotaCredito relacion = new clsRelacionNotaCredito();

        public frmEdRelacionesNotaCredito()
        {
            InitializeComponent();
        }

        private void frmEdRelacionesNotaCredito_Load(object sender, EventArgs e)
        {
            // Series and id are joined with no separator, so series "NC" and id 7 end the title in
            // "NC7".
            this.Text = "Documentos relacionados de nota de crédito " + laSolicitud.serie + laSolicitud.idDocto;
            cargarPermisos();
            cboTipoRelacion.Text = new clsNotaCredito().obtenerTipoRelacion(laSolicitud.serie, laSolicitud.idDocto);
            cargarRelaciones();
            clsResolucion.ajustarResolucion(this);
        }

        void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoNotasCredito)
                lblBitacora.Text = "Sin permiso de usuario.";
            // A stamped note keeps the relations it was stamped with.
            else if (new clsNotaCredito().esTimbrado(laSolicitud.serie, laSolicitud.idDocto))
                lblBitacora.Text = "Nota de crédito timbrada, no se pueden modificar relaciones.";
            else
                return;
            // Only the two blocking branches get here; Imprimir and Cerrar remain usable.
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
            // Blank or whitespace-only input is ignored; the UUID is stored trimmed.
            if (txtUUID.Text.Trim() == "")
                return;
            relacion.uuid = txtUUID.Text.Trim();
            relacion.serieNotaCredito = laSolicitud.serie;
            relacion.idNotaCredito = laSolicitud.idDocto;
            // On failure the box keeps the UUID and the grid is not reloaded.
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
            // An empty grid has no focused row to read a UUID from.
            if (gridView1.DataRowCount == 0)
                return;
            if (!relacion.eliminarRegistro(gridView1.GetFocusedRowCellValue("uuid").ToString(), laSolicitud.serie, laSolicitud.idDocto))
                clsGlobalesApp.Bitacora("No se pudo quitar relación.", true);
            cargarRelaciones();
        }

        private void btnGuardarTipo_Click(object sender, EventArgs e)
        {
            // The combo's whole text, such as "01 Nota de crédito de los documentos relacionados",
            // is sent as the type.
            if (!relacion.guardarTipoRelacion(cboTipoRelacion.Text, laSolicitud.serie, laSolicitud.idDocto))
                clsGlobalesApp.Bitacora(relacion.respuesta, true);
            else
                lblBitacora.Text = relacion.respuesta;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount == 0)
                return;
            clsRptDocumentosRelacionadosNotaCredito rpt = new clsRptDocumentosRelacionadosNotaCredito();
            // The report model carries only series, id and the combo's current text, so an unsaved
            // type change still appears in the printout.
            if (rpt.crearPDF(new mdlNotaCredito { Serie = laSolicitud.serie, idNotaCredito = laSolicitud.idDocto, tipoRelacion = cboTipoRelacion.Text }))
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

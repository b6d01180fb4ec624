using DevExpress.XtraGrid.Views.Base;
using Telnevo.Generales;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// SAT tax regimes (tblRegimenFiscal): list, add, change, delete, and replace them all with the
    /// list of the web service.
    /// </summary>
    public partial class frmEdRegimenFiscal : Form
    {
        public frmEdRegimenFiscal()
        {
            InitializeComponent();
        }

        private void frmEdRegimenFiscal_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            cargarPermisos();
            cargarRegimenes();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                pnlComandos.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        /// <summary>
        /// Reloads the list and shows the row of idRegimen, when given, or the focused one.
        /// </summary>
        private void cargarRegimenes(string idRegimen = "")
        {
            grvRegimenes.DataSource = new clsRegimenFiscal().cargarRegimenFiscales();
            for (int i = 0; i < gvRegimenes.DataRowCount; i++)
                if (Convert.ToString(gvRegimenes.GetRowCellValue(i, "id")) == idRegimen)
                    gvRegimenes.FocusedRowHandle = i;
            mostrarRegimen();
        }

        /// <summary>
        /// The Tag of the id keeps the id shown, so a save knows which regime it changes; an empty
        /// Tag means a new regime.
        /// </summary>
        private void mostrarRegimen()
        {
            txtIdRegimen.Text = Convert.ToString(gvRegimenes.GetFocusedRowCellValue("id"));
            txtIdRegimen.Tag = txtIdRegimen.Text;
            txtRegimenFiscal.Text = Convert.ToString(gvRegimenes.GetFocusedRowCellValue("regimenFiscal"));
        }

        private void gvRegimenes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            mostrarRegimen();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            txtIdRegimen.Text = "";
            txtIdRegimen.Tag = "";
            txtRegimenFiscal.Text = "";
            txtIdRegimen.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            clsRegimenFiscal miRegimen = new clsRegimenFiscal();
            mdlRegimenFiscal rf = new mdlRegimenFiscal { idRegimen = txtIdRegimen.Text.Trim(), regimenFiscal = txtRegimenFiscal.Text.Trim() };
            string viejoId = Convert.ToString(txtIdRegimen.Tag);
            bool guardado = viejoId == "" ? miRegimen.guardarNuevoRegimenFiscal(rf) : miRegimen.guardarModificado(viejoId, rf);
            if (!guardado)
            {
                Bitacora(clsUtilerias.esNulo(rf.msgRespuesta, "No se pudo guardar régimen fiscal " + rf.idRegimen));
                return;
            }
            Bitacora("Se ha guardado régimen fiscal " + rf.idRegimen);
            cargarRegimenes(rf.idRegimen);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            string idRegimen = Convert.ToString(txtIdRegimen.Tag);
            if (idRegimen == "")
                return;
            if (MessageBox.Show("¿Está seguro de eliminar régimen fiscal " + idRegimen + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!new clsRegimenFiscal().eliminarRegimenFiscal(idRegimen))
            {
                Bitacora("No se pudo eliminar régimen fiscal " + idRegimen);
                return;
            }
            Bitacora("Se ha eliminado régimen fiscal " + idRegimen);
            cargarRegimenes();
        }

        /// <summary>
        /// Same level and warning as the download of banks and units: the table is emptied first.
        /// </summary>
        private void btnDescargar_Click(object sender, EventArgs e)
        {
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
            {
                Bitacora("Nivel de usuario insuficiente.", true);
                return;
            }
            if (MessageBox.Show("Los regímenes fiscales registrados serán reemplazados y no hay forma de recuperarlos. ¿Está seguro de descargarlos?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            clsRegimenFiscal miRegimen = new clsRegimenFiscal();
            if (miRegimen.obtenerRegimenesFiscalesWS(clsUtileriasApp.obtenerVersionApp, clsGlobales.Current.s_Usuario.idUsuario.ToString()))
                Bitacora("Se ha descargado regímenes fiscales satisfactoriamente.");
            else
                Bitacora(clsUtilerias.esNulo(miRegimen.msgRespuesta, "No se pudo descargar regímenes fiscales."));
            cargarRegimenes();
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

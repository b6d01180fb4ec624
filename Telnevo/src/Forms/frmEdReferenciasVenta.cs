/*
 * Edits the sale references: it lists them from clsReferenciasVenta in a grid, copies the focused
 * row into a text box, and saves, deletes or resets them to defaults through that class. The text
 * box Tag holds the reference as it was loaded, and Nuevo empties it so that Guardar inserts
 * instead of renaming. After a save the grid is reloaded with the focus moved to the saved
 * reference. When the user lacks permisoOpciones, the command panel is disabled but the list is
 * still loaded.
 */
using DevExpress.XtraGrid.Views.Base;
using Telnevo.Globales;
using Telnevo.Ventas;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Sale references (tblReferenciasVenta), such as PARA LLEVAR or A DOMICILIO.
    /// </summary>
    public partial class frmEdReferenciasVenta : Form
    {
        public frmEdReferenciasVenta()
        {
            InitializeComponent();
        }

        private void frmEdReferenciasVenta_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            this.Text = "Referencias de " + clsGlobales.Current.N_Venta;
            lblTitulo.Text = this.Text;
            cargarPermisos();
            cargarReferencias();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            // Disabling the panel disables every control inside it, so no command in it can be
            // used.
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                pnlComandos.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        /// <summary>
        /// Reloads the list and shows the row of referencia, when given, or the focused one.
        /// </summary>
        private void cargarReferencias(string referencia = "")
        {
            grvReferencias.DataSource = new clsReferenciasVenta().cargarRegistros();
            // The loop has no break, so if several rows match, the last one gets the focus. With
            // no match, the focus stays where the new data source left it.
            for (int i = 0; i < gvReferencias.DataRowCount; i++)
                if (Convert.ToString(gvReferencias.GetRowCellValue(i, "referencia")) == referencia)
                    gvReferencias.FocusedRowHandle = i;
            mostrarReferencia();
        }

        /// <summary>
        /// The Tag keeps the reference shown; an empty Tag means a new one.
        /// </summary>
        private void mostrarReferencia()
        {
            txtReferencia.Text = Convert.ToString(gvReferencias.GetFocusedRowCellValue("referencia"));
            txtReferencia.Tag = txtReferencia.Text;
        }

        private void gvReferencias_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            mostrarReferencia();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            txtReferencia.Text = "";
            txtReferencia.Tag = "";
            txtReferencia.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The trimmed text is both the value checked for emptiness and the value stored.
            string nueva = txtReferencia.Text.Trim();
            if (nueva == "")
            {
                Bitacora("Introduzca referencia e intente de nuevo.");
                return;
            }
            clsReferenciasVenta miReferencia = new clsReferenciasVenta();
            string vieja = Convert.ToString(txtReferencia.Tag);
            bool guardado;
            // An empty Tag inserts a new record with the user id. Otherwise the old record is
            // loaded by its previous name and renamed, and because of && the rename runs only if
            // that load succeeded. For example, Tag "PARA LLEVAR" with text "LLEVAR" loads "PARA
            // LLEVAR", renames it to "LLEVAR", then reloads and focuses "LLEVAR".
            if (vieja == "")
            {
                miReferencia.referencia = nueva;
                guardado = miReferencia.guardarNuevo(clsGlobales.Current.s_Usuario.idUsuario.ToString());
            }
            else
                guardado = miReferencia.cargarRegistro(vieja) && miReferencia.guardarModificado(nueva);
            // The class's respuesta is shown whether or not the save worked.
            Bitacora(miReferencia.respuesta);
            if (guardado)
                cargarReferencias(nueva);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // The Tag is read instead of the text, so unsaved edits don't change which record is
            // deleted. After Nuevo the Tag is empty and nothing happens.
            string referencia = Convert.ToString(txtReferencia.Tag);
            if (referencia == "")
                return;
            // Button2 (No) is the default, so pressing Enter cancels.
            if (MessageBox.Show("¿Está seguro de eliminar referencia " + referencia + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!new clsReferenciasVenta().eliminarRegistro(referencia))
            {
                Bitacora("No se pudo eliminar referencia " + referencia);
                return;
            }
            Bitacora("Se ha eliminado referencia " + referencia);
            cargarReferencias();
        }

        private void btnPredeterminados_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Las referencias actuales serán reemplazadas por las predeterminadas. ¿Está seguro?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            clsReferenciasVenta miReferencia = new clsReferenciasVenta();
            // Its result isn't checked: the response is shown and the list is reloaded either way.
            miReferencia.cargarPredeterminados(clsGlobales.Current.s_Usuario.idUsuario);
            Bitacora(miReferencia.respuesta);
            cargarReferencias();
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

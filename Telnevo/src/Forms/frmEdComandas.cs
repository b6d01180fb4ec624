/*
 * Edits the restaurant tables shown in a DevExpress grid. Focusing a row copies its columns into
 * the text boxes, and Save writes them back through clsComanda as an insert or an update.
 * txtIdComanda.Tag holds the id as loaded, so Save and Delete decide on it rather than on the
 * editable id box; Nuevo clears it to mark an unsaved table. After every successful save or delete
 * the grid is reloaded from clsComanda, and after a save the saved id is focused again. Users
 * without the options permission see the data but get a disabled command panel.
 */
using DevExpress.XtraGrid.Views.Base;
using Telnevo.Comandas;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Restaurant tables (tblComandas): id, name, location, position on the sale screen and colour.
    /// </summary>
    public partial class frmEdComandas : Form
    {
        public frmEdComandas()
        {
            InitializeComponent();
        }

        private void frmEdComandas_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            this.Text = clsGlobales.Current.N_Comandas;
            lblTitulo.Text = this.Text;
            // Permissions are applied before loading, so a user without them still sees the list;
            // the resolution adjustment runs last, once the form is filled.
            cargarPermisos();
            cargarComandas();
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
        /// Reloads the list and shows the row of idComanda, when given, or the focused one.
        /// </summary>
        private void cargarComandas(string idComanda = "")
        {
            // Rebinding replaces the data, then the loop scans every row and focuses the one whose
            // id text equals idComanda. It does not stop at a match, so with duplicate ids the
            // last one wins.
            grvComandas.DataSource = new clsComanda().cargarComandas();
            for (int i = 0; i < gvComandas.DataRowCount; i++)
                if (Convert.ToString(gvComandas.GetRowCellValue(i, "id")) == idComanda)
                    gvComandas.FocusedRowHandle = i;
            // Called here so the editor reflects the reloaded data even when the focused row
            // handle did not change.
            mostrarComanda();
        }

        /// <summary>
        /// The Tag of the id is empty for a table not saved yet.
        /// </summary>
        private void mostrarComanda()
        {
            // Convert.ToString turns a null cell value into an empty string, so with no focused
            // row every box and the Tag become empty and the form behaves as if a new table were
            // being entered.
            txtIdComanda.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("id"));
            txtIdComanda.Tag = txtIdComanda.Text;
            txtNombre.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("nombre"));
            txtUbicacion.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("ubicacion"));
            txtX.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("x"));
            txtY.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("y"));
            txtColor.Text = Convert.ToString(gvComandas.GetFocusedRowCellValue("color"));
        }

        private void gvComandas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            mostrarComanda();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // The return value says whether a free id exists; when none does, nothing on the form
            // changes.
            if (!new clsComanda().obtenerNuevoIdComanda(out int nuevoId))
            {
                Bitacora("No hay id libre para nueva " + clsGlobales.Current.N_Comanda);
                return;
            }
            txtIdComanda.Text = nuevoId.ToString();
            // An empty Tag makes Save call guardarNuevo and makes Delete ignore the record. X and
            // Y start at 0 so the numeric check in Save passes; id 7, for example, gets the name
            // N_Comanda followed by " 7".
            txtIdComanda.Tag = "";
            txtNombre.Text = clsGlobales.Current.N_Comanda + " " + nuevoId.ToString();
            txtUbicacion.Text = "";
            txtX.Text = "0";
            txtY.Text = "0";
            txtColor.Text = "";
            txtNombre.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A non-numeric X or Y, or an id that is not an int (such as empty text), stops the
            // save with only the log message.
            if (!clsUtilerias.esNumerico(txtX.Text) || !clsUtilerias.esNumerico(txtY.Text) || !int.TryParse(txtIdComanda.Text, out int id))
            {
                Bitacora("Introduzca id y posición numéricos e intente de nuevo.");
                return;
            }
            clsComanda miComanda = new clsComanda();
            mdlComanda co = new mdlComanda
            {
                id = id,
                nombre = txtNombre.Text.Trim(),
                ubicacion = txtUbicacion.Text.Trim(),
                x = Convert.ToDecimal(txtX.Text),
                y = Convert.ToDecimal(txtY.Text),
                color = txtColor.Text.Trim()
            };
            // The Tag, not the id box, chooses insert or update: it is empty only after Nuevo or
            // when no row was focused.
            bool guardado = Convert.ToString(txtIdComanda.Tag) == "" ? miComanda.guardarNuevo(co) : miComanda.guardarModificado(co);
            if (!guardado)
            {
                Bitacora(clsUtilerias.esNulo(co.msgRespuesta, "No se pudo guardar " + clsGlobales.Current.N_Comanda + " " + co.id.ToString()));
                return;
            }
            Bitacora("Se ha guardado " + clsGlobales.Current.N_Comanda + " " + co.id.ToString());
            // Reloading with the saved id refocuses that row, which also refreshes the text boxes
            // from the stored values.
            cargarComandas(co.id.ToString());
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Because the delete uses the Tag, a table entered with Nuevo but never saved cannot
            // be deleted, and an edited id box does not change which row is removed.
            string idComanda = Convert.ToString(txtIdComanda.Tag);
            if (idComanda == "")
                return;
            // Button2 makes No the default, so pressing Enter cancels.
            if (MessageBox.Show("¿Está seguro de eliminar " + clsGlobales.Current.N_Comanda + " " + idComanda + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!new clsComanda().eliminarComanda(idComanda))
            {
                Bitacora("No se pudo eliminar " + clsGlobales.Current.N_Comanda + " " + idComanda);
                return;
            }
            Bitacora("Se ha eliminado " + clsGlobales.Current.N_Comanda + " " + idComanda);
            // Reloaded without an id, so focus stays wherever the grid puts it after rebinding.
            cargarComandas();
        }

        /// <summary>
        /// The colour is kept as HTML text (#RRGGBB or a colour name).
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtColor.Text = ColorTranslator.ToHtml(dialog.Color);
            }
        }

        private void txtColor_TextChanged(object sender, EventArgs e)
        {
            // ColorTranslator.FromHtml throws on text it cannot read, which can happen while a
            // colour is still being typed; the catch then shows the plain window background
            // instead of failing.
            try { txtColor.BackColor = txtColor.Text == "" ? SystemColors.Window : ColorTranslator.FromHtml(txtColor.Text); }
            catch { txtColor.BackColor = SystemColors.Window; }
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

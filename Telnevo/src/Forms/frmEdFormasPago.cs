/*
 * Lists payment methods in a ListView and edits one at a time. The list row supplies the name,
 * flags and surcharge, and a second query by name fills the SAT key, item code and status. The
 * private formaPagoActual holds the name the selected method was loaded under; it is the key for
 * updates and deletes and is empty for a new entry. Saving and deleting need access level 3, and
 * downloading the vendor list needs 4. Every successful change, and every download attempt,
 * reloads the list, which also clears the editor.
 */
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    public partial class frmEdFormasPago : Form
    {
        /// <summary>
        /// The name of the payment method being edited; empty for a new one.
        /// </summary>
        private string formaPagoActual = "";

        public frmEdFormasPago()
        {
            InitializeComponent();
        }

        private void frmEdFormasPago_Load(object sender, EventArgs e)
        {
            // Icons load first, and a missing file is only logged, so the form still opens.
            cargarIconos();
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            cargarFormasPago();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarIconos()
        {
            try
            {
                // Image.FromFile throws on a missing file, which jumps to the catch and leaves
                // that button, and every one after it, without its icon.
                btnNuevo.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\nuevo.ico");
                btnGuardar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Guardar.ico");
                btnEliminar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\eliminar.ico");
                btnDescargar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\rayo.ico");
                this.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, false);
            }
        }

        private void cargarFormasPago()
        {
            lvFormasPago.Items.Clear();
            foreach (DataRow fila in new clsFormaPago().obtenerFormasPago().Rows)
            {
                // The column order here must match the SubItems indexes 1 to 3 read back on
                // selection, and the "Si"/"No" text is what that handler compares against.
                ListViewItem item = new ListViewItem(fila["formaPago"].ToString());
                item.SubItems.Add(clsUtilerias.ConvertirABool(fila["requiereCtaBancaria"].ToString()) ? "Si" : "No");
                item.SubItems.Add(clsUtilerias.ConvertirABool(fila["requiereTerminal"].ToString()) ? "Si" : "No");
                item.SubItems.Add(fila["recargoPorcentual"].ToString());
                lvFormasPago.Items.Add(item);
            }
            lblResultados.Text = "Formas de pago " + lvFormasPago.Items.Count.ToString();
            // The list was rebuilt with no selection, so the editor and formaPagoActual are reset
            // to match.
            limpiar();
        }

        private void limpiar()
        {
            formaPagoActual = "";
            txtFormaPago.Text = "";
            txtClaveSAT.Text = "";
            txtCodigoArticulo.Text = "";
            txtRecargo.Text = "0";
            chkRequiereCtaBancaria.Checked = false;
            chkRequiereTerminal.Checked = false;
            chkBaja.Checked = false;
        }

        private void lvFormasPago_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection also raises this event; returning early leaves the editor unchanged.
            if (lvFormasPago.SelectedItems.Count == 0)
                return;
            // Clearing first ensures that fields missing from the stored row keep no values from
            // the previous selection.
            limpiar();
            // The built-in list shown while the table is empty has no stored row behind it.
            formaPagoActual = lvFormasPago.SelectedItems[0].Text;
            txtFormaPago.Text = formaPagoActual;
            chkRequiereCtaBancaria.Checked = lvFormasPago.SelectedItems[0].SubItems[1].Text == "Si";
            chkRequiereTerminal.Checked = lvFormasPago.SelectedItems[0].SubItems[2].Text == "Si";
            txtRecargo.Text = lvFormasPago.SelectedItems[0].SubItems[3].Text;
            // If no stored row matches, the SAT key, item code and Baja stay cleared; if several
            // rows match, the last one wins.
            foreach (DataRow fila in new clsFormaPago().cargarFormaPago(formaPagoActual).Rows)
            {
                txtClaveSAT.Text = fila["claveSAT"].ToString();
                txtCodigoArticulo.Text = fila["codigoArticulo"].ToString();
                chkBaja.Checked = clsUtilerias.ConvertirABool(fila["baja"].ToString());
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Clearing the selection and formaPagoActual makes the next save an insert.
            lvFormasPago.SelectedItems.Clear();
            limpiar();
            txtFormaPago.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
                return;
            }
            decimal recargo;
            // NumberStyles.Number with a null provider parses in the current culture and accepts a
            // sign and thousands separators. Where the decimal separator is a dot, "2.5" gives
            // 2.5, while a blank box fails.
            if (!decimal.TryParse(txtRecargo.Text, NumberStyles.Number, null, out recargo))
            {
                clsGlobalesApp.Bitacora("No es numérico cargo porcentual " + txtRecargo.Text, true);
                return;
            }
            // A checked Baja maps to the status text "Baja" and an unchecked one to "Ok"; the
            // current user's id is passed in idUsuarioAlta on both the insert and the update path.
            mdlFormaPago fp = new mdlFormaPago()
            {
                nombreFormaPago = txtFormaPago.Text.Trim(),
                requiereCuentaBancaria = chkRequiereCtaBancaria.Checked,
                requiereTerminal = chkRequiereTerminal.Checked,
                recargoPorcentual = recargo,
                claveSAT = txtClaveSAT.Text.Trim(),
                codigoArticulo = txtCodigoArticulo.Text.Trim(),
                estatus = chkBaja.Checked ? "Baja" : "Ok",
                idUsuarioAlta = clsGlobales.Current.s_Usuario.idUsuario.ToString()
            };
            // The update path receives the name the method was loaded under alongside fp, because
            // fp's name may have been edited in the box.
            clsFormaPago cfp = new clsFormaPago();
            // A method of the built-in list is stored as new the first time it is saved.
            bool guardado = formaPagoActual == "" || !cfp.existeFormaPago(formaPagoActual) ? cfp.guardarNuevo(fp) : cfp.guardarModificado(formaPagoActual, fp);
            if (!guardado)
            {
                clsGlobalesApp.Bitacora(clsUtilerias.esNulo(fp.msgRespuesta, "No se pudo guardar forma de pago " + fp.nombreFormaPago), true);
                return;
            }
            clsGlobalesApp.Bitacora("Se ha guardado forma de pago " + fp.nombreFormaPago + " satisfactoriamente.");
            cargarFormasPago();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Selection is checked before the access level, so with nothing selected even a
            // low-level user sees the selection message.
            if (formaPagoActual == "")
            {
                clsGlobalesApp.Bitacora("Seleccione forma de pago e intente de nuevo.", true);
                return;
            }
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
                return;
            }
            if (MessageBox.Show("¿Está seguro de eliminar forma de pago " + formaPagoActual + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!new clsFormaPago().eliminarFormaPago(formaPagoActual))
            {
                clsGlobalesApp.Bitacora("No se pudo eliminar forma de pago " + formaPagoActual, true);
                return;
            }
            clsGlobalesApp.Bitacora("Se ha eliminado forma de pago " + formaPagoActual + " satisfactoriamente.");
            cargarFormasPago();
        }

        /// <summary>
        /// Replaces the whole table with the vendor's list, as DESCARGARBANCOS does with the banks.
        /// </summary>
        private void btnDescargar_Click(object sender, EventArgs e)
        {
            // Level 4 is stricter than the 3 needed to save or delete a single method.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
            {
                clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
                return;
            }
            if (MessageBox.Show("¿Está seguro de actualizar la tabla de formas de pago?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The wait cursor covers only the download call; the reload afterwards runs under the
            // default cursor.
            Cursor.Current = Cursors.WaitCursor;
            clsFormaPago cfp = new clsFormaPago();
            // Either outcome is shown in a message box; on failure the text is cfp.msgRespuesta.
            if (cfp.obtenerFormasPagoWS(clsUtileriasApp.obtenerVersionApp, clsGlobales.Current.s_Usuario.idUsuario.ToString()))
                clsGlobalesApp.Bitacora("Se ha descargado formas de pago satisfactoriamente.", true);
            else
                clsGlobalesApp.Bitacora(cfp.msgRespuesta, true);
            Cursor.Current = Cursors.Default;
            // The list is reloaded even after a failed download, and the editor is cleared with
            // it.
            cargarFormasPago();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the log label replaces whatever message it shows with the result of
            // obtenerCita, unlike the random quote set at load.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
    }
}

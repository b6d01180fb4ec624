/*
 * Edits article catalogues: loading fills the grid, and each change of focused row copies that
 * catalogue into the edit fields. The name text box's Tag keeps the name the shown catalogue was
 * loaded under. Save, delete, set image and remove image act on that stored name, and an empty Tag
 * means a new catalogue. After a save, delete or generation the grid is reloaded, and a save
 * refocuses the saved name. Every message goes through Bitacora to the label and the global log.
 */
using DevExpress.XtraGrid.Views.Base;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Article catalogues (catalogoARTS): list, add, rename (the articles follow), delete, image,
    /// generation from the articles and the PDF list.
    /// </summary>
    public partial class frmEdCatalogoArticulos : Form
    {
        public frmEdCatalogoArticulos()
        {
            InitializeComponent();
        }

        private void frmEdCatalogoArticulos_Load(object sender, EventArgs e)
        {
            // The label starts with a random quote until the first Bitacora message replaces it.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            this.Text = "Catálogos de " + clsGlobales.Current.N_Articulos;
            lblTitulo.Text = this.Text;
            // Without the permission, only the command panel is disabled: the list still loads and
            // can be browsed.
            cargarPermisos();
            cargarCatalogos();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoArticulos)
            {
                pnlComandos.Enabled = false;
                Bitacora("Sin permiso de acceso a módulo de " + clsGlobales.Current.N_Articulos + ".", true);
            }
        }

        /// <summary>
        /// Reloads the list and shows the row of catalogo, when given, or the focused one.
        /// </summary>
        private void cargarCatalogos(string catalogo = "")
        {
            grvCatalogos.DataSource = new clsCatalogoArticulo().cargarCatalogosCompleto();
            // The comparison is exact and case-sensitive, and a later match overrides an earlier
            // one. When nothing matches, the focus the grid chose is kept.
            for (int i = 0; i < gvCatalogos.DataRowCount; i++)
                if (Convert.ToString(gvCatalogos.GetRowCellValue(i, "nombre")) == catalogo)
                    gvCatalogos.FocusedRowHandle = i;
            // This is called directly, so the fields refresh even if the focused row did not
            // change and no focus event fired.
            mostrarCatalogo();
        }

        /// <summary>
        /// Shows the focused catalogue. With none, the fields are blank and the Tag empty, which
        /// makes the next save a new catalogue.
        /// </summary>
        private void mostrarCatalogo()
        {
            string catalogo = Convert.ToString(gvCatalogos.GetFocusedRowCellValue("nombre"));
            // A name that no longer loads gives null and falls back to the blank model below.
            mdlCatalogoArticulo ca = catalogo == "" ? null : new clsCatalogoArticulo().cargarCatalogo(catalogo);
            if (ca == null)
                ca = new mdlCatalogoArticulo { catalogo = "" };
            txtCatalogo.Text = ca.catalogo;
            // Tag records the loaded name apart from the editable Text, so later actions still
            // target the stored record after the user retypes the name.
            txtCatalogo.Tag = ca.catalogo;
            txtImpresion.Text = ca.impresion;
            txtNotas.Text = ca.notas;
            picImagen.Image = null;
            // An image that does not decode leaves the box empty.
            try { if (ca.binArchivo != null) picImagen.Image = clsUtilerias.bytetoImage(ca.binArchivo); }
            catch { }
        }

        private void gvCatalogos_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            mostrarCatalogo();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            txtCatalogo.Text = "";
            // Clearing Tag switches the next save to creating a new catalogue.
            txtCatalogo.Tag = "";
            txtImpresion.Text = "";
            txtNotas.Text = "";
            picImagen.Image = null;
            txtCatalogo.Focus();
        }

        /// <summary>
        /// A new name must not exist yet; a renamed catalogue carries its articles to the new name.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            clsCatalogoArticulo miCatalogo = new clsCatalogoArticulo();
            string viejo = Convert.ToString(txtCatalogo.Tag);
            string nuevo = txtCatalogo.Text.Trim();
            if (nuevo == "")
            {
                Bitacora("Introduzca catálogo e intente de nuevo.");
                return;
            }
            // Changing only the case skips the duplicate check. For example, "Tornillos" renamed
            // to "TORNILLOS" compares equal in upper case, so existeCatalogo is only queried for a
            // real change of name.
            if (nuevo.ToUpper() != viejo.ToUpper() && miCatalogo.existeCatalogo(nuevo))
            {
                Bitacora("Ya existe catálogo " + nuevo);
                return;
            }
            // The stored record is loaded first so its fields that are not on the form, such as
            // the image bytes, are saved back unchanged. If the old name no longer loads, a fresh
            // model is used.
            mdlCatalogoArticulo ca = (viejo == "" ? null : miCatalogo.cargarCatalogo(viejo)) ?? new mdlCatalogoArticulo();
            ca.catalogo = nuevo;
            ca.impresion = txtImpresion.Text;
            ca.notas = txtNotas.Text;
            // usuarioAlta is overwritten with the current user on every save, updates included.
            ca.usuarioAlta = clsGlobales.Current.s_Usuario.idUsuario;
            bool guardado = viejo == "" ? miCatalogo.guardarNuevo(ca) : miCatalogo.guardarModificado(viejo, ca);
            // The cascade runs only after a successful update and whenever the names differ
            // exactly, so a case-only rename such as "abc" to "ABC" also moves the articles. Its
            // result replaces the save result.
            if (guardado && viejo != "" && viejo != nuevo)
                guardado = miCatalogo.modificarCascada(viejo, nuevo);
            if (!guardado)
            {
                Bitacora("No se pudo guardar catálogo " + nuevo);
                return;
            }
            Bitacora("Se ha guardado catálogo " + nuevo);
            // Passing the new name makes the reload focus the row just saved.
            cargarCatalogos(nuevo);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // The stored name in Tag is used, not the text box, so an unsaved rename still deletes
            // the catalogue as it was loaded.
            string catalogo = Convert.ToString(txtCatalogo.Tag);
            if (catalogo == "")
                return;
            if (MessageBox.Show("¿Está seguro de eliminar catálogo " + catalogo + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!new clsCatalogoArticulo().eliminarCatalogo(catalogo))
            {
                Bitacora("No se pudo eliminar catálogo " + catalogo);
                return;
            }
            Bitacora("Se ha eliminado catálogo " + catalogo);
            cargarCatalogos();
        }

        private void btnImagen_Click(object sender, EventArgs e)
        {
            string catalogo = Convert.ToString(txtCatalogo.Tag);
            if (catalogo == "")
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Imágenes (*.png;*.jpg;*.bmp;*.gif)|*.png;*.jpg;*.bmp;*.gif|Todos los archivos (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // The file is read into bytes and stored under the loaded name. The message tells
                // the user that storage in the database depends on configuration.
                if (!new clsCatalogoArticulo().guardarImagenCatalogo(clsUtilerias.fileToBytes(dialog.FileName), catalogo))
                {
                    Bitacora("No se pudo guardar imagen de catálogo " + catalogo + ". Los archivos se guardan en base de datos sólo si así está configurado.");
                    return;
                }
            }
            Bitacora("Se ha guardado imagen de catálogo " + catalogo);
            // The record is reloaded so the picture box shows what was actually stored.
            mostrarCatalogo();
        }

        private void btnQuitarImagen_Click(object sender, EventArgs e)
        {
            string catalogo = Convert.ToString(txtCatalogo.Tag);
            // When nothing is loaded or the removal fails, the method returns without any message.
            if (catalogo == "" || !new clsCatalogoArticulo().borrarImagenCatalogo(catalogo))
                return;
            picImagen.Image = null;
            Bitacora("Se ha quitado imagen de catálogo " + catalogo);
        }

        /// <summary>
        /// Replaces every catalogue with one per catalogue found in the articles.
        /// </summary>
        private void btnAutoGenerar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Los catálogos actuales, sus notas e imágenes serán reemplazados por los catálogos de los " + clsGlobales.Current.N_Articulos + ". ¿Está seguro?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Any false result is reported as an insufficient user level.
            if (!new clsCatalogoArticulo().autoGenerarCatalogos())
            {
                Bitacora("Nivel de usuario insuficiente.");
                return;
            }
            Bitacora("Se han generado catálogos.");
            cargarCatalogos();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The Reportes folder under the shared path is created before the PDF is written into
            // it.
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            string archivo = new clsRptCatalogoArticulos().crearPDF(out string msg);
            // An empty path means failure, and msg carries the reason to show.
            if (archivo == "")
            {
                Bitacora(msg);
                return;
            }
            Bitacora("Se ha creado " + archivo);
            clsUtileriasApp.abrirPDF(archivo);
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

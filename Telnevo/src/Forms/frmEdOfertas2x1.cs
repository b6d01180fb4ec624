/*
 * Lets the user list, create, rename and delete offers and add or remove article codes on the
 * selected one, with every data call going through a new clsOferta2x1 instance. The offer grid
 * drives the editor: each reload or focus change runs mostrarOferta, which copies the focused row
 * into the name box and checkbox, stores the name in the box's Tag and reloads the article grid
 * for that name. Save, delete and article actions take the current offer from that Tag, so a typed
 * name counts only once saved. Permissions are applied once at load by disabling panels, and
 * cargarArticulos keeps the article panel off whenever the command panel is.
 */
using DevExpress.XtraGrid.Views.Base;
using Telnevo.Globales;
using Telnevo.Ventas;
using System;
using System.Data;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// 2x1 offers (tblOfertas2x1) and the articles each one covers (tblDetalleOfertas2x1).
    /// </summary>
    public partial class frmEdOfertas2x1 : Form
    {
        public frmEdOfertas2x1()
        {
            InitializeComponent();
        }

        private void frmEdOfertas2x1_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            // The label copies the column caption so both show the same configured article term.
            colCodigoArt.Caption = "Código " + clsGlobales.Current.N_Articulo;
            lblCodigoArt.Text = colCodigoArt.Caption;
            // Permissions must come before cargarOfertas, because cargarArticulos reads
            // pnlComandos.Enabled to decide whether the article panel may be enabled.
            cargarPermisos();
            cargarOfertas();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoArticulos)
            {
                pnlComandos.Enabled = false;
                pnlArticulos.Enabled = false;
                Bitacora("Sin permiso de acceso a módulo de " + clsGlobales.Current.N_Articulos + ".", true);
            }
        }

        /// <summary>
        /// Reloads the list and shows the row of oferta, when given, or the focused one.
        /// </summary>
        private void cargarOfertas(string oferta = "")
        {
            grvOfertas.DataSource = new clsOferta2x1().obtenerOfertas();
            // Every row is scanned, so on duplicate names the last match gets focus; when nothing
            // matches, focus stays where the grid left it after rebinding.
            for (int i = 0; i < gvOfertas.DataRowCount; i++)
                if (Convert.ToString(gvOfertas.GetRowCellValue(i, "oferta")) == oferta)
                    gvOfertas.FocusedRowHandle = i;
            // Called directly so the editor refreshes even when the focused row did not change.
            mostrarOferta();
        }

        /// <summary>
        /// The Tag of the name keeps the offer shown; an empty Tag means a new offer, which has no
        /// articles until it is saved.
        /// </summary>
        private void mostrarOferta()
        {
            txtOferta.Text = Convert.ToString(gvOfertas.GetFocusedRowCellValue("oferta"));
            txtOferta.Tag = txtOferta.Text;
            string activo = Convert.ToString(gvOfertas.GetFocusedRowCellValue("activo"));
            // The column may come back as "1" or as a boolean that converts to "True"; with no
            // focused row the value converts to "" and the box is unchecked.
            chkActivo.Checked = activo == "1" || activo.ToUpper() == "TRUE";
            cargarArticulos();
        }

        private void cargarArticulos()
        {
            string oferta = Convert.ToString(txtOferta.Tag);
            // An empty Tag clears the article grid instead of querying with an empty name.
            grvArticulos.DataSource = oferta == "" ? null : new clsOferta2x1().obtenerArticulos(oferta);
            // Example: a saved offer with commands enabled turns the panel on; a new offer or a
            // user without permission leaves it off.
            pnlArticulos.Enabled = oferta != "" && pnlComandos.Enabled;
        }

        private void gvOfertas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            mostrarOferta();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            txtOferta.Text = "";
            // An empty Tag is what sends the next save down the create path.
            txtOferta.Tag = "";
            chkActivo.Checked = true;
            cargarArticulos();
            txtOferta.Focus();
        }

        /// <summary>
        /// The class leaves the articles under the old name on a rename, so they are moved to the
        /// new name here.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            clsOferta2x1 miOferta = new clsOferta2x1();
            string vieja = Convert.ToString(txtOferta.Tag);
            string nueva = txtOferta.Text.Trim();
            string msg;
            if (vieja == "")
            {
                // An empty name is not checked on this path; guardarNuevo decides, and a failure
                // with no message gets a generic one.
                if (!miOferta.guardarNuevo(nueva, chkActivo.Checked, out msg))
                {
                    Bitacora(msg == "" ? "No se pudo guardar oferta " + nueva : msg);
                    return;
                }
            }
            else
            {
                if (nueva == "")
                {
                    Bitacora("Introduzca oferta e intente de nuevo.");
                    return;
                }
                // Read before the update so the list is still in hand for moving the articles
                // below.
                DataTable articulos = miOferta.obtenerArticulos(vieja);
                if (!miOferta.guardarModificado(vieja, nueva, chkActivo.Checked, out msg))
                {
                    Bitacora(msg);
                    return;
                }
                // Case is ignored, so "Promo" to "PROMO" is not a rename and the articles stay
                // put; otherwise they are deleted under the old name and re-added under the new
                // one, ignoring each add's result.
                if (nueva.ToUpper() != vieja.ToUpper())
                {
                    miOferta.eliminarTodosArticulos(vieja);
                    foreach (DataRow fila in articulos.Rows)
                        miOferta.guardarArticulo(fila["codigoArt"].ToString(), nueva, out msg);
                }
            }
            Bitacora("Se ha guardado oferta " + nueva);
            // Reloading with the new name refocuses the saved offer.
            cargarOfertas(nueva);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            string oferta = Convert.ToString(txtOferta.Tag);
            if (oferta == "")
                return;
            if (MessageBox.Show("¿Está seguro de eliminar oferta " + oferta + " y sus " + clsGlobales.Current.N_Articulos + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            clsOferta2x1 miOferta = new clsOferta2x1();
            // Articles go first; the || stops before deleting the offer if that step fails.
            if (!miOferta.eliminarTodosArticulos(oferta) || !miOferta.eliminarOferta(oferta))
            {
                Bitacora("No se pudo eliminar oferta " + oferta);
                return;
            }
            Bitacora("Se ha eliminado oferta " + oferta);
            cargarOfertas();
        }

        private void btnAgregarArticulo_Click(object sender, EventArgs e)
        {
            string oferta = Convert.ToString(txtOferta.Tag);
            string codigoArt = txtCodigoArt.Text.Trim();
            if (oferta == "" || codigoArt == "")
                return;
            if (!new clsOferta2x1().guardarArticulo(codigoArt, oferta, out string msg))
            {
                Bitacora(msg);
                return;
            }
            Bitacora("Se ha agregado " + clsGlobales.Current.N_Articulo + " " + codigoArt + " a oferta " + oferta);
            txtCodigoArt.Text = "";
            cargarArticulos();
        }

        private void btnQuitarArticulo_Click(object sender, EventArgs e)
        {
            string oferta = Convert.ToString(txtOferta.Tag);
            // With no focused article row this is "", and nothing is removed.
            string codigoArt = Convert.ToString(gvArticulos.GetFocusedRowCellValue("codigoArt"));
            if (oferta == "" || codigoArt == "")
                return;
            if (!new clsOferta2x1().eliminarArticulo(codigoArt, oferta))
            {
                Bitacora("No se pudo quitar " + clsGlobales.Current.N_Articulo + " " + codigoArt);
                return;
            }
            Bitacora("Se ha quitado " + clsGlobales.Current.N_Articulo + " " + codigoArt + " de oferta " + oferta);
            cargarArticulos();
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
            // The log call shows a message box only when mostrarMsg is true.
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Lets the user pick an article, lists its stored image files in a grid and shows the chosen
 * file's picture, name, description, local path and WordPress path and id. Load, or a pick from
 * the shared search form, goes through cargarArticulo into cargarArchivos, which fills
 * dtArchivosArt as the grid's data source; a focus change or double-click then runs cargarArchivo
 * for one file. cargarArchivo puts the file id in picArticulo.Tag, and the delete, principal and
 * upload handlers read that id and refuse to act when it is not numeric. New files are chosen in
 * pnlEditar, which sits over pnlVista, and are saved through clsArchivosImagenesArticulo before
 * the list is reloaded. The WordPress credentials in cwoo are read once at Load and used by every
 * upload and delete.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Articulos;
using Telnevo.Generales;
using Telnevo.Globales;
using Telnevo.Integraciones;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using WooCommerce.NET.WordPress.v2;

namespace Telnevo.Forms
{
    public partial class frmAuArchivosImagenesArticulo : Form
    {
        /// <summary>
        /// Article last loaded; set only by cargarArticulo(mdlArticulo).
        /// </summary>
        private mdlArticulo art;
        /// <summary>
        /// Rows for the current article, bound to the grid; null until the first cargarArchivos
        /// call.
        /// </summary>
        private DataTable dtArchivosArt;
        /// <summary>
        /// WordPress site, user and password for the current user, filled by cargarCredencialWoo
        /// during Load.
        /// </summary>
        private mdlCredencialWoo cwoo;
        private int indiceImagenActual;
        private clsMensajes ms = new clsMensajes();
        /// <summary>
        /// Set by the caller before Show; Load loads this article unless it is empty or "_", and
        /// cargarArticulo overwrites it with the loaded code.
        /// </summary>
        public string codigoArt = "";
        public frmAuArchivosImagenesArticulo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing runs before the article is loaded so the cleared fields do not wipe its data,
        /// and the grid layout is restored after the resolution adjustment.
        /// </summary>
        private void frmAuArchivosImagenesArticulo_Load(object sender, EventArgs e)
        {
            ubicarPanels();
            cambiarNombres();
            cargarTooltips();
            limpiarPantalla();
            cargarCredencialWoo();
            cargarIconos();
            clsResolucion.ajustarResolucion(this);
            cargarDisenoGrid();

            if ((codigoArt != "") && (codigoArt != "_"))
                cargarArticulo(codigoArt);
        }

        /// <summary>
        /// The designer places pnlEditar to the right of pnlVista, at x 703, in a 1346-wide form;
        /// moving it onto pnlVista and shrinking the form leaves one visible area, and the two
        /// panels are then switched by Visible.
        /// </summary>
        private void ubicarPanels()
        {
            pnlEditar.Location = new Point(-1, 56);
            Size = new Size(690, 531);
        }

        /// <summary>
        /// The tooltip text uses the configurable article noun from the globals.
        /// </summary>
        private void cargarTooltips()
        {
            ToolTip tp = new ToolTip();
            tp.SetToolTip(btnBuscarArt, "Buscar " + clsGlobales.Current.N_Articulo);
            tp.SetToolTip(btnSubirWP, "Subir archivo a Wordpress");
        }

        /// <summary>
        /// All icons come from the application folder; the first failure is reported in the status
        /// label and skips the remaining assignments.
        /// </summary>
        private void cargarIconos()
        {
            try
            {
                Icon = new Icon(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\articulos.ico");
                picIcoArt.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\articulos.ico");
                btnEliminar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\eliminar.ico");
                btnBuscarArt.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\BUSCAR.ico");
            }
            catch (Exception ex) { lblBitacora.Text = ex.Message + " - Al cargar Iconos."; }
        }
        private void cambiarNombres()
        {
            Text = "Gestión de archivos de " + clsGlobales.Current.N_Articulos;
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            label1.Text = "Código " + clsGlobales.Current.N_Articulo;
        }

        /// <summary>
        /// limpiarArticulo already calls limpiarArchivo, so the file fields are cleared twice and
        /// the status label ends with a quote from limpiarArchivo.
        /// </summary>
        private void limpiarPantalla()
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
            limpiarArticulo();
            limpiarArchivo();
        }

        /// <summary>
        /// Tag is reset to "" so the handlers that check it for a number do nothing until a file is
        /// loaded; a missing placeholder image just leaves the picture empty.
        /// </summary>
        private void limpiarArchivo()
        {
            picArticulo.Image = null;
            picArticulo.Tag = "";

            try { picArticulo.Image = Image.FromFile(Application.StartupPath + "\\imagenes\\sinimagen.gif"); }
            catch { }
            
            lblNombreArchivo.Text = "";
            txtDescripcionArchivo.Text = "";
            txtRutaArchivo.Text = "";
            lblIdWP.Text = "";
            txtRutaWP.Text = "";
            chkEsPrincipal.Checked = false;
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
        private void cargarDisenoGrid()
        {
            // Restores the grid layout saved on close from a per-company XML file; a missing or
            // unreadable file is ignored.
            try { gvResultados.MainView.RestoreLayoutFromXml(clsGlobales.Current.rutaArchivosEmpresa + @"\AuArchivosArts.xml"); }
            catch { }
            // Set after the restore so the saved layout cannot replace it; an id of 42 shows as
            // 000042.
            colId.DisplayFormat.FormatType = FormatType.Numeric;
            colId.DisplayFormat.FormatString = "000000";
        }//fin del metodo

        private void guardarDisenoGrid()
        {
            // Called from FormClosing; write errors are ignored so closing never fails here.
            try { gvResultados.MainView.SaveLayoutToXml(clsGlobales.Current.rutaArchivosEmpresa + @"\AuArchivosArts.xml"); }
            catch { }
        }

        private void frmAuArchivosImagenesArticulo_FormClosing(object sender, FormClosingEventArgs e)
        {
            guardarDisenoGrid();
        }


        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        //metodo delegado
        private void AddItemCallbackFn(mdlArticulo elArticulo)
        {
            // Called by the search form with the chosen article; reloads it by code instead of
            // using the passed object.
            cargarArticulo(elArticulo.codigo);
        }
        /// <summary>
        /// On a failed lookup the message goes to the status label and the current screen is left
        /// as it was.
        /// </summary>
        private bool cargarArticulo(string codigoArt)
        {
            mdlArticulo lArticulo = new clsArticulo().obtenerArticulo(codigoArt, "");
            if (!lArticulo.satisfactorio)
            {
                lblBitacora.Text = lArticulo.msgRespuesta;
                return false;
            }
            return cargarArticulo(lArticulo);
        }
        /// <summary>
        /// Always returns true; clears first so no file from the previous article stays shown.
        /// </summary>
        private bool cargarArticulo(mdlArticulo ar)
        {
            limpiarArticulo();
            art = ar;
            codigoArt = ar.codigo;

            txtCodigoArt.Text = ar.codigo;
            lblDescripcionArt.Text = ar.descripcion;
            cargarArchivos(ar.codigo);
            return true;
        }
        private void limpiarArticulo()
        {
            txtCodigoArt.Text = "";
            lblDescripcionArt.Text = "";
            limpiarArchivo();
            lblBitacora.Text = "";
        }

        /// <summary>
        /// Configures the shared search form with origin "PUBLICARWOO" and this form's callback,
        /// then shows it without blocking; the chosen article arrives later through
        /// AddItemCallbackFn.
        /// </summary>
        private void btnBuscarArt_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
            clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "PUBLICARWOO";
            clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new AddItemDelegateArticulo(AddItemCallbackFn);
            clsGlobalesApp.frmBUArts.Show();

        }

        /// <summary>
        /// Replaces the table and shows its row count, e.g. 3 rows give "3 registro(s).".
        /// </summary>
        private void cargarArchivos(string codigoArt)
        {
            dtArchivosArt = new clsArchivosImagenesArticulo().obtenerArchivosImagenes(codigoArt);
            gvResultados.DataSource = dtArchivosArt;
            lblResultados.Text = dtArchivosArt.Rows.Count.ToString() + " registro(s).";

        }

        /// <summary>
        /// Clears first, so any early exit leaves an empty file area; also returns when the list
        /// has no rows.
        /// </summary>
        private void cargarArchivo(long idArchivo)
        {
            limpiarArchivo();

            if (dtArchivosArt.Rows.Count == 0) return;

            mdlArchivoArticulo archivo = new clsArchivosImagenesArticulo().obtenerArchivo(idArchivo.ToString());
            try
            {
                // Loads fields only when the returned record has the asked id; an id that cannot
                // be converted falls to the outer catch, leaving the area cleared.
                if (Convert.ToInt32(archivo.id) == idArchivo)
                {
                    try
                    {
                        // With WordPress storage the URL is tried first, then the local path, then
                        // stored bytes; with database storage the bytes come first, then the local
                        // path; otherwise the local path first, then the bytes.
                        if (clsGlobales.Current.guardarArchivosEnWordPress)
                        {
                            if (clsUtilerias.urlFileExists(archivo.rutaWP))
                                picArticulo.Load(archivo.rutaWP);
                            else
                            {
                                lblBitacora.Text = "Ruta URL no disponible.";

                                if (File.Exists(archivo.ruta))
                                    picArticulo.Load(archivo.ruta);
                                else if (archivo.binArchivo != null)
                                    picArticulo.Image = clsUtilerias.bytetoImage(archivo.binArchivo);
                            }
                        }
                        else if (clsGlobales.Current.guardarArchivosEnBD)
                            {
                            if (archivo.binArchivo != null)
                                picArticulo.Image = clsUtilerias.bytetoImage(archivo.binArchivo);
                            else
                            {
                                lblBitacora.Text = "Campo archivo vacío en BD.";

                                if (File.Exists(archivo.ruta))
                                    picArticulo.Load(archivo.ruta);
                            }

                        }
                        else if (File.Exists(archivo.ruta))
                                picArticulo.Load(archivo.ruta);
                        else if (archivo.binArchivo != null)
                            {
                                lblBitacora.Text = "Ruta de archivo inválida.";
                                picArticulo.Image = clsUtilerias.bytetoImage(archivo.binArchivo);
                            }
                    }
                    catch { }

                    // This id is what delete, principal and upload read later.
                    picArticulo.Tag = archivo.id;
                    lblNombreArchivo.Text = archivo.nombre;
                    txtDescripcionArchivo.Text = archivo.descripcion;
                    txtRutaArchivo.Text = archivo.ruta;
                    txtRutaWP.Text = archivo.rutaWP;
                    lblIdWP.Text = archivo.idWP.ToString();
                    chkEsPrincipal.Checked = archivo.esPrincipal;
                    chkEsPrincipal.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Obtener credencial de woo
        /// </summary>
        private void cargarCredencialWoo()
        {
            cwoo = new mdlCredencialWoo();
            // A failed lookup is only reported; cwoo stays as created, and later WordPress calls
            // use whatever it holds.
            if (!cwoo.obtenerCredencialWoo(clsGlobales.Current.s_Usuario.idUsuario.ToString()))
            {
                lblBitacora.Text = "No se pudo obtener credencial";
                
            }

        }

        /// <summary>
        /// An article must be loaded first; adding then follows the same file-picking path as the
        /// edit panel's Explorar button.
        /// </summary>
        private void btnExplorarArchivos_Click(object sender, EventArgs e)
        {
            if (txtCodigoArt.Text.Trim() == "")
            {
                lblBitacora.Text = "Seleccione " + clsGlobales.Current.N_Articulo + " he intente de nuevo.";
                return;
            }
            btnExaminar_Click(null, null);
       
        }

        /// <summary>
        /// Returns null when WordPress storage is off or the upload throws; btnSubirWP treats null
        /// as failure.
        /// </summary>
        private async Task<Media> guardarEnWordPress(string nombreArchivo, string rutaYNombre)
        {
            if (!clsGlobales.Current.guardarArchivosEnWordPress) return null;

            Media media;
            try
            {
                clsWordPress wp = new clsWordPress(cwoo.wpSite, cwoo.wpUser, cwoo.wpPassword);
                media = await wp.agregarArchivoWP(nombreArchivo, rutaYNombre);
                return media;
            }
            catch
            {
            }
           
            return null;
        }

        /// <summary>
        /// When the directory cannot be created the error is shown and nothing is copied; File.Copy
        /// throws if the destination already exists.
        /// </summary>
        private void guardarLocal(string origen, string destino)
        {
            if (!clsUtilerias.crearDirectorio(Path.GetDirectoryName(destino)))
            {
                lblBitacora.Text = "No se pudo crear directorio " + Path.GetDirectoryName(destino);
                Cursor.Current = Cursors.Default;
                return;
            }

            File.Copy(origen, destino);
        }

        /// <summary>
        /// Needs a numeric id in Tag and a Yes answer, with No as the default button.
        /// </summary>
        private async void btnEliminar_Click(object sender, EventArgs e)
        {
            if (!clsUtilerias.esNumerico(picArticulo.Tag.ToString()))
            {
                lblBitacora.Text = "Id archivo inválido.";
                return;
            }

            if (MessageBox.Show("¿Está seguro de eliminar imagen ?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            Cursor.Current = Cursors.WaitCursor;
            // The table row is deleted first; the WordPress media is removed only after that
            // succeeds.
            if (!new clsArchivosImagenesArticulo().eliminarArchivoTabla(picArticulo.Tag.ToString()))
            {
                lblBitacora.Text = "No se pudo eliminar imagen";
                ms.msgAviso(lblBitacora.Text); 
                return;
            }
            else
            {
                if (clsGlobales.Current.guardarArchivosEnWordPress)
                {
                    try
                    {
                        clsWordPress wp = new clsWordPress(cwoo.wpSite, cwoo.wpUser, cwoo.wpPassword);
                        // The media id comes from lblIdWP; an empty or non-numeric text makes the
                        // conversion throw, which is swallowed, so the table deletion still
                        // stands.
                        await wp.eliminarArchivoWP(Convert.ToUInt64(lblIdWP.Text));
                    }
                    catch { }
                }
                 
                lblBitacora.Text = "Se ha eliminado imagen.";
                ms.msgInfo(lblBitacora.Text); 
                // Reloading the list refreshes the grid after the deleted row.
                cargarArchivos(txtCodigoArt.Text);
            }
        }

        /// <summary>
        /// These four buttons only change how the current picture fits its box.
        /// </summary>
        private void btnPicEstirado_Click(object sender, EventArgs e)
        {
            picArticulo.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void btnPicCentrado_Click(object sender, EventArgs e)
        {
            picArticulo.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        private void btnPicZoom_Click(object sender, EventArgs e)
        {
            picArticulo.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void btnPicNormal_Click(object sender, EventArgs e)
        {
            picArticulo.SizeMode = PictureBoxSizeMode.Normal;
        }

        /// <summary>
        /// Opens the local file with its associated program; any failure, such as an empty path, is
        /// ignored.
        /// </summary>
        private void btnAbrirArchivo_Click(object sender, EventArgs e)
        {
            try { System.Diagnostics.Process.Start(txtRutaArchivo.Text); }
            catch { }
        }

        /// <summary>
        /// Opens the folder that holds the local file.
        /// </summary>
        private void btnExplorarRuta_Click(object sender, EventArgs e)
        {
            try { System.Diagnostics.Process.Start(Path.GetDirectoryName(txtRutaArchivo.Text)); }
            catch { }
            
        }

        /// <summary>
        /// Opens the WordPress URL with the system's default handler.
        /// </summary>
        private void btnRutaWP_Click(object sender, EventArgs e)
        {
            try { System.Diagnostics.Process.Start(txtRutaWP.Text); }
            catch { }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;

            // With no valid row the cell value is null and Convert.ToInt32 gives 0, so
            // cargarArchivo(0) clears the file area and loads nothing unless a record with id 0
            // exists.
            int idArchivo = Convert.ToInt32(view.GetRowCellValue(e.FocusedRowHandle, "id"));
            cargarArchivo(idArchivo);
        }

        private void picArticulo_Click(object sender, EventArgs e)
        {
            // Sizes and positions are the designer values scaled by the resolution ratios; at a
            // width ratio of 1.25, 246 becomes 307.5, which Convert.ToInt32 rounds to even as 308.
            Size tamPequeno = new Size(Convert.ToInt32(246 * clsResolucion.razonResolucionAncho), Convert.ToInt32(207 * clsResolucion.razonResolucionAlto));
            Size tamGrande = new Size(Convert.ToInt32(613 * clsResolucion.razonResolucionAncho), Convert.ToInt32(386 * clsResolucion.razonResolucionAlto));
            Point locPequeno = new Point(Convert.ToInt32(378 * clsResolucion.razonResolucionAncho), Convert.ToInt32(11 * clsResolucion.razonResolucionAlto));
            Point locGrande = new Point(Convert.ToInt32(11 * clsResolucion.razonResolucionAncho), Convert.ToInt32(11 * clsResolucion.razonResolucionAlto));

            // Any size other than the small one, not just the large one, switches back to small.
            if (picArticulo.Size == tamPequeno)
            {
                picArticulo.Size = tamGrande;
                picArticulo.Location = locGrande;
            }
            else
            {
                picArticulo.Size = tamPequeno;
                picArticulo.Location = locPequeno;
            }
        }
        /// <summary>
        /// The new principal flag is sent as the negation of Checked, for the current file id and
        /// article code.
        /// </summary>
        private void chkEsPrincipal_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = "";
            if (!clsUtilerias.esNumerico(picArticulo.Tag.ToString()))
            {
                lblBitacora.Text = "Id Archivo inválido.";
                return;
            }

            if (new clsArchivosImagenesArticulo().esPrincipal(picArticulo.Tag.ToString(), txtCodigoArt.Text, !chkEsPrincipal.Checked))
            {
                lblBitacora.Text = "Se a cambiado principal.";
            }
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }

        /// <summary>
        /// Leaves the edit fields as they are; the next btnExaminar_Click clears them.
        /// </summary>
        private void btnCancelarEdicion_Click(object sender, EventArgs e)
        {
            pnlVista.Visible = true;
            pnlEditar.Visible = false;
        }

        private async void btnGuardarArchivo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Saves the file picked in the edit panel with the article code, name and description;
            // on failure the edit panel stays open.
            if (!await new clsArchivosImagenesArticulo().guardarArchivo(lblRutaEdicion.Text, txtCodigoArt.Text, txtNombreArchivo.Text, txtDescripcionEdicion.Text))
            {
                lblBitacora.Text = "No se pudo guardar archivo.";
                ms.msgAviso(lblBitacora.Text); 
                return;
            }

            lblBitacora.Text = "Se ha guardado archivo.";
            ms.msgInfo(lblBitacora.Text); 
            // The list is reloaded before switching panels so the new file is listed when the view
            // returns.
            cargarArchivos(txtCodigoArt.Text);
            Cursor.Current = Cursors.Default;
            pnlVista.Visible = true;
            pnlEditar.Visible = false;

        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog so a cancel does not leave the previous selection in the
            // edit fields.
            limpiarEdicion();

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = "c:\\";
                dialog.Filter = "Archivos png (*.png)|*.png|Archivos jpg (*.jpg)|*.jpg|Todos los archivos (*.*)|*.*";
                dialog.FilterIndex = 3;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Files that are not images leave the placeholder from limpiarEdicion in the
                // preview.
                try { picPrevio.Image = Image.FromFile(dialog.FileName); }
                catch { }

                lblRutaEdicion.Text = dialog.FileName;
                // The saved name defaults to the picked file name with its extension and can be
                // edited before saving.
                txtNombreArchivo.Text = Path.GetFileName(dialog.FileName);
                txtDescripcionEdicion.Text = "";

                pnlEditar.Visible = true;
                pnlVista.Visible = false;
            }
        }

        /// <summary>
        /// Same placeholder logic as limpiarArchivo, for the edit panel.
        /// </summary>
        private void limpiarEdicion()
        {
            picPrevio.Image = null;

            try { picPrevio.Image = Image.FromFile(Application.StartupPath + "\\imagenes\\sinimagen.gif"); }
            catch { }

            lblRutaEdicion.Text = "";
            txtNombreArchivo.Text = "";
            txtDescripcionEdicion.Text = "";
        }

        private async void btnSubirWP_Click(object sender, EventArgs e)
        {
            long idWP;

            // Upload is refused only when a positive WordPress id exists and its URL answers; an
            // id of 0 or a dead URL lets the file be uploaded again.
            if (long.TryParse(lblIdWP.Text, out idWP) && idWP > 0 && clsUtilerias.urlFileExists(txtRutaWP.Text))
            {
                lblBitacora.Text = "No se pudo guardar en WordPress, ya existe.";
                ms.msgAviso(lblBitacora.Text); 
                return;
            }

            if (MessageBox.Show("¿Está seguro de subir archivo ?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            Cursor.Current = Cursors.WaitCursor;
            string nombreArchivo = Path.GetFileName(txtRutaArchivo.Text);

            //Si no tiene ruta, crear y guardar archivo de la base
            if (!File.Exists(txtRutaArchivo.Text))
            {
                txtRutaArchivo.Text = clsGlobales.Current.rutaArchivosEmpresa + @"\temp\" + nombreArchivo;
                if (!clsUtilerias.ByteArrayToFile(txtRutaArchivo.Text, clsUtilerias.imageToByteArray(picArticulo.Image)))
                {
                    lblBitacora.Text = "No se pudo obtener archivo desde tabla.";
                    ms.msgAviso(lblBitacora.Text); 
                    return;
                }
            }

            Media media = await guardarEnWordPress(nombreArchivo, txtRutaArchivo.Text);
            if (media == null)
            {
                lblBitacora.Text = "No se pudo guardar en WordPress.";
                ms.msgAviso(lblBitacora.Text); 
                return;
            }

            // Stores the new media id and source URL on the file row so cargarArchivo can load it
            // from WordPress.
            if (!new clsArchivosImagenesArticulo().actualizarArchivoImagenEnTabla(picArticulo.Tag.ToString(), Convert.ToInt64(media.id), media.source_url))
            {
                lblBitacora.Text = "No se pudo actualizar archivo.";
                ms.msgAviso(lblBitacora.Text); 
                return;
            }

            lblBitacora.Text = "Se ha actualizado archivo en WordPress.";
            ms.msgInfo(lblBitacora.Text); 
            // Reloads the same file so lblIdWP and txtRutaWP show the stored values.
            cargarArchivo(Convert.ToInt64(picArticulo.Tag));
            Cursor.Current = Cursors.Default;
            pnlVista.Visible = true;
            pnlEditar.Visible = false;

        }

        private void picArticulo_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the picture opens the local file, as btnAbrirArchivo does.
            btnAbrirArchivo_Click(null, null);
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            // Opens the Facebook publishing form for the current article code, tagged with this
            // form as origin.
            frmAuPublicarFaceBook lfrmAuPublicarFaceBook = new frmAuPublicarFaceBook();
            lfrmAuPublicarFaceBook.codigoArt = this.txtCodigoArt.Text;
            lfrmAuPublicarFaceBook.moduloOrigen = "ARCHIVOSARTICULO";

           
            lfrmAuPublicarFaceBook.Show();
        }

        private void btnWooCommerce_Click(object sender, EventArgs e)
        {
            // Opens the WooCommerce form for the current article code, tagged with this form as
            // origin.
            frmAuWooCommerce  lfrmAuWooCommerce = new frmAuWooCommerce();
            lfrmAuWooCommerce.codigoArt = this.txtCodigoArt.Text;
            lfrmAuWooCommerce.moduloorigen = "ARCHIVOSARTICULO";

            lfrmAuWooCommerce.Show();
        }

        private void gvResultados_DoubleClick(object sender, EventArgs e)
        {
            seleccionarRegistro();
        }
        private void seleccionarRegistro()
        {
            // Uses the first selected row when there is one, otherwise the focused row; an empty
            // grid returns first.
            int[] selectedRowHandles = gridView1.GetSelectedRows();
            if (gvResultados.Views[0].DataRowCount == 0)
                return;

            long idArchivo;
            if (selectedRowHandles.Length == 0)
            {
                idArchivo = Convert.ToInt64(gridView1.GetFocusedRowCellValue("id").ToString());
            }
            else
            {
                idArchivo = Convert.ToInt64(gridView1.GetRowCellValue(selectedRowHandles[0], gridView1.Columns["id"]).ToString());
            }
            cargarArchivo(idArchivo);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblRutaArchivo_Click(object sender, EventArgs e)
        {

        }

        private void lblNombreArchivo_Click(object sender, EventArgs e)
        {

        }
    }
}

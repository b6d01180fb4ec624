/*
 * Windows Forms screen that adds a signed quantity to one article's stock and records the
 * movement. Typing or picking a code runs buscarArt, which loads the article, fills its stock,
 * minimum and maximum, and colours the stock; every edit to the stock or quantity recomputes and
 * colours the new stock. Saving validates the inputs and calls
 * clsHistorialExistencias.afectarHistExistencia. It then either swaps to the summary panel, whose
 * actions share the PDF path kept in btnPDF.Tag, or resets for the next entry. The minimum and
 * maximum labels act as shared state for colouring and must be filled before colourearExistencia
 * runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    public class frmAuAgregarInventario : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlPrincipal;
        private Label label5;
        private TextBox txtNuevaExistencia;
        private Label label4;
        private TextBox txtCantidad;
        private TextBox txtDescripcion;
        private Label label2;
        private TextBox txtExistencia;
        private Label label1;
        private TextBox txtCodigoArt;
        private Button btnHistExistencia;
        private Button btnGuardar;
        private Button btnCancelar;
        private Label lblBitacora;
        private PictureBox picArticulo;
        private Label lblUnidadMinima;
        private Label label6;
        private Button btnBuscarArt;
        private Label label8;
        private Label label7;
        private Label lblMaximo;
        private Label lblMinimo;
        private Panel pnlResumen;
        private PictureBox picResumen;
        private Label label3;
        private Button btnEnviar;
        private Button btnUbicacion;
        private Button btnPDF;
        private Panel panel2;
        private Button btnAgregarInventario;
        private Button btnResumenHistorial;
        private Button btnImprimir;
        private Button btnCerrarResumen;
        /// <summary>
        /// Its EditValue starts as true in the designer, so after a save the summary panel is shown
        /// unless the user switches this toggle off.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkMostrarOpciones;

        public frmAuAgregarInventario()
        {
            // Only builds the controls. Panel placement, form size, clearing and icons are all
            // done in the Load handler.
            this.InitializeComponent();
        }

        /// <summary>
        /// On a permission failure this returns before the panels are placed and the icons are
        /// loaded. The form still opens, and the permission is checked again on save.
        /// </summary>
        private void frmAuAgregarInventario_Load(object sender, EventArgs e)
        {
            if (!clsGlobales.Current.s_Usuario.permisoAgregarInventario)
            {
                this.lblBitacora.Text = "Sin permiso para este módulo.";
                MessageBox.Show(this.lblBitacora.Text);
                return;
            }
            // The panels are placed and the form resized before clsResolucion.ajustarResolucion
            // runs, so it receives the form at its reduced size rather than the designer's 897 by
            // 507.
            this.ubicarPanels();
            // Besides clearing, this replaces the designer placeholders ("unidad" and the "0"
            // minimum and maximum) and hides the Minimo and Maximo captions until an article
            // loads.
            this.limpiarArticulo();
            this.cambiarNombres();
            clsResolucion.ajustarResolucion(this);
            this.cargarIconos();
        }

        /// <summary>
        /// Both panels are placed at the same spot and the form is shrunk to one panel's size. Only
        /// one panel is meant to be visible at a time, and toggling Visible swaps them.
        /// </summary>
        private void ubicarPanels()
        {
            // The panels are 291 by 488, so placed at 12,12 they end at 303 across and 500 down,
            // inside the 318 by 507 form. The form has no border, so its outer size equals its
            // client area.
            this.Width = 318;
            this.Height = 507;
            this.pnlPrincipal.Top = 12;
            this.pnlPrincipal.Left = 12;
            this.pnlResumen.Top = 12;
            this.pnlResumen.Left = 12;
        }

        private void cambiarNombres()
        {
            this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            // Replaces the designer caption "Codigo Art" with the article term read from
            // clsGlobales.Current.N_Articulo.
            this.label1.Text = "Código " + clsGlobales.Current.N_Articulo;
        }

        private void cargarIconos()
        {
            // A single try covers every icon, so the first file that fails to load stops the rest
            // from loading.
            try
            {
                this.picArticulo.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/articulos.ico");
                this.btnGuardar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/guardar.ico");
                this.btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");
                this.btnHistExistencia.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/dinero.ico");
                this.btnBuscarArt.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/buscar.ico");
                this.picResumen.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/articulos.ico");
                this.btnPDF.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/pdf.ico");
                this.btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/correo.ico");
                this.btnUbicacion.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/explorar.ico");
                this.btnResumenHistorial.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/dinero.ico");
                this.btnAgregarInventario.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/articulos.ico");
                this.btnImprimir.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/impresora.ico");
                this.btnCerrarResumen.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/cerrar.ico");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Al cargar Iconos");
            }
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the status label replaces its text using obtenerCita, whereas Load uses
            // obtenerCitaRandom.
            this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }

        /// <summary>
        /// The stock box is read-only, so this fires only when buscarArt or limpiarArticulo sets
        /// its text.
        /// </summary>
        private void txtExistencia_TextChanged(object sender, EventArgs e)
        {
            this.calcularNuevaExistencia();
        }

        /// <summary>
        /// Runs whenever the current stock or the quantity changes. The result is cleared first, so
        /// a value that doesn't parse leaves the new stock blank, and btnGuardar_Click then refuses
        /// to save. Example: stock 12 plus quantity 5 shows 17.
        /// </summary>
        private void calcularNuevaExistencia()
        {
            this.limpiarExistencia();
            decimal existencia;
            try
            {
                // Reads back text written by clsUtilerias.fCantidad, so that text must parse with
                // Convert.ToDecimal under the current culture. An empty box throws, which ends the
                // calculation here.
                existencia = Convert.ToDecimal(this.txtExistencia.Text);
            }
            catch (Exception)
            {
                return;
            }
            decimal cantidad;
            try
            {
                cantidad = Convert.ToDecimal(this.txtCantidad.Text);
            }
            catch (Exception)
            {
                return;
            }
            // A negative quantity lowers the result: stock 12 with quantity -5 gives 7.
            decimal existencia2 = existencia + cantidad;
            this.txtNuevaExistencia.Text = clsUtilerias.fCantidad(existencia2);
            // The new stock is coloured against the same minimum and maximum labels as the current
            // stock.
            this.colorearExistencia(this.txtNuevaExistencia, existencia2);
        }

        private void limpiarExistencia()
        {
            this.txtNuevaExistencia.Text = "";
            // Replaces the designer's SkyBlue with the panel colours, so a blank result looks
            // uncoloured.
            this.txtNuevaExistencia.BackColor = this.pnlPrincipal.BackColor;
            this.txtNuevaExistencia.ForeColor = this.pnlPrincipal.ForeColor;
        }

        private void txtCantidad_TextChanged(object sender, EventArgs e)
        {
            this.calcularNuevaExistencia();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border. These left-button handlers on the form and on both panels
            // pass the window handle to clsResolucion.arrastrarFormulario.
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(this.Handle);
            }
        }

        private void frmAuAgregarInventario_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(this.Handle);
            }
        }

        private void txtCodigoArt_TextChanged(object sender, EventArgs e)
        {
            // This also fires when code assigns the text, such as the search callback or the reset
            // in btnAgregarInventario_Click.
            this.buscarArt(this.txtCodigoArt.Text);
        }

        /// <summary>
        /// Runs on every keystroke in the code box. The previous article's data is cleared first,
        /// so a partial or unknown code never shows stale stock. Articles that are written off or
        /// composite are rejected and their fields stay empty.
        /// </summary>
        private void buscarArt(string text)
        {
            this.limpiarArticulo();
            // Whitespace-only text counts as empty and skips the lookup.
            if (text.Trim() == "")
            {
                return;
            }
            mdlArticulo mdlArticulo = new clsArticulo().buscarArticuloDetalle(text, "");
            if (mdlArticulo == null)
            {
                this.lblBitacora.Text = text + " Resultado nulo.";
                return;
            }
            if (!mdlArticulo.satisfactorio)
            {
                this.lblBitacora.Text = text + " " + mdlArticulo.msgRespuesta;
                return;
            }
            // The written-off check comes before the composite check, so an article that is both
            // reports only that it is written off.
            if (mdlArticulo.estatusBaja)
            {
                this.lblBitacora.Text = text + " no se puede agregar debido a que está dado de baja.";
                return;
            }
            if (mdlArticulo.esCompuesto)
            {
                this.lblBitacora.Text = text + " no se puede agregar debido a que es compuesto.";
                return;
            }
            this.txtDescripcion.Text = mdlArticulo.descripcion;
            // Setting this text fires txtExistencia_TextChanged, which recomputes the new stock
            // with whatever quantity is already typed.
            this.txtExistencia.Text = clsUtilerias.fCantidad(mdlArticulo.existencia);
            this.lblUnidadMinima.Text = mdlArticulo.unidadMinima;
            this.label7.Visible = true;
            this.lblMinimo.Text = clsUtilerias.fCantidad(mdlArticulo.minimo);
            this.label8.Visible = true;
            this.lblMaximo.Text = clsUtilerias.fCantidad(mdlArticulo.maximo);
            // This runs after lblMinimo and lblMaximo are set because colorearExistencia reads its
            // thresholds from them.
            this.colorearExistencia(this.txtExistencia, mdlArticulo.existencia);
            // A successful load replaces the previous status message.
            this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }

        /// <summary>
        /// Colours a stock value against the minimum and maximum shown in lblMinimo and lblMaximo,
        /// so those labels must be filled before this is called. Label text that fails to parse
        /// counts as 0. With minimum 5 and maximum 20: 0 or less is red, 3 is goldenrod, 12 is
        /// green, and 20 or more is blue. A null value matches no branch and ends blue.
        /// </summary>
        private void colorearExistencia(TextBox txt, decimal? existencia)
        {
            decimal num;
            // decimal.TryParse sets the out value to 0 on failure, which is where the zero default
            // for unparsable labels comes from.
            decimal.TryParse(this.lblMinimo.Text, out num);
            decimal num2;
            decimal.TryParse(this.lblMaximo.Text, out num2);
            decimal? num3 = existencia;
            decimal num4 = default(decimal);
            // Each test pairs GetValueOrDefault with a null check, so a null value fails every
            // branch. The zero test comes first, so 0 is red even when the minimum is also 0.
            if (num3.GetValueOrDefault() <= num4 && num3 != null)
            {
                txt.BackColor = Color.Red;
                txt.ForeColor = Color.White;
                return;
            }
            num3 = existencia;
            num4 = num;
            // The test is strict, so a value equal to the minimum moves on: with minimum 5 and
            // maximum 20, a stock of 5 is green.
            if (num3.GetValueOrDefault() < num4 && num3 != null)
            {
                txt.BackColor = Color.Goldenrod;
                txt.ForeColor = Color.Black;
                return;
            }
            num3 = existencia;
            num4 = num2;
            // With the labels reversed, minimum 20 and maximum 5, a stock of 10 is below the
            // minimum and is goldenrod, so this test is never reached.
            if (num3.GetValueOrDefault() < num4 && num3 != null)
            {
                txt.BackColor = Color.Green;
                txt.ForeColor = Color.White;
                return;
            }
            txt.BackColor = Color.Blue;
            txt.ForeColor = Color.White;
        }

        /// <summary>
        /// Clearing txtExistencia fires its TextChanged, which also blanks the new stock.
        /// </summary>
        private void limpiarArticulo()
        {
            this.txtDescripcion.Text = "";
            this.txtExistencia.Text = "";
            this.lblUnidadMinima.Text = "";
            // The Minimo and Maximo captions are hidden while their value labels are blank, and
            // buscarArt shows them again.
            this.label7.Visible = false;
            this.lblMinimo.Text = "";
            this.label8.Visible = false;
            this.lblMaximo.Text = "";
            this.txtExistencia.BackColor = this.pnlPrincipal.BackColor;
            // The stock text returns to black, while limpiarExistencia uses the panel's ForeColor
            // for the new stock.
            this.txtExistencia.ForeColor = Color.Black;
        }

        /// <summary>
        /// Enter moves to the quantity box, and Esc closes the form.
        /// </summary>
        private void txtCodigoArt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtCantidad.Focus();
                return;
            }
            if (e.KeyChar == '\u001b')
            {
                this.btnCancelar_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the history for whatever text is in the code box, even if it is empty or doesn't
        /// match an article.
        /// </summary>
        private void btnHistExistencia_Click(object sender, EventArgs e)
        {
            this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
            // Each click opens a new non-modal report form, so several can be open at once.
            new frmRptHistExistencia
            {
                codigoArt = this.txtCodigoArt.Text
            }.Show();
        }

        /// <summary>
        /// The search form is a shared instance, and its origin module and callback are overwritten
        /// on every open.
        /// </summary>
        private void btnBuscarArt_Click(object sender, EventArgs e)
        {
            this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
            // Both the origin module and the callback are assigned before Show, so the search form
            // returns the chosen article to this instance.
            clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "AGREGARINVENTARIO";
            clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new AddItemDelegateArticulo(this.AddItemCallbackFn);
            clsGlobalesApp.frmBUArts.Show();
        }

        /// <summary>
        /// Setting the code fires TextChanged, which loads the article.
        /// </summary>
        private void AddItemCallbackFn(mdlArticulo elArticulo)
        {
            // The article lookup runs before focus moves, so the quantity box receives focus with
            // the article already loaded.
            this.txtCodigoArt.Text = elArticulo.codigo;
            this.txtCantidad.Focus();
        }

        /// <summary>
        /// Enter saves, and Esc goes back to the code box.
        /// </summary>
        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The same validation as the button applies. The Leave reformatting does not run
                // first, because focus stays in the box.
                this.btnGuardar_Click(null, null);
                return;
            }
            if (e.KeyChar == '\u001b')
            {
                this.txtCodigoArt.Focus();
            }
        }

        /// <summary>
        /// Enter in the quantity box also calls this handler. The checks run in order: permission,
        /// code, numeric quantity, then a numeric new stock, which is blank unless both inputs
        /// parsed.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!clsGlobales.Current.s_Usuario.permisoAgregarInventario)
            {
                this.lblBitacora.Text = "Sin permiso para este módulo.";
                MessageBox.Show(this.lblBitacora.Text);
                return;
            }
            if (this.txtCodigoArt.Text.Trim() == "")
            {
                this.txtCodigoArt.Focus();
                return;
            }
            if (!clsUtilerias.esNumerico(this.txtCantidad.Text))
            {
                this.txtCantidad.Focus();
                return;
            }
            // This is a separate check from the quantity check. The quantity can be numeric while
            // the stock failed to parse, and the new stock is then blank.
            if (!clsUtilerias.esNumerico(this.txtNuevaExistencia.Text))
            {
                this.txtCantidad.Focus();
                return;
            }
            // A zero or negative quantity is rejected only when the user's movement type is
            // "ENTRADA".
            if (Convert.ToDecimal(this.txtCantidad.Text) <= 0m && clsGlobales.Current.s_Usuario.tipoMovimientoMercancia == "ENTRADA")
            {
                this.lblBitacora.Text = "Sin permiso de usuario para restar existencia.";
                this.txtCantidad.Focus();
                return;
            }
            // This holds the message from the history update and is then reused for the PDF
            // message.
            string empty;
            // ENTRADA is passed on every save, and a negative quantity is passed through
            // unchanged. The two zero arguments and the user id as text are sent exactly as shown.
            if (!new clsHistorialExistencias().afectarHistExistencia("Agregar inventario", enumTipoOperacionAfectarExistencia.ENTRADA, this.txtCodigoArt.Text, Convert.ToDecimal(this.txtCantidad.Text), 0m, 0, clsGlobales.Current.s_Usuario.idUsuario.ToString(), enumFechasArticulo.fechaInventario, out empty, null))
            {
                this.lblBitacora.Text = empty;
                return;
            }
            // This success message stays in the status label whether the form moves to the summary
            // or resets.
            this.lblBitacora.Text = "Se ha afectado existencia de " + this.txtCodigoArt.Text + " satisfactoriamente.";
            if (this.chkMostrarOpciones.Checked)
            {
                this.pnlResumen.Visible = true;
                this.pnlPrincipal.Visible = false;
                // The PDF path is stored in btnPDF.Tag. Open, locate, email and print all read it
                // from there, and it is set only when the summary panel is shown.
                this.btnPDF.Tag = new clsRptAgregarInventario().crearPDF(new decimal(180L), this.txtCodigoArt.Text, this.txtDescripcion.Text, this.txtExistencia.Text, this.txtCantidad.Text, this.txtNuevaExistencia.Text, this.lblUnidadMinima.Text, out empty);
                return;
            }
            // With the options toggle off, the form resets straight away for the next entry.
            this.btnAgregarInventario_Click(null, null);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets both inputs and shows the entry panel again. Clearing the code box also triggers
        /// an article lookup, which returns at once on empty text.
        /// </summary>
        private void btnAgregarInventario_Click(object sender, EventArgs e)
        {
            this.txtCodigoArt.Text = "";
            // Clearing the code and the quantity each fire their TextChanged handlers, which clear
            // the article and blank the new stock before the explicit calls below.
            this.txtCantidad.Text = "";
            this.limpiarArticulo();
            this.limpiarExistencia();
            this.pnlResumen.Visible = false;
            this.pnlPrincipal.Visible = true;
            this.txtCodigoArt.Focus();
        }

        private void btnResumenHistorial_Click(object sender, EventArgs e)
        {
            // The summary branch of the save does not clear the code box, so this opens the
            // history for the article just saved.
            this.btnHistExistencia_Click(null, null);
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            new frmAuVisorPDF
            {
                // The path comes from the btnPDF.Tag value stored when the summary panel was
                // shown.
                rutaArchivo = this.btnPDF.Tag.ToString()
            }.Show();
        }

        /// <summary>
        /// The folder is opened only if it still exists. Any other error is swallowed silently.
        /// </summary>
        private void btnUbicacion_Click(object sender, EventArgs e)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(this.btnPDF.Tag.ToString());
                if (Directory.Exists(directoryName))
                {
                    System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo();
                    processStartInfo.Arguments = directoryName;
                    processStartInfo.FileName = "explorer.exe";
                    // Process.Start is given the directory path itself, and the shell opens it as
                    // a folder.
                    System.Diagnostics.Process.Start(directoryName);
                    return;
                }
                // The message shows the directory that was looked for.
                MessageBox.Show(string.Format("{0} Directorio no existe", directoryName));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Errors while opening the send form are shown in the status label instead of a dialog.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                new frmAuEnviar
                {
                    // The nested initializer sets members on the laSolicitud object frmAuEnviar
                    // already holds rather than creating a new one, with the PDF path as the first
                    // attachment.
                    laSolicitud =
                    {
                        operacion = "ENVIARRPTPAGREGARINVENTARIO",
                        serie = "",
                        adjunto1 = this.btnPDF.Tag.ToString()
                    }
                }.Show();
            }
            catch (Exception ex)
            {
                this.lblBitacora.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reformats the quantity when focus leaves. Text that doesn't parse is left as typed.
        /// </summary>
        private void txtCantidad_Leave(object sender, EventArgs e)
        {
            try
            {
                // Writing the reformatted text fires txtCantidad_TextChanged again, so the new
                // stock is recomputed from the formatted value.
                this.txtCantidad.Text = clsUtilerias.fCantidad(Convert.ToDecimal(this.txtCantidad.Text));
            }
            catch
            {
            }
        }

        private void pnlResumen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(this.Handle);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The printer dialog is modal, and its delegate type selects the mdlOpnImpresora
            // overload of AddItemCallbackFn rather than the article one.
            new frmAuImprimir
            {
                impresora = "",
                aidRetornoLlamadaImpresora = new AddItemDelegateImpresora(this.AddItemCallbackFn)
            }.ShowDialog();
        }

        /// <summary>
        /// A null option means no printer was chosen, so nothing prints.
        /// </summary>
        private void AddItemCallbackFn(mdlOpnImpresora opn)
        {
            if (opn == null)
            {
                return;
            }
            // Prints the PDF whose path was stored in btnPDF.Tag, passing the chosen option and
            // "PREDETERMINADA".
            new clsPDFViewer().imprimirDirecto(this.btnPDF.Tag.ToString(), opn, out string _, "PREDETERMINADA");
        }

        private void btnCerrarResumen_Click(object sender, EventArgs e)
        {
            // Closes the whole form, as Cancelar does, not just the summary panel.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer places the panels side by side at 144,7 and 463,12 in a form 897 wide.
        /// ubicarPanels stacks them and shrinks the form at load, and the summary panel starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPrincipal = new Panel();
            this.chkMostrarOpciones = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new Label();
            this.label7 = new Label();
            this.lblMaximo = new Label();
            this.lblMinimo = new Label();
            this.btnBuscarArt = new Button();
            this.label6 = new Label();
            this.lblUnidadMinima = new Label();
            this.picArticulo = new PictureBox();
            this.txtNuevaExistencia = new TextBox();
            this.txtCantidad = new TextBox();
            this.txtDescripcion = new TextBox();
            this.txtExistencia = new TextBox();
            this.txtCodigoArt = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.panel2 = new Panel();
            this.btnHistExistencia = new Button();
            this.btnGuardar = new Button();
            this.btnCancelar = new Button();
            this.lblBitacora = new Label();
            this.pnlResumen = new Panel();
            this.btnCerrarResumen = new Button();
            this.btnImprimir = new Button();
            this.btnResumenHistorial = new Button();
            this.btnAgregarInventario = new Button();
            this.picResumen = new PictureBox();
            this.label3 = new Label();
            this.btnEnviar = new Button();
            this.btnUbicacion = new Button();
            this.btnPDF = new Button();
            this.pnlPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkMostrarOpciones.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picArticulo).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlResumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picResumen).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPrincipal
            // 
            this.pnlPrincipal.BackColor = Color.FromArgb(227, 239, 255);
            this.pnlPrincipal.Controls.Add(this.chkMostrarOpciones);
            this.pnlPrincipal.Controls.Add(this.label8);
            this.pnlPrincipal.Controls.Add(this.label7);
            this.pnlPrincipal.Controls.Add(this.lblMaximo);
            this.pnlPrincipal.Controls.Add(this.lblMinimo);
            this.pnlPrincipal.Controls.Add(this.btnBuscarArt);
            this.pnlPrincipal.Controls.Add(this.label6);
            this.pnlPrincipal.Controls.Add(this.lblUnidadMinima);
            this.pnlPrincipal.Controls.Add(this.picArticulo);
            this.pnlPrincipal.Controls.Add(this.txtNuevaExistencia);
            this.pnlPrincipal.Controls.Add(this.txtCantidad);
            this.pnlPrincipal.Controls.Add(this.txtDescripcion);
            this.pnlPrincipal.Controls.Add(this.txtExistencia);
            this.pnlPrincipal.Controls.Add(this.txtCodigoArt);
            this.pnlPrincipal.Controls.Add(this.label1);
            this.pnlPrincipal.Controls.Add(this.label2);
            this.pnlPrincipal.Controls.Add(this.label4);
            this.pnlPrincipal.Controls.Add(this.label5);
            this.pnlPrincipal.Controls.Add(this.panel2);
            this.pnlPrincipal.Location = new Point(144, 7);
            this.pnlPrincipal.Name = "pnlPrincipal";
            this.pnlPrincipal.Size = new Size(291, 488);
            this.pnlPrincipal.TabIndex = 0;
            this.pnlPrincipal.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // chkMostrarOpciones
            // 
            this.chkMostrarOpciones.EditValue = true;
            this.chkMostrarOpciones.Location = new Point(12, 382);
            this.chkMostrarOpciones.Margin = new Padding(3, 4, 3, 4);
            this.chkMostrarOpciones.Name = "chkMostrarOpciones";
            this.chkMostrarOpciones.Properties.Appearance.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkMostrarOpciones.Properties.Appearance.Options.UseFont = true;
            this.chkMostrarOpciones.Properties.Caption = "Mostrar opciones";
            this.chkMostrarOpciones.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkMostrarOpciones.Size = new Size(134, 22);
            this.chkMostrarOpciones.TabIndex = 36;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 6.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.label8.ForeColor = Color.Blue;
            this.label8.Location = new Point(69, 183);
            this.label8.Name = "label8";
            this.label8.Size = new Size(37, 11);
            this.label8.TabIndex = 20;
            this.label8.Text = "Maximo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Tahoma", 6.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Goldenrod;
            this.label7.Location = new Point(69, 162);
            this.label7.Name = "label7";
            this.label7.Size = new Size(35, 11);
            this.label7.TabIndex = 19;
            this.label7.Text = "Minimo";
            // 
            // lblMaximo
            // 
            this.lblMaximo.Font = new Font("Tahoma", 6.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lblMaximo.ForeColor = Color.Blue;
            this.lblMaximo.Location = new Point(136, 183);
            this.lblMaximo.Name = "lblMaximo";
            this.lblMaximo.Size = new Size(99, 13);
            this.lblMaximo.TabIndex = 18;
            this.lblMaximo.Text = "0";
            this.lblMaximo.TextAlign = ContentAlignment.TopRight;
            // 
            // lblMinimo
            // 
            this.lblMinimo.Font = new Font("Tahoma", 6.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lblMinimo.ForeColor = Color.Goldenrod;
            this.lblMinimo.Location = new Point(136, 162);
            this.lblMinimo.Name = "lblMinimo";
            this.lblMinimo.Size = new Size(99, 13);
            this.lblMinimo.TabIndex = 17;
            this.lblMinimo.Text = "0";
            this.lblMinimo.TextAlign = ContentAlignment.TopRight;
            // 
            // btnBuscarArt
            // 
            this.btnBuscarArt.FlatAppearance.BorderColor = Color.AntiqueWhite;
            this.btnBuscarArt.FlatStyle = FlatStyle.Flat;
            this.btnBuscarArt.Location = new Point(241, 71);
            this.btnBuscarArt.Name = "btnBuscarArt";
            this.btnBuscarArt.Size = new Size(34, 29);
            this.btnBuscarArt.TabIndex = 16;
            this.btnBuscarArt.UseVisualStyleBackColor = true;
            this.btnBuscarArt.Click += new EventHandler(this.btnBuscarArt_Click);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Blue;
            this.label6.Location = new Point(65, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(188, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "Agregar inventario";
            // 
            // lblUnidadMinima
            // 
            this.lblUnidadMinima.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUnidadMinima.Location = new Point(146, 385);
            this.lblUnidadMinima.Name = "lblUnidadMinima";
            this.lblUnidadMinima.Size = new Size(89, 13);
            this.lblUnidadMinima.TabIndex = 14;
            this.lblUnidadMinima.Text = "unidad";
            this.lblUnidadMinima.TextAlign = ContentAlignment.TopRight;
            // 
            // picArticulo
            // 
            this.picArticulo.Location = new Point(7, 19);
            this.picArticulo.Name = "picArticulo";
            this.picArticulo.Size = new Size(52, 49);
            this.picArticulo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picArticulo.TabIndex = 13;
            this.picArticulo.TabStop = false;
            // 
            // txtNuevaExistencia
            // 
            this.txtNuevaExistencia.BackColor = Color.SkyBlue;
            this.txtNuevaExistencia.Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtNuevaExistencia.Location = new Point(65, 347);
            this.txtNuevaExistencia.Name = "txtNuevaExistencia";
            this.txtNuevaExistencia.ReadOnly = true;
            this.txtNuevaExistencia.Size = new Size(170, 30);
            this.txtNuevaExistencia.TabIndex = 12;
            this.txtNuevaExistencia.TabStop = false;
            this.txtNuevaExistencia.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCantidad
            // 
            this.txtCantidad.BackColor = Color.White;
            this.txtCantidad.Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCantidad.Location = new Point(65, 292);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new Size(170, 30);
            this.txtCantidad.TabIndex = 10;
            this.txtCantidad.TextAlign = HorizontalAlignment.Right;
            this.txtCantidad.TextChanged += new EventHandler(this.txtCantidad_TextChanged);
            this.txtCantidad.KeyPress += new KeyPressEventHandler(this.txtCantidad_KeyPress);
            this.txtCantidad.Leave += new EventHandler(this.txtCantidad_Leave);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = Color.FromArgb(227, 239, 255);
            this.txtDescripcion.BorderStyle = BorderStyle.None;
            this.txtDescripcion.Location = new Point(65, 104);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.ReadOnly = true;
            this.txtDescripcion.Size = new Size(170, 41);
            this.txtDescripcion.TabIndex = 8;
            this.txtDescripcion.TabStop = false;
            // 
            // txtExistencia
            // 
            this.txtExistencia.BackColor = Color.SkyBlue;
            this.txtExistencia.Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtExistencia.Location = new Point(65, 233);
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.ReadOnly = true;
            this.txtExistencia.Size = new Size(170, 30);
            this.txtExistencia.TabIndex = 6;
            this.txtExistencia.TabStop = false;
            this.txtExistencia.TextAlign = HorizontalAlignment.Right;
            this.txtExistencia.TextChanged += new EventHandler(this.txtExistencia_TextChanged);
            // 
            // txtCodigoArt
            // 
            this.txtCodigoArt.BackColor = Color.White;
            this.txtCodigoArt.Location = new Point(65, 76);
            this.txtCodigoArt.Name = "txtCodigoArt";
            this.txtCodigoArt.Size = new Size(170, 21);
            this.txtCodigoArt.TabIndex = 4;
            this.txtCodigoArt.TextChanged += new EventHandler(this.txtCodigoArt_TextChanged);
            this.txtCodigoArt.KeyPress += new KeyPressEventHandler(this.txtCodigoArt_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(124, 153, 223);
            this.label1.Location = new Point(62, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 11);
            this.label1.TabIndex = 3;
            this.label1.Text = "Codigo Art";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.FromArgb(124, 153, 223);
            this.label2.Location = new Point(62, 213);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 11);
            this.label2.TabIndex = 5;
            this.label2.Text = "Existencia";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.FromArgb(124, 153, 223);
            this.label4.Location = new Point(62, 272);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 11);
            this.label4.TabIndex = 9;
            this.label4.Text = "Cantidad a agregar";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.FromArgb(124, 153, 223);
            this.label5.Location = new Point(62, 329);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 11);
            this.label5.TabIndex = 11;
            this.label5.Text = "Nueva existencia";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.btnHistExistencia);
            this.panel2.Controls.Add(this.btnGuardar);
            this.panel2.Controls.Add(this.btnCancelar);
            this.panel2.Controls.Add(this.lblBitacora);
            this.panel2.Location = new Point(-1, 407);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(317, 100);
            this.panel2.TabIndex = 15;
            // 
            // btnHistExistencia
            // 
            this.btnHistExistencia.BackColor = Color.White;
            this.btnHistExistencia.FlatAppearance.BorderColor = Color.AntiqueWhite;
            this.btnHistExistencia.FlatStyle = FlatStyle.Flat;
            this.btnHistExistencia.Location = new Point(7, 8);
            this.btnHistExistencia.Name = "btnHistExistencia";
            this.btnHistExistencia.Size = new Size(42, 29);
            this.btnHistExistencia.TabIndex = 3;
            this.btnHistExistencia.UseVisualStyleBackColor = false;
            this.btnHistExistencia.Click += new EventHandler(this.btnHistExistencia_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = Color.FromArgb(124, 153, 223);
            this.btnGuardar.FlatAppearance.BorderColor = Color.AntiqueWhite;
            this.btnGuardar.FlatStyle = FlatStyle.Flat;
            this.btnGuardar.ForeColor = Color.White;
            this.btnGuardar.Location = new Point(125, 8);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(74, 34);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Agregar";
            this.btnGuardar.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.FlatAppearance.BorderColor = Color.AntiqueWhite;
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.ForeColor = Color.Brown;
            this.btnCancelar.Location = new Point(206, 8);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(74, 34);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // lblBitacora
            // 
            this.lblBitacora.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBitacora.ForeColor = Color.Gray;
            this.lblBitacora.Location = new Point(5, 49);
            this.lblBitacora.Name = "lblBitacora";
            this.lblBitacora.Size = new Size(284, 37);
            this.lblBitacora.TabIndex = 13;
            this.lblBitacora.Text = "bitacora";
            this.lblBitacora.TextAlign = ContentAlignment.TopCenter;
            this.lblBitacora.Click += new EventHandler(this.lblBitacora_Click);
            // 
            // pnlResumen
            // 
            this.pnlResumen.BackColor = Color.FromArgb(124, 153, 223);
            this.pnlResumen.Controls.Add(this.btnCerrarResumen);
            this.pnlResumen.Controls.Add(this.btnImprimir);
            this.pnlResumen.Controls.Add(this.btnResumenHistorial);
            this.pnlResumen.Controls.Add(this.btnAgregarInventario);
            this.pnlResumen.Controls.Add(this.picResumen);
            this.pnlResumen.Controls.Add(this.label3);
            this.pnlResumen.Controls.Add(this.btnEnviar);
            this.pnlResumen.Controls.Add(this.btnUbicacion);
            this.pnlResumen.Controls.Add(this.btnPDF);
            this.pnlResumen.Location = new Point(463, 12);
            this.pnlResumen.Name = "pnlResumen";
            this.pnlResumen.Size = new Size(291, 488);
            this.pnlResumen.TabIndex = 14;
            this.pnlResumen.Visible = false;
            this.pnlResumen.MouseDown += new MouseEventHandler(this.pnlResumen_MouseDown);
            // 
            // btnCerrarResumen
            // 
            this.btnCerrarResumen.BackColor = Color.White;
            this.btnCerrarResumen.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnCerrarResumen.FlatStyle = FlatStyle.Flat;
            this.btnCerrarResumen.ForeColor = Color.Blue;
            this.btnCerrarResumen.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCerrarResumen.Location = new Point(171, 438);
            this.btnCerrarResumen.Name = "btnCerrarResumen";
            this.btnCerrarResumen.Size = new Size(74, 34);
            this.btnCerrarResumen.TabIndex = 21;
            this.btnCerrarResumen.Text = "Cerrar";
            this.btnCerrarResumen.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnCerrarResumen.UseVisualStyleBackColor = false;
            this.btnCerrarResumen.Click += new EventHandler(this.btnCerrarResumen_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = Color.White;
            this.btnImprimir.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnImprimir.FlatStyle = FlatStyle.Flat;
            this.btnImprimir.ForeColor = Color.Blue;
            this.btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new Point(50, 144);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(195, 34);
            this.btnImprimir.TabIndex = 20;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnResumenHistorial
            // 
            this.btnResumenHistorial.BackColor = Color.White;
            this.btnResumenHistorial.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnResumenHistorial.FlatStyle = FlatStyle.Flat;
            this.btnResumenHistorial.ForeColor = Color.Blue;
            this.btnResumenHistorial.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnResumenHistorial.Location = new Point(50, 336);
            this.btnResumenHistorial.Name = "btnResumenHistorial";
            this.btnResumenHistorial.Size = new Size(195, 34);
            this.btnResumenHistorial.TabIndex = 19;
            this.btnResumenHistorial.Text = "Historial de existencia";
            this.btnResumenHistorial.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnResumenHistorial.UseVisualStyleBackColor = false;
            this.btnResumenHistorial.Click += new EventHandler(this.btnResumenHistorial_Click);
            // 
            // btnAgregarInventario
            // 
            this.btnAgregarInventario.BackColor = Color.White;
            this.btnAgregarInventario.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnAgregarInventario.FlatStyle = FlatStyle.Flat;
            this.btnAgregarInventario.ForeColor = Color.Blue;
            this.btnAgregarInventario.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAgregarInventario.Location = new Point(50, 438);
            this.btnAgregarInventario.Name = "btnAgregarInventario";
            this.btnAgregarInventario.Size = new Size(115, 34);
            this.btnAgregarInventario.TabIndex = 18;
            this.btnAgregarInventario.Text = "Agregar inventario";
            this.btnAgregarInventario.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAgregarInventario.UseVisualStyleBackColor = false;
            this.btnAgregarInventario.Click += new EventHandler(this.btnAgregarInventario_Click);
            // 
            // picResumen
            // 
            this.picResumen.Location = new Point(120, 63);
            this.picResumen.Name = "picResumen";
            this.picResumen.Size = new Size(52, 49);
            this.picResumen.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picResumen.TabIndex = 17;
            this.picResumen.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(33, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(231, 23);
            this.label3.TabIndex = 16;
            this.label3.Text = "Operación satisfactoria";
            // 
            // btnEnviar
            // 
            this.btnEnviar.BackColor = Color.White;
            this.btnEnviar.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnEnviar.FlatStyle = FlatStyle.Flat;
            this.btnEnviar.ForeColor = Color.Blue;
            this.btnEnviar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEnviar.Location = new Point(50, 240);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new Size(195, 34);
            this.btnEnviar.TabIndex = 4;
            this.btnEnviar.Text = "Enviar correo";
            this.btnEnviar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEnviar.UseVisualStyleBackColor = false;
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            // 
            // btnUbicacion
            // 
            this.btnUbicacion.BackColor = Color.White;
            this.btnUbicacion.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnUbicacion.FlatStyle = FlatStyle.Flat;
            this.btnUbicacion.ForeColor = Color.Blue;
            this.btnUbicacion.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUbicacion.Location = new Point(50, 288);
            this.btnUbicacion.Name = "btnUbicacion";
            this.btnUbicacion.Size = new Size(195, 34);
            this.btnUbicacion.TabIndex = 3;
            this.btnUbicacion.Text = "Abrir ubicación";
            this.btnUbicacion.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnUbicacion.UseVisualStyleBackColor = false;
            this.btnUbicacion.Click += new EventHandler(this.btnUbicacion_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.BackColor = Color.White;
            this.btnPDF.FlatAppearance.BorderColor = Color.AliceBlue;
            this.btnPDF.FlatStyle = FlatStyle.Flat;
            this.btnPDF.ForeColor = Color.Blue;
            this.btnPDF.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPDF.Location = new Point(50, 192);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new Size(195, 34);
            this.btnPDF.TabIndex = 2;
            this.btnPDF.Text = "Abrir PDF";
            this.btnPDF.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPDF.UseVisualStyleBackColor = false;
            this.btnPDF.Click += new EventHandler(this.btnPDF_Click);
            // 
            // frmAuAgregarInventario
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(897, 507);
            this.Controls.Add(this.pnlPrincipal);
            this.Controls.Add(this.pnlResumen);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmAuAgregarInventario";
            this.Text = "frmAuAgregarInventario";
            this.Load += new EventHandler(this.frmAuAgregarInventario_Load);
            this.MouseDown += new MouseEventHandler(this.frmAuAgregarInventario_MouseDown);
            this.pnlPrincipal.ResumeLayout(false);
            this.pnlPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkMostrarOpciones.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picArticulo).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlResumen.ResumeLayout(false);
            this.pnlResumen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picResumen).EndInit();
            this.ResumeLayout(false);
        }
    }
}

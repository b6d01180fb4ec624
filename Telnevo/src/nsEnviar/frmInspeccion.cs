/*
 * Shows one inspection record as a grid of stages and activities. Users can mark activities done,
 * edit their notes, attach a camera photo and manage each activity's component list, and the
 * results can be exported to PDF or printed. CargarInspeccion fills the header labels, then
 * CargarEtapas and CargarActividades append rows to tlpDetalle, advancing the shared Row counter;
 * each activity row carries its id in the Tag of four buttons. The notes, photo and component
 * panels are GroupBoxes that CentrarGB shows one at a time, and the labels holding the current
 * activity id are what their save methods later read. Marking, notes saving and image saving open
 * frmLogIn with this form in Tag and a module name in the static Modulo, while the PDF export
 * draws through static PdfSharp fields and paper printing goes through PD.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnevo;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace nsEnviar
{
    public partial class frmInspeccion : Form
    {
        /// <summary>
        /// Next free row index in tlpDetalle. The stage and activity loaders both add at this row
        /// and advance it, and nothing here resets it, so a second load appends below the first.
        /// </summary>
        private int Row = 0;
        /// <summary>
        /// Activity button whose Realizado click was handled last. CambiarRealizado and
        /// QuitarRealizado read its Tag as the activity id and change its image, so they rely on
        /// that click having happened first.
        /// </summary>
        private Button elBoton;
        /// <summary>
        /// Holds the capture devices found by CargarCamaras. It is not placed on the form; its
        /// selected item is simply the device the camera methods use.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDevices = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// Paper print job shared by both printed layouts; OnPrintPage decides which one to draw
        /// from DocumentName.
        /// </summary>
        private System.Drawing.Printing.PrintDocument PD = new System.Drawing.Printing.PrintDocument();

        public frmInspeccion()
        {
            InitializeComponent();
        }

        private void frmInspeccion_Load(object sender, EventArgs e)
        {
            // PrintPage is hooked here rather than in the constructor, so PD draws nothing if it
            // is printed before the form loads.
            PD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(OnPrintPage);

        }

        /// <summary>
        /// Makes grupo the only visible panel and centres it on the form. For example, a form 800
        /// wide with a 400-wide group puts Left at 200; the sizes are the form's outer Width and
        /// Height.
        /// </summary>
        private void CentrarGB(GroupBox grupo)
        {
            OcultarGBS();

            grupo.Visible = true;
            try
            {
                grupo.Left = (this.Width - grupo.Width) / 2;
                grupo.Top = (this.Height - grupo.Height) / 2;
            }
            catch { }
        }

        private void OcultarGBS()
        {
            try
            {
                // Only GroupBoxes placed directly on the form are hidden; ones nested inside other
                // containers keep their visibility.
                foreach (GroupBox item in this.Controls.OfType<GroupBox>())
                {
                    item.Visible = false;
                }
            }
            catch { }
        }


        /// <summary>
        /// Loads the header of one inspection by id and builds its detail grid. Only the first
        /// matching row is used because the method returns inside the loop, so the not-found
        /// message is reached only when no row came back.
        /// </summary>
        public void CargarInspeccion(string idInspeccion)
        {
            try
            {
                string miQuery = "Select * From tblInspecciones where id = " + idInspeccion;
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        lblIdInspeccion.Text = miFila["Id"].ToString();
                        lblSerie.Text = miFila["serie"].ToString();
                        lblCodigoArt.Text = miFila["codigoArt"].ToString();
                        lblFechaAlta.Text = miFila["falta"].ToString();

                        // Passes the id read back from the database (now the label's text), so the
                        // stage query matches the row just shown.
                        CargarEtapas(lblIdInspeccion.Text);
                        return;
                    }
                }
                MessageBox.Show("No se ha encontrado Inspección:" + idInspeccion);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error, No se pudo cargar la Inspección:" + idInspeccion + ". \n" + ex.Message);
            }
        }

        private void CargarEtapas(string idInspeccion)
        {
            try
            {
                // Deleted stages (eliminado other than 0) are skipped, and prioridad sets the
                // display order.
                string miQuery = "Select * From tblEtapasInspeccion where eliminado =0 and idInspeccion = " + idInspeccion + " order by prioridad";
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Transparent;
                        // The label stores the stage's idetapa in Name and Tag, while the
                        // activities below are fetched by the row's own id column.
                        lbl.Name = "lblEtapa" + miFila["idetapa"].ToString();
                        lbl.Text = miFila["etapa"].ToString();
                        lbl.Tag = miFila["idetapa"].ToString();

                        lbl.Font = new Font(
                              System.Drawing.FontFamily.GenericSansSerif
                              , 14
                              , System.Drawing.FontStyle.Bold
                        );
                        lbl.Visible = true;
                        // Each stage takes a whole row in column 0, and its activities follow it
                        // because CargarActividades is called right after Row is advanced.
                        tlpDetalle.Controls.Add(lbl, 0, Row);
                        Row++;

                        CargarActividades(miFila["id"].ToString());

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + ex.Message);
            }
        }

        /// <summary>
        /// Adds one grid row per non-deleted activity of a stage, in prioridad order. The activity
        /// text goes in column 0, and Realizado, Foto, Notas and Componentes buttons go in columns
        /// 1 to 4, each carrying the activity id in Tag for its click handler.
        /// </summary>
        private void CargarActividades(string idEtapa)
        {
            try
            {
                string miQuery = "Select * From tblActividadesInspeccion where eliminado = 0 and idEtapa = " + idEtapa + " order by prioridad";
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Transparent;
                        lbl.Font = new Font(
                                    System.Drawing.FontFamily.GenericSansSerif
                                    , 14
                                    , System.Drawing.FontStyle.Italic
                                  );
                        lbl.Name = "lblActividad" + miFila["id"].ToString();
                        lbl.Text = miFila["actividad"].ToString();
                        lbl.Tag = miFila["id"].ToString();
                        tlpDetalle.Controls.Add(lbl, 0, Row);

                        Button btn = new Button();
                        btn.Click += new EventHandler(btnRealizadoClickOneEvent);
                        btn.Tag = miFila["id"].ToString();
                        btn.TextImageRelation = TextImageRelation.TextBeforeImage;
                        // Button height fits the first row style minus the button's top and bottom
                        // margin; for example, a 40 row with 3+3 margin gives 34. That style's
                        // Height is used as a pixel size.
                        btn.Height = (int)tlpDetalle.RowStyles[0].Height - btn.Margin.Vertical;
                        try
                        {
                            // A done activity is shown by the check icon on its button, and
                            // btnRealizadoClickOneEvent later tests for that image.
                            // Convert.ToBoolean on a string accepts only True or False text, so
                            // any other value throws into the catch, which logs and leaves the
                            // button without an image.
                            if (Convert.ToBoolean(Utilerias.clsUtilerias.esNulo(miFila["realizado"].ToString(), "0"))) { btn.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\imagenes\\iconos\\seleccionar.ico"); }
                        }
                        catch { Telnevo.clsGlobalesApp.Bitacora("Error al cargar estatus realizado."); }

                        tlpDetalle.Controls.Add(btn, 1, Row);

                        Button btnFoto = new Button();
                        btnFoto.Click += new EventHandler(btnFotoClickOneEvent);
                        btnFoto.Tag = miFila["id"].ToString();
                        btnFoto.Text = "Foto";

                        tlpDetalle.Controls.Add(btnFoto, 2, Row);

                        Button btnNota = new Button();
                        btnNota.Click += new EventHandler(btnNotasClickOneEvent);
                        btnNota.Tag = miFila["id"].ToString();
                        btnNota.Text = "Notas";

                        tlpDetalle.Controls.Add(btnNota, 3, Row);

                        Button btnComponentes = new Button();
                        btnComponentes.Click += new EventHandler(btnComponentesClickOneEvent);
                        btnComponentes.Tag = miFila["id"].ToString();
                        btnComponentes.Text = "Componentes";

                        tlpDetalle.Controls.Add(btnComponentes, 4, Row);

                        Row++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Actividades de inspección. \n" + ex.Message);
            }
        }

        /// <summary>
        /// Records which button was clicked, then opens frmLogIn with a module name chosen by the
        /// current state. No image means marking as done; an image means undoing, which users below
        /// level 3 cannot start at all.
        /// </summary>
        private void btnRealizadoClickOneEvent(object sender, EventArgs e)
        {
            Button boton = sender as Button;
            if (boton == null) { return; }

            elBoton = boton;
            frmLogIn frm = new frmLogIn();
            if (boton.Image == null)
            {
                frmLogIn.Modulo = "INSPECCION_REALIZADO";
            }
            else
            {
                // For users whose Nivel is under 3, undoing a done activity returns silently and
                // the login form is never shown.
                if (clsGlobales.s_Usuario.Nivel < 3) { return; }
                frmLogIn.Modulo = "INSPECCION_NOREALIZADO"; // PERMISO NIVEL 3
            }


            // The login form gets this form through Tag. It is shown modeless, so this method
            // returns before any login is finished.
            frm.Tag = this;
            frm.Show();

        }

        private void btnFotoClickOneEvent(object sender, EventArgs e)
        {
            Button boton = sender as Button;
            if (boton != null)
            {
                MostrarFoto(boton.Tag.ToString());

            }
        }
        private void btnNotasClickOneEvent(object sender, EventArgs e)
        {
            Button boton = sender as Button;
            if (boton == null) { return; }
            MostrarNotas(boton.Tag.ToString());

        }

        private void btnComponentesClickOneEvent(object sender, EventArgs e)
        {
            Button boton = sender as Button;
            if (boton == null) { return; }
            mostrarComponentes(boton.Tag.ToString());

        }


        private void btnCerrarInspeccion_Click(object sender, EventArgs e)
        {
            // Disposing closes the form and releases the dynamically created labels and buttons
            // along with it.
            this.Dispose();
        }

        /// <summary>
        /// Sets realizado to 0 for the activity in elBoton's Tag. Only if the update succeeds is
        /// the check icon removed, so the next click offers marking again.
        /// </summary>
        public bool QuitarRealizado()
        {
            string miQuery = "update tblActividadesinspeccion set realizado = 0";

            miQuery += " where id = " + elBoton.Tag.ToString();
            if (!Telnevo.Conexiones.clsConexion.EjecutarComando(miQuery, true))
            {
                MessageBox.Show("Error al quitar Inspección.");
                return false;
            }


            try
            {
                elBoton.Image = null;
            }
            catch { }
            return true;

        }



        /// <summary>
        /// Marks the activity in elBoton's Tag as done, stamping the user from Argumentos[4] and
        /// the database's current time. The time function is now() when the connection's
        /// controlador is "MS Access" and getdate() for any other value.
        /// </summary>
        public bool CambiarRealizado()
        {
            string miQuery = "update tblActividadesinspeccion set realizado = 1, urealiza = " + Telnevo.clsGlobales.Argumentos[4] + ", frealiza = ";
            if (Telnevo.Conexiones.clsConexion.miConexion.controlador == "MS Access") { miQuery += " now()"; }
            else { miQuery += " getdate()"; }
            miQuery += " where id = " + elBoton.Tag.ToString();

            if (!Telnevo.Conexiones.clsConexion.EjecutarComando(miQuery, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }


            try
            {
                // The icon is set only after a successful update, so the button's image follows
                // the stored realizado value. A missing icon file is ignored, leaving the record
                // done without a visual mark.
                elBoton.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\imagenes\\iconos\\seleccionar.ico");
            }
            catch { }
            return true;

        }







        /// <summary>
        /// Opens the notes panel for one activity. CargarNotas must run before the status check
        /// because it fills lblEstatusActividadNotas, which hides the save button for activities
        /// already done.
        /// </summary>
        private void MostrarNotas(string IdActividad)
        {

            CentrarGB(gbNotas);

            // guardarNotas later uses this label as the id of the row to update.
            lblIdActividadNotas.Text = IdActividad;

            CargarNotas(IdActividad);

            if(lblEstatusActividadNotas.Text== "REALIZADO") { 
                btnGuardarNotas.Visible = false; }
            else { btnGuardarNotas.Visible = true; }

        }

        /// <summary>
        /// Clears the text box and status first, so an id with no matching row leaves both empty;
        /// MostrarNotas treats that as not done and keeps saving available.
        /// </summary>
        private void CargarNotas(string IdActividad)
        {
            txtNotas.Text = "";
            lblEstatusActividadNotas.Text = "";


            try
            {
                string miQuery = "Select Notas,realizado From tblActividadesInspeccion where eliminado =0 and id = " + IdActividad;
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        // The realizado value passes through esNulo with "False" as its fallback
                        // before Convert.ToBoolean. The label text set here is the exact string
                        // MostrarNotas compares against.
                        if (Convert.ToBoolean(Utilerias.clsUtilerias.esNulo(miFila["realizado"].ToString(), "False"))) { lblEstatusActividadNotas.Text = "REALIZADO"; }
                        else { lblEstatusActividadNotas.Text = "PENDIENTE"; }

        
                        txtNotas.Text = miFila["Notas"].ToString();


                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la Nota. \n" + ex.Message);
            }
        }


        /// <summary>
        /// Writes the text box into the notes of the activity whose id is in lblIdActividadNotas,
        /// doubling single quotes so the text stays inside its SQL literal (it's becomes it''s). On
        /// success it returns to the main panel.
        /// </summary>
        public bool guardarNotas()
        {
            string miQuery = "update tblActividadesinspeccion set notas = '" + txtNotas.Text.Replace("'", "''") + "' where id = " + lblIdActividadNotas.Text;

            if (!Telnevo.Conexiones.clsConexion.EjecutarComando(miQuery, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }

            CentrarGB(gbInspeccion);
            return true;
        }

        private void LimpiarNotas()
        {
            lblIdActividadNotas.Text = "";
            txtNotas.Text = "";

        }

        /// <summary>
        /// Saving is not done here directly; this opens frmLogIn, modeless, with module
        /// GUARDAR_NOTAS and this form in Tag.
        /// </summary>
        private void btnGuardarNotas_Click(object sender, EventArgs e)
        {
            frmLogIn frm = new frmLogIn();
            frmLogIn.Modulo = "GUARDAR_NOTAS";
            frm.Tag = this;
            frm.Show();
        }

        private void btnCerrarNotas_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Fills with gray each cell in a row for which esNon returns true, giving those rows a
        /// shaded band behind their controls.
        /// </summary>
        private void tlpDetalle_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (Utilerias.clsUtilerias.esNon(e.Row))
            {
                Graphics g = e.Graphics;
                Rectangle rectangle = e.CellBounds;
                g.FillRectangle(Brushes.Gray, rectangle);
            }
        }





        /// <summary>
        /// Refills cboDevices from CaptureDevice.GetDevices and selects the first device. Returns
        /// false when none are found or when the enumeration throws; the latter also shows a
        /// message.
        /// </summary>
        private bool CargarCamaras()
        {
            cboDevices.Items.Clear();
            try
            {
                foreach (CaptureDevice device in CaptureDevice.GetDevices())
                {
                    cboDevices.Items.Add(device);
                }
                if (cboDevices.Items.Count == 0) { return false; }
                cboDevices.SelectedIndex = 0;
                return true;
            }
            catch
            {
                MessageBox.Show("Error, No se pudo cargar dispositivos.");
            }

            return false;

        }
        /// <summary>
        /// Opens the photo panel. CargarFoto runs first because it sets lblEstatusActividadFoto,
        /// which decides whether the save button shows.
        /// </summary>
        private void MostrarFoto(string IdActividad)
        {
            CentrarGB(gbFoto);

            CargarFoto(IdActividad);

            if (lblEstatusActividadFoto.Text == "REALIZADO")
            {
                btnGuardarImagen.Visible = false;
            }
            else
            {
                btnGuardarImagen.Visible = true;
            }


        }

        /// <summary>
        /// The preview is kept as the capture button's background image, so clearing it here
        /// empties the preview.
        /// </summary>
        private void limpiarFoto()
        {
            lblIdActividadFoto.Text = "";
            btnCapturarImagen.BackgroundImage = null;
        }

        /// <summary>
        /// Loads the stored image and done status for one activity into the photo panel. Status is
        /// set before the image is read, so a row whose image cannot be converted still reports
        /// REALIZADO or PENDIENTE; that failure is swallowed by the inner catch, and the preview
        /// stays empty from limpiarFoto.
        /// </summary>
        private void CargarFoto(string idActividad)
        {
            limpiarFoto();

            lblIdActividadFoto.Text = idActividad;
            lblEstatusActividadFoto.Text = "";


            string miQuery = "select imagen,REALIZADO from tblActividadesInspeccion where id = " + idActividad;

            try
            {

                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        try
                        {
                            if (Convert.ToBoolean(miFila["realizado"].ToString())) { lblEstatusActividadFoto.Text = "REALIZADO"; }
                            else { lblEstatusActividadFoto.Text = "PENDIENTE"; }

                            if (miFila["imagen"] == null) { break; }

                          


                            byte[] Imagen = new byte[0];
                            Imagen = (byte[])miFila["imagen"];

                            // The stream stays open after decoding, which GDI+ needs for an Image
                            // created from a stream for as long as the image is used.
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(Imagen);


                            btnCapturarImagen.BackgroundImage = Image.FromStream(ms);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar Foto.\r\n" + ex.Message);
            }



        }

        /// <summary>
        /// Attaches the selected device to btnCapturarImagen, which serves as the preview surface.
        /// Returns false with a message when nothing is selected, or silently on any exception.
        /// </summary>
        private bool IniciarCamara()
        {
            try
            {


                int selectedindex = cboDevices.SelectedIndex;

                if (selectedindex != -1)
                {
                    ((CaptureDevice)cboDevices.SelectedItem).Attach(btnCapturarImagen);

                    return true;
                }
                MessageBox.Show("No hay dispositivo.");
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Grabs a frame from the selected device. On failure it shows the full exception and
        /// returns null, which the caller assigns and so clears the preview.
        /// </summary>
        private Image CapturarImagen()
        {
            try
            {
                Image img = ((CaptureDevice)cboDevices.SelectedItem).Capture();

                return img;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Detaches the device; errors are ignored so the capture sequence always finishes.
        /// </summary>
        private void DetenerCamara()
        {
            try
            {
                ((CaptureDevice)cboDevices.SelectedItem).Detach();
            }
            catch { }
        }



        /// <summary>
        /// Encodes the preview image as JPEG and stores the bytes in the imagen column of the
        /// activity named by lblIdActividadFoto, returning to the main panel on success. The bytes
        /// travel as a VarBinary parameter over a new OleDb connection built from cadenaConexionBD,
        /// not through clsConexion. With no preview image, Save throws and the method returns false
        /// without a message.
        /// </summary>
        public bool Guardar_Imagen()
        {
            byte[] Imagen = new byte[0];
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            try
            {
                this.btnCapturarImagen.BackgroundImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Imagen = ms.ToArray();
            }
            catch
            {
                return false;
            }

            string strSQL = "update tblactividadesInspeccion set imagen = @Image where id = " + lblIdActividadFoto.Text;

            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Telnevo.Conexiones.clsConexion.miConexion.cadenaConexionBD))
            {
                // The wait cursor is reset on both the success and the error path below.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    conn.Open();
                    System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand();
                    cmd.Connection = conn;

                    cmd.CommandText = strSQL;

                    System.Data.OleDb.OleDbParameter ImageParameter = new System.Data.OleDb.OleDbParameter("@Image", Imagen);
                    ImageParameter.OleDbType = System.Data.OleDb.OleDbType.VarBinary;

                    cmd.Parameters.Add(ImageParameter);
                    cmd.ExecuteNonQuery();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    CentrarGB(gbInspeccion);
                    return true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n\r\n Error: " + strSQL);
                }
                return false;
            }
        }


        /// <summary>
        /// Capture runs as a strict sequence: refuse done activities, list devices, attach the
        /// selected one, take a frame, then detach. A failed listing or attach stops before
        /// anything is attached, so detach is only reached after an attach.
        /// </summary>
        private void btnCapturarImagen_Click(object sender, EventArgs e)
        {
            if (lblEstatusActividadFoto.Text == "REALIZADO")
            {
                MessageBox.Show("No se puede cambiar foto de actividad que ya está realizada.");
                return;
            }

            if (!CargarCamaras())
            {
                MessageBox.Show("No se pudo cargar camara(s).");
                return;
            }
            if (!IniciarCamara())
            {
                MessageBox.Show("No se pudo iniciar camara.");
                return;
            }
            try
            {
                btnCapturarImagen.BackgroundImage = CapturarImagen();
            }
            catch
            {
                MessageBox.Show("No se pudo capturar imagen en control.");
            }

            DetenerCamara();
        }

        /// <summary>
        /// Applies the same done check as capture, then saving goes through frmLogIn with module
        /// GUARDAR_IMAGEN rather than calling Guardar_Imagen here.
        /// </summary>
        private void btnGuardarImagen_Click(object sender, EventArgs e)
        {
            if (lblEstatusActividadFoto.Text == "REALIZADO")
            {
                MessageBox.Show("No se puede cambiar foto de actividad que ya está realizada.");
                return;
            }

            frmLogIn frmLogIn = new frmLogIn();
            frmLogIn.Modulo = "GUARDAR_IMAGEN";
            frmLogIn.Tag = this;
            frmLogIn.Show();



        }

        /// <summary>
        /// Only clears the preview; the stored image is unchanged until a save.
        /// </summary>
        private void btnQuitarImagen_Click(object sender, EventArgs e)
        {
            btnCapturarImagen.BackgroundImage = null;
        }

        private void btnCerrarImagen_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }



        // IMPRIMIR PLANILLA

        #region Printing Code

        static PdfDocument _pdf = new PdfDocument();
        /// <summary>
        /// These PdfSharp objects are static, so every instance of this form shares them.
        /// CrearPDF_Inspeccion replaces all four before each export, so every PDF starts on a fresh
        /// single page.
        /// </summary>
        static PdfPage _pdfPage = _pdf.AddPage();
        static XGraphics _graph = XGraphics.FromPdfPage(_pdfPage);
        static XTextFormatter _tf = new XTextFormatter(_graph);


        /// <summary>
        /// Sets PD's printer name from the result of esNulo and returns its IsValid. An invalid
        /// name or an exception is logged through Bitacora and gives false.
        /// </summary>
        private bool SeleccionarImpresora()
        {
            try
            {
                PD.PrinterSettings.PrinterName = Utilerias.clsUtilerias.esNulo("Impresora", "POS-58C");
                if (PD.PrinterSettings.IsValid) { return true; }
                Telnevo.clsGlobalesApp.Bitacora("Error al seleccionar impresora:\r\n");
            }
            catch (Exception ex) { Telnevo.clsGlobalesApp.Bitacora("Error al seleccionar impresora:\r\n" + ex.Message); }
            return false;
        }

        /// <summary>
        /// PrintPage handler for PD: draws the inspection layout when DocumentName is INSPECCION
        /// and the component list for any other name. HasMorePages keeps its default of false, so
        /// each job prints one page.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Brush brushRed = new SolidBrush(Color.Black);
            Font printFont = new Font("Arial", 8, FontStyle.Italic);

            if (PD.DocumentName == "INSPECCION")
            {
                ImprimirInspeccion(e);
            }
            else
            {
                ImprimirComponentes(e);
            }


        }

        /// <summary>
        /// Draws the inspection header, then each stage in prioridad order followed by its
        /// activities, with each activity's realizado text at x 200. Every line moves down 15 units
        /// from the top-left corner.
        /// </summary>
        private void ImprimirInspeccion(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int x = 0; int y = 0;
            Brush brushRed = new SolidBrush(Color.Black);
            Font printFont = new Font("Arial", 8, FontStyle.Italic);
            printFont = new Font("Arial", 10, FontStyle.Regular);


            e.Graphics.DrawString("Inspeccion " + lblIdInspeccion.Text, printFont, brushRed, x, y);
            y += 15;
            e.Graphics.DrawString("Serie: " + lblSerie.Text, printFont, brushRed, x, y);
            y += 15;
            e.Graphics.DrawString("Código artículo: " + lblCodigoArt.Text, printFont, brushRed, x, y);
            y += 15;
            try
            {
                string miQuery = "Select * From tblEtapasInspeccion where eliminado =0 and idInspeccion = " + lblIdInspeccion.Text + " order by prioridad";
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        e.Graphics.DrawString(miFila["etapa"].ToString(), printFont, brushRed, x, y);
                        y += 15;
                        string miQueryII = "Select * From tblActividadesInspeccion where eliminado =0 and idEtapa = " + miFila["id"].ToString() + " order by prioridad";
                        using (System.Data.DataTableReader miFilaII = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQueryII)))
                        {
                            while (miFilaII.Read())
                            {
                                e.Graphics.DrawString(miFilaII["Actividad"].ToString(), printFont, brushRed, x, y);
                                e.Graphics.DrawString(miFilaII["realizado"].ToString(), printFont, brushRed, 200, y);
                                y += 15;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + ex.Message);
            }

        }

        /// <summary>
        /// The print button exports a PDF and opens it, rather than printing through PD.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            GuardarPDF_Inspeccion();
        }

        /// <summary>
        /// Shortcut that draws with 9-point regular Arial.
        /// </summary>
        private void Preparar_Impresion(int X, int Y, bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {
            XFont LaLetra = _Font(9, false, false, "ARIAL");



            Preparar_Impresion(X, Y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, LaLetra);


        }

        /// <summary>
        /// Draws one text item at (X, Y) on the static PDF page. When Multilinea is set, the text
        /// is wrapped to as many characters as fit in 100 points. A non-empty Etiketa is joined
        /// before the text, on its own line for ARRIBA and after a space otherwise. Exceptions are
        /// logged, so a failed item leaves a gap rather than stopping the report.
        /// </summary>
        private void Preparar_Impresion(int X, int Y, bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, XFont LaLetra)
        {

            try
            {


                // | binds tighter than &&, so this reads as (LimitarTamanoTexto or Multilinea) and
                // non-empty Texto; empty text is never reshaped.
                if (LimitarTamanoTexto | Multilinea && Texto != "")
                {
                    if (Multilinea)
                    {
                        // The line width in characters is measured with repeated zeros. For
                        // example, if each zero is 5 points wide, 20 characters fill 100 points
                        // and FormatearMultilinea wraps at 20.
                        double miAnchoLetras = ObtenerAnchoenLetras(100, LaLetra);
                        if (miAnchoLetras <= 0) { miAnchoLetras = 50; }
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(miAnchoLetras));
                    }
                    else { Texto = Texto.Substring(0, 100); }

                }

                string miTexto;
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA") { miTexto = Etiketa + "\n" + Texto; }
                    else { miTexto = Etiketa + " " + Texto; }
                }
                else
                {
                    miTexto = Texto;
                }

                // Box height is one measured height times the number of \n-separated lines (an
                // 11-point line over 3 lines gives 33), and the width comes from measuring the
                // whole string at once.
                double miAlto = _graph.MeasureString(miTexto, LaLetra).Height * miTexto.Split('\n').Length;
                double miAncho = _graph.MeasureString(miTexto, LaLetra).Width;

                // Justify is set on the shared formatter, so it stays in effect for every later
                // call.
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect box = new XRect(X, Y, miAncho, miAlto);
                _tf.DrawString(miTexto, LaLetra, XBrushes.Black, box, XStringFormats.TopLeft);

            }
            catch (Exception ex)
            {
                Telnevo.clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión.", true);
            }
        }

        /// <summary>
        /// Builds an XFont from a size and bold/underline flags. A size of zero or less becomes 9,
        /// and bold with underline combines both style bits.
        /// </summary>
        XFont _Font(float Tamano, bool Negrita, bool conRaya, string tipoLetra)
        {
            if (Tamano <= 0) { Tamano = 9; }
            XFontStyleEx miEstilo;
            if (Negrita)
            {
                if (conRaya) { miEstilo = XFontStyleEx.Bold | XFontStyleEx.Underline; }
                else { miEstilo = XFontStyleEx.Bold; }
            }
            else
            {
                if (conRaya) { miEstilo = XFontStyleEx.Underline; }
                else { miEstilo = XFontStyleEx.Regular; }
            }
            return new XFont(tipoLetra, Tamano, miEstilo);
        }

        /// <summary>
        /// Counts how many zero characters fit: zeros are added while the measured width is still
        /// below AnchoPuntos, so the returned length is the first count whose width reaches or
        /// passes the target.
        /// </summary>
        int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra)
        {
            string texto = "";

            double Ancho = 0;
            while (AnchoPuntos > Ancho)
            {
                texto += "0";
                Ancho = _graph.MeasureString(texto, TipoLetra).Width;
            }
            return texto.Length;


        }
        #endregion


        /// <summary>
        /// Builds the inspection report into fresh PdfSharp objects. It draws a header with id,
        /// creation date, serie and article code, then a column heading row, then each stage in
        /// bold underlined 10 point followed by its activities. Columns sit at x 20 for prioridad,
        /// 35 for the activity, 200 for done status, 250 for user and 300 for date, and every line
        /// advances 15 on the single page.
        /// </summary>
        private void CrearPDF_Inspeccion()
        {

            _pdf = new PdfDocument();
            _pdfPage = _pdf.AddPage();
            _graph = XGraphics.FromPdfPage(_pdfPage);
            _tf = new XTextFormatter(_graph);

            // These counters start 20 points from the top-left corner and carry the position
            // through all rows.
            int miAlt = 20;
            int miIzq = 20;


            Preparar_Impresion(miIzq, miAlt, false, "Inspeccion: " + lblIdInspeccion.Text +
                                                                    "    Fecha Alta: " + lblFechaAlta.Text
                                                                    , "", false, "");
            miAlt += 15;
            Preparar_Impresion(miIzq, miAlt, false, "Serie: " + lblSerie.Text +
                                                                    "    Código artículo: " + lblCodigoArt.Text
                                                                    , "", false, "");
            miAlt += 15;
            Preparar_Impresion(miIzq, miAlt, false, "Prd:", "", false, "");
            Preparar_Impresion(miIzq +15, miAlt, false, "Concepto:", "", false, "");
            Preparar_Impresion(200, miAlt, false, "Realizado:", "", false, "");
            Preparar_Impresion(250, miAlt, false, "Usuario:", "", false, "");
            Preparar_Impresion(300, miAlt, false, "Fecha:", "", false, "");
            miAlt += 15;

            try
            {
                string miQuery = "Select * From tblEtapasInspeccion where eliminado = 0 and idInspeccion = " + lblIdInspeccion.Text + " order by prioridad";
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        Preparar_Impresion(miIzq, miAlt, false, miFila["etapa"].ToString(),"", false, "", _Font(10, true, true, "ARIAL"));
                        miAlt += 15;
                        string miQueryII = "Select * From tblActividadesInspeccion where eliminado =0 and idEtapa = " + miFila["id"].ToString() + " order by prioridad";
                        using (System.Data.DataTableReader miFilaII = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQueryII)))
                        {
                            while (miFilaII.Read())
                            {
                                Preparar_Impresion(miIzq, miAlt, false, miFilaII["prioridad"].ToString(), "", false, "");
                                Preparar_Impresion(miIzq+15, miAlt, false, miFilaII["Actividad"].ToString(), "", false, "");
                                // realizado prints as Ok only when its text is exactly True; any
                                // other value, including empty, prints __.
                                if (miFilaII["realizado"].ToString() == "True") { Preparar_Impresion(200, miAlt, false, "Ok", "", false, ""); }
                                else { Preparar_Impresion(200, miAlt, false, "__", "", false, ""); }
                                    Preparar_Impresion(250, miAlt, false, miFilaII["urealiza"].ToString(), "", false, "");
                                Preparar_Impresion(300, miAlt, false, miFilaII["frealiza"].ToString(), "", false, "");
                                miAlt += 15;
                                // Notes always get their own line in 7 point, wrapped to what fits
                                // 100 points, and the 15-point step is taken even when the notes
                                // are empty.
                                Preparar_Impresion(miIzq, miAlt, true, miFilaII["notas"].ToString(), "", false, "", _Font(7,false,false,"ARIAL"));
                                miAlt += 15;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + ex.Message);
            }
        }


        /// <summary>
        /// Rebuilds the PDF, saves it under RutaArchivos as Inspeccion plus the id, then opens it
        /// with Process.Start. A save failure shows a message and returns before the open is
        /// attempted.
        /// </summary>
        private void GuardarPDF_Inspeccion()
        {

            CrearPDF_Inspeccion();
            string miNombreArch;


            try
            {
                miNombreArch = clsGlobales.RutaArchivos + "\\Inspeccion" + lblIdInspeccion.Text + ".pdf";
                _pdf.Save(miNombreArch);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message);
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(miNombreArch);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Error al abrir archivo PDF,\r\n verifique su lector de archivos PDF.\r\n" + ex.Message);
                return;
            }



        }


        /// <summary>
        /// Stores the activity id first, since the add, remove and print actions all read it from
        /// this label, then shows and fills the components panel.
        /// </summary>
        private void mostrarComponentes(string IdActividad)

        {
            lblIdActividadComponentes.Text = IdActividad;

            CentrarGB(gbComponentes);

            CargarComponentes(IdActividad);

        }
        /// <summary>
        /// Lists the non-deleted components of an activity. The column order Id, CodigoArt,
        /// Descripcion, Cantidad is relied on by btnQuitarComponente_Click, which reads subitem 0,
        /// and by ImprimirComponentes, which reads 1 to 3.
        /// </summary>
        private void CargarComponentes(string IdActividad)
        {
            lvComponentes.Items.Clear();
            try
            {
                string miQuery = "Select * From tblComponentesActividades where eliminado = 0 and idActividad = " + IdActividad;
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        ListViewItem lvi = new ListViewItem(miFila["Id"].ToString());
                        lvi.SubItems.Add(miFila["CodigoArt"].ToString());
                        lvi.SubItems.Add(miFila["Descripcion"].ToString());
                        lvi.SubItems.Add(miFila["Cantidad"].ToString());//3

                        lvComponentes.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de componentes. \n" + ex.Message);
            }

        }

        private void btnCerrarComponentes_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }

        /// <summary>
        /// Only the first selected item is removed; with nothing selected the click does nothing.
        /// </summary>
        private void btnQuitarComponente_Click(object sender, EventArgs e)
        {
            if (lvComponentes.SelectedItems.Count > 0)
            {
                EliminarComponente(lvComponentes.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Asks for confirmation, then soft-deletes by setting Eliminado to 1, so the row drops out
        /// of CargarComponentes's eliminado = 0 filter. Declining also reloads the list.
        /// </summary>
        private void EliminarComponente(string IdComponente)
        {
            try
            {
                DialogResult msj = MessageBox.Show("¿Está seguro de eliminar componente " + IdComponente + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msj != DialogResult.Yes) { CargarComponentes(lblIdActividadComponentes.Text); return; }
                string miQuery = "update tblComponentesActividades SET Eliminado = 1  WHERE Id=" + IdComponente;

                if (Telnevo.Conexiones.clsConexion.EjecutarComando(miQuery, false))
                {
                    CargarComponentes(lblIdActividadComponentes.Text);
                    MessageBox.Show("Se ha quitado registro correctamente.");
                }
                else { MessageBox.Show("No se a podido quitar registro."); }

            }
            catch
            {
                MessageBox.Show("Error general, Seleccione registro a eliminar \n");
            }

        }

        /// <summary>
        /// Adds a component only when the quantity validates and the insert succeeds; inputs are
        /// cleared and the list reloaded only after success.
        /// </summary>
        private void btnAgregarComponente_Click(object sender, EventArgs e)
        {
            if (!ValidarArticulo()) { return; }

            if (!guardarComponente(lblIdActividadComponentes.Text)) { return; }

            LimpiarAgregado();
            MessageBox.Show("Se ha agregado registro satisfactoriamente.");
            CargarComponentes(lblIdActividadComponentes.Text);

        }

        private void LimpiarAgregado()
        {
            txtCantidad.Text = "";
            txtCodigo.Text = "";
            txtCodigo.Focus();
        }

        /// <summary>
        /// An empty quantity defaults to 1 before the numeric check; a non-numeric value returns
        /// false with no message.
        /// </summary>
        private bool ValidarArticulo()
        {
            if (txtCantidad.Text == "") { txtCantidad.Text = "1"; }



            if (!Utilerias.clsUtilerias.EsNumerico(txtCantidad.Text)) { return false; }
            return true;

        }

        /// <summary>
        /// Returns the description of the first active article (baja = 0) whose code matches.
        /// Because the match uses LIKE, % and _ typed in the code act as wildcards. Returns empty
        /// when nothing matches or the query fails.
        /// </summary>
        private string DescripcionArticulo(string Codigo)
        {
            try
            {
                string miQuery = "Select descripcion From articulos where codigo like '" + Codigo.Replace("'", "''") + "' and baja = 0";
                using (System.Data.DataTableReader miFila = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData(miQuery)))
                {
                    while (miFila.Read())
                    {
                        return miFila["descripcion"].ToString();
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Error, No se pudo hacer busqueda de artículo:" + Codigo + ". \n" + ex.Message);
            }
            return "";
        }


        /// <summary>
        /// Inserts a component for the activity, refusing codes that yield no description. The
        /// quantity is parsed and written with the invariant culture, so 2.5 stores as 2.5 while
        /// 2,5 fails to parse and shows the error. As in CambiarRealizado, the date uses now() or
        /// getdate() by controlador and the user comes from Argumentos[4].
        /// </summary>
        private bool guardarComponente(string idActividad)
        {
            string miDescripcion = DescripcionArticulo(txtCodigo.Text);
            // An unknown code returns false with no message, unless the lookup itself threw.
            if (miDescripcion == "") { return false; }

            decimal miCantidad;
            if (!decimal.TryParse(txtCantidad.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out miCantidad))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }

            string miQuery = "INSERT INTO tblComponentesActividades (idActividad, codigoArt, Descripcion, Cantidad, FAlta, UALTA, Eliminado) " +
                "VALUES(" + idActividad + ",'" + txtCodigo.Text.Replace("'", "''") + "','" + miDescripcion.Replace("'", "''") + "'," + miCantidad.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (Telnevo.Conexiones.clsConexion.miConexion.controlador == "MS Access") { miQuery += ", now()"; }
            else { miQuery += ", getdate()"; }

            miQuery += "," + Telnevo.clsGlobales.Argumentos[4] + ", 0)";

            if (!Telnevo.Conexiones.clsConexion.EjecutarComando(miQuery, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// DocumentName is set only after the user confirms the dialog, and that name routes
        /// OnPrintPage to ImprimirComponentes.
        /// </summary>
        private void btnImprimirComponentes_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog printDialog1 = new System.Windows.Forms.PrintDialog();
            printDialog1.Document = this.PD;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                PD.DocumentName = "COMPONENTES";
                PD.Print();
            }
        }

        /// <summary>
        /// Prints the activity id and a Código, Descripción, Cantidad table, with columns at x 10,
        /// 110 and 300 and 15 units per line. The rows come from the list view's current items, so
        /// it prints what is on screen rather than re-reading the database.
        /// </summary>
        private void ImprimirComponentes(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int x = 0; int y = 0;
            Brush brushRed = new SolidBrush(Color.Black);
            Font printFont = new Font("Arial", 8, FontStyle.Italic);

            printFont = new Font("Arial", 10, FontStyle.Regular);


            e.Graphics.DrawString("Id Actividad " + lblIdActividadComponentes.Text, printFont, brushRed, x, y);
            y += 15;
            e.Graphics.DrawString("Código", printFont, brushRed, 10, y);
            e.Graphics.DrawString("Descripción", printFont, brushRed, 110, y);
            e.Graphics.DrawString("Cantidad", printFont, brushRed, 300, y);
            y += 15;
            foreach (ListViewItem lvi in lvComponentes.Items)
            {
                e.Graphics.DrawString(lvi.SubItems[1].Text, printFont, brushRed, 10, y);
                e.Graphics.DrawString(lvi.SubItems[2].Text, printFont, brushRed, 110, y);
                e.Graphics.DrawString(lvi.SubItems[3].Text, printFont, brushRed, 300, y);
                y += 15;
            }


        }

    }
}

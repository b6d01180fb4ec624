/*
 * Shows one inspection and lets the user record work on it. CargarInspeccion reads the header row,
 * then fills tlpDetalle with stage rows and activity rows. Each activity row carries four buttons
 * whose Tag is the activity id. The Foto, Notas and Componentes buttons open panels that CentrarGB
 * swaps in one at a time. Marking an activity done, saving notes and saving a photo go through
 * frmAuLogIn, which gets this form via Tag and a Modulo code; the public methods CambiarRealizado,
 * QuitarRealizado, guardarNotas and Guardar_Imagen do the database writes. The inspection prints
 * to a PdfSharp file through shared page and graphics fields that GuardarPDF_Inspeccion must set
 * before CrearPDF_Inspeccion draws. The component list prints through PrintDocument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.Conexiones;

using System.Drawing.Drawing2D;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace Telnevo.Forms
{
    /// <summary>
    /// All its panels are direct child group boxes of the form, which is what OcultarGBS relies on
    /// when switching between them.
    /// </summary>
    public class frmEdInspeccion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Next free row index in tlpDetalle. CargarEtapas advances it once per stage and
        /// CargarActividades once per activity. It is never reset, so a second CargarInspeccion on
        /// the same form adds rows below the existing ones.
        /// </summary>
        int Row = 0;
        /// <summary>
        /// Single print document for the component printout. OnPrintPage is attached in the Load
        /// handler, and DocumentName decides which layout it draws.
        /// </summary>
        PrintDocument PD= new PrintDocument();
        /// <summary>
        /// Created in code and not added to any Controls collection. It only holds the capture
        /// devices, and its SelectedItem is the device that IniciarCamara, CapturarImagen and
        /// DetenerCamara act on.
        /// </summary>
        private ComboBox cboDevices = new ComboBox();
        /// <summary>
        /// The done-state button clicked last. QuitarRealizado and CambiarRealizado take no
        /// arguments and read the activity id from its Tag and update its Image, so they need a
        /// prior click to have set it.
        /// </summary>
        Button elBoton;
        /// <summary>
        /// Current PDF page. SaltoDePagina replaces it when the vertical position runs out.
        /// </summary>
        PdfPage _pdfPage;
        /// <summary>
        /// Replaced by GuardarPDF_Inspeccion at the start of every export, so output from earlier
        /// exports is not carried over.
        /// </summary>
        PdfDocument _pdf = new PdfDocument();//Para impresion de pdf
        /// <summary>
        /// Graphics bound to _pdfPage. It has to be recreated together with _tf whenever the page
        /// changes, because drawing always goes to the page they were built for.
        /// </summary>
        XGraphics _graph;
        XTextFormatter _tf;
        /// <summary>
        /// Height measured by the last Preparar_Impresion call. That method sets it to 0 before its
        /// work, so a call that fails reports 0 here.
        /// </summary>
        double _altoImpreso;

        private IContainer components = null;
        private GroupBox gbInspeccion;
        private Button btnCerrarInspeccion;
        private Label lblIdInspeccion;
        private Label label3;
        private Label lblSerie;
        private Label label1;
        private TableLayoutPanel tlpDetalle;
        private GroupBox gbNotas;
        private Button btnGuardarNotas;
        private Button btnCerrarNotas;
        private Label lblIdActividadNotas;
        private TextBox txtNotas;
        private GroupBox gbFoto;
        private Button btnGuardarImagen;
        private Button btnCerrarImagen;
        private Button btnCapturarImagen;
        private Label lblIdActividadFoto;
        private Button btnImprimir;
        private GroupBox gbComponentes;
        private TextBox txtCantidad;
        private TextBox txtCodigo;
        private Label label4;
        private Label label2;
        private ListView lvComponentes;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader1;
        private Button btnQuitarComponente;
        private Button btnAgregarComponente;
        private ColumnHeader columnHeader2;
        private Button btnImprimirComponentes;
        private Button btnCerrarComponentes;
        private Label lblIdActividadComponentes;
        private Label lblCodigoArt;
        private Label label6;
        private Label lblFechaAlta;
        private Label label7;
        private Label lblEstatusActividadFoto;
        private Label lblEstatusActividadNotas;

        public frmEdInspeccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribing here means the print handler is attached once, when the form first loads.
        /// </summary>
        private void frmInspeccion_Load(object sender, EventArgs e)
        {
            PD.PrintPage += new PrintPageEventHandler(OnPrintPage);
        }

        
      
        /// <summary>
        /// Hides every panel, then shows the given one centred. The outer Width and Height of the
        /// form are used, so borders count. For example, a form 811 wide and gbNotas 449 wide give
        /// Left = (811 - 449) / 2 = 181.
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

        /// <summary>
        /// Only direct children of the form are affected, and gbInspeccion is among them. That is
        /// why every return to the main view goes through CentrarGB(gbInspeccion).
        /// </summary>
        private void OcultarGBS()
        {
            try
            {
                foreach (GroupBox control in this.Controls.OfType<GroupBox>())
                {
                    control.Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Entry point that fills the form after construction. The id is parsed with invariant
        /// culture and NumberStyles.Integer, so "42" gives 42, " -7 " gives -7, and "4a" fails. A
        /// failed parse shows the not-found message without querying.
        /// </summary>
        public void CargarInspeccion(string idInspeccion)
        {
            long id;
            if (!long.TryParse(idInspeccion, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                MessageBox.Show("No se ha encontrado Inspección:" + idInspeccion);
                return;
            }

            try
            {
                // The query text is built from the parsed long formatted invariantly, so only
                // digits and an optional minus sign reach it.
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblInspecciones where id = " + id.ToString(CultureInfo.InvariantCulture))))
                {
                    while (dataTableReader.Read())
                    {
                        lblIdInspeccion.Text = dataTableReader["Id"].ToString();
                        lblSerie.Text = dataTableReader["serie"].ToString();
                        lblCodigoArt.Text = dataTableReader["codigoArt"].ToString();
                        lblFechaAlta.Text = dataTableReader["falta"].ToString();
                        // Stages are loaded from the label text just set, which holds the Id
                        // column of the row read.
                        CargarEtapas(lblIdInspeccion.Text);
                        // Only the first returned row is used. Returning here also skips the
                        // not-found message that follows the loop.
                        return;
                    }
                }
                MessageBox.Show("No se ha encontrado Inspección:" + idInspeccion);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo cargar la Inspección:" + idInspeccion + ". \n" + e.Message);
            }
        }

        /// <summary>
        /// Adds each stage of the inspection in prioridad order as a bold label in column 0. It
        /// then calls CargarActividades at once, so each stage's activities sit directly under it.
        /// The label's Name and Tag take the idetapa column, while the activities are looked up by
        /// the row's id column.
        /// </summary>
        private void CargarEtapas(string idInspeccion)
        {
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblEtapasInspeccion where eliminado =0 and idInspeccion = " + idInspeccion + " order by prioridad")))
                {
                    while (dataTableReader.Read())
                    {
                        Label newControl = new Label();
                        newControl.BackColor = Color.Transparent;
                        newControl.Name = "lblEtapa" + dataTableReader["idetapa"].ToString();
                        newControl.Text = dataTableReader["etapa"].ToString();
                        newControl.Tag = dataTableReader["idetapa"].ToString();
                        newControl.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                        newControl.Visible = true;
                        tlpDetalle.Controls.Add(newControl, 0, Row);
                        // Row is advanced before the activities load so they start on the line
                        // below the stage label.
                        Row++;
                        CargarActividades(dataTableReader["id"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + e.Message);
            }
        }

        /// <summary>
        /// Appends one grid row per non-deleted activity of a stage, in prioridad order. Column 0
        /// holds the text label, column 1 the done-state button, and columns 2 to 4 the Foto, Notas
        /// and Componentes buttons. Every button keeps the activity id in Tag for its click
        /// handler.
        /// </summary>
        private void CargarActividades(string idEtapa)
        {
          
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblActividadesInspeccion where eliminado = 0 and idEtapa = " + idEtapa + " order by prioridad")))
                {
               
                    while (dataTableReader.Read())
                    {                       
                        Label newControl = new Label();
                        newControl.BackColor = Color.Transparent;
                        newControl.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Italic);
                        newControl.Name = "lblActividad" + dataTableReader["id"].ToString();
                        newControl.Text = dataTableReader["actividad"].ToString();
                        newControl.Tag = dataTableReader["id"].ToString();
                        tlpDetalle.Controls.Add(newControl, 0, Row);

                        Button botoncito = new Button();
                        botoncito.Click += new EventHandler(btnRealizadoClickOneEvent);
                        botoncito.Tag = dataTableReader["id"].ToString();
                        botoncito.TextImageRelation = TextImageRelation.TextBeforeImage;
                        // Fits the button into the first row style, 40 absolute, minus its
                        // vertical margin. With the default margin of 3 on each side this gives 40
                        // - 6 = 34.
                        botoncito.Height = (int)tlpDetalle.RowStyles[0].Height - botoncito.Margin.Vertical;

                        try
                        {                      
                            // The icon is the only record of done state on screen:
                            // btnRealizadoClickOneEvent later treats a button with an image as
                            // done. Any failure reading the value or loading the icon only writes
                            // to the log and leaves the button without an image.
                            if (Convert.ToBoolean(clsUtilerias.esNulo(dataTableReader["realizado"].ToString(), "0")))
                                botoncito.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\imagenes\iconos\seleccionar.ico");
                        }
                        catch
                        {
                            clsGlobalesApp.Bitacora("Error al cargar estatus realizado.");
                        }                       
                        tlpDetalle.Controls.Add(botoncito, 1, Row);

                        Button botoncito2 = new Button();
                        botoncito2.Click += new EventHandler(btnFotoClickOneEvent);
                        botoncito2.Tag = dataTableReader["id"].ToString();
                        botoncito2.Text = "Foto";
                        tlpDetalle.Controls.Add(botoncito2, 2, Row);

                        Button botoncito3 = new Button();
                        botoncito3.Click += new EventHandler(btnNotasClickOneEvent);
                        botoncito3.Tag = dataTableReader["id"].ToString();
                        botoncito3.Text = "Notas";
                        tlpDetalle.Controls.Add(botoncito3, 3, Row);

                        Button botoncito4 = new Button();
                        botoncito4.Click += new EventHandler(btnComponentesClickOneEvent);
                        botoncito4.Tag = dataTableReader["id"].ToString();
                        botoncito4.Text = "Componentes";
                        tlpDetalle.Controls.Add(botoncito4, 4, Row);

                        Row++;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de Actividades de inspección. \n" + e.Message);
            }
        }

        //Cuando se solicita Realizado on no en una actividad.
        void btnRealizadoClickOneEvent(object sender, EventArgs e)
        {
            // Whether the button has an image decides the request. With no image, the login form
            // is opened to mark the activity done. With an image, it is opened to undo, but only
            // for users whose nivelAcceso is at least 3. A level 2 user clicking a done activity
            // gets no response at all.
            Button botonTemporal = sender as Button;

            if (botonTemporal == null) 
                return;

            elBoton = botonTemporal; //Para saber cuál boton envió la solicitud.

            frmAuLogIn form2 = new frmAuLogIn();

            if(botonTemporal.Image== null)
            {
                frmAuLogIn.Modulo = "INSPECCION_REALIZADO";
            }
            else
            {
                if (clsGlobales.Current.s_Usuario.nivelAcceso < 3) 
                    return;                
                    
                frmAuLogIn.Modulo = "INSPECCION_NOREALIZADO";
            }           
            // The login form is shown modeless, so this method returns at once. Any update happens
            // later against elBoton, which a click on another row's button would replace in the
            // meantime.
            form2.Tag = this;
            form2.Show();
        }

        void btnFotoClickOneEvent(object sender, EventArgs e)
        {
            // Opens the photo panel for the activity id held in the button's Tag.
            Button botonTemporal = sender as Button;

            if (botonTemporal != null) 
                MostrarFoto(botonTemporal.Tag.ToString());
        }

        void btnNotasClickOneEvent(object sender, EventArgs e)
        {
            Button botonTemporal = sender as Button;

            if (botonTemporal == null) 
                return;

            // Opens the notes panel for the activity id held in the button's Tag.
            MostrarNotas(botonTemporal.Tag.ToString());
        }

        void btnComponentesClickOneEvent(object sender, EventArgs e)
        {
            Button botonTemporal = sender as Button;

            if (botonTemporal == null) 
                return;

            // Opens the components panel for the activity id held in the button's Tag.
            mostrarComponentes(botonTemporal.Tag.ToString());
        }

        private void btnCerrarInspeccion_Click(object sender, EventArgs e)
        {
            // ControlBox is turned off in InitializeComponent, so this button is how the form is
            // closed.
            this.Dispose();
        }

        /// <summary>
        /// Sets realizado back to 0 for elBoton's activity. On success it removes the icon, so the
        /// next click on that button takes the mark-done path. A failed command shows a message,
        /// leaves the icon in place and returns false.
        /// </summary>
        public bool QuitarRealizado()
        {
            if (!clsConexion.EjecutarComando("update tblActividadesinspeccion set realizado = 0" +
                                    " where id = " + elBoton.Tag.ToString(), true))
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
        /// Marks elBoton's activity done and stamps the user from Argumentos[4] and the database's
        /// current time. The time function depends on the driver: now() for MS Access, getdate()
        /// for anything else. With Argumentos[4] = "7" and Tag "15" on Access, the text becomes
        /// "update tblActividadesinspeccion set realizado = 1, urealiza = 7, frealiza =  now()
        /// where id = 15".
        /// </summary>
        public bool CambiarRealizado()
        {
            string Cadena = "";
            Cadena = "update tblActividadesinspeccion set realizado = 1, urealiza = " + clsGlobales.Argumentos[4] + ", frealiza = ";
            
            if (clsConexion.miConexion.controlador == "MS Access")
                Cadena = Cadena + @" now()"; 
            else 
                Cadena = Cadena + @" getdate()" ;

            Cadena = Cadena + " where id = "+elBoton.Tag.ToString();
            if (!clsConexion.EjecutarComando(Cadena, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }

            try
            {
                // The update has already succeeded by this point. If the icon file cannot be
                // loaded, only the button is affected and the method still returns true.
                elBoton.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\imagenes\iconos\seleccionar.ico");
            }
            catch { }

            return true;
        }

        /// <summary>
        /// CargarNotas must run before the status check because it is what sets
        /// lblEstatusActividadNotas. For a done activity the save button is hidden, so the text can
        /// be edited but not stored from this panel.
        /// </summary>
        private void MostrarNotas(string IdActividad)
        {
            CentrarGB(gbNotas);
            lblIdActividadNotas.Text = IdActividad;
            CargarNotas(IdActividad);

            if (lblEstatusActividadNotas.Text == "REALIZADO")
                btnGuardarNotas.Visible = false;
            else
                btnGuardarNotas.Visible = true;
        }

        /// <summary>
        /// Clears the text and status first. An id with no non-deleted row therefore shows empty
        /// notes and a blank status, and MostrarNotas then leaves the save button visible. The
        /// status shows REALIZADO or PENDIENTE depending on the realizado column.
        /// </summary>
        private void CargarNotas(string IdActividad)
        {
            txtNotas.Text = "";
            lblEstatusActividadNotas.Text ="";
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select Notas,realizado From tblActividadesInspeccion where eliminado =0 and id = " + IdActividad)))
                {
                    while (dataTableReader.Read())
                    {
                        if (Convert.ToBoolean(clsUtilerias.esNulo(dataTableReader["realizado"].ToString(), "False"))) { lblEstatusActividadNotas.Text = "REALIZADO"; }
                        else { lblEstatusActividadNotas.Text = "PENDIENTE"; }
                        txtNotas.Text = dataTableReader["Notas"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la Nota. \n" + e.Message);
            }
        }

        /// <summary>
        /// Writes the notes to the activity whose id MostrarNotas put in lblIdActividadNotas.
        /// Single quotes are doubled inside the literal, so it's becomes 'it''s'. On success it
        /// returns to the main panel.
        /// </summary>
        public bool guardarNotas()
        {
            if (!clsConexion.EjecutarComando("update tblActividadesinspeccion set notas = '" + txtNotas.Text.Replace("'", "''") + "' where id = " + lblIdActividadNotas.Text, true))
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
        /// Saving goes through the login form under the GUARDAR_NOTAS code, with this form passed
        /// in Tag.
        /// </summary>
        private void btnGuardarNotas_Click(object sender, EventArgs e)
        {
            frmAuLogIn form2 = new frmAuLogIn();
            frmAuLogIn.Modulo = "GUARDAR_NOTAS";
            form2.Tag = this;
            form2.Show();
        }

        private void btnCerrarNotas_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Fills the cell with gray when clsUtilerias.esNon returns true for its row index. The
        /// labels have a transparent background, so the fill shows behind them.
        /// </summary>
        private void tlpDetalle_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (clsUtilerias.esNon(e.Row))
            {
                Graphics g = e.Graphics;
                Rectangle r = e.CellBounds;
                g.FillRectangle(Brushes.Gray, r);
            }
        }



        /// <summary>
        /// Rebuilds the device list on every call and selects the first device. It returns false
        /// when no device is found, and shows a message and returns false when enumeration throws.
        /// With two devices, index 0 is used.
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

                if (cboDevices.Items.Count == 0)
                    return false;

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
        /// CargarFoto sets the status label, so it must run before the check. As with notes, a done
        /// activity gets no save button.
        /// </summary>
        private void MostrarFoto(string IdActividad)
        {
            CentrarGB(gbFoto);
            CargarFoto(IdActividad);
            if (lblEstatusActividadFoto.Text == "REALIZADO")
                btnGuardarImagen.Visible = false;
            else
                btnGuardarImagen.Visible = true;
        }

        /// <summary>
        /// Clears the previous activity's picture so it does not stay on screen when the next
        /// activity has no stored image.
        /// </summary>
        private void limpiarFoto()
        {
            lblIdActividadFoto.Text = "";
            btnCapturarImagen.BackgroundImage = null;
        }

        /// <summary>
        /// The id label is filled after limpiarFoto cleared it. The inner try covers status and
        /// image separately from the query. A realizado value that cannot be converted, or an image
        /// column that is not a byte array, ends there quietly, leaving the status or picture
        /// blank.
        /// </summary>
        private void CargarFoto(string idActividad)
        {
            limpiarFoto();
            lblIdActividadFoto.Text = idActividad;
            lblEstatusActividadFoto.Text = "";
            string cadena = "select imagen,REALIZADO from tblActividadesInspeccion where id = " + idActividad;
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData(cadena)))
                {
                    while (dataTableReader.Read())
                    {
                        try
                        {
                            if (Convert.ToBoolean(dataTableReader["realizado"].ToString())) { lblEstatusActividadFoto.Text = "REALIZADO"; }
                            else { lblEstatusActividadFoto.Text = "PENDIENTE"; }
                            if (dataTableReader["imagen"] == null) break;

                            // The stream is left open because an Image created with FromStream
                            // reads from its stream for as long as the image lives.
                            MemoryStream ms = new MemoryStream((byte[])dataTableReader["imagen"]);
                            btnCapturarImagen.BackgroundImage = Image.FromStream(ms);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error al cargar Foto.\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Needs CargarCamaras to have filled and selected a device first. It attaches the live
        /// device to btnCapturarImagen. Exceptions are swallowed and give false without a message.
        /// </summary>
        private bool IniciarCamara()
        {
            try
            {
                if (cboDevices.SelectedIndex != -1)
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
        /// On failure it shows the full exception text and returns null, which the caller assigns,
        /// clearing the picture.
        /// </summary>
        private Image CapturarImagen()
        {
            try
            {
                return ((CaptureDevice)cboDevices.SelectedItem).Capture();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Errors while stopping are ignored so a failed detach does not interrupt the capture
        /// flow.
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
        /// Encodes the picture currently on btnCapturarImagen as JPEG bytes. If there is no
        /// picture, Save throws and the method returns false without a message. The bytes go to the
        /// database as a VarBinary parameter on a connection opened here from cadenaConexionBD. On
        /// success the cursor is restored and the main panel is shown.
        /// </summary>
        public bool Guardar_Imagen()
        {
            byte[] bmpBytes = new byte[0];
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            try
            {                
                btnCapturarImagen.BackgroundImage.Save(stream, ImageFormat.Jpeg);
                bmpBytes = stream.ToArray();
            }
            catch
            {
                return false;
            }            

            string SQL = "update tblactividadesInspeccion set imagen = @Image where id = " + lblIdActividadFoto.Text;          
            
            using (OleDbConnection connection = new OleDbConnection(clsConexion.miConexion.cadenaConexionBD))
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    connection.Open();
                    OleDbCommand command = connection.CreateCommand();
                    command.Connection = connection;
                    command.CommandText =SQL;
                    var pars = new OleDbParameter("@Image", bmpBytes);
                    pars.OleDbType = OleDbType.VarBinary;
                    command.Parameters.Add(pars);
                    command.ExecuteNonQuery();
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    CentrarGB(gbInspeccion);
                    return true;
                }
                catch (Exception ex)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show(ex.Message + "\r\n\r\n Error: " + SQL);
                }
                return false;
          
            }
        }

        /// <summary>
        /// Runs the whole camera sequence on each click: enumerate devices, attach, grab one frame
        /// into the button background, then detach. A done activity is refused before any device is
        /// touched. Detach runs whenever attach succeeded, even if the capture threw.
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
        /// Same done-state guard as capture, then the login form under the GUARDAR_IMAGEN code,
        /// with this form passed in Tag.
        /// </summary>
        private void btnGuardarImagen_Click(object sender, EventArgs e)
        {
            if (lblEstatusActividadFoto.Text == "REALIZADO")
            {
                MessageBox.Show("No se puede cambiar foto de actividad que ya está realizada.");
                return;
            }
            frmAuLogIn form2 = new frmAuLogIn();
            frmAuLogIn.Modulo = "GUARDAR_IMAGEN";
            form2.Tag = this;
            form2.Show();
        }

        private void btnQuitarImagen_Click(object sender, EventArgs e)
        {
            btnCapturarImagen.BackgroundImage = null;
        }

        private void btnCerrarImagen_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }

        /// <summary>
        /// Reports true only when PrinterSettings.IsValid accepts the assigned name as an installed
        /// printer. Otherwise it logs and returns false, and exceptions are logged the same way.
        /// </summary>
        private bool SeleccionarImpresora()
        {
            try
            {               
                PD.PrinterSettings.PrinterName = clsUtilerias.esNulo("Impresora", "POS-58C");               
                if (PD.PrinterSettings.IsValid)
                    return true;

                clsGlobalesApp.Bitacora("Error al seleccionar impresora:\r\n");
            }
            catch(Exception e)
            {
                clsGlobalesApp.Bitacora("Error al seleccionar impresora:\r\n" + e.Message);
            }
            return false;
        }



        /// <summary>
        /// A DocumentName of "INSPECCION" selects the inspection layout, and any other name selects
        /// the component list. HasMorePages is never set, so each print job produces one page.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            Brush brush = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 8, FontStyle.Italic);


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
        /// Draws from the page's top-left corner at fixed 15-unit line steps. It queries stages and
        /// their activities the same way the screen does and prints the raw realizado text at x =
        /// 200.
        /// </summary>
        private void ImprimirInspeccion(PrintPageEventArgs e)
        {
            int X = 0; int Y = 0;
            Brush brush = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 8, FontStyle.Italic);

            font = new Font("Arial", 10, FontStyle.Regular);
            e.Graphics.DrawString("Inspeccion " + lblIdInspeccion.Text, font, brush, X, Y); Y = Y + 15;
            e.Graphics.DrawString("Serie: " + lblSerie.Text, font, brush, X, Y); Y = Y + 15;
            e.Graphics.DrawString("Código artículo: " + lblCodigoArt.Text, font, brush, X, Y); Y = Y + 15;
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblEtapasInspeccion where eliminado =0 and idInspeccion = " + lblIdInspeccion.Text + " order by prioridad")))
                {
                    while (dataTableReader.Read())
                    {
                        e.Graphics.DrawString(dataTableReader["etapa"].ToString(), font, brush, X, Y); Y = Y + 15;

                        using (var Table = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblActividadesInspeccion where eliminado =0 and idEtapa = " + dataTableReader["id"].ToString() + " order by prioridad")))
                        {
                            while (Table.Read())
                            {
                                e.Graphics.DrawString(Table["Actividad"].ToString(), font, brush, X, Y);
                                e.Graphics.DrawString(Table["realizado"].ToString(), font, brush, 200, Y); Y = Y + 15;
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + e1.Message);
            }

        
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
          

            // The inspection is exported to PDF here instead of being sent through PD.
            GuardarPDF_Inspeccion();
        }

        /// <summary>
        /// Convenience overload that draws with 9-point regular Arial.
        /// </summary>
        void Preparar_Impresion(int X, int Y, Boolean Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
        {
            XFont LaLetra = _Font(9, false, false, "ARIAL");
            Preparar_Impresion(X, Y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, LaLetra);
        }

        /// <summary>
        /// Draws text at X, Y on the current PDF page and records its height in _altoImpreso for
        /// callers that lay out below it. With Multilinea, the text is wrapped to the number of
        /// characters that fit in 100 points, or 50 if that count is not positive. Every call in
        /// this class passes false for LimitarTamanoTexto. Errors are logged and draw nothing.
        /// </summary>
        void Preparar_Impresion(int X, int Y, Boolean Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, XFont LaLetra)
        {
            _altoImpreso = 0;
            try
            {
                string cTemporal;
                double Alto, Ancho;
                if (LimitarTamanoTexto || Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            double lineaX = ObtenerAnchoenLetras(100, LaLetra);
                            if (lineaX <= 0) lineaX = 50;
                            Texto = clsUtilerias.FormatearMultilinea(Texto, (int)lineaX);
                        }
                        else
                        {
                            Texto = Texto.Substring(0, 100);
                        }
                    }
                }

                // The label is kept only when both label and text are non-empty. ARRIBA puts it on
                // its own line above the text; any other value joins them with a space.
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                        cTemporal = Etiketa + "\n" + Texto;
                    else
                        cTemporal = Etiketa + " " + Texto;
                }
                else
                {
                    cTemporal = Texto;
                }

                // Height is one measured height times the number of newline-separated parts. For
                // example, "a\nb\nc" gives three times the measured height, and that total is what
                // the rectangle and _altoImpreso use.
                Alto = _graph.MeasureString(cTemporal, LaLetra).Height * cTemporal.Split('\n').Length;
                _altoImpreso = Alto;
                Ancho = _graph.MeasureString(cTemporal, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect T = new XRect(X, Y, Ancho, Alto);
                _tf.DrawString(cTemporal, LaLetra, XBrushes.Black, T, XStringFormats.TopLeft);
            }
            catch (Exception e)
            { clsGlobalesApp.Bitacora(e.Message + "\r\n Al Preparar impresión.", true); }
        }

        /// <summary>
        /// A size of zero or less falls back to 9. The two flags combine into regular, bold,
        /// underline, or bold plus underline. For example, (10, true, true) gives the bold
        /// underlined style used for stage titles.
        /// </summary>
        XFont _Font(float Tamano, bool Negrita, bool conRaya, string tipoLetra)
        {
            XFontStyleEx fontStyle;

            if (Tamano <= 0) Tamano = 9;
            if (Negrita)
            {
                if (conRaya) { fontStyle = XFontStyleEx.Bold | XFontStyleEx.Underline; }
                else { fontStyle = XFontStyleEx.Bold; };
            }
            else
            {
                if (conRaya) { fontStyle = XFontStyleEx.Underline; } else { fontStyle = XFontStyleEx.Regular; };
            }
            return new XFont(tipoLetra, Tamano, fontStyle);
        }

        /// <summary>
        /// Counts how many "0" characters fit in AnchoPuntos. It appends them until the measured
        /// width is no longer below the target. If each "0" measured 5 points, 19 characters give
        /// 95 and the loop goes on, while 20 give 100 and it stops, returning 20. It needs _graph
        /// to be set.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra)
        {
            string cTemp = "";
            double lineaX = 0;

            while (AnchoPuntos > lineaX)
            {
                cTemp = cTemp + "0";
                lineaX = _graph.MeasureString(cTemp, TipoLetra).Width;
            }
            return cTemp.Length;
        }

        /// <summary>
        /// Keeps Y while a 30-point line still fits above a 20-point bottom margin. Otherwise it
        /// opens a new page, rebinds graphics and formatter to it, and restarts at 20. On a page
        /// 842 points tall, Y = 792 stays (822 ≤ 822) and Y = 793 breaks.
        /// </summary>
        private int SaltoDePagina(int Y)
        {
            if (Y + 30 <= _pdfPage.Height.Point - 20) return Y;
            _pdfPage = _pdf.AddPage();
            _graph = XGraphics.FromPdfPage(_pdfPage);
            _tf = new XTextFormatter(_graph);
            return 20;
        }

        /// <summary>
        /// Lays out the inspection on the PDF. First come two header lines and column captions at x
        /// = 20, 35, 200, 250 and 300. Then, for each stage, a page-break check and a bold
        /// underlined title. Each activity gets its own break check, a line with priority, text,
        /// done mark, user and time, and then its notes in 7-point wrapped text.
        /// </summary>
        private void CrearPDF_Inspeccion()
        {           
            int Y = 20;
            int X = 20;

            Preparar_Impresion(X, Y, false, "Inspeccion: " + lblIdInspeccion.Text + "    Fecha Alta: " + lblFechaAlta.Text, "", false, ""); Y = Y + 15;
            Preparar_Impresion(X, Y, false, "Serie: " + lblSerie.Text  + "    Código artículo: " + lblCodigoArt.Text, "", false, ""); Y = Y + 15;

            Preparar_Impresion(X, Y, false, "Prd:", "", false, "");
            Preparar_Impresion(X + 15, Y, false, "Concepto:", "", false, ""); //Concepto
            Preparar_Impresion(200, Y, false, "Realizado:", "", false, "");
            Preparar_Impresion(250, Y, false, "Usuario:", "", false, ""); 
            Preparar_Impresion(300, Y, false, "Fecha:", "", false, "");
            Y = Y + 15;


            try
            {
                using (var table = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblEtapasInspeccion where eliminado = 0 and idInspeccion = " + lblIdInspeccion.Text + " order by prioridad")))
                {
                    while (table.Read())
                    {                        
                        Y = SaltoDePagina(Y);
                        Preparar_Impresion(X, Y, false, table["etapa"].ToString(), "", false, "", _Font(10, true, true, "ARIAL"));
                        Y = Y + 15;

                        using (var tableItems = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblActividadesInspeccion where eliminado =0 and idEtapa = " + table["id"].ToString() + " order by prioridad")))
                        {
                            while (tableItems.Read())
                            {
                                Y = SaltoDePagina(Y);
                                Preparar_Impresion(X, Y, false, tableItems["prioridad"].ToString(), "", false, "");
                                Preparar_Impresion(X + 15, Y, false, tableItems["Actividad"].ToString(), "", false, "");
                                // A done activity prints "Ok" when the column's text is "True".
                                // Any other text, including an empty value, prints "__".
                                if (tableItems["realizado"].ToString() == "True") { Preparar_Impresion(200, Y, false, "Ok", "", false, ""); } 
                                else { Preparar_Impresion(200, Y, false, "__", "", false, ""); }
                                Preparar_Impresion(250, Y, false, tableItems["urealiza"].ToString(), "", false, "");
                                Preparar_Impresion(300, Y, false, tableItems["frealiza"].ToString(), "", false, ""); Y = Y + 15;

                                Preparar_Impresion(X, Y, true, tableItems["notas"].ToString(),"", false, "", _Font(7, false, false, "ARIAL"));
                                // Advances by the measured notes height, rounded up, but never
                                // less than 15. Notes measuring 25.2 points move Y by 26, and
                                // empty notes still move it by 15.
                                Y = Y + Math.Max(15, (int)Math.Ceiling(_altoImpreso));
                            }
                        }
                        
                     
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + e.Message);
            }
        }

        /// <summary>
        /// Starts a fresh document with its first page, graphics and formatter before
        /// CrearPDF_Inspeccion, which draws through those fields. The file name comes from the
        /// inspection id, so id 42 writes Inspeccion42.pdf in the shared folder and replaces any
        /// earlier file of that name. A save failure shows a message and stops before anything is
        /// opened.
        /// </summary>
        private void GuardarPDF_Inspeccion()
        {          
            _pdf = new PdfDocument();
            _pdfPage = _pdf.AddPage();
            _graph = XGraphics.FromPdfPage(_pdfPage);
            _tf = new XTextFormatter(_graph);

            CrearPDF_Inspeccion();

            string nombreArchivo;
            try
            {
                nombreArchivo = clsGlobales.Current.rutaArchivosCompartidos + @"\Inspeccion" + lblIdInspeccion.Text + ".pdf";
                _pdf.Save(nombreArchivo);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + e.Message);
                return;
            }

            try
            {
                // Hands the saved path to Process.Start. Failures only produce a message because
                // the file has already been written.
                System.Diagnostics.Process.Start(nombreArchivo);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error al abrir archivo PDF,\r\n verifique su lector de archivos PDF.\r\n" + e.Message);
            }
        }

        private void mostrarComponentes(string IdActividad)
        {
            // The id is stored first because adding, removing and printing components all read it
            // from this label.
            lblIdActividadComponentes.Text = IdActividad;
            CentrarGB(gbComponentes);
            CargarComponentes(IdActividad);
        }

        /// <summary>
        /// Rebuilds the list from non-deleted rows. Sub-item 0 is the row Id, which removal reads,
        /// and sub-items 1 to 3 are code, description and quantity, which the printout reads.
        /// </summary>
        private void CargarComponentes(string IdActividad)
        {
            lvComponentes.Items.Clear();
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select * From tblComponentesActividades where eliminado = 0 and idActividad = " + IdActividad)))
                {
                    while (dataTableReader.Read())
                    {
                        ListViewItem articulo = new ListViewItem(dataTableReader["Id"].ToString());
                        articulo.SubItems.Add(dataTableReader["CodigoArt"].ToString());
                        articulo.SubItems.Add(dataTableReader["Descripcion"].ToString());
                        articulo.SubItems.Add(dataTableReader["Cantidad"].ToString());
                        lvComponentes.Items.Add(articulo);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de componentes. \n" + e.Message);
            }
        }

        private void btnCerrarComponentes_Click(object sender, EventArgs e)
        {
            CentrarGB(gbInspeccion);
        }

        private void btnQuitarComponente_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed. With nothing selected, the click does
            // nothing.
            if (lvComponentes.SelectedItems.Count > 0)
            {
                EliminarComponente(lvComponentes.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Asks for confirmation, and any answer other than Yes just reloads the list. Yes sets
        /// Eliminado = 1 instead of deleting the row, and CargarComponentes' eliminado = 0 filter
        /// is what hides it afterwards.
        /// </summary>
        private void EliminarComponente(String IdComponente)
        {         
            try
            {
                if (System.Windows.Forms.MessageBox.Show("¿Está seguro de eliminar componente " + IdComponente +"?", "AVISO",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    CargarComponentes(lblIdActividadComponentes.Text);
                    return;
                }
                    
                if (clsConexion.EjecutarComando("update tblComponentesActividades SET Eliminado = 1  WHERE Id=" + IdComponente, false))
                {
                    CargarComponentes(lblIdActividadComponentes.Text);
                    System.Windows.Forms.MessageBox.Show("Se ha quitado registro correctamente.");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No se a podido quitar registro.");
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error general, Seleccione registro a eliminar \n");                
            }
        }

        /// <summary>
        /// Order matters: the inputs are cleared and focus returns to the code box before the list
        /// is reloaded. A failed validation or save leaves both inputs as typed.
        /// </summary>
        private void btnAgregarComponente_Click(object sender, EventArgs e)
        {
            if (!ValidarArticulo()) return;
              
            if (!guardarComponente(lblIdActividadComponentes.Text)) return;
            
            LimpiarAgregado();
            System.Windows.Forms.MessageBox.Show("Se ha agregado registro satisfactoriamente.");
            CargarComponentes(lblIdActividadComponentes.Text);
        }

        private void LimpiarAgregado()
        {
            txtCantidad.Text = "";
            txtCodigo.Text = "";
            txtCodigo.Focus();
        }

        private bool ValidarArticulo()
        {
            // An empty quantity defaults to 1. The article code is not checked here;
            // guardarComponente rejects it later if no description is found.
            if (txtCantidad.Text =="") txtCantidad.Text = "1";
            if (!clsUtilerias.esNumerico(txtCantidad.Text)) return false;           
            return true;
        }

        /// <summary>
        /// Returns the description of the first non-deleted article matched by the code, with
        /// single quotes doubled. No match or an error returns an empty string, which
        /// guardarComponente treats as an unknown article.
        /// </summary>
        private string DescripcionArticulo(string Codigo)
        {                        
            try
            {
                using (var dataTableReader = new System.Data.DataTableReader(clsConexion.GetData("Select descripcion From articulos where codigo like '" + Codigo.Replace("'", "''") + "' and baja = 0")))
                {
                    while (dataTableReader.Read())
                    {
                        return dataTableReader["descripcion"].ToString();                        
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo hacer busqueda de artículo:" + Codigo + ". \n" + e.Message);
            }
            return "";
        }

        /// <summary>
        /// Parses the quantity with invariant culture, so "2.5" is accepted. It returns false
        /// without a message when parsing fails or the article is unknown. With id 15, code A1,
        /// description X, quantity 2.5 and user 7 on Access, the values part becomes
        /// "VALUES(15,'A1','X',2.5, now(),7, 0)".
        /// </summary>
        private bool guardarComponente(string idActividad)
        {
            decimal cantidad;
            if (!decimal.TryParse(txtCantidad.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out cantidad)) return false;

            string Descripcion = DescripcionArticulo(txtCodigo.Text);
            if(Descripcion =="") return false;

            string CadenaCmd = "INSERT INTO tblComponentesActividades (idActividad, codigoArt, Descripcion, Cantidad, FAlta, UALTA, Eliminado) VALUES(" + idActividad + ",'" + txtCodigo.Text.Replace("'", "''") + "','" + Descripcion.Replace("'", "''") + "'," + cantidad.ToString(CultureInfo.InvariantCulture);
            if (clsConexion.miConexion.controlador == "MS Access")
                CadenaCmd = CadenaCmd + ", now()";
            else
                CadenaCmd = CadenaCmd + ", getdate()";

            CadenaCmd = CadenaCmd + "," + clsGlobales.Argumentos[4] +  ", 0)";
            if (!clsConexion.EjecutarComando(CadenaCmd, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }


            return true;
        }

        private void btnImprimirComponentes_Click(object sender, EventArgs e)
        {
            // Lets the user pick a printer on PD's own settings. Printing happens only on OK, and
            // DocumentName is set first so OnPrintPage chooses the component layout.
            var ImpresoraPred = new PrintDialog();
            ImpresoraPred.Document = PD;
            if (ImpresoraPred.ShowDialog() == DialogResult.OK)
            {
                PD.DocumentName = "COMPONENTES";
                PD.Print();
            }
        }


        /// <summary>
        /// Prints what the list view currently shows rather than querying again. Code, description
        /// and quantity sit at x = 10, 110 and 300 under a heading line, one row per 15 units.
        /// </summary>
        private void ImprimirComponentes(PrintPageEventArgs e)
        {
            int X = 0; int Y = 0;
            Brush brush = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 8, FontStyle.Italic);

            font = new Font("Arial", 10, FontStyle.Regular);
            e.Graphics.DrawString("Id Actividad " + lblIdActividadComponentes.Text, font, brush, X, Y); Y = Y + 15;
            e.Graphics.DrawString("Código", font, brush, 10, Y);
            e.Graphics.DrawString("Descripción", font, brush, 110, Y);
            e.Graphics.DrawString("Cantidad", font, brush, 300, Y); Y = Y + 15;

            foreach(ListViewItem i in lvComponentes.Items)
            {               
                e.Graphics.DrawString(i.SubItems[1].Text, font, brush, 10, Y);
                e.Graphics.DrawString(i.SubItems[2].Text, font, brush, 110, Y);
                e.Graphics.DrawString(i.SubItems[3].Text, font, brush, 300, Y);
                Y = Y + 15;
            }
        }

        /// <summary>
        /// Releases the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The three secondary panels start hidden at (0, 0) until CentrarGB
        /// positions them. tlpDetalle has five percentage columns in a 5:3:3:3:3 ratio and ten
        /// 40-point rows; the first row's height sets the done-button height. The Load handler that
        /// wires OnPrintPage is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbInspeccion = new GroupBox();
            this.lblFechaAlta = new Label();
            this.label7 = new Label();
            this.lblCodigoArt = new Label();
            this.label6 = new Label();
            this.btnImprimir = new Button();
            this.tlpDetalle = new TableLayoutPanel();
            this.btnCerrarInspeccion = new Button();
            this.lblIdInspeccion = new Label();
            this.label3 = new Label();
            this.lblSerie = new Label();
            this.label1 = new Label();
            this.gbNotas = new GroupBox();
            this.btnGuardarNotas = new Button();
            this.btnCerrarNotas = new Button();
            this.lblIdActividadNotas = new Label();
            this.txtNotas = new TextBox();
            this.gbFoto = new GroupBox();
            this.lblIdActividadFoto = new Label();
            this.btnGuardarImagen = new Button();
            this.btnCerrarImagen = new Button();
            this.btnCapturarImagen = new Button();
            this.gbComponentes = new GroupBox();
            this.lblIdActividadComponentes = new Label();
            this.btnImprimirComponentes = new Button();
            this.btnCerrarComponentes = new Button();
            this.btnQuitarComponente = new Button();
            this.btnAgregarComponente = new Button();
            this.txtCantidad = new TextBox();
            this.txtCodigo = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.lvComponentes = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.lblEstatusActividadFoto = new Label();
            this.lblEstatusActividadNotas = new Label();
            this.gbInspeccion.SuspendLayout();
            this.gbNotas.SuspendLayout();
            this.gbFoto.SuspendLayout();
            this.gbComponentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInspeccion
            // 
            this.gbInspeccion.Controls.Add(this.lblFechaAlta);
            this.gbInspeccion.Controls.Add(this.label7);
            this.gbInspeccion.Controls.Add(this.lblCodigoArt);
            this.gbInspeccion.Controls.Add(this.label6);
            this.gbInspeccion.Controls.Add(this.btnImprimir);
            this.gbInspeccion.Controls.Add(this.tlpDetalle);
            this.gbInspeccion.Controls.Add(this.btnCerrarInspeccion);
            this.gbInspeccion.Controls.Add(this.lblIdInspeccion);
            this.gbInspeccion.Controls.Add(this.label3);
            this.gbInspeccion.Controls.Add(this.lblSerie);
            this.gbInspeccion.Controls.Add(this.label1);
            this.gbInspeccion.Location = new Point(12, 12);
            this.gbInspeccion.Name = "gbInspeccion";
            this.gbInspeccion.Size = new Size(773, 512);
            this.gbInspeccion.TabIndex = 18;
            this.gbInspeccion.TabStop = false;
            this.gbInspeccion.Text = "Inspección";
            // 
            // lblFechaAlta
            // 
            this.lblFechaAlta.AutoSize = true;
            this.lblFechaAlta.Location = new Point(80, 457);
            this.lblFechaAlta.Name = "lblFechaAlta";
            this.lblFechaAlta.Size = new Size(55, 13);
            this.lblFechaAlta.TabIndex = 36;
            this.lblFechaAlta.Text = "fechaAlta";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(11, 457);
            this.label7.Name = "label7";
            this.label7.Size = new Size(63, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Fecha Alta:";
            // 
            // lblCodigoArt
            // 
            this.lblCodigoArt.AutoSize = true;
            this.lblCodigoArt.Location = new Point(510, 17);
            this.lblCodigoArt.Name = "lblCodigoArt";
            this.lblCodigoArt.Size = new Size(45, 13);
            this.lblCodigoArt.TabIndex = 34;
            this.lblCodigoArt.Text = "Codigo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(421, 16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(91, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Código Artículo:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new Point(553, 457);
            this.btnImprimir.Margin = new Padding(3, 4, 3, 4);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(104, 40);
            this.btnImprimir.TabIndex = 32;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // tlpDetalle
            // 
            this.tlpDetalle.AutoScroll = true;
            this.tlpDetalle.ColumnCount = 5;
            this.tlpDetalle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.41176F));
            this.tlpDetalle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706F));
            this.tlpDetalle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706F));
            this.tlpDetalle.Location = new Point(6, 41);
            this.tlpDetalle.MaximumSize = new Size(761, 402);
            this.tlpDetalle.Name = "tlpDetalle";
            this.tlpDetalle.RowCount = 10;
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpDetalle.Size = new Size(761, 402);
            this.tlpDetalle.TabIndex = 25;
            this.tlpDetalle.CellPaint += new TableLayoutCellPaintEventHandler(this.tlpDetalle_CellPaint);
            // 
            // btnCerrarInspeccion
            // 
            this.btnCerrarInspeccion.Location = new Point(663, 457);
            this.btnCerrarInspeccion.Margin = new Padding(3, 4, 3, 4);
            this.btnCerrarInspeccion.Name = "btnCerrarInspeccion";
            this.btnCerrarInspeccion.Size = new Size(104, 40);
            this.btnCerrarInspeccion.TabIndex = 31;
            this.btnCerrarInspeccion.Text = "Cerrar";
            this.btnCerrarInspeccion.UseVisualStyleBackColor = true;
            this.btnCerrarInspeccion.Click += new EventHandler(this.btnCerrarInspeccion_Click);
            // 
            // lblIdInspeccion
            // 
            this.lblIdInspeccion.AutoSize = true;
            this.lblIdInspeccion.Location = new Point(87, 16);
            this.lblIdInspeccion.Name = "lblIdInspeccion";
            this.lblIdInspeccion.Size = new Size(17, 13);
            this.lblIdInspeccion.TabIndex = 24;
            this.lblIdInspeccion.Text = "id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Id inspección";
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Location = new Point(202, 16);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new Size(32, 13);
            this.lblSerie.TabIndex = 22;
            this.lblSerie.Text = "Serie";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(162, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Serie:";
            // 
            // gbNotas
            // 
            this.gbNotas.Controls.Add(this.lblEstatusActividadNotas);
            this.gbNotas.Controls.Add(this.btnGuardarNotas);
            this.gbNotas.Controls.Add(this.btnCerrarNotas);
            this.gbNotas.Controls.Add(this.lblIdActividadNotas);
            this.gbNotas.Controls.Add(this.txtNotas);
            this.gbNotas.Location = new Point(0, 0);
            this.gbNotas.Name = "gbNotas";
            this.gbNotas.Size = new Size(449, 335);
            this.gbNotas.TabIndex = 33;
            this.gbNotas.TabStop = false;
            this.gbNotas.Text = "Notas";
            this.gbNotas.Visible = false;
            // 
            // btnGuardarNotas
            // 
            this.btnGuardarNotas.Location = new Point(197, 279);
            this.btnGuardarNotas.Margin = new Padding(3, 4, 3, 4);
            this.btnGuardarNotas.Name = "btnGuardarNotas";
            this.btnGuardarNotas.Size = new Size(117, 40);
            this.btnGuardarNotas.TabIndex = 34;
            this.btnGuardarNotas.Text = "Guardar Notas";
            this.btnGuardarNotas.UseVisualStyleBackColor = true;
            this.btnGuardarNotas.Click += new EventHandler(this.btnGuardarNotas_Click);
            // 
            // btnCerrarNotas
            // 
            this.btnCerrarNotas.Location = new Point(320, 279);
            this.btnCerrarNotas.Margin = new Padding(3, 4, 3, 4);
            this.btnCerrarNotas.Name = "btnCerrarNotas";
            this.btnCerrarNotas.Size = new Size(104, 40);
            this.btnCerrarNotas.TabIndex = 33;
            this.btnCerrarNotas.Text = "Cerrar";
            this.btnCerrarNotas.UseVisualStyleBackColor = true;
            this.btnCerrarNotas.Click += new EventHandler(this.btnCerrarNotas_Click);
            // 
            // lblIdActividadNotas
            // 
            this.lblIdActividadNotas.AutoSize = true;
            this.lblIdActividadNotas.Location = new Point(23, 28);
            this.lblIdActividadNotas.Name = "lblIdActividadNotas";
            this.lblIdActividadNotas.Size = new Size(64, 13);
            this.lblIdActividadNotas.TabIndex = 1;
            this.lblIdActividadNotas.Text = "idActividad";
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new Point(18, 44);
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new Size(406, 228);
            this.txtNotas.TabIndex = 0;
            // 
            // gbFoto
            // 
            this.gbFoto.Controls.Add(this.lblEstatusActividadFoto);
            this.gbFoto.Controls.Add(this.lblIdActividadFoto);
            this.gbFoto.Controls.Add(this.btnGuardarImagen);
            this.gbFoto.Controls.Add(this.btnCerrarImagen);
            this.gbFoto.Controls.Add(this.btnCapturarImagen);
            this.gbFoto.Location = new Point(0, 0);
            this.gbFoto.Name = "gbFoto";
            this.gbFoto.Size = new Size(490, 403);
            this.gbFoto.TabIndex = 34;
            this.gbFoto.TabStop = false;
            this.gbFoto.Text = "Foto";
            this.gbFoto.Visible = false;
            // 
            // lblIdActividadFoto
            // 
            this.lblIdActividadFoto.AutoSize = true;
            this.lblIdActividadFoto.Location = new Point(23, 338);
            this.lblIdActividadFoto.Name = "lblIdActividadFoto";
            this.lblIdActividadFoto.Size = new Size(64, 13);
            this.lblIdActividadFoto.TabIndex = 50;
            this.lblIdActividadFoto.Text = "idActividad";
            // 
            // btnGuardarImagen
            // 
            this.btnGuardarImagen.Location = new Point(240, 356);
            this.btnGuardarImagen.Margin = new Padding(3, 4, 3, 4);
            this.btnGuardarImagen.Name = "btnGuardarImagen";
            this.btnGuardarImagen.Size = new Size(117, 40);
            this.btnGuardarImagen.TabIndex = 49;
            this.btnGuardarImagen.Text = "Guardar Imagen";
            this.btnGuardarImagen.UseVisualStyleBackColor = true;
            this.btnGuardarImagen.Click += new EventHandler(this.btnGuardarImagen_Click);
            // 
            // btnCerrarImagen
            // 
            this.btnCerrarImagen.Location = new Point(363, 356);
            this.btnCerrarImagen.Margin = new Padding(3, 4, 3, 4);
            this.btnCerrarImagen.Name = "btnCerrarImagen";
            this.btnCerrarImagen.Size = new Size(104, 40);
            this.btnCerrarImagen.TabIndex = 48;
            this.btnCerrarImagen.Text = "Cerrar";
            this.btnCerrarImagen.UseVisualStyleBackColor = true;
            this.btnCerrarImagen.Click += new EventHandler(this.btnCerrarImagen_Click);
            // 
            // btnCapturarImagen
            // 
            this.btnCapturarImagen.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCapturarImagen.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCapturarImagen.ForeColor = Color.Blue;
            this.btnCapturarImagen.Location = new Point(26, 28);
            this.btnCapturarImagen.Name = "btnCapturarImagen";
            this.btnCapturarImagen.Size = new Size(441, 301);
            this.btnCapturarImagen.TabIndex = 47;
            this.btnCapturarImagen.Text = "Capturar imagen";
            this.btnCapturarImagen.TextAlign = ContentAlignment.BottomCenter;
            this.btnCapturarImagen.UseVisualStyleBackColor = true;
            this.btnCapturarImagen.Click += new EventHandler(this.btnCapturarImagen_Click);
            // 
            // gbComponentes
            // 
            this.gbComponentes.Controls.Add(this.lblIdActividadComponentes);
            this.gbComponentes.Controls.Add(this.btnImprimirComponentes);
            this.gbComponentes.Controls.Add(this.btnCerrarComponentes);
            this.gbComponentes.Controls.Add(this.btnQuitarComponente);
            this.gbComponentes.Controls.Add(this.btnAgregarComponente);
            this.gbComponentes.Controls.Add(this.txtCantidad);
            this.gbComponentes.Controls.Add(this.txtCodigo);
            this.gbComponentes.Controls.Add(this.label4);
            this.gbComponentes.Controls.Add(this.label2);
            this.gbComponentes.Controls.Add(this.lvComponentes);
            this.gbComponentes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbComponentes.Location = new Point(0, 0);
            this.gbComponentes.Name = "gbComponentes";
            this.gbComponentes.Size = new Size(589, 473);
            this.gbComponentes.TabIndex = 35;
            this.gbComponentes.TabStop = false;
            this.gbComponentes.Text = "Componentes";
            this.gbComponentes.Visible = false;
            // 
            // lblIdActividadComponentes
            // 
            this.lblIdActividadComponentes.AutoSize = true;
            this.lblIdActividadComponentes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIdActividadComponentes.Location = new Point(511, 16);
            this.lblIdActividadComponentes.Name = "lblIdActividadComponentes";
            this.lblIdActividadComponentes.Size = new Size(64, 13);
            this.lblIdActividadComponentes.TabIndex = 35;
            this.lblIdActividadComponentes.Text = "IdActividad";
            // 
            // btnImprimirComponentes
            // 
            this.btnImprimirComponentes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirComponentes.Location = new Point(346, 426);
            this.btnImprimirComponentes.Margin = new Padding(3, 4, 3, 4);
            this.btnImprimirComponentes.Name = "btnImprimirComponentes";
            this.btnImprimirComponentes.Size = new Size(104, 40);
            this.btnImprimirComponentes.TabIndex = 34;
            this.btnImprimirComponentes.Text = "Imprimir";
            this.btnImprimirComponentes.UseVisualStyleBackColor = true;
            this.btnImprimirComponentes.Click += new EventHandler(this.btnImprimirComponentes_Click);
            // 
            // btnCerrarComponentes
            // 
            this.btnCerrarComponentes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarComponentes.Location = new Point(456, 426);
            this.btnCerrarComponentes.Margin = new Padding(3, 4, 3, 4);
            this.btnCerrarComponentes.Name = "btnCerrarComponentes";
            this.btnCerrarComponentes.Size = new Size(104, 40);
            this.btnCerrarComponentes.TabIndex = 33;
            this.btnCerrarComponentes.Text = "Cerrar";
            this.btnCerrarComponentes.UseVisualStyleBackColor = true;
            this.btnCerrarComponentes.Click += new EventHandler(this.btnCerrarComponentes_Click);
            // 
            // btnQuitarComponente
            // 
            this.btnQuitarComponente.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarComponente.Location = new Point(485, 53);
            this.btnQuitarComponente.Name = "btnQuitarComponente";
            this.btnQuitarComponente.Size = new Size(75, 35);
            this.btnQuitarComponente.TabIndex = 15;
            this.btnQuitarComponente.Text = "Quitar";
            this.btnQuitarComponente.UseVisualStyleBackColor = true;
            this.btnQuitarComponente.Click += new EventHandler(this.btnQuitarComponente_Click);
            // 
            // btnAgregarComponente
            // 
            this.btnAgregarComponente.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarComponente.Location = new Point(303, 52);
            this.btnAgregarComponente.Name = "btnAgregarComponente";
            this.btnAgregarComponente.Size = new Size(75, 36);
            this.btnAgregarComponente.TabIndex = 14;
            this.btnAgregarComponente.Text = "Agregar";
            this.btnAgregarComponente.UseVisualStyleBackColor = true;
            this.btnAgregarComponente.Click += new EventHandler(this.btnAgregarComponente_Click);
            // 
            // txtCantidad
            // 
            this.txtCantidad.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.Location = new Point(197, 68);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new Size(100, 22);
            this.txtCantidad.TabIndex = 13;
            this.txtCantidad.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new Point(26, 68);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(165, 22);
            this.txtCodigo.TabIndex = 12;
            this.txtCodigo.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(203, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Cantidad";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(33, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Código";
            // 
            // lvComponentes
            // 
            this.lvComponentes.BackColor = Color.FromArgb(254, 245, 243);
            this.lvComponentes.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader1});
            this.lvComponentes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lvComponentes.ForeColor = Color.Gray;
            this.lvComponentes.FullRowSelect = true;
            this.lvComponentes.GridLines = true;
            this.lvComponentes.Location = new Point(26, 94);
            this.lvComponentes.Name = "lvComponentes";
            this.lvComponentes.Size = new Size(534, 325);
            this.lvComponentes.TabIndex = 9;
            this.lvComponentes.UseCompatibleStateImageBehavior = false;
            this.lvComponentes.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Id";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Código";
            this.columnHeader4.Width = 86;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Descripción";
            this.columnHeader2.Width = 255;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Cantidad";
            this.columnHeader1.TextAlign = HorizontalAlignment.Right;
            this.columnHeader1.Width = 88;
            // 
            // lblEstatusActividadFoto
            // 
            this.lblEstatusActividadFoto.AutoSize = true;
            this.lblEstatusActividadFoto.Location = new Point(23, 356);
            this.lblEstatusActividadFoto.Name = "lblEstatusActividadFoto";
            this.lblEstatusActividadFoto.Size = new Size(44, 13);
            this.lblEstatusActividadFoto.TabIndex = 51;
            this.lblEstatusActividadFoto.Text = "Estatus";
            // 
            // lblEstatusActividadNotas
            // 
            this.lblEstatusActividadNotas.AutoSize = true;
            this.lblEstatusActividadNotas.Location = new Point(18, 275);
            this.lblEstatusActividadNotas.Name = "lblEstatusActividadNotas";
            this.lblEstatusActividadNotas.Size = new Size(44, 13);
            this.lblEstatusActividadNotas.TabIndex = 52;
            this.lblEstatusActividadNotas.Text = "Estatus";
            // 
            // frmInspeccion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(795, 536);
            this.ControlBox = false;
            this.Controls.Add(this.gbNotas);
            this.Controls.Add(this.gbFoto);
            this.Controls.Add(this.gbComponentes);
            this.Controls.Add(this.gbInspeccion);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmInspeccion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inspección";
            this.Load += new EventHandler(this.frmInspeccion_Load);
            this.gbInspeccion.ResumeLayout(false);
            this.gbInspeccion.PerformLayout();
            this.gbNotas.ResumeLayout(false);
            this.gbNotas.PerformLayout();
            this.gbFoto.ResumeLayout(false);
            this.gbFoto.PerformLayout();
            this.gbComponentes.ResumeLayout(false);
            this.gbComponentes.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}

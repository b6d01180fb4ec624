/*
 * Activates or checks a license against a web service and keeps the key in a small file under the
 * common application data folder. The caller sets moduloOrigen before the form is shown, because
 * Load and the Activar button choose between the QR file and web methods and the APP file and web
 * methods by comparing it exactly. On load, a stored key may be checked silently and the form
 * closed with DialogResult.OK. Otherwise the user types a key, it is sent for activation, and on
 * success it is written back to the file. Each web call builds its request with prepararSolicitud,
 * so every method sends the same machine and company data.
 */
using System;
using System.Windows.Forms;
using Telnevo.Utilerias;
using Telnevo.webService;
using Telnevo.Globales;
using System.Drawing;
using System.IO;

namespace Telnevo.Forms
{
    public partial class frmAuValidarLicencia : Form
    {
        /// <summary>
        /// Counts Activar clicks. The check is intentos &gt; 5, so six clicks are processed and the
        /// seventh is refused.
        /// </summary>
        private int intentos = 0;
        /// <summary>
        /// Must be set before Load runs. Any value other than the three compared strings only shows
        /// a message in lblBitacora.
        /// </summary>
        public string moduloOrigen = "";

        public frmAuValidarLicencia()
        {
            InitializeComponent();
        }

        private void frmAuValidarLicencia_Load(object sender, EventArgs e)
        {
            // Shown to the user and also sent as versionTelnevo in every request.
            lblVersion.Text = clsUtileriasApp.obtenerVersionApp;

            if (moduloOrigen == "VALIDARLICENCIAQR")
            {
                // If the QR file is missing it is created empty and Load returns with the form
                // open, so the user can type a key.
                if (!cargarArchivoLicenciaQR())
                    return;
                else
                {
                    // An empty stored file reads back as a bare newline, which Trim turns into "",
                    // so no validation is tried and the form stays open.
                    if (txtLicencia.Text.Trim() != "")
                    {
                        string msgRespuesta = "";
                        // On failure the form stays open for manual entry, after the message shows
                        // the server code and text.
                        if (validarLicenciaQRWs(txtLicencia.Text.Trim(), out msgRespuesta))
                        {
                            if (msgRespuesta != "")
                                MessageBox.Show(msgRespuesta);
                            DialogResult = DialogResult.OK;
                            Close();
                            return;
                        }
                        else
                        {
                            MessageBox.Show(msgRespuesta);
                            return;
                        }
                    }
                }
            }
            else if (moduloOrigen == "VALIDARLICENCIAAPP")
            {
                // In the APP case the form closes on every path once the file is read.
                // DialogResult becomes OK only when validation succeeds, so a missing file or a
                // rejected key closes the form without OK.
                if (!cargarArchivoLicenciaAPP())
                {
                    Close();
                    return;
                }
                else
                {
                    if (txtLicencia.Text.Trim() != "")
                    {
                        string msgRespuesta = "";
                        if (validarLicenciaAPPWs(txtLicencia.Text.Trim(), out msgRespuesta))
                        {
                            if (msgRespuesta != "")
                                MessageBox.Show(msgRespuesta);
                            DialogResult = DialogResult.OK;
                        }

                    }
                    Close();
                    return;
                }
            }
            else if (moduloOrigen == "ACTIVARLICENCIAAPP")
            {
            }
            else
                lblBitacora.Text = "Sin procedimiento para este argumento. " + moduloOrigen;
        }

        #region "WebService"
        /// <summary>
        /// Runs the activation that matches moduloOrigen. The key is saved to its file only when
        /// the server accepts it.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            if (intentos > 5)
            {
                lblBitacora.Text = "Ha excedido intentos.";
                return;
            }
            else if (txtLicencia.Text.Trim() == "")
            {
                lblBitacora.Text = "Introduzca licencia válida.";
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Sends the raw text box value, not the trimmed one; the Trim above only tests for
            // emptiness.
            if (moduloOrigen == "VALIDARLICENCIAQR")
            {
                if(activarLicenciaQRWs(txtLicencia.Text))
                {
                    guardarArchivoLicenciaQR(txtLicencia.Text);
                    Cursor.Current = Cursors.Default;
                    Close();
                }
            }
            else if (moduloOrigen == "VALIDARLICENCIAAPP")
            {
                int resp = activarLicenciaAPPWs(txtLicencia.Text);
                // A result of 2 also saves the key and closes the form, but activarLicenciaAPPWs
                // has set DialogResult.Ignore instead of OK.
                if (resp == 1 || resp == 2)
                {
                    guardarArchivoLicenciaAPP(txtLicencia.Text);
                    Cursor.Current = Cursors.Default;
                    Close();
                }
            }
            else if (moduloOrigen == "ACTIVARLICENCIAAPP")
            {
                int resp = activarLicenciaAPPWs(txtLicencia.Text);
                if (resp == 1 || resp == 2)
                {
                    guardarArchivoLicenciaAPP(txtLicencia.Text);
                    Cursor.Current = Cursors.Default;
                    Close();
                }
            }
            else
                lblBitacora.Text = "Sin procedimiento para este argumento. " + moduloOrigen;

            // Still runs after a successful Close(), so intentos grows on success as well as
            // failure.
            Cursor.Current = Cursors.Default;

            intentos++;
        }

        /// <summary>
        /// Returns true only when the server code is exactly "1", and then passes its message back,
        /// possibly empty. Any other code or an exception gives false with a message, so
        /// msgRespuesta is always set before the method returns.
        /// </summary>
        private bool validarLicenciaQRWs(string laLicencia, out string msgRespuesta)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                solicitudWS oSolicitud = prepararSolicitud(laLicencia);

                clsWS oWS = new clsWS();
                // The endpoint is copied from the clsWS instance into the request after
                // prepararSolicitud, which leaves it unset.
                oSolicitud.webService = oWS.webService;
                respuestaWS oRespuesta = oWS.wsValidarLicenciaQR(oSolicitud);
                if(oRespuesta.codigo!= "1")
                {
                    msgRespuesta = "Respuesta WS código:" + oRespuesta.codigo + " " + oRespuesta.mensaje;
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                msgRespuesta = oRespuesta.mensaje;
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch
            {
                msgRespuesta = "Error base al validar licencia.";
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Works like validarLicenciaQRWs but calls wsValidarLicenciaAPP. Load uses it to check the
        /// key read from licAPP.lic.
        /// </summary>
        private bool validarLicenciaAPPWs(string laLicencia, out string msgRespuesta)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                solicitudWS oSolicitud = prepararSolicitud(laLicencia);

                clsWS oWS = new clsWS();
                oSolicitud.webService = oWS.webService;
                respuestaWS oRespuesta = oWS.wsValidarLicenciaAPP(oSolicitud);
                if (oRespuesta.codigo != "1")
                {
                    msgRespuesta = "Respuesta WS código:" + oRespuesta.codigo + " " + oRespuesta.mensaje;
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                msgRespuesta = oRespuesta.mensaje;
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch
            {
                msgRespuesta = "Error base al validar licencia.";
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Reports its result through lblBitacora instead of an out message. It sets
        /// DialogResult.OK on code "1", which the later Close() in btnValidar_Click returns to the
        /// caller.
        /// </summary>
        private bool activarLicenciaQRWs(string laLicencia)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                solicitudWS oSolicitud = prepararSolicitud(laLicencia);

                clsWS oWS = new clsWS();
                oSolicitud.webService = oWS.webService;
                respuestaWS oRespuesta = oWS.wsActivarLicenciaQR(oSolicitud);
                if (oRespuesta.codigo != "1")
                {
                    lblBitacora.Text = oRespuesta.codigo + ": " + oRespuesta.mensaje;
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                DialogResult = DialogResult.OK;
                lblBitacora.Text = "Se ha activado licencia correctamente.";
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch
            {
                lblBitacora.Text = "Error base al activar licencia.";
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        //resp:0 error,1:respuesta exitosa,2:activado localmente pero respuesta del servidor fue negativa
        private int activarLicenciaAPPWs(string laLicencia)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                solicitudWS oSolicitud = prepararSolicitud(laLicencia);

                clsWS oWS = new clsWS();
                oSolicitud.webService = oWS.webService;
                respuestaWS oRespuesta = oWS.wsActivarLicenciaAPP(oSolicitud);
                // Only "0" counts as failure here. Any other code, including an unknown one, falls
                // through to the success label and then to result 1 or 2.
                if (oRespuesta.codigo == "0")
                {
                    lblBitacora.Text = oRespuesta.codigo + ": " + oRespuesta.mensaje;
                    Cursor.Current = Cursors.Default;
                    return 0;
                }

                lblBitacora.Text = "Se ha activado licencia correctamente.";
                if (oRespuesta.codigo == "1")
                {
                    DialogResult = DialogResult.OK;
                    Cursor.Current = Cursors.Default;
                    return 1;
                }
                else
                {
                    DialogResult = DialogResult.Ignore;
                    Cursor.Current = Cursors.Default;
                    return 2;
                }
            }
            catch
            {
                lblBitacora.Text = "Error base al activar licencia.";
            }
            Cursor.Current = Cursors.Default;
            return 0;
        }

        /// <summary>
        /// Fills a request from clsGlobales.Current and clsUtileriasApp. An exception partway
        /// through is swallowed, so the returned request keeps only the fields set before it, and
        /// the web call still goes ahead.
        /// </summary>
        private solicitudWS prepararSolicitud(string laLicencia)
        {
            solicitudWS oSolicitud = new solicitudWS();
            try
            {
                // Single quotes in the company and reference names are replaced with '|'; for
                // example, "O'Neil" becomes "O|Neil".
                oSolicitud.empresa = clsGlobales.Current.MiEmpresa.Replace('\'', '|');
                oSolicitud.razonSocial = clsGlobales.Current.MiReferencia.Replace('\'', '|');
                oSolicitud.direccion = clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiPais;
                oSolicitud.telefono = clsGlobales.Current.MiTelefono;
                oSolicitud.token = laLicencia;
                // The " [ModuloQR]" suffix is added for the APP calls too, since all requests
                // share this builder.
                oSolicitud.usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString() + " [ModuloQR]";

                // The contrasena field carries the value from obtenerMAC2.
                oSolicitud.contrasena = clsUtileriasApp.obtenerMAC2();
                oSolicitud.idDispositivo = clsUtileriasApp.obtenerNombreComputadora();
                oSolicitud.versionTelnevo = clsUtileriasApp.obtenerVersionApp;
                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the text ends in
                // " [4]" or " [8]".
                oSolicitud.sistOp = Environment.OSVersion.ToString() + " [" + IntPtr.Size.ToString() + "]";
                oSolicitud.direccionIP = clsUtileriasApp.obtenerIP();
            }
            catch
            {

            }

            return oSolicitud;
        }
        #endregion "WebService"


        #region "Archivo ini"
        /// <summary>
        /// Reads licQR.lic into txtLicencia. It returns false and writes an empty file when none
        /// exists, and shows a message on any read error.
        /// </summary>
        public bool cargarArchivoLicenciaQR()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Telnevo";
                // Creates the folder here, before the existence check, so the guardar call below
                // has a folder to write to.
                clsUtilerias.crearDirectorio(folder);

                if (!File.Exists(folder + "\\licQR.lic"))
                {
                    guardarArchivoLicenciaQR("");
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                StreamReader reader = new StreamReader(folder + "\\licQR.lic");

                // Splits on commas and keeps the first field. The QR file holds just the key and
                // its newline, so that newline stays in the text box until callers Trim it.
                string[] lineas = reader.ReadToEnd().Split(',');
                txtLicencia.Text = lineas[0];

                reader.Close();
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo abrir el archivo de licencia. \r\n" + ex.Message);
            }

            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Same as cargarArchivoLicenciaQR but for licAPP.lic. That file holds "key,MAC", so the
        /// first field is the key; for example, "ABC123,&lt;mac&gt;" yields "ABC123".
        /// </summary>
        public bool cargarArchivoLicenciaAPP()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Telnevo";
                clsUtilerias.crearDirectorio(folder);

                if (!File.Exists(folder + "\\licAPP.lic"))
                {
                    guardarArchivoLicenciaAPP("");
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                StreamReader reader = new StreamReader(folder + "\\licAPP.lic");

                string[] lineas = reader.ReadToEnd().Split(',');
                txtLicencia.Text = lineas[0];

                reader.Close();
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo abrir el archivo de licencia. \r\n" + ex.Message);
            }

            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Overwrites licQR.lic with the key and a newline. It does not create the folder itself,
        /// so a missing folder ends in the caught exception and its message box.
        /// </summary>
        public bool guardarArchivoLicenciaQR(string laLicencia)
        {
            Cursor.Current = Cursors.WaitCursor;

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Telnevo";
            StreamWriter writer;

            try
            {
                writer = new StreamWriter(folder + "\\licQR.lic");
                writer.WriteLine(laLicencia);
                writer.Close();

                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar las opciones localmente. \r\n" + ex.Message);
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        public bool guardarArchivoLicenciaAPP(string laLicencia)
        {
            Cursor.Current = Cursors.WaitCursor;

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Telnevo";
            StreamWriter writer;

            try
            {
                writer = new StreamWriter(folder + "\\licAPP.lic");
                // Stores the key with the current obtenerMAC2 value after a comma;
                // cargarArchivoLicenciaAPP reads back only the part before the comma.
                writer.WriteLine(laLicencia + "," + clsUtileriasApp.obtenerMAC2());
                writer.Close();

                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar las opciones localmente. \r\n" + ex.Message);
            }
            Cursor.Current = Cursors.Default;
            return false;
        }
        #endregion "Archivo ini"

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the status label replaces its text with the result of
            // clsGlobales.citaBiblica.obtenerCita.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
    }
}

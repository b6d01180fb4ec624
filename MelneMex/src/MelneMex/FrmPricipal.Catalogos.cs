/*
 * Refreshes the local carrier and product tables from a web service, and handles several of the
 * main form's clicks and drags. Each obtener method posts a request to a method of
 * recursosPublicos.asmx, parses the reply, and hands the inner d string to its aplicar method. The
 * aplicar method checks codigo, empties the table and inserts the list rows into the Access file
 * under the application folder. Both obtener methods show a wait cursor while working and set it
 * back before they return. The remaining handlers forward to other handlers, drag the window or
 * end the application.
 */
using Telnevo.Globales;
using Telnevo.webService;
using Newtonsoft.Json;
using System;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MelneMex
{
    public partial class FrmPricipal : Form
    {
        private bool obtenerOperadorasRecargas()
        {
            this.Cursor = Cursors.WaitCursor;

            // The URL is the configured service domain plus the asmx path and method name, so
            // dominioWebService must not end with a slash.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/" + "wsObtenerOperadorasRecargas");
            httpWebRequest.ContentType = "application/json; charset=utf-8";
            httpWebRequest.Method = "POST";

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                // Only the user, store and employee text come from the form; every other request
                // field is a fixed literal.
                var jsonSeriaLizado = JsonConvert.SerializeObject(new solicitudWS
                {
                    usuario = txtUsuario.Text,
                    contrasena = "<password>",

                    versionTelnevo = "1.0",

                    sistOp = "Windows",
                    token = "<token>",
                    empresa = txtTienda.Text,
                    razonSocial = txtEmpleado.Text,
                    direccion = "cierta dioreccion  ",
                    telefono = "664 600 00 00",
                    direccionIP = "1.1.1.1",
                    idDispositivo = "0000000000000",
                });

                // The serialized request becomes a single-quoted string value of property x,
                // giving a body like {"x":'{"usuario":"...",...}'}, since the serialized JSON uses
                // only double quotes.
                var valorJson = "{\"x\":'" + Convert.ToString(jsonSeriaLizado) + "'}";

                streamWriter.Write(valorJson);
            }

            // Any exception from GetResponse lands in the empty catch and falls through to the
            // final return false. That includes HTTP error statuses, which HttpWebRequest raises
            // as WebException. An exception thrown inside aplicarOperadorasRecargas, such as a
            // database error, ends the same way.
            try
            {
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic textoJson = null;

                    string respuestaServer = streamReader.ReadToEnd();

                    try
                    {
                        // The untyped parse yields a dynamic JSON object, so the d member can be
                        // read without a declared response class.
                        textoJson = JsonConvert.DeserializeObject(respuestaServer);
                    }
                    catch (Exception ex)
                    {
                        string mensajeError = ex.Message;

                        this.Cursor = Cursors.Default;
                        return false;
                    }

                    // ASMX JSON replies wrap the method's result in d, and here d is itself a JSON
                    // string that aplicarOperadorasRecargas parses again. Its bool result is not
                    // checked, so true is returned even when the server sends a codigo other than
                    // 200.
                    aplicarOperadorasRecargas(Convert.ToString(textoJson.d));

                    this.Cursor = Cursors.Default;

                    return true;
                }
            }
            catch
            {

            }

            this.Cursor = Cursors.Default;

            return false;
        }

        /// <summary>
        /// Each click replaces the label text with whatever obtenerCita returns.
        /// </summary>
        private void lblBitacora_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }




        /// <summary>
        /// Turns the inner reply into respuestaWS and, on codigo 200, rewrites tblOperadora from
        /// respuesta.lista. It returns false after showing the code and message otherwise, leaving
        /// the table untouched.
        /// </summary>
        private bool aplicarOperadorasRecargas(string json)
        {
            respuestaWS respuesta = JsonConvert.DeserializeObject<respuestaWS>(json);

            // codigo is compared as text, so the value must be exactly the string 200.
            if (respuesta.codigo != "200")
            {
                MessageBox.Show("Codigo: " + respuesta.codigo + " " + respuesta.mensaje);
                return false;
            }

            // The old rows go only once the server has sent the new list.
            ClaseBD.EjecutarComando("delete from tblOperadora", false);
            this.Cursor = Cursors.WaitCursor;
            foreach (respuestaWS.objetoLista item in respuesta.lista)
            {
                string query = "INSERT INTO tblOperadora(nombre, mensaje, imagen) VALUES(?,?,?)";

                // Each row opens its own connection, which the using block closes before the next
                // row starts.
                using (OleDbConnection connection = new OleDbConnection("Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + Application.StartupPath + @"\bd\MelneMex.accdb"))
                {
                    OleDbCommand command = new OleDbCommand(query, connection);
                    // OleDb binds parameters by position, not by name, so these calls must follow
                    // the order of the three ? marks: valor1 to nombre, valor2 to mensaje, valor3
                    // to imagen.
                    command.Parameters.AddWithValue("", item.valor1);
                    command.Parameters.AddWithValue("", item.valor2);

                    // A parameter whose value is null is not sent as SQL NULL by OleDb, so a
                    // missing image is passed as DBNull.Value instead.
                    if (item.valor3 == null)
                    {
                        command.Parameters.AddWithValue("", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("", item.valor3);
                    }

                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            this.Cursor = Cursors.Default;

            return true;
        }

        /// <summary>
        /// This follows the same request and apply sequence as obtenerOperadorasRecargas,
        /// but for tblProductos.
        /// </summary>
        private bool obtenerProductosRecargas()
        {
            this.Cursor = Cursors.WaitCursor;

            // Same endpoint pattern as the carrier request, calling wsObtenerProductosRecargas.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/" + "wsObtenerProductosRecargas");
            httpWebRequest.ContentType = "application/json; charset=utf-8";
            httpWebRequest.Method = "POST";

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                // Unlike the carrier request, versionTelnevo here carries the form's caption and
                // txtEmpleado is sent as direccion.
                var jsonSeriaLizado = JsonConvert.SerializeObject(new solicitudWS
                {
                    usuario = txtUsuario.Text,
                    contrasena = "<password>",

                    versionTelnevo = Text,

                    sistOp = "Windows",
                    token = "<token>",
                    empresa = txtTienda.Text,
                    razonSocial = "La razon sociol",
                    direccion = txtEmpleado.Text,
                    telefono = "664 600 00 00",
                    direccionIP = "1.1.1.1",
                    idDispositivo = "0000000000000",
                });

                var valorJson = "{\"x\":'" + Convert.ToString(jsonSeriaLizado) + "'}";

                streamWriter.Write(valorJson);
            }

            try
            {
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic textoJson = null;

                    string respuestaServer = streamReader.ReadToEnd();

                    try
                    {
                        textoJson = JsonConvert.DeserializeObject(respuestaServer);
                    }
                    catch (Exception ex)
                    {
                        string mensajeError = ex.Message;

                        this.Cursor = Cursors.Default;
                        return false;
                    }

                    // As with the carriers, d holds the JSON text of the response, and the result
                    // of aplicarProductosRecargas is not checked.
                    aplicarProductosRecargas(Convert.ToString(textoJson.d));

                    this.Cursor = Cursors.Default;

                    return true;
                }
            }
            catch
            {

            }

            this.Cursor = Cursors.Default;

            return false;
        }

        private void lblTotalMontoFallido_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking the carrier image acts like the back button.
        /// </summary>
        private void imgOperadora_Click(object sender, EventArgs e)
        {
            btnRegresar_Click(null, null);
        }

        /// <summary>
        /// A left-button press on the form, the main panel or the about panel passes the window
        /// handle to arrastrarFormulario, so the borderless areas can drag the window.
        /// </summary>
        private void FrmPricipal_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(Handle);
            }
        }

        private void pnlPrincipal_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(Handle);
            }
        }

        private void pnlAcerca_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlAcerca_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clsResolucion.arrastrarFormulario(Handle);
            }
        }

        /// <summary>
        /// This button only forwards to the log menu item's handler.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {

            fileBitacoraMenuItem_Click(null, null);
        }

        private void lblOperadora_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Application.Exit closes every open form and ends the message loop, not only this window.
        /// </summary>
        private void btnMenuCerrarSesion_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


        /// <summary>
        /// Mirrors aplicarOperadorasRecargas for tblProductos, with the same codigo check and
        /// per-row connection.
        /// </summary>
        private bool aplicarProductosRecargas(string json)
        {
            respuestaWS respuesta = JsonConvert.DeserializeObject<respuestaWS>(json);

            if (respuesta.codigo != "200")
            {
                MessageBox.Show("Codigo: " + respuesta.codigo + " " + respuesta.mensaje);
                return false;
            }

            ClaseBD.EjecutarComando("delete from tblProductos", false);
            this.Cursor = Cursors.WaitCursor;

            foreach (respuestaWS.objetoLista item in respuesta.lista)
            {
                string query = "INSERT INTO tblProductos(codigo, operadora, concepto, monto) VALUES(?,?,?,?)";

                using (OleDbConnection connection = new OleDbConnection("Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + Application.StartupPath + @"\bd\MelneMex.accdb"))
                {
                    OleDbCommand command = new OleDbCommand(query, connection);
                    // Positional binding again: valor1 to codigo, valor2 to operadora, valor4 to
                    // concepto and valor5 to monto. valor3 is not written, and these values are
                    // passed without a null-to-DBNull conversion.
                    command.Parameters.AddWithValue("", item.valor1);
                    command.Parameters.AddWithValue("", item.valor2);
                    command.Parameters.AddWithValue("", item.valor4);
                    command.Parameters.AddWithValue("", item.valor5);

                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            this.Cursor = Cursors.Default;

            return true;
        }
        /// <summary>
        /// Standard form disposal: the designer's components container is released only on an
        /// explicit Dispose, not from the finalizer path, before the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

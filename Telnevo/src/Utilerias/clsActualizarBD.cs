/*
 * Applies database updates from an XML script chosen by the active connection's driver, and
 * downloads a fresh actualizador.exe. LeerXml_Actualizador reads the script forward-only. It runs
 * the cadena attribute of every sql element, remembers the version of the last Actualizacion
 * element, then writes that version into otros and relaunches telnevo.exe. Every progress message
 * goes through Bitacora to the enviarMsg delegate, so the delegate must be assigned before either
 * public method is called. actualizarActualizador tries the primary server, then the alternate
 * one, and writes the bytes beside the running executable.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.Net;
using System.IO;



namespace Telnevo.Utilerias
{
    class clsActualizarBD
    {
        /// <summary>
        /// Receives each progress message and a step value; Bitacora invokes it without a null
        /// check, so an unassigned delegate throws NullReferenceException on the first message.
        /// </summary>
        public AddItemDeleg enviarMsg = null;
       
        
        /// <summary>
        /// Only the exact driver string "MS Access" selects the Access script; any other value,
        /// including an empty one, falls through to the SQL Server script.
        /// </summary>
        public Boolean actualizarBD()
        {
            if (clsConexion.miConexion.controlador == "MS Access")
                return LeerXml_Actualizador(clsGlobales.Current.rutaAplicacion + "/bd/msaccess.xml");

            return LeerXml_Actualizador(clsGlobales.Current.rutaAplicacion + "/bd/mssqlserver.xml");

        }

        /// <summary>
        /// Returns true once the file has been read through, even when the final version update
        /// fails; returns false only when loading or reading throws. The version variable is
        /// overwritten by each Actualizacion element, so with versions 5 then 6 in the file,
        /// otros.version ends as 6.
        /// </summary>
        private Boolean LeerXml_Actualizador(String archivoXML)
        {
            String version = "";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Bitacora("inicializando XML Actualización...");
                XmlTextReader reader = null;
                //Load the reader with the data file and ignore all white space nodes.
                Bitacora("Cargando objeto XML...");
                reader = new XmlTextReader(archivoXML);
                // With no resolver, external DTDs and entities are not fetched while parsing.
                reader.XmlResolver = null;
                // Whitespace nodes are dropped so Read stops only on meaningful nodes.
                reader.WhitespaceHandling = WhitespaceHandling.None;

                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "General")
                            {
                                for (int i = 0; i <= reader.AttributeCount - 1; i++)
                                {
                                    // After MoveToAttribute the reader sits on the attribute, so
                                    // Name and Value refer to the attribute rather than the
                                    // element.
                                    reader.MoveToAttribute(i);
                                    if (reader.Name == "version")
                                    {
                                        Bitacora("Version General de archivo: " + reader.Value);
                                    }
                                }
                            }


                            if (reader.Name == "Actualizacion")
                            {
                                for (int i = 0; i <= reader.AttributeCount - 1; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    if (reader.Name == "version")
                                    {
                                        version = reader.Value;
                                        Bitacora("Subiendo version: " + reader.Value);
                                    }
                                }
                            }
                            else
                                if (reader.Name == "sql")
                                {
                                    String cadena = "";
                                    String error = "";
                                    for (int i = 0; i <= reader.AttributeCount - 1; i++)
                                    {
                                        reader.MoveToAttribute(i);
                                        if (reader.Name == "cadena")
                                        {
                                            cadena = reader.Value;
                                        }
                                        if (reader.Name == "error")
                                        {
                                            error = reader.Value;
                                        }
                                    }
                                    // The result of each command is not checked, so a failing
                                    // statement does not stop the remaining ones.
                                    clsConexion.EjecutarComando(cadena, false, false);
                                    Bitacora("Comando ejecutado.");
                                }

                        }
                    }
                    // The file is closed before the version update and relaunch, so the script is
                    // no longer held open.
                    reader.Close();//Close the XML file
                    // The version text is appended without quotes, so it must be numeric for the
                    // statement to succeed.
                    if (clsConexion.EjecutarComando("update otros set version = " + version, false))
                    {
                        Bitacora("Ha finalizado actualización v." + version + ".", true, 1000);
                        // The application is restarted only when the version row was updated.
                        Process.Start(clsGlobales.Current.rutaAplicacion + "\\telnevo.exe");
                    }
                    Cursor.Current = Cursors.Default;
                    return true;
                }
                catch (Exception ex3)
                {
                    Cursor.Current = Cursors.Default;
                    Bitacora("Error al leer XML\r\n. \r\n" + ex3.Message, true);
                }
            }
            catch (Exception ex2)
            {
                Cursor.Current = Cursors.Default;
                Bitacora("Error al cargar XML\r\n. \r\n" + ex2.Message, true);
            }
            return false;
        }

        private void Bitacora(String Msg)
        {
            Bitacora(Msg, false, 1);
        }

        private void Bitacora(String Msg, Boolean Mostrar)
        {
            Bitacora(Msg, Mostrar, 1);
        }

        /// <summary>
        /// Both shorter overloads end here with a step of 1; only the message and step reach the
        /// delegate.
        /// </summary>
        private void Bitacora(String Msg, Boolean Mostrar, int avance)
        {
            enviarMsg(Msg, avance);
        }

        /// <summary>
        /// Each server comes from appSettings, with a built-in address when the key is missing.
        /// Returns false if both downloads fail or the file cannot be written.
        /// </summary>
        public Boolean actualizarActualizador()
        {
            Byte[] Data_Arch;
            Bitacora("Descargando actualizador...");
            if (!descargar((System.Configuration.ConfigurationManager.AppSettings["servidorActualizaciones"] ?? "http://updates-primary.example") + "/actualizar/actualizador.exe", "", out Data_Arch))
            {
                Bitacora("Cambiando de servidor...");
                if (!descargar((System.Configuration.ConfigurationManager.AppSettings["servidorActualizacionesAlterno"] ?? "http://updates-secondary.example") + "/actualizar/actualizador.exe", "", out Data_Arch))
                {
                    return false;
                }
            }
            Bitacora("Pasando bytes...");
            // Overwrites any existing actualizador.exe in the startup folder.
            if (!copiarArchivo(Application.StartupPath + "\\actualizador.exe", Data_Arch))
                return false;
            return true;
        }

        private bool copiarArchivo(String archivoDestino, Byte[] laData)
        {
            Cursor.Current = Cursors.WaitCursor;
            Bitacora("Copiando " + archivoDestino);
            try
            {
                // WriteAllBytes creates the file or replaces its contents.
                File.WriteAllBytes(archivoDestino, laData);
                return true;
            }
            catch (Exception Xx)
            {
                Bitacora("Error al copiar a " + archivoDestino + " " + Xx.Message + "\r\n");
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Downloads the whole file into memory; data stays null when the download throws.
        /// </summary>
        private bool descargar(String archivoOrigen, String destino, out Byte[] data)
        {
            Cursor.Current = Cursors.WaitCursor;
            Bitacora("Descargando " + archivoOrigen);
            data = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData(archivoOrigen);
                    Cursor.Current = Cursors.Default;
                    return true;
                }
            }
            catch (Exception Ex)
            {
                Bitacora("Error al descargar " + archivoOrigen + "\r\n" + Ex.Message + "\r\n");
            }
            Cursor.Current = Cursors.Default;
            return false;
         }
    }
}

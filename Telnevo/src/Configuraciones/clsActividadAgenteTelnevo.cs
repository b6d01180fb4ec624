/*
 * Reads and saves agent activity rows in tblActividadesAgente, and uses them to decide whether,
 * and to whom, sale and cut emails are sent. obtenerActividad loads one row by name into the
 * public properties. guardarActividad writes those same properties back, updating the row when
 * existeActividad finds the name and inserting it otherwise. The activity-driven send methods load
 * an activity, check activo, split parametros on '|' for recipients and options, build PDF
 * reports, load the system mail credential, then fill a clsEnviarCorreo with an HTML subject and
 * body and send it. enviarVentaCliente and enviarContrasenaUsuario skip the activity and take the
 * recipient from the sale or user record, and each send method reports through a bool plus an out
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using Telnevo.Reportes;
using Telnevo.Globales;
using System.Data;
using System.Data.OleDb;

namespace Telnevo.Configuraciones
{
    /// <summary>
    /// Holds one activity at a time in its properties, and every send method that checks an
    /// activity reloads it, replacing whatever the properties held before.
    /// </summary>
    public class clsActividadAgenteTelnevo
    {

        /// <summary>
        /// Set to true only when the ACTIVO column's text, upper-cased, equals TRUE, so a stored
        /// True or true enables it but a 1 leaves it false.
        /// </summary>
        public Boolean activo { get; set; }
        /// <summary>
        /// Activity name, used as a LIKE pattern when checking existence and when updating, so %
        /// and _ inside it act as wildcards rather than literal characters.
        /// </summary>
        public string actividad { get; set; }
        /// <summary>
        /// Pipe-delimited settings: the send methods read field 0 as the recipients, and
        /// enviarCorte also reads fields 1 and 2 as switches that are on only when they are exactly
        /// "1".
        /// </summary>
        public string parametros { get; set; }
        /// <summary>
        /// Receives the exception text from obtenerActividad or existeActividad. The send methods
        /// declare an out parameter with the same name, which hides this property, so their
        /// messages go to the caller and not here.
        /// </summary>
        public string msgRespuesta { get; set; }

        /// <summary>
        /// Clears every property first, so a failed lookup leaves activo false and the text fields
        /// empty. Returns true as soon as one matching row is read, and false when there is no row
        /// or the query throws.
        /// </summary>
        public Boolean obtenerActividad(string laActividad)
        {
            limpiar();
            // Doubling single quotes keeps a name such as O'Hara inside the string literal, and a
            // null name becomes an empty pattern.
            string sql = "select * from tblActividadesAgente where actividad like '" + (laActividad ?? "").Replace("'", "''") + "'";
            try {
                using (var r = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (r.Read())
                    {
                        if (r["ACTIVO"].ToString().ToUpper() == "TRUE")
                        {
                            activo = true;
                        }                       
                        actividad = r["ACTIVIDAD"].ToString();
                        parametros = r["PARAMETROS"].ToString();                                            
                        // Only the first matching row is used, which matters when a LIKE pattern
                        // matches several activities.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text is kept in the property and the method falls through to return
                // false.
                msgRespuesta = ex.Message;
            }
            return false;
        }


        /// <summary>
        /// Checks the name currently held in actividad without calling limpiar, so activo and
        /// parametros survive for the save that guardarActividad runs next.
        /// </summary>
        public bool existeActividad()
        {
            string sql = "select activo from tblActividadesAgente where actividad like '" + (actividad ?? "").Replace("'", "''") + "'";
            try
            {
                using (var r = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (r.Read())
                    {                        
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Resets the state shared by the load and save methods, so values from an earlier activity
        /// never leak into a new lookup.
        /// </summary>
        private void limpiar()
        {
            activo = false;
            actividad = "";
            parametros = "";
            msgRespuesta = "";
        }

        /// <summary>
        /// Chooses between update and insert by name, so the properties must already hold the full
        /// activity before this is called.
        /// </summary>
        public Boolean guardarActividad()
        {
            if (existeActividad())
            {
                return guardarModificacionActividad();
            }
            else
            {
                return guardarNuevaActividad();
            }
        }

        public Boolean guardarNuevaActividad()
        {            
            // activo is written as a number, so true becomes 1 and false becomes 0. The two text
            // values go through positional parameters.
            string sql = "insert into tblActividadesAgente (actividad, activo, parametros) values (?," + Convert.ToInt32(activo).ToString() + ",?)";
            OleDbParameter p0 = new OleDbParameter { Value = actividad, OleDbType = OleDbType.VarChar, ParameterName = "@actividad" };
            OleDbParameter p1 = new OleDbParameter { Value = parametros, OleDbType = OleDbType.VarChar, ParameterName = "@parametros" };
            // OLE DB binds parameters by position rather than by name, so the list order must
            // match the order of the ? marks: actividad first, then parametros.
            List<OleDbParameter> lstParam = new List<OleDbParameter> { p0, p1 };
            return clsConexion.EjecutarComando(sql, lstParam);
        }

        public Boolean guardarModificacionActividad()
        {            
            // The order here is reversed from the insert: parametros fills the first ? and
            // actividad fills the WHERE pattern, and the list below follows that order.
            string sql = "update tblActividadesAgente set activo = " + Convert.ToInt32(activo).ToString() + ", parametros = ? where actividad like ?";
            OleDbParameter p0 = new OleDbParameter { Value = parametros, OleDbType = OleDbType.VarChar, ParameterName = "@parametros" };
            OleDbParameter p1 = new OleDbParameter { Value = actividad, OleDbType = OleDbType.VarChar, ParameterName = "@actividad" };
            List<OleDbParameter> lstParam = new List<OleDbParameter> { p0, p1 };
            return clsConexion.EjecutarComando(sql, lstParam);
        }

        /// <summary>
        /// Emails the sale PDF to the addresses configured for the ENVIARVENTA activity. A missing
        /// or disabled activity returns true with an explanatory message, while failures in
        /// building the PDF, loading the credential or sending return false.
        /// </summary>
        public Boolean enviarVenta(string serieVenta, string idVenta,  out string msgRespuesta)
        {            
            if (!obtenerActividad("ENVIARVENTA"))
            {
                msgRespuesta = "No se pudo obtener actividad.";
                return true;
            }
            if (!activo)
            {
                msgRespuesta = "Actividad de agente deshabilitada.";
                return true;
            }

            string[] parametros = this.parametros.Split('|');

            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsRptVenta rptDocumento = new clsRptVenta();
            rptDocumento.init(serieVenta, idVenta, clsGlobales.Current.rutaArchivosEmpresa);
            rptDocumento.crearDocumentoPDF();
            // The report signals failure by leaving the file name empty, and its own message is
            // passed back to the caller.
            if (rptDocumento.nombreArchivoDocumento == "")
            {
                msgRespuesta = rptDocumento.msgRespuesta;
                return false;
            }
            
            // The PDF is looked for under the company folder's Ventas subfolder, so
            // crearDocumentoPDF must write it there.
            envCorreo.agregarAdjunto(clsGlobales.Current.rutaArchivosEmpresa + "\\Ventas\\" + rptDocumento.nombreArchivoDocumento);
            clsConfiguracion Configuracion = new clsConfiguracion();
            if (!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;
            string nomSistemaAgente = "Telnevo Punto de Venta y Facturación Electrónica. v.1.6";
            string linkSitioAgente = "http://pos-vendor.example/";
            // Field 0 is used as given, so several recipients must already be in whatever format
            // destinatarios accepts.
            envCorreo.destinatarios = parametros[0];
            envCorreo.tituloCorreo = "Agente " + nomSistemaAgente + ": " + clsGlobales.Current.N_Venta + " " + idVenta;
            // The body is filled from the sale record the report loaded (id, creating user,
            // client, total, currency, exchange rate, creation date), so init must have found the
            // sale.
            envCorreo.mensajeCuerpo = "Este es un envio automático de " + clsGlobales.Current.N_Venta + " en archivo PDF desde " + nomSistemaAgente + ".<br/><br/>Id " + clsGlobales.Current.N_Venta + ": " + rptDocumento.rdDocumento["id"].ToString() + "<br/>Id Usuario alta: " + rptDocumento.rdDocumento["idEmpleadoA"].ToString() + "<br/>" + clsGlobales.Current.N_Cliente + ": " + rptDocumento.rdDocumento["idCliente"].ToString() + " " + rptDocumento.rdDocumento["nombre"].ToString() + "<br/>Total: " + rptDocumento.rdDocumento["total"].ToString() + " " + rptDocumento.rdDocumento["moneda"].ToString() + "<br/>Tipo cambio: " + rptDocumento.rdDocumento["tc"].ToString() + "<br/>Fecha alta: " + rptDocumento.rdDocumento["fechaa"].ToString() + "<br/><p style=\"color: blue; font-size:9px;\"><a href=\"" + linkSitioAgente + "\"><img src=\"http://pos-vendor.example//images//logo.ico\"\" alt=\"" + nomSistemaAgente + "\"><br/>Mensaje enviado con " + nomSistemaAgente + "</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }
            msgRespuesta = "Operación satisfactoria.";
            return true;
         }

        /// <summary>
        /// Follows the same path as enviarVenta and is gated by the same ENVIARVENTA activity and
        /// recipients. Only the subject and body wording mark the sale as cancelled.
        /// </summary>
        public Boolean enviarVentaCancelada(string serieVenta, string idVenta, out string msgRespuesta)
        {

            if (!obtenerActividad("ENVIARVENTA"))
            {
                msgRespuesta = "No se pudo obtener actividad.";
                return true;
            }
            if (!activo)
            {
                msgRespuesta = "Actividad de agente deshabilitada.";
                return true;
            }

            string[] parametros = this.parametros.Split('|');

            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsRptVenta rptDocumento = new clsRptVenta();
            rptDocumento.init(serieVenta, idVenta, clsGlobales.Current.rutaArchivosEmpresa);
            rptDocumento.crearDocumentoPDF();
            if (rptDocumento.nombreArchivoDocumento == "")
            {
                msgRespuesta = rptDocumento.msgRespuesta;
                return false;
            }
            envCorreo.agregarAdjunto(clsGlobales.Current.rutaArchivosEmpresa + "\\Ventas\\" + rptDocumento.nombreArchivoDocumento);
            clsConfiguracion Configuracion = new clsConfiguracion();
            if (!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;
            string nomSistemaAgente = "Telnevo Punto de Venta y Facturación Electrónica. v.1.6";
            string linkSitioAgente = "http://pos-vendor.example/";
            envCorreo.destinatarios = parametros[0];
            envCorreo.tituloCorreo = "Agente " + nomSistemaAgente + ": " + clsGlobales.Current.N_Venta + " Cancelada " + idVenta;
            envCorreo.mensajeCuerpo = "Este es un envio automático de " + clsGlobales.Current.N_Venta + " cancelada en archivo PDF desde " + nomSistemaAgente + ".<br/><br/>Id " + clsGlobales.Current.N_Venta + ": " + rptDocumento.rdDocumento["id"].ToString() + "<br/>Id Usuario alta: " + rptDocumento.rdDocumento["idEmpleadoA"].ToString() + "<br/>" + clsGlobales.Current.N_Cliente + ": " + rptDocumento.rdDocumento["idCliente"].ToString() + " " + rptDocumento.rdDocumento["nombre"].ToString() + "<br/>Total: " + rptDocumento.rdDocumento["total"].ToString() + " " + rptDocumento.rdDocumento["moneda"].ToString() + "<br/>Tipo cambio: " + rptDocumento.rdDocumento["tc"].ToString() + "<br/>Fecha alta: " + rptDocumento.rdDocumento["fechaa"].ToString() + "<br/><p style=\"color: blue; font-size:9px;\"><a href=\"" + linkSitioAgente + "\"><img src=\"http://pos-vendor.example//images//logo.ico\"\" alt=\"" + nomSistemaAgente + "\"><br/>Mensaje enviado con " + nomSistemaAgente + "</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }

            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Also gated by ENVIARVENTA, but it builds no PDF and reads no sale record. The message
        /// carries only idVenta.
        /// </summary>
        public Boolean enviarVentaEliminada(string serieVenta, string idVenta, out string msgRespuesta)
        {            
            if (!obtenerActividad("ENVIARVENTA"))
            {
                msgRespuesta = "No se pudo obtener actividad.";
                return true;
            }
            if (!activo)
            {
                msgRespuesta = "Actividad de agente deshabilitada.";
                return true;
            }

            string[] parametros = this.parametros.Split('|');

            // No attachment is added, so the mail goes out with text only.
            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsConfiguracion Configuracion = new clsConfiguracion();
            if (!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;
            string nomSistemaAgente = "Telnevo Punto de Venta y Facturación Electrónica. v.1.6";
            string linkSitioAgente = "http://pos-vendor.example/";
            envCorreo.destinatarios = parametros[0];
            envCorreo.tituloCorreo = "Agente " + nomSistemaAgente + ": " + clsGlobales.Current.N_Venta + " Eliminada " + idVenta;
            envCorreo.mensajeCuerpo = "Este es un envio automático de " + clsGlobales.Current.N_Venta + " eliminada en archivo PDF desde " + nomSistemaAgente + ".<br/><br/>Id " + clsGlobales.Current.N_Venta + ": " + idVenta + "<br/><p style=\"color: blue; font-size:9px;\"><a href=\"" + linkSitioAgente + "\"><img src=\"http://pos-vendor.example//images//logo.ico\"\" alt=\"" + nomSistemaAgente + "\"><br/>Mensaje enviado con " + nomSistemaAgente + "</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }
            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Sends the sale PDF directly to the client without checking any activity. It ensures the
        /// company's sales folder exists before the report is generated.
        /// </summary>
        public Boolean enviarVentaCliente(string serieVenta, string idVenta, out string msgRespuesta)
        {
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosEmpresa + "\\ventas\\");
            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsRptVenta rptDocumento = new clsRptVenta();
            rptDocumento.init(serieVenta, idVenta, clsGlobales.Current.rutaArchivosEmpresa);
            rptDocumento.crearDocumentoPDF();
            if (rptDocumento.nombreArchivoDocumento == "")
            {
                msgRespuesta = rptDocumento.msgRespuesta;
                return false;
            }
            if (!envCorreo.agregarAdjunto(clsGlobales.Current.rutaArchivosEmpresa + "\\Ventas\\" + rptDocumento.nombreArchivoDocumento))
            {
                msgRespuesta = rptDocumento.msgRespuesta;
            }
            clsConfiguracion Configuracion = new clsConfiguracion();
            if (!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;
            string nomSistemaAgente = "Telnevo Punto de Venta y Facturación Electrónica. v.1.6";
            string linkSitioAgente = "http://pos-vendor.example/";
            // The client address comes from the sale record's email column, and an empty or
            // whitespace-only value stops the send with false. This check runs only after the PDF
            // and the credential have been loaded.
            if (rptDocumento.rdDocumento["email"].ToString().Trim() == "")
            {
                msgRespuesta = "Sin correo de " + clsGlobales.Current.N_Cliente + ".";
                return false;
            }
            envCorreo.destinatarios = rptDocumento.rdDocumento["email"].ToString();
            envCorreo.tituloCorreo = "Envío " + nomSistemaAgente + ": " + clsGlobales.Current.N_Venta + " " + idVenta;
            envCorreo.mensajeCuerpo = "Este es un envio automático de " + clsGlobales.Current.N_Venta + " en archivo PDF.<br/><br/>" + clsGlobales.Current.MiEmpresa + "<br/>" + clsGlobales.Current.MiTelefono + "<br/><br/>Id " + clsGlobales.Current.N_Venta + ": " + rptDocumento.rdDocumento["id"].ToString() + "<br/>Total: " + rptDocumento.rdDocumento["total"].ToString() + " " + rptDocumento.rdDocumento["moneda"].ToString() + "<br/>Tipo cambio: " + rptDocumento.rdDocumento["tc"].ToString() + "<br/>" + clsGlobales.Current.N_Cliente + ": " + rptDocumento.rdDocumento["idCliente"].ToString() + " " + rptDocumento.rdDocumento["nombre"].ToString() + "<br/><br/>Fecha alta: " + rptDocumento.rdDocumento["fechaa"].ToString() + "<br/>Id Usuario alta: " + rptDocumento.rdDocumento["idEmpleadoA"].ToString() + "<br/><br/><p style=\"color: blue; font-size:9px;\"><a href=\"" + linkSitioAgente + "\"><img src=\"http://pos-vendor.example//images//logo.ico\"\" alt=\"" + nomSistemaAgente + "\"><br/>Mensaje enviado con " + nomSistemaAgente + "</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }
            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Emails a cut report to the recipients set for the ENVIARCORTE activity, with optional
        /// extra reports. If any report fails, a message is recorded but the email still goes out
        /// with whatever attachments were produced.
        /// </summary>
        public Boolean enviarCorte(string idCorte, out string msgRespuesta)
        {
            if (!obtenerActividad("ENVIARCORTE"))
            {
                msgRespuesta = "No se pudo obtener actividad.";
                return true;
            }
            if (!activo)
            {
                msgRespuesta = "Actividad de agente deshabilitada.";
                return true;
            }

            string[] parametros = this.parametros.Split('|');           
            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsRptCorte corteEnviar = new clsRptCorte();
                        
            Telnevo.Utilerias.clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
            // The cut PDF is written to the shared Reportes folder, and only its file name comes
            // back, so it is joined to that folder before being attached.
            if (!corteEnviar.crearPDF(idCorte, clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes"))
            {
                msgRespuesta = "No se pudo crear reporte de corte." + corteEnviar.msgRespuesta;
            }
            else
            {
                if (corteEnviar.nombreArchivo != "")
                {
                    envCorreo.agregarAdjunto(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\" + corteEnviar.nombreArchivo);
                }
            }
            clsConfiguracion Configuracion = new clsConfiguracion();
            if (!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            // The top-sales report is attached using nombreArchivo exactly as returned, unlike the
            // cut file, which is prefixed with its folder.
            if (parametros[1].ToString() == "1")
            {
                clsRptTopVentas rptTopVentas = new clsRptTopVentas();
                if (rptTopVentas.crearPDF())
                {
                    if (rptTopVentas.nombreArchivo != "")
                    {
                        envCorreo.agregarAdjunto(rptTopVentas.nombreArchivo);
                    }
                }
                else
                {
                    msgRespuesta = "No se pudo crear reporte top " + clsGlobales.Current.N_Ventas;
                }
            }
            if (parametros[2].ToString() == "1")
            {
                clsRptAjustesInventario rptAjustesInventario = new clsRptAjustesInventario();
                string ajustesInventario, msgAjustes;
                // Covers the period from four days before today up to today. crearPDF returns the
                // file to attach, and an empty string means failure.
                ajustesInventario = rptAjustesInventario.crearPDF(System.DateTime.Today.AddDays(-4), System.DateTime.Today, out msgAjustes);
                if (ajustesInventario != "")
                {
                    envCorreo.agregarAdjunto(ajustesInventario); 
                }
                else
                {
                    msgRespuesta = "No se pudo crear reporte top ajustes. " + msgAjustes;
                }
            }
            
            // The credential is loaded before the optional reports are built but assigned only
            // here, just before sending.
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;            
            envCorreo.destinatarios = parametros[0];
            envCorreo.tituloCorreo = "Corte " + idCorte;
            // Unlike the sale emails, this body takes the system name, site and logo from the
            // global settings instead of fixed text.
            envCorreo.mensajeCuerpo = "Este es un envio automático de Corte en " + clsGlobales.Current.nombreSistema + "<p style=\"color: blue; font-size:9px;\"><a href=" + clsGlobales.Current.sitioWeb + "><img src=\"" + clsGlobales.Current.logoSistema + "\" alt="+clsGlobales.Current.nombreSistema+"><br/>Mensaje enviado con "+clsGlobales.Current.nombreSistema+"</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }
            msgRespuesta = "Operación satisfactoria";
            return true;
        }
       
        /// <summary>
        /// Emails a user the value returned by obtenerContrasena, sending it to the address stored
        /// for that user. The address must pass esCorreoValido, and no activity is consulted.
        /// </summary>
        public Boolean enviarContrasenaUsuario(string idUsuario,  out string msgRespuesta)
        {
            clsEnviarCorreo envCorreo = new clsEnviarCorreo();
            clsRptDocumento rptDocumento = new clsRptDocumento();
            clsConfiguracion Configuracion = new clsConfiguracion();
            if(!Configuracion.cargarCredencialCorreoSistema())
            {
                msgRespuesta = "No se pudo cargar credencial de envio. " + Configuracion.msgRespuesta;
                return false;
            }
            envCorreo.credencial = Configuracion.credencialCorreoSistema;
            envCorreo.esHtml = true;
            string nomSistemaAgente = "Telnevo Punto de Venta y Facturación Electrónica. v.1.6";
            string linkSitioAgente = "http://pos-vendor.example/";
            Telnevo.Usuario.clsUsuario Usuario = new Telnevo.Usuario.clsUsuario();            
            // The email is looked up before the body is built, so an invalid or empty address
            // returns false without reading the password.
            string emailUsuario = Usuario.obtenerCorreoUsuario(idUsuario);
            if (!Telnevo.Utilerias.clsUtilerias.esCorreoValido(emailUsuario))
            {
                msgRespuesta = "Correo de usuario es inválido.";
                return false;
            }
            envCorreo.destinatarios = emailUsuario;
            envCorreo.tituloCorreo ="Agente " + nomSistemaAgente + ": Recuperar contraseña de usuario " + idUsuario;
            // obtenerContrasena is called while the body is being built, so its result is placed
            // straight into the HTML text.
            envCorreo.mensajeCuerpo = "Este es un envio automático de  recuperación de contraseña de " + nomSistemaAgente + ".<br/><br/>Id Usuario " + idUsuario + "<br/>Contraseña: " + Usuario.obtenerContrasena(idUsuario) + "<br/><p style=\"color: blue; font-size:9px;\"><a href=\"" + linkSitioAgente + "\"><img src=\"http://pos-vendor.example//images//logo.ico\"\" alt=\"" + nomSistemaAgente + "\"><br/>Mensaje enviado con "+nomSistemaAgente+"</a></p>";
            if (!envCorreo.enviarCorreo())
            {
                msgRespuesta = "No se pudo enviar correo. " + envCorreo.msgRespuesta;
                return false;
            }
            msgRespuesta = "Se ha enviado contraseña a su correo satisfactoriamente.";
            return true;
        }

    }
}

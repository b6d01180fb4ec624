/*
 * Sends requests to a remote web service by HTTP POST and turns the replies into a respuestaWS or
 * a clsConexion. Each public method appends an operation name to the address carried by the
 * request object and passes the work to a private worker. Both workers follow the same path:
 * serialize the request, pass it through clsSeguridad.Encriptar, wrap it in an x member and post
 * it, then read the d member of the JSON reply and pass it through clsSeguridad.Desencriptar.
 * Failures during sending and reading are reported through fields of the returned object.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Telnevo.Conexiones;

namespace Telnevo.Utilerias
{
    public static class clsWS
    {
        public static string webService = "http://ws.servicios.example/recursosPublicos.asmx";
               
        public static respuestaWS wsIniciarSesion(solicitudWS sol)
        {
            // Sends the text of sol.ToString() rather than the object itself.
            return solicitarWS(sol.webService + "/obtenerToken", sol.ToString());
        }

        public static clsConexion wsObtenerConexion(solicitudWS sol)
        {
            // Unlike wsIniciarSesion, this serializes the whole solicitudWS object and reads the
            // reply as a clsConexion.
            return solicitarWSConexion(sol.webService + "/obtenerEmpresaEL", sol);
        }

        private static respuestaWS solicitarWS(string direccionWS, string solicitud)
        {   
            respuestaWS resp = new respuestaWS();

            // WebRequest.Create sits outside the try blocks, so an invalid address throws to the
            // caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(direccionWS);
            request.ContentType = "application/json; charset=utf-8";
            request.Method = "POST";

            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // The body has the form {"x":'…'} with the processed payload between single
                    // quotes; solicitud is already a string, so SerializeObject first turns it
                    // into a quoted JSON string literal.
                    dynamic objeto = "{\"x\":'" + clsSeguridad.Encriptar(Newtonsoft.Json.JsonConvert.SerializeObject(solicitud)) + "'}";
                    streamWriter.Write(objeto);                    
                }
            }
            catch (Exception err)
            {
                // A failure while opening or writing the request stream returns at once with
                // codigo "401" and the exception text.
                resp.codigo = "401";
                resp.mensaje = err.Message;
                return resp;
            }
            try
            {
                var httpResponse = (HttpWebResponse)request.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic objeto = null;
                    var result = streamReader.ReadToEnd();
                    
                    try
                    {
                        objeto = JsonConvert.DeserializeObject(result);
                        string decod = "";

                        // A parse error or a failure in Desencriptar or cargarRespuesta falls into
                        // the empty catch below, so resp is returned as it stood.
                        decod = objeto.d;
                        dynamic miObjeto = clsSeguridad.Desencriptar(decod);
                        resp.cargarRespuesta(miObjeto);

                        return resp;
                    }
                    catch
                    { }
                }
            }
            catch
            { 
               // Only mensaje is set when the response fails; codigo keeps the value a new
               // respuestaWS starts with.
               resp.mensaje = "Sin respuesta.";
            }            

            return resp;
        }

        private static clsConexion solicitarWSConexion(string direccionWS, solicitudWS solicitud)
        {
            clsConexion conn = new clsConexion();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(direccionWS);
            request.ContentType = "application/json; charset=utf-8";
            request.Method = "POST";

            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    dynamic objeto = "{\"x\":'" + clsSeguridad.Encriptar(Newtonsoft.Json.JsonConvert.SerializeObject(solicitud)) + "'}";
                    streamWriter.Write(objeto);
                }
            }
            catch (Exception err)
            {
                // Codes here are numeric: 404 for a failed send, 405 for an unreadable reply and
                // 400 when the response itself fails.
                conn.codigoRespuesta = 404;
                conn.msgRespuesta = err.Message;
                return conn;
            }
            try
            {
                var httpResponse = (HttpWebResponse)request.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic objeto = null;
                    var result = streamReader.ReadToEnd();
                    
                    try
                    {
                        objeto = JsonConvert.DeserializeObject(result);
                        string linea;
                        linea = objeto.d;
                        dynamic lineaDes = clsSeguridad.Desencriptar(linea);
                        // On success conn is replaced, so its codigoRespuesta and msgRespuesta
                        // come from the reply.
                        conn = JsonConvert.DeserializeObject<clsConexion>(lineaDes);
                    }
                    catch (Exception err)
                    {
                        conn.codigoRespuesta = 405;
                        conn.msgRespuesta = "No se puo deserializar json. " + err.Message;
                    }
                }
            }
            catch (Exception err)
            {
                conn.codigoRespuesta = 400;
                conn.msgRespuesta = "Sin respuesta. " + err.Message;
            }

            return conn;
        }
    }
}

/*
 * Posts requests to an .asmx web service and turns its JSON replies into respuestaWS or
 * mdlEmpresaEL objects. Each public ws method appends an endpoint name to the base address carried
 * in sol.webService and hands off to one of four private senders. All four senders follow the same
 * steps: create an HttpWebRequest, POST a body of the form {"x":'...'}, read the d property of the
 * reply, and record a failure at each stage as a code and message in the returned object. Three
 * senders pass the serialized request through clsSeguridad.Encriptar and the reply through
 * Desencriptar; solicitarWSSinEncriptado sends and reads plain JSON. No method changes instance
 * state, so calls need no particular order.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.webService;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Web;

namespace Telnevo.webService
{
    public class clsWS
    {
        /// <summary>
        /// Evaluated when the instance is created, so a later change to
        /// clsGlobales.Current.dominioWebService does not affect an existing clsWS.
        /// </summary>
        public String webService = clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx";
        /// <summary>
        /// Consume servicio web que devuelve token de acceso.
        /// </summary>
        /// <param name="sol">Estructura de solicitud de servicio web.</param>
        /// <returns>Token de acceso en respuestaWS.token.</returns>
        public respuestaWS wsIniciarSesion(solicitudWS sol)
        {
            // Passes sol.ToString(), so the string overload of solicitarWS is chosen; that
            // overload serializes the string again as a JSON string literal before encrypting, and
            // loads the reply through respuestaWS.cargarRespuesta instead of deserializing it into
            // respuestaWS.
            return solicitarWS(sol.webService + "/obtenerToken", sol.ToString());
        }
        /// <summary>
        /// Obtiene conexión a base de datos de la empresa.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public mdlEmpresaEL wsObtenerConexionEmpresa(solicitudWS sol)
        {
            // Returns an mdlEmpresaEL rather than a respuestaWS; failures appear as integer
            // codigoRespuesta values set by solicitarWSConexion.
            return solicitarWSConexion(sol.webService + "/obtenerEmpresaEL", sol);
        }
        /// <summary>
        /// Consulta FB para validar si existe una nueva versión para la app de Telnevo.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsExisteNuevaVersionTelnevo(solicitudWS sol)
        {
            // The only endpoint called without encryption: both the request JSON and the d value
            // of the reply travel as plain text.
            return solicitarWSSinEncriptado(sol.webService + "/wsExisteNuevaVersionTelnevo", sol);
        }
        /// <summary>
        /// Canjear licencia del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsCanjearLicencia(solicitudWS sol)
        {
            // Like the other license and validation calls below, this passes the whole
            // solicitudWS, which selects the encrypted solicitarWS overload that deserializes the
            // decrypted reply into respuestaWS.
            return solicitarWS(sol.webService + "/wsCanjearLicenciaAPP", sol);
        }
        /// <summary>
        /// Obtener información de la licencia.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsInfoLicencia(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsInfoLicencia", sol);
        }
        /// <summary>
        /// Validar licencia del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsValidarLicenciaQR(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsValidarLicenciaQR", sol);
        }
        /// <summary>
        /// Validar licencia del sistema para recarga.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsValidarLicenciaRecargas(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsValidarLicenciaRecargas", sol);
        }
        /// <summary>
        /// Validar licencia del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsValidarLicenciaAPP(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsValidarLicenciaAPP", sol);
        }
        /// <summary>
        /// Validar AppID de FB del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsValidarAppIdFB(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsValidarAppIdFB", sol);
        }
        /// <summary>
        /// Validar WooKey y otros datos del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsValidarWooKey(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsValidarWooKey", sol);
        }
        /// <summary>
        /// Activar licencia del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsActivarLicenciaQR(solicitudWS sol)
        {
            // The QR and APP activation methods differ only in the endpoint path; both send the
            // same request through the same overload.
            return solicitarWS(sol.webService + "/wsActivarLicenciaQR", sol);
        }
        /// <summary>
        /// Activar licencia del sistema.
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        public respuestaWS wsActivarLicenciaAPP(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsActivarLicenciaAPP", sol);
        }
        /// <summary>
        /// Solicita servicio web.
        /// </summary>
        /// <param name="direccionWS">Dirección del servicio web</param>
        /// <param name="solicitud">Mensaje de solicitud.</param>
        private respuestaWS solicitarWS(String direccionWS, String solicitud)
        {
            respuestaWS respuesta = new respuestaWS();
            HttpWebRequest HttpRequest;

            try
            {
                // WebRequest.Create throws for a null, malformed or unsupported-scheme address,
                // and that is reported as code "407" before any network traffic.
                HttpRequest = (HttpWebRequest)WebRequest.Create(direccionWS);
            }
            catch (Exception ex)
            {
                respuesta.codigo = "407";
                respuesta.mensaje = ex.Message;
                return respuesta;
            }


            // Content type and verb must be set before GetRequestStream, because HttpWebRequest
            // rejects changes to them once the request has started.
            HttpRequest.ContentType = "application/json; charset=utf-8";
            HttpRequest.Method = "POST";

            // The same clsSeguridad instance encrypts the request and later decrypts the reply.
            clsSeguridad seguridad = new clsSeguridad();

            try
            {
                // GetRequestStream opens the connection, so connection failures surface here and
                // become code "401"; disposing the writer flushes and closes the stream, and that
                // must happen before GetResponse is called.
                using (var streamWriter = new StreamWriter(HttpRequest.GetRequestStream()))
                {
                    // The encrypted value is placed between single quotes under key x; because
                    // solicitud is already a string, SerializeObject first wraps it in double
                    // quotes and escapes it, so abc is encrypted as "abc".
                    string json = "{\"x\":" + "'" + seguridad.Encriptar(Newtonsoft.Json.JsonConvert.SerializeObject(solicitud)) + "'" + "}";

                    streamWriter.Write(json);
                }
            }

            catch (Exception x)
            {
                respuesta.codigo = "401";
                respuesta.mensaje = x.Message;
                return respuesta;
            }

            try
            {
                // GetResponse throws WebException on timeouts and on non-success HTTP statuses, so
                // both cases end in the outer catch with "Sin respuesta.".
                HttpWebResponse httpResponse = (HttpWebResponse)HttpRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic jDe = null;
                    var result = streamReader.ReadToEnd();

                    // If parsing, decryption or cargarRespuesta fails, the error is dropped and
                    // execution falls through to the final return with no codigo or mensaje set by
                    // this method.
                    try
                    {
                        jDe = Newtonsoft.Json.JsonConvert.DeserializeObject(result);

                        // The reply envelope carries the encrypted payload as a string in its d
                        // property.
                        string datosSeguros = jDe.d;

                        dynamic resultadoSeguro = seguridad.Desencriptar(datosSeguros);

                        // cargarRespuesta fills respuesta from the decrypted dynamic value, and
                        // success returns here.
                        respuesta.cargarRespuesta(resultadoSeguro);

                        return respuesta;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // Only mensaje is set here; codigo keeps whatever default respuestaWS gives it.
                respuesta.mensaje = "Sin respuesta.";
            }

            return respuesta;
        }

        /// <summary>
        /// Solicita servicio web.
        /// </summary>
        /// <param name="direccionWS">Dirección del servicio web</param>
        /// <param name="solicitud">Mensaje de solicitud.</param>
        private respuestaWS solicitarWSSinEncriptado(String direccionWS, solicitudWS solicitud)
        {
            // Goes through the same stages and error codes as the encrypted senders, but has no
            // clsSeguridad step on either side.
            var respuesta = new respuestaWS();
            HttpWebRequest HttpRequest;

            try
            {
                 HttpRequest = (HttpWebRequest)WebRequest.Create(direccionWS);
            }
            catch (Exception ex)
            {
                respuesta.codigo = "407";
                respuesta.mensaje = ex.Message;
                return respuesta;
            }

            HttpRequest.ContentType = "application/json; charset=utf-8";
            HttpRequest.Method = "POST";

            try
            {
                using (var streamWriter = new StreamWriter(HttpRequest.GetRequestStream()))
                {
                    // The whole solicitudWS is serialized and its JSON placed, unencrypted,
                    // between single quotes under key x.
                    string json = "{\"x\":" + "'" + Newtonsoft.Json.JsonConvert.SerializeObject(solicitud) + "'" + "}";

                    streamWriter.Write(json);
                }
            }

            catch (Exception x)
            {
                respuesta.codigo = "401";
                respuesta.mensaje = x.Message;
                return respuesta;
            }

            try
            {
                HttpWebResponse httpResponse = (HttpWebResponse)HttpRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic jDe = null;
                    var result = streamReader.ReadToEnd();

                    // If either parse fails, including when d is absent and the null string is
                    // passed on, respuesta falls through unchanged and carries no message.
                    try
                    {
                        jDe = Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                        // d must itself hold JSON text, so the reply is parsed twice: once for the
                        // envelope and once into respuestaWS, which replaces the object created
                        // above.
                        respuesta = Newtonsoft.Json.JsonConvert.DeserializeObject<respuestaWS>((string)jDe.d);

                        return respuesta;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // Reached on network or HTTP-status failures; only mensaje is set.
                respuesta.mensaje = "Sin respuesta.";
            }

            return respuesta;
        }

        /// <summary>
        /// Solicita servicio web.
        /// </summary>
        /// <param name="direccionWS">Dirección del servicio web</param>
        /// <param name="solicitud">Mensaje de solicitud.</param>
        private respuestaWS solicitarWS(String direccionWS, solicitudWS solicitud)
        {
            // Encrypted sender for the license, validation and terminal methods; unlike the string
            // overload, it reports deserialization errors in mensaje instead of dropping them.
            respuestaWS respuesta = new respuestaWS();
            HttpWebRequest HttpRequest;

            try
            {
                HttpRequest = (HttpWebRequest)WebRequest.Create(direccionWS);
            }
            catch (Exception ex)
            {
                respuesta.codigo = "407";
                respuesta.mensaje = ex.Message;
                return respuesta;
            }

            HttpRequest.ContentType = "application/json; charset=utf-8";
            HttpRequest.Method = "POST";

            clsSeguridad seguridad = new clsSeguridad();

            try
            {
                using (var streamWriter = new StreamWriter(HttpRequest.GetRequestStream()))
                {
                    string json = "{\"x\":" + "'" + seguridad.Encriptar(Newtonsoft.Json.JsonConvert.SerializeObject(solicitud)) + "'" + "}";

                    streamWriter.Write(json);
                }
            }

            catch(Exception x)
            {
                respuesta.codigo = "401";
                respuesta.mensaje = x.Message;
                return respuesta;
            }

            try
            {
                HttpWebResponse httpResponse = (HttpWebResponse)HttpRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic jDe = null;
                    var result = streamReader.ReadToEnd();

                    try
                    {
                        jDe = Newtonsoft.Json.JsonConvert.DeserializeObject(result);

                        // The decrypted result is dynamic, so the DeserializeObject call below
                        // binds at run time and needs that result to be a string holding
                        // respuestaWS JSON.
                        dynamic resultadoSeguro = seguridad.Desencriptar((string)jDe.d);

                        // On success this deserialized object replaces respuesta, so codigo and
                        // mensaje come from the service.
                        respuesta = Newtonsoft.Json.JsonConvert.DeserializeObject<respuestaWS>(resultadoSeguro);

                        return respuesta;
                    }
                    catch(Exception x)
                    {
                        // A decryption or deserialization failure is reported through mensaje
                        // only; codigo is not set here.
                        respuesta.mensaje = x.Message;
                    }
                }
            }
            catch(Exception x)
            {
                // Network and HTTP-status failures get the prefix "Error." joined directly to the
                // exception text, e.g. "Error.The operation has timed out".
                respuesta.mensaje = "Error." + x.Message;
            }

            return respuesta;
        }
        /// <summary>
        /// Valida si un serial de terminal existe y es válido.
        /// </summary>
        /// <param name="sol">Solicitud con información de la venta.</param>
        /// <returns>Respuesta del servicio web.</returns>
        public respuestaWS wsValidarSerieTerminalNetpay(solicitudWS sol)
        {
            // The method name says Netpay, but the request goes to the generic
            // wsValidarSerieTerminal path.
            return solicitarWS(sol.webService + "/wsValidarSerieTerminal", sol);
        }
        /// <summary>
        /// Valida si un serial de terminal Prosepago existe y es válido.
        /// </summary>
        /// <param name="sol">Solicitud con información de la venta.</param>
        /// <returns>Respuesta del servicio web.</returns>
        public respuestaWS wsValidarTerminalProsepago(solicitudWS sol)
        {
            // Uses the same encrypted round trip as the Netpay serial check, with only the
            // endpoint path changed.
            return solicitarWS(sol.webService + "/wsValidarTerminalProsepago", sol);
        }
        /// <summary>
        /// Verifica estatus de transacción NetPay.
        /// </summary>
        /// <param name="sol">Solicitud con información de la venta.</param>
        /// <returns>Respuesta del servicio web.</returns>
        public respuestaWS wsObtenerRespuestaTransaccionNetpay(solicitudWS sol)
        {
            // The method name says Obtener, but the endpoint path is wsValidarTransaccionNetpay.
            return solicitarWS(sol.webService + "/wsValidarTransaccionNetpay", sol);
        }
        /// <summary>
        /// Requests a sale folio through the encrypted solicitarWS overload, like the other
        /// terminal calls.
        /// </summary>
        public respuestaWS wsSolicitarFolioVentaTerminalNetPay(solicitudWS sol)
        {
            return solicitarWS(sol.webService + "/wsSolicitarFolioVentaTerminalNetpay", sol);
        }
        /// <summary>
        /// Solicita servicio web que devuelve mdlEmpresaEL.
        /// </summary>
        /// <param name="direccionWS">Dirección del servicio web</param>
        /// <param name="solicitud">Mensaje de solicitud.</param>
        private mdlEmpresaEL solicitarWSConexion(String direccionWS, solicitudWS solicitud)
        {
            // Follows the encrypted solicitarWS steps but reports each failing stage as an integer
            // codigoRespuesta: 407 for the address, 404 for writing the request, 405 for parsing
            // or decrypting the reply, 400 when no response arrives.
            mdlEmpresaEL EmpresaEL = new mdlEmpresaEL();
            HttpWebRequest HttpRequest;

            try
            {
                HttpRequest = (HttpWebRequest)WebRequest.Create(direccionWS);
            }
            catch (Exception x)
            {
                EmpresaEL.codigoRespuesta = 407;
                EmpresaEL.msgRespuesta = x.Message;
                return EmpresaEL;
            }


            HttpRequest.ContentType = "application/json; charset=utf-8";
            HttpRequest.Method = "POST";

            clsSeguridad seguridad = new clsSeguridad();

            try
            {
                using (var streamWriter = new StreamWriter(HttpRequest.GetRequestStream()))
                {
                    string json = "{\"x\":" + "'" + seguridad.Encriptar(Newtonsoft.Json.JsonConvert.SerializeObject(solicitud)) + "'" + "}";

                    streamWriter.Write(json);
                }
            }

            catch (Exception x)
            {
                // Code 404 here corresponds to the "401" that the respuestaWS senders use for the
                // same stage.
                EmpresaEL.codigoRespuesta = 404;
                EmpresaEL.msgRespuesta = x.Message;
                return EmpresaEL;
            }

            try
            {
                HttpWebResponse httpResponse = (HttpWebResponse)HttpRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    dynamic jDe = null;
                    var result = streamReader.ReadToEnd();

                    try
                    {
                        jDe = Newtonsoft.Json.JsonConvert.DeserializeObject(result);

                        // Decryption happens inside the inner try, so a bad d value is reported as
                        // 405 together with the parse errors.
                        dynamic resultadoSeguro = seguridad.Desencriptar((string)jDe.d);

                        // On success the deserialized object replaces EmpresaEL, so any
                        // codigoRespuesta then comes from the service's JSON and not from this
                        // method.
                        EmpresaEL = Newtonsoft.Json.JsonConvert.DeserializeObject<mdlEmpresaEL>(resultadoSeguro);
                    }
                    catch (Exception x)
                    {
                        EmpresaEL.codigoRespuesta = 405;
                        EmpresaEL.msgRespuesta = "No se puo deserializar json. " + x.Message;
                    }
                }
            }
            catch (Exception x)
            {
                EmpresaEL.codigoRespuesta = 400;
                // Timeouts and non-success HTTP statuses raised by GetResponse land here with code
                // 400.
                EmpresaEL.msgRespuesta = "Sin respuesta. " + x.Message;
            }

            return EmpresaEL;
        }
    }
}

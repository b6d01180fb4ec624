/*
 * Downloads the bank catalog from the web service and replaces the contents of the local tblBancos
 * with it. It also reads banks from that table and adds single banks to it. obtenerBancosWS drives
 * the sync: solicitarWS posts the request, leerRespuestaWS extracts the payload string, and
 * aplicarBancos deletes every row and then inserts the received list. A null response or an empty
 * payload stops the chain and sets a message in msgRespuesta. SQL text is built by concatenation,
 * with escapar doubling quotes in string values, and the date function depends on whether the
 * connection driver is MS Access.
 */
using Telnevo.webService;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Net;

namespace Telnevo.Pagos
{
    public class clsBancos
    {
        /// <summary>
        /// Returns true only when the table was rewritten; on false, msgRespuesta says which step
        /// failed.
        /// </summary>
        public bool obtenerBancosWS(out string msgRespuesta)
        {
            HttpWebResponse respuestaWS = solicitarWS();
            if (respuestaWS == null)
            {
                msgRespuesta = "Respuesta http vacia.";
                return false;
            }
            string JsonRespuesta = leerRespuestaWS(respuestaWS);
            if (JsonRespuesta == "")
            {
                msgRespuesta = "Lectura de respuesta vacia.";
                return false;
            }
            return aplicarBancos(JsonRespuesta, out msgRespuesta);
        }
        /// <summary>
        /// Any exception is caught and reported to the caller as null, including the WebException
        /// that GetResponse throws for an HTTP error status.
        /// </summary>
        private HttpWebResponse solicitarWS()
        {
            string dominioWS = clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/wsObtenerBancos";
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(dominioWS);
                webRequest.ContentType = "application/json; charset=utf-8";
                webRequest.Method = "POST";
                using (StreamWriter streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    // The request body carries the user, company and contact data taken from the
                    // global session.
                    solicitudWS solicitud = new solicitudWS
                    {
                        usuario = clsGlobales.Current.s_Usuario.nombreCompleto,
                        contrasena = "<PASSWORD>",
                        versionTelnevo = "1.6",
                        sistOp = "Windows",
                        token = "<TOKEN>",
                        empresa = clsGlobales.Current.MiEmpresa,
                        razonSocial = clsGlobales.Current.MiReferencia,
                        direccion = clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiColonia + " " + clsGlobales.Current.MiCiudad,
                        telefono = clsGlobales.Current.MiTelefono,
                        direccionIP = "1.1.1.1",
                        idDispositivo = "0000000000000"
                    };
                    dynamic Json = JsonConvert.SerializeObject(solicitud);
                    // The serialized request is sent as the string value of a single property x,
                    // so the service receives JSON nested inside JSON.
                    string JsonData = "{\"x\":'" + Convert.ToString(Json) + "'}";
                    streamWriter.Write(JsonData);
                }
                return (HttpWebResponse)webRequest.GetResponse();
            }
            catch
            { }
            return null;
        }

        private string leerRespuestaWS(HttpWebResponse httpResponse)
        {
            //- Lee respuesta de webservice web
            using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                dynamic respuesta = null;
                string JsonResponse = streamReader.ReadToEnd();
                //- Convierte respuesta Json de webservice web a objeto respuestaWS
                try
                {
                    respuesta = JsonConvert.DeserializeObject(JsonResponse);
                }
                catch (Exception exp)
                {
                    string mens = exp.Message;
                    return "";
                }
                // The service wraps its result in property d, which is itself a JSON string that
                // aplicarBancos deserializes a second time; a body that does not parse returns an
                // empty string instead.
                return Convert.ToString(respuesta.d);
            }
        }
        private bool eliminarTodosBancos()
        {
            string sentencia = "delete from tblbancos";
            return clsConexion.EjecutarComando(sentencia, false);
        }
        private static string escapar(string valor)
        {
            // Doubles single quotes so the value can sit inside a SQL literal, e.g. O'Brien
            // becomes O''Brien; null stays null and concatenates as an empty literal.
            return valor == null ? null : valor.Replace("'", "''");
        }
        private bool aplicarBancos(string json, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                // The whole table is emptied before any insert, so a failure after this point
                // leaves it without banks.
                respuestaWS respuestaBancosWS = JsonConvert.DeserializeObject<respuestaWS>(json);
                //limpiamos tabla de bancos
                if (!eliminarTodosBancos())
                {
                    msgRespuesta = "No se pudo limpiar tabla de bancos.";
                    return false;
                }
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    //- Guarda datos en tabla bancos
                    foreach (respuestaWS.objetoLista bancos in respuestaBancosWS.lista)
                    {
                        // The Access path inserts one row per bank through guardarBanco and
                        // returns true whatever each insert returns; valor2 is stored as the bank
                        // name and valor1 as the RFC.
                        guardarBanco(bancos.valor2, bancos.valor1);
                    }
                    return true;
                }

                // Other drivers get a single multi-row INSERT; with two banks and user 5 it reads
                // values('A','X',5,getdate()),('B','Y',5,getdate()) once the trailing comma is cut
                // off below.
                string sentencia = "Insert into tblBancos(Banco, rfc, idempleadoa, fechaa) values";
                foreach (respuestaWS.objetoLista bancos in respuestaBancosWS.lista)
                {
                    sentencia += "('" + escapar(bancos.valor2) + "','" + escapar(bancos.valor1) + "'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",getdate()),";
                }
                return clsConexion.EjecutarComando(sentencia.Substring(0, sentencia.Length - 1), true);
            }
            catch
            {
                msgRespuesta = "No se pudo aplicar lista de bancos a tabla.";
            }
            return false;
        }
        public DataTable obtenerBancos()   //listado de bancos 
        {
            string sentencia = "SELECT banco from tblbancos";
            return clsConexion.GetData(sentencia);
        }
        public string obtenerRFCBanco(string banco)	  
        {
            // Matches with LIKE on the escaped name and returns the rfc of the first matching row,
            // or an empty string when no row matches.
            string sentencia = "SELECT rfc from tblbancos where banco like '" + escapar(banco) + "'";
            DataTable dtbl = clsConexion.GetData(sentencia);
            using (DataTableReader dtr = new DataTableReader(dtbl))
            {
                while (dtr.Read())
                {
                    return Utilerias.clsUtilerias.esNulo(dtr["rfc"].ToString(), "");
                }
            }
            return "";
        }
        public bool guardarBanco(string banco, string RFC)
        {
            // Only the empty string is rejected; a null name passes and is stored as an empty
            // literal.
            if ( banco == "")
                return false;
            string tolktip = "getdate()";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                tolktip = "now()";
            }
            // tolktip holds the current-date function for the active driver, now() for Access and
            // getdate() otherwise.
            return clsConexion.EjecutarComando("INSERT INTO [TblBancos]([Banco],[FechaA],[IdempleadoA],[RFC]) VALUES ('" + escapar(banco) + "'," + tolktip + "," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",'" + escapar(RFC) + "')", false);
        }
    }
}

/*
 * Keeps the local table of SAT product keys. It reads the table, checks whether one key or any row
 * exists, adds a single key after validation, and checks an invoice's lines against the table. A
 * refresh runs three steps in order: request the full key list from a web service, unwrap the
 * response, then replace the table contents with batched inserts, restoring a snapshot if a batch
 * fails. Status text for the refresh goes into the msgRespuesta field, the single-key insert
 * reports through the model's msgRespuesta, and the invoice check reports through an out
 * parameter.
 */
using Telnevo.Conexiones;
using Telnevo.webService;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;

namespace Telnevo.Articulos
{
    public class clsProductoSAT
    {
        /// <summary>
        /// Written only by the refresh steps and never reset at the start of a refresh, so a
        /// failure at the read step leaves whatever text an earlier call wrote.
        /// </summary>
        public string msgRespuesta;
        public DataTable cargarClavesProductoSAT()
        {
            return clsConexion.GetData("select claveProducto, descripcion from tblclavesProductoSAT");
        }
        public bool existeClaveProductoSAT(string claveProducto)
        {
            // Returns true on the first matching row read; with no match the loop never runs and
            // the result is false.
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select claveProducto from tblClavesProductoSAT where claveProducto like '" + escaparSQL(claveProducto) + "'")))
            {
                while (dr.Read())
                {
                    if (dr.HasRows)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public bool hayRegistrosClaveProductoSAT()
        {
            // top 1 limits the read to one row, so the result is true exactly when the table has
            // at least one key.
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select top 1 claveProducto from tblClavesProductoSAT")))
            {
                while (dr.Read())
                {
                    if (dr.HasRows)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clears every key; the refresh calls it before loading new batches and again when it
        /// rolls back.
        /// </summary>
        private bool eliminarTodoClavesProductoSAT()
        {
            return clsConexion.EjecutarComando("delete from tblClavesProductoSAT", false);
        }
        /// <summary>
        /// Rejects an empty or whitespace-only key, then a key already present, writing the reason
        /// into rf.msgRespuesta; only a key that passes both checks reaches the insert.
        /// </summary>
        public bool guardarNuevoClaveProductoSAT(mdlClaveProductoSAT rf)
        {
            if (rf.claveProducto.Trim() == "")
            {
                rf.msgRespuesta = "Clave vacía.";
                return false;
            }
            if (new clsProductoSAT().existeClaveProductoSAT(rf.claveProducto))
            {
                rf.msgRespuesta = "Ya existe clave producto SAT " + rf.claveProducto;
                return false;
            }
            return insertarClaveProductoSAT(rf);
        }
        /// <summary>
        /// Both the key and the description pass through escaparSQL before being placed in the
        /// statement.
        /// </summary>
        private bool insertarClaveProductoSAT(mdlClaveProductoSAT rf)
        {
            return clsConexion.EjecutarComando("insert into tblClavesProductoSAT(claveProducto, descripcion) values ('" + escaparSQL(rf.claveProducto) + "','" + escaparSQL(rf.descripcion) + "')", true);
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, e.g. ab'c
        /// becomes ab''c; null is returned as null.
        /// </summary>
        private static string escaparSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        /// <summary>
        /// Returns true whenever the scan completes, even if some lines have missing or unknown
        /// keys; those findings are only in msgRespuesta. False means an exception stopped the
        /// scan.
        /// </summary>
        public bool validarClaveProductoSATFactura(string serieFactura, string idFactura, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                using (DataTableReader dr = new DataTableReader(new Telnevo.Facturas.clsFactura().cargarDetalleFactura(serieFactura, idFactura)))
                {
                    // An invoice with no detail lines counts as a successful check.
                    if (!dr.HasRows)
                    {
                        msgRespuesta = "No hay registros.";
                        return true;
                    }
                    clsProductoSAT objClsProductoSAT = new clsProductoSAT();
                    string resul = "";
                    while (dr.Read())
                    {
                        resul += "\r\nRevisando " + dr["codigoArt"].ToString() + " " + dr["descripcion"].ToString()+ " Clave: [" + dr["claveProd"].ToString() + "]";
                        // An empty key on a line is reported but not treated as an error, since
                        // the message says the default key applies.
                        if (dr["claveProd"].ToString() == "")
                        {
                            resul += "...Clave vacía, usa la predeterminada\r\n";
                        }
                        else
                        {
                            if (!objClsProductoSAT.existeClaveProductoSAT(dr["claveProd"].ToString()))
                            {
                                resul += "...No existe registro de claveProducto\r\n";
                            }
                            else
                            {
                                resul += "...ok";
                            }
                        }
                    }
                    msgRespuesta += resul;
                    return true;
                }
            }
            catch (Exception ex)
            {
                msgRespuesta += "\r\n" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Each step stops the chain on failure: a null response or an empty unwrapped body returns
        /// false, and only the apply step can report a completed refresh.
        /// </summary>
        public bool obtenerClavesProductoSATWS(string versionOS, string idUsuario)
        {
            HttpWebResponse httpResponse = solicitarClavesProductoSATWS(versionOS, idUsuario);
            if (httpResponse == null)
            {
                return false;
            }
            string readText = leerRespuestaClaveProductoSATWS(httpResponse);
            if (readText == "")
            {
                return false;
            }
            return aplicarClavesProductoSATWS(readText, idUsuario);
        }
        private HttpWebResponse solicitarClavesProductoSATWS(string versionOS, string idUsuario)
        {
            string url = Globales.clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/" + "wsObtenerClavesProductoSAT";
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Method = "POST";
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    solicitudWS objSolicitudWS = new solicitudWS();
                    objSolicitudWS.usuario = idUsuario;
                    objSolicitudWS.contrasena = "<contrasena-ws>";
                    objSolicitudWS.versionTelnevo = versionOS;
                    objSolicitudWS.sistOp = "Windows";
                    objSolicitudWS.token = "<token-ws>";
                    objSolicitudWS.empresa = Globales.clsGlobales.Current.MiEmpresa;
                    objSolicitudWS.razonSocial = Globales.clsGlobales.Current.MiReferencia;
                    objSolicitudWS.direccion = Globales.clsGlobales.Current.MiCalleNum + " " + Globales.clsGlobales.Current.MiColonia + " " + Globales.clsGlobales.Current.MiCiudad;
                    objSolicitudWS.telefono = Globales.clsGlobales.Current.MiTelefono;
                    objSolicitudWS.direccionIP = "1.1.1.1";
                    objSolicitudWS.idDispositivo = "0000000000000";
                    var objSerialize = JsonConvert.SerializeObject(objSolicitudWS);
                    // The serialized request is embedded as a single-quoted string under property
                    // x, so the service receives the whole request as one text parameter.
                    string json = "{\"x\":'" + Convert.ToString(objSerialize) + "'}";
                    streamWriter.Write(json);
                }
                // The response is handed to the caller; leerRespuestaClaveProductoSATWS consumes
                // and closes its stream.
                return (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (Exception ex)
            {
                // Any failure while connecting, writing or receiving, including an error status
                // raised by GetResponse, ends here and yields null.
                msgRespuesta = "No se pudo solicitar WS. " + ex.Message;
            }
            return null;
        }
        private string leerRespuestaClaveProductoSATWS(HttpWebResponse httpResponse)
        {
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                // The body is parsed as JSON; if parsing fails the method returns an empty string,
                // which obtenerClavesProductoSATWS treats as failure.
                dynamic objResponseWS = null;
                string result = streamReader.ReadToEnd();
                try
                {
                    objResponseWS = JsonConvert.DeserializeObject(result);
                }
                catch
                {
                    return "";
                }
                // The d property holds the inner JSON text, which aplicarClavesProductoSATWS
                // deserializes a second time.
                return Convert.ToString(objResponseWS.d);
            }
        }
        private bool aplicarClavesProductoSATWS(string json, string idUsuario)
        {
            try
            {
                // Each list item supplies the key in valor1 and the description in valor2.
                respuestaWS objRespuestaWS = JsonConvert.DeserializeObject<webService.respuestaWS>(json);
                string instrucSQL = "insert into tblClavesProductoSAT(claveProducto, descripcion) values";
                string instrucComClavesPorSQL = "";
                List<string> lotes = new List<string>();
                int i = 0;
                bool hayClaves = false;
                foreach (respuestaWS.objetoLista item in objRespuestaWS.lista)
                {
                    // Quotes are stripped here rather than doubled, and each tuple ends with a
                    // comma that is cut off when its batch is closed.
                    instrucComClavesPorSQL += "('"+item.valor1.Replace("'","")+"','"+item.valor2.Replace("'", "") + "'),";
                    hayClaves = true;
                    i++;
                    // Closes a batch every 1000 rows, so each insert statement holds at most 1000
                    // tuples; for example, 2500 keys give batches of 1000, 1000 and 500.
                    if (i == 1000)
                    {
                        lotes.Add(instrucSQL + instrucComClavesPorSQL.Substring(0, instrucComClavesPorSQL.Length - 1));
                        i = 0;
                        instrucComClavesPorSQL = "";
                    }
                }
                // An empty list returns before the snapshot and delete, so the existing keys stay
                // untouched.
                if(!hayClaves)
                {
                    msgRespuesta = "Servidor devolvió lista vacía";
                    return false;
                }
                // Adds the final partial batch; when the count is an exact multiple of 1000
                // nothing is left over.
                if(instrucComClavesPorSQL != "")
                {
                    lotes.Add(instrucSQL + instrucComClavesPorSQL.Substring(0, instrucComClavesPorSQL.Length - 1));
                }
                // The current keys are copied first and put back if any batch fails.
                DataTable respaldo = cargarClavesProductoSAT();
                // If the snapshot can't be read or the delete fails, no batch runs.
                if (respaldo == null || !eliminarTodoClavesProductoSAT())
                {
                    msgRespuesta = "No se pudo limpiar tabla claves de producto SAT.";
                    return false;
                }
                foreach (string lote in lotes)
                {
                    if (!clsConexion.EjecutarComando(lote, ""))
                    {
                        // Rollback clears any batches already inserted, then reinserts the
                        // snapshot one row at a time.
                        eliminarTodoClavesProductoSAT();
                        foreach (DataRow r in respaldo.Rows)
                        {
                            insertarClaveProductoSAT(new mdlClaveProductoSAT { claveProducto = r["claveProducto"].ToString(), descripcion = r["descripcion"].ToString() });
                        }
                        msgRespuesta = "No se pudo ejecutar comando sql.";
                        return false;
                    }
                }
                msgRespuesta = "Operación satisfactoria.";
                return true;
            }
            catch
            {
                // Also reached when the payload lacks a list or an item has a null value.
                msgRespuesta = "No se pudo aplicar lista de claves de producto SAT a tabla.";
            }
            return false;
        }
    }

    /// <summary>
    /// Carries a key and its description into guardarNuevoClaveProductoSAT, which writes the
    /// rejection reason back into msgRespuesta.
    /// </summary>
    public class mdlClaveProductoSAT
    {
        public string claveProducto { get; set; }
        public string descripcion { get; set; }
        public string msgRespuesta { get; set; }
    }
}

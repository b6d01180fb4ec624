/*
 * Manages fiscal regime rows in tblRegimenFiscal: listing them, reading one by id, adding,
 * changing and deleting. Each operation is built as SQL text and run through clsConexion, and
 * string values have their quotes doubled by escaparSql. Refused saves report their reason through
 * the model's msgRespuesta, while the web-service steps report through this class's own
 * msgRespuesta field. obtenerRegimenesFiscalesWS posts a JSON request, reads the reply's d member,
 * deserializes it into a list and replaces the whole table with that list. Before the table is
 * cleared, a copy of the old rows is loaded so they can be reinserted if a later step fails or
 * throws.
 */
using ClosedXML.Excel;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Net;

namespace Telnevo.Generales
{
    class clsRegimenFiscal
    {
        /// <summary>
        /// Set by solicitarWS and aplicarRegimenFiscalesWS to describe progress or the last
        /// failure; the add and modify methods write to the model's msgRespuesta instead.
        /// </summary>
        public string msgRespuesta;
        /// <summary>
        /// Returns every column of every row; aplicarRegimenFiscalesWS also uses it as the backup
        /// copy before clearing the table.
        /// </summary>
        public DataTable cargarRegimenFiscales()
        {
            return clsConexion.GetData("select * from tblRegimenFiscal");
        }
        public mdlRegimenFiscal obtenerRegimenFiscal(string idRegimen)
        {
            // The id is concatenated unquoted into the query below, so non-numeric input returns
            // null before any query runs.
            if (!clsUtilerias.esNumerico(idRegimen))
                return null;
            using (DataTableReader dtr = new DataTableReader(clsConexion.GetData2("select * from tblregimenfiscal where id = " + idRegimen)))
            {
                if (!dtr.HasRows)
                    return null;
                mdlRegimenFiscal oRegimenFiscal = new mdlRegimenFiscal();
                // Only the first row is used, because the loop returns on its first pass.
                while (dtr.Read())
                {
                    oRegimenFiscal.idRegimen = dtr["id"].ToString();
                    oRegimenFiscal.regimenFiscal = dtr["regimenFiscal"].ToString();
                    return oRegimenFiscal;
                }
            }
            // Reached only if the reader reports rows but Read yields none.
            return null;
        }
        public bool existeRegimen(string idRegimen)
        {
            // The id goes inside a quoted literal after escaparSql doubles its quotes; for example
            // 6'01 becomes 6''01.
            using (DataTableReader dtr = new DataTableReader(clsConexion.GetData("select id from tblregimenFiscal where id = '" + escaparSql(idRegimen) + "'")))
            {
                if (!dtr.HasRows)
                {
                    return false;
                }
                // Returns true on the first row read; the loop never goes past it.
                while (dtr.Read())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Checks run in order: numeric id, id not already present, non-empty name. The first check
        /// that fails sets rf.msgRespuesta and returns false without touching the table.
        /// </summary>
        public bool guardarNuevoRegimenFiscal(mdlRegimenFiscal rf)
        {
            if (!clsUtilerias.esNumerico(rf.idRegimen))
            {
                rf.msgRespuesta = "id regimen no es numérico";
                return false;
            }
            if (new clsRegimenFiscal().existeRegimen(rf.idRegimen))
            {
                rf.msgRespuesta = "Ya existe regimen " + rf.idRegimen;
                return false;
            }
            if (rf.regimenFiscal.Trim() == "")
            {
                rf.msgRespuesta = "Introduzca regimen fiscal e intente de nuevo.";
                return false;
            }
            // The insert result is returned directly, so a failed insert leaves rf.msgRespuesta
            // unchanged.
            return clsConexion.EjecutarComando("insert into tblRegimenFiscal(id, regimenFiscal) values ('" + escaparSql(rf.idRegimen) + "','" + escaparSql(rf.regimenFiscal) + "')", true);
        }
        public bool guardarModificado(string viejoIdRegimen, mdlRegimenFiscal nuevoRF)
        {
            if (!clsUtilerias.esNumerico(nuevoRF.idRegimen))
            {
                nuevoRF.msgRespuesta = "id regimen no es numérico";
                return false;
            }
            // The duplicate check is skipped when the id is unchanged, so editing only the name of
            // regime 601 does not collide with itself. Both ids are compared as integers, so 0601
            // and 601 count as equal.
            if (Convert.ToInt32(nuevoRF.idRegimen) != Convert.ToInt32(viejoIdRegimen) && existeRegimen(nuevoRF.idRegimen))
            {
                nuevoRF.msgRespuesta = "Ya existe regimen fiscal " + nuevoRF.idRegimen;
                return false;
            }
            if (nuevoRF.regimenFiscal.Trim() == "")
            {
                nuevoRF.msgRespuesta = "Introduzca regimen fiscal e intente de nuevo.";
                return false;
            }
            // The row is found by the old id, which lets the id itself change in the same
            // statement.
            if (!clsConexion.EjecutarComando("update tblRegimenFiscal set id = '" + escaparSql(nuevoRF.idRegimen) + "', regimenFiscal = '" + escaparSql(nuevoRF.regimenFiscal) + "'" +
                " where id = '" + escaparSql(viejoIdRegimen) + "'", true))
            {
                nuevoRF.msgRespuesta = "No se pudo guardar modificación.";
                return false;
            }
            return true;
        }
        public bool eliminarRegimenFiscal(string idRegimenFiscal)
        {
            if (!clsUtilerias.esNumerico(idRegimenFiscal))
                return false;
            // The numeric check above is what lets the id go into the statement unquoted.
            return clsConexion.EjecutarComando("delete from tblRegimenFiscal where id = " + idRegimenFiscal, true);
        }

        /// <summary>
        /// Removes every row. Only aplicarRegimenFiscalesWS and restaurarRegimenesFiscales call it.
        /// </summary>
        private bool eliminarTodoRegimenesFiscales()
        {
            return clsConexion.EjecutarComando("delete from tblRegimenFiscal", false);
        }

        private static string escaparSql(string valor)
        {
            // Null becomes an empty string, and each single quote is doubled as the SQL literal
            // escape.
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns false if the request fails, the reply cannot be parsed, or applying the list
        /// fails. A failed request or a failed apply also leaves the reason in msgRespuesta.
        /// </summary>
        public bool obtenerRegimenesFiscalesWS(string versionOS, string idUsuario)
        {
            HttpWebResponse httpResponse = solicitarWS(versionOS, idUsuario);
            if (httpResponse == null)
                return false;

            string json = leerRespuestaWS(httpResponse);
            if (json == "")
                return false;

            return aplicarRegimenFiscalesWS(json, idUsuario);
        }
        private HttpWebResponse solicitarWS(string versionOS, string idUsuario)
        {
            // The service path is appended to the configured domain.
            string urlWS = clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/wsObtenerRegimenFiscales";
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(urlWS);
                {
                    httpWebRequest.ContentType = "application/json; charset=utf-8";
                    httpWebRequest.Method = "POST";
                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        webService.solicitudWS objSolWS = new webService.solicitudWS();
                        objSolWS.usuario = idUsuario;
                        objSolWS.contrasena = "<contrasena>";
                        objSolWS.versionTelnevo = versionOS;
                        objSolWS.sistOp = "Windows";
                        objSolWS.token = "<token>";
                        objSolWS.empresa = clsGlobales.Current.MiEmpresa;
                        objSolWS.razonSocial = clsGlobales.Current.MiReferencia;
                        objSolWS.direccion = clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiColonia + " " + clsGlobales.Current.MiCiudad;
                        objSolWS.telefono = clsGlobales.Current.MiTelefono;
                        objSolWS.direccionIP = "1.1.1.1";
                        objSolWS.idDispositivo = "0000000000000";
                        object d = Newtonsoft.Json.JsonConvert.SerializeObject(objSolWS);
                        // The serialized request is embedded as a single-quoted string in member
                        // x, so the service receives one parameter that holds the whole JSON text.
                        string json = "{\"x\":'" + Convert.ToString(d) + "'}";
                        streamWriter.Write(json);
                    }

                    // GetResponse also throws for error status codes, so those end in the catch
                    // and return null.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    return httpResponse;
                }
            }
            catch (Exception ex)
            {
                // The caller sees only null; the reason is kept in msgRespuesta.
                msgRespuesta = "No se pudo solicitar WS. " + ex.Message;
            }
            return null;
        }
        private String leerRespuestaWS(HttpWebResponse httpResponse)
        {
            // Disposing the reader also closes the response stream.
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                dynamic dynObj = null;
                string todoTexto = streamReader.ReadToEnd();

                try
                {
                    dynObj = Newtonsoft.Json.JsonConvert.DeserializeObject(todoTexto);
                }
                catch
                {
                    // A reply that cannot be parsed becomes the empty string, which
                    // obtenerRegimenesFiscalesWS treats as failure.
                    return "";
                }
                // ASMX JSON services wrap their return value in member d; here that value is
                // itself JSON text that aplicarRegimenFiscalesWS deserializes.
                return Convert.ToString(dynObj.d);
            }
        }
        private bool aplicarRegimenFiscalesWS(String json, string idUsuario)
        {
            DataTable respaldo = null;
            try
            {
                // Each list entry carries the id in valor1 and the name in valor2.
                webService.respuestaWS objRespWS = (webService.respuestaWS)JsonConvert.DeserializeObject<webService.respuestaWS>(json);
                if (objRespWS == null || objRespWS.lista == null)
                {
                    msgRespuesta = "No se pudo aplicar lista de regimen fiscal a tabla.";
                    return false;
                }
                respaldo = cargarRegimenFiscales();

                // The table is emptied before any new row is inserted. If an insert fails later,
                // the previous rows are put back from the copy taken above.
                if (!eliminarTodoRegimenesFiscales())
                {
                    msgRespuesta = "No se pudo limpiar tabla de regimen fiscal.";
                    return false;
                }
                // This message stays in msgRespuesta on success, and also when an insert is
                // refused in the loop below.
                msgRespuesta = "Se ha limpiado tabla de regimen fiscal.";

                // The list was checked for null before the table was emptied.
                foreach(webService.respuestaWS.objetoLista o in objRespWS.lista)
                {
                    mdlRegimenFiscal oRF = new mdlRegimenFiscal();
                    oRF.idRegimen = o.valor1;
                    oRF.regimenFiscal = o.valor2;
                    // Each entry goes through the same validation as a manual add. The first
                    // refused entry restores the old rows and stops the loop. A null name from the
                    // service throws at the Trim call instead, which is handled by the catch
                    // below.
                    if (!guardarNuevoRegimenFiscal(oRF))
                    {
                        restaurarRegimenesFiscales(respaldo);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                msgRespuesta = "No se pudo aplicar lista de regimen fiscal a tabla.";
                // Exceptions from deserializing, loading the copy, clearing or inserting all end
                // here. If the copy was never loaded, respaldo is null and restoring does nothing.
                restaurarRegimenesFiscales(respaldo);
            }
            return false;
        }
        private void restaurarRegimenesFiscales(DataTable respaldo)
        {
            // A null copy means the table was never cleared, so there is nothing to put back.
            if (respaldo == null)
                return;
            try
            {
                // Removes rows already inserted from the service, so restored ids cannot collide
                // with them.
                eliminarTodoRegimenesFiscales();
                // Positional ? markers are bound by order under OleDb, so these values need no
                // quote escaping. A false result does not stop the loop, but an exception ends the
                // restore at that row, and the catch swallows it.
                foreach (DataRow r in respaldo.Rows)
                    clsConexion.EjecutarComando("insert into tblRegimenFiscal(id, regimenFiscal) values (?, ?)", new System.Collections.Generic.List<System.Data.OleDb.OleDbParameter> { new System.Data.OleDb.OleDbParameter("@id", r["id"].ToString()), new System.Data.OleDb.OleDbParameter("@regimenFiscal", r["regimenFiscal"].ToString()) });
            }
            catch
            {
            }
        }
    }
    /// <summary>
    /// Carries one regime between the calling code and the table methods. msgRespuesta is filled by
    /// guardarNuevoRegimenFiscal and guardarModificado with the reason a save was refused.
    /// </summary>
    class mdlRegimenFiscal
    {
        public string idRegimen { get; set; }
        public string regimenFiscal { get; set; }
        public string msgRespuesta { get; set; }
    }
}

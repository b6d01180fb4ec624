/*
 * Keeps the local table of payment forms (tblFormasPago) and supplies the lists that payment
 * screens use. obtenerFormasPagoWS runs in three steps: solicitarWS posts the request,
 * leerRespuestaWS pulls the inner JSON string out of the reply, and aplicarFormasPagoWS replaces
 * the whole table with the list it holds. The other methods read, validate, insert, update or
 * delete single rows by building SQL text, with textoSQL doubling quotes in every text value.
 * Fixed in-memory tables supply payment methods, payment conditions and, when the table is empty,
 * a default payment-form list. The SQL date function depends on whether clsConexion reports the
 * "MS Access" driver.
 */
namespace Telnevo.Pagos
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using Conexiones;
    using Telnevo.Articulos;
    using Telnevo.Globales;
    using Telnevo.Utilerias;
    using Telnevo.webService;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;

    public class clsFormaPago
    {
        /// <summary>
        /// Set by the web-service methods on each failure and on the table clear; guardarNuevo and
        /// guardarModificado report through the model's own msgRespuesta instead.
        /// </summary>
        public string msgRespuesta
        {
            get;
            set;
        }

        /// <summary>
        /// Returns false as soon as a step fails, leaving the reason in msgRespuesta; true only
        /// when aplicarFormasPagoWS reports success.
        /// </summary>
        public bool obtenerFormasPagoWS(string versionOS, string idUsuario)
        {
            HttpWebResponse webResponse = solicitarWS(versionOS, idUsuario);
            // solicitarWS has already set msgRespuesta when it returns null.
            if (webResponse == null)
            {
                return false;
            }

            string respuesta = leerRespuestaWS(webResponse);
            // leerRespuestaWS returns "" when the body is not valid JSON.
            if (respuesta == "")
            {
                msgRespuesta = "Respuesta vacia.";
                return false;
            }

            return aplicarFormasPagoWS(respuesta, idUsuario);
        }

        /// <summary>
        /// Sends a POST whose JSON body describes the user and the company taken from clsGlobales,
        /// then returns the response, or null with msgRespuesta set if building, sending or
        /// receiving throws. GetResponse also throws for HTTP error statuses, so those end up in
        /// the catch as well.
        /// </summary>
        private HttpWebResponse solicitarWS(string versionOS, string idUsuario)
        {
            //CREAR OBJETO QUE SE ENVIARÁ A WEBSERVICE
            string urlWS = clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/wsObtenerFormasPago";
            try
            {
                HttpWebRequest httpWebRequest;
                httpWebRequest = ((HttpWebRequest)(WebRequest.Create(urlWS)));
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Method = "POST";
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    solicitudWS ws = new solicitudWS();
                    ws.usuario = idUsuario;
                    ws.contrasena = "<password>";
                    ws.versionTelnevo = versionOS;
                    ws.sistOp = "Windows";
                    ws.token = "<token>";
                    ws.empresa = Globales.clsGlobales.Current.MiEmpresa;
                    ws.razonSocial = Globales.clsGlobales.Current.MiReferencia;
                    // The address is street, neighborhood and city joined with single spaces.
                    ws.direccion = Globales.clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiColonia + " " + clsGlobales.Current.MiCiudad;
                    ws.telefono = Globales.clsGlobales.Current.MiTelefono;
                    ws.direccionIP = "1.1.1.1";
                    ws.idDispositivo = "0000000000000";
                    var json = JsonConvert.SerializeObject(ws);
                    string code;
                    // Wraps the serialized request as a single-quoted string under one property x,
                    // so a json of {"a":"1"} is sent as {"x":'{"a":"1"}'}.
                    code = (Convert.ToString(("{\"x\":'" + json)) + "'}");
                    streamWriter.Write(code);
                }

                // Ejecutar el llamado del WS

                HttpWebResponse httpResponse = ((HttpWebResponse)(httpWebRequest.GetResponse()));
                return httpResponse;
            }
            catch (Exception e)
            {
                msgRespuesta = "No se pudo solicitar WS. " + e.Message;
            }

            return null;
        }

        /// <summary>
        /// Parses the body as JSON and returns its d property as a string; the caller parses that
        /// string again as respuestaWS.
        /// </summary>
        private string leerRespuestaWS(HttpWebResponse httpResponse)
        {
            using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                dynamic respuesta = null;
                var result = streamReader.ReadToEnd();
                try
                {
                    respuesta = JsonConvert.DeserializeObject(result);
                }
                catch
                {
                    return "";
                }

                return Convert.ToString(respuesta.d);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. Null stays null, and concatenating null gives "", so the literal comes
        /// out as ''.
        /// </summary>
        private static string textoSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Rejects a non-numeric idUsuario first because it is put unquoted into the INSERT as
        /// uAlta. The table is then emptied before any row is written, and nothing restores it if a
        /// later step throws.
        /// </summary>
        private bool aplicarFormasPagoWS(string json, string idUsuario)
        {
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                msgRespuesta = "Usuario inválido " + idUsuario;
                return false;
            }

            try
            {
                respuestaWS r = JsonConvert.DeserializeObject<respuestaWS>(json);
                string strSQL = "delete from tblFormasPago";
                if (!clsConexion.EjecutarComando(strSQL, false))
                {
                    this.msgRespuesta = "No se pudo limpiar tabla de formas de pago.";
                    return false;
                }
                else
                {
                    this.msgRespuesta = "Se ha limpiado tabla de formas de pago.";
                }

                strSQL = "Insert into tblFormasPago(formaPago, requiereCtabancaria, uAlta, fAlta, baja, requiereTerminal) values";
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    // On Access each row is inserted with its own command, the results are
                    // ignored, and true is returned even if some inserts fail.
                    foreach (respuestaWS.objetoLista o in r.lista)
                    {
                        // A value of "false" in any letter case becomes 0, and any other text
                        // becomes 1. The list objects are overwritten in place.
                        if (o.valor2.ToUpper() == "FALSE")
                        {
                            o.valor2 = "0";
                        }
                        else
                        {
                            o.valor2 = "1";
                        }

                        if (o.valor4.ToUpper() == "FALSE")
                        {
                            o.valor4 = "0";
                        }
                        else
                        {
                            o.valor4 = "1";
                        }

                        // A null valor2 or valor4 makes ToUpper throw, which the catch below turns
                        // into false.
                        clsConexion.EjecutarComando(strSQL + "('" + textoSQL(o.valor1) + "'," + o.valor2 + "," + idUsuario + ",now(), 0," + o.valor4 + ");", false);
                    }

                    return true;
                }
                else
                {
                    // Other drivers get one multi-row INSERT with one value tuple per item, each
                    // ending in a comma, which the Substring below removes.
                    foreach (respuestaWS.objetoLista o in r.lista)
                    {
                        strSQL = strSQL + "('" + textoSQL(o.valor1) + "','" + textoSQL(o.valor2) + "'," + idUsuario + ",getdate(), 0,'" + textoSQL(o.valor4) + "'),";
                    }

                    return clsConexion.EjecutarComando(strSQL.Substring(0, strSQL.Length - 1), true);
                }
            }
            catch
            {
                msgRespuesta = "No se pudo aplicar lista de formas de pago a tabla.";
            }

            return false;
        }

        /// <summary>
        /// Returns the stored rows ordered by name. When there are none, the same DataTable is
        /// reshaped into a four-column default list of 26 entries, so columns such as
        /// codigoArticulo, baja, fAlta and uAlta exist only when the data comes from the database.
        /// </summary>
        public DataTable obtenerFormasPago(bool soloRequiereTerminal = false)
        {
            DataTable dt = clsConexion.GetData2("SELECT formaPago, requiereCtaBancaria, requiereTerminal, recargoPorcentual, codigoArticulo, baja, fAlta, uAlta from tblFormasPago order by formaPago");
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                // Columns added by name alone are string columns, so the false, true and 0 values
                // below are stored as the texts "False", "True" and "0".
                dt.Columns.Clear();
                dt.Columns.Add("formaPago");
                dt.Columns.Add("requiereCtaBancaria");
                dt.Columns.Add("requiereTerminal");
                dt.Columns.Add("recargoPorcentual");
                dt.Rows.Clear();

                // Only 02, 03, 04 and 28 require a bank account, and only 04 and 28 also require a
                // terminal. Every default has a surcharge of 0.
                dt.Rows.Add(new object[] { "01 Efectivo", false, false, 0 });
                dt.Rows.Add(new object[] { "02 Cheque", true, false, 0 });
                dt.Rows.Add(new object[] { "03 Transferencia", true, false, 0 });
                dt.Rows.Add(new object[] { "04 Tarjeta de crédito", true, true, 0 });
                dt.Rows.Add(new object[] { "05 Monederos electrónicos", false, false, 0 });
                dt.Rows.Add(new object[] { "06 Dinero electrónico", false, false, 0 });
                dt.Rows.Add(new object[] { "07 Tarjetas digitales", false, false, 0 });
                dt.Rows.Add(new object[] { "08 Vales de despensa", false, false, 0 });
                dt.Rows.Add(new object[] { "09 Bienes", false, false, 0 });
                dt.Rows.Add(new object[] { "10 Servicio", false, false, 0 });
                dt.Rows.Add(new object[] { "11 por cuenta de tercero", false, false, 0 });
                dt.Rows.Add(new object[] { "12 Dación en pago", false, false, 0 });
                dt.Rows.Add(new object[] { "13 Pago por subrogación", false, false, 0 });
                dt.Rows.Add(new object[] { "14 Pago por consignación", false, false, 0 });
                dt.Rows.Add(new object[] { "15 Condonación", false, false, 0 });
                dt.Rows.Add(new object[] { "16 Cancelación", false, false, 0 });
                dt.Rows.Add(new object[] { "17 Compensación", false, false, 0 });
                dt.Rows.Add(new object[] { "23 Novación", false, false, 0 });
                dt.Rows.Add(new object[] { "24 Confusión", false, false, 0 });
                dt.Rows.Add(new object[] { "25 Remisión de deuda", false, false, 0 });
                dt.Rows.Add(new object[] { "26 Prescripción o caducidad", false, false, 0 });
                dt.Rows.Add(new object[] { "28 Tarjeta de Débito", true, true, 0 });
                dt.Rows.Add(new object[] { "29 Tarjeta de servicios", false, false, 0 });
                dt.Rows.Add(new object[] { "30 Aplicación de anticipos", false, false, 0 });
                dt.Rows.Add(new object[] { "98 NA", false, false, 0 });
                dt.Rows.Add(new object[] { "99 Otros", false, false, 0 });

                return dt;
            }
        }

        /// <summary>
        /// Builds a new table with the two method keys and their descriptions each time it is
        /// called. It has no database access.
        /// </summary>
        public DataTable obtenerMetodosPago()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("clave");
            dt.Columns.Add("descripcion");
            dt.Rows.Add(new object[] { "PUE", "Pago en una sola exhibición" });
            dt.Rows.Add(new object[] { "PPD", "Pago en parcialidades o diferido" });
            return dt;
        }

        /// <summary>
        /// Returns seven fixed conditions in a single column named Condicion.
        /// </summary>
        public DataTable obtenerCondicionesPago()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Condicion");
            dt.Rows.Add(new object[] { "A contraentrega" });
            dt.Rows.Add(new object[] { "Pago anticipado" });
            dt.Rows.Add(new object[] { "1 mes" });
            dt.Rows.Add(new object[] { "2 meses" });
            dt.Rows.Add(new object[] { "3 meses" });
            dt.Rows.Add(new object[] { "6 meses" });
            dt.Rows.Add(new object[] { "12 meses" });
            return dt;
        }

        /// <summary>
        /// LIKE without added wildcards matches the exact name, except that % or _ inside the name
        /// act as patterns. The method returns true on the first row read.
        /// </summary>
        public bool existeFormaPago(string formaPago)
        {
            using (DataTableReader dtr = new DataTableReader(clsConexion.GetData("select formaPago from tblFormasPago where formaPago like '" + textoSQL(formaPago) + "'")))
                while (dtr.Read() && dtr.HasRows)
                {
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Returns every column of the matching rows, using the same LIKE matching as
        /// existeFormaPago.
        /// </summary>
        public DataTable cargarFormaPago(string formaPago)
        {
            return clsConexion.GetData("select * from tblFormasPago where formaPago like '" + textoSQL(formaPago) + "'");
        }

        /// <summary>
        /// Checks run in this order: the article code if one is given, a non-blank name, a
        /// duplicate name, then a numeric surcharge. The first failure sets fp.msgRespuesta and
        /// returns false.
        /// </summary>
        public bool guardarNuevo(mdlFormaPago fp)
        {
            if (fp.codigoArticulo != "")
            {
                clsArticulo ca = new clsArticulo();
                if (!ca.buscarArticuloSimple(fp.codigoArticulo).satisfactorio)
                {
                    fp.msgRespuesta = "No se encuentra código " + clsGlobales.Current.N_Articulo + " " + fp.codigoArticulo;
                    return false;
                }
            }

            if (fp.nombreFormaPago.Trim() == "")
            {
                fp.msgRespuesta = "Introduzca forma de gao e intente de nuevo.";
                return false;
            }

            if (existeFormaPago(fp.nombreFormaPago))
            {
                fp.msgRespuesta = "Ya existe forma de pago " + fp.nombreFormaPago;
                return false;
            }

            if (!clsUtilerias.esNumerico(fp.recargoPorcentual))
            {
                fp.msgRespuesta = "No es numérico cargo porcentual " + fp.recargoPorcentual;
                return false;
            }

            string strSQL;
            strSQL = "insert into tblFormasPago(formaPago, uAlta, requiereCtaBancaria, requiereTerminal, recargoPorcentual, claveSAT, codigoArticulo, baja, fAlta) values " +
                "('" + textoSQL(fp.nombreFormaPago) + "'," + fp.idUsuarioAlta + ",";
            // Convert.ToInt32 turns the booleans into 1 or 0. The surcharge goes in unquoted,
            // which is why it must pass esNumerico first. baja is always 0 for new rows.
            strSQL += Convert.ToInt32(fp.requiereCuentaBancaria) + "," + Convert.ToInt32(fp.requiereTerminal) + "," + fp.recargoPorcentual + ",'" + textoSQL(fp.claveSAT) + "','" + textoSQL(fp.codigoArticulo) + "',0";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                strSQL += ",now())";
            }
            else
            {
                strSQL += ",getdate())";
            }

            return clsConexion.EjecutarComando(strSQL, true);
        }

        /// <summary>
        /// Finds the row by its old name, so the name itself can be changed. Validation runs in the
        /// same order as in guardarNuevo, with an extra check that rejects a negative surcharge.
        /// </summary>
        public bool guardarModificado(string viejaFormaPago, mdlFormaPago nuevaFP)
        {
            if (nuevaFP.codigoArticulo != "")
            {
                clsArticulo ca = new clsArticulo();
                if (!ca.buscarArticuloSimple(nuevaFP.codigoArticulo).satisfactorio)
                {
                    nuevaFP.msgRespuesta = "No se encuentra código " + clsGlobales.Current.N_Articulo + " " + nuevaFP.codigoArticulo;
                    return false;
                }
            }

            // The duplicate check runs only when the name changes other than in letter case.
            // Renaming "efectivo" to "Efectivo" skips it, so the row does not match itself.
            if (nuevaFP.nombreFormaPago.ToUpper() != viejaFormaPago.ToUpper())
            {
                if (existeFormaPago(nuevaFP.nombreFormaPago))
                {
                    nuevaFP.msgRespuesta = "Ya existe forma de pago " + nuevaFP.nombreFormaPago;
                    return false;
                }
            }

            if (!clsUtilerias.esNumerico(nuevaFP.recargoPorcentual))
            {
                nuevaFP.msgRespuesta = "No es numérico cargo porcentual " + nuevaFP.recargoPorcentual;
                return false;
            }

            if (Convert.ToDecimal(nuevaFP.recargoPorcentual) < 0)
            {
                nuevaFP.msgRespuesta = "Recargo inválido " + nuevaFP.recargoPorcentual;
                return false;
            }

            string strSQL;
            strSQL = "update tblFormasPago set formaPago = '" + textoSQL(nuevaFP.nombreFormaPago) + "', requiereCtaBancaria = " + Convert.ToInt32(nuevaFP.requiereCuentaBancaria) + ", " +
                "requiereTerminal = " + Convert.ToInt32(nuevaFP.requiereTerminal) + ", recargoPorcentual = " + nuevaFP.recargoPorcentual + ", claveSAT = '" + textoSQL(nuevaFP.claveSAT) + "', " +
                "codigoArticulo = '" + textoSQL(nuevaFP.codigoArticulo) + "', baja = ";
            // Only the exact text "Ok" keeps the row active (baja 0). Any other estatus, including
            // "OK" or null, marks it as dropped (baja 1).
            if (nuevaFP.estatus == "Ok")
            {
                strSQL += "0";
            }
            else
            {
                strSQL += "1";
            }

            strSQL = strSQL + " where formaPago like '" + textoSQL(viejaFormaPago) + "'";
            if (!clsConexion.EjecutarComando(strSQL, true))
            {
                nuevaFP.msgRespuesta = "No se pudo guardar modificación.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every row whose name matches under LIKE and returns the command's result
        /// directly.
        /// </summary>
        public bool eliminarFormaPago(string formaPago)
        {
            return clsConexion.EjecutarComando("delete from tblFormasPago where formaPago like '" + textoSQL(formaPago) + "'", true);
        }
    }
}

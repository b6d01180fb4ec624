/*
 * Reads and writes rows of tblRelacionesFacturas, each tying a UUID to an invoice identified by
 * series and numeric id. The properties hold one record: cargarRegistro fills them, and
 * guardarNuevo and guardarModificado read uuid, serieFactura and idFactura from them, so these
 * must be set or loaded first. Every query is built by string concatenation, with sqlTexto
 * escaping quotes and sqlNumero forcing the id to a number or NULL. Text columns are compared with
 * LIKE, so a % or _ inside a value acts as a wildcard. Outcome messages go to respuesta rather
 * than exceptions.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Facturas
{
    class clsRelacionFactura
    {   
        public string uuid {
            get;
            set;
        }
        public string serieFactura {
            get;
            set;
        }
        public string idFactura {
            get;
            set;
        }
        public string uAlta {
            get;
            set;
        }
        public string fAlta {
            get;
            set;
        }
        /// <summary>
        /// Holds the message of the last operation, but not every method sets it, so read it only
        /// after a call that does.
        /// </summary>
        public string respuesta {
            get;
            set;
        }
        public bool cargarRegistro(string laSerieFactura, string elIdFactura, string elUUID)
        {
            // Clears the properties first so that a failed lookup leaves no values from an earlier
            // record.
            limpiar();
            string qry = "select * from tblRelacionesFacturas where serieFactura like '" + sqlTexto(laSerieFactura) + "' and idFactura = " + sqlNumero(elIdFactura) + " and uuid like '" + sqlTexto(elUUID) + "'";
            using (DataTableReader rw = new DataTableReader(clsConexion.GetData(qry)))
            {
                if (rw.HasRows == false)
                {
                    respuesta = "No se encuentra registro " + elUUID;
                    return false;
                }
                // Only the first matching row is copied, because the loop returns on it.
                while(rw.Read())
                {
                    uuid = rw["uuid"].ToString();
                    idFactura = rw["idFactura"].ToString();
                    serieFactura = rw["serieFactura"].ToString();
                    fAlta = rw["fAlta"].ToString();
                    uAlta = rw["uAlta"].ToString();
                    return true;
                }
            }
            return false;
        }
        public DataTable cargarRegistros(string laSerieFactura, string elIdFactura)
        {
            string qry = "select * from tblRelacionesFacturas where serieFactura like '" + sqlTexto(laSerieFactura) + "' and idFactura = " + sqlNumero(elIdFactura);
            try
            {
                using (DataTable dt = clsConexion.GetData(qry))
                {
                    // Callers must test for null, which means either no rows or a query error;
                    // only respuesta tells the two apart.
                    if (dt.Rows.Count == 0) //Si no se encuentran registros
                    {
                        respuesta = "No se encuentra registros.";
                        return null;
                    }
                    else return dt;
                }
            }
            catch
            {
                respuesta = "Error general al consultar registros.";
                return null;
            }            
        }
        private void limpiar()
        {
            respuesta = "";
            serieFactura = "";
            idFactura = "";
            uuid = "";
            fAlta = "";
            uAlta = "";
        }
        public bool existeRegistro(string elUUID, string laSerieFactura, string elIdFactura)
        {
            string qry = "select uuid from tblRelacionesFacturas where uuid like '" + sqlTexto(elUUID) + "' and serieFactura like '" + sqlTexto(laSerieFactura) + "' and idFactura = " + sqlNumero(elIdFactura);
            try
            {
                using (DataTableReader rw = new DataTableReader(clsConexion.GetData(qry)))
                {
                    // False covers both no match and a failed query; only a failure leaves the
                    // exception message in respuesta.
                    if (rw.HasRows == false) return false;
                    while (rw.Read())
                        return true;
                }
            }
            catch(Exception ex)
            {
                respuesta = ex.Message;
            }
            return false;
        }
        public bool guardarNuevo(int idUsuario)
        {
            // The duplicate check uses the same three-part key as the update and delete filters.
            if (existeRegistro(this.uuid, this.serieFactura, this.idFactura))
            {
                respuesta = "Ya existe registro " + this.uuid;
                return false;
            }
            // idUsuario is stored as uAlta and fAlta comes from the database clock, so the values
            // list is left open here for the date function.
            string qry = "insert into tblRelacionesFacturas(uuid, serieFactura, idFactura, uAlta, fAlta) values ('" + sqlTexto(this.uuid) + "','" + sqlTexto(this.serieFactura) + "'," + sqlNumero(this.idFactura) + "," + idUsuario.ToString();
            // controlador picks the current-time function: now() for MS Access and getdate() for
            // anything else. Both close the values list.
            if (clsConexion.miConexion.controlador == "MS Access") qry += ",now())"; //Si es Access
            else qry += ",getdate())"; //Si es SQL Server
            if (clsConexion.EjecutarComando(qry,true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }
        }
        public bool guardarModificado(string nuevoUUID, string nuevoTipo)
        {
            // The compare ignores letter case: when the new UUID differs only in case, the
            // duplicate check is skipped because it would find this very row.
            if (this.uuid.ToUpper() != nuevoUUID.ToUpper() )
                if (existeRegistro(nuevoUUID, this.serieFactura, this.idFactura))
                {
                    respuesta = "Ya existe registro " + nuevoUUID;
                    return false;
                }
            // The row is found by the old this.uuid, which is not replaced afterwards, so reload
            // the record before a second change.
            string qry = "update tblRelacionesFacturas set uuid = '" + sqlTexto(nuevoUUID) + "' where uuid like '" + sqlTexto(this.uuid) + "' and serieFactura like '" + sqlTexto(this.serieFactura) + "' and idFactura = " + sqlNumero(this.idFactura);
            if (clsConexion.EjecutarComando(qry,true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }
        }
        /// <summary>
        /// Deletes every relation of the invoice in this.serieFactura and this.idFactura, not just
        /// one UUID.
        /// </summary>
        private bool eliminarRegistros()
        {
            return clsConexion.EjecutarComando("delete from tblRelacionesFacturas where serieFactura like '" + sqlTexto(this.serieFactura) + "' and idFactura = " + sqlNumero(this.idFactura), false);
        }
        public bool eliminarRegistro(string elValor, string laSerieFactura, string elIdFactura)
        {
            return clsConexion.EjecutarComando("delete from tblRelacionesFacturas where uuid like '" + sqlTexto(elValor) + "' and serieFactura like '" + sqlTexto(laSerieFactura) + "' and idFactura = " + sqlNumero(elIdFactura), true);
        }
        /// <summary>
        /// Writes the relation type onto the invoice row in tblFacturas, matched by its series and
        /// id.
        /// </summary>
        public bool guardarTipoRelacion(string elTipoRelacion, string laSerieFactura, string elIdFactura)
        {
            if (clsConexion.EjecutarComando("update tblFacturas set tipoRelacion = '" + sqlTexto(elTipoRelacion) + "' where serie like '" + sqlTexto(laSerieFactura) + "' and id = " + sqlNumero(elIdFactura), true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }
        }
        private static string sqlTexto(string valor)
        {
            // Doubles single quotes so the value stays inside its quoted literal; for example, a'b
            // becomes a''b. A null passes through and concatenates as empty.
            return valor == null ? valor : valor.Replace("'", "''");
        }
        private static string sqlNumero(string valor)
        {
            long numero;
            // "12" becomes 12, while empty, null or non-numeric text becomes NULL, and idFactura =
            // NULL matches no row.
            return long.TryParse(valor, out numero) ? numero.ToString() : "NULL";
        }
    }
}

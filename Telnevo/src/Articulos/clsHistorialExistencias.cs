/*
 * Records stock movements of articles. afectarHistExistencia changes articulos.existencia by a
 * quantity and stamps the user, document, concept, price and a chosen date column. Under the "MS
 * Access" driver it also inserts a hist_existencia row with the stock before and after.
 * obtenerHistorialExistencia reads that history back with date, article, concept and user filters.
 * eliminarHistorialExistencia deletes the rows of a table read earlier, matching by id.
 * afectarExistenciaCompuesto expands a composite through detallekit and applies the movement to
 * each component.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Globalization;

namespace Telnevo.Articulos
{
    class clsHistorialExistencias
    {
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// An empty codigoArticulo or conceptoFiltro adds no filter. The user filter is applied
        /// only when clsUtilerias.esNumerico accepts idUsuarioFiltro.
        /// </summary>
        public DataTable obtenerHistorialExistencia(string codigoArticulo, DateTime fechaDe, DateTime fechaA, string conceptoFiltro, string conceptoFiltro2, string idUsuarioFiltro)
        {
            string sql = "select h.codigoArt, a.descripcion, h.fechaA, h.idEmpleadoA, h.oldExistencia, h.cantidad, h.newExistencia,h.idDocto, h.concepto, h.precioCompra, h.id, h.idProv from hist_existencia as h left join articulos as a on h.codigoArt = a.codigo";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals are written month first, and the upper bound is fechaA plus
                // one day. This way, rows stamped with any time on the last day are still
                // included.
                sql += " where (h.FechaA between #" + fechaDe.Month.ToString("00") + "/" + fechaDe.Day.ToString("00") + "/" + fechaDe.Year.ToString() + "# AND (#" + fechaA.Month.ToString("00") + "/" + fechaA.Day.ToString("00") + "/" + fechaA.Year.ToString() + "# +1))";
            }
            else
            {
                // Style 103 reads the text day first, so the day is placed first here. Both sides
                // are converted to date, which ignores the time of day and keeps the whole last
                // day.
                sql += " where ((CONVERT(date, h.FechaA)) BETWEEN convert(date, '" + fechaDe.Day.ToString("00") + "/" + fechaDe.Month.ToString("00") + "/" + fechaDe.Year.ToString() + "',103) AND convert(date, '" + fechaA.Day.ToString("00") + "/" + fechaA.Month.ToString("00") + "/" + fechaA.Year.ToString() + "',103))";
            }
            if (codigoArticulo != "")
            {
                // Uses "like" without adding wildcards, so it matches exactly unless the caller
                // includes % or _.
                sql += " and (h.codigoart like '" + sqlTexto(codigoArticulo) + "')";
            }
            if (conceptoFiltro != "")
            {
                // The two concepts are joined with OR inside one parenthesis so they still combine
                // with AND against the date filter. Each branch below closes that parenthesis.
                sql += " and (h.concepto like '%" + sqlTexto(conceptoFiltro) + "%'";
                if (conceptoFiltro2 != "")
                {
                    sql += " or h.concepto like '%" + sqlTexto(conceptoFiltro2) + "%')";
                }
                else
                {
                    sql += ")";
                }
            }
            if (clsUtilerias.esNumerico(idUsuarioFiltro))
            {
                sql += " and (h.idEmpleadoa = " + idUsuarioFiltro + ")";
            }
            // Rows with the same timestamp are ordered by ID.
            sql += " order by h.fechaa, h.ID";
            return clsConexion.GetData3(sql);
        }

        /// <summary>
        /// The table must have an id column, such as the one returned by
        /// obtenerHistorialExistencia. Only history rows are deleted; stock in articulos is not
        /// reverted.
        /// </summary>
        public void eliminarHistorialExistencia(DataTable dt)
        {
            if (dt == null)
            {
                return;
            }
            using (DataTableReader dr = new DataTableReader(dt))
            {
                while (dr.Read())
                {
                    clsConexion.EjecutarComando("delete from hist_existencia where id =" + dr["id"].ToString(), false);
                }
            }
        }

        /// <summary>
        /// When conexionBD is null, the global connection is used. idUsuario must parse as an
        /// integer, and its plain form is what goes into the SQL.
        /// </summary>
        public bool afectarHistExistencia(string Concepto, enumTipoOperacionAfectarExistencia tipo_op, string Codigo, decimal CANTIDAD, decimal precio, int IdDocto, string idUsuario, enumFechasArticulo afectarFecha, out string msgRespuesta, mdlConexionBD conexionBD = null)
        {
            if (conexionBD == null)
            {
                conexionBD = clsConexion.miConexion;
            }
            if (!long.TryParse(idUsuario, NumberStyles.Integer, CultureInfo.InvariantCulture, out long numeroUsuario))
            {
                msgRespuesta = "Usuario no válido para afectar existencia.";
                return false;
            }
            idUsuario = numeroUsuario.ToString(CultureInfo.InvariantCulture);
            string sql;
            // Only under Access is the article looked up first, and only there is the history row
            // written. Any other driver goes straight to the stock update below.
            if (conexionBD.controlador == "MS Access")
            {
                clsArticulo art = new clsArticulo();
                var mdlArt = art.buscarArticuloDetalle(Codigo, conexionBD.cadenaConexionBD);
                if (!mdlArt.satisfactorio)
                {
                    msgRespuesta ="No se encuentra " + clsGlobales.Current.N_Articulo + ": " + Codigo + " para afectar su existencia.";
                    return false;
                }
                // Decimals are written with the invariant culture so the numeric list keeps a
                // period as decimal separator.
                sql = "INSERT INTO HIST_EXISTENCIA(IDDOCTO,CODIGOART,OLDEXISTENCIA,CONCEPTO,IDEMPLEADOA,PRECIOCOMPRA,newexistencia,cantidad) values(" + IdDocto.ToString() + ",'" + sqlTexto(Codigo) + "'," + mdlArt.existencia.ToString(CultureInfo.InvariantCulture) + ",'" + sqlTexto(Concepto) + "'," + idUsuario + "," + precio.ToString(CultureInfo.InvariantCulture);
                // A SALIDA is stored as a negative quantity: with stock 10 and a SALIDA of 3, the
                // row holds old 10, new 7 and cantidad -3. Every other operation type adds.
                if (tipo_op == enumTipoOperacionAfectarExistencia.SALIDA)
                {
                    sql += "," + (mdlArt.existencia - CANTIDAD).ToString(CultureInfo.InvariantCulture) + "," + (-1 * CANTIDAD).ToString(CultureInfo.InvariantCulture) + ")";
                }
                else
                {
                    sql += "," + (mdlArt.existencia + CANTIDAD).ToString(CultureInfo.InvariantCulture) + "," + CANTIDAD.ToString(CultureInfo.InvariantCulture) + ")";
                }
                // The result of the history insert is not checked; the stock update runs either
                // way.
                clsConexion.EjecutarComando(sql, conexionBD.cadenaConexionBD);
            }
            if (tipo_op == enumTipoOperacionAfectarExistencia.SALIDA)
            {
                sql = "update articulos set existencia = existencia - " + CANTIDAD.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                sql = "update articulos set existencia = existencia + " + CANTIDAD.ToString(CultureInfo.InvariantCulture);
            }
            sql += ", idempleadom = " + idUsuario + ", doctom = " + IdDocto.ToString() + ", modulom = '" + sqlTexto(Concepto) + "', preciom = " + precio.ToString(CultureInfo.InvariantCulture);
            // Only the date column that matches afectarFecha is stamped with the current time; any
            // other value leaves the dates alone.
            if (afectarFecha == enumFechasArticulo.fechaVenta)
            {
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    sql += ", fechav =  Now()";
                }
                else
                {
                    sql += ", fechav =  getdate()";
                }
            }
            else if (afectarFecha == enumFechasArticulo.fechaCompra)
            {
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    sql += ", fechac =  Now()";
                }
                else
                {
                    sql += ", fechac =  getdate()";
                }
            }
            else if (afectarFecha == enumFechasArticulo.fechaInventario)
            {                
                // An inventory movement also records the user in idEmpleadoInv.
                sql += ", idEmpleadoInv = " + idUsuario;
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    sql += ", fechainv =  Now()";
                }
                else
                {
                    sql += ", fechainv =  getdate()";
                }
            }
            sql += " where codigo like '" + sqlTexto(Codigo) + "'";
            // The success or failure message reflects only this stock update.
            if (clsConexion.EjecutarComando(sql, conexionBD.cadenaConexionBD))
            {
                msgRespuesta = "Operación satisfactoria.";
                return true;
            }
            msgRespuesta = "No se pudo guardar historial de existencia por comando.";
            return false;
        }

        /// <summary>
        /// Reads the composite definition in detallekit and moves each component by its quantity
        /// times cantidad, under the current session's user. The results of each call are ignored,
        /// and the method always returns true.
        /// </summary>
        public bool afectarExistenciaCompuesto(string codigoArt, string concepto, enumTipoOperacionAfectarExistencia tipo, decimal cantidad, decimal precio, int idDocto, enumFechasArticulo afectarFecha)
        {
            string sql = "select codigoart, cantidad from detallekit where codigokit = '" + sqlTexto(codigoArt) + "'";
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData4(sql, "")))
            {
                while (dr.Read())
                {
                    this.afectarHistExistencia(concepto, tipo, dr["codigoArt"].ToString(), (Convert.ToDecimal(dr["cantidad"]) * cantidad), precio, idDocto, clsGlobales.Current.s_Usuario.idUsuario.ToString(), afectarFecha, out string msgRespuesta);
                }
            }
            return true;
        }
    }
}

/*
 * Reads and writes goods movements: header rows in tbles, one line per article in tblDetalleES,
 * and a running id counter in otros. A caller reserves an id with obtenerIdMovimiento, fills an
 * mdlMovimientoMercancia with detail lines, and calls guardarMovimiento. That method rewrites the
 * detail lines first, posting each one to stock history and article series, and only then inserts
 * the header. The date and clock syntax depends on whether clsConexion reports an MS Access
 * connection. The two mdl classes carry the fields of those rows.
 */
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telnevo.Articulos
{
    class clsMovimientoMercancia
    {
        internal DataTable obtenerMovimientoDt(DateTime fechaDe, DateTime fechaA, string tipoMovimiento, string referencia, string idFactura, string idUsuario,
            string idProveedor, string pagado)
        {
            string query = "select * from tbles";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals are #month/day/year#. The upper bound is fechaA plus one
                // day, so rows with a time later on the last day still match; a fechaA of 5 March
                // reaches midnight on 6 March.
                query += " where (fAlta between #" + fechaDe.Month.ToString("00") + "/" + fechaDe.Day.ToString("00") + "/" + fechaDe.Year.ToString() +
                  "# AND (#" + fechaA.Month.ToString("00") + "/" + fechaA.Day.ToString("00") + "/" + fechaA.Year.ToString() + "# +1))";
            }
            else
            {
                // Style 103 reads dd/mm/yyyy, and converting fAlta to a date drops its time, so
                // BETWEEN takes in both end days whole.
                query += " where (CONVERT(date, fAlta) BETWEEN convert(date, '" + fechaDe.Day.ToString("00") + "/" + fechaDe.Month.ToString("00") + "/" + fechaDe.Year.ToString() +
                "',103) AND convert(date, '" + fechaA.Day.ToString("00") + "/" + fechaA.Month.ToString("00") + "/" + fechaA.Year.ToString() + "',103))";

            }

            if (referencia != "")
            {
                query += " and (referencia like '%" + sqlTexto(referencia) + "%')";
            }
            if (idFactura != "")
            {
                query += " and (idFactura like '%" + sqlTexto(idFactura) + "%')";
            }
            if (tipoMovimiento != "" && tipoMovimiento.ToUpper() != "TODOS")
            {
                query += " and (tipo like '" + sqlTexto(tipoMovimiento) + "')";
            }
            // Paid is matched as 1 or as -1, the value Access uses for true, and unpaid as 0 or
            // null. Any other pagado text adds no payment filter.
            if(pagado.ToUpper() == "SI")
            {
                query += " and (estatusPago = 1 OR estatusPago = -1)";
            }
            else if (pagado.ToUpper() == "NO")
            {
                query += " and (estatusPago = 0 OR estatusPago IS NULL)";
            }
            if (clsUtilerias.esNumerico(idUsuario))
            {
                query += " and (ualta = " + idUsuario + ")";
            }
            if(clsUtilerias.esNumerico(idProveedor) && Convert.ToInt32(idProveedor) > 0)
            {
                query += " and (idProv = " + idProveedor + ")";
            }
            return clsConexion.GetData2(query);
        }

        /// <summary>
        /// Loads one header by id together with its lines. Returns null for a non-numeric id or
        /// when no header row exists. If several rows matched, the last one read would win, because
        /// each pass overwrites mv.
        /// </summary>
        internal mdlMovimientoMercancia obtenerMovimiento(string idMovimiento)
        {
            if (!clsUtilerias.esNumerico(idMovimiento)) return null;

            mdlMovimientoMercancia mv = new mdlMovimientoMercancia();
            using (DataTableReader rs = new DataTableReader(clsConexion.GetData2("select * from tbles where id = " + idMovimiento)))
            {
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        mv.idMovimiento = Convert.ToInt32(rs["id"]);
                        mv.tipoMovimiento = rs["tipo"].ToString();
                        mv.notas = rs["notas"].ToString();
                        mv.referencia = rs["referencia"].ToString();
                        mv.fAlta = rs["fAlta"].ToString();
                        int.TryParse(rs["UAlta"].ToString(), out mv.uAlta);
                        mv.empresaDestino = rs["empresaDestino"].ToString();
                        mv.idFactura = rs["idFactura"].ToString();
                        decimal.TryParse(rs["total"].ToString(), out mv.total);
                        int.TryParse(rs["uAlta"].ToString(), out mv.uAlta);
                        int.TryParse(rs["idProv"].ToString(), out mv.idProv);
                        mv.nombreProv = rs["nombreProv"].ToString();
                        mv.esPagado = false;
                        // esPagado becomes true only when the column's text is True in any letter
                        // case, as a boolean column prints; every other value leaves it false.
                        if(rs["estatusPago"].ToString().ToUpper() == "TRUE")
                        {
                            mv.esPagado = true;
                        }
                        mv.moneda = rs["moneda"].ToString();
                        mv.tipoDocto = rs["tipoDocto"].ToString();
                    }
                }
                else
                {
                    return null;
                }
            }
            // Lines are loaded after the header reader is disposed, and detalle is null rather
            // than empty when the movement has no lines.
            mv.detalle = obtenerDetalleMovimiento(idMovimiento);
            return mv;
        }

        /// <summary>
        /// Returns the lines of one movement in the order the database gives them. Returns null
        /// when the id is non-numeric or no line exists, so callers must check for null before
        /// looping.
        /// </summary>
        internal List<mdlDetalleMovimientoMercancia> obtenerDetalleMovimiento(string idMovimiento)
        {
            if (!clsUtilerias.esNumerico(idMovimiento)) return null;

            using (DataTableReader rs = new DataTableReader(clsConexion.GetData2("select * from tblDetalleES where idES = " + idMovimiento)))
            {
                if (!rs.HasRows)
                {
                    return null;
                }
                List<mdlDetalleMovimientoMercancia> li = new List<mdlDetalleMovimientoMercancia>();
                while (rs.Read())
                {
                    mdlDetalleMovimientoMercancia de = new mdlDetalleMovimientoMercancia()
                    {
                        idMovimiento = Convert.ToInt32(rs["idES"]),
                        descripcion = rs["descripcion"].ToString(),
                        serie = rs["serie"].ToString(),
                        codigoArt = rs["codigoArt"].ToString(),
                        cantidad = Convert.ToDecimal(rs["cantidad"]),
                        notas = rs["notas"].ToString(),
                        unidad = rs["unidad"].ToString(),
                        id = rs["id"].ToString(),
                        fAlta = rs["fAlta"].ToString(),
                    };
                    li.Add(de);
                }

                return li;
            }
        }

        internal bool guardarEmpresaDestino(int idMovimiento, string nombreEmpresaDestino)
        {
            return clsConexion.EjecutarComando("update tbles set empresaDestino = '" + sqlTexto(nombreEmpresaDestino) + "' where id = " + idMovimiento, "");
        }

        /// <summary>
        /// Reserves the next movement id by reading the counter in otros, adding one and writing
        /// the result back; a stored 41 returns 42 and stores 42. The id is used up even if no
        /// movement is ever saved with it.
        /// </summary>
        internal int obtenerIdMovimiento()
        {
            int idMovimiento = 1;
            using (DataTableReader rs = new DataTableReader(clsConexion.GetData2("select idES from otros")))
            {
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        idMovimiento = Convert.ToInt32(clsUtilerias.esNulo(rs["idES"].ToString(), "0")) + 1;
                    }
                }
            }
            clsConexion.EjecutarComando("update otros set idES = " + idMovimiento.ToString(), "");
            return idMovimiento;
        }

        /// <summary>
        /// Saves a whole movement, detail first. If guardarDetalleMovimiento returns false, as it
        /// does for a null detail list, no header is written. The header's fAlta comes from the
        /// database clock, and esPagado is written as 1 or 0.
        /// </summary>
        internal bool guardarMovimiento(mdlMovimientoMercancia mv, out string msgRespuesta)
        {
            if (mv == null)
            {
                msgRespuesta = "Registro vacío.";
                return false;
            }
            if (!guardarDetalleMovimiento(mv))
            {
                msgRespuesta = "No se pudo guardar detalle.";
                return false;
            }

            string query = "insert into tbles(id,ualta,referencia,tipo,notas,idFactura,total, moneda, tipoDocto, idProv, nombreProv,estatusPago,falta) " +
                "values(" + mv.idMovimiento.ToString() + "," + mv.uAlta.ToString() +
                ",'" + sqlTexto(mv.referencia) + "','" + sqlTexto(mv.tipoMovimiento) + "','" + sqlTexto(mv.notas) + "','" + sqlTexto(mv.idFactura) + "'," + mv.total.ToString() + ",'" + sqlTexto(mv.moneda) + "'," +
                "'" + sqlTexto(mv.tipoDocto) + "','" + mv.idProv.ToString() + "','" + sqlTexto(mv.nombreProv) + "'," + Convert.ToInt32(mv.esPagado).ToString();
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                query += ",Now()";
            }
            else
            {
                query += ",GETDATE()";
            }
            query += ")";
            msgRespuesta = "Operación satisfactoria.";
            return clsConexion.EjecutarComando(query, "");
        }

        /// <summary>
        /// The id is parsed as a long only to reject non-numeric text; the command itself uses the
        /// original string.
        /// </summary>
        internal bool modificarPagoMovimiento(string idMov, bool esPagado, out string msgRespuesta)
        {
            long idmov = 0;
            if(!long.TryParse(idMov, out idmov))
            {
                msgRespuesta = "Registro vacío.";
                return false;
            }
            if(!clsConexion.EjecutarComando("update tbles set estatusPago = "+Convert.ToInt32(esPagado).ToString()+" where id = "+idMov, ""))
            {
                msgRespuesta = "No se pudo ejecutar comando.";
                return false;
            }
            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Replaces all stored lines of the movement: the existing ones are deleted, then each line
        /// is posted and inserted. An empty detail list deletes the lines and returns true, while a
        /// null list returns false before anything is deleted.
        /// </summary>
        internal bool guardarDetalleMovimiento(mdlMovimientoMercancia mv)
        {
            if (mv == null) return false;
            if (mv.detalle == null) return false;
            eliminarDetalleTodo(mv.idMovimiento.ToString());

            foreach (mdlDetalleMovimientoMercancia det in mv.detalle)
            {
                string query = "insert into tbldetallees(ides,codigoart,cantidad,descripcion,notas,unidad,serie)" +
                    " values(" + mv.idMovimiento.ToString() + ",'" + sqlTexto(det.codigoArt) + "','" + det.cantidad.ToString() + "','" + sqlTexto(det.descripcion) + "'" +
                    ",'" + sqlTexto(det.notas) + "','" + sqlTexto(det.unidad) + "','"+ sqlTexto(det.serie) + "')";

                enumTipoOperacionAfectarExistencia toper;
                // Only the exact text ENTRADA counts as an entry; any other type, including
                // lowercase entrada, is treated as an exit for both stock and series.
                if (mv.tipoMovimiento == "ENTRADA")
                {
                    toper = enumTipoOperacionAfectarExistencia.ENTRADA;
                }
                else
                {
                    toper = enumTipoOperacionAfectarExistencia.SALIDA;
                }

                clsHistorialExistencias he = new clsHistorialExistencias();
                // Each line goes to the stock history with a description built from the type,
                // reference and series, along with its article code, quantity, the movement id and
                // the logged-in user's id.
                he.afectarHistExistencia("MOV. " + mv.tipoMovimiento + " " + mv.referencia + " " + det.serie,
                    toper, det.codigoArt, det.cantidad, 0, mv.idMovimiento,
                    Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString(), enumFechasArticulo.fechaMovimiento, out _, null);

                clsSeriesArticulos sa = new clsSeriesArticulos();
                // An entry registers the line's series for the article, and an exit removes it.
                if (mv.tipoMovimiento == "ENTRADA")
                {
                    sa.agregarSerie(det.codigoArt, det.serie);
                }
                else
                {
                    sa.eliminarSerie(det.serie, det.codigoArt);
                }

                clsConexion.EjecutarComando(query, "");
            }
            return true;
        }

        /// <summary>
        /// Deletes every line of the movement; guardarDetalleMovimiento calls it before reinserting
        /// the lines.
        /// </summary>
        private bool eliminarDetalleTodo(string idMov)
        {
            return clsConexion.EjecutarComando("delete from tbldetallees where ides = " + idMov, "");
        }

        /// <summary>
        /// Doubles single quotes for quoted SQL literals; null passes through unchanged.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }

    /// <summary>
    /// Header of one movement, filled by obtenerMovimiento and written by guardarMovimiento;
    /// detalle holds its lines.
    /// </summary>
    public class mdlMovimientoMercancia
    {
        public int idMovimiento;
        public string tipoMovimiento;
        public string referencia;
        public string notas;
        public string idFactura;
        public int uAlta;
        public string fAlta;
        public string empresaDestino;
        public List<mdlDetalleMovimientoMercancia> detalle;
        internal string tipoDocto;
        internal decimal total;
        internal string moneda;
        internal bool esPagado;
        internal int idProv;
        internal string nombreProv;
    }

    public class mdlDetalleMovimientoMercancia
    {
        /// <summary>
        /// idMovimiento holds the idES column that links the line to its header, while id is the
        /// line's own row id kept as text.
        /// </summary>
        public int idMovimiento;
        public string id;
        public string codigoArt;
        public string descripcion;
        public string unidad;
        public string notas;
        public string serie;
        public decimal cantidad;
        public string fAlta;
    }
}

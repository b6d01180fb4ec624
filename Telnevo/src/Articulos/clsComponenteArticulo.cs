/*
 * Manages composite articles. detallekit lists, for each composite code (codigokit), its component
 * codes and quantities. tblCompuestosVenta keeps a copy of such a list under a numeric
 * idCompuesto. An id taken from obtenerNuevoIdCompuesto can be filled with
 * guardarComponenteEnVenta; afectarExistenciaCompuesto then moves the stock of each copied
 * component through clsHistorialExistencias. guardarComponente, eliminarComponente and
 * eliminarTodosComponentes edit the composite definition in detallekit. Text is quote-escaped by
 * sqlTexto, and ids are normalised by sqlEntero before going into SQL.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Globalization;

namespace Telnevo.Articulos
{
    class clsComponenteArticulo
    {
        /// <summary>
        /// Set by guardarComponente and afectarExistenciaCompuesto when they fail. It is never
        /// cleared on success, so read it only after a false result.
        /// </summary>
        public string msgRespuesta;

        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Accepts an integer with optional surrounding spaces and sign, parsed with the invariant
        /// culture, and writes it back in plain form: " 0042" becomes "42", while "12a" fails and
        /// leaves entero null.
        /// </summary>
        private static bool sqlEntero(string valor, out string entero)
        {
            entero = null;
            if (!long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out long numero))
            {
                return false;
            }
            entero = numero.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// Returns true as soon as any copied row exists for the id, and false for an id that is
        /// not an integer.
        /// </summary>
        private bool existenComponentes(string idCompuesto)
        {
            if (!sqlEntero(idCompuesto, out string id))
            {
                return false;
            }
            string sql = "select codigoArt from tblCompuestosVenta where idCompuesto = " + id;
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2(sql)))
            {
                if (dr.HasRows)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the counter in opnvta, adds one, writes the new value back and returns it; for
        /// example, a stored 41 gives 42 and stores 42. If opnvta has several rows, the last one
        /// read decides. If the read fails or finds no row, the result is 1.
        /// </summary>
        public int obtenerNuevoIdCompuesto()
        {
            string sql = "select idCompuestoVta from opnvta";
            int siguiente = 1;
            try
            {
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dr.Read())
                    {
                        siguiente = Convert.ToInt32(clsUtilerias.esNulo(dr["idCompuestoVta"].ToString(), "0")) + 1;
                    }
                }
            }
            catch
            {

            }
            clsConexion.EjecutarComando("update opnvta set idCompuestoVta = " + siguiente.ToString(), false);
            return siguiente;
        }

        public DataTable obtenerCompuestosAutoPrecio(string artComponente)
        {
            // Finds the composites that contain the given component and have autopreciocompuesto
            // set to 1 or -1, returning their margin columns.
            return clsConexion.GetData3("select codigokit,montoutb,montoutc,montoutd,montoute,utmenudeo,utmayoreo,ut3,ut4 from detallekit inner join articulos on detallekit.codigokit = articulos.codigo where detallekit.codigoart = '" + sqlTexto(artComponente) + "' and (articulos.autopreciocompuesto = 1 or articulos.autopreciocompuesto = -1)");
        }

        public DataTable obtenerComponentes(string codigoCompuesto)
        {
            // The inner join drops any component whose code has no row in articulos.
            return clsConexion.GetData4("select detallekit.codigoart, detallekit.cantidad,articulos.precio,articulos.desccompra1,articulos.desccompra2,articulos.desccompra3,articulos.civacompra,articulos.ivacompra,articulos.ivacompra2, articulos.descripcion from detallekit inner join articulos on detallekit.codigoart = articulos.codigo where detallekit.codigokit = '" + sqlTexto(codigoCompuesto) + "'");
        }

        public bool existeCompuesto(string codigoComponente, string codigoCompuesto, string cadenaConexion = "")
        {
            DataTable dt = clsConexion.GetData4("select codigoart from detallekit where codigoart = '" + sqlTexto(codigoComponente) + "' and codigokit = '" + sqlTexto(codigoCompuesto) + "'", cadenaConexion);
            // A null table is treated the same as no rows.
            if (dt == null)
            {
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the composite definition of codigoArt into tblCompuestosVenta under idCompuesto.
        /// If that id already has rows, it returns true without copying, so repeated calls add no
        /// duplicates.
        /// </summary>
        public bool guardarComponenteEnVenta(string codigoArt, string idCompuesto)
        {
            if (!sqlEntero(idCompuesto, out string id))
            {
                return false;
            }
            if (existenComponentes(id))
            {
                return true;
            }
            string sql = "select codigoArt, cantidad, descripcion from detallekit  where codigokit = '" + sqlTexto(codigoArt) + "'";
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2(sql)))
            {
                while (dr.Read())
                {
                    try
                    {
                        // Failures of single inserts are swallowed, so the method still returns
                        // true when some components were not copied.
                        clsConexion.EjecutarComando("insert into tblCompuestosVenta (idCompuesto, codigoArt, descripcion, cantidad)" + "values(" + id + ",'" + sqlTexto(dr["CodigoArt"].ToString()) + "','" + sqlTexto(dr["descripcion"].ToString()) + "'," + dr["CANTIDAD"].ToString() + ")",false);
                    }
                    catch
                    {

                    }
                }
                return true;
            }
        }

        private bool eliminarComponenteVenta(string idCompuesto)
        {
            if (!sqlEntero(idCompuesto, out string id))
            {
                return false;
            }
            // Deletes every copied component for the id; an id that is not an integer returns
            // false without running a command.
            return clsConexion.EjecutarComando("delete from tblCompuestosVenta where idCompuesto = " + id,false);
        }

        /// <summary>
        /// Moves stock for each copied component by its per-unit quantity times CANTIDAD; a
        /// component quantity of 2 with CANTIDAD 3 moves 6 units. The first reported failure stops
        /// the loop and stores its message. Components already processed stay applied.
        /// </summary>
        public bool afectarExistenciaCompuesto(string idCompuesto, string Concepto, enumTipoOperacionAfectarExistencia Operacion, decimal CANTIDAD, decimal precio, int IdDocto, string idUsuario, enumFechasArticulo afectarFecha)
        {
            if (!sqlEntero(idCompuesto, out string id))
            {
                return false;
            }
            string sql = "select codigoart, cantidad from tblCompuestosVenta where idCompuesto = " + id;
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2(sql)))
            {
                while (dr.Read())
                {
                    try
                    {
                        clsHistorialExistencias hist = new clsHistorialExistencias();
                        // Exceptions thrown while processing a component are swallowed, and the
                        // loop moves on to the next one.
                        if (!hist.afectarHistExistencia(Concepto, Operacion, dr["CodigoArt"].ToString(), (Convert.ToDecimal(dr["CANTIDAD"]) * CANTIDAD), precio, IdDocto, idUsuario, afectarFecha, out string msgRespuesta))
                        {
                            this.msgRespuesta = msgRespuesta;
                            return false;
                        }
                    }
                    catch
                    {

                    }
                }
                return true;
            }
        }

        public bool guardarComponente(string codigoComponente, string codigoCompuesto, decimal cantidad, int usuarioAlta, string descripcion, string cadenaConexion = "")
        {
            // The checks run in order (blank component, component equal to the composite after
            // trimming, pair already present), and each one sets its own message.
            if (codigoComponente.Trim() == "")
            {
                msgRespuesta = "Código componente no puede estar vacío.";
                return false;
            }
            if (codigoComponente.Trim() == codigoCompuesto.Trim())
            {
                msgRespuesta = "No puede ser compuesto de si mismo.";
                return false;
            }
            if (existeCompuesto(codigoComponente, codigoCompuesto, cadenaConexion))
            {
                msgRespuesta = "Ya existe compuesto.";
                return false;
            }
            // All five values are sent as quoted literals, including the numeric cantidad and
            // usuarioAlta.
            bool comando = clsConexion.EjecutarComando("INSERT INTO DetalleKIT(" +
                    "[codigoart]," +
                    "[codigokit]," +
                    "[cantidad]," +
                    "[idempleadoa]," +
                    "[descripcion]) " +
                    "VALUES('" + sqlTexto(codigoComponente) + "',"
                               + "'" + sqlTexto(codigoCompuesto) + "'," +
                               "'" + cantidad.ToString() + "'," +
                               "'" + usuarioAlta.ToString() + "'," +
                               "'" + sqlTexto(descripcion) + "')", cadenaConexion);
            if (!comando)
            {
                msgRespuesta = "Error al enviar comando de guardado.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches both codes exactly.
        /// </summary>
        internal bool eliminarComponente(string codigoComponente, string codigoCompuesto, string cadenaConexion = "")
        {
            // Removes the one component row of that composite; its other components stay.
            return clsConexion.EjecutarComando("delete from detalleKit where codigoArt = '" + sqlTexto(codigoComponente) + "' and codigoKit = '" + sqlTexto(codigoCompuesto) + "'", cadenaConexion);
        }

        internal bool eliminarTodosComponentes(string codigoCompuesto, string cadenaConexion = "")
        {
            // Removes every component of the composite; the composite's own article row is not
            // touched.
            return clsConexion.EjecutarComando("delete from detalleKit where codigoKit = '" + sqlTexto(codigoCompuesto) + "'", cadenaConexion);
        }
    }
}

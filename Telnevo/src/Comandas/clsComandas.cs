/*
 * Reads, inserts, updates and deletes rows of tblComandas by building SQL text and passing it to
 * clsConexion.GetData or clsConexion.EjecutarComando. Every id that arrives as a string goes
 * through sqlId and every text field goes through sqlTexto before it is joined into a statement.
 * guardarNuevo requires a non-empty name and an unused id, and obtenerNuevoIdComanda can supply
 * that id. Failures are reported by returning false and leaving a message in the model's
 * msgRespuesta.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Comandas
{
    public class clsComanda
    {
        /// <summary>
        /// Returns the parsed integer as text, so "007" becomes "7"; null, empty or non-numeric
        /// input becomes the literal NULL, and "id = NULL" matches no row in SQL.
        /// </summary>
        private static string sqlId(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "NULL";
        }

        /// <summary>
        /// Doubles each apostrophe so the value fits inside a quoted SQL literal, so d'uno becomes
        /// d''uno; null becomes an empty string.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public DataTable cargarComandas()
        {
            return clsConexion.GetData("select * from tblComandas order by id");
        }

        public bool existeComanda(string idComanda)
        {
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select id from tblComandas where id = " + sqlId(idComanda))))
            {
                // Returns true as soon as one row is read; an empty result falls through to false.
                if (dr.HasRows)
                    while (dr.Read())
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Tries 1 through 999 in order and returns the first id with no row, so ids freed by
        /// deletions are reused first. Each candidate costs one query. If all 999 are taken, it
        /// returns false and nuevoId stays 0.
        /// </summary>
        public bool obtenerNuevoIdComanda(out int nuevoId)
        {
            nuevoId = 0;
            for (int x = 1; x < 1000; x++)
            {
                if (!existeComanda(x.ToString()))
                {
                    nuevoId = x;
                    return true;
                }
            }

            return false;
        }

        public bool guardarNuevo(mdlComanda co)
        {
            // Only the empty string is rejected here; a null name passes this check and is stored
            // as an empty string by sqlTexto.
            if (co.nombre == "")
            {
                co.msgRespuesta = "Introduzca nombre e intente de nuevo.";
                return false;
            }

            if (existeComanda(co.id.ToString()))
            {
                co.msgRespuesta = "Ya existe comanda " + co.id.ToString();
                return false;
            }

            return clsConexion.EjecutarComando("insert into tblComandas(id, nombre, ubicacion, x, y, color) values (" + co.id.ToString() + ",'" + sqlTexto(co.nombre) + "','" + sqlTexto(co.ubicacion) + "'," + co.x.ToString() + "," + co.y.ToString() + ",'" + sqlTexto(co.color) + "')", true);
        }

        internal bool guardarModificado(mdlComanda nuevaComanda)
        {
            // The id appears only in the where clause, so it selects the row and is never changed;
            // a failed command returns false and leaves a message on the model.
            if (!clsConexion.EjecutarComando(string.Concat("update tblComandas set nombre = '" + sqlTexto(nuevaComanda.nombre) + "', ubicacion = '" + sqlTexto(nuevaComanda.ubicacion) + "', x = " + nuevaComanda.x.ToString() + ", y = " + nuevaComanda.y.ToString() + ", color  = '" + sqlTexto(nuevaComanda.color) + "'" , " where id = " , nuevaComanda.id.ToString()), true))
            {
                nuevaComanda.msgRespuesta = "No se pudo guardar modificación.";
                return false;
            }

            return true;
        }

        public DataTable cargarComanda(string idComanda)
        {
            return clsConexion.GetData("select * from tblComandas where id = " + sqlId(idComanda));
        }

        public bool eliminarComanda(string idComanda)
        {
            return clsConexion.EjecutarComando("delete from tblComandas where id = " + sqlId(idComanda), true);
        }
    }

    /// <summary>
    /// Data for one comanda; msgRespuesta carries failure text from clsComanda back to the caller.
    /// </summary>
    public class mdlComanda
    {
        public int id { get; set; }
        public string nombre { get; set; }
        public string ubicacion { get; set; }
        public decimal x { get; set; }
        public decimal y { get; set; }
        public string color { get; set; }
        public string estatus { get; set; }
        public int uResponsable { get; set; }


        internal string msgRespuesta;
    }
}

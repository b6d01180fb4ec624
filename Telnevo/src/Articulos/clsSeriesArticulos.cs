/*
 * Reads and writes serial numbers tied to item codes in tblSeries using SQL built from strings,
 * with every value passed through escaparSQL and matched with LIKE. Each method short-circuits
 * empty arguments before querying, but they answer differently: success for delete, false for add
 * and for the existence check.
 */
using Telnevo.Conexiones;
using System.Data;

namespace Telnevo.Articulos
{
    class clsSeriesArticulos
    {
        /// <summary>
        /// An empty serie returns true with nothing deleted; codigoArt is not checked.
        /// </summary>
        public bool eliminarSerie(string serie, string codigoArt)
        {
            if (serie == "")
            {
                return true;
            }
            return clsConexion.EjecutarComando("delete from tblseries where serie like '" + escaparSQL(serie) + "' and codigoart like '" + escaparSQL(codigoArt) + "'", false);
        }
        internal bool agregarSerie(string codigoArt, string serie)
        {
            if(codigoArt == "")
            {
                return false;
            }
            if (serie == "")
            {
                return false;
            }
            return clsConexion.EjecutarComando("insert into tblSeries (codigoArt, serie) values ('" + escaparSQL(codigoArt) + "','" + escaparSQL(serie) + "')", "");
        }
        /// <summary>
        /// A null result table is reported as not existing, with a message that tells it apart from
        /// an empty result.
        /// </summary>
        internal bool existeSerie(string serie, out string msgRespuesta)
        {
            if (serie == "")
            {
                msgRespuesta = "Serie vacía.";
                return false;
            }
            DataTable dt = clsConexion.GetData2("select serie from tblSeries where serie like '"+escaparSQL(serie)+"'");
            if(dt == null)
            {
                msgRespuesta = "Nulo, No existe.";
                return false;
            }
            else
            {
                if(dt.Rows.Count > 0)
                {
                    msgRespuesta = "Si existe.";
                    return true;
                }
                msgRespuesta = "No existe.";
                return false;
            }
        }
        internal DataTable cargarSeries(string codigoArt)
        {
            return clsConexion.GetData2("select * from tblSeries where codigoArt like '" + escaparSQL(codigoArt) + "'");
        }
        /// <summary>
        /// Only the first matching row's referencia is taken; the result is true when at least one
        /// row matches.
        /// </summary>
        internal bool obtenerReferencia(string codigoArt, string serie, out string referencia)
        {
            referencia = "";
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData3("select serie, referencia from tblseries where codigoart like '" + escaparSQL(codigoArt) + "' and serie like '" + escaparSQL(serie) + "'")))
            {
                while (dr.Read())
                {
                    referencia = dr["referencia"].ToString();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Doubles single quotes so each value stays inside its SQL literal; null passes through
        /// unchanged.
        /// </summary>
        private static string escaparSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}

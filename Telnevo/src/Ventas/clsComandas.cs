/*
 * Reads point-of-sale order-ticket settings: how many tickets the sale screen starts with, and the
 * defined tickets with their names and colours.
 */
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Ventas
{
    public class clsComandas
    {
        /// <summary>
        /// Obtiene el numero de comandas programadas por default en la pantalla de punto de venta
        /// </summary>
        public int consultarNumComandas()
        {
            String sql = "select comandas from tblopncotz";

            try
            {
                using (DataTableReader dr = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
                {
                    // Only the first row of tblopncotz counts; an empty table or any query or
                    // conversion error falls through to 0.
                    while (dr.Read())
                    {
                        return Convert.ToInt32(Utilerias.clsUtilerias.esNulo(dr["comandas"].ToString(), "0"));
                    }
                }
            }
            catch
            {
            }
            return 0;
        }

        public System.Data.DataTable obtenerComandas()
        {
            return Conexiones.clsConexion.GetData("select id, nombre, color from tblComandas order by id");
        }
    }
}

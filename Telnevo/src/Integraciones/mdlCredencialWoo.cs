/*
 * Loads and saves one employee's WooCommerce and WordPress credentials in the empleados table,
 * keyed by employee id. obtenerCredencialWoo fills the six credential fields from the matching
 * row. guardarCredencialWoo writes them back using the idUsuario field. The load method takes its
 * id as a parameter and does not set that field, so idUsuario must be assigned before saving.
 */
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using System;
using System.Data;

namespace Telnevo.Integraciones
{
    internal class mdlCredencialWoo
    {
        internal string idUsuario;
        internal string wooSite;
        internal string wooKey;
        internal string wooSecret;
        internal string wpSite;
        internal string wpUser;
        internal string wpPassword;

        public bool obtenerCredencialWoo(string idUsuario)
        {
            long id;
            // Parsing to long both validates the id and keeps the SQL numeric; non-numeric input
            // returns false without querying.
            if (!long.TryParse(idUsuario, out id))
            {
                return false;
            }
            string sql = "select wooSite, wooKey, wooSecret, wpSite, wpUser, wpPassword from empleados where id = "+ id;
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {

                         wpSite = dtr["wpSite"].ToString();
                         wpUser = dtr["wpUser"].ToString();
                         wpPassword = dtr["wpPassword"].ToString();
                         wooSite = dtr["wooSite"].ToString();
                         wooKey = dtr["wooKey"].ToString();
                         wooSecret = dtr["wooSecret"].ToString();

                    

                        // Only the first row is used. If no row matches, the fields stay unchanged
                        // and the method falls through to false.
                        return true;

                    }
                }
            }
            catch (Exception ex)
            {

                // Any error is swallowed and the method returns false.
                var msg = ex.Message;
            }

            return false;




        }

        public bool guardarCredencialWoo()
        {
            // Each value passes through esc, so a value such as a'b is stored as the literal a''b.
            // A null field makes esc return null, which concatenates as empty text and stores ''.
            string sql = "update empleados set wooSite = '" + esc(wooSite) + "', wooKey = '" + esc(wooKey) + "', " +
                "wooSecret = '" + esc(wooSecret) + "', wpSite = '" + esc(wpSite) + "', wpUser = '" + esc(wpUser) + "', " +
                "wpPassword = '" + esc(wpPassword) + "'";
            // The id is checked before the where clause is appended, so a non-numeric id returns
            // false and no update runs.
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                return false;
            }
            sql += " where id = " + idUsuario;

            return clsConexion.EjecutarComando(sql,false);

        }

        private static string esc(string valor)
        {
            return valor?.Replace("'", "''");
        }

    }
}

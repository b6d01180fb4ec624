/*
 * Loads and saves Facebook app credentials and access tokens kept on an employee row. Reading
 * fills the properties from the first matching row. Saving builds an UPDATE that always writes the
 * app fields. It writes a token, with a new timestamp, only when that token differs from a fresh
 * read of the same row. Saving uses the idUsuario property, so it must be set first.
 */
using System;
using Telnevo.Conexiones;
using Telnevo.Globales;

namespace Telnevo.Integraciones {
    public class mdlCredencialFB {
        public string idUsuario { get; set; }
        public string appId { get; set; }
        public string appSecret { get; set; }
        public string userId { get; set; }
        public string pageId { get; set; }
        public string userAccessToken { get; set; }
        public string longLiveAccessToken { get; set; }
        public string fechaLongLiveAccessToken { get; set; }
        public string fechaUserAccessToken { get; set; }
        
        public bool obtenerCredencialFB(string idUsuario) {
            long id;
            // Only numeric ids pass, which keeps the concatenated WHERE clause numeric; anything
            // else returns false without querying.
            if (!long.TryParse(idUsuario, out id))
                return false;

            string cSql = "select fAppId, fAppSecret, fUserId, fPageId," +
                                "fUserAccessToken, fLongLiveAccessToken, fFechaLongLiveAccessToken, fFechaUserToken " +
                                "from empleados where id = " + idUsuario;

            try {
                using (System.Data.DataTableReader reader = new System.Data.DataTableReader(clsConexion.GetData3(cSql))) {
                    // Only the first row counts: the return inside the loop stops after it, and no
                    // rows falls through to false.
                    while (reader.Read()) {
                        appId = reader["fAppId"].ToString();
                        appSecret = reader["fAppSecret"].ToString();
                        pageId = reader["fpageId"].ToString();
                        userId = reader["fUserId"].ToString();
                        userAccessToken = reader["fUserAccessToken"].ToString();
                        longLiveAccessToken = reader["fLongLiveAccessToken"].ToString();
                        fechaLongLiveAccessToken = reader["fFechaLongLiveAccessToken"].ToString();
                        fechaUserAccessToken = reader["fFechaUserToken"].ToString();
                        return true;
                    }
                }
            } catch {}

            // Errors from the query or from missing columns are swallowed, so the caller sees only
            // false.
            return false;
        }
        
        public bool obtenerCredencialFB() {
            return obtenerCredencialFB(clsGlobales.Current.s_Usuario.idUsuario.ToString());
        }
        
        public bool guardarCredencialFB() {
            string cSql = "update empleados set fAppId = '" + Sql(appId) + "', fAppSecret = '" + Sql(appSecret) + "', fUserId = '" + Sql(userId) + "', fpageId = '" + Sql(pageId) + "'";
            mdlCredencialFB grdCredencial = new mdlCredencialFB();

            // Returns false before any write if the id is not numeric or matches no row, and this
            // read also gives the stored tokens to compare with.
            if (!grdCredencial.obtenerCredencialFB(idUsuario))
                return false;

            if (grdCredencial.userAccessToken != userAccessToken)
                cSql += ", fUserAccessToken = '" + Sql(userAccessToken) + "', fFechaUserToken = '" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'";

            if (grdCredencial.longLiveAccessToken != longLiveAccessToken)
                cSql += ", fLongLiveAccessToken = '" + Sql(longLiveAccessToken) + "', fFechaLongLiveAccessToken = '" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'";

            cSql += " where id = " + idUsuario;

            return clsConexion.EjecutarComando(cSql, false);
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string, for example a'b becomes
        /// a''b; null becomes empty.
        /// </summary>
        private static string Sql(string valor) {
            return valor == null ? "" : valor.Replace("'", "''");
        }
    }
}

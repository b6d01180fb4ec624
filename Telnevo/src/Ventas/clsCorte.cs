/*
 * Manages cash-register cuts stored in tblcortes, each tied to a register (caja) and starting in
 * PENDIENTE status. existeCortePendiente reports a register's open cut, crearCortePendiente
 * inserts one, guardarSaldoInicial records its opening balance, and cargarCorte and cargarCortes
 * read cuts back. Identifiers arrive as strings and are checked with esNumerico before being
 * concatenated into SQL, except in eliminarCortePendiente, which passes them as OleDb parameters.
 * Date expressions switch between Access and other SQL syntax through the connection's
 * controlador.
 */
using System;
using System.Collections.Generic;
using System.Data; 
using System.Data.OleDb;
using System.Linq;
using Telnevo.Globales;
using Telnevo.Conexiones;

namespace Telnevo.Ventas
{
    public class clsCorte
    {

        /// <summary>
        /// Existe Corte
        /// </summary>
        public bool existeCorte(String idCorte)
        {
            // Rejecting non-numeric input keeps the id a bare number in the SQL text and returns
            // false without touching the database.
            if (!Utilerias.clsUtilerias.esNumerico(idCorte))
            {
                return false;
            }

            String sql = "select id from tblcortes where id = " + idCorte;

            try
            {
                using (DataTableReader dr = new DataTableReader(Conexiones.clsConexion.GetData4(sql, "")))
                {
                    // One row is enough; query errors are swallowed and come back as false, the
                    // same as a missing cut.
                    while (dr.Read())
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;

        }


        /// <summary>
        /// Existe Corte Pendiente Caja
        /// </summary>
        public bool existeCortePendiente(String caja, out long idCorte)
        {
            // The out parameter must be assigned before any return, so it starts at 0 and stays 0
            // whenever the method returns false.
            idCorte = 0;
            if (!Utilerias.clsUtilerias.esNumerico(caja))
            {
                return false;
            }
            String sql = "select id from tblcortes where caja = "+ caja +" and status LIKE 'PENDIENTE'";

            try
            {
                using (DataTableReader dr = new DataTableReader(Conexiones.clsConexion.GetData4(sql, "")))
                {
                    while (dr.Read())
                    {
                        // If a register has several pending rows, only the first one read is
                        // reported.
                        idCorte = Convert.ToInt64(dr["id"]);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;

        }

        /// <summary>
        /// Eliminar Corte Pendiente: only the open cut of that register is deleted.
        /// </summary>
        public bool eliminarCortePendiente(String idCorte, String caja)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCorte) || !Utilerias.clsUtilerias.esNumerico(caja))
            {
                return false;
            }

            // OleDb binds ? placeholders by position, not by name, so the list must stay in id,
            // caja order. Requiring both values plus PENDIENTE means a wrong register or a closed
            // cut deletes no row.
            return Conexiones.clsConexion.EjecutarComando("delete from tblcortes where id = ? and caja = ? and status LIKE 'PENDIENTE'",
                new List<OleDbParameter> { new OleDbParameter("@id", Convert.ToInt64(idCorte)), new OleDbParameter("@caja", Convert.ToInt64(caja)) });
        }

        /// <summary>
        /// Obtener Nuevo ID Corte
        /// </summary>
        private int obtenerNuevoIdCorte()
        {
            // The next id is max(id) + 1, e.g. 41 becomes 42. On an empty table max is NULL,
            // Convert.ToInt32 of DBNull throws, and the catch yields 1.
            String sql = "select max(id) as maxid from TBLCORTES";
            try
            {
                using (DataTableReader dr = new DataTableReader(Conexiones.clsConexion.GetData4(sql, "")))
                {
                    while (dr.Read())
                    {
                        return Convert.ToInt32(dr["maxid"]) + 1;
                    }
                }
            }
            catch
            {
            }
            return 1;
        }

        /// <summary>
        /// Crear Corte Pendiente
        /// </summary>
        public bool crearCortePendiente(String caja, out long idCorte, decimal saldoInicial = 0)
        {
            // The id is computed before caja is validated, so even a false return hands back an id
            // that no row uses.
            idCorte = obtenerNuevoIdCorte();
            if (!Utilerias.clsUtilerias.esNumerico(caja))
            {
                return false;
            }

            // saldoInicial is written with the invariant culture so the decimal separator is always
            // a point in the SQL text.
            String sql = "insert into tblcortes (id,caja,saldoinicial,status,u_alta,f_alta) values(" + idCorte.ToString() + "," + caja + "," + saldoInicial.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'PENDIENTE'," + Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString();
            // Access needs a #MM/dd/yyyy# literal, which stores only the date; the other branch
            // lets the server stamp getdate(), which includes the time.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                sql += ",#" + DateTime.Now.ToString("MM/dd/yyyy") + "#)";
            }
            else
            {
                sql += ",getdate())";
            }
            return Conexiones.clsConexion.EjecutarComando(sql, "");
        }

        /// <summary>
        /// Limpiar
        /// </summary>
        private void limpiar(mdlCorte ct) {

            //Nuevo
            ct.idCorte = "";
            ct.fechaAlta = "";
            ct.usuarioAlta = 0;
            ct.saldoinicial = 0;

            //Corte
            ct.estatus = "";
            ct.fechaCorte = "";
            ct.usuarioCorte = 0;

            //Ventas
            ct.totalVentas = 0;
            ct.totalCompras = 0;
            ct.ventasSinIVA = 0;
            ct.ventasConIVA = 0;
            ct.ingresosVentas = 0;
            ct.otrosIngresos = 0;
            ct.egresosCompras = 0;
            ct.otrosEgresos = 0;
            ct.totalArqueo = 0;

            //Sistema
            ct.efectivoSistema = 0;
            ct.tarjetaSistema = 0;
            ct.bonoSistema = 0;
            ct.depositoSistema = 0;
            ct.chequeSistema = 0;
            ct.transferenciaSistema = 0;
            ct.diferenciaSistema = 0;

            //Arqueo
            ct.efectivoArqueo = 0;
            ct.tarjetaArqueo = 0;
            ct.bonoArqueo = 0;
            ct.depositoArqueo = 0;
            ct.chequeArqueo = 0;
            ct.transferenciaArqueo = 0;

            //Otros
            ct.caja = 0;
            ct.fechaSaldoInicial = "";
            ct.iva1 = 0;
            ct.iva2 = 0;
            ct.ventasCredito = 0;
            ct.ventasCanceladas = 0;

            ct.msgRespuesta = "";

        }

        /// <summary>
        /// Cargar Corte
        /// </summary>
        public mdlCorte cargarCorte(String idCorte)
        {
            mdlCorte m = new mdlCorte();
            // Resetting first means a cut that is not found comes back with empty strings and zero
            // amounts.
            limpiar(m);

            try
            {

                using (DataTableReader dr = new DataTableReader(cargarCorteDt(idCorte)))
                {


                    while (dr.Read())
                    {

                        m.idCorte = dr["id"].ToString();

                        m.fechaAlta = dr["f_alta"].ToString();

                        try
                        {
                            // A direct cast succeeds only when the value is a boxed int; DBNull or
                            // another numeric type throws and leaves usuarioAlta at 0.
                            m.usuarioAlta = (int)dr["u_alta"];
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Likewise only a boxed decimal is copied; anything else leaves
                            // saldoinicial at 0.
                            m.saldoinicial = (decimal)dr["saldoInicial"];
                        }
                        catch
                        {
                        }

                        // Set only once a row is read; a missing id leaves it untouched.
                        m.satisfactorio = true;

                    }
                }

            }
            catch
            {
                // Also reached for a non-numeric idCorte: cargarCorteDt then returns null, and
                // building the DataTableReader on it throws.
                m.msgRespuesta = "No se pudo cargar correo de sistema.";
            }

            return m;

        }

        /// <summary>
        /// Cargar Corte DT
        /// </summary>
        public System.Data.DataTable cargarCorteDt(String idCorte)
        {
            // Callers get null, not an empty table, for a non-numeric id.
            if (!Utilerias.clsUtilerias.esNumerico(idCorte))
            {
                return null;
            }

            return Conexiones.clsConexion.GetData("SELECT * from tblCortes where id = " + idCorte);
        }


        /// <summary>
        /// Cargar Cortes DT
        /// </summary>
        public System.Data.DataTable cargarCortes(String estatus)
        {
            String sql = "SELECT caja, id, f_Alta, u_Alta, f_Corte, u_Corte, [status], saldoInicial, totalCortes, diferencia from tblCortes";

            if (estatus.Trim() != "" && estatus.ToUpper() != "TODOS") {
                sql += " where [status] like '" + estatus.Replace("'", "''") + "'";
            }

            return Conexiones.clsConexion.GetData(sql);
        }


        /// <summary>
        /// Guardar Saldo Inicial
        /// </summary>
        public bool guardarSaldoInicial(decimal saldo, String idCorte)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCorte))
            {
                return false;
            }

            // fsaldoinicial records when the balance was set, using now() on Access and getdate()
            // elsewhere.
            String sql = "update tblcortes set saldoinicial = " + saldo.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                sql += ", fsaldoinicial = now()";
            }
            else
            {
                sql += ", fsaldoinicial = getdate()";
            }

            sql += " where id = " + idCorte;

            return Conexiones.clsConexion.EjecutarComando(sql, "");
        }

    }
}

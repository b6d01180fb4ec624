/*
 * Stores and lists bank accounts of three kinds: the company's own accounts, supplier accounts and
 * client accounts. Each save rejects an empty account number and otherwise returns the result of
 * clsConexion.EjecutarComando. Each read returns a DataTable of rows whose baja is 0 or null. The
 * supplier insert binds its values as OleDb parameters, while the other saves build SQL text with
 * escapar doubling single quotes.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using System;
using System.Data;

namespace Telnevo.Pagos
{
    public class clsCuentaBancaria
    {
        private static string escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        public bool guardarCtaBancariaProveedor(string numCta, string nombre, string banco, string idProveedor)
        {
            if (numCta == "")
                return false;
            long id;
            // A supplier id that is not numeric is rejected before any SQL is built.
            if (!long.TryParse(idProveedor, out id))
                return false;
            // OleDb binds ? placeholders by position, so the parameter list must keep the column
            // order Numcta, Banco, Nombre, idproveedor, IdempleadoA; FechaA and Baja are written
            // inline.
            string sentencia = "INSERT INTO [Ctas_banc_provs]([Numcta],[Banco],[Nombre],[idproveedor],[IdempleadoA],[FechaA],[Baja]) " +
                                "VALUES(?,?,?,?,?," + (clsConexion.miConexion.controlador == "MS Access" ? "now()" : "getdate()") + ",0)";
            return clsConexion.EjecutarComando(sentencia, new System.Collections.Generic.List<System.Data.OleDb.OleDbParameter> { new System.Data.OleDb.OleDbParameter("@Numcta", numCta), new System.Data.OleDb.OleDbParameter("@Banco", banco ?? ""), new System.Data.OleDb.OleDbParameter("@Nombre", nombre ?? ""), new System.Data.OleDb.OleDbParameter("@idproveedor", id), new System.Data.OleDb.OleDbParameter("@IdempleadoA", clsGlobales.Current.s_Usuario.idUsuario) });
        }
        public bool guardarCtaBancariaPropia(string numCta, string nombre, string banco, string clabe, string referencia, string moneda, string notas)
        {
            if (numCta == "")
                return false;
            // The current-date function is chosen per driver, now() for Access and getdate()
            // otherwise.
            string tolktip = "getdate()";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                tolktip = "now()";
            }
            string sentencia = "INSERT INTO [Cuentas_bancarias]([Numcta],[banco],[Nombre],[Notas],[IdempleadoA],[Baja],[FechaA],[CLABE],[Referencia],[moneda]) " +
                                "VALUES('" + escapar(numCta) + "','" + escapar(banco) + "','" + escapar(nombre) + "','" + escapar(notas) + "'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",0," + tolktip + ",'" + escapar(clabe) + "','" + escapar(referencia) + "','" + escapar(moneda) + "')";
            return clsConexion.EjecutarComando(sentencia, false);
        }
        public bool guardarCtaBancariaCliente(string idCliente, string numCta, string banco)
        {
            if (numCta == "")
                return false;
            long id;
            if (!long.TryParse(idCliente, out id))
                return false;
            // Only fills in a client that has no payment account yet (empty or null), so an
            // existing account is left untouched and the update matches no rows.
            string sentencia = "update [clientes] set [NumctaPago] = '" + escapar(numCta) + "',[banco] = '" + escapar(banco) + "' where id = " + id.ToString() + " and (numctaPago = '' or numCtaPago is null)";
            return clsConexion.EjecutarComando(sentencia, false);
        }
        public DataTable cargarCtasBancariasPropias()
        {
            // A row counts as active when baja is 0 or null.
            string sentencia = "SELECT numcta, banco, moneda, referencia from cuentas_bancarias where (baja = 0 or baja is null)";
            return clsConexion.GetData(sentencia);
        }
        public DataTable cargarCtasBancariasProv(string idProveedor)
        {
            long id;
            // An id that does not parse yields an empty table with no columns, and no query is
            // run.
            if (!long.TryParse(idProveedor, out id))
                return new DataTable();
            string sentencia = "SELECT numcta, banco, moneda, referencia from ctas_banc_provs where (baja = 0 or baja is null) and idproveedor = " + id.ToString();
            return clsConexion.GetData(sentencia);
        }
    }
}

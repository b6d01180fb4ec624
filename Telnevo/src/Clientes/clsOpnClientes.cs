/*
 * Reads and saves the options of tblOpnClientes, of which only precioBase is used, creating a row
 * with 'E' when the table is empty.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Clientes
{
    class clsOpnClientes
    {
        public bool guardarOpciones(string precioBase)
        {
            string valor = precioBase == null ? null : precioBase.Replace("'", "''");
            // No where clause, so precioBase is set on every row of the table.
            if (!clsConexion.EjecutarComando("update tblOpnClientes set precioBase = '" + valor + "'", "")) { return false; }
            return true;
        }
        public mdlOpnClientes obtenerOpcionesClientes()
        {
            // An empty table gets the default row and is read again; if that insert fails, the
            // loop ends and null is returned.
            while (1 == 1)
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData3("select * from tblOpnClientes")))
                {
                    if (!reader.HasRows)
                    {
                        if (cargarPredeterminados()) { continue; }
                    }
                    while (reader.Read())
                    {
                        mdlOpnClientes misOpciones = new mdlOpnClientes();
                        misOpciones.precioBase = reader["precioBase"].ToString();
                        return misOpciones;
                    }
                }
                break;
            }
            return null;
        }
        private bool cargarPredeterminados()
        {
            if (!clsConexion.EjecutarComando("insert into tblOpnClientes (precioBase) values ('E')", "")) { return false; }
            return true;
        }
    }
    class mdlOpnClientes
    {
        public string precioBase { get; set; }
    }
}

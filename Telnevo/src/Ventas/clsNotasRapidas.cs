/*
 * Returns one page of quick notes, with id and text, for a module, leaving the paging to
 * getDataPg.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Ventas
{
    public class clsNotasRapidas
    {
        /// <summary>
        /// Obtiene las notas rapidas
        /// </summary>
        public DataTable obtenerNotas(String modulo, int pagina, int cantidadRegistros)
        {
            // A null modulo concatenates as empty text, so only rows with an empty module match.
            return clsConexion.getDataPg("select id, notas from tblNotasRapidas where modulo like '" + modulo?.Replace("'", "''") + "'", pagina, cantidadRegistros);
        }
    }
}

/*
 * Returns every route name with its notes from tblRutas as a DataTable.
 */
using System.Data;
using System.Linq;

namespace Telnevo.Ventas
{
    public class clsRutas
    {
        public DataTable obtenerRutas()
        {
            return Conexiones.clsConexion.GetData2("select ruta, notas from tblRutas");
        }
    }
}

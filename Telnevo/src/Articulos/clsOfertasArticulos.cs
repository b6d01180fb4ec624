/*
 * Returns the oferta column of every tblofertas row as a DataTable.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Telnevo.Articulos
{
    public class clsOfertasArticulos
    {
        public DataTable cargarOfertas()
        {
            return clsConexion.GetData4("select oferta from tblofertas"); 
        }
    }
}

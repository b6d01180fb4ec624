/*
 * Public enum of two controller identifiers, numbered zero and one in declaration order.
 */
using Telnevo.Conexiones;

namespace Telnevo.Conexiones
{
    public enum enumControlador
    {
        MSSQLSERVER,
        MSACCESS
    }
}

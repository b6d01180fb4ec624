/*
 * Two database controllers: MSSQLSERVER is 0, MSACCESS is 1.
 */
namespace Telnevo.Conexiones
{
    public enum enumControlador

        {

        MSSQLSERVER,

        MSACCESS

        }


}

/*
 * Plain holder for a printer name, copy count, option number and orientation.
 */
namespace Telnevo.Reportes
{
    public class mdlOpnImpresora
    {
        public string impresora;
        public short copias;
        public int opcion;
        public string orientacion;
    }
}

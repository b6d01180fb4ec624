/*
 * Supplier status values, plus an internal SUMAR or RESTAR choice.
 */
namespace Telnevo.Compras
{
    public enum enumEstatusProveedor
        {

        Activo,

        Baja,

        Todos,

        }

    internal enum enumTipoOperacionSP
        {

        SUMAR,

        RESTAR,

        }

}

/*
 * Four sale document kinds, from Venta at 0 to CancelacionDevolucionVenta at 3.
 */
namespace Telnevo.Ventas
{
    public enum enumTipoDocto

        {

        Venta,

        CancelacionVenta,

        DevolucionVenta,

        CancelacionDevolucionVenta

    }

}

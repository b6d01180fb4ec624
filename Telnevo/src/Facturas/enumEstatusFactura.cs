/*
 * Invoice status values: OK, CANCELADA and TODAS, numbered 0 to 2.
 */
namespace Telnevo.Facturas
{
    public enum enumEstatusFactura
        {

        OK,

        CANCELADA,

        TODAS

    }
}

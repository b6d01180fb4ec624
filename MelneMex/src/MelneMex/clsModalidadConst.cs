/*
 * Two internal enums: three transaction kinds and two providers, each numbered from zero.
 */
namespace MelneMex
{
    enum enumTipoTransaccion
    {
        RECARGA,
        PAGOSERVICIO,
        REVERSO
    }

    enum enumProveedor
    {
        SITAE, REDTOTAL
    }
}

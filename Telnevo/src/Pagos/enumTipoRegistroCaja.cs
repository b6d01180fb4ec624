/*
 * Cash register entry kinds: ingreso is 0, egreso is 1.
 */
namespace Telnevo.Pagos
{
    public enum enumTipoRegistroCaja
        {

        ingreso,

        egreso,

    }
}

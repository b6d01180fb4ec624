/*
 * Three commission kinds, declared on one line, numbered 0 to 2.
 */
namespace Telnevo.Ventas
{
    public enum enumTipoComision
        {

        Responsable, ResponsableVendedor, Vendedor

    }
}

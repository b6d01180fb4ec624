/*
 * Declares the article module's enums and a callback that takes a message string and an integer
 * avance value.
 */
namespace Telnevo.Articulos
{
    public delegate void AddItemDelegEnviar(string msg, int avance);

    public enum enumEstatusArticulo
    {

        Activo,

        Baja,

        Todos,

    }

    public enum enumTipoArt
    {

        MateriaPrima,

        Producto,

        Servicio,

        Subensamble

    }

    public enum enumPrecioBase
    {

        A,

        B,

        C,

        D,

        E

    }

    public enum enumTipoMovimiento
    {

        ENTRADA,

        SALIDA

    }

    public enum enumFechasArticulo
    {

        fechaInventario,

        fechaVenta,

        fechaCompra,

        fechaMovimiento,

    }

    /// <summary>
    /// SALIDA is 0 here but 1 in enumTipoMovimiento, so converting between the two enums by integer
    /// value swaps them.
    /// </summary>
    public enum enumTipoOperacionAfectarExistencia
    {

        SALIDA,

        ENTRADA

    }


}

/*
 * Operation kinds, with Indefinida last at value 8, and an internal message kind: info or aviso.
 */
namespace Telnevo.Generales
{
    public enum enumTipoOperacion
    {

        Eliminar,

        Consultar,

        Modificar,

        Nuevo,

        Timbrar,

        Imprimir,

        Cancelar,

        Guardar,

        Indefinida,

    }

    internal enum enumTipoMensaje
    {

        info,

        aviso

    }
}

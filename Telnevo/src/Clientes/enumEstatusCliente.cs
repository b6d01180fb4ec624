namespace Telnevo.Clientes
{
    /// <summary>
    /// It has the same members in the same order as the article and supplier status enums.
    /// </summary>
    public enum enumEstatusCliente
        {

        Activo,

        Baja,

        Todos,

        }
}

/*
 * Service status values and a service report filter; in both enums REALIZADO has the value 2.
 */
namespace Telnevo.Servicios
{
    public enum enumEstatusServicio
    {

        BAJA,

        PENDIENTE,

        REALIZADO,

        ENTREGADO,

        CANCELADO,

    }

    public enum enumTipoRptServicio
    {

        TODO,

        SOLICITUD,

        REALIZADO

    }


}

/*
 * Response statuses with explicit values; 9 is skipped, so Enaclaración is 10 and casting 9 yields
 * no named member.
 */
namespace prosepagos
{
    public enum enumEstatusRespuesta

    {

        Incompleta = 0,

        Denegada = 1,

        Autorizada = 2,

        Liquidada = 3,

        EnProceso = 4,

        Esperandoautorización = 5,

        Cancelada = 6,

        Devuelta = 7,

        Invalida = 8,

        Enaclaración = 10,

    }
}

/*
 * Six license kinds; TELNEVOTOTAL is 0 and MELNEMEX is 5.
 */
namespace Telnevo.Licencia
{
    public enum enumTipoLicencia
    {

        TELNEVOTOTAL,

        TELNEVOQR,

        TELNEVORENTA,

        TELNEVOPERPETUA,

        TELNEVOPLUS,

        MELNEMEX

    }
}

/*
 * Values run 1 to 8, then mesessinintereses15 jumps to 16, so the order follows neither month
 * count nor a contiguous range.
 */
namespace prosepagos
{
    public enum enumParcializacion

    {

        Crédito = 1,

        Débito = 2,

        mesessinintereses06 = 3,

        mesessinintereses12 = 4,

        mesessinintereses03 = 5,

        mesessinintereses09 = 6,

        mesessinintereses18 = 7,

        mesessinintereses24 = 8,

        mesessinintereses15 = 16,

    }
}

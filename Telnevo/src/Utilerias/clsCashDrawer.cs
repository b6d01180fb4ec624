/*
 * Declares clsCashDrawer, an empty internal class with no members or behaviour.
 */
namespace Telnevo.Utilerias
{
    class clsCashDrawer
    {
    }
}

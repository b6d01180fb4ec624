/*
 * Declares clsAgente, an empty internal class with no members or behaviour.
 */
namespace Telnevo.Utilerias
{
    class clsAgente
    {
    }
}

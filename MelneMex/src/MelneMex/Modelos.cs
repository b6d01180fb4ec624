/*
 * Declares Modelos, a class with no members, visible only within this assembly.
 */
namespace MelneMex
{
    class Modelos
    {
    }
}

/*
 * Defines a class with an empty constructor, no fields and no methods.
 */
using System.Windows.Forms;

namespace MelneMex
{
    class CashDrawer
    {
        public CashDrawer()
        {
        }

    }
}

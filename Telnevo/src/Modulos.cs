/*
 * Exposes one shared frmBitacora instance whose result text box other code logs into.
 */
namespace Telnevo
{
    using CSharpMessaging;
    using nsEnviar;
    using System.Windows.Forms;

    internal class Modulos
    {
        public static frmBitacora Bitacora = new frmBitacora();
    }
}

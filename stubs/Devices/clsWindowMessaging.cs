// Stands in for CSharpMessaging (the in-house bridge that posts a Win32 window message to the VB6 host program).
// The VB6 host is not here: the message id is written to standard output instead.
using System;

namespace CSharpMessaging
{
    public class clsWindowMessaging : IDisposable
    {
        public void SendMessageToVB6(int idMensaje)
        {
            Console.WriteLine("SendMessageToVB6 " + idMensaje);
        }

        public void Dispose()
        {
        }
    }
}

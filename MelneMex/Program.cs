using System;
using System.Windows.Forms;

namespace MelneMex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Under Mono the WCF clients of both providers now and then finish a call through the calling thread's
            // synchronization context; the window's thread, blocked in that call, then waited out the one-minute
            // timeout. Without the window's context the call finishes on the thread pool.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmPricipal());
        }
    }
}

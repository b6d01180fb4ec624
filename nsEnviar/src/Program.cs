namespace nsEnviar {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Cursor.Current = Cursors.WaitCursor;
            if (!(clsGeneral.Obtener_Argumentos())) {
                MessageBox.Show("No se pudo obtener argumentos");
            }
            else {
                // Index 0 is the program path, so the length check guards reading the mode
                // argument. Any value other than "TECLADO" exits without showing a window.
                if (clsGeneral.Argumentos.Length > 1 && clsGeneral.Argumentos[1].ToString() == "TECLADO") {
                    try {
                        StartOSK();
                    }
                    catch {
                        // If StartOSK throws, this makes one more direct attempt from system32
                        // under windir.
                        string strWinDir = Environment.GetEnvironmentVariable("windir");
                        Process.Start(strWinDir + "\\system32\\osk.exe");
                    }
                }
            }
        }

        private static void StartOSK() {
            string WinDir = Environment.GetEnvironmentVariable("WINDIR");
            // first try to get OSK from SysNative folder (when running in WOW64)
            string psi = null;
            if (psi == null) {
                // A 32-bit process on 64-bit Windows sees system32 redirected to SysWOW64, which
                // has no osk.exe. The sysnative alias reaches the real folder.
                psi = Path.Combine(Path.Combine(WinDir, "sysnative"), "osk.exe");
                if (!File.Exists(psi))
                    psi = null;
            }
            // if it doesn't exist, try System32 - should be OK on 64bit or 32bit
            if (psi == null) {
                psi = Path.Combine(Path.Combine(WinDir, "system32"), "osk.exe");
                if (!File.Exists(psi))
                    psi = null;
            }
            // last resort is to let the system handle it - shouldn't get here, but just to be safe
            if (psi == null)
                psi = "osk.exe";
            // A bare "osk.exe" is resolved through the shell's search path.
            Process.Start(psi);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
            MessageBox.Show(string.Format("Error: {0}", e.Exception.Message), "Error general de sistema de envío", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }


}

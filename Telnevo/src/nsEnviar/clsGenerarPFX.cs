/*
 * Builds a PKCS#12 (.pfx) file from a DER certificate and a DER private key by running the bundled
 * openssl through a batch file that the method writes itself. First it picks the input paths based
 * on the connection driver and checks that both files and the key password exist. It then runs
 * three openssl steps in order: certificate to PEM, key to PEM, and export of both into
 * Archivo.PFX. Every step after validation runs even when an earlier one failed. The exito flag
 * collects all failures, and the password is passed through an environment variable that is
 * cleared at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnevo;
using Telnevo.Conexiones;

namespace nsEnviar
{
    internal class clsGenerarPFX
    {
        /// <summary>
        /// Name of the process environment variable that carries the key password, so openssl reads
        /// it through env: and the password itself never appears in the command arguments.
        /// </summary>
        private const string VariableClave = "CLAVE_KEY_PFX";

        /// <summary>
        /// Crea el archivo pfx a partir el con las llaves y certificado seleccionados
        /// </summary>
        public static bool GenerarPfx()
        {
            string certificado;
            string llave;
            // With MS Access both files come from the sat folder under RutaArchivos, and the key
            // name comes from settings. Any other driver uses fixed names under RutaOpciones, so
            // in both branches the certificate and the key share one folder.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                certificado = clsGlobales.RutaArchivos + "\\sat\\" + clsGlobales.nombreArchivoCer;
                llave = clsGlobales.RutaArchivos + "\\sat\\" + Configuracion.Default.ArchivoKeyAccess;
            }
            else
            {
                certificado = clsGlobales.RutaOpciones + "\\Archivo.cer";
                llave = clsGlobales.RutaOpciones + "\\Archivo.key";
            }
             
            if (string.IsNullOrEmpty(certificado))
            {
                clsGlobalesApp.Bitacora("Favor de seleccionar un archivo .cer");
                return false;
            }
            if (string.IsNullOrEmpty(llave))
            {
                clsGlobalesApp.Bitacora("Favor de seleccionar un archivo .key");
                return false;
            }
            // Both the pkcs8 decryption and the pkcs12 export use this password, so nothing can
            // proceed without it.
            if (string.IsNullOrEmpty(clsGlobales.contrasenaKey))
            {
                clsGlobalesApp.Bitacora("Favor de digitar la contraseña de su archivo key");
                return  false;
            }
            if (!File.Exists(certificado))
            {
                clsGlobalesApp.Bitacora("Error El archivo Certificado no existe.\r\n" + certificado);
                return false;
            }
            if (!File.Exists(llave))
            {
                clsGlobalesApp.Bitacora("Error La llave privada no existe.\r\n" + llave);
                return false;
            }
            Cursor.Current = Cursors.WaitCursor;
            bool exito = true;

            try
            {
                StringBuilder cadenaTemp = new StringBuilder();
                cadenaTemp.Append(Path.GetDirectoryName(certificado));
                cadenaTemp.Append("\\Archivo.pfx");
                var elArchivoPfx = cadenaTemp.ToString();
                // Old PEM outputs are removed first, so a failed conversion cannot leave an
                // earlier run's PEM to be packed by the export step.
                if (File.Exists(Path.GetDirectoryName(certificado) + "\\elArchivo.cer.pem"))
                {
                    File.Delete(Path.GetDirectoryName(certificado) + "\\elArchivo.cer.pem");
                }
                if (File.Exists(Path.GetDirectoryName(llave) + "\\elArchivo.Key.pem"))
                {
                    File.Delete(Path.GetDirectoryName(llave) + "\\elArchivo.Key.pem");
                }
               // The wrapper forwards up to nine arguments (%1 to %9) to openssl, and each quoted
               // path counts as one. The trailing exit closes the cmd session so the exit code
               // reaches the caller.
               StreamWriter test = new StreamWriter(clsGlobales.rutaAplicacion + "\\openSSL\\Certificado.bat");
                test.WriteLine("\"" + clsGlobales.rutaAplicacion + "\\openSSL\\openssl\" %1 %2 %3 %4 %5 %6 %7 %8 %9");
                test.WriteLine("exit");

                test.Close();
            }
            catch (Exception errores)
            {
                clsGlobalesApp.Bitacora("Error al crear archivo certificado.bat: \r\n" + errores.Message);
                exito = false;
            }

            string vParametrosDOS = "";
            try
            {
                 // Converts the binary DER certificate to PEM and writes elArchivo.cer.pem next to
                 // the source certificate.
                 vParametrosDOS = "x509 -inform DER -outform PEM -in \"" + certificado + "\" -out \"" + Path.GetDirectoryName(certificado) + "\\elArchivo.cer.pem\"";

                var Command =new ProcessStartInfo();
                Command.WorkingDirectory = clsGlobales.rutaAplicacion + "\\openSSL\\";
                Command.FileName = "certificado.bat";
                
                Command.Arguments = vParametrosDOS;
                Command.WindowStyle = ProcessWindowStyle.Minimized;
                // Polls every 100 ms on the calling thread until openssl ends. A nonzero exit code
                // only clears exito and does not stop the later steps.
                using (var proceso = Process.Start(Command))
                {
                    while (!proceso.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                    if (proceso.ExitCode != 0)
                    {
                        exito = false;
                    }
                }
            }

            catch (Exception errores)
            {
                clsGlobalesApp.Bitacora("------Error: \r\n" + errores.Message + clsGlobales.rutaAplicacion + "\\openSSL\\certificado.bat");
                exito = false;
            }

            // Setting the variable on this process lets the started batch and openssl inherit it.
            Environment.SetEnvironmentVariable(VariableClave, clsGlobales.contrasenaKey);

            // The pkcs8 command decrypts the DER private key with the password from the
            // environment and writes it as elArchivo.Key.pem in the key's folder.
            vParametrosDOS = "pkcs8 -inform DER -in \"" + llave + "\" -passin env:" + VariableClave + " -out \"" + Path.GetDirectoryName(llave) + "\\elArchivo.Key.pem\"";
            
            try
            {
                var Command = new ProcessStartInfo();
                Command.WorkingDirectory = clsGlobales.rutaAplicacion + "\\openSSL\\";
                Command.FileName = "certificado.bat";
                
                Command.Arguments = vParametrosDOS;
                Command.WindowStyle = ProcessWindowStyle.Minimized;
                using (var tarea = Process.Start(Command))
                {
                    while (!tarea.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                    if (tarea.ExitCode != 0)
                    {
                        exito = false;
                    }
                }
            }

            catch (Exception errores)
            {
                clsGlobalesApp.Bitacora("22222 Ërror: \r\n" + errores.Message + "\r\n" + clsGlobales.rutaAplicacion + "\\openSSL\\certificado.bat");
                exito = false;
            }

            try
            {
                Thread.Sleep(200);

               // The batch is rewritten to put pkcs12 before the forwarded arguments. The export
               // needs nine tokens (-export, -out, path, -inkey, path, -in, path, -passout,
               // env:CLAVE_KEY_PFX), and adding pkcs12 as an argument would make ten, past %9.
               StreamWriter test1 = new StreamWriter(clsGlobales.rutaAplicacion + "\\openSSL\\Certificado.bat");
                test1.WriteLine("\"" + clsGlobales.rutaAplicacion + "\\openSSL\\openssl\" pkcs12 %1 %2 %3 %4 %5 %6 %7 %8 %9");
                test1.WriteLine("exit");
                test1.Close();

                vParametrosDOS = "-export -out \"" + Path.GetDirectoryName(certificado) + "\\Archivo.PFX\" -inkey \"" + Path.GetDirectoryName(certificado) + "\\elArchivo.Key.pem\" -in \"" + Path.GetDirectoryName(certificado) + "\\elArchivo.CER.pem\" -passout env:" + VariableClave;
            }
            catch (Exception errores)
            {
                clsGlobalesApp.Bitacora("23232 Ërror: \r\n" + errores.Message + "\r\n" + clsGlobales.rutaAplicacion + "\\openSSL\\certificado.bat");
                exito = false;
            }



            try
            {
                var Command = new ProcessStartInfo();
                Command.WorkingDirectory = clsGlobales.rutaAplicacion + "\\openSSL";
                Command.FileName = "certificado.bat";
                Command.Arguments = vParametrosDOS;
                Command.WindowStyle = ProcessWindowStyle.Minimized;
                using (var proceso = Process.Start(Command))
                {
                    while (!proceso.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                    if (proceso.ExitCode != 0)
                    {
                        exito = false;
                    }
                }
            }

            catch (Exception errores)
            {
                clsGlobalesApp.Bitacora("33333 Ërror: \r\n" + errores.Message);
                exito = false;
            }

            // Clearing the variable removes the password from this process's environment once
            // every openssl step has finished.
            Environment.SetEnvironmentVariable(VariableClave, null);

            Cursor.Current = Cursors.Default;

            // Returns true only when no exception occurred and all three openssl runs exited with
            // code 0. Validation failures return earlier, before the cursor is changed.
            return exito;
        }
    }
}

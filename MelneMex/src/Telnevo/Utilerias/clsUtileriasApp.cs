/*
 * Windows desktop helpers that read facts about the running app and machine (version, MAC, host
 * name, IP). They also hand work to the shell or to standard file dialogs. The shell-launching
 * methods swallow their exceptions, and the dialogs return "" when cancelled.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Deployment.Application;

namespace Telnevo.Utilerias
{
    public class clsUtileriasApp
    {
        /// <summary>
        /// Uses the ClickOnce deployment version when the app was installed that way, otherwise the
        /// executing assembly's version.
        /// </summary>
        public static string obtenerVersionApp
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                    return ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                else
                    return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }



        /// <summary>
        /// Opens the file through the shell with its associated program; the "print" verb asks that
        /// program to print it instead. true means only that the process started, not that it
        /// finished.
        /// </summary>
        public static bool abrirPDF(string archivoRuta, bool imprimir = false)
        {
            try
            {
                ProcessStartInfo processStartInfo;
                Process process = new Process();

                processStartInfo = new ProcessStartInfo();
                processStartInfo.CreateNoWindow = true;
                processStartInfo.FileName = archivoRuta;

                if (imprimir)
                {
                    processStartInfo.Verb = "print";
                }
                process.StartInfo = processStartInfo;
                
                process.Start();

                return true;
            }
            catch
            {
                
            }

            return false;
        }


        /// <summary>
        /// Returns the MAC of the fastest interface whose address text has at least 12 characters,
        /// which skips interfaces with an empty address such as loopback. Ties keep the first
        /// found, and no match returns "".
        /// </summary>
        public static string obtenerMAC2()
        {
            string macAddresses = string.Empty;
            long maxSpeed = -1;

            string Velocidad = "";

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                Velocidad += "(Found MAC Address: " + nic.GetPhysicalAddress()?.ToString() + 

                    " Type: " + nic.NetworkInterfaceType.ToString() + " OperationalStatus: " + nic.OperationalStatus.ToString() + 

                    " Description: " + nic.Description + " IsReceiveOnly: " + nic.IsReceiveOnly.ToString() + ")";

                string tempMac = nic.GetPhysicalAddress().ToString();


                if (nic.Speed > maxSpeed && !string.IsNullOrEmpty(tempMac) && tempMac.Length >= 12)
                {
                    maxSpeed = nic.Speed;
                    macAddresses = tempMac;
                }
            }

            return macAddresses;
        }

        public static string obtenerNombreComputadora()
        {
            return Dns.GetHostName();
        }


        /// <summary>
        /// Returns the first address the DNS lookup of the host name lists, which may be IPv4 or
        /// IPv6 depending on that order.
        /// </summary>
        public static string obtenerIP()
        {
            IPHostEntry ipEntry = Dns.GetHostEntry(obtenerNombreComputadora());
            return ipEntry.AddressList[0].ToString();
        }



        /// <summary>
        /// Normalizes the path, then opens it through the shell so the folder appears in a file
        /// browser. A missing folder shows a message box, and exceptions are swallowed.
        /// </summary>
        public static void abrirDirectorio(string folderPath)
        {
            string dir = repararRuta(folderPath);

            try
            {
                if (Directory.Exists(dir))
                {
                    System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                    si.Arguments = dir;
                    si.FileName = "explorer.exe";
                    Process.Start(dir);
                }
                else
                {
                    MessageBox.Show(string.Format("{0} Directory does not exist!", dir));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Collapses runs of two or three backslashes to one while keeping a leading pair for
        /// network paths. Triple runs are replaced first: \\srv\\dir\\\f becomes \\srv\dir\f.
        /// </summary>
        public static string repararRuta(string ruta)
        {
            string resultado = ruta.Replace("\\\\\\", "\\").Replace("\\\\", "\\");
            return ruta.StartsWith("\\\\") ? "\\\\" + resultado.TrimStart('\\') : resultado;
        }


        /// <summary>
        /// Filter uses the "Description|*.ext" form. Returns the chosen path, or "" on cancel.
        /// </summary>
        public static string obtenerArchivo(string filtro)
        {
            OpenFileDialog dialogo1 = new OpenFileDialog();
            dialogo1.Filter = filtro;           

            dialogo1.FilterIndex = 1;
            dialogo1.Multiselect = false;

            if (dialogo1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dialogo1.FileName;
            }

            return "";
        }

        public static string dialogoGuardarArchivo(string filtro)
        {
            using (System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog())
            {
                saveFileDialog1.Filter = filtro;
                // FilterIndex is 1-based, so this preselects the second filter pair.
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return saveFileDialog1.FileName;
                }
            }

            return "";
        }
    }
}

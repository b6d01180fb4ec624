using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace Telnevo.Reportes
{
    /// <summary>
    /// IMPRIMIR ARCHIVOS PDF DE FORMA DIRECTA-PROGRAMATICAMENTE-.
    /// </summary>
    public class clsImprimirPDF
    {
        /// <summary>
        /// PROCESO PARA IMPRIMIR
        /// </summary>
        Process printJob = new Process();

        /// <summary>
        /// CONSTRUCTOR POR DEFAULT
        /// </summary>
        public clsImprimirPDF()
        { }

        /// <summary>
        /// IMPRIME UN ARCHIVO ESPECIFICANDOLE IMPRESORA Y PARAMETROS ADEMAS DE EL NUMERO
        /// DE COPIAS A IMPRIMIR
        /// </summary>
        /// <param name="elArchivo">EL ARCHIVO A IMPRIMIR</param>
        /// <param name="laImpresora">LA IMPRESORA</param>
        /// <param name="copias">COPIAS A IMPRIMIR</param>
        /// <param name="losParametros">LOS PARAMETROS</param>
        /// <param name="timpoEspera">TIEMPO DE ESPERA EN cada impresión</param>
        public void imprimir(string elArchivo, string laImpresora, short copias, string losParametros = "", int timpoEspera = 10000)
        {
            //iMPRIMIENDO EL NÚMERO DE COPIAS
            for (short i = 0; i < copias; i++)
            {
                //IMPRIMIENDO
                // Creamos un thread que llamará al método  _imprimir
                Thread t = new Thread(() => _imprimir(elArchivo, laImpresora, losParametros));
                //ejecutando el hilo
                t.Start();
            }
            //Hilo para el sistema y eliminar el proceso del adobe de las memorias
            Thread s = new Thread(() => kill());
            // This runs alongside the print threads. kill sleeps its own default 10000 ms before
            // scanning, which gives the reader that long to receive every copy.
            s.Start();
        }

        /// <summary>
        /// _IMPRMIR ESTE METODO REALIZARA LA IMPRESIÓN
        /// </summary>
        /// <param name="elArchivo">EL ARCHIVO A ENVIAR A IMPRIMIR</param>
        /// <param name="laImpresora">IMPRESORA</param>
        /// <param name="losParametros">LOS PARAMETROS</param>
        private bool _imprimir(string elArchivo, string laImpresora, string losParametros)
        {
            //SI EL ARCHIVO NO ESTA
            if (!File.Exists(elArchivo))
            {
                // If the file is missing, no process is started and false is returned.
                return false;
            }
            //CONFIGURNDO QUÉ SE IMPRIMIRÁ Y EN QUE IMPRESORA
            lock (printJob)
            {
            printJob.StartInfo.FileName = elArchivo;
            printJob.StartInfo.UseShellExecute = true;
            // The "printto" verb only works through the shell, so UseShellExecute must stay true.
            // The shell runs whatever program is registered for the file type's printto verb.
            printJob.StartInfo.Verb = "printto";
            printJob.EnableRaisingEvents = false;
            printJob.StartInfo.CreateNoWindow = true;
            printJob.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            //oparametros
            printJob.StartInfo.Arguments = "\"" + laImpresora + "\" " + losParametros;
            // The handler starts in the PDF's own folder.
            printJob.StartInfo.WorkingDirectory = Path.GetDirectoryName(elArchivo);
            // Start returns once the shell launches the handler and does not wait for the job to
            // print. The caller does not wait for this either, since each copy runs on its own
            // thread.
            printJob.Start();
            }
            //RETORNANDO VERDADERO
            return true;
        }

        /// <summary>
        /// MATA EL PROCESO SELECCIONADO
        /// </summary>
        void kill(string processName = "Acro", int tiempoEspera = 10000)
        {
            //tIEMPO DE ESPERA
            Thread.Sleep(tiempoEspera);
            //TODOS LOS PROCESOS
            Process[] processes = Process.GetProcesses();
            //RECORRIENDO LOS PROCESOS
            foreach (var n in processes)
            {
                //SI EL PROceso comienza con 
                if (n.ProcessName.StartsWith(processName))
                {
                    //USANDO EL ACRORD32
                    string elProceso = n.ProcessName.ToString();
                    //si no se ha cerrado
                    if (!n.HasExited)
                    {
                        //refrescando
                        n.Refresh();
                        //si el titulo de la ventana es "Adobe Reader"
                        if (n.MainWindowTitle.ToString() == "Adobe Reader" && elProceso=="AcroRd32")
                        {
                            //KILL
                            n.Kill();
                            // Only the first AcroRd32 process whose main window title is exactly
                            // "Adobe Reader" is killed. The scan stops there.
                            break;
                        }

                    }
                    //si si se ha cerrado
                    else
                    {
                        // Kill on a process that has already exited throws. That error is
                        // swallowed, and the scan still stops at this first match.
                        try
                        {
                            n.Kill();
                        }
                        catch (Exception e) { }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ASESINA EL PROCESO POR SI NO SE HA CERRADO
        /// </summary>
        /// <param name="tiempoEspera">tIEMPO A ESPERAR PARA HACER EL TERNA AL CERRAR EL PROCESO</param>
        /// <param name="pasos">DE CUANTO EN CUANTO ES EL MOVIMIENTO, LO MEJOR CON MULTIPLOS DE 1000</param>
        void asesinar(int tiempoEspera = 10000, int pasos = 1000)
        {
            int tiempoAdelantado = 0;
            //ASESINANDO
            while (!printJob.HasExited)
            {
                //SUMANDO PASOS
                tiempoAdelantado += pasos;
                //ESPERANDO UN POCO
                Thread.Sleep(pasos);
                if (tiempoAdelantado >= tiempoEspera)
                {
                    break;
                }
            }
            try
            {
                //asesinando
                printJob.Kill();
            }
            catch (Exception a)
            { }
        }
    }
}

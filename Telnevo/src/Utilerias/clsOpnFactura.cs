/*
 * Loads the invoice printer name (characters 0–48) and the automatic-print setting (characters
 * 54–63) from the fixed-width Imp_Fac.opn file. copias and tipoImpresion are not set here.
 */
using System;

namespace Telnevo.Utilerias
{
    public class clsOpnFactura
    {
        public String impresora { get; set; }
        public String imprimirAutomatico { get; set; }
        public int copias { get; set; }
        public int tipoImpresion { get; set; }

        /// <summary>
        /// Returns false when the content is shorter than 64 characters, including the empty string
        /// returned after a read failure.
        /// </summary>
        public Boolean cargarConfigsFactura()
        {
            String valoresFac = new clsLeerArchivosVB().extraerValoresArchivoVB(Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Imp_Fac.opn");
            try
            {
                this.impresora = valoresFac.Substring(0, 49).Trim();
                this.imprimirAutomatico = valoresFac.Substring(54, 10).Trim();

            }
            catch
            {
                return false;
            }
            return true;
        }

        
    }
}

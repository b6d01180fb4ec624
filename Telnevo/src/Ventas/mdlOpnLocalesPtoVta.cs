/*
 * Loads per-terminal point-of-sale settings into mdlOpnLocalesPtoVta from one of two files.
 * cargarConfigsPtoVta slices a fixed-width record from configs_PtoVta.opn in the shared folder,
 * read through clsLeerArchivosVB. cargarConfigsPtoVtaComas splits the first line of
 * configs_PtoVta.opnc in the company folder. Both return null when a required field fails, but
 * only the second gives the reason in msgRespuesta; in both readers the last two fields are
 * optional.
 */
using System;
using System.IO;
using Telnevo.Utilerias;
using Telnevo.Globales;
namespace Telnevo.Ventas
{
    public class mdlOpnLocalesPtoVta
    {
        public string caja { get; set; }
        public string imprePtoVta { get; set; }
        public string impDirPtoVta { get; set; }
        public bool abrirCajon { get; set; }
        public bool torreta { get; set; }
        public bool bascula { get; set; }
        public int impresiones { get; set; }
        public string anchoRecibo { get; set; }
    }
    public class clsOpnLocalesPtoVta
    {
        public mdlOpnLocalesPtoVta cargarConfigsPtoVta()
        {
            mdlOpnLocalesPtoVta configsPtoVta = new mdlOpnLocalesPtoVta();

            clsLeerArchivosVB lector = new clsLeerArchivosVB();

            string cadenaArchivo = lector.extraerValoresArchivoVB(clsGlobales.Current.rutaArchivosCompartidos + "\\configs_PtoVta.opn");


            try
            {

                // Positions: caja 0-1, printer 2-51, impDirPtoVta 52-66, then two-character flags
                // for cajon 67-68, torreta 69-70 and bascula 71-72, impresiones 73-74 and
                // anchoRecibo 75-76. A null string, or one shorter than 73 characters, throws into
                // the outer catch and the method returns null.
                configsPtoVta.caja = cadenaArchivo.Substring(0, 2).Trim();
                configsPtoVta.imprePtoVta = cadenaArchivo.Substring(2, 50).Trim();
                configsPtoVta.impDirPtoVta = cadenaArchivo.Substring(52, 15).Trim();
                // Each flag is true only when its two characters equal this marker exactly; any
                // other content means false.
                if (cadenaArchivo.Substring(67, 2) == "ÿÿ")
                {
                    configsPtoVta.abrirCajon = true;
                }
                else
                {
                    configsPtoVta.abrirCajon = false;
                }

                if (cadenaArchivo.Substring(69, 2) == "ÿÿ")
                {
                    configsPtoVta.torreta = true;
                }
                else
                {
                    configsPtoVta.torreta = false;
                }

                if (cadenaArchivo.Substring(71, 2) == "ÿÿ")
                {
                    configsPtoVta.bascula = true;
                }
                else
                {
                    configsPtoVta.bascula = false;
                }
                
                try
                {

                    // A missing or non-numeric segment leaves impresiones at 0.
                    string impresiones = cadenaArchivo.Substring(73, 2).Trim();

                    configsPtoVta.impresiones = Convert.ToInt32(impresiones);

                }
                catch //en caso de que no exista el segmento
                {
                }

                try
                {
                    // A record shorter than 77 characters leaves anchoRecibo null.
                    configsPtoVta.anchoRecibo = cadenaArchivo.Substring(75, 2).Trim();
                }
                catch //en caso de que no exista el segmento
                {
                }

                return configsPtoVta;
            }
            catch
            {

            }


            return null;


        }

        
        public mdlOpnLocalesPtoVta cargarConfigsPtoVtaComas(out string msgRespuesta)
        {
            mdlOpnLocalesPtoVta configsPtoVta = new mdlOpnLocalesPtoVta();

            string rutaNEW = clsGlobales.Current.rutaArchivosEmpresa + "\\configs_PtoVta.opnc";

            string registro;
            // The file is opened outside the try, so a missing or unreadable file throws to the
            // caller instead of returning null with a message.
            using (StreamReader sr = new StreamReader(rutaNEW))
            {
                registro = sr.ReadLine();
            }

            if (registro == null)
            {
                msgRespuesta = "No se pudo leer archivo " + rutaNEW;
                return null;
            }

            // Fields have no quoting, so none may contain a comma. Example: 1,PRN,LPT1,1,0,2,3,80
            // gives caja 1, abrirCajon true, torreta false, bascula true because any nonzero
            // number counts, impresiones 3 and anchoRecibo 80.
            string[] campos = registro.Split(',');

            

            try
            {
                configsPtoVta.caja = campos[0].Trim();
                configsPtoVta.imprePtoVta = campos[1].Trim();
                configsPtoVta.impDirPtoVta = campos[2].Trim();
                // Fewer than six fields, or a flag that is not an integer, throws into the outer
                // catch, which returns null with the exception message.
                configsPtoVta.abrirCajon = Convert.ToBoolean(Convert.ToInt32(campos[3]));
                configsPtoVta.torreta = Convert.ToBoolean(Convert.ToInt32(campos[4]));
                configsPtoVta.bascula = Convert.ToBoolean(Convert.ToInt32(campos[5]));

                try
                {
                    configsPtoVta.impresiones = Convert.ToInt32(campos[6]);
                    
                }
                catch //en caso de que no exista el segmento
                {
                }

                try
                {
                    // Unlike the fixed-width reader, this value is not trimmed; a missing eighth
                    // field leaves it null.
                    configsPtoVta.anchoRecibo = campos[7];
                }
                catch //en caso de que no exista el segmento
                {
                }

                msgRespuesta = "Operación satisfactoria.";
                return configsPtoVta;
            }
            catch(Exception err)
            {
                msgRespuesta = err.Message;
            }

            return null;


        }
    }
}

/*
 * Loads the cash drawer settings from either of two files and sends an open code to a printer.
 * AbrirCajon.opn in the shared folder is a fixed-width binary record, and AbrirCajon.opnc in the
 * company folder is a comma-separated line. Both loaders fill the same four properties. abrirCajon
 * converts a comma-separated list of byte values into raw printer data.
 */
using System;
using System.Linq;
using System.Text;

namespace Telnevo.Utilerias
{
    class clsCajonDinero
    {
        public String codigoAbrirCajon { get; set; }
        public String codigoCorteHojaCajon { get; set; }
        public String tipoLetraCajon { get; set; }
        public Boolean convertirCadenaCajon { get; set; }

        /// <summary>
        /// Fixed-width layout: characters 0–28 hold the font, 30–58 the open code, 60–61 the
        /// convert flag and 62–90 the cut code. A file shorter than 91 characters makes Substring
        /// throw, and the method returns false. An unreadable file comes back as an empty string
        /// and fails the same way.
        /// </summary>
        public Boolean cargarConfigsCajonDinero()
        {
            String valoresCajon = new clsLeerArchivosVB().extraerValoresArchivoVB(Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\AbrirCajon.opn");
            try
            {
                this.tipoLetraCajon = valoresCajon.Substring(0, 29).Trim();
                this.codigoAbrirCajon = valoresCajon.Substring(30, 29).Trim();
                this.codigoCorteHojaCajon = valoresCajon.Substring(62, 29).Trim();

                if (valoresCajon.Substring(60, 2) == "ÿÿ")
                    this.convertirCadenaCajon = true;
                else
                    this.convertirCadenaCajon = false;

            }
            catch
            {
                return false;
            }

            return true;            
        }

        /// <summary>
        /// Only the first line is read. Its fields are font, open code, convert flag and cut code,
        /// and "%%" stands for a comma inside a field. For example "Arial,27%%112%%0,-1,29%%86"
        /// gives open code "27,112,0", cut code "29,86" and flag true. Fewer than four fields or a
        /// missing file end in the catch.
        /// </summary>
        public Boolean cargarConfigsCajonDineroComas(out String msgRespuesta)
        {
            try
            {
                String rutaArchivoConfigCajon = Globales.clsGlobales.Current.rutaArchivosEmpresa + "\\AbrirCajon.opnc";
                //open file using StreamReader class
                String textoCajon;
                using (System.IO.StreamReader reader = new System.IO.StreamReader(rutaArchivoConfigCajon))
                {
                    textoCajon = reader.ReadLine();
                }
                if (textoCajon == null)
                {
                    msgRespuesta = "No se pudo leer archivo " + rutaArchivoConfigCajon;
                    return false;
                }

                String[] valoresCajon = textoCajon.Split(',');
                this.tipoLetraCajon = valoresCajon[0].ToString().Replace("%%", ",").Trim();
                this.codigoAbrirCajon = valoresCajon[1].ToString().Replace("%%", ",").Trim();
                this.codigoCorteHojaCajon = valoresCajon[3].ToString().Replace("%%", ",").Trim();

                if (valoresCajon[2].ToString() == "1" || valoresCajon[2].ToString() == "-1")
                    this.convertirCadenaCajon = true;
                else
                    this.convertirCadenaCajon = false;

            }
            catch
            {
                msgRespuesta = "Error al tratar de interpretar valores.";
                return false;
            }

            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// The code is a list of decimal byte values. "27, 112, 0" loses its spaces, splits into
        /// 27, 112 and 0, and becomes a three-byte string sent unchanged to the printer. A value
        /// outside 0–255, a non-number or an empty code throws and returns false with the message.
        /// </summary>
        public Boolean abrirCajon(String codigo, String impresora, out String msgRespuesta)
        {
            if (impresora.Trim() == "")
            {
                msgRespuesta = "Seleccione impresora para apertura de cajón.";
                return false;
            }

            try
            {
                codigo = codigo.Replace(" ", String.Empty); 
            
                RawPrinterHelper.SendStringToPrinter(impresora, System.Text.Encoding.Default.GetString(codigo.Split(',').Select(s => Convert.ToByte(s)).ToArray()));
                msgRespuesta = "";
                return true;
            }
            catch(Exception Ex)
            {
                msgRespuesta = "Al intentar abrir cajón\r\n" + Ex.Message;
            }
            return false;
        }        
    }
}

/*
 * Reads stamped invoice and credit-note XML into an mdlCFDI object, builds the SAT string from the
 * stamp fields and writes it to the matching database row. It also loads certificate bytes,
 * reformats a certificate serial and produces the original string through an XSLT file.
 * LeerXMLFactura and LeerXMLNotaCredito fill the object first and only then call their private
 * repair methods, which call crearCadenaSAT, so the string is built from the fields just read.
 * Most methods catch errors, record text in msgRespuesta and return an empty array, null or
 * nothing.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;

namespace Telnevo.Facturas
{
    class clsCFD
    {
        /// <summary>
        /// Holds the last message any method left. LeerXMLNotaCredito also writes the read date and
        /// the provider RFC here, and nothing ever clears it, so it does not show whether the last
        /// call succeeded.
        /// </summary>
        public String msgRespuesta;       

        
        /// <summary>
        /// With MS Access the path is always the shared folder plus sat and the configured name,
        /// with no existence check. Otherwise it is Archivo.cer in the company folder, and the
        /// caller's default bytes come back untouched if that file is absent. A read failure
        /// returns an empty array.
        /// </summary>
        public byte[] obtenerArchivoCER(byte[] archivoCerPredeterminado)
        {
	          Byte[] datosCer = new Byte[0];	
	          try
            {
                String rutaCert;
                if (clsConexion.miConexion.controlador == "MS Access")
                    rutaCert = clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\" + clsGlobales.Current.nombreArchivoCer;
                else
                    if (File.Exists(clsGlobales.Current.rutaArchivosEmpresa + "\\Archivo.cer"))
                        rutaCert = clsGlobales.Current.rutaArchivosEmpresa + "\\Archivo.cer";
                    else
                        return archivoCerPredeterminado;
                
		            datosCer = clsUtilerias.fileToBytes(rutaCert);
            }
            catch(Exception Ex)
      	    {
	              msgRespuesta = "Al obtener archivo CER. " + Ex.Message;		   
	          }
	          return datosCer;
        }
        
        public String crearCadenaSAT(mdlCFDI CFDI)
        {
            // For example, version 1.1, UUID abc, stamp date d, RFC r, seal s and certificate
            // number c give "||1.1|abc|d|r|s|c||". A null field becomes an empty segment. SelloSAT
            // is read but not included.
            return "||" + CFDI.VersionDoc + "|" + CFDI.UUID + "|" + CFDI.FCertificadoSAT + "|" + CFDI.RFCPAC + "|" + CFDI.selloCFD + "|" + CFDI.CertificadoSAT + "||";
        }
       
        public void LeerXMLNotaCredito(mdlCFDI cfdi, String laSerieNota, String elIdNota, String XML)
        {
            try
            {
                XmlReader reader = XmlReader.Create(new StringReader(XML));
               
                String atributo1 = null;
                // Start elements are matched by their prefixed names. A document using other
                // prefixes changes nothing in cfdi, yet the repair step still runs on whatever
                // values cfdi already held.
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "cfdi:Comprobante":
                                // A missing attribute makes the indexer return null and ToString
                                // throw. Control then goes to the catch and the repair is skipped.
                                atributo1 = reader["Fecha"].ToString();
                                msgRespuesta = atributo1;

                                cfdi.fechaExpedicion = atributo1;
                                break;
                            case "tfd:TimbreFiscalDigital":
                                // Every attribute read here is required. One missing attribute
                                // aborts the read after the earlier fields were already assigned.
                                cfdi.VersionDoc = reader["Version"].ToString();
                                cfdi.UUID = reader["UUID"].ToString();
                                cfdi.CertificadoSAT = reader["NoCertificadoSAT"].ToString();
                                cfdi.SelloSAT = reader["SelloSAT"].ToString();
                                cfdi.selloCFD = reader["SelloCFD"].ToString();
                                cfdi.FCertificadoSAT = reader["FechaTimbrado"].ToString();

                                atributo1 = reader["RfcProvCertif"].ToString();
                                msgRespuesta = atributo1;
                                cfdi.RFCPAC = reader["RfcProvCertif"].ToString();
                                break;
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                msgRespuesta = "Error al leer XML general.\r\n" + Err.Message;
                return;
            }
            // Runs only when parsing finished without an exception.
            repararCadenaSATNotaCredito(cfdi, elIdNota, laSerieNota);
        }

        private void repararCadenaSATNotaCredito(mdlCFDI cfdi, String elIdNota, String laSerieNota)
        {
            cfdi.CadenaSAT = crearCadenaSAT(cfdi);
            // Quotes in the string values are doubled. The id is inserted as given, so it must be
            // numeric text. A null series becomes an empty pattern, and % or _ in a series act as
            // LIKE wildcards.
            String qry = "update tblNotasCredito set cadenasat = '" + cfdi.CadenaSAT.Replace("'", "''") + "' where id = " + elIdNota
                + " and serie like '" + (laSerieNota ?? "").Replace("'", "''") + "'";
            // On failure only the message is set. cfdi.CadenaSAT keeps the new value even though
            // the row was not updated.
            if (!clsConexion.EjecutarComando(qry, false))
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }
        }
        public void LeerXMLFactura(mdlCFDI cfdi, String laSerieFactura, String elIdFactura, String XML)
        {
            try
            {
                XmlReader reader = XmlReader.Create(new StringReader(XML));

                String atributo1 = null;
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "cfdi:Comprobante":
                                atributo1 = reader["Fecha"].ToString();
                                cfdi.fechaExpedicion = atributo1;
                                break;
                            case "tfd:TimbreFiscalDigital":
                                cfdi.VersionDoc = reader["Version"].ToString();
                                cfdi.UUID = reader["UUID"].ToString();
                                cfdi.CertificadoSAT = reader["NoCertificadoSAT"].ToString();
                                cfdi.SelloSAT = reader["SelloSAT"].ToString();
                                cfdi.selloCFD = reader["SelloCFD"].ToString();
                                cfdi.FCertificadoSAT = reader["FechaTimbrado"].ToString();
                                cfdi.RFCPAC = reader["RfcProvCertif"].ToString();

                                break;
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                msgRespuesta = "Error al leer XML general.\r\n" + Err.Message;
                return;
            }
            repararCadenaSATFactura(cfdi, elIdFactura, laSerieFactura);
            //reparamos la cadena original
            
        }

        private void repararCadenaSATFactura(mdlCFDI cfdi, String elIdFactura, String laSerieFactura)
        {
            cfdi.CadenaSAT = crearCadenaSAT(cfdi);
            // Same statement as the credit-note repair, but against tblFacturas.
            String qry = "update tblFacturas set cadenasat = '" + cfdi.CadenaSAT.Replace("'", "''") + "' where id = " + elIdFactura
                + " and serie like '" + (laSerieFactura ?? "").Replace("'", "''") + "'"; 
            if (!clsConexion.EjecutarComando(qry, false))
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }            
        }

        
        public String FormatearSerieCert(String Serie)
        {
            try
            {
                String strResultado = "";
                // Keeps every second character, starting at index 1. "12345" yields "24", and an
                // empty or one-character input yields "".
                for (int i = 1; i < Serie.Length; i += 2)
                {
                    strResultado += Serie.Substring(i, 1);
                }
                return strResultado;
            }
            catch
            {
                // Reached only for a null input, since the loop bounds keep Substring in range.
                msgRespuesta = "\n\rError al formatear serie.\r\n" + Serie;
            }
            return null;
        }
        
        /// <summary>
        /// The XML is parsed before the stylesheet check, so malformed input is reported through
        /// the catch even when the stylesheet is missing.
        /// </summary>
        public String GetCadenaOriginal4(String xmlCFD)
        {
            try
            {
                XslCompiledTransform transformador = new XslCompiledTransform();
                XmlDocument XML_CFD = new XmlDocument();
                XPathNavigator navegador;
                StringWriter salida = new StringWriter();
                XML_CFD.LoadXml(xmlCFD);
                navegador = XML_CFD.CreateNavigator();
                if (!File.Exists(clsGlobales.Current.rutaAplicacion + "/xslt/cadenaoriginal.xslt"))
                {
                    msgRespuesta = "No existe archivo cadenaoriginal.xslt 4";
                    return null;
                }
                // The stylesheet is loaded and compiled on every call, and Transform gets no
                // arguments.
                transformador.Load(clsGlobales.Current.rutaAplicacion + "/xslt/cadenaoriginal.xslt");
                transformador.Transform(navegador, null, salida);

                return salida.ToString();
            }
            catch (Exception Err)
            {
                msgRespuesta = "\n\rError al obtener cadena original4.\r\n" + Err.Message;
            }
            return null;
        }    
    }
}

/*
 * Builds a CFDI 3.3 XML from the current document record and detail rows held in clsGlobales,
 * seals it and saves it to disk; separately, it reads stamp data back from a stamped XML to
 * rebuild and store the cadenasat column. CrearCFD drives the build. It creates a fresh DOM and
 * appends the Comprobante root with its attributes, then related documents, Emisor, Receptor,
 * Conceptos and Impuestos, and finally fills in the certificate and the seal. CrearNodoConceptos
 * must run before CrearNodoImpuestos, because it refills the shared tax table whose per-rate
 * totals become the document-level transfers. Sealing reads the certificate and key files, turns
 * the current XML into the cadena original with an XSLT file and signs that text. Most steps
 * report failure by returning null, usually after writing text to msgRespuesta, which later steps
 * may overwrite.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography;
using Telnevo.Conexiones;
using Telnevo.Utilerias;

namespace Telnevo.Facturas
{
    /// <summary>
    /// Instance fields carry state between calls: the DOM being built, the stamp values read back
    /// and the last status text, so the order of calls on one instance decides what each field
    /// holds.
    /// </summary>
    class clsCFD33
    {
        /// <summary>
        /// Namespace URI passed to every CreateElement call for cfdi elements, and declared as
        /// xmlns:cfdi on the root element.
        /// </summary>
        public const string URI_SAT = "http://www.sat.gob.mx/cfd/3";
        /// <summary>
        /// Value for the schemaLocation attribute: the namespace URI and the schema location joined
        /// by a single space, the namespace/location pair form that xsi:schemaLocation uses.
        /// </summary>
        private const string xsi = URI_SAT + " " + "http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd";

        /// <summary>
        /// Shared status text. Error paths write it, but so do several success paths (the DOM dump,
        /// the seal check, the customs and property notes), so after a call it holds whatever was
        /// written last rather than only errors.
        /// </summary>
        public string msgRespuesta = "";
        /// <summary>
        /// Set by both repararCadenaSAT methods from crearCadenaSAT, even when the database update
        /// that follows is skipped or fails.
        /// </summary>
        public string CadenaSAT = "";
        /// <summary>
        /// UUID, VersionDoc, RFCPAC, FCertificadoSAT, SelloSAT, SelloCFD and CertificadoSAT are
        /// filled from the TimbreFiscalDigital attributes by the LeerXML methods, and any attribute
        /// not reached keeps its earlier value.
        /// </summary>
        public string UUID = "";
        public string VersionDoc = "";
        public string RFCPAC = "";
        /// <summary>
        /// Receives the FechaTimbrado attribute, not a certificate.
        /// </summary>
        public string FCertificadoSAT = "";
        public string SelloSAT = "";
        public string SelloCFD = "";
        /// <summary>
        /// Receives NoCertificadoSAT, the certificate number, not the certificate itself.
        /// </summary>
        public string CertificadoSAT = "";
        /// <summary>
        /// Receives the Fecha attribute of the Comprobante element as text.
        /// </summary>
        public string fechaExpedicion = "";

        #region idioma

        /// <summary>
        /// DOM under construction. CrearCFD replaces it at the start of each build, and every
        /// element is created through it so that all nodes belong to the same document and can be
        /// appended to it.
        /// </summary>
        private XmlDocument m_xmlDOM = new XmlDocument();
        /// <summary>
        /// Per-rate totals of the 002 transfers, keyed by the rate text. The field is static, so
        /// every instance shares one table; CrearNodoConceptos clears and refills it, and
        /// CrearNodoImpuestos reads it.
        /// </summary>
        private static DataTable dtImpuestos = inicializarTabla();
        #endregion

        #region Creacion de funciones
        public clsCFD33()
        {
        }

        #region Creando XmlDocument
        /// <summary>
        /// Reads the certificate file, whose location depends on the connection driver: under MS
        /// Access a named file in the sat folder of RutaArchivos, otherwise Archivo.cer under
        /// RutaOpciones. ReadFile catches its own errors and returns null, so the result is null
        /// when the file cannot be read, and the empty array is returned only when building the
        /// path throws.
        /// </summary>
        public byte[] obtenerArchivoCER()
        {
            byte[] ArchivoCer = new byte[0];

            try
            {
                string nombre;

                //se busca el archivo de Certificados Precargados con la caja de herramientas Microsoft Access
                if (clsConexion.miConexion.controlador == "MS Access")
                    nombre = clsGlobales.RutaArchivos + @"\sat\" + clsGlobales.nombreArchivoCer;
                else
                    //si la engimnoologia es Microsoft Sql se buscan en Archivos propios de la Opcion
                    nombre = clsGlobales.RutaOpciones + @"\Archivo.cer";

                ArchivoCer = ReadFile(nombre); //se lee el Certificado Digital
            }
            catch (Exception X)
            {
                msgRespuesta = "Al obtener archivo CER. " + X.Message;
            }
            return ArchivoCer;
        }

        /// <summary>
        /// Crea el CFDI 3.3 del comprobante
        /// </summary>
        /// <returns>Falso si no logró crear el CFDI.</returns>
        /// <param name="RutaXML"></param>
        /// <param name="tipoComprobante"></param>
        public bool CrearCFD(string RutaXML, string tipoComprobante)
        {
            // Each build starts from a new DOM holding only the XML declaration, so nothing from a
            // previous call remains; the order of the appends below sets the order of the child
            // elements.
            m_xmlDOM = CrearDOM();

            //Crea el Nodo Comprobante
            XmlElement Nodo = CrearNodoComprobante(tipoComprobante);
            // A null Comprobante means the attribute step failed and msgRespuesta already holds
            // the reason; no file is written.
            if (Nodo == null)
                return false;
            m_xmlDOM.AppendChild(Nodo);
            // IndentarNodo appends a newline text node after the last child, which is how line
            // breaks appear between elements in the saved file.
            IndentarNodo(Nodo);

            // The result is ignored: with no relation type, no related rows or a query error, the
            // invoice is simply built without CfdiRelacionados.
            CrearNodoDoctosRelacionados(Nodo);

            //Crea el Nodo Emisor
            CrearNodoEmisor(Nodo);

            //Crea el Nodo Receptor
            if (CrearNodoReceptor(Nodo) == null)
                return false;

            //Crea los Nodos de Conceptos
            if (CrearNodoConceptos(Nodo) == null)
                return false;

            //Crea los Nodos de Impuestos
            if (CrearNodoImpuestos(Nodo) != null)
                IndentarNodo(Nodo);

            //Crea el Certificado y el Sello
            msgRespuesta = "m_xmlDOM:" + m_xmlDOM.InnerXml.ToString();
            // A null from CrearNodoImpuestos does not stop the build, since it also means there
            // are no taxes to write; a null from SellarCFD does, and then nothing is saved.
            if (SellarCFD(Nodo) == null)
            {
                return false;
            }

            // Rewrites the serialized text, replacing every occurrence of schemaLocation with
            // xsi:schemaLocation, then reparses the result by assigning it back to InnerXml.
            m_xmlDOM.InnerXml = m_xmlDOM.InnerXml.Replace("schemaLocation", "xsi:schemaLocation").ToString();
            // Save writes to RutaXML, replacing an existing file; an exception here is not caught
            // and leaves CrearCFD.
            m_xmlDOM.Save(RutaXML);

            return true;
        }

        /// <summary>
        /// Crea el DOM del XML.
        /// </summary>
        /// <returns>XmlDocument.</returns>
        private XmlDocument CrearDOM()
        {
            // Only the declaration is added here; the root element is appended by CrearCFD.
            XmlDocument XmlDOM = new XmlDocument();

            //Crear nodo Procesador
            XmlNode node = XmlDOM.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'");
            XmlDOM.AppendChild(node);
            node = null;
            //Return XmlDOM
            return XmlDOM;
        }
        #endregion creando XmlDOM

        /// <summary>
        /// Creando el nodo Comprobante para el XML.
        /// </summary>
        /// <returns></returns>
        private XmlElement CrearNodoComprobante(string tipoComprobante)
        {
            // Creates the root in the cfdi namespace and fills in its attributes; any failure,
            // including one inside the attribute step, yields null.
            try
            {
                XmlElement Nodo = m_xmlDOM.CreateElement("cfdi", "Comprobante", URI_SAT);

                if (CrearAtributosComprobante(Nodo, tipoComprobante) == null)
                    return null;

                return Nodo;
            }
            catch
            {
                msgRespuesta = "\n\rError al crear nodo Principal.";
            }

            return null;

        }

        /// <summary>
        /// Creando los atributos del nodo Comprobante
        /// </summary>
        /// <param name="Nodo"></param>
        /// <returns>Regresa el nodo Comrobante</returns>
        private XmlElement CrearAtributosComprobante(XmlElement Nodo, string tipoComprobante)
        {
            // Attributes are read from clsGlobales.rdDocumento, except SubTotal, which comes from
            // clsGlobales.TBruto. A missing column or an unconvertible value throws and is caught
            // below, returning null with the exception text in msgRespuesta.
            try
            {
                Nodo.SetAttribute("xmlns:cfdi", URI_SAT);
                Nodo.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                Nodo.SetAttribute("xsi:schemaLocation", xsi);
                Nodo.SetAttribute("Version", "3.3");

                Nodo.SetAttribute("Serie", clsGlobales.rdDocumento["serie"].ToString());
                // Folio is the id padded to six digits; for example, id 42 gives 000042.
                Nodo.SetAttribute("Folio", string.Format("{0:000000}", Convert.ToDecimal(clsGlobales.rdDocumento["id"])));
                // The time of day comes from fechaa, with today's date text passed to esNulo as
                // the alternative value.
                DateTime dtHora = Convert.ToDateTime(clsUtilerias.esNulo(clsGlobales.rdDocumento["fechaa"].ToString(), DateTime.Today.ToString()));

                DateTime fechaA;
                // Fecha combines the date from fechar with the hour, minute and second of fechaa.
                // When fechar is longer than ten characters only its first ten are kept, dropping
                // any time it carries, so the time always comes from fechaa.
                if (clsGlobales.rdDocumento["fechar"].ToString().Length > 10)
                {
                    fechaA = Convert.ToDateTime(clsUtilerias.esNulo(clsGlobales.rdDocumento["fechar"].ToString().Substring(0, 10) + " " + dtHora.Hour.ToString() + ":" + dtHora.Minute.ToString() + ":" + dtHora.Second.ToString(), DateTime.Today.ToString()));
                }
                else
                {
                    fechaA = Convert.ToDateTime(clsUtilerias.esNulo(clsGlobales.rdDocumento["fechar"].ToString() + " " + dtHora.Hour.ToString() + ":" + dtHora.Minute.ToString() + ":" + dtHora.Second.ToString(), DateTime.Today.ToString()));
                }

                // Written in the sortable yyyy-MM-ddTHH:mm:ss form, with no fractional seconds and
                // no offset.
                Nodo.SetAttribute("Fecha", fechaA.ToString("yyyy-MM-ddTHH:mm:ss"));
                msgRespuesta = "fecha: " + fechaA.ToString("yyyy-MM-ddTHH:mm:ss") + "\r\n";

                //Forma de Pago. Sólo se permiten asignar los códigos del SAT que significan pago en una sola exhibción.
                if (clsGlobales.rdDocumento["formapago"].ToString().Length > 2) //para evitar cadenas no compatibles con CFDI (Ejemplo: 02 - Cheque Nominativo)
                    Nodo.SetAttribute("FormaPago", clsGlobales.rdDocumento["formapago"].ToString().Substring(0, 2));
                else
                    Nodo.SetAttribute("FormaPago", clsGlobales.rdDocumento["formapago"].ToString());

                if (clsGlobales.rdDocumento["Condiciones"].ToString().Length > 0)
                    Nodo.SetAttribute("CondicionesDePago", clsGlobales.rdDocumento["Condiciones"].ToString());

                // The #0.00## format keeps at least two and at most four decimals: 1234.5 becomes
                // 1234.50 and 0.12346 becomes 0.1235.
                Nodo.SetAttribute("SubTotal", string.Format("{0:#0.00##}", clsGlobales.TBruto));
                // Descuento appears only when totalDescuento is above zero, with 0 passed as
                // esNulo's alternative value.
                if (Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalDescuento"].ToString(), "0")) > 0)
                {
                    Nodo.SetAttribute("Descuento", string.Format("{0:#0.00##}", Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalDescuento"].ToString(), "0"))));
                }

                // TipoCambio is written for any currency other than MXN, compared after
                // upper-casing. The format only takes effect if tc holds a number, since a string
                // value is written as it is.
                if (clsGlobales.rdDocumento["moneda"].ToString().ToUpper() != "MXN")
                    Nodo.SetAttribute("TipoCambio", string.Format("{0:#0.00##}", clsGlobales.rdDocumento["tc"]));

                Nodo.SetAttribute("Moneda", clsGlobales.rdDocumento["moneda"].ToString());
                Nodo.SetAttribute("Total", string.Format("{0:#0.00##}", clsGlobales.rdDocumento["total"]));
                Nodo.SetAttribute("TipoDeComprobante", tipoComprobante);
                
                // MetodoPago keeps the first three characters: a value of length three or more is
                // cut to three, and shorter values pass unchanged.
                if (clsGlobales.rdDocumento["metodopago"].ToString().Length < 3)
                    Nodo.SetAttribute("MetodoPago", clsGlobales.rdDocumento["metodopago"].ToString());
                else
                    Nodo.SetAttribute("MetodoPago", clsGlobales.rdDocumento["metodopago"].ToString().Substring(0, 3));

                Nodo.SetAttribute("LugarExpedicion", clsUtilerias.esNulo(clsGlobales.rdDocumento["cpExpedicion"].ToString(), ""));

                // Empty placeholders fix the position of these three attributes. SellarCFD later
                // overwrites their values with SetAttribute, which updates an existing attribute
                // in place instead of adding a new one.
                Nodo.SetAttribute("NoCertificado", "");
                Nodo.SetAttribute("Certificado", "");
                Nodo.SetAttribute("Sello", "");

                return Nodo;
            }
            catch(Exception X)
            {
                msgRespuesta = "\r\nError al crear atributos de comprobante\r\n" + X.Message;
            }

            return null;
        }

        /// <summary>
        /// Creando el nodo de CFDI relacionados en el XML.
        /// </summary>
        /// <param name="Nodo"></param>
        /// <returns></returns>
        private XmlNode CrearNodoDoctosRelacionados(XmlNode Nodo)
        {
            // Only the first two characters of tipoRelacion become TipoRelacion, so a value
            // shorter than two characters means no relation and no node.
            if (clsGlobales.rdDocumento["tipoRelacion"].ToString().Length < 2)
                return null;   // Si el string de los relacionados no contiene el folio y Fecha no se aplica

            XmlElement NodoDoctosRelacionados = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionados", URI_SAT);
            NodoDoctosRelacionados.SetAttribute("TipoRelacion", clsGlobales.rdDocumento["tipoRelacion"].ToString().Substring(0, 2));

            // Related UUIDs come from the tblRelacionesFacturas rows that match this invoice's
            // serie and id; quotes in the serie are doubled before it is placed in the SQL text.
            string sql = "select * from tblRelacionesFacturas where serieFactura like '" + clsGlobales.rdDocumento["serie"].ToString().Replace("'", "''") + "' and idFactura = " + clsGlobales.rdDocumento["id"].ToString();
            
            try
            {
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData(sql)))
                {
                    // With no rows, or if the query or the reading throws, nothing is appended to
                    // the root, so an empty CfdiRelacionados is never written.
                    if (!dr.HasRows)
                        return null;

                    while (dr.Read())
                    {
                        XmlElement NodoRelacionado = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionado", URI_SAT);
                        NodoRelacionado.SetAttribute("UUID", dr["UUID"].ToString());
                        NodoDoctosRelacionados.AppendChild(NodoRelacionado);
                    }
                }
            }
            catch { return null; }

            Nodo.AppendChild(NodoDoctosRelacionados);
            IndentarNodo(Nodo);

            return Nodo;
        }

        /// <summary>
        /// Creando el nodo Emisor en el XML con Nombre, RFC y RegimenFiscal.
        /// </summary>
        /// <param name="Nodo"></param>
        /// <returns></returns>
        private XmlNode CrearNodoEmisor(XmlNode Nodo)
        {
            // Emisor data comes from the configured issuer globals, not from the document record.
            // There is no try block here, so an exception propagates out of CrearCFD.
            XmlElement NodoEmisor = m_xmlDOM.CreateElement("cfdi", "Emisor", URI_SAT);
            NodoEmisor.SetAttribute("Nombre", clsGlobales.MiContacto);
            NodoEmisor.SetAttribute("Rfc", clsGlobales.MiRFC);

            // Sólo se envían 3 dígitos del régimen fiscal
            if ( clsGlobales.MiReferencia.Length > 3 )
                NodoEmisor.SetAttribute("RegimenFiscal", clsGlobales.MiReferencia.Substring(0,3));
            else
                NodoEmisor.SetAttribute("RegimenFiscal", clsGlobales.MiReferencia);

            Nodo.AppendChild(NodoEmisor);
            IndentarNodo(Nodo);

            return Nodo;
        }

        /// <summary>
        /// Creando el nodo Receptor en el XML con Nombre, RFC y UsoCFDI.
        /// </summary>
        /// <param name="Nodo"></param>
        /// <returns></returns>
        private XmlNode CrearNodoReceptor(XmlNode Nodo)
        {
            // Receptor data comes from the document record; a missing column makes the catch below
            // return null, which stops CrearCFD.
            try
            {
                XmlElement NodoReceptor = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);

                NodoReceptor.SetAttribute("Nombre", clsGlobales.rdDocumento["nombre"].ToString());
                NodoReceptor.SetAttribute("Rfc", clsGlobales.rdDocumento["rfc"].ToString());

                // UsoCFDI is cut to its first three characters when longer, as RegimenFiscal is.
                if(clsGlobales.rdDocumento["usoCFDI"].ToString().Length > 3 )
                    NodoReceptor.SetAttribute("UsoCFDI", clsGlobales.rdDocumento["usoCFDI"].ToString().Substring(0,3));
                else
                    NodoReceptor.SetAttribute("UsoCFDI", clsGlobales.rdDocumento["usoCFDI"].ToString());

                
                Nodo.AppendChild(NodoReceptor);
                IndentarNodo(Nodo);

                return Nodo;
            }
            catch
            {
                msgRespuesta = "\n\rError al crear nodo Receptor.";
            }

            return null;
        }

        /// <summary>
        /// Builds the empty two-column table (rate text and decimal amount) that agregarImpuesto
        /// accumulates into; it runs once, when the static field is initialised.
        /// </summary>
        private static DataTable inicializarTabla()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("impuesto", typeof(string));
            tabla.Columns.Add("monto", typeof(decimal));
            return tabla;
        }
        /// <summary>
        /// Adds an amount to the row for a rate, or adds a new row when the rate is not yet
        /// present, so each rate appears at most once. Rates are compared as strings, which is why
        /// callers format them with 0.000000: 0.16 and 0.160 both become 0.160000. For example,
        /// amounts 16.00 and 8.00 at rate 0.160000 leave one row holding 24.00.
        /// </summary>
        void agregarImpuesto(string porcentaje, string monto)
        {
            bool existe = false;
            decimal cantidadMonto = 0;
            try
            {
                // NumberStyles.Currency with the current culture accepts that culture's group
                // separators and currency symbol; an unparseable amount leaves the table
                // unchanged.
                cantidadMonto = decimal.Parse(monto, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                msgRespuesta = "No se pudo obtener monto para agregar impuesto.";
                return; // funcion terminada
            }
            // buscar porcentaje en tabla impuestos
            try
            {
                foreach (DataRow Registro in dtImpuestos.Rows)
                {
                    // Si el impuesto ya existe, solo actualizar
                    if (Registro["impuesto"].ToString() == porcentaje)
                    {
                        Registro["monto"] = (decimal)Registro["monto"] + cantidadMonto;
                        existe = true;
                        break;
                    }
                }
                // Si no existe, insertar
                if (!existe)
                {
                    dtImpuestos.Rows.Add(porcentaje, cantidadMonto);
                }
            }
            catch (Exception X)
            {
                msgRespuesta = "No se pudo clasificar impuesto. " + X.Message;
            }
        }

        /// <summary>
        /// Creando los nodos de Conceptos y Detalles. Con Cantidad, Unidad, Descripcion, ValorUnitario e Importe
        /// </summary>
        /// <param name="Nodo"></param>
        /// <returns></returns>
        private XmlNode CrearNodoConceptos(XmlNode Nodo)
        {
            // Clearing the shared tax table first means its totals reflect only this document's
            // rows in clsGlobales.dtDetalle, which CrearNodoImpuestos then reads. Each detail row
            // becomes one Concepto with its own Impuestos, plus optional customs, property and
            // education children.
            try
            {
                dtImpuestos.Clear();
                Decimal precioSIVA;
                Decimal totalBruto;
                XmlElement NodoConceptos = m_xmlDOM.CreateElement("cfdi", "Conceptos", URI_SAT);
                IndentarNodo(NodoConceptos);

                decimal subtotalConceptoSinIVA = 0;
                decimal subtotalConceptoConIVA = 0;
                foreach (DataRow RegistroDetalle in clsGlobales.dtDetalle.Rows)
                {
                    try
                    {
                        precioSIVA = 0;
                        precioSIVA = Convert.ToDecimal(RegistroDetalle["precio"]);
                        totalBruto = 0;
                        totalBruto = Convert.ToDecimal(RegistroDetalle["totalBruto"]);
                        // desc1 is used as a fraction and iva2 as a rate. With totalBruto 100,
                        // desc1 0.10 and iva2 0.08, the base without tax is 90 and the base with
                        // it is 97.20. A conversion error here stops the whole Conceptos step.
                        subtotalConceptoSinIVA = totalBruto * (1 - Convert.ToDecimal(RegistroDetalle["desc1"]));
                        subtotalConceptoConIVA = subtotalConceptoSinIVA * (1 + Convert.ToDecimal(RegistroDetalle["iva2"]));

                    }
                    catch (Exception X)
                    {
                        msgRespuesta = "\n\rError al calcular totales de detalle.\r\n" + X.Message;
                        return null;
                    }

                    XmlElement NodoConcepto = m_xmlDOM.CreateElement("cfdi", "Concepto", URI_SAT);
                    // An empty product code, unit code or unit text falls back to the fixed
                    // alternative value passed to esNulo.
                    NodoConcepto.SetAttribute("ClaveProdServ", clsUtilerias.esNulo(RegistroDetalle["claveProd"].ToString(), "01010101"));
                    NodoConcepto.SetAttribute("NoIdentificacion", RegistroDetalle["codigoart"].ToString());
                    NodoConcepto.SetAttribute("Cantidad", string.Format("{0:#0.00##}", RegistroDetalle["cantidad"]));
                    NodoConcepto.SetAttribute("ClaveUnidad", clsUtilerias.esNulo(RegistroDetalle["claveUnidad"].ToString(), "H87"));
                    NodoConcepto.SetAttribute("Unidad", clsUtilerias.esNulo(RegistroDetalle["unidad"].ToString(), "PIEZA"));
                    NodoConcepto.SetAttribute("Descripcion", RegistroDetalle["descripcion"].ToString());
                    // ValorUnitario is the precio field and Importe is the totalBruto field, both
                    // written as read rather than recomputed from Cantidad.
                    NodoConcepto.SetAttribute("ValorUnitario", string.Format("{0:#0.00##}", precioSIVA));
                    NodoConcepto.SetAttribute("Importe", string.Format("{0:#0.00##}", totalBruto));

                    // Descuento appears only when montodesc1 is above zero.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(RegistroDetalle["montodesc1"].ToString(), "0"))>0)
                        NodoConcepto.SetAttribute("Descuento", string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montodesc1"].ToString())));

                    // Agregar el Nodo Impuestos al nodo Concepto
                    XmlElement NodoConceptoImpuestos = m_xmlDOM.CreateElement("cfdi:Impuestos", URI_SAT);

                    // Nodo Traslado
                    // Agregar el Nodo traslado y traslados al nodo Impuestos
                    XmlElement NodoConceptoTraslados = m_xmlDOM.CreateElement("cfdi:Traslados", URI_SAT);


                    // Crear nodo
                    XmlElement NodoConceptoTraslado = m_xmlDOM.CreateElement("cfdi:Traslado", URI_SAT);
                    // The first transfer, code 002 with rate iva and amount montoiva1, is always
                    // written. It uses the base that includes the iva2 tax, for example 97.20 in
                    // the example above.
                    NodoConceptoTraslado.SetAttribute("Base", string.Format("{0:0.00##}", subtotalConceptoConIVA));
                    NodoConceptoTraslado.SetAttribute("Impuesto", "002");
                    NodoConceptoTraslado.SetAttribute("TipoFactor", "Tasa");
                    NodoConceptoTraslado.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(RegistroDetalle["iva"])));
                    NodoConceptoTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montoiva1"])));
                    NodoConceptoTraslados.AppendChild(NodoConceptoTraslado);  // agregar nodo a impuestos
                    // Each first transfer also feeds the shared per-rate table, keyed by the same
                    // six-decimal rate text written in TasaOCuota, so the document-level lines
                    // group the line amounts by rate.
                    agregarImpuesto(string.Format("{0:0.000000}", Convert.ToDecimal(RegistroDetalle["iva"])), string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montoiva1"])));

                    // The second transfer, code 003 with rate iva2, is only written when montoiva2
                    // is above zero. It uses the base without that tax (90 in the example) and is
                    // not added to the per-rate table.
                    if (Convert.ToDecimal(RegistroDetalle["montoiva2"])>0)
                    {
                        XmlElement NodoConceptoTraslado2 = m_xmlDOM.CreateElement("cfdi:Traslado", URI_SAT);
                        NodoConceptoTraslado2.SetAttribute("Base", string.Format("{0:0.00##}", subtotalConceptoSinIVA));
                        NodoConceptoTraslado2.SetAttribute("Impuesto", "003");
                        NodoConceptoTraslado2.SetAttribute("TipoFactor", "Tasa");
                        NodoConceptoTraslado2.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(RegistroDetalle["iva2"])));
                        NodoConceptoTraslado2.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montoiva2"])));
                        NodoConceptoTraslados.AppendChild(NodoConceptoTraslado2);  // agregar nodo a impuestos
                    }

                    NodoConceptoImpuestos.AppendChild(NodoConceptoTraslados);  // agregar traslados a impuestos

                    // Agregar nodo de Retenciones a Impuestos
                    if (Convert.ToDecimal(clsUtilerias.esNulo(RegistroDetalle["montoivaretenido"].ToString(), "0"))>0 || Convert.ToDecimal(clsUtilerias.esNulo(RegistroDetalle["montoisr"].ToString(), "0")) > 0)
                    {
                        XmlElement NodoRetenciones = m_xmlDOM.CreateElement("cfdi:Retenciones", URI_SAT);

                        if (Convert.ToDecimal(clsUtilerias.esNulo(RegistroDetalle["montoivaretenido"].ToString(), "0")) > 0)
                        {
                            // Crear Nodo 
                            XmlElement NodoConceptoRetencion = m_xmlDOM.CreateElement("cfdi:Retencion", URI_SAT);
                            NodoConceptoRetencion.SetAttribute("Base", string.Format("{0:0.00##}", subtotalConceptoSinIVA));
                            // Code 002 pairs with tasaivaretenido and montoivaretenido, and code
                            // 001 below pairs with tasaISR and montoISR.
                            NodoConceptoRetencion.SetAttribute("Impuesto", "002");
                            NodoConceptoRetencion.SetAttribute("TipoFactor", "Tasa");
                            NodoConceptoRetencion.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(RegistroDetalle["tasaivaretenido"])));
                            NodoConceptoRetencion.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montoivaretenido"])));
                            NodoRetenciones.AppendChild(NodoConceptoRetencion);  // agregar nodo a impuestos
                        }

                        if (Convert.ToDecimal(clsUtilerias.esNulo(RegistroDetalle["montoISR"].ToString(), "0")) > 0)
                        {
                            // Crear Nodo 
                            XmlElement NodoConceptoRetencion2 = m_xmlDOM.CreateElement("cfdi:Retencion", URI_SAT);
                            NodoConceptoRetencion2.SetAttribute("Base", string.Format("{0:0.00##}", subtotalConceptoSinIVA));
                            NodoConceptoRetencion2.SetAttribute("Impuesto", "001");
                            NodoConceptoRetencion2.SetAttribute("TipoFactor", "Tasa");
                            NodoConceptoRetencion2.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(RegistroDetalle["tasaISR"])));
                            NodoConceptoRetencion2.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(RegistroDetalle["montoISR"])));
                            NodoRetenciones.AppendChild(NodoConceptoRetencion2);  // agregar nodo a impuestos
                        }

                        NodoConceptoImpuestos.AppendChild(NodoRetenciones);  // agregar nodo a impuestos
                    }

                    NodoConcepto.AppendChild(NodoConceptoImpuestos); // agregar nodo a concepto


                    // Optional children follow Impuestos in the order they are appended:
                    // InformacionAduanera when numeroAduana is set, CuentaPredial when
                    // claveCatastral is set, then ComplementoConcepto when rvoe is set. A DBNull
                    // field reads as an empty string and counts as unset. The messages written to
                    // msgRespuesta here are progress notes, not errors.
                    if (RegistroDetalle["numeroAduana"].ToString() != "")
                    {
                        XmlElement InformacionAduanera = m_xmlDOM.CreateElement("cfdi:InformacionAduanera", URI_SAT);
                        InformacionAduanera.SetAttribute("NumeroPedimento", RegistroDetalle["numeroAduana"].ToString());
                        NodoConcepto.AppendChild(InformacionAduanera);  // agregar nodo a concepto
                        msgRespuesta = "Se ha agregado información aduanera.";
                    }

                    if (RegistroDetalle["claveCatastral"].ToString() != "")
                    {
                        XmlElement CuentaPredial = m_xmlDOM.CreateElement("cfdi:CuentaPredial", URI_SAT);
                        CuentaPredial.SetAttribute("Numero", RegistroDetalle["claveCatastral"].ToString());
                        NodoConcepto.AppendChild(CuentaPredial);  // agregar nodo a concepto
                        msgRespuesta = "Se ha agregado Cuenta Predial.";

                    }

                    if (RegistroDetalle["rvoe"].ToString() != "")
                    {
                        XmlElement ComplementoConcepto = m_xmlDOM.CreateElement("cfdi:ComplementoConcepto", URI_SAT);
                        // The iedu complement declares its own namespace prefix on the element.
                        // The element itself is created in the iedu namespace URI.
                        XmlElement instEducativas = m_xmlDOM.CreateElement("iedu:instEducativas", "http://www.sat.gob.mx/iedu");
                        instEducativas.SetAttribute("xmlns:iedu", "http://www.sat.gob.mx/iedu");
                        instEducativas.SetAttribute("version", "1.0");
                        instEducativas.SetAttribute("nombreAlumno", RegistroDetalle["nombreAlumno"].ToString());
                        instEducativas.SetAttribute("CURP", RegistroDetalle["curpAlumno"].ToString());
                        instEducativas.SetAttribute("nivelEducativo", RegistroDetalle["niveleducativo"].ToString());
                        instEducativas.SetAttribute("autRVOE", RegistroDetalle["rvoe"].ToString());
                        instEducativas.SetAttribute("rfcPago", RegistroDetalle["rfcAlumno"].ToString());
                        ComplementoConcepto.AppendChild(instEducativas);
                        NodoConcepto.AppendChild(ComplementoConcepto);
                    }

                    // Agregar el nodo de Concepto a Conceptos
                    NodoConceptos.AppendChild(NodoConcepto);
                    // A newline is appended to Conceptos once before the first Concepto and after
                    // every Concepto, so each Concepto starts on its own line.
                    IndentarNodo(NodoConceptos);

                    NodoConcepto = null;

                }

                // Agregar nodo de Conceptos a documento
                Nodo.AppendChild(NodoConceptos);
                IndentarNodo(Nodo);

                return Nodo;
            }
            catch(Exception X)
            {
                msgRespuesta = "\n\rError al crear nodo Conceptos.\r\n" + X.Message;
            }

            return null;
        }

        /// <summary>
        /// Crear el Nodo de Impuestos para el XML.
        /// </summary>
        /// <param name="Nodo">Nodo raíz del XML</param>
        /// <returns></returns>
        private XmlNode CrearNodoImpuestos(XmlNode Nodo)
        {
            // Document-level totals come from the document record, not from summing the concepts:
            // transfers are totalIVAACREDITABLE plus totalIVAACREDITABLE2, and retentions are
            // totalIVARetEnido plus totalISR. When both sums are zero, no Impuestos element is
            // written and null is returned, which CrearCFD treats as nothing to add.
            try
            {
                decimal totalIVAAcreditableT;
                decimal totalIVARetencionT;
                totalIVAAcreditableT = 0;
                totalIVARetencionT = 0;

                totalIVAAcreditableT = Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVAACREDITABLE"].ToString(), "0")) +
                    Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVAACREDITABLE2"].ToString(), "0"));
                totalIVARetencionT = Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVARetEnido"].ToString(), "0"))+
                    Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalISR"].ToString(), "0"));

                if (totalIVAAcreditableT == 0 && totalIVARetencionT == 0)
                {
                    return null;
                }

                XmlElement NodoImpuestos = m_xmlDOM.CreateElement("cfdi", "Impuestos", URI_SAT);

                // Retenciones is appended before Traslados, so it comes first in the output.
                // AppendChild on a node already in the tree moves it, so the second append of the
                // same element further down leaves a single Retenciones in the same place, since
                // nothing is appended in between.
                if (totalIVARetencionT > 0)
                {

                    NodoImpuestos.SetAttribute("TotalImpuestosRetenidos", string.Format("{0:#0.00##}", totalIVARetencionT));

                    XmlElement NodoRetenciones = m_xmlDOM.CreateElement("cfdi", "Retenciones", URI_SAT);
                    IndentarNodo(NodoRetenciones);
                    NodoImpuestos.AppendChild(NodoRetenciones);

                    // Each retention line is written only when its own total is above zero: 002
                    // from totalIVAretenido and 001 from totalISR.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVAretenido"].ToString(), "0"))>0)
                    {
                        XmlElement NodoRetencion = m_xmlDOM.CreateElement("cfdi", "Retencion", URI_SAT);
                        NodoRetencion.SetAttribute("Impuesto", "002");
                        NodoRetencion.SetAttribute("Importe", string.Format("{0:#0.00##}", clsGlobales.rdDocumento["totalIVAretenido"]));
                        NodoRetenciones.AppendChild(NodoRetencion);
                    }

                    if (Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalISR"].ToString(), "0")) > 0)
                    {
                        XmlElement NodoRetencion2 = m_xmlDOM.CreateElement("cfdi", "Retencion", URI_SAT);
                        NodoRetencion2.SetAttribute("Impuesto", "001");
                        NodoRetencion2.SetAttribute("Importe", string.Format("{0:#0.00##}", clsGlobales.rdDocumento["totalISR"]));
                        NodoRetenciones.AppendChild(NodoRetencion2);
                    }

                    IndentarNodo(NodoRetenciones);
                    NodoImpuestos.AppendChild(NodoRetenciones);

                }

                // Según el Anexo 20 del SAT, se indica que el documento tiene impuestos de IVA
                if (totalIVAAcreditableT > 0)
                {
                    // TotalImpuestosTrasladados is the sum of both transfer totals; for example,
                    // 16.00 and 6.40 give 22.40.
                    NodoImpuestos.SetAttribute("TotalImpuestosTrasladados",
                        string.Format("{0:#0.00##}", totalIVAAcreditableT));
                    XmlElement NodoTraslados = m_xmlDOM.CreateElement("cfdi", "Traslados", URI_SAT);
                    IndentarNodo(NodoTraslados);
                    NodoImpuestos.AppendChild(NodoTraslados);


                    // The 003 transfer, using the global rate S_IVA2 and the amount
                    // totalIVAACREDITABLE2, comes before the 002 lines.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVAACREDITABLE2"].ToString(), "0")) > 0)
                    {
                        // Agregar traslados por separado

                        XmlElement NodoTraslado2 = m_xmlDOM.CreateElement("cfdi", "Traslado", URI_SAT);
                        NodoTraslado2.SetAttribute("Impuesto", "003");
                        NodoTraslado2.SetAttribute("TipoFactor", "Tasa");
                        NodoTraslado2.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", clsGlobales.S_IVA2));
                        NodoTraslado2.SetAttribute("Importe", string.Format("{0:#0.00##}", clsGlobales.rdDocumento["totalIVAACREDITABLE2"]));
                        NodoTraslados.AppendChild(NodoTraslado2);

                    }

                    // The 002 lines come from the per-rate table filled by CrearNodoConceptos, one
                    // per distinct rate with its summed amount. The document field only decides
                    // whether they are written; their amounts come from the table.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(clsGlobales.rdDocumento["totalIVAACREDITABLE"].ToString(), "0")) > 0)
                    {
                        foreach (DataRow Registro in dtImpuestos.Rows)
                        {
                            XmlElement NodoTraslado = m_xmlDOM.CreateElement("cfdi", "Traslado", URI_SAT);
                            NodoTraslado.SetAttribute("Impuesto", "002");
                            NodoTraslado.SetAttribute("TipoFactor", "Tasa");
                            NodoTraslado.SetAttribute("TasaOCuota", Registro["impuesto"].ToString());
                            NodoTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", Registro["monto"]));
                            NodoTraslados.AppendChild(NodoTraslado);


                        }

                    }

                    IndentarNodo(NodoTraslados);
                    NodoImpuestos.AppendChild(NodoTraslados);

                }

                // Impuestos is appended to the root after Conceptos, as its last element before
                // sealing.
                IndentarNodo(NodoImpuestos);
                Nodo.AppendChild(NodoImpuestos);
                return Nodo;
            }
            catch(Exception X)
            {
                msgRespuesta = "\n\rError al crear nodo Impuestos.\r\n" + X.Message;
            }
            return null;
        }
        #endregion

        #region Utilerias
        /// <summary>
        /// Agregar salto de linea a los nodos del CFD
        /// </summary>
        /// <param name="Nodo">Nodo del XML para agregar salto de linea</param>
        /// <returns></returns>
        private XmlNode IndentarNodo(XmlNode Nodo)
        {
            // Appends a newline text node as the last child and returns the same node, or returns
            // null if the append throws. These text nodes are part of InnerXml, so they are also
            // in the input that GetCadenaOriginal transforms.
            try
            {
                Nodo.AppendChild(m_xmlDOM.CreateTextNode(Environment.NewLine));
                return Nodo;
            }
            catch
            {
                msgRespuesta = "\n\rError al Indentar nodo:\r\n" + Nodo?.ToString();
            }
            return null;
        }

        /// <summary>
        /// Generar sello digital del XML Factura
        /// </summary>
        /// <param name="contrasenaKey">Contraseña del archivo PFX</param>
        /// <returns>El sello generado.</returns>
        private string GenerarSello(string contrasenaKey)
        {
            // The cadena original is produced from the current InnerXml, so the certificate
            // attributes must already be set; Sello is still empty at this point.
            try
            {
                string cadenaOriginal = GetCadenaOriginal(m_xmlDOM.InnerXml); //Obtiene la cadenaoriginal a partir del XML

                string RutaKey;
                //se busca el archivo de Certificados Precargados con la caja de herramientas Microsoft Access
                if (clsConexion.miConexion.controlador == "MS Access")
                    RutaKey = clsGlobales.RutaArchivos + @"\sat\Archivo.pfx";
                else //Microsoft Sql se buscan en Archivos propios de la Opcion
                    RutaKey = clsGlobales.RutaOpciones + @"\Archivo.pfx";

                // Exportable lets ExportParameters(true) below read the private key. The cast
                // throws if the key is not an RSACryptoServiceProvider; that exception, like a
                // wrong password or a missing file, ends in the catch and a null seal.
                X509Certificate2 X509Cert = new X509Certificate2(RutaKey, contrasenaKey, X509KeyStorageFlags.Exportable);
                var X509priv = (RSACryptoServiceProvider)X509Cert.PrivateKey;

                RSACryptoServiceProvider Rsa = new RSACryptoServiceProvider();
                // The private parameters are copied into a new provider, and that provider does
                // the signing.
                Rsa.ImportParameters(X509priv.ExportParameters(true));

                byte[] data = Encoding.UTF8.GetBytes(cadenaOriginal);
                // Signs the UTF-8 bytes of the cadena original with SHA-256 and PKCS#1 v1.5
                // padding, the scheme RSACryptoServiceProvider.SignData uses. A null cadena makes
                // GetBytes throw, which also ends in a null seal.
                byte[] datasign = Rsa.SignData(data, "SHA256");

                // The self-check result only goes into msgRespuesta; the Base64 signature is
                // returned whether the check is true or false.
                bool v = Rsa.VerifyData(data, "SHA256", datasign);
                msgRespuesta = "Sello es valido:" + v.ToString();

                return Convert.ToBase64String(datasign);
            }
            catch (Exception X)
            {
                msgRespuesta = "\r\nError Al intentar Crear sello CFD.\r\n" + X.Message;
            }
            return null;
        }

        /// <summary>
        /// Gera el Sello del XML indicado
        /// </summary>
        /// <param name="NodoComprobante">Nodo del XML que que se generará el sello</param>
        /// <returns></returns>
        private XmlElement SellarCFD(XmlElement NodoComprobante)
        {
            // The certificate attributes are set before GenerarSello is called because the seal
            // covers them; only then is Sello filled in.
            try
            {
                byte[] getCertificado = obtenerArchivoCER();

                // An unreadable certificate file gives Import a null or empty array, which throws
                // into the catch below.
                X509Certificate2 cert = new X509Certificate2();
                cert.Import(getCertificado);

                // NoCertificado is the serial number reduced by FormatearSerieCert, and
                // Certificado is the whole .cer file in Base64.
                NodoComprobante.SetAttribute("NoCertificado", FormatearSerieCert(cert.SerialNumber));
                NodoComprobante.SetAttribute("Certificado", Convert.ToBase64String(getCertificado));

                // A null seal means GenerarSello has already written the reason to msgRespuesta.
                string sello = GenerarSello(clsGlobales.contrasenaKey);
                if (sello == null)
                {
                    return null;
                }
                NodoComprobante.SetAttribute("Sello", sello);
                return NodoComprobante;
            }
            catch
            {
                msgRespuesta = "Error Al intentar Sellar CFD";
            }
            return null;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from the stream length, using one Read call.
        /// Any error, including a missing file, returns null and puts the path in msgRespuesta.
        /// </summary>
        public byte[] ReadFile(string strArchivo)
        {
            try
            {
                System.IO.FileStream oFileStream = new System.IO.FileStream(strArchivo, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Convert.ToInt32 throws for files larger than int.MaxValue bytes, which also ends
                // in null.
                int i = Convert.ToInt32(oFileStream.Length);
                byte[] b = new byte[i];
                i = oFileStream.Read(b, 0, i);
                oFileStream.Close();
                return b;
            }
            catch
            {
                msgRespuesta = "\n\rError al leer archivo:\r\n" + strArchivo;
            }
            return null;
        }

        /// <summary>
        /// Formatear número de serie del certificado
        /// </summary>
        /// <param name="Serie">Número de serie del certificado</param>
        /// <returns></returns>
        private string FormatearSerieCert(string Serie)
        {
            try
            {
                string NumSerie = ""; // Inicializar contenido
                // Keeps the characters at odd positions 1, 3, 5 and so on of the hex serial
                // string. When each serial byte is an ASCII digit, its hex pair is 3 followed by
                // that digit, so this recovers the digits: 3132 becomes 12. A null serial throws
                // and returns null, while an empty one gives an empty string.
                for (int y = 1; y < Serie.Length; y += 2)
                {
                    NumSerie += Serie.Substring(y, 1);
                }
                return NumSerie;
            }
            catch
            {
                msgRespuesta = "\n\rError al formatear serie.\r\n" + Serie;
            }
            return null;
        }

        /// <summary>
        /// Obtener la cadena original del CFD
        /// </summary>
        /// <param name="xmlCFD">XML del CFD</param>
        /// <returns></returns>
        public string GetCadenaOriginal(string xmlCFD)
        {
            // Parses the XML text again, runs the cadenaoriginal_3_3.xslt file from the xslt
            // folder under rutaAplicacion over it, and returns the transform output as a string.
            // The stylesheet is loaded on every call; a missing file or bad XML returns null,
            // which makes GenerarSello fail.
            try
            {
                var xsl = new XslCompiledTransform();
                XmlDocument doc = new XmlDocument();
                StringWriter strWriter = new StringWriter();
                doc.LoadXml(xmlCFD);
                XPathNavigator navigator = doc.CreateNavigator();
                xsl.Load(clsGlobales.rutaAplicacion + "\\xslt\\cadenaoriginal_3_3.xslt");
                xsl.Transform(navigator, null, strWriter);

                return strWriter.ToString();
            }
            catch (Exception X)
            {
                msgRespuesta = "\n\rError al obtener cadena original.\r\n" + X.Message;
            }
            return null;
        }

        /// <summary>
        /// Reads a stamped invoice XML as a forward-only stream, copies Fecha from Comprobante and
        /// the stamp attributes from TimbreFiscalDigital into the fields, then stores the rebuilt
        /// cadena for that invoice. Names are matched with their prefixes, so elements written with
        /// other prefixes are not picked up. A missing attribute makes the indexer return null and
        /// ToString throw, which ends the read without updating the database.
        /// </summary>
        public void LeerXMLFactura( string laSerieFactura, string elIdFactura, string XML)
        {
            try
            {
                var reader = System.Xml.XmlReader.Create(new StringReader(XML));
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "cfdi:Comprobante":
                                fechaExpedicion = reader["Fecha"].ToString();
                                break;
                            case "tfd:TimbreFiscalDigital":
                                VersionDoc = reader["Version"].ToString();
                                UUID = reader["UUID"].ToString();
                                CertificadoSAT = reader["NoCertificadoSAT"].ToString();
                                SelloSAT = reader["SelloSAT"].ToString();
                                SelloCFD = reader["SelloCFD"].ToString();
                                FCertificadoSAT = reader["FechaTimbrado"].ToString();
                                RFCPAC = reader["RfcProvCertif"].ToString();
                                break;
                        }
                    }
                }
            }
            catch (Exception X)
            {
                msgRespuesta = "Error al leer XML general.\r\n" + X.Message;
                return;
            }

            // Runs only after a read with no exceptions. An XML without a TimbreFiscalDigital
            // element still reaches this point, and the cadena is then built from whatever the
            // fields already held.
            repararCadenaSATFactura(elIdFactura, laSerieFactura);
        }

        /// <summary>
        /// Reads the same way as LeerXMLFactura but updates tblNotasCredito. It also writes Fecha
        /// and then RfcProvCertif into msgRespuesta, so after a successful read msgRespuesta holds
        /// the RfcProvCertif value unless the repair step writes an error.
        /// </summary>
        public void LeerXMLNotaCredito(string laSerieNota, string elIdNota, string XML)
        {
            try
            {
                var reader = System.Xml.XmlReader.Create(new StringReader(XML));
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "cfdi:Comprobante":
                                msgRespuesta = reader["Fecha"].ToString();
                                fechaExpedicion = reader["Fecha"].ToString();
                                break;
                            case "tfd:TimbreFiscalDigital":
                                VersionDoc = reader["Version"].ToString();
                                UUID = reader["UUID"].ToString();
                                CertificadoSAT = reader["NoCertificadoSAT"].ToString();
                                SelloSAT = reader["SelloSAT"].ToString();
                                SelloCFD = reader["SelloCFD"].ToString();
                                FCertificadoSAT = reader["FechaTimbrado"].ToString();
                                msgRespuesta = reader["RfcProvCertif"].ToString();
                                RFCPAC = reader["RfcProvCertif"].ToString();
                                break;
                        }
                    }
                }
            }
            catch (Exception X)
            {
                msgRespuesta = "Error al leer XML general.\r\n" + X.Message;
                return;
            }

            repararCadenaSATNotaCredito(elIdNota, laSerieNota);
        }

        /// <summary>
        /// Joins the stamp fields with single bars between them and double bars at each end, in the
        /// order VersionDoc, UUID, FCertificadoSAT, RFCPAC, SelloCFD, CertificadoSAT: values V, U,
        /// F, R, S, C give ||V|U|F|R|S|C||. SelloSAT is not included.
        /// </summary>
        public string crearCadenaSAT()
        {
            return "||" + VersionDoc + "|" + UUID + "|" + FCertificadoSAT + "|" + RFCPAC + "|" + SelloCFD + "|" + CertificadoSAT + "||";
        }

        /// <summary>
        /// Sets CadenaSAT first, then stores it in tblFacturas for the row with this id and serie.
        /// The id must parse as a whole number in the invariant culture or no update runs; quotes
        /// in the cadena and the serie are doubled, and the id is written back from the parsed
        /// value.
        /// </summary>
        private void repararCadenaSATFactura(string elIdFactura, string laSerieFactura)
        {
            CadenaSAT = crearCadenaSAT();

            long idFactura;
            if (!long.TryParse(elIdFactura, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out idFactura))
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }

            // A false result from EjecutarComando only sets msgRespuesta; on success msgRespuesta
            // is left as it was.
            if (!clsConexion.EjecutarComando("update tblFacturas set cadenasat = '" + CadenaSAT.Replace("'", "''") + "' where id = " + idFactura.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and serie like '" + laSerieFactura.Replace("'", "''") +"'", false ) )
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }
        }

        /// <summary>
        /// Same steps as repararCadenaSATFactura, applied to tblNotasCredito and the credit note's
        /// id and serie.
        /// </summary>
        private void repararCadenaSATNotaCredito(string elIdNota, string laSerieNota)
        {
            CadenaSAT = crearCadenaSAT();

            long idNota;
            if (!long.TryParse(elIdNota, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out idNota))
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }

            if (!clsConexion.EjecutarComando("update tblNotasCredito set cadenasat = '" + CadenaSAT.Replace("'", "''") + "' where id = " + idNota.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and serie like '" + laSerieNota.Replace("'", "''") + "'", false))
            {
                msgRespuesta = "No se pudo reparar CadenaSAT.";
                return;
            }
        }
        #endregion

    }
}

/*
 * Builds a CFDI 4.0 payment receipt (TipoDeComprobante "P") with a Pagos 2.0 complement, seals it
 * and saves it to a file. CrearCFD loads the paid invoice and keeps the payment row in rdPagos. It
 * then appends Emisor, Receptor, Conceptos and either a single-payment or a mass-payment
 * Complemento to the one XmlDocument held in m_xmlDOM. While each DoctoRelacionado is built,
 * crearNodoImpuestosDR reads the invoice's own XML and adds its IVA and IEPS amounts to the
 * granTotal fields. crearNodoImpuestosP and the Totales attributes then read those fields.
 * SellarCFD runs last, because the seal is computed from the finished document text.
 */
using System;
using System.IO;
using System.Xml;

using System.Data;

using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using Renlevik_Facturacion.Utils;
using System.Collections.Generic;

namespace Telnevo.Pagos
{
    /// <summary>
    /// Per-document state lives in instance fields, so one instance builds one document at a time.
    /// The tax total fields below start at zero for a new instance, and only crearNodoImpuestosDR
    /// ever adds to them.
    /// </summary>
    class clsPagosXML2
    {
        /// <summary>
        /// The caller reads this after a false result, but only some failure paths set it: the
        /// invoice lookup, an empty key password, a missing key file and missing key bytes. Other
        /// failures report only through Bitacora and leave the previous text here.
        /// </summary>
        public string msgRespuesta = "";
        /// <summary>
        /// Namespace of the cfdi prefix. Every Comprobante child element is created in it, so the
        /// serialized elements carry the cfdi: prefix and match the namespace declared on the root.
        /// </summary>
        const string URI_SAT = "http://www.sat.gob.mx/cfd/4";
        /// <summary>
        /// Holds the string returned by SelloDigital.Sellar on the last SellarCFD call, and that
        /// same string is written into the Sello attribute. It keeps its old value when sealing
        /// stops before Sellar runs.
        /// </summary>
        internal string selloCFD;
        /// <summary>
        /// The document under construction. CrearCFD swaps in a fresh instance from CrearDOM before
        /// building anything. Every CreateElement and CreateTextNode in this class uses it as the
        /// owner document, so nodes have to be created after that swap.
        /// </summary>
        private XmlDocument m_xmlDOM = new XmlDocument();
        /// <summary>
        /// Only the mass-payment path writes it, as the already formatted MontoTotalPagos text, and
        /// reads it back when setting that attribute on Totales.
        /// </summary>
        private string montoTotalPagos = "0";

        /// <summary>
        /// The current payment row. CrearCFD points it at the caller's reader before any node is
        /// built, because the Comprobante attributes and both complement builders read columns from
        /// it. The mass-payment path later replaces it with a reader over the re-queried payment
        /// rows.
        /// </summary>
        System.Data.DataTableReader rdPagos;
        /// <summary>
        /// Certificate and key options that SellarCFD reads: ArchivoSQLCer for the certificate
        /// bytes and ArchivoSQLKey for the key. It is set from the argument, or from
        /// obtenerOpcionesFactura in the short overload.
        /// </summary>
        Telnevo.Facturas.mdlOpnFacturas opnFactura;

        /// <summary>
        /// Running tax totals, one tax amount and one base per IVA rate. crearNodoImpuestosDR adds
        /// to them once per related document. crearNodoImpuestosP and the Totales attributes read
        /// them afterwards, so every DoctoRelacionado must be built before those steps run.
        /// </summary>
        private decimal granTotalIVA8;
        private decimal granTotalBaseIVA8;
        private decimal granTotalIVA16;
        private decimal granTotalBaseIVA16;
        private decimal granTotalIVA0;
        private decimal granTotalBaseIVA0;
        /// <summary>
        /// The IEPS pair follows the same accumulation rule. Only crearNodoImpuestosP reads it,
        /// because no Totales attribute is written for IEPS.
        /// </summary>
        private decimal granRTotalIEPS;
        private decimal granTotalBaseIEPS;
        /// <summary>
        /// Rate of the last IEPS traslado seen in any invoice. crearNodoImpuestosP writes it as
        /// TasaOCuotaP, so when invoices carry different IEPS rates only the last one read appears
        /// in ImpuestosP.
        /// </summary>
        private decimal tasaIEPS;

        /// <param name="RutaXML">Ruta donde se guardará el archivo CFD</param>
        /// <param name="esMasivo">Indica si el archivo es de complemento masivo</param>
        /// <param name="docto">DataTableReader con el registro del pago</param>
        public bool CrearCFD(string RutaXML, bool esMasivo, System.Data.DataTableReader docto)
        {
            // The short overload loads the options with obtenerOpcionesFactura. If that returns
            // null, the overload below returns false without setting msgRespuesta.
            opnFactura = (new Telnevo.Facturas.clsFactura()).obtenerOpcionesFactura();

            return CrearCFD(RutaXML, esMasivo, docto, opnFactura);
        }
        /// <param name="RutaXML">Ruta donde se guardará el archivo CFD</param>
        /// <param name="esMasivo">Indica si el archivo es de complemento masivo</param>
        /// <param name="docto">DataTableReader con el registro del pago</param>
        /// <param name="opn">Objeto que contiene los datos del certificado de la factura</param>
        public bool CrearCFD(string RutaXML, bool esMasivo, System.Data.DataTableReader docto, Telnevo.Facturas.mdlOpnFacturas opn)
        {
            // Stored in the field rather than passed along, because SellarCFD reads the
            // certificate and the SQL-stored key from opnFactura.
            opnFactura = opn;
            if (opnFactura == null)
            {
                return false;
            }

            Globales.clsGlobalesApp.Bitacora("Creando archivo CFD XML... " + RutaXML);
            DataTable dtFactura;
            Telnevo.Facturas.clsFactura factura = new Telnevo.Facturas.clsFactura();
            // The invoice table is looked up from the payment row's serieFactura and idFactura. On
            // failure the message from clsFactura is copied to msgRespuesta. The same table feeds
            // the Receptor and the single-payment complement, and in that complement its first
            // row's moneda drives every currency branch.
            if (!factura.consultarFacturaPago(docto["serieFactura"].ToString(), docto["idFactura"].ToString(), out dtFactura))
            {
                msgRespuesta = factura.msgRespuesta;
                return false; 
            }
            Globales.clsGlobalesApp.Bitacora("Se ha consultado factura " + docto["serieFactura"].ToString() + docto["idFactura"].ToString());
            // Must happen before CrearNodoComprobante, because CrearAtributosComprobante reads
            // serie, id and lugarExp from rdPagos. Setting it any later would make those reads use
            // a null reader.
            rdPagos = docto;

            // A fresh document for each call, so calling twice on one instance does not stack two
            // Comprobante roots. The tax total fields are not touched here.
            m_xmlDOM = CrearDOM();
            //Nodo 1 = Nodo principal (Comprobante)  
            XmlElement Nodo1 = CrearNodoComprobante("P", esMasivo);
            // The root goes in after the declaration node made by CrearDOM. Its children are then
            // added in the order Emisor, Receptor, Conceptos, Complemento, which is the order the
            // CFDI 4.0 schema defines for them.
            m_xmlDOM.AppendChild(Nodo1);
            // IndentarNodo appends a newline text node after each child so the saved file has line
            // breaks between elements. These text nodes are part of InnerXml when SellarCFD later
            // takes the document text.
            IndentarNodo(Nodo1);

            //Nodo 2 = Nodo Emisor //Nodo hijo del comprobante
            CrearNodoEmisor(Nodo1);
            IndentarNodo(Nodo1);

            //Nodo 3 = Nodo Receptor //Nodo hijo del Comprobante
            CrearNodoReceptor(Nodo1, dtFactura);
            IndentarNodo(Nodo1);

            //Nodo 5 = Nodo Conceptos //Nodo hijo del Comprobante
            CrearNodoConceptos(Nodo1);

            //Nodo Complemento
            if (esMasivo)
            {
                // The mass path takes its payment header from the global dtPagoMasivo table
                // instead of dtFactura. Either builder returning null ends the call with false
                // before any seal is computed or any file is written.
                if (CrearNodoComplementoMasivo(Nodo1, Telnevo.Globales.clsGlobales.dtPagoMasivo) == null)
                {
                    return false;
                }
            }
            else
            {
                if (CrearNodoComplemento(Nodo1, dtFactura) == null)
                {
                    return false;
                }
            }

            //Sellar el CFD
            Telnevo.Globales.clsGlobalesApp.Bitacora("m_xmlDOM:\r\n" + m_xmlDOM.InnerXml.ToString(), false, false, Generales.enumTipoOperacion.Timbrar, "PagosXML2", "PAGOS");
            // The seal uses opn.claveKey as the key password. A null result covers an empty
            // password, a missing key file or key bytes, a null seal from Sellar, and any
            // exception inside SellarCFD.
            if (SellarCFD(Nodo1, opn.claveKey) == null)
            {
                return false;
            }

                m_xmlDOM.InnerXml = m_xmlDOM.InnerXml.Replace("schemaLocation", "xsi:schemaLocation").ToString();

            // XmlDocument.Save writes to RutaXML and overwrites an existing file. Exceptions from
            // it are not caught here and reach the caller.
            m_xmlDOM.Save(RutaXML);

            return true;
        }
        /// <summary>
        /// Inicializa XmlDocument 
        /// </summary>
        /// <returns>XmlDocument</returns>
        private XmlDocument CrearDOM()
        {
            // The declaration is added as a processing instruction named xml, so it becomes the
            // document's first node and the root element appended later follows it.
            System.Xml.XmlDocument o_xmlDOM = new XmlDocument();
            XmlNode Decl = o_xmlDOM.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'");

            o_xmlDOM.AppendChild(Decl);
            Decl = null;
            return o_xmlDOM;
        }
        /// <summary>
        /// Crea el atributo comprobante
        /// </summary>
        private XmlElement CrearNodoComprobante(string tipoComprobante, bool esMasivo)
        {
            try
            {
                // The root is created with the cfdi prefix in the CFDI 4.0 namespace. If creating
                // it throws, the error goes to Bitacora and null is returned.
                XmlElement Nodo = m_xmlDOM.CreateElement("cfdi", "Comprobante", URI_SAT);
                // Attribute errors are caught inside CrearAtributosComprobante, so the element
                // still comes back here even when only some of its attributes were set before the
                // failure.
                CrearAtributosComprobante(Nodo, tipoComprobante, esMasivo, Telnevo.Globales.clsGlobales.dtPagoMasivo);
                return Nodo;
            }
            catch (Exception)
            {
                Globales.clsGlobalesApp.Bitacora("\n\rError al crear nodo Principal.", true);
            }
            return null;
        }
        /// <summary>
        /// //Agrega los elementos al nodo principal (comprobante)
        /// </summary>
        private XmlElement CrearAtributosComprobante(XmlElement Nodo, string tipoComprobante, bool esMasivo, DataTable dtPagoMasivo)
        {
            try
            {
                // The namespace declarations for cfdi, xsi and pago20 are set as plain attributes
                // on the root, so each prefix is declared once there for every element below it.
                Nodo.SetAttribute("xmlns:cfdi", URI_SAT);
                Nodo.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                Nodo.SetAttribute("xmlns:pago20", "http://www.sat.gob.mx/Pagos20");

                // schemaLocation lists namespace and XSD pairs: the CFDI 4.0 namespace with its
                // schema first, then the Pagos 2.0 namespace with its schema.
                Nodo.SetAttribute("xsi:schemaLocation", "http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd http://www.sat.gob.mx/Pagos20 http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos20.xsd");
                Nodo.SetAttribute("Version", "4.0");
                // Serie comes from the payment row, not from the paid invoice.
                Nodo.SetAttribute("Serie", rdPagos["serie"].ToString());

                
                if (esMasivo)
                {
                    // Only the first row of dtPagoMasivo is used. An empty table leaves Folio
                    // unset. The number is zero-padded to six digits, so idPagoMasivo 42 gives
                    // "000042", and longer numbers keep all their digits.
                    foreach (DataRow r in dtPagoMasivo.Rows)
                    {
                        Nodo.SetAttribute("Folio", String.Format("{0:000000}", Convert.ToDecimal(r["idPagoMasivo"])));
                        break;
                    }
                }
                else
                {
                    // A single payment takes its folio from the payment's id with the same
                    // six-digit padding, so id 1234 gives "001234".
                    Nodo.SetAttribute("Folio", String.Format("{0:000000}", Convert.ToDecimal(rdPagos["id"])));
                }
                // Local time of the machine at the moment the node is built, written with no
                // time-zone offset.
                Nodo.SetAttribute("Fecha", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                // Sello, NoCertificado and Certificado start empty, and SellarCFD fills them after
                // the whole document exists. SubTotal and Total are 0 with Moneda XXX, and the
                // payment amounts appear only in the Pagos complement built later.
                Nodo.SetAttribute("Sello", "");
                Nodo.SetAttribute("SubTotal", "0");
                Nodo.SetAttribute("Moneda", "XXX");
                Nodo.SetAttribute("Total", "0");
                Nodo.SetAttribute("TipoDeComprobante", tipoComprobante);
                Nodo.SetAttribute("Exportacion", "01");
                // LugarExpedicion is the payment's lugarExp passed through esNulo, with an empty
                // string as the second argument.
                Nodo.SetAttribute("LugarExpedicion", Utilerias.clsUtilerias.esNulo(rdPagos["lugarExp"].ToString(), ""));
                Nodo.SetAttribute("NoCertificado", "");
                Nodo.SetAttribute("Certificado", "");
                
                return Nodo;
            }
            catch (Exception outEx)
            {
                // Any exception, such as a missing column in rdPagos or a non-numeric id, is
                // logged with its message, and null is returned.
                Globales.clsGlobalesApp.Bitacora("\r\nError al crear atributos de comprobante\r\n" + outEx.Message, true);
            }
            return null;
        }
        /// <summary>
        /// Crear nodo emisor
        /// </summary>
        private XmlNode CrearNodoEmisor(XmlNode Nodo)
        {
            // Emitter data come from the global clsGlobales.Current settings, not from the payment
            // or the invoice, so every receipt from this instance carries the same emitter.
            XmlElement Nodo2 = m_xmlDOM.CreateElement("cfdi", "Emisor", URI_SAT);
            Nodo2.SetAttribute("Nombre", Globales.clsGlobales.Current.MiContacto);
            Nodo2.SetAttribute("Rfc", Globales.clsGlobales.Current.MiRFC);
            // RegimenFiscal keeps only the first three characters when MiReferencia is longer, so
            // "ABCDE" becomes "ABC". Values of three characters or fewer are written whole.
            if (Globales.clsGlobales.Current.MiReferencia.Length > 3)
            {
                Nodo2.SetAttribute("RegimenFiscal", Globales.clsGlobales.Current.MiReferencia.Substring(0, 3));
            }
            else
            {
                Nodo2.SetAttribute("RegimenFiscal", Globales.clsGlobales.Current.MiReferencia);
            }

            Nodo.AppendChild(Nodo2);
            return Nodo;
        }
        /// <summary>
        /// Crear nodo Receptor
        /// </summary>
        private XmlNode CrearNodoReceptor(XmlNode Nodo, DataTable dtFactura)
        {
            try
            {

                // Only the first invoice row is used, because the method returns inside the loop.
                // An empty table skips the loop and returns null, and so does any exception.
                foreach (DataRow r in dtFactura.Rows)
                {
                    XmlElement Nodo2 = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);
                    Nodo2.SetAttribute("Rfc", r["rfc"].ToString());
                    Nodo2.SetAttribute("Nombre", r["nombre"].ToString());
                    // DomicilioFiscalReceptor is taken from the payment row, while Rfc, Nombre and
                    // RegimenFiscalReceptor come from the invoice row.
                    Nodo2.SetAttribute("DomicilioFiscalReceptor", rdPagos["residenciaFiscalReceptor"].ToString());

                    // Same three-character cut as the emitter's regime: a longer value keeps its
                    // first three characters, and a shorter one is written whole.
                    if(r["regimenFiscalReceptor"].ToString().Length > 3)
                    {
                        Nodo2.SetAttribute("RegimenFiscalReceptor", r["regimenFiscalReceptor"].ToString().Substring(0, 3));
                    }
                    else
                    {
                        Nodo2.SetAttribute("RegimenFiscalReceptor", r["regimenFiscalReceptor"].ToString());
                    }                    
                    // UsoCFDI is fixed at CP01 for every receipt built here, whatever the invoice
                    // used.
                    Nodo2.SetAttribute("UsoCFDI", "CP01");
                    Nodo.AppendChild(Nodo2);

                    return Nodo;

                }
            }
            catch (Exception)
            {
                Globales.clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }
            return null;
        }
        /// <summary>
        /// Crear nodo conceptos
        /// </summary>
        private XmlNode CrearNodoConceptos(XmlNode Nodo)
        {
            try
            {
                // One fixed Concepto with zero ValorUnitario and Importe and ObjetoImp 01. The
                // payment's real figures go only in the complement, so this node never depends on
                // the payment data.
                XmlElement Nodo2 = m_xmlDOM.CreateElement("cfdi", "Conceptos", URI_SAT);

                XmlElement Nodo2i = m_xmlDOM.CreateElement("cfdi", "Concepto", URI_SAT);
                Nodo2i.SetAttribute("ClaveProdServ", "84111506");
                Nodo2i.SetAttribute("Cantidad", "1");
                Nodo2i.SetAttribute("ClaveUnidad", "ACT");
                Nodo2i.SetAttribute("Descripcion", "Pago");
                Nodo2i.SetAttribute("ValorUnitario", "0");
                Nodo2i.SetAttribute("Importe", "0");
                Nodo2i.SetAttribute("ObjetoImp", "01");

                Nodo2.AppendChild(Nodo2i);
                IndentarNodo(Nodo2);
                Nodo.AppendChild(Nodo2);
                IndentarNodo(Nodo);

                return Nodo;
                
            }
            catch (Exception)
            {
                Globales.clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }
            return null;
        }
        /// <summary>
        /// Crear nodo complemento
        /// </summary>
        private XmlNode CrearNodoComplemento(XmlNode Nodo, DataTable dtFactura)
        {
            // Despite its name, this holds whatever crearNodoImpuestosDR returns. That is true
            // whenever taxes were read from the invoice XML, IEPS or not, and it decides
            // ObjetoImpDR.
            bool hayIEPS = false;

            // divideFINAL and tipoCambioOCUPAR carry the conversion chosen inside the invoice loop
            // on to the ImpuestosP and Totales steps after it. tipoCambioOCUPAR stays at 1 when
            // invoice and payment are both in N_Moneda1.
            bool divideFINAL = false;
            decimal tipoCambioOCUPAR = 1;
            try
            {
                XmlElement Nodo2 = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);
                IndentarNodo(Nodo2);
                
                XmlElement Nodo2v = m_xmlDOM.CreateElement("pago20", "Pagos", "http://www.sat.gob.mx/Pagos20");
                Nodo2v.SetAttribute("Version", "2.0");


                XmlElement Nodo2vi = m_xmlDOM.CreateElement("pago20", "Totales", "http://www.sat.gob.mx/Pagos20");

                XmlElement Nodo2vix = m_xmlDOM.CreateElement("pago20", "Pago", "http://www.sat.gob.mx/Pagos20");

                // dtFactura.Rows[0] throws on an empty table, and the catch below logs that and
                // returns null. The four branches cross the invoice currency with the payment
                // currency, each compared in upper case against N_Moneda1.
                if (dtFactura.Rows[0]["moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        // Both in N_Moneda1: the total is the payment importe, so 1234.5 gives
                        // MontoTotalPagos "1234.50". Monto uses "#0.00##", which keeps two to four
                        // decimals, so 1234.56789 would become "1234.5679".
                        Nodo2vi.SetAttribute("MontoTotalPagos", String.Format("{0:#0.00}", Convert.ToDecimal(rdPagos["importe"])));
                        
                        Nodo2vix.SetAttribute("Monto", String.Format("{0:#0.00##}", rdPagos["importe"]));

                        
                    }
                    else
                    {
                        // Invoice in N_Moneda1, payment in another currency: MontoTotalPagos is
                        // montoADocto, the amount applied to the document, while Monto stays the
                        // payment importe.
                        Nodo2vi.SetAttribute("MontoTotalPagos", Convert.ToDecimal(rdPagos["montoADocto"]).ToString("#0.00"));
                        Nodo2vix.SetAttribute("Monto", String.Format("{0:#0.00##}", rdPagos["importe"]));
                    }
                }
                else
                {

                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        // Invoice in another currency, paid in N_Moneda1: importe is already in
                        // N_Moneda1 and is written directly as the total.
                        Nodo2vi.SetAttribute("MontoTotalPagos", String.Format("{0:#0.00}", Convert.ToDecimal(rdPagos["importe"])));
                        Nodo2vix.SetAttribute("Monto", String.Format("{0:#0.00##}", rdPagos["importe"]));

                        
                    }
                    else
                    {
                        // Neither currency is N_Moneda1: the amount applied to the document is
                        // multiplied by the payment's tipoCambio. A montoADocto of 100 at 17.5
                        // gives MontoTotalPagos "1750.00".
                        decimal CALCULO = Convert.ToDecimal(rdPagos["montoADocto"]) * Convert.ToDecimal(rdPagos["tipoCambio"]);
                        Nodo2vi.SetAttribute("MontoTotalPagos", String.Format("{0:#0.00}", CALCULO));
                        Nodo2vix.SetAttribute("Monto", String.Format("{0:#0.00##}", rdPagos["importe"]));

                        
                    }

                }

                Globales.clsGlobalesApp.Bitacora("\n\rMoneda de pago verificada.\r\n", false);

                //logisitca de nodo conforme a esquema
                Globales.clsGlobalesApp.Bitacora("Gestionando fecha... ");
                // fecha_dep_cheq is parsed with Convert.ToDateTime under the current culture and
                // rewritten in a fixed format without a time zone.
                DateTime fechaPago = Convert.ToDateTime(rdPagos["fecha_dep_cheq"].ToString());
                string fecha = fechaPago.ToString("yyyy-MM-ddTHH:mm:ss");
                Nodo2vix.SetAttribute("FechaPago", fecha);

                // FormaDePagoP keeps the first two characters when tipo_pago is longer, so "XY-Z"
                // becomes "XY".
                if (rdPagos["tipo_pago"].ToString().Length > 2)
                {
                    Nodo2vix.SetAttribute("FormaDePagoP", rdPagos["tipo_pago"].ToString().Substring(0, 2));
                }
                else
                {
                    Nodo2vix.SetAttribute("FormaDePagoP", rdPagos["tipo_pago"].ToString());
                }

                // MonedaP is written exactly as stored, without the upper-casing used in the
                // comparisons around it.
                Nodo2vix.SetAttribute("MonedaP", rdPagos["moneda"].ToString());
                // TipoCambioP is 1 whenever the payment is in N_Moneda1, whatever the invoice
                // currency. Otherwise it is the payment's tipoCambio with two to six decimals, so
                // 17.5 gives "17.50" and 17.1234567 gives "17.123457".
                if (dtFactura.Rows[0]["moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", "1");
                    }
                    else
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", Convert.ToDecimal(rdPagos["tipoCambio"]).ToString("#0.00####"));
                    }
                }
                else
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", "1");
                    }
                    else
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", Convert.ToDecimal(rdPagos["tipoCambio"]).ToString("#0.00####"));
                    }
                }

                // NumOperacion is referencia passed through esNulo, with "01" as the second
                // argument.
                Nodo2vix.SetAttribute("NumOperacion", Utilerias.clsUtilerias.esNulo(rdPagos["referencia"].ToString(), "01"));

                // Each bank attribute is written only when its column gives a non-empty string. A
                // DBNull value also gives an empty string from ToString, so a missing value leaves
                // the attribute out rather than writing it empty.
                if (rdPagos["RFCEmisorCtaOrd"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("RfcEmisorCtaOrd", rdPagos["RFCEmisorCtaOrd"].ToString());
                }

                if (rdPagos["bancoOrigen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("NomBancoOrdExt", rdPagos["bancoOrigen"].ToString());
                }
                if (rdPagos["ctaORigen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("CtaOrdenante", rdPagos["ctaOrigen"].ToString());
                }
                if (rdPagos["RFCEmisorCtaBen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("RfcEmisorCtaBen", rdPagos["RFCEmisorCtaBen"].ToString());
                }
                if (rdPagos["num_Cuenta"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("CtaBeneficiario", rdPagos["Num_Cuenta"].ToString());
                }

                Globales.clsGlobalesApp.Bitacora("\n\rcuentas bancarias verificadas.\r\n", false);
                // One DoctoRelacionado element is filled from the invoice rows. Its identity
                // attributes, EquivalenciaDR and ImpuestosDR child come from the loop, and the
                // payment-row figures are added after the loop.
                XmlElement Nodo2vixv = m_xmlDOM.CreateElement("pago20", "DoctoRelacionado", "http://www.sat.gob.mx/Pagos20");
                XmlElement Nodo2vixiii = null;
                Globales.clsGlobalesApp.Bitacora("Gestionando facturas... ");
                //añadir DoctoRelacionado
                string moneda = "";

                foreach (DataRow r in dtFactura.Rows)
                {
                    // After the loop, moneda holds the last invoice row's upper-cased currency,
                    // and it selects the ImpuestosP and Totales branches further down.
                    moneda = r["moneda"].ToString().ToUpper();
                    Nodo2vixv.SetAttribute("IdDocumento", r["uuid"].ToString());
                    Nodo2vixv.SetAttribute("Serie", r["serie"].ToString());
                    Nodo2vixv.SetAttribute("Folio", r["id"].ToString());
                    Nodo2vixv.SetAttribute("MonedaDR", moneda);

                    // Same currency on both sides: EquivalenciaDR is 1, and the flag overload is
                    // called with rate 1 and multiplicar true. While divideFINAL is false, the
                    // taxes accumulate without conversion.
                    if (moneda == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//mismo tipo de moneda que la factura moneda1
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            Nodo2vixv.SetAttribute("EquivalenciaDR", "1");

                            hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), r["xml"].ToString(), divideFINAL, Convert.ToDecimal(tipoCambioOCUPAR.ToString("#0.00####")), true);
                        }
                        else
                        {
                            // Invoice in N_Moneda1, payment in another currency: EquivalenciaDR is
                            // the payment rate rounded to six decimals. The currency overload
                            // accumulates taxes in the invoice currency, and crearNodoImpuestosP
                            // later divides them by this rate.
                            divideFINAL = true;
                            tipoCambioOCUPAR = Convert.ToDecimal(rdPagos["tipoCambio"]);
                            tipoCambioOCUPAR = Math.Round(tipoCambioOCUPAR, 6);

                            Nodo2vixv.SetAttribute("EquivalenciaDR", tipoCambioOCUPAR.ToString("#0.00####"));

                            hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), r["xml"].ToString(), rdPagos["moneda"].ToString(), moneda, tipoCambioOCUPAR);
                        }
                    }
                    else
                    {
                        if(rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            // Invoice in another currency, paid in N_Moneda1: the equivalence is
                            // the inverse rate rounded to six decimals, so tipoCambio 17.5 gives
                            // 0.0571428… and then 0.057143.
                            // validarTipoCambioFacturaMoneda2PagoMoneda1 may raise it in steps of
                            // 0.000001 before it is written and used.
                            tipoCambioOCUPAR = decimal.One / Convert.ToDecimal(rdPagos["tipoCambio"]);
                            tipoCambioOCUPAR = Math.Round(tipoCambioOCUPAR, 6);

                            validarTipoCambioFacturaMoneda2PagoMoneda1(tipoCambioOCUPAR, Convert.ToDecimal(rdPagos["montoADocto"]), Convert.ToDecimal(rdPagos["importe"]), out tipoCambioOCUPAR);

                            divideFINAL = false;
                            Nodo2vixv.SetAttribute("EquivalenciaDR", tipoCambioOCUPAR.ToString("#0.00####"));
                            hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), r["xml"].ToString(), rdPagos["moneda"].ToString(), moneda, tipoCambioOCUPAR);
                        }
                        else
                        {
                            // Neither currency is N_Moneda1: EquivalenciaDR is written as 1, and
                            // the payment rate rounded to six decimals stays in tipoCambioOCUPAR
                            // for the later steps.
                            divideFINAL = true;
                            tipoCambioOCUPAR = Convert.ToDecimal(rdPagos["tipoCambio"]);
                            tipoCambioOCUPAR = Math.Round(tipoCambioOCUPAR, 6);


                            Nodo2vixv.SetAttribute("EquivalenciaDR", "1");
                            hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), r["xml"].ToString(), rdPagos["moneda"].ToString(), moneda, tipoCambioOCUPAR);
                        }
                    }
                }
                // These payment-row figures are set after the loop, so they land on the single
                // DoctoRelacionado. ImpSaldoAnt keeps up to four decimals, while ImpPagado and
                // ImpSaldoInsoluto are formatted with exactly two.
                Nodo2vixv.SetAttribute("NumParcialidad", rdPagos["numParcialidad"].ToString());
                Nodo2vixv.SetAttribute("ImpSaldoAnt", String.Format("{0:#0.00##}", rdPagos["saldoAnt"]));
                Nodo2vixv.SetAttribute("ImpPagado", String.Format("{0:#0.00}", rdPagos["montoADocto"]));
                Nodo2vixv.SetAttribute("ImpSaldoInsoluto", String.Format("{0:#0.00}", rdPagos["nuevoSaldo"]));
                // ObjetoImpDR is 02 when ImpuestosDR was appended from the invoice taxes, and 01
                // when the invoice XML gave no Impuestos block or no traslados.
                if (hayIEPS)
                {
                    Nodo2vixv.SetAttribute("ObjetoImpDR", "02");
                }
                else
                {
                    Nodo2vixv.SetAttribute("ObjetoImpDR", "01");
                }
                if (Nodo2vixiii != null)
                {
                    Nodo2vixv.AppendChild(Nodo2vixiii);
                    IndentarNodo(Nodo2vixv);
                }
                // DoctoRelacionado goes into Pago before ImpuestosP is appended, matching the
                // element order of Pago in the Pagos 2.0 schema.
                Nodo2vix.AppendChild(Nodo2vixv);
                IndentarNodo(Nodo2vix);


                //Nodo pago - ImpuestosP
                if (moneda == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    // In both invoice-N_Moneda1 cases, and for a foreign invoice paid in
                    // N_Moneda1, crearNodoImpuestosP divides the totals by tipoCambioOCUPAR. Only
                    // when neither currency is N_Moneda1 are they written as accumulated.
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambioOCUPAR, true);
                    }
                    else
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambioOCUPAR, true);
                    }
                }
                else
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambioOCUPAR, true);
                    }
                    else
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambioOCUPAR, false);
                    }
                }

                // IVA 8% Totales: with the invoice in N_Moneda1 the sums are written as they are.
                // For a foreign invoice paid in N_Moneda1 they are divided by the inverse rate, so
                // a base of 100 with equivalence 0.057143 gives about 1749.9956, written
                // "1750.00". When neither currency is N_Moneda1 they are multiplied by the payment
                // rate.
                if (granTotalBaseIVA8 > 0)
                {
                    if (moneda == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", granTotalIVA8.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", granTotalBaseIVA8.ToString("#0.00"));
                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", granTotalIVA8.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", granTotalBaseIVA8.ToString("#0.00"));
                        }
                    }
                    else
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", (granTotalBaseIVA8 / tipoCambioOCUPAR).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", (granTotalIVA8 / tipoCambioOCUPAR).ToString("#0.00"));

                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", (granTotalIVA8 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", (granTotalBaseIVA8 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));

                        }
                    }
                }

                // IVA 16% Totales follow the same four-way rule as IVA 8%: written as accumulated,
                // divided by the inverse rate, or multiplied by the payment rate.
                if (granTotalBaseIVA16 > 0)
                {
                    if (moneda.ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", granTotalIVA16.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", granTotalBaseIVA16.ToString("#0.00"));
                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", granTotalIVA16.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", granTotalBaseIVA16.ToString("#0.00"));
                        }
                    }
                    else
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", (granTotalIVA16 / tipoCambioOCUPAR).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", (granTotalBaseIVA16 / tipoCambioOCUPAR).ToString("#0.00"));

                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", (granTotalIVA16 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", (granTotalBaseIVA16 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));

                        }
                    }
                }

                // IVA 0% Totales are written as accumulated in every currency case, with no
                // conversion at all.
                if (granTotalBaseIVA0 > 0)
                {
                    Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA0", granTotalIVA0.ToString("#0.00"));
                    Nodo2vi.SetAttribute("TotalTrasladosBaseIVA0", granTotalBaseIVA0.ToString("#0.00"));
                }

                //pagos
                Globales.clsGlobalesApp.Bitacora("\n\rGrantotales verificados.\r\n", false);
                // Totales is appended before Pago, the order the Pagos 2.0 schema defines, and the
                // whole Complemento goes last under the Comprobante.
                Nodo2v.AppendChild(Nodo2vi);
                IndentarNodo(Nodo2v);
                Nodo2v.AppendChild(Nodo2vix);
                IndentarNodo(Nodo2v);

                Nodo2.AppendChild(Nodo2v);
                IndentarNodo(Nodo2);

                Nodo.AppendChild(Nodo2);
                IndentarNodo(Nodo);

                return Nodo;

            }
            catch (Exception outExc)
            {
                // Any exception in the complement, including an empty dtFactura, an unparsable
                // date or a non-numeric amount, is logged with its message. The null return then
                // makes CrearCFD return false.
                Globales.clsGlobalesApp.Bitacora("\n\rError al crear nodo complemento.\r\n" + outExc.Message, true);
            }
            return null;
        }
        /// <summary>
        /// Raises an inverse exchange rate until montoMoneda2 divided by it, passed through
        /// f2digitos, is no longer above totalPagoMoneda1. It adds 0.000001 per step, and on the
        /// eleventh step it returns false with nuevoTipoCambio raised by 0.000011. The out value
        /// starts as the input, so it comes back unchanged when the first check already passes.
        /// </summary>
        private bool validarTipoCambioFacturaMoneda2PagoMoneda1(decimal tipoCambio, decimal montoMoneda2, decimal totalPagoMoneda1, out decimal nuevoTipoCambio)
        {
            int cont = 0;
            nuevoTipoCambio = tipoCambio;
            // The split depends on decimal.ToString under the current culture. A culture that
            // writes a comma gives one group, so the rate comes back unchanged with true, and so
            // does an integral rate such as 1.
            string cadena = tipoCambio.ToString();
            string[] groups = cadena.Split(new char[] { '.' });

            if (groups.Length == 0)
            {
                return true;
            }
            if (groups.Length == 1)
            {
                return true;//no debe marcar error
            }
            if (groups.Length == 2)
            {
                // Example: with rate 0.057143, montoMoneda2 100 and totalPagoMoneda1 1749.99, the
                // quotient is about 1749.9956. The loop runs while the f2digitos result stays
                // above 1749.99, and each step lowers the quotient by roughly 0.03.
                decimal valor = Utilerias.clsUtilerias.f2digitos(montoMoneda2 / tipoCambio);

                while (valor > totalPagoMoneda1)
                {                    
                    //ultimo digito sumar
                    nuevoTipoCambio = nuevoTipoCambio + Convert.ToDecimal(0.000001);
                    valor = Utilerias.clsUtilerias.f2digitos(montoMoneda2 / nuevoTipoCambio);
                    cont++;
                    if (cont > 10)
                    {
                        return false;
                    }
                } 

            }

            return true;
        }

        /// <summary>
        /// Builds the complement for a mass payment. There is one Pago whose Monto and MonedaP come
        /// from the first row of dtPagoMasivo, and one DoctoRelacionado for each PAGOS_VENTAS row
        /// with that idPagoMasivo and serie, each carrying the taxes of its own invoice. A failed
        /// invoice lookup or any exception returns null.
        /// </summary>
        private XmlNode CrearNodoComplementoMasivo(XmlNode Nodo, DataTable dtPagoMasivo)
        {
            bool hayIEPS = false;
            try
            {
                XmlElement Nodo2 = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);
                IndentarNodo(Nodo2);
                
                XmlElement Nodo2v = m_xmlDOM.CreateElement("pago20", "Pagos", "http://www.sat.gob.mx/Pagos20");
                Nodo2v.SetAttribute("Version", "2.0");


                XmlElement Nodo2vi = m_xmlDOM.CreateElement("pago20", "Totales", "http://www.sat.gob.mx/Pagos20");

                XmlElement Nodo2vix = m_xmlDOM.CreateElement("pago20", "Pago", "http://www.sat.gob.mx/Pagos20");


                //logisitca de nodo conforme a esquema
                DateTime fechaPago = Convert.ToDateTime(rdPagos["fecha_dep_cheq"].ToString());
                string fecha = fechaPago.ToString("yyyy-MM-ddTHH:mm:ss");
                Nodo2vix.SetAttribute("FechaPago", fecha);
                if (rdPagos["tipo_pago"].ToString().Length > 2)
                {
                    Nodo2vix.SetAttribute("FormaDePagoP", rdPagos["tipo_pago"].ToString().Substring(0, 2));
                }
                else
                {
                    Nodo2vix.SetAttribute("FormaDePagoP", rdPagos["tipo_pago"].ToString());
                }
                Globales.clsGlobalesApp.Bitacora("\n\rForma de pago verificada.\r\n", false);
                string moneda = "";
                string idPagoMasivo = "";
                string serie = "";

                decimal TotalPAGOAPLICAR;
                TotalPAGOAPLICAR = 0;
                try
                {
                    // Only the first row is read. It sets MonedaP, Monto, the total to apply, and
                    // the id and serie used for the re-query below. MonedaP is moneda passed
                    // through esNulo with N_Moneda1 as the second argument. An empty table leaves
                    // every one of these at its default.
                    foreach (DataRow r in dtPagoMasivo.Rows)
                    {
                        moneda = Utilerias.clsUtilerias.esNulo(r["moneda"].ToString(), Globales.clsGlobales.Current.N_Moneda1);
                        Nodo2vix.SetAttribute("MonedaP", moneda);
                        Nodo2vix.SetAttribute("Monto", String.Format("{0:#0.00##}", r["total"]));
                        TotalPAGOAPLICAR = Convert.ToDecimal(r["total"]);
                        idPagoMasivo = r["idPagoMasivo"].ToString();
                        serie = r["serie"].ToString();
                        break;
                    }
                }
                catch
                {
                    // A failure while reading that first row, such as a null table or a
                    // non-numeric total, is logged and ends the complement with null.
                    Globales.clsGlobalesApp.Bitacora("No se pudo consultar el total de pago masivo.", true);
                    return null;
                }

                Globales.clsGlobalesApp.Bitacora("\n\rTipo cambio verificado.\r\n", false);
                Nodo2vix.SetAttribute("NumOperacion", Utilerias.clsUtilerias.esNulo(rdPagos["referencia"].ToString(), "01"));

                if (rdPagos["RFCEmisorCtaOrd"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("RfcEmisorCtaOrd", rdPagos["RFCEmisorCtaOrd"].ToString());
                }

                if (rdPagos["bancoOrigen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("NomBancoOrdExt", rdPagos["bancoOrigen"].ToString());
                }
                if (rdPagos["ctaORigen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("CtaOrdenante", rdPagos["ctaOrigen"].ToString());
                }
                if (rdPagos["RFCEmisorCtaBen"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("RfcEmisorCtaBen", rdPagos["RFCEmisorCtaBen"].ToString());
                }
                if (rdPagos["num_Cuenta"].ToString() != "")
                {
                    Nodo2vix.SetAttribute("CtaBeneficiario", rdPagos["Num_Cuenta"].ToString());
                }
                Globales.clsGlobalesApp.Bitacora("\n\rCuentas bancarias verificadas.\r\n", false);
                DataTable dtPagosEncontrados;

                decimal idPagoMasivoNumerico;
                // A non-numeric or empty idPagoMasivo becomes 0. The id is written with the
                // invariant culture, so the SQL text always gets a dot as the decimal separator.
                if (!decimal.TryParse(idPagoMasivo, out idPagoMasivoNumerico))
                {
                    idPagoMasivoNumerico = 0;
                }
                // Single quotes in serie are doubled so it stays inside the SQL string literal.
                // Because the comparison uses LIKE, % or _ inside serie act as wildcards. Rows
                // come back ordered by numParcialidad, which sets the order of the
                // DoctoRelacionado nodes.
                string serieSegura = (serie ?? "").Replace("'", "''");
                dtPagosEncontrados = Conexiones.clsConexion.GetData2("select * from PAGOS_VENTAS where idPagoMasivo = " + idPagoMasivoNumerico.ToString(CultureInfo.InvariantCulture) + " and serie like '" + serieSegura + "' order by numParcialidad");
                Globales.clsGlobalesApp.Bitacora("\n\rReconsulta de pago verificada.\r\n", false);
                decimal tipoCambio;
                tipoCambio = 0;
                string monedaPAGO = "";
                decimal totalEnMonedaExtranjera;
                totalEnMonedaExtranjera = 0;

                try
                {
                    // The sum of montoADocto over every re-queried row; it is the amount passed to
                    // validarTipoCambioFacturaMoneda2PagoMoneda1. The empty catch means a
                    // non-numeric value stops the sum and keeps what was added before it.
                    foreach(DataRow row in dtPagosEncontrados.Rows)
                    {
                        totalEnMonedaExtranjera += Convert.ToDecimal(row["montoADocto"]);
                    }
                }
                catch
                {

                }

                // From here rdPagos reads the re-queried rows instead of the reader passed to
                // CrearCFD. Every payment column below, including tipoCambio and moneda, comes
                // from the current re-queried row.
                rdPagos = new System.Data.DataTableReader(dtPagosEncontrados);

                //añadir DoctoRelacionado
                while (rdPagos.Read())
                {

                    Telnevo.Facturas.clsFactura factura = new Telnevo.Facturas.clsFactura();
                    DataTable dtFactura = new DataTable();
                    // Each payment row loads its own invoice. A single failed lookup is logged
                    // with the clsFactura message and aborts the whole complement.
                    if (!factura.consultarFacturaPago(rdPagos["serieFactura"].ToString(), rdPagos["idFactura"].ToString(), out dtFactura))
                    {
                        Globales.clsGlobalesApp.Bitacora("Al consultar factura " + rdPagos["serieFactura"].ToString() + rdPagos["idFactura"].ToString() + ": " + factura.msgRespuesta, true);
                        return null;
                    }
                    Globales.clsGlobalesApp.Bitacora("\n\rConsulta de factura verificada.\r\n", false);

                    // A new DoctoRelacionado for each payment row, so the mass complement carries
                    // one per re-queried row, appended in query order.
                    XmlElement Nodo2vixv = m_xmlDOM.CreateElement("pago20", "DoctoRelacionado", "http://www.sat.gob.mx/Pagos20");
                    XmlElement Nodo2vixiii = null;

                    foreach (DataRow rFactura in dtFactura.Rows)
                    {
                        // Despite its name, monedaPAGO holds the invoice currency. After the loops
                        // it is the last invoice's currency, and that value selects the
                        // ImpuestosP, Totales and TipoCambioP branches.
                        monedaPAGO = rFactura["MONEDA"].ToString().ToUpper();
                        Nodo2vixv.SetAttribute("IdDocumento", rFactura["uuid"].ToString());
                        Nodo2vixv.SetAttribute("Serie", rFactura["serie"].ToString());
                        Nodo2vixv.SetAttribute("Folio", rFactura["id"].ToString());
                        Nodo2vixv.SetAttribute("MonedaDR", rFactura["moneda"].ToString());
                        Globales.clsGlobalesApp.Bitacora("\n\rAtributos 1 factura verificada.\r\n", false);

                        bool DIVIDIR = false;

                        decimal calculoEquivalencia;
                        // This division runs for every invoice row whatever the currencies, so a
                        // row with tipoCambio 0 throws DivideByZeroException here, and the outer
                        // handler turns that into null.
                        calculoEquivalencia = decimal.One / Convert.ToDecimal(rdPagos["tipoCambio"]);

                        // Unlike the single path, these comparisons use N_Moneda1 as it is and do
                        // not upper-case the payment's MONEDA. A case difference therefore sends a
                        // row to the other-currency branch.
                        if (rFactura["MONEDA"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1)
                        {
                            if (rdPagos["MONEDA"].ToString() == Globales.clsGlobales.Current.N_Moneda1)//interno
                            {
                                // Both in N_Moneda1: the rate is 1, and ImpPagado keeps two to
                                // four decimals.
                                tipoCambio = 1;
                                Nodo2vixv.SetAttribute("EquivalenciaDR", "1");

                                hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), rFactura["xml"].ToString(), DIVIDIR, Convert.ToDecimal(tipoCambio.ToString("#0.00####")), true);
                                Nodo2vixv.SetAttribute("ImpPagado", String.Format("{0:#0.00##}", rdPagos["montoADocto"]));
                            }
                            else
                            {
                                // Invoice in N_Moneda1, paid in another currency: EquivalenciaDR
                                // is the payment rate rounded to six decimals. The currency
                                // overload accumulates taxes in the invoice currency.
                                DIVIDIR = true;
                                tipoCambio = Convert.ToDecimal(rdPagos["tipoCambio"]);
                                tipoCambio = Math.Round(tipoCambio, 6);

                                Nodo2vixv.SetAttribute("EquivalenciaDR", tipoCambio.ToString("#0.00####"));

                                hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), rFactura["xml"].ToString(), rdPagos["moneda"].ToString(), rFactura["MONEDA"].ToString().ToUpper(), tipoCambio);
                                Nodo2vixv.SetAttribute("ImpPagado", String.Format("{0:#0.00##}", rdPagos["montoADocto"]));
                            }
                        }
                        else
                        {
                            
                            if (rdPagos["MONEDA"].ToString() == Globales.clsGlobales.Current.N_Moneda1)//interno
                            {
                                // Foreign invoice paid in N_Moneda1: the inverse rate, rounded to
                                // six decimals, is checked against the invoice total using the sum
                                // of all rows' montoADocto rather than this row's amount. Here
                                // ImpPagado is the f2digitos result printed with the default
                                // decimal ToString.
                                tipoCambio = decimal.One / Convert.ToDecimal(rdPagos["tipoCambio"]);
                                tipoCambio = Math.Round(tipoCambio, 6);

                                validarTipoCambioFacturaMoneda2PagoMoneda1(tipoCambio, totalEnMonedaExtranjera, Convert.ToDecimal(rFactura["total"]), out tipoCambio);

                                DIVIDIR = false;
                                Nodo2vixv.SetAttribute("EquivalenciaDR", tipoCambio.ToString("0.00####"));

                                hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), rFactura["xml"].ToString(), rdPagos["MONEDA"].ToString(), rFactura["MONEDA"].ToString().ToUpper(), tipoCambio);
                                Nodo2vixv.SetAttribute("ImpPagado", Utilerias.clsUtilerias.f2digitos(Convert.ToDecimal(rdPagos["montoaDocto"])).ToString());
                            }
                            else
                            {
                                // Neither currency is N_Moneda1: EquivalenciaDR is 1, and the
                                // rounded payment rate stays in tipoCambio for the later
                                // ImpuestosP and Totales steps.
                                tipoCambio = Convert.ToDecimal(rdPagos["tipoCambio"]);
                                tipoCambio = Math.Round(tipoCambio, 6);

                                DIVIDIR = true;
                                Nodo2vixv.SetAttribute("EquivalenciaDR", "1");

                                hayIEPS = crearNodoImpuestosDR(Nodo2vixv, rdPagos["montoADocto"].ToString(), rFactura["xml"].ToString(), rdPagos["MONEDA"].ToString(), rFactura["MONEDA"].ToString().ToUpper(), tipoCambio);
                                Nodo2vixv.SetAttribute("ImpPagado", String.Format("{0:#0.00##}", rdPagos["montoADocto"]));
                            }
                        }

                        Globales.clsGlobalesApp.Bitacora("\n\rMoneda de factura verificada.\r\n", false);

                        // NumParcialidad, ImpSaldoAnt and ImpSaldoInsoluto come from the current
                        // payment row. In this path ImpSaldoInsoluto keeps up to four decimals,
                        // unlike the fixed two decimals of the single path.
                        Nodo2vixv.SetAttribute("NumParcialidad", rdPagos["numParcialidad"].ToString());
                        Nodo2vixv.SetAttribute("ImpSaldoAnt", String.Format("{0:#0.00##}", rdPagos["saldoAnt"]));

                        Nodo2vixv.SetAttribute("ImpSaldoInsoluto", String.Format("{0:#0.00##}", rdPagos["nuevoSaldo"]));
                        Globales.clsGlobalesApp.Bitacora("\n\rAtributos2 factura verificada.\r\n", false);
                        // As in the single path, 02 here means the invoice XML yielded taxes and
                        // an ImpuestosDR was appended.
                        if (hayIEPS)
                        {
                            Nodo2vixv.SetAttribute("ObjetoImpDR", "02");
                        }
                        else
                        {
                            Nodo2vixv.SetAttribute("ObjetoImpDR", "01");
                        }
                        
                    }
                    Globales.clsGlobalesApp.Bitacora("\n\rCarga de factura verificada.\r\n", false);
                    if (Nodo2vixiii != null)
                    {
                        Nodo2vixv.AppendChild(Nodo2vixiii);
                        IndentarNodo(Nodo2vixv);
                    }
                    Nodo2vix.AppendChild(Nodo2vixv);
                    IndentarNodo(Nodo2vix);
                }

                //Nodo pago - ImpuestosP
                if (monedaPAGO == Globales.clsGlobales.Current.N_Moneda1)
                {
                    // tipoCambio here is whatever the last invoice row left: 1, the payment rate,
                    // or the adjusted inverse rate. MontoTotalPagos is the first dtPagoMasivo
                    // total, multiplied by tipoCambio only when neither currency is N_Moneda1, so
                    // 1000 at 17.5 gives "17500.00".
                    if (rdPagos["moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambio, true);
                        montoTotalPagos = String.Format("{0:#0.00}", TotalPAGOAPLICAR);

                    }
                    else
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambio, true);
                        montoTotalPagos = String.Format("{0:#0.00}", TotalPAGOAPLICAR);
                    }
                }
                else
                {
                    if (rdPagos["moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambio, true);
                        montoTotalPagos = String.Format("{0:#0.00}", TotalPAGOAPLICAR);
                    }
                    else
                    {
                        crearNodoImpuestosP(Nodo2vix, tipoCambio, false);
                        montoTotalPagos = String.Format("{0:#0.00}", TotalPAGOAPLICAR * Convert.ToDecimal(rdPagos["tipoCambio"]));
                    } 
                }

                Nodo2vi.SetAttribute("MontoTotalPagos", montoTotalPagos);


                //Nodo pago - TotalesP
                if (granTotalBaseIVA8 > 0)
                {
                    // These Totales use the same four-way rule as the single path, driven by the
                    // last invoice currency. For foreign invoices paid in N_Moneda1 the sums are
                    // divided by the inverse rate, which turns document-currency amounts into
                    // N_Moneda1.
                    if (monedaPAGO == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", granTotalIVA8.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", granTotalBaseIVA8.ToString("#0.00"));
                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", granTotalIVA8.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", granTotalBaseIVA8.ToString("#0.00"));
                        }
                    }
                    else
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", (granTotalBaseIVA8 / tipoCambio).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", (granTotalIVA8 / tipoCambio).ToString("#0.00"));

                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA8", (granTotalIVA8 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA8", (granTotalBaseIVA8 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));

                        }
                    }
                }

                if (granTotalBaseIVA16 > 0)
                {
                    if (monedaPAGO == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        if(rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", granTotalIVA16.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", granTotalBaseIVA16.ToString("#0.00"));

                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", granTotalIVA16.ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", granTotalBaseIVA16.ToString("#0.00"));

                        }
                    }
                    else
                    {
                        if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", (granTotalIVA16 / tipoCambio).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", (granTotalBaseIVA16 / tipoCambio).ToString("#0.00"));

                        }
                        else
                        {
                            Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA16", (granTotalIVA16 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));
                            Nodo2vi.SetAttribute("TotalTrasladosBaseIVA16", (granTotalBaseIVA16 * Convert.ToDecimal(rdPagos["tipoCambio"])).ToString("#0.00"));

                        }
                    }
                }

                if (granTotalBaseIVA0 > 0)
                {
                    Nodo2vi.SetAttribute("TotalTrasladosImpuestoIVA0", granTotalIVA0.ToString("#0.00"));
                    Nodo2vi.SetAttribute("TotalTrasladosBaseIVA0", granTotalBaseIVA0.ToString("#0.00"));

                }


                Globales.clsGlobalesApp.Bitacora("\n\rGrandTotales verificados.\r\n", false);
                Nodo2v.AppendChild(Nodo2vi);
                IndentarNodo(Nodo2v);
                // TipoCambioP is added only now, after Totales is filled, so it follows the bank
                // attributes on the saved element. Its value is 1 for a payment in N_Moneda1 and
                // the payment rate otherwise.
                if (monedaPAGO == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())//interno
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", "1");
                    }
                    else
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", Convert.ToDecimal(rdPagos["tipoCambio"]).ToString("#0.00####"));
                    }
                }
                else
                {
                    if (rdPagos["Moneda"].ToString().ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", "1");
                    }
                    else
                    {
                        Nodo2vix.SetAttribute("TipoCambioP", Convert.ToDecimal(rdPagos["tipoCambio"]).ToString("#0.00####"));
                    }
                }
                // Totales before Pago, then Complemento under the root, the same order as the
                // single path.
                Nodo2v.AppendChild(Nodo2vix);
                IndentarNodo(Nodo2v);
                Nodo2.AppendChild(Nodo2v);
                IndentarNodo(Nodo2);
                Nodo.AppendChild(Nodo2);
                IndentarNodo(Nodo);

                return Nodo;

            }
            catch (Exception outExc)
            {
                Globales.clsGlobalesApp.Bitacora("Error general al crear nodo complemento masivo.\r\n" + outExc.Message, true);
            }
            return null;
        }

        /// <param name="DoctoRelacionado"></param>
        /// <param name="total"></param>
        /// <param name="xml"></param>
        /// <param name="monedaExtranjera"></param>
        /// <param name="tipoCambio"></param>
        /// <param name="multiplicar"></param>
        private bool crearNodoImpuestosDR(XmlElement DoctoRelacionado, string total, string xml, bool monedaExtranjera = false, decimal tipoCambio = 0, bool multiplicar = false)
        {
            // Builds ImpuestosDR for one related document from the taxes declared in its invoice
            // XML and adds the amounts to the grand totals. total is the amount paid to the
            // document with tax included, and the IVA is split out of it. The method returns false
            // and appends nothing when the XML yields null or an empty list. Otherwise it appends
            // ImpuestosDR and returns true.
            List<mdlImpuesto> lim = obtenerImpuestosXMLFactura(xml);

            if (lim == null)
            {
                return false;
            }
            if (lim.Count <= 0)
            {
                return false;
            }
            XmlElement ImpuestosDR = m_xmlDOM.CreateElement("pago20", "ImpuestosDR", "http://www.sat.gob.mx/Pagos20");
            XmlElement TrasladosDR = m_xmlDOM.CreateElement("pago20", "TrasladosDR", "http://www.sat.gob.mx/Pagos20");

            mdlImpuesto imp;

            //IVA
            string totalDR = Convert.ToDecimal(total).ToString("#0.00");

            // Exactly one IVA TrasladoDR is written per document: 8% is tried first, then 16%, and
            // otherwise a 0% entry. existeImpuesto compares decimals by value, so a TasaOCuota
            // read as 0.080000 matches new decimal(0.08).
            if (existeImpuesto("002", new decimal(0.08), lim, out imp))
            {
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                // The base is the amount without IVA at two decimals, and the tax is whatever
                // remains, so the two always add back to the amount. 108.00 gives base 100.00 and
                // tax 8.00, and 1000.00 gives 925.93 and 74.07.
                totalDR = (Convert.ToDecimal(total) / new decimal(1.08)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);
                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaExtranjera)
                {
                    // With monedaExtranjera the totals are converted: multiplied by tipoCambio
                    // when multiplicar is true and divided otherwise. Without it, the tax is
                    // rounded to two decimals and added in the document's currency.
                    if (multiplicar)
                    {
                        granTotalIVA8 += (impuestoDecimal * tipoCambio);
                        granTotalBaseIVA8 += (Convert.ToDecimal(totalDR) * tipoCambio);
                    }
                    else
                    {
                        granTotalIVA8 += (impuestoDecimal / tipoCambio);
                        granTotalBaseIVA8 += (Convert.ToDecimal(totalDR) / tipoCambio);
                    }
                }
                else
                {
                    granTotalIVA8 += Math.Round(impuestoDecimal, 2);
                    granTotalBaseIVA8 += Convert.ToDecimal(totalDR);
                }

                TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                TrasladoDR.SetAttribute("BaseDR", totalDR);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            else if (existeImpuesto("002", new decimal(0.16), lim, out imp))
            {
                //Nodos de TrasladoDR = IVA 16%
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");

                // Same split with divisor 1.16: 116.00 gives base 100.00 and tax 16.00, and
                // 1000.00 gives 862.07 and 137.93.
                totalDR = (Convert.ToDecimal(total) / new decimal(1.16)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);

                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaExtranjera)
                {
                    if (multiplicar)
                    {
                        granTotalIVA16 += (impuestoDecimal * tipoCambio);
                        granTotalBaseIVA16 += (Convert.ToDecimal(totalDR) * tipoCambio);
                    }
                    else
                    {
                        granTotalIVA16 += (impuestoDecimal / tipoCambio);
                        granTotalBaseIVA16 += (Convert.ToDecimal(totalDR) / tipoCambio);
                    }
                }
                else
                {
                    // Here the unconverted tax is added without the Math.Round used in the 8%
                    // case. For an amount of at most two decimals the result is the same.
                    granTotalIVA16 += impuestoDecimal;
                    granTotalBaseIVA16 += Convert.ToDecimal(totalDR);
                }

                TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                TrasladoDR.SetAttribute("BaseDR", totalDR);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            else
            {
                // The 0% entry is written for any invoice without an 8% or 16% 002 traslado, with
                // the full amount as the base. The tax is the amount minus that amount at two
                // decimals, so it is 0 for a two-decimal amount, and only extra decimals leave a
                // residue.
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                totalDR = Convert.ToDecimal(total).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);

                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaExtranjera)
                {
                    // For IVA 0% the foreign conversion always divides by tipoCambio, whatever
                    // multiplicar says.
                    granTotalIVA0 += (impuestoDecimal / tipoCambio);
                    granTotalBaseIVA0 += (Convert.ToDecimal(totalDR) / tipoCambio);
                }
                else
                {
                    granTotalIVA0 += impuestoDecimal;
                    granTotalBaseIVA0 += Convert.ToDecimal(totalDR);
                }

                TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                TrasladoDR.SetAttribute("TasaOCuotaDR", "0.000000");
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", "002");
                TrasladoDR.SetAttribute("BaseDR", totalDR);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }

            //IEPS
            if (existeImpuesto("003", lim, out imp))
            {
                // IEPS comes from the first 003 traslado at any rate and is split out of the
                // IVA-free base. With base 100.00 and rate 0.265, the IEPS base is 79.05 and the
                // tax 20.95. It is written in addition to the IVA TrasladoDR, inside the same
                // TrasladosDR.
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                string totalDR2 = (Convert.ToDecimal(totalDR) / (decimal.One + imp.porcentaje)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(totalDR) - Convert.ToDecimal(totalDR2);

                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaExtranjera)
                {
                    // Foreign IEPS amounts are always divided by tipoCambio, as for IVA 0%.
                    granRTotalIEPS += (impuestoDecimal / tipoCambio);
                    granTotalBaseIEPS += (Convert.ToDecimal(totalDR2) / tipoCambio);
                }
                else
                {
                    granRTotalIEPS += impuestoDecimal;
                    granTotalBaseIEPS += Convert.ToDecimal(totalDR2);
                }

                TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                // Each document that has IEPS overwrites tasaIEPS, and crearNodoImpuestosP uses
                // the last value written.
                tasaIEPS = imp.porcentaje;
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                TrasladoDR.SetAttribute("BaseDR", totalDR2);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            //TRASLADOSP
            ImpuestosDR.AppendChild(TrasladosDR);

            if (ImpuestosDR != null)
            {
                // ImpuestosDR always holds exactly one TrasladosDR, which contains the IVA entry
                // and, when present, the IEPS entry.
                DoctoRelacionado.AppendChild(ImpuestosDR);
                IndentarNodo(DoctoRelacionado);
                return true;
            }
            return false;
        }

        /// <param name="DoctoRelacionado"></param>
        /// <param name="total"></param>
        /// <param name="xml"></param>
        /// <param name="monedaPago"></param>
        /// <param name="monedaDocto"></param>
        /// <param name="tipoCambio"></param>
        private bool crearNodoImpuestosDR(XmlElement DoctoRelacionado, string total, string xml, string monedaPago, string monedaDocto, decimal tipoCambio = 0)
        {
            // Variant used when the payment and the document may be in different currencies. It
            // makes the same 8%, 16%, 0% and IEPS splits, with the same return values, but keeps
            // every total in the document's currency. Its branches differ only in whether the
            // added tax is rounded to two decimals and whether the written amounts show up to six
            // decimals.
            List<mdlImpuesto> lim = obtenerImpuestosXMLFactura(xml);

            if (lim == null)
            {
                return false;
            }
            if (lim.Count <= 0)
            {
                return false;
            }
            XmlElement ImpuestosDR = m_xmlDOM.CreateElement("pago20", "ImpuestosDR", "http://www.sat.gob.mx/Pagos20");
            XmlElement TrasladosDR = m_xmlDOM.CreateElement("pago20", "TrasladosDR", "http://www.sat.gob.mx/Pagos20");

            mdlImpuesto imp;

            //IVA
            string totalDR = Convert.ToDecimal(total).ToString("#0.00");

            if (existeImpuesto("002", new decimal(0.08), lim, out imp))
            {
                //Nodos de TrasladoDR = IVA 8%
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                totalDR = (Convert.ToDecimal(total) / new decimal(1.08)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);

                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaDocto == Globales.clsGlobales.Current.N_Moneda1)
                {
                    // monedaDocto arrives upper-cased from both callers while monedaPago does not,
                    // and these comparisons are exact, so each must equal N_Moneda1 character for
                    // character to take the N_Moneda1 branch.
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        // Document in N_Moneda1: the tax is rounded to two decimals before it is
                        // added, and the TrasladoDR values are written with two decimals whatever
                        // the payment currency.
                        granTotalIVA8 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA8 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR);
                    }
                    else
                    {
                        granTotalIVA8 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA8 += Convert.ToDecimal(totalDR);
                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00"));
                    }
                }
                else
                {
                    // Foreign document paid in N_Moneda1: the tax is added unrounded, and
                    // ImporteDR and BaseDR may show up to six decimals instead of two.
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        granTotalBaseIVA8 += Convert.ToDecimal(totalDR);
                        granTotalIVA8 += impuestoDecimal;

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00####"));
                    }
                    else
                    {
                        granTotalIVA8 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA8 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00####"));
                    }
                }

                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            else if (existeImpuesto("002", new decimal(0.16), lim, out imp))
            {
                //Nodos de TrasladoDR = IVA 16%
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");

                // Same split as 8% with divisor 1.16. The four currency branches mirror the 8%
                // ones, except that the payment test upper-cases both sides when the document is
                // foreign.
                totalDR = (Convert.ToDecimal(total) / new decimal(1.16)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);

                //DIVIDIRLO ENTRE EL TIPO DE CAMBIO
                if (monedaDocto == Globales.clsGlobales.Current.N_Moneda1)
                {
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        granTotalIVA16 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA16 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR);
                    }
                    else
                    {
                        granTotalIVA16 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA16 += Convert.ToDecimal(totalDR);
                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00"));
                    }
                }
                else
                {
                    if (monedaPago.ToUpper() == Globales.clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        granTotalBaseIVA16 += Convert.ToDecimal(totalDR);
                        granTotalIVA16 += impuestoDecimal;

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00####"));
                    }
                    else
                    {
                        granTotalBaseIVA16 += Convert.ToDecimal(totalDR);
                        granTotalIVA16 += Math.Round(impuestoDecimal, 2);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00####"));
                    }
                }

                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            else
            {
                // 0% fallback as in the other overload. The residue tax is rounded before adding
                // only when both currencies are N_Moneda1 or neither is.
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                totalDR = Convert.ToDecimal(total).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(total) - Convert.ToDecimal(totalDR);
                if (monedaDocto == Globales.clsGlobales.Current.N_Moneda1)
                {
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        granTotalIVA0 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA0 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR);
                    }
                    else
                    {
                        granTotalIVA0 += impuestoDecimal;
                        granTotalBaseIVA0 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00"));
                    }
                }
                else
                {
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        // As for the other rates, a foreign document's amounts accumulate in its
                        // currency; crearNodoImpuestosP divides them by the equivalence.
                        granTotalIVA0 += impuestoDecimal;
                        granTotalBaseIVA0 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR).ToString("#0.00####"));
                    }
                    else
                    {
                        granTotalIVA0 += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIVA0 += Convert.ToDecimal(totalDR);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR);
                    }
                }

                TrasladoDR.SetAttribute("TasaOCuotaDR", "0.000000");
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", "002");
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }

            //IEPS
            if (existeImpuesto("003", lim, out imp))
            {
                XmlElement TrasladoDR = m_xmlDOM.CreateElement("pago20", "TrasladoDR", "http://www.sat.gob.mx/Pagos20");
                // Same derivation as the other overload: the excise base comes from the VAT-free
                // totalDR, and BaseDR is written from that base, totalDR2.
                string totalDR2 = (Convert.ToDecimal(totalDR) / (decimal.One + imp.porcentaje)).ToString("#0.00");
                decimal impuestoDecimal = Convert.ToDecimal(totalDR) - Convert.ToDecimal(totalDR2);
                // The IEPS tax is rounded before adding in every case except a foreign document
                // paid in N_Moneda1, which adds it unrounded and writes up to six decimals.
                if (monedaDocto == Globales.clsGlobales.Current.N_Moneda1)
                {
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        granRTotalIEPS += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIEPS += Convert.ToDecimal(totalDR2);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR2);
                    }
                    else
                    {
                        granRTotalIEPS += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIEPS += Convert.ToDecimal(totalDR2);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR2).ToString("#0.00"));
                    }
                }
                else
                {
                    if (monedaPago == Globales.clsGlobales.Current.N_Moneda1)
                    {
                        granRTotalIEPS += impuestoDecimal;
                        granTotalBaseIEPS += Convert.ToDecimal(totalDR2);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00####"));
                        TrasladoDR.SetAttribute("BaseDR", Convert.ToDecimal(totalDR2).ToString("#0.00####"));
                    }
                    else
                    {
                        granRTotalIEPS += Math.Round(impuestoDecimal, 2);
                        granTotalBaseIEPS += Convert.ToDecimal(totalDR2);

                        TrasladoDR.SetAttribute("ImporteDR", impuestoDecimal.ToString("#0.00"));
                        TrasladoDR.SetAttribute("BaseDR", totalDR2);
                    }
                }
                TrasladoDR.SetAttribute("TasaOCuotaDR", imp.porcentaje.ToString("#0.000000"));
                // The last IEPS rate wins, as in the other overload.
                tasaIEPS = imp.porcentaje;
                TrasladoDR.SetAttribute("TipoFactorDR", "Tasa");
                TrasladoDR.SetAttribute("ImpuestoDR", imp.claveImpuesto);
                //agregar a la lista
                TrasladosDR.AppendChild(TrasladoDR);
            }
            //TRASLADOSP
            ImpuestosDR.AppendChild(TrasladosDR);

            if (ImpuestosDR != null)
            {
                DoctoRelacionado.AppendChild(ImpuestosDR);
                IndentarNodo(DoctoRelacionado);
                return true;
            }
            return false;

        }
        /// <summary>
        /// //Agrega los elementos al nodo pago
        /// </summary>
        /// <param name="Pago"></param>
        private void crearNodoImpuestosP(XmlElement Pago, decimal tipoCambio = 1, bool dividir = true)
        {
            // Writes one ImpuestosP under Pago with a TrasladoP for each total whose base is
            // positive, in the order IVA 16%, 8%, 0%, then IEPS. With dividir, every amount is
            // divided by tipoCambio and shown with up to six decimals, so a base of 1000 at 17.5
            // gives "57.142857". Without dividir the sums are written as accumulated, with
            // ImporteP at two decimals. With dividir, a tipoCambio of 0 and any positive base, the
            // division throws.
            XmlElement ImpuestosP = m_xmlDOM.CreateElement("pago20", "ImpuestosP", "http://www.sat.gob.mx/Pagos20");
            XmlElement TrasladosP = m_xmlDOM.CreateElement("pago20", "TrasladosP", "http://www.sat.gob.mx/Pagos20");

            bool hayImpuestos = false;
            //IVA
            if (granTotalBaseIVA16 > 0)
            {
                XmlElement TrasladoP = m_xmlDOM.CreateElement("pago20", "TrasladoP", "http://www.sat.gob.mx/Pagos20");
                if (dividir)
                {
                    TrasladoP.SetAttribute("BaseP", (granTotalBaseIVA16 / tipoCambio).ToString("#0.00####"));
                    TrasladoP.SetAttribute("ImporteP", (granTotalIVA16 / tipoCambio).ToString("#0.00####"));
                }
                else
                {
                    TrasladoP.SetAttribute("ImporteP", granTotalIVA16.ToString("#0.00"));
                    TrasladoP.SetAttribute("BaseP", granTotalBaseIVA16.ToString("#0.00####"));
                }
                // The rate is fixed text for each IVA bucket rather than read from the invoices,
                // because each bucket only ever receives amounts from its own rate.
                TrasladoP.SetAttribute("TasaOCuotaP", "0.160000");
                TrasladoP.SetAttribute("TipoFactorP", "Tasa");
                TrasladoP.SetAttribute("ImpuestoP", "002");
                //agregar a la lista
                TrasladosP.AppendChild(TrasladoP);
                hayImpuestos = true;
            }
            if (granTotalBaseIVA8 > 0)
            {
                XmlElement TrasladoP = m_xmlDOM.CreateElement("pago20", "TrasladoP", "http://www.sat.gob.mx/Pagos20");
                if (dividir)
                {
                    TrasladoP.SetAttribute("BaseP", (granTotalBaseIVA8 / tipoCambio).ToString("#0.00####"));
                    TrasladoP.SetAttribute("ImporteP", (granTotalIVA8 / tipoCambio).ToString("#0.00####"));
                }
                else
                {

                    TrasladoP.SetAttribute("ImporteP", granTotalIVA8.ToString("#0.00"));
                    TrasladoP.SetAttribute("BaseP", granTotalBaseIVA8.ToString("#0.00####"));
                }
                TrasladoP.SetAttribute("TasaOCuotaP", "0.080000");
                TrasladoP.SetAttribute("TipoFactorP", "Tasa");
                TrasladoP.SetAttribute("ImpuestoP", "002");

                //agregar a la lista
                TrasladosP.AppendChild(TrasladoP);
                hayImpuestos = true;
            }
            if (granTotalBaseIVA0 > 0)
            {
                XmlElement TrasladoP = m_xmlDOM.CreateElement("pago20", "TrasladoP", "http://www.sat.gob.mx/Pagos20");
                if (dividir)
                {
                    TrasladoP.SetAttribute("ImporteP", (granTotalIVA0 / tipoCambio).ToString("#0.00####"));
                    TrasladoP.SetAttribute("BaseP", (granTotalBaseIVA0 / tipoCambio).ToString("#0.00####"));
                }
                else
                {
                    TrasladoP.SetAttribute("ImporteP", granTotalIVA0.ToString("#0.00"));
                    TrasladoP.SetAttribute("BaseP", granTotalBaseIVA0.ToString("#0.00####"));
                }
                TrasladoP.SetAttribute("TasaOCuotaP", "0.000000");
                TrasladoP.SetAttribute("TipoFactorP", "Tasa");
                TrasladoP.SetAttribute("ImpuestoP", "002");

                //agregar a la lista
                TrasladosP.AppendChild(TrasladoP);
                hayImpuestos = true;
            }

            //IEPS
            if (granTotalBaseIEPS > 0)
            {
                XmlElement TrasladoP = m_xmlDOM.CreateElement("pago20", "TrasladoP", "http://www.sat.gob.mx/Pagos20");
                if (dividir)
                {
                    TrasladoP.SetAttribute("ImporteP", (granRTotalIEPS / tipoCambio).ToString("#0.00####"));
                    TrasladoP.SetAttribute("BaseP", (granTotalBaseIEPS / tipoCambio).ToString("#0.00####"));
                }
                else
                {

                    TrasladoP.SetAttribute("ImporteP", granRTotalIEPS.ToString("#0.00"));
                    TrasladoP.SetAttribute("BaseP", granTotalBaseIEPS.ToString("#0.00####"));
                }
                // The IEPS TrasladoP carries the rate read from the invoices.
                TrasladoP.SetAttribute("TasaOCuotaP", tasaIEPS.ToString("#0.000000"));
                TrasladoP.SetAttribute("TipoFactorP", "Tasa");
                TrasladoP.SetAttribute("ImpuestoP", "003");
                //agregar a la lista
                TrasladosP.AppendChild(TrasladoP);
                hayImpuestos = true;
            }
            //TRASLADOSP
            if (!hayImpuestos)
            {
                // No ImpuestosP is written when every base is zero or below, for example when no
                // invoice XML yielded taxes.
                return;
            }
            ImpuestosP.AppendChild(TrasladosP);

            if (ImpuestosP != null)
            {
                Pago.AppendChild(ImpuestosP);
                IndentarNodo(Pago);
            }
        }

        /// <param name="Nodo"></param>
        private XmlNode IndentarNodo(XmlNode Nodo)
        {
            // Appends a newline text node at the end of Nodo. Called right after an AppendChild,
            // it puts a line break after the new child. On failure it logs the node through
            // Bitacora and returns null.
            try
            {
                Nodo.AppendChild(m_xmlDOM.CreateTextNode(Environment.NewLine));
                return Nodo;
            }
            catch (Exception)
            {
            }
            Globales.clsGlobalesApp.Bitacora("\n\rError al Indentar nodo:\r\n" + Nodo, true);
            return null;
        }

        /// <param name="NodoComprobante"></param>
        private XmlElement SellarCFD(System.Xml.XmlElement NodoComprobante, string contrasenaKey)
        {
            // Fills NoCertificado and Certificado from the certificate in opnFactura, computes the
            // seal over the document text with GetCadenaOriginal4, and writes it to Sello. The
            // certificate attributes are set first so they are inside the text being sealed.
            // Returns the element, or null on an empty password, a missing key file or key bytes,
            // a null seal, or any exception.
            try
            {
                byte[] serCertificadoBase64 = (new Telnevo.Facturas.clsCFD()).obtenerArchivoCER(opnFactura.ArchivoSQLCer);

                // X509Certificate2 is built from the raw bytes returned by obtenerArchivoCER. The
                // same bytes, base64-encoded, become Certificado, and the certificate's serial
                // number passes through FormatearSerieCert to give NoCertificado.
                X509Certificate2 cert2 = new X509Certificate2(serCertificadoBase64);

                NodoComprobante.SetAttribute("NoCertificado", (new Telnevo.Facturas.clsCFD()).FormatearSerieCert(cert2.SerialNumber));
                NodoComprobante.SetAttribute("Certificado", System.Convert.ToBase64String(serCertificadoBase64));

                SelloDigital sd = new SelloDigital();
                // The password check comes after the certificate attributes are set, so on this
                // failure the node already carries them.
                if (contrasenaKey == "")
                {
                    msgRespuesta = "Error contraseña key vacía";
                    return null;
                }
                
                // When the connection controller is MS Access, the key is read from a file in the
                // sat subfolder of the shared-files path. Any other controller takes the key from
                // opnFactura.ArchivoSQLKey.
                if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
                {
                    if (!System.IO.File.Exists(Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\" + Globales.clsGlobales.Current.ArchivoKeyAccess))
                    {
                        msgRespuesta = "No existe archivo key.";
                        return null;
                    }
                    // InnerXml is read at this point, so the text handed to GetCadenaOriginal4
                    // holds every node added so far, including the empty Sello attribute and the
                    // newline text nodes.
                    selloCFD = sd.Sellar((new Telnevo.Facturas.clsCFD()).GetCadenaOriginal4(m_xmlDOM.InnerXml), Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\" + Globales.clsGlobales.Current.ArchivoKeyAccess, contrasenaKey);
                }
                else
                {
                    if (opnFactura.ArchivoSQLKey == null)
                    {
                        msgRespuesta = "Error archivoSQLkey es nulo.";
                        return null;
                    }
                    selloCFD = sd.Sellar((new Telnevo.Facturas.clsCFD()).GetCadenaOriginal4(m_xmlDOM.InnerXml), opnFactura.ArchivoSQLKey, contrasenaKey);
                }

                if (selloCFD == null)
                {
                    return null;
                }
                NodoComprobante.SetAttribute("Sello", selloCFD);

                return NodoComprobante;
            }
            catch (Exception)
            {
            }
            Globales.clsGlobalesApp.Bitacora("Error Al intentar Sellar CFD", true);
            return null;
        }

        /// <summary>
        /// Consulta en el xml de la factura los datos de los traslados
        /// </summary>
        /// <param name="XML"></param>
        private List<mdlImpuesto> obtenerImpuestosXMLFactura(string XML)
        {
            // Reads an invoice's XML text and returns one mdlImpuesto per cfdi:Traslado found
            // after its totals-bearing cfdi:Impuestos element, taking Impuesto as claveImpuesto
            // and TasaOCuota as porcentaje. It returns null when no such Impuestos element is
            // found. Element names are matched literally, including the cfdi prefix.
            List<mdlImpuesto> r = new List<mdlImpuesto>();
            System.Xml.XmlReader tx;
            tx = XmlReader.Create(new StringReader(XML));

            // The search skips any cfdi:Impuestos whose first attribute is neither
            // TotalImpuestosTrasladados nor TotalImpuestosRetenidos, such as one with no
            // attributes. Past the end of the text ReadToFollowing keeps failing, so the counter
            // bounds the loop at 2001 tries before returning null.
            int timeOut = 0;
            bool encontroImpuestos = false;
            do
            {
                tx.ReadToFollowing("cfdi:Impuestos");
                tx.MoveToFirstAttribute();
                timeOut++;
                if (tx.Name == "TotalImpuestosTrasladados" || tx.Name == "TotalImpuestosRetenidos")
                {//si es nodo TOTALES
                    encontroImpuestos = true;
                    break;
                }
            } while (timeOut <= 2000);

            if (!encontroImpuestos)
            {
                return null;
            }

            // Every Traslado after that point is collected in document order, and existeImpuesto
            // returns the first match, so document order decides which entry is used. TasaOCuota
            // is parsed with Convert.ToDecimal under the current culture.
            while (tx.ReadToFollowing("cfdi:Traslado"))
            {
                //Leemos el traslado
                mdlImpuesto imp;
                imp = new mdlImpuesto();
                imp.claveImpuesto = tx["Impuesto"].ToString();
                imp.porcentaje = System.Convert.ToDecimal(tx["TasaOCuota"]);

                r.Add(imp);
            }
           

            return r;
        }

        /// <summary>
        /// Returns the first tax whose key matches and whose rate is equal by decimal value, so
        /// 0.16 and 0.160000 match. An empty list returns false with imp set to null.
        /// </summary>
        private bool existeImpuesto(string claveImpuesto, decimal tasaOCuota, List<mdlImpuesto> lim, out mdlImpuesto imp)
        {
            foreach (mdlImpuesto m in lim)
            {
                if (m.claveImpuesto == claveImpuesto && m.porcentaje == tasaOCuota)
                {
                    imp = m;
                    return true;
                }
            }
            imp = null;
            return false;
        }
        /// <summary>
        /// Same search by key alone, so the first 003 entry is returned whatever its rate.
        /// </summary>
        private bool existeImpuesto(string claveImpuesto, List<mdlImpuesto> lim, out mdlImpuesto imp)
        {
            foreach (mdlImpuesto m in lim)
            {
                if (m.claveImpuesto == claveImpuesto)
                {
                    imp = m;
                    return true;
                }
            }
            imp = null;
            return false;
        }
    }
}

/*
 * Builds a Mexican CFDI 3.3 payment receipt (TipoDeComprobante "P", with a Pagos 1.0 complement)
 * from the global reader rdDocumento and the tables dtFactura and dtPagoMasivo, signs it and saves
 * it to disk. CrearCFD drives everything: it replaces the shared static m_xmlDOM and then appends
 * Comprobante, Emisor, Receptor, Conceptos and Complemento in that order. The bulk path re-queries
 * payment rows and swaps the global reader mid-build. SellarCFD then fills the certificate
 * attributes, and GenerarSello signs the XSLT "cadena original" of that document with SHA-256 RSA.
 * ReadFile is a standalone helper that nothing here calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Globalization;

namespace nsEnviar
{
    /// <summary>
    /// All members are static and create their elements from m_xmlDOM. A node made by one
    /// XmlDocument cannot be appended to another, so every builder must run after CrearCFD has
    /// replaced m_xmlDOM for the current receipt.
    /// </summary>
    class clsPagosXML
    {
        /// <summary>
        /// Holds the one receipt being built. It is replaced at the start of each CrearCFD, and
        /// GenerarSello reads its InnerXml to produce the signature.
        /// </summary>
        private static XmlDocument m_xmlDOM = new XmlDocument();

        /// <summary>
        /// Namespace URI used with the "cfdi" prefix for every Comprobante, Emisor, Receptor,
        /// Conceptos and Complemento element.
        /// </summary>
        public const string URI_SAT = "http://www.sat.gob.mx/cfd/3";
        /// <summary>
        /// Pairs the CFDI namespace with its schema file, separated by a space, in the form a
        /// schemaLocation value uses.
        /// </summary>
        private const string xsi = "http://www.sat.gob.mx/cfd/3 " +
                                 "http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd";

        /// <summary>
        /// Builds the whole receipt into the shared static m_xmlDOM, so calls must not overlap.
        /// Returns false when the bulk receptor, either complement or the seal fails. Failures in
        /// the other node builders are only logged, and the file is still saved.
        /// </summary>
        public static bool CrearCFD(string RutaXML, bool esMasivo)
        {
            // Logs the target path before any work, so a failed run still leaves a record of which
            // file was meant.
            Telnevo.clsGlobalesApp.Bitacora("Creando archivo CFD XML... " + RutaXML);

            // A fresh document per call keeps nodes from a previous receipt out of this one.
            m_xmlDOM = CrearDOM();

            XmlElement NodoComprobante = CrearNodoComprobante("P", esMasivo);
            m_xmlDOM.AppendChild(NodoComprobante);
            // Each IndentarNodo call adds a newline text node as the last child of the given node.
            // Calling it after one child is appended puts a line break before the next child.
            IndentarNodo(NodoComprobante);

            CrearNodoEmisor(NodoComprobante);
            IndentarNodo(NodoComprobante);

            // The bulk receptor takes its name and RFC from rdDocumento and its failure stops the
            // build. The single receptor takes the first invoice row and its result is not checked
            // here.
            if (esMasivo)
            {
                if (CrearNodoReceptorMasivo(NodoComprobante) == null)
                {
                    return false;
                }
            }
            else
            {
                CrearNodoReceptor(NodoComprobante);
            }
            IndentarNodo(NodoComprobante);

            // Conceptos must be appended before Complemento, because children are serialized in
            // the order they were added.
            CrearNodoConceptos(NodoComprobante);
            if (esMasivo)
            {
                // The bulk complement replaces Telnevo.clsGlobales.rdDocumento with a new reader,
                // so code running after this line sees the payment rows, not the original
                // document.
                if (CrearNodoComplementoMasivo(NodoComprobante, Telnevo.clsGlobales.dtPagoMasivo) == null)
                {
                    return false;
                }
            }
            else
            {
                if (CrearNodoComplemento(NodoComprobante) == null)
                {
                    return false;
                }
            }

            // Logs the full receipt before sealing, while NoCertificado, Certificado and Sello are
            // still empty.
            Telnevo.clsGlobalesApp.Bitacora("m_xmlDOM:\r\n" + m_xmlDOM.InnerXml.ToString());
            // A null from sealing means the certificate, the key or the transformation failed. The
            // method then returns false and no file is written.
            if (SellarCFD(NodoComprobante) == null)
            {
                return false;
            }

            // Rewrites every "schemaLocation" in the serialized text and reparses it into
            // m_xmlDOM. This runs after the Sello attribute has been stored.
            m_xmlDOM.InnerXml = m_xmlDOM.InnerXml.Replace("schemaLocation", "xsi:schemaLocation").ToString();
            // XmlDocument.Save with a path creates the file or overwrites an existing one.
            m_xmlDOM.Save(RutaXML);

            return true;
        }

        private static XmlDocument CrearDOM()
        {
            XmlDocument xmlDOM = new XmlDocument();

            // A processing instruction with target "xml" becomes the document's XML declaration,
            // so the saved file starts with version 1.0 and UTF-8.
            XmlNode xmlnode = xmlDOM.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'");
            xmlDOM.AppendChild(xmlnode);
            xmlnode = null;

            return xmlDOM;
        }

        private static XmlElement CrearNodoComprobante(string tipoComprobante, bool esMasivo)
        {
            try
            {
                // Builds the root element with the "cfdi" prefix, then sets its attributes. If the
                // attributes throw, the catch logs the error and the method returns null.
                XmlElement xmlnode = m_xmlDOM.CreateElement("cfdi", "Comprobante", URI_SAT);
                CrearAtributosComprobante(xmlnode, tipoComprobante, esMasivo, Telnevo.clsGlobales.dtPagoMasivo);
                return xmlnode;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Principal.", true);
            }

            return null;
        }

        /// <summary>
        /// Attribute order follows the SetAttribute calls. NoCertificado, Certificado and Sello are
        /// created empty here so SellarCFD can fill them in place later.
        /// </summary>
        private static XmlElement CrearAtributosComprobante(XmlElement Nodo, string tipoComprobante, bool esMasivo, System.Data.DataTable dtPagoMasivo)
        {
            try
            {
                // The namespace declarations are set as plain attributes so the cfdi, xsi and
                // pago10 prefixes are all declared on the root.
                Nodo.SetAttribute("xmlns:cfdi", URI_SAT);
                Nodo.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                Nodo.SetAttribute("xmlns:pago10", "http://www.sat.gob.mx/Pagos");
                Nodo.SetAttribute("xsi:schemaLocation", "http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd");
                Nodo.SetAttribute("Version", "3.3");
                Nodo.SetAttribute("Serie", Telnevo.clsGlobales.rdDocumento["serie"].ToString());
                if (esMasivo)
                {
                    // Only the first bulk row sets Folio, because the loop breaks after it. An
                    // empty table leaves Folio off. A value of 42 becomes "000042".
                    foreach (System.Data.DataRow tblPagoMasivo in dtPagoMasivo.Rows)
                    {
                        Nodo.SetAttribute("Folio", string.Format("{0:000000}", Convert.ToDecimal(tblPagoMasivo["idPagoMasivo"])));
                        break;
                    }

                }
                else
                {
                    // Single payments take Folio from the document's id in the same six-digit
                    // zero-padded form.
                    Nodo.SetAttribute("Folio", string.Format("{0:000000}", Convert.ToDecimal(Telnevo.clsGlobales.rdDocumento["id"])));
                }
                // Uses local machine time at whole-second precision, with no UTC offset in the
                // text.
                Nodo.SetAttribute("Fecha", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                Nodo.SetAttribute("SubTotal", "0");
                // Moneda "XXX" with zero SubTotal and Total is set for every receipt. The real
                // amounts travel in the Pagos complement.
                Nodo.SetAttribute("Moneda", "XXX");
                Nodo.SetAttribute("Total", "0");
                Nodo.SetAttribute("TipoDeComprobante", tipoComprobante);
                Nodo.SetAttribute("LugarExpedicion", Telnevo.Utilerias.clsUtilerias.esNulo(Telnevo.clsGlobales.rdDocumento["lugarExp"].ToString(), ""));
                Nodo.SetAttribute("NoCertificado", "");
                Nodo.SetAttribute("Certificado", "");
                Nodo.SetAttribute("Sello", "");

                return Nodo;
            }
            catch (Exception ex)
            {
                Telnevo.clsGlobalesApp.Bitacora("\r\nError al crear atributos de comprobante\r\n" + ex.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Emisor comes only from global settings and has no try/catch, so any failure here
        /// propagates out of CrearCFD.
        /// </summary>
        private static XmlNode CrearNodoEmisor(XmlNode Nodo)
        {

            XmlElement xmlnode = m_xmlDOM.CreateElement("cfdi", "Emisor", URI_SAT);

            xmlnode.SetAttribute("Nombre", Telnevo.clsGlobales.MiContacto);
            xmlnode.SetAttribute("Rfc", Telnevo.clsGlobales.MiRFC);
            // Keeps at most the first three characters of MiReferencia. For example, "ABCDEF"
            // gives "ABC", and a value of three characters or fewer is used whole.
            if (Telnevo.clsGlobales.MiReferencia.Length > 3)
                xmlnode.SetAttribute("RegimenFiscal", Telnevo.clsGlobales.MiReferencia.Substring(0, 3));
            else
                xmlnode.SetAttribute("RegimenFiscal", Telnevo.clsGlobales.MiReferencia);

            Nodo.AppendChild(xmlnode);

            return Nodo;
        }

        /// <summary>
        /// Only the first dtFactura row is used, because the method returns inside the loop. An
        /// empty table appends nothing and returns null.
        /// </summary>
        private static XmlNode CrearNodoReceptor(XmlNode Nodo)
        {
            try
            {
                foreach( System.Data.DataRow row in Telnevo.clsGlobales.dtFactura.Rows)
                {
                    XmlElement xmlnode = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);
                    xmlnode.SetAttribute("Nombre", row["nombre"].ToString());
                    xmlnode.SetAttribute("Rfc", row["rfc"].ToString());
                    xmlnode.SetAttribute("UsoCFDI", "P01");
                    Nodo.AppendChild(xmlnode);

                    return Nodo;
                }           
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }

            return null;
        }
        /// <summary>
        /// In bulk mode the receptor comes from the current rdDocumento row, not from an invoice
        /// table.
        /// </summary>
        private static XmlNode CrearNodoReceptorMasivo(XmlNode Nodo)
        {
            try
            {
                XmlElement xmlnode = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);
                xmlnode.SetAttribute("Nombre", Telnevo.clsGlobales.rdDocumento["nombreReceptor"].ToString());
                xmlnode.SetAttribute("Rfc", Telnevo.clsGlobales.rdDocumento["rfcReceptor"].ToString());
                xmlnode.SetAttribute("UsoCFDI", "P01");
                Nodo.AppendChild(xmlnode);
                return Nodo;
                
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor masivo.", true);
            }

            return null;
        }

        /// <summary>
        /// Adds one fixed Concepto with quantity 1 and zero value and amount. Nothing in it depends
        /// on the payment data.
        /// </summary>
        private static XmlNode CrearNodoConceptos(XmlNode Nodo)
        {
            try
            {
                XmlElement xmlConceptos = m_xmlDOM.CreateElement("cfdi", "Conceptos", URI_SAT);
                XmlElement xmlConcepto1 = m_xmlDOM.CreateElement("cfdi", "Concepto", URI_SAT);
                xmlConcepto1.SetAttribute("ClaveProdServ", "84111506");
                xmlConcepto1.SetAttribute("Cantidad", "1");
                xmlConcepto1.SetAttribute("ClaveUnidad", "ACT");
                xmlConcepto1.SetAttribute("Descripcion", "Pago");
                xmlConcepto1.SetAttribute("ValorUnitario", "0.00");
                xmlConcepto1.SetAttribute("Importe", "0.00");
                xmlConceptos.AppendChild(xmlConcepto1);
                // The newline goes into Conceptos after its only child and into the parent after
                // Conceptos, so the Complemento that follows starts on its own line.
                IndentarNodo(xmlConceptos);

                Nodo.AppendChild(xmlConceptos);
                IndentarNodo(Nodo);

                return Nodo;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }
            return null;
        }

        /// <summary>
        /// Builds Complemento &gt; Pagos &gt; Pago &gt; DoctoRelacionado for one payment read from
        /// rdDocumento and the rows of dtFactura. Any exception is logged and the method returns
        /// null, which makes CrearCFD return false.
        /// </summary>
        private static XmlNode CrearNodoComplemento(XmlNode Nodo)
        {
            try
            {
                XmlElement xmlComplemento = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);

                // Adding the newline before Pagos puts a line break right after the opening
                // Complemento tag.
                IndentarNodo(xmlComplemento);
                //agregando Pago
                XmlElement xmlPagos = m_xmlDOM.CreateElement("pago10", "Pagos", "http://www.sat.gob.mx/Pagos");
                xmlPagos.SetAttribute("Version", "1.0");

                XmlElement xmlPago = m_xmlDOM.CreateElement("pago10", "Pago", "http://www.sat.gob.mx/Pagos");

                // The stored date text is parsed with the machine's current culture. Text in
                // another culture's format throws and ends this method with null.
                System.DateTime fechaPago = DateTime.Parse(Telnevo.clsGlobales.rdDocumento["fecha_dep_cheq"].ToString(), CultureInfo.CurrentCulture);
                string fecha_pago = fechaPago.ToString("yyyy-MM-ddTHH:mm:ss");

                xmlPago.SetAttribute("FechaPago", fecha_pago);
                // FormaDePagoP keeps at most the first two characters of tipo_pago. For example,
                // "AB-xyz" gives "AB".
                if (Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString().Length > 2)
                    xmlPago.SetAttribute("FormaDePagoP", Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString().Substring(0, 2));
                else
                    xmlPago.SetAttribute("FormaDePagoP", Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString());
                xmlPago.SetAttribute("MonedaP", Telnevo.clsGlobales.rdDocumento["moneda"].ToString());
                // TipoCambioP is written only when the payment currency, upper-cased, is not
                // "MXN". A lower-case "mxn" therefore also skips it.
                if (Telnevo.clsGlobales.rdDocumento["Moneda"].ToString().ToUpper() != "MXN")
                    xmlPago.SetAttribute("TipoCambioP", Telnevo.clsGlobales.rdDocumento["tipoCambio"].ToString());
                // "{0:#0.00##}" always shows two decimals and at most four. For example, 1234.5
                // gives "1234.50" and 0.123456 gives "0.1235".
                xmlPago.SetAttribute("Monto", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["importe"]));
                xmlPago.SetAttribute("NumOperacion", Telnevo.Utilerias.clsUtilerias.esNulo(Telnevo.clsGlobales.rdDocumento["referencia"].ToString(), "01"));
                // Each bank and account attribute is added only when its column's text is not
                // empty. Otherwise the attribute is left off entirely.
                if (Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaOrd"].ToString() != "")
                    xmlPago.SetAttribute("RfcEmisorCtaOrd", Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaOrd"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["bancoOrigen"].ToString() != "")
                    xmlPago.SetAttribute("NomBancoOrdExt", Telnevo.clsGlobales.rdDocumento["bancoOrigen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["ctaORigen"].ToString() != "")
                    xmlPago.SetAttribute("CtaOrdenante", Telnevo.clsGlobales.rdDocumento["ctaOrigen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaBen"].ToString() != "")
                    xmlPago.SetAttribute("RfcEmisorCtaBen", Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaBen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["num_Cuenta"].ToString() != "")
                    xmlPago.SetAttribute("CtaBeneficiario", Telnevo.clsGlobales.rdDocumento["Num_Cuenta"].ToString());
                
                //agregando DoctoRelacionado
                XmlElement xmlDoctoRelacionado = m_xmlDOM.CreateElement("pago10", "DoctoRelacionado", "http://www.sat.gob.mx/Pagos");
                // All invoice rows write to the same single DoctoRelacionado element, so the last
                // row's values remain. A TipoCambioDR set by an earlier row also stays, even if a
                // later row's currency matches the payment.
                foreach (System.Data.DataRow rFactura in Telnevo.clsGlobales.dtFactura.Rows)
                {
                    xmlDoctoRelacionado.SetAttribute("IdDocumento", rFactura["uuid"].ToString());
                    xmlDoctoRelacionado.SetAttribute("Serie", rFactura["serie"].ToString());
                    xmlDoctoRelacionado.SetAttribute("Folio", rFactura["id"].ToString());
                    xmlDoctoRelacionado.SetAttribute("MonedaDR", rFactura["moneda"].ToString());
                    if (Telnevo.clsGlobales.rdDocumento["Moneda"].ToString().ToUpper() != rFactura["moneda"].ToString().ToUpper())
                        xmlDoctoRelacionado.SetAttribute("TipoCambioDR", rFactura["tc"].ToString());
                    // MetodoDePagoDR keeps at most the first three characters of metodopago.
                    if (rFactura["metodopago"].ToString().Length > 3)
                        xmlDoctoRelacionado.SetAttribute("MetodoDePagoDR", rFactura["metodopago"].ToString().Substring(0,3));
                    else
                        xmlDoctoRelacionado.SetAttribute("MetodoDePagoDR", rFactura["metodopago"].ToString());
                }

                // The instalment number and balances come from the payment document, not from the
                // invoice rows. They use the same two-to-four-decimal format as Monto.
                xmlDoctoRelacionado.SetAttribute("NumParcialidad", Telnevo.clsGlobales.rdDocumento["numParcialidad"].ToString());
                xmlDoctoRelacionado.SetAttribute("ImpSaldoAnt", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["saldoAnt"]));
                xmlDoctoRelacionado.SetAttribute("ImpPagado", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["montoADocto"]));
                xmlDoctoRelacionado.SetAttribute("ImpSaldoInsoluto", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["nuevoSaldo"]));

                // Children are attached bottom-up. Each parent gets its trailing newline only
                // after its child is attached, so closing tags land on their own lines.
                xmlPago.AppendChild(xmlDoctoRelacionado);
                IndentarNodo(xmlPago);

                xmlPagos.AppendChild(xmlPago);
                IndentarNodo(xmlPagos);

                xmlComplemento.AppendChild(xmlPagos);
                IndentarNodo(xmlComplemento);

                Nodo.AppendChild(xmlComplemento);
                IndentarNodo(Nodo);

                return Nodo;
            }
            catch (Exception e)
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Conceptos.\r\n" + e.Message, true);
            }
            return null;
        }

        /// <summary>
        /// The bulk version reads the Pago header from the current rdDocumento. It takes Monto from
        /// dtPagoMasivo and then adds one DoctoRelacionado per row of PAGOS_VENTAS matching
        /// Argumentos[3] and Argumentos[2].
        /// </summary>
        private static XmlNode CrearNodoComplementoMasivo(XmlNode Nodo, System.Data.DataTable dtPagoMasivo)
        {
            try
            {
                XmlElement xmlComplemento = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);

                IndentarNodo(xmlComplemento);
                //agregando Pago
                XmlElement xmlPagos = m_xmlDOM.CreateElement("pago10", "Pagos", "http://www.sat.gob.mx/Pagos");
                xmlPagos.SetAttribute("Version", "1.0");

                XmlElement xmlPago = m_xmlDOM.CreateElement("pago10", "Pago", "http://www.sat.gob.mx/Pagos");

                System.DateTime fechaPago = DateTime.Parse(Telnevo.clsGlobales.rdDocumento["fecha_dep_cheq"].ToString(), CultureInfo.CurrentCulture);
                string fecha_pago = fechaPago.ToString("yyyy-MM-ddTHH:mm:ss");

                xmlPago.SetAttribute("FechaPago", fecha_pago);
                if (Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString().Length > 2)
                    xmlPago.SetAttribute("FormaDePagoP", Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString().Substring(0, 2));
                else
                    xmlPago.SetAttribute("FormaDePagoP", Telnevo.clsGlobales.rdDocumento["tipo_pago"].ToString());
                xmlPago.SetAttribute("MonedaP", Telnevo.clsGlobales.rdDocumento["moneda"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["Moneda"].ToString().ToUpper() != "MXN")
                    xmlPago.SetAttribute("TipoCambioP", Telnevo.clsGlobales.rdDocumento["tipoCambio"].ToString());
                // Every bulk row overwrites Monto, so the last row's total is the one kept. An
                // empty table leaves Monto off.
                try
                {
                    foreach (DataRow tblPagoMasivo in dtPagoMasivo.Rows)
                    {
                        xmlPago.SetAttribute("Monto", string.Format("{0:#0.00##}", tblPagoMasivo["total"]));
                    }
                }
                catch
                {
                    Telnevo.clsGlobalesApp.Bitacora("No se pudo consultar el total de pago masivo.", true);
                    return null;
                }

                // These header attributes still read the original rdDocumento. They must stay
                // before the line that replaces the global reader.
                xmlPago.SetAttribute("NumOperacion", Telnevo.Utilerias.clsUtilerias.esNulo(Telnevo.clsGlobales.rdDocumento["referencia"].ToString(), "01"));
                if (Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaOrd"].ToString() != "")
                    xmlPago.SetAttribute("RfcEmisorCtaOrd", Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaOrd"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["bancoOrigen"].ToString() != "")
                    xmlPago.SetAttribute("NomBancoOrdExt", Telnevo.clsGlobales.rdDocumento["bancoOrigen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["ctaORigen"].ToString() != "")
                    xmlPago.SetAttribute("CtaOrdenante", Telnevo.clsGlobales.rdDocumento["ctaOrigen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaBen"].ToString() != "")
                    xmlPago.SetAttribute("RfcEmisorCtaBen", Telnevo.clsGlobales.rdDocumento["RFCEmisorCtaBen"].ToString());
                if (Telnevo.clsGlobales.rdDocumento["num_Cuenta"].ToString() != "")
                    xmlPago.SetAttribute("CtaBeneficiario", Telnevo.clsGlobales.rdDocumento["Num_Cuenta"].ToString());

                //agregando DoctoRelacionado

                long idPagoMasivo;
                // Argumentos[3] must parse as a 64-bit integer. Text such as "12a" is logged and
                // the complement fails with null.
                if (!long.TryParse(Telnevo.clsGlobales.Argumentos[3].ToString(), out idPagoMasivo))
                {
                    Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Conceptos.\r\n" + Telnevo.clsGlobales.Argumentos[3].ToString(), true);
                    return null;
                }
                // The series argument has each single quote doubled before it is placed inside the
                // quoted SQL literal. For example, O'X becomes O''X.
                string strSQL = "select * from PAGOS_VENTAS where idPagoMasivo = " + idPagoMasivo.ToString() +
                    " and serie like '" + Telnevo.clsGlobales.Argumentos[2].ToString().Replace("'", "''") + "'";
                // From here on, rdDocumento is the PAGOS_VENTAS reader. Both the loop below and
                // any later caller read from it.
                Telnevo.clsGlobales.rdDocumento = new System.Data.DataTableReader(Telnevo.Conexiones.clsConexion.GetData2(strSQL));
                // Each PAGOS_VENTAS row yields one DoctoRelacionado. No matching rows gives a Pago
                // with no related documents.
                while (Telnevo.clsGlobales.rdDocumento.Read())
                {
                    Telnevo.Facturas.clsFactura objM = new Telnevo.Facturas.clsFactura();
                    // The loop below reads dtFactura after this call, which receives the row's
                    // serieFactura and idFactura. A false result logs msgRespuesta and aborts the
                    // whole complement.
                    if (!objM.consultarFacturaPago(Telnevo.clsGlobales.rdDocumento["serieFactura"].ToString(), 
                        Telnevo.clsGlobales.rdDocumento["idFactura"].ToString(), Telnevo.clsGlobales.dtFactura))
                    {
                        Telnevo.clsGlobalesApp.Bitacora("Al crear nodo complemento masivo: " + objM.msgRespuesta, true);
                        return null;
                    }
                    XmlElement xmlDoctoRelacionado = m_xmlDOM.CreateElement("pago10", "DoctoRelacionado", "http://www.sat.gob.mx/Pagos");
                    foreach (System.Data.DataRow rFactura in Telnevo.clsGlobales.dtFactura.Rows)
                    {
                        xmlDoctoRelacionado.SetAttribute("IdDocumento", rFactura["uuid"].ToString());
                        xmlDoctoRelacionado.SetAttribute("Serie", rFactura["serie"].ToString());
                        xmlDoctoRelacionado.SetAttribute("Folio", rFactura["id"].ToString());
                        xmlDoctoRelacionado.SetAttribute("MonedaDR", rFactura["moneda"].ToString());
                        // Compares the currency of this PAGOS_VENTAS row, not the original
                        // payment's, with the invoice currency.
                        if (Telnevo.clsGlobales.rdDocumento["Moneda"].ToString().ToUpper() != rFactura["MONEDA"].ToString().ToUpper())
                            xmlDoctoRelacionado.SetAttribute("TipoCambioDR", rFactura["tc"].ToString());
                        if (rFactura["metodopago"].ToString().Length > 3)
                            xmlDoctoRelacionado.SetAttribute("MetodoDePagoDR", rFactura["metodopago"].ToString().Substring(0, 3));
                        else
                            xmlDoctoRelacionado.SetAttribute("MetodoDePagoDR", rFactura["metodopago"].ToString());
                    }

                    // The instalment and balance figures come from the current PAGOS_VENTAS row,
                    // so each related document carries its own amounts.
                    xmlDoctoRelacionado.SetAttribute("NumParcialidad", Telnevo.clsGlobales.rdDocumento["numParcialidad"].ToString());
                    xmlDoctoRelacionado.SetAttribute("ImpSaldoAnt", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["saldoAnt"]));
                    xmlDoctoRelacionado.SetAttribute("ImpPagado", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["montoADocto"]));
                    xmlDoctoRelacionado.SetAttribute("ImpSaldoInsoluto", string.Format("{0:#0.00##}", Telnevo.clsGlobales.rdDocumento["nuevoSaldo"]));

                    xmlPago.AppendChild(xmlDoctoRelacionado);
                    IndentarNodo(xmlPago);

                    // A new DoctoRelacionado is created at the top of each iteration, so rows
                    // never share one element.
                    xmlDoctoRelacionado = null;
                }

                xmlPagos.AppendChild(xmlPago);
                IndentarNodo(xmlPagos);

                xmlComplemento.AppendChild(xmlPagos);
                IndentarNodo(xmlComplemento);

                Nodo.AppendChild(xmlComplemento);
                IndentarNodo(Nodo);

                return Nodo;
            }
            catch (Exception e)
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al crear nodo Conceptos.\r\n" + e.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Appends a newline text node as the last child of Nodo. It returns null and logs on
        /// failure, and every caller here ignores the result.
        /// </summary>
        private static XmlNode IndentarNodo(XmlNode Nodo)
        {
            try
            {
                Nodo.AppendChild(m_xmlDOM.CreateTextNode(Environment.NewLine));
                return Nodo;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al Indentar nodo:\r\n" + Nodo, true);

            }
            return null;
        }

        /// <summary>
        /// The signing key comes from a PFX file opened with contrasenaKey. The signature covers
        /// the "cadena original" of the current m_xmlDOM text.
        /// </summary>
        private static string GenerarSello()
        {
            try
            {
                // cargara el certificado            
                string strCertificado;
                // Picks the PFX location by the database driver: a "sat" folder under RutaArchivos
                // for "MS Access", otherwise RutaOpciones.
                if (Telnevo.Conexiones.clsConexion.miConexion.controlador == "MS Access")
                    strCertificado = Telnevo.clsGlobales.RutaArchivos + "\\sat\\Archivo.pfx";
                else
                    strCertificado = Telnevo.clsGlobales.RutaOpciones + "\\Archivo.pfx";
                // Exportable is needed because the next lines export the private key parameters.
                X509Certificate2 oCer = new X509Certificate2(
                        strCertificado, Telnevo.clsGlobales.contrasenaKey,
                        X509KeyStorageFlags.Exportable);

                // recuperar Private Key 
                RSACryptoServiceProvider PK = (RSACryptoServiceProvider)oCer.PrivateKey;

                // The key parameters, including the private part, are copied into a new
                // RSACryptoServiceProvider, and that copy does the signing.
                RSACryptoServiceProvider PKFirmar = new RSACryptoServiceProvider();
                PKFirmar.ImportParameters(PK.ExportParameters(true));

                //crear la cadena original, y obtener sus bytes 
                byte[] btCadenaOriginal = Encoding.UTF8.GetBytes(GetCadenaOriginal(m_xmlDOM.InnerXml));

                //firmar con el metodo SHA256 y RSA
                byte[] btSignedVersion = PKFirmar.SignData(btCadenaOriginal, "SHA256");

                //verificar los datos en base al sello espero TRUE
                Boolean verificado = PKFirmar.VerifyData(btCadenaOriginal, "SHA256", btSignedVersion);
                // The verification result is only logged. Signing proceeds whether it is true or
                // false.
                Telnevo.clsGlobalesApp.Bitacora("Sello es valido:" + verificado);

                //regresar el sello en Base64
                return System.Convert.ToBase64String(btSignedVersion);

            }
            catch (Exception e)
            {
                Telnevo.clsGlobalesApp.Bitacora("\r\nError Al intentar Crear sello CFD.\r\n" + e.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Certificate attributes are set before GenerarSello runs, so they are part of the signed
        /// text. Sello is set last, after signing.
        /// </summary>
        private static XmlElement SellarCFD(XmlElement NodoComprobante)
        {
            /*
             * Sellar los documentos CFD con la llave privada
             * del Contribuyente
             */
            try
            {
                // regresar el cer en bytes[]
                Telnevo.Facturas.clsCFD33 cfd = new Telnevo.Facturas.clsCFD33();
                // The certificate bytes come from clsCFD33. They serve both for the serial number
                // and, base64-encoded, for the Certificado attribute.
                byte[] cbCer = cfd.obtenerArchivoCER();

                // cargar cer en objeto tipo certificado
                X509Certificate2 oCer = new X509Certificate2();
                // X509Certificate2.SerialNumber is a hex string. FormatearSerieCert turns it into
                // the NoCertificado value.
                oCer.Import(cbCer);

                // leer serie del certificado
                NodoComprobante.SetAttribute("NoCertificado", FormatearSerieCert(oCer.SerialNumber));

                // poner cer en formato texto
                NodoComprobante.SetAttribute("Certificado", System.Convert.ToBase64String(cbCer));

                //generar el sello
                string sSello = GenerarSello();
                // A null seal stops sealing, and CrearCFD then returns false without saving.
                if (sSello == null)
                {
                    return null;
                }
                //agregar el sello al cfd
                NodoComprobante.SetAttribute("Sello", sSello);

                return NodoComprobante;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("Error Al intentar Sellar CFD", true);
            }

            return null;
        }

        /// <summary>
        /// Opens the file read-only and reads it with a single Read call into a buffer sized to the
        /// stream length. Any exception is logged and yields null.
        /// </summary>
        public static byte[] ReadFile(string strArchivo)
        {
            /*
             * Regresa el contenido del archivo
             * indicado
             */
            try
            {
                System.IO.FileStream oFileStream =
                    new System.IO.FileStream(
                            strArchivo,
                            System.IO.FileMode.Open,
                            System.IO.FileAccess.Read
                            );

                // Convert.ToInt32 throws OverflowException when the length exceeds int.MaxValue.
                // The catch turns that into null.
                int iBytes = System.Convert.ToInt32(oFileStream.Length);
                byte[] bFile = new byte[iBytes];
                iBytes = oFileStream.Read(bFile, 0, iBytes);
                oFileStream.Close();

                return bFile;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al leer archivo:\r\n" + strArchivo, true);
            }

            return null;
        }

        /// <summary>
        /// Keeps the character at each odd index. For example, "3031" gives "01". With odd-length
        /// input the last character is ignored, and null input makes the method log and return
        /// null.
        /// </summary>
        private static string FormatearSerieCert(string Serie)
        {
            /*
             * Leer el NumSerie del Comprobante y
             * convertirlo de la forma siguiente
             * si se recibe una serie con el siguiente formato:
             *  303030303030303135303432
             * 
             * se debe de convertir a:
             *  000000015042
             * 
             * Se debe de tomar solo la segunda posicion de los pares
             */
            try
            {
                string strSerie = "";
                // Starting at index 1 with step 2 picks the second character of each pair.
                for (int i = 1; i < Serie.Length; i += 2)
                {
                    strSerie += Serie.Substring(i, 1);
                }

                //regresar el resultado
                return strSerie;
            }
            catch
            {
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al formatear serie.\r\n" + Serie, true);
            }

            return null;
        }

        /// <summary>
        /// Reparses the given XML and runs the cadena original XSLT over it. The output text is
        /// what GenerarSello signs.
        /// </summary>
        public static string GetCadenaOriginal(string xmlCFD)
        {
            /*
             * Obtener la Cadena Original del documento
             * utilizando la transformación necesaria.
             */
            try
            {
                // transformación XSLT
                XslCompiledTransform oXslt = new XslCompiledTransform();
                // The XSLT is compiled from rutaAplicacion on every call, so a missing or invalid
                // file fails each seal attempt.
                XmlDocument xmlCFDoc = new XmlDocument();
                XPathNavigator nav;
                // The transformation writes to this StringWriter, and its full text is returned.
                System.IO.StringWriter sw = new System.IO.StringWriter();

                // pasarlo a un objeto xml para aplicar la transformacin XSLT
                xmlCFDoc.LoadXml(xmlCFD);

                // crear navegador sobre el objeto a transformar
                nav = xmlCFDoc.CreateNavigator();

                // cargar transformacin XSLT
                oXslt.Load(Telnevo.clsGlobales.rutaAplicacion + "\\xslt\\cadenaoriginal_3_3.xslt");

                // ejecutar transformacin XSLT
                oXslt.Transform(nav, null, sw);

                // regresar el resultado
                return sw.ToString();
            }
            catch (Exception e)
            {
                // Any failure is logged and yields null. GenerarSello turns that into a failed
                // seal.
                Telnevo.clsGlobalesApp.Bitacora("\n\rError al obtener cadena original.\r\n" + e.Message, true);
            }
            return null;
        }
    }
}

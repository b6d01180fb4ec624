/*
 * Builds and saves a sealed CFDI 3.3 payment receipt (type "P") with a Pagos 1.0 complement,
 * either for one payment row or for a batch of payment rows. CrearCFD drives the work: it creates
 * a fresh document in m_xmlDOM, then appends the Comprobante, Emisor, Receptor, Conceptos and
 * Complemento nodes in that order, seals the result and writes it to disk. The builders share
 * m_xmlDOM and the payment row held in rdDocto, and read further data from clsGlobales. Sealing
 * runs an XSLT over the finished document to get the original string, signs it, and writes Sello,
 * Certificado and NoCertificado back onto the root. Most builders catch and log their errors and
 * return null, which CrearCFD turns into false for the receptor, complement and seal steps.
 */
#pragma warning disable 1591

#region Imports generales
using System;
using System.Data;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography.X509Certificates;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.Conexiones;
using Telnevo.Facturas;
#endregion

namespace Telnevo.Pagos
{
    class clsPagosXML
    {

        #region Variables generales         
        /// <summary>
        /// Namespace bound to the "cfdi" prefix; every core element is created in it, and the root
        /// also declares it as xmlns:cfdi.
        /// </summary>
        private const string URI_SAT = "http://www.sat.gob.mx/cfd/3";
        /// <summary>
        /// Document that every builder creates its elements from. An XmlDocument only accepts nodes
        /// it owns, so all nodes for one receipt must come from the instance CrearCFD assigns
        /// before building starts.
        /// </summary>
        private XmlDocument m_xmlDOM = new XmlDocument();
        /// <summary>
        /// Set only by SellarCFD on its own early exits (empty password, missing key file, null SQL
        /// key); other failures only go to the log.
        /// </summary>
        public string msgRespuesta = "";
        /// <summary>
        /// Seal from the most recent SellarCFD call; it stays null if the signer returns null.
        /// </summary>
        internal string selloCFD;
        /// <summary>
        /// Current payment row read by the attribute builders. In batch mode
        /// CrearNodoComplementoMasivo replaces it with a reader over all rows of the batch, so
        /// after that step it no longer points at the row passed in.
        /// </summary>
        private DataTableReader rdDocto;
        /// <summary>
        /// Invoice options; SellarCFD reads the certificate and key sources from here.
        /// </summary>
        private mdlOpnFacturas opnFactura;
        #endregion

        /// <summary>
        /// Convenience overload: loads the invoice options itself and hands them to the main
        /// overload, which returns false if they come back null.
        /// </summary>
        public bool CrearCFD(string RutaXML, bool esMasivo, DataTableReader docto)
        {
            opnFactura = new clsFactura().obtenerOpcionesFactura();
            return CrearCFD(RutaXML, esMasivo, docto, opnFactura);
        }

        /// <summary>
        /// Returns true only when every step succeeds and the file is saved; any false leaves
        /// RutaXML unwritten. With esMasivo false, docto must expose serieFactura and idFactura for
        /// the invoice lookup; with esMasivo true, clsGlobales.dtPagoMasivo and
        /// clsGlobales.Argumentos must already hold the batch.
        /// </summary>
        public bool CrearCFD(string RutaXML, bool esMasivo, DataTableReader docto, mdlOpnFacturas opn)
        {
            opnFactura = opn;
            if (opnFactura == null)
            {
                return false;
            }
            clsGlobalesApp.Bitacora("Creando archivo CFD XML... " + RutaXML);

            // Stays empty in batch mode, where each related invoice is looked up per row inside
            // CrearNodoComplementoMasivo.
            DataTable dtFactura = new DataTable();
            if (!esMasivo)
            {
                // Loads the paid invoice's rows (receiver name and RFC, UUID, currency, rate,
                // payment method) used by both the receptor and the complement.
                if (!new clsFactura().consultarFacturaPago(docto["serieFactura"].ToString(), docto["idFactura"].ToString(), out dtFactura))
                {
                    return false;
                }
            }

            // Must be set before CrearNodoComprobante, because the root attributes (Serie, Folio,
            // LugarExpedicion) are read from this row.
            rdDocto = docto;
            // A fresh document per call, so a second call on the same instance does not mix in
            // nodes from an earlier receipt.
            m_xmlDOM = CrearDOM();
            System.Xml.XmlElement NodoComprobante = CrearNodoComprobante("P", esMasivo);
            m_xmlDOM.AppendChild(NodoComprobante);
            // Each IndentarNodo appends a newline text node after the last child, so calling it
            // between children puts each child on its own line.
            IndentarNodo(NodoComprobante);
            CrearNodoEmisor(NodoComprobante);
            IndentarNodo(NodoComprobante);

            if (esMasivo)
            {
                if (this.CrearNodoReceptorMasivo(NodoComprobante) == null)
                {
                    return false;
                }
            }
            else
            {
                CrearNodoReceptor(NodoComprobante, dtFactura);
            }
            IndentarNodo(NodoComprobante);
            CrearNodoConceptos(NodoComprobante);

            if (esMasivo)
            {
                // The batch receiver comes from columns of docto itself, while the batch
                // complement pulls its rows from the database and the global batch table.
                if (this.CrearNodoComplementoMasivo(NodoComprobante, clsGlobales.dtPagoMasivo) == null)
                {
                    return false;
                }
            }
            else
            {
                if (CrearNodoComplemento(NodoComprobante, dtFactura) == null)
                {
                    return false;
                }
            }

            // Logs the whole unsealed XML before signing.
            clsGlobalesApp.Bitacora("m_xmlDOM:\r\n" + m_xmlDOM.InnerXml.ToString());
            // Sealing must come last, because the original string is computed from the complete
            // document and would change if nodes were added afterwards.
            if (SellarCFD(NodoComprobante, opn.claveKey) == null)
            {
                return false;
            }
            // Rewrites every occurrence of the text "schemaLocation" in the serialized document,
            // then reparses it through InnerXml before saving.
            m_xmlDOM.InnerXml = m_xmlDOM.InnerXml.Replace("schemaLocation", "xsi:schemaLocation").ToString();
            // Save writes the document with the encoding declared in the processing instruction
            // that CrearDOM added.
            m_xmlDOM.Save(RutaXML);
            return true;
        }

        /// <summary>
        /// Starts the document with the XML declaration as its first child, so the root element
        /// appended later follows it.
        /// </summary>
        private XmlDocument CrearDOM()
        {
            XmlDocument xDOM = new XmlDocument();
            // Create the XML Declaration, and append it to XML document
            XmlNode dec = xDOM.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'");
            xDOM.AppendChild(dec);
            dec = null;
            return xDOM;
        }

        /// <summary>
        /// Returns null if setting the attributes throws; CrearCFD appends the result without
        /// checking it.
        /// </summary>
        private XmlElement CrearNodoComprobante(string tipoComprobante, Boolean esMasivo)
        {
            try
            {
                XmlElement NodoComprobante;
                NodoComprobante = m_xmlDOM.CreateElement("cfdi", "Comprobante", URI_SAT);
                // CrearAtributosComprobante catches its own exceptions and returns null, so a
                // failure there is only logged and the element is still returned.
                CrearAtributosComprobante(NodoComprobante, tipoComprobante, esMasivo, clsGlobales.dtPagoMasivo);
                return NodoComprobante;
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Principal.", true);
            }
            return null;
        }

        private XmlElement CrearAtributosComprobante(XmlElement Nodo, string tipoComprobante, bool esMasivo, DataTable dtPagoMasivo)
        {
            try
            {
                // The namespace declarations are set as plain attributes on the root, so the
                // prefixes cfdi, xsi and pago10 are declared once for the whole document.
                Nodo.SetAttribute("xmlns:cfdi", URI_SAT);
                Nodo.SetAttribute("xmlns:xsi", @"http://www.w3.org/2001/XMLSchema-instance");
                Nodo.SetAttribute("xmlns:pago10", @"http://www.sat.gob.mx/Pagos");
                Nodo.SetAttribute("xsi:schemaLocation", @"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd");

                Nodo.SetAttribute("Version", "3.3");
                Nodo.SetAttribute("Serie", rdDocto["serie"].ToString());
                string folio;
                if (esMasivo)
                {
                    // Only the first batch row sets Folio; the break stops the loop after one
                    // pass, and an empty table leaves Folio unset.
                    foreach (DataRow row in dtPagoMasivo.Rows)
                    {
                        // Pads to six digits: an id of 42 becomes "000042", while 1234567 keeps
                        // all seven digits.
                        folio = string.Format("{0:000000}", Convert.ToDecimal(row["idPagoMasivo"]));
                        Nodo.SetAttribute("Folio", folio);
                        break;
                    }
                }
                else
                {
                    folio = string.Format("{0:000000}", Convert.ToDecimal(rdDocto["id"]));
                    Nodo.SetAttribute("Folio", folio);
                }
                
                // Local time with no offset; the literal T separates date and time, e.g. 2-digit
                // hour 09 gives "...T09:05:00".
                Nodo.SetAttribute("Fecha", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                // A payment receipt carries zero totals on the root; the amounts live in the Pagos
                // complement.
                Nodo.SetAttribute("SubTotal", "0");
                Nodo.SetAttribute("Moneda", "XXX");
                Nodo.SetAttribute("Total", "0");
                Nodo.SetAttribute("TipoDeComprobante", tipoComprobante);
                Nodo.SetAttribute("LugarExpedicion", clsUtilerias.esNulo(rdDocto["lugarExp"].ToString(), ""));
                // Empty placeholders fix the attribute order now; SellarCFD later calls
                // SetAttribute on the same names, which replaces the values in place without
                // moving them.
                Nodo.SetAttribute("NoCertificado", "");
                Nodo.SetAttribute("Certificado", "");
                Nodo.SetAttribute("Sello", "");

                return Nodo;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\nError al crear atributos de comprobante\r\n" + ex.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Emisor data comes from clsGlobales.Current, not from the payment row. This builder has
        /// no try/catch, so an exception here reaches CrearCFD.
        /// </summary>
        private XmlNode CrearNodoEmisor(XmlNode Nodo)
        {
            XmlElement NodoEmisor = m_xmlDOM.CreateElement("cfdi", "Emisor", URI_SAT);
            NodoEmisor.SetAttribute("Nombre", clsGlobales.Current.MiContacto);
            NodoEmisor.SetAttribute("Rfc", clsGlobales.Current.MiRFC);
            // Keeps at most three characters: "ABCDE" gives "ABC", while a value of three or fewer
            // characters is used as is.
            if (clsGlobales.Current.MiReferencia.Length > 3)
            {
                NodoEmisor.SetAttribute("RegimenFiscal", clsGlobales.Current.MiReferencia.Substring(0, 3));
            }
            else
            {
                NodoEmisor.SetAttribute("RegimenFiscal", clsGlobales.Current.MiReferencia);
            }

            Nodo.AppendChild(NodoEmisor);
            return Nodo;
        }

        /// <summary>
        /// Only the first invoice row is used, since the loop returns on its first pass. An empty
        /// table or an exception yields null, with the error logged only in the exception case.
        /// </summary>
        private XmlNode CrearNodoReceptor(XmlNode Nodo, DataTable dtFactura)
        {
            try
            {
                foreach (DataRow p in dtFactura.Rows)
                {
                    XmlElement NodoReceptor = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);
                    NodoReceptor.SetAttribute("Nombre", p["nombre"].ToString());
                    NodoReceptor.SetAttribute("Rfc", p["rfc"].ToString());
                    NodoReceptor.SetAttribute("UsoCFDI", "P01");
                    Nodo.AppendChild(NodoReceptor);

                    return Nodo;
                }
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }
            return null;
        }

        /// <summary>
        /// Batch version reads the receiver from docto columns nombreReceptor and rfcReceptor
        /// instead of from an invoice lookup.
        /// </summary>
        private XmlNode CrearNodoReceptorMasivo(XmlNode Nodo)
        {
            try
            {
                XmlElement NodoReceptor = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);
                NodoReceptor.SetAttribute("Nombre", rdDocto["nombreReceptor"].ToString());
                NodoReceptor.SetAttribute("Rfc", rdDocto["rfcReceptor"].ToString());
                NodoReceptor.SetAttribute("UsoCFDI", "P01");

                Nodo.AppendChild(NodoReceptor);
                return Nodo;
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor masivo.", true);
            }
            return null;
        }

        /// <summary>
        /// Adds one fixed Concepto with zero amounts, matching the zero SubTotal and Total on the
        /// root.
        /// </summary>
        private XmlNode CrearNodoConceptos(XmlNode Nodo)
        {
            try
            {
                XmlElement NodoConceptos = m_xmlDOM.CreateElement("cfdi", "Conceptos", URI_SAT);
                XmlElement NodoConcepto = m_xmlDOM.CreateElement("cfdi", "Concepto", URI_SAT);
                NodoConcepto.SetAttribute("ClaveProdServ", "84111506");
                NodoConcepto.SetAttribute("Cantidad", "1");
                NodoConcepto.SetAttribute("ClaveUnidad", "ACT");
                NodoConcepto.SetAttribute("Descripcion", "Pago");
                NodoConcepto.SetAttribute("ValorUnitario", "0.00");
                NodoConcepto.SetAttribute("Importe", "0.00");

                NodoConceptos.AppendChild(NodoConcepto);
                this.IndentarNodo(NodoConceptos);

                Nodo.AppendChild(NodoConceptos);
                this.IndentarNodo(Nodo);

                return Nodo;
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Receptor.", true);
            }
            return null;
        }

        /// <summary>
        /// Builds Complemento &gt; Pagos &gt; Pago &gt; one DoctoRelacionado from the payment row
        /// in rdDocto and the invoice rows in dtFactura. Returns null, with the message logged, if
        /// any column is missing or the date cannot be parsed.
        /// </summary>
        private XmlNode CrearNodoComplemento(XmlNode Nodo, DataTable dtFactura)
        {
            try
            {
                XmlElement NodoComplemento = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);                
                IndentarNodo(NodoComplemento);

                XmlElement NodoPagos = m_xmlDOM.CreateElement("pago10", "Pagos", @"http://www.sat.gob.mx/Pagos");
                NodoPagos.SetAttribute("Version", "1.0");

                XmlElement NodoPago = m_xmlDOM.CreateElement("pago10", "Pago", @"http://www.sat.gob.mx/Pagos");
                // The stored date is read as text and parsed with the current culture, so its text
                // form must match the machine's regional date format.
                DateTime temDate = DateTime.Parse(rdDocto["fecha_dep_cheq"].ToString(), CultureInfo.CurrentCulture);
                string fechaPago = temDate.ToString("yyyy-MM-ddTHH:mm:ss");
                NodoPago.SetAttribute("FechaPago", fechaPago);
                
                // Keeps the first two characters when longer: "XY-text" gives "XY".
                if (rdDocto["tipo_pago"].ToString().Length > 2)
                {
                    NodoPago.SetAttribute("FormaDePagoP", rdDocto["tipo_pago"].ToString().Substring(0, 2));
                }
                else
                {
                    NodoPago.SetAttribute("FormaDePagoP", rdDocto["tipo_pago"].ToString());
                }
                
                NodoPago.SetAttribute("MonedaP", rdDocto["moneda"].ToString());
                // TipoCambioP is written only when the payment currency differs, ignoring case,
                // from the base currency in N_Moneda1.
                if (rdDocto["Moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    NodoPago.SetAttribute("TipoCambioP", rdDocto["tipoCambio"].ToString());
                }
                // "#0.00##" gives two to four decimals using the current culture: 1234.5 gives
                // "1234.50", and 12.34567 rounds to "12.3457".
                NodoPago.SetAttribute("Monto", string.Format("{0:#0.00##}", rdDocto["importe"]));
                // esNulo supplies "01" as NumOperacion when the referencia text is treated as
                // empty.
                NodoPago.SetAttribute("NumOperacion", clsUtilerias.esNulo(rdDocto["referencia"].ToString(), "01"));
                // Each bank attribute below is written only when its column is not an empty
                // string.
                if (rdDocto["RFCEmisorCtaOrd"].ToString() != "")
                {
                    NodoPago.SetAttribute("RfcEmisorCtaOrd", rdDocto["RFCEmisorCtaOrd"].ToString());
                }
                if (rdDocto["bancoOrigen"].ToString() != "")
                {
                    NodoPago.SetAttribute("NomBancoOrdExt", rdDocto["bancoOrigen"].ToString());
                }
                if (rdDocto["ctaORigen"].ToString() != "")
                {
                    NodoPago.SetAttribute("CtaOrdenante", rdDocto["ctaOrigen"].ToString());
                }
                if (rdDocto["RFCEmisorCtaBen"].ToString() != "")
                {
                    NodoPago.SetAttribute("RfcEmisorCtaBen", rdDocto["RFCEmisorCtaBen"].ToString());
                }
                if (rdDocto["num_Cuenta"].ToString() != "")
                {
                    NodoPago.SetAttribute("CtaBeneficiario", rdDocto["Num_Cuenta"].ToString());
                }

                XmlElement NodoDR = m_xmlDOM.CreateElement("pago10", "DoctoRelacionado", @"http://www.sat.gob.mx/Pagos");
                // Attributes are set again for every invoice row, so with several rows the last
                // row's values are the ones left on the single DoctoRelacionado.
                foreach (DataRow row in dtFactura.Rows)
                {
                    NodoDR.SetAttribute("IdDocumento", row["uuid"].ToString());
                    NodoDR.SetAttribute("Serie", row["serie"].ToString());
                    NodoDR.SetAttribute("Folio", row["id"].ToString());
                    NodoDR.SetAttribute("MonedaDR", row["moneda"].ToString());
                    // TipoCambioDR appears only when the invoice currency differs from the payment
                    // currency, ignoring case.
                    if (rdDocto["Moneda"].ToString().ToUpper() != row["moneda"].ToString().ToUpper())
                    {
                        NodoDR.SetAttribute("TipoCambioDR", row["tc"].ToString());
                    }
                    // Keeps the first three characters when longer: "ABCD" gives "ABC".
                    if (row["metodopago"].ToString().Length > 3)
                    {
                        NodoDR.SetAttribute("MetodoDePagoDR", row["metodopago"].ToString().Substring(0,3));
                    }
                    else
                    {
                        NodoDR.SetAttribute("MetodoDePagoDR", row["metodopago"].ToString());
                    }
                }
                // The installment number and balances come from the payment row, not the invoice,
                // so one payment relates to one document here.
                NodoDR.SetAttribute("NumParcialidad", rdDocto["numParcialidad"].ToString());
                NodoDR.SetAttribute("ImpSaldoAnt", string.Format("{0:#0.00##}", rdDocto["saldoAnt"]));
                NodoDR.SetAttribute("ImpPagado", string.Format("{0:#0.00##}", rdDocto["montoADocto"]));
                NodoDR.SetAttribute("ImpSaldoInsoluto", string.Format("{0:#0.00##}", rdDocto["nuevoSaldo"]));
                NodoPago.AppendChild(NodoDR);
                IndentarNodo(NodoPago);

                NodoPagos.AppendChild(NodoPago);
                IndentarNodo(NodoPagos);
                NodoComplemento.AppendChild(NodoPagos);
                IndentarNodo(NodoComplemento);

                Nodo.AppendChild(NodoComplemento);
                IndentarNodo(Nodo);
                return Nodo;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Conceptos.\r\n" + ex.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Batch version: one Pago whose Monto comes from the batch table, with one
        /// DoctoRelacionado per row of PAGOS_VENTAS for the batch. Any failed invoice lookup aborts
        /// the whole complement with null.
        /// </summary>
        private XmlNode CrearNodoComplementoMasivo(XmlNode Nodo, DataTable dtPagoMasivo)
        {
            try
            {                
                XmlElement NodoComplemento = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);
                IndentarNodo(NodoComplemento);

                XmlElement NodoPagos = m_xmlDOM.CreateElement("pago10", "Pagos", @"http://www.sat.gob.mx/Pagos");
                NodoPagos.SetAttribute("Version", "1.0");

                XmlElement NodoPago = m_xmlDOM.CreateElement("pago10", "Pago", @"http://www.sat.gob.mx/Pagos");
                DateTime temDate = DateTime.Parse(rdDocto["fecha_dep_cheq"].ToString(), CultureInfo.CurrentCulture);
                string fechaPago = temDate.ToString("yyyy-MM-ddTHH:mm:ss");
                NodoPago.SetAttribute("FechaPago", fechaPago);

                if (rdDocto["tipo_pago"].ToString().Length > 2)
                {
                    NodoPago.SetAttribute("FormaDePagoP", rdDocto["tipo_pago"].ToString().Substring(0, 2));
                }
                else
                {
                    NodoPago.SetAttribute("FormaDePagoP", rdDocto["tipo_pago"].ToString());
                }
                
                NodoPago.SetAttribute("MonedaP", rdDocto["moneda"].ToString());
                if (rdDocto["Moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    NodoPago.SetAttribute("TipoCambioP", rdDocto["tipoCambio"].ToString());
                }

                try
                {
                    // Monto is rewritten for each row, so the value that remains is the total from
                    // the last row of dtPagoMasivo.
                    foreach (DataRow temPM in dtPagoMasivo.Rows)
                    {
                        NodoPago.SetAttribute("Monto", string.Format("{0:#0.00##}", temPM["total"]));
                    }
                }
                catch
                {
                    clsGlobalesApp.Bitacora("No se pudo consultar el total de pago masivo.", true);
                    return null;
                }
                NodoPago.SetAttribute("NumOperacion", clsUtilerias.esNulo(rdDocto["referencia"].ToString(), "01"));
                if (rdDocto["RFCEmisorCtaOrd"].ToString() != "")
                {
                    NodoPago.SetAttribute("RfcEmisorCtaOrd", rdDocto["RFCEmisorCtaOrd"].ToString());
                }
                if (rdDocto["bancoOrigen"].ToString() != "")
                {
                    NodoPago.SetAttribute("NomBancoOrdExt", rdDocto["bancoOrigen"].ToString());
                }
                if (rdDocto["ctaORigen"].ToString() != "")
                {
                    NodoPago.SetAttribute("CtaOrdenante", rdDocto["ctaOrigen"].ToString());
                }
                if (rdDocto["RFCEmisorCtaBen"].ToString() != "")
                {
                    NodoPago.SetAttribute("RfcEmisorCtaBen", rdDocto["RFCEmisorCtaBen"].ToString());
                }
                if (rdDocto["num_Cuenta"].ToString() != "")
                {
                    NodoPago.SetAttribute("CtaBeneficiario", rdDocto["Num_Cuenta"].ToString());
                }

                long idPagoMasivo;
                // The batch id is taken from the fourth command-line argument; text that does not
                // parse as a long stops the build.
                if (!long.TryParse(clsGlobales.Argumentos[3].ToString(), out idPagoMasivo))
                {
                    clsGlobalesApp.Bitacora("Id de pago masivo no válido.", true);
                    return null;
                }
                // Serie comes from the third argument, with single quotes doubled so it stays
                // inside the SQL literal. LIKE treats any % or _ in it as a wildcard, and ordering
                // by numParcialidad fixes the order of the DoctoRelacionado nodes.
                string sql = "select * from PAGOS_VENTAS where idPagoMasivo = " + idPagoMasivo
                    + " and serie like '" + clsGlobales.Argumentos[2].ToString().Replace("'", "''") + "' order by numParcialidad";
                // Replaces the payment row field; from here on rdDocto holds each batch row in
                // turn.
                rdDocto = new DataTableReader(clsConexion.GetData2(sql));

                while (rdDocto.Read())
                {
                    clsFactura cFactura = new clsFactura();
                    DataTable dtFactura = new DataTable();
                    // Each batch row names its own invoice by serieFactura and idFactura; a failed
                    // lookup logs the lookup's message and ends the build.
                    if (!cFactura.consultarFacturaPago(rdDocto["serieFactura"].ToString(), rdDocto["idFactura"].ToString(), out dtFactura))
                    {
                        clsGlobalesApp.Bitacora("Al crear nodo complemento masivo: " + cFactura.msgRespuesta, true);
                        return null;
                    }

                    // A new element per row, so each related document becomes its own
                    // DoctoRelacionado under the same Pago.
                    XmlElement NodoDR = m_xmlDOM.CreateElement("pago10", "DoctoRelacionado", @"http://www.sat.gob.mx/Pagos");
                    foreach (DataRow row in dtFactura.Rows)                    
                    {
                        NodoDR.SetAttribute("IdDocumento", row["uuid"].ToString());
                        NodoDR.SetAttribute("Serie", row["serie"].ToString());
                        NodoDR.SetAttribute("Folio", row["id"].ToString());
                        NodoDR.SetAttribute("MonedaDR", row["moneda"].ToString());
                        if (rdDocto["Moneda"].ToString().ToUpper() != row["MONEDA"].ToString().ToUpper())
                        {
                            NodoDR.SetAttribute("TipoCambioDR", row["tc"].ToString());
                        }
                        if (row["metodopago"].ToString().Length > 3)
                        {
                            NodoDR.SetAttribute("MetodoDePagoDR", row["metodopago"].ToString().Substring(0, 3));
                        }
                        else
                        {
                            NodoDR.SetAttribute("MetodoDePagoDR", row["metodopago"].ToString());
                        }
                    }                    
                    NodoDR.SetAttribute("NumParcialidad", rdDocto["numParcialidad"].ToString());
                    NodoDR.SetAttribute("ImpSaldoAnt", string.Format("{0:#0.00##}", rdDocto["saldoAnt"]));
                    NodoDR.SetAttribute("ImpPagado", string.Format("{0:#0.00##}", rdDocto["montoADocto"]));
                    NodoDR.SetAttribute("ImpSaldoInsoluto", string.Format("{0:#0.00##}", rdDocto["nuevoSaldo"]));
                    NodoPago.AppendChild(NodoDR);
                    IndentarNodo(NodoPago);

                    NodoDR = null;
                }

                NodoPagos.AppendChild(NodoPago);
                IndentarNodo(NodoPagos);
                NodoComplemento.AppendChild(NodoPagos);
                IndentarNodo(NodoComplemento);

                Nodo.AppendChild(NodoComplemento);
                IndentarNodo(Nodo);
                return Nodo;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\n\rError al crear nodo Conceptos.\r\n" + ex.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Appends a newline text node as the last child of Nodo; because it goes after whatever
        /// was appended before, the call order sets where the line breaks fall.
        /// </summary>
        private XmlNode IndentarNodo(XmlNode Nodo)
        {
            try
            {
                Nodo.AppendChild(m_xmlDOM.CreateTextNode(Environment.NewLine));
                return Nodo;
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al Indentar nodo:\r\n" + Nodo, true);
            }
            return null;
        }

        /// <summary>
        /// Fills NoCertificado and Certificado first, so the XSLT sees their final values, and only
        /// then computes and writes Sello. Returns null, with msgRespuesta set on the checked
        /// paths, when the password is empty, the key source is missing, the signer returns null or
        /// anything throws.
        /// </summary>
        private XmlElement SellarCFD(XmlElement NodoComprobante, string contrasenaKey)
        {
            try
            {
                // Certificate bytes come from the source named in the invoice options, whatever
                // the database driver.
                byte[] certData = new clsCFD().obtenerArchivoCER(opnFactura.ArchivoSQLCer);
                X509Certificate2 certificado2 = new X509Certificate2();
                certificado2.Import(certData);

                // SerialNumber is a hex string, and FormatearSerieCert keeps every second
                // character of it.
                NodoComprobante.SetAttribute("NoCertificado", FormatearSerieCert(certificado2.SerialNumber));
                // Stores the raw certificate bytes as Base64.
                NodoComprobante.SetAttribute("Certificado", Convert.ToBase64String(certData));

                Renlevik_Facturacion.Utils.SelloDigital Sellador = new Renlevik_Facturacion.Utils.SelloDigital();
                
                // The empty-password check runs after the certificate attributes are set, so an
                // early return here leaves them filled but Sello empty.
                if (contrasenaKey == "")
                {
                    msgRespuesta = "Error contraseña key vacía";
                    return null;
                }

                // With an Access connection the key is read from a file under the shared folder's
                // sat subfolder, and the file must exist. Otherwise the key comes from
                // opnFactura.ArchivoSQLKey.
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    if (!File.Exists(clsGlobales.Current.rutaArchivosCompartidos + @"\sat\" + clsGlobales.Current.ArchivoKeyAccess))
                    {
                        msgRespuesta = "No existe archivo key.";
                        return null;
                    }
                    // The original string is built from the current text of the whole document,
                    // including the attributes just set.
                    selloCFD = Sellador.Sellar(GetCadenaOriginal(m_xmlDOM.InnerXml),
                        clsGlobales.Current.rutaArchivosCompartidos + @"\sat\" + clsGlobales.Current.ArchivoKeyAccess,
                        contrasenaKey);
                }
                else
                {
                    if (opnFactura.ArchivoSQLKey == null)
                    {
                        msgRespuesta = "Error archivoSQLkey es nulo.";
                        return null;
                    }
                    selloCFD = Sellador.Sellar(GetCadenaOriginal(m_xmlDOM.InnerXml), opnFactura.ArchivoSQLKey, contrasenaKey);
                }
                
                if (selloCFD == null)
                {
                    return null;
                }

                NodoComprobante.SetAttribute("Sello", selloCFD);

                return NodoComprobante;
            }
            catch
            {
                clsGlobalesApp.Bitacora("Error Al intentar Sellar CFD", true);
            }
            return null;
        }
        
        /// <summary>
        /// Keeps the characters at odd positions 1, 3, 5 and so on: "3132" gives "12". An
        /// odd-length input drops its last character.
        /// </summary>
        private string FormatearSerieCert(string Serie)
        {
            try
            {
                string s = "";
                for (int I = 1; I < Serie.Length; I += 2)
                {
                    s = s + Serie.Substring(I, 1);
                }
                return s;
            }
            catch
            {
                clsGlobalesApp.Bitacora("\n\rError al formatear serie.\r\n" + Serie, true);
            }
            return null;
        }

        /// <summary>
        /// Applies the XSLT file under the application's xslt folder to a reparsed copy of the XML
        /// text and returns the transform's text output, or null after logging if loading or
        /// transforming fails.
        /// </summary>
        private string GetCadenaOriginal(string xmlCFD)
        {
            try
            {
                var xslt = new XslCompiledTransform();
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlCFD);
                XPathNavigator xNav;
                StringWriter sWriter = new StringWriter();
                xNav = xmlDoc.CreateNavigator();
                // The stylesheet is loaded and compiled from disk on every call.
                xslt.Load(Globales.clsGlobales.Current.rutaAplicacion + @"\xslt\cadenaoriginal_3_3.xslt");
                xslt.Transform(xNav, null, sWriter);
                return sWriter.ToString();
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\n\rError al obtener cadena original.\r\n" + ex.Message, true);
            }
            return null;
        }

    } //fin class
} //fin namespace
#pragma warning restore 1591

/*
 * Builds a version 4.0 CFDI XML document from one document header row and a table of detail rows,
 * then seals it and saves it to disk. CrearCFD sets the order: it creates the DOM and the
 * Comprobante attributes, which also compute the shared totals. It then adds InformacionGlobal,
 * CfdiRelacionados, Emisor, Receptor, Conceptos, the comprobante-level Impuestos and the local-tax
 * Complemento, and only then has SellarCFD sign the finished XML. State lives in instance fields:
 * the header reader, the detail table, four per-rate accumulator tables filled while concepts are
 * written, and header totals set during attribute creation. Each step reports failure through
 * msgRespuesta, and CrearCFD stops at the first false or null without saving.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using Telnevo.Conexiones;
using Telnevo.Facturas;
using Telnevo.Globales;
using Telnevo.NotasCredito;
using Telnevo.Utilerias;
using Hdeleon_Facturacion;
using Hdeleon_Facturacion.Utils;

namespace Telnevo.Facturas
{
    /// <summary>
    /// Instances keep per-document state in fields, so one instance builds one document at a time;
    /// each CrearCFD call resets the DOM and the accumulator tables before building.
    /// </summary>
    class clsCFD40
    {
        /// <summary>
        /// Namespace of the comprobante elements; each cfdi: element below is created in it, so the
        /// prefix binds to this URI.
        /// </summary>
        private const string URI_SAT = "http://www.sat.gob.mx/cfd/4";
        /// <summary>
        /// Namespace of the local-taxes complement; Comprobante also declares it as xmlns:implocal.
        /// </summary>
        private const string URI_IMPLOCAL = "http://www.sat.gob.mx/implocal";
        /// <summary>
        /// Namespace of the educational complement, declared on Comprobante as xmlns:iedu and used
        /// only when a detail row carries an rvoe value.
        /// </summary>
        private const string URI_INSEDUCATIVAS = "http://www.sat.gob.mx/iedu";

        /// <summary>
        /// Replaced with a fresh document on each CrearCFD call, so nodes from an earlier run do
        /// not carry into the next one; every helper creates its elements from this field.
        /// </summary>
        private XmlDocument m_xmlDOM = new XmlDocument();
        /// <summary>
        /// Header row of the document; the code indexes it without calling Read, so the caller must
        /// pass a reader already positioned on the row.
        /// </summary>
        public DataTableReader rdDocto;
        /// <summary>
        /// Per-rate accumulators with the columns base, impuesto (the rate text) and monto; concept
        /// processing fills them and CrearNodoImpuestos turns each row into one comprobante-level
        /// Traslado or Retencion.
        /// </summary>
        private DataTable dtImpuestosIVA, dtImpuestosIEPS, dtImpuestosISR, dtImpuestosIVARetenido;
        /// <summary>
        /// totalTraslados and totalRetenciones are read from header columns in
        /// CrearAtributosComprobante and later drive CrearNodoImpuestos, so attribute creation must
        /// run first; TBruto ends up holding the written SubTotal.
        /// </summary>
        private decimal totalDescuento, TBruto, totalTraslados, totalRetenciones;
        /// <summary>
        /// Holds the last error text or, after a full run, the XML dump written just before
        /// sealing; callers read it after a false return.
        /// </summary>
        public string msgRespuesta = "";
        /// <summary>
        /// Receives the computed seal in selloCFD, so callers can read it after a successful run.
        /// </summary>
        public mdlCFDI cfdi = new mdlCFDI();
        /// <summary>
        /// Options given to the five-argument CrearCFD; the four-argument overload reuses whatever
        /// value an earlier call left here.
        /// </summary>
        mdlOpnFacturas opnFactura;
        private DataTable dtDetalle;

        /// <summary>
        /// Realiza CFD de factura o notas de crédito
        /// </summary>
        /// <param name="RutaXML">Ruta del archivo XML</param>
        /// <param name="tipoComprobante">"I" Factura o "E" Nota de crédito.</param>
        /// <param name="documento">Datos del documento</param>
        /// <param name="dtDetallito">Detalle del documento</param>
        /// <returns></returns>
        public bool CrearCFD(string RutaXML, string tipoComprobante, DataTableReader documento, DataTable dtDetallito)
        {
            // Reuses the stored options; on a fresh instance the field is still null, so this
            // overload returns false with the options message until the other overload has run
            // once.
            return CrearCFD(RutaXML, tipoComprobante, documento, dtDetallito, opnFactura);
        }
        /// <summary>
        /// Returns true only after the XML has been sealed and saved to RutaXML; any false return
        /// leaves the file unwritten and msgRespuesta naming the step that failed.
        /// </summary>
        public bool CrearCFD(string RutaXML, string tipoComprobante, DataTableReader documento, DataTable dtDetallito, mdlOpnFacturas opn)
        {
            // Stored in the field before anything else because the helpers read opnFactura rather
            // than a parameter.
            opnFactura = opn;
            if (opnFactura == null)
            {
                msgRespuesta = "No se pudo consultar opciones de factura.";
                return false;
            }
            // The header reader and the detail table are kept in fields because every helper reads
            // them directly.
            rdDocto = documento;
            dtDetalle = dtDetallito;
            // Four fresh accumulator tables per call, so tax amounts from an earlier document are
            // not added into this one.
            dtImpuestosIVA = inicializarTablaImpuestos();
            dtImpuestosIEPS = inicializarTablaImpuestos();
            dtImpuestosISR = inicializarTablaImpuestos();
            dtImpuestosIVARetenido = inicializarTablaImpuestos();
            // The DOM is rebuilt before any element is created, because elements must belong to
            // the document they are appended to.
            m_xmlDOM = CrearDOM();

            //1.-crear el nodo principal : Comprobante
            XmlElement nodoPpal = CrearNodoComprobante(tipoComprobante);
            // CrearNodoComprobante also computes the totals and the certificate attributes; null
            // means msgRespuesta already holds the cause.
            if (nodoPpal == null)
            {
                return false;
            }

            // Comprobante becomes the root after the xml declaration, and later children are
            // appended in the order the steps below run.
            m_xmlDOM.AppendChild(nodoPpal);
            IndentarNodo(nodoPpal);

            //3.- Crear nodo Global
            if (!crearNodoInformacionGlobal(nodoPpal))
            {
                return false;
            }
            //4.- Crear Nodo cfdi:CfdiRelacionados
            if (tipoComprobante == "E")
            {
                // Documents of type E take their related UUIDs from the credit-note relation table
                // and any other type from the invoice relation table; both skip the node when
                // tipoRelacion is shorter than two characters.
                if (!CrearNodoDoctosRelacionadosNotaCredito(nodoPpal))
                {
                    return false;
                }
            }
            else
            {
                if (!CrearNodoDoctosRelacionadosFactura(nodoPpal))
                {
                    return false;
                }
            }
            //5.-Crear nodo Emisor
            CrearNodoEmisor(nodoPpal);

            //6.- Crear nodo Receptor
            if (!CrearNodoReceptor(nodoPpal))
            {
                return false;
            }

            //7.- Crear nodo Conceptos
            if (!CrearNodoConceptos(nodoPpal))
            {
                return false;
            }

            //8.- Crear nodo Impuestos
            if (CrearNodoImpuestos(nodoPpal) != null)
            {
                // CrearNodoImpuestos returns null both when there are no taxes and on error, and
                // in either case the build continues; only a non-null result gets the extra line
                // break.
                IndentarNodo(nodoPpal);
            }


            // Local taxes are looked up by serie and id and added as a Complemento after
            // Impuestos; this step has no failure return.
            CrearNodoImpuestosLocales(nodoPpal, rdDocto["serie"].ToString(), rdDocto["id"].ToString());
            // msgRespuesta now holds the whole XML text, and it stays there if sealing and saving
            // succeed.
            msgRespuesta = "m_xmlDOM:" + m_xmlDOM.InnerXml.ToString();
            // Sealing must follow every node, since the seal is computed over the current
            // InnerXml; the Sello attribute is then overwritten in place.
            if (SellarCFD(nodoPpal, opn.claveKey) == null)
            {
                return false;
            }

            //schemaLocation en lugar de xsi.. No es válido el espacio de nombre
            m_xmlDOM.InnerXml = m_xmlDOM.InnerXml.Replace("schemaLocation", "xsi:schemaLocation").ToString();
            //9 grabar XML
            m_xmlDOM.Save(RutaXML);

            return true;
        }
        /// <summary>
        /// Adds a cfdi:Complemento holding implocal:ImpuestosLocales when the document has
        /// local-tax rows; a null or empty table adds nothing. The totals come from obtenerTotales
        /// over the same table, and each row becomes one TrasladosLocales or RetencionesLocales
        /// child.
        /// </summary>
        private void CrearNodoImpuestosLocales(XmlNode Nodo, string serieDocto, string idDocto)
        {
            DataTable dtImpuestoLoc = new clsImpuestosLocales().obtenerImpuestosLocales(serieDocto, idDocto);
            if (dtImpuestoLoc == null) {
                return; 
            }
            if (dtImpuestoLoc.Rows.Count == 0)
            {
                return;
            }
            decimal totalImpuestoLocTrasladado;
            decimal totalImpuestoLocRetenido;
            new clsImpuestosLocales().obtenerTotales(dtImpuestoLoc, out totalImpuestoLocTrasladado, out totalImpuestoLocRetenido);
            XmlElement nCFDIcomplemento = m_xmlDOM.CreateElement("cfdi", "Complemento", URI_SAT);
            IndentarNodo(nCFDIcomplemento);
            XmlElement nImpLocal = m_xmlDOM.CreateElement("implocal", "ImpuestosLocales", URI_IMPLOCAL);
            IndentarNodo(nImpLocal);
            
            // Totals are written with exactly two decimals, so 12.5 becomes 12.50.
            nImpLocal.SetAttribute("TotaldeRetenciones", string.Format("{0:0.00}",totalImpuestoLocRetenido));
            nImpLocal.SetAttribute("TotaldeTraslados", string.Format("{0:0.00}",totalImpuestoLocTrasladado));
            nImpLocal.SetAttribute("version", "1.0");
            using (DataTableReader reader = new DataTableReader(dtImpuestoLoc))
            {
                while (reader.Read())
                {
                    // Only the exact text Traslado makes a transfer entry; any other tipoImpuesto
                    // value, an empty one included, is written as a retention.
                    if (reader["tipoImpuesto"].ToString() == "Traslado")
                    {
                        XmlElement nImpTraslado = m_xmlDOM.CreateElement("implocal", "TrasladosLocales", URI_IMPLOCAL);
                        nImpTraslado.SetAttribute("ImpLocTrasladado", reader["nombreImpuesto"].ToString());
                        // The stored rate is a percentage and is divided by 100 before formatting,
                        // so a tasa of 3 is written as 0.03.
                        nImpTraslado.SetAttribute("TasadeTraslado", (Convert.ToDecimal(reader["tasa"])/100).ToString("0.00"));

                        nImpTraslado.SetAttribute("Importe", Convert.ToDecimal(reader["importe"]).ToString("0.00"));
                        nImpLocal.AppendChild(nImpTraslado);
                    }
                    else
                    {
                        XmlElement nImpRetenido = m_xmlDOM.CreateElement("implocal", "RetencionesLocales", URI_IMPLOCAL);
                        nImpRetenido.SetAttribute("ImpLocRetenido", reader["nombreImpuesto"].ToString());
                        nImpRetenido.SetAttribute("TasadeRetencion", (Convert.ToDecimal(reader["tasa"]) / 100).ToString("0.00"));
                        nImpRetenido.SetAttribute("Importe", Convert.ToDecimal(reader["importe"]).ToString("0.00"));
                        nImpLocal.AppendChild(nImpRetenido);
                    }
                }
            }
            // Complemento is appended to Comprobante after Impuestos, because CrearCFD calls this
            // after CrearNodoImpuestos.
            nCFDIcomplemento.AppendChild(nImpLocal);
            Nodo.AppendChild(nCFDIcomplemento);
            IndentarNodo(Nodo);
        }
        /// <summary>
        /// Starts a new document whose first node is the xml declaration with UTF-8 encoding, which
        /// Save then writes at the top of the file.
        /// </summary>
        private XmlDocument CrearDOM()
        {
            XmlDocument xmlDOM = new XmlDocument();

            XmlNode xmlnode = xmlDOM.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'");
            xmlDOM.AppendChild(xmlnode);

            return xmlDOM;
        }

        /// <summary>
        /// Creates the root element in the cfdi namespace and fills its attributes; any exception,
        /// or a null from the attribute step, yields null.
        /// </summary>
        private XmlElement CrearNodoComprobante(string tipoComprobante)
        {
            try
            {
                XmlElement nCFD = m_xmlDOM.CreateElement("cfdi", "Comprobante", URI_SAT);

                //Crear atributos
                if (CrearAtributosComprobante(nCFD, tipoComprobante) == null)
                {
                    return null;
                }
                return nCFD;
            }
            catch
            {
                msgRespuesta = "\n\rError al crear nodo Principal.";
            }
            return null;
        }

        /// <summary>
        /// Sets each attribute of Comprobante from the header row, the detail totals and the
        /// certificate. As a side effect it stores totalTraslados, totalRetenciones and TBruto for
        /// later steps; it returns null on the first failure.
        /// </summary>
        private XmlElement CrearAtributosComprobante(XmlElement Nodo, string tipoComprobante)
        {
            // calcularTotales runs first because the Descuento attribute below reads
            // totalDescuento.
            try
            {
                //Calcular totales
                calcularTotales();

                // Confimacion
                if (rdDocto["confirmacion"].ToString() != "")
                {
                    Nodo.SetAttribute("Confirmacion", rdDocto["confirmacion"].ToString());
                }
                Nodo.SetAttribute("LugarExpedicion", clsUtilerias.esNulo(rdDocto["cpExpedicion"].ToString(), ""));


                //METODODEPAGO
                if (rdDocto["metodopago"].ToString().Length > 3)
                {
                    // Values longer than three characters are cut to their first three, so ABCD
                    // becomes ABC; shorter values, an empty one included, pass through unchanged.
                    Nodo.SetAttribute("MetodoPago", rdDocto["metodopago"].ToString().Substring(0, 3));
                }
                else
                {
                    Nodo.SetAttribute("MetodoPago", rdDocto["metodopago"].ToString());
                }

                // Values of two or more characters are cut to two. A shorter value is replaced
                // by "01".
                if (rdDocto["exportacion"].ToString().Length >= 2)
                {
                    Nodo.SetAttribute("Exportacion", rdDocto["exportacion"].ToString().Substring(0, 2));
                }
                else {
                    Nodo.SetAttribute("Exportacion", "01");
                }

                //TIPODECOMPROBANTE
                Nodo.SetAttribute("TipoDeComprobante", tipoComprobante);

                //Total
                decimal total = Convert.ToDecimal(rdDocto["total"]);
                // The format keeps at least two and at most four decimals: 1160 becomes 1160.00
                // and 2.125 stays 2.125.
                Nodo.SetAttribute("Total", string.Format("{0:#0.00##}", total));

                //TIPOCAMBIO
                if (rdDocto["moneda"].ToString().ToUpper() != clsGlobales.Current.N_Moneda1.ToUpper())
                {
                    // TipoCambio is written only when the document currency differs, ignoring
                    // case, from the configured main currency; in that currency the attribute is
                    // left out.
                    Nodo.SetAttribute("TipoCambio", string.Format("{0:#0.00##}", rdDocto["tc"]));
                }

                //Moneda
                Nodo.SetAttribute("Moneda", rdDocto["moneda"].ToString());

                //Descuento
                if (totalDescuento > 0)
                {
                    // Descuento is left out when the summed detail discount is zero.
                    Nodo.SetAttribute("Descuento", string.Format("{0:#0.00##}", totalDescuento));
                }

                // Header totals, each passed through esNulo with a "0" fallback, give the
                // transferred and withheld totals used both here and in CrearNodoImpuestos.
                totalTraslados = Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalIVAACREDITABLE"].ToString(), "0")) + Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalIVAACREDITABLE2"].ToString(), "0"));
                totalRetenciones = Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalIVARetenido"].ToString(), "0")) + Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0"));

                // SubTotal is worked back from Total: with Total 1056, no discount, transfers 160
                // and withholdings 104 it is 1056 + 0 - 160 + 104 = 1000. This overwrites the
                // value calcularTotales summed from the detail rows.
                TBruto = (total + totalDescuento) - totalTraslados + totalRetenciones;
                Nodo.SetAttribute("SubTotal", string.Format("{0:#0.00##}", TBruto));

                if (rdDocto["Condiciones"].ToString().Length > 0)
                {
                    Nodo.SetAttribute("CondicionesDePago", rdDocto["Condiciones"].ToString());
                }


                // The certificate bytes come from the stored options; they are parsed to read the
                // serial number and are also written Base64-encoded as Certificado.
                byte[] bytCertificado = new clsCFD().obtenerArchivoCER(opnFactura.ArchivoSQLCer);

                X509Certificate2 oX509 = new X509Certificate2(bytCertificado);

                //NoCertificado
                Nodo.SetAttribute("NoCertificado", new clsCFD().FormatearSerieCert(oX509.SerialNumber));
                Nodo.SetAttribute("Certificado", Convert.ToBase64String(bytCertificado));

                //FormaPago
                if (rdDocto["formapago"].ToString().Length > 2)
                {
                    // More than two characters are cut to the first two, so ABC becomes AB;
                    // shorter values pass through unchanged.
                    Nodo.SetAttribute("FormaPago", rdDocto["formapago"].ToString().Substring(0, 2));

                }
                else
                {
                    Nodo.SetAttribute("FormaPago", rdDocto["formapago"].ToString());
                }

                // An empty Sello is written now so the attribute already exists; SellarCFD
                // replaces its value after computing the seal.
                Nodo.SetAttribute("Sello", "");

                //FECHA
                DateTime fechaa;
                try
                {
                    // fechaa falls back to today's date text when empty, and only its time of day
                    // is used below; a value that cannot be converted ends the build.
                    fechaa = Convert.ToDateTime(clsUtilerias.esNulo(rdDocto["fechaa"].ToString(), DateTime.Today.ToString()));
                }
                catch
                {
                    msgRespuesta = "No se pudo formatear fecha de alta.";
                    return null;
                }
                DateTime fecha;
                // Only the text before the first space of fechar is kept, which drops any time
                // part.
                string[] aux = rdDocto["fechar"].ToString().Split(' ');
                try
                {
                    // The date part is cut to ten characters when longer, then joined with
                    // fechaa's time without padding. For example, hour 9, minute 5 and second 7
                    // give 9:5:7, and after parsing the time is written as 09:05:07 in the
                    // yyyy-MM-ddTHH:mm:ss form.
                    if (aux[0].Length > 10)
                    {
                        fecha = Convert.ToDateTime(aux[0].Substring(0, 10) + " " + fechaa.Hour.ToString() + ":" + fechaa.Minute.ToString() + ":" + fechaa.Second.ToString());
                    }
                    else
                    {
                        fecha = Convert.ToDateTime(aux[0] + " " + fechaa.Hour.ToString() + ":" + fechaa.Minute.ToString() + ":" + fechaa.Second.ToString());
                    }
                    Nodo.SetAttribute("Fecha", fecha.ToString("yyyy-MM-ddTHH:mm:ss"));
                }
                catch (Exception ex)
                {
                    msgRespuesta = "No se pudo formatear f. referencia. " + ex.Message + ". " + aux[0];
                    return null;
                }
                // Folio is the numeric id padded to six digits, so 42 becomes 000042.
                Nodo.SetAttribute("Folio", string.Format("{0:000000}", Convert.ToDecimal(rdDocto["id"])));
                Nodo.SetAttribute("Serie", rdDocto["serie"].ToString());

                //version
                Nodo.SetAttribute("Version", "4.0");
                // Namespace declarations and schemaLocation are set as plain attributes;
                // schemaLocation gets its xsi prefix only through the text replacement CrearCFD
                // makes after sealing.
                Nodo.SetAttribute("xmlns:implocal", URI_IMPLOCAL);
                Nodo.SetAttribute("schemaLocation", "http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd http://www.sat.gob.mx/implocal http://www.sat.gob.mx/sitio_internet/cfd/implocal/implocal.xsd http://www.sat.gob.mx/iedu http://www.sat.gob.mx/sitio_internet/cfd/iedu/iedu.xsd");
                Nodo.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                Nodo.SetAttribute("xmlns:iedu", URI_INSEDUCATIVAS);
                Nodo.SetAttribute("xmlns:cfdi", URI_SAT);
                return Nodo;
            }
            catch (Exception error)
            {
                msgRespuesta = "\r\nError al crear atributos de comprobante\r\n" + error.Message;
            }
            return null;
        }

        /// <summary>
        /// Adds cfdi:CfdiRelacionados with one CfdiRelacionado per UUID stored for this invoice. A
        /// tipoRelacion shorter than two characters means no relation, and the method returns true
        /// without a node; a relation that is set but has no stored rows fails the build.
        /// </summary>
        private bool CrearNodoDoctosRelacionadosFactura(XmlNode Nodo)
        {
            if (rdDocto["tipoRelacion"].ToString().Length < 2)
            {
                return true;
            }
            XmlElement relacionados = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionados", URI_SAT);
            // Only the first two characters of tipoRelacion are written.
            relacionados.SetAttribute("TipoRelacion", rdDocto["tipoRelacion"].ToString().Substring(0, 2));
            try
            {
                using (DataTableReader rdRelaciones = new DataTableReader(new clsRelacionFactura().cargarRegistros(rdDocto["serie"].ToString(), rdDocto["id"].ToString())))
                {
                    if (!rdRelaciones.HasRows)
                    {
                        msgRespuesta = "No se encuentra registro de relacionados" + rdDocto["serie"].ToString() + rdDocto["id"].ToString();
                        return false;
                    }
                    while (rdRelaciones.Read())
                    {
                        XmlElement nodito = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionado", URI_SAT);

                        nodito.SetAttribute("UUID", rdRelaciones["UUID"].ToString());

                        //NODO CFDI relacionado
                        relacionados.AppendChild(nodito);
                    }
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "En relacionados factura " + rdDocto["serie"].ToString() + rdDocto["id"].ToString() + error.Message;
                return false;
            }
            // The node is appended only after every UUID has been read, so a failure leaves
            // Comprobante without a partial CfdiRelacionados.
            Nodo.AppendChild(relacionados);
            IndentarNodo(Nodo);

            return true;
        }

        /// <summary>
        /// Same structure as the invoice version, but it reads UUIDs through the credit-note
        /// relation class and uses its own messages.
        /// </summary>
        private bool CrearNodoDoctosRelacionadosNotaCredito(XmlNode Nodo)
        {
            //SOLO PUEDE RELACIONAR UNA NOTA CON UNA FACTURA
            if (rdDocto["tipoRelacion"].ToString().Length < 2)
            {
                return true;
            }
            XmlElement relacionados = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionados", URI_SAT);
            relacionados.SetAttribute("TipoRelacion", rdDocto["tipoRelacion"].ToString().Substring(0, 2));
            try
            {
                using (DataTableReader rdRelaciones = new DataTableReader(new clsRelacionNotaCredito().cargarRegistros(rdDocto["serie"].ToString(), rdDocto["id"].ToString())))
                {
                    if (!rdRelaciones.HasRows)
                    {
                        msgRespuesta = "No se encuentra registro " + rdDocto["serie"].ToString() + rdDocto["id"].ToString();
                        return false;
                    }
                    while (rdRelaciones.Read())
                    {
                        XmlElement nodito = m_xmlDOM.CreateElement("cfdi", "CfdiRelacionado", URI_SAT);

                        nodito.SetAttribute("UUID", rdRelaciones["UUID"].ToString());

                        //NODO CFDI relacionado
                        relacionados.AppendChild(nodito);
                    }
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "En relacionados Nota credito " + rdDocto["serie"].ToString() + rdDocto["id"].ToString() + error.Message ;
                return false;
            }
            Nodo.AppendChild(relacionados);
            IndentarNodo(Nodo);
            return true;
        }
        /// <summary>
        /// Emisor data come from the global configuration rather than the document; only
        /// FacAtrAdquiriente is copied from the header row, and only when it is not empty.
        /// </summary>
        private void CrearNodoEmisor(XmlNode Nodo)
        {
            XmlElement emisor = m_xmlDOM.CreateElement("cfdi", "Emisor", URI_SAT);

            emisor.SetAttribute("Rfc", clsGlobales.Current.MiRFC);
            emisor.SetAttribute("Nombre", clsGlobales.Current.MiContacto);
            // MiReferencia is cut to three characters when longer, the same rule used for
            // RegimenFiscalReceptor.
            if (clsGlobales.Current.MiReferencia.Length > 3)
            {
                emisor.SetAttribute("RegimenFiscal", clsGlobales.Current.MiReferencia.Substring(0, 3));
            }
            else
            {
                emisor.SetAttribute("RegimenFiscal", clsGlobales.Current.MiReferencia);
            }

            if (rdDocto["FacAtrAdquiriente"].ToString() != "")
            {
                emisor.SetAttribute("FacAtrAdquiriente", rdDocto["FacAtrAdquiriente"].ToString());
            }
            Nodo.AppendChild(emisor);
            IndentarNodo(Nodo);
        }
        /// <summary>
        /// Adds InformacionGlobal only when the receptor RFC, in upper case, equals one fixed
        /// value; for any other RFC it returns true with no node.
        /// </summary>
        private bool crearNodoInformacionGlobal(XmlNode Nodo)
        {
            if (rdDocto["rfc"].ToString().ToUpper() != "XAXX010101000")
            {
                return true;
            }
            // An empty periodicity sets a message but still returns true, so the build continues
            // without the node and CrearCFD later overwrites the message with the XML dump.
            if (rdDocto["periodicidadFacturaGlobal"].ToString() == "")
            {
                msgRespuesta = "Periodicidad inválida.";
                return true;
            }
            XmlElement nGlobal = m_xmlDOM.CreateElement("cfdi", "InformacionGlobal", URI_SAT);

            // Periodicidad and Meses take the first two characters of their columns; Año is copied
            // as stored.
            nGlobal.SetAttribute("Periodicidad", rdDocto["periodicidadFacturaGlobal"].ToString().Substring(0, 2));
            nGlobal.SetAttribute("Meses", rdDocto["mesesFacturaGlobal"].ToString().Substring(0, 2));
            nGlobal.SetAttribute("Año", rdDocto["anoFacturaGlobal"].ToString());

            Nodo.AppendChild(nGlobal);
            IndentarNodo(Nodo);
            return true;
        }
        
        /// <summary>
        /// Builds cfdi:Receptor from the header row; any exception, such as a Substring on a
        /// too-short value, becomes a generic error message and false.
        /// </summary>
        private bool CrearNodoReceptor(XmlNode Nodo)
        {
            try
            {
                XmlElement nReceptor = m_xmlDOM.CreateElement("cfdi", "Receptor", URI_SAT);

                nReceptor.SetAttribute("Rfc", rdDocto["rfc"].ToString());

                nReceptor.SetAttribute("Nombre", rdDocto["nombre"].ToString().Trim());

                //CP--DOMICILIOFISCAL
                nReceptor.SetAttribute("DomicilioFiscalReceptor", rdDocto["codPostal"].ToString().Trim());

                //RESINDENCIAFISCAL
                if (rdDocto["paisExtranjero"].ToString() != "")
                {
                    // A non-empty country is cut to three characters; a non-empty value shorter
                    // than that throws and ends in the catch below.
                    nReceptor.SetAttribute("ResidenciaFiscal", rdDocto["paisExtranjero"].ToString().Substring(0, 3));
                }

                //NumRegIdTrib
                if (rdDocto["NumRegIdTrib"].ToString() != "")
                {
                    nReceptor.SetAttribute("NumRegIdTrib", rdDocto["NumRegIdTrib"].ToString());
                }

                //RegimenFiscal
                if (rdDocto["RegimenFiscalReceptor"].ToString().Length > 3)
                {
                    nReceptor.SetAttribute("RegimenFiscalReceptor", rdDocto["RegimenFiscalReceptor"].ToString().Substring(0, 3));

                }
                else
                {
                    nReceptor.SetAttribute("RegimenFiscalReceptor", rdDocto["RegimenFiscalReceptor"].ToString());
                }


                //USOCFDI
                if (rdDocto["usoCFDI"].ToString().Length > 3)
                {

                    // UsoCFDI follows the same three-character cut as the fiscal regime above it.
                    nReceptor.SetAttribute("UsoCFDI", rdDocto["usoCFDI"].ToString().Substring(0, 3));
                }
                else
                {
                    nReceptor.SetAttribute("UsoCFDI", rdDocto["usoCFDI"].ToString());
                }

                Nodo.AppendChild(nReceptor);
                IndentarNodo(Nodo);

                return true;
            }
            catch
            {
                msgRespuesta = "\n\rError al crear nodo Receptor.";
            }
            return false;
        }

        /// <summary>
        /// Writes one cfdi:Concepto per detail row and feeds each tax amount into the per-rate
        /// accumulators that CrearNodoImpuestos reads afterwards. Returns false when a row's price
        /// or gross total cannot be converted, or on any other exception.
        /// </summary>
        private bool CrearNodoConceptos(XmlNode Nodo)
        {
            try
            {
                // Only the IVA and IEPS accumulators are cleared here; the withholding ones rely
                // on the fresh tables CrearCFD creates.
                dtImpuestosIVA.Clear();
                dtImpuestosIEPS.Clear();
                decimal preciounitario = 0, totalbruto = 0, baseIva = 0, BaseIeps = 0;

                // CREO ELEMENTO IDENTIFICADO COMO Conceptos
                XmlElement nConceptos = m_xmlDOM.CreateElement("cfdi", "Conceptos", URI_SAT);
                IndentarNodo(nConceptos);

                // BARRO LOS DETALLES

                foreach (DataRow row in dtDetalle.Rows)
                {
                    // Per-row values are reset so one row's bases are not carried into the next
                    // row.
                    BaseIeps = 0;// Base de Impuesto 
                    baseIva = 0; // Base de Impuesto 
                    totalbruto = 0; //Total sin impuestos sin descuentos
                    preciounitario = 0;

                    try
                    {
                        preciounitario = Convert.ToDecimal(row["precio"]);
                        totalbruto = Convert.ToDecimal(row["totalBruto"]);
                    }
                    catch(Exception er)
                    {
                        msgRespuesta = "\n\rError al calcular totales de detalle.\r\n" + er.Message;
                        return false;
                    }

                    try {
                        // When baseImpuesto1 holds a number, both stored bases are used; otherwise
                        // they are derived from the gross total.
                        if (clsUtilerias.esNumerico(row["baseImpuesto1"]))
                        {
                            BaseIeps = clsUtilerias.fTotalesD(Convert.ToDecimal(row["baseImpuesto2"]));
                            baseIva = clsUtilerias.fTotalesD(Convert.ToDecimal(row["baseImpuesto1"]));
                        }
                        else
                        {
                            // Derived case: totalbruto 100, desc1 0.10 and iva2 0.08 give BaseIeps
                            // 100 × 0.90 = 90 and baseIva 90 × 1.08 = 97.20, so the IVA base
                            // includes the IEPS amount.
                            BaseIeps = clsUtilerias.fTotalesD(totalbruto * (1 - Convert.ToDecimal(row["desc1"])));
                            baseIva = clsUtilerias.fTotalesD(BaseIeps * (1 + Convert.ToDecimal(row["iva2"])));
                        }

                    }
                    catch(Exception er) {
                        // A failure while reading the stored bases does not end the build: the
                        // message is set and the derived bases are used, though a throw here still
                        // reaches the outer catch.
                        msgRespuesta = "\n\rError al obtener base impuesto de detalle.\r\n" + er.Message;

                        BaseIeps = clsUtilerias.fTotalesD(totalbruto * (1 - Convert.ToDecimal(row["desc1"])));
                        baseIva = clsUtilerias.fTotalesD(BaseIeps * (1 + Convert.ToDecimal(row["iva2"])));
                    }

                    XmlElement nConcepto = m_xmlDOM.CreateElement("cfdi", "Concepto", URI_SAT);

                    //CLAVE PRODUCTO
                    nConcepto.SetAttribute("ClaveProdServ", clsUtilerias.esNulo(row["claveProd"].ToString(), "01010101"));
                    //CODIGO PRODUCTO
                    nConcepto.SetAttribute("NoIdentificacion", row["codigoart"].ToString());

                    //CANTIDAD
                    nConcepto.SetAttribute("Cantidad", string.Format("{0:#0.00##}", row["cantidad"]));

                    //NUMERO UNIDAD
                    nConcepto.SetAttribute("ClaveUnidad", clsUtilerias.esNulo(row["claveUnidad"].ToString(), "H87"));
                    //UNIDAD
                    nConcepto.SetAttribute("Unidad", clsUtilerias.esNulo(row["unidad"].ToString(), "PIEZA"));

                    //DESCRIPCION
                    string descripcion = row["descripcion"].ToString();
                    // Notes, when present, are appended to the description after one space.
                    if (row["notas"].ToString() != "")
                    {
                        descripcion = descripcion + " " + row["notas"].ToString();
                    }
                    nConcepto.SetAttribute("Descripcion", descripcion);

                    //VALORUNITARIO
                    nConcepto.SetAttribute("ValorUnitario", string.Format("{0:#0.00##}", preciounitario));

                    //TOTALBRUTO
                    nConcepto.SetAttribute("Importe", string.Format("{0:#0.00##}", totalbruto));

                    // Descuento appears on a concept only when montodesc1 is above zero.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(row["montodesc1"].ToString(), "0")) > 0)
                    {
                        //DESCUENTO
                        nConcepto.SetAttribute("Descuento", string.Format("{0:#0.00##}", Convert.ToDecimal(row["montodesc1"].ToString())));
                    }

                    // Tracks whether any Tasa transfer or withholding was added; an exempt
                    // transfer alone leaves it false.
                    bool tieneImpuestos = false;

                    // CREO ELEMENTO IDENTIFICADO COMO NODO IMPUESTOS DE CONCEPTO
                    XmlElement nConceptoImpuestos = m_xmlDOM.CreateElement("cfdi:Impuestos", URI_SAT);

                    XmlElement nConceptoImpuestosTraslados = m_xmlDOM.CreateElement("cfdi:Traslados", URI_SAT);

                    // Taxable rows get an IVA Traslado at the row's iva rate with the amount from
                    // montoiva1, and the same values go into the IVA accumulator.
                    if (Convert.ToBoolean(row["civa"]))
                    {
                        // CREO ELEMENTO IDENTIFICADO COMO CONCEPTO IMPUESTOS TRASLADO IVA
                        XmlElement nConceptoImpuestosTraslado = m_xmlDOM.CreateElement("cfdi:Traslado", URI_SAT);

                        nConceptoImpuestosTraslado.SetAttribute("Base", string.Format("{0:0.00##}", baseIva));
                        nConceptoImpuestosTraslado.SetAttribute("Impuesto", "002");
                        nConceptoImpuestosTraslado.SetAttribute("TipoFactor", "Tasa");
                        // The rate is written with six decimals, so 0.16 becomes 0.160000; the
                        // same text is the accumulator key.
                        nConceptoImpuestosTraslado.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(row["iva"])));
                        nConceptoImpuestosTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoiva1"])));

                        nConceptoImpuestosTraslados.AppendChild(nConceptoImpuestosTraslado);

                        agregarImpuestoIVA(baseIva, string.Format("{0:0.000000}", Convert.ToDecimal(row["iva"])), string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoiva1"])));
                        tieneImpuestos = true;
                    }
                    else // CREO ELEMENTO IDENTIFICADO COMO CONCEPTO IMPUESTOS TRASLADO EXENTO
                    {
                        // Exempt rows still get a Traslado with TipoFactor Exento and no rate or
                        // amount. Because tieneImpuestos stays false, the Impuestos node holding
                        // it is not attached.
                        XmlElement nConceptoImpuestosTraslado = m_xmlDOM.CreateElement("cfdi:Traslado", URI_SAT);

                        nConceptoImpuestosTraslado.SetAttribute("Base", string.Format("{0:0.00##}", baseIva));
                        nConceptoImpuestosTraslado.SetAttribute("Impuesto", "002");
                        nConceptoImpuestosTraslado.SetAttribute("TipoFactor", "Exento");
                        nConceptoImpuestosTraslados.AppendChild(nConceptoImpuestosTraslado);

                    }

                    // IEPS is written only when its amount is positive, with BaseIeps as base and
                    // iva2 as rate.
                    if (Convert.ToDecimal(row["montoiva2"]) > 0)
                    {
                        // CREO ELEMENTO IDENTIFICADO COMO CONCEPTO IMPUESTOS TRASLADO IEPS
                        XmlElement nConceptoImpuestosTraslado = m_xmlDOM.CreateElement("cfdi:Traslado", URI_SAT);

                        nConceptoImpuestosTraslado.SetAttribute("Base", string.Format("{0:0.00##}", BaseIeps));
                        nConceptoImpuestosTraslado.SetAttribute("Impuesto", "003");
                        nConceptoImpuestosTraslado.SetAttribute("TipoFactor", "Tasa");

                        nConceptoImpuestosTraslado.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(row["iva2"])));
                        nConceptoImpuestosTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoiva2"])));

                        nConceptoImpuestosTraslados.AppendChild(nConceptoImpuestosTraslado);

                        agregarImpuestoIEPS(BaseIeps, string.Format("{0:0.000000}", Convert.ToDecimal(row["iva2"])), string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoiva2"])));
                        tieneImpuestos = true;
                    }

                    // AGREGO NODO IMPUESTOS DE CONCEPTO COMO HIJO
                    nConceptoImpuestos.AppendChild(nConceptoImpuestosTraslados);

                    // Retenciones is created only when at least one withholding amount is
                    // positive; empty amounts are given a "0" fallback before conversion.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(row["montoivaretenido"].ToString(), "0")) > 0 || Convert.ToDecimal(clsUtilerias.esNulo(row["montoisr"].ToString(), "0")) > 0)
                    {
                        // CREO NODO IMPUESTOS DE CONCEPTO IDENTIFICADO COMO RETENCIONES
                        XmlElement nConceptoImpuestosRetenciones = m_xmlDOM.CreateElement("cfdi:Retenciones", URI_SAT);

                        if (Convert.ToDecimal(clsUtilerias.esNulo(row["montoivaretenido"].ToString(), "0")) > 0)
                        {
                            // CREO NODO IMPUESTOS RETENCION IDENTIFICADO COMO RETENCION IVA
                            XmlElement nConceptoImpuestosRetencion1 = m_xmlDOM.CreateElement("cfdi:Retencion", URI_SAT);

                            // ASIGNO SUS ATRIBUTOS
                            nConceptoImpuestosRetencion1.SetAttribute("Base", string.Format("{0:0.00##}", BaseIeps));
                            nConceptoImpuestosRetencion1.SetAttribute("Impuesto", "002");
                            nConceptoImpuestosRetencion1.SetAttribute("TipoFactor", "Tasa");
                            nConceptoImpuestosRetencion1.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(row["tasaivaretenido"])));
                            nConceptoImpuestosRetencion1.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoivaretenido"])));

                            nConceptoImpuestosRetenciones.AppendChild(nConceptoImpuestosRetencion1);

                            // AGREGO IVA DE CONCEPTO A LA COLECCION PARA POSTERIORMENTE REALIZAR TOTALES POR IMPUESTO EN EL COMPROBANTE
                            agregarImpuestoIVARetenido(BaseIeps, string.Format("{0:0.000000}", Convert.ToDecimal(row["tasaIvaRetenido"])), string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoIvaRetenido"])));
                            tieneImpuestos = true;
                        }
                        if (Convert.ToDecimal(clsUtilerias.esNulo(row["montoisr"].ToString(), "0")) > 0)
                        {
                            // CREO NODO IMPUESTOS RETENCION IDENTIFICADO COMO RETENCION ISR
                            XmlElement nConceptoImpuestosRetencion1 = m_xmlDOM.CreateElement("cfdi:Retencion", URI_SAT);

                            // ASIGNO SUS ATRIBUTOS
                            nConceptoImpuestosRetencion1.SetAttribute("Base", string.Format("{0:0.00##}", BaseIeps));
                            nConceptoImpuestosRetencion1.SetAttribute("Impuesto", "001");
                            nConceptoImpuestosRetencion1.SetAttribute("TipoFactor", "Tasa");
                            nConceptoImpuestosRetencion1.SetAttribute("TasaOCuota", string.Format("{0:0.000000}", Convert.ToDecimal(row["tasaISR"])));
                            nConceptoImpuestosRetencion1.SetAttribute("Importe", string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoISR"])));

                            nConceptoImpuestosRetenciones.AppendChild(nConceptoImpuestosRetencion1);

                            // AGREGO ISR DE CONCEPTO A LA COLECCION PARA POSTERIORMENTE REALIZAR TOTALES POR IMPUESTO EN EL COMPROBANTE
                            agregarImpuestoISR(BaseIeps, string.Format("{0:0.000000}", Convert.ToDecimal(row["tasaISR"])), string.Format("{0:#0.00##}", Convert.ToDecimal(row["montoISR"])));
                            tieneImpuestos = true;
                        }

                        // AGREGO RETENCIONES DE CONCEPTO COMO HIJO
                        nConceptoImpuestos.AppendChild(nConceptoImpuestosRetenciones);

                    }

                    // With any tax added, ObjetoImp is 02 and the Impuestos node is attached;
                    // otherwise ObjetoImp is 01 and the node is dropped.
                    if (tieneImpuestos)
                    {
                        nConcepto.SetAttribute("ObjetoImp", "02");
                        nConcepto.AppendChild(nConceptoImpuestos);
                    }
                    else
                    {
                        nConcepto.SetAttribute("ObjetoImp", "01");
                    }

                    //AduanaPedimento
                    if (row["numeroAduana"].ToString() != "")
                    {
                        // InformacionAduanera and CuentaPredial are appended only for non-empty
                        // values, after Impuestos.
                        XmlElement nConceptoInformacionAduanera = m_xmlDOM.CreateElement("cfdi:InformacionAduanera", URI_SAT);
                        nConceptoInformacionAduanera.SetAttribute("NumeroPedimento", row["numeroAduana"].ToString());
                        nConcepto.AppendChild(nConceptoInformacionAduanera);
                    }
                    //cTA PREDIAL
                    if (row["claveCatastral"].ToString() != "")
                    {
                        XmlElement nConceptoCuentapredial = m_xmlDOM.CreateElement("cfdi:CuentaPredial", URI_SAT);

                        nConceptoCuentapredial.SetAttribute("Numero", row["claveCatastral"].ToString());
                        nConcepto.AppendChild(nConceptoCuentapredial);
                    }
                    //RVOE
                    if (row["rvoe"].ToString() != "")
                    {
                        // A non-empty rvoe adds the iedu:instEducativas complement inside
                        // ComplementoConcepto, filled from the student columns of the same row.
                        XmlElement nConceptoCfCompConc = m_xmlDOM.CreateElement("cfdi:ComplementoConcepto", URI_SAT);
                        XmlElement nConceptoCfCompConcIes = m_xmlDOM.CreateElement("iedu:instEducativas", URI_INSEDUCATIVAS);

                        nConceptoCfCompConcIes.SetAttribute("version", "1.0");
                        nConceptoCfCompConcIes.SetAttribute("nombreAlumno", row["nombreAlumno"].ToString());
                        nConceptoCfCompConcIes.SetAttribute("CURP", row["curpAlumno"].ToString());
                        nConceptoCfCompConcIes.SetAttribute("nivelEducativo", row["niveleducativo"].ToString());

                        nConceptoCfCompConcIes.SetAttribute("autRVOE", row["rvoe"].ToString());

                        nConceptoCfCompConcIes.SetAttribute("rfcPago", row["rfcAlumno"].ToString());

                        nConceptoCfCompConc.AppendChild(nConceptoCfCompConcIes);
                        nConcepto.AppendChild(nConceptoCfCompConc);
                    }

                    // AGREGO CADA CONCEPTO(NODO) A LA COLECCION CONCEPTOS
                    nConceptos.AppendChild(nConcepto);
                    // A line break follows each concept so the saved file shows one Concepto per
                    // line.
                    IndentarNodo(nConceptos);

                    //limpio la variable nConcepto
                    nConcepto = null;
                }

                //AGREGO LOS CONCEPTOS A NODO COMPROBANTE
                Nodo.AppendChild(nConceptos);
                IndentarNodo(Nodo);

                return true;
            }
            catch(Exception error)
            {
                msgRespuesta = "\n\rError al crear nodo Conceptos.\r\n" + error.Message;
            }
            return false;
        }

        /// <summary>
        /// Builds the comprobante-level cfdi:Impuestos from the accumulators and the header totals.
        /// It returns Nodo after appending, or null when no tax exists or an exception occurs.
        /// </summary>
        private XmlNode CrearNodoImpuestos(XmlNode Nodo)
        {
            try
            {
                // Skipped entirely when no transfer was accumulated and the header shows no
                // withholdings.
                if (dtImpuestosIEPS.Rows.Count == 0 && dtImpuestosIVA.Rows.Count == 0 && totalRetenciones == 0)
                {
                    return null;
                }
                // CREO ELEMENTO IDENTIFICADO COMO NODO IMPUESTOS DE COMPROBANTE
                XmlElement nImpuestos = m_xmlDOM.CreateElement("cfdi", "Impuestos", URI_SAT);

                // TotalImpuestosRetenidos comes from the header total, not from summing the
                // accumulator rows.
                if (totalRetenciones > 0)
                {
                    // ACUMULAR TOTAL IMPUESTOS RETENIDOS
                    nImpuestos.SetAttribute("TotalImpuestosRetenidos", string.Format("{0:#0.00##}", totalRetenciones));

                    // CREO NODO IMPUESTOS DE COMPROBANTE IDENTIFICADO COMO RETENCIONES
                    XmlElement nImpuestosRetenciones = m_xmlDOM.CreateElement("cfdi", "Retenciones", URI_SAT);
                    IndentarNodo(nImpuestosRetenciones);

                    // AGREGO EL NODO IMPUESTOS DE COMPROBANTE
                    nImpuestos.AppendChild(nImpuestosRetenciones);

                    // Each withheld-IVA rate row becomes one Retencion carrying only Impuesto and
                    // Importe, and these are written only when the header's withheld IVA total is
                    // positive.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalIVAretenido"].ToString(), "0")) > 0)
                    {
                        foreach (DataRow impuesto in dtImpuestosIVARetenido.Rows)
                        {
                            //IMPUESTO RETENIDO
                            XmlElement nImpuestosRetencion = m_xmlDOM.CreateElement("cfdi", "Retencion", URI_SAT);
                            nImpuestosRetencion.SetAttribute("Impuesto", "002");
                            nImpuestosRetencion.SetAttribute("Importe", string.Format("{0:#0.00##}", impuesto["monto"]));

                            // AGREGAR LA RETENCION
                            nImpuestosRetenciones.AppendChild(nImpuestosRetencion);
                        }
                    }
                    // ISR rows are handled the same way, gated by the header's totalISR.
                    if (Convert.ToDecimal(clsUtilerias.esNulo(rdDocto["totalISR"].ToString(), "0")) > 0)
                    {
                        foreach (DataRow impuesto in dtImpuestosISR.Rows)
                        {
                            //IMPUESTO RETENIDO
                            XmlElement nImpuestosRetencion = m_xmlDOM.CreateElement("cfdi", "Retencion", URI_SAT);
                            nImpuestosRetencion.SetAttribute("Impuesto", "001");
                            nImpuestosRetencion.SetAttribute("Importe", string.Format("{0:#0.00##}", impuesto["monto"]));

                            // AGREGAR LA RETENCION
                            nImpuestosRetenciones.AppendChild(nImpuestosRetencion);
                        }
                    }

                    // Appending a node that is already a child moves it to the end rather than
                    // duplicating it, so Retenciones stays a single element and comes before
                    // Traslados.
                    IndentarNodo(nImpuestosRetenciones);

                    // AGREGAR RETENCIONES
                    nImpuestos.AppendChild(nImpuestosRetenciones);
                }

                // Traslados is built when either transfer accumulator has rows, and its total
                // comes from the header. For two concepts at rate 0.160000 with bases 100 and 50
                // and amounts 16 and 8, one Traslado with Base 150.00 and Importe 24.00 is
                // written.
                if (dtImpuestosIEPS.Rows.Count > 0 || dtImpuestosIVA.Rows.Count > 0)
                {
                    // ACUMULAR TOTAL IMPUESTOS TRASLADADOS
                    nImpuestos.SetAttribute("TotalImpuestosTrasladados", string.Format("{0:#0.00##}", totalTraslados));

                    // CREO NODO IMPUESTOS DE COMPROBANTE IDENTIFICADO COMO TRASLADO
                    XmlElement nImpuestosTraslados = m_xmlDOM.CreateElement("cfdi", "Traslados", URI_SAT);
                    IndentarNodo(nImpuestosTraslados);

                    // AGREGO EL NODO IMPUESTOS DE COMPROBANTE
                    nImpuestos.AppendChild(nImpuestosTraslados);

                    // SE RECORRE CADA NODO IMPUESTO SUMADO DE CADA CONCEPTO
                    foreach (DataRow impuesto in dtImpuestosIEPS.Rows)
                    {
                        //IMPUESTO TRASLADO
                        XmlElement nImpuestosTraslado = m_xmlDOM.CreateElement("cfdi", "Traslado", URI_SAT);

                        // IEPS rows are written before IVA rows, and TasaOCuota reuses the stored
                        // six-decimal key text as it is.
                        nImpuestosTraslado.SetAttribute("Base", string.Format("{0:#0.00##}", impuesto["base"]));
                        nImpuestosTraslado.SetAttribute("Impuesto", "003");
                        nImpuestosTraslado.SetAttribute("TipoFactor", "Tasa");
                        nImpuestosTraslado.SetAttribute("TasaOCuota", impuesto["impuesto"].ToString());
                        nImpuestosTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", impuesto["monto"]));

                        // AGREGAR IMPUESTO DE TRASLADO
                        nImpuestosTraslados.AppendChild(nImpuestosTraslado);
                    }
                    foreach (DataRow impuesto in dtImpuestosIVA.Rows)
                    {
                        //IMPUESTO TRASLADO
                        XmlElement nImpuestosTraslado = m_xmlDOM.CreateElement("cfdi", "Traslado", URI_SAT);

                        nImpuestosTraslado.SetAttribute("Base", string.Format("{0:#0.00##}", impuesto["base"]));
                        nImpuestosTraslado.SetAttribute("Impuesto", "002");
                        nImpuestosTraslado.SetAttribute("TipoFactor", "Tasa");
                        nImpuestosTraslado.SetAttribute("TasaOCuota", impuesto["impuesto"].ToString());
                        nImpuestosTraslado.SetAttribute("Importe", string.Format("{0:#0.00##}", impuesto["monto"]));

                        // AGREGAR IMPUESTO DE TRASLADO
                        nImpuestosTraslados.AppendChild(nImpuestosTraslado);
                    }

                    IndentarNodo(nImpuestosTraslados);

                    // AGREGAR IMPUESTO DE TRASLADO
                    nImpuestos.AppendChild(nImpuestosTraslados);
                }

                IndentarNodo(nImpuestos);

                Nodo.AppendChild(nImpuestos);
                return Nodo;
            }
            catch(Exception error)
            {
                msgRespuesta = "\n\rError al crear nodo Impuestos.\r\n" + error.Message;
            }

            return null;
        }

        /// <summary>
        /// Appends a newline text node to Nodo, which is how the saved XML gets its line breaks;
        /// these text nodes are also part of InnerXml when the seal is computed. It returns null
        /// and sets a message if the append throws.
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
                msgRespuesta = "\n\rError al Indentar nodo:\r\n" + Nodo;
            }

            return null;
        }

        /// <summary>
        /// Creates an empty table with the three columns the accumulators use: base and monto as
        /// decimal, impuesto as the rate text.
        /// </summary>
        private DataTable inicializarTablaImpuestos()
        {
            using (DataTable impuestos = new DataTable())
            {
                impuestos.Columns.Add("base", typeof(decimal));
                impuestos.Columns.Add("impuesto", typeof(string));
                impuestos.Columns.Add("monto", typeof(decimal));
                return impuestos;
            }
        }

        /// <summary>
        /// Adds one IVA amount to the row whose rate text equals porcentaje, or adds a new row when
        /// none matches, so each rate appears once. The amount arrives as formatted text and is
        /// parsed back with Currency style; a parse failure skips the amount and only sets a
        /// message.
        /// </summary>
        private void agregarImpuestoIVA(decimal basee, string porcentaje, string monto)
        {
            bool existe = false;
            decimal montoit;
            try
            {
                montoit = decimal.Parse(monto, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                msgRespuesta = "No se pudo obtener monto para agregar impuesto.";
                return;
            }
            try
            {
                //SE AGREGA A NODO IMPUESTOS COMPROBANTE
                foreach (DataRow nodoImpuesto in dtImpuestosIVA.Rows)
                {
                    // Rates are matched as exact strings, so callers must format them the same
                    // way, which the shared six-decimal format does.
                    if (nodoImpuesto["impuesto"].ToString() == porcentaje)
                    {
                        nodoImpuesto["base"] = ((decimal)nodoImpuesto["base"] + basee);
                        nodoImpuesto["monto"] = ((decimal)nodoImpuesto["monto"] + montoit);
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    dtImpuestosIVA.Rows.Add(new object[] { basee, porcentaje, montoit });
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "No se pudo clasificar impuesto. " + error.Message;
            }
        }
        /// <summary>
        /// Same grouping as the IVA version, applied to the IEPS table.
        /// </summary>
        private void agregarImpuestoIEPS(decimal basee, string porcentaje, string monto)
        {
            bool existe = false;
            decimal montoit;
            try
            {
                montoit = decimal.Parse(monto, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                msgRespuesta = "No se pudo obtener monto para agregar impuesto.";
                return;
            }
            try
            {
                //SE AGREGA A NODO IMPUESTOS COMPROBANTE
                foreach (DataRow nodoImpuesto in dtImpuestosIEPS.Rows)
                {
                    if (nodoImpuesto["impuesto"].ToString() == porcentaje)
                    {
                        nodoImpuesto["base"] = ((decimal)nodoImpuesto["base"] + basee);
                        nodoImpuesto["monto"] = ((decimal)nodoImpuesto["monto"] + montoit);
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    dtImpuestosIEPS.Rows.Add(new object[] { basee, porcentaje, montoit });
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "No se pudo clasificar impuesto IEPS. " + error.Message;
            }
        }
        /// <summary>
        /// Same grouping as the IVA version, applied to the ISR table.
        /// </summary>
        private void agregarImpuestoISR(decimal basee, string porcentaje, string monto)
        {
            bool existe = false;
            decimal montoit;
            try
            {
                montoit = decimal.Parse(monto, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                msgRespuesta = "No se pudo obtener monto para agregar impuesto.";
                return;
            }
            try
            {
                //SE AGREGA A NODO IMPUESTOS COMPROBANTE
                foreach (DataRow nodoImpuesto in dtImpuestosISR.Rows)
                {
                    if (nodoImpuesto["impuesto"].ToString() == porcentaje)
                    {
                        nodoImpuesto["base"] = ((decimal)nodoImpuesto["base"] + basee);
                        nodoImpuesto["monto"] = ((decimal)nodoImpuesto["monto"] + montoit);
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    dtImpuestosISR.Rows.Add(new object[] { basee, porcentaje, montoit });
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "No se pudo clasificar impuesto ISR. " + error.Message;
            }
        }
        /// <summary>
        /// Same grouping as the IVA version, applied to the withheld-IVA table.
        /// </summary>
        private void agregarImpuestoIVARetenido(decimal basee, string porcentaje, string monto)
        {
            bool existe = false;
            decimal montoit;
            try
            {
                montoit = decimal.Parse(monto, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                msgRespuesta = "No se pudo obtener monto para agregar impuesto.";
                return;
            }
            try
            {
                //SE AGREGA A NODO IMPUESTOS COMPROBANTE
                foreach (DataRow nodoImpuesto in dtImpuestosIVARetenido.Rows)
                {
                    if (nodoImpuesto["impuesto"].ToString() == porcentaje)
                    {
                        nodoImpuesto["base"] = ((decimal)nodoImpuesto["base"] + basee);
                        nodoImpuesto["monto"] = ((decimal)nodoImpuesto["monto"] + montoit);
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    dtImpuestosIVARetenido.Rows.Add(new object[] { basee, porcentaje, montoit });
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "No se pudo clasificar impuesto ISR. " + error.Message;
            }
        }

        /// <summary>
        /// Sums positive montodesc1 values into totalDescuento, and adds quantity times price
        /// rounded to two decimals into TBruto; cantidad 2 and precio 10.50 add 21.00. TBruto is
        /// later replaced by the SubTotal derived in CrearAtributosComprobante.
        /// </summary>
        private void calcularTotales()
        {
            totalDescuento = 0;
            TBruto = 0;
            foreach (DataRow drow in dtDetalle.Rows)
            {
                if (Convert.ToDecimal(clsUtilerias.esNulo(drow["montodesc1"].ToString(), "0")) > 0)
                {
                    totalDescuento += Convert.ToDecimal(drow["montodesc1"].ToString());
                }
                TBruto +=Convert.ToDecimal(string.Format("{0:#0.00}",(Convert.ToDecimal(drow["cantidad"]) * Convert.ToDecimal(drow["precio"]))));
            }
        }

        /// <summary>
        /// Computes the seal over the original string taken from the current XML, writes it into
        /// Sello and keeps it in cfdi.selloCFD. An empty password, a missing key source or a null
        /// seal returns null.
        /// </summary>
        private XmlElement SellarCFD(XmlElement NodoComprobante, string contrasenaKey)
        {
            try
            {
                SelloDigital miSellador = new SelloDigital();

                if (contrasenaKey == "")
                {
                    this.msgRespuesta = "Error contraseña key vacía";
                    return null;
                }

                // With the MS Access driver the key is read from a file in the sat folder under
                // the shared path; with any other driver it comes from the key data stored in the
                // options.
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    if (!File.Exists(clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\" + clsGlobales.Current.ArchivoKeyAccess))
                    {
                        msgRespuesta = "No existe archivo key.";
                        return null;
                    }
                    // GetCadenaOriginal4 receives the whole InnerXml, which at this point still
                    // carries the empty Sello and the unprefixed schemaLocation.
                    cfdi.selloCFD = miSellador.Sellar(new clsCFD().GetCadenaOriginal4(m_xmlDOM.InnerXml), clsGlobales.Current.rutaArchivosCompartidos + "\\sat\\" + clsGlobales.Current.ArchivoKeyAccess, contrasenaKey);
                }
                else {
                    if (opnFactura.ArchivoSQLKey == null) {
                        msgRespuesta = "Error archivoSQLkey es nulo.";
                        return null;
                    }
                    cfdi.selloCFD = miSellador.Sellar(new clsCFD().GetCadenaOriginal4(m_xmlDOM.InnerXml), opnFactura.ArchivoSQLKey, contrasenaKey);
                }
                // A null seal returns null without setting a new message, so msgRespuesta still
                // holds the XML dump.
                if (cfdi.selloCFD == null)
                {
                    return null;
                }
                NodoComprobante.SetAttribute("Sello", cfdi.selloCFD);

                return NodoComprobante;
            }
            catch (Exception error)
            {
                msgRespuesta = "Error Al intentar Sellar CFD. " + error.Message;
            }
            return null;
        }
    }
}

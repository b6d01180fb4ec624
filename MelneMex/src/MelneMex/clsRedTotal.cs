/*
 * Sends phone top-ups, service payments, balance queries, transaction lookups and reversals to a
 * SOAP web service. One mdlSolicitudRecarga object carries each request in and its outcome back.
 * Each public operation checks its input where needed, builds an XML string with one of the
 * CrearXML builders, sends it through wsTransaction, and passes the reply to LeerXml. LeerXml
 * fills rAutorizacion, rMensajeProveedor, rFolioProveedor and rExito on that same object. Only the
 * REDTOTAL provider has an XML path; top-ups for any other provider go through the second client's
 * HazRecarga. Exceptions caught inside an operation end up in msgRespuesta, and the operation
 * returns false or an empty string.
 */
using System;
using System.Xml;

namespace MelneMex
{
    /// <summary>
    /// Has no fields. Every method works only on the mdlSolicitudRecarga it is given. Each send
    /// first sets the static ServicePointManager.SecurityProtocol, which affects every later
    /// connection in the process.
    /// </summary>
    class clsRedTotal
    {

        /// <summary>
        /// Checks a service payment and normalizes it in place. It trims the reference, requires
        /// both amounts to parse as currency and to be equal, and requires a nonzero folioCaja. At
        /// the first failed check it writes msgRespuesta and returns false, leaving the later
        /// fields untouched.
        /// </summary>
        private bool validarPagoServicio(mdlSolicitudRecarga sr)
        {
            bool vl = false;

            // referenciaServicio must not be null, or Trim throws before any message is set.
            sr.referenciaServicio = sr.referenciaServicio.Trim();
            if (sr.referenciaServicio == "")
            {
                sr.msgRespuesta = "Introduzca referencia.";
                return vl;
            }

            double monto1 = 0;
            double monto2 = 0;
            // Parsing uses the current culture. Where the currency symbol is "$" and the group
            // separator is ",", the text "$1,250.50" parses to 1250.5.
            try
            {
                //verifica si el monto es de formato moneda
                monto1 = double.Parse(sr.monto1, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                sr.msgRespuesta = "Introduzca monto válido.";
                return vl;
            }

            try
            {
                //verifica si el monto es de formato moneda
                monto2 = double.Parse(sr.monto2, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                sr.msgRespuesta = "Introduzca monto2 válido.";
                return vl;
            }

            // Both values come from text, so "100" and "$100.00" are equal here.
            if (monto1 != monto2)
            {
                sr.msgRespuesta = "Montos no coinciden.";
                return vl;
            }

            // Only zero is rejected; any other value, including a negative one, passes.
            if (sr.folioCaja == 0)
            {
                sr.msgRespuesta = "Folio caja inválido.";
                return false;
            }

            //asigna los montos solo dígitos para enviar al servicio
            sr.monto1 = monto1.ToString();
            // Replaces the entered text with the plain number, so "$1,250.50" becomes "1250.5".
            // Trailing zeros and separators are dropped, and the request's Monto element is built
            // from this value.
            sr.monto2 = monto2.ToString();
            vl = true;
            return vl;
        }

        /// <summary>
        /// Resets the reference and both amounts to empty strings. After this, validarPagoServicio
        /// would reject the object for its missing reference.
        /// </summary>
        private void limpiarPagarServicio(mdlSolicitudRecarga sr)
        {
            sr.referenciaServicio = "";
            sr.monto1 = "";
            sr.monto2 = "";
        }

        /// <summary>
        /// Sends one service payment and returns true only when the reply's Confirmacion is "00".
        /// Validation must run first because it rewrites monto1 into the form the XML sends. The
        /// old response fields are then cleared and fechaTransaccion is stamped before the XML is
        /// built, which reads it as FechaVenta.
        /// </summary>
        public bool realizarPagoServicio(mdlSolicitudRecarga solicitud)
        {

            if (!validarPagoServicio(solicitud))
            {
                return false;
            }

            limpiarRespuesta(solicitud);

            // Day first with a 24-hour clock. The same format is used for every FechaInicio.
            solicitud.fechaTransaccion = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            try
            {

               
                // Set before the client is created, so the connection it opens uses TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                if (solicitud.proveedor == enumProveedor.REDTOTAL)
                {
                 
                    MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
                    // The request goes out as an XML string and the reply comes back as a string,
                    // which LeerXml parses into the response fields.
                    string resultado = wsr.wsTransaction(CrearXMLSolicitudPagoServicio(solicitud));
                    LeerXml(resultado, solicitud);
                    return solicitud.rExito;
                }
                else
                {
                    // Falls through to the final return false.
                    solicitud.msgRespuesta = "Sin procedimiento para este proveedor.";
                }
              


                
            }
            catch (Exception ex)
            {
                // Prefixes the exception text. The response fields keep whatever limpiarRespuesta
                // or LeerXml left in them.
                solicitud.msgRespuesta = "Al intentar realizar pago de servicio. " + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Polls for a service payment result, sleeping one second before each of up to 20
        /// attempts. It returns true as soon as one call and parse finish without an exception,
        /// whatever the Confirmacion value. The caller must still check rExito. LeerXml catches its
        /// own parse errors, so an unreadable reply also ends the loop with true.
        /// </summary>
        private bool solicitarResultadoPagoServicio(mdlSolicitudRecarga resp)
        {

            int intentos = 0;

            if (resp.proveedor != enumProveedor.REDTOTAL)
            {
                resp.msgRespuesta = "Sin procedimiento para este proveedor.";
                return false;
            }

            while (intentos < 20)
            {
                // Blocks the calling thread. With 20 failed attempts that adds about 20 seconds of
                // sleep on top of the call times.
                System.Threading.Thread.Sleep(1000);

                try
                {
                    
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
                    string msg = wsr.wsTransaction(CrearXMLConsultaPagoServicio(resp));
                    LeerXml(msg, resp);
                    return true;

                }
                catch (Exception ex)
                {
                    // Each failed attempt overwrites the previous message, and the message after
                    // the loop replaces the last one.
                    resp.msgRespuesta = "Al realizar recarga\n " + ex.Message;
                }

                intentos++;
            }

            resp.msgRespuesta = "Envío máximo de intentos superado.";
            return false;
        }

        /// <summary>
        /// Builds a SOLICITARPAGOSERVICIO element holding, in order, PuntoVenta, Password,
        /// Producto, Monto, FechaVenta, Referencia, Folio and FechaInicio. OuterXml returns the
        /// declaration followed by the root with no whitespace between elements. CreateTextNode
        /// escapes characters such as &amp; and &lt; in the values.
        /// </summary>
        private string CrearXMLSolicitudPagoServicio(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("SOLICITARPAGOSERVICIO");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);


            nodo = xDoc.CreateElement("Producto");
            // Underscores are removed from the product code, so "AB_100" is sent as "AB100".
            nodo.AppendChild(xDoc.CreateTextNode(sr.codigoProducto.Replace("_", "")));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Monto");
            nodo.AppendChild(xDoc.CreateTextNode(sr.monto1));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaVenta");
            // fechaTransaccion must already be set; realizarPagoServicio stamps it just before
            // this builder runs.
            nodo.AppendChild(xDoc.CreateTextNode(sr.fechaTransaccion));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Referencia");
            nodo.AppendChild(xDoc.CreateTextNode(sr.referenciaServicio));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Folio");
            nodo.AppendChild(xDoc.CreateTextNode(sr.folioCaja.ToString()));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaInicio");
            // Taken when the XML is built, so it can differ from FechaVenta by the time between
            // the two stamps.
            nodo.AppendChild(xDoc.CreateTextNode(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
            raiz.AppendChild(nodo);

            #endregion


            return xDoc.OuterXml;
        }

        /// <summary>
        /// Uses the same root name as the payment request but sends only PuntoVenta, Password,
        /// Referencia, FolioCaja and FechaInicio. The folio element here is named FolioCaja, not
        /// Folio.
        /// </summary>
        private string CrearXMLConsultaPagoServicio(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("SOLICITARPAGOSERVICIO");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Referencia");
            nodo.AppendChild(xDoc.CreateTextNode(sr.referenciaServicio));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FolioCaja");
            nodo.AppendChild(xDoc.CreateTextNode(sr.folioCaja.ToString()));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaInicio");
            nodo.AppendChild(xDoc.CreateTextNode(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
            raiz.AppendChild(nodo);

            #endregion


            return xDoc.OuterXml;
        }


        /// <summary>
        /// Sends one top-up. It runs the same validate, clear and stamp sequence as the service
        /// payment, then branches on proveedor. The REDTOTAL path goes through the XML service. Any
        /// other provider is sent to HazRecarga with user, password, carrier, phone and amount.
        /// </summary>
        public bool realizarRecarga(mdlSolicitudRecarga sr)
        {

            if (!validarRecarga(sr))
            {
                return false;
            }

            limpiarRespuesta(sr);

            sr.fechaTransaccion = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            try
            {

                
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                if (sr.proveedor == enumProveedor.REDTOTAL)
                {
                    
                    MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
                    string resultado = wsr.wsTransaction(CrearXMLRecarga(sr));
                    // The result follows the reply's confirmation, as read into rExito.
                    LeerXml(resultado, sr);
                    return sr.rExito;
                }
                else
                {
                    MelneMex.ServiceReference1.machineSoapClient machine = new MelneMex.ServiceReference1.machineSoapClient();
                    MelneMex.ServiceReference1.RecargaResponse resultado = new MelneMex.ServiceReference1.RecargaResponse();

                    // monto1 is not checked on this path. "150" converts to 150, while "150.5" or
                    // "$150" throws FormatException, which the catch below turns into
                    // msgRespuesta.
                    resultado = machine.HazRecarga(sr.usuario, sr.contrasena, sr.carrier, sr.telefono1, System.Convert.ToInt32(sr.monto1));
                    // Success here comes directly from the response's exito flag, not from a
                    // Confirmacion code.
                    sr.rExito = resultado.exito;
                    sr.rAutorizacion = resultado.autorizacion;
                    sr.rMensajeProveedor = resultado.mensaje;
                    sr.rFolioProveedor = resultado.folio;

                    return sr.rExito;
                }



            }
            catch (Exception ex)
            {
                sr.msgRespuesta = "Al realizar recarga\n " + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Checks top-up input: both phone numbers given and equal, a user and a till folio.
        /// </summary>
        private bool validarRecarga(mdlSolicitudRecarga sr)
        {
            //validar datos de entrada
            sr.telefono1 = sr.telefono1.Trim();
            // Both numbers are trimmed before they are compared, so "123 " and " 123" match.
            sr.telefono2 = sr.telefono2.Trim();

            if (sr.telefono1 == "")
            {
                sr.msgRespuesta = "Introduzca teléfono.";
                return false;
            }

            if (sr.telefono2 == "")
            {
                sr.msgRespuesta = "Introduzca teléfono.";
                return false;
            }

            if (sr.telefono1 != sr.telefono2)
            {
                sr.msgRespuesta = "Número de Teléfono no coincide.";
                return false;
            }

            if (sr.usuario == "")
            {
                sr.msgRespuesta = "Usuario inválido.";
                return false;
            }

            if (sr.folioCaja == 0)
            {
                sr.msgRespuesta = "Folio caja inválido.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds SOLICITARTRANSACCION with PuntoVenta, Password, Producto, FechaVenta, Telefono,
        /// Folio and FechaInicio. It has no Monto element, and Telefono is the trimmed telefono1.
        /// </summary>
        private string CrearXMLRecarga(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("SOLICITARTRANSACCION");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);


            nodo = xDoc.CreateElement("Producto");
            nodo.AppendChild(xDoc.CreateTextNode(sr.codigoProducto.Replace("_", "")));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.fechaTransaccion));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Telefono");
            nodo.AppendChild(xDoc.CreateTextNode(sr.telefono1));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Folio");
            nodo.AppendChild(xDoc.CreateTextNode(sr.folioCaja.ToString()));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaInicio");
            nodo.AppendChild(xDoc.CreateTextNode(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
            raiz.AppendChild(nodo);
            #endregion


            return xDoc.OuterXml;
        }

        /// <summary>
        /// Builds REVERSARTRANSACCION. Besides the credentials, it carries only FechaVenta and
        /// FolioCaja, taken from fechaTransaccion and folioCaja as they stand on the object when
        /// CrearReverso runs.
        /// </summary>
        private string CrearXMLReverso(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("REVERSARTRANSACCION");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);


            nodo = xDoc.CreateElement("FechaVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.fechaTransaccion));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FolioCaja");
            nodo.AppendChild(xDoc.CreateTextNode(sr.folioCaja.ToString()));
            raiz.AppendChild(nodo);


            #endregion


            return xDoc.OuterXml;
        }

        /// <summary>
        /// Requests the balance and turns the reply into a currency string. It strips the known
        /// tags, the text "TAE" and the user name, then parses whatever is left. With usuario "u1",
        /// the reply
        /// "&lt;RESPUESTA&gt;&lt;PuntoVenta&gt;u1&lt;/PuntoVenta&gt;&lt;Tipo&gt;TAE&lt;/Tipo&gt;&lt;Saldo&gt;1500.5&lt;/Saldo&gt;&lt;/RESPUESTA&gt;"
        /// reduces to "1500.5".
        /// </summary>
        public string Obtener_SaldoRedTotal(mdlSolicitudRecarga sr)
        {
            string resultado = "";
            
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Created outside the try, so an exception from the constructor reaches the caller.
            MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
            try
            {

                resultado = wsr.wsTransaction(CrearXMLSaldo(sr));

                resultado = resultado.Replace("<RESPUESTA>", "");
                resultado = resultado.Replace("</RESPUESTA>", "");
                resultado = resultado.Replace("<PuntoVenta>", "");
                resultado = resultado.Replace("</PuntoVenta>", "");
                resultado = resultado.Replace("TAE", "");
                resultado = resultado.Replace(sr.usuario, "");
                resultado = resultado.Replace("<Tipo>", "");
                resultado = resultado.Replace("</Tipo>", "");
                resultado = resultado.Replace("<Saldo>", "");
                resultado = resultado.Replace("</Saldo>", "");

                // Convert.ToSingle allows surrounding whitespace but no other leftover text, such
                // as an XML declaration or an extra element, and any such text throws into the
                // catch. {0:C} formats with the current culture, e.g. "$1,500.50".
                resultado = string.Format("{0:C}", Convert.ToSingle(resultado));

                return resultado;
            }
            catch (Exception ex)
            {
                // Appends resultado so the partly stripped reply can be seen. If the call itself
                // failed, resultado is still "".
                sr.msgRespuesta = "Error al obtener saldo.\r\nVerifique su usuario y/o contraseña.\r\nVerifique su conexión a internet.\r\n" + ex.Message + "\r\n"  + resultado;

            }
            return "";
        }

        /// <summary>
        /// Builds SALDO with PuntoVenta, Password, FechaInicio and a fixed Tipo of "TAE". That same
        /// literal is stripped from the reply in Obtener_SaldoRedTotal.
        /// </summary>
        private string CrearXMLSaldo(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("SALDO");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FechaInicio");
            nodo.AppendChild(xDoc.CreateTextNode(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Tipo");
            nodo.AppendChild(xDoc.CreateTextNode("TAE"));
            raiz.AppendChild(nodo);

            #endregion


            return xDoc.OuterXml;
        }

        /// <summary>
        /// Looks up a transaction by phone and till folio and writes a readable summary into
        /// msgRespuesta. It returns nothing, so callers read rExito and the other response fields.
        /// An empty telefono1 returns at once with msgRespuesta unchanged.
        /// </summary>
        public void ConsultarTransaccion(mdlSolicitudRecarga sr)
        {
            if (sr.telefono1 == "")
            {
                return;
            }

         
            if (sr.proveedor == enumProveedor.REDTOTAL)
            {
                try
                {
                   
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
                    string res = wsr.wsTransaction(CrearXMLConsultaTransaccion(sr));
                    LeerXml(res, sr);
                    // Descripcion "Aprobada", Confirmacion "00" and Folio "123" give "Resultado de
                    // consulta:\r\nAprobada\r\nConfirmacion: 00\r\nFolio: 123\r\n".
                    sr.msgRespuesta = "Resultado de consulta:\r\n" + sr.rMensajeProveedor + "\r\nConfirmacion: " + sr.rAutorizacion + "\r\nFolio: " + sr.rFolioProveedor + "\r\n";
                }
                catch (Exception ex)
                {
                    sr.msgRespuesta = "Error Consultando transacción\r\n" + ex.Message;
                }
            }
            else
            {
                sr.msgRespuesta = "Sin procedimiento para este proveedor.";
                return;
            }
        }

        /// <summary>
        /// Builds CONSULTARTRANSACCION with PuntoVenta, Password, Telefono and FolioCaja; no date
        /// element is sent.
        /// </summary>
        private string CrearXMLConsultaTransaccion(mdlSolicitudRecarga sr)
        {
            XmlDocument xDoc = new XmlDocument();

            //Añade la declaración XML al principio.
            XmlNode declaracion = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(declaracion);

            //Añade nodo raíz.
            XmlNode raiz = xDoc.CreateElement("CONSULTARTRANSACCION");
            xDoc.AppendChild(raiz);

            XmlNode nodo;

            #region etiquetado del XML

            //nodos hijos
            nodo = xDoc.CreateElement("PuntoVenta");
            nodo.AppendChild(xDoc.CreateTextNode(sr.usuario));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Password");
            nodo.AppendChild(xDoc.CreateTextNode(sr.contrasena));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("Telefono");
            nodo.AppendChild(xDoc.CreateTextNode(sr.telefono1));
            raiz.AppendChild(nodo);

            nodo = xDoc.CreateElement("FolioCaja");
            nodo.AppendChild(xDoc.CreateTextNode(sr.folioCaja.ToString()));
            raiz.AppendChild(nodo);

            #endregion

            return xDoc.OuterXml;
        }

        /// <summary>
        /// Sends a reversal and overwrites msgRespuesta on every path, with the reply summary, a
        /// no-provider message or the error text. Success is visible only through rExito.
        /// </summary>
        public void CrearReverso(mdlSolicitudRecarga sr)
        {
            try
            {
                if (sr.proveedor == enumProveedor.REDTOTAL)
                {
                    
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    MelneMex.srRedTotal.wsTransactionsSoapClient wsr = new MelneMex.srRedTotal.wsTransactionsSoapClient();
                    string resp = wsr.wsTransaction(CrearXMLReverso(sr));
                    LeerXml(resp, sr);
                    sr.msgRespuesta = sr.rMensajeProveedor + "\r\nConfirmacion: " + sr.rAutorizacion + "\r\nFolio: " + sr.rFolioProveedor + "\r\n";
                }
                else
                {
                    sr.msgRespuesta = "Sin procedimiento para este proveedor.";
                }

            }
            catch (Exception ex)
            {
                sr.msgRespuesta = "Error creando reverso\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// Resets the four response fields. Senders call it before building a request, and LeerXml
        /// calls it again, so no value from an earlier reply survives.
        /// </summary>
        private void limpiarRespuesta(mdlSolicitudRecarga sr)
        {
            sr.rFolioProveedor = "";
            sr.rAutorizacion = "";
            sr.rMensajeProveedor = "";
            sr.rExito = false;
        }

        /// <summary>
        /// Reads the reply as a stream, remembering the name of the last opened element and
        /// assigning each text node by that name. Only Confirmacion, Descripcion and Folio are
        /// used, at any depth.
        /// "&lt;R&gt;&lt;Confirmacion&gt;00&lt;/Confirmacion&gt;&lt;Descripcion&gt;OK&lt;/Descripcion&gt;&lt;Folio&gt;987&lt;/Folio&gt;&lt;/R&gt;"
        /// gives rAutorizacion "00", rExito true, rMensajeProveedor "OK" and rFolioProveedor "987".
        /// </summary>
        private bool LeerXml(string elXML, mdlSolicitudRecarga sr)
        {
            limpiarRespuesta(sr);

            try
            {

                System.IO.StringReader xmlSR;

                XmlTextReader xtR = null;

                //instancia de la clase stringreader para leer la respuesta del servicio
                xmlSR = new System.IO.StringReader(elXML);


                //la clase XmlTextReader provee un rapido acceso sin almacen en cache o estado de validación
                xtR = new System.Xml.XmlTextReader(xmlSR);

                // With no resolver, external resources named in the reply, such as an external
                // DTD, are not fetched.
                xtR.XmlResolver = null;

                // Whitespace between tags is not reported, so it cannot be assigned to the last
                // opened element as text.
                xtR.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

                // Stays set after an end tag, so any text after a closing tag counts toward the
                // last element opened.
                string elemento = "";
                while (xtR.Read())
                {
                    switch (xtR.NodeType)
                    {

                        case System.Xml.XmlNodeType.Element: // El tipo de nodo es un node de elemento
                            elemento = xtR.Name;
                            break;

                        case System.Xml.XmlNodeType.Text: //Muestra el texto de cada elemento

                            // If an element repeats, its last text wins. rExito, once set to true,
                            // is not reset by a later Confirmacion value.
                            switch (elemento)
                            {
                                case "Confirmacion":
                                    sr.rAutorizacion = xtR.Value;
                                    // Only the exact text "00" counts as success; "0" or " 00" do
                                    // not.
                                    if (sr.rAutorizacion == "00")
                                    {
                                        sr.rExito = true;
                                    }
                                    break;

                                case "Descripcion":
                                   
                                    sr.rMensajeProveedor = xtR.Value;
                                    break;

                                case "Folio":

                                    sr.rFolioProveedor = xtR.Value;
                                    break;
                            }

                            break;
                    }
                }
                return sr.rExito;
            }
            catch (Exception ex)
            {
                // Fields read before the parse error keep their values, but the return is false.
                sr.msgRespuesta = "Error \r\n. " + ex.Message;
                return false;
            }
        }

    }
}

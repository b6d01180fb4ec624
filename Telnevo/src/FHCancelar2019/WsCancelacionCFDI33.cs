// Client of the stamping provider's (Facture Hoy) SOAP service WsCancelacionCFDI33 (2019), in
// place of its missing generated Web Reference: only the operations the code calls.
namespace Telnevo.FHCancelar2019 {
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [System.Web.Services.WebServiceBinding(Name = "WsCancelacionCFDI33PortBinding", Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class WsCancelacionCFDI33 : SoapHttpClientProtocol {

        public WsCancelacionCFDI33() {
            // The code names no endpoint: it is read from this setting, empty (no Url) until app.config sets it.
            string url = System.Configuration.ConfigurationManager.AppSettings["Telnevo_FHCancelar2019_WsCancelacionCFDI33"];
            // IsNullOrEmpty treats a key set to an empty value like a missing one, leaving Url as
            // it was.
            if (!string.IsNullOrEmpty(url)) this.Url = url;
        }

        /// <summary>
        /// The first argument is the SOAPAction header. Literal use with Wrapped style writes one
        /// CancelarCFDI2022 element holding a child per parameter, in parameter order; Unqualified
        /// form sends those children with no namespace, and the result is read from the child
        /// element named return.
        /// </summary>
        [SoapDocumentMethod("urn:CancelarCFDI2022", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseCancelacionBO CancelarCFDI2022([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] byte[] xml, [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] byte[] certificado, [XmlElement(Form = XmlSchemaForm.Unqualified)] string llave, [XmlElement(Form = XmlSchemaForm.Unqualified)] string motivo, [XmlElement(Form = XmlSchemaForm.Unqualified)] string folioSustitucion) {
            // Invoke maps the values to the method's parameters by position, so this array must
            // list them in the signature's order. xml and certificado are raw bytes that the
            // serializer turns into base64 text; llave and motivo go as plain strings, and
            // idServicio is always written.
            object[] results = this.Invoke("CancelarCFDI2022", new object[] { usuario, contrasenia, idServicio, xml, certificado, llave, motivo, folioSustitucion });
            // results[0] holds the deserialized return element; if the response carries none it is
            // null, and the cast passes null through to the caller.
            return ((wsResponseCancelacionBO)(results[0]));
        }

        /// <summary>
        /// Same action-per-method scheme; this call takes the uuid as a string rather than document
        /// bytes.
        /// </summary>
        [SoapDocumentMethod("urn:RecuperarAcuseCancelacion", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseCancelacionBO RecuperarAcuseCancelacion([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified)] string uuid) {
            // uuid travels as a plain string child after usuario, contrasenia and idServicio, the
            // three parameters every method here starts with.
            object[] results = this.Invoke("RecuperarAcuseCancelacion", new object[] { usuario, contrasenia, idServicio, uuid });
            // Returns the same wsResponseCancelacionBO as CancelarCFDI2022, so acuse, codigoError
            // and the other fields are read the same way.
            return ((wsResponseCancelacionBO)(results[0]));
        }

        [SoapDocumentMethod("urn:AceptarRechazarCancelacion", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseAceptaRechazoBO AceptarRechazarCancelacion([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified)] string rfc, [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] byte[] certificado, [XmlElement(Form = XmlSchemaForm.Unqualified)] string llave, [XmlElement("uuids", Form = XmlSchemaForm.Unqualified)] uuid[] uuids) {
            // XmlElement("uuids") on the array writes each item as its own sibling uuids element,
            // with no enclosing array element: two items give two uuids elements, each holding
            // uuid and respuesta children, and an empty array gives none.
            object[] results = this.Invoke("AceptarRechazarCancelacion", new object[] { usuario, contrasenia, idServicio, rfc, certificado, llave, uuids });
            // Unlike the cancellation calls, the result is a wsResponseAceptaRechazoBO: a message
            // plus raw respuesta bytes.
            return ((wsResponseAceptaRechazoBO)(results[0]));
        }

        /// <summary>
        /// Each method's SoapDocumentMethod names its own action and the same request and response
        /// namespace.
        /// </summary>
        [SoapDocumentMethod("urn:ObtieneStatusCFDI", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseStatusBO ObtieneStatusCFDI([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] byte[] xml) {
            // The document goes as base64 bytes, as in CancelarCFDI2022; the status comes back as
            // mensaje and respuesta bytes.
            object[] results = this.Invoke("ObtieneStatusCFDI", new object[] { usuario, contrasenia, idServicio, xml });
            return ((wsResponseStatusBO)(results[0]));
        }

        [SoapDocumentMethod("urn:ObtienePeticionesPendientes", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponsePendientesBO ObtienePeticionesPendientes([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified)] string rfcReceptor) {
            // rfcReceptor goes as plain text; the reply carries its data in the pendientes byte
            // array.
            object[] results = this.Invoke("ObtienePeticionesPendientes", new object[] { usuario, contrasenia, idServicio, rfcReceptor });
            // The cast yields null when the reply holds no return element, as for the other calls.
            return ((wsResponsePendientesBO)(results[0]));
        }
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponseCancelacionBO {
        /// <summary>
        /// acuse is decoded from base64 back to bytes by the serializer; when the element is absent
        /// it stays null.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] acuse;
        /// <summary>
        /// codigoError and isError are value types: with their elements absent they read as 0 and
        /// false, values that also look like a reply with no error.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int codigoError;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string estatusCancelacion;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool isError;
        /// <summary>
        /// mensaje stays null when the element is absent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mensaje;
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponseAceptaRechazoBO {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mensaje;
        /// <summary>
        /// respuesta holds bytes decoded from base64; this type gives no layout for them, so
        /// turning them into text is left to the reader.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] respuesta;
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponseStatusBO {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mensaje;
        /// <summary>
        /// Same pair as wsResponseAceptaRechazoBO: a text message and base64-decoded bytes.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] respuesta;
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponsePendientesBO {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mensaje;
        /// <summary>
        /// pendientes is decoded from base64 into bytes like respuesta in the other reply types.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] pendientes;
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class uuid {
        /// <summary>
        /// A C# member may not share its enclosing type's name, so the field is called uuid1 and
        /// XmlElement("uuid") restores the element name on the wire.
        /// </summary>
        [XmlElement("uuid", Form = XmlSchemaForm.Unqualified)] public string uuid1;
        /// <summary>
        /// respuesta travels as text inside each uuids element sent by AceptarRechazarCancelacion.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string respuesta;
    }

    public partial class CancelarCFDIXMLFirmado2022CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Each of these argument types only passes the error, the cancel flag and the user state
        /// to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState; the
        /// internal constructor lets only code in this assembly create them.
        /// </summary>
        internal CancelarCFDIXMLFirmado2022CompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDI2022CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// These args declare no Result member; the reply of a cancellation is returned by the
        /// synchronous CancelarCFDI2022 above.
        /// </summary>
        internal CancelarCFDI2022CompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDICA2022CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelarCFDICA2022CompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelarCFDICompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDICAEstatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelarCFDICAEstatusCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDIEstatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelarCFDIEstatusCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CancelarCFDICACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelarCFDICACompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ObtieneStatusCFDICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// As with the cancellation args, no status result is carried here; ObtieneStatusCFDI
        /// returns it directly.
        /// </summary>
        internal ObtieneStatusCFDICompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ObtienePeticionesPendientesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ObtienePeticionesPendientesCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ObtieneRelacionadosCFDICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ObtieneRelacionadosCFDICompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ObtieneRelacionadosCFDICACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ObtieneRelacionadosCFDICACompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AceptarRechazarCancelacionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds no wsResponseAceptaRechazoBO; the reply comes back from the synchronous
        /// AceptarRechazarCancelacion.
        /// </summary>
        internal AceptarRechazarCancelacionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AceptarRechazarCancelacion40CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal AceptarRechazarCancelacion40CompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AceptarRechazarCancelacionCACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal AceptarRechazarCancelacionCACompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class AceptarRechazarCancelacionCA40CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal AceptarRechazarCancelacionCA40CompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class RecuperarAcuseCancelacionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Like the others, a completion notice without the acuse; RecuperarAcuseCancelacion
        /// returns that reply directly.
        /// </summary>
        internal RecuperarAcuseCancelacionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}

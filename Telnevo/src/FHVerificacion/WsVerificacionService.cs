// Client of the stamping provider's (Facture Hoy) SOAP service WsVerificacionService, in place of
// its missing generated Web Reference: only the operation the code calls.
namespace Telnevo.FHVerificacion {
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [System.Web.Services.WebServiceBinding(Name = "WsVerificacionServicePortBinding", Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class WsVerificacionService : SoapHttpClientProtocol {

        /// <summary>
        /// Only Url is configured here; the other client settings keep their defaults.
        /// </summary>
        public WsVerificacionService() {
            // The code names no endpoint: it is read from this setting, empty (no Url) until app.config sets it.
            string url = System.Configuration.ConfigurationManager.AppSettings["Telnevo_FHVerificacion_WsVerificacionService"];
            // An empty or absent setting leaves Url for the caller to assign before
            // VerificarCFDIToken runs.
            if (!string.IsNullOrEmpty(url)) this.Url = url;
        }

        /// <summary>
        /// Document/literal wrapped with SOAPAction urn:VerificarCFDIToken; the four arguments
        /// become unqualified child elements, with token sent as plain text rather than base64.
        /// </summary>
        [SoapDocumentMethod("urn:VerificarCFDIToken", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseConsultaBO VerificarCFDIToken([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified)] string token) {
            // Values are matched to parameters by position, so this order must follow the method
            // signature; a SOAP fault is thrown as a SoapException.
            object[] results = this.Invoke("VerificarCFDIToken", new object[] { usuario, contrasenia, idServicio, token });
            // results[0] is the single return element, deserialized as wsResponseConsultaBO.
            return ((wsResponseConsultaBO)(results[0]));
        }
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponseConsultaBO {
        /// <summary>
        /// XML holds the decoded bytes of the base64 element.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] XML;
        /// <summary>
        /// An absent isError element reads as false, and an absent message as null.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool isError;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string message;
    }

    public partial class VerificarCFDICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only forwards to the base constructor; it has no result property.
        /// </summary>
        internal VerificarCFDICompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class VerificarCFDITokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same as the type above, under the name that carries the Token suffix.
        /// </summary>
        internal VerificarCFDITokenCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}

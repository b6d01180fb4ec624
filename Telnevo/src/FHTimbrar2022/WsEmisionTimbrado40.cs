// Client of the stamping provider's (Facture Hoy) SOAP service WsEmisionTimbrado40, in place of
// its missing generated Web Reference: only the operation the code calls.
namespace Telnevo.FHTimbrar2022 {
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [System.Web.Services.WebServiceBinding(Name = "WsEmisionTimbrado40PortBinding", Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class WsEmisionTimbrado40 : SoapHttpClientProtocol {

        /// <summary>
        /// Only Url is set here; every other SoapHttpClientProtocol property keeps its default
        /// until the caller changes it.
        /// </summary>
        public WsEmisionTimbrado40() {
            // The code names no endpoint: it is read from this setting, empty (no Url) until app.config sets it.
            string url = System.Configuration.ConfigurationManager.AppSettings["Telnevo_FHTimbrar2022_WsEmisionTimbrado40"];
            // Without a non-empty setting, Url has to be assigned by the caller before
            // EmitirTimbrar is called.
            if (!string.IsNullOrEmpty(url)) this.Url = url;
        }

        /// <summary>
        /// Document/literal wrapped with SOAPAction urn:EmitirTimbrar; usuario, contrasenia,
        /// idServicio and xml become unqualified child elements, and xml, being base64Binary,
        /// travels as the base64 text of the given bytes.
        /// </summary>
        [SoapDocumentMethod("urn:EmitirTimbrar", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsResponseBO EmitirTimbrar([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia, [XmlElement(Form = XmlSchemaForm.Unqualified)] int idServicio, [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] byte[] xml) {
            // The array order must match the parameter order, because Invoke pairs values with
            // parameters by position; the call blocks until the reply arrives or fails.
            object[] results = this.Invoke("EmitirTimbrar", new object[] { usuario, contrasenia, idServicio, xml });
            // results[0] is the single return element, read as wsResponseBO.
            return ((wsResponseBO)(results[0]));
        }
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsResponseBO {
        /// <summary>
        /// The base64 text of the reply is decoded back into bytes here.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] XML;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int codigoError;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string folioUDDI;
        /// <summary>
        /// isError and codigoError are separate elements; if the reply leaves them out they read
        /// false and 0, which looks the same as a success.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool isError;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string message;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string selloDigitalTimbreSAT;
    }

    public partial class EmitirTimbrarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Carries only the error, cancellation flag and user state given to the base class.
        /// </summary>
        internal EmitirTimbrarCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}

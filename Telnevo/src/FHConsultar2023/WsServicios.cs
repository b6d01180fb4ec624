// Client of the stamping provider's (Facture Hoy) SOAP service WsServicios, in place of its
// missing generated Web Reference: only the operation the code calls.
namespace Telnevo.FHConsultar2023 {
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [System.Web.Services.WebServiceBinding(Name = "WsServiciosPortBinding", Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class WsServicios : SoapHttpClientProtocol {

        /// <summary>
        /// Sets nothing besides Url, so timeout, credentials and proxy keep the
        /// SoapHttpClientProtocol defaults, and a caller can still assign Url after construction.
        /// </summary>
        public WsServicios() {
            // The code names no endpoint: it is read from this setting, empty (no Url) until app.config sets it.
            string url = System.Configuration.ConfigurationManager.AppSettings["Telnevo_FHConsultar2023_WsServicios"];
            // With the setting absent or empty, Url keeps whatever the base class left, so the
            // caller has to assign Url before calling obtenerServicios.
            if (!string.IsNullOrEmpty(url)) this.Url = url;
        }

        /// <summary>
        /// Document/literal wrapped: the call goes out as an obtenerServicios element in the given
        /// namespace, with unqualified child elements usuario and contrasenia, and SOAPAction
        /// urn:obtenerServicios.
        /// </summary>
        [SoapDocumentMethod("urn:obtenerServicios", RequestNamespace = "http://cfdi.ws2.facturehoy.certus.com/", ResponseNamespace = "http://cfdi.ws2.facturehoy.certus.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public wsServicioBO obtenerServicios([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario, [XmlElement(Form = XmlSchemaForm.Unqualified)] string contrasenia) {
            // Invoke finds this method's metadata by the name given, so it must match the method
            // name, and it serializes the array by position; the call is synchronous, and a SOAP
            // fault surfaces as a SoapException.
            object[] results = this.Invoke("obtenerServicios", new object[] { usuario, contrasenia });
            // The wrapped response has the single part return, so results[0] is that element
            // deserialized as wsServicioBO.
            return ((wsServicioBO)(results[0]));
        }
    }

    [XmlType(Namespace = "http://cfdi.ws2.facturehoy.certus.com/")]
    public partial class wsServicioBO {
        [XmlElement("array", Form = XmlSchemaForm.Unqualified)] public wsServicioBO[] array;
        /// <summary>
        /// Each int field reads 0 and each string field null when the response leaves its element
        /// out.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int cantidadCFDI;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int folioFinal;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int folioInicial;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int idProcess;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mensaje;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string nombreServicio;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string serie;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int ultimoFolioUsado;
    }

    public partial class obtenerServiciosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only forwards to the base constructor; it carries no result value.
        /// </summary>
        internal obtenerServiciosCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}

// Message contracts of the unused ServiceReference2error service reference, as far as its interface ServiceSoap names them
// (svcutil shape for an ASMX service). No client: nothing in the program calls this service.
namespace MelneMex.ServiceReference2error {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class wsTransactionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="wsTransaction", Namespace="https://www.prepago.com.mx/webservice", Order=0)]
        public MelneMex.ServiceReference2error.wsTransactionRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.prepago.com.mx/webservice")]
    public partial class wsTransactionRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class wsTransactionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="wsTransactionResponse", Namespace="https://www.prepago.com.mx/webservice", Order=0)]
        public MelneMex.ServiceReference2error.wsTransactionResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.prepago.com.mx/webservice")]
    public partial class wsTransactionResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string wsTransactionResult;
    }
}

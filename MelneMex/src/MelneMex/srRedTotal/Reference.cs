// Client and message contracts of the Red Total service reference (srRedTotal.wsTransactionsSoap), in the
// shape svcutil generates for an ASMX service. clsRedTotal calls only wsTransaction(string) and reads the
// XML text it returns.
namespace MelneMex.srRedTotal {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class wsTransactionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="wsTransaction", Namespace="http://tempuri.org/", Order=0)]
        public MelneMex.srRedTotal.wsTransactionRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class wsTransactionRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class wsTransactionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="wsTransactionResponse", Namespace="http://tempuri.org/", Order=0)]
        public MelneMex.srRedTotal.wsTransactionResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class wsTransactionResponseBody {
        /// <summary>
        /// Read back as a plain string, so the returned XML stays text for the caller to parse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string wsTransactionResult;
    }

    public partial class wsTransactionsSoapClient : System.ServiceModel.ClientBase<MelneMex.srRedTotal.wsTransactionsSoap>, MelneMex.srRedTotal.wsTransactionsSoap {

        /// <summary>
        /// ClientBase's parameterless constructor takes the endpoint from the application's
        /// configuration; it throws when the file holds no client endpoint for this contract, or
        /// more than one.
        /// </summary>
        public wsTransactionsSoapClient() {
        }

        /// <summary>
        /// Explicit interface member: it sends the whole message contract through the channel and
        /// is reachable only through a cast to wsTransactionsSoap.
        /// </summary>
        MelneMex.srRedTotal.wsTransactionResponse MelneMex.srRedTotal.wsTransactionsSoap.wsTransaction(MelneMex.srRedTotal.wsTransactionRequest request) {
            return base.Channel.wsTransaction(request);
        }

        public string wsTransaction(string xml) {
            MelneMex.srRedTotal.wsTransactionRequest inValue = new MelneMex.srRedTotal.wsTransactionRequest();
            inValue.Body = new MelneMex.srRedTotal.wsTransactionRequestBody();
            inValue.Body.xml = xml;
            // The cast routes the call through the explicit member above; the string overload only
            // wraps xml into the request body and unwraps wsTransactionResult. A null xml sends no
            // xml element, since EmitDefaultValue is false.
            MelneMex.srRedTotal.wsTransactionResponse retVal = ((MelneMex.srRedTotal.wsTransactionsSoap)(this)).wsTransaction(inValue);
            return retVal.Body.wsTransactionResult;
        }
    }
}

namespace MelneMex.srTestRedTotal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://www.prepago.com.mx/webservice", ConfigurationName="srTestRedTotal.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://www.prepago.com.mx/webservice/wsTransaction", ReplyAction="*")]
        MelneMex.srTestRedTotal.wsTransactionResponse wsTransaction(MelneMex.srTestRedTotal.wsTransactionRequest request);
    }
}

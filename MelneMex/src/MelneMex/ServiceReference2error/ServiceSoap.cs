namespace MelneMex.ServiceReference2error {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://www.prepago.com.mx/webservice", ConfigurationName="ServiceReference2error.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://www.prepago.com.mx/webservice/wsTransaction", ReplyAction="*")]
        MelneMex.ServiceReference2error.wsTransactionResponse wsTransaction(MelneMex.ServiceReference2error.wsTransactionRequest request);
    }
}

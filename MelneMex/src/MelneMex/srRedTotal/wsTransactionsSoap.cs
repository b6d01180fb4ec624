namespace MelneMex.srRedTotal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="srRedTotal.wsTransactionsSoap")]
    public interface wsTransactionsSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/wsTransaction", ReplyAction="*")]
        MelneMex.srRedTotal.wsTransactionResponse wsTransaction(MelneMex.srRedTotal.wsTransactionRequest request);
    }
}

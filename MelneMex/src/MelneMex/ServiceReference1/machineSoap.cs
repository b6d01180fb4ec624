namespace MelneMex.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://draterel.org/", ConfigurationName="ServiceReference1.machineSoap")]
    public interface machineSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/HazRecarga", ReplyAction="*")]
        MelneMex.ServiceReference1.HazRecargaResponse HazRecarga(MelneMex.ServiceReference1.HazRecargaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/HazSreRecarga", ReplyAction="*")]
        MelneMex.ServiceReference1.HazSreRecargaResponse HazSreRecarga(MelneMex.ServiceReference1.HazSreRecargaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/Reload", ReplyAction="*")]
        MelneMex.ServiceReference1.ReloadResponse Reload(MelneMex.ServiceReference1.ReloadRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/ChkPassword", ReplyAction="*")]
        MelneMex.ServiceReference1.ChkPasswordResponse ChkPassword(MelneMex.ServiceReference1.ChkPasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/ChkLicence", ReplyAction="*")]
        MelneMex.ServiceReference1.ChkLicenceResponse ChkLicence(MelneMex.ServiceReference1.ChkLicenceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/BindLicenceToUser", ReplyAction="*")]
        MelneMex.ServiceReference1.BindLicenceToUserResponse BindLicenceToUser(MelneMex.ServiceReference1.BindLicenceToUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/CheckDistributor", ReplyAction="*")]
        MelneMex.ServiceReference1.CheckDistributorResponse CheckDistributor(MelneMex.ServiceReference1.CheckDistributorRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/GetTransactionResult", ReplyAction="*")]
        MelneMex.ServiceReference1.GetTransactionResultResponse GetTransactionResult(MelneMex.ServiceReference1.GetTransactionResultRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/GetLastTransactionResult", ReplyAction="*")]
        MelneMex.ServiceReference1.GetLastTransactionResultResponse GetLastTransactionResult(MelneMex.ServiceReference1.GetLastTransactionResultRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/GetBalance", ReplyAction="*")]
        MelneMex.ServiceReference1.GetBalanceResponse GetBalance(MelneMex.ServiceReference1.GetBalanceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/GetProductList", ReplyAction="*")]
        MelneMex.ServiceReference1.GetProductListResponse GetProductList(MelneMex.ServiceReference1.GetProductListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/GetTransactions", ReplyAction="*")]
        MelneMex.ServiceReference1.GetTransactionsResponse GetTransactions(MelneMex.ServiceReference1.GetTransactionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/PayNotification", ReplyAction="*")]
        MelneMex.ServiceReference1.PayNotificationResponse PayNotification(MelneMex.ServiceReference1.PayNotificationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://draterel.org/Transaction", ReplyAction="*")]
        MelneMex.ServiceReference1.TransactionResponse Transaction(MelneMex.ServiceReference1.TransactionRequest request);
    }
}

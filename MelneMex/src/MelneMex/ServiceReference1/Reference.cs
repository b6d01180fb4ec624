namespace MelneMex.ServiceReference1 {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://recargas-service.example/")]
    public class GetBalanceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetBalanceResult;
        
        public GetBalanceResponseBody() {
        }
        
        public GetBalanceResponseBody(string GetBalanceResult) {
            this.GetBalanceResult = GetBalanceResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class machineSoapClient : System.ServiceModel.ClientBase<machineSoap>, machineSoap {
        
        public machineSoapClient() {
        }
        
        public machineSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public machineSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public machineSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public machineSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HazRecargaResponse machineSoap.HazRecarga(HazRecargaRequest request) {
            return base.Channel.HazRecarga(request);
        }
        
        public RecargaResponse HazRecarga(string usuario, string password, string carrier, string celular, int monto) {
            HazRecargaRequest inValue = new HazRecargaRequest();
            inValue.Body = new HazRecargaRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            inValue.Body.carrier = carrier;
            inValue.Body.celular = celular;
            inValue.Body.monto = monto;
            HazRecargaResponse retVal = ((machineSoap)(this)).HazRecarga(inValue);
            return retVal.Body.HazRecargaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HazSreRecargaResponse machineSoap.HazSreRecarga(HazSreRecargaRequest request) {
            return base.Channel.HazSreRecarga(request);
        }
        
        public RecargaResponse HazSreRecarga(string usuario, string password, string carrier, string celular, int monto, bool sre) {
            HazSreRecargaRequest inValue = new HazSreRecargaRequest();
            inValue.Body = new HazSreRecargaRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            inValue.Body.carrier = carrier;
            inValue.Body.celular = celular;
            inValue.Body.monto = monto;
            inValue.Body.sre = sre;
            HazSreRecargaResponse retVal = ((machineSoap)(this)).HazSreRecarga(inValue);
            return retVal.Body.HazSreRecargaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReloadResponse machineSoap.Reload(ReloadRequest request) {
            return base.Channel.Reload(request);
        }
        
        public ReloadRes Reload(string usuario, string password, string carrier, string celular, int monto) {
            ReloadRequest inValue = new ReloadRequest();
            inValue.Body = new ReloadRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            inValue.Body.carrier = carrier;
            inValue.Body.celular = celular;
            inValue.Body.monto = monto;
            ReloadResponse retVal = ((machineSoap)(this)).Reload(inValue);
            return retVal.Body.ReloadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChkPasswordResponse machineSoap.ChkPassword(ChkPasswordRequest request) {
            return base.Channel.ChkPassword(request);
        }
        
        public bool ChkPassword(string usuario, string password) {
            ChkPasswordRequest inValue = new ChkPasswordRequest();
            inValue.Body = new ChkPasswordRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            ChkPasswordResponse retVal = ((machineSoap)(this)).ChkPassword(inValue);
            return retVal.Body.ChkPasswordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChkLicenceResponse machineSoap.ChkLicence(ChkLicenceRequest request) {
            return base.Channel.ChkLicence(request);
        }
        
        public bool ChkLicence(string usuario, string password, string licence) {
            ChkLicenceRequest inValue = new ChkLicenceRequest();
            inValue.Body = new ChkLicenceRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            inValue.Body.licence = licence;
            ChkLicenceResponse retVal = ((machineSoap)(this)).ChkLicence(inValue);
            return retVal.Body.ChkLicenceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BindLicenceToUserResponse machineSoap.BindLicenceToUser(BindLicenceToUserRequest request) {
            return base.Channel.BindLicenceToUser(request);
        }
        
        public bool BindLicenceToUser(string admin, string adminPsw, string usuario, string licence) {
            BindLicenceToUserRequest inValue = new BindLicenceToUserRequest();
            inValue.Body = new BindLicenceToUserRequestBody();
            inValue.Body.admin = admin;
            inValue.Body.adminPsw = adminPsw;
            inValue.Body.usuario = usuario;
            inValue.Body.licence = licence;
            BindLicenceToUserResponse retVal = ((machineSoap)(this)).BindLicenceToUser(inValue);
            return retVal.Body.BindLicenceToUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDistributorResponse machineSoap.CheckDistributor(CheckDistributorRequest request) {
            return base.Channel.CheckDistributor(request);
        }
        
        public CheckDistResponse CheckDistributor(string carrier, string cell, int amount) {
            CheckDistributorRequest inValue = new CheckDistributorRequest();
            inValue.Body = new CheckDistributorRequestBody();
            inValue.Body.carrier = carrier;
            inValue.Body.cell = cell;
            inValue.Body.amount = amount;
            CheckDistributorResponse retVal = ((machineSoap)(this)).CheckDistributor(inValue);
            return retVal.Body.CheckDistributorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionResultResponse machineSoap.GetTransactionResult(GetTransactionResultRequest request) {
            return base.Channel.GetTransactionResult(request);
        }
        
        public RecargaResponse GetTransactionResult(string usuario, string password, string folio) {
            GetTransactionResultRequest inValue = new GetTransactionResultRequest();
            inValue.Body = new GetTransactionResultRequestBody();
            inValue.Body.usuario = usuario;
            inValue.Body.password = password;
            inValue.Body.folio = folio;
            GetTransactionResultResponse retVal = ((machineSoap)(this)).GetTransactionResult(inValue);
            return retVal.Body.GetTransactionResultResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLastTransactionResultResponse machineSoap.GetLastTransactionResult(GetLastTransactionResultRequest request) {
            return base.Channel.GetLastTransactionResult(request);
        }
        
        public string GetLastTransactionResult(string user, string password) {
            GetLastTransactionResultRequest inValue = new GetLastTransactionResultRequest();
            inValue.Body = new GetLastTransactionResultRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            GetLastTransactionResultResponse retVal = ((machineSoap)(this)).GetLastTransactionResult(inValue);
            return retVal.Body.GetLastTransactionResultResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBalanceResponse machineSoap.GetBalance(GetBalanceRequest request) {
            return base.Channel.GetBalance(request);
        }
        
        public string GetBalance(string user, string password) {
            GetBalanceRequest inValue = new GetBalanceRequest();
            inValue.Body = new GetBalanceRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            GetBalanceResponse retVal = ((machineSoap)(this)).GetBalance(inValue);
            return retVal.Body.GetBalanceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductListResponse machineSoap.GetProductList(GetProductListRequest request) {
            return base.Channel.GetProductList(request);
        }
        
        public string GetProductList(string user, string password) {
            GetProductListRequest inValue = new GetProductListRequest();
            inValue.Body = new GetProductListRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            GetProductListResponse retVal = ((machineSoap)(this)).GetProductList(inValue);
            return retVal.Body.GetProductListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionsResponse machineSoap.GetTransactions(GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public string GetTransactions(string user, string password, string ddMMyyyy) {
            GetTransactionsRequest inValue = new GetTransactionsRequest();
            inValue.Body = new GetTransactionsRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            inValue.Body.ddMMyyyy = ddMMyyyy;
            GetTransactionsResponse retVal = ((machineSoap)(this)).GetTransactions(inValue);
            return retVal.Body.GetTransactionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PayNotificationResponse machineSoap.PayNotification(PayNotificationRequest request) {
            return base.Channel.PayNotification(request);
        }
        
        public PayNotificationRes PayNotification(string user, string password, string ddMMyyyyHHmmss, string bank, string reference, int amount, string carrier) {
            PayNotificationRequest inValue = new PayNotificationRequest();
            inValue.Body = new PayNotificationRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            inValue.Body.ddMMyyyyHHmmss = ddMMyyyyHHmmss;
            inValue.Body.bank = bank;
            inValue.Body.reference = reference;
            inValue.Body.amount = amount;
            inValue.Body.carrier = carrier;
            PayNotificationResponse retVal = ((machineSoap)(this)).PayNotification(inValue);
            return retVal.Body.PayNotificationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransactionResponse machineSoap.Transaction(TransactionRequest request) {
            return base.Channel.Transaction(request);
        }
        
        public string Transaction(string user, string password, string ddmmyyyy, int authorization) {
            TransactionRequest inValue = new TransactionRequest();
            inValue.Body = new TransactionRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            inValue.Body.ddmmyyyy = ddmmyyyy;
            inValue.Body.authorization = authorization;
            TransactionResponse retVal = ((machineSoap)(this)).Transaction(inValue);
            return retVal.Body.TransactionResult;
        }
    }
}

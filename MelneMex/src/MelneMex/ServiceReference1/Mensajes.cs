// Message contracts of the SITAE service reference (ServiceReference1.machineSoap), in the shape svcutil
// generates for an ASMX service: one wrapper per request and response, whose Body holds the parameters or
// the result. Written from the client in Reference.cs, which fills and reads them.
namespace MelneMex.ServiceReference1 {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HazRecargaRequest {
        /// <summary>
        /// With IsWrapped=false WCF adds no wrapper of its own, so this single member is written
        /// straight into the SOAP body as an element named HazRecarga in the service namespace;
        /// that element stands in for the operation wrapper an ASMX service expects, and the fields
        /// of HazRecargaRequestBody become its children.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HazRecarga", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.HazRecargaRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class HazRecargaRequestBody {
        /// <summary>
        /// Order fixes the sequence of child elements: usuario, password, carrier, celular, then
        /// monto. The serializer writes them in Order sequence, not declaration order, so changing
        /// a number or inserting a member changes the XML the service receives.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        /// <summary>
        /// EmitDefaultValue=false drops only the default value: a null password sends no password
        /// element at all, while an empty string is still written as an empty element, so the
        /// service sees two different requests.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string carrier;
        /// <summary>
        /// The element name comes from the field name because no Name is given; renaming celular in
        /// C# renames the element on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string celular;
        /// <summary>
        /// No EmitDefaultValue=false here, so the int is written even at its default: monto 0 still
        /// sends a monto element holding 0, and 50 sends 50. Being an int, the amount carries no
        /// fraction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int monto;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HazRecargaResponse {
        /// <summary>
        /// On reading, the serializer looks for an element named HazRecargaResponse in the service
        /// namespace and fills Body from it; if no such element arrives, Body stays null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HazRecargaResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.HazRecargaResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class HazRecargaResponseBody {
        /// <summary>
        /// EmitDefaultValue governs writing only; when reading, an absent HazRecargaResult element
        /// leaves this field null rather than an empty RecargaResponse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public RecargaResponse HazRecargaResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HazSreRecargaRequest {
        /// <summary>
        /// Same members as HazRecarga plus sre, but under its own element name HazSreRecarga; the
        /// body element name is part of what marks the operation inside the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HazSreRecarga", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.HazSreRecargaRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class HazSreRecargaRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        /// <summary>
        /// HazSreRecarga sends carrier and celular at the same positions as HazRecarga, so the two
        /// messages differ only in the element name and the trailing sre.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string carrier;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string celular;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int monto;
        /// <summary>
        /// A bool with the default emit rule: false is sent as an explicit element, never omitted,
        /// and Order=5 places it after monto as the last child.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool sre;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HazSreRecargaResponse {
        /// <summary>
        /// Matched on the element name HazSreRecargaResponse; the result type is the same
        /// RecargaResponse as for HazRecarga, so both operations are read the same way.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HazSreRecargaResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.HazSreRecargaResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class HazSreRecargaResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public RecargaResponse HazSreRecargaResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReloadRequest {
        /// <summary>
        /// Carries the same five fields in the same order as HazRecargaRequestBody, under the
        /// element name Reload.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Reload", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ReloadRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ReloadRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string carrier;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string celular;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int monto;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReloadResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReloadResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ReloadResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ReloadResponseBody {
        /// <summary>
        /// ReloadRes declares no data members, so any children the service puts inside ReloadResult
        /// are read past and dropped; the caller can learn only whether the element was present (an
        /// object) or absent (null).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReloadRes ReloadResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChkPasswordRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChkPassword", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ChkPasswordRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ChkPasswordRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        /// <summary>
        /// ChkPassword sends just these two credentials; both are strings with
        /// EmitDefaultValue=false, so a null in either drops that element rather than sending nil.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChkPasswordResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChkPasswordResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ChkPasswordResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ChkPasswordResponseBody {
        /// <summary>
        /// A bool read with no presence check: a missing ChkPasswordResult element leaves it false,
        /// the same value as a refused password, so false alone does not tell the two apart.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool ChkPasswordResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChkLicenceRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChkLicence", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ChkLicenceRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ChkLicenceRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        /// <summary>
        /// licence is the third child after the user's credentials; a null licence is left out, so
        /// the check goes with only usuario and password.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string licence;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChkLicenceResponse {
        /// <summary>
        /// Read by the element name ChkLicenceResponse like the other responses.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChkLicenceResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.ChkLicenceResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ChkLicenceResponseBody {
        /// <summary>
        /// Same reading rule as ChkPasswordResult: absent means false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool ChkLicenceResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BindLicenceToUserRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BindLicenceToUser", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.BindLicenceToUserRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class BindLicenceToUserRequestBody {
        /// <summary>
        /// Here the first pair of credentials is admin and adminPsw, ahead of usuario and licence;
        /// the Order values 0 to 3 keep that sequence whatever order the fields are declared in.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string admin;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string adminPsw;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string usuario;
        /// <summary>
        /// licence closes the sequence at Order=3; null leaves it out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string licence;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BindLicenceToUserResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BindLicenceToUserResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.BindLicenceToUserResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class BindLicenceToUserResponseBody {
        /// <summary>
        /// The bool inside BindLicenceToUserResponse follows the same absent-means-false rule as
        /// ChkPasswordResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool BindLicenceToUserResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckDistributorRequest {
        /// <summary>
        /// Unlike the recharge requests, this body carries no credentials: carrier, cell and amount
        /// only.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDistributor", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.CheckDistributorRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class CheckDistributorRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string carrier;
        /// <summary>
        /// The element is named cell, not celular, because element names come from the field names,
        /// so the two request types send the phone number under different names.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string cell;
        /// <summary>
        /// amount, like monto, is an int written even when 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int amount;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckDistributorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDistributorResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.CheckDistributorResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class CheckDistributorResponseBody {
        /// <summary>
        /// CheckDistResponse has no data members either, so as with ReloadResult only null or
        /// not-null survives the read.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CheckDistResponse CheckDistributorResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionResultRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionResult", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetTransactionResultRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetTransactionResultRequestBody {
        /// <summary>
        /// GetTransactionResult keeps the usuario naming of the recharge group, so its credential
        /// elements match those of HazRecarga.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string usuario;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        /// <summary>
        /// folio is sent as text after the credentials; a null folio drops the element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string folio;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionResultResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionResultResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetTransactionResultResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetTransactionResultResponseBody {
        /// <summary>
        /// The result reuses RecargaResponse, so exito, autorizacion, mensaje and folio are read
        /// here exactly as for HazRecarga.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public RecargaResponse GetTransactionResultResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLastTransactionResultRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastTransactionResult", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetLastTransactionResultRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetLastTransactionResultRequestBody {
        /// <summary>
        /// This group of operations names the credential user, not usuario, so the element on the
        /// wire is user; copying a body type across groups would change the element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLastTransactionResultResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastTransactionResultResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetLastTransactionResultResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetLastTransactionResultResponseBody {
        /// <summary>
        /// A plain string result: whatever structure the service puts in it reaches the caller as
        /// text, with no parsing by the serializer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLastTransactionResultResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBalanceRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalance", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetBalanceRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetBalanceRequestBody {
        /// <summary>
        /// GetBalance sends only the user and password pair, in that order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBalanceResponse {
        /// <summary>
        /// Read the same way as the other responses, matched on the element name
        /// GetBalanceResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalanceResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetBalanceResponseBody Body;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetProductListRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetProductList", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetProductListRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetProductListRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetProductListResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetProductListResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetProductListResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetProductListResponseBody {
        /// <summary>
        /// As with GetLastTransactionResult, the product list arrives as one string left to the
        /// caller to parse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetProductListResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionsRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactions", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetTransactionsRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetTransactionsRequestBody {
        /// <summary>
        /// user and password come first in every request of this group; ddMMyyyy is the third
        /// child.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        /// <summary>
        /// The date goes as a plain string, so no date formatting happens here; the text the caller
        /// puts in is sent as is, and a null value omits the element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ddMMyyyy;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionsResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.GetTransactionsResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class GetTransactionsResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetTransactionsResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PayNotificationRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PayNotification", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.PayNotificationRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class PayNotificationRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        /// <summary>
        /// Same rule as ddMMyyyy: a string, so the caller's text is sent unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ddMMyyyyHHmmss;
        /// <summary>
        /// bank and reference are plain strings; each null one is left out, and the remaining
        /// elements keep their relative order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string bank;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string reference;
        /// <summary>
        /// amount at Order=5 is always written, 0 included; carrier follows it at Order=6 as the
        /// last child.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int amount;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string carrier;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PayNotificationResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PayNotificationResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.PayNotificationResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class PayNotificationResponseBody {
        /// <summary>
        /// PayNotificationRes has no data members, so a non-null result only shows that the element
        /// came back.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public PayNotificationRes PayNotificationResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TransactionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Transaction", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.TransactionRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class TransactionRequestBody {
        /// <summary>
        /// The Transaction request uses user and password like the other English-named operations,
        /// then ddmmyyyy, a lower-case spelling that becomes the element name as written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string user;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ddmmyyyy;
        /// <summary>
        /// authorization is an int with the default emit rule, so an unset value still goes out as
        /// 0 after the date string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int authorization;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TransactionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TransactionResponse", Namespace="http://draterel.org/", Order=0)]
        public MelneMex.ServiceReference1.TransactionResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class TransactionResponseBody {
        /// <summary>
        /// Another string result, passed through unparsed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TransactionResult;
    }

    // Result types. Only RecargaResponse is read (clsRedTotal.realizarRecarga reads exito, autorizacion,
    // mensaje and folio); the other three are return types of operations nothing calls.
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class RecargaResponse {
        /// <summary>
        /// The serializer sets these auto-properties through their setters. exito has no presence
        /// check: a response without it reads as false, the same as a failed recharge.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool exito { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string autorizacion { get; set; }
        /// <summary>
        /// autorizacion, mensaje and folio stay null when their elements are absent, so each reader
        /// has to allow null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string mensaje { get; set; }
        /// <summary>
        /// folio is the last of the four result fields, read at Order position 3.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string folio { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class ReloadRes {
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class CheckDistResponse {
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://draterel.org/")]
    public partial class PayNotificationRes {
    }
}

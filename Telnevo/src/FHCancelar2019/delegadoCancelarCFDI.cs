namespace Telnevo.FHCancelar2019 {
    using System.Xml.Serialization;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDIXMLFirmado2022CompletedEventHandler(object sender, CancelarCFDIXMLFirmado2022CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDI2022CompletedEventHandler(object sender, CancelarCFDI2022CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDICA2022CompletedEventHandler(object sender, CancelarCFDICA2022CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDICompletedEventHandler(object sender, CancelarCFDICompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDICAEstatusCompletedEventHandler(object sender, CancelarCFDICAEstatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDIEstatusCompletedEventHandler(object sender, CancelarCFDIEstatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarCFDICACompletedEventHandler(object sender, CancelarCFDICACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ObtieneStatusCFDICompletedEventHandler(object sender, ObtieneStatusCFDICompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ObtienePeticionesPendientesCompletedEventHandler(object sender, ObtienePeticionesPendientesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ObtieneRelacionadosCFDICompletedEventHandler(object sender, ObtieneRelacionadosCFDICompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ObtieneRelacionadosCFDICACompletedEventHandler(object sender, ObtieneRelacionadosCFDICACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void AceptarRechazarCancelacionCompletedEventHandler(object sender, AceptarRechazarCancelacionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void AceptarRechazarCancelacion40CompletedEventHandler(object sender, AceptarRechazarCancelacion40CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void AceptarRechazarCancelacionCACompletedEventHandler(object sender, AceptarRechazarCancelacionCACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void AceptarRechazarCancelacionCA40CompletedEventHandler(object sender, AceptarRechazarCancelacionCA40CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void RecuperarAcuseCancelacionCompletedEventHandler(object sender, RecuperarAcuseCancelacionCompletedEventArgs e);
}

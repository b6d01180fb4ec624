namespace Telnevo.FHVerificacion {
    using System.Xml.Serialization;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void VerificarCFDICompletedEventHandler(object sender, VerificarCFDICompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void VerificarCFDITokenCompletedEventHandler(object sender, VerificarCFDITokenCompletedEventArgs e);
}

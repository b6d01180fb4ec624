namespace Telnevo.FHTimbrar2022 {
    using System.Xml.Serialization;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void EmitirTimbrarCompletedEventHandler(object sender, EmitirTimbrarCompletedEventArgs e);
}

namespace Telnevo.FHConsultar2023 {
    using System.Xml.Serialization;
    using System.Web.Services;
    

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void obtenerServiciosCompletedEventHandler(object sender, obtenerServiciosCompletedEventArgs e);
}

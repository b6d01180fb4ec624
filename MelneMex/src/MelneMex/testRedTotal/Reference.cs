namespace MelneMex.testRedTotal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsTransactionCompletedEventHandler(object sender, wsTransactionCompletedEventArgs e);
}

// Event arguments of the unused testRedTotal web reference (ASMX async pattern), as far as its
// wsTransactionCompletedEventHandler delegate names them. Nothing in the program calls this service.
namespace MelneMex.testRedTotal {

    public partial class wsTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal wsTransactionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}

// Stands in for the Facebook SDK. The code only imports its namespace (Forms/frmEdPlanillas.cs) and calls nothing,
// so the namespace holds one empty type to exist in a referenced assembly.
namespace Facebook
{
    public class FacebookClient
    {
    }
}

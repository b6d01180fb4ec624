/*
 * Declares an empty model class in the web service namespace, without members.
 */
namespace Telnevo.webService
{
    public class mdlWebService
    {
    }
}

/*
 * Holds an address as seven plain string properties, calle through codigoPostal, with no
 * validation or behaviour.
 */
namespace Telnevo.Utilerias
{
    public class mdlDireccion
    {
        public string calle { get; set; }
        public string colonia { get; set; }
        public string numeroPredio { get; set; }
        public string ciudad { get; set; }
        public string estadoProvincia { get; set; }
        public string pais { get; set; }
        public string codigoPostal { get; set; }
    }
}

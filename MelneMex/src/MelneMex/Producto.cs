/*
 * Plain data record for a product: an integer ID, three text fields and a single-precision Monto.
 */
namespace MelneMex
{
    public class Producto
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public string Operadora {get;set;}
        public string Concepto { get; set; }
        public float Monto { get; set; }
    }
}

/*
 * Holds one tax's rate, porcentaje, and its key, claveImpuesto.
 */
using System.Data.OleDb;


namespace Telnevo.Pagos
{
    class mdlImpuesto
    {
        public decimal porcentaje { get; set; }
        public string claveImpuesto { get; set; }
    }
}

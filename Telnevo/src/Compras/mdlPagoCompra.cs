/*
 * Carries the data of one payment applied to a purchase, including amounts in the payment and
 * document currencies, the exchange rate and bank references. Its form of payment and origin and
 * destination accounts are nested objects.
 */
using Telnevo.Pagos;

namespace Telnevo.Compras
{
    public class mdlPagoCompra
    {
        public string idPago { get; set; }
        public string fechaAlta { get; set; }
        public int usuarioAlta { get; set; }
        public string referencia { get; set; }
        public string idProveedor { get; set; }
        public string nombreProveedor { get; set; }
        public string Num_Dep_Cheq { get; set; }
        public string Banco { get; set; }
        public string Num_Cuenta { get; set; }
        public string A_Nombre { get; set; }
        public string fechaReferencia { get; set; }
        public int idCompra { get; set; }
        public string notas { get; set; }
        public decimal Cantidad { get; set; }
        public decimal tipoCambio { get; set; }
        public decimal Importe { get; set; }
        public string monedaPago { get; set; }
        public int Caja { get; set; }
        public string REFERENCIA2 { get; set; }
        public int corte { get; set; }
        public string monedaDocto { get; set; }
        public decimal montoTotalDocto { get; set; }
        public decimal montoTotalMoneda1 { get; set; }

        /// <summary>
        /// These three fields are created with the object, so they are not null until something
        /// replaces them.
        /// </summary>
        public mdlFormaPago formaPago = new mdlFormaPago();
        public mdlCuentaBancaria cuentaOrigen = new mdlCuentaBancaria();
        public mdlCuentaBancaria cuentaDestino = new mdlCuentaBancaria();
    }
}

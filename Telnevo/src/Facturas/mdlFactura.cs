/*
 * Plain data holders with no logic. mdlFactura gathers an invoice's identifiers, totals, client,
 * payment and cancellation fields plus a load result. mdlRespuestaTimbrado groups an error flag,
 * code and message with two strings and two byte arrays.
 */
namespace Telnevo.Facturas
{
    public class mdlFactura
    {
        public string idFactura
        {
            get; set;
        }
        public string serieFactura
        {
            get; set;
        }
        public string tipoRelacion
        {
            get; set;
        }
        public bool timbrado
        {
            get; set;
        }
        public string idVenta
        {
            get; set;
        }
        public string idCotizacion
        {
            get;set;
        }
        /// <summary>
        /// Amounts are decimal, so sums made from them pick up no binary floating-point rounding.
        /// </summary>
        public decimal total
        {
            get; set;
        }
        public decimal totalBruto
        {
            get; set;
        }
        public decimal totalDescuento
        {
            get; set;
        }
        public decimal totalPagado
        {
            get; set;
        }
        public decimal totalPendiente
        {
            get; set;
        }
        public bool baja
        {
            get; set;
        }
        public string idCliente
        {
            get; set;
        }
        public string nombreCliente
        {
            get; set;
        }
        public string RFC
        {
            get; set;
        }
        public string codigoPostal
        {
            get; set;
        }
        public string referencia
        {
            get; set;
        }
        public string moneda
        {
            get; set;
        }
        public bool afectarSaldo
        {
            get; set;
        }
        public string correo
        {
            get; set;
        }
        public string usoCFDI
        {
            get; set;
        }
        public string fechaReferencia
        {
            get; set;
        }
        public string formaPago
        {
            get; set;
        }
        public string metodoPago
        {
            get; set;
        }
        /// <summary>
        /// Kept as text, so no date format is enforced here, and clsRptCancelacionFactura prints it
        /// as stored.
        /// </summary>
        public string fechaCancelacionSAT
        {
            get; set;
        }
        public string selloCancelacionSAT
        {
            get; set;
        }
        public string uuid
        {
            get; set;
        }
        /// <summary>
        /// Load result: clsRptCancelacionFactura reads the other fields only when this is true and
        /// otherwise reports msgRespuesta.
        /// </summary>
        public bool satisfactorio {
            get; set;
        }
        public string msgRespuesta {
            get; set;
        }

        
    }
    public class mdlRespuestaTimbrado
    {
        public string folioUDDI
        {
            get; set;
        }
        public string selloDigitalTimbreSAT
        {
            get; set;
        }
        /// <summary>
        /// Raw bytes, so any text encoding is left to whoever writes or reads them.
        /// </summary>
        public byte[] XML
        {
            get; set;
        }
        public bool isError
        {
            get; set;
        }
        public int codigoError
        {
            get; set;
        }
        public string message
        {
            get; set;
        }
        public byte[] acuse
        {
            get; set;
        }
    }
}

/*
 * Holds one supplier purchase header, with identifiers, amounts, status and supplier contact data,
 * as plain properties. In the purchase class, obtenerCompra fills only part of it from the compras
 * row, adding the supplier email from a separate query. cancelarCompra then reads Baja, Total,
 * idProveedor and moneda. Properties not filled keep their type defaults, except metodoPago, which
 * starts as an empty string.
 */
using Telnevo.Clientes;
using Telnevo.Utilerias;
using System;

namespace Telnevo.Compras
{
    public class mdlCompra
    {
        /// <summary>
        /// Id dela compra
        /// </summary>
        public string idCompra { get; set; }
        public string Referencia { get; set; }
        /// <summary>
        /// Read from the fechar column as text rather than parsed into a date.
        /// </summary>
        public string fechaReferencia { get; set; }
        public string Notas { get; set; }
        /// <summary>
        /// Kept as text and concatenated straight into supplier queries.
        /// </summary>
        public string idProveedor { get; set; }
        public decimal TotalPagado { get; set; }


        /// <summary>
        /// Monto total de la compra
        /// </summary>
        public decimal Total { get; set; }

        public string Totaletra { get; set; }
        public DateTime FechaA { get; set; }
        public int IdempleadoA { get; set; }
        public DateTime fechab { get; set; }
        public DateTime tiempob { get; set; }
        public int idempleadob { get; set; }
        /// <summary>
        /// Set from the baja column, with null read as false. cancelarCompra stops when it is true.
        /// </summary>
        public bool Baja { get; set; }

        /// <summary>
        /// Tipo de cambio, si no se maneja 1
        /// </summary>
        public decimal TC { get; set; }
        public DateTime fechaV { get; set; }
        public string Tipo { get; set; }

        /// <summary>
        /// Tipo de moneda de la compra
        /// </summary>
        public string moneda { get; set; }

        public decimal Interes_M { get; set; }
        public string nombreProveedor { get; set; }
        public string Telefono { get; set; }
        public string DirEnvio { get; set; }


        public string RFC { get; set; }
        public string CALLE { get; set; }
        public string NUMERO { get; set; }
        public string COLONIA { get; set; }
        public string CIUDAD { get; set; }
        public string ESTADO { get; set; }
        public string PAIS { get; set; }
        public string CODPOSTAL { get; set; }
        public string NIT { get; set; }
        public string idventa { get; set; }
        public decimal IVARetenido { get; set; }
        public decimal MontoRetenido { get; set; }
        public string giro { get; set; }
        public int ordencompra { get; set; }

        /// <summary>
        /// Forma de pago de la compra
        /// </summary>
        public string formapago { get; set; }
        public string CONTACTO { get; set; }
        public int corte { get; set; }
        /// <summary>
        /// Filled from the supplier's record, not from the purchase row.
        /// </summary>
        public string email { get; set; }
        public string metodoPago { get; set; } = "";
    }
}

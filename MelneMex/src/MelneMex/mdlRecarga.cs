/*
 * Defines the data objects passed between the transaction code and its callers. They are a request
 * record used for recharges and service payments, a carrier entry with a logo image, and a product
 * entry with a code and amount.
 */
using System.Drawing;

namespace MelneMex
{
    /* Clase plantilla
     * Manejo de recargas
     */
    class mdlRecarga
    {
    }

    /// <summary>
    /// Carries both input and outcome. The r-prefixed properties hold the provider reply and are
    /// cleared before each send, while msgRespuesta receives error or summary text.
    /// </summary>
    class mdlSolicitudRecarga
    {
        public enumTipoTransaccion tipoTransaccion { get; set; }
        public string telefono1 { get; set; }
        public string telefono2 { get; set; }
        public string carrier { get; set; }
        public string codigoProducto  { get; set; }
        /// <summary>
        /// Kept as text so the entered amount can be validated; validation rewrites it as a plain
        /// number.
        /// </summary>
        public string monto1 { get; set; }

        public string monto2 { get; set; }

        public string referenciaServicio { get; set; }

        /// <summary>
        /// Validation treats 0 as invalid.
        /// </summary>
        public int folioCaja { get; set; }

        public string fechaTransaccion { get; set; }

        public string msgRespuesta { get; set; }

        public bool satisfactorio { get; set; }

        public enumProveedor proveedor { get; set; }

        public string usuario { get; set; }

        public string contrasena { get; set; }

        public string  rFolioProveedor { get; set; }
        public string rAutorizacion { get; set; }

        public string rMensajeProveedor { get; set; }

        public bool rExito { get; set; }


    }

    public class mdlOperadora
    {
        public string nombre { get; set; }

        public Image logotipoOperadora { get; set; }

        public string Mensaje { get; set; }
    }

    public class mdlProducto
    {
        public int ID { get; set; }

        public string Codigo { get; set; }

        public string Operadora { get; set; }

        public string Concepto { get; set; }

        public float Monto { get; set; }
    }
}

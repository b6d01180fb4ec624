/*
 * Data holder for a customer, covering identity, contact, credit, billing and balance fields, with
 * no logic of its own. Insertar_HIST_saldo_cliente reads saldoMoneda1 or saldoMoneda2 from the
 * instance that obtenerSaldoCliente returns.
 */
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Integraciones;
using Telnevo.Pagos;
using Telnevo.Utilerias;
using System;
using System.Data.OleDb;

namespace Telnevo.Clientes
{
    public class mdlCliente
    {
        public string idCliente { get; set; }
        public string nombreCompleto { get; set; }
        public string nombreCorto { get; set; }
        public string RFC { get; set; }
        public string INE { get; set; }
        public string CURP { get; set; }
        public string RVOE { get; set; }
        public string nivelEducativo { get; set; }
        /// <summary>
        /// A field rather than a property, and visible only inside the assembly.
        /// </summary>
        internal string regimenFiscal;
        public bool baja { get; set; }
        public bool expira { get; set; }
        public string Ruta { get; set; }
        public decimal Prioridad { get; set; }
        public string Catalogo { get; set; }
        public string referencia { get; set; }
        public string giroComercial { get; set; }
        public string tipoVenta { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from false.
        /// </summary>
        public bool? Entrada { get; set; }
        public string Contacto { get; set; }
        public string Puesto { get; set; }
        public string departamento { get; set; }
        public string correoPrincipal { get; set; }
        public string correoCotizacion { get; set; }
        public string correoVenta { get; set; }
        public string correoFactura { get; set; }
        public string sitioWeb { get; set; }
        public string numTel1 { get; set; }
        public string ext1 { get; set; }
        public string numTel2 { get; set; }
        public string ext2 { get; set; }
        public string numFax { get; set; }
        public string extFax { get; set; }
        public string telMovil1 { get; set; }
        public string telMovil2 { get; set; }
        public string fechaUltimaVenta { get; set; }
        /// <summary>
        /// The DateTime members hold DateTime.MinValue until set, while fechaUltimaVenta, fechaAlta
        /// and fechaBaja are kept as text.
        /// </summary>
        public DateTime fechaExpiracion { get; set; }
        public DateTime fechaIngreso { get; set; }
        public string fechaAlta { get; set; }
        public string fechaBaja { get; set; }
        public int idUsuarioAlta { get; set; }
        public int idUsuarioBaja { get; set; }
        /// <summary>
        /// Nullable, so it can be left empty, unlike fechaExpiracion and fechaIngreso.
        /// </summary>
        public DateTime? TiempoB { get; set; }
        public int idUsuarioResponsable { get; set; }
        /// <summary>
        /// Balance in currency N_Moneda1, which Insertar_HIST_saldo_cliente pairs with column
        /// saldo; saldoMoneda2 pairs with saldo2.
        /// </summary>
        public decimal saldoMoneda1 { get; set; }
        public decimal saldoMoneda2 { get; set; }
        public enumPrecioBase precioBase { get; set; }
        public bool credito { get; set; }
        public string metodoPago { get; set; }
        public decimal IVARetenido { get; set; }
        public bool solicitaFactura { get; set; }
        public decimal interesMoratorio { get; set; }
        public int diasLimitePago { get; set; }
        public decimal limiteCredito { get; set; }
        public decimal descuentoProntoPago { get; set; }
        public int diasProntoPago { get; set; }
        public decimal descuentoCredito { get; set; }
        public string usoCFDI { get; set; }
        public string notas { get; set; }
        public string notasEmergentes { get; set; }
        public string formaEntrega { get; set; }
        /// <summary>
        /// These nested objects are created with each instance, so on a new mdlCliente they are
        /// never null.
        /// </summary>
        public mdlDireccion direccion = new mdlDireccion();
        public mdlFormaPago formaPago = new mdlFormaPago();
        public mdlCuentaBancaria ctaBancaria = new mdlCuentaBancaria();
        public string msgRespuesta { get; set; }
        public bool satisfactorio { get; set; }
    }
}

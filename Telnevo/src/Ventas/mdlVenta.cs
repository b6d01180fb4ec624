/*
 * Carries a sale header and its lines in lstDetalle, with no logic beyond the constructor. The
 * constructor copies defaults from clsGlobales.Current: the currency name, the retention minimum,
 * the interest, the masks and the logged-in user's id, so the globals and s_Usuario must be set
 * before a sale is created. These values are copied once, so later changes to the globals do not
 * reach an existing sale. Properties the constructor leaves alone keep type defaults, such as
 * DateTime.MinValue for fechaAlta, fechaCancelacion and fechaRevision.
 */
using System;
using System.Collections.Generic;
using Telnevo.Globales;
using Telnevo.Articulos;
namespace Telnevo.Ventas
{
    public class mdlVenta
    {
        public int idVenta { get; set; }
        public string serieFactura { get; set; }
        public string idFactura { get; set; }
        public string ordenCompra { get; set; }
        public string idCotizacion { get; set; }
        public string referencia { get; set; }
        public DateTime fechaAlta { get; set; }
        public int usuarioAlta { get; set; }
        public int usuarioVenta { get; set; }
        public DateTime fechaReferencia { get; set; }
        public DateTime fechaVencimiento { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime tiempoBaja { get; set; }
        public int usuarioCancela { get; set; }
        public bool cancelada { get; set; }
        public string notas { get; set; }
        public string moneda { get; set; }
        public decimal totalPagado { get; set; }
        public decimal totalPendiente { get; set; }
        /// <summary>
        /// total, totalPagado and totalPendiente are independent properties; nothing here derives
        /// one from the others.
        /// </summary>
        public decimal total { get; set; }
        public string totaLetra { get; set; }
        public decimal totalDescuento { get; set; }

        public string mascaraTotales { get; set; }
        public string mascaraMoneda { get; set; }
        public decimal totalBruto { get; set; }
        public decimal tasaIVARetenido { get; set; }
        public decimal montoRetenidoMinimo { get; set; }
        public decimal totalIVARetenido { get; set; }
        public decimal totalIVAAcreditable { get; set; }
        public decimal totalIVAcreditable2 { get; set; }
        public decimal tasaISR { get; set; }
        public decimal tipoCambio { get; set; }
        public decimal interesMoratorio { get; set; }
        public decimal plazo { get; set; }
        public string mensaje { get; set; }
        public string tipoVenta { get; set; }
        public bool impresa { get; set; }
        public long idCliente { get; set; }
        public string nombreCliente { get; set; }
        public string catalogoCliente { get; set; }
        public string telefono { get; set; }
        public string direccionEnvio { get; set; }
        public string RFC { get; set; }
        public string calle { get; set; }
        public string numero { get; set; }
        public string colonia { get; set; }
        public string ciudad { get; set; }
        public string estado { get; set; }
        public string pais { get; set; }
        public string codigoPostal { get; set; }
        /// <summary>
        /// precioBase starts at the enum's zero value, because the constructor does not set it.
        /// </summary>
        public enumPrecioBase precioBase { get; set; }
        public string ruta { get; set; }
        public string correo { get; set; }
        public string giroComercial { get; set; }
        public string nombreContacto { get; set; }
        public string referenciaCliente { get; set; }
        public int IdContacto { get; set; }
        public DateTime fechaRevision { get; set; }
        public int usuarioRevisa { get; set; }
        public decimal descuentoProntoPago { get; set; }
        public DateTime fechaDescuento { get; set; }
        public decimal descuentoCredito { get; set; }
        public int caja { get; set; }
        public int idCorte { get; set; }
        /// <summary>
        /// Nullable, so a sale with no comanda can be told apart from id 0; the constructor sets
        /// null explicitly.
        /// </summary>
        public int? idComanda { get; set; }
        public string formaPago { get; set; }
        public string metodoPago { get; set; }
        public string condiciones { get; set; }
        public string usoCFDI { get; set; }
        public DateTime fechaEjecucion { get; set; }
        public int usuarioEjecucion { get; set; }
        public string formaEntrega { get; set; }
        public string fechaEntregado { get; set; }
        public string usuarioEntrega { get; set; }
        public bool entregado { get; set; }
        public decimal porcentajeComisionResponsable { get; set; }
        public decimal porcentajeComisionVendedor { get; set; }
        public int idResponsableComision { get; set; }

        public int folioRepartoResponsable { get; set; }
        public int folioRepartoVendedor { get; set; }
        public int folioRepartoResponsableCancelado { get; set; }
        public int folioRepartoVendedoCancelado { get; set; }

        public bool satisfactorio { get; set; }
        public string msgRespuesta { get; set; }

        /// <summary>
        /// A public field, not a property, created empty with each instance so that lines can be
        /// added without a null check.
        /// </summary>
        public List<mdlDetalleVenta> lstDetalle = new List<mdlDetalleVenta>();


        public mdlVenta()
        {

            idComanda = null;

            moneda = clsGlobales.Current.N_Moneda1;
            // Each DateTime.Now is read separately, so these three times can differ slightly.
            fechaReferencia = DateTime.Now;
            fechaEjecucion = DateTime.Now;
            fechaVencimiento = DateTime.Now; //vencimiento predeterminado en crédito
            // This line needs s_Usuario to be set. usuarioVenta and usuarioEjecucion then copy
            // usuarioAlta, so all three start as the current user, and this line must stay first
            // of the three.
            usuarioAlta = clsGlobales.Current.s_Usuario.idUsuario;
            usuarioVenta = this.usuarioAlta;
            usuarioEjecucion = this.usuarioAlta;
   
            montoRetenidoMinimo = clsGlobales.Current.s_montoRetenidoMinimo;
            interesMoratorio = clsGlobales.Current.s_interesMoratorio;
            // caja starts as the fixed value 111 until the caller assigns another.
            caja = 111;

            mascaraMoneda = clsGlobales.Current.s_MascaraMoneda;
            mascaraTotales = clsGlobales.Current.s_MascaraTotales;

        }
    }
}

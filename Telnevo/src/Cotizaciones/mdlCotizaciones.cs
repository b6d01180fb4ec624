/*
 * Holds a quotation in memory. mdlCotizacion carries the header with its customer, totals, tax
 * rates, dates and users, and its lstDetalle holds one mdlDetalleCotizacion for each line. The
 * header's constructor reads defaults from clsGlobales.Current, so that global state, including
 * s_Usuario, must be set before an instance is created. Apart from that constructor neither class
 * has logic, so amounts such as total or importe are stored as given and not computed here.
 */
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Ventas;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Telnevo.Articulos;
using DevExpress.XtraEditors;

namespace Telnevo.Cotizaciones
{
    public class mdlCotizacion
    {
        /// <summary>
        /// Defaults come from the current session: the currency is N_Moneda1, the user ids come
        /// from s_Usuario, and montoRetenidoMinimo, interesMoratorio and both masks are copied from
        /// their global settings.
        /// </summary>
        public mdlCotizacion()
        {
            idComanda = null;
            moneda = clsGlobales.Current.N_Moneda1;
            // Each DateTime.Now call is separate, so these four dates may differ by a few ticks.
            // fechaAlta, fechaCancelacion, tiempoBaja and fechaDescuento are not set and stay
            // DateTime.MinValue.
            fechaReferencia = DateTime.Now;
            fechaPedido = DateTime.Now;
            fechaEjecucion = DateTime.Now;
            fechaVencimiento = DateTime.Now;
            // Reading idUsuario throws NullReferenceException when s_Usuario is null; usuarioVenta
            // and usuarioEjecucion then copy the value read here.
            usuarioAlta = clsGlobales.Current.s_Usuario.idUsuario;
            usuarioVenta = usuarioAlta;
            usuarioEjecucion = usuarioAlta;
            montoRetenidoMinimo = clsGlobales.Current.s_montoRetenidoMinimo;
            interesMoratorio = clsGlobales.Current.s_interesMoratorio;
            // Starts as 111 until a caller sets another value.
            caja = 111;
            mascaraMoneda = clsGlobales.Current.s_MascaraMoneda;
            mascaraTotales = clsGlobales.Current.s_MascaraTotales;
        }

        public int idCotizacion { get; set; }

        public string idVenta { get; set; }

        public string serieFactura { get; set; }

        public string idFactura { get; set; }

        public string ordenCompra { get; set; }

        public string idServicio { get; set; }

        public string estatus { get; set; }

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

        public DateTime fechaPedido { get; set; }

        public string notas { get; set; }

        public string moneda { get; set; }

        public decimal totalPagado { get; set; }

        public decimal totalPendiente { get; set; }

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

        public decimal tasaIsr { get; set; }

        public decimal tipoCambio { get; set; }

        public decimal interesMoratorio { get; set; }

        public string tipoVenta { get; set; }

        /// <summary>
        /// A long, while the other ids in these classes are int.
        /// </summary>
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

        public enumPrecioBase precioBase { get; set; }

        public string ruta { get; set; }

        public string correo { get; set; }

        public string giroComercial { get; set; }

        public string nombreContacto { get; set; }

        public string referenciaCliente { get; set; }

        public int IdContacto { get; set; }

        public decimal descuentoProntoPago { get; set; }

        public DateTime fechaDescuento { get; set; }

        public decimal descuentoCredito { get; set; }

        public int caja { get; set; }

        /// <summary>
        /// Nullable, and the constructor sets it to null explicitly; the plain int ids default to 0
        /// instead.
        /// </summary>
        public int? idComanda { get; set; }

        public string formaPago { get; set; }

        public string metodoPago { get; set; }

        public string condiciones { get; set; }

        public string usoCFDI { get; set; }

        /// <summary>
        /// A public field rather than a property, initialised to an empty list so lines can be
        /// added without a null check.
        /// </summary>
        public List <mdlDetalleCotizacion> lstDetalle = new List<mdlDetalleCotizacion>();

        public DateTime fechaEjecucion { get; set; }

        public int usuarioEjecucion { get; set; }

        public string formaEntrega { get; set; }

        /// <summary>
        /// satisfactorio and msgRespuesta are never set by this class; they hold whatever a caller
        /// writes.
        /// </summary>
        public bool satisfactorio { get; set; }

        public string msgRespuesta { get; set; }
    }

    /// <summary>
    /// One line of a quotation, kept in mdlCotizacion.lstDetalle. It has no constructor, so its
    /// strings start null, numbers 0, bools false and fechaAlta DateTime.MinValue.
    /// </summary>
    public class mdlDetalleCotizacion
    {
        public int Id { get; set; }

        public int idCotizacion { get; set; }

        public string codigoArt { get; set; }

        public string descripcion { get; set; }

        public decimal cantidad { get; set; }

        public decimal precio { get; set; }

        public decimal desc1 { get; set; }
        public decimal desc2 { get; set; }
        public decimal desc3 { get; set; }
        public decimal tasaIva { get; set; }
        public decimal tasaIEPS { get; set; }
        public DateTime fechaAlta { get; set; }
        public bool conIVA { get; set; }
        public decimal cantidadDescuento { get; set; }
        public string tipoArticulo { get; set; }
        public string ubicaciones { get; set; }
        public string oferta { get; set; }
        public string departamento { get; set; }
        public string catalogoArticulo { get; set; }
        public decimal precioRegular { get; set; }
        public decimal precioCompra { get; set; }
        public string notas { get; set; }
        public int idProveedor { get; set; }
        public string serie { get; set; }
        public string referencia { get; set; }
        public string unidadMedida { get; set; }
        public bool esPase { get; set; }
        public int idpase { get; set; }
        public int cantidadPases { get; set; }
        /// <summary>
        /// Stored as text, unlike fechaAlta, so no date format is enforced here.
        /// </summary>
        public string fechaPedimento { get; set; }
        public string pedimento { get; set; }
        public string aduana { get; set; }
        public string claveProducto { get; set; }
        public string claveUnidad { get; set; }
        public string nombreVendedor { get; set; }
        public int idVendedor { get; set; }
        public int idResponsableComision { get; set; }
        public decimal tasaIVARetenido { get; set; }
        public decimal tasaISR { get; set; }
        public decimal montoIVARetenido { get; set; }
        public decimal montoISR { get; set; }
        public decimal totalBruto { get; set; }
        public decimal montoDesc1 { get; set; }
        public decimal montoIVA1 { get; set; }
        public decimal montoIVA2 { get; set; }
        public decimal importe { get; set; }
        /// <summary>
        /// A string, unlike the numeric ids around it.
        /// </summary>
        public string idCompuesto { get; set; }
        public decimal lleve { get; set; }
        public decimal pague { get; set; }
    }
}

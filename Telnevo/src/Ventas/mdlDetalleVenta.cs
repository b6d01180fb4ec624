/*
 * Holds one sale line, with no logic, so unset properties keep type defaults: 0, false, null
 * strings and DateTime.MinValue for fechaAlta. Nothing here ties derived amounts such as importe,
 * totalBruto, montoDesc1 and the IVA amounts to cantidad, precio and the rates; whoever fills the
 * line must keep them consistent.
 */
using System;
namespace Telnevo.Ventas 
{
    public class mdlDetalleVenta
    {
        public int idVenta { get; set; }
        public string codigoArt { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// cantidad and devueltos are decimal, so fractional quantities can be stored.
        /// </summary>
        public decimal cantidad { get; set; }
        public decimal precio { get; set; }
        public decimal desc1 { get; set; }
        public decimal desc2 { get; set; }
        public decimal desc3 { get; set; }
        public decimal iva { get; set; }
        public decimal ieps { get; set; }
        public decimal devueltos { get; set; }
        public DateTime fechaAlta { get; set; }
        public bool conIVA { get; set; }
        public decimal cantidadDescuento { get; set; }
        public string tipoArticulo { get; set; }
        public string ubicaciones { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// oferta is a string, the same type that clsOferta2x1.obtenerOfertaArticulo returns; that
        /// method uses an empty string for no offer.
        /// </summary>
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
        /// fechaPedimento is a string while fechaAlta is a DateTime, so the filling code sets their
        /// formats separately.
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

        public string idCompuesto { get; set; }

        public decimal lleve { get; set; }

        public decimal pague { get; set; }
    }
}

/*
 * Holds one document detail line, with ids that link it to a sale, a quotation and an invoice. It
 * covers the article and its prices, discounts, taxes and withheld amounts, quantities and
 * returns, unit keys, seller, customs and student fields, and whether it is part of a compound. It
 * is a plain property bag whose constructor sets nothing, so every member starts at its type's
 * default.
 */
using System;

namespace Telnevo.Articulos
{
	public class mdlDetalleDocto
	{
		public int Id
		{
			get;
			set;
		}

		public int idVenta
		{
			get;
			set;
		}

		public int idCotizacion
		{
			get;
			set;
		}

		public int idFactura
		{
			get;
			set;
		}

		/// <summary>
		/// serieFactura is an int, while serie further down is a string.
		/// </summary>
		public int serieFactura
		{
			get;
			set;
		}

		public string codigoArticulo
		{
			get;
			set;
		}

		public string descripcion
		{
			get;
			set;
		}

		public decimal precio
		{
			get;
			set;
		}

		public decimal precioRegular
		{
			get;
			set;
		}

		public decimal precioCompra
		{
			get;
			set;
		}

		public decimal Desc1
		{
			get;
			set;
		}

		public decimal Desc2
		{
			get;
			set;
		}

		public decimal Desc3
		{
			get;
			set;
		}

		public bool esConIVA
		{
			get;
			set;
		}

		public decimal IVA
		{
			get;
			set;
		}

		public decimal iva2
		{
			get;
			set;
		}

		public decimal cantidad
		{
			get;
			set;
		}

		public decimal cantidadDescontada
		{
			get;
			set;
		}

		public decimal devueltos
		{
			get;
			set;
		}

		public decimal contenido
		{
			get;
			set;
		}

		public decimal CantidadMax
		{
			get;
			set;
		}

		public string tipoArticulo
		{
			get;
			set;
		}

		public string ubicaciones
		{
			get;
			set;
		}

		public string oferta
		{
			get;
			set;
		}

		public string departamento
		{
			get;
			set;
		}

		public string catalogo
		{
			get;
			set;
		}

		public string notas
		{
			get;
			set;
		}

		public string notasEmergentes
		{
			get;
			set;
		}

		public int idProveedor
		{
			get;
			set;
		}

		public string serie
		{
			get;
			set;
		}

		public string referencia
		{
			get;
			set;
		}

		public string unidadMedidaMin
		{
			get;
			set;
		}

		public string unidadMedidaMax
		{
			get;
			set;
		}

		public string claveProducto
		{
			get;
			set;
		}

		public string claveUnidad
		{
			get;
			set;
		}

		public string nombreVendedor
		{
			get;
			set;
		}

		public int idVendedor
		{
			get;
			set;
		}

		public bool esPase
		{
			get;
			set;
		}

		/// <summary>
		/// idPase is nullable, so a line can carry no pass at all, while the other ids default to
		/// 0.
		/// </summary>
		public int? idPase
		{
			get;
			set;
		}

		/// <summary>
		/// This starts at 0, whereas mdlArticulo defaults cantidadPases to 1; code that copies
		/// between the two must set it explicitly.
		/// </summary>
		public int cantidadPases
		{
			get;
			set;
		}

		public string fechaPedimento
		{
			get;
			set;
		}

		public string pedimento
		{
			get;
			set;
		}

		public string aduana
		{
			get;
			set;
		}

		public string numeroAduana
		{
			get;
			set;
		}

		public string nombreAduana
		{
			get;
			set;
		}

		public string fechaAduana
		{
			get;
			set;
		}

		public string nombreAlumno
		{
			get;
			set;
		}

		public string RFCAlumno
		{
			get;
			set;
		}

		public string CURPAlumno
		{
			get;
			set;
		}

		public string RVOE
		{
			get;
			set;
		}

		public string nivelEducativo
		{
			get;
			set;
		}

		public decimal tasaIVARetenido
		{
			get;
			set;
		}

		public decimal tasaISR
		{
			get;
			set;
		}

		public decimal montoIVARetenido
		{
			get;
			set;
		}

		public decimal montoISR
		{
			get;
			set;
		}

		public decimal montoDesc1
		{
			get;
			set;
		}

		public decimal montoiva1
		{
			get;
			set;
		}

		public decimal montoiva2
		{
			get;
			set;
		}

		public decimal totalBruto
		{
			get;
			set;
		}

		public decimal subtotal
		{
			get;
			set;
		}

		public decimal importe
		{
			get;
			set;
		}

		public bool esCompuesto
		{
			get;
			set;
		}

		public int idCompuesto
		{
			get;
			set;
		}

		/// <summary>
		/// fechaa starts at DateTime.MinValue, while fechaPedimento and fechaAduana are strings,
		/// not dates.
		/// </summary>
		public DateTime fechaa
		{
			get;
			set;
		}

		/// <summary>
		/// Empty, so the type defaults stay in place.
		/// </summary>
		public mdlDetalleDocto()
		{
		}
	}
}

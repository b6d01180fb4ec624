/*
 * Carries one article's data between forms, data classes and the database: descriptions, units,
 * five sale price levels, margins, purchase discounts and taxes, stock limits, and audit users and
 * dates. It holds no logic beyond the constructor defaults. clsAutoPreciosCompuestos sets only
 * codigo and precioA through precioE before passing it to clsArticulo.guardarNuevosPreciosVenta,
 * and every other member keeps its default.
 */
using DevExpress.XtraEditors;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Windows.Forms;

namespace Telnevo.Articulos
{
	public class mdlArticulo
	{
		/// <summary>
		/// The only plain field; because it is internal, code outside this assembly cannot see it,
		/// unlike the public properties.
		/// </summary>
		internal string idProductoWoo;

		public string codigo
		{
			get;
			set;
		}

		public string descripcion
		{
			get;
			set;
		}

		public string descripcionCorta
		{
			get;
			set;
		}

		public string ubicacion
		{
			get;
			set;
		}

		public string ubicacion2
		{
			get;
			set;
		}

		public string marca
		{
			get;
			set;
		}

		public string modelo
		{
			get;
			set;
		}

		public string subModelo
		{
			get;
			set;
		}

		public string fabricante
		{
			get;
			set;
		}

		public string anios
		{
			get;
			set;
		}

		public string metodoCosteo
		{
			get;
			set;
		}

		public string catalogo
		{
			get;
			set;
		}

		public string departamento
		{
			get;
			set;
		}

		public string tipo
		{
			get;
			set;
		}

		public string talla
		{
			get;
			set;
		}

		public string color
		{
			get;
			set;
		}

		public string colorTexto
		{
			get;
			set;
		}

		public string oferta
		{
			get;
			set;
		}

		public string especificacion1
		{
			get;
			set;
		}

		public string especificacion2
		{
			get;
			set;
		}

		/// <summary>
		/// esPase pairs with cantidadPases, which the constructor sets to 1 rather than 0.
		/// </summary>
		public bool esPase
		{
			get;
			set;
		}

		public int cantidadPases
		{
			get;
			set;
		}

		public bool esAGranel
		{
			get;
			set;
		}

		public string claveUnidad
		{
			get;
			set;
		}

		public decimal contenido
		{
			get;
			set;
		}

		public string unidadMinima
		{
			get;
			set;
		}

		public string unidadMaxima
		{
			get;
			set;
		}

		public decimal peso
		{
			get;
			set;
		}

		public string unidadPeso
		{
			get;
			set;
		}

		public string dimension
		{
			get;
			set;
		}

		public string claveProducto
		{
			get;
			set;
		}

		public string moneda
		{
			get;
			set;
		}

		/// <summary>
		/// When clsAutoPreciosCompuestos builds the model, precioA gets the compound's component
		/// total before discounts and taxes, not a margin-based price.
		/// </summary>
		public decimal precioA
		{
			get;
			set;
		}

		/// <summary>
		/// From clsAutoPreciosCompuestos, precioB through precioE each get net cost plus a fixed
		/// amount, multiplied by one plus a margin.
		/// </summary>
		public decimal precioB
		{
			get;
			set;
		}

		public decimal precioC
		{
			get;
			set;
		}

		public decimal precioD
		{
			get;
			set;
		}

		public decimal precioE
		{
			get;
			set;
		}

		public decimal precioCotizado
		{
			get;
			set;
		}

		public decimal utilidad1
		{
			get;
			set;
		}

		public decimal utilidad2
		{
			get;
			set;
		}

		public decimal utilidad3
		{
			get;
			set;
		}

		public decimal utilidad4
		{
			get;
			set;
		}

		public bool esAutUtilidadB
		{
			get;
			set;
		}

		public bool esAutUtilidadC
		{
			get;
			set;
		}

		public bool esAutUtilidadD
		{
			get;
			set;
		}

		public bool esAutUtilidadE
		{
			get;
			set;
		}

		public decimal montoUtilidadB
		{
			get;
			set;
		}

		public decimal montoUtilidadC
		{
			get;
			set;
		}

		public decimal montoUtilidadD
		{
			get;
			set;
		}

		public decimal montoUtilidadE
		{
			get;
			set;
		}

		public decimal descuentoCompra1
		{
			get;
			set;
		}

		public decimal descuentoCompra2
		{
			get;
			set;
		}

		public decimal descuentoCompra3
		{
			get;
			set;
		}

		public decimal descuentoVenta1
		{
			get;
			set;
		}

		public bool esDescuentoUnidad
		{
			get;
			set;
		}

		public bool conIvaCompra1
		{
			get;
			set;
		}

		public decimal tasaIvaCompra1
		{
			get;
			set;
		}

		public decimal tasaIvaCompra2
		{
			get;
			set;
		}

		public bool conIva1
		{
			get;
			set;
		}

		public decimal tasaIva1
		{
			get;
			set;
		}

		public bool conIva2
		{
			get;
			set;
		}

		public decimal tasaIva2
		{
			get;
			set;
		}

		public decimal lleve
		{
			get;
			set;
		}

		public decimal pague
		{
			get;
			set;
		}

		public decimal existencia
		{
			get;
			set;
		}

		public decimal minimo
		{
			get;
			set;
		}

		public decimal maximo
		{
			get;
			set;
		}

		public decimal reorden
		{
			get;
			set;
		}

		public int demanda
		{
			get;
			set;
		}

		public decimal garantiaProveedor
		{
			get;
			set;
		}

		public decimal garantiaCliente
		{
			get;
			set;
		}

		public decimal caducidadenDias
		{
			get;
			set;
		}

		public bool esCompuesto
		{
			get;
			set;
		}

		public bool autoPrecioCompuesto
		{
			get;
			set;
		}

		public bool esSeriado
		{
			get;
			set;
		}

		public bool esSugerido
		{
			get;
			set;
		}

		public int idProveedor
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

		public bool estatusBaja
		{
			get;
			set;
		}

		/// <summary>
		/// DateTime members left unset keep DateTime.MinValue; strings stay null, numbers zero and
		/// flags false.
		/// </summary>
		public DateTime fechaAlta
		{
			get;
			set;
		}

		public int usuarioAlta
		{
			get;
			set;
		}

		/// <summary>
		/// fechaModificacion and fechaLlegada are strings rather than DateTime, so their format is
		/// set by whatever code fills them.
		/// </summary>
		public string fechaModificacion
		{
			get;
			set;
		}

		public int usuarioModifica
		{
			get;
			set;
		}

		public decimal precioModifica
		{
			get;
			set;
		}

		public string moduloModifica
		{
			get;
			set;
		}

		public DateTime fechaBaja
		{
			get;
			set;
		}

		public string tiempoBaja
		{
			get;
			set;
		}

		public int usuarioBaja
		{
			get;
			set;
		}

		public DateTime fechaInicio
		{
			get;
			set;
		}

		public DateTime fechaVenta
		{
			get;
			set;
		}

		public DateTime fechaCompra
		{
			get;
			set;
		}

		public DateTime fechaInventario
		{
			get;
			set;
		}

		public int usuarioInventario
		{
			get;
			set;
		}

		public string fechaLlegada
		{
			get;
			set;
		}

		public string msgRespuesta
		{
			get;
			set;
		}

		public bool satisfactorio
		{
			get;
			set;
		}

		/// <summary>
		/// Only cantidadPases and moduloModifica get values other than their type defaults.
		/// </summary>
		public mdlArticulo()
		{
			cantidadPases = 1;
			// The text ends in a space so a module name can be appended; clsAutoPreciosCompuestos
			// instead passes its own complete text to the save call.
			moduloModifica = "Ajuste en módulo de ";
		}
	}
}

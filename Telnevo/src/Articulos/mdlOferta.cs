/*
 * Holds an offer name, an active flag and two price-and-volume pairs, with no logic of its own.
 */
namespace Telnevo.Articulos
{
	public class mdlOferta
	{
		public string oferta
		{
			get;
			set;
		}

		public bool estatus
		{
			get;
			set;
		}

		public decimal precio1
		{
			get;
			set;
		}

		public decimal volumen1
		{
			get;
			set;
		}

		public decimal precio2
		{
			get;
			set;
		}

		public decimal volumen2
		{
			get;
			set;
		}
	}
}

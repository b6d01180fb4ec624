/*
 * Inserts one row at a time into the address tables paises, estados, ciudades, colonias and
 * calles. Each method wraps its string arguments as VarChar OleDb parameters and passes the SQL
 * and parameter list to clsConexion.EjecutarComando, whose bool it returns unchanged. No method
 * checks whether the parent row exists (the country for a state, the state for a city, and so on)
 * or whether the row is already present.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Telnevo.Conexiones;

namespace Telnevo.Utilerias
{
	public class clsDireccion
	{
		public bool guardarCalle(string laCalle, string laColonia, string laCiudad)
		{
			// OleDb binds the ? placeholders by position, not by ParameterName, so the order in
			// which parameters are added to Prms must match the column order in the insert; the @
			// names serve only as labels.
			OleDbParameter p1 = new OleDbParameter
			{
				Value = laCalle,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@lacalle"
			};
			OleDbParameter p2 = new OleDbParameter
			{
				Value = laColonia,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@laColonia"
			};
			OleDbParameter p3 = new OleDbParameter
			{
				Value = laCiudad,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@laCiudad"
			};
			string Qry = "insert into calles(calle, colonia, ciudad) values(?,?,?)";
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			Prms.Add(p2);
			Prms.Add(p3);
			return clsConexion.EjecutarComando(Qry, Prms);
		}
		public bool guardarColonia(string laColonia, string laCiudad)
		{
			OleDbParameter p1 = new OleDbParameter
			{
				Value = laColonia,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@laColonia"
			};
			OleDbParameter p2 = new OleDbParameter
			{
				Value = laCiudad,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@laCiudad"
			};
			string Qry = "insert into colonias(colonia, ciudad) values(?,?)";
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			Prms.Add(p2);
			return clsConexion.EjecutarComando(Qry, Prms);
		}
		/// <summary>
		/// Arguments come state first, then city, matching the column order (estado, ciudad) of the
		/// insert.
		/// </summary>
		public bool guardarCiudad(string elEstado, string laCiudad)
		{
			OleDbParameter p1 = new OleDbParameter
			{
				Value = elEstado,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elEstado"
			};
			OleDbParameter p2 = new OleDbParameter
			{
				Value = laCiudad,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@laCiudad"
			};
			string Qry = "insert into ciudades(estado, ciudad) values(?,?)";
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			Prms.Add(p2);
			return clsConexion.EjecutarComando(Qry, Prms);
		}
		public bool guardarEstado(string elEstado, string elPais)
		{
			OleDbParameter p1 = new OleDbParameter
			{
				Value = elEstado,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elEstado"
			};
			OleDbParameter p2 = new OleDbParameter
			{
				Value = elPais,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elPais"
			};
			string Qry = "insert into estados(estado, pais) values(?,?)";
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			Prms.Add(p2);
			return clsConexion.EjecutarComando(Qry, Prms);
		}
		public bool guardarPais(string elPais)
		{
			OleDbParameter p1 = new OleDbParameter
			{
				Value = elPais,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elPais"
			};
			string Qry = "insert into paises(pais) values(?)";
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			return clsConexion.EjecutarComando(Qry, Prms);
		}
	}
}

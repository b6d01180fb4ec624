/*
 * Fills WinForms ComboBoxes with the address hierarchy read through clsConexion: countries, then
 * states of a country, cities of a state, neighbourhoods of a city, and streets of a neighbourhood
 * and city. Every loader clears the list first, then copies one column of the result into it row
 * by row. Any exception during the query or the reading is swallowed, so the box is left empty or
 * partly filled. Each bool method returns false on every path, so callers can only judge the
 * outcome from cb.Items.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Telnevo.Conexiones;

namespace Telnevo.Utilerias
{
	public class clsDireccionApp
	{
		public DataTable cargarPaises()
		{
			return clsConexion.GetData2("select pais from paises");
		}
		public bool cargarPaises(ComboBox cb)
		{
			// Clearing happens before the try, so the old entries are gone even when loading then
			// fails.
			cb.Items.Clear();
			try
			{
				using (DataTableReader dtr = new DataTableReader(this.cargarPaises()))
				{
					while (dtr.Read())
					{
						cb.Items.Add(dtr["pais"].ToString());
					}
				}
			}
			catch
			{
			}
			return false;
		}
		public bool cargarEstados(string elPais, ComboBox cb)
		{
			cb.Items.Clear();
			// Filtering uses LIKE, so a value containing wildcard characters matches by pattern
			// rather than as one exact name.
			string Qry = "select estado from estados where pais like ?";
			OleDbParameter p1 = new OleDbParameter
			{
				Value = elPais,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elPais"
			};
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			try
			{
				using (DataTableReader dtr = new DataTableReader(clsConexion.GetData2(Qry, Prms)))
				{
					while (dtr.Read())
					{
						cb.Items.Add(dtr["estado"].ToString());
					}
				}
			}
			catch
			{
			}
			return false;
		}
		public bool cargarCiudades(string elEstado, ComboBox cb)
		{
			cb.Items.Clear();
			string Qry = "select ciudad from Ciudades where estado like ?";
			OleDbParameter p1 = new OleDbParameter
			{
				Value = elEstado,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@elEstado"
			};
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			try
			{
				using (DataTableReader dtr = new DataTableReader(clsConexion.GetData(Qry, Prms)))
				{
					while (dtr.Read())
					{
						cb.Items.Add(dtr["ciudad"].ToString());
					}
				}
			}
			catch
			{
			}
			return false;
		}
		public bool cargarColonias(string laCiudad, ComboBox cb)
		{
			cb.Items.Clear();
			string Qry = "select colonia from colonias where ciudad like ?";
			// This parameter name lacks the @ used elsewhere; that has no effect, because OleDb
			// binds ? placeholders by position.
			OleDbParameter p1 = new OleDbParameter
			{
				Value = laCiudad,
				OleDbType = OleDbType.VarChar,
				ParameterName = "ciudad"
			};
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			try
			{
				using (DataTableReader dtr = new DataTableReader(clsConexion.GetData(Qry, Prms)))
				{
					while (dtr.Read())
					{
						cb.Items.Add(dtr["colonia"].ToString());
					}
				}
			}
			catch
			{
			}
			return false;
		}
		public bool cargarCalles(string laColonia, string laCiudad, ComboBox cb)
		{
			cb.Items.Clear();
			// Two placeholders: colonia first, then ciudad, so p1 must be added to Prms before p2.
			string Qry = "select calle from calles where colonia like ? and ciudad like ?";
			OleDbParameter p1 = new OleDbParameter
			{
				Value = laColonia,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@colonia"
			};
			OleDbParameter p2 = new OleDbParameter
			{
				Value = laCiudad,
				OleDbType = OleDbType.VarChar,
				ParameterName = "@ciudad"
			};
			List<OleDbParameter> Prms = new List<OleDbParameter>();
			Prms.Add(p1);
			Prms.Add(p2);
			try
			{
				using (DataTableReader dtr = new DataTableReader(clsConexion.GetData(Qry, Prms)))
				{
					while (dtr.Read())
					{
						cb.Items.Add(dtr["calle"].ToString());
					}
				}
			}
			catch
			{
			}
			return false;
		}
	}
}

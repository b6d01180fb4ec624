/*
 * Replaces the local Unidades table with the list of units returned by a web service.
 * obtenerUnidades runs three steps in order, and any failing step ends the chain with false.
 * solicitarWS posts the request, leerRespuestaWS pulls out the payload string, and aplicarUnidades
 * deletes the local rows and inserts the downloaded ones. The remaining methods read the table
 * back, and textoSql doubles single quotes in every value joined into SQL text.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.webService;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Net;

namespace Telnevo.Articulos
{
	internal class clsUnidades
	{
		public bool obtenerUnidades()
		{
			HttpWebResponse respuestaHttp = solicitarWS();
			if (respuestaHttp == null)
			{
				return false;
			}
			string json = leerRespuestaWS(respuestaHttp);
			if (json == "")
			{
				return false;
			}
			return aplicarUnidades(json);
		}

		private HttpWebResponse solicitarWS()
		{
			string urlServicio = clsGlobales.Current.dominioWebService + "/recursosPublicos.asmx/wsObtenerUnidades";
			try
			{
				HttpWebRequest solicitudHttp = (HttpWebRequest)WebRequest.Create(urlServicio);
				solicitudHttp.ContentType = "application/json; charset=utf-8";
				solicitudHttp.Method = "POST";
				using (System.IO.StreamWriter escritor = new System.IO.StreamWriter(solicitudHttp.GetRequestStream()))
				{
					solicitudWS solicitud = new solicitudWS
					{
						usuario = clsGlobales.Current.s_Usuario.nombreCompleto,
						contrasena = "<service-password>",
						versionTelnevo = "1.6",
						sistOp = "Windows",
						token = "<service-token>",
						empresa = clsGlobales.Current.MiEmpresa,
						razonSocial = clsGlobales.Current.MiReferencia,
						direccion = clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiColonia + " " + clsGlobales.Current.MiCiudad,
						telefono = clsGlobales.Current.MiTelefono,
						direccionIP = "1.1.1.1",
						idDispositivo = "0000000000000"
					};
					object jsonSolicitud = JsonConvert.SerializeObject(solicitud);
					// The serialized request goes as a single-quoted string inside an object with
					// one property x, so the body has the form {"x":'{...}'}.
					string cuerpo = "{\"x\":'" + Convert.ToString(jsonSolicitud) + "'}";
					escritor.Write(cuerpo);
				}
				return (HttpWebResponse)solicitudHttp.GetResponse();
			}
			catch
			{
			}
			// Reached when creating the request, writing it or getting the response throws,
			// including an error status, which GetResponse raises as a WebException.
			return null;
		}

		private string leerRespuestaWS(HttpWebResponse httpResponse)
		{
			using (System.IO.StreamReader lector = new System.IO.StreamReader(httpResponse.GetResponseStream()))
			{
				dynamic respuesta = null;
				string contenido = lector.ReadToEnd();
				try
				{
					respuesta = JsonConvert.DeserializeObject(contenido);
				}
				catch (Exception)
				{
					return "";
				}
				// The payload is the value of the d property, the wrapper an ASMX service puts
				// around JSON results.
				return Convert.ToString(respuesta.d);
			}
		}

		private bool aplicarUnidades(string json)
		{
			try
			{
				respuestaWS respuesta = JsonConvert.DeserializeObject<respuestaWS>(json);
				// Existing rows are deleted before any insert runs, and nothing restores them if a
				// later step fails.
				string sqlCommand = "delete from Unidades";
				if (!clsConexion.EjecutarComando(sqlCommand))
				{
					return false;
				}
				// valor2 fills unidad and valor1 fills claveUnidad.
				sqlCommand = "Insert into UNIDADES (unidad, claveUnidad, descripcion, idempleadoa, fechaa) values";
				// Access gets one INSERT per unit using now(), and the method returns true once
				// the loop ends, whatever each insert returned.
				if (clsConexion.miConexion.controlador == "MS Access")
				{
					foreach (respuestaWS.objetoLista unidad in respuesta.lista)
					{
						clsConexion.EjecutarComando(sqlCommand + "('" + textoSql(unidad.valor2) + "','" + textoSql(unidad.valor1) + "','Descargado'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",now())");
					}
					return true;
				}
				// Other engines get a single multi-row INSERT using getdate(). Each row tuple ends
				// in a comma, and the Substring below removes the last one, so two units produce
				// values(...),(...).
				foreach (respuestaWS.objetoLista unidadServidor in respuesta.lista)
				{
					sqlCommand = sqlCommand + "('" + textoSql(unidadServidor.valor2) + "','" + textoSql(unidadServidor.valor1) + "','Descargado'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",getdate()),";
				}
				return clsConexion.EjecutarComando(sqlCommand.Substring(0, sqlCommand.Length - 1));
			}
			catch
			{
			}
			return false;
		}

		public DataTable cargarUnidades()
		{
			return clsConexion.GetData3("select * from unidades order by unidad");
		}

		internal string obtenerClaveUnidad(string text)
		{
			// Without a wildcard in text, like acts as an equality test; the first matching row
			// wins, and no match returns an empty string.
			using (DataTableReader lector = new DataTableReader(clsConexion.GetData4("select claveUnidad from unidades where unidad like '" + textoSql(text) + "'", "")))
			{
				while (lector.Read())
				{
					return lector["claveUnidad"].ToString();
				}
			}
			return "";
		}

		private static string textoSql(object valor)
		{
			// A null value becomes an empty string through Convert.ToString, and pie's becomes
			// pie''s.
			return Convert.ToString(valor).Replace("'", "''");
		}
	}
}

/*
 * Stores and reads the files attached to a client in tblArchivos_Ctes, each row holding a path
 * (ruta), name, description, file bytes (binArchivo) and a principal flag for the client's main
 * image. Reads put ids into the SQL text only after valorId has checked them, so a non-numeric id
 * throws ArgumentException before any query runs; writes pass values as positional OLE DB
 * parameters. On an MS Access connection the main image comes from disk, and otherwise from the
 * stored bytes. establecerImagenPrincipal chains obtenerArchivo and quitarPrincipal to move the
 * principal flag to one row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System.Drawing;
using System.Globalization;

namespace Telnevo.Clientes
{
    class clsArchivosImagenesCliente
    {
        public DataTable obtenerArchivosImagenes(string idCliente)
        {
            return clsConexion.GetData2("SELECT id, ruta, nombre, descripcion,binArchivo from tblArchivos_Ctes where idCliente = " + valorId(idCliente) + " order by id");
        }

        /// <summary>
        /// Returns the first row with this id as a model, or null when no row matches.
        /// </summary>
        public mdlArchivoCliente obtenerArchivo(string id)
        {
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("SELECT id, ruta, nombre, descripcion, idCliente,binArchivo from tblArchivos_Ctes where id = " + valorId(id))))
            {
                while (dr.Read())
                {
                    return new mdlArchivoCliente
                    {
                        nombre = dr["nombre"].ToString(),
                        descripcion = dr["descripcion"].ToString(),
                        ruta = dr["ruta"].ToString(),
                        idArchivo = dr["id"].ToString(),
                        idCliente = dr["idCliente"].ToString(),
                        binArchivo = (byte[])dr["binArchivo"],
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the client's first row with a non-zero principal, or null when there is none;
        /// the non-zero test matches both 1 and the -1 that Access uses for true. On MS Access the
        /// image is loaded from the file at ruta. Otherwise it is rebuilt from binArchivo and also
        /// written out to ruta. Tag holds the path for the caller.
        /// </summary>
        public Image obtenerImagenPrincipalCliente(string idCliente)
        {
            string strSQL;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                strSQL = "select ruta from tblarchivos_ctes where idcliente = " + valorId(idCliente) + " and principal <> 0";
            }
            else
            {
                strSQL = "select binArchivo, ruta from tblarchivos_ctes where idcliente = " + valorId(idCliente) + " and principal <> 0";
            }
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2(strSQL)))
            {
                while (dr.Read())
                {
                    Image img;
                    // This must branch the same way as the query above, because the Access query
                    // returns only ruta.
                    if (clsConexion.miConexion.controlador == "MS Access")
                    {
                        img = Image.FromFile(dr["ruta"].ToString());
                    }
                    else
                    {
                        img = clsUtilerias.bytetoImage((byte[])dr["binArchivo"]);
                        img.Save(dr["ruta"].ToString());
                    }
                    img.Tag = dr["ruta"].ToString();
                    return img;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the client's principal row as a model, or null when there is none; idCliente is
        /// copied from the argument, not read back.
        /// </summary>
        public mdlArchivoCliente obtenerImagenPrincipal(string idCliente)
        {
            string strSQL;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                strSQL = "select ruta from tblarchivos_ctes where idcliente = " + valorId(idCliente) + " and principal <> 0";
            }
            else
            {
                strSQL = "SELECT id, ruta, nombre, descripcion,binArchivo from tblArchivos_Ctes where idCliente = " + valorId(idCliente) + " and (principal = 1 or principal = -1)";
            }
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData(strSQL)))
            {
                while (dr.Read())
                {
                    return new mdlArchivoCliente
                    {
                        nombre = dr["nombre"].ToString(),
                        descripcion = dr["descripcion"].ToString(),
                        ruta = dr["ruta"].ToString(),
                        idArchivo = dr["id"].ToString(),
                        idCliente = idCliente,
                        binArchivo = (byte[])dr["binArchivo"],
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the owner's client id, or null when no row has this id.
        /// </summary>
        public string obtenerIdCliente(string idArchivo)
        {
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("SELECT idCliente from tblArchivos_Ctes where id = " + valorId(idArchivo))))
            {
                if (!dr.HasRows) { return null; }
                while (dr.Read())
                {
                    return dr["idCliente"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// An empty idCliente returns false without touching the database; esPrincipal is written
        /// inline as 1 or 0.
        /// </summary>
        public bool guardarNuevoArchivoImagen(mdlArchivoCliente aa)
        {
            if (aa.idCliente == "") { return false; }
            string strSQL = "INSERT INTO [tblArchivos_Ctes]([binArchivo],[ruta],[idCliente], [descripcion], [nombre],[principal], [idEmpleadoA]) VALUES (?,?,?,?,?," + Convert.ToInt32(aa.esPrincipal).ToString() + ",?)";
            // OLE DB binds ? by position, not by name, so the parameters must follow the INSERT's
            // column order: bytes, path, client, description, name, user. Null text becomes an
            // empty string, and a null usuarioAlta becomes NULL.
            OleDbParameter p1 = new OleDbParameter { Value = aa.binArchivo, OleDbType = System.Data.OleDb.OleDbType.VarBinary, ParameterName = "@elArchivo" };
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(p1);
            parameters.Add(new OleDbParameter { Value = aa.ruta ?? "", ParameterName = "@laRuta" });
            parameters.Add(new OleDbParameter { Value = aa.idCliente, ParameterName = "@elCliente" });
            parameters.Add(new OleDbParameter { Value = aa.descripcion ?? "", ParameterName = "@laDescripcion" });
            parameters.Add(new OleDbParameter { Value = aa.nombre ?? "", ParameterName = "@elNombre" });
            parameters.Add(new OleDbParameter { Value = (object)aa.usuarioAlta ?? DBNull.Value, ParameterName = "@elUsuario" });

            return clsConexion.EjecutarComando(strSQL, false, true, parameters);
        }

        /// <summary>
        /// Inserts the bytes as a principal row (principal = 1) with an empty description and
        /// records the session user as creator; nombre defaults to "captura web".
        /// </summary>
        public bool guardarImagen(string idCliente, string destino, byte[] datos, string nombre = "captura web")
        {
            string strSQL = "insert into tblarchivos_ctes(idcliente,nombre,ruta,descripcion,binArchivo,principal,idempleadoa) values (?,?,?,'',?,1," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ")";
            OleDbParameter p1 = new OleDbParameter { Value = datos, OleDbType = System.Data.OleDb.OleDbType.Binary, ParameterName = "@laImagen" };

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter { Value = (object)idCliente ?? DBNull.Value, ParameterName = "@elCliente" });
            parameters.Add(new OleDbParameter { Value = nombre ?? "", ParameterName = "@elNombre" });
            parameters.Add(new OleDbParameter { Value = destino ?? "", ParameterName = "@elDestino" });
            // Added last because binArchivo is the fourth placeholder.
            parameters.Add(p1);
            
            return clsConexion.EjecutarComando(strSQL, parameters);
        }

        /// <summary>
        /// Rows whose file is kept only on disk (binArchivo empty), for IMPORTARARCHIVOSBD.
        /// </summary>
        public DataTable obtenerArchivosSinBinario()
        {
            return clsConexion.GetData("SELECT id, ruta from tblArchivos_Ctes where binArchivo is null order by id");
        }

        /// <summary>
        /// Reads the image at ruta and stores its bytes in the row.
        /// </summary>
        public bool guardarArchivoEnBD(string id, string ruta)
        {
            // Returns false when the file is missing, will not open as an image, or converts to
            // null.
            if (!System.IO.File.Exists(ruta)) { return false; }
            byte[] datos;
            try
            {
                // Disposing the Bitmap releases its lock on the file as soon as the bytes are
                // copied.
                using (Bitmap imagen = new Bitmap(ruta)) { datos = clsUtilerias.imageToByteArray(imagen); }
            }
            catch { return false; }
            if (datos == null) { return false; }
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter { Value = datos, OleDbType = System.Data.OleDb.OleDbType.VarBinary, ParameterName = "@elArchivo" });
            // valorId sits outside the try, so a non-numeric id throws instead of returning false.
            parameters.Add(new OleDbParameter { Value = valorId(id), ParameterName = "@elId" });
            return clsConexion.EjecutarComando("update tblArchivos_Ctes set binArchivo = ? where id = ?", parameters);
        }

        /// <summary>
        /// Here the id is passed as a parameter as given, not through valorId; null becomes NULL.
        /// </summary>
        public bool eliminarArchivo(string id)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter { Value = (object)id ?? DBNull.Value, ParameterName = "@elId" });
            return clsConexion.EjecutarComando("delete from tblArchivos_Ctes where id = ?", parameters);
        }

        /// <summary>
        /// Looks up the owner, clears principal on all of that client's rows, then sets 1 on this
        /// one. Clearing comes first so the new flag is not reset. Returns false when no row has
        /// this id.
        /// </summary>
        public bool establecerImagenPrincipal(string idArchivo)
        {
            mdlArchivoCliente a = obtenerArchivo(idArchivo);
            if (a == null) { return false; }
            quitarPrincipal(a.idCliente);
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter { Value = (object)idArchivo ?? DBNull.Value, ParameterName = "@elId" });
            return clsConexion.EjecutarComando("update tblArchivos_ctes set principal = 1 where id = ?", parameters);
        }

        private bool quitarPrincipal(string idCliente)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter { Value = (object)idCliente ?? DBNull.Value, ParameterName = "@elCliente" });
            return clsConexion.EjecutarComando("update tblArchivos_Ctes set principal = 0 where idCliente = ?", parameters);
        }

        /// <summary>
        /// Accepts only text that parses as a 64-bit integer, allowing surrounding spaces and a
        /// leading sign, and rewrites it in invariant digits. For example, " 42 " becomes "42",
        /// while "4a" or null throws ArgumentException.
        /// </summary>
        private static string valorId(string id)
        {
            long valor;
            if (!long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor))
            {
                throw new ArgumentException("Identificador no válido: " + id);
            }
            return valor.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Carries one file row between the database and callers; in this file esPrincipal and
    /// usuarioAlta are read only by guardarNuevoArchivoImagen, and the reads fill the other fields.
    /// </summary>
    public class mdlArchivoCliente
    {
        public string idArchivo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public string ruta { get; set; }
        public byte[] binArchivo { get; set; }
        public string idCliente { get; set; }
        public bool esPrincipal { get; set; }
        public string usuarioAlta { get; set; }
    }
}

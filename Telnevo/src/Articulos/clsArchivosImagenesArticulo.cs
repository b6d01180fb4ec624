/*
 * Keeps the images attached to an article in the fotosarts table, with each image copied into the
 * shared folder, optionally uploaded to WordPress and optionally stored as bytes in the row.
 * guardarArchivo takes a new image through guardarLocal, guardarEnWordPress and
 * guardarNuevoArchivoImagenEnTabla in that order, and the read methods turn rows back into
 * DataTables or mdlArchivoArticulo objects. Most SQL is built by concatenation, so text goes
 * through sinComillas and ids through esEntero first. Behaviour switches on
 * clsConexion.miConexion.controlador: for Access the listing, single-row read and insert methods
 * leave binArchivo out.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Integraciones;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using WooCommerce.NET.WordPress.v2;

namespace Telnevo.Articulos
{
    public class clsArchivosImagenesArticulo
    {
        /// <summary>
        /// Lists an article's images ordered by id. codigoArt is matched with LIKE, so a % or _ in
        /// it acts as a wildcard; on Access binArchivo comes back as an empty text column.
        /// </summary>
        public DataTable obtenerArchivosImagenes(string codigoArt)
        {
            string miComando;
            if (clsConexion.miConexion.controlador == "Ms Access")
            {
                miComando = "SELECT id, ruta, nombre, descripcion, '' as binArchivo, idWP, rutaWP, esPrincipal from fotosarts where codigoArt like '" + sinComillas(codigoArt) + "' order by id";
            }
            else { miComando = "SELECT id, ruta, nombre, descripcion,binArchivo, idWP, rutaWP, esPrincipal from fotosarts where codigoArt like '" + sinComillas(codigoArt) + "' order by id"; }
            return clsConexion.GetData2(miComando);
        }
        /// <summary>
        /// Returns the image row for id, or null when id is not a whole number or no row matches;
        /// only the first row read is used.
        /// </summary>
        public mdlArchivoArticulo obtenerArchivo(string id)
        {
            if (!esEntero(id)) { return null; }
            string miComando;
            if(clsConexion.miConexion.controlador == "Ms Access")
            {
                miComando = "SELECT id, ruta, nombre, descripcion, codigoArt, '' as binArchivo, idWP, rutaWP, esPrincipal from fotosarts where id = " + id;
            }
            else
            {
                miComando = "SELECT id, ruta, nombre, descripcion, codigoArt,binArchivo, idWP, rutaWP, esPrincipal from fotosarts where id = " + id;
            }
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(miComando)))
            {
                if (!reader.HasRows) { return null; }
                while (reader.Read())
                {
                    mdlArchivoArticulo miReg = new mdlArchivoArticulo()
                    {
                        nombre = reader["nombre"].ToString(),
                        descripcion = reader["descripcion"].ToString(),
                        ruta = reader["ruta"].ToString(),
                        id = reader["id"].ToString(),
                        codigoArt = reader["codigoArt"].ToString(),
                        idWP = Convert.ToInt32(clsUtilerias.esNulo((object)reader["idWP"].ToString(), "0")),
                        rutaWP = reader["rutaWP"].ToString()
                    };
                    try
                    {
                        // On Access binArchivo is selected as empty text, so the cast throws and
                        // is swallowed, leaving binArchivo null; a NULL column on other drivers
                        // ends the same way.
                        miReg.binArchivo = (byte[])reader["binArchivo"];
                    }catch { }
                    // Only text equal to TRUE ignoring case counts; a bit or Yes/No column read as
                    // a bool prints True and passes, and anything else, NULL included, gives
                    // false.
                    if (reader["esPrincipal"].ToString().ToUpper() == "TRUE") { miReg.esPrincipal = true; }
                    else { miReg.esPrincipal = false; }
                    return miReg;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the article code of an image, or null for a non-numeric id or when no row
        /// matches.
        /// </summary>
        public string obtenerCodigoArticulo(string idArchivo)
        {
            if (!esEntero(idArchivo)) { return null; }
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData("SELECT codigoArt from fotosarts where id = " + idArchivo)))
            {
                if (!reader.HasRows) { return null; }
                while (reader.Read())
                {
                    return reader["codigoArt"].ToString();
                }
            }
            return "";

        }
        /// <summary>
        /// Makes sure the target folder exists, then copies; File.Copy does not overwrite, so an
        /// existing target or any I/O error gives false.
        /// </summary>
        private bool guardarLocal(string origen, string destino)
        {
            if (!clsUtilerias.crearDirectorio(Path.GetDirectoryName(destino))) { return false; }
            try
            {
                File.Copy(origen, destino);
                return true;
            }catch { }
            return false;
        }
        /// <summary>
        /// Uploads a file from disk to the WordPress site in the current user's stored credentials;
        /// returns null when the global setting is off, no credentials are found or the upload
        /// throws.
        /// </summary>
        private async System.Threading.Tasks.Task<Media> guardarEnWordPress(string nombreArchivo, string rutaYNombre)
        {
            if(!clsGlobales.Current.guardarArchivosEnWordPress) { return null; }
            Media archivoWP;
            mdlCredencialWoo miCredencialWoo = new mdlCredencialWoo();
            if(!miCredencialWoo.obtenerCredencialWoo(clsGlobales.Current.s_Usuario.idUsuario.ToString())) { return null; }
            try
            {

                clsWordPress miWordPress = new clsWordPress(miCredencialWoo.wpSite, miCredencialWoo.wpUser, miCredencialWoo.wpPassword);
                archivoWP = await miWordPress.agregarArchivoWP(nombreArchivo, rutaYNombre);
            }
            catch { archivoWP = null; }
            return archivoWP;
        }
        /// <summary>
        /// Same checks and fallbacks as the overload above, but uploads an already built Media
        /// object.
        /// </summary>
        private async System.Threading.Tasks.Task<Media> guardarEnWordPress(Media archivoByte)
        {
            if (!clsGlobales.Current.guardarArchivosEnWordPress) { return null; }
            Media archivoWP;
            mdlCredencialWoo miCredencialWoo = new mdlCredencialWoo();
            if (!miCredencialWoo.obtenerCredencialWoo(clsGlobales.Current.s_Usuario.idUsuario.ToString())) { return null; }
            try
            {

                clsWordPress miWordPress = new clsWordPress(miCredencialWoo.wpSite, miCredencialWoo.wpUser, miCredencialWoo.wpPassword);
                archivoWP = await miWordPress.agregarArchivoWP(archivoByte);
            }
            catch { archivoWP = null; }
            return archivoWP;
        }
        public async System.Threading.Tasks.Task<bool> guardarArchivo(string rutaArchivoOrigen, string codigoArt, string nombreArchivo, string descripcionArchivo)
        {
            // One folder per article under the shared path, e.g. codigoArt A100 gives
            // ...\articulos\A100.
            string rutaDestino = clsGlobales.Current.rutaArchivosCompartidos + "\\articulos\\" + codigoArt;
            // The stored name is the local time to the second plus the source extension, e.g.
            // fourteen digits then .jpg, so two saves of one article within the same second
            // produce the same path and the second copy returns false.
            string nombreArchivoT = DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(rutaArchivoOrigen);
            // No row is written when the copy to the shared folder fails.
            if (!guardarLocal(rutaArchivoOrigen, rutaDestino + "\\" + nombreArchivoT)) { return false; }
            mdlArchivoArticulo miArchivo = new mdlArchivoArticulo()
            {
                codigoArt = codigoArt,
                descripcion = descripcionArchivo,
                nombre = nombreArchivo,
                ruta = rutaDestino + "\\" + nombreArchivoT,
            };
            // The upload reads the original source, not the copy; when it returns null the row is
            // still written, with idWP 0 and no WordPress URL.
            Media archivoWP = await guardarEnWordPress(nombreArchivoT, rutaArchivoOrigen);
            if (archivoWP != null)
            {
                miArchivo.rutaWP = archivoWP.source_url;
                miArchivo.idWP = Convert.ToInt64(archivoWP.id);
            }
            // Bytes come from decoding the source as a Bitmap, so a file Bitmap cannot open throws
            // out of this method after the copy has been made.
            if(clsGlobales.Current.guardarArchivosEnBD) { miArchivo.binArchivo = clsUtilerias.imageToByteArray(new Bitmap(rutaArchivoOrigen)); }
            if (!guardarNuevoArchivoImagenEnTabla(miArchivo)) { return false; }
            return true;
        }
        /// <summary>
        /// Inserts the row and reports success; an empty codigoArt is refused, though null passes
        /// this check. esPrincipal is not written here.
        /// </summary>
        public bool guardarNuevoArchivoImagenEnTabla(mdlArchivoArticulo aa)
        {
            if(aa.codigoArt == "") { return false; }
            string miComando;
            List<OleDbParameter> misParametros = new List<OleDbParameter>();
            if (clsConexion.miConexion.controlador == "Ms Access")
            {
                // The Access form has no binArchivo column, and idWP goes in as quoted text, e.g.
                // '0' when nothing was uploaded.
                miComando = "INSERT INTO [fotosarts]([ruta],[codigoArt], [descripcion], [nombre],[idWP],[rutaWP]) VALUES " +
                        "('" + sinComillas(aa.ruta) + "','" + sinComillas(aa.codigoArt) + "','" + sinComillas(aa.descripcion) + "','" + sinComillas(aa.nombre) + "','" + aa.idWP.ToString() + "','" + sinComillas(aa.rutaWP) + "')";
            }
            else
            {
                // The single ? is bound by position to the one parameter below; every other value
                // is inlined.
                miComando = "INSERT INTO [fotosarts]([binArchivo],[ruta],[codigoArt], [descripcion], [nombre],[idWP],[rutaWP]) VALUES " +
                        "(?,'" + sinComillas(aa.ruta) + "','" + sinComillas(aa.codigoArt) + "','" + sinComillas(aa.descripcion) + "','" + sinComillas(aa.nombre) + "','" + aa.idWP.ToString() + "','" + sinComillas(aa.rutaWP) + "')";
                OleDbParameter p = new OleDbParameter
                {
                    // Without bytes (files not kept in the database) the column gets NULL: OLE DB takes no
                    // parameter without a value.
                    Value = (object)aa.binArchivo ?? DBNull.Value,
                    OleDbType = OleDbType.VarBinary,
                    ParameterName = "@elArchivo"
                };
                misParametros.Add(p);
            }
            if (!clsConexion.EjecutarComando(miComando, false, true, misParametros, "")) { return false; }
            return true;
        }
        /// <summary>
        /// Rows whose file is kept only on disk (binArchivo empty), for IMPORTARARCHIVOSBD.
        /// </summary>
        public DataTable obtenerArchivosSinBinario()
        {
            // Selects rows with NULL bytes, which includes every row this class inserts on Access.
            return clsConexion.GetData("SELECT id, ruta from fotosarts where binArchivo is null order by id");
        }
        /// <summary>
        /// Reads the image at ruta as guardarArchivo does and stores its bytes in the row.
        /// </summary>
        public bool guardarArchivoEnBD(string id, string ruta)
        {
            // A non-numeric id, a missing file or a file Bitmap cannot decode gives false; the
            // Bitmap is disposed before the update runs.
            if (!esEntero(id) || !File.Exists(ruta)) { return false; }
            byte[] binArchivo;
            try
            {
                using (Bitmap imagen = new Bitmap(ruta)) { binArchivo = clsUtilerias.imageToByteArray(imagen); }
            }
            catch { return false; }
            if (binArchivo == null) { return false; }
            List<OleDbParameter> misParametros = new List<OleDbParameter>();
            // OLE DB binds ? by position, so the bytes must be added before the id; the names play
            // no part in matching.
            misParametros.Add(new OleDbParameter { Value = binArchivo, OleDbType = OleDbType.VarBinary, ParameterName = "@elArchivo" });
            misParametros.Add(new OleDbParameter { Value = id, ParameterName = "@elId" });
            return clsConexion.EjecutarComando("update fotosarts set binArchivo = ? where id = ?", misParametros);
        }
        /// <summary>
        /// Removes only the row; the copy on disk and any WordPress media stay as they are.
        /// </summary>
        public bool eliminarArchivoTabla(string id)
        {
            if (!esEntero(id)) { return false; }
            return clsConexion.EjecutarComando("delete from fotosarts where id = " + id, "");
        }
        /// <summary>
        /// Stores the WordPress id and URL of an image. Unless the driver text is exactly "MS
        /// Access", the same update also sets binArchivo to NULL, dropping any stored bytes.
        /// </summary>
        public bool actualizarArchivoImagenEnTabla(string idArchivo, long idWP, string rutaWP)
        {
            if (!esEntero(idArchivo)) { return false; }
            string miComando = "update fotosarts set idWP = " + idWP.ToString() + ", rutaWP = '" + sinComillas(rutaWP);
            if (clsConexion.miConexion.controlador == "MS Access") { miComando += "' where id = " + idArchivo; }
            else { miComando += "', binArchivo = null where id = " + idArchivo; }
            return clsConexion.EjecutarComando(miComando, "");
        }
        /// <summary>
        /// Clears esPrincipal on every other image whose codigoArt matches, then sets this one to
        /// the given flag, so passing false leaves the article with no main image. Only the second
        /// command's result decides the return value.
        /// </summary>
        internal bool esPrincipal(string idArchivo, string codigoArt, bool esPrincipal)
        {
            if (!esEntero(idArchivo)) { return false; }
            clsConexion.EjecutarComando("update fotosarts set esPrincipal = 0 where codigoArt like '" + sinComillas(codigoArt) + "' and id <> " + idArchivo, "");
            return clsConexion.EjecutarComando("update fotosarts set esPrincipal = " + Convert.ToInt32(esPrincipal).ToString() + " where id = " + idArchivo, "");
        }
        /// <summary>
        /// Doubles single quotes for a SQL literal, e.g. d'or becomes d''or; null stays null and
        /// concatenates as empty text.
        /// </summary>
        private static string sinComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        /// <summary>
        /// True for text that parses as a 64-bit integer with optional surrounding spaces and a
        /// sign, e.g. " -42 "; "4.2", "" and null fail. Callers check this before putting an id
        /// into SQL unquoted.
        /// </summary>
        private static bool esEntero(string valor)
        {
            long numero;
            return long.TryParse(valor, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero);
        }
    }
    /// <summary>
    /// One fotosarts row; binArchivo is null when bytes were not loaded or stored, and idWP is 0
    /// when nothing was uploaded.
    /// </summary>
    public class mdlArchivoArticulo
    {
        public string id { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public string ruta { get; set; }
        public byte[] binArchivo { get; set; }
        public string codigoArt { get; set; }
        public Int64 idWP { get; set; }
        public string rutaWP { get; set; }
        public bool esPrincipal { get; set; }
    }
}

/*
 * Reads and writes the catalogoARTS table, which holds named article catalogs with an optional
 * stored file, a print setting, notes and the employee who created each one. Every query is built
 * as SQL text, and text values go through sqlTexto so that single quotes are doubled. Only the
 * file bytes in guardarImagenCatalogo are sent as an OleDb parameter. Lookups by name use "like",
 * while updates and deletes compare with "=". autoGenerarCatalogos rebuilds the whole table from
 * the idcatalogo values found in articulos. modificarCascada renames that reference in articulos
 * and leaves the catalogoARTS row to guardarModificado.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Telnevo.Articulos
{
    class clsCatalogoArticulo
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. Null stays null, and string concatenation renders it as empty text,
        /// giving ''.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public DataTable cargarCatalogos(int pagina, int cantidadRegistros)
        {
            // The page number and page size are handed to getDataPg together with a query ordered
            // by nombre, so each page follows the same name order.
            return clsConexion.getDataPg("select NOMBRE, binArchivo from catalogoARTS order by nombre",pagina, cantidadRegistros);
        }
        public DataTable cargarCatalogosSimple()
        {
            return clsConexion.GetData3("select nombre from catalogoARTS order by nombre");
        }
        public DataTable cargarCatalogosCompleto()
        {
            // The arts column comes from a correlated subquery that counts the articles whose
            // idcatalogo equals the catalog name, so a catalog with no articles shows 0.
            return clsConexion.GetData3("select ca.nombre, ca.impresion, ca.fechaA, ca.idEmpleadoA,(select count(*) from articulos where articulos.idcatalogo = ca.Nombre) as arts from catalogoARTS ca order by ca.nombre");
        }

        /// <summary>
        /// Maps the first matching row into a new model, or returns null when no row matches.
        /// </summary>
        public mdlCatalogoArticulo cargarCatalogo(string catalogo, string cadenaConexion = "")
        {
            mdlCatalogoArticulo mdl = new mdlCatalogoArticulo();
            // The name is used as a "like" pattern, so a name containing % or _ can match several
            // rows; only the first in nombre order is used.
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData4("select * from catalogoARTS where nombre like '" + sqlTexto(catalogo) + "' order by nombre", cadenaConexion)))
            {
                while (dr.Read())
                {
                    mdl.catalogo = dr["nombre"].ToString();
                    // When the stored value is not a byte array, for example DBNull when no file
                    // was saved, the cast throws and is swallowed, so binArchivo stays null.
                    try
                    {
                        mdl.binArchivo = (byte[])dr["binArchivo"];
                    }
                    catch { }
                    mdl.extension = dr["extension"].ToString();
                    try
                    {
                        // If fechaa cannot be cast, fechaAlta keeps DateTime's default value.
                        mdl.fechaAlta = (DateTime)dr["fechaa"];
                    }
                    catch { }
                    mdl.impresion = dr["impresion"].ToString();
                    mdl.notas = dr["notas"].ToString();
                    try
                    {
                        // A value that cannot be converted leaves usuarioAlta at 0.
                        mdl.usuarioAlta = Convert.ToInt32(dr["idEmpleadoA"]);
                    }
                    catch { }
                    // Returning inside the loop means only the first row is ever mapped.
                    return mdl;
                }
            }
            return null;
        }

        public bool existeCatalogo(string catalogo)
        {
            // Errors while reading are swallowed, so false means either that no name matched or
            // that the query failed.
            string sql = "select nombre from catalogoARTS where nombre like '" + sqlTexto(catalogo) + "'";
            try
            {
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dr.Read())
                    {
                        return true;
                    }
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// The out value is set on both exits. A matching row whose binArchivo cannot be cast to
        /// bytes is skipped and the next row is tried; if none works, the result is null and false.
        /// </summary>
        public bool obtenerImagenCatalogo(string catalogo, out byte[] binarchivo)
        {
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData4("select binArchivo from catalogoARTS where nombre like '" + sqlTexto(catalogo) + "'", "")))
            {
                while (dr.Read())
                {
                    try
                    {
                        binarchivo = (byte[])dr["binarchivo"];
                        return true;
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                    }
                }
            }
            binarchivo = null;
            return false;
        }

        public bool borrarImagenCatalogo(string catalogo)
        {
            // Clears only the stored file; the rest of the catalog row is kept.
            return clsConexion.EjecutarComando("update catalogoarts set binArchivo = null where nombre = '" + sqlTexto(catalogo) + "'");
        }

        public bool eliminarCatalogo(string catalogo)
        {
            return clsConexion.EjecutarComando("delete from catalogoARTS where nombre = '" + sqlTexto(catalogo) + "'");
        }

        public bool eliminarTodosCatalogos()
        {
            // Removes every catalog row; autoGenerarCatalogos calls it before rebuilding.
            return clsConexion.EjecutarComando("delete from catalogoARTS");
        }

        public bool autoGenerarCatalogos()
        {
            // Only users with an access level of 4 or more may rebuild; anyone else gets false and
            // nothing is deleted.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
            {

                return false;
            }
            string sql = "select idcatalogo from articulos group by idcatalogo";
            // The delete runs before the inserts, and each new row gets only nombre and
            // idEmpleadoA. Any file, notes or print setting held by the old rows is therefore gone
            // after the rebuild.
            eliminarTodosCatalogos();
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (dr.Read())
                {
                    // Each distinct idcatalogo becomes one catalog row, credited to the user of
                    // the current session.
                    clsConexion.EjecutarComando("insert into catalogoarts (nombre, idEmpleadoA)  values('" + sqlTexto(dr["idcatalogo"].ToString()) + "'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ")");
                }
            }
            // Returns true whatever the individual inserts report.
            return true;
        }

        public bool modificarCascada(string catalogoViejo, string catalogoNuevo)
        {
            // Renames the catalog reference only in articulos; the catalogoARTS row itself is
            // renamed by guardarModificado.
            string sql = "update articulos set idcatalogo = '" + sqlTexto(catalogoNuevo) + "' where idcatalogo = '" + sqlTexto(catalogoViejo) + "'";
            return clsConexion.EjecutarComando(sql);
        }

        public bool guardarNuevo(mdlCatalogoArticulo ca, string cadenaConexion = "")
        {
            // A blank or whitespace-only name is rejected. A null catalogo throws here, because
            // Trim is called on it.
            if (ca.catalogo.Trim() == "")
            {
                return false;
            }
            // The file is not part of the insert; it is stored later through
            // guardarImagenCatalogo.
            string sql = "insert into catalogoarts(nombre, impresion, extension, notas, idEmpleadoA) values ('" + sqlTexto(ca.catalogo) + "','" + sqlTexto(ca.impresion) + "','" + sqlTexto(ca.extension) + "','" + sqlTexto(ca.notas) + "'," + ca.usuarioAlta.ToString() + ")";
            return clsConexion.EjecutarComando(sql, cadenaConexion);
        }

        public bool guardarModificado(string catalogoViejo, mdlCatalogoArticulo ca)
        {
            if (ca.catalogo.Trim() == "")
            {
                return false;
            }
            // catalogoViejo locates the row, so the same update can also change the name. Articles
            // that still point at the old name are handled by modificarCascada.
            string sql = "update catalogoarts set  nombre = '" + sqlTexto(ca.catalogo) + "', impresion = '" + sqlTexto(ca.impresion) + "', extension = '" + sqlTexto(ca.extension) + "', notas = '" + sqlTexto(ca.notas) + "', idEmpleadoA = " + ca.usuarioAlta.ToString() + " where nombre = '" + sqlTexto(catalogoViejo) + "'";
            return clsConexion.EjecutarComando(sql);
        }

        public bool guardarImagenCatalogo(byte[] binArchivo, string catalogo)
        {
            // When the global setting guardarArchivosEnBD is off, nothing is written and false is
            // returned.
            if (!clsGlobales.Current.guardarArchivosEnBD)
            {
                return false;
            }
            // OleDb fills ? placeholders by position, so the single parameter in lst supplies
            // binArchivo whatever its ParameterName is.
            string sql = "update catalogoarts set binArchivo = ? where nombre = '" + sqlTexto(catalogo) + "'";
            OleDbParameter param1 = new OleDbParameter
            {
                Value = binArchivo,
                OleDbType = OleDbType.Binary,
                ParameterName = "@binArchivo"
            };
            List<OleDbParameter> lst = new List<OleDbParameter>
            {
                param1
            };
            return clsConexion.EjecutarComando(sql, lst);
        }
    }
}

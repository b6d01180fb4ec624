/*
 * Manages dynamic price lists across three places: the header table tblLstDinPrecios holds each
 * list's name and id, tblLstDinDetalle holds one price per article code per list, and the idLstDin
 * column on clientes assigns at most one list to each customer. Each method checks numeric ids
 * with clsUtilerias.esNumerico, escapes text through sqlTexto, builds one SQL text and hands it to
 * clsConexion. A new list's id is computed from the current maximum. The customer price lookup
 * joins a customer's list to its detail rows, and the export writes a list's rows into a ClosedXML
 * workbook.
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
    /// <summary>
    /// Holds no state: every method goes straight to the database, so an instance can be created
    /// for each call.
    /// </summary>
    class clsLstDinPrecios
    {
        /// <summary>
        /// Creates a list and returns its new id through idLista. Whenever the result is false,
        /// idLista stays 0 and msgRespuesta gives the reason. The name is trimmed first, so a blank
        /// or whitespace-only name is rejected, and the duplicate check runs on the trimmed text.
        /// </summary>
        public bool nuevoLstDinPrecios(string nombre, out int idLista, out string msgRespuesta)
        {
            nombre = nombre.Trim();
            idLista = 0;
            if (nombre == "")
            {
                msgRespuesta = "Introduzca nombre de lista e intente de nuevo.";
                return false;
            }
            if(existeNombreLst(nombre))
            {
                msgRespuesta = "Ya existe nombre, intente uno diferente.";
                return false;
            }

            int elId = obtenerNuevoIdLista();
            // fAlta is stored as 14-digit local-time text in yyyyMMddHHmmss order, and uAlta takes
            // the logged-in user's id from clsGlobales.
            bool esExitoso = clsConexion.EjecutarComando("insert into tblLstDinPrecios (nombre, id, fAlta, uAlta) values ('" +
                sqlTexto(nombre) + "'," + elId.ToString() + ",'" + DateTime.Now.ToString("yyyyMMddHHmmss") +
                "'," + Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString() + ")", true);

            if (!esExitoso)
            {
                msgRespuesta = "No se pudo insertar SQL lista din.";
                return esExitoso;
            }
            msgRespuesta = "Operación satisfactoria.";
            idLista = elId;
            return esExitoso;
        }

        /// <summary>
        /// Renames list idLista, applying the same trimming, blank check and duplicate-name check
        /// as nuevoLstDinPrecios.
        /// </summary>
        public bool modificarLstDinPrecios(string nombre, int idLista, out string msgRespuesta)
        {
            nombre = nombre.Trim();
            if (nombre == "")
            {
                msgRespuesta = "Introduzca nombre de lista e intente de nuevo.";
                return false;
            }
            if (existeNombreLst(nombre))
            {
                msgRespuesta = "Ya existe nombre, intente uno diferente.";
                return false;
            }
            bool esExitoso = clsConexion.EjecutarComando("update tblLstDinPrecios set nombre = '"+sqlTexto(nombre)+"' where id = "+idLista.ToString(), true);
            if (!esExitoso)
            {
                msgRespuesta = "No se pudo modificar SQL lista din.";
                return esExitoso;
            }
            msgRespuesta = "Operación satisfactoria.";
            return esExitoso;
        }

        /// <summary>
        /// True when at least one header row's name matches the given name under SQL LIKE. The
        /// reader is only tested for rows and never read.
        /// </summary>
        private bool existeNombreLst(string nombre)
        {
            using (DataTableReader rs = new DataTableReader(clsConexion.GetData3("select nombre from tblLstDinPrecios where nombre like '" + sqlTexto(nombre) + "'")))
            {
                if (rs.HasRows)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns one more than the highest list id, so existing ids 1, 2 and 7 give 8. On an
        /// empty table MAX yields one row holding null; esNulo is given "0" as the fallback, which
        /// leads to 1. The final return 1 covers a result with no rows at all.
        /// </summary>
        private int obtenerNuevoIdLista()
        {
            using (DataTableReader rs = new DataTableReader(clsConexion.GetData3("select max(id) as maxid from tblLstDinPrecios")))
            {
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        return Convert.ToInt32(clsUtilerias.esNulo(rs["maxId"].ToString(), "0")) + 1;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns every list as nombre and id columns, sorted by name.
        /// </summary>
        public DataTable cargarListas()
        {
            return clsConexion.GetData3("select nombre, id from tblLstDinPrecios order by nombre");
        }


        /// <summary>
        /// Deletes a list in dependency order: first its price rows, then the customers pointing at
        /// it are unlinked by setting idLstDin to null, and only then the header row. A non-numeric
        /// id returns false before any command runs, and the method stops with false at the first
        /// command that fails.
        /// </summary>
        public bool eliminarLista(string idLista)
        {
            if (!clsUtilerias.esNumerico(idLista)) return false;
            if (!clsConexion.EjecutarComando("delete from tblLstDinDetalle where idLstDin = " + idLista, ""))
            {
                return false;
            }
            if (!clsConexion.EjecutarComando("update clientes set idLstDin =  null where idLstDin = " + idLista, ""))
            {
                return false;
            }
            return clsConexion.EjecutarComando("delete from tblLstDinPrecios where id = " + idLista, "");
        }

        /// <summary>
        /// Returns each price row of the list together with the catalog description. The left join
        /// keeps rows whose code has no matching article, leaving descripcion null, and rows are
        /// sorted by description. A non-numeric id returns null instead of a table, which
        /// exportarExcel treats like an empty list.
        /// </summary>
        internal DataTable cargarArticulosLista(string idLista)
        {
            if (!clsUtilerias.esNumerico(idLista)) return null;
            return clsConexion.GetData3("select tblLstDinDetalle.codigoArt, tblLstDinDetalle.precio, articulos.descripcion from tblLstDinDetalle left join " +
                "articulos on tblLstDinDetalle.codigoArt = articulos.codigo where tblLstDinDetalle.idLstDin = " + idLista + " order by articulos.descripcion");
        }

        /// <summary>
        /// Adds one article at elArticulo.precioE to the list and refuses a code that the list
        /// already holds. The null article and the numeric list id are checked before the duplicate
        /// lookup.
        /// </summary>
        internal bool insertarArticulo(string idLista, mdlArticulo elArticulo, out string msgRespuesta)
        {
            if (elArticulo == null)
            {
                msgRespuesta = "Nada que insertar.";
                return false;
            }
            if (!clsUtilerias.esNumerico(idLista))
            {
                msgRespuesta = "No se pudo insertar SQL lista din art.";
                return false;
            }
            if(existeArticuloLst(elArticulo.codigo, idLista))
            {
                msgRespuesta = "Ya existe " + clsGlobales.Current.N_Articulo + " " + elArticulo.codigo + ", intente uno diferente.";
                return false;
            }
            // The price is formatted with the invariant culture, so the SQL text always uses a dot
            // as the decimal separator, for example 12.5 and never 12,5.
            bool esExitoso = clsConexion.EjecutarComando("insert into tblLstDinDetalle (codigoArt, idLstDin, precio) values ('" + sqlTexto(elArticulo.codigo) +
                "'," + idLista + "," + elArticulo.precioE.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", true);

            if (!esExitoso)
            {
                msgRespuesta = "No se pudo insertar SQL lista din art.";
                return esExitoso;
            }
            msgRespuesta = "Operación satisfactoria.";
            return esExitoso;
        }

        /// <summary>
        /// Changes the price stored for elArticulo.codigo in list idLista. It uses the same null
        /// check, numeric-id check and invariant-culture price as insertarArticulo, but has no
        /// existence check.
        /// </summary>
        internal bool modificarArticulo(string idLista, mdlArticulo elArticulo, out string msgRespuesta)
        {
            if (elArticulo == null)
            {
                msgRespuesta = "Nada que insertar.";
                return false;
            }
            if (!clsUtilerias.esNumerico(idLista))
            {
                msgRespuesta = "No se pudo insertar SQL lista din art.";
                return false;
            }
            bool esExitoso = clsConexion.EjecutarComando("update tblLstDinDetalle set precio = " + elArticulo.precioE.ToString(System.Globalization.CultureInfo.InvariantCulture) + " where codigoArt = '" + sqlTexto(elArticulo.codigo) + "' and idLstDin = "+ idLista, true);

            if (!esExitoso)
            {
                msgRespuesta = "No se pudo insertar SQL lista din art.";
                return esExitoso;
            }
            msgRespuesta = "Operación satisfactoria.";
            return esExitoso;
        }


        /// <summary>
        /// True when the list already holds the code. A non-numeric list id gives false without
        /// running a query.
        /// </summary>
        public bool existeArticuloLst(string codigo, string idLista)
        {
            if (!clsUtilerias.esNumerico(idLista)) return false;
            using (DataTableReader rs = new DataTableReader(clsConexion.GetData3("select codigoArt from tblLstDinDetalle where codigoArt = '" + sqlTexto(codigo) + "' and idLstDin = " + idLista)))
            {
                if (rs.HasRows)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The price of the article in the list assigned to the customer; false when the customer
        /// has no list or the list lacks the article.
        /// </summary>
        public bool obtenerPrecioCliente(string idCliente, string codigoArt, out decimal precio)
        {
            precio = 0;
            if (!clsUtilerias.esNumerico(idCliente)) return false;
            // OleDb binds ? placeholders by position and ignores parameter names, so the list must
            // stay in the order customer id, then article code. Because of the inner join, a
            // customer whose idLstDin is null matches no rows, and the method returns false.
            DataTable dt = clsConexion.GetData("select tblLstDinDetalle.precio from tblLstDinDetalle inner join clientes on tblLstDinDetalle.idLstDin = clientes.idLstDin where clientes.id = ? and tblLstDinDetalle.codigoArt = ?",
                new List<OleDbParameter> { new OleDbParameter("@idCliente", Convert.ToInt32(idCliente)),
                    new OleDbParameter { Value = codigoArt, OleDbType = OleDbType.VarChar, ParameterName = "@codigoArt" } });
            if (dt == null || dt.Rows.Count == 0) return false;
            // Only the first row is used; any further matches for the same code are ignored.
            precio = Convert.ToDecimal(dt.Rows[0]["precio"]);
            return true;
        }

        /// <summary>
        /// Removes one article from one list. A non-numeric list id returns false without running a
        /// command.
        /// </summary>
        public bool eliminarArticuloLista(string idLista, string codigoArt)
        {
            if (!clsUtilerias.esNumerico(idLista)) return false;
            return clsConexion.EjecutarComando("delete from tblLstDinDetalle where idLstDin = " + idLista + " and codigoArt = '" + sqlTexto(codigoArt)+"'", "");
        }

        /// <summary>
        /// Writes one worksheet: the company name goes in row 1, the title and current timestamp in
        /// row 2, the list id and name in row 4, and the column headings in row 6. Articles follow
        /// one per row from row 7, each field in merged cells B:C, D:G and H:I. Returns true only
        /// after SaveAs completes; any exception is swallowed and reported as false.
        /// </summary>
        internal bool exportarExcel(string idLista, string nombreLista, string nombreArchivo)
        {
            try
            {
                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {
                    int renglon = 1;
                    var hoja = wb.Worksheets.Add("Lista dinámica de precios");

                    hoja.Cell(renglon, 2).Value = Globales.clsGlobales.Current.MiEmpresa;
                    renglon++;
                    hoja.Cell(renglon, 2).Style.Font.FontSize = 21;
                    hoja.Cell(renglon, 2).Value = "Lista dinámica de precios";
                    hoja.Range(renglon, 7, renglon, 8).Merge();
                    hoja.Cell(renglon, 7).Value = DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss");
                    // Rows 3 and 5 stay blank as spacers: renglon goes from 2 to 4 here and from 4
                    // to 6 below.
                    renglon += 2;

                    hoja.Cell(renglon, 2).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    hoja.Cell(renglon, 2).Value = "idLista:";
                    hoja.Cell(renglon, 3).Value = idLista;

                    hoja.Range(renglon, 5, renglon, 6).Merge();
                    hoja.Cell(renglon, 5).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    hoja.Cell(renglon, 5).Value = "Nombre lista:";
                    hoja.Cell(renglon, 7).Value = nombreLista;
                    renglon += 2;

                    hoja.Range(renglon, 2, renglon, 3).Merge();
                    hoja.Cell(renglon, 2).Value = "Código:";
                    hoja.Range(renglon, 4, renglon, 7).Merge();
                    hoja.Cell(renglon, 4).Value = "Descripción:";
                    hoja.Range(renglon, 8, renglon, 9).Merge();
                    hoja.Cell(renglon, 8).Value = "Precio:";
                    hoja.Range(renglon, 2, renglon, 9).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Orange;
                    renglon++;

                    // Both a null table and an empty one write a single "Sin registros" line under
                    // the headings.
                    DataTable dt = cargarArticulosLista(idLista);
                    if (dt == null)
                    {
                        hoja.Cell(renglon, 2).Value = "Sin registros";
                    }
                    else if (dt.Rows.Count == 0)
                    {
                        hoja.Cell(renglon, 2).Value = "Sin registros";
                    }
                    else
                    {
                        using (DataTableReader rs = new DataTableReader(dt))
                        {
                            // Article codes are forced to text so that a code such as 00123 keeps
                            // its leading zeros and does not become the number 123.
                            hoja.Column(2).CellsUsed().SetDataType(ClosedXML.Excel.XLDataType.Text);
                            hoja.Column(2).Style.NumberFormat.Format = "@"; // Put @ for plain text format

                            while (rs.Read())
                            {
                                hoja.Range(renglon, 2, renglon, 3).Merge();
                                hoja.Cell(renglon, 2).SetDataType(ClosedXML.Excel.XLDataType.Text); // Set the datatype to text
                                hoja.Cell(renglon, 2).DataType = ClosedXML.Excel.XLDataType.Text;
                                hoja.Cell(renglon, 2).SetValue(rs["codigoArt"].ToString());
                                hoja.Range(renglon, 4, renglon, 7).Merge();
                                hoja.Cell(renglon, 4).Value = rs["descripcion"].ToString();
                                hoja.Range(renglon, 8, renglon, 9).Merge();
                                hoja.Cell(renglon, 8).SetDataType(ClosedXML.Excel.XLDataType.Number);
                                // Prices are written as decimals and displayed through the
                                // s_MascaraTotales number format.
                                hoja.Cell(renglon, 8).Style.NumberFormat.Format = Globales.clsGlobales.Current.s_MascaraTotales;
                                hoja.Cell(renglon, 8).Value = Convert.ToDecimal(rs["precio"]);

                                renglon++;
                            }
                        }
                    }
                    wb.SaveAs(nombreArchivo);
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns the id and name of each customer assigned to the list, sorted by name, or null
        /// for a non-numeric id.
        /// </summary>
        internal DataTable cargarClientes(string idLista)
        {
            if (!clsUtilerias.esNumerico(idLista)) return null;
            return clsConexion.GetData3("select id, nombre from clientes where idLstDin = "+ idLista+" order by nombre");
        }

        /// <summary>
        /// Assigning overwrites any earlier idLstDin, so the customer moves off its previous list
        /// rather than joining a second one.
        /// </summary>
        internal bool insertarCliente(string idLista, string idCliente)
        {
            if (!clsUtilerias.esNumerico(idLista)) return false;
            if (!clsUtilerias.esNumerico(idCliente)) return false;
            return clsConexion.EjecutarComando("update clientes set idLstDin = " + idLista + " where id = " + idCliente, "");
        }

        /// <summary>
        /// Both ids must be numeric, but the update clears idLstDin by customer id alone.
        /// </summary>
        internal bool eliminarClienteLista(string idLista, string idCliente)
        {
            if (!clsUtilerias.esNumerico(idLista)) return false;
            if (!clsUtilerias.esNumerico(idCliente)) return false;
            return clsConexion.EjecutarComando("update clientes set idLstDin = null where id = "+ idCliente, "");
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example it's
        /// becomes it''s. Null stays null, and string concatenation then adds it as empty text.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}

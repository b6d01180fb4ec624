/*
 * Keeps 2x1 offers in tblOfertas2x1 and the article codes assigned to each offer in
 * tblDetalleOfertas2x1, all through clsConexion. Statements are built by string concatenation,
 * with textoSQL doubling quotes, except in obtenerOfertaArticulo, which passes its code as a
 * parameter. Existence checks match the name with LIKE, while update and delete match it with =.
 * eliminarOferta deletes only the header row; the article rows are removed through
 * eliminarTodosArticulos or eliminarArticulo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Telnevo.Conexiones;
using Telnevo.Globales;

namespace Telnevo.Ventas
{
    class clsOferta2x1
    {
        private static string textoSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public DataTable obtenerOfertas()
        {
            return clsConexion.GetData2("SELECT oferta, activo, fAlta, uAlta from tblOfertas2x1 order by oferta");
        }
        /// <summary>
        /// True as soon as the reader yields one row, false when none match.
        /// </summary>
        public bool existeOferta(string oferta)
        {
            using (DataTableReader dtrTB = new DataTableReader(clsConexion.GetData("select oferta from tblOfertas2x1 where oferta like '" + textoSQL(oferta) + "'")))
            {

                if (dtrTB.HasRows)
                {
                    while (dtrTB.Read())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public DataTable cargarOferta(string oferta) 
        {
            return clsConexion.GetData("select * from tblOfertas2x1 where oferta like '" + textoSQL(oferta) + "'");
                    
        }

        /// <summary>
        /// Checks run in order: a blank name, then an existing offer, each with its own message; an
        /// insert failure returns false with msgRespuesta left empty. The row records the current
        /// user's id, activo as 0 or 1, and the local time as a fourteen-digit yyyyMMddHHmmss
        /// string.
        /// </summary>
        public bool guardarNuevo(string oferta,bool activo, out string msgRespuesta) 
        {
            msgRespuesta = "";
            if (oferta.Trim() == "")
            {
                msgRespuesta = "Introduzca oferta e intente de nuevo.";
                return false;
            }
            if (existeOferta(oferta))
            {
                msgRespuesta = "Ya existe oferta " + oferta;
                return false;
            }
            if (!clsConexion.EjecutarComando("insert into tblOfertas2x1(oferta, uAlta, activo, fAlta) values ('" + textoSQL(oferta) + "'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + "," + Convert.ToInt32( activo).ToString() + ",'" + DateTime.Now.ToString("yyyyMMddHHmmss")+ "')", true))
            {
                return false;
            }
            return true;
        }

        public bool guardarModificado(string viejaOferta, string nuevaOferta, bool activo, out string msgRespuesta)
        {
            msgRespuesta = "";
            

            // The lookup runs only when the name changes other than in letter case, so renaming
            // Verano to VERANO, or only toggling activo, skips it.
            if ((nuevaOferta.ToUpper()!=viejaOferta.ToUpper()) && existeOferta(nuevaOferta))
            {
                msgRespuesta = "Ya existe oferta " + nuevaOferta;
                return false;
            }
            if (!clsConexion.EjecutarComando("update tblOfertas2x1 set oferta = '" + textoSQL(nuevaOferta) + "', activo = " + Convert.ToInt32(activo).ToString()  + " where oferta = '" + textoSQL(viejaOferta) + "'", true))
            {
                msgRespuesta = "No se pudo guardar modificación.";
                return false;
            }
            
            return true;
        }

        public bool eliminarOferta(string oferta)
        {
            return clsConexion.EjecutarComando("delete from tblOfertas2x1 where oferta = '"  + textoSQL(oferta) + "'", true);

        }

        /// <summary>
        /// Callers must make sure the offer exists, because this method inserts without looking it
        /// up; the insert result alone decides the return value.
        /// </summary>
        public bool guardarArticulo(string codigoArt, string oferta,  out string msgRespuesta)
        {
           
            msgRespuesta = "";

            

            if (!clsConexion.EjecutarComando("insert into tblDetalleOfertas2x1(codigoArt, oferta) values ('" + textoSQL(codigoArt) + "','" + textoSQL(oferta) + "')", true))
            {
                msgRespuesta = "No se pudo insertar oferta.";
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The left join keeps detail rows whose code has no match in articulos; those rows come
        /// back with a null description.
        /// </summary>
        public DataTable obtenerArticulos(string oferta)
        {
            return clsConexion.GetData2("SELECT tbldetalleofertas2x1.oferta, tbldetalleofertas2x1.codigoArt, articulos.descripcion from tblDetalleOfertas2x1 left join articulos on tbldetalleofertas2x1.codigoArt = articulos.codigo where tbldetalleofertas2x1.oferta = '" + textoSQL(oferta) + "' order by tbldetalleofertas2x1.codigoArt");
        }

        public bool eliminarArticulo(string codigoArt, string oferta)
        {
            return clsConexion.EjecutarComando("delete from tblDetalleOfertas2x1 where oferta = '" + textoSQL(oferta) + "' and codigoArt = '" + textoSQL(codigoArt) +"'", true);

        }

        /// <summary>
        /// The active offer that covers the article, or "" when none does.
        /// </summary>
        public string obtenerOfertaArticulo(string codigoArt)
        {
            // Only offers whose activo is not 0 count. There is no ORDER BY, so when several
            // active offers hold the same article, the first row returned is used.
            DataTable dt = clsConexion.GetData("select tblOfertas2x1.oferta from tblOfertas2x1 inner join tblDetalleOfertas2x1 on tblOfertas2x1.oferta = tblDetalleOfertas2x1.oferta where tblDetalleOfertas2x1.codigoArt = ? and tblOfertas2x1.activo <> 0",
                new List<OleDbParameter> { new OleDbParameter { Value = codigoArt, OleDbType = OleDbType.VarChar, ParameterName = "@codigoArt" } });
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["oferta"].ToString() : "";
        }

        public bool eliminarTodosArticulos(string oferta)
        {
            return clsConexion.EjecutarComando("delete from tblDetalleOfertas2x1 where oferta = '" + textoSQL(oferta) + "'", true);

        }
    }
}

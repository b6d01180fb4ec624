/*
 * Loads one goods movement header from tbles and its detail lines from tblDetalleES, matched
 * through the ides column, into plain model objects. Every column is read as a string except
 * cantidad, which is read as a decimal. The id goes through sqlId, so a non-numeric id matches no
 * rows.
 */
using Telnevo.Conexiones;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telnevo.Movimientos
{
    public class clsMovimientoMercancia
    {
        /// <summary>
        /// Non-numeric or empty input becomes NULL, so the query returns nothing.
        /// </summary>
        private static string sqlId(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "NULL";
        }

        /// <summary>
        /// When no row matches, this returns an empty model with no fields set and an empty detalle
        /// list rather than null.
        /// </summary>
        public mdlMovimientoMercancia cargarmovimiento(string idMovimiento)
        {
            mdlMovimientoMercancia mov = new mdlMovimientoMercancia();

            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select * from tbles where id = " + sqlId(idMovimiento))))
            {
                while (dr.Read())
                {
                    mov.idMovimiento = dr["Id"].ToString();
                    mov.usuarioAlta = dr["ualta"].ToString();
                    mov.notas = dr["notas"].ToString();
                    mov.referencia = dr["referencia"].ToString();
                    mov.fechaAlta = dr["fAlta"].ToString();
                    mov.tipo = dr["tipo"].ToString();
                    // The detail query runs once for each header row read, using the same id
                    // string the caller passed in.
                    mov.detalle = cargarDetallemovimiento(idMovimiento);
                }
            }
            return mov;
        }

        public List<mdlDetalleMovimientoMercancia> cargarDetallemovimiento(string idMovimiento)
        {
            List<mdlDetalleMovimientoMercancia> lista = new List<mdlDetalleMovimientoMercancia>();
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select * from tblDetalleES where ides = " + sqlId(idMovimiento))))
            {
                while (dr.Read())
                {
                    mdlDetalleMovimientoMercancia det = new mdlDetalleMovimientoMercancia();
                    det.idDetalle = dr["Id"].ToString();
                    det.idMovimiento = dr["idES"].ToString();
                    det.notas = dr["notas"].ToString();
                    det.descripcion = dr["descripcion"].ToString();
                    det.fechaAlta = dr["fAlta"].ToString();
                    // Convert.ToDecimal throws on a database null, whereas ToString on the other
                    // columns turns a null into an empty string.
                    det.cantidad = Convert.ToDecimal(dr["cantidad"]);
                    det.unidad = dr["unidad"].ToString();
                    det.codigoArticulo = dr["codigoArt"].ToString();
                    det.serie = dr["serie"].ToString();
                    lista.Add(det);
                }
            }
            return lista;
        }
    }


    public class mdlMovimientoMercancia
    {
        public string idMovimiento { get; set; }
        public string usuarioAlta { get; set; }
        public string notas { get; set; }
        public string referencia { get; set; }
        public string fechaAlta { get; set; }
        public string tipo { get; set; }

        /// <summary>
        /// Starts as an empty list, so code that loops over detalle works even when no lines were
        /// loaded.
        /// </summary>
        public List<mdlDetalleMovimientoMercancia> detalle = new List<mdlDetalleMovimientoMercancia>();
    }

    /// <summary>
    /// One line of a movement; codigoArticulo is kept as a string, so any leading zeros are
    /// preserved.
    /// </summary>
    public class mdlDetalleMovimientoMercancia
    {
        public string idDetalle { get; set; }
        public string idMovimiento { get; set; }
        public string notas { get; set; }
        public string descripcion { get; set; }
        public string fechaAlta { get; set; }
        public decimal cantidad { get; set; }
        public string unidad { get; set; }
        public string codigoArticulo { get; set; }
        public string serie { get; set; }

    }

    
}

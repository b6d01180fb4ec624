/*
 * Commission payouts are stored as a header in tblRepartoComisiones and lines in
 * tblDetalleRepartoComisiones. Reading goes through obtenerRepartoComision, which reads the header
 * and then calls obtenerDetalleRepartoComision with the same id. Saving starts with
 * migrarDetalleReparto, which turns a grid table into detail lines. guardarNuevoRepartoComisiones
 * then takes max(id) plus one, clears any detail under that id, inserts the lines, stamps each
 * sale in ventas through aplicarFolios, and writes the header. Document and commission types are
 * stored as enum names and parsed back by name.
 */
using Telnevo.Conexiones;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telnevo.Ventas
{
    /// <summary>
    /// Header of a commission payout; detalle carries its document lines.
    /// </summary>
    public class mdlRepartoComisiones
    {
        public int id { get; set; }
        public String fAlta { get; set; }
        public int uAlta { get; set; }
        public Decimal totalVentas { get; set; }
        public Decimal totalComision { get; set; }
        public int uComision { get; set; }
        public String moneda { get; set; }
        /// <summary>
        /// Must not be null when saving, because the save loops over it. An empty list saves a
        /// header with no lines.
        /// </summary>
        public List<mdlDetalleRepartoComisiones> detalle { get; set; }

    }

    public class mdlDetalleRepartoComisiones
    {
        public int idReparto { get; set; }
        public int idDocto { get; set; }
        /// <summary>
        /// tipoDocto and tipoComision are stored as enum names and parsed back by name.
        /// </summary>
        public enumTipoDocto tipoDocto { get; set; }
        public enumTipoComision tipoComision { get; set; }
        public Decimal totalDocto { get; set; }
        /// <summary>
        /// Saved to and read from the column montoComision, not a column named after the property.
        /// </summary>
        public Decimal montoComisionDebe { get; set; }
        public Decimal montoComisionHaber { get; set; }
        /// <summary>
        /// On reading, this passes through Convert.ToInt32, so it comes back as a whole number.
        /// </summary>
        public Decimal porcentajeComision { get; set; }
        /// <summary>
        /// When built from a grid, this comes from the grid's fechar column.
        /// </summary>
        public String fReferenciaDocto { get; set; }
    }

    /// <summary>
    /// Comisiones
    /// </summary>
    public class clsRepartoComisiones
    {
        /// <summary>
        /// Returns null for a non-numeric id; an unknown numeric id gives a model with default
        /// values and an empty detail list.
        /// </summary>
        public mdlRepartoComisiones obtenerRepartoComision(String idReparto) {

            // The id is concatenated into the SQL text, so this numeric check is its only guard.
            if (!Utilerias.clsUtilerias.esNumerico(idReparto)) {
                return null;
            }

            mdlRepartoComisiones mrc = new mdlRepartoComisiones();

            // Database errors are not caught here and reach the caller. uAlta is never read, so it
            // stays 0 in the loaded model.
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2("select * from tblRepartoComisiones where id = "+ idReparto))) {
                // Should several rows share the id, the last one read wins.
                while (dr.Read())
                {
                    mrc.fAlta = dr["fAlta"].ToString();
                    mrc.id = Convert.ToInt32(dr["id"]);
                    mrc.moneda = dr["moneda"].ToString();
                    // Convert.ToDecimal throws on a DBNull column, so a null total aborts the
                    // load.
                    mrc.totalComision = Convert.ToDecimal(dr["totalComision"]);
                    mrc.totalVentas = Convert.ToDecimal(dr["totalVentas"]);
                    mrc.uComision = Convert.ToInt32(dr["uComision"]);
                }
            }
            
            // An unknown id still reaches this call and gets an empty list, so the caller cannot
            // tell it from a payout with no lines.
            mrc.detalle = this.obtenerDetalleRepartoComision(idReparto);

            return mrc;
        }

        public List<mdlDetalleRepartoComisiones> obtenerDetalleRepartoComision(String idReparto) {

            if (!Utilerias.clsUtilerias.esNumerico(idReparto))
            {
                return null;
            }

            List<mdlDetalleRepartoComisiones> ls = new List<mdlDetalleRepartoComisiones>();
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData2("select * from tblDetalleRepartoComisiones where idReparto = " + idReparto)))
            {
                while (dr.Read())
                {

                    // idReparto is taken from the parameter, not from the row. Enum.Parse throws
                    // on a name that is not a member of the enum.
                    mdlDetalleRepartoComisiones drc = new mdlDetalleRepartoComisiones {
                        fReferenciaDocto = dr["fReferenciaDocto"].ToString(),
                        idDocto = Convert.ToInt32(dr["idDocto"]),
                        totalDocto = Convert.ToDecimal(dr["totalDocto"]),
                        idReparto = Convert.ToInt32(idReparto),
                        montoComisionDebe = Convert.ToDecimal(dr["montoComision"]),
                        montoComisionHaber = Convert.ToDecimal(dr["montoComisionHaber"]),
                        porcentajeComision = (Decimal)Convert.ToInt32(dr["porcentajeComision"]),
                        tipoComision = (enumTipoComision)Enum.Parse(typeof(enumTipoComision), dr["tipoComision"].ToString()),
                        tipoDocto = (enumTipoDocto)Enum.Parse(typeof(enumTipoDocto), dr["tipoDocto"].ToString())
                      };
                    ls.Add(drc);
                }
            }
            return ls;
        }

        /// <summary>
        /// Order matters: stale detail for the new id is removed, detail inserted, sales stamped,
        /// and the header written last. No transaction wraps it, so a failure midway leaves detail
        /// and folios without a header.
        /// </summary>
        public bool guardarNuevoRepartoComisiones(mdlRepartoComisiones rp) {
            //Obtener nuevo id
            rp.id = this.obtenerNuevoIdReparto();
            // 0 comes from the catch in obtenerNuevoIdReparto, so a failed id lookup stops the
            // save before anything is written.
            if (rp.id < 1)
            {
                return false;
            }
            
            // The id comes from the header table, and the header is written last. Lines left by an
            // earlier attempt that stopped before its header therefore share this id and must be
            // removed first.
            if(!eliminarDetalleReparto(rp.id))
            {
                return false;
            }

            // If an insert fails partway, the lines already inserted stay, and no header is
            // written.
            if(!guardarDetalleReparto(rp.id,rp.detalle)) {
                return false;
            }

            if (!aplicarFolios(rp.id, rp.detalle))
            {
                return false;
            }

            // The date is written as dd/MM/yyyy text. The amounts are quoted strings in the
            // current culture's format, so the database must convert them. uAlta is the logged-in
            // user.
            return clsConexion.EjecutarComando("insert into tblRepartoComisiones" +
                " (id, fAlta, uAlta, totalVentas, totalComision, uComision, moneda)" +
                " values(" + rp.id.ToString() + ",'" + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" + Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString() + "','" + rp.totalVentas.ToString() + "','" + rp.totalComision.ToString() + "','" + rp.uComision.ToString() + "','" + rp.moneda?.Replace("'", "''") + "')", false);
        }

        /// <summary>
        /// Stamps each sale with the payout id in the column for its document and commission type,
        /// so a sale is not paid twice.
        /// </summary>
        private bool aplicarFolios(int idReparto, List<mdlDetalleRepartoComisiones> drp) {

            // Each detail line runs one update on ventas.
            foreach (mdlDetalleRepartoComisiones dr in drp)
            {
                String sql = "update ventas set";
                // For example, a Venta line with ResponsableVendedor, payout 7 and idDocto 30
                // gives "update ventas set folioRepartoResponsable = 7, folioRepartoVendedor = 7
                // where id = 30".
                if (dr.tipoDocto == enumTipoDocto.Venta)
                {
                    if (dr.tipoComision == enumTipoComision.Responsable)
                    {
                        // Any commission type other than Responsable or ResponsableVendedor falls
                        // to the vendor column.
                        sql += " folioRepartoResponsable = "+idReparto.ToString();
                    }
                    else if (dr.tipoComision == enumTipoComision.ResponsableVendedor)
                    {
                        sql += " folioRepartoResponsable = " + idReparto.ToString() + ", folioRepartoVendedor = "+ idReparto.ToString();
                    }
                    else {
                        sql += " folioRepartoVendedor = "+ idReparto.ToString();
                    }
                }
                else if (dr.tipoDocto == enumTipoDocto.CancelacionVenta)
                {
                    if (dr.tipoComision == enumTipoComision.Responsable)
                    {
                        sql += " folioRepartoResponsableCancelado = " + idReparto.ToString();
                    }
                    else if (dr.tipoComision == enumTipoComision.ResponsableVendedor)
                    {
                        sql += " folioRepartoResponsableCancelado = " + idReparto.ToString() + ", folioRepartoVendedorCancelado = " + idReparto.ToString();
                    }
                    else
                    {
                        sql += " folioRepartoVendedorCancelado = " + idReparto.ToString();
                    }
                }
                else {
                    // Any other document type stops the loop; sales already stamped stay stamped.
                    return false;
                }

                // idDocto is taken as the id of the row in ventas.
                sql += " where id = " + dr.idDocto.ToString();
                
                if (!clsConexion.EjecutarComando(sql, false))
                {
                    return false;
                }
            }

            return true;
        }

        private int obtenerNuevoIdReparto() {
            string sql = "select max(id) as id from tblRepartoComisiones";
            try
            {
                // Any error, such as a failed query, returns 0, which makes the caller abort.
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData(sql)))
                {
                    while (dr.Read())
                    {
                        // An empty table gives DBNull, so the first id is 1.
                        if (dr["id"] == DBNull.Value)
                        {
                            return 1;
                        }
                        // The direct cast needs the column to hold an Int32. Any other numeric
                        // type throws and also yields 0.
                        return (int)dr["id"] + 1;
                    }
                }
            }
            catch
            {
                return 0;
            }
            // Reached only if the aggregate returns no row at all.
            return 1;
        }

        private bool guardarDetalleReparto(int idReparto,List<mdlDetalleRepartoComisiones> ls)
        {
            // Stops at the first failed insert and leaves earlier lines in place.
            foreach (mdlDetalleRepartoComisiones dp in ls) {
                
                // Every value, including the numbers and the enum names, is written as a quoted
                // text literal. The decimals use the current culture's separator.
                if (!clsConexion.EjecutarComando("insert into tblDetalleRepartoComisiones" +
                " (idReparto, idDocto, tipoDocto, totalDocto, montoComision, montoComisionHaber, tipoComision, porcentajeComision, fReferenciaDocto) values" +
                "('" + idReparto.ToString() + "','" + dp.idDocto.ToString() + "','" + dp.tipoDocto.ToString()  + "','" + dp.totalDocto.ToString() + "'" +
                ",'" + dp.montoComisionDebe.ToString() + "','" + dp.montoComisionHaber.ToString() + "','" + dp.tipoComision.ToString() + "','" + dp.porcentajeComision.ToString() + "'" +
                ",'" + dp.fReferenciaDocto?.Replace("'", "''") +"')", false)) {
                    return false;
                }
            }

            return true;            
        }

        private bool eliminarDetalleReparto(int idReparto) {

            // The id is compared as a quoted literal, matching how guardarDetalleReparto writes
            // it. A payout with no lines still counts as success, because only a failed command
            // returns false.
            if(!clsConexion.EjecutarComando("delete from tblDetalleRepartoComisiones where idReparto = '"+ idReparto.ToString() +"'", false)) {
                return false;

            }
            return true;
        }

        /// <summary>
        /// Maps a grid table with its own column names (fechar, porcentaje, tipoPorcentaje,
        /// tipoRegistro, total, debe, haber) to detail lines; missing columns or unknown enum names
        /// throw.
        /// </summary>
        public List<mdlDetalleRepartoComisiones> migrarDetalleReparto(System.Data.DataTable dt) {

            // The grid table is only read, and its rows are not changed.
            List<mdlDetalleRepartoComisiones> drp = new List<mdlDetalleRepartoComisiones>();

            // A DBNull in any numeric column makes Convert throw, which ends the whole migration.
            using (DataTableReader dr = new DataTableReader(dt)) {
                while (dr.Read())
                {
                    mdlDetalleRepartoComisiones rp = new mdlDetalleRepartoComisiones {
                        fReferenciaDocto = dr["fechar"].ToString(),
                        idDocto = Convert.ToInt32(dr["idDocto"]),
                        porcentajeComision = Convert.ToDecimal(dr["porcentaje"]),
                        tipoComision = (enumTipoComision)Enum.Parse(typeof(enumTipoComision), dr["tipoPorcentaje"].ToString()),
                        tipoDocto = (enumTipoDocto)Enum.Parse(typeof(enumTipoDocto), dr["tipoRegistro"].ToString()),
                        totalDocto = Convert.ToDecimal(dr["total"]),
                        montoComisionDebe = Convert.ToDecimal(dr["debe"]),
                        montoComisionHaber = Convert.ToDecimal(dr["haber"])
                    };
                    drp.Add(rp); 
                }
            }

            // The result holds one line per grid row, in grid order, ready for
            // guardarNuevoRepartoComisiones.
            return drp;
        }
    }
}

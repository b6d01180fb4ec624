/*
 * Stores an invoice's local taxes in tblImpuestosLocalesFactura and keeps the invoice total in
 * tblfacturas in step with them. Saving a tax adds its importe to the total when tipoImpuesto is
 * "traslado" in any letter case and subtracts it otherwise; deleting applies the opposite sign.
 * obtenerTotales reads the same rows back and sums importe into totalTraslados and
 * totalRetenciones. Queries are concatenated, with sqlTexto and sqlNumero escaping as in the
 * relation class.
 */
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Facturas
{
    class clsImpuestosLocales
    {
        public DataTable obtenerImpuestosLocales(string serieFactura, string idFactura)
        {
            // Rows of one invoice are matched by numeric id and series, and the result of GetData4
            // is returned as is, null included.
            string qryImpuestosLocales = "select * from tblImpuestosLocalesFactura where idFactura = " + sqlNumero(idFactura) + " and serieFactura like '" + sqlTexto(serieFactura) + "'";
            DataTable tblImpuestosLocales = Conexiones.clsConexion.GetData4(qryImpuestosLocales, "");
            return tblImpuestosLocales;
        }
        public bool existeImpuestoLocal(mdlImpuestoLocal il)
        {
            string qryBuscaImpuestoLocal = "select * from tblImpuestosLocalesFactura where idFactura = " + sqlNumero(il.idFactura) + " and serieFactura like '" + sqlTexto(il.serieFactura) + "' and tipoImpuesto like '" + sqlTexto(il.tipoImpuesto) + "' and nombreImpuesto like '" + sqlTexto(il.nombreImpuesto) + "'";
            DataTable Impuesto = Conexiones.clsConexion.GetData4(qryBuscaImpuestoLocal, "");
            if (Impuesto == null) return false; //si se produjo un error
            if (Impuesto.Rows.Count > 0) //se retorna verdadero si se encontró el impuesto
                return true;
            return false;
        }
        public bool guardarImpuestoLocal(mdlImpuestoLocal il, out string msgRespuesta)
        {
            // A tax with the same invoice, type and name is rejected so that its amount is not
            // added to the total twice.
            if (existeImpuestoLocal(il))
            {
                msgRespuesta = "Ya existe impuesto local.";
                return false;
            }
            // idFactura goes in as a quoted string here, while every filter compares it as a
            // number.
            string qryGuardarImpuestoLocal = "insert into tblImpuestosLocalesFactura(serieFactura, idFactura, tipoImpuesto, nombreImpuesto, tasa, importe) values("
            + "'" + sqlTexto(il.serieFactura) + "', '" + sqlTexto(il.idFactura) + "', '" + sqlTexto(il.tipoImpuesto) + "', '" + sqlTexto(il.nombreImpuesto) + "', " + il.tasa.ToString() + ", " + il.importe.ToString() + ")";
            if (Conexiones.clsConexion.EjecutarComando(qryGuardarImpuestoLocal, ""))
            {
                // For example, importe 16 on a "Traslado" raises the total by 16, and any other
                // type lowers it by 16.
                if (il.tipoImpuesto.ToLower() == "traslado") actualizarTotalFactura(il.serieFactura, il.idFactura, il.importe);
                else actualizarTotalFactura(il.serieFactura, il.idFactura, -il.importe);
                msgRespuesta = "Operación satisfactoria.";
                return true;
            }
            msgRespuesta = "No se pudo ejecutar comando sql.";
            return false;
        }
        private bool actualizarTotalFactura(string serieFactura, string idFactura, decimal monto)
        {
            // The database adds monto to the current total in one statement, so no total is read
            // first.
            return Conexiones.clsConexion.EjecutarComando("update tblfacturas set total = total + " + monto.ToString() + " where id = " + sqlNumero(idFactura) + " and serie like '" + sqlTexto(serieFactura) + "'", "");
        }
        public bool eliminarImpuestoLocal(mdlImpuestoLocal il)
        {
            string qryEliminarImpuestoLocal = "delete from tblImpuestosLocalesFactura where serieFactura like '" + sqlTexto(il.serieFactura) + "' and idFactura = " + sqlNumero(il.idFactura) + " and tipoimpuesto like '" + sqlTexto(il.tipoImpuesto) + "' and nombreImpuesto like '" + sqlTexto(il.nombreImpuesto) + "'";
            // The total is reversed only when the row existed and the delete succeeded.
            bool existia = existeImpuestoLocal(il);
            if (!Conexiones.clsConexion.EjecutarComando(qryEliminarImpuestoLocal, "")) return false;
            // A delete that matched nothing still returns true and leaves the total alone. The
            // reversal uses the importe passed in, not the stored one, so il must carry the saved
            // amount.
            if (!existia) return true;
            if (il.tipoImpuesto.ToLower() == "traslado") actualizarTotalFactura(il.serieFactura, il.idFactura, -il.importe);
            else actualizarTotalFactura(il.serieFactura, il.idFactura, il.importe);
            return true;
        }
        public bool obtenerTotales(string serieFactura, string idFactura, out decimal totalTraslados, out decimal totalRetenciones)
        {            
            clsImpuestosLocales mdl = new clsImpuestosLocales();
            DataTable tblImpuestos = mdl.obtenerImpuestosLocales(serieFactura, idFactura);
            return obtenerTotales(tblImpuestos, out totalTraslados, out totalRetenciones);                
        }        
        /// <summary>
        /// Both outputs start at 0 and stay 0 when the table is null or empty, which return false.
        /// For example, rows Traslado 10, Retención 4 and Traslado 6 give 16 and 4.
        /// </summary>
        public bool obtenerTotales(DataTable dt, out decimal totalTraslados, out decimal totalRetenciones)
        {
            totalTraslados = 0;
            totalRetenciones = 0;
            if (dt == null) return false;
            using (DataTableReader rw = new DataTableReader(dt))
            {
                if (!rw.HasRows) return false;
                while (rw.Read())
                {
                    // This is an exact, case-sensitive match on "Traslado"; every other value,
                    // including "traslado", is summed as a retention.
                    if (rw["tipoImpuesto"].ToString() == "Traslado") totalTraslados = totalTraslados + Convert.ToDecimal(rw["importe"]);
                    else totalRetenciones = totalRetenciones + Convert.ToDecimal(rw["importe"]);
                }                
            }
            return true;
        }
        private static string sqlTexto(string valor)
        {
            return valor == null ? valor : valor.Replace("'", "''");
        }
        private static string sqlNumero(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "NULL";
        }
    }
    /// <summary>
    /// The four text fields form the key for duplicate checks and deletes. tasa and importe are
    /// written as decimals, and tipoImpuesto decides the sign applied to the invoice total.
    /// </summary>
    class mdlImpuestoLocal
    {
        internal string serieFactura;
        internal string idFactura;
        internal string tipoImpuesto;
        internal string nombreImpuesto;
        internal decimal tasa;
        internal decimal importe;
    }
}

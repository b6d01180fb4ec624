/*
 * Records supplier payments against purchases and keeps purchase totals and supplier balance
 * history in step with them. Payment ids come from counters kept in opnCompra: each read takes the
 * stored value plus one and writes it back, so every call uses up a number whether or not the
 * caller's insert succeeds. pagarCompra takes such an id, numbers the instalment, inserts the
 * pagos_compras row and, for the COMPRAS module, raises the purchase's paid total and logs a
 * balance subtraction. eliminarPagosCompra reverses this by logging additions and deleting the
 * rows. Date literals are written for MS Access or, otherwise, with SQL Server-style convert style
 * 103.
 */
using Telnevo.Pagos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Telnevo.Compras
{
    /// <summary>
    /// Holds no state of its own; every method goes through the static Conexiones.clsConexion
    /// connection.
    /// </summary>
    public class clsPagoCompra
    {
        /// <summary>
        /// Obtiene el Id a usuar para el próximo pago
        /// </summary>
        /// <param name="Modulo"></param>
        /// <returns></returns>
        private string ObtenerIdPago(string Modulo)
        {
            string sql;
            int idPago = 1;

            // A Modulo matching neither case returns "1" without reading or updating any counter.
            switch (Modulo)
            {
                case "PAGOCOMPRA":
                        sql = "select idPagos from opncompra";
                        idPago = 1;
                        // The loop keeps the value from the last row read; with no rows in
                        // opncompra idPago stays 1.
                        using (DataTableReader dt = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
                        {
                            while (dt.Read())
                            {

                                idPago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo((dt["idPagos"]).ToString(), "0")) + 1;

                            }
                        }

                        // The update has no WHERE, so every opnCompra row gets the new value; e.g.
                        // a stored 41 returns "42" and stores 42 for the next call.
                        Conexiones.clsConexion.EjecutarComando("update opnCompra set idpagos = " + idPago.ToString(), false);

                        break;

                // Same read-increment-write pattern, on the batch-payment counter column.
                case "PAGOMASIVOCOMPRA":
                       sql = "select idPagoMasivo from opnCompra";

                        idPago = 1;
                        using (DataTableReader dt = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
                        {
                            while (dt.Read())
                            {
                                idPago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo((dt["idPagoMasivo"]).ToString(), "0")) + 1;
                            }
                        }

                        Conexiones.clsConexion.EjecutarComando("update opnCompra set idpagoMasivo = " + idPago.ToString(), false);

                    break;
            }

            return idPago.ToString();
        }

        /// <summary>
        /// consultar un pago masivo de compra
        /// </summary>
        /// <param name="seriePagoMasivo"></param>
        /// <param name="idPagoMasivo"></param>
        /// <param name="dtPagoMasivo"></param>
        /// <param name="msgRespuesta"></param>
        /// <returns></returns>
        public bool consultarPagoMasivo(string seriePagoMasivo, string idPagoMasivo, DataTable dtPagoMasivo, out string msgRespuesta)
        {
            // Cleared first so the caller's table never keeps rows from an earlier lookup, even
            // when this one fails.
            dtPagoMasivo.Clear();

            // Checked before conversion; non-numeric text instead throws in Convert.ToInt32 and is
            // reported by the catch.
            if (idPagoMasivo == "")
            {
                msgRespuesta = "No se pudo consultar Pago Masivo. Id vacío.";
                return false;
            }

            try
            {
                // Merge appends the result rows into the caller's table; rows are matched by
                // idPagoMasivo alone.
                dtPagoMasivo.Merge(Conexiones.clsConexion.GetData("select * from tblPagosMasivosCompras where idPagoMasivo = ?",
                    new List<OleDbParameter> { new OleDbParameter("@idPagoMasivo", Convert.ToInt32(idPagoMasivo)) }));
                msgRespuesta = "Operación satisfactoria.";
                return true;
            }
            catch(Exception ex) { msgRespuesta = "Al consultar pago masivo." + ex.Message; }

            return false;
        }

        /// <summary>
        /// Consumes a batch id, inserts the header and returns that id, or "0" when the insert
        /// fails (the counter stays advanced).
        /// </summary>
        public string crearPagoMasivoCompra(string serie, string monto)
        {
            string Id = ObtenerIdPago("PAGOMASIVOCOMPRA");

            // NumberStyles.Currency accepts a currency symbol and group separators of the current
            // culture, e.g. "$1,250.50" becomes 1250.50 where those symbols apply; unparsable text
            // throws out of this method.
            string Query1 = "insert into tblPagosMasivosCompras (idPagoMasivo, serie, Total, fAlta, eliminado) " + "values('" + Id + "', ?,'" + decimal.Parse(monto, System.Globalization.NumberStyles.Currency).ToString();

            // Access reads #...# date literals month first; the other branch sends day-first text
            // and converts it with style 103.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                Query1 = Query1 + "', #" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "# , 0)";
            }
            else
            {
                Query1 = Query1 + "', convert(datetime,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "',103), 0)";
            }

            // serie is bound to the single ? placeholder; the other values are already in the
            // text.
            if (Conexiones.clsConexion.EjecutarComando(Query1, new List<OleDbParameter> { new OleDbParameter("@serie", serie) }))
            {
                return Id;

            }

            return "0";
        }

        /// <summary>
        /// Resets the given object in place and returns the same instance; cuentaDestino and its
        /// banco must not be null.
        /// </summary>
        public mdlPagoCompra limpiarPago(mdlPagoCompra pg)
        {
            pg.idProveedor = "";
            pg.nombreProveedor = "";


            pg.cuentaDestino.banco.nombreBanco = "";
            pg.cuentaDestino.banco.RFC = "";
            pg.cuentaDestino.clabe = "";
            pg.cuentaDestino.numeroCuenta = "";
            pg.cuentaDestino.moneda = "";
            pg.cuentaDestino.nombreCuentaHabiente = "";
            pg.cuentaDestino.referencia = "";
            pg.cuentaDestino.notas = "";

            pg.Cantidad = 0;
            pg.Caja = 0;
            pg.corte = 0;

            pg.fechaAlta = "";


            pg.Importe = 0;
            pg.monedaPago = "";
            pg.notas = "";

            return pg;
        }

        /// <summary>
        /// Next instalment number is the count of existing payments plus one, e.g. two prior
        /// payments give 3.
        /// </summary>
        public int obtenerNumParcialidadPagoCompra(string elIdCompra)
        {

            // elIdCompra is placed unquoted, so it must be numeric text.
            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData("SELECT count(*) as cuenta from pagos_compras where idCompra = " + elIdCompra)))
            {
                while(rs.Read())
                {
                    return Convert.ToInt32(Utilerias.clsUtilerias.esNulo(rs["cuenta"].ToString(), "0")) + 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Same counter logic as the PAGOCOMPRA case of ObtenerIdPago, exposed publicly.
        /// </summary>
        public string obtenerIdPagoCompra()
        {
            int idPago;
            string sql;

            sql = "select idPagos from opncompra";
            idPago = 1;
            using (DataTableReader dt = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
            {
                while (dt.Read())
                {

                    idPago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo((dt["idPagos"]).ToString(), "0")) + 1;

                }
            }

            Conexiones.clsConexion.EjecutarComando("update opnCompra set idpagos = " + idPago.ToString(), false);

            return idPago.ToString();
        }

        public decimal pagarCompra(string elModulo, string elIdProveedor, string elRFCReceptor, string elNombreReceptor, 
            string laReferencia, string laReferencia2, decimal laCantidadMoneda1, string elNumDepCheq, string elBancoDestino, 
            string elNumCtaDestino, string elANombreDestino, string laFechaDepCheq, string elIdCompra, int laIdOrden, string elTipoPago, 
            string laMonedaPago, decimal elTipoCambio, decimal elTotalPendiente, string laCtaOrigen, string elBancoOrigen, string elRFCBancoOrigen, 
            string elRFCBancoDestino, decimal elNuevoSaldo, string laMonedaDoc, string elMontoTotalPago, decimal elMontoTotalaDocto, string elIdPagoMasivo,
            string laCaja, string elIdCorte, string elIdUsuario)
        {
            // The id is taken before the insert, so a failed insert still consumes it.
            string elIDNumPago = obtenerIdPagoCompra();

            string laFecha2Pago, ELQUERY, UPDATE2;

            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                // laFechaDepCheq must match dd/MM/yyyy HH:mm:ss exactly or ParseExact throws a
                // FormatException.
                DateTime datedt = DateTime.ParseExact(laFechaDepCheq, "dd/MM/yyyy HH:mm:ss", null);
                laFecha2Pago = "#" + datedt.ToString("MM/dd/yyyy HH:mm:ss") + "#";
            }
            else
            {
                laFecha2Pago = "convert(datetime, '" + textoSql(laFechaDepCheq) + "',103)";
            }

            // Counted before the insert so the new row is not included; a purchase's first payment
            // gets 1.
            decimal numParcialidad = obtenerNumParcialidadPagoCompra(elIdCompra.ToString());

            decimal numPago = System.Convert.ToDecimal(elIDNumPago);

                // Text values go through textoSql; ids, caja and corte are inserted unquoted and
                // must be numeric text. Decimals use the current culture's ToString. importe comes
                // from elMontoTotalPago parsed as currency, saldoAnt from elTotalPendiente.
                ELQUERY = "insert into pagos_Compras(id,caja,idProveedor,referencia,referencia2,cantidad,idempleadoA,num_dep_cheq,banco,num_cuenta,a_nombre,fecha_dep_Cheq,idCompra,tipo_pago,moneda,corte,tipocambio,importe,idPagoMasivo,numParcialidad,saldoAnt,nuevoSaldo,RFCRECEPTOR,NOMBRERECEPTOR) values(" + elIDNumPago + "," + laCaja + "," + elIdProveedor + ",'" + textoSql(laReferencia) + "','" + textoSql(laReferencia2) + "'," + laCantidadMoneda1.ToString() + "," + elIdUsuario + ",'" + textoSql(elNumDepCheq) + "','" + textoSql(elBancoDestino) + "','" + textoSql(elNumCtaDestino) + "','" + textoSql(elANombreDestino) + "'," + laFecha2Pago + "," + elIdCompra + ",'" + textoSql(elTipoPago) + "','" + textoSql(laMonedaPago) + "'," + elIdCorte + "," + elTipoCambio.ToString() + "," + decimal.Parse(elMontoTotalPago, System.Globalization.NumberStyles.Currency).ToString() + "," + elIdPagoMasivo + "," + numParcialidad.ToString() + "," + elTotalPendiente.ToString() + "," + elNuevoSaldo.ToString() + ",'" + textoSql(elRFCReceptor) + "','" + textoSql(elNombreReceptor) + "')";

                // A failed insert returns 0 and skips every balance change below.
                if (!Conexiones.clsConexion.EjecutarComando(ELQUERY, false))
                    return 0;

                UPDATE2 = "";


                // Only the COMPRAS module touches the purchase and supplier balance; other modules
                // just insert the payment.
                if (elModulo == "COMPRAS")
                {
                    if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
                    {
                        // IIF treats a NULL totalpagado as 0 before adding; the result of the
                        // update is not checked.
                        UPDATE2 = "UPDATE COMPRAS set totalpagado = IIF([totalpagado] IS NULL, 0, [totalpagado]) + " + elMontoTotalaDocto.ToString() + " WHERE ID = " + elIdCompra;
                    }
                    else
                    {
                        UPDATE2 = "UPDATE COMPRAS SET TOTALPAGADO = TOTALPAGADO + " + elMontoTotalaDocto.ToString() + " WHERE ID = " + elIdCompra;
                    }

                    Conexiones.clsConexion.EjecutarComando(UPDATE2, false);

                    // Logs elMontoTotalaDocto, in the document currency, as a subtraction from the
                    // supplier balance.
                    new clsHistSaldoProveedor().Insertar_HIST_saldo_Proveedor(elIdUsuario, elMontoTotalaDocto, "PAGO " + elTipoPago + ".", enumTipoOperacionSP.RESTAR, elIdProveedor, elIdCompra, laMonedaDoc);

                    

                }

            // Returns the consumed payment id as a decimal, which callers can tell apart from the
            // 0 failure value.
            return numPago;

        }

        private static string textoSql(string valor)
        {
            // Doubles single quotes so the value can sit inside a '...' literal, e.g. it's becomes
            // it''s; null becomes empty.
            return (valor ?? "").Replace("'", "''");
        }

        private bool eliminarPagoMasivo(string serie, string idPagoMasivo)
        {
            string sql;
            // Matched with like, so % or _ inside serie act as wildcards.
            sql = "delete from tblPagosMasivosCompras where idPagoMasivo = " + idPagoMasivo + " and serie like '" + serie + "'";

            if (Conexiones.clsConexion.EjecutarComando(sql, false))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reverses all payments of a purchase; a non-numeric idCompra returns false without
        /// touching anything.
        /// </summary>
        public bool eliminarPagosCompra(string idCompra, string idProveedor, string moneda)
        {



            if (!Utilerias.clsUtilerias.esNumerico(idCompra))
                return false;

            // With a non-numeric supplier no history is written and the rows are deleted directly.
            if (Utilerias.clsUtilerias.esNumerico(idProveedor))
            {
                using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData3("select * from pagos_Compras where idCompra = " + idCompra)))
                {
                    // No payments means nothing to delete, so true is returned before the delete.
                    if (!rs.HasRows)
                        return true;

                    while(rs.Read())
                    {
                        // Adds each row's cantidad back to the supplier balance, credited to the
                        // current global user.
                        new clsHistSaldoProveedor().Insertar_HIST_saldo_Proveedor(Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString(), Convert.ToDecimal(rs["cantidad"]), "Cancelación de pago " + rs["tipo_pago"].ToString(), enumTipoOperacionSP.SUMAR, idProveedor, idCompra, moneda);
                    }

                }
            }

            // Deletes every payment of the purchase; COMPRAS.totalpagado is not changed here.
            if (Conexiones.clsConexion.EjecutarComando("delete from pagos_Compras where idCompra = " + idCompra, false))
                return true;

            return false;
        }
    }
}

/*
 * Records a change to a supplier's balance. It reads the current saldo through clsProveedor,
 * writes a history row with the old balance, the new balance and the signed amount, and then
 * applies the same amount to proveedores.saldo. The history insert runs before the balance update,
 * and the method returns false as soon as either step fails.
 */
namespace Telnevo.Compras
{
    class clsHistSaldoProveedor
    {
        /// <summary>
        /// Ingresa el historial del saldo del proveedor efectuando el cálculo correspondiente
        /// </summary>
        /// <param name="elIdUsuario"></param>
        /// <param name="elMontoADocto"></param>
        /// <param name="elConcepto"></param>
        /// <param name="elTipoOperacion"></param>
        /// <param name="elIdProveedor"></param>
        /// <param name="elIdDocto"></param>
        /// <param name="laMonedaDocto"></param>
        /// <returns></returns>
        public bool Insertar_HIST_saldo_Proveedor(string elIdUsuario, decimal elMontoADocto, string elConcepto, enumTipoOperacionSP elTipoOperacion, string elIdProveedor, string elIdDocto, string laMonedaDocto)
        {
            // The balance is read before any write, so oldsaldo in the history row is the value
            // before this operation.
            if (!new Compras.clsProveedor().obtenerSaldoProveedor(elIdProveedor.ToString(), out decimal elSaldoActual, out string msgRespuesta))
            {
                return false;
            }


            string sql2 = "";

            // Only the concept text is quote-escaped; the ids and the currency are concatenated as
            // given.
            string sql = "insert into hist_saldo_Provs (idempleadoa,iddocto,concepto,oldsaldo,idProveedor,newsaldo,cantidad,moneda) " + "values(" + elIdUsuario + "," + elIdDocto + ",'" + (elConcepto ?? "").Replace("'", "''") + "'," + elSaldoActual.ToString() + "," + elIdProveedor + ",";

            // Any value other than SUMAR subtracts. For example, a saldo of 1000 with RESTAR and
            // an amount of 250 stores newsaldo 750 and cantidad -250, then lowers saldo by 250.
            if (elTipoOperacion == enumTipoOperacionSP.SUMAR)
            {
                sql = sql + (elSaldoActual + elMontoADocto).ToString() + "," + elMontoADocto.ToString() + ",'" + laMonedaDocto + "')";

                sql2 = "update proveedores set saldo = saldo + " + elMontoADocto.ToString() + " where id = " + elIdProveedor;



            }
            else
            {

                sql = sql + (elSaldoActual - elMontoADocto).ToString() + ", -" + elMontoADocto.ToString() + ",'" + laMonedaDocto + "')";

                sql2 = "update proveedores set saldo = saldo - " + elMontoADocto.ToString();
                sql2 = sql2 + " where id = " + elIdProveedor;



            }

            // The two commands run separately, so the history insert has already been executed
            // when the balance update runs.
            if (!Conexiones.clsConexion.EjecutarComando(sql, false))
                return false;

            if (!Conexiones.clsConexion.EjecutarComando(sql2, false))
                return false;

            return true;
        }
    }
}

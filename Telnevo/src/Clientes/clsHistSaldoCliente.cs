/*
 * Records a change to a customer's balance in hist_saldo_clientes and then applies the same amount
 * to the clientes row. The current balance is read through clsCliente.obtenerSaldoCliente, picked
 * by comparing the document currency with clsGlobales.Current.N_Moneda1, and written as the old
 * balance of the history row.
 */
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Globales;
using System;
using System.Globalization;

namespace Telnevo.Clientes
{
    public class clsHistSaldoCliente
    {
        public bool Insertar_HIST_saldo_cliente(string elIdUsuario, decimal elMontoADocto, string elConcepto, string elTipoOperacion, string elIdCliente, string elIdDocto, string serieDocto, string laMonedaDocto, string elModulo)
        {
            // All three ids are inlined unquoted, so each must parse as an integer before anything
            // is read.
            if (!esEntero(elIdUsuario) || !esEntero(elIdCliente) || !esEntero(elIdDocto)) { return false; }
            mdlCliente elCliente = (new clsCliente()).obtenerSaldoCliente(elIdCliente.ToString());
            if (elCliente == null) { return false; }

            decimal elSaldoDeCliente = 0;
            // Currency N_Moneda1 uses saldoMoneda1 and column saldo; any other currency uses
            // saldoMoneda2 and saldo2.
            if (laMonedaDocto == clsGlobales.Current.N_Moneda1) { elSaldoDeCliente = elCliente.saldoMoneda1; }
            else { elSaldoDeCliente = elCliente.saldoMoneda2; }

            // Both statements are built first and then run history first, balance second; a failed
            // balance update leaves the history row in place.
            string elComando = "";
            string elComando2 = "insert into hist_saldo_clientes (idempleadoa, iddocto, serieDocto, concepto, oldsaldo, idcliente, newsaldo, cantidad, moneda) values(" +
                elIdUsuario + "," + elIdDocto + ",'" + sinComillas(serieDocto) + "','" + sinComillas(elConcepto + " " + elModulo) + "'," +
                elSaldoDeCliente.ToString(CultureInfo.InvariantCulture) + "," + elIdCliente + ",";
            // 'B' adds: old balance 100 and amount 30 give new 130 and cantidad 30. Only 'B' and
            // 'A' complete both statements.
            if (elTipoOperacion == "B")
            {
                elComando2 = elComando2 + (elSaldoDeCliente + elMontoADocto).ToString(CultureInfo.InvariantCulture) + "," +
                elMontoADocto.ToString(CultureInfo.InvariantCulture) + ",'" + sinComillas(laMonedaDocto) + "')";
                if (laMonedaDocto == clsGlobales.Current.N_Moneda1) { elComando = "update clientes set saldo = saldo + " + elMontoADocto.ToString(CultureInfo.InvariantCulture) + " where id = " + elIdCliente; }
                else { elComando = "update clientes set saldo2 = saldo2 + " + elMontoADocto.ToString(CultureInfo.InvariantCulture) + " where id = " + elIdCliente; }
            }
            else if (elTipoOperacion == "A")
            {
                // 'A' subtracts: old 100 and amount 30 give new 70, with cantidad written as -30.
                // This branch also stamps fechav with the current time.
                elComando2 = elComando2 + (elSaldoDeCliente - elMontoADocto).ToString(CultureInfo.InvariantCulture) + ", -" +
                elMontoADocto.ToString(CultureInfo.InvariantCulture) + ",'" + sinComillas(laMonedaDocto) + "')";
                if (laMonedaDocto == clsGlobales.Current.N_Moneda1) { elComando = "update clientes set saldo = saldo - " + elMontoADocto.ToString(CultureInfo.InvariantCulture); }
                else
                {
                    // A NULL saldo2 is taken as 0 so the subtraction yields a number; IIF is the
                    // Access form, isnull and getdate the other driver's.
                    if(clsConexion.miConexion.controlador == "MS Access") { elComando = "update clientes set saldo2 = IIF([saldo2] IS NULL, 0, [saldo2]) - " + elMontoADocto.ToString(CultureInfo.InvariantCulture); }
                    else { elComando = "update clientes set saldo2 = isnull(saldo2,0) - " + elMontoADocto.ToString(CultureInfo.InvariantCulture); }
                }
                if (clsConexion.miConexion.controlador == "MS Access") { elComando += ", fechav = now()"; }
                else { elComando += ", fechav = getdate()"; }
                elComando = elComando + " where id = " + elIdCliente;
            }
            //Insertamos el registro de historial de saldo
            if (!clsConexion.EjecutarComando(elComando2, false)) { return false; }
            //Actualizamos el saldo del cliente
            if (!clsConexion.EjecutarComando(elComando, false)) { return false; }
            return true;
        }
        /// <summary>
        /// Doubles single quotes; used for the series, the concept joined with the module, and the
        /// currency.
        /// </summary>
        private static string sinComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        private static bool esEntero(string valor)
        {
            long numero;
            return long.TryParse(valor, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero);
        }
    }
}

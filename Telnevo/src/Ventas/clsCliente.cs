/*
 * Reads and updates a customer's record in the clientes table through clsConexion, building the
 * SQL as text. Each lookup first clears the properties through limpiar and then fills them from
 * the first matching row, so callers read results from this instance after a true return and
 * msgRespuesta after a false one. Insertar_HIST_saldo_cliente relies on obtenerSaldoCliente for
 * the current balance, writes a row to hist_saldo_clientes and then adjusts the balance column
 * that matches the currency. valorNumerico and valorTexto shape the identifiers and text placed
 * into the SQL.
 */
using System;
using System.Data;
using System.Linq;
using Telnevo.Conexiones;
using Telnevo.Utilerias;

namespace Telnevo.Ventas
{
    public class clsCliente
    {
        public string idCliente { get; set; }
        public string Nombre { get; set; }
        public decimal saldoMoneda1 { get; set; }
        public decimal saldoMoneda2 { get; set; }
        public string precio { get; set; }
        public bool credito { get; set; }
        /// <summary>
        /// Set only on failure paths and never cleared by limpiar, so text from an earlier failure
        /// stays after a later successful call.
        /// </summary>
        public string msgRespuesta { get; set; }

        public bool obtenerSaldoCliente(string elIdCliente)
        {
            limpiar();

            // A non-numeric id becomes NULL, and id = NULL matches no row, so the method then
            // returns false.
            string miSelect = "select nombre, saldo, saldo2 from clientes where id = " + valorNumerico(elIdCliente);
            using (DataTableReader losDatos = new DataTableReader(clsConexion.GetData(miSelect)))
            {
                // Returning inside the loop reads only the first row; there is no try here, so a
                // database or conversion error reaches the caller.
                while (losDatos.Read())
                {
                    this.idCliente = elIdCliente;
                    this.Nombre = losDatos["nombre"].ToString();

                    // Each balance text goes through clsUtilerias.esNulo with "0" as the fallback
                    // before Convert.ToDecimal, which parses using the current culture.
                    this.saldoMoneda1 = Convert.ToDecimal(clsUtilerias.esNulo(losDatos["saldo"].ToString(), "0"));
                    this.saldoMoneda2 = Convert.ToDecimal(clsUtilerias.esNulo(losDatos["saldo2"].ToString(), "0"));
                    return true;
                }
            }

            this.msgRespuesta = "No se pudo consultar " + clsGlobales.N_Cliente + " " + this.idCliente;
            return false;
        }

        public bool cargarCliente(string elIdCliente)
        {
            limpiar();

            string miSelect = "select nombre, saldo, saldo2, precio, credito from clientes where id = " + valorNumerico(elIdCliente);

            // Unlike obtenerSaldoCliente, any exception here, including one from the conversions,
            // is swallowed and ends in the false return below.
            try
            {
                using (DataTableReader losDatos = new DataTableReader(clsConexion.GetData(miSelect)))
                {
                    while (losDatos.Read())
                    {
                        this.idCliente = elIdCliente;
                        this.Nombre = losDatos["nombre"].ToString();
                        this.precio = losDatos["precio"].ToString();

                        this.saldoMoneda1 = Convert.ToDecimal(clsUtilerias.esNulo(losDatos["saldo"].ToString(), "0"));
                        this.saldoMoneda2 = Convert.ToDecimal(clsUtilerias.esNulo(losDatos["saldo2"].ToString(), "0"));
                        this.credito = clsUtilerias.ConvertirABool(losDatos["credito"].ToString());
                        return true;
                    }
                }
            }
            catch
            {

            }

            this.msgRespuesta = "No se pudo consultar " + clsGlobales.N_Cliente + " " + this.idCliente;
            return false;
        }

        /// <summary>
        /// Resets each of the six loaded values so that a failed lookup leaves nothing from a
        /// previous customer.
        /// </summary>
        private void limpiar() 
        {
            this.idCliente = "";
            this.Nombre = "";
            this.saldoMoneda1 = 0;
            this.saldoMoneda2 = 0;
            this.precio = "";
            this.credito = false;
        }        

        /// <summary>
        /// Accepts only text that long.TryParse reads and returns it in canonical form, so "0042"
        /// gives "42" and " 7 " gives "7"; null, empty text, "3.5" and anything else non-integer
        /// give the literal NULL.
        /// </summary>
        private static string valorNumerico(string valor)
        {
            long numero;
            if (long.TryParse(valor, out numero))
            {
                return numero.ToString();
            }
            return "NULL";
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, so it's becomes it''s;
        /// null gives an empty string.
        /// </summary>
        private static string valorTexto(string valor)
        {
            if (valor == null)
            {
                return "";
            }
            return valor.Replace("'", "''");
        }

        public bool Insertar_HIST_saldo_cliente(string elIdUsuario, decimal elMontoADocto, string elConcepto, string elTipoOperacion, string elIdCliente, string elIdDocto, string laMonedaDocto, string elModulo)
        {
            // Loading the balance first confirms that the customer exists and supplies the old
            // balance for the history row; elIdCliente must not be null, since ToString is called
            // on it.
            if (!obtenerSaldoCliente(elIdCliente.ToString()))
            {
                return false;
            }

            decimal saldoAnterior = 0;
            // Only N_Moneda1 selects saldo; any other currency value, null included, selects
            // saldo2.
            if (laMonedaDocto == clsGlobales.N_Moneda1)
            {
                saldoAnterior = this.saldoMoneda1;
            }
            else
            {
                saldoAnterior = this.saldoMoneda2;
            }
        
            
            string miSQLActualizar = "";
            // The concepto column stores elConcepto and elModulo joined by a space; the new
            // balance, amount and currency are appended by the branch for the operation type, and
            // amounts are written unquoted.
            string miSQLHist = "insert into hist_saldo_clientes (idempleadoa,iddocto,concepto,oldsaldo,idcliente,newsaldo,cantidad,moneda) values(" + valorNumerico(elIdUsuario) + "," + valorNumerico(elIdDocto) + ",'" + valorTexto(elConcepto) + " " + valorTexto(elModulo) + "'," + saldoAnterior.ToString() + "," + valorNumerico(elIdCliente) + ",";

            // B adds: with an old balance of 100 and an amount of 30, the row records 100, 130 and
            // 30, and the update adds 30 to the matching column.
            if (elTipoOperacion == "B")
            {
                miSQLHist += (saldoAnterior + elMontoADocto).ToString() + "," + elMontoADocto.ToString() + ",'" + valorTexto(laMonedaDocto) + "')";
                if (laMonedaDocto == clsGlobales.N_Moneda1)
                {
                    miSQLActualizar = "update clientes set saldo = saldo + " + elMontoADocto.ToString() + " where id = " + valorNumerico(elIdCliente);                
                }
                else
                {
                    miSQLActualizar = "update clientes set saldo2 = saldo2 + " + elMontoADocto.ToString() + " where id = " + valorNumerico(elIdCliente);
                }
            }
            else if (elTipoOperacion == "A")
            {
                // A subtracts: with the same 100 and 30, the row records 100, 70 and -30, the
                // minus sign being prefixed to the amount's text.
                miSQLHist += (saldoAnterior - elMontoADocto).ToString() + ", -" + elMontoADocto.ToString() + ",'" + valorTexto(laMonedaDocto) + "')";
                if (laMonedaDocto == clsGlobales.N_Moneda1)
                { 
                    miSQLActualizar = "update clientes set saldo = saldo - " + elMontoADocto.ToString();
                }
                else
                {
                    // A null saldo2 counts as 0 before subtracting, through IIF on MS Access and
                    // isnull on other drivers; saldo gets no such handling.
                    if (clsConexion.miConexion.controlador == "MS Access")
                    {
                        miSQLActualizar = "update clientes set saldo2 = IIF([saldo2] IS NULL, 0, [saldo2]) - " + elMontoADocto.ToString();
                    }
                    else
                    { 
                        miSQLActualizar = "update clientes set saldo2 = isnull(saldo2,0) - " + elMontoADocto.ToString();
                    }
                }
                // The A branch also stamps fechav with the database's current date and time, using
                // the driver's function, before the where clause is appended.
                if (clsConexion.miConexion.controlador == "MS Access")
                { 
                    miSQLActualizar += ", fechav = now()";
                }
                else
                {
                    miSQLActualizar += ", fechav = getdate()";
                }
                miSQLActualizar += " where id = " + valorNumerico(elIdCliente);
                          
            }

            // The history row is written before the balance changes, and the method returns false
            // at the first command that reports failure.
            if (!clsConexion.EjecutarComando(miSQLHist, false))
            {
                return false;
            }

            if (!clsConexion.EjecutarComando(miSQLActualizar, false))
            {
                return false;
            }

            return true;
        }

        public DataTable cargarCtaBancariaCliente(string idCliente)
        {
            // Only rows whose baja is 0 or null are returned, so an inactive customer yields an
            // empty table.
            string miSQL = "SELECT numctaPago, banco from clientes where id = " + valorNumerico(idCliente) + " and (baja = 0 or baja is null)";
            try
            {
                return clsConexion.GetData(miSQL);
            }
            catch
            {
                // On a query error the message is set and null is returned, so callers must check
                // for null as well as for an empty table.
                this.msgRespuesta = "No se pudo cargar cuenta bancaria de " + clsGlobales.N_Cliente + ".";
            }
            return null;
        }
    }
}

/*
 * Models banks, bank accounts, payment methods, payments and temporary payment rows, and records
 * cash-box income and expense entries along with their concept and catalog lookup lists.
 * clsIngresoEgreso builds each SQL statement as text and runs it through clsConexion. Numeric ids
 * pass through esEntero first, and every text value has its single quotes doubled. The date
 * literal is chosen by clsConexion.miConexion.controlador: Access date delimiters for "MS Access",
 * otherwise a SQL Server convert with style 103. Concepts and catalogs are inserted only after an
 * existence lookup, and a blank or duplicate name returns false.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

namespace Telnevo.Pagos
{
    public class mdlBanco
    {
        public string nombreBanco { get; set; }
        public string RFC { get; set; }

    }

    public class mdlCuentaBancaria
    {
        public string numeroCuenta { get; set; }
        public string nombreCuentaHabiente { get; set; }
        public string referencia { get; set; }
        public string clabe { get; set; }
        public string moneda { get; set; }
        public string notas { get; set; }
        /// <summary>
        /// Created with the account, so callers can fill in bank fields directly without assigning
        /// a bank first.
        /// </summary>
        public mdlBanco banco = new mdlBanco();
    }

    public class mdlFormaPago
    {
        public string nombreFormaPago { get; set; }
        public bool requiereCuentaBancaria { get; set; }
        public bool requiereTerminal { get; set; }

        public string claveSAT { get; set; }
        public decimal recargoPorcentual { get; set; }
        public string codigoArticulo { get; set; }

        public string estatus { get; set; }
        public string msgRespuesta { get; set; }
        public bool satisfactorio { get; set; }

        public string idUsuarioAlta { get; set; }

    }

    public class mdlPago
    {
        public string idPago { get; set; }
        public string seriePago { get; set; }
        public string idCotizacion { get; set; }
        public string serieFactura { get; set; }
        public string idFactura { get; set; }
        public string idVenta { get; set; }
        public string idCompra { get; set; }
        public string idIngerente { get; set; }
        public string nombreIngerente { get; set; }
        /// <summary>
        /// Created with the payment, so payment-method fields can be set right away.
        /// </summary>
        public mdlFormaPago formaPago = new mdlFormaPago();
        public decimal montoTotalDocto { get; set; }
        public string monedaDocto { get; set; }
        public string monedaPago { get; set; }
        public decimal montoTotalPago { get; set; }
        public decimal montoTotalMoneda1 { get; set; }
        public int parcialidad { get; set; }
        public string lugarExpedicion { get; set; }
        public string fechaExpedicion { get; set; }
        public string horaExpedicion { get; set; }
        public string referencia { get; set; }
        public decimal tipoCambio { get; set; }
        /// <summary>
        /// Origin and destination accounts are separate instances, so setting fields on one never
        /// changes the other.
        /// </summary>
        public mdlCuentaBancaria cuentaOrigen = new mdlCuentaBancaria();
        public mdlCuentaBancaria cuentaDestino = new mdlCuentaBancaria();
        public bool timbrado { get; set; }
        public bool timbradoCancelado { get; set; }
        public bool masivo { get; set; }
        public string idPagoMasivo { get; set; }
        public bool cancelado { get; set; }
        public string fCancelacionSAT { get; set; }
        public string SelloCancelacionSAT { get; set; }
        public string idUsuarioAlta { get; set; }

        public bool pagoTerminalAceptado { get; set; }
        public string idSolicitudTerminalBancaria { get; set; }
        public string folioTerminalBancaria { get; set; }
        public string caja { get; set; }
        public string corte { get; set; }
        public string motivoCancelacion { get; set; }
        public string folioSustitucionCancelacion { get; set; }

    }

    public class mdlTempPago
    {
        public int id { get; set; }
        public decimal importeBruto { get; set; }
        public decimal montoADocto { get; set; }
        public string formaPago { get; set; }
        public string referencia { get; set; }
        public string monedaPago { get; set; }
        public decimal totalPendiente { get; set; }
        public decimal nuevoSaldo { get; set; }
    }

    public class clsIngresoEgreso
    {

        /// <summary>
        /// Inserts one cash-box row and returns false when validation fails or the command fails.
        /// The value ingreso writes to o_ingresos, and every other value of tipo writes to
        /// o_gastos. Amounts are formatted with the invariant culture, so 1234.5m always becomes
        /// "1234.5", whatever the machine's decimal separator.
        /// </summary>
        public bool guardarRegistro(enumTipoRegistroCaja tipo, decimal montoMoneda1, string corte, string idUsuario, string concepto, string catalogo, string caja, string moneda, decimal tipoCambio, decimal montoMoneda2)
        {

            // A null concepto throws here, before any other check runs.
            concepto = concepto.Trim();
            // Each id is replaced by its normalized integer text, for example " +007" becomes "7".
            // Any value that does not parse as a long stops the insert.
            if (!esEntero(corte, out corte) || !esEntero(idUsuario, out idUsuario) || !esEntero(caja, out caja))
                return false;
            string sql;
            if (tipo == enumTipoRegistroCaja.ingreso)
            {
                sql = "insert into o_ingresos";
            }
            else
            {
                sql = "insert into o_gastos";
            }

            // The statement stays open here so the date can be appended last. Quote doubling turns
            // O'Neil into O''Neil, and a null catalogo or moneda is stored as an empty string.
            sql = sql + " (corte,idempleadoa,concepto,cantidad,catalogo,caja, moneda, montoMoneda2, tipoCambio, fechar) values(" + corte+ "," + idUsuario + ",'" + concepto.Replace("'", "''") + "'," + montoMoneda1.ToString(CultureInfo.InvariantCulture) + ", '" + (catalogo ?? "").Replace("'", "''") + "'," + caja + ", '" + (moneda ?? "").Replace("'", "''") + "', " + montoMoneda2.ToString(CultureInfo.InvariantCulture)  + ","  + tipoCambio.ToString(CultureInfo.InvariantCulture) ;

            // Only the date is stored, with no time. Access gets a month-first #...# literal,
            // while style 103 reads day-first text, so both branches name the same calendar day.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql = sql + ", #" + DateTime.Now.ToString("MM/dd/yyyy") + "#)";
            }
            else
            {
                sql = sql + ", convert(datetime, '" + DateTime.Now.ToString("dd/MM/yyyy") + "',103))";
            }

            if (clsConexion.EjecutarComando(sql, "") == false)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the first row of the chosen table mapped to a model, or null when the id is not
        /// an integer or no row maps. ingreso reads o_ingresos and egreso reads o_egresos. If a
        /// conversion throws, the catch skips that row and reading continues.
        /// </summary>
        public mdlIngresoEgresoCaja cargarRegistro(string id, enumTipoRegistroCaja tipo)
        {
            if (!esEntero(id, out id))
                return null;

            string sql = "Select * from o_ingresos where id = " + id;

            if (tipo == enumTipoRegistroCaja.egreso)
                sql = "Select * from o_egresos where id = " + id;

            using (DataTableReader reader = new DataTableReader(clsConexion.GetData2(sql)))
            {

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        try
                        {

                            // The nullable montoMoneda2 and tipoCambio fields receive 0 for
                            // database NULL, not null.
                            return new mdlIngresoEgresoCaja()
                            {
                                caja = reader["caja"].ToString(),
                                id = Convert.ToInt32(reader["id"]),
                                cantidad = Convert.ToDecimal(reader["CANTIDAD"]),
                                concepto = reader["cONCEPTO"].ToString(),
                                catalogo = reader["catalogo"].ToString(),
                                fAlta = Convert.ToDateTime(reader["fechaa"]),
                                fReferencia = Convert.ToDateTime(reader["fechar"]),
                                corte = reader["corte"].ToString(),
                                moneda = reader["moneda"].ToString(),
                                usuarioAlta = reader["idEmpleadoa"].ToString(),
                                montoMoneda2 = reader["montomoneda2"] is DBNull ? 0 : Convert.ToDecimal(reader["montomoneda2"] ?? 0),
                                tipoCambio = reader["tipoCambio"] is DBNull ? 0 : Convert.ToDecimal(reader["tipoCambio"] ?? 0),
                                tipo = tipo

                            };

                        }
                        catch { }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the invariant culture and NumberStyles.Integer, so surrounding spaces and a leading
        /// sign are accepted but "1.5" and "1,000" fail. On success numero holds the canonical
        /// text. On failure it keeps the original input, and the method returns false.
        /// </summary>
        private static bool esEntero(string valor, out string numero)
        {
            long n;
            bool ok = long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out n);
            numero = ok ? n.ToString(CultureInfo.InvariantCulture) : valor;
            return ok;
        }

        /// <summary>
        /// Returns only the concept column, sorted alphabetically.
        /// </summary>
        public DataTable cargarConceptos()
        {
            return clsConexion.GetData2("Select concepto from tblConceptosIngresosEgresos order by concepto");
        }

        /// <summary>
        /// Whitespace-only text is rejected through the trimmed check. The concepto itself is not
        /// reassigned, so it is inserted with its surrounding spaces. The catalogo is trimmed
        /// before the existence check and the insert.
        /// </summary>
        public bool guardarConcepto(string concepto, string catalogo)
        {
            if (concepto.Trim() == "")
                return false;
            catalogo = catalogo.Trim();
            if (existeConcepto(catalogo, concepto) == true)
                return false;

            string sql = "insert into tblConceptosIngresosEgresos (Concepto, catalogo) values('" + concepto.Replace("'", "''") + "','" + catalogo.Replace("'", "''") + "')";
            return clsConexion.EjecutarComando(sql, "");
        }

        /// <summary>
        /// The lookup filters on the concept text alone. LIKE is used with no wildcards added by
        /// the code, so a plain name matches only equal text under the database's comparison rules.
        /// Any row found means the concept exists.
        /// </summary>
        private bool existeConcepto(string catalogo, string concepto)
        {
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3("select concepto from tblConceptosIngresosEgresos WHERE concepto LIKE '" + concepto.Replace("'", "''") + "'")))
            {

                if (reader.HasRows)
                {
                    return true;

                }
            }
            return false;
        }

        /// <summary>
        /// Returns only the catalog column, sorted alphabetically.
        /// </summary>
        public DataTable cargarCatalogos()
        {
            return clsConexion.GetData2("Select catalogo from tblcatalogoctas order by catalogo");
        }

        /// <summary>
        /// The catalog name is trimmed before the blank check, the existence check and the insert,
        /// so " Caja " and "Caja" count as the same entry.
        /// </summary>
        public bool guardarCatalogo(string catalogo)
        {
            catalogo = catalogo.Trim();
            if (catalogo == "")
                return false;
            if (existeCatalogo(catalogo) == true)
                return false;
            // Left open so the date branch below can close it, which follows the same pattern as
            // guardarRegistro.
            string sql = "insert into tblcatalogoctas (catalogo,fechaa) values('" + catalogo.Replace("'", "''") + "'";

            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql = sql + ", #" + DateTime.Now.ToString("MM/dd/yyyy") + "#)";
            }
            else
            {
                sql = sql + ", convert(datetime, '" + DateTime.Now.ToString("dd/MM/yyyy")  + "',103))";
            }

            return clsConexion.EjecutarComando(sql, "");
        }

        /// <summary>
        /// Reports true when any row matches the quote-escaped name through LIKE.
        /// </summary>
        private bool existeCatalogo(string catalogo)
        {
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3("select catalogo from tblcatalogoctas WHERE CATALOGO LIKE '" + catalogo.Replace("'", "''") + "'")))
            {

                if (reader.HasRows)
                {
                    return true;

                }
            }
            return false;
        }
    }

    /// <summary>
    /// Holds one row from o_ingresos or o_egresos as loaded by cargarRegistro, and tipo records
    /// which table it came from.
    /// </summary>
    public class mdlIngresoEgresoCaja
    {
        public int id;
        public decimal cantidad;
        public string concepto;
        public string catalogo;
        public string caja;
        public DateTime fAlta;
        public string usuarioAlta;
        public string corte;
        public DateTime fReferencia;
        public string moneda;
        public decimal? tipoCambio;
        public decimal? montoMoneda2;
        public enumTipoRegistroCaja tipo;

    }

}

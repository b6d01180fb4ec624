/*
 * Reads and writes invoice rows and billing settings through the static clsConexion helpers,
 * building SQL text in which caller values arrive through textoSql for text, numeroSql for ids, or
 * OleDb parameters in guardarOpcionesFactura. Single-invoice lookups filter on both serie and id
 * and mostly use only the first returned row. Problems are reported through the msgRespuesta
 * property, which callers read after the call; only some methods clear it first, so elsewhere it
 * can still hold text from an earlier call. Queries whose syntax differs by engine check
 * clsConexion.miConexion.controlador, using Access IIf for "MS Access" and CASE otherwise, and
 * mdlOpnFacturas carries the settings that obtenerOpcionesFactura loads and guardarOpcionesFactura
 * saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using System.Windows.Forms;
using Telnevo.Globales;
using DevExpress.XtraEditors;

namespace Telnevo.Facturas
{
    /// <summary>
    /// Each method builds its own query and runs it at once, so an instance keeps no state besides
    /// msgRespuesta and can be reused across invoices.
    /// </summary>
    class clsFactura
    {
        /// <summary>
        /// Status text left by the last method that set it; obtenerTotalFacturasPendienteCliente
        /// reports through its own out parameter of the same name instead, and cargarFactura puts
        /// its not-found text on the returned model but its error text here.
        /// </summary>
        public string msgRespuesta { get; set; }
        void limpiarRespuesta() { msgRespuesta = ""; }
        /// <summary>
        /// Doubles every single quote so a value stays inside its quoted SQL literal, e.g. it's
        /// becomes it''s. Null comes back as null, and concatenating null into the query yields the
        /// empty literal ''.
        /// </summary>
        static string textoSql(string valor) { return valor == null ? valor : valor.Replace("'", "''"); }
        /// <summary>
        /// Turns an id into SQL number text: the value must parse as a 64-bit integer with optional
        /// surrounding spaces and sign, otherwise the literal NULL is emitted. For example " 42"
        /// gives 42 and "-3" gives -3, while "12a", null or a value beyond the long range gives
        /// NULL; a comparison such as id = NULL matches no row, so the query returns nothing
        /// instead of failing.
        /// </summary>
        static string numeroSql(string valor)
        {
            long numero;
            return long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero) ? numero.ToString(CultureInfo.InvariantCulture) : "NULL";
        }
        /// <summary>
        /// Returns tipoRelacion of the first matching invoice, "" when none matches, and null after
        /// a query error, which is the only case that sets msgRespuesta.
        /// </summary>
        public string obtenerTipoRelacion(string laSerieFactura, string elIdFactura)
        {
            string sql = "select tipoRelacion from tblFacturas where serie like '" + textoSql(laSerieFactura) + "' and id = " + numeroSql(elIdFactura);
            try
            { 
                // The using block disposes the reader even when the method returns from inside the
                // loop.
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    while(r.Read())
                    {
                        return r["tipoRelacion"].ToString();
                    }
                }
            }
            catch 
            {
                msgRespuesta = "Error general al consultar tipo de relación";
                return null;
            }
            return "";
        }
        /// <summary>
        /// Returns the uuid of the first matching invoice. On no match or on error it returns ""
        /// and sets msgRespuesta, whose text tells those two failures apart.
        /// </summary>
        public string obtenerUUID(string serieDocto, string idDocto)
        {
            try
            {
                using (DataTableReader r = new DataTableReader(clsConexion.GetData("select uuid from tblfacturas where id = " + numeroSql(idDocto) + " and serie like '" + textoSql(serieDocto) + "'")))
                {
                    while (r.Read())
                    {
                        return r["UUID"].ToString();
                    }
                }
                // Reached only when the query gave no row, because a found row returns from inside
                // the loop.
                msgRespuesta = "No se ha encontrado token.";
            }
            catch (Exception ex) { msgRespuesta = "Error al consultar token.\r\n" + ex.Message; }
            return "";
        }
        /// <summary>
        /// Reports whether the invoice is stamped. False covers not stamped, not found and query
        /// error alike; msgRespuesta, cleared first, tells them apart: "No se encuentra registro.",
        /// the exception text, or empty for an existing unstamped row.
        /// </summary>
        public bool esTimbrado(string laSerieFactura, string elIdFactura)
        {
            limpiarRespuesta();
            string sql = "select timbrado from tblFacturas where serie like '" + textoSql(laSerieFactura) + "' and id = " + numeroSql(elIdFactura);
            try
            {
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    // HasRows is checked before reading so an empty result is told apart from a
                    // row that exists but is not stamped.
                    if (!(r.HasRows)) msgRespuesta = "No se encuentra registro.";
                    while (r.Read())
                    {
                        // The value is compared as text, so only a value whose string form is
                        // exactly "True", as a boolean true prints, counts; any other form,
                        // including DBNull which prints as "", reads as not stamped.
                        if (r["timbrado"].ToString() == "True")
                        {
                            msgRespuesta = "Es timbrado";
                            return true;
                        }
                    }
                }

            }
            catch (Exception ex) { msgRespuesta = ex.Message; }
            return false;
        }
        /// <summary>
        /// Loads the settings row. Returns null when the table is empty or when any read outside
        /// the inner try blocks throws, for instance a DBNull afectarSaldoFactura failing the bool
        /// cast; msgRespuesta is not set on that path.
        /// </summary>
        public mdlOpnFacturas obtenerOpcionesFactura()
        {
            mdlOpnFacturas p_MDLOpnFacturas = new mdlOpnFacturas();

            string sql;
            // The Access column list omits archivoSQLCer, archivoSQLKey and archivoPFX, so under
            // Access the reads of those three columns below throw and their properties stay null.
            if (clsConexion.miConexion.controlador == "MS Access") sql = "select lugarExp, afectarSaldoFactura, archivoCer,archivokey,clavekey,PAC,servicioFactureHoy,usuarioFactureHoy,contrasenaFactureHoy,usuariopac,contrasenapac,direccionpac,contrasenacancelacion,versionCFDI from tblopnfacturas";
            else sql = "select lugarExp, afectarSaldoFactura, archivoCer,archivokey,clavekey,PAC,servicioFactureHoy,usuarioFactureHoy,contrasenaFactureHoy,usuariopac,contrasenapac,direccionpac,contrasenacancelacion,archivoSQLCer, archivoSQLKey, archivoPFX,versionCFDI from tblopnfacturas";

            try
            { 
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    while (r.Read())
                    {

                        // Only the first row is mapped, since the method returns at the end of
                        // this loop body.
                        p_MDLOpnFacturas.afectarSaldoFactura = (bool)r["afectarSaldoFactura"];
                        p_MDLOpnFacturas.PAC = r["pac"].ToString();
                        p_MDLOpnFacturas.archivoCer = r["archivoCer"].ToString();
                        p_MDLOpnFacturas.archivoKey = r["archivoKey"].ToString();
                        p_MDLOpnFacturas.claveKey = r["claveKey"].ToString();
                        // The provider name picks which stored account is copied into the shared
                        // usuarioTimbrado, contrasenaTimbrado and direccionPAC properties;
                        // contrasenaCancelacion is read only for providers other than "Facture
                        // Hoy".
                        if(p_MDLOpnFacturas.PAC == "Facture Hoy")
                        {
                            p_MDLOpnFacturas.usuarioTimbrado = r["usuarioFactureHoy"].ToString();
                            p_MDLOpnFacturas.contrasenaTimbrado = r["contrasenaFactureHoy"].ToString();
                            p_MDLOpnFacturas.direccionPAC = r["servicioFactureHoy"].ToString();
                        }
                        else
                        {
                            p_MDLOpnFacturas.usuarioTimbrado = r["usuarioPAC"].ToString();
                            p_MDLOpnFacturas.contrasenaTimbrado = r["contrasenaPAC"].ToString();
                            p_MDLOpnFacturas.direccionPAC = r["direccionPAC"].ToString();
                            p_MDLOpnFacturas.contrasenaCancelacion = r["contrasenaCancelacion"].ToString();
                        }

                        
                        // Each binary column is read in its own try so that a missing column, or a
                        // DBNull value failing the byte[] cast, leaves only that property null and
                        // the load continues.
                        try
                        {
                            p_MDLOpnFacturas.ArchivoSQLCer = ((byte[])r["archivoSQLCer"]);
                        }
                        catch { }
                        try
                        {p_MDLOpnFacturas.archivoPFX = ((byte[])r["archivoPFX"]);}
                        catch { }
                        try
                        { p_MDLOpnFacturas.ArchivoSQLKey = ((byte[])r["archivoSQLKey"]); }
                        catch { }
                        p_MDLOpnFacturas.LugarExp = r["lugarExp"].ToString();
                        // Passes "3.3" to clsUtilerias.esNulo as the fallback for the stored
                        // version text.
                        p_MDLOpnFacturas.versionCFDI = clsUtilerias.esNulo(r["versionCFDI"].ToString(), "3.3");                        
                        return p_MDLOpnFacturas;
                    }

                }
            }
            catch (Exception ex) { string msg = ex.Message; }
            return null;
        }
        /// <summary>
        /// Writes the options into tblopnfacturas. The stamping account goes to the columns of the
        /// provider chosen, the same ones obtenerOpcionesFactura reads it from.
        /// </summary>
        public bool guardarOpcionesFactura(mdlOpnFacturas opn)
        {
            limpiarRespuesta();
            // The statement has no WHERE clause, so every row of tblopnfacturas receives the same
            // values; the binary certificate columns are not written here.
            string sql = "update tblopnfacturas set lugarExp = ?, afectarSaldoFactura = ?, archivoCer = ?, archivokey = ?, clavekey = ?, PAC = ?, versionCFDI = ?, ";
            // Placeholders are positional, so this list must follow the order of the ? marks in
            // sql: the seven shared columns first, then the three account values for the provider
            // columns appended below.
            List<object> valores = new List<object> { opn.LugarExp, opn.afectarSaldoFactura, opn.archivoCer, opn.archivoKey, opn.claveKey, opn.PAC, opn.versionCFDI,
                opn.usuarioTimbrado, opn.contrasenaTimbrado, opn.direccionPAC };
            // With "Facture Hoy" there are ten placeholders and ten values; any other provider
            // gets a fourth account column, contrasenacancelacion, and its value is appended so
            // both counts become eleven.
            if (opn.PAC == "Facture Hoy") sql += "usuarioFactureHoy = ?, contrasenaFactureHoy = ?, servicioFactureHoy = ?";
            else
            {
                sql += "usuariopac = ?, contrasenapac = ?, direccionpac = ?, contrasenacancelacion = ?";
                valores.Add(opn.contrasenaCancelacion);
            }
            // A null property is sent as an empty string rather than DBNull, so a cleared text
            // setting is saved as ''.
            List<OleDbParameter> parametros = valores.ConvertAll(valor => new OleDbParameter("?", valor ?? ""));
            if (clsConexion.EjecutarComando(sql, parametros)) return true;
            msgRespuesta = "No se pudo guardar opciones de factura.";
            return false;
        }
        /// <summary>
        /// Loads one invoice header into a new mdlFactura. The result is never null: satisfactorio
        /// reports success, a missing row carries its text in the model's msgRespuesta, and a query
        /// error puts its text in this object's msgRespuesta instead.
        /// </summary>
        public mdlFactura cargarFactura(string laSerie, string elId)
        {
            mdlFactura p_MFactura = new mdlFactura();

            // Starts from empty strings and zeros so fields whose conversion fails below keep
            // these defaults.
            limpiar(p_MFactura);
            string sql = "SELECT * FROM tblFacturas WHERE SERIE LIKE '" + textoSql(laSerie) + "' AND ID = " + numeroSql(elId);
            try 
            {
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    if (!(r.HasRows))
                    {
                        p_MFactura.msgRespuesta = "No se encuentra factura " + laSerie + elId;
                        p_MFactura.satisfactorio = false;
                        return p_MFactura;
                    }
                    while (r.Read())
                    {
                        // The custom format pads a numeric id to six digits, e.g. 42 becomes
                        // 000042; idCliente below uses five digits, so 7 becomes 00007.
                        p_MFactura.idFactura = String.Format("{0:000000}", r["id"]);
                        p_MFactura.serieFactura = r["serie"].ToString();
                        p_MFactura.tipoRelacion = r["tipoRelacion"].ToString();
                        try
                        {
                            p_MFactura.idVenta = String.Format("{0:000000}", r["idVenta"]);
                        }
                        catch { }
                        try
                        {
                            p_MFactura.idCotizacion = String.Format("{0:000000}", r["idCotizacion"]);
                        }
                        catch { }
                        p_MFactura.referencia = r["referencia"].ToString();
                        try
                        {
                            // Convert.ToDecimal throws on DBNull, and the empty catch then leaves
                            // the amount at the 0 set by limpiar.
                            p_MFactura.total = Convert.ToDecimal(r["total"]);
                        }catch { }

                        try
                        {
                            p_MFactura.totalBruto = Convert.ToDecimal(r["totalBruto"]);
                        }catch { }

                        try
                        {
                            p_MFactura.totalDescuento = Convert.ToDecimal(r["totalDescuento"]);
                        }catch { }

                        try
                        {
                            p_MFactura.totalPagado = Convert.ToDecimal(r["totalPagado"]);
                        }catch { }
                        
                        // Derived rather than read: total 1160 with totalPagado 500 gives 660, and
                        // if both conversions failed it stays 0.
                        p_MFactura.totalPendiente = p_MFactura.total - p_MFactura.totalPagado;
                        p_MFactura.baja = clsUtilerias.ConvertirABool(r["baja"].ToString());
                        try
                        {
                            p_MFactura.idCliente = String.Format("{0:00000}", r["idCliente"]);
                        }catch { }
                        
                        p_MFactura.nombreCliente = r["nombre"].ToString();
                        p_MFactura.RFC = r["rfc"].ToString();
                        p_MFactura.codigoPostal = r["codPostal"].ToString();
                        p_MFactura.moneda = r["moneda"].ToString();
                        p_MFactura.timbrado = clsUtilerias.ConvertirABool(r["TIMBRADO"].ToString());
                        p_MFactura.afectarSaldo = clsUtilerias.ConvertirABool(r["afectarSaldo"].ToString());      
                        p_MFactura.correo = r["email"].ToString();
                        p_MFactura.formaPago = r["formaPago"].ToString();
                        p_MFactura.metodoPago = r["metodoPago"].ToString();
                        p_MFactura.usoCFDI = r["usoCFDI"].ToString();
                        p_MFactura.fechaReferencia = r["fechar"].ToString();
                        p_MFactura.uuid = r["uuid"].ToString();
                        p_MFactura.fechaCancelacionSAT = r["fCancelacionSAT"].ToString();
                        p_MFactura.selloCancelacionSAT = r["selloCancelacionSAT"].ToString();
                        p_MFactura.satisfactorio = true;
                        return p_MFactura; 
                    }

                }

            }
            catch(Exception ex) 
            {
                // This message goes to the class property, not to the returned model, and uses
                // clsGlobales.Current.campoPrueba as its label.
                msgRespuesta = "Al consultar " + clsGlobales.Current.campoPrueba + " " + elId + " " + ex.Message; 
            }
            p_MFactura.satisfactorio = false;
            return p_MFactura;
        }
        /// <summary>
        /// The out parameter msgRespuesta hides the class property inside this method, so every
        /// message here goes to the caller's variable and the property is left untouched.
        /// montoPendiente is 0 on every failure path.
        /// </summary>
        public bool obtenerTotalFacturasPendienteCliente(string elIdCliente, string moneda, out decimal montoPendiente, out string msgRespuesta)
        {
            montoPendiente = 0;
            if(!clsUtilerias.esNumerico(elIdCliente))
            {
                msgRespuesta = "Id no es numérico.";
                return false;
            }

            // Sums the open balances of one client in one currency: rows must have baja = 0, must
            // still owe money, and must have afectarSaldo set, accepted as either 1 or -1. E.g.
            // invoices of 1000 with 400 paid and 500 with 500 paid give 600, the second being
            // filtered out.
            string sql = "SELECT sum(total - totalPagado) as pendiente from tblFacturas where idcliente = " + numeroSql(elIdCliente) + " and baja = 0 and moneda like '" + textoSql(moneda) + "' and (total - totalPagado) > 0 and (afectarSaldo = 1 or afectarSaldo = -1)";
            try
            {
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    while(r.Read())
                    {
                        // An aggregate returns one row even when nothing matches, with a NULL sum
                        // that prints as ""; esNulo gets "0" as the fallback so that case converts
                        // to 0 and still counts as success.
                        montoPendiente = Convert.ToDecimal(clsUtilerias.esNulo(r["pendiente"].ToString(), "0"));
                        msgRespuesta = "Operación satisfactoria.";
                        return true;
                    }
                }
            }
            catch(Exception ex) { msgRespuesta = "Al consultar facturas de " + clsGlobales.Current.N_Cliente + " " + elIdCliente + ". " + ex.Message; return false; }
            // Reached only if the reader returned no row at all.
            msgRespuesta = "No hay info. Al consultar facturas de " + clsGlobales.Current.N_Cliente + " " + elIdCliente + ".";
            return false; 
        }
        /// <summary>
        /// Lists one client's invoices with an open balance, adding the computed column pendiente,
        /// lowest id first. Unlike the sum above, baja may also be NULL here, and errors from
        /// GetData are not caught.
        /// </summary>
        public DataTable cargarFacturasPendientesPago(string elIdCliente, string moneda)
        {
            string sql = "SELECT *, total - totalPagado as pendiente from tblFacturas where idcliente = " + numeroSql(elIdCliente) + " and (baja = 0 or baja is null)";
            // The literal "Todas" drops the currency condition and returns every currency.
            if (moneda != "Todas") { sql += " and moneda like '" + textoSql(moneda) + "'"; }
            sql += " and (total - totalPagado) > 0 and (afectarSaldo = 1 or afectarSaldo = -1) order by id";
            return clsConexion.GetData(sql);
        }

        /// <summary>
        /// Returns the detail lines of one invoice through GetData2, matched on idFactura and
        /// serieFactura.
        /// </summary>
        public DataTable cargarDetalleFactura(string serie, string id)
        {
            return clsConexion.GetData2("SELECT * from tblDetalleFacturas where idFactura = " + numeroSql(id) + " and serieFactura like '" + textoSql(serie) + "'");
        }

        /// <summary>
        /// Resets the header fields that cargarFactura fills; uuid, formaPago, metodoPago, usoCFDI,
        /// fechaReferencia and the cancellation fields are not touched here.
        /// </summary>
        void limpiar(mdlFactura mF)
        {
            mF.serieFactura = "";
            mF.idFactura = "";
            mF.tipoRelacion = "";
            mF.timbrado = false;
            mF.idVenta = "";
            mF.idCotizacion = "";
            mF.total = 0;
            mF.totalPagado = 0;
            mF.totalPendiente = 0;
            mF.totalBruto = 0;
            mF.totalDescuento = 0;
            mF.baja = false;
            mF.idCliente = "";
            mF.RFC = "";
            mF.nombreCliente = "";
            mF.codigoPostal = "";
            mF.referencia = "";
            mF.moneda = "";
            mF.msgRespuesta = "";
            mF.afectarSaldo = false;
            mF.correo = "";
        }

        /// <summary>
        /// Returns true when the invoice row exists. dtFactura stays null only when the id check
        /// rejects the call; otherwise it holds the query result, even when empty.
        /// </summary>
        public bool consultarFacturaPago(string laSerieFactura, string elIdFactura, out DataTable dtFactura)
        {
            dtFactura = null;
            // An empty id or "0" is rejected before querying; other non-numeric ids still reach
            // numeroSql and simply match nothing.
            if(elIdFactura == "" || elIdFactura == "0")
            {
                msgRespuesta = "No se pudo consultar factura. Id vacío.";
                return false;
            }

            // An empty series defaults to "A"; a null series is not defaulted and becomes the
            // empty literal through textoSql.
            if (laSerieFactura == "") laSerieFactura = "A";
            string sql = "select * from tblFacturas where serie like '" + textoSql(laSerieFactura) + "' and id = " + numeroSql(elIdFactura);
            dtFactura = clsConexion.GetData3(sql);
            if (dtFactura.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                msgRespuesta = "No se encuentra idFactura " + laSerieFactura + elIdFactura;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored XML text of the first match, or "" both when no row matches and when
        /// the query throws, without touching msgRespuesta.
        /// </summary>
        public string obtenerXMLFactura(string laSerie, string elIdFactura)
        {
            string sql = "select XML from tblfacturas WHERE serie like '" + textoSql(laSerie) + "' and id = " + numeroSql(elIdFactura);
            try
            { 
                using (DataTableReader r = new DataTableReader(clsConexion.GetData(sql)))
                {
                    while (r.Read()) return r["xml"].ToString();
                }
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Searches invoices with no row limit or ORDER BY. Total and totalPagado come from the
        /// linked ventas row when afectarSaldo is 0 or NULL, otherwise from the invoice itself;
        /// totalFactura always carries the invoice's own total, and the LEFT JOIN keeps invoices
        /// without a sale, whose ventas values are then NULL.
        /// </summary>
        public DataTable buscarFacturas(string filtro, enumEstatusFactura estatus = enumEstatusFactura.TODAS)
        {
            string sql;
            // Both statements return the same columns; only the conditional syntax differs, IIf
            // for Access and CASE for the other engine.
            if(clsConexion.miConexion.controlador == "MS Access") sql = "SELECT IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.total, tblfacturas.total) AS Total, IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.totalPagado,tblfacturas.totalPagado) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
            else sql = "SELECT (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) AS Total, (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.totalPagado else tblfacturas.totalPagado end) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";

            // The starting condition excludes the row with id -2 and gives the later clauses a
            // WHERE to append to with and.
            string where = " where (tblfacturas.id <> -2)";
            // TODAS adds no baja condition; OK treats NULL baja as active, and CANCELADA accepts 1
            // or -1.
            if(estatus == enumEstatusFactura.OK)
            {
                where = where + " and (tblfacturas.baja = 0 or tblfacturas.baja is null)";
            }else if(estatus == enumEstatusFactura.CANCELADA)
            {
                where = where + " and (tblfacturas.baja = 1 or tblfacturas.baja = -1)";
            }

            // The text filter matches name or reference by substring, and a numeric filter also
            // matches the id exactly, e.g. "15" finds names containing 15 as well as invoice 15.
            // The parenthesis closes after the optional id test so the or terms stay grouped under
            // the and.
            if(filtro != "")
            {
                where = where + " and (tblfacturas.nombre like'%" + textoSql(filtro) + "%' or tblfacturas.referencia like'%" + textoSql(filtro) + "%'";
                if(clsUtilerias.esNumerico(filtro)) where = where + " or tblfacturas.id =" + numeroSql(filtro);
                where = where + ")";
            }

            return clsConexion.GetData3(sql + where);
        }

        /// <summary>
        /// Lists up to 50 active invoices whose effective total, chosen between ventas and the
        /// invoice by the same afectarSaldo rule as buscarFacturas, is greater than the effective
        /// amount paid; ordering by id ascending returns the 50 lowest ids.
        /// </summary>
        public DataTable topPendientesPago(string filtro)
        {
            string sql, orderBy, filtroEstatus;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql = "SELECT TOP 50 IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.total, tblfacturas.total) AS Total, IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.totalPagado,tblfacturas.totalPagado) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
                filtroEstatus = " Where (tblfacturas.baja = 0 or tblfacturas.baja is null) AND (IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null, ventas.total, tblfacturas.total) > IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null, [ventas].[totalpagado], [tblFacturas].[totalpagado]))";
            }
            else
            {
                sql = "SELECT TOP 50 (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) AS Total, (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.totalPagado else tblfacturas.totalPagado end) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
                filtroEstatus = " Where (tblfacturas.baja = 0 or tblfacturas.baja is null) AND ((select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) > (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then [ventas].[totalpagado] else [tblfacturas].[totalpagado] end))";

            }
            if (filtro != "")
            {
                // Unlike buscarFacturas, the text filter also searches UUID; both branches below
                // close the parenthesis opened here.
                filtroEstatus = filtroEstatus + " and (tblfacturas.nombre like '%" + textoSql(filtro) + "%' or tblfacturas.referencia like '%" + textoSql(filtro) + "%' or UUID like '%"+ textoSql(filtro) + "%'";
                if (clsUtilerias.esNumerico(filtro))
                {
                    filtroEstatus = filtroEstatus + " or tblfacturas.id = " + numeroSql(filtro) + ")";
                }
                else { filtroEstatus = filtroEstatus + ")"; }
            }

            orderBy = " order by tblfacturas.id asc";

            return clsConexion.GetData3(sql + filtroEstatus + orderBy);
        }

        /// <summary>
        /// Lists the 50 most recent invoices by fechar, then id, with the same columns and text
        /// filter as topPendientesPago.
        /// </summary>
        public DataTable topNuevasFacturas(string filtro, enumEstatusFactura estatus = enumEstatusFactura.TODAS)
        {
            string filtroEstatus;
            if (estatus == enumEstatusFactura.OK)
            {
                // OK here requires baja = 0, so rows with NULL baja are left out, unlike in
                // buscarFacturas.
                filtroEstatus = " where (tblfacturas.baja = 0)";
            }
            else if (estatus == enumEstatusFactura.CANCELADA)
            {
                filtroEstatus = " where (tblfacturas.baja = 1 or tblfacturas.baja = -1)";
            }else
            {
                // TODAS uses baja <> -2; a SQL comparison with NULL is not true, so rows whose
                // baja is NULL are not returned.
                filtroEstatus = " where (tblfacturas.baja <> -2)";
            }
            if (filtro != "")
            {
                filtroEstatus = filtroEstatus + " and (tblfacturas.nombre like '%" + textoSql(filtro) + "%' or tblfacturas.referencia like '%" + textoSql(filtro) + "%' or UUID like '%" + textoSql(filtro) + "%'";
                if (clsUtilerias.esNumerico(filtro))
                {
                    filtroEstatus = filtroEstatus + " or tblfacturas.id = " + numeroSql(filtro) + ")";
                }
                else { filtroEstatus = filtroEstatus + ")"; }
            }

            string orderBy = " order by tblfacturas.fechar desc, tblfacturas.id desc";
            string sql;
            if (clsConexion.miConexion.controlador == "MS Access") sql = "SELECT TOP 50 IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.total, tblfacturas.total) AS Total, IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.totalPagado,tblfacturas.totalPagado) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
            else sql = "SELECT TOP 50 (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) AS Total, (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.totalPagado else tblfacturas.totalPagado end) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";

            return clsConexion.GetData3(sql + filtroEstatus + orderBy);
        }

        /// <summary>
        /// Lists the 50 newest active invoices not yet stamped, timbrado 0 or NULL, with the same
        /// columns and text filter as the other top queries.
        /// </summary>
        public DataTable topPendientesTimbrar(string filtro)
        {
            string filtroEstatus = " where (tblfacturas.baja = 0 or tblFacturas.baja is null) AND (timbrado = 0 or timbrado is null)";
            if (filtro != "")
            {
                filtroEstatus = filtroEstatus + " and (tblfacturas.nombre like '%" + textoSql(filtro) + "%' or tblfacturas.referencia like '%" + textoSql(filtro) + "%' or UUID like '%" + textoSql(filtro) + "%'";
                if (clsUtilerias.esNumerico(filtro))
                {
                    filtroEstatus = filtroEstatus + " or tblfacturas.id = " + numeroSql(filtro) + ")";
                }
                else { filtroEstatus = filtroEstatus + ")"; }
            }

            string sql;
            if (clsConexion.miConexion.controlador == "MS Access") sql = "SELECT TOP 50 IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.total, tblfacturas.total) AS Total, IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.totalPagado,tblfacturas.totalPagado) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
            else sql = "SELECT TOP 50 (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) AS Total, (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.totalPagado else tblfacturas.totalPagado end) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";

            string orderBy = " order by tblfacturas.fechar desc, tblfacturas.id desc";

            return clsConexion.GetData3(sql + filtroEstatus + orderBy);
        }

        /// <summary>
        /// Counterpart for cancellations: cancelled invoices, baja 1 or -1, whose timbradoCancelado
        /// is 0 or NULL, newest 50 first.
        /// </summary>
        public DataTable topCancelacionesPendientesTimbrar(string filtro)
        {
            string filtroEstatus = " where (tblfacturas.baja = 1 or tblfacturas.baja = -1) AND (timbradoCancelado = 0 or timbradoCancelado is null)";
            if (filtro != "")
            {
                filtroEstatus = filtroEstatus + " and (tblfacturas.nombre like '%" + textoSql(filtro) + "%' or tblfacturas.referencia like '%" + textoSql(filtro) + "%' or UUID like '%" + textoSql(filtro) + "%'";
                if (clsUtilerias.esNumerico(filtro))
                {
                    filtroEstatus = filtroEstatus + " or tblfacturas.id = " + numeroSql(filtro) + ")";
                }
                else { filtroEstatus = filtroEstatus + ")"; }
            }

            string sql;
            if (clsConexion.miConexion.controlador == "MS Access") sql = "SELECT TOP 50 IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.total, tblfacturas.total) AS Total, IIf([afectarSaldo]=0 Or [afectarSaldo] Is Null,ventas.totalPagado,tblfacturas.totalPagado) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";
            else sql = "SELECT TOP 50 (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.total else tblfacturas.total end) AS Total, (select case when [afectarSaldo] = 0 Or [afectarSaldo] Is Null then ventas.totalPagado else tblfacturas.totalPagado end) AS totalPagado, tblFacturas.moneda,tblFacturas.afectarSaldo, tblfacturas.id, tblfacturas.serie, tblfacturas.timbrado, tblfacturas.timbradoCancelado, tblfacturas.baja, tblfacturas.idcliente, tblfacturas.nombre, tblfacturas.uuid, tblfacturas.referencia, tblfacturas.fechar, tblfacturas.idVenta, tblFacturas.total as totalFactura FROM tblfacturas LEFT JOIN ventas ON tblfacturas.idventa = ventas.id";

            string orderBy = " order by tblfacturas.fechar desc, tblfacturas.id desc";

            return clsConexion.GetData3(sql + filtroEstatus + orderBy);
        }

        /// <summary>
        /// Writes the stamping token into the uuid column of the invoice matching id and series,
        /// reporting the outcome in msgRespuesta.
        /// </summary>
        public bool guardarUUIDenTabla(string token, string serieDocto, string idDocto)
        {
            if (clsConexion.EjecutarComando("update tblfacturas set uuid = '" + textoSql(token) + "' where id = " + numeroSql(idDocto) + " and serie like '" + textoSql(serieDocto) + "'", true))
            {
                msgRespuesta = "Se ha guardado token: " + token + "en tabla.";
                return true;
            }
            else { msgRespuesta = "No se pudo guardar token EN TABLA de la factura. " + token; return false; }
        }

        /// <summary>
        /// Stores the CFDI use, payment form, payment method and reference date of one invoice
        /// ahead of stamping, reporting the outcome in msgRespuesta.
        /// </summary>
        public bool guardarPreTimbrado(string serieFactura, string idFactura, string usoCFDI, string formaPago, string metodoPago, DateTime fechaReferencia)
        {
            // Only the date is kept and the time of day is dropped; the text is day, month, year,
            // e.g. day 5 of month 3 gives 05/03 followed by the year, which SQL Server's CONVERT
            // with style 103 reads back day first.
            string fDatetime = fechaReferencia.ToString("dd/MM/yyyy");
            if (clsConexion.EjecutarComando("update tblfacturas set usoCFDI = '" + textoSql(usoCFDI) + "', formaPago = '" + textoSql(formaPago) + "', metodoPago = '" + textoSql(metodoPago) + "', fechar = convert(datetime, '" + fDatetime + "',103)" + " where id = " + numeroSql(idFactura) + " and serie like '" + textoSql(serieFactura) + "'", true))
            {
                msgRespuesta = "Se ha guardado pretimbrado en tabla.";
                return true;
            }
            else { msgRespuesta = "No se pudo guardar pretimbrado EN TABLA de la factura."; return false; }
        }
    }

    /// <summary>
    /// Holds the billing settings. obtenerOpcionesFactura fills the location, balance flag,
    /// certificate and key paths, key password, provider fields, the three binary files and
    /// versionCFDI; the series, approval, CBB, legend, background image, cancellation file and
    /// credit-note series properties are not read or written by clsFactura.
    /// </summary>
    public class mdlOpnFacturas
    {
        #region Propiedades
        public string Serie { get; set; }
        public string Aprobacion { get; set; }
        public string F_Aprobacion { get; set; }
        public string CBB { get; set; }
        public string leyenda1 { get; set; }
        public string leyenda2 { get; set; }
        public string leyenda3 { get; set; }
        public string leyenda4 { get; set; }
        public string LugarExp { get; set; }

        public string archivoCer { get; set; }
        public string archivoKey { get; set; }
        public string claveKey { get; set; }

        /// <summary>
        /// Binary copies of the certificate and key read from archivoSQLCer and archivoSQLKey; they
        /// stay null under MS Access or when the column is NULL.
        /// </summary>
        public byte[] ArchivoSQLCer { get; set; }
        public byte[] ArchivoSQLKey { get; set; }
        public byte[] ArchivoCancelacion { get; set; }
        /// <summary>
        /// Loaded and saved only when PAC is not "Facture Hoy".
        /// </summary>
        public string contrasenaCancelacion { get; set; }
        /// <summary>
        /// These three hold the account of whichever provider PAC names, and guardarOpcionesFactura
        /// writes them back to that provider's columns.
        /// </summary>
        public string usuarioTimbrado { get; set; }
        public string contrasenaTimbrado { get; set; }
        public string direccionPAC { get; set; }
        public string PAC { get; set; }

        /// <summary>
        /// Loaded with a direct bool cast, so a NULL in the table makes obtenerOpcionesFactura
        /// return null.
        /// </summary>
        public bool afectarSaldoFactura { get; set; }

        public byte[] archivoImagenFondo { get; set; }
        public string imagenFondo { get; set; }

        public string serieNotaCredito { get; set; }

        /// <summary>
        /// Read from archivoPFX; null under MS Access, whose column list omits it, or when the
        /// column is NULL.
        /// </summary>
        public byte[] archivoPFX { get; set; }
        public string versionCFDI { get; set; }
        #endregion

    }
}

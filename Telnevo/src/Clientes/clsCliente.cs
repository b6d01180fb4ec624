/*
 * Reads, searches, validates and writes customer rows in the clientes table by building SQL text
 * and running it through Conexiones.clsConexion. Caller values reach the statements through
 * sqlTexto, which doubles single quotes, and sqlNumero, which passes a parsable number through and
 * turns anything else into NULL. Single-customer reads fill an mdlCliente that limpiar resets
 * first, so a column that is missing or fails to convert keeps its default, and satisfactorio with
 * msgRespuesta tells the caller whether a row was loaded. Listing methods return DataTables, and
 * writes return bool with a Spanish message in an out parameter. Date literals and the sale-date
 * update depend on whether the connection's controlador is "MS Access".
 */
using System;
using System.Data;
using System.Globalization;

namespace Telnevo.Clientes
{
    /// <summary>
    /// Holds no fields, so its methods share no state between calls. The customer noun used in
    /// every message comes from Globales.clsGlobales.Current.N_Cliente.
    /// </summary>
    public class clsCliente
    {

        /// <summary>
        /// Returns the name and both balances for one id. The result is never null: satisfactorio
        /// is true only when a row was read, and otherwise msgRespuesta tells "not found" apart
        /// from "error".
        /// </summary>
        public mdlCliente obtenerSaldoCliente(string elIdCliente)
        {
            mdlCliente cte = new mdlCliente();
            // Resetting first means the failure paths hand back empty strings and zero balances
            // instead of whatever mdlCliente's constructor leaves.
            limpiar(cte);

            // For an id of " 42 " sqlNumero gives "42". For "abc" it gives NULL, and "id = NULL"
            // matches no row under standard SQL null comparison, so the not-found message is used.
            string miSQL = "select nombre, saldo, saldo2 from clientes where id = " + sqlNumero(elIdCliente);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    // The loop body returns, so only the first row is used. An empty result skips
                    // straight to the not-found message.
                    while (tblCliente.Read())
                    {
                        cte.idCliente = elIdCliente;
                        cte.nombreCompleto = tblCliente["nombre"].ToString();
                        // "0" is passed to esNulo as the fallback before Convert.ToDecimal, which
                        // parses with the current culture. A value that still fails to parse
                        // throws into the catch below, and satisfactorio stays false.
                        cte.saldoMoneda1 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo"].ToString(), "0"));
                        cte.saldoMoneda2 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo2"].ToString(), "0"));
                        cte.satisfactorio = true;
                        return cte;
                    }
                }
                // Reached only when the query returned no row. idCliente stays empty in that case.
                cte.msgRespuesta = "No se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " " + elIdCliente;
            }
            catch
            {
                // Any exception, from the query or from a conversion, lands here. Fields set
                // before the failure stay on cte, but satisfactorio remains false.
                cte.msgRespuesta = "Error, no se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " " + elIdCliente;
            }
            return cte;
        }

        /// <summary>
        /// On success msgRespuesta carries the customer name itself, not a message, and true is
        /// returned. On false it carries the not-found or error text instead.
        /// </summary>
        public bool obtenerNombreCliente(string elIdCliente, out string msgRespuesta)
        {

            string miSQL = "select nombre, saldo, saldo2 from clientes where id = " + sqlNumero(elIdCliente);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        // Only the nombre column is read, and only from the first row.
                        msgRespuesta = tblCliente["nombre"].ToString();
                        return true;
                    }
                }
                msgRespuesta = "No se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " " + elIdCliente;
            }
            catch
            {
                msgRespuesta = "Error, no se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " " + elIdCliente;
            }
            // Both the no-row path and the exception path fall through to false. The caller can
            // tell them apart only by the message text.
            return false;
        }

        /// <summary>
        /// Returns the raw text of the precio column without parsing it. cargarCliente is the
        /// method that turns this column into enumPrecioBase.
        /// </summary>
        public bool obtenerPrecioBase(string elIdCliente, out string precioBase)
        {
            string miSQL = "select precio from clientes where id = " + sqlNumero(elIdCliente);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        precioBase = tblCliente["precio"].ToString();
                        return true;
                    }
                }
            }
            catch { }

            // No row and an exception both end here with an empty price and false.
            precioBase = "";
            return false;
        }

        /// <summary>
        /// Computes the amount available to spend in the first currency. Balances follow the sign
        /// rule used in validarClienteVenta, where a negative saldo is money owed.
        /// </summary>
        public bool obtenerSaldodeCreditoMoneda1(string elIdCliente, out decimal saldoCredito)
        {
            string miSQL = "select saldo, saldo2, limCredito, credito from clientes where id = " + sqlNumero(elIdCliente);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        // A bit column reads as "True" through ToString, so the uppercase
                        // comparison matches it. Any other text, or a null, uses the branch
                        // without the limit.
                        if (tblCliente["credito"].ToString().ToUpper() == "TRUE")
                        {
                            // With limCredito 1000 and saldo -300 the first two terms give 700,
                            // and the obtenerTipoCambio result for saldo2 is added to that. A
                            // non-numeric limCredito or saldo throws, so the method returns false
                            // with 0.
                            saldoCredito = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["limCredito"].ToString(), "0")) +
                            Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo"].ToString(), "0")) +
                            new Globales.clsTipoCambio().obtenerTipoCambio(Utilerias.clsUtilerias.esNulo(tblCliente["saldo2"].ToString(), "0"), Globales.clsGlobales.Current.s_tipoCambio, false);

                        }
                        else
                        {
                            // Without credit the limit is left out, so saldo -300 contributes -300
                            // before the saldo2 term is added.
                            saldoCredito = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo"].ToString(), "0")) +
                            new Globales.clsTipoCambio().obtenerTipoCambio(Utilerias.clsUtilerias.esNulo(tblCliente["saldo2"].ToString(), "0"), Globales.clsGlobales.Current.s_tipoCambio, false);
                        }
                        return true;
                    }
                }
            }
            catch { }
            // Reached on no row or on any exception. The out value is 0 in both cases.
            saldoCredito = 0;
            return false;
        }

        /// <summary>
        /// Proposes the next id as the highest existing id plus one. The value is only read here
        /// and not reserved, so two callers running this at the same time can get the same number.
        /// </summary>
        public decimal obtenerNuevoIdCliente(out string msgRespuesta)
        {
            // An aggregate query always yields one row. On an empty table max(id) is NULL, so
            // nuevoId comes back as DBNull.
            string miSQL = "select max(id) + 1 as nuevoId from clientes";

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        msgRespuesta = "";
                        // DBNull.ToString() is an empty string and Convert.ToDecimal("") throws
                        // FormatException. An empty table therefore reaches the catch and returns
                        // 1 with the error message set.
                        return Convert.ToDecimal(tblCliente["nuevoId"].ToString());
                    }
                }
                msgRespuesta = "No se pudo consultar nuevo Id" + Globales.clsGlobales.Current.N_Cliente;
            }
            catch
            {
                msgRespuesta = "Error, no se pudo consultar nuevo Id" + Globales.clsGlobales.Current.N_Cliente;
            }
            // Returned for no row and for any exception. A caller must check msgRespuesta, because
            // 1 is also a valid id on the success path.
            return 1;
        }

        /// <summary>
        /// Returns true with an empty message when a row with that id exists. A non-numeric id
        /// becomes NULL and reports not found.
        /// </summary>
        public bool existeCliente(string elIdCliente, out string msgRespuesta)
        {
            string miSQL = "select id from clientes where id = " + sqlNumero(elIdCliente);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        msgRespuesta = "";
                        return true;
                    }
                }
                msgRespuesta = "No se pudo encontrar " + Globales.clsGlobales.Current.N_Cliente + " id " + elIdCliente;
            }
            catch
            {
                msgRespuesta = "Error, no se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " id " + elIdCliente;
            }
            return false;
        }

        /// <summary>
        /// Duplicate check by first phone number. A match returns true with a "ya existe" message
        /// meant for the user.
        /// </summary>
        public bool existeClienteTelefono(string telefono, out string msgRespuesta)
        {
            // The pattern has no added wildcards, so this works as equality. Any % or _ in the
            // phone number still acts as a LIKE wildcard, because sqlTexto escapes only quotes.
            string miSQL = "select id from clientes where numtel1 like '" + sqlTexto(telefono) + "'";

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        msgRespuesta = "Ya existe " + Globales.clsGlobales.Current.N_Cliente + " con teléfono " + telefono;
                        return true;
                    }
                }
                msgRespuesta = "No se pudo encontrar " + Globales.clsGlobales.Current.N_Cliente + " teléfono " + telefono;
            }
            catch
            {
                msgRespuesta = "Error, no se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " teléfono " + telefono;
            }
            return false;
        }

        /// <summary>
        /// Duplicate check by full name. It works the same way as the phone check: true when any
        /// row matches.
        /// </summary>
        public bool existeClienteNombre(string nombre, out string msgRespuesta)
        {
            // The comparison follows the database collation, so case sensitivity depends on the
            // server setting.
            string miSQL = "select id from clientes where nombre like '" + sqlTexto(nombre) + "'";

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(miSQL)))
                {
                    while (tblCliente.Read())
                    {
                        msgRespuesta = "Ya existe " + Globales.clsGlobales.Current.N_Cliente + " " + nombre;
                        return true;
                    }
                }
                msgRespuesta = "No se pudo encontrar " + Globales.clsGlobales.Current.N_Cliente + " " + nombre;
            }
            catch
            {
                msgRespuesta = "Error, no se pudo consultar " + Globales.clsGlobales.Current.N_Cliente + " " + nombre;
            }
            return false;
        }

        /// <summary>
        /// Loads every column for one id. The null return for non-numeric input differs from
        /// cargarCliente's result, which is never null, so callers must handle both.
        /// </summary>
        public mdlCliente cargarClienteId(string elIdCliente)
        {
            // The numeric check comes before the id is placed into the SQL as it is, without
            // quotes.
            if (!Utilerias.clsUtilerias.esNumerico(elIdCliente))
            {
                return null;
            }
            // After that check the id is concatenated directly, which is why sqlNumero is not
            // called here.
            string miSQL = "select * from clientes where id = " + elIdCliente;

            return cargarCliente(miSQL) ;
        }

        /// <summary>
        /// Loads a customer by exact first phone number. msgRespuesta is set only for the
        /// non-numeric case, and a missing row is reported through the returned object's
        /// satisfactorio.
        /// </summary>
        public mdlCliente cargarClienteTelefono(string elTelefono, out string msgRespuesta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elTelefono))
            {
                msgRespuesta = "Introduzca teléfono numérico e intente de nuevo.";
                return null;
            }

            // Uses "=" rather than LIKE, so only an exact stored value matches.
            string miSQL = "select * from clientes where numTel1 = '" + sqlTexto(elTelefono) + "'";

            // The message is cleared before delegating, so a found or not-found result has to be
            // read from the returned object.
            msgRespuesta = "";
            return cargarCliente(miSQL);

        }

        /// <summary>
        /// Maps the first row of any select * query over clientes onto a fresh mdlCliente. Columns
        /// wrapped in their own try keep the limpiar default on a bad value. An unwrapped
        /// conversion that fails, or a column name the result does not contain, throws to the outer
        /// catch and stops the load with satisfactorio false.
        /// </summary>
        private mdlCliente cargarCliente(string sql)
        {
            mdlCliente cte = new mdlCliente();
            limpiar(cte);

            try
            {
                using (DataTableReader tblCliente = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
                {
                    // Only the first row is mapped. A phone shared by several customers therefore
                    // loads whichever row the database returns first.
                    while (tblCliente.Read())
                    {
                        cte.idCliente = tblCliente["id"].ToString();
                        cte.nombreCompleto = tblCliente["nombre"].ToString();
                        cte.nombreCorto = tblCliente["nomCorto"].ToString();
                        cte.INE = tblCliente["ine"].ToString();
                        cte.CURP = tblCliente["curp"].ToString();
                        cte.RFC = tblCliente["rfc"].ToString();
                        cte.referencia = tblCliente["nit"].ToString();
                        cte.Catalogo = tblCliente["catalogo"].ToString();
                        // Convert.ToInt32 on DBNull throws InvalidCastException, so a null vendor
                        // leaves idUsuarioResponsable at 0.
                        try
                        { cte.idUsuarioResponsable = Convert.ToInt32(tblCliente["idVendedor"]); }
                        catch { }
                        cte.Catalogo = tblCliente["catalogo"].ToString();
                        cte.giroComercial = tblCliente["giro"].ToString();
                        cte.direccion.calle = tblCliente["calle"].ToString();
                        cte.direccion.numeroPredio = tblCliente["numero"].ToString();
                        cte.direccion.colonia = tblCliente["colonia"].ToString();
                        cte.direccion.ciudad = tblCliente["ciudad"].ToString();
                        cte.direccion.estadoProvincia = tblCliente["edoOProv"].ToString();
                        cte.direccion.pais = tblCliente["pais"].ToString();
                        cte.direccion.codigoPostal = tblCliente["codPostal"].ToString();
                        cte.numTel1 = tblCliente["numTel1"].ToString();
                        cte.ext1 = tblCliente["ext1"].ToString();
                        cte.numTel2 = tblCliente["numTel2"].ToString();
                        cte.ext2 = tblCliente["ext2"].ToString();
                        cte.numFax = tblCliente["numFax"].ToString();
                        cte.extFax = tblCliente["extFax"].ToString();
                        cte.telMovil1 = tblCliente["telMovil"].ToString();
                        cte.telMovil2 = tblCliente["telMovil2"].ToString();
                        cte.departamento = tblCliente["dpto"].ToString();
                        cte.Contacto = tblCliente["contacto"].ToString();
                        cte.Puesto = tblCliente["puesto"].ToString();
                        cte.correoPrincipal = tblCliente["email"].ToString();
                        cte.correoCotizacion = tblCliente["correoCotizacion"].ToString();
                        cte.correoVenta = tblCliente["correoVenta"].ToString();
                        cte.correoFactura = tblCliente["correoFactura"].ToString();
                        cte.sitioWeb = tblCliente["webpage"].ToString();
                        cte.Ruta = tblCliente["ruta"].ToString();
                        cte.formaEntrega = tblCliente["formaEntrega"].ToString();
                        try
                        {
                            // Enum.Parse accepts a member name or a numeric string. A number with
                            // no matching member still parses without error, while an empty or
                            // unknown name throws and falls back to E.
                            cte.precioBase = (Articulos.enumPrecioBase)System.Enum.Parse(typeof(Articulos.enumPrecioBase), tblCliente["precio"].ToString());
                        }
                        catch
                        {
                            cte.precioBase = Articulos.enumPrecioBase.E;
                        }
                        // The credito text is handed to ConvertirABool, unlike the factura, baja
                        // and expira flags below, which use an uppercase "TRUE" comparison.
                        cte.credito = Utilerias.clsUtilerias.ConvertirABool(tblCliente["credito"].ToString());
                        // No null fallback is applied here, so a null limit throws and
                        // limiteCredito stays 0.
                        try { cte.limiteCredito = Convert.ToDecimal(tblCliente["limcredito"].ToString()); } catch { } 
                        try { cte.diasLimitePago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(tblCliente["dias_lim_pago"].ToString(), "0")); }
                        catch { }
                        // This conversion is not wrapped. A value that esNulo passes through but
                        // that is not numeric aborts the whole load.
                        cte.descuentoCredito = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["desccredito"].ToString(), "0")); 
                        try { cte.diasProntoPago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(tblCliente["diaspp"].ToString(), "0")); }
                        catch { }
                        cte.descuentoProntoPago = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["descpp"].ToString(), "0")); 
                        cte.interesMoratorio = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["interes_m"].ToString(), "0")); 
                        cte.saldoMoneda1 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo"].ToString(), "0")); 
                        cte.saldoMoneda2 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(tblCliente["saldo2"].ToString(), "0"));
                        try
                        {
                            // When tipoVta is empty, esNulo receives the n_Reporte1 option from
                            // the global sale settings as the fallback value.
                            cte.tipoVenta = Utilerias.clsUtilerias.esNulo(tblCliente["tipoVta"].ToString(), Globales.clsGlobales.Current.s_opcionesVenta.n_Reporte1);
                        }
                        catch { }
                        try
                        { cte.IVARetenido = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(tblCliente["ivaRetenido"].ToString(), "0")); }
                        catch { }

                        // These writes go to nested objects (formaPago, ctaBancaria.banco), which
                        // have to exist on a new mdlCliente for this to run.
                        cte.formaPago.nombreFormaPago = tblCliente["formaPago"].ToString();

                        cte.metodoPago = tblCliente["metodoPago"].ToString();

                        cte.ctaBancaria.numeroCuenta = tblCliente["numCtaPago"].ToString();
                        cte.ctaBancaria.banco.nombreBanco = tblCliente["banco"].ToString();
                        cte.usoCFDI = tblCliente["usoCFDI"].ToString();
                        cte.regimenFiscal = tblCliente["regimenFiscalReceptor"].ToString();

                        try { cte.diasLimitePago = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(tblCliente["dias_lim_pago"].ToString(), "0")); }
                        catch { }
                        // These flags are only ever set to true. Any other value keeps the false
                        // set by limpiar.
                        if (tblCliente["factura"].ToString().ToUpper() == "TRUE") { cte.solicitaFactura = true; }
                        cte.notas = tblCliente["notas"].ToString();
                        cte.notasEmergentes = tblCliente["notasEmergentes"].ToString();
                        if (tblCliente["baja"].ToString().ToUpper() == "TRUE") { cte.baja = true; }
                        
                        
                        // A direct cast needs a real DateTime. DBNull throws, so fechaIngreso
                        // keeps limpiar's DateTime.Now.
                        try { cte.fechaIngreso = (DateTime)tblCliente["fechai"]; }
                        catch { }
                        // Alta, baja and last-sale dates are kept as text in the model, so they
                        // come out in ToString's current-culture format.
                        cte.fechaAlta = tblCliente["fechaA"].ToString();
                        try { cte.idUsuarioAlta = Convert.ToInt32(tblCliente["idEmpleadoA"]); }
                        catch { }
                        cte.fechaBaja = tblCliente["fechaB"].ToString();
                        try { cte.idUsuarioBaja = Convert.ToInt32(tblCliente["idEmpleadoB"]); }
                        catch { }
                        cte.fechaUltimaVenta = tblCliente["fechaV"].ToString();
                        

                        try
                        { cte.fechaIngreso = (DateTime)tblCliente["fechaI"]; }
                        catch { }
                        // A null fExpira keeps limpiar's default of twenty years before now.
                        try
                        { cte.fechaExpiracion = (DateTime)tblCliente["fExpira"]; }
                        catch { }

                        if (tblCliente["expira"].ToString().ToUpper() == "TRUE") { cte.expira = true; }
                        cte.formaEntrega = tblCliente["formaEntrega"].ToString();


                        // Only a row mapped without an uncaught exception reaches this point.
                        cte.satisfactorio = true;
                        cte.msgRespuesta = "Operación satisfactoria.";
                        return cte;
                    }
                }
            }
            catch { }
            // Covers both no row and an aborted load. Fields assigned before an exception stay on
            // the returned object.
            cte.msgRespuesta = "No se pudo consultar " + Globales.clsGlobales.Current.N_Cliente;
            return cte;
        }

        /// <summary>
        /// Returns the payment account and bank columns for an active customer. A customer marked
        /// as baja yields an empty table, and an exception yields null.
        /// </summary>
        public DataTable cargarCtaBancariaCliente(string idCliente)
        {
            // "baja is null" is included so that rows never flagged as inactive still count as
            // active.
            string sql = "SELECT numctaPago, banco from clientes where id = " + sqlNumero(idCliente) + " and (baja = 0 or baja is null)";
            try
            {
                return Conexiones.clsConexion.GetData(sql);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Decides whether a sale may go ahead. False is returned only for null, an inactive
        /// customer, or an exceeded balance without permission. With permission, true is returned
        /// but msgRespuesta keeps the credit warning for display.
        /// </summary>
        public bool validarClienteVenta(mdlCliente cliente, bool permisoSobrePasarLimiteCredito, out string msgRespuesta)
        {
            msgRespuesta = "";
            if (cliente == null)
            {
                msgRespuesta = Globales.clsGlobales.Current.N_Cliente + " vacío."; 
                return false;
            }
            // Inactive customers are refused even when the override permission is given.
            if (cliente.baja)
            {
                msgRespuesta = Globales.clsGlobales.Current.N_Cliente + " " + cliente.nombreCompleto + " está dado de baja.";
                return false;
            }
            if (cliente.credito)
            {
                // A negative saldo is debt. With limiteCredito 1000 and saldo -1200, -1200 <
                // -1000, so the limit is exceeded and msgCredito reports 1000 + (-1200) = -200
                // available.
                if (cliente.saldoMoneda1 < -cliente.limiteCredito)
                {
                    msgRespuesta = msgCredito(cliente.limiteCredito, cliente.saldoMoneda1);

                    // The detailed message is written first so that a permitted sale still carries
                    // it. A refused sale replaces it with the short reason.
                    if (!permisoSobrePasarLimiteCredito)
                    {
                        msgRespuesta = Globales.clsGlobales.Current.N_Cliente + " con límite de crédito excedido." ;
                        return false;
                    }
                }
            }
            else if (cliente.saldoMoneda1 < 0)
            {
                // A customer without credit is treated as having a limit of 0, so any negative
                // balance, such as -50, triggers the warning.
                msgRespuesta = msgCredito(0, cliente.saldoMoneda1);
                if (!permisoSobrePasarLimiteCredito)
                {
                    msgRespuesta = Globales.clsGlobales.Current.N_Cliente + " sin crédito.";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Available credit is limite + saldo, because the balance is negative when owed. A limit
        /// of 0 with saldo -50 shows -50 available. Amounts are formatted through fMoneda.
        /// </summary>
        private string msgCredito(decimal limite, decimal saldo)
        {
            return "El " + Globales.clsGlobales.Current.N_Cliente + " ha excedido su límite de crédito. Límite de crédito " + Utilerias.clsUtilerias.fMoneda(limite) + " Saldo pendiente " + Utilerias.clsUtilerias.fMoneda(saldo) + " Crédito disponible " + Utilerias.clsUtilerias.fMoneda(limite + saldo);
        }

        public DataTable obtenerTop30NuevosClientes()
        {
            // Newest customers by alta date, at most 30 rows. "top" is the row limit accepted by
            // SQL Server and Access.
            string miSQL = "Select top 30 id, nombre, numTel1, nomCorto, catalogo, precio, notasEmergentes, baja, credito From clientes order by FechaA desc";

            return Conexiones.clsConexion.GetData2(miSQL);
        }

        public DataTable obtenerTop50ClientesNuevasVentas()
        {
            // Most recent sale first. id desc breaks ties between equal sale dates.
            string miSQL = "select top 50 id, nombre, numTel1, nomCorto, catalogo, precio, notasEmergentes, baja, credito From clientes order by fechav desc, id desc";

            return Conexiones.clsConexion.GetData2(miSQL);
        }

        /// <summary>
        /// Lists customers whose name starts with one of two letters, picked by index 0 to 12,
        /// optionally restricted to a set of catalogs. A null or out-of-range index returns null
        /// instead of a table.
        /// </summary>
        public DataTable obtenerClientesAbecedario(int? opnAbecedario, System.Collections.Generic.List<string> catalogos = null)
        {
            // Ends early for a null index, so the HasValue branch below always runs.
            if (!opnAbecedario.HasValue) { return null; }

            string miSQL = "Select id, nombre, numTel1, nomCorto, catalogo, precio, notasEmergentes, baja, credito From clientes";
            if (opnAbecedario.HasValue)
            {
                // Each index covers two consecutive letters through a bracket class in the LIKE
                // pattern. Index 6 gives '[MN]%', names starting with M or N. Names beginning with
                // anything outside A–Z belong to no index.
                switch (opnAbecedario)
                {
                    case 0:
                        miSQL += " where (Nombre like '[AB]%')";
                        break;
                    case 1:
                        miSQL += " where (Nombre like '[CD]%')";
                        break;
                    case 2:
                        miSQL += " where (Nombre like '[EF]%')";
                        break;
                    case 3:
                        miSQL += " where (Nombre like '[GH]%')";
                        break;
                    case 4:
                        miSQL += " where (Nombre like '[IJ]%')";
                        break;
                    case 5:
                        miSQL += " where (Nombre like '[KL]%')";
                        break;
                    case 6:
                        miSQL += " where (Nombre like '[MN]%')";
                        break;
                    case 7:
                        miSQL += " where (Nombre like '[OP]%')";
                        break;
                    case 8:
                        miSQL += " where (Nombre like '[QR]%')";
                        break;
                    case 9:
                        miSQL += " where (Nombre like '[ST]%')";
                        break;
                    case 10:
                        miSQL += " where (Nombre like '[UV]%')";
                        break;
                    case 11:
                        miSQL += " where (Nombre like '[WX]%')";
                        break;
                    case 12:
                        miSQL += " where (Nombre like '[YZ]%')";
                        break;
                    // Any value from 13 upward or any negative value returns null without
                    // querying.
                    default:
                        return null;
                }
            }
            else
            {
                return null;
            }
            // An empty list is treated the same as null, so no catalog filter is added.
            if (catalogos != null && catalogos.Count > 0)
            {
                string mCat = "";
                for (UInt16 c = 0; c < catalogos.Count; c++)
                {
                    // Each entry adds " or catalogo like 'X'". The catalog names are used as LIKE
                    // patterns without added wildcards.
                    mCat += " or catalogo like '" + sqlTexto(catalogos[c]) + "'";
                }
                // Substring(3) removes the leading " or". The list ["A","B"] becomes " and (
                // catalogo like 'A' or catalogo like 'B')". This joins with "and" correctly
                // because the letter condition is already in its own parentheses.
                miSQL += " and (" + mCat.Substring(3) + ")";
            }

            // Sorting happens in SQL, so rows come back alphabetical within the letter pair.
            miSQL += " order by nombre";

            return Conexiones.clsConexion.GetData2(miSQL);
        }

        /// <summary>
        /// Free-text search across name, short name, first phone, RFC and contact, with optional
        /// status and catalog filters. Rows come back sorted by name.
        /// </summary>
        public DataTable buscarClientes(string filtro, enumEstatusCliente estatus = enumEstatusCliente.Todos, System.Collections.Generic.List<string> catalogos = null, bool unirNombres = false)
        {
            // A null filter becomes an empty string, which gives '%%' and matches every row whose
            // searched columns are not null.
            string filtroSQL = sqlTexto(filtro);
            string miSQL = "Select id";
            if (unirNombres)
            {
                // Joins both names into the nombre column, for example "Full Name | Short", so a
                // single column can show both.
                miSQL += ", nombre + ' | ' + nomCorto as nombre";
            }
            else
            {
                miSQL += ", nombre";
            }
            miSQL += ", numTel1, nomCorto, catalogo, precio, notasEmergentes, baja, credito, saldo, saldo2, rfc, nit From clientes where (Nombre like '%" + filtroSQL +
                "%' or NomCorto like '%" + filtroSQL +
                "%' or NumTel1 like '%" + filtroSQL +
                "%' or RFC like '%" + filtroSQL +
                "%' or Contacto like '%" + filtroSQL +
                "%'";
            // A numeric filter also matches the id exactly. The raw filtro is used here because
            // esNumerico has already accepted it.
            if (Utilerias.clsUtilerias.esNumerico(filtro))
            {
                miSQL += " or Id = " + filtro;
            }

            // Each branch also closes the parenthesis opened before "Nombre like", so any new OR
            // term has to be added before this point. For "55" with Activo the result is "(... or
            // Id = 55) and (Baja = 0)".
            if (estatus == enumEstatusCliente.Activo) { miSQL += ") and (Baja = 0)"; }
            else if (estatus == enumEstatusCliente.Baja) { miSQL += ") and (Baja = 1)"; }
            else { miSQL += ")"; }

            // Builds the same catalog filter as obtenerClientesAbecedario, joined to the search
            // with "and".
            if (catalogos != null)
            {
                if (catalogos.Count > 0)
                {
                    string mCat = "";
                    for (UInt16 c = 0; c < catalogos.Count; c++)
                    {
                        mCat += " or catalogo like '" + sqlTexto(catalogos[c]) + "'";
                    }
                    miSQL += " and (" + mCat.Substring(3) + ")";
                }
            }
            miSQL += " order by nombre";

            return Conexiones.clsConexion.GetData2(miSQL);
        }

        /// <summary>
        /// Overwrites only the pop-up note of one customer. A non-numeric id returns false without
        /// touching the database.
        /// </summary>
        public bool guardarNotaEmergente(string idCliente, string notaEmergente)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCliente))
            {
                return false;
            }
            string miSQL = "update clientes set notasEmergentes = '" + sqlTexto(notaEmergente) + "' where id = " + idCliente;
            return Conexiones.clsConexion.EjecutarComando(miSQL, false);
        }

        /// <summary>
        /// Inserts a full row from cte, with the id supplied by the caller (see
        /// obtenerNuevoIdCliente). Baja is always inserted as 0, and the alta date comes from the
        /// database clock.
        /// </summary>
        public bool crearCliente(mdlCliente cte, out string msgRespuesta)
        {
            msgRespuesta = "";

            // The column list and the values below are matched by position. Adding or removing a
            // column means editing both in the same place, or every later value shifts into the
            // wrong column.
            string miSQL = "INSERT INTO [clientes]" +
                "([Id] ,[NomCorto] ,[Nombre],[RFC]" +
                ",[Calle],[Numero],[Colonia],[Ciudad],[EdoOProv]" +
                ",[Pais],[CodPostal]" +
                ",[Dpto]" +
                ",[NumTel1],[Ext1],[NumTel2],[Ext2],[NumFax],[ExtFax]" +
                ",[Telmovil],[TelMovil2]" +
                ",[Email],[correoCotizacion],[correoVenta],[correoFactura],[Webpage]" +
                ",[IdempleadoA]" +
                ",[Baja]" +
                ",[Saldo],[Credito],[Limcredito]" +
                ",[Notas],[Contacto],[Puesto],[precio]" +
                ",[FACTURA],[INTERES_M],[dias_lim_pago]" +
                ",[NotasEmergentes],[IdVendedor]" +
                ",[Ruta],[Prioridad]" +
                ",[DESCPP],[DiasPP],[Catalogo],[DESCCREDITO],[NIT]" +
                ",[IVARetenido],[giro]" +
                ",[TIPOVTA],[expira],[formapago],[metodopago]" +
                ",[INE],[CURP],[RVOE],[nivelEducativo],[numCtaPago]" +
                ",[usoCFDI],[regimenFiscalReceptor],[saldo2]" +
                ",[banco],formaEntrega" +
                ",[FechaA], [fechai], [fExpira]" +
                ") VALUES (" +
                sqlNumero(cte.idCliente) + ",'" + sqlTexto(cte.nombreCorto) + "','" + sqlTexto(cte.nombreCompleto) + "','" + sqlTexto(cte.RFC) + "','" + sqlTexto(cte.direccion.calle) + "','" + sqlTexto(cte.direccion.numeroPredio) + "','" + sqlTexto(cte.direccion.colonia) + "','" + sqlTexto(cte.direccion.ciudad) + "','" + sqlTexto(cte.direccion.estadoProvincia) + "','" + sqlTexto(cte.direccion.pais) + "','" + sqlTexto(cte.direccion.codigoPostal) +
                "','" + sqlTexto(cte.departamento) +
                "','" + sqlTexto(cte.numTel1) + "','" + sqlTexto(cte.ext1) + "','" + sqlTexto(cte.numTel2) + "','" + sqlTexto(cte.ext2) + "','" + sqlTexto(cte.numFax) + "','" + sqlTexto(cte.extFax) + "','" + sqlTexto(cte.telMovil1) + "','" + sqlTexto(cte.telMovil2) +
                "','" + sqlTexto(cte.correoPrincipal) + "','" + sqlTexto(cte.correoCotizacion) + "','" + sqlTexto(cte.correoVenta) + "','" + sqlTexto(cte.correoFactura) + "','" + sqlTexto(cte.sitioWeb) +
                "'," + cte.idUsuarioAlta.ToString() + ",0" +
                ",'" + cte.saldoMoneda1.ToString() + "'," + Convert.ToInt32(cte.credito).ToString() + ",'" + cte.limiteCredito.ToString() +
                "','" + sqlTexto(cte.notas) + "','" + sqlTexto(cte.Contacto) + "','" + sqlTexto(cte.Puesto) + "','" + cte.precioBase.ToString() +
                "'," + Convert.ToInt32(cte.solicitaFactura).ToString() + "," + cte.interesMoratorio.ToString() + "," + cte.diasLimitePago.ToString() +
                ",'" + sqlTexto(cte.notasEmergentes) + "'," + cte.idUsuarioResponsable.ToString() +
                ",'" + sqlTexto(cte.Ruta) + "','" + cte.Prioridad.ToString() +
                "','" + cte.descuentoProntoPago.ToString() + "','" + cte.diasProntoPago.ToString() + "','" + sqlTexto(cte.Catalogo) + "','" + cte.descuentoCredito.ToString() + "','" + sqlTexto(cte.referencia) +
                "'," + cte.IVARetenido.ToString() +
                ",'" + sqlTexto(cte.giroComercial) +
                "','" + sqlTexto(cte.tipoVenta) + "'," + Convert.ToInt32(cte.expira).ToString() + ",'" + sqlTexto(cte.formaPago.nombreFormaPago) + "','" + sqlTexto(cte.metodoPago) +
                "','" + sqlTexto(cte.INE) + "','" + sqlTexto(cte.CURP) + "','" + sqlTexto(cte.RVOE) + "','" + sqlTexto(cte.nivelEducativo) + "','" + sqlTexto(cte.ctaBancaria.numeroCuenta) +
                "','" + sqlTexto(cte.usoCFDI) + "','" + sqlTexto(cte.regimenFiscal) + "','" + cte.saldoMoneda2.ToString() +
                "','" + sqlTexto(cte.ctaBancaria.banco.nombreBanco) + "','" + sqlTexto(cte.formaEntrega) +
                "'";


            // Only the three date columns depend on the driver. Each branch also adds the ")" that
            // closes VALUES.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                miSQL += ", now()";
                // Access takes #...# date literals in month/day/year order, so the format is
                // MM/dd/yyyy here.
                miSQL += ", #" + cte.fechaIngreso.ToString("MM/dd/yyyy") + "#, #" + cte.fechaExpiracion.ToString("MM/dd/yyyy") +"#" + ")";
            }
            else
            {
                miSQL += ", getdate()";
                // Style 103 tells convert that the text is dd/MM/yyyy, matching the format string
                // used on this side.
                miSQL += ", convert(datetime, '" + cte.fechaIngreso.ToString("dd/MM/yyyy") + "', 103), convert(datetime, '" + cte.fechaExpiracion.ToString("dd/MM/yyyy") + "', 103)" + ")";
            }

            // On failure the generated statement replaces cte.notas, so the caller's object now
            // holds SQL text instead of the notes.
            if (!Conexiones.clsConexion.EjecutarComando(miSQL, true))
            {
                msgRespuesta = "No se pudo ejecutar comando de creacion.";
                cte.notas = miSQL;
                return false;
            }
            msgRespuesta = "Se ha guardado " + Globales.clsGlobales.Current.N_Cliente + " satisfactoriamente.";
            return true;
        }

        /// <summary>
        /// Rewrites every editable column of the row whose id matches cte.idCliente. Id,
        /// IdempleadoA, Baja, Saldo, saldo2 and FechaA are not in the SET list and keep their
        /// stored values.
        /// </summary>
        public bool modificarCliente(mdlCliente cte, out string msgRespuesta)
        {
            msgRespuesta = "";
            // A missing Entrada is written as 0, and false is also stored back on the caller's
            // object.
            if (!cte.Entrada.HasValue) { cte.Entrada = false; }

            // Numeric and flag values are written as quoted text as well, so the database converts
            // them on assignment.
            string miSQL = "UPDATE [clientes]" +
            "SET [NomCorto] = '" + sqlTexto(cte.nombreCorto) + "'" +
              ",[Nombre] = '" + sqlTexto(cte.nombreCompleto) + "'" +
              ",[RFC] = '" + sqlTexto(cte.RFC) + "'" +
              ",[Calle] = '" + sqlTexto(cte.direccion.calle) + "'" +
              ",[Numero] = '" + sqlTexto(cte.direccion.numeroPredio) + "'" +
              ",[Colonia] = '" + sqlTexto(cte.direccion.colonia) + "'" +
              ",[Ciudad] = '" + sqlTexto(cte.direccion.ciudad) + "'" +
              ",[EdoOProv] = '" + sqlTexto(cte.direccion.estadoProvincia) + "'" +
              ",[Pais] = '" + sqlTexto(cte.direccion.pais) + "'" +
              ",[CodPostal] = '" + sqlTexto(cte.direccion.codigoPostal) + "'" +
              ",[Dpto] = '" + sqlTexto(cte.departamento) + "'" +
              ",[NumTel1] = '" + sqlTexto(cte.numTel1) + "'" +
              ",[Ext1] = '" + sqlTexto(cte.ext1) + "'" +
              ",[NumTel2] = '" + sqlTexto(cte.numTel2) + "'" +
              ",[Ext2] = '" + sqlTexto(cte.ext2) + "'" +
              ",[NumFax] = '" + sqlTexto(cte.numFax) + "'" +
              ",[ExtFax] = '" + sqlTexto(cte.extFax) + "'" +
              ",[Telmovil] = '" + sqlTexto(cte.telMovil1) + "'" +
              ",[TelMovil2] = '" + sqlTexto(cte.telMovil2) + "'" +
              ",[Email] = '" + sqlTexto(cte.correoPrincipal) + "'" +
              ",[correoCotizacion] = '" + sqlTexto(cte.correoCotizacion) + "'" +
              ",[correoVenta] = '" + sqlTexto(cte.correoVenta) + "'" +
              ",[correoFactura] = '" + sqlTexto(cte.correoFactura) + "'" +
              ",[Webpage] = '" + sqlTexto(cte.sitioWeb) + "'" +
              ",[Credito] = '" + Convert.ToInt32(cte.credito).ToString() + "'" +
              ",[Limcredito] = '" + cte.limiteCredito.ToString() + "'" +
              ",[Notas] = '" + sqlTexto(cte.notas) + "'" +
              ",[Contacto] = '" + sqlTexto(cte.Contacto) + "'" +
              ",[Puesto] = '" + sqlTexto(cte.Puesto) + "'" +
              ",[precio] = '" + cte.precioBase.ToString() + "'" +
              ",[FACTURA] = '" + Convert.ToInt32(cte.solicitaFactura).ToString() + "'" +
              ",[INTERES_M] = '" + cte.interesMoratorio.ToString() + "'" +
              ",[dias_lim_pago] = '" + cte.diasLimitePago.ToString() + "'" +
              ",[NotasEmergentes] = '" + sqlTexto(cte.notasEmergentes) + "'" +
              ",[IdVendedor] = '" + cte.idUsuarioResponsable.ToString() + "'" +
              ",[Ruta] = '" + sqlTexto(cte.Ruta) + "'" +
              ",[Prioridad] = '" + cte.Prioridad.ToString() + "'" +
              ",[DESCPP] = '" + cte.descuentoProntoPago.ToString() + "'" +
              ",[DiasPP] = '" + cte.diasProntoPago.ToString() + "'" +
              ",[Catalogo] = '" + sqlTexto(cte.Catalogo) + "'" +
              ",[DESCCREDITO] = '" + cte.descuentoCredito.ToString() + "'" +
              ",[NIT] = '" + sqlTexto(cte.referencia) + "'" +
              ",[IVARetenido] = '" + cte.IVARetenido.ToString() + "'" +
              ",[giro] = '" + sqlTexto(cte.giroComercial) + "'" +
              ",[TIPOVTA] = '" + sqlTexto(cte.tipoVenta) + "'" +
              ",[Entrada] = '" + Convert.ToInt32(cte.Entrada).ToString() + "'" +
              ",[expira] = '" + Convert.ToInt32(cte.expira).ToString() + "'" +
              ",[formapago] = '" + sqlTexto(cte.formaPago.nombreFormaPago) + "'" +
              ",[metodopago] = '" + sqlTexto(cte.metodoPago) + "'" +

              ",[INE] = '" + sqlTexto(cte.INE) + "'" +
              ",[CURP] = '" + sqlTexto(cte.CURP) + "'" +
              ",[RVOE] = '" + sqlTexto(cte.RVOE) + "'" +
              ",[nivelEducativo] = '" + sqlTexto(cte.nivelEducativo) + "'" +
              ",[numCtaPago] = '" + sqlTexto(cte.ctaBancaria.numeroCuenta) + "'" +
              ",[usoCFDI] = '" + sqlTexto(cte.usoCFDI) + "'" +
              ",[regimenfiscalReceptor] = '" + sqlTexto(cte.regimenFiscal) + "'" +
              ",[banco] = '" + sqlTexto(cte.ctaBancaria.banco.nombreBanco) + "'" +
              ",formaEntrega = '" + sqlTexto(cte.formaEntrega);

            
            // The leading "'" closes the formaEntrega value left open by the string above, so that
            // string has to stay the last text column.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                miSQL += "',[FechaI] = #" + cte.fechaIngreso.ToString("MM/dd/yyyy") + "#, [fExpira] = #" + cte.fechaExpiracion.ToString("MM/dd/yyyy") + "#";
            }
            else
            {
                miSQL += "',[FechaI] = convert(datetime, '" + cte.fechaIngreso.ToString("dd/MM/yyyy") + "', 103), [fExpira] = convert(datetime, '" + cte.fechaExpiracion.ToString("dd/MM/yyyy") + "', 103)";
            }

            // If the id does not parse, sqlNumero gives NULL and the WHERE matches no row.
            miSQL += " WHERE id = " + sqlNumero(cte.idCliente);

            if (!Conexiones.clsConexion.EjecutarComando(miSQL, true))
            {
                msgRespuesta = "No se pudo ejecutar comando de modificación.";
                // As in crearCliente, a failed statement replaces cte.notas with the SQL text.
                cte.notas = miSQL;
                return false;
            }
            msgRespuesta = "Se ha modificado" + Globales.clsGlobales.Current.N_Cliente + " " + cte.idCliente + " satisfactoriamente.";
            return true;
        }

        /// <summary>
        /// Sets the defaults that cargarCliente and obtenerSaldoCliente rely on for any field they
        /// cannot read. Fields not listed here, such as numTel2 or telMovil1, keep whatever
        /// mdlCliente's constructor gives them. The nested direccion, formaPago and
        /// ctaBancaria.banco objects have to exist before this is called.
        /// </summary>
        private void limpiar(mdlCliente cte)
        {
            cte.idCliente = "";
            cte.nombreCompleto = "";
            cte.nombreCorto = "";
            cte.RFC = "";
            cte.INE = "";
            cte.CURP = "";
            cte.RVOE = "";
            cte.nivelEducativo = "";
            cte.baja = false;
            cte.expira = false;
            cte.Ruta = "";
            cte.Prioridad = 0;
            cte.Catalogo = "";
            cte.referencia = "";
            cte.giroComercial = "";
            cte.tipoVenta = "";
            cte.Contacto = "";
            cte.Puesto = "";
            cte.departamento = "";
            cte.correoPrincipal = "";
            cte.correoCotizacion = "";
            cte.correoVenta = "";
            cte.correoFactura = "";
            cte.sitioWeb = "";
            cte.fechaUltimaVenta = null;
            // Expiry defaults to twenty years in the past, so a customer with no stored fExpira
            // starts with a date that has already passed.
            cte.fechaExpiracion = DateTime.Now.AddYears(-20);
            cte.fechaIngreso = DateTime.Now;
            cte.fechaAlta = null;
            cte.fechaBaja = null;
            cte.idUsuarioAlta = 0;
            cte.idUsuarioBaja = 0;
            cte.idUsuarioResponsable = 0;
            cte.usoCFDI = "";
            cte.regimenFiscal = "";
            cte.saldoMoneda1 = 0;
            cte.saldoMoneda2 = 0;
            cte.precioBase = Articulos.enumPrecioBase.E;
            cte.credito = false;
            cte.formaPago.nombreFormaPago = "";
            cte.metodoPago = "";
            cte.IVARetenido = 0;
            cte.solicitaFactura = false;
            cte.interesMoratorio = 0;
            cte.diasLimitePago = 0;
            cte.limiteCredito = 0;
            cte.descuentoProntoPago = 0;
            cte.diasProntoPago = 0;
            cte.descuentoCredito = 0;
            cte.ctaBancaria.numeroCuenta = "";
            cte.ctaBancaria.banco.nombreBanco = "";
            // Country, state and city default to the globally configured location rather than to
            // empty strings.
            cte.direccion.pais = Globales.clsGlobales.Current.MiPais;
            cte.direccion.estadoProvincia = Globales.clsGlobales.Current.MiEstado;
            cte.direccion.ciudad = Globales.clsGlobales.Current.MiCiudad;
            cte.direccion.colonia = "";
            cte.direccion.calle = "";
            cte.direccion.numeroPredio = "";
            cte.direccion.codigoPostal = "";
            cte.numTel1 = "";
            cte.ext1 = "";
            cte.notas = "";
            cte.notasEmergentes = "";
            cte.idUsuarioResponsable = 0;
            cte.formaEntrega = "";
            cte.msgRespuesta = "";
            cte.satisfactorio = false;
        }

        /// <summary>
        /// Stamps the last-sale date with the database clock. Only the Access driver runs an
        /// update; any other driver returns true without a statement.
        /// </summary>
        public bool cambiarFechaVenta(string idCliente)
        {
            string miSQL;
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                miSQL = "update clientes set fechav = now() where id = " + sqlNumero(idCliente);
            }
            else
            {
                return true;
            }
            return Conexiones.clsConexion.EjecutarComando(miSQL, false);
        }

        public bool eliminarCliente(long idCliente, out string msgRespuesta)
        {
            // The customer set as the default in the global sale options can never be deleted, and
            // a specific message is returned for it.
            if (idCliente == Globales.clsGlobales.Current.s_opcionesVenta.idCliente)
            {
                msgRespuesta = "No se puede eliminar " + Globales.clsGlobales.Current.N_Cliente + " debido a que es " + Globales.clsGlobales.Current.N_Cliente +" predeterminado.";
                return false;
            }
            // Every other id also returns false, with a generic message.
            msgRespuesta = "No se pudo eliminar. Error general.";
            return false;
        }

        public DataTable cargarCatalogos()
        {
            // The catalog names come from their own table, sorted, and supply the values used as
            // filters in the search methods.
            string miSQL = "select catalogo from tblcatalogoctes order by catalogo";

            return Conexiones.clsConexion.GetData2(miSQL);
        }

        /// <summary>
        /// Builds the CFDI use list in memory with no database call. Adding a code means adding a
        /// row here.
        /// </summary>
        public DataTable obtenerUsosCFDI()
        {
            // The collection initializer adds two string columns. Each array below fills clave and
            // then descripcion, in that order.
            DataTable dt = new DataTable
            {
                Columns = { "clave", "descripcion" }
            };
            dt.Rows.Add(new string[] { "G01", "Adquisición de mercancias" });
            dt.Rows.Add(new string[] { "G02", "Devoluciones, descuentos o bonificaciones" });
            dt.Rows.Add(new string[] { "G03", "Gastos en general" });
            dt.Rows.Add(new string[] { "I01", "Construcciones" });
            dt.Rows.Add(new string[] { "I02", "Mobilario y equipo de oficina por inversiones" });
            dt.Rows.Add(new string[] { "I03", "Equipo de transporte" });
            dt.Rows.Add(new string[] { "I04", "Equipo de computo y accesorios" });
            dt.Rows.Add(new string[] { "I05", "Dados, troqueles, moldes, matrices y herramental" });
            dt.Rows.Add(new string[] { "I06", "Comunicaciones telefónicas" });
            dt.Rows.Add(new string[] { "I07", "Comunicaciones satelitales" });
            dt.Rows.Add(new string[] { "I08", "Otra maquinaria y equipo" });
            dt.Rows.Add(new string[] { "D01", "Honorarios médicos, dentales y gastos hospitalarios" });
            dt.Rows.Add(new string[] { "D02", "Gastos médicos por incapacidad o discapacidad" });
            dt.Rows.Add(new string[] { "D03", "Gastos funerales" });
            dt.Rows.Add(new string[] { "D04", "Donativos" });
            dt.Rows.Add(new string[] { "D05", "Intereses reales efectivamente pagados por créditos hipotecarios (casa habitación)" });
            dt.Rows.Add(new string[] { "D06", "Aportaciones voluntarias al SAR" });
            dt.Rows.Add(new string[] { "D07", "Primas por seguros de gastos médicos" });
            dt.Rows.Add(new string[] { "D08", "Gastos de transportación escolar obligatoria" });
            dt.Rows.Add(new string[] { "D09", "Depósitos en cuentas para el ahorro, primas que tengan como base planes de pensiones" });
            dt.Rows.Add(new string[] { "D10", "Pagos por servicios educativos (colegiaturas)" });
            dt.Rows.Add(new string[] { "P01", "Gastos en general" });
            dt.Rows.Add(new string[] { "S01", "Sin efectos fiscales" });
            return dt;
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling quotes, so "O'Neil" becomes
        /// "O''Neil". Null becomes an empty string. LIKE wildcards are left as they are.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the trimmed input when it parses as a plain decimal in invariant culture, and
        /// "NULL" otherwise.
        /// </summary>
        private static string sqlNumero(string valor)
        {
            decimal numero;
            // The allowed styles are whitespace, a leading sign and a decimal point. "-3.5"
            // passes, while "1,000" and "1e3" fail because thousands separators and exponents are
            // not allowed.
            if (valor != null && decimal.TryParse(valor, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
            {
                // The trimmed original text is returned rather than the parsed number, so " 007 "
                // becomes "007" in the SQL.
                return valor.Trim();
            }
            // Null, empty or non-numeric input becomes a SQL NULL, so equality filters match no
            // row instead of causing a syntax error.
            return "NULL";
        }

    }
}

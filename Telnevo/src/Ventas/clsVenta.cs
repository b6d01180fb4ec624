/*
 * Reads and writes sales headers (ventas), sale lines (detalleVtas) and sale options (opnvta) by
 * building SQL text and running it through Conexiones.clsConexion, returning DataTables, filled
 * model objects or success flags. Text values are embedded through textoSql, and ids are checked
 * with esNumerico before they are concatenated. A new sale is stored by guardarVentaCompleta:
 * validarVenta runs first, then obtenerIdVenta reserves the next number from the opnvta counter,
 * then the header is inserted, then each line. calcularImporte derives every amount on a line, and
 * actualizarDetalleVentaId relies on it before writing a line back. Global options and the current
 * user's permissions come from Globales.clsGlobales.Current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Telnevo.Ventas
{
    /// <summary>
    /// Holds no fields, so every method stands alone and builds its own command string; the only
    /// state shared between calls is what sits in the database and in Globales.clsGlobales.Current.
    /// </summary>
    public class clsVenta
    {
        /// <summary>
        /// An empty route means no route filter, so this overload returns every pending delivery.
        /// </summary>
        public System.Data.DataTable cargarVentasPendientesEntrega()
        {
            return cargarVentasPendientesEntrega("");
        }
        /// <summary>
        /// Lists sales that are neither cancelled nor delivered, treating a null baja or entregado
        /// as 0. totalPendiente is worked out in SQL as total minus totalPagado, so 100 and 40 give
        /// 60.
        /// </summary>
        public System.Data.DataTable cargarVentasPendientesEntrega(string ruta)
        {
            string miComando = "SELECT [id], referencia, [fechar], [nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idEmpleadoA], [moneda], [formaEntrega], ruta from ventas where (baja = 0 or baja is null) and (entregado = 0 or entregado is null)";
            // An empty route or "(todas)" in any letter case skips the filter. Any other value is
            // matched with LIKE, so SQL wildcards inside it still apply.
            if (ruta != "" && ruta.ToLower() != "(todas)")
            {
                miComando += " and (ruta like '" + textoSql(ruta) + "')";
            }

            // Orders by descending id, so the most recently numbered sale comes first.
            miComando += " order by id desc";

            return Conexiones.clsConexion.GetData(miComando);
        }
        /// <summary>
        /// Builds the sale options model from opnvta. satisfactorio is true only when a row was
        /// read; on no rows or on an exception it is false and msgRespuesta says why.
        /// </summary>
        public Telnevo.Ventas.mdlOpcionesVta cargarOpcionesVenta()
        {
            Telnevo.Ventas.mdlOpcionesVta miOpn = new Telnevo.Ventas.mdlOpcionesVta();
            string miComando = "select * from opnvta";

            try
            {
                using (DataTableReader r = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(miComando)))
                {
                    // An empty options table is reported as a failure, and the model is returned
                    // with its defaults untouched.
                    if (!r.HasRows) { miOpn.msgRespuesta = "No se encuentra opciones de " + Globales.clsGlobales.Current.N_Venta; miOpn.satisfactorio = false; return miOpn; }

                    while (r.Read())
                    {
                        // esNulo is given a fallback report name, which is used for the case where
                        // REP1_NOMBRE comes back empty.
                        miOpn.n_Reporte1 = Telnevo.Utilerias.clsUtilerias.esNulo(r["REP1_NOMBRE"].ToString(), "REMISION");
                        miOpn.n_Reporte2 = Telnevo.Utilerias.clsUtilerias.esNulo(r["REP2_NOMBRE"].ToString(), "FACTURA");
                        miOpn.CodigoRedondeo = r["codigoRedondeo"].ToString();
                        // Each optional column sits in its own try, so a DBNull, missing or
                        // unconvertible value leaves that property at its model default instead of
                        // aborting the whole load.
                        try { miOpn.RedondeoDetalle = Convert.ToInt32(r["redondeoDetalle"]); } catch { }
                        try { miOpn.Redondeo = Convert.ToInt32(r["redondeo"]); } catch { }
                        try { miOpn.Registradora = Convert.ToBoolean(r["registradora"]); } catch { }
                        miOpn.CodigoArtComun = r["CodigoArtComun"].ToString();
                        try { miOpn.desglosariva = Convert.ToBoolean(r["desglosarIVA"]); } catch { }
                        try { miOpn.numMaximoDetalle = (decimal)Convert.ToInt32(r["num_detalle"]); } catch { }
                        try { miOpn.exist_Negativa = Convert.ToBoolean(r["exist_negativa"]); } catch { }
                        try { miOpn.msg_insuficiente = Convert.ToBoolean(r["msg_insuficiente"]); } catch { }
                        try { miOpn.msg_minimo = Convert.ToBoolean(r["msg_minimo"]); } catch { }
                        try { miOpn.imprimir_vtas = Convert.ToBoolean(r["imprimir_vtas"]); } catch { }
                        try { miOpn.RepetirArts = Convert.ToBoolean(r["RepetirArts"]); } catch { }
                        try { miOpn.idCliente = Convert.ToInt64(r["idcliente"]); } catch { }
                        miOpn.Notas = r["notas"].ToString();
                        miOpn.pagoAutomatico = Telnevo.Utilerias.clsUtilerias.esNulo(r["PagoAut"].ToString(), "Preguntar");
                        try { miOpn.Rep1_AplicaIVARet = Convert.ToBoolean(r["Rep1_AplicaIVARet"]); } catch { }
                        try { miOpn.Rep2_AplicaIVARet = Convert.ToBoolean(r["Rep2_AplicaIVARet"]); } catch { }
                        // This is the one flag that is set explicitly when its column cannot be
                        // read, falling back to true rather than to the default.
                        try { miOpn.SugerirIDVta = Convert.ToBoolean(r["SugerirIDVta"]); } catch { miOpn.SugerirIDVta = true; }
                        try { miOpn.formaPagoObligatoria = Convert.ToBoolean(r["formaPagoObligatoria"]); } catch { }
                        try { miOpn.formaEntregaObligatoria = Convert.ToBoolean(r["formaEntregaObligatoria"]); } catch { }
                        // The stored text is parsed by enum member name, and Enum.Parse also
                        // accepts a numeric string. Any parse failure falls back to
                        // enumEnviarCorreo.No.
                        try { miOpn.enviarCorreoVtaCte = (enumEnviarCorreo)Enum.Parse(typeof(enumEnviarCorreo), r["enviarCorreoVta"].ToString()); } catch { miOpn.enviarCorreoVtaCte = enumEnviarCorreo.No; }
                        
                        miOpn.satisfactorio = true;

                        // Returns inside the loop, so only the first row of opnvta is ever used.
                        return miOpn;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the message, and execution falls through to
                // the failure return below.
                miOpn.msgRespuesta = "Al consultar opciones de " + Globales.clsGlobales.Current.N_Venta + " " +ex.Message;
            }

            miOpn.satisfactorio = false;
            return miOpn;
        }
        /// <summary>
        /// Returns null, not an empty table, for a non-numeric id, so callers must check for null
        /// before using the result.
        /// </summary>
        public System.Data.DataTable cargarVentaDt(string idVenta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta)) { return null; }
            return Conexiones.clsConexion.GetData("select [id],[nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idFactura], [referencia],[fechar], [moneda], [serieFactura], [idEmpleadoA], [baja], [nombre], email, [referencia], idCliente, rfc, formaPago, codPostal from ventas where id = " + idVenta);
        }
        /// <summary>
        /// Looks up by id only; an empty route adds no route condition.
        /// </summary>
        public Telnevo.Ventas.mdlVenta cargarVenta(string elId)
        {
            return cargarVenta(elId, "");
        }
        /// <summary>
        /// A numeric id selects by id and is optionally narrowed by route. A non-numeric id is
        /// accepted only when a route is given, and then the sale is found by route alone. For
        /// example, ("15","") gives WHERE ID = 15, while ("x","R1") gives WHERE ruta like 'R1'.
        /// </summary>
        public Telnevo.Ventas.mdlVenta cargarVenta(string elId, string laRuta)
        {
            Telnevo.Ventas.mdlVenta miVta = new Ventas.mdlVenta();
            string miComando = "";
            if (!Utilerias.clsUtilerias.esNumerico(elId))
            {
                // A non-numeric id with no route fails at once, without querying.
                if (laRuta == "") { miVta.msgRespuesta = "Id inválido."; miVta.satisfactorio = false; return miVta; }
                miComando = "SELECT * FROM VENTAS WHERE ruta like '" + textoSql(laRuta) + "'";
            }
            else
            {
                miComando = "SELECT * FROM VENTAS WHERE ID = " + elId;
                if (laRuta != "")
                {
                    miComando += " and ruta like '" + textoSql(laRuta) + "'";
                }
            }
            

            // Resets the header fields first, so a failed or partial load returns zeros and empty
            // strings for those fields instead of leftover values.
            limpiar(miVta);

            try
            {
                using (DataTableReader r = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(miComando)))
                {
                    // The message quotes elId even when the lookup was by route only.
                    if (!r.HasRows) { miVta.msgRespuesta = "No se encuentra "+ Globales.clsGlobales.Current.N_Venta +" " + elId; miVta.satisfactorio = false; return miVta; }

                    // Only the first row is used. A route lookup has no ORDER BY, so when several
                    // sales share a route the first one the database returns wins.
                    while (r.Read())
                    {
                        // id is converted outside any try, so a failure here goes to the outer
                        // catch and the sale is reported as not loaded.
                        miVta.idVenta = Convert.ToInt32(r["id"]);
                        // The numeric value is padded to six digits, so 42 becomes "000042". If
                        // formatting throws, the value left by limpiar stays.
                        try { miVta.idCotizacion = string.Format("{0:000000}", r["idCotizacion"]); } catch { }
                        try { miVta.idFactura = string.Format("{0:000000}", r["idFactura"]); } catch { }
                        miVta.serieFactura = r["serieFactura"].ToString();
                        miVta.referencia = r["referencia"].ToString();
                        miVta.formaPago = r["formaPago"].ToString();
                        miVta.metodoPago = r["metodoPago"].ToString();
                        try { miVta.total = Convert.ToDecimal(r["total"]); } catch {}
                        try { miVta.totalPagado = Convert.ToDecimal(r["totalPagado"]); } catch {}
                        // Computed in code here rather than in SQL. If either conversion above
                        // failed, that operand is still 0 from limpiar.
                        miVta.totalPendiente = miVta.total - miVta.totalPagado;
                        miVta.cancelada = Utilerias.clsUtilerias.ConvertirABool(r["baja"].ToString());
                        try { miVta.idCliente = Convert.ToInt32(r["idCliente"]); } catch { }
                        miVta.nombreCliente = r["nombre"].ToString();
                        miVta.correo = r["email"].ToString();
                        miVta.RFC = r["rfc"].ToString();
                        miVta.codigoPostal = r["codPostal"].ToString();
                        miVta.moneda = r["moneda"].ToString();
                        miVta.formaEntrega = r["formaEntrega"].ToString();
                        miVta.usuarioEntrega = r["usuarioEntrega"].ToString();
                        miVta.fechaEntregado = r["fechaEntregado"].ToString();
                        miVta.entregado = Utilerias.clsUtilerias.ConvertirABool(r["entregado"].ToString());
                        miVta.ruta = r["ruta"].ToString();
                        
                        try { miVta.idResponsableComision = Convert.ToInt32(r["idResponsableComision"]); } catch { }
                        // The selling user is read from the ATENDIDO_X column.
                        try { miVta.usuarioVenta = Convert.ToInt32(r["ATENDIDO_X"]); } catch { }
                        try { miVta.caja = Convert.ToInt32(r["caja"]); } catch { }

                        miVta.satisfactorio = true;

                        return miVta;
                    }
                }
            }
            catch (Exception ex)
            {
                miVta.msgRespuesta = "Al consultar " + Globales.clsGlobales.Current.N_Venta + " " + elId + " " + ex.Message;
            }

            // Reached only after an exception, because every path that reads a row returns inside
            // the loop.
            miVta.satisfactorio = false;
            return miVta;
        }
        /// <summary>
        /// Never returns null: a non-numeric id, no matching row, or any exception all give back a
        /// new model. Callers cannot use null to tell that a line was not found.
        /// </summary>
        public mdlDetalleVenta cargarDetalleVenta(string idDetalle)
        {
            Telnevo.Ventas.mdlDetalleVenta dv = new Ventas.mdlDetalleVenta();

            if (!Utilerias.clsUtilerias.esNumerico(idDetalle)) { return dv; }
            string miComando = "SELECT * FROM detalleVTAS WHERE ID = " + idDetalle;

            try
            {
                using (DataTableReader r = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(miComando)))
                {
                    // A missing row returns the untouched empty model.
                    if (!r.HasRows) { return dv; }

                    while (r.Read())
                    {
                        // id, idVenta, cantidad, cantDesc, devueltos and precio are converted
                        // without a local try. A DBNull in any of them jumps to the outer catch,
                        // which returns the model with only the fields set so far.
                        dv.Id = Convert.ToInt32(r["id"]);
                        dv.idVenta = Convert.ToInt32(r["idVenta"]);
                        dv.codigoArt = r["codigoArt"].ToString();
                        dv.descripcion = r["descripcion"].ToString();
                        dv.ubicaciones = r["ubicaciones"].ToString();
                        dv.cantidad = Convert.ToDecimal(r["cantidad"]);
                        dv.cantidadDescuento = Convert.ToDecimal(r["cantDesc"]);
                        dv.devueltos = Convert.ToDecimal(r["devueltos"]);
                        dv.precio = Convert.ToDecimal(r["precio"]);
                        try { dv.precioCompra = Convert.ToDecimal(r["p_Compra"]); }catch{ }
                        try { dv.precioRegular = Convert.ToDecimal(r["p_regular"]); }catch{ }
                        dv.referencia = r["referencia"].ToString();
                        dv.tipoArticulo = r["tipoArt"].ToString();
                        dv.unidadMedida = r["unidad"].ToString();
                        dv.aduana = r["aduana"].ToString();
                        dv.pedimento = r["pedimento"].ToString();
                        dv.fechaPedimento = r["fPedimento"].ToString();
                        dv.claveProducto = r["claveProd"].ToString();
                        dv.claveUnidad = r["claveUnidad"].ToString();

                        try { dv.idVendedor = Convert.ToInt32(r["idVendedor"]); } catch { }
                        dv.nombreVendedor = r["vendedor"].ToString();

                        try { dv.conIVA = Convert.ToBoolean(r["civa"]); } catch { }
                        dv.oferta = r["oferta"].ToString();
                        dv.departamento = r["departamento"].ToString();
                        dv.catalogoArticulo = r["catalogo"].ToString();
                        dv.notas = r["notas"].ToString();
                        dv.serie = r["serie"].ToString();
                        dv.idCompuesto = r["idCompuesto"].ToString();
                        try { dv.idProveedor = Convert.ToInt32(r["idProveedor"]); } catch { }

                        try { dv.desc1 = Convert.ToDecimal(r["desc1"]); }catch { }
                        try { dv.desc2 = Convert.ToDecimal(r["desc2"]); }catch { }
                        try { dv.desc3 = Convert.ToDecimal(r["desc3"]); }catch { }

                        try { dv.iva = Convert.ToDecimal(r["iva"]); }catch { }
                        // The second tax rate is stored in the iva2 column and held as ieps. The
                        // insert and the update below use the same mapping.
                        try { dv.ieps = Convert.ToDecimal(r["iva2"]); }catch { }

                        try { dv.esPase = Convert.ToBoolean(r["pase"]); }catch { }
                        try { dv.idpase = Convert.ToInt32(r["idPase"]); } catch { }
                        try { dv.cantidadPases = Convert.ToInt32(r["cantPases"]); } catch { }

                        try { dv.tasaIVARetenido = Convert.ToDecimal(r["tasaIVARetenido"]); }catch { }
                        try { dv.tasaISR = Convert.ToDecimal(r["tasaISR"]); } catch { }

                        try { dv.montoIVARetenido = Convert.ToDecimal(r["montoIVARetenido"]); } catch { }
                        try { dv.montoISR = Convert.ToDecimal(r["montoISR"]); } catch { }

                        try { dv.totalBruto = Convert.ToDecimal(r["totalBruto"]); } catch { }
                        try { dv.montoDesc1 = Convert.ToDecimal(r["montoDesc1"]); } catch { }
                        try { dv.montoIVA1 = Convert.ToDecimal(r["montoIva1"]); } catch { }
                        try { dv.montoIVA2 = Convert.ToDecimal(r["montoIva2"]); } catch { }

                        try { dv.importe = Convert.ToDecimal(r["importe"]); } catch { }
                        // Only the first row is read, though an id match should yield at most one.
                        return dv;
                    }
                }
            }
            catch { }

            return dv;
        }
        /// <summary>
        /// Sums the positive outstanding balances of one client in one currency. Here only baja = 0
        /// counts, so rows with a null baja are left out, unlike the listing queries.
        /// </summary>
        public decimal obtenerTotalVentaPendienteCliente(string elIdCliente, string moneda)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elIdCliente)) { return 0; }
        	// The currency is compared with LIKE. The positive-balance condition keeps overpaid
        	// sales from lowering the sum.
        	string miComando = "SELECT sum(total - totalPagado) as totalPendiente from ventas where idcliente = " + elIdCliente + " and baja = 0 and moneda like '" + textoSql(moneda) + "' and (total - totalPagado) > 0";

            try
            {
            	using(DataTableReader r = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(miComando)))
            	{
            		while(r.Read())
            		{
            			// SUM over no rows yields NULL, which reads back as empty text. esNulo is
            			// given "0" for that case, so a client with nothing pending returns 0.
            			return Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(r["totalPendiente"].ToString(), "0"));
            		}
            	}
            }
            catch{ }

            // Returns 0 for a non-numeric id, an empty result or any exception, so a zero result
            // can mean either "nothing pending" or "query failed".
            return 0;
        }
        /// <summary>
        /// A non-numeric id or a query error both give false, the same answer as "not found".
        /// </summary>
        public bool existeVenta(string idVenta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta)) { return false; }
            string miComando = "SELECT ID from ventas where id = " + idVenta;

            try
            {
                if (Conexiones.clsConexion.GetData(miComando).Rows.Count > 0){return true;}
            }
            catch { }

            return false;
        }
        /// <summary>
        /// Returns null for a non-numeric client id. Only sales that are not cancelled and still
        /// have a positive balance are listed.
        /// </summary>
        public System.Data.DataTable cargarVentasPendientesPagoCliente(string elIdCliente, string moneda)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elIdCliente)) { return null; }
            string miComando = "SELECT [id], [total], [totalPagado], [total] - [totalPagado] as totalPendiente,[idFactura],[referencia],[moneda],[fechar],[serieFactura] from ventas where idcliente = " + elIdCliente + " and (baja = 0 or baja is null)";
            // Only the exact text "Todas" skips the currency filter; this check is case-sensitive,
            // unlike the route check in cargarVentasPendientesEntrega.
            if (moneda != "Todas"){miComando += " and moneda like '" + textoSql(moneda) + "'";}
            miComando += " and (total - totalPagado) > 0";

            return Telnevo.Conexiones.clsConexion.GetData(miComando);
        }
        public System.Data.DataTable cargarVentasPendientesPago()
        {
        	// Lists every non-cancelled sale with a positive balance across all clients. The
        	// statement selects fechar twice.
        	return Conexiones.clsConexion.GetData("SELECT [id],[nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idFactura], [referencia],[fechar], [moneda], [fechar], [serieFactura], [idEmpleadoA], [baja],entregado,fechaEntregado,usuarioEntrega,formaEntrega from ventas where (baja = 0 or baja is null) and (total - totalPagado) > 0");
        }
        public System.Data.DataTable cargarTopVentasNoFacturadas()
        {
            // Shows the 50 highest-numbered sales that are active and have no invoice, treating a
            // null or zero idfactura as no invoice.
            return Conexiones.clsConexion.GetData("SELECT TOP 50 [id], [nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idFactura], [referencia],[fechar], [moneda], [fechar], [serieFactura], [idEmpleadoA], [baja],entregado,fechaEntregado,usuarioEntrega,formaEntrega from ventas where (baja = 0 or baja is null) and (idfactura = 0 or idfactura is null) order by id desc");
        }
        public System.Data.DataTable cargarTopUltimasVentas()
        {
            // Shows the 50 highest-numbered sales with no status filter, so cancelled ones appear
            // too.
            return Conexiones.clsConexion.GetData("SELECT top 50 [id],[nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idFactura], [referencia],[fechar], [moneda], [fechar], [serieFactura], [idEmpleadoA], [baja],entregado,fechaEntregado,usuarioEntrega,formaEntrega from ventas order by id desc");
        }
        /// <summary>
        /// With no text filter, every sale whose baja is not -2 is listed. With a filter, the name
        /// or reference must contain it, and a numeric filter may also match the id. For example,
        /// filtro "25" and statusVenta "1" give WHERE (nombre like '%25%' or referencia like '%25%'
        /// or id = 25) AND (baja = 0).
        /// </summary>
        public System.Data.DataTable cargarVentas(string filtro, string statusVenta)
        {
            string miComando = "select [id],[nombre], [total], [totalPagado], [total] - [totalPagado] as totalPendiente, [idFactura], [referencia],[fechar], [moneda], [serieFactura], [idEmpleadoA], [baja],entregado,fechaEntregado,usuarioEntrega,formaEntrega from ventas";

            if (filtro == "") { miComando += " where (baja <> -2)"; }
            else
            {
                miComando += " WHERE (nombre like '%" + textoSql(filtro) + "%' or referencia like '%" + textoSql(filtro) + "%'";
                // The closing parenthesis is added on both branches so the OR group stays enclosed
                // and the status condition below applies to the whole group.
                if (Utilerias.clsUtilerias.esNumerico(filtro)) { miComando += " or id = " + filtro + ")"; }
                else { miComando += ")"; }
            }

            // "1" keeps active sales and "2" keeps baja 1 or -1. Any other value adds no status
            // condition.
            if (statusVenta == "1") { miComando += " AND (baja = 0)"; }
            else if (statusVenta == "2") { miComando += " AND (baja = 1 or baja = -1)"; }
            
            miComando += " order by id desc";

            return Conexiones.clsConexion.GetData(miComando);
        }
        /// <summary>
        /// Returns null for a non-numeric sale id. A numeric idUsuario limits the lines to that
        /// vendor, and ordering by line id returns them in insertion order.
        /// </summary>
        public System.Data.DataTable cargarDetalleVenta(string idVenta, string idUsuario = "")
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta)) { return null; }
            string miComando = "select idVenta,codigoArt,cantidad,cantDesc, descripcion, precio, desc1, desc2, desc3, iva, iva2, civa, p_Compra, departamento, catalogo, unidad, notas, serie, montoIVA1, montoIVA2, montoDesc1, importe, claveUnidad, claveProd, tasaIVARetenido, montoIVARetenido, tasaISR, montoISR, totalBruto, ubicaciones, pase, idPase, cantPases, idCompuesto, oferta, p_Regular, tipoArt, totalBruto, id from detallevtas where idVenta = " + idVenta;

            if (Utilerias.clsUtilerias.esNumerico(idUsuario)) { miComando += " and idVendedor = " + idUsuario; }
            miComando += " order by id";
            return Conexiones.clsConexion.GetData(miComando);
        }
        
        /// <summary>
        /// Resets only the header fields listed here. Other fields, such as ruta, formaEntrega or
        /// entregado, keep whatever the model already held until cargarVenta overwrites them.
        /// </summary>
        private void limpiar(Telnevo.Ventas.mdlVenta vt)
        {
            vt.idVenta = 0;
            vt.serieFactura = "";
            vt.idFactura = "";
            vt.idCotizacion = "";
            vt.total = 0;
            vt.totalPagado = 0;
            vt.totalPendiente = 0;
            vt.cancelada = false;
            vt.idCliente = 0;
            vt.nombreCliente = "";
            vt.correo = "";
            vt.referencia = "";
            vt.moneda = "";

            vt.msgRespuesta = "";
        }
        /// <summary>
        /// Groups sale lines by article, catalog, description and both tax rates for active sales
        /// dated from fechaDe through fechaA. It returns null when the range is reversed. subTotal
        /// applies only desc1. importeT applies iva2 and then iva, compounding the second rate on
        /// the first, as calcularImporte does.
        /// </summary>
        public System.Data.DataTable consultarVentas(DateTime fechaDe, DateTime fechaA, List<string> catalogos = null, string codigoArticulo = null)
        {
            if (fechaDe > fechaA) { return null; }

            string miComando;
            // The date literals and conditional functions differ between MS Access and the other
            // driver, so each has its own statement.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                // Access takes #MM/dd/yyyy# literals. mu is (subtotal - totalCompra) / subtotal;
                // it is 1 when cost is zero and -1 when sales are zero but cost is not. For
                // example, subtotal 200 and cost 150 give montoUtilidad 50 and mu 0.25.
                miComando = "SELECT dETALLEVTAs.catalogo, dETALLEVTAs.codigoArt, articulos.Descripcion, dETALLEVTAs.iva, dETALLEVTAs.iva2, sum(dETALLEVTAs.p_compra * dETALLEVTAs.CANTIDAD) as totalCompra, SUM(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1)) AS subTotal,SUM(dETALLEVTAs.CANTIDAD) AS cant,sum(detallevtas.cantdesc) as descontados,SUM(((((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1)) * (1 + dETALLEVTAs.iva2)) * (1 + dETALLEVTAs.iva)) AS importeT, subtotal - totalCompra as montoUtilidad, (iif(totalCompra = 0, 1, iif(subtotal = 0,-1,(subtotal - totalCompra)/subtotal))) as mu FROM ventas inner join (dETALLEVTAs INNER JOIN articulos ON articulos.Codigo = dETALLEVTAs.CODIGOART) on ventas.id = detallevtas.idventa WHERE (ventas.fechar BETWEEN #" + fechaDe.Month.ToString("00") + "/" + fechaDe.Day.ToString("00")+ "/" + fechaDe.Year+"# AND (#" + fechaA.Month.ToString("00") + "/" + fechaA.Day.ToString("00")+ "/" + fechaA.Year+ "#))";
            }
            else
            {
                // CONVERT style 103 reads dd/mm/yyyy. Casting fechar to date drops the time, so
                // sales late on fechaA are still included. mu is 1 when cost is zero and 0 when
                // the subtotal is zero.
                miComando = "SELECT dETALLEVTAs.catalogo, dETALLEVTAs.codigoArt, articulos.Descripcion, dETALLEVTAs.iva, dETALLEVTAs.iva2, sum(dETALLEVTAs.p_compra * dETALLEVTAs.CANTIDAD) as totalCompra, SUM(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1)) AS subTotal,(select case when sum(dETALLEVTAs.p_compra * dETALLEVTAs.CANTIDAD) = 0 then 1 else(select case when sum(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1)) = 0 then 0 else(SUM(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1) - (dETALLEVTAs.p_compra * dETALLEVTAs.CANTIDAD)) / sum(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1))) end)end) as mu,SUM(((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1) - (dETALLEVTAs.p_compra * dETALLEVTAs.CANTIDAD)) as montoUtilidad,SUM(dETALLEVTAs.CANTIDAD) AS cant,sum(detallevtas.cantdesc) as descontados,SUM(((((dETALLEVTAs.CANTIDAD - dETALLEVTAs.CANTDESC) * dETALLEVTAs.PRECIO) * (1 - dETALLEVTAs.DESC1)) * (1 + dETALLEVTAs.iva2)) * (1 + dETALLEVTAs.iva)) AS importeT FROM ventas inner join dETALLEVTAs on ventas.id = detallevtas.idventa INNER JOIN articulos ON articulos.Codigo = dETALLEVTAs.CODIGOART WHERE (CONVERT(date, ventas.fechar) BETWEEN CONVERT(date, '" + fechaDe.Day.ToString("00")+ "/"+ fechaDe.Month.ToString("00")+"/" + fechaDe.Year + "',103) AND convert(date, '" + fechaA.Day.ToString("00") + "/" + fechaA.Month.ToString("00") + "/" + fechaA.Year + "',103))";

               
            }

           
            // Catalogs are joined with OR inside their own parentheses, so they act as one
            // condition ANDed with the date range.
            if(catalogos != null && catalogos.Count > 0)
            {
                string miCat = "";
                for (ushort i = 0; i < catalogos.Count; i++)
                {
                    miCat += " or dETALLEVTAs.catalogo like '" + textoSql(catalogos[i]) + "'";
                }

                // Each fragment starts with " or ". Substring(3) drops " or" and keeps one leading
                // space, so ["A","B"] becomes " dETALLEVTAs.catalogo like 'A' or
                // dETALLEVTAs.catalogo like 'B'".
                miComando += " and (" + miCat.Substring(3) + ")";
            }

            // Appended after the WHERE clause, so only non-cancelled sales count, whatever filters
            // came before.
            miComando += " and (ventas.baja = 0)";

            // The article code is matched with LIKE, so SQL wildcards inside it still apply. A
            // blank code adds no condition.
            if(codigoArticulo != null && codigoArticulo.Trim() != ""){ miComando += " and (dETALLEVTAs.CODIGOART like '"+ textoSql(codigoArticulo) + "')"; }

            // The grouping must list every non-aggregated column in the select, or the query is
            // rejected.
            miComando += " GROUP BY dETALLEVTAs.CODIGOART, dETALLEVTAs.catalogo, articulos.Descripcion, dETALLEVTAs.iva, dETALLEVTAs.iva2";
            
            // Runs through GetData3, unlike every other query in this class.
            return Conexiones.clsConexion.GetData3(miComando);
        }

        /// <summary>
        /// Checks, in order, a non-blank name, that the client exists, and the credit balance. The
        /// client's credit is treated as exceeded when the balance from
        /// obtenerSaldodeCreditoMoneda1 is below zero, and that blocks the sale unless the current
        /// user has permisoSobrePasarLimiteCredito.
        /// </summary>
        public bool validarClienteVenta(Clientes.mdlCliente ct, out string msgRespuesta)
        {
            msgRespuesta = "";
            if (ct.nombreCompleto.Trim() == "") { msgRespuesta = "No cuenta con nombre de " + Globales.clsGlobales.Current.N_Cliente + "."; return false; }
            // When the client is missing, msgRespuesta keeps the message that existeCliente
            // produced.
            if (!new Clientes.clsCliente().existeCliente(ct.idCliente.ToString(), out msgRespuesta)) { return false; }
            decimal numPendiente;
            if (!new Clientes.clsCliente().obtenerSaldodeCreditoMoneda1(ct.idCliente, out numPendiente)) { msgRespuesta = "No se pudo obtener saldo crédito."; return false; }
            if (numPendiente < 0){ if (!Globales.clsGlobales.Current.s_Usuario.permisoSobrePasarLimiteCredito) { msgRespuesta = Telnevo.Globales.clsGlobales.Current.N_Cliente + " ha excedido su límite de crédito."; return false; } }
            
            return true;
        }
        
        /// <summary>
        /// Rejects the id the model carries when it already exists. guardarNuevaVenta calls this
        /// before assigning the new id, so the check applies to the incoming value.
        /// </summary>
        private bool validarVenta(Ventas.mdlVenta vt, out string msgRespuesta)
        {
        	if(existeVenta(vt.idVenta.ToString()))
        	{
                msgRespuesta = "Ya existe " + Telnevo.Globales.clsGlobales.Current.N_Venta + " " + vt.idVenta.ToString();
                return false;
            }

            // Payment method and form are required only when the global sale options say so, and
            // the form is checked first.
            if (Globales.clsGlobales.Current.s_opcionesVenta.formaPagoObligatoria)
            {
                if (vt.formaPago == "") { msgRespuesta = "Introduzca forma de pago e intente de nuevo."; return false; }
                if (vt.metodoPago == "") { msgRespuesta = "Introduzca método de pago e intente de nuevo."; return false; }
            }

        	if (Globales.clsGlobales.Current.s_opcionesVenta.formaEntregaObligatoria)
            {
                if (vt.formaEntrega == "") { msgRespuesta = "Introduzca forma de entrega e intente de nuevo."; return false; }
            }

            // Every failure path above returns before reaching this success message.
            msgRespuesta = "Operación satisfactoria.";
        	return true;
        }
        /// <summary>
        /// Returns an empty DataTable whose columns copy the public properties of mdlDetalleVenta
        /// by name and type; no rows are added.
        /// </summary>
        public DataTable pasarClaseATabla()
        {
            System.ComponentModel.PropertyDescriptorCollection propiedades = System.ComponentModel.TypeDescriptor.GetProperties(typeof(Telnevo.Ventas.mdlDetalleVenta));
            DataTable tabla = new DataTable();
            foreach (System.ComponentModel.PropertyDescriptor prop in propiedades)
            {
                tabla.Columns.Add(prop.Name, prop.PropertyType);
            }

            return tabla;
        }
        
        /// <summary>
        /// Stores the header and then each line. When a line insert fails, the header and any lines
        /// already inserted stay in the database. Both failures report the same text.
        /// </summary>
        public bool guardarVentaCompleta(Telnevo.Ventas.mdlVenta vt, out string msgRespuesta)
        {
            if (!guardarNuevaVenta(vt, out msgRespuesta)) { msgRespuesta = "No se pudo guardar detalle."; return false; }
            if (!guardarDetalleVenta(vt.lstDetalle)) { msgRespuesta = "No se pudo guardar detalle."; return false; }
        	
            return true;
        }
        /// <summary>
        /// Validates first, then reserves a new id and writes it into vt.idVenta. A reserved id is
        /// consumed even if the insert below fails.
        /// </summary>
        public bool guardarNuevaVenta(Telnevo.Ventas.mdlVenta vt, out string msgRespuesta)
        {
        	if (!validarVenta(vt, out msgRespuesta)) { return false; }

            vt.idVenta = this.obtenerIdVenta().GetValueOrDefault();
        	// obtenerIdVenta returns null when it cannot reserve an id, and GetValueOrDefault
        	// turns that into 0.
        	if(vt.idVenta == 0) { msgRespuesta = "No se pudo obtener id."; return false; }

            // The boolean is written as 0 or 1 for the entregado column.
            int miEntregado = 0;
            if(vt.entregado){miEntregado = 1;}
            string miComando = "INSERT INTO ventas (id,REFERENCIA,CAJA,IDCLIENTE,IDEMPLEADOA,notas,total,totalBruto" +
                ",totalDescuento" +
                ",baja,contacto,atendido_x,uEjecucion,entregado";

            // The idComanda column is added only when a value exists; the matching value is added
            // at the same point in the VALUES list, so the two lists stay aligned.
            if (vt.idComanda.HasValue) { miComando += ",idComanda";}

            miComando += ",tc,corte,precio,moneda,tipo,formaEntrega,formapago,metodopago,condiciones,usoCFDI,descpp,desccredito,interes_m,nombre,calle,numero,colonia,ciudad,estado,pais,codpostal,telefono,RFC,NIT,GIRO,EMAIL,RUTA,DIRENVIO,CATALOGOCTE,TOTALIVAACREDITABLE,TOTALIVAACREDITABLE2,mascaramoneda,mascaratotales,ivaRetenido,montoRetenido, totalIVARetenido,isr,ordenCompra,idCotizacion,idFactura,serieFactura,porcentajeComisionResponsable,porcentajeComisionVendedor,folioRepartoResponsable, folioRepartoVendedor,idResponsableComision" +
                ",fechaa, fechar, fechad, fechav, fEjecucion" +
                ") VALUES(" + vt.idVenta.ToString() + ",'" + textoSql(vt.referencia) + "'," + vt.caja.ToString() + "," + vt.idCliente.ToString() + "," + vt.usuarioAlta.ToString() + ",'" + textoSql(vt.notas) + "','" + vt.total.ToString() + "','" + vt.totalBruto.ToString() + "','" + vt.totalDescuento.ToString() + "',0,'" + textoSql(vt.nombreContacto) + "'," + vt.usuarioVenta.ToString() + "," + vt.usuarioEjecucion.ToString() + "," + miEntregado.ToString();
            // This must stay paired with the conditional column above, or every later value shifts
            // one column.
            if (vt.idComanda.HasValue) { miComando += "," + vt.idComanda.ToString(); } 
            // Numeric values are written as quoted text using the current culture's ToString().
            // The two reparto folios are inserted as '0', and baja is always inserted as 0.
            miComando += ",'" + vt.tipoCambio.ToString() + "'," + vt.idCorte.ToString() + ",'" + vt.precioBase.ToString() + "','" + textoSql(vt.moneda) + "','" + textoSql(vt.tipoVenta) + "','" + textoSql(vt.formaEntrega) + "','" + textoSql(vt.formaPago) + "','" + textoSql(vt.metodoPago) + "','" + textoSql(vt.condiciones) + "','" + textoSql(vt.usoCFDI) + "','" + vt.descuentoProntoPago.ToString() + "','" + vt.descuentoCredito.ToString() + "','" + vt.interesMoratorio.ToString() + "','" + textoSql(vt.nombreCliente) + "','" + textoSql(vt.calle) + "','" + textoSql(vt.numero) + "','" + textoSql(vt.colonia) + "','" + textoSql(vt.ciudad) + "','" + textoSql(vt.estado) + "','" + textoSql(vt.pais) + "','" + textoSql(vt.codigoPostal) + "','" + textoSql(vt.telefono) + "','" + textoSql(vt.RFC) + "','" + textoSql(vt.referenciaCliente) + "','" + textoSql(vt.giroComercial) + "','" + textoSql(vt.correo) + "','" + textoSql(vt.ruta) + "','" + textoSql(vt.direccionEnvio) + "','" + textoSql(vt.catalogoCliente) + "','" + vt.totalIVAAcreditable.ToString() + "','" + vt.totalIVAcreditable2.ToString() + "','" + textoSql(vt.mascaraMoneda) + "','" + textoSql(vt.mascaraTotales) + "','" + vt.tasaIVARetenido.ToString() + "','" + vt.montoRetenidoMinimo.ToString() + "','" + vt.totalIVARetenido.ToString() + "','" + vt.tasaISR.ToString() + "','" + textoSql(vt.ordenCompra) + "','" + textoSql(vt.idCotizacion) + "','" + textoSql(vt.idFactura) + "','" + textoSql(vt.serieFactura) + "','" + vt.porcentajeComisionResponsable.ToString() + "','" + vt.porcentajeComisionVendedor.ToString() + "','" + "0" + "','" + "0'," + vt.idResponsableComision.ToString();
            // fechaa always takes the server's current time. fechar, fechad and fechav are
            // date-only. fEjecucion is sent as dd/MM/yyyy HH:mm:ss text in both dialects.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals are month-first, so the invariant MM/dd/yyyy format is used
                // for them.
                miComando += ", Now(),#" + vt.fechaReferencia.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#,#" + vt.fechaDescuento.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#,#" + vt.fechaVencimiento.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#,'" + vt.fechaEjecucion.ToString("dd/MM/yyyy HH:mm:ss") + "'";
            }
            else
            {
                // Style 103 makes the server read the text as dd/MM/yyyy.
                miComando += ",GETDATE(),convert(date, '" + vt.fechaReferencia.ToString("dd/MM/yyyy") + "',103),convert(date, '" + vt.fechaDescuento.ToString("dd/MM/yyyy") + "',103),convert(date, '" + vt.fechaVencimiento.ToString("dd/MM/yyyy") + "',103),'" + vt.fechaEjecucion.ToString("dd/MM/yyyy HH:mm:ss") + "'";
            }

            // The closing parenthesis of VALUES is added here.
            if (!Conexiones.clsConexion.EjecutarComando(miComando + ")",false)) { msgRespuesta = "No se pudo ejecutar comando de guardado."; return false; }
            msgRespuesta = "";
        	
        	return true;
        }
        /// <summary>
        /// Claims staged lines, those with idVenta 0, for a sale and sets their vendor. Without
        /// idUsuarioAlta, every staged line from any user is claimed. With it, only lines whose
        /// current idVendedor matches are claimed; for example ("120","7","7") moves only user 7's
        /// staged lines to sale 120.
        /// </summary>
        public bool guardarDetalleVentaTemp(string idVenta, string idUsuarioVenta, string idUsuarioAlta = "")
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta) || !Utilerias.clsUtilerias.esNumerico(idUsuarioVenta)) { return false; }
            string miComando = "update detallevtas set idVenta = "+ idVenta +", idVendedor = " + idUsuarioVenta+" where idVenta = 0";
            if (Utilerias.clsUtilerias.esNumerico(idUsuarioAlta))
            {
                miComando += " and idVendedor = " + idUsuarioAlta;
            }

            
        	
        	return Telnevo.Conexiones.clsConexion.EjecutarComando(miComando, false);
        }
        /// <summary>
        /// The delivery time is taken from the local clock and written as dd/MM/yyyy HH:mm:ss text.
        /// </summary>
        public bool entregarVenta(string idVenta, string idUsuario)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta) || !Utilerias.clsUtilerias.esNumerico(idUsuario)) { return false; }
        	return Conexiones.clsConexion.EjecutarComando("update ventas set fechaEntregado = '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', entregado=1, usuarioEntrega = " + idUsuario + " where id = " + idVenta,false);
        }
        /// <summary>
        /// Inserts one line with the idVenta it carries. conIVA and esPase become 0 or 1. The
        /// column list and the value list must keep the same order.
        /// </summary>
        public bool guardarDetalleVenta(Telnevo.Ventas.mdlDetalleVenta dv)
        {
        	string miComando = "insert into detalleVtas(idventa,codigoart,cantidad,devueltos,cantdesc,descripcion,precio,desc1,desc2,desc3,iva,iva2,civa,idProveedor,p_compra, p_regular,tipoart,departamento,catalogo,unidad,notas,serie,montoiva1,montoiva2,montoDesc1,importe,claveUnidad,claveProd,tasaIVARetenido,montoIVARetenido,tasaISR,montoISR,totalBruto,ubicaciones,pase,idpase,cantpases,idCompuesto,idVendedor) values (";
        	miComando += dv.idVenta.ToString() + ",'" + textoSql(dv.codigoArt) + "','" + dv.cantidad.ToString() + "','" + dv.devueltos.ToString() + "','" + dv.cantidadDescuento.ToString() + "','" + textoSql(dv.descripcion) + "','" + dv.precio.ToString() + "','" + dv.desc1.ToString() + "','" + dv.desc2.ToString() + "','" + dv.desc3.ToString() + "','" + dv.iva.ToString() + "','" + dv.ieps.ToString() + "','" + Convert.ToInt32(dv.conIVA).ToString() + "','" + dv.idProveedor.ToString() + "','" + dv.precioCompra.ToString() + "','" + dv.precioRegular.ToString() + "','" + textoSql(dv.tipoArticulo) + "','" + textoSql(dv.departamento) + "','" + textoSql(dv.catalogoArticulo) + "','" + textoSql(dv.unidadMedida) + "','" + textoSql(dv.notas) + "','" + textoSql(dv.serie) + "','" + dv.montoIVA1.ToString() + "','" + dv.montoIVA2.ToString() + "','" + dv.montoDesc1.ToString() + "','" + dv.importe.ToString() + "','" + textoSql(dv.claveUnidad) + "','" + textoSql(dv.claveProducto) + "','" + dv.tasaIVARetenido.ToString() + "','" + dv.montoIVARetenido.ToString() + "','" + dv.tasaISR.ToString() + "','" + dv.montoISR.ToString() + "','" + dv.totalBruto.ToString() + "','" + textoSql(dv.ubicaciones) + "','" + Convert.ToInt32(dv.esPase).ToString() + "','" + dv.idpase.ToString() + "','" + dv.cantidadPases.ToString() + "','" + textoSql(dv.idCompuesto) + "'," + dv.idVendedor.ToString() + ")";

        	
        	return Conexiones.clsConexion.EjecutarComando(miComando, false);
        }
        /// <summary>
        /// Stops at the first failing line, leaving any lines already inserted in place.
        /// </summary>
        private bool guardarDetalleVenta(List<mdlDetalleVenta> dvt)
        {
            foreach (mdlDetalleVenta dv in dvt)
            {
                if (!guardarDetalleVenta(dv)) { return false; }
            }

            return true;
        }
        /// <summary>
        /// Deletes every line of a sale; a numeric idVendedor limits the deletion to that vendor's
        /// lines.
        /// </summary>
        private bool eliminadDetalleVenta(string idVenta, string idVendedor = "")
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta)) { return false; }
            string miComando = "delete from detalleVtas where idVenta = " + idVenta;
            if (Utilerias.clsUtilerias.esNumerico(idVendedor)) { miComando += " and idVendedor = "+ idVendedor; }
            return Conexiones.clsConexion.EjecutarComando(miComando, false);
        }
        public bool eliminadDetalleVentaId(string idDetalle)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idDetalle)) { return false; }
            return Conexiones.clsConexion.EjecutarComando("delete from detalleVtas where id = " + idDetalle, false);
        }
        /// <summary>
        /// Both arguments are ints, so they need no numeric check before being concatenated.
        /// </summary>
        public bool eliminadDetalleVentaTemp(int idUsuario, int idVenta)
        {
            return Conexiones.clsConexion.EjecutarComando("delete from detalleVtas where idVendedor = " + idUsuario.ToString() + " and idVenta = " + idVenta.ToString(), false);
        }
        /// <summary>
        /// Rates arrive as percentages and are divided by 100, so "16" becomes 0.16. A non-numeric
        /// optional rate leaves the stored value as it was. The amounts are recomputed by
        /// calcularImporte before the update.
        /// </summary>
        public bool actualizarDetalleVentaId(string idDetalle, string cantidad, string lleve, string pague, string precio, string porcentajeDesc1, string porcentajeIva, string porcentajeIeps, string porcentajeRetenido, string porcentajeISR, string unidad, string claveUnidad, out string msgRespuesta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(cantidad)) { msgRespuesta = "Cantidad no es numérica."; return false; }

            mdlDetalleVenta dv = cargarDetalleVenta(idDetalle);
            // cargarDetalleVenta returns an empty model rather than null, so it is the numeric
            // check on idDetalle that rejects bad ids here.
            if (dv == null || !Utilerias.clsUtilerias.esNumerico(idDetalle)) { msgRespuesta = "No se pudo cargar detalle."; return false; }
            dv.cantidad = Convert.ToDecimal(cantidad);

            // lleve and pague are not loaded from the stored line; only these arguments set them
            // before calcularImporte derives cantidadDescuento.
            if (Utilerias.clsUtilerias.esNumerico(lleve)) { dv.lleve = Convert.ToDecimal(lleve); }
            if (Utilerias.clsUtilerias.esNumerico(pague)) { dv.pague = Convert.ToDecimal(pague); }
            decimal miPrecio;
            // Accepts the currency symbol and group separators of the current culture, so a
            // formatted price string parses.
            if (!Decimal.TryParse(precio, System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out miPrecio)) { msgRespuesta = "Precio no es numérico."; return false; }
            dv.precio = miPrecio;
            if (Utilerias.clsUtilerias.esNumerico(porcentajeDesc1)){ dv.desc1 = Convert.ToDecimal(porcentajeDesc1) / 100; }
            if (Utilerias.clsUtilerias.esNumerico(porcentajeIva)){dv.iva = Convert.ToDecimal(porcentajeIva)/100;}
            // Only switches conIVA on. A zero rate leaves the value that was loaded.
            if(dv.iva > 0){ dv.conIVA = true; }
            if (Utilerias.clsUtilerias.esNumerico(porcentajeIeps)){ dv.ieps = Convert.ToDecimal(porcentajeIeps) / 100;}
            if (Utilerias.clsUtilerias.esNumerico(porcentajeRetenido)) { dv.tasaIVARetenido = Convert.ToDecimal(porcentajeRetenido) / 100; }
            if (Utilerias.clsUtilerias.esNumerico(porcentajeISR)) { dv.tasaISR = Convert.ToDecimal(porcentajeISR) / 100; }



            calcularImporte(dv);

            // cantidad is written as the raw validated text, while every derived amount comes from
            // the recomputed model.
            string miComando = "update detalleVtas set cantidad = " + cantidad + ",precio = " + dv.precio.ToString() + ",unidad = '" + textoSql(unidad) + "',claveUnidad = '" + textoSql(claveUnidad) + "',desc1 = " + dv.desc1.ToString() + ",iva = " + dv.iva.ToString() + ",iva2 = " + dv.ieps.ToString() + ",civa = " + Convert.ToInt32(dv.conIVA).ToString() + ",tasaIVARetenido = " + dv.tasaIVARetenido.ToString() + ",tasaISR = " + dv.tasaISR.ToString()+",cantDesc = "+dv.cantidadDescuento.ToString()+",cantPases = "+dv.cantidadPases.ToString()+",montoIva1 = " + dv.montoIVA1.ToString() + ",montoIva2 = " + dv.montoIVA2.ToString() + ",montoDesc1 = " + dv.montoDesc1.ToString() + ",montoISR = " + dv.montoISR.ToString() + ",montoIVARetenido = " + dv.montoIVARetenido.ToString() + ",totalBruto = " + dv.totalBruto.ToString() + ",importe = " + dv.importe.ToString() + " where id = " + idDetalle;
            msgRespuesta = "";

            return Conexiones.clsConexion.EjecutarComando(miComando,false);
        }
        /// <summary>
        /// Deletes only the header row; the sale's lines in detalleVtas are not removed here.
        /// </summary>
        public bool eliminarVenta(string idVenta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idVenta)) { return false; }
            return Conexiones.clsConexion.EjecutarComando("delete from Ventas where id = " + idVenta, false);
        }
        /// <summary>
        /// Derives a line's amounts in a fixed order: free units, gross total, subtotal, discount,
        /// second tax, first tax on top of the second, retention, ISR and final amount. For
        /// example, 10 units at 5 with desc1 0.10, ieps 0.08 and iva 0.16 give totalBruto 50,
        /// montoDesc1 5, a base of 45, montoIVA2 3.60, and montoIVA1 7.776 before rounding.
        /// </summary>
        public bool calcularImporte(mdlDetalleVenta dvt)
        {
            // The units given free under the lleve/pague promotion are subtracted from the
            // quantity before the price is applied.
            dvt.cantidadDescuento = new Telnevo.Articulos.clsArticulo().obtenerCantidadDescuento(Convert.ToDecimal(dvt.cantidad), dvt.lleve, dvt.pague);

            dvt.totalBruto = Utilerias.clsUtilerias.fMonedaD(dvt.cantidad * dvt.precio);

            //subtotal
            decimal miSubTotal = Utilerias.clsUtilerias.fTotalesD(((Convert.ToDecimal(dvt.cantidad) - dvt.cantidadDescuento) * dvt.precio));

            //aplica desc1
            dvt.montoDesc1 = Utilerias.clsUtilerias.fTotalesD(miSubTotal * dvt.desc1);
            // This discounted base is what both taxes, the retention and ISR are computed on.
            decimal miImporte = Utilerias.clsUtilerias.fMonedaD(miSubTotal - dvt.montoDesc1);

            //calcula impuestos
            dvt.montoIVA2 = Utilerias.clsUtilerias.fTotalesD(miImporte * dvt.ieps);
            // The first tax is charged on the base plus the second tax, so the two rates compound.
            dvt.montoIVA1 = Utilerias.clsUtilerias.fTotalesD((miImporte + dvt.montoIVA2) * dvt.iva);

            // IVA is withheld only when the base reaches the global minimum amount, and this
            // amount is not rounded.
            if (miImporte >= Globales.clsGlobales.Current.s_montoRetenidoMinimo){dvt.montoIVARetenido = (miImporte * dvt.tasaIVARetenido);}
            else { dvt.montoIVARetenido = 0; }
            try { dvt.montoISR = Utilerias.clsUtilerias.fMonedaD((miImporte) * (dvt.tasaISR)); } catch { }
            

            // Retention and ISR are subtracted from the base plus both taxes. The method returns
            // true on every path.
            dvt.importe = Utilerias.clsUtilerias.fTotalesD(miImporte + dvt.montoIVA2 + dvt.montoIVA1 - dvt.montoIVARetenido - dvt.montoISR);

            return true;
        }
        /// <summary>
        /// Reads the counter, adds one and writes the result back to every opnvta row. With several
        /// rows, the last one read wins. An empty counter yields 1. An empty table yields null. An
        /// exception while reading still writes and returns 1.
        /// </summary>
        private int? obtenerIdVenta()
        {
            int miId = 1;
            string miComando = "select idventa from opnvta";
            try
            {
                using (DataTableReader r = new System.Data.DataTableReader(Conexiones.clsConexion.GetData(miComando)))
                {
                    if (!r.HasRows) { return null; }
                    while (r.Read()) { miId = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(r["idVenta"].ToString(), "0")) + 1; }
                }
            }
            catch { }

            // A failed write returns null, so guardarNuevaVenta reports that no id could be
            // obtained.
            if (!Conexiones.clsConexion.EjecutarComando("update opnvta set idventa = " + miId.ToString(), false)) { return null; }
            return miId;
        }

       
        /// <summary>
        /// Marks a quotation REALIZADA and links it to the sale. Non-numeric, zero or negative ids
        /// are ignored, and the command result is discarded.
        /// </summary>
        public void afectarCotizacionImportada(string idCotizacion, int idVenta)
        {
            if (!Telnevo.Utilerias.clsUtilerias.esNumerico(idCotizacion)) { return; }
            if (Convert.ToDecimal(idCotizacion) <= 0) { return; }
            Telnevo.Conexiones.clsConexion.EjecutarComando("update cotizaciones set [status] = 'REALIZADA', idVenta = " + idVenta.ToString() + " where id = " + idCotizacion, "");
        }

        /// <summary>
        /// Doubles single quotes so text stays inside its SQL literal, turning it's into it''s.
        /// Convert.ToString turns null into an empty string.
        /// </summary>
        private static string textoSql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }


    }
}

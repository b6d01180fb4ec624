/*
 * Reads and writes quotations (the cotizaciones table) and their lines (detalleCotizacion) through
 * the static clsConexion helper, building each SQL statement as text. Query methods either return
 * a DataTable for display or map rows into mdlCotizacion and mdlDetalleCotizacion models, and
 * obtenerCotizacion attaches the lines by calling the list overload of cargarDetalleCotizacion. A
 * new quotation goes through validarCotizacion before its header row is inserted and its new id
 * returned. Line rows stored with idCotizacion 0 can then be moved onto that id by
 * guardarDetalleCotizacionTemp. Line amounts come from calcularImporte, which
 * actualizarDetalleCotizacionId runs before writing its update. Several statements switch SQL
 * dialect on whether the connection controller is "MS Access", and clsOpnCotizacion loads the
 * quotation options row.
 */
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;

namespace Telnevo.Cotizaciones
{
    /// <summary>
    /// Stateless data access for quotations: every method opens its own query through clsConexion,
    /// so instances can be created freely and share nothing.
    /// </summary>
    public class clsCotizacion
    {
        /// <summary>
        /// Returns the raw line rows of one quotation for display, ordered by line id. A
        /// non-numeric quotation id returns an empty table without querying. When idUsuario is
        /// numeric only lines whose idVendedor equals it are returned; an empty or non-numeric
        /// idUsuario leaves the seller filter out. For example ("7", "3") adds "and idVendedor = 3"
        /// to "where idCotizacion = 7".
        /// </summary>
        public DataTable cargarDetalleCotizacion(string idCotizacion, string idUsuario = "")
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return new DataTable();

            string sql = "select idCotizacion,codigoArt,cantidad,cantDesc, descripcion, precio, desc1, desc2, desc3, iva, iva2, civa, p_Compra, departamento, catalogo, unidad, notas, serie, montoIVA1, montoIVA2, montoDesc1, importe, claveUnidad, claveProd, tasaIVARetenido, montoIVARetenido, tasaISR, montoISR, totalBruto, ubicaciones, idCompuesto, oferta, p_Regular, tipoArt, totalBruto, id from detalleCotizacion where idCotizacion = " + idCotizacion;

            if (clsUtilerias.esNumerico(idUsuario))
            {
                sql += " and idVendedor = " + idUsuario;
            }

            sql += " order by id";
            return clsConexion.GetData(sql);
        }

        /// <summary>
        /// Loads a single line by its own id through the shared mapper. A non-numeric id returns a
        /// new blank model without querying, while a numeric id with no matching row, or a load
        /// that failed inside cargarDetalleCotizacionGrupo, returns null.
        /// </summary>
        public mdlDetalleCotizacion cargarDetalleCotizacionIdDetalle(string idDetalle)
        {
            var mdl = new mdlDetalleCotizacion();

            if (clsUtilerias.esNumerico(idDetalle) == false)
                return mdl;

            var sql = "SELECT * FROM detalleCotizacion WHERE ID = " + idDetalle;

            // The loop body returns on the first mapped row, so at most one element is ever used.
            foreach (var m in cargarDetalleCotizacionGrupo(sql))
            {
                return m;
            }

            return null;
        }

        /// <summary>
        /// Loads every line of one quotation as models, with no seller filter. A one-argument call
        /// resolves to this overload rather than the DataTable one, because C# prefers the
        /// candidate that needs no default arguments. A non-numeric id gives an empty list.
        /// </summary>
        public List<mdlDetalleCotizacion> cargarDetalleCotizacion(string idCotizacion)
        {
            var lstDetalle = new List<mdlDetalleCotizacion>();

            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return lstDetalle;

            var sql = "SELECT * FROM detalleCotizacion WHERE idCotizacion = " + idCotizacion;
            return cargarDetalleCotizacionGrupo(sql);
        }

        /// <summary>
        /// Runs the given query and maps each row into an mdlDetalleCotizacion. Conversions wrapped
        /// in their own empty try/catch keep the model's default value when the column is missing,
        /// DBNull or not convertible. Text columns read with ToString() turn DBNull into an empty
        /// string. A column read outside those inner blocks that is absent from the result throws,
        /// and the outer catch then returns the rows already added.
        /// </summary>
        List<mdlDetalleCotizacion> cargarDetalleCotizacionGrupo(string sql)
        {
            var lstDetalle = new List<mdlDetalleCotizacion>();

            try
            {
                // DataTableReader walks the in-memory DataTable returned by GetData; disposing it
                // does not touch the connection.
                using (var sqlDr = new DataTableReader(clsConexion.GetData(sql)))
                {
                    if (sqlDr.HasRows)
                    {

                        while (sqlDr.Read())
                        {
                            var mdl = new mdlDetalleCotizacion();
                            // id and idCotizacion are converted without a guard, so a DBNull in
                            // either ends the whole load at the outer catch.
                            mdl.Id = Convert.ToInt32(sqlDr["id"]);
                            mdl.idCotizacion = Convert.ToInt32(sqlDr["idCotizacion"]);
                            mdl.codigoArt = sqlDr["codigoArt"].ToString();
                            mdl.descripcion = sqlDr["descripcion"].ToString();
                            mdl.ubicaciones = sqlDr["ubicaciones"].ToString();
                            mdl.cantidad = Convert.ToDecimal(sqlDr["cantidad"]);
                            mdl.cantidadDescuento = Convert.ToDecimal(sqlDr["cantDesc"]);
                            mdl.precio = Convert.ToDecimal(sqlDr["precio"]);
                            // Convert.ToDecimal throws InvalidCastException on DBNull, so a null
                            // purchase price leaves precioCompra at its default instead of failing
                            // the row.
                            try
                            {
                                mdl.precioCompra = Convert.ToDecimal(sqlDr["p_Compra"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.precioRegular = Convert.ToDecimal(sqlDr["p_regular"]);
                            }
                            catch
                            {
                            }
                            // The rows read here need referencia and vendedor columns in the
                            // result; SELECT * supplies whatever the table holds.
                            mdl.referencia = sqlDr["referencia"].ToString();
                            mdl.tipoArticulo = sqlDr["tipoArt"].ToString();
                            mdl.unidadMedida = sqlDr["unidad"].ToString();
                            mdl.claveProducto = sqlDr["claveProd"].ToString();
                            mdl.claveUnidad = sqlDr["claveUnidad"].ToString();
                            try
                            {
                                mdl.idVendedor = Convert.ToInt32(sqlDr["idVendedor"]);
                            }
                            catch
                            {
                            }

                            mdl.nombreVendedor = sqlDr["vendedor"].ToString();

                            try
                            {
                                // Convert.ToBoolean accepts a Boolean or a number, where any
                                // nonzero value counts as true, so civa stored as 0/1 maps
                                // correctly.
                                mdl.conIVA = Convert.ToBoolean(sqlDr["civa"]);
                            }
                            catch
                            {
                            }
                            mdl.oferta = sqlDr["oferta"].ToString();
                            mdl.departamento = sqlDr["departamento"].ToString();
                            mdl.catalogoArticulo = sqlDr["catalogo"].ToString();
                            mdl.notas = sqlDr["notas"].ToString();
                            mdl.serie = sqlDr["serie"].ToString();
                            mdl.idCompuesto = sqlDr["idCompuesto"].ToString();
                            try
                            {
                                mdl.idProveedor = Convert.ToInt32(sqlDr["idProveedor"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.desc1 = Convert.ToDecimal(sqlDr["desc1"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.desc2 = Convert.ToDecimal(sqlDr["desc2"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.desc3 = Convert.ToDecimal(sqlDr["desc3"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // The iva column holds the main VAT rate and iva2 holds the rate
                                // the model calls tasaIEPS; the insert and update methods write
                                // them back to the same pair.
                                mdl.tasaIva = Convert.ToDecimal(sqlDr["iva"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.tasaIEPS = Convert.ToDecimal(sqlDr["iva2"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.tasaIVARetenido = Convert.ToDecimal(sqlDr["tasaIVARetenido"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.tasaISR = Convert.ToDecimal(sqlDr["tasaISR"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.montoIVARetenido = Convert.ToDecimal(sqlDr["montoIVARetenido"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.montoISR = Convert.ToDecimal(sqlDr["montoISR"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.totalBruto = Convert.ToDecimal(sqlDr["totalBruto"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.montoDesc1 = Convert.ToDecimal(sqlDr["montoDesc1"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.montoIVA1 = Convert.ToDecimal(sqlDr["montoIva1"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.montoIVA2 = Convert.ToDecimal(sqlDr["montoIva2"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mdl.importe = Convert.ToDecimal(sqlDr["importe"]);
                            }
                            catch
                            {
                            }

                            // The row is added only after every field has been set; an exception
                            // before this point drops the current row.
                            lstDetalle.Add(mdl);
                        }
                    }
                }
            }
            catch
            {
                //No s e pudo cargar
            }
            // An empty list covers both "no lines" and "query failed"; callers cannot tell them
            // apart.
            return lstDetalle;
        }

        /// <summary>
        /// Returns pending, not cancelled quotations whose due date (fechav) is already past,
        /// newest due date first and then by id descending. When restricted, a non-numeric user id
        /// returns an empty table, and otherwise only quotations whose idEmpleadoA equals that user
        /// are returned. totalPendiente is computed in the query as total minus totalPagado.
        /// </summary>
        public DataTable cargarCotizacionesVencidas(string idUsuario, bool restringirCotizacionesAjenas)
        {
            // A null baja counts as not cancelled. The LIKE has no wildcard, so it matches the
            // whole text 'PENDIENTE'.
            var sql = "SELECT [id],[nombre], [total], [status], [idFactura], [referencia],[fechar], [moneda], [idEmpleadoA], [baja], (total - totalPagado) as totalPendiente from cotizaciones where (baja = 0 or baja is null) AND ([status] like 'PENDIENTE')";

            if (restringirCotizacionesAjenas)
            {
                if (clsUtilerias.esNumerico(idUsuario) == false)
                    return new DataTable();

                sql += " AND (IDEMPLEADOA = " + idUsuario + ")";
            }

            // Access and SQL Server name the current-time function differently, so the comparison
            // is chosen per controller.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql += " and (fechav < NOW())";
            }
            else
            {
                sql += " and (fechav < GETDATE())";
            }

            sql += " order by fechaV desc, id desc";
            return clsConexion.GetData(sql);
        }

        public DataTable cargarTopUltimasCotizaciones()
        {
            // Returns the 50 highest ids, regardless of status or baja, with the same columns as
            // the other list queries.
            var sql = "SELECT top 50 [id], [nombre], [total], [status], [idFactura], [referencia],[fechar], [moneda], [idEmpleadoA], [baja], (total - totalPagado) as totalPendiente from cotizaciones order by id desc";
            return clsConexion.GetData(sql);
        }

        /// <summary>
        /// Searches quotations for a list view, highest id first. An empty filter excludes only
        /// rows with baja -2. A non-empty filter instead matches nombre or referencia containing
        /// the text, or the id itself when the filter is numeric. statusCotizacion "1" keeps baja 0
        /// and "2" keeps baja 1 or -1, while any other value adds no baja condition.
        /// </summary>
        public DataTable cargarCotizaciones(string filtro, string statusCotizacion)
        {
            var sql = "select [id],[nombre], [total], [status], [idFactura], [referencia],[fechar], [moneda], [idEmpleadoA], [baja], (total - totalPagado) as totalPendiente from cotizaciones";

            // With a filter the baja <> -2 condition is not added, so searches can return rows
            // that the unfiltered list hides.
            if (filtro == "")
            {
                sql += " where (baja <> -2)";
            }
            else
            {
                // Single quotes are doubled so that a name such as O'Neil stays inside the
                // literal, giving nombre like '%O''Neil%'.
                var filtroSql = filtro?.Replace("'", "''");
                // The opening parenthesis is closed by one of the two branches below, so the later
                // AND applies to the whole OR group. For "15" the clause becomes (nombre like
                // '%15%' or referencia like '%15%' or id = 15).
                sql += " WHERE (nombre like '%" + filtroSql + "%' or referencia like '%" + filtroSql + "%'";

                if (clsUtilerias.esNumerico(filtro))
                {
                    sql += " or id = " + filtro + ")";
                }
                else
                {
                    sql += ")";
                }
            }

            if (statusCotizacion == "1")
            {
                sql += " AND (baja = 0)";
            }
            else if (statusCotizacion == "2")
            {
                sql += " AND (baja = 1 or baja = -1)";
            }

            sql += " order by id desc";

            return clsConexion.GetData(sql);
        }

        /// <summary>
        /// Returns the header row of one quotation with client and payment fields for display; a
        /// non-numeric id gives an empty table without querying.
        /// </summary>
        public DataTable cargarCotizacionDt(string idCotizacion)
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return new DataTable();

            return clsConexion.GetData("select [id],[nombre], [total], totalPagado, [idFactura], [referencia],[fechar], [moneda], [serieFactura], [idEmpleadoA], [baja], [nombre], email, [referencia], idCliente, rfc, formaPago, codPostal, (total - totalPagado) as totalPendiente from cotizaciones where id = " + idCotizacion);
        }

        /// <summary>
        /// Builds a full mdlCotizacion from the header row and its lines. It returns null for a
        /// non-numeric id, when no row exists, or when any read or conversion throws. The lines
        /// come from a second query through cargarDetalleCotizacion(idCotizacion), issued while
        /// this row is being mapped.
        /// </summary>
        public mdlCotizacion obtenerCotizacion(string idCotizacion)
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return null;

            var sql = "select *, [total] - [totalPagado] as totalPendiente from cotizaciones where id = " + idCotizacion;

            try
            {
                // This load uses GetData2 rather than GetData, which the line mapper uses.
                using (var sqlDr = new DataTableReader(clsConexion.GetData2(sql)))
                {
                    // The inner loop returns on the first row, so this outer loop runs at most
                    // once with data and is skipped when there are no rows.
                    while (sqlDr.HasRows)
                    {
                        while (sqlDr.Read())
                        {
                            DateTime fechaRef;
                            // A reference date that is missing, or text not in yyyy-MM-dd, falls back to
                            // the current time instead of failing the load.
                            try
                            {
                                var fr = sqlDr["fechar"].ToString();
                                fechaRef = sqlDr["fechar"] is DateTime fd ? fd : DateTime.ParseExact(fr, "yyyy-MM-dd", null);
                            }
                            catch
                            {
                                fechaRef = DateTime.Now;
                            }

                            decimal intMorat = 0;
                            // A non-numeric or null interes_m leaves the late-payment interest at
                            // 0 rather than failing the load.
                            if (clsUtilerias.esNumerico(sqlDr["interes_m"]))
                            {
                                intMorat = Convert.ToDecimal(sqlDr["interes_m"]);
                            }

                            // (int) unboxing of id and idCliente needs the column to be an exact
                            // Int32; any other type or DBNull throws and the method returns null.
                            // descpp is converted without a DBNull check and fails the same way.
                            // idVendedor and caja fall back to 0 when null, and tc falls back to
                            // 1.
                            return new mdlCotizacion()
                            {
                                idCotizacion = (int)sqlDr["id"],
                                usoCFDI = sqlDr["usoCFDI"].ToString(),
                                referencia = sqlDr["referencia"].ToString(),
                                direccionEnvio = sqlDr["dirEnvio"].ToString(),
                                moneda = sqlDr["moneda"].ToString(),
                                metodoPago = sqlDr["metodoPago"].ToString(),
                                notas = sqlDr["notas"].ToString(),
                                ruta = sqlDr["ruta"].ToString(),
                                tipoVenta = sqlDr["tipoVta"].ToString(),
                                condiciones = sqlDr["condiciones"].ToString(),
                                formaEntrega = sqlDr["formaEntrega"].ToString(),
                                interesMoratorio = intMorat,
                                usuarioVenta = sqlDr["idVendedor"] is DBNull ? 0 : Convert.ToInt32(sqlDr["idVendedor"]),
                                tipoCambio = sqlDr["tc"] is DBNull ? 1 : Convert.ToDecimal(sqlDr["tc"]),
                                tasaIVARetenido = Convert.ToDecimal(clsUtilerias.esNulo(sqlDr["tasaIvaretenido"].ToString(), "0")),
                                fechaReferencia = fechaRef,
                                caja = sqlDr["caja"] is DBNull ? 0 : Convert.ToInt32(sqlDr["caja"]),
                                idCliente = (int)sqlDr["idCliente"],
                                formaPago = sqlDr["formaPago"].ToString(),
                                calle = sqlDr["calle"].ToString(),
                                catalogoCliente = sqlDr["catalogocte"].ToString(),
                                ciudad = sqlDr["ciudad"].ToString(),
                                codigoPostal = sqlDr["codPostal"].ToString(),
                                estatus = sqlDr["status"].ToString(),
                                correo = sqlDr["email"].ToString(),
                                colonia = sqlDr["colonia"].ToString(),
                                estado = sqlDr["estado"].ToString(),
                                descuentoProntoPago = Convert.ToDecimal(sqlDr["descpp"]),
                                telefono = sqlDr["telefono"].ToString(),
                                idFactura = sqlDr["idfactura"].ToString(),
                                mascaraTotales = sqlDr["mascaraTotales"].ToString(),
                                mascaraMoneda = sqlDr["mascaraMoneda"].ToString(),
                                lstDetalle = cargarDetalleCotizacion(idCotizacion)
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is read and discarded, and execution falls through to return
                // null.
                _ = ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Reports whether a header row with this id exists. It returns false for a non-numeric id,
        /// for no row, and when the query throws, so a database error looks the same as absence.
        /// </summary>
        public bool existeCotizacion(string idCotizacion)
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return false;

            var sql = "SELECT ID from cotizaciones where id = " + idCotizacion;

            try
            {
                var dt = clsConexion.GetData(sql);
                if (dt.Rows.Count > 0)
                    return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Checks a quotation before it is inserted and stops at the first failure with a user
        /// message. The order is: an existing row with the same id, then payment form and method
        /// when clsGlobales.Current.s_opcionesVenta.formaPagoObligatoria is set, then delivery form
        /// when formaEntregaObligatoria is set. Only an exact empty string counts as missing. On
        /// success msgRespuesta holds a success text.
        /// </summary>
        bool validarCotizacion(mdlCotizacion ct, out string msgRespuesta)
        {
            if (existeCotizacion(ct.idCotizacion.ToString()))
            {
                // N_Cotizacion supplies the configured display name for a quotation in the
                // message.
                msgRespuesta = "Ya existe " + clsGlobales.Current.N_Cotizacion + " " + ct.idCotizacion.ToString();
                return false;
            }

            if (clsGlobales.Current.s_opcionesVenta.formaPagoObligatoria)
            {
                if (ct.formaPago == "")
                {
                    msgRespuesta = "Introduzca forma de pago e intente de nuevo.";
                    return false;
                }
                if (ct.metodoPago == "")
                {
                    msgRespuesta = "Introduzca método de pago e intente de nuevo.";
                    return false;
                }
            }

            if (clsGlobales.Current.s_opcionesVenta.formaEntregaObligatoria)
            {
                if (ct.formaEntrega == "")
                {
                    msgRespuesta = "Introduzca forma de entrega e intente de nuevo.";
                    return false;
                }
            }

            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Checks that a client can receive a quotation. The name must not be blank after trimming,
        /// existeCliente must succeed and supplies its own message when it does not, and a negative
        /// credit balance blocks the quotation unless the current user has
        /// permisoSobrePasarLimiteCredito. When the balance cannot be obtained the credit check is
        /// skipped. On success msgRespuesta keeps whatever existeCliente wrote.
        /// </summary>
        public bool validarClienteCotizacion(mdlCliente ct, out string msgRespuesta)
        {
            msgRespuesta = "";

            if (ct.nombreCompleto.Trim() == "")
            {
                msgRespuesta = "No cuenta con nombre de " + clsGlobales.Current.N_Cliente + ".";
                return false;
            }
            clsCliente cls = new clsCliente();

            if (cls.existeCliente(ct.idCliente.ToString(), out msgRespuesta) == false)
            {
                return false;
            }

            if (cls.obtenerSaldodeCreditoMoneda1(ct.idCliente, out decimal saldo))
            {
                // A balance below zero is read as the credit limit having been exceeded; zero
                // itself passes.
                if (saldo < 0)
                {
                    if (clsGlobales.Current.s_Usuario.permisoSobrePasarLimiteCredito == false)
                    {
                        msgRespuesta = clsGlobales.Current.N_Cliente + " ha excedido su límite de crédito.";
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Inserts a new quotation header and returns its id through nuevoIdCotizacion, which stays
        /// 0 on failure. Validation runs first and its message is returned unchanged when it fails.
        /// The column list and the VALUES list are built in the same order and must stay aligned
        /// when a field is added, including idComanda, which appears in both only when it is not
        /// null. The status is always 'PENDIENTE' and baja is always 0.
        /// </summary>
        public bool guardarNuevaCotizacion(mdlCotizacion ct, out int nuevoIdCotizacion, out string msgRespuesta)
        {
            nuevoIdCotizacion = 0;

            if (validarCotizacion(ct, out msgRespuesta) == false)
                return false;

            var sql = "INSERT INTO cotizaciones ([status],REFERENCIA,CAJA,IDCLIENTE,IDEMPLEADOA,notas,total,totalBruto,totalDescuento,baja,contacto,idVendedor,uEjecucion";

            if (ct.idComanda != null)
                sql += ",idComanda";

            sql += ",tc,precioBase,moneda,tipoVta,formaEntrega,formapago,metodopago,condiciones,usoCFDI,descpp,desccredito,interes_m,nombre,calle,numero,colonia,ciudad,estado,pais,codpostal,telefono,RFC,NIT,GIRO,EMAIL,RUTA,DIRENVIO,CATALOGOCTE,TOTALIVAACREDITABLE,TOTALIVAACREDITABLE2,mascaramoneda,mascaratotales,ivaRetenido,montoRetenido, totalIVARetenido,tasaIsr,ordenCompra,idFactura,serieFactura,fechaa, fechar, f_pedido, fechad, fechav, fEjecucion)";

            // On SQL Server the OUTPUT clause makes the insert return the new identity as its
            // single result, which ejecutarComandoScalar reads.
            if (clsConexion.miConexion.controlador != "MS Access")
            {
                sql += " output inserted.id";
            }

            // Text fields pass through textoSql so embedded quotes are doubled. Amounts are
            // written with decimal.ToString() inside quotes and left to the database to convert.
            sql += " VALUES('PENDIENTE','" +
                textoSql(ct.referencia) + "'," +
                ct.caja.ToString() + "," +
                ct.idCliente.ToString() + "," +
                ct.usuarioAlta.ToString() + ",'" +
                textoSql(ct.notas) + "','" +
                ct.total.ToString() + "','" +
                ct.totalBruto.ToString() + "','" +
                ct.totalDescuento.ToString() + "'," +
                "0,'" +
                textoSql(ct.nombreContacto) + "'," +
                ct.usuarioVenta.ToString() + "," +
                ct.usuarioEjecucion.ToString();

            // Must match the conditional idComanda column above, or the values shift by one
            // column.
            if (ct.idComanda != null)
                sql += "," + ct.idComanda.ToString();

            sql += ",'" + ct.tipoCambio.ToString() + "','" +
                ct.precioBase.ToString() + "','" +
                textoSql(ct.moneda) + "','" +
                textoSql(ct.tipoVenta) + "','" +
                textoSql(ct.formaEntrega) + "','" +
                textoSql(ct.formaPago) + "','" +
                textoSql(ct.metodoPago) + "','" +
                textoSql(ct.condiciones) + "','" +
                textoSql(ct.usoCFDI) + "','" +
                ct.descuentoProntoPago.ToString() + "','" +
                ct.descuentoCredito.ToString() + "','" +
                ct.interesMoratorio.ToString() + "','" +
                textoSql(ct.nombreCliente) + "','" +
                textoSql(ct.calle) + "','" +
                textoSql(ct.numero) + "','" +
                textoSql(ct.colonia) + "','" +
                textoSql(ct.ciudad) + "','" +
                textoSql(ct.estado) + "','" +
                textoSql(ct.pais) + "','" +
                textoSql(ct.codigoPostal) + "','" +
                textoSql(ct.telefono) + "','" +
                textoSql(ct.RFC) + "','" +
                textoSql(ct.referenciaCliente) + "','" +
                textoSql(ct.giroComercial) + "','" +
                textoSql(ct.correo) + "','" +
                textoSql(ct.ruta) + "','" +
                textoSql(ct.direccionEnvio) + "','" +
                textoSql(ct.catalogoCliente) + "','" +
                ct.totalIVAAcreditable.ToString() + "','" +
                ct.totalIVAcreditable2.ToString() + "','" +
                textoSql(ct.mascaraMoneda) + "','" +
                textoSql(ct.mascaraTotales) + "','" +
                ct.tasaIVARetenido.ToString() + "','" +
                ct.montoRetenidoMinimo.ToString() + "','" +
                ct.totalIVARetenido.ToString() + "','" +
                ct.tasaIsr.ToString() + "','" +
                textoSql(ct.ordenCompra) + "','" +
                textoSql(ct.idFactura) + "','" +
                textoSql(ct.serieFactura) + "'";

            // fechaa receives the server's current time. The four calendar dates are written
            // without a time part, and fechaEjecucion is written as text with its time.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals are delimited by # and given here in year-month-day order.
                sql += ", Now()," + "#" + ct.fechaReferencia.ToString("yyyy-MM-dd") + "#," +
                   "#" + ct.fechaPedido.ToString("yyyy-MM-dd") + "#," +
                   "#" + ct.fechaDescuento.ToString("yyyy-MM-dd") + "#," +
                   "#" + ct.fechaVencimiento.ToString("yyyy-MM-dd") + "#," +
                   "'" + ct.fechaEjecucion.ToString("dd/MM/yyyy HH:mm:ss") + "'";
            }
            else
            {
                // Style 103 in CONVERT reads the text as day/month/year, matching the dd/MM/yyyy
                // format string, so day 5 of month 3 is written '05/...' then '03/...' and read
                // back the same way.
                sql += ",GETDATE()," + "convert(datetime, '" + ct.fechaReferencia.ToString("dd/MM/yyyy") + "',103)," +
                    "convert(datetime, '" + ct.fechaPedido.ToString("dd/MM/yyyy") + "',103)," +
                    "convert(datetime, '" + ct.fechaDescuento.ToString("dd/MM/yyyy") + "',103)," +
                    "convert(datetime, '" + ct.fechaVencimiento.ToString("dd/MM/yyyy") + "',103)," +
                    "'" + ct.fechaEjecucion.ToString("dd/MM/yyyy HH:mm:ss") + "'";
            }

            sql += ")";
            // A result of 0 is treated as failure, so a stored id of 0 would also be reported as
            // an error.
            var newIdFact = clsConexion.ejecutarComandoScalar(sql);


            if (newIdFact == 0)
            {
                msgRespuesta = "No se pudo ejecutar comando de guardado.";
                return false;
            }
            else
            {
                nuevoIdCotizacion = newIdFact;
                msgRespuesta = "";
                return true;
            }
        }

        /// <summary>
        /// Moves lines saved before their header existed, held with idCotizacion 0, onto the given
        /// quotation. A numeric idUsuario limits the move to lines whose idVendedor matches, so
        /// pending lines of other sellers stay at 0; without it every line at 0 is moved. A
        /// non-numeric idCotizacion returns false without running anything.
        /// </summary>
        public bool guardarDetalleCotizacionTemp(string idCotizacion, string idUsuario = "")
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return false;

            var sql = "update detalleCotizacion set idCotizacion = " + idCotizacion + " where idCotizacion = 0";

            if (clsUtilerias.esNumerico(idUsuario))
            {
                sql += " and idVendedor = " + idUsuario;
            }

            return clsConexion.EjecutarComando(sql);
        }

        /// <summary>
        /// Inserts one line row built from the model, with columns and values in matching order.
        /// conIVA is written as 0 or 1 through Convert.ToInt32, and idVendedor is written unquoted
        /// as the last value. The result is whatever EjecutarComando reports.
        /// </summary>
        public bool guardarDetalleCotizacion(mdlDetalleCotizacion dv)
        {
            var sql = "insert into detalleCotizacion(idCotizacion,codigoart,cantidad,cantdesc,descripcion,precio,desc1,desc2,desc3,iva,iva2,civa,p_compra, p_regular,tipoart,departamento,catalogo,unidad,notas,serie,montoiva1,montoiva2,montoDesc1,importe,claveUnidad,claveProd,tasaIVARetenido,montoIVARetenido,tasaISR,montoISR,totalBruto,ubicaciones,idCompuesto,idVendedor) values (";

            sql += dv.idCotizacion.ToString() + ",'" +
                        textoSql(dv.codigoArt) + "','" +
                        dv.cantidad.ToString() + "','" +
                        dv.cantidadDescuento.ToString() + "','" +
                        textoSql(dv.descripcion) + "','" +
                        dv.precio.ToString() + "','" +
                        dv.desc1.ToString() + "','" +
                        dv.desc2.ToString() + "','" +
                        dv.desc3.ToString() + "','" +
                        dv.tasaIva.ToString() + "','" +
                        dv.tasaIEPS.ToString() + "','" +
                        Convert.ToInt32(dv.conIVA).ToString() + "','" +
                        dv.precioCompra.ToString() + "','" +
                        dv.precioRegular.ToString() + "','" +
                        textoSql(dv.tipoArticulo) + "','" +
                        textoSql(dv.departamento) + "','" +
                        textoSql(dv.catalogoArticulo) + "','" +
                        textoSql(dv.unidadMedida) + "','" +
                        textoSql(dv.notas) + "','" +
                        textoSql(dv.serie) + "','" +
                        dv.montoIVA1.ToString() + "','" +
                        dv.montoIVA2.ToString() + "','" +
                        dv.montoDesc1.ToString() + "','" +
                        dv.importe.ToString() + "','" +
                        textoSql(dv.claveUnidad) + "','" +
                        textoSql(dv.claveProducto) + "','" +
                        dv.tasaIVARetenido.ToString() + "','" +
                        dv.montoIVARetenido.ToString() + "','" +
                        dv.tasaISR.ToString() + "','" +
                        dv.montoISR.ToString() + "','" +
                        dv.totalBruto.ToString() + "','" +
                        textoSql(dv.ubicaciones) + "','" +
                        textoSql(dv.idCompuesto) + "'," +
                        dv.idVendedor.ToString() + ")";
            return clsConexion.EjecutarComando(sql);
        }

        /// <summary>
        /// Inserts each line of the list as its own statement. Unlike the single-line overload,
        /// this one also writes idProveedor, writes conIVA as the text of the Boolean, and quotes
        /// idVendedor. Because of &amp;=, a failed insert does not stop the loop; every line is
        /// attempted and the result is true only if all succeeded. An empty list returns true.
        /// </summary>
        bool guardarDetalleCotizacion(List<mdlDetalleCotizacion> dvt)
        {
            var sql = "insert into detalleCotizacion(idCotizacion,codigoart,cantidad,cantdesc,descripcion,precio,desc1,desc2,desc3,iva,iva2,civa,idProveedor,p_compra,p_regular,tipoart,departamento,catalogo,unidad,notas,serie,montoiva1,montoiva2,montoDesc1,importe,claveUnidad,claveProd,tasaIVARetenido,montoIVARetenido,tasaISR,montoISR,totalBruto,ubicaciones,idCompuesto,idVendedor) values (";

            var guardado = true;
            // One insert for each line: MS Access takes a single row of values per statement.
            foreach (var dv in dvt)
            {
                guardado &= clsConexion.EjecutarComando(sql + dv.idCotizacion.ToString() + ",'" +
                     textoSql(dv.codigoArt) + "','" +
                     dv.cantidad.ToString() + "','" +
                     dv.cantidadDescuento.ToString() + "','" +
                     textoSql(dv.descripcion) + "','" +
                     dv.precio.ToString() + "','" +
                     dv.desc1.ToString() + "','" +
                     dv.desc2.ToString() + "','" +
                     dv.desc3.ToString() + "','" +
                     dv.tasaIva.ToString() + "','" +
                     dv.tasaIEPS.ToString() + "','" +
                     dv.conIVA.ToString() + "','" +
                     dv.idProveedor.ToString() + "','" +
                     dv.precioCompra.ToString() + "','" +
                     dv.precioRegular.ToString() + "','" +
                     textoSql(dv.tipoArticulo) + "','" +
                     textoSql(dv.departamento) + "','" +
                     textoSql(dv.catalogoArticulo) + "','" +
                     textoSql(dv.unidadMedida) + "','" +
                     textoSql(dv.notas) + "','" +
                     textoSql(dv.serie) + "','" +
                     dv.montoIVA1.ToString() + "','" +
                     dv.montoIVA2.ToString() + "','" +
                     dv.montoDesc1.ToString() + "','" +
                     dv.importe.ToString() + "','" +
                    textoSql(dv.claveUnidad) + "','" +
                     textoSql(dv.claveProducto) + "','" +
                     dv.tasaIVARetenido.ToString() + "','" +
                     dv.montoIVARetenido.ToString() + "','" +
                     dv.tasaISR.ToString() + "','" +
                     dv.montoISR.ToString() + "','" +
                     dv.totalBruto.ToString() + "','" +
                     textoSql(dv.ubicaciones) + "','" +
                     textoSql(dv.idCompuesto) + "','" +
                     dv.idVendedor.ToString() + "')");
            }

            return guardado;
        }

        /// <summary>
        /// Deletes one line by its id; a non-numeric id returns false without running anything.
        /// </summary>
        public bool eliminadDetalleCotizacionId(string idDetalle)
        {
            if (clsUtilerias.esNumerico(idDetalle) == false)
                return false;

            return clsConexion.EjecutarComando("delete from detalleCotizacion where id = " + idDetalle);
        }

        /// <summary>
        /// Updates one line from text inputs and recomputes its amounts. The current row is loaded
        /// first, so inputs that are not numeric keep their stored values. Percentages arrive as
        /// whole numbers and are divided by 100, for example "16" becomes 0.16. cantidad must be
        /// numeric, and precio is parsed with NumberStyles.Currency, so a currency symbol and group
        /// separators are accepted, while an unparsable price throws from this method.
        /// </summary>
        public bool actualizarDetalleCotizacionId(string idDetalle, string cantidad, string lleve, string pague, string precio, string porcentajeDesc1, string porcentajeIva, string porcentajeIeps, string porcentajeRetenido, string porcentajeISR, string unidad, string claveUnidad, out string msgRespuesta)
        {
            if (clsUtilerias.esNumerico(cantidad) == false)
            {
                msgRespuesta = "Cantidad no es numérica.";
                return false;
            }

            if (clsUtilerias.esNumerico(idDetalle) == false)
            {
                msgRespuesta = "No se pudo cargar detalle.";
                return false;
            }

            // Null here means no row matched, or the line query failed and returned an empty list.
            var cls = cargarDetalleCotizacionIdDetalle(idDetalle);

            if (cls == null)
            {
                msgRespuesta = "No se pudo cargar detalle.";
                return false;
            }

            cls.cantidad = Convert.ToDecimal(cantidad);

            // lleve and pague are not stored; they only feed the free-quantity calculation in
            // calcularImporte, whose result is written as cantDesc.
            if (clsUtilerias.esNumerico(lleve))
            {
                cls.lleve = Convert.ToDecimal(lleve);
            }

            if (clsUtilerias.esNumerico(pague))
            {
                cls.pague = Convert.ToDecimal(pague);
            }

            cls.precio = decimal.Parse(precio, System.Globalization.NumberStyles.Currency);

            if (clsUtilerias.esNumerico(porcentajeDesc1))
            {
                cls.desc1 = Convert.ToDecimal(porcentajeDesc1) / 100;
            }

            if (clsUtilerias.esNumerico(porcentajeIva))
            {
                cls.tasaIva = Convert.ToDecimal(porcentajeIva) / 100;
            }

            // conIVA is only set to true here; a zero rate leaves the loaded value unchanged.
            if (cls.tasaIva > 0)
            {
                cls.conIVA = true;
            }

            if (clsUtilerias.esNumerico(porcentajeIeps))
            {
                cls.tasaIEPS = Convert.ToDecimal(porcentajeIeps) / 100;
            }

            if (clsUtilerias.esNumerico(porcentajeRetenido))
            {
                cls.tasaIVARetenido = Convert.ToDecimal(porcentajeRetenido) / 100;
            }

            if (clsUtilerias.esNumerico(porcentajeISR))
            {
                cls.tasaISR = Convert.ToDecimal(porcentajeISR) / 100;
            }

            // The amounts must be recomputed before the SQL is built, because montoIva1,
            // montoDesc1, importe and the other amounts below are read from the model after this
            // call.
            calcularImporte(cls);

            // cantidad is written from the validated input text, while the rates and amounts are
            // written from the model's decimal values.
            var sql = "update detalleCotizacion set cantidad = " + cantidad + ",precio = " + cls.precio.ToString() +
                ",unidad = '" + textoSql(unidad) + "',claveUnidad = '" + textoSql(claveUnidad) +
                "',desc1 = " + cls.desc1.ToString() + ",iva = " + cls.tasaIva.ToString() + ",iva2 = " + cls.tasaIEPS.ToString() +
                ",civa = " + Convert.ToInt32(cls.conIVA).ToString() +
                ",tasaIVARetenido = " + cls.tasaIVARetenido.ToString() + ",tasaISR = " + cls.tasaISR.ToString() +
                ",cantDesc = " + cls.cantidadDescuento.ToString() +
                ",montoIva1 = " + cls.montoIVA1.ToString() + ",montoIva2 = " + cls.montoIVA2.ToString() +
                ",montoDesc1 = " + cls.montoDesc1.ToString() +
                ",montoISR = " + cls.montoISR.ToString() + ",montoIVARetenido = " + cls.montoIVARetenido.ToString() + ",totalBruto = " + cls.totalBruto.ToString() +
                ",importe = " + cls.importe.ToString() +
                " where id = " + idDetalle;
            msgRespuesta = "";
            return clsConexion.EjecutarComando(sql);
        }

        /// <summary>
        /// Deletes only the header row; this method issues no delete for its detalleCotizacion
        /// lines.
        /// </summary>
        public bool eliminarCotizacion(string idCotizacion)
        {
            if (clsUtilerias.esNumerico(idCotizacion) == false)
                return false;

            return clsConexion.EjecutarComando("delete from Cotizaciones where id = " + idCotizacion);
        }

        /// <summary>
        /// Doubles every single quote so text stays inside its SQL literal. A null value stays
        /// null, and concatenating null yields nothing, so a null field is stored as an empty
        /// string ''.
        /// </summary>
        private static string textoSql(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Computes a line's amounts in place from cantidad, precio and its rates, and always
        /// returns true. totalBruto uses the full quantity at full price. The free units from
        /// obtenerCantidadDescuento (worked out from lleve and pague) are removed before desc1.
        /// IEPS is charged on the discounted base, and VAT on that base plus IEPS. Ignoring
        /// rounding by fMonedaD and fTotalesD, cantidad 10, no free units, precio 100, desc1 0.10,
        /// IEPS 0 and VAT 0.16 give totalBruto 1000, montoDesc1 100, base 900, montoIVA1 144 and
        /// importe 1044.
        /// </summary>
        public bool calcularImporte(mdlDetalleCotizacion dvt)
        {
            dvt.cantidadDescuento = new clsArticulo().obtenerCantidadDescuento(Convert.ToDecimal(dvt.cantidad), dvt.lleve, dvt.pague);

            dvt.totalBruto = clsUtilerias.fMonedaD(dvt.cantidad * dvt.precio);
            var subTotal = clsUtilerias.fTotalesD((dvt.cantidad - dvt.cantidadDescuento) * dvt.precio);
            dvt.montoDesc1 = clsUtilerias.fTotalesD(subTotal * dvt.desc1);
            var baseIVAAcreditable = clsUtilerias.fMonedaD(subTotal - dvt.montoDesc1);
            dvt.montoIVA2 = clsUtilerias.fTotalesD(baseIVAAcreditable * dvt.tasaIEPS);
            dvt.montoIVA1 = clsUtilerias.fTotalesD((baseIVAAcreditable + dvt.montoIVA2) * dvt.tasaIva);

            // Withholding applies only when the base reaches the configured minimum. Below it,
            // montoIVARetenido is reset to zero.
            if (baseIVAAcreditable >= clsGlobales.Current.s_montoRetenidoMinimo)
            {
                dvt.montoIVARetenido = baseIVAAcreditable * dvt.tasaIVARetenido;
            }
            else
            {
                dvt.montoIVARetenido = 0;
            }

            try
            {
                // The ISR amount uses the same discounted base as VAT, with no minimum; if the
                // calculation throws, montoISR keeps its previous value.
                dvt.montoISR = clsUtilerias.fMonedaD(baseIVAAcreditable * dvt.tasaISR);
            }
            catch
            {
            }

            // Withheld VAT and ISR are subtracted, so importe is the net amount for the line after
            // taxes are added and withholdings removed.
            dvt.importe = clsUtilerias.fTotalesD(baseIVAAcreditable + dvt.montoIVA2 + dvt.montoIVA1 - dvt.montoIVARetenido - dvt.montoISR);

            return true;
        }
    }

    /// <summary>
    /// Loads the quotation options from tblOpnCotz. Only the first row is used, and null is
    /// returned when the table is empty or any read fails. Because Convert.ToBoolean throws on
    /// DBNull, a null aplicarOfertas or imprimirPagosRecibo also returns null.
    /// </summary>
    public class clsOpnCotizacion
    {
        public mdlOpnCotizacion obtenerOpnCotizacion()
        {
            var sql = "select * from tblOpnCotz";

            try
            {
                using (var sqlDr = new DataTableReader(clsConexion.GetData2(sql)))
                {
                    while (sqlDr.Read())
                    {
                        return new mdlOpnCotizacion()
                        {
                            notas = sqlDr["notas"].ToString(),
                            aplicarOfertas = Convert.ToBoolean(sqlDr["aplicarOfertas"]),
                            imprimirPagosRecibo = Convert.ToBoolean(sqlDr["imprimirPagosRecibo"]),
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is read and discarded, and execution falls through to return
                // null.
                _ = ex.Message;
            }

            return null;
        }
    }

    /// <summary>
    /// Holds the quotation options read by clsOpnCotizacion: default notes text and two switches,
    /// one for applying offers and one for printing payments on the receipt.
    /// </summary>
    public class mdlOpnCotizacion
    {
        public string notas { get; set; }
        public bool aplicarOfertas { get; set; }
        public bool imprimirPagosRecibo { get; set; }
    }
}

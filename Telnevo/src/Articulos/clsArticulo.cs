/*
 * Reads, writes and prices rows of the articulos table and its side tables by building SQL text
 * for clsConexion, with sqlTexto doubling single quotes in text values first. Single-article reads
 * funnel through cargarArticuloSQL, which maps one row onto an mdlArticulo, while list reads
 * return DataTables, optionally unioned with a tblaliases join. guardarNuevoArticulo runs
 * validarArticulo before inserting, and aplicarOferta chains consultarOferta, obtenerPrecioBruto
 * and recalcularImporteDetalle to reprice a caller's detail rows. The fields msgRespuesta and
 * satisfactorio are written only by limpiar, buscarArticulos and the baja/alta methods; the rest
 * answer through return values, out parameters or the returned model.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telnevo.Articulos
{
    public class clsArticulo
    {
        #region variables y propiedades

        /// <summary>
        /// Outcome text written by buscarArticulos, dardeBajaArticulo and dardeAltaArticulo;
        /// limpiar empties it.
        /// </summary>
        public string msgRespuesta { get; set; }
        /// <summary>
        /// True only after a successful buscarArticulos; limpiar sets it back to false.
        /// </summary>
        public bool satisfactorio { get; set; }
        #endregion

        #region metodos

        /// <summary>
        /// Resets both outcome fields; called at the start of buscarArticulos and
        /// buscarArticuloDetalle so a stale result from an earlier call does not survive.
        /// </summary>
        private void limpiar()
        {
            msgRespuesta = "";
            satisfactorio = false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. 1/4'
        /// becomes 1/4''. A null comes back as null, which string concatenation then treats as
        /// empty, giving ''.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the existencia of the first row whose codigo matches under LIKE, so % and _ in
        /// the argument act as wildcards. Null comes back when no row matches, when existencia is
        /// NULL (Convert.ToDecimal throws on DBNull) or on any other exception, and callers cannot
        /// tell these cases apart.
        /// </summary>
        public decimal? obtenerExistencia(string codigoArt)
        {
            string sql;
            sql = "select existencia from articulos where codigo like '" + sqlTexto(codigoArt) + "'";
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    // The return inside the loop means only the first row read is used; the loop
                    // acts as an if.
                    while (dtr.Read())
                    {
                        return Convert.ToDecimal(dtr["existencia"]);
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Same lookup keyed by the numeric idProductoWoo column; the int is written as digits, so
        /// it needs no quoting. Null on no row, NULL stock or any error.
        /// </summary>
        public decimal? obtenerExistenciaIdProductoWoo(int idProductoWoo)
        {
            string sql;
            sql = "select existencia from articulos where idProductoWoo = " + idProductoWoo.ToString();
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {
                        return  Convert.ToDecimal(dtr["existencia"]);
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Reverse lookup from article code to idProductoWoo, first LIKE match only.
        /// Convert.ToUInt64 throws on NULL or on a negative stored value, and that exception
        /// becomes a null result.
        /// </summary>
        public ulong? obtenerIdProductoWoo(string codigoArt)
        {
            string sql;
            sql = "select idProductoWoo from articulos where codigo like '" + sqlTexto(codigoArt) + "'";
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {
                        return Convert.ToUInt64(dtr["idProductoWoo"]);
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds one paged listing query. elPrecio picks which column is exposed as PRECIO ('A'
        /// precio, 'B' to 'E' preciovta to preciovta4, anything else a literal '-'), elEstatus
        /// picks the baja filter, and a non-empty catalogo adds an idcatalogo LIKE. With conAliases
        /// the articulos query is unioned with a second one taking codigo, descripcion, anos, marca
        /// and modelo from tblaliases and the rest from the joined articulos row, so an article can
        /// appear once more under each alias.
        /// </summary>
        public DataTable cargarArticulos(int pagina, int cantidadRegistros, string elPrecio, string catalogo, string elEstatus = "Activos", bool conAliases = true)
        {
            string sqlArticulo;
            string sqlAlias;
            sqlArticulo = "select";
            sqlAlias = "select";
            switch (elPrecio)
            {
                case "A":
                    sqlArticulo += " PRECIO";
                    sqlAlias += " articulos.PRECIO";
                    break;
                case "B":
                    sqlArticulo += " PRECIOVTA AS PRECIO";
                    sqlAlias += " articulos.PRECIOVTA AS PRECIO";
                    break;
                case "C":
                    sqlArticulo += " PRECIOVTA2 AS PRECIO";
                    sqlAlias += " articulos.PRECIOVTA2 AS PRECIO";
                    break;
                case "D":
                    sqlArticulo += " PRECIOVTA3 AS PRECIO";
                    sqlAlias += " articulos.PRECIOVTA3 AS PRECIO";
                    break;
                case "E":
                    sqlArticulo += " PRECIOVTA4 AS PRECIO";
                    sqlAlias += " articulos.PRECIOVTA4 AS PRECIO";
                    break;
                default:
                    sqlArticulo += " '-' AS PRECIO";
                    sqlAlias += " '-' AS PRECIO";
                    break;
            }

            // The column order here and in sqlAlias must stay identical, since UNION pairs columns
            // by position.
            sqlArticulo += ",color, fechaa, compuesto, demanda, reorden, ubicacion, ubicacion2, iva, tasa, tasa2, descventa, minimo, maximo, moneda, existencia, baja, codigo, descripcion, anos, marca, modelo, idcatalogo from articulos";
            sqlAlias += ", articulos.color,articulos.fechaa,compuesto,demanda,reorden,articulos.ubicacion,articulos.ubicacion2, ARTICULOS.iva, ARTICULOS.tasa, ARTICULOS.tasa2, ARTICULOS.descventa, ARTICULOS.minimo, ARTICULOS.maximo, ARTICULOS.moneda, articulos.existencia,articulos.baja, tblaliases.codigo, tblaliases.descripcion, tblaliases.anos, tblaliases.marca, tblaliases.modelo, articulos.idcatalogo from tblaliases inner join articulos on tblaliases.codigo = articulos.codigo";

            string condicion;
            string condicionAlias;
            // 'Activos' keeps baja = 0, 'Baja' keeps baja 1 or -1, and any other text keeps every
            // row except baja = 2.
            if (elEstatus == "Activos")
            {
                condicion = " where (baja = 0)";
                condicionAlias = " where (baja = 0)";
            }
            else if (elEstatus == "Baja")
            {
                condicion = " where (baja = 1 or baja = -1)";
                condicionAlias = " where (baja = 1 or baja = -1)";
            }
            else
            {
                condicion = " where (baja <> 2)";
                condicionAlias = " where (baja <> 2)";
            }

            // A null catalogo also passes this test and, through sqlTexto, becomes idcatalogo like
            // '', which matches only empty catalog values.
            if (catalogo != "")
            {
                condicion += " and (idcatalogo like '" + sqlTexto(catalogo) + "')";
                condicionAlias += " and (idcatalogo like '" + sqlTexto(catalogo) + "')";
            }
            if (conAliases)
            {
                // Each SELECT is parenthesized and joined with UNION, which also drops rows
                // identical in every column.
                sqlArticulo = "(" + sqlArticulo + condicion + ") union (" + sqlAlias + condicionAlias + ")";
            }
            else
            {
                sqlArticulo += condicion;
            }
            // Paging is left to clsConexion.getDataPg, which receives the page number and page
            // size as given.
            return clsConexion.getDataPg(sqlArticulo, pagina, cantidadRegistros);
        }

        /// <summary>
        /// Search variant of cargarArticulos: the same price and status rules through enums, plus
        /// desc_corta, a substring filter, an optional stock filter and a list of catalogs. It sets
        /// satisfactorio only on success; any exception, including one from a null catalogos list,
        /// returns null with the exception text in msgRespuesta.
        /// </summary>
        public DataTable buscarArticulos(string filtro, enumPrecioBase elPrecio,
            enumEstatusArticulo elEstatus, List<string> catalogos, bool conAliases = false, bool soloConExistencia = false)
        {
            limpiar();
            try
            {
                string sqlArticulo;
                string sqlAlias;
                sqlArticulo = "select";
                sqlAlias = "select";
                switch (elPrecio)
                {
                    case enumPrecioBase.A:
                        sqlArticulo += " precio";
                        sqlAlias += " articulos.precio";
                        break;
                    case enumPrecioBase.B:
                        sqlArticulo += " PRECIOVTA AS precio";
                        sqlAlias += " articulos.PRECIOVTA AS precio";
                        break;
                    case enumPrecioBase.C:
                        sqlArticulo += " PRECIOVTA2 AS precio";
                        sqlAlias += " articulos.PRECIOVTA2 AS precio";
                        break;
                    case enumPrecioBase.D:
                        sqlArticulo += " PRECIOVTA3 AS precio";
                        sqlAlias += " articulos.PRECIOVTA3 AS precio";
                        break;
                    case enumPrecioBase.E:
                        sqlArticulo += " PRECIOVTA4 AS precio";
                        sqlAlias += " articulos.PRECIOVTA4 AS precio";
                        break;
                    default:
                        sqlArticulo += " '-' AS precio";
                        sqlAlias += " '-' AS precio";
                        break;
                }

                sqlArticulo += ",color, fechaa, compuesto, demanda, reorden, ubicacion, ubicacion2, iva, tasa, tasa2, descventa, minimo, maximo, moneda, existencia, baja, codigo, descripcion, desc_corta, anos, marca, modelo, idcatalogo from articulos";
                sqlAlias += ", articulos.color,articulos.fechaa,compuesto,demanda,reorden,articulos.ubicacion,articulos.ubicacion2, ARTICULOS.iva, ARTICULOS.tasa, ARTICULOS.tasa2, ARTICULOS.descventa, ARTICULOS.minimo, ARTICULOS.maximo, ARTICULOS.moneda, articulos.existencia,articulos.baja, tblaliases.codigo, tblaliases.descripcion, articulos.desc_corta, tblaliases.anos, tblaliases.marca, tblaliases.modelo, articulos.idcatalogo from tblaliases inner join articulos on tblaliases.codigo = articulos.codigo";

                string condicion;
                string condicionAlias;
                if (elEstatus == enumEstatusArticulo.Activo)
                {
                    condicion = " where (baja = 0)";
                    condicionAlias = " where (baja = 0)";
                }
                else if (elEstatus == enumEstatusArticulo.Baja)
                {
                    condicion = " where (baja = 1 or baja = -1)";
                    condicionAlias = " where (baja = 1 or baja = -1)";
                }
                else
                {
                    condicion = " where (baja <> 2)";
                    condicionAlias = " where (baja <> 2)";
                }

                // The filter is wrapped in % on both sides, so 'bal' matches any code, description
                // or short description containing it; the alias half tests the alias code and
                // description instead. A null filtro passes the check and yields like '%%'.
                if (filtro != "")
                {
                    string filtroSql = sqlTexto(filtro);
                    condicion += " and (codigo like '%" + filtroSql + "%' or descripcion like '%" + filtroSql + "%' or desc_corta like '%" + filtroSql + "%')";
                    condicionAlias += " and (tblaliases.codigo like '%" + filtroSql + "%' or tblaliases.descripcion like '%" + filtroSql + "%' or articulos.desc_corta like '%" + filtroSql + "%')";
                }

                // Only strictly positive stock is kept; zero and negative existencia are dropped.
                if (soloConExistencia)
                {
                    condicion += " and (existencia > 0)";
                    condicionAlias += " and (articulos.existencia > 0)";
                }

                // Catalogs are ORed together. Each pass prepends ' or ', and Substring(3) cuts the
                // first ' or' off, so catalogs A and B give ( idcatalogo like 'A' or idcatalogo
                // like 'B'). An empty list adds no catalog filter at all.
                if (catalogos.Count > 0)
                {
                    string condiciones = "";
                    for (ushort i = 0; i < catalogos.Count; i++)
                    {
                        condiciones += " or idcatalogo like '" + sqlTexto(catalogos[i].ToString()) + "'";
                    }
                    condicion += " and (" + condiciones.Substring(3) + ")";
                    condicionAlias += " and (" + condiciones.Substring(3) + ")";
                }

                if (conAliases)
                {
                    sqlArticulo = "(" + sqlArticulo + condicion + ") union (" + sqlAlias + condicionAlias + ")";
                }
                else
                {
                    sqlArticulo += condicion;
                }


                DataTable dtrAux;
                // The order by is appended after the closing parenthesis, so with aliases it sorts
                // the whole union, not one half.
                dtrAux = clsConexion.GetData(sqlArticulo + " order by descripcion asc");
                satisfactorio = true;
                return dtrAux;
            }
            catch (Exception ex)
            {
                // Concatenating ex stores its full ToString, stack trace included, not only its
                // message.
                msgRespuesta = "No se pudo cargar la lista de busqueda. \r\n" + ex;
            }

            return null;
        }

        /// <summary>
        /// Loads code, description, the five prices, stock and currency for the first LIKE match.
        /// It returns a fresh model on every path: satisfactorio is true only when a row was read,
        /// and otherwise msgRespuesta says whether the code was empty, not found or the query
        /// failed. The instance fields are not touched.
        /// </summary>
        public mdlArticulo buscarArticuloSimple(string elCodigo)
        {
            mdlArticulo art = new mdlArticulo();
            art.satisfactorio = false;
            if (elCodigo == "")
            {
                art.msgRespuesta = "No se recibió filtro";
                return art;
            }

            string sql = "select codigo, descripcion, precio, preciovta, preciovta2, preciovta3, preciovta4, existencia, moneda from articulos where codigo like '" + sqlTexto(elCodigo) + "'";
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {
                        art.codigo = dtr["codigo"].ToString();
                        art.descripcion = dtr["descripcion"].ToString();
                        art.moneda = dtr["moneda"].ToString();
                        // as Nullable<decimal> yields null, hence 0, both for DBNull and for a
                        // column stored as any type other than decimal, so a double or int price
                        // column also reads as 0.
                        art.precioA = (dtr["precio"] as Nullable<decimal>) ?? 0;
                        art.precioB = (dtr["preciovta"] as Nullable<decimal>) ?? 0;
                        art.precioC = (dtr["preciovta2"] as Nullable<decimal>) ?? 0;
                        art.precioD = (dtr["preciovta3"] as Nullable<decimal>) ?? 0;
                        art.precioE = (dtr["preciovta4"] as Nullable<decimal>) ?? 0;
                        try
                        {
                            // A direct unbox cast: on NULL or a non-decimal stored type it throws,
                            // and the catch leaves existencia as the model held it while the rest
                            // of the row is still returned.
                            art.existencia = (decimal)dtr["existencia"];
                        }
                        catch { }
                        art.satisfactorio = true;
                        return art;
                    }
                }
                // Reached only when the query returned no rows.
                art.msgRespuesta = "No se encuentra " + elCodigo;
            }
            catch (Exception ex)
            {
                art.msgRespuesta = "No se pudo cargar la lista de busqueda. \r\n" + ex.Message;
            }

            return art;
        }

        /// <summary>
        /// Full-detail load by code (LIKE match), optionally against another connection string. An
        /// empty code returns a model holding only the message; everything else is delegated to
        /// cargarArticuloSQL.
        /// </summary>
        public mdlArticulo buscarArticuloDetalle(string elCodigo, string cadenaConexion = "")
        {
            limpiar();
            if (elCodigo == "")
            {
                return new mdlArticulo { msgRespuesta = "No se recibió filtro" };
            }

            string sql = "select *  from articulos where codigo like '" + sqlTexto(elCodigo) + "'";

            return cargarArticuloSQL(sql, cadenaConexion);

        }

        /// <summary>
        /// Shared row-to-model mapper for the select * queries of buscarArticuloDetalle,
        /// obtenerArticuloFechaInventario and obtenerArticulo. Only the first row is mapped, and
        /// satisfactorio is set true after every column is read; a missing column or any exception
        /// outside the inner try blocks falls to the outer catch, which returns the model with the
        /// error message and without setting satisfactorio here.
        /// </summary>
        private mdlArticulo cargarArticuloSQL(string sql, string cadenaConexion = "")
        {
            mdlArticulo art = new mdlArticulo();
            try
            {
                // GetData4 receives the connection string; callers that were given none pass ''.
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData4(sql, cadenaConexion)))
                {
                    while (dtr.Read())
                    {
                        art.codigo = dtr["codigo"].ToString();
                        art.descripcion = dtr["descripcion"].ToString();
                        art.descripcionCorta = dtr["desc_Corta"].ToString();
                        art.catalogo = dtr["idCatalogo"].ToString();
                        art.tipo = dtr["tipo"].ToString();
                        art.departamento = dtr["departamento"].ToString();
                        art.claveUnidad = dtr["claveUnidad"].ToString();
                        art.claveProducto = dtr["claveProd"].ToString();

                        art.marca = dtr["marca"].ToString();
                        art.modelo = dtr["modelo"].ToString();
                        art.subModelo = dtr["submodelo"].ToString();
                        art.anios = dtr["anos"].ToString();
                        art.fabricante = dtr["fabricante"].ToString();
                        art.especificacion1 = dtr["especificacion1"].ToString();
                        art.especificacion2 = dtr["especificacion2"].ToString();
                        
                        art.unidadMinima = dtr["udCompra"].ToString();
                        art.unidadMaxima = dtr["udMax"].ToString();
                        art.talla = dtr["talla"].ToString();
                        // Convert.ToDecimal accepts any numeric column type but throws on NULL;
                        // the catch keeps whatever the model held.
                        try
                        {
                            art.caducidadenDias = Convert.ToDecimal(dtr["caduca"]);
                        }
                        catch { }
                        art.notas = dtr["notas"].ToString();
                        art.notasEmergentes = dtr["notasEmergentes"].ToString();
                        art.ubicacion = dtr["ubicacion"].ToString();
                        art.ubicacion2 = dtr["ubicacion2"].ToString();

                        art.oferta = dtr["oferta"].ToString();
                        // Throughout, (value as Nullable<T>) ?? default turns DBNull, and any
                        // stored type other than exactly T, into false or 0 instead of throwing.
                        art.esDescuentoUnidad = (dtr["descxunidad"] as Nullable<bool>) ?? false;
                        art.lleve = (dtr["lleve"] as Nullable<decimal>) ?? 0;
                        art.pague = (dtr["pague"] as Nullable<decimal>) ?? 0;

                        art.descuentoVenta1 = (dtr["descVenta"] as Nullable<decimal>) ?? 0;
                        art.descuentoCompra1 = (dtr["descCompra1"] as Nullable<decimal>) ?? 0;
                        art.descuentoCompra2 = (dtr["descCompra2"] as Nullable<decimal>) ?? 0;
                        art.descuentoCompra3 = (dtr["descCompra3"] as Nullable<decimal>) ?? 0;

                        art.conIvaCompra1 = (dtr["civaCompra"] as Nullable<bool>) ?? false;
                        art.tasaIvaCompra1 = (dtr["ivaCompra"] as Nullable<decimal>) ?? 0;
                        art.tasaIvaCompra2 = (dtr["ivaCompra2"] as Nullable<decimal>) ?? 0;
                        art.conIva1 = (dtr["iva"] as Nullable<bool>) ?? false;
                        art.tasaIva1 = (dtr["tasa"] as Nullable<decimal>) ?? 0;
                        art.tasaIva2 = (dtr["tasa2"] as Nullable<decimal>) ?? 0;

                        // precio goes through Convert.ToDecimal rather than an as cast, so it
                        // survives a non-decimal column type; only a NULL or unconvertible value
                        // is skipped.
                        try
                        {
                            art.precioA = Convert.ToDecimal(dtr["precio"]);
                        }
                        catch { }

                        art.precioB = (dtr["preciovta"] as Nullable<decimal>) ?? 0;
                        art.precioC = (dtr["preciovta2"] as Nullable<decimal>) ?? 0;
                        art.precioD = (dtr["preciovta3"] as Nullable<decimal>) ?? 0;
                        art.precioE = (dtr["preciovta4"] as Nullable<decimal>) ?? 0;

                        art.precioCotizado = (dtr["precioCotizado"] as Nullable<decimal>) ?? 0;

                        art.utilidad1 = (dtr["utmayoreo"] as Nullable<decimal>) ?? 0;
                        art.utilidad2 = (dtr["utmenudeo"] as Nullable<decimal>) ?? 0;
                        art.utilidad3 = (dtr["ut3"] as Nullable<decimal>) ?? 0;
                        art.utilidad4 = (dtr["ut4"] as Nullable<decimal>) ?? 0;
                        art.montoUtilidadB = (dtr["montoutB"] as Nullable<decimal>) ?? 0;
                        art.montoUtilidadC = (dtr["montoutC"] as Nullable<decimal>) ?? 0;
                        art.montoUtilidadD = (dtr["montoutD"] as Nullable<decimal>) ?? 0;
                        art.montoUtilidadE = (dtr["montoutE"] as Nullable<decimal>) ?? 0;
                        art.esAutUtilidadB = (dtr["autb"] as Nullable<bool>) ?? false;
                        art.esAutUtilidadC = (dtr["autc"] as Nullable<bool>) ?? false;
                        art.esAutUtilidadD = (dtr["autd"] as Nullable<bool>) ?? false;
                        art.esAutUtilidadE = (dtr["aute"] as Nullable<bool>) ?? false;

                        art.moneda = dtr["moneda"].ToString();

                        try
                        {
                            art.garantiaProveedor = Convert.ToDecimal(dtr["garantiap"]);
                        }
                        catch { }
                        try
                        {
                            art.garantiaCliente = Convert.ToDecimal(dtr["garantiac"]);
                        }
                        catch { }
                        
                        art.esPase = (dtr["pase"] as Nullable<bool>) ?? false;
                        // cantPases, idProveedor and the employee ids must be stored as 32-bit
                        // integers to be read; other integer widths come through as 0.
                        art.cantidadPases = (dtr["cantPases"] as Nullable<int>) ?? 0;
                        art.idProveedor = (dtr["idProveedor"] as Nullable<int>) ?? 0; ;

                        art.esSugerido = (dtr["sugerir"] as Nullable<bool>) ?? false;
                        art.esSeriado = (dtr["seriado"] as Nullable<bool>) ?? false;
                        art.esCompuesto = (dtr["compuesto"] as Nullable<bool>) ?? false;
                        art.estatusBaja = (dtr["baja"] as Nullable<bool>) ?? false;
                        art.esAGranel = (dtr["agranel"] as Nullable<bool>) ?? false;
                        art.contenido = (dtr["contenido"] as Nullable<decimal>) ?? 0;

                        art.existencia = (dtr["existencia"] as Nullable<decimal>) ?? 0;
                        art.minimo = (dtr["minimo"] as Nullable<decimal>) ?? 0;
                        art.maximo = (dtr["maximo"] as Nullable<decimal>) ?? 0;
                        art.reorden = (dtr["reorden"] as Nullable<decimal>) ?? 0;

                        // The 01/01/2000 fallback is set before the cast, so a NULL or non-date
                        // fechainv leaves that date in place. The string reads as 1 January under
                        // both day-first and month-first cultures.
                        try
                        {
                            art.fechaInventario = DateTime.Parse("01/01/2000");
                            art.fechaInventario = (DateTime)dtr["fechainv"];
                        }
                        catch { }
                        art.usuarioInventario = (dtr["idempleadoinv"] as Nullable<int>) ?? 0;

                        // Same fallback as the try blocks, reached through as and ?? instead of a
                        // caught exception.
                        art.fechaAlta = ((dtr["fechaa"] as Nullable<DateTime>)) ?? Convert.ToDateTime("01/01/2000");
                        art.usuarioAlta = (dtr["idEmpleadoA"] as Nullable<int>) ?? 0;
                        art.fechaBaja = ((dtr["fechab"] as Nullable<DateTime>)) ?? Convert.ToDateTime("01/01/2000");
                        art.usuarioBaja = (dtr["idEmpleadoB"] as Nullable<int>) ?? 0;
                        try
                        {
                            art.fechaInicio = DateTime.Parse("01/01/2000");
                            art.fechaInicio = (DateTime)dtr["fechai"];
                        }
                        catch { }
                        try
                        {
                            art.fechaVenta = DateTime.Parse("01/01/2000");
                            art.fechaVenta = (DateTime)dtr["fechav"];
                        }
                        catch { }
                        try
                        {
                            art.fechaCompra = DateTime.Parse("01/01/2000");
                            art.fechaCompra = (DateTime)dtr["fechac"];
                        }
                        catch { }
                        art.dimension = dtr["dimension"].ToString();
                        art.peso = (dtr["peso"] as Nullable<decimal>) ?? 0;
                        art.unidadPeso = dtr["udsPeso"].ToString();
                        // demanda is read via its text, so any numeric type works; TryParse leaves
                        // 0 when the text is empty or not a whole number, e.g. '2.5'.
                        Int32.TryParse(dtr["demanda"].ToString(), out Int32 demanda);
                        art.demanda = demanda;
                        // The costing method text passes through clsUtilerias.esNulo with 'Ultimo
                        // costo' as its second argument.
                        art.metodoCosteo = clsUtilerias.esNulo(dtr["m_costeo"].ToString(), "Ultimo costo");
                        art.color = dtr["color"].ToString();
                        art.colorTexto = dtr["colorTexto"].ToString();
                        // Kept as text here, unlike the ulong from obtenerIdProductoWoo; a NULL
                        // becomes ''.
                        art.idProductoWoo = dtr["idProductoWoo"].ToString();

                        art.satisfactorio = true;
                        return art;
                    }
                    // The no-row message names clsGlobales.Current.N_Articulo, not the searched
                    // code.
                    art.msgRespuesta = "No se encuentra " + clsGlobales.Current.N_Articulo;
                }
            }
            catch (Exception ex)
            {
                art.msgRespuesta = "No se pudo cargar la lista de busqueda. \r\n" + ex.Message;
            }
            return art;
        }

        /// <summary>
        /// Reads an offer's status, two volume thresholds and two prices from tblofertas by name
        /// (LIKE). A blank name returns null; otherwise a model comes back, left with its defaults
        /// when no row matches or partly filled when a read fails midway, and holding the last
        /// row's values when several match.
        /// </summary>
        public mdlOferta consultarOferta(string oferta)
        {
            if (oferta.Trim() == "")
                return null;

            mdlOferta ofer = new mdlOferta();
            string sql = "select [status], volumen2, precio2, volumen1, precio1 from tblofertas where oferta like '" + sqlTexto(oferta) + "'";
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {
                        // NULL prices and volumes become '0' text before Convert.ToDecimal, which
                        // parses with the current culture's number format.
                        ofer.precio1 = Convert.ToDecimal(clsUtilerias.esNulo(dtr["precio1"].ToString(), "0"));
                        ofer.precio2 = Convert.ToDecimal(clsUtilerias.esNulo(dtr["precio2"].ToString(), "0"));
                        ofer.volumen1 = Convert.ToDecimal(clsUtilerias.esNulo(dtr["volumen1"].ToString(), "0"));
                        ofer.volumen2 = Convert.ToDecimal(clsUtilerias.esNulo(dtr["volumen2"].ToString(), "0"));
                        ofer.estatus = (dtr["status"] as Nullable<bool>) ?? false;
                    }
                }
            }
            catch { }
            return ofer;
        }

        /// <summary>
        /// Counts units given free under a buy-lleve-pay-pague deal. Example: 7 units at 3-for-2
        /// gives Floor(7/3) = 2 full groups and 1 leftover; 2×2 + 1 = 5 are paid, so 2 are free.
        /// </summary>
        public decimal obtenerArticulosDescontados(decimal kantidad, decimal lleve, decimal pague)
        {
            decimal vatd, vatd2, vardest;
            vatd = 0;
            vardest = 0;
            // lleve ≤ pague means nothing is free; this return also keeps a zero lleve out of the
            // division whenever pague is zero or more.
            if (lleve <= pague)
                return 0;
            // Fewer than lleve units skips the math and leaves the result at 0.
            if (lleve <= kantidad)
            {
                vatd = Math.Floor(kantidad / lleve);
                vatd2 = kantidad - (lleve * vatd);
                vardest = pague * vatd + vatd2;
                vardest = kantidad - vardest;
            }
            return vardest;
        }

        /// <summary>
        /// Hands out the next pase number from the counter in table otros: reads idpase, adds one,
        /// writes it back and returns it. With no row, a NULL counter (read as '0') or a failed
        /// read, the number written and returned is 1.
        /// </summary>
        public int obtenerIdPase()
        {
            string sql = "select idpase from otros";
            int IDPASE = 1;
            try
            {
                using (DataTableReader dtr = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    while (dtr.Read())
                    {
                        // If otros holds more than one row, the last row read decides the number.
                        IDPASE = Convert.ToInt32(clsUtilerias.esNulo(dtr["idpase"].ToString(), "0")) + 1;
                    }
                }
            }
            catch { }
            // The update has no where clause, so every row of otros receives the value; it runs
            // whether or not the read succeeded, and its result is not checked.
            clsConexion.EjecutarComando("update otros set idpase = " + IDPASE.ToString(), false);
            return IDPASE;
        }

        /// <summary>
        /// Net purchase cost from precioA: three cascaded purchase discounts, then the second tax
        /// on the discounted amount and the first tax on that sum plus the second tax. Both rates
        /// count only when conIvaCompra1 is set. Example: price 100, discounts 0.10, 0, 0, rate2 0,
        /// rate1 0.16: subtotal 90, first tax 14.4 before clsUtilerias.fTotalesD, total 90 plus
        /// whatever fTotalesD makes of 14.4.
        /// </summary>
        public decimal obtenerPrecioCompraNeto(mdlArticulo art)
        {
            decimal ivaNeto = 0, ivaCompra2 = 0;
            if (art.conIvaCompra1)
            {
                ivaNeto = art.tasaIvaCompra1;
                ivaCompra2 = art.tasaIvaCompra2;
            }

            decimal iva1, iva2, subt;
            decimal desc1 = art.descuentoCompra1;
            decimal desc2 = art.descuentoCompra2;
            decimal desc3 = art.descuentoCompra3;

            // Discounts are fractions multiplied in sequence, so 0.10 then 0.05 leaves 0.855 of
            // the price, not 0.85.
            subt = art.precioA * ((decimal)1 - desc1) * ((decimal)1 - desc2) * ((decimal)1 - desc3);
            iva2 = clsUtilerias.fTotalesD(subt * ivaCompra2);
            iva1 = clsUtilerias.fTotalesD((subt + iva2) * ivaNeto);
            return subt + iva2 + iva1;
        }

        /// <summary>
        /// Sales-side counterpart: picks the price for elPrecio, applies descuentoVenta1, then the
        /// two sales taxes when conIva1 is set, with no fTotalesD step. Example: precioB 200,
        /// discount 0.05, tasa2 0, tasa 0.16: 190 + 0 + 30.4 = 220.4.
        /// </summary>
        public decimal obtenerPrecioRegularNeto(mdlArticulo art, enumPrecioBase elPrecio)
        {
            decimal ivaNeto = 0, ivaCompra2 = 0;
            if (art.conIva1)
            {
                ivaNeto = art.tasaIva1;
                ivaCompra2 = art.tasaIva2;
            }

            decimal iva1, iva2, subt;
            decimal desc1 = art.descuentoVenta1;
            decimal elPre;
            switch (elPrecio)
            {
                case enumPrecioBase.A:
                    elPre = art.precioA;
                    break;
                case enumPrecioBase.B:
                    elPre = art.precioB;
                    break;
                case enumPrecioBase.C:
                    elPre = art.precioC;
                    break;
                case enumPrecioBase.D:
                    elPre = art.precioD;
                    break;
                case enumPrecioBase.E:
                    elPre = art.precioE;
                    break;
                // Enum values outside A to E fall back to precioE.
                default:
                    elPre = art.precioE;
                    break;
            }

            subt = elPre * ((decimal)1 - desc1);
            iva2 = subt * ivaCompra2;
            iva1 = (subt + iva2) * ivaNeto;
            return subt + iva2 + iva1;
        }

        /// <summary>
        /// Gross list price for a code and price level, read through buscarArticuloSimple. The
        /// lookup's satisfactorio is not checked, so a missing code or failed read yields whatever
        /// price a freshly built model holds. Levels other than A to D return precioE.
        /// </summary>
        public decimal obtenerPrecioBruto(string codigoArt, enumPrecioBase elPrecio)
        {
            mdlArticulo art;
            art = buscarArticuloSimple(codigoArt);
            switch (elPrecio)
            {
                case enumPrecioBase.A:
                    return art.precioA;
                case enumPrecioBase.B:
                    return art.precioB;
                case enumPrecioBase.C:
                    return art.precioC;
                case enumPrecioBase.D:
                    return art.precioD;
                default:
                    return art.precioE;
            }
        }

        public mdlArticulo obtenerArticuloFechaInventario()
        {
            // The active, non-composite article with the oldest fechainv; TOP 1 keeps only that
            // row.
            string sql = "select TOP 1 * from articulos where (compuesto = 0) and (baja = 0) ORDER BY FECHAinv asc";
            return cargarArticuloSQL(sql, "");
        }

        public mdlArticulo obtenerArticulo(string codigoArt, string cadenaConexion = "")
        {
            // Unlike the other code lookups this uses =, so % and _ in the code are literal
            // characters.
            string sql = "select * from articulos where codigo = '" + sqlTexto(codigoArt) + "'";
            return cargarArticuloSQL(sql, cadenaConexion);
        }

        /// <summary>
        /// Same arithmetic as obtenerArticulosDescontados, with early returns and a catch that
        /// turns any arithmetic failure into 0. Example: 10 units at 4-for-3 gives 2 groups and 2
        /// leftovers; 3×2 + 2 = 8 paid, result 2.
        /// </summary>
        public decimal obtenerCantidadDescuento(decimal cantidad, decimal lleve, decimal pague)
        {
            if (lleve <= pague)
                return 0;
            if (lleve > cantidad)
                return 0;
            try
            {
                decimal vatd = Math.Floor(cantidad / lleve);
                decimal vatd2 = cantidad - (lleve * vatd);

                return cantidad - (pague * vatd + vatd2);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Reads the compuesto flag of the first LIKE match; no row gives false. There is no try
        /// here, so a query error or a NULL flag (Convert.ToBoolean on DBNull) throws to the
        /// caller.
        /// </summary>
        public bool esCompuesto(string codigoArt)
        {
            string sql = "select compuesto from articulos where codigo like '" + sqlTexto(codigoArt) + "'";
            using (DataTableReader dtr = new DataTableReader(clsConexion.GetData4(sql, "")))
            {
                while (dtr.Read())
                {
                    return Convert.ToBoolean(dtr["compuesto"]);
                }
            }
            return false;
        }

        /// <summary>
        /// True when the LIKE query returns at least one row; a null table from GetData4 counts as
        /// not found.
        /// </summary>
        public bool existeArticulo(string codigoArt)
        {
            string sql = "select codigo from articulos where codigo like '" + sqlTexto(codigoArt) + "'";
            DataTable dtr = clsConexion.GetData4(sql, "");
            if (dtr == null)
            {
                return false;
            }
            if (dtr.Rows.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists enumTipoArt names in the order Enum.GetValues gives them, by underlying value,
        /// swapping MateriaPrima for the label 'Materia prima'.
        /// </summary>
        public List<string> obtenerTiposArticulos()
        {
            List<string> listaLugares = new List<string>();
            foreach (enumTipoArt ds in Enum.GetValues(typeof(enumTipoArt)))
            {
                if (ds.ToString() == "MateriaPrima")
                {
                    listaLugares.Add("Materia prima");
                    continue;
                }
                listaLugares.Add(ds.ToString());
            }
            return listaLugares;
        }

        /// <summary>
        /// Expands a model-year entry into a comma list of two-digit years. A single year keeps its
        /// last two digits; a range start-end is keyed on the digit counts of its two sides, and a
        /// range crossing a century is handled by pushing the end past 99. Example: '98-03' gives
        /// 98,99,00,01,02,03. Malformed input returns null or the text as typed, depending on its
        /// shape.
        /// </summary>
        internal string expanderAnios(string cadena)
        {
            string anioFin = "", anioIni1 = "";
            string anioFin1 = cadena;
            // Empty input beeps and returns null.
            if (cadena.Length == 0)
            {
                Console.Beep();
                return null;
            }
            if (!cadena.Contains("-"))
            {
                if (!cadena.Contains(","))
                {
                    // A single year: '2015' and '15' both give '15'; any other digit count beeps
                    // and returns the input as typed, since anioFin1 still holds the original
                    // text.
                    cadena = clsUtilerias.soloNumeros(cadena);
                    if (cadena.Length == 4 || cadena.Length == 2)
                    {
                        anioFin = cadena.Substring(cadena.Length - 2, 2);
                    }
                    else
                    {
                        anioFin = anioFin1;
                        Console.Beep();
                        return anioFin;
                    }
                }
                else
                {
                    // A list with commas but no dash is returned untouched after a beep.
                    anioFin = anioFin1;
                    Console.Beep();
                    return anioFin;
                }
            }
            else
            {
                // Only the first dash splits; each side keeps its digits via
                // clsUtilerias.soloNumeros, and the two lengths are joined as text, so '1998-03'
                // yields the key '42'. A side of ten or more digits makes a three-character key
                // and ends in the default case.
                anioIni1 = clsUtilerias.soloNumeros(cadena.Substring(0, cadena.IndexOf("-")));
                anioFin1 = clsUtilerias.soloNumeros(cadena.Substring(cadena.IndexOf("-") + 1));
                String largoIni = (anioIni1.Length).ToString();
                String largoFin = (anioFin1.Length).ToString();
                String combinacion = largoIni + largoFin;

                switch (combinacion)
                {
                    // An empty start returns the end side as-is.
                    case "02":
                        anioFin = anioFin1;
                        return anioFin;
                    // An empty end returns the start side as-is.
                    case "20":
                        anioFin = anioIni1;
                        return anioFin;
                    // '21': the lone end digit borrows the start's tens digit, so '95-8' becomes
                    // 95 to 98. If that falls below the start, a leading 1 moves it past 99:
                    // '95-2' becomes 95 to 192, listed 95,96,...,99,00,...,92.
                    case "21":
                        anioFin1 = (anioIni1.Substring(0, 1)) + anioFin1;
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;
                    // '22': '98-03' compares 98 with 3 and turns the end into '103', giving 98 to
                    // 103.
                    case "22":
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;
                    // '24': the four-digit end is cut to its last two digits, then handled like
                    // '22', so '98-2003' matches '98-03'.
                    case "24":
                        anioFin1 = anioFin1.Substring(anioFin1.Length - 2, 2);
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;
                    // '04' and '40' mirror '02' and '20': the lone side comes back with all four
                    // digits, not cut to two.
                    case "04":
                        anioFin = anioFin1;
                        return anioFin;
                    case "40":
                        anioFin = anioIni1;
                        return anioFin;
                    // '44': both sides are cut to two digits, so '1998-2003' becomes 98 to 103.
                    case "44":
                        anioFin1 = (anioFin1.Substring(anioFin1.Length - 2, 2));
                        anioIni1 = anioIni1.Substring(anioIni1.Length - 2, 2);
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;
                    // '42': only the start is cut, so '1998-03' behaves like '98-03'.
                    case "42":
                        anioIni1 = (anioIni1.Substring(anioIni1.Length - 2, 2));
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;
                    // '41': the start is cut first and then lends its tens digit to the end, so
                    // '1995-8' becomes 95 to 98.
                    case "41":
                        anioIni1 = (anioIni1.Substring(anioIni1.Length - 2, 2));
                        anioFin1 = (anioIni1.Substring(0, 1)) + anioFin1;
                        if ((Convert.ToInt32(anioIni1)) > (Convert.ToInt32(anioFin1)))
                        {
                            anioFin1 = "1" + anioFin1;
                        }
                        break;

                    // Any other key, such as '11' from '1-2' or '00' from a bare '-', returns null
                    // without a beep.
                    default:
                        anioFin = null;
                        return anioFin;
                }
                string anioRango = "";
                // Walks every integer from start to end; values over 99 keep their last two digits
                // and values under 10 get a leading zero. In each case that breaks out of the
                // switch the start is at most 99 and the end is at least the start, so the loop
                // runs at least once.
                for (int i = (Convert.ToInt32(anioIni1)); i <= (Convert.ToInt32(anioFin1)); i++)
                {
                    if (i > 99)
                    {
                        anioRango = anioRango + (i.ToString().Substring(i.ToString().Length - 2, 2)) + ",";
                    }
                    else
                    {
                        if (i < 10)
                        {
                            anioRango = anioRango + "0" + (i.ToString()) + ",";
                        }
                        else
                        {
                            anioRango = anioRango + (i.ToString()) + ",";
                        }
                    }
                }
                // Drops the trailing comma left by the last pass.
                anioRango = anioRango.Substring(0, (anioRango.Length - 1));
                anioFin = anioRango;
            }

            return anioFin;
        }

        /// <summary>
        /// Checks a model before insert, stopping at the first failure with its message: non-blank
        /// code up to 30 characters, non-blank description up to 100, short description up to 50,
        /// non-blank catalog, contenido above zero, and lleve above pague when the per-unit
        /// discount is on. It also edits the model it is given.
        /// </summary>
        private bool validarArticulo(mdlArticulo articulo, out string msgRespuesta)
        {
            if (articulo == null)
            {
                msgRespuesta = "Registro nulo.";
                return false;
            }
            if (articulo.codigo.Trim() == "")
            {
                msgRespuesta = "Código vacío.";
                return false;
            }
            // Length limits count the raw text, surrounding spaces included, while the blank tests
            // trim first.
            if (articulo.codigo.Length > 30)
            {
                msgRespuesta = "Código demasiado grande.";
                return false;
            }
            if (articulo.descripcion.Trim() == "")
            {
                msgRespuesta = "Descripción vacía.";
                return false;
            }
            if (articulo.descripcion.Length > 100)
            {
                msgRespuesta = "Descrpción demasiado grande.";
                return false;
            }
            // Quotes in the description are doubled on the caller's object, after its length
            // check, so afterwards it holds the doubled form; guardarNuevoArticulo relies on this
            // and splices descripcion without sqlTexto.
            articulo.descripcion = articulo.descripcion.Replace("'", "''");
            if (articulo.descripcionCorta.Length > 50)
            {
                msgRespuesta = "Descripción corta demasiado grande.";
                return false;
            }

            if (articulo.catalogo.Trim() == "")
            {
                msgRespuesta = "Catálogo vacío.";
                return false;
            }
            if (articulo.contenido <= 0)
            {
                msgRespuesta = "Contenido debe ser mayor a cero.";
                return false;
            }
            // Matches the lleve ≤ pague early return in the discount calculators, which would
            // otherwise give 0 free units.
            if (articulo.esDescuentoUnidad)
            {
                if (articulo.lleve <= articulo.pague)
                {
                    msgRespuesta = "Introduzca descuento por unidad válido e intente de nuevo.";
                    return false;
                }
            }
            // A blank weight unit is replaced with 'n/a' instead of failing.
            if (articulo.unidadPeso.Trim() == "")
            {
                articulo.unidadPeso = "n/a";
            }

            msgRespuesta = "";
            return true;
        }

        /// <summary>
        /// Inserts a validated article. An empty controlador is taken from the current connection
        /// and chooses the date syntax; the return value and msgRespuesta report validation
        /// failure, command failure or success. The column list and the value sequence below are
        /// matched by position, so a column added to one must be added at the same place in the
        /// other.
        /// </summary>
        internal bool guardarNuevoArticulo(mdlArticulo articulo, out string msgRespuesta, string cadenaConexion = "", string controlador = "")
        {
            if (!validarArticulo(articulo, out msgRespuesta))
                return false;

            if (controlador == "")
                controlador = clsConexion.miConexion.controlador;

            string sql;
            sql = "insert into articulos (udspeso,fechai,fecham,codigo,desc_corta,descripcion,caduca,color,colortexto,cantpases,minimo,maximo,reorden,ModuloM,PrecioM,idempleadom,existencia,precio,preciovta,preciovta2,preciovta3,preciovta4,descventa,desccompra1,desccompra2,desccompra3,utmayoreo,utmenudeo,ut3,ut4,lleve,pague,tasa,tasa2,ivacompra2,ivacompra,contenido,m_costeo,Moneda,OFERTA,Tipo,demanda,garantiaP,garantiaC,idcatalogo,departamento,idproveedor,talla,especificacion1,especificacion2,udcompra,udMAX,subModelo,modelo,marca,ANOS,peso,ubicacion,ubicacion2,notas,compuesto,autoPrecioCompuesto,descxunidad,seriado,pase,sugerir,agranel,iva,civacompra,montoutb,montoutc,montoutd,montoute,autb,autc,autd,aute,preciocotizado,claveProd,claveUnidad,dimension,baja,idEmpleadoA) values('" + sqlTexto(articulo.unidadPeso);
            // MS Access takes #MM/dd/yyyy# literals and now(); any other controller gets
            // convert(..., 103), which reads dd/mm/yyyy, and getdate(). Only the date of
            // fechaInicio is kept, while fecham gets the server's current time.
            if (controlador == "MS Access")
            {
                sql += "',#" + articulo.fechaInicio.ToString("MM/dd/yyyy") + "#, now()";
            }
            else
            {
                sql += "',convert(datetime, '" + articulo.fechaInicio.ToString("dd/MM/yyyy") + "',103), getdate()";
            }

            // descripcion skips sqlTexto here because validarArticulo has already doubled its
            // quotes.
            sql += ",'" + sqlTexto(articulo.codigo) + "','" + sqlTexto(articulo.descripcionCorta) + "','" + articulo.descripcion + "'," + articulo.caducidadenDias.ToString();
            sql += ",'" + sqlTexto(articulo.color) + "','" + sqlTexto(articulo.colorTexto) + "'," + articulo.cantidadPases.ToString();
            sql += "," + articulo.minimo.ToString() + "," + articulo.maximo.ToString() + "," + articulo.reorden.ToString();
            sql += ",'" + sqlTexto(articulo.moduloModifica) + "'," + articulo.precioModifica.ToString() + "," + articulo.usuarioModifica.ToString();
            // Numbers are written with ToString() under the current culture, so their text carries
            // that culture's decimal separator into the SQL.
            sql += "," + articulo.existencia.ToString();
            sql += "," + articulo.precioA.ToString() + "," + articulo.precioB.ToString() + "," + articulo.precioC.ToString() + "," + articulo.precioD.ToString() + "," + articulo.precioE.ToString();
            sql += "," + articulo.descuentoVenta1.ToString() + "," + articulo.descuentoCompra1.ToString() + "," + articulo.descuentoCompra2.ToString() + "," + articulo.descuentoCompra3.ToString();
            sql += "," + articulo.utilidad1.ToString() + "," + articulo.utilidad2.ToString() + "," + articulo.utilidad3.ToString() + "," + articulo.utilidad4.ToString();
            sql += "," + articulo.lleve.ToString() + "," + articulo.pague.ToString();
            sql += "," + articulo.tasaIva1.ToString() + "," + articulo.tasaIva2.ToString() + "," + articulo.tasaIvaCompra2.ToString() + "," + articulo.tasaIvaCompra1.ToString();
            sql += "," + articulo.contenido.ToString();
            // demanda, both warranties, idProveedor and peso are written as quoted text; each of
            // the following lines begins by closing the previous line's quote.
            sql += ",'" + sqlTexto(articulo.metodoCosteo) + "','" + sqlTexto(articulo.moneda) + "','" + sqlTexto(articulo.oferta) + "','" + sqlTexto(articulo.tipo) + "','" + articulo.demanda.ToString();
            sql += "','" + articulo.garantiaProveedor.ToString() + "','" + articulo.garantiaCliente.ToString();
            sql += "','" + sqlTexto(articulo.catalogo) + "','" + sqlTexto(articulo.departamento) + "','" + articulo.idProveedor.ToString();
            sql += "','" + sqlTexto(articulo.talla) + "','" + sqlTexto(articulo.especificacion1) + "','" + sqlTexto(articulo.especificacion2);
            sql += "','" + sqlTexto(articulo.unidadMinima) + "','" + sqlTexto(articulo.unidadMaxima);
            sql += "','" + sqlTexto(articulo.subModelo) + "','" + sqlTexto(articulo.modelo) + "','" + sqlTexto(articulo.marca) + "','" + sqlTexto(articulo.anios);
            sql += "','" + articulo.peso.ToString() + "','" + sqlTexto(articulo.ubicacion) + "','" + sqlTexto(articulo.ubicacion2) + "','" + sqlTexto(articulo.notas) + "'";
            // Flags become 1 or 0 via Convert.ToInt32; estatusBaja true writes baja = 1, which the
            // 'Baja' listing filter picks up.
            sql += "," + Convert.ToInt32(articulo.esCompuesto).ToString() + "," + Convert.ToInt32(articulo.autoPrecioCompuesto).ToString();
            sql += "," + Convert.ToInt32(articulo.esDescuentoUnidad).ToString() + "," + Convert.ToInt32(articulo.esSeriado).ToString();
            sql += "," + Convert.ToInt32(articulo.esPase).ToString() + "," + Convert.ToInt32(articulo.esSugerido).ToString();
            sql += "," + Convert.ToInt32(articulo.esAGranel).ToString() + "," + Convert.ToInt32(articulo.conIva1).ToString() + "," + Convert.ToInt32(articulo.conIvaCompra1).ToString();
            sql += "," + articulo.montoUtilidadB.ToString() + "," + articulo.montoUtilidadC.ToString() + "," + articulo.montoUtilidadD.ToString() + "," + articulo.montoUtilidadE.ToString();
            sql += "," + Convert.ToInt32(articulo.esAutUtilidadB).ToString() + "," + Convert.ToInt32(articulo.esAutUtilidadC).ToString() + "," + Convert.ToInt32(articulo.esAutUtilidadD).ToString() + "," + Convert.ToInt32(articulo.esAutUtilidadE).ToString();
            sql += "," + articulo.precioCotizado.ToString();
            sql += ",'" + sqlTexto(articulo.claveProducto) + "','" + sqlTexto(articulo.claveUnidad) + "','" + sqlTexto(articulo.dimension) + "'";
            // usuarioAlta fills idEmpleadoA; fechaa is not in the column list.
            sql += "," + Convert.ToInt32(articulo.estatusBaja).ToString() + "," + articulo.usuarioAlta.ToString() + ")";

            // The second argument here is the connection string; the baja/alta methods call
            // EjecutarComando with false instead.
            if (!clsConexion.EjecutarComando(sql, cadenaConexion))
            {
                msgRespuesta = "No se pudo insertar registro.";
                return false;
            }
            msgRespuesta = "Operación satisfactoria.";
            return true;
        }

        /// <summary>
        /// Rewrites nearly every column of the rows matching codigoArtViejo, which also lets the
        /// code itself change. There is no validarArticulo call, so descripcion gets sqlTexto here.
        /// Returns false for a null model, otherwise the command's result; fechaa, idEmpleadoA,
        /// fechab, idempleadob, idProductoWoo and the inventory fields are left as they were.
        /// </summary>
        internal bool guardarModificadoArticulo(string codigoArtViejo, mdlArticulo nuevoArt, string cadenaConexion = "", string controlador = "")
        {
            if (nuevoArt == null)
                return false;

            if (controlador == "")
                controlador = clsConexion.miConexion.controlador;

            string sql;
            sql = "update articulos set udspeso = '" + sqlTexto(nuevoArt.unidadPeso) + "',peso = " + nuevoArt.peso.ToString();
            // Same date handling as the insert: an Access literal and now(), else style 103 and
            // getdate().
            if (controlador == "MS Access")
            {
                sql += ",FECHAI = #" + nuevoArt.fechaInicio.ToString("MM/dd/yyyy") + "#,fecham = now()";
            }
            else
            {
                sql += ",FECHAI = convert(datetime, '" + nuevoArt.fechaInicio.ToString("dd/MM/yyyy") + "',103), fecham =  getdate()";
            }

            sql += ",codigo = '" + sqlTexto(nuevoArt.codigo) + "',desc_corta = '" + sqlTexto(nuevoArt.descripcionCorta) + "',descripcion = '" + sqlTexto(nuevoArt.descripcion) + "'";
            sql += ",caduca = " + nuevoArt.caducidadenDias.ToString() + ",cantpases = " + nuevoArt.cantidadPases.ToString();
            sql += ",existencia = " + nuevoArt.existencia.ToString() + ",contenido =" + nuevoArt.contenido.ToString();
            sql += ",minimo = " + nuevoArt.minimo.ToString() + ",maximo = " + nuevoArt.maximo.ToString() + ",reorden = " + nuevoArt.reorden.ToString();
            sql += ",ModuloM = '" + sqlTexto(nuevoArt.moduloModifica) + "',PrecioM = " + nuevoArt.precioModifica.ToString() + ",idempleadom = " + nuevoArt.usuarioModifica.ToString();
            sql += ",preciocotizado = " + nuevoArt.precioCotizado.ToString();
            sql += ",precio = " + nuevoArt.precioA.ToString() + ",preciovta = " + nuevoArt.precioB.ToString() + ",preciovta2 = " + nuevoArt.precioC.ToString() + ",preciovta3 = " + nuevoArt.precioD.ToString() + ",preciovta4 = " + nuevoArt.precioE.ToString();
            sql += ",descventa = " + nuevoArt.descuentoVenta1.ToString();
            sql += ",desccompra1 = " + nuevoArt.descuentoCompra1.ToString() + ",desccompra2 = " + nuevoArt.descuentoCompra2.ToString() + ",desccompra3 = " + nuevoArt.descuentoCompra3.ToString();
            sql += ",utmayoreo = " + nuevoArt.utilidad1.ToString() + ",utmenudeo = " + nuevoArt.utilidad2.ToString() + ",ut3 = " + nuevoArt.utilidad3.ToString() + ",ut4 = " + nuevoArt.utilidad4.ToString();
            sql += ",descxunidad = " + Convert.ToInt32(nuevoArt.esDescuentoUnidad).ToString() + ",lleve = " + nuevoArt.lleve.ToString() + ",pague = " + nuevoArt.pague.ToString();
            sql += ",OFERTA = '" + sqlTexto(nuevoArt.oferta) + "'";
            sql += ",tasa = " + nuevoArt.tasaIva1.ToString() + ",tasa2 = " + nuevoArt.tasaIva2.ToString() + ",ivacompra2 = " + nuevoArt.tasaIvaCompra2.ToString() + ",ivacompra = " + nuevoArt.tasaIvaCompra1.ToString();
            sql += ",m_costeo = '" + sqlTexto(nuevoArt.metodoCosteo) + "',Moneda = '" + sqlTexto(nuevoArt.moneda) + "',Tipo = '" + sqlTexto(nuevoArt.tipo) + "'";
            sql += ",demanda = " + nuevoArt.demanda.ToString() + ",idcatalogo = '" + sqlTexto(nuevoArt.catalogo) + "',idproveedor = " + nuevoArt.idProveedor.ToString();
            sql += ",talla = '" + sqlTexto(nuevoArt.talla) + "',color = '" + sqlTexto(nuevoArt.color) + "',colortexto = '" + sqlTexto(nuevoArt.colorTexto) + "'";
            sql += ",especificacion1 = '" + sqlTexto(nuevoArt.especificacion1) + "',especificacion2 = '" + sqlTexto(nuevoArt.especificacion2) + "'";
            sql += ",udcompra = '" + sqlTexto(nuevoArt.unidadMinima) + "',udMAX = '" + sqlTexto(nuevoArt.unidadMaxima) + "'";
            sql += ",subModelo = '" + sqlTexto(nuevoArt.subModelo) + "',modelo = '" + sqlTexto(nuevoArt.modelo) + "',marca = '" + sqlTexto(nuevoArt.marca) + "',ANOS = '" + sqlTexto(nuevoArt.anios) + "'";
            sql += ",departamento = '" + sqlTexto(nuevoArt.departamento) + "',ubicacion = '" + sqlTexto(nuevoArt.ubicacion) + "',ubicacion2 = '" + sqlTexto(nuevoArt.ubicacion2) + "',notas = '" + sqlTexto(nuevoArt.notas) + "'";
            sql += ",compuesto = " + Convert.ToInt32(nuevoArt.esCompuesto).ToString() + ",seriado = " + Convert.ToInt32(nuevoArt.esSeriado).ToString();
            sql += ",pase =  " + Convert.ToInt32(nuevoArt.esPase).ToString() + ",sugerir =  " + Convert.ToInt32(nuevoArt.esSugerido).ToString();
            sql += ",agranel = " + Convert.ToInt32(nuevoArt.esAGranel).ToString() + ",iva = " + Convert.ToInt32(nuevoArt.conIva1).ToString() + ",civacompra = " + Convert.ToInt32(nuevoArt.conIvaCompra1).ToString();
            sql += ",montoutb = " + nuevoArt.montoUtilidadB.ToString() + ",montoutc = " + nuevoArt.montoUtilidadC.ToString() + ",montoutd = " + nuevoArt.montoUtilidadD.ToString() + ",montoute = " + nuevoArt.montoUtilidadE.ToString();
            sql += ",autb = " + Convert.ToInt32(nuevoArt.esAutUtilidadB).ToString() + ",autc = " + Convert.ToInt32(nuevoArt.esAutUtilidadC).ToString() + ",autd = " + Convert.ToInt32(nuevoArt.esAutUtilidadD).ToString() + ",aute = " + Convert.ToInt32(nuevoArt.esAutUtilidadE).ToString();
            sql += ",autoPrecioCompuesto = " + Convert.ToInt32(nuevoArt.autoPrecioCompuesto).ToString();
            sql += ",garantiap = " + nuevoArt.garantiaProveedor.ToString() + ",garantiac = " + nuevoArt.garantiaCliente.ToString();
            sql += ",claveProd = '" + sqlTexto(nuevoArt.claveProducto) + "',claveUnidad = '" + sqlTexto(nuevoArt.claveUnidad) + "',dimension = '" + sqlTexto(nuevoArt.dimension) + "'";
            sql += ",baja = " + Convert.ToInt32(nuevoArt.estatusBaja).ToString();
            // Being a LIKE on the old code, the where clause updates every row it matches.
            sql += " where codigo like '" + sqlTexto(codigoArtViejo) + "'";

            return clsConexion.EjecutarComando(sql, cadenaConexion);
        }

        /// <summary>
        /// Links an article to a product id by code (LIKE) and returns the command's result.
        /// </summary>
        internal bool actualizarLinkWoo(string codigoArt, int idProductoWoo)
        {
            return clsConexion.EjecutarComando("update articulos set idProductoWoo = " + idProductoWoo.ToString() + " where codigo like '" + sqlTexto(codigoArt) + "'", "");
        }

        /// <summary>
        /// Reprices every detail row tagged with this offer, names compared case-insensitively.
        /// Their cantidad values are summed; if volumen2 is non-zero and reached, all get precio2,
        /// else if volumen1 is reached they get precio1, else each returns to its list price for
        /// precioCliente. Example: volumen1 6 at 90, volumen2 12 at 80, rows of 5 and 4: total 9
        /// gives 90. Returns false for an empty table or a blank or inactive offer, true otherwise.
        /// </summary>
        public bool aplicarOferta(string oferta, DataTable dtDetalle, enumPrecioBase precioCliente, decimal montoMinimoRetenido, decimal tasaISR, decimal tasaIVARetenido)
        {
            if (dtDetalle.Rows.Count <= 0)
                return false;
            mdlOferta ofer = consultarOferta(oferta);
            if (ofer == null)
                return false;
            if (!ofer.estatus)
                return false;

            decimal kantidad;
            kantidad = 0;
            // A NULL or non-decimal cantidad adds 0 to the total.
            using (DataTableReader dtr = new DataTableReader(dtDetalle))
            {
                while (dtr.Read())
                {
                    if (dtr["oferta"].ToString().ToUpper() == oferta.ToUpper())
                    {
                        kantidad += (dtr["cantidad"] as Nullable<decimal>) ?? 0;
                    }
                }
            }

            // volumen2 = 0 disables the higher tier; volumen1 has no such check, so a zero
            // volumen1 applies precio1 to any non-negative total.
            if (ofer.volumen2 != 0)
            {
                if (kantidad >= ofer.volumen2)
                {
                    foreach (System.Data.DataRow dtr in dtDetalle.Rows)
                    {
                        if (dtr["oferta"].ToString().ToUpper() == oferta.ToUpper())
                        {
                            dtr["precio"] = ofer.precio2;
                            recalcularImporteDetalle(dtr, montoMinimoRetenido, tasaISR, tasaIVARetenido);
                        }
                    }
                    return true;
                }

            }
            if (kantidad >= ofer.volumen1)
            {
                foreach (System.Data.DataRow dtr in dtDetalle.Rows)
                {
                    if (dtr["oferta"].ToString().ToUpper() == oferta.ToUpper())
                    {
                        dtr["precio"] = ofer.precio1;
                        recalcularImporteDetalle(dtr, montoMinimoRetenido, tasaISR, tasaIVARetenido);
                    }
                }
                return true;
            }
            // Below both thresholds, prices fall back to each row's list price, one database
            // lookup per row.
            foreach (System.Data.DataRow dtr in dtDetalle.Rows)
            {
                if (dtr["oferta"].ToString().ToUpper() == oferta.ToUpper())
                {
                    dtr["precio"] = obtenerPrecioBruto(dtr["codigo"].ToString(), precioCliente);
                    recalcularImporteDetalle(dtr, montoMinimoRetenido, tasaISR, tasaIVARetenido);
                }
            }
            return true;
        }

        /// <summary>
        /// Recomputes the money columns of one detail row. cantDesc units are free and the rest get
        /// the descuento1 fraction; iva2 applies to the subtotal and iva1 to subtotal plus that
        /// tax, only when conIVA is set. Example: 3 at 100, cantDesc 1, descuento1 0.10: bruto 300,
        /// discount 2×100×0.10 + 100 = 120, subtotal 180; with iva1 0.16, iva2 0 and no
        /// withholding, importe is 208.8. Columns are read by direct cast, so each must hold
        /// decimal or bool values.
        /// </summary>
        public void recalcularImporteDetalle(DataRow dtr, decimal montoMinimoRetenido, decimal tasaISR, decimal tasaIVARetenido)
        {
            decimal totalBruto = (decimal)dtr["cantidad"] * (decimal)dtr["precio"];
            decimal montoDesc = (((decimal)dtr["cantidad"] - (decimal)dtr["cantDesc"]) * (decimal)dtr["precio"] * (decimal)dtr["descuento1"]);
            montoDesc += (decimal)dtr["cantDesc"] * (decimal)dtr["precio"];
            decimal subtotal = totalBruto - montoDesc;
            decimal monto2, ivaNeto, montoIVARetenido;
            montoIVARetenido = 0;
            decimal montoISR;
            montoISR = 0;
            // montoIVA1 receives the iva1 amount (monto2) and montoIVA2 the iva2 amount (ivaNeto),
            // whatever the local names suggest.
            if ((bool)dtr["conIVA"])
            {
                ivaNeto = subtotal * (decimal)dtr["iva2"];
                monto2 = (subtotal + ivaNeto) * (decimal)dtr["iva1"];
            }
            else
            {
                monto2 = 0;
                ivaNeto = 0;
            }
            dtr["totalBruto"] = totalBruto;
            dtr["montoDescto1"] = montoDesc;
            dtr["montoIVA1"] = monto2;
            dtr["montoIVA2"] = ivaNeto;

            // IVA withholding applies only from montoMinimoRetenido upward; ISR withholding
            // applies to every subtotal.
            if (subtotal >= montoMinimoRetenido)
            {
                montoIVARetenido = subtotal * tasaIVARetenido;
            }
            // A decimal overflow in the ISR product is caught and leaves montoISR at 0.
            try
            {
                montoISR = subtotal * tasaISR;
            }
            catch { }
            dtr["totalBruto"] = totalBruto;
            dtr["montoDescto1"] = montoDesc;
            dtr["subtotal"] = subtotal;
            dtr["montoIVA1"] = monto2;
            dtr["montoIVA2"] = ivaNeto;
            dtr["montoIVARetenido"] = montoIVARetenido;
            dtr["montoISR"] = montoISR;
            // importe is the subtotal plus both taxes minus both withholdings.
            dtr["importe"] = subtotal + monto2 + ivaNeto - montoIVARetenido - montoISR;
        }

        /// <summary>
        /// Records the prices in history through clsHistorialPrecio, then overwrites the five price
        /// columns. A failed history write stops before the update; a failed update leaves the
        /// history entry already written.
        /// </summary>
        public bool guardarNuevosPreciosVenta(mdlArticulo nuevoArt, int idDocto, string concepto, out string msgRespuesta, string cadenaConexion = "")
        {
            clsHistorialPrecio hst = new clsHistorialPrecio();
            if (!hst.agregarHistorial(idDocto, concepto, nuevoArt, cadenaConexion))
            {
                msgRespuesta = "No se pudo agregar historial de precio.";
                return false;
            }
            // Matches the code with =, not LIKE, so only that exact code changes.
            if (clsConexion.EjecutarComando("update articulos set precio = " + nuevoArt.precioA.ToString() + ", precioVta = " + nuevoArt.precioB.ToString() + ", precioVta2 = " + nuevoArt.precioC.ToString() + ", precioVta3 = " + nuevoArt.precioD.ToString() + ", precioVta4 = " + nuevoArt.precioE.ToString() + " where codigo = '" + sqlTexto(nuevoArt.codigo) + "'", cadenaConexion))
            {
                msgRespuesta = "Operación satisfactoria";
                return true;
            }
            msgRespuesta = "No se pudo actualizar precios por comando.";
            return false;
        }

        /// <summary>
        /// Marks an article inactive (baja = 1) with the current user and time. It refuses users
        /// below access level 3, codes buscarArticuloSimple cannot load, and any article whose
        /// existencia is not exactly zero, negative stock included. The outcome text goes to the
        /// msgRespuesta field.
        /// </summary>
        public bool dardeBajaArticulo(string codigoArt)
        {
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                msgRespuesta = "Nivel insuficiente para esta operación.";
                return false;
            }
            mdlArticulo art = buscarArticuloSimple(codigoArt);
            if (art == null)
            {
                msgRespuesta = "No existe código " + codigoArt;
                return false;
            }
            // A missing code or failed lookup arrives here as satisfactorio false, and
            // buscarArticuloSimple's message is passed on.
            if (!art.satisfactorio)
            {
                msgRespuesta = art.msgRespuesta;
                return false;
            }
            if (art.existencia != 0)
            {
                msgRespuesta = "No se puede dar de baja debido a que su existencia no es cero.";
                return false;
            }

            string sql;
            sql = "update ARTICULOS set baja = 1, idempleadob = " + clsGlobales.Current.s_Usuario.idUsuario.ToString();
            // The date function follows the current connection's controller; this method takes no
            // controlador parameter.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql += ", fechab = now()";
            }
            else
            {
                sql += ", fechab = getdate()";
            }
            sql += " where codigo like '" + sqlTexto(codigoArt) + "'";
            if (clsConexion.EjecutarComando(sql, false))
            {
                msgRespuesta = "Se ha dado de baja código " + codigoArt + " satisfactoriamente.";
                return true;
            }
            msgRespuesta = "Error sql no se pudo dar de baja código " + codigoArt;
            return false;
        }

        /// <summary>
        /// Reactivates an article (baja = 0) under the same access-level and lookup checks as
        /// dardeBajaArticulo but with no stock check; fechab and idempleadob keep their previous
        /// values.
        /// </summary>
        public bool dardeAltaArticulo(string codigoArt)
        {
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                msgRespuesta = "Nivel insuficiente para esta operación.";
                return false;
            }
            mdlArticulo art = buscarArticuloSimple(codigoArt);
            if (art == null)
            {
                msgRespuesta = "No existe código " + codigoArt;
                return false;
            }
            if (!art.satisfactorio)
            {
                msgRespuesta = art.msgRespuesta;
                return false;
            }
            if (clsConexion.EjecutarComando("update ARTICULOS set baja = 0 where codigo like '" + sqlTexto(codigoArt) + "'", false))
            {
                msgRespuesta = "Se ha dado de alta código " + codigoArt + " satisfactoriamente.";
                return true;
            }
            msgRespuesta = "Error sql no se pudo dar de alta código " + codigoArt;
            return false;
        }

        /// <summary>
        /// This method and the six after it each return one lookup table, sorted, straight from
        /// GetData3 with no error handling in this class.
        /// </summary>
        public DataTable obtenerUbicaciones()
        {
            return clsConexion.GetData3("select ubicacion from tblUbicaciones order by ubicacion");
        }

        public DataTable obtenerDepartamentos()
        {
            return clsConexion.GetData3("select departamento, descripcion from departamentos order by departamento");
        }

        public DataTable obtenerColores()
        {
            return clsConexion.GetData3("select colorTexto, color, notas from tblColores order by colorTexto");
        }

        public DataTable obtenerMedidas()
        {
            return clsConexion.GetData3("select talla from tblTallas order by talla");
        }

        public DataTable obtenerEspecificaciones1()
        {
            return clsConexion.GetData3("select especificacion from tblEspecificaciones1 order by especificacion");
        }

        public DataTable obtenerEspecificaciones2()
        {
            return clsConexion.GetData3("select especificacion from tblEspecificaciones2 order by especificacion");
        }

        public DataTable obtenerMarcas()
        {
            return clsConexion.GetData3("select marca from tblMarcas order by marca");
        }

        /// <summary>
        /// Models of one brand, matched with LIKE, so % or _ in marca act as wildcards.
        /// </summary>
        public DataTable obtenerModelos(string marca)
        {
            return clsConexion.GetData3("select modelo from tblModelos where marca like '" + sqlTexto(marca) + "' order by modelo");
        }

        /// <summary>
        /// Submodels filtered by both brand and model, each by LIKE.
        /// </summary>
        public DataTable obtenerSubModelos(string marca, string modelo)
        {
            return clsConexion.GetData3("select submodelo from tblSubModelos where marca like '" + sqlTexto(marca) + "' and modelo like '" + sqlTexto(modelo) + "' order by subModelo");
        }
        #endregion
    }
}

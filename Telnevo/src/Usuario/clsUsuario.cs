/*
 * Reads and writes employee rows in the empleados table: loading one employee, listing and
 * searching employees, creating, updating, deactivating, reactivating and deleting them, and
 * reading single columns such as user name, mail, password or commission rates. Loading by id and
 * login by user name and password both go through cargarUsuarioSQL, which maps the first matching
 * row onto an mdlUsuario: personal data, mail credentials, schedule, pay and many m_ permission
 * flags. Most methods report their outcome through the msgRespuesta and satisfactorio properties
 * as well as their return value, so the caller reads those right after the call. Writes build SQL
 * text by concatenation, pass text values through textoSQL to double single quotes, and run it
 * with clsConexion.EjecutarComando. Delete, activate and deactivate first check the session user
 * held in clsGlobales.Current.s_Usuario.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using Telnevo.Globales;
using System.Data.SqlClient;

namespace Telnevo.Usuario
{
    public class clsUsuario
    {
        /// <summary>
        /// Text describing the last outcome. No method clears it at the start of a call, so a call
        /// that returns without setting it (quitarContrasena on success, the list queries,
        /// guardarCredencialUsuario) leaves the previous call's message in place.
        /// </summary>
        public string msgRespuesta { get; set; }
        /// <summary>
        /// Set only by cargarUsuario and cargarUsuarioSQL: true once a row has been mapped, false
        /// when there is no row or an error occurs. Every other method reports success through its
        /// return value and leaves this unchanged.
        /// </summary>
        public bool satisfactorio { get; set; }

        /// <summary>
        /// Carga los datos del usuario
        /// </summary>
        /// <param name="IdUsuario"></param>
        /// <returns></returns>
        public mdlUsuario cargarUsuario(int IdUsuario)
        {
            // IdUsuario is an int, so concatenating it into the query can only add digits and an
            // optional minus sign.
            try
            {
                // *********** CARGAR CONEXIÓN DEL CORREO DEL USUARIO **********
                string queryCorreo = "select * from empleados where id = " + IdUsuario.ToString();

                // cargarUsuarioSQL sets msgRespuesta and satisfactorio itself and returns null
                // when there is no row or an error, so its result is passed straight back. The
                // catch below only sees exceptions that escape it, such as one thrown while
                // constructing the mdlUsuario before its own try starts.
                return cargarUsuarioSQL(queryCorreo);

            }
            catch (Exception error)
            {
                // Replaces any message left by an earlier call and adds the exception text after a
                // line break.
                this.msgRespuesta = "Error, Al consultar conexión a correo.\r\n" + error.Message;
            }

            // Reached only after the catch above. It gives the same failure signal as
            // cargarUsuarioSQL: satisfactorio false and a null result.
            this.satisfactorio = false;
            return null;
        }
        /// <summary>
        /// Carga la información del usuario mediante la consulta proporcionada
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private mdlUsuario cargarUsuarioSQL (string sql, string cadenaConexion = "", List<OleDbParameter> parametros = null)
        {
            // Created before the try and returned only after a row has been read. When there is no
            // row or an error, the caller gets null rather than this empty object.
            mdlUsuario objUsuario = new mdlUsuario();

            try
            {
                // cadenaConexion and parametros are passed to GetData4 unchanged. cargarUsuario
                // uses the defaults ("" and null). validarUsuario passes two OleDbParameters that
                // fill the ? placeholders by position. The reader wraps an in-memory DataTable,
                // and the using block disposes it on every return path.
                using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData4(sql, cadenaConexion, parametros)))
                {
                    // The loop body ends in a return, so only the first row is mapped and any
                    // further matching rows are ignored. With no rows the loop is skipped and the
                    // "no record" message below is set.
                    while (lectura.Read())
                    {
                        // The direct (int) cast needs the id column to hold a boxed Int32. Any
                        // other numeric type throws InvalidCastException, which ends the load in
                        // the outer catch. The later numeric columns use Convert, which accepts
                        // any convertible type.
                        objUsuario.idUsuario = (int)lectura["id"];
                        // Convert.ToInt32 throws on DBNull. Because this line is not wrapped in
                        // its own try, a null nivel makes the whole load return null.
                        objUsuario.nivelAcceso = Convert.ToInt32(lectura["nivel"]);
                        // ToString on DBNull gives "", so a null text column becomes an empty
                        // string. A column name that is absent from the result throws, and outside
                        // the small try blocks that ends the whole load.
                        objUsuario.nombreCompleto = lectura["nombre"].ToString();
                        objUsuario.nombreUsuario = lectura["usuario"].ToString();
                        objUsuario.cargo = lectura["cargo"].ToString();
                        objUsuario.rfc = lectura["rfc"].ToString();
                        objUsuario.curp = lectura["curp"].ToString();
                        objUsuario.imss = lectura["imss"].ToString();
                        // Wrapped on its own, so a missing or unreadable email column leaves
                        // correo at its mdlUsuario default and the load continues.
                        try
                        {
                            objUsuario.correo = lectura["email"].ToString();
                        }
                        catch { };
                        objUsuario.notas = lectura["notas"].ToString();
                        objUsuario.contrasena = lectura["clave"].ToString();
                        // Información del correo del empleado

                        objUsuario.credencialCorreo.servidor = lectura["c_servidor"].ToString();
                        // The port stays text. clsUtilerias.esNulo is given "0" as the fallback,
                        // and guardarCredencialUsuario, modificarUsuario and nuevoUsuario write
                        // this same text back between quotes.
                        objUsuario.credencialCorreo.puerto = clsUtilerias.esNulo(lectura["c_Puerto"].ToString(), "0");
                        // Each boolean mail setting has its own try, and ConvertirABool is given
                        // false as the default. An unreadable c_SSL column therefore does not stop
                        // c_usarCredencialPredeterminada or the rest of the row from loading.
                        try
                        {
                            objUsuario.credencialCorreo.SSL = clsUtilerias.ConvertirABool(lectura["c_SSL"].ToString(), false);
                        }
                        catch { }
                        try
                        {
                            objUsuario.credencialCorreo.usarCredencialPredeterminada = clsUtilerias.ConvertirABool(lectura["c_usarCredencialPredeterminada"].ToString(), false);
                        }
                        catch { }
                        // Mail user, password and default message come from the c_ columns. They
                        // are the values guardarCredencialUsuario and modificarUsuario write back.
                        objUsuario.credencialCorreo.correo = lectura["c_usuario"].ToString();
                        objUsuario.credencialCorreo.contrasena = lectura["c_contrasena"].ToString();
                        objUsuario.credencialCorreo.msgPredeterminado = lectura["c_mensaje"].ToString();

                        objUsuario.credencialCorreo.nombre = lectura["c_nombre"].ToString();
                        // A flag is raised only when the column's text, lowercased, equals "true",
                        // which is how a boolean or bit value prints. Null prints as "" and does
                        // not match. estatusBaja is never set to false here, so otherwise it keeps
                        // its mdlUsuario default.
                        if (lectura["baja"].ToString().ToLower() == "true")
                            objUsuario.estatusBaja = true;

                        objUsuario.moduloInicial = lectura["moduloInicial"].ToString();
                        // The alta date and the id of the user who created the row share one try.
                        // If fechaa is null or cannot be converted, the exception skips
                        // idEmpleadoA too and both keep their defaults.
                        try
                        {
                            objUsuario.fechaAlta = Convert.ToDateTime(lectura["fechaa"]);
                            objUsuario.idUsuarioAlta = Convert.ToInt32(lectura["idEmpleadoA"]);
                        }
                        catch { };
                        // Same pairing for baja. An employee who was never deactivated usually has
                        // a null fechab, so fechaBaja and idUsuarioBaja stay at their defaults
                        // without aborting the load.
                        try
                        {
                            objUsuario.fechaBaja = Convert.ToDateTime(lectura["fechab"]);
                            objUsuario.idUsuarioBaja = Convert.ToInt32(lectura["idEmpleadoB"]);
                        }
                        catch { };
                        // Unlike the pairs above, fechaNac and fechai are not wrapped. A null or
                        // unconvertible value in either ends the load in the outer catch, and the
                        // method returns null.
                        objUsuario.fechaNacimiento = Convert.ToDateTime(lectura["fechaNac"]);
                        objUsuario.fechaInicio = Convert.ToDateTime(lectura["fechai"]);
                        try
                        {
                            // Both times are converted through their text form, so the parse
                            // follows the current culture. They share one try, so a failing
                            // entrada also leaves hrSalida unset.
                            objUsuario.hrEntrada = Convert.ToDateTime(lectura["entrada"].ToString());
                            objUsuario.hrSalida = Convert.ToDateTime(lectura["salida"].ToString());
                        }
                        catch { }
                        // Each money and percentage value has its own try, so one null column only
                        // leaves that single property at its default.
                        try
                        {
                            objUsuario.sueldo = Convert.ToDecimal(lectura["sueldo"]);
                        }
                        catch { }
                        try
                        {
                            objUsuario.saldo = Convert.ToDecimal(lectura["saldo"]);
                        }
                        catch { }
                        try
                        {
                            objUsuario.porcentajeComisionClientesPropios = Convert.ToDecimal(lectura["comisionClientes"]);
                        }
                        catch { }
                        try
                        {
                            objUsuario.porcentajeComisionClientesOtros = Convert.ToDecimal(lectura["comisionOtros"]);
                        }
                        catch { }
                        objUsuario.calle = lectura["calle"].ToString();
                        objUsuario.numeroCasa = lectura["numero"].ToString();
                        objUsuario.colonia = lectura["colonia"].ToString();
                        objUsuario.ciudad = lectura["ciudad"].ToString();
                        objUsuario.estado = lectura["estado"].ToString();
                        objUsuario.pais = lectura["pais"].ToString();
                        objUsuario.codigoPostal = lectura["codPostal"].ToString();
                        objUsuario.telefono1 = lectura["numTel1"].ToString();
                        objUsuario.telefono2 = lectura["numTel2"].ToString();
                        objUsuario.telMovil = lectura["telmovil"].ToString();

                        // Permisos de sesión sobre acceso a módulos
                        objUsuario.permisoModificarFechaPago = false;
                        // Permission flags use three patterns. Some are set to false and then
                        // raised by the text "true"; some are only raised, so they otherwise keep
                        // the mdlUsuario default; others go through ConvertirABool with false as
                        // the default.
                        if (lectura["m_ModificarFechaPago"].ToString().ToLower() == "true")
                            objUsuario.permisoModificarFechaPago = true;

                        // ConvertirABool is given the column's text and false as the value to use
                        // when that text cannot be read as a boolean.
                        objUsuario.permisoEliminarPagos = clsUtilerias.ConvertirABool(lectura["m_eliminarPagos"].ToString(), false);

                        objUsuario.permisoCompras = false;
                        if (lectura["m_Compras"].ToString().ToLower() == "true")
                            objUsuario.permisoCompras = true;
                        // restringirCotizacionesAjenas is a restriction, not a grant, but
                        // modificarUsuario and nuevoUsuario store it as 0/1 like the permission
                        // flags.
                        objUsuario.restringirCotizacionesAjenas = clsUtilerias.ConvertirABool(lectura["m_rESTRINGIRcOTIZACIONES"].ToString(), false);
                        if (lectura["m_Cotizaciones"].ToString().ToLower() == "true")
                            objUsuario.permisoCotizacion = true;
                        if (lectura["m_PermisoModificarCotizacion"].ToString().ToLower() == "true")
                            objUsuario.permisoAdministradorModificarCotizacion = true;
                        if (lectura["m_ptovta"].ToString().ToLower() == "true")
                            objUsuario.permisoPuntoVenta = true;
                        if (lectura["m_imprimirPreventa"].ToString().ToLower() == "true")
                            objUsuario.permisoImprimirPreventa = true;
                        // This flag is inverted: it starts as true and only the text "false" turns
                        // it off. A null or empty m_imprimirLeyendaPreventa therefore leaves the
                        // legend printing on.
                        objUsuario.permisoImprimirLeyendaPreventa = true;
                        if (lectura["m_imprimirLeyendaPreventa"].ToString().ToLower() == "false")
                            objUsuario.permisoImprimirLeyendaPreventa = false;
                        // ocultarPrecio and the two flags after it alter how sales behave rather
                        // than granting a module, but they are read with the same "true" text
                        // test.
                        if (lectura["m_ocultarPrecio"].ToString().ToLower() == "true")
                            objUsuario.ocultarPrecio = true;
                        if (lectura["m_cerrarSesionVtaPendiente"].ToString().ToLower() == "true")
                            objUsuario.cerrarSesionGuardarVtaPendiente = true;
                        if (lectura["m_RestringirCambioVendedor"].ToString().ToLower() == "true")
                            objUsuario.RestringirCambioUsuarioVta = true;
                        if (lectura["m_permisoVentaPendiente"].ToString().ToLower() == "true")
                            objUsuario.permisoVentaPendiente = true;
                        if (lectura["m_permisoArtComun"].ToString().ToLower() == "true")
                            objUsuario.permisoArticuloComun = true;
                        if (lectura["m_vtapasoapaso"].ToString().ToLower() == "true")
                            objUsuario.ventaPasoAPaso = true;
                        if (lectura["m_Ventas"].ToString().ToLower() == "true")
                            objUsuario.permisoVenta = true;
                        objUsuario.permisoDevolucionesVenta = clsUtilerias.ConvertirABool(lectura["m_DevsVta"].ToString(), false);
                        if (lectura["mostrarMU"].ToString().ToLower() == "true")
                            objUsuario.permisoMargenUtilidad = true;
                        if (lectura["m_EntregaVenta"].ToString().ToLower() == "true")
                            objUsuario.permisoEntregarVenta = true;
                        if (lectura["m_RepartoComisiones"].ToString().ToLower() == "true")
                            objUsuario.permisoRepartoComisiones = true;
                        if (lectura["m_facturas"].ToString().ToLower() == "true")
                            objUsuario.permisoFactura = true;
                        // Inverted like the preventa legend: permisoTimbrar is on unless the
                        // column text is exactly "false" in any letter case.
                        objUsuario.permisoTimbrar = true;
                        if (lectura["m_Timbrar"].ToString().ToLower() == "false")
                            objUsuario.permisoTimbrar = false;
                        objUsuario.permisoNotasCredito = clsUtilerias.ConvertirABool(lectura["m_NotasCredito"].ToString(), false);
                        if (lectura["m_empleados"].ToString().ToLower() == "true")
                            objUsuario.permisoUsuarios = true;
                        if (lectura["m_respaldar"].ToString().ToLower() == "true")
                            objUsuario.solicitarRespaldoBD = true;

                        try
                        {
                            objUsuario.porcentajeComisionClientesPropios = Convert.ToDecimal(lectura["comisionClientes"]);

                        }
                        catch { }
                        try
                        {
                            objUsuario.porcentajeComisionClientesOtros = Convert.ToDecimal(lectura["comisionOtros"]);
                        }
                        catch { }

                        if (lectura["m_RepartoComisiones"].ToString().ToLower() == "true")
                            objUsuario.permisoRepartoComisiones = true;
                        if (lectura["m_relojEmp"].ToString().ToLower() == "true")
                            objUsuario.permisoRelojEmpleados = true;
                        if (lectura["m_Clientes"].ToString().ToLower() == "true")
                            objUsuario.permisoClientes = true;
                        if (lectura["m_modificarsaldo"].ToString().ToLower() == "true")
                            objUsuario.permisoModificarSaldo = true;
                        if (lectura["m_sobrepasarlimitecredito"].ToString().ToLower() == "true")
                            objUsuario.permisoSobrePasarLimiteCredito = true;
                        if (lectura["m_relojcte"].ToString().ToLower() == "true")
                            objUsuario.permisoRelojClientes = true;
                        if (lectura["m_Proveedores"].ToString().ToLower() == "true")
                            objUsuario.permisoProveedores = true;
                        if (lectura["m_compras"].ToString().ToLower() == "true")
                            objUsuario.permisoCompras = true;
                        if (lectura["m_ordenes"].ToString().ToLower() == "true")
                            objUsuario.permisoOrdenesCompra = true;
                        if (lectura["m_Articulos"].ToString().ToLower() == "true")
                            objUsuario.permisoArticulos = true;
                        if (lectura["m_arts_no_reg"].ToString().ToLower() == "true")
                            objUsuario.permisoAgregarArtsNoRegistrados = true;
                        if (lectura["mod_precio"].ToString().ToLower() == "true")
                            objUsuario.permisoModificarPrecio = true;
                        if (lectura["mod_descto"].ToString().ToLower() == "true")
                            objUsuario.permisoModificarDescuento = true;
                        if (lectura["m_crearArticulos"].ToString().ToLower() == "true")
                            objUsuario.permisoCrearArticulos = true;
                        objUsuario.permisoKioscoPrecio = false;
                        if (lectura["m_KioscoPrecio"].ToString().ToLower() == "true")
                            objUsuario.permisoKioscoPrecio = true;
                        objUsuario.permisoExportarArticulosEmpresas = false;
                        if (lectura["m_ExportarArtsEmpresas"].ToString().ToLower() == "true")
                            objUsuario.permisoExportarArticulosEmpresas = true;
                        if (lectura["m_movmerc"].ToString().ToLower() == "true")
                            objUsuario.permisoMovimientosArticulos = true;
                        if (lectura["m_agregarInv"].ToString().ToLower() == "true")
                            objUsuario.permisoAgregarInventario = true;
                        // tipoMovimientoMercancia is plain text kept as read, not a flag.
                        // modificarUsuario and nuevoUsuario write it back between quotes.
                        objUsuario.tipoMovimientoMercancia = lectura["tipoMovimientoMercancia"].ToString();
                        if (lectura["m_servicios"].ToString().ToLower() == "true")
                            objUsuario.permisoServicios = true;
                        if (lectura["m_servicioRealizado"].ToString().ToLower() == "true")
                            objUsuario.permisoEditarServicioRealizado = true;
                        if (lectura["m_servicioRefacciones"].ToString().ToLower() == "true")
                            objUsuario.permisoEditarRefaccionesServicio = true;
                        if (lectura["m_servicioArchivos"].ToString().ToLower() == "true")
                            objUsuario.permisoEditarArchivosServicio = true;
                        // permisoCaja is reset to false before the test, so an object reused
                        // across loads cannot keep a value from an earlier row.
                        objUsuario.permisoCaja = false;
                        if (lectura["m_Caja"].ToString().ToLower() == "true")
                            objUsuario.permisoCaja = true;
                        // The cash register sub-permissions use ConvertirABool with false as the
                        // default, so an unreadable value denies them.
                        objUsuario.permisoCortes = clsUtilerias.ConvertirABool(lectura["m_CorteCaja"].ToString(), false);
                        objUsuario.permisoEliminarCorteActual = clsUtilerias.ConvertirABool(lectura["m_eliminarCorte"].ToString(), false);
                        objUsuario.permisoAbrirCajon = clsUtilerias.ConvertirABool(lectura["m_ABRIRCAJON"].ToString(), false);
                        objUsuario.permisoSaldoInicial = clsUtilerias.ConvertirABool(lectura["m_Saldoinicial"].ToString(), false);
                        objUsuario.permisoOtrosIngresos = clsUtilerias.ConvertirABool(lectura["m_OtrosIngresos"].ToString(), false);
                        objUsuario.permisoOtrosEgresos = clsUtilerias.ConvertirABool(lectura["m_OtrosEgresos"].ToString(), false);
                        objUsuario.permisoTipoCambio = false;
                        if (lectura["m_Tc"].ToString().ToLower() == "true")
                            objUsuario.permisoTipoCambio = true;
                        if (lectura["m_reportes"].ToString().ToLower() == "true")
                            objUsuario.permisoReportes = true;
                        if (lectura["m_opciones"].ToString().ToLower() == "true")
                            objUsuario.permisoOpciones = true;

                        if (lectura["m_Tareas"].ToString().ToLower() == "true")
                            objUsuario.permisoTareas = true;


                        if (lectura["m_Licencias"].ToString().ToLower() == "true")
                            objUsuario.permisoLicencias = true;

                        // The two publishing flags are reset to false first and then raised only
                        // by the text "true".
                        objUsuario.permisoPublicarFacebook = false;
                        if (lectura["m_facebook"].ToString().ToLower() == "true")
                            objUsuario.permisoPublicarFacebook = true;
                        objUsuario.permisoPublicarWooCommerce = false;
                        if (lectura["m_WooCommerce"].ToString().ToLower() == "true")
                            objUsuario.permisoPublicarWooCommerce = true;
                        if (lectura["m_Cuentasb"].ToString().ToLower() == "true")
                            objUsuario.permisoCuentasBancarias = true;
                        if (lectura["m_MenuTerminalBancaria"].ToString().ToLower() == "true")
                            objUsuario.permisoMenuTerminalBancaria = true;
                        if (lectura["m_Procesos"].ToString().ToLower() == "true")
                            objUsuario.permisoProcesosProduccion = true;
                        if (lectura["m_PLanillasInspeccion"].ToString().ToLower() == "true")
                            objUsuario.permisoPlanillasInspeccion = true;
                        if (lectura["m_Inspecciones"].ToString().ToLower() == "true")
                            objUsuario.permisoInspecciones = true;
                        if (lectura["m_recargas"].ToString().ToLower() == "true")
                            objUsuario.permisoRecargas = true;

                        // restringirModificarLIstasArticulos is another restriction flag read with
                        // the same "true" test. It maps to the m_RestringirQuitarArticulosLista
                        // column in both write methods.
                        if (lectura["m_RestringirQuitarArticulosLista"].ToString().ToLower() == "true")
                            objUsuario.restringirModificarLIstasArticulos = true;

                        // Success is recorded only after every unwrapped column read has
                        // succeeded, just before the populated object is returned.
                        this.msgRespuesta = "Consulta satisfactoria ";
                        this.satisfactorio = true;
                        return objUsuario;
                    }
                    // Reached only when the query returned no rows. After validarUsuario this
                    // means the user name and password pair matched nothing. After cargarUsuario
                    // it means no row has that id, although the same message text is used.
                    this.msgRespuesta = "No hay registro de usuario ó contraseña es incorrecta.";
                }
            }
            catch (Exception Error)
            {
                // Any read or conversion failure outside the small try blocks lands here. The
                // partly filled object is dropped and null is returned below.
                this.msgRespuesta = "Error, Al consultar conexión a usuario.\r\n" + Error.Message;
            }

            this.satisfactorio = false;
            return null;
        }

        /// <summary>
        /// The id arrives as a string and is concatenated only after esNumerico accepts it. On
        /// success the stored password becomes an empty string and msgRespuesta is left unchanged.
        /// </summary>
        internal bool quitarContrasena(string idUsuario)
        {
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                msgRespuesta = "Id no es numerico:" + idUsuario;
                return false;
            }
            return Conexiones.clsConexion.EjecutarComando("update empleados set clave = '' where id = " + idUsuario, "");
        }
        /// <summary>
        /// Only rows with baja = 0 are returned, ordered by name. Rows whose baja is null are not
        /// included, unlike obtenerVendedores, which also accepts null.
        /// </summary>
        public DataTable cargarEmpleadosActivos()
        {
            return Conexiones.clsConexion.GetData("select ID, NOMBRE from empleados where baja = 0 order by nombre");
        }


        #region Obtener Empleados
        /// <summary>
        /// Returns the 30 most recently created employees, newest first by FechaA, with the same
        /// columns that the other list methods return.
        /// </summary>
        public DataTable obtenerTop30NuevosEmpleados()
        {
            string nuevoSQL = "Select top 30 id, nombre, numTel1, usuario, baja From empleados order by FechaA desc";
            DataTable listaNuevos = Conexiones.clsConexion.GetData2(nuevoSQL);

            return listaNuevos;
        }

        /// <summary>
        /// Returns at most 10 employees who appear as IdempleadoA in ventas, one row per employee
        /// thanks to the GROUP BY. Rows are ordered by each employee's latest sale date,
        /// MAX(fechaa), newest first. For example, with sellers whose last sales fell on days 3, 9
        /// and 7 of a month, the rows come back in the order 9, 7, 3.
        /// </summary>
        public DataTable obtenerTop50EmpleadosNuevasVentas()
        {
            string nuevasVentasSql = ("SELECT top 10 convert(int, ventas.IdempleadoA) as id, empleados.nombre, usuario, " +
                                        "empleados.numtel1, empleados.baja FROM ventas inner join empleados on ventas.IdempleadoA = empleados.id " +
                                        "GROUP BY convert(int, ventas.IdempleadoA), empleados.nombre, empleados.usuario, empleados.numtel1, empleados.baja " +
                                        "order by MAX(ventas.fechaa) desc");

            DataTable listaVentas = Conexiones.clsConexion.GetData2(nuevasVentasSql);

            return listaVentas;
        }

        /// <summary>
        /// A null option returns null without querying. Options 0 to 12 each select names whose
        /// first character falls in a pair of letters. For example, 6 appends "where (Nombre like
        /// '[MN]%')" and returns names starting with M or N. Any value outside 0 to 12 returns
        /// null, and names starting with a digit or punctuation match no option.
        /// </summary>
        public DataTable obtenerEmpleadosAbecedario(int? opnAbecedario)
        {
            if (!opnAbecedario.HasValue)
                return null;

            string sqlVariable = "Select id, nombre, numTel1, usuario, baja From empleados";

            if (opnAbecedario != null)
            {
                switch (opnAbecedario)

                {
                    case 0:
                        sqlVariable += " where (Nombre like '[AB]%')";
                        break;
                    case 1:
                        sqlVariable += " where (Nombre like '[CD]%')";
                        break;

                    case 2:
                        sqlVariable += " where (Nombre like '[EF]%')";
                        break;

                    case 3:
                        sqlVariable += " where (Nombre like '[GH]%')";
                        break;
                    case 4:
                        sqlVariable += " where (Nombre like '[IJ]%')";
                        break;

                    case 5:
                        sqlVariable += " where (Nombre like '[KL]%')";
                        break;
                    case 6:
                        sqlVariable += " where (Nombre like '[MN]%')";
                        break;

                    case 7:
                        sqlVariable += " where (Nombre like '[OP]%')";
                        break;

                    case 8:
                        sqlVariable += " where (Nombre like '[QR]%')";
                        break;
                    case 9:
                        sqlVariable += " where (Nombre like '[ST]%')";
                        break;

                    case 10:

                        sqlVariable += " where (Nombre like '[UV]%')";
                        break;
                    case 11:

                        sqlVariable += " where (Nombre like '[WX]%')";
                        break;
                    case 12:

                        sqlVariable += " where (Nombre like '[YZ]%')";
                        break;
                    default:
                        return null;
                }
            }
            else
                return null;
            
            // The letter filter is a SQL LIKE character class, so letter case and accents follow
            // the database's collation, not C#.
            DataTable listaEmpleados = Conexiones.clsConexion.GetData2(sqlVariable);

            return listaEmpleados;
        }

        /// <summary>
        /// Returns the usuario column of the first row with that id. A non-numeric id, a missing
        /// row and an error all return "", so the return value alone cannot tell those cases from a
        /// stored empty user name.
        /// </summary>
        public string obtenerNombreUsuario(string idUsuario)
        {
            try
            {
                if (!clsUtilerias.esNumerico(idUsuario))
                {
                    msgRespuesta = "Id no es numerico:" + idUsuario;
                    return "";
                }
                // The using block disposes the reader even when the return inside the loop leaves
                // early.
                using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select usuario from empleados where id = " + idUsuario)))
                {
                    while (lectura.Read())
                    {
                        return lectura["usuario"].ToString();
                    }
                    msgRespuesta = "No hay registro de usuario " + idUsuario;
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "Error, Al consultar nombre de usuario.\r\n" + error.Message;
            }
            return "";
        }
        /// <summary>
        /// Same pattern as obtenerNombreUsuario, but for the email column. "" is returned on a
        /// non-numeric id, a missing row or an error.
        /// </summary>
        public string obtenerCorreoUsuario(string idUsuario)
        {
            try
            {
                if (!clsUtilerias.esNumerico(idUsuario))
                {
                    msgRespuesta = "Id no es numerico:" + idUsuario;
                    return "";
                }
                using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select email from empleados where id = " + idUsuario)))
                {
                    while (lectura.Read())
                    {
                        return lectura["email"].ToString();
                    }
                    msgRespuesta = "No hay registro de usuario " + idUsuario;
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "Error, Al consultar correo de usuario.\r\n" + error.Message;
            }
            return "";
        }
        /// <summary>
        /// Same pattern again for the stored password text in clave. "" cannot be told apart from a
        /// password that quitarContrasena has blanked.
        /// </summary>
        public string obtenerContrasena(string idUsuario)
        {
            try
            {
                if (!clsUtilerias.esNumerico(idUsuario))
                {
                    msgRespuesta = "Id no es numerico:" + idUsuario;
                    return "";
                }
                using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select clave from empleados where id = " + idUsuario)))
                {
                    while (lectura.Read())
                    {
                        return lectura["clave"].ToString();
                    }
                    msgRespuesta = "No hay registro de usuario " + idUsuario;
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "Error, Al consultar contrasena de usuario.\r\n" + error.Message;
            }
            return "";
        }
        /// <summary>
        /// Returns true as soon as one row has that exact user name. A null name passes the ""
        /// check, textoSQL returns null, and concatenation turns it into '', so the query then
        /// looks for an empty user name.
        /// </summary>
        public bool existeNombreUsuario(string nombreUsuario)
        {
            try
            {
                if (nombreUsuario == "")
                {
                    msgRespuesta = "Nombre Usuario vacío";
                    return false;
                }
                // textoSQL doubles quotes inside the literal. For example, the name it's is sent
                // as 'it''s' and matched as it's.
                using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select usuario from empleados where usuario = '" + textoSQL(nombreUsuario) + "'")))
                {
                    while (lectura.Read())
                    {
                        return true;
                    }
                    msgRespuesta = "No hay registro de usuario " + nombreUsuario;
                }
            }
            catch (Exception error)
            {
                msgRespuesta = "Error, Al consultar nombre de usuario.\r\n" + error.Message;
            }
            return false;
        }
        #endregion

        #region Buscar Empleados
        /// <summary>
        /// The base condition id &lt;&gt; 0 excludes any row with id 0 and lets every later clause
        /// start with " and ".
        /// </summary>
        public DataTable buscarEmpleados(string filtro = "", string estatus = "")
        {
            string sqlVariable = "Select id, nombre, numTel1, usuario, baja, rfc From empleados where id <> 0";

            

                // The four LIKE tests are wrapped in one pair of parentheses, so the status clause
                // added below applies to the whole OR group. For filtro "12" the result is: and
                // (Nombre like '%12%' or usuario like '%12%' or NumTel1 like '%12%' or RFC like
                // '%12%' or Id = 12).
                if (filtro != "")
                {
                    string filtroSql = textoSQL(filtro);
                    sqlVariable += " and (Nombre like '%" + filtroSql + "%' or usuario like '%" + filtroSql + "%' or NumTel1 like '%" + filtroSql + "%' or RFC like '%" + filtroSql + "%'";
                    if (clsUtilerias.esNumerico(filtro))
                    {
                        // Only text that esNumerico accepts is appended unquoted as an exact id
                        // match. Other text just searches the four columns.
                        sqlVariable += " or Id = " + filtro;
                    }
                    sqlVariable += ")";
                }

              // The status text is compared without regard to case: "ACTIVOS" keeps Baja = 0,
              // "BAJA" keeps Baja = 1, and anything else adds no status condition. A null estatus
              // throws at ToUpper, because nothing here catches it.
              if (estatus.ToUpper() == "ACTIVOS")
              {
                  sqlVariable += " and (Baja = 0)";
              }
              else if (estatus.ToUpper() == "BAJA")
              {
                  sqlVariable += " and (Baja = 1)";
              }
            
            sqlVariable += " order by nombre";

            DataTable listaEmpleados = Conexiones.clsConexion.GetData2(sqlVariable);

            return listaEmpleados;
        }
        #endregion

        /// <summary>
        /// Retorna un obj mdlUsuario si coinciden usuario y clave proporcionados
        /// </summary>
        /// <param name="elNombreUsuario"></param>
        /// <param name="laClave"></param>
        /// <returns></returns>
        public mdlUsuario validarUsuario(string elNombreUsuario, string laClave, string cadenaConexion = "")
        {
            // The user name and the password go as parameters, so any text (an e-mail address, a
            // word such as "end") is only compared.
            string queryUsuario = "select * from empleados where usuario = ? and clave = ?";

            // OleDb fills ? placeholders by position, not by the names given to the parameters.
            // The list must therefore keep the user name first and the password second. A null
            // result means the pair did not match or the load failed, and msgRespuesta says which.
            return cargarUsuarioSQL(queryUsuario, cadenaConexion, new List<OleDbParameter> { new OleDbParameter("@usuario", elNombreUsuario), new OleDbParameter("@clave", laClave) });
        }

        /// <summary>
        /// Elimina el usuario proporcionado
        /// </summary>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        internal bool eliminarUsuario(string idUsuario)
        {
            // Checks run in a fixed order (session level at least 4, then permisoUsuarios, then a
            // numeric id), and the first failure sets the message. A level 3 user who has
            // permisoUsuarios gets "Nivel de usuario insuficiente.". The session user must already
            // be set in clsGlobales.Current.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
            {
                msgRespuesta = "Nivel de usuario insuficiente.";
                return false;
            }
            if (!clsGlobales.Current.s_Usuario.permisoUsuarios)
            {
                msgRespuesta = "Sin permiso para acceder a este módulo.";
                return false;
            }
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                msgRespuesta = "Id no es numerico:" + idUsuario;
                return false;
            }
            // Removes the row for good. desactivarUsuario instead marks baja, and that mark can be
            // undone with activarUsuario.
            bool ok = Conexiones.clsConexion.EjecutarComando("delete from empleados where id = " + idUsuario, "");
            if (ok) { msgRespuesta = "Operación satisfactoria."; return ok; }
            else
            {
                msgRespuesta = "No se pudo ejecutar comando.";
                return ok;
            }
        }

        /// <summary>
        /// Activa los datos del usuario proporcionado
        /// </summary>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        internal bool activarUsuario(string idUsuario)
        {
            // Activation needs session level 3, one less than deletion. The same three checks run
            // in the same order.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                msgRespuesta = "Nivel de usuario insuficiente.";
                return false;
            }
            if (!clsGlobales.Current.s_Usuario.permisoUsuarios)
            {
                msgRespuesta = "Sin permiso para acceder a este módulo.";
                return false;
            }
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                msgRespuesta = "Id no es numerico:" + idUsuario;
                return false;
            }

            // Only baja is reset. fechab and idEmpleadoB keep the values written by the last
            // deactivation.
            bool ok = Conexiones.clsConexion.EjecutarComando("update empleados set baja = 0 where id = " + idUsuario, "");
            if (ok) { msgRespuesta = "Operación satisfactoria."; return ok; }
            else
            {
                msgRespuesta = "No se pudo ejecutar comando.";
                return ok;
            }
        }

        /// <summary>
        /// Desactiva los datos del usuario proporcionado
        /// </summary>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        internal bool desactivarUsuario(string idUsuario)
        {
            // Deactivation uses the same level 3 threshold and check order as activarUsuario.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                msgRespuesta = "Nivel de usuario insuficiente.";
                return false;
            }
            if (!clsGlobales.Current.s_Usuario.permisoUsuarios)
            {
                msgRespuesta = "Sin permiso para acceder a este módulo.";
                return false;
            }
            if (!clsUtilerias.esNumerico(idUsuario))
            {
                msgRespuesta = "Id no es numerico:" + idUsuario;
                return false;
            }
            // The baja timestamp comes from the database's own clock. getDate() is the SQL Server
            // function and now() is the MS Access one, chosen by the connection's controlador
            // text.
            string fechaSql = "getDate()";

            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
            {
                fechaSql = "now()";
            }

            // Along with baja = 1 and the date, the id of the session user doing the deactivation
            // is recorded in idEmpleadoB.
            bool ok = Conexiones.clsConexion.EjecutarComando("update empleados set baja = 1, fechab = " + fechaSql + ", idEmpleadoB = " + clsGlobales.Current.s_Usuario.idUsuario.ToString() + " where id = " + idUsuario, "");
            if (ok) { msgRespuesta = "Operación satisfactoria."; return ok; }
            else
            {
                msgRespuesta = "No se pudo ejecutar comando.";
                return ok;
            }
        }

        /// <summary>
        /// Updates only the c_ mail columns of the row whose id is us.idUsuario. Booleans are
        /// written as 0/1, so SSL true becomes c_ssl = 1. The EjecutarComando result is returned
        /// directly and msgRespuesta is left unchanged.
        /// </summary>
        public bool guardarCredencialUsuario(mdlUsuario us)
        {
            return Conexiones.clsConexion.EjecutarComando("update empleados set c_servidor = '" + textoSQL(us.credencialCorreo.servidor) + "', c_puerto = '" + us.credencialCorreo.puerto + "', c_usuario = '" +
                                                        textoSQL(us.credencialCorreo.correo) + "', c_contrasena = '" + textoSQL(us.credencialCorreo.contrasena) + "', c_ssl = " + Convert.ToInt32(us.credencialCorreo.SSL).ToString() + ", c_usarCredencialPredeterminada = " + Convert.ToInt32(us.credencialCorreo.usarCredencialPredeterminada).ToString() + ", c_mensaje = '" + textoSQL(us.credencialCorreo.msgPredeterminado) +
                                                        "', c_Nombre = '" + textoSQL(us.credencialCorreo.nombre) + "' where id = " + us.idUsuario.ToString(), true);
        }

        /// <summary>
        /// Trim runs before the empty check, so a name of only spaces is rejected. A null
        /// nombreCompleto throws here.
        /// </summary>
        public bool modificarUsuario(mdlUsuario us)
        {
            if (us.nombreCompleto.Trim() == "")
            {
                msgRespuesta = "Introduzca nombre completo e intente de nuevo.";
                return false;
            }
            // Each text value is closed by the quote at the start of the next segment. Any column
            // added to the statement must keep that quote pairing. The statement does not touch
            // clave, saldo, baja or the alta and baja dates; the password has its own method,
            // modificarContrasenaUsuario.
            string queryFinal = "update empleados set nombre = '" + textoSQL(us.nombreCompleto.Trim()) +
                        "', usuario = '" + textoSQL(us.nombreUsuario) +
                        "', cargo = '" + textoSQL(us.cargo) +
                        "', rfc = '" + textoSQL(us.rfc) +
                        "', curp = '" + textoSQL(us.curp) +
                        "', imss = '" + textoSQL(us.imss) +
                        "', email = '" + textoSQL(us.correo) + 
                        "', moduloInicial = '" + textoSQL(us.moduloInicial) +
                        "', nivel = " + us.nivelAcceso.ToString() +
                        ", calle = '" + textoSQL(us.calle) +
                        "', numero = '" + textoSQL(us.numeroCasa) +
                        "', colonia = '" + textoSQL(us.colonia) +
                        "', ciudad = '" + textoSQL(us.ciudad) +
                        "', estado = '" + textoSQL(us.estado) +
                        "', pais = '" + textoSQL(us.pais) +
                        "', codPostal = '" + textoSQL(us.codigoPostal) +
                        "', numTel1 = '" + textoSQL(us.telefono1) +
                        "', numTel2 = '" + textoSQL(us.telefono2) +
                        "', telmovil = '" + textoSQL(us.telMovil) +
                        "', fechai = '" + us.fechaInicio.ToString("yyyy-MM-dd HH:mm:ss") +
                        "', fechaNac = '" + us.fechaNacimiento.ToString("yyyy-MM-dd HH:mm:ss") +
                        "', entrada = '" + us.hrEntrada.ToString("yyyy/MM/dd HH:mm") +
                        "', salida = '" + us.hrSalida.ToString("yyyy/MM/dd HH:mm") +
                        "', sueldo = " + us.sueldo.ToString() +
                        ", comisionClientes = " + us.porcentajeComisionClientesPropios.ToString() +
                        ", comisionOtros = " + us.porcentajeComisionClientesOtros.ToString() +
                        ", c_servidor = '" + textoSQL(us.credencialCorreo.servidor) +
                        "', c_puerto = '" + us.credencialCorreo.puerto +
                        "', c_usuario = '" + textoSQL(us.credencialCorreo.correo);
            // An empty mail password leaves the stored c_contrasena as it is. Each branch starts
            // with "'," to close the previous quoted c_usuario value, so both produce well-formed
            // text.
            if (us.credencialCorreo.contrasena != "")
            {
                queryFinal += "', c_contrasena = '" + textoSQL(us.credencialCorreo.contrasena);
            }

            // Every permission is written as 0 or 1 from its boolean with Convert.ToInt32. The
            // final where clause limits the update to us.idUsuario.
            queryFinal += "', c_ssl = " + Convert.ToInt32(us.credencialCorreo.SSL).ToString() +
                        ", c_usarCredencialPredeterminada = " + Convert.ToInt32(us.credencialCorreo.usarCredencialPredeterminada).ToString() +
                        ", c_mensaje = '" + textoSQL(us.credencialCorreo.msgPredeterminado) +
                        "', c_nombre = '" + textoSQL(us.credencialCorreo.nombre) +
                        "', m_empleados = " + Convert.ToInt32(us.permisoUsuarios).ToString() +
                        ", m_respaldar = " + Convert.ToInt32(us.solicitarRespaldoBD).ToString() +
                        ", m_Articulos = " + Convert.ToInt32(us.permisoArticulos).ToString() +
                        ", m_Arts_No_Reg = " + Convert.ToInt32(us.permisoAgregarArtsNoRegistrados).ToString() +
                        ", mod_Precio = " + Convert.ToInt32(us.permisoModificarPrecio).ToString() +
                        ", mod_Descto = " + Convert.ToInt32(us.permisoModificarDescuento).ToString() +
                        ", m_CrearArticulos = " + Convert.ToInt32(us.permisoCrearArticulos).ToString() +
                        ", m_RestringirQuitarArticulosLista = " + Convert.ToInt32(us.restringirModificarLIstasArticulos).ToString() +
                        ", m_movmerc = " + Convert.ToInt32(us.permisoMovimientosArticulos).ToString() +
                        ", tipoMovimientoMercancia = '" + textoSQL(us.tipoMovimientoMercancia) +
                        "', m_agregarInv = " + Convert.ToInt32(us.permisoAgregarInventario).ToString() +
                        ", m_kioscoPrecio = " + Convert.ToInt32(us.permisoKioscoPrecio).ToString() +
                        ", m_ExportarArtsEmpresas = " + Convert.ToInt32(us.permisoExportarArticulosEmpresas).ToString() +
                        ", m_clientes = " + Convert.ToInt32(us.permisoClientes).ToString() +
                        ", m_modificarSaldo = " + Convert.ToInt32(us.permisoModificarSaldo).ToString() +
                        ", m_sobrepasarLimiteCredito = " + Convert.ToInt32(us.permisoSobrePasarLimiteCredito).ToString() +
                        ", m_cotizaciones = " + Convert.ToInt32(us.permisoCotizacion).ToString() +
                        ", m_PermisoModificarCotizacion = " + Convert.ToInt32(us.permisoAdministradorModificarCotizacion).ToString() +
                        ", m_RestringirCotizaciones = " + Convert.ToInt32(us.restringirCotizacionesAjenas).ToString() +
                        ", m_caja = " + Convert.ToInt32(us.permisoCaja).ToString() +
                        ", m_CorteCaja = " + Convert.ToInt32(us.permisoCortes).ToString() +
                        ", m_eliminarCorte = " + Convert.ToInt32(us.permisoEliminarCorteActual).ToString() +
                        ", m_AbrirCajon = " + Convert.ToInt32(us.permisoAbrirCajon).ToString() +
                        ", m_Saldoinicial = " + Convert.ToInt32(us.permisoSaldoInicial).ToString() +
                        ", m_OtrosIngresos = " + Convert.ToInt32(us.permisoOtrosIngresos).ToString() +
                        ", m_OtrosEgresos = " + Convert.ToInt32(us.permisoOtrosEgresos).ToString() +
                        ", m_tc = " + Convert.ToInt32(us.permisoTipoCambio).ToString() +
                        ", m_proveedores = " + Convert.ToInt32(us.permisoProveedores).ToString() +
                        ", m_ordenes = " + Convert.ToInt32(us.permisoOrdenesCompra).ToString() +
                        ", m_Compras = " + Convert.ToInt32(us.permisoCompras).ToString() +
                        ", m_ventas = " + Convert.ToInt32(us.permisoVenta).ToString() +
                        ", m_DevsVta = " + Convert.ToInt32(us.permisoDevolucionesVenta).ToString() +
                        ", m_vtapasoapaso = " + Convert.ToInt32(us.ventaPasoAPaso).ToString() +
                        ", mostrarMU = " + Convert.ToInt32(us.permisoMargenUtilidad).ToString() +
                        ", m_EntregaVenta = " + Convert.ToInt32(us.permisoEntregarVenta).ToString() +
                        ", m_RepartoComisiones = " + Convert.ToInt32(us.permisoRepartoComisiones).ToString() +
                        ", m_eliminarPagos = " + Convert.ToInt32(us.permisoEliminarPagos).ToString() +
                        ", m_ModificarFechaPago = " + Convert.ToInt32(us.permisoModificarFechaPago).ToString() +
                        ", m_facturas = " + Convert.ToInt32(us.permisoFactura).ToString() +
                        ", m_Timbrar = " + Convert.ToInt32(us.permisoTimbrar).ToString() +
                        ", m_NotasCredito = " + Convert.ToInt32(us.permisoNotasCredito).ToString() +
                        ", m_ptovta = " + Convert.ToInt32(us.permisoPuntoVenta).ToString() +
                        ", m_imprimirPreventa = " + Convert.ToInt32(us.permisoImprimirPreventa).ToString() +
                        ", m_imprimirLeyendaPreventa = " + Convert.ToInt32(us.permisoImprimirLeyendaPreventa).ToString() +
                        ", m_ocultarPrecio = " + Convert.ToInt32(us.ocultarPrecio).ToString() +
                        ", m_cerrarSesionVtaPendiente = " + Convert.ToInt32(us.cerrarSesionGuardarVtaPendiente).ToString() +
                        ", m_RestringirCambioVendedor = " + Convert.ToInt32(us.RestringirCambioUsuarioVta).ToString() +
                        ", m_permisoVentaPendiente = " + Convert.ToInt32(us.permisoVentaPendiente).ToString() +
                        ", m_permisoArtComun = " + Convert.ToInt32(us.permisoArticuloComun).ToString() +
                        ", m_reportes = " + Convert.ToInt32(us.permisoReportes).ToString() +
                        ", m_opciones = " + Convert.ToInt32(us.permisoOpciones).ToString() +
                        ", m_relojcte = " + Convert.ToInt32(us.permisoRelojClientes).ToString() +
                        ", m_relojEmp = " + Convert.ToInt32(us.permisoRelojEmpleados).ToString() + 
                        ", m_servicios = " + Convert.ToInt32(us.permisoServicios).ToString() +
                        ", m_servicioRealizado = " + Convert.ToInt32(us.permisoEditarServicioRealizado).ToString() +
                        ", m_servicioRefacciones = " + Convert.ToInt32(us.permisoEditarRefaccionesServicio).ToString() +
                        ", m_servicioArchivos = " + Convert.ToInt32(us.permisoEditarArchivosServicio).ToString() +
                        ", m_Cuentasb = " + Convert.ToInt32(us.permisoCuentasBancarias).ToString() +
                        ", m_MenuTerminalBancaria = " + Convert.ToInt32(us.permisoMenuTerminalBancaria).ToString() +
                        ", m_Procesos = " + Convert.ToInt32(us.permisoProcesosProduccion).ToString() +
                        ", m_PLanillasInspeccion = " + Convert.ToInt32(us.permisoPlanillasInspeccion).ToString() +
                        ", m_Inspecciones = " + Convert.ToInt32(us.permisoInspecciones).ToString() +
                        ", m_recargas = " + Convert.ToInt32(us.permisoRecargas).ToString() +
                        ", m_facebook = " + Convert.ToInt32(us.permisoPublicarFacebook).ToString() +
                        ", m_WooCommerce = " + Convert.ToInt32(us.permisoPublicarWooCommerce).ToString() +
                        ", m_tareas = " + Convert.ToInt32(us.permisoTareas).ToString() +
                        ", notas = '" + textoSQL(us.notas) +
                        "' where id = " + us.idUsuario.ToString();

            // msgRespuesta is set on both outcomes, so after this call it always describes this
            // update.
            bool ok = Conexiones.clsConexion.EjecutarComando(queryFinal, true);
            if (!ok)
            {
                this.msgRespuesta = "No se pudo modificar SQL empleado.";
                return ok;
            }
            else
            {
                this.msgRespuesta = "Se ha modificado empleado satisfactoriamente.";
                return ok;
            }
        }

        /// <summary>
        /// Writes only clave for us.idUsuario, storing the text as given after textoSQL doubles any
        /// quotes. Every other field of us is ignored.
        /// </summary>
        public bool modificarContrasenaUsuario(mdlUsuario us)
        {
            bool ok = Conexiones.clsConexion.EjecutarComando("update empleados set clave = '" + textoSQL(us.contrasena) + "' where id = " + us.idUsuario.ToString(), true);
            if (!ok)
            {
                this.msgRespuesta = "No se pudo modificar SQL contraseña empleado.";
                return ok;
            }
            else
            {
                this.msgRespuesta = "Operación satisfactoria."; return ok;
            }
        }

        /// <summary>
        /// Uses the same blank-name check as modificarUsuario and throws the same way when the name
        /// is null.
        /// </summary>
        public bool nuevoUsuario(mdlUsuario us)
        {
            if (us.nombreCompleto.Trim() == "")
            {
                msgRespuesta = "Introduzca nombre completo e intente de nuevo.";
                return false;
            }
            // The new id is taken before the insert and written into the id column explicitly.
            // us.idUsuario receives it only after the insert succeeds, so on failure us keeps its
            // previous id.
            int idNuevoUsuario = obtenerNuevoIdUsuario();
            // The column list and the value list are matched by position. Adding, removing or
            // reordering a column means making the same change at the same place among the values.
            // Unlike modificarUsuario, this statement writes clave, saldo, fechaa and idEmpleadoA,
            // all taken from us as the caller set them.
            string vSql =
            "insert into empleados "
            + "(nombre, id, usuario, cargo, rfc, curp, imss, [email], moduloInicial, nivel, "
            + "calle, numero, colonia, ciudad, estado, pais, codPostal, numTel1, numTel2, telmovil, "
            + "c_Servidor, c_Puerto, c_usuario, c_Contrasena, c_SSL, c_usarCredencialPredeterminada, c_mensaje, c_nombre, "
            + "m_empleados, m_respaldar, "
            + "m_Cotizaciones, m_RestringirCotizaciones, m_PermisoModificarCotizacion, "
            + "m_clientes, m_modificarsaldo, m_sobrepasarlimitecredito, m_articulos, "
            + "m_arts_no_reg, mod_Precio, mod_Descto, m_crearArticulos, m_ExportarArtsEmpresas, m_kioscoPrecio, m_movmerc, tipoMovimientoMercancia,m_ptovta, m_agregarInv, "
            + "m_imprimirPreventa, m_imprimirLeyendaPreventa, m_ocultarPrecio, m_cerrarSesionVtaPendiente,"
            + "m_RestringirCambioVendedor, m_permisoVentaPendiente, m_permisoArtComun, m_Ventas, m_DevsVta, m_eliminarpagos, m_ModificarFechaPago, m_vtapasoapaso, "
            + "mostrarMU, m_entregaVenta, m_RepartoComisiones, m_Facturas, m_Timbrar, "
            + "m_caja, m_CorteCaja, m_eliminarCorte, m_abrirCajon, m_Saldoinicial, m_OtrosIngresos, m_OtrosEgresos, "
            + "m_tc, m_proveedores, m_Compras, m_ordenes, "
            + "m_reportes, m_opciones, m_relojcte, m_relojEmp, m_servicios, "
            + "m_servicioRealizado, m_servicioRefacciones, m_servicioArchivos,m_Cuentasb, m_MenuTerminalBancaria, m_Procesos, m_PLanillasInspeccion, m_Inspecciones, m_recargas, m_RestringirQuitarArticulosLista, m_facebook, m_WooCommerce,m_tareas, "
            + "clave, notas, entrada, salida, sueldo, saldo, comisionClientes, comisionOtros, "
            + "fechaa, fechai, fechaNac, idEmpleadoA) "
            + "values ('" + textoSQL(us.nombreCompleto.Trim()) + "'," + idNuevoUsuario.ToString() + ",'" + textoSQL(us.nombreUsuario) + "','" + textoSQL(us.cargo) + "','" + textoSQL(us.rfc) + "','" + textoSQL(us.curp) + "','" + textoSQL(us.imss) + "','" + textoSQL(us.correo) + "','" + textoSQL(us.moduloInicial) + "'," +
            us.nivelAcceso.ToString() + ",'" + textoSQL(us.calle) + "','" + textoSQL(us.numeroCasa) + "','" + textoSQL(us.colonia) + "','" + textoSQL(us.ciudad) + "','" + textoSQL(us.estado) + "','" +
            textoSQL(us.pais) + "','" + textoSQL(us.codigoPostal) + "','" + textoSQL(us.telefono1) + "','" + textoSQL(us.telefono2) + "','" + textoSQL(us.telMovil) + "','" +
            textoSQL(us.credencialCorreo.servidor) + "','" + us.credencialCorreo.puerto + "','" + textoSQL(us.credencialCorreo.correo) + "','" + textoSQL(us.credencialCorreo.contrasena) + "'," + Convert.ToInt32(us.credencialCorreo.SSL).ToString() + "," + Convert.ToInt32(us.credencialCorreo.usarCredencialPredeterminada).ToString() + ",'" + textoSQL(us.credencialCorreo.msgPredeterminado) + "','" + textoSQL(us.credencialCorreo.nombre) + "'," +
            Convert.ToInt32(us.permisoUsuarios).ToString() + "," + Convert.ToInt32(us.solicitarRespaldoBD).ToString() + ", " 
            + Convert.ToInt32(us.permisoCotizacion).ToString() + "," + Convert.ToInt32(us.restringirCotizacionesAjenas).ToString() + "," + Convert.ToInt32(us.permisoAdministradorModificarCotizacion).ToString() + ", "
            + Convert.ToInt32(us.permisoClientes).ToString() + "," + Convert.ToInt32(us.permisoModificarSaldo).ToString() + "," + Convert.ToInt32(us.permisoSobrePasarLimiteCredito).ToString() + "," + Convert.ToInt32(us.permisoArticulos).ToString()+ ", "
            + Convert.ToInt32(us.permisoAgregarArtsNoRegistrados).ToString() + "," + Convert.ToInt32(us.permisoModificarPrecio).ToString() + "," + Convert.ToInt32(us.permisoModificarDescuento).ToString() + "," + Convert.ToInt32(us.permisoCrearArticulos).ToString() + "," + Convert.ToInt32(us.permisoExportarArticulosEmpresas).ToString() + "," + Convert.ToInt32(us.permisoKioscoPrecio).ToString() + "," + Convert.ToInt32(us.permisoMovimientosArticulos).ToString() + ",'" + textoSQL(us.tipoMovimientoMercancia) + "'," + Convert.ToInt32(us.permisoPuntoVenta).ToString() + ", " + Convert.ToInt32(us.permisoAgregarInventario).ToString() + "," 
            + Convert.ToInt32(us.permisoImprimirPreventa).ToString() + "," + Convert.ToInt32(us.permisoImprimirLeyendaPreventa).ToString() + "," + Convert.ToInt32(us.ocultarPrecio).ToString() + "," + Convert.ToInt32(us.cerrarSesionGuardarVtaPendiente).ToString() + ", "
            + Convert.ToInt32(us.RestringirCambioUsuarioVta).ToString() + ", " + Convert.ToInt32(us.permisoVentaPendiente).ToString() + "," + Convert.ToInt32(us.permisoArticuloComun).ToString() + "," + Convert.ToInt32(us.permisoVenta).ToString() + "," 
            +Convert.ToInt32(us.permisoDevolucionesVenta).ToString() + ", " 
            + Convert.ToInt32(us.permisoEliminarPagos).ToString() + "," + Convert.ToInt32(us.permisoModificarFechaPago).ToString() + ", " + Convert.ToInt32(us.ventaPasoAPaso).ToString() + ", "
            + Convert.ToInt32(us.permisoMargenUtilidad).ToString() + "," + Convert.ToInt32(us.permisoEntregarVenta).ToString() + "," + Convert.ToInt32(us.permisoRepartoComisiones).ToString() + ", "
            + Convert.ToInt32(us.permisoFactura).ToString() + "," + Convert.ToInt32(us.permisoTimbrar).ToString() + ", "
            + Convert.ToInt32(us.permisoCaja).ToString() + "," + Convert.ToInt32(us.permisoCortes).ToString() + "," + Convert.ToInt32(us.permisoEliminarCorteActual).ToString() + "," + Convert.ToInt32(us.permisoAbrirCajon).ToString() + "," + Convert.ToInt32(us.permisoSaldoInicial).ToString() + "," + Convert.ToInt32(us.permisoOtrosIngresos).ToString() + "," + Convert.ToInt32(us.permisoOtrosEgresos).ToString() + ","
            + Convert.ToInt32(us.permisoTipoCambio).ToString() + "," + Convert.ToInt32(us.permisoProveedores).ToString() + "," + Convert.ToInt32(us.permisoCompras).ToString() + "," + Convert.ToInt32(us.permisoOrdenesCompra).ToString() + ","
            + Convert.ToInt32(us.permisoReportes).ToString() + "," + Convert.ToInt32(us.permisoOpciones).ToString() + "," + Convert.ToInt32(us.permisoRelojClientes).ToString() + "," + Convert.ToInt32(us.permisoRelojEmpleados).ToString() + "," + 
            Convert.ToInt32(us.permisoServicios).ToString() + "," 
            + Convert.ToInt32(us.permisoEditarServicioRealizado).ToString() + "," + Convert.ToInt32(us.permisoEditarRefaccionesServicio).ToString() + "," + Convert.ToInt32(us.permisoEditarArchivosServicio).ToString() + ","
            + Convert.ToInt32(us.permisoCuentasBancarias).ToString() + "," + Convert.ToInt32(us.permisoMenuTerminalBancaria).ToString() + "," + Convert.ToInt32(us.permisoProcesosProduccion).ToString() + "," + Convert.ToInt32(us.permisoPlanillasInspeccion).ToString() + "," + Convert.ToInt32(us.permisoInspecciones).ToString() + "," + Convert.ToInt32(us.permisoRecargas).ToString() + "," + Convert.ToInt32(us.restringirModificarLIstasArticulos).ToString() + "," + Convert.ToInt32(us.permisoPublicarFacebook).ToString() + "," + Convert.ToInt32(us.permisoPublicarWooCommerce).ToString() + "," + Convert.ToInt32(us.permisoTareas).ToString() + "," + " '" + textoSQL(us.contrasena) + "','" + textoSQL(us.notas) + "','" +
            us.hrEntrada.ToString("yyyy/MM/dd HH:mm") + "','" + us.hrSalida.ToString("yyyy/MM/dd HH:mm") + "'," + us.sueldo.ToString() + ", " + us.saldo.ToString() + ", " + us.porcentajeComisionClientesPropios.ToString() + "," + us.porcentajeComisionClientesOtros.ToString() + ",'" +
                us.fechaAlta.ToString("yyyy-MM-dd HH:mm:ss") + "','" + us.fechaInicio.ToString("yyyy-MM-dd HH:mm:ss") + "','" + us.fechaNacimiento.ToString("yyyy-MM-dd HH:mm:ss") + "'," + us.idUsuarioAlta.ToString() + ")";

            // On success the message is set and the new id is copied into us before returning
            // true.
            bool ok = Conexiones.clsConexion.EjecutarComando(vSql, true);
            if (!ok)
            {
                this.msgRespuesta = "No se pudo insertar SQL empleado.";
                return ok;
            }
            else
            {
                msgRespuesta = "Operación satisfactoria.";
                us.idUsuario = idNuevoUsuario; return ok;
            }
        }

        /// <summary>
        /// Computes max(id) + 1; for example, a highest id of 41 gives 42. An empty table yields a
        /// null max, which prints as "" and goes through esNulo with "0", giving 1. There is no try
        /// here, so a query failure reaches nuevoUsuario's caller as an exception.
        /// </summary>
        private int obtenerNuevoIdUsuario()
        {
            using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData3("select max(id) as maxid from EMPLEADOS")))
            {
                if (lectura.HasRows && lectura.Read())
                {
                    return Convert.ToInt32(clsUtilerias.esNulo(lectura["maxId"].ToString(), "0")) + 1;
                }
                return 1;
            }
        }

        /// <summary>
        /// Returns active employees, counting a null baja as active, ordered by name. pagina and
        /// cantidadRegistros are passed to getDataPg unchanged to select one page.
        /// </summary>
        public DataTable obtenerVendedores(int pagina, int cantidadRegistros)
        {
            return Conexiones.clsConexion.getDataPg("select id, nombre from empleados where baja = 0 or baja is null order by nombre", pagina, cantidadRegistros);
        }
        /// <summary>
        /// Se utilizará para cálculo de comisión del empleado
        /// </summary>
        /// <param name="idVendedor"></param>
        /// <param name="comision"></param>
        /// <returns></returns>
        public bool obtenerComisionResponsable(string idVendedor, out decimal comision)
        {
            // Reads comisionClientes, the column cargarUsuarioSQL loads as
            // porcentajeComisionClientesPropios. The out value is 0 whenever the method returns
            // false (a non-numeric id or no row), and a null column yields 0 through esNulo. Query
            // errors are not caught here.
            if (!clsUtilerias.esNumerico(idVendedor))
            {
                comision = 0;
                return false;
            }
            using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select comisionClientes from empleados where id = " + idVendedor)))
            {
                while (lectura.Read())
                {
                    comision = Convert.ToDecimal(clsUtilerias.esNulo(lectura["comisionClientes"], 0));
                    return true;
                }
            }
            comision = 0;
            return false;
        }
        /// <summary>
        /// Same flow as obtenerComisionResponsable, but reading comisionOtros, loaded elsewhere as
        /// porcentajeComisionClientesOtros. It returns false with 0 for a non-numeric id or a
        /// missing row.
        /// </summary>
        public bool obtenerComisionVendedor(string idVendedor, out decimal comision)
        {
            if (!clsUtilerias.esNumerico(idVendedor))
            {
                comision = 0;
                return false;
            }
            using (DataTableReader lectura = new DataTableReader(Conexiones.clsConexion.GetData("select comisionOtros from empleados where id = " + idVendedor)))
            {
                while (lectura.Read())
                {
                    comision = Convert.ToDecimal(clsUtilerias.esNulo(lectura["comisionOtros"], 0));
                    return true;
                }
            }
            comision = 0;
            return false;
        }

        /// <summary>
        /// Duplica las comillas simples de un texto para usarlo dentro de una cadena SQL
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private static string textoSQL(string valor)
        {
            // A null value is returned as null. Concatenating null into the SQL text then yields
            // an empty literal ''.
            if (valor == null)
                return valor;
            // Only the single quote is changed. For example, it's becomes it''s, which the
            // database reads back as it's inside a quoted literal.
            return valor.Replace("'", "''");
        }
    }
}

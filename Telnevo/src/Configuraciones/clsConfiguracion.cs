/*
 * Loads and saves the application-wide settings kept in the otros table. obtenerOpcionesGenerales
 * copies the first row into the shared clsGlobales.Current, taking logo and watermark either from
 * file paths, when the controller string is "MS Access", or from binary columns otherwise. Other
 * methods read single values (database version, currencies, update-check flag), and write the
 * update flag and the mail credential with SQL built as strings. existeNuevaVersionTelnevo asks a
 * web service through clsWS, sending a request filled from the globals that
 * obtenerOpcionesGenerales loaded. Most methods catch every exception and report only through a
 * bool or an empty string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Generales;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.webService;

namespace Telnevo.Configuraciones
{
    /// <summary>
    /// obtenerOpcionesGenerales writes to the shared clsGlobales.Current, not to the instance, so
    /// what it loads is visible through any instance.
    /// </summary>
    public class clsConfiguracion
    {

        /// <summary>
        /// Of this class's methods, only cargarCredencialCorreoSistema assigns this property, and
        /// only when it fails; existeNuevaVersionTelnevo's out parameter of the same name hides it.
        /// </summary>
        public string msgRespuesta { get; set; }
        /// <summary>
        /// Created with the instance, so neither cargarCredencialCorreoSistema nor
        /// guardarCredencialCorreoSistema meets a null credential; the first fills its fields and
        /// the second reads them.
        /// </summary>
        public mdlCredencialCorreo credencialCorreoSistema = new mdlCredencialCorreo();

        /// <summary>
        /// Returns true after copying the first row of otros into clsGlobales.Current. Returns
        /// false when the table has no rows or an unguarded step throws, for example the query
        /// itself.
        /// </summary>
        public bool obtenerOpcionesGenerales()
        {

            try

            {

                // Columns shared by both controllers; the controller-specific columns and the FROM
                // clause are appended next.
                String SQL = "select empresa, rfc, callecol,colonia,estado,spais,ciudadep,cp,telefono1,email,contacto,nit,d_nombre,d_direccion,d_telefono,d_email,d_webpage, iva, iva2, nombreiva, nombreiva2, n_clientessng, n_ClientesPlu, n_articulossng, n_articulosplu,n_cotizacionesSNG,n_ventasSNG,n_cotizacionesPLU,n_ventasPLU, n_comandaSng, n_ComandaPlu,n_Proveedoressng,n_ProveedoresPlu,mascara_m,mascara_c,MARCA,rutafotos,moneda1, moneda2, monedaabreviada1,monedaabreviada2,mascaraTotales, TC, operadorTC,lenguaje, montoRetenido, isr, interesm, notaservs,guardarArchivosEnWordPress";

                // The controller is compared as the string "MS Access", not as an enumControlador
                // value; any other string takes the binary-column branch.
                if (clsConexion.miConexion.controlador == "MS Access")

                {

                    // Under MS Access the logo comes from logotipo, read as a path, and
                    // guardarArchivosEnBD is not selected.
                    SQL = SQL + ",logotipo from otros";

                }

                else

                {

                    // Other controllers read the logo as bytes from archivologo and also select
                    // guardarArchivosEnBD.
                    SQL = SQL + ",guardarArchivosEnBD,archivologo from otros";

                }

                using (DataTableReader miReader = new DataTableReader(clsConexion.GetData(SQL)))

                {

                    // Only the first row is used: the return at the end of the loop body leaves
                    // the method.
                    while (miReader.Read())

                    {

                        clsGlobales.Current.MiEmpresa = miReader["empresa"].ToString();

                        clsGlobales.Current.MiRFC = miReader["rfc"].ToString();

                        clsGlobales.Current.MiCalleNum = miReader["callecol"].ToString();

                        clsGlobales.Current.MiColonia = miReader["colonia"].ToString();

                        clsGlobales.Current.MiCiudad = miReader["ciudadep"].ToString();

                        clsGlobales.Current.MiEstado = miReader["estado"].ToString();

                        clsGlobales.Current.MiPais = miReader["sPais"].ToString();

                        clsGlobales.Current.MiCodigoPostal = miReader["cp"].ToString();

                        clsGlobales.Current.MiTelefono = miReader["telefono1"].ToString();

                        clsGlobales.Current.MiCorreo = miReader["email"].ToString();

                        clsGlobales.Current.MiContacto = miReader["contacto"].ToString();

                        clsGlobales.Current.MiReferencia = miReader["nit"].ToString();

                        clsGlobales.Current.N_IVA1 = miReader["nombreiva"].ToString();

                        clsGlobales.Current.N_IVA2 = miReader["nombreiva2"].ToString();

                        clsGlobales.Current.N_Moneda1 = miReader["Moneda1"].ToString();

                        clsGlobales.Current.N_Moneda2 = miReader["Moneda2"].ToString();

                        clsGlobales.Current.N_abreviaMoneda1 = clsUtilerias.esNulo(miReader["MonedaAbreviada1"].ToString(), " M. N.");

                        clsGlobales.Current.N_abreviaMoneda2 = clsUtilerias.esNulo(miReader["MonedaAbreviada2"].ToString(), " M. A.");

                        // Both rates share one try, so when iva fails to convert, iva2 is skipped
                        // too and keeps its earlier value.
                        try

                        {

                            clsGlobales.Current.S_IVA = Convert.ToDecimal(miReader["iva"]);

                            clsGlobales.Current.S_IVA2 = Convert.ToDecimal(miReader["iva2"]);

                        }

                        catch { }

                        clsGlobales.Current.N_Cliente = miReader["n_clientesSNg"].ToString();

                        clsGlobales.Current.N_Clientes = miReader["n_clientesPlu"].ToString();

                        clsGlobales.Current.n_Proveedor = miReader["n_ProveedoresSNG"].ToString();

                        clsGlobales.Current.n_Proveedores = miReader["n_ProveedoresPlu"].ToString();

                        clsGlobales.Current.N_Articulo = miReader["n_articulossng"].ToString();

                        clsGlobales.Current.N_Articulos = miReader["n_articulosplu"].ToString();

                        clsGlobales.Current.N_Cotizacion = miReader["n_cotizacionessng"].ToString();

                        clsGlobales.Current.N_Venta = miReader["n_ventassng"].ToString();

                        clsGlobales.Current.N_Cotizaciones = miReader["n_cotizacionesPlu"].ToString();

                        clsGlobales.Current.N_Ventas = miReader["n_ventasPlu"].ToString();

                        clsGlobales.Current.N_Comanda = miReader["n_comandaSng"].ToString();

                        clsGlobales.Current.N_Comandas = miReader["n_comandaPlu"].ToString();

                        clsGlobales.Current.s_MascaraMoneda = miReader["mascara_m"].ToString();

                        // A NULL column reads as an empty string, so a NULL or empty
                        // mascaraTotales falls back to the money mask read just above.
                        if (miReader["mascaraTotales"].ToString() == "")

                        {

                            clsGlobales.Current.s_MascaraTotales = clsGlobales.Current.s_MascaraMoneda;

                        }

                        else

                        {

                            clsGlobales.Current.s_MascaraTotales = miReader["mascaraTotales"].ToString();

                        }

                        clsGlobales.Current.s_MascaraCantidad = miReader["mascara_c"].ToString();

                        clsGlobales.Current.rutaArchivosCompartidos = miReader["rutafotos"].ToString();

                        // rutaArchivosEmpresa is not set in this method, so this path and the logo
                        // and watermark paths below depend on it being set before the call.
                        clsGlobales.Current.rutaCBB = clsGlobales.Current.rutaArchivosEmpresa + @"\cbb.jpg";

                        // Access keeps image file paths in logotipo and marca; other controllers
                        // keep the image bytes in archivologo and marca.
                        if (clsConexion.miConexion.controlador == "MS Access")

                        {

                            try

                            {

                                if (miReader["logotipo"].ToString() != null)

                                {

                                    clsGlobales.Current.rutaMiLogotipo = miReader["logotipo"].ToString();

                                    clsGlobales.Current.imagenLogotipo = new Bitmap(clsUtilerias.LoadImageNoLock(miReader["logotipo"].ToString()));

                                }

                            }

                            catch { }

                            try

                            {

                                if (miReader["marca"].ToString() != null)

                                {

                                    clsGlobales.Current.rutaMarcaAgua = miReader["marca"].ToString();

                                    clsGlobales.Current.imagenMarcaAgua = new Bitmap(clsUtilerias.LoadImageNoLock(miReader["marca"].ToString()));

                                }

                            }

                            catch { }

                        }

                        else

                        {

                            try

                            {

                                // The path is assigned before the bytes are read, so it stays set
                                // even when the image cannot be loaded.
                                clsGlobales.Current.rutaMiLogotipo = clsGlobales.Current.rutaArchivosEmpresa + @"\logo.jpg";

                                // A NULL column makes this cast throw; the catch below then leaves
                                // imagenLogotipo as it was.
                                byte[] data = (byte[])miReader["archivologo"];

                                System.IO.MemoryStream ms = new System.IO.MemoryStream();

                                ms.Write(data, 0, data.Length);
                                // Write leaves the position at the end, so this rewind lets Bitmap
                                // read from the first byte; the stream is left open, which a
                                // Bitmap built from a stream needs for as long as it is used.
                                ms.Position = 0;

                                clsGlobales.Current.imagenLogotipo = new Bitmap(ms);

                            }

                            catch { }

                            try

                            {

                                clsGlobales.Current.rutaMarcaAgua = clsGlobales.Current.rutaArchivosEmpresa + @"\marca.jpg";

                                // Same steps as the logo: NULL bytes throw and leave
                                // imagenMarcaAgua unchanged, while rutaMarcaAgua is already set.
                                byte[] data = (byte[])miReader["marca"];

                                System.IO.MemoryStream ms = new System.IO.MemoryStream();

                                ms.Write(data, 0, data.Length);
                                ms.Position = 0;

                                clsGlobales.Current.imagenMarcaAgua = new Bitmap(ms);

                            }

                            catch { }

                        }

                        clsGlobales.Current.d_Nombre = miReader["d_nombre"].ToString();

                        clsGlobales.Current.d_Direccion = miReader["d_direccion"].ToString();

                        clsGlobales.Current.d_Telefono = miReader["d_telefono"].ToString();

                        clsGlobales.Current.d_email = miReader["d_email"].ToString();

                        clsGlobales.Current.d_webpage = miReader["d_webpage"].ToString();

                        // A NULL or unconvertible value leaves the previous rate in place.
                        try

                        {

                            clsGlobales.Current.s_tipoCambio = Convert.ToDecimal(miReader["TC"]);

                        }

                        catch { }

                        clsGlobales.Current.s_operadorTipoCambio = miReader["operadorTC"].ToString();

                        try

                        {

                            clsGlobales.Current.lenguaje = clsUtilerias.esNulo(miReader["lenguaje"].ToString(), "espanol");

                        }

                        catch { }

                        // One try covers both values, so a failed montoRetenido conversion also
                        // skips interesM.
                        try

                        {

                            clsGlobales.Current.s_montoRetenidoMinimo = Convert.ToDecimal(miReader["montoRetenido"]);

                            clsGlobales.Current.s_interesMoratorio = Convert.ToDecimal(miReader["interesM"]);

                        }

                        catch { }

                        // ISR has its own try, so a failure here leaves the values above
                        // untouched.
                        try

                        {

                            clsGlobales.Current.s_ISR = Convert.ToDecimal(miReader["ISR"]);

                        }

                        catch { }

                        // Reset first, so a failed conversion gives false rather than a value from
                        // an earlier load; under MS Access the column is not selected, the read
                        // throws, and the flag stays false.
                        clsGlobales.Current.guardarArchivosEnBD = false;

                        try

                        {

                            clsGlobales.Current.guardarArchivosEnBD = Convert.ToBoolean(miReader["guardarArchivosEnBD"]);

                        }

                        catch { }

                        // Same reset-then-try pattern; this column is selected for both
                        // controllers.
                        clsGlobales.Current.guardarArchivosEnWordPress = false;

                        try

                        {

                            clsGlobales.Current.guardarArchivosEnWordPress = Convert.ToBoolean(miReader["guardarArchivosEnWordPress"]);

                        }

                        catch { }

                        clsGlobales.Current.notaServicios = miReader["notaServs"].ToString();

                        // Returns after the first row; any later rows are ignored.
                        return true;

                    }

                }

            }

            catch { }

            // Reached when the table is empty or an exception escaped the inner catches.
            return false;

        }

        /// <summary>
        /// Returns the version column of the first row of otros, or an empty string when there is
        /// no row or the query fails, so those two cases look the same to the caller.
        /// </summary>
        public string obtenerVersionBaseDatos(string cadenaConexion = "")

        {

            try

            {

                using (DataTableReader miReader = new DataTableReader(clsConexion.GetData4("select version from otros", cadenaConexion)))

                {

                    while (miReader.Read())

                    {

                        return miReader["version"].ToString();

                    }

                }

            }

            catch

            { }

            return "";

        }

        /// <summary>
        /// Both out values start empty, so they are assigned on every path; the result is true only
        /// when a row was read.
        /// </summary>
        public bool obtenerMonedas(out string moneda1, out string moneda2, string cadenaConexion = "")

        {

            moneda1 = "";

            moneda2 = "";

            try

            {

                using (DataTableReader miReader = new DataTableReader(clsConexion.GetData4("select moneda1, moneda2 from otros", cadenaConexion)))

                {

                    while (miReader.Read())

                    {

                        moneda1 = miReader["moneda1"].ToString();

                        moneda2 = miReader["moneda2"].ToString();

                        return true;

                    }

                }

            }

            catch

            { }

            return false;

        }

        /// <summary>
        /// Returns true only when the reply code is the string "200", and then the out parameter
        /// holds the reply's mensaje; any other code, or an exception, gives false with an empty
        /// message.
        /// </summary>
        public bool existeNuevaVersionTelnevo(out string msgRespuesta)

        {

            msgRespuesta = "";

            try

            {

                // Building the request also queries the database version through
                // obtenerVersionBaseDatos.
                solicitudWS request = prepararSolicitud();

                clsWS clsWS = new clsWS();

                // The request carries the webService value of the same clsWS instance that then
                // sends it.
                request.webService = clsWS.webService;

                respuestaWS wss = clsWS.wsExisteNuevaVersionTelnevo(request);

                if (wss.codigo != "200")

                { return false; }

                msgRespuesta = wss.mensaje;

                return true;

            }

            catch

            { }

            return false;

        }

        /// <summary>
        /// Defaults to true: no row, a failed query, or a NULL or unconvertible value all return
        /// true. For example, a NULL column makes Convert.ToBoolean throw, the inner catch falls
        /// through, and the method returns true.
        /// </summary>
        public bool revisarActualizaciones()

        {

            try

            {

                using (DataTableReader miReader = new DataTableReader(clsConexion.GetData("select revisarActualizaciones from otros")))

                {

                    while (miReader.Read())

                    {

                        try

                        {

                            return Convert.ToBoolean(miReader["revisarActualizaciones"]);

                        }

                        catch { }

                        return true;

                    }

                }

            }

            catch

            { }

            return true;

        }

        public bool guardarRevisarActualizaciones(bool valor)

        {

            // Writes 1 or 0 to every row of otros, as there is no WHERE clause; passing true
            // builds set revisarActualizaciones = 1.
            return clsConexion.EjecutarComando("update otros set revisarActualizaciones = " + Convert.ToInt32(valor).ToString(), "");

        }

        /// <summary>
        /// Fills the request from globals loaded by obtenerOpcionesGenerales. If any step throws,
        /// the later assignments are skipped and the partly filled request is still returned.
        /// </summary>
        private solicitudWS prepararSolicitud()

        {

            solicitudWS request = new solicitudWS();

            try

            {

                request.empresa = clsGlobales.Current.MiEmpresa;

                request.razonSocial = clsGlobales.Current.MiReferencia;

                // Address parts are joined with single spaces, so an empty part leaves two spaces
                // in a row.
                request.direccion = clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiPais;

                request.telefono = clsGlobales.Current.MiTelefono;

                request.usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString();

                request.contrasena = "";

                request.idDispositivo = "";

                request.versionTelnevo = obtenerVersionBaseDatos();

                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the string ends
                // in, for example, [8].
                request.sistOp = Environment.OSVersion.ToString() + " [" + IntPtr.Size.ToString() + "]";

                request.direccionIP = "";

            }

            catch { }

            return request;

        }

        /// <summary>
        /// Updates every row of otros from credencialCorreoSistema; each text value passes through
        /// escaparTexto and both flags are written as 1 or 0.
        /// </summary>
        public bool guardarCredencialCorreoSistema()

        {

            return clsConexion.EjecutarComando("update otros set " +

            "cServidor = '" + escaparTexto(credencialCorreoSistema.servidor) + "', " +

            "cPuerto = '" + escaparTexto(credencialCorreoSistema.puerto) + "', " +

            "cCorreo = '" + escaparTexto(credencialCorreoSistema.correo) + "', " +

            "cContrasena = '" + escaparTexto(credencialCorreoSistema.contrasena) + "', " +

            "cSSL = " + Convert.ToInt32(credencialCorreoSistema.SSL) + ", " +

            "cUsarCredencialPredeterminada = " + Convert.ToInt32(credencialCorreoSistema.usarCredencialPredeterminada) + ", " +

            "cMsgPredeterminado = '" + escaparTexto(credencialCorreoSistema.msgPredeterminado) + "', " +

            "cNombre = '" + escaparTexto(credencialCorreoSistema.nombre) + "'", true

            );

        }

        /// <summary>
        /// Copies each row of otros into credencialCorreoSistema, so with several rows the last one
        /// wins. Returns true once the query runs, even with zero rows, which leaves the credential
        /// unchanged.
        /// </summary>
        public bool cargarCredencialCorreoSistema()

        {

            String SQL = "SELECT cServidor, cPuerto, cCorreo, cContrasena, cSSL, cUsarCredencialPredeterminada, cMsgPredeterminado, cNombre from otros";

            try

            {

                using (DataTableReader miReader = new DataTableReader(clsConexion.GetData(SQL)))

                {

                    while (miReader.Read())

                    {

                        credencialCorreoSistema.servidor = miReader["cServidor"].ToString();

                        credencialCorreoSistema.puerto = miReader["cPuerto"].ToString();

                        credencialCorreoSistema.correo = miReader["cCorreo"].ToString();

                        credencialCorreoSistema.contrasena = miReader["cContrasena"].ToString();

                        credencialCorreoSistema.SSL = clsUtilerias.ConvertirABool(miReader["cSSL"].ToString());

                        credencialCorreoSistema.usarCredencialPredeterminada = clsUtilerias.ConvertirABool(miReader["cUsarCredencialPredeterminada"].ToString());

                        credencialCorreoSistema.msgPredeterminado = miReader["cMsgPredeterminado"].ToString();

                        credencialCorreoSistema.nombre = miReader["cNombre"].ToString();

                    }

                    return true;

                }

            }

            catch

            {

                msgRespuesta = "No se pudo cargar correo de sistema.";

            }

            return false;

        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value stays inside
        /// its quoted SQL literal; for example, it's becomes it''s.
        /// </summary>
        private static string escaparTexto(string valor)

        {

            return (valor ?? "").Replace("'", "''");

        }

    }

    /// <summary>
    /// Holds the system mail settings that clsConfiguracion loads from otros and writes back.
    /// </summary>
    public class mdlCredencialCorreo
    {

        public string servidor { get; set; }

        public string puerto { get; set; }

        public string nombre { get; set; }

        public string correo { get; set; }

        public string contrasena { get; set; }

        public Boolean SSL { get; set; }

        public Boolean usarCredencialPredeterminada { get; set; }

        public string msgPredeterminado { get; set; }

        /// <summary>
        /// Leaves every string field empty rather than null, and both flags false.
        /// </summary>
        public void limpiar()
        {
            servidor = "";
            puerto = "";
            correo = "";
            contrasena = "";
            SSL = false;
            usarCredencialPredeterminada = false;
            msgPredeterminado = "";
            nombre = "";
        }


    }

}

/*
 * Runs one operation per process launch, chosen by command-line argument 1, and then either exits
 * or runs a form until the user closes it. Main first enables logging and the error and display
 * handlers, and copies the arguments into the shared clsGlobales.Argumentos array. It then loads
 * the multi-company connection and handles the operations that need only that connection. After
 * that it builds the company connection string, loads general options and handles the license,
 * size and version checks. Last, it loads the user from argument 4 and hands off to direccionar.
 * The helper methods read that shared array by fixed position. Any failure jumps to the label Fin,
 * which runs the shared log form frmBitacora as the main window.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Telnevo.Utilerias;
using Telnevo.Conexiones;
using Telnevo.Usuario;
using Telnevo.Generales;
using Telnevo.Globales;
using static Telnevo.Globales.Modulos;
using Telnevo.Movimientos;
using Telnevo.Facturas;
using Telnevo.Reportes;
using Telnevo.Compras;
using Telnevo.Pagos;
using Telnevo.Configuraciones;
using Telnevo.webService;
using Telnevo.Articulos;
using Telnevo.Forms;
using Telnevo.Ventas;
using Telnevo.Integraciones;
using WooCommerceNET.WooCommerce.v3;


namespace nsEnviar
{
    /// <summary>
    /// Static launcher class. Its only state is global: clsGlobales.Argumentos,
    /// clsGlobales.Current, clsConexion and frmBitacora, which comes from the statically imported
    /// Modulos class.
    /// </summary>
    internal static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any control, MessageBox or form is created, or
            // those already created keep the classic look.
            Application.EnableVisualStyles();
            // Font registration for PDFs runs once, before any branch below builds a report
            // document.
            clsFuentesPdf.registrar();

            // Declared up front and assigned only after the argument and connection checks
            // succeed, because several goto Fin jumps come before their assignments.
            clsConexionMultiempresas laConMultiempresas;
            clsUsuario elUsuario;

            // Handler setup and the first log line share one try. A failure here is logged and
            // startup continues with whatever was already set.
            try
            {
                // Application.ThreadException only receives exceptions raised while a message loop
                // from Application.Run or ShowDialog is pumping. Exceptions thrown directly in
                // Main outside such a loop do not reach it.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                // The first log entry records the application version before anything can fail.
                clsGlobalesApp.Bitacora("Inicializando " + clsUtileriasApp.obtenerVersionApp + ".", false, false, enumTipoOperacion.Indefinida, "Inicio", "");

                // Stores the executable's folder in the shared globals for later path building.
                clsGlobales.Current.rutaAplicacion = Application.StartupPath;
            }
            catch (Exception e)
            {
                // Only the exception message is logged. The process does not stop here.
                clsGlobalesApp.Bitacora("Al inicializar. " + e.Message, true);
            }

            //Si cambia la resolución, notificamos al usuario.
            SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);

            // Every later step indexes clsGlobales.Argumentos, so nothing else can run if filling
            // it fails.
            if (!Obtener_Argumentos())
            {
                clsGlobalesApp.Bitacora("No se pudo obtener argumentos.", true, false, enumTipoOperacion.Indefinida, "Inicio", "");
                // Fin replaces argument 1 with ERROR and shows the log form, so the user sees the
                // entry just written.
                goto Fin;
            }

            // Logs indexes 0 to 10, where index 0 is the executable path returned by
            // GetCommandLineArgs. When fewer arguments are passed, the first missing index throws
            // IndexOutOfRangeException, the empty catch swallows it, and the remaining lines are
            // skipped. For example, with five entries only Arg0 to Arg4 are logged.
            try //imprimir argumentos en bitácora.
            {
                clsGlobalesApp.Bitacora("Arg0. " + clsGlobales.Argumentos[0], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg1. " + clsGlobales.Argumentos[1], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg2. " + clsGlobales.Argumentos[2], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg3. " + clsGlobales.Argumentos[3], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg4. " + clsGlobales.Argumentos[4], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg5. " + clsGlobales.Argumentos[5], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg6. " + clsGlobales.Argumentos[6], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg7. " + clsGlobales.Argumentos[7], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg8. " + clsGlobales.Argumentos[8], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg9. " + clsGlobales.Argumentos[9], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
                clsGlobalesApp.Bitacora("Arg10. " + clsGlobales.Argumentos[10], false, false, enumTipoOperacion.Indefinida, "Inicio", "");
            }
            catch{}

            // obtenerConexionMultiempresas must succeed before any branch reads the clsConexion
            // fields used below (multiEmpresa, idEL, contrasenaEL, miConexion).
            laConMultiempresas = new clsConexionMultiempresas();

            // A failed load ends at Fin without attempting any operation.
            if (!laConMultiempresas.obtenerConexionMultiempresas())
            {
                clsGlobalesApp.Bitacora("No se pudo crear conexión multiempresas.", true);
                goto Fin;
            }


            // EMPRESAENLINEA is handled before the company connection string is built at the check
            // further down, because this branch first fetches that connection from the web
            // service. The steps run in order: delete the stored connection, request a new one,
            // save it, reload, build the string, notify.
            if (clsGlobales.Argumentos[1].ToString() == "EMPRESAENLINEA")
            {
                clsGlobalesApp.Bitacora("Iniciando empresa en linea");

                // Any stored connection for clsConexion.multiEmpresa is removed first. If removal
                // fails, its msgRespuesta is logged and the request is never sent.
                if (!laConMultiempresas.borrarConexionEmpresa(clsConexion.multiEmpresa))
                {
                    clsGlobalesApp.Bitacora(laConMultiempresas.msgRespuesta);
                    goto Fin;
                }

                clsGlobalesApp.Bitacora("Solicitando empresa en linea...");

                // clsWS supplies both the call and the webService value placed in the request.
                clsWS miconWS = new clsWS();

                // Credentials come from the multi-company connection loaded above. direccionIP is
                // always sent as an empty string.
                solicitudWS miSWS = new solicitudWS
                {
                    empresa = clsConexion.multiEmpresa,
                    usuario = clsConexion.idEL,
                    contrasena = clsConexion.contrasenaEL,
                    versionTelnevo = clsUtileriasApp.obtenerVersionApp,
                    webService = miconWS.webService,
                    direccionIP = "",
                    idDispositivo = clsGlobales.Current.s_Usuario.idUsuario.ToString()
                };

                // The response object carries codigoRespuesta, msgRespuesta and empresaEL, and it
                // is saved as the new connection below.
                var respuestaEL = miconWS.wsObtenerConexionEmpresa(miSWS);

                // Only codes 200 and 201 continue. Any other code is logged together with its
                // message and ends at Fin, so nothing is saved.
                if (respuestaEL.codigoRespuesta != 200 && respuestaEL.codigoRespuesta != 201)
                {
                    clsGlobalesApp.Bitacora("Respuesta WS código:" + respuestaEL.codigoRespuesta.ToString() + " " + respuestaEL.msgRespuesta, true);
                    goto Fin;
                }

                // The response itself is stored as the company connection; the second argument is
                // passed empty. If saving fails, the company name from the response is logged.
                if (!laConMultiempresas.guardarConexion(respuestaEL, ""))
                {
                    clsGlobalesApp.Bitacora("No se pudo guardar conexión de empresa " + respuestaEL.empresaEL, true);
                    goto Fin;
                }

                // Message 16 is written through the company connection: the one just saved, built.
                laConMultiempresas.obtenerConexionMultiempresas();
                // Unlike the general path further down, the boolean result of building the
                // connection string is not checked here.
                clsConexion.crearCadenaConexionEmpresa(clsConexion.miConexion);

                clsComVB miAccionCVB = new clsComVB();
                // clsComVB.enviarMensajeCS is the channel that reports results back to the calling
                // program; 16 is the code sent after the company is saved.
                miAccionCVB.enviarMensajeCS(16);

                // Code 201 still counts as success, but its message is also logged after the
                // notification is sent.
                if (respuestaEL.codigoRespuesta == 201)
                {
                    clsGlobalesApp.Bitacora("codigo:" + respuestaEL.codigoRespuesta.ToString() + " " + respuestaEL.msgRespuesta, true);    
                }

                // Main returns right after Exit, so no message loop is ever started for this
                // operation.
                Application.Exit();
                return;
            }

            // Every operation from here on works against the company database. If the connection
            // string cannot be built, startup ends at Fin.
            if (!clsConexion.crearCadenaConexionEmpresa(clsConexion.miConexion))
            {
                clsGlobalesApp.Bitacora("No se pudo crear cadena de conexión a empresa.", true);
                goto Fin;
            }
                

            // Logs the controlador value of the active connection for later diagnosis.
            clsGlobalesApp.Bitacora("Conexión: " +  clsConexion.miConexion.controlador);

            // ACTUALIZARBD shows the log form without a message loop and wires its recibirMensaje
            // into the updater's enviarMsg, so update progress lands in that form.
            // actualizarActualizador runs before actualizarBD.
            if (clsGlobales.Argumentos[1].ToString() == "ACTUALIZARBD")
            {
                frmBitacora.Show();

                clsActualizarBD miActualizador = new clsActualizarBD();
                miActualizador.enviarMsg = frmBitacora.recibirMensaje;
                miActualizador.actualizarActualizador();

                // On success Main returns at once. On failure it goes to Fin, which runs the same
                // frmBitacora as the main form so the messages written during the update stay on
                // screen.
                if (miActualizador.actualizarBD())
                    return;

                goto Fin;
            }

            // AUTOPRECIOSCOMPUESTOS uses the same callback wiring. Argument 3 is passed to
            // aplicarPrecios.
            if (clsGlobales.Argumentos[1].ToString() == "AUTOPRECIOSCOMPUESTOS")
            {
                frmBitacora.Show();
                //Aplicamos precios a los artículos donde pertenezcan a lista predeterminada.
                clsAutoPreciosCompuestos miAutosPC = new clsAutoPreciosCompuestos();
                miAutosPC.enviarMsg = frmBitacora.recibirMensaje;
                
                // A false result returns from Main immediately. A true result continues to Fin,
                // where argument 1 becomes ERROR and the log form runs.
                if (!miAutosPC.aplicarPrecios(clsGlobales.Argumentos[3].ToString()))
                {
                    return;
                }

                goto Fin;
            }

            // ABRIRTELNEVOWEB needs a non-blank company id. Whitespace alone counts as empty
            // because of the Trim.
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRTELNEVOWEB")
            {
                if (clsConexion.idEL.Trim() == "")
                {
                    clsGlobalesApp.Bitacora("Id empresa vacío.");
                    goto Fin;
                }

                // Today's local date as eight digits, year then month then day, is the third field
                // of the text encrypted below.
                string fechaActual = DateTime.Today.ToString("yyyyMMdd");
                clsSeguridad miseg = new clsSeguridad();

                // The plain text is idEL, contrasenaEL and the date joined with '|', giving three
                // pipe-separated fields in that order.
                string textoDesencriptado = clsConexion.idEL + "|" + clsConexion.contrasenaEL + "|" + fechaActual;
                // Only the encrypted form is placed in the URL, as the empresa query parameter.
                string textoEncriptado = miseg.Encriptar(textoDesencriptado);

                // The base address is read from the portalWeb appSettings key; when the key is
                // missing, the fixed default after ?? is used. The login page path and
                // operacion=ABRIREMPRESA are appended.
                System.Diagnostics.Process.Start((System.Configuration.ConfigurationManager.AppSettings["portalWeb"] ?? "http://portal.example") + "/paginas/pgLogIn.aspx?" +
                                                  "operacion=ABRIREMPRESA" +
                                                  "&empresa=" + textoEncriptado);

                // The browser is a separate process, so this one exits without running a form.
                Application.Exit();
                return;
            }

            // General options must load before the license, size and version operations and before
            // anything in direccionar. A failure ends at Fin.
            clsConfiguracion miconfig = new clsConfiguracion();
            if (!miconfig.obtenerOpcionesGenerales())
            {
                clsGlobalesApp.Bitacora("No se pudo obtener infoempresa.");
                goto Fin;
            }

            // ACTIVARLICENCIAAPP maps the modal form's result to a notification code: OK sends 22,
            // Ignore sends 24, and any other result (Cancel or closing the window) sends 23.
            if (clsGlobales.Argumentos[1].ToString() == "ACTIVARLICENCIAAPP")
            {
                Telnevo.Forms.frmAuValidarLicencia miForm = new Telnevo.Forms.frmAuValidarLicencia();
                miForm.moduloOrigen = "ACTIVARLICENCIAAPP";
                // ShowDialog runs its own modal loop, so the result can be read right after it
                // returns.
                miForm.ShowDialog();

                clsComVB miCVB = new clsComVB();
                if (miForm.DialogResult == DialogResult.OK)
                {
                    miCVB.enviarMensajeCS(22);
                }
                else
                {
                    if (miForm.DialogResult == DialogResult.Ignore)
                        miCVB.enviarMensajeCS(24);
                    else
                        miCVB.enviarMensajeCS(23);
                }

                Application.Exit();
                return;
            }

            // VALIDARLICENCIAAPP has only two outcomes: OK sends 24, and every other result,
            // Ignore included, sends 23.
            if (clsGlobales.Argumentos[1].ToString() == "VALIDARLICENCIAAPP")
            {
                Telnevo.Forms.frmAuValidarLicencia miForm = new Telnevo.Forms.frmAuValidarLicencia();
                miForm.moduloOrigen = "VALIDARLICENCIAAPP";
                miForm.ShowDialog();

                clsComVB miCVB = new clsComVB();
                if (miForm.DialogResult == DialogResult.OK)
                {
                    miCVB.enviarMensajeCS(24);
                }
                else
                {
                    miCVB.enviarMensajeCS(23);
                }

                Application.Exit();
                return;
            }

            // VALIDARTAMANOBD only writes a warning to the log when space is low, then exits.
            if (clsGlobales.Argumentos[1].ToString() == "VALIDARTAMANOBD")
            {
                validarTamanoBD();
                Application.Exit();
                return;
            }

            // EXISTENUEVAVERSION: when revisarActualizaciones returns false, Main returns without
            // calling Exit and without checking versions.
            if (clsGlobales.Argumentos[1].ToString() == "EXISTENUEVAVERSION")
            {
                clsConfiguracion miconfig2 = new clsConfiguracion();
                bool laRta = miconfig2.revisarActualizaciones();
                if (!laRta)
                    return;

                // The wait cursor covers only the version check. The default cursor is restored
                // before any message box appears.
                Cursor.Current = Cursors.WaitCursor;
                miconfig2.existeNuevaVersionTelnevo(out string mensajito);
                Cursor.Current = Cursors.Default;

                // An empty mensajito means there is nothing to report, so no box is shown.
                if (mensajito != "")
                    MessageBox.Show(mensajito, "Aviso de actualización", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Application.Exit();
                return;
            }

            // The company name logged here was filled in by the options loaded above.
            clsGlobalesApp.Bitacora("Empresa " + clsGlobales.Current.MiEmpresa);

            // The loaded user goes into clsGlobales.Current.s_Usuario. direccionar later reads
            // nivelAcceso, permisoRepartoComisiones and idUsuario from it.
            elUsuario = new clsUsuario();
            clsGlobales.Current.s_Usuario = elUsuario.cargarUsuario(Convert.ToInt32(clsGlobales.Argumentos[4]));

            try
            {
                // satisfactorio tells whether cargarUsuario found the user. When it is false, the
                // requested id and the loader's message are logged and startup ends at Fin.
                if (!elUsuario.satisfactorio)
                {
                    clsGlobalesApp.Bitacora("No se pudo obtener usuario. " + clsGlobales.Argumentos[4].ToString() + " " + elUsuario.msgRespuesta);
                    goto Fin;
                }
            }
            catch
            {
                // Reached only if the check or the log call inside the try throws.
                clsGlobalesApp.Bitacora("No se pudo obtener argumento4 de usuario.");
                goto Fin;
            }

            //Obtenemos resolución.
            clsResolucion.obtenerResolucionBase();

            // A true result means the operation finished, including when a form run inside
            // direccionar was closed by the user. Main then returns and the process ends. A false
            // result continues to Fin.
            if (direccionar())
            {
                return;
            }

        // Shared failure exit, reached by every goto and by a false direccionar. Argument 1 is
        // overwritten so that any code reading it afterwards sees ERROR instead of the original
        // operation name.
        Fin:
            clsGlobales.Argumentos[1] = "ERROR";
            // frmBitacora becomes the main form, and the process stays alive until the user closes
            // it.
            Application.Run(frmBitacora);
        }

        /// <summary>
        /// Warns when the company database is close to its size limit. Free space is the limit
        /// minus the current size in MB, and a warning is logged when it falls below 50. For
        /// example, a limit of 500 and a size of 470 leave 30, so "Restan 30 mb" is logged; a size
        /// of 400 leaves 100 and nothing is logged. A size over the limit gives a negative number,
        /// which also warns.
        /// </summary>
        private static void validarTamanoBD()
        {
            // The wait cursor is set before the size query and restored on both exit paths.
            Cursor.Current = Cursors.WaitCursor;

            //Obtenemos límites de BD.
            if (!new clsUtileriasBD().obtenerTamanoBDMB(out decimal tamanoBDCuentaMB, out decimal tamanoBDLimiteMB, out string mensajito))
            {
                // When the query fails, the cursor is restored and the method returns without
                // logging mensajito.
                Cursor.Current = Cursors.Default;
                return;
            }

            // A limit of zero or less skips the check entirely.
            if (tamanoBDLimiteMB > 0)
            {
                decimal lineaNumerica = tamanoBDLimiteMB - tamanoBDCuentaMB;
                if (lineaNumerica < 50)
                {
                    clsGlobalesApp.Bitacora("Restan " + lineaNumerica.ToString() + " mb de espacio libre en empresa " + clsGlobales.Current.MiEmpresa + ". Consulte a su administrador de base de datos Telnevo.", true);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Evento que se genera cuando cambia la resolución.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        private static void SystemEvents_DisplaySettingsChanged(object sender, EventArgs ea)
        {
            // Only informs the user; no form is resized. Main subscribes before any operation
            // runs, so this can fire while any long-running form is open.
            MessageBox.Show("La resolución ha cambiado, se recomienda reiniciar Telnevo para ajustar a nueva resolución.");
        }


        /// <summary>
        /// Copies GetCommandLineArgs into the shared array, where index 0 is the program path and
        /// the operation name is at index 1. It returns false only if the call throws. Having too
        /// few arguments is not detected here; it surfaces later as index errors.
        /// </summary>
        private static bool Obtener_Argumentos()
        {
            // The cursor is restored on both the failure and the success path.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                clsGlobales.Argumentos = Environment.GetCommandLineArgs();
            }
            catch (Exception error)
            {
                Cursor.Current = Cursors.Default;
                clsGlobalesApp.Bitacora("Al obtener argumentos.\r\n" + error.Message, true);

                return false;
            }

            Cursor.Current = Cursors.Default;

            return true;
        }

        /// <summary>
        /// Identificación de operación basados en el 2do argumento.
        /// </summary>
        /// <returns></returns>
        private static bool direccionar()
        {
            // Dispatches on argument 1 with exact, case-sensitive string equality; the first match
            // in the chain wins. Branches that finish fall through to the cursor reset and return
            // true, including those whose Application.Run returned after the user closed the form.
            // Branches that return early skip that reset.
            clsGlobalesApp.Bitacora("Direccionando Argumento 1: " + clsGlobales.Argumentos[1] + ".");


            // The wait cursor stays set until a branch falls through to the reset at the end.
            Cursor.Current = Cursors.WaitCursor;

            // All four operations share cargarTimbrado, which passes argument 1 as the operation,
            // so one form handles signing, cancelling and acknowledgements.
            if (clsGlobales.Argumentos[1].ToString() == "CANCELAR" ||
                clsGlobales.Argumentos[1].ToString() == "ACUSECANCELACION" ||
                clsGlobales.Argumentos[1].ToString() == "ACUSETIMBRADOFACTURA" ||
                clsGlobales.Argumentos[1].ToString() == "TIMBRARFACTURA")
            {
               cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CREARCBB") //paraFacturas
            {
                // Arguments 2 and 3 identify the invoice whose barcode is created. If creation
                // fails, false is returned and Main runs the log form.
                clsCodigoBarras miCBB = new clsCodigoBarras();
                if (!miCBB.crearCBBDocumentoElectronicoFactura(clsGlobales.Argumentos[2], clsGlobales.Argumentos[3]))
                {
                    clsGlobalesApp.Bitacora("No se pudo consultar documento.\r\n");
                    return false;
                }
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PTOVTA")
            {
                // The point-of-sale form becomes the main form; direccionar returns only after it
                // closes.
                Application.Run(new Telnevo.Forms.frmEdPtoVta());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PETICIONCANCELAR")
            {
                // Same handler as the first group, kept as its own branch.
                cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CANCELARNOTA" ||
                clsGlobales.Argumentos[1].ToString() == "ACUSECANCELACIONNOTA" ||
                clsGlobales.Argumentos[1].ToString() == "TIMBRARNOTA")
            {
                // Credit-note operations use the same timbrado form. The operation name carries
                // the note-specific meaning.
                cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CREARCBBNOTA")
            {
                clsCodigoBarras miCBB = new clsCodigoBarras();
                // Same as the invoice barcode branch but for a credit note, with the same failure
                // handling.
                if (!miCBB.crearCBBDocumentoElectronicoNotaCredito(clsGlobales.Argumentos[2], clsGlobales.Argumentos[3]))
                {
                    clsGlobalesApp.Bitacora("No se pudo consultar documento.\r\n");
                    return false;
                }
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "TIMBRARPAGOVENTA" || clsGlobales.Argumentos[1].ToString() == "CANCELARPAGOVENTA" || clsGlobales.Argumentos[1].ToString() == "CANCELARPAGOFACTURA")
            {
                // Payment signing and cancellation also go through cargarTimbrado.
                cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CANCELARPAGOMASIVOVENTA" || clsGlobales.Argumentos[1].ToString() == "CANCELARPAGOMASIVOFACTURA")
            {
                // Bulk payment cancellation needs no pre-query, unlike bulk signing below.
                cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "TIMBRARPAGOMASIVOVENTA")
            {
                clsPago miPago = new clsPago();

                // The bulk payment is looked up with arguments 2 and 3 into the shared
                // clsGlobales.dtPagoMasivo table before the timbrado form opens. If the lookup
                // fails, its message is logged and the form is not shown.
                if (!miPago.consultarPagoMasivo(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.dtPagoMasivo))
                {
                        clsGlobalesApp.Bitacora(miPago.msgRespuesta);
                    return false;
                }

                cargarTimbrado();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CONSULTA")
            {
                // CONSULTA also opens the timbrado form, with CONSULTA as its operation.
                cargarTimbrado();
            }
            else
            //*************COTIZACIONES*************
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARCOTIZACION")
            {
                // Sending operations share cargarEnvio, which forwards arguments 1 to 4 to the
                // send form.
                cargarEnvio();
            }
            else
            if ( clsGlobales.Argumentos[1].ToString() == "ENVIARVENTA" )
            {
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARCOMPRA")
            {
                //Creamos directorio para guardar compras
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Compras");
                // The Compras folder under the shared files path is created before the send form
                // runs.
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARORDENCOMPRA")
            {
                //Creamos directorio para guardar compras
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Ordenes");
                // The Ordenes folder is created first for purchase orders.
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARNOTACREDITO")
            {
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARFACTURA")
            {
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "IMPRIMIRFACTURA")
            {
                // IMPRIMIRFACTURA and ABRIRPDFFACTURA differ only in the operation name given to
                // init and the true flag passed to abrirPDF. Both build the PDF from serie
                // (argument 2) and id (argument 3) under the shared files path.
                clsRptFactura miOpc = new clsRptFactura();

                miOpc.init("IMPRIMIRFACTURA", clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsOpnFactura misOpc = new clsOpnFactura();
                // Invoice configuration is loaded after the PDF is built and before the file is
                // opened.
                misOpc.cargarConfigsFactura();

                // nombreArchivoDocumento is read only after crearDocumentoPDF, and the file is
                // expected in the facturas subfolder.
                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + miOpc.nombreArchivoDocumento, true);      //queSeanDosVistasPDF

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFFACTURA")
            {
                clsRptFactura miOpc = new clsRptFactura();

                miOpc.init("ABRIRPDFFACTURA", clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsOpnFactura misOpc = new clsOpnFactura();
                misOpc.cargarConfigsFactura();
                
                // Same as the print branch, but abrirPDF is called without the extra flag.
                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\facturas\\" + miOpc.nombreArchivoDocumento);

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFVENTA")
            {
                // The sale report's init takes no operation name. The file is opened from the
                // VENTAS subfolder.
                clsRptVenta miOpc = new clsRptVenta();

                miOpc.init(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\VENTAS\\" + miOpc.nombreArchivoDocumento);

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFCOMPRA")
            {
                //Creamos directorio para guardar compras.
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Compras");
                // The Compras folder is created before the purchase PDF is written there.
                clsRptCompra miOpc = new clsRptCompra();

                miOpc.init(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\Compras\\" + miOpc.nombreArchivoDocumento);

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFORDENCOMPRA")
            {
                //Creamos directorio para guardar compras.
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Ordenes");
                // The Ordenes folder is created before the purchase-order PDF.
                clsRptOrdenCompra miOpc = new clsRptOrdenCompra();

                miOpc.init(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\Ordenes\\" + miOpc.nombreArchivoDocumento);

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFCOTIZACION")
            {
                clsRptCotizacion miOpc = new clsRptCotizacion();
                // The quotation report's init takes the operation name like the invoice one. The
                // file is opened from COTIZACIONES.
                miOpc.init("ABRIRPDFCOTIZACION", clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);

                miOpc.crearDocumentoPDF();

                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosCompartidos + "\\COTIZACIONES\\" + miOpc.nombreArchivoDocumento);

                Application.Exit();
            }
            else
            if ( clsGlobales.Argumentos[1].ToString() == "ENVIARPAGOVENTA" )
            {
                // A single payment is sent through the common send form.
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARPAGOMASIVOVENTA" || clsGlobales.Argumentos[1].ToString() == "ENVIARPAGOMASIVOFACTURA")
            {
                clsPago miPago = new clsPago();

                // Both bulk send variants query the bulk payment into clsGlobales.dtPagoMasivo
                // first, exactly as bulk signing does; a failed query returns false.
                if (!miPago.consultarPagoMasivo(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.dtPagoMasivo))
                {
                        clsGlobalesApp.Bitacora(miPago.msgRespuesta);
                    return false;
                }

                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARPAGOCOMPRA")
            {
                // Purchase payment sends need no pre-query, unlike bulk sale payments.
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIARPAGOMASIVOCOMPRA")
            {
                cargarEnvio();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PLANILLA")
            {
                // The next three branches only run their form as the main window, with no
                // arguments passed.
                Telnevo.Forms.frmEdPlanillas miOpc = new Telnevo.Forms.frmEdPlanillas();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "INSPECCION")
            {
                Telnevo.Forms.frmBuInspecciones miOpc = new Telnevo.Forms.frmBuInspecciones();

                Application.Run(miOpc);
            }
            else
             if (clsGlobales.Argumentos[1].ToString() == "IMPORTARARCHIVOSBD")
            {
                Telnevo.Forms.frmAuImportarArchivosBD miOpc = new Telnevo.Forms.frmAuImportarArchivosBD();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOPAGOMASIVOVENTA")
            {
                // Bulk sale payment: argument 2 goes to idDocto, 5 to corte and 6 to caja. Only
                // the user id from argument 4 is set on laSolicitud.usuario, not the s_Usuario
                // object loaded in Main.
                Telnevo.Forms.frmNuPagoMasivo miOpc = new Telnevo.Forms.frmNuPagoMasivo();

                miOpc.laSolicitud.operacion = clsGlobales.Argumentos[1].ToString();
                miOpc.laSolicitud.idDocto = clsGlobales.Argumentos[2].ToString();
                miOpc.laSolicitud.caja = clsGlobales.Argumentos[6].ToString();
                miOpc.laSolicitud.corte = clsGlobales.Argumentos[5].ToString();
                miOpc.laSolicitud.usuario.idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4]);

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOPAGOMASIVOCOMPRA")
            {
                // The supplier bulk payment form receives the same argument mapping.
                Telnevo.Forms.frmPagoMasivoProveedor miOpc = new Telnevo.Forms.frmPagoMasivoProveedor();

                miOpc.laSolicitud.operacion = clsGlobales.Argumentos[1].ToString();
                miOpc.laSolicitud.idDocto = clsGlobales.Argumentos[2].ToString();
                miOpc.laSolicitud.caja = clsGlobales.Argumentos[6].ToString();
                miOpc.laSolicitud.corte = clsGlobales.Argumentos[5].ToString();
                miOpc.laSolicitud.usuario.idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4]);

                Application.Run(miOpc);
            }
            else 
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOPAGOVENTA")
            {
                // For sale payments, a false cargarPago (primary arguments unreadable) makes
                // direccionar return false, so Main runs the log form.
                if (!cargarPago())
                    return false;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOPAGOCOMPRA")
            {
                // The result is discarded here, so direccionar returns true even when cargarPago
                // could not read its primary arguments and the form never opened.
                _ = cargarPago();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ELIMINARPAGOVENTA")
            {
                // Runs the log form directly. Unlike Fin, argument 1 keeps its operation name
                // instead of becoming ERROR.
                Application.Run(frmBitacora);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ELIMINARPAGOCOMPRA")
            {
                Application.Run(frmBitacora);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOPAGOCOTIZACION")
            {
                // Quotation payments also discard cargarPago's result.
                _ = cargarPago();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ELIMINARPAGOCOTIZACION")
            {
                Application.Run(frmBitacora);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTFACTURANOTAS")
            {
                Application.Run(new frmRptFacturasNotas());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTHISTORIALEXISTENCIA")
            {
                Telnevo.Forms.frmRptHistExistencia miOpc = new Telnevo.Forms.frmRptHistExistencia();
                // Argument 3 selects the article whose stock history opens.
                miOpc.codigoArt = clsGlobales.Argumentos[3];

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTPAGOSVENTAS")
            {
                Application.Run(new frmRptPagosVentas());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTVENTASDIARIAS")
            {
                Application.Run(new Telnevo.Forms.frmRptDiarioVentas());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTTOPVENTAS")
            {
                // The PDF is opened only if creation succeeded. No form runs, and true is returned
                // either way.
                clsRptTopVentas repTopVentas = new clsRptTopVentas();

                if (repTopVentas.crearPDF())
                {
                    repTopVentas.abrirPDF();
                }
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTUTILIDADESARTS")
            {
                Application.Run(new Telnevo.Forms.frmRptUtilidadArts());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CARGARPAGOSVENTA")
            {
                Application.Run(new Telnevo.Forms.frmEdPagos());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CARGARPAGOSFACTURA")
            {
                Application.Run(new Telnevo.Forms.frmEdPagos());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "DESCARGARBANCOS")
            {
                // Only users with nivelAcceso 4 or higher may replace banks. For example, level 3
                // is logged as insufficient and returns false.
                if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
                {
                    clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
                    return false;
                }

                // The irreversible replacement is logged before the question is asked.
                clsGlobalesApp.Bitacora("Los bancos actualmente registrados serán reemplazados y no hay forma de recuperarlos.", true);

                // The No button is the default (Button2), so pressing Enter cancels. Anything but
                // Yes is logged as a user cancellation.
                if (MessageBox.Show("¿Está seguro de actualizar la tabla de bancos?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    clsGlobalesApp.Bitacora("Usuario cancela operación.");
                    return false;
                }

                clsBancos miInfoBancos = new clsBancos();

                // On success the result is logged and code 17 is sent. On failure the service
                // message is logged and false is returned.
                if (miInfoBancos.obtenerBancosWS(out string miMensaje))
                {
                    clsGlobalesApp.Bitacora("Se ha descargado bancos satisfactoriamente.", true);
                    clsComVB miAccionCVB = new clsComVB();
                    miAccionCVB.enviarMensajeCS(17);
                }
                else
                {
                    clsGlobalesApp.Bitacora(miMensaje);
                    return false;
                }
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "DESCARGARUNIDADES")
            {
                // Units use the same level-4 gate and Yes/No confirmation as banks.
                if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
                {
                    clsGlobalesApp.Bitacora("Nivel de usuario insuficiente.", true);
                    return false;
                }


                clsGlobalesApp.Bitacora("Las unidades de medida actualmente registradas serán reemplazadas y no hay forma de recuperarlas.", true);

                if (MessageBox.Show("¿Está seguro de actualizar la tabla de unidades de medida?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    clsGlobalesApp.Bitacora("Usuario cancela operación.");
                    return false;
                }

                clsUnidades miInfoUnidades = new clsUnidades();

                // On success code 18 is sent. A failure returns false without logging a message
                // here.
                if (miInfoUnidades.obtenerUnidades())
                {
                    clsGlobalesApp.Bitacora("Se ha descargado unidades de medida satisfactoriamente.", true);
                    clsComVB miAccionCVB = new clsComVB();
                    miAccionCVB.enviarMensajeCS(18);
                }
                else
                    return false;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "FORMASPAGO")
            {
                Application.Run(new Telnevo.Forms.frmEdFormasPago());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "COMANDAS")
            {
                Application.Run(new Telnevo.Forms.frmEdComandas());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "REFERENCIASVENTA")
            {
                Application.Run(new Telnevo.Forms.frmEdReferenciasVenta());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RELACIONESFACTURA")
            {
                Telnevo.Forms.frmEdRelacionesFactura miEd = new Telnevo.Forms.frmEdRelacionesFactura();
                // laSolicitud is accessed through the type name, so serie and idDocto are set on
                // the class rather than on the instance just created.
                Telnevo.Forms.frmEdRelacionesFactura.laSolicitud.serie = clsGlobales.Argumentos[2];
                Telnevo.Forms.frmEdRelacionesFactura.laSolicitud.idDocto = clsGlobales.Argumentos[3];

                Application.Run(miEd);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RELACIONESNOTACREDITO")
            {
                Telnevo.Forms.frmEdRelacionesNotaCredito miEd = new Telnevo.Forms.frmEdRelacionesNotaCredito();
                // The credit-note relations form also uses a class-level laSolicitud.
                Telnevo.Forms.frmEdRelacionesNotaCredito.laSolicitud.serie = clsGlobales.Argumentos[2];
                Telnevo.Forms.frmEdRelacionesNotaCredito.laSolicitud.idDocto = clsGlobales.Argumentos[3];

                Application.Run(miEd);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CREARCODIGOS")
            {
                Telnevo.Forms.frmAuQr miOpc = new Telnevo.Forms.frmAuQr();

                // Argument 3 is the source code from which the QR codes are generated.
                miOpc.codigoOrigen = clsGlobales.Argumentos[3].ToString();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CONFIGAGENTE")
            {
                Telnevo.Forms.frmOpnAgente miOpc = new Telnevo.Forms.frmOpnAgente();

                Application.Run(miOpc);
            }
            else
            if(clsGlobales.Argumentos[1].ToString() == "ENVIOAUTCORTE")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Automatic cut send: argument 5 identifies the cut. The response text is always
                // logged, no form opens, and the send result becomes direccionar's result.
                bool result = miAEE.enviarCorte(clsGlobales.Argumentos[5].ToString(), out string rptaenviocorte);

                clsGlobalesApp.Bitacora(rptaenviocorte);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIOAUTVENTA")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Automatic sale sends pass arguments 2 and 3 and report the same way.
                bool result = miAEE.enviarVenta(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out string rptaenvioventa);

                clsGlobalesApp.Bitacora(rptaenvioventa);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIOAUTVENTACANCELADA")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Cancelled-sale sends follow the same pattern.
                bool result = miAEE.enviarVentaCancelada(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out string rptaenvioventacancelada);

                clsGlobalesApp.Bitacora(rptaenvioventacancelada);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIOAUTVENTAELIMINADA")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Deleted-sale sends follow the same pattern.
                bool result = miAEE.enviarVentaEliminada(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out string rptaenvioventaeliminada);

                clsGlobalesApp.Bitacora(rptaenvioventaeliminada);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CREARCLIENTERAPIDO")
            {
                Telnevo.Forms.frmAuEditarCliente miOpc = new Telnevo.Forms.frmAuEditarCliente();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "MENUTERMINALBANCARIA")
            {
                clsGlobalesApp.Bitacora("Cargando terminal...");

                // The payment terminal menu becomes the main form after a log entry.
                Application.Run(new Telnevo.Forms.frmMenuTerminalCobro());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PAGOTERMINALPTOVTA")
            {
                // The terminal payment runs as a modal dialog and calls Exit itself; direccionar
                // then returns true.
                pagoTerminalPtoVta();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "IMPRIMIRCOMPRA")
            {
                //Creamos directorio para guardar compras.
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Compras");
                // The Compras folder is created, then the purchase PDF is built from arguments 2
                // and 3.
                clsRptCompra miOpc = new clsRptCompra();

                miOpc.init(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosCompartidos);
                miOpc.crearDocumentoPDF();

                clsComVB miAccionCVB = new clsComVB();

                // Argument 7 is resolved through obtenerMsgVB6 and split on '|'. Part 0 is the
                // printer name and part 1 is converted with Convert.ToInt16. For example,
                // "PrinterA|2" gives "PrinterA" and 2.
                string[] lasImpresoras = miAccionCVB.obtenerMsgVB6(clsGlobales.Argumentos[7]).Split('|');

                clsImprimirPDF miImprimir = new clsImprimirPDF();
                // The PDF goes straight to the printer with no viewer and no form.
                miImprimir.imprimir(clsGlobales.Current.rutaArchivosCompartidos + "\\COMPRAS\\" + miOpc.nombreArchivoDocumento, lasImpresoras[0], Convert.ToInt16(lasImpresoras[1]));
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ACERCADE")
            {
                Application.Run(new Telnevo.Forms.frmAuDistribuidor());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "EXPORTARMOVIMIENTO")
            {
                clsExportarMovimientoMercancia obj = new clsExportarMovimientoMercancia();

                // crearExcel returns the file path and a message, and the message is always shown.
                string path = obj.crearExcel(clsGlobales.Argumentos[3].ToString(), out string mensajito);

                MessageBox.Show(mensajito);

                try
                {
                    // The exported file is opened with its associated program; any failure is
                    // shown in a box instead of being thrown.
                    System.Diagnostics.Process.Start(path);
                }
                catch(Exception e)
                {
                    MessageBox.Show("No se pudo abrir archivo. " + e.Message);
                }
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRREPARTOCOMISION")
            {
                // Access depends on permisoRepartoComisiones of the user loaded in Main. Without
                // it, false is returned and the log form runs.
                if (!clsGlobales.Current.s_Usuario.permisoRepartoComisiones)
                {
                    clsGlobalesApp.Bitacora("Sin permiso de acceso.", true);
                    return false;
                }

                // crearPDF writes under rutaArchivosEmpresa and returns a name relative to that
                // folder, which is then joined with a backslash to open it.
                string path = new clsRptRepartoComisiones().crearPDF(clsGlobales.Argumentos[3].ToString(), clsGlobales.Current.rutaArchivosEmpresa, out string miMsg);

                clsUtileriasApp.abrirPDF(clsGlobales.Current.rutaArchivosEmpresa + "\\" + path);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "OPCIONESCLIENTES")
            {
                Application.Run(new Telnevo.Forms.frmOpnClientes());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CLIENTES")
            {
                Telnevo.Forms.frmEdClientes frmCli = new Telnevo.Forms.frmEdClientes();

                // Argument 3 preselects the client in the client form.
                frmCli.idCliente = clsGlobales.Argumentos[3].ToString();

                Application.Run(frmCli);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "REGIMENFISCAL")
            {
                Application.Run(new Telnevo.Forms.frmEdRegimenFiscal());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "OFERTAS2X1")
            {
                Application.Run(new Telnevo.Forms.frmEdOfertas2x1());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PUBLICARFB")
            {
                Telnevo.Forms.frmAuPublicarFaceBook frmWooCommerce = new Telnevo.Forms.frmAuPublicarFaceBook();

                // Argument 3 is the article code handed to the publishing form.
                frmWooCommerce.codigoArt = clsGlobales.Argumentos[3].ToString();

                Application.Run(frmWooCommerce);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "PUBLICARWOO")
            {
                Telnevo.Forms.frmAuWooCommerce frmWooCommerce = new Telnevo.Forms.frmAuWooCommerce();

                // Each "==" in argument 3 becomes a space, so a code containing spaces can arrive
                // as one argument. For example, "AB==12" becomes "AB 12".
                frmWooCommerce.codigoArt = clsGlobales.Argumentos[3].ToString().Replace("==", " ");

                Application.Run(frmWooCommerce);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CATALOGOARTICULOS")
            {
                Application.Run(new Telnevo.Forms.frmEdCatalogoArticulos());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTPAGOSDIARIO")
            {
                Application.Run(new Telnevo.Forms.frmRptPagosDiario());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "AGREGARINVENTARIO")
            {
                Application.Run(new Telnevo.Forms.frmAuAgregarInventario());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "SINCRONIZARARTICULOEMPRESA")
            {
                Telnevo.Forms.frmAuImportarArticuloEmpresas frmSinc = new Telnevo.Forms.frmAuImportarArticuloEmpresas();
                // If argument 3 is missing, the exception is ignored and the form opens without a
                // code.
                try
                {
                    frmSinc.codigoArt = clsGlobales.Argumentos[3].ToString();
                }
                catch { }
                Application.Run(frmSinc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ACTUALIZAREXISTENCIAWOOVENTA")
            {
                // The stock update for a sale is built with the loaded user's id, and argument 3
                // identifies the sale.
                clsWooCommerce woo = new clsWooCommerce(clsGlobales.Current.s_Usuario.idUsuario.ToString());
                woo.actualizarExistenciaVentaWoo(clsGlobales.Argumentos[3].ToString());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ACTUALIZAREXISTENCIAWOOCOMPRA")
            {
                // The purchase counterpart uses the same argument 3 and user id.
                clsWooCommerce woo = new clsWooCommerce(clsGlobales.Current.s_Usuario.idUsuario.ToString());
                woo.actualizarExistenciaCompraaWoo(clsGlobales.Argumentos[3].ToString());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ACTUALIZAREXISTENCIAWOOARTICULO")
            {
                // Uses the same "==" to space decoding as PUBLICARWOO. A blank code returns true
                // without doing anything.
                string codigoArt = clsGlobales.Argumentos[3].ToString().Replace("==", " ");

                if (codigoArt.Trim() == "")
                    return true;

                clsArticulo miArt = new clsArticulo();
                ulong? idp;
                int exi;

                try
                {
                    // An article with no WooCommerce product id is skipped and returns true.
                    idp = miArt.obtenerIdProductoWoo(codigoArt);

                    if (idp == null)
                        return true;

                    // Stock is converted to int. Any exception while reading the id or the stock
                    // also returns true silently.
                    exi = Convert.ToInt32(miArt.obtenerExistencia(codigoArt));
                }
                catch
                {
                    return true;
                }

                clsWooCommerce woo = new clsWooCommerce(clsGlobales.Current.s_Usuario.idUsuario.ToString());
                // Task.Run moves the async call to the thread pool, so blocking on Result here
                // cannot deadlock on a continuation that needs this thread. The returned value is
                // discarded, and a fault surfaces as an AggregateException.
                _ = Task.Run(async () => await woo.actualizarExistenciaProducto(idp.GetValueOrDefault(), exi)).Result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ABRIRPDFCANCELACIONFACTURA")
            {
                clsRptCancelacionFactura miRptCancFact = new clsRptCancelacionFactura();

                // Arguments 2 and 3 identify the cancelled invoice. crearPDF returns a full path,
                // which is opened directly.
                string path = miRptCancFact.crearPDF(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out string mensajito);

                clsUtileriasApp.abrirPDF(path);

                Application.Exit();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "OPNPAGOSRAPIDOSPTOVTA")
            {
                frmOpnPagoPtoVta miCancVenta = new Telnevo.Forms.frmOpnPagoPtoVta();

                // Runs as a modal dialog instead of through Application.Run; direccionar returns
                // true after it closes.
                miCancVenta.ShowDialog();
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "IMPUESTOSLOCALES")
            {
                frmAuImpuestosLocales miOpc = new Telnevo.Forms.frmAuImpuestosLocales();

                // Arguments 2 and 3 select the invoice whose local taxes are edited.
                miOpc.serieFactura = clsGlobales.Argumentos[2].ToString();
                miOpc.idFactura = clsGlobales.Argumentos[3].ToString();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ELIMINARCORTEACTUAL")
            {
                frmAuEliminarCorte miOpc = new Telnevo.Forms.frmAuEliminarCorte();

                // Argument 5 is the current cut and argument 6 the cash register, the same
                // positions used by the payment branches.
                miOpc.corteActual = clsGlobales.Argumentos[5];
                miOpc.caja = clsGlobales.Argumentos[6];

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RECUPERARCONTRASENA")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Uses the id of the user loaded in Main. The response is both logged and shown,
                // and the send result is returned.
                bool result = miAEE.enviarContrasenaUsuario(clsGlobales.Current.s_Usuario.idUsuario.ToString(), out string rptaenvio);

                clsGlobalesApp.Bitacora(rptaenvio);
                MessageBox.Show(rptaenvio);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "BUMOVIMIENTOS")
            {
                Application.Run(new Telnevo.Forms.frmBuMovimientos());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ENVIOAUTVENTACLIENTE")
            {
                clsActividadAgenteTelnevo miAEE = new clsActividadAgenteTelnevo();
                // Same pattern as the other automatic sends, passing arguments 2 and 3.
                bool result = miAEE.enviarVentaCliente(clsGlobales.Argumentos[2].ToString(), clsGlobales.Argumentos[3].ToString(), out string rptaenvioventa);

                clsGlobalesApp.Bitacora(rptaenvioventa);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "CANCELARCOMPRA")
            {
                clsCompra laCompra = new clsCompra();
                // Argument 3 identifies the purchase. On success code 26 is sent before the
                // message box; on failure the message is logged with true.
                bool result = laCompra.cancelarCompra(clsGlobales.Argumentos[3].ToString(), out string miMsg);

                if (result)
                {
                    clsComVB miCVB = new clsComVB();
                    miCVB.enviarMensajeCS(26);
                    MessageBox.Show(miMsg);
                    return result;
                }

                clsGlobalesApp.Bitacora(miMsg, true);

                return result;
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOINGRESOCAJA")
            {
                Telnevo.Forms.frmAuIngresosEgresos miOpc = new Telnevo.Forms.frmAuIngresosEgresos();

                // Cash income: operation is fixed to INGRESO. Argument 2 is the source module, 3
                // the document, 5 the cut, 6 the register and 7 the attachment. Unlike the payment
                // forms, the whole loaded user object is assigned.
                miOpc.laSolicitud.operacion = "INGRESO";
                miOpc.laSolicitud.moduloOrigen = clsGlobales.Argumentos[2].ToString();
                miOpc.laSolicitud.idDocto = clsGlobales.Argumentos[3].ToString();
                miOpc.laSolicitud.corte = clsGlobales.Argumentos[5].ToString();
                miOpc.laSolicitud.caja = clsGlobales.Argumentos[6].ToString();
                miOpc.laSolicitud.usuario = clsGlobales.Current.s_Usuario;
                miOpc.laSolicitud.adjunto1 = clsGlobales.Argumentos[7].ToString();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "NUEVOEGRESOCAJA")
            {
                Telnevo.Forms.frmAuIngresosEgresos miOpc = new Telnevo.Forms.frmAuIngresosEgresos();

                // Cash expense uses the same mapping with operation EGRESO.
                miOpc.laSolicitud.operacion = "EGRESO";
                miOpc.laSolicitud.moduloOrigen = clsGlobales.Argumentos[2].ToString();
                miOpc.laSolicitud.idDocto = clsGlobales.Argumentos[3].ToString();
                miOpc.laSolicitud.corte = clsGlobales.Argumentos[5].ToString();
                miOpc.laSolicitud.caja = clsGlobales.Argumentos[6].ToString();
                miOpc.laSolicitud.usuario = clsGlobales.Current.s_Usuario;
                miOpc.laSolicitud.adjunto1 = clsGlobales.Argumentos[7].ToString();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "LSTDINPRECIOS")
            {
                Application.Run(new Telnevo.Forms.frmEdLstDinPrecios());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "RPTEXISTENCIASDIA")
            {
                Application.Run(new Telnevo.Forms.frmRptExistenciasDia());
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "ARCHIVOSARTICULO")
            {
                frmAuArchivosImagenesArticulo miOpc = new Telnevo.Forms.frmAuArchivosImagenesArticulo();

                // Argument 3 selects the article whose files and images are managed.
                miOpc.codigoArt = clsGlobales.Argumentos[3].ToString();

                Application.Run(miOpc);
            }
            else
            if (clsGlobales.Argumentos[1].ToString() == "BITACORAGRAL")
            {
                frmRptBitacoraGral miForm = new Telnevo.Forms.frmRptBitacoraGral();

                Application.Run(miForm);
            }
            else
            {
                // An unknown operation name is logged and returns false, so Main shows the log
                // form.
                clsGlobalesApp.Bitacora("No existe procedimiento para este argumento. " + clsGlobales.Argumentos[1].ToString());
                return false;
            }

            // Reached only by branches that fall through, which restore the cursor set at the
            // start.
            Cursor.Current = Cursors.Default;
            return true;
        }


        /// <summary>
        /// The operation comes from argument 3, not argument 1. moduloOrigen is fixed to PTOVTAVB,
        /// and corte and caja come from arguments 5 and 6. The form is shown modally and Exit is
        /// called after it closes.
        /// </summary>
        private static void pagoTerminalPtoVta()
        {
            Cursor.Current = Cursors.WaitCursor;

            frmAuPagoTerminal miForm = new frmAuPagoTerminal();
            miForm.laSolicitud.moduloOrigen = "PTOVTAVB";
            miForm.laSolicitud.operacion = clsGlobales.Argumentos[3];
            miForm.laSolicitud.corte = clsGlobales.Argumentos[5];
            miForm.laSolicitud.caja = clsGlobales.Argumentos[6];

            miForm.ShowDialog();

            Application.Exit();
        }

        /// <summary>
        /// Fills the timbrado request from arguments 1 to 4, converting argument 4 to the user id
        /// with Convert.ToInt32, and then blocks in Application.Run until the form closes.
        /// </summary>
        private static void cargarTimbrado()
        {
            frmAuTimbrar miFrmTimbrar = new frmAuTimbrar();
            miFrmTimbrar.laSolicitud.operacion = clsGlobales.Argumentos[1].ToString();
            miFrmTimbrar.laSolicitud.serie = clsGlobales.Argumentos[2].ToString();
            miFrmTimbrar.laSolicitud.idDocto = clsGlobales.Argumentos[3].ToString();
            miFrmTimbrar.laSolicitud.usuario.idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4]);

            Application.Run(miFrmTimbrar);
        }

        /// <summary>
        /// Same argument mapping as cargarTimbrado, for the send form.
        /// </summary>
        private static void cargarEnvio()
        {
            frmAuEnviar miElEnvio = new frmAuEnviar();

            miElEnvio.laSolicitud.operacion = clsGlobales.Argumentos[1].ToString();
            miElEnvio.laSolicitud.serie = clsGlobales.Argumentos[2].ToString();
            miElEnvio.laSolicitud.idDocto = clsGlobales.Argumentos[3].ToString();
            miElEnvio.laSolicitud.usuario.idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4]);


            Application.Run(miElEnvio);
        }

        /// <summary>
        /// Parámetros opcionales para envío de Pagos.
        /// 7--> FormaPago|monto|DoctoRelac|Serie|pagosAnteriores|Idcajero|IdCorte|PorcDescuento|monto2|PagoPos|Total
        /// 8--> FormaPago|monto|DoctoRelac|Serie|pagosAnteriores|Idcajero|IdCorte|PorcDescuento|monto2|PagoPos|Total
        /// 9--> FormaPago|monto|DoctoRelac|Serie|pagosAnteriores|Idcajero|IdCorte|PorcDescuento|monto2|PagoPos|Total
        /// 10-> si es automático
        /// </summary>
        private static bool cargarPago()
        {
            // Arguments 1 to 6 are required. If any is missing, or argument 4 is not numeric, the
            // error is logged and false is returned without opening the form.
            frmAuPago miPago = new frmAuPago();

            try
            {
                miPago.laSolicitud.operacion = clsGlobales.Argumentos[1];
                miPago.laSolicitud.serie = clsGlobales.Argumentos[2];
                miPago.laSolicitud.idDocto = clsGlobales.Argumentos[3];
                miPago.laSolicitud.usuario.idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4]);
                miPago.laSolicitud.corte = clsGlobales.Argumentos[5];
                miPago.laSolicitud.caja = clsGlobales.Argumentos[6];
            }
            catch
            {
                clsGlobalesApp.Bitacora("No se pudo cargar argumentos primarios de pago.", true);
                return false;
            }

            // Arguments 7 to 10 are assigned in order inside one try. A missing entry stops there
            // and leaves the remaining fields at their defaults. For example, with nine entries
            // (indexes 0 to 8), adjunto1 and adjunto2 are set, while adjunto3 and automatico are
            // not and a log line is written.
            try
            {
                //Opcionales
                miPago.laSolicitud.adjunto1 = clsGlobales.Argumentos[7];
                miPago.laSolicitud.adjunto2 = clsGlobales.Argumentos[8];
                miPago.laSolicitud.adjunto3 = clsGlobales.Argumentos[9];
                miPago.laSolicitud.automatico = clsUtilerias.ConvertirABool(clsGlobales.Argumentos[10]);
            }
            catch
            {
                clsGlobalesApp.Bitacora("No se pudo cargar argumentos secundarios de pago.");
            }

            // The form runs whether or not the optional arguments loaded, and the method returns
            // true after it closes.
            Application.Run(miPago);
            return true;
        }

        /// <summary>
        /// Restores the cursor and shows the exception message. The exception is not rethrown, so
        /// the running form keeps going.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(string.Format("Error: {0}", e.Exception.Message), "Error general de sistema de envío", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

}

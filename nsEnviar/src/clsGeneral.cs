/*
 * Holds process-wide static state and helpers for loading a document to send. Crear_Conexion opens
 * generales.mdb, reads the principal company row into Controlador, RutaOpciones and the OLE DB
 * string Conexion, then test-opens it. GetData, GetData2, GetData3 and EjecutarComando each open a
 * fresh connection from Conexion. Obtener_Empresa fills the company fields and images,
 * Obtener_Usuario fills s_Usuario, and ConsultarDocumento positions rdDocumento on a header row
 * before ConsultarDetalleDocumento loads dtDetalle and the totals. Crear_Conexion must run before
 * these queries, and Obtener_Argumentos before ConsultarDocumento; failures go to Bitacora, which
 * shows a dialog only when asked.
 */
namespace nsEnviar
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    using System.Windows.Forms;
    using System.Deployment.Application;
    using System.Reflection;

    public class clsGeneral
    {
        public static string RutaArchivos;
        public static string RutaOpciones;
        /// <summary>
        /// Filled from Environment.GetCommandLineArgs, so index 0 is the program path;
        /// ConsultarDocumento reads index 2 as the series and index 3 as the numeric id.
        /// </summary>
        public static string[] Argumentos;
        public static string rutaCBB;
        public static System.Drawing.Bitmap MiLogotipo;
        public static System.Drawing.Bitmap MiMarca;
        public static string N_Moneda1;
        public static string N_abreviaMoneda1;
        public static string N_abreviaMoneda2;
        public static decimal S_IVA;
        public static decimal S_IVA2;
        /// <summary>
        /// Set by Obtener_Empresa to the mascaraTotales column, or to s_MascaraMoneda when that
        /// column is empty.
        /// </summary>
        public static string s_MascaraTotales;
        /// <summary>
        /// Sum over detail rows of quantity times price, each line rounded to two decimals;
        /// replaced by the header's totalBruto when that column can be read.
        /// </summary>
        public static decimal TBruto;
        /// <summary>
        /// Sum over detail rows of (cantidad minus cantdesc) times precio, left unrounded.
        /// </summary>
        public static decimal Bruto_Desc;
        /// <summary>
        /// A single shared instance; each Obtener_Usuario call overwrites its properties in place.
        /// </summary>
        public static Usuario s_Usuario = new Usuario();

        //Valores de empresa registrada como principal
        public static string Controlador, Servidor, BaseDatos, Usuario, Contrasena;
        /// <summary>
        /// Reader over the principal-company query, assigned by Crear_Conexion.
        /// </summary>
        public static OleDbDataReader MiLector_Datos;
        public static string MiEmpresa = "";
        public static string MiRFC = "";
        public static string MiCalleCol = "";
        public static string MiColonia = "";
        public static string MiCiudad = "";
        public static string MiEstado = "";
        public static string MiPais = "";
        public static string MiCodigoP = "";
        public static string MiContacto = "";
        public static string MiCorreo = "";
        public static string MiTelefono = "";
        public static string MiReferencia = "";
        public static string rutaMiLogotipo = "";
        public static string rutaMarca = "";
        public static string N_Cotizacion = "Cotización";
        public static string N_Venta = "Venta";
        public static string N_Cliente = "Cliente";
        public static string N_Articulo = "Artículo";
        public static string N_IVA1 = "IVA";
        public static string N_IVA2 = "IEPS";
        /// <summary>
        /// Format masks used with string.Format; Obtener_Empresa replaces them with the company's
        /// own masks.
        /// </summary>
        public static string s_MascaraMoneda = "$#,##0.00";
        public static string s_MascaraCantidad = "#,##0.0#";
        public static decimal totalIVA = 0;
        /// <summary>
        /// Left positioned on the first header row by ConsultarDocumento, so later code can read
        /// header columns such as totalBruto directly.
        /// </summary>
        public static System.Data.DataTableReader rdDocumento;
        /// <summary>
        /// Kept for the whole process; ConsultarDetalleDocumento clears its rows and reloads them
        /// for each document.
        /// </summary>
        public static System.Data.DataTable dtDetalle = new System.Data.DataTable();

        //Para armar la conexion
        public static string Conexion = "";

        //Conexion general
        public static OleDbConnection MiConexion = new OleDbConnection();

        //Para consultar subforms que lo requieran
        public static OleDbConnection MiConexion_Access = new OleDbConnection();
        /// <summary>
        /// Bound to MiConexion_Access by ObtenerDatosConexion; Crear_Conexion runs its company
        /// query through it.
        /// </summary>
        public static OleDbCommand MiComando_Access = new OleDbCommand();
        //Configuración de parámetros de conexión


        private static bool ObtenerDatosConexion()
        {
            // Opens the local generales.mdb with the Jet 4.0 provider and binds the shared Access
            // command to it; on any failure it resets the cursor, shows the path and error, and
            // returns false.
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The file sits in a bd folder under the executable's folder; for a startup path
                // C:\App the data source becomes C:\App\bd\generales.mdb.
                MiConexion_Access = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + @"\bd\generales.mdb" + ";User Id=; Password=;Persist Security Info=False");
                MiConexion_Access.Open();
                MiComando_Access.Connection = MiConexion_Access;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return true;
            }
            catch (Exception X)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                clsGeneral.Bitacora("Error al consultar datos de conexión en generales.mdb" + "\r\n" + System.Windows.Forms.Application.StartupPath + @"\bd\generales.mdb" + ";\r\n" + X.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Runs three steps in order: open generales.mdb, read the principal company to build
        /// Conexion, then test-open Conexion; the first failing step returns false.
        /// </summary>
        public static bool Crear_Conexion()
        {
            if (!(ObtenerDatosConexion()))
            {
                return false;
            }

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The subquery picks the company named as principal in tblopciones; if several
                // rows match, the loop keeps the last row's values, and if none match, Conexion
                // keeps its earlier value.
                MiComando_Access.CommandText = "select * from tblempresas where empresa = (select principal from tblopciones)";

                MiLector_Datos = MiComando_Access.ExecuteReader();

                while (MiLector_Datos.Read())
                {
                    Controlador = MiLector_Datos["controlador"].ToString();
                    Servidor = MiLector_Datos["servidor"].ToString();
                    BaseDatos = MiLector_Datos["bd"].ToString();
                    Usuario = MiLector_Datos["usuario"].ToString();
                    Contrasena = MiLector_Datos["contraseña"].ToString();
                    RutaOpciones = MiLector_Datos["ruta"].ToString();

                    // Only the exact text "MS Access" selects the Jet provider, with the bd column
                    // used as the database file path; any other value builds a SQL Server string.
                    if (Controlador == "MS Access")
                    {
                        //Composición de parámetro de conexión en Access

                        Conexion = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MiLector_Datos["bd"].ToString() + ";User Id=; Password=;Persist Security Info=False";
                    }
                    else
                    {
                        // SQLOLEDB with the dbmssocn network library connects over TCP/IP.
                        Conexion = "Provider=SQLOLEDB.1;Network Library=dbmssocn;Persist Security Info=True;";
                        // For bd = Ventas, servidor = srv1 and puerto = 1433 this appends "Initial
                        // Catalog=Ventas; Data Source=srv1,1433;".
                        Conexion = Conexion + "Initial Catalog=" + MiLector_Datos["bd"].ToString() +
                        "; Data Source=" + MiLector_Datos["servidor"].ToString() + "," + MiLector_Datos["puerto"].ToString() + ";";

                        // An autenticacion value of "0" selects Windows integrated security; any
                        // other value, empty included, appends the usuario and contraseña columns
                        // as a SQL login.
                        if (MiLector_Datos["autenticacion"].ToString() == "0")
                        {
                            Conexion = Conexion + "Integrated Security=SSPI;";
                        }
                        else
                        {
                            Conexion = Conexion + "User ID=" + MiLector_Datos["usuario"].ToString() +
                            ";PWD=" + MiLector_Datos["contraseña"].ToString() + ";";
                        }
                    }
                }
            }
            catch
            {
                // Any error while reading the company row, such as a missing column, ends here
                // before a connection is attempted.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                clsGeneral.Bitacora("Error al leer parámetros de conexión a la empresa.", true);
                return false;
            }
            // Opening the connection checks that the composed string actually works before the
            // method reports success.
            if (!(ProbarConexion()))
                return false;

            return true;
        }

        private static bool ProbarConexion()
        {
            // Replaces MiConexion with a new connection built from Conexion and leaves it open; on
            // failure both the error text and the full connection string are shown in dialogs.
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                MiConexion = new OleDbConnection(Conexion);
                MiConexion.Open();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return true;
            }
            catch
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                clsGeneral.Bitacora("Error al conectarse a la base de datos de la empresa.", true);
                clsGeneral.Bitacora(Conexion, true);
                return false;
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows on its own short-lived connection, which the using
        /// block disposes; Msg decides whether a failure shows the error and the SQL text, and the
        /// result is only success or failure.
        /// </summary>
        public static bool EjecutarComando(string Cadena, bool Msg)
        {
            // This local MiComando and the MiConexion below hide the static fields of the same
            // names, so the shared connection is left untouched.
            OleDbCommand MiComando = new OleDbCommand(Cadena);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            using (OleDbConnection MiConexion = new OleDbConnection(Conexion))
            {
                try
                {
                    MiComando.Connection = MiConexion;
                    MiConexion.Open();
                    MiComando.ExecuteNonQuery();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return true;
                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    if (Msg)
                        MessageBox.Show(Ex.Message + "\r\n\r\n Error: " + Cadena);
                    return false;
                }
            }
        }

        /// <summary>
        /// Fills a new DataTable through an adapter on a connection that lives only for this call;
        /// on failure it shows the error and then the SQL text in two dialogs and returns null.
        /// </summary>
        public static System.Data.DataTable GetData(string Cadena)
        {
            OleDbCommand MiComando = new OleDbCommand(Cadena);
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Disposing the connection after Fill is fine because the DataTable holds its rows
                // in memory.
                using (OleDbConnection cox = new OleDbConnection(Conexion))
                using (OleDbDataAdapter da = new OleDbDataAdapter())
                {
                    MiComando.Connection = cox;
                    cox.Open();
                    da.SelectCommand = MiComando;
                    da.Fill(dt);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return dt;
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("En GetData\r\n" + Ex.Message);
                System.Windows.Forms.MessageBox.Show(Cadena);
                return null;
            }
        }

        /// <summary>
        /// Same steps as GetData; only the dialog label differs, so an error shows which caller
        /// failed; ConsultarDocumento uses this one for the document header.
        /// </summary>
        public static System.Data.DataTable GetData2(string Cadena)
        {
            OleDbCommand MiComando = new OleDbCommand(Cadena);
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                using (OleDbConnection cox = new OleDbConnection(Conexion))
                using (OleDbDataAdapter da = new OleDbDataAdapter())
                {
                    MiComando.Connection = cox;
                    cox.Open();
                    da.SelectCommand = MiComando;
                    da.Fill(dt);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return dt;
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("En GetData2\r\n" + Ex.Message);
                System.Windows.Forms.MessageBox.Show(Cadena);
                return null;
            }
        }


        /// <summary>
        /// Same steps as GetData with its own dialog label; ConsultarDetalleDocumento uses this one
        /// for the detail rows.
        /// </summary>
        public static System.Data.DataTable GetData3(string Cadena)
        {
            OleDbCommand MiComando = new OleDbCommand(Cadena);
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                using (OleDbConnection cox = new OleDbConnection(Conexion))
                using (OleDbDataAdapter da = new OleDbDataAdapter())
                {
                    MiComando.Connection = cox;
                    cox.Open();
                    da.SelectCommand = MiComando;
                    da.Fill(dt);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return dt;
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("En GetData3\r\n" + Ex.Message);
                System.Windows.Forms.MessageBox.Show(Cadena);
                return null;
            }
        }

        /// <summary>
        /// Reports the ClickOnce deployment version when the application was network-deployed,
        /// otherwise the version of the executing assembly.
        /// </summary>
        public static string VersionActual
        {
            get
            {
                // Obtener el número de versión de la aplicación
                return ApplicationDeployment.IsNetworkDeployed
                   ? ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString()
                   : Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Loads the first row of the otros table into the company fields, names, rates, masks and
        /// images; Crear_Conexion must have run first because Controlador, RutaOpciones and
        /// Conexion come from it.
        /// </summary>
        public static bool Obtener_Empresa()
        {
            try
            {
                // The last column depends on the database kind: Access reads logotipo, which holds
                // an image file path, while SQL Server reads archivologo, which holds the image
                // bytes.
                string Cadena = "select empresa, rfc, callecol,colonia,estado,spais,ciudadep,cp,telefono1,email,contacto,nit,iva,iva2,nombreiva,nombreiva2" +
                    ",n_clientessng,n_articulossng,n_cotizacionesSNG,n_ventasSNG,mascara_m,mascara_c,MARCA,rutafotos,moneda1,monedaabreviada1,monedaabreviada2,mascaraTotales";

                //Las imágenes se obtiene de forma diferente para la versión 2.0 de la 1.0
                //La de versión 2.0 las obtiene desde campo tipo general en tablas, no almacena en archivos la imagen
                if (Controlador == "MS Access")
                    Cadena = Cadena + ",logotipo from otros";
                else
                    Cadena = Cadena + ",archivologo from otros";

                // Only the first row is used, because the loop body always returns; an empty table
                // falls through to the no-company message.
                using (System.Data.DataTableReader MiLectordatos2 = new System.Data.DataTableReader(clsGeneral.GetData(Cadena)))
                {
                    while (MiLectordatos2.Read())
                    {
                        MiEmpresa = MiLectordatos2["empresa"].ToString();
                        MiRFC = MiLectordatos2["rfc"].ToString();
                        MiCalleCol = MiLectordatos2["callecol"].ToString();
                        MiColonia = MiLectordatos2["colonia"].ToString();
                        MiCiudad = MiLectordatos2["ciudadep"].ToString();
                        MiEstado = MiLectordatos2["estado"].ToString();
                        MiPais = MiLectordatos2["sPais"].ToString();
                        MiCodigoP = MiLectordatos2["cp"].ToString();
                        MiTelefono = MiLectordatos2["telefono1"].ToString();
                        MiCorreo = MiLectordatos2["email"].ToString();
                        MiContacto = MiLectordatos2["contacto"].ToString();
                        MiReferencia = MiLectordatos2["nit"].ToString();
                        N_IVA1 = MiLectordatos2["nombreiva"].ToString();
                        N_IVA2 = MiLectordatos2["nombreiva2"].ToString();
                        N_Moneda1 = MiLectordatos2["Moneda1"].ToString();
                        // EsNulo turns a null or empty abbreviation into the given default, so an
                        // empty MonedaAbreviada1 becomes " M. N.".
                        N_abreviaMoneda1 = EsNulo(MiLectordatos2["MonedaAbreviada1"].ToString(), " M. N.");
                        N_abreviaMoneda2 = EsNulo(MiLectordatos2["MonedaAbreviada2"].ToString(), " M. A.");
                        // Convert.ToDecimal throws on a DBNull rate, which lands in the outer
                        // catch and makes the method return false.
                        S_IVA = Convert.ToDecimal(MiLectordatos2["iva"]);
                        S_IVA2 = Convert.ToDecimal(MiLectordatos2["iva2"]);
                        N_Cliente = MiLectordatos2["n_clientesSNg"].ToString();
                        N_Articulo = MiLectordatos2["n_articulossng"].ToString();
                        N_Cotizacion = MiLectordatos2["n_cotizacionessng"].ToString();
                        N_Venta = MiLectordatos2["n_ventassng"].ToString();
                        s_MascaraMoneda = MiLectordatos2["mascara_m"].ToString();
                        // An empty totals mask falls back to the money mask, so totals format like
                        // other amounts.
                        if (MiLectordatos2["mascaraTotales"].ToString() == "")
                            s_MascaraTotales = s_MascaraMoneda;
                        else
                            s_MascaraTotales = MiLectordatos2["mascaraTotales"].ToString();
                        s_MascaraCantidad = MiLectordatos2["mascara_c"].ToString();

                        RutaArchivos = MiLectordatos2["rutafotos"].ToString();
                        // Builds on RutaOpciones from the company's ruta column; with ruta C:\Op
                        // this gives C:\Op\cbb.jpg.
                        rutaCBB = RutaOpciones + "\\cbb.jpg";
                        if (Controlador == "MS Access")
                        {
                            // The logo and brand each load in their own try, so a failing logo
                            // neither stops the brand nor changes the return value; failures are
                            // logged without a dialog.
                            try
                            {
                                if (MiLectordatos2["logotipo"].ToString() != null)
                                {
                                    rutaMiLogotipo = MiLectordatos2["logotipo"].ToString();
                                    // LoadImageNoLock reads the file into memory, and the Bitmap
                                    // copy is kept in MiLogotipo.
                                    MiLogotipo = new System.Drawing.Bitmap(LoadImageNoLock(MiLectordatos2["logotipo"].ToString()));
                                }
                            }
                            catch (Exception X)
                            {
                                clsGeneral.Bitacora("No se pudo cargar logotipo\r\n" + rutaMiLogotipo + "\r\n" + Controlador + "\r\n" + X.Message, false);
                            }

                            try
                            {
                                if (MiLectordatos2["marca"].ToString() != null)
                                {
                                    rutaMarca = MiLectordatos2["marca"].ToString();
                                    MiMarca = new System.Drawing.Bitmap(LoadImageNoLock(MiLectordatos2["marca"].ToString()));
                                }
                            }
                            catch (Exception X)
                            {
                                clsGeneral.Bitacora("No se pudo cargar marca\r\n" + rutaMarca + "\r\n" + Controlador + "\r\n" + X.Message, false);
                            }
                        }
                        else
                        {
                            // On SQL Server the images come from byte columns; the path fields
                            // only get a name under RutaOpciones and are not read from here.
                            try
                            {
                                rutaMiLogotipo = RutaOpciones + "\\logo.jpg";
                                // The cast throws on a null column, which the surrounding catch
                                // turns into a logged message.
                                byte[] array = (byte[])MiLectordatos2["archivologo"];
                                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                                stream.Write(array, 0, array.Length);
                                stream.Position = 0;
                                MiLogotipo = new System.Drawing.Bitmap(stream);
                            }
                            catch (Exception X)
                            {
                                clsGeneral.Bitacora("No se pudo cargar logotipo\r\n" + rutaMiLogotipo + "\r\n" + Controlador + "\r\n" + X.Message, false);
                            }
                            try
                            {
                                rutaMarca = RutaOpciones + "\\marca.jpg";
                                byte[] array = (byte[])MiLectordatos2["marca"];
                                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                                stream.Write(array, 0, array.Length);
                                stream.Position = 0;
                                MiMarca = new System.Drawing.Bitmap(stream);
                            }
                            catch (Exception X)
                            {
                                clsGeneral.Bitacora("No se pudo cargar marca\r\n" + rutaMarca + "\r\n" + Controlador + "\r\n" + X.Message, false);
                            }
                        }
                        // Success is returned after the first row, even if one or both images
                        // failed to load.
                        return true;
                    }
                    // Reached only when the query returned no rows.
                    clsGeneral.Bitacora("Error, no hay registro de empresa.", true);
                    return false;
                }
            }
            catch (Exception X)
            {
                clsGeneral.Bitacora("Error al consultar datos de la empresa emisora." + "\r\n" + X.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Stores the process's command-line arguments; on an exception it logs without a dialog
        /// and substitutes a five-slot array, still returning true.
        /// </summary>
        public static bool Obtener_Argumentos()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Argumentos = Environment.GetCommandLineArgs();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return true;
            }
            catch (Exception X)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                clsGeneral.Bitacora("error.\r\n" + X.Message);

                // In the fallback array index 1 is empty and index 4 is "002"; indexes 0, 2 and 3
                // stay null.
                Argumentos = new string[5];
                Argumentos[1] = "";
                Argumentos[4] = "002";
                return true;
            }
        }

        /// <summary>
        /// Fills the shared s_Usuario from the employees row with the given id and returns true, or
        /// false when no row matches or the read fails.
        /// </summary>
        public static bool Obtener_Usuario(int Id)
        {
            try
            {
                // Id is an int, so the concatenated filter is always a plain number.
                string Cadena = @"select id,nivel,nombre,usuario,c_servidor,c_puerto,c_ssl,c_usuario,c_contrasena" +
            ",c_mensaje from empleados where id = " + Id;

                using (System.Data.DataTableReader MiLectordatos2 = new System.Data.DataTableReader(clsGeneral.GetData(Cadena)))
                {
                    while (MiLectordatos2.Read())
                    {
                        // An unboxing cast, so it succeeds only when the id column comes back as a
                        // 32-bit integer; any other type throws into the catch.
                        s_Usuario.Id = (int)MiLectordatos2["id"];
                        s_Usuario.Nivel = Convert.ToInt32(MiLectordatos2["nivel"]);
                        s_Usuario.Nombre = MiLectordatos2["nombre"].ToString();
                        s_Usuario.UsuarioNombre = MiLectordatos2["usuario"].ToString();
                        s_Usuario.Servidor = MiLectordatos2["c_servidor"].ToString();
                        // A null or empty port becomes "0" before conversion, so Puerto is 0
                        // rather than an exception.
                        s_Usuario.Puerto = Convert.ToInt32(EsNulo(MiLectordatos2["c_Puerto"].ToString(), "0"));
                        // ConvertirABool treats "true" in any letter case, "1" or "-1" as true;
                        // anything else is false.
                        s_Usuario.SSL = ConvertirABool(MiLectordatos2["c_SSL"].ToString(), false);
                        s_Usuario.Correo = MiLectordatos2["c_usuario"].ToString();
                        s_Usuario.Contrasena = MiLectordatos2["c_contrasena"].ToString();
                        s_Usuario.Msg = MiLectordatos2["c_mensaje"].ToString();
                        return true;
                    }
                    // With no matching row the method shows this message and then falls through to
                    // return false.
                    clsGeneral.Bitacora("Error, no hay registro de conexión a correo.", true);
                }
            }
            catch (Exception X)
            {
                clsGeneral.Bitacora("Error, Al consultar conexión a correo." + "\r\n" + X.Message, true);
            }
            return false;
        }
        /// <summary>
        /// Logs without showing a dialog.
        /// </summary>
        public static void Bitacora(string Mensaje)
        {
            Bitacora(Mensaje, false);
        }

        public static void Bitacora(string Mensaje, bool Mostrar)
        {
            string Cadena = DateTime.Now.ToString() + " " + Mensaje;

            // A dialog appears only when Mostrar is true, so calls through the one-argument
            // overload show nothing.
            if (Mostrar)
                MessageBox.Show(Mensaje);
        }

        /// <summary>
        /// Loads the header row of the named document type, using the id and series from the
        /// command line, then loads its detail; returns true only when both steps succeed.
        /// </summary>
        public static bool ConsultarDocumento(string Documento)
        {
            string Cadena = "";

            // Invoices and credit notes match both id and series, the series compared with LIKE;
            // sales and quotes match the id alone. An unknown name leaves Cadena empty, so the
            // query step fails and the method ends in false.
            if (Documento == "FACTURA")
                Cadena = "select * from tblfacturas where id = " + NumeroSeguro(Argumentos[3]) + " and serie like '" + TextoSeguro(Argumentos[2]) + "'";
            else if (Documento == "NOTACREDITO")
                Cadena = "select * from tblNotaSCredito where id = " + NumeroSeguro(Argumentos[3]) + " and serie like '" + TextoSeguro(Argumentos[2]) + "'";
            else if (Documento == "VENTA")
                Cadena = "select * from ventas where id = " + NumeroSeguro(Argumentos[3]);
            else if (Documento == "COTIZACION")
                Cadena = "select * from cotizaciones where id = " + NumeroSeguro(Argumentos[3]);
            else
                clsGeneral.Bitacora("No hay procedimiento para este Documento:" + Documento, true);

            try
            {
                // Read moves to the first row so later code can read header columns through
                // rdDocumento; HasRows then decides found or not found.
                rdDocumento = new DataTableReader(GetData2(Cadena));
                rdDocumento.Read();
                // The detail is loaded only when a header row exists; a missing document is logged
                // without a dialog, its series and id joined, so series A and id 15 read as A15.
                if (rdDocumento.HasRows)
                {
                    //LIMPIAR DETALLE
                    if (!(ConsultarDetalleDocumento(Documento)))
                        return false;
                    return true;
                }
                else
                    clsGeneral.Bitacora("No se encuentra " + Documento + ": " + clsGeneral.Argumentos[2] + clsGeneral.Argumentos[3]);
            }
            catch
            {
                // Any error from the query or the detail step lands here and returns false.
                clsGeneral.Bitacora("Error general al intentar Consultar documento: " + Documento, true);
            }
            return false;
        }

        /// <summary>
        /// Loads the detail rows for the current document id into dtDetalle and computes TBruto and
        /// Bruto_Desc; it reads rdDocumento, so ConsultarDocumento must have positioned it first.
        /// </summary>
        public static bool ConsultarDetalleDocumento(string Documento)
        {
            try
            {
                string Cadena;
                // Each document type has its own detail table and foreign-key column; an unknown
                // type shows a message and returns false.
                if (Documento == "COTIZACION")
                    Cadena = "select * from detalleCOTIZACION where idCotizacion = " + NumeroSeguro(Argumentos[3]);
                else if (Documento == "VENTA")
                    Cadena = "select * from detallevtas where idventa = " + NumeroSeguro(Argumentos[3]);
                else if (Documento == "NOTACREDITO")
                    Cadena = "select * from tbldetalleNC where idNOTA = " + NumeroSeguro(Argumentos[3]);
                else if (Documento == "FACTURA")
                    Cadena = "select * from tbldetallefacturas where idfactura = " + NumeroSeguro(Argumentos[3]);
                else
                {
                    clsGeneral.Bitacora("No hay procedimiento para este Detalle de Documento: " + Documento, true);
                    return false;
                }

                // GetData3 returns null on a query error, which the outer catch turns into false.
                System.Data.DataTableReader rdDetDoc = new DataTableReader(GetData3(Cadena));

                // The totals are reset so one document's sums never carry into the next.
                TBruto = 0;
                Bruto_Desc = 0;
                // Clear removes the earlier document's rows before Load adds the new ones.
                dtDetalle.Clear();
                dtDetalle.Load(rdDetDoc);

                foreach (System.Data.DataRow drMov in dtDetalle.Rows)
                {
                    // Each line is rounded to two decimals before it is added; quantity 2 at price
                    // 10.333 gives 20.666, which becomes 20.67.
                    TBruto = TBruto + Convert.ToDecimal(String.Format("{0:#0.00}", Convert.ToDecimal(drMov["cantidad"]) * Convert.ToDecimal(drMov["precio"])));
                    // Discounted units are subtracted before multiplying; quantity 2 with cantdesc
                    // 0.5 at price 10 adds 15.
                    Bruto_Desc += (Convert.ToDecimal(drMov["cantidad"]) - Convert.ToDecimal(drMov["cantdesc"])) * Convert.ToDecimal(drMov["precio"]);
                }

                // When the header has a readable totalBruto it replaces the computed sum; a
                // missing or null column is ignored and the computed value stays.
                try
                {
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch { }

                // A missing or null totalIVAACREDITABLE leaves totalIVA at its previous value,
                // which starts at 0.
                try
                {
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch { }

                return true;
            }
            catch (Exception Ex)
            {
                clsGeneral.Bitacora("Error general al intentar Consultar detalle de documento:\r\n" + Documento + "\r\n" + Ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Returns the input unchanged when it parses as a long, otherwise "0"; "15" stays "15",
        /// while "15a" or null becomes "0".
        /// </summary>
        private static string NumeroSeguro(string Valor)
        {
            long Numero;
            if (long.TryParse(Valor, out Numero))
                return Valor;
            return "0";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; O'Neil
        /// becomes O''Neil and null becomes an empty string.
        /// </summary>
        private static string TextoSeguro(string Valor)
        {
            if (Valor == null)
                return "";
            return Valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only ASCII letters and digits plus period, underscore, space, hash and hyphen;
        /// accented letters are dropped, so "Cotización #5" becomes "Cotizacin #5".
        /// </summary>
        public static string RemoverCaracteresEspeciales(string str)
        {
            var sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')
                    || (c >= 'a' && c <= 'z')
                    || c == '.' || c == '_' || c == ' ' || c == '#' || c == '-')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// True for odd numbers, negatives included, since -3 % 2 is -1, which is not 0.
        /// </summary>
        public static bool esNon(int value)
        {
            return (value % 2 != 0);
        }

        /// <summary>
        /// Only null and the empty string count as empty; a string of spaces is returned unchanged.
        /// </summary>
        public static string EsNulo(string Valor, string Predeterminado)
        {

            if (Valor == null)
            {
                return Predeterminado;
            }
            else
            {
                if (Valor == "")
                {
                    return Predeterminado;
                }
                else
                {
                    return Valor;
                }
            }
        }

        public static bool EsNumerico(object Expression)
        {
            try
            {
                double retNum;
                // Parses with invariant culture and NumberStyles.Any, so "1,234.5" counts as
                // numeric whatever the machine's culture; null converts to an empty string and
                // yields false.
                bool isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
                return isNum;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Formats with the current money mask; with the default "$#,##0.00", 1234.5 becomes
        /// "$1,234.50" under a culture that uses comma grouping and a period decimal.
        /// </summary>
        public static string fMoneda(object elValor)
        {
            return string.Format("{0:" + s_MascaraMoneda + "}", Convert.ToDecimal(elValor));
        }

        /// <summary>
        /// Same format as the object overload, without the conversion step.
        /// </summary>
        public static string fMoneda(decimal elValor)
        {
            return string.Format("{0:" + s_MascaraMoneda + "}", elValor);
        }

        public static bool ConvertirABool(string elValor)
        {
            return ConvertirABool(elValor, false);
        }

        /// <summary>
        /// Predeterminado is returned only when elValor is null, since ToUpper then throws into the
        /// empty catch; every other unmatched string gives false.
        /// </summary>
        public static bool ConvertirABool(string elValor, bool Predeterminado)
        {
            bool retValor = Predeterminado;
            try
            {
                if (elValor.ToUpper() == "TRUE" || elValor == "1" || elValor == "-1")
                    retValor = true;
                else
                    retValor = false;
            }
            catch { }
            return retValor;
        }

        /// <summary>
        /// Reads the whole file into memory and builds the image from that stream, so the file
        /// itself is not kept open.
        /// </summary>
        public static System.Drawing.Image LoadImageNoLock(string path)
        {
            // The stream is not disposed, because an image created by FromStream needs its stream
            // for as long as the image is used.
            var ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path));
            return System.Drawing.Image.FromStream(ms);
        }
    }
}

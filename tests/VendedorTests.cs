/*
 * Exercises the vendor web service through the application's own classes and then compares what
 * landed locally with the server's data files. Before each test the constructor points the shared
 * globals at the configured domain, loads the general options and installs a user with access
 * level 5. Two helpers turn server CSV rows and local query rows into plain comma-joined strings,
 * so each side compares as a string array.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.webService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The vendor's web service through the project's own classes, against the running
    /// stand-in server (stubs/Servidor): EMPRESAENLINEA, DESCARGARBANCOS, DESCARGARUNIDADES,
    /// EXISTENUEVAVERSION and ACTIVARLICENCIAAPP.
    /// </summary>
    public class VendedorTests : BaseDatosPrueba, IClassFixture<ServidorLocal>
    {
        public VendedorTests()
        {
            // clsGlobales reads the setting once, when the process first touches it; the fixture has pointed it at 127.0.0.1 since.
            clsGlobales.Current.dominioWebService = ConfigurationManager.AppSettings["dominioWebService"];
            // A false return fails the test at construction, before any web call is made.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            // This user sits on the shared global, so any code that reads the current user during
            // these calls sees it.
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, nivelAcceso = 5 };
        }

        // Rows of the server's own data file (stubs/Servidor/datos), header left out.
        static string[] DatosServidor(string archivo) => File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos", archivo)).Skip(1).Where(l => l != "").ToArray();

        /// <summary>
        /// Columns are joined with commas and no quoting, so a row with rfc ABC and banco X becomes
        /// "ABC,X". That matches a CSV line only when the select order follows the file's column
        /// order and no field holds a comma.
        /// </summary>
        static string[] Filas(string sql) => clsConexion.GetData(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray();

        [Fact]
        public void EmpresaEnLineaSeGuardaEnGeneralesSoloConSuContrasena()
        {
            string generales = Path.Combine(carpeta, "bd", "generales.mdb");
            // CreateFile overwrites any existing file, so each run starts from an empty database
            // that only generales.sql fills.
            SQLiteConnection.CreateFile(generales);
            using (SQLiteConnection conexion = new SQLiteConnection("Data Source=" + generales))
            {
                conexion.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bd", "generales.sql")), conexion).ExecuteNonQuery();
            }
            // A NULL column or an empty table would give "" rather than ",", so the ","
            // expectation needs a row whose fields are empty strings.
            string Guardada()
            {
                using (SQLiteConnection conexion = new SQLiteConnection("Data Source=" + generales))
                {
                    conexion.Open();
                    return Convert.ToString(new SQLiteCommand("select controlador || ',' || bd from tblempresas", conexion).ExecuteScalar());
                }
            }

            // As EMPRESAENLINEA does: the stored connection is wiped, asked for and saved.
            clsConexionMultiempresas multiempresas = new clsConexionMultiempresas();
            Assert.True(multiempresas.borrarConexionEmpresa("EMPRESA DEMO"));
            clsWS ws = new clsWS();
            // With a wrong password the reply is 401, and nothing is saved.
            mdlEmpresaEL mala = ws.wsObtenerConexionEmpresa(new solicitudWS { usuario = "demo", contrasena = "otra", webService = ws.webService });
            Assert.Equal(401, mala.codigoRespuesta);
            Assert.Equal(",", Guardada());

            mdlEmpresaEL buena = ws.wsObtenerConexionEmpresa(new solicitudWS { usuario = "demo", contrasena = "demo123", webService = ws.webService });
            Assert.Equal(200, buena.codigoRespuesta);
            Assert.True(multiempresas.guardarConexion(buena, ""));
            // Single() requires the server file to hold exactly one company; its columns 3 and 7
            // must become controlador and bd.
            string[] registrada = DatosServidor("empresas.csv").Single().Split(',');
            Assert.Equal(registrada[3] + "," + registrada[7], Guardada());
        }

        [Fact]
        public void BancosYUnidadesReemplazanElCatalogoLocal()
        {
            // These old rows are planted first, so equality with the server lists proves the
            // download replaces the catalog rather than appending to it.
            clsConexion.EjecutarComando("insert into tblbancos(banco, rfc) values('BANCO VIEJO', 'XXX010101XXX')", false);
            clsConexion.EjecutarComando("insert into unidades(unidad, claveUnidad) values('Caja vieja', 'XBX')", false);

            Assert.True(new clsBancos().obtenerBancosWS(out string msg), msg);
            Assert.Equal(DatosServidor("bancos.csv").OrderBy(b => b), Filas("select rfc, banco from tblbancos order by rfc"));
            Assert.True(new clsUnidades().obtenerUnidades());
            Assert.Equal(DatosServidor("unidades.csv").OrderBy(u => u), Filas("select claveUnidad, unidad from unidades order by claveUnidad"));
        }

        [Fact]
        public void NuevaVersionSoloCuandoLaDelServidorEsMayor()
        {
            clsConfiguracion configuracion = new clsConfiguracion();
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos", "version.txt")).Trim(), configuracion.obtenerVersionBaseDatos());
            // When the local and server versions are equal, no notice is raised and the text stays
            // empty.
            Assert.False(configuracion.existeNuevaVersionTelnevo(out string aviso));
            Assert.Equal("", aviso);

            // Forcing the local version to 0 makes the server's greater, and the notice reports 1
            // against 0.
            clsConexion.EjecutarComando("update otros set version = 0", false);
            Assert.True(configuracion.existeNuevaVersionTelnevo(out aviso));
            Assert.StartsWith("Existe la versión 1 (la suya es 0)", aviso);
        }

        [Fact]
        public void LicenciaRechazadaSeReportaYNoSeActiva()
        {
            var f = new frmAuValidarLicencia { moduloOrigen = "ACTIVARLICENCIAAPP" };
            // PerformClick raises Click only when the button can be selected, which needs the form
            // to be shown.
            f.Show();
            f.Controls.Find("txtLicencia", true).Single().Text = "AAAA-BBBB-CCCC-DDDD";
            ((Button)f.Controls.Find("btnValidar", true).Single()).PerformClick();
            // The rejection is logged with a leading 0 code, DialogResult stays None and the form
            // stays open.
            Assert.StartsWith("0: Licencia rechazada", f.Controls.Find("lblBitacora", true).Single().Text);
            Assert.Equal(DialogResult.None, f.DialogResult);
            Assert.True(f.Visible);
        }
    }
}

using System;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;

// The program keeps its connection and paths in static fields, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>
    /// A company database built as ACTUALIZARBD builds it: bd/msaccess.xml through clsActualizarBD, in a
    /// folder of its own that stands for the program's folder (rutaAplicacion).
    /// </summary>
    public class BaseDatosPrueba : IDisposable
    {
        public readonly string carpeta = Path.Combine(Path.GetTempPath(), "empresa" + Guid.NewGuid().ToString("N"));
        public string mensajes = "";

        public BaseDatosPrueba()
        {
            // Amounts are written and read back as on the program's machines ("$1,234.50").
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("es-MX");
            Directory.CreateDirectory(Path.Combine(carpeta, "bd"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bd", "msaccess.xml"), Path.Combine(carpeta, "bd", "msaccess.xml"));
            SQLiteConnection.CreateFile(Path.Combine(carpeta, "bd", "empresa.mdb"));
            clsGlobales.Current.rutaAplicacion = carpeta;
            clsConexion.miConexion = new mdlConexionBD { controlador = "MS Access", baseDatos = carpeta + "\\bd\\empresa.mdb" };
            clsConexion.crearCadenaConexionEmpresa(clsConexion.miConexion);
            clsActualizarBD actualizador = new clsActualizarBD();
            actualizador.enviarMsg = (mensaje, avance) => mensajes += mensaje + "\n";
            actualizador.actualizarBD();
        }

        /// <summary>Runs a statement on the test's company database, its values as ? parameters in order.</summary>
        public static void Ejecutar(string sql, params object[] valores)
        {
            using (OleDbConnection conexion = new OleDbConnection(clsConexion.miConexion.cadenaConexionBD))
            using (OleDbCommand comando = new OleDbCommand(sql, conexion))
            {
                conexion.Open();
                foreach (object valor in valores)
                    comando.Parameters.AddWithValue("?", valor);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>Lays the program's icons in the test's folder, where the screens read them (IMAGENES/ICONOS).</summary>
        public void Iconos()
        {
            string iconos = Path.Combine(carpeta, "IMAGENES", "ICONOS");
            Directory.CreateDirectory(iconos);
            foreach (string icono in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "Telnevo", "IMAGENES", "ICONOS")))
                File.Copy(icono, Path.Combine(iconos, Path.GetFileName(icono)));
        }

        /// <summary>
        /// A second company, a copy of this one's database as it stands, listed with this one (the current
        /// company, EMPRESA DEMO) in bd/generales.mdb. Returns its connection string.
        /// </summary>
        public string OtraEmpresa(string nombre)
        {
            string otra = Path.Combine(carpeta, "bd", "otra.mdb");
            File.Copy(Path.Combine(carpeta, "bd", "empresa.mdb"), otra);
            using (SQLiteConnection conexion = new SQLiteConnection("Data Source=" + Path.Combine(carpeta, "bd", "generales.mdb")))
            using (SQLiteCommand comando = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bd", "generales.sql")) +
                "insert into tblempresas(empresa, controlador, bd, autenticacion) values(@empresa, 'MS Access', @bd, 0);", conexion))
            {
                conexion.Open();
                comando.Parameters.AddWithValue("@empresa", nombre);
                comando.Parameters.AddWithValue("@bd", otra);
                comando.ExecuteNonQuery();
            }
            clsConexion.multiEmpresa = "EMPRESA DEMO";
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + otra;
        }

        public void Dispose()
        {
            foreach (System.Windows.Forms.Form forma in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                forma.Dispose();
            Directory.Delete(carpeta, true);
        }
    }
}

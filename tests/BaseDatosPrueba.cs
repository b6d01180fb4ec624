// Test helper: a company database built from 002_Telnevo/bd/msaccess.xml by the project's own clsActualizarBD
// (command ACTUALIZARBD), with clsConexion.miConexion pointed at it.
using System;
using System.Data.SQLite;
using System.IO;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Xunit;

namespace Enterprise.Tests
{
    // clsConexion.miConexion is shared: tests that set it run one at a time.
    [CollectionDefinition("BaseDatos", DisableParallelization = true)]
    public class ColeccionBaseDatos { }

    public static class BaseDatosPrueba
    {
        /// <summary>Returns the new folder; the database is empresa.mdb in it.</summary>
        public static string Crear()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "empresa" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            SQLiteConnection.CreateFile(Path.Combine(carpeta, "empresa.mdb"));
            clsConexion.miConexion = new mdlConexionBD { controlador = "MS Access", baseDatos = Path.Combine(carpeta, "empresa.mdb") };
            clsConexion.crearCadenaConexionEmpresa(clsConexion.miConexion);
            // actualizarBD reads <rutaAplicacion>/bd/msaccess.xml (copied beside the tests). It ends by starting
            // telnevo.exe, which is not here, so it returns false after the tables are built.
            clsGlobales.Current.rutaAplicacion = AppDomain.CurrentDomain.BaseDirectory;
            Type tipo = typeof(clsConexion).Assembly.GetType("Telnevo.Utilerias.clsActualizarBD");   // internal
            object actualizar = Activator.CreateInstance(tipo);
            tipo.GetField("enviarMsg").SetValue(actualizar, (AddItemDeleg)((msg, avance) => { }));
            tipo.GetMethod("actualizarBD").Invoke(actualizar, null);
            Assert.Equal(1, clsConexion.GetData("select version from otros").Rows.Count);
            return carpeta;
        }
    }
}

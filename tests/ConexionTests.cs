/*
 * Runs the program's connection layer against the company database that the base class builds
 * before each test: the schema update, commands, queries, paging and the company list. The extern
 * alias reaches OleDbParameter as the nsEnviar reference declares it, so the list handed to
 * EjecutarComando has the type its signature takes, not the framework's class of the same name.
 */
extern alias nsEnviar;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Xunit;
using OleDbParameterDelPrograma = nsEnviar::System.Data.OleDb.OleDbParameter;

namespace Enterprise.Tests
{
    /// <summary>clsActualizarBD, clsConexion and clsConexionMultiempresas on the shipped schema.</summary>
    public class ConexionTests : BaseDatosPrueba
    {
        [Fact]
        public void ActualizarBDCreaLaEmpresaConSuVersionYSuAdministrador()
        {
            // Assert.Equal compares as object here, so the cell must hold a boxed Int32; a version
            // stored as any other numeric type fails.
            Assert.Equal(1, clsConexion.GetData("select version from otros").Rows[0]["version"]);
            Assert.Equal("ADMIN", clsConexion.GetData("select usuario from empleados where id = 1").Rows[0]["usuario"]);
        }

        [Fact]
        public void ComandosConsultasYPaginas()
        {
            Assert.True(clsConexion.EjecutarComando("insert into tblBitacoraGral (descripcion, operacion) values ('uno', 'A')"));
            // OLE DB binds ? placeholders by position, so the names are ignored and "dos" and "B"
            // go in list order.
            List<OleDbParameterDelPrograma> parametros = new List<OleDbParameterDelPrograma> { new OleDbParameterDelPrograma("@d", "dos"), new OleDbParameterDelPrograma("@o", "B") };
            Assert.True(clsConexion.EjecutarComando("insert into tblBitacoraGral (descripcion, operacion) values (?, ?)", parametros));
            // The value it returns is the new row's id, as the lookup below proves.
            int id = clsConexion.ejecutarComandoScalar("insert into tblBitacoraGral (descripcion, operacion) values ('tres', 'C')");
            Assert.Equal("tres", clsConexion.GetData("select descripcion from tblBitacoraGral where id = " + id).Rows[0][0]);

            // A failed query gives null rather than an exception, while a query with no rows gives
            // an empty table.
            Assert.Null(clsConexion.GetData("select nada from tablaQueNoExiste"));
            Assert.Equal(0, clsConexion.GetData("select * from tblBitacoraGral where operacion = 'Z'").Rows.Count);
            // Three rows (uno, dos, tres) in pages of two: the second page holds only tres.
            DataTable pagina = clsConexion.getDataPg("select descripcion from tblBitacoraGral order by id", 2, 2);
            Assert.Equal("tres", ((DataRow)Assert.Single(pagina.Rows))[0]);
            // A failed command is logged with its statement.
            Assert.False(clsConexion.EjecutarComando("insert into tablaQueNoExiste (nada) values (1)", false));
            Assert.Contains("insert into tablaQueNoExiste", clsConexion.GetData("select descripcion from tblBitacoraGral order by id desc").Rows[0][0].ToString());
        }

        [Fact]
        public void ConexionMultiempresasLeeGuardaYBorraLaEmpresaPrincipal()
        {
            // The company list is a SQLite file built from the shipped script alone; the first
            // assertions rest on the row that script seeds.
            string generales = Path.Combine(carpeta, "bd", "generales.mdb");
            SQLiteConnection.CreateFile(generales);
            using (SQLiteConnection conexion = new SQLiteConnection("Data Source=" + generales))
            using (SQLiteCommand comando = new SQLiteCommand(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "bd", "generales.sql")), conexion))
            {
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            clsConexionMultiempresas multiempresas = new clsConexionMultiempresas();

            Assert.True(multiempresas.obtenerConexionMultiempresas());
            Assert.Equal("EMPRESA DEMO", clsConexion.multiEmpresa);
            Assert.Equal("bd/empresa.mdb", clsConexion.miConexion.baseDatos);

            mdlEmpresaEL enLinea = new mdlEmpresaEL();
            enLinea.conexionBD = new mdlConexionBD { controlador = "SQL Server", baseDatos = "empresa", servidor = "127.0.0.1", puerto = "1433" };
            // The saved connection is read back by a second obtenerConexionMultiempresas, which
            // refills clsConexion.miConexion.
            Assert.True(multiempresas.guardarConexion(enLinea));
            multiempresas.obtenerConexionMultiempresas();
            Assert.Equal("SQL Server", clsConexion.miConexion.controlador);
            Assert.Equal("127.0.0.1", clsConexion.miConexion.servidor);

            // Once the company's row is gone, reloading leaves an empty database path instead of
            // failing.
            Assert.True(multiempresas.borrarConexionEmpresa("EMPRESA DEMO"));
            multiempresas.obtenerConexionMultiempresas();
            Assert.Equal("", clsConexion.miConexion.baseDatos);
        }
    }
}

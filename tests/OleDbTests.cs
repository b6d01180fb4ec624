/*
 * Runs Access-style and SQL Server-style statements through the OleDb classes against a SQLite
 * file, and checks the values, types and row counts they return. Each test instance gets its own
 * temporary folder with an empty empresa.mdb file and the tables created in the constructor, and
 * the folder is deleted in Dispose. Ejecutar and Datos open a new connection for each call and
 * bind parameters in the order they are added. Several tests send both dialects' forms of the same
 * query and expect each to give the answer its own engine would give.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The OleDb stand-in (stubs/OleDb) on a SQLite file, with statements as the code sends them, used as
    /// clsConexion, clsConexionMultiempresas and frmTimbrar use it.
    /// </summary>
    public class OleDbTests : IDisposable
    {
        /// <summary>
        /// A new GUID in "N" form (32 hex digits, no hyphens) for each instance keeps tests in
        /// separate folders and databases.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "oledb" + Guid.NewGuid().ToString("N"));
        readonly string cadena;

        public OleDbTests()
        {
            Directory.CreateDirectory(Path.Combine(carpeta, "bd"));
            SQLiteConnection.CreateFile(Path.Combine(carpeta, "bd", "empresa.mdb"));
            // As clsConexion.crearCadenaConexionEmpresa builds it for MS Access, with a Windows-style path.
            cadena = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + carpeta + "\\bd\\empresa.mdb;User Id=; Password=;Persist Security Info=False";
            // codigo uses NOCASE collation, which is why lower-case LIKE patterns later match
            // upper-case codes.
            Ejecutar("create table articulos(id INTEGER PRIMARY KEY AUTOINCREMENT, codigo VARCHAR(255) COLLATE NOCASE, descripcion VARCHAR(255), existencia DECIMAL(19,4), baja BIT, fechainv DATETIME, fechab DATETIME, imagen IMAGE)");
            Ejecutar("create table hist_existencia(id INTEGER PRIMARY KEY AUTOINCREMENT, codigoart VARCHAR(255) COLLATE NOCASE, oldExistencia DECIMAL(19,4), newExistencia DECIMAL(19,4), fechaa DATETIME)");
            Ejecutar("create table clientes(id INT, nombre VARCHAR(255), nomCorto VARCHAR(255))");
            Ejecutar("create table servicios(id INTEGER PRIMARY KEY AUTOINCREMENT, fechas DATETIME, [status] VARCHAR(50))");
            Ejecutar("create table tblempresas(empresa VARCHAR(255) COLLATE NOCASE, bd VARCHAR(255), contraseña VARCHAR(255))");
            Ejecutar("create table tblopciones(principal VARCHAR(255))");
        }

        public void Dispose()
        {
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Parameters are all named "?" and bind by position, so the values must follow the order
        /// of the markers in the statement; the return value is the number of rows affected.
        /// </summary>
        int Ejecutar(string sql, params object[] valores)
        {
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            using (OleDbCommand comando = new OleDbCommand(sql, conexion))
            {
                conexion.Open();
                foreach (object valor in valores)
                    comando.Parameters.AddWithValue("?", valor);
                return comando.ExecuteNonQuery();
            }
        }

        DataTable Datos(string sql)
        {
            DataTable tabla = new DataTable();
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
            using (OleDbCommand comando = new OleDbCommand(sql))
            {
                comando.Connection = conexion;
                conexion.Open();
                adaptador.SelectCommand = comando;
                adaptador.Fill(tabla);
            }
            return tabla;
        }

        [Fact]
        public void LosValoresVuelvenConLosTiposDeJet()
        {
            Ejecutar("insert into articulos(codigo, existencia, baja, fechainv, imagen) values(?,?,?,?,?)", "ABC", 2.5m, true, new DateTime(2024, 1, 5), new byte[] { 1, 2 });
            // The row is found by LIKE with 'abc' because codigo compares without regard to case.
            DataRow fila = Datos("select * from articulos where codigo like 'abc'").Rows[0];
            // The id is the first value of the autoincrement column, and it comes back as an Int32
            // rather than a 64-bit integer.
            Assert.Equal(1, (int)fila["id"]);
            Assert.Equal(2.5m, (decimal)fila["existencia"]);
            Assert.True((fila["baja"] as bool?) ?? false);
            Assert.Equal(new DateTime(2024, 1, 5), (DateTime)fila["fechainv"]);
            Assert.Equal(new byte[] { 1, 2 }, (byte[])fila["imagen"]);
            // clsCatalogoArticulo.cs:33 and clsVenta.cs:238 shapes: an expression is Int32 or Decimal.
            DataRow suma = Datos("select count(*) as n, sum(existencia) as total from articulos").Rows[0];
            Assert.Equal(1, (int)suma["n"]);
            Assert.Equal(2.5m, (decimal)suma["total"]);
        }

        [Fact]
        public void FechasDeJetYDeSqlServer()
        {
            Ejecutar("insert into hist_existencia(fechaa) values('2024-01-05 10:00:00')");
            Ejecutar("insert into hist_existencia(fechaa) values('2024-01-06 23:00:00')");
            Ejecutar("insert into hist_existencia(fechaa) values('2024-01-08 00:00:00')");
            // clsTipoCambio.cs:187 and :192, Access and SQL Server.
            Assert.Equal(2, Datos("select * from hist_existencia where (FechaA between #01/05/2024 # and (#01/06/2024# + 1)) order by fechaa").Rows.Count);
            // Style 103 reads the text day first, and the upper bound is midnight at the start of
            // the second day, so the row at 23:00 on that day is left out and only one row
            // matches.
            Assert.Equal(1, Datos("select * from hist_existencia where (FechaA between convert(date, '05/01/2024',103) and convert(date, '06/01/2024',103)) order by fechaa").Rows.Count);
            // clsTipoCambio.cs:204.
            Assert.Equal(2, Ejecutar("delete * from hist_existencia where (FechaA between #01/05/2024 # and (#01/06/2024# + 1))"));

            // clsArticulo.cs:1151 / :1155, and a date the code writes as dd/MM/yyyy text (clsVenta.cs:475).
            Ejecutar("insert into articulos(codigo, fechainv) values('A1', '05/01/2024 10:30:00')");
            // now() gives the current time, checked to within a minute.
            Ejecutar("update articulos set baja = 1, fechab = now() where codigo like 'A1'");
            DataRow fila = Datos("select fechab, fechainv from articulos").Rows[0];
            Assert.InRange((DateTime)fila["fechab"], DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            // Text written day first is read back as a date with the day first.
            Assert.Equal(new DateTime(2024, 1, 5, 10, 30, 0), (DateTime)fila["fechainv"]);
            // The SQL Server function getdate() must also be accepted; the statement only has to
            // run without error.
            Ejecutar("update articulos set fechab = getdate() where codigo like 'A1'");
        }

        [Fact]
        public void SubconsultasConTopIsNullIIfYConversiones()
        {
            Ejecutar("insert into articulos(codigo, descripcion) values('A1', 'Uno')");
            Ejecutar("insert into hist_existencia(codigoart, oldExistencia, newExistencia, fechaa) values('A1', 3, 7, '2024-01-04 09:00:00')");
            Ejecutar("insert into hist_existencia(codigoart, oldExistencia, newExistencia, fechaa) values('A1', 7, 9, '2024-01-04 18:00:00')");
            // The report day comes after both history rows, so no movement falls inside it.
            string diaP = "01/05/2024";
            // From clsRptExistenciasDia.cs:191 (Access) and :211 (SQL Server): no movement that day, so the last
            // existence before it.
            DataRow access = Datos("SELECT codigo, (csng(iini) + csng(1)) as mas, iini FROM (SELECT codigo, he.descripcion, " +
                "iif( isnull( (select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and (fechaa between #" + diaP + "# and #" + diaP + "# +1) order by id)), iif( isnull((select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and fechaa < #" + diaP + "# order by id desc)), 0, (select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and fechaa < #" + diaP + "# order by id desc)), (select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and (fechaa between #" + diaP + "# and #" + diaP + "# +1) order by id) ) AS iini " +
                "FROM articulos AS he)  AS derivada ORDER BY descripcion;").Rows[0];
            // No row falls within the day, so the first subquery is null and the query falls back
            // to the last new existence before the day, taken in descending id order: 9.
            Assert.Equal(9m, Convert.ToDecimal(access["iini"]));
            // csng(9) + csng(1) gives 10, and the result is expected back as a Decimal.
            Assert.Equal(10m, (decimal)access["mas"]);
            // This query uses the same day as both rows, so the first old existence of that day in
            // id order is taken: 3.
            DataRow sqlServer = Datos("select codigo, he.descripcion, " +
                " isnull((select top 1 oldExistencia from Hist_Existencia where CodigoArt = he.Codigo and Convert(date, fechaa) = Convert(date, '04/01/2024', 103) order by id), " +
                " isnull((select top 1 NEWExistencia from Hist_Existencia where CodigoArt = he.Codigo and Convert(date, fechaa) < Convert(date, '04/01/2024', 103) order by id desc), 0)) as iini from articulos as he").Rows[0];
            Assert.Equal(3m, Convert.ToDecimal(sqlServer["iini"]));
            // frmRptDiarioVentas.cs:187 and clsUsuario.cs:344.
            Assert.Equal("04/01/2024", Datos("select format(fechaa, 'dd/MM/yyyy') as fechar from hist_existencia group by format(fechaa, 'dd/MM/yyyy')").Rows[0]["fechar"]);
            // Grouping on the converted integer and taking the top one by latest date must give
            // exactly one row.
            Assert.Equal(1, Datos("SELECT top 1 convert(int, hist_existencia.newExistencia) as id FROM hist_existencia GROUP BY convert(int, hist_existencia.newExistencia) order by MAX(fechaa) desc").Rows.Count);
        }

        [Fact]
        public void ElNuevoIdComoLoPideEjecutarComandoScalar()
        {
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            {
                conexion.Open();
                // clsServicio.cs:46, SQL Server: output inserted.id.
                Assert.Equal(1, (int)new OleDbCommand("insert into servicios(fechas, [status]) output inserted.id values (Convert(date,'05/01/2024',103),'Pendiente')", conexion).ExecuteScalar());
                // Access: the insert, then SELECT @@IDENTITY on the same connection.
                new OleDbCommand("insert into servicios(fechas, [status]) values (#01/05/2024#,'Pendiente')", conexion).ExecuteNonQuery();
                // @@IDENTITY is read on the same connection right after the insert, and returns
                // the second id.
                Assert.Equal(2, (int)new OleDbCommand("SELECT @@IDENTITY", conexion).ExecuteScalar());
            }
            // The row saved with style 103 holds the date read day first.
            Assert.Equal(new DateTime(2024, 1, 5), Datos("select fechas from servicios where id = 1").Rows[0]["fechas"]);
        }

        [Fact]
        public void ParametrosPorPosicionYTextoConcatenado()
        {
            Ejecutar("insert into articulos(id, codigo) values(7, 'A7')");
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            {
                conexion.Open();
                // frmEdInspeccion.cs:648: a named marker binds by position.
                OleDbCommand comando = conexion.CreateCommand();
                // The named marker @Image binds by position like "?", and the id is put into the
                // text directly.
                comando.CommandText = "update articulos set imagen = @Image where id = " + 7;
                comando.Parameters.Add(new OleDbParameter("@Image", new byte[] { 9 }) { OleDbType = OleDbType.VarBinary });
                Assert.Equal(1, comando.ExecuteNonQuery());
            }
            // frmTimbrar.cs:2047 with ? markers.
            Assert.Equal(1, Ejecutar("update articulos set imagen = ? where id = ? and codigo like ?", new byte[] { 8 }, 7, "a7"));
            Assert.Equal(new byte[] { 8 }, (byte[])Datos("select imagen from articulos").Rows[0]["imagen"]);

            // clsCliente.cs:603 and a [dbo]. prefix.
            Ejecutar("insert into [dbo].[clientes](id, nombre, nomCorto) values(1, 'Juan Pérez', 'JP')");
            // + between text columns concatenates them, as on both engines.
            Assert.Equal("Juan Pérez | JP", Datos("Select id, nombre + ' | ' + nomCorto as nombre from clientes").Rows[0]["nombre"]);
        }

        [Fact]
        public void PaginasDeUnaUnionComoGetDataPg()
        {
            for (int i = 1; i <= 5; i++)
                Ejecutar("insert into articulos(codigo, descripcion, baja) values(?, ?, 0)", "C" + i, "D" + i);
            // clsArticulo.cs:148 builds (select ...) union (select ...); getDataPg fills page 2 of 2 rows.
            DataSet datos = new DataSet();
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            {
                conexion.Open();
                // The second select repeats C1 and union removes the duplicate, which leaves five
                // rows; Fill skips the first two records and takes two, giving C3 and C4.
                new OleDbDataAdapter("(select codigo, descripcion from articulos where (baja = 0)) union (select codigo, descripcion from articulos where (baja = 0 and codigo like 'C1')) order by codigo", conexion).Fill(datos, 2, 2, "Table");
            }
            Assert.Equal(new object[] { "C3", "C4" }, new[] { datos.Tables[0].Rows[0]["codigo"], datos.Tables[0].Rows[1]["codigo"] });
        }

        [Fact]
        public void LectorComoClsConexionMultiempresas()
        {
            Ejecutar("insert into tblempresas values('Mi Empresa', 'bd\\empresa.mdb', 'clave')");
            Ejecutar("insert into tblopciones values('Mi Empresa')");
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            {
                conexion.Open();
                using (OleDbDataReader lector = new OleDbCommand("select * from tblempresas where empresa = (select principal from tblopciones)", conexion).ExecuteReader())
                {
                    // HasRows is checked first and then Read moves to the row, in the order the
                    // multi-company code uses them.
                    Assert.True(lector.HasRows && lector.Read());
                    Assert.Equal("clave", lector["contraseña"]);
                }
                // The parameter names do not match the markers; values bind in the order added, so
                // bd, then password, then company.
                OleDbCommand comando = new OleDbCommand("update tblempresas set bd = ?, contraseña = ? where empresa like ?", conexion);
                comando.Parameters.Add(new OleDbParameter("@bd", ""));
                comando.Parameters.Add(new OleDbParameter("@contrasena", ""));
                comando.Parameters.Add(new OleDbParameter("@empresa", "mi empresa"));
                // An update sent through ExecuteReader still reports the rows changed in
                // RecordsAffected; the lower-case company name matches by NOCASE.
                using (OleDbDataReader lector = comando.ExecuteReader())
                    Assert.Equal(1, lector.RecordsAffected);
            }
        }

        [Fact]
        public void ErroresYTablasVacias()
        {
            // clsConexion.probarConexion: a missing file does not open.
            Assert.ThrowsAny<Exception>(() => new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + carpeta + "\\bd\\otra.mdb").Open());
            // clsCuentaBancaria.cs:18 is cut short and fails, as it does on both engines; GetData* turn this into null.
            Assert.ThrowsAny<Exception>(() => Ejecutar("INSERT INTO [dbo].[Ctas_banc_provs](idProveedor) VALUES')"));
            Assert.ThrowsAny<Exception>(() => Datos("select nada from articulos"));
            DataTable vacia = Datos("select * from articulos where codigo like 'X'");
            Assert.Equal(0, vacia.Rows.Count);
            // An empty result still carries the column types of the table, so existencia is
            // Decimal even with no rows.
            Assert.Equal(typeof(decimal), vacia.Columns["existencia"].DataType);

            // frmTimbrar.obtenerDatosParametros: the adapter opens the closed connection itself.
            DataTable tabla = new DataTable();
            using (OleDbConnection conexion = new OleDbConnection(cadena))
            using (OleDbCommand comando = conexion.CreateCommand())
            {
                comando.CommandText = "select count(*) from articulos where codigo like ?";
                comando.Parameters.AddWithValue("?", "X");
                // The data adapter opens the closed connection for the fill and closes it again
                // afterwards, so the state is Closed when it returns.
                new OleDbDataAdapter(comando).Fill(tabla);
                Assert.Equal(ConnectionState.Closed, conexion.State);
            }
            // count(*) over no matching rows gives 0 as an int.
            Assert.Equal(0, tabla.Rows[0][0]);
        }

        [Fact]
        public void SqlOleDbAbreElCatalogoJuntoAlPrograma()
        {
            // A unique file next to the program that is named by Initial Catalog without its
            // extension.
            string archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogo" + Guid.NewGuid().ToString("N") + ".db");
            SQLiteConnection.CreateFile(archivo);
            try
            {
                // As clsConexion.crearCadenaConexionEmpresa builds it with tipoAutenticacion 0 (doubled).
                string uno = "Provider=SQLOLEDB.1;Network Library=dbmssocn;Persist Security Info=True;Initial Catalog=" + Path.GetFileNameWithoutExtension(archivo) + "; Data Source=127.0.0.1\\SQLEXPRESS,1433;";
                // The connection string repeats its first part twice and still has to open the
                // catalog file.
                using (OleDbConnection conexion = new OleDbConnection(uno + uno + "Integrated Security=SSPI;"))
                {
                    conexion.Open();
                    new OleDbCommand("create table t(a INT)", conexion).ExecuteNonQuery();
                }
                using (SQLiteConnection sqlite = new SQLiteConnection("Data Source=" + archivo))
                {
                    sqlite.Open();
                    // A table made through OleDb is visible to plain SQLite, which returns
                    // count(*) as a 64-bit integer, hence 0L.
                    Assert.Equal(0L, new SQLiteCommand("select count(*) from t", sqlite).ExecuteScalar());
                }
            }
            finally
            {
                // The file sits next to the program and not in the test folder, so it is removed
                // here even when an assertion fails.
                File.Delete(archivo);
            }
        }
    }
}

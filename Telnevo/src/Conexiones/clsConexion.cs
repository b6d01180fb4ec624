/*
 * Runs SQL through OLE DB for the rest of the program using static helpers that share one setting
 * object, miConexion. Its cadenaConexionBD is the connection string used by every call that is not
 * given one, so it must be filled first. crearCadenaConexionEmpresa fills it from the object's
 * other fields, building a Jet string when controlador is "MS Access" and a SQL Server OLE DB
 * string otherwise. Each helper opens a fresh connection, runs one statement and disposes the
 * connection, except ejecutarComandoSP, whose returned reader keeps its connection open. The query
 * helpers turn failures into false or null, except ejecutarComandoScalar and ejecutarComandoSP,
 * which let exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Telnevo.Globales;
using System.Data.SQLite;
using DevExpress.XtraEditors;

namespace Telnevo.Conexiones
{
    /// <summary>
    /// multiEmpresa, idEL and contrasenaEL are static, so one value serves the whole process;
    /// clsConexionMultiempresas.obtenerConexionMultiempresas writes them from the principal company
    /// row.
    /// </summary>
    public class clsConexion
    {
        //Datos de la empresa multiempresa
        public static string multiEmpresa { get; set; }

        //Conexión en línea
        public static string idEL { get; set; }

        public static string contrasenaEL { get; set; }

        /// <summary>
        /// Shared by all callers. Until something sets cadenaConexionBD it is null, so Open fails
        /// on the default-connection helpers, and the catching ones report that as false or null.
        /// </summary>
        public static mdlConexionBD miConexion = new mdlConexionBD();

        /// <summary>
        /// Only GetDataTest writes this, and it keeps just the latest error text.
        /// </summary>
        public static string msgRespuesta { get; set; }

        /// <summary>
        /// Shows no message box but logs failures. An empty cadenaConexion means miConexion's
        /// string is used.
        /// </summary>
        public static bool EjecutarComando (string Cadena, string cadenaConexion = "")
        {
            return EjecutarComando(Cadena, false, true, null, cadenaConexion);
        }

        /// <summary>
        /// Logs failures; Msg decides whether the error and the statement are also shown.
        /// </summary>
        public static bool EjecutarComando(string sql, bool Msg)
        {
            return EjecutarComando(sql, Msg, true);
        }

        public static bool EjecutarComando(string Cadena, bool Msg, bool guardarErrorBitacora)
        {
            return EjecutarComando(Cadena, Msg, guardarErrorBitacora, null, "");
        }

        /// <summary>
        /// Parameterised form; its errors are neither shown nor logged.
        /// </summary>
        public static bool EjecutarComando(string Cadena, List<OleDbParameter> parametros)
        {
            return EjecutarComando(Cadena, false, false, parametros, "");
        }

        /// <summary>
        /// Returns true only when ExecuteNonQuery completes. Any exception while opening or
        /// executing is caught and turned into false; Msg shows it with the statement and
        /// guardarErrorBitacora logs it.
        /// </summary>
        public static bool EjecutarComando(string sql, bool Msg, bool guardarErrorBitacora, List<OleDbParameter> parametros , string cadenaConexion = "" )
        {
            // Only an exact empty string selects the shared default.
            if (cadenaConexion == "")
            {
                cadenaConexion = miConexion.cadenaConexionBD;
            }

            using (OleDbConnection Conexion = new OleDbConnection(cadenaConexion))
            {
                try
                {
                    using (OleDbCommand Comando = new OleDbCommand(sql))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();

                        try
                        {
                            // A null parametros makes this foreach throw, and the empty catch
                            // swallows it, so the statement runs without parameters. If adding
                            // fails partway, the parameters already added stay on the command.
                            foreach (OleDbParameter p in parametros)
                            {
                                Comando.Parameters.Add(p);
                            }
                        }
                        catch { }

                        Comando.ExecuteNonQuery();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    string mensaje = ex.Message;                    
                    if (Msg) System.Windows.Forms.MessageBox.Show(mensaje + "\r\n\r\n Error: " + sql);
                    if (guardarErrorBitacora) clsGlobalesApp.Bitacora(mensaje + "\r\n" + sql);
                }
            }

            return false;
        }

        public static int ejecutarComandoScalar(string cadena)
        {
            string comandoId;

            if (miConexion.controlador == "MS Access")
            {
                comandoId = "SELECT @@IDENTITY";
            }
            else
            {
                comandoId = cadena;
            }

            using (OleDbConnection Conexion = new OleDbConnection(miConexion.cadenaConexionBD))
            using (OleDbCommand Comando = new OleDbCommand(comandoId, Conexion))
            {
                int id;
                Conexion.Open();

                if (miConexion.controlador == "MS Access")
                {
                    OleDbCommand comando = new OleDbCommand(cadena, Conexion);
                    comando.ExecuteNonQuery();
                }

                // Example: after an Access insert whose new key is 42, @@IDENTITY gives 42 and
                // that is returned.
                id = (int)Comando.ExecuteScalar();
                if (Conexion.State == ConnectionState.Open)
                {
                    Conexion.Close();
                }

                return id;
            }
        }

        /// <summary>
        /// Runs comando as a stored procedure against the given connection string and returns an
        /// open reader. CommandBehavior.CloseConnection closes the connection when the reader is
        /// closed, so the caller must close or dispose the reader.
        /// </summary>
        public static OleDbDataReader ejecutarComandoSP(string comando, string conexion)
        {
            OleDbConnection Conexion = new OleDbConnection(conexion);

            using(OleDbCommand Comando = new OleDbCommand(comando, Conexion))
            {
                OleDbDataReader DR;
                Comando.CommandType = CommandType.StoredProcedure;
                Conexion.Open();
                DR = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                return DR;
            }          
        }

        /// <summary>
        /// Works like GetData but uses the given connection string and takes no parameters. On
        /// failure it returns null and stores the error text, prefixed with "En getData ", in the
        /// static msgRespuesta.
        /// </summary>
        public static DataTable GetDataTest (string Cadena, string conexion)
        {
            DataTable Datos = new DataTable();

            try
            {
               using (OleDbConnection Conexion = new OleDbConnection(conexion))
               using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
               {                    
                    using (OleDbCommand Comando = new OleDbCommand(Cadena))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();
                        adaptador.SelectCommand = Comando;
                        adaptador.Fill(Datos);
                        return Datos; 
                    }
               }
            }
            catch (Exception ex)
            {
                msgRespuesta = "En getData " + ex.Message;
                return null;
            }
        }

        public static DataTable GetData(string Cadena)
        {
            return GetData(Cadena, null);
        }

        /// <summary>
        /// Fills a DataTable from Cadena on the shared connection. It returns an empty table when
        /// the query yields no rows and null on any failure, so callers must tell those two results
        /// apart.
        /// </summary>
        public static DataTable GetData(string Cadena, List<OleDbParameter> parametros)
        {
            DataTable Datos = new DataTable();

            try
            {
                using (OleDbConnection Conexion = new OleDbConnection(miConexion.cadenaConexionBD))
                using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
                {
                    using (OleDbCommand Comando = new OleDbCommand(Cadena))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();

                        // A null list is swallowed here in the same way as in EjecutarComando.
                        try
                        {
                            foreach (OleDbParameter p in parametros)
                            {
                                Comando.Parameters.Add(p);
                            }
                        }
                        catch { }

                        adaptador.SelectCommand = Comando;
                        adaptador.Fill(Datos);
                        return Datos;
                    }
                }
            }
            catch 
            {
                return null;
            }
        }

        public static DataTable GetData2(string Cadena)
        {
            return GetData2(Cadena, null);
        }

        /// <summary>
        /// Follows the same steps as GetData with parameters, giving the same results for empty,
        /// null and failing input.
        /// </summary>
        public static DataTable GetData2(string Cadena, List<OleDbParameter> parametros)
        {
            DataTable Datos = new DataTable();

            try
            {
                using (OleDbConnection Conexion = new OleDbConnection(miConexion.cadenaConexionBD))
                using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
                {
                    using (OleDbCommand Comando = new OleDbCommand(Cadena))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();

                        try
                        {
                            foreach (OleDbParameter p in parametros)
                            {
                                Comando.Parameters.Add(p);
                            }
                        }
                        catch { }

                        adaptador.SelectCommand = Comando;
                        adaptador.Fill(Datos);
                        return Datos;
                    }
                }
            }
            catch
            {
                return null;
            }


        }

        /// <summary>
        /// Takes no parameters. The exception text is read but not passed on, so callers only see
        /// null.
        /// </summary>
        public static DataTable GetData3(string Cadena)
        {
            DataTable Datos = new DataTable();

            try
            {
                using (OleDbConnection Conexion = new OleDbConnection(miConexion.cadenaConexionBD))
                using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
                {
                    using (OleDbCommand Comando = new OleDbCommand(Cadena))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();
                        adaptador.SelectCommand = Comando;
                        adaptador.Fill(Datos);
                        return Datos;
                    }
                }
            }
            catch (Exception ex)
            {
                string mensaje = ex.Message;
                return null;
            }


        }

        /// <summary>
        /// An empty cadenaConexion falls back to miConexion. A null list becomes an empty one
        /// through ??, so no exception has to be swallowed for it.
        /// </summary>
        public static DataTable GetData4(string sql, string cadenaConexion = "", List<OleDbParameter> parametros = null)
        {
            DataTable Datos = new DataTable();

            if (cadenaConexion == "")
            {
                cadenaConexion = miConexion.cadenaConexionBD;
            }

            try
            {
                using (OleDbConnection Conexion = new OleDbConnection(cadenaConexion))
                using (OleDbDataAdapter adaptador = new OleDbDataAdapter())
                {
                    using (OleDbCommand Comando = new OleDbCommand(sql))
                    {
                        Comando.Connection = Conexion;
                        Conexion.Open();
                        foreach (OleDbParameter p in parametros ?? new List<OleDbParameter>()) { Comando.Parameters.Add(p); }
                        adaptador.SelectCommand = Comando;
                        adaptador.Fill(Datos);
                        return Datos;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one page of the query's rows: Fill skips (pgNo - 1) * totalRows records and
        /// keeps up to totalRows. Example: pgNo 3 with totalRows 25 skips 50 rows and returns rows
        /// 51 to 75, or fewer on the last page. Any failure leaves dataTable null.
        /// </summary>
        public static DataTable getDataPg(string sql, int pgNo, int totalRows)
        {
            DataTable dataTable = null;

            using (OleDbConnection connection = new OleDbConnection(miConexion.cadenaConexionBD))
            {
                try
                {
                    using (DataSet dataSet = new DataSet())
                    {
                        connection.Open();

                        using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, connection))
                        {
                            adapter.Fill(dataSet, ((pgNo - 1) * totalRows), totalRows, "Table");
                            connection.Close();

                            // Fill named the table "Table", and it is the only table in this
                            // DataSet.
                            dataTable = dataSet.Tables[0];
                        }
                    }
                }
                catch
                {
                    if (connection != null)
                        connection.Dispose();
                }

                return dataTable;
            }
        }

        /// <summary>
        /// Builds the string into cbd.cadenaConexionBD from cbd's other fields and returns true in
        /// every case.
        /// </summary>
        public static bool crearCadenaConexionEmpresa (mdlConexionBD cbd)
        {
            if (cbd.controlador == "MS Access")
            {
                // For Access, baseDatos is the file path given to the Jet provider.
                cbd.cadenaConexionBD = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cbd.baseDatos + ";User Id=; Password=;Persist Security Info=False";
            }
            else
            {
                // Data Source is servidor, then a backslash and instancia when instancia has
                // non-blank text, then a comma and puerto. Example: servidor "srv", instancia
                // "SQL1" and puerto "1433" give Data Source=srv\SQL1,1433;.
                cbd.cadenaConexionBD = "Provider=SQLOLEDB.1;Network Library=dbmssocn;" + "Persist Security Info=True;Initial Catalog=" + cbd.baseDatos + "; Data Source=" + cbd.servidor;
                
                if ((cbd.instancia ?? "").Trim() != "")
                {
                    cbd.cadenaConexionBD += "\\" + cbd.instancia;
                }

                cbd.cadenaConexionBD = cbd.cadenaConexionBD + "," + cbd.puerto + ";";

                // tipoAutenticacion 0 selects Windows integrated security; any other value puts
                // usuarioBD and contrasenaBD into the string.
                if (cbd.tipoAutenticacion == 0)
                {
                    cbd.cadenaConexionBD = cbd.cadenaConexionBD + cbd.cadenaConexionBD + "Integrated Security=SSPI;";
                }
                else
                {
                    cbd.cadenaConexionBD += "User ID=" + cbd.usuarioBD + ";PWD=" + cbd.contrasenaBD + ";";
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only when Open succeeds. A bad string and an unreachable server both give
        /// false, with no detail.
        /// </summary>
        public static bool probarConexion (string cadenaConexionBD)
        {
            try
            {
                using (OleDbConnection Conexion = new OleDbConnection(cadenaConexionBD))
                {
                    Conexion.Open();
                    return true;
                }
            }
            catch { }

            return false;
        }
    }

    /// <summary>
    /// Connection settings for one company database. crearCadenaConexionEmpresa reads every field
    /// except cadenaConexionBD and writes its result into cadenaConexionBD.
    /// </summary>
    public class mdlConexionBD
    {
        public string controlador { get; set; }

        public string servidor { get; set; }

        /// <summary>
        /// Kept as text because it is concatenated after a comma in Data Source.
        /// </summary>
        public string puerto { get; set; }

        public string instancia { get; set; }

        public string baseDatos { get; set; }

        public string usuarioBD { get; set; }

        public string contrasenaBD { get; set; }

        public int tipoAutenticacion { get; set; }

        public string cadenaConexionBD { get; set; }
    }

    /// <summary>
    /// One tblempresas row as read by obtenerConexionesMultiempresas, with the row's database
    /// settings held in conexionBD.
    /// </summary>
    public class mdlEmpresaEL
    {
        public string empresaEL { get; set; }

        public string idEl { get; set; }

        public string contrasenaEL { get; set; }

        public string fAlta { get; set; }

        public string fVigencia { get; set; }

        public int accesos { get; set; }

        public bool activa { get; set; }

        public bool requiereLicencia { get; set; }

        public string notas { get; set; }

        public bool respaldoAutomatico { get; set; }

        public decimal tamano { get; set; }

        public int limiteConexionesActivas { get; set; }

        public int codigoRespuesta { get; set; }

        public string msgRespuesta { get; set; }

        public bool satisfactorio { get; set; }

        /// <summary>
        /// Initialised, so a new instance never holds null here, although callers may replace it.
        /// </summary>
        public mdlConexionBD conexionBD = new mdlConexionBD();
    }
}

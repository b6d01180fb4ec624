/*
 * Reads and writes the company table tblempresas in bd\generales.mdb under
 * clsGlobales.Current.rutaAplicacion, opening a new Jet connection for each call.
 * obtenerConexionMultiempresas copies the principal company's row, chosen through
 * tblopciones.principal, into clsConexion's static fields and miConexion; these are the fields
 * crearCadenaConexionEmpresa needs to build the default connection string. guardarConexion and
 * borrarConexionEmpresa update that table through ejecutarComandoMultiempresa, and the clearing is
 * confirmed by polling obtenerBD. Errors are reported through the instance property msgRespuesta.
 * clsConexionSQLITE separately queries bd\idiomas.db through System.Data.SQLite.
 */
using Telnevo.Globales;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Linq;
using System.Threading;

namespace Telnevo.Conexiones
{
    class clsConexionMultiempresas
    {
        /// <summary>
        /// Overwritten by each failing method, and by ejecutarComandoMultiempresa on success, so it
        /// reflects only the latest call that wrote it.
        /// </summary>
        public string msgRespuesta { get; set; }

        /// <summary>
        /// Returns true after copying the first row whose empresa equals tblopciones.principal;
        /// other matches are ignored because the loop returns on its first pass. No row gives false
        /// with a not-found message, and any exception gives false with a read-error message.
        /// </summary>
        public bool obtenerConexionMultiempresas()
        {
            try
            {
                using (OleDbConnection Conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsGlobales.Current.rutaAplicacion + "\\bd\\generales.mdb;User Id=; Password=;Persist Security Info=False"))
                {
                    Conexion.Open();

                    using (OleDbCommand Comando = new OleDbCommand("select * from tblempresas where empresa = (select principal from tblopciones)", Conexion))
                    {
                        using (OleDbDataReader DR = Comando.ExecuteReader())
                        {
                            while (DR.Read())
                            {
                                clsConexion.multiEmpresa = DR["empresa"].ToString();
                                clsConexion.idEL = DR["idEL"].ToString();
                                clsConexion.contrasenaEL = DR["contrasenaEL"].ToString();
                                
                                // These fields of miConexion are written here, but
                                // cadenaConexionBD is not; crearCadenaConexionEmpresa has to build
                                // it.
                                clsConexion.miConexion.controlador = DR["controlador"].ToString();
                                clsConexion.miConexion.servidor = DR["servidor"].ToString();
                                clsConexion.miConexion.baseDatos = DR["bd"].ToString();
                                clsConexion.miConexion.usuarioBD = DR["usuario"].ToString();
                                clsConexion.miConexion.contrasenaBD = DR["contraseña"].ToString();
                                clsConexion.miConexion.puerto = DR["puerto"].ToString();
                                // Convert.ToInt32 throws on a DBNull autenticacion, and the catch
                                // below reports that as a read error.
                                clsConexion.miConexion.tipoAutenticacion = Convert.ToInt32(DR["autenticacion"]);
                                clsGlobales.Current.rutaArchivosEmpresa = DR["ruta"].ToString();

                                return true;
                            }
                       
                        }
                    }
                }

                msgRespuesta = "No se encontraron parámetros de conexión a la empresa.";
            }
            catch 
            {
                msgRespuesta = "Error al leer parámetros de conexión a la empresa.";
            }

            return false;
        }

        /// <summary>
        /// Lists every company row ordered by name, leaving out the row named empresaOmitir when
        /// that string is not empty. It returns an empty list when no row matches but null on
        /// error, with msgRespuesta set.
        /// </summary>
        public List<mdlEmpresaEL> obtenerConexionesMultiempresas(string empresaOmitir = "")
        {
            List<mdlEmpresaEL> lstEmpresas = new List<mdlEmpresaEL>();
            
            try
            {
                using (OleDbConnection Conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsGlobales.Current.rutaAplicacion + "\\bd\\generales.mdb;User Id=; Password=;Persist Security Info=False"))
                {
                    Conexion.Open();
                    string comando = "select * from tblempresas";

                    if (empresaOmitir != "")
                    {
                        // OLE DB binds ? markers by position, so the single parameter added below
                        // fills this marker whatever its name.
                        comando = comando + " where empresa <> ?";
                    }

                    comando = comando + " order by empresa";

                    using (OleDbCommand Comando = new OleDbCommand(comando, Conexion))
                    {
                        if (empresaOmitir != "")
                        {
                            Comando.Parameters.AddWithValue("@empresa", empresaOmitir ?? "");
                        }

                        using (OleDbDataReader DR = Comando.ExecuteReader())
                        {
                            while (DR.Read())
                            {
                                mdlEmpresaEL EL = new mdlEmpresaEL();
                                mdlConexionBD BD = new mdlConexionBD();

                                EL.empresaEL = DR["empresa"].ToString();

                                // Online credentials are copied only when enLinea's text reads
                                // true in any letter case; otherwise idEl and contrasenaEL stay
                                // null.
                                if (DR["enLinea"].ToString().ToUpper() == "TRUE")
                                {
                                    EL.idEl = DR["idEL"].ToString();
                                    EL.contrasenaEL = DR["contrasenaEL"].ToString();
                                }
                                           
                                BD.controlador = DR["controlador"].ToString();
                                BD.servidor = DR["servidor"].ToString();
                                BD.baseDatos = DR["bd"].ToString();
                                BD.usuarioBD = DR["usuario"].ToString();
                                BD.contrasenaBD = DR["contraseña"].ToString();
                                BD.puerto = DR["puerto"].ToString();
                                BD.tipoAutenticacion = Convert.ToInt32(DR["autenticacion"]);

                                EL.conexionBD = BD;

                                lstEmpresas.Add(EL);
                            }

                           
                        }

                        return lstEmpresas;
                    }
                }
            }
            catch
            {
                msgRespuesta = "Error al leer parámetros de conexión a la empresa.";
            }

            return null;
        }

        public bool ejecutarComandoMultiempresa(string sql)
        {
            return ejecutarComandoMultiempresa(sql, null);
        }

        /// <summary>
        /// Runs sql on generales.mdb with optional positional parameters. ExecuteReader is used,
        /// and its RecordsAffected gives the number of rows an UPDATE changed, which goes into
        /// msgRespuesta. Any exception returns false and leaves msgRespuesta as it was.
        /// </summary>
        private bool ejecutarComandoMultiempresa(string sql, List<OleDbParameter> parametros)
        {
            try
            {
                using (OleDbConnection Conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsGlobales.Current.rutaAplicacion + "\\bd\\generales.mdb;User Id=; Password=;Persist Security Info=False"))
                {
                    Conexion.Open();

                    using (OleDbCommand Comando = new OleDbCommand(sql, Conexion))
                    {
                        if (parametros != null)
                        {
                            foreach (OleDbParameter p in parametros)
                            {
                                Comando.Parameters.Add(p);
                            }
                        }

                        using (OleDbDataReader DR = Comando.ExecuteReader())
                        {
                            msgRespuesta = "resultado comando:" + DR.RecordsAffected.ToString();

                            return true;
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        private string obtenerBD(string multiEmpresa)
        {
            // The name is matched exactly. With several matching
            // rows, the last bd read wins. Returns "" when nothing matches.
            string comando = "select bd from tblempresas where empresa = ?";
            string bd = "";

            // Exceptions from opening or reading are not caught here and pass to the caller.
            using (OleDbConnection Conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsGlobales.Current.rutaAplicacion + "\\bd\\generales.mdb;User Id=; Password=;Persist Security Info=False"))
            {
                Conexion.Open();

                using (OleDbCommand Comando = new OleDbCommand(comando, Conexion))
                {
                    Comando.Parameters.AddWithValue("@empresa", multiEmpresa ?? "");

                    using (OleDbDataReader DR = Comando.ExecuteReader())
                    {
                        if (DR.HasRows)
                        {
                            while (DR.Read())
                            {
                                bd = DR["bd"].ToString();
                            }
                        }
                        else
                        {
                            msgRespuesta = "No se encuentra empresa " + multiEmpresa;
                        }
                    }
                }
            }

            return bd;
        }

        /// <summary>
        /// Polls obtenerBD up to 20 times, sleeping 500 ms before each check, so it blocks the
        /// calling thread for up to about 10 seconds. It returns true as soon as bd reads empty.
        /// Because obtenerBD also returns "" for a missing company, an unknown name counts as
        /// cleared at the first check.
        /// </summary>
        private bool verificarBorradoMultiEmpresa(string multiEmpresa)
        {          
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(500);

                if (obtenerBD(multiEmpresa) == "")
                {                   
                    return true;
                }
            }

            msgRespuesta = "No se pudo verificar limpiado de empresa.";

            return false;
        }

        /// <summary>
        /// Blanks the company's connection columns and stores puerto and autenticacion as '0'. The
        /// update's own result is not checked; success depends only on verificarBorradoMultiEmpresa
        /// seeing bd empty.
        /// </summary>
        public bool borrarConexionEmpresa (string nombreMultiempresa)
        {
            string comando = "update tblempresas set bd = '', controlador = '', usuario = '', contraseña = '', servidor = '', puerto = '0', autenticacion = '0', instancia = '' " +
            "where empresa = ?";
            List<OleDbParameter> parametros = new List<OleDbParameter>();
            parametros.Add(new OleDbParameter("@empresa", nombreMultiempresa ?? ""));
            ejecutarComandoMultiempresa(comando, parametros);

            if (!verificarBorradoMultiEmpresa(nombreMultiempresa))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves EL.conexionBD and EL.requiereLicencia into one tblempresas row: the principal
        /// company when empresa is empty, otherwise the named one. A null EL returns false without
        /// touching the table.
        /// </summary>
        public bool guardarConexion (mdlEmpresaEL EL, string empresa = "")
        {
            if (EL == null)
            {
                return false;
            }

            int requireLicencia = 0;

            try
            {
                // A bool converts to 1 for true and 0 for false.
                requireLicencia = Convert.ToInt32(EL.requiereLicencia);
            }
            catch { }

            string comando = "update tblempresas set bd = ?, controlador = ?, usuario = ?, contraseña = ?, servidor = ?, puerto = ?, autenticacion = ?, instancia = ?, requiereLicencia = ?";

            // These parameters must stay in the same order as the ? markers in comando, because
            // OLE DB binds by position; @empresa is appended last to fill the final marker.
            List<OleDbParameter> parametros = new List<OleDbParameter>();
            parametros.Add(new OleDbParameter("@bd", EL.conexionBD.baseDatos ?? ""));
            parametros.Add(new OleDbParameter("@controlador", EL.conexionBD.controlador ?? ""));
            parametros.Add(new OleDbParameter("@usuario", EL.conexionBD.usuarioBD ?? ""));
            parametros.Add(new OleDbParameter("@contrasena", EL.conexionBD.contrasenaBD ?? ""));
            parametros.Add(new OleDbParameter("@servidor", EL.conexionBD.servidor ?? ""));
            parametros.Add(new OleDbParameter("@puerto", EL.conexionBD.puerto ?? ""));
            // autenticacion and requiereLicencia are sent as text.
            parametros.Add(new OleDbParameter("@autenticacion", Convert.ToInt32(EL.conexionBD.tipoAutenticacion).ToString()));
            parametros.Add(new OleDbParameter("@instancia", EL.conexionBD.instancia ?? ""));
            parametros.Add(new OleDbParameter("@requiereLicencia", requireLicencia.ToString()));

            if (empresa == "")
            {
                comando = comando + " where empresa = (select principal from tblopciones)";
            }
            else
            {
                comando = comando + " where empresa = ?";
                parametros.Add(new OleDbParameter("@empresa", empresa ?? ""));
            }
            
            return  ejecutarComandoMultiempresa(comando, parametros);
        }
    }

    /// <summary>
    /// The SQLite file is given as a relative path, so the file that opens depends on the process's
    /// working directory.
    /// </summary>
    class clsConexionSQLITE
    {
        string cadenaConexionBD = "Data Source=bd\\idiomas.db; Version = 3; New = True; Compress = True;";

        private bool ejecutarComando (string comando)
        {
            return ejecutarComando(comando, null);
        }

        /// <summary>
        /// A null parametros is swallowed by the empty catch, as in clsConexion.EjecutarComando.
        /// Any other failure returns false with no message.
        /// </summary>
        private bool ejecutarComando(string comando, List<SQLiteParameter> parametros)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(comando);

                using (SQLiteConnection Conexion = new SQLiteConnection(cadenaConexionBD))
                {
                    cmd.Connection = Conexion;
                    Conexion.Open();

                    try
                    {
                        foreach (SQLiteParameter p in parametros)
                        {
                            cmd.Parameters.Add(p);
                        }
                    }
                    catch { }

                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch { }

            return false;
        }

        public DataTable GetData(string Cadena)
        {
            return GetData(Cadena, null);
        }

        /// <summary>
        /// Returns the filled table, which is empty when nothing matches, or null on any failure;
        /// the exception text is not passed on.
        /// </summary>
        public DataTable GetData(string Cadena, List<SQLiteParameter> parametros)
        {
            SQLiteCommand Comando = new SQLiteCommand(Cadena);
            DataTable Datos = new DataTable();

            try
            {
                using (SQLiteConnection Conexion = new SQLiteConnection(cadenaConexionBD))
                using (SQLiteDataAdapter adaptador = new SQLiteDataAdapter())
                {
                    Comando.Connection = Conexion;
                    Conexion.Open();

                    try
                    {
                        foreach (SQLiteParameter p in parametros)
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
            catch (Exception ex)
            {
                string mensaje = ex.Message;
                return null;
            }
        }
    }
}

// Stand-in for System.Data.OleDb.OleDbConnection with the Jet 4.0, ACE 12 and SQLOLEDB providers (Mono's own
// OleDb only throws NotImplementedException). It opens the database the connection string names as a SQLite file
// through System.Data.SQLite.
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SQLiteConnection sqlite;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        /// <summary>
        /// Jet/ACE: Data Source is the file (backslashes read as /, relative to the current directory).
        /// SQLOLEDB: the file is Initial Catalog + ".db" beside the exe. A missing file fails, as on those engines.
        /// </summary>
        public void Open()
        {
            Dictionary<string, string> valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string parte in (ConnectionString ?? "").Split(';'))
            {
                int igual = parte.IndexOf('=');
                if (igual > 0)
                    valores[parte.Substring(0, igual).Trim()] = parte.Substring(igual + 1).Trim();
            }

            string proveedor, archivo;
            valores.TryGetValue("Provider", out proveedor);
            if ((proveedor ?? "").StartsWith("SQLOLEDB", StringComparison.OrdinalIgnoreCase))
            {
                if (!valores.TryGetValue("Initial Catalog", out archivo))
                    throw new InvalidOperationException("The connection string names no Initial Catalog.");
                archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, archivo + ".db");
            }
            else if (!valores.TryGetValue("Data Source", out archivo) || archivo == "")
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");

            Close();
            SQLiteConnectionStringBuilder cadena = new SQLiteConnectionStringBuilder();
            cadena.DataSource = Path.GetFullPath(archivo.Replace('\\', '/'));
            cadena.FailIfMissing = true;
            sqlite = new SQLiteConnection(cadena.ConnectionString);
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite != null)
                sqlite.Dispose();
            sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }
    }
}

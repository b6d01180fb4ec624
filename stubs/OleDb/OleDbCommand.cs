// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter, OleDbParameterCollection and OleDbType (Mono's own
// OleDb only throws NotImplementedException). The statement is rewritten into SQLite's dialect (OleDbSql) and run on
// the SQLite connection; parameters bind by position, as OLE DB binds them.
using System.Collections.ObjectModel;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Binary = 128,
        VarChar = 200,
        VarBinary = 204
    }

    public class OleDbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        public OleDbType OleDbType { get; set; }
    }

    public class OleDbParameterCollection : Collection<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parametro = new OleDbParameter(parameterName, value);
            Add(parametro);
            return parametro;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// A stored procedure name runs as plain text, so SQLite reports it as an error.
        /// </summary>
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SQLiteCommand comando = Crear())
            {
                return comando.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            DataTable tabla = new DataTable();
            Llenar(tabla, 0, 1);
            return tabla.Rows.Count > 0 && tabla.Columns.Count > 0 ? tabla.Rows[0][0] : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// The rows are read at once; with CloseConnection, closing the reader closes the connection.
        /// </summary>
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            DataTable tabla = new DataTable();
            int afectados = Llenar(tabla, 0, int.MaxValue);
            return new OleDbDataReader(tabla, afectados, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        public void Dispose() { }

        /// <summary>
        /// Adds the rows from inicio on, at most maximo of them, to tabla, with the .NET types the replaced engines
        /// give (OleDbDatos.Tipo). Returns the records the statement changed.
        /// </summary>
        internal int Llenar(DataTable tabla, int inicio, int maximo)
        {
            using (SQLiteCommand comando = Crear())
            using (SQLiteDataReader lector = comando.ExecuteReader())
            {
                OleDbDatos.Llenar(lector, tabla, inicio, maximo);
                lector.Close();
                return lector.RecordsAffected;
            }
        }

        SQLiteCommand Crear()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open and available Connection.");

            SQLiteCommand comando = new SQLiteCommand(OleDbSql.Traducir(CommandText), Connection.sqlite);
            foreach (OleDbParameter p in Parameters)
            {
                if (p.Value == null)
                    throw new InvalidOperationException("No value given for parameter " + p.ParameterName + ".");
                comando.Parameters.Add(new SQLiteParameter { Value = p.Value });
            }
            return comando;
        }
    }
}

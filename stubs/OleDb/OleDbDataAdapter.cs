// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbDataReader (Mono's own OleDb only throws
// NotImplementedException). Rows come from SQLite with the .NET types the Jet and SQL Server engines give.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return Fill(dataTable, 0, 0);
        }

        /// <summary>
        /// Skips startRecord rows and keeps at most maxRecords (0: all) in the table srcTable.
        /// </summary>
        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            DataTable tabla = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(tabla, startRecord, maxRecords);
        }

        /// <summary>
        /// A closed connection is opened for the fill and closed again, as the OLE DB adapter does.
        /// </summary>
        int Fill(DataTable tabla, int inicio, int maximo)
        {
            bool abrir = SelectCommand.Connection != null && SelectCommand.Connection.State != ConnectionState.Open;
            if (abrir)
                SelectCommand.Connection.Open();

            try
            {
                int antes = tabla.Rows.Count;
                SelectCommand.Llenar(tabla, inicio, maximo == 0 ? int.MaxValue : maximo);
                return tabla.Rows.Count - antes;
            }
            finally
            {
                if (abrir)
                    SelectCommand.Connection.Close();
            }
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly DataTableReader filas;
        readonly OleDbConnection conexionACerrar;

        internal OleDbDataReader(DataTable tabla, int afectados, OleDbConnection conexionACerrar)
        {
            filas = new DataTableReader(tabla);
            RecordsAffected = afectados;
            this.conexionACerrar = conexionACerrar;
        }

        public int RecordsAffected { get; private set; }

        public bool HasRows
        {
            get { return filas.HasRows; }
        }

        public int FieldCount
        {
            get { return filas.FieldCount; }
        }

        public object this[string name]
        {
            get { return filas[name]; }
        }

        public object this[int ordinal]
        {
            get { return filas[ordinal]; }
        }

        public bool Read()
        {
            return filas.Read();
        }

        public bool NextResult()
        {
            return filas.NextResult();
        }

        public void Close()
        {
            filas.Close();
            if (conexionACerrar != null)
                conexionACerrar.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// Turns SQLite rows into a DataTable typed as the replaced engines type them.
    /// </summary>
    internal static class OleDbDatos
    {
        // Dates the code writes as quoted text, which SQLite keeps as it gets them.
        static readonly string[] formatosTexto = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "yyyy/MM/dd HH:mm", "yyyy/MM/dd HH:mm:ss" };

        internal static void Llenar(SQLiteDataReader lector, DataTable tabla, int inicio, int maximo)
        {
            List<object[]> filas = new List<object[]>();
            for (int n = 0; filas.Count < maximo && lector.Read(); n++)
            {
                if (n < inicio)
                    continue;
                object[] fila = new object[lector.FieldCount];
                for (int i = 0; i < fila.Length; i++)
                    fila[i] = Valor(lector, i);
                filas.Add(fila);
            }

            // A repeated name gets a number, as the OLE DB adapter names it (id, id1, ...).
            for (int i = 0; i < lector.FieldCount; i++)
            {
                string nombre = lector.GetName(i), unico = nombre;
                for (int k = 1; tabla.Columns.Contains(unico); k++)
                    unico = nombre + k;
                tabla.Columns.Add(unico, Tipo(lector, i, filas));
            }

            foreach (object[] fila in filas)
            {
                for (int i = 0; i < fila.Length; i++)
                {
                    Type tipo = tabla.Columns[i].DataType;
                    if (fila[i] != DBNull.Value && tipo != typeof(object) && fila[i].GetType() != tipo)
                        fila[i] = Convert.ChangeType(fila[i], tipo, CultureInfo.InvariantCulture);
                }
                tabla.Rows.Add(fila);
            }
        }

        /// <summary>
        /// A declared column keeps the type System.Data.SQLite gives its declaration (BIT/YESNO: Boolean,
        /// MONEY/DECIMAL/CURRENCY: Decimal, DATETIME: DateTime, IMAGE/BLOB/LONGBINARY: byte[]), except that integers
        /// come back as Int32 when they fit, like int, Long and AutoNumber. An expression (count, sum, ...) is typed
        /// from its values: integers as Int32, other numbers as Decimal.
        /// </summary>
        static Type Tipo(SQLiteDataReader lector, int i, List<object[]> filas)
        {
            Type tipo = lector.GetDataTypeName(i) == "" ? null : lector.GetFieldType(i);
            bool enteros = true, numeros = true, int32 = true;
            Type unico = null;
            foreach (object[] fila in filas)
            {
                object v = fila[i];
                if (v == DBNull.Value)
                    continue;
                enteros &= v is long;
                numeros &= v is long || v is double;
                int32 &= !(v is long) || ((long)v >= int.MinValue && (long)v <= int.MaxValue);
                unico = unico == null || unico == v.GetType() ? v.GetType() : typeof(string);
            }

            if (tipo == typeof(long) || (tipo == null && unico != null && enteros))
                return int32 ? typeof(int) : typeof(long);
            if (tipo == null && unico != null && numeros)
                return typeof(decimal);
            return tipo ?? unico ?? typeof(object);
        }

        /// <summary>
        /// A date column that holds text SQLite cannot read as a date (dd/MM/yyyy ..., as the code writes some
        /// dates) is read in those formats, and is null when it is none of them (empty text).
        /// </summary>
        static object Valor(SQLiteDataReader lector, int i)
        {
            try
            {
                return lector.GetValue(i);
            }
            catch (FormatException)
            {
                DateTime fecha;
                if (DateTime.TryParseExact(lector.GetString(i), formatosTexto, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                    return fecha;
                return DBNull.Value;
            }
        }
    }
}

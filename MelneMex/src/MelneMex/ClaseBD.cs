/*
 * Runs SQL text against an Access database file in the application's bd folder through OLE DB,
 * opening a new connection on each call. The static EjecutarComando executes a statement that
 * returns no rows and reports success as a boolean, while the instance method GetData fills and
 * returns a DataTable. Both catch every exception and show a message box instead of rethrowing it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MelneMex
{
    public class ClaseBD
    {

        /// <summary>
        /// Msg decides whether a failure shows the exception text along with the failing statement;
        /// either way the caller only gets true or false.
        /// </summary>
        public static bool EjecutarComando(String Cadena, bool Msg)
        {
            Cursor.Current = Cursors.WaitCursor;
            OleDbCommand MyCommand = new OleDbCommand(Cadena);

            String StringConexion = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Application.StartupPath + "\\bd\\MelneMex.accdb";
            using (OleDbConnection MyOleDbConn = new OleDbConnection(StringConexion))
            {
                try
                {
                    

                    MyCommand.Connection = MyOleDbConn;
                    MyOleDbConn.Open();
                    MyCommand.ExecuteNonQuery();

                    Cursor.Current = Cursors.Default;

                    return true;
                }
                catch (System.Exception ex)
                {
                    // The wait cursor is reset on the failure path as well as the success path.
                    Cursor.Current = Cursors.Default;
                    if (Msg)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n\r\n " + "Error: " + Cadena);
                    }
                    return false;

                }
            }
        }


        /// <summary>
        /// Returns null after showing the error, so callers must check for null before reading
        /// rows.
        /// </summary>
        public DataTable GetData(string Cadena)
        {
            try
            {
                DataTable DtS = new DataTable();
                String StringConexion = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Application.StartupPath + "\\bd\\MelneMex.accdb";
                using (OleDbConnection ConexBD = new OleDbConnection(StringConexion))
                {

                    OleDbDataAdapter AdaptadorS = new OleDbDataAdapter(new OleDbCommand(Cadena, ConexBD));
                    ConexBD.Open();
                    AdaptadorS.Fill(DtS);
                    return DtS;
                }

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Error:" + Ex.Message);
                return null;
            }

        }


    }
}

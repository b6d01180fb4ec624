/*
 * Reports the database size and reserved size in MB and the data file name. For Access it uses the
 * file length. For SQL Server it takes the reserved size from sp_spaceused and then queries
 * sys.database_files. That query supplies the reserved value and the file name, and supplies the
 * size only if sp_spaceused gave zero.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Telnevo.Conexiones;
using Telnevo.Globales;

namespace Telnevo.Utilerias
{
    class clsUtileriasBD
    {
        /// <summary>
        /// Uses the shared current connection.
        /// </summary>
        public Boolean obtenerTamanoBDMB(out Decimal tamano, out Decimal reservado, out String nombreArchivo)
        {
            return obtenerTamanoBDMB(clsConexion.miConexion, out tamano, out reservado, out nombreArchivo);
        }

        public Boolean obtenerTamanoBDMB(mdlConexionBD conexion,  out Decimal tamano, out Decimal reservado, out String nombreArchivo)
        {
            tamano = new Decimal();
            reservado = new Decimal();
            nombreArchivo = "";

            if (conexion.controlador == "MS Access")
            {
                try
                {
                    // Integer division truncates, so a 5,767,168-byte file (5.5 MB) reports 5.
                    tamano = new System.IO.FileInfo(conexion.baseDatos).Length / 1024 / 1024;
                    reservado = 0;
                    nombreArchivo = conexion.baseDatos;
                    return true;
                }
                catch
                {
                    return false;
                }
            }


            using (OleDbDataReader reader = clsConexion.ejecutarComandoSP("sp_spaceused", conexion.cadenaConexionBD))
            {
                try
                {
                    // The first result set holds database totals and is skipped. The row in the
                    // second set carries "reserved" in KB, so 2048 KB becomes 2 MB.
                    while (reader.Read()) { }
                    reader.NextResult();
                    while (reader.Read())
                    {
                        tamano = Convert.ToDecimal(clsUtilerias.soloNumeros(reader["reserved"].ToString())) / 1024;
                    }
                }
                catch
                {
                }
            }

            try
            {
                // size counts 8 KB pages, so dividing by 128.0 gives MB. Max_Size is also in
                // pages, so times 8 and divided by 1024 gives MB. Only the first file row is used.
                using (DataTableReader reader = new DataTableReader(clsConexion.GetDataTest("SELECT Physical_Name,size / 128.0 AS CurrentSizeMB,(Max_Size * 8)/ 1024 AS reservado FROM sys.database_files", conexion.cadenaConexionBD)))
                {
                    while (reader.Read())
                    {
                        if (tamano == 0)
                            tamano = Convert.ToDecimal(reader["CurrentSizeMB"]);

                        reservado = Convert.ToDecimal(reader["reservado"]);
                        nombreArchivo = reader["Physical_Name"].ToString();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Reached when the file query fails or returns no rows, even if a size was already
            // read from sp_spaceused.
            return false;
        }
    }
}

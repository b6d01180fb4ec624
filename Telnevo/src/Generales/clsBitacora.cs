/*
 * Writes, reads and removes entries of the audit log table tblBitacoraGral by building SQL text,
 * with a separate form for each case when the connection's controlador is "MS Access". The
 * properties hold one entry: the bitacora overloads fill them and call guardarRegistro, which
 * inserts it. cargarBitacora and eliminarBitacora apply one set of date, user, id, operation and
 * workstation filters to select or delete rows, and depurarTabla trims old rows by id. Text values
 * pass through escaparTexto, while numbers and dates are written into the SQL directly.
 * codigoRespuesta and mensajeRespuesta carry the error message when a select or delete fails.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Telnevo.Conexiones;

namespace Telnevo.Generales
{
    //Contiene la definicion de los objetos de la consulta
    public class clsBitacora
    {
        /// <summary>
        /// The bitacora overloads store the module name here too, so tabla and modulo match.
        /// </summary>
        public string tabla { get; set; }
        public enumTipoOperacion operacion { get; set; }
        public string idTabla { get; set; }
        public string descripcion { get; set; }
        public string modulo { get; set; }
        //=================================================================
        // CODIGO PARA LA RESPUESTA
        public int codigoRespuesta { get; set; }
        public string mensajeRespuesta { get; set; }

        /// <summary>
        /// Doubles every single quote so a value ends its SQL string only where intended: it's
        /// becomes it''s. Null stays null and is concatenated as an empty string.
        /// </summary>
        private static string escaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// The enum is stored by name. Outside Access the insert leaves out f_alta, sysuser and
        /// workstation.
        /// </summary>
        public bool guardarRegistro(int elUsuario)
        {
            string strConsulta = "";
            //Propias de los operadores
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access only: date delimited with #, and machine and DB user are stored too.
                // Now carries the time of day, so f_alta records when the action happened.
                strConsulta = "insert into tblBitacoraGral(tabla, operacion, idTabla, f_alta, idEmpleadoA, sysuser, workstation, descripcion) values('" + escaparTexto(tabla) + "','" + operacion.ToString() + "','" + escaparTexto(idTabla) + "',#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + elUsuario + "','" + escaparTexto(clsConexion.miConexion.usuarioBD) + "','" + escaparTexto(System.Environment.MachineName) + "','" + escaparTexto(descripcion) + "')";
            }
            else
            {
                strConsulta = "insert into tblBitacoraGral(tabla, operacion, idTabla, idEmpleadoA, descripcion) values('" + escaparTexto(tabla) + "','" + operacion.ToString() + "','" + escaparTexto(idTabla) + "','" + elUsuario + "','" + escaparTexto(descripcion) + "')";
            }
            // The log's own insert logs no failure of its own, or a failing insert would log itself again.
            return Telnevo.Conexiones.clsConexion.EjecutarComando(strConsulta, false, false);
        }
        /// <summary>
        /// Elimina los registros anteriores a los últimos 5000
        /// </summary>
        public bool depurarTabla()
        {
            // Keeps ids within 5000 of the highest: with max id 12000, ids below 7000 are deleted
            // and 7000 to 12000 remain. Gaps in the ids leave fewer than 5000 rows.
            return Telnevo.Conexiones.clsConexion.EjecutarComando("delete from tblBitacoraGral where id < ((select max(id) from tblBitacoraGral) - 5000)", false);
        }
        public void limpiar()
        {
            descripcion = "";
            modulo = "";
            idTabla = "";
            tabla = "";
            operacion = enumTipoOperacion.Indefinida;
            limpiarRespuesta();
        }
        private void limpiarRespuesta()
        {
            codigoRespuesta = 0;
            mensajeRespuesta = "";
        }

        /// <summary>
        /// Guarda los datos y lee los miembros de esta clase
        /// </summary>
        public bool bitacora(int idUsuario)
        {
            // The save result is discarded, so this overload always returns true.
            this.guardarRegistro(idUsuario);
            return true;
        }
        /// <summary>
        /// Guarda la bitácora usando los datos de esta clase y asignando los recibidos en parámetros
        /// </summary>
        public bool bitacora(string msj, string mdl, enumTipoOperacion oprn, int idUsuario)
        {
            // Clearing first keeps values from a previous entry, such as idTabla, out of this one;
            // idTabla is saved empty.
            this.limpiar();
            descripcion = msj;
            modulo = mdl;
            tabla = mdl;
            operacion = oprn;
            return this.guardarRegistro(idUsuario);
        }
        /// <summary>
        /// maxRegistros above zero adds TOP n, while zero or less returns every matching row. A
        /// user id of 0 or an empty string skips that filter; a null string passes the check and
        /// becomes like '%%'. On a query error it returns null and leaves the message in
        /// mensajeRespuesta.
        /// </summary>
        public DataTable cargarBitacora(ulong elIdUsuario, System.DateTime fechaDe, System.DateTime fechaA, string idTabla, string operacion, string workStation, int maxRegistros = 100)
        {
            //Configurar respuesta
            limpiarRespuesta();

            //declarar variable
            string strConsulta = "";

            if (maxRegistros > 0)
            {
                strConsulta = "select top " + maxRegistros;
            }
            else
            {
                strConsulta = "select ";
            }
            strConsulta += " id, tabla, operacion, idTabla, f_Alta, idEmpleadoA, sysUser, workStation, descripcion from tblBitacoraGral";

            //Propias de los operadores
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access dates are written as #MM/dd/yyyy#, and one day is added to the end date,
                // so the range runs to midnight at the start of the following day and covers the
                // whole final day.
                strConsulta += " where (F_Alta between #" + fechaDe.Month.ToString("00") + "/" + fechaDe.Day.ToString("00") + "/" + fechaDe.Year + "# AND (#" + fechaA.Month.ToString("00") + "/" + fechaA.Day.ToString("00") + "/" + fechaA.Year + "# +1))";
            }
            else
            {
                // Both sides are converted to dates, with style 103 reading dd/mm/yyyy, so the
                // time of day is ignored and both end days are included.
                strConsulta += " where ((CONVERT(date, F_Alta)) BETWEEN convert(date, '" + fechaDe.Day.ToString("00") + "/" + fechaDe.Month.ToString("00") + "/" + fechaDe.Year + "',103) AND convert(date, '" + fechaA.Day.ToString("00") + "/" + fechaA.Month.ToString("00") + "/" + fechaA.Year + "',103))";
            }
            if (elIdUsuario > 0)
            {
                strConsulta += " and (idEmpleadoA = " + elIdUsuario + ")";
            }
            if (idTabla != "")
            {
                // LIKE with % on both sides matches the value anywhere in the column.
                strConsulta += " and (idTabla like '%" + escaparTexto(idTabla) + "%')";
            }
            if (operacion != "")
            {
                strConsulta += " and (operacion like '%" + escaparTexto(operacion) + "%')";
            }
            if (workStation != "")
            {
                strConsulta += " and (workStation like '%" + escaparTexto(workStation) + "%')";
            }

            try
            {
                return clsConexion.GetData(strConsulta);
            }
            catch (Exception ex)
            {
                mensajeRespuesta = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Uses the same filters as cargarBitacora without a row limit and deletes every matching
        /// row; on an exception it returns false and keeps the message in mensajeRespuesta.
        /// </summary>
        public bool eliminarBitacora(ulong elIdUsuario, System.DateTime fechaDe, System.DateTime fechaA, string idTabla, string operacion, string workStation)
        {
            //Configurar respuesta
            limpiarRespuesta();
            //declarar variable
            string strConsulta = "delete from tblBitacoraGral";

            //Propias de los operadores
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                strConsulta += " where (F_Alta between #" + fechaDe.Month.ToString("00") + "/" + fechaDe.Day.ToString("00") + "/" + fechaDe.Year + "# AND (#" + fechaA.Month.ToString("00") + "/" + fechaA.Day.ToString("00") + "/" + fechaA.Year + "# +1))";
            }
            else
            {
                strConsulta += " where ((CONVERT(date, F_Alta)) BETWEEN convert(date, '" + fechaDe.Day.ToString("00") + "/" + fechaDe.Month.ToString("00") + "/" + fechaDe.Year + "',103) AND convert(date, '" + fechaA.Day.ToString("00") + "/" + fechaA.Month.ToString("00") + "/" + fechaA.Year + "',103))";
            }
            if (elIdUsuario > 0)
            {
                strConsulta += " and (idEmpleadoA = " + elIdUsuario + ")";
            }
            if (idTabla != "")
            {
                strConsulta += " and (idTabla like '%" + escaparTexto(idTabla) + "%')";
            }
            if (operacion != "")
            {
                strConsulta += " and (operacion like '%" + escaparTexto(operacion) + "%')";
            }
            if (workStation != "")
            {
                strConsulta += " and (workStation like '%" + escaparTexto(workStation) + "%')";
            }

            try
            {
                return clsConexion.EjecutarComando(strConsulta, "");
            }
            catch (Exception ex)
            {
                mensajeRespuesta = ex.Message;
                return false;
            }
        }
    }


}

using System;
using System.Data;
using Telnevo.Conexiones;

namespace Telnevo.Utilerias
{
    /// <summary>
    /// Passes messages to a VB6 process. The text is stored in tblmsgvbcs under a new id, and only
    /// that id is sent as a window message.
    /// </summary>
    class clsComVB
    {
        /// <summary>
        /// Método para generar un ID de mensaje que será leido por visual basic
        /// </summary>
        /// <returns>
        /// Retorna el ID que se ocupara para enviar informacion 
        /// sino se pudo generar el ID retorna nothing
        /// </returns>
        private int? obtenerNuevoIdMensajeVBC()
        {  
            // When otros.msg cannot be read the base is 0, so the first id is 1 and 0 is never
            // handed out.
            int nvoIdMensaje = this.obtenerIdMsgActual() + 1;
            try
            {
                if (!this.cambiarIdMsg(nvoIdMensaje)) return null;
                else return nvoIdMensaje;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Método para obtener el ID de mensaje actual
        /// </summary>
        /// <returns>
        /// Retorna el ID del mensaje que se encuentra ocupado actualmente teniendo asociados a un proceso activo
        /// en visual Basic. Retorna 0 si no se encuentra ningun mensaje activo
        /// </returns>
        private int obtenerIdMsgActual()
        {
            String qry = "select msg from otros";
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(qry)))
                {
                    while (reader.Read()) return Convert.ToInt32(reader["msg"].ToString());
                }
            }
            catch
            {
            }
            return 0; //No debe ocupar el cero en msg
        }

        /// <summary>
        /// Método que cambiar el ID de mensaje a un nuevo valor
        /// </summary>
        /// <param name="nuevoId">Id que se le asignara a la columna msg en la tabla otros</param>
        private Boolean cambiarIdMsg(int nuevoId)
        {
            Boolean resultado = false;
            // Every row of otros is set. The id is written as quoted text.
            String qry = "update otros set msg = '" + nuevoId.ToString() + "'";
            resultado = clsConexion.EjecutarComando(qry, "");
            return resultado;
        }

        /// <summary>
        /// Guarda un mensaje que será enviado a visual Basic y atendido por alguno de sus procesos activos
        /// </summary>
        /// <param name="idMsg">El ID de mensaje que se comunicar al proceso de visual Basic como referencia</param>
        /// <param name="idProceso">El Id del proceso de Visual Basic al que se le informará este mensaje</param>
        /// <param name="msg">El mensaje que se ocupará en visual basic</param>
        private Boolean guardarTemporalVB(int idMsg, int idProceso, String msg)
        {
            Boolean resultado = false;
            // idMsg is stored as quoted text and idProceso unquoted. A null msg is stored as "".
            String qry = "insert into tblmsgvbcs(idMsg, idProceso, msg) values('" + idMsg.ToString() + "'," + idProceso.ToString() + ",'" + (msg ?? "").Replace("'", "''") + "')";


            resultado = clsConexion.EjecutarComando(qry, "");
            return resultado;
        }

        /// <summary>
        /// Metodo para envio de mensajes a VB6
        /// </summary>
        /// <param name="idProceso">Id del proceso de Visual Basic que atenderá el mensaje</param>
        /// <returns>Exito o fracaso en el envio de mensaje</returns>
        public Boolean enviarMensajeCS(int idProceso)
        {
            string strMsgRespuesta = "";
            return enviarMensajeCS(idProceso, "", out strMsgRespuesta);
        }        

        /// <summary>
        /// Metodo para envio de mensajes a VB6
        /// </summary>
        /// <param name="idProceso">Id del proceso de Visual Basic que atenderá el mensaje</param>
        /// <param name="msg">mensaje que enviaremos a VB6</param>
        /// <param name="msgRespuesta">
        /// Mensaje de la respuesta al guardar mensaje
        /// </param>
        /// <returns>Exito o fracaso en el envio de mensaje</returns>
        public Boolean enviarMensajeCS(int idProceso, String msg, out String msgRespuesta)
        {
            // The id is reserved and the row saved before notifying, so VB6 is only told an id
            // whose text is already in the table.
            Int32? nvoID = this.obtenerNuevoIdMensajeVBC();
            if (!nvoID.HasValue)
            {
                msgRespuesta = "idmsg vacio";
                return false;
            }

            if (!this.guardarTemporalVB(nvoID.Value, idProceso, msg))
            {
                msgRespuesta = "No se pudo guardar en tabla.";
                return false;
            }

            try
            {
                CSharpMessaging.clsWindowMessaging oMensajes = new CSharpMessaging.clsWindowMessaging();
                oMensajes.SendMessageToVB6(nvoID.Value);
                oMensajes.Dispose();
                msgRespuesta = "Satisfactorio";
                return true;
            }
            catch
            {            
            }

            // If notification fails, the saved row stays in tblmsgvbcs.
            msgRespuesta = "Error desconocido";
            return false;
        }

        /// <summary>
        /// Método para obtener el mensaje enviado desde visual Basic y asociado a un ID de proceso de Visual Basic
        /// </summary>
        /// <param name="idMsg">El Id del mensaje que se recuperará</param>
        public String obtenerMsgVB6(String idMsg)
        {
            String qry = "select msg from tblmsgvbcs where idMsg = '" + (idMsg ?? "").Replace("'", "''") + "'";
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(qry)))
            {
                while (reader.Read()) return reader["msg"].ToString();
            }
            return "";
        }
       
        /// <summary>
        /// El método borrara un mensaje de la tabla
        /// </summary>
        /// <param name="idMsg"></param>
        private Boolean borrarMsg(int idMsg)
        { 
            Boolean resultado = false;
            String qry = "delete from tblmsgvbcs where idMsg = '" + idMsg.ToString() + "'";
            resultado = clsConexion.EjecutarComando(qry, "");
            return resultado;
        }        
    }
}

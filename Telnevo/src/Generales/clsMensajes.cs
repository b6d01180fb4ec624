/*
 * Shows messages to the user. msgAviso and msgInfo each reset the cursor, beep and open a modal
 * box with an exclamation or an information icon. mensaje maps a numeric index to fixed text,
 * shows it through one of them and returns that text.
 */
using System;
using System.Windows.Forms;

namespace Telnevo.Generales
{
    public class clsMensajes
    {
        internal void msgAviso(string msg)
        {
            Cursor.Current = Cursors.Default;
            Console.Beep();
            MessageBox.Show(msg, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        internal void msgInfo(string msg)
        {
            Cursor.Current = Cursors.Default;
            Console.Beep();
            MessageBox.Show(msg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        internal string mensaje(int indice, enumTipoMensaje tipoMensaje)
        {
            string msg;

            switch (indice)
            {
                case 1: msg = "Nivel de usuario insuficiente para esta operación."; break;
                case 2: msg = "Se ha eliminado resultados satisfactoriamente."; break;
                default: msg = "Sin procedimiento para este indice de msg."; break;
            }
            // Any type other than aviso goes to the information box.
            if (tipoMensaje == enumTipoMensaje.aviso)
                msgAviso(msg);
            else
                msgInfo(msg);
            return msg;
        }
    }
}

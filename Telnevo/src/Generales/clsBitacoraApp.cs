/*
 * Adds screen feedback around clsBitacora: it fills one log entry from a message and module, saves
 * it under the current user, writes the message with the current date and time into a Label, adds
 * it to the top of a TextBox and can show it in a message box. Overloads that receive no Label or
 * TextBox pass new, unshown controls, so only the supplied control is updated.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Telnevo.Generales
{
    public class clsBitacoraApp
    {
        /// <summary>
        /// One log object per instance, reused; the full overload clears it before each entry.
        /// </summary>
        clsBitacora bt= new clsBitacora();

        /// <summary>
        /// Saves whatever bt holds at the moment without clearing or filling it first.
        /// </summary>
        public bool bitacora()
        {
            bt.guardarRegistro(Globales.clsGlobales.Current.s_Usuario.idUsuario);
            return true;
        }
        public bool bitacora(string msj, string mdl, enumTipoOperacion oprn, TextBox txtResultados, bool mostrarMensaje = false, bool guardar=true)
        {
            return this.bitacora(msj, new Label(), txtResultados, mdl, oprn, mostrarMensaje, guardar);
        }
        public bool bitacora(string msj, Label obj, string mdl, enumTipoOperacion oprn, bool mostrarMensaje = false,bool guardar=true)
        {
            return this.bitacora(msj, obj, new TextBox(), mdl, oprn, mostrarMensaje, guardar);
        }
        public bool bitacora(string msj, Label obj, TextBox txtResultado, string mdl, enumTipoOperacion oprn, bool mostrarMensaje = false, bool guardar = true)
        {
            bt.limpiar();
            bt.descripcion = msj;
            bt.modulo = mdl;
            bt.tabla = mdl;
            bt.operacion = oprn;
            // If reading the current user throws, the entry is saved with user id 0.
            int idUsu = 0;
            try
            {
                idUsu = Globales.clsGlobales.Current.s_Usuario.idUsuario;
            }
            catch { }
            if (guardar)
            {
                bt.guardarRegistro(idUsu);
            }
            obj.Text = System.DateTime.Now.ToString() + " " + msj;
            // The newest message goes on top of the earlier text. The method returns true whether
            // or not the save succeeded.
            txtResultado.Text = obj.Text + "\r\n" + txtResultado.Text;
            if (mostrarMensaje)
            {
                MessageBox.Show(msj, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return true;
        }
    }
}

/*
 * Edits the logged-in user's outgoing mail settings. On load the fields are copied from the
 * session user's credencialCorreo. On save they are written back into that same object and
 * persisted through clsUsuario. The form can also push the saved address into the sending form
 * that opened it.
 */
using System;
using System.Windows.Forms;
using Telnevo.Configuraciones;
using Telnevo.Globales;
using Telnevo.Usuario;

namespace Telnevo.Forms
{
    /// <summary>
    /// Mail account of the user who sends (opened by frmAuEnviar): server, port, account and the
    /// default message, kept with the user in empleados.
    /// </summary>
    public partial class frmOpnCorreo : Form
    {
        /// <summary>
        /// Only the value "AUENVIAR" triggers the write-back to frmOrigenAuEnviar on save.
        /// </summary>
        public string moduloOrigen = "";
        public frmAuEnviar frmOrigenAuEnviar;

        public frmOpnCorreo()
        {
            InitializeComponent();
        }

        private void frmOpnCorreo_Load(object sender, EventArgs e)
        {
            mdlCredencialCorreo credencial = clsGlobales.Current.s_Usuario.credencialCorreo;
            txtServidor.Text = credencial.servidor;
            txtPuerto.Text = credencial.puerto;
            txtNombre.Text = credencial.nombre;
            txtCorreo.Text = credencial.correo;
            txtContrasena.Text = credencial.contrasena;
            chkSSL.Checked = credencial.SSL;
            chkUsarCredencialPredeterminada.Checked = credencial.usarCredencialPredeterminada;
            txtMensaje.Text = credencial.msgPredeterminado;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            int puerto;
            // The port is parsed after trimming and stored back as text, so " 0587 " is saved as
            // "587".
            if (!int.TryParse(txtPuerto.Text.Trim(), out puerto))
            {
                clsGlobalesApp.Bitacora("Introduzca puerto numérico.", true);
                return;
            }
            // This is the session object itself, so the new values are already in memory even if
            // the save below fails.
            mdlUsuario us = clsGlobales.Current.s_Usuario;
            us.credencialCorreo.servidor = txtServidor.Text.Trim();
            us.credencialCorreo.puerto = puerto.ToString();
            us.credencialCorreo.nombre = txtNombre.Text.Trim();
            us.credencialCorreo.correo = txtCorreo.Text.Trim();
            // The password and the message are kept as typed, without trimming.
            us.credencialCorreo.contrasena = txtContrasena.Text;
            us.credencialCorreo.SSL = chkSSL.Checked;
            us.credencialCorreo.usarCredencialPredeterminada = chkUsarCredencialPredeterminada.Checked;
            us.credencialCorreo.msgPredeterminado = txtMensaje.Text;
            if (!new clsUsuario().guardarCredencialUsuario(us))
            {
                clsGlobalesApp.Bitacora("No se pudo guardar correo de usuario.", true);
                return;
            }
            // The window closes only after a successful save, and the opener's sender address
            // shows the saved address.
            if (moduloOrigen == "AUENVIAR" && frmOrigenAuEnviar != null)
                frmOrigenAuEnviar.txtCorreoDe.Text = us.credencialCorreo.correo;
            Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

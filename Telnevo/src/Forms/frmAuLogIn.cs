using System;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Usuario;

namespace Telnevo.Forms
{
    /// <summary>
    /// Authorises one action of the inspection editor (frmEdInspeccion, passed in Tag) with a user and
    /// password checked by clsUsuario.validarUsuario. Modulo names the action and is set before Show.
    /// </summary>
    public partial class frmAuLogIn : Form
    {
        public static string Modulo = "";

        public frmAuLogIn()
        {
            InitializeComponent();
        }

        private void frmAuLogIn_Load(object sender, EventArgs e)
        {
            clsResolucion.ajustarResolucion(this);
            txtUsuario.Focus();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            clsUsuario miUsuario = new clsUsuario();
            mdlUsuario elUsuario = miUsuario.validarUsuario(txtUsuario.Text.Trim(), txtContrasena.Text);
            if (elUsuario == null)
            {
                lblBitacora.Text = miUsuario.msgRespuesta;
                txtContrasena.Text = "";
                txtContrasena.Focus();
                return;
            }
            // Removing the done mark takes access level 3, as frmEdInspeccion asks of its own user.
            if (Modulo == "INSPECCION_NOREALIZADO" && elUsuario.nivelAcceso < 3)
            {
                lblBitacora.Text = "Nivel de usuario insuficiente.";
                return;
            }

            frmEdInspeccion laInspeccion = (frmEdInspeccion)Tag;
            bool ok = false;
            if (Modulo == "INSPECCION_REALIZADO")
                ok = laInspeccion.CambiarRealizado();
            else if (Modulo == "INSPECCION_NOREALIZADO")
                ok = laInspeccion.QuitarRealizado();
            else if (Modulo == "GUARDAR_NOTAS")
                ok = laInspeccion.guardarNotas();
            else if (Modulo == "GUARDAR_IMAGEN")
                ok = laInspeccion.Guardar_Imagen();
            else
            {
                lblBitacora.Text = "Sin procedimiento para este módulo. " + Modulo;
                return;
            }

            if (!ok)
            {
                lblBitacora.Text = "No se pudo completar la operación.";
                return;
            }
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Edits the two automatic e-mail activities of the agent: one sent with each cut and one with each
 * sale. On load the check boxes take the configured singular and plural sale names, the permission
 * is applied, and both activities are read into the controls. Saving first requires recipients for
 * every enabled activity, then builds both records and saves the cut activity before the sale
 * activity. The cut's parameters are written and read back in the same "recipients|1/0|1/0"
 * layout.
 */
using Telnevo.Configuraciones;
using Telnevo.Globales;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// The agent's automatic e-mails (tblActividadesAgente): ENVIARCORTE with parameters
    /// "recipients|top sales 1/0|stock adjustments 1/0", and ENVIARVENTA with "recipients".
    /// </summary>
    public partial class frmOpnAgente : Form
    {
        public frmOpnAgente()
        {
            InitializeComponent();
        }

        private void frmOpnAgente_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            // Replaces the designer text with the configured sale name.
            chkEnviarVenta.Text = "Enviar cada " + clsGlobales.Current.N_Venta + " en PDF";
            chkTopVentas.Text = "Adjuntar top " + clsGlobales.Current.N_Ventas;
            cargarPermisos();
            cargarActividades();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                // Only saving is blocked; the controls stay editable.
                btnGuardar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        /// <summary>
        /// An activity not saved yet shows unchecked and without recipients.
        /// </summary>
        private void cargarActividades()
        {
            clsActividadAgenteTelnevo miActividad = new clsActividadAgenteTelnevo();
            miActividad.obtenerActividad("ENVIARCORTE");
            string[] parametros = (miActividad.parametros + "||").Split('|');
            chkEnviarCorte.Checked = miActividad.activo;
            txtCorreosCorte.Text = parametros[0];
            chkTopVentas.Checked = parametros[1] == "1";
            chkAjustesInventario.Checked = parametros[2] == "1";

            miActividad.obtenerActividad("ENVIARVENTA");
            chkEnviarVenta.Checked = miActividad.activo;
            // Split always returns at least one element, so [0] exists even for an empty string.
            txtCorreosVenta.Text = miActividad.parametros.Split('|')[0];
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A disabled activity may keep empty recipients; only an enabled one needs them.
            if ((chkEnviarCorte.Checked && txtCorreosCorte.Text.Trim() == "") || (chkEnviarVenta.Checked && txtCorreosVenta.Text.Trim() == ""))
            {
                Bitacora("Introduzca correos destinatarios e intente de nuevo.");
                return;
            }
            clsActividadAgenteTelnevo corte = new clsActividadAgenteTelnevo
            {
                actividad = "ENVIARCORTE",
                activo = chkEnviarCorte.Checked,
                parametros = txtCorreosCorte.Text.Trim() + "|" + (chkTopVentas.Checked ? "1" : "0") + "|" + (chkAjustesInventario.Checked ? "1" : "0")
            };
            clsActividadAgenteTelnevo venta = new clsActividadAgenteTelnevo
            {
                actividad = "ENVIARVENTA",
                activo = chkEnviarVenta.Checked,
                parametros = txtCorreosVenta.Text.Trim()
            };
            // The || stops at the first failure: if the cut fails, the sale is never attempted; if
            // only the sale fails, the cut stays saved.
            if (!corte.guardarActividad() || !venta.guardarActividad())
            {
                Bitacora("No se pudo guardar actividades de agente.");
                return;
            }
            Bitacora("Se ha guardado actividades de agente.");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

/*
 * Edits the client module's default base price. On load it fills a combo with the names of the
 * price-base enum and selects the stored value; Guardar sends the chosen text back to
 * clsOpnClientes. Every outcome is reported through Bitacora.
 */
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Defaults of the client module (tblOpnClientes): the base price a new client gets.
    /// </summary>
    public partial class frmOpnClientes : Form
    {
        public frmOpnClientes()
        {
            InitializeComponent();
        }

        private void frmOpnClientes_Load(object sender, EventArgs e)
        {
            // The quote only fills the status label until a later Bitacora call overwrites it,
            // such as the permission notice below.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            this.Text = "Opciones de " + clsGlobales.Current.N_Clientes;
            lblTitulo.Text = this.Text;
            // Permissions are applied before loading, so a user without permission still sees the
            // stored value but cannot save it.
            cargarPermisos();
            cargarOpciones();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                btnGuardar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        private void cargarOpciones()
        {
            cboPrecioBase.Items.Clear();
            foreach (object item in Enum.GetValues(typeof(enumPrecioBase)))
            {
                // Items are the enum names as strings, so the stored value must be that same text
                // to match one.
                cboPrecioBase.Items.Add(item.ToString());
            }
            mdlOpnClientes misOpciones = new clsOpnClientes().obtenerOpcionesClientes();
            // On a failed load the combo keeps its items with nothing selected, and the save check
            // below then asks for a choice.
            if (misOpciones == null)
            {
                Bitacora("No se pudo cargar opciones de " + clsGlobales.Current.N_Clientes);
                return;
            }
            cboPrecioBase.SelectedItem = misOpciones.precioBase;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 until an item is chosen, either by the user or by the match in
            // cargarOpciones.
            if (cboPrecioBase.SelectedIndex < 0)
            {
                Bitacora("Seleccione precio base e intente de nuevo.");
                return;
            }
            // The combo's text, which is an enum name, is what gets stored.
            if (!new clsOpnClientes().guardarOpciones(cboPrecioBase.Text))
            {
                Bitacora("No se pudo guardar opciones de " + clsGlobales.Current.N_Clientes);
                return;
            }
            Bitacora("Se ha guardado opciones de " + clsGlobales.Current.N_Clientes);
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

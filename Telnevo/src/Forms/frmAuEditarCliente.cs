using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Quick creation of a client from the point of sale: name, phone and e-mail, the rest with
    /// the defaults of the client module.
    /// </summary>
    public partial class frmAuEditarCliente : Form
    {
        public frmAuEditarCliente()
        {
            InitializeComponent();
        }

        private void frmAuEditarCliente_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            this.Text = "Nuevo " + clsGlobales.Current.N_Cliente;
            lblTitulo.Text = this.Text;
            cargarPermisos();
            limpiar();
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoClientes)
            {
                btnGuardar.Enabled = false;
                Bitacora("Sin permiso de acceso a módulo de " + clsGlobales.Current.N_Clientes + ".", true);
            }
        }

        private void limpiar()
        {
            // The out message is not used: on an empty table the class still proposes id 1.
            txtIdCliente.Text = new clsCliente().obtenerNuevoIdCliente(out string nada).ToString("00000");
            txtNombre.Text = "";
            txtTelefono.Text = "";
            txtCorreo.Text = "";
            txtNombre.Focus();
        }

        /// <summary>
        /// The name is required; a name or phone that another client already has is refused.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            clsCliente miCliente = new clsCliente();
            string msg;
            if (txtNombre.Text.Trim() == "")
            {
                Bitacora("Introduzca nombre de " + clsGlobales.Current.N_Cliente + " e intente de nuevo.");
                return;
            }
            if (miCliente.existeClienteNombre(txtNombre.Text.Trim(), out msg) || (txtTelefono.Text.Trim() != "" && miCliente.existeClienteTelefono(txtTelefono.Text.Trim(), out msg)))
            {
                Bitacora(msg);
                return;
            }
            mdlCliente cte = new mdlCliente
            {
                idCliente = txtIdCliente.Text,
                nombreCompleto = txtNombre.Text.Trim(),
                nombreCorto = txtNombre.Text.Trim(),
                numTel1 = txtTelefono.Text.Trim(),
                correoPrincipal = txtCorreo.Text.Trim(),
                idUsuarioAlta = clsGlobales.Current.s_Usuario.idUsuario,
                interesMoratorio = clsGlobales.Current.s_interesMoratorio,
                fechaIngreso = DateTime.Now,
                fechaExpiracion = DateTime.Now.AddYears(-20)
            };
            cte.direccion.pais = clsGlobales.Current.MiPais;
            cte.direccion.estadoProvincia = clsGlobales.Current.MiEstado;
            cte.direccion.ciudad = clsGlobales.Current.MiCiudad;
            // The base price comes from the client options; a value that is not a price name keeps E.
            cte.precioBase = enumPrecioBase.E;
            mdlOpnClientes misOpciones = new clsOpnClientes().obtenerOpcionesClientes();
            if (misOpciones != null && Enum.TryParse(misOpciones.precioBase, out enumPrecioBase precio))
                cte.precioBase = precio;
            if (!miCliente.crearCliente(cte, out msg))
            {
                Bitacora(msg);
                return;
            }
            Bitacora(msg + " Id " + cte.idCliente + " " + cte.nombreCompleto);
            limpiar();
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

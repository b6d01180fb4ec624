/*
 * Fills a read-only multi-line text box with the reseller's name, address, phone, email and web
 * page from clsGlobales.Current, each passed through clsUtilerias.esNulo with its own fallback
 * text. The text is loaded first and clsResolucion.ajustarResolucion runs afterwards, both on
 * Load; the Continuar button only closes the form.
 */
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// About box: the reseller's contact data, as the about panel of frmAuTimbrar shows it.
    /// </summary>
    public partial class frmAuDistribuidor : Form
    {
        public frmAuDistribuidor()
        {
            InitializeComponent();
        }

        private void frmAuDistribuidor_Load(object sender, EventArgs e)
        {
            cargarInfoDistribuidor();
            // Runs after the text is filled, so it receives the form with its content in place.
            clsResolucion.ajustarResolucion(this);
        }

        void cargarInfoDistribuidor()
        {
            // This assignment replaces any existing text; each following line appends "\r\n " and
            // so starts with a space, and an empty address fallback leaves a line holding only
            // that space.
            txtDistribuidor.Text = clsUtilerias.esNulo(clsGlobales.Current.d_Nombre, "Talroto");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.Current.d_Direccion, "");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.Current.d_Telefono, "Tel. (555) 000 00 00");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.Current.d_email, "email: soporte@privotia.example");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.Current.d_webpage, "Sitio web: www.privotia.example");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

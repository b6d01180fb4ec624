using System;
using System.Diagnostics;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Stock of every article on one day (opening, entries, issues, closing, sales), as the PDF
    /// that clsRptExistenciasDia builds.
    /// </summary>
    public partial class frmRptExistenciasDia : Form
    {
        public frmRptExistenciasDia()
        {
            InitializeComponent();
        }

        private void frmRptExistenciasDia_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            lblTitulo.Text = "Existencias por día";
            dtpFecha.Value = DateTime.Today;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            btnPDF.Enabled = false;
            clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\reportes");
            btnPDF.Tag = new clsRptExistenciasDia().crearPDF(dtpFecha.Value.Date, out string msgRespuesta);
            btnPDF.Enabled = btnPDF.Tag.ToString() != "";
            Bitacora(msgRespuesta != "" ? msgRespuesta : "Reporte creado.");
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(btnPDF.Tag.ToString());
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo abrir archivo. " + ex.Message);
            }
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

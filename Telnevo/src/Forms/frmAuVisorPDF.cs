using System;
using System.IO;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;

namespace Telnevo.Forms
{
    /// <summary>
    /// Shows the PDF at rutaArchivo in the PDF viewer control. Imprimir asks printer and copies
    /// (frmAuImprimir) and prints in process through clsPDFViewer, as frmAuAgregarInventario does.
    /// </summary>
    public partial class frmAuVisorPDF : Form
    {
        /// <summary>
        /// The caller sets this before Show.
        /// </summary>
        public string rutaArchivo = "";

        public frmAuVisorPDF()
        {
            InitializeComponent();
        }

        private void frmAuVisorPDF_Load(object sender, EventArgs e)
        {
            clsResolucion.ajustarResolucion(this);

            try
            {
                pdfViewer.LoadDocument(rutaArchivo);
                Text = Path.GetFileName(rutaArchivo);
            }
            catch (Exception ex)
            {
                btnImprimir.Enabled = false;
                lblBitacora.Text = "No se pudo abrir el archivo PDF. " + ex.Message;
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            new frmAuImprimir
            {
                impresora = "",
                aidRetornoLlamadaImpresora = new AddItemDelegateImpresora(this.AddItemCallbackFn)
            }.ShowDialog();
        }

        /// <summary>
        /// A null option means no printer was chosen, so nothing prints.
        /// </summary>
        private void AddItemCallbackFn(mdlOpnImpresora opn)
        {
            if (opn == null)
            {
                return;
            }
            if (!new clsPDFViewer().imprimirDirecto(rutaArchivo, opn, out string msgRespuesta, "PREDETERMINADA"))
                lblBitacora.Text = "No se pudo imprimir. " + msgRespuesta;
            else
                lblBitacora.Text = "Enviado a imprimir.";
        }
    }
}

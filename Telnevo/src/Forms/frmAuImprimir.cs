using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;

namespace Telnevo.Forms
{
    /// <summary>
    /// Asks for the printer and the number of copies and hands them back through
    /// aidRetornoLlamadaImpresora. Cancel hands back null, so the caller prints nothing.
    /// </summary>
    public partial class frmAuImprimir : Form
    {
        /// <summary>
        /// Printer to offer first. Empty offers the system default.
        /// </summary>
        public string impresora = "";
        public AddItemDelegateImpresora aidRetornoLlamadaImpresora;

        public frmAuImprimir()
        {
            InitializeComponent();
        }

        private void frmAuImprimir_Load(object sender, EventArgs e)
        {
            clsResolucion.ajustarResolucion(this);

            try
            {
                foreach (string laImpresora in PrinterSettings.InstalledPrinters)
                    cboImpresora.Items.Add(laImpresora);
                cboImpresora.Text = (impresora ?? "").Trim() != "" ? impresora : new PrinterSettings().PrinterName;
            }
            catch (Exception ex)
            {
                lblBitacora.Text = "No se pudo cargar la lista de impresoras. " + ex.Message;
            }
            txtCopias.Text = "1";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            short copias;
            if (!short.TryParse(txtCopias.Text.Trim(), out copias) || copias < 1)
            {
                lblBitacora.Text = "Introduzca número de copias válido.";
                return;
            }
            mdlOpnImpresora opn = new mdlOpnImpresora { impresora = cboImpresora.Text.Trim(), copias = copias };
            aidRetornoLlamadaImpresora(opn);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            aidRetornoLlamadaImpresora(null);
            Close();
        }
    }
}

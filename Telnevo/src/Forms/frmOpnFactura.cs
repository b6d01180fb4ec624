/*
 * Loads the stored invoicing options into the form's controls when it opens and writes every
 * control back through clsFactura on save. The user's options permission is checked first. Without
 * it, saving is disabled and nothing is read, so the fields keep their designer values. Save
 * builds a fresh mdlOpnFacturas from all controls, so whatever the form shows at that moment
 * replaces the stored options as a whole.
 */
using System;
using System.Windows.Forms;
using Telnevo.Facturas;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    /// <summary>
    /// Invoicing options in tblopnfacturas (opened by frmAuTimbrar): stamping provider and account,
    /// certificate and key files, CFDI version and place of issue.
    /// </summary>
    public partial class frmOpnFactura : Form
    {
        public frmOpnFactura()
        {
            InitializeComponent();
        }

        private void frmOpnFactura_Load(object sender, EventArgs e)
        {
            // Without permission the form stays open for viewing but cannot save; the early return
            // also skips the resolution adjustment at the end of Load.
            if (!clsGlobales.Current.s_Usuario.permisoOpciones)
            {
                lblBitacora.Text = "Sin permiso de usuario.";
                btnGuardar.Enabled = false;
                clsGlobalesApp.Bitacora(lblBitacora.Text, true);
                return;
            }
            mdlOpnFacturas opn = new clsFactura().obtenerOpcionesFactura();
            // When the options cannot be read, the controls keep their designer values and the
            // resolution adjustment is skipped as well.
            if (opn == null)
            {
                clsGlobalesApp.Bitacora("No se pudo obtener opciones de factura.", true);
                return;
            }
            cboPAC.Text = opn.PAC;
            cboVersionCFDI.Text = opn.versionCFDI;
            txtLugarExp.Text = opn.LugarExp;
            chkAfectarSaldoFactura.Checked = opn.afectarSaldoFactura;
            txtArchivoCer.Text = opn.archivoCer;
            txtArchivoKey.Text = opn.archivoKey;
            txtClaveKey.Text = opn.claveKey;
            txtUsuarioPAC.Text = opn.usuarioTimbrado;
            txtContrasenaPAC.Text = opn.contrasenaTimbrado;
            txtDireccionPAC.Text = opn.direccionPAC;
            txtContrasenaCancelacion.Text = opn.contrasenaCancelacion;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnArchivoCer_Click(object sender, EventArgs e)
        {
            txtArchivoCer.Text = seleccionarArchivo("Certificado (*.cer)|*.cer", txtArchivoCer.Text);
        }

        private void btnArchivoKey_Click(object sender, EventArgs e)
        {
            txtArchivoKey.Text = seleccionarArchivo("Llave privada (*.key)|*.key", txtArchivoKey.Text);
        }

        /// <summary>
        /// Returns the chosen path, or the current text when the dialog is cancelled, so cancelling
        /// leaves the textbox unchanged; the using block disposes the dialog afterwards.
        /// </summary>
        string seleccionarArchivo(string filtro, string actual)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = filtro })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : actual;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Paths, names and the address are trimmed, but claveKey and the two passwords are
            // passed exactly as typed, so spaces in them stay part of the value.
            mdlOpnFacturas opn = new mdlOpnFacturas
            {
                PAC = cboPAC.Text.Trim(),
                versionCFDI = cboVersionCFDI.Text.Trim(),
                LugarExp = txtLugarExp.Text.Trim(),
                afectarSaldoFactura = chkAfectarSaldoFactura.Checked,
                archivoCer = txtArchivoCer.Text.Trim(),
                archivoKey = txtArchivoKey.Text.Trim(),
                claveKey = txtClaveKey.Text,
                usuarioTimbrado = txtUsuarioPAC.Text.Trim(),
                contrasenaTimbrado = txtContrasenaPAC.Text,
                direccionPAC = txtDireccionPAC.Text.Trim(),
                contrasenaCancelacion = txtContrasenaCancelacion.Text
            };
            clsFactura factura = new clsFactura();
            // The failure text is read from msgRespuesta on this same instance, which is why the
            // clsFactura is held in a local rather than created inline.
            if (!factura.guardarOpcionesFactura(opn))
            {
                clsGlobalesApp.Bitacora(factura.msgRespuesta, true);
                return;
            }
            // On success the form stays open and only the label changes; nothing is written to the
            // log.
            lblBitacora.Text = "Operación satisfactoria.";
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

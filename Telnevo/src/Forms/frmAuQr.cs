using System;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Reportes;

namespace Telnevo.Forms
{
    /// <summary>
    /// QR or bar-code labels of one article as a PDF sheet (CREARCODIGOS), through clsRptQr.
    /// </summary>
    public partial class frmAuQr : Form
    {
        public string codigoOrigen = "";
        mdlArticulo articulo = new mdlArticulo();

        public frmAuQr()
        {
            InitializeComponent();
        }

        private void frmAuQr_Load(object sender, EventArgs e)
        {
            cboTipoCodigo.SelectedIndex = 0;
            cboOrientacion.SelectedIndex = 0;
            cboAlineacion.SelectedIndex = 0;
            if (!clsGlobales.Current.s_Usuario.permisoArticulos)
            {
                lblBitacora.Text = "Sin permiso de usuario.";
                btnCrear.Enabled = false;
                clsGlobalesApp.Bitacora(lblBitacora.Text, true);
                return;
            }
            articulo = new clsArticulo().buscarArticuloSimple(codigoOrigen);
            if (!articulo.satisfactorio)
            {
                lblBitacora.Text = articulo.msgRespuesta;
                btnCrear.Enabled = false;
                return;
            }
            txtCodigo.Text = articulo.codigo;
            lblDescripcion.Text = articulo.descripcion;
            clsResolucion.ajustarResolucion(this);
        }

        private void btnCrear_Click(object sender, EventArgs e)
        {
            int columnas, renglones;
            if (!int.TryParse(txtColumnas.Text, out columnas) || !int.TryParse(txtRenglones.Text, out renglones))
            {
                clsGlobalesApp.Bitacora("Introduzca columnas y renglones.", true);
                return;
            }
            bool esQR = cboTipoCodigo.Text == "QR";
            // Bar codes are Code 11, which holds digits and dashes only.
            Image imgCodigo = esQR ? new clsCodigoBarras().crearQRDevX(articulo.codigo) : new clsCodigoBarras().crearIDBarras(articulo.codigo);
            if (imgCodigo == null)
            {
                clsGlobalesApp.Bitacora("No se pudo crear código de " + articulo.codigo, true);
                return;
            }
            double alto = esQR ? 60 : 30, ancho = esQR ? 60 : 120;
            // Each label moves the next one down only by its text lines, and by the code too when the text goes below it.
            double entreDistanciaY = cboAlineacion.Text == "Abajo" ? 10 : alto + 10;
            clsRptQr rpt = new clsRptQr();
            if (!rpt.crearPDFQR(cboOrientacion.Text, imgCodigo, articulo.codigo, 20, 20, alto, ancho, columnas, renglones,
                ancho + 120, entreDistanciaY, cboAlineacion.Text, 5, 10, true, chkDescripcion.Checked, articulo.descripcion,
                chkPrecio.Checked, articulo.precioA, 8, false, 0, 0, false, "", 10, 0, false, false))
            {
                clsGlobalesApp.Bitacora("No se pudo crear PDF de códigos.", true);
                return;
            }
            lblBitacora.Text = rpt.nombreArchivo;
            rpt.abrirPDF();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Records one cash income or expense for the register and cut named in laSolicitud, which the
 * caller fills before showing the form. Load derives tipo from the request, checks the matching
 * permission, and fills the concept, catalog and currency lists. Saving validates the amount and
 * converts a second-currency amount. It stores any concept or catalog the user typed that is not
 * in the lists, then saves the record, logs it, prints the receipt PDF and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Telnevo.Utilerias;

namespace Telnevo.Forms
{
    /// <summary>
    /// Cash put into (INGRESO) or taken out of (EGRESO) the register in the open cut, with its concept,
    /// and its receipt (commands NUEVOINGRESOCAJA and NUEVOEGRESOCAJA).
    /// </summary>
    public partial class frmAuIngresosEgresos : Form
    {
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        /// <summary>
        /// Set once in Load and read by the permission check and by the save.
        /// </summary>
        private enumTipoRegistroCaja tipo;

        public frmAuIngresosEgresos()
        {
            InitializeComponent();
        }

        private void frmAuIngresosEgresos_Load(object sender, EventArgs e)
        {
            // The label holds a random quote until the first message replaces it.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            // Only the exact text "EGRESO" selects an expense; any other value, "egreso" included,
            // is treated as an income.
            tipo = laSolicitud.operacion == "EGRESO" ? enumTipoRegistroCaja.egreso : enumTipoRegistroCaja.ingreso;
            this.Text = (tipo == enumTipoRegistroCaja.ingreso ? "Ingreso" : "Egreso") + " de caja " + laSolicitud.caja + ", corte " + laSolicitud.corte;
            lblTitulo.Text = this.Text;
            cargarPermisos();
            cargarCatalogos();
            clsGlobalesApp.cargarMonedas(cboMoneda);
            clsResolucion.ajustarResolucion(this);
        }

        private void cargarPermisos()
        {
            // Only the permission that matches tipo is checked, so a user may be allowed incomes
            // but not expenses.
            if ((tipo == enumTipoRegistroCaja.ingreso && !laSolicitud.usuario.permisoOtrosIngresos) || (tipo == enumTipoRegistroCaja.egreso && !laSolicitud.usuario.permisoOtrosEgresos))
            {
                btnGuardar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        private void cargarCatalogos()
        {
            clsIngresoEgreso ie = new clsIngresoEgreso();
            foreach (DataRow r in ie.cargarConceptos().Rows)
                cboConcepto.Items.Add(r["concepto"].ToString());
            foreach (DataRow r in ie.cargarCatalogos().Rows)
                cboCatalogo.Items.Add(r["catalogo"].ToString());
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal monto;
            // Non-numeric, zero or negative amounts and an empty concept are rejected; the catalog
            // may stay empty.
            if (!decimal.TryParse(txtMonto.Text, out monto) || monto <= 0 || cboConcepto.Text.Trim() == "")
            {
                Bitacora("Introduzca monto y concepto e intente de nuevo.");
                return;
            }

            // The register's amount is in the main currency; one in the second currency goes at the day's
            // exchange rate.
            mdlIngresoEgresoCaja mie = new mdlIngresoEgresoCaja
            {
                tipo = tipo,
                concepto = cboConcepto.Text.Trim(),
                catalogo = cboCatalogo.Text.Trim(),
                moneda = cboMoneda.Text,
                tipoCambio = clsGlobales.Current.s_tipoCambio,
                cantidad = monto,
                montoMoneda2 = 0,
                corte = laSolicitud.corte,
                caja = laSolicitud.caja,
                usuarioAlta = laSolicitud.usuario.idUsuario.ToString(),
                fAlta = DateTime.Now,
                fReferencia = DateTime.Today
            };
            // For example, 10 in the second currency at a rate of 17.5 stores montoMoneda2 = 10
            // and cantidad = 175; in the main currency montoMoneda2 stays 0 and cantidad is the
            // amount typed.
            if (mie.moneda != clsGlobales.Current.N_Moneda1)
            {
                mie.montoMoneda2 = monto;
                mie.cantidad = monto * clsGlobales.Current.s_tipoCambio;
            }

            clsIngresoEgreso ie = new clsIngresoEgreso();
            // The catalog is saved before the concept because a new concept is stored with its
            // catalog.
            if (mie.catalogo != "" && cboCatalogo.FindStringExact(mie.catalogo) < 0)
                ie.guardarCatalogo(mie.catalogo);
            if (cboConcepto.FindStringExact(mie.concepto) < 0)
                ie.guardarConcepto(mie.concepto, mie.catalogo);

            if (!ie.guardarRegistro(tipo, mie.cantidad, mie.corte, mie.usuarioAlta, mie.concepto, mie.catalogo, mie.caja, mie.moneda, mie.tipoCambio.Value, mie.montoMoneda2.Value))
            {
                Bitacora("No se pudo guardar " + lblTitulo.Text + ".", true);
                return;
            }
            // Logged without a message box, because the receipt opens next.
            clsGlobalesApp.Bitacora("Se ha guardado " + lblTitulo.Text + " por " + clsUtilerias.fMoneda(mie.cantidad) + ". " + mie.concepto);

            // The receipt is made only after a successful save, and the form closes whatever the
            // receipt's outcome.
            imprimirRecibo(mie);
            Close();
        }

        private void imprimirRecibo(mdlIngresoEgresoCaja mie)
        {
            // The Reportes folder under the shared path is created if missing, because the PDF is
            // written there.
            string ruta = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes";
            clsUtilerias.crearDirectorio(ruta);
            clsRptReciboIngresoEgreso recibo = new clsRptReciboIngresoEgreso();
            string msg;
            if (!recibo.crearPDF(mie, ruta))
            {
                Bitacora("No se pudo crear recibo. " + recibo.msgRespuesta, true);
                return;
            }
            // A failure to open the file is only shown on the label and in the log, since the PDF
            // was already created.
            if (!recibo.abrirPDF(ruta + "\\" + recibo.nombreArchivo, out msg))
                Bitacora(msg);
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

/*
 * Stamps and cancels CFDI documents (invoices, credit notes, single and mass payments) through one
 * of two PAC back ends, chosen by comparing Configuracion.Default.PAC with "Facture Hoy": SOAP
 * proxy calls for that value, JSON posted to Configuracion.Default.Direccion otherwise. The static
 * laSolicitud must be filled before the form loads. Its operacion string selects, in Load and in
 * every button handler, the XML path, the visible panel and the procedure to run. Stamping sends
 * the XML, writes the returned XML back to RutaArchivoXML, parses it into cfd and the private
 * fields, then updates the document's row and QR image. Results reach the caller through
 * SendMessageToVB6 codes or AddItemCallback.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Data;
using System.Text;
using System.Web;
using System.Drawing;
using System.Windows.Forms;

using Telnevo;
using Telnevo.Pagos;
using System.Data.OleDb;
using Telnevo.Utilerias;
using Telnevo.Conexiones;

using Telnevo.Facturas;

namespace nsEnviar
{
    public partial class frmTimbrar : Form
    {
        /// <summary>
        /// Request shared by every instance because it is static, and filled by the caller before
        /// the form is shown. operacion drives every branch in this form. serie and id are
        /// concatenated into file names (serie "A", id "15" gives FACTURA_A15.xml) and bound as the
        /// id/serie pair in each WHERE clause. usuario is written to uTimbra or idempleadob.
        /// </summary>
        public static clsSolicitudModulo laSolicitud = new clsSolicitudModulo();
        /// <summary>
        /// Invoked with no null check whenever laSolicitud.moduloOrigen is "AUPAGOS", both after
        /// payment stamping and in FormClosing. A caller that sets that origin must assign it
        /// before the form can close.
        /// </summary>
        public AddItemDelegateTimbrado AddItemCallback;

        /// <summary>
        /// Holds the stamp data that the XML readers fill in (UUID, SelloSAT, CertificadoSAT,
        /// FCertificadoSAT, VersionDoc, SelloCFD), which GuardarXML_enTabla and
        /// GuardarXMLPago_enTabla then persist. It also builds the unsigned XML through CrearCFD
        /// and supplies the certificate bytes through obtenerArchivoCER.
        /// </summary>
        private clsCFD33 cfd = new clsCFD33();

        /// <summary>
        /// CertificadoCSD, SelloCFDI, rfcCliente and totalFactura are written only by the XML
        /// readers and read by the save methods for the UPDATE and the QR text. totalFactura starts
        /// at "0" so the QR still has a total if no Total attribute was read. RutaArchivoXML is set
        /// in Load and stays empty for operations that set no path.
        /// </summary>
        private String CertificadoCSD = "", SelloCFDI = "", rfcCliente = "", totalFactura = "0", RutaArchivoXML = "";
        
        public frmTimbrar()
        {
            InitializeComponent();
        }

        #region "   FORM  "
        /// <summary>
        /// Order matters here: PAC credentials are loaded first because every later PAC call reads
        /// Configuracion.Default, then the QR-only operations run, then the operation picks the XML
        /// path and panel, and the PFX is generated last. Operations that return early (failed
        /// credentials, CONSULTA, unknown values) never reach GenerarPfx.
        /// </summary>
        private void frmTimbrar_Load(object sender, EventArgs e)
        {
            // The title shows the document as serie immediately followed by id, the same key used
            // in file names.
            this.Text = "Timbrador v." + clsUtileriasApp.obtenerVersionApp + " Documento " + laSolicitud.serie + laSolicitud.id;
            cargarIconos();
            
            // Without a PAC row nothing else in Load runs: no XML path is set and no PFX is
            // generated, though the form stays open.
            if (!Obtener_DatosPAC())
            {
                clsGlobalesApp.Bitacora("No se pudo obtener datos de PAC.", true);
                return;
            }

            // Acts only for CREARCBB and CREARCBBNOTAS. Those values match no branch below, so
            // after the QR is stored they reach the final else, are logged as having no procedure,
            // and return before GenerarPfx.
            Crear_CBB();

            // Invoice cancellation. The path points at the stamped invoice XML that
            // cancelar2018FactureHoy sends and that obtenerEstatusCancelacion reads.
            if (laSolicitud.operacion == "CANCELAR")
            {
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\FACTURAS\FACTURA_" + laSolicitud.serie + laSolicitud.id + ".xml";
                clsGlobalesApp.Bitacora("Ruta XML: " + RutaArchivoXML);

                // clsGlobales.rdDocumento must already hold the document row, because its uuid
                // column is read here and again by every cancel handler.
                txtUUID.Text = clsGlobales.rdDocumento["uuid"].ToString();

                // The four panels overlap at the same spot. pnlCancelar was added to the form
                // last, so it sits lowest in z-order and only shows once the panels above it,
                // pnlTimbrar in particular, are hidden.
                ocultarPaneles();
                pnlCancelar.Visible = true;
            }
            else if (laSolicitud.operacion == "CANCELARNOTA")
            {
                // Credit-note cancellation uses the NOTASCREDITO folder and NOTACREDITO_ prefix,
                // otherwise the same as invoice cancellation.
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\NOTASCREDITO\NOTACREDITO_" + laSolicitud.serie + laSolicitud.id + ".xml";
                txtUUID.Text = clsGlobales.rdDocumento["uuid"].ToString();

                ocultarPaneles();
                pnlCancelar.Visible = true;
            }
            else if (laSolicitud.operacion == "CANCELARPAGOVENTA")
            {
                // Single payment cancellation reads PAGO_<serie><id>.xml from the PAGOS folder.
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\PAGOS\PAGO_" + laSolicitud.serie + laSolicitud.id + ".xml";
                txtUUID.Text = clsGlobales.rdDocumento["uuid"].ToString();

                ocultarPaneles();
                pnlCancelar.Visible = true;
            }
            else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA")
            {
                // Mass payments use the PAGOMASIVO_ prefix in the same folder, so a single and a
                // mass payment with the same serie and id do not share a file.
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\PAGOS\PAGOMASIVO_" + laSolicitud.serie + laSolicitud.id + ".xml";
                txtUUID.Text = clsGlobales.rdDocumento["uuid"].ToString();

                ocultarPaneles();
                pnlCancelar.Visible = true;
            }
            else if (laSolicitud.operacion == "ACUSECANCELACION" || laSolicitud.operacion == "ACUSECANCELACIONNOTA")
            {
                // Acknowledgement requests keep the stamping panel and only relabel its button. No
                // XML path is needed because RecuperarAcuseCancelacion builds its own file name
                // from the document's UUID.
                btnTimbrar.Text = "Solicitar Acuse";
            }
            else if (laSolicitud.operacion == "ACUSETIMBRADOFACTURA")
            {
                // The path is set because recuperarAcuseTimbradoFactura overwrites the invoice XML
                // with the copy returned by the PAC before parsing it again.
                btnTimbrar.Text = "Solicitar Acuse";
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\FACTURAS\FACTURA_" + laSolicitud.serie + laSolicitud.id + ".xml";
            }
            else if (laSolicitud.operacion == "CONSULTA")
            {
                // Consult-only mode: stamping is disabled and the balance panel opens at once. The
                // return skips PFX generation, and btnOkAcerca later exits the application for
                // this operation.
                btnTimbrar.Enabled = false;
                btnConsultarTimbres_Click(null,null);
                return;
            }
            else if (laSolicitud.operacion == "TIMBRARNOTA")
            {
                // Credit notes are stamped from NOTACREDITO_<serie><id>.xml.
                btnTimbrar.Text = "Timbrar Nota";
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\NOTASCREDITO\NOTACREDITO_" + laSolicitud.serie + laSolicitud.id + ".xml";
            }
            else if (laSolicitud.operacion == "TIMBRARFACTURA")
            {
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\FACTURAS\FACTURA_" + laSolicitud.serie + laSolicitud.id + ".xml";
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOFACTURA" || laSolicitud.operacion == "TIMBRARPAGOVENTA")
            {
                // Payment operations expose the payment editor button so the payment can be
                // changed before stamping.
                btnPago.Visible = true;
                btnTimbrar.Text = "Timbrar Pago";
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\PAGOS\PAGO_" + laSolicitud.serie + laSolicitud.id + ".xml";
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA" || laSolicitud.operacion == "TIMBRARPAGOMASIVOFACTURA")
            {
                btnPago.Visible = true;
                btnTimbrar.Text = "Timbrar Pago Masivo";
                RutaArchivoXML = clsGlobales.RutaArchivos + @"\PAGOS\PAGOMASIVO_" + laSolicitud.serie + laSolicitud.id + ".xml";

                // Loads the mass payment's data into the shared clsGlobales.dtPagoMasivo table
                // before any stamping attempt.
                clsPago pago = new clsPago();
                pago.consultarPagoMasivo(laSolicitud.serie, laSolicitud.id, clsGlobales.dtPagoMasivo);
            }
            else if (laSolicitud.operacion == "PETICIONCANCELAR")
            {
                // Only the cancellation-request panel is shown. txtUUID is left empty for the user
                // to type the UUID that the accept and reject buttons send.
                ocultarPaneles();
                pnlPeticionesCancelacion.Visible = true;
            }
            else
            {
                // Unrecognised operations log the value with a message box and stop before PFX
                // generation.
                clsGlobalesApp.Bitacora("No existe procedimiento para este argumento:" + laSolicitud.operacion, true);
                return;
            }

            // Reached only by operations handled above that did not return early.
            clsGenerarPFX.GenerarPfx();
        }

        /// <summary>
        /// Hides every overlapping panel so the caller can show exactly one afterwards.
        /// </summary>
        private void ocultarPaneles()
        {
            pnlAcerca.Visible = false;
            pnlCancelar.Visible = false;
            pnlPeticionesCancelacion.Visible = false;
            pnlTimbrar.Visible = false;

        }

        /// <summary>
        /// Each distributor global is replaced by its default when clsUtilerias.esNulo treats it as
        /// empty. Lines after the first are joined with "\r\n " and so start with a space in the
        /// multiline box.
        /// </summary>
        private void cargarInfoDistribuidor()
        {
            txtDistribuidor.Text = clsUtilerias.esNulo(clsGlobales.d_Nombre, "Soluciones Ejemplo");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.d_Direccion, "");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.d_Telefono, "Tel. (555) 010 00 00");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.d_email, "email: soporte@soluciones.example");
            txtDistribuidor.Text += "\r\n " + clsUtilerias.esNulo(clsGlobales.d_webpage, "Sitio web: www.soluciones.example");
        }
        
        /// <summary>
        /// One try covers all five images, so the first missing or unreadable icon file stops the
        /// remaining ones from loading. The error is logged with a message.
        /// </summary>
        private void cargarIconos()
        {
            try
            {
                btnBitacora.Image = Image.FromFile(clsGlobales.rutaAplicacion + @"\IMAGENES\ICONOS\escritorio.ico");
                btnEnviar.Image = Image.FromFile(clsGlobales.rutaAplicacion + @"\IMAGENES\ICONOS\rayo.ico");
                btnCerrar.Image = Image.FromFile(clsGlobales.rutaAplicacion + @"\IMAGENES\ICONOS\CERRAR.ico");
                btnTimbrar.Image = Image.FromFile(clsGlobales.rutaAplicacion + @"\IMAGENES\ICONOS\rayo.ico");
                btnConsultarTimbres.Image = Image.FromFile(clsGlobales.rutaAplicacion + @"\IMAGENES\ICONOS\buscar.ico");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, true);
            }
        }

        /// <summary>
        /// The Boolean argument is never read: this overload always logs and then shows the text in
        /// a MessageBox, while the one-argument overload only logs.
        /// </summary>
        private void BitacoraTimbres(String texto, Boolean mostrarMsg)
        {
            clsGlobalesApp.Bitacora(texto);
            MessageBox.Show(texto);
        }

        private void BitacoraTimbres(String texto)
        {
            clsGlobalesApp.Bitacora(texto);
        }

        /// <summary>
        /// Dispatches on laSolicitud.operacion. Every branch that finishes notifies the caller. In
        /// this file code 10 follows invoice operations, 11 credit-note operations and payment
        /// cancellations, and 12 payment stamping and form closing.
        /// </summary>
        private void btnTimbrar_Click(object sender, EventArgs e)
        {
            // Disabled before any work so a second click cannot start another PAC request. Nothing
            // in this method re-enables them, including the early returns.
            btnTimbrar.Enabled = false; btnCancelar32.Enabled = false;

            if (laSolicitud.operacion == "CANCELAR")
            {
                // An empty UUID returns silently, with no cancellation attempt and no message to
                // the caller.
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                    CancelarFactureHoy();
                else
                    CancelarITimbre();

                // Sent after the cancel attempt whether it succeeded or not. The caller is
                // expected to re-read the document state itself.
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }
            else if (laSolicitud.operacion == "CANCELARNOTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                    CancelarFactureHoy();
                else
                    CancelarITimbre();

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }
            else if (laSolicitud.operacion == "ACUSECANCELACION")
            {
                // The log line is written before the UUID check, so it appears even when the
                // request is abandoned for lack of a UUID.
                BitacoraTimbres("Preparando para solicitar acuse. " + Configuracion.Default.PAC);
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                    RecuperarAcuseCancelacion();
                else
                    BitacoraTimbres("Sin procedimiento para este PAC.");
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }

            else if (laSolicitud.operacion == "ACUSECANCELACIONNOTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;
                if (Configuracion.Default.PAC == "Facture Hoy")
                    RecuperarAcuseCancelacion();
                else
                    BitacoraTimbres("Sin procedimiento para este PAC.");
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }

            else if (laSolicitud.operacion == "ACUSETIMBRADOFACTURA")
            {
                // Retrieves the stamp acknowledgement of an already stamped invoice. Only the
                // "Facture Hoy" PAC has a procedure; any other value is only logged.
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;
                if (Configuracion.Default.PAC == "Facture Hoy")
                    recuperarAcuseTimbradoFactura();
                else
                    BitacoraTimbres("1 Sin procedimiento para este PAC. " + Configuracion.Default.PAC);
                
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }

            else if (laSolicitud.operacion == "TIMBRARNOTA")
            {
                // Credit notes are built with type code "E" and invoices with "I". Both write to
                // RutaArchivoXML, which the stamping methods then read.
                cfd.CrearCFD(RutaArchivoXML, "E");

                if (Configuracion.Default.PAC == "Facture Hoy")
                {
                    // The mail button appears only after a successful stamp, so a document can be
                    // mailed from here only once it carries a UUID.
                    if (Timbrar_FactureHoy())
                        btnEnviar.Visible = true;
                }
                else
                {
                    if (timbrar_iTimbre())
                        btnEnviar.Visible = true;
                }
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);

                return;
            }

            else if (laSolicitud.operacion == "TIMBRARFACTURA")
            {

                // Checked before CrearCFD so an invoice already marked timbrado is neither rebuilt
                // nor sent to the PAC a second time.
                if (yaFueTimbrado(laSolicitud.serie, laSolicitud.id))
                {
                    BitacoraTimbres("Ya fue timbrado previamente.", true);
                    return;
                }

                cfd.CrearCFD(RutaArchivoXML, "I");

                if (Configuracion.Default.PAC == "Facture Hoy")
                {
                    if (Timbrar_FactureHoy())
                        btnEnviar.Visible = true;
                }
                else
                {
                    if (timbrar_iTimbre())
                        btnEnviar.Visible = true;
                }

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOVENTA" || laSolicitud.operacion == "TIMBRARPAGOFACTURA")
            {
                // esTimbrado looks up the payment by seriePago and idPago, and the masivo flag
                // selects single rather than mass-payment lookup.
                clsPago pago = new clsPago(); 
                pago.seriePago = laSolicitud.serie; 
                pago.idPago = laSolicitud.id;
                pago.masivo = false;

                if (pago.esTimbrado())
                {
                    BitacoraTimbres("Ya fue timbrado pago previamente.", true);
                    return;
                }

                // A false result from payment XML creation aborts with no PAC call and no
                // notification to the caller.
                if (!clsPagosXML.CrearCFD(RutaArchivoXML, false))
                    return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                {
                    if (TimbrarPago_FactureHoy())
                        btnEnviar.Visible = true;
                }
                else
                {
                    if (timbrarPago_iTimbre())
                        btnEnviar.Visible = true;
                }

                // Payments started from the "AUPAGOS" module are reported through the delegate;
                // any other origin gets message code 12.
                if (laSolicitud.moduloOrigen == "AUPAGOS")
                    AddItemCallback();
                else
                    clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(12);
                return;
            }

            else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA")
            {
                // Same flow as a single payment, except masivo is true both for the
                // already-stamped check and for clsPagosXML.CrearCFD.
                clsPago pago = new clsPago(); 
                pago.seriePago = laSolicitud.serie; 
                pago.idPago = laSolicitud.id;
                pago.masivo = true;

                if (pago.esTimbrado())
                {
                    BitacoraTimbres("Ya fue timbrado pago masivo previamente.",true);
                    return;
                }

                if (!clsPagosXML.CrearCFD(RutaArchivoXML, true))
                    return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                {
                    if (TimbrarPago_FactureHoy())
                        btnEnviar.Visible = true;
                }
                else
                {
                    if (timbrarPago_iTimbre())
                        btnEnviar.Visible = true;
                }

                if (laSolicitud.moduloOrigen == "AUPAGOS")
                    AddItemCallback();
                else
                    clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(12);

                return;
            }
            else
                BitacoraTimbres("Sin procedimiento para este argumento: " + laSolicitud.operacion);
        }

        #endregion

        /// <summary>
        /// Returns true only when some row for the id and serie has a timbrado value whose text is
        /// "True", as a Boolean column gives. Query errors are logged and yield false, so stamping
        /// then goes ahead.
        /// </summary>
        private Boolean yaFueTimbrado(String Serie, String IdDocto)
        {
            try
            {
                // OleDb binds "?" placeholders by position, so the values passed below must come
                // in the same order: id first, then serie. With LIKE, a serie without wildcards
                // matches only itself.
                String consulta = "select timbrado from tblfacturas where id = ? and serie like ?";
                using (DataTableReader dr = new DataTableReader(obtenerDatosParametros(consulta, IdDocto, Serie)))
                {
                    while (dr.Read())
                    {
                        if (dr["timbrado"].ToString() == "True") return true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al consultar si documento ya fue timbrado.\r\n" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Opens its own connection per call and binds each value in order, turning null into
        /// DBNull. Returns true once ExecuteNonQuery finishes, even if no row matched. On error it
        /// logs the message with the SQL text, showing it when mostrarMsg is set, and returns
        /// false.
        /// </summary>
        private Boolean ejecutarComandoParametros(String consulta, Boolean mostrarMsg, params Object[] valores)
        {
            using (OleDbConnection conn = new OleDbConnection(clsConexion.miConexion.cadenaConexionBD))
            {
                try
                {
                    conn.Open();
                    using (OleDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = consulta;
                        // One positional "?" parameter is added per value, so the count of values
                        // must equal the count of placeholders in the SQL text.
                        foreach (Object valor in valores)
                            cmd.Parameters.AddWithValue("?", valor ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    clsGlobalesApp.Bitacora(ex.Message + "\r\n\r\n" + consulta, mostrarMsg);
                    return false;
                }
            }
        }

        /// <summary>
        /// Fill opens and closes the connection by itself. Exceptions are not caught here and
        /// propagate to callers, which wrap the call in their own try blocks.
        /// </summary>
        private DataTable obtenerDatosParametros(String consulta, params Object[] valores)
        {
            DataTable tabla = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(clsConexion.miConexion.cadenaConexionBD))
            using (OleDbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = consulta;
                foreach (Object valor in valores)
                    cmd.Parameters.AddWithValue("?", valor ?? DBNull.Value);
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    da.Fill(tabla);
            }
            return tabla;
        }

        /// <summary>
        /// Persists a stamped invoice or credit note. It relies on a reader method having filled
        /// cfd and the private fields from the same XML just before. An empty SelloSAT means no
        /// stamp was read and aborts before any database change.
        /// </summary>
        private void GuardarXML_enTabla(String XML)
        {
            try
            {
                if (cfd.SelloSAT == "")
                {
                    clsGlobalesApp.Bitacora("No tiene sello SAT. No hay dato.", true);
                    return;
                }

                // The SAT chain is rebuilt from the fields just parsed so the stored cadenasat
                // matches the stamp being saved.
                cfd.CadenaSAT = cfd.crearCadenaSAT();

                // The QR text joins issuer RFC, receiver RFC, zero-padded total and UUID, for
                // example "?re=<MiRFC>&rr=<rfcCliente>&tt=0000001160.500000&id=<UUID>".
                picCBB.Image = clsUtilerias.Generar_QR("?re=" + clsGlobales.MiRFC + "&rr=" + rfcCliente + "&tt=" + totalFactura + "&id=" + cfd.UUID);

                // A failed QR is only logged. The stamp data below is still saved, leaving
                // archivocbb untouched.
                if (picCBB.Image != null)
                    Guardar_QRentabla();
                else
                    BitacoraTimbres("Generación de QR fallido.");

                // Only TIMBRARNOTA writes to tblNotasCredito. Every other caller (invoice
                // stamping, token recovery, acknowledgement retrieval) updates tblfacturas.
                if (laSolicitud.operacion == "TIMBRARNOTA")
                {
                    // Eleven values for eleven placeholders: the nine SET values in column order,
                    // then id and serie for the WHERE clause.
                    if (!ejecutarComandoParametros("update tblNotasCredito set timbrado = 1, uuid = ?, xml = ?, certificadoSAT = ?, "
                                        + "certificadoCSD = ?, cadenasat = ?, selloSAT = ?, "
                                        + "selloCFDI = ?, uTimbra = ?, fCertificadoSAT = ? "
                                        + "where id = ? and serie like ?", true,
                                        cfd.UUID, XML, cfd.CertificadoSAT, CertificadoCSD, cfd.CadenaSAT, cfd.SelloSAT,
                                        SelloCFDI, laSolicitud.usuario, cfd.FCertificadoSAT, laSolicitud.id, laSolicitud.serie))
                    {
                        MessageBox.Show("No se pudo cambiar el estatus de la Nota de Crédito.", "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (!ejecutarComandoParametros("update tblfacturas set timbrado = 1, uuid = ?, xml = ?, certificadoSAT = ?, "
                                        + "certificadoCSD = ?, cadenasat = ?, selloSAT = ?, "
                                        + "selloCFDI = ?, uTimbra = ?, fCertificadoSAT = ? "
                                        + "where id = ? and serie like ?", true,
                                        cfd.UUID, XML, cfd.CertificadoSAT, CertificadoCSD, cfd.CadenaSAT, cfd.SelloSAT,
                                        SelloCFDI, laSolicitud.usuario, cfd.FCertificadoSAT, laSolicitud.id, laSolicitud.serie))
                    {
                        MessageBox.Show("No se pudo cambiar el estatus de la factura.", "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // The success message appears only after the UPDATE reported success.
                MessageBox.Show("Se ha timbrado correctamente.", "Timbrado correcto.", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
                MessageBox.Show("Error al guardar XML en tabla");
            }
        }

        /// <summary>
        /// Payment counterpart of GuardarXML_enTabla, writing to pagos_ventas. Its QR is built only
        /// for display and is never passed to Guardar_QRentabla, so no image is stored for
        /// payments.
        /// </summary>
        private void GuardarXMLPago_enTabla(String XML)
        {
            try
            {
                if (cfd.SelloSAT == "")
                {
                    clsGlobalesApp.Bitacora("No tiene sello SAT. No hay dato.", true);
                    return;
                }

                cfd.CadenaSAT = cfd.crearCadenaSAT();

                // The payment QR carries empty issuer and receiver RFCs and a zero total, with
                // only the UUID taken from the stamp.
                picCBB.Image = clsUtilerias.Generar_QR("?re=&rr=&tt=0000000000.000000&id=" + cfd.UUID);

                // A failed payment QR is only logged and does not stop the UPDATE.
                if (picCBB.Image == null)
                {
                    BitacoraTimbres("Generación de QR Pago fallido.");
                }
                                
                // The column name is inserted into the SQL text, but only one of two fixed
                // literals is ever chosen. Mass payments match every pagos_ventas row sharing the
                // IDPAGOMASIVO and serie, while single payments match by ID.
                string v_WhereId = "";

                if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA")
                    v_WhereId = "IDPAGOMASIVO";
                else
                    v_WhereId = "ID";


                // Same eleven-value order as the invoice update: nine SET values, then id and
                // serie.
                if (!ejecutarComandoParametros(
                    "update pagos_ventas set timbrado = 1, uuid = ?, cadenaXML = ?, certificadoSAT = ?, "
                                        + "certificadoCSD = ?, cadenasat = ?, selloSAT = ?, "
                                        + "selloCFDI = ?, uTimbra = ?, fCertificadoSAT = ? "
                                        + "where " + v_WhereId + " = ? and serie like ?", true,
                                        cfd.UUID, XML, cfd.CertificadoSAT, CertificadoCSD, cfd.CadenaSAT, cfd.SelloSAT,
                                        SelloCFDI, laSolicitud.usuario, cfd.FCertificadoSAT, laSolicitud.id, laSolicitud.serie))
                {
                    clsGlobalesApp.Bitacora("No se pudo cambiar el estatus de pago.", true);
                    return;
                }

                MessageBox.Show("Se ha timbrado correctamente.", "Timbrado correcto.", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
                MessageBox.Show("Error al guardar XML en tabla");
            }
        }

        #region FACTURE HOY

        /// <summary>
        /// Copies PAC settings from the first row of tblopnfacturas into Configuracion.Default and
        /// clsGlobales. The first row wins because the loop returns on it. The credential set read
        /// depends on the PAC value in that same row.
        /// </summary>
        private Boolean Obtener_DatosPAC()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // All eleven columns are read in one query even though each branch below uses only
                // part of them.
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select archivoCer,archivokey,clavekey,PAC,servicioFactureHoy,usuarioFactureHoy,contrasenaFactureHoy,usuariopac,contrasenapac,direccionpac,contrasenacancelacion from tblopnfacturas")))
                {
                    while (dr.Read())
                    {
                        // The certificate and key file names and the key password are stored
                        // whatever the PAC, since cancellation and key loading need them for both
                        // back ends.
                        Configuracion.Default.PAC = dr["PAC"].ToString();
                        clsGlobales.nombreArchivoCer = dr["archivoCer"].ToString();
                        Configuracion.Default.ArchivoKeyAccess = dr["archivoKey"].ToString();
                        clsGlobales.contrasenaKey = dr["claveKey"].ToString();

                        // For "Facture Hoy", Direccion holds a service number that later calls
                        // pass through Convert.ToInt32. For any other PAC it holds the URL passed
                        // to WebRequest.Create.
                        if (Configuracion.Default.PAC == "Facture Hoy")
                        {
                            Configuracion.Default.Usuario = dr["usuarioFactureHoy"].ToString();
                            Configuracion.Default.Contr = dr["contrasenaFactureHoy"].ToString();
                            Configuracion.Default.Direccion = dr["servicioFactureHoy"].ToString();
                        }
                        else
                        {
                            Configuracion.Default.Usuario = dr["usuarioPAC"].ToString();
                            Configuracion.Default.Contr = dr["contrasenaPAC"].ToString();
                            Configuracion.Default.Direccion = dr["direccionPAC"].ToString();
                            Configuracion.Default.ContraCancela = dr["contrasenaCancelacion"].ToString();
                        }

                        // Returning inside the loop means later rows in tblopnfacturas are
                        // ignored.
                        return true;
                    }
                    // No rows at all: the error is shown and Load stops.
                    clsGlobalesApp.Bitacora("Error, no hay registro de PAC.", true);
                    Cursor.Current = Cursors.Default;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                clsGlobalesApp.Bitacora("Error al consultar credencial de PAC.\r\n" + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// In CONSULTA mode the form was opened only to show the balance, so this button ends the
        /// application. Otherwise hiding the panel uncovers the panel beneath it.
        /// </summary>
        private void btnOkAcerca_Click(object sender, EventArgs e)
        {
            if (laSolicitud.operacion == "CONSULTA")
            {
                btnCerrar_Click(null, null);
                return;
            }

            pnlAcerca.Visible = false;
        }

        /// <summary>
        /// Shows the distributor block, then asks the active PAC for the stamp balance or usage.
        /// </summary>
        private void btnConsultarTimbres_Click(object sender, EventArgs e)
        {
            cargarInfoDistribuidor();
            pnlAcerca.Visible = true;
            // pnlAcerca was added to the form after pnlTimbrar and so sits behind it. BringToFront
            // is what makes it visible over the stamping panel.
            pnlAcerca.BringToFront();

            // SolicitarCuenta_iTimbre returns null on a non-1 retcode, which string concatenation
            // treats as empty, leaving the label with just its caption.
            if (Configuracion.Default.PAC == "Facture Hoy")
                lblTimbres.Text = SolicitarCuenta_FactureHoy();
            else
                lblTimbres.Text = "Total timbres usados: " + SolicitarCuenta_iTimbre();
        }

        /// <summary>
        /// Streams the stamped XML and picks attributes from three elements matched by exact
        /// qualified name, so the cfdi: and tfd: prefixes must be spelled exactly so. Then it reads
        /// the whole file as text and passes it to GuardarXML_enTabla. Any exception, including a
        /// Total that cannot be converted, is logged and skips the database update.
        /// </summary>
        private void LeerXml_FactureHoy(String archivoRuta)
        {

            try
            {
                XmlTextReader reader = null;

                reader = new XmlTextReader(archivoRuta);

                reader.WhitespaceHandling = WhitespaceHandling.None;
                // Without a resolver, DTDs and external entities referenced by the file are not
                // fetched while reading.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;

                    if (nType == XmlNodeType.Element)
                    {
                        // Attributes are visited by index because the reader is positioned on the
                        // element itself. MoveToAttribute moves through them one by one.
                        if (reader.Name == "cfdi:Comprobante")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "NoCertificado")
                                    CertificadoCSD = reader.Value;

                                // The total is padded to ten integer and six decimal digits for
                                // the QR text, for example "1160.5" becomes "0000001160.500000".
                                if (reader.Name == "Total")
                                    totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(reader.Value));
                            }
                        }
                        else if (reader.Name == "cfdi:Receptor")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "Rfc")
                                    rfcCliente = reader.Value;
                            }
                        }
                        else if (reader.Name == "tfd:TimbreFiscalDigital")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                // Each stamp attribute maps to one cfd field. FechaTimbrado is
                                // stored as FCertificadoSAT, the stamp date saved with the
                                // certificate data.
                                if (reader.Name == "FechaTimbrado")
                                    cfd.FCertificadoSAT = reader.Value;
                                else if (reader.Name == "UUID")
                                    cfd.UUID = reader.Value;
                                else if (reader.Name == "NoCertificadoSAT")
                                    cfd.CertificadoSAT = reader.Value;
                                else if (reader.Name == "SelloSAT")
                                {
                                    cfd.SelloSAT = reader.Value;
                                    // The seal is logged between markers so an empty value is
                                    // still visible in the log.
                                    BitacoraTimbres(">>" + cfd.SelloSAT + "<<");
                                }
                                else if (reader.Name == "SelloCFD")
                                    SelloCFDI = cfd.SelloCFD = reader.Value;
                                else if (reader.Name == "Version")
                                    cfd.VersionDoc = reader.Value;
                            }
                        }
                    }
                }

                // Leer contenido de XML para almancenar en tabla
                String XML = File.ReadAllText(archivoRuta);
                GuardarXML_enTabla(XML);

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al leer XML Facture Hoy\r\n. " + ex.Message, true);
            }
        }

        /// <summary>
        /// Payment version of LeerXml_FactureHoy. It always reads RutaArchivoXML and ends in
        /// GuardarXMLPago_enTabla.
        /// </summary>
        private void LeerXmlPago_FactureHoy()
        {
            try
            {
                XmlTextReader reader = null;

                // The file at this path has just been overwritten with the PAC's stamped XML by
                // TimbrarPago_FactureHoy.
                reader = new XmlTextReader(RutaArchivoXML);

                reader.WhitespaceHandling = WhitespaceHandling.None;
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;

                    if (nType == XmlNodeType.Element)
                    {
                        if (reader.Name == "cfdi:Comprobante")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "NoCertificado")
                                    CertificadoCSD = reader.Value;

                                if (reader.Name == "Total")
                                    totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(reader.Value));
                            }
                        }
                        else if (reader.Name == "cfdi:Receptor")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "rfc")
                                    rfcCliente = reader.Value;
                            }
                        }
                        else if (reader.Name == "tfd:TimbreFiscalDigital")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "FechaTimbrado")
                                    cfd.FCertificadoSAT = reader.Value;
                                else if (reader.Name == "UUID")
                                    cfd.UUID = reader.Value;
                                else if (reader.Name == "NoCertificadoSAT")
                                    cfd.CertificadoSAT = reader.Value;
                                else if (reader.Name == "SelloSAT")
                                {
                                    cfd.SelloSAT = reader.Value;
                                    BitacoraTimbres(">>" + cfd.SelloSAT + "<<");
                                }
                                else if (reader.Name == "SelloCFD")
                                    SelloCFDI = cfd.SelloCFD = reader.Value;
                                else if (reader.Name == "Version")
                                    cfd.VersionDoc = reader.Value;
                            }
                        }
                    }
                }

                // Leer contenido de XML para almancenar en tabla
                String XML = File.ReadAllText(RutaArchivoXML);
                GuardarXMLPago_enTabla(XML);

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al leer XML Pago Facture Hoy\r\n. " + ex.Message, true);
            }
        }

        /// <summary>
        /// Returns true when a stamped XML was obtained and saved. A token kept from an earlier
        /// attempt is tried first. Otherwise the XML file bytes go to EmitirTimbrar, with the
        /// service number taken from Direccion.
        /// </summary>
        private Boolean Timbrar_FactureHoy()
        {
            // A token that recovers the stamped XML ends the method with true, without sending the
            // document to the PAC again.
            if (validarToken())
                return true;

            try
            {
                MemoryStream memory;
                byte[] datos;

                nsEnviar.FactureHoyNT.WsEmisionTimbrado33 servicio;
                nsEnviar.FactureHoyNT.wsResponseBO respuesta;

                // FileToMemory returns null when the file cannot be read, and the ToArray call
                // then throws into the general catch below.
                memory = FileToMemory(RutaArchivoXML);

                datos = memory.ToArray();

                servicio = new nsEnviar.FactureHoyNT.WsEmisionTimbrado33();

                // Convert.ToInt32 throws for a non-numeric Direccion, which the outer catch
                // reports as a general exception.
                respuesta = servicio.EmitirTimbrar(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), datos);

                // The folio and SAT seal from the response are written to tblfacturas before the
                // error checks below. Any failure here, including null response fields, is
                // swallowed so that the response is still evaluated.
                try
                {
                    clsGlobalesApp.Bitacora("\r\n UDDI: " + respuesta.folioUDDI.ToString());

                    ejecutarComandoParametros("update tblfacturas SET uuid = ?, selloSAT = ? where id = ? and serie like ?", false,
                        respuesta.folioUDDI.ToString(), respuesta.selloDigitalTimbreSAT.ToString(), laSolicitud.id, laSolicitud.serie);
                }
                catch { }

                // A response carrying XML counts as stamped unless it is flagged as an error. An
                // error with codigoError 24 is still treated as success.
                if (respuesta.XML != null)
                {
                    // error respuesta
                    if (respuesta.isError && respuesta.codigoError != 24)
                    {
                        // Convert.ToChar(13) is a carriage return separating the caption from the
                        // PAC message.
                        String errorRespuesta = "ERROR DE CONEXION" + Convert.ToString(Convert.ToChar(13)) + respuesta.message.Trim();
                        clsGlobalesApp.Bitacora(errorRespuesta, true);
                    }
                    else
                    {
                        // On success the returned XML overwrites the unsigned file at
                        // RutaArchivoXML. Reading it back then fills cfd and updates the database
                        // row.
                        BitacoraTimbres("Timbrado exitoso." + respuesta.message);

                        //Almacenar XML
                        File.WriteAllBytes(RutaArchivoXML, respuesta.XML);

                        // Obtener datos a partir de XML
                        LeerXml_FactureHoy(RutaArchivoXML);

                        // Regresar OK
                        return true;
                    }
                }
                else
                {
                    // No XML in the response: an error flag is reported as such, and otherwise the
                    // message is treated as holding a retry token.
                    String errorRespuesta = "";
                    if (respuesta.isError)
                        errorRespuesta = "Error respuesta: " + Convert.ToString(Convert.ToChar(13)) + respuesta.message.Trim();
                    else
                    {
                        // Aquí guardar token para reintentar timbrado por la misma vía
                        String token = respuesta.message.Substring(respuesta.message.Length - 10, 10);
                        // The token is the last ten characters of the message. A 42-character
                        // message gives Substring(32, 10). A message shorter than ten characters
                        // throws and ends in the general catch. The token is saved to
                        // tblfacturas.uuid so validarToken can recover the stamp on the next
                        // attempt.
                        guardarTokenenTabla(token);

                        errorRespuesta = respuesta.message;
                    }

                    clsGlobalesApp.Bitacora(errorRespuesta, true);
                }

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Exception general.\r\nAl intentar timbrar con facture hoy.\r\n" + ex.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Returns true only when a stored token recovers and saves the stamped XML. Credit notes
        /// never use tokens because cargarToken reads tblfacturas.
        /// </summary>
        private Boolean validarToken()
        {
            // Notes always go straight to a fresh stamping request.
            if (laSolicitud.operacion == "TIMBRARNOTA")
            {
                return false;
            }

            clsGlobalesApp.Bitacora("Validando token...", false);

            String Token = cargarToken();

            // An empty uuid column (or a failed lookup) means no earlier attempt left anything to
            // recover.
            if (Token == "")
                return false;

            // Whatever the uuid column holds for the document is tried as the token. kb200 rejects
            // values shorter than ten characters before calling the PAC.
            if (kb200(Token))
                return true;

            return false;
        }

        /// <summary>
        /// Returns the uuid column of the first matching invoice row. It returns empty when no row
        /// matches or the query fails, and both cases are logged without a message box.
        /// </summary>
        private String cargarToken()
        {

            try
            {
                String consulta = "select uuid from tblfacturas where id = ? and serie like ?";
                using (DataTableReader dr = new DataTableReader(obtenerDatosParametros(consulta, laSolicitud.id, laSolicitud.serie)))
                {
                    while (dr.Read())
                    {
                        // The column is read as "UUID" while the query selects "uuid".
                        // DataTableReader matches column names without regard to case.
                        return dr["UUID"].ToString();
                    }
                }

                clsGlobalesApp.Bitacora("No se ha encontrado token.", false);
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al consultar token.\r\n" + ex.Message, false);
            }

            return "";
        }

        /// <summary>
        /// Stores the retry token in the invoice's uuid column. It returns whether the UPDATE
        /// succeeded and shows a message only when it failed.
        /// </summary>
        private Boolean guardarTokenenTabla(String token)
        {
            if (ejecutarComandoParametros("update tblfacturas set uuid = ? where id = ? and serie like ?", true, token, laSolicitud.id, laSolicitud.serie))
            {
                clsGlobalesApp.Bitacora("Se ha guardado token: " + token + "en tabla.", false);
                return true;
            }

            clsGlobalesApp.Bitacora("No se pudo guardar token EN TABLA de la factura. " + token, true);
            return false;
        }

        /// <summary>
        /// Payment counterpart of Timbrar_FactureHoy with no token retry and no early database
        /// write. Any error flag fails, with no codigoError exception.
        /// </summary>
        private Boolean TimbrarPago_FactureHoy()
        {
            try
            {
                MemoryStream memory;
                byte[] datos;

                nsEnviar.FactureHoyNT.WsEmisionTimbrado33 servicio;
                nsEnviar.FactureHoyNT.wsResponseBO respuesta;

                memory = FileToMemory(RutaArchivoXML);

                datos = memory.ToArray();

                servicio = new nsEnviar.FactureHoyNT.WsEmisionTimbrado33();

                respuesta = servicio.EmitirTimbrar(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), datos);


                // XML present without an error flag is the only success path. It overwrites
                // RutaArchivoXML and then LeerXmlPago_FactureHoy saves the stamp.
                if (respuesta.XML != null)
                {
                    // error respuesta
                    if (respuesta.isError)
                    {
                        String errorRespuesta = "ERROR DE CONEXION" + Convert.ToString(Convert.ToChar(13)) + respuesta.message.Trim();
                        clsGlobalesApp.Bitacora(errorRespuesta, true);
                    }
                    else
                    {
                        BitacoraTimbres("Timbrado exitoso.");

                        // Almacenar xml
                        File.WriteAllBytes(RutaArchivoXML, respuesta.XML);

                        // Obtener datos de XML
                        LeerXmlPago_FactureHoy();

                        // Regresar OK
                        return true;
                    }
                }
                else
                {
                    String errorRespuesta = "Error respuesta: " + Convert.ToString(Convert.ToChar(13)) + respuesta.message.Trim();
                    clsGlobalesApp.Bitacora(errorRespuesta, true);
                }

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("General Exception.\r\nAl intentar timbrar Pago con facture hoy.\r\n" + ex.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Copies a whole file into a new MemoryStream and returns null on any failure after
        /// logging. Callers use ToArray, which returns every byte whatever the stream position, so
        /// the position left at the end does not matter.
        /// </summary>
        private static MemoryStream FileToMemory(String Filename)
        {
            try
            {
                // Opening with FileMode.Open and no FileAccess asks for read-write access, so a
                // read-only or locked file leads to the null return.
                FileStream file_stream = new FileStream(Filename, FileMode.Open);
                MemoryStream memory_stream = new MemoryStream();
                // The buffer is sized to the file length and filled by one Read call.
                Byte[] bytes = new Byte[file_stream.Length];
                file_stream.Read(bytes, 0, bytes.Length);
                file_stream.Close();
                memory_stream.Write(bytes, 0, bytes.Length);

                // The stream is returned positioned after the last byte written.
                return memory_stream;
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Al pasar archivo a memoria. " + Filename + " - " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Formats each contracted service returned by obtenerServicios as a block of labelled
        /// lines separated by "\r". Blocks are numbered from 1. A null array or any exception
        /// returns the PAC message or error text instead, and that text is also logged and shown.
        /// </summary>
        private String SolicitarCuenta_FactureHoy()
        {
            try
            {
                nsEnviar.FHConsultar.WsServiciosService servicio;
                nsEnviar.FHConsultar.wsServicioBO respuesta;

                servicio = new nsEnviar.FHConsultar.WsServiciosService();

                respuesta = servicio.obtenerServicios(Configuracion.Default.Usuario, Configuracion.Default.Contr);

                String textoRetornar = "";
                int contador = 1;
                // A null array means the PAC sent no services, and its mensaje is shown instead.
                if (respuesta.array != null)
                {
                    foreach (nsEnviar.FHConsultar.wsServicioBO elemento in respuesta.array)
                    {
                        textoRetornar += "Servicio Contratado Número:" + contador.ToString() + " \r";
                        textoRetornar += " ID de Servicio:" + elemento.idProcess.ToString() + "\r";
                        textoRetornar += " Nombre de servicio:" + elemento.nombreServicio + "\r";
                        textoRetornar += " Cantidad de folios:" + elemento.cantidadCFDI.ToString() + "\r";
                        textoRetornar += " Folio inicial contratado:" + elemento.folioInicial.ToString() + "\r";
                        textoRetornar += " Folio final contratado:" + elemento.folioFinal.ToString() + "\r";
                        textoRetornar += " Ultimo folio usado:" + elemento.ultimoFolioUsado.ToString() + "\r";
                        textoRetornar += " Cantidad max. de emisiones CFDi:" + elemento.cantidadCFDI.ToString() + "\r";
                        textoRetornar += " Serie configurada:" + elemento.serie + "\r";
                        textoRetornar += "\r \r";
                        contador++;
                    }

                    return "Consulta de servicio Facture Hoy: \r\r" + textoRetornar;
                }
                else
                {
                    // BitacoraTimbres with one argument only logs, so this text is displayed only
                    // through the returned label text.
                    BitacoraTimbres("Sin respuesta:" + respuesta.mensaje);
                    return "Sin respuesta:" + respuesta.mensaje;
                }
            }
            catch (Exception ex)
            {
                BitacoraTimbres("Error al solicitar cuenta Facture Hoy.\r\n " + ex.Message);
                return "Error al solicitar cuenta Facture Hoy.\r\n " + ex.Message;
            }

        }

        /// <summary>
        /// Cancellation through CancelarEncodeCSD, reached only from btnTimbrar_Click. It sends one
        /// UUID with the base64 private key and certificate bytes. On success the current local
        /// time and the base64 acknowledgement become the cancellation date and seal stored for the
        /// document type named by operacion.
        /// </summary>
        private void CancelarFactureHoy()
        {

            try
            {
                String[] arregloCanceladas = new String[1];

                // obtenerArchivoKey returns an empty array on failure, and that empty key is still
                // sent.
                byte[] archivoKey = obtenerArchivoKey();

                arregloCanceladas[0] = clsGlobales.rdDocumento["uuid"].ToString();

                byte[] archivoCer = cfd.obtenerArchivoCER();

                nsEnviar.factureHoyCancelar.WsCancelacion33 wsCanceladorion33 = new nsEnviar.factureHoyCancelar.WsCancelacion33();

                nsEnviar.factureHoyCancelar.wsResponseCancela33BO respuesta;

                // Only element 0 of the one-element array is used, so exactly one UUID is
                // cancelled per call.
                respuesta = wsCanceladorion33.CancelarEncodeCSD(Configuracion.Default.Usuario, Configuracion.Default.Contr, arregloCanceladas[0], Convert.ToBase64String(archivoKey), archivoCer);

                // Success is decided only by isError. The 2018 service in cancelar2018FactureHoy
                // also requires codigoError 0.
                if (!respuesta.isError)
                {
                    String dateTest1 = DateTime.Now.ToString();

                    // acuse[0] is the first byte of the acknowledgement, printed as a number. An
                    // empty acknowledgement throws here into the general catch, before anything is
                    // stored.
                    BitacoraTimbres("Cancelación exitosa.\r\n" + dateTest1 + "\r\n" + respuesta.acuse[0].ToString());
                    BitacoraTimbres("<<Acuse>>\r\n" + Convert.ToBase64String(respuesta.acuse));
                    BitacoraTimbres(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1));

                    // Guardar en archivo
                    try
                    {
                        // The same acuse.xml in RutaOpciones is overwritten by every cancellation.
                        // A failure to write it is logged and does not block the database update.
                        File.WriteAllBytes(clsGlobales.RutaOpciones + "\\acuse.xml", respuesta.acuse);
                    }
                    catch (Exception ex)
                    {
                        BitacoraTimbres("No se pudo guardar en archivo XML respuesta.\r\n" + ex.Message);
                    }

                    // The base64 acknowledgement is stored as the cancellation seal. The non-empty
                    // check in CancelarFactura and CancelarNotaCredito therefore passes whenever
                    // the PAC returned any bytes.
                    if (laSolicitud.operacion == "CANCELARNOTA")
                        CancelarNotaCredito(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1), Convert.ToBase64String(respuesta.acuse));
                    else if (laSolicitud.operacion == "CANCELAR")
                        CancelarFactura(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1), Convert.ToBase64String(respuesta.acuse));
                    else if (laSolicitud.operacion == "CANCELARPAGOVENTA")
                    {
                        clsPago pago = new clsPago();
                        pago.idPago = laSolicitud.id.ToString();
                        pago.seriePago = laSolicitud.serie;
                        pago.fCancelacionSAT = String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1);
                        pago.SelloCancelacionSAT = Convert.ToBase64String(respuesta.acuse);
                        pago.masivo = false;
                        pago.idUsuario = laSolicitud.usuario;
                        pago.guardarTimbradoCancelacionPagoVenta();
                        BitacoraTimbres(pago.msgRespuesta,true);
                    }
                    else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA")
                    {
                        // For mass payments the same request id is set both as idPago and as
                        // idPagoMasivo.
                        clsPago pago = new clsPago();
                        pago.idPago = laSolicitud.id.ToString();
                        pago.idPagoMasivo = laSolicitud.id.ToString();
                        pago.seriePago = laSolicitud.serie;
                        pago.fCancelacionSAT = String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1);
                        pago.SelloCancelacionSAT = Convert.ToBase64String(respuesta.acuse);
                        pago.masivo = true;
                        pago.idUsuario = laSolicitud.usuario;
                        pago.guardarTimbradoCancelacionPagoVenta();
                        BitacoraTimbres(pago.msgRespuesta, true);
                    }
                    else
                        MessageBox.Show("Sin procedimiento para esta llamada " + laSolicitud.operacion, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // PAC rejections are shown with the PAC's message, and no database row
                    // changes.
                    String errorRespuesta = "Error, respuesta PAC:\r\n" + respuesta.message;
                    clsGlobalesApp.Bitacora(errorRespuesta, true);
                }
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error general al cancelar FactureHoy\r\n" + ex.Message, true);
            }

        }

        /// <summary>
        /// Reads the cancellation acknowledgement file saved by RecuperarAcuseCancelacion. It takes
        /// the Fecha attribute of CancelaCFDResult and the text of SignatureValue, and the last
        /// occurrence wins if either repeats. Both are then passed to ActualizarCancelacion.
        /// </summary>
        private void LeerXmlCancelacionFactureHoy()
        {
            String selloSAT = "";
            String fecha = "";

            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(clsGlobales.RutaArchivos + @"\facturas\Cancelacion" + clsGlobales.rdDocumento["uuid"].ToString() + ".xml");
                reader.WhitespaceHandling = WhitespaceHandling.None;
                reader.XmlResolver = null;
            }
            catch (Exception ex)
            {
                BitacoraTimbres("\r\nNo se pudo leer archivo:\r\n" + clsGlobales.RutaArchivos + @"\facturas\Cancelacion" + clsGlobales.rdDocumento["uuid"].ToString() + ".xml\r\n" + ex.Message);
                return;
            }

            try
            {
                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;

                    if (nType == XmlNodeType.Element)
                    {
                        // Elements are matched by local text without prefix, so a namespaced name
                        // such as "s:CancelaCFDResult" would not match.
                        if (reader.Name == "CancelaCFDResult")
                        {
                            for (int i = 0; i <= reader.AttributeCount - 1; i++)
                            {
                                reader.MoveToAttribute(i);
                                if (reader.Name == "Fecha")
                                    fecha = reader.Value;
                            }
                        }

                        // Checked independently of the previous if, so an element could in
                        // principle satisfy both names.
                        if (reader.Name == "SignatureValue")
                        {
                            // ReadString returns the element's text content and advances the
                            // reader past it.
                            selloSAT = reader.ReadString();
                        }
                    }
                }

                // Runs even if neither value was found. ActualizarCancelacion then refuses the
                // empty seal.
                ActualizarCancelacion(fecha, selloSAT);
            }
            catch (Exception ex)
            {
                BitacoraTimbres("\r\nNo se pudo leer nodos:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Downloads the SAT cancellation acknowledgement for the document's UUID, saves it as
        /// facturas\Cancelacion&lt;uuid&gt;.xml, and reads it back to mark the document cancelled.
        /// Used for both invoices and credit notes. ActualizarCancelacion picks the table from
        /// operacion.
        /// </summary>
        private void RecuperarAcuseCancelacion()
        {
            nsEnviar.FactureHoyNT.WsEmisionTimbrado33 servicio = new nsEnviar.FactureHoyNT.WsEmisionTimbrado33();
            nsEnviar.FactureHoyNT.wsResponseBO respuesta = servicio.RecuperarAcuseCancelacion(Configuracion.Default.Usuario, Configuracion.Default.Contr, clsGlobales.rdDocumento["uuid"].ToString());

            // An error response stops before any file or database change. The message tells the
            // user the acknowledgement may not exist yet.
            if (respuesta.isError)
            {

                String errorRespuesta = "El acuse es generado por el SAT, puede requerir de 24 a 48 horas hábiles.\r\n\r" + respuesta.message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);
                return;
            }

            //Almacenar XML
            try
            {
                // The file name embeds the UUID, so each document keeps its own acknowledgement
                // file under RutaArchivos\facturas.
                File.WriteAllBytes(clsGlobales.RutaArchivos + @"\facturas\Cancelacion" + clsGlobales.rdDocumento["uuid"].ToString() + ".xml", respuesta.acuse);

                BitacoraTimbres("Se ha guardado archivo XML de acuse de cancelación");
            }
            catch (Exception ex)
            {
                string errorRespuesta = "Error al guardar archivo.\r\n" + clsGlobales.RutaArchivos + @"\facturas\Cancelacion" + clsGlobales.rdDocumento["uuid"].ToString() + ".xml\r\n" + ex.Message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);
            }

            // Runs even when saving failed. The reader then opens whatever older file is at that
            // path, or logs that it could not be read.
            LeerXmlCancelacionFactureHoy();
        }

        /// <summary>
        /// Retrieves an invoice's stamp acknowledgement and its stamped XML by UUID. It saves the
        /// acknowledgement to facturas\Acuse&lt;uuid&gt;.xml, overwrites RutaArchivoXML with the
        /// returned XML, and re-reads it, which updates the tblfacturas row again.
        /// </summary>
        private void recuperarAcuseTimbradoFactura()
        {
            nsEnviar.FactureHoyNT.WsEmisionTimbrado33 servicio = new nsEnviar.FactureHoyNT.WsEmisionTimbrado33();
            nsEnviar.FactureHoyNT.wsResponseBO respuesta = servicio.RecuperarAcuse(Configuracion.Default.Usuario, Configuracion.Default.Contr, clsGlobales.rdDocumento["uuid"].ToString());

            if (respuesta.isError)
            {

                String errorRespuesta = "El acuse es generado por el SAT, puede requerir de 24 a 48 horas hábiles.\r\n\r" + respuesta.message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);
                return;
            }

            //Almacenar XML
            String archivoTmp = "";
            try
            {
                // Declared outside the try so the catch can report the path that failed.
                archivoTmp = clsGlobales.RutaArchivos + @"\facturas\Acuse" + clsGlobales.rdDocumento["uuid"].ToString() + ".xml";

                File.WriteAllBytes(archivoTmp, respuesta.acuse);

                BitacoraTimbres("Se ha guardado archivo XML de acuse de timbrado de factura en la ruta " + archivoTmp);
            }
            catch (Exception ex)
            {
                String errorRespuesta = "Error al guardar archivo.\r\n" + archivoTmp + "\r\n" + ex.Message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);
            }

            // Independent of the acknowledgement write: a failure there does not stop the stamped
            // XML from being saved and re-read.
            try
            {
                File.WriteAllBytes(RutaArchivoXML, respuesta.XML);
                BitacoraTimbres("Se ha guardado archivo XML timbrado de factura en la ruta " + RutaArchivoXML);
                LeerXml_FactureHoy(RutaArchivoXML);
            }
            catch (Exception ex)
            {
                String errorRespuesta = "Error al guardar archivo.\r\n" + RutaArchivoXML + "\r\n" + ex.Message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);

            }

        }

        /// <summary>
        /// Tries to recover a stamp from a stored token. Tokens shorter than ten characters are
        /// rejected without a network call. On success the returned XML is decoded as UTF-8, saved
        /// to RutaArchivoXML and parsed, which saves the stamp to tblfacturas.
        /// </summary>
        private Boolean kb200(String token)
        {

            // The ten-character minimum matches the length of the token cut from the PAC message
            // in Timbrar_FactureHoy.
            if (token.Length < 10)
            {
                clsGlobalesApp.Bitacora("Token < 10",false);
                return false;
            }

            nsEnviar.FHVerificacion.WsVerificacionService servicio = new nsEnviar.FHVerificacion.WsVerificacionService();
            // Uses the same service number from Direccion as EmitirTimbrar.
            nsEnviar.FHVerificacion.wsResponseConsultaBO respuesta = servicio.VerificarCFDIToken(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), token);

            // Success requires isError to be false and the string test on the XML field to pass.
            if (!respuesta.isError && respuesta.XML.ToString() != "")
            {
                BitacoraTimbres("Timbrado exitoso.");

                //Procesar XML a archivo
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                UTF8Encoding encoding = new UTF8Encoding();
                // The bytes are decoded as UTF-8 and loaded into an XmlDocument with no resolver,
                // so the saved file is a re-serialization rather than the raw bytes.
                doc.LoadXml(encoding.GetString(respuesta.XML));

                // Overwrites the unsigned XML so LeerXml_FactureHoy reads the stamped version from
                // the usual path.
                doc.Save(RutaArchivoXML);

                // Procesar XML de Archivo; ahora si para almacenar los datos en tabla
                LeerXml_FactureHoy(RutaArchivoXML);

                return true;
            }
            else
            {
                String errorRespuesta = "No se pudo verificar token.\r\n\r" + respuesta.message;
                clsGlobalesApp.Bitacora(errorRespuesta, true);
                return false;
            }
        }

        /// <summary>
        /// Marks the document cancelled with the SAT date and seal taken from an acknowledgement.
        /// An empty seal is refused and logged with both values.
        /// </summary>
        private void ActualizarCancelacion(String fCancelacionSAT, String SelloCancelacionSAT)
        {
            try
            {
                // Guards against an acknowledgement file that had no SignatureValue, so no
                // document is marked cancelled without a seal.
                if (SelloCancelacionSAT == "")
                {
                    String v_errorRespuesta = "No tiene sello de cancelación SAT.\r\n" + SelloCancelacionSAT + "\r\nFecha\r\n" + fCancelacionSAT;
                    clsGlobalesApp.Bitacora(v_errorRespuesta, true);
                    return;
                }

                string v_script;

                // ACUSECANCELACIONNOTA targets tblNotasCredito, which has no timbradoCancelado
                // flag here. Every other operation updates tblfacturas and also sets
                // timbradoCancelado.
                if (laSolicitud.operacion == "ACUSECANCELACIONNOTA")
                    v_script = "update tblNotasCredito set baja = 1, sellocancelacionsat = ?, fcancelacionsat = ? where id = ? and serie like ?";
                else
                    v_script = "update tblfacturas set baja = 1, timbradoCancelado = 1, sellocancelacionsat = ?, fcancelacionsat = ? where id = ? and serie like ?";

                // Four values in placeholder order: seal, date, id, serie.
                if (!ejecutarComandoParametros(v_script, true, SelloCancelacionSAT, fCancelacionSAT, laSolicitud.id, laSolicitud.serie))
                {
                    clsGlobalesApp.Bitacora("No se pudo guardar el Acuse de cancelación.\r\n\r\n" + v_script + "", true);
                    return;
                }

                clsGlobalesApp.Bitacora("Acuse satisfactorio. \r\nSe ha guardado datos de acuse correctamente.", true);

            }
            catch
            {
                MessageBox.Show("Error, no se pudo guardar Acuse de factura.\r\n" + SelloCancelacionSAT + "\r\n" + fCancelacionSAT, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region  iTimbre



        /// <summary>
        /// Builds the form body for stamping: the XML text goes inside a JSON request with method
        /// "cfd2cfdi" and the RFC and credentials. The JSON is URL-encoded and prefixed with "q="
        /// so it can be posted as application/x-www-form-urlencoded.
        /// </summary>
        private String ObtenerConsulta_iTimbre()
        {
            //Consulta de factura
            StreamReader objReader = new StreamReader(RutaArchivoXML);
            string v_xml = objReader.ReadToEnd();
            objReader.Close();

            // The request id is serie followed by id, "A15" for serie "A" and id "15".
            var v_JSON = new Newtonsoft.Json.Linq.JObject(
                                new Newtonsoft.Json.Linq.JProperty("id", laSolicitud.serie + laSolicitud.id),
                                new Newtonsoft.Json.Linq.JProperty("method", "cfd2cfdi"),
                                new Newtonsoft.Json.Linq.JProperty("params",
                                    new Newtonsoft.Json.Linq.JObject(
                                        new Newtonsoft.Json.Linq.JProperty("RFC", clsGlobales.MiRFC),
                                        new Newtonsoft.Json.Linq.JProperty("user", Configuracion.Default.Usuario),
                                        new Newtonsoft.Json.Linq.JProperty("pass", Configuracion.Default.Contr),
                                        new Newtonsoft.Json.Linq.JProperty("xmldata", v_xml))));

            // UrlEncode escapes characters such as &, = and + that would otherwise split or change
            // the form field.
            string data = "q=" + HttpUtility.UrlEncode(v_JSON.ToString());

            return data;
        }

        /// <summary>
        /// Writes the XML text to the given path. On failure it logs the path and the whole XML so
        /// the stamped document is not lost.
        /// </summary>
        private void Crear_ArchivoXmliTimbre(String XML, String fileName)
        {
            try
            {
                File.WriteAllText(fileName, XML);
            }
            catch
            {  BitacoraTimbres("\r\n Error al crear archivo XML\r\n" + fileName + "\r\n" + XML); }
        }


        /// <summary>
        /// Posts the stamping request to the URL in Direccion and parses the JSON reply. Returns
        /// true only when result.retcode is 1. Then result.data, the stamped XML, is written to
        /// RutaArchivoXML and parsed, which saves it to the database.
        /// </summary>
        private Boolean timbrar_iTimbre()
        {
            Cursor.Current = Cursors.WaitCursor;

            string data = ObtenerConsulta_iTimbre();

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

            // Direccion must be a full URL here, unlike the numeric service id it holds for the
            // other PAC.
            System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Configuracion.Default.Direccion);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;

            Stream stream = request.GetRequestStream();

            stream.Write(bytes, 0, bytes.Length);

            stream.Close();

            // GetResponse blocks until the PAC answers.
            System.Net.WebResponse resp = request.GetResponse();

            string site = (new System.IO.StreamReader(resp.GetResponseStream())).ReadToEnd();

            Newtonsoft.Json.Linq.JObject myobject = Newtonsoft.Json.Linq.JObject.Parse(site);

            Cursor.Current = Cursors.Default;

            // The reply is read as {"result": {...}}. On success result carries UUID, acuse and
            // data, and on failure retcode and error.
            if (myobject["result"].Value<int>("retcode") == 1)
            {
                BitacoraTimbres(String.Format("UUID:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["UUID"].ToString()));
                BitacoraTimbres(String.Format("ACUSE:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["acuse"].ToString()));

                BitacoraTimbres("Timbrado exitoso.");

                //Almacenar xml

                Crear_ArchivoXmliTimbre(((Newtonsoft.Json.Linq.JObject)myobject["result"])["data"].ToString(), RutaArchivoXML);

                // Parses the XML string from the reply rather than the file just written, so a
                // failed file write does not block the database update.
                LeerXML_iTimbre(((Newtonsoft.Json.Linq.JObject)myobject["result"])["data"].ToString());

                return true;
            }
            else
            {
                // Shows the PAC's code and error text and returns false, leaving the document
                // unstamped.
                string site2 = String.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["retcode"].ToString(), ((Newtonsoft.Json.Linq.JObject)myobject["result"])["error"].ToString());

                clsGlobalesApp.Bitacora(site2, true);

                return false;
            }

        }

        /// <summary>
        /// Same request as timbrar_iTimbre, including method "cfd2cfdi", but reading and parsing
        /// the reply sit inside a try. A failing reply is shown and returns false, and success ends
        /// in LeerXMLPago_iTimbre.
        /// </summary>
        private Boolean timbrarPago_iTimbre()
        {
            Cursor.Current = Cursors.WaitCursor;

            string data = ObtenerConsulta_iTimbre();

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

            System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Configuracion.Default.Direccion);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;

            Stream stream = request.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();

            // Only the reply handling is guarded. Errors while sending the request still leave
            // this method.
            try
            {
                System.Net.WebResponse resp = request.GetResponse();

                string site = (new System.IO.StreamReader(resp.GetResponseStream())).ReadToEnd();

                Newtonsoft.Json.Linq.JObject myobject = Newtonsoft.Json.Linq.JObject.Parse(site);

                Cursor.Current = Cursors.Default;

                // retcode 1 is the only success value checked.
                if (myobject["result"].Value<int>("retcode") == 1)
                {
                    BitacoraTimbres(String.Format("UUID:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["UUID"].ToString()));
                    BitacoraTimbres(String.Format("ACUSE:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["acuse"].ToString()));

                    BitacoraTimbres("Timbrado exitoso.");

                    //Almacenar xml

                    Crear_ArchivoXmliTimbre(((Newtonsoft.Json.Linq.JObject)myobject["result"])["data"].ToString(), RutaArchivoXML);

                    LeerXMLPago_iTimbre(((Newtonsoft.Json.Linq.JObject)myobject["result"])["data"].ToString());

                    return true;
                }
                else
                {
                    string site2 = String.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["retcode"].ToString(),
                        ((Newtonsoft.Json.Linq.JObject)myobject["result"])["error"].ToString());
                    clsGlobalesApp.Bitacora(site2, true);
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or parsing the reply is shown and the method returns
                // false.
                BitacoraTimbres(ex.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Reads the stamped XML string returned by the PAC into cfd and the private fields, then
        /// saves it with GuardarXML_enTabla. Attributes are read by name, so a missing one yields
        /// null and its ToString throws. That error is logged and returns before anything is saved.
        /// </summary>
        private void LeerXML_iTimbre(String XML)
        {
            try
            {
                // A StringReader over the reply avoids reading the file that was just written.
                XmlReader xr2 = XmlReader.Create(new StringReader(XML));
                while (xr2.Read())
                {

                    if (xr2.IsStartElement())
                    {
                        switch (xr2.Name)
                        {
                            default:
                                break;

                            // Elements are matched by qualified name, as in LeerXml_FactureHoy.
                            case "cfdi:Comprobante":
                                CertificadoCSD = xr2["NoCertificado"].ToString();
                                totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(xr2["Total"]));
                                break;
                            case "cfdi:Receptor":
                                rfcCliente = xr2["Rfc"].ToString();
                                break;
                            // All six stamp attributes must be present for the save to run.
                            case "tfd:TimbreFiscalDigital":
                                cfd.VersionDoc = xr2["Version"].ToString();
                                cfd.UUID = xr2["UUID"].ToString();
                                cfd.CertificadoSAT = xr2["NoCertificadoSAT"].ToString();
                                cfd.SelloSAT = xr2["SelloSAT"].ToString();
                                SelloCFDI = xr2["SelloCFD"].ToString();
                                cfd.FCertificadoSAT = xr2["FechaTimbrado"].ToString();
                                break;
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al leer XML iTimbre.\r\n" + ex.Message, true);
                return;
            }

            // Placed after the try so the save runs only when the whole document was parsed
            // without error.
            GuardarXML_enTabla(XML);
        }

        /// <summary>
        /// Payment version of LeerXML_iTimbre that ends in GuardarXMLPago_enTabla.
        /// </summary>
        private void LeerXMLPago_iTimbre(String XML)
        {
            try
            {
                XmlReader xr2 = XmlReader.Create(new StringReader(XML));
                while (xr2.Read())
                {
                    if (xr2.IsStartElement())
                    {

                        switch (xr2.Name)
                        {
                            default:
                                break;

                            case "cfdi:Comprobante":
                                CertificadoCSD = xr2["NoCertificado"].ToString();
                                totalFactura = string.Format("{0:#0000000000.000000}", Convert.ToDouble(xr2["Total"]));
                                break;
                            case "cfdi:Receptor":
                                rfcCliente = xr2["Rfc"].ToString();
                                break;
                            case "tfd:TimbreFiscalDigital":
                                cfd.VersionDoc = xr2["Version"].ToString();
                                cfd.UUID = xr2["UUID"].ToString();
                                cfd.CertificadoSAT = xr2["NoCertificadoSAT"].ToString();
                                cfd.SelloSAT = xr2["SelloSAT"].ToString();
                                SelloCFDI = xr2["SelloCFD"].ToString();
                                cfd.FCertificadoSAT = xr2["FechaTimbrado"].ToString();
                                break;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al leer XML Pago iTimbre.\r\n" + ex.Message, true);
                return;
            }

            // Reached only after parsing finished without error.
            GuardarXMLPago_enTabla(XML);
        }

        /// <summary>
        /// Posts a "reporte" request and returns result.data[MiRFC].total as text, or null when
        /// retcode is not 1. The reply must hold a data entry keyed by the issuer's own RFC.
        /// </summary>
        private String SolicitarCuenta_iTimbre()
        {
            Cursor.Current = Cursors.WaitCursor;

            // A null body from a failed PrepararConsultaTimbres is passed straight to GetBytes.
            string data = PrepararConsultaTimbres();

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

            BitacoraTimbres("Consultando timbres de Servicio: " + Configuracion.Default.Direccion);

            System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Configuracion.Default.Direccion);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;
            Stream stream = request.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();

            System.Net.WebResponse resp = request.GetResponse();

            string site = (new System.IO.StreamReader(resp.GetResponseStream())).ReadToEnd();

            Newtonsoft.Json.Linq.JObject myobject = Newtonsoft.Json.Linq.JObject.Parse(site);

            Cursor.Current = Cursors.Default;

            // The total is found under the issuer RFC inside data, so an RFC missing from the
            // reply makes the lookup fail.
            if (myobject["result"].Value<int>("retcode") == 1)
            {
                // The nested indexers return JToken values, and ToString gives the total's text.
                string usados = ((Newtonsoft.Json.Linq.JObject)myobject["result"])["data"][clsGlobales.MiRFC]["total"].ToString();
                BitacoraTimbres("Timbres usados: " + usados);

                return usados;
            }
            else
            {
                string site2 = String.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["retcode"].ToString());
                clsGlobalesApp.Bitacora(site2, true);
            }

            // null means the PAC refused the report. The caller shows the label without a number.
            return null;
        }

        /// <summary>
        /// Builds the usage report request covering a fixed start date through today, formatted
        /// yyyy-MM-dd. It is sent as a URL-encoded "q=" form field like the other requests.
        /// </summary>
        private String PrepararConsultaTimbres()
        {
            try
            {

                // This request has no id property, unlike the stamping and cancellation requests.
                var v_JSON = new Newtonsoft.Json.Linq.JObject(
                             new Newtonsoft.Json.Linq.JProperty("method", "reporte"),
                             new Newtonsoft.Json.Linq.JProperty("params",
                                 new Newtonsoft.Json.Linq.JObject(
                                     new Newtonsoft.Json.Linq.JProperty("user", Configuracion.Default.Usuario),
                                     new Newtonsoft.Json.Linq.JProperty("pass", Configuracion.Default.Contr),
                                     new Newtonsoft.Json.Linq.JProperty("RFC", clsGlobales.MiRFC),
                                     new Newtonsoft.Json.Linq.JProperty("fecha_inicio", "2013-01-01"),
                                     new Newtonsoft.Json.Linq.JProperty("fecha_final", String.Format("{0:yyyy-MM-dd}", DateTime.Today)))));

                // The same "q=" encoding as ObtenerConsulta_iTimbre keeps both requests in the
                // format the endpoint parses.
                string data = "q=" + HttpUtility.UrlEncode(v_JSON.ToString());

                return data;
            }
            catch (Exception err)
            {
                BitacoraTimbres(err.Message + "\r\nAl preparar consulta de timbres");
                return null;
            }

        }

        /// <summary>
        /// Builds the cancellation request: the PEM text from RutaOpciones\archivo.pem, the
        /// cancellation password read from contrasenacancelacion, and a one-element "folios" array
        /// holding the document's UUID.
        /// </summary>
        private string JsonCancelacion()
        {
            // The PEM file must already exist in RutaOpciones, and a missing file throws to the
            // caller.
            StreamReader objReader = new StreamReader(clsGlobales.RutaOpciones + @"\archivo.pem");
            string v_pem = objReader.ReadToEnd();
            objReader.Close();

            // The request id again is serie followed by id, matching the stamping request for the
            // same document.
            var v_JSON = new Newtonsoft.Json.Linq.JObject(
                                new Newtonsoft.Json.Linq.JProperty("id", laSolicitud.serie + laSolicitud.id),
                                new Newtonsoft.Json.Linq.JProperty("method", "cancelarCFDI"),
                                new Newtonsoft.Json.Linq.JProperty("params",
                                    new Newtonsoft.Json.Linq.JObject(
                                        new Newtonsoft.Json.Linq.JProperty("user", Configuracion.Default.Usuario),
                                        new Newtonsoft.Json.Linq.JProperty("pass", Configuracion.Default.Contr),
                                        new Newtonsoft.Json.Linq.JProperty("RFC", clsGlobales.MiRFC),
                                        new Newtonsoft.Json.Linq.JProperty("pfx_pass", Configuracion.Default.ContraCancela),
                                        new Newtonsoft.Json.Linq.JProperty("pfx_pem", v_pem),
                                        new Newtonsoft.Json.Linq.JProperty("folios",
                                                    new Newtonsoft.Json.Linq.JArray(clsGlobales.rdDocumento["uuid"].ToString())))));
            // Encoded as a single form field like the other requests.
            string data = "q=" + HttpUtility.UrlEncode(v_JSON.ToString());

            return data;
        }

        /// <summary>
        /// Sends the cancellation request and interprets the reply in two guarded phases. A failure
        /// while sending shows a generic message and returns. On retcode 1 the date and signature
        /// from the reply are stored for the document type named by operacion.
        /// </summary>
        private void CancelarITimbre()
        {
            string data, site;
            System.Net.HttpWebRequest request;
            // Building and sending the request share one try, so a missing PEM file and a network
            // failure give the same message.
            try
            {
                data = JsonCancelacion();

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

                request = (HttpWebRequest)WebRequest.Create(Configuracion.Default.Direccion);

                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                Stream stream = request.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
            }
            catch
            {
                MessageBox.Show("Error general al enviar paquete.");
                return;
            }

            // Kept as empty so the outer catch can log whatever raw reply text was read before the
            // failure.
            site = "";
            try
            {
                System.Net.WebResponse resp = request.GetResponse();

                site = (new System.IO.StreamReader(resp.GetResponseStream())).ReadToEnd();

                Newtonsoft.Json.Linq.JObject myobject = Newtonsoft.Json.Linq.JObject.Parse(site);

                // retcode 1 means the request was accepted, but the per-folio outcome is decided
                // below.
                if (myobject["result"].Value<int>("retcode") == 1)
                {
                    try
                    {
                        BitacoraTimbres(String.Format("ACUSE:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["acuse"].ToString()));
                        BitacoraTimbres(String.Format("FECHA:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["fecha"].ToString()));
                        BitacoraTimbres(String.Format("FIRMA:\r\n{0}\r\n\r\n", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["signature"].ToString()));

                        // fecha becomes the cancellation date and signature the seal. An empty
                        // signature is refused by CancelarFactura and CancelarNotaCredito.
                        if (laSolicitud.operacion == "CANCELARNOTA")
                            CancelarNotaCredito(((Newtonsoft.Json.Linq.JObject)myobject["result"])["fecha"].ToString(), ((Newtonsoft.Json.Linq.JObject)myobject["result"])["signature"].ToString());
                        else if (laSolicitud.operacion == "CANCELAR")
                            CancelarFactura(((Newtonsoft.Json.Linq.JObject)myobject["result"])["fecha"].ToString(), ((Newtonsoft.Json.Linq.JObject)myobject["result"])["signature"].ToString());
                        else if (laSolicitud.operacion == "CANCELARPAGOVENTA")
                        {
                            clsPago pago = new clsPago();
                            pago.idPago = laSolicitud.id.ToString();
                            pago.seriePago = laSolicitud.serie;
                            pago.fCancelacionSAT = ((Newtonsoft.Json.Linq.JObject)myobject["result"])["fecha"].ToString();
                            pago.SelloCancelacionSAT = ((Newtonsoft.Json.Linq.JObject)myobject["result"])["signature"].ToString();
                            pago.masivo = false;
                            pago.idUsuario = laSolicitud.usuario;
                            pago.guardarTimbradoCancelacionPagoVenta();
                            BitacoraTimbres(pago.msgRespuesta, true);
                        }
                        else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA")
                        {
                            clsPago pago = new clsPago();
                            pago.idPago = laSolicitud.id.ToString();
                            pago.idPagoMasivo = laSolicitud.id.ToString();
                            pago.seriePago = laSolicitud.serie;
                            pago.fCancelacionSAT = ((Newtonsoft.Json.Linq.JObject)myobject["result"])["fecha"].ToString();
                            pago.SelloCancelacionSAT = ((Newtonsoft.Json.Linq.JObject)myobject["result"])["signature"].ToString();
                            pago.masivo = true;
                            pago.idUsuario = laSolicitud.usuario;
                            pago.guardarTimbradoCancelacionPagoVenta();
                            BitacoraTimbres(pago.msgRespuesta, true);
                        }
                        else
                            MessageBox.Show("Sin procedimiento para esta llamada " + laSolicitud.operacion, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    catch
                    {
                        // Reached when the reply lacks acuse, fecha or signature, or a save
                        // throws. The folio status is then reported: 202, 203 and 205 get the
                        // specific messages below, and any other code is reported as not
                        // satisfactory. If folios.status is missing too, the exception moves on to
                        // the outer catch.
                        if (((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString() == "202")
                            BitacoraTimbres("CFDI previamente cancelado: Código " + ((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString());
                        else if (((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString() == "203")
                            BitacoraTimbres("CFDI no correspondiente al emisor que solicita: Código " + ((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString());
                        else if (((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString() == "205")
                            BitacoraTimbres("CFDI no encontrado, favor de intentar más tarde: Código " + ((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString());
                        else
                            BitacoraTimbres("No satisfactorio: Código " + ((Newtonsoft.Json.Linq.JObject)myobject["result"])["folios"]["status"].ToString());
                    }
                }
                else
                {
                    // The retcode is logged twice, once alone and once inside the formatted error
                    // shown to the user.
                    BitacoraTimbres("Código <> 1 ");
                    BitacoraTimbres(myobject["result"].Value<int>("retcode").ToString());
                    clsGlobalesApp.Bitacora(String.Format("Ha ocurrido un error:\r\nCódigo: {0}\r\nMensaje: {1}", ((Newtonsoft.Json.Linq.JObject)myobject["result"])["retcode"].ToString(), ((Newtonsoft.Json.Linq.JObject)myobject["result"])["error"].ToString()), true);
                }
            }
            catch
            {
                // The raw reply is logged for diagnosis. It is still empty when the failure
                // happened before any reply was read.
                BitacoraTimbres(site);
                MessageBox.Show("Error general al leer respuesta recibida.");
            }
        }

        /// <summary>
        /// Marks an invoice cancelled with the SAT seal and date, records usuario in idempleadob,
        /// and stamps fechab with the database's own clock. An empty seal is refused.
        /// </summary>
        private void CancelarFactura(string fCancelacionSAT, string SelloCancelacionSAT)
        {
            try
            {

                // Prevents marking an invoice cancelled when the PAC returned no signature.
                if (SelloCancelacionSAT == "")
                {
                    clsGlobalesApp.Bitacora("No tiene sello de cancelación SAT.", true);
                    return;
                }



                // The date function is appended as literal SQL rather than as a parameter, so the
                // placeholders stay at five: seal, date, usuario, id, serie.
                String query = "update tblfacturas set baja = 1, timbradoCancelado = 1, sellocancelacionsat = ?, fcancelacionsat = ?, idempleadob = ?";
                
                // "MS Access" uses now(). Any other controlador is sent getdate().
                if (clsConexion.miConexion.controlador == "MS Access")
                    query += ",fechab = now()";
                else
                    query += ",fechab = getdate()";
                
                query += " where id = ? and serie like ?";

                // Argument order follows the placeholders, with the three SET values first and id
                // and serie last.
                if (!ejecutarComandoParametros(query, true, SelloCancelacionSAT, fCancelacionSAT, laSolicitud.usuario, laSolicitud.id, laSolicitud.serie))
                {
                    MessageBox.Show("No se pudo cambiar el estatus de la factura.\r\n\r\n" + query, "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The success message appears only after the UPDATE reported success.
                MessageBox.Show("Se ha cancelado factura correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.", "Cancelación.", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
                MessageBox.Show("Error al afectar factura");
            }
        }

        /// <summary>
        /// Credit-note counterpart of CancelarFactura. It uses the same five-value order but has no
        /// timbradoCancelado column.
        /// </summary>
        private void CancelarNotaCredito(string fCancelacionSAT, string SelloCancelacionSAT)
        {
            try
            {
                if (SelloCancelacionSAT == "")
                {
                    clsGlobalesApp.Bitacora("No tiene sello de cancelación SAT.", true);
                    return;
                }

                // The SET list matches the invoice query apart from the missing timbradoCancelado
                // flag.
                String query = "update tblNotasCredito set baja = 1, "
                                + "sellocancelacionsat = ?, "
                                + "fcancelacionsat = ?, idempleadob = ?";
                if (clsConexion.miConexion.controlador == "MS Access")
                    query += ",fechab = now()";
                else
                    query += ",fechab = getdate()";

                query += " where id = ? and serie like ?";

                if (!ejecutarComandoParametros(query, true, SelloCancelacionSAT, fCancelacionSAT, laSolicitud.usuario, laSolicitud.id, laSolicitud.serie))
                {
                    MessageBox.Show("No se pudo cambiar el estatus de la Nota de Crédito.\r\n\r\n" + query, "No se pudo cambiar el estatus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MessageBox.Show("Se ha cancelado Nota de Crédito correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.", "Cancelación.", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
                MessageBox.Show("Error al afectar Nota de Crédito");
            }
        }

        #endregion

        #region Métodos Genéricos

        /// <summary>
        /// Stores the image in picCBB as JPEG bytes in the archivocbb column of the document's row.
        /// It uses its own connection so a VarBinary parameter can be declared explicitly.
        /// </summary>
        private void Guardar_QRentabla()
        {
            Byte[] imgBTemporal = new Byte[0];

            MemoryStream imagenTemporal = new MemoryStream();

            try
            {
                // JPEG encoding happens before the database work, so a failure here logs and
                // returns without opening a connection.
                picCBB.Image.Save(imagenTemporal, System.Drawing.Imaging.ImageFormat.Jpeg);
                imgBTemporal = imagenTemporal.ToArray();
            }
            catch
            {
                BitacoraTimbres("No se pudo pasar el objeto CBB");
                return;
            }

            string Campo = "";

            // TIMBRARNOTA writes to tblNotasCredito, and every other operation writes to
            // tblfacturas.
            if (laSolicitud.operacion == "TIMBRARNOTA")
                Campo = "update tblNotasCredito set archivocbb = ? where id = ? and serie like ?";
            else
                Campo = "update tblfacturas set archivocbb = ? where id = ? and serie like ?";


            // The connection string is set inside the try so a bad string is reported in the same
            // catch as other failures.
            using (OleDbConnection conn = new OleDbConnection())
            {

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    conn.ConnectionString = clsConexion.miConexion.cadenaConexionBD;
                    conn.Open();

                    OleDbCommand cmd = conn.CreateCommand();

                    cmd.Connection = conn;
                    cmd.CommandText = Campo;

                    // Declaring VarBinary makes the byte array bind as binary data rather than
                    // letting AddWithValue infer the type.
                    OleDbParameter param = new OleDbParameter("?", imgBTemporal);
                    param.OleDbType = OleDbType.VarBinary;
                    cmd.Parameters.Add(param);
                    // Positional binding again: image first, then id, then serie, each null turned
                    // into DBNull.
                    cmd.Parameters.AddWithValue("?", (Object)laSolicitud.id ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("?", (Object)laSolicitud.serie ?? DBNull.Value);

                    cmd.ExecuteNonQuery();

                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    clsGlobalesApp.Bitacora(ex.Message + "\r\n\r\n Error: " + Campo, true);
                }
            }
        }

        /// <summary>
        /// Only for CREARCBB and CREARCBBNOTAS: it regenerates the QR from the document row already
        /// loaded in clsGlobales.rdDocumento and stores it, and disables stamping. Other operations
        /// return at once.
        /// </summary>
        private void Crear_CBB()
        {
            // Disabling btnTimbrar keeps a QR-only request from also stamping the document.
            if (laSolicitud.operacion != "CREARCBB" && laSolicitud.operacion != "CREARCBBNOTAS")
                return;
            else
                btnTimbrar.Enabled = false;

            try
            {
                // The total goes through Convert.ToDecimal and the same ten-plus-six-digit
                // padding, so 1160.5 becomes "0000001160.500000". A DBNull total throws and lands
                // in the catch below.
                picCBB.Image = clsUtilerias.Generar_QR(
                    "?re=" + clsGlobales.MiRFC +
                    "&rr=" + clsGlobales.rdDocumento["rfc"].ToString() +
                    "&tt=" + string.Format("{0:#0000000000.000000}", Convert.ToDecimal(clsGlobales.rdDocumento["total"])) +
                    "&id=" + clsGlobales.rdDocumento["uuid"].ToString());

                // The image is stored only when generation produced one. A null image is only
                // logged.
                if (picCBB.Image != null)
                    Guardar_QRentabla();
                else
                    BitacoraTimbres("QR fallido.");
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al generar QR de la factura." + ex.Message, true);
            }
        }

        #endregion

        /// <summary>
        /// Application.Exit ends the whole application, not just this form, and raises FormClosing,
        /// which notifies the caller.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the shared log viewer so the entries written by this form can be read.
        /// </summary>
        private void btnBitacora_Click(object sender, EventArgs e)
        {
            Telnevo.Modulos.Bitacora.Show();
        }

        /// <summary>
        /// Opens the mail form for the just-stamped document. It copies the request into
        /// frmEnviar's static laSolicitud under the matching ENVIAR operation and loads the
        /// document into clsGlobales first. The mail form is shown only when that load succeeds.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Created before the operation is known. An unsupported operation leaves it unshown.
            nsEnviar.frmEnviar mod = new frmEnviar();
            frmEnviar.laSolicitud.serie = laSolicitud.serie;
            frmEnviar.laSolicitud.id = laSolicitud.id;
            frmEnviar.laSolicitud.usuario = laSolicitud.usuario;

            // Invoices and credit notes are loaded by type alone, and payments also pass serie and
            // id to ConsultarDocumento.
            if (laSolicitud.operacion == "TIMBRARFACTURA")
            {
                frmEnviar.laSolicitud.operacion = "ENVIARFACTURA";
                if (!clsGlobales.ConsultarDocumento("FACTURA"))
                    return;
            }
            else if (laSolicitud.operacion == "TIMBRARNOTA")
            {
                frmEnviar.laSolicitud.operacion = "ENVIARNOTACREDITO";
                if (!clsGlobales.ConsultarDocumento("NOTACREDITO"))
                    return;
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOVENTA")
            {
                frmEnviar.laSolicitud.operacion = "ENVIARPAGOVENTA";
                if (!clsGlobales.ConsultarDocumento("PAGOVENTA", laSolicitud.serie, laSolicitud.id))
                    return;
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOFACTURA")
            {
                frmEnviar.laSolicitud.operacion = "ENVIARPAGOFACTURA";
                if (!clsGlobales.ConsultarDocumento("PAGOFACTURA", laSolicitud.serie, laSolicitud.id))
                    return;
            }
            else if (laSolicitud.operacion == "TIMBRARPAGOMASIVOVENTA")
            {
                // Reloads the mass payment detail into dtPagoMasivo before the document query, as
                // Load does.
                frmEnviar.laSolicitud.operacion = "ENVIARPAGOMASIVOVENTA";
                clsPago pago = new clsPago();
                pago.consultarPagoMasivo(laSolicitud.serie, laSolicitud.id, clsGlobales.dtPagoMasivo);
                if (!clsGlobales.ConsultarDocumento("PAGOMASIVOVENTA", laSolicitud.serie, laSolicitud.id))
                    return;
            }
            else
            {
                clsGlobalesApp.Bitacora("Al intentar enviar. Sin llamada para este argumento. " + laSolicitud.operacion, true);
                return;
            }

            // Shown modeless, so this form stays usable behind it.
            mod.Show();
        }

        /// <summary>
        /// Runs on every close, including through Application.Exit. AUPAGOS callers get the
        /// delegate call and any other origin gets message 12, whatever operation ran.
        /// </summary>
        private void frmTimbrar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (laSolicitud.moduloOrigen == "AUPAGOS")
                AddItemCallback();
            else
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(12);
        }

        /// <summary>
        /// Copies the request, including corte and caja, into frmPago's static laSolicitud and
        /// shows that form modeless.
        /// </summary>
        private void btnPago_Click(object sender, EventArgs e)
        {
            nsEnviar.frmPago mod = new frmPago();

            frmPago.laSolicitud.operacion = laSolicitud.operacion;
            frmPago.laSolicitud.serie = laSolicitud.serie;
            frmPago.laSolicitud.id = laSolicitud.id;
            frmPago.laSolicitud.usuario = laSolicitud.usuario;
            frmPago.laSolicitud.corte = laSolicitud.corte;
            frmPago.laSolicitud.caja = laSolicitud.caja;
            mod.Show();
        }

        /// <summary>
        /// Handler of the cancel panel's button. Like btnTimbrar_Click it dispatches on operacion,
        /// but it uses the 2018 cancellation service for "Facture Hoy" and passes the current
        /// user's e-mail as the receptor address.
        /// </summary>
        private void btnTimbrarCancelar_Click(object sender, EventArgs e)
        {
            // Disabled first to prevent a second cancellation request, and not re-enabled here.
            btnTimbrarCancelar.Enabled = false;

            // Logs the UUID before any check, so an empty value is recorded too.
            BitacoraTimbres("UUID: " + clsGlobales.rdDocumento["uuid"].ToString());

            if (laSolicitud.operacion == "CANCELAR")
            {

                if (clsGlobales.rdDocumento["uuid"].ToString() == "")
                {
                    BitacoraTimbres("Factura no contiene UUID válido.", true);
                    return;
                }

                // Any other PAC uses the JSON cancellation with the PEM file.
                if (Configuracion.Default.PAC == "Facture Hoy")
                    cancelar2018FactureHoy(clsGlobales.s_Usuario.Correo);
                else
                    CancelarITimbre();

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }
            else if (laSolicitud.operacion == "CANCELARNOTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "")
                {
                    BitacoraTimbres("Factura no contiene UUID válido.", true);
                    return;
                }

                // Credit notes have no JSON cancellation path here; with any other PAC the attempt
                // is only logged.
                if (Configuracion.Default.PAC == "Facture Hoy")
                    cancelar2018FactureHoy(clsGlobales.s_Usuario.Correo);
                else
                    BitacoraTimbres("Sin procedimiento para este PAC.");

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }
            else if (laSolicitud.operacion == "CANCELARPAGOVENTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "")
                {
                    BitacoraTimbres("Factura no contiene UUID válido.", true);
                    return;
                }

                if (Configuracion.Default.PAC == "Facture Hoy")
                    cancelar2018FactureHoy(clsGlobales.s_Usuario.Correo);
                else
                    CancelarITimbre();

                // Payment cancellations send code 11, the same code as credit notes.
                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }
            else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "")
                {
                    BitacoraTimbres("Factura no contiene UUID válido.", true);
                    return;
                }

                if (Configuracion.Default.PAC == "Facture Hoy")
                    cancelar2018FactureHoy(clsGlobales.s_Usuario.Correo);
                else
                    CancelarITimbre();

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }
            else if (laSolicitud.operacion == "ACUSECANCELACION")
            {
                BitacoraTimbres("Preparando para solicitar acuse. " + Configuracion.Default.PAC);
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;

                if (Configuracion.Default.PAC == "Facture Hoy")
                    RecuperarAcuseCancelacion();
                else
                    BitacoraTimbres("Sin procedimiento para este PAC.");

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(10);
                return;
            }
            else if (laSolicitud.operacion == "ACUSECANCELACIONNOTA")
            {
                if (clsGlobales.rdDocumento["uuid"].ToString() == "") return;
                if (Configuracion.Default.PAC == "Facture Hoy")
                    RecuperarAcuseCancelacion();
                else
                    BitacoraTimbres("Sin procedimiento para este PAC.");

                clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(11);
                return;
            }
            else
                BitacoraTimbres("Al intentar timbrar cancelación. Sin procedimiento para esta llamada " + laSolicitud.operacion);
        }

        #region  facturahoy 2018 ws

        /// <summary>
        /// Cancels through CancelarCFDI by sending the full stamped XML file, the certificate, the
        /// base64 key, the service number and the given e-mail. On success the current local time
        /// and base64 acknowledgement are stored for the document type named by operacion.
        /// </summary>
        private void cancelar2018FactureHoy(String correoReceptor)
        {

			byte[] archivoCer = cfd.obtenerArchivoCER();

			MemoryStream memory = FileToMemory(RutaArchivoXML);

            // An unreadable XML file ends the method quietly. FileToMemory has already logged the
            // reason.
            if (memory == null) return;

            byte[] datos = memory.ToArray();

			byte[] archivoBinarioKey = obtenerArchivoKey();
			// The PKCS#8 key bytes are sent as base64 text, and certificate and XML as raw bytes.
			string llaveEncoded = Convert.ToBase64String(archivoBinarioKey);

			nsEnviar.FHCancelar2018.WsCancelacionCFDI33 servicio = new nsEnviar.FHCancelar2018.WsCancelacionCFDI33();

            nsEnviar.FHCancelar2018.wsResponseCancelacionBO respuesta;
			
			// The service number again comes from Direccion through Convert.ToInt32.
			respuesta = servicio.CancelarCFDI(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion),datos, archivoCer, llaveEncoded, correoReceptor);

			// Both conditions must hold: no error flag and codigoError 0.
			if (!respuesta.isError && respuesta.codigoError == 0)
			{
				String dateTest1 = DateTime.Now.ToString();

				BitacoraTimbres("Cancelación exitosa.\r\n" + dateTest1 + "\r\n" + respuesta.acuse[0].ToString());
				BitacoraTimbres("<<Acuse>>\r\n" + Convert.ToBase64String(respuesta.acuse));
				BitacoraTimbres(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1));

				// Guardar en archivo
				try
				{
					File.WriteAllBytes(clsGlobales.RutaOpciones + "\\acuse.xml", respuesta.acuse);
				}
				catch (Exception ex)
				{
					BitacoraTimbres("No se pudo guardar en archivo XML respuesta.\r\n" + ex.Message);
				}

				// Same dispatch as in CancelarFactureHoy, with the acknowledgement stored as the
				// seal.
				if (laSolicitud.operacion == "CANCELARNOTA")
				{
					CancelarNotaCredito(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1), Convert.ToBase64String(respuesta.acuse));
				}
				else if (laSolicitud.operacion == "CANCELAR")
				{
					CancelarFactura(String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1), Convert.ToBase64String(respuesta.acuse));
				}
				else if (laSolicitud.operacion == "CANCELARPAGOVENTA")
				{
					clsPago pago = new clsPago();
					pago.idPago = laSolicitud.id.ToString();
					pago.seriePago = laSolicitud.serie;
					pago.fCancelacionSAT = String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1);
					pago.SelloCancelacionSAT = Convert.ToBase64String(respuesta.acuse);
					pago.masivo = false;
					pago.idUsuario = laSolicitud.usuario;
					pago.guardarTimbradoCancelacionPagoVenta();
					BitacoraTimbres(pago.msgRespuesta, true);
				}
				else if (laSolicitud.operacion == "CANCELARPAGOMASIVOVENTA")
				{
					clsPago pago = new clsPago();
					pago.idPago = laSolicitud.id.ToString();
					pago.idPagoMasivo = laSolicitud.id.ToString();
					pago.seriePago = laSolicitud.serie;
					pago.fCancelacionSAT = String.Format("{0:dd/MM/yyyy HH:mm:ss}", dateTest1);
					pago.SelloCancelacionSAT = Convert.ToBase64String(respuesta.acuse);
					pago.masivo = true;
					pago.idUsuario = laSolicitud.usuario;
					pago.guardarTimbradoCancelacionPagoVenta();
					BitacoraTimbres(pago.msgRespuesta, true);
				}
				else
					MessageBox.Show("Sin procedimiento para esta llamada " + laSolicitud.operacion, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				String errorRespuesta = "Respuesta PAC:\r\n" + respuesta.mensaje;
				clsGlobalesApp.Bitacora(errorRespuesta, true);
			}


		}

		/// <summary>
		/// Loads the CSD private key and returns its PKCS#8 bytes. On any failure it returns an
		/// empty array after logging, so callers go on and send that empty key.
		/// </summary>
		private byte[] obtenerArchivoKey()
        {
            byte[] bytesSalida = new byte[0];

            try
            {
                string archivoKey;

                // The key file location depends on the database driver: "MS Access" uses
                // RutaArchivos\sat with the name from tblopnfacturas, and any other driver uses
                // RutaOpciones\Archivo.key.
                if (clsConexion.miConexion.controlador == "MS Access")
                    archivoKey = clsGlobales.RutaArchivos + @"\sat\" + Configuracion.Default.ArchivoKeyAccess;
                else
                    archivoKey = clsGlobales.RutaOpciones + @"\Archivo.key";

                // The encrypted PKCS#8 file is opened with the password from tblopnfacturas, then
                // exported again with GetPkcs8.
                Chilkat.PrivateKey privKey = new Chilkat.PrivateKey();
                privKey.LoadPkcs8EncryptedFile(archivoKey, clsGlobales.contrasenaKey);
                bytesSalida = privKey.GetPkcs8();
            }
            catch (Exception ex)
            {
                BitacoraTimbres("Al intentar obtener llave. " + ex.Message);
            }

            // Starts as an empty array so the failure path still returns a value and never null.
            return bytesSalida;
        }

        #endregion

        #region "FactureHoy 2018 Webservices Cancelaciones"

        /// <summary>
        /// Sends an acceptance for the UUID typed in txtUUID, on behalf of the issuer's own RFC.
        /// </summary>
        private void btnAceptarCancelacion_Click(object sender, EventArgs e)
        {
            aceptarRechazarCancelacion(true, txtUUID.Text, clsGlobales.MiRFC);
        }

        /// <summary>
        /// Answers a pending cancellation request for one UUID with "Aceptacion" or "Rechazo". It
        /// shows the PAC message and, when raw reply bytes come back, logs them and saves them as
        /// PETCION_&lt;uuid&gt;.XML under RutaArchivos.
        /// </summary>
        private void aceptarRechazarCancelacion(Boolean aceptar, String elUUID, String RFC)
        {
            nsEnviar.FHCancelar2018.uuid unUUID = new nsEnviar.FHCancelar2018.uuid();
            unUUID.uuid1 = elUUID;

            // Only these two answer strings are produced, one for each button.
            if (aceptar)
                unUUID.respuesta = "Aceptacion";
            else
                unUUID.respuesta = "Rechazo";

            // The service takes an array, but exactly one UUID is answered per call.
            nsEnviar.FHCancelar2018.uuid[] uuidEjemplo = new nsEnviar.FHCancelar2018.uuid[] { unUUID };

            byte[] archivoCer = cfd.obtenerArchivoCER();

            byte[] archivoBinarioKey = obtenerArchivoKey();

            string llaveEncoded = Convert.ToBase64String(archivoBinarioKey);

            nsEnviar.FHCancelar2018.WsCancelacionCFDI33 servicio = new nsEnviar.FHCancelar2018.WsCancelacionCFDI33();

            nsEnviar.FHCancelar2018.wsResponseAceptaRechazoBO respuesta = servicio.AceptarRechazarCancelacion(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), RFC, archivoCer, llaveEncoded, uuidEjemplo);

            // The PAC message is always shown, even when the reply carries no data.
            BitacoraTimbres(respuesta.mensaje, true);

            if (respuesta.respuesta != null)
            {
                String resp = System.Text.Encoding.Default.GetString(respuesta.respuesta);

                BitacoraTimbres(resp);

                // The file name uses txtUUID.Text, which both callers also pass as elUUID, so name
                // and answered UUID match.
                File.WriteAllBytes(clsGlobales.RutaArchivos + "\\PETCION_" + txtUUID.Text + ".XML", respuesta.respuesta);
            }
        }

        /// <summary>
        /// Sends the stamped XML file to ObtieneStatusCFDI. It logs the PAC message and shows the
        /// decoded reply in a message box. A missing file ends it quietly after FileToMemory logs
        /// the reason.
        /// </summary>
        private void obtenerEstatusCancelacion(string laRutaArchivoXML)
        {
            // Convertir archivo a memoria 
            MemoryStream memory = FileToMemory(laRutaArchivoXML);

            // null comes from FileToMemory when the XML path is unreadable or was never set for
            // this operation.
            if (memory == null) return;

            byte[] datos = memory.ToArray();

            nsEnviar.FHCancelar2018.WsCancelacionCFDI33 servicio = new nsEnviar.FHCancelar2018.WsCancelacionCFDI33();

            nsEnviar.FHCancelar2018.wsResponseStatusBO respuesta = servicio.ObtieneStatusCFDI(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), datos);

            // The message is only logged, while the detailed reply below is also shown on screen.
            BitacoraTimbres(respuesta.mensaje);

            if (respuesta.respuesta != null)
            {
                String resp = System.Text.Encoding.Default.GetString(respuesta.respuesta);

                BitacoraTimbres(resp, true);
            }
        }

        /// <summary>
        /// Sends a rejection for the UUID typed in txtUUID, on behalf of the issuer's own RFC.
        /// </summary>
        private void btnRechazarCancelacion_Click(object sender, EventArgs e)
        {
            aceptarRechazarCancelacion(false, txtUUID.Text, clsGlobales.MiRFC);
        }

        /// <summary>
        /// Asks the PAC for cancellation requests pending for the given RFC. It shows the PAC
        /// message and logs the decoded list. The certificate and key are loaded, but only
        /// credentials, service number and RFC are passed to ObtienePeticionesPendientes.
        /// </summary>
        private void obtenerPeticionesPendientes(String RFCReceptor)
        {
            byte[] archivoCer = cfd.obtenerArchivoCER();

            byte[] archivoBinarioKey = obtenerArchivoKey();

            string llaveEncoded = Convert.ToBase64String(archivoBinarioKey);

            nsEnviar.FHCancelar2018.WsCancelacionCFDI33 servicio = new nsEnviar.FHCancelar2018.WsCancelacionCFDI33();

            // The call carries the service number from Direccion, so a non-numeric value throws
            // before any request is made.
            nsEnviar.FHCancelar2018.wsResponsePendientesBO respuesta = servicio.ObtienePeticionesPendientes(Configuracion.Default.Usuario, Configuracion.Default.Contr, Convert.ToInt32(Configuracion.Default.Direccion), RFCReceptor);

            clsGlobalesApp.Bitacora(respuesta.mensaje, true);

            // The pending list arrives as bytes and is decoded with the system's default code page
            // before logging.
            if (respuesta.pendientes != null)
            {
                String resp = System.Text.Encoding.Default.GetString(respuesta.pendientes);

                clsGlobalesApp.Bitacora(resp);
            }
        }

        /// <summary>
        /// Pending requests are always queried for the issuer's own RFC.
        /// </summary>
        private void btnPeticionesPendientes_Click(object sender, EventArgs e)
        {
            obtenerPeticionesPendientes(clsGlobales.MiRFC);
        }

        /// <summary>
        /// Uses the XML path chosen in Load for the current operation.
        /// </summary>
        private void btnObtenerEstatusCancelacion_Click(object sender, EventArgs e)
        {
            obtenerEstatusCancelacion(RutaArchivoXML);
        }

        #endregion

    }
}

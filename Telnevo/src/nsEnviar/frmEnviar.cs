using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using dbs = Telnevo.Conexiones.clsConexion;
using maf = Telnevo.Facturas;
using msc = Telnevo.Modulos;
using utl = Telnevo.Utilerias.clsUtilerias;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Net;
using System.Net.Mail;
using Telnevo;
using Telnevo.Utilerias;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using utla = Telnevo.Utilerias.clsUtileriasApp;

namespace nsEnviar
{
    public partial class frmEnviar : Form
    {
        //Delegado para cargar XML traido de .NET a memoria
        public AddItemDelegateEnviar AddItemCallback;

        //Para recibir solicitud general de módulo origen (Argumentos de inicio y propiedades del módulo origen)
        public static Telnevo.Utilerias.clsSolicitudModulo laSolicitud = new Telnevo.Utilerias.clsSolicitudModulo();
        
        //Para procesar operaciones generales y específicas de reportes
        static Telnevo.Reportes.clsRptDocumento rptDocumento = new Telnevo.Reportes.clsRptDocumento();

        #region EVENTOS

    /// <summary>
    /// Builds only the designer controls; all data loading waits for the Load event, so laSolicitud
    /// and the clsGlobales values it reads must be set before the form is shown.
    /// </summary>
    public frmEnviar()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs the whole preparation phase: icons and logo first, then the sender data, then one
    /// branch per laSolicitud.operacion. A branch that fails returns early and leaves the form open
    /// with whatever fields were already filled.
    /// </summary>
    private void frmEnviar_Load(object sender, EventArgs e)
    {
            // Nothing resets the wait cursor automatically, so each early return below sets it
            // back to Default by hand.
            Cursor.Current = Cursors.WaitCursor;
            // The designer title "Enviar correo" is replaced by "Enviar " followed by whatever
            // utla.obtenerVersionApp returns.
            this.Text = "Enviar " + utla.obtenerVersionApp;

            // Icons load before any document work; a missing icon file only shows a message box
            // and loading goes on.
            cargarIconos();

            //Cargar logo de MI EMPRESA
            try
            {
                //No hubo error al cargar lo almacenado
                pbLogo.Image = (Image)clsGlobales.MiLogotipo;
            }
            catch
            {
                //Hubo error al cargar lo almacenado o no existe este valor
                clsGlobalesApp.Bitacora("Error al intentar cargar Logotipo en objeto imagen.");
            }

            //Cargar datos de correo del usuario
            if(!Obtener_DatosUsuario()){
                // If the sender data cannot be loaded, the whole application exits, not just this
                // form, and no operation branch runs.
                Cursor.Current = Cursors.Default;
                Application.Exit();
                return;
            }

            //Validar que hayan cargado argumentos de llamada
            if (clsGlobales.Argumentos.Length < 2)
            {
                //Hubo error, no se obtuvieron los argumentos para ver el documento, 
                //indicando que no se sabe la procedencia o forma de terminar este proceso.
                Cursor.Current = Cursors.Default;
                // With fewer than two entries in clsGlobales.Argumentos, the form stays open with
                // only the sender address and message text filled; no document is prepared.
                return;
            }


            //Determinar instrucciones por cada procedencia posible
            // Todo éxito en la fase de carga, se da pié a la fase de transacción, si hay problema se rompe la cadena.
            if (laSolicitud.operacion == "ENVIARCOTIZACION")
            {
                //creación de cotización
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                if (!prepararEnvioCotizacion(rptDocumento.nombreArchivoDocumento))
                {
                    // When the screen fields cannot be read from clsGlobales.rdDocumento, the
                    // quotation PDF is not generated in this run.
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //generar PDF
                rptDocumento.crearDocumentoPDF("COTIZACION");

                
            }
            else if (laSolicitud.operacion == "ENVIARVENTA")
            {
                //creación de venta
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                if (!prepararEnvioVenta(rptDocumento.nombreArchivoDocumento))
                {
                    // Same early exit as the quotation branch: no PDF is created for the sale when
                    // its fields fail to load.
                    Cursor.Current = Cursors.Default;
                    return;
                }


                //generar PDF
                rptDocumento.crearDocumentoPDF("VENTA");
            }
            else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
            {
                //creación de nota de crédito
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                if (!prepararEnvioNotaCredito(rptDocumento.nombreArchivoDocumento))
                {
                    // For a credit note, the early exit skips both the XML write and the PDF
                    // generation.
                    Cursor.Current = Cursors.Default;
                    return;
                }

                    // The credit note writes its XML file first and builds the PDF after; the
                    // invoice branch below does the reverse. The true/false result of
                    // CargarXMLTimbrado is not checked, so the PDF step runs either way.
                    CargarXMLTimbrado(clsGlobales.RutaArchivos + "\\notascredito\\" + rptDocumento.nombreArchivoXML, "NOTACREDITO");

                    //generar PDF
                    rptDocumento.crearDocumentoPDF("NOTACREDITO");
            }
            else if (laSolicitud.operacion == "ENVIARFACTURA")
            {
                //creación de factura
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                if (!prepararEnvioFactura(rptDocumento.nombreArchivoDocumento))
                {
                    // An invoice whose fields fail to load gets neither a PDF nor an XML file in
                    // this run.
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //generar PDF
                rptDocumento.crearDocumentoPDF("FACTURA");

                    // Writes the invoice XML from the "xml" column of clsGlobales.rdDocumento into
                    // the facturas folder under rptDocumento.nombreArchivoXML, after the PDF step.
                    CargarXMLTimbrado(clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoXML, "FACTURA");
            }
            else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
            {
                //crear pago de una operaciòn Venta
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                PreparaPagoVenta();
            }
            else if (laSolicitud.operacion == "ENVIARPAGOFACTURA")
            {
                //crear pago de una operación Factura
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                PreparaPagoFactura();
            }
            else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA")
            {
                //crear pago de una operación Venta
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                PreparaPagoMasivo();
            }
            else if (laSolicitud.operacion == "ENVIARSOPORTE")
            {
                // The support request uses a fixed recipient and subject. rptDocumento is not
                // initialized for it, and SendEmail adds no attachments for this operation.
                txtCorreoPara.Text = "soporte@pos-producto.example";
                txtTitulo.Text = "Solicitud de soporte";
            }
            else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
            {
                // The report operations clear the recipient and expose the second attachment
                // button relabelled XLS. Their files come from laSolicitud.adjunto1 and adjunto2,
                // not from rptDocumento.
                txtCorreoPara.Text = "";
                txtTitulo.Text = "Reporte de facturas y notas de crédito.";
                btnAdjunto2.Visible = true;
                btnAdjunto2.Text = "XLS";
            }
            else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS")
            {
                txtCorreoPara.Text = "";
                // The subject wording follows the global clsGlobales.N_Ventas value.
                txtTitulo.Text = "Reporte de Pagos a " + clsGlobales.N_Ventas;
                btnAdjunto2.Visible = true;
                btnAdjunto2.Text = "XLS";
            }
            else if (laSolicitud.operacion == "ABRIRPDFPAGOVENTA")
            {
                //recibir pago para reimpresión
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                PreparaPagoVenta();

                //Abrir PDF correspondiente
                try
                {
                    // Reprint path: PreparaPagoVenta has already tried to rebuild the XML and PDF.
                    // The PDF under PAGOS is then opened with the shell's default program, and the
                    // form closes without sending anything.
                    string pdfapagar = clsGlobales.RutaArchivos + "\\PAGOS\\" + rptDocumento.nombreArchivoDocumento;

                    // Any failure to start the file is swallowed by the empty catch, and the form
                    // still closes.
                    System.Diagnostics.Process.Start(pdfapagar);
                }
                catch { }

                // Close inside Load ends the form, but this method still runs on to its last line
                // and resets the cursor.
                Close();

            }
            else if (laSolicitud.operacion == "ABRIRPDFPAGOMASIVOVENTA")
            {
                //recibir pago para reimpresión
                rptDocumento.init(laSolicitud.operacion, laSolicitud.serie, laSolicitud.id);
                
                //definir propiedades de la interfaz
                PreparaPagoMasivo();

                //Abrir PDF correspondiente
                try
            {
                // Same reprint flow for a bulk payment, using PreparaPagoMasivo and the same PAGOS
                // folder.
                string pdfapagar = clsGlobales.RutaArchivos + "\\PAGOS\\" + rptDocumento.nombreArchivoDocumento;

                System.Diagnostics.Process.Start(pdfapagar);
                }
                catch { }

                Close();
                
            }
            else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA")
            {
                //Crear objeto venta para obtener todos los pagos
                Telnevo.Ventas.clsVenta myventa = new Telnevo.Ventas.clsVenta();
                // The sale is loaded by id alone; if loading fails, the form closes before any
                // field is set.
                if (!myventa.cargarVenta(laSolicitud.id))
                {
                    Close();
                    return;
                }

                // Recipient and client name come from the loaded sale object here, not from
                // clsGlobales.rdDocumento.
                txtCorreoPara.Text = myventa.correo;
                lblCliente.Text = myventa.nombreCliente;
                // txtTitulo starts empty from the designer, so a referencia of "R-7" gives the
                // subject "R-7 " with a trailing space.
                txtTitulo.Text = myventa.referencia + " " + txtTitulo.Text;
                // The label is built by hand, for example id 42 gives "VENTA_42". The Crystal
                // button is hidden because btnReporte_Click has no branch for this operation.
                lblDocumento.Text = "VENTA_" + laSolicitud.id;
                btnReporte.Visible = false;

            }
            else if (laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
            {
                //Crear objeto factura para obtener todos los pagos
                Telnevo.Facturas.clsFactura myfactura = new Telnevo.Facturas.clsFactura();
                // Invoices are looked up by serie and id together; on failure the form closes.
                if (!myfactura.cargarFactura(laSolicitud.serie, laSolicitud.id))
                {
                    Close();
                    return;
                }

                txtCorreoPara.Text = myfactura.correo;
                lblCliente.Text = myfactura.nombreCliente;
                txtTitulo.Text = myfactura.referencia + " " + txtTitulo.Text;
                // Serie and id are joined with no separator: serie "A" and id 15 give
                // "FACTURA_A15".
                lblDocumento.Text = "FACTURA_" + laSolicitud.serie + laSolicitud.id;
                btnReporte.Visible = false;

            }
            else
            {
                // An unknown operation is only passed to Bitacora; the form stays open with the
                // sender data and no document.
                clsGlobalesApp.Bitacora("Load: No existe procedimiemto para este argumento:" + laSolicitud.operacion, true);
            }

            // Reached by every branch that does not return early, including the reprint branches
            // that already called Close.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region FUNCIONES Y PROCEDIMIENTOS

        /// <summary>
        /// Turns any value into text and doubles each single quote so it can sit inside a quoted
        /// SQL literal: "it's" becomes "it''s". Convert.ToString turns null into an empty string.
        /// </summary>
        private static string sqlTexto(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Keeps only the characters for which char.IsDigit is true, so "12-a3" becomes "123", and
        /// a null or digit-free value becomes an empty string.
        /// </summary>
        private static string sqlNumero(object valor)
        {
            return new string(Convert.ToString(valor).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Takes the XML text from the "xml" column of the current clsGlobales.rdDocumento row,
        /// passes it to clsCFD33 with laSolicitud's serie and id, then writes it to laRuta. Returns
        /// true only when every step finishes; any exception is logged with the path and returns
        /// false.
        /// </summary>
        private bool CargarXMLTimbrado(string laRuta, string documento)
        {
            clsGlobalesApp.Bitacora("Ruta: " + laRuta);

            // The second attachment button is shown before the attempt, so it stays visible even
            // when a later step fails.
            btnAdjunto2.Visible = true;

            try
            {
                // An empty xml column is only logged; processing goes on, and the empty text is
                // still written unless an earlier step throws.
                if (clsGlobales.rdDocumento["xml"].ToString() == "")
                {
                    clsGlobalesApp.Bitacora("\r\nError, XML timbrado de tabla vacío.", false);
                }

                Telnevo.Facturas.clsCFD33 mcFactura = new Telnevo.Facturas.clsCFD33();
                // Any document value other than "FACTURA" is read as a credit note; Load passes
                // only "FACTURA" and "NOTACREDITO".
                if (documento == "FACTURA")
                {
                    mcFactura.LeerXMLFactura(laSolicitud.serie, laSolicitud.id, clsGlobales.rdDocumento["xml"].ToString());

                }else{
                    mcFactura.LeerXMLNotaCredito(laSolicitud.serie, laSolicitud.id, clsGlobales.rdDocumento["xml"].ToString());
                }

                // WriteAllText overwrites an existing file at laRuta, and it throws if the folder
                // does not exist, which lands in the catch below.
                System.IO.File.WriteAllText(laRuta, clsGlobales.rdDocumento["xml"].ToString());


                return true;
            
            }catch(Exception ex){
                clsGlobalesApp.Bitacora("No se pudo cargar XML de tabla en archivo.\r\n" + laRuta + "\r\n" + ex.Message, false);
            }

            return false;
        }

        /// <summary>
        /// Re-reads the payment from PAGOS_VENTAS by id and serie and writes the cadenaxml column
        /// of the first matching row to laRuta. It replaces clsGlobales.rdDocumento with the new
        /// reader, so anything that reads rdDocumento afterwards sees this payment row instead of
        /// the document loaded before.
        /// </summary>
        private bool CargarXMLPagoTimbrado(string laRuta)
        {
            clsGlobalesApp.Bitacora("Ruta: " + laRuta);

            btnAdjunto2.Visible = true;
            // The id is cut down to digits and the serie has its quotes doubled before
            // concatenation. Serie is compared with LIKE, so a % or _ inside it matches as a
            // pattern. For id "15" and serie "P" the condition reads id = 15 and serie like 'P'.
            string laConsulta = "select * from PAGOS_VENTAS where id = " + sqlNumero(laSolicitud.id) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'";
            try
            {
                clsGlobales.rdDocumento = new DataTableReader(dbs.GetData4(laConsulta));
                // Only the first row counts: the loop returns true on its first pass, so later
                // rows are never read.
                while(clsGlobales.rdDocumento.Read()){
                    // An empty cadenaxml is only logged, and an empty file is still written.
                    if (clsGlobales.rdDocumento["cadenaxml"].ToString() == "")
                    {
                        clsGlobalesApp.Bitacora("\r\nError, XML de pago timbrado de tabla vacío.", false);
                    }

                    System.IO.File.WriteAllText(laRuta, clsGlobales.rdDocumento["cadenaxml"].ToString());

                    return true;
                }
                // Reached only when the query returned no rows.
                clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos.", false);

            }
            catch (Exception ex)
            {
                // An exception is logged together with the exact SQL text that was run.
                clsGlobalesApp.Bitacora("No se pudo cargar pago XML de tabla en archivo.\r\n\r\n" + ex.Message + "\r\n" + laConsulta, false);
            }

            return false;
        }

        /// <summary>
        /// Same as CargarXMLPagoTimbrado but matches rows by idPagoMasivo, so several payments can
        /// share the key; only the first returned row's cadenaxml is written, and rdDocumento is
        /// replaced the same way.
        /// </summary>
        private bool CargarXMLPagoMasivoTimbrado(string laRuta)
        {
            clsGlobalesApp.Bitacora("Ruta: " + laRuta);

            btnAdjunto2.Visible = true;
            string laConsulta = "select * from PAGOS_VENTAS where idPagoMasivo = " + sqlNumero(laSolicitud.id) + " and serie like '" + sqlTexto(laSolicitud.serie) + "'";
            try
            {
                clsGlobales.rdDocumento = new DataTableReader(dbs.GetData4(laConsulta));
                while (clsGlobales.rdDocumento.Read())
                {
                    if (clsGlobales.rdDocumento["cadenaxml"].ToString() == "")
                    {
                        clsGlobalesApp.Bitacora("\r\nError, XML de pago masivo timbrado de tabla vacío.", false);
                    }

                    System.IO.File.WriteAllText(laRuta, clsGlobales.rdDocumento["cadenaxml"].ToString());

                    return true;
                }
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("No se pudo cargar pago masivo XML de tabla en archivo.\r\n\r\n" + ex.Message + "\r\n" + laConsulta, false);
            }

            // Unlike the single-payment loader, this message is logged both when no row matched
            // and after an exception.
            clsGlobalesApp.Bitacora("\r\nNo se pudo leer cadena XML de tabla de Pagos masivos.", false);

            return false;
        }

        /// <summary>
        /// Copies the user's address into the read-only sender box and the user's saved text into
        /// the body, replacing the designer's default message.
        /// </summary>
        private bool Obtener_DatosUsuario()
        {
            txtCorreoDe.Text = clsGlobales.s_Usuario.Correo;
            txtMensaje.Text = clsGlobales.s_Usuario.msgCorreo;

            return true;
        }

        /// <summary>
        /// Loads four icons from IMAGENES\ICONOS under clsGlobales.rutaAplicacion. All four share
        /// one try, so the first missing file stops the rest and shows a single message.
        /// </summary>
        private void cargarIconos() {
            try
                {
                    btnEnviar.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\IMAGENES\\ICONOS\\correo.ico");
                    btnCerrar.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\IMAGENES\\ICONOS\\CERRAR.ico");
                    btnConfig.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\IMAGENES\\ICONOS\\herramienta.ico");
                    btnAbrirPDF.Image = Image.FromFile(clsGlobales.rutaAplicacion + "\\IMAGENES\\ICONOS\\pdf.ico");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Al cargar Iconos");
                }
        }

        /// <summary>
        /// Prepares a single payment in a fixed order: screen fields, then the XML file, then
        /// rptDocumento's payment data, then the PDF. prepararEnvioPagoVenta must run first because
        /// it reads referencia from clsGlobales.rdDocumento, which CargarXMLPagoTimbrado then
        /// replaces.
        /// </summary>
        private void PreparaPagoVenta()
        {
            //definir propiedades de la interfaz
            if (!prepararEnvioPagoVenta(rptDocumento.nombreArchivoDocumento))
            {
                // If the fields fail to load, it stops here, so neither the XML nor the PDF is
                // written.
                Cursor.Current = Cursors.Default;
                return;
            }

            //Cargar cadena XML del PAGO de la tabla al archivo solo si ruta y nombre no esta vacío
            CargarXMLPagoTimbrado(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML );

                //imprimirPagoVenta -> recibir valores generales y trasladarlos a variables de clase y verificarlas
                rptDocumento.imprimirPagoVenta();

                //generar PDF
                rptDocumento.guardarDocumentoPDF("PAGOVENTA");
        }

        /// <summary>
        /// Same sequence as PreparaPagoVenta, including the PAGOVENTA key and imprimirPagoVenta;
        /// only the screen preparation method and its log text differ.
        /// </summary>
        private void PreparaPagoFactura()
        {
            //definir propiedades de la interfaz del pago
            if (!prepararEnvioPagoFactura(rptDocumento.nombreArchivoDocumento))
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            //Cargar cadena XML del PAGO de la tabla al archivo solo si ruta y nombre no esta vacío
            CargarXMLPagoTimbrado(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);

            //imprimirPagoVenta -> recibir valores generales y trasladarlos a variables de clase y verificarlas
            rptDocumento.imprimirPagoVenta();

            //generar PDF
            rptDocumento.guardarDocumentoPDF("PAGOVENTA");
        }

        /// <summary>
        /// Bulk payment sequence: fields, XML by idPagoMasivo, then imprimirPagoMasivo fed from
        /// clsGlobales.dtPagoMasivo, then the PDF saved under the PAGOMASIVOVENTA key.
        /// </summary>
        private void PreparaPagoMasivo()
        {
            //definir propiedades de la interfaz
            if (!prepararEnvioPagoMasivoVenta(rptDocumento.nombreArchivoDocumento))
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            //Cargar cadena XML del PAGO de la tabla al archivo solo si ruta y nombre no esta vacío
            CargarXMLPagoMasivoTimbrado(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);

            //imprimirPagoMasivo -> cargar pagos desde tabla a puerto de salida para reporte
            rptDocumento.imprimirPagoMasivo(clsGlobales.dtPagoMasivo);

            //generar PDF
            rptDocumento.guardarDocumentoPDF("PAGOMASIVOVENTA");
        }

        /// <summary>
        /// Fills title, client, recipient and label from the current clsGlobales.rdDocumento row.
        /// The title ends up as referencia, a space and the file name, so referencia "OC-3" and
        /// file "A15.pdf" give "OC-3 A15.pdf". A missing column throws, is logged, and returns
        /// false, so Load skips the PDF.
        /// </summary>
        private bool prepararEnvioFactura(string nombreArchivoFactura) {
            //Preparar datos de Factura para envío...
            try
            {
                txtTitulo.Text = nombreArchivoFactura;
                lblCliente.Text = clsGlobales.rdDocumento["nombre"].ToString();
                txtCorreoPara.Text = clsGlobales.rdDocumento["email"].ToString();

                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
                lblDocumento.Text = nombreArchivoFactura;

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al preparar envío de factura\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Takes client name and email from clsGlobales.dtFactura instead of rdDocumento. Every row
        /// is walked, so the last row wins: with rows for two clients, the second one's data is
        /// used. A row missing a column is skipped by the inner catch and keeps the previous
        /// values, and an empty table leaves both fields as empty strings.
        /// </summary>
        private bool prepararEnvioPagoVenta(string nombrePagoVenta)
        {
            // Saber a quien enviar el pago y demás datos de la factura desde donde se origina el pago
                //desde la tabla de Pagos Ventas sólo se reciben los datos Serie e idVenta para obtener así de facturas los datos que se requieren del pago
            //Preparar datos de PagoVenta para envío...
            try
            {
                //preparar datos de la factura
                string  nombre = "",
                        email = "";

                foreach (DataRow dr in clsGlobales.dtFactura.Rows)
                {
                    try
                    {
                            nombre = dr["nombre"].ToString();
                            email = dr["email"].ToString();
                    }
                    catch { }
                }

                //cargar datos a la interfaz
                txtTitulo.Text = nombrePagoVenta;
                lblCliente.Text = nombre;
                txtCorreoPara.Text = email;

                // The referencia still comes from clsGlobales.rdDocumento, which must hold the
                // originating document at this point. A missing column here reaches the outer
                // catch and returns false.
                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
                lblDocumento.Text = nombrePagoVenta;

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pagoVenta\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Identical to prepararEnvioPagoVenta except for its log text; it reads both
        /// clsGlobales.dtFactura and clsGlobales.rdDocumento in the same way.
        /// </summary>
        private bool prepararEnvioPagoFactura(string nombrePagoFactura)
        {
            // Saber a quien enviar el pago y demás datos de la factura desde donde se origina el pago
            //desde la tabla de Pagos Ventas sólo se reciben los datos Serie e idVenta para obtener así de facturas los datos que se requieren del pago
            //Preparar datos de PagoVenta para envío...
            try
            {
                //preparar datos de la factura
                string nombre = "",
                        email = "";

                foreach (DataRow dr in clsGlobales.dtFactura.Rows)
                {
                    try
                    {
                        nombre = dr["nombre"].ToString();
                        email = dr["email"].ToString();
                    }
                    catch { }
                }

                //cargar datos a la interfaz
                txtTitulo.Text = nombrePagoFactura;
                lblCliente.Text = nombre;
                txtCorreoPara.Text = email;

                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
                lblDocumento.Text = nombrePagoFactura;

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago factura\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Like prepararEnvioPagoVenta, but it never reads clsGlobales.rdDocumento, so the title is
        /// just the file name with no referencia prefix.
        /// </summary>
        private bool prepararEnvioPagoMasivoVenta(string nombrePagoMasivo)
        {
            // Saber a quien enviar el pago y demás datos de la factura desde donde se origina el pago
            //desde la tabla de Pagos Ventas sólo se reciben los datos Serie e idVenta para obtener así de facturas los datos que se requieren del pago
            //Preparar datos de PagoVenta para envío...
            try
            {
                //preparar datos de la factura
                string nombre = "",
                        email = "";

                foreach (DataRow dr in clsGlobales.dtFactura.Rows)
                {
                    try
                    {
                        nombre = dr["nombre"].ToString();
                        email = dr["email"].ToString();
                    }
                    catch { }
                }

                //cargar datos a la interfaz
                txtTitulo.Text = nombrePagoMasivo;
                lblCliente.Text = nombre;
                txtCorreoPara.Text = email;

                lblDocumento.Text = nombrePagoMasivo;

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de pago masivo\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Fills the screen from the credit note row. When the row carries a non-empty
        /// mascaraMoneda or mascaraTotales, it overwrites the global masks
        /// clsGlobales.s_MascaraMoneda and s_MascaraTotales; an empty column leaves the previous
        /// global value in place.
        /// </summary>
        private bool prepararEnvioNotaCredito(string nombreNotaCredito)
        {
            //Preparar datos de nota de crédito para envío...
            try
            {
                lblCliente.Text = clsGlobales.rdDocumento["nombre"].ToString();
                txtCorreoPara.Text = clsGlobales.rdDocumento["email"].ToString();

                // The title is built in one step: referencia "X1" and name "NC9.pdf" give "X1
                // NC9.pdf".
                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + nombreNotaCredito;
                lblDocumento.Text = nombreNotaCredito;

                if (clsGlobales.rdDocumento["mascaraMoneda"].ToString() != "")
                {
                    clsGlobales.s_MascaraMoneda = clsGlobales.rdDocumento["mascaraMoneda"].ToString();
                }

                if (clsGlobales.rdDocumento["mascaraTotales"].ToString() != "")
                {
                    clsGlobales.s_MascaraTotales = clsGlobales.rdDocumento["mascaraTotales"].ToString();
                }

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de Nota de Crédito\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Same field filling and mask override as prepararEnvioNotaCredito, for a quotation; the
        /// log text uses clsGlobales.N_Cotizacion.
        /// </summary>
        private bool prepararEnvioCotizacion(string nombreCotizacion)
        {
            //Preparar datos de cotización para envío...
            try
            {
                
                txtTitulo.Text = nombreCotizacion;
                lblCliente.Text = clsGlobales.rdDocumento["nombre"].ToString();
                txtCorreoPara.Text = clsGlobales.rdDocumento["email"].ToString();

                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
                lblDocumento.Text = nombreCotizacion;

                if (clsGlobales.rdDocumento["mascaraMoneda"].ToString() != "")
                {
                    clsGlobales.s_MascaraMoneda = clsGlobales.rdDocumento["mascaraMoneda"].ToString();
                }

                if (clsGlobales.rdDocumento["mascaraTotales"].ToString() != "")
                {
                    clsGlobales.s_MascaraTotales = clsGlobales.rdDocumento["mascaraTotales"].ToString();
                }

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de " + clsGlobales.N_Cotizacion + "\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Same field filling and mask override for a sale, logged with clsGlobales.N_Venta.
        /// </summary>
        private bool prepararEnvioVenta(string nombreVenta)
        {
            //Preparar datos de venta para envío...
            try
            {
                txtTitulo.Text = nombreVenta;
                lblCliente.Text = clsGlobales.rdDocumento["nombre"].ToString();
                txtCorreoPara.Text = clsGlobales.rdDocumento["email"].ToString();

                txtTitulo.Text = clsGlobales.rdDocumento["referencia"].ToString() + " " + txtTitulo.Text;
                lblDocumento.Text = nombreVenta;
                
                if (clsGlobales.rdDocumento["mascaraMoneda"].ToString() != "")
                {
                    clsGlobales.s_MascaraMoneda = clsGlobales.rdDocumento["mascaraMoneda"].ToString();
                }

                if (clsGlobales.rdDocumento["mascaraTotales"].ToString() != "")
                {
                    clsGlobales.s_MascaraTotales = clsGlobales.rdDocumento["mascaraTotales"].ToString();
                }

                return true;
                //Todo exitoso
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("\r\n Error general al consultar datos de " + clsGlobales.N_Venta + "\r\n" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Rebuilds the PDF path from the operation, using the folders Load and SendEmail use, and
        /// opens it with the shell's default program. Report operations open laSolicitud.adjunto2
        /// and the all-payments operations open adjunto1; any other operation is only logged.
        /// </summary>
        private void btnAbrirPDF_Click(object sender, EventArgs e)
        {
            //Abrir PDF
            string pdfaAbrir = "";
            try
            {
                if (laSolicitud.operacion == "ENVIARCOTIZACION")
                {
                pdfaAbrir = clsGlobales.RutaArchivos + "\\Cotizaciones\\" + rptDocumento.nombreArchivoDocumento;

                }
                else if (laSolicitud.operacion == "ENVIARVENTA")
                {
                pdfaAbrir = clsGlobales.RutaArchivos + "\\VENTAS\\" + rptDocumento.nombreArchivoDocumento;
                }
                else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
                {
                // Folder names differ in letter case between methods (NOTASCREDITO here,
                // NotasCredito in btnReporte_Click, notascredito in Load); they name the same
                // folder only where the file system ignores case.
                pdfaAbrir = clsGlobales.RutaArchivos + "\\NOTASCREDITO\\" + rptDocumento.nombreArchivoDocumento;
                }
                else if (laSolicitud.operacion == "ENVIARFACTURA")
                {
                    pdfaAbrir = clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoDocumento;
                }
                else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
                {
                    pdfaAbrir = clsGlobales.RutaArchivos + "\\PAGOS\\" + rptDocumento.nombreArchivoDocumento;
                }
                else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA")
                {
                    pdfaAbrir = clsGlobales.RutaArchivos + "\\PAGOS\\" + rptDocumento.nombreArchivoDocumento;
                }
                else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
                {
                    pdfaAbrir = laSolicitud.adjunto2;
                }
                else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS")
                {
                    pdfaAbrir = laSolicitud.adjunto2;
                }
                else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA" || laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
                {
                    pdfaAbrir = laSolicitud.adjunto1;
                }
                else
                {
                    clsGlobalesApp.Bitacora("AbrirPDF: No existe procedimiento para este argumento: " + laSolicitud.operacion);
                    return;
                }

                // Process.Start hands the path to the shell, so it opens in whatever program is
                // registered for its extension.
                System.Diagnostics.Process.Start(pdfaAbrir);
            }
            catch (Exception ex)
            {
                // The log message includes the path that was tried, which may be empty if the
                // operation branch left it unset.
                String elMensaje = "Error al abrir archivo pdf.\r\n" + pdfaAbrir + "\r\n" + ex.Message;
                clsGlobalesApp.Bitacora(elMensaje, true);
            }
        }

        /// <summary>
        /// Opens the XML counterpart with the default program. For the report operations this
        /// button, relabelled XLS in Load, opens laSolicitud.adjunto1. The all-payments operations
        /// have no branch here and are only logged.
        /// </summary>
        private void btnAbrirXML_Click(object sender, EventArgs e)
        {
            //Abrir XML
            try
            {
                if (laSolicitud.operacion == "ENVIARVENTA")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\VENTAS\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARCOTIZACION")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\Cotizaciones\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\NOTASCREDITO\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARFACTURA")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA")
                {
                    System.Diagnostics.Process.Start(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);
                }
                else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
                {
                    System.Diagnostics.Process.Start(laSolicitud.adjunto1);
                }
                else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS")
                {
                    System.Diagnostics.Process.Start(laSolicitud.adjunto1);
                }
                else
                {
                    clsGlobalesApp.Bitacora("AbrirXML: No existe procedimiemto para este argumento:" + laSolicitud.operacion, true);
                }
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora("Error al abrir archivo xml.\r\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Builds and sends one message with the SMTP settings of clsGlobales.s_Usuario. The steps
        /// run in order: client and sender address, attachments chosen by operation, recipients,
        /// certificate callback, send. Each failing step restores the cursor and returns false; a
        /// send error shows a message box and also ends in false.
        /// </summary>
        public bool SendEmail(string sPara, string sAsunto, string sMensaje, Boolean isHtml = true)
        {
            Cursor.Current = Cursors.WaitCursor;

            //\\ Credenciales Origen
            SmtpClient smptCliente = new SmtpClient(clsGlobales.s_Usuario.Servidor, clsGlobales.s_Usuario.Puerto);
            MailAddress addFrom = null;

            try
            {
                smptCliente.Credentials = new NetworkCredential(clsGlobales.s_Usuario.Correo, clsGlobales.s_Usuario.Contrasena);
                // The sender's display name is encoded as UTF-8 so accented characters survive in
                // the From header.
                addFrom = new MailAddress(clsGlobales.s_Usuario.Correo, clsGlobales.s_Usuario.Nombre, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                clsGlobalesApp.Bitacora("Error al cargar credencial de correo:\r\n\r\n" + ex.Message + "\r\n\r\n Posibles causas: Datos de conexion incompletos.", true);
                // Bad or incomplete credentials open the mail settings form so the user can
                // correct them before trying again.
                btnConfig_Click(null, null);
                return false;
            }
            
            // Timeout is in milliseconds: 60000 gives the server one minute per send.
            smptCliente.Timeout = 60000;
            // SSL is on or off per user, taken from clsGlobales.s_Usuario.SSL.
            smptCliente.EnableSsl = clsGlobales.s_Usuario.SSL;

            //Credenciales Destino — Multidestino separado por comas
            String[] sMulti = sPara.Split(',');

            // The using block disposes the message when the method leaves it, which also disposes
            // its attachments and releases the attached files.
            using (MailMessage nuevo = new MailMessage())
            {

                nuevo.From = addFrom;
                nuevo.Subject = sAsunto;
                nuevo.Body = sMensaje;
                // Every message is sent with high priority.
                nuevo.Priority = MailPriority.High;
                nuevo.IsBodyHtml = isHtml;

                //Archivos adjuntos según la operación
                try
                {
                    // These folders must match the ones Load writes to. The Attachment constructor
                    // opens the file, so a missing file throws here, and the catch below turns
                    // that into false before any recipient is added.
                    if (laSolicitud.operacion == "ENVIARCOTIZACION")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\Cotizaciones\\" + rptDocumento.nombreArchivoDocumento);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARVENTA")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\VENTAS\\" + rptDocumento.nombreArchivoDocumento);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\NOTASCREDITO\\" + rptDocumento.nombreArchivoDocumento);
                        // A credit note gets its PDF first and its XML second, both from the same
                        // folder.
                        nuevo.Attachments.Add(data);
                        //Archivo XML adjunto
                        data = new Attachment(clsGlobales.RutaArchivos + "\\NOTASCREDITO\\" + rptDocumento.nombreArchivoXML);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARFACTURA")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoDocumento);
                        nuevo.Attachments.Add(data);
                        //Archivo XML adjunto
                        data = new Attachment(clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoXML);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARPAGOVENTA" || laSolicitud.operacion == "ENVIARPAGOFACTURA")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoDocumento);
                        nuevo.Attachments.Add(data);
                        //Archivo XML adjunto
                        data = new Attachment(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARPAGOMASIVOVENTA")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoDocumento);
                        nuevo.Attachments.Add(data);
                        //Archivo XML adjunto
                        data = new Attachment(clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoXML);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARSOPORTE")
                    {
                        //Sin archivos adjuntos.
                    }
                    else if (laSolicitud.operacion == "ENVIARRPTFACTURANOTAS")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(laSolicitud.adjunto1);
                        // Both laSolicitud attachments are sent as given, whatever labels the two
                        // open buttons show.
                        nuevo.Attachments.Add(data);
                        //Segundo archivo adjunto
                        data = new Attachment(laSolicitud.adjunto2);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARRPTPAGOSVENTAS")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(laSolicitud.adjunto1);
                        nuevo.Attachments.Add(data);
                        //Segundo archivo adjunto
                        data = new Attachment(laSolicitud.adjunto2);
                        nuevo.Attachments.Add(data);
                    }
                    else if (laSolicitud.operacion == "ENVIARTODOSPAGOSVENTA" || laSolicitud.operacion == "ENVIARTODOSPAGOSFACTURA")
                    {
                        //Archivo PDF adjunto
                        Attachment data = new Attachment(laSolicitud.adjunto1);
                        nuevo.Attachments.Add(data);
                    }
                    else
                    {
                        // An unknown operation is logged, but the message is still sent, with no
                        // attachments.
                        clsGlobalesApp.Bitacora("SendMail: No existe procedimiemto para este argumento:" + laSolicitud.operacion, true);
                    }
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;

                    clsGlobalesApp.Bitacora("Error al adjuntar archivo(s).\r\n" + ex.Message + "\r\n Posibles causas: Ruta o nombre de archivo inexistentes.", true);
                    return false;
                }


                // Each comma-separated piece becomes a recipient, and empty pieces are skipped, so
                // a doubled or trailing comma adds nothing. One malformed address aborts the whole
                // send with false.
                foreach (String sM in sMulti)
                {
                    try
                    {
                        String aux = sM;
                        if (aux != "")
                        {
                            nuevo.To.Add(sM);
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;

                        clsGlobalesApp.Bitacora("Error al cargar dirección de correo electrónico:\r\n" + ex.Message + "\r\n Ocurrio el error al intentar cargar una cadena nula/inválida como email.", true);
                        return false;
                    }
                }

                //Validar certificados del servidor
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(AcceptAllCertifications);

                try
                {
                    // The send is attempted only when at least one recipient was added.
                    if (nuevo.To.Count >= 1){
                        smptCliente.Send(nuevo);
                    }

                    Cursor.Current = Cursors.Default;

                    // Success is reported through Bitacora before returning true.
                    clsGlobalesApp.Bitacora("\r\n Se ha enviado correo.", true);
                    return true;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;

                    // Send failures are shown directly instead of through Bitacora; the method
                    // then leaves the using block and returns false.
                    MessageBox.Show("Error general de envío.\r\n" + ex.Message);
                }
            }

            Cursor.Current = Cursors.Default;

            return false;
        }

        /// <summary>
        /// Certificate validation callback installed on ServicePointManager, which applies to the
        /// whole process. It accepts a server certificate only when sslPolicyErrors is None, so a
        /// name mismatch, chain error or missing certificate rejects the connection.
        /// </summary>
        public static bool AcceptAllCertifications(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Requires a non-empty recipient, appends a signature to the body, sends it, and on
        /// success closes through btbCerrar_Click.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            //enviar archivo por correo

            if (txtCorreoPara.Text == "")
            {
                clsGlobalesApp.Bitacora("Introduzca correo destino e intente de nuevo.");
                return;
            }

            // Disabled during the send so a second click cannot start another message; it is
            // enabled again at the end whether or not sending worked.
            btnEnviar.Enabled = false;

            //Send Email
            string firma;

            // The signature depends on clsGlobales.d_Nombre: empty gives the product signature,
            // otherwise a second link to clsGlobales.d_webpage is added with d_Nombre shown as the
            // distributor.
            if (clsGlobales.d_Nombre == "")
            {
                firma ="<p><a href=\"http://www.pos-producto.example/\"><img src=\"http://www.pos-producto.example//files//telnevo.ico\" alt=\"Telnevo Punto de venta\"><br>Mensaje enviado con Telnevo Punto de Venta y Facturación Electrónica. v.1.4</br></a></p>";
            }else{
                firma = "<p><a href=\"http://www.pos-producto.example/\"><img src=\"http://www.pos-producto.example//files//telnevo.ico\" alt=\"Telnevo Punto de venta\"></a><a href=\"http://" + clsGlobales.d_webpage + "\"><br>" + clsGlobales.d_Nombre + " Distribuidor Telnevo Punto de Venta y Facturación electrónica.</br></a></p>";
            }

            try
            {
                // The signature is HTML and follows the user's text, so the body is always sent
                // with isHtml true.
                if (SendEmail(txtCorreoPara.Text, txtTitulo.Text, txtMensaje.Text + firma, true))
                {
                    //Solo cierra forma sin renglón de aplicación
                    btbCerrar_Click(null, null);
                }
            }
            catch (SmtpException ex)
            {
                clsGlobalesApp.Bitacora("Fallo general en envío de correo\r\n" + ex.Message, true);
            }

            btnEnviar.Enabled = true;
        }

        /// <summary>
        /// Restores the built-in HTML body, the same text the designer sets except for a trailing
        /// space after the first line.
        /// </summary>
        private void btnPredeterminado_Click(object sender, EventArgs e)
        {
            txtMensaje.Text = "<br>Saludos!</br>\r\n<br>Adjunto archivos de factura en formato PDF y XML.</br>\r\n<br></br>\r\n<br>Sin más y atento.</br>\r\n<br></br>";
        }

        /// <summary>
        /// Reloads the user's saved message text, discarding any edits.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            txtMensaje.Text = clsGlobales.s_Usuario.msgCorreo;
        }

        /// <summary>
        /// Closing depends on who opened the form: from module AUPAGOS it calls back through
        /// AddItemCallback and closes only this window; from anywhere else it exits the whole
        /// application.
        /// </summary>
        private void btbCerrar_Click(object sender, EventArgs e)
        {
            // AddItemCallback must have been assigned by the opening module, since invoking an
            // unassigned delegate throws NullReferenceException.
            if (laSolicitud.moduloOrigen == "AUPAGOS")
            {
                // por delegado ejecuta el método desde la otra clase
                // delegado = pasar información entre diferentes componentes
                AddItemCallback(); //Recargar transacciones de pago primer documento

                Close();

                return;
            }

            //Cierra todo sistema
            Application.Exit();
        }

        /// <summary>
        /// Plain holder for the four logon values; GetSQLTableLogOnInfo adds the attributes and
        /// type on top of it.
        /// </summary>
        public static CrystalDecisions.Shared.ConnectionInfo GetConnectionInfo(String serverName, String databaseName, String userID, String password)
        {
            CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();

            connectionInfo.ServerName = serverName;
            connectionInfo.DatabaseName = databaseName;
            connectionInfo.UserID = userID;
            connectionInfo.Password = password;

            return connectionInfo;
        }

        /// <summary>
        /// Crear propiedades de acceso al origen de datos
        /// </summary>
        public static TableLogOnInfo GetSQLTableLogOnInfo(String serverName, String databaseName, String userID, String password)
        {
            // The bag gets exactly the eleven entries added below, matching the capacity reserved
            // here. Integrated Security is false, so the user and password placed in
            // ConnectionInfo are the ones used to log on.
            PropertyBag props = new CrystalDecisions.ReportAppServer.DataDefModel.PropertyBagClass();

            props.EnsureCapacity(11); //Num elementos

            //Elementos
            props.Add("Connect Timeout", "15");
            props.Add("Data Source", serverName);
            props.Add("General Timeout", "0");
            props.Add("Initial Catalog", databaseName);
            props.Add("Integrated Security", false);
            props.Add("Locale Identifier", "1033");
            props.Add("OLE DB Services", "-5");
            props.Add("Provider", "SQLOLEDB");
            props.Add("Tag with column collation when possible", "0");
            props.Add("Use DSN Default Properties", false);
            props.Add("Use Encryption for Data", "0");

            //datos de la bd
            CrystalDecisions.Shared.DbConnectionAttributes attrs = new CrystalDecisions.Shared.DbConnectionAttributes();

            // These attributes tell Crystal to use the ADO driver with the property bag above as
            // logon properties; the server and database appear both here and in ConnectionInfo.
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("Database DLL", "crdb_ado.dll"));
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("QE_DatabaseName", databaseName));
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("QE_DatabaseType", "OLE DB (ADO)"));
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("QE_LogonProperties", props));
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("QE_ServerDescription", serverName));
            attrs.Collection.Add(new CrystalDecisions.Shared.NameValuePair2("SSO Enabled", false));

            CrystalDecisions.Shared.ConnectionInfo connInfo = GetConnectionInfo(serverName, databaseName, userID, password);
            connInfo.Attributes = attrs;
            connInfo.Type = CrystalDecisions.Shared.ConnectionInfoType.SQL;

            CrystalDecisions.Shared.TableLogOnInfo logonInfo = new CrystalDecisions.Shared.TableLogOnInfo();
            logonInfo.ConnectionInfo = connInfo;

            return logonInfo;
        }

        /// <summary>
        /// Rebuilds the document PDF with Crystal Reports instead of rptDocumento. It loads the
        /// .rpt for the operation, rebinds its tables to the current database, fills parameters by
        /// position and exports to the same path SendEmail attaches. Only ENVIARVENTA,
        /// ENVIARCOTIZACION, ENVIARNOTACREDITO, ENVIARFACTURA and ENVIARPAGOVENTA have a report;
        /// any other operation returns after logging.
        /// </summary>
        private void btnReporte_Click(object sender, EventArgs e)
        {
            //El botón de reporte sólo prepara el reporte en crystal y someter a modificación
            Cursor.Current = Cursors.WaitCursor;

            //Cargar reporte
            CrystalDecisions.CrystalReports.Engine.ReportDocument TheReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            try{

                if (laSolicitud.operacion == "ENVIARVENTA")
                {
                    // The .rpt files are expected directly under clsGlobales.rutaAplicacion; a
                    // missing or invalid file is caught below and shown in a message box.
                    TheReport.Load(clsGlobales.rutaAplicacion + "/rptVenta.rpt");
                }
                else if (laSolicitud.operacion == "ENVIARCOTIZACION")
                {
                    TheReport.Load(clsGlobales.rutaAplicacion + "/rptCotizacion.rpt");
                }
                else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
                {
                    TheReport.Load(clsGlobales.rutaAplicacion + "/rptNotaCredito.rpt");
                }
                else if (laSolicitud.operacion == "ENVIARFACTURA")
                {
                    TheReport.Load(clsGlobales.rutaAplicacion + "/rptFactura.rpt");
                }
                else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
                {
                    TheReport.Load(clsGlobales.rutaAplicacion + "/rptPagoVenta.rpt");
                }
                else
                {
                    clsGlobalesApp.Bitacora("Reporte: No existe procedimiemto para este argumento:" + laSolicitud.operacion, true);
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show("No se pudo cargar reporte\r\n" + ex.Message);
                return;
            }

            // Configurar los reportes
            //Nunca poner rutas de archivos manualmente, reemplazamos signos problemáticos al hacer las llamadas al componente de reportería
            clsGlobales.rutaMiLogotipo = clsGlobales.rutaMiLogotipo.Replace(@"\\", @"\");
            // Both global paths are changed in place, so every later use sees single separators: a
            // path holding "img\\logo" becomes "img\logo".
            clsGlobales.rutaMarca = clsGlobales.rutaMarca.Replace(@"\\", @"\");

            //valida conexiones de base de datos del reporte
            reporteConexionPortable(TheReport);

            //Se usainformación obtenida de tabla que no necesariamente tiene que haberse guardado
            //Propio de la solicitud  
            TheReport.SetParameterValue(0, laSolicitud.id);//IDVenta
            //Desde variables de entorno
            TheReport.SetParameterValue(1, clsGlobales.MiEmpresa);
            // Parameters are set by index, so their order must match the parameter order defined
            // in each .rpt; indexes 1 to 10 carry the company data from clsGlobales.
            TheReport.SetParameterValue(2, clsGlobales.MiContacto);
            TheReport.SetParameterValue(3, clsGlobales.MiReferencia);
            TheReport.SetParameterValue(4, clsGlobales.MiRFC);
            TheReport.SetParameterValue(5, clsGlobales.MiCalleCol);
            TheReport.SetParameterValue(6, clsGlobales.MiColonia);
            TheReport.SetParameterValue(7, clsGlobales.MiCiudad);
            TheReport.SetParameterValue(8, clsGlobales.MiEstado);
            TheReport.SetParameterValue(9, clsGlobales.MiTelefono);
            TheReport.SetParameterValue(10, clsGlobales.MiCorreo);
            TheReport.SetParameterValue(11, clsGlobales.rutaMiLogotipo);
            TheReport.SetParameterValue(12, clsGlobales.N_IVA1);
            TheReport.SetParameterValue(13, rptDocumento.totalenLetra);
            // totalDescuento goes through utl.esNulo with "0" as fallback before utl.fMoneda,
            // while the two IVA columns are formatted directly. All three are read from
            // clsGlobales.rdDocumento as it stands now.
            TheReport.SetParameterValue(14, utl.fMoneda(utl.esNulo(clsGlobales.rdDocumento["totalDescuento"].ToString(),"0")));
            TheReport.SetParameterValue(15, utl.fMoneda(clsGlobales.rdDocumento["totalIVAACREDITABLE"]));
            // Grand total, amount in words and item sum are taken from rptDocumento rather than
            // recomputed here.
            TheReport.SetParameterValue(16, rptDocumento.granTotal);
            TheReport.SetParameterValue(17, rptDocumento.sumaArts);
            TheReport.SetParameterValue(18, clsGlobales.rutaCBB);
            TheReport.SetParameterValue(19, utl.fMoneda(clsGlobales.rdDocumento["totalIVAACREDITABLE2"]));
            TheReport.SetParameterValue(20, clsGlobales.rutaMarca);

            //validar documentos
            String GeneralDocumentFilename="";

            if (laSolicitud.operacion == "ENVIARVENTA")
            {
                // Parameter 21 holds the document title; the invoice and payment branches do not
                // set it.
                TheReport.SetParameterValue(21, clsGlobales.N_Venta);
                GeneralDocumentFilename = clsGlobales.RutaArchivos + "\\VENTAS\\" + rptDocumento.nombreArchivoDocumento;
            }
            else if (laSolicitud.operacion == "ENVIARCOTIZACION")
            {
                TheReport.SetParameterValue(21, clsGlobales.N_Cotizacion);
                GeneralDocumentFilename = clsGlobales.RutaArchivos + "\\Cotizaciones\\" + rptDocumento.nombreArchivoDocumento;
            }
            else if (laSolicitud.operacion == "ENVIARNOTACREDITO")
            {
                TheReport.SetParameterValue(21, "Nota de Crédito");
                GeneralDocumentFilename = clsGlobales.RutaArchivos + "\\NotasCredito\\" + rptDocumento.nombreArchivoDocumento;
            }
            else if (laSolicitud.operacion == "ENVIARFACTURA")
            {
                
                GeneralDocumentFilename = clsGlobales.RutaArchivos + "\\facturas\\" + rptDocumento.nombreArchivoDocumento;
            }
            else if (laSolicitud.operacion == "ENVIARPAGOVENTA")
            {
                // Only ENVIARPAGOVENTA reaches this branch; any other payment operation has already
                // returned when the report was loaded.
                GeneralDocumentFilename = clsGlobales.RutaArchivos + "\\pagos\\" + rptDocumento.nombreArchivoDocumento;
            }
            else
            {
                clsGlobalesApp.Bitacora("Reporte2: No existe procedimiemto para este argumento:" + laSolicitud.operacion, true);
                return;
            }

            //Preparar se en para exportar a PDF
            // nombre de la ruta y del PDF
            crearPdf(TheReport, GeneralDocumentFilename);

            Cursor.Current = Cursors.Default;

            MessageBox.Show("Terminado.\r\n");
        }

        /// <summary>
        /// Points every table of the report at the database described by dbs.miConexion. For
        /// controlador "MS Access", the database file in bd becomes the server name with empty
        /// database, user and password; any other controlador is treated as SQL and gets the logon
        /// built by GetSQLTableLogOnInfo. Errors only show message boxes and are never rethrown, so
        /// the caller goes on to set parameters and export.
        /// </summary>
        public static void reporteConexionPortable(CrystalDecisions.CrystalReports.Engine.ReportDocument Documento)
        {
            //Variable de conexiones Cyrstal
            CrystalDecisions.Shared.ConnectionInfo connInfo = new CrystalDecisions.Shared.ConnectionInfo();

            try
            {
                if (dbs.miConexion.controlador == "MS Access")
                {
                    //Forma de comunicar base de datos a los reportes Crystal Acess
                    connInfo.ServerName = dbs.miConexion.bd;
                    connInfo.DatabaseName = "";
                    connInfo.UserID = "";
                    connInfo.Password = "";

                    //recorrer tablas y aplicar nueva información
                    try
                    {
                        CrystalDecisions.CrystalReports.Engine.Tables CrTables;
                        CrTables = Documento.Database.Tables;

                        // Each table's own LogOnInfo is kept and only its ConnectionInfo is
                        // swapped before ApplyLogOnInfo.
                        foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                        {
                            CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = CrTable.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = connInfo;
                            CrTable.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("No se pudo heredar la conexión a las tablas Access.\r\n" + ex.Message);
                    }

                }
                else
                {
                    //Conexión SQL (local o remota)
                    //pasar parámetros de conexión (usuario, password,bd, servidor)
                    try
                    {
                           // One shared TableLogOnInfo is built once and applied to every table by
                           // index.
                           CrystalDecisions.Shared.TableLogOnInfo logonInfo = GetSQLTableLogOnInfo(dbs.miConexion.servidor, dbs.miConexion.bd, dbs.miConexion.usuarioBD, dbs.miConexion.contrasenaBD);

                        for (int i = 0; i < Documento.Database.Tables.Count; i++)
                        {
                            CrystalDecisions.CrystalReports.Engine.Table table = Documento.Database.Tables[i];
                                table.ApplyLogOnInfo(logonInfo);
                        }

                    }
                    catch (Exception ex)
                    {
                        //Falla la carga de la información del reporte a las tablas sql
                        MessageBox.Show("No se pudo heredar la conexión a las tablas SQL.\r\n" + ex.Message);
                    }
                }


            }
            catch (Exception ex)
            {
                //Falla la carga de la información del reporte a las tablas
                MessageBox.Show("No se pudo heredar la conexión al reporte.\r\n" + ex.Message + "\r\n" + dbs.miConexion.servidor + "\r\n" + dbs.miConexion.bd);
            }
        }

        /// <summary>
        /// Configures the report to export as PDF to the disk file nombre, then exports it. The two
        /// steps are guarded separately, so an error while setting options only shows a message and
        /// Export still runs with whatever options were set.
        /// </summary>
        private void crearPdf(CrystalDecisions.CrystalReports.Engine.ReportDocument GeneralReport, String nombre)
        {
            CrystalDecisions.Shared.ExportOptions rptExportOpts;
            CrystalDecisions.Shared.DiskFileDestinationOptions rptDiskOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
            CrystalDecisions.Shared.PdfRtfWordFormatOptions PdfRtfWordOpts = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();

            //Configuración de opciones de exportación.
            try
            {
                rptDiskOptions.DiskFileName = nombre;
                rptExportOpts = GeneralReport.ExportOptions;
                rptExportOpts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                rptExportOpts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                rptExportOpts.DestinationOptions = rptDiskOptions;
                rptExportOpts.FormatOptions = PdfRtfWordOpts;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Al cargar opciones de PDF.\r\n" + ex.Message + "\r\n" + dbs.miConexion.servidor + "\r\n" + dbs.miConexion.bd + "\r\n" + dbs.miConexion.usuarioBD + "\r\n" + nombre);
            }

            //Exportar reporte para generar el PDF
            try
            {
                GeneralReport.Export();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Al crear PDF.\r\n" + ex.Message + "\r\nServidor:" + dbs.miConexion.servidor + "\r\nBD:" + dbs.miConexion.bd + "\r\nU:" + dbs.miConexion.usuarioBD + "\r\nt:" + nombre);
            }
        }

        private void btnBitacora_Click(object sender, EventArgs e)
        {
            msc.Bitacora.Show();
        }

        /// <summary>
        /// Opens frmConfigCorreo without blocking this form. frmOrigen is assigned only after Show,
        /// so it is still unset while the settings form handles its Load event.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            frmConfigCorreo frmConfig = new frmConfigCorreo();
                frmConfig.Show();
                frmConfig.frmOrigen = this;
        }

        #endregion

    }
}

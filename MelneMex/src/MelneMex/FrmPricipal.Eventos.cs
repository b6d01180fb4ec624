/*
 * Drives the main form's screens. At load it copies settings from the first row of tblgenerales
 * into the option controls, checks the stored licence, and reads the operators and products from
 * the Access database into two lists. MostrarPanel then shows one screen at a time. Picking an
 * operator and then a product sets operadora and producto, which nuevaSolicitud needs. That
 * request goes to clsRedTotal, and terminarTransaccion logs it to tblbitacora and keeps it in
 * solicitud. The reversal, the ticket print and the continue button all read solicitud, so they
 * depend on a finished transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Globales;

namespace MelneMex
{
    // The form's own members that its other parts use: fields, constructor, start-up, panel switching and the
    // handlers the designer wires, each handing its work to the code in FrmPricipal.cs, FrmPricipal.Catalogos.cs and
    // clsRedTotal.
    public partial class FrmPricipal : Form
    {
        /// <summary>
        /// Reads in this part go through this instance's GetData. Writes go through
        /// ejecutarComando, which opens its own connection.
        /// </summary>
        private ClaseBD CdB = new ClaseBD();
        /// <summary>
        /// One document is reused for every print. The PrintPage handler is attached once, in the
        /// constructor.
        /// </summary>
        private PrintDocument printDoc = new PrintDocument();
        private int Articulos;
        /// <summary>
        /// Vertical drawing position in pixels, reset at the start of each ticket page.
        /// </summary>
        private int Y;
        /// <summary>
        /// Set to "TICKET" or "BITACORA", which picks the layout that printDoc_PrintPage draws.
        /// </summary>
        private string FormatoImpresion;
        /// <summary>
        /// Set once in Form1_Load and read by licenciaValida to block sales.
        /// </summary>
        private bool Licenciado;

        /// <summary>
        /// Filled from tblOperadora only in Form1_Load. Each button page is built from these lists,
        /// not from the database.
        /// </summary>
        private List<mdlOperadora> operadoras = new List<mdlOperadora>();
        private List<mdlProducto> productos = new List<mdlProducto>();
        // The operator whose products are shown; null while the operator list is shown.
        private mdlOperadora operadora;
        /// <summary>
        /// Set when a product button is clicked, and read by nuevaSolicitud and by the top-up
        /// handler for the amount.
        /// </summary>
        private mdlProducto producto;
        /// <summary>
        /// Zero-based page of nine buttons. Handlers may push it out of range, because
        /// mostrarBotones clamps it.
        /// </summary>
        private int pagina;
        // The last top-up or payment sent, kept for the reversal and the ticket.
        private mdlSolicitudRecarga solicitud;

        public FrmPricipal()
        {
            InitializeComponent();
            // Without this subscription, Print would produce nothing from this form's layouts.
            printDoc.PrintPage += printDoc_PrintPage;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The names listed here are matched against the saved impresora setting and used by
            // btnImprimir_Click.
            foreach (string impresora in PrinterSettings.InstalledPrinters)
            {
                cboImpresoras.Items.Add(impresora);
            }

            // "(Todos)" is the first item of each log filter.
            cboExito.SelectedIndex = 0;
            cboProvBitacora.SelectedIndex = 0;
            cboTipoTransaccion.SelectedIndex = 0;

            // Each column of tblgenerales that names a setting fills its control.
            DataTable generales = CdB.GetData("select * from tblgenerales");
            // Only the first row is read. An empty or missing table leaves every option at its
            // designer value.
            if (generales != null && generales.Rows.Count > 0)
            {
                // opciones builds a new dictionary on each call, so adding licencia here does not
                // add it to the UPDATE in btnGuardarOpciones.
                Dictionary<string, Control> controles = opciones();
                controles.Add("licencia", txtLicencia);
                foreach (DataColumn columna in generales.Columns)
                {
                    Control control;
                    // Columns with no matching control are skipped, and names match regardless of
                    // case.
                    if (controles.TryGetValue(columna.ColumnName, out control))
                    {
                        object valor = generales.Rows[0][columna];
                        if (control is CheckBox chk)
                        {
                            // A database null leaves the box unchecked instead of failing in
                            // Convert.ToBoolean.
                            chk.Checked = valor != DBNull.Value && Convert.ToBoolean(valor);
                        }
                        else
                        {
                            // For a null value DBNull's ToString gives an empty string, so the
                            // control's text is cleared.
                            control.Text = valor.ToString();
                        }
                    }
                }
            }

            // The stored licence is checked again with the vendor at every start.
            string msgRespuesta;
            // The && stops the web check for an empty licence, which then counts as unlicensed.
            Licenciado = txtLicencia.Text != "" && validarLicenciaRecargasWs(txtLicencia.Text, out msgRespuesta);

            DataTable tabla = CdB.GetData("select nombre, mensaje, imagen from tblOperadora");
            if (tabla != null)
            {
                foreach (DataRow r in tabla.Rows)
                {
                    // A null imagen gives an operator with no logo. mostrarBotones then shows its
                    // name as button text.
                    operadoras.Add(new mdlOperadora
                    {
                        nombre = r["nombre"].ToString(),
                        Mensaje = r["mensaje"].ToString(),
                        logotipoOperadora = r["imagen"] == DBNull.Value ? null : Image.FromStream(new MemoryStream(Utileria.GetImageBytesFromOLEField((byte[])r["imagen"])))
                    });
                }
            }

            tabla = CdB.GetData("select codigo, operadora, concepto, monto from tblProductos");
            if (tabla != null)
            {
                foreach (DataRow r in tabla.Rows)
                {
                    productos.Add(new mdlProducto
                    {
                        Codigo = r["codigo"].ToString(),
                        Operadora = r["operadora"].ToString(),
                        Concepto = r["concepto"].ToString(),
                        Monto = Convert.ToSingle(r["monto"])
                    });
                }
            }

            // Shows the database path that every connection string in this form uses.
            lblConexion.Text = Application.StartupPath + "\\bd\\MelneMex.accdb";
            // "PRINCIPAL" has no case in MostrarPanel, so it falls to the default, the menu.
            MostrarPanel(Licenciado ? "PRINCIPAL" : "ACERCA");
            // Centring comes after MostrarPanel because that call sets the form's size.
            CenterToScreen();
        }

        /// <summary>
        /// The settings kept in tblgenerales, by column. The licence (column licencia) is not among them: it
        /// is stored only once the vendor has accepted it (btnContinuarAcerca_Click).
        /// </summary>
        private Dictionary<string, Control> opciones()
        {
            // The order of entries matters: btnGuardarOpciones takes Keys and Values from the same
            // dictionary, so each column name pairs with its control's value.
            return new Dictionary<string, Control>(StringComparer.OrdinalIgnoreCase)
            {
                { "tienda", txtTienda }, { "empleado", txtEmpleado },
                { "proveedor", cboProveedor }, { "usuario", txtUsuario }, { "contrasena", txtContra },
                { "dividirTelcel", chkDividirTelcel }, { "proveedorTelcel", cboProveedorTelcel },
                { "usuarioTelcel", txtUsuarioTelcel }, { "contrasenaTelcel", txtContraTelcel },
                { "proveedorServicios", cbProveedorServicios }, { "usuarioServicios", txtUsuarioServicios },
                { "contrasenaServicios", txtContrasenaServicios },
                { "impresora", cboImpresoras }, { "abrirCajon", chkAbrirCajon }, { "codigoCajon", cboCodigoCajon },
                { "credencial", chkCredencial }, { "cerrarRecargar", chkCerrarRecargar }
            };
        }

        /// <summary>
        /// Shows one screen: its panels stacked from the top, the footer below them, and the form sized to
        /// fit. Every other top-level panel is hidden.
        /// </summary>
        private void MostrarPanel(string panel)
        {
            Panel[] paneles;
            // An unknown name also shows the menu, so a misspelled name does not fail.
            switch (panel)
            {
                case "RECARGAS": paneles = new[] { pnlEncabezado, pnlBtns }; break;
                case "HAZRECARGA": paneles = new[] { pnlEncabezado, pnlHazRecarga }; break;
                case "SERVICIO": paneles = new[] { pnlEncabezado, pnlServicio }; break;
                case "RESULTADO": paneles = new[] { pnlEncabezado, pnlResultado }; break;
                case "BITACORA": paneles = new[] { pnlBitacora }; break;
                case "CONFIGURACIONES": paneles = new[] { pnlConfiguraciones }; break;
                case "ACERCA": paneles = new[] { pnlAcerca }; break;
                default: paneles = new[] { pnlMenu }; break;
            }

            // Hides every direct child of the form, not only the panels listed above.
            foreach (Control c in Controls)
            {
                c.Visible = false;
            }

            int y = 0;
            // The footer is always added last, below the chosen panels.
            foreach (Panel p in paneles.Concat(new[] { pnlNotaPie }))
            {
                // Each panel is centred on the footer's width. For example, a 340-wide panel over
                // a 360-wide footer goes at x = 10.
                p.Location = new Point((pnlNotaPie.Width - p.Width) / 2, y);
                p.Visible = true;
                y = y + p.Height;
            }
            // The window is as wide as the footer and as tall as the stacked panels.
            ClientSize = new Size(pnlNotaPie.Width, y);
        }

        #region RECARGAS

        /// <summary>
        /// Fills pnlBtns with one page of buttons: the operators, or the chosen operator's products.
        /// </summary>
        private void mostrarBotones()
        {
            // Products match their operator by exact, case-sensitive name.
            List<object> elementos = operadora == null
                ? operadoras.Cast<object>().ToList()
                : productos.Where(p => p.Operadora == operadora.nombre).Cast<object>().ToList();
            // Keeps the page in range. With 20 items the last page is 19 / 9 = 2, so 5 becomes 2
            // and -1 becomes 0. An empty list gives (0 - 1) / 9 = 0, because integer division
            // truncates toward zero.
            pagina = Math.Max(0, Math.Min(pagina, (elementos.Count - 1) / 9));

            pnlBtns.Controls.Clear();
            int n = 0;
            // Page p shows items p*9 through p*9+8.
            foreach (object elemento in elementos.Skip(pagina * 9).Take(9))
            {
                // Buttons form a 3 x 3 grid with a 6-pixel gap on the horizontal step and 7 on the
                // vertical one. For example, n = 4 gives (112, 107).
                Button btn = new Button
                {
                    Size = new Size(106, 100),
                    Location = new Point(n % 3 * 112, n / 3 * 107),
                    Font = new Font("Tahoma", 9.75F),
                    BackgroundImageLayout = ImageLayout.Zoom,
                    UseMnemonic = false,
                    Tag = elemento
                };
                if (elemento is mdlOperadora o)
                {
                    btn.BackgroundImage = o.logotipoOperadora;
                    // The name is shown only when there is no logo to show.
                    btn.Text = o.logotipoOperadora == null ? o.nombre : "";
                    toolTip1.SetToolTip(btn, o.Mensaje);
                }
                else
                {
                    mdlProducto p = (mdlProducto)elemento;
                    // Formatted as currency in the current culture.
                    btn.Text = p.Concepto + "\r\n" + String.Format("{0:C}", p.Monto);
                }
                // The Tag carries the operator or product back to btnElemento_Click.
                btn.Click += btnElemento_Click;
                pnlBtns.Controls.Add(btn);
                n++;
            }

            // With no operator chosen, the ?. clears the header image and label.
            imgOperadora.Image = operadora?.logotipoOperadora;
            lblOperadora.Text = operadora?.nombre;
        }

        private void btnElemento_Click(object sender, EventArgs e)
        {
            object elemento = ((Button)sender).Tag;
            if (elemento is mdlOperadora o)
            {
                // Choosing an operator always starts its products at the first page.
                operadora = o;
                pagina = 0;
                mostrarBotones();
                return;
            }

            producto = (mdlProducto)elemento;
            // A product with no fixed amount is a bill payment: the customer gives the reference and amount.
            if (producto.Monto == 0)
            {
                // Clears the previous payment's fields before the screen is shown.
                txtReferenciaServicio.Text = txtMontoServicio.Text = txtMonto2Servicio.Text = "";
                MostrarPanel("SERVICIO");
                txtReferenciaServicio.Focus();
            }
            else
            {
                lblMontoRecarga.Text = String.Format("{0:C}", producto.Monto);
                // Both number fields start empty, so the confirmation must be typed again for each
                // top-up.
                txtTelefono.Text = txtTelefonoConfirmar.Text = "";
                MostrarPanel("HAZRECARGA");
                txtTelefono.Focus();
            }
        }

        private void btnMenuRecargas_Click(object sender, EventArgs e)
        {
            // Starts at the operator list, first page.
            operadora = null;
            pagina = 0;
            mostrarBotones();
            MostrarPanel("RECARGAS");
        }

        /// <summary>
        /// One step back: from an amount or payment to the products, from the products to the operators,
        /// from the operators to the menu.
        /// </summary>
        private void btnRegresar_Click(object sender, EventArgs e)
        {
            // On the operator list there is nothing above it but the menu.
            if (pnlBtns.Visible && operadora == null)
            {
                MostrarPanel("PRINCIPAL");
                return;
            }
            // On a product list this goes up to the operators. From the amount, payment or result
            // screens operadora is kept, so its products are shown again.
            if (pnlBtns.Visible)
            {
                operadora = null;
            }
            pagina = 0;
            mostrarBotones();
            MostrarPanel("RECARGAS");
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            // No upper bound is needed here, because mostrarBotones clamps the page.
            pagina++;
            mostrarBotones();
        }

        private void btnAtras_Click(object sender, EventArgs e)
        {
            pagina--;
            mostrarBotones();
        }

        private void txtTelefono_Enter(object sender, EventArgs e)
        {
            txtTelefono.SelectAll();
        }

        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the confirmation field instead of being typed.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtTelefonoConfirmar.Focus();
                e.Handled = true;
                return;
            }
            // Only digits and control keys such as Backspace get through.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtTelefono_Leave(object sender, EventArgs e)
        {
            // An empty message clears the error mark.
            errorProvider1.SetError(txtTelefono, txtTelefono.Text.Trim() == "" ? "Introduzca teléfono." : "");
        }

        private void txtTelefonoConfirmar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                // Enter in the confirmation field submits the top-up.
                btnRealizarRecarga_Click(sender, e);
                return;
            }
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtTelefonoConfirmar_Leave(object sender, EventArgs e)
        {
            // Compared after trimming, the same way btnRealizarRecarga_Click compares them.
            errorProvider1.SetError(txtTelefonoConfirmar, txtTelefonoConfirmar.Text.Trim() != txtTelefono.Text.Trim() ? "Número de Teléfono no coincide." : "");
        }

        /// <summary>
        /// Refuses a sale while the licence has not been accepted, and opens the licence panel.
        /// </summary>
        private bool licenciaValida()
        {
            if (!Licenciado)
            {
                MessageBox.Show("Licencia no válida.");
                MostrarPanel("ACERCA");
            }
            return Licenciado;
        }

        /// <summary>
        /// A request for the chosen product, with the next cash folio, sent to the given provider.
        /// </summary>
        private mdlSolicitudRecarga nuevaSolicitud(enumTipoTransaccion tipo, string proveedor, string usuario, string contrasena)
        {
            // The cash folio is the log's highest folio plus one. For example, 41 gives 42. An
            // empty log, whose max is null, or a failed query gives 1.
            DataTable ultimo = CdB.GetData("select max(folio) as folio from tblbitacora");
            return new mdlSolicitudRecarga
            {
                tipoTransaccion = tipo,
                proveedor = proveedor == "Red Total" ? enumProveedor.REDTOTAL : enumProveedor.SITAE,
                usuario = usuario,
                contrasena = contrasena,
                carrier = operadora.nombre,
                codigoProducto = producto.Codigo,
                folioCaja = ultimo == null || ultimo.Rows[0]["folio"] == DBNull.Value ? 1 : Convert.ToInt32(ultimo.Rows[0]["folio"]) + 1
            };
        }

        private void btnRealizarRecarga_Click(object sender, EventArgs e)
        {
            if (!licenciaValida())
            {
                return;
            }
            // A mismatch stops before any request is built.
            if (txtTelefono.Text.Trim() != txtTelefonoConfirmar.Text.Trim())
            {
                MessageBox.Show("Número de Teléfono no coincide.");
                return;
            }

            // With the Telcel split on, Telcel top-ups go to the Telcel provider and account.
            mdlSolicitudRecarga sr = chkDividirTelcel.Checked && String.Equals(operadora.nombre, "Telcel", StringComparison.OrdinalIgnoreCase)
                ? nuevaSolicitud(enumTipoTransaccion.RECARGA, cboProveedorTelcel.Text, txtUsuarioTelcel.Text, txtContraTelcel.Text)
                : nuevaSolicitud(enumTipoTransaccion.RECARGA, cboProveedor.Text, txtUsuario.Text, txtContra.Text);
            sr.telefono1 = txtTelefono.Text;
            sr.telefono2 = txtTelefonoConfirmar.Text;
            // The amount comes from the product, not from user input.
            sr.monto1 = producto.Monto.ToString();

            // terminarTransaccion reads the outcome from the same sr object afterwards.
            new clsRedTotal().realizarRecarga(sr);
            terminarTransaccion(sr);
        }

        private void btnAplicarServicio_Click(object sender, EventArgs e)
        {
            if (!licenciaValida())
            {
                return;
            }

            mdlSolicitudRecarga sr = nuevaSolicitud(enumTipoTransaccion.PAGOSERVICIO, cbProveedorServicios.Text, txtUsuarioServicios.Text, txtContrasenaServicios.Text);
            sr.referenciaServicio = txtReferenciaServicio.Text;
            // Amounts stay as typed text. guardarBitacora and the ticket convert monto1 with
            // Convert.ToDecimal.
            sr.monto1 = txtMontoServicio.Text;
            sr.monto2 = txtMonto2Servicio.Text;

            new clsRedTotal().realizarPagoServicio(sr);
            terminarTransaccion(sr);
        }

        /// <summary>
        /// After a request has been sent: writes it to the log and shows the result. A request that failed
        /// validation was never sent (it has no transaction date); its reason is shown and nothing is logged.
        /// </summary>
        private void terminarTransaccion(mdlSolicitudRecarga sr)
        {
            // Nothing is logged here, and solicitud keeps the previous transaction.
            if (sr.fechaTransaccion == null)
            {
                MessageBox.Show(sr.msgRespuesta);
                return;
            }

            // The reversal, ticket and continue handlers read this.
            solicitud = sr;
            guardarBitacora(sr);

            lblTituloResultado.Text = sr.rExito ? "Exitosa" : "No realizada";
            // The provider's message takes precedence, and the local message fills in when it is
            // empty.
            lblMensaje.Text = String.IsNullOrEmpty(sr.rMensajeProveedor) ? sr.msgRespuesta : sr.rMensajeProveedor;
            lblFolio.Text = "Folio: " + sr.rFolioProveedor;
            lblAutorizacion.Text = "Autorización: " + sr.rAutorizacion;
            lblFolioCaja.Text = sr.folioCaja.ToString();
            lblFTransaccion.Text = sr.fechaTransaccion;
            lblSatisfactorio.Visible = sr.rExito;
            // Only Red Total takes reversals (clsRedTotal.CrearReverso).
            btnReverso.Visible = sr.proveedor == enumProveedor.REDTOTAL;
            MostrarPanel("RESULTADO");

            if (sr.rExito && chkAbrirCajon.Checked)
            {
                // The drawer opens only after a successful sale, and only when the option is on.
                AbrirCajon(cboCodigoCajon.Text);
            }
        }

        private void guardarBitacora(mdlSolicitudRecarga sr)
        {
            // Fourteen placeholders, bound by position. The array below must keep the same order
            // as this column list.
            string query = "INSERT INTO tblbitacora(falta, telefono, monto, operadora, rexito, rmensaje, rfolio, rautorizacion, rusuario, folio, proveedor, ftransaccion, tipoTransaccion, referenciaServicio) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            // fechaTransaccion must be in exactly dd/MM/yyyy HH:mm:ss form, or ParseExact throws.
            // falta records the local time of writing.
            object[] valores =
            {
                DateTime.Now, sr.telefono1, Convert.ToDecimal(sr.monto1), sr.carrier, sr.rExito,
                String.IsNullOrEmpty(sr.rMensajeProveedor) ? sr.msgRespuesta : sr.rMensajeProveedor,
                sr.rFolioProveedor, sr.rAutorizacion, sr.usuario, sr.folioCaja,
                sr.proveedor == enumProveedor.REDTOTAL ? "Red Total" : "Sitae",
                DateTime.ParseExact(sr.fechaTransaccion, "dd/MM/yyyy HH:mm:ss", null), sr.tipoTransaccion.ToString(), sr.referenciaServicio
            };

            // A failure is shown by ejecutarComando. The result screen still appears.
            ejecutarComando(query, valores);
        }

        /// <summary>
        /// Runs a statement whose ? placeholders take the values in order (null is stored as a database null);
        /// a failure shows the text and the statement, as ClaseBD.EjecutarComando does, and returns false.
        /// </summary>
        private static bool ejecutarComando(string query, object[] valores)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection("Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + Application.StartupPath + @"\bd\MelneMex.accdb"))
                {
                    OleDbCommand command = new OleDbCommand(query, connection);
                    foreach (object valor in valores)
                    {
                        // Parameters are positional, so the names are left empty. A null is bound
                        // as DBNull.
                        command.Parameters.AddWithValue("", valor ?? DBNull.Value);
                    }
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The message includes the statement, so the failing query is visible.
                MessageBox.Show(ex.Message + "\r\n\r\n " + "Error: " + query);
                return false;
            }
        }

        private void btnReverso_Click(object sender, EventArgs e)
        {
            // The reversal names the sale by its own FechaVenta and FolioCaja, so the request of the sale is
            // sent again as a reversal.
            new clsRedTotal().CrearReverso(solicitud);
            // Runs after CrearReverso, so the request is sent with its original type. The log row
            // keeps the sale's folio but is marked REVERSO.
            solicitud.tipoTransaccion = enumTipoTransaccion.REVERSO;
            guardarBitacora(solicitud);
            // Hiding the button prevents a second reversal of the same sale.
            btnReverso.Visible = false;
            MessageBox.Show(solicitud.msgRespuesta);
        }

        private void btnContinuar_Click(object sender, EventArgs e)
        {
            // The application closes only after a successful top-up with the option on. Payments
            // and failures return to the operators.
            if (solicitud.tipoTransaccion == enumTipoTransaccion.RECARGA && solicitud.rExito && chkCerrarRecargar.Checked)
            {
                Application.Exit();
                return;
            }
            btnMenuRecargas_Click(sender, e);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            FormatoImpresion = "TICKET";
            // The printer is chosen by the name shown in the combo box.
            printDoc.PrinterSettings.PrinterName = cboImpresoras.Text;
            printDoc.Print();
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (FormatoImpresion == "BITACORA")
            {
                Imprimir_EncabezadoBitacora(e);
                Imprimir_DetalleBitacora(e);
                return;
            }

            Font myFuente = new Font("Courier New", 10);
            // Each line is 12 pixels below the previous one, starting at 10.
            Y = 10;
            foreach (string linea in new[]
            {
                txtTienda.Text, lblFTransaccion.Text, "Folio caja: " + lblFolioCaja.Text, "----------------",
                solicitud.carrier + "  " + (solicitud.telefono1 ?? solicitud.referenciaServicio),
                String.Format("{0:C}", Convert.ToDecimal(solicitud.monto1)), lblTituloResultado.Text, lblMensaje.Text,
                lblFolio.Text, lblAutorizacion.Text, "----------------"
            })
            {
                e.Graphics.DrawString(linea, myFuente, Brushes.Black, 10, Y);
                Y = Y + 12;
            }
            // A ticket always fits on one page.
            e.HasMorePages = false;
        }

        #endregion

        #region MENU

        private void btnSaldo_Click(object sender, EventArgs e)
        {
            ObtenerSaldo();
        }

        private void fileBitacoraMenuItem_Click(object sender, EventArgs e)
        {
            MostrarPanel("BITACORA");
        }

        private void limpiarResultadosBitacora()
        {
            LvRegistros.Items.Clear();
            LblTotalRegistros.Text = "";
            lblTotalMontoExito.Text = "";
            lblTotalMontoFallido.Text = "";
        }

        private void btnConfiguraciones_Click(object sender, EventArgs e)
        {
            MostrarPanel("CONFIGURACIONES");
        }

        private void btnMenuAcercaDe_Click(object sender, EventArgs e)
        {
            MostrarPanel("ACERCA");
        }

        private void chkDividirTelcel_CheckedChanged(object sender, EventArgs e)
        {
            grpTelcel.Visible = chkDividirTelcel.Checked;
        }

        private void btnGuardarOpciones_Click(object sender, EventArgs e)
        {
            Dictionary<string, Control> controles = opciones();
            // Gives "UPDATE tblgenerales SET tienda = ?, empleado = ?, …" with no WHERE, so every
            // row of the table is updated.
            string query = "UPDATE tblgenerales SET " + String.Join(", ", controles.Keys.Select(c => c + " = ?"));
            // Check boxes are stored as booleans and every other control as its text, in the same
            // order as the keys.
            object[] valores = controles.Values.Select(c => c is CheckBox chk ? (object)chk.Checked : c.Text).ToArray();

            if (ejecutarComando(query, valores))
            {
                // On failure the settings screen stays open with the edited values.
                MostrarPanel("PRINCIPAL");
            }
        }

        private void pnlConfiguraciones_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards to the form's handler so this panel can also drag the window.
            FrmPricipal_MouseDown(sender, e);
        }

        private void pnlBitacora_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPricipal_MouseDown(sender, e);
        }

        private void pnlMenu_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPricipal_MouseDown(sender, e);
        }

        private void pnlLogIn_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPricipal_MouseDown(sender, e);
        }

        #endregion
    }
}

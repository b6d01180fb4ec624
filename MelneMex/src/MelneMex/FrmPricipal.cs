/*
 * Provides the transaction-log screen of the main form. It builds a filtered query over
 * tblbitacora, fills LvRegistros with one row per record and totals the successful and failed
 * amounts. The filled list then drives the other actions: printing it page by page through the
 * shared Y and Articulos fields, writing a reconciliation text file, and re-querying the selected
 * transaction with a provider. The file also checks provider balances and validates and stores a
 * license through a web service. It sends raw bytes to a printer for the cash drawer, and it
 * refreshes the recharge catalogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Diagnostics;
using Telnevo.Utilerias;


namespace MelneMex
{
    public partial class FrmPricipal : Form
    {

        #region CONSULTAR_BITACORA

        /// <summary>
        /// Each run rebuilds the list from scratch, so the table shows only the rows returned by
        /// the current filter values.
        /// </summary>
        public void Consultar_Bitacora()
        {

            limpiarResultadosBitacora();
            Cursor = Cursors.WaitCursor;

            string st;
            // The always-true id <> 0 condition lets every optional filter below be appended
            // uniformly with " and".
            st = "SELECT * FROM tblbitacora where (id <> 0)";

            // The folio filter is added only when the text passes esNumerico; any other input
            // silently drops this condition and does not raise an error.
            if (Telnevo.Utilerias.clsUtilerias.esNumerico(this.txtFolioInt.Text))
            {
                st = st + " and (folio = " + txtFolioInt.Text + ")";
            }

            if (cboExito.Text == "Si")
            {
                st = st + " and (rexito <> 0)";
            }
            else if (cboExito.Text == "No")
            {
                st = st + " and (rexito = 0)";
            }

            if (cboProvBitacora.Text != "(Todos)")
            {
                // Single quotes in the combo text are doubled so they stay inside the SQL string
                // literal. Without % or _ in the text, like compares as a plain match.
                st = st + " and (proveedor like '" + cboProvBitacora.Text.Replace("'", "''") + "')";
            }

            if (cboTipoTransaccion.Text != "(Todos)")
            {
                st = st + " and (tipoTransaccion like '" + cboTipoTransaccion.Text.Replace("'", "''") + "')";
            }

            // Dates are written as #month/day/year# literals. The upper bound is the end date plus
            // one day, so every record on the end day itself falls inside the between range.
            st = st + " and (FAlta between #" + dtpDe.Value.Month.ToString() + "/" + dtpDe.Value.Day.ToString() + "/" + dtpDe.Value.Year.ToString() + "# and (#" + dtpA.Value.Month.ToString() + "/" + dtpA.Value.Day.ToString() + "/" + dtpA.Value.Year.ToString() + "# + 1)) ";
            st = st + " order by id asc";

            try
            {
                var bitacora = CdB.GetData(st);
                using (var reader = new DataTableReader(bitacora))
                {
                    int z = 0;
                    float totalOk = 0;
                    float totalFalla = 0;

                    while (reader.Read())
                    {
                        // The first column is the id zero-padded to five digits, so an id of 42
                        // shows as 00042.
                        ListViewItem lvi = new ListViewItem(String.Format("{0:00000}", reader["id"]));
                        // The subitem order fixes the column indexes used elsewhere: 2 phone, 3
                        // amount, 4 operator, 5 success, 6 message, 7 Rfolio, 8 authorization, 11
                        // internal folio, 13 transaction date, 14 transaction type and 15 service
                        // reference. Printing, the export and VerTransaccion read these positions.
                        lvi.SubItems.Add(reader["falta"].ToString());
                        lvi.SubItems.Add(reader["telefono"].ToString());
                        lvi.SubItems.Add(String.Format("{0:C}", reader["monto"]));
                        lvi.SubItems.Add(reader["operadora"].ToString());

                        // Each row's amount goes into exactly one of the two totals, depending on
                        // Rexito. The two label totals together therefore cover every listed row.
                        if (Convert.ToBoolean(reader["Rexito"]))
                        {
                            lvi.SubItems.Add("Si");
                            totalOk = totalOk + Convert.ToSingle(reader["monto"]);
                        }
                        else
                        {
                            lvi.SubItems.Add("No");
                            totalFalla = totalFalla + Convert.ToSingle(reader["monto"]);
                        }

                        lvi.SubItems.Add(reader["Rmensaje"].ToString());
                        lvi.SubItems.Add(reader["Rfolio"].ToString());
                        lvi.SubItems.Add(reader["Rautorizacion"].ToString());
                        lvi.SubItems.Add(reader["Rusuario"].ToString());
                        lvi.SubItems.Add(String.Format("{0:000}", reader["ualta"].ToString()));
                        lvi.SubItems.Add(reader["folio"].ToString());
                        lvi.SubItems.Add(reader["proveedor"].ToString());
                        lvi.SubItems.Add(reader["ftransaccion"].ToString());
                        lvi.SubItems.Add(reader["tipoTransaccion"].ToString());
                        lvi.SubItems.Add(reader["referenciaServicio"].ToString());
                        // Rows are added one at a time, so an exception partway through leaves the
                        // rows read so far in the list, while the total labels stay unset.
                        LvRegistros.Items.AddRange(new ListViewItem[] { lvi });
                        z++;
                    }

                    LblTotalRegistros.Text = z.ToString();
                    lblTotalMontoFallido.Text = String.Format("{0:C}", totalFalla);
                    lblTotalMontoExito.Text = String.Format("{0:C}", totalOk);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // The wait cursor is restored on failure too; otherwise it would stay after the
                // error message.
                Cursor = Cursors.Default;
                MessageBox.Show("Al poblar bitacora\n" + ex.Message);
            }
        }

        /// <summary>
        /// Asks the SOAP service for the balance and strips the root and global wrapper tags,
        /// leaving the bare number. That number is parsed as a float and returned as currency text.
        /// On any failure it shows a message and returns an empty string.
        /// </summary>
        private String Obtener_SaldoSitae(String elUsuario, String laContra)
        {
            Cursor = Cursors.WaitCursor;
            string s = "";

            MelneMex.ServiceReference1.machineSoapClient ws;
            ws = new ServiceReference1.machineSoapClient();


            try
            {

                s = ws.GetBalance(elUsuario, laContra);

                s = s.Replace("<root>", "");
                s = s.Replace("</root>", "");
                s = s.Replace("<global>", "");
                s = s.Replace("</global>", "");

                // Convert.ToSingle uses the current culture, so a reply such as "150.5" becomes
                // "$150.50" under a culture with a dot decimal separator. Non-numeric text throws
                // and goes to the catch.
                s = String.Format("{0:C}", Convert.ToSingle(s));

                Cursor = Cursors.Default;
                return s;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Error al obtener saldo.\r\nVerifique su usuario y/o contraseña.\r\nVerifique su conexión a internet.\r\n" + ex.Message);
            }

            return "";
        }

        private void btnConsultar_Bitacora_Click(object sender, EventArgs e)
        {
            Consultar_Bitacora();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            MostrarPanel("PRINCIPAL");
        }


        #endregion

        #region IMPRIMIR

        private void btnImprimirBitacora_Click(object sender, EventArgs e)
        {
            // Articulos is the index of the next list row to print and persists across pages.
            // Resetting it here makes a new print job start from the first row.
            Articulos = 0;

            // FormatoImpresion is set before Print so the page-printing code can tell this is a
            // log printout.
            FormatoImpresion = "BITACORA";
            printDoc.PrinterSettings.PrinterName = cboImpresoras.Text;
            printDoc.Print();
        }
        /// <summary>
        /// Draws the header block at the top of the page, moving down 10 units per line from Y =
        /// 10.
        /// </summary>
        private void Imprimir_EncabezadoBitacora(PrintPageEventArgs e)
        {
            Font myFuente = new Font("Courier New", 10);
            Y = 10;
            e.Graphics.DrawString("MelneMex - BITACORA", myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString("De: " + dtpDe.Value.ToString(), myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString(" A: " + dtpA.Value.ToString(), myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString("Exito: " + cboExito.Text, myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString("Proveedor: " + cboProvBitacora.Text, myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;

            e.Graphics.DrawString("----------------", myFuente, Brushes.Black, 10, Y);
        }
        /// <summary>
        /// Prints rows starting at Articulos, eight lines each. Once Y passes 800 it sets
        /// HasMorePages and returns with Y reset. The next page continues at the row index kept in
        /// Articulos, and the footer is drawn only after the last row.
        /// </summary>
        private void Imprimir_DetalleBitacora(PrintPageEventArgs e)
        {
            Font myFuente = new Font("Courier New", 10);
            Y = Y + 15;
            while (Articulos < LvRegistros.Items.Count)
            {

                // The first line of each entry combines the phone (index 2) and the operator
                // (index 4).
                e.Graphics.DrawString(LvRegistros.Items[Articulos].SubItems[2].Text + "  " + LvRegistros.Items[Articulos].SubItems[4].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString(LvRegistros.Items[Articulos].SubItems[3].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString("Folio Int: " + LvRegistros.Items[Articulos].SubItems[11].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString("Exito: " + LvRegistros.Items[Articulos].SubItems[5].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString(LvRegistros.Items[Articulos].SubItems[6].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString("Folio Aut: " + LvRegistros.Items[Articulos].SubItems[7].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;

                e.Graphics.DrawString("Autorización: " + LvRegistros.Items[Articulos].SubItems[8].Text, myFuente, Brushes.Black, 10, Y);
                Y = Y + 10;


                e.Graphics.DrawString("----------------", myFuente, Brushes.Black, 10, Y);

                Y = Y + 15;
                // Articulos is advanced before the page-break check, so the row just drawn is not
                // repeated on the next page.
                Articulos++;
                if (Y > 800)
                {
                    Y = 10;
                    e.HasMorePages = true;
                    return;
                }
            }
            Imprimir_PieBitacora(e);
        }
        /// <summary>
        /// Draws the totals from the labels filled by Consultar_Bitacora, so it prints whatever
        /// those labels currently show.
        /// </summary>
        private void Imprimir_PieBitacora(PrintPageEventArgs e)
        {

            Font myFuente = new Font("Courier New", 10);
            Y = Y + 5;
            e.Graphics.DrawString("----------------", myFuente, Brushes.Black, 10, Y);
            Y = Y + 12;
            e.Graphics.DrawString("Total Registros:", myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString(LblTotalRegistros.Text, myFuente, Brushes.Black, 10, Y);
            Y = Y + 12;


            e.Graphics.DrawString("Total Monto Exito:", myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString(lblTotalMontoExito.Text, myFuente, Brushes.Black, 10, Y);
            Y = Y + 12;

            e.Graphics.DrawString("Total Monto Fallido:", myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString(lblTotalMontoFallido.Text, myFuente, Brushes.Black, 10, Y);
            Y = Y + 12;

            e.Graphics.DrawString("Fecha de impresión:", myFuente, Brushes.Black, 10, Y);
            Y = Y + 10;
            e.Graphics.DrawString(DateTime.Today.ToString(), myFuente, Brushes.Black, 10, Y);
            // Ends the print job after the footer.
            e.HasMorePages = false;



        }
        #endregion

        #region RECARGAR_BITACORA

        /// <summary>
        /// This handler and the two date handlers below clear the results through
        /// limpiarResultadosBitacora whenever a value that feeds the query changes.
        /// </summary>
        private void cboExito_TextChanged(object sender, EventArgs e)
        {
            limpiarResultadosBitacora();
        }

        private void dtpDe_ValueChanged(object sender, EventArgs e)
        {
            limpiarResultadosBitacora();
        }

        private void dtpA_ValueChanged(object sender, EventArgs e)
        {
            limpiarResultadosBitacora();
        }

        /// <summary>
        /// Writes a reconciliation file to the startup folder, named from the user and today's
        /// ddMMyyyy date. File.CreateText overwrites an earlier file for the same user and day.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string Archivo = Application.StartupPath + "\\" + txtUsuario.Text + "_" + String.Format("{0:ddMMyyyy}", DateTime.Now) + "_TAE_+1.txt";

            try
            {
                using (StreamWriter sw = File.CreateText(Archivo))
                {
                    // The header line is "HDR" followed by today's date as ddMMyyyy.
                    sw.WriteLine("HDR" + String.Format("{0:ddMMyyyy}", DateTime.Now));

                    for (int n = 0; n < LvRegistros.Items.Count; n++)
                    {
                        // Only rows marked "Si" are exported. Failed transactions never appear in
                        // the file.
                        if (LvRegistros.Items[n].SubItems[5].Text == "Si")
                        {
                            // Each detail line is the phone, then Rfolio zero-padded to 10 digits,
                            // then today's date, not the transaction date, then the amount parsed
                            // back from currency text and padded to 4 digits. For example, Rfolio
                            // 1234 and "$50.00" give "0000001234" and "0050". An empty or
                            // non-numeric Rfolio throws and is reported by the catch.
                            sw.WriteLine(LvRegistros.Items[n].SubItems[2].Text + String.Format("{0:0000000000}", double.Parse(LvRegistros.Items[n].SubItems[7].Text)) + String.Format("{0:ddMMyyyy}", DateTime.Now) + String.Format("{0:0000}", double.Parse(LvRegistros.Items[n].SubItems[3].Text, System.Globalization.NumberStyles.Currency)));
                        }
                    }

                }
                MessageBox.Show("Se ha guardado archivo de conciliación en la ruta\r\n" + Archivo);
                // The file is opened with whatever program the system associates with .txt.
                Process.Start(Archivo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al crear archivo\r\n" + Archivo + "\r\n" + ex.Message);
            }
        }


        #endregion

        #region VER_TRANSACCION_BITACORA

        private void LvRegistros_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VerTransaccion();
        }

        private void btnTransaccion_Click(object sender, EventArgs e)
        {
            VerTransaccion();
        }

        /// <summary>
        /// Re-queries the selected log row with a provider and shows the reply text. With the
        /// Telcel split enabled, it also queries a second time using the Telcel credentials.
        /// </summary>
        private void VerTransaccion()
        {
            // Returns without doing anything when no row is selected.
            if (LvRegistros.SelectedItems.Count == 0)
            {
                return;
            }

            MelneMex.clsRedTotal RT = new MelneMex.clsRedTotal();
            // The request is rebuilt from list columns. The transaction type text must match an
            // enumTipoTransaccion member name, or Enum.Parse throws. The internal folio must be an
            // integer, or Convert.ToInt32 throws.
            MelneMex.mdlSolicitudRecarga solicitud = new MelneMex.mdlSolicitudRecarga
            {
                telefono1 = this.LvRegistros.SelectedItems[0].SubItems[2].Text.ToString(),
                folioCaja = Convert.ToInt32(LvRegistros.SelectedItems[0].SubItems[11].Text),
                usuario = txtUsuario.Text,
                contrasena = txtContra.Text,
                tipoTransaccion =
                    (MelneMex.enumTipoTransaccion)Enum.Parse(
                        typeof(MelneMex.enumTipoTransaccion),
                        LvRegistros.SelectedItems[0].SubItems[14].Text),
                referenciaServicio = LvRegistros.SelectedItems[0].SubItems[15].Text,
                fechaTransaccion = LvRegistros.SelectedItems[0].SubItems[13].Text
            };

            // The provider comes from the current cboProveedor selection, not from the provider
            // stored in the row. Any text other than "Red Total" selects SITAE.
            if (cboProveedor.Text == "Red Total")
            {
                solicitud.proveedor = MelneMex.enumProveedor.REDTOTAL;
            }
            else
            {
                solicitud.proveedor = MelneMex.enumProveedor.SITAE;
            }
            // ConsultarTransaccion fills msgRespuesta on the same request object, which is read
            // right after.
            RT.ConsultarTransaccion(solicitud);

            MessageBox.Show(solicitud.msgRespuesta);


            //Si se divide el telcel
            if (chkDividirTelcel.Checked)
            {
                // The second request carries only the phone, folio and Telcel credentials, not the
                // type, reference or date used in the first one.
                MelneMex.mdlSolicitudRecarga solicitud2 = new MelneMex.mdlSolicitudRecarga
                {
                    telefono1 = this.LvRegistros.SelectedItems[0].SubItems[2].Text.ToString(),
                    folioCaja = Convert.ToInt32(LvRegistros.SelectedItems[0].SubItems[11].Text),
                    usuario = txtUsuarioTelcel.Text,
                    contrasena = txtContraTelcel.Text
                };

                if (cboProveedorTelcel.Text == "Red Total")
                {
                    solicitud2.proveedor = MelneMex.enumProveedor.REDTOTAL;
                }
                else
                {
                    solicitud2.proveedor = MelneMex.enumProveedor.SITAE;
                }
                RT.ConsultarTransaccion(solicitud2);

                MessageBox.Show(solicitud2.msgRespuesta);
            }
        }

        #endregion


        private void btnSaldoBitacora_Click(object sender, EventArgs e)
        {
            ObtenerSaldo();
        }

        /// <summary>
        /// Shows the balance for the main provider account, then, if the Telcel split is checked,
        /// for the Telcel account. The choice between Red Total and SITAE follows each account's
        /// own combo.
        /// </summary>
        private void ObtenerSaldo()
        {

            Cursor.Current = Cursors.WaitCursor;

            if (cboProveedor.Text == "Red Total")
            {
                MelneMex.mdlSolicitudRecarga sol = new MelneMex.mdlSolicitudRecarga
                {
                    usuario = txtUsuario.Text,
                    contrasena = txtContra.Text
                };

                // The cursor is reset before the call and message box, so it does not stay as the
                // wait cursor while the dialog is open.
                Cursor.Current = Cursors.Default;

                MessageBox.Show("Su saldo es: " + new MelneMex.clsRedTotal().Obtener_SaldoRedTotal(sol));
            }
            else
            {
                Cursor.Current = Cursors.Default;
                // If the SITAE lookup fails, Obtener_SaldoSitae has already shown its error and
                // returns "", so this dialog then shows the prefix with no amount.
                MessageBox.Show("Su saldo es: " + Obtener_SaldoSitae(txtUsuario.Text, txtContra.Text));
            }

            //Si se divide el telcel
            if (chkDividirTelcel.Checked)
            {
                if (cboProveedorTelcel.Text == "Red Total")
                {
                    MelneMex.mdlSolicitudRecarga sol2 = new MelneMex.mdlSolicitudRecarga
                    {
                        usuario = txtUsuarioTelcel.Text,
                        contrasena = txtContraTelcel.Text
                    };

                    Cursor.Current = Cursors.Default;

                    MessageBox.Show("Su saldo es: " + new MelneMex.clsRedTotal().Obtener_SaldoRedTotal(sol2));
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Su saldo es: " + Obtener_SaldoSitae(txtUsuarioTelcel.Text, txtContraTelcel.Text));
                }
            }
            Cursor.Current = Cursors.Default;
        }

        #region FORM_ACERCA_DE

        /// <summary>
        /// The main panel is shown again whether validation succeeds or fails. Only a successful
        /// validation sets Licenciado and saves the key.
        /// </summary>
        private void btnContinuarAcerca_Click(object sender, EventArgs e)
        {

            try
            {


                string msgRespuesta = string.Empty;

                if (validarLicenciaRecargasWs(txtLicencia.Text, out msgRespuesta))
                {
                    Licenciado = true;
                    // The license is written to every row of tblgenerales, with single quotes
                    // doubled so they stay inside the SQL literal.
                    ClaseBD.EjecutarComando("update tblgenerales set licencia = '" + txtLicencia.Text.Replace("'", "''") + "'", true);
                }

                MostrarPanel("PRINCIPAL");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Al guardar licencia\n" + ex.Message);
            }
        }

        #endregion
        #region ABRIR_CAJON

        /// <summary>
        /// Runs a query over OLE DB with a fixed connection string and returns the result as a
        /// DataTable. The using block closes the connection. On any error it shows a message and
        /// returns null, so callers must handle a null result.
        /// </summary>
        private System.Data.DataTable GetDataTicom(string Cadena)
        {
            try
            {
                string cs = @"Provider=SQLOLEDB.1;Network Library=dbmssocn;Persist Security Info=True;Initial Catalog=DB_NAME;Data Source=sql.example,1433;User ID=DB_USER;PWD=DB_PASSWORD;";
                System.Data.DataTable dt = new System.Data.DataTable();
                using (System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection(cs))
                {
                    System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(new System.Data.OleDb.OleDbCommand(Cadena, con));
                    con.Open();
                    da.Fill(dt);

                    return dt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message);
                return null;
            }

        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            AbrirCajon(cboCodigoCajon.Text);
        }
        /// <summary>
        /// Turns a comma-separated list of decimal byte values into raw bytes and sends them
        /// unchanged to the printer chosen in cboImpresoras.
        /// </summary>
        private void AbrirCajon(string Codigo)
        {

            try
            {
                // Spaces are removed first so input like "1, 2,3" splits cleanly into "1", "2" and
                // "3".
                Codigo = Codigo.Replace(" ", string.Empty);

                // Convert.ToByte throws for any piece that is not a number from 0 to 255, or for
                // an empty piece left by a trailing comma. The catch reports it, and nothing is
                // sent.
                RawPrinterHelper.SendStringToPrinter(
                    cboImpresoras.Text,
                    Encoding.Default.GetString(Codigo.Split(',').Select(s => Convert.ToByte(s)).ToArray()));

            }
            catch (Exception ex)
            {
                MessageBox.Show("Al intentar abrir cajón\r\n" + ex.Message);
            }

        }

        private void lnkPredeterminado_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Fills the combo with the code list offered as the default, in the comma format
            // AbrirCajon expects.
            cboCodigoCajon.Text = "27,112,48,20,20";
        }

        /// <summary>
        /// Checking the box shows the drawer-code controls, and unchecking it hides them.
        /// </summary>
        private void chkAbrirCajon_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAbrirCajon.Checked)
            {
                OcultarOpcionesCajon(false);
            }
            else
            {
                OcultarOpcionesCajon(true);
            }

        }
        /// <summary>
        /// Valor means hide, so each control's Visible is set to its inverse.
        /// </summary>
        private void OcultarOpcionesCajon(Boolean Valor)
        {
            cboCodigoCajon.Visible = !Valor;
            label22.Visible = !Valor;
            btnTest.Visible = !Valor;
            lnkPredeterminado.Visible = !Valor;
        }


        #endregion

        /// <summary>
        /// The dialog defaults to the No button, and anything other than Yes cancels before any
        /// network call.
        /// </summary>
        private void btnActualizarCatalogos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Está seguro de actualizar el catálogo de recargas? Requiere internet.", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Operators are fetched before products. The new catalogs are not picked up by the
            // running session, which the closing message reflects.
            obtenerOperadorasRecargas();
            obtenerProductosRecargas();
            MessageBox.Show("Debe reiniciar aplicación para que los cambios tomen efecto.");
        }
    }


    #region web_service

    public partial class FrmPricipal : Form
    {
        /// <summary>
        /// Sends the license and machine details to the license web service. Only response code "1"
        /// counts as valid. Any other code returns false with the code and message. Any exception
        /// returns false with a generic message, and the cursor is restored on every path.
        /// </summary>
        private Boolean validarLicenciaRecargasWs(string laLicencia, out string msgRespuesta)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Telnevo.webService.solicitudWS solicitud = prepararSolicitud(laLicencia);
                Telnevo.webService.clsWS objWS = new Telnevo.webService.clsWS();
                // The request is given the client's own webService value before the call is made.
                solicitud.webService = objWS.webService;
                Telnevo.webService.respuestaWS respuesta = objWS.wsValidarLicenciaRecargas(solicitud);
                if (respuesta.codigo != "1")
                {
                    msgRespuesta = $"Respuesta WS código:{respuesta.codigo} {respuesta.mensaje}";
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                msgRespuesta = respuesta.mensaje;
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch
            {
                msgRespuesta = "Error base al validar licencia.";
            }

            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Fills the license request from the form fields and clsUtileriasApp helpers.
        /// </summary>
        private Telnevo.webService.solicitudWS prepararSolicitud(string laLicencia)
        {
            Telnevo.webService.solicitudWS solicitud = new Telnevo.webService.solicitudWS();
            try
            {
                solicitud.empresa = txtTienda.Text;
                solicitud.razonSocial = txtEmpleado.Text;
                solicitud.direccion = "";
                solicitud.telefono = "";
                solicitud.token = laLicencia;
                solicitud.usuario = txtUsuario.Text;
                // The contrasena field receives obtenerMAC2() rather than the typed password from
                // txtContra.
                solicitud.contrasena = clsUtileriasApp.obtenerMAC2();
                solicitud.idDispositivo = clsUtileriasApp.obtenerNombreComputadora();
                solicitud.versionTelnevo = clsUtileriasApp.obtenerVersionApp;
                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the OS string
                // also records the process bitness.
                solicitud.sistOp = $"{Environment.OSVersion} [{IntPtr.Size}]";
                solicitud.direccionIP = clsUtileriasApp.obtenerIP();
            }
            catch
            {
            }

            // The empty catch means an exception in any helper leaves that field and all later
            // fields unset, and the partly filled request is still returned.
            return solicitud;
        }
    }

    #endregion
}

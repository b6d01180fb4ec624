/*
 * Builds a report of one client's invoices and their credit notes over a date range, as an Excel
 * workbook and a PDF. On load the form sets button icons and the default filters, then waits for a
 * client. The client search form reports its pick through AddItemCallbackFn. Consultar resets the
 * running totals and loads the invoices into dtFacturas. crearExcel then writes the sheet and adds
 * up the totals, and crearPDF prints those same totals, so crearExcel must run first. Each export
 * stores its file path in its button's Tag, and the open and send buttons read those Tags.
 */
using static Telnevo.Globales.Modulos;
using Telnevo.Clientes;
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Data.Odbc;
using Forms = System.Windows.Forms;
using DevExpress.XtraPdfViewer;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing.Layout;

namespace nsEnviar
{
    public partial class frmRptFacturasNotas : Form
    {
        #region Inicio

        /// <summary>
        /// Invoice rows of the last query, ordered by id. limpiarValores replaces it with a new
        /// table before each query; crearExcel, crearPDF and validarNuevaPagina read it.
        /// </summary>
        private DataTable dtFacturas;
        /// <summary>
        /// Running totals for invoices whose moneda equals N_Moneda1. Counts of documents are kept
        /// as decimals too. Only crearExcel adds to these fields, limpiarValores zeroes them, and
        /// crearPDF only prints them.
        /// </summary>
        private decimal totalDoctosMoneda1;
        private decimal totalMoneda1;
        private decimal totalIVA1Moneda1;
        private decimal totalIVA2Moneda1;
        private decimal totalRetenidoMoneda1;
        private decimal totalISRMoneda1;
        private decimal totalCanceladoMoneda1;
        private decimal totalDoctosCanceladosMoneda1;
        /// <summary>
        /// The same totals for every invoice whose moneda is anything other than N_Moneda1,
        /// including an empty value.
        /// </summary>
        private decimal totalDoctosMoneda2;
        private decimal totalMoneda2;
        private decimal totalIVA1Moneda2;
        private decimal totalIVA2Moneda2;
        private decimal totalRetenidoMoneda2;
        private decimal totalISRMoneda2;
        private decimal totalCanceladoMoneda2;
        private decimal totalDoctosCanceladosMoneda2;
        /// <summary>
        /// Totals for credit notes. Notes only track a count and a total amount per currency, with
        /// no tax breakdown.
        /// </summary>
        private decimal totalNotasCanceladoMoneda1;
        private decimal totalNotasDoctosCanceladosMoneda1;
        private decimal totalNotasCanceladoMoneda2;
        private decimal totalNotasDoctosCanceladosMoneda2;
        private decimal totalNotasDoctosMoneda1;
        private decimal totalNotasDoctosMoneda2;
        private decimal totalNotasMoneda1;
        private decimal totalNotasMoneda2;

        /// <summary>
        /// The designer call creates and wires the controls, including the Load, Click and Paint
        /// handlers used below.
        /// </summary>
        public frmRptFacturasNotas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Icons and filters are set before the welcome message. The resolution adjustment runs
        /// last, once every control holds its final content.
        /// </summary>
        private void frmRptFacturasNotas_Load(object sender, EventArgs e)
        {
            cargarIconos();
            limpiarFiltros();
            bitacora("Bienvenido.");
            Telnevo.Globales.clsResolucion.ajustarResolucion(this);
        }

        /// <summary>
        /// Reads each button icon from the IMAGENES\ICONOS folder under the application path. All
        /// six loads share one try, so a failure on one file leaves that button and every later one
        /// without an image. The error goes to the log label.
        /// </summary>
        private void cargarIconos()
        {
            bitacora("Cargando iconos.");
            try
            {
                btnBuscarCte.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\buscar.ico");
                btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\seleccionar.ico");
                btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\CERRAR.ico");
                btnExcel.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\excel.ico");
                btnPDF.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\pdf.ico");
                btnConsultar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\rayo.ico");

            }
            catch (Exception ex)
            {
                bitacora(ex.Message, "Al cargar Iconos");
            }
        }

        /// <summary>
        /// Shows the shared log form held by the static frmBitacora member.
        /// </summary>
        private void btnBitacora_Click(object sender, EventArgs e)
        {
            frmBitacora.Show();
        }







        #endregion






        #region Consultar y limpiar


        /// <summary>
        /// Subscribed to panel1's Paint event in InitializeComponent. It draws nothing, so the
        /// panel paints with its default look; removing it also needs the subscription removed.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs the whole report. limpiarValores must come first because crearExcel only adds to
        /// the totals, and old values would otherwise carry into the new report. When
        /// consultarFacturas rejects the filters it returns null, Load fails, and the catch logs
        /// and returns with the filter panel still showing.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            limpiarValores();

            //CONSULTAMOS FACTURAS
            try { dtFacturas.Load(consultarFacturas()); }
            catch { bitacora("Lector de datos vacio."); return; }
            if (dtFacturas == null) return;
            // With no matching invoices nothing is exported, and the user stays on the filter
            // panel.
            if (dtFacturas.Rows.Count == 0) { bitacora("Sin resultados."); return; }
            bitacora(dtFacturas.Rows.Count.ToString() + " resultado(s).");

            // Order matters: crearExcel fills the totals that crearPDF prints. Swapping the two
            // calls would print zeros in the PDF.
            crearExcel();
            crearPDF();

            // Both panels share the same location and size, so hiding one and showing the other
            // swaps the view in place. The "<<" caption tells btnCerrar_Click to go back to the
            // filters instead of exiting.
            this.pnlFIltros.Visible = false;
            this.pnlExportar.Visible = true;
            btnCerrar.Text = "<<";
        }

        /// <summary>
        /// Gives dtFacturas a fresh empty table and zeroes every running total, so each query
        /// starts from nothing.
        /// </summary>
        private void limpiarValores()
        {
            dtFacturas = new DataTable();
            totalDoctosMoneda1 = 0;
            totalMoneda1 = 0;
            totalIVA1Moneda1 = 0;
            totalIVA2Moneda1 = 0;
            totalRetenidoMoneda1 = 0;
            totalISRMoneda1 = 0;
            totalCanceladoMoneda1 = 0;
            totalDoctosCanceladosMoneda1 = 0;
            totalDoctosMoneda2 = 0;
            totalMoneda2 = 0;
            totalIVA1Moneda2 = 0;
            totalIVA2Moneda2 = 0;
            totalRetenidoMoneda2 = 0;
            totalISRMoneda2 = 0;
            totalCanceladoMoneda2 = 0;
            totalDoctosCanceladosMoneda2 = 0;
            totalNotasCanceladoMoneda1 = 0;
            totalNotasDoctosCanceladosMoneda1 = 0;
            totalNotasCanceladoMoneda2 = 0;
            totalNotasDoctosCanceladosMoneda2 = 0;
            totalNotasDoctosMoneda1 = 0;
            totalNotasDoctosMoneda2 = 0;
            totalNotasMoneda1 = 0;
            totalNotasMoneda2 = 0;
        }

        /// <summary>
        /// Defaults the range to the first day of the current month through today, both at
        /// midnight. For example, on the 17th of a month the range is the 1st to the 17th. The
        /// client id is cleared and the name label shows the configured client term until a client
        /// is picked.
        /// </summary>
        private void limpiarFiltros()
        {
            dtpDe.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpA.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            lblIdCliente.Text = "";
            lblNombreCliente.Text = "Seleccione " + clsGlobales.Current.N_Cliente;
        }


        /// <summary>
        /// Checks the filters, then returns a reader over the matching invoices, or null. The range
        /// is rejected only when the start is after the end, so a single-day range passes. The
        /// client id must pass clsUtilerias.esNumerico. Both checks log in red and return null. Any
        /// exception while querying shows a message box and also ends in null.
        /// </summary>
        private DataTableReader consultarFacturas()
        {

            if (dtpDe.Value > dtpA.Value)
            {
                bitacora("Introduzca rango de fechas válido e intente de nuevo.", "ROJO");
                return null;
            }
            if (!clsUtilerias.esNumerico(lblIdCliente.Text))
            {
                bitacora("Introduzca " + clsGlobales.Current.N_Cliente + " e intente de nuevo.", "ROJO");
                return null;
            }
            try
            {
                string sql = "Select * From tblFacturas where idCliente = " + lblIdCliente.Text;
                string Mascara = "";
                // The date syntax depends on the configured driver. For "MS Access" the bounds are
                // #MM/dd/yyyy# literals built with two-digit month and day. The "+1" on the upper
                // bound moves it one day later, so rows stamped at any time on the end day still
                // fall inside the BETWEEN.
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    Mascara = " and (fechar between #" +
                                         dtpDe.Value.Month.ToString("00") + "/" + dtpDe.Value.Day.ToString("00") + "/" + dtpDe.Value.Year.ToString() + "# and #" +
                                         dtpA.Value.Month.ToString("00") + "/" + dtpA.Value.Day.ToString("00") + "/" + dtpA.Value.Year.ToString() + "# +1)";
                }
                else//SQL
                {
                    // Every other driver takes the SQL Server form. Both sides go through
                    // convert(date, ...), so the time part of fechar is dropped and both ends
                    // match whole days. The bounds are d/M/yyyy strings parsed with style 103 (day
                    // first), so unpadded day and month values are accepted.
                    Mascara = " and (convert(date, fechar) between convert(date, '" +
                                                   dtpDe.Value.Day.ToString() + "/" + dtpDe.Value.Month.ToString() + "/" + dtpDe.Value.Year.ToString() + "',103) and convert(date,'" +
                                                   dtpA.Value.Day.ToString() + "/" + dtpA.Value.Month.ToString() + "/" + dtpA.Value.Year.ToString() + "',103))";
                }
                // Ordering by id fixes the row order used by both the sheet and the PDF detail.
                sql += Mascara + " order by id";
                // Wraps the DataTable returned by clsConexion.GetData in a forward-only reader for
                // dtFacturas.Load.
                return new DataTableReader(clsConexion.GetData(sql));
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Inspecciones. \n" + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns the credit notes of one invoice, ordered by id, or null after showing a message
        /// box when the query fails. crearExcel and crearPDF each call it once per invoice, so one
        /// report runs two note queries for every invoice.
        /// </summary>
        private DataTableReader consultarNotasCredito(string idFactura)
        {
            try
            {
                string sql = "Select * From tblNotasCredito where idFactura = " + idFactura;
                sql += " order by id";
                return new DataTableReader(clsConexion.GetData(sql));
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Notas de crédito. \n" + ex.Message);
            }

            return null;
        }
        #endregion




        #region Bitacora

        /// <summary>
        /// Short form that logs in black.
        /// </summary>
        private void bitacora(string msg)
        {
            bitacora(msg, "NEGRO");
        }
        /// <summary>
        /// Only "ROJO" and "AZUL" change the colour. Any other value gives black, including the
        /// context text cargarIconos passes in this position, and that text is neither shown nor
        /// logged.
        /// </summary>
        private void bitacora(string msg, string color)
        {
            if (color == "ROJO")
            {
                this.lblBitacora.ForeColor = System.Drawing.Color.Red;
            }
            else if (color == "AZUL")
            {
                this.lblBitacora.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.lblBitacora.ForeColor = System.Drawing.Color.Black;
            }
            // The label shows only the latest message, prefixed with the current time. The shared
            // log gets the message without the timestamp.
            this.lblBitacora.Text = DateTime.Now.ToString() + " " + msg;
            clsGlobalesApp.Bitacora(msg);
        }

        #endregion





        #region Excel Subida UNICAMENTE EXPORTAR

        /// <summary>
        /// Opens the workbook whose path crearExcel stored in the Tag, using the program registered
        /// for that file type. The button lives on pnlExportar, which is only shown after a report
        /// has been built. Any failure is logged instead of thrown.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(btnExcel.Tag.ToString());
            }
            catch (Exception abrir)
            {
                bitacora("No se pudo abrir archivo. " + abrir.Message);
            }
        }

        /// <summary>
        /// Writes the Excel report and saves it to the shared Reportes folder. The layout is set by
        /// the row counter cont: the title goes in row 1, the dates in row 2, the client in row 3,
        /// the colour legend in row 5, the headings in row 7, and data from row 8. Each invoice row
        /// is followed by its notes, then a blank row and the summary blocks. As it walks the rows
        /// it also fills every running total that crearPDF later prints.
        /// </summary>
        private bool crearExcel()
        {

            using (var wb = new XLWorkbook())
            {
                int cont = 1;
                var ws = wb.Worksheets.Add("Hoja de trabajo");
                ws.Cell(cont, 1).Style.Font.FontSize = 21;
                ws.Cell(cont, 1).Value = "Reporte de Facturas y sus Notas de Crédito";
                cont++;
                // Merges B:C and E:F on the date row so each date spans two columns.
                ws.Range(cont, 2, cont, 3).Merge();
                ws.Range(cont, 5, cont, 6).Merge();
                ws.Cell(cont, 1).Value = "Del:";
                ws.Cell(cont, 2).Value = dtpDe.Value;
                ws.Cell(cont, 4).Value = "Al:";
                ws.Cell(cont, 5).Value = dtpA.Value;
                cont++;
                // Purple band with white text across columns A to H on the client row.
                ws.Range(cont, 1, cont, 8).Style.Fill.BackgroundColor = XLColor.Purple;
                ws.Range(cont, 1, cont, 8).Style.Font.FontColor = XLColor.White;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_Cliente + ":";
                ws.Cell(cont, 2).Value = lblIdCliente.Text;
                ws.Cell(cont, 3).Value = lblNombreCliente.Text;
                cont += 2;
                ws.Cell(cont, 1).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(cont, 1).Value = "FACTURA";
                ws.Cell(cont, 2).Style.Fill.BackgroundColor = XLColor.Pink;
                ws.Cell(cont, 2).Value = "NOTA";
                cont += 2;
                ws.Cell(cont, 1).Value = "Estatus:";
                ws.Cell(cont, 2).Value = "Serie:";
                ws.Cell(cont, 3).Value = "Id:";
                ws.Cell(cont, 4).Value = "F. Referencia:";
                // The Total heading spans F:G to match the merged total cells in the data rows.
                ws.Range(cont, 6, cont, 7).Merge();
                ws.Cell(cont, 6).Value = "Total:";
                ws.Cell(cont, 8).Value = "Moneda:";
                cont++;

                //rellenar contenido
                foreach (DataRow row in dtFacturas.Rows)
                {
                    // baja is compared as text, and "True" is how a boolean true renders through
                    // ToString. A cancelled invoice adds only to the cancelled count and amount;
                    // it is left out of the invoiced amount and every tax total.
                    if (row["baja"].ToString() == "True")
                    {
                        ws.Cell(cont, 1).Value = "Cancelado";

                        // An exact match with N_Moneda1 selects the first currency; every other
                        // value, empty included, goes to the second.
                        if (row["moneda"].ToString() == clsGlobales.Current.N_Moneda1)
                        {
                            totalCanceladoMoneda1 += Convert.ToDecimal(row["total"]);
                            totalDoctosCanceladosMoneda1++;
                        }
                        else
                        {
                            totalCanceladoMoneda2 += Convert.ToDecimal(row["total"]);
                            totalDoctosCanceladosMoneda2++;
                        }
                    }
                    else
                    {
                        ws.Cell(cont, 1).Value = "Ok";

                        //sumar totales
                        if (row["moneda"].ToString() == clsGlobales.Current.N_Moneda1)
                        {
                            totalDoctosMoneda1++;
                            totalMoneda1 += Convert.ToDecimal(row["total"]);
                            totalIVA1Moneda1 += Convert.ToDecimal(row["totalIVAAcreditable"]);
                            // The second IVA column and ISR pass through clsUtilerias.esNulo with
                            // "0" as the fallback before conversion. totalIVAAcreditable and
                            // totalIVAretenido are converted directly.
                            totalIVA2Moneda1 += Convert.ToDecimal(clsUtilerias.esNulo(row["totalIVAAcreditable2"].ToString(), "0"));
                            totalRetenidoMoneda1 += Convert.ToDecimal(row["totalIVAretenido"]);
                            totalISRMoneda1 += Convert.ToDecimal(clsUtilerias.esNulo(row["totalISR"].ToString(), "0"));
                        }
                        else
                        {
                            totalDoctosMoneda2++;
                            totalMoneda2 += Convert.ToDecimal(row["total"]);
                            totalIVA1Moneda2 += Convert.ToDecimal(row["totalIVAAcreditable"]);
                            totalIVA2Moneda2 += Convert.ToDecimal(clsUtilerias.esNulo(row["totalIVAAcreditable2"].ToString(), "0")); 
                            totalRetenidoMoneda2 += Convert.ToDecimal(row["totalIVAretenido"]);
                            totalISRMoneda2 += Convert.ToDecimal(clsUtilerias.esNulo(row["totalISR"].ToString(), "0"));
                        }
                    }
                    
                    // Invoice rows are filled orange across A:H, with D:E merged for the date and
                    // F:G for the total. Note rows below repeat this shape in pink.
                    ws.Range(cont, 1, cont, 8).Style.Fill.BackgroundColor = XLColor.Orange;
                    ws.Range(cont, 4, cont, 5).Merge();
                    ws.Cell(cont, 2).Value = row["serie"].ToString();
                    ws.Cell(cont, 3).Value = row["id"].ToString();
                    ws.Cell(cont, 4).Value = row["fechar"].ToString();
                    ws.Range(cont, 6, cont, 7).Merge();
                    // The configured totals mask is applied as the cell's number format, so the
                    // sheet shows the same mask used in the PDF.
                    ws.Cell(cont, 6).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                    ws.Cell(cont, 6).Value = row["total"].ToString();
                    ws.Cell(cont, 8).Value = row["moneda"].ToString();
                    cont++;
                    // The notes are fetched right after their invoice row is written, so each
                    // invoice is followed at once by its own notes.
                    using (DataTableReader nota = consultarNotasCredito(row["id"].ToString()))
                    {
                        while (nota.Read())
                        {
                            // Notes follow the same cancelled/ok and currency rules as invoices.
                            // Each note adds only to a note count and a note amount.
                            if (nota["baja"].ToString() == "True")
                            {
                                ws.Cell(cont, 1).Value = "Cancelado";

                                if (nota["moneda"].ToString() == clsGlobales.Current.N_Moneda1)
                                {
                                    totalNotasCanceladoMoneda1 += Convert.ToDecimal(nota["total"]);
                                    totalNotasDoctosCanceladosMoneda1++;
                                }
                                else
                                {
                                    totalNotasCanceladoMoneda2 += Convert.ToDecimal(nota["total"]);
                                    totalNotasDoctosCanceladosMoneda2++;
                                }
                            }
                            else
                            {
                                ws.Cell(cont, 1).Value = "Ok";

                                //sumar totales
                                if (nota["moneda"].ToString() == clsGlobales.Current.N_Moneda1)
                                {
                                    totalNotasMoneda1 += Convert.ToDecimal(nota["total"]);
                                    totalNotasDoctosMoneda1++;
                                }
                                else
                                {
                                    totalNotasMoneda2 += Convert.ToDecimal(nota["total"]);
                                    totalNotasDoctosMoneda2++;
                                }
                            }
                            ws.Range(cont, 1, cont, 8).Style.Fill.BackgroundColor = XLColor.Pink;
                            ws.Range(cont, 4, cont, 5).Merge();
                            ws.Cell(cont, 2).Value = nota["serie"].ToString();
                            ws.Cell(cont, 3).Value = nota["id"].ToString();
                            ws.Cell(cont, 4).Value = nota["fechar"].ToString();
                            ws.Range(cont, 6, cont, 7).Merge();
                            ws.Cell(cont, 6).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                            ws.Cell(cont, 6).Value = nota["total"].ToString();
                            ws.Cell(cont, 8).Value = nota["moneda"].ToString();
                            cont++;
                        }
                    }
                }

                // Leaves one blank row between the detail and the summary. Each summary value sits
                // in column D, merged with E; its label is in column A.
                cont++;
                //Mostrar Totales
                ws.Cell(cont, 1).Value = "Total Facturas Ok en " + clsGlobales.Current.N_Moneda1 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalDoctosMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "Monto facturado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalMoneda1;
                cont++;
                // The tax labels come from the configured names N_IVA1 and N_IVA2, so the sheet
                // follows whatever the installation calls them.
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA1 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalIVA1Moneda1;
                cont++;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA2 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalIVA2Moneda1;
                cont++;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA1 + " Retenido:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalRetenidoMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "ISR Retenido:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalISRMoneda1;
                // Skipping two rows leaves a blank line between the ok figures and the cancelled
                // figures.
                cont += 2;
                ws.Cell(cont, 1).Value = "Total Canceladas:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalDoctosCanceladosMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "Monto cancelado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalCanceladoMoneda1;
                cont++;
                cont++;
                //moneda2
                ws.Cell(cont, 1).Value = "Total Facturas Ok en " + clsGlobales.Current.N_Moneda2 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalDoctosMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "Monto facturado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA1 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalIVA1Moneda2;
                cont++;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA2 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalIVA2Moneda2;
                cont++;
                ws.Cell(cont, 1).Value = clsGlobales.Current.N_IVA1 + " Retenido:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalRetenidoMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "ISR Retenido:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalISRMoneda2;
                cont += 2;
                ws.Cell(cont, 1).Value = "Total Canceladas:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalDoctosCanceladosMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "Monto cancelado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalCanceladoMoneda2;
                cont++;
                cont++;



                //Notas
                ws.Cell(cont, 1).Value = "Total Notas de Crédito en " + clsGlobales.Current.N_Moneda1 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalNotasDoctosMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "Monto facturado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalNotasMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "Total Canceladas:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalNotasDoctosCanceladosMoneda1;
                cont++;
                ws.Cell(cont, 1).Value = "Monto cancelado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalNotasCanceladoMoneda1;
                cont++;
                cont++;
                //moneda2
                ws.Cell(cont, 1).Value = "Total Notas de Crédito en " + clsGlobales.Current.N_Moneda2 + ":";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalNotasDoctosMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "Monto facturado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalNotasMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "Total Canceladas:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Value = totalNotasDoctosCanceladosMoneda2;
                cont++;
                ws.Cell(cont, 1).Value = "Monto cancelado:";
                ws.Range(cont, 4, cont, 5).Merge();
                ws.Cell(cont, 4).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraTotales;
                ws.Cell(cont, 4).Value = totalNotasCanceladoMoneda2;
                cont++;

                // The file goes under the shared files path in Reportes. Its name is rptFacturas
                // plus a timestamp down to the second; crearPDF builds the same stem with a .pdf
                // extension.
                string Archivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptFacturas" + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";

                //Guarda excel
                wb.SaveAs(Archivo);
                // The path stored here is what btnExcel_Click opens and btnEnviar_Click attaches.
                btnExcel.Tag = Archivo;

            }
            return false;
        }

        #endregion

        #region PDF

        #region Estilos
        /// <summary>
        /// Drawing state shared by crearPDF and its helpers. Preparar_Impresion, ImprimirMonto and
        /// the header methods draw on whatever _graph and _tf currently hold. crearPDF must
        /// therefore set them before any drawing, and crearNuevaPagina replaces them when the page
        /// changes.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument _documentoPDF = new PdfSharp.Pdf.PdfDocument();
        PdfSharp.Drawing.XFont _Font = new PdfSharp.Drawing.XFont("Arial", 9, XFontStyleEx.Regular);
        private PdfSharp.Pdf.PdfPage _paginaPDF;
        private PdfSharp.Drawing.XGraphics _graph;
        private PdfSharp.Drawing.Layout.XTextFormatter _tf;
        #endregion


        /// <summary>
        /// Opens the PDF whose path crearPDF stored in the Tag; failures are logged.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(btnPDF.Tag.ToString());
            }
            catch (Exception abrir)
            {
                bitacora("No se pudo abrir archivo. " + abrir.Message);
            }
        }

        /// <summary>
        /// Draws one text with its top-left corner at X,Y in points on the current page. With
        /// Multilinea, the text is wrapped to as many characters as fit in ancho points. With only
        /// LimitarTamanoTexto, it is cut to its first ancho characters, which needs Texto to be at
        /// least that long; otherwise the exception is logged and nothing is drawn. Every call in
        /// this form passes false for wrapping, label and limit, so only the plain path runs.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, PdfSharp.Drawing.XFont LaLetra, bool Multilinea, string Texto, bool etiketa, String Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double Alto, Ancho;
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    //Aquí primero debemos obtener la cantidad de letras que puede haber en este ancho
                    if (Multilinea)
                    {
                        // The width in characters comes from ObtenerAnchoenLetras. A result of
                        // zero or less, as for ancho 0, falls back to 50 characters.
                        double lasLetras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        if (lasLetras <= 0)
                        {
                            lasLetras = 50;
                        }
                        clsGlobalesApp.Bitacora("letras:" + lasLetras.ToString());
                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(lasLetras));
                    }
                    else
                        Texto = Texto.Substring(0, ancho);
                }

                string ImprimirCadena;
                // Label placement: "ARRIBA" draws the label on its own line and moves Y down by
                // the label's height before the text. "IZQ" and any other value put the label in
                // front of the text with one space. An empty Texto skips the label entirely.
                if ((etiketa) && Texto != "")
                {
                    //Vamos a colocar primero la etiketa
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        ImprimirCadena = Texto;
                        //damos la altura de las letras al alto
                        Alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                        //damos la anchura de las letras a la anchura
                        Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                        XRect position = new XRect(X, Y, Ancho, Alto);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, position, XStringFormats.TopLeft);
                        Y = Y + Alto;
                        //imprimir cadena
                    }
                    else if (AlineacionEtiketa == "IZQ")
                    {
                        ImprimirCadena = Etiketa + " " + Texto;
                    }
                    else
                    {
                        ImprimirCadena = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    ImprimirCadena = Texto;
                }

                //damos la altura de las letras al alto
                Alto = _graph.MeasureString(ImprimirCadena, LaLetra).Height;
                //damos la anchura de las letras a la anchura
                Ancho = _graph.MeasureString(ImprimirCadena, LaLetra).Width;
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
                XRect position_ = new XRect(X, Y, Ancho, Alto);
                _tf.DrawString(ImprimirCadena, LaLetra, XBrushes.Black, position_, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                // Errors go to the shared log with the text and label that failed; drawing then
                // moves on to the next item.
                clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        /// <summary>
        /// Counts how many '0' characters fit in AnchoPuntos by adding one at a time until the
        /// measured width reaches the target. For example, if each '0' measures 5 points and the
        /// target is 12, the widths run 5, 10, 15 and the result is 3. The count is the first
        /// length that reaches or passes the width. A target of zero or less returns 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, PdfSharp.Drawing.XFont TipoLetra, PdfSharp.Drawing.XGraphics laGraph)
        {
            String lasLetras = "";
            double medidaActual = 0;

            while (AnchoPuntos > medidaActual)
            {
                lasLetras = lasLetras + "0";
                medidaActual = laGraph.MeasureString(lasLetras,
                                     TipoLetra).Width;
            }

            return lasLetras.Length;

        }

        /// <summary>
        /// Right-aligns a value so that its right edge ends at X. For example, a string measuring
        /// 35 points with X = 300 starts at 265. When etiketar is true, the label is drawn
        /// left-aligned starting 140 points left of X. Every call in this form passes false, so the
        /// "TOTAL:" label is never drawn.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, PdfSharp.Drawing.XFont LaLetra)
        {
            double Alto = _graph.MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph.MeasureString(Monto, LaLetra).Width;
            double Columna = X - Ancho;
            XRect position2 = new XRect(Columna, Y, Ancho, Alto);
            _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, position2, XStringFormats.TopLeft);
            if (etiketar)
            {
                Alto = _graph.MeasureString(Etiketa, LaLetra).Height;
                Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                X = X - 140;
                position2 = new XRect(X, Y, Ancho, Alto);
                _tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, position2, XStringFormats.TopLeft);
            }
        }

        //PDF NORMAL
        private void crearPDF()
        {
            // Builds the PDF from scratch on each run. It starts with a fresh document and first
            // page, with graphics and formatter bound to that page, and a 9-point Arial font. Then
            // come the header, the summary blocks for invoices and notes in both currencies, the
            // detail headings, and one line per invoice followed by its notes. The file is saved
            // to the Reportes folder.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

            // impresos counts the invoices fully printed; validarNuevaPagina compares it with the
            // row count. YActual is the next line's top in points from the top of the page.
            int impresos = 0;
            double YActual = 10.0;

            // The header takes three lines plus a gap and returns 50 when it starts at 10: title
            // at 10, dates at 20, client at 30, then 20 more.
            YActual = imprimirEncabezadoPDF(YActual);

            //Totales
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Facturas Ok en " + clsGlobales.Current.N_Moneda1 + ": ", false, "", false, "IZQ", 0);
            // Each summary line puts its label at x = 10 and its value right-aligned to end at x =
            // 300, with 10 points between lines.
            ImprimirMonto(300, YActual, totalDoctosMoneda1.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto facturado: ", false, "", false, "IZQ", 0);
            // The configured totals mask is spliced into a composite format, so with a mask such
            // as #,##0.00 a total of 1234.5 prints as 1,234.50, with the current culture's
            // separators.
            string DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA1 + ":", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalIVA1Moneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA2 + ":", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalIVA2Moneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA1 + " Retenido:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalRetenidoMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "ISR Retenido:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalISRMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            // The extra 10 points leave a blank line before the cancelled figures.
            YActual += 20;
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Canceladas:", false, "", false, "IZQ", 0);
            ImprimirMonto(300, YActual, totalDoctosCanceladosMoneda1.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto cancelado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalCanceladoMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            //sep
            YActual += 10;

            //TOTALES MON2
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Facturas Ok en " + clsGlobales.Current.N_Moneda2 + ": ", false, "", false, "IZQ", 0);
            // Second-currency invoice block, laid out exactly like the first.
            ImprimirMonto(300, YActual, totalDoctosMoneda2.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto facturado: ", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA1 + ":", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalIVA1Moneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA2 + ":", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalIVA2Moneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_IVA1 + " Retenido:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalRetenidoMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "ISR Retenido:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalISRMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 20;
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Canceladas:", false, "", false, "IZQ", 0);
            ImprimirMonto(300, YActual, totalDoctosCanceladosMoneda2.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto cancelado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalCanceladoMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            //sep
            YActual += 10;


            //Totales NOTAS
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Notas de Crédito en " + clsGlobales.Current.N_Moneda1 + ":", false, "", false, "IZQ", 0);
            // Note summary for the first currency: count, amount, cancelled count and cancelled
            // amount.
            ImprimirMonto(300, YActual, totalNotasDoctosMoneda1.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto facturado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalNotasMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Canceladas:", false, "", false, "IZQ", 0);
            ImprimirMonto(300, YActual, totalNotasDoctosCanceladosMoneda1.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto cancelado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalNotasCanceladoMoneda1);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            //sep
            YActual += 10;

            //Totales NOTAS MON2
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Notas de Crédito en " + clsGlobales.Current.N_Moneda2 + ":", false, "", false, "IZQ", 0);
            // Note summary for the second currency.
            ImprimirMonto(300, YActual, totalNotasDoctosMoneda2.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto facturado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalNotasMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Total Canceladas:", false, "", false, "IZQ", 0);
            ImprimirMonto(300, YActual, totalNotasDoctosCanceladosMoneda2.ToString(), false, "", _Font);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Monto cancelado:", false, "", false, "IZQ", 0);
            DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", totalNotasCanceladoMoneda2);
            ImprimirMonto(300, YActual, DisplayText, false, "", _Font);
            YActual += 10;
            //sep
            YActual += 10;


            // The detail headings go on the current line; detail rows start 10 points below.
            imprimirEncabezadoDetalle(YActual);
            YActual += 10;

            //detalle
            foreach (DataRow row in dtFacturas.Rows)
            {
                // Detail columns: type at 10, status at 65, serie at 120, id right after it, date at 170,
                // amount ending at 300, currency at 310.
                this.Preparar_Impresion(10, YActual, _Font, false, "FACTURA", false, "", false, "IZQ", 0);
                
                // Same text test as the Excel pass: "True" in baja prints Cancelado, anything else
                // prints Ok. Currency is not split here, because the detail lists the moneda
                // column instead.
                if (row["baja"].ToString() == "True")
                {
                    this.Preparar_Impresion(65, YActual, _Font, false, "Cancelado", false, "", false, "IZQ", 0);
                    
                }
                else
                {
                    this.Preparar_Impresion(65, YActual, _Font, false, "Ok", false, "", false, "IZQ", 0);
                }
                this.Preparar_Impresion(120, YActual, _Font, false, row["SERIE"].ToString(), false, "", false, "IZQ", 0);
                // The id is drawn just past the measured width of the serie, so the two read as
                // one code. When ID is numeric, {0:00000} pads it to five digits, so serie "A"
                // with id 42 reads A00042.
                this.Preparar_Impresion(120 + _graph.MeasureString(row["SERIE"].ToString(), _Font).Width, YActual, _Font, false, string.Format("{0:00000}", row["ID"]), false, "", false, "IZQ", 0);
                // Dates longer than 10 characters are cut to their first 10, which drops the time
                // part of a value shaped like dd/MM/yyyy hh:mm:ss.
                if (row["Fechar"].ToString().Length > 10)
                {
                    this.Preparar_Impresion(170, YActual, _Font, false, row["Fechar"].ToString().Substring(0, 10), false, "", false, "IZQ", 0);
                }
                else
                {
                    this.Preparar_Impresion(170, YActual, _Font, false, row["Fechar"].ToString(), false, "", false, "IZQ", 0);
                }
                // The total is converted to decimal so the mask formats it as a number and not as
                // text.
                DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(row["total"]));
                ImprimirMonto(300, YActual, DisplayText, false, "TOTAL:", _Font);
                this.Preparar_Impresion(310, YActual, _Font, false, row["moneda"].ToString(), false, "", false, "IZQ", 0);
                YActual += 10;

                //IR A NOTAS
                using (DataTableReader nota = consultarNotasCredito(row["id"].ToString()))
                {
                    // Notes are printed right under their invoice, with "NOTA" in the first column
                    // and the same column positions. The page check after each note lets a long
                    // list of notes spill onto a new page.
                    while (nota.Read())
                    {
                        this.Preparar_Impresion(10, YActual, _Font, false, "NOTA", false, "", false, "IZQ", 0);

                        if (nota["baja"].ToString() == "True")
                        {
                            this.Preparar_Impresion(65, YActual, _Font, false, "Cancelado", false, "", false, "IZQ", 0);

                        }
                        else
                        {
                            this.Preparar_Impresion(65, YActual, _Font, false, "Ok", false, "", false, "IZQ", 0);
                        }
                        this.Preparar_Impresion(120, YActual, _Font, false, nota["SERIE"].ToString(), false, "", false, "IZQ", 0);
                        this.Preparar_Impresion(120 + _graph.MeasureString(nota["SERIE"].ToString(), _Font).Width, YActual, _Font, false, string.Format("{0:00000}", nota["ID"]), false, "", false, "IZQ", 0);
                        if (nota["Fechar"].ToString().Length > 10)
                        {
                            this.Preparar_Impresion(170, YActual, _Font, false, nota["Fechar"].ToString().Substring(0, 10), false, "", false, "IZQ", 0);
                        }
                        else
                        {
                            this.Preparar_Impresion(170, YActual, _Font, false, nota["Fechar"].ToString(), false, "", false, "IZQ", 0);
                        }
                        DisplayText = string.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", Convert.ToDecimal(nota["total"]));
                        ImprimirMonto(300, YActual, DisplayText, false, "TOTAL:", _Font);
                        this.Preparar_Impresion(310, YActual, _Font, false, nota["moneda"].ToString(), false, "", false, "IZQ", 0);
                        YActual += 10;

                        //COMPROBAR SI DEBO DE CAMBIAR DE HOJA
                        YActual = validarNuevaPagina(impresos, YActual, 800);
                    }
                }


                // Counted only after the invoice and all its notes are printed. The check after
                // the last invoice therefore sees impresos equal to the row count and adds no
                // empty trailing page.
                impresos++;


                //COMPROBAR SI DEBO DE CAMBIAR DE HOJA
                YActual = validarNuevaPagina(impresos, YActual, 800);



            }


            try
            {
                // Same name stem as the workbook, with a .pdf extension; the title is set in the
                // document info before saving.
                string Archivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptFacturas" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de Facturas y Notas";
                _documentoPDF.Save(Archivo);
                // The stored path is what btnPDF_Click opens and btnEnviar_Click attaches. If
                // saving fails, the Tag keeps whatever it held before.
                btnPDF.Tag = Archivo;

            }
            catch (Exception ex)
            {
                // The cursor is reset and the user sees the target folder and the exception text;
                // the report still switches to the export panel afterwards.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" +
                    clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\NombreVenta\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Prints the page header and returns the Y for the next line, 40 points below the start.
        /// The page number goes at x = 550, y = 10 whatever YActual is. It reads PageCount, which
        /// equals the current page's number because each page is added just before its header.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            this.Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            this.Preparar_Impresion(10, YActual, _Font, false, "Reporte de Facturas y Notas de Crédito", false, "", false, "IZQ", 0);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, "Del: " + dtpDe.Value.ToShortDateString(), false, "", false, "IZQ", 0);
            this.Preparar_Impresion(100, YActual, _Font, false, "Al: " + dtpA.Value.ToShortDateString(), false, "", false, "IZQ", 0);
            YActual += 10;
            this.Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.N_Cliente + " " + lblIdCliente.Text + " " + lblNombreCliente.Text, false, "", false, "IZQ", 0);
            YActual += 20;
            return YActual;
        }

        /// <summary>
        /// Column headings at the same x positions as the detail rows. Amounts are right-aligned to
        /// end at 300, so they sit under and past the "Total" heading at 240.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            //ENCABEZADO DETALLE
            this.Preparar_Impresion(10, YActual, _Font, false, "Docto", false, "", false, "IZQ", 0);
            this.Preparar_Impresion(65, YActual, _Font, false, "Estatus", false, "", false, "IZQ", 0);
            this.Preparar_Impresion(120, YActual, _Font, false, "Serie/Id", false, "", false, "IZQ", 0);
            this.Preparar_Impresion(170, YActual, _Font, false, "F.Referencia", false, "", false, "IZQ", 0);
            this.Preparar_Impresion(240, YActual, _Font, false, "Total", false, "", false, "IZQ", 0);
            this.Preparar_Impresion(310, YActual, _Font, false, "Moneda", false, "", false, "IZQ", 0);
        }

        /// <summary>
        /// Starts a new page only when YActual has reached limiteCrecimiento (800 in every call)
        /// and some invoices are still left to print. A new page gets the full header plus the
        /// detail headings, so printing resumes at 60: the header returns 50, and the headings take
        /// one more 10-point line.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento)
        {
            if (impresos < (dtFacturas.Rows.Count) && YActual >= limiteCrecimiento)
            {
                YActual = crearNuevaPagina(YActual);
                imprimirEncabezadoDetalle(YActual);
                YActual += 10;
            }
            return YActual;
        }

        /// <summary>
        /// Adds a page and rebinds _graph and _tf to it, so every later drawing call lands on the
        /// new page. The incoming YActual is ignored; the header always restarts at 10.
        /// </summary>
        private double crearNuevaPagina(double YActual)
        {
            //saltar de página y continuar imprimiendo detalle
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);

            YActual = imprimirEncabezadoPDF(10.0);
            return YActual;
        }

        #endregion


        #region Correo
        /// <summary>
        /// Opens the send form with the report operation code, an empty serie, and the Excel and
        /// PDF paths as the two attachments. If either Tag is still null, the exception is caught
        /// and only logged.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                Telnevo.Forms.frmAuEnviar frmAuEnviar = new Telnevo.Forms.frmAuEnviar();
                frmAuEnviar.laSolicitud.operacion = "ENVIARRPTFACTURANOTAS";
                frmAuEnviar.laSolicitud.serie = "";
                frmAuEnviar.laSolicitud.adjunto1 = btnExcel.Tag.ToString();
                frmAuEnviar.laSolicitud.adjunto2 = btnPDF.Tag.ToString();
                frmAuEnviar.Show();
            }
            catch (Exception ex)
            {
                bitacora(ex.Message);
            }
        }



        #endregion



        #region Cliente BUSCAR

        /// <summary>
        /// Points the shared client search form's callback at AddItemCallbackFn and tags the
        /// request with this module's origin before showing it. The chosen client only reaches this
        /// form through that callback.
        /// </summary>
        private void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            clsGlobalesApp.frmBuClientes.aidRetornoLlamadaCliente = new Telnevo.Forms.AddItemDelegateCliente(this.AddItemCallbackFn);
            clsGlobalesApp.frmBuClientes.laSolicitud.moduloOrigen = "FACTURASNOTAS";
            clsGlobalesApp.frmBuClientes.Show();
        }

        /// <summary>
        /// Acts as a back button while the export panel is showing, restoring the filters and the
        /// "Cerrar" caption. Otherwise it calls Application.Exit, which ends the whole application
        /// and not just this form.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            //cerrar los filtros.
            if (pnlExportar.Visible == true)
            {
                pnlExportar.Visible = false;
                pnlFIltros.Visible = true;
                this.btnCerrar.Text = "Cerrar";
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Receives the client picked in the search form. The id is parsed as an integer and padded
        /// to five digits, so idCliente 42 shows as 00042. That numeric text is what
        /// consultarFacturas checks and puts into its query.
        /// </summary>
        private void AddItemCallbackFn(mdlCliente elCliente)
        {
            //agrega Numero de Cliente
            lblIdCliente.Text = string.Format("{0:00000}", Convert.ToInt32(elCliente.idCliente));
            lblNombreCliente.Text = elCliente.nombreCompleto;
        }

        #endregion
    }
}

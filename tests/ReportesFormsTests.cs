/*
 * Each test seeds a company database through Ejecutar, opens a report or search form, sets its
 * date pickers and text filters, presses its buttons, and checks the label it writes, its grid or
 * the files it produced. A form leaves the path of each file it writes in the Tag of the button
 * that made it. Pdf turns that PDF into text with the external pdftotext tool, and Excel flattens
 * the workbook's first sheet, so the assertions can match rendered figures. ContestarSi is armed
 * before any click that asks a question. The constructor loads the options, the user and the PDF
 * fonts; Dispose releases the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Usuario;
using Xunit;

using static Enterprise.Tests.BaseDatosPrueba;

namespace Enterprise.Tests
{
    /// <summary>
    /// The report and search screens, each driven through its controls on a company database
    /// built from bd/msaccess.xml, reading the figures back from the PDF and the workbook they write.
    /// </summary>
    public class ReportesFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// BaseDatosPrueba, released in Dispose.
        /// </summary>
        readonly BaseDatosPrueba bd = new BaseDatosPrueba();

        /// <summary>
        /// The options and the administrator loaded as the start loads them; the code joins "\\Reportes\\..."
        /// to the shared path, so with a separator at its end those files stay in the test's folder.
        /// </summary>
        public ReportesFormsTests()
        {
            // The options are loaded before the user and before any form reads them.
            new clsConfiguracion().obtenerOpcionesGenerales();
            clsGlobales.Current.rutaArchivosCompartidos = bd.carpeta + Path.DirectorySeparatorChar;
            clsGlobales.Current.s_Usuario = new clsUsuario().cargarUsuario(1);
            // The fonts are registered before any report writes a PDF.
            Telnevo.Reportes.clsFuentesPdf.registrar();
        }

        public void Dispose()
        {
            bd.Dispose();
        }

        static T Abrir<T>(T f) where T : Form
        {
            // Show runs the form's Load, and DoEvents handles the messages still pending, before
            // the test touches any control.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Single throws if the name is missing or repeated anywhere in the form's tree.
        /// </summary>
        static Control C(Form f, string nombre) => f.Controls.Find(nombre, true).Single();

        static void Clic(Form f, string boton) => ((Button)C(f, boton)).PerformClick();

        /// <summary>
        /// Sets both ends of the range through the dtpDe and dtpA pickers, as a user would.
        /// </summary>
        static void Fechas(Form f, DateTime de, DateTime a)
        {
            ((DateTimePicker)C(f, "dtpDe")).Value = de;
            ((DateTimePicker)C(f, "dtpA")).Value = a;
        }

        static string Pdf(Form f, string boton = "btnPDF")
        {
            // With -layout, pdftotext keeps each table row on one line, so regexes can match the
            // cells with \s+ between them. "-" sends the text to standard output, and the path is
            // quoted because report names contain spaces.
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + C(f, boton).Tag + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
                return p.StandardOutput.ReadToEnd();
        }

        /// <summary>The used cells of the first sheet, a row per line, cells joined by '|': dates as dd/MM/yyyy, numbers bare.</summary>
        static string[] Excel(Form f, string boton = "btnExcel")
        {
            // Only used cells are kept, so the empty cells of a row are dropped and the later
            // cells shift left; numbers use the invariant culture, so 150 reads "150", as in
            // "Total MXN|350".
            using (XLWorkbook libro = new XLWorkbook(C(f, boton).Tag.ToString()))
                return libro.Worksheet(1).RowsUsed().Select(r => string.Join("|", r.CellsUsed().Select(c =>
                    c.DataType == XLDataType.DateTime ? c.GetDateTime().ToString("dd/MM/yyyy") : Convert.ToString(c.Value, CultureInfo.InvariantCulture)))).ToArray();
        }

        /// <summary>
        /// Reads the DevExpress grid grvPrincipal by row handle and field name; Convert.ToString
        /// turns a null cell into "".
        /// </summary>
        static string Celda(Form f, int fila, string campo) =>
            Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)C(f, "grvPrincipal")).MainView).GetRowCellValue(fila, campo));

        /// <summary>Answers Yes to the next question a message box asks.</summary>
        static void ContestarSi()
        {
            // A WinForms timer ticks on the UI thread, and it keeps ticking while the message
            // box's own loop runs, so it must be armed before the click that opens the box.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // ToList copies the list, because setting DialogResult closes the form and changes
                // OpenForms while it is being walked.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToList())
                {
                    m.DialogResult = DialogResult.Yes;
                    // The timer is disposed after the first answer, so it answers a single
                    // question.
                    t.Dispose();
                }
            };
            t.Start();
        }

        [Fact]
        public void HistorialDeExistenciasDeUnArticuloEnElRango()
        {
            Ejecutar("insert into articulos(codigo, descripcion) values('A1', 'Uno'), ('B2', 'Dos')");
            string sql = "insert into hist_existencia(codigoArt, concepto, oldExistencia, cantidad, newExistencia, idEmpleadoA, fechaa) values(?,?,?,?,?,1,?)";
            // For A1 in March, the movements of 5 March and 20 March at 18:00 fall in the range.
            // B2 is another article, and 1 April is outside the range.
            Ejecutar(sql, "A1", "agregar inventario", 3m, 4m, 7m, new DateTime(2024, 3, 5, 10, 0, 0));
            Ejecutar(sql, "A1", "venta", 7m, -2m, 5m, new DateTime(2024, 3, 20, 18, 0, 0));
            Ejecutar(sql, "B2", "venta", 9m, -1m, 8m, new DateTime(2024, 3, 6));
            Ejecutar(sql, "A1", "venta", 5m, -1m, 4m, new DateTime(2024, 4, 1, 9, 0, 0));

            var f = Abrir(new frmRptHistExistencia { codigoArt = "A1" });
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            Clic(f, "btnConsultar");
            Assert.Equal("2 resultado(s).", C(f, "lblBitacora").Text);
            string[] hoja = Excel(f);
            Assert.Contains("Total movimientos 2", hoja);
            // Take(5) compares the code, concept, old stock, quantity and new stock, leaving out
            // the later cells.
            Assert.Equal(new[] { "A1|agregar inventario|3|4|7", "A1|venta|7|-2|5" }, hoja.Where(l => l.StartsWith("A1") || l.StartsWith("B2")).Select(l => string.Join("|", l.Split('|').Take(5))));
            string pdf = Pdf(f);
            Assert.Contains("Total movimientos 2", pdf);
            Assert.DoesNotContain("B2", pdf);

            ((TextBox)C(f, "txtConcepto")).Text = "ajuste";
            Clic(f, "btnConsultar");
            Assert.Equal("Sin resultados.", C(f, "lblBitacora").Text);
            Assert.False(C(f, "btnPDF").Enabled);
        }

        [Fact]
        public void UtilidadPorArticuloSoloDeVentasVigentesDelRango()
        {
            string venta = "insert into ventas(id, fechar, fechaa, baja) values(?,?,?,?)";
            // Only sale 1 counts: sale 2 is cancelled (baja true) and sale 3 falls in April.
            Ejecutar(venta, 1, new DateTime(2024, 3, 5, 12, 0, 0), new DateTime(2024, 3, 5, 12, 0, 0), false);
            Ejecutar(venta, 2, new DateTime(2024, 3, 6), new DateTime(2024, 3, 6), true);
            Ejecutar(venta, 3, new DateTime(2024, 4, 10), new DateTime(2024, 4, 10), false);
            string detalle = "insert into detallevtas(idventa, codigoart, descripcion, catalogo, cantidad, precio, p_compra, montoiva1, importe, iva) values(?,?,?,?,?,?,?,?,?,?)";
            Ejecutar(detalle, 1, "A1", "Uno", "BEBIDAS", 2m, 25m, 10m, 8m, 58m, 0.16m);
            Ejecutar(detalle, 1, "B2", "Dos", "DULCES", 1m, 40m, 30m, 0m, 40m, 0m);
            Ejecutar(detalle, 2, "A1", "Uno", "BEBIDAS", 5m, 25m, 10m, 20m, 145m, 0.16m);
            Ejecutar(detalle, 3, "A1", "Uno", "BEBIDAS", 7m, 25m, 10m, 28m, 203m, 0.16m);

            // An item name longer than nine characters: the workbook is still written.
            Ejecutar("update otros set n_articulosplu = 'Refacciones'");
            // The options are reloaded so the report picks up the longer plural name set just
            // before.
            new clsConfiguracion().obtenerOpcionesGenerales();
            var f = Abrir(new frmRptUtilidadArts());
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            Clic(f, "btnConsultar");
            Assert.Equal("2 resultado(s).", C(f, "lblBitacora").Text);
            // The path joins the shared folder and "\\Reportes\\", backslashes included, as the
            // constructor's comment explains.
            Assert.StartsWith(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\Reporte de utilidades", C(f, "btnPDF").Tag.ToString());
            string pdf = Pdf(f);
            // A1 costs 2 × 10 = 20 and sells for 50, a profit of 30 and a margin of 60 %; B2 costs
            // 30 and sells for 40, a profit of 10 and a margin of 25 %. Together that is 40 profit
            // on 90 in sales, or 44.44 %.
            Assert.Matches(@"Monto utilidad:\s+\$40\.00", pdf);
            Assert.Matches(@"Margen utilidad:\s+44\.44 %", pdf);
            Assert.Matches(@"A1\s+Uno\s+2\.0\s+\$20\.00\s+\$50\.00\s+\$58\.00\s+60\.00 %\s+\$30\.00", pdf);
            Assert.Matches(@"B2\s+Dos\s+1\.0\s+\$30\.00\s+\$40\.00\s+\$40\.00\s+25\.00 %\s+\$10\.00", pdf);
            string[] hoja = Excel(f);
            // The Importe total is 58 + 40 = 98, the importe of sale 1's two lines.
            Assert.Contains(hoja, l => l.StartsWith("Importe:|") && l.EndsWith("$98.00"));
            Assert.Equal(2, hoja.Count(l => l.StartsWith("A1|") || l.StartsWith("B2|")));
        }

        [Fact]
        public void PagosDeVentasDelRangoConTotalPorMoneda()
        {
            string pago = "insert into pagos_ventas(serie, id, Fecha_Dep_Cheq, idVenta, nombre, formapago, moneda, importe, CANCELADO) values('P',?,?,?,?,?,?,?,?)";
            // Payments 1–3 fall in March, including 31 March at 23:00. Payment 4 is cancelled
            // (999) and payment 5 falls in April (500). MXN sums to 150 + 200 = 350 and USD to 10.
            Ejecutar(pago, 1, new DateTime(2024, 3, 5, 10, 0, 0), 11, "JUAN", "EFECTIVO", "MXN", 150m, false);
            Ejecutar(pago, 2, new DateTime(2024, 3, 6), 12, "ANA", "TARJETA", "MXN", 200m, false);
            Ejecutar(pago, 3, new DateTime(2024, 3, 31, 23, 0, 0), 13, "ANA", "EFECTIVO", "USD", 10m, false);
            Ejecutar(pago, 4, new DateTime(2024, 3, 8), 14, "LUIS", "EFECTIVO", "MXN", 999m, true);
            Ejecutar(pago, 5, new DateTime(2024, 4, 1), 15, "LUIS", "EFECTIVO", "MXN", 500m, false);

            var f = Abrir(new frmRptPagosVentas());
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            Clic(f, "btnConsultar");
            Assert.Equal("3 resultado(s).", C(f, "lblBitacora").Text);
            string[] hoja = Excel(f);
            Assert.Equal(new[] { "P|1|05/03/2024|11|JUAN|EFECTIVO|MXN|150", "P|2|06/03/2024|12|ANA|TARJETA|MXN|200", "P|3|31/03/2024|13|ANA|EFECTIVO|USD|10" }, hoja.Where(l => l.StartsWith("P|")));
            Assert.Contains("Total MXN|350", hoja);
            Assert.Contains("Total USD|10", hoja);
            string pdf = Pdf(f);
            Assert.Matches(@"Total MXN\s+\$350\.00", pdf);
            Assert.DoesNotContain("999", pdf);
            Assert.DoesNotContain("500", pdf);

            // The test sets the program's arguments before the send button is pressed. After the
            // answered question, exactly one frmAuEnviar must be open, with the workbook as the
            // first attachment and the PDF as the second.
            clsGlobales.Argumentos = new[] { "nsEnviar", "RPTPAGOSVENTAS" };
            ContestarSi();
            Clic(f, "btnEnviar");
            frmAuEnviar enviar = Application.OpenForms.OfType<frmAuEnviar>().Single();
            Assert.Equal(new[] { "ENVIARRPTPAGOSVENTAS", C(f, "btnExcel").Tag, C(f, "btnPDF").Tag }, new[] { enviar.laSolicitud.operacion, enviar.laSolicitud.adjunto1, enviar.laSolicitud.adjunto2 });
        }

        [Fact]
        public void PagosDelDiaContadosPorFormaDePagoYDenominacion()
        {
            string pago = "insert into pagos_ventas(serie, id, Fecha_Dep_Cheq, formapago, moneda, importe, caja, CANCELADO) values('P',?,?,?,'MXN',?,?,?)";
            DateTime dia = new DateTime(2024, 3, 5, 9, 0, 0);
            // On 5 March: cash of 100, 100 and 50 in caja 1, a card payment of 200 in caja 2, a
            // cancelled 100, and 70 on the next day, so the day counts 450.
            Ejecutar(pago, 1, dia, "EFECTIVO", 100m, 1, false);
            Ejecutar(pago, 2, dia.AddHours(1), "EFECTIVO", 100m, 1, false);
            Ejecutar(pago, 3, dia.AddHours(2), "EFECTIVO", 50m, 1, false);
            Ejecutar(pago, 4, dia.AddHours(3), "TARJETA", 200m, 2, false);
            Ejecutar(pago, 5, dia.AddHours(4), "EFECTIVO", 100m, 1, true);
            Ejecutar(pago, 6, dia.AddDays(1), "EFECTIVO", 70m, 1, false);

            var f = Abrir(new frmRptPagosDiario());
            ((DateTimePicker)C(f, "dtpFecha")).Value = dia.Date;
            Clic(f, "btnConsultar");
            Assert.Equal("3 resultado(s).", C(f, "lblBitacora").Text);
            // Skip(3) passes the sheet's header rows. Cash is grouped by denomination: one 50, and
            // two of 100 making 200.
            Assert.Equal(new[] { "EFECTIVO MXN|1|50|50", "EFECTIVO MXN|2|100|200", "TARJETA MXN|1|200|200", "Total:|MXN $450.00" }, Excel(f).Skip(3));
            string ticket = Pdf(f);
            Assert.Matches(@"ARQUEO\s+MXN \$450\.00", ticket);
            Assert.Matches(@"2 ?\*\s+100 =\s+200", ticket);

            ((TextBox)C(f, "txtCaja")).Text = "1";
            Clic(f, "btnConsultar");
            Assert.Matches(@"ARQUEO\s+MXN \$250\.00", Pdf(f));
            clsGlobales.Argumentos = new[] { "nsEnviar", "RPTPAGOSDIARIO" };
            ContestarSi();
            Clic(f, "btnEnviar");
            // In this report the workbook is the second attachment.
            Assert.Equal(C(f, "btnExcel").Tag, Application.OpenForms.OfType<frmAuEnviar>().Single().laSolicitud.adjunto2);

            ((TextBox)C(f, "txtCaja")).Text = "9";
            Clic(f, "btnConsultar");
            Assert.Equal("Sin resultados.", C(f, "lblBitacora").Text);
        }

        [Fact]
        public void ExistenciasDelDiaConEntradasYVentas()
        {
            Ejecutar("insert into articulos(codigo, descripcion) values('A1', 'Uno'), ('B2', 'Dos')");
            // A1 opens the day with 10 (the adjustment of 4 March), takes in 5 and sells 3 at 25,
            // so it closes at 12 with $75 sold. B2 has no movements but still counts among the 2
            // articles.
            Ejecutar("insert into hist_existencia(codigoArt, concepto, oldExistencia, cantidad, newExistencia, fechaa) values('A1', 'ajuste', 0, 10, 10, ?)", new DateTime(2024, 3, 4, 8, 0, 0));
            Ejecutar("insert into tbles(id, tipo, falta) values(1, 'ENTRADA', ?)", new DateTime(2024, 3, 5, 9, 0, 0));
            Ejecutar("insert into tbldetallees(ides, codigoart, cantidad) values(1, 'A1', 5)");
            Ejecutar("insert into ventas(id, fechaa, fechar, baja) values(1, ?, ?, 0)", new DateTime(2024, 3, 5, 12, 0, 0), new DateTime(2024, 3, 5, 12, 0, 0));
            Ejecutar("insert into detallevtas(idventa, codigoart, cantidad, precio, importe) values(1, 'A1', 3, 25, 75)");

            var f = Abrir(new frmRptExistenciasDia());
            ((DateTimePicker)C(f, "dtpFecha")).Value = new DateTime(2024, 3, 5);
            Clic(f, "btnConsultar");
            Assert.Equal("Reporte creado.", C(f, "lblBitacora").Text);
            string pdf = Pdf(f);
            // Count of articles, opening, entries, issues, closing, sales and amount of the day.
            Assert.Matches(@"2\s+10\.0\s+5\.0\s+0\.0\s+12\.0\s+3\.0\s+\$75\.00", pdf);
            Assert.Matches(@"A1\s+Uno\s+10\.0\s+5\.0\s+0\.0\s+12\.0\s+3\.0\s+\$25\.00\s+\$75\.00", pdf);
        }

        [Fact]
        public void BitacoraGeneralFiltradaYEliminada()
        {
            string registro = "insert into tblBitacoraGral(tabla, operacion, idTabla, F_Alta, idEmpleadoA, workStation, descripcion) values(?,?,?,?,?,?,?)";
            // Two entries fall on 5 March and one on 9 March; only the first belongs to user 1.
            Ejecutar(registro, "VENTAS", "Alta", "15", new DateTime(2024, 3, 5, 10, 0, 0), 1, "CAJA1", "venta 15");
            Ejecutar(registro, "CLIENTES", "Baja", "7", new DateTime(2024, 3, 5, 11, 0, 0), 2, "CAJA2", "cliente 7");
            Ejecutar(registro, "VENTAS", "Alta", "16", new DateTime(2024, 3, 9), 1, "CAJA1", "venta 16");

            var f = Abrir(new frmRptBitacoraGral());
            Fechas(f, new DateTime(2024, 3, 5), new DateTime(2024, 3, 5));
            ((TextBox)C(f, "txtIdUsuario")).Text = "1";
            Clic(f, "btnConsultar");
            Assert.Equal("1 registro(s).", C(f, "lblTotal").Text);
            Assert.Equal("venta 15", Celda(f, 0, "descripcion"));
            ((TextBox)C(f, "txtIdUsuario")).Text = "";
            ((TextBox)C(f, "txtOperacion")).Text = "baja";
            Clic(f, "btnConsultar");
            Assert.Equal("cliente 7", Celda(f, 0, "descripcion"));
            ((TextBox)C(f, "txtOperacion")).Text = "";
            ((TextBox)C(f, "txtWorkStation")).Text = "NADA";
            Clic(f, "btnConsultar");
            Assert.Equal("Sin resultados.", C(f, "lblBitacora").Text);

            ((TextBox)C(f, "txtWorkStation")).Text = "";
            // Eliminar asks before deleting. Afterwards, only the entry of 9 March remains among
            // those dated before 10 March, so both entries of 5 March, the range on screen, are
            // gone. The check uses Access's #MM/dd/yyyy# date literal.
            ContestarSi();
            Clic(f, "btnEliminar");
            Assert.Equal(new object[] { "venta 16" }, clsConexion.GetData("select descripcion from tblBitacoraGral where F_Alta < #03/10/2024#").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void MovimientosBuscadosImpresosExportadosYAplicables()
        {
            // The second company's database; its value is passed to GetData4 to read that
            // company's articles.
            string otra = bd.OtraEmpresa("EMPRESA DOS");
            bd.Iconos();
            Ejecutar("insert into articulos(codigo, descripcion, contenido, idcatalogo, existencia) values('A1', 'Uno', 1, 'GENERAL', 5)");
            string mov = "insert into tbles(id, tipo, referencia, falta, total, ualta, nombreProv, moneda, estatusPago, empresaDestino) values(?,?,?,?,?,1,?,'MXN',0,'')";
            // Movements 1 and 2 fall in March and movement 3 in April; only movement 1 is an
            // ENTRADA, and it carries five units of A1.
            Ejecutar(mov, 1, "ENTRADA", "REF-A", new DateTime(2024, 3, 5, 9, 0, 0), 100m, "PROV UNO");
            Ejecutar(mov, 2, "SALIDA", "REF-B", new DateTime(2024, 3, 6), 40m, "PROV DOS");
            Ejecutar(mov, 3, "ENTRADA", "REF-C", new DateTime(2024, 4, 10), 70m, "PROV UNO");
            Ejecutar("insert into tbldetallees(ides, codigoart, descripcion, cantidad, unidad) values(1, 'A1', 'Uno', 5, 'PZA')");

            var f = Abrir(new frmBuMovimientos());
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            Clic(f, "btnBuscar");
            Assert.Equal("2 movimiento(s).", C(f, "lblTotal").Text);
            ((ComboBox)C(f, "cboTipo")).SelectedItem = "ENTRADA";
            Clic(f, "btnBuscar");
            Assert.Equal("1 movimiento(s).", C(f, "lblTotal").Text);

            // Export and print each leave their file's path in their own button's Tag, which Excel
            // and Pdf read.
            Clic(f, "btnExportar");
            string[] hoja = Excel(f, "btnExportar");
            Assert.Contains(hoja, l => l.StartsWith("Total movimientos 1|") && l.EndsWith("$100.00"));
            Assert.Contains(hoja, l => l.StartsWith("1|PROV UNO|") && l.Contains("|REF-A|ENTRADA|"));
            Clic(f, "btnImprimir");
            string pdf = Pdf(f, "btnImprimir");
            Assert.Contains("REF-A", pdf);
            Assert.Matches(@"A1\s+Uno", pdf);

            Clic(f, "btnAplicar");
            frmBUMultiempresas aplicar = Application.OpenForms.OfType<frmBUMultiempresas>().Single();
            Assert.Equal(new object[] { "APLICARMOVIMIENTODESTINO", 1 }, new object[] { aplicar.moduloOrigen, aplicar.idDocto });
            // The chooser lists the other company; the entry is posted there as an exit, the article created.
            Assert.Equal("1 empresa(s).", C(aplicar, "lblTotalEmpresas").Text);
            Clic(aplicar, "btnAplicar");
            // The entry of 5 units is posted in the other company as an exit, so A1 there stands
            // at -5, and the source movement records the destination company.
            Assert.Equal(-5, Convert.ToInt32(clsConexion.GetData4("select existencia from articulos where codigo = 'A1'", otra).Rows[0][0]));
            Assert.Equal("EMPRESA DOS", clsConexion.GetData("select empresaDestino from tbles where id = 1").Rows[0][0]);

            // An article neither company holds: its exit fails, so the movement is not marked as applied.
            Ejecutar("insert into tbldetallees(ides, codigoart, descripcion, cantidad, unidad) values(3, 'Z9', 'Nueve', 2, 'PZA')");
            // A new chooser opened directly for movement 3, whose only line is Z9.
            aplicar = new frmBUMultiempresas { moduloOrigen = "APLICARMOVIMIENTODESTINO", idDocto = 3 };
            aplicar.Show();
            ContestarSi();
            Clic(aplicar, "btnAplicar");
            Assert.StartsWith("No se encuentra", C(aplicar, "lblBitacora").Text);
            // empresaDestino keeps its empty value.
            Assert.Equal("", clsConexion.GetData("select empresaDestino from tbles where id = 3").Rows[0][0]);
        }

        [Fact]
        public void VentasYPagosDiariosPorMoneda()
        {
            string venta = "insert into ventas(id, fechar, total, moneda, baja) values(?,?,?,?,?)";
            // Sale 2 is cancelled and sale 4 falls in April, which leaves MXN 100 and USD 20.
            // Payment 2 is cancelled, so the payments are MXN 80 and USD 0.
            Ejecutar(venta, 1, new DateTime(2024, 3, 5, 10, 0, 0), 100m, "MXN", false);
            Ejecutar(venta, 2, new DateTime(2024, 3, 5, 11, 0, 0), 50m, "MXN", true);
            Ejecutar(venta, 3, new DateTime(2024, 3, 6), 20m, "USD", false);
            // A sale of the day after the range stays out.
            Ejecutar(venta, 4, new DateTime(2024, 4, 1), 7m, "MXN", false);
            string pago = "insert into pagos_ventas(id, Fecha_Dep_Cheq, importe, moneda, CANCELADO) values(?,?,?,?,?)";
            Ejecutar(pago, 1, new DateTime(2024, 3, 5, 12, 0, 0), 80m, "MXN", false);
            Ejecutar(pago, 2, new DateTime(2024, 3, 6), 5m, "USD", true);

            var f = Abrir(new frmRptDiarioVentas());
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            Clic(f, "btnConsultar");
            Assert.Contains("Totales|100|20|80|0", Excel(f));
            Assert.Matches(@"Totales\s+\$100\.00\s+\$20\.00\s+\$80\.00\s+\$0\.00", Pdf(f));
        }

        [Fact]
        public void FacturasDelClienteConSusNotas()
        {
            string factura = "insert into tblFacturas(serie, id, idCliente, fechar, total, totalIVAAcreditable, totalIVAretenido, moneda, baja) values('F',?,?,?,?,?,0,'MXN',?)";
            // Client 1 has invoice 1 for 116, still in force, and invoice 2 for 58, cancelled.
            // Invoice 3 belongs to client 2, so its 999 stays out. The credit note NC hangs from
            // invoice 1.
            Ejecutar(factura, 1, 1, new DateTime(2024, 3, 5), 116m, 16m, false);
            Ejecutar(factura, 2, 1, new DateTime(2024, 3, 6), 58m, 8m, true);
            Ejecutar(factura, 3, 2, new DateTime(2024, 3, 7), 999m, 0m, false);
            Ejecutar("insert into tblNotasCredito(serie, id, idFactura, fechar, total, moneda, baja) values('NC', 1, 1, ?, 10, 'MXN', 0)", new DateTime(2024, 3, 8));

            var f = Abrir(new nsEnviar.frmRptFacturasNotas());
            Fechas(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            // The client is set through the label's text.
            C(f, "lblIdCliente").Text = "1";
            Clic(f, "btnConsultar");
            Assert.EndsWith("2 resultado(s).", C(f, "lblBitacora").Text);
            string[] hoja = Excel(f);
            Assert.Contains("Monto facturado:|116", hoja);
            Assert.Contains("Monto cancelado:|58", hoja);
            Assert.DoesNotContain(hoja, l => l.Contains("999"));
            Assert.Contains("NC", Pdf(f));
        }
    }
}

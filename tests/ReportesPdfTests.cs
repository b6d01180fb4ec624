/*
 * Builds a temporary Access company database from the schema script in bd/msaccess.xml, fills it
 * with one invoice, two sales, a purchase, a purchase order, a quote, a commission split, a stock
 * movement and the print layout rows, and then runs each report against it. EmpresaReportes is the
 * xUnit class fixture: its constructor creates the folder, the empty .mdb file and the connection,
 * runs the cadena attribute of every sql element, and inserts rows through Fila. Its Dispose
 * removes the whole temporary tree. Before each test, ReportesPdfTests points the shared
 * clsConexion and clsGlobales state at that fixture and has a report write its PDF or workbook. It
 * then extracts the text with pdftotext -layout and matches words, amounts and row layouts with
 * regular expressions. Report classes that the tests cannot name are created and called by
 * reflection through Nuevo, Llamar and Campo.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using ClosedXML.Excel;
using Telnevo.Configuraciones;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Ventas;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// One company database (bd/msaccess.xml) holding one document of each kind, its lines and the print layout
    /// rows each report reads.
    /// </summary>
    public class EmpresaReportes : IDisposable
    {
        // The code writes its files as ruta + "\\Facturas\\" + name: with no MONO_IOMAP they land beside carpeta.
        readonly string raiz = Path.Combine(Path.GetTempPath(), "reportes" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The company folder under raiz. The tests use it as ruta and as both global file paths,
        /// so report output lands in it or beside it.
        /// </summary>
        public readonly string carpeta;
        /// <summary>
        /// Connection settings kept for the test class, which sets the static
        /// clsConexion.miConexion back to them before every test.
        /// </summary>
        public readonly mdlConexionBD conexion;

        /// <summary>
        /// The order matters: the file and connection string must exist before the schema script
        /// runs through clsConexion.EjecutarComando, and the tables must exist before any Fila
        /// insert.
        /// </summary>
        public EmpresaReportes()
        {
            carpeta = Path.Combine(raiz, "empresa");
            Directory.CreateDirectory(carpeta);
            string archivo = Path.Combine(carpeta, "empresa.mdb");
            // The .mdb path is created as a zero-byte file before crearCadenaConexionEmpresa
            // builds the connection string from conexion.baseDatos.
            File.WriteAllBytes(archivo, new byte[0]);
            conexion = new mdlConexionBD { controlador = "MS Access", baseDatos = archivo };
            // Fila later opens conexion.cadenaConexionBD directly, so this call must come before
            // any insert.
            clsConexion.crearCadenaConexionEmpresa(conexion);
            clsConexion.miConexion = conexion;
            // Statements run in document order. A false result fails the fixture with the
            // statement itself as the message, so a broken schema shows up before any report runs.
            using (XmlReader r = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bd", "msaccess.xml")))
                while (r.ReadToFollowing("sql"))
                    Assert.True(clsConexion.EjecutarComando(r.GetAttribute("cadena"), false, false), r.GetAttribute("cadena"));

            // Today's date is read once, so every dated row, and the dd/MM/yyyy strings of the
            // commission rows, agree on the same day even if the clock passes midnight during
            // setup.
            DateTime hoy = DateTime.Today;
            // Invoice A-7: 2 x 100.00 taxed at 16% and 1 x 50.00 untaxed.
            Fila("tblfacturas", "id", 7, "serie", "A", "idcliente", 1, "nombre", "CLIENTE UNO", "rfc", "XAXX010101000", "moneda", "MXN",
                "fechar", hoy, "totalBruto", 250m, "totalDescuento", 0m, "totalIVAACREDITABLE", 32m, "total", 282m, "baja", false);
            // The lines add up to the header: 200 taxed with 32 of tax, plus 50 untaxed, give
            // totalBruto 250 and a total of 250 + 32 = 282.
            Fila("tbldetallefacturas", "idfactura", 7, "serieFactura", "A", "cODIGOART", "A1", "DESCRIPCION", "TORNILLO", "cantidad", 2m, "cantdesc", 0m,
                "precio", 100m, "importe", 200m, "montodesc1", 0m, "DESC1", 0m, "iva", 0.16m, "montoiva1", 32m);
            Fila("tbldetallefacturas", "idfactura", 7, "serieFactura", "A", "cODIGOART", "B2", "DESCRIPCION", "TUERCA", "cantidad", 1m, "cantdesc", 0m,
                "precio", 50m, "importe", 50m, "montodesc1", 0m, "DESC1", 0m, "iva", 0m, "montoiva1", 0m);
            // Sales 3 (today) and 4 (yesterday).
            Fila("ventas", "id", 3, "serie", "", "idcliente", 1, "nombre", "CLIENTE UNO", "moneda", "MXN", "fechar", hoy, "totalBruto", 1500m,
                "totalDescuento", 0m, "totalIVAACREDITABLE", 240m, "total", 1740m, "totalPagado", 0m, "baja", false);
            // 3 x 500 = 1500, and 16% of that is 240, giving the 1740 of sale 3, which is also the
            // totalDocto of its commission line.
            Fila("detallevtas", "idventa", 3, "codigoart", "A1", "DESCRIPCION", "TALADRO", "cantidad", 3m, "CANTDESC", 0m, "precio", 500m, "importe", 1500m,
                "montodesc1", 0m, "DESC1", 0m, "iva", 0.16m, "montoiva1", 240m);
            // Sale 4 is dated yesterday and has totalPagado equal to its total. TopVentas should
            // count it in the daily list but not among today's sales.
            Fila("ventas", "id", 4, "serie", "", "idcliente", 1, "nombre", "CLIENTE UNO", "moneda", "MXN", "fechar", hoy.AddDays(-1), "totalBruto", 100m,
                "total", 116m, "totalPagado", 116m, "baja", false);
            // 1 x 100 with 16% tax gives 16 of tax and the 116 total of sale 4.
            Fila("detallevtas", "idventa", 4, "codigoart", "B2", "DESCRIPCION", "BROCA", "cantidad", 1m, "CANTDESC", 0m, "precio", 100m, "importe", 100m,
                "montodesc1", 0m, "DESC1", 0m, "iva", 0.16m, "montoiva1", 16m);
            // Purchase 5 and purchase order 6: 4 x 25.00 at 16%.
            Fila("compras", "id", 5, "idProveedor", 1, "nombre", "PROVEEDOR UNO", "moneda", "MXN", "fechar", hoy, "totalIVAACREDITABLE", 16m, "total", 116m, "baja", false);
            // No importe is inserted here and the header has no totalBruto, yet the Compra test
            // expects 100.00 both as the line amount and as the subtotal, which is 4 x 25.
            Fila("detalleCompra", "idCompra", 5, "codigoart", "C3", "DESCRIPCION", "CABLE", "cantidad", 4m, "cantdesc", 0m, "precio", 25m,
                "DESC1", 0m, "DESC2", 0m, "DESC3", 0m, "iva", 0.16m, "ivaCompra2", 0m);
            // Order 6 also carries totalISR 10, which the OrdenCompra test expects on the ISR RET
            // line; the total stays 100 + 16 = 116.
            Fila("ordenesCompra", "id", 6, "idProveedor", 1, "nombre", "PROVEEDOR UNO", "MONEDA", "MXN", "FECHAR", hoy, "totalBruto", 100m, "totalDescuento", 0m,
                "totalIVAACREDITABLE", 16m, "totalISR", 10m, "total", 116m);
            Fila("detalleOrdenes", "idOrden", 6, "cODIGOART", "C3", "DESCRIPCION", "CABLE", "cantidad", 4m, "cantdesc", 0m, "precio", 25m,
                "DESC1", 0m, "DESC2", 0m, "DESC3", 0m, "iva", 0.16m, "ivaCompra2", 0m);
            // Quote 8: 10 x 12.50 at 16%.
            Fila("cotizaciones", "id", 8, "serie", "", "idCliente", 1, "nombre", "CLIENTE UNO", "moneda", "MXN", "fechar", hoy, "totalBruto", 125m,
                "totalDescuento", 0m, "totalIVAACREDITABLE", 20m, "total", 145m, "totalPagado", 0m, "baja", false);
            // 10 x 12.50 = 125, 16% of that is 20, and the total is 145.
            Fila("detalleCotizacion", "idCotizacion", 8, "codigoart", "D4", "descripcion", "FOCO", "cantidad", 10m, "cantdesc", 0m, "precio", 12.5m, "importe", 125m,
                "montodesc1", 0m, "desc1", 0m, "iva", 0.16m, "montoiva1", 20m);
            // Commission split 2 over sales 3 and 4.
            Fila("tblRepartoComisiones", "id", 2, "fAlta", hoy.ToString("dd/MM/yyyy"), "uAlta", 1, "totalVentas", 1856m, "totalComision", 92.8m, "uComision", 1, "moneda", "MXN");
            // 5% of 1740 = 87 and 5% of 116 = 5.80; together they make the totalComision of 92.80,
            // and 1740 + 116 = 1856 is totalVentas. Both dates are stored as dd/MM/yyyy strings,
            // not DateTime values.
            Fila("tblDetalleRepartoComisiones", "idReparto", 2, "idDocto", 3, "tipoDocto", "Venta", "totalDocto", 1740m, "montoComision", 87m, "montoComisionHaber", 0m,
                "tipoComision", "Vendedor", "porcentajeComision", 5, "fReferenciaDocto", hoy.ToString("dd/MM/yyyy"));
            Fila("tblDetalleRepartoComisiones", "idReparto", 2, "idDocto", 4, "tipoDocto", "Venta", "totalDocto", 116m, "montoComision", 5.8m, "montoComisionHaber", 0m,
                "tipoComision", "Vendedor", "porcentajeComision", 5, "fReferenciaDocto", hoy.AddDays(-1).ToString("dd/MM/yyyy"));
            // Stock movement 9.
            Fila("tbles", "id", 9, "tipo", "SALIDA", "referencia", "TRASPASO 1", "notas", "A SUCURSAL", "falta", hoy, "ualta", 1);
            // The code 0042 is text with leading zeros, which MovimientoMercancia expects to
            // survive into the spreadsheet; 12.5 checks that a fractional quantity stays a number.
            Fila("tblDetalleES", "ides", 9, "cantidad", 12.5m, "codigoart", "0042", "descripcion", "PINTURA", "unidad", "LT", "serie", "S-1", "notas", "", "fAlta", hoy);

            // The same layout in each report's table: name, detail columns from y 200, totals from y 600. The reports
            // read the row of the field before (DESC1 before IVA), so a layout holds rows that are off (x 0).
            foreach (string tabla in new[] { "imprimir_venta", "imprimir_remision", "imprimir_cotizacion", "tblImprimirCompra", "TBLIMPRIMIRORDENCOMPRA" })
                foreach (object[] c in new[] { new object[] { "NOMBRE", 40, 100, 0 }, new object[] { "CANTIDAD", 80, 200, 550 }, new object[] { "CODIGO", 90, 200, 0 },
                    new object[] { "DESCRIPCION", 140, 200, 40 }, new object[] { "PRECIO", 480, 200, 0 }, new object[] { "IMPORTE", 560, 200, 0 }, new object[] { "DESC1", 0, 0, 0 },
                    new object[] { "TOTALETRA", 40, 600, 0 }, new object[] { "SUBTOTAL", 560, 620, 0 }, new object[] { "IVA_TOTAL", 560, 640, 0 },
                    new object[] { "TOTAL1", 560, 660, 0 }, new object[] { "SUBTOTAL_CIVA", 560, 690, 0 }, new object[] { "SUBTOTAL_SIVA", 560, 710, 0 } })
                    if (tabla == "imprimir_venta" || tabla == "TBLIMPRIMIRORDENCOMPRA" || !c[0].ToString().StartsWith("SUBTOTAL_"))
                        Fila(tabla, "campo", c[0], "x", c[1], "y", c[2], "ancho", c[3], "font", "Arial", "fontsize", 9, "imprimir", (int)c[1] > 0, "etiqueta", true);
            // The quote prints the company's city line; in the order an address row in a font size of 8.5 (which
            // the layout reads as a whole number) stops the layout rows with a message, not the report.
            Fila("imprimir_cotizacion", "campo", "MICIUDADEP", "x", 40, "y", 60, "ancho", 0, "font", "Arial", "fontsize", 9, "imprimir", true, "etiqueta", false);
            // Unlike the rows of the loop, this CALLE row has no ancho or etiqueta, and its
            // fontsize is the decimal 8.5. The OrdenCompra test still expects the whole document
            // to print.
            Fila("TBLIMPRIMIRORDENCOMPRA", "campo", "CALLE", "x", 40, "y", 110, "font", "Arial", "fontsize", 8.5m, "imprimir", true);
            // ISR_RET goes into the order layout only, at y 730 below the two subtotals, so the
            // withheld ISR of order 6 has a place to print.
            Fila("TBLIMPRIMIRORDENCOMPRA", "campo", "ISR_RET", "x", 560, "y", 730, "ancho", 0, "font", "Arial", "fontsize", 9, "imprimir", true, "etiqueta", true);
        }

        /// <summary>
        /// Deleting raiz rather than carpeta also removes the report files whose backslash paths
        /// put them beside carpeta.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(raiz, true);
        }

        /// <summary>Inserts one row: column, value, column, value…</summary>
        void Fila(string tabla, params object[] valores)
        {
            // valores alternates column name and value, so n is the number of pairs; integer
            // division drops an odd trailing element.
            int n = valores.Length / 2;
            // Each call opens its own connection. The table and column names are joined into the
            // SQL text, while the values go through positional ? parameters.
            using (OleDbConnection c = new OleDbConnection(conexion.cadenaConexionBD))
            using (OleDbCommand comando = new OleDbCommand("insert into " + tabla + " (" + string.Join(", ", Enumerable.Range(0, n).Select(i => valores[2 * i]))
                + ") values (" + string.Join(", ", Enumerable.Repeat("?", n)) + ")", c))
            {
                c.Open();
                // OleDb binds parameters by position, not by name, so they are added in the same
                // order as the column list.
                for (int i = 0; i < n; i++)
                    comando.Parameters.AddWithValue("?", valores[2 * i + 1]);
                comando.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Each document and report job as Program.cs runs it (init, crearDocumentoPDF, crearPDF, crearExcel), read back
    /// with pdftotext or ClosedXML.
    /// </summary>
    [Collection("Empresa")]
    public class ReportesPdfTests : IClassFixture<EmpresaReportes>
    {
        /// <summary>
        /// The fixture's company folder. Each report test builds its expected output path from it.
        /// </summary>
        readonly string ruta;

        /// <summary>
        /// Runs before every test. It points the static connection back at this fixture's database,
        /// loads the general options from it (failing if they return false), calls
        /// clsFuentesPdf.registrar and sets the global paths.
        /// </summary>
        public ReportesPdfTests(EmpresaReportes empresa)
        {
            clsConexion.miConexion = empresa.conexion;
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsFuentesPdf.registrar();
            // One chained assignment sets both global paths and ruta to carpeta.
            ruta = clsGlobales.Current.rutaArchivosCompartidos = clsGlobales.Current.rutaArchivosEmpresa = empresa.carpeta;
        }

        /// <summary>
        /// Fails first if the PDF is missing. -layout keeps the columns' horizontal spacing, and
        /// "-" sends the text to standard output, so the patterns below can match across a row with
        /// \s+.
        /// </summary>
        static string Texto(string pdf)
        {
            Assert.True(File.Exists(pdf), pdf);
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                return p.StandardOutput.ReadToEnd();
        }

        // The internal classes of nsEnviar, reached by name.
        static object Nuevo(string clase) => Activator.CreateInstance(typeof(clsRptFactura).Assembly.GetType(clase, true), true);

        /// <summary>
        /// Picks the one public method whose name and parameter count match and where every
        /// parameter accepts the argument at its position, with null accepted for any type. Single
        /// throws when no candidate or more than one remains. Invoke writes out parameters back
        /// into the array a.
        /// </summary>
        static object Llamar(object o, string metodo, params object[] a) => o.GetType().GetMethods().Single(m => m.Name == metodo
            && m.GetParameters().Length == a.Length && m.GetParameters().All(p => a[p.Position] == null || p.ParameterType.IsInstanceOfType(a[p.Position]))).Invoke(o, a);

        /// <summary>
        /// Reads a public instance field. A missing name makes GetField return null, and the call
        /// then fails on GetValue.
        /// </summary>
        static object Campo(object o, string nombre) => o.GetType().GetField(nombre).GetValue(o);

        [Fact]
        public void Factura()
        {
            clsRptFactura rpt = new clsRptFactura();
            // The series A and folio 7 select the fixture's invoice; msgRespuesta becomes the
            // assertion message if init returns false.
            Assert.True(rpt.init("ABRIRPDFFACTURA", "A", "7", ruta), rpt.msgRespuesta);
            rpt.crearDocumentoPDF();
            // Invoices are written under ruta + "\\Facturas\\", so the expected path is built the
            // same way.
            string texto = Texto(ruta + "\\Facturas\\" + rpt.nombreArchivoDocumento);
            // The name is the kind, the series and the folio padded to six digits: A and 7 give
            // FACTURA_A000007.pdf.
            Assert.Equal("FACTURA_A000007.pdf", rpt.nombreArchivoDocumento);
            // 282 in words, with the currency and 00/100 for the cents.
            Assert.Contains("(DOSCIENTOS OCHENTA Y DOS MXN 00/100)", texto);
            Assert.Matches(@"TORNILLO\s+\$100\.00\s+\$200\.00", texto);
            Assert.Matches(@"SUBTOTAL:\s+\$250\.00", texto);
            Assert.Matches(@"IVA:\s+\$32\.00", texto);
            Assert.Matches(@"TOTAL:\s+\$282\.00", texto);
            // Taxed and untaxed lines, summed by the report.
            Assert.Matches(@"SUBTTL CIVA:\s+\$200\.00", texto);
            Assert.Matches(@"SUBTTL SIVA:\s+\$50\.00", texto);
        }

        [Fact]
        public void Venta()
        {
            clsRptVenta rpt = new clsRptVenta();
            // An empty series and id 3 select today's sale.
            Assert.True(rpt.init("", "3", ruta));
            rpt.crearDocumentoPDF();
            string texto = Texto(ruta + "\\Ventas\\" + rpt.nombreArchivoDocumento);
            Assert.Contains("(MIL SETECIENTOS CUARENTA MXN 00/100)", texto);
            // The quantity prints with one decimal, followed by code, description, unit price and
            // the amount with a thousands separator.
            Assert.Matches(@"3\.0\s+A1\s+TALADRO\s+\$500\.00\s+\$1,500\.00", texto);
            Assert.Matches(@"IVA:\s+\$240\.00", texto);
            Assert.Matches(@"TOTAL:\s+\$1,740\.00", texto);
        }

        [Fact]
        public void Compra()
        {
            clsRptCompra rpt = new clsRptCompra();
            rpt.init("", "5", ruta);
            rpt.crearDocumentoPDF();
            string texto = Texto(ruta + "\\Compras\\" + rpt.nombreArchivoDocumento);
            // 116 in words, including the accent of DIECISÉIS.
            Assert.Contains("(CIENTO DIECISÉIS MXN 00/100)", texto);
            Assert.Matches(@"C3\s+CABLE\s+\$25\.00\s+\$100\.00", texto);
            Assert.Matches(@"SUBTOTAL:\s+\$100\.00", texto);
            Assert.Matches(@"IVA:\s+\$16\.00", texto);
            Assert.Matches(@"TOTAL:\s+\$116\.00", texto);
        }

        [Fact]
        public void OrdenCompra()
        {
            // clsRptOrdenCompra is created through Nuevo and driven through Llamar and Campo
            // because it cannot be named directly here.
            object rpt = Nuevo("Telnevo.Reportes.clsRptOrdenCompra");
            Llamar(rpt, "init", "", "6", ruta);
            Llamar(rpt, "crearDocumentoPDF");
            // Orders go under \Ordenes\, and the file name is read from the public field.
            string texto = Texto(ruta + "\\Ordenes\\" + Campo(rpt, "nombreArchivoDocumento"));
            Assert.Contains("(CIENTO DIECISÉIS MXN 00/100)", texto);
            Assert.Matches(@"C3\s+CABLE\s+\$25\.00\s+\$100\.00", texto);
            // The tax of the lines, once.
            Assert.Matches(@"IVA:\s+\$16\.00", texto);
            Assert.Matches(@"TOTAL:\s+\$116\.00", texto);
            // The taxed and untaxed subtotals of the lines, and the withheld ISR of the order.
            Assert.Matches(@"SUBTTL C\w*:\s+\$100\.00", texto);
            Assert.Matches(@"SUBTTL S\w*:\s+\$0\.00", texto);
            Assert.Matches(@"ISR RET:\s+\$10\.00", texto);
        }

        [Fact]
        public void Cotizacion()
        {
            clsGlobales.Current.MiCalleNum = "AV. JUAREZ 10";
            clsGlobales.Current.MiCiudad = "MONTERREY";
            clsRptCotizacion rpt = new clsRptCotizacion();
            Assert.True(rpt.init("ABRIRPDFCOTIZACION", "", "8", ruta));
            rpt.crearDocumentoPDF();
            string texto = Texto(ruta + "\\Cotizaciones\\" + rpt.nombreArchivoDocumento);
            Assert.Contains("(CIENTO CUARENTA Y CINCO MXN 00/100)", texto);
            // The company's city line shows the city, not the street.
            Assert.Contains("MONTERREY", texto);
            Assert.DoesNotContain("JUAREZ", texto);
            // The quantity prints as 10.0, the price as 12.50 and the amount as 125.00.
            Assert.Matches(@"10\.0\s+D4\s+FOCO\s+\$12\.50\s+\$125\.00", texto);
            Assert.Matches(@"IVA:\s+\$20\.00", texto);
            Assert.Matches(@"TOTAL:\s+\$145\.00", texto);
        }

        [Fact]
        public void TopVentas()
        {
            object rpt = Nuevo("Telnevo.Reportes.clsRptTopVentas");
            // crearPDF returns false on failure, and msgRespuesta then becomes the assertion
            // message.
            Assert.True((bool)Llamar(rpt, "crearPDF"), (string)Campo(rpt, "msgRespuesta"));
            // Splitting at "de hoy" leaves the daily table in partes[0] and today's sales in
            // partes[1]. If the phrase is missing there is no partes[1], and the test throws.
            string[] partes = Texto((string)Campo(rpt, "nombreArchivo")).Split(new[] { "de hoy" }, StringSplitOptions.None);
            // Last ten days, one row per day; then today's sales by amount.
            Assert.Matches(@"1\s+\$1,740\.00\s+MXN\s+\S+\s+1\s+\$116\.00\s+MXN", partes[0]);
            // Today's list shows sale 3 with its 1,500.00 before tax. Sale 4's 100.00 must be
            // absent because that sale is dated yesterday.
            Assert.Matches(@"3\s+3\s+\$1,500\.00\s+MXN", partes[1]);
            Assert.DoesNotContain("$100.00", partes[1]);
        }

        [Fact]
        public void RepartoComisiones()
        {
            // This crearPDF returns the file name relative to ruta and gives its message through
            // an out parameter, which is not checked.
            string archivo = new clsRptRepartoComisiones().crearPDF("2", ruta, out string msg);
            string texto = Texto(ruta + "\\" + archivo);
            Assert.Contains("Total VENTA: $1,856.00", texto);
            Assert.Contains("Total comisión: $92.80", texto);
            // Each detail row shows document id, kind, commission type, document total, the
            // percentage with one decimal, the commission and the credit amount.
            Assert.Matches(@"3\s+Venta\s+Vendedor\s+\$1,740\.00\s+5\.0\s+\$87\.00\s+\$0\.00", texto);
            Assert.Matches(@"4\s+Venta\s+Vendedor\s+\$116\.00\s+5\.0\s+\$5\.80\s+\$0\.00", texto);
        }

        [Fact]
        public void MovimientoMercancia()
        {
            // The null in slot 1 gets past Llamar's type filter for the out parameter, and Invoke
            // writes the message back into that slot.
            object[] argumentos = { "9", null };
            string archivo = (string)Llamar(Nuevo("Telnevo.Movimientos.clsExportarMovimientoMercancia"), "crearExcel", argumentos);
            Assert.Equal("Operación satisfactoria.", argumentos[1]);
            using (XLWorkbook libro = new XLWorkbook(archivo))
            {
                IXLWorksheet hoja = libro.Worksheet(1);
                // Id from B2, type from D2, reference from F2 and notes from B3 are joined into
                // one string, so a mismatch shows all four.
                Assert.Equal("9|SALIDA|TRASPASO 1|A SUCURSAL", hoja.Cell(2, 2).GetString() + "|" + hoja.Cell(2, 4).GetString() + "|" + hoja.Cell(2, 6).GetString() + "|" + hoja.Cell(3, 2).GetString());
                // The detail starts at row 6, with the quantity in column A stored as a number.
                Assert.Equal(12.5, hoja.Cell(6, 1).GetDouble());
                // The code stays text, leading zeros and all.
                Assert.Equal("0042|LT|PINTURA|S-1", string.Join("|", new[] { 2, 3, 4, 6 }.Select(c => hoja.Cell(6, c).GetString())));
            }
        }
    }
}

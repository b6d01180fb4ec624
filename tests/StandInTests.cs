/*
 * Exercises three libraries through their public calls. A Crystal Reports document is exported to
 * PDF and its text is read back with pdftotext, using UnaFuente as PdfSharp's font resolver. A
 * WooCommerce client adds a product and reads it back from an HttpListener on a free loopback
 * port, which checks the keys and keeps products in a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json.Linq;
using PdfSharp.Fonts;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using Xunit;

namespace Enterprise.Tests
{
    public class StandInTests
    {
        /// <summary>
        /// Maps every typeface request to a single face, sans, and serves the first of the two font
        /// files that exists; First throws if neither is installed.
        /// </summary>
        class UnaFuente : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo("sans");

            public byte[] GetFont(string faceName) => File.ReadAllBytes(new[] { "/usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf",
                "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" }.First(File.Exists));
        }

        [Fact]
        public void CrystalExportaPdfConReporteYParametros()
        {
            // The resolver is process-wide and can be set only once, so an existing one is kept.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new UnaFuente();
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            var reporte = new ReportDocument();
            reporte.Load("/opt/app/rptFactura.rpt");
            reporte.SetParameterValue(0, 4711);
            reporte.SetParameterValue(1, "Ferretería del Norte");
            reporte.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
            reporte.ExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
            reporte.ExportOptions.DestinationOptions = new DiskFileDestinationOptions { DiskFileName = pdf };
            reporte.Export();

            // The trailing - sends pdftotext's text to standard output, which is read as UTF-8 so
            // the accented text compares; the PDF is deleted before the assertions.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-enc UTF-8 \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(pdf);
            Assert.Contains("Reporte: rptFactura", texto);
            // The report has no data source given, so it lists no tables.
            Assert.Contains("Tablas: 0", texto);
            Assert.Contains("Parámetro 0: 4711", texto);
            Assert.Contains("Parámetro 1: Ferretería del Norte", texto);
        }

        [Fact]
        public async Task WooCommerceAgregaYLeeProducto()
        {
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            // A free port, found as in ServidorLocal: bind to 0, read the port, then release it
            // for the HttpListener.
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            var tienda = new HttpListener();
            tienda.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            tienda.Start();
            var productos = new Dictionary<int, JObject>();
            var hilo = new Thread(() =>
            {
                // Runs until Stop: GetContext then throws and the catch ends the thread;
                // IsBackground keeps the thread from holding the process open.
                while (tienda.IsListening)
                {
                    HttpListenerContext c;
                    try { c = tienda.GetContext(); } catch { return; }
                    string respuesta;
                    // The keys must arrive in the query string, so a passing test shows RestAPI
                    // sent them there over http.
                    if (c.Request.QueryString["consumer_key"] != "ck" || c.Request.QueryString["consumer_secret"] != "cs")
                    {
                        c.Response.StatusCode = 401;
                        respuesta = "{}";
                    }
                    else if (c.Request.HttpMethod == "POST" && c.Request.Url.AbsolutePath == "/wp-json/wc/v3/products")
                    {
                        var nuevo = JObject.Parse(new StreamReader(c.Request.InputStream).ReadToEnd());
                        // Ids count up from 1, so the first product added gets id 1; only this
                        // thread touches the dictionary.
                        nuevo["id"] = productos.Count + 1;
                        productos[productos.Count + 1] = nuevo;
                        respuesta = nuevo.ToString();
                    }
                    else
                        respuesta = productos[int.Parse(c.Request.Url.Segments.Last())].ToString();
                    byte[] b = Encoding.UTF8.GetBytes(respuesta);
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true };
            hilo.Start();
            try
            {
                var wc = new WCObject(new RestAPI("http://127.0.0.1:" + puerto + "/wp-json/wc/v3/", "ck", "cs"));
                Product agregado = await wc.Product.Add(new Product { sku = "TORN-08", stock_quantity = 12 });
                Product leido = await wc.Product.Get(agregado.id.Value);
                Assert.Equal(1UL, agregado.id);
                // The product read back keeps the sku and stock quantity that the POST stored.
                Assert.Equal("TORN-08", leido.sku);
                Assert.Equal(12, leido.stock_quantity);
            }
            finally
            {
                tienda.Stop();
            }
        }
    }
}

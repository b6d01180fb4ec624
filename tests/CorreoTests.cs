/*
 * Sends sales, invoices, payments and agent mails through frmAuEnviar and
 * clsActividadAgenteTelnevo to an SMTP server started for each test, then reads back the one
 * stored message and checks its recipient, subject and PDF text. The constructor finds a free
 * port, starts the server and waits until it listens. Only then does it write the port into both
 * mail accounts and load the options and user 1, so the program picks up that port. A window timer
 * closes the message box each send opens. Dispose stops the timer, ends the server and only then
 * lets the base class delete the folder.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Telnevo.Configuraciones;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Usuario;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The mail commands against Debian's aiosmtpd on a free 127.0.0.1 port (a maildir: one file a message), with the
    /// shipped mail accounts (otros.c*, the admin's c_*) pointed at that port; each stored message is read back.
    /// </summary>
    public class CorreoTests : BaseDatosPrueba, IDisposable
    {
        /// <summary>
        /// The server process belongs to this test instance and is ended in Dispose.
        /// </summary>
        readonly Process smtp;
        /// <summary>
        /// The Mailbox handler writes each message as a file under buzon/new, which is where
        /// Mensaje reads it.
        /// </summary>
        readonly string buzon;
        /// <summary>
        /// A window timer ticks only while a message loop runs, and a modal message box runs its
        /// own loop, so the timer still fires while a send waits on its box.
        /// </summary>
        readonly System.Windows.Forms.Timer contestar = new System.Windows.Forms.Timer { Interval = 100 };

        public CorreoTests()
        {
            // Port 0 makes the system pick a free port. The listener is stopped so that the server
            // can bind that port.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            buzon = Path.Combine(carpeta, "correo");
            smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + puerto + " -c aiosmtpd.handlers.Mailbox \"" + buzon + "\"") { UseShellExecute = false });
            // Waits up to 100 × 100 ms, about 10 s. The loop ends then whether or not the server
            // is listening.
            for (int i = 0; i < 100 && !Escucha(puerto); i++)
                Thread.Sleep(100);
            // Both the admin's account (empleados.c_puerto) and the system account (otros.cPuerto)
            // get the port, and both are written before the options and user 1 are loaded below.
            Ejecutar("update empleados set c_puerto = ?", puerto.ToString());
            Ejecutar("update otros set cPuerto = ?", puerto.ToString());
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsGlobales.Current.s_Usuario = new clsUsuario().cargarUsuario(1);
            // Shared and company files go under the test's own folder, so Dispose removes them.
            clsGlobales.Current.rutaArchivosCompartidos = clsGlobales.Current.rutaArchivosEmpresa = Path.Combine(carpeta, "c");
            clsFuentesPdf.registrar();
            // Each print layout gets a TOTAL1 field, so the sale and delivery PDFs carry the total
            // that Llego looks for, such as "$1,740.00".
            foreach (string tabla in new[] { "imprimir_remision", "imprimir_venta" })
                Ejecutar("insert into " + tabla + " (campo, x, y, ancho, font, fontsize, imprimir, etiqueta) values ('TOTAL1', 560, 660, 0, 'Arial', 9, 1, 1)");
            // Each send reports with a message box: close it.
            contestar.Tick += (s, e) =>
            {
                // Setting DialogResult on a modal form closes it. ToList copies the list first
                // because closing changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            contestar.Start();
        }

        /// <summary>
        /// The class lists IDisposable again, so the interface maps to this method rather than to
        /// the base one, and xUnit's call lands here. The server is ended and waited for before
        /// base.Dispose deletes the folder that holds its maildir.
        /// </summary>
        public new void Dispose()
        {
            contestar.Dispose();
            smtp.Kill();
            smtp.WaitForExit();
            base.Dispose();
        }

        /// <summary>
        /// A connection that succeeds means the server is listening; a refused one throws
        /// SocketException, which gives false.
        /// </summary>
        static bool Escucha(int puerto)
        {
            try { using (new TcpClient("127.0.0.1", puerto)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// Opens the send screen for one document without the program's start-up: the arguments as
        /// the host passes them, the request filled in, the form shown and Enviar clicked. DoEvents
        /// runs pending messages before the form is returned, so callers can check Visible.
        /// </summary>
        frmAuEnviar Enviar(string operacion, string serie, string id, string para = null)
        {
            clsGlobales.Argumentos = new[] { "nsEnviar", operacion, serie, id, "1" };
            frmAuEnviar f = new frmAuEnviar();
            f.laSolicitud.operacion = operacion;
            f.laSolicitud.serie = serie;
            f.laSolicitud.idDocto = id;
            f.laSolicitud.moduloOrigen = "AUPAGOS";
            f.Show();
            // Null keeps the address the form filled in by itself, while "" clears it, as in the
            // rejected send.
            if (para != null)
                ((TextBox)f.Controls.Find("txtCorreoPara", true).Single()).Text = para;
            ((Button)f.Controls.Find("btnEnviar", true).Single()).PerformClick();
            Application.DoEvents();
            return f;
        }

        /// <summary>The one stored message: recipient, subject (encoded words decoded) and the text of its PDF.</summary>
        string[] Mensaje()
        {
            // The server stores the message before it answers the send.
            string m = File.ReadAllText(Directory.GetFiles(Path.Combine(buzon, "new")).Single());
            // Non-ASCII subjects come as quoted-printable encoded words.
            string asunto = Regex.Replace(Regex.Match(m, @"^Subject: (.*(\r?\n[ \t].*)*)", RegexOptions.Multiline).Groups[1].Value, @"=\?utf-8\?Q\?(.*?)\?=\s*", x => Regex.Replace(x.Groups[1].Value.Replace('_', ' '),
                "(=[0-9A-F]{2})+", h => Encoding.UTF8.GetString(h.Value.Split('=').Skip(1).Select(b => Convert.ToByte(b, 16)).ToArray())), RegexOptions.IgnoreCase);
            // Stays empty when the message has no PDF. Assert.Contains with "" always passes, so
            // the password mail checks only recipient and subject.
            string texto = "";
            // The character class takes the line breaks of the base64 body too;
            // Convert.FromBase64String skips that whitespace.
            Match adjunto = Regex.Match(m, @"filename=""[^""]*\.pdf""\s+([A-Za-z0-9+/=\s]+)");
            if (adjunto.Success)
            {
                File.WriteAllBytes(Path.Combine(carpeta, "adjunto.pdf"), Convert.FromBase64String(adjunto.Groups[1].Value));
                // "-" sends the text to standard output. -layout keeps the table's columns on one
                // line, which the bulk payment's pattern depends on.
                using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + Path.Combine(carpeta, "adjunto.pdf") + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                    texto = p.StandardOutput.ReadToEnd();
            }
            // X-RcptTo is the envelope recipient the server records, not the To header.
            return new[] { Regex.Match(m, @"^X-RcptTo: (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim(), asunto.Trim(), texto };
        }

        /// <summary>
        /// Recipient and subject must match exactly, but the total only has to appear somewhere in
        /// the PDF text.
        /// </summary>
        void Llego(string para, string asunto, string total)
        {
            string[] m = Mensaje();
            Assert.Equal(para, m[0]);
            Assert.Equal(asunto, m[1]);
            Assert.Contains(total, m[2]);
        }

        /// <summary>
        /// The two ? are the amount paid and the date, given by each test. The total 1740 is 1500
        /// plus 240 of VAT.
        /// </summary>
        const string Venta3 = "insert into ventas (id, serie, idcliente, nombre, email, referencia, moneda, totalBruto, totalIVAACREDITABLE, total, totalPagado, baja, idEmpleadoA, fechaa, tc) values (3, '', 1, 'CLIENTE UNO', 'cliente@ejemplo.test', 'R-3', 'MXN', 1500, 240, 1740, ?, 0, 1, ?, 1)";

        [Fact]
        public void VentaSinDestinatarioRechazadaYConDestinatarioEnviada()
        {
            Ejecutar(Venta3, 0m, DateTime.Today);
            frmAuEnviar f = Enviar("ENVIARVENTA", "", "3", "");
            // With an empty recipient the send is refused: the form stays open and no message is
            // stored.
            Assert.True(f.Visible);
            Assert.Empty(Directory.GetFiles(Path.Combine(buzon, "new")));
            ((TextBox)f.Controls.Find("txtCorreoPara", true).Single()).Text = "cliente@ejemplo.test";
            ((Button)f.Controls.Find("btnEnviar", true).Single()).PerformClick();
            // After a send succeeds the form hides. The subject is the reference followed by the
            // file name with the id padded to six digits: R-3 and 3 give "R-3 VENTA_000003.pdf".
            Assert.False(f.Visible);
            Llego("cliente@ejemplo.test", "R-3 VENTA_000003.pdf", "$1,740.00");
        }

        [Fact]
        public void Factura()
        {
            // Series A and id 7 give FACTURA_A000007. The total 282 is 250 plus 32.
            Ejecutar("insert into tblfacturas (id, serie, idcliente, nombre, email, referencia, moneda, totalBruto, totalIVAACREDITABLE, total, baja, xml) values (7, 'A', 1, 'CLIENTE UNO', 'factura@ejemplo.test', 'R-7', 'MXN', 250, 32, 282, 0, '<cfdi:Comprobante/>')");
            Enviar("ENVIARFACTURA", "A", "7");
            Llego("factura@ejemplo.test", "R-7 FACTURA_A000007.pdf", "$282.00");
        }

        [Fact]
        public void PagoVenta()
        {
            Ejecutar(Venta3, 600m, DateTime.Today);
            // Pays 600 of the sale's 1740, leaving 1140, with the sale's amount paid set to match.
            Ejecutar("insert into PAGOS_VENTAS (id, serie, idVenta, moneda, tipoCambio, tipo_pago, importe, total, saldoAnt, nuevoSaldo, idFactura, baja) values (5, 'P', 3, 'MXN', 1, 'Transferencia', 600, 600, 1740, 1140, 0, 0)");
            Enviar("ENVIARPAGOVENTA", "P", "5");
            Llego("cliente@ejemplo.test", "R-3 PAGO_P000005.pdf", "$600.00");
        }

        [Fact]
        public void PagoCompra()
        {
            Ejecutar("insert into proveedores (id, empresa, email, baja) values (4, 'ACEROS SA', 'aceros@ejemplo.test', 0)");
            Ejecutar("insert into compras (id, idProveedor, nombre, total, totalPagado, moneda, baja, referencia) values (2, 4, 'ACEROS SA', 800, 500, 'MXN', 0, 'F-2')");
            // Pays 500 of an 800 purchase, so the two totals are told apart in the PDF.
            Ejecutar("insert into PAGOS_COMPRAS (id, serie, idCompra, idProveedor, moneda, tipocambio, tipo_pago, importe, total) values (9, 'C', 2, 4, 'MXN', 1, 'Transferencia', 500, 500)");
            Enviar("ENVIARPAGOCOMPRA", "C", "9");
            // The amount paid, not the purchase's total, once.
            Llego("aceros@ejemplo.test", "F-2 PAGO_C000009.pdf", "$500.00");
            Assert.DoesNotContain("$800.00", Mensaje()[2]);
            Assert.DoesNotContain("TOTAL:", Mensaje()[2]);
        }

        [Fact]
        public void PagoMasivoCompra()
        {
            Ejecutar("insert into proveedores (id, empresa, email, baja) values (4, 'ACEROS SA', 'aceros@ejemplo.test', 0)");
            // Two purchases, of 300 and 500, each with 300 paid; the bulk payment's 600 is their
            // sum.
            Ejecutar("insert into compras (id, idProveedor, nombre, total, totalPagado, moneda, baja) values (1, 4, 'ACEROS SA', 300, 300, 'MXN', 0), (2, 4, 'ACEROS SA', 500, 300, 'MXN', 0)");
            Ejecutar("insert into tblPagosMasivosCompras (idPagoMasivo, serie, Total, eliminado) values (1, '', 600, 0)");
            // The second line leaves 500 − 300 = 200 owing, which is the "$200.00" the pattern
            // below expects.
            Ejecutar("insert into PAGOS_COMPRAS (id, idPagoMasivo, idCompra, idProveedor, moneda, tipocambio, tipo_pago, importe, cantidad, numParcialidad, saldoAnt, nuevoSaldo, UUID) values (1, 1, 1, 4, 'MXN', 1, 'Transferencia', 300, 300, 1, 300, 0, 'U-1'), (2, 1, 2, 4, 'MXN', 1, 'Transferencia', 300, 300, 1, 500, 200, 'U-2')");
            Enviar("ENVIARPAGOMASIVOCOMPRA", "", "1");
            // A bulk payment's subject is the file name alone, with no reference in front.
            Llego("aceros@ejemplo.test", "PAGO_000001.pdf", "$600.00");
            // Each line with its own document.
            Assert.Matches(@"000001 +U-1 .*\$300\.00 +\$0\.00\s+000002 +U-2 .*\$300\.00 +\$200\.00", Mensaje()[2]);
        }

        [Fact]
        public void AgenteEnviaVentaConCuentaDelSistema()
        {
            Ejecutar(Venta3, 0m, DateTime.Today);
            Ejecutar("insert into tblActividadesAgente (actividad, activo, parametros) values ('ENVIARVENTA', 1, 'dueno@ejemplo.test|0|0')");
            // msg becomes the assertion's message when the send fails. The mail goes to the
            // address in the activity's parameters, not the sale's client.
            Assert.True(new clsActividadAgenteTelnevo().enviarVenta("", "3", out string msg), msg);
            Llego("dueno@ejemplo.test", "Agente Telnevo Punto de Venta y Facturación Electrónica. v.1.6: VENTA 3", "$1,740.00");
        }

        [Fact]
        public void RecuperarContrasena()
        {
            // User 1's mail goes to admin@localhost, the shipped admin's address.
            Assert.True(new clsActividadAgenteTelnevo().enviarContrasenaUsuario("1", out string msg), msg);
            Llego("admin@localhost", "Agente Telnevo Punto de Venta y Facturación Electrónica. v.1.6: Recuperar contraseña de usuario 1", "");
        }
    }
}

/*
 * Runs end-to-end tests that drive the stamping form frmAuTimbrar through its buttons, then check
 * what it wrote to the database, to the shared folder and to generated PDFs. The constructor sets
 * up state every test relies on: es-MX culture, user 1 with stamping permission, shared and
 * company folders under carpeta, the original-string XSLT, a fresh RSA pair saved as the company's
 * encrypted .key and self-signed .cer, and provider settings in tblopnfacturas. Each test inserts
 * its own rows with Ejecutar, opens the form with Abrir through Pulsar, clicks a button and reads
 * the outcome back with Fila. A timer closes message boxes so that dialogs raised by the form do
 * not stop the test, and Dispose stops it and restores the culture before the base cleanup.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Facturas;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Xunit;

namespace Enterprise.Tests
{
    // Stamping and cancelling through frmAuTimbrar, against the stand-in provider of stubs/Servidor.
    public class TimbradoTests : BaseDatosPrueba, IClassFixture<ServidorLocal>, IDisposable
    {
        /// <summary>
        /// Encrypts the generated private key file and is also stored as clavekey, so the form can
        /// open the key only while both uses share this value.
        /// </summary>
        const string Clave = "12345678a";
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread whenever messages are pumped, which
        /// includes the message loop of an open modal box.
        /// </summary>
        readonly Timer contestar = new Timer { Interval = 100 };
        /// <summary>
        /// Readonly, yet assigned in the constructor; it is the shared-files root that the
        /// assertions read from.
        /// </summary>
        readonly string compartidos = "";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture from
        /// before the switch to es-MX, and Dispose puts it back.
        /// </summary>
        readonly System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;

        public TimbradoTests(ServidorLocal servidor)
        {
            // Amounts are formatted with the company's "$" masks and read back in the culture of a Mexican machine.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            // The second provider's calls leave their responses open and Mono frees a connection only when its response is
            // closed: this process makes more calls to the one local host than a run of the program does.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            // The test stops here if the general options cannot be loaded.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsGlobales.Current.s_Usuario.idUsuario = 1;
            clsGlobales.Current.s_Usuario.permisoTimbrar = true;
            // The chained assignment sets both the global path and the local copy used by the
            // tests.
            compartidos = clsGlobales.Current.rutaArchivosCompartidos = carpeta + "/compartidos";
            clsGlobales.Current.rutaArchivosEmpresa = carpeta + "/empresa";
            Directory.CreateDirectory(Path.Combine(carpeta, "xslt"));
            // File.Copy without overwrite throws if the target exists, so the xslt folder under
            // carpeta must start without this file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt", "cadenaoriginal.xslt"), Path.Combine(carpeta, "xslt", "cadenaoriginal.xslt"));
            // The company's CSD is the user's data: a pair made here, in the sat folder where the MS Access setup reads it.
            AsymmetricCipherKeyPair par = Par();
            // PKCS#8 encryption with SHA and three-key Triple DES over 2048 iterations, using
            // Clave as the password.
            File.WriteAllBytes(compartidos + "\\sat\\csd.key", PrivateKeyFactory.EncryptKey(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc, Clave.ToCharArray(), new byte[8], 2048, par.Private));
            File.WriteAllBytes(compartidos + "\\sat\\csd.cer", Certificado(par));
            // The ? markers are positional parameters, so Clave binds to clavekey.
            Ejecutar("update tblopnfacturas set PAC = 'Facture Hoy', usuarioFactureHoy = 'demo', contrasenaFactureHoy = 'demo123', servicioFactureHoy = '1001', archivoCer = 'csd.cer', archivokey = 'csd.key', clavekey = ?", Clave);
            // Setting DialogResult on a form shown modally ends its loop, so each box found on a
            // tick is answered OK.
            contestar.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            contestar.Start();
        }

        /// <summary>
        /// The class lists IDisposable itself, so the interface maps to this public method, which
        /// hides the base Dispose and calls it last.
        /// </summary>
        public new void Dispose()
        {
            contestar.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            base.Dispose();
        }

        /// <summary>
        /// A new 2048-bit RSA pair on each call; Par() twice gives two unrelated keys.
        /// </summary>
        static AsymmetricCipherKeyPair Par()
        {
            RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generador.GenerateKeyPair();
        }

        /// <summary>
        /// Self-signed: issuer and subject are the same name, and the certificate is signed with
        /// the pair's own private key using SHA-256 with RSA.
        /// </summary>
        static byte[] Certificado(AsymmetricCipherKeyPair par)
        {
            X509V3CertificateGenerator generador = new X509V3CertificateGenerator();
            // The ASCII bytes of the digit string are read as a positive big-endian integer,
            // because the sign argument is 1.
            generador.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes("30001000000500003416")));
            generador.SetIssuerDN(new X509Name("CN=PRUEBA"));
            generador.SetSubjectDN(new X509Name("CN=PRUEBA"));
            // Starting a day back keeps the certificate valid even if the clock moves slightly
            // between generation and use.
            generador.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generador.SetNotAfter(DateTime.UtcNow.AddYears(4));
            generador.SetPublicKey(par.Public);
            return generador.Generate(new Asn1SignatureFactory("SHA256WITHRSA", par.Private)).GetEncoded();
        }

        static DataRow Fila(string sql)
        {
            // Indexing Rows[0] throws when the query returns no row, so a missing record fails the
            // test here.
            return clsConexion.GetData(sql).Rows[0];
        }

        static T Control<T>(Form f, string nombre) where T : Control
        {
            // Searches nested controls as well; Single throws when there is no match or more than
            // one.
            return (T)f.Controls.Find(nombre, true).Single();
        }

        // An invoice of 100 + IVA to a customer, as the host leaves it for TIMBRARFACTURA.
        static void Factura(int id, string metodoPago)
        {
            // Header totals are 100 gross + 16 IVA = 116; fechaa takes the current time, fechar
            // only the date.
            Ejecutar("insert into tblfacturas (id, serie, idcliente, nombre, rfc, codpostal, RegimenFiscalReceptor, usoCFDI, formapago, metodopago, moneda, tc, total, totalBruto, totalIVAACREDITABLE, cpExpedicion, fechaa, fechar, timbrado, baja) " +
                "values (?, 'A', 1, 'CLIENTE PRUEBA', 'CACX7605101P8', '64000', '601', 'G03', '01 Efectivo', ?, 'MXN', 1, 116, 100, 16, '64000', ?, ?, 0, 0)", id, metodoPago, DateTime.Now, DateTime.Today);
            // One unit at 100 with rate 0.16 gives montoiva1 16, which matches the header's
            // totalIVAACREDITABLE.
            Ejecutar("insert into tbldetallefacturas (idfactura, serieFactura, codigoart, descripcion, cantidad, precio, totalBruto, civa, iva, montoiva1, iva2, montoiva2, desc1, claveProd, claveUnidad) " +
                "values (?, 'A', 'CAJA', 'Caja', 1, 100, 100, 1, 0.16, 16, 0, 0, 0, '01010101', 'H87')", id);
        }

        static Form Abrir(string operacion, string serie, string id)
        {
            // The arguments are set as well as laSolicitud, so whichever source the form reads
            // sees the same operation, series and id.
            clsGlobales.Argumentos = new[] { "", operacion, serie, id, "1" };
            frmAuTimbrar f = new frmAuTimbrar();
            f.laSolicitud.operacion = operacion;
            f.laSolicitud.serie = serie;
            f.laSolicitud.idDocto = id;
            f.laSolicitud.usuario.idUsuario = 1;
            // Show is not modal, so the test keeps control and can reach the buttons.
            f.Show();
            return f;
        }

        static void Pulsar(string operacion, string serie, string id, string boton = "btnTimbrar")
        {
            // Disposing the form after the click closes it before the next operation opens
            // another.
            using (Form f = Abrir(operacion, serie, id))
            {
                if (boton == "btnTimbrarCancelar")
                    Control<ComboBox>(f, "cboMotivoCancelacion").Text = "02 Comprobante emitido con errores sin relación";
                Control<Button>(f, boton).PerformClick();
            }
        }

        [Fact]
        public void UnaFacturaSeTimbraYSeCancelaConSuAcuse()
        {
            Factura(1, "PUE");
            Iconos();
            Pulsar("TIMBRARFACTURA", "A", "1");
            // The screen opens with its icons: no "Al cargar Iconos" box (nor its log row) first.
            Assert.Empty(clsConexion.GetData("select descripcion from tblBitacoraGral where descripcion like 'Al cargar Iconos%'").Rows);
            // A second Fila after each operation reads fresh values, because the earlier row does
            // not follow later updates.
            DataRow f = Fila("select timbrado, uuid, xml, cadenasat, selloCFDI from tblfacturas where id = 1");
            string uuid = f["uuid"].ToString();
            Assert.True(Convert.ToBoolean(f["timbrado"]));
            // The stamp's original string carries the issuer's seal.
            Assert.Contains("|" + f["selloCFDI"] + "|", f["cadenasat"].ToString());
            // Thirty-six characters of uppercase hex and dashes, in the form of the stamp's UUID.
            Assert.Matches("^[0-9A-F-]{36}$", uuid);
            Assert.Contains("<tfd:TimbreFiscalDigital", f["xml"].ToString());
            Assert.Contains("UUID=\"" + uuid + "\"", File.ReadAllText(compartidos + "\\FACTURAS\\FACTURA_A1.xml"));
            // CREARCBB: the QR image of the stamped invoice.
            Assert.True(new clsCodigoBarras().crearCBBDocumentoElectronicoFactura("A", "1"));
            Assert.True(File.Exists(clsGlobales.Current.rutaArchivosEmpresa + "\\cbbfactura.jpg"));
            // ACUSETIMBRADOFACTURA: the lost XML comes back from the provider by its UUID.
            File.Delete(compartidos + "\\FACTURAS\\FACTURA_A1.xml");
            Pulsar("ACUSETIMBRADOFACTURA", "A", "1");
            Assert.Contains("UUID=\"" + uuid + "\"", File.ReadAllText(compartidos + "\\FACTURAS\\FACTURA_A1.xml"));

            Pulsar("CANCELAR", "A", "1", "btnTimbrarCancelar");
            f = Fila("select baja, timbradoCancelado, sellocancelacionsat from tblfacturas where id = 1");
            Assert.True(Convert.ToBoolean(f["baja"]) && Convert.ToBoolean(f["timbradoCancelado"]));
            // The column holds Base64 text; decoded as UTF-8, it must contain the cancelled
            // invoice's UUID element.
            Assert.Contains("<UUID>" + uuid + "</UUID>", Encoding.UTF8.GetString(Convert.FromBase64String(f["sellocancelacionsat"].ToString())));

            // ACUSECANCELACION keeps the receipt's date and signature; ABRIRPDFCANCELACIONFACTURA prints them.
            Pulsar("ACUSECANCELACION", "A", "1");
            string acuse = File.ReadAllText(compartidos + "\\facturas\\Cancelacion" + uuid + ".xml");
            f = Fila("select fcancelacionsat, sellocancelacionsat from tblfacturas where id = 1");
            Assert.Contains("Fecha=\"" + f["fcancelacionsat"] + "\"", acuse);
            Assert.Contains("<SignatureValue>" + f["sellocancelacionsat"] + "</SignatureValue>", acuse);
            clsFuentesPdf.registrar();
            var acusePdf = new clsRptCancelacionFactura();
            string pdf = acusePdf.crearPDF("A", "1", out string mensaje);
            Assert.True(File.Exists(pdf), mensaje);
            // Whitespace is stripped before the comparison because the layout splits the seal
            // across lines.
            string primero = Texto(pdf);
            // The whole seal, wrapped over several lines; printed again, the receipt is laid out the same.
            Assert.Contains(f["sellocancelacionsat"].ToString(), Regex.Replace(primero, @"\s", ""));
            // A second PDF of the same receipt must give identical text once the times are
            // removed.
            Assert.Equal(primero, Texto(acusePdf.crearPDF("A", "1", out mensaje)));
        }

        // The PDF's text as laid out, without the print time.
        static string Texto(string pdf)
        {
            // Writes the laid-out text to standard output ("-"); redirection requires
            // UseShellExecute false, and ReadToEnd returns once the tool closes its output.
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                return Regex.Replace(p.StandardOutput.ReadToEnd(), @"\d\d:\d\d:\d\d", "");
        }

        [Fact]
        public void UnPagoDeUnaFacturaSeTimbra()
        {
            Factura(2, "PPD");
            Pulsar("TIMBRARFACTURA", "A", "2");
            // A single instalment of 116 settles invoice 2: saldoAnt 116 becomes nuevoSaldo 0.
            Ejecutar("insert into pagos_ventas (id, serie, idFactura, serieFactura, idCliente, nombre, rfc, importe, montoADocto, saldoAnt, nuevoSaldo, numParcialidad, moneda, monedaDocumento, tipoCambio, tipo_pago, lugarExp, fechaa, fecha_dep_cheq, timbrado, baja) " +
                "values (1, 'P', 2, 'A', 1, 'CLIENTE PRUEBA', 'CACX7605101P8', 116, 116, 116, 0, 1, 'MXN', 'MXN', 1, '03 Transferencia', '64000', ?, ?, 0, 0)", DateTime.Now, DateTime.Now);
            // Invoice 2 is stamped first, as PPD, because the payment refers to it.
            Pulsar("TIMBRARPAGOVENTA", "P", "1");
            DataRow p = Fila("select timbrado, uuid, cadenaXML from pagos_ventas where id = 1");
            Assert.True(Convert.ToBoolean(p["timbrado"]));
            Assert.Contains("pago20:Pagos", p["cadenaXML"].ToString());
            Assert.Contains("UUID=\"" + p["uuid"] + "\"", p["cadenaXML"].ToString());

            // A dollar invoice with no VAT and excise at 26.5%, paid in pesos at 20: the excise base is the amount
            // without it, the payment's excise states the invoice's rate, and the zero-rate base is in pesos.
            Ejecutar("insert into tblfacturas (id, serie, idcliente, nombre, rfc, metodopago, moneda, tc, total, uuid, timbrado, baja, xml) values (4, 'A', 1, 'CLIENTE PRUEBA', 'CACX7605101P8', 'PPD', 'USD', 20, 12.65, " +
                "'6F1E2D3C-0000-4000-8000-000000000004', 1, 0, '<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\"><cfdi:Impuestos TotalImpuestosTrasladados=\"2.65\"><cfdi:Traslados>" +
                "<cfdi:Traslado Base=\"10.00\" Impuesto=\"003\" TipoFactor=\"Tasa\" TasaOCuota=\"0.265000\" Importe=\"2.65\"/></cfdi:Traslados></cfdi:Impuestos></cfdi:Comprobante>')");
            // The payment's 253 MXN is 12.65 USD at 20, while montoADocto and saldoAnt stay in the
            // invoice's dollars.
            Ejecutar("insert into pagos_ventas (id, serie, idFactura, serieFactura, idCliente, nombre, rfc, importe, montoADocto, saldoAnt, nuevoSaldo, numParcialidad, moneda, monedaDocumento, tipoCambio, tipo_pago, lugarExp, fechaa, fecha_dep_cheq, timbrado, baja) " +
                "values (2, 'P', 4, 'A', 1, 'CLIENTE PRUEBA', 'CACX7605101P8', 253, 12.65, 12.65, 0, 1, 'MXN', 'USD', 20, '03 Transferencia', '64000', ?, ?, 0, 0)", DateTime.Now, DateTime.Now);
            Pulsar("TIMBRARPAGOVENTA", "P", "2");
            string xml = Fila("select cadenaXML from pagos_ventas where id = 2")["cadenaXML"].ToString();
            // 10.00 = 12.65 − 2.65, and 10.00 × 0.265 = 2.65, the excise stored in the invoice
            // XML.
            Assert.Matches("<pago20:TrasladoDR [^>]*BaseDR=\"10.00\"[^>]*ImpuestoDR=\"003\"", xml);
            Assert.Matches("<pago20:TrasladoP [^>]*TasaOCuotaP=\"0.265000\"[^>]*ImpuestoP=\"003\"", xml);
            // 253.00 = 12.65 × 20: the zero-rate base is the whole payment in pesos.
            Assert.Matches("<pago20:TrasladoP [^>]*BaseP=\"253.00\"[^>]*TasaOCuotaP=\"0.000000\"", xml);
        }

        [Fact]
        public void UnSelloQueNoCorrespondeAlCertificadoSeRechaza()
        {
            // The certificate of another key: the seal made with the company's key does not verify against it.
            File.WriteAllBytes(compartidos + "\\sat\\csd.cer", Certificado(Par()));
            Factura(3, "PUE");
            Pulsar("TIMBRARFACTURA", "A", "3");
            DataRow f = Fila("select timbrado, uuid from tblfacturas where id = 3");
            Assert.False(Convert.ToBoolean(f["timbrado"]));
            Assert.Equal("", f["uuid"].ToString());
            // Fila returns the first row whose text starts with "Error respuesta:".
            Assert.Contains("Sello mal formado", Fila("select descripcion from tblBitacoraGral where descripcion like 'Error respuesta:%'")["descripcion"].ToString());
        }

        // CONSULTA: the first provider's account shows its last folio used; the second provider (form posts to
        // tblopnfacturas.direccionpac) the stamps of the company's RFC.
        [Theory]
        [InlineData("Facture Hoy", "Ultimo folio usado:")]
        [InlineData("", "Total timbres usados: ")]
        public void ConsultaMuestraLosTimbresUsados(string pac, string etiqueta)
        {
            // The parameters bind in order: the provider first, then the address built from the
            // dominioWebService setting plus "/timbrado".
            Ejecutar("update tblopnfacturas set PAC = ?, usuariopac = 'demo', contrasenapac = 'demo123', direccionpac = ?", pac, System.Configuration.ConfigurationManager.AppSettings["dominioWebService"] + "/timbrado");
            Func<int> usados = () =>
            {
                using (Form f = Abrir("CONSULTA", "", "0"))
                    return Convert.ToInt32(Control<Label>(f, "lblTimbres").Text.Split('\r').Single(l => l.Contains(etiqueta)).Split(':')[1]);
            };
            int antes = usados();
            Factura(4, "PUE");
            Factura(5, "PUE");
            Pulsar("TIMBRARFACTURA", "A", "4");
            Pulsar("TIMBRARFACTURA", "A", "5");
            // Each of the two stamps must raise the provider's count by exactly one.
            Assert.Equal(antes + 2, usados());
            // Passes only if the database holds no stamped invoice other than the two stamped
            // here.
            Assert.Equal(2, clsConexion.GetData("select * from tblfacturas where timbrado = 1").Rows.Count);
        }
    }
}

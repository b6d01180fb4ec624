// Stand-in for the stamping providers (PAC), written from their callers in Forms/frmAuTimbrar.cs and
// Facturas/clsFactureHoy.cs: the first provider's SOAP services (clients in FHTimbrar2022, FHCancelar2019,
// FHVerificacion, FHConsultar2023: stamp, token check, cancel, status, pending requests, accept or reject,
// cancellation receipt, contracted services) and the second provider's form posts (q=<JSON>; methods cfd2cfdi,
// reporte, cancelarCFDI). A CFDI is stamped only when its seal verifies against the certificate it carries (original
// string from xslt/cadenaoriginal.xslt); the stamp is sealed with a key this server makes when it starts.
// Accounts come from datos/cuentas.csv; the stamps issued are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Servidor
{
    static class Timbrado
    {
        const string NS = "http://cfdi.ws2.facturehoy.certus.com/";
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        const string CFDI = "http://www.sat.gob.mx/cfd/4";
        const string TFD = "http://www.sat.gob.mx/TimbreFiscalDigital";
        const string RfcProvCertif = "AAA010101AAA";

        static readonly AsymmetricCipherKeyPair llave = CrearLlave();
        // El número de certificado del timbre sale de la llave de esta ejecución.
        static readonly string noCertificadoSAT = "30001" + ((RsaKeyParameters)llave.Public).Modulus.Mod(BigInteger.Ten.Pow(15)).ToString().PadLeft(15, '0');
        static readonly XslCompiledTransform xslt = CargarXslt();

        class Timbre
        {
            public string uuid, usuario, servicio, emisor, receptor, sello, selloSAT, xml, fechaAcuse, firmaAcuse, acuse;
            public decimal total;
            public DateTime fecha;
            public RsaKeyParameters certificado;
            public string estado = "Vigente";
        }

        static readonly List<Timbre> timbres = new List<Timbre>();

        static AsymmetricCipherKeyPair CrearLlave()
        {
            RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generador.GenerateKeyPair();
        }

        // La misma hoja que usa el programa (clsCFD.GetCadenaOriginal4), copiada junto al servidor.
        static XslCompiledTransform CargarXslt()
        {
            XslCompiledTransform hoja = new XslCompiledTransform();
            hoja.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt", "cadenaoriginal.xslt"));
            return hoja;
        }

        static readonly Dictionary<string, Func<XElement, object>> operaciones = new Dictionary<string, Func<XElement, object>>
        {
            { "EmitirTimbrar", EmitirTimbrar },
            { "VerificarCFDIToken", VerificarCFDIToken },
            { "obtenerServicios", ObtenerServicios },
            { "CancelarCFDI2022", CancelarCFDI2022 },
            { "RecuperarAcuseCancelacion", RecuperarAcuseCancelacion },
            { "ObtieneStatusCFDI", ObtieneStatusCFDI },
            { "ObtienePeticionesPendientes", ObtienePeticionesPendientes },
            { "AceptarRechazarCancelacion", AceptarRechazarCancelacion },
        };

        /// <summary>
        /// SOAP 1.1 document/literal: el elemento del Body nombra la operación y sus hijos sin espacio de nombres son los
        /// parámetros; la respuesta es &lt;operaciónResponse&gt;&lt;return&gt; con un elemento por campo.
        /// </summary>
        public static void Soap(HttpListenerContext ctx)
        {
            XElement op = XDocument.Load(ctx.Request.InputStream).Descendants(XName.Get("Body", SOAP)).Elements().First();
            if (!operaciones.TryGetValue(op.Name.LocalName, out var atender))
            {
                Program.Responder(ctx, 500, "text/xml; charset=utf-8", new XElement(XName.Get("Envelope", SOAP), new XElement(XName.Get("Body", SOAP), new XElement(XName.Get("Fault", SOAP),
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Operación desconocida: " + op.Name.LocalName)))).ToString());
                return;
            }
            XElement respuesta = new XElement(XName.Get(op.Name.LocalName + "Response", NS), new XAttribute(XNamespace.Xmlns + "ns2", NS), new XElement("return", Campos(atender(op))));
            Program.Responder(ctx, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                new XElement(XName.Get("Envelope", SOAP), new XAttribute(XNamespace.Xmlns + "soap", SOAP), new XElement(XName.Get("Body", SOAP), respuesta)).ToString(SaveOptions.DisableFormatting));
        }

        // Los campos de una respuesta como los lee el XmlSerializer del cliente: un elemento por campo no nulo, los arreglos repetidos.
        static IEnumerable<XElement> Campos(object o)
        {
            return o.GetType().GetProperties().Where(p => p.GetValue(o) != null).SelectMany(p => p.GetValue(o) is object[] lista
                ? lista.Select(e => new XElement(p.Name, Campos(e)))
                : new[] { new XElement(p.Name, p.GetValue(o) is byte[] b ? Convert.ToBase64String(b) : p.GetValue(o) is bool v ? (v ? "true" : "false") : Convert.ToString(p.GetValue(o), CultureInfo.InvariantCulture)) });
        }

        static string P(XElement op, string nombre)
        {
            return (string)op.Elements().FirstOrDefault(e => e.Name.LocalName == nombre);
        }

        static byte[] Bytes(XElement op, string nombre)
        {
            string texto = P(op, nombre);
            return string.IsNullOrEmpty(texto) ? null : Convert.FromBase64String(texto);
        }

        /// <summary>
        /// Cuenta de cuentas.csv (usuario, contraseña, id de servicio, nombre, folio inicial, folio final, serie); sin
        /// idServicio, la primera del usuario.
        /// </summary>
        static string[] Cuenta(string usuario, string contrasena, string idServicio)
        {
            return Program.LeerCsv("cuentas.csv").FirstOrDefault(f => f[0] == usuario && f[1] == contrasena && (idServicio == null || f[2] == idServicio));
        }

        static string[] Cuenta(XElement op)
        {
            return Cuenta(P(op, "usuario"), P(op, "contrasenia"), P(op, "idServicio"));
        }

        static string Firmar(string texto)
        {
            ISigner firmador = SignerUtilities.GetSigner("SHA256withRSA");
            firmador.Init(true, llave.Private);
            byte[] datos = Encoding.UTF8.GetBytes(texto);
            firmador.BlockUpdate(datos, 0, datos.Length);
            return Convert.ToBase64String(firmador.GenerateSignature());
        }

        /// <summary>
        /// Timbra el CFDI para la cuenta (y el RFC emisor, si se da): 0 con el timbre nuevo, 24 con el que ya tenía ese
        /// mismo sello, o el código del rechazo.
        /// </summary>
        static (int codigo, string mensaje, Timbre timbre) Timbrar(string[] cuenta, string xml, string rfc = null)
        {
            XmlDocument cfdi = new XmlDocument();
            try
            {
                cfdi.LoadXml(xml);
            }
            catch (Exception ex)
            {
                return (301, "XML mal formado: " + ex.Message, null);
            }
            XmlElement c = cfdi.DocumentElement;
            // Only well-formedness, the version, the seal and the folio count are checked. A PAC
            // also validates the CFDI against the SAT schema and rules, requires a current
            // certificate issued by SAT, and rejects an issue date more than 72 hours old.
            if (c.LocalName != "Comprobante" || c.NamespaceURI != CFDI || c.GetAttribute("Version") != "4.0")
                return (301, "El documento no es un CFDI 4.0.", null);
            string emisor = ((XmlElement)c["Emisor", CFDI])?.GetAttribute("Rfc");
            if (rfc != null && rfc != emisor)
                return (303, "El RFC " + rfc + " no es el del emisor del CFDI (" + emisor + ").", null);
            Timbre previo = timbres.FirstOrDefault(t => t.sello == c.GetAttribute("Sello"));
            if (previo != null)
                return (24, "CFDI previamente timbrado con UUID " + previo.uuid + ".", previo);

            // El sello debe verificar con la llave pública del certificado que trae el CFDI sobre su cadena original.
            RsaKeyParameters certificado;
            try
            {
                StringWriter cadena = new StringWriter();
                xslt.Transform(cfdi.CreateNavigator(), null, cadena);
                certificado = (RsaKeyParameters)new X509CertificateParser().ReadCertificate(Convert.FromBase64String(c.GetAttribute("Certificado"))).GetPublicKey();
                ISigner verificador = SignerUtilities.GetSigner("SHA256withRSA");
                verificador.Init(false, certificado);
                byte[] datos = Encoding.UTF8.GetBytes(cadena.ToString());
                verificador.BlockUpdate(datos, 0, datos.Length);
                if (!verificador.VerifySignature(Convert.FromBase64String(c.GetAttribute("Sello"))))
                    return (302, "Sello mal formado o inválido: no corresponde a la cadena original con el certificado del CFDI.", null);
            }
            catch (Exception ex)
            {
                return (302, "Sello o certificado mal formado: " + ex.Message, null);
            }
            int usados = timbres.Count(t => t.servicio == cuenta[2]);
            if (Convert.ToInt32(cuenta[4]) + usados > Convert.ToInt32(cuenta[5]))
                return (402, "El servicio " + cuenta[2] + " no tiene folios disponibles.", null);

            Timbre nuevo = new Timbre
            {
                uuid = Guid.NewGuid().ToString().ToUpper(),
                usuario = cuenta[0],
                servicio = cuenta[2],
                emisor = emisor,
                receptor = ((XmlElement)c["Receptor", CFDI])?.GetAttribute("Rfc"),
                total = decimal.Parse(c.GetAttribute("Total"), CultureInfo.InvariantCulture),
                sello = c.GetAttribute("Sello"),
                fecha = DateTime.Now,
                certificado = certificado,
            };
            string fecha = nuevo.fecha.ToString("yyyy-MM-ddTHH:mm:ss");
            nuevo.selloSAT = Firmar("||1.1|" + nuevo.uuid + "|" + fecha + "|" + RfcProvCertif + "|" + nuevo.sello + "|" + noCertificadoSAT + "||");
            XmlElement tfd = cfdi.CreateElement("tfd", "TimbreFiscalDigital", TFD);
            tfd.SetAttribute("Version", "1.1");
            tfd.SetAttribute("UUID", nuevo.uuid);
            tfd.SetAttribute("FechaTimbrado", fecha);
            tfd.SetAttribute("RfcProvCertif", RfcProvCertif);
            tfd.SetAttribute("SelloCFD", nuevo.sello);
            tfd.SetAttribute("NoCertificadoSAT", noCertificadoSAT);
            tfd.SetAttribute("SelloSAT", nuevo.selloSAT);
            (c["Complemento", CFDI] ?? c.AppendChild(cfdi.CreateElement("cfdi", "Complemento", CFDI))).AppendChild(tfd);
            nuevo.xml = cfdi.OuterXml;
            timbres.Add(nuevo);
            return (0, "Timbrado exitoso. UUID " + nuevo.uuid + ".", nuevo);
        }

        static object EmitirTimbrar(XElement op)
        {
            string[] cuenta = Cuenta(op);
            byte[] xml = Bytes(op, "xml");
            if (cuenta == null || xml == null)
                return new { isError = true, codigoError = 300, message = cuenta == null ? "Usuario, contraseña o servicio no válidos." : "No se recibió el XML." };
            var r = Timbrar(cuenta, Encoding.UTF8.GetString(xml).TrimStart('\uFEFF'));
            return new { XML = r.timbre == null ? null : Encoding.UTF8.GetBytes(r.timbre.xml), codigoError = r.codigo, folioUDDI = r.timbre?.uuid, isError = r.codigo != 0, message = r.mensaje, selloDigitalTimbreSAT = r.timbre?.selloSAT };
        }

        /// <summary>
        /// El token es el UUID guardado o sus últimos 10 caracteres.
        /// </summary>
        static object VerificarCFDIToken(XElement op)
        {
            string[] cuenta = Cuenta(op);
            string token = P(op, "token") ?? "";
            Timbre t = cuenta == null || token.Length < 10 ? null : timbres.FirstOrDefault(x => x.servicio == cuenta[2] && x.uuid.EndsWith(token.ToUpper()));
            if (t == null)
                return new { isError = true, message = cuenta == null ? "Usuario, contraseña o servicio no válidos." : "No hay CFDI timbrado para el token " + token + "." };
            return new { XML = Encoding.UTF8.GetBytes(t.xml), isError = false, message = "CFDI timbrado " + t.uuid + "." };
        }

        /// <summary>
        /// Los servicios contratados del usuario; el último folio usado cuenta los timbres emitidos en cada uno.
        /// </summary>
        static object ObtenerServicios(XElement op)
        {
            object[] servicios = Program.LeerCsv("cuentas.csv").Where(f => f[0] == P(op, "usuario") && f[1] == P(op, "contrasenia")).Select(f => (object)new
            {
                cantidadCFDI = Convert.ToInt32(f[5]) - Convert.ToInt32(f[4]) + 1,
                folioFinal = Convert.ToInt32(f[5]),
                folioInicial = Convert.ToInt32(f[4]),
                idProcess = Convert.ToInt32(f[2]),
                nombreServicio = f[3],
                serie = f[6],
                ultimoFolioUsado = Convert.ToInt32(f[4]) - 1 + timbres.Count(t => t.servicio == f[2]),
            }).ToArray();
            if (servicios.Length == 0)
                return new { mensaje = "Usuario o contraseña no válidos." };
            return new { array = servicios, mensaje = servicios.Length + " servicios." };
        }

        // La llave pública del par si la llave privada corresponde al certificado; si no, null.
        static RsaKeyParameters Par(byte[] certificado, RsaKeyParameters privada)
        {
            try
            {
                RsaKeyParameters publica = (RsaKeyParameters)new X509CertificateParser().ReadCertificate(certificado).GetPublicKey();
                return privada != null && publica.Modulus.Equals(privada.Modulus) ? publica : null;
            }
            catch
            {
                return null;
            }
        }

        static RsaKeyParameters LlaveBase64(string llaveBase64)
        {
            try
            {
                return (RsaKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(llaveBase64));
            }
            catch
            {
                return null;
            }
        }

        static readonly Dictionary<int, string> estatus = new Dictionary<int, string>
        {
            { 201, "Solicitud de cancelación recibida." },
            { 202, "El CFDI ya está cancelado o su cancelación está en proceso." },
            { 203, "El CFDI no corresponde al emisor: la llave no es la del certificado con que se selló." },
            { 205, "El UUID no existe entre los timbres de esta cuenta." },
            { 301, "Motivo de cancelación inválido (01 a 04; el 01 pide un folio de sustitución timbrado)." },
        };

        /// <summary>
        /// Cancela un timbre de la cuenta con la llave del emisor. Con total mayor de 1000 y un receptor que no es el
        /// público en general, la cancelación espera la respuesta del receptor (En proceso); si no, queda Cancelado.
        /// </summary>
        static int Cancelar(string usuario, string uuid, RsaKeyParameters llaveEmisor, string motivo, string sustitucion, out Timbre t)
        {
            t = timbres.FirstOrDefault(x => x.uuid == (uuid ?? "").ToUpper() && x.usuario == usuario);
            if (t == null)
                return 205;
            if (t.estado == "Cancelado" || t.estado == "En proceso")
                return 202;
            // The key must match the very certificate that sealed the CFDI. SAT accepts a
            // cancellation signed with any current certificate or e.firma of the issuer's RFC.
            if (llaveEmisor == null || !llaveEmisor.Modulus.Equals(t.certificado.Modulus))
                return 203;
            if (!new[] { "01", "02", "03", "04" }.Contains(motivo) || motivo == "01" && !timbres.Any(x => x.uuid == (sustitucion ?? "").ToUpper()))
                return 301;
            // Whether acceptance is needed is decided only by the total and the generic RFC. SAT
            // also lets some kinds of comprobante, such as payroll and transfer receipts, be
            // cancelled without acceptance. SAT also treats a request left unanswered for 72 hours
            // as accepted, while here it stays En proceso until AceptarRechazarCancelacion answers
            // it.
            t.estado = t.total > 1000 && t.receptor != "XAXX010101000" ? "En proceso" : "Cancelado";
            Acuse(t, "201");
            return 201;
        }

        static void Acuse(Timbre t, string codigo)
        {
            t.fechaAcuse = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            t.firmaAcuse = Firmar(t.fechaAcuse + "|" + t.emisor + "|" + t.uuid + "|" + codigo + "|" + t.estado);
            t.acuse = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement("CancelaCFDResult", new XAttribute("Fecha", t.fechaAcuse), new XAttribute("RfcEmisor", t.emisor),
                new XElement("Folios", new XElement("UUID", t.uuid), new XElement("EstatusUUID", codigo), new XElement("Estado", t.estado)),
                new XElement("Signature", new XElement("SignatureValue", t.firmaAcuse))).ToString(SaveOptions.DisableFormatting);
        }

        static string UuidDe(byte[] xml)
        {
            try
            {
                XmlDocument cfdi = new XmlDocument();
                cfdi.LoadXml(Encoding.UTF8.GetString(xml).TrimStart('\uFEFF'));
                return ((XmlElement)cfdi.GetElementsByTagName("TimbreFiscalDigital", TFD)[0])?.GetAttribute("UUID");
            }
            catch
            {
                return null;
            }
        }

        static object CancelarCFDI2022(XElement op)
        {
            string[] cuenta = Cuenta(op);
            if (cuenta == null)
                return new { codigoError = 300, isError = true, mensaje = "Usuario, contraseña o servicio no válidos." };
            string uuid = Bytes(op, "xml") == null ? null : UuidDe(Bytes(op, "xml"));
            int codigo = Cancelar(cuenta[0], uuid, Par(Bytes(op, "certificado"), LlaveBase64(P(op, "llave"))), P(op, "motivo"), P(op, "folioSustitucion"), out Timbre t);
            if (codigo != 201)
                return new { codigoError = codigo, estatusCancelacion = t?.estado, isError = true, mensaje = estatus[codigo] };
            return new { acuse = Encoding.UTF8.GetBytes(t.acuse), codigoError = 0, estatusCancelacion = t.estado, isError = false, mensaje = estatus[codigo] + " UUID " + t.uuid + ": " + t.estado + "." };
        }

        static object RecuperarAcuseCancelacion(XElement op)
        {
            string[] cuenta = Cuenta(op);
            Timbre t = cuenta == null ? null : timbres.FirstOrDefault(x => x.uuid == (P(op, "uuid") ?? "").ToUpper() && x.usuario == cuenta[0]);
            if (t == null || t.estado != "Cancelado")
                return new { codigoError = t == null ? 205 : 0, isError = true, mensaje = t == null ? estatus[205] : "El CFDI " + t.uuid + " no está cancelado (" + t.estado + ")." };
            return new { acuse = Encoding.UTF8.GetBytes(t.acuse), codigoError = 0, isError = false, mensaje = "Acuse de cancelación de " + t.uuid + "." };
        }

        static object ObtieneStatusCFDI(XElement op)
        {
            string[] cuenta = Cuenta(op);
            string uuid = Bytes(op, "xml") == null ? null : UuidDe(Bytes(op, "xml"));
            Timbre t = cuenta == null ? null : timbres.FirstOrDefault(x => x.uuid == uuid);
            if (t == null)
                return new { mensaje = cuenta == null ? "Usuario, contraseña o servicio no válidos." : "N - 602: Comprobante no encontrado." };
            // EsCancelable only ever gives the two acceptance variants. SAT can also report a CFDI
            // as No cancelable, for example while related documents that refer to it are still in
            // force.
            string acuse = new XElement("Consulta", new XElement("CodigoEstatus", "S - Comprobante obtenido satisfactoriamente."), new XElement("UUID", t.uuid),
                new XElement("Estado", t.estado == "Cancelado" ? "Cancelado" : "Vigente"),
                new XElement("EsCancelable", t.total > 1000 && t.receptor != "XAXX010101000" ? "Cancelable con aceptación" : "Cancelable sin aceptación"),
                new XElement("EstatusCancelacion", t.estado == "Vigente" ? "" : t.estado)).ToString();
            return new { mensaje = "S - Comprobante obtenido satisfactoriamente.", respuesta = Encoding.UTF8.GetBytes(acuse) };
        }

        static object ObtienePeticionesPendientes(XElement op)
        {
            if (Cuenta(op) == null)
                return new { mensaje = "Usuario, contraseña o servicio no válidos." };
            string rfc = P(op, "rfcReceptor");
            List<Timbre> pendientes = timbres.Where(t => t.estado == "En proceso" && t.receptor == rfc).ToList();
            return new
            {
                mensaje = pendientes.Count + " peticiones de cancelación pendientes para " + rfc + ".",
                pendientes = Encoding.UTF8.GetBytes(new XElement("Peticiones", new XAttribute("RfcReceptor", rfc ?? ""),
                    pendientes.Select(t => new XElement("UUID", new XAttribute("RfcEmisor", t.emisor), new XAttribute("Total", t.total), t.uuid))).ToString()),
            };
        }

        /// <summary>
        /// El receptor (rfc, con su llave y certificado) responde las cancelaciones en proceso: Aceptacion las cancela,
        /// Rechazo las deja vigentes. Por folio: 1000 respondida, 1001 sin petición pendiente, 1002 ya respondida.
        /// </summary>
        static object AceptarRechazarCancelacion(XElement op)
        {
            if (Cuenta(op) == null)
                return new { mensaje = "Usuario, contraseña o servicio no válidos." };
            if (Par(Bytes(op, "certificado"), LlaveBase64(P(op, "llave"))) == null)
                return new { mensaje = "La llave no corresponde al certificado." };
            string rfc = P(op, "rfc");
            List<XElement> folios = new List<XElement>();
            foreach (XElement u in op.Elements().Where(e => e.Name.LocalName == "uuids"))
            {
                string uuid = (P(u, "uuid") ?? "").ToUpper(), respuesta = P(u, "respuesta");
                Timbre t = timbres.FirstOrDefault(x => x.uuid == uuid && x.receptor == rfc);
                string codigo = t == null || t.estado == "Vigente" ? "1001" : t.estado != "En proceso" ? "1002" : "1000";
                if (codigo == "1000")
                {
                    t.estado = respuesta == "Aceptacion" ? "Cancelado" : "Rechazada";
                    Acuse(t, "201");
                }
                folios.Add(new XElement("Folios", new XElement("UUID", uuid), new XElement("EstatusUUID", codigo), new XElement("Respuesta", respuesta)));
            }
            return new
            {
                mensaje = folios.Count(f => (string)f.Element("EstatusUUID") == "1000") + " de " + folios.Count + " respuestas registradas.",
                respuesta = Encoding.UTF8.GetBytes(new XElement("AcuseAceptacionRechazo", new XAttribute("Fecha", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")), new XAttribute("RfcReceptor", rfc ?? ""), folios).ToString()),
            };
        }

        class Contrasena : IPasswordFinder
        {
            public string texto;
            public char[] GetPassword() => (texto ?? "").ToCharArray();
        }

        // La llave privada de un PEM (cifrada con la contraseña o no), como llave pública para comparar con un certificado.
        static RsaKeyParameters LlavePem(string pem, string contrasena)
        {
            try
            {
                PemReader lector = new PemReader(new StringReader(pem ?? ""), new Contrasena { texto = contrasena });
                for (object o; (o = lector.ReadObject()) != null;)
                    if (((o as AsymmetricCipherKeyPair)?.Private ?? o) is RsaPrivateCrtKeyParameters k)
                        return k;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Segundo proveedor: POST application/x-www-form-urlencoded con q=&lt;JSON&gt; {id, method, params}; responde
        /// {id, result} con retcode 1 si la petición se atendió.
        /// </summary>
        public static void FormPost(HttpListenerContext ctx)
        {
            string cuerpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            JObject q = JObject.Parse(WebUtility.UrlDecode(cuerpo.Split('&').First(c => c.StartsWith("q=")).Substring(2)));
            JObject p = (JObject)q["params"];
            string[] cuenta = Cuenta((string)p["user"], (string)p["pass"], null);
            object result;
            if (cuenta == null)
                result = new { retcode = 300, error = "Usuario o contraseña no válidos." };
            else if ((string)q["method"] == "cfd2cfdi")
            {
                var r = Timbrar(cuenta, (string)p["xmldata"] ?? "", (string)p["RFC"] ?? "");
                result = r.codigo == 0 ? (object)new { retcode = 1, UUID = r.timbre.uuid, acuse = r.timbre.selloSAT, data = r.timbre.xml } : new { retcode = r.codigo, error = r.mensaje };
            }
            else if ((string)q["method"] == "reporte")
            {
                DateTime.TryParse((string)p["fecha_inicio"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime inicio);
                DateTime.TryParse((string)p["fecha_final"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime final);
                int usados = timbres.Count(t => t.usuario == cuenta[0] && t.emisor == (string)p["RFC"] && t.fecha.Date >= inicio && t.fecha.Date <= final);
                result = new { retcode = 1, data = new { detalle = usados.ToString() } };
            }
            else if ((string)q["method"] == "cancelarCFDI")
            {
                string uuid = (string)((JArray)p["folios"])?.FirstOrDefault();
                int codigo = Cancelar(cuenta[0], uuid, LlavePem((string)p["pfx_pem"], (string)p["pfx_pass"]), "02", null, out Timbre t);
                result = codigo == 201 ? (object)new { retcode = 1, acuse = t.acuse, fecha = t.fechaAcuse, signature = t.firmaAcuse, folios = new { uuid, status = codigo.ToString() } }
                    : new { retcode = 1, folios = new { uuid, status = codigo.ToString(), mensaje = estatus[codigo] } };
            }
            else
                result = new { retcode = 400, error = "Método desconocido: " + (string)q["method"] };
            Program.Responder(ctx, 200, "application/json; charset=utf-8", JsonConvert.SerializeObject(new { id = (string)q["id"], result }));
        }
    }
}

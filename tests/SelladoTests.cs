/*
 * Creates one RSA key pair and writes it as an encrypted .key and a self-signed .cer, in the form
 * SAT issues them. It then checks the program's signing and key code against these files. The two
 * SelloDigital classes must give the same signature, and that signature must verify with the
 * certificate's public key. The OpenSSL and Chilkat wrappers must decrypt the key to the same
 * PKCS#8 bytes, and the expiry must be read from the certificate. Finally, the bundled XSLT must
 * build the CFDI 4.0 original chain from a sample invoice.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Enterprise.Tests
{
    public class SelladoTests
    {
        /// <summary>
        /// The password is used to write the .key through PBKDF2 and is given to every reader.
        /// </summary>
        const string Contrasena = "12345678a";
        /// <summary>
        /// Generated once for the class; the .key and .cer both come from it, so a signature made
        /// with the key file verifies against the certificate.
        /// </summary>
        static readonly AsymmetricCipherKeyPair Par = CrearPar();
        /// <summary>
        /// The certificate's not-after is set from this value, and the expiry the reader reports is
        /// compared against it.
        /// </summary>
        static readonly DateTime Expira = new DateTime(2030, 5, 17, 12, 0, 0, DateTimeKind.Utc);

        static AsymmetricCipherKeyPair CrearPar()
        {
            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generador.GenerateKeyPair();
        }

        // A CSD as SAT issues it: the .key as PKCS#8 EncryptedPrivateKeyInfo (PBES2, 3DES) and the .cer
        // as DER X.509 whose serial bytes are the 20-digit certificate number in ASCII.
        static string CrearArchivo(string extension, out byte[] datos)
        {
            if (extension == ".key")
            {
                // An 8-byte salt and an 8-byte IV, the IV matching the 3DES block size.
                byte[] sal = SecureRandom.GetNextBytes(new SecureRandom(), 8), iv = SecureRandom.GetNextBytes(new SecureRandom(), 8);
                var pbkdf2 = new Pkcs5S2ParametersGenerator();
                // 2048 iterations, the same count written into Pbkdf2Params below, so a reader
                // derives the same key.
                pbkdf2.Init(Encoding.UTF8.GetBytes(Contrasena), sal, 2048);
                IBufferedCipher cifrador = CipherUtilities.GetCipher("DESede/CBC/PKCS7Padding");
                // 192 bits is the 24-byte key that three-key DESede needs.
                cifrador.Init(true, new ParametersWithIV(pbkdf2.GenerateDerivedParameters("DESEDE", 192), iv));
                var algoritmo = new AlgorithmIdentifier(PkcsObjectIdentifiers.IdPbeS2, new PbeS2Parameters(
                    new KeyDerivationFunc(PkcsObjectIdentifiers.IdPbkdf2, new Pbkdf2Params(sal, 2048)),
                    new EncryptionScheme(PkcsObjectIdentifiers.DesEde3Cbc, new DerOctetString(iv))));
                // Encrypts the DER PrivateKeyInfo and wraps it with an algorithm identifier naming
                // PBKDF2 with its salt and count, and 3DES-CBC with its IV.
                datos = new EncryptedPrivateKeyInfo(algoritmo, cifrador.DoFinal(PrivateKeyInfoFactory.CreatePrivateKeyInfo(Par.Private).GetEncoded())).GetEncoded();
            }
            else
            {
                var generador = new X509V3CertificateGenerator();
                // Sign 1 keeps the number positive; each ASCII digit becomes one byte of the
                // serial.
                generador.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes("30001000000500003416")));
                generador.SetIssuerDN(new X509Name("CN=PRUEBA"));
                generador.SetSubjectDN(new X509Name("CN=PRUEBA"));
                // Valid from a day earlier, so the certificate is already in force when the test
                // runs.
                generador.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                generador.SetNotAfter(Expira);
                generador.SetPublicKey(Par.Public);
                // Self-signed: issuer and subject are the same name, and the pair's private key
                // signs it with SHA-256 and RSA.
                datos = generador.Generate(new Asn1SignatureFactory("SHA256WITHRSA", Par.Private)).GetEncoded();
            }
            // GetTempFileName gives a unique name, and the extension is appended so readers see
            // .key or .cer.
            string ruta = Path.GetTempFileName() + extension;
            File.WriteAllBytes(ruta, datos);
            return ruta;
        }

        [Fact]
        public void ElSelloSeVerificaConLaLlavePublicaDelCertificado()
        {
            string archivoKey = CrearArchivo(".key", out byte[] llave);
            CrearArchivo(".cer", out byte[] cer);
            // The text contains ñ, so the signers and the verifier must agree on its UTF-8 bytes.
            string cadena = "||4.0|A|000001|2024-01-01T10:00:00|30001000000500003416|Año y niño||";

            string sello = new Hdeleon_Facturacion.Utils.SelloDigital().Sellar(cadena, llave, Contrasena);
            // RSA PKCS#1 v1.5 signatures are deterministic, so the signer given bytes and the
            // signer given the file path must return the same Base64 string.
            Assert.Equal(sello, new Renlevik_Facturacion.Utils.SelloDigital().Sellar(cadena, archivoKey, Contrasena));

            var certificado = new X509Certificate2(cer);
            RSA publica = certificado.GetRSAPublicKey();
            Assert.True(publica.VerifyData(Encoding.UTF8.GetBytes(cadena), Convert.FromBase64String(sello), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // One extra space changes the SHA-256 digest, so verification fails.
            Assert.False(publica.VerifyData(Encoding.UTF8.GetBytes(cadena + " "), Convert.FromBase64String(sello), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // With a wrong password the key can't be decrypted, and the call must throw instead of
            // returning a signature.
            Assert.ThrowsAny<Exception>(() => new Hdeleon_Facturacion.Utils.SelloDigital().Sellar(cadena, llave, "otra"));

            // The number the code writes as NoCertificado: every second character of the hex serial.
            string serie = certificado.SerialNumber, numero = "";
            // Each ASCII digit is a byte from 0x30 to 0x39, written as two hex characters that
            // begin with 3; taking indexes 1, 3, 5 and so on keeps the digit, e.g. '3' is 33 and
            // '0' is 30.
            for (int i = 1; i < serie.Length; i += 2) numero += serie[i];
            Assert.Equal("30001000000500003416", numero);
        }

        [Fact]
        public void LaLlaveSeDescifraYLaFechaDeExpiracionSeLee()
        {
            string archivoKey = CrearArchivo(".key", out _);
            string archivoCer = CrearArchivo(".cer", out _);
            // The unencrypted DER PKCS#8 that both readers must recover.
            byte[] pkcs8 = PrivateKeyInfoFactory.CreatePrivateKeyInfo(Par.Private).GetDerEncoded();

            var openssl = new OpenSSL.clsOpensslKey();
            Assert.Equal(Convert.ToBase64String(pkcs8), openssl.obtenerLlaveBase64(archivoKey, Contrasena));
            var chilkat = new Chilkat.PrivateKey();
            chilkat.LoadPkcs8EncryptedFile(archivoKey, Contrasena);
            Assert.Equal(pkcs8, chilkat.GetPkcs8());

            Assert.True(openssl.obtenerFechaExpiraCertificado(archivoCer, out string fecha));
            // The reader's text begins with dd/MM/yyyy; the expiry is compared in local time
            // because converting from UTC can move it to another calendar day.
            Assert.Equal(Expira.ToLocalTime().Date, DateTime.ParseExact(fecha.Substring(0, 10), "dd/MM/yyyy", null));
            // A .key is not a certificate, so reading an expiry from it returns false.
            Assert.False(openssl.obtenerFechaExpiraCertificado(archivoKey, out _));
        }

        [Fact]
        public void ElXsltDaLaCadenaOriginalCfdi40()
        {
            // The attributes are in no particular order; the chain follows the order the XSLT
            // fixes.
            string xml = @"<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/4"" LugarExpedicion=""06300"" Total=""116.00"" Moneda=""MXN""
  SubTotal=""100.00"" Sello="""" Certificado=""MIIB"" NoCertificado=""30001000000500003416"" FormaPago=""01"" Fecha=""2024-01-01T10:00:00""
  Folio=""000001"" Serie=""A"" Version=""4.0"" TipoDeComprobante=""I"" Exportacion=""01"" MetodoPago=""PUE"">
  <cfdi:Emisor Rfc=""EKU9003173C9"" Nombre=""ESCUELA  KEMPER"" RegimenFiscal=""601""/>
  <cfdi:Receptor UsoCFDI=""G03"" Rfc=""XAXX010101000"" Nombre=""PUBLICO"" DomicilioFiscalReceptor=""06300"" RegimenFiscalReceptor=""616""/>
  <cfdi:Conceptos>
    <cfdi:Concepto ClaveProdServ=""01010101"" Cantidad=""1"" ClaveUnidad=""H87"" Descripcion=""Caja"" ValorUnitario=""100.00"" Importe=""100.00"" ObjetoImp=""02"">
      <cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=""100.00"" Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""16.00""/></cfdi:Traslados></cfdi:Impuestos>
    </cfdi:Concepto>
  </cfdi:Conceptos>
  <cfdi:Impuestos TotalImpuestosTrasladados=""16.00"">
    <cfdi:Traslados><cfdi:Traslado Base=""100.00"" Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""16.00""/></cfdi:Traslados>
  </cfdi:Impuestos>
</cfdi:Comprobante>";
            var documento = new XmlDocument();
            documento.LoadXml(xml);
            var xslt = new XslCompiledTransform();
            // Loaded from the xslt folder beside the test assembly.
            xslt.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt", "cadenaoriginal.xslt"));
            var salida = new StringWriter();
            xslt.Transform(documento.CreateNavigator(), null, salida);

            // The chain opens and closes with ||; the Sello and Certificado attributes are left
            // out, and the issuer name's double space comes out as a single space.
            Assert.Equal("||4.0|A|000001|2024-01-01T10:00:00|01|30001000000500003416|100.00|MXN|116.00|I|01|PUE|06300"
                + "|EKU9003173C9|ESCUELA KEMPER|601|XAXX010101000|PUBLICO|06300|616|G03"
                + "|01010101|1|H87|Caja|100.00|100.00|02|100.00|002|Tasa|0.160000|16.00"
                + "|100.00|002|Tasa|0.160000|16.00|16.00||", salida.ToString());
        }
    }
}

// Stands in for the in-house helper OpenSSL.clsOpensslKey (absent), with the members the code
// calls: the expiry date of a CSD certificate (.cer, DER X.509) and the CSD key (.key) decrypted
// with its password, as Base64 of the plain PKCS#8 DER.
using System;
using System.IO;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace OpenSSL
{
    public class clsOpensslKey
    {
        // fecha is "dd/MM/yyyy HH:mm:ss" in local time, in the current culture as the caller parses it.
        public bool obtenerFechaExpiraCertificado(string archivoCer, out string fecha)
        {
            fecha = "";
            try
            {
                X509Certificate certificado = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(archivoCer));
                fecha = certificado.NotAfter.ToLocalTime().ToString("dd/MM/yyyy HH:mm:ss");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string obtenerLlaveBase64(string archivoKey, string contrasena)
        {
            var llave = Sellado.LlaveCSD.Abrir(File.ReadAllBytes(archivoKey), contrasena);
            return Convert.ToBase64String(PrivateKeyInfoFactory.CreatePrivateKeyInfo(llave).GetDerEncoded());
        }
    }
}

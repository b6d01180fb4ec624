// Shared helper of the stand-ins in this folder: reads a SAT CSD key (PKCS#8 DER
// EncryptedPrivateKeyInfo, the .key file) with its password, and seals a string with it.
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Sellado
{
    internal static class LlaveCSD
    {
        public static AsymmetricKeyParameter Abrir(byte[] llave, string contrasena)
        {
            return PrivateKeyFactory.DecryptKey(contrasena.ToCharArray(), llave);
        }

        // Base64 of the RSA SHA-256 (PKCS#1 v1.5) signature over the UTF-8 bytes of the text.
        public static string Sellar(string cadena, byte[] llave, string contrasena)
        {
            ISigner firmador = SignerUtilities.GetSigner("SHA256withRSA");
            firmador.Init(true, Abrir(llave, contrasena));
            byte[] datos = Encoding.UTF8.GetBytes(cadena);
            firmador.BlockUpdate(datos, 0, datos.Length);
            return System.Convert.ToBase64String(firmador.GenerateSignature());
        }
    }
}

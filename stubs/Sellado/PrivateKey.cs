// Stands in for Chilkat's PrivateKey (commercial, not available), with the members the code
// calls: load an encrypted PKCS#8 key file with its password and hand back the plain PKCS#8 DER.
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;

namespace Chilkat
{
    public class PrivateKey
    {
        private AsymmetricKeyParameter llave;

        public bool LoadPkcs8EncryptedFile(string path, string password)
        {
            llave = Sellado.LlaveCSD.Abrir(File.ReadAllBytes(path), password);
            return true;
        }

        public byte[] GetPkcs8()
        {
            return PrivateKeyInfoFactory.CreatePrivateKeyInfo(llave).GetDerEncoded();
        }
    }
}

// Stands in for the CFDI sealing class SelloDigital of the Hdeleon_Facturacion and
// Renlevik_Facturacion libraries (not available), with the members the code calls: Sellar
// returns the seal (Base64 RSA SHA-256) of the original string, from the key file or its bytes.
using System.IO;

namespace Hdeleon_Facturacion.Utils
{
    public class SelloDigital
    {
        public string Sellar(string cadenaOriginal, string archivoKey, string contrasena)
        {
            return Sellado.LlaveCSD.Sellar(cadenaOriginal, File.ReadAllBytes(archivoKey), contrasena);
        }

        public string Sellar(string cadenaOriginal, byte[] llave, string contrasena)
        {
            return Sellado.LlaveCSD.Sellar(cadenaOriginal, llave, contrasena);
        }
    }
}

namespace Renlevik_Facturacion.Utils
{
    public class SelloDigital
    {
        public string Sellar(string cadenaOriginal, string archivoKey, string contrasena)
        {
            return Sellado.LlaveCSD.Sellar(cadenaOriginal, File.ReadAllBytes(archivoKey), contrasena);
        }

        public string Sellar(string cadenaOriginal, byte[] llave, string contrasena)
        {
            return Sellado.LlaveCSD.Sellar(cadenaOriginal, llave, contrasena);
        }
    }
}

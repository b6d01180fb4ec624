/*
 * Encrypts and decrypts strings symmetrically. The passphrase is hashed with MD5 into a 16-byte
 * TripleDES key, and the text is encrypted as UTF-8 in ECB mode with PKCS7 padding, then carried
 * as Base64. The single-argument overloads use the public key field, so both sides must see the
 * same field value.
 */
using System;
using System.Text;
using System.Security.Cryptography;


namespace Telnevo.Utilerias
{
    public class clsSeguridad
    {
        public string llaveEncriptado = "LLAVE_ENCRIPTADO_PLACEHOLDER";

        public string Encriptar(string cadena)
        {
            return Encriptar(cadena, llaveEncriptado);
        }
        /// <summary>
        /// ECB uses no IV, so the same text and passphrase always give the same output. Padding
        /// rounds up to 8-byte blocks: 5 UTF-8 bytes become 8 (12 Base64 characters), and exactly 8
        /// bytes become 16 (24 characters). Exceptions propagate from here.
        /// </summary>
        public string Encriptar(string cadena, string llave)
        {
            byte[] keyArray;
            
            byte[] Arreglo = System.Text.UTF8Encoding.UTF8.GetBytes(cadena);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(llave));
            hashmd5.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();

            byte[] ArrayResultado = cTransform.TransformFinalBlock(Arreglo, 0, Arreglo.Length);
            tdes.Clear();

            return Convert.ToBase64String(ArrayResultado, 0, ArrayResultado.Length);
        }

        public string Desencriptar(string cadenaEncriptada)
        {
            return Desencriptar(cadenaEncriptada, llaveEncriptado);
        }

        public string Desencriptar(string cadenaEncriptada, string llave)
        {
            // Every failure, such as bad Base64, a null input or a wrong passphrase that breaks
            // the padding check, returns "". That is the same result as decrypting "", so callers
            // cannot tell failure from empty text.
            try
            {
                if (cadenaEncriptada == "")
                    return "";



                byte[] keyArray;
                byte[] Arreglo = Convert.FromBase64String(cadenaEncriptada);

                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(llave));
                hashmd5.Clear();

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] ResultArray = cTransform.TransformFinalBlock(Arreglo, 0, Arreglo.Length);
                tdes.Clear();

                return System.Text.UTF8Encoding.UTF8.GetString(ResultArray);
            }
            catch
            {
                return "";
            }
        }




    }
}

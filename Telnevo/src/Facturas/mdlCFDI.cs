/*
 * Holds CFDI fields as strings; all public ones start empty, while selloCFD is internal and starts
 * null.
 */
namespace Telnevo.Facturas
{
        internal class mdlCFDI
        {
            public string CadenaSAT = "";
            public string UUID = "";
            public string VersionDoc = "";
            public string RFCPAC = "";
            public string FCertificadoSAT = "";
            public string SelloSAT = "";
            internal string selloCFD;
            public string CertificadoSAT = "";
            public string fechaExpedicion = "";
        }
}

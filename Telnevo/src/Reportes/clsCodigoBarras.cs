/*
 * Draws barcode images with the DevExpress barcode library and saves the QR image for electronic
 * invoices and credit notes. crearCBBDocumentoElectronicoFactura and
 * crearCBBDocumentoElectronicoNotaCredito read one document row by numeric id and series and check
 * its seal and total. They then pass the uuid, the issuer RFC from clsGlobales.Current, the
 * receiver RFC, the total and the seal to crearCBBDocumentoElectronico, which builds a
 * verification URL, draws it with crearQRDevX and writes a JPEG into the company files folder.
 * Drawing errors become a null image and saving errors are swallowed, so the lookup methods' bool
 * is the only result callers receive.
 */
using System;
using System.Text;
using System.Drawing;
using Telnevo.Conexiones;
using System.Data;
using Telnevo.Globales;
using DevExpress.BarCodes;

namespace Telnevo.Reportes
{
    class clsCodigoBarras
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B; null passes through and then concatenates as an empty string.
        /// </summary>
        private static string textoSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Same as the two-argument overload, with a 22-point Tahoma font for the printed text.
        /// </summary>
        public System.Drawing.Image crearIDBarras(string cadena)
        {
            Font ft = new Font("Tahoma", 22); ;
            return crearIDBarras(cadena, ft);
        }

        /// <summary>
        /// Draws cadena as a black-on-white Code11 barcode with module 2 at 72 dpi and ft for the
        /// printed text; any exception from the library yields null, so callers must test the
        /// result.
        /// </summary>
        public System.Drawing.Image crearIDBarras(string cadena, Font ft)
        {
            try
            {
                DevExpress.BarCodes.BarCode barCode = new DevExpress.BarCodes.BarCode();

                barCode.Symbology = DevExpress.BarCodes.Symbology.Code11;
                barCode.CodeText = cadena; 

                barCode.CodeTextFont = ft;
                barCode.BackColor = Color.White;
                barCode.ForeColor = Color.Black;
                barCode.RotationAngle = 0;
                barCode.CodeBinaryData = Encoding.Default.GetBytes(barCode.CodeText);
                barCode.Options.QRCode.CompactionMode = QRCodeCompactionMode.Byte;
                barCode.Options.QRCode.ErrorLevel = QRCodeErrorLevel.H;
                
                barCode.Options.QRCode.ShowCodeText = false;
                barCode.DpiX = 72;
                barCode.DpiY = 72;

                barCode.Module = 2;
                
                return barCode.BarCodeImage;
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// Draws cadena as a QR code with byte compaction, error level Q and automatic version,
        /// with no text printed below it; returns null when the library throws.
        /// </summary>
        public System.Drawing.Image crearQRDevX(string cadena)
        {
            try
            {

                DevExpress.BarCodes.BarCode barCode = new DevExpress.BarCodes.BarCode();
                barCode.Symbology = DevExpress.BarCodes.Symbology.QRCode;
                barCode.CodeText = cadena;
                barCode.BackColor = Color.White;
                barCode.ForeColor = Color.Black;
                barCode.CodeBinaryData = Encoding.Default.GetBytes(barCode.CodeText);
                barCode.Options.QRCode.CompactionMode = QRCodeCompactionMode.Byte;
                barCode.Options.QRCode.ErrorLevel = DevExpress.BarCodes.QRCodeErrorLevel.Q;
                barCode.Options.QRCode.Version = DevExpress.BarCodes.QRCodeVersion.AutoVersion;

                barCode.Options.QRCode.ShowCodeText = false;
                return barCode.BarCodeImage;
            }
            catch
            {


            }
            return null;
        }

        /// <summary>
        /// Returns false when the seal is shorter than 8 characters or the total is not numeric.
        /// Otherwise returns true when the invoice row exists, even if drawing or saving the image
        /// failed, since that method swallows errors.
        /// </summary>
        public bool crearCBBDocumentoElectronicoFactura(string serieFactura, string idFactura)
        {
            long idNumerico;
            // The id is concatenated into the query unquoted, so anything that is not a whole
            // number returns false before any query runs.
            if (!long.TryParse(idFactura, out idNumerico))
            {
                return false;
            }

            using (DataTableReader dtrTB = new DataTableReader(clsConexion.GetData2("select * from tblfacturas where id = " + idFactura + " and serie like '" + textoSQL(serieFactura) + "'")))
            {

                if (dtrTB.HasRows)
                {
                    // Only the first matching row is used, because every path inside the loop
                    // returns.
                    while (dtrTB.Read())
                    {

                        decimal totalFactura;
                        if (dtrTB["sellocfdi"].ToString().Length < 8 || !decimal.TryParse(dtrTB["total"].ToString(), out totalFactura))
                        {
                            return false;
                        }

                        crearCBBDocumentoElectronico("FACTURA", dtrTB["uuid"].ToString(),
                           clsGlobales.Current.MiRFC, dtrTB["rfc"].ToString(), dtrTB["total"].ToString(), dtrTB["sellocfdi"].ToString());

                        return true;

                    }
                }
            }
            return false;

        }

        public bool crearCBBDocumentoElectronicoNotaCredito(string serieNota, string idNota)
        {
            long idNumerico;
            // Same flow as the invoice method, run against tblNotaSCredito.
            if (!long.TryParse(idNota, out idNumerico))
            {
                return false;
            }

            using (DataTableReader dtrTB = new DataTableReader(clsConexion.GetData2("select * from tblNotaSCredito where id = " + idNota + " and serie like '" + textoSQL(serieNota) + "'")))
            {

                if (dtrTB.HasRows)
                {
                    while (dtrTB.Read())
                    {

                        decimal totalNota;
                        if (dtrTB["sellocfdi"].ToString().Length < 8 || !decimal.TryParse(dtrTB["total"].ToString(), out totalNota))
                        {
                            return false;
                        }

                        crearCBBDocumentoElectronico("NOTACREDITO", dtrTB["uuid"].ToString(),
                            clsGlobales.Current.MiRFC, dtrTB["rfc"].ToString(), dtrTB["total"].ToString(), dtrTB["sellocfdi"].ToString());

                        return true;

                    }
                }
            }
            return false;

        }


        /// <summary>
        /// FACTURA writes cbbfactura.jpg and any other modulo writes cbbnotacredito.jpg, so each
        /// call replaces the previous image of its kind. A non-numeric total, a seal under 8
        /// characters, a null image or a failed save all end silently.
        /// </summary>
        public void crearCBBDocumentoElectronico(string modulo, string uuid, string rfcEmisor, string rfcReceptor, string total, string selloCFDI)
        {
            try
            {
                // The total is padded to 10 integer and 6 decimal digits, e.g. 123.4 becomes
                // 0000000123.400000, and fe takes the last 8 characters of the seal.
                Image im = new clsCodigoBarras().crearQRDevX("https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?&id=" +
                     uuid + "&re=" + rfcEmisor +
                    "&rr=" + rfcReceptor + "&tt=" + string.Format("{0:#0000000000.000000}", Convert.ToDecimal(total)) + "&fe=" + selloCFDI.Substring(selloCFDI.Length - 8, 8));
                

                if (im == null)
                { return; }

                if (modulo == "FACTURA")
                {
                    im.Save(clsGlobales.Current.rutaArchivosEmpresa + "\\cbbfactura.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

                }
                else
                {
                    im.Save(clsGlobales.Current.rutaArchivosEmpresa + "\\cbbnotacredito.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

                }

            }
            catch 
            {
                
                
            }


        }
        
        
    }
}

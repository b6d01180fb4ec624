/*
 * Draws a one-page PDF acknowledging an invoice cancellation with PdfSharp and saves it under the
 * shared files folder. It returns the file path, or an empty string with the reason in
 * msgRespuesta. The short crearPDF loads the invoice and the company data from globals and hands
 * them to the full one. The full one rebuilds the document, page, graphics and formatter fields,
 * then lays out the header, data lines and digital seal top to bottom by advancing the YActual
 * cursor. Preparar_Impresion and DibujarLinea draw through those shared fields, so they work only
 * after crearPDF has set them.
 */
using System;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace Telnevo.Facturas
{
    class clsRptCancelacionFactura
    {
        PdfDocument _documentoPDF = new PdfDocument();
        XFont _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
        /// <summary>
        /// Vertical cursor in points from the top of the page; each drawn block moves it down.
        /// </summary>
        double YActual = 10;
        PdfPage _paginaPDF;
        XGraphics _graph;
        XTextFormatter _tf;
        public string crearPDF(string serieFactura, string idFactura, out string msgRespuesta)
        {
            // A null result or satisfactorio set to false stops here with an empty path.
            mdlFactura f = new Telnevo.Facturas.clsFactura().cargarFactura(serieFactura, idFactura);
            if (f == null)
            {
                msgRespuesta = "No se pudo cargar factura.";
                return "";
            }
            if (!f.satisfactorio)
            {
                msgRespuesta = f.msgRespuesta;
                return "";
            }
            // The own RFC, contact name and logo come from the globals; the receiver RFC,
            // cancellation date and seal come from the loaded invoice.
            return crearPDF(serieFactura, idFactura, f.uuid, Globales.clsGlobales.Current.MiRFC, f.RFC
                , f.fechaCancelacionSAT, f.selloCancelacionSAT, Telnevo.Globales.clsGlobales.Current.MiContacto, Globales.clsGlobales.Current.imagenLogotipo,out msgRespuesta);
        }
        public string crearPDF(string serieFactura, string idFactura, string folioFiscal, string rfcEmisor, string rfcReceptor,
            string fechaCancelacion, string sello,
            string nombreEmpresa, System.Drawing.Bitmap logotipo, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                // A fresh document on each call keeps a reused instance from carrying pages from
                // an earlier PDF.
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();//a la pagina agregada
                _graph = XGraphics.FromPdfPage(_paginaPDF);//Damos el objeto grafico
                _tf = new XTextFormatter(_graph);

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                // Reset because the header draws at YActual and advances it. Trace: the header
                // ends at 40, plus 10 gives 50 for the first data line, then 65, 80, 95 and 110,
                // and the seal goes at 125.
                YActual = 10;
                YActual = imprimirEncabezadoPDF(nombreEmpresa, logotipo) + 10;

                Preparar_Impresion(110, YActual, _Font, false, "Id Factura: " + serieFactura + " " + idFactura, false, "", false, "IZQ", 0); YActual += 15;
                Preparar_Impresion(110, YActual, _Font, false, "Folio fiscal: " + folioFiscal, false, "", false, "IZQ", 0); YActual += 15;
                Preparar_Impresion(110, YActual, _Font, false, "RFC Emisor: " + rfcEmisor, false, "", false, "IZQ", 0); YActual += 15;
                Preparar_Impresion(110, YActual, _Font, false, "RFC Receptor: " + rfcReceptor, false, "", false, "IZQ", 0); YActual += 15;
                Preparar_Impresion(110, YActual, _Font, false, "Fecha solicitud cancelación: " + fechaCancelacion, false, "", false, "IZQ", 0); YActual += 15;

                _Font = new XFont("Arial", 7, XFontStyleEx.Regular);
                // The seal starts at x 20 and is wrapped to about 470 points of width, with its
                // label drawn on its own line above it.
                Preparar_Impresion(20, YActual, _Font, true, sello, true, "Sello digital:", false, "ARRIBA", 470); YActual = YActual + 10;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }
            try
            {                                
                // For example, series A, id 15 and folio X give the shared folder followed by
                // Facturas\CancelaciónA15[X].pdf.
                string rutaArchivoPDF = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Facturas\\Cancelación" + serieFactura + idFactura + "[" + folioFiscal + "].pdf";
                _documentoPDF.Info.Title = "Acuse de cancelación de factura";
                _documentoPDF.Save(rutaArchivoPDF);
                return rutaArchivoPDF;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\\r\n" + ex.Message;
                return "";
            }

        }
        /// <summary>
        /// Appends '0' until the measured width reaches AnchoPuntos, so it returns the first count
        /// whose width is at least that, possibly one character over. Widths of 0 or less return 0.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string letras = "";
            double sAncho = 0;
            while (AnchoPuntos > sAncho)
            {
                letras = letras + "0";
                sAncho = laGraph.MeasureString(letras, TipoLetra).Width;
            }
            return letras.Length;
        }
        private double imprimirEncabezadoPDF(string nombreEmpresa, System.Drawing.Bitmap logo)
        {
            try
            {
                // Any failure drawing the logo is ignored, so the acknowledgement is still
                // produced without it.
                _graph.DrawImage(logo, 10, YActual, 70, 70);
            }
            catch { }

            // The page number at x 550 and the print time at x 350 sit at a fixed y of 10,
            // independent of YActual.
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Bold);
            Preparar_Impresion(100, YActual, _Font, false, "Acuse de cancelación de CFDI", false, "", false, "IZQ",0); YActual += 10;

            // _Font is left as Tahoma 9 regular on return, and crearPDF keeps this font for its
            // five data lines.
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(100, YActual, _Font, false, nombreEmpresa, false, "", false, "IZQ",0); YActual += 10;
            // The rule is fixed at y 40 from x 90 to 440 and is not tied to YActual.
            DibujarLinea(90, 40, 440, 40, 0.5);

            // Starting from 10, the title goes at 20 and the name at 30, and the method returns
            // 40.
            return YActual;
        }
        private void DibujarLinea(double X1, double Y1, double X2, double Y2, double gruesoLinea = 0.2)
        {
            XPen pLapiz = new XPen(XColors.Black, gruesoLinea);
            _graph.DrawLine(pLapiz, X1, Y1, X2, Y2);
        }
        /// <summary>
        /// Multilinea wraps Texto to ancho points, and LimitarTamanoTexto alone cuts it to ancho
        /// characters. etiketa adds the Etiketa label, either above the text ("ARRIBA") or as a
        /// prefix.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double DeAlituraLinea = 0, Palabra = 0;
                if (LimitarTamanoTexto || Multilinea)
                    if (Texto != "")
                        if (Multilinea)
                        {
                            double letras = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            // Falls back to 50 characters when ancho is zero or negative and the
                            // count comes back 0.
                            if (letras <= 0) letras = 50;
                            Globales.clsGlobalesApp.Bitacora("letras:" + letras);
                            Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(letras));
                        }
                        else //Si no es multilinea, se limita el texto a la cantidad de letras especificadas en ancho
                        {
                            // If Texto is shorter than ancho, Substring throws and the catch below
                            // logs it without drawing anything.
                            Texto = Texto.Substring(0, ancho);
                        }
                string TextoTemp;
                if (etiketa && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        TextoTemp = Texto;
                        DeAlituraLinea = _graph.MeasureString(Etiketa, LaLetra).Height;
                        Palabra = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect rec1 = new XRect(X, Y, Palabra, DeAlituraLinea);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rec1, XStringFormats.TopLeft);
                        // The text then starts one label height lower, at the same x.
                        Y = Y + DeAlituraLinea;
                    }
                    else
                    {
                        TextoTemp = Etiketa + " " + Texto;                        
                    }
                }
                else
                {
                    TextoTemp = Texto;
                }

                DeAlituraLinea = _graph.MeasureString(TextoTemp, LaLetra).Height;
                Palabra = _graph.MeasureString(TextoTemp, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                // The rectangle is as wide as the unwrapped measured text. Wrapped text is as high as
                // the font's line spacing times the lines that FormatearMultilinea's "\r\n" breaks make.
                XRect rec2 = new XRect(X, Y, Palabra, TextoTemp.Contains("\n") ? LaLetra.GetHeight() * TextoTemp.Split('\n').Length : DeAlituraLinea);
                _tf.DrawString(TextoTemp, LaLetra, XBrushes.Black, rec2, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                // The error is logged with the text and label and not rethrown, so one failed item
                // leaves a gap while the rest of the page is still drawn.
                Globales.clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }
    }
}

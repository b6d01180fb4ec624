using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using System;
using System.Drawing.Printing;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Prints through an in-process DevExpress PdfViewer, so no external reader is started and none
    /// has to be closed.
    /// </summary>
    class clsPDFViewer
    {
        /// <summary>
        /// IMPRIMIR DIRECTO EN LA IMPRRESORA SELECCIONADA EN opc
        /// </summary>
        /// <param name="rutaDocumento">RUTA DEL DOCUMENTO PDF</param>
        /// <param name="opn">OPCIONES DE IMPRESORA</param>
        public bool imprimirDirecto(string rutaDocumento, mdlOpnImpresora opn, out string msgRespuesta
            ,string modoEscala="PREDETERMINADA")
        {
            // Any failure, such as a bad printer name, an unreadable file or a null impresora,
            // returns false with the exception text. True is returned only after Print has
            // returned.
            try
            {
                //settings
                PrinterSettings settings = new PrinterSettings();

                //si en la impresora selecc hay algo
                if (opn.impresora.Trim() != "")
                {
                    // If the name is blank, PrinterSettings keeps the system default printer.
                    settings.PrinterName = opn.impresora;
                }
                //NUMERO DE COPIAS
                settings.Copies = opn.copias;
                //IMPRIMIR EN HORIZONTAL
                if (opn.orientacion == "LANDSCAPE")
                {
                    // Orientation travels in DefaultPageSettings. The overload below reads it back
                    // to set PdfPrintPageOrientation.
                    settings.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    settings.DefaultPageSettings.Landscape = false;
                }
                //HACIENDO LA IMPRESION
                imprimirDirecto(rutaDocumento, settings, modoEscala);
                //RETORNANDO
                msgRespuesta = "";
                return true;
            }
            catch (Exception a)
            {
                msgRespuesta = a.Message;
            }
            return false;
        }

        /// <summary>
        /// IMPRIME DIRECTO EN LA IPRESORA SELEECCIONADA
        /// </summary>
        public void imprimirDirecto(string rutaDocumento, PrinterSettings printerSettings,string modoEscala="PREDETERMINADA")
        {
            //documento pdf
            PdfViewer pdfViewer = new PdfViewer();
            //Cargando el documento en pdfViewer
            pdfViewer.LoadDocument(rutaDocumento);
            // PRINT SETTINGS
            PdfPrinterSettings ps = new PdfPrinterSettings(printerSettings);
            //ORIENTACIÓN
            if (printerSettings.DefaultPageSettings.Landscape)
            {
                //HORIZONTAL
                ps.PageOrientation = PdfPrintPageOrientation.Landscape;
            }
            else
            {
                //VERTIVAL
                ps.PageOrientation = PdfPrintPageOrientation.Portrait;
            }
            //SELECCIONANDO COMPORTAMIENTO DE IMPRESIÓN
            if (modoEscala == "MEDIDAACTUAL")
            {
                // Any other value, including the default "PREDETERMINADA", leaves ScaleMode as
                // PdfPrinterSettings set it.
                ps.ScaleMode = PdfPrintScaleMode.ActualSize;
            }else if (modoEscala == "AJUSTADA")
            {
                ps.ScaleMode = PdfPrintScaleMode.Fit;
            }
            //NO MOSTRAR EL DIALOGO
            pdfViewer.ShowPrintStatusDialog = false;
            // Imprimiendo directo
            pdfViewer.Print(ps);
        }
    }
}

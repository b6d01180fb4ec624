/*
 * Builds a commission-distribution report as a PDF with PdfSharp, saves it in a folder and returns
 * the generated file name. crearPDF creates the document and first page, then draws a page header,
 * summary totals, a column header and one row per detail record. Each piece of text goes at
 * absolute coordinates, through Preparar_Impresion for left-aligned text or ImprimirMonto for text
 * right-aligned at X. The document, page, graphics and formatter fields are shared state;
 * crearNuevaPagina swaps the last three, so every draw goes to the current page. Exceptions
 * reaching crearPDF's try blocks yield an empty string and a message in msgRespuesta.
 */
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;

namespace Telnevo.Ventas
{
    public class clsRptRepartoComisiones
    {
        /// <summary>
        /// crearPDF recreates these objects, so the initializers are only starting values; _graph
        /// and _tf stay null until crearPDF runs, which the private drawing helpers rely on.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        PdfPage _paginaPDF;
        XGraphics _graph;
        XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
        XTextFormatter _tf;

        /// <summary>
        /// Draws Texto at (X,Y) in a box of its own measured size. With Multilinea the text is
        /// wrapped to as many characters as ObtenerAnchoenLetras says fit in ancho points, or 50 if
        /// that is zero. Otherwise, with LimitarTamanoTexto, it is cut to ancho characters. Any
        /// exception is swallowed, so a failed draw just leaves that spot blank.
        /// </summary>
        private void Preparar_Impresion(double X, double Y,
                XFont LaLetra, bool Multilinea,
                string Texto, bool etiketa, string Etiketa,
                bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                Double Altura = 0;
                Double Ancho = 0;
                XRect Rect;
                string Aux;
                XBrush _Fuente = XBrushes.Black;//se inicializa negro

                if ((LimitarTamanoTexto || Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        double lenRenglon = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                        if (lenRenglon <= 0) { lenRenglon = 50; }

                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(lenRenglon));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, ancho);
                    }
                }

                // An empty Texto suppresses the label as well, so nothing but an empty string gets
                // drawn.
                if (etiketa && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        Aux = Texto;
                        Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
                        Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        Rect = new XRect(X, Y, Ancho, Altura);
                        _tf.DrawString(Etiketa, LaLetra, _Fuente, Rect, XStringFormats.TopLeft);
                        // Shifts Y by the label height so the text lands on the line below the
                        // label.
                        Y = Y + Altura;
                    }
                    else
                    {
                        Aux = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    Aux = Texto;
                }

                Altura = _graph.MeasureString(Aux, LaLetra).Height;
                Ancho = _graph.MeasureString(Aux, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                Rect = new XRect(X, Y, Ancho, Altura);
                _tf.DrawString(Aux, LaLetra, _Fuente, Rect, XStringFormats.TopLeft);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one "0" at a time until the measured width is no longer below AnchoPuntos, so
        /// the count can overshoot by one: with 5-point digits and AnchoPuntos 12, widths 5, 10, 15
        /// give 3. A width of zero or less skips the loop and returns 0.
        /// </summary>
        public int ObtenerAnchoenLetras(Double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string strCad = "";
            double aux = 0;

            while (AnchoPuntos > aux)
            {
                strCad = strCad + "0";
                aux = laGraph.MeasureString(strCad, TipoLetra).Width;
            }

            return strCad.Length;

        }


        /// <summary>
        /// Right-aligns Monto so it ends at X, starting the box at X minus its width: 30 points
        /// wide at X=350 starts at 320. An optional label starts 140 points left of X.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double Altura = _graph.MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph.MeasureString(Monto, LaLetra).Width;
            double XRenglon = (X - Ancho);
            XRect Rect = new XRect(XRenglon, Y, Ancho, Altura);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, Rect, XStringFormats.TopLeft);

            if (etiketar == false)
                return;

            Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
            Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
            X = X - 140;
            Rect = new XRect(X, Y, Ancho, Altura);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, Rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Loads the record by id and delegates to the other overload; this load is outside any
        /// try, so its exceptions reach the caller.
        /// </summary>
        public string crearPDF(string idReparto, string ruta, out string msgRespuesta)
        {
            clsRepartoComisiones cRep = new clsRepartoComisiones();
            mdlRepartoComisiones repComision = cRep.obtenerRepartoComision(idReparto);

            return crearPDF(repComision, ruta, out msgRespuesta);
        }




        public string crearPDF(mdlRepartoComisiones rc, string ruta, out string msgRespuesta)
        {
            msgRespuesta = "";
            try
            {
                // Resets all shared drawing state so one instance can produce several reports.
                _documentoPDF = new PdfDocument();
                _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);


                // Counts rows already drawn; validarNuevaPagina receives it before it is
                // incremented.
                int impresos = 0; //cuantos ya fueron impresos
                double Renglon = 10;
                Renglon = imprimirEncabezadoPDF(Renglon);
                Renglon = Renglon + 10;

                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(10 + 10, Renglon, _Font, false, "Id Reparto: " + rc.id.ToString("00000"), false, "", false, "IZQ", 0);
                Preparar_Impresion(150, Renglon, _Font, false, "Fecha alta: " + rc.fAlta, false, "", false, "IZQ", 0);
                Preparar_Impresion(300, Renglon, _Font, false, "Moneda: " + rc.moneda, false, "", false, "IZQ", 0);
                Preparar_Impresion(400, Renglon, _Font, false, "Id empleado: " + rc.uComision.ToString("000"), false, "", false, "IZQ", 0);
                Renglon = Renglon + 12;

                _Font = new XFont("Arial", 14, XFontStyleEx.Regular);
                Preparar_Impresion(10 + 10, Renglon, _Font, false, "Total " + Globales.clsGlobales.Current.N_Venta + ": " + Utilerias.clsUtilerias.fTotales(rc.totalVentas), false, "", false, "IZQ", 0);
                Preparar_Impresion(200, Renglon, _Font, false, "Total comisión: " + Utilerias.clsUtilerias.fTotales(rc.totalComision), false, "", false, "IZQ", 0);
                Renglon = Renglon + 20;

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                Preparar_Impresion(10 + 10, Renglon, _Font, false, "Total movimientos " + rc.detalle.Count.ToString(), false, "", false, "IZQ", 0);
                Renglon = Renglon + 10;
                imprimirEncabezadoDetalle(Renglon);
                Renglon += 10;

                // Amounts are right-aligned to end at 350, 420, 490 and 560, each 50 points past
                // where imprimirEncabezadoDetalle starts its caption.
                foreach (mdlDetalleRepartoComisiones prod in rc.detalle)
                {
                    double porcentajeComisionAmostrar = (double)prod.porcentajeComision;

                    // Only the first 10 characters are kept so the text stays clear of the column
                    // at 80.
                    if (prod.fReferenciaDocto.Length > 10)
                    {
                        Preparar_Impresion(10, Renglon, _Font, false, prod.fReferenciaDocto.Substring(0, 10), false, "", false, "IZQ", 0);
                    }
                    else
                    {
                        Preparar_Impresion(10, Renglon, _Font, false, prod.fReferenciaDocto, false, "", false, "IZQ", 0);
                    }

                    Preparar_Impresion(80, Renglon, _Font, false, prod.idDocto.ToString(), false, "", false, "IZQ", 0);

                    Preparar_Impresion(120, Renglon, _Font, false, prod.tipoDocto.ToString(), false, "", false, "IZQ", 0);
                    Preparar_Impresion(220, Renglon, _Font, false, prod.tipoComision.ToString(), false, "", false, "IZQ", 0);
                    ImprimirMonto(350, Renglon, Utilerias.clsUtilerias.fTotales(prod.totalDocto), false, "", _Font);
                    // A failure formatting the percentage leaves that cell blank without aborting
                    // the report.
                    try
                    {
                        ImprimirMonto(420, Renglon, Utilerias.clsUtilerias.fCantidad(porcentajeComisionAmostrar), false, "", _Font);
                    }
                    catch {; }
                    ImprimirMonto(490, Renglon, Utilerias.clsUtilerias.fTotales(prod.montoComisionDebe), false, "", _Font);
                    ImprimirMonto(560, Renglon, Utilerias.clsUtilerias.fTotales(prod.montoComisionHaber), false, "", _Font);



                    Renglon += 10;
                    // Since impresos is incremented afterwards, impresos < Count holds for every
                    // row, including the last, so reaching 800 after the last row also opens a
                    // page, and "--fin--" is drawn there.
                    Renglon = validarNuevaPagina(impresos, Renglon, 800, rc.detalle.Count);
                    impresos++;
                }

                Preparar_Impresion(120, Renglon, _Font, false, "--fin--", false, "", false, "IZQ", 0);
            }


            catch (Exception exc)
            {
                msgRespuesta = "Al crear PDF. " + exc.Message;
                return "";
            }


            try
            {
                // The name is stamped with the current date and time to the second.
                string nombreArchivoSalida = "rptRepartoComisiones" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reparto de comisiones";
                // ruta is joined to the name with a backslash, so it should not end in one.
                _documentoPDF.Save(ruta + "\\" + nombreArchivoSalida);
                return nombreArchivoSalida;
            }
            catch (Exception exc)
            {
                // A save failure returns "" just like a build failure; the message adds the folder
                // so the caller can show where saving failed.
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + ruta + "\r\n" + exc.Message;
                return "";
            }
        }

        /// <summary>
        /// Draws the page number and the current time at a fixed Y of 10 whatever YActual is, then
        /// the title one step lower. PageCount is the current page number because pages are only
        /// appended. Returns YActual plus 20: starting from 10 it returns 30.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            YActual += 10;

            Preparar_Impresion(10, YActual, _Font, false, "Reparto de comisiones", false, "", false, "IZQ", 0);
            YActual += 10;
            return YActual;
        }

        /// <summary>
        /// Uses the same left edges as the text columns of each row; it does not move Y, so callers
        /// add 10 afterwards.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            Preparar_Impresion(10 + 0, YActual, _Font, false, "F. Referencia", false, "", false, "IZQ", 0);
            Preparar_Impresion(80, YActual, _Font, false, "Id Docto", false, "", false, "IZQ", 0);
            Preparar_Impresion(120, YActual, _Font, false, "Tipo Docto", false, "", false, "IZQ", 0);
            Preparar_Impresion(220, YActual, _Font, false, "Tipo Comisión", false, "", false, "IZQ", 0);
            Preparar_Impresion(300, YActual, _Font, false, "Total", false, "", false, "IZQ", 0);
            Preparar_Impresion(370, YActual, _Font, false, "Porcentaje", false, "", false, "IZQ", 0);
            Preparar_Impresion(440, YActual, _Font, false, "Debe", false, "", false, "IZQ", 0);
            Preparar_Impresion(510, YActual, _Font, false, "Haber", false, "", false, "IZQ", 0);

        }

        /// <summary>
        /// Breaks the page only while rows remain and YActual has reached limiteCrecimiento. It
        /// returns the Y below the new headers: at 800 the page header returns 30, the column
        /// header goes at 30, and 40 is returned.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento, int numeroRegistros)
        {
            if ((impresos < numeroRegistros) && YActual >= limiteCrecimiento)
            {
                YActual = crearNuevaPagina(YActual);
                imprimirEncabezadoDetalle(YActual);
                YActual += 10;
            }
            return YActual;
        }

        /// <summary>
        /// Replaces the shared page, graphics and formatter so later draws land on the new page;
        /// the incoming YActual is ignored and layout restarts at 10.
        /// </summary>
        private double crearNuevaPagina(double YActual)
        {
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = imprimirEncabezadoPDF(10);
            return YActual;
        }
    }
}

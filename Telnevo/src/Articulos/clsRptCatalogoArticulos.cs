/*
 * Builds a PDF listing of catalog rows and saves it under a Reportes folder in the shared files
 * path. crearPDF draws the page header, a row count and the column headers, then one line per
 * DataRow. Before each row, validarNuevaPagina starts a new page with its own headers once the
 * vertical position reaches 800. All drawing goes through the shared fields _graph, _tf and _Font,
 * so each new page must replace _graph and _tf before anything is drawn on it. The caller gets
 * back the saved file path, or an empty string with the reason in msgRespuesta.
 */
using Telnevo.Globales;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Data;
using System.Linq;
using PdfSharp;

namespace Telnevo.Articulos
{
    class clsRptCatalogoArticulos
    {
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF;
        private PdfSharp.Drawing.XGraphics _graph;
        private XTextFormatter _tf;
        private XFont _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

        /// <summary>
        /// Draws text with its top-left corner at X,Y. With Multilinea, the text is wrapped to as
        /// many characters as fit in ancho points. With only LimitarTamanoTexto, it is cut to ancho
        /// characters; if Texto is shorter than that, Substring throws and the catch logs it
        /// without drawing.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa = "",
            bool LimitarTamanoTexto = false, string AlineacionEtiketa = "IZQ", int ancho = 0)
        {
            try
            {
                double AltoTexto = 0;
                double AnchoTexto = 0;

                XRect rect;

                // The non-short-circuit | and & still evaluate both sides, and empty text skips
                // all resizing.
                if ((LimitarTamanoTexto | Multilinea) & Texto != "")
                {
                    if (Multilinea == true)
                    {
                        double letras = this.ObtenerAnchoenLetras(ancho, LaLetra, _graph);

                        // ObtenerAnchoenLetras returns 0 when ancho is 0 or less, so wrapping then
                        // falls back to 50 characters.
                        if (letras <= 0)
                        {
                            letras = 50;
                        }

                        clsGlobalesApp.Bitacora("letras:" + letras.ToString());
                        Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(letras));
                    }
                    else
                    {
                        Texto = Texto.Substring(0, ancho);
                    }
                }
                string txtDibujar;
                if (etiketa && Texto != "")
                {
                    //imprimir la etiketa alienación ARRIBA
                    if (AlineacionEtiketa == "ARRIBA")
                    {

                        txtDibujar = Texto;
                        AltoTexto = _graph.MeasureString(Etiketa, LaLetra).Height;
                        AnchoTexto = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        rect = new XRect(X, Y, AnchoTexto, AltoTexto);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
                        Y += AltoTexto;
                    }
                    else
                    {
                        txtDibujar = Etiketa + " " + Texto;
                    }

                }
                else { txtDibujar = Texto; }

                // The rectangle is sized to the measured text, so the formatter draws exactly that
                // box from X,Y.
                AltoTexto = _graph.MeasureString(txtDibujar, LaLetra).Height;
                AnchoTexto = _graph.MeasureString(txtDibujar, LaLetra).Width;

                _tf.Alignment = XParagraphAlignment.Justify;
                rect = new XRect(X, Y, AnchoTexto, AltoTexto);
                _tf.DrawString(txtDibujar, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        /// <summary>
        /// Appends '0' until the measured width reaches AnchoPuntos and returns that count, so the
        /// last character may run past the width. If '0' measures 5 points and AnchoPuntos is 12,
        /// widths go 5, 10, 15, giving 3.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string strg = "";
            double anchoObten = 0;
            while (anchoObten < AnchoPuntos)
            {
                strg = strg + "0";
                anchoObten = laGraph.MeasureString(strg, TipoLetra).Width;
            }

            return strg.Length;
        }

        /// <summary>
        /// Right-aligns the amount: X is its right edge, so the box starts at X minus the measured
        /// width. The optional label is drawn left-aligned 140 points to the left of X.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            var AltoTexto = _graph.MeasureString(Monto, LaLetra).Height;
            var AnchoTexto = _graph.MeasureString(Monto, LaLetra).Width;
            double X2 = X - AnchoTexto;
            var rect = new XRect(X2, Y, AnchoTexto, AltoTexto);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);

            if (etiketar == false) return;

            AltoTexto = _graph.MeasureString(Etiketa, LaLetra).Height;
            AnchoTexto = _graph.MeasureString(Etiketa, LaLetra).Width;
            X -= 140;

            rect = new XRect(X, Y, AnchoTexto, AltoTexto);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Loads the full catalog table and hands it to the overload below.
        /// </summary>
        public string crearPDF(out string msgRespuesta)
        {
            var dtResultados = new clsCatalogoArticulo().cargarCatalogosCompleto();
            return crearPDF(dtResultados, out msgRespuesta);
        }
        public string crearPDF(DataTable dtResultados, out string msgRespuesta)
        {
            msgRespuesta = "";

            try
            {
                // A new document is created on each call so that pages from an earlier report are
                // not carried over.
                _documentoPDF = new PdfDocument(); _paginaPDF = _documentoPDF.AddPage();
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                _tf = new XTextFormatter(_graph);

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);



                int impresos = 0;

                double YActual = 10;
                // The header starts at Y 10 and returns 40, after three 10-point steps.
                YActual = imprimirEncabezadoPDF(YActual);

                YActual += 10;

                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                YActual += 10;
                Preparar_Impresion(20, YActual, _Font, false, "Total registro(s) " + dtResultados.Rows.Count, false);
                YActual += 10;

                imprimirEncabezadoDetalle(YActual);
                YActual += 10;

                foreach (DataRow drow in dtResultados.Rows)
                {
                    // Checked before each row, so a row is never drawn at or below Y 800 without
                    // first moving to a new page.
                    YActual = validarNuevaPagina(impresos, YActual, 800, dtResultados);

                    _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                    // Catalog names are cut to 20 characters so they stay inside the column that
                    // starts at 20.
                    if (drow["nombre"].ToString().Length > 20)
                    {
                        Preparar_Impresion(20, YActual, _Font, false, drow["nombre"].ToString().Substring(0, 20), false);
                    }
                    else
                    { Preparar_Impresion(20, YActual, _Font, false, drow["nombre"].ToString(), false); }
                    Preparar_Impresion(200, YActual, _Font, false, drow["impresion"].ToString(), false);
                    // The count ends at X 330, right-aligned under the column header that starts
                    // at 300.
                    ImprimirMonto(330, YActual, drow["arts"].ToString(), false, "", _Font);
                    Preparar_Impresion(400, YActual, _Font, false, drow["fechaA"].ToString(), false);
                    // Pads the employee id to three digits, e.g. 7 becomes "007". A value that
                    // cannot be converted throws and ends the report with an empty result.
                    Preparar_Impresion(500, YActual, _Font, false, Convert.ToInt32(drow["idEmpleadoA"]).ToString("000"), false);

                    YActual += 12;
                    impresos++;
                }

                // The closing rule and "--fin--" go at the Y after the last row.
                dibujarLinea(20, YActual, 550, YActual);
                Preparar_Impresion(120, YActual, _Font, false, "--fin--", false);
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al crear PDF. " + ex.Message;
                return "";
            }
            try
            {
                // The file name carries a timestamp suffix, so repeated runs write separate files.
                string elArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptCatalogoArticulos" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Lista de catálogo de " + clsGlobales.Current.N_Articulos;
                _documentoPDF.Save(elArchivo);

                return elArchivo;
            }
            catch (Exception ex)
            {
                // Reports the failure together with the target folder so the user can find the
                // file.
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\\r\n" + ex.Message;

                return "";
            }
        }



        /// <summary>
        /// Because a page is added before this runs, PageCount is the current page's number and is
        /// printed at the top right next to the date.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "");
            Preparar_Impresion(350, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "");
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, clsGlobales.Current.MiEmpresa, false);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Lista de catálogos de " + clsGlobales.Current.N_Articulos, false);
            YActual += 10;

            return YActual;
        }
        /// <summary>
        /// Draws column titles between two thin rules. It does not return Y, so callers add the 10
        /// points it used.
        /// </summary>
        private void imprimirEncabezadoDetalle(double YActual)
        {
            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            dibujarLinea(20, YActual, 550, YActual, 0.05);
            Preparar_Impresion(20, YActual, _Font, false, "Catálogo", false);
            Preparar_Impresion(200, YActual, _Font, false, "Impresión", false);
            Preparar_Impresion(300, YActual, _Font, false, clsGlobales.Current.N_Articulos, false);
            Preparar_Impresion(400, YActual, _Font, false, "Fecha alta", false);
            Preparar_Impresion(500, YActual, _Font, false, "Usuario alta", false);
            YActual += 10;
            dibujarLinea(20, YActual, 550, YActual, 0.05);
        }
        /// <summary>
        /// Breaks the page once YActual reaches limiteCrecimiento. A break yields Y 40 from the
        /// page header, plus 10, the column headers at 50, and the first row at 60.
        /// </summary>
        private double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento, DataTable dtResultados)
        {
            if (impresos < dtResultados.Rows.Count)
            {
                if (YActual >= limiteCrecimiento)
                {
                    YActual = crearNuevaPagina(YActual);

                    YActual += 10;

                    imprimirEncabezadoDetalle(YActual);
                    YActual += 10;
                }
            }
            return YActual;
        }
        /// <summary>
        /// Replaces _graph and _tf so that every later draw call lands on the new page instead of
        /// the previous one.
        /// </summary>
        private double crearNuevaPagina(double YActual)
        {
            clsGlobalesApp.Bitacora("Creando nueva pagina...");
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);

            YActual = imprimirEncabezadoPDF(10);
            return YActual;
        }




        /// <summary>
        /// Lines default to 0.2 points wide; the column header rules pass 0.05.
        /// </summary>
        private void dibujarLinea(double X1, double Y1, double X2, double Y2, double gruesoLinea = 0.2)
        {
            XPen ElBorde = new XPen(XColors.Black, gruesoLinea);
            _graph.DrawLine(ElBorde, X1, Y1, X2, Y2);
        }

    }
}

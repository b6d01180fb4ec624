/*
 * Builds a one-page PDF sheet of labels where the same QR image is repeated in a grid of columns
 * by rows. Each label can carry a logo, the company name and text lines (code text, description,
 * phone, email, price) placed around the code according to the chosen alignment. crearPDFQR
 * creates the document and stores the graphics, text formatter and font in fields that
 * Preparar_Impresion draws with, so it must run before any drawing. It then saves into a Reportes
 * folder and records the path in nombreArchivo, which the parameterless abrirPDF opens.
 */
using System;
using System.Drawing;
using PdfSharp.Drawing;
using Telnevo.Globales;
using System.Drawing.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;
using Telnevo.Utilerias;
using System.Windows.Forms;
using System.Deployment.Application;

namespace Telnevo.Reportes
{
    class clsRptQr
    {
        /// <summary>
        /// Replaced by a new document on every crearPDFQR call, so only the last generated sheet is
        /// kept here.
        /// </summary>
        PdfSharp.Pdf.PdfDocument _documentoPDF;
        //Hoja dentro del documento
        PdfSharp.Pdf.PdfPage _paginaPDF;
        /// <summary>
        /// Set in crearPDFQR before the grid loop and used by Preparar_Impresion, which relies on
        /// it already pointing at the current page.
        /// </summary>
        PdfSharp.Drawing.XGraphics _graph;
        /// <summary>
        /// Wraps _graph; Preparar_Impresion sets its alignment and draws every text line through
        /// it.
        /// </summary>
        PdfSharp.Drawing.Layout.XTextFormatter _tf;
        /// <summary>
        /// Font for every label text line, sized by tamanoLetra; the company name uses its own font
        /// instead.
        /// </summary>
        XFont _Font;
        /// <summary>
        /// Empty until crearPDFQR reaches the save step; it is assigned just before Save, so if
        /// Save throws it still holds the new path while false is returned.
        /// </summary>
        public string nombreArchivo = "";

        /// <summary>
        /// Abre con programa predeterminado el Reporte generado
        /// </summary>
        public void abrirPDF()
        {
            // Uses the path of the last sheet built by crearPDFQR, which is still empty if none
            // was built.
            abrirPDF(this.nombreArchivo);
        }

        public void abrirPDF(string archivo)
        {
            try
            {
                // Passes the file path to the shell, which opens it with the program registered
                // for PDF files.
                System.Diagnostics.Process.Start(archivo);
            }
            catch (Exception ex)
            {
                // Failures are only written to the log, so callers never see an exception from
                // opening.
                clsGlobalesApp.Bitacora("No se pudo abrir archivo. " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the file was saved. Columns start at X and step by a fixed
        /// entreDistanciaX, but rows are cumulative: each row starts where the previous label's
        /// content ended plus entreDistanciaY. Example with Y=20, alignment "Abajo", altoCodigo=50,
        /// entreDistanciaEtiqueta=2, only code text on, entreDistanciaAuxiliares=8,
        /// entreDistanciaY=5: the first label ends at 20+50+2+8=80, so the second row starts at 85.
        /// </summary>
        public bool crearPDFQR(string orientacion, System.Drawing.Image imgQr, string msg,
                    Double X, Double Y, Double altoCodigo, Double anchoCodigo, int columnas, int renglones,
                    Double entreDistanciaX, Double entreDistanciaY, string alineacionEtiqueta, double entreDistanciaEtiqueta,
                    Double entreDistanciaAuxiliares, bool imprimirCodigoLetras,
                    bool imprimirDescripcion, string descripcion,
                    bool imprimirPrecio, decimal? precio, double tamanoLetra, bool imprimirLogotipo,
                    double anchoLogo, double altoLogo, bool imprimirNombreEmpresa, string nombreEmpresa,
                    double tamanoLetraEmpresa, double entredistanciaEncabezado, bool imprimirTelefono, bool imprimirCorreo
            )
        {
            //Crear ARCHIVO PDF 
            //generar pagina en blanco
            _documentoPDF = new PdfDocument();
            //el inicio de la hoja
            _documentoPDF.Settings.TrimMargins.Top = 0;
            // Zero trim margins so coordinates are measured from the page edge.
            _documentoPDF.Settings.TrimMargins.Left = 0;
            _paginaPDF = _documentoPDF.AddPage();
            // Any value other than exactly "Horizontal" gives portrait.
            if (orientacion == "Horizontal")
            {
                _paginaPDF.Orientation = PdfSharp.PageOrientation.Landscape;
            }
            else
            {
                _paginaPDF.Orientation = PdfSharp.PageOrientation.Portrait;
            }
            //El comienzo de la impresión
            _paginaPDF.TrimMargins.Left = 0;

            //preparar objeto graphics para modificar la hoja
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            // The formatter must be created after _graph, since it draws on that graphics object.
            _tf = new XTextFormatter(_graph);
            _Font = new XFont("Arial", tamanoLetra, XFontStyleEx.Regular);

            XImage imgBarcode;
            Double laX = X;
            // Converted once and reused for every cell of the grid.
            imgBarcode = XImage.FromGdiPlusImage(imgQr);
            // Fills column by column, top to bottom; laY resets to Y for each column. With
            // columnas or renglones at zero or less nothing is drawn, but an empty page is still
            // saved.
            for (int c = 1; c <= columnas; c++)
            {
                Double laY = Y;
                for (int f = 1; f <= renglones; f++)
                {
                    if (imprimirLogotipo)
                    {
                        try
                        {
                            // Any exception while drawing the logo is ignored, yet the logo height
                            // is still reserved below.
                            _graph.DrawImage(clsGlobales.Current.imagenLogotipo, laX, laY, anchoLogo, altoLogo);
                        }
                        catch
                        {

                        }
                    }

                    if (imprimirNombreEmpresa)
                    {
                        XFont fontTitulo;
                        fontTitulo = new XFont("Arial", tamanoLetraEmpresa, XFontStyleEx.Regular);
                        // The name is placed after the logo width even when the logo is not
                        // printed, since anchoLogo is always added.
                        Preparar_Impresion(laX + anchoLogo + 2, laY, fontTitulo, false, nombreEmpresa, false, "", false, "IZQ", 0);
                    }

                    // Header height is altoLogo when a logo is printed, otherwise a fixed 10
                    // points when only the name is. With the name only and
                    // entredistanciaEncabezado=5, the body starts 15 points lower.
                    if (imprimirLogotipo)
                    {
                        laY += altoLogo;
                    } else if (imprimirNombreEmpresa)
                        laY += 10;

                    if ((imprimirLogotipo | imprimirNombreEmpresa))
                    {
                        laY += entredistanciaEncabezado;
                    }

                    // Alignment strings must match exactly; any other value draws the code alone.
                    if (alineacionEtiqueta == "Derecha")
                    {
                        _graph.DrawImage(imgBarcode, laX, laY, anchoCodigo, altoCodigo);
                        if (imprimirCodigoLetras)
                        {
                            // Text sits to the right of the code, top-aligned with it, one line
                            // per 10 points. laY advances only by these text lines, not by
                            // altoCodigo, so entreDistanciaY has to cover the rest of the code
                            // height.
                            Preparar_Impresion(laX + anchoCodigo + entreDistanciaEtiqueta, laY, _Font, false, msg, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirDescripcion)
                        {
                            Preparar_Impresion(laX + anchoCodigo + entreDistanciaEtiqueta, laY, _Font, false, descripcion, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirTelefono)
                        {
                            Preparar_Impresion(laX + anchoCodigo + entreDistanciaEtiqueta, laY, _Font, false, "Tel. "+clsGlobales.Current.MiTelefono, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirCorreo)
                        {
                            Preparar_Impresion(laX + anchoCodigo + entreDistanciaEtiqueta, laY, _Font, false, "Correo. " + clsGlobales.Current.MiCorreo, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirPrecio)
                        {
                            Preparar_Impresion(laX + anchoCodigo + entreDistanciaEtiqueta, laY, _Font, false, clsUtilerias.fMoneda(precio), false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                    } else if (alineacionEtiqueta == "Izquierda")
                    {
                        // Keeps the label's top so the code can be drawn beside the text after the
                        // text lines move laY down.
                        Double laYInicator = laY;

                        if (imprimirCodigoLetras)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, msg, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirDescripcion)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, descripcion, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirTelefono)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Tel. " + clsGlobales.Current.MiTelefono, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirCorreo)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Correo. " + clsGlobales.Current.MiCorreo, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirPrecio)
                        {
                            // The price line does not advance laY, so the next row is measured
                            // from this line's top.
                            Preparar_Impresion(laX, laY, _Font, false, clsUtilerias.fMoneda(precio), false, "", false, "IZQ", 0);
                        }
                        // The code's x offset from the text start is entreDistanciaEtiqueta, so it
                        // has to exceed the widest text line to keep them apart.
                        _graph.DrawImage(imgBarcode, laX + entreDistanciaEtiqueta, laYInicator, anchoCodigo, altoCodigo);
                    } else if (alineacionEtiqueta == "Arriba")
                    {
                        if (imprimirCodigoLetras)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, msg, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirDescripcion)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, descripcion, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirTelefono)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Tel. " + clsGlobales.Current.MiTelefono, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirCorreo)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Correo. " + clsGlobales.Current.MiCorreo, false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        if (imprimirPrecio)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, clsUtilerias.fMoneda(precio), false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                        // Gap between the last text line and the code below it.
                        laY += entreDistanciaEtiqueta;
                        _graph.DrawImage(imgBarcode, laX, laY, anchoCodigo, altoCodigo);
                    } else if (alineacionEtiqueta == "Abajo")
                    {
                        _graph.DrawImage(imgBarcode, laX, laY, anchoCodigo, altoCodigo);
                        // Text starts below the code, separated by entreDistanciaEtiqueta.
                        laY += altoCodigo + entreDistanciaEtiqueta;
                        if (imprimirCodigoLetras)
                        {
                            // "CNTR" has no effect because Preparar_Impresion only reads the
                            // alignment when its label flag is true, which is false here.
                            Preparar_Impresion(laX, laY, _Font, false, msg, false, "", false, "CNTR", 0);
                            // In this layout the lines step by entreDistanciaAuxiliares instead of
                            // the fixed 10 points, except after the price.
                            laY += entreDistanciaAuxiliares;
                        }
                        if (imprimirDescripcion)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, descripcion, false, "", false, "IZQ", 0);
                            laY += entreDistanciaAuxiliares;
                        }
                        if (imprimirTelefono)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Tel. " + clsGlobales.Current.MiTelefono, false, "", false, "IZQ", 0);
                            laY += entreDistanciaAuxiliares;
                        }
                        if (imprimirCorreo)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, "Correo. " + clsGlobales.Current.MiCorreo, false, "", false, "IZQ", 0);
                            laY += entreDistanciaAuxiliares;
                        }
                        if (imprimirPrecio)
                        {
                            Preparar_Impresion(laX, laY, _Font, false, clsUtilerias.fMoneda(precio), false, "", false, "IZQ", 0);
                            laY += 10;
                        }
                    }
                    else
                    {
                        _graph.DrawImage(imgBarcode, laX, laY, anchoCodigo, altoCodigo);
                    }
                  
                    // Row gap is added after the label's own content, which is why row pitch
                    // varies with the layout and printed fields.
                    laY += entreDistanciaY;
                }
                // Columns step by a fixed distance regardless of label content.
                laX += entreDistanciaX;
            }


            //guardar el PDF
            try
            {
                // Makes sure the Reportes folder exists under the shared files path before saving.
                clsUtilerias.crearDirectorio(clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes");
                // File name is rptCodigos followed by a timestamp, so each save within a different
                // second gets its own file.
                nombreArchivo = clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\rptCodigos" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte Códigos"; // INFORMACIÓN PARA EL PDF
                _documentoPDF.Save(nombreArchivo);
                // Any exception from creating the folder or saving is swallowed and reported only
                // as false.
                return true;
            }
            catch
            {
            }

            return false;
        }





        /// <summary>
        /// Draws one text at (X,Y) in a box sized to the measured text. Optionally wraps it to the
        /// number of characters that fit in ancho points, cuts it to ancho characters, or adds a
        /// label either on its own line above or as an inline prefix. Every call in this class
        /// passes false for these options, so text is drawn as given. Errors are logged with the
        /// text and label instead of thrown.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            double Height = 0;
            double Width = 0;

            try
            {
                // Truncation needs Texto to have at least ancho characters; otherwise Substring
                // throws, the error is logged and nothing is drawn.
                if ((LimitarTamanoTexto == true) | (Multilinea == true))
                {
                    if (Texto != "")
                    {
                        if (Multilinea == true)
                        {
                            // ObtenerAnchoenLetras returns 0 when ancho is zero or less, so
                            // wrapping then falls back to 50 characters.
                            double letras = ObtenerAnchoenLetras(ancho, LaLetra, this._graph);
                            if (letras <= 0)
                                letras = 50;
                            clsGlobalesApp.Bitacora("letras:" + letras.ToString());
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(letras));
                        }
                        else
                            Texto = Texto.Substring(0, ancho);
                    }
                }

                // With "ARRIBA" the label is drawn first and Y moves down by its height, so the
                // text lands under it; any other alignment joins label and text with a space on
                // one line.
                if ((etiketa == true) && (Texto != ""))
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        //hay que imrpimir primero la etiketa
                        string EtiketaTmp = Texto;

                        //imprime la etiqueta
                        Height = _graph.MeasureString(Etiketa, LaLetra).Height;
                        Width = _graph.MeasureString(Etiketa, LaLetra).Width;
                        _tf.Alignment = XParagraphAlignment.Justify;
                        XRect caja = new XRect(X, Y, Width, Height);
                        _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, caja, XStringFormats.TopLeft);
                        Y += Height;
                        //imprime el texto tal cual
                        Texto = EtiketaTmp;

                    }
                    else
                        Texto = Etiketa + " " + Texto;
                }
                // The box is exactly the measured size of the text, so the formatter has no extra
                // width to wrap into.
                Height = _graph.MeasureString(Texto, LaLetra).Height;
                Width = _graph.MeasureString(Texto, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect box = new XRect(X, Y, Width, Height);
                _tf.DrawString(Texto, LaLetra, XBrushes.Black, box, XStringFormats.TopLeft);
            }
            catch (Exception EX)
            {
                clsGlobalesApp.Bitacora(EX.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa, true);
            }
        }

        /// <summary>
        /// Grows a string of '0' characters until its measured width reaches AnchoPuntos and
        /// returns its length, counting the character that crosses the limit. If each '0' measured
        /// 5 points and AnchoPuntos were 12, widths go 5, 10, 15 and the result is 3. A width of
        /// zero or less returns 0.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string LaPalabra = "";
            Double Comparar = 0;

            while ((AnchoPuntos > Comparar))
            {
                LaPalabra = LaPalabra + "0";
                Comparar = laGraph.MeasureString(LaPalabra, TipoLetra).Width;
            }
            return LaPalabra.Length;
        }


    }
}

using Telnevo.Globales;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Windows.Forms;
using Telnevo.Utilerias;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Para generar el reporte de inventario
    /// </summary>
    class clsRptAgregarInventario
    {
        /// <summary>
        /// DOCUMENTO PDF CREADO
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();

        /// <summary>
        /// TIPO DE LETRA
        /// </summary>
        XFont _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);

        /// <summary>
        /// PAGINA DEL PDF
        /// </summary>
        PdfPage _paginaPDF;

        /// <summary>
        /// OBJETO BASE "XGraphics" PARA INTERACTUAR CON IMAGENES ETC
        /// </summary>
        XGraphics _graph;

        /// <summary>
        /// OBJETO QUE MANEJA EL TEXTO EN EL PDF
        /// </summary>
        XTextFormatter _tf;

        /// <summary>
        /// DECIDE EN DONDE VA LA SIGUIENTE LINEA DE TEXTO
        /// </summary>
        double YActual = 10;

        /// <summary>
        /// MARGEN DE LA HOJA DE IMPRESION
        /// </summary>
        decimal margenTicket = 5;

        /// <summary>
        /// ALTURA DE LA IMPRESIÓN
        /// </summary>
        decimal altoTicket = 400;

        /// <summary>
        /// ANCHO DEL TICKET
        /// </summary>
        decimal anchoTicket;

        /// <summary>
        /// MENSAJE DE RESPUESTA
        /// </summary>
        public string msgRespuesta;

        /// <summary>
        /// CREAR REPORTE DE INVENTARIO
        /// </summary>
        public string crearPDF(decimal anchoRecibo, string codigoArt, string descripcion, string existenciaAnterior,
            string cantidad, string nuevaExistencia, string unidad, out string msgRespuesta)
        {
            // Returns the saved file path on success. On failure it returns "" and sets
            // msgRespuesta.
            msgRespuesta = "";
            //medidas del ticket
            anchoTicket = anchoRecibo;
            try
            {
                //creando documento
                _documentoPDF = new PdfDocument();
                //agregando pagina
                _paginaPDF = _documentoPDF.AddPage();
                //asignando ancho de la pagina
                _paginaPDF.Width = (int)anchoTicket;
                // Page size is in points (1/72 inch). The casts drop fractions, so a width of
                // 226.8 gives 226. The height is fixed at 400 and only one page is ever added.
                _paginaPDF.Height = (int)altoTicket;
                //margenes de impresion
                _paginaPDF.TrimMargins.Left = (int)margenTicket;
                _paginaPDF.TrimMargins.Right = (int)margenTicket;
                //invocando objeto para generar graficos dentro del pdf
                _graph = XGraphics.FromPdfPage(_paginaPDF);
                //invocando objeto para que maneje el texto
                _tf = new XTextFormatter(_graph);

                //tipo de letra
                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

                //andando un poco
                YActual = imprimirEncabezadoPDF();

                YActual += 10;
                // With avanzarY false, the label and the right-aligned value from the next call
                // share one row. Only the value call moves YActual down.
                imprimirTextoRecibo("IZQ", false, "Código:", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
                imprimirTextoRecibo("DER", false, codigoArt, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                //imprimiendonombre
                imprimirTextoRecibo("IZQ", true, descripcion, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                YActual += 5;
                imprimirTextoRecibo("IZQ", false, "Existencia ant.:", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
                imprimirTextoRecibo("DER", false, existenciaAnterior, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                imprimirTextoRecibo("IZQ", false, "Cantidad:", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
                imprimirTextoRecibo("DER", false, cantidad, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                imprimirTextoRecibo("IZQ", false, "Nueva Existencia:", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
                imprimirTextoRecibo("DER", false, nuevaExistencia, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                imprimirTextoRecibo("IZQ", false, "Unidad:", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
                imprimirTextoRecibo("DER", false, unidad, "", false, "", Convert.ToInt32(anchoTicket), _Font);
                YActual += 10;
                // The rule runs across the full page width at 0.7 pt.
                DibujarLinea(0, YActual, (double)anchoTicket, YActual, 0.7);
                // This does not advance YActual because it is the last line drawn.
                imprimirTextoRecibo("CNTR", false, "--Fin--", "", false, "", Convert.ToInt32(anchoTicket), _Font, false);
            }
            catch (Exception a)
            {
                msgRespuesta = "Al crear PDF. " + a.Message;
                return "";
            }
            try
            {
                // The name is stamped to the second, with hh as a 12-hour hour. The Reportes
                // folder must already exist under the shared path; otherwise Save throws and the
                // catch below reports it.
                string rutaRecibo = clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\rptAgregarInventario" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte de agregar inventario";
                _documentoPDF.Save(rutaRecibo);
                return rutaRecibo;
            }
            catch (Exception a)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\" + "\r\n" + a.Message;
                return "";
            }
        }
        
        /// <summary>
        /// IMPRIME UN TEXTO EN EL RECIBO
        /// </summary>
        /// <param name="alineacionTexto">DER,IZQ,CNTR</param>
        private void imprimirTextoRecibo(string alineacionTexto, bool Multilinea,
            string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int anchoMultilinea, XFont LaLetra, bool avanzarY = true)
        {
            // A failure is written to the msgRespuesta field and does not stop the report. YActual
            // is left unchanged for that line.
            try
            {
                string strTexto;
                //SE VA A LIMITAR EL TAMAÑO
                if ((LimitarTamanoTexto | Multilinea) && Texto != "")
                {
                    //HACIENDO MULTILINEA
                    if (Multilinea)
                    {
                        // The width in characters is how many "0" glyphs span anchoMultilinea. If
                        // the width is 0 or less, 0 is returned and the fallback is 50 characters
                        // per line.
                        double elAnchoEnLetras = ObtenerAnchoenLetras(anchoMultilinea, LaLetra, _graph);
                        if (elAnchoEnLetras <= 0)
                        {
                            elAnchoEnLetras = 50;
                        }
                        Texto = clsUtilerias.FormatearMultilinea(Texto, (int)elAnchoEnLetras);
                    }
                    else //NO HACIENDO MULTILINEA
                    {
                        Texto = Texto.Substring(0, anchoMultilinea);
                    }
                }
                //SI LA ETIKETA NO ES VACIA
                if (Etiketa != "" && Texto != "")
                {
                    //EL TEXTO APARECERA A BAJO DE LA ETIKETEA
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        // "ARRIBA" puts the label on its own line above the text. Any other value
                        // joins them with a space.
                        strTexto = Etiketa + "\n" + Texto;
                    }
                    //APARECERA A A LADO
                    else
                    {
                        strTexto = Etiketa + " " + Texto;
                    }
                }
                else
                {//NO HAY ETIKETA
                    strTexto = Texto;
                }
                //medidas del texto
                string[] lineasTexto = strTexto.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                double TextH = lineasTexto.Length > 1 ? LaLetra.GetHeight() * lineasTexto.Length : _graph.MeasureString(strTexto, LaLetra).Height;
                double TextW = 0;
                foreach (string lineaTexto in lineasTexto)
                {
                    TextW = Math.Max(TextW, _graph.MeasureString(lineaTexto, LaLetra).Width);
                }
                double PosX = 0;
                // XTextFormatter.DrawString accepts only XStringFormats.TopLeft, so all placement
                // is done through PosX.
                _tf.Alignment = XParagraphAlignment.Justify;
                //DIBUJANDO RECIVO
                if (alineacionTexto == "CNTR")
                {
                    // The text is centred. With a 200 pt ticket and 80 pt of text, PosX is (200 -
                    // 80) / 2 = 60.
                    PosX = (Convert.ToDouble(anchoTicket) - TextW) / 2;
                }
                else if (alineacionTexto == "DER")
                {
                    // Right-aligned text ends exactly at the page edge, with no margin. With the
                    // same numbers, PosX is 200 - 80 = 120.
                    PosX = Convert.ToDouble(anchoTicket) - TextW;
                }
                else//IZQ
                {
                    PosX = 0;
                }
                //DIBUJANDO TEXTO
                XRect textDim = new XRect(PosX, YActual, TextW, TextH);
                _tf.DrawString(strTexto, LaLetra, XBrushes.Black, textDim, XStringFormats.TopLeft);
                if (avanzarY)
                {
                    // Y advances by the measured height of the whole string, including any wrapped
                    // lines.
                    YActual += TextH;
                }

            }
            catch (Exception a)
            {
                msgRespuesta = a.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }

        /// <summary>
        /// OBTIENE EL ANCHO EN LETRAS DE UN ARCHIVO QUE SEA PASADO EN PUNTOS A UN PDF
        /// </summary>
        /// <param name="AnchoPuntos">ANCHO EN PUNTOS</param>
        /// <param name="TipoLetra">TIPO DE LETRA</param>
        /// <param name="laGraph">EL GRED</param>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            //AQUI SE GUARDARAN LOS CARACTERES EN UNA VARIABLE
            string textAux = "";
            //TAMAÑO DE TEXTAUX
            double numPuntos = 0;
            // Zeros are added until their width reaches AnchoPuntos. The count can therefore be
            // one over what fits: at 5 pt per zero and 203 pt of width, it returns 41, which is
            // 205 pt. A width of 0 or less returns 0.
            while (AnchoPuntos > numPuntos)
            {
                //AQUI SE GUARDAN LOS PUNTOS
                textAux = textAux + "0";
                //AHORA NUMPUNTOS YA TENDRÁ MAS LUGAR POR LO CUAL EL WHILE TERMINARÁ
                numPuntos = laGraph.MeasureString(textAux, TipoLetra).Width;
            }
            //RETORNANDO LONGITUD DE "0"
            return textAux.Length;
        }

        /// <summary>
        /// IMPRIME EL ENCABEZADO DEL TICKET
        /// </summary>
        private double imprimirEncabezadoPDF()
        {
            //FECHA
            imprimirTextoRecibo("CNTR", true, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), "", false, "",
                Convert.ToInt32(anchoTicket), _Font);
            // The date line is drawn in whatever _Font holds on entry, which crearPDF sets to
            // Arial regular. The company name is bold Tahoma. From the next reassignment on, _Font
            // stays Tahoma regular, so the body lines after the header are Tahoma too.
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Bold);
            //NOMBRE DE EMPRESA
            imprimirTextoRecibo("CNTR", true, clsGlobales.Current.MiEmpresa, "", false, "",
                 Convert.ToInt32(anchoTicket), _Font);
            //TIPO DE LETRA
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            //imprimiendo el titulo
            imprimirTextoRecibo("CNTR", true, "Reporte de agregar inventario", "", false, "",
                 Convert.ToInt32(anchoTicket), _Font);

            // YActual has already been advanced by the calls above; the caller assigns this same
            // value back.
            return YActual;
        }
        
        /// <summary>
        /// DIBUJA UNA LINEA HORIZONTLA EN UN PDF
        /// </summary>
        /// <param name="X1">X INICIO</param>
        /// <param name="Y1">Y INICIO</param>
        /// <param name="X2">X FIN</param>
        /// <param name="Y2">Y FIN</param>
        private void DibujarLinea(double X1, double Y1, double X2, double Y2, double gruesoLinea = .2)
        {
            // The default thickness is 0.2 pt.
            XPen pen = new XPen(XColors.Black, gruesoLinea);
            _graph.DrawLine(pen, X1, Y1, X2, Y2);
        }
    }
}

/*
 * Renders a service record into a PDF with PdfSharp and saves it in a servicios subfolder of the
 * company files folder. crearPDF resets the shared drawing state and draws the header. It then
 * draws the request section, the completed-work section or both, and finally the footer. Each step
 * draws at the shared vertical cursor YActual and moves it down. Preparar_Impresion is the common
 * text routine: it wraps text using ObtenerAnchoenLetras and moves the cursor only for wrapped
 * text. All drawing goes through _graph and _tf, so they must belong to the current page;
 * crearNuevaPagina rebinds them when a page is added.
 */
using System;
using System.Data;
using System.Linq;
using Telnevo.Utilerias;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Telnevo.Globales ;
using System.Drawing;

namespace Telnevo.Servicios
{
    class clsRptServicio
    {
        /// <summary>
        /// Shared drawing state: the document, its current page, the graphics surface and the text
        /// formatter bound to it. crearPDF and crearNuevaPagina reassign them together, so _tf
        /// draws on the page that _graph belongs to.
        /// </summary>
        PdfDocument _documentoPDF = new PdfDocument();
        PdfPage _paginaPDF;
        XGraphics _graph;
        XTextFormatter _tf;
        XFont _Font= new XFont("Arial", 9, XFontStyleEx.Regular);
        /// <summary>
        /// Vertical cursor in points from the top of the page; the section methods draw at it and
        /// move it down.
        /// </summary>
        double YActual = 10;
        /// <summary>
        /// Set to the bare file name just before saving, so it holds this report's name even if the
        /// save then fails.
        /// </summary>
        public string nombreArchivoDocumento;
        /// <summary>
        /// Service being printed; crearPDF sets it before any section method reads it.
        /// </summary>
        mdlServicio servicio;
        /// <summary>
        /// Draws one piece of text at (X, Y). With Multilinea the text is wrapped to about as many
        /// characters as fit in ancho points, and YActual then moves down by the measured height.
        /// Without it YActual is left alone and the caller advances it. With etiketa and non-empty
        /// text, the label goes on its own line above when AlineacionEtiketa is "ARRIBA" and is
        /// otherwise prefixed with a space. Any exception is swallowed, so a failure leaves the
        /// text undrawn.
        /// </summary>
        void Preparar_Impresion(double X,double Y, XFont LaLetra, bool Multilinea, string Texto,bool etiketa,string Etiketa, bool LimitarTamanoTexto,string AlineacionEtiketa,int ancho)
        {
            try
            {

                double Altura = 0;
                double Ancho = 0;
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto !="")
                    { 
                        if (Multilinea)
                        {
                            double elAncho=ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            // ObtenerAnchoenLetras returns 0 when ancho is 0 or less, so a
                            // 50-character line width is used instead.
                            if (elAncho <= 0) elAncho = 50;
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(elAncho));
                        }
                        else
                        {
                            // Here ancho is a character count, not a width in points.
                            Texto =Texto.Substring(0, ancho);
                        }
                    }
                }
                if(etiketa)
                {
                    if(Texto!="")
                    {
                        if(AlineacionEtiketa=="ARRIBA")
                        {
                            Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
                            Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
                            _tf.Alignment = XParagraphAlignment.Justify;
                            XRect rect = new XRect(X, Y, Ancho, Altura);
                            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
                            // Only the local Y moves below the label; YActual is not advanced by
                            // the label's height.
                            Y = Y + Altura;
                        }
                        else
                        {
                            Texto = Etiketa + " " + Texto;
                        }
                    }
                }
                Altura = _graph.MeasureString(Texto, LaLetra).Height;
                Ancho = _graph.MeasureString(Texto, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect rect2 = new XRect(X,Y,Ancho,Altura);
                _tf.DrawString(Texto, LaLetra, XBrushes.Black, rect2, XStringFormats.TopLeft);
                if(Multilinea) YActual =YActual+ Altura;
            }
            catch { }

        }
        /// <summary>
        /// Estimates how many characters fit in AnchoPuntos points by appending "0" until the
        /// measured width reaches it. For example, if each "0" measured 5 points, 400 points would
        /// stop at 80 characters, since 80 zeros measure exactly 400. Returns 0 when AnchoPuntos is
        /// 0 or less, because the loop never runs.
        /// </summary>
        int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra,XGraphics laGraph)
        {
            string Cadena = "";
            double AnchoIzq = 0;
            while (AnchoPuntos > AnchoIzq)
            {
                Cadena = Cadena + "0";
                AnchoIzq = laGraph.MeasureString(Cadena, TipoLetra).Width;
            }
            return Cadena.Length;
        }
        /// <summary>
        /// Draws Monto right-aligned so that it ends at X, by starting it at X minus its measured
        /// width. When etiketar is set, the label is drawn left-aligned on the same line, starting
        /// 140 points left of X. YActual is not changed.
        /// </summary>
        void ImprimirMonto(double X,double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double Altura = _graph.MeasureString(Monto, LaLetra).Height;
            double Ancho = _graph.MeasureString(Monto, LaLetra).Width;
            double Xa = X - Ancho;
            XRect rect = new XRect(Xa, Y, Ancho, Altura);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            if (!etiketar) return;
            Altura = _graph.MeasureString(Etiketa, LaLetra).Height;
            Ancho = _graph.MeasureString(Etiketa, LaLetra).Width;
            X = X - 140;
            rect = new XRect(X, Y, Ancho, Altura);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Loads the service by id through clsServicio and hands it to the other overload,
        /// returning its path and message unchanged.
        /// </summary>
        public string crearPDF(string idServicio, enumTipoRptServicio enumtipoRpt, out string msgRespuesta)
        {
            clsServicio svcServicio = new clsServicio();
            mdlServicio servicio = svcServicio.cargarServicio(idServicio);
            return crearPDF(servicio, enumtipoRpt, out msgRespuesta);
        }
        public string crearPDF(mdlServicio sv, enumTipoRptServicio enumtipoRpt, out string msgRespuesta,decimal anchoRecibo=180)
        {
            msgRespuesta = "";
            servicio = sv;

            // The document, page and formatter are recreated on each call so one instance can
            // print several reports. YActual is reset as well, so each call starts the header
            // at the top of the page.
            YActual = 10;
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);

            // Resets the working font; the section methods replace it before each draw.
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
     
            if (enumtipoRpt == enumTipoRptServicio.SOLICITUD)
            {
                // The header returns the cursor below itself, e.g. a start of 10 returns 90, and
                // the sections continue from there.
                YActual=imprimirEncabezadoCarta(YActual);
                imprimirSolicitudCarta();
                imprimirNotaPieCarta();
            }
            else if (enumtipoRpt == enumTipoRptServicio.REALIZADO)
            {
                YActual=imprimirEncabezadoCarta(YActual);
                imprimirRalizadoCarta();
                imprimirNotaPieCarta();
            }else if (enumtipoRpt ==enumTipoRptServicio.TODO)
            {
                YActual=imprimirEncabezadoCarta(YActual);
                imprimirSolicitudCarta();
                imprimirRalizadoCarta();
                imprimirNotaPieCarta();
            }
            else
            {
                return "";
            }
            try
            {
                // The file is named after the service id, e.g. id 57 gives rptServicio57.pdf.
                nombreArchivoDocumento = "rptServicio" + sv.idServicio.ToString() + ".pdf";
                string RutaPDF = clsGlobales.Current.rutaArchivosEmpresa + @"\servicios\" + nombreArchivoDocumento;
                _documentoPDF.Info.Title = "Reporte de servicio";
                _documentoPDF.Save(RutaPDF);
                return RutaPDF;
                    
            }catch(Exception e)
            {
                // The exception text is appended so the user also sees the underlying cause.
                msgRespuesta = "Error al guardar archivo PDF,\r\nprobablemente esté abierto por otro usuario.\r\n" + clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\" + "\r\n"+e.Message;
                return "";
            }
        }

        /// <summary>
        /// Prints the completed-work, observations and recommendations sections only when their
        /// text is non-empty, and the total cost only when it is non-zero. Each section is a bold
        /// title, a rule 10 points lower, then the wrapped body. Preparar_Impresion moves YActual
        /// past the body, and 10 more points separate it from the next section.
        /// </summary>
        void imprimirRalizadoCarta()
        {
            if (servicio.serv_realizado != "")
            {
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Servicio realizado", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.serv_realizado, false, "", false, "IZQ", 400);
                YActual += 10;
            }
            if (servicio.observaciones2 != "")
            {
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Observaciones", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.observaciones2, false, "", false, "IZQ", 400);
                YActual += 10;
            }
            if (servicio.recomendaciones != "")
            {
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Recomendaciones", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.recomendaciones, false, "", false, "IZQ", 400);
                YActual += 10;
            }
            if (servicio.costo_total != 0)
            {
                YActual +=10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                // Drawn at x 360 so the total sits in the right half of the line; as a multiline
                // call it also moves YActual by its height.
                Preparar_Impresion(360, YActual, _Font, true, "Costo Total: " + clsUtilerias.fMoneda(servicio.costo_total), false, "", false, "IZQ", 400);
                YActual += 10;
            }
        }
        /// <summary>
        /// Prints the client block, the received equipment and the problem and observations
        /// sections whether or not their fields are empty. Single-line rows advance YActual by 10,
        /// or by 20 after the e-mail to leave a gap. Wrapped rows advance by their own height plus
        /// 10. The try stops the rest of the section without notice if any step throws.
        /// </summary>
        void imprimirSolicitudCarta()
        {
            YActual += 10;
            try
            {
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                // The section title is the configured client label from clsGlobales, not fixed
                // text.
                Preparar_Impresion(20, YActual, _Font, false, clsGlobales.Current.N_Cliente, false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                // The client id is zero-padded to five digits, e.g. 42 prints as 00042.
                Preparar_Impresion(20, YActual, _Font, false, servicio.idCliente.ToString("00000")+" "+servicio.nombre, false, "", false, "IZQ", 0);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, false, "Tel: "+servicio.TELEFONO, false, "", false, "IZQ", 0);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, false, "Correo: "+servicio.email, false, "", false, "IZQ", 0);
                YActual += 20;
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Equipo recibido", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, "Código:" + servicio.CodigoArt + " Serie:" + servicio.SERIE + " Marca: " + servicio.MARCA + " Modelo:" + servicio.MODELO, false, "", false, "IZQ", 400);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.equipo_recibido, false, "", false, "IZQ", 400);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Problema", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.problema , false, "", false, "IZQ", 400);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(20, YActual, _Font, false, "Observaciones", false, "", false, "IZQ", 0);
                YActual += 10;
                dibujarLinea(20, YActual, 550, YActual, 0.2);
                _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                Preparar_Impresion(20, YActual, _Font, true, servicio.observaciones1, false, "", false, "IZQ", 400);
                YActual += 10;
                _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
                Preparar_Impresion(360, YActual, _Font, true, "Costo estimado: " + clsUtilerias.fMoneda(servicio.costo_estimado), false, "", false, "IZQ", 400);
                YActual += 10;
            }
            catch
            {}
        }
        /// <summary>
        /// Prints the configured service note wrapped, leaves 40 points below it and draws a rule.
        /// Under the rule it puts three captions on one row at x 20, 220 and 420. That last row
        /// does not advance YActual.
        /// </summary>
        void imprimirNotaPieCarta()
        {
            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            Preparar_Impresion(20, YActual, _Font, true, clsGlobales.Current.notaServicios, false, "", false, "IZQ", 400);
            YActual += 40;
            dibujarLinea(20, YActual, 550, YActual, 0.2);
            YActual += 5;
            Preparar_Impresion(20, YActual, _Font, false, "Usuario Recibe", false, "", false, "IZQ", 0);
            Preparar_Impresion(220, YActual, _Font, false, clsGlobales.Current.N_Cliente, false, "", false, "IZQ", 0);
            Preparar_Impresion(420, YActual, _Font, false, "Usuario responsable", false, "", false, "IZQ", 0);
        }
        /// <summary>
        /// Draws the page header and returns the cursor below the company block. The parameter
        /// shadows the field, so the field changes only when the caller assigns the result. The
        /// logo, page number, print date, barcode and right-hand service details use fixed
        /// positions; only the company lines at x 70 follow the passed Y. Eight 10-point steps are
        /// added, so a start of 10 returns 90.
        /// </summary>
        double imprimirEncabezadoCarta(double YActual)
        {
            //logo             
            ImprimirLogotipo(10, 10, 50);

            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            //paginacion
            Preparar_Impresion(550, 10, _Font, false, _documentoPDF.PageCount.ToString(), false, "", false, "IZQ", 0);
            //fecha impresion
            Preparar_Impresion(450, 10, _Font, false, DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"), false, "", false, "IZQ", 0);
            //datos empresa
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Bold);
            Preparar_Impresion(70, YActual, _Font, false, clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(70, YActual, _Font, false, clsGlobales.Current.MiCalleNum + " " + clsGlobales.Current.MiColonia, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(70, YActual, _Font, false, clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiPais, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(70, YActual, _Font, false, clsGlobales.Current.MiRFC, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(70, YActual, _Font, false, clsGlobales.Current.MiTelefono, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            // The service id is zero-padded to six digits, e.g. 123 prints as Id Servicio 000123,
            // the same value the barcode encodes.
            Preparar_Impresion(450, 40, _Font, false, "Id Servicio "+servicio.idServicio.ToString("000000"), false, "", false, "IZQ", 0);
            YActual += 10;
            //IMPRIMIR CODIGO DE BARRAS
            ImprimirIDBarras(servicio.idServicio.ToString(), 430, 20, 100, 20);
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(360, 60, _Font, false, "Catálogo:"+servicio.catalogo, false, "", false, "IZQ", 0);
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(360, 70, _Font, false, "F. Solicitud:" + servicio.fechaSolicitud.ToString("dd/MMM/yyyy"), false, "", false, "IZQ", 0);
            // Only this line has its own try; an exception here skips the delivery date and the
            // rest of the header still prints.
            try
            {
                _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
                Preparar_Impresion(360, 80, _Font, false, "F. Entrega:" + servicio.fechaEntrega.ToString("dd/MMM/yyyy"), false, "", false, "IZQ", 0);
            }
            catch
            {
            }
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(360, 90, _Font, false, "Referencia:" + servicio.referencia, false, "", false, "IZQ", 0);
            YActual += 10;
            _Font = new XFont("Tahoma", 9, XFontStyleEx.Regular);
            Preparar_Impresion(360, 100, _Font, false, "Estatus:" + servicio.estatus.ToString(), false, "", false, "IZQ", 0);
            YActual += 10;


            return YActual;
        }
        /// <summary>
        /// Draws a barcode image for the id padded to six digits, e.g. "123" becomes 000123. elID
        /// must parse as an Int32. The conversion and the barcode creation run before the try, so
        /// their exceptions reach the caller, while drawing failures return false. An Ancho of 0
        /// falls back to 90 points.
        /// </summary>
        bool ImprimirIDBarras(string elID,int X,int Y,int Ancho,int Alto)
        {

            Image imBarra = new Reportes.clsCodigoBarras().crearIDBarras(string.Format("{0:000000}", Convert.ToInt32(elID)));
            
            try
            {
                if (Ancho == 0) Ancho = 90;
                XImage elCodigo = XImage.FromGdiPlusImage(imBarra);
                _graph.DrawImage(elCodigo, X, Y, Ancho, Alto);
                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Draws the configured logo as a tamano-by-tamano square at (X, Y); if the image cannot be
        /// converted or drawn it returns false instead of throwing.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int tamano)
        {
            try
            {
                XImage LogoD = XImage.FromGdiPlusImage(clsGlobales.Current.imagenLogotipo);
                _graph.DrawImage(LogoD, X, Y,tamano,tamano);
                return true;
            }
            catch { }
            return false;

        }
        /// <summary>
        /// Draws column captions between two thin rules 10 points apart. YActual is a by-value
        /// parameter here, so the caller must add those points itself.
        /// </summary>
        void imprimirEncabezadoDetalle(double YActual)
        {
            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            dibujarLinea(20, YActual, 550, YActual, 0.05);
            Preparar_Impresion(20, YActual, _Font, false, "Catálogo", false, "", false, "IZQ", 0);
            Preparar_Impresion(200, YActual, _Font, false, "Impresión", false, "", false, "IZQ", 0);
            Preparar_Impresion(300, YActual, _Font, false, clsGlobales.Current.N_Articulos, false, "", false, "IZQ", 0);
            Preparar_Impresion(400, YActual, _Font, false, "Fecha alta", false, "", false, "IZQ", 0);
            Preparar_Impresion(500, YActual, _Font, false, "Usuario alta", false, "", false, "IZQ", 0);
            YActual += 10;
            dibujarLinea(20, YActual, 550, YActual, 0.05);
        }
        /// <summary>
        /// Starts a new page only while rows remain (impresos below the row count) and the cursor
        /// has reached limiteCrecimiento; otherwise it returns YActual unchanged. E.g. with a limit
        /// of 700, a cursor of 705 and 3 of 10 rows printed, the new header returns 90. Then 10 is
        /// added, captions are drawn at 100, and 110 is returned.
        /// </summary>
        double validarNuevaPagina(int impresos, double YActual, double limiteCrecimiento, DataTable dtResultados)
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
        /// Adds a page and rebinds _graph and _tf to it, so all later drawing lands on the new
        /// page. The incoming YActual is discarded and the header is drawn from 10.
        /// </summary>
        double crearNuevaPagina(double YActual)
        {
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            YActual = imprimirEncabezadoCarta( 10);
            return YActual;
        }

        /// <summary>
        /// A new pen is made on each call; section rules use the default 0.2 width and the
        /// column-caption rules use 0.05.
        /// </summary>
        private void dibujarLinea(double X1, double Y1, double X2, double Y2,double gruesoLinea=0.2)
        {
            XPen Pluma = new XPen(XColors.Black,gruesoLinea);
            _graph.DrawLine(Pluma, X1, Y1, X2, Y2);
        }
    }
}

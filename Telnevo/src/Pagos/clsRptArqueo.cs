/*
 * Builds a one-page PDF cash count (arqueo) ticket from the day's payments and opens it through
 * the shell. obtenerPagosDia returns payments grouped by form, currency and amount. crearPDF then
 * sets up the shared drawing state (_graph, _tf, _Font), draws the header from
 * imprimirEncabezadoPDF and one block per group, and saves the file under rutaBase. It records the
 * name in nombreArchivo, so the parameterless abrirPDF works only after crearPDF has run.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Telnevo.Utilerias;
using Telnevo.Conexiones;

namespace Telnevo.Pagos
{
    class clsRptArqueo
    {
        /// <summary>
        /// Set by crearPDF to the saved file's name; the parameterless abrirPDF joins it to
        /// rutaBase.
        /// </summary>
        public string nombreArchivo = "";
        public string msgRespuesta = "";
        /// <summary>
        /// Right edge, in points, where amounts end and where rule lines stop.
        /// </summary>
        public int anchoRecibo = 180;
        decimal margenTicket = 5;
        string rutaBase;
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF;
        private XGraphics _graph;
        private XTextFormatter _tf;
        private XFont _Font;

        public bool abrirPDF(out string msgRespuesta)
        {
            return abrirPDF(rutaBase + "\\" + nombreArchivo, out msgRespuesta);
        }

        /// <summary>
        /// Opens the file with its associated program through the shell. The out parameter shadows
        /// the msgRespuesta field, so the field stays unchanged.
        /// </summary>
        public bool abrirPDF(string archivo, out string msgRespuesta)
        {
            try
            {
                Process.Start(archivo);
                msgRespuesta = "";
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "No se pudo abrir archivo. " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Draws one text at X,Y. With Multilinea it wraps Texto to as many characters as fit in
        /// ancho points; with only LimitarTamanoTexto it cuts Texto to ancho characters. A label
        /// aligned "ARRIBA" gets its own line and pushes the text down; otherwise it is prefixed,
        /// so "Caja" and "3" print "Caja 3". Empty text drops the label. Exceptions are swallowed.
        /// Every call in this class passes plain text.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, bool Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {
            try
            {
                double height = 0, width = 0;
                XRect rect;
                string Mostrar_En_Impresion;
                if (LimitarTamanoTexto || Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            double txtAncho = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            // ObtenerAnchoenLetras returns 0 for a width that is not positive, and
                            // 50 characters is used instead.
                            if (txtAncho <= 0) txtAncho = 50;
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(txtAncho));
                        }
                        else
                        {
                            Texto = Texto.Substring(0, ancho);
                        }
                    }
                }
                if (etiketa)
                {
                    if (Texto != "")
                    {
                        if (AlineacionEtiketa == "ARRIBA")
                        {
                            Mostrar_En_Impresion = Texto;
                            height = _graph.MeasureString(Etiketa, LaLetra).Height;
                            width = _graph.MeasureString(Etiketa, LaLetra).Width;
                            _tf.Alignment = XParagraphAlignment.Justify;
                            rect = new XRect(X, Y, width, height);
                            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
                            Y += height;
                        }
                        else
                        {
                            Mostrar_En_Impresion = Etiketa + " " + Texto;
                        }
                    }
                    else
                    {
                        Mostrar_En_Impresion = Texto;
                    }
                }
                else
                {
                    Mostrar_En_Impresion = Texto;
                }

                height = _graph.MeasureString(Mostrar_En_Impresion, LaLetra).Height;
                width = _graph.MeasureString(Mostrar_En_Impresion, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                rect = new XRect(X, Y, width, height);
                _tf.DrawString(Mostrar_En_Impresion, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
            }
            catch { }
        }

        /// <summary>
        /// Counts how many '0' characters, measured in this font, it takes to reach AnchoPuntos,
        /// including the one that meets or passes it. For example, with 5-point characters and
        /// AnchoPuntos 12, the widths 5, 10 and 15 give 3.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string cadena = "";
            double anchoXcadena = 0;
            while (AnchoPuntos > anchoXcadena)
            {
                cadena += "0";
                anchoXcadena = laGraph.MeasureString(cadena, TipoLetra).Width;
            }
            return cadena.Length;
        }

        /// <summary>
        /// Right-aligns Monto so it ends at X: with X = 180 and a 30-point-wide text, the box
        /// starts at 150. The optional label is left-aligned 140 points left of X.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double height = _graph.MeasureString(Monto, LaLetra).Height;
            double width = _graph.MeasureString(Monto, LaLetra).Width;
            double xMonto = X - width;
            XRect rect = new XRect(xMonto, Y, width, height);
            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);

            if (etiketar == false) return;
            height = _graph.MeasureString(Etiketa, LaLetra).Height;
            width = _graph.MeasureString(Etiketa, LaLetra).Width;
            X = X - 140;
            rect = new XRect(X, Y, width, height);
            _tf.Alignment = XParagraphAlignment.Left;
            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, rect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// The day's payments not cancelled, as the rows crearPDF takes: payments of the same form,
        /// currency and amount make one row, cantidad of them at denominacion each. An empty caja
        /// takes every till. Returns null when the query fails.
        /// </summary>
        public DataTable obtenerPagosDia(DateTime fecha, string caja)
        {
            List<OleDbParameter> parametros = new List<OleDbParameter>();
            // The range runs from midnight of fecha up to, but not including, the next midnight,
            // so any time on that day matches.
            parametros.Add(new OleDbParameter("@fechaDe", fecha.Date));
            parametros.Add(new OleDbParameter("@fechaA", fecha.Date.AddDays(1)));
            // Grouping by importe makes each distinct amount a denomination: three payments of 100
            // in one form and currency give cantidad 3, denominacion 100 and total 300. Because
            // parameters bind in order, caja is appended after the two dates.
            string sql = "select formapago + ' ' + moneda as formaPago, moneda, count(*) as cantidad, importe as denominacion, sum(importe) as total from pagos_ventas " +
                "where Fecha_Dep_Cheq >= ? and Fecha_Dep_Cheq < ? and (CANCELADO = 0 or CANCELADO is null)";
            if (caja != "")
            {
                sql += " and caja = ?";
                parametros.Add(new OleDbParameter("@caja", caja));
            }
            return clsConexion.GetData(sql + " group by formapago, moneda, importe order by formapago, moneda, importe", parametros);
        }

        /// <summary>
        /// Returns false with msgRespuesta set when the table is null or saving fails. total is
        /// printed as passed in, not summed from the rows. Each row takes 20 points: the form of
        /// payment, then "cantidad *" ending at 50, "denominacion =" ending at 100, and the bold
        /// row total at anchoRecibo.
        /// </summary>
        public bool crearPDF(string total, DataTable mie, string caja, string idUsuario, string laRutaBase)
        {
            if (mie == null)
            {
                msgRespuesta = "No se encuentra registro ";
                return false;
            }
            rutaBase = laRutaBase;
            // A new document on each call keeps earlier reports' pages out of this one.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _paginaPDF.TrimMargins.Left = (int)margenTicket;
            _paginaPDF.TrimMargins.Right = (int)margenTicket;
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            
            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

            double Y_Actual = 10;

            Y_Actual = imprimirEncabezadoPDF(Y_Actual, idUsuario,caja,total);

            foreach (DataRow dr in mie.Rows)
            {
                _Font = new XFont("Arial", 7, XFontStyleEx.Regular);
                Preparar_Impresion(10, Y_Actual, _Font, false, dr["formaPago"].ToString(), false, "", false, "IZQ", 0);
                Y_Actual += 10;

                ImprimirMonto(50, Y_Actual, dr["cantidad"].ToString()+" *", false, "", _Font);
                ImprimirMonto(100, Y_Actual, dr["denominacion"].ToString()+" =", false, "", _Font);
                _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
                ImprimirMonto(anchoRecibo, Y_Actual, dr["total"].ToString()+"", false, "", _Font);
                Y_Actual += 10;
            }

            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y_Actual, anchoRecibo, Y_Actual);
            Y_Actual += 5;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y_Actual, anchoRecibo, Y_Actual);
            Y_Actual += 5;

            try
            {
                nombreArchivo = "rptArqueo" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Arqueo";
                _documentoPDF.Save(rutaBase + "\\" + nombreArchivo);
                return true;
            }
            catch (Exception ex)
            { msgRespuesta = ex.Message; }
            return false;
        }

        /// <summary>
        /// Draws the header and returns the Y where the rows begin. Starting at 10 it prints the
        /// print time, then the company name at 20, till and user at 35, a rule at 45, ARQUEO with
        /// the right-aligned total at 50 and a rule at 65, and it returns 70.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual, string idUsuario, string caja, string total)
        {
            _Font = new XFont("Arial", 6, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Impresión " + DateTime.Now.ToString(), false, "", false, "IZQ", 0);
            YActual += 10;

            _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, Globales.clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;
            YActual += 5;

            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Caja: " + caja + "   Usuario: "+idUsuario, false, "", false, "IZQ", 0);
            YActual += 10;

            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, anchoRecibo, YActual);
            YActual += 5;

            Preparar_Impresion(10, YActual, _Font, false, "ARQUEO", false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
            ImprimirMonto(anchoRecibo, YActual, total, false, "", _Font);

            YActual += 15;

            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, anchoRecibo, YActual);
            YActual += 5;

            return YActual;
        }
    }
}

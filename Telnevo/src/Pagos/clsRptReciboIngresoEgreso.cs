/*
 * Builds a one-page PDF receipt for a till income or expense entry and opens it through the shell.
 * crearPDF loads or takes the entry and reads the point-of-sale receipt width. It then uses the
 * shared drawing state (_graph, _tf, _Font) to draw the header from imprimirEncabezadoPDF and body
 * rows, each a label on the left with a value right-aligned at anchoRecibo. The file is saved in
 * the given folder and its name is kept in nombreArchivo for the later abrirPDF call. A bank
 * terminal settings model is declared alongside.
 */
using System;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System.Diagnostics;
using System.Data.OleDb;
using Telnevo.Ventas;
using Telnevo.Utilerias;
using Telnevo.Clientes;

namespace Telnevo.Pagos
{
    class clsRptReciboIngresoEgreso
    {
        public string nombreArchivo = "";
        public string msgRespuesta = "";
        /// <summary>
        /// Default right edge in points; crearPDF replaces it with the configured receipt width
        /// when that width can be read.
        /// </summary>
        public int anchoRecibo = 180;
        decimal margenTicket = 5;
        string rutaBase;
        private PdfDocument _documentoPDF = new PdfDocument();
        private PdfPage _paginaPDF;
        private XGraphics _graph;
        private XTextFormatter _tf;
        private XFont _Font;
        
        /// <summary>
        /// Opens the file through the shell; callers pass the full path, such as their base folder
        /// plus nombreArchivo. The out parameter shadows the msgRespuesta field.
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
        /// Uses the same layout logic as the arqueo report: an optional wrap or cut, an optional
        /// label above or before the text, then one draw, with errors swallowed. Every call here
        /// draws plain text.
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
        /// Returns the number of '0' characters it takes to reach the given width in points, or 0
        /// when the width is not positive.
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
        /// Right-aligns Monto to end at X; the optional label sits 140 points to the left.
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
        /// Loads the entry of the given kind by id and hands it to the overload below, which
        /// reports a missing entry through msgRespuesta.
        /// </summary>
        public bool crearPDF(string elIdRegistro, string laRutaBase, enumTipoRegistroCaja tipo)
        {
            mdlIngresoEgresoCaja mie = new clsIngresoEgreso().cargarRegistro(elIdRegistro, tipo);
            return crearPDF(mie, laRutaBase);
        }

        /// <summary>
        /// Lays out the receipt and saves it under laRutaBase, returning false with msgRespuesta
        /// set when mie is null or saving fails.
        /// </summary>
        public bool crearPDF(mdlIngresoEgresoCaja mie, string laRutaBase)
        {
            // Any failure while reading the point-of-sale settings, including a width that does
            // not convert to an integer, leaves the current anchoRecibo in place.
            try
            {
                mdlOpnLocalesPtoVta ptoVta;
                string msgConfig;
                ptoVta = new clsOpnLocalesPtoVta().cargarConfigsPtoVtaComas(out msgConfig);
                anchoRecibo = Convert.ToInt32(ptoVta.anchoRecibo);
            }
            catch { }
            // The width is read before this check, so it is updated even when no receipt is
            // produced.
            if (mie == null)
            {
                msgRespuesta = "No se encuentra registro ";
                return false;
            }
            rutaBase = laRutaBase;
            // A fresh document on each call keeps an earlier receipt's page out of this one.
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _paginaPDF.TrimMargins.Left = (int)margenTicket;
            _paginaPDF.TrimMargins.Right = (int)margenTicket;
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);


            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);

            // Y_Actual is the top of the next line in points. It grows by 10 after most rows, by
            // 15 under the concept and by 18 under the 14-point amount.
            double Y_Actual = 10;

            Y_Actual = imprimirEncabezadoPDF(Y_Actual, mie);


            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, Y_Actual, _Font, false, "Catálogo", false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
            ImprimirMonto(anchoRecibo, Y_Actual, mie.catalogo, false , "", _Font);
            Y_Actual += 10;

            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, Y_Actual, _Font, false, "Concepto", false, "", false, "IZQ", 0);
            Y_Actual += 10;
            _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
            Preparar_Impresion(10, Y_Actual, _Font, false, mie.concepto, false, "", false, "IZQ", 0);
            Y_Actual += 15;

            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, Y_Actual, _Font, false, "Monto", false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 14, XFontStyleEx.Bold);
            ImprimirMonto(anchoRecibo, Y_Actual, clsUtilerias.fMoneda(mie.cantidad), false, "", _Font);
            Y_Actual += 18;

            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, Y_Actual, _Font, false, "Moneda", false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
            // This row always shows the primary currency name, N_Moneda1, whatever the entry's
            // currency.
            ImprimirMonto(anchoRecibo, Y_Actual, Globales.clsGlobales.Current.N_Moneda1, false, "", _Font);
            Y_Actual += 10;

            // For an entry in another currency, a rule and three more rows show the exchange rate,
            // the amount in that currency (montoMoneda2) and the currency's name.
            if (mie.moneda != Globales.clsGlobales.Current.N_Moneda1)
            {
                // Rules in this class run from x 10 to 250, regardless of anchoRecibo.
                _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y_Actual, 250, Y_Actual);
                Y_Actual += 5;

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                Preparar_Impresion(10, Y_Actual, _Font, false, "Tipo cambio", false, "", false, "IZQ", 0);
                _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
                ImprimirMonto(anchoRecibo, Y_Actual, clsUtilerias.fMoneda(mie.tipoCambio), false, "", _Font);
                Y_Actual += 10;

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                Preparar_Impresion(10, Y_Actual, _Font, false, "Monto", false, "", false, "IZQ", 0);
                _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
                ImprimirMonto(anchoRecibo, Y_Actual, clsUtilerias.fMoneda(mie.montoMoneda2), false, "", _Font);
                Y_Actual += 10;

                _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
                Preparar_Impresion(10, Y_Actual, _Font, false, "Moneda", false, "", false, "IZQ", 0);
                _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
                ImprimirMonto(anchoRecibo, Y_Actual, mie.moneda, false, "", _Font);
                Y_Actual += 10;
            }
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y_Actual, 250, Y_Actual);
            Y_Actual += 5;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y_Actual, 250, Y_Actual);
            Y_Actual += 5;

            try
            {
                // The name is rptRegistroCaja plus the current time to the second; it stays in
                // nombreArchivo for the caller.
                nombreArchivo = "rptRegistroCaja" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Registro Caja";
                _documentoPDF.Save(rutaBase + "\\" + nombreArchivo);
                return true;
            }
            catch (Exception ex)
            { msgRespuesta = ex.Message; }
            return false;
        }

        /// <summary>
        /// Draws the header and returns the Y for the body. Starting at 10 it prints the print
        /// time, then the company at 20, the reference date right-aligned at 35, the till at 45,
        /// user and exchange rate at 55, a rule at 65, the title at 70 and a rule at 85, returning
        /// 90. The title reads RECIBO DE INGRESO for ingreso and RECIBO DE EGRESO for any other
        /// tipo.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual, mdlIngresoEgresoCaja cie)
        {
            _Font = new XFont("Arial", 6, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, "Impresión " + DateTime.Now.ToString(), false, "", false, "IZQ", 0);
            YActual += 10;

            _Font = new XFont("Arial", 8, XFontStyleEx.Bold);
            Preparar_Impresion(10, YActual, _Font, false, Globales.clsGlobales.Current.MiEmpresa, false, "", false, "IZQ", 0);
            YActual += 10;
            YActual += 5;

            _Font = new XFont("Arial", 9, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Fecha referencia", false, "", false, "IZQ", 0);
            _Font = new XFont("Arial", 9, XFontStyleEx.Bold);
            ImprimirMonto(anchoRecibo, YActual, cie.fReferencia.ToString("dd/MM/yyyy"), false, "", _Font);
            YActual += 10;

            _Font = new XFont("Arial", 8, XFontStyleEx.Regular);
            Preparar_Impresion(10, YActual, _Font, false, "Caja: " + cie.caja , false, "", false, "IZQ", 0);
            YActual += 10;

            Preparar_Impresion(10, YActual, _Font, false, "Usuario: " + cie.usuarioAlta + "  T.C. "+ clsUtilerias.fMoneda(cie.tipoCambio), false, "", false, "IZQ", 0);
            YActual += 10;

            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
            YActual += 5;

            _Font = new XFont("Arial", 11, XFontStyleEx.Regular);
            if (cie.tipo == enumTipoRegistroCaja.ingreso)
            { Preparar_Impresion(10, YActual, _Font, false, "RECIBO DE INGRESO", false, "", false, "IZQ", 0); }
            else
            { Preparar_Impresion(10, YActual, _Font, false, "RECIBO DE EGRESO", false, "", false, "IZQ", 0); }

            YActual += 15;

            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, YActual, 250, YActual);
            YActual += 5;

            return YActual;
        }
    }

    /// <summary>
    /// Settings for a bank terminal: request and response URLs, terminal, an encrypted password,
    /// and an outcome flag with its message. ctaBancaria starts as a new instance rather than null.
    /// Nothing in this file reads it.
    /// </summary>
    public class mdlCfgTerminalBancaria
    {
        public string urlSolicitud;
        public string urlRespuesta;
        public string terminal;
        public string contrasenaEncriptada;
        public bool satisfactorio { get; set; }
        public string msgRespuesta { get; set; }
        public mdlCuentaBancaria ctaBancaria = new mdlCuentaBancaria();

    }
}

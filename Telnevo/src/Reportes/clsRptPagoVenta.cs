/*
 * Builds a one-page PDF receipt for a sale or invoice payment with PdfSharp and saves it in a
 * Pagos subfolder of the given path. The public imprimirPagoVenta and imprimirPagoFactura look up
 * the payment row and the related invoice table, or for sales the sale table, through other
 * classes. They pass both to the private imprimirPagoVenta overload, which lays out the header,
 * receptor, accounts, related-document line and amount. When the payment has a CFDI seal, it also
 * prints the concept line, QR image, seals and cancellation status. The drawing helpers share the
 * document, graphics and formatter fields that the private overload creates first. Most drawing
 * failures are caught and written to msgRespuesta rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using PdfSharp;
using System.Data;
using System.Drawing;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using Telnevo.Conexiones;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Holds one receipt at a time: each print call replaces the shared PDF fields, so one instance
    /// should not print two receipts at once.
    /// </summary>
    public class clsRptPagoVenta
    {
        /// <summary>
        /// Last error text. Each later failure overwrites it, and this class never clears it, so a
        /// stale message can remain after a later successful print.
        /// </summary>
        public string msgRespuesta;
        /// <summary>
        /// Set by nombrarPagoVenta; used both as the PDF title and as the file name in
        /// guardarDocumentoPDF.
        /// </summary>
        public string nombreArchivoDocumento;
        /// <summary>
        /// Built by nombrarPagoVenta with the same PAGO_ plus serie plus six-digit id pattern as
        /// the PDF name, ending in .xml.
        /// </summary>
        public string nombreArchivoXML;
        /// <summary>
        /// Base folder; guardarDocumentoPDF appends \Pagos\ and the file name to it.
        /// </summary>
        public string rutaArchivo;
        /// <summary>
        /// Invoice rows, or sale rows as a fallback, for the payment being printed; filled through
        /// the out parameter of consultarFacturaPago.
        /// </summary>
        public DataTable dtfac;

        /// <summary>
        /// The document, graphics, formatter and page are created together at the start of the
        /// private imprimirPagoVenta; every drawing helper uses them, so none may run before that.
        /// </summary>
        private PdfDocument _documentoPDF;
        private XTextFormatter _tf;
        private XGraphics _graph;
        private PdfPage _paginaPDF;
        /// <summary>
        /// Reader left by ConsultarDocumento, positioned before its first row; callers must call
        /// Read before using it.
        /// </summary>
        public DataTableReader rdDocumento;
        /// <summary>
        /// QR image from the last imprimirCBBPago call.
        /// </summary>
        private Image imgCBB { get; set; }

        //*****************CONSULTAR DOCUMENTO PARA IMPRESION

        public bool ConsultarDocumento(string Documento, string serie, string id)
        {
            // The id must parse as a whole number, otherwise false is returned before any query;
            // re-printing it normalises input, so "0042" becomes "42" in the SQL.
            long idNumerico;
            if (!long.TryParse(id, out idNumerico))
            {
                return false;
            }
            id = idNumerico.ToString();
            // Null serie becomes empty, and single quotes are doubled so the value stays inside
            // its SQL literal, for example A'B becomes A''B.
            serie = (serie ?? "").Replace("'", "''");

            string instruccion;
            // Documento picks the table. Invoices, credit notes and the three payment kinds also
            // filter by serie, while sales and quotations filter by id only.
            if (Documento == "FACTURA")
            {
                instruccion = "select * from tblfacturas where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "NOTACREDITO")
            {
                instruccion = "select * from tblNotaSCredito where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "VENTA")
            {
                // totalPendiente is computed in the query, for example total 1000 and totalPagado
                // 400 give 600.
                instruccion = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + id;
            }
            else if (Documento == "COTIZACION")
            {
                instruccion = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + id;
            }
            else if (Documento == "PAGOVENTA")
            {
                instruccion = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "PAGOFACTURA")
            {
                // PAGOFACTURA runs exactly the same query as PAGOVENTA.
                instruccion = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "PAGOMASIVO")
            {
                // Matches on idPagoMasivo instead of id, so one grouped payment can yield several
                // payment rows.
                instruccion = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + serie + "'";
            }
            else
            {
                // An unknown document kind returns false and leaves rdDocumento as it was.
                return false;
            }
            try
            {
                rdDocumento = clsConexion.GetData2(instruccion).CreateDataReader();
                return true;
            }
            catch
            {
                //no hacemos nada.
            }
            // A failed query returns false without setting msgRespuesta.
            return false;
        }

        /// <summary>
        /// Payments not cancelled whose deposit date falls in the range, both days whole, oldest
        /// first. Returns null when the query fails.
        /// </summary>
        public DataTable obtenerPagosVentas(DateTime fechaDe, DateTime fechaA)
        {
            List<OleDbParameter> parametros = new List<OleDbParameter>();
            // OleDb binds parameters by position to the ? marks, so the order of these Add calls
            // must match the order of the placeholders; the names are ignored.
            parametros.Add(new OleDbParameter("@fechaDe", fechaDe.Date));
            // The upper bound is the day after fechaA compared with a strict less-than, so all of
            // the last day is included; for fechaA on the 10th, times up to 23:59 match and the
            // 11th at 00:00 does not.
            parametros.Add(new OleDbParameter("@fechaA", fechaA.Date.AddDays(1)));
            return clsConexion.GetData2("select serie, id, Fecha_Dep_Cheq, idVenta, nombre, formapago, moneda, importe from pagos_ventas " +
                "where Fecha_Dep_Cheq >= ? and Fecha_Dep_Cheq < ? and (CANCELADO = 0 or CANCELADO is null) order by Fecha_Dep_Cheq, serie, id", parametros);
        }

        /// <summary>
        /// Prints the receipt of a payment made against a sale, using the sale's invoice when there
        /// is one.
        /// </summary>
        public void imprimirPagoVenta(string seriePago, string idPago, string laRutaArchivo)
        {
            string idVenta = new Pagos.clsPago().obtenerIdVenta(seriePago, idPago);
            // Serves as an existence check on the sale: if the query fails nothing is printed and
            // no message is set. It also replaces rdDocumento with the sale row.
            if (!(ConsultarDocumento("VENTA", "", idVenta)))
            {
                return;
            }

            DataTableReader dtQ = new Pagos.clsPago().consultarPago(seriePago, idPago);
            // Moves to the payment's row; the private overload reads its fields by name.
            dtQ.Read();

            new Facturas.clsFactura().consultarFacturaPago(dtQ["serieFactura"].ToString(), dtQ["idFactura"].ToString(), out dtfac);

            // With no invoice, the sale table stands in, so a payment on an uninvoiced sale still
            // gets receptor, currency and method from the sale.
            if (dtfac == null)
            {
                dtfac = new Ventas.clsVenta().cargarVentaDt(dtQ["idVenta"].ToString());
            }

            imprimirPagoVenta(dtQ, dtfac, laRutaArchivo);
        }

        /// <summary>
        /// Prints the receipt of a payment tied directly to an invoice; unlike the sale path there
        /// is no fallback.
        /// </summary>
        public void imprimirPagoFactura(string seriePago, string idPago, string laRutaArchivo)
        {

            string serieFactura;
            string idFactura;
            // Without a linked invoice, nothing is printed and msgRespuesta is not touched.
            if(!(new Pagos.clsPago().obtenerIdFactura(seriePago, idPago, out serieFactura, out idFactura)))
            {
                return;
            }

            DataTableReader dtQ = new Pagos.clsPago().consultarPago(seriePago, idPago);
            dtQ.Read();

            new Facturas.clsFactura().consultarFacturaPago(serieFactura, idFactura, out dtfac);

            // A missing invoice stops here silently, so no PDF is written.
            if (dtfac == null)
            {
                return;
            }

            imprimirPagoVenta(dtQ, dtfac, laRutaArchivo);
        }

        /// <summary>
        /// Sets both output file names from the payment serie and id.
        /// </summary>
        private void nombrarPagoVenta(string seriePago, string idPago)
        {
            try
            {
                //nombre de Documento PDF.
                nombreArchivoDocumento = "PAGO_"
                    + seriePago
                    + String.Format("{0:000000}", Convert.ToInt32(idPago))
                    + ".pdf";
                //nombre de Documento XML.
                nombreArchivoXML = "PAGO_"
                + seriePago
                    + String.Format("{0:000000}", Convert.ToInt32(idPago))
                    + ".xml";
            }
            catch
            {
                // Reached when the id is not an integer; the names keep their earlier values, or
                // stay null on a fresh instance, so the later save uses them as they are.
                msgRespuesta = "Error al nombrar PAGOVENTA.";
            }
        }

        /// <summary>
        /// Draws the receipt on a new page. It reads the payment from rdDocto and the receptor and
        /// currency data from dtFactura, then saves. Any exception after the header values are
        /// loaded aborts the save.
        /// </summary>
        private void imprimirPagoVenta(DataTableReader rdDocto, DataTable dtFactura, string laRutaArchivo)
        {
            this.rutaArchivo = laRutaArchivo;
            //creación del documento PDF.
            _documentoPDF = new PdfDocument();

            //creación de la página PDF.
            _paginaPDF = _documentoPDF.AddPage();
            //Crear Graphics
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            //Crear objeto de formateo de texto con el objeto graph
            _tf = new XTextFormatter(_graph);

            //ahora asignamos los nombres a los Archivos.
            nombrarPagoVenta(rdDocto["serie"].ToString(), rdDocto["id"].ToString());

            //PARA ENCABEZADO
            string metodoPago = "";
            String formaPago = "";
            String moneda = "";
            string nombreReceptor = "";
            string rfcReceptor = "";
            string serieFactura = "";
            string uuidFactura = "";

            try
            {
                // Every row overwrites the same variables, so with several rows the last one wins;
                // with no rows all values stay empty.
                foreach (DataRow dt in dtFactura.Rows)
                {
                    metodoPago = dt["metodoPago"].ToString();
                    formaPago = dt["formaPago"].ToString();

                    nombreReceptor = dt["nombre"].ToString();
                    rfcReceptor = dt["RFC"].ToString();
                    serieFactura = dt["serie"].ToString();
                    uuidFactura = dt["UUID"].ToString();
                    moneda = dt["moneda"].ToString();
                    string.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", dt["TOTAL"]);
                }
            }
            catch (Exception ex)
            {
                // A missing column stops the loop but printing goes on, with the values read so
                // far and empty strings for the rest.
                msgRespuesta = "No se pudo consultar tabla de factura para impresión de pago.\r\n" + ex.Message;
            }

            try
            {
                // Drawn first so later text and boxes paint over the watermark, since PDF content
                // is painted in the order it is added.
                ImprimirMarca();

                // The logo is drawn as an 80 by 80 point square at the top-left corner.
                ImprimirLogotipo(10, 10, 80);

                //AHORA IMPRIMIMOS LOS DATOS.
                //LADO IZQUIERDO
                imprimirTexto(100, 10, false
                    , clsGlobales.Current.MiEmpresa, "", false, "", 0);
                // The contact line is printed only when it differs from the company name.
                if (clsGlobales.Current.MiEmpresa != clsGlobales.Current.MiContacto)
                {
                    imprimirTexto(100, 20, false
                        , clsGlobales.Current.MiContacto, "", false, "", 0, 8);
                }
                imprimirTexto(100, 30, false
                    , clsGlobales.Current.MiRFC, "RFC:", false, "", 0, 8);
                try
                {
                    // A reference longer than 50 characters is cut to its first 50 and printed at
                    // size 7; a shorter one prints whole at size 8. A null reference throws and is
                    // caught just below.
                    if (clsGlobales.Current.MiReferencia.Length > 50)
                    {
                        imprimirTexto(100, 40, false
                    , clsGlobales.Current.MiReferencia.Substring(0, 50), "Regimen Fiscal:", false, "", 0, 7);
                    }
                    else
                    {
                        imprimirTexto(100, 40, false
                    , clsGlobales.Current.MiReferencia, "Regimen Fiscal", false, "", 0, 8);
                    }
                }
                catch
                {
                    msgRespuesta = "Error de tamanio de referencia.";
                }
                imprimirTexto(100, 50, false
                    , rdDocto["LUGAREXP"].ToString(), "Lugar Expedición:", false, "IZQ", 0, 7);

                // A non-empty SELLOCFDI marks the payment as stamped; only then are the voucher
                // type, version and use lines printed.
                if (rdDocto["SELLOCFDI"].ToString() != "")
                {
                    imprimirTexto(100, 60, false
                        , "P - PAGO", "TIPO COMPROBANTE:", false, "IZQ", 0, 7);
                    //usarios versionCFDI de facturacion
                    Facturas.mdlOpnFacturas opcFacturas = new Facturas.clsFactura().obtenerOpcionesFactura();
                    imprimirTexto(140 + 90, 60, false, opcFacturas.versionCFDI, "Version:", false, "IZQ", 0, 7);
                    imprimirTexto(100, 70, false
                        , "P01 Por definir", "USO CFDI:", false, "IZQ", 0, 7);
                }
                // The sale id line is skipped when IDVENTA is empty or "0".
                if (rdDocto["IDVENTA"].ToString() != "" && rdDocto["IDVENTA"].ToString() != "0")
                {
                    imprimirTexto(100, 80, false
                        , rdDocto["IDVENTA"].ToString(), "Id " + clsGlobales.Current.N_Venta + ":", false, "IZQ", 0, 7);
                }
                //1re fila.
                //2da columna.
                DibujarCuadro(375, 20, 200, 10);
                imprimirTexto(380, 20, false
                    , rdDocto["serie"].ToString(), "SERIE:", false, "IZQ", 0, 8);

                try
                {
                    // The id is padded to six digits, for example 42 becomes 000042.
                    imprimirTexto(430, 20, false
                        , String.Format("{0:000000}", Convert.ToDecimal(rdDocto["id"])), "FOLIO:", false, "IZQ", 0, 8);
                }
                catch (Exception ex)
                {
                    msgRespuesta = "Error al consultar id Pago para impresión.\r\n" + ex.Message;
                    // A non-numeric id ends the whole print here, before the save, so no PDF is
                    // written.
                    return;

                }
                //3ra fila.
                //1ra columna.
                DibujarCuadro(375, 30, 200, 10);
                // The date uses the value's default ToString, so its format follows the current
                // culture.
                imprimirTexto(380, 30, false
                    , rdDocto["FECHA_DEP_CHEQ"].ToString(), "FECHA EXPEDICION:", false, "IZQ", 0, 7);
                //1ra fila.
                //2da columna.
                if (rdDocto["UUID"].ToString() != "")
                {
                    // The fiscal folio box is 20 points tall because ARRIBA puts the label on its
                    // own line above the value.
                    DibujarCuadro(375, 40, 200, 20);
                    imprimirTexto(380, 40, false
                        , rdDocto["UUID"].ToString(), "FOLIO FISCAL:", false, "ARRIBA", 0, 8);
                }
                // Each certificate row appears only when its field has a value; the boxes sit at
                // fixed heights, so a missing row leaves a gap.
                if (rdDocto["CERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 60, 200, 10);
                    imprimirTexto(380, 60, false
                        , rdDocto["CERTIFICADOSAT"].ToString(), "CERTIFICADO SAT:", false, "IZQ", 0, 7);
                }
                if (rdDocto["CERTIFICADOCSD"].ToString() != "")
                {
                    DibujarCuadro(375, 70, 200, 10);
                    imprimirTexto(380, 70, false
                        , rdDocto["CERTIFICADOCSD"].ToString(), "CERTIFICADO CSD:", false, "IZQ", 0, 7);
                }
                if (rdDocto["FCERTIFICADOSAT"].ToString() != "")
                {
                    DibujarCuadro(375, 80, 200, 10);
                    imprimirTexto(380, 80, false
                        , rdDocto["FCERTIFICADOSAT"].ToString(), "FECHA CERTIFICACION:", false, "IZQ", 0, 7);
                }

                // The receptor name and RFC come from the invoice or sale table, not from the
                // payment row.
                DibujarCuadro(5, 100, 570, 10);
                imprimirTexto(10, 100, false, " ", "RECEPTOR:", false, "IZQ", 0, 7);
                imprimirTexto(50, 100, false, nombreReceptor, "", false, "IZQ", 0, 7);
                imprimirTexto(400, 100, false, rfcReceptor, "RFC:", false, "IZQ", 0, 7);

                DibujarCuadro(5, 110, 570, 10);
                imprimirTexto(10, 110, false, " ", "CUENTA ORDENANTE:", false, "IZQ", 0, 7);
                // The ordering account, bank and RFC are printed only when an origin account is
                // stored.
                if (rdDocto["ctaorigen"].ToString() != "")
                {
                    try
                    {
                        // Only the last four characters are shown, for example 0123456789 prints
                        // 6789. A value shorter than four characters throws, the number is skipped
                        // silently, and bank and RFC still print.
                        imprimirTexto(90, 110, false, rdDocto["CTAORIGEN"].ToString().
                        Substring(rdDocto["ctaOrigen"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch
                    { }
                    imprimirTexto(200, 110, false, rdDocto["BANCOORIGEN"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                    imprimirTexto(350, 110, false, rdDocto["RFCEmisorCtaOrd"].ToString(), "RFC:", false, "IZQ", 0, 7);
                }
                DibujarCuadro(5, 120, 570, 10);
                imprimirTexto(10, 120, false, " ", "CUENTA BENEFICIARIA:", false, "IZQ", 0, 7);
                if (rdDocto["NUM_CUENTA"].ToString() != "")
                {
                    try
                    {
                        // Same last-four rule as the ordering account; a value shorter than four
                        // characters drops only the number.
                        imprimirTexto(100, 120, false, rdDocto["NUM_CUENTA"].ToString().
                          Substring(rdDocto["NUM_CUENTA"].ToString().Length - 4, 4), "", false, "IZQ", 0, 7);
                    }
                    catch
                    { }
                    imprimirTexto(200, 120, false, rdDocto["BANCO"].ToString(), "BANCO:", false, "IZQ", 0, 7);
                    imprimirTexto(350, 120, false, rdDocto["RFCEmisorCtaBen"].ToString(), "RFC:", false, "IZQ", 0, 7);
                }
                DibujarCuadro(5, 130, 570, 10);
                imprimirTexto(230, 130, false, " ", "COMPROBANTE ORIGINAL:", false, "IZQ", 0, 7);

                DibujarCuadro(5, 140, 570, 10);
                // Column headings; each x here matches the x of the value printed under it at y =
                // 150.
                imprimirTexto(10, 140, false, " ", "SERIE", false, "IZQ", 0, 7);
                imprimirTexto(35, 140, false, " ", "ID", false, "IZQ", 0, 7);
                imprimirTexto(70, 140, false, " ", "FOLIO FISCAL", false, "IZQ", 0, 7);
                imprimirTexto(225, 140, false, " ", "METODO PAGO", false, "IZQ", 0, 7);
                imprimirTexto(300, 140, false, " ", "MONEDA", false, "IZQ", 0, 7);
                imprimirTexto(340, 140, false, " ", "TC", false, "IZQ", 0, 7);
                imprimirTexto(375, 140, false, " ", "PCLD",false,"IZQ",0,7);
                imprimirTexto(400, 140, false, " ", "SALDO ANT.", false, "IZQ", 0, 7);
                imprimirTexto(455, 140, false, " ", "MONTO", false, "IZQ", 0, 7);
                imprimirTexto(510, 140, false, " ", "SALDO INSOLUTO", false, "IZQ", 0, 7);

                // The single related-document row sits 10 points under the headings; y then drives
                // every later block.
                double y = 150;
                // The numeric format pads IDFACTURA only when the column holds a number; a string
                // value is printed unchanged.
                imprimirTexto(10, y, false, serieFactura + " " + String.Format("{0:000000}",
                    rdDocto["IDFACTURA"]), "", false, "IZQ", 0, 8);
                imprimirTexto(60, y, false, uuidFactura, "", false, "IZQ", 0, 8);
                // The payment method is cut to 15 characters to fit before the currency column.
                if (metodoPago.Length > 15)
                {
                    imprimirTexto(225, y, false, metodoPago.Substring(0, 15), "", false, "IZQ", 0, 8);
                }
                else
                {
                    imprimirTexto(225, y, false, metodoPago, "", false, "IZQ", 0, 8);
                }
                // The document currency printed here and the payment currency decide TC below. If
                // both are local it shows 1. If the document is local and the payment foreign it
                // shows TIPOCAMBIO. If the document is foreign and the payment local it shows the
                // inverse, for example rate 20 gives 0.05. If both are foreign it shows
                // TIPOCAMBIO.
                imprimirTexto(300, y, false, moneda, "", false, "IZQ", 0, 8);
                //la paridad se maneja diferente segun la moneda base se maneja diferente.
                if (moneda == clsGlobales.Current.N_Moneda1)
                {
                    //entonces es moneda Local.
                    if(rdDocto["moneda"].ToString().ToUpper() == clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        //se agrega 1 por que es moneda Local.
                        imprimirTexto(340, y, false, string.Format("{0:" + 
                            clsGlobales.Current.s_MascaraMoneda + "}", "1"), "", false, "IZQ", 0, 8);
                    }
                    else
                    {
                        // The document currency is compared case-sensitively and the payment
                        // currency case-insensitively, so a case difference in the document
                        // currency sends it to the foreign branch.
                        imprimirTexto(340, y, false, string.Format("{0:" +
                            clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["TIPOCAMBIO"]), "", false, "IZQ", 0, 8);
                    }
                }
                else
                {
                    //la moneda es extranjera.
                    if(rdDocto["moneda"].ToString().ToUpper() == clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        //si la moneda del pago es nacional, la TC es el inverso.
                        imprimirTexto(340, y, false, String.Format("{0:" 
                            + clsGlobales.Current.s_MascaraMoneda + "}", (1 / Convert.ToDecimal(rdDocto["TIPOCAMBIO"]))), 
                            "", false, "IZQ", 0, 8);
                    }
                    else
                    {
                        // In the inverse case just above, a zero TIPOCAMBIO throws on division and
                        // the outer catch ends the print before saving.
                        imprimirTexto(340, y, false, string.Format("{0:" + 
                            clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["TIPOCAMBIO"]), "", false, "IZQ", 0, 8);
                    }
                    
                }
                // The PCLD column shows the installment number; the three amounts after it are the
                // stored values formatted with the currency mask.
                imprimirTexto(375, y, false, rdDocto["NUMPARCIALIDAD"].ToString(), "", false, "IZQ", 0, 8);
                imprimirTexto(400, y, false, string.Format("{0:"
                    + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["SALDOANT"]),
                    "", false, "IZQ", 0, 8);
                imprimirTexto(455, y, false, string.Format("{0:"
                    + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["montoaDocto"]),
                    "", false, "IZQ", 0, 8);
                imprimirTexto(510, y, false, string.Format("{0:"
                    + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["NUEVOSALDO"]),
                    "", false, "IZQ", 0, 8);
            
                y = y + 10;

                DibujarCuadro(5, y, 260, 16);
                imprimirTexto(10, y, false, " ", "FORMA PAGO:", false, "IZQ", 0, 7);
                // The payment form prints at size 14, so the row is 16 points tall.
                imprimirTexto(70, y, false, rdDocto["tipo_pago"].ToString(), "", false, "IZQ", 0, 14);
                DibujarCuadro(265, y, 190, 16);
                imprimirTexto(270, y, false, " ", "MONTO PAGADO:", false, "IZQ", 0, 7);
                //la paridad se maneja diferente segun la moneda base se maneja diferente.
                if (moneda == clsGlobales.Current.N_Moneda1)
                {
                    //entonces es moneda Local.
                    if (rdDocto["moneda"].ToString().ToUpper() == clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        
                        // MONTO PAGADO shows montoaDocto when the two currencies are both local or
                        // both non-local, and IMPORTE when exactly one of them is local.
                        imprimirTexto(350, y, false, string.Format("{0:" +
                            clsGlobales.Current.s_MascaraMoneda + "}",
                            Convert.ToDecimal(rdDocto["montoaDocto"])), "", false, "IZQ", 0, 14);
                    }
                    else
                    {
                        imprimirTexto(350, y, false, string.Format("{0:" +
                            clsGlobales.Current.s_MascaraMoneda + "}",
                            Convert.ToDecimal(rdDocto["IMPORTE"])), "", false, "IZQ", 0, 14);
                    }
                }
                else
                {

                    if (rdDocto["moneda"].ToString().ToUpper() == clsGlobales.Current.N_Moneda1.ToUpper())
                    {
                        imprimirTexto(350, y, false, string.Format("{0:" + 
                            clsGlobales.Current.s_MascaraMoneda + "}", 
                            Convert.ToDecimal(rdDocto["importe"])), "", false, "IZQ", 0, 14);

                    }
                    else
                    {
                        imprimirTexto(350, y, false, string.Format("{0:" +
                            clsGlobales.Current.s_MascaraMoneda + "}", 
                            Convert.ToDecimal(rdDocto["montoaDocto"])), "", false, "IZQ", 0, 14);
                    }
                }
                DibujarCuadro(455, y, 120, 16);
                imprimirTexto(460, y, false, " ", "MONEDA:", false, "IZQ", 0, 7);
                // The payment's own currency is printed here, which can differ from the document
                // currency in the TC column.
                imprimirTexto(500, y, false, rdDocto["moneda"].ToString(), "", false, "IZQ", 0, 14);
            
           
                y = y + 20;
                // The concept line, totals, QR code, seals and status are drawn only for stamped
                // payments.
                if (rdDocto["SELLOCFDI"].ToString() != "")
                {
                    DibujarCuadro(5, y, 570, 20);
                    // A payment receipt carries one fixed concept line with zero price and amount.
                    imprimirTexto(10, y, false, "84111506", "CODIGO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(80, y, false, "1", "CANTIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(160, y, false, "PAGO", "DESCRIPCION:", false, "ARRIBA", 0, 7);
                    imprimirTexto(290, y, false, "ACT", "UNIDAD:", false, "ARRIBA", 0, 7);
                    imprimirTexto(380, y, false, "$ 0.00", "PRECIO:", false, "ARRIBA", 0, 7);
                    imprimirTexto(480, y, false, "$ 0.00", "IMPORTE:", false, "ARRIBA", 0, 7);
                    y = y + 20;
                    DibujarCuadro(425, y + 10, 150, 25);
                    imprimirTexto(470, y + 10, false, "$ 0.00", "SUBTOTAL:", false, "IZQ", 0, 7);
                    imprimirTexto(465, y + 20, false, "$ 0.00", "TOTAL:", false, "IZQ", 0, 10);


                    // The QR code is an 80-point square built from the payment UUID.
                    imprimirCBBPago(10, y + 43, 80, rdDocto["UUID"].ToString());
                    imprimirTexto(100, y + 30, false
                   , "ESTE DOCUMENTO ES UNA REPRESENTACION IMPRESA DE UN CFDI", "", false, "", 0, 7);
                    y = y + 20;

                    //Para sello
                    DibujarCuadro(5, y + 20, 570, 160);
                    // The assignments inside the arguments move y before each call. Starting from
                    // y = 220 here, the seals land at 240, 290 and 340, inside the box drawn from
                    // 240 to 400. The widths in points are turned into character counts for
                    // wrapping.
                    imprimirTexto(95, y = y + 20, true
                    , rdDocto["SELLOCFDI"].ToString(), "SELLO CFDI:", false, "ARRIBA", 455, 7);
                    imprimirTexto(95, y = y + 50, true
                    , rdDocto["SELLOSAT"].ToString(), "SELLO SAT:", false, "ARRIBA", 455, 7);
                    imprimirTexto(10, y = y + 50, true
                    , rdDocto["CADENASAT"].ToString(), "CADENA ORIGINAL:", false, "ARRIBA", 540, 7);
                    y = y + 40;

                    //Para estatus de documento.
                    DibujarCuadro(5, y + 20, 570, 40);
                    // After y = y + 40 gives 380, the status line sits at 400, the top of the
                    // 40-point status box drawn just above.
                    imprimirTexto(10, y = y + 20, false, " ", "ESTATUS:", false, "IZQ", 470, 7);
                    // A cancellation date marks the payment as cancelled, and the cancellation
                    // seal is then printed 10 points lower.
                    if (rdDocto["Fcancelacionsat"].ToString() != "")
                    {
                        // Uses the overload without a size, so CANCELADO prints at the default
                        // size 10.
                        imprimirTexto(50, y, false, "CANCELADO", "", false, "IZQ", 470);
                        imprimirTexto(150, y, false
                            , rdDocto["Fcancelacionsat"].ToString(), "FECHA CANCELACION SAT:", false, "DERECHA", 470, 7);
                        imprimirTexto(10, y = y + 10, true, rdDocto["SELLOcancelacionsat"].ToString()
                            , "SELLO CANCELACION SAT:", false, "ARRIBA", 400, 7);
                    }
                    else
                    {
                        imprimirTexto(50, y, false, "OK", "", false, "IZQ", 470);
                    }
                }
                // Reached only when no step above threw, so a failed receipt leaves no file.
                guardarDocumentoPDF();
            }
            catch (Exception ex)
            {
                // Any uncaught drawing or conversion error lands here, and the document is not
                // saved.
                msgRespuesta = "Error al consultar datos de Pago para impresión.\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// Draws the watermark image configured in the imprimir_venta table and returns false only
        /// when nothing could be drawn.
        /// </summary>
        private bool ImprimirMarca()
        {
            try
            {
               using(DataTableReader dt = clsConexion.GetData("select * from imprimir_venta" +
                    " where campo like 'MARCA'").CreateDataReader())
                {
                    while (dt.Read())
                    {
                        // The flag must read exactly as bool.ToString gives it, "True"; any other
                        // text ends the search, returning true without drawing.
                        if (dt["imprimir"].ToString() != true.ToString())
                        {
                            return true;
                        }
                        //si se va a imprimir.
                        int x = 0;
                        int y = 0;

                        // Bad coordinates are reported, but drawing still happens at 0,0.
                        try
                        {
                            x = Convert.ToInt32(dt["x"]);
                            y = Convert.ToInt32(dt["Y"]);
                        }
                        catch (Exception ex)
                        {
                            msgRespuesta = "Error en coordenadas de MARCA. \r\n" + dt["x"].ToString()
                                + ", " + dt["y"].ToString() + ex.Message;
                        }

                        try
                        {
                            //primero el logotipo.
                            XImage logoMarca = XImage.FromGdiPlusImage(clsGlobales.Current.imagenMarcaAgua);
                            // The image is drawn at its pixel size, taken as points.
                            _graph.DrawImage(logoMarca, x, y
                                , logoMarca.PixelWidth, logoMarca.PixelHeight);

                            // The first row that draws successfully ends the search; a row that
                            // fails to draw lets the next matching row try.
                            return true;
                        }
                        catch (Exception ex)
                        {
                            msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error general al imprimir marca.\r\n" + ex.Message;
            }

            // Returned when no row matches or every attempt failed.
            return false;
        }

        /// <summary>
        /// Draws a 0.5-point black outline with no fill, so text drawn inside stays visible;
        /// coordinates are points from the page's top-left corner.
        /// </summary>
        private void DibujarCuadro(int X, double Y, int Ancho, int Alto)
        {
            XPen pen = new XPen(XColors.Black, .5);
            _graph.DrawRectangle(pen, X, Y, Ancho, Alto);
        }

        /// <summary>
        /// The logo is stretched to a square of Ancho points regardless of its aspect ratio.
        /// </summary>
        private bool ImprimirLogotipo(int X, int Y, int Ancho)
        {
            try
            {
                //primero el logotipo.
                XImage logoMarca = XImage.FromGdiPlusImage(clsGlobales.Current.imagenLogotipo);
                _graph.DrawImage(logoMarca, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir logotipo.\r\n" + ex.Message;
            }

            return false;
        }        

        /// <summary>
        /// Draws an optional label joined to a value at a point position with Tahoma at size
        /// Tamano; any failure goes to msgRespuesta.
        /// </summary>
        private void imprimirTexto(double x, double y, bool Multilinea, string Texto, string Etiketa,
            bool LimitarTamanoTexto, string AlineacionEtiketa, int Ancho, int Tamano)
        {
            try
            {
                XFont customFont = new XFont("Tahoma", Tamano, XFontStyleEx.Regular);

                //valida que si se puede limitar el texto, entonces lo hace.
                if ((LimitarTamanoTexto || Multilinea) && Texto != "")
                {
                    if (Multilinea)
                    {
                        // Converts the width in points into a character count for the wrapping
                        // helper.
                        double AnchoPuntos = ObtenerAnchoenLetras(Ancho, customFont, _graph);

                        if (AnchoPuntos <= 0)
                        {
                            // An Ancho of 0 gives a count of 0, so wrapping falls back to 50
                            // characters.
                            AnchoPuntos = 50;
                        }

                        Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(AnchoPuntos));
                    }
                    else
                    {
                        // Cuts the text to Ancho characters; shorter text throws and is reported
                        // by the catch.
                        Texto = Texto.Substring(0, Ancho);
                    }
                }
                //En este if formateamos el String unido.
                //Primero determinamos si en necesario el salto de linea.
                string textoUnido;
                // ARRIBA puts the label on its own line above the value; any other alignment,
                // including IZQ, DERECHA or empty, joins them with a space. With an empty label or
                // empty text only the text is drawn.
                if (Etiketa != "" && Texto != "")
                {
                    if (AlineacionEtiketa == "ARRIBA")
                    {
                        textoUnido = Etiketa + "\n" + Texto;
                    }
                    else
                    {
                        textoUnido = Etiketa + " " + Texto;
                    }
                }
                else
                {
                    textoUnido = Texto;
                }

                //ahora determinar tamaño del texto que saldra en el ticket.
                double alturaTexto = _graph.MeasureString(textoUnido, customFont).Height;
                double anchoTexto = _graph.MeasureString(textoUnido, customFont).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                XRect xrTextoUnido = new XRect(x, y, anchoTexto, alturaTexto);
                // XTextFormatter accepts only the top-left string format, so the rectangle's x and
                // y are the text's top-left corner.
                _tf.DrawString(textoUnido, customFont, XBrushes.Black, xrTextoUnido, XStringFormats.TopLeft);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
            }
        }

        /// <summary>
        /// Same as the sized overload, with font size 10.
        /// </summary>
        private void imprimirTexto(double x, double y, bool Multilinea, string Texto, string Etiketa,
            bool LimitarTamanoTexto, string AlineacionEtiketa, int Ancho)
        {
            imprimirTexto(x, y, Multilinea, Texto, Etiketa,
            LimitarTamanoTexto, AlineacionEtiketa, Ancho, 10);
        }

        /// <summary>
        /// Draws a QR square of Ancho points for the given UUID; returns false when the image
        /// cannot be built or drawn.
        /// </summary>
        private bool imprimirCBBPago(int X, double Y, int Ancho, string UUID)
        {
            //creando CBB.
            imgCBB = new clsCodigoBarras().crearQRDevX("?re=&rr=&tt=0000000000.000000&id=" + UUID);
            if (imgCBB == null)
            {
                msgRespuesta = "Error al generar CBB de pago.";
                return false;
            }

            try
            {
                XImage logoMarca = XImage.FromGdiPlusImage(imgCBB);
                _graph.DrawImage(logoMarca, X, Y, Ancho, Ancho);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al imprimir CBB de pago. " + ex.Message;
            }

            return false;
        }

        private bool guardarDocumentoPDF()
        {
            try
            {
                _documentoPDF.Info.Title = nombreArchivoDocumento;
                // The Pagos subfolder must already exist; a missing folder or a locked file is
                // caught below. For example, base D:\Rep gives D:\Rep\Pagos\PAGO_P000042.pdf.
                _documentoPDF.Save(rutaArchivo + "\\Pagos\\" + nombreArchivoDocumento);
                return true;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Finds how many "0" characters it takes to reach AnchoPuntos in the given font. For
        /// example, with zeros 4 points wide, 455 points gives 114, since 114 × 4 = 456 is the
        /// first width at or above 455. Zero or negative widths give 0.
        /// </summary>
        private int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string temp = "";
            double anchoReal = 0;

            while (AnchoPuntos > anchoReal)
            {
                temp = temp + "0";
                anchoReal = laGraph.MeasureString(temp, TipoLetra).Width;
            }

            return temp.Length;
        }

    }
}

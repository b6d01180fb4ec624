/*
 * Exports a list of movements, given as a DataTable, to an Excel workbook that repeats the
 * caller's filter values at the top. Rows 2 and 3 show the filters, row 5 the record count and the
 * total text, and row 6 a gray column header. From row 7 there is one row per DataTable row, with
 * the payment status turned into a label. The workbook is saved under the shared Reportes folder
 * with a timestamped name; the method returns that path, or "" with msgRespuesta set when anything
 * throws.
 */
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Data;
using System.Drawing;


namespace Telnevo.Articulos
{
    class clsRptMovimientos
    {
        
        /// <summary>
        /// Crea un reporte de movimientos en formato Excel y lo guarda en el archivo compartido
        /// </summary>
        /// <param name="dtResultados">Los movimientos que se desean exportar.</param>
        /// <returns>La ruta del archivo generado</returns>
        public string crearExcel(string fechaDe, string fechaA, string tipoMovimiento, string referencia, string idFactura, string idUsuario, string total, DataTable dtResultados, out string msgRespuesta)
        {
            // An empty message with a non-empty path means success.
            msgRespuesta = "";
            try
            {
                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                    int y = 1;
                    // The fixed sheet name fits within Excel's 31 character limit for sheet names.
                    var ws = wb.Worksheets.Add("Reporte de movimientos");

                    ws.Cell(y, 1).Style.Font.FontSize = 21;
                    ws.Cell(y, 1).Value = "Reporte de movimientos";
                    y++;
                    ws.Cell(y, 1).Value = "Del:";
                    ws.Range(y, 2, y, 3).Merge();
                    ws.Cell(y, 2).Value = fechaDe;
                    ws.Cell(y, 4).Value = "Al:";
                    ws.Range(y, 5, y, 6).Merge();
                    ws.Cell(y, 5).Value = fechaA;

                    ws.Cell(y, 7).Value = "Tipo movimiento:";
                    ws.Cell(y, 8).Value = tipoMovimiento;
                    y++;
                    ws.Cell(y, 1).Value = "Referencia:";
                    ws.Cell(y, 2).Value = referencia;

                    ws.Cell(y, 4).Value = "Id Factura:";
                    ws.Cell(y, 5).Value = idFactura;

                    ws.Cell(y, 7).Value = "Usuario:";
                    ws.Cell(y, 8).Value = idUsuario;

                    // Skips row 4 and places the summary in row 5.
                    y = y + 2;
                    // The count is the number of DataTable rows; the total is shown exactly as the
                    // caller passed it.
                    ws.Cell(y, 1).Value = "Total movimientos " + dtResultados.Rows.Count.ToString();
                    ws.Cell(y, 7).Value = "Total:";
                    ws.Cell(y, 8).Value = total;

                    y++;
                    
                    ws.Cell(y, 1).Value = "Id Movimiento:";
                    ws.Cell(y, 2).Value = Globales.clsGlobales.Current.n_Proveedor + ":";
                    ws.Cell(y, 3).Value = "Empresa destino:";
                    ws.Cell(y, 4).Value = "Tipo factura:";
                    ws.Cell(y, 5).Value = "Moneda:";
                    ws.Cell(y, 6).Value = "Referencia:";
                    ws.Cell(y, 7).Value = "Tipo movimiento:";
                    ws.Range(y, 8, y, 9).Merge();
                    ws.Cell(y, 8).Value = "Fecha alta:";
                    ws.Cell(y, 10).Value = "Usuario alta:";
                    ws.Cell(y, 11).Value = "Notas:";
                    ws.Cell(y, 12).Value = "Id Factura:";
                    ws.Cell(y, 13).Value = "Total:";
                    ws.Cell(y, 14).Value = "Estatus:";

                    ws.Range(y, 1, y, 14).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Gray;

                    y++;

                    // Columns are read by name; a missing column throws and ends in the catch, and
                    // no file is saved.
                    foreach (System.Data.DataRow r in dtResultados.Rows)
                    {
                        // The id cell is typed as text so the id is kept as written.
                        ws.Cell(y, 1).DataType = ClosedXML.Excel.XLDataType.Text;
                        ws.Cell(y, 1).Value = r["id"].ToString();
                        ws.Cell(y, 2).Value = r["nombreProv"].ToString();
                        ws.Cell(y, 3).Value = r["empresaDestino"].ToString();
                        ws.Cell(y, 4).Value = r["tipoDocto"].ToString();
                        ws.Cell(y, 5).Value = r["moneda"].ToString();
                        ws.Cell(y, 6).Value = r["referencia"].ToString();
                        ws.Cell(y, 7).Value = r["tipo"].ToString();
                        ws.Range(y, 8, y, 9).Merge();
                        ws.Cell(y, 8).Value = r["fAlta"].ToString();
                        ws.Cell(y, 10).Value = r["uAlta"].ToString();
                        ws.Cell(y, 11).Value = r["notas"].ToString();
                        ws.Cell(y, 12).Value = r["idFactura"].ToString();
                        ws.Cell(y, 13).Value = r["total"].ToString();
                        
                        // The status is compared with "TRUE" ignoring case, so a boolean true
                        // prints PAGADO, and any other value, including an empty one, prints
                        // PENDIENTE.
                        if (r["estatusPago"].ToString().ToUpper() == "TRUE")
                            ws.Cell(y, 14).Value = "PAGADO";
                        else
                            ws.Cell(y, 14).Value = "PENDIENTE";

                        y++;
                    }


                    y++;

                    

                    //guardando los archivos
                    string rutaArchivo = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\Reportes\\" + "rptMovimientos" + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
                    // The name carries the current time to the second, so exports made at
                    // different times get different files.
                    wb.SaveAs(rutaArchivo);
                    return rutaArchivo;
                }
            }
            catch (Exception ex)
            {
                // The message carries the exception text; the method then returns "".
                msgRespuesta = "No se pudo crear excel. " + ex.Message;
            }
            return "";
        }
    }
}

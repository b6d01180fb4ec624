/*
 * Exports one goods movement to an Excel workbook with ClosedXML and saves it under the shared
 * reports folder. The overload that takes an id loads the movement through clsMovimientoMercancia.
 * Both lighter overloads build a timestamped file name and delegate to the overload that takes a
 * model and a path, which writes the whole sheet. That overload places a title, a header block,
 * the notes and then one row per detail line.
 */
using ClosedXML.Excel;
using Telnevo.Globales;
using System;

namespace Telnevo.Movimientos
{
    class clsExportarMovimientoMercancia
    {
        /// <summary>
        /// The name is the shared folder plus \Reportes\rptMov plus the current time. In the
        /// format, "yyy" gives at least three year digits and "hh" is the 12-hour hour.
        /// </summary>
        string obtenerNombreArchivo()
        {
            return clsGlobales.Current.rutaArchivosCompartidos + @"\Reportes\rptMov" + DateTime.Now.ToString("yyyMMddhhmmss") + ".xlsx";
        }

        public string crearExcel(string idMovimiento, out string msgRespuesta)
        {
            mdlMovimientoMercancia movimiento = new clsMovimientoMercancia().cargarmovimiento(idMovimiento);
            if (movimiento == null)
            {
                msgRespuesta = "No se pudo consultar movimiento " + idMovimiento;
                return null;
            }

            // The path is returned whether or not the export worked, so the caller has to read
            // msgRespuesta to know if the file was written.
            string nombreArchivo = obtenerNombreArchivo();
            if (crearExcel(movimiento, nombreArchivo))
            {
                msgRespuesta = "Operación satisfactoria.";
            }
            else
            {
                msgRespuesta = "No se pudo exportar a excel.";
            }

            return nombreArchivo;
        }

        /// <summary>
        /// Ignores the bool result and returns only the generated path.
        /// </summary>
        public string crearExcel(mdlMovimientoMercancia mov)
        {
            string nombreArchivo = obtenerNombreArchivo();
            crearExcel(mov, nombreArchivo);
            return nombreArchivo;
        }

        /// <summary>
        /// Layout: row 1 title, row 2 orange labels each followed by its value across columns 1 to
        /// 11, row 3 notes, row 4 blank, row 5 column headers, and detail lines from row 6. Returns
        /// true after saving, and any exception from ClosedXML propagates to the caller.
        /// </summary>
        public bool crearExcel(mdlMovimientoMercancia mov, string nombreArchivo)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                int currentRow = 1;

                var ws = wb.Worksheets.Add("Movimiento de " + clsGlobales.Current.N_Articulo);

                ws.Cell(currentRow, 1).Style.Font.FontSize = 21;
                ws.Cell(currentRow, 1).Value = "Movimiento de " + clsGlobales.Current.N_Articulo;
                currentRow++;

                ws.Cell(currentRow, 1).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 1).Value = "Id Movimiento:";
                ws.Cell(currentRow, 2).Value = mov.idMovimiento;

                ws.Cell(currentRow, 3).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 3).Value = "Tipo:";
                ws.Cell(currentRow, 4).Value = mov.tipo;

                ws.Cell(currentRow, 5).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 5).Value = "Referencia:";
                ws.Cell(currentRow, 6).Value = mov.referencia;
                // Merges columns 8 and 9 on the header row so the creation date in column 8 spans
                // two cells.
                ws.Range(currentRow, 8, currentRow, 9).Merge();

                ws.Cell(currentRow, 7).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 7).Value = "Fecha alta:";
                ws.Cell(currentRow, 8).Value = mov.fechaAlta;

                ws.Cell(currentRow, 10).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 10).Value = "Usuario:";
                ws.Cell(currentRow, 11).Value = mov.usuarioAlta;
                currentRow++;

                ws.Range(currentRow, 2, currentRow, 3).Merge();
                ws.Cell(currentRow, 1).Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Cell(currentRow, 1).Value = "Notas:";
                ws.Cell(currentRow, 2).Value = mov.notas;
                // Adds two to leave row 4 blank, so the column headers land on row 5.
                currentRow = currentRow + 2;

                ws.Range(currentRow, 1, currentRow, 8).Style.Fill.BackgroundColor =
                    XLColor.Orange;
                ws.Cell(currentRow, 1).Value = "Cantidad:";
                ws.Cell(currentRow, 2).Value = "Código:";
                ws.Cell(currentRow, 3).Value = "Unidad:";
                ws.Cell(currentRow, 4).Value = "Descripción:";
                ws.Range(currentRow, 4, currentRow, 5).Merge();
                ws.Cell(currentRow, 6).Value = "Serie:";
                ws.Cell(currentRow, 7).Value = "Notas:";
                currentRow++;

                //formato celda dinámica
                ws.Column(2).Cells(6, mov.detalle.Count + 7).SetDataType(XLDataType.Text);
                // Detail lines start at row 6, matching the text formatting set on column 2 above.
                // Each code cell is also stored as text, so a code like "007" keeps its leading
                // zeros.
                foreach (mdlDetalleMovimientoMercancia det in mov.detalle)
                {
                    ws.Range(currentRow, 4, currentRow, 5).Merge();
                    // Quantities use the global quantity mask as their number format.
                    ws.Cell(currentRow, 1).Style.NumberFormat.Format = clsGlobales.Current.s_MascaraCantidad;
                    ws.Cell(currentRow, 1).Value = det.cantidad;
                    ws.Cell(currentRow, 2).SetDataType(XLDataType.Text).SetValue(det.codigoArticulo.ToString());
                    ws.Cell(currentRow, 3).Value = det.unidad;
                    ws.Range(currentRow, 4, currentRow, 5).Merge();
                    ws.Cell(currentRow, 4).Value = det.descripcion;
                    ws.Cell(currentRow, 6).Value = det.serie;
                    ws.Range(currentRow, 7, currentRow, 8).Merge();
                    ws.Cell(currentRow, 7).Value = det.notas;
                    currentRow++;
                }
                currentRow++;

                // SaveAs writes to the full path, so the Reportes folder must already exist.
                wb.SaveAs(nombreArchivo);
            }

            return true;
        }
    }
}

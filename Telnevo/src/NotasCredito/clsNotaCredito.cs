/*
 * Credit notes in tblNotasCredito are linked to UUIDs stored in tblRelacionesNotasCredito, keyed
 * by series and numeric note id. clsNotaCredito reads a note's relation type and stamped flag,
 * clsRelacionNotaCredito loads, inserts, updates and deletes relation rows, and
 * clsRptDocumentosRelacionadosNotaCredito draws one note's related UUIDs on a one-page PDF saved
 * under the company reports folder. SQL is built as text, with textoSql doubling single quotes and
 * numeroSql reducing ids to a parsed long or "0". Results come back as a bool, a value or null,
 * while a message property (msgRespuesta or respuesta) holds the reason for callers to read
 * afterwards.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace Telnevo.NotasCredito
{
    /// <summary>
    /// Reads single columns of one credit note row, located by series and id, and reports the
    /// outcome in msgRespuesta.
    /// </summary>
    class clsNotaCredito
    {
        /// <summary>
        /// Only esTimbrado clears this first, so after obtenerTipoRelacion succeeds it still holds
        /// whatever an earlier call left.
        /// </summary>
        public string msgRespuesta { get; set; }
        private void limpiarRespuesta()
        {
            msgRespuesta = "";
        }
        /// <summary>
        /// Returns the first matching row's tipoRelacion as text, "" when no row matches, and null
        /// with msgRespuesta set when the query throws, so callers can tell "not found" from
        /// "failed". Example: id "12x" fails to parse, numeroSql gives "0" and the query looks for
        /// id = 0.
        /// </summary>
        public string obtenerTipoRelacion(string laSerieNotaCredito, string elIdNotaCredito)
        {
            
            // The series is compared with like, so any % or _ inside it acts as a wildcard rather
            // than a literal character.
            string CommandoEncontrarCombinacion = "select tipoRelacion from tblNotasCredito where serie like '" + clsRelacionNotaCredito.textoSql(laSerieNotaCredito) + "' and id = " + clsRelacionNotaCredito.numeroSql(elIdNotaCredito);
            try
            {
                //Iniciamos Consulta
                using (DataTableReader readerConsulta = new DataTableReader(clsConexion.GetData(CommandoEncontrarCombinacion)))
                {
                    // The return inside the loop means only the first row is read.
                    while (readerConsulta.Read())
                    {

                        return readerConsulta["tipoRelacion"].ToString();
                    }
                }
            }
            catch
            {
                msgRespuesta = "Error general al consultar tipo de relación";
                return null;
            }
            return "";
        }
        /// <summary>
        /// Returns true at the first row whose timbrado text is "True". No row sets "No se
        /// encuentra registro." and returns false, and a query exception stores its message and
        /// returns false. A row that exists but is not stamped returns false with msgRespuesta left
        /// empty.
        /// </summary>
        public bool esTimbrado(string laSerieNotaCredito, string elIdNotaCredito)
        {
            limpiarRespuesta();
            bool retorno = false;
            string CommandoEncontrarCombinacion = "select timbrado from tblNotasCredito where serie like '" + clsRelacionNotaCredito.textoSql(laSerieNotaCredito) + "' and id = " + clsRelacionNotaCredito.numeroSql(elIdNotaCredito);
            try
            {
                //Iniciamos Consulta
                using (DataTableReader readerConsulta = new DataTableReader(clsConexion.GetData(CommandoEncontrarCombinacion)))
                {
                    // This only sets the message; the loop below then finds no rows and the method
                    // falls through to false.
                    if(readerConsulta.HasRows == false)
                    {
                        msgRespuesta = "No se encuentra registro.";
                    }
                    while (readerConsulta.Read())
                    {
                        // A boolean column reaches here as a bool whose ToString gives "True"; any
                        // other representation, such as 1 or "true", does not match.
                        if (readerConsulta["timbrado"].ToString() == "True")
                        {
                            msgRespuesta = "Es timbrado";
                            return true;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                msgRespuesta = ex.Message;
            }
            return retorno;
        }
    }
    /// <summary>
    /// Holds one relation row: uuid, series, note id, creating user and creation date.
    /// cargarRegistro fills these properties, guardarNuevo inserts them, and guardarModificado uses
    /// uuid, series and id as the key of the row to change, so they must be loaded or set before
    /// those calls.
    /// </summary>
    class clsRelacionNotaCredito
    {
        public string uuid{ get; set; }
        public string serieNotaCredito { get; set; }
        public string idNotaCredito { get; set; }
        public string uAlta { get; set; }
        public string fAlta { get; set; }
        /// <summary>
        /// Message from the last operation that sets it; not every method writes it.
        /// </summary>
        public string respuesta { get; set; }
        #region "metodos"
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes "".
        /// Example: O'Neil becomes O''Neil.
        /// </summary>
        internal static string textoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
        /// <summary>
        /// Gives the parsed long as text or "0". Example: " 42 " becomes "42" because surrounding
        /// spaces are accepted, while "4.2", "" and null all become "0".
        /// </summary>
        internal static string numeroSql(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "0";
        }
        /// <summary>
        /// Clears every property through limpiar first, so after a miss they are all empty. On a
        /// match it copies the first row and returns true. There is no catch here, so a query
        /// exception reaches the caller.
        /// </summary>
        public bool cargarRegistro(string laserieNotaCredito, string elidNotaCredito, string elUUID)
        {
            limpiar();
            string CommandoConsultar = "select * from tblRelacionesNotasCredito where serieNotaCredito like '" + textoSql(laserieNotaCredito) + "' and idNotaCredito = " + numeroSql(elidNotaCredito) + " and uuid like '" + textoSql(elUUID) + "'";

            //Iniciamos Consulta
            using (DataTableReader readerConsulta = new DataTableReader(clsConexion.GetData(CommandoConsultar)))
            {
                if(readerConsulta.HasRows == false)
                {
                    respuesta = "No se encuentra registro " + elUUID;
                    return false;
                }

                while (readerConsulta.Read())
                {
                    uuid = readerConsulta["uuid"].ToString();
                    idNotaCredito = readerConsulta["idNotaCredito"].ToString();
                    serieNotaCredito = readerConsulta["serieNotaCredito"].ToString();
                    fAlta = readerConsulta["fAlta"].ToString();
                    uAlta = readerConsulta["uAlta"].ToString();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns every relation row of one note, or null with respuesta set when there are none
        /// or the query throws. crearPDF reads the uuid column of this table.
        /// </summary>
        public DataTable cargarRegistros(string laserieNotaCredito, string elidNotaCredito)
        {
            string CommandoConsultar = "select * from tblRelacionesNotasCredito where serieNotaCredito like '" + textoSql(laserieNotaCredito) + "' and idNotaCredito = " + numeroSql(elidNotaCredito);
            try
            {
                using(DataTable dt = clsConexion.GetData(CommandoConsultar))
                {
                    if(dt.Rows.Count == 0)
                    {
                        respuesta = "No se encuentra registros.";
                        return null;
                    }
                    return dt;
                }
            }
            catch
            {
                respuesta = "Error general al consultar registros.";
                return null;
            }
        }
        private void limpiar()
        {
            respuesta = "";
            serieNotaCredito = "";
            idNotaCredito = "";
            uuid = "";
            fAlta = "";
            uAlta = "";
        }
        /// <summary>
        /// True when a row matches all three values. A query exception stores its message and
        /// returns false, the same result as no match, so guardarNuevo goes on to attempt the
        /// insert.
        /// </summary>
        public bool existeRegistro(string elUUID, string laserieNotaCredito, string elidNotaCredito)
        { 
            bool retorno = false;
            string CommandoEncontrarCombinacion = "select uuid from tblRelacionesNotasCredito where uuid like '" + textoSql(elUUID) + "' and serieNotaCredito like '" + textoSql(laserieNotaCredito) + "' and idNotaCredito = " + numeroSql(elidNotaCredito);
            try
            {                
                //Iniciamos Consulta
                using (DataTableReader readerConsulta = new DataTableReader(clsConexion.GetData(CommandoEncontrarCombinacion)))
                {

                    while (readerConsulta.Read())
                    {
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                respuesta = ex.Message;
            }
            return retorno;
        }
        /// <summary>
        /// Inserts the current properties, with idUsuario as uAlta and the database's current time
        /// as fAlta. An existing row with the same uuid, series and id is refused with respuesta
        /// set.
        /// </summary>
        public bool guardarNuevo(int idUsuario)
        {
            if(existeRegistro(uuid, serieNotaCredito, idNotaCredito))
            {
                respuesta = "Ya existe registro " + uuid;
                return false;
            }
            string CommandoAgregar = "insert into tblRelacionesNotasCredito(uuid, serieNotaCredito, idNotaCredito, uAlta, fAlta) values ('" + textoSql(uuid) + "','" + textoSql(serieNotaCredito) + "'," + numeroSql(idNotaCredito) + "," + idUsuario.ToString();
            // The current-time function depends on the engine: now() for MS Access, getdate()
            // otherwise. Each branch also closes the values list.
            if(clsConexion.miConexion.controlador == "MS Access")
            {
                CommandoAgregar += ",now())";
            }
            else
            {
                CommandoAgregar += ",getdate())";
            }
            if(clsConexion.EjecutarComando(CommandoAgregar,true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }            
            
        }
        /// <summary>
        /// Replaces the uuid of the row keyed by the current uuid, series and id properties. The
        /// duplicate check runs only when the uuid differs ignoring case, so a change of case alone
        /// is written without it. Both uuid and nuevoUUID must be non-null, since both are
        /// upper-cased.
        /// </summary>
        public bool guardarModificado(string nuevoUUID, string nuevoTipo)
        {
            if(uuid.ToUpper() != nuevoUUID.ToUpper())
            {
                if(existeRegistro(nuevoUUID, serieNotaCredito, idNotaCredito))
                {
                    respuesta = "Ya existe registro " + nuevoUUID;
                    return false;
                }
            }
            // The uuid property is not updated after success, so the object still holds the old
            // value as its key.
            string CommandoActualizar = "update tblRelacionesNotasCredito set uuid = '" + textoSql(nuevoUUID) + "' where uuid like '"+ textoSql(uuid) + "' and serieNotaCredito like '" + textoSql(serieNotaCredito) + "' and idNotaCredito = " + numeroSql(idNotaCredito);

            if (clsConexion.EjecutarComando(CommandoActualizar, true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }
            
        }
        /// <summary>
        /// Removes every relation of the note named by the serieNotaCredito and idNotaCredito
        /// properties.
        /// </summary>
        private bool eliminarRegistros()
        {
            string CommandoEliminar = "delete from tblRelacionesNotasCredito where serieNotaCredito like '" + textoSql(serieNotaCredito) + "' and idNotaCredito = " + numeroSql(idNotaCredito);
            return clsConexion.EjecutarComando(CommandoEliminar, false);
        }
        /// <summary>
        /// Deletes one relation using the parameters rather than the properties, and leaves
        /// respuesta untouched.
        /// </summary>
        public bool eliminarRegistro(string elValor, string laserieNotaCredito, string elidNotaCredito)
        {
            string CommandoEliminar = "delete from tblRelacionesNotasCredito where uuid like '" + textoSql(elValor) + "' and serieNotaCredito like '" + textoSql(laserieNotaCredito) + "' and idNotaCredito = " + numeroSql(elidNotaCredito);
            return clsConexion.EjecutarComando(CommandoEliminar, true);
        }
        /// <summary>
        /// Writes the relation type onto the credit note row in tblNotasCredito, which is the value
        /// clsNotaCredito.obtenerTipoRelacion reads back.
        /// </summary>
        public bool guardarTipoRelacion(string elTipoRelacion, string laserieNotaCredito, string elidNotaCredito)
        {
            string CommandoActualizar = "update tblNotasCredito set tipoRelacion = '" + textoSql(elTipoRelacion) + "' where serie like '" + textoSql(laserieNotaCredito) + "' and id = " + numeroSql(elidNotaCredito);

            if (clsConexion.EjecutarComando(CommandoActualizar, true))
            {
                respuesta = "Operación satisfactoria";
                return true;
            }
            else
            {
                respuesta = "No se pudo realizar operación";
                return false;
            }

        }
        #endregion
    }
    /// <summary>
    /// Builds the related-documents report of one credit note as a PDF and can open the saved file.
    /// </summary>
    public class clsRptDocumentosRelacionadosNotaCredito
    {
        #region "variables"
        /// <summary>
        /// Path of the last report, set by crearPDF and opened by the parameterless abrirPDF.
        /// </summary>
        public string nombreArchivo = "";
        /// <summary>
        /// These PDF objects are static, so all instances share one document, page, graphics,
        /// formatter and font. crearPDF replaces all of them, so each report starts on a blank
        /// page.
        /// </summary>
        private static PdfSharp.Pdf.PdfDocument _documentoPDF = new PdfDocument();
        private static PdfSharp.Pdf.PdfPage _paginaPDF = _documentoPDF.AddPage();
        private static PdfSharp.Drawing.XGraphics _graph = PdfSharp.Drawing.XGraphics.FromPdfPage(_paginaPDF);
        private static PdfSharp.Drawing.Layout.XTextFormatter _tf = new PdfSharp.Drawing.Layout.XTextFormatter(_graph);
        private static PdfSharp.Drawing.XFont _Font = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Regular);
        #endregion
        #region "metodos"
        public void abrirPDF()
        {
            abrirPDF(nombreArchivo);
        }
        /// <summary>
        /// Starts the file through Process.Start. Any exception, such as a missing file or no
        /// program to open it, is swallowed.
        /// </summary>
        public void abrirPDF(string archivo)
        {
            try
            {
                Process.Start(archivo);
            }
            catch
            { }
        }
        /// <summary>
        /// Draws a text whose top-left corner is at X,Y, with an optional label. Multilinea wraps
        /// the text to a width in characters, and LimitarTamanoTexto cuts it to ancho characters. A
        /// label with "ARRIBA" goes on its own line above the text; otherwise it is prefixed with a
        /// space, for example "Total" and "15" give "Total 15". An empty text drops the label. Any
        /// exception is swallowed, leaving nothing drawn.
        /// </summary>
        private void Preparar_Impresion(double X, double Y, XFont LaLetra, Boolean Multilinea, string Texto, bool etiketa, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int ancho)
        {

            try
            {
                double LaAltura = 0;
                double LaAnchura = 0;
                if (LimitarTamanoTexto | Multilinea)
                {
                    if (Texto != "")
                    {
                        if (Multilinea)
                        {
                            // ancho is taken as points and turned into a character count. A zero
                            // width yields 0 characters, which falls back to 50.
                            double elAncho = ObtenerAnchoenLetras(ancho, LaLetra, _graph);
                            if (elAncho <= 0) { elAncho = 50; }
                            Texto = clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(elAncho));
                        }
                        else
                        {
                            // The text must be at least ancho characters long; a shorter one
                            // throws here and the catch below draws nothing.
                            Texto = Texto.Substring(0, ancho);
                        }
                    }

                }
                string hh;
                if (etiketa)
                {
                    if (Texto != "")
                    {
                        if (AlineacionEtiketa == "ARRIBA")
                        {
                            hh = Texto;
                            // Y moves down by the label's height, so the text is drawn beneath the
                            // label.
                            LaAltura = _graph.MeasureString(Etiketa, LaLetra).Height;
                            LaAnchura = _graph.MeasureString(Etiketa, LaLetra).Width;
                            _tf.Alignment = XParagraphAlignment.Justify;
                            XRect nuevorecorte = new XRect(X, Y, LaAnchura, LaAltura);
                            _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, nuevorecorte, XStringFormats.TopLeft);
                            Y = Y + LaAltura;
                        }
                        else
                        {
                            hh = Etiketa + " " + Texto;
                        }
                    }
                    else
                    {
                        hh = Texto;
                    }
                }
                else
                {
                    hh = Texto;
                }
                // The rectangle is exactly the measured size of the text, with X,Y as its top-left
                // corner.
                LaAltura = _graph.MeasureString(hh, LaLetra).Height;
                LaAnchura = _graph.MeasureString(hh, LaLetra).Width;
                _tf.Alignment = XParagraphAlignment.Justify;
                {
                    XRect nuevorecorte = new XRect(X, Y, LaAnchura, LaAltura);
                    _tf.DrawString(hh, LaLetra, XBrushes.Black, nuevorecorte, XStringFormats.TopLeft);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Counts how many "0" characters it takes for the measured width to reach AnchoPuntos, so
        /// the result can exceed the space by one character. Example: at 5 points per character and
        /// 12 points, the widths are 5, 10 and 15, so it returns 3. A width of zero or less returns
        /// 0.
        /// </summary>
        public int ObtenerAnchoenLetras(double AnchoPuntos, XFont TipoLetra, XGraphics laGraph)
        {
            string ASTERISCOS = "";
            double hh = 0;
            while (AnchoPuntos > hh)
            {
                ASTERISCOS += "0";
                hh = laGraph.MeasureString(ASTERISCOS, TipoLetra).Width;
            }
            return ASTERISCOS.Length;
        }
        /// <summary>
        /// Right-aligns the amount so that it ends at X. The label starts 140 points left of X.
        /// Example: X = 500 and an amount 30 points wide put the amount at 470 and the label at
        /// 360.
        /// </summary>
        private void ImprimirMonto(double X, double Y, string Monto, bool etiketar, string Etiketa, XFont LaLetra)
        {
            double LaAltura = _graph.MeasureString(Monto, LaLetra).Height;
            double LaAnchura = _graph.MeasureString(Monto, LaLetra).Width;
            double LaX = X - LaAnchura;
            XRect nuevorecorte = new XRect(LaX, Y, LaAnchura, LaAltura);

            _tf.Alignment = XParagraphAlignment.Justify;
            _tf.DrawString(Monto, LaLetra, XBrushes.Black, nuevorecorte, XStringFormats.TopLeft);
            if (etiketar)
            {
                LaAltura = _graph.MeasureString(Etiketa, LaLetra).Height;
                LaAnchura = _graph.MeasureString(Etiketa, LaLetra).Width;
                X = X - 140;
                nuevorecorte = new XRect(X, Y, LaAnchura, LaAltura);
                _tf.Alignment = XParagraphAlignment.Left;
                _tf.DrawString(Etiketa, LaLetra, XBrushes.Black, nuevorecorte, XStringFormats.TopLeft);
            }
        }
        /// <summary>
        /// Resets the shared PDF objects, draws the header, the note line and one UUID per row 10
        /// points apart, then saves. It returns true once the file is written and false if saving
        /// throws; nombreArchivo is set to the attempted path either way. All rows go on the single
        /// page created here.
        /// </summary>
        public bool crearPDF(mdlNotaCredito laNotaCredito)
        {
            _documentoPDF = new PdfDocument();
            _paginaPDF = _documentoPDF.AddPage();
            _graph = XGraphics.FromPdfPage(_paginaPDF);
            _tf = new XTextFormatter(_graph);
            _Font = new XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Regular);

           
            double Y = 10;
            // The header starts at 10 and returns 50, and the 10 added next puts the note line at
            // Y = 60.
            Y = imprimirEncabezadoPDF(Y);
            Y += 10;
            string fechasistema = System.DateTime.Today.ToString("dd/MM/yyyy");

            Preparar_Impresion(10, Y, _Font, false, "NotaCredito " + laNotaCredito.Serie + laNotaCredito.idNotaCredito, false, "", false, "IZQ", 0);
            Preparar_Impresion(100, Y, _Font, false, "Tipo de relación " + laNotaCredito.tipoRelacion, false, "", false, "IZQ", 0);
            Y += 20;
            // An alpha of 70 makes this a translucent black rule from x 10 to 500.
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y, 500, Y);
            Preparar_Impresion(10, Y, _Font, false, "UUID ", false, "", false, "IZQ", 0);
            Y += 10;
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y, 500, Y);

            int totalregistros = 0;
            // A null result, meaning no rows or a failed query, leaves the count at 0, and the
            // report then shows "0 registro(s)".
            DataTable registros = new clsRelacionNotaCredito().cargarRegistros(laNotaCredito.Serie, laNotaCredito.idNotaCredito);
            if (registros != null)
            {
                using (DataTableReader reader = new DataTableReader(registros))
                {
                    while (reader.Read())
                    {
                        Preparar_Impresion(10, Y, _Font, false, reader["uuid"].ToString(), false, "", false, "IZQ", 0);
                        Y += 10;
                        totalregistros++;
                    }
                }
            }
            _graph.DrawLine(new XPen(XColor.FromArgb(70, 0, 0, 0), 1), 10, Y, 500, Y);
            Preparar_Impresion(10, Y, _Font, false,totalregistros.ToString()+ " registro(s)", false, "", false, "IZQ", 0);

            try
            {
                
                // The name joins the company folder, Reportes, the series and id, and a timestamp.
                // If that folder is missing, Save throws and the method returns false.
                this.nombreArchivo = clsGlobales.Current.rutaArchivosEmpresa + "\\Reportes\\rptRelacionadosNotaCredito" + laNotaCredito.Serie + laNotaCredito.idNotaCredito + "-" + DateTime.Now.ToString("yyyMMddhhmmss") + ".pdf";
                _documentoPDF.Info.Title = "Reporte documentos relacionados de Nota crédito";
                _documentoPDF.Save(this.nombreArchivo);
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Prints the page count at x 550 and the current date and time at x 300, both fixed at y
        /// 10, then the title at YActual. It returns YActual + 40. crearPDF passes 10, so all three
        /// texts share the top line.
        /// </summary>
        private double imprimirEncabezadoPDF(double YActual)
        {
            Preparar_Impresion(550, 10, _Font, false, "" + _documentoPDF.PageCount, false, "", false, "IZQ", 0);
            Preparar_Impresion(300, 10, _Font, false, DateTime.Now.ToString(), false, "", false, "IZQ", 0);

            Preparar_Impresion(10, YActual, _Font, false, "Reporte de documentos relacionados de Nota crédito.", false, "", false, "IZQ", 0);
            YActual += 10;

            YActual += 10;
            YActual += 20;

            return YActual;
        }
        #endregion
    }
    /// <summary>
    /// Flat carrier of a credit note's columns. The report here reads only Serie, idNotaCredito and
    /// tipoRelacion.
    /// </summary>
    public class mdlNotaCredito
    {
        public string idNotaCredito { get; set; }
        public DateTime FechaA { get; set; }
        public int IdempleadoA { get; set; }
        public string referencia { get; set; }
        public string Notas { get; set; }
        public long idcliente { get; set; }
        public decimal Total { get; set; }
        public DateTime FechaB { get; set; }
        public int IdempleadoB { get; set; }
        public bool Baja { get; set; }
        public DateTime fechar { get; set; }
        public decimal tc { get; set; }
        public decimal interes_m { get; set; }
        public int impresiones { get; set; }
        public string moneda { get; set; }
        public string nombre { get; set; }
        public string telefono { get; set; }
        public string rfc { get; set; }
        public string calle { get; set; }
        public string numero { get; set; }
        public string colonia { get; set; }
        public string ciudad { get; set; }
        public string estado { get; set; }
        public string pais { get; set; }
        public string codpostal { get; set; }
        public string precio { get; set; }
        public bool REVISADO { get; set; }
        public DateTime FECHAREV { get; set; }
        public int IDEMPLEADOR { get; set; }
        public int IDCOTIZACION { get; set; }
        public decimal DESCPP { get; set; }
        public DateTime FECHAD { get; set; }
        public decimal DESCCREDITO { get; set; }
        public int CAJA { get; set; }
        public DateTime FechaV { get; set; }
        public string NIT { get; set; }
        public string CBB { get; set; }
        public string Serie { get; set; }
        public string Aprobacion { get; set; }
        public string F_Aprobacion { get; set; }
        public string leyenda1 { get; set; }
        public string leyenda2 { get; set; }
        public string leyenda3 { get; set; }
        public string leyenda4 { get; set; }
        public string LugarExp { get; set; }
        public string email { get; set; }
        public string idventa { get; set; }
        public decimal IVARetenido { get; set; }
        public decimal MontoRetenido { get; set; }
        public decimal totalivaretenido { get; set; }
        public decimal totalivaacreditable { get; set; }
        public string giro { get; set; }
        public string ordencompra { get; set; }
        public string formapago { get; set; }
        public string CONTACTO { get; set; }
        public int IDVENDEDOR { get; set; }
        public string metodopago { get; set; }
        public bool timbrado { get; set; }
        public string uuid { get; set; }
        public string certificadosat { get; set; }
        public string sellocfdi { get; set; }
        public string sellosat { get; set; }
        public string certificadocsd { get; set; }
        public string cadenasat { get; set; }
        public string fcertificadosat { get; set; }
        public string xml { get; set; }
        public string SelloCancelacionSAT { get; set; }
        public string fCancelacionSAT { get; set; }
        public int uTimbra { get; set; }
        public string uuidCancelacion { get; set; }
        public string SelloCancelacion { get; set; }
        public string FechaCancelacion { get; set; }
        public decimal totalivaacreditable2 { get; set; }
        public string catalogocte { get; set; }
        public decimal isr { get; set; }
        public int idDevolucion { get; set; }
        public string numCtaPago { get; set; }
        public string condiciones { get; set; }
        public string usoCFDI { get; set; }
        public string cpExpedicion { get; set; }
        public decimal totalISR { get; set; }
        public decimal totalDescuento { get; set; }
        public string mascaraTotales { get; set; }
        public string mascaraMoneda { get; set; }
        public decimal totalBruto { get; set; }
        public int idFactura { get; set; }
        public string serieFactura { get; set; }
        public int  idCorte { get; set; }
        public string tipoRelacion { get; set; }
        public string fEjecucion { get; set; }
        public int uEjecucion { get; set; }
    }
}

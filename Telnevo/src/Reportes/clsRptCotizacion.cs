/*
 * Draws a quotation as PDF pages from two database sources: the cotizaciones header row with its
 * detalleCOTIZACION lines, and the imprimir_cotizacion layout table, whose rows give each field's
 * print flag, position, font and width. The header pass walks every layout row and dispatches on
 * its campo name. Detail and totals instead look up one layout row at a time through
 * Consultar_Campo, which leaves a font, rectangle, character limit and cursor in fields that the
 * caller draws with at once. Apart from the page footers, drawing targets the newest page through
 * _graph[paginaActual - 1] and the shared text formatter. LaCurrentY carries the row position from
 * one detail line to the next and across page breaks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Extensions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Filters;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Telnevo.Usuario;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace Telnevo.Reportes
{
   /// <summary>
   /// Builds one quotation PDF: init loads data and names the file, crearDocumentoPDF draws and
   /// saves. Errors are collected in msgRespuesta rather than thrown. Later messages overwrite
   /// earlier ones.
   /// </summary>
   public class clsRptCotizacion
   {
      /// <summary>
      /// Holds one XGraphics per page in page order. Pages are only added through agregarPagina, so
      /// imprimirPaginacion can index this list with the same index as the document's Pages.
      /// </summary>
      private List<XGraphics> _graph = new List<XGraphics>();
      /// <summary>
      /// Set by NombrarCotizacion from the quotation term and the zero-padded id. It is both the
      /// PDF title and the file name, so it stays unset when init fails before naming.
      /// </summary>
      public string nombreArchivoDocumento;
      /// <summary>
      /// Base folder given to init. The document is written to its Cotizaciones subfolder, joined
      /// with backslashes.
      /// </summary>
      public string rutaArchivo;
      /// <summary>
      /// Amount in words, wrapped in parentheses. imprimirTotales fills it, and the caller can read
      /// it after crearDocumentoPDF.
      /// </summary>
      public string totalenLetra;
      /// <summary>
      /// Public copy of the last amount printed among TOTAL1, TOTALPAGADO and TOTALPENDIENTE. It
      /// stays null when none of them is laid out to print.
      /// </summary>
      public string granTotal;
      /// <summary>
      /// Item-count sentence built for the CANT_TOTAL field during the header pass. It is rebuilt
      /// on each page's header pass.
      /// </summary>
      public string sumaArts;
      public string msgRespuesta;
      /// <summary>
      /// Created in init together with its first page. crearDocumentoPDF and guardarDocumentoPDF
      /// need init to have run first.
      /// </summary>
      private PdfDocument _documentoPDF;
      /// <summary>
      /// Reader over every imprimir_cotizacion row during the header pass. Preparar_Impresion,
      /// DibujarCuadro, ImprimirIDBarras and Imprimir_CBB read the row it is on, so they only make
      /// sense while that loop runs. The pass disposes the reader when it ends.
      /// </summary>
      private DataTableReader reader;
      /// <summary>
      /// Layout row found by the last Consultar_Campo call. ImprimirMontoRdCampo and
      /// prepararImpresionRdCampo read from it, so each must follow a Consultar_Campo for the field
      /// it is meant to draw. imprimirComponentes makes that lookup itself.
      /// </summary>
      private DataTableReader rdCampo;
      private XTextFormatter _tf;
      /// <summary>
      /// Detail lines of the quotation, loaded by ConsultarDetalleDocumento. The gross sum, the row
      /// loop in imprimirDetalleDocumento and the item counts all read them.
      /// </summary>
      private DataTable dtDetalle = new DataTable();
      /// <summary>
      /// Vertical cursor, in points, for detail rows. A fixed-position Consultar_Campo sets it to
      /// that field's y, and row heights, notes and components add to it.
      /// </summary>
      private double LaCurrentY;
      /// <summary>
      /// Height of the description drawn on the current detail row. It offsets the row's notes and
      /// is added to the cursor after them.
      /// </summary>
      private double ElAltoDescripcion;
      /// <summary>
      /// Character limit from the ancho column of the last layout row found by Consultar_Campo, or
      /// 50 when that value is zero or less. It cuts descriptions and unit text.
      /// </summary>
      private int numLetrasDescripcion;
      /// <summary>
      /// Cursor y at which the detail loop starts a new page, read from the CANTIDAD layout row's
      /// ancho. A value of zero turns paging off.
      /// </summary>
      private double limiteCrecimiento;
      /// <summary>
      /// Rectangle computed by Consultar_Campo for the next DrawString. The address and component
      /// drawing also overwrite it.
      /// </summary>
      private XRect xRectPosicion;
      /// <summary>
      /// Font built by Consultar_Campo, the two address methods or imprimirComponentes. A joined
      /// address part reuses whatever value it holds at that moment.
      /// </summary>
      private XFont xFontLetra;
      /// <summary>
      /// First address block, cached field by field from the CALLE, COLONIA, CIUDAD, ESTADO and
      /// PAIS layout rows and drawn by Imprimir_Direccion. A part without a layout row keeps its
      /// false and zero defaults and is skipped. The italic flags are stored, but the styles built
      /// from these fields combine only bold and underline.
      /// </summary>
      private bool ImprimirCalle;
      private bool ImprimirColonia;
      private bool ImprimirCiudad;
      private bool ImprimirEstado;
      private bool ImprimirPais;
      private int XCalle;
      private int XColonia;
      private int XCiudad;
      private int XEstado;
      private int XPais;
      private int YCalle;
      private int YColonia;
      private int YCiudad;
      private int YEstado;
      private int YPais;
      private string FontCalle;
      private string FontColonia;
      private string FontCiudad;
      private string FontEstado;
      private string FontPais;
      private int SizeCalle;
      private int SizeColonia;
      private int SizeCiudad;
      private int SizeEstado;
      private int SizePais;
      private bool BoldCalle;
      private bool ItalicCalle;
      private bool UnderlineCalle;
      private bool UnidoCalle;
      private bool BoldColonia;
      private bool ItalicColonia;
      private bool UnderlineColonia;
      private bool UnidoColonia;
      private bool BoldCiudad;
      private bool ItalicCiudad;
      private bool UnderlineCiudad;
      private bool UnidoCiudad;
      private bool BoldEstado;
      private bool ItalicEstado;
      private bool UnderlineEstado;
      private bool UnidoEstado;
      private bool BoldPais;
      private bool ItalicPais;
      private bool UnderlinePais;
      private bool UnidoPais;
      /// <summary>
      /// Second address block with the same meaning. It is filled from the CALLE2 to PAIS2 rows and
      /// drawn by Imprimir_Direccion2 from the same document columns.
      /// </summary>
      private bool ImprimirCalle2;
      private bool ImprimirColonia2;
      private bool ImprimirCiudad2;
      private bool ImprimirEstado2;
      private bool ImprimirPais2;
      private int XCalle2;
      private int XColonia2;
      private int XCiudad2;
      private int XEstado2;
      private int XPais2;
      private int YCalle2;
      private int YColonia2;
      private int YCiudad2;
      private int YEstado2;
      private int YPais2;
      private string FontCalle2;
      private string FontColonia2;
      private string FontCiudad2;
      private string FontEstado2;
      private string FontPais2;
      private int SizeCalle2;
      private int SizeColonia2;
      private int SizeCiudad2;
      private int SizeEstado2;
      private int SizePais2;
      private bool BoldCalle2;
      private bool ItalicCalle2;
      private bool UnderlineCalle2;
      private bool UnidoCalle2;
      private bool BoldColonia2;
      private bool ItalicColonia2;
      private bool UnderlineColonia2;
      private bool UnidoColonia2;
      private bool BoldCiudad2;
      private bool ItalicCiudad2;
      private bool UnderlineCiudad2;
      private bool UnidoCiudad2;
      private bool BoldEstado2;
      private bool ItalicEstado2;
      private bool UnderlineEstado2;
      private bool UnidoEstado2;
      private bool BoldPais2;
      private bool ItalicPais2;
      private bool UnderlinePais2;
      private bool UnidoPais2;
      /// <summary>
      /// Page most recently added. imprimirPaginacion reassigns it while walking all pages, which
      /// leaves it on the last one.
      /// </summary>
      private PdfPage _paginaPDF;
      /// <summary>
      /// One-based page counter, raised before each page's graphics are added, so paginaActual - 1
      /// indexes the current page in _graph.
      /// </summary>
      private int paginaActual;
      //VARIABLES
      private string operacion { get; set; }
      /// <summary>
      /// Carried from init into ConsultarDocumento and ConsultarDetalleDocumento. Neither query
      /// filters on it, so rows are selected by id alone.
      /// </summary>
      private string serieDocumento { get; set; }
      /// <summary>
      /// QR image built by Imprimir_CBB from the document's fiscal fields and held until it is
      /// drawn.
      /// </summary>
      private Image imgCBB { get; set; }
      /// <summary>
      /// Kept as text. ConsultarDocumento parses it as a long and NombrarCotizacion as an Int32. An
      /// id above Int32.MaxValue therefore passes the query, then throws while the file is being
      /// named, and init has no catch around that.
      /// </summary>
      private string idDocumento { get; set; }

      /// <summary>
      /// Uses the series and id that init stored. init calls it only for the two quotation
      /// operations.
      /// </summary>
      private bool ConsultarDocumento ()
      {
         return this.ConsultarDocumento (this.serieDocumento, this.idDocumento);
      }

      /// <summary>
      /// Returns true only when the header row exists and its detail loads. Every failure,
      /// including a query exception, returns false without writing msgRespuesta, so init reports
      /// failure with whatever message it already had.
      /// </summary>
      private bool ConsultarDocumento (string serie, string id)
      {
         long idNumerico;
         // A non-numeric id fails before any query is built.
         if (!long.TryParse (id, out idNumerico))
         {
            // Returns before any database access and leaves rdDocumento unchanged.
            return false;
         }

         // totalPendiente is computed in the query as total minus totalPagado. The id is
         // concatenated only after parsing as a long.
         string consulta = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + idNumerico.ToString ();

         try
         {
            // rdDocumento outlives this method. Later drawing reads the header row's columns from
            // it by name, and it is passed on as rdDocto.
            this.rdDocumento = new DataTableReader (clsConexion.GetData2 (consulta));
            // An id with no matching quotation skips the detail load and falls through to false.
            if (this.rdDocumento.HasRows)
            {
               // Only the first row is used, and the method returns on it. The reader stays
               // positioned on that row for every later field read.
               while (this.rdDocumento.Read ())
               {
                  return this.ConsultarDetalleDocumento (serie, id);
               }
            }
         }
         catch
         {
         }

         return false;
      }
      /// <summary>
      /// Loads the quotation lines into dtDetalle, then sets TBruto and totalIVA from them and from
      /// the header row. ConsultarDocumento passes idDocto only after it has parsed as a long. The
      /// series argument plays no part in the query.
      /// </summary>
      private bool ConsultarDetalleDocumento (string serieDocto, string idDocto)
      {
         try
         {
            string consulta = "select * from detalleCOTIZACION where idCotizacion = " + idDocto;
            // TBruto restarts from zero so the line sum below is not added onto a previous call's
            // total. totalIVA gets no such reset.
            this.TBruto = new Decimal ();
            this.dtDetalle.Clear ();

            // GetData3 feeds the detail lines, while the header uses GetData2 and the layout
            // lookups use GetData. The reader is disposed once dtDetalle holds the rows.
            using (DataTableReader reader = new DataTableReader (clsConexion.GetData3 (consulta)))
            {
               // dtDetalle is cleared first so that repeated calls do not add rows twice.
               this.dtDetalle.Load (reader);
            }

            // A line whose cantidad or precio cannot convert, DBNull included, throws here. The
            // whole method then returns false, so init fails too.
            foreach (DataRow drow in this.dtDetalle.Rows)
            {
               // Each line's cantidad * precio is rounded to two decimals by formatting it before
               // adding it in. Example: 3 * 1.234 = 3.702 adds 3.70.
               this.TBruto += Convert.ToDecimal (string.Format ("{0:#0.00}", Convert.ToDecimal (drow["cantidad"]) * Convert.ToDecimal (drow["precio"])));
            }

            try
            {
               // When the header row carries a convertible totalBruto, it replaces the sum
               // computed above. The sum remains only when the conversion throws.
               this.TBruto = Convert.ToDecimal (this.rdDocumento["totalBruto"]);
            }
            catch
            {
            }

            try
            {
               // On a failed conversion totalIVA keeps its previous value, which is zero for a
               // fresh instance. Several totals add it in.
               this.totalIVA = Convert.ToDecimal (this.rdDocumento["totalIVAACREDITABLE"]);
            }
            catch
            {
            }

            return true;
         }
         catch
         {
         }

         return false;
      }
      /// <summary>
      /// Stores the arguments, creates the document with its first page and loads the quotation.
      /// Only the unknown-operation case writes msgRespuesta. A quotation that cannot be loaded
      /// returns false with no message of its own.
      /// </summary>
      public bool init (string laOperacion, string laSerie, string elId, string laRutaArchivo)
      {
         this.operacion = laOperacion;
         this.serieDocumento = laSerie;
         this.idDocumento = elId;
         // The path is only stored here and is used when saving.
         this.rutaArchivo = laRutaArchivo;
         // Create a new PDF document
         this._documentoPDF = new PdfDocument ();
         // The first page and its graphics are created before any query, so _graph[0] exists for
         // every later drawing call.
         this.agregarPagina ();
         // Only these two operations are handled. Any other value returns false with a message and
         // queries nothing.
         if (this.operacion == "ENVIARCOTIZACION" || this.operacion == "ABRIRPDFCOTIZACION")
         {
            // A missing quotation or failed detail load stops here, before the file name is set,
            // so nombreArchivoDocumento stays unset.
            if (!this.ConsultarDocumento ())
            {
               return false;
            }

            // Naming needs a numeric id, which ConsultarDocumento has already checked.
            this.NombrarCotizacion ();
         }
         else
         {
            this.msgRespuesta = "En init, Sin procedimiento para este argumento. " + this.operacion;
            return false;
         }

         // True means the header row and detail are loaded and the file name is set. No drawing
         // has happened yet.
         return true;
      }

      /// <summary>
      /// Expects a successful init, because it reads rdDocumento, dtDetalle and the first page
      /// created there. Exceptions escaping the totals step are not caught here, so a throw there
      /// skips pagination and saving.
      /// </summary>
      public void crearDocumentoPDF ()
      {
         // Order matters: the header runs before the detail, and the detail fills the tax
         // subtotals that the totals use. Pagination runs after all pages exist so that the page
         // count is final. Saving comes last.
         this.imprimirHojaCotizacion (this.rdDocumento);
         // Page breaks taken during the detail rerun the header pass for each page added.
         this.imprimirDetalleDocumento ();
         // Totals are drawn only on the last page, because every drawing call targets the newest
         // page's graphics.
         this.imprimirTotales (this.rdDocumento);
         this.imprimirPaginacion ();
         // The save result is dropped, so a failed save is visible only through msgRespuesta.
         this.guardarDocumentoPDF ();
      }

      /// <summary>
      /// Writes the document to the Cotizaciones folder under rutaArchivo with the generated name,
      /// and sets the PDF title to that name. It returns false on any exception, whatever its
      /// cause.
      /// </summary>
      public bool guardarDocumentoPDF ()
      {
         try
         {
            this._documentoPDF.Info.Title = this.nombreArchivoDocumento;
            // The file goes into a "Cotizaciones" subfolder of rutaArchivo. The failure message
            // assumes the file is locked by another user.
            this._documentoPDF.Save (this.rutaArchivo + "\\Cotizaciones\\" + this.nombreArchivoDocumento);
            return true;
         }
         catch (Exception ex)
         {
            // Unlike most handlers this one appends, so a message left by an earlier step stays in
            // front of the save error.
            this.msgRespuesta = this.msgRespuesta + "Error al guardar archivo PDF,\r\n probablemente esté abierto por otro usuario.\r\n" + ex.Message;
         }

         return false;
      }

      /// <summary>
      /// Adds a page and makes it current for every later drawing call. The counter goes up first,
      /// so the new graphics land at index paginaActual - 1.
      /// </summary>
      private void agregarPagina ()
      {
         this.paginaActual++;
         this._paginaPDF = this._documentoPDF.AddPage ();
         // One XGraphics per page is kept in a list indexed by page number minus one. The text
         // formatter is rebuilt so text goes to the newest page.
         this._graph.Add (XGraphics.FromPdfPage (this._paginaPDF));
         // XTextFormatter draws onto the graphics it was built with. Without this rebuild, text
         // would keep going to the previous page.
         this._tf = new XTextFormatter (this._graph[this.paginaActual - 1]);
      }

      /// <summary>
      /// Writes the page footers once every page exists. An error is reported in msgRespuesta and
      /// stops the remaining footers.
      /// </summary>
      private void imprimirPaginacion ()
      {
         try
         {
            // With clsFuentesPdf registered as the font resolver, Verdana contains none of
            // courier, mono, times or serif, so it is drawn with LiberationSans.
            XFont structura = new XFont ("Verdana", 6.0);
            XBrush structura2 = XBrushes.Black;
            // The page count is read once, so each footer shows the same total. Example: three
            // pages print Pagina 1 de 3 through Pagina 3 de 3.
            string text = this._documentoPDF.Pages.Count.ToString ();
            // The footer "Pagina n de N" is centred in a strip one font-height tall at the bottom
            // of each page.
            for (int i = 0; i < this._documentoPDF.Pages.Count; i++)
            {
               this._paginaPDF = this._documentoPDF.Pages[i];
               // The strip spans the full page width, so centring is horizontal across the page.
               XRect layoutRectangle = new XRect (0.0, (double)this._paginaPDF.Height - structura.Height, (double)this._paginaPDF.Width, (double)structura.Height);
               // Uses _graph[i], the graphics created for that page, rather than the current
               // page's graphics.
               this._graph[i].DrawString ("Pagina " + (i + 1).ToString () + " de " + text, structura, structura2, layoutRectangle, XStringFormats.Center);
            }
         }
         catch (Exception ex)
         {
            // Replaces any earlier message instead of appending to it.
            this.msgRespuesta = "No se pudo insertar paginación" + ex.Message;
         }
      }

      /// <summary>
      /// Builds a font from a layout row's font, fontsize, bold and underline columns. The header,
      /// detail and totals paths all share it, so a layout font change affects each of them.
      /// </summary>
      private XFont _Font (DataTableReader Lector)
      {
         float num = 9f;
         try
         {
            // The size is parsed from text under the current culture. A value that fails to parse
            // keeps 9.
            num = Convert.ToSingle (Lector["fontsize"].ToString ());
         }
         catch
         {
         }

         // Missing, unparsable, zero or negative sizes become 9 points.
         if (num <= 0f)
         {
            num = 9f;
         }

         // Only bold and underline are combined; the italic column is not read here.
         XFontStyleEx estilo  = XFontStyleEx.Regular;
         // These flags are compared case-insensitively, so True, true and TRUE all count. The
         // print checks elsewhere need exactly True.
         if (Lector["bold"].ToString ().ToLower () == "true")
         {
            if (Lector["underline"].ToString ().ToLower () == "true")
            {
               estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
            }
            else
            {
               estilo = XFontStyleEx.Bold;
            }
         }
         else if (Lector["underline"].ToString ().ToLower () == "true")
         {
            estilo = XFontStyleEx.Underline;
         }
         else
         {
            estilo = XFontStyleEx.Regular;
         }

         // The family name is passed as stored. With clsFuentesPdf as the resolver, a name
         // containing courier or mono maps to LiberationMono, one containing times, or serif
         // without sans, maps to LiberationSerif, and any other name maps to LiberationSans.
         return new XFont (Lector["font"].ToString (), (double)num, estilo);
      }

      /// <summary>
      /// Header row of the quotation, left positioned on its first row by ConsultarDocumento.
      /// Header and totals code read it by column name, and each page break passes it to the header
      /// pass again.
      /// </summary>
      public DataTableReader rdDocumento;
      /// <summary>
      /// Gross amount: the sum of the rounded cantidad * precio values, replaced by the header's
      /// totalBruto whenever that converts.
      /// </summary>
      private decimal TBruto = new Decimal ();
      /// <summary>
      /// First tax total, taken from totalIVAACREDITABLE. SUBTOTAL_CIVA_NETO and TOTALSINIVARET add
      /// it in.
      /// </summary>
      private decimal totalIVA = new Decimal ();

      /// <summary>
      /// Draws everything on the page that does not depend on detail rows. It runs once for the
      /// first page and again for every page the detail loop adds.
      /// </summary>
      private void imprimirHojaCotizacion (DataTableReader rdDocto)
      {
         // The background is drawn first, so every field drawn afterwards paints over it.
         this.imprimirImagenFondoCotizacion ();
         // The watermark comes after the background, so it lies on top of it and under the text.
         this.ImprimirMarca ();
         try
         {
            // The layout table is read without an ORDER BY, so fields are drawn in whatever order
            // the rows come back. That order matters only where drawings overlap. rdTodosDatos and
            // this.reader are the same reader.
            DataTableReader rdTodosDatos = this.reader = new DataTableReader (clsConexion.GetData ("select * from imprimir_cotizacion"));
            try
            {
               // An empty layout table ends the pass with a message, so no fields, boxes or
               // addresses are drawn. The finally block still disposes the reader.
               if (!this.reader.HasRows)
               {
                  this.msgRespuesta = "Error, no hay registro de diseño.";
                  return;
               }

               while (this.reader.Read ())
               {
                  // The campo name must match a case exactly. Only MIREFERENCIA also accepts the
                  // MiReferencia spelling, and every other unmatched name reaches the default
                  // branch.
                  switch (this.reader["campo"].ToString ())
                  {
                     // Every Preparar_Impresion call here passes false for multiline. A true
                     // fourth argument cuts the text to the row's ancho in characters. The label
                     // is shown only when the row's etiqueta column is True.
                     case "MIEMPRESA":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiEmpresa, "", false, "");
                        break;
                     case "MICONTACTO":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiContacto, "", false, "");
                        break;
                     case "MICORREOE":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiCorreo, "", false, "");
                        break;
                     case "MICALLENUM":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiCalleNum, "", false, "");
                        break;
                     case "MICOLONIA":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiColonia, "", false, "");
                        break;
                     case "MICIUDADEP":
                        // City, state and postal code are joined with single spaces, so an empty
                        // part leaves a double space.
                        this.Preparar_Impresion (false, clsGlobales.Current.MiCiudad + " " + clsGlobales.Current.MiEstado + " " + clsGlobales.Current.MiCodigoPostal, "", false, "");
                        break;
                     case "MIRFC":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiRFC, "", false, "");
                        break;
                     case "MIREFERENCIA":
                     case "MiReferencia":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiReferencia, "", false, "");
                        break;
                     case "MITELEFONO":
                        this.Preparar_Impresion (false, clsGlobales.Current.MiTelefono, "Tel.", false, "");
                        break;
                     case "IDCLIENTE":
                        // The client id is padded to five digits; 17 prints "00017". An empty
                        // nombreEtiqueta falls back to "ID <client term>:".
                        this.Preparar_Impresion (false, string.Format ("{0:00000}", Convert.ToInt32 (rdDocto["idcliente"])), clsUtilerias.esNulo (this.reader["nombreEtiqueta"].ToString (), "ID " + clsGlobales.Current.N_Cliente + ":"), false, "");
                        break;
                     case "RFC":
                        this.Preparar_Impresion (false, rdDocto["rfc"].ToString (), "RFC:", false, "");
                        break;
                     case "NIT":
                        // The NIT column prints with the label REF:.
                        this.Preparar_Impresion (false, rdDocto["NIT"].ToString (), "REF:", false, "");
                        break;
                     case "NOMBRE":
                        // The label uses the configured client term, so it follows N_Cliente
                        // rather than a fixed word.
                        this.Preparar_Impresion (false, rdDocto["nombre"].ToString (), clsGlobales.Current.N_Cliente + ":", false, "");
                        break;
                     case "CONTACTO":
                        this.Preparar_Impresion (false, rdDocto["CONTACTO"].ToString (), "CONTACTO:", false, "");
                        break;
                     case "CATALOGOCTE":
                        this.Preparar_Impresion (false, rdDocto["CATALOGOCTE"].ToString (), "CATALOGO:", false, "");
                        break;
                     case "RUTA":
                        this.Preparar_Impresion (false, rdDocto["RUTA"].ToString (), "RUTA:", false, "");
                        break;
                     case "USOCFDI":
                        this.Preparar_Impresion (false, rdDocto["usoCFDI"].ToString (), "Uso CFDI:", false, "");
                        break;
                     case "CALLE":
                        // Address parts are only cached here. They are drawn after all layout rows
                        // are read, because joined parts need the previous part's end position.
                        this.ImprimirCalle = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XCalle = Convert.ToInt32 (this.reader["x"]);
                        this.YCalle = Convert.ToInt32 (this.reader["y"]);
                        this.FontCalle = this.reader["font"].ToString ();
                        // Converts that throw here abort the whole layout loop. Fields later in
                        // the table are not printed.
                        this.SizeCalle = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        // A bold, italic, underline or Concatenado value that is not true or false
                        // text throws here, including an empty value, and the header pass ends.
                        this.BoldCalle = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicCalle = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineCalle = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoCalle = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "COLONIA":
                        this.ImprimirColonia = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XColonia = Convert.ToInt32 (this.reader["x"]);
                        this.YColonia = Convert.ToInt32 (this.reader["y"]);
                        this.FontColonia = this.reader["font"].ToString ();
                        this.SizeColonia = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldColonia = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicColonia = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineColonia = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoColonia = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "CIUDAD":
                        this.ImprimirCiudad = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XCiudad = Convert.ToInt32 (this.reader["x"]);
                        this.YCiudad = Convert.ToInt32 (this.reader["y"]);
                        this.FontCiudad = this.reader["font"].ToString ();
                        this.SizeCiudad = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldCiudad = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicCiudad = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineCiudad = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoCiudad = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "ESTADO":
                        this.ImprimirEstado = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XEstado = Convert.ToInt32 (this.reader["x"]);
                        this.YEstado = Convert.ToInt32 (this.reader["y"]);
                        this.FontEstado = this.reader["font"].ToString ();
                        this.SizeEstado = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldEstado = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicEstado = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineEstado = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoEstado = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "PAIS":
                        this.ImprimirPais = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XPais = Convert.ToInt32 (this.reader["x"]);
                        this.YPais = Convert.ToInt32 (this.reader["y"]);
                        this.FontPais = this.reader["font"].ToString ();
                        this.SizePais = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldPais = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicPais = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlinePais = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoPais = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "TELEFONO":
                        this.Preparar_Impresion (false, rdDocto["telefono"].ToString (), "TEL.", false, "");
                        break;
                     case "CLASIFICACION":
                        // CLASIFICACION prints the PRECIOBASE column under the label PRECIO:.
                        this.Preparar_Impresion (false, rdDocto["PRECIOBASE"].ToString (), "PRECIO:", false, "");
                        break;
                     case "FECHAA":
                        // Dates go through the truncation path. An ancho of 10 keeps the first 10
                        // characters of the value's text form, and an ancho of 0 prints nothing.
                        this.Preparar_Impresion (false, rdDocto["FECHAA"].ToString (), "F.ALTA:", true, "");
                        break;
                     case "FECHAPAGADO":
                        // Default when FECHAPAGADO is missing or does not match yyyyMMddHHmmss:
                        // 144 months (12 years) before today. Example: "20240105143000" prints as
                        // 05/Jan/2024 14:30:00 under the current culture.
                        DateTime time = DateTime.Today.AddMonths (-144);
                        try
                        {
                           // ParseExact with a null provider uses the current culture. The pattern
                           // holds only digits, so the text must be exactly 14 digits.
                           time = DateTime.ParseExact (rdDocto["FECHAPAGADO"].ToString (), "yyyyMMddHHmmss", null);
                        }
                        catch
                        {
                        }

                        // This text is also cut to the row's ancho. With a three-letter month it
                        // is 20 characters long, so a smaller ancho cuts off the time first.
                        this.Preparar_Impresion (false, time.ToString ("dd/MMM/yyyy HH:mm:ss"), "F.PAGADO:", true, "");
                        break;
                     case "LEYENDAPAGADO":
                        // A DBNull or non-numeric pending balance throws inside this try and
                        // prints nothing, the same as any balance other than zero.
                        try
                        {
                           // "PAGADO" appears only when the pending balance is exactly zero.
                           // totalPendiente comes from the computed column in the document query.
                           if (Convert.ToDecimal (rdDocto["TOTALPENDIENTE"]) == Decimal.Zero)
                           {
                              // The word goes through the truncation path too, so an ancho below 6
                              // shortens it.
                              this.Preparar_Impresion (false, "PAGADO", "", true, "");
                           }
                        }
                        catch
                        {
                        }

                        break;
                     case "SERIE":
                        this.Preparar_Impresion (false, rdDocto["serie"].ToString (), "SERIE:", false, "");
                        break;
                     case "METODOPAGO":
                        this.Preparar_Impresion (false, rdDocto["METODOPAGO"].ToString (), "METODO DE PAGO:", false, "");
                        break;
                     case "LEYENDA1":
                        this.Preparar_Impresion (false, rdDocto["LEYENDA1"].ToString (), "", false, "");
                        break;
                     case "LEYENDA2":
                        this.Preparar_Impresion (false, rdDocto["LEYENDA2"].ToString (), "", false, "");
                        break;
                     case "LEYENDA3":
                        this.Preparar_Impresion (false, rdDocto["LEYENDA3"].ToString (), "", false, "");
                        break;
                     case "LEYENDA4":
                        this.Preparar_Impresion (false, rdDocto["LEYENDA4"].ToString (), "", false, "");
                        break;
                     // All eight box fields share one routine. Each reads the position and size of
                     // its own layout row through this.reader.
                     case "CUADRO1":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO2":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO3":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO4":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO5":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO6":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO7":
                        this.DibujarCuadro ();
                        break;
                     case "CUADRO8":
                        this.DibujarCuadro ();
                        break;
                     case "LOGOTIPO":
                        // The flag must read exactly True. The image drawn is
                        // clsGlobales.Current.imagenLogotipo.
                        if (this.reader["imprimir"].ToString () == "True")
                        {
                           // The logo is drawn as a square whose side is the layout's "fontsize",
                           // whatever the image's aspect ratio.
                           this.ImprimirLogotipo (Convert.ToInt32 (this.reader["X"].ToString ()), Convert.ToInt32 (this.reader["Y"].ToString ()), Convert.ToInt32 (this.reader["fontsize"].ToString ()));
                        }

                        break;
                     case "IDVENTA":
                        // The quotation id is padded to six digits; 42 prints "000042".
                        this.Preparar_Impresion (false, string.Format ("{0:000000}", Convert.ToInt32 (rdDocto["id"])), "ID:", false, "");
                        break;
                     case "STATUS":
                        // CANCELADA prints only when the baja text is exactly True, as a boolean
                        // column gives. Any other value, including 1, prints OK.
                        if (rdDocto["baja"].ToString () == "True")
                        {
                           this.Preparar_Impresion (false, "CANCELADA", "ESTATUS:", false, "");
                        }
                        else
                        {
                           this.Preparar_Impresion (false, "OK", "ESTATUS:", false, "");
                        }

                        break;
                     case "ID_CB":
                        // ImprimirIDBarras checks the row's print flag itself. A conversion
                        // failure before its try block propagates to the outer catch and ends the
                        // pass, so later layout rows and both addresses are not drawn.
                        this.ImprimirIDBarras (rdDocto["id"].ToString ());
                        break;
                     case "REFERENCIA":
                        this.Preparar_Impresion (false, rdDocto["REFERENCIA"].ToString (), "", false, "");
                        break;
                     case "FECHAEJECUCION":
                        this.Preparar_Impresion (false, rdDocto["fEjecucion"].ToString (), "F. EJECUCION", false, "");
                        break;
                     case "FECHAR":
                        this.Preparar_Impresion (false, rdDocto["FECHAR"].ToString (), clsUtilerias.esNulo (this.reader["nombreEtiqueta"].ToString (), "F. REFERENCIA"), true, "");
                        break;
                     case "FECHAV":
                        this.Preparar_Impresion (false, rdDocto["FECHAV"].ToString (), "", true, "");
                        break;
                     case "FECHAD":
                        this.Preparar_Impresion (false, rdDocto["FECHAD"].ToString (), "", true, "");
                        break;
                     case "ORDENCOMPRA":
                        this.Preparar_Impresion (false, rdDocto["ORDENCOMPRA"].ToString (), "", false, "");
                        break;
                     case "FORMAPAGO":
                        this.Preparar_Impresion (false, rdDocto["FORMAPAGO"].ToString (), "FORMA PAGO:", false, "");
                        break;
                     case "MONEDA":
                        this.Preparar_Impresion (false, rdDocto["MONEDA"].ToString (), "MONEDA:", false, "");
                        break;
                     case "TC":
                        this.Preparar_Impresion (false, rdDocto["TC"].ToString (), "TIPO DE CAMBIO", false, "");
                        break;
                     case "DESCPP":
                        this.Preparar_Impresion (false, rdDocto["DESCPP"].ToString () + "%", "DESCTO. PRONTO PAGO", false, "");
                        break;
                     case "DESCCREDITO":
                        this.Preparar_Impresion (false, rdDocto["DESCCREDITO"].ToString () + "%", "DESCTO. CREDITO", false, "");
                        break;
                     case "CONDICIONES":
                        this.Preparar_Impresion (false, rdDocto["Condiciones"].ToString (), "Condiciones", false, "");
                        break;
                     case "ATENDIDOX":
                        clsUsuario clsUsuario2 = new clsUsuario ();
                        // This is not guarded by a try, so an idvendedor that is not an integer
                        // ends the whole header pass. A valid id is padded to three digits, 7
                        // printing as 007, and followed by the name from clsUsuario.
                        this.Preparar_Impresion (false, string.Format ("{0:000}", Convert.ToInt32 (rdDocto["idvendedor"].ToString ())) + " " + clsUsuario2.obtenerNombreUsuario (rdDocto["idvendedor"].ToString ()), "", false, "");
                        break;
                     case "USUARIORESPONSABLE":
                        try
                        {
                           clsUsuario clsUsuario = new clsUsuario ();
                           // This field has its own try, so a bad uEjecucion drops only this
                           // field.
                           this.Preparar_Impresion (false, string.Format ("{0:000}", Convert.ToInt32 (rdDocto["uEjecucion"].ToString ())) + " " + clsUsuario.obtenerNombreUsuario (rdDocto["uEjecucion"].ToString ()), "", false, "");
                        }
                        catch
                        {
                        }

                        break;
                     case "CANT_TOTAL":
                        // Recounts dtDetalle each time, so every page's header shows the same
                        // counts.
                        this.contarCantidadRegistros ();
                        // Counts are recalculated from dtDetalle each time, so the detail must be
                        // loaded before the header pass.
                        this.sumaArts = "Total de " + clsGlobales.Current.N_Cotizacion + ": " + this.totalCantidadArticulos.ToString () + " " + clsGlobales.Current.N_Articulo + "(S) EN " + this.totalTipoArticulos.ToString () + " TIPO(S)";
                        this.Preparar_Impresion (false, this.sumaArts, "", false, "");
                        break;
                     case "IDEMPLEADOA":
                        try
                        {
                           // A missing or non-integer idempleadoa prints nothing; 5 prints 005.
                           this.Preparar_Impresion (false, string.Format ("{0:000}", Convert.ToInt32 (rdDocto["idempleadoa"])), "", false, "");
                        }
                        catch
                        {
                        }

                        break;
                     // This field is not guarded. A DBNull or non-numeric INTERES_M throws and
                     // ends the header pass.
                     case "INTERES_M":
                        // The stored rate is a fraction; 0.015 prints "1.5%".
                        this.Preparar_Impresion (false, (Convert.ToSingle (rdDocto["INTERES_M"]) * 100f).ToString () + "%", "", false, "");
                        break;
                     case "FECHAR2":
                        this.Preparar_Impresion (false, rdDocto["fechar"].ToString (), "", true, "");
                        break;
                     case "FECHAV2":
                        this.Preparar_Impresion (false, rdDocto["fechav"].ToString (), "", true, "");
                        break;
                     case "TOTALETRA2":
                        // Prints the total in words from clsNumalet.ToCardinal for the document's
                        // currency, uppercased. This copy is not stored in totalenLetra.
                        this.Preparar_Impresion (false, "(" + clsNumalet.ToCardinal (rdDocto["total"].ToString (), rdDocto["MONEDA"].ToString ()).ToUpper (), "", false, "");
                        break;
                     case "NOMBRE2":
                        this.Preparar_Impresion (false, rdDocto["NOMBRE"].ToString (), "", false, "");
                        break;
                     case "CALLE2":
                        this.ImprimirCalle2 = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XCalle2 = Convert.ToInt32 (this.reader["x"]);
                        this.YCalle2 = Convert.ToInt32 (this.reader["y"]);
                        this.FontCalle2 = this.reader["font"].ToString ();
                        this.SizeCalle2 = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldCalle2 = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicCalle2 = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineCalle2 = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoCalle2 = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "COLONIA2":
                        this.ImprimirColonia2 = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XColonia2 = Convert.ToInt32 (this.reader["x"]);
                        this.YColonia2 = Convert.ToInt32 (this.reader["y"]);
                        this.FontColonia2 = this.reader["font"].ToString ();
                        this.SizeColonia2 = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldColonia2 = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicColonia2 = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineColonia2 = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoColonia2 = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "CIUDAD2":
                        this.ImprimirCiudad2 = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XCiudad2 = Convert.ToInt32 (this.reader["x"]);
                        this.YCiudad2 = Convert.ToInt32 (this.reader["y"]);
                        this.FontCiudad2 = this.reader["font"].ToString ();
                        this.SizeCiudad2 = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldCiudad2 = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicCiudad2 = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineCiudad2 = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoCiudad2 = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "ESTADO2":
                        this.ImprimirEstado2 = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XEstado2 = Convert.ToInt32 (this.reader["x"]);
                        this.YEstado2 = Convert.ToInt32 (this.reader["y"]);
                        this.FontEstado2 = this.reader["font"].ToString ();
                        this.SizeEstado2 = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldEstado2 = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicEstado2 = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlineEstado2 = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoEstado2 = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "PAIS2":
                        this.ImprimirPais2 = Convert.ToBoolean (this.reader["imprimir"].ToString ());
                        this.XPais2 = Convert.ToInt32 (this.reader["x"]);
                        this.YPais2 = Convert.ToInt32 (this.reader["y"]);
                        this.FontPais2 = this.reader["font"].ToString ();
                        this.SizePais2 = Convert.ToInt32 (this.reader["fontsize"].ToString ());
                        this.BoldPais2 = Convert.ToBoolean (this.reader["bold"].ToString ());
                        this.ItalicPais2 = Convert.ToBoolean (this.reader["italic"].ToString ());
                        this.UnderlinePais2 = Convert.ToBoolean (this.reader["underline"].ToString ());
                        this.UnidoPais2 = Convert.ToBoolean (this.reader["Concatenado"].ToString ());
                        break;
                     case "NOTAS":
                        this.Preparar_Impresion (false, rdDocto["notas"].ToString (), "", false, "");
                        break;
                     case "DIRENVIO":
                        this.Preparar_Impresion (false, rdDocto["dirEnvio"].ToString (), "", false, "");
                        break;
                     case "ETIKETA":
                        // Prints the layout's own label text as the field value, or the configured
                        // quotation term when that label is empty.
                        this.Preparar_Impresion (false, clsUtilerias.esNulo (this.reader["nombreEtiqueta"].ToString (), clsGlobales.Current.N_Cotizacion), "", false, "");
                        break;
                     // These fields are known to the layout table but are not drawn in the header
                     // pass. Detail and total fields are drawn by other methods. Listing them
                     // keeps them out of the default "not found" message.
                     case "MINIT":
                        break;
                     case "FORMAENTREGA":
                        break;
                     case "REGIMENFISCALCLIENTE":
                        break;
                     case "EXPORTACION":
                        break;
                     case "CONFIRMACION":
                        break;
                     case "PERIODICIDAD":
                        break;
                     case "PERIODICIDADMESES":
                        break;
                     case "PERIODICIDADANO":
                        break;
                     case "IMPUESTOSLOCALES":
                        break;
                     case "GIRO":
                        break;
                     case "APROBACION":
                        break;
                     case "FAPROBACION":
                        break;
                     case "CERTIFICADOSAT":
                        break;
                     case "SELLOCFDI":
                        break;
                     case "CADENAORIGINAL":
                        break;
                     case "SELLOSAT":
                        break;
                     case "SELLOCANCELACIONSAT":
                        break;
                     case "FCANCELACIONSAT":
                        break;
                     case "UUID":
                        break;
                     case "CERTIFICADOCSD":
                        break;
                     case "FCERTIFICADOSAT":
                        break;
                     case "CADENASAT":
                        break;
                     case "LUGAREXP":
                        break;
                     case "CBB":
                        break;
                     case "MARCA":
                        break;
                     case "IMAGENFONDO":
                        break;
                     case "CANTIDAD":
                        break;
                     case "CODIGO":
                        break;
                     case "DESCRIPCION":
                        break;
                     case "PRECIO":
                        break;
                     case "IMPORTE":
                        break;
                     case "DESC1":
                        break;
                     case "DESC2":
                        break;
                     case "DESC3":
                        break;
                     case "IVA":
                        break;
                     case "IVA2":
                        break;
                     case "DIVIDIRIMPORTE":
                        break;
                     case "IMPORTESINIVA":
                        break;
                     case "IMP_TOTAL":
                        break;
                     case "UBICACIONES":
                        break;
                     case "SERIE_DETALLE":
                        break;
                     case "REFERENCIA_DETALLE":
                        break;
                     case "UNIDADES":
                        break;
                     case "CLAVEPROD":
                        break;
                     case "PRECIO_NETO":
                        break;
                     case "IMPRIMIRCOMPONENTES":
                        break;
                     case "NOTASDETALLE":
                        break;
                     case "SUM_VTAS":
                        break;
                     case "TOTALETRA":
                        break;
                     case "TOTAL_BRUTO":
                        break;
                     case "DESCUENTO":
                        break;
                     case "SUBTOTAL":
                        break;
                     case "SUBTOTAL_CIVA_NETO":
                        break;
                     case "SUBTOTAL_CIVA":
                        break;
                     case "SUBTOTAL_SIVA":
                        break;
                     case "SUBTOTAL_SIVA2":
                        break;
                     case "IVA_TOTAL":
                        break;
                     case "ISR_RET":
                        break;
                     case "IVA2_TOTAL":
                        break;
                     case "IVA_RETENIDO":
                        break;
                     case "TOTALSINIVARET":
                        break;
                     case "TOTAL1":
                        break;
                     case "TOTALPAGADO":
                        break;
                     case "TOTALPENDIENTE":
                        break;
                     case "TOTAL2":
                        break;
                     default:
                        // Only the last unknown field's name survives in msgRespuesta.
                        this.msgRespuesta = "COT, No se encuentra: " + this.reader["campo"].ToString ();
                        break;
                  }
               }

               // Both address blocks are drawn even when the layout has no address rows. Their
               // print flags then stay false and nothing appears. An exception inside the loop
               // skips both.
               this.Imprimir_Direccion (rdDocto);
               this.Imprimir_Direccion2 (rdDocto);
               return;
            }
            finally
            {
               // rdTodosDatos is this.reader, so afterwards the field refers to a disposed reader.
               // Anything that reads this.reader must run inside the loop above.
               if (rdTodosDatos != null)
                  rdTodosDatos.Dispose ();
            }
         }
         catch (Exception ex)
         {
            // Catches query failures and the unguarded conversions in the loop. Fields drawn
            // before the failing row remain on the page.
            this.msgRespuesta = "Error al consultar datos de la " + clsGlobales.Current.N_Cotizacion + ".\r\n" + ex.Message;
         }
      }
      /// <summary>
      /// Sum of net line amounts whose IVA is above zero, built by imprimirDetalleDocumento. It
      /// stays zero when the detail pass has not run.
      /// </summary>
      private decimal SubTotal_CIVA = new Decimal ();
      /// <summary>
      /// Sum of net line amounts whose IVA is zero or below, built in the same loop.
      /// </summary>
      private decimal Subtotal_SIVA = new Decimal ();
      /// <summary>
      /// Sum of the detail quantities, set by contarCantidadRegistros.
      /// </summary>
      private decimal totalCantidadArticulos = new Decimal ();

      /// <summary>
      /// Number of detail rows, set by contarCantidadRegistros.
      /// </summary>
      private decimal totalTipoArticulos = new Decimal ();

      /// <summary>
      /// Draws the summary amounts at their fixed layout positions on the current page. Each block
      /// asks Consultar_Campo whether the field prints, then draws from rdCampo's x and y. The
      /// string passed to Consultar_Campo only sizes xRectPosicion, which this path never reads, so
      /// it has no effect on the output. Only ISR_RET, IVA_RETENIDO, TOTALPAGADO and TOTALPENDIENTE
      /// are guarded; any other exception leaves the method.
      /// </summary>
      private void imprimirTotales (DataTableReader rdDocto)
      {
         // Without a header row nothing prints, and totalenLetra keeps its previous value.
         if (rdDocto == null)
            return;
         if (!rdDocto.HasRows)
            return;
         // The amount in words is wrapped in parentheses and uppercased. It is kept in
         // totalenLetra for callers.
         this.totalenLetra = "(" + clsNumalet.ToCardinal (rdDocto["total"].ToString (), rdDocto["MONEDA"].ToString ()).ToUpper () + ")";
         if (this.Consultar_Campo ("TOTALETRA", false, false, this.totalenLetra, "TOTAL CON LETRA", "IZQ"))
         {
            // Its label goes above the text unless the layout names another.
            this.prepararImpresionRdCampo (false, this.totalenLetra, clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "TOTAL CON LETRA"), false, "ARRIBA");
         }

         // TBruto is formatted with the currency mask used as a custom format. With a mask of
         // #,##0.00, 1234.5 prints 1,234.50.
         if (this.Consultar_Campo ("TOTAL_BRUTO", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.TBruto), "TTL BRUTO:", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.TBruto), clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "TTL BRUTO:"));
         }

         // totalDescuento goes through clsUtilerias.esNulo with "0" as the fallback text before it
         // is converted, so an empty column prints as zero.
         if (this.Consultar_Campo ("DESCUENTO", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0"))), "DESCTO:", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0"))), clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "DESCTO:"));
         }

         // The subtotal is TBruto less the document discount. Example: a gross of 1000 and a
         // discount of 50 print 950. The label is always SUBTOTAL:, whatever nombreEtiqueta holds.
         if (this.Consultar_Campo ("SUBTOTAL", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)(this.TBruto - Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0")))), "SUBTOTAL:", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)(this.TBruto - Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0")))), "SUBTOTAL:");
         }

         // This field's printed value is the with-tax subtotal plus the document's total IVA, not
         // the value passed for sizing.
         if (this.Consultar_Campo ("SUBTOTAL_CIVA_NETO", false, false, this.totalenLetra, "SBTTL" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)(this.SubTotal_CIVA + this.totalIVA)), "SBTTL" + clsGlobales.Current.N_IVA1 + ":");
         }

         // Reads the subtotal accumulated by the detail loop, so this field shows zero if detail
         // printing failed before its first row.
         if (this.Consultar_Campo ("SUBTOTAL_CIVA", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.SubTotal_CIVA), "SBTTL C" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.SubTotal_CIVA), "SUBTTL C" + clsGlobales.Current.N_IVA1 + ":");
         }

         if (this.Consultar_Campo ("SUBTOTAL_SIVA", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.Subtotal_SIVA), "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.Subtotal_SIVA), "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
         }

         // SUBTOTAL_SIVA2 prints the same untaxed subtotal at a second layout position.
         if (this.Consultar_Campo ("SUBTOTAL_SIVA2", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.Subtotal_SIVA), "SBTTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)this.Subtotal_SIVA), "SUBTTL S" + clsGlobales.Current.N_IVA1 + ":");
         }

         // Formats the raw column value. A DBNull is not formattable and prints as an empty
         // string.
         if (this.Consultar_Campo ("IVA_TOTAL", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE"]), clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), clsGlobales.Current.N_IVA1 + ":"));
         }

         // Guarded: a missing totalISR column or an unconvertible value skips only this field.
         try
         {
            if (this.Consultar_Campo ("ISR_RET", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalISR"].ToString (), "0"))), "ISR RET:", "IZQ"))
            {
               this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalISR"].ToString (), "0"))), "ISR RET:");
            }
         }
         catch
         {
         }

         // Not guarded: a missing totalIVAACREDITABLE2 column throws out of this method and out of
         // crearDocumentoPDF, so pagination and the save do not run.
         if (this.Consultar_Campo ("IVA2_TOTAL", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), clsGlobales.Current.N_IVA2 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAACREDITABLE2"]), clsGlobales.Current.N_IVA2 + ":");
         }

         try
         {
            if (this.Consultar_Campo ("IVA_RETENIDO", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), clsGlobales.Current.N_IVA1 + " RET:", "IZQ"))
            {
               // The label drawn is RETENIDO:, not the text used for the print check.
               this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalIVAretenido"]), "RETENIDO:");
            }
         }
         catch
         {
         }

         // Total before retentions: TBruto less the discount plus totalIVA. Example: 1000 - 50 +
         // 152 gives 1102.
         if (this.Consultar_Campo ("TOTALSINIVARET", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)(this.TBruto - Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0")) + this.totalIVA)), "TTL S" + clsGlobales.Current.N_IVA1 + ":", "IZQ"))
         {
            this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)(this.TBruto - Convert.ToDecimal (clsUtilerias.esNulo (rdDocto["totalDescuento"].ToString (), "0")) + this.totalIVA)), "TTL S" + clsGlobales.Current.N_IVA1 + ":");
         }

         // Formats the stored total column directly rather than a sum computed here.
         if (this.Consultar_Campo ("TOTAL1", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
         {
            // granTotal holds the last printed figure: total, then paid, then pending if those
            // fields are laid out.
            this.granTotal = string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]);
            this.ImprimirMontoRdCampo (this.granTotal, "TOTAL:");
         }

         // The paid and pending amounts share one try, so a failure on the paid amount also skips
         // the pending amount.
         try
         {
            // The print check sizes with the total, but the paid amount is what gets printed.
            if (this.Consultar_Campo ("TOTALPAGADO", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TTL PAGADO:", "IZQ"))
            {
               this.granTotal = string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPagado"]);
               this.ImprimirMontoRdCampo (this.granTotal, clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "TTL PAGADO:"));
            }

            if (this.Consultar_Campo ("TOTALPENDIENTE", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]), "TTL PENDIENTE:", "IZQ"))
            {
               this.granTotal = string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["totalPendiente"]);
               this.ImprimirMontoRdCampo (this.granTotal, clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "TTL PENDIENTE:"));
            }
         }
         catch
         {
         }

         // TOTAL2 lets the total appear in a second place on the page.
         if (!this.Consultar_Campo ("TOTAL2", false, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:", "IZQ"))
         {
            return;
         }

         this.ImprimirMontoRdCampo (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", rdDocto["total"]), "TOTAL:");
      }

      /// <summary>
      /// Draws one line per detail row under the column labels, fills the tax buckets, and adds
      /// pages when the cursor passes the growth limit. Each column is its own Consultar_Campo
      /// lookup, which puts the text at the row cursor and, for IZQ fields, right-aligns it at the
      /// field's x.
      /// </summary>
      private void imprimirDetalleDocumento ()
      {
         try
         {
            // The buckets restart at zero so they hold only this pass's lines.
            this.SubTotal_CIVA = new Decimal ();
            this.Subtotal_SIVA = new Decimal ();
            // The header labels are drawn at their own fixed y. Those lookups also move the
            // cursor, so 20 points are added to clear the label row.
            if (this.Imprimir_Encabezado_Detalle ())
            {
               // Column labels are drawn only here, so pages added later show rows without them.
               this.LaCurrentY += 20.0;
            }

            // Sets the cursor to the CANTIDAD row's y and loads rdCampo so its "ancho" can be read
            // as the page limit. The field's print flag is not checked here.
            this.Consultar_Campo ("CANTIDAD", false, false, "", "", "");
            // If the CANTIDAD row is not marked to print, the lookup above neither moves the
            // cursor nor stops the method. rdCampo still sits on that row, and its ancho is read
            // below. With no CANTIDAD row at all, reading ancho throws and no detail is printed.
            this.LaCurrentY += 20.0;
            // The growth limit is the "ancho" of the CANTIDAD layout row, read as a y coordinate.
            // Rows printed past it trigger a new page. A value of 0 means no paging.
            this.limiteCrecimiento = Convert.ToDouble (this.rdCampo["ancho"]);
            Decimal num4 = new Decimal ();
            Decimal num6 = new Decimal ();
            Decimal num9 = new Decimal ();
            Decimal d1 = new Decimal ();
            // Counts rows already handled, so the page test can tell whether any rows remain.
            int num13 = 0;
            foreach (DataRow drow in this.dtDetalle.Rows)
            {
               // The billable quantity leaves out cantdesc, but CANTIDAD still prints the full
               // cantidad. With 10 ordered and 2 free, the line shows 10 while IMPORTE is based on
               // 8.
               Decimal num1 = Convert.ToDecimal (drow["cantidad"]) - Convert.ToDecimal (drow["cantdesc"]);
               Decimal num2 = !clsUtilerias.esNumerico (drow["totalBruto"]) ? Convert.ToDecimal (drow["cantidad"]) * Convert.ToDecimal (drow["precio"]) : Convert.ToDecimal (drow["totalBruto"].ToString ());
               // Net line amount is (cantidad - cantdesc) * precio * (1 - DESC1). Example: 10
               // ordered, 2 given free, price 100 and DESC1 0.10 give 8 * 100 * 0.90 = 720.
               num4 = num1 * Convert.ToDecimal (drow["precio"]) * (1.0M - Convert.ToDecimal (drow["DESC1"]));
               // Unit price after discount with both taxes applied. Example: 100 * 0.90 * 1.08
               // (IVA2) * 1.16 (IVA) = 112.752.
               Decimal num7 = Convert.ToDecimal (drow["PRECIO"]) * (1.0M - Convert.ToDecimal (drow["DESC1"])) * (1.0M + Convert.ToDecimal (drow["IVA2"])) * (1.0M + Convert.ToDecimal (drow["IVA"]));
               // Line total with both taxes compounded. IVA is charged on the amount that already
               // includes IVA2. Example: 720 * 1.08 * 1.16 = 902.016.
               num6 = num4 * (1.0M + Convert.ToDecimal (drow["iva2"])) * (1.0M + Convert.ToDecimal (drow["iva"]));
               // Second tax on the net amount. Example: 720 * 0.08 = 57.6.
               d1 = num4 * Convert.ToDecimal (drow["IVA2"]);
               // First tax is applied on the net amount plus the second tax. Example: (720 + 57.6)
               // * 0.16 = 124.416. This matches the compounding in the line total.
               num9 = (num4 + d1) * Convert.ToDecimal (drow["IVA"]);
               // Each line's net amount goes to exactly one bucket: with tax when IVA > 0,
               // otherwise without tax. These buckets feed the SUBTOTAL_CIVA and SUBTOTAL_SIVA
               // totals printed later, so detail must be printed before totals.
               if (Convert.ToDecimal (drow["iva"]) > 0.0M)
               {
                  this.SubTotal_CIVA += num4;
               }
               else
               {
                  this.Subtotal_SIVA += num4;
               }

               if (this.Consultar_Campo ("CANTIDAD", true, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", drow["cantidad"]), "", "IZQ"))
               {
                  // Draws into the rectangle just sized by Consultar_Campo, at the row cursor.
                  this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", drow["cantidad"]), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // DataRow lookups by name ignore case when only one column matches, so cODIGOART,
               // iva and IVA read the same columns whatever their spelling.
               if (this.Consultar_Campo ("CODIGO", true, false, drow["cODIGOART"].ToString (), "", ""))
               {
                  this._tf.DrawString (drow["cODIGOART"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // Reset per row so that a row without a visible description does not inherit the
               // previous row's height.
               this.ElAltoDescripcion = 0.0;
               // Only DESCRIPCION records its height for the row. The other columns draw at the
               // cursor without moving it.
               if (this.Consultar_Campo ("DESCRIPCION", true, false, drow["DESCRIPCION"].ToString (), "", ""))
               {
                  // Descriptions at or above the character limit are cut to exactly
                  // numLetrasDescripcion characters. The height is measured on the text actually
                  // drawn.
                  if (drow["DESCRIPCION"].ToString ().Length < this.numLetrasDescripcion)
                  {
                     this._tf.DrawString (drow["DESCRIPCION"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                     this.ElAltoDescripcion = this._graph[this.paginaActual - 1].MeasureString (drow["DESCRIPCION"].ToString (), this.xFontLetra).Height;
                  }
                  else
                  {
                     this._tf.DrawString (drow["DESCRIPCION"].ToString ().Substring (0, this.numLetrasDescripcion), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                     this.ElAltoDescripcion = this._graph[this.paginaActual - 1].MeasureString (drow["DESCRIPCION"].ToString ().Substring (0, this.numLetrasDescripcion), this.xFontLetra).Height;
                  }
               }

               // PRECIO prints the list price before discount and taxes.
               if (this.Consultar_Campo ("PRECIO", true, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", drow["PRECIO"]), "", "IZQ"))
               {
                  this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", drow["PRECIO"]), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               if (this.Consultar_Campo ("IMPORTESINIVA", true, false, clsUtilerias.fMoneda (num4), "", "IZQ"))
               {
                  // When IMPORTESINIVA is laid out, lines without tax print there. Taxed lines
                  // print in the IMPORTE column, but only if that column is also laid out.
                  if (Convert.ToDecimal (drow["IVA"]) == 0.0M)
                  {
                     this._tf.DrawString (clsUtilerias.fMoneda (num4), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
                  else if (this.Consultar_Campo ("IMPORTE", true, false, clsUtilerias.fMoneda (num4), "", "IZQ"))
                  {
                     this._tf.DrawString (clsUtilerias.fMoneda (num4), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
               }
               else if (this.Consultar_Campo ("IMPORTE", true, false, clsUtilerias.fMoneda (num4), "", "IZQ"))
               {
                  // Without an IMPORTESINIVA layout row, every line's net amount prints here,
                  // taxed or not.
                  this._tf.DrawString (clsUtilerias.fMoneda (num4), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // The discount is a fraction; 0.125 prints "12.5%".
               if (this.Consultar_Campo ("DESC1", true, false, (Convert.ToDecimal (drow["DESC1"]) * 100.0M).ToString ("#0.0#") + "%", "", "IZQ"))
               {
                  this._tf.DrawString ((Convert.ToDecimal (drow["DESC1"]) * 100.0M).ToString ("#0.0#") + "%", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // The print check sizes with the tax amount, even when the concatenado branch then
               // prints a rate.
               if (this.Consultar_Campo ("IVA", true, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)num9), "", "IZQ"))
               {
                  // A "concatenado" IVA column prints the rate instead of the amount. The field is
                  // looked up again so the rectangle is sized and right-aligned for the percentage
                  // text. Example: 0.16 prints "16.0%".
                  if (Convert.ToBoolean (this.rdCampo["concatenado"]))
                  {
                     this.Consultar_Campo ("IVA", true, false, (Convert.ToDecimal (drow["iva"]) * 100.0M).ToString ("#0.0#") + "%", "", "IZQ");
                     this._tf.DrawString ((Convert.ToDecimal (drow["iva"]) * 100.0M).ToString ("#0.0#") + "%", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
                  else
                  {
                     this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)num9), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
               }

               if (this.Consultar_Campo ("IVA2", true, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)d1), "", "IZQ"))
               {
                  // Same switch for the second tax. 0.08 prints "8.0%".
                  if (Convert.ToBoolean (this.rdCampo["concatenado"]))
                  {
                     this.Consultar_Campo ("IVA2", true, false, (Convert.ToDecimal (drow["iva2"]) * 100.0M).ToString ("#0.0#") + "%", "", "IZQ");
                     this._tf.DrawString ((Convert.ToDecimal (drow["iva2"]) * 100.0M).ToString ("#0.0#") + "%", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
                  else
                  {
                     this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", (Object)d1), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
               }

               // Gross line totals use the totals mask here, but clsUtilerias.fTotales in the
               // IMP_TOTAL column.
               if (this.Consultar_Campo ("DIVIDIRIMPORTE", true, false, string.Format ("{0:" + clsGlobales.Current.s_MascaraTotales + "}", (Object)num6), "", "IZQ"))
               {
                  // Taxed lines move from DIVIDIRIMPORTE to IMP_TOTAL, mirroring the split between
                  // IMPORTESINIVA and IMPORTE.
                  if (Convert.ToDecimal (drow["IVA"]) == 0.0M)
                  {
                     this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraTotales + "}", (Object)num6), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
                  else if (this.Consultar_Campo ("IMP_TOTAL", true, false, clsUtilerias.fTotales (num6), "", "IZQ"))
                  {
                     this._tf.DrawString (clsUtilerias.fTotales (num6), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
               }
               else if (this.Consultar_Campo ("IMP_TOTAL", true, false, clsUtilerias.fTotales (num6), "", "IZQ"))
               {
                  this._tf.DrawString (clsUtilerias.fTotales (num6), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // This column and the next print the row's SERIE and REFERENCIA text without
               // cutting it.
               if (this.Consultar_Campo ("SERIE_DETALLE", true, false, drow["SERIE"].ToString (), "", ""))
               {
                  this._tf.DrawString (drow["SERIE"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               if (this.Consultar_Campo ("REFERENCIA_DETALLE", true, false, drow["REFERENCIA"].ToString (), "", ""))
               {
                  this._tf.DrawString (drow["REFERENCIA"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               if (this.Consultar_Campo ("UNIDADES", true, false, drow["claveUNIDAD"].ToString () + " " + drow["UNIDAD"].ToString (), "", ""))
               {
                  // The unit text is cut with the same character limit as the description, because
                  // numLetrasDescripcion still holds this field's "ancho".
                  if ((drow["claveUNIDAD"].ToString () + " " + drow["UNIDAD"].ToString ()).Length < this.numLetrasDescripcion)
                  {
                     this._tf.DrawString (drow["claveUNIDAD"].ToString () + " " + drow["UNIDAD"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
                  else
                  {
                     this._tf.DrawString ((drow["claveUNIDAD"].ToString () + " " + drow["UNIDAD"].ToString ()).Substring (0, this.numLetrasDescripcion), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
                  }
               }

               // An empty product key prints as "01010101".
               if (this.Consultar_Campo ("CLAVEPROD", true, false, clsUtilerias.esNulo (drow["clavePROD"].ToString (), "01010101"), "", ""))
               {
                  this._tf.DrawString (clsUtilerias.esNulo (drow["clavePROD"].ToString (), "01010101"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               if (this.Consultar_Campo ("PRECIO_NETO", true, false, clsUtilerias.fMoneda (num7), "", "IZQ"))
               {
                  this._tf.DrawString (clsUtilerias.fMoneda (num7), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               }

               // Line notes are drawn through the multiline path, which advances LaCurrentY by
               // itself. The description height is added after that, so the next row starts below
               // both.
               this.Consultar_Campo ("NOTASDETALLE", true, true, drow["NOTAS"].ToString (), "", "");
               this.LaCurrentY += this.ElAltoDescripcion;
               // The row is counted before its components print, and the page test still runs
               // after them.
               ++num13;
               try
               {
                  // Component rows advance LaCurrentY. Errors here are swallowed so one bad
                  // component does not stop the rest of the detail.
                  this.imprimirComponentes (drow["idCompuesto"].ToString ());
               }
               catch
               {
               }

               // Start a new page only when more rows remain, a limit is set (zero turns paging
               // off) and the cursor has reached or passed it. Checking the row count first keeps
               // a full last page from leaving a blank trailing page. The new page gets the full
               // header layout again, and the cursor is reset to the CANTIDAD row's y plus 20
               // before that.
               if (num13 < this.dtDetalle.Rows.Count && this.limiteCrecimiento != 0.0 && this.LaCurrentY >= this.limiteCrecimiento)
               {
                  // This text replaces any earlier msgRespuesta and stays there unless a later
                  // step writes another message.
                  this.msgRespuesta = "Creando nueva pagina...";
                  // Consultar_Campo with CurrentY false writes the layout row's y into LaCurrentY.
                  // This call is made only for that side effect, so rows on the new page restart
                  // just under the column headers.
                  this.Consultar_Campo ("CANTIDAD", false, false, "", "", "");
                  // The header pass that follows never calls Consultar_Campo, so the cursor set
                  // here survives it, and the next row starts on the new page at that height.
                  this.LaCurrentY += 20.0;
                  // The page must be added before the header is redrawn, because every drawing
                  // call targets _graph[paginaActual - 1].
                  this.agregarPagina ();
                  // The header pass reruns fully for each new page, including background,
                  // watermark, addresses and boxes.
                  this.imprimirHojaCotizacion (this.rdDocumento);
               }
            }
         }
         catch (Exception ex)
         {
            // An exception stops the remaining rows. The tax buckets keep what they summed so far,
            // and the totals print those partial amounts.
            this.msgRespuesta = ex.Message + "\r\n Al imprimir detalle de documento.";
         }
      }

      /// <summary>
      /// Draws the column labels at each field's fixed y and reports whether any was drawn. Each
      /// printed lookup sets LaCurrentY to its own y, so the cursor ends at the y of the last label
      /// drawn, in the order listed here.
      /// </summary>
      private bool Imprimir_Encabezado_Detalle ()
      {
         bool flag = false;
         if (this.Consultar_Campo ("CANTIDAD", false, false, "CANT:", "", "IZQ"))
         {
            // CANTIDAD, DESCRIPCION, PRECIO, IVA and UNIDADES take their labels from
            // nombreEtiqueta. The other columns use fixed labels.
            this._tf.DrawString (clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "CANT:"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("CODIGO", false, false, "CODIGO:", "", ""))
         {
            this._tf.DrawString ("CODIGO:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("DESCRIPCION", false, false, "DESCRIPCION:", "", ""))
         {
            this._tf.DrawString (clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "DESCRIPCION:"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("PRECIO", false, false, "PRECIO:", "", "IZQ"))
         {
            this._tf.DrawString (clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "PRECIO:"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("IMPORTE", false, false, "IMPORTE", "", "IZQ"))
         {
            this._tf.DrawString ("IMPORTE:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("IMPORTESINIVA", false, false, "IMP. 0%", "", "IZQ"))
         {
            this._tf.DrawString ("IMP. 0%:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("DESC1", false, false, "DESCTO:", "", "IZQ"))
         {
            this._tf.DrawString ("DESCTO:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("IVA", false, false, clsGlobales.Current.N_IVA1 + ":", "", "IZQ"))
         {
            this._tf.DrawString (clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), clsGlobales.Current.N_IVA1 + ":"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("IVA2", false, false, clsGlobales.Current.N_IVA2 + ":", "", "IZQ"))
         {
            this._tf.DrawString (clsGlobales.Current.N_IVA2 + ":", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("DIVIDIRIMPORTE", false, false, "IMP. 0%:", "", "IZQ"))
         {
            this._tf.DrawString ("IMP. 0%:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("IMP_TOTAL", false, false, "IMP.TTL", "", "IZQ"))
         {
            this._tf.DrawString ("IMP.TTL:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("UBICACIONES", false, false, "UBICACION:", "", ""))
         {
            this._tf.DrawString ("UBICACION:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("SERIE_DETALLE", false, false, "SERIE:", "", ""))
         {
            this._tf.DrawString ("SERIE:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("REFERENCIA_DETALLE", false, false, "REFERENCIA:", "", ""))
         {
            this._tf.DrawString ("REFERENCIA:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("UNIDADES", false, false, "UNIDAD:", "", ""))
         {
            this._tf.DrawString (clsUtilerias.esNulo (this.rdCampo["nombreEtiqueta"].ToString (), "UNIDAD:"), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("CLAVEPROD", false, false, "CLAVE:", "", ""))
         {
            this._tf.DrawString ("CLAVE:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         if (this.Consultar_Campo ("PRECIO_NETO", false, false, "P.NETO", "", "IZQ"))
         {
            this._tf.DrawString ("P.NETO:", this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
            flag = true;
         }

         return flag;
      }

      private bool Consultar_Campo (string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion)
      {
         return this.Consultar_Campo (campo, CurrentY, MultiLinea, Cadena, Etiqueta, Alineacion, false);
      }

      /// <summary>
      /// Looks up one layout field and, when it prints, prepares xFontLetra, numLetrasDescripcion
      /// and xRectPosicion for the caller's next DrawString. Every call runs its own query, so a
      /// detail row costs one query per column lookup. It returns false for a field with no row or
      /// with a row not marked True.
      /// </summary>
      private bool Consultar_Campo (string campo, bool CurrentY, bool MultiLinea, string Cadena, string Etiqueta, string Alineacion, bool imprimirRaya)
      {
         string cmdText = "select * from imprimir_cotizacion";
         // The field name is matched with LIKE, so any wildcard characters in it widen the match.
         this.rdCampo = new DataTableReader (clsConexion.GetData (cmdText + " where campo like '" + campo + "'"));
         while (this.rdCampo.Read ())
         {
            // Only the first layout row matching the field name is used. If it is not marked to
            // print, the method returns false and the caller draws nothing.
            if (this.rdCampo["imprimir"].ToString () != "True")
            {
               // rdCampo stays on this row even when it does not print, so callers can still read
               // its other columns.
               break;
            }

            // The font is rebuilt on every lookup, once per column per detail row.
            this.xFontLetra = this._Font (this.rdCampo);
            // Here "ancho" is a character count used to cut description and unit text. Zero or
            // negative falls back to 50 characters.
            this.numLetrasDescripcion = Convert.ToInt32 (this.rdCampo["ancho"]);
            if (this.numLetrasDescripcion <= 0)
            {
               this.numLetrasDescripcion = 50;
            }

            if (MultiLinea)
            {
               // Multiline text starts below the description already drawn on this row, and the
               // cursor moves down by the height actually used.
               double num1 = this.imprimirMultilineaExt (Convert.ToDouble (this.rdCampo["x"]), this.LaCurrentY + this.ElAltoDescripcion, this.xFontLetra, Cadena, this.numLetrasDescripcion);
               // Multiline text bypasses the alignment and rectangle setup below, and its height
               // goes straight onto the cursor.
               this.LaCurrentY += num1;
               return true;
            }

            // The text is measured in the current page's graphics, and the rectangle fits it
            // exactly.
            double num2 = this._graph[this.paginaActual - 1].MeasureString (Cadena, this.xFontLetra).Height;
            double num3 = this._graph[this.paginaActual - 1].MeasureString (Cadena, this.xFontLetra).Width;
            double Y;
            double X;
            if (Alineacion == "IZQ")
            {
               // With "IZQ", the stored x is the right edge of the text, and the text grows
               // leftwards. Example: x = 500 and a measured width of 40 puts the left edge at 460.
               X = Convert.ToDouble (this.rdCampo["x"]) - num3;
            }
            else
            {
               // Any alignment other than IZQ, including an empty string, puts the text's left
               // edge at x.
               X = Convert.ToDouble (this.rdCampo["x"]);
            }

            if (CurrentY)
            {
               // Row-relative fields take the cursor's y and leave the cursor unchanged.
               Y = this.LaCurrentY;
            }
            else
            {
               Y = Convert.ToDouble (this.rdCampo["y"]);
               // Side effect: any fixed-position lookup moves the row cursor to this field's y.
               // Detail printing relies on this to reset the cursor.
               this.LaCurrentY = Y;
            }

            // Resets the Justify alignment that ImprimirMontoRdCampo and Preparar_Impresion leave
            // on the shared formatter.
            this._tf.Alignment = XParagraphAlignment.Left;
            this.xRectPosicion = new XRect (X, Y, num3, num2);
            return true;
         }

         // No matching row, or a row not marked True.
         return false;
      }
      /// <summary>
      /// Builds a QR code from the quotation's fiscal fields and draws it at the position in
      /// this.reader's current layout row.
      /// </summary>
      private bool Imprimir_CBB (DataTableReader rdDocto)
      {
         try
         {
            // The QR text takes the last 8 characters of selloCFDI and pads the total to 10
            // integer and 6 decimal digits. A seal shorter than 8 characters throws, and the
            // method returns false.
            string contenidoQR = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?&" + "id=" + rdDocto["uuid"].ToString () + "&re=" + clsGlobales.Current.MiRFC + "&rr=" + rdDocto["rfc"].ToString () + "&tt=" + string.Format ("{0:#0000000000.000000}", Convert.ToDecimal (rdDocto["total"])) + "&fe=" + rdDocto["selloCFDI"].ToString ().Substring (rdDocto["selloCFDI"].ToString ().Length - 8, 8);
            // Any failure while assembling the text or building the image, such as a missing
            // column, returns false without a message.
            this.imgCBB = new clsCodigoBarras ().crearQRDevX (contenidoQR);
         }
         catch
         {
            return false;
         }

         try
         {
            // The position comes from this.reader. Called after the header loop, the read hits a
            // disposed reader and is reported below.
            int X = Convert.ToInt32 (this.reader["x"].ToString ());
            int Y = Convert.ToInt32 (this.reader["Y"].ToString ());
            // "fontsize" is the side length of a square QR image.
            int ancho = Convert.ToInt32 (this.reader["fontsize"].ToString ());
            // FromGdiPlusImage is the extension in clsImagenesPdf, which saves the image as PNG to
            // a memory stream and loads it back from there.
            XImage img = XImage.FromGdiPlusImage (this.imgCBB);
            this._graph[this.paginaActual - 1].DrawImage (img, (double)X, (double)Y, (double)ancho, (double)ancho);
            return true;
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error al imprimir CBB. " + ex.Message;
         }

         return false;
      }

      /// <summary>
      /// Draws the quotation id as a barcode at the position in this.reader's current row.
      /// </summary>
      private bool ImprimirIDBarras (string elID)
      {
         // A row not marked to print returns before any barcode is built.
         if (this.reader["imprimir"].ToString () != "True")
         {
            return false;
         }

         // The id is zero-padded to six digits before encoding. Example: 42 encodes as "000042". A
         // non-numeric id throws before the try block.
         Image img1 = new clsCodigoBarras ().crearIDBarras (string.Format ("{0:000000}", Convert.ToInt32 (elID)));
         try
         {
            int X = Convert.ToInt32 (this.reader["x"].ToString ());
            int Y = Convert.ToInt32 (this.reader["Y"].ToString ());
            int Ancho = Convert.ToInt32 (this.reader["fontsize"].ToString ());
            // The barcode height comes from "fontsize" and its width from "ancho". A width of 0
            // becomes 90 points.
            int num = Convert.ToInt32 (this.reader["ancho"].ToString ());
            if (num == 0)
            {
               num = 90;
            }

            XImage img2 = XImage.FromGdiPlusImage (img1);
            this._graph[this.paginaActual - 1].DrawImage (img2, (double)X, (double)Y, (double)num, (double)Ancho);
            return true;
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error al imprimir CBB. " + ex.Message;
         }

         return false;
      }

      /// <summary>
      /// Fills totalCantidadArticulos and totalTipoArticulos from dtDetalle. A row whose cantidad
      /// does not convert ends the loop silently, leaving the counts for the rows before it.
      /// </summary>
      private void contarCantidadRegistros ()
      {
         this.totalCantidadArticulos = new Decimal ();
         // Total quantity sums "cantidad" across rows; the type count adds 1 per row, duplicates
         // included. Example: rows of 3 and 2 give 5 items in 2 types.
         this.totalTipoArticulos = new Decimal ();
         try
         {
            foreach (DataRow drow in this.dtDetalle.Rows)
            {
               this.totalCantidadArticulos += Convert.ToDecimal (drow["cantidad"]);
               this.totalTipoArticulos += 1.0M;
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Draws the box described by this.reader's current row, when that row is marked True.
      /// </summary>
      private void DibujarCuadro ()
      {
         if (this.reader["imprimir"].ToString () != "True")
         {
            return;
         }

         // All four values must be integer text. Any failure throws out to the header pass's
         // catch, since this method has no try.
         int x = Convert.ToInt32 (this.reader["x"].ToString ());
         int num1 = Convert.ToInt32 (this.reader["y"].ToString ());
         int ancho = Convert.ToInt32 (this.reader["fontsize"].ToString ());
         // For boxes, "fontsize" holds the width and "ancho" holds the bottom y. The height is the
         // bottom minus the top. Example: y = 100 and ancho = 300 give a 200-point-tall box.
         int num2 = Convert.ToInt32 (this.reader["ancho"].ToString ()) - num1;
         this.DibujarCuadro (x, (double)num1, ancho, num2);
      }

      /// <summary>
      /// Outlines the rectangle on the current page with a 0.5-point black pen, without filling it.
      /// </summary>
      private void DibujarCuadro (int X, double Y, int Ancho, int Alto)
      {
         XPen structura = new XPen (XColors.Black, 0.5);
         this._graph[this.paginaActual - 1].DrawRectangle (structura, (double)X, Y, (double)Ancho, (double)Alto);
      }

      /// <summary>
      /// Prints the components of a composite item under its detail row, one line each, moving the
      /// cursor down as it goes.
      /// </summary>
      private void imprimirComponentes (string idCompuesto)
      {
         // Non-numeric component ids are skipped before any query.
         if (!clsUtilerias.esNumerico (idCompuesto))
         {
            return;
         }

         // The id is concatenated only after the numeric check above.
         string cmdText = "select * from tblCompuestosVenta where idCompuesto = " + idCompuesto;
         // The lookup advances nothing. Components print at this field's x, starting at the
         // current row cursor.
         if (!this.Consultar_Campo ("IMPRIMIRCOMPONENTES", true, false, "test", "", ""))
         {
            // A component layout row not marked to print hides every component.
            return;
         }

         // Each component row comes from tblCompuestosVenta through GetData2.
         using (DataTableReader dataTableReader = new DataTableReader (clsConexion.GetData2 (cmdText)))
         {
            while (dataTableReader.Read ())
            {
               // The font is rebuilt from the same layout row for each component.
               this.xFontLetra = this._Font (this.rdCampo);
               // Each component line is "quantity description". The cursor moves down one line per
               // component.
               double num1 = this._graph[this.paginaActual - 1].MeasureString (string.Format ("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", dataTableReader["cantidad"]) + " " + dataTableReader["descripcion"].ToString (), this.xFontLetra).Height;
               double num2 = this._graph[this.paginaActual - 1].MeasureString (string.Format ("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", dataTableReader["cantidad"]) + " " + dataTableReader["descripcion"].ToString (), this.xFontLetra).Width;
               this.xRectPosicion = new XRect (Convert.ToDouble (this.rdCampo["x"]), this.LaCurrentY, num2, num1);
               this._tf.DrawString (string.Format ("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", dataTableReader["cantidad"]) + " " + dataTableReader["DESCRIPCION"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion, XStringFormats.TopLeft);
               // Component lines are not checked against limiteCrecimiento; the page test runs
               // only after the whole row.
               this.LaCurrentY += num1;
            }
         }
      }

      /// <summary>
      /// Draws the first address block from the settings cached during the header pass. When the
      /// previous part's Unido flag is set, the next part is chained onto the same line. Any
      /// exception writes msgRespuesta and returns false, and the parts already drawn stay on the
      /// page.
      /// </summary>
      private bool Imprimir_Direccion (DataTableReader rdDocto)
      {
         try
         {
            // num1 holds the last part's height, and X and Y hold where it ended. All stay zero if
            // the street did not print.
            double num1 = 0.0;
            double num2 = 0.0;
            double X = 0.0;
            double Y = 0.0;
            // All positions and fonts were cached while reading the layout rows. This must run
            // after the layout loop, or every part prints at 0,0 with default values.
            if (this.ImprimirCalle)
            {
               XFontStyleEx estilo;
               if (this.BoldCalle)
               {
                  if (this.UnderlineCalle)
                  {
                     estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Bold;
                  }
               }
               else if (this.UnderlineCalle)
               {
                  estilo = XFontStyleEx.Underline;
               }
               else
               {
                  estilo = XFontStyleEx.Regular;
               }

               // Street and number are drawn as one string joined by a space.
               this.xFontLetra = new XFont (this.FontCalle, (double)this.SizeCalle, estilo);
               num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra).Height;
               num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra).Width;
               this.xRectPosicion = new XRect ((double)this.XCalle, (double)this.YCalle, num2, num1);
               this._tf.DrawString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
               // Records where this part ends, so a joined next part continues from there.
               X = (double)this.XCalle + num2;
               Y = (double)this.YCalle;
            }

            if (this.ImprimirColonia)
            {
               // A "Unido" flag on the previous part keeps this part on the same line, right after
               // it. It reuses the previous part's font and height, and a leading space separates
               // the two. Otherwise the part goes to its own position and font.
               if (this.UnidoCalle)
               {
                  // When UnidoCalle is set but the street did not print, the colony starts at 0,0
                  // with height 0 and whatever font xFontLetra last held.
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["colonia"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["colonia"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldColonia)
                  {
                     if (this.UnderlineColonia)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineColonia)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontColonia, (double)this.SizeColonia, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["colonia"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["colonia"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XColonia, (double)this.YColonia, num2, num1);
                  this._tf.DrawString (rdDocto["colonia"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XColonia + num2;
                  Y = (double)this.YColonia;
               }
            }

            // The same chaining applies to city after colony, state after city and country after
            // state.
            if (this.ImprimirCiudad)
            {
               if (this.UnidoColonia)
               {
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["ciudad"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["ciudad"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldCiudad)
                  {
                     if (this.UnderlineCiudad)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineCiudad)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontCiudad, (double)this.SizeCiudad, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["ciudad"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["ciudad"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XCiudad, (double)this.YCiudad, num2, num1);
                  this._tf.DrawString (rdDocto["ciudad"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XCiudad + num2;
                  Y = (double)this.YCiudad;
               }
            }

            if (this.ImprimirEstado)
            {
               if (this.UnidoCiudad)
               {
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["estado"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["estado"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldEstado)
                  {
                     if (this.UnderlineEstado)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineEstado)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontEstado, (double)this.SizeEstado, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["estado"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["estado"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XEstado, (double)this.YEstado, num2, num1);
                  this._tf.DrawString (rdDocto["estado"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XEstado + num2;
                  Y = (double)this.YEstado;
               }
            }

            if (this.ImprimirPais)
            {
               if (this.UnidoEstado)
               {
                  // Country and postal code always print together, separated by a space.
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldPais)
                  {
                     if (this.UnderlinePais)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlinePais)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontPais, (double)this.SizePais, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XPais, (double)this.YPais, num2, num1);
                  // The last part does not update X, since nothing is chained after it.
                  this._tf.DrawString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
               }
            }

            return true;
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error al imprimir dirección\r\n" + ex.Message;
         }

         return false;
      }
      /// <summary>
      /// Draws the second address block the same way, from the same document columns but with its
      /// own positions and styles. Errors go to msgRespuesta under a separate title.
      /// </summary>
      private void Imprimir_Direccion2 (DataTableReader rdDocto)
      {
         try
         {
            double num1 = 0.0;
            double num2 = 0.0;
            double X = 0.0;
            double Y = 0.0;
            if (this.ImprimirCalle2)
            {
               XFontStyleEx estilo;
               if (this.BoldCalle2)
               {
                  if (this.UnderlineCalle2)
                  {
                     estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Bold;
                  }
               }
               else if (this.UnderlineCalle2)
               {
                  estilo = XFontStyleEx.Underline;
               }
               else
               {
                  estilo = XFontStyleEx.Regular;
               }

               this.xFontLetra = new XFont (this.FontCalle2, (double)this.SizeCalle2, estilo);
               num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra).Height;
               num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra).Width;
               this.xRectPosicion = new XRect ((double)this.XCalle2, (double)this.YCalle2, num2, num1);
               this._tf.DrawString (rdDocto["calle"].ToString () + " " + rdDocto["numero"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
               X = (double)this.XCalle2 + num2;
               Y = (double)this.YCalle2;
            }

            if (this.ImprimirColonia2)
            {
               // Second address block. The rules are the same as the first, with independent
               // positions and flags.
               if (this.UnidoCalle2)
               {
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["colonia"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["colonia"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldColonia2)
                  {
                     if (this.UnderlineColonia2)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineColonia2)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontColonia2, (double)this.SizeColonia2, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["colonia"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["colonia"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XColonia2, (double)this.YColonia2, num2, num1);
                  this._tf.DrawString (rdDocto["colonia"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XColonia2 + num2;
                  Y = (double)this.YColonia2;
               }
            }

            if (this.ImprimirCiudad2)
            {
               if (this.UnidoColonia2)
               {
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["ciudad"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["ciudad"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldCiudad2)
                  {
                     if (this.UnderlineCiudad2)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineCiudad2)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontCiudad2, (double)this.SizeCiudad2, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["ciudad"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["ciudad"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XCiudad2, (double)this.YCiudad2, num2, num1);
                  this._tf.DrawString (rdDocto["ciudad"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XCiudad2 + num2;
                  Y = (double)this.YCiudad2;
               }
            }

            if (this.ImprimirEstado2)
            {
               if (this.UnidoCiudad2)
               {
                  num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["estado"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect (X, Y, num2, num1);
                  this._tf.DrawString (" " + rdDocto["estado"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X += num2;
               }
               else
               {
                  XFontStyleEx estilo;
                  if (this.BoldEstado2)
                  {
                     if (this.UnderlineEstado2)
                     {
                        estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                     }
                     else
                     {
                        estilo = XFontStyleEx.Bold;
                     }
                  }
                  else if (this.UnderlineEstado2)
                  {
                     estilo = XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Regular;
                  }

                  this.xFontLetra = new XFont (this.FontEstado2, (double)this.SizeEstado2, estilo);
                  num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["estado"].ToString (), this.xFontLetra).Height;
                  num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["estado"].ToString (), this.xFontLetra).Width;
                  this.xRectPosicion = new XRect ((double)this.XEstado2, (double)this.YEstado2, num2, num1);
                  this._tf.DrawString (rdDocto["estado"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
                  X = (double)this.XEstado2 + num2;
                  Y = (double)this.YEstado2;
               }
            }

            // Without a country part the method returns here, with the earlier parts already
            // drawn.
            if (!this.ImprimirPais2)
            {
               return;
            }

            if (this.UnidoEstado2)
            {
               num2 = this._graph[this.paginaActual - 1].MeasureString (" " + rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Width;
               this.xRectPosicion = new XRect (X, Y, num2, num1);
               this._tf.DrawString (" " + rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
               X += num2;
            }
            else
            {
               XFontStyleEx estilo;
               if (this.BoldPais2)
               {
                  if (this.UnderlinePais2)
                  {
                     estilo = XFontStyleEx.Bold | XFontStyleEx.Underline;
                  }
                  else
                  {
                     estilo = XFontStyleEx.Bold;
                  }
               }
               else if (this.UnderlinePais2)
               {
                  estilo = XFontStyleEx.Underline;
               }
               else
               {
                  estilo = XFontStyleEx.Regular;
               }

               this.xFontLetra = new XFont (this.FontPais2, (double)this.SizePais2, estilo);
               num1 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Height;
               num2 = this._graph[this.paginaActual - 1].MeasureString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra).Width;
               this.xRectPosicion = new XRect ((double)this.XPais2, (double)this.YPais2, num2, num1);
               this._tf.DrawString (rdDocto["pais"].ToString () + " " + rdDocto["codpostal"].ToString (), this.xFontLetra, (XBrush)XBrushes.Black, this.xRectPosicion);
            }
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error al imprimir dirección2\r\n" + ex.Message;
         }
      }

      /// <summary>
      /// Draws an amount right-aligned at rdCampo's x and y, converted to integers, and then its
      /// label if the row asks for one.
      /// </summary>
      private void ImprimirMontoRdCampo (string Monto, string Etiketa)
      {
         // Repeats the print check already passed in Consultar_Campo, so a call made without that
         // check is still guarded.
         if (this.rdCampo["imprimir"].ToString () != "True")
         {
            return;
         }

         // The font is rebuilt from rdCampo rather than reusing xFontLetra.
         XFont xfont = this._Font (this.rdCampo);
         double num1 = this._graph[this.paginaActual - 1].MeasureString (Monto, xfont).Height;
         double num2 = this._graph[this.paginaActual - 1].MeasureString (Monto, xfont).Width;
         // Amounts are right-aligned so that they end at x. Example: x = 550 with a 60-point-wide
         // amount starts it at 490.
         double num3 = (double)Convert.ToInt32 (this.rdCampo["x"]) - num2;
         double Y = (double)Convert.ToInt32 (this.rdCampo["y"]);
         XRect layoutRectangle = new XRect (num3, Y, num2, num1);
         // Justify is used here and Left for the label below. Consultar_Campo resets the alignment
         // to Left before the next column.
         this._tf.Alignment = XParagraphAlignment.Justify;
         this._tf.DrawString (Monto, xfont, (XBrush)XBrushes.Black, layoutRectangle, XStringFormats.TopLeft);
         // The label is drawn only when the "ETIQUETA" column is exactly "True"; the amount itself
         // has already been drawn.
         if (this.rdCampo["ETIQUETA"].ToString () != "True")
         {
            return;
         }

         double num4 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Height;
         double num5 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Width;
         double num6 = (double)Convert.ToInt32 (this.rdCampo["x"]);
         double num7 = (double)Convert.ToInt32 (this.rdCampo["y"]);
         // The label is placed at a fixed 140 points left of the amount's right edge, whatever the
         // label's length.
         double X = num6 - 140.0;
         XRect layoutRectangle1 = new XRect (X, num7, num5, num4);
         this._tf.Alignment = XParagraphAlignment.Left;
         this._tf.DrawString (Etiketa, xfont, (XBrush)XBrushes.Black, layoutRectangle1, XStringFormats.TopLeft);
      }

      /// <summary>
      /// Draws a header field at the position in this.reader's current row, with optional
      /// truncation, wrapping, and a label beside or above the text. Errors are caught and reported
      /// with the text, label and field name.
      /// </summary>
      private void Preparar_Impresion (bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
      {
         try
         {
            // The print check reads this.reader, the header pass's current row.
            if (this.reader["imprimir"].ToString () != "True")
            {
               return;
            }

            // x and y must convert to integers. Otherwise the catch reports the field and nothing
            // is drawn.
            double num1 = (double)Convert.ToInt32 (this.reader["x"]);
            double num2 = (double)Convert.ToInt32 (this.reader["y"]);
            double num3 = 0.0;
            double num4 = 0.0;
            XFont xfont = this._Font (this.reader);
            // Truncation and wrapping apply only to non-empty text. Example: 05/01/2024 14:30:00
            // with an ancho of 10 prints 05/01/2024. An ancho of 0 leaves an empty string, and a
            // negative ancho throws into the catch.
            if ((LimitarTamanoTexto || Multilinea) && Texto != "")
            {
               if (Multilinea)
               {
                  // Converts the point width in "ancho" into a character count for wrapping. Zero
                  // falls back to 50.
                  double num5 = (double)this.ObtenerAnchoenLetras (Convert.ToInt32 (this.reader["ancho"]), xfont, this._graph[this.paginaActual - 1]);
                  if (num5 <= 0.0)
                  {
                     num5 = 50.0;
                  }

                  // This overwrites msgRespuesta with a diagnostic character count.
                  this.msgRespuesta = "letras:" + num5.ToString ();
                  Texto = clsUtilerias.FormatearMultilinea (Texto, Convert.ToInt32 (num5));
               }
               else
               {
                  // Truncation treats "ancho" as a character count here, not a point width. Text
                  // shorter than the limit is left as is.
                  Texto = Texto.Substring (0, Math.Min (Texto.Length, Convert.ToInt32 (this.reader["ancho"])));
               }
            }

            string s;
            // An empty text prints nothing but an empty string, even when a label is configured.
            if (this.reader["etiqueta"].ToString () == "True" && Texto != "")
            {
               // "ARRIBA" puts the label on its own line at (x, y) and moves the text down by the
               // label's height. Any other value prefixes the label on the same line, separated by
               // a space.
               if (AlineacionEtiketa == "ARRIBA")
               {
                  // Example: a label 11 points tall at y = 100 puts the text at y = 111, both at
                  // the same x.
                  s = Texto;
                  num3 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Height;
                  num4 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Width;
                  this._tf.Alignment = XParagraphAlignment.Justify;
                  XRect layoutRectangle = new XRect (num1, num2, num4, num3);
                  this._tf.DrawString (Etiketa, xfont, (XBrush)XBrushes.Black, layoutRectangle, XStringFormats.TopLeft);
                  num2 += num3;
               }
               else
               {
                  // Example: the label SERIE: with the text A prints SERIE: A.
                  s = Etiketa + " " + Texto;
               }
            }
            else
            {
               s = Texto;
            }

            // The rectangle is measured on the final string, label included, so its size matches
            // what is drawn.
            num3 = this._graph[this.paginaActual - 1].MeasureString (s, xfont).Height;
            num4 = this._graph[this.paginaActual - 1].MeasureString (s, xfont).Width;
            this._tf.Alignment = XParagraphAlignment.Justify;
            XRect layoutRectangle1 = new XRect (num1, num2, num4, num3);
            this._tf.DrawString (s, xfont, (XBrush)XBrushes.Black, layoutRectangle1, XStringFormats.TopLeft);
         }
         catch (Exception ex)
         {
            this.msgRespuesta = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + this.reader["campo"]?.ToString ();
         }
      }

      private int ObtenerAnchoenLetras (
        double AnchoPuntos,
        XFont TipoLetra,
        XGraphics laGraph)
      {
         string str = "";
         double num = 0.0;
         // Appends "0" characters until the measured width reaches the target. The length is how
         // many digit-width characters fit. Example: with 5-point digits, a 23-point width returns
         // 5 (25 ≥ 23). A width of 0 or less returns 0.
         while (AnchoPuntos > num)
         {
            // Each pass measures the whole string again.
            str += "0";
            num = laGraph.MeasureString (str, TipoLetra).Width;
         }

         return str.Length;
      }

      /// <summary>
      /// Works like Preparar_Impresion but reads position, font and flags from rdCampo, the row
      /// found by the last Consultar_Campo. The totals use it for the amount in words.
      /// </summary>
      private void prepararImpresionRdCampo (bool Multilinea, string Texto, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa)
      {
         try
         {
            if (this.rdCampo["imprimir"].ToString () != "True")
            {
               return;
            }

            double num1 = (double)Convert.ToInt32 (this.rdCampo["x"]);
            double num2 = (double)Convert.ToInt32 (this.rdCampo["y"]);
            double num3 = 0.0;
            double num4 = 0.0;
            XFont xfont = this._Font (this.rdCampo);
            if ((LimitarTamanoTexto || Multilinea) && Texto != "")
            {
               if (Multilinea)
               {
                  double num5 = (double)this.ObtenerAnchoenLetras (Convert.ToInt32 (this.rdCampo["ancho"]), xfont, this._graph[this.paginaActual - 1]);
                  if (num5 <= 0.0)
                  {
                     num5 = 50.0;
                  }

                  // As in Preparar_Impresion, a wrapped call overwrites msgRespuesta with the
                  // character count.
                  this.msgRespuesta = "letras:" + num5.ToString ();
                  Texto = clsUtilerias.FormatearMultilinea (Texto, Convert.ToInt32 (num5));
               }
               else
               {
                  Texto = Texto.Substring (0, Math.Min (Texto.Length, Convert.ToInt32 (this.rdCampo["ancho"])));
               }
            }

            string s;
            if (this.rdCampo["etiqueta"].ToString () == "True" && Texto != "")
            {
               if (AlineacionEtiketa == "ARRIBA")
               {
                  s = Texto;
                  num3 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Height;
                  num4 = this._graph[this.paginaActual - 1].MeasureString (Etiketa, xfont).Width;
                  this._tf.Alignment = XParagraphAlignment.Justify;
                  XRect layoutRectangle = new XRect (num1, num2, num4, num3);
                  this._tf.DrawString (Etiketa, xfont, (XBrush)XBrushes.Black, layoutRectangle, XStringFormats.TopLeft);
                  num2 += num3;
               }
               else
               {
                  s = Etiketa + " " + Texto;
               }
            }
            else
            {
               s = Texto;
            }

            num3 = this._graph[this.paginaActual - 1].MeasureString (s, xfont).Height;
            num4 = this._graph[this.paginaActual - 1].MeasureString (s, xfont).Width;
            this._tf.Alignment = XParagraphAlignment.Justify;
            XRect layoutRectangle1 = new XRect (num1, num2, num4, num3);
            this._tf.DrawString (s, xfont, (XBrush)XBrushes.Black, layoutRectangle1, XStringFormats.TopLeft);
         }
         catch (Exception ex)
         {
            this.msgRespuesta = ex.Message + "\r\n Al Preparar impresión. " + Texto + " - " + Etiketa + " Campo:" + this.rdCampo["campo"]?.ToString ();
         }
      }

      /// <summary>
      /// Draws clsGlobales.Current.imagenMarcaAgua at the first MARCA layout row that draws
      /// successfully. imprimirHojaCotizacion does not check its result.
      /// </summary>
      private bool ImprimirMarca ()
      {
         try
         {
            string cmdText = "";
            // The layout table is chosen from the operation. Within this report, init admits only
            // the two quotation operations.
            if (this.operacion == "ENVIARCOTIZACION" || this.operacion == "ABRIRPDFCOTIZACION")
            {
               cmdText = "select * from imprimir_cotizacion";
            }
            else if (this.operacion == "ENVIARVENTA" || this.operacion == "ABRIRPDFVENTA")
            {
               cmdText = "select * from imprimir_remision";
            }
            else if (this.operacion == "ENVIARNOTACREDITO")
            {
               cmdText = "select * from imprimir_NOTACREDITO";
            }
            else if (this.operacion == "ENVIARPAGOVENTA" || this.operacion == "ABRIRPDFPAGOVENTA" || this.operacion == "ENVIARPAGOFACTURA")
            {
               cmdText = "select * from imprimir_venta";
            }
            else if (this.operacion == "ENVIARPAGOMASIVOVENTA" || this.operacion == "ABRIRPDFPAGOMASIVOVENTA" || (this.operacion == "ABRIRPDFPAGOMASIVOFACTURA" || this.operacion == "ENVIARPAGOMASIVOFACTURA"))
            {
               cmdText = "select * from imprimir_venta";
            }
            else
            {
               this.msgRespuesta = "ImprimirMarca: No existe procedimiento para este argumento:" + this.operacion;
               return false;
            }

            // When no MARCA row exists, the loop never runs and the method returns false without a
            // message.
            using (DataTableReader dataTableReader = new DataTableReader (clsConexion.GetData (cmdText + " where campo like 'MARCA'")))
            {
               while (dataTableReader.Read ())
               {
                  // Not printing the watermark counts as success.
                  if (dataTableReader["imprimir"].ToString () != "True")
                  {
                     return true;
                  }

                  int X = 0;
                  int Y = 0;
                  try
                  {
                     X = Convert.ToInt32 (dataTableReader["x"]);
                     Y = Convert.ToInt32 (dataTableReader["Y"]);
                  }
                  catch (Exception ex)
                  {
                     // The message is set and drawing still goes ahead, with X and Y left at zero,
                     // or with only X converted if Y alone failed.
                     this.msgRespuesta = "Error en coordenadas de MARCA. \r\n" + dataTableReader["x"].ToString () + ", " + dataTableReader["y"].ToString () + ex.Message;
                  }

                  try
                  {
                     // A null or unreadable watermark image is caught below with a message.
                     XImage Imagen = XImage.FromGdiPlusImage ((Image)clsGlobales.Current.imagenMarcaAgua);
                     // The image is drawn at its pixel size taken as points, as with the
                     // background image.
                     this._graph[this.paginaActual - 1].DrawImage (Imagen, (double)X, (double)Y, (double)Imagen.PixelWidth, (double)Imagen.PixelHeight);
                     return true;
                  }
                  catch (Exception ex)
                  {
                     // A failed draw leaves the loop free to try the next MARCA row, if there is
                     // one.
                     this.msgRespuesta = "Error al imprimir objeto MARCA. \r\n" + ex.Message;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error general al imprimir marca.\r\n" + ex.Message;
         }

         return false;
      }
      /// <summary>
      /// Loads the background image from the database and draws it at the IMAGENFONDO layout row.
      /// The header pass reruns for every page, so both the load and the query repeat for each
      /// page.
      /// </summary>
      private bool imprimirImagenFondoCotizacion ()
      {
         // When no background image loads, nothing is drawn and the layout row is not read.
         if (!this.cargarImagenFondoCotizacion ())
         {
            return false;
         }

         try
         {
            string cmdText = "select * from imprimir_cotizacion";
            using (DataTableReader dataTableReader = new DataTableReader (clsConexion.GetData (cmdText + " where campo like 'IMAGENFONDO'")))
            {
               while (dataTableReader.Read ())
               {
                  // A layout row marked not to print counts as success, with nothing drawn.
                  if (dataTableReader["imprimir"].ToString () != "True")
                  {
                     return true;
                  }

                  int X = 0;
                  int Y = 0;
                  try
                  {
                     X = Convert.ToInt32 (dataTableReader["x"]);
                     // Bad coordinates fall back to 0,0 and drawing still proceeds.
                     Y = Convert.ToInt32 (dataTableReader["Y"]);
                  }
                  catch (Exception ex)
                  {
                     this.msgRespuesta = "Error en coordenadas de imagen de fondo de cotización. \r\n" + dataTableReader["x"].ToString () + ", " + dataTableReader["y"].ToString () + ex.Message;
                  }

                  try
                  {
                     XImage Imagen = XImage.FromGdiPlusImage ((Image)clsGlobales.Current.imagenFondoCotizacion);
                     // Images are drawn at their pixel dimensions used as points, so the placement
                     // scale depends on the image size.
                     this._graph[this.paginaActual - 1].DrawImage (Imagen, (double)X, (double)Y, (double)Imagen.PixelWidth, (double)Imagen.PixelHeight);
                     return true;
                  }
                  catch (Exception ex)
                  {
                     // A failed draw moves on to the next IMAGENFONDO row.
                     this.msgRespuesta = "Error al imprimir IMAGEN DE FONDO cotización. \r\n" + ex.Message;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error general al imprimir imagen de fondo cotización.\r\n" + ex.Message;
         }

         return false;
      }

      /// <summary>
      /// Loads the background image into clsGlobales.Current.imagenFondoCotizacion and records its
      /// path there. It returns true at the first row that yields a bitmap, and rows that fail are
      /// skipped silently.
      /// </summary>
      private bool cargarImagenFondoCotizacion ()
      {
         string cmdText = "select archivoImagenFondo, imagenFondo from tblOpnCotz";
         try
         {
            using (DataTableReader dataTableReader = new DataTableReader (clsConexion.GetData (cmdText)))
            {
               while (dataTableReader.Read ())
               {
                  // The controller name decides how the image is stored.
                  if (clsConexion.miConexion.controlador == "MS Access")
                  {
                     try
                     {
                        // The Access controller stores a file path in imagenFondo. Other
                        // controllers store the image bytes.
                        if (dataTableReader["imagenFondo"].ToString () != null)
                        {
                           // The path is recorded globally before the image is loaded from it.
                           clsGlobales.Current.rutaImagenFondoCotizacion = dataTableReader["imagenFondo"].ToString ();
                           // The file loaded through LoadImageNoLock is wrapped in a new Bitmap,
                           // which copies the image.
                           clsGlobales.Current.imagenFondoCotizacion = new Bitmap (clsUtilerias.LoadImageNoLock (dataTableReader["imagenFondo"].ToString ()));
                           return true;
                        }
                     }
                     catch
                     {
                     }
                  }
                  else
                  {
                     try
                     {
                        clsGlobales.Current.rutaImagenFondoCotizacion = clsGlobales.Current.rutaArchivosEmpresa + "\\imagenFondoCotizacion.jpg";
                        // The bytes are copied into a stream from which the bitmap is built. The
                        // stored path is set before the conversion, so it remains even when the
                        // bytes fail to load.
                        byte[] numArray = (byte[])dataTableReader["archivoImagenFondo"];
                        // The stream is left open, because a Bitmap built from a stream needs that
                        // stream for the bitmap's lifetime.
                        MemoryStream memoryStream = new MemoryStream ();
                        memoryStream.Write (numArray, 0, numArray.Length);
                        clsGlobales.Current.imagenFondoCotizacion = new Bitmap ((Stream)memoryStream);
                        return true;
                     }
                     catch
                     {
                     }
                  }
               }
            }
         }
         catch
         {
         }

         return false;
      }

      private void imprimirTexto (
        double x,
        double y,
        bool Multilinea,
        string Texto,
        string Etiketa,
        bool LimitarTamanoTexto,
        string AlineacionEtiketa,
        int Ancho)
      {
         // Default text size is 10 points.
         this.imprimirTexto (x, y, Multilinea, Texto, Etiketa, LimitarTamanoTexto, AlineacionEtiketa, Ancho, 10);
      }

      /// <summary>
      /// Draws text at an explicit position in Tahoma, with the same truncation and wrapping rules
      /// as Preparar_Impresion. Ancho is a point width when wrapping and a character count when
      /// truncating.
      /// </summary>
      private void imprimirTexto (
        double x,
        double y,
        bool Multilinea,
        string Texto,
        string Etiketa,
        bool LimitarTamanoTexto,
        string AlineacionEtiketa,
        int Ancho,
        int Tamano)
      {
         try
         {
            // Fixed Tahoma Regular; the size defaults to 10 through the shorter overload.
            XFont xfont1 = new XFont ("Tahoma", (double)Tamano, XFontStyleEx.Regular);
            if ((LimitarTamanoTexto || Multilinea) && Texto != "")
            {
               if (Multilinea)
               {
                  // Ancho is treated as a width in points here.
                  double num = (double)this.ObtenerAnchoenLetras (Ancho, xfont1, this._graph[this.paginaActual - 1]);
                  if (num <= 0.0)
                  {
                     num = 50.0;
                  }

                  Texto = clsUtilerias.FormatearMultilinea (Texto, Convert.ToInt32 (num));
               }
               else
               {
                  Texto = Texto.Substring (0, Math.Min (Texto.Length, Ancho));
               }
            }

            string s;
            // Any non-empty label is used here, since this helper has no etiqueta flag to check.
            if (Etiketa != "" && Texto != "")
            {
               if (AlineacionEtiketa == "ARRIBA")
               {
                  // In this helper, "ARRIBA" puts the label and text in one string separated by a
                  // newline, instead of drawing them separately.
                  s = Etiketa + "\n" + Texto;
               }
               else
               {
                  s = Etiketa + " " + Texto;
               }
            }
            else
            {
               s = Texto;
            }

            double num1 = this._graph[this.paginaActual - 1].MeasureString (s, xfont1).Height;
            double num2 = this._graph[this.paginaActual - 1].MeasureString (s, xfont1).Width;
            this._tf.Alignment = XParagraphAlignment.Justify;
            XRect layoutRectangle = new XRect (x, y, num2, num1);
            this._tf.DrawString (s, xfont1, (XBrush)XBrushes.Black, layoutRectangle, XStringFormats.TopLeft);
         }
         catch (Exception ex)
         {
            this.msgRespuesta = ex.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa;
         }
      }

      /// <summary>
      /// Draws text wrapped to a width and returns the height used, which the caller adds to the
      /// cursor. Consultar_Campo passes numLetrasDescripcion as ancho, and that value goes to the
      /// measuring helper unchanged.
      /// </summary>
      private double imprimirMultilineaExt(
        double X,
        double Y,
        XFont LaLetra,
        string Texto,
        int ancho)
      {
         try
         {
            // The text is measured wrapped to the given width, so the returned height covers every
            // wrapped line.
            XSize structura = medir.MeasureStringExact (this._graph [this.paginaActual - 1], Texto, LaLetra, ancho);
            XPoint point = new XPoint (X, Y);
            XRect layoutRectangle = new XRect (point, structura);
            this._tf.Alignment = XParagraphAlignment.Justify;
            this._tf.DrawString (Texto, LaLetra, (XBrush) XBrushes.Black, layoutRectangle, XStringFormats.TopLeft);
            return structura.Height;
         }
         catch (Exception ex)
         {
            this.msgRespuesta = ex.Message + "\r\n Al Preparar impresión multilinea. " + Texto;
         }

         // On failure the caller's cursor gains nothing.
         return 0.0;
      }

      /// <summary>
      /// Sets nombreArchivoDocumento. idDocumento must convert to Int32, or this throws.
      /// </summary>
      private void NombrarCotizacion ()
      {
         // The file name is the configured quotation term plus the six-digit id. Example: id 42
         // gives "<term>_000042.pdf".
         this.nombreArchivoDocumento = clsGlobales.Current.N_Cotizacion + "_" + string.Format ("{0:000000}", Convert.ToInt32 (this.idDocumento)) + ".pdf";
      }

      /// <summary>
      /// Draws clsGlobales.Current.imagenLogotipo as a square at X, Y. A missing image is caught
      /// and reported in msgRespuesta.
      /// </summary>
      private bool ImprimirLogotipo (int X, int Y, int Ancho)
      {
         try
         {
            XImage img = XImage.FromGdiPlusImage ((Image)clsGlobales.Current.imagenLogotipo);
            this._graph[this.paginaActual - 1].DrawImage (img, (double)X, (double)Y, (double)Ancho, (double)Ancho);
            return true;
         }
         catch (Exception ex)
         {
            this.msgRespuesta = "Error al imprimir logotipo.\r\n" + ex.Message;
         }

         return false;
      }
   }
}

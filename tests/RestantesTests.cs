/*
 * Runs four screens through their controls on the test database. The first moves files known only
 * by a disk path into the database, and the second copies a composed article with its components
 * into another company. The third covers the PDF viewer and the print dialog, and the fourth opens
 * the inspection search from the planilla screen. Control finds a form's control by name, and
 * Imagen writes blank PNGs whose sizes later identify the bytes read back. The private
 * guardarArchivosEnBD flag, which is global, is switched on only around the import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Reportes;
using Telnevo.Utilerias;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// IMPORTARARCHIVOSBD (frmAuImportarArchivosBD), SINCRONIZARARTICULOEMPRESA (frmAuImportarArticuloEmpresas), the PDF
    /// viewer, the print dialog and PLANILLA's inspections button.
    /// </summary>
    public class RestantesTests : BaseDatosPrueba
    {
        static T Control<T>(Form form, string nombre) where T : Control
        {
            // Searches nested controls; Single fails the test if the name is absent or repeated.
            return (T)form.Controls.Find(nombre, true).Single();
        }

        /// <summary>
        /// Writes a blank PNG of the given size into the test folder and returns its path; each
        /// image gets different dimensions, so stored bytes can be matched to their source by size
        /// alone.
        /// </summary>
        string Imagen(string nombre, int ancho, int alto)
        {
            string ruta = Path.Combine(carpeta, nombre);
            using (Bitmap b = new Bitmap(ancho, alto)) { b.Save(ruta, ImageFormat.Png); }
            return ruta;
        }

        [Fact]
        public void ImportaALaBaseLosArchivosDeDosArticulosYUnCliente()
        {
            // Rows as kept when files were only on disk: a path and no bytes.
            Ejecutar("insert into fotosarts(codigoArt, nombre, ruta) values(?,?,?)", "A1", "frente", Imagen("a1.png", 3, 2));
            Ejecutar("insert into fotosarts(codigoArt, nombre, ruta) values(?,?,?)", "B2", "lado", Imagen("b2.png", 4, 5));
            // This path has no file behind it, so the import must count it among the files not
            // imported.
            Ejecutar("insert into fotosarts(codigoArt, nombre, ruta) values(?,?,?)", "B2", "perdida", Path.Combine(carpeta, "no.png"));
            Ejecutar("insert into tblArchivos_Ctes(idCliente, nombre, ruta, principal) values(?,?,?,1)", 1, "fachada", Imagen("c1.png", 6, 1));
            // A private instance field, set by reflection so that the import stores bytes in the
            // database; it is set back to false right after the form closes.
            typeof(clsGlobales).GetField("guardarArchivosEnBD", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clsGlobales.Current, true);

            using (frmAuImportarArchivosBD form = new frmAuImportarArchivosBD())
            {
                form.Show();
                Control<Button>(form, "btnImportar").PerformClick();
                // Three files are found (two article photos and the client's) and one is missing.
                Assert.Contains("Archivos importados: 3. Sin importar (archivo no encontrado o no válido): 1.", Control<Label>(form, "lblBitacora").Text);
            }
            typeof(clsGlobales).GetField("guardarArchivosEnBD", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clsGlobales.Current, false);

            clsArchivosImagenesArticulo articulos = new clsArchivosImagenesArticulo();
            // The test takes the fotosarts ids 1 to 3 to follow the insert order, so id 3 is the
            // missing file and keeps null bytes.
            Assert.Equal(new Size(3, 2), clsUtilerias.bytetoImage(articulos.obtenerArchivo("1").binArchivo).Size);
            Assert.Equal(new Size(4, 5), clsUtilerias.bytetoImage(articulos.obtenerArchivo("2").binArchivo).Size);
            Assert.Null(articulos.obtenerArchivo("3").binArchivo);
            Assert.Equal(new Size(6, 1), clsUtilerias.bytetoImage((byte[])clsConexion.GetData("select binArchivo from tblArchivos_Ctes where idCliente = 1").Rows[0][0]).Size);
        }

        [Fact]
        public void CompuestoCreadoEnOtraEmpresaConSusComponentes()
        {
            // OtraEmpresa returns the string that GetData4 uses below to query the other company's
            // database.
            string cadena = OtraEmpresa("OTRA");
            Ejecutar("insert into catalogoARTS(nombre) values('HERRAMIENTAS')");
            // KIT01 is marked compuesto and belongs to the catalog created just before; its two
            // components follow in detallekit.
            Ejecutar("insert into articulos(codigo, descripcion, precio, contenido, compuesto, idcatalogo) values('KIT01', 'KIT', 100, 1, 1, 'HERRAMIENTAS'), ('TAL01', 'TALADRO', 80, 1, 0, ''), ('BRO01', 'BROCA', 5, 1, 0, '')");
            Ejecutar("insert into detallekit(codigokit, codigoart, cantidad, descripcion) values('KIT01', 'TAL01', 1, 'TALADRO'), ('KIT01', 'BRO01', 3, 'BROCA')");
            clsGlobales.Argumentos = new[] { "nsEnviar.exe", "SINCRONIZARARTICULOEMPRESA", "", "KIT01", "1", "", "", "", "", "", "" };
            new Telnevo.Configuraciones.clsConfiguracion().obtenerOpcionesGenerales();
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.clsUsuario().cargarUsuario(1);
            clsGlobales.Current.s_Usuario.permisoExportarArticulosEmpresas = true;
            // The form and the log it opens load their icons from the program's folder.
            Iconos();

            using (frmAuImportarArticuloEmpresas form = new frmAuImportarArticuloEmpresas { codigoArt = "KIT01" })
            {
                form.Show();
                // Asks the form to create the article in the target company.
                Control<DevExpress.XtraEditors.CheckEdit>(form, "chkCrearArticulo").Checked = true;
                // The grid control's first child is the DataGridView; OnCellClick is protected, so
                // reflection raises CellClick on row 0, column 0, as a mouse click would, before
                // Aplicar.
                DataGridView rejilla = (DataGridView)Control<Control>(form, "grvPrincipal").Controls[0];
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Control<Button>(form, "btnAplicar").PerformClick();
            }
            // The components arrive with their quantities, BRO01 with 3 and TAL01 with 1, written
            // as code|quantity.
            Assert.Equal("BRO01|3;TAL01|1", string.Join(";", clsConexion.GetData4("select codigoart, cantidad from detallekit where codigokit = 'KIT01' order by codigoart", cadena).Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToInt32(r[1]))));
            // The article itself, and its price-history row under its code.
            Assert.Equal(new object[] { "KIT01", "KIT01" }, clsConexion.GetData4("select articulos.codigo, hist_precio.codigoart from articulos, hist_precio", cadena).Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void ElVisorMuestraElPdfYElDialogoEntregaImpresoraYCopias()
        {
            string pdf = Path.Combine(carpeta, "inventario.pdf");
            // The file holds only a header and an end marker; the test checks the viewer's first
            // child control for its title text, not for page content.
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            using (frmAuVisorPDF visor = new frmAuVisorPDF { rutaArchivo = pdf })
            {
                visor.Show();
                Assert.Equal("PDF: " + pdf, Control<DevExpress.XtraPdfViewer.PdfViewer>(visor, "pdfViewer").Controls[0].Text);
            }

            // As frmAuAgregarInventario opens it; the option goes to clsPDFViewer.imprimirDirecto.
            List<mdlOpnImpresora> opciones = new List<mdlOpnImpresora>();
            // opciones.Add is the callback, so each accepted dialog appends one option to the
            // list.
            using (frmAuImprimir dialogo = new frmAuImprimir { impresora = "POS-58C", aidRetornoLlamadaImpresora = opciones.Add })
            {
                dialogo.Show();
                Assert.Equal("POS-58C", Control<ComboBox>(dialogo, "cboImpresora").Text);
                // With zero copies, accepting must not call back, so the list stays empty.
                Control<TextBox>(dialogo, "txtCopias").Text = "0";
                Control<Button>(dialogo, "btnAceptar").PerformClick();
                Assert.Empty(opciones);
                Control<TextBox>(dialogo, "txtCopias").Text = "2";
                // With two copies, accepting calls back once with the printer and the count.
                Control<Button>(dialogo, "btnAceptar").PerformClick();
            }
            Assert.Equal("POS-58C", opciones.Single().impresora);
            Assert.Equal(2, opciones.Single().copias);
        }

        [Fact]
        public void PlanillaAbreLaBusquedaDeInspecciones()
        {
            Ejecutar("insert into tblInspecciones(Id, serie, codigoArt) values(?,?,?)", 7, "S1", "A1");
            using (frmEdPlanillas planillas = new frmEdPlanillas())
            {
                planillas.Show();
                // The button opens the search form, which is found here among the open forms; the
                // using block disposes it before the planillas form.
                Control<Button>(planillas, "btnInspecciones").PerformClick();
                using (frmBuInspecciones busqueda = Application.OpenForms.OfType<frmBuInspecciones>().Single())
                    Assert.Equal("7", Control<ListView>(busqueda, "lvInspecciones").Items.Cast<ListViewItem>().Single().Text);
            }
        }
    }
}

/*
 * Drives the catalogue and option screens, checking duplicate rejection, renaming, deletion and
 * saved values. The class derives from BaseDatosPrueba, so the base constructor builds a new
 * company database for each test before this constructor sets the user. Disposal is inherited:
 * open forms are closed and the folder is deleted. The helpers find controls by name, type into
 * them, click buttons and optionally answer the confirmation that follows, focus grid rows by
 * value, and turn query results into "|" and ";" strings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The catalogue and option screens, each driven through its controls on a company
    /// database built from bd/msaccess.xml.
    /// </summary>
    public class CatalogosTests : BaseDatosPrueba
    {
        public CatalogosTests()
        {
            // The user gets the option, article and client permissions that these screens check.
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, nivelAcceso = 5, permisoOpciones = true, permisoArticulos = true, permisoClientes = true };
        }

        /// <summary>
        /// Unlike the cash tests there is nothing to prepare, so the form is shown right away.
        /// DoEvents lets it finish loading before the test reads its controls.
        /// </summary>
        static T Abrir<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static Control C(Form f, string nombre) => f.Controls.Find(nombre, true).Single();

        static void Escribir(Form f, string nombre, string texto) => C(f, nombre).Text = texto;

        /// <summary>Clicks the button; with si, answers Yes to the question it asks.</summary>
        static void Clic(Form f, string boton, bool si = false)
        {
            // A new timer is used for each click. It is enabled only when si is true. PerformClick
            // does not return while a modal question is open, and the question's own message loop
            // delivers the ticks that answer it. Without si, a question would block the test.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Every form shown modally is answered Yes. The list is copied because closing a
                // form changes OpenForms.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToList())
                    m.DialogResult = DialogResult.Yes;
            };
            t.Enabled = si;
            ((Button)C(f, boton)).PerformClick();
            // Disposing the timer after the click stops it from answering any later dialog.
            t.Dispose();
        }

        /// <summary>Focuses the grid row whose field holds the value, as a click on it does.</summary>
        static void Enfocar(Form f, string grid, string campo, object valor)
        {
            GridView gv = (GridView)((GridControl)C(f, grid)).MainView;
            // Both sides are compared as strings, so the integer 2 matches whatever type the cell
            // holds. Single throws unless exactly one row matches.
            gv.FocusedRowHandle = Enumerable.Range(0, gv.DataRowCount).Single(i => Convert.ToString(gv.GetRowCellValue(i, campo)) == Convert.ToString(valor));
        }

        static DataTable Datos(string sql) => clsConexion.GetData(sql);

        /// <summary>
        /// The values are not formatted, and DBNull prints as nothing. A query with no rows gives
        /// "", which the offer test relies on.
        /// </summary>
        static string Filas(string sql) => string.Join(";", Datos(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        [Fact]
        public void RegimenFiscalSeCreaCambiaYEliminaSinRepetirse()
        {
            var f = Abrir<frmEdRegimenFiscal>();
            Clic(f, "btnNuevo");
            Escribir(f, "txtIdRegimen", "601");
            Escribir(f, "txtRegimenFiscal", "General de Ley Personas Morales");
            Clic(f, "btnGuardar");
            Clic(f, "btnNuevo");
            Escribir(f, "txtIdRegimen", "601");
            Escribir(f, "txtRegimenFiscal", "Sueldos y Salarios");
            Clic(f, "btnGuardar");
            // A new record that reuses an existing id is rejected with this message.
            Assert.Equal("Ya existe regimen 601", C(f, "lblBitacora").Text);
            Escribir(f, "txtIdRegimen", "605");
            // The second record is saved under 605, and later renamed to 606.
            Clic(f, "btnGuardar");
            Escribir(f, "txtIdRegimen", "601");
            Clic(f, "btnGuardar");
            // Changing an existing record to a taken id gives a different message from the one for
            // a new record.
            Assert.Equal("Ya existe regimen fiscal 601", C(f, "lblBitacora").Text);
            Escribir(f, "txtIdRegimen", "606");
            Clic(f, "btnGuardar");
            // Only 601 and 606 are left, so 605 was renamed and not added.
            Assert.Equal("601|General de Ley Personas Morales;606|Sueldos y Salarios", Filas("select id, regimenFiscal from tblRegimenFiscal order by id"));
            // The record on screen, 606, is deleted once the question is answered Yes.
            Clic(f, "btnEliminar", true);
            Assert.Equal("601|General de Ley Personas Morales", Filas("select id, regimenFiscal from tblRegimenFiscal"));
        }

        [Fact]
        public void CatalogoRenombradoLlevaSusArticulosYNoSeRepite()
        {
            // An article in catalogue BEBIDAS is inserted before that catalogue exists on screen.
            clsConexion.EjecutarComando("insert into articulos(codigo, idcatalogo) values ('A1', 'BEBIDAS')", false);
            var f = Abrir<frmEdCatalogoArticulos>();
            Clic(f, "btnNuevo");
            Escribir(f, "txtCatalogo", "BEBIDAS");
            Escribir(f, "txtImpresion", "BARRA");
            Clic(f, "btnGuardar");
            Escribir(f, "txtCatalogo", "REFRESCOS");
            Clic(f, "btnGuardar");
            Assert.Equal("REFRESCOS|BARRA", Filas("select nombre, impresion from catalogoARTS"));
            // Renaming the catalogue also updates the articles that point to it.
            Assert.Equal("REFRESCOS", Filas("select idcatalogo from articulos"));

            Clic(f, "btnNuevo");
            Escribir(f, "txtCatalogo", "refrescos");
            Clic(f, "btnGuardar");
            // The duplicate check ignores letter case, and the message repeats the name as it was
            // typed.
            Assert.Equal("Ya existe catálogo refrescos", C(f, "lblBitacora").Text);
            Escribir(f, "txtCatalogo", "POSTRES");
            Clic(f, "btnGuardar");
            // POSTRES, the catalogue on screen, is the one deleted, and REFRESCOS is left.
            Clic(f, "btnEliminar", true);
            Assert.Equal("REFRESCOS", Filas("select nombre from catalogoARTS"));
        }

        [Fact]
        public void Oferta2x1ConSusArticulosSeRenombraYSeElimina()
        {
            var f = Abrir<frmEdOfertas2x1>();
            Clic(f, "btnNuevo");
            Escribir(f, "txtOferta", "VERANO");
            Clic(f, "btnGuardar");
            Clic(f, "btnNuevo");
            Escribir(f, "txtOferta", "VERANO");
            Clic(f, "btnGuardar");
            Assert.Equal("Ya existe oferta VERANO", C(f, "lblBitacora").Text);
            Escribir(f, "txtOferta", "INVIERNO");
            Clic(f, "btnGuardar");

            Escribir(f, "txtCodigoArt", "A1");
            // A1 is added to INVIERNO, the offer on screen.
            Clic(f, "btnAgregarArticulo");
            Escribir(f, "txtOferta", "PRIMAVERA");
            Clic(f, "btnGuardar");
            // Renaming INVIERNO to PRIMAVERA carries its detail row over to the new name.
            Assert.Equal("PRIMAVERA|A1", Filas("select oferta, codigoArt from tblDetalleOfertas2x1"));
            Clic(f, "btnEliminar", true);
            Assert.Equal("VERANO", Filas("select oferta from tblOfertas2x1"));
            // Deleting an offer also deletes its detail rows, so the detail table ends up empty
            // and VERANO remains.
            Assert.Equal("", Filas("select * from tblDetalleOfertas2x1"));
        }

        [Fact]
        public void ComandaTomaElPrimerIdLibre()
        {
            // With id 1 already taken, the new record is offered id 2.
            clsConexion.EjecutarComando("insert into tblComandas(id, nombre) values (1, 'BARRA')", false);
            var f = Abrir<frmEdComandas>();
            Clic(f, "btnNuevo");
            Assert.Equal("2", C(f, "txtIdComanda").Text);
            Escribir(f, "txtUbicacion", "TERRAZA");
            Escribir(f, "txtX", "120");
            Clic(f, "btnGuardar");
            // The new row is focused before it is renamed. The location and the x value stay as
            // saved.
            Enfocar(f, "grvComandas", "id", 2);
            Escribir(f, "txtNombre", "MESA TERRAZA");
            Clic(f, "btnGuardar");
            Assert.Equal("MESA TERRAZA|TERRAZA|120", Filas("select nombre, ubicacion, x from tblComandas where id = 2"));
            Enfocar(f, "grvComandas", "id", 1);
            // Deleting the focused id 1 leaves only 2.
            Clic(f, "btnEliminar", true);
            Assert.Equal("2", Filas("select id from tblComandas"));
        }

        [Fact]
        public void ReferenciaDeVentaSeCreaRenombraYEliminaSinRepetirse()
        {
            var f = Abrir<frmEdReferenciasVenta>();
            Clic(f, "btnNuevo");
            Escribir(f, "txtReferencia", "PARA LLEVAR");
            Clic(f, "btnGuardar");
            Clic(f, "btnNuevo");
            Escribir(f, "txtReferencia", "para llevar");
            Clic(f, "btnGuardar");
            // The duplicate check ignores letter case, as it does for catalogues.
            Assert.Equal("Ya existe registro para llevar", C(f, "lblBitacora").Text);
            Escribir(f, "txtReferencia", "RECOGER");
            // RECOGER is saved as a new record and then renamed to A DOMICILIO in the next save.
            Clic(f, "btnGuardar");
            Escribir(f, "txtReferencia", "A DOMICILIO");
            Clic(f, "btnGuardar");
            // uAlta holds the current user's idUsuario, which is 1.
            Assert.Equal("A DOMICILIO|1;PARA LLEVAR|1", Filas("select referencia, uAlta from tblReferenciasVenta order by referencia"));
            // The record on screen, A DOMICILIO, is deleted.
            Clic(f, "btnEliminar", true);
            Assert.Equal("PARA LLEVAR", Filas("select referencia from tblReferenciasVenta"));
        }

        [Fact]
        public void OpcionesDeClientesGuardanElPrecioBase()
        {
            var f = Abrir<frmOpnClientes>();
            ((ComboBox)C(f, "cboPrecioBase")).SelectedItem = "B";
            Clic(f, "btnGuardar");
            Assert.Equal("B", Filas("select precioBase from tblOpnClientes"));
            // The first form is disposed so that the new one can only show B by reading it from
            // the table.
            f.Dispose();
            Assert.Equal("B", C(Abrir<frmOpnClientes>(), "cboPrecioBase").Text);
        }

        [Fact]
        public void ClienteRapidoPideNombreYNoRepiteTelefono()
        {
            // A client option row with base price C is inserted before the form opens.
            clsConexion.EjecutarComando("insert into tblOpnClientes (precioBase) values ('C')", false);
            var f = Abrir<frmAuEditarCliente>();
            Escribir(f, "txtTelefono", "5512345678");
            Clic(f, "btnGuardar");
            Assert.StartsWith("Introduzca nombre", C(f, "lblBitacora").Text);
            // The rejected save adds no client, so only client 1, which comes with the database,
            // exists.
            Assert.Equal("1", Filas("select id from clientes"));
            Escribir(f, "txtNombre", "JUAN PEREZ");
            Escribir(f, "txtTelefono", "5512345678");
            Clic(f, "btnGuardar");
            // The new client takes id 2 and the base price C from the options row.
            Assert.Equal("2|JUAN PEREZ|5512345678|C", Filas("select id, nombre, numtel1, precio from clientes where id > 1"));

            Escribir(f, "txtNombre", "JUAN P.");
            Escribir(f, "txtTelefono", "5512345678");
            Clic(f, "btnGuardar");
            // Another save with the same phone is rejected, and no row is added.
            Assert.Equal("Ya existe " + clsGlobales.Current.N_Cliente + " con teléfono 5512345678", C(f, "lblBitacora").Text);
            Assert.Equal("1;2", Filas("select id from clientes order by id"));
        }

        [Fact]
        public void AgenteGuardaCorreosYAdjuntos()
        {
            var f = Abrir<frmOpnAgente>();
            ((CheckBox)C(f, "chkEnviarCorte")).Checked = true;
            Clic(f, "btnGuardar");
            // Sending the cut report with no addresses is rejected before anything is saved.
            Assert.StartsWith("Introduzca correos", C(f, "lblBitacora").Text);
            Escribir(f, "txtCorreosCorte", "gerente@empresa.example,dueno@empresa.example");
            ((CheckBox)C(f, "chkAjustesInventario")).Checked = true;
            Clic(f, "btnGuardar");
            // Saving twice still leaves one row for each activity, so the second save updates the
            // rows instead of adding new ones.
            Clic(f, "btnGuardar");
            Assert.Equal("ENVIARCORTE|True|gerente@empresa.example,dueno@empresa.example|0|1;ENVIARVENTA|False|", Filas("select actividad, activo, parametros from tblActividadesAgente order by actividad"));
            f.Dispose();
            // The reopened form shows the stored checkbox, not the state of the old form.
            Assert.True(((CheckBox)C(Abrir<frmOpnAgente>(), "chkAjustesInventario")).Checked);
        }

        [Fact]
        public void AcercaDeMuestraAlDistribuidor()
        {
            clsGlobales.Current.d_Nombre = "Distribuidora del Norte";
            clsGlobales.Current.d_Telefono = "Tel. 81 0000 0000";
            // The form puts the distributor's name and phone from the globals into one text box,
            // separated by line breaks.
            Assert.StartsWith("Distribuidora del Norte\r\n \r\n Tel. 81 0000 0000", C(Abrir<frmAuDistribuidor>(), "txtDistribuidor").Text);
        }
    }
}

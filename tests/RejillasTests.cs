/*
 * Drives the project's forms through their own controls against the test database from
 * BaseDatosPrueba, then reads the results back from tblLstDinDetalle or from the forms' text boxes
 * and lists. The constructor loads the general options and puts a user on the shared globals, so
 * every form opened afterwards sees that user. Small helpers find a control by name anywhere in a
 * form's tree and press buttons. Precios flattens the whole price list into one sorted string, so
 * a table can be checked in one assertion. Each test seeds its rows with Ejecutar before it opens
 * the form whose lists it checks.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The grid and editor behaviours jobs rest on, through the project's forms: the article
    /// picker answering the price list with the focused or the ticked articles, a price edited in the
    /// grid, and the bulk payment summing the chosen sales.
    /// </summary>
    public class RejillasTests : BaseDatosPrueba
    {
        public RejillasTests()
        {
            // The assertion stops the test here if the options cannot be loaded, so no form is
            // built without them.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            // The user goes on clsGlobales.Current, so it holds for every form the test opens
            // afterwards; all three permission flags it sets are true.
            clsGlobales.Current.s_Usuario = new Telnevo.Usuario.mdlUsuario { idUsuario = 1, nivelAcceso = 5, permisoArticulos = true, permisoModificarPrecio = true, permisoVenta = true };
        }

        /// <summary>
        /// Find with true also searches nested containers. Single throws if the name is missing or
        /// repeated, so a renamed control fails the test at once, and the cast throws if the
        /// control has another type.
        /// </summary>
        static T C<T>(Form f, string nombre) where T : Control => (T)f.Controls.Find(nombre, true).Single();

        static void Clic(Form f, string boton) => C<Button>(f, boton).PerformClick();

        /// <summary>
        /// Rows are ordered by codigoArt and joined with ';' as code=price, each price formatted
        /// with "0.00" in the current culture; two rows give, for example, "A_1=3.75;AB1=10.50".
        /// </summary>
        static string Precios() => string.Join(";", clsConexion.GetData("select codigoArt, precio from tblLstDinDetalle order by codigoArt").Rows.Cast<DataRow>().Select(r => r[0] + "=" + Convert.ToDecimal(r[1]).ToString("0.00")));

        [Fact]
        public void ListaDePreciosTomaDelBuscadorElEnfocadoYLosMarcadosYGuardaLaCeldaEditada()
        {
            // Each tuple fills the four ? placeholders in order (OleDb binds them by position),
            // with the same value for precio and precioVta4, and existencia 10 and baja 0 for
            // every article.
            foreach (var a in new[] { ("T-100", "Tornillo 1/4", 12.5m), ("T-200", "Tuerca 1/4", 1.8m), ("V-300", "Válvula 1/2", 95m) })
                Ejecutar("insert into articulos(codigo, descripcion, precio, precioVta4, existencia, baja) values(?,?,?,?,10,0)", a.Item1, a.Item2, a.Item3, a.Item3);
            Assert.True(new clsLstDinPrecios().nuevoLstDinPrecios("Mayoreo", out int idLista, out string msg), msg);
            // The test takes the picker back from this same global field, so the list form and the
            // test work on one frmBuArticulos instance.
            clsGlobalesApp.frmBUArts = new frmBuArticulos();

            var lista = new frmEdLstDinPrecios();
            lista.Show();
            // The first item is the only list, the one created above.
            C<ListView>(lista, "lvListasDinamicas").Items[0].Selected = true;
            Clic(lista, "btnEditarArts");

            // One article, the focused one: the price panel asks its price.
            Clic(lista, "btnBuscarArt");
            frmBuArticulos buscador = clsGlobalesApp.frmBUArts;
            // "-" occurs in all three codes, and the next assertion expects all three rows back.
            C<Control>(buscador, "txtBuscar").Text = "-";
            GridView resultados = (GridView)C<GridControl>(buscador, "gvResultados").MainView;
            Assert.Equal(3, resultados.DataRowCount);
            // The row handle is looked up by code, because the test does not rely on the order of
            // the grid's rows.
            resultados.FocusedRowHandle = Enumerable.Range(0, 3).Single(i => (string)resultados.GetRowCellValue(i, "codigo") == "T-200");
            Clic(buscador, "btnSeleccionar");
            Assert.False(buscador.Visible);
            Assert.Equal("T-200", C<Label>(lista, "lblCodigoArt").Text);
            // The price is typed with a currency sign, and the table must still hold 2.10.
            C<TextBox>(lista, "txtPrecio").Text = "$2.10";
            Clic(lista, "btnAceptarPrecio");
            Assert.Equal("T-200=2.10", Precios());

            // Ticked rows: each goes in at once.
            Clic(lista, "btnBuscarArt");
            // The grid's first child control is taken as a DataGridView. OnCellClick is protected,
            // so reflection calls it as a click on column 0 of each row other than T-200, which
            // ticks T-100 and V-300.
            DataGridView celdas = (DataGridView)C<GridControl>(buscador, "gvResultados").Controls[0];
            MethodInfo clicCelda = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int fila in Enumerable.Range(0, 3).Where(i => (string)resultados.GetRowCellValue(i, "codigo") != "T-200"))
                clicCelda.Invoke(celdas, new object[] { new DataGridViewCellEventArgs(0, fila) });
            Clic(buscador, "btnSeleccionar");
            // T-200 from the focused pick plus the two ticked rows give all three codes, in the
            // order Precios sorts them.
            Assert.Equal(new[] { "T-100", "T-200", "V-300" }, Precios().Split(';').Select(p => p.Split('=')[0]));
            GridView precios = (GridView)C<GridControl>(lista, "gvResultados").MainView;
            Assert.Equal(3, precios.DataRowCount);

            // A price typed into the grid's cell is saved.
            DataGridView celdasLista = (DataGridView)C<GridControl>(lista, "gvResultados").Controls[0];
            int v300 = Enumerable.Range(0, 3).Single(i => (string)precios.GetRowCellValue(i, "codigoArt") == "V-300");
            // The cell is chosen by the column's bound property "precio", not by its position.
            celdasLista.CurrentCell = celdasLista.Rows[v300].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "precio");
            // BeginEdit(true) selects the cell's whole text, so the text set next replaces the old
            // price.
            Assert.True(celdasLista.BeginEdit(true));
            celdasLista.EditingControl.Text = "90.25";
            // EndEdit commits the value; the save is then checked in the table, not in the grid.
            Assert.True(celdasLista.EndEdit());
            Assert.Contains("V-300=90.25", Precios());
        }

        [Fact]
        public void ListaDePreciosGuardaCadaCodigoAparteBajoComaDecimal()
        {
            Assert.True(new clsLstDinPrecios().nuevoLstDinPrecios("Mayoreo", out int idLista, out string msg), msg);
            var lista = new clsLstDinPrecios();
            // es-ES writes decimals with a comma. The old culture is restored in finally, so
            // Precios, called after the block, formats with the culture the test started with.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                Assert.True(lista.insertarArticulo(idLista.ToString(), new mdlArticulo { codigo = "AB1", precioE = 10.5m }, out msg), msg);
                // An underscore is no wildcard: A_1 is another article than AB1.
                Assert.True(lista.insertarArticulo(idLista.ToString(), new mdlArticulo { codigo = "A_1", precioE = 2.25m }, out msg), msg);
                // The final check expects AB1 still at 10.50, so the update changed only A_1.
                Assert.True(lista.modificarArticulo(idLista.ToString(), new mdlArticulo { codigo = "A_1", precioE = 3.75m }, out msg), msg);
            }
            finally { Thread.CurrentThread.CurrentCulture = cultura; }
            Assert.Equal("A_1=3.75;AB1=10.50", Precios());
        }

        [Fact]
        public void PagoMasivoSumaLasVentasElegidas()
        {
            string moneda = clsGlobales.Current.N_Moneda1;
            // Sale 7 still owes 1000 - 250 = 750; with 300.5 and 40 from sales 8 and 9, the
            // pending total is 1090.50.
            Ejecutar("insert into ventas (id, idcliente, nombre, total, totalPagado, moneda, baja) values (7, 1, 'PUBLICO EN GENERAL', 1000, 250, ?, 0)", moneda);
            Ejecutar("insert into ventas (id, idcliente, nombre, total, totalPagado, moneda, baja) values (8, 1, 'PUBLICO EN GENERAL', 300.5, 0, ?, 0)", moneda);
            Ejecutar("insert into ventas (id, idcliente, nombre, total, totalPagado, moneda, baja) values (9, 1, 'PUBLICO EN GENERAL', 40, 0, ?, 0)", moneda);
            var f = new frmNuPagoMasivo();
            f.laSolicitud.operacion = "NUEVOPAGOMASIVOVENTA";
            f.laSolicitud.idDocto = "1";
            f.laSolicitud.usuario.idUsuario = 1;
            f.Show();
            ListView ventas = C<ListView>(f, "lvVentas");
            Assert.Equal(3, ventas.Items.Count);
            Assert.Equal("$1,090.50", C<TextBox>(f, "txtTotalPendiente").Text);

            foreach (ListViewItem venta in ventas.Items)
                venta.Selected = venta.Text != "000009";
            Clic(f, "btnAgregarVenta");
            Assert.Equal("$1,050.50", C<TextBox>(f, "txtMontoPago").Text);
            Assert.Equal("$40.00", C<TextBox>(f, "txtNuevoSaldo").Text);
            ListView pagos = C<ListView>(f, "lvPagosATimbrar");
            Assert.Equal(2, pagos.Items.Count);

            // Quitar and Agregar todas take every item of the lists they remove from (Mono walks the live list).
            foreach (ListViewItem pago in pagos.Items)
                pago.Selected = true;
            Clic(f, "btnQuitarPago");
            Assert.Empty(pagos.Items);
            // After the reset, the budget is set to the full pending amount, so Agregar todas can
            // take all three sales.
            Clic(f, "btnReiniciar");
            C<TextBox>(f, "txtPresupuesto").Text = "$1,090.50";
            Clic(f, "btnAgregarTodasVentas");
            Assert.Equal(3, pagos.Items.Count);
            Assert.Empty(ventas.Items);
        }

        [Fact]
        public void PagoMasivoConvierteLaVentaDeOtraMoneda()
        {
            // A single sale of 10 in the second currency.
            Ejecutar("insert into ventas (id, idcliente, nombre, total, totalPagado, moneda, baja) values (7, 1, 'PUBLICO EN GENERAL', 10, 0, ?, 0)", clsGlobales.Current.N_Moneda2);
            var f = new frmNuPagoMasivo();
            f.laSolicitud.operacion = "NUEVOPAGOMASIVOVENTA";
            f.laSolicitud.idDocto = "1";
            f.laSolicitud.usuario.idUsuario = 1;
            f.Show();
            // 10 USD at 20 are 200 in the payment's currency; the line pays the sale's 10 USD in full.
            Assert.Equal("$200.00", C<TextBox>(f, "txtTotalPendiente").Text);
            // Before picking the sale, the currency filter is set to Todas and the form is reset.
            C<ComboBox>(f, "cboMonedaDocs").Text = "Todas";
            Clic(f, "btnReiniciar");
            C<ListView>(f, "lvVentas").Items[0].Selected = true;
            Clic(f, "btnAgregarVenta");
            ListViewItem pago = C<ListView>(f, "lvPagosATimbrar").Items[0];
            // Column 4 of the payment line holds the converted 200; the two later columns hold
            // $0.00 and the sale's own $10.00.
            Assert.Equal("$200.00", pago.SubItems[4].Text);
            Assert.Equal("$0.00", pago.SubItems[27].Text);
            Assert.Equal("$10.00", pago.SubItems[28].Text);
        }
    }
}

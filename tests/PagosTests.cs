/*
 * Drives the sale-payment, supplier bulk-payment and payment-method screens through their
 * controls, and checks the tables they write. The class is itself the test database, so every test
 * starts from a fresh company schema, with general options loaded and user 1 at access level 5. A
 * WinForms timer answers Yes to every message box the screens open, which lets the modal
 * confirmations return. Pagar opens the payment screen for a sale, and the tests then compare sale
 * totals, payment rows and balances with hand-worked figures.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Pagos;
using Xunit;

namespace Enterprise.Tests
{
    // The payment screens driven through their controls, on the shipped company schema.
    public class PagosTests : BaseDatosPrueba, IDisposable
    {
        /// <summary>
        /// A WinForms timer fires on the UI thread, so its ticks still arrive while a modal message
        /// box is running its own message loop.
        /// </summary>
        readonly Timer contestar = new Timer { Interval = 100 };

        public PagosTests()
        {
            // The screens depend on the general options, such as the currency used in the inserts
            // below, so loading them has to succeed first.
            Assert.True(new clsConfiguracion().obtenerOpcionesGenerales());
            clsGlobales.Current.s_Usuario.idUsuario = 1;
            clsGlobales.Current.s_Usuario.nivelAcceso = 5;
            // The screens report and confirm with message boxes: answer Yes to each.
            contestar.Tick += (s, e) =>
            {
                // The list is copied before the loop because setting DialogResult closes the box
                // and changes the open-forms collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.DialogResult = DialogResult.Yes;
            };
            contestar.Start();
        }

        /// <summary>
        /// The class lists IDisposable again, so the interface call made by xUnit reaches this
        /// method and not the base one; it stops the timer and then lets the base release the
        /// database.
        /// </summary>
        public new void Dispose()
        {
            contestar.Dispose();
            base.Dispose();
        }

        static DataTable Datos(string sql)
        {
            return clsConexion.GetData(sql);
        }

        static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true).Single();
        }

        static void Pagar(string idVenta, string monto)
        {
            using (frmAuPago f = new frmAuPago())
            {
                f.laSolicitud.operacion = "NUEVOPAGOVENTA";
                f.laSolicitud.serie = "";
                f.laSolicitud.idDocto = idVenta;
                f.laSolicitud.usuario.idUsuario = 1;
                // The till and cut-off given here end up in the caja and corte columns of each
                // payment row.
                f.laSolicitud.corte = "3";
                f.laSolicitud.caja = "2";
                f.Show();
                // With null the amount is left as the screen proposed it, which is the pending
                // balance.
                if (monto != null)
                    Control<TextBox>(f, "txtMonto").Text = monto;
                Control<ComboBox>(f, "cboFormaPago").Text = "03 Transferencia";
                Control<Button>(f, "btnGuardar").PerformClick();
                // A successful save hides the screen.
                Assert.False(f.Visible);
            }
        }

        [Fact]
        public void PagoParcialYTotalDeUnaVentaYLuegoSeEliminaUno()
        {
            // Sale 7 has a total of 1000, nothing paid yet, and uses the first currency from the
            // options.
            Ejecutar("insert into ventas (id, idcliente, nombre, rfc, codPostal, total, totalPagado, moneda, baja) values (7, 1, 'PUBLICO EN GENERAL', 'XAXX010101000', '64000', 1000, 0, ?, 0)", clsGlobales.Current.N_Moneda1);

            Pagar("7", "400");
            DataRow venta = Datos("select totalPagado, fechaPagado from ventas where id = 7").Rows[0];
            Assert.Equal(400m, Convert.ToDecimal(venta["totalPagado"]));
            // 400 of 1000 still leaves 600 owing, so no paid date is set.
            Assert.True(venta["fechaPagado"] is DBNull);

            // The screen proposes the pending balance.
            Pagar("7", null);
            venta = Datos("select totalPagado, fechaPagado from ventas where id = 7").Rows[0];
            Assert.Equal(1000m, Convert.ToDecimal(venta["totalPagado"]));
            Assert.False(venta["fechaPagado"] is DBNull);

            DataTable pagos = Datos("select id, serie, numParcialidad, montoADocto, saldoAnt, nuevoSaldo, tipo_pago, caja, corte from pagos_ventas where idVenta = 7 order by id");
            // Each row reads id|series|installment|amount|previous balance|new
            // balance|method|till|cut-off: 1000 goes to 600 and then 600 goes to 0; "0.##" drops
            // the trailing zeros of the stored decimals.
            Assert.Equal(new[] { "1|P|1|400|1000|600|03 Transferencia|2|3", "2|P|2|600|600|0|03 Transferencia|2|3" },
                pagos.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : v.ToString()))));
            // Closing the screen refreshes the host (message 13, as deleting a sale payment does).
            Assert.Equal(2, Datos("select * from tblmsgvbcs where idProceso = 13").Rows.Count);

            // ELIMINARPAGOVENTA: frmAuBitacora deletes through clsPago.
            Assert.True(new clsPago().eliminarPagoVenta("P", "2", "1", "VENTAS"));
            Assert.Equal(400m, Convert.ToDecimal(Datos("select totalPagado from ventas where id = 7").Rows[0]["totalPagado"]));
            Assert.Equal(1, Datos("select * from pagos_ventas where idVenta = 7").Rows.Count);
        }

        [Fact]
        public void UnPagoAProveedorSeRepartePorDosCompras()
        {
            // The supplier's balance of 800 equals the two open purchases, 300 + 500.
            Ejecutar("insert into proveedores (id, empresa, rfc, moneda, saldo, baja) values (4, 'ACEROS SA', 'ACE010101AAA', ?, 800, 0)", clsGlobales.Current.N_Moneda1);
            Ejecutar("insert into compras (id, idProveedor, nombre, rfc, total, totalPagado, moneda, baja, referencia) values (1, 4, 'ACEROS SA', 'ACE010101AAA', 300, 0, ?, 0, 'F-1')", clsGlobales.Current.N_Moneda1);
            Ejecutar("insert into compras (id, idProveedor, nombre, rfc, total, totalPagado, moneda, baja, referencia) values (2, 4, 'ACEROS SA', 'ACE010101AAA', 500, 0, ?, 0, 'F-2')", clsGlobales.Current.N_Moneda1);
            using (frmPagoMasivoProveedor f = new frmPagoMasivoProveedor())
            {
                f.laSolicitud.operacion = "NUEVOPAGOMASIVOCOMPRA";
                f.laSolicitud.idDocto = "4";
                f.laSolicitud.usuario.idUsuario = 1;
                f.laSolicitud.corte = "3";
                f.laSolicitud.caja = "2";
                f.Show();
                Assert.Equal(2, Control<ListView>(f, "lvCompras").Items.Count);
                // 600 covers the first purchase's 300 in full and puts the remaining 300 against
                // the second.
                Control<TextBox>(f, "txtMontoPago").Text = "600";
                Control<Button>(f, "btnGuardarPago").PerformClick();
                // Only the second purchase is still pending.
                Assert.Equal("000002", Control<ListView>(f, "lvCompras").Items.Cast<ListViewItem>().Single().Text);
            }
            Assert.Equal(new[] { 300m, 300m }, Datos("select totalPagado from compras order by id").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
            // Both payments carry the bulk payment's id, and the bulk record is the purchases' one.
            Assert.Equal(new[] { "1|300|1", "2|300|1" }, Datos("select idCompra, importe, idPagoMasivo from pagos_Compras order by idCompra").Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##") + "|" + r[2]));
            // The supplier balance falls by the 600 paid: 800 - 600 = 200.
            Assert.Equal(200m, Convert.ToDecimal(Datos("select saldo from proveedores where id = 4").Rows[0][0]));
            Assert.Equal(600m, Convert.ToDecimal(Datos("select Total from tblPagosMasivosCompras where idPagoMasivo = 1").Rows.Cast<DataRow>().Single()[0]));
        }

        [Fact]
        public void UnaFormaDePagoSeAgregaYSeElimina()
        {
            using (frmEdFormasPago f = new frmEdFormasPago())
            {
                f.Show();
                ListView lista = Control<ListView>(f, "lvFormasPago");
                Control<TextBox>(f, "txtFormaPago").Text = "31 Intermediario pagos";
                Control<TextBox>(f, "txtClaveSAT").Text = "31";
                Control<CheckBox>(f, "chkRequiereCtaBancaria").Checked = true;
                Control<Button>(f, "btnGuardar").PerformClick();
                DataRow fila = Datos("select * from tblFormasPago where formaPago = '31 Intermediario pagos'").Rows[0];
                Assert.Equal("31", fila["claveSAT"]);
                Assert.True(Convert.ToBoolean(fila["requiereCtaBancaria"]));
                Assert.Contains("31 Intermediario pagos", lista.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Selecting the row loads its fields back into the editor, which is checked on the
                // SAT key before the delete.
                lista.Items.Cast<ListViewItem>().Single(i => i.Text == "31 Intermediario pagos").Selected = true;
                Assert.Equal("31", Control<TextBox>(f, "txtClaveSAT").Text);
                Control<Button>(f, "btnEliminar").PerformClick();
                // Deleting removes the row from both the table and the list.
                Assert.Equal(0, Datos("select * from tblFormasPago where formaPago = '31 Intermediario pagos'").Rows.Count);
                Assert.DoesNotContain("31 Intermediario pagos", lista.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}

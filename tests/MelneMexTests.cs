/*
 * Drives FrmPricipal through reflection on its private fields and handlers. It works against a
 * MelneMex.accdb rebuilt from the SQL script before each test and the web service named by the
 * dominioWebService setting, with one ServidorLocal fixture shared by the class. Each step that
 * may raise message boxes runs inside Mensajes, whose timer closes every modal form and collects
 * its text. Sale tests call Vender, then Cuenta, Producto and Recargar in that order: the
 * catalogues reach the tables before the form builds its buttons, and the account is set before
 * any sale or balance query. Dispose restores the context setting Vender turns off, closes the
 * form and deletes the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelneMex;
using Telnevo.Globales;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests in this collection never run alongside others: they share one database file beside the
    /// host and the static clsGlobales settings.
    /// </summary>
    [CollectionDefinition("MelneMex", DisableParallelization = true)]
    public class MelneMexColeccion { }

    /// <summary>
    /// FrmPricipal shown and driven through its handlers, on bd\MelneMex.accdb built from bd/MelneMex.sql beside
    /// Application.StartupPath (under dotnet test, the test host's folder) and the stand-in server.
    /// </summary>
    [Collection("MelneMex")]
    public class MelneMexTests : IClassFixture<ServidorLocal>, IDisposable
    {
        /// <summary>
        /// The same path serves every test, so each constructor rebuilds the file and each Dispose
        /// removes it.
        /// </summary>
        static readonly string archivo = Path.Combine(Application.StartupPath, "bd", "MelneMex.accdb");
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh, not yet shown form.
        /// </summary>
        readonly FrmPricipal forma = new FrmPricipal();

        public MelneMexTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(archivo));
            // Removes a file left by an earlier run; File.Delete does nothing when no file is
            // there.
            File.Delete(archivo);
            // Opening the connection creates the file, and the script's statements then run as one
            // command.
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + archivo))
            {
                c.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bd", "MelneMex.sql")), c).ExecuteNonQuery();
            }
            // Reset for each test because CatalogosSeDescarganALasTablasYDanLosBotones appends
            // "/nada" to this static value.
            clsGlobales.Current.dominioWebService = ConfigurationManager.AppSettings["dominioWebService"];
        }

        /// <summary>
        /// AutoInstall is static, so Vender's setting would otherwise carry into later tests. The
        /// folder is removed only when nothing else is left in it.
        /// </summary>
        public void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = true;
            forma.Dispose();
            File.Delete(archivo);
            if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(archivo)).Any())
                Directory.Delete(Path.GetDirectoryName(archivo));
        }

        // Runs a step, closing every message box it opens; returns how many it opened.
        static int ConMensajes(Action paso) => Mensajes(paso).Count;

        // The same, returning the text of each message box (Mono's message box keeps it in msgbox_text).
        static List<string> Mensajes(Action paso)
        {
            List<string> mensajes = new List<string>();
            // Disposing the timer when the step returns stops it from closing later forms.
            using (Timer t = new Timer { Interval = 200 })
            {
                // The timer ticks while a message box's own modal loop runs, so the step is
                // unblocked from inside its call.
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Any modal form without that field adds null instead of text.
                        mensajes.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string);
                        f.Close();
                    }
                };
                t.Start();
                paso();
            }
            return mensajes;
        }

        /// <summary>
        /// Reads a private field of this test's form. T must match the field's type or the cast
        /// throws.
        /// </summary>
        T Campo<T>(string nombre) => (T)typeof(FrmPricipal).GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(forma);

        /// <summary>
        /// Handlers take (sender, EventArgs); the sender is null unless a button is given.
        /// </summary>
        void Llamar(string metodo, object sender = null) => typeof(FrmPricipal).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, new[] { sender, EventArgs.Empty });

        /// <summary>
        /// Reads through the program's own ClaseBD rather than a connection of the test's.
        /// </summary>
        static DataTable Datos(string sql) => new ClaseBD().GetData(sql);

        /// <summary>
        /// A bitácora row with the operator, folio 1 and type RECARGA fixed. The values bind to the
        /// ? placeholders by position, in the order of the list below.
        /// </summary>
        static void Bitacora(DateTime alta, string telefono, decimal monto, bool exito, string rfolio, string proveedor)
        {
            // Writes through the ACE OLE DB provider to the same file the form reads.
            using (OleDbConnection c = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + archivo))
            using (OleDbCommand cmd = new OleDbCommand("insert into tblbitacora(falta, telefono, monto, operadora, rexito, rfolio, folio, proveedor, tipoTransaccion) values(?,?,?,'Telcel',?,?,1,?,'RECARGA')", c))
            {
                foreach (object v in new object[] { alta, telefono, monto, exito, rfolio, proveedor })
                    cmd.Parameters.AddWithValue("", v);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Column 2 of the log view is the phone number; column 14, used further down, is the
        /// transaction type.
        /// </summary>
        string[] Telefonos() => Campo<ListView>("LvRegistros").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();

        [Fact]
        public void BitacoraFiltraPorFechaExitoYProveedorYConciliaLosExitosos()
        {
            // Today's successful Red Total row, today's failed Sitae row, and a successful row
            // from ten days ago.
            Bitacora(DateTime.Now, "5511111111", 50, true, "123", "Red Total");
            Bitacora(DateTime.Now, "5522222222", 20, false, "", "Sitae");
            Bitacora(DateTime.Now.AddDays(-10), "5533333333", 100, true, "77", "Red Total");
            ConMensajes(forma.Show);
            // Starting yesterday, the ten-day-old row falls outside the range, so two phones are
            // listed.
            Campo<DateTimePicker>("dtpDe").Value = DateTime.Today.AddDays(-1);

            forma.Consultar_Bitacora();
            Assert.Equal(new[] { "5511111111", "5522222222" }, Telefonos());
            Campo<ComboBox>("cboExito").SelectedItem = "Si";
            forma.Consultar_Bitacora();
            Assert.Equal(new[] { "5511111111" }, Telefonos());
            Campo<ComboBox>("cboExito").SelectedItem = "(Todos)";
            Campo<ComboBox>("cboProvBitacora").SelectedItem = "Sitae";
            forma.Consultar_Bitacora();
            Assert.Equal(new[] { "5522222222" }, Telefonos());

            Campo<ComboBox>("cboProvBitacora").SelectedItem = "(Todos)";
            // Widened to eleven days so that the old row is listed and goes into the
            // reconciliation.
            Campo<DateTimePicker>("dtpDe").Value = DateTime.Today.AddDays(-11);
            forma.Consultar_Bitacora();
            Campo<TextBox>("txtUsuario").Text = "pv01";
            ConMensajes(() => Llamar("button1_Click"));
            string hoy = DateTime.Now.ToString("ddMMyyyy");
            string conciliacion = Application.StartupPath + "\\pv01_" + hoy + "_TAE_+1.txt";
            // Only the successful rows are written, each with today's date rather than the row's
            // own date. For 5511111111, folio 123 and amount 50 the line is the phone, then
            // "0000000123" (the folio padded to ten digits), then the date, then "0050" (the
            // amount padded to four).
            Assert.Equal(new[] { "HDR" + hoy, "5511111111" + "0000000123" + hoy + "0050", "5533333333" + "0000000077" + hoy + "0100" }, File.ReadAllLines(conciliacion));
            File.Delete(conciliacion);
        }

        [Fact]
        public void CatalogosSeDescarganALasTablasYDanLosBotones()
        {
            // Downloads the operators and products from the web service into tblOperadora and
            // tblProductos.
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerOperadorasRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerProductosRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));
            Assert.Equal(4, Datos("select * from tblOperadora").Rows.Count);
            Assert.Equal(50m, Convert.ToDecimal(Datos("select monto from tblProductos where codigo = 'TEL_050'").Rows[0]["monto"]));
            // A download that fails (the server answers 404) keeps the catalogues there.
            clsGlobales.Current.dominioWebService += "/nada";
            // These downloads fail, and the tables from the first download stay.
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerOperadorasRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerProductosRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));

            ConMensajes(forma.Show);
            Llamar("btnMenuRecargas_Click");
            Control.ControlCollection botones = Campo<Panel>("pnlBtns").Controls;
            // The buttons come from the tables, in this order.
            Assert.Equal(new[] { "Telcel", "Movistar", "AT&T", "Unefon" }, botones.Cast<Button>().Select(b => b.Text));
            Llamar("btnElemento_Click", botones[0]);
            // Clicking Telcel replaces the operator buttons with three buttons, the second of them
            // Telcel's 50 product.
            Assert.Equal(3, botones.Count);
            Assert.StartsWith("Telcel 50", botones[1].Text);
        }

        [Fact]
        public void LicenciaRechazadaNoSeGuardaNiPermiteRecargar()
        {
            ConMensajes(forma.Show);
            // With no licence the form opens on the about panel.
            Assert.True(Campo<Panel>("pnlAcerca").Visible);
            Campo<TextBox>("txtLicencia").Text = "AAAA-BBBB-CCCC";
            ConMensajes(() => Llamar("btnContinuarAcerca_Click"));
            // A refused key leaves the flag false and stores nothing, so the licence column stays
            // "".
            Assert.False(Campo<bool>("Licenciado"));
            Assert.Equal("", Datos("select licencia from tblgenerales").Rows[0]["licencia"]);

            // A top-up tried without a licence raises exactly one message box, returns to the
            // panel and logs no row.
            Assert.Equal(1, ConMensajes(() => Llamar("btnRealizarRecarga_Click")));
            Assert.True(Campo<Panel>("pnlAcerca").Visible);
            Assert.Equal(0, Datos("select * from tblbitacora").Rows.Count);
        }

        // A shown window with the vendor's catalogue, reaching the sale screens. The stand-in refuses every licence
        // (LicenciaRechazadaNoSeGuardaNiPermiteRecargar), so the form's flag is set here as an accepted licence sets it.
        void Vender()
        {
            // As MelneMex's Program.Main: no window synchronization context, which Mono's WCF calls could wait on.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // AutoInstall is turned off before Show, which would otherwise install a context
            // again.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerOperadorasRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));
            ConMensajes(() => typeof(FrmPricipal).GetMethod("obtenerProductosRecargas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null));
            ConMensajes(forma.Show);
            // Set after Show and the catalogue downloads, as the summary above describes.
            typeof(FrmPricipal).GetField("Licenciado", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(forma, true);
            Campo<ComboBox>("cbProveedorServicios").Text = "Red Total";
            Campo<TextBox>("txtUsuarioServicios").Text = "pv01";
            Campo<TextBox>("txtContrasenaServicios").Text = "clave01";
        }

        void Cuenta(string proveedor, string usuario, string contrasena)
        {
            // The account used for sales and for the Saldo query.
            Campo<ComboBox>("cboProveedor").Text = proveedor;
            Campo<TextBox>("txtUsuario").Text = usuario;
            Campo<TextBox>("txtContra").Text = contrasena;
        }

        // Menu → Recargas → the operator → the product.
        void Producto(string operadora, string codigo)
        {
            Llamar("btnMenuRecargas_Click");
            // Operator buttons carry an mdlOperadora in Tag, and the click turns them into product
            // buttons carrying an mdlProducto. First throws when no button matches.
            Llamar("btnElemento_Click", Campo<Panel>("pnlBtns").Controls.Cast<Button>().First(b => ((mdlOperadora)b.Tag).nombre == operadora));
            Llamar("btnElemento_Click", Campo<Panel>("pnlBtns").Controls.Cast<Button>().First(b => ((mdlProducto)b.Tag).Codigo == codigo));
        }

        DataRow Recargar(string operadora, string codigo, string telefono)
        {
            Producto(operadora, codigo);
            // The number and its confirmation get the same value.
            Campo<TextBox>("txtTelefono").Text = Campo<TextBox>("txtTelefonoConfirmar").Text = telefono;
            ConMensajes(() => Llamar("btnRealizarRecarga_Click"));
            // The newest bitácora row is this sale's, whether it succeeded or failed.
            return Datos("select * from tblbitacora order by id desc").Rows[0];
        }

        // The balance the menu's Saldo button shows for the account in the settings.
        decimal Saldo() => decimal.Parse(Mensajes(() => Llamar("btnSaldo_Click")).Single().Replace("Su saldo es: ", ""), NumberStyles.Currency);

        [Fact]
        public void RecargaPorCadaProveedorDejaFolioYAutorizacionYBajaElSaldo()
        {
            Vender();
            Cuenta("Red Total", "pv01", "clave01");
            // The balance is read before and after each sale, so each account's drop equals the
            // product's amount (50 here, 100 for Sitae).
            decimal saldo = Saldo();
            DataRow r = Recargar("Telcel", "TEL_050", "5511111111");
            Assert.True((bool)r["rexito"]);
            // Red Total answers with authorization "00", while Sitae gives six digits.
            Assert.Equal(new object[] { "Red Total", "RECARGA", "00", 50m }, new[] { r["proveedor"], r["tipoTransaccion"], r["Rautorizacion"], r["monto"] });
            Assert.True(long.Parse((string)r["Rfolio"]) > 0);
            Assert.Equal(saldo - 50, Saldo());

            Cuenta("Sitae", "sitae01", "clave01");
            saldo = Saldo();
            r = Recargar("Movistar", "MOV_100", "5522222222");
            Assert.True((bool)r["rexito"]);
            Assert.Equal("Sitae", r["proveedor"]);
            Assert.Matches("^[0-9]{6}$", (string)r["Rautorizacion"]);
            Assert.Equal(saldo - 100, Saldo());
        }

        [Fact]
        public void RecargaSobreElSaldoSeRechazaYSeAnota()
        {
            Vender();
            // This Sitae account's balance is below the 100 of MOV_100.
            Cuenta("Sitae", "sitae02", "clave02");
            decimal saldo = Saldo();
            DataRow r = Recargar("Movistar", "MOV_100", "5533333333");
            Assert.False((bool)r["rexito"]);
            Assert.Contains("Saldo insuficiente", (string)r["Rmensaje"]);
            // A refused sale is still logged, with the server's message and no folio, and the
            // balance stays unchanged.
            Assert.Equal("", r["Rfolio"].ToString());
            Assert.Equal(saldo, Saldo());
        }

        [Fact]
        public void PagoDeServicioReversoYConsultaDeTransaccion()
        {
            Vender();
            Cuenta("Red Total", "pv01", "clave01");
            decimal saldo = Saldo();
            Producto("Movistar", "MOV_FAC");
            Campo<TextBox>("txtReferenciaServicio").Text = "0123456789";
            // Amount and confirmation match; "350.50" is stored as 350.5.
            Campo<TextBox>("txtMontoServicio").Text = Campo<TextBox>("txtMonto2Servicio").Text = "350.50";
            ConMensajes(() => Llamar("btnAplicarServicio_Click"));
            DataRow pago = Datos("select * from tblbitacora order by id desc").Rows[0];
            Assert.Equal(new object[] { true, "PAGOSERVICIO", "0123456789", 350.5m }, new[] { pago["rexito"], pago["tipoTransaccion"], pago["referenciaServicio"], pago["monto"] });
            Assert.Equal(saldo - 350.5m, Saldo());

            // The reverse cancels this top-up, so the balance returns to what it was after the
            // service payment.
            DataRow venta = Recargar("Telcel", "TEL_100", "5544444444");
            Assert.Contains("Reverso aplicado a la venta " + venta["Rfolio"], Mensajes(() => Llamar("btnReverso_Click")).Single());
            DataRow reverso = Datos("select * from tblbitacora order by id desc").Rows[0];
            // The reverse row carries the local folio of the sale it reverses.
            Assert.Equal(new object[] { true, "REVERSO", venta["folio"] }, new[] { reverso["rexito"], reverso["tipoTransaccion"], reverso["folio"] });
            Assert.Equal(saldo - 350.5m, Saldo());

            // Bitácora → the top-up's row → Consultar transacción.
            Llamar("button1_Click_1");
            forma.Consultar_Bitacora();
            // Both the sale and its reverse may carry this phone, so the row is picked by type
            // RECARGA as well.
            Campo<ListView>("LvRegistros").Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == "5544444444" && i.SubItems[14].Text == "RECARGA").Selected = true;
            string consulta = Mensajes(() => Llamar("btnTransaccion_Click")).Single();
            Assert.Contains("Reversada", consulta);
            Assert.Contains("Folio: " + venta["Rfolio"], consulta);

            // The log filtered to one transaction type, as stored.
            Campo<ComboBox>("cboTipoTransaccion").SelectedItem = "PAGOSERVICIO";
            forma.Consultar_Bitacora();
            // The type filter keeps only the PAGOSERVICIO row.
            Assert.Equal(new[] { "PAGOSERVICIO" }, Campo<ListView>("LvRegistros").Items.Cast<ListViewItem>().Select(i => i.SubItems[14].Text));
        }
    }
}

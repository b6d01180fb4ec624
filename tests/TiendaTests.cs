/*
 * Publishes an article to a WooCommerce shop and a Facebook page at the configured
 * dominioWebService and graphFacebook addresses, then reads the results back over HTTP. The
 * constructor stores the shop, WordPress and page credentials on employee 1, gives user 1 both
 * publishing permissions and inserts an article whose code is new for each test. Each test first
 * clicks a form's publish button and checks the refusal, then calls publicarArticulo or
 * publicarEnPagina directly. It checks the product, the stock after a sale and a purchase, a wrong
 * key and the page post. Dispose turns guardarArchivosEnWordPress off before the base cleanup.
 */
using System;
using System.Configuration;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Integraciones;
using WooCommerceNET.WooCommerce.v3;
using Xunit;

namespace Enterprise.Tests
{
    // The shop and Facebook on the stand-in server: the forms are refused by the vendor's entitlement
    // check, and what lies behind it runs through the forms' own publishing methods and clsWooCommerce.
    public class TiendaTests : BaseDatosPrueba, IClassFixture<ServidorLocal>, IDisposable
    {
        /// <summary>
        /// The shop's base address. wooSite gets the WooCommerce REST path /wp-json/wc/v3 appended,
        /// while wpSite keeps the bare address.
        /// </summary>
        readonly string sitio = ConfigurationManager.AppSettings["dominioWebService"] + "/tienda";
        // The shop lives as long as the server, so each test has its own article.
        readonly string codigo = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public TiendaTests()
        {
            clsGlobales.Current.dominioWebService = ConfigurationManager.AppSettings["dominioWebService"];
            clsGlobales.Current.s_Usuario.idUsuario = 1;
            clsGlobales.Current.s_Usuario.permisoPublicarWooCommerce = true;
            clsGlobales.Current.s_Usuario.permisoPublicarFacebook = true;
            Ejecutar("update empleados set wooSite = ?, wooKey = 'ck_demo', wooSecret = 'cs_demo', wpSite = ?, wpUser = 'wpuser', wpPassword = 'wppass', " +
                "fAppId = '1234', fPageId = '100000000000001', fLongLiveAccessToken = 'EAAPAGINADEMO' where id = 1", sitio + "/wp-json/wc/v3", sitio);
            Ejecutar("insert into articulos (codigo, descripcion, precio, existencia, departamento) values (?, 'TAZA DE BARRO', 120, 10, 'COCINA')", codigo);
        }

        /// <summary>
        /// new hides the base Dispose, and listing IDisposable again makes xUnit's call reach this
        /// method. It resets the flag that the first test sets, then runs the base cleanup.
        /// </summary>
        public new void Dispose()
        {
            clsGlobales.Current.guardarArchivosEnWordPress = false;
            base.Dispose();
        }

        /// <summary>
        /// Searches the form's whole control tree; Single fails when the name is missing or
        /// repeated.
        /// </summary>
        static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true).Single();
        }

        /// <summary>
        /// Runs obtenerProducto on a pool thread and blocks on its Result. id must have a value,
        /// because .Value throws on null.
        /// </summary>
        static Product Leer(ulong? id)
        {
            return Task.Run(() => new clsWooCommerce("1").obtenerProducto(id.Value)).Result;
        }

        [Fact]
        public void ArticuloPublicadoYSuExistenciaTrasVentaYCompra()
        {
            // ARCHIVOSARTICULO's upload: the picture goes to WordPress after the log-in and is served at the address kept.
            clsGlobales.Current.guardarArchivosEnWordPress = true;
            // Pictures are copied under rutaArchivosCompartidos\articulos\<code>\, where the loop
            // below creates its files.
            clsGlobales.Current.rutaArchivosCompartidos = carpeta + "/fotos";
            string png = Path.Combine(carpeta, "taza.png");
            using (Bitmap b = new Bitmap(4, 4))
                b.Save(png, ImageFormat.Png);
            // The upload of the first picture is expected to succeed.
            Assert.True(Task.Run(() => new clsArchivosImagenesArticulo().guardarArchivo(png, codigo, "taza.png", "")).Result);
            string rutaWP = new clsArchivosImagenesArticulo().obtenerArchivosImagenes(codigo).Rows[0]["rutaWP"].ToString();
            using (WebClient wc = new WebClient())
                Assert.Equal(File.ReadAllBytes(png), wc.DownloadData(rutaWP));
            // Another picture within the same second as one before: its copy fails, so no row points at the other's file.
            for (int s = 0; s < 3; s++)
                File.WriteAllText(clsGlobales.Current.rutaArchivosCompartidos + "\\articulos\\" + codigo + "\\" + DateTime.Now.AddSeconds(s).ToString("yyyyMMddHHmmss") + ".png", "");
            // The files cover this second and the next two, so the copy still collides if the
            // clock ticks over before the call runs.
            Assert.False(Task.Run(() => new clsArchivosImagenesArticulo().guardarArchivo(png, codigo, "otra.png", "")).Result);
            // Only the first picture's row remains.
            Assert.Equal(1, new clsArchivosImagenesArticulo().obtenerArchivosImagenes(codigo).Rows.Count);

            Product p;
            using (frmAuWooCommerce f = new frmAuWooCommerce { codigoArt = codigo })
            {
                f.Show();
                // The category box shows the article's departamento.
                Assert.Equal("COCINA", Control<ComboBox>(f, "cboCategoria").Text);
                Control<Button>(f, "btnPublicar").PerformClick();
                Assert.Contains("rechazada", Control<Label>(f, "lblBitacora").Text);
                // The refused click stores no product id on the article.
                Assert.Null(new clsArticulo().obtenerIdProductoWoo(codigo));

                // Called directly, publishing returns the created Product, and its id is saved on
                // the article.
                p = f.publicarArticulo();
                Assert.Equal(p.id, new clsArticulo().obtenerIdProductoWoo(codigo));
            }
            Product leido = Leer(p.id);
            // Compared as one tuple, so a mismatch shows every field: the code as sku, the price
            // as 120.00, stock 10, the department as the category and the one image at the
            // WordPress address.
            Assert.Equal((codigo, "TAZA DE BARRO", "120.00", 10, "COCINA", rutaWP), (leido.sku, leido.name, leido.regular_price, leido.stock_quantity, leido.categories.Single().name, leido.images.Single().src));

            // The host saved the sale or purchase and the new stock; the shop gets the stock. A line of an article never
            // published is passed over.
            Ejecutar("insert into articulos (codigo, descripcion, existencia) values ('SINTIENDA', 'OTRO', 1)");
            Ejecutar("insert into detallevtas (idVenta, codigoArt, cantidad) values (41, ?, 3)", codigo);
            Ejecutar("insert into detallevtas (idVenta, codigoArt, cantidad) values (41, 'SINTIENDA', 1)");
            Ejecutar("update articulos set existencia = 7 where codigo = ?", codigo);
            // For sale 41, the shop must receive the published article's stored stock of 7, and
            // the SINTIENDA line must not make the call return false.
            Assert.True(new clsWooCommerce("1").actualizarExistenciaVentaWoo("41"));
            Assert.Equal(7, Leer(p.id).stock_quantity);

            Ejecutar("insert into detallecompra (idCompra, codigoArt, cantidad) values (42, ?, 5)", codigo);
            Ejecutar("update articulos set existencia = 12 where codigo = ?", codigo);
            // After purchase 42, the shop's stock follows the articulos row, which now holds 12.
            Assert.True(new clsWooCommerce("1").actualizarExistenciaCompraaWoo("42"));
            Assert.Equal(12, Leer(p.id).stock_quantity);
        }

        [Fact]
        public void ExistenciaDeArticuloConEspacioDesdeElArranque()
        {
            // The host passes the space of "T… 77" as "==".
            Ejecutar("update articulos set codigo = ? where codigo = ?", codigo + " 77", codigo);
            Product p;
            using (frmAuWooCommerce f = new frmAuWooCommerce { codigoArt = codigo + " 77" })
            {
                f.Show();
                p = f.publicarArticulo();
            }
            Ejecutar("update articulos set existencia = 4 where codigo = ?", codigo + " 77");
            // Runs the startup routing with == in place of the space. The shop must end up with
            // the stock of the real code, which holds 4.
            ArranqueTests.Direccionar("ACTUALIZAREXISTENCIAWOOARTICULO", "", codigo + "==77");
            Assert.Equal(4, Leer(p.id).stock_quantity);
        }

        [Fact]
        public void ClaveEquivocadaRechazada()
        {
            // With the wrong secret the shop answers 401, publicarArticulo returns null and no id
            // is saved.
            Ejecutar("update empleados set wooSecret = 'otro' where id = 1");
            using (frmAuWooCommerce f = new frmAuWooCommerce { codigoArt = codigo })
            {
                f.Show();
                Assert.Null(f.publicarArticulo());
                Assert.Contains("401", Control<Label>(f, "lblBitacora").Text);
            }
            Assert.Null(new clsArticulo().obtenerIdProductoWoo(codigo));
        }

        [Fact]
        public void ArticuloPublicadoEnLaPagina()
        {
            string id;
            using (frmAuPublicarFaceBook f = new frmAuPublicarFaceBook { codigoArt = codigo })
            {
                f.Show();
                Control<Button>(f, "btnPublicar").PerformClick();
                Assert.Contains("rechazada", Control<Label>(f, "lblBitacora").Text);

                id = f.publicarEnPagina();
                // The post id begins with the page id and an underscore.
                Assert.StartsWith("100000000000001_", id);
            }
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Reads the page feed back with the same token and finds the post by the id
                // returned above.
                JObject muro = JObject.Parse(wc.DownloadString(ConfigurationManager.AppSettings["graphFacebook"] + "/100000000000001/feed?access_token=EAAPAGINADEMO"));
                Assert.Contains("TAZA DE BARRO", (string)muro["data"].Single(m => (string)m["id"] == id)["message"]);
            }
        }
    }
}

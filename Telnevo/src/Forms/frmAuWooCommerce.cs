using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Integraciones;
using Telnevo.Utilerias;
using Telnevo.webService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WooCommerceNET.WooCommerce.v3;

namespace Telnevo.Forms
{
    /// <summary>
    /// Publishes an article in the shop, or updates it when its code is already there (PUBLICARWOO, and the shop button
    /// of ARCHIVOSARTICULO): name, price, stock, category and the images already uploaded to WordPress, through
    /// clsWooCommerce. The vendor's entitlement for the shop key is checked first.
    /// </summary>
    public partial class frmAuWooCommerce : Form
    {
        /// <summary>
        /// The caller sets these before showing the form; "" or "_" opens it with no article.
        /// </summary>
        public string codigoArt = "";
        public string moduloorigen = "";
        private mdlArticulo art;
        private mdlCredencialWoo cwoo = new mdlCredencialWoo();

        public frmAuWooCommerce()
        {
            InitializeComponent();
        }

        private void frmAuWooCommerce_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            label1.Text = "Código " + clsGlobales.Current.N_Articulo;
            cargarPermisos();
            cargarCredencialWoo();
            clsResolucion.ajustarResolucion(this);

            if ((codigoArt != "") && (codigoArt != "_"))
                cargarArticulo(codigoArt);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoPublicarWooCommerce)
            {
                btnPublicar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        /// <summary>
        /// The shop of the user; its categories fill the list.
        /// </summary>
        private void cargarCredencialWoo()
        {
            if (!cwoo.obtenerCredencialWoo(clsGlobales.Current.s_Usuario.idUsuario.ToString()))
            {
                Bitacora("No se pudo obtener credencial de la tienda.");
                return;
            }
            clsWooCommerce woo = new clsWooCommerce(cwoo.wooSite, cwoo.wooKey, cwoo.wooSecret);
            List<ProductCategory> categorias = Task.Run(() => woo.obtenerCategorias()).Result;
            if (categorias != null)
                cboCategoria.Items.AddRange(categorias.Select(c => c.name).ToArray());
        }

        private void AddItemCallbackFn(mdlArticulo elArticulo)
        {
            cargarArticulo(elArticulo.codigo);
        }

        private bool cargarArticulo(string codigo)
        {
            mdlArticulo lArticulo = new clsArticulo().obtenerArticulo(codigo, "");
            if (!lArticulo.satisfactorio)
            {
                Bitacora(lArticulo.msgRespuesta);
                return false;
            }
            art = lArticulo;
            codigoArt = art.codigo;
            txtCodigoArt.Text = art.codigo;
            txtNombre.Text = art.descripcion;
            txtPrecio.Text = art.precioA.ToString("0.00", CultureInfo.InvariantCulture);
            lblExistencia.Text = Convert.ToInt32(art.existencia).ToString();
            cboCategoria.Text = art.departamento;
            lblIdProducto.Text = art.idProductoWoo;

            // Only files already uploaded to WordPress have an address the shop can fetch; the main one goes first.
            lstImagenes.Items.Clear();
            foreach (DataRow dr in new clsArchivosImagenesArticulo().obtenerArchivosImagenes(art.codigo).Select("rutaWP <> ''", "esPrincipal desc, id"))
                lstImagenes.Items.Add(dr["rutaWP"].ToString());
            return true;
        }

        private void btnBuscarArt_Click(object sender, EventArgs e)
        {
            clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "PUBLICARWOO";
            clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new AddItemDelegateArticulo(AddItemCallbackFn);
            clsGlobalesApp.frmBUArts.Show();
        }

        private void btnPublicar_Click(object sender, EventArgs e)
        {
            if (art == null)
            {
                Bitacora("Seleccione " + clsGlobales.Current.N_Articulo + " e intente de nuevo.");
                return;
            }
            if (!validarWooKeyWs(out string msgRespuesta))
            {
                Bitacora(msgRespuesta);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            publicarArticulo();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The vendor's entitlement for the shop key: only code "1" lets the article be published.
        /// </summary>
        private bool validarWooKeyWs(out string msgRespuesta)
        {
            try
            {
                clsWS oWS = new clsWS();
                solicitudWS oSolicitud = new solicitudWS
                {
                    empresa = clsGlobales.Current.MiEmpresa.Replace('\'', '|'),
                    razonSocial = clsGlobales.Current.MiReferencia.Replace('\'', '|'),
                    usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString() + " [ModuloWoo]",
                    token = cwoo.wooKey,
                    contrasena = clsUtileriasApp.obtenerMAC2(),
                    idDispositivo = clsUtileriasApp.obtenerNombreComputadora(),
                    versionTelnevo = clsUtileriasApp.obtenerVersionApp,
                    webService = oWS.webService
                };
                respuestaWS oRespuesta = oWS.wsValidarWooKey(oSolicitud);
                msgRespuesta = "Respuesta WS código:" + oRespuesta.codigo + " " + oRespuesta.mensaje;
                return oRespuesta.codigo == "1";
            }
            catch
            {
                msgRespuesta = "Error base al validar llave de la tienda.";
            }
            return false;
        }

        /// <summary>
        /// Adds the article to the shop, or updates the product with its code (clsWooCommerce.agregarProducto), with the
        /// category found by name or created, and keeps the product id in the article.
        /// </summary>
        internal Product publicarArticulo()
        {
            if (!decimal.TryParse(txtPrecio.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal precio))
            {
                Bitacora("Precio inválido.");
                return null;
            }
            clsWooCommerce woo = new clsWooCommerce(cwoo.wooSite, cwoo.wooKey, cwoo.wooSecret);
            string categoria = cboCategoria.Text.Trim();
            Product pr = new Product
            {
                sku = art.codigo,
                name = txtNombre.Text.Trim(),
                regular_price = precio.ToString("0.00", CultureInfo.InvariantCulture),
                manage_stock = true,
                stock_quantity = Convert.ToInt32(new clsArticulo().obtenerExistencia(art.codigo)),
                images = lstImagenes.Items.Cast<string>().Select(ruta => new ProductImage { src = ruta }).ToList()
            };

            Product publicado;
            try
            {
                publicado = Task.Run(async () =>
                {
                    if (categoria != "")
                    {
                        ProductCategory pc = await woo.existeCategoria(categoria) ?? await woo.nuevaCategoria(categoria, "");
                        if (pc != null)
                            pr.categories = new List<ProductCategoryLine> { new ProductCategoryLine { id = pc.id } };
                    }
                    return await woo.agregarProducto(pr);
                }).Result;
            }
            catch (Exception ex)
            {
                Bitacora("No se pudo publicar en la tienda. " + ex.GetBaseException().Message);
                return null;
            }

            woo.modificarArticuloWoo(art.codigo, publicado.id);
            lblIdProducto.Text = publicado.id.ToString();
            Bitacora("Se ha publicado " + art.codigo + " en la tienda con id " + publicado.id + ".");
            return publicado;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

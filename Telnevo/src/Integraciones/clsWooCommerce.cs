/*
 * Wraps the WooCommerceNET v3 REST client to read and change a shop's attributes, categories and
 * products, and to push local stock levels to it. A constructor builds the shared client, either
 * from credentials looked up for a user id or from given values, and every remote call then goes
 * through the wc field. Most calls catch errors and return null or false, while the product
 * listing and the product add, update and delete calls pass errors on. Lookups by name or SKU
 * fetch a whole list and scan it. The sale and purchase methods read detail rows from the local
 * database, find each article's linked shop product and local stock, and send that stock to the
 * shop one product at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
//______DLLs Necesarias________
using WooCommerceNET;
using WooCommerceNET.Base;
using WooCommerceNET.WooCommerce.v3;
using Telnevo.Conexiones;

namespace Telnevo.Integraciones
{
    class clsWooCommerce
    {
        /// <summary>
        /// Shared client for every remote call; it stays null when no credential is found or when
        /// building it throws.
        /// </summary>
        WCObject wc;
        RestAPI rest;
        /// <summary>
        /// Loads site, key and secret for the user through mdlCredencialWoo; if none is found it
        /// returns early, and later remote calls then fail (the guarded ones return null or false).
        /// </summary>
        public clsWooCommerce(string idUsuario)
        {
            mdlCredencialWoo mcw = new mdlCredencialWoo();
            if (mcw.obtenerCredencialWoo(idUsuario) == false)
                return;
            cargarCredencialWooCommerce(mcw.wooSite, mcw.wooKey, mcw.wooSecret);
        }
        public clsWooCommerce(string wooCommerceSite, string wooCommerceKey, string wooCommerceSecret)
        {
            cargarCredencialWooCommerce(wooCommerceSite, wooCommerceKey, wooCommerceSecret);
        }
        /// <summary>
        /// Any exception while building the client is swallowed, so rest or wc can be left unset.
        /// </summary>
        private void cargarCredencialWooCommerce(string wooCommerceSite, string wooCommerceKey, string wooCommerceSecret)
        {
            try
            {
                rest = new RestAPI(wooCommerceSite, wooCommerceKey, wooCommerceSecret);
                wc = new WCObject(rest);
            }
            catch { }
        }

        /// <summary>
        /// Requests a single page of at most 70 attributes, so any beyond the 70th are never
        /// returned. Null means the request failed, while an empty list means the shop has none.
        /// </summary>
        public async Task<List<ProductAttribute>> obtenerAtributos()
        {
            List<ProductAttribute> atributos;
            try
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("per_page", "70");
                atributos = await wc.Attribute.GetAll(parameters);
            }
            catch
            {
                atributos = null;
            }
            return atributos;
        }
        public async Task<ProductAttribute> nuevoAtributo(string atributo)
        {
            ProductAttribute pcNueva = new ProductAttribute
            {
                name = atributo
            };
            return await nuevoAtributo(pcNueva);
        }
        /// <summary>
        /// Returns the attribute as the shop created it, or null on any error.
        /// </summary>
        public async Task<ProductAttribute> nuevoAtributo(ProductAttribute pc)
        {
            ProductAttribute result;
            try
            {
                result = await wc.Attribute.Add(pc);
            }
            catch
            {
                result = null;
            }
            return result;
        }


        /// <summary>
        /// Same single 70-item page as attributes; the existeCategoria lookups scan only this list,
        /// so a category past the first 70 is reported as absent.
        /// </summary>
        public async Task<List<ProductCategory>> obtenerCategorias()
        {
            List<ProductCategory> categorias;
            try
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("per_page", "70");
                categorias = await wc.Category.GetAll(parameters);
            }
            catch
            {
                categorias = null;
            }
            return categorias;
        }
        /// <summary>
        /// An empty rutaImagen sends the category without an image. Otherwise the image gets a
        /// fourteen-digit name from the current local time in yyyyMMddHHmmss form, and src is the
        /// given path.
        /// </summary>
        public async Task<ProductCategory> nuevaCategoria(string categoria, string rutaImagen)
        {
            ProductCategory pcNueva = new ProductCategory
            {
                name = categoria
            };
            if (rutaImagen != "")
            {
                ProductCategoryImage imgPc = new ProductCategoryImage
                {
                    name = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    src = rutaImagen
                };
                pcNueva.image = imgPc;
            }
            return await nuevaCategoria(pcNueva);
        }
        public async Task<ProductCategory> nuevaCategoria(ProductCategory pc)
        {
            ProductCategory result;
            try
            {
                result = await wc.Category.Add(pc);
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Finds the category by case-insensitive name, then updates it by id. It returns null when
        /// the name is not found, when the list request fails or when the update fails.
        /// </summary>
        public async Task<ProductCategory> modificarCategoria(string categoria, ProductCategory nuevaPC)
        {
            ProductCategory pac = await existeCategoria(categoria);
            if (pac == null)
            {
                return null;
            }
            return await modificarCategoriaId(Convert.ToUInt64(pac.id), nuevaPC);
        }

        public async Task<ProductCategory> modificarCategoriaId(ulong idCategoria, ProductCategory nuevaPC)
        {
            ProductCategory result;
            try
            {
                result = await wc.Category.Update(idCategoria, nuevaPC);
            }
            catch
            {
                result = null;
            }
            return result;
        }
        public async Task<ProductCategory> existeCategoria(string categoria)
        {
            List<ProductCategory> lpc = await obtenerCategorias();
            return existeCategoria(categoria, lpc);
        }
        /// <summary>
        /// Compares names after ToUpper, so "Ropa" and "ROPA" match; the first match wins when
        /// names repeat, and a null list gives null.
        /// </summary>
        public ProductCategory existeCategoria(string categoria, List<ProductCategory> lpc)
        {
            if (lpc == null)
            {
                return null;
            }
            foreach (ProductCategory pc in lpc)
            {
                if (pc.name.ToUpper() == categoria.ToUpper())
                {
                    return pc;
                }
            }
            return null;
        }
        public async Task<ProductCategory> existeCategoria(int idCategoria)
        {
            List<ProductCategory> lpc = await obtenerCategorias();
            return existeCategoria(idCategoria, lpc);
        }
        /// <summary>
        /// The int id is converted with Convert.ToUInt32 before comparing, so a negative id throws
        /// OverflowException here instead of returning null.
        /// </summary>
        public ProductCategory existeCategoria(int idCategoria, List<ProductCategory> lpc)
        {
            if (lpc == null)
            {
                return null;
            }
            foreach (ProductCategory pc in lpc)
            {
                if (pc.id == Convert.ToUInt32(idCategoria))
                {
                    return pc;
                }
            }
            return null;
        }
        /// <summary>
        /// Deletes with force set to true; true means the call completed, false means any error.
        /// </summary>
        public async Task<bool> eliminarCategoria(ulong idCategoria)
        {
            bool result;
            try
            {
                await wc.Category.Delete(idCategoria, true);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        //______Productos______________
        public async Task<List<Product>> obtenerProductos()
        {
            // Pages are appended here in order, so the result holds every product returned before
            // the first empty page.
            List<Product> productos = new List<Product>();
            List<Product> productoTemp;
            int page = 1;
            bool Repeat = true;
            int pageSize = 50;
            string status = "any";

            try
            {
                while (Repeat)
                {
                    // Pages through every product of any status, 50 per call, until the shop
                    // returns an empty page. Any failing page ends the loop, and the error is
                    // passed on to the caller.
                    productoTemp = wc.Product.GetAll(new Dictionary<string, string> { { "status", status }, { "per_page", pageSize.ToString() }, { "page", page.ToString() } }).Result;
                    // A short page does not end the loop; only an empty one does. With 120
                    // products the pages hold 50, 50, 20 and 0, so four requests are made.
                    if (productoTemp.Count == 0)
                        Repeat = false;
                    else
                    {
                        productos.AddRange(productoTemp);
                        page++;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                page = 1;
                productoTemp = null;
            }
            return productos;
        }
        /// <summary>
        /// Returns null on any error, including an id the shop does not know.
        /// </summary>
        public async Task<Product> obtenerProducto(ulong idProducto)
        {
            Product pr;
            try
            {
                pr = await wc.Product.Get(idProducto);
            }
            catch
            {
                pr = null;
            }
            return pr;
        }
        public async Task<Product> existeProducto(string codigo)
        {
            List<Product> lpd = await obtenerProductos();
            return existeProducto(codigo, lpd);
        }
        /// <summary>
        /// Exact, case-sensitive SKU match, unlike the category name lookup; the first match wins.
        /// </summary>
        public Product existeProducto(string codigo, List<Product> lpd)
        {
            foreach (Product pd in lpd)
            {
                if (pd.sku == codigo)
                {
                    return pd;
                }
            }
            return null;
        }
        /// <summary>
        /// Acts as an upsert: if a product with the same SKU exists it is updated with pr's data,
        /// otherwise pr is added. Each call lists the whole catalogue first, and errors from the
        /// listing or the add reach the caller.
        /// </summary>
        public async Task<Product> agregarProducto(Product pr)
        {
            Product prTemp = await existeProducto(pr.sku);
            if (prTemp != null)
            {
                return await modificarProducto(prTemp, pr);
            }
            return await wc.Product.Add(pr);
        }
        /// <summary>
        /// Looks up the old product by SKU through a full listing; when no product has that SKU,
        /// prViejo is null and reading its id throws.
        /// </summary>
        public async Task<Product> modificarProducto(string codigoViejo, Product nuevoProducto)
        {
            Product prViejo = await obtenerProducto(codigoViejo);
            return await wc.Product.Update(Convert.ToUInt64(prViejo.id), nuevoProducto);
        }
        public async Task<Product> modificarProducto(Product productoViejo, Product nuevoProducto)
        {
            return await wc.Product.Update(Convert.ToUInt64(productoViejo.id), nuevoProducto);
        }
        /// <summary>
        /// Same SKU scan as existeProducto, kept private for the SKU-based modificarProducto.
        /// </summary>
        private async Task<Product> obtenerProducto(string codigoArt)
        {
            List<Product> lpr = await obtenerProductos();
            foreach (Product pr in lpr)
            {
                if (pr.sku == codigoArt)
                {
                    return pr;
                }
            }
            return null;
        }
        /// <summary>
        /// Forced delete with no error handling, so failures reach the caller.
        /// </summary>
        public async Task eliminarProducto(ulong idProducto)
        {
            await wc.Product.Delete(idProducto, true);
        }
        /// <summary>
        /// Stores the shop product id on local articulos rows whose codigo matches codigoArt
        /// through LIKE, with single quotes doubled. A null id or an empty code returns false
        /// without touching the database; otherwise the result of EjecutarComando is returned.
        /// Because LIKE is used, % or _ in a code act as wildcards.
        /// </summary>
        public bool modificarArticuloWoo(string codigoArt, ulong? idProductoWoo)
        {
            if (idProductoWoo == null)
                return false;
            if (codigoArt == "")
                return false;
            return clsConexion.EjecutarComando("update articulos set idProductoWoo = " + idProductoWoo +
                                                " where codigo like '" + codigoArt.Replace("'", "''") + "'", "");
        }
        /// <summary>
        /// The whole fetched product is sent back with only stock_quantity changed; a null
        /// nuevaExistencia is passed through as is. Errors from the update itself are not caught.
        /// </summary>
        public async Task<Product> actualizarExistenciaProducto(ulong idProducto, int? nuevaExistencia)
        {
            // obtenerProducto returns null when the id is not found, and then null is returned
            // without any update.
            Product pc = await obtenerProducto(idProducto);
            if (pc == null)
                return null;
            pc.stock_quantity = nuevaExistencia;
            return await wc.Product.Update(Convert.ToUInt64(pc.id), pc);
        }
        /// <summary>
        /// For each detail row of the sale whose article is linked to a shop product, reads the
        /// current local stock and sends it as the absolute quantity, not the sold amount. Rows are
        /// handled one after another, each waiting for its update. It returns true when there are
        /// no rows and after all rows; an update error surfaces through .Result as an
        /// AggregateException.
        /// </summary>
        public bool actualizarExistenciaVentaWoo(string idVenta)
        {
            using (DataTableReader dr = new DataTableReader((new Ventas.clsVenta()).cargarDetalleVenta(idVenta, "")))
            {
                if (!dr.HasRows)
                {
                    return true;
                }
                Articulos.clsArticulo ca = new Articulos.clsArticulo();
                while (dr.Read())
                {
                    // Articles with no linked shop product are skipped.
                    ulong? idProducto = ca.obtenerIdProductoWoo(dr["codigoArt"].ToString());
                    if (idProducto != null)
                    {
                        int exi = Convert.ToInt32(ca.obtenerExistencia(dr["codigoArt"].ToString()));
                        Product p = Task.Run(async () =>
                        {
                            return await actualizarExistenciaProducto((ulong)idProducto, exi);
                        }).Result;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same flow as actualizarExistenciaVentaWoo, driven by the purchase's detail rows instead
        /// of the sale's.
        /// </summary>
        public bool actualizarExistenciaCompraaWoo(string idCompra)
        {
            using (DataTableReader dr = new DataTableReader((new Compras.clsCompra()).cargarDetalleCompraDt(idCompra)))
            {
                if (!dr.HasRows)
                {
                    return true;
                }
                Articulos.clsArticulo ca = new Articulos.clsArticulo();
                while (dr.Read())
                {

                    ulong? idProducto = ca.obtenerIdProductoWoo(dr["codigoArt"].ToString());
                    if (idProducto != null)
                    {
                        int exi = Convert.ToInt32(ca.obtenerExistencia(dr["codigoArt"].ToString()));
                        Product p = Task.Run(async () =>
                        {
                            return await actualizarExistenciaProducto((ulong)idProducto, exi);
                        }).Result;
                    }
                }
            }
            return true;
        }
    }
}

// Stand-in for the online shop and for Facebook's Graph service, written from their callers. The shop is a WordPress
// site with WooCommerce (Integraciones/clsWooCommerce.cs and clsWordPress.cs through stubs/WooCommerceNET, the forms
// frmAuWooCommerce and frmAuArchivosImagenesArticulo, ACTUALIZAREXISTENCIAWOO*); the Graph service takes the page posts
// of frmAuPublicarFaceBook. Everything lives under /tienda/:
//   wp-json/wc/v3/products[/id], products/categories[/id], products/attributes[/id]   consumer key and secret in the query
//   wp-json/jwt-auth/v1/token, then wp-json/wp/v2/media[/id], posts[/id]              Bearer token of the log-in
//   wp-content/uploads/yyyy/MM/<archivo>                                               the uploaded files
//   graph/[vN.N/]<página>/feed                                                         page token in access_token
// What it is sent is kept in memory while it runs; shop keys, WordPress users and page tokens come from datos/tienda.csv.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    static class Tienda
    {
        static int ultimoId;

        // Colección (ruta bajo wp-json/) → sus elementos.
        static readonly Dictionary<string, List<JObject>> colecciones = new[] { "wc/v3/products", "wc/v3/products/categories", "wc/v3/products/attributes", "wp/v2/media", "wp/v2/posts" }
            .ToDictionary(c => c, c => new List<JObject>());
        static readonly Dictionary<string, (string tipo, byte[] datos)> archivos = new Dictionary<string, (string, byte[])>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, string> sesiones = new Dictionary<string, string>();
        static readonly Dictionary<string, List<JObject>> muros = new Dictionary<string, List<JObject>>();

        public static void Atender(HttpListenerContext ctx)
        {
            string ruta = ctx.Request.Url.AbsolutePath.Substring("/tienda/".Length).TrimEnd('/');
            MemoryStream cuerpo = new MemoryStream();
            ctx.Request.InputStream.CopyTo(cuerpo);
            byte[] datos = cuerpo.ToArray();

            if (ruta.StartsWith("wp-json/wc/v3/"))
            {
                // Only the consumer_key and consumer_secret in the query string are checked.
                // WooCommerce also accepts them by HTTP Basic authentication over HTTPS, which
                // this stub answers with 401.
                if (!Credencial("woo", ctx.Request.QueryString["consumer_key"], ctx.Request.QueryString["consumer_secret"]))
                    Error(ctx, 401, "woocommerce_rest_authentication_error", "Clave o secreto de consumidor inválidos.");
                else
                    Coleccion(ctx, ruta.Substring(8), datos);
            }
            else if (ruta == "wp-json/jwt-auth/v1/token")
                IniciarSesion(ctx, datos);
            else if (ruta.StartsWith("wp-json/wp/v2/"))
            {
                if (!sesiones.ContainsKey((ctx.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                    Error(ctx, 401, "rest_not_logged_in", "Inicie sesión para usar esta ruta.");
                else if (ruta == "wp-json/wp/v2/media" && ctx.Request.HttpMethod == "POST")
                    SubirArchivo(ctx, datos);
                else
                    Coleccion(ctx, ruta.Substring(8), datos);
            }
            else if (ruta.StartsWith("graph/"))
                Graph(ctx, ruta.Substring(6), datos);
            else if (archivos.TryGetValue(ruta, out var archivo))
                Program.Responder(ctx, 200, archivo.tipo, archivo.datos);
            else
                Program.Responder(ctx, 404, "text/plain; charset=utf-8", "No existe /tienda/" + ruta);
        }

        static bool Credencial(string tipo, string usuario, string clave)
        {
            return Program.LeerCsv("tienda.csv").Any(f => f[0] == tipo && f[1] == usuario && f[2] == clave);
        }

        /// <summary>
        /// Lista (per_page y page), lee, crea, modifica y borra elementos de una colección; lo enviado se mezcla con lo guardado.
        /// </summary>
        static void Coleccion(HttpListenerContext ctx, string ruta, byte[] datos)
        {
            string[] partes = ruta.Split('/');
            bool conId = ulong.TryParse(partes.Last(), out ulong id);
            string nombre = conId ? string.Join("/", partes.Take(partes.Length - 1)) : ruta;
            string metodo = ctx.Request.HttpMethod;
            if (!colecciones.TryGetValue(nombre, out List<JObject> lista) || (!conId && metodo != "GET" && metodo != "POST"))
            {
                Error(ctx, 404, "rest_no_route", "Sin ruta " + metodo + " " + ruta);
                return;
            }
            JObject elemento = conId ? lista.FirstOrDefault(e => (ulong)e["id"] == id) : null;
            if (conId && elemento == null)
            {
                Error(ctx, 404, "rest_invalid_id", "No existe " + ruta);
                return;
            }

            if (metodo == "GET" && !conId)
            {
                // per_page has no upper limit here, whereas the WordPress REST API rejects values
                // above 100 with a 400 error. No X-WP-Total or X-WP-TotalPages headers are sent
                // either.
                int porPagina = int.TryParse(ctx.Request.QueryString["per_page"], out int pp) ? pp : 10;
                int pagina = int.TryParse(ctx.Request.QueryString["page"], out int p) ? p : 1;
                Json(ctx, 200, new JArray(lista.Skip((pagina - 1) * porPagina).Take(porPagina)));
            }
            else if (metodo == "GET")
                Json(ctx, 200, elemento);
            else if (metodo == "DELETE")
            {
                // The element is removed outright, and the force parameter is ignored. WooCommerce
                // and WordPress instead move products and posts to the trash unless force=true.
                lista.Remove(elemento);
                if (nombre == "wp/v2/media")
                    archivos.Remove(((string)elemento["source_url"]).Substring(Sitio(ctx).Length));
                Json(ctx, 200, nombre.StartsWith("wp/") ? new JObject { ["deleted"] = true, ["previous"] = elemento } : elemento);
            }
            else
            {
                JObject enviado = JObject.Parse(Encoding.UTF8.GetString(datos));
                enviado.Remove("id");
                if (nombre != "wc/v3/products" && nombre.StartsWith("wc/"))
                {
                    // Categorías y atributos: nombre obligatorio y único.
                    string nuevo = (string)enviado["name"] ?? (string)elemento?["name"] ?? "";
                    if (nuevo.Trim() == "" || lista.Any(e => e != elemento && string.Equals((string)e["name"], nuevo, StringComparison.OrdinalIgnoreCase)))
                    {
                        Error(ctx, 400, "term_exists", "Nombre vacío o ya existente: " + nuevo);
                        return;
                    }
                }
                if (elemento == null)
                    lista.Add(elemento = new JObject { ["id"] = ++ultimoId, ["date_created"] = DateTime.Now.ToString("s") });
                elemento.Merge(enviado, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                Calcular(nombre, elemento);
                Json(ctx, conId ? 200 : 201, elemento);
            }
        }

        /// <summary>
        /// Lo que la tienda deduce de un producto: precio, estado de existencia, nombres de sus categorías e id de sus imágenes.
        /// Una entrada nueva de WordPress queda en borrador.
        /// </summary>
        static void Calcular(string nombre, JObject e)
        {
            if (nombre == "wp/v2/posts" && e["status"] == null)
                e["status"] = "draft";
            if (nombre != "wc/v3/products")
                return;
            // price always copies regular_price and ignores sale_price. WooCommerce sets the price
            // to the sale price while a sale is active.
            e["price"] = e["regular_price"];
            // Only instock and outofstock come out. WooCommerce also gives onbackorder when stock
            // is managed, the quantity is zero or below, and backorders are allowed.
            e["stock_status"] = (bool?)e["manage_stock"] == true && (int?)e["stock_quantity"] <= 0 ? "outofstock" : "instock";
            foreach (JObject c in (e["categories"] as JArray ?? new JArray()).OfType<JObject>())
                c["name"] = colecciones["wc/v3/products/categories"].FirstOrDefault(x => (ulong)x["id"] == (ulong?)c["id"])?["name"];
            // Images without an id only get a fresh number. WooCommerce downloads the image from
            // src into the media library and uses that attachment's id, so here no wp/v2/media
            // element or uploaded file exists for them.
            foreach (JObject i in (e["images"] as JArray ?? new JArray()).OfType<JObject>().Where(i => i["id"] == null))
                i["id"] = ++ultimoId;
        }

        /// <summary>
        /// Log-in JWT de WordPress: {"username","password"} → {"token"}, que luego va como Bearer.
        /// </summary>
        static void IniciarSesion(HttpListenerContext ctx, byte[] datos)
        {
            JObject enviado = JObject.Parse(Encoding.UTF8.GetString(datos));
            string usuario = (string)enviado["username"];
            if (!Credencial("wp", usuario, (string)enviado["password"]))
            {
                // The code is always incorrect_password, even for an unknown user. The JWT plugin
                // answers an unknown user with [jwt_auth] invalid_username.
                Error(ctx, 403, "[jwt_auth] incorrect_password", "Usuario o contraseña incorrectos para " + usuario);
                return;
            }
            // The token is a random GUID that stays valid until the server stops. The JWT plugin
            // issues a signed JWT that expires.
            string token = Guid.NewGuid().ToString("N");
            sesiones[token] = usuario;
            Json(ctx, 200, new JObject { ["token"] = token, ["user_nicename"] = usuario, ["user_display_name"] = usuario });
        }

        /// <summary>
        /// Subida a la mediateca: los bytes del cuerpo con el nombre de Content-Disposition, servidos después en source_url.
        /// </summary>
        static void SubirArchivo(HttpListenerContext ctx, byte[] datos)
        {
            string disposicion = ctx.Request.Headers["Content-Disposition"] ?? "";
            int i = disposicion.IndexOf("filename=");
            string nombre = i < 0 ? "" : Path.GetFileName(disposicion.Substring(i + 9).Trim('"', ' '));
            if (nombre == "" || datos.Length == 0)
            {
                Error(ctx, 400, "rest_upload_no_data", "No se envió archivo.");
                return;
            }
            string carpeta = "wp-content/uploads/" + DateTime.Now.ToString("yyyy'/'MM") + "/";
            string ruta = carpeta + nombre;
            for (int n = 1; archivos.ContainsKey(ruta); n++)
                ruta = carpeta + Path.GetFileNameWithoutExtension(nombre) + "-" + n + Path.GetExtension(nombre);
            // The stored type is the request's Content-Type as sent. WordPress derives the MIME
            // type from the file itself and rejects types it does not allow.
            archivos[ruta] = (ctx.Request.ContentType, datos);
            JObject media = new JObject { ["id"] = ++ultimoId, ["source_url"] = Sitio(ctx) + ruta, ["mime_type"] = ctx.Request.ContentType, ["media_details"] = new JObject { ["filesize"] = datos.Length } };
            colecciones["wp/v2/media"].Add(media);
            Json(ctx, 201, media);
        }

        /// <summary>
        /// Muro de una página: POST publica message/link con el token de la página; GET da lo publicado, lo último primero.
        /// </summary>
        static void Graph(HttpListenerContext ctx, string ruta, byte[] datos)
        {
            string[] partes = ruta.Split('/').Where(p => !(p.StartsWith("v") && p.Contains("."))).ToArray();
            Dictionary<string, string> campos = ctx.Request.QueryString.AllKeys.Where(k => k != null).ToDictionary(k => k, k => ctx.Request.QueryString[k]);
            foreach (string[] par in Encoding.UTF8.GetString(datos).Split('&').Select(p => p.Split('=')).Where(p => p.Length == 2))
                campos[Uri.UnescapeDataString(par[0].Replace('+', ' '))] = Uri.UnescapeDataString(par[1].Replace('+', ' '));

            if (partes.Length != 2 || partes[1] != "feed")
                ErrorGraph(ctx, 100, "Ruta no admitida: " + ruta);
            else if (!Credencial("fb", partes[0], campos.TryGetValue("access_token", out string token) ? token : null))
                ErrorGraph(ctx, 190, "Invalid OAuth access token.");
            else
            {
                if (!muros.TryGetValue(partes[0], out List<JObject> muro))
                    muros[partes[0]] = muro = new List<JObject>();
                if (ctx.Request.HttpMethod == "GET")
                    Json(ctx, 200, new JObject { ["data"] = new JArray(muro) });
                else if (!campos.ContainsKey("message") && !campos.ContainsKey("link"))
                    ErrorGraph(ctx, 100, "(#100) Se requiere message o link.");
                else
                {
                    JObject publicacion = new JObject { ["id"] = partes[0] + "_" + ++ultimoId, ["created_time"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss+0000") };
                    foreach (string campo in new[] { "message", "link" }.Where(campos.ContainsKey))
                        publicacion[campo] = campos[campo];
                    muro.Insert(0, publicacion);
                    Json(ctx, 200, new JObject { ["id"] = publicacion["id"] });
                }
            }
        }

        static string Sitio(HttpListenerContext ctx)
        {
            return "http://" + ctx.Request.Url.Authority + "/tienda/";
        }

        static void Json(HttpListenerContext ctx, int estado, JToken json)
        {
            Program.Responder(ctx, estado, "application/json; charset=utf-8", json.ToString(Formatting.None));
        }

        static void Error(HttpListenerContext ctx, int estado, string codigo, string mensaje)
        {
            Json(ctx, estado, new JObject { ["code"] = codigo, ["message"] = mensaje, ["data"] = new JObject { ["status"] = estado } });
        }

        static void ErrorGraph(HttpListenerContext ctx, int codigo, string mensaje)
        {
            Json(ctx, 400, new JObject { ["error"] = new JObject { ["message"] = mensaje, ["type"] = "OAuthException", ["code"] = codigo } });
        }
    }
}

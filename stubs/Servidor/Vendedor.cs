// Stand-in for the vendor's hosts, written from their callers: the JSON web service recursosPublicos.asmx
// (clsWS, clsBancos, clsUnidades, clsFormaPago, clsRegimenFiscal, clsProductoSAT, MelneMex FrmPricipal),
// the portal page pgLogIn.aspx (nsEnviar ABRIRTELNEVOWEB) and the updater download (clsActualizarBD, ACTUALIZARBD).
// Every licence operation is refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telnevo.Utilerias;
using Telnevo.webService;

namespace Servidor
{
    static class Vendedor
    {
        static readonly clsSeguridad seguridad = new clsSeguridad();

        static readonly Func<solicitudWS, object> rechazarLicencia = s => new respuestaWS { codigo = "0", mensaje = "Licencia rechazada: este servidor local no valida ni activa licencias." };

        // Método web → (solicitud y respuesta cifradas con clsSeguridad, quién lo atiende).
        static readonly Dictionary<string, (bool cifrado, Func<solicitudWS, object> atender)> metodos = new Dictionary<string, (bool, Func<solicitudWS, object>)>
        {
            { "obtenerEmpresaEL", (true, ConexionEmpresa) },
            { "wsExisteNuevaVersionTelnevo", (false, NuevaVersion) },
            { "wsObtenerBancos", (false, s => Catalogo("bancos.csv")) },
            { "wsObtenerUnidades", (false, s => Catalogo("unidades.csv")) },
            { "wsObtenerFormasPago", (false, s => Catalogo("formaspago.csv")) },
            { "wsObtenerRegimenFiscales", (false, s => Catalogo("regimenes.csv")) },
            { "wsObtenerClavesProductoSAT", (false, s => Catalogo("clavesproductosat.csv")) },
            { "wsObtenerOperadorasRecargas", (false, s => Catalogo("operadoras.csv")) },
            { "wsObtenerProductosRecargas", (false, s => Catalogo("productosrecargas.csv")) },
            { "wsValidarSerieTerminal", (true, s => ValidarTerminal(s, "Netpay")) },
            { "wsValidarTerminalProsepago", (true, s => ValidarTerminal(s, "Prosepago")) },
            { "wsSolicitarFolioVentaTerminalNetpay", (true, SolicitarFolio) },
            { "wsValidarTransaccionNetpay", (true, ResultadoTransaccion) },
            { "wsCanjearLicenciaAPP", (true, rechazarLicencia) },
            { "wsInfoLicencia", (true, rechazarLicencia) },
            { "wsValidarLicenciaAPP", (true, rechazarLicencia) },
            { "wsActivarLicenciaAPP", (true, rechazarLicencia) },
            { "wsValidarLicenciaQR", (true, rechazarLicencia) },
            { "wsActivarLicenciaQR", (true, rechazarLicencia) },
            { "wsValidarLicenciaRecargas", (true, rechazarLicencia) },
            { "wsValidarAppIdFB", (true, rechazarLicencia) },
            { "wsValidarWooKey", (true, rechazarLicencia) },
        };

        /// <summary>
        /// POST /recursosPublicos.asmx/&lt;método&gt; con cuerpo {"x":'…'}; responde {"d":"…"} como un servicio asmx.
        /// </summary>
        public static void Servicio(HttpListenerContext ctx)
        {
            string metodo = ctx.Request.Url.AbsolutePath.Substring("/recursosPublicos.asmx/".Length);
            if (ctx.Request.HttpMethod != "POST" || !metodos.TryGetValue(metodo, out var m))
            {
                Program.Responder(ctx, 500, "application/json; charset=utf-8", JsonConvert.SerializeObject(new { Message = "Método web desconocido: " + metodo }));
                return;
            }

            string cuerpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            // x va entre comillas simples, que Json.NET también lee.
            string x = (string)JObject.Parse(cuerpo)["x"];
            solicitudWS sol = JsonConvert.DeserializeObject<solicitudWS>(m.cifrado ? seguridad.Desencriptar(x) : x);
            if (sol == null)
            {
                Program.Responder(ctx, 500, "application/json; charset=utf-8", JsonConvert.SerializeObject(new { Message = "Solicitud ilegible." }));
                return;
            }

            string respuesta = JsonConvert.SerializeObject(m.atender(sol));
            Program.Responder(ctx, 200, "application/json; charset=utf-8", JsonConvert.SerializeObject(new { d = m.cifrado ? seguridad.Encriptar(respuesta) : respuesta }));
        }

        /// <summary>
        /// EMPRESAENLINEA: la conexión de la empresa cuyo id (usuario) y contraseña (contrasena) están en empresas.csv.
        /// El programa sigue solo con 200 o 201; cualquier otro código lo anota y termina.
        /// </summary>
        static object ConexionEmpresa(solicitudWS sol)
        {
            string[] e = Program.LeerCsv("empresas.csv").FirstOrDefault(f => f[0] == sol.usuario);
            if (e == null)
                return new { codigoRespuesta = 401, msgRespuesta = "Empresa en línea " + sol.usuario + " no registrada.", satisfactorio = false };
            if (e[1] != sol.contrasena)
                return new { codigoRespuesta = 401, msgRespuesta = "Contraseña incorrecta para la empresa en línea " + sol.usuario + ".", satisfactorio = false };

            return new
            {
                empresaEL = e[2],
                idEl = e[0],
                activa = true,
                requiereLicencia = true,
                codigoRespuesta = 200,
                msgRespuesta = "Conexión de empresa " + e[2] + ".",
                satisfactorio = true,
                conexionBD = new { controlador = e[3], servidor = e[4], puerto = e[5], instancia = e[6], baseDatos = e[7], usuarioBD = e[8], contrasenaBD = e[9], tipoAutenticacion = Convert.ToInt32(e[10]) }
            };
        }

        /// <summary>
        /// EXISTENUEVAVERSION: código "200" con el aviso cuando version.txt es mayor que la versión de base de datos enviada.
        /// </summary>
        static object NuevaVersion(solicitudWS sol)
        {
            string actual = File.ReadAllText(Path.Combine(Program.datos, "version.txt")).Trim();
            decimal.TryParse(sol.versionTelnevo, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal enviada);
            if (decimal.Parse(actual, CultureInfo.InvariantCulture) > enviada)
                return new respuestaWS { codigo = "200", mensaje = "Existe la versión " + actual + " (la suya es " + sol.versionTelnevo + "). Actualice su sistema.", versionActualTelnevo = actual };

            return new respuestaWS { codigo = "1", mensaje = "Su versión es la más reciente.", versionActualTelnevo = actual };
        }

        /// <summary>
        /// Catálogos: una fila de lista por línea; las columnas van a valor1, valor2, valor4 y valor5 (valor3 son bytes y va vacío).
        /// </summary>
        static object Catalogo(string archivo)
        {
            List<respuestaWS.objetoLista> lista = Program.LeerCsv(archivo).Select(f => new respuestaWS.objetoLista
            {
                valor1 = f[0],
                valor2 = f[1],
                valor4 = f.Length > 2 ? f[2] : null,
                valor5 = f.Length > 3 ? f[3] : null
            }).ToList();
            return new respuestaWS { codigo = "200", mensaje = lista.Count + " registros.", lista = lista };
        }

        // Terminales bancarias (sus pantallas no están en el árbol): la serie va en idDispositivo; terminales.csv da serie, marca y límite por venta.
        static string[] Terminal(solicitudWS sol, string marca)
        {
            return Program.LeerCsv("terminales.csv").FirstOrDefault(f => f[0] == sol.idDispositivo && f[1] == marca);
        }

        static object ValidarTerminal(solicitudWS sol, string marca)
        {
            if (Terminal(sol, marca) == null)
                return new respuestaWS { codigo = "0", mensaje = "Terminal " + marca + " " + sol.idDispositivo + " no registrada." };
            return new respuestaWS { codigo = "1", mensaje = "Terminal " + marca + " " + sol.idDispositivo + " válida." };
        }

        static readonly List<(string serie, decimal importe, decimal limite)> ventas = new List<(string, decimal, decimal)>();

        /// <summary>
        /// Folio de venta NetPay: el importe va en token; el folio devuelto (en token) es el número de la venta.
        /// </summary>
        static object SolicitarFolio(solicitudWS sol)
        {
            string[] t = Terminal(sol, "Netpay");
            if (t == null || !decimal.TryParse(sol.token, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal importe) || importe <= 0)
                return new respuestaWS { codigo = "0", mensaje = "Terminal no registrada o importe inválido." };

            ventas.Add((t[0], importe, decimal.Parse(t[2], CultureInfo.InvariantCulture)));
            return new respuestaWS { codigo = "1", mensaje = "Folio asignado.", token = ventas.Count.ToString() };
        }

        /// <summary>
        /// Resultado de la venta del folio (en token): se declina si el importe pasa del límite de su terminal.
        /// </summary>
        static object ResultadoTransaccion(solicitudWS sol)
        {
            if (!int.TryParse(sol.token, out int folio) || folio < 1 || folio > ventas.Count)
                return new respuestaWS { codigo = "0", mensaje = "Folio " + sol.token + " no encontrado." };

            var venta = ventas[folio - 1];
            if (venta.importe > venta.limite)
                return new respuestaWS { codigo = "0", mensaje = "Declinada: el importe pasa del límite de la terminal " + venta.serie + ".", token = sol.token };
            return new respuestaWS { codigo = "1", mensaje = "Aprobada.", token = sol.token };
        }

        /// <summary>
        /// ABRIRTELNEVOWEB: pgLogIn.aspx?operacion=ABRIREMPRESA&amp;empresa=Encriptar(idEL|contrasenaEL|yyyyMMdd). El texto
        /// cifrado va sin codificar, así que se toma de la URL cruda (un '+' de Base64 no es un espacio).
        /// </summary>
        public static void Portal(HttpListenerContext ctx)
        {
            string url = ctx.Request.RawUrl;
            int i = url.IndexOf("&empresa=");
            string[] partes = seguridad.Desencriptar(i < 0 ? "" : Uri.UnescapeDataString(url.Substring(i + 9).Split('&')[0])).Split('|');
            string[] e = partes.Length == 3 && partes[2] == DateTime.Today.ToString("yyyyMMdd")
                ? Program.LeerCsv("empresas.csv").FirstOrDefault(f => f[0] == partes[0] && f[1] == partes[1]) : null;

            if (e == null)
                Program.Responder(ctx, 403, "text/html; charset=utf-8", "<html><body><h1>Acceso denegado</h1><p>Empresa, contraseña o fecha no válidas.</p></body></html>");
            else
                Program.Responder(ctx, 200, "text/html; charset=utf-8", "<html><head><title>" + WebUtility.HtmlEncode(e[2]) + "</title></head><body><h1>" + WebUtility.HtmlEncode(e[2]) +
                    "</h1><p>Sesión abierta para la empresa en línea " + WebUtility.HtmlEncode(e[0]) + ".</p></body></html>");
        }

        /// <summary>
        /// ACTUALIZARBD: clsActualizarBD descarga /actualizar/actualizador.exe y guarda los bytes junto al programa; se sirven de datos/actualizar/.
        /// </summary>
        public static void Actualizador(HttpListenerContext ctx)
        {
            string archivo = Path.Combine(Program.datos, "actualizar", Path.GetFileName(ctx.Request.Url.AbsolutePath));
            if (File.Exists(archivo))
                Program.Responder(ctx, 200, "application/octet-stream", File.ReadAllBytes(archivo));
            else
                Program.Responder(ctx, 404, "text/plain; charset=utf-8", "No existe " + ctx.Request.Url.AbsolutePath);
        }
    }
}

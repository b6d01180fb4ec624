// Stand-in for the remote hosts the program calls: one HttpListener on 127.0.0.1 that answers from the
// data files in datos/. Each area of services lives in its own file (Vendedor.cs: the vendor's web service,
// portal and updater download; Recargas.cs: the top-up providers; Timbrado.cs: the stamping providers) and is
// reached by the path prefix in the table below.
// Start: mono Servidor.exe [puerto, 8089] [carpeta de datos, datos/ beside the exe]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Servidor
{
    static class Program
    {
        public static string datos;

        // Prefijo de la ruta → quién la atiende.
        static readonly Dictionary<string, Action<HttpListenerContext>> rutas = new Dictionary<string, Action<HttpListenerContext>>
        {
            { "/recursosPublicos.asmx/", Vendedor.Servicio },
            { "/paginas/", Vendedor.Portal },
            { "/actualizar/", Vendedor.Actualizador },
            { "/tienda/", Tienda.Atender },
            { "/wsTransactions.asmx", Recargas.RedTotal },
            { "/machine.asmx", Recargas.Sitae },
            { "/WsEmisionTimbrado40", Timbrado.Soap },
            { "/WsCancelacionCFDI33", Timbrado.Soap },
            { "/WsVerificacionService", Timbrado.Soap },
            { "/WsServicios", Timbrado.Soap },
            { "/timbrado", Timbrado.FormPost },
        };

        static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? Convert.ToInt32(args[0]) : 8089;
            datos = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos");

            HttpListener escucha = new HttpListener();
            escucha.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            escucha.Start();
            Console.WriteLine("Escuchando en http://127.0.0.1:" + puerto + "/ con datos de " + datos);

            while (true)
            {
                HttpListenerContext ctx = escucha.GetContext();
                try
                {
                    string ruta = ctx.Request.Url.AbsolutePath;
                    Console.WriteLine(ctx.Request.HttpMethod + " " + ruta);
                    Action<HttpListenerContext> atender = rutas.FirstOrDefault(r => ruta.StartsWith(r.Key, StringComparison.OrdinalIgnoreCase)).Value;
                    if (atender == null)
                        Responder(ctx, 404, "text/plain; charset=utf-8", "Sin servicio en " + ruta);
                    else
                        atender(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { Responder(ctx, 500, "text/plain; charset=utf-8", ex.Message); } catch { }
                }
            }
        }

        public static void Responder(HttpListenerContext ctx, int estado, string tipo, string texto)
        {
            Responder(ctx, estado, tipo, Encoding.UTF8.GetBytes(texto));
        }

        public static void Responder(HttpListenerContext ctx, int estado, string tipo, byte[] cuerpo)
        {
            ctx.Response.StatusCode = estado;
            ctx.Response.ContentType = tipo;
            ctx.Response.ContentLength64 = cuerpo.Length;
            ctx.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Filas de un archivo CSV de datos/: la primera línea es el encabezado y los valores no llevan comas.
        /// </summary>
        public static List<string[]> LeerCsv(string archivo)
        {
            return File.ReadAllLines(Path.Combine(datos, archivo), Encoding.UTF8).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(',')).ToList();
        }
    }
}

/*
 * ServidorLocal is used as a class fixture. It starts a local server process on a free loopback
 * port and waits for its first line of output. It then rewrites the already loaded configuration
 * in memory so that the web-service settings, the stamping provider's services and two SOAP client
 * endpoints all point at that port. ServidorTests then calls clsWS license and terminal methods,
 * the portal page and the updater download against that server. Dispose kills the process.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using Telnevo.Utilerias;
using Telnevo.webService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts stubs/Servidor on a free 127.0.0.1 port and points the host settings and MelneMex's provider endpoints at it.
    /// </summary>
    public class ServidorLocal : IDisposable
    {
        readonly Process proceso;

        public ServidorLocal()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so the server
            // process can bind that port.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            proceso = new Process { StartInfo = new ProcessStartInfo("mono", "Servidor.exe " + puerto + " datos") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true } };
            ManualResetEventSlim listo = new ManualResetEventSlim();
            // Any line on standard output counts as the server being ready.
            proceso.OutputDataReceived += (s, e) => listo.Set();
            proceso.Start();
            proceso.BeginOutputReadLine();
            // Fails if no output arrives within 30 seconds.
            Assert.True(listo.Wait(30000), "El servidor no arrancó.");

            // Mono keeps the configuration it loaded first (read here) and its RefreshSection reloads nothing, so the values go into that one.
            Assert.NotNull(ConfigurationManager.AppSettings);
            FieldInfo campo = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object sistema = campo.GetValue(null);
            // The first web-service client (the stamping provider's) puts System.Web's configuration in its place: put this one back.
            Activator.CreateInstance(Type.GetType("Telnevo.FHConsultar2023.WsServicios, nsEnviar", true));
            campo.SetValue(null, sistema);
            // cfg is the Configuration object behind the restored system; the edits below are made
            // only in memory, with no Save.
            Configuration config = (Configuration)sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sistema);
            foreach (string clave in new[] { "dominioWebService", "servidorActualizaciones", "servidorActualizacionesAlterno", "portalWeb",
                "Telnevo_FHTimbrar2022_WsEmisionTimbrado40", "Telnevo_FHCancelar2019_WsCancelacionCFDI33", "Telnevo_FHVerificacion_WsVerificacionService", "Telnevo_FHConsultar2023_WsServicios" })
            {
                // Removed first so that Add leaves a single value under the key.
                config.AppSettings.Settings.Remove(clave);
                // The stamping provider's services each have their path: the setting's last part.
                config.AppSettings.Settings.Add(clave, "http://127.0.0.1:" + puerto + (clave.StartsWith("Telnevo_") ? "/" + clave.Split('_').Last() : ""));
            }
            config.AppSettings.Settings.Remove("graphFacebook");
            config.AppSettings.Settings.Add("graphFacebook", "http://127.0.0.1:" + puerto + "/tienda/graph");
            // MelneMex's two top-up providers, over plain http (basicHttpBinding's default security is None).
            ClientSection clientes = (ClientSection)config.GetSection("system.serviceModel/client");
            foreach (string[] e in new[] { new[] { "ServiceReference1.machineSoap", "machine.asmx" }, new[] { "srRedTotal.wsTransactionsSoap", "wsTransactions.asmx" } })
            {
                // Every endpoint with that contract is removed; they are copied to a list first
                // because the collection changes inside the loop.
                foreach (ChannelEndpointElement viejo in clientes.Endpoints.Cast<ChannelEndpointElement>().Where(x => x.Contract == e[0]).ToList())
                    clientes.Endpoints.Remove(viejo);
                clientes.Endpoints.Add(new ChannelEndpointElement { Address = new Uri("http://127.0.0.1:" + puerto + "/" + e[1]), Contract = e[0], Binding = "basicHttpBinding" });
            }
        }

        public void Dispose()
        {
            // Killed and then waited on, so the process has ended before the fixture is gone.
            proceso.Kill();
            proceso.WaitForExit();
        }
    }

    /// <summary>
    /// IClassFixture starts one server for the whole class, so its configuration edits are in place
    /// before any test runs.
    /// </summary>
    public class ServidorTests : IClassFixture<ServidorLocal>
    {
        static readonly clsSeguridad seguridad = new clsSeguridad();

        // As the callers of clsWS fill it: the service address travels in the request.
        static solicitudWS Solicitud(string token, string idDispositivo = null)
        {
            // The address comes from the rewritten dominioWebService setting, so each request
            // reaches the local server.
            return new solicitudWS { token = token, idDispositivo = idDispositivo, contrasena = "00:11:22:33:44:55", webService = ConfigurationManager.AppSettings["dominioWebService"] + "/recursosPublicos.asmx" };
        }

        [Fact]
        public void TodaLicenciaSeRechaza()
        {
            clsWS ws = new clsWS();
            // Eight license methods, each called with the same token and each expected to answer
            // codigo 0 with a message that contains rechazada.
            foreach (Func<solicitudWS, respuestaWS> metodo in new Func<solicitudWS, respuestaWS>[] { ws.wsValidarLicenciaAPP, ws.wsValidarLicenciaQR, ws.wsActivarLicenciaQR, ws.wsValidarLicenciaRecargas, ws.wsCanjearLicencia, ws.wsInfoLicencia, ws.wsValidarAppIdFB, ws.wsValidarWooKey })
            {
                respuestaWS r = metodo(Solicitud("AAAA-BBBB-CCCC"));
                Assert.Equal("0", r.codigo);
                Assert.Contains("rechazada", r.mensaje);
            }
        }

        [Fact]
        public void TerminalDeclinaSobreElLimite()
        {
            clsWS ws = new clsWS();
            // The token field carries the amount when asking for a folio and the returned folio
            // when asking for the result; 120.50 is approved (1) and 9000 is declined (0).
            string aprobada = ws.wsSolicitarFolioVentaTerminalNetPay(Solicitud("120.50", "NP0001")).token;
            string declinada = ws.wsSolicitarFolioVentaTerminalNetPay(Solicitud("9000", "NP0001")).token;
            Assert.Equal("1", ws.wsObtenerRespuestaTransaccionNetpay(Solicitud(aprobada)).codigo);
            Assert.Equal("0", ws.wsObtenerRespuestaTransaccionNetpay(Solicitud(declinada)).codigo);
        }

        [Fact]
        public void PortalNombraLaEmpresaDelTextoCifrado()
        {
            // The query string as Program.cs ABRIRTELNEVOWEB builds it.
            string url = ConfigurationManager.AppSettings["portalWeb"] + "/paginas/pgLogIn.aspx?operacion=ABRIREMPRESA&empresa=";
            using (WebClient cliente = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The encrypted text is user|password|date, with today written as yyyyMMdd; a
                // wrong password makes the server answer 403, which WebClient raises as a
                // WebException with the response attached.
                Assert.Contains("Empresa Demo", cliente.DownloadString(url + seguridad.Encriptar("demo|demo123|" + DateTime.Today.ToString("yyyyMMdd"))));
                WebException ex = Assert.Throws<WebException>(() => cliente.DownloadString(url + seguridad.Encriptar("demo|otra|" + DateTime.Today.ToString("yyyyMMdd"))));
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)ex.Response).StatusCode);
            }
        }

        [Fact]
        public void ActualizadorSeDescarga()
        {
            using (WebClient cliente = new WebClient())
                Assert.NotEmpty(cliente.DownloadData(ConfigurationManager.AppSettings["servidorActualizaciones"] + "/actualizar/actualizador.exe"));
        }
    }
}

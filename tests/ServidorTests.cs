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
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            proceso = new Process { StartInfo = new ProcessStartInfo("mono", "Servidor.exe " + puerto + " datos") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true } };
            ManualResetEventSlim listo = new ManualResetEventSlim();
            proceso.OutputDataReceived += (s, e) => listo.Set();
            proceso.Start();
            proceso.BeginOutputReadLine();
            Assert.True(listo.Wait(30000), "El servidor no arrancó.");

            // Mono keeps the configuration it loaded first (read here) and its RefreshSection reloads nothing, so the values go into that one.
            Assert.NotNull(ConfigurationManager.AppSettings);
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Configuration config = (Configuration)sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sistema);
            foreach (string clave in new[] { "dominioWebService", "servidorActualizaciones", "servidorActualizacionesAlterno", "portalWeb" })
            {
                config.AppSettings.Settings.Remove(clave);
                config.AppSettings.Settings.Add(clave, "http://127.0.0.1:" + puerto);
            }
            // MelneMex's two top-up providers, over plain http (basicHttpBinding's default security is None).
            ClientSection clientes = (ClientSection)config.GetSection("system.serviceModel/client");
            foreach (string[] e in new[] { new[] { "ServiceReference1.machineSoap", "machine.asmx" }, new[] { "srRedTotal.wsTransactionsSoap", "wsTransactions.asmx" } })
            {
                foreach (ChannelEndpointElement viejo in clientes.Endpoints.Cast<ChannelEndpointElement>().Where(x => x.Contract == e[0]).ToList())
                    clientes.Endpoints.Remove(viejo);
                clientes.Endpoints.Add(new ChannelEndpointElement { Address = new Uri("http://127.0.0.1:" + puerto + "/" + e[1]), Contract = e[0], Binding = "basicHttpBinding" });
            }
        }

        public void Dispose()
        {
            proceso.Kill();
            proceso.WaitForExit();
        }
    }

    public class ServidorTests : IClassFixture<ServidorLocal>
    {
        static readonly clsSeguridad seguridad = new clsSeguridad();

        // Posts as clsWS does ({"x":'…'}, encrypted or plain) and returns "d", decrypted. clsWS is not in the build yet.
        static string Pedir(string metodo, solicitudWS sol, bool cifrado)
        {
            string x = JsonConvert.SerializeObject(sol);
            using (WebClient cliente = new WebClient { Encoding = Encoding.UTF8 })
            {
                cliente.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                string r = cliente.UploadString(ConfigurationManager.AppSettings["dominioWebService"] + "/recursosPublicos.asmx/" + metodo, "{\"x\":'" + (cifrado ? seguridad.Encriptar(x) : x) + "'}");
                string d = (string)JObject.Parse(r)["d"];
                return cifrado ? seguridad.Desencriptar(d) : d;
            }
        }

        static respuestaWS PedirRespuesta(string metodo, solicitudWS sol, bool cifrado)
        {
            return JsonConvert.DeserializeObject<respuestaWS>(Pedir(metodo, sol, cifrado));
        }

        [Fact]
        public void NuevaVersionSoloCuandoLaDelServidorEsMayor()
        {
            respuestaWS hay = PedirRespuesta("wsExisteNuevaVersionTelnevo", new solicitudWS { versionTelnevo = "0" }, false);
            Assert.Equal("200", hay.codigo);
            Assert.Contains("versión 1", hay.mensaje);
            Assert.NotEqual("200", PedirRespuesta("wsExisteNuevaVersionTelnevo", new solicitudWS { versionTelnevo = "1" }, false).codigo);
        }

        [Fact]
        public void BancosLlegan()
        {
            respuestaWS r = PedirRespuesta("wsObtenerBancos", new solicitudWS(), false);
            Assert.Contains(r.lista, b => b.valor1 == "BNM840515VB1" && b.valor2 == "BANAMEX");
        }

        [Fact]
        public void TodaLicenciaSeRechaza()
        {
            foreach (string metodo in new[] { "wsValidarLicenciaAPP", "wsActivarLicenciaAPP", "wsValidarLicenciaRecargas", "wsCanjearLicenciaAPP", "wsValidarWooKey" })
            {
                respuestaWS r = PedirRespuesta(metodo, new solicitudWS { token = "AAAA-BBBB-CCCC", contrasena = "00:11:22:33:44:55" }, true);
                Assert.Equal("0", r.codigo);
                Assert.Contains("rechazada", r.mensaje);
            }
        }

        [Fact]
        public void ConexionDeEmpresaSoloConSuContrasena()
        {
            dynamic ok = JsonConvert.DeserializeObject(Pedir("obtenerEmpresaEL", new solicitudWS { usuario = "demo", contrasena = "demo123" }, true));
            Assert.Equal(200, (int)ok.codigoRespuesta);
            Assert.Equal("MS Access", (string)ok.conexionBD.controlador);
            dynamic mal = JsonConvert.DeserializeObject(Pedir("obtenerEmpresaEL", new solicitudWS { usuario = "demo", contrasena = "otra" }, true));
            Assert.Equal(401, (int)mal.codigoRespuesta);
        }

        [Fact]
        public void TerminalDeclinaSobreElLimite()
        {
            string aprobada = PedirRespuesta("wsSolicitarFolioVentaTerminalNetpay", new solicitudWS { idDispositivo = "NP0001", token = "120.50" }, true).token;
            string declinada = PedirRespuesta("wsSolicitarFolioVentaTerminalNetpay", new solicitudWS { idDispositivo = "NP0001", token = "9000" }, true).token;
            Assert.Equal("1", PedirRespuesta("wsValidarTransaccionNetpay", new solicitudWS { token = aprobada }, true).codigo);
            Assert.Equal("0", PedirRespuesta("wsValidarTransaccionNetpay", new solicitudWS { token = declinada }, true).codigo);
        }

        [Fact]
        public void PortalNombraLaEmpresaDelTextoCifrado()
        {
            // The query string as Program.cs ABRIRTELNEVOWEB builds it.
            string url = ConfigurationManager.AppSettings["portalWeb"] + "/paginas/pgLogIn.aspx?operacion=ABRIREMPRESA&empresa=";
            using (WebClient cliente = new WebClient { Encoding = Encoding.UTF8 })
            {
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

using System;
using System.Globalization;
using System.IO;
using Telnevo.Globales;
using Telnevo.webService;

namespace Telnevo.Pagos
{
    /// <summary>
    /// The till's NetPay bank terminal: its serial, kept in the company folder beside the till's other
    /// local settings, and the charge through the vendor's service (a sale folio, then its result).
    /// </summary>
    public class clsTerminalBancaria
    {
        public string msgRespuesta = "";

        private string archivoCfg()
        {
            return Path.Combine(clsGlobales.Current.rutaArchivosEmpresa ?? "", "cfgTerminalBancaria.opnc");
        }

        public mdlCfgTerminalBancaria cargarCfg()
        {
            mdlCfgTerminalBancaria cfg = new mdlCfgTerminalBancaria();
            if (File.Exists(archivoCfg()))
            {
                cfg.terminal = File.ReadAllText(archivoCfg()).Trim();
            }
            cfg.satisfactorio = !string.IsNullOrEmpty(cfg.terminal);
            cfg.msgRespuesta = cfg.satisfactorio ? "Terminal " + cfg.terminal : "Sin terminal bancaria configurada.";
            return cfg;
        }

        /// <summary>
        /// Saves the serial only once the service says it is a valid terminal.
        /// </summary>
        public bool guardarCfg(string terminal)
        {
            respuestaWS r = new clsWS().wsValidarSerieTerminalNetpay(solicitud(terminal.Trim(), ""));
            msgRespuesta = r.mensaje;
            if (r.codigo != "1")
            {
                return false;
            }
            File.WriteAllText(archivoCfg(), terminal.Trim());
            return true;
        }

        /// <summary>
        /// Charges the amount: true when approved. idSolicitud is empty when no folio was issued (nothing
        /// reached the terminal); with a folio and false, the charge was declined.
        /// </summary>
        public bool cobrar(string terminal, decimal importe, out string idSolicitud, out string folio)
        {
            folio = "";
            idSolicitud = "";
            respuestaWS r = new clsWS().wsSolicitarFolioVentaTerminalNetPay(solicitud(terminal, importe.ToString(CultureInfo.InvariantCulture)));
            if (r.codigo != "1")
            {
                msgRespuesta = "Respuesta WS código:" + r.codigo + " " + r.mensaje;
                return false;
            }
            idSolicitud = r.token;
            r = new clsWS().wsObtenerRespuestaTransaccionNetpay(solicitud(terminal, idSolicitud));
            folio = r.token ?? idSolicitud;
            msgRespuesta = r.mensaje;
            return r.codigo == "1";
        }

        private solicitudWS solicitud(string terminal, string token)
        {
            return new solicitudWS
            {
                empresa = clsGlobales.Current.MiEmpresa,
                usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString(),
                idDispositivo = terminal,
                token = token,
                webService = new clsWS().webService
            };
        }
    }
}

/*
 * Holds a client request as string fields, loads them from a dynamic JSON object and joins them
 * into one pipe-delimited string. cargarSolicitud clears every field before copying, so a load
 * never keeps values from an earlier request or the constructor default.
 */
namespace Telnevo.webService
{
    public class solicitudWS
    {
        public solicitudWS()
        {
            // Lasts only until limpiarSolicitud or cargarSolicitud runs, since both overwrite it.
            direccionIP = "1.1.1.1";
        }

        public string usuario { get; set; }
        public string contrasena { get; set; }
        public string versionTelnevo { get; set; }
        public string sistOp { get; set; }
        public string token { get; set; }

        public string empresa { get; set; }

        public string razonSocial { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string direccionIP { get; set; }
        public string idDispositivo { get; set; }
        public string webService { get; set; }

        public void limpiarSolicitud()
        {
            usuario = "";
            contrasena = "";
            versionTelnevo = "";
            sistOp = "";
            token = "";
            empresa = "";
            razonSocial = "";
            direccion = "";
            telefono = "";
            direccionIP = "";
            idDispositivo = "";
            webService = "";
        }

        public bool cargarSolicitud(dynamic json)
        {
            // If a read throws partway, the fields read before it keep their values and the rest
            // stay empty; webService is never read from json, so it ends up empty.
            limpiarSolicitud();
            try
            {
                // Each line converts a dynamic member to string at runtime; a failed conversion
                // throws and is caught below, giving false.
                usuario = json.usuario;
                contrasena = json.contrasena;
                versionTelnevo = json.versionTelnevo;
                sistOp = json.sistOp;
                token = json.token;
                empresa = json.empresa;
                razonSocial = json.razonSocial;
                direccion = json.direccion;
                telefono = json.telefono;
                direccionIP = json.direccionIP;
                idDispositivo = json.idDispositivo;

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Codifica en un string separandolos por pipes
        /// </summary>
        public string obtenerCadenaPipas()
        {
            try
            {
                // Joins eleven fields in fixed order with ten pipes and leaves out webService;
                // null fields add nothing, so usuario "a" with the rest empty gives "a" followed
                // by ten pipes.
                return (usuario + '|' + contrasena + '|' + versionTelnevo + '|' + sistOp + '|' + token + '|' +
                    empresa + '|' + razonSocial + '|' + direccion + '|' + telefono + '|' + direccionIP + '|' + idDispositivo);
            }
            catch
            {
            }

            return "";
        }

        public bool guardarBitacora()
        {
            return true;
        }
    }
}

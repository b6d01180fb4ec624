/*
 * Holds one web service reply and fills it from a dynamic JSON object. cargarRespuesta first
 * blanks every field through limpiarSolicitud, then copies the members in order; if any copy
 * throws, it returns false and keeps whatever was set before the failure.
 */
using System.Collections.Generic;

namespace Telnevo.webService
{
    public class respuestaWS
    {
        public string codigo { get; set; }
        public string mensaje { get; set; }
        public string versionActualTelnevo { get; set; }
        public string token { get; set; }
        public List<objetoLista> lista { get; set; }

        public void limpiarSolicitud()
        {
            codigo = "";
            mensaje = "";
            versionActualTelnevo = "";
            token = "";
            // When lista is null, Clear throws and the empty catch ignores it, so clearing also
            // works on a fresh instance.
            try
            {
                lista.Clear();
            }
            catch
            {

            }


        }

        public bool cargarRespuesta(dynamic json)
        {
            limpiarSolicitud();

            try
            {
                codigo = json.codigo;
                mensaje = json.mensaje;
                versionActualTelnevo = json.versionActualTelnevo;
                token = json.token;
                // Replaces the list instance rather than filling the one just cleared.
                lista = json.lista;

                return true;

            }
            catch
            {

            }

            return false;

        }

        public class objetoLista
        {
            public string valor1 { get; set; }
            public string valor2 { get; set; }
            public byte[] valor3 { get; set; }
            public string valor4 { get; set; }
            public string valor5 { get; set; }
        }
    }
}

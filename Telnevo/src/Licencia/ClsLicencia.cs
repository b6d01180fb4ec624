/*
 * Defines the licence kinds and a data holder for one licence record, with dates kept as strings.
 * msgRespuesta and satisfactorio carry the outcome of an operation on the record.
 */
using Telnevo.Conexiones;

namespace Telnevo.Licencia
{
    /// <summary>
    /// Member order fixes the underlying numbers, from prueba = 0 to anualidad = 4, so inserting or
    /// reordering members changes the meaning of any stored number.
    /// </summary>
    public enum enumTipoLicencia
    {
        prueba
        , soporte
        , soporteTelefonico
        , mensual
        , anualidad
    }

    public class mdlLicencia
    {
        public string licencia { get; set; }
        public int? activaciones { get; set; }
        public string notas { get; set; }
        public enumTipoLicencia tipoLicencia { get; set; }
        public string fechaAlta { get; set; }
        public string usuarioAlta { get; set; }
        public string fechaInicio { get; set; }
        public string fechaExpiracion { get; set; }
        public string fechaEliminado { get; set; }
        public int usuarioElimina { get; set; }
        public bool eliminado { get; set; }
        public bool esReactivacion { get; set; }
        public int idCliente { get; set; }
        public int idVendedor { get; set; }

        public string msgRespuesta { get; set; }
        public bool satisfactorio { get; set; }

    }
}

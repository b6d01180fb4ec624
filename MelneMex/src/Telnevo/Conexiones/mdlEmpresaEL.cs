using Telnevo.Conexiones;

namespace Telnevo.Conexiones
{
    /* Contiene información general de la empresa
     * y sobre sus parámetros de operación
     */
    public class mdlEmpresaEL
    {
        //datos de licencias
        public string empresaEL { get; set; }
        public string idEl { get; set; }
        public string contrasenaEL { get; set; }
        public string fAlta{ get; set; }
        public string fVigencia { get; set; }
        public int accesos { get; set; }
        public bool activa { get; set; }
        public bool requiereLicencia { get; set; }
        public string notas { get; set; }
        public bool respaldoAutomatico { get; set; }
        public decimal tamano { get; set; }
        public int limiteConexionesActivas { get; set; }
        public int codigoRespuesta { get; set; }
        public string msgRespuesta { get; set; }
        public bool satisfactorio { get; set; }

        //datos de conexión a la BD
        public mdlConexionBD conexionBD = new mdlConexionBD();

    }
}

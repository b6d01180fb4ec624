namespace Telnevo.Conexiones
{
    /* Contiene información propia del servidor y base de datos de la empresa
     */
    public class mdlConexionBD
    {
        public string controlador { get; set; }
        public string servidor { get; set; }

        public string puerto { get; set; }

        public string instancia { get; set; }

        public string baseDatos { get; set; }

        public string usuarioBD { get; set; }

        public string contrasenaBD { get; set; }
        
        public int tipoAutenticacion { get; set; }
        
        /// <summary>
        /// Kept as a separate field from the parts above; nothing here derives it from them.
        /// </summary>
        public string cadenaConexionBD { get; set; }

    }
}

namespace Telnevo.Utilerias
{
    /// <summary>
    /// Solicitud que recibe cada módulo: la operación y el documento que pide quien lo abre.
    /// </summary>
    public class clsSolicitudModulo
    {
        public string operacion { get; set; }
        public string serie { get; set; }
        public string idDocto { get; set; }
        public string moduloOrigen { get; set; }
        public Usuario.mdlUsuario usuario { get; set; } = new Usuario.mdlUsuario();
        public string corte { get; set; }
        public string caja { get; set; }
        public string adjunto1 { get; set; }
        public string adjunto2 { get; set; }
        public string adjunto3 { get; set; }
        public bool automatico { get; set; }
    }
}

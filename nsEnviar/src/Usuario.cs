/*
 * Plain data holder for one employee row: id, level, name and login, plus the mail server, port,
 * SSL flag, account, password and message that Obtener_Usuario fills.
 */
namespace nsEnviar {
    public class Usuario {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string UsuarioNombre { get; set; }
        public int Nivel { get; set; }
        public string Servidor { get; set; }
        public int Puerto { get; set; }
        public bool SSL { get; set; }
        public string Correo { get; set; }
        public string Contrasena { get; set; }
        public string Msg { get; set; }
    }
}

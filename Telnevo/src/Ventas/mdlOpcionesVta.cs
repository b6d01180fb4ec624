/*
 * Holds sale options as plain properties with no logic, mixing flags, footer texts, decimals,
 * integer ids and other text. Unset values keep type defaults, and enviarCorreoVtaCte starts at
 * the enum's zero value. satisfactorio and msgRespuesta carry the outcome of the operation that
 * filled the object.
 */
namespace Telnevo.Ventas
{
    public class mdlOpcionesVta
    {
        public bool exist_Negativa { get; set; }
        public bool msg_minimo { get; set; }
        public bool msg_insuficiente { get; set; }
        public string Notapie1 { get; set; }
        public string NotaPie2 { get; set; }
        public string Notapie3 { get; set; }
        public decimal numMaximoDetalle { get; set; }
        public decimal interes_M { get; set; }
        public bool arts_no_reg { get; set; }
        public bool Mod_precio { get; set; }
        public bool imprimir_vtas { get; set; }
        public long idCliente { get; set; }
        public string Notas { get; set; }
        public bool RepetirArts { get; set; }
        public decimal Corte { get; set; }
        public int idventa { get; set; }
        public int idfactura { get; set; }
        public int IdPagos { get; set; }
        public int Iddev { get; set; }
        public bool Registradora { get; set; }
        public string CodigoArtComun { get; set; }
        public string pagoAutomatico { get; set; }
        public bool desglosariva { get; set; }
        public string n_Reporte1 { get; set; }
        public string n_Reporte2 { get; set; }
        public bool Rep1_AplicaIVARet { get; set; }
        public bool Rep2_AplicaIVARet { get; set; }
        public bool SugerirIDVta { get; set; }
        public string PagoDevs { get; set; }
        /// <summary>
        /// Redondeo and RedondeoDetalle are integers while CodigoRedondeo is text; this class
        /// places no range on any of them.
        /// </summary>
        public int Redondeo { get; set; }
        public string CodigoRedondeo { get; set; }
        public int RedondeoDetalle { get; set; }
        public int idNotas { get; set; }
        public int idPagoMasivo { get; set; }
        public int idCompuestoVta { get; set; }
        public string imagenFondo { get; set; }
        /// <summary>
        /// imagenFondo is text and archivoImagenFondo holds raw bytes; nothing here keeps the two
        /// in step, and archivoImagenFondo stays null until it is assigned.
        /// </summary>
        public byte[] archivoImagenFondo { get; set; }
        public bool formaPagoObligatoria { get; set; }
        public bool formaEntregaObligatoria { get; set; }
        public enumEnviarCorreo enviarCorreoVtaCte { get; set; }
        
        public bool satisfactorio { get; set; }
        public string msgRespuesta { get; set; }

    }
}

/*
 * Holds static state and a logging entry point for the application: a shared client search form,
 * window messaging, the current user and the consulted document's data. Every Bitacora overload
 * ends in the six-argument one, which forwards the message to miBitacora together with the result
 * text box of the shared log form in Modulos.
 */
namespace Telnevo
{
    using CSharpMessaging;
    using Telnevo.Conexiones;
    using Telnevo.Facturas;
    using Telnevo.Pagos;
    using Telnevo.Usuario;
    using Telnevo.Utilerias;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;

    public class clsGlobalesApp
    {
        public static Telnevo.Forms.frmBuClientes frmBuClientes = new Telnevo.Forms.frmBuClientes();
        public static clsWindowMessaging mWindowMessagingClass;
        public static clsBitacoraApp miBitacora = new clsBitacoraApp();
        public static clsUsuario s_Usuario = new clsUsuario();
        public static clsCitasBiblicas citaBiblica = new clsCitasBiblicas();
        public static string RutaArchivos;
        public static string RutaOpciones;
        public static string[] Argumentos;
        public static DataTable dtDetalle = new DataTable();
        public static DataTable dtFactura = new DataTable();
        public static DataTable dtPagoMasivo = new DataTable();
        public static Telnevo.Pagos.clsPago pagoActual = new Telnevo.Pagos.clsPago();
        public static DataTableReader rdDocumento;

        public static void Bitacora(string Mensaje)
        {
            // Logs without showing the message, saving it to the table with operation Indefinida
            // and empty module and table.
            Bitacora(Mensaje, false, true, tipoOperacion.Indefinida, "", "");
        }

        public static void Bitacora(string Mensaje, bool Mostrar)
        {
            // Same defaults as the one-argument form, but the caller decides whether the message
            // is shown.
            Bitacora(Mensaje, Mostrar, true, tipoOperacion.Indefinida, "", "");
        }

        public static void Bitacora(string elMensaje, bool elMostrar, bool elGuardarenTabla, tipoOperacion laOperacion, string elModulo, string laTabla)
        {
            // Passes the arguments in miBitacora's order, module before operation, and adds the
            // shared log form's text box as the output target.
            miBitacora.bitacora(elMensaje, elModulo, laOperacion, Telnevo.Modulos.Bitacora.txtResultado, elMostrar, elGuardarenTabla);
        }
    }
}

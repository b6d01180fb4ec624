/*
 * Static helpers and shared objects for the forms. They fill a currency combo box from the labels
 * in clsGlobales.Current, forward log messages to one clsBitacoraApp instance, and hold search
 * forms, tables and a current payment that any code can read or replace.
 */
using System.Data;

namespace Telnevo.Globales;

public class clsGlobalesApp
{
    // PARA VENTAS ************************************************************
    //=========================================================================

    public static bool cargarMonedas(System.Windows.Forms.ComboBox cbo)
    {
        cbo.Items.Clear();

        // Always exactly two entries, then Text selects the first one; the method always returns
        // true.
        cbo.Items.Add(Globales.clsGlobales.Current.N_Moneda1);
        cbo.Items.Add(Globales.clsGlobales.Current.N_Moneda2);
        cbo.Text = Globales.clsGlobales.Current.N_Moneda1;

        return true;
    }

    // MODULO PARA IMPRIMIR REPORTES ------------------------------------------
    //-------------------------------------------------------------------------
    public static string RutaArchivos;
    public static string RutaOpciones;

    // Busquedas
    public static Forms.frmBuClientes frmBuClientes = new Forms.frmBuClientes();
    public static Forms.frmBuArticulos frmBUArts = new Forms.frmBuArticulos();

    // Bitácora
    public static Generales.clsBitacoraApp miBitacora = new Generales.clsBitacoraApp();

    public static void Bitacora(string Mensaje)
    {
        // Both short overloads log with operation Indefinida and an empty module, and save to the
        // table; only the second lets the caller show the message.
        Bitacora(Mensaje, false, true, Generales.enumTipoOperacion.Indefinida, "", "");
    } // Fin Bitacora

    public static void Bitacora(string Mensaje, bool Visible)
    {
        Bitacora(Mensaje, Visible, true, Generales.enumTipoOperacion.Indefinida, "", "");
    } // Fin Bitacora

    public static void Bitacora(string elMensaje, bool elMostrarMsg, bool elGuardarenTabla, Generales.enumTipoOperacion laOperacion, string elModulo, string laTabla)
    {
        // The module is passed before the operation here, the reverse of this method's own
        // parameter order; output also goes to txtResultado on frmBitacora.
        miBitacora.bitacora(elMensaje, elModulo, laOperacion, Modulos.frmBitacora.txtResultado, elMostrarMsg, elGuardarenTabla);
    } // Fin Bitacora

    // Citas bíblicas
    public static Utilerias.clsCitasBiblicas citaBiblica = new Utilerias.clsCitasBiblicas();

    public static string[] Argumentos;

    // Variables temporales
    public static DataTable dtDetalle = new DataTable();
    public static DataTable dtFactura = new DataTable();

    /// <summary>
    /// Separate from clsGlobales.dtPagoMasivo: each static field creates its own DataTable, so rows
    /// added to one are not seen in the other.
    /// </summary>
    public static DataTable dtPagoMasivo = new DataTable();
    public static Pagos.clsPago pagoActual = new Pagos.clsPago();
    public static DataTableReader rdDocumento;
} // Fin clsGlobalesApp

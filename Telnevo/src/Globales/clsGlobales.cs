/*
 * Holds the program-wide settings and display labels in one shared instance, reached through
 * clsGlobales.Current. It covers company identity and address, image paths with their bitmaps,
 * names for documents and catalogs, tax and exchange values, and number format masks. Fields with
 * no initializer stay null or zero until something assigns them.
 */
using System.Data;
using System.Drawing;

namespace Telnevo.Globales;

public class clsGlobales
{
    // VARIABLES QUE SE VAN A USAR DE Globales ********************************
    public string nombreSistema = "Telnevo";
    public string sitioWeb = "http://sistema.example";
    public string logoSistema = @"../recursos/iconos/logoSistema.ico";
    /// <summary>
    /// Read once when the instance is built, from the dominioWebService key of appSettings. A
    /// missing key yields null, so the built-in default is used. An empty configured value is kept,
    /// because ?? replaces only null.
    /// </summary>
    public string dominioWebService = System.Configuration.ConfigurationManager.AppSettings["dominioWebService"] ?? "http://ws.sistema.example";

    // VARIABLES INICIALIZADAS EN MODULO TELNEVO    
    public string rutaArchivosCompartidos;
    public string rutaArchivosEmpresa;
    public string rutaAplicacion;
    /// <summary>
    /// Static, so every clsGlobales instance, Current included, shares one array.
    /// </summary>
    public static string[] Argumentos;

    public Usuario.mdlUsuario s_Usuario = new Usuario.mdlUsuario();

    // DATOS DE LA EMPRESA   
    public string MiEmpresa  = "";
    public string MiRFC = "";
    public string MiCalleNum = "";
    public string MiColonia = "";
    public string MiCiudad = "";
    public string MiEstado = "";
    public string MiPais = "";
    public string MiCodigoPostal = "";
    public string MiContacto = "";
    public string MiCorreo = "";
    public string MiTelefono = "";
    public string miLugarExp = "";
    public string MiReferencia = "";
    public string rutaMiLogotipo = "";
    public string rutaMarcaAgua = "";
    public string rutaImagenFondoVenta = "";
    public string rutaImagenFondoCotizacion = "";
    public string rutaImagenFondoFactura = "";
    public string rutaCBB;

    /// <summary>
    /// These stay null until assigned, so code that draws them has to allow for null.
    /// </summary>
    public Bitmap imagenLogotipo;
    public Bitmap imagenMarcaAgua;
    public Bitmap imagenFondoVenta;
    public Bitmap imagenFondoFactura;
    public Bitmap imagenFondoCotizacion;

    // TEMPORALES
    public string campoPrueba;

    // IDIOMA	
    public string N_Cotizacion = "Cotización";
    public string N_Venta = "Venta";
    public string N_Ventas = "Ventas";
    public string N_Cotizaciones = "Cotizaciones";
    public string N_Cliente = "Cliente";
    public string N_Clientes = "Clientes";
    public string n_Proveedor = "Proveedor";
    public string n_Proveedores = "Proveedores";
    public string N_Articulo = "Artículo";
    public string N_Articulos = "Artículos";
    public string N_Comandas ="Mesas";
    public string N_Comanda = "Mesa";
    public string N_IVA1 = "IVA";
    public string N_IVA2 = "IEPS";
    public string N_Moneda1;
    public string N_Moneda2;
    public string N_abreviaMoneda1;
    public string N_abreviaMoneda2;

    // IMPUESTOS
    public decimal S_IVA;
    public decimal S_IVA2;
    public decimal s_tipoCambio;
    public string  s_operadorTipoCambio;
    public string  s_MascaraTotales;
    /// <summary>
    /// Custom .NET numeric format with a thousands separator and exactly two decimals: with comma
    /// and point as separators, 1234.5 prints as $1,234.50.
    /// </summary>
    public string s_MascaraMoneda = "$#,##0.00";
    /// <summary>
    /// Prints one or two decimals as needed: 1234.567 gives 1,234.57 and 2 gives 2.0.
    /// </summary>
    public string s_MascaraCantidad = "#,##0.0#";

    // DATOS DE LA EMPRESA Y DEL SISTEMA	
    public string d_Nombre;               // Nombre de la empresa
    public string d_Direccion;
    public string d_Telefono;
    public string d_email;
    public string d_webpage;
    public string lenguaje;
    internal decimal s_montoRetenidoMinimo;
    internal decimal s_ISR;
    internal decimal s_interesMoratorio;
    public Ventas.mdlOpcionesVta s_opcionesVenta;

    internal bool guardarArchivosEnBD;
    internal string notaServicios = "";
    internal string cnxnWsTelnevo;
    internal string cnxnPrincipal;

    internal bool guardarArchivosEnWordPress;


    // CLASES
    public string contrasenaKey = "";
    public string nombreArchivoCer = "";
    public string ArchivoKeyAccess = "";


    /// <summary>
    /// Built by the static initializer, so Current returns this object from its first access on.
    /// </summary>
    private static clsGlobales instancia = new clsGlobales();

    /// <summary>
    /// The null branch rebuilds the instance only if the field was cleared; callers then all share
    /// the new object.
    /// </summary>
    public static clsGlobales Current
    {
        get
        {
            clsGlobales actual = instancia;
            if (actual == null)
            {
                actual = new clsGlobales();
                instancia = actual;
            }
            return actual;
        }
    }

    /// <summary>
    /// Public, so separate instances can still be built; each gets its own instance fields and
    /// leaves Current unchanged.
    /// </summary>
    public clsGlobales()
    {
    }

    // Global para citas bíblicas
    public static Utilerias.clsCitasBiblicas citaBiblica = new Utilerias.clsCitasBiblicas();

    // Global para tabla con pagos masivos
    public static DataTable dtPagoMasivo = new DataTable();

} // Fin clsGlobales

/*
 * Holds user and session data as plain objects with no behaviour. mdlUsuario carries identity,
 * personal and address details, a large set of boolean permission flags, working hours, pay
 * figures and e-mail credentials. mdlSesionUsuario holds one session's idSesion, caja and corte
 * numbers and its fechaAlta and fechaBaja as strings. Nothing here validates values: unset strings
 * stay null and unset DateTime members stay DateTime.MinValue.
 */
using System;

namespace Telnevo.Usuario
{
    /// <summary>
    /// Every member is an auto-property or a field with no validation or logic of its own.
    /// </summary>
    public class mdlUsuario
    {
        public int idUsuario { get; set; }
        public string nombreCompleto { get; set; }
        public string nombreUsuario { get; set; }
        public int nivelAcceso { get; set; }
        public string contrasena { get; set; }
        public string moduloInicial { get; set; }
        public string cargo { get; set; }
        public string rfc { get; set; }
        public string curp { get; set; }
        public string imss { get; set; }
        public string notas { get; set; }
        /// <summary>
        /// DateTime properties default to DateTime.MinValue when never assigned, so an unset
        /// fechaBaja is not null but a real, very early date.
        /// </summary>
        public DateTime fechaInicio { get; set; }
        public DateTime fechaNacimiento { get; set; }
        public DateTime fechaAlta { get; set; }
        public DateTime fechaBaja { get; set; }
        public int idUsuarioAlta { get; set; }
        public int idUsuarioBaja { get; set; }

        public string codigoPostal { get; set; }
        public string pais { get; set; }
        public string estado { get; set; }
        public string ciudad { get; set; }
        public string colonia { get; set; }
        public string calle { get; set; }
        public string numeroCasa { get; set; }

        /// <summary>
        /// bool and Boolean are the same type, System.Boolean, so the mixed spelling across these
        /// flags makes no difference.
        /// </summary>
        public bool permisoCotizacion { get; set; }
        public bool permisoAdministradorModificarCotizacion { get; set; }
        public Boolean restringirCotizacionesAjenas { get; set; }
        
        public bool permisoPuntoVenta { get; set; }
        public Boolean permisoImprimirPreventa { get; set; }
        public Boolean permisoImprimirLeyendaPreventa { get; set; }
        public Boolean ocultarPrecio { get; set; }
        public Boolean cerrarSesionGuardarVtaPendiente { get; set; }
        public bool RestringirCambioUsuarioVta { get; set; }
        public Boolean permisoVentaPendiente { get; set; }
        public bool permisoArticuloComun { get; set; }
        public bool permisoVenta { get; set; }
        public bool permisoDevolucionesVenta { get; set; }
        public bool ventaPasoAPaso { get; set; }
        public bool permisoMargenUtilidad { get; set; }
        public bool permisoEntregarVenta { get; set; }
        public bool permisoEliminarPagos { get; set; }
        public bool permisoModificarFechaPago { get; set; }

        public bool permisoRepartoComisiones { get; set; }
        public bool permisoFactura { get; set; }
        public bool permisoTimbrar { get; set; }
        public bool permisoNotasCredito { get; set; }

        public bool permisoUsuarios { get; set; }
        public bool solicitarRespaldoBD { get; set; }
            
        public bool permisoArticulos { get; set; }
        public bool permisoAgregarArtsNoRegistrados { get; set; }
        public bool permisoModificarPrecio { get; set; }
        public bool permisoModificarDescuento { get; set; }
        public bool permisoCrearArticulos { get; set; }
        public bool permisoExportarArticulosEmpresas { get; set; }

        public bool permisoKioscoPrecio { get; set; }
        public Boolean restringirModificarLIstasArticulos { get; set; }
        public bool permisoMovimientosArticulos { get; set; }
        /// <summary>
        /// The only string among the permission members; this class does not check its value.
        /// </summary>
        public string tipoMovimientoMercancia { get; set; }
        public Boolean permisoAgregarInventario { get; set; }
        public bool permisoClientes { get; set; }
        public bool permisoModificarSaldo { get; set; }
        public bool permisoSobrePasarLimiteCredito { get; set; }

        public bool permisoTareas { get; set; }
        public bool permisoLicencias { get; set; }

        public bool permisoCaja { get; set; }
        public bool permisoCortes { get; set; }
        public Boolean permisoEliminarCorteActual { get; set; }
        public bool permisoAbrirCajon { get; set; }
        public bool permisoSaldoInicial { get; set; }
        public bool permisoOtrosIngresos { get; set; }
        public bool permisoOtrosEgresos { get; set; }
        public bool permisoTipoCambio { get; set; }
        public bool permisoReportes { get; set; }
        public bool permisoOpciones { get; set; }
        public Boolean permisoRelojClientes { get; set; }
        public bool permisoRelojEmpleados { get; set; }
        public Boolean permisoServicios { get; set; }
        public Boolean permisoEditarServicioRealizado { get; set; }
        public Boolean permisoEditarRefaccionesServicio { get; set; }
        public Boolean permisoEditarArchivosServicio { get; set; }
        public Boolean permisoProveedores { get; set; }
        public Boolean permisoCompras { get; set; }
        public Boolean permisoOrdenesCompra { get; set; }
        public Boolean permisoCuentasBancarias { get; set; }
        public Boolean permisoMenuTerminalBancaria { get; set; }

        public bool permisoProcesosProduccion { get; set; }
        public bool permisoPlanillasInspeccion { get; set; }
        public bool permisoInspecciones { get; set; }
        public bool permisoRecargas { get; set; }
        public bool permisoPublicarFacebook { get; set; }
        public bool permisoPublicarWooCommerce { get; set; }

        public bool estatusBaja { get; set; }
        public string correo { get; set; }
        public DateTime hrEntrada { get; set; }
        public DateTime hrSalida { get; set; }
        /// <summary>
        /// Commission percentages, pay and balance are decimal, so they avoid binary floating-point
        /// rounding.
        /// </summary>
        public decimal porcentajeComisionClientesPropios { get; set; }
        public decimal porcentajeComisionClientesOtros { get; set; }
        public decimal sueldo { get; set; }
        public decimal saldo { get; set; }

        /// <summary>
        /// Initialised at construction, so it is not null unless replaced; unlike the members above
        /// it is a public field, not a property.
        /// </summary>
        public Configuraciones.mdlCredencialCorreo credencialCorreo = new Configuraciones.mdlCredencialCorreo();
        /// <summary>
        /// Internal fields rather than properties, so only code in the same assembly can reach
        /// these phone numbers, and reflection-based tools that look only at properties skip them.
        /// </summary>
        internal string telefono1;
        internal string telefono2;
        internal string telMovil;
    }

    /// <summary>
    /// Declared with no access modifier, so the class is internal to its assembly.
    /// </summary>
    class mdlSesionUsuario
    {
        //habrán un registro por cada sesion del usuario. 
        //registrando el id,fecha alta y fecha baja
        mdlUsuario usr = new mdlUsuario();
        /// <summary>
        /// idSesion is a long, wider than the int ids used in mdlUsuario.
        /// </summary>
        public long idSesion { get; set; }
        /// <summary>
        /// Session dates are strings, unlike the DateTime dates of mdlUsuario, so their format is
        /// whatever the code that fills them writes.
        /// </summary>
        public string fechaAlta { get; set; }
        public string fechaBaja { get; set; }
        public int caja { get; set; }
        public int corte { get; set; }
    }


}

/*
 * Lets the user copy one stock movement into another company's database. On load, the form reads
 * the movement by idDocto and shows the companies linked to the current one in a grid. On Aplicar,
 * it re-reads the movement and picks a destination company. It then runs checks across the
 * selected rows: user credentials and access, then equal database versions. Next it creates any
 * missing articles in the destination and posts each detail line there as the opposite stock
 * operation. The fields lel and mov carry state from loading to the click handler, so
 * cargarEmpresas and cargarMovimiento must have run before obtenerEmpresa or verificarArticulos
 * can find anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Configuraciones;
using Telnevo.Globales;
using static Telnevo.Globales.Modulos;
using Telnevo.Usuario;

namespace Telnevo.Forms
{
    public partial class frmBUMultiempresas : Form
    {
        /// <summary>
        /// Set by the caller before showing the form; btnAplicar_Click posts anything only when it
        /// equals "APLICARMOVIMIENTODESTINO".
        /// </summary>
        public string moduloOrigen;
        /// <summary>
        /// Movement id read on load; 42 is shown as "000042".
        /// </summary>
        public int idDocto;
        /// <summary>
        /// Companies bound to the grid, filled only by cargarEmpresas; obtenerEmpresa searches this
        /// list.
        /// </summary>
        List<mdlEmpresaEL> lel;
        /// <summary>
        /// Replaced by each cargarMovimiento call, so it may become null after a lookup that finds
        /// nothing.
        /// </summary>
        mdlMovimientoMercancia mov = new mdlMovimientoMercancia();

        public frmBUMultiempresas()
        {
            InitializeComponent();
        }

        private void frmBUMultiempresas_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            cargarIconos();
            cargarPermisos();
            lblEmpresaOrigen.Text = clsConexion.multiEmpresa;
            lblIdMovimiento.Text = idDocto.ToString("000000");
            // A missing or already applied movement ends loading here, so the company grid stays
            // unfilled and ajustarResolucion is not called.
            if(!cargarMovimiento(idDocto.ToString())) return;
            cargarEmpresas();
            clsResolucion.ajustarResolucion(this);
        }

        private bool cargarMovimiento(string idMovimiento)
        {
            // Reads the movement fresh from storage each time, so a second click sees an
            // empresaDestino saved by an earlier one.
            mov = new clsMovimientoMercancia().obtenerMovimiento(idMovimiento);
            if (mov == null)
            {
                lblBitacora.Text = "No existe id movimiento " + idMovimiento;
                clsGlobalesApp.Bitacora(lblBitacora.Text, false);
                return false;
            }
            // A non-empty empresaDestino means the movement was already applied somewhere, and it
            // is refused.
            if(mov.empresaDestino != "")
            {
                lblBitacora.Text = "Id movimiento " + idMovimiento + " ya fue aplicado a empresa " + mov.empresaDestino;
                clsGlobalesApp.Bitacora(lblBitacora.Text, false);
                return false;
            }
            return true;
        }

        private void cargarIconos()        
        {
            picEmpresa.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/multiempresas.ico");
            btnAplicar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/rayo.ico");
            btnBitacora.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/escritorio.ico");
            btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");
        }

        private void cargarPermisos()        
        {
            // Without the articles-movement permission, Aplicar is disabled, but the rest of the
            // form still loads.
            if(!clsGlobales.Current.s_Usuario.permisoMovimientosArticulos)
            {
                lblBitacora.Text = "Sin permiso de usuario.";
                btnAplicar.Enabled = false;
                clsGlobalesApp.Bitacora(lblBitacora.Text, true);
            }
        }
        
        private void cargarEmpresas()
        {
            lblTotalEmpresas.Text = "";
            // The origin company name shown in lblEmpresaOrigen is the key for the lookup; with 3
            // results the label reads "3 empresa(s).".
            lel = new clsConexionMultiempresas().obtenerConexionesMultiempresas(lblEmpresaOrigen.Text);
            grvPrincipal.DataSource = lel;
            lblTotalEmpresas.Text = lel.Count.ToString() + " empresa(s).";
        }

        /// <summary>
        /// Every message goes to the label and the application log; mostrarMsg additionally opens a
        /// modal box.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(lblBitacora.Text, false);
            if (mostrarMsg) MessageBox.Show(msg);
        }

        /// <summary>
        /// Checks each selected grid row in turn and stops at the first failure. With no rows
        /// selected, the loop is skipped and the check passes.
        /// </summary>
        private bool validarUsuario()
        {
            int[] rows = gvPrincipal.GetSelectedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                string empresa = gvPrincipal.GetRowCellValue(rows[i], gvPrincipal.Columns["empresaEL"]).ToString();
                var mdlEmp = obtenerEmpresa(empresa);
                if (empresa == null)
                {
                    Console.Beep();
                    Bitacora("");
                    return false;
                }
                // Builds the company's connection string before it is read on the next lines.
                clsConexion.crearCadenaConexionEmpresa(mdlEmp.conexionBD);
                Bitacora("Validando usuario en empresa " + mdlEmp.empresaEL + "...");
                // Logs in to the destination database with the current session's name and
                // password, so the same account must exist there.
                mdlUsuario musuario = new clsUsuario().validarUsuario(clsGlobales.Current.s_Usuario.nombreUsuario, clsGlobales.Current.s_Usuario.contrasena, mdlEmp.conexionBD.cadenaConexionBD);
                if (musuario == null)
                {
                    Console.Beep();
                    Bitacora("No se pudo validar usuario " + clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + mdlEmp.empresaEL);
                    return false;
                }
                // Levels 0 to 2 are refused; 3 and above pass.
                if (musuario.nivelAcceso < 3)
                {
                    Console.Beep();
                    Bitacora("Nivel de acceso insuficiente de Usuario " + clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + mdlEmp.empresaEL);
                    return false;
                }
                if (!musuario.permisoArticulos)
                {
                    Console.Beep();
                    Bitacora("Sin permiso de acceso a módulo de " + clsGlobales.Current.N_Articulos + ", Usuario " + clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + mdlEmp.empresaEL);
                    return false;
                }
                Bitacora("Usuario validado.");
            }
            Bitacora("Permiso de usuario validado en todas las empresas.");
            return true;
        }


        /// <summary>
        /// Requires every selected company's database version to match versionOrigen exactly,
        /// compared as strings.
        /// </summary>
        private bool validarVersion()
        {
            clsConfiguracion config = new clsConfiguracion();
            string versionOrigen = config.obtenerVersionBaseDatos("");
            Bitacora("Versión BD Origen:" + versionOrigen);
            int[] rows = gvPrincipal.GetSelectedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                string empresa = gvPrincipal.GetRowCellValue(rows[i], gvPrincipal.Columns["empresaEL"]).ToString();
                var mdlEmp = obtenerEmpresa(empresa);
                if (empresa == null)
                {
                    Console.Beep();
                    Bitacora("");
                    return false;
                }
                clsConexion.crearCadenaConexionEmpresa(mdlEmp.conexionBD);
                string versionDestino = config.obtenerVersionBaseDatos(mdlEmp.conexionBD.cadenaConexionBD);
                Bitacora("Versión de BD en empresa " + mdlEmp.empresaEL + "..." + versionDestino);
                // A difference in any selected company stops the whole operation before any data
                // is written.
                if(versionOrigen != versionDestino)
                {
                    Bitacora("Versiones son distintas. Corrija e intente de nuevo.");
                    return false;
                }
                Bitacora("Versión validada.");
            }
            Bitacora("Versión Telnevo validada en todas las empresas.");
            return true;
        }
        private void btnAplicar_Click(object sender, EventArgs e)
        {
            // Verifica movimiento por existencia y disponibilidad
            if(mov == null || !cargarMovimiento(mov.idMovimiento.ToString()))
            {
                Console.Beep();
                return;
            }
            int[] rows = gvPrincipal.GetSelectedRows(); 
            string empresaDestino;
            // With no selected rows, the focused row is used; Convert.ToString turns a null cell
            // into "", which the next check rejects.
            if (rows.Length == 0) 
                empresaDestino = Convert.ToString(gvPrincipal.GetFocusedRowCellValue("empresaEL"));
            else
                empresaDestino = gvPrincipal.GetRowCellValue(rows[0], gvPrincipal.Columns["empresaEL"]).ToString();
            if(empresaDestino == "")
            {
                Console.Beep();
                lblBitacora.Text = "Seleccione empresa destino e intente de nuevo.";
                return;
            }
            var mdlEmp = obtenerEmpresa(empresaDestino);
            if (mdlEmp == null)
            {
                Console.Beep();
                lblBitacora.Text = "No se pudo encontrar empresa.";
                return;
            }
            // The connection string is built here because verificarArticulos and the posting calls
            // below read mdlEmp.conexionBD.
            clsConexion.crearCadenaConexionEmpresa(mdlEmp.conexionBD);
            // Verifica permiso usuario
            if(!validarUsuario())
            {
                Console.Beep();
                return;
            }
            // Verificar BD de misma version
            if(!validarVersion())
            {
                Console.Beep();
                return;
            }
            //  Verificar código existe en empresa destino
            if (!verificarArticulos(mdlEmp))
            {
                Console.Beep();
                return;
            }            
            //  Realizar operacion
            if (moduloOrigen=="APLICARMOVIMIENTODESTINO")
            {
                // The destination records the opposite direction: an ENTRADA movement becomes a
                // SALIDA there, and any other type becomes an ENTRADA.
                if (mov.tipoMovimiento == "ENTRADA")
                {
                    foreach (mdlDetalleMovimientoMercancia it in mov.detalle)
                    {
                        string msgRetorno;
                        // Registrar salida de existencia
                        if (!new clsHistorialExistencias().afectarHistExistencia("MOVIMIENTO SALIDA", enumTipoOperacionAfectarExistencia.SALIDA, it.codigoArt, it.cantidad, 0, mov.idMovimiento,
                                                       clsGlobales.Current.s_Usuario.idUsuario.ToString(), enumFechasArticulo.fechaMovimiento, out msgRetorno, mdlEmp.conexionBD))
                        { Bitacora(msgRetorno); return; }
                        // Eliminar serie en articulo
                        if (it.serie != "") new clsSeriesArticulos().eliminarSerie(it.codigoArt, it.serie);
                    }

                }
                else
                {
                    foreach (mdlDetalleMovimientoMercancia it in mov.detalle)
                    {
                        string msgRetorno;
                        // Registrar entrada de existencia
                        if (!new clsHistorialExistencias().afectarHistExistencia("MOVIMIENTO ENTRADA", enumTipoOperacionAfectarExistencia.ENTRADA, it.codigoArt, it.cantidad, 0, mov.idMovimiento,
                                                       clsGlobales.Current.s_Usuario.idUsuario.ToString(), enumFechasArticulo.fechaMovimiento, out msgRetorno, mdlEmp.conexionBD))
                        { Bitacora(msgRetorno); return; }
                        // Agregar Serie a Articulo
                        if (it.serie != "") new clsSeriesArticulos().agregarSerie(it.codigoArt, it.serie);
                    }
                }
                // Recording empresaDestino marks the movement as applied. From then on,
                // cargarMovimiento rejects it on load and on every click. It runs only once every
                // detail line is posted; a line that fails stops here and leaves it unmarked.
                new clsMovimientoMercancia().guardarEmpresaDestino(mov.idMovimiento, empresaDestino);
                Bitacora("Operación terminada.");
                return;
            }
            // Reached when moduloOrigen has any other value; nothing is posted and the movement
            // stays unmarked.
            lblBitacora.Text = "Sin procedimiento para este argumento.";
            clsGlobalesApp.Bitacora(lblBitacora.Text, false);
        }

        /// <summary>
        /// Ensures that every article code in the movement exists in the destination before stock
        /// is posted against it.
        /// </summary>
        private bool verificarArticulos(mdlEmpresaEL mempresa)
        {
            clsArticulo carticulo = new clsArticulo();
            foreach (mdlDetalleMovimientoMercancia it in mov.detalle)
            {
                mdlArticulo marticulo = carticulo.obtenerArticulo(it.codigoArt, mempresa.conexionBD.cadenaConexionBD);
                // An article counts as missing when it is absent or when its lookup is not
                // satisfactorio.
                if (marticulo == null || !marticulo.satisfactorio) // Si codigo no existe lo agrega
                {
                    Bitacora("Creando...");
                    mdlArticulo marticuloOrig = carticulo.obtenerArticulo(it.codigoArt, "");
                    if (marticuloOrig == null || !marticuloOrig.satisfactorio)
                    {
                        // A code missing from both companies only shows a message, and the loop
                        // goes on with the next line.
                        Bitacora("No se agregó código " + it.codigoArt + " ya no existe en empresa origen.", true);
                    }
                    else
                    {
                        // The copy starts with zero stock, so the destination's quantity then
                        // comes only from the history entries posted in btnAplicar_Click.
                        marticuloOrig.existencia = 0;
                        string msgRetorno;
                        // Only a failed save aborts the check; the caller then beeps and posts
                        // nothing.
                        if (!carticulo.guardarNuevoArticulo(marticuloOrig, out msgRetorno, mempresa.conexionBD.cadenaConexionBD, mempresa.conexionBD.controlador))
                        {
                            Bitacora("No se pudo crear " + marticuloOrig.descripcion);
                            return false;
                        }
                    }
                      
                }
            }
            return true;
        }

        /// <summary>
        /// Linear search by exact name; returns the first match, or null when none matches.
        /// </summary>
        private mdlEmpresaEL obtenerEmpresa(string empresa)
        {
            foreach (mdlEmpresaEL it in lel)
                if (it.empresaEL == empresa)
                    return it;
            return null;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBitacora_Click(object sender, EventArgs e)
        {
            frmBitacora.Show();
        }

        private void frmBUMultiempresas_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so a left-button press anywhere on it starts a window drag.
            if (e.Button == MouseButtons.Left)
                clsResolucion.arrastrarFormulario(this.Handle);
        }

        private void lblBitacora_Click(object sender, EventArgs e)
        {
            // Clicking the status label replaces any message with the text returned by
            // obtenerCita.
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
        }
    }
}

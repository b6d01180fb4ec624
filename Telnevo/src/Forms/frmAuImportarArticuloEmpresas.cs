/*
 * Copies one article from the current company into the companies picked in the grid, keeping the
 * destination's stock, locations and dates when the article already exists there. Load fills the
 * origin company label, icons and captions, an optional preselected article and the list of other
 * companies. Aplicar first runs three checks over every selected destination (user rights,
 * database version, currencies), and only if all pass does it write anything. For each destination
 * it then ensures the catalog, modifies or creates the article according to the two toggles,
 * records price history and replaces the components. Progress goes both to lblBitacora and,
 * through enviarMsg, to the log window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Articulos;
using Telnevo.Utilerias;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Telnevo.Usuario;
using Telnevo.Configuraciones;


namespace Telnevo.Forms
{
    public partial class frmAuImportarArticuloEmpresas : Form
    {
        /// <summary>
        /// Companies returned for the origin name. It is bound to the grid and searched by
        /// obtenerEmpresa, and stays null until cargarEmpresas runs during Load.
        /// </summary>
        List<mdlEmpresaEL> lel;
        /// <summary>
        /// Origin article loaded by cargarArticulo(string) and reloaded at the start of Aplicar.
        /// Both branches of the destination loop also write to it.
        /// </summary>
        mdlArticulo articulo;
        /// <summary>
        /// Bound at construction to the log window's recibirMensaje. Bitacora forwards every
        /// message and progress step through it.
        /// </summary>
        public AddItemDeleg enviarMsg = new Telnevo.Utilerias.AddItemDeleg(Globales.Modulos.frmBitacora.recibirMensaje);
        /// <summary>
        /// Set by the caller before the form loads. An empty string means no article is
        /// preselected.
        /// </summary>
        public string codigoArt = "";
        public frmAuImportarArticuloEmpresas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: lblEmpresaOrigen must be filled before cargarEmpresas, because that
        /// label's text is the key used to fetch the company list. Resolution is adjusted last,
        /// once every control has its content.
        /// </summary>
        private void frmAuImportarArticuloEmpresas_Load(object sender, EventArgs e)
        {
            cargarPermisos();
            limpiarArticulo();
            lblEmpresaOrigen.Text = clsConexion.multiEmpresa;
            cargarIconos();
            cambiarNombres();
            if (codigoArt != "")
            {
                cargarArticulo(codigoArt);
            }
            cargarEmpresas();
            Globales.clsResolucion.ajustarResolucion(this);
        }
        /// <summary>
        /// Without export permission the form still opens and can be browsed, but Aplicar is
        /// disabled and a warning is shown once.
        /// </summary>
        void cargarPermisos()
        {
            if (!Telnevo.Globales.clsGlobales.Current.s_Usuario.permisoExportarArticulosEmpresas)
            {
                lblBitacora.Text = "Sin permiso de usuario.";
                btnAplicar.Enabled = false;
                MessageBox.Show(lblBitacora.Text, "Sin permiso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        /// <summary>
        /// Captions are rebuilt from the configured article noun. For example, N_Articulo
        /// "Producto" gives the title "Sincronizar Producto entre empresas" and the step label "2.
        /// Seleccione Producto".
        /// </summary>
        void cambiarNombres()
        {
            this.Text = "Sincronizar " + Globales.clsGlobales.Current.N_Articulo + " entre empresas";
            lblTitulo.Text = this.Text;
            lblBitacora.Text = Globales.clsGlobales.citaBiblica.obtenerCitaRandom();
            label2.Text = "2. Seleccione " + Globales.clsGlobales.Current.N_Articulo; 
            chkCrearArticulo.Text = "Crear " + Globales.clsGlobales.Current.N_Articulo + " en caso de no existir";
            chkSobrescribirArticulo.Text = "Sobrescribir " + Globales.clsGlobales.Current.N_Articulo + " en caso de existir";
        }
        /// <summary>
        /// Image.FromFile throws if an icon file is missing or unreadable. Because this runs inside
        /// Load, the later steps (captions, article, company list) would then not run.
        /// </summary>
        void cargarIconos()
        {
            picTitulo.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/rayo.ico");
            picEmpresa.Image =System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/multiempresas.ico");            
            picArticulo.Image =  System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/articulos.ico");            

            btnAplicar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/rayo.ico");            
            btnBuscar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/buscar.ico");            
            btnBitacora.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/escritorio.ico");            
            btnCerrar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");            
        }
        void cargarEmpresas()
        {
            lblTotalEmpresas.Text = "";
            // The origin company name is passed so the returned list can be built relative to it.
            // The count shown below the grid is lel.Count.
            lel = new clsConexionMultiempresas().obtenerConexionesMultiempresas(lblEmpresaOrigen.Text);
            grvPrincipal.DataSource = this.lel;
            lblTotalEmpresas.Text = lel.Count.ToString() + " empresa(s).";
        }
        /// <summary>
        /// The empty connection string reads from the origin database; validarVersion uses the same
        /// empty string for its origin version. The result is kept in articulo before it is shown.
        /// </summary>
        void cargarArticulo(string codigoArt)
        {
            articulo = new clsArticulo().obtenerArticulo(codigoArt, "");
            cargarArticulo(articulo);
        }
        /// <summary>
        /// Labels are cleared first, so a null article leaves both blank. A blank code then makes
        /// Aplicar stop with its "Seleccione" message.
        /// </summary>
        void cargarArticulo(mdlArticulo elArticulo)
        {
            limpiarArticulo();
            if (elArticulo == null)
            {
                return;
            }
            lblCodigoArt.Text = elArticulo.codigo;
            lblDescripcion.Text = elArticulo.descripcion;
        }
        void limpiarArticulo()
        {
            lblCodigoArt.Text = "";
            lblDescripcion.Text = "";
        }
        /// <summary>
        /// Opens the shared article search form, tags the request with this module and registers
        /// AddItemCallbackFn as the delegate it holds for returning an article.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Globales.clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "SINCRONIZARART";
            Globales.clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new
                AddItemDelegateArticulo(AddItemCallbackFn);
            Globales.clsGlobalesApp.frmBUArts.Show();
        }
        /// <summary>
        /// Only the code of the returned article is used. The full record is re-read from the
        /// origin so that articulo holds the origin's data.
        /// </summary>
        void AddItemCallbackFn(mdlArticulo elArticulo)
        {
            cargarArticulo(elArticulo.codigo);
        }
        /// <summary>
        /// avance defaults to 0. Callers pass 1 once a destination passes a check or finishes
        /// processing.
        /// </summary>
        void Bitacora(string Msg, int avance = 0)
        {
            lblBitacora.Text = Msg;
            this.enviarMsg(Msg, avance);
        }
        private void btnAplicar_Click(object sender, EventArgs e)
        {
            // The log window is reset and shown before any check, so even early rejections appear
            // there.
            Telnevo.Globales.Modulos.frmBitacora.inicializarBarra();
            Telnevo.Globales.Modulos.frmBitacora.Show();
            if (lblEmpresaOrigen.Text == "")
            {
                Console.Beep();
                Bitacora("Seleccione empresa origen e intente de nuevo.");
                return;
            }
            if (lblCodigoArt.Text == "")
            {
                Console.Beep();
                Bitacora("Seleccione " + Telnevo.Globales.clsGlobales.Current.N_Articulo + " e intente de nuevo.");
                return;
            }
            // Re-reads the article from the origin on each click, so the copy reflects the
            // origin's current data rather than what was loaded earlier.
            cargarArticulo(lblCodigoArt.Text);
            if (!chkCrearArticulo.Checked && !chkSobrescribirArticulo.Checked)
            {
                Console.Beep();
                Bitacora("Seleccione al menos una opción. Crear/Sobrescribir");
                return;
            }
            // With CheckBoxRowSelect these are the handles of the checked rows.
            int[] selection = gvPrincipal.GetSelectedRows();
            if (selection.Length == 0)
            {
                Console.Beep();
                Bitacora("Seleccione empresa(s) destino e intente de nuevo.");
                return;
            }
            // All three checks loop over every selected destination and return at the first
            // failure, so a rejected click writes nothing anywhere.
            if (!validarUsuario())
            {
                return;
            }
            if (!validarVersion())
            {
                return;
            }
            if (!validarMonedas())
            {
                return;
            }
            // A missing company or a failed read returns from here. Destinations already processed
            // keep their changes, and the later ones are left untouched.
            for (int i = 0; i < selection.Length; i++)
            {
                // The visible company name is mapped back to its record. If two companies share a
                // name, obtenerEmpresa returns the first.
                String empresa = gvPrincipal.GetRowCellValue(selection[i], gvPrincipal.Columns["empresaEL"]).ToString();
                mdlEmpresaEL elemp = obtenerEmpresa(empresa);
                if (elemp == null)
                {
                    Console.Beep();
                    Bitacora("No se pudo encontrar empresa.");
                    return;
                }
                clsConexion.crearCadenaConexionEmpresa(elemp.conexionBD);
                clsArticulo d = new clsArticulo();
                Bitacora("Validando " + lblCodigoArt.Text + " en " + elemp.empresaEL + " ...");
                // The catalog is ensured in the destination before the article that refers to it
                // is saved.
                gestionarCatalogo(articulo.catalogo, elemp.conexionBD.cadenaConexionBD);
                // A null result means the query itself failed. A returned record with
                // satisfactorio true means the article exists there.
                mdlArticulo elArticuloDestino = d.obtenerArticulo(lblCodigoArt.Text, elemp.conexionBD.cadenaConexionBD);
                if (elArticuloDestino is null) {
                    Console.Beep();
                    Bitacora("Error al consultar " + Globales.clsGlobales.Current.N_Articulo);
                    return;
                }
                if (elArticuloDestino.satisfactorio == true)
                {
                    if (!chkSobrescribirArticulo.Checked)
                    {
                        Bitacora("Ya existe " + lblCodigoArt.Text + ". Se omitió modificación.");
                        continue;
                    }
                    Bitacora("Modificando...");
                    // Only descriptive and price data come from the origin. Stock, both locations,
                    // all dates and the deactivation user are taken from the destination record so
                    // they survive the overwrite.
                    articulo.existencia = elArticuloDestino.existencia;//mantener la existencia del detino
                    articulo.ubicacion = elArticuloDestino.ubicacion;
                    articulo.ubicacion2 = elArticuloDestino.ubicacion2;
                    articulo.fechaCompra = elArticuloDestino.fechaCompra;
                    articulo.fechaInventario = elArticuloDestino.fechaInventario;
                    articulo.fechaVenta = elArticuloDestino.fechaVenta;
                    articulo.fechaLlegada = elArticuloDestino.fechaLlegada;
                    articulo.fechaBaja = elArticuloDestino.fechaBaja;
                    articulo.usuarioBaja = elArticuloDestino.usuarioBaja;
                    if (!d.guardarModificadoArticulo(elArticuloDestino.codigo, articulo, elemp.conexionBD.cadenaConexionBD, elemp.conexionBD.controlador))
                    {
                        Bitacora("No se pudo modificar " + articulo.descripcion);
                    }
                }
                else
                {
                    if (!chkCrearArticulo.Checked)
                    {
                        Bitacora("No existe " + lblCodigoArt.Text + ". Se omitió creación.");
                        continue;
                    }
                    Bitacora("Creando...");
                    // Re-read from the origin so that values copied from a previous destination's
                    // modify step are not carried into this one. Stock starts at 0 in the new
                    // company.
                    articulo = new clsArticulo().obtenerArticulo(lblCodigoArt.Text, "");
                    articulo.existencia = 0;
                    // An empty record under the new code stands in as the previous state, so the
                    // price history and component steps below write under that code.
                    elArticuloDestino = new mdlArticulo { codigo = articulo.codigo };
                    String codigoNuevo;
                    if (!d.guardarNuevoArticulo(articulo, out codigoNuevo, elemp.conexionBD.cadenaConexionBD, elemp.conexionBD.controlador))
                    {
                        Bitacora("No se pudo crear " + articulo.descripcion);
                    }
                }
                if (!new clsHistorialPrecio().agregarHistorial(elArticuloDestino, 0, "Sincronización de empresa", articulo, elemp.conexionBD.cadenaConexionBD))
                {
                    Bitacora("No se pudo registrar historial de precio.");
                }
                // Uses articulo.codigo, which is the origin code in both branches.
                if (!importarComponentes(articulo.codigo, elemp.conexionBD.cadenaConexionBD))
                {
                    Bitacora("No se pudo importar componentes.");
                }
                // The progress step of 1 marks this destination as finished.
                Bitacora("Ok",1);
            }
            Bitacora("Operación terminada.");
        }
        /// <summary>
        /// Looks the catalog up in the destination. If it is absent, the origin's catalog record is
        /// copied with new notes, the current user, the current time and blank impresion and
        /// extension, then saved to the destination. Nothing is written if it already exists.
        /// </summary>
        void gestionarCatalogo(String catalogo, String cadenaConexion)
        {
            clsCatalogoArticulo elCatalogo = new clsCatalogoArticulo();
            mdlCatalogoArticulo laDescripcionCatalogo = elCatalogo.cargarCatalogo(catalogo, cadenaConexion);
            if (laDescripcionCatalogo == null)
            {
                laDescripcionCatalogo = elCatalogo.cargarCatalogo(catalogo, "");
                if (laDescripcionCatalogo != null)
                {
                    laDescripcionCatalogo.catalogo = catalogo;
                    laDescripcionCatalogo.notas = "Creado desde sincronización de empresas.";
                    laDescripcionCatalogo.usuarioAlta = Telnevo.Globales.clsGlobales.Current.s_Usuario.idUsuario;
                    laDescripcionCatalogo.impresion = "";
                    laDescripcionCatalogo.extension = "";
                    laDescripcionCatalogo.fechaAlta = System.DateTime.Now;
                }
                Bitacora("Creando nuevo catálogo " + catalogo);
                elCatalogo.guardarNuevo(laDescripcionCatalogo, cadenaConexion);
                return;
            }
            Bitacora("Ya existe catálogo " + catalogo);
        }
        /// <summary>
        /// Compares the origin's version string with each destination's using exact string
        /// equality. For example, "2.1" and "2.1.0" count as different and stop the whole
        /// operation.
        /// </summary>
        bool validarVersion()
        {
            clsConfiguracion elClsConfiguracion = new clsConfiguracion(); 
            String version = elClsConfiguracion.obtenerVersionBaseDatos("");
            Bitacora("Versión BD Origen:" + version);
            int[] selection = gvPrincipal.GetSelectedRows();
            for (int i = 0; i < selection.Length; i++)
            {
                String empresa = gvPrincipal.GetRowCellValue(selection[i], gvPrincipal.Columns["empresaEL"]).ToString();
                mdlEmpresaEL elemp = obtenerEmpresa(empresa);
                if (empresa == null)
                {
                    Console.Beep();
                    Bitacora("");
                    return false;
                }
                clsConexion.crearCadenaConexionEmpresa(elemp.conexionBD);
                String versConsulta = elClsConfiguracion.obtenerVersionBaseDatos(elemp.conexionBD.cadenaConexionBD);
                Bitacora("Versión de BD en empresa " + elemp.empresaEL + "..." + versConsulta);
                if(version != versConsulta)
                {
                    Bitacora("Versiones de empresas son distintas. Actualice versiones e intente de nuevo.");
                    return false;
                }
                Bitacora("Versión validada.",1);
            }
            Bitacora("Versión Telnevo validada en todas las empresas.");
            return true;
        }
        /// <summary>
        /// The origin's primary and secondary currency names come from the current globals and are
        /// compared as exact strings with what each destination returns. Failing to read a
        /// destination's currencies also rejects the operation.
        /// </summary>
        bool validarMonedas()
        {
            Bitacora("Moneda primaria/secundaria Origen:" + Telnevo.Globales.clsGlobales.Current.N_Moneda1 + "/" + Telnevo.Globales.clsGlobales.Current.N_Moneda2);
            int[] selection = gvPrincipal.GetSelectedRows();
            for (int i = 0; i < selection.Length; i++)
            {
                String empresa = gvPrincipal.GetRowCellValue(selection[i], gvPrincipal.Columns["empresaEL"]).ToString();
                mdlEmpresaEL elemp = obtenerEmpresa(empresa);
                if (empresa == null)
                {
                    Console.Beep();
                    Bitacora("");
                    return false;
                }
                clsConexion.crearCadenaConexionEmpresa(elemp.conexionBD);

                clsConfiguracion elClsConfiguracion = new clsConfiguracion();
                String moneda1Destino,moneda2Destino;
                if (!elClsConfiguracion.obtenerMonedas(out moneda1Destino, out moneda2Destino, elemp.conexionBD.cadenaConexionBD))
                {
                    Bitacora("No se pudo obtener monedas de " + elemp.empresaEL);
                    return false;
                }
                Bitacora("Monedas en empresa " + elemp.empresaEL + "..." + moneda1Destino + "/" + moneda2Destino);
                if (Telnevo.Globales.clsGlobales.Current.N_Moneda1 != moneda1Destino)
                {
                    Bitacora("Monedas principales son distintas. Corrija e intente de nuevo." );
                    return false;
                }
                if (Telnevo.Globales.clsGlobales.Current.N_Moneda2 != moneda2Destino)
                {
                    Bitacora("Monedas secundarias son distintas. Corrija e intente de nuevo.");
                    return false;
                }
                Bitacora("Monedas validadas.", 1);
            }
            Bitacora("Monedas validadas en todas las empresas.");
            return true;
        }
        /// <summary>
        /// Reads the components from the origin, deletes every component under the code in the
        /// destination, then inserts each one again. A null table returns true without deleting. A
        /// failed delete or a failed insert is only logged and does not change the result. An
        /// exception returns false.
        /// </summary>
        bool importarComponentes(String codigoOrigen, String cadenaConexion)
        {
            Bitacora("Consultando componentes");
            DataTable componentes = new clsComponenteArticulo().obtenerComponentes(codigoOrigen);
            if(componentes == null)
            {
                return true;
            }
            clsComponenteArticulo d = new clsComponenteArticulo();
            if (!d.eliminarTodosComponentes(codigoOrigen, cadenaConexion))
            {
                Bitacora("Error al eliminar todos componentes.");
            }
            try
            {
                using(DataTableReader eread = new DataTableReader(componentes))
                    if (eread.HasRows)
                    {
                        while (eread.Read())
                        {
                            Bitacora("Importando componente " + eread["codigoArt"].ToString());
                            // A cantidad that is DBNull or not a decimal is saved as 0.
                            if (!d.guardarComponente(eread["codigoArt"].ToString(), codigoOrigen, (eread["cantidad"] as decimal?).GetValueOrDefault(), Telnevo.Globales.clsGlobales.Current.s_Usuario.idUsuario, eread["descripcion"].ToString(), cadenaConexion))
                            {
                                Bitacora(d.msgRespuesta);
                            }
                        }
                        return true;
                    }
                return true;
            }
            catch(Exception ex) 
            {
                String msgerr = ex.Message;
            }
            return false;

        }
        /// <summary>
        /// Logs in to each destination with the current user's name and password. The user must
        /// exist there, have access level 3 or higher, and have access to the articles module. For
        /// example, level 2 is rejected.
        /// </summary>
        bool validarUsuario()
        {
            int[] selection = gvPrincipal.GetSelectedRows();
            for (int i = 0; i < selection.Length; i++)
            {
                String empresa = gvPrincipal.GetRowCellValue(selection[i], gvPrincipal.Columns["empresaEL"]).ToString();
                mdlEmpresaEL elemp = obtenerEmpresa(empresa);
                if (empresa == null)
                {
                    Console.Beep();
                    Bitacora("");
                    return false;
                }
                clsConexion.crearCadenaConexionEmpresa(elemp.conexionBD);

                Bitacora("Validando usuario en empresa " + elemp.empresaEL + "...");
                mdlUsuario elUsuario = new clsUsuario().validarUsuario(Telnevo.Globales.clsGlobales.Current.s_Usuario.nombreUsuario, Telnevo.Globales.clsGlobales.Current.s_Usuario.contrasena, elemp.conexionBD.cadenaConexionBD);
                if (elUsuario == null)
                {
                    Console.Beep();
                    Bitacora("No se pudo validar usuario " + Telnevo.Globales.clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + elemp.empresaEL);
                    return false;
                }
                if (elUsuario.nivelAcceso < 3)
                {
                    Console.Beep();
                    Bitacora("Nivel de acceso insuficiente de Usuario " + Telnevo.Globales.clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + elemp.empresaEL);
                    return false;
                }
                if (!elUsuario.permisoArticulos)
                {
                    Console.Beep();
                    Bitacora("Sin permiso de acceso a módulo de " + Telnevo.Globales.clsGlobales.Current.N_Articulos + ", Usuario " + Telnevo.Globales.clsGlobales.Current.s_Usuario.nombreUsuario + " en empresa " + elemp.empresaEL);
                    return false;
                }
                Bitacora("Usuario validado.", 1);
            }
            Bitacora("Permiso de usuario validado en todas las empresas.");
            return true;
        }
        /// <summary>
        /// Linear search by exact name that returns the first match. It returns null when no
        /// company matches or the list is empty.
        /// </summary>
        mdlEmpresaEL obtenerEmpresa(String empresa)
        {
            foreach (mdlEmpresaEL ell in lel)
            {
                if (ell.empresaEL == empresa)
                {
                    return ell;
                }
            }
            return null; ;
        }
        /// <summary>
        /// Clicking the log label shows another quote.
        /// </summary>
        private void lblBitacora_Click(object sender, EventArgs e)
        {
            lblBitacora.Text = Globales.clsGlobales.citaBiblica.obtenerCita();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmAuImportarArticuloEmpresas_MouseDown(object sender, MouseEventArgs e)
        {

            // The form has no border, so dragging with the left button anywhere on it moves the
            // window.
            if (e.Button == MouseButtons.Left)
            {
                Globales.clsResolucion.arrastrarFormulario(this.Handle);
            }
        }

        /// <summary>
        /// Reopens the log window without resetting it, so earlier messages stay visible.
        /// </summary>
        private void btnBitacora_Click(object sender, EventArgs e)
        {
            Globales.Modulos.frmBitacora.Show();
        }
    }
}

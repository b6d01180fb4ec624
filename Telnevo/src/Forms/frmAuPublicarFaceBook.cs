using Newtonsoft.Json.Linq;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Integraciones;
using Telnevo.Utilerias;
using Telnevo.webService;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// Publishes an article on the user's Facebook page (PUBLICARFB, and the Facebook button of ARCHIVOSARTICULO): a
    /// message with its description and price, and the address of its main image in WordPress as the link. The vendor's
    /// entitlement for the app id is checked first. The code holds no Graph client, so the post is a plain form POST to
    /// &lt;graphFacebook setting&gt;/&lt;page&gt;/feed with the long-lived page token of mdlCredencialFB.
    /// </summary>
    public partial class frmAuPublicarFaceBook : Form
    {
        /// <summary>
        /// The caller sets these before showing the form; "" or "_" opens it with no article.
        /// </summary>
        public string codigoArt = "";
        public string moduloOrigen = "";
        private mdlCredencialFB cfb = new mdlCredencialFB();

        public frmAuPublicarFaceBook()
        {
            InitializeComponent();
        }

        private void frmAuPublicarFaceBook_Load(object sender, EventArgs e)
        {
            lblBitacora.Text = clsGlobales.citaBiblica.obtenerCitaRandom();
            label1.Text = "Código " + clsGlobales.Current.N_Articulo;
            cargarPermisos();
            if (!cfb.obtenerCredencialFB())
                Bitacora("No se pudo obtener credencial de Facebook.");
            clsResolucion.ajustarResolucion(this);

            if ((codigoArt != "") && (codigoArt != "_"))
                cargarArticulo(codigoArt);
        }

        private void cargarPermisos()
        {
            if (!clsGlobales.Current.s_Usuario.permisoPublicarFacebook)
            {
                btnPublicar.Enabled = false;
                Bitacora("Sin permiso de usuario.", true);
            }
        }

        private void AddItemCallbackFn(mdlArticulo elArticulo)
        {
            cargarArticulo(elArticulo.codigo);
        }

        private bool cargarArticulo(string codigo)
        {
            mdlArticulo art = new clsArticulo().obtenerArticulo(codigo, "");
            if (!art.satisfactorio)
            {
                Bitacora(art.msgRespuesta);
                return false;
            }
            codigoArt = art.codigo;
            txtCodigoArt.Text = art.codigo;
            txtMensaje.Text = art.descripcion + "\r\n" + art.precioA.ToString(clsGlobales.Current.s_MascaraMoneda);

            // The main image uploaded to WordPress, else the first one.
            txtLiga.Text = "";
            foreach (DataRow dr in new clsArchivosImagenesArticulo().obtenerArchivosImagenes(art.codigo).Select("rutaWP <> ''", "esPrincipal desc, id"))
            {
                txtLiga.Text = dr["rutaWP"].ToString();
                break;
            }
            return true;
        }

        private void btnBuscarArt_Click(object sender, EventArgs e)
        {
            clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "PUBLICARFACEBOOK";
            clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulo = new AddItemDelegateArticulo(AddItemCallbackFn);
            clsGlobalesApp.frmBUArts.Show();
        }

        private void btnPublicar_Click(object sender, EventArgs e)
        {
            if (txtCodigoArt.Text == "")
            {
                Bitacora("Seleccione " + clsGlobales.Current.N_Articulo + " e intente de nuevo.");
                return;
            }
            if (!validarAppIdFBWs(out string msgRespuesta))
            {
                Bitacora(msgRespuesta);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            publicarEnPagina();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The vendor's entitlement for the Facebook app id: only code "1" lets the article be published.
        /// </summary>
        private bool validarAppIdFBWs(out string msgRespuesta)
        {
            try
            {
                clsWS oWS = new clsWS();
                solicitudWS oSolicitud = new solicitudWS
                {
                    empresa = clsGlobales.Current.MiEmpresa.Replace('\'', '|'),
                    razonSocial = clsGlobales.Current.MiReferencia.Replace('\'', '|'),
                    usuario = clsGlobales.Current.s_Usuario.idUsuario.ToString() + " [ModuloFB]",
                    token = cfb.appId,
                    contrasena = clsUtileriasApp.obtenerMAC2(),
                    idDispositivo = clsUtileriasApp.obtenerNombreComputadora(),
                    versionTelnevo = clsUtileriasApp.obtenerVersionApp,
                    webService = oWS.webService
                };
                respuestaWS oRespuesta = oWS.wsValidarAppIdFB(oSolicitud);
                msgRespuesta = "Respuesta WS código:" + oRespuesta.codigo + " " + oRespuesta.mensaje;
                return oRespuesta.codigo == "1";
            }
            catch
            {
                msgRespuesta = "Error base al validar app id de Facebook.";
            }
            return false;
        }

        /// <summary>
        /// Posts the message (and the link, when there is one) on the page; returns the id of the post, or null.
        /// </summary>
        internal string publicarEnPagina()
        {
            NameValueCollection campos = new NameValueCollection { { "message", txtMensaje.Text }, { "access_token", cfb.longLiveAccessToken } };
            if (txtLiga.Text.Trim() != "")
                campos.Add("link", txtLiga.Text.Trim());
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string graph = ConfigurationManager.AppSettings["graphFacebook"] ?? "https://graph.facebook.com";
                    string id = (string)JObject.Parse(Encoding.UTF8.GetString(wc.UploadValues(graph + "/" + cfb.pageId + "/feed", campos)))["id"];
                    Bitacora("Se ha publicado " + txtCodigoArt.Text + " en Facebook con id " + id + ".");
                    return id;
                }
            }
            catch (Exception ex)
            {
                string detalle = ex.Message;
                // Graph answers a refusal with {"error":{"message":…}}.
                try { detalle = (string)JObject.Parse(new StreamReader(((WebException)ex).Response.GetResponseStream()).ReadToEnd())["error"]["message"]; }
                catch { }
                Bitacora("No se pudo publicar en Facebook. " + detalle);
            }
            return null;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the message on the form and logs it; a message box only when mostrarMsg is set.
        /// </summary>
        private void Bitacora(string msg, bool mostrarMsg = false)
        {
            lblBitacora.Text = msg;
            clsGlobalesApp.Bitacora(msg, mostrarMsg);
        }
    }
}

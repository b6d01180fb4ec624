/*
 * Stores in the database each file listed by the article and client classes'
 * obtenerArchivosSinBinario, and reports how many were stored and how many failed. Load disables
 * the import button when the global guardarArchivosEnBD option is off. The click handler handles
 * article rows first, then client rows, passing each row's id and ruta to that class's
 * guardarArchivoEnBD.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    /// <summary>
    /// IMPORTARARCHIVOSBD: stores in the database the article and client files that are kept only on
    /// disk, when files are kept in the database (guardarArchivosEnBD).
    /// </summary>
    public partial class frmAuImportarArchivosBD : Form
    {
        public frmAuImportarArchivosBD()
        {
            InitializeComponent();
        }

        private void frmAuImportarArchivosBD_Load(object sender, EventArgs e)
        {
            clsResolucion.ajustarResolucion(this);

            // With the option off the button stays disabled, so btnImportar_Click only runs while
            // files are kept in the database.
            if (!clsGlobales.Current.guardarArchivosEnBD)
            {
                btnImportar.Enabled = false;
                lblBitacora.Text = "La opción guardar archivos en base de datos está desactivada.";
            }
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Both counters span articles and clients: 3 article rows with 1 failure plus 2 client
            // rows that succeed show 4 imported and 1 not imported.
            int importados = 0, noImportados = 0;

            clsArchivosImagenesArticulo misArchivosArt = new clsArchivosImagenesArticulo();
            DataTable dtArticulos = misArchivosArt.obtenerArchivosSinBinario();
            // A null table skips that group without adding to either counter.
            if (dtArticulos != null)
            {
                foreach (DataRow dr in dtArticulos.Rows)
                {
                    if (misArchivosArt.guardarArchivoEnBD(dr["id"].ToString(), dr["ruta"].ToString())) { importados++; }
                    else { noImportados++; }
                }
            }

            clsArchivosImagenesCliente misArchivosCte = new clsArchivosImagenesCliente();
            DataTable dtClientes = misArchivosCte.obtenerArchivosSinBinario();
            if (dtClientes != null)
            {
                foreach (DataRow dr in dtClientes.Rows)
                {
                    if (misArchivosCte.guardarArchivoEnBD(dr["id"].ToString(), dr["ruta"].ToString())) { importados++; }
                    else { noImportados++; }
                }
            }

            Cursor.Current = Cursors.Default;
            lblBitacora.Text = "Archivos importados: " + importados.ToString() + ". Sin importar (archivo no encontrado o no válido): " + noImportados.ToString() + ".";
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Runs an employee search dialog whose results go back to the caller through a delegate. On load
 * it sets button icons, restores the saved status and Enter-mode options, and restores the grid
 * layout before showing the initial list. Every search goes through buscarEmpleados, which clears
 * the grid, picks a Usuario.clsUsuario query by search type, binds the returned DataTable and
 * shows its row count. Selecting a row builds a Usuario.mdlUsuario from the id, nombre, usuario
 * and baja cells and passes it to aidRetornoLlamadaUsuario, then hides the form. Closing is
 * cancelled and turned into a hide after options and layout are saved, so one instance can be
 * shown again; the delegate must be assigned before any selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    public partial class frmBuEmpleados : Form
    {
        /// <summary>
        /// Función para retornar los datos del empleado seleccionado
        /// </summary>
        public AddItemDelegateUsuario aidRetornoLlamadaUsuario;



        #region constructores


        public frmBuEmpleados()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Options are loaded before the first search so cbStatus and chbEnter hold their saved
        /// values; the initial query (type 1) does not read txtBuscar, so it runs even though the
        /// text box is still empty.
        /// </summary>
        private void frmBuEmpleados_Load(object sender, EventArgs e)
        {

            cargarIconos();
            opcMostrarLocales();
            cargarDisenoGrid();

            //Carga inicial top 30 empleados
            buscarEmpleados(1);
            txtBuscar.Focus();
        }

        #endregion




        #region Uso general

        /// <summary>
        /// Cargar diseño grid guardado
        /// </summary>
        private void cargarDisenoGrid()
        {
            // A missing or unreadable layout file is ignored and the grid keeps its designer
            // layout; the layout lives under rutaArchivosCompartidos, while the options file lives
            // under rutaAplicacion.
            try
            {
                gvResultados.MainView.RestoreLayoutFromXml(clsGlobales.Current.rutaArchivosCompartidos + "\\BuEmpleados.xml");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Guarda el diseño del grid
        /// </summary>
        private void guardarDisenoGrid()
        {
            // Any write failure is swallowed, so the layout is simply not saved.
            try
            {
                gvResultados.MainView.SaveLayoutToXml(clsGlobales.Current.rutaArchivosCompartidos + "\\BuEmpleados.xml");
            }
            catch
            {
            }

        }

        /// <summary>
        /// Carga iconos para los botones...
        /// </summary>
        private void cargarIconos()
        {

            // All icons share one try block, so the first missing file stops the loop and leaves
            // every later button without an image.
            try
            {
                btnBuscar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\BUSCAR.ico");

                btnNuevas.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\RAYO.ico");

                btnUltimasVentas.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\RAYO.ico");

                btnSeleccionar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\SELECCIONAR.ico");

                btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\CANCELAR.ico");

                btnNuevoCliente.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\NUEVO.ico");

                btnModulo.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\DEVOLUCION.ico");

                btnBusquedaAvz.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\\ICONOS\\BA.ico");
            }
            catch
            {
            }

        }

        /// <summary>
        /// Carga las opciones de búsqueda guardadas localmente
        /// </summary>
        private void opcMostrarLocales()
        {

            try
            {
                // On first run the options file is created with the default status text TODAS and
                // the Enter flag off.
                if (!System.IO.File.Exists(clsGlobales.Current.rutaAplicacion + @"\BUEmpleados.opn"))
                {
                    System.IO.StreamWriter swCrear = new System.IO.StreamWriter(clsGlobales.Current.rutaAplicacion + @"\BUEmpleados.opn");
                    swCrear.WriteLine("TODAS,0");
                    swCrear.Close();
                }

                System.IO.StreamReader swLeer = new System.IO.StreamReader(clsGlobales.Current.rutaAplicacion + @"\BUEmpleados.opn");
                // The file holds "status,flag". WriteLine appends a line break, so the flag is
                // trimmed before comparing. Example: "Activos,1\r\n" splits into "Activos" and
                // "1\r\n", which gives status Activos with chbEnter checked. A file without a
                // comma makes str[1] throw, and the message box reports it.
                string[] str = swLeer.ReadToEnd().Split(',');


                cbStatus.Text = str[0];

                if (str[1].Trim() == "1")
                {
                    chbEnter.Checked = true;
                }
                else
                {
                    chbEnter.Checked = false;
                }

                swLeer.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo abrir el archivo de opciones de BUEmpleados. \r\n" + ex.Message);
            }
        }

        #endregion




        #region funciones varias



        /// <summary>
        /// Limpia los resultados de la busqueda
        /// </summary>
        private void limpiarResultados()
        {
            // Called at the start of every search, so an early return or a failed query leaves an
            // empty grid instead of stale rows.
            lblBusquedas.Text = "";
            gvResultados.DataSource = null;
        }



        /// <summary>
        /// Realiza la búsqueda de empleados
        /// 0.- normal
        /// 1.- top 30 empleados
        /// 2.- listado por letra
        /// 3.- top 50 nuevas ventas
        /// </summary>
        private void buscarEmpleados(int tipoBusqueda = 0, int? opnAbcd = null)
        {
            // tipoBusqueda picks the query, and opnAbcd is used only by type 2. Text and status
            // filters apply only to type 0, so the buttons for the other types work with an empty
            // text box.
            limpiarResultados();

            try
            {
                Usuario.clsUsuario clsUsuarios = new Usuario.clsUsuario();
                DataTable dtUsuarios = null;

                //Depende del tipo de búsqueda se elige el tipo de consulta
                if (tipoBusqueda == 1)
                {
                    dtUsuarios = clsUsuarios.obtenerTop30NuevosEmpleados();
                } else if (tipoBusqueda == 2)
                {
                    dtUsuarios = clsUsuarios.obtenerEmpleadosAbecedario(opnAbcd);
                } else if (tipoBusqueda == 3) {
                    dtUsuarios = clsUsuarios.obtenerTop50EmpleadosNuevasVentas();
                } else
                {
                    // An empty text box returns after clearing, so deleting the search text in
                    // per-keystroke mode empties the grid.
                    if (txtBuscar.Text == "") return;

                    dtUsuarios = clsUsuarios.buscarEmpleados(txtBuscar.Text, cbStatus.Text);
                }

                //Asigna datasource y realiza resultados
                gvResultados.DataSource = dtUsuarios;
                // If a query returns null, reading Rows throws, and the catch shows the full
                // exception text.
                lblBusquedas.Text = "Resultados de búsqueda, " + dtUsuarios.Rows.Count.ToString() + " empleados";

            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de busqueda. \r\n" + ex.ToString());
            }
        }



        /// <summary>
        /// The Down arrow moves focus into the grid, where Enter (gvResultados_KeyPress) selects a
        /// row without using the mouse.
        /// </summary>
        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                gvResultados.Focus();
            }
        }

        /// <summary>
        /// In per-keystroke mode every key release searches, including arrows and modifier keys. In
        /// Enter mode only Enter does.
        /// </summary>
        private void txtBuscar_KeyUp(object sender, KeyEventArgs e)
        {
            if (chbEnter.Checked)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    buscarEmpleados();
                }
            } else
            {
                buscarEmpleados();
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscarEmpleados();
        }

        /// <summary>
        /// Focus returns to the text box. The search reruns at once only in per-keystroke mode,
        /// because in Enter mode the user confirms with Enter.
        /// </summary>
        private void cbStatus_DropDownClosed(object sender, EventArgs e)
        {
            txtBuscar.Focus();
            if (!chbEnter.Checked)
            {
                buscarEmpleados();
            }
        }

        /// <summary>
        /// Enter in the status box always searches, whatever chbEnter says.
        /// </summary>
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                buscarEmpleados();
            }
        }



        /// <summary>
        /// Type 3 query, then focus goes back to the text box for typing.
        /// </summary>
        private void btnUltimasVentas_Click(object sender, EventArgs e)
        {
            buscarEmpleados(3);
            txtBuscar.Focus();
        }


        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            seleccionarRegistro();
        }

        /// <summary>
        /// Convierte el row seleccionado en mdlUsuario
        /// </summary>
        private void seleccionarRegistro()
        {
            // Views[0] is gridView1, the only view in the collection.
            if (gvResultados.Views[0].DataRowCount == 0) return; //Si no hay registros se sale...


            // Row handles come from the checkbox or multi-select selection. If nothing is
            // selected, the focused row is used. Otherwise only the first selected row is
            // returned, even when several are selected.
            int[] rows = gridView1.GetSelectedRows();
            Usuario.mdlUsuario clienteCRM = new Usuario.mdlUsuario();

            if (rows.Length == 0)
            {
                //Es una lista directa
                clienteCRM.idUsuario = Convert.ToInt32(gridView1.GetFocusedRowCellValue("id"));
                clienteCRM.nombreCompleto = gridView1.GetFocusedRowCellValue("nombre").ToString();
                clienteCRM.nombreUsuario = gridView1.GetFocusedRowCellValue("usuario").ToString();
                // baja is matched as text. A Boolean True becomes "True", then "true", so it maps
                // to true. False or DBNull (which gives "") maps to false.
                clienteCRM.estatusBaja = gridView1.GetFocusedRowCellValue("baja").ToString().ToLower() == "true" ? true : false;                
            }
            else
            {
                //Es una lista de checks o no es una lista directa
                clienteCRM.idUsuario = Convert.ToInt32(gridView1.GetRowCellValue(rows[0], gridView1.Columns["id"]));
                clienteCRM.nombreCompleto = gridView1.GetRowCellValue(rows[0], gridView1.Columns["nombre"]).ToString();
                clienteCRM.nombreUsuario = gridView1.GetRowCellValue(rows[0], gridView1.Columns["usuario"]).ToString();
                clienteCRM.estatusBaja = gridView1.GetRowCellValue(rows[0], gridView1.Columns["baja"]).ToString().ToLower() == "true" ? true : false;                
            }


            //Escribe y retorna datos al origen
            aidRetornoLlamadaUsuario(clienteCRM);

            //Oculta pero no cierra
            this.Hide();

        }

        /// <summary>
        /// Letter-pair buttons pass their alphabetical position as opnAbcd: A B is 0, C D is 1, E F
        /// is 2, G H is 3, and so on up to Y Z at 12.
        /// </summary>
        private void btnAB_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 0);
        }

        private void btnGH_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 3);
        }

        private void btnCD_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 1);
        }

        private void btnEF_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 2);
        }

        private void btnIJ_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 4);
        }

        private void btnKL_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 5);
        }

        private void btnMN_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 6);
        }

        private void btnOP_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 7);
        }

        private void btnQR_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 8);
        }

        private void btnST_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 9);
        }

        private void btnUV_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 10);
        }

        private void btnWX_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 11);
        }

        private void btnYZ_Click(object sender, EventArgs e)
        {
            buscarEmpleados(2, 12);
        }



        /// <summary>
        /// Reruns the same type 1 query used on load.
        /// </summary>
        private void btnNuevas_Click(object sender, EventArgs e)
        {
            buscarEmpleados(1);
            txtBuscar.Focus();
        }

        /// <summary>
        /// Focus goes back to the text box. The new mode takes effect on the next key release.
        /// </summary>
        private void chbEnter_CheckedChanged(object sender, EventArgs e)
        {
            txtBuscar.Focus();
        }


        /// <summary>
        /// Close raises FormClosing, which cancels and hides the form, so cancelling also saves the
        /// options and grid layout.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gvResultados_DoubleClick(object sender, EventArgs e)
        {
            seleccionarRegistro();
        }

        /// <summary>
        /// Options and layout are written on every close attempt. Cancelling keeps the instance and
        /// its delegate alive for the next display.
        /// </summary>
        private void frmBuEmpleados_FormClosing(object sender, FormClosingEventArgs e)
        {
            guardarOpnLocales();
            guardarDisenoGrid();

            e.Cancel = true;
            Hide();
        }

        private void guardarOpnLocales()
        {
            try
            {
                System.IO.StreamWriter swCrear = new System.IO.StreamWriter(clsGlobales.Current.rutaAplicacion + @"\BUEmpleados.opn");


                if (chbEnter.Checked)
                {
                    swCrear.WriteLine(cbStatus.Text + ",1");
                }
                else
                {
                    swCrear.WriteLine(cbStatus.Text + ",0");
                }

                swCrear.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar las opciones localmente. \r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Enter in the grid selects, just like a double-click or the Seleccionar button.
        /// </summary>
        private void gvResultados_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                seleccionarRegistro();
            }
        }


        #endregion


    }
}

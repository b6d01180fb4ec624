/*
 * Lets the user find customers by free text plus status and checked catalogs, by letter-pair
 * buttons, or by two preset top lists, shows them in a DevExpress grid, and hands the chosen
 * customer to the caller through aidRetornoLlamadaCliente. The caller sets
 * laSolicitud.moduloOrigen, and seleccionarRegistro uses it to pick between a light return built
 * from grid cells and a full return that reloads the customer by id and may validate it. Every
 * search runs through buscarClientes, which clears the grid first and then binds a new DataTable.
 * Closing is cancelled and the form only hidden, so one instance keeps its state between uses
 * while the status, the Intro flag and the grid layout are written to disk. An optional notes
 * panel shows the focused row's notasEmergentes and keeps "rowHandle|id" in the text box Tag so
 * the save button knows which customer and row to update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Telnevo.Utilerias;
using Telnevo.Clientes;
using Telnevo.Globales;

namespace Telnevo.Forms
{
    public partial class frmBuClientes : Form
    {

        /// <summary>
        /// Invoked directly by both return paths with an mdlCliente, so the opening window must
        /// assign it before the user can select a row.
        /// </summary>
        public AddItemDelegateCliente aidRetornoLlamadaCliente; //delegado para enviar el cliente seleccionado a la ventana que se le indique
        /// <summary>
        /// Only moduloOrigen is read in this form; it decides in seleccionarRegistro how the
        /// customer is returned.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();

        //guarda las configuraciones del módulo de búsqueda (estatus y búsqueda al presionar Intro)
        private void guardarOpnLocales()
        {
            try
            {
                // Overwrites BUClientes.opn with a single line "status,flag", for example
                // "Activo,1" when Intro mode is checked; opcMostrarLocales reads the same format
                // back.
                var sw = new StreamWriter(clsGlobales.Current.rutaAplicacion + @"\BUClientes.opn");
                if (chbEnter.Checked == true)
                {
                    sw.WriteLine(cbStatus.Text + @",1");
                }
                else
                {
                    sw.WriteLine(cbStatus.Text + @",0");
                }

                sw.Close();

            }
            catch (Exception ex)
            {
                // A write failure only shows a message, and closing continues.
                MessageBox.Show(@"No se pudo guardar las opciones localmente. " + Environment.NewLine + ex.Message);
            }
        }

        //al momento de abrir el form obtiene los opn de la última vez que se usó la ventana de búsqueda
        private void opcMostrarLocales()
        {
            try
            {
                if (!File.Exists(clsGlobales.Current.rutaAplicacion + @"\BUClientes.opn"))
                {
                    var sw = new StreamWriter(clsGlobales.Current.rutaAplicacion + @"\BUClientes.opn");
                    sw.WriteLine(@"Todos,0");
                    sw.Close();
                }

                var sr = new StreamReader(clsGlobales.Current.rutaAplicacion + @"\BUClientes.opn");
                // WriteLine leaves a line break after the flag, so split[1] is "1" plus the break;
                // the Trim below removes it before the compare. A file with no comma makes
                // split[1] throw, and the catch reports it.
                var split = sr.ReadToEnd().Split(new[] {','});
                cbStatus.Text = split[0];
                if (split[1].Trim() == "1")
                {
                    chbEnter.Checked = true;
                }
                else
                {
                    chbEnter.Checked = false;
                }

                sr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"No se pudo abrir el archivo de opciones de BUClientes. " + Environment.NewLine +
                                ex.Message);
            }
        }


        public frmBuClientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drawn by gridView1_CustomDrawCell in the baja column; both icons are loaded in
        /// cargarIconos.
        /// </summary>
        Image mas; //icono para indicar que un cliente está dado de alta
        Image menos; //icono para indicar que un cliente está dado de baja

        private void cargarIconos()
        {
            // Any missing icon file ends the block silently; images assigned before the failing
            // line stay, the rest keep the designer look.
            try
            {
                mas = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/mas.ico");
                menos = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/menos.ico");
                btnBuscar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\BUSCAR.ico");

                btnNuevas.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\RAYO.ico");
                btnUltimasVentas.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\RAYO.ico");
                btnSeleccionar.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\SELECCIONAR.ico");
                btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\CANCELAR.ico");
                btnNuevoCliente.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\NUEVO.ico");
                btnModulo.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\DEVOLUCION.ico");
                btnBusquedaAvz.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\BA.ico");
                btnNuevaCotizacion.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\COTIZACIONES.ico");
                btnNuevaVenta.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\VENTAS.ico");
                btnNuevaFactura.Image =
                    Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\FACTURAS.ico");

                btnPagoMasivo.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\DINERO.ico");

                btnExportar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\PDF.ico");

                btnGuardarNotasEmergentes.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + @"\\IMAGENES\ICONOS\guardar.ico");

                Icon = new Icon(clsGlobales.Current.rutaAplicacion + @"\IMAGENES\ICONOS\clientes.ico");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Options are loaded before any status-based search can run; the first list is the top new
        /// customers (type 1), which needs neither text, status nor catalogs. The saved grid layout
        /// is restored after the resolution adjustment.
        /// </summary>
        private void frmBuClientes_Load(object sender, EventArgs e)
        {
            agregarRepositorio();
            cambiarNombres();
            cargarIconos();
            cargarCatalogos();
            opcMostrarLocales();
            buscarClientes(1);
            txtBuscar.Focus();

            clsResolucion.ajustarResolucion(this);
            cargarDisenoGrid();
        }

        private void cambiarNombres()
        {
            // Window and button captions come from the global naming strings instead of the
            // designer texts.
            Text = @"Buscar " + clsGlobales.Current.N_Clientes;
            btnNuevaCotizacion.Text = @"Nuevo " + clsGlobales.Current.N_Cotizacion;
            btnNuevoCliente.Text = @"Nuevo " + clsGlobales.Current.N_Cliente;
            btnNuevaVenta.Text = @"Nuevo " + clsGlobales.Current.N_Venta;

            btnUltimasVentas.Text = @"Top últimas " + clsGlobales.Current.N_Ventas;
        }

        private void cargarDisenoGrid()
        {
            try
            {
                // Loads the layout saved on closing from the shared files folder; if it is missing
                // or unreadable, the designer layout stays.
                gvResultados.MainView.RestoreLayoutFromXml(clsGlobales.Current.rutaArchivosCompartidos + @"\BuClientes.xml");
            }
            catch { }
        }

        private void guardarDisenoGrid()
        {
            try
            {
                gvResultados.MainView.SaveLayoutToXml(clsGlobales.Current.rutaArchivosCompartidos + @"\BuClientes.xml");
            }
            catch { }
        }

        private void gvResultados_DoubleClick(object sender, EventArgs e)
        {
            seleccionarRegistro();
        }

        /// <summary>
        /// Default drawing runs first, then an icon is painted over the status cell at a 7-pixel
        /// offset. The value is compared as upper-case text, so a boolean false or the string
        /// "False" draws mas, and any other value draws menos.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            e.DefaultDraw();
            if (e.Column.FieldName == "baja")
            {
                if (e.CellValue.ToString().ToUpper() == "FALSE")
                {
                    var p = new Point(e.Bounds.Location.X + 7, e.Bounds.Location.Y + 7);
                    e.Cache.DrawImage(mas, p);
                    return;
                }

                var p2 = new Point(e.Bounds.Location.X + 7, e.Bounds.Location.Y + 7);
                e.Cache.DrawImage(menos, p2);
            }
        }

        //agrara repositorio para las imagenes del grid 
        private void agregarRepositorio()
        {
            // Button editor with its text box hidden and one glyph button showing the mas icon,
            // registered in the grid's repository.
            var sb2 = new RepositoryItemButtonEdit {TextEditStyle = TextEditStyles.HideTextEditor};
            sb2.Name = "rBtnAlta";
            sb2.Buttons[0].Kind = ButtonPredefines.Glyph;
            sb2.Buttons[0].ImageOptions.Image =
                Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/mas.ico");
            gvResultados.RepositoryItems.Add(sb2);
        }

        //procedimiento para seleccionar los registros elegidos y retornarlos a la ventana correspondiente
        private void seleccionarRegistro()
        {
            // With no rows nothing is returned and the form stays open.
            if (gvResultados.Views[0].DataRowCount == 0)
                return;
            // Four origins get the light return; NUPAGOMASIVO gets the full record and PTOVTA the
            // full record with sale validation. A failed full return keeps the form open, while an
            // unknown origin shows a message and still hides.
            switch (laSolicitud.moduloOrigen)
            {
                case "FACTURASNOTAS":
                    devolverSencilloIndividual();
                    break;
                case "PAGOSVENTAS":
                    devolverSencilloIndividual();
                    break;
                case "BUARTS":
                    devolverSencilloIndividual();
                    break;
                case "LSTDINPRECIOS":
                    devolverSencilloIndividual();
                    break;
                case "NUPAGOMASIVO":
                    if (!devolverCompletoIndividual())
                        return;
                    break;
                case "PTOVTA":
                    if (!devolverCompletoIndividual(true))
                        return;
                    break;
                default:
                    MessageBox.Show(@"No existe procedimiento para este argumento: " + laSolicitud.moduloOrigen);
                    break;
            }
            Hide();
        }

        private void limpiarResultados()
        {
            // Runs before every search, so a search that returns early or fails leaves an empty
            // grid and label.
            lblBusquedas.Text = "";
            gvResultados.DataSource = null;
        }

        //cuando se señala en el gridview un elemento carga sus notas emergentes al textbox retpectivo
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Only works while the notes panel is open. The Tag becomes "handle|id", for
                // example "4|117" for row handle 4 holding customer 117; any exception, such as a
                // null cell, leaves the box cleared.
                if (txtNotasEmergentes.Visible)
                {
                    limpiarNotasEmergentes();
                    object idCliente = gridView1.GetRowCellValue(e.FocusedRowHandle, @"id");
                    object notasEmergentes = gridView1.GetRowCellValue(e.FocusedRowHandle, @"notasEmergentes");
                    txtNotasEmergentes.Tag = e.FocusedRowHandle + @"|" + idCliente.ToString();
                    txtNotasEmergentes.Text = notasEmergentes.ToString();
                }
            }
            catch
            {
            }
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves the keyboard into the result grid.
            if (e.KeyCode == Keys.Down)
            {
                gvResultados.Focus();
            }
        }

        private void txtBuscar_KeyUp(object sender, KeyEventArgs e)
        {
            // In Intro mode only Return searches; otherwise every key release in the box, arrows
            // and Shift included, reruns the search.
            if (chbEnter.Checked == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    buscarClientes();
                }
            }
            else
            {
                buscarClientes();
            }
        }

        private void chbEnter_CheckedChanged(object sender, EventArgs e)
        {
            txtBuscar.Focus();
        }

        //busqueda de los clientes que coincidan con el criterio
        private void buscarClientes(int tipoBusqueda = 0, int? opnAbcd = null)
        {
            limpiarResultados();

            // Texts of the checked catalog items; an empty list means no catalog filter.
            var catalogos = new List<string>();
            if (lbCatalogos.CheckedItems.Count > 0)
            {
                for (var i = 0; i < lbCatalogos.CheckedItems.Count; i++)
                {
                    catalogos.Add(lbCatalogos.CheckedItems[i].ToString());
                }
            }

            try
            {
                DataTable dt;
                // 0 is the free-text search using status and catalogs, 1 the top new customers, 2
                // a letter range selected by opnAbcd with catalogs, 3 the top customers by recent
                // sales; only case 0 reads the text box and status.
                switch (tipoBusqueda)
                {
                    case 1:
                        dt = new clsCliente().obtenerTop30NuevosClientes();
                        break;
                    case 2:
                        dt = new clsCliente().obtenerClientesAbecedario(opnAbcd, catalogos);
                        break;
                    case 3:
                        dt = new clsCliente().obtenerTop50ClientesNuevasVentas();
                        break;
                    default:
                        // With neither text nor catalogs the search stops here, leaving the grid
                        // already cleared.
                        if (catalogos.Count == 0 && txtBuscar.Text == "")
                            return;
                        enumEstatusCliente opnEstatus;
                        try
                        {
                            // The combo text must be an exact enumEstatusCliente name; anything
                            // else stops with a message in the label.
                            opnEstatus = (enumEstatusCliente)Enum.Parse(typeof(enumEstatusCliente), cbStatus.Text);
                        }
                        catch
                        {
                            lblBusquedas.Text = @"Estatus inválido.";
                            return;
                        }
                        dt = new clsCliente().buscarClientes(txtBuscar.Text, opnEstatus, catalogos);
                        break;
                }

                // The grid columns bind by FieldName (id, nombre, numTel1, nomCorto, catalogo,
                // precio, notasEmergentes, credito, baja), so the DataTable must use those column
                // names.
                gvResultados.DataSource = dt;
                // Reads Id, Nombre, NumTel1, NomCorto, Catalogo, precio, NotasEmergentes and
                // credito from every row; a missing column throws into the catch below after the
                // grid has already been bound.
                using (var reader = new DataTableReader(dt))
                {
                    while (reader.Read())
                    {
                        ListViewItem item = new ListViewItem(reader[@"Id"].ToString());
                        item.SubItems.Add(reader[@"Nombre"].ToString());
                        item.SubItems.Add(reader[@"NumTel1"].ToString());
                        item.SubItems.Add(reader[@"NomCorto"].ToString());
                        item.SubItems.Add(reader[@"Catalogo"].ToString());
                        item.SubItems.Add(reader[@"precio"].ToString());
                        item.SubItems.Add(reader[@"NotasEmergentes"].ToString());
                        item.SubItems.Add(clsUtilerias.ConvertirABool(reader[@"credito"].ToString()) ? "si" : "no");
                    }
                }

                // For 12 rows the label reads "Resultados de búsqueda, 12 " followed by the plural
                // customer name.
                lblBusquedas.Text = @"Resultados de búsqueda, " + dt.Rows.Count + @" " +
                                    clsGlobales.Current.N_Clientes;
            }
            catch (Exception ex)
            {
                // Shows the whole exception text, stack trace included.
                MessageBox.Show(@"No se pudo cargar la lista de busqueda. " + Environment.NewLine + ex);
            }
        }

        private void btnNuevas_Click(object sender, EventArgs e)
        {
            buscarClientes(1);
            txtBuscar.Focus();
        }

        private void btnUltimasVentas_Click(object sender, EventArgs e)
        {
            buscarClientes(3);
            txtBuscar.Focus();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscarClientes();
        }

        private void btnAB_Click(object sender, EventArgs e)
        {
            // Letter-pair buttons pass indexes in alphabet order: AB 0, CD 1, EF 2, GH 3 and so on
            // through YZ 12.
            buscarClientes(2, 0);
        }

        private void btnGH_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 3);
        }

        private void btnCD_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 1);
        }

        private void btnEF_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 2);
        }

        private void btnIJ_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 4);
        }

        private void btnKL_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 5);
        }

        private void btnMN_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 6);
        }

        private void btnOP_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 7);
        }

        private void btnQR_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 8);
        }

        private void btnST_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 9);
        }

        private void btnUV_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 10);
        }

        private void btnWX_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 11);
        }

        private void btnYZ_Click(object sender, EventArgs e)
        {
            buscarClientes(2, 12);
        }

        private void cbStatus_DropDownClosed(object sender, EventArgs e)
        {
            txtBuscar.Focus();
            // In live mode a newly chosen status reruns the search at once; in Intro mode it waits
            // for Return.
            if (!chbEnter.Checked)
            {
                buscarClientes();
            }
        }

        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return in the combo searches in either mode.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                buscarClientes();
            }
        }

        //al hacer doble click en el cliente, busca los datos completos del cliente y lo retorna
        //parametro validarCliente para saber si se requiere validar al cliente o no
        private bool devolverCompletoIndividual(bool validarCliente = false)
        {
            // Checked rows take priority and only the first is used even when several are checked;
            // with none checked the focused row supplies id and name.
            int[] target = gridView1.GetSelectedRows();
            mdlCliente cliente = new mdlCliente();
            if (target.Length == 0)
            {
                cliente.idCliente = gridView1.GetFocusedRowCellValue(@"id").ToString();
                cliente.nombreCompleto = gridView1.GetFocusedRowCellValue(@"nombre").ToString();
            }
            else
            {
                cliente.idCliente =
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"id"]).ToString();
                cliente.nombreCompleto =
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"nombre"]).ToString();
            }


            clsCliente clienteCompleto = new clsCliente();
            // The result is replaced by the full record loaded by id, so the name taken from the
            // grid is overwritten.
            cliente = clienteCompleto.cargarClienteId(cliente.idCliente);

            // Validation for sales uses the current user's permission to exceed the credit limit;
            // on failure the messages are shown and false keeps the form open.
            if (validarCliente && !clienteCompleto.validarClienteVenta(
                cliente, clsGlobales.Current.s_Usuario.permisoSobrePasarLimiteCredito, out string mensajes))
            {
                MessageBox.Show(mensajes);
                return false;
            }

            aidRetornoLlamadaCliente(cliente);

            return true;
        }

        //al hacer doble click en el cliente, devuelve sólo el id, nombre, precio y crédito
        private void devolverSencilloIndividual()
        {
            int[] target = gridView1.GetSelectedRows();
            mdlCliente cliente = new mdlCliente();
            if (target.Length == 0)
            {
                cliente.idCliente = gridView1.GetFocusedRowCellValue(@"id").ToString();
                cliente.nombreCompleto = gridView1.GetFocusedRowCellValue(@"nombre").ToString();
                try
                {
                    // The precio cell must be an enumPrecioBase name; an unparsable or missing
                    // value falls back to E.
                    cliente.precioBase = (Telnevo.Articulos.enumPrecioBase)Enum.Parse(
                        typeof(Telnevo.Articulos.enumPrecioBase), gridView1.GetFocusedRowCellValue(@"precio").ToString());
                }
                catch
                {
                    cliente.precioBase = Telnevo.Articulos.enumPrecioBase.E;
                }

                // The credit column holds a boolean-like value, read through ConvertirABool.
                cliente.credito = clsUtilerias.ConvertirABool(gridView1.GetFocusedRowCellValue(@"credito").ToString());
            }
            else
            {
                // Same reads as the focused-row branch, but from the first checked row.
                cliente.idCliente =
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"id"]).ToString();
                cliente.nombreCompleto =
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"nombre"]).ToString();
                try
                {
                    cliente.precioBase = (Telnevo.Articulos.enumPrecioBase)Enum.Parse(
                        typeof(Telnevo.Articulos.enumPrecioBase), gridView1.GetRowCellValue(target[0], gridView1.Columns[@"precio"]).ToString());
                }
                catch
                {
                    cliente.precioBase = Telnevo.Articulos.enumPrecioBase.E;
                }

                cliente.credito = clsUtilerias.ConvertirABool(
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"credito"]).ToString());
            }

            aidRetornoLlamadaCliente(cliente);
        }

        private void frmBuClientes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves options and layout on every close, then cancels the close and hides so the
            // instance and its results survive for the next call.
            guardarOpnLocales();
            guardarDisenoGrid();
            e.Cancel = true;
            Visible = false;
        }

        //carga los catalogos.
        private void cargarCatalogos()
        {
            // Rebuilt from the catalogo column, which drops every checked state.
            lbCatalogos.Items.Clear();
            using (var reader = new DataTableReader(new clsCliente().cargarCatalogos()))
            {
                while (reader.Read())
                {
                    lbCatalogos.Items.Add(reader[@"catalogo"].ToString());
                }
            }
        }

        private void btnLimpiarCatalogos_Click(object sender, EventArgs e)
        {
            // Clearing and reloading removes all checks; in live mode the text search is rerun if
            // there is text.
            limpiarCatalogos();
            limpiarResultados();
            cargarCatalogos();

            if (chbEnter.Checked == false && txtBuscar.Text != "")
            {
                buscarClientes();
                txtBuscar.Focus();
            }
        }

        private void limpiarCatalogos()
        {
            lbCatalogos.Items.Clear();
        }

        private void lbCatalogos_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (!chbEnter.Checked)
            {
                // In live mode each check or uncheck reruns the search.
                buscarClientes();
            }
        }

        private void lbCatalogos_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ENTER
            if (e.KeyChar == 13)
            {
                // Enter in the catalog list searches in either mode and returns focus to the text
                // box.
                buscarClientes();
                txtBuscar.Focus();
            }
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            seleccionarRegistro();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Hide does not raise FormClosing, so cancelling does not save options or layout and
            // returns nothing to the caller.
            Hide();
        }

        private void btnPagoMasivo_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount == 0)
                return;

            // The first checked row, or the focused row, supplies the customer id passed as
            // idDocto.
            int[] target = gridView1.GetSelectedRows();
            string idVenta;
            if (target.Length == 0)
            {
                idVenta = gridView1.GetFocusedRowCellValue(@"id").ToString();
            }
            else
            {
                idVenta =
                    gridView1.GetRowCellValue(target[0], gridView1.Columns[@"id"]).ToString();
            }

            // Caja, user id and corte come from positions 3, 4 and 5 of the global arguments; each
            // click opens a new non-modal window.
            frmNuPagoMasivo frm2 = new frmNuPagoMasivo
            {
                laSolicitud =
                {
                    operacion = @"NUEVOPAGOMASIVOVENTA",
                    idDocto = idVenta,
                    caja = clsGlobales.Argumentos[3].ToString(),
                    corte = clsGlobales.Argumentos[5].ToString(),
                    usuario = {idUsuario = Convert.ToInt32(clsGlobales.Argumentos[4])}
                }
            };
            frm2.Show();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                var date1 = DateTime.Now;
                // Name is "Export" plus a yyyyMMddHHmmss timestamp; the relative path puts the PDF
                // in the working directory, which is then opened with the shell's default program.
                // Errors are ignored.
                string pdfExportFile = "Export" + date1.ToString("yyyyMMddHHmmss") + ".pdf";

                gvResultados.ExportToPdf(pdfExportFile);
                System.Diagnostics.Process.Start(pdfExportFile);
            }
            catch
            {
            }
        }

        private void btnNotasEmergentes_Click(object sender, EventArgs e)
        {
            mostrarNotasEmergentes();
        }

        private void mostrarNotasEmergentes()
        {
            // Toggles the panel: the grid shrinks to 324 or returns to 462 design pixels, scaled
            // by the height ratio, so at a ratio of 1.25 it becomes 405 or 578 pixels.
            if (!txtNotasEmergentes.Visible)
            {
                gvResultados.Height = Convert.ToInt32(324 * clsResolucion.razonResolucionAlto);
                txtNotasEmergentes.Visible = true;
                btnGuardarNotasEmergentes.Visible = true;
                txtNotasEmergentes.Focus();
            }
            else
            {
                gvResultados.Height = Convert.ToInt32(462 * clsResolucion.razonResolucionAlto);
                txtNotasEmergentes.Visible = false;
                btnGuardarNotasEmergentes.Visible = false;
                txtBuscar.Focus();
            }
        }

        private void btnGuardarNotasEmergentes_Click(object sender, EventArgs e)
        {
            // Users below access level 3 cannot save notes.
            if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                MessageBox.Show(@"Permiso de usuario es insuficiente.");
                return;
            }

            string[] rowHandle;
            try
            {
                // Index 1 of the Tag is the customer id. An empty Tag, left by
                // limpiarNotasEmergentes, splits into one element, so indexing throws and the
                // method returns without saving.
                rowHandle = txtNotasEmergentes.Tag.ToString().Split(new[] {'|'});
                new clsCliente().guardarNotaEmergente(rowHandle[1], txtNotasEmergentes.Text);
            }
            catch
            {
                return;
            }

            // Writes the note into the grid row by the stored handle so the row shows the saved
            // text without a new search.
            gridView1.SetRowCellValue(Convert.ToInt32(rowHandle[0]), @"notasEmergentes", txtNotasEmergentes.Text);
        }

        private void cargarNotasEmergentes(string idCliente)
        {
        }

        private void limpiarNotasEmergentes()
        {
            // An empty Tag marks that no customer row is loaded into the notes box.
            txtNotasEmergentes.Tag = @"";
            txtNotasEmergentes.Text = @"";
        }

        private void gvResultados_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ENTER
            if (e.KeyChar == 13)
            {
                // Enter in the grid returns the customer just like a double click.
                seleccionarRegistro();
            }
        }
    }
}

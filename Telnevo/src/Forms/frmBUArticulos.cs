/*
 * Implements an article search window with result selection. On load it restores the options file
 * (status and "search on Enter" flag), lists the catalogs and statuses, applies the saved grid
 * layout, and shows the default client taken from the sale options. Typing, checking catalogs or
 * changing status triggers buscar, either live or only on Enter depending on
 * chkBuscarPresionarIntro, and fills the grid from clsArticulo.buscarArticulos. Before showing the
 * form, a caller sets laSolicitud.moduloOrigen and the matching delegate. Seleccionar then hands
 * back one article or a list through that delegate and hides the form. Closing is cancelled and
 * turned into Hide, so the instance and its state persist between uses.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Articulos;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    public partial class frmBuArticulos : Form
    {
        /// <summary>
        /// Callback for origins that take a single article. The caller must assign it before
        /// Seleccionar is used, because devolverLlamada invokes it without a null check.
        /// </summary>
        public AddItemDelegateArticulo aidRetornoLlamadaArticulo;
        /// <summary>
        /// Callback for origins that take several articles. devolverLlamadaMultiple invokes it for
        /// OFERTAS2X1 and LSTDINPRECIOS.
        /// </summary>
        public AddItemDelegateArticulos aidRetornoLlamadaArticulos;

        /// <summary>
        /// moduloOrigen in this request decides, in btnSeleccionar_Click, whether the single or the
        /// multiple callback runs.
        /// </summary>
        public clsSolicitudModulo laSolicitud = new clsSolicitudModulo();

        public frmBuArticulos()
        {
            InitializeComponent();
        }

        private void frmBUArticulos_Load(object sender, EventArgs e)
        {
            // Each of the three load stages has its own try block, so a failure in one (for
            // example the catalog query) still lets the sale options and the client load.
            try
            {
                cambiarNombres();
                cargarIconos();
                // Reads the local options before the statuses and catalogs are filled, and sets
                // cbStatus.EditValue and the Enter toggle from the file.
                opcMostrarLocales();
                cargarCatalogos();
                cargarEstatus();
                cargarDisenoGrid();
            }
            catch
            {
                MessageBox.Show("Error en la 1ra carga");
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The sale options are stored globally. The client load below reads idCliente from
                // them, so this stage must run first.
                clsGlobales.Current.s_opcionesVenta = new Ventas.clsVenta().cargarOpcionesVenta();
                if (!clsGlobales.Current.s_opcionesVenta.satisfactorio)
                {
                    MessageBox.Show("No se pudo cargar opciones de vta.");
                }
            }
            catch
            {
                MessageBox.Show("Error en la 2da carga");
            }

            try
            {
                // Loads the default client from the sale options. This fills btnPrecioCliente,
                // whose text buscar later parses as the price base.
                cargarCliente(new Clientes.clsCliente().cargarClienteId(clsGlobales.Current.s_opcionesVenta.idCliente.ToString()));
            }
            catch
            {
                MessageBox.Show("Error en la 3da carga");
            }
            clsResolucion.ajustarResolucion(this);
            txtBuscar.Focus();

            Cursor.Current = Cursors.Default;
        }


        private void cambiarNombres()
        {
            // Replaces the designer caption with the configured noun for a client.
            label2.Text = clsGlobales.Current.N_Cliente;
        }

        #region Eventos de la ventana

        private void cargarEstatus()
        {
            Cursor.Current = Cursors.WaitCursor;

            cbStatus.Properties.Items.Clear();
            int n = 0;

            try
            {
                // Adds one item per enumEstatusArticulo member, in the order Enum.GetValues
                // returns. The Description is the member name, which buscar later parses back from
                // cbStatus.Text.
                foreach (enumEstatusArticulo s in Enum.GetValues(typeof(enumEstatusArticulo)))
                {
                    ImageComboBoxItem item = new ImageComboBoxItem();
                    item.Description = s.ToString();
                    // The item value is the running position n, not the enum's underlying value.
                    // For example, the third member gets 2.
                    item.Value = n;
                    cbStatus.Properties.Items.Add(item);
                    n++;
                }

            }
            catch
            {

            }

            Cursor.Current = Cursors.Default;
        }

        private void cargarDisenoGrid()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The restored layout can carry column settings. The display formats are therefore
                // set afterwards, so the global currency and quantity masks take effect over
                // whatever the XML holds.
                gvResultados.MainView.RestoreLayoutFromXml(clsGlobales.Current.rutaArchivosEmpresa + "\\BuArts.xml");
            }
            catch
            {

            }

            try
            {
                Precio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Precio.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraMoneda;
                Existencia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Existencia.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraCantidad;
                Mínimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Mínimo.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraCantidad;
                Máximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Máximo.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraCantidad;
                Reorden.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Reorden.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraCantidad;
            }
            catch
            {

            }

            Cursor.Current = Cursors.Default;
        }

        private void guardarDisenoGrid()
        {
            try
            {
                // The layout is written to the company files folder, while the options file lives
                // in the application folder.
                gvResultados.MainView.SaveLayoutToXml(clsGlobales.Current.rutaArchivosEmpresa + "\\BuArts.xml");
            }
            catch
            {

            }
        }

        private void cargarIconos()
        {
            Cursor.Current = Cursors.WaitCursor;

            // A single try covers all icons, so the first missing file skips every assignment
            // after it.
            try
            {
                Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\articulos.ico");
                btnIdCliente.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\" + "\\IMAGENES\\" + "\\ICONOS\\" + "\\clientes.ico");
                btnNombreCliente.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\" + "\\IMAGENES\\" + "\\ICONOS\\" + "\\BUSCAR.ico");
                btnCancelar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\" + "\\IMAGENES\\" + "\\ICONOS\\" + "\\CANCELAR.ico");
                btnSeleccionar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\" + "\\IMAGENES\\" + "\\ICONOS\\" + "\\SELECCIONAR.ico");
            }
            catch
            {

            }

            Cursor.Current = Cursors.Default;
        }

        public void opcMostrarLocales()
        {
            try
            {
                //Si el archivo no existe, mostrar no guardar formato
                if (!File.Exists(clsGlobales.Current.rutaAplicacion + "\\BUArts.opn"))
                {
                    StreamWriter recreado = new StreamWriter(clsGlobales.Current.rutaAplicacion + "\\BUArts.opn");
                    recreado.WriteLine("0,0");
                    recreado.Close();
                }

                StreamReader laOpcion = new StreamReader(clsGlobales.Current.rutaAplicacion + "\\BUArts.opn");
                string paso = laOpcion.ReadToEnd();
                // The file holds "status,flag". The status text goes into cbStatus.EditValue as
                // is, and only a trimmed "1" turns on search-on-Enter. For example, "2,1" gives
                // EditValue "2" and the toggle checked.
                string[] opcion = paso.Split(',');

                cbStatus.EditValue = opcion[0];
                if (opcion[1].Trim() == "1")
                {
                    chkBuscarPresionarIntro.Checked = true;
                }
                else
                {
                    chkBuscarPresionarIntro.Checked = false;
                }
                laOpcion.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show("No se pudo abrir el archivo de opciones de BUArts. \r\n" + e1.Message);
            }
        }

        public void opcGuardarLocales()
        {
            try
            {
                StreamWriter laOpcion = new StreamWriter(clsGlobales.Current.rutaAplicacion + "\\BUArts.opn");
                if (chkBuscarPresionarIntro.Checked)
                {
                    // Writes the same "status,flag" shape that opcMostrarLocales reads. A null
                    // EditValue yields an empty status, as in ",1".
                    laOpcion.WriteLine(cbStatus.EditValue?.ToString() + ",1");
                }
                else
                {
                    laOpcion.WriteLine(cbStatus.EditValue?.ToString() + ",0");
                }
                laOpcion.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show("No se pudo guardar las opciones localmente. \r\n" + e1.Message);
            }
        }

        private void buscar()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Clears the grid before any early return, so a rejected search leaves an empty result
            // area.
            limpiarResultados();

            List<string> laListaString = new List<string>();

            if (lbCatalogos.CheckedItems.Count > 0)
            {
                for (int i = 0; i < lbCatalogos.CheckedItems.Count; i++)
                {
                    // Catalog names come from the list's strings, as filled by cargarCatalogos
                    // from the "nombre" column.
                    laListaString.Add(lbCatalogos.CheckedItems[i].ToString());
                }
            }

            // With no catalog checked and no text, nothing is queried. Either a text or at least
            // one catalog is enough to search.
            if (laListaString.Count == 0 && txtBuscar.Text == "")
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            enumPrecioBase elPrecioBase;
            try
            {
                // btnPrecioCliente.Text holds what cargarCliente wrote from precioBase. Before a
                // client loads it is "X" from the designer, or "" after limpiarCliente. Enum.Parse
                // then throws and the search stops here.
                elPrecioBase = (enumPrecioBase)Enum.Parse(typeof(enumPrecioBase), btnPrecioCliente.Text);
            }
            catch
            {
                lblResultados.Text = "Precio base inválido.";
                Cursor.Current = Cursors.Default;
                return;
            }

            enumEstatusArticulo elEstado = enumEstatusArticulo.Todos;
            try
            {
                elEstado = (enumEstatusArticulo)Enum.Parse(typeof(enumEstatusArticulo), cbStatus.Text);
            }
            catch
            {
                lblResultados.Text = "Estatus inválido.";
                Cursor.Current = Cursors.Default;
            }

            // The query gets the free text, the client's price base, the status and the checked
            // catalog names, plus two fixed flags.
            DataTable t = new clsArticulo().buscarArticulos(txtBuscar.Text, elPrecioBase, elEstado, laListaString, true, false);
            gvResultados.DataSource = t;

            // Overwrites any earlier message on the label with the row count, for example
            // "Resultados 12".
            lblResultados.Text = "Resultados " + t.Rows.Count.ToString();

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Eventos del TextBox
        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // The Down arrow moves focus from the search box into the grid, so the results can
                // be browsed with the keyboard.
                gvResultados.Focus();
            }
        }

        private void txtBuscar_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            //Quitar el texto en la búsqueda
            if (e.Button.Index == 0)
            {
                txtBuscar.Text = "";
                return;
            }

            //Hacer la búsqueda del artículo
            if (e.Button.Index == 1 && txtBuscar.Text != "")
            {
                buscar();
            }
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Any edit invalidates the shown rows, even in Enter mode where no new search follows.
            limpiarResultados();
            if (txtBuscar.Text == "")
            {
                // With an empty box both editor buttons are hidden. They reappear as soon as text
                // is typed.
                txtBuscar.Properties.Buttons[0].Visible = false;
                txtBuscar.Properties.Buttons[1].Visible = false;
                return;
            }
            else
            {
                txtBuscar.Properties.Buttons[0].Visible = true;
                txtBuscar.Properties.Buttons[1].Visible = true;
            }

            // In live mode every keystroke runs a full query.
            if (!chkBuscarPresionarIntro.Checked)
            {
                buscar();
            }
        }

        private void txtBuscar_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Buscar al presionar enter
            if (chkBuscarPresionarIntro.Checked && e.KeyChar == (char)13 && txtBuscar.Text != "")
            {
                buscar();
            }
        }
        #endregion

        private void limpiarResultados()
        {
            gvResultados.DataSource = null;
            lblResultados.Text = "";
        }

        #region Eventos de cbStatus
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the status box searches regardless of the toggle, then returns focus to the
            // text box.
            if (e.KeyChar == (char)13)
            {
                buscar();
                txtBuscar.Focus();
            }
        }

        private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiarResultados();
            // In live mode a status change searches at once. In Enter mode the results just stay
            // cleared.
            if (!chkBuscarPresionarIntro.Checked)
            {
                buscar();
                txtBuscar.Focus();
            }
        }
        #endregion

        #region Eventos de chkBuscarPresionarIntro
        private void chkBuscarPresionarIntro_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling only returns focus to the search box. The setting is read by each handler
            // when it fires.
            txtBuscar.Focus();
        }
        #endregion

        #region Eventos de lbCatalogos
        private void cargarCatalogos()
        {
            // Clearing and refilling also drops every checked state. btnLimpiarCatalogos relies on
            // this to uncheck all catalogs.
            lbCatalogos.Items.Clear();

            DataTable t = new Articulos.clsCatalogoArticulo().cargarCatalogosSimple();

            using (DataTableReader dataTableReader = new DataTableReader(t))
            {
                if (dataTableReader.HasRows)
                {
                    // The array is sized from the table's row count and filled in reader order,
                    // one name per row.
                    string[] str = new string[t.Rows.Count];
                    int i = 0;
                    while (dataTableReader.Read())
                    {
                        str[i] = dataTableReader["nombre"].ToString();
                        i++;
                    }
                    lbCatalogos.Items.AddRange(str);
                }
            }
        }

        private void lbCatalogos_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            //Buscar al chequear 
            if (!chkBuscarPresionarIntro.Checked)
            {
                buscar();
            }
        }

        private void btnLimpiarCatalogos_Click(object sender, EventArgs e)
        {
            limpiarResultados();
            cargarCatalogos();
            // After the reset no catalog is checked, so a search is only worth running when there
            // is text.
            if (!chkBuscarPresionarIntro.Checked && txtBuscar.Text != "")
            {
                buscar();
                txtBuscar.Focus();
            }
        }

        #endregion

        #region Metodos
        private void lbCatalogos_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Buscar al presionar enter
            if (e.KeyChar == (char)13)
            {
                buscar();
                txtBuscar.Focus();
            }
        }
        #endregion

        private void frmBUArticulos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options and layout are saved on every close attempt. Because the close is then
            // cancelled, this happens each time the window is dismissed this way.
            opcGuardarLocales();
            guardarDisenoGrid();

            // Cancelling the close and hiding keeps this instance alive for callers that reuse it
            // and set their delegate again.
            e.Cancel = true;

            Hide();
        }

        #region Formulario cliente

        private void btnNombreCliente_Click(object sender, EventArgs e)
        {
            // Opens the shared client search form and registers AddItemCallbackFn, so a chosen
            // client comes back here with moduloOrigen "BUARTS".
            clsGlobalesApp.frmBuClientes.aidRetornoLlamadaCliente = new AddItemDelegateCliente(AddItemCallbackFn);
            clsGlobalesApp.frmBuClientes.laSolicitud.moduloOrigen = "BUARTS";
            clsGlobalesApp.frmBuClientes.Show();
        }

        private void cargarCliente(Clientes.mdlCliente elCliente)
        {
            // A null client returns before limpiarCliente, so the previously shown client stays.
            if (elCliente == null)
            {
                return;
            }

            limpiarCliente();
            try
            {
                // The id is padded to five digits. For example, id 42 shows as "00042".
                btnIdCliente.Text = string.Format("{0:00000}", Convert.ToInt32(elCliente.idCliente));
                btnNombreCliente.Text = elCliente.nombreCompleto;
                // This text is what buscar parses into enumPrecioBase, so it must stay in a form
                // Enum.Parse accepts.
                btnPrecioCliente.Text = elCliente.precioBase.ToString();
                lblCredito.Text = elCliente.credito ? "si" : "no";
            }
            catch
            {
                MessageBox.Show("No se pudo cargar " + clsGlobales.Current.N_Cliente);
            }

        }

        private void AddItemCallbackFn(Clientes.mdlCliente elCliente)
        {
            // A newly chosen client changes the price base, so the search is rerun at once.
            cargarCliente(elCliente);
            buscar();
        }

        private void limpiarCliente()
        {
            lblCredito.Text = "";
            btnIdCliente.Text = "";
            btnNombreCliente.Text = "";
            btnPrecioCliente.Text = "";
        }

        #endregion

        #region Eventos de botones
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // OFERTAS2X1 and LSTDINPRECIOS receive a list. The other listed origins receive one
            // article. An unknown origin shows a message and the form stays open.
            switch (laSolicitud.moduloOrigen)
            {
                case "AUQR":
                    devolverLlamada();
                    break;
                case "RPTUTILIDAD":
                    devolverLlamada();
                    break;
                case "RPTHISTEXISTENCIA":
                    devolverLlamada();
                    break;
                case "PUBLICARFACEBOOK":
                    devolverLlamada();
                    break;
                case "PUBLICARWOO":
                    devolverLlamada();
                    break;
                case "OFERTAS2X1":
                    devolverLlamadaMultiple();
                    break;
                case "AGREGARINVENTARIO":
                    devolverLlamada();
                    break;
                case "AGREGARMOVIMIENTO":
                    devolverLlamada();
                    break;
                case "SINCRONIZARART":
                    devolverLlamada();
                    break;
                case "LSTDINPRECIOS":
                    devolverLlamadaMultiple();
                    break;
                case "PTOVTA":
                    devolverLlamada();
                    break;


                default:
                    MessageBox.Show("Sin procedimiento para esta llamada. " + laSolicitud.moduloOrigen);
                    break;
            }
            Cursor.Current = Cursors.Default;
        }

        private void devolverLlamada()
        {
            int[] filasSeleccionadas = gridView1.GetSelectedRows();
            mdlArticulo elArticulo = new mdlArticulo();

            // When no row is checked, the focused row is used. If the grid has no data rows,
            // nothing is returned and the form stays visible.
            if (filasSeleccionadas.Length == 0)
            {
                if (gridView1.DataRowCount == 0)
                {
                    return;
                }
                // Reads by field name from the bound table. The existencia value goes through
                // ToString before Convert.ToDecimal, so it is parsed with the current culture.
                elArticulo.codigo = gridView1.GetFocusedRowCellValue("codigo").ToString();
                elArticulo.descripcion = gridView1.GetFocusedRowCellValue("descripcion").ToString();
                elArticulo.existencia = Convert.ToDecimal(gridView1.GetFocusedRowCellValue("existencia").ToString());
                elArticulo.marca = gridView1.GetFocusedRowCellValue("marca").ToString();
                elArticulo.modelo = gridView1.GetFocusedRowCellValue("modelo").ToString();
            }
            else
            {
                // When rows are checked, only the first handle in GetSelectedRows is returned.
                elArticulo.codigo = gridView1.GetRowCellValue(filasSeleccionadas[0], gridView1.Columns["codigo"]).ToString();
                elArticulo.descripcion = gridView1.GetRowCellValue(filasSeleccionadas[0], gridView1.Columns["descripcion"]).ToString();
                elArticulo.existencia = Convert.ToDecimal(gridView1.GetRowCellValue(filasSeleccionadas[0], gridView1.Columns["existencia"]).ToString());
                elArticulo.marca = gridView1.GetRowCellValue(filasSeleccionadas[0], gridView1.Columns["marca"]).ToString();
                elArticulo.modelo = gridView1.GetRowCellValue(filasSeleccionadas[0], gridView1.Columns["modelo"]).ToString();

            }

            // The delegate is called before Hide, so the receiver runs while this form is still
            // shown.
            aidRetornoLlamadaArticulo(elArticulo);
            Hide();
        }

        private void devolverLlamadaMultiple()
        {
            int[] filasSeleccionadas = gridView1.GetSelectedRows();
            List<mdlArticulo> listaArticulos = new List<mdlArticulo>();

            // As in devolverLlamada, with nothing checked the focused row becomes a one-item list,
            // and an empty grid returns without a callback.
            if (filasSeleccionadas.Length == 0)
            {
                if (gridView1.DataRowCount == 0)
                {
                    return;
                }
                mdlArticulo elArticulo = new mdlArticulo();
                elArticulo.codigo = gridView1.GetFocusedRowCellValue("codigo").ToString();
                elArticulo.descripcion = gridView1.GetFocusedRowCellValue("descripcion").ToString();
                elArticulo.existencia = Convert.ToDecimal(gridView1.GetFocusedRowCellValue("existencia").ToString());
                listaArticulos.Add(elArticulo);
            }
            else
            {
                // Each checked row becomes one article. Only codigo, descripcion and existencia
                // are copied into it.
                for (int i = 0; i < filasSeleccionadas.Length; i++)
                {
                    mdlArticulo elArticulo = new mdlArticulo();
                    elArticulo.codigo = gridView1.GetRowCellValue(filasSeleccionadas[i], gridView1.Columns["codigo"]).ToString();
                    elArticulo.descripcion = gridView1.GetRowCellValue(filasSeleccionadas[i], gridView1.Columns["descripcion"]).ToString();
                    elArticulo.existencia = Convert.ToDecimal(gridView1.GetRowCellValue(filasSeleccionadas[i], gridView1.Columns["existencia"]).ToString());
                    listaArticulos.Add(elArticulo);
                }
            }

            // The list keeps the order of GetSelectedRows, and the form hides after the callback
            // returns.
            aidRetornoLlamadaArticulos(listaArticulos);
            Hide();
        }
        #endregion

        private void chkDobleClick_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Pintar color de fila
            // Es muy importante poner e.HighPriority=true, indicando prioridad alta, pues
            // si no, se verá sobreescrito con el color azul de fila seleccionada
            int laEx = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "existencia"));
            // The three values are converted with Convert.ToInt32, which rounds decimals to the
            // nearest integer.
            int elMinimo = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "minimo"));
            int elMaximo = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "maximo"));
            // The colors are checked in order. For example, with minimo 10 and maximo 20: stock -1
            // is red, 0 is gray, 5 is yellow, 15 is dark green, and 20 or more is blue.
            if (laEx < 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            else if (laEx == 0)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
            else if (laEx < elMinimo)
            {
                e.Appearance.ForeColor = Color.Yellow;
            }
            else if (laEx < elMaximo)
            {
                e.Appearance.ForeColor = Color.DarkGreen;
            }
            else if (laEx >= elMaximo)
            {
                e.Appearance.ForeColor = Color.Blue;
            }
            e.HighPriority = true;
        }

        private void btnPrecioCliente_Click(object sender, EventArgs e)
        {

        }

        private void gvResultados_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter in the grid acts as the Seleccionar button. Null arguments are passed
                // because that handler does not read them.
                btnSeleccionar_Click(null, null);
            }
        }
    }
}

/*
 * Runs a price-list editor window for "dynamic" price lists. It shows one panel at a time over the
 * same spot: the lists, a name editor for new or renamed lists, a list's articles in a grid, a
 * list's clients, or a price entry screen. Every switch first calls ocultarPanels and then shows
 * exactly one panel. The current list id and name travel between panels as the text of
 * lblIdLista/lblNombreListaEnArts and lblIdListaEnClientes/lblNombreListaEnClientes. Label texts
 * also carry the mode: lblOperaciónLista decides create versus rename, and lblOperacionPrecio
 * decides insert versus update. All reads and writes go through clsLstDinPrecios, and article or
 * client picks come back from the shared search forms through the AddItemCallbackFn overloads.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Telnevo.Articulos;
using Telnevo.Clientes;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Icon = System.Drawing.Icon;

#endregion

namespace Telnevo.Forms
{
  public class frmEdLstDinPrecios : Form
  {
    /// <summary>
    /// Article shown on the price panel. cargarPrecio sets it, and btnAceptarPrecio writes the
    /// typed price into its precioE before saving it to the list.
    /// </summary>
    private mdlArticulo elArticulo;

    private int artSeleccionado;

    private IContainer components;

    private Label lblSumaLista;

    private ListView lvListasDinamicas;

    private ColumnHeader colNombre;

    private ColumnHeader colId;

    private Label label2;

    /// <summary>
    /// The five panels are stacked at (0,0) by ajustarForma, so whichever panel is Visible is the
    /// only screen the user sees.
    /// </summary>
    private Panel pnlListas;

    private Button btnEditarArts;

    private Button btnEliminarLista;

    private Button btnAgregarLista;

    private Panel pnlNuevaLista;

    private Label label3;

    private Button btnCancelarNueva;

    private Button btnGuardarNuevaLista;

    /// <summary>
    /// In rename mode the Tag holds the selected list's id text, such as "007".
    /// btnGuardarNuevaLista converts it back to an int.
    /// </summary>
    private TextBox txtNombreLista;

    private Label label6;

    private Panel pnlArts;

    private Button btnEditarPrecio;

    private Button btnBorrarArt;

    private Label lblSumaArts;

    private Label label4;

    private Panel pnlCLientes;

    private Button btnBorrarCte;

    private Button btnBuscarCte;

    private Label lblSumaClientes;

    private ListView lvClientes;

    private ColumnHeader colNombreCliente;

    private ColumnHeader colIdCliente;

    private Label label7;

    /// <summary>
    /// Status line for errors and confirmations. When nothing else needs saying it shows
    /// clsGlobales.citaBiblica.obtenerCita(), and clicking it fetches another.
    /// </summary>
    private Label lblBitacora;

    private Button btnEditarCtes;

    private Panel pnlPrecio;

    private TextBox txtPrecio;

    private Label label1;

    private Button btnCancelarPrecio;

    private Button btnAceptarPrecio;

    private Label label5;

    /// <summary>
    /// Id of the list whose articles are shown. Every article insert, update, delete and export
    /// reads it from this text.
    /// </summary>
    private Label lblIdLista;

    private Label lblNombreListaEnArts;

    private Label lblCodigoArt;

    private Label lblDescripcionArt;

    private Button btnBuscarArt;

    /// <summary>
    /// Set to "Nuevo" for articles just picked from search. Any other text makes btnAceptarPrecio
    /// update an existing row instead of inserting one.
    /// </summary>
    private Label lblOperacionPrecio;

    private Label label12;

    private Button btnPrecioE;

    private Label label11;

    private Button btnPrecioD;

    private Label label10;

    private Button btnPrecioC;

    private Label label9;

    private Button btnPrecioB;

    private Label label8;

    private Button btnPrecioA;

    private Label lblNombreListaEnClientes;

    /// <summary>
    /// Id of the list whose clients are shown. Client insert and delete use this text, not
    /// lblIdLista.
    /// </summary>
    private Label lblIdListaEnClientes;

    private Button btnCerrar;

    private Button btnIrLstArts;

    private Button btnIrLstCtes;

    private Button btnEditarCtesEnArts;

    private Button btnEditarArtsEnCtes;

    private Button btnExportarExcel;

    private Label label14;

    private Label label13;

    /// <summary>
    /// "Nueva" makes btnGuardarNuevaLista create a list. btnModificarLista sets it to "Modificar",
    /// which renames the list whose id is in txtNombreLista.Tag.
    /// </summary>
    private Label lblOperaciónLista;

    private Button btnModificarLista;
    /// <summary>
    /// Grid of the current list's articles, bound directly to the DataTable from
    /// cargarArticulosLista. Its price column can be edited in place and is saved by
    /// gridView1_CellValueChanged.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gvResultados;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
    private DevExpress.XtraGrid.Columns.GridColumn colDescripcio;
    private DevExpress.XtraGrid.Columns.GridColumn colPreci;

    public frmEdLstDinPrecios()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Wired to btnAgregarLista's Click in InitializeComponent. It needs access level 2 or more,
    /// then opens the name panel in create mode.
    /// </summary>
    private void btnMultiplicar_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 2)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
        return;
      }

      this.ocultarPanels();
      this.lblOperaciónLista.Text = "Nueva";
      this.pnlNuevaLista.Visible = true;
      this.txtNombreLista.Focus();
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
    }

    /// <summary>
    /// The order matters. ajustarForma stacks and hides the panels before cargarListas shows the
    /// lists panel. The saved grid layout is restored before prepararEdicion hooks the price editor
    /// onto the "precio" column.
    /// </summary>
    private void frmEdLstDinPrecios_Load(object sender, EventArgs e)
    {
      this.ajustarForma();
      this.cambiarNombres();
      this.cargarIconos();
      this.cargarListas();
      this.cargarTooltips();
      clsResolucion.ajustarResolucion(this);
      this.cargarDisenoGrid();
      this.prepararEdicion();
    }

    /// <summary>
    /// Gives the "precio" column a spin editor through CustomRowCellEdit, and ShowAlways keeps its
    /// buttons visible even when the cell is not focused. Columns["precio"] looks the column up by
    /// field name, so renaming colPreci's FieldName breaks this line.
    /// </summary>
    private void prepararEdicion()
    {

      DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
      DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit calc = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
      this.gvResultados.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { spinEdit, calc });
      this.gridView1
        .Columns["precio"].ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
      this.gridView1.CustomRowCellEdit += delegate (object sender, CustomRowCellEditEventArgs e) {
        if (e.Column.FieldName == "precio")
        {
          e.RepositoryItem = spinEdit;
        }
      };
    }

    /// <summary>
    /// Article and client nouns in the tips come from clsGlobales.Current, so the wording follows
    /// the installation's configured names.
    /// </summary>
    private void cargarTooltips()
    {
      ToolTip toolTip1 = new ToolTip();
      toolTip1.SetToolTip(this.btnIrLstArts, "Ir a lista de precios");
      toolTip1.SetToolTip(this.btnIrLstCtes, "Ir a lista de precios");
      toolTip1.SetToolTip(this.btnEditarPrecio, "Editar precio");
      toolTip1.SetToolTip(this.btnExportarExcel, "Exportar lista " + clsGlobales.Current.N_Articulos + " a excel");
      toolTip1.SetToolTip(this.btnEliminarLista, "Eliminar lista de precios");
      toolTip1.SetToolTip(this.btnBorrarArt, "Eliminar " + clsGlobales.Current.N_Articulo);
      toolTip1.SetToolTip(this.btnBorrarCte, "Eliminar " + clsGlobales.Current.N_Cliente);
      toolTip1.SetToolTip(this.btnBuscarArt, "Buscar " + clsGlobales.Current.N_Articulo + " para agregar a lista");
      toolTip1.SetToolTip(this.btnBuscarCte, "Buscar " + clsGlobales.Current.N_Cliente + " para agregar a lista");
      toolTip1.SetToolTip(this.btnEditarArts, "Cargar lista de  " + clsGlobales.Current.N_Articulos);
      toolTip1.SetToolTip(this.btnEditarCtes, "Cargar lista de  " + clsGlobales.Current.N_Clientes);
      toolTip1.SetToolTip(this.lblIdLista, "Identificador de lista de precios");
      toolTip1.SetToolTip(this.lblNombreListaEnArts, "Nombre de lista de precios");
      toolTip1.SetToolTip(this.lblIdListaEnClientes, "Identificador de lista de precios");
      toolTip1.SetToolTip(this.lblNombreListaEnClientes, "Nombre de lista de precios");
    }

    /// <summary>
    /// The designer spreads the panels over a 1629x864 client area so each can be edited. At run
    /// time they all move to (0,0) and the window shrinks to 510x454, which fits a single panel
    /// plus the status line below it.
    /// </summary>
    private void ajustarForma()
    {
      this.ocultarPanels();
      Point loc = new Point(0, 0);
      this.pnlArts.Location = loc;
      this.pnlCLientes.Location = loc;
      this.pnlListas.Location = loc;
      this.pnlNuevaLista.Location = loc;
      this.pnlPrecio.Location = loc;
      this.Size = new Size(510, 454);
    }

    private void cambiarNombres()
    {
      this.label4.Text = "Lista de " + clsGlobales.Current.N_Articulos;
      this.label7.Text = "Lista de " + clsGlobales.Current.N_Clientes;
    }

    /// <summary>
    /// All images load inside one try. If one file is missing, the buttons after it keep no image,
    /// and the form still opens because the error is discarded.
    /// </summary>
    private void cargarIconos()
    {
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        base.Icon = new Icon(clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
        this.btnCancelarNueva.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\CANCELAR.ico");
        this.btnGuardarNuevaLista.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\guardar.ico");
        this.btnModificarLista.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\modificar.ico");
        this.btnEliminarLista.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\eliminar.ico");
        this.btnEditarArts.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\articulos.ico");
        this.btnEditarCtes.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\clientes.ico");
        this.btnEditarPrecio.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\modificar.ico");
        this.btnBuscarArt.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\buscar.ico");
        this.btnBorrarArt.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\eliminar.ico");
        this.btnBuscarCte.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\buscar.ico");
        this.btnBorrarCte.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\eliminar.ico");
        this.btnEditarArtsEnCtes.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\articulos.ico");
        this.btnEditarCtesEnArts.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\clientes.ico");
        this.btnExportarExcel.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "\\\\IMAGENES\\\\ICONOS\\\\excel.ico");
      }
      catch
      {
      }

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Rebuilds the lists panel. Without permisoArticulos it only writes a message and leaves the
    /// panels as they were, which at load means none is visible.
    /// </summary>
    private void cargarListas()
    {
      if (!clsGlobales.Current.s_Usuario.permisoArticulos)
      {
        this.lblBitacora.Text = "Usuario sin permiso para accesar este módulo.";
        Console.Beep();
        return;
      }
      this.lblSumaLista.Text = "";
      this.lvListasDinamicas.Items.Clear();
      this.ocultarPanels();
      DataTable dataTable = new clsLstDinPrecios().cargarListas();
      if (dataTable.Rows.Count != 0)
      {
        using (DataTableReader reader = new DataTableReader(dataTable))
        {
          while (reader.Read())
          {
            ListViewItem value = new ListViewItem
            {
              Text = reader["nombre"].ToString()
            };
            // The id is padded to three digits: 7 becomes "007", while 1234 stays "1234". This
            // padded text is what later reaches cargarArticulos, cargarClientes, eliminarLista and
            // the rename Tag.
            value.SubItems.Add(Convert.ToInt32(reader["id"]).ToString("000"));
            this.lvListasDinamicas.Items.Add(value);
          }
        }
      }
      // Runs even when the table is empty, so an empty result shows "0 registro(s)." with the
      // lists panel still visible.
      this.lblSumaLista.Text = dataTable.Rows.Count + " registro(s).";
      this.pnlListas.Visible = true;
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
      this.lvListasDinamicas.Focus();
    }

    private void ocultarPanels()
    {
      this.pnlArts.Visible = false;
      this.pnlCLientes.Visible = false;
      this.pnlListas.Visible = false;
      this.pnlNuevaLista.Visible = false;
      this.pnlPrecio.Visible = false;
    }

    /// <summary>
    /// Also reached by pressing Enter in txtNombreLista. The message returned by clsLstDinPrecios
    /// is shown whether the save fails or succeeds.
    /// </summary>
    private void btnGuardarNuevaLista_Click(object sender, EventArgs e)
    {
      string message;
      if (this.lblOperaciónLista.Text == "Nueva")
      {
        if (!new clsLstDinPrecios().nuevoLstDinPrecios(this.txtNombreLista.Text, out var idLista, out message))
        {
          this.lblBitacora.Text = message;
          Console.Beep();
          return;
        }
        this.ocultarPanels();
        this.lblBitacora.Text = message;
        // After creating a list, it goes straight to the new list's articles panel. The id comes
        // from the out parameter without padding, so list 7 shows as "7" here, not "007".
        this.cargarArticulos(idLista.ToString(), this.txtNombreLista.Text);
      }
      else
      {
        // Rename path. The Tag text "007" converts to 7. On success it returns to the refreshed
        // lists panel instead of the articles panel.
        if (!new clsLstDinPrecios().modificarLstDinPrecios(this.txtNombreLista.Text, Convert.ToInt32(this.txtNombreLista.Tag), out message))
        {
          this.lblBitacora.Text = message;
          Console.Beep();
          return;
        }
        this.ocultarPanels();
        this.lblBitacora.Text = message;
        this.cargarListas();
      }
    }

    /// <summary>
    /// This and the next three handlers pass the form handle to clsResolucion.arrastrarFormulario
    /// on a left-button press over a panel's background. Other buttons are ignored.
    /// </summary>
    private void pnlListas_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        clsResolucion.arrastrarFormulario(base.Handle);
      }
    }

    private void pnlNuevaLista_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        clsResolucion.arrastrarFormulario(base.Handle);
      }
    }

    private void pnlArts_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        clsResolucion.arrastrarFormulario(base.Handle);
      }
    }

    private void pnlCLientes_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        clsResolucion.arrastrarFormulario(base.Handle);
      }
    }

    /// <summary>
    /// Also triggered by Enter or a double-click on the lists view. The view is single-select, so
    /// SelectedItems[0] is the only selection; SubItems[1] is its padded id and Text is its name.
    /// </summary>
    private void btnEditarArts_Click(object sender, EventArgs e)
    {
      if (this.lvListasDinamicas.SelectedItems.Count == 0)
      {
        this.lblBitacora.Text = "Seleccione lista e intente de nuevo.";
        Console.Beep();
      }
      else
      {
        this.cargarArticulos(this.lvListasDinamicas.SelectedItems[0].SubItems[1].Text, this.lvListasDinamicas.SelectedItems[0].Text);
      }
    }

    /// <summary>
    /// Every entry point to the articles panel goes through here: opening a list, creating one,
    /// saving or cancelling a price, deleting an article, and switching over from clients. It
    /// clears the grid first, so a null or empty table leaves an empty grid with "0 registro(s).".
    /// </summary>
    private void cargarArticulos(string idLista, string nombreLista)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.lblIdLista.Text = "";
      this.lblNombreListaEnArts.Text = "";
      this.lblSumaArts.Text = "0 registro(s).";
      this.gvResultados.DataSource = null;
      this.ocultarPanels();
      DataTable dataTable = new clsLstDinPrecios().cargarArticulosLista(idLista);
      if (dataTable != null && dataTable.Rows.Count != 0)
      {
        this.gvResultados.DataSource = dataTable;
        this.lblSumaArts.Text = dataTable.Rows.Count + " registro(s).";
      }

      // The id and name are stored after loading, so the next article operation in this panel
      // targets this list.
      this.lblIdLista.Text = idLista;
      this.lblNombreListaEnArts.Text = nombreLista;
      this.pnlArts.Visible = true;
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
      this.gvResultados.Focus();
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Adding articles needs access level 2 or more and permisoModificarPrecio. The search form is
    /// shared through clsGlobalesApp and reports its selection back through AddItemCallbackFn.
    /// </summary>
    private void btnBuscarArt_Click(object sender, EventArgs e)
    {
      try
      {
        if (clsGlobales.Current.s_Usuario.nivelAcceso < 2)
        {
          this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
          Console.Beep();
          return;
        }
        if (!clsGlobales.Current.s_Usuario.permisoModificarPrecio)
        {
          this.lblBitacora.Text = "Usuario sin permiso para esta operación";
          Console.Beep();
          return;
        }
      }
      catch
      {
        MessageBox.Show("No se pudo validar permisos de usuario.");
      }
      clsGlobalesApp.frmBUArts.laSolicitud.moduloOrigen = "LSTDINPRECIOS";
      clsGlobalesApp.frmBUArts.aidRetornoLlamadaArticulos = this.AddItemCallbackFn;
      clsGlobalesApp.frmBUArts.Show();
    }

    /// <summary>
    /// Receives articles picked in the search form. Null or empty input only shows "Sin
    /// registros.".
    /// </summary>
    private void AddItemCallbackFn(List<mdlArticulo> losArts)
    {
      if (losArts == null)
      {
        this.lblBitacora.Text = "Sin registros.";
        Console.Beep();
      }
      else if (losArts.Count == 0)
      {
        this.lblBitacora.Text = "Sin registros.";
        Console.Beep();
      }
      else if (losArts.Count == 1)
      {
        // A single article opens the price panel in "Nuevo" mode so the user can type the price.
        // If the article is already in the list, the panel is not opened.
        if (new clsLstDinPrecios().existeArticuloLst(losArts[0].codigo, this.lblIdLista.Text))
        {
          this.lblBitacora.Text = "Ya existe código " + losArts[0].codigo + " en lista.";
          MessageBox.Show(this.lblBitacora.Text);
          return;
        }
        this.cargarPrecio(losArts[0].codigo, "", "Nuevo");
      }
      else
      {
        // With several articles there is no user entry. Each one is loaded into the price panel
        // and saved at once by btnAceptarPrecio_Click, using the price cargarPrecio put in
        // txtPrecio. Duplicates are reported one message box at a time and skipped.
        foreach (mdlArticulo losArt in losArts)
        {
          if (new clsLstDinPrecios().existeArticuloLst(losArt.codigo, this.lblIdLista.Text))
          {
            this.lblBitacora.Text = "Ya existe código " + losArt.codigo + " en lista.";
            MessageBox.Show(this.lblBitacora.Text);
            continue;
          }
          this.cargarPrecio(losArt.codigo, "", "Nuevo");
          this.btnAceptarPrecio_Click(null, null);
        }
      }
    }

    private void lblBitacora_Click(object sender, EventArgs e)
    {
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
    }

    private void pnlListas_Paint(object sender, PaintEventArgs e)
    {
    }

    private void label8_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Parses txtPrecio with NumberStyles.Currency in the current culture, so "$1,250.50" becomes
    /// 1250.50 under an en-US culture. Text that cannot be parsed stops here with "Error de
    /// monto.".
    /// </summary>
    private void btnAceptarPrecio_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.txtPrecio.Focus();
      try
      {
        this.elArticulo.precioE = decimal.Parse(this.txtPrecio.Text, NumberStyles.Currency);
      }
      catch
      {
        this.lblBitacora.Text = "Error de monto.";
        Console.Beep();
        Cursor.Current = Cursors.Default;
        return;
      }
      // Zero is accepted; only negative amounts are rejected.
      if (this.elArticulo.precioE < 0m)
      {
        this.lblBitacora.Text = "Monto debe ser mayor o igual a cero.";
        Console.Beep();
        Cursor.Current = Cursors.Default;
        return;
      }
      // An insert failure also shows a message box, while an update failure only writes to the
      // status line. In both cases the price panel stays open for another try.
      if (this.lblOperacionPrecio.Text == "Nuevo")
      {
        if (!new clsLstDinPrecios().insertarArticulo(this.lblIdLista.Text, this.elArticulo, out var message))
        {
          this.lblBitacora.Text = message;
          MessageBox.Show(message);
          Cursor.Current = Cursors.Default;
          return;
        }
      }
      else if (!new clsLstDinPrecios().modificarArticulo(this.lblIdLista.Text, this.elArticulo, out var message2))
      {
        this.lblBitacora.Text = message2;
        Cursor.Current = Cursors.Default;
        return;
      }
      // Reloading the articles hides the price panel and shows the saved price in the grid.
      this.cargarArticulos(this.lblIdLista.Text, this.lblNombreListaEnArts.Text);
      Cursor.Current = Cursors.Default;
    }

    private void btnCancelarPrecio_Click(object sender, EventArgs e)
    {
      this.cargarArticulos(this.lblIdLista.Text, this.lblNombreListaEnArts.Text);
    }

    /// <summary>
    /// Fetches the article by code through clsArticulo, then hands it to the overload below. An
    /// empty precio keeps the precioModifica value that came back with the article. A non-empty
    /// precio is parsed as currency and replaces it.
    /// </summary>
    private bool cargarPrecio(string codigoArt, string precio, string operacion)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.elArticulo = new clsArticulo().obtenerArticulo(codigoArt, "");
      if (this.elArticulo == null)
      {
        this.lblBitacora.Text = "Registro vacío.";
        Cursor.Current = Cursors.Default;
        return false;
      }
      if (!this.elArticulo.satisfactorio)
      {
        this.lblBitacora.Text = this.elArticulo.msgRespuesta;
        Cursor.Current = Cursors.Default;
        return false;
      }
      if (precio != "")
      {
        this.elArticulo.precioModifica = decimal.Parse(precio, NumberStyles.Currency);
      }
      Cursor.Current = Cursors.Default;
      return this.cargarPrecio(this.elArticulo, operacion);
    }

    /// <summary>
    /// Fills the price panel from elArt. txtPrecio starts with precioModifica formatted by
    /// clsUtilerias.fMoneda, and the five buttons show precios A to E. A null article, or one whose
    /// satisfactorio flag is false, returns false and leaves the current panel showing.
    /// </summary>
    private bool cargarPrecio(mdlArticulo elArt, string operacion)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.elArticulo = elArt;
      if (this.elArticulo == null)
      {
        this.lblBitacora.Text = "Registro vacío.";
        Cursor.Current = Cursors.Default;
        return false;
      }
      if (!this.elArticulo.satisfactorio)
      {
        this.lblBitacora.Text = this.elArticulo.msgRespuesta;
        Cursor.Current = Cursors.Default;
        return false;
      }
      this.lblCodigoArt.Text = "";
      this.lblDescripcionArt.Text = "";
      this.txtPrecio.Text = "";
      this.ocultarPanels();
      this.lblCodigoArt.Text = this.elArticulo.codigo;
      this.lblDescripcionArt.Text = this.elArticulo.descripcion;
      this.txtPrecio.Text = clsUtilerias.fMoneda(this.elArticulo.precioModifica);
      this.lblOperacionPrecio.Text = operacion;
      this.btnPrecioA.Text = clsUtilerias.fMoneda(elArt.precioA);
      this.btnPrecioB.Text = clsUtilerias.fMoneda(elArt.precioB);
      this.btnPrecioC.Text = clsUtilerias.fMoneda(elArt.precioC);
      this.btnPrecioD.Text = clsUtilerias.fMoneda(elArt.precioD);
      this.btnPrecioE.Text = clsUtilerias.fMoneda(elArt.precioE);
      this.pnlPrecio.Visible = true;
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
      this.txtPrecio.Focus();
      Cursor.Current = Cursors.Default;
      return true;
    }

    private void lvArticulos_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        this.btnEditarPrecio_Click(null, null);
      }
    }

    private void btnEditarPrecio_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
      }
      else if (!clsGlobales.Current.s_Usuario.permisoModificarPrecio)
      {
        this.lblBitacora.Text = "Usuario sin permiso para esta operación";
        Console.Beep();
      }
    }

    private void lvArticulos_DoubleClick(object sender, EventArgs e)
    {
      this.btnEditarPrecio_Click(null, null);
    }

    private void lvListasDinamicas_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        this.btnEditarArts_Click(null, null);
      }
    }

    private void lvListasDinamicas_DoubleClick(object sender, EventArgs e)
    {
      this.btnEditarArts_Click(null, null);
    }

    private void lblNombreListaEnArts_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    private void lblIdLista_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    /// <summary>
    /// Enter saves and Escape cancels the price, and both end on the articles panel.
    /// </summary>
    private void txtPrecio_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        this.btnAceptarPrecio_Click(null, null);
      }
      else if (e.KeyCode == Keys.Escape)
      {
        this.btnCancelarPrecio_Click(null, null);
      }
    }

    /// <summary>
    /// Each of the five price buttons only copies its own formatted text into txtPrecio. Nothing is
    /// saved until Guardar or Enter, which then parses that text as currency.
    /// </summary>
    private void btnPrecioA_Click(object sender, EventArgs e)
    {
      this.txtPrecio.Text = this.btnPrecioA.Text;
    }

    private void btnPrecioE_Click(object sender, EventArgs e)
    {
      this.txtPrecio.Text = this.btnPrecioE.Text;
    }

    private void btnPrecioD_Click(object sender, EventArgs e)
    {
      this.txtPrecio.Text = this.btnPrecioD.Text;
    }

    private void btnPrecioC_Click(object sender, EventArgs e)
    {
      this.txtPrecio.Text = this.btnPrecioC.Text;
    }

    private void btnPrecioB_Click(object sender, EventArgs e)
    {
      this.txtPrecio.Text = this.btnPrecioB.Text;
    }

    private void lvListasDinamicas_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Clicking the list id or name on the clients panel returns to the lists panel, the same as
    /// btnIrLstCtes.
    /// </summary>
    private void lblNombreListaEnClientes_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    private void lblIdListaEnClientes_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    /// <summary>
    /// Also reached from btnEditarCtesEnArts with the articles panel's id and name, so both panels
    /// can be used for the same list.
    /// </summary>
    private void btnEditarCtes_Click(object sender, EventArgs e)
    {
      if (this.lvListasDinamicas.SelectedItems.Count == 0)
      {
        this.lblBitacora.Text = "Seleccione lista e intente de nuevo.";
        Console.Beep();
      }
      else
      {
        this.cargarClientes(this.lvListasDinamicas.SelectedItems[0].SubItems[1].Text, this.lvListasDinamicas.SelectedItems[0].Text);
      }
    }

    private void cargarClientes(string idLista, string nombreLista)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.lblIdListaEnClientes.Text = "";
      this.lblNombreListaEnClientes.Text = "";
      this.lblSumaClientes.Text = "0 registro(s).";
      this.lvClientes.Items.Clear();
      this.ocultarPanels();
      DataTable dataTable = new clsLstDinPrecios().cargarClientes(idLista);
      if (dataTable != null && dataTable.Rows.Count != 0)
      {
        using (DataTableReader reader = new DataTableReader(dataTable))
        {
          while (reader.Read())
          {
            ListViewItem value = new ListViewItem
            {
              Text = reader["nombre"].ToString()
            };
            // Client ids are padded to five digits: 42 becomes "00042". btnBorrarCte sends this
            // padded text to eliminarClienteLista.
            value.SubItems.Add(Convert.ToInt32(reader["id"]).ToString("00000"));
            this.lvClientes.Items.Add(value);
          }
        }
        // The count is only updated when rows came back, so an empty or null table keeps the "0
        // registro(s)." set above.
        this.lblSumaClientes.Text = dataTable.Rows.Count + " registro(s).";
      }
      this.lblIdListaEnClientes.Text = idLista;
      this.lblNombreListaEnClientes.Text = nombreLista;
      this.pnlCLientes.Visible = true;
      this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
      this.lvClientes.Focus();
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Deleting a list needs access level 4 or more and a selected list. The confirmation defaults
    /// to No (Button2), so pressing Enter in the dialog cancels.
    /// </summary>
    private void btnEliminarLista_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
      }
      else if (this.lvListasDinamicas.SelectedItems.Count == 0)
      {
        this.lblBitacora.Text = "Seleccione lista e intente de nuevo.";
        Console.Beep();
      }
      else
      {
        if (MessageBox.Show("¿Está seguro de eliminar  registro " + this.lvListasDinamicas.SelectedItems[0].SubItems[1].Text + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
          return;
        }
        if (!new clsLstDinPrecios().eliminarLista(this.lvListasDinamicas.SelectedItems[0].SubItems[1].Text))
        {
          this.lblBitacora.Text = "No se pudo eliminar lista dinamica.";
          Console.Beep();
        }
        else
        {
          this.cargarListas();
          this.lblBitacora.Text = "Se ha eliminado lista dinamica.";
        }
      }
    }

    /// <summary>
    /// Deleting an article needs access level 4. When no rows are selected, the code is read from
    /// the focused row, and when several are selected, only the first is deleted.
    /// </summary>
    private void btnBorrarArt_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
      }
      else if (this.gvResultados.Views[0].DataRowCount == 0)
      {
        this.lblBitacora.Text = "Seleccione " + clsGlobales.Current.N_Articulo + " e intente de nuevo.";
        Console.Beep();
      }
      else
      {
        int[] selectedRows = this.gridView1.GetSelectedRows();
        string text = "";
        if (selectedRows.Length == 0)
        {
          text = this.gridView1.GetFocusedRowCellValue("codigoArt").ToString();
        }
        else
        {
          text = this.gridView1.GetRowCellValue(selectedRows[0], this.gridView1.Columns["codigoArt"])
            .ToString();
        }
        if (MessageBox.Show("¿Está seguro de eliminar  registro " + text + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
          return;
        }
        // The article is removed by list id and article code, then the grid is reloaded so the row
        // disappears.
        if (!new clsLstDinPrecios().eliminarArticuloLista(this.lblIdLista.Text, text))
        {
          this.lblBitacora.Text = "No se pudo eliminar " + clsGlobales.Current.N_Articulo;
          Console.Beep();
        }
        else
        {
          this.cargarArticulos(this.lblIdLista.Text, this.lblNombreListaEnArts.Text);
          this.lblBitacora.Text = "Se ha eliminado " + clsGlobales.Current.N_Articulo;
        }
      }
    }

    /// <summary>
    /// Needs access level 2 and permisoModificarPrecio. The assignment resolves to the mdlCliente
    /// overload of AddItemCallbackFn, which matches the client search form's callback type.
    /// </summary>
    private void btnBuscarCte_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 2)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
        return;
      }
      if (!clsGlobales.Current.s_Usuario.permisoModificarPrecio)
      {
        this.lblBitacora.Text = "Usuario sin permiso para esta operación";
        Console.Beep();
        return;
      }
      clsGlobalesApp.frmBuClientes.laSolicitud.moduloOrigen = "LSTDINPRECIOS";
      clsGlobalesApp.frmBuClientes.aidRetornoLlamadaCliente = this.AddItemCallbackFn;
      clsGlobalesApp.frmBuClientes.Show();
    }

    /// <summary>
    /// Only a numeric idCliente is inserted. The clients view is reloaded afterwards whatever
    /// insertarCliente returned, so it shows what is actually stored.
    /// </summary>
    private void AddItemCallbackFn(mdlCliente elCliente)
    {
      if (clsUtilerias.esNumerico(elCliente.idCliente))
      {
        new clsLstDinPrecios().insertarCliente(this.lblIdListaEnClientes.Text, elCliente.idCliente);
        this.cargarClientes(this.lblIdListaEnClientes.Text, this.lblNombreListaEnClientes.Text);
      }
    }

    /// <summary>
    /// Needs access level 4 and permisoModificarPrecio, plus a selected client. The confirmation
    /// defaults to No.
    /// </summary>
    private void btnBorrarCte_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 4)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
        return;
      }
      if (!clsGlobales.Current.s_Usuario.permisoModificarPrecio)
      {
        this.lblBitacora.Text = "Usuario sin permiso para esta operación";
        Console.Beep();
        return;
      }
      if (this.lvClientes.SelectedItems.Count == 0)
      {
        this.lblBitacora.Text = "Seleccione " + clsGlobales.Current.N_Cliente + " e intente de nuevo.";
        Console.Beep();
        return;
      }
      if (MessageBox.Show("¿Está seguro de eliminar  registro " + this.lvClientes.SelectedItems[0].SubItems[1].Text + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
      {
        return;
      }
      if (!new clsLstDinPrecios().eliminarClienteLista(this.lblIdListaEnClientes.Text, this.lvClientes.SelectedItems[0].SubItems[1].Text))
      {
        Console.Beep();
        this.lblBitacora.Text = "No se pudo eliminar " + clsGlobales.Current.N_Cliente;
      }
      else
      {
        this.cargarClientes(this.lblIdListaEnClientes.Text, this.lblNombreListaEnClientes.Text);
        this.lblBitacora.Text = "Se ha eliminado " + clsGlobales.Current.N_Cliente;
      }
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnIrLstArts_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    private void btnIrLstCtes_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    /// <summary>
    /// Switches to the clients panel for the list open in the articles panel, carrying its id and
    /// name across.
    /// </summary>
    private void btnEditarCtesEnArts_Click(object sender, EventArgs e)
    {
      this.cargarClientes(this.lblIdLista.Text, this.lblNombreListaEnArts.Text);
    }

    /// <summary>
    /// The reverse of the handler above: it opens the articles of the list shown in the clients
    /// panel.
    /// </summary>
    private void btnEditarArtsEnCtes_Click(object sender, EventArgs e)
    {
      this.cargarArticulos(this.lblIdListaEnClientes.Text, this.lblNombreListaEnClientes.Text);
    }

    /// <summary>
    /// Escape returns to the lists panel without saving, and Enter saves in whichever mode
    /// lblOperaciónLista holds.
    /// </summary>
    private void txtNombreLista_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        this.btnCancelarNueva_Click(null, null);
      }
      else if (e.KeyCode == Keys.Return)
      {
        this.btnGuardarNuevaLista_Click(null, null);
      }
    }

    private void btnCancelarNueva_Click(object sender, EventArgs e)
    {
      this.cargarListas();
    }

    /// <summary>
    /// Writes the current list to rptLstDin plus the list id plus ".xlsx" under the company's
    /// reportes folder, so list "007" becomes rptLstDin007.xlsx. Process.Start then opens it with
    /// the program associated with .xlsx files.
    /// </summary>
    private void btnExportarExcel_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      this.lblBitacora_Click(null, null);
      string text = clsGlobales.Current.rutaArchivosEmpresa + "\\reportes\\rptLstDin" + this.lblIdLista.Text + ".xlsx";
      if (!new clsLstDinPrecios().exportarExcel(this.lblIdLista.Text, this.lblNombreListaEnArts.Text, text))
      {
        this.lblBitacora.Text = "No se pudo exportar a excel.";
        Cursor.Current = Cursors.Default;
        return;
      }
      try
      {
        Process.Start(text);
      }
      catch (Exception ex)
      {
        this.lblBitacora.Text = "No se pudo abrir archivo. " + ex.Message;
        Cursor.Current = Cursors.Default;
        MessageBox.Show(this.lblBitacora.Text);
      }
    }

    /// <summary>
    /// Renaming needs access level 3 or more. The current name is pre-filled and the id text is
    /// kept in Tag for btnGuardarNuevaLista.
    /// </summary>
    private void btnModificarLista_Click(object sender, EventArgs e)
    {
      if (clsGlobales.Current.s_Usuario.nivelAcceso < 3)
      {
        this.lblBitacora.Text = "Usuario sin nivel suficiente para esta operación";
        Console.Beep();
      }
      else if (this.lvListasDinamicas.SelectedItems.Count == 0)
      {
        this.lblBitacora.Text = "Seleccione lista e intente de nuevo.";
        Console.Beep();
      }
      else
      {
        this.txtNombreLista.Text = this.lvListasDinamicas.SelectedItems[0].Text;
        this.txtNombreLista.Tag = this.lvListasDinamicas.SelectedItems[0].SubItems[1].Text;
        this.ocultarPanels();
        this.lblOperaciónLista.Text = "Modificar";
        this.pnlNuevaLista.Visible = true;
        this.txtNombreLista.Focus();
        this.lblBitacora.Text = clsGlobales.citaBiblica.obtenerCita();
      }
    }

    private void lvListasDinamicas_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
    }

    private void lvArticulos_BeforeLabelEdit(object sender, LabelEditEventArgs e)
    {
    }

    /// <summary>
    /// Restores the user's saved column layout from edLstDin.xml in the shared folder, and a
    /// missing or unreadable file is ignored. The currency mask is applied afterwards, so it wins
    /// over whatever format the saved layout had.
    /// </summary>
    private void cargarDisenoGrid()
    {
      try
      {
        this.gvResultados.MainView.RestoreLayoutFromXml(clsGlobales.Current.rutaArchivosCompartidos + "\\edLstDin.xml");
      }
      catch
      {
      }
      this.colPreci.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colPreci.DisplayFormat.FormatString = clsGlobales.Current.s_MascaraMoneda;
    }

    private void guardarDisenoGrid()
    {
      try
      {
        this.gvResultados.MainView.SaveLayoutToXml(clsGlobales.Current.rutaArchivosCompartidos + "\\edLstDin.xml");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Saves an in-grid price edit at once. A value that is not numeric, or a row whose code cannot
    /// be read, only writes a message.
    /// </summary>
    private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      string codigoArt = "";
      decimal num = default(decimal);
      try
      {
        num = Convert.ToDecimal(e.Value);
      }
      catch
      {
        this.lblBitacora.Text = "Introduzca precio numérico e intente de nuevo.";
        return;
      }
      try
      {
        codigoArt = this.gridView1.GetRowCellValue(e.RowHandle, this.gridView1.Columns["codigoArt"])
          .ToString();
      }
      catch
      {
        this.lblBitacora.Text = "No se pudo obtener código en edición.";
        return;
      }
      // Only the code and precioE are filled in, and modificarArticulo receives this partial
      // article for the current list. The grid is not reloaded, so after a failed update the cell
      // keeps the typed value.
      mdlArticulo mdlArticulo = new mdlArticulo
      {
        codigo = codigoArt,
        precioE = num
      };
      if (!new clsLstDinPrecios().modificarArticulo(this.lblIdLista.Text, mdlArticulo, out var message))
      {
        this.lblBitacora.Text = message;
      }
    }

    /// <summary>
    /// components is only disposed when it was created. InitializeComponent never assigns it, so
    /// here it stays null.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Panels sit at separate spots in a 1629x864 area until ajustarForma stacks
    /// them. btnEditarPrecio starts hidden, and btnAgregarLista's Click is wired to
    /// btnMultiplicar_Click.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblSumaLista = new System.Windows.Forms.Label();
      this.lvListasDinamicas = new System.Windows.Forms.ListView();
      this.colNombre = new System.Windows.Forms.ColumnHeader();
      this.colId = new System.Windows.Forms.ColumnHeader();
      this.label2 = new System.Windows.Forms.Label();
      this.pnlListas = new System.Windows.Forms.Panel();
      this.btnModificarLista = new System.Windows.Forms.Button();
      this.btnCerrar = new System.Windows.Forms.Button();
      this.btnEditarCtes = new System.Windows.Forms.Button();
      this.btnEditarArts = new System.Windows.Forms.Button();
      this.btnEliminarLista = new System.Windows.Forms.Button();
      this.btnAgregarLista = new System.Windows.Forms.Button();
      this.pnlNuevaLista = new System.Windows.Forms.Panel();
      this.lblOperaciónLista = new System.Windows.Forms.Label();
      this.txtNombreLista = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.btnCancelarNueva = new System.Windows.Forms.Button();
      this.btnGuardarNuevaLista = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.pnlArts = new System.Windows.Forms.Panel();
      this.label14 = new System.Windows.Forms.Label();
      this.btnExportarExcel = new System.Windows.Forms.Button();
      this.btnEditarCtesEnArts = new System.Windows.Forms.Button();
      this.btnIrLstArts = new System.Windows.Forms.Button();
      this.btnBuscarArt = new System.Windows.Forms.Button();
      this.lblNombreListaEnArts = new System.Windows.Forms.Label();
      this.lblIdLista = new System.Windows.Forms.Label();
      this.btnEditarPrecio = new System.Windows.Forms.Button();
      this.btnBorrarArt = new System.Windows.Forms.Button();
      this.lblSumaArts = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.gvResultados = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDescripcio = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPreci = new DevExpress.XtraGrid.Columns.GridColumn();
      this.pnlCLientes = new System.Windows.Forms.Panel();
      this.label13 = new System.Windows.Forms.Label();
      this.btnEditarArtsEnCtes = new System.Windows.Forms.Button();
      this.btnIrLstCtes = new System.Windows.Forms.Button();
      this.lblNombreListaEnClientes = new System.Windows.Forms.Label();
      this.lblIdListaEnClientes = new System.Windows.Forms.Label();
      this.btnBorrarCte = new System.Windows.Forms.Button();
      this.btnBuscarCte = new System.Windows.Forms.Button();
      this.lblSumaClientes = new System.Windows.Forms.Label();
      this.lvClientes = new System.Windows.Forms.ListView();
      this.colNombreCliente = new System.Windows.Forms.ColumnHeader();
      this.colIdCliente = new System.Windows.Forms.ColumnHeader();
      this.label7 = new System.Windows.Forms.Label();
      this.lblBitacora = new System.Windows.Forms.Label();
      this.pnlPrecio = new System.Windows.Forms.Panel();
      this.label12 = new System.Windows.Forms.Label();
      this.btnPrecioE = new System.Windows.Forms.Button();
      this.label11 = new System.Windows.Forms.Label();
      this.btnPrecioD = new System.Windows.Forms.Button();
      this.label10 = new System.Windows.Forms.Label();
      this.btnPrecioC = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.btnPrecioB = new System.Windows.Forms.Button();
      this.label8 = new System.Windows.Forms.Label();
      this.btnPrecioA = new System.Windows.Forms.Button();
      this.lblOperacionPrecio = new System.Windows.Forms.Label();
      this.lblDescripcionArt = new System.Windows.Forms.Label();
      this.lblCodigoArt = new System.Windows.Forms.Label();
      this.txtPrecio = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnCancelarPrecio = new System.Windows.Forms.Button();
      this.btnAceptarPrecio = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.pnlListas.SuspendLayout();
      this.pnlNuevaLista.SuspendLayout();
      this.pnlArts.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      this.pnlCLientes.SuspendLayout();
      this.pnlPrecio.SuspendLayout();
      this.SuspendLayout();
      // lblSumaLista
      this.lblSumaLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.lblSumaLista.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSumaLista.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.lblSumaLista.Location = new System.Drawing.Point(210, 50);
      this.lblSumaLista.Name = "lblSumaLista";
      this.lblSumaLista.Size = new System.Drawing.Size(212, 17);
      this.lblSumaLista.TabIndex = 160;
      this.lblSumaLista.Text = "suma";
      this.lblSumaLista.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lvListasDinamicas
      this.lvListasDinamicas.BackColor = System.Drawing.Color.White;
      this.lvListasDinamicas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNombre,
            this.colId});
      this.lvListasDinamicas.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lvListasDinamicas.ForeColor = System.Drawing.Color.DarkBlue;
      this.lvListasDinamicas.FullRowSelect = true;
      this.lvListasDinamicas.GridLines = true;
      this.lvListasDinamicas.HideSelection = false;
      this.lvListasDinamicas.Location = new System.Drawing.Point(46, 73);
      this.lvListasDinamicas.MultiSelect = false;
      this.lvListasDinamicas.Name = "lvListasDinamicas";
      this.lvListasDinamicas.Size = new System.Drawing.Size(376, 296);
      this.lvListasDinamicas.TabIndex = 0;
      this.lvListasDinamicas.UseCompatibleStateImageBehavior = false;
      this.lvListasDinamicas.View = System.Windows.Forms.View.Details;
      this.lvListasDinamicas.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvListasDinamicas_AfterLabelEdit);
      this.lvListasDinamicas.SelectedIndexChanged += new System.EventHandler(this.lvListasDinamicas_SelectedIndexChanged);
      this.lvListasDinamicas.DoubleClick += new System.EventHandler(this.lvListasDinamicas_DoubleClick);
      this.lvListasDinamicas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvListasDinamicas_KeyDown);
      // colNombre
      this.colNombre.Text = "Nombre lista";
      this.colNombre.Width = 260;
      // colId
      this.colId.Text = "Id lista";
      this.colId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colId.Width = 90;
      // label2
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.label2.Location = new System.Drawing.Point(107, 23);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(164, 16);
      this.label2.TabIndex = 159;
      this.label2.Text = "Listas dinamicas de precios";
      // pnlListas
      this.pnlListas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.pnlListas.Controls.Add(this.btnModificarLista);
      this.pnlListas.Controls.Add(this.btnCerrar);
      this.pnlListas.Controls.Add(this.btnEditarCtes);
      this.pnlListas.Controls.Add(this.btnEditarArts);
      this.pnlListas.Controls.Add(this.btnEliminarLista);
      this.pnlListas.Controls.Add(this.btnAgregarLista);
      this.pnlListas.Controls.Add(this.lblSumaLista);
      this.pnlListas.Controls.Add(this.lvListasDinamicas);
      this.pnlListas.Controls.Add(this.label2);
      this.pnlListas.Location = new System.Drawing.Point(2, 1);
      this.pnlListas.Name = "pnlListas";
      this.pnlListas.Size = new System.Drawing.Size(510, 384);
      this.pnlListas.TabIndex = 161;
      this.pnlListas.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlListas_Paint);
      this.pnlListas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlListas_MouseDown);
      // btnModificarLista
      this.btnModificarLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnModificarLista.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnModificarLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnModificarLista.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnModificarLista.ForeColor = System.Drawing.Color.BurlyWood;
      this.btnModificarLista.Location = new System.Drawing.Point(428, 136);
      this.btnModificarLista.Name = "btnModificarLista";
      this.btnModificarLista.Size = new System.Drawing.Size(53, 53);
      this.btnModificarLista.TabIndex = 169;
      this.btnModificarLista.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnModificarLista.UseVisualStyleBackColor = false;
      this.btnModificarLista.Click += new System.EventHandler(this.btnModificarLista_Click);
      // btnCerrar
      this.btnCerrar.BackColor = System.Drawing.Color.White;
      this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCerrar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnCerrar.Location = new System.Drawing.Point(47, 12);
      this.btnCerrar.Name = "btnCerrar";
      this.btnCerrar.Size = new System.Drawing.Size(41, 33);
      this.btnCerrar.TabIndex = 168;
      this.btnCerrar.Text = "=";
      this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnCerrar.UseVisualStyleBackColor = false;
      this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
      // btnEditarCtes
      this.btnEditarCtes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.btnEditarCtes.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnEditarCtes.FlatAppearance.BorderSize = 0;
      this.btnEditarCtes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditarCtes.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditarCtes.ForeColor = System.Drawing.Color.Black;
      this.btnEditarCtes.Location = new System.Drawing.Point(428, 337);
      this.btnEditarCtes.Name = "btnEditarCtes";
      this.btnEditarCtes.Size = new System.Drawing.Size(34, 29);
      this.btnEditarCtes.TabIndex = 3;
      this.btnEditarCtes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEditarCtes.UseVisualStyleBackColor = false;
      this.btnEditarCtes.Click += new System.EventHandler(this.btnEditarCtes_Click);
      // btnEditarArts
      this.btnEditarArts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnEditarArts.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnEditarArts.FlatAppearance.BorderSize = 0;
      this.btnEditarArts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditarArts.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditarArts.ForeColor = System.Drawing.Color.Black;
      this.btnEditarArts.Location = new System.Drawing.Point(428, 302);
      this.btnEditarArts.Name = "btnEditarArts";
      this.btnEditarArts.Size = new System.Drawing.Size(34, 29);
      this.btnEditarArts.TabIndex = 2;
      this.btnEditarArts.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEditarArts.UseVisualStyleBackColor = false;
      this.btnEditarArts.Click += new System.EventHandler(this.btnEditarArts_Click);
      // btnEliminarLista
      this.btnEliminarLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnEliminarLista.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnEliminarLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEliminarLista.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEliminarLista.ForeColor = System.Drawing.Color.BurlyWood;
      this.btnEliminarLista.Location = new System.Drawing.Point(428, 198);
      this.btnEliminarLista.Name = "btnEliminarLista";
      this.btnEliminarLista.Size = new System.Drawing.Size(53, 53);
      this.btnEliminarLista.TabIndex = 4;
      this.btnEliminarLista.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEliminarLista.UseVisualStyleBackColor = false;
      this.btnEliminarLista.Click += new System.EventHandler(this.btnEliminarLista_Click);
      // btnAgregarLista
      this.btnAgregarLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnAgregarLista.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnAgregarLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAgregarLista.Font = new System.Drawing.Font("Tahoma", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAgregarLista.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnAgregarLista.Location = new System.Drawing.Point(428, 73);
      this.btnAgregarLista.Name = "btnAgregarLista";
      this.btnAgregarLista.Size = new System.Drawing.Size(53, 53);
      this.btnAgregarLista.TabIndex = 1;
      this.btnAgregarLista.Text = "+";
      this.btnAgregarLista.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnAgregarLista.UseVisualStyleBackColor = false;
      this.btnAgregarLista.Click += new System.EventHandler(this.btnMultiplicar_Click);
      // pnlNuevaLista
      this.pnlNuevaLista.BackColor = System.Drawing.Color.White;
      this.pnlNuevaLista.Controls.Add(this.lblOperaciónLista);
      this.pnlNuevaLista.Controls.Add(this.txtNombreLista);
      this.pnlNuevaLista.Controls.Add(this.label6);
      this.pnlNuevaLista.Controls.Add(this.btnCancelarNueva);
      this.pnlNuevaLista.Controls.Add(this.btnGuardarNuevaLista);
      this.pnlNuevaLista.Controls.Add(this.label3);
      this.pnlNuevaLista.Location = new System.Drawing.Point(547, 2);
      this.pnlNuevaLista.Name = "pnlNuevaLista";
      this.pnlNuevaLista.Size = new System.Drawing.Size(510, 385);
      this.pnlNuevaLista.TabIndex = 162;
      this.pnlNuevaLista.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlNuevaLista_MouseDown);
      // lblOperaciónLista
      this.lblOperaciónLista.AutoSize = true;
      this.lblOperaciónLista.BackColor = System.Drawing.Color.White;
      this.lblOperaciónLista.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOperaciónLista.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.lblOperaciónLista.Location = new System.Drawing.Point(277, 11);
      this.lblOperaciónLista.Name = "lblOperaciónLista";
      this.lblOperaciónLista.Size = new System.Drawing.Size(47, 11);
      this.lblOperaciónLista.TabIndex = 170;
      this.lblOperaciónLista.Text = "Operación";
      // txtNombreLista
      this.txtNombreLista.BackColor = System.Drawing.Color.White;
      this.txtNombreLista.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtNombreLista.Location = new System.Drawing.Point(139, 153);
      this.txtNombreLista.Name = "txtNombreLista";
      this.txtNombreLista.Size = new System.Drawing.Size(233, 27);
      this.txtNombreLista.TabIndex = 165;
      this.txtNombreLista.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtNombreLista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreLista_KeyDown);
      // label6
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.White;
      this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.label6.Location = new System.Drawing.Point(146, 135);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(114, 11);
      this.label6.TabIndex = 166;
      this.label6.Text = "Introduzca nombre de lista";
      // btnCancelarNueva
      this.btnCancelarNueva.BackColor = System.Drawing.Color.White;
      this.btnCancelarNueva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCancelarNueva.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancelarNueva.ForeColor = System.Drawing.Color.Brown;
      this.btnCancelarNueva.Location = new System.Drawing.Point(395, 250);
      this.btnCancelarNueva.Name = "btnCancelarNueva";
      this.btnCancelarNueva.Size = new System.Drawing.Size(64, 37);
      this.btnCancelarNueva.TabIndex = 164;
      this.btnCancelarNueva.Text = "Cancelar";
      this.btnCancelarNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnCancelarNueva.UseVisualStyleBackColor = false;
      this.btnCancelarNueva.Click += new System.EventHandler(this.btnCancelarNueva_Click);
      // btnGuardarNuevaLista
      this.btnGuardarNuevaLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnGuardarNuevaLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnGuardarNuevaLista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnGuardarNuevaLista.ForeColor = System.Drawing.Color.White;
      this.btnGuardarNuevaLista.Location = new System.Drawing.Point(288, 250);
      this.btnGuardarNuevaLista.Name = "btnGuardarNuevaLista";
      this.btnGuardarNuevaLista.Size = new System.Drawing.Size(101, 37);
      this.btnGuardarNuevaLista.TabIndex = 163;
      this.btnGuardarNuevaLista.Text = "Guardar";
      this.btnGuardarNuevaLista.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnGuardarNuevaLista.UseVisualStyleBackColor = false;
      this.btnGuardarNuevaLista.Click += new System.EventHandler(this.btnGuardarNuevaLista_Click);
      // label3
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.White;
      this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.label3.Location = new System.Drawing.Point(44, 68);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(131, 11);
      this.label3.TabIndex = 159;
      this.label3.Text = "Editar lista dinámica de precios";
      // pnlArts
      this.pnlArts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.pnlArts.Controls.Add(this.label14);
      this.pnlArts.Controls.Add(this.btnExportarExcel);
      this.pnlArts.Controls.Add(this.btnEditarCtesEnArts);
      this.pnlArts.Controls.Add(this.btnIrLstArts);
      this.pnlArts.Controls.Add(this.btnBuscarArt);
      this.pnlArts.Controls.Add(this.lblNombreListaEnArts);
      this.pnlArts.Controls.Add(this.lblIdLista);
      this.pnlArts.Controls.Add(this.btnEditarPrecio);
      this.pnlArts.Controls.Add(this.btnBorrarArt);
      this.pnlArts.Controls.Add(this.lblSumaArts);
      this.pnlArts.Controls.Add(this.label4);
      this.pnlArts.Controls.Add(this.gvResultados);
      this.pnlArts.Location = new System.Drawing.Point(12, 473);
      this.pnlArts.Name = "pnlArts";
      this.pnlArts.Size = new System.Drawing.Size(510, 384);
      this.pnlArts.TabIndex = 163;
      this.pnlArts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlArts_MouseDown);
      // label14
      this.label14.AutoSize = true;
      this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.label14.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.label14.Location = new System.Drawing.Point(148, 17);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(19, 8);
      this.label14.TabIndex = 170;
      this.label14.Text = "Lista";
      // btnExportarExcel
      this.btnExportarExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnExportarExcel.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnExportarExcel.FlatAppearance.BorderSize = 0;
      this.btnExportarExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnExportarExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnExportarExcel.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnExportarExcel.ForeColor = System.Drawing.Color.Black;
      this.btnExportarExcel.Location = new System.Drawing.Point(6, 326);
      this.btnExportarExcel.Name = "btnExportarExcel";
      this.btnExportarExcel.Size = new System.Drawing.Size(34, 29);
      this.btnExportarExcel.TabIndex = 169;
      this.btnExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnExportarExcel.UseVisualStyleBackColor = false;
      this.btnExportarExcel.Click += new System.EventHandler(this.btnExportarExcel_Click);
      // btnEditarCtesEnArts
      this.btnEditarCtesEnArts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnEditarCtesEnArts.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnEditarCtesEnArts.FlatAppearance.BorderSize = 0;
      this.btnEditarCtesEnArts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.btnEditarCtesEnArts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditarCtesEnArts.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditarCtesEnArts.ForeColor = System.Drawing.Color.Black;
      this.btnEditarCtesEnArts.Location = new System.Drawing.Point(92, 11);
      this.btnEditarCtesEnArts.Name = "btnEditarCtesEnArts";
      this.btnEditarCtesEnArts.Size = new System.Drawing.Size(34, 29);
      this.btnEditarCtesEnArts.TabIndex = 168;
      this.btnEditarCtesEnArts.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEditarCtesEnArts.UseVisualStyleBackColor = false;
      this.btnEditarCtesEnArts.Click += new System.EventHandler(this.btnEditarCtesEnArts_Click);
      // btnIrLstArts
      this.btnIrLstArts.BackColor = System.Drawing.Color.White;
      this.btnIrLstArts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnIrLstArts.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnIrLstArts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnIrLstArts.Location = new System.Drawing.Point(45, 7);
      this.btnIrLstArts.Name = "btnIrLstArts";
      this.btnIrLstArts.Size = new System.Drawing.Size(41, 33);
      this.btnIrLstArts.TabIndex = 167;
      this.btnIrLstArts.Text = "=";
      this.btnIrLstArts.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnIrLstArts.UseVisualStyleBackColor = false;
      this.btnIrLstArts.Click += new System.EventHandler(this.btnIrLstArts_Click);
      // btnBuscarArt
      this.btnBuscarArt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnBuscarArt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnBuscarArt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnBuscarArt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBuscarArt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBuscarArt.ForeColor = System.Drawing.Color.Black;
      this.btnBuscarArt.Location = new System.Drawing.Point(428, 67);
      this.btnBuscarArt.Name = "btnBuscarArt";
      this.btnBuscarArt.Size = new System.Drawing.Size(53, 53);
      this.btnBuscarArt.TabIndex = 166;
      this.btnBuscarArt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnBuscarArt.UseVisualStyleBackColor = false;
      this.btnBuscarArt.Click += new System.EventHandler(this.btnBuscarArt_Click);
      // lblNombreListaEnArts
      this.lblNombreListaEnArts.AutoSize = true;
      this.lblNombreListaEnArts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.lblNombreListaEnArts.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNombreListaEnArts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.lblNombreListaEnArts.Location = new System.Drawing.Point(148, 29);
      this.lblNombreListaEnArts.Name = "lblNombreListaEnArts";
      this.lblNombreListaEnArts.Size = new System.Drawing.Size(54, 11);
      this.lblNombreListaEnArts.TabIndex = 165;
      this.lblNombreListaEnArts.Text = "nombreLista";
      this.lblNombreListaEnArts.Click += new System.EventHandler(this.lblNombreListaEnArts_Click);
      // lblIdLista
      this.lblIdLista.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.lblIdLista.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblIdLista.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.lblIdLista.Location = new System.Drawing.Point(173, 17);
      this.lblIdLista.Name = "lblIdLista";
      this.lblIdLista.Size = new System.Drawing.Size(30, 11);
      this.lblIdLista.TabIndex = 164;
      this.lblIdLista.Text = "00000";
      this.lblIdLista.Click += new System.EventHandler(this.lblIdLista_Click);
      // btnEditarPrecio
      this.btnEditarPrecio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnEditarPrecio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnEditarPrecio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnEditarPrecio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditarPrecio.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditarPrecio.ForeColor = System.Drawing.Color.Black;
      this.btnEditarPrecio.Location = new System.Drawing.Point(428, 126);
      this.btnEditarPrecio.Name = "btnEditarPrecio";
      this.btnEditarPrecio.Size = new System.Drawing.Size(53, 53);
      this.btnEditarPrecio.TabIndex = 163;
      this.btnEditarPrecio.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEditarPrecio.UseVisualStyleBackColor = false;
      this.btnEditarPrecio.Visible = false;
      this.btnEditarPrecio.Click += new System.EventHandler(this.btnEditarPrecio_Click);
      // btnBorrarArt
      this.btnBorrarArt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnBorrarArt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnBorrarArt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBorrarArt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBorrarArt.ForeColor = System.Drawing.Color.BurlyWood;
      this.btnBorrarArt.Location = new System.Drawing.Point(428, 185);
      this.btnBorrarArt.Name = "btnBorrarArt";
      this.btnBorrarArt.Size = new System.Drawing.Size(53, 53);
      this.btnBorrarArt.TabIndex = 162;
      this.btnBorrarArt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnBorrarArt.UseVisualStyleBackColor = false;
      this.btnBorrarArt.Click += new System.EventHandler(this.btnBorrarArt_Click);
      // lblSumaArts
      this.lblSumaArts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.lblSumaArts.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSumaArts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.lblSumaArts.Location = new System.Drawing.Point(210, 48);
      this.lblSumaArts.Name = "lblSumaArts";
      this.lblSumaArts.Size = new System.Drawing.Size(212, 16);
      this.lblSumaArts.TabIndex = 160;
      this.lblSumaArts.Text = "Sumna";
      this.lblSumaArts.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // label4
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label4.Location = new System.Drawing.Point(44, 50);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(54, 11);
      this.label4.TabIndex = 159;
      this.label4.Text = "Lista de arts";
      // gvResultados
      // gvResultados.EmbeddedNavigator
      this.gvResultados.EmbeddedNavigator.Buttons.Append.Enabled = false;
      this.gvResultados.EmbeddedNavigator.Buttons.Append.Visible = false;
      this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
      this.gvResultados.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
      this.gvResultados.EmbeddedNavigator.Buttons.Edit.Enabled = false;
      this.gvResultados.EmbeddedNavigator.Buttons.Edit.Visible = false;
      this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
      this.gvResultados.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
      this.gvResultados.EmbeddedNavigator.Buttons.Remove.Enabled = false;
      this.gvResultados.EmbeddedNavigator.Buttons.Remove.Visible = false;
      this.gvResultados.Location = new System.Drawing.Point(46, 67);
      this.gvResultados.MainView = this.gridView1;
      this.gvResultados.Name = "gvResultados";
      this.gvResultados.Size = new System.Drawing.Size(376, 306);
      this.gvResultados.TabIndex = 171;
      this.gvResultados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      // gridView1
      this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridView1.Appearance.Row.Options.UseFont = true;
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colDescripcio,
            this.colPreci});
      this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView1.GridControl = this.gvResultados;
      this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descripcion", this.colDescripcio, "")});
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.OptionsView.ShowIndicator = false;
      this.gridView1.PaintStyleName = "Skin";
      this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
      // colCodigo
      this.colCodigo.Caption = "Código";
      this.colCodigo.FieldName = "codigoArt";
      this.colCodigo.Name = "colCodigo";
      this.colCodigo.OptionsColumn.AllowEdit = false;
      this.colCodigo.Visible = true;
      this.colCodigo.VisibleIndex = 0;
      this.colCodigo.Width = 104;
      // colDescripcio
      this.colDescripcio.Caption = "Descripción";
      this.colDescripcio.FieldName = "descripcion";
      this.colDescripcio.Name = "colDescripcio";
      this.colDescripcio.OptionsColumn.AllowEdit = false;
      this.colDescripcio.Visible = true;
      this.colDescripcio.VisibleIndex = 1;
      this.colDescripcio.Width = 283;
      // colPreci
      this.colPreci.AppearanceCell.Options.UseTextOptions = true;
      this.colPreci.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.colPreci.Caption = "Precio";
      this.colPreci.FieldName = "precio";
      this.colPreci.Name = "colPreci";
      this.colPreci.Visible = true;
      this.colPreci.VisibleIndex = 2;
      this.colPreci.Width = 104;
      // pnlCLientes
      this.pnlCLientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.pnlCLientes.Controls.Add(this.label13);
      this.pnlCLientes.Controls.Add(this.btnEditarArtsEnCtes);
      this.pnlCLientes.Controls.Add(this.btnIrLstCtes);
      this.pnlCLientes.Controls.Add(this.lblNombreListaEnClientes);
      this.pnlCLientes.Controls.Add(this.lblIdListaEnClientes);
      this.pnlCLientes.Controls.Add(this.btnBorrarCte);
      this.pnlCLientes.Controls.Add(this.btnBuscarCte);
      this.pnlCLientes.Controls.Add(this.lblSumaClientes);
      this.pnlCLientes.Controls.Add(this.lvClientes);
      this.pnlCLientes.Controls.Add(this.label7);
      this.pnlCLientes.Location = new System.Drawing.Point(559, 444);
      this.pnlCLientes.Name = "pnlCLientes";
      this.pnlCLientes.Size = new System.Drawing.Size(510, 384);
      this.pnlCLientes.TabIndex = 164;
      this.pnlCLientes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCLientes_MouseDown);
      // label13
      this.label13.AutoSize = true;
      this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.label13.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label13.ForeColor = System.Drawing.Color.Purple;
      this.label13.Location = new System.Drawing.Point(148, 17);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(19, 8);
      this.label13.TabIndex = 170;
      this.label13.Text = "Lista";
      // btnEditarArtsEnCtes
      this.btnEditarArtsEnCtes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.btnEditarArtsEnCtes.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnEditarArtsEnCtes.FlatAppearance.BorderSize = 0;
      this.btnEditarArtsEnCtes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnEditarArtsEnCtes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditarArtsEnCtes.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditarArtsEnCtes.ForeColor = System.Drawing.Color.Black;
      this.btnEditarArtsEnCtes.Location = new System.Drawing.Point(92, 11);
      this.btnEditarArtsEnCtes.Name = "btnEditarArtsEnCtes";
      this.btnEditarArtsEnCtes.Size = new System.Drawing.Size(34, 29);
      this.btnEditarArtsEnCtes.TabIndex = 169;
      this.btnEditarArtsEnCtes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnEditarArtsEnCtes.UseVisualStyleBackColor = false;
      this.btnEditarArtsEnCtes.Click += new System.EventHandler(this.btnEditarArtsEnCtes_Click);
      // btnIrLstCtes
      this.btnIrLstCtes.BackColor = System.Drawing.Color.White;
      this.btnIrLstCtes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnIrLstCtes.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnIrLstCtes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.btnIrLstCtes.Location = new System.Drawing.Point(45, 7);
      this.btnIrLstCtes.Name = "btnIrLstCtes";
      this.btnIrLstCtes.Size = new System.Drawing.Size(41, 33);
      this.btnIrLstCtes.TabIndex = 168;
      this.btnIrLstCtes.Text = "=";
      this.btnIrLstCtes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnIrLstCtes.UseVisualStyleBackColor = false;
      this.btnIrLstCtes.Click += new System.EventHandler(this.btnIrLstCtes_Click);
      // lblNombreListaEnClientes
      this.lblNombreListaEnClientes.AutoSize = true;
      this.lblNombreListaEnClientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.lblNombreListaEnClientes.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNombreListaEnClientes.ForeColor = System.Drawing.Color.Purple;
      this.lblNombreListaEnClientes.Location = new System.Drawing.Point(148, 29);
      this.lblNombreListaEnClientes.Name = "lblNombreListaEnClientes";
      this.lblNombreListaEnClientes.Size = new System.Drawing.Size(54, 11);
      this.lblNombreListaEnClientes.TabIndex = 167;
      this.lblNombreListaEnClientes.Text = "nombreLista";
      this.lblNombreListaEnClientes.Click += new System.EventHandler(this.lblNombreListaEnClientes_Click);
      // lblIdListaEnClientes
      this.lblIdListaEnClientes.AutoSize = true;
      this.lblIdListaEnClientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.lblIdListaEnClientes.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblIdListaEnClientes.ForeColor = System.Drawing.Color.Purple;
      this.lblIdListaEnClientes.Location = new System.Drawing.Point(173, 17);
      this.lblIdListaEnClientes.Name = "lblIdListaEnClientes";
      this.lblIdListaEnClientes.Size = new System.Drawing.Size(25, 8);
      this.lblIdListaEnClientes.TabIndex = 166;
      this.lblIdListaEnClientes.Text = "00000";
      this.lblIdListaEnClientes.Click += new System.EventHandler(this.lblIdListaEnClientes_Click);
      // btnBorrarCte
      this.btnBorrarCte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.btnBorrarCte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.btnBorrarCte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBorrarCte.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBorrarCte.ForeColor = System.Drawing.Color.BurlyWood;
      this.btnBorrarCte.Location = new System.Drawing.Point(428, 126);
      this.btnBorrarCte.Name = "btnBorrarCte";
      this.btnBorrarCte.Size = new System.Drawing.Size(53, 53);
      this.btnBorrarCte.TabIndex = 162;
      this.btnBorrarCte.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnBorrarCte.UseVisualStyleBackColor = false;
      this.btnBorrarCte.Click += new System.EventHandler(this.btnBorrarCte_Click);
      // btnBuscarCte
      this.btnBuscarCte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.btnBuscarCte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.btnBuscarCte.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.btnBuscarCte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBuscarCte.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBuscarCte.ForeColor = System.Drawing.Color.Black;
      this.btnBuscarCte.Location = new System.Drawing.Point(428, 67);
      this.btnBuscarCte.Name = "btnBuscarCte";
      this.btnBuscarCte.Size = new System.Drawing.Size(53, 53);
      this.btnBuscarCte.TabIndex = 161;
      this.btnBuscarCte.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnBuscarCte.UseVisualStyleBackColor = false;
      this.btnBuscarCte.Click += new System.EventHandler(this.btnBuscarCte_Click);
      // lblSumaClientes
      this.lblSumaClientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.lblSumaClientes.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSumaClientes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.lblSumaClientes.Location = new System.Drawing.Point(210, 48);
      this.lblSumaClientes.Name = "lblSumaClientes";
      this.lblSumaClientes.Size = new System.Drawing.Size(212, 13);
      this.lblSumaClientes.TabIndex = 160;
      this.lblSumaClientes.Text = "Suma";
      this.lblSumaClientes.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lvClientes
      this.lvClientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.lvClientes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNombreCliente,
            this.colIdCliente});
      this.lvClientes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lvClientes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.lvClientes.FullRowSelect = true;
      this.lvClientes.GridLines = true;
      this.lvClientes.HideSelection = false;
      this.lvClientes.Location = new System.Drawing.Point(46, 67);
      this.lvClientes.MultiSelect = false;
      this.lvClientes.Name = "lvClientes";
      this.lvClientes.Size = new System.Drawing.Size(376, 288);
      this.lvClientes.TabIndex = 158;
      this.lvClientes.UseCompatibleStateImageBehavior = false;
      this.lvClientes.View = System.Windows.Forms.View.Details;
      // colNombreCliente
      this.colNombreCliente.Text = "Nombre";
      this.colNombreCliente.Width = 250;
      // colIdCliente
      this.colIdCliente.Text = "Id";
      this.colIdCliente.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colIdCliente.Width = 90;
      // label7
      this.label7.AutoSize = true;
      this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
      this.label7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(104)))), ((int)(((byte)(200)))));
      this.label7.Location = new System.Drawing.Point(44, 50);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(55, 11);
      this.label7.TabIndex = 159;
      this.label7.Text = "Lista de ctes";
      // lblBitacora
      this.lblBitacora.BackColor = System.Drawing.Color.White;
      this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBitacora.ForeColor = System.Drawing.Color.Gray;
      this.lblBitacora.Location = new System.Drawing.Point(79, 392);
      this.lblBitacora.Name = "lblBitacora";
      this.lblBitacora.Size = new System.Drawing.Size(386, 69);
      this.lblBitacora.TabIndex = 168;
      this.lblBitacora.Text = "Introduzca nombre de lista";
      this.lblBitacora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
      // pnlPrecio
      this.pnlPrecio.BackColor = System.Drawing.Color.White;
      this.pnlPrecio.Controls.Add(this.label12);
      this.pnlPrecio.Controls.Add(this.btnPrecioE);
      this.pnlPrecio.Controls.Add(this.label11);
      this.pnlPrecio.Controls.Add(this.btnPrecioD);
      this.pnlPrecio.Controls.Add(this.label10);
      this.pnlPrecio.Controls.Add(this.btnPrecioC);
      this.pnlPrecio.Controls.Add(this.label9);
      this.pnlPrecio.Controls.Add(this.btnPrecioB);
      this.pnlPrecio.Controls.Add(this.label8);
      this.pnlPrecio.Controls.Add(this.btnPrecioA);
      this.pnlPrecio.Controls.Add(this.lblOperacionPrecio);
      this.pnlPrecio.Controls.Add(this.lblDescripcionArt);
      this.pnlPrecio.Controls.Add(this.lblCodigoArt);
      this.pnlPrecio.Controls.Add(this.txtPrecio);
      this.pnlPrecio.Controls.Add(this.label1);
      this.pnlPrecio.Controls.Add(this.btnCancelarPrecio);
      this.pnlPrecio.Controls.Add(this.btnAceptarPrecio);
      this.pnlPrecio.Controls.Add(this.label5);
      this.pnlPrecio.Location = new System.Drawing.Point(1098, 445);
      this.pnlPrecio.Name = "pnlPrecio";
      this.pnlPrecio.Size = new System.Drawing.Size(510, 385);
      this.pnlPrecio.TabIndex = 169;
      // label12
      this.label12.AutoSize = true;
      this.label12.BackColor = System.Drawing.Color.White;
      this.label12.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label12.Location = new System.Drawing.Point(38, 312);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(39, 11);
      this.label12.TabIndex = 179;
      this.label12.Text = "Precio E";
      // btnPrecioE
      this.btnPrecioE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnPrecioE.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnPrecioE.FlatAppearance.BorderSize = 0;
      this.btnPrecioE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPrecioE.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrecioE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnPrecioE.Location = new System.Drawing.Point(23, 329);
      this.btnPrecioE.Name = "btnPrecioE";
      this.btnPrecioE.Size = new System.Drawing.Size(104, 23);
      this.btnPrecioE.TabIndex = 178;
      this.btnPrecioE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrecioE.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnPrecioE.UseVisualStyleBackColor = false;
      this.btnPrecioE.Click += new System.EventHandler(this.btnPrecioE_Click);
      // label11
      this.label11.AutoSize = true;
      this.label11.BackColor = System.Drawing.Color.White;
      this.label11.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label11.Location = new System.Drawing.Point(38, 258);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(40, 11);
      this.label11.TabIndex = 177;
      this.label11.Text = "Precio D";
      // btnPrecioD
      this.btnPrecioD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnPrecioD.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnPrecioD.FlatAppearance.BorderSize = 0;
      this.btnPrecioD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPrecioD.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrecioD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnPrecioD.Location = new System.Drawing.Point(23, 275);
      this.btnPrecioD.Name = "btnPrecioD";
      this.btnPrecioD.Size = new System.Drawing.Size(104, 23);
      this.btnPrecioD.TabIndex = 176;
      this.btnPrecioD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrecioD.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnPrecioD.UseVisualStyleBackColor = false;
      this.btnPrecioD.Click += new System.EventHandler(this.btnPrecioD_Click);
      // label10
      this.label10.AutoSize = true;
      this.label10.BackColor = System.Drawing.Color.White;
      this.label10.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label10.Location = new System.Drawing.Point(38, 205);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(40, 11);
      this.label10.TabIndex = 175;
      this.label10.Text = "Precio C";
      // btnPrecioC
      this.btnPrecioC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnPrecioC.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnPrecioC.FlatAppearance.BorderSize = 0;
      this.btnPrecioC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPrecioC.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrecioC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnPrecioC.Location = new System.Drawing.Point(23, 222);
      this.btnPrecioC.Name = "btnPrecioC";
      this.btnPrecioC.Size = new System.Drawing.Size(104, 23);
      this.btnPrecioC.TabIndex = 174;
      this.btnPrecioC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrecioC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnPrecioC.UseVisualStyleBackColor = false;
      this.btnPrecioC.Click += new System.EventHandler(this.btnPrecioC_Click);
      // label9
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.Color.White;
      this.label9.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label9.Location = new System.Drawing.Point(38, 156);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(39, 11);
      this.label9.TabIndex = 173;
      this.label9.Text = "Precio B";
      // btnPrecioB
      this.btnPrecioB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnPrecioB.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnPrecioB.FlatAppearance.BorderSize = 0;
      this.btnPrecioB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPrecioB.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrecioB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnPrecioB.Location = new System.Drawing.Point(23, 173);
      this.btnPrecioB.Name = "btnPrecioB";
      this.btnPrecioB.Size = new System.Drawing.Size(104, 23);
      this.btnPrecioB.TabIndex = 172;
      this.btnPrecioB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrecioB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnPrecioB.UseVisualStyleBackColor = false;
      this.btnPrecioB.Click += new System.EventHandler(this.btnPrecioB_Click);
      // label8
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.White;
      this.label8.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label8.Location = new System.Drawing.Point(38, 106);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(40, 11);
      this.label8.TabIndex = 171;
      this.label8.Text = "Precio A";
      // btnPrecioA
      this.btnPrecioA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnPrecioA.FlatAppearance.BorderColor = System.Drawing.Color.LightGreen;
      this.btnPrecioA.FlatAppearance.BorderSize = 0;
      this.btnPrecioA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPrecioA.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrecioA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      this.btnPrecioA.Location = new System.Drawing.Point(23, 123);
      this.btnPrecioA.Name = "btnPrecioA";
      this.btnPrecioA.Size = new System.Drawing.Size(104, 23);
      this.btnPrecioA.TabIndex = 170;
      this.btnPrecioA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrecioA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnPrecioA.UseVisualStyleBackColor = false;
      this.btnPrecioA.Click += new System.EventHandler(this.btnPrecioA_Click);
      // lblOperacionPrecio
      this.lblOperacionPrecio.AutoSize = true;
      this.lblOperacionPrecio.BackColor = System.Drawing.Color.White;
      this.lblOperacionPrecio.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOperacionPrecio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.lblOperacionPrecio.Location = new System.Drawing.Point(320, 14);
      this.lblOperacionPrecio.Name = "lblOperacionPrecio";
      this.lblOperacionPrecio.Size = new System.Drawing.Size(69, 11);
      this.lblOperacionPrecio.TabIndex = 169;
      this.lblOperacionPrecio.Text = "Modificar precio";
      // lblDescripcionArt
      this.lblDescripcionArt.AutoSize = true;
      this.lblDescripcionArt.BackColor = System.Drawing.Color.White;
      this.lblDescripcionArt.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDescripcionArt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.lblDescripcionArt.Location = new System.Drawing.Point(21, 66);
      this.lblDescripcionArt.Name = "lblDescripcionArt";
      this.lblDescripcionArt.Size = new System.Drawing.Size(51, 11);
      this.lblDescripcionArt.TabIndex = 168;
      this.lblDescripcionArt.Text = "Descripcion";
      // lblCodigoArt
      this.lblCodigoArt.AutoSize = true;
      this.lblCodigoArt.BackColor = System.Drawing.Color.White;
      this.lblCodigoArt.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCodigoArt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.lblCodigoArt.Location = new System.Drawing.Point(21, 45);
      this.lblCodigoArt.Name = "lblCodigoArt";
      this.lblCodigoArt.Size = new System.Drawing.Size(34, 11);
      this.lblCodigoArt.TabIndex = 167;
      this.lblCodigoArt.Text = "Codigo";
      this.lblCodigoArt.Click += new System.EventHandler(this.label8_Click);
      // txtPrecio
      this.txtPrecio.BackColor = System.Drawing.Color.White;
      this.txtPrecio.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtPrecio.Location = new System.Drawing.Point(230, 153);
      this.txtPrecio.Name = "txtPrecio";
      this.txtPrecio.Size = new System.Drawing.Size(233, 33);
      this.txtPrecio.TabIndex = 165;
      this.txtPrecio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPrecio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrecio_KeyDown);
      // label1
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.label1.Location = new System.Drawing.Point(237, 135);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(114, 11);
      this.label1.TabIndex = 166;
      this.label1.Text = "Introduzca precio dinámico";
      // btnCancelarPrecio
      this.btnCancelarPrecio.BackColor = System.Drawing.Color.White;
      this.btnCancelarPrecio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCancelarPrecio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancelarPrecio.ForeColor = System.Drawing.Color.Brown;
      this.btnCancelarPrecio.Location = new System.Drawing.Point(395, 250);
      this.btnCancelarPrecio.Name = "btnCancelarPrecio";
      this.btnCancelarPrecio.Size = new System.Drawing.Size(64, 37);
      this.btnCancelarPrecio.TabIndex = 164;
      this.btnCancelarPrecio.Text = "Cancelar";
      this.btnCancelarPrecio.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnCancelarPrecio.UseVisualStyleBackColor = false;
      this.btnCancelarPrecio.Click += new System.EventHandler(this.btnCancelarPrecio_Click);
      // btnAceptarPrecio
      this.btnAceptarPrecio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(153)))), ((int)(((byte)(223)))));
      this.btnAceptarPrecio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAceptarPrecio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAceptarPrecio.ForeColor = System.Drawing.Color.White;
      this.btnAceptarPrecio.Location = new System.Drawing.Point(288, 250);
      this.btnAceptarPrecio.Name = "btnAceptarPrecio";
      this.btnAceptarPrecio.Size = new System.Drawing.Size(101, 37);
      this.btnAceptarPrecio.TabIndex = 163;
      this.btnAceptarPrecio.Text = "Guardar";
      this.btnAceptarPrecio.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnAceptarPrecio.UseVisualStyleBackColor = false;
      this.btnAceptarPrecio.Click += new System.EventHandler(this.btnAceptarPrecio_Click);
      // label5
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.White;
      this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.label5.Location = new System.Drawing.Point(38, 14);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(69, 11);
      this.label5.TabIndex = 159;
      this.label5.Text = "Modificar precio";
      // frmEdLstDinPrecios
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1629, 864);
      this.Controls.Add(this.pnlPrecio);
      this.Controls.Add(this.pnlArts);
      this.Controls.Add(this.lblBitacora);
      this.Controls.Add(this.pnlCLientes);
      this.Controls.Add(this.pnlNuevaLista);
      this.Controls.Add(this.pnlListas);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmEdLstDinPrecios";
      this.Text = "Listas dinámicas de precios";
      this.Load += new System.EventHandler(this.frmEdLstDinPrecios_Load);
      this.pnlListas.ResumeLayout(false);
      this.pnlListas.PerformLayout();
      this.pnlNuevaLista.ResumeLayout(false);
      this.pnlNuevaLista.PerformLayout();
      this.pnlArts.ResumeLayout(false);
      this.pnlArts.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gvResultados)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      this.pnlCLientes.ResumeLayout(false);
      this.pnlCLientes.PerformLayout();
      this.pnlPrecio.ResumeLayout(false);
      this.pnlPrecio.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}

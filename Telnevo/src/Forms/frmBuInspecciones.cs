/*
 * Lists the inspections not marked deleted and lets the user search them by id or serie,
 * soft-delete one, open one for editing in another form, or create a new one from a chosen
 * planilla. Creating runs in a fixed order: a new id is taken from the counter row in
 * tblopnInspeccion, the inspection row is inserted with that id, the planilla's etapas are copied
 * into tblEtapasInspeccion, and only if that succeeds are their actividades copied into
 * tblActividadesInspeccion. The list panel and the new-inspection panel share the form; CentrarGB
 * hides every group box and then shows and centres the one it is given. Each insert stamps the
 * date with now() or getdate(), depending on the connection's controlador, and takes the user
 * value from clsGlobales.Argumentos[4].
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using static Telnevo.Utilerias.clsUtilerias;

namespace Telnevo.Forms
{
    public partial class frmBuInspecciones : Form
    {
        public frmBuInspecciones()
        {
            InitializeComponent();
        }

        #region Métodos

        /// <summary>
        /// Shows one group box centred in the window; hiding the others first is what makes the
        /// list and the new-inspection panel swap places.
        /// </summary>
        void CentrarGB(GroupBox grupo)
        {
            OcultarGBS();
            grupo.Visible = true;

            try
            {
                // Width and Height are the outer window size, borders included, and integer
                // division drops odd halves; e.g. a 396-wide window and the 318-wide box give Left
                // = (396 - 318) / 2 = 39.
                grupo.Left = (this.Width - grupo.Width) / 2;
                grupo.Top = (this.Height - grupo.Height) / 2;
            }
            catch
            { }
        }

        /// <summary>
        /// Only group boxes placed directly on the form are hidden; controls inside them keep their
        /// own Visible values.
        /// </summary>
        void OcultarGBS()
        {
            try
            {
                foreach (GroupBox grupo in this.Controls.OfType<GroupBox>())
                {
                    grupo.Visible = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clears only the planilla combo; the serie and código artículo boxes keep whatever was
        /// typed.
        /// </summary>
        void LimpiarNuevaInspeccion()
        {
            cbPlanilla.Text = null;
        }

        /// <summary>
        /// Rebuilds the list from scratch. An empty Buscar lists every row with eliminado = 0.
        /// Otherwise serie is matched as a substring, and when esNumerico accepts the text, id is
        /// matched exactly as well; e.g. "12" adds and (serie like '%12%' or id = 12), while "AB"
        /// adds and (serie like '%AB%').
        /// </summary>
        void CargarInspecciones(string Buscar)
        {
            lvInspecciones.Items.Clear();

            try
            {
                string sqlQuery = "Select Id, serie From tblInspecciones where eliminado = 0";
                if (Buscar != "")
                {
                    // Single quotes are doubled so the text stays inside the SQL literal; the
                    // parenthesis opened here is closed in both branches below so the OR stays
                    // bound to the eliminado = 0 filter.
                    sqlQuery += " and (serie like '%" + Buscar.Replace("'", "''") + "%'";
                    if (clsUtilerias.esNumerico(Buscar))
                    {
                        sqlQuery += " or id = " + Buscar + ")";
                    }
                    else
                    {
                        sqlQuery += ")";
                    }
                }
                System.Data.DataTable dt = clsConexion.GetData(sqlQuery);
                using (System.Data.DataTableReader dr = new System.Data.DataTableReader(dt))
                {
                    while (dr.Read())
                    {
                        // Column one holds Id and column two serie; the delete and double-click
                        // handlers read the id back from SubItems[0].
                        ListViewItem lvItem = new ListViewItem(dr["Id"].ToString());
                        lvItem.SubItems.Add(dr["serie"].ToString());
                        lvInspecciones.Items.Add(lvItem);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Inspecciones. \n" + ex.Message);
            }
        }

        #endregion


        #region Eventos

        /// <summary>
        /// Switches to the new-inspection panel and puts focus on the planilla combo, since saving
        /// is refused until a planilla is selected.
        /// </summary>
        private void btnAgregarInspeccion_Click(object sender, EventArgs e)
        {
            gbListaInspecciones.Visible = false;
            btnGuardarNuevaInspeccion.Tag = "NUEVA";
            CentrarGB(gbNuevaInspeccion);
            cbPlanilla.Focus();
        }

        /// <summary>
        /// Acts only on the first selected row; with nothing selected the click does nothing.
        /// </summary>
        private void btnQuitarInspeccion_Click(object sender, EventArgs e)
        {
            if (lvInspecciones.SelectedItems.Count > 0)
            {
                EliminarInspeccion(lvInspecciones.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// A soft delete: the row stays in tblInspecciones with Eliminado set to 1, so the
        /// eliminado = 0 filter in CargarInspecciones drops it from the list. Answering anything
        /// but Yes still reloads the list.
        /// </summary>
        private void EliminarInspeccion(string IdInspeccion)
        {
            try
            {
                if (MessageBox.Show("¿Está seguro de eliminar Inspección " + IdInspeccion + "?", "AVISO",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    CargarInspecciones(""); 
                    return;
                }

                if (clsConexion.EjecutarComando("update tblInspecciones SET Eliminado = 1  WHERE Id=" + IdInspeccion + "",false))
                {
                    CargarInspecciones("");
                    MessageBox.Show("Se ha quitado Inspección correctamente.");
                }
                else
                {
                    MessageBox.Show("No se a podido quitar Inspección.");
                }

            }
            catch
            {
                MessageBox.Show("Error general, Seleccione Inspección a eliminar \n");
            }

        }

        /// <summary>
        /// Double-clicking opens the first selected inspection for editing.
        /// </summary>
        private void lvInspecciones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvInspecciones.SelectedItems.Count > 0)
            {
                ModificarInspeccion(lvInspecciones.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// frmEdInspeccion is shown modelessly, so this list stays usable and is not reloaded when
        /// editing ends; CargarInspeccion runs after Show, so that form's Load has already happened
        /// when the data arrives.
        /// </summary>
        private void ModificarInspeccion(string IdInspeccion)
        {
            
            frmEdInspeccion f = new frmEdInspeccion();
            f.Show();
            f.CargarInspeccion(IdInspeccion);
            
        }

        /// <summary>
        /// Closing the list ends the whole application, not just this form.
        /// </summary>
        private void btnCerrarInspecciones_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Inserts one inspection row with quotes doubled in serie and codigoArt; e.g. id "7" and
        /// serie "A'1" give VALUES(7,'A''1','&lt;codigo&gt;', now() or getdate(),
        /// &lt;Argumentos[4]&gt;, 0). On failure it shows a message and returns false.
        /// </summary>
        private bool guardarNuevaInspeccion(string idInspeccion)
        {

            string sql = "INSERT INTO tblInspecciones (id, serie, codigoArt, FAlta, UALTA, Eliminado) VALUES(" + idInspeccion + ",'" + txtSerieInspeccion.Text.Replace("'", "''") + "','"+ txtCodigoArt.Text.Replace("'", "''") + "'";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql+= ", now()";
            }
            else
            {
                sql += ", getdate()";
            }
            sql  += "," +clsGlobales.Argumentos[4] + ", 0)";
            if (!clsConexion.EjecutarComando(sql, true))
            {
                MessageBox.Show("Error al agregar Inspección.");
                return false;
            }

            return true;


        }



        /// <summary>
        /// Without a planilla nothing is written. If the inspection insert fails the method returns
        /// and the new-inspection panel stays open; otherwise actividades are copied only when the
        /// etapas copy succeeded, and in both cases the list is reloaded and shown again.
        /// </summary>
        private void btnGuardarNuevaInspeccion_Click(object sender, EventArgs e)
        {
            if (cbPlanilla.SelectedItem == null)
            {
                MessageBox.Show("Seleccione una planilla.");
                return;
            }
            string idInspeccion = ObtenerId_Inspeccion();

            if (!guardarNuevaInspeccion(idInspeccion))
            {
                return;
            }
            if (GuardarEtapas(idInspeccion))
            {
                GuardarActividades(idInspeccion);
            }
            
            CargarInspecciones("");
            CentrarGB(gbListaInspecciones);
        }

        void CargarPlanillas()
        {
            cbPlanilla.Items.Clear();

            try
            {
                System.Data.DataTable dt = clsConexion.GetData("Select Id, nombre From tblplanillas where eliminado =0");
                using (System.Data.DataTableReader dr = new System.Data.DataTableReader(dt))
                {
                    while (dr.Read())
                    {
                        ComboboxItem item = new ComboboxItem();
                        item.Text = dr["nombre"].ToString();
                        item.Value = dr["Id"].ToString();
                        cbPlanilla.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + ex.Message);
            }
        }


        /// <summary>
        /// tblopnInspeccion holds a counter row: it is read, the stored value is incremented with
        /// an update, and the read value plus one is returned; e.g. a stored 41 becomes 42 and "42"
        /// is returned. When the table has no row, one is inserted with 0 and the loop reads again,
        /// so the first id is 1. Null is returned if the insert or update fails or an exception
        /// occurs.
        /// </summary>
        private string ObtenerId_Inspeccion()
        {
            try
            {
                string sqlQuery = "Select Idinspeccion From tblopnInspeccion";
                while (true)
                {
                    System.Data.DataTable dt = clsConexion.GetData(sqlQuery);
                    using (System.Data.DataTableReader dr = new System.Data.DataTableReader(dt))
                    {
                        while (dr.Read())
                        {
                            sqlQuery = "update tblopnInspeccion set idinspeccion = idinspeccion + 1";
                            if (!clsConexion.EjecutarComando(sqlQuery, true))
                            {
                                MessageBox.Show("Error al agregar Etapa a Inspección.");
                                return null;
                            }
                            decimal nuevoIdInspeccion = Convert.ToDecimal(dr["idinspeccion"]) + 1;
                            return nuevoIdInspeccion.ToString();
                        }
                        if (!insertarOpnInspeccion())
                        {
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo obtener Id inspeccion. \n" + ex.Message);
            }

            return null;
        }

        private bool insertarOpnInspeccion()
        {
            if (!clsConexion.EjecutarComando("insert into tblopnInspeccion(idinspeccion) values(0)", true))
            {
                MessageBox.Show("Error al agregar opcion de Inspección.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies every non-deleted etapa of the selected planilla into tblEtapasInspeccion for the
        /// new inspection, keeping the source id in idEtapa along with Etapa and Prioridad. A
        /// planilla with no etapas still returns true; the first failed insert stops the loop and
        /// returns false, and rows already inserted stay.
        /// </summary>
        private bool GuardarEtapas(string IdInspeccion)
        {
            // The Value is the tblplanillas Id stored by CargarPlanillas; this cast sits outside
            // the try, so it needs the SelectedItem check made by the save handler.
            string IdPlanilla = ((ComboboxItem)cbPlanilla.SelectedItem).Value.ToString();
            try
            {
                string sqlQuery = "Select Id, Etapa,prioridad From tblEtapasPlanillas where eliminado =0 and idplanilla = " + IdPlanilla + "" ;
                System.Data.DataTable dt = clsConexion.GetData(sqlQuery);
                using (System.Data.DataTableReader dr = new System.Data.DataTableReader(dt))
                {
                    while (dr.Read())
                    {
                        sqlQuery = "INSERT INTO tblEtapasInspeccion (idEtapa, Etapa,idInspeccion,Prioridad, FAlta, UALTA, Eliminado) VALUES(" + dr["Id"].ToString() + ",'" + dr["Etapa"].ToString().Replace("'", "''") + "'," + IdInspeccion + "," + dr["Prioridad"].ToString() ;
                        if (clsConexion.miConexion.controlador == "MS Access")
                        {
                            sqlQuery += ", now()";
                        }
                        else
                        {
                            sqlQuery += ", getdate()";
                        }
                        sqlQuery += "," + clsGlobales.Argumentos[4] + ", 0)";
                        if (!clsConexion.EjecutarComando(sqlQuery, true))
                        {
                            MessageBox.Show("Error al agregar Etapa a Inspección.");
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Etapas a inspección. \n" + ex.Message);
            }
            return false;
        }


        /// <summary>
        /// The join pairs each etapa just copied for this inspection with the planilla actividades
        /// of its source etapa, so each copied actividad is linked to the new
        /// tbletapasinspeccion.id while idActividad keeps the source id. The flag columns pass
        /// through Convert.ToInt32 so boolean values are written as 0 or 1.
        /// </summary>
        private bool GuardarActividades(string idinspeccion)
        {
            try
            {
                string sqlQuery = "Select tbletapasinspeccion.id, tblActividadesPlanillas.id as idactividad, tblActividadesPlanillas.Actividad, tblActividadesPlanillas.Prioridad, tblActividadesPlanillas.idetapa, tblActividadesPlanillas.foto, tblActividadesPlanillas.listacomponentes, tblActividadesPlanillas.requiereNota, tblActividadesPlanillas.requiereContrasena From tblEtapasInspeccion inner join tblActividadesPlanillas on tbletapasinspeccion.idEtapa = tblactividadesplanillas.idetapa where tblactividadesplanillas.eliminado = 0 and tbletapasInspeccion.idInspeccion = " + idinspeccion;
                System.Data.DataTable dt = clsConexion.GetData2(sqlQuery);
                using (System.Data.DataTableReader dr = new System.Data.DataTableReader(dt))
                {
                    while (dr.Read())
                    {
                        sqlQuery = "INSERT INTO tblActividadesInspeccion (idActividad, Actividad, idetapa, Prioridad, foto, listacomponentes, requiereNota, requiereContrasena, FAlta, UALTA, Eliminado) VALUES(" + dr["idactividad"].ToString() + ",'" + dr["actividad"].ToString().Replace("'", "''") + "'," + dr["id"].ToString() + "," + dr["Prioridad"].ToString() +","+ Convert.ToInt32(dr["foto"]).ToString()+ "," + Convert.ToInt32(dr["listacomponentes"]).ToString() + "," + Convert.ToInt32(dr["requiereNota"]).ToString() + "," + Convert.ToInt32(dr["requiereContrasena"]).ToString();
                        if (clsConexion.miConexion.controlador == "MS Access")
                        {
                            sqlQuery += ", now()";
                        }
                        else
                        {
                            sqlQuery += ", getdate()";
                        }
                        sqlQuery += "," + clsGlobales.Argumentos[4] + ", 0)";
                        if (!clsConexion.EjecutarComando(sqlQuery, true))
                        {
                            MessageBox.Show("Error al agregar Etapa a Inspección.");
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo cargar la lista de Etapas a inspección. \n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns to the list without saving or clearing the inputs.
        /// </summary>
        private void btnCerrarNuevaInspeccion_Click(object sender, EventArgs e)
        {
            CentrarGB(gbListaInspecciones);
        }

        /// <summary>
        /// Planillas are loaded before the list so the combo is filled before the user can reach
        /// the new-inspection panel.
        /// </summary>
        private void frmInspecciones_Load(object sender, EventArgs e)
        {
            CargarPlanillas();
            CargarInspecciones("");
            
        }

        private void lvInspecciones_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Searches with the box text; an empty box lists every inspection again.
        /// </summary>
        private void btnBuscarIdSerie_Click(object sender, EventArgs e)
        {
            CargarInspecciones(txtBuscar.Text);
        }

        private void lvInspecciones_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }
    }
}

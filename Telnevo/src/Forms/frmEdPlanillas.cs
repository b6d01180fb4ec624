/*
 * Maintains three levels of records stored in tblplanillas, tblEtapasPlanillas and
 * tblActividadesPlanillas. A planilla holds etapas, and an etapa holds actividades; etapas and
 * actividades are ordered by a numeric prioridad, and each actividad carries four yes/no flags.
 * Each level is edited in its own group box, and CentrarGB keeps only one top-level box visible at
 * a time. The current planilla id lives in txtIdPlanilla, the parent ids live in labels, and the
 * new-or-edit mode lives in each save button's Tag, so handlers must run in the order the buttons
 * allow. Deletes only set Eliminado = 1, and every list query filters on eliminado = 0.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.AccessControl;
using System.Web.Security;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Telnevo.Utilerias;
using Microsoft.VisualBasic.Logging;
using Facebook;
using System.Dynamic;
using System.Net.Mail;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;

namespace Telnevo.Forms
{
    public partial class frmEdPlanillas : Form
    {
        /// <summary>
        /// The designer code starts every group box hidden, so only the Planillas, Inspecciones and
        /// Cerrar buttons show until one of them is clicked.
        /// </summary>
        public frmEdPlanillas()
        {
            InitializeComponent();
        }

        #region "Generales"      
       /// <summary>
       /// Shows exactly one top-level panel. It hides every group box placed directly on the form,
       /// makes the given one visible, then centres it using the form's outer Width and Height with
       /// integer division. For example, if Width were 1037, the 762-wide gbEditarPlanilla would
       /// get Left = (1037 - 762) / 2 = 137. gbPlanilla sits inside gbEditarPlanilla, so it is not
       /// hidden here. A positioning exception is swallowed, and the group stays visible at its old
       /// place.
       /// </summary>
       private void CentrarGB(GroupBox grupo)
        {

            OcultarGBS();
            grupo.Visible = true;

            try
            {
                grupo.Left = (this.Width - grupo.Width) / 2;
                grupo.Top = (this.Height - grupo.Height) / 2;
            }
            catch
            {

            }
        }

        /// <summary>
        /// OfType walks only the form's own Controls collection, not nested ones, so gbPlanilla
        /// keeps whatever visibility was last set on it.
        /// </summary>
        private void OcultarGBS()
        {
            try
            {
                foreach (GroupBox c in this.Controls.OfType<GroupBox>())
                {
                    c.Visible = false;
                }
            }
            catch
            {

            }
        }
        #endregion
   

        private void frmPlanillas_Load(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// Reloads from the database before showing the list, so inserts, renames and deletes
        /// appear. Other handlers also call it to return to the list after saving or closing the
        /// planilla editor; they pass null sender and args, which this handler never reads.
        /// </summary>
        private void btnPlanillas_Click(object sender, EventArgs e)
        {
            CargarPlanillas();
            
            CentrarGB(gbPlanillas);
        }
        private void btnInspecciones_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal instance, and this form stays usable behind it.
            new frmBuInspecciones().Show();
        }

        private void btnCerrarTodo_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

       

        #region "gbPlanillas"
        /// <summary>
        /// Clears the list, then fills two columns, Id and nombre, for rows whose eliminado is 0,
        /// so soft-deleted planillas drop out. Column 0 holds the id that the delete and
        /// double-click handlers read through SubItems[0]. On a query error the list stays empty
        /// and a message is shown.
        /// </summary>
        private void CargarPlanillas()
        {
            lvPlanillas.Items.Clear();
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select Id, nombre From tblplanillas where eliminado =0")))
                {
                    while (reader.Read())
                    {
                        ListViewItem item = new ListViewItem(reader["Id"].ToString());
                        item.SubItems.Add(reader["nombre"].ToString());
                        lvPlanillas.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de planillas. \n" + e.Message);
            }
        }

        /// <summary>
        /// Reads one planilla by id. The loop returns after the first row, so the not-found message
        /// only appears when the query yields no row. The name box's Tag keeps the name as loaded,
        /// so guardarModificadoPlanilla can tell whether it was renamed.
        /// </summary>
        private void CargarPlanilla(string idPlanilla)
        {
            LimpiarPlanilla();
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select * From tblplanillas where id = " + idPlanilla)))
                {
                    while (reader.Read())
                    {
                        txtIdPlanilla.Text = reader["Id"].ToString();
                        txtNombrePlanilla.Text = reader["nombre"].ToString();
                        txtNombrePlanilla.Tag = reader["nombre"].ToString();

                        lblUsuarioAltaPlanilla.Text = reader["ualta"].ToString();
                        lblFechaAltaPlanilla.Text = reader["falta"].ToString();
                        // Stages are loaded with the id just copied into txtIdPlanilla, which
                        // later stage handlers also read as the current planilla.
                        CargarEtapas(txtIdPlanilla.Text);
                        return;
                    }
                }
                MessageBox.Show("No se ha encontrado planilla:" + idPlanilla);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo cargar la planilla:" + idPlanilla + ". \n" + e.Message);

            }
            
         }

        /// <summary>
        /// Enters new mode. The stage and activity area is hidden because an unsaved planilla has
        /// no id for stages to hang on. The "NUEVA" Tag makes the save handler run an INSERT.
        /// </summary>
        private void btnAgregarPlanilla_Click(object sender, EventArgs e)
        {
            gbPlanilla.Visible = false;
            btnGuardarPlanilla.Tag = "NUEVA";
            LimpiarPlanilla();
            CentrarGB(gbEditarPlanilla);
            txtNombrePlanilla.Focus();
        }

        /// <summary>
        /// Acts only on the first selected row; with no selection nothing happens.
        /// </summary>
        private void btnQuitarPlanilla_Click(object sender, EventArgs e)
        {
            if (lvPlanillas.SelectedItems.Count > 0)
            {
                EliminarPlanilla(lvPlanillas.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Soft delete: it sets Eliminado = 1 instead of removing the row, so the filtered list
        /// query hides it. Stages and activities of the planilla are not touched. The list is
        /// reloaded after a successful update and also after a No answer. Any exception ends in the
        /// general message.
        /// </summary>
        private void EliminarPlanilla(string IdPlanilla)
        {
            try
            {
                if (MessageBox.Show("¿Está seguro de eliminar planilla " + IdPlanilla + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (clsConexion.EjecutarComando("update tblplanillas SET Eliminado = 1  WHERE Id=" + IdPlanilla, false))
                    {
                        CargarPlanillas();
                        MessageBox.Show("Se ha quitado planilla correctamente.");

                    }
                    else
                    {
                        MessageBox.Show("No se a podido quitar planilla.");
                    }
                }
                else
                {
                    CargarPlanillas();
                }

            }
            catch
            {
                MessageBox.Show("Error general, Seleccione planilla a eliminar \n");

            }
        }

        /// <summary>
        /// A double-click opens the selected planilla in the editor.
        /// </summary>
        private void lvPlanillas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvPlanillas.SelectedItems.Count > 0)
            {
                ModificarPlanilla(lvPlanillas.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Shows the stage area, fills the controls, then switches panels and sets the Tag to
        /// "MODIFICAR" so that saving runs an UPDATE instead of an INSERT.
        /// </summary>
        private void ModificarPlanilla(string IdPlanilla)
        {
            gbPlanilla.Visible = true;
            CargarPlanilla(IdPlanilla);
            CentrarGB(gbEditarPlanilla);
            btnGuardarPlanilla.Tag = "MODIFICAR";
            txtNombrePlanilla.Focus();
        }

        private void btnCerrarPlanillas_Click(object sender, EventArgs e)
        {
            gbPlanillas.Visible = false;
        }
        #endregion

        #region "gbEditarPlanilla"
        /// <summary>
        /// Emptying the id box matters: btnAgregarEtapa checks it and refuses to add stages.
        /// Clearing both lists keeps rows of a previously opened planilla from showing.
        /// </summary>
        private void LimpiarPlanilla()
        {
            txtIdPlanilla.Text = "";
            txtNombrePlanilla.Text = "";

            lblFechaAltaPlanilla.Text = "";
            lblUsuarioAltaPlanilla.Text = "";

            lvEtapas.Items.Clear();
            lvActividades.Items.Clear();
        }

        /// <summary>
        /// Chooses insert or update from the Tag. On failure the editor stays open so the user can
        /// correct the name. On success the user returns to the refreshed list.
        /// </summary>
        private void btnGuardarPlanilla_Click(object sender, EventArgs e)
        {
            if (btnGuardarPlanilla.Tag.ToString() == "NUEVA")
            {
                if (!guardarNuevaPlanilla())
                {
                    return;
                }
            }
            else
            {
                if (!guardarModificadoPlanilla())
                {
                    return;
                }
            }
            btnPlanillas_Click(null, null);
        }

        private void btnCerrarPlanilla_Click(object sender, EventArgs e)
        {
            btnPlanillas_Click(null, null);
        }

        /// <summary>
        /// First rejects a name already used by a non-deleted planilla, then builds the INSERT.
        /// Apostrophes are doubled inside the literal, so a name like Dock 'A' becomes 'Dock
        /// ''A'''. The creation date comes from a database function chosen by the driver name:
        /// now() for "MS Access", getdate() otherwise.
        /// </summary>
        private bool guardarNuevaPlanilla()
        {
            //Validar nombre Planilla diferente

            if (!validarNombrePlanilla(txtNombrePlanilla.Text))
            {
                return false;
            }

            string cadena = "INSERT INTO tblplanillas (nombre, FAlta, UALTA, Eliminado) VALUES('" + txtNombrePlanilla.Text.Replace("'", "''") + "'";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                cadena = cadena + ", now()";
            }
            else
            {
                cadena = cadena + ", getdate()";


            }
            // Closes the VALUES list. Argumentos[4] goes in unquoted as UALTA, and Eliminado
            // starts at 0, for example VALUES('Dock ''A''', getdate(),<Argumentos[4]>, 0).
            cadena = cadena + "," + clsGlobales.Argumentos[4] + ", 0)";

            if (!clsConexion.EjecutarComando(cadena, true))
            {
                MessageBox.Show("Error al agregar Planilla.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The duplicate check runs only when the name differs from the one loaded into the Tag. An
        /// unchanged name would otherwise match its own row and block the save. Only nombre is
        /// updated, keyed by the read-only id box.
        /// </summary>
        private bool guardarModificadoPlanilla()
        {
            if (txtNombrePlanilla.Text != txtNombrePlanilla.Tag.ToString())
            {
                //Validar nombre Planilla diferente
                if (!validarNombrePlanilla(txtNombrePlanilla.Text))
                {
                    return false;
                }
            }

            string cadena = "UPDATE tblplanillas SET nombre = '" + txtNombrePlanilla.Text.Replace("'", "''") + "' where id = " + txtIdPlanilla.Text;
            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al modificar Planilla.");
                return false;
            }
            MessageBox.Show("Se a modificado " + txtNombrePlanilla.Text + " correctamente.");
            return true;
        }


        /// <summary>
        /// Returns true only when no non-deleted planilla matches the name through LIKE. Any
        /// returned row shows a message and returns false. A query error also returns false, which
        /// blocks the save.
        /// </summary>
        private bool validarNombrePlanilla(string elNombre)
        {
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select nombre From tblplanillas where nombre like '" + elNombre.Replace("'", "''") + "' and eliminado =0")))
                {
                    while (reader.Read())
                    {
                        MessageBox.Show("Se ha encontrado planilla: " + elNombre + " \r\n intente un nombre diferente." );
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo buscar la planilla:" + elNombre + ". \n" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists the planilla's non-deleted stages sorted by prioridad ascending, in the columns
        /// Id, Etapa and prioridad. The up and down handlers parse column 2 and locate the
        /// neighbouring stage by row position, so this sort order is what makes a swap line up.
        /// </summary>
        private void CargarEtapas(string IdPlanilla)
        {

            lvEtapas.Items.Clear();
            try
            {

                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select Id, etapa,prioridad From tblEtapasPlanillas where eliminado =0 and idPlanilla = " + IdPlanilla + " order by prioridad asc")))
                {
                    while (reader.Read())
                    {
                        ListViewItem item = new ListViewItem(reader["Id"].ToString());

                        item.SubItems.Add(reader["Etapa"].ToString());
                        item.SubItems.Add(reader["prioridad"].ToString());
                        lvEtapas.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de Etapas. \n" + e.Message);
            }
        }
        #endregion

        #region "gbEditarEtapa"
        /// <summary>
        /// Works like CargarPlanilla for one stage. The Idplanilla put into lblIdPlanillaEtapa is
        /// what validarNombreEtapa uses to scope its duplicate check.
        /// </summary>
        private void CargarEtapa(string idEtapa)
        {
            LimpiarEtapa();
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select * From tblEtapasPlanillas where id = " + idEtapa)))
                {
                    while (reader.Read())
                    {
                        lblIdEtapa.Text = reader["Id"].ToString();
                        lblIdPlanillaEtapa.Text = reader["Idplanilla"].ToString();
                        txtNombreEtapa.Text = reader["etapa"].ToString();
                        txtNombreEtapa.Tag = reader["etapa"].ToString();
                        return;
                    }
                }
                MessageBox.Show("No se ha encontrado Etapa:" + idEtapa);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo cargar la Etapa:" + idEtapa + ". \n" + e.Message);
            }
        }

        /// <summary>
        /// Needs a loaded planilla id. It copies that id into lblIdPlanillaEtapa, which serves as
        /// the parent for the insert and for the duplicate check. LimpiarEtapa clears the label, so
        /// the copy has to come after it.
        /// </summary>
        private void btnAgregarEtapa_Click(object sender, EventArgs e)
        {
            if (txtIdPlanilla.Text == "")
            {
                return;
            }
            LimpiarEtapa();
            lblIdPlanillaEtapa.Text = txtIdPlanilla.Text;
            btnGuardarEtapa.Tag = "NUEVA";
            CentrarGB(gbEditarEtapa);
            txtNombreEtapa.Focus();
        }

        private void btnQuitarEtapa_Click(object sender, EventArgs e)
        {
            if (lvEtapas.SelectedItems.Count > 0)
            {
                EliminarEtapa(lvEtapas.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Soft-deletes the stage by setting Eliminado = 1, then reloads the stages of the planilla
        /// in txtIdPlanilla, on success and also after a No answer. The stage's activities are not
        /// updated here.
        /// </summary>
        private void EliminarEtapa(string IdEtapa)
        {
            try
            {
                if (MessageBox.Show("¿Está seguro de eliminar Etapa " + IdEtapa + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (clsConexion.EjecutarComando("update tblEtapasPlanillas SET Eliminado = 1  WHERE Id=" + IdEtapa, false))
                    {
                        CargarEtapas(txtIdPlanilla.Text);
                        MessageBox.Show("Se ha quitado Etapa correctamente.");

                    }
                    else
                    {
                        MessageBox.Show("No se a podido quitar Etapa.");
                    }
                }
                else
                {
                    CargarEtapas(txtIdPlanilla.Text);
                }

            }
            catch
            {
                MessageBox.Show("Error general, Seleccione Etapa a eliminar \n");

            }
        }

        private void lvEtapas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvEtapas.SelectedItems.Count > 0)
            {
                ModificarEtapa(lvEtapas.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Loads the stage before showing the panel, then sets the "MODIFICAR" Tag so that saving
        /// runs an UPDATE.
        /// </summary>
        private void ModificarEtapa(string IdEtapa)
        {
            
            CargarEtapa(IdEtapa);
            CentrarGB(gbEditarEtapa);
            btnGuardarEtapa.Tag = "MODIFICAR";
            txtNombreEtapa.Focus();

        }

        /// <summary>
        /// The stage name is captured before the move because CargarEtapas clears the list and its
        /// selection. buscarEnLista then reselects the stage by that name, so repeated clicks keep
        /// moving the same stage.
        /// </summary>
        private void btnBajarEtapa_Click(object sender, EventArgs e)
        {
            if (lvEtapas.SelectedItems.Count == 0)
            {
                return;
            }
            string condicion = lvEtapas.SelectedItems[0].SubItems[1].Text;
            bajarPrioridadEtapa();
            buscarEnLista(lvEtapas, condicion);
        }

        private void btnSubirEtapa_Click(object sender, EventArgs e)
        {
            if (lvEtapas.SelectedItems.Count == 0)
            {
                return;
            }
            string condicion = lvEtapas.SelectedItems[0].SubItems[1].Text;
            subirPrioridadEtapa();
            buscarEnLista(lvEtapas, condicion);
        }

        /// <summary>
        /// Focuses the list so the selection is drawn highlighted, then selects every item whose
        /// column 1 text equals the name. lvEtapas has MultiSelect off, so only one row stays
        /// selected there.
        /// </summary>
        private void buscarEnLista(ListView Lista, string Condicion)
        {
            Lista.Focus();
            foreach (ListViewItem item in Lista.Items)
            {
                if (item.SubItems[1].Text == Condicion)
                {
                    Lista.Items[item.Index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Completes a swap: it targets the row at the selected index plus desplazamiento and moves
        /// its priority one step, +1 when cambio is positive and -1 otherwise. An index outside the
        /// list does nothing. It reads the current selection, so it must run before the list is
        /// reloaded. Example: A(1), B(2), C(3); moving C up sets C to 2, then B at index 1 gets +1
        /// and becomes 3, and the reload shows A, C, B.
        /// </summary>
        private void ajustarVecino(string tabla, ListView lista, int desplazamiento, int cambio)
        {
            int i = lista.SelectedItems[0].Index + desplazamiento;
            if (i < 0 || i >= lista.Items.Count)
            {
                return;
            }
            clsConexion.EjecutarComando("UPDATE " + tabla + " SET prioridad = prioridad " + (cambio > 0 ? "+ 1" : "- 1") + " where id = " + lista.Items[i].SubItems[0].Text, false);
        }

        /// <summary>
        /// A numeric priority below 2 is already at the top, so the method returns without a
        /// change. A non-numeric priority is reset to 1, and the neighbour is left alone because
        /// the still-displayed text fails the numeric check again. The reload runs whether or not
        /// the update succeeded.
        /// </summary>
        private void subirPrioridadEtapa()
        {
            if (lvEtapas.SelectedItems.Count == 0)
            {
                return;
            }
            string cadena = "";
            if (clsUtilerias.esNumerico(lvEtapas.SelectedItems[0].SubItems[2].Text))
            {
                if (Convert.ToInt32(lvEtapas.SelectedItems[0].SubItems[2].Text) < 2)
                {
                    return;
                }
                cadena = "UPDATE tblEtapasPlanillas SET prioridad = prioridad - 1 where id = " + lvEtapas.SelectedItems[0].SubItems[0].Text;
            }
            else
            {
                cadena = "UPDATE tblEtapasPlanillas SET prioridad = 1 where id = " + lvEtapas.SelectedItems[0].SubItems[0].Text;
            }

            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al subir prioridad a Etapa.");
            }
            else if (clsUtilerias.esNumerico(lvEtapas.SelectedItems[0].SubItems[2].Text))
            {
                ajustarVecino("tblEtapasPlanillas", lvEtapas, -1, 1);
            }
            CargarEtapas(txtIdPlanilla.Text);

        }

        /// <summary>
        /// Mirrors the move up: the selected stage gets +1 and the row below gets -1. There is no
        /// upper bound. For the last row the neighbour index is past the end, so only that row's
        /// priority rises; for example, 3 becomes 4, and the row stays last after the reload.
        /// </summary>
        private void bajarPrioridadEtapa()
        {
            if (lvEtapas.SelectedItems.Count == 0)
            {
                return;
            }
            string cadena = "";
            if (clsUtilerias.esNumerico(lvEtapas.SelectedItems[0].SubItems[2].Text))
            {
                cadena = "UPDATE tblEtapasPlanillas SET prioridad = prioridad + 1 where id = " + lvEtapas.SelectedItems[0].SubItems[0].Text;
            }
            else
            {
                cadena = "UPDATE tblEtapasPlanillas SET prioridad = 1 where id = " + lvEtapas.SelectedItems[0].SubItems[0].Text;
            }

            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al bajar prioridad a Etapa.");
            }
            else if (clsUtilerias.esNumerico(lvEtapas.SelectedItems[0].SubItems[2].Text))
            {
                ajustarVecino("tblEtapasPlanillas", lvEtapas, 1, -1);
            }
            CargarEtapas(txtIdPlanilla.Text);

        }

        /// <summary>
        /// The Tag is reset to "" rather than left stale, so guardarModificadoEtapa's ToString
        /// comparison always has a value.
        /// </summary>
        private void LimpiarEtapa()
        {
            lblIdEtapa.Text = "";
            txtNombreEtapa.Tag = "";
            txtNombreEtapa.Text = "";
            lblIdPlanillaEtapa.Text = "";
        }

        /// <summary>
        /// Follows the same insert-or-update dispatch as the planilla save. On success it returns
        /// to the planilla editor and reloads the stages instead of the planilla list.
        /// </summary>
        private void btnGuardarEtapa_Click(object sender, EventArgs e)
        {
            if (btnGuardarEtapa.Tag.ToString() == "NUEVA")
            {
                if (!guardarNuevaEtapa())
                {
                    return;
                }
            }
            else
            {
                if (!guardarModificadoEtapa())
                {
                    return;
                }
            }
            CentrarGB(gbEditarPlanilla);
            CargarEtapas(txtIdPlanilla.Text);
            
        }

        private void btnCerrarEtapa_Click(object sender, EventArgs e)
        {
            CentrarGB(gbEditarPlanilla);
        }

        /// <summary>
        /// A new stage is appended at priority count + 1 of the stages currently listed; with 3
        /// listed it gets 4. This relies on lvEtapas showing the stages of the planilla in
        /// lblIdPlanillaEtapa. The parent id and Argumentos[4] are inserted as unquoted text.
        /// </summary>
        private bool guardarNuevaEtapa()
        {
            //Validar nombre Etapa diferente

            if (!validarNombreEtapa(txtNombreEtapa.Text))
            {
                return false;
            }

            string cadena = "INSERT INTO tblEtapasPlanillas (Etapa,idplanilla, prioridad, FAlta, UALTA, Eliminado) " +
                    "VALUES('" + txtNombreEtapa.Text.Replace("'", "''") + "'," + lblIdPlanillaEtapa.Text + "," + (lvEtapas.Items.Count + 1).ToString();


            if (clsConexion.miConexion.controlador == "MS Access")
            {
                cadena = cadena + ", now()";
            }
            else
            {
                cadena = cadena + ", getdate()";


            }
            cadena = cadena + "," + clsGlobales.Argumentos[4] + ", 0)";

            if (!clsConexion.EjecutarComando(cadena, true))
            {
                MessageBox.Show("Error al agregar Etapa.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same rename rule as planillas: the duplicate check runs only when the name
        /// differs from the Tag. Only the Etapa column is updated, keyed by lblIdEtapa.
        /// </summary>
        private bool guardarModificadoEtapa()
        {
            if (txtNombreEtapa.Text != txtNombreEtapa.Tag.ToString())
            {
                //Validar nombre Etapa diferente
                if (!validarNombreEtapa(txtNombreEtapa.Text))
                {
                    return false;
                }
            }

            string cadena = "UPDATE tblEtapasPlanillas SET Etapa = '" + txtNombreEtapa.Text.Replace("'", "''") + "' where id = " + lblIdEtapa.Text;
            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al modificar Etapa.");
                return false;
            }
            MessageBox.Show("Se a modificado " + txtNombreEtapa.Text + " correctamente.");
            return true;
        }


        /// <summary>
        /// Duplicates are searched only within the planilla named in lblIdPlanillaEtapa, so two
        /// planillas may each have a stage with the same name.
        /// </summary>
        private bool validarNombreEtapa(string elNombre)
        {
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select etapa From tblEtapasPlanillas where Etapa like '" + elNombre.Replace("'", "''") + "' and idplanilla = " + lblIdPlanillaEtapa.Text  + " and eliminado =0")))
                {
                    while (reader.Read())
                    {
                        MessageBox.Show("Se ha encontrado Etapa: " + elNombre + " \r\n intente un nombre diferente.");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo buscar la Etapa:" + elNombre + ". \n" + e.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region "gbEditarActividad"
        /// <summary>
        /// Also writes the stage id into lblIdEtapaActividad in the planilla panel. The activity up
        /// and down methods fall back to that label when no stage row is selected.
        /// </summary>
        private void CargarActividades(string IdEtapa)
        {

            lvActividades.Items.Clear();
            lblIdEtapaActividad.Text = IdEtapa;
            try
            {

                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select Id, Actividad,prioridad From tblActividadesPlanillas where eliminado =0 and idEtapa = " + IdEtapa + " order by prioridad asc")))
                {
                    while (reader.Read())
                    {
                        ListViewItem item = new ListViewItem(reader["Id"].ToString());

                        item.SubItems.Add(reader["Actividad"].ToString());
                        item.SubItems.Add(reader["prioridad"].ToString());
                        lvActividades.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo cargar la lista de Actividades. \n" + e.Message);
            }
        }

        /// <summary>
        /// Each of the four flags is read as a string and turned into a checkbox state by
        /// ConvertirABool. lblIdEtapaActividad is overwritten with the row's IdEtapa, which becomes
        /// the scope for the duplicate check.
        /// </summary>
        private void CargarActividad(string idActividad)
        {
            LimpiarActividad();
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select * From tblActividadesPlanillas where id = " + idActividad)))
                {
                    while (reader.Read())
                    {
                        lblIdActividad.Text = reader["Id"].ToString();
                        lblIdEtapaActividad.Text = reader["IdEtapa"].ToString();
                        txtNombreActividad.Text = reader["Actividad"].ToString();
                        txtNombreActividad.Tag = reader["Actividad"].ToString();
                        chkFoto.Checked = clsUtilerias.ConvertirABool(reader["foto"].ToString());
                        chkNotas.Checked = clsUtilerias.ConvertirABool(reader["requiereNota"].ToString());
                        chkContrasena.Checked = clsUtilerias.ConvertirABool(reader["requiereContrasena"].ToString());
                        chkComponentes.Checked = clsUtilerias.ConvertirABool(reader["listaComponentes"].ToString());
                        return;
                    }
                }
                MessageBox.Show("No se ha encontrado Actividad:" + idActividad);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo cargar la actividad:" + idActividad + ". \n" + e.Message);
            }
        }

        /// <summary>
        /// Needs a selected stage row, whose id becomes the parent of the new activity.
        /// LimpiarActividad empties lblIdEtapaActividad, so the assignment must come after it.
        /// </summary>
        private void btnAgregarActividad_Click(object sender, EventArgs e)
        {
            if (lvEtapas.SelectedItems.Count == 0)
            {
                return;
            }
            LimpiarActividad();
            lblIdEtapaActividad.Text = lvEtapas.SelectedItems[0].SubItems[0].Text;
            btnGuardarActividad.Tag = "NUEVA";
            CentrarGB(gbEditarActividad);
            txtNombreActividad.Focus();
        }

        private void btnQuitarActividad_Click(object sender, EventArgs e)
        {
            if (lvActividades.SelectedItems.Count > 0)
            {
                EliminarActividad(lvActividades.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Soft-deletes the activity by setting Eliminado = 1, then reloads the activities of the
        /// stage selected in lvEtapas. An exception anywhere in the sequence ends in the general
        /// message.
        /// </summary>
        private void EliminarActividad(string IdActividad)
        {
            try
            {
                if (MessageBox.Show("¿Está seguro de eliminar Actividad " + IdActividad + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (clsConexion.EjecutarComando("update tblActividadesPlanillas SET Eliminado = 1  WHERE Id=" + IdActividad, false))
                    {
                        CargarActividades(lvEtapas.SelectedItems[0].Text);
                        MessageBox.Show("Se ha quitado Actividad correctamente.");

                    }
                    else
                    {
                        MessageBox.Show("No se a podido quitar Actividad.");
                    }
                }
                else
                {
                    CargarActividades(lvEtapas.SelectedItems[0].Text);
                }
            }
            catch
            {
                MessageBox.Show("Error general, Seleccione Actividad a eliminar \n");

            }
        }

        private void lvActividades_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvActividades.SelectedItems.Count > 0)
            {
                ModificarActividad(lvActividades.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Loads the activity before showing the panel, then sets the "MODIFICAR" Tag so that
        /// saving runs an UPDATE.
        /// </summary>
        private void ModificarActividad(string IdActividad)
        {

            CargarActividad(IdActividad);
            CentrarGB(gbEditarActividad);
            btnGuardarActividad.Tag = "MODIFICAR";
            txtNombreActividad.Focus();

        }

        /// <summary>
        /// Uses the same capture-then-reselect-by-name approach as the stage buttons, because the
        /// reload clears the selection.
        /// </summary>
        private void btnBajarActividad_Click(object sender, EventArgs e)
        {
            if (lvActividades.SelectedItems.Count == 0)
            {
                return;
            }
            string condicion = lvActividades.SelectedItems[0].SubItems[1].Text;
            bajarPrioridadActividad();
            buscarEnLista(lvActividades, condicion);        
        }

       

        /// <summary>
        /// Same rules as subirPrioridadEtapa: below 2 it returns, and a non-numeric priority resets
        /// to 1 with no neighbour change. The reload prefers the stage selected in lvEtapas and
        /// otherwise uses the id kept in lblIdEtapaActividad.
        /// </summary>
        private void subirPrioridadActividad()
        {
            if (lvActividades.SelectedItems.Count == 0)
            {
                return;
            }
            string cadena = "";
            if (clsUtilerias.esNumerico(lvActividades.SelectedItems[0].SubItems[2].Text))
            {
                if (Convert.ToInt32(lvActividades.SelectedItems[0].SubItems[2].Text) < 2)
                {
                    return;
                }
                cadena = "UPDATE tblActividadesPlanillas SET prioridad = prioridad - 1 where id = " + lvActividades.SelectedItems[0].SubItems[0].Text;
            }
            else
            {
                cadena = "UPDATE tblActividadesPlanillas SET prioridad = 1 where id = " + lvActividades.SelectedItems[0].SubItems[0].Text;
            }

            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al subir prioridad a Actividad.");
            }
            else if (clsUtilerias.esNumerico(lvActividades.SelectedItems[0].SubItems[2].Text))
            {
                ajustarVecino("tblActividadesPlanillas", lvActividades, -1, 1);
            }
            CargarActividades(lvEtapas.SelectedItems.Count > 0 ? lvEtapas.SelectedItems[0].Text : lblIdEtapaActividad.Text);

        }

        private void btnSubirActividad_Click(object sender, EventArgs e)
        {
            if (lvActividades.SelectedItems.Count == 0)
            {
                return;
            }
            string condicion = lvActividades.SelectedItems[0].SubItems[1].Text;
            subirPrioridadActividad();
            buscarEnLista(lvActividades, condicion);
        }

        /// <summary>
        /// Mirror of the move up: the selected activity gets +1 and the row below gets -1. On the
        /// last row only the selected priority rises.
        /// </summary>
        private void bajarPrioridadActividad()
        {
            if (lvActividades.SelectedItems.Count == 0)
            {
                return;
            }
            string cadena = "";
            if (clsUtilerias.esNumerico(lvActividades.SelectedItems[0].SubItems[2].Text))
            {
                cadena = "UPDATE tblActividadesPlanillas SET prioridad = prioridad + 1 where id = " + lvActividades.SelectedItems[0].SubItems[0].Text;
            }
            else
            {
                cadena = "UPDATE tblActividadesPlanillas SET prioridad = 1 where id = " + lvActividades.SelectedItems[0].SubItems[0].Text;
            }

            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al bajar prioridad a Actividad.");
            }
            else if (clsUtilerias.esNumerico(lvActividades.SelectedItems[0].SubItems[2].Text))
            {
                ajustarVecino("tblActividadesPlanillas", lvActividades, 1, -1);
            }
            CargarActividades(lvEtapas.SelectedItems.Count > 0 ? lvEtapas.SelectedItems[0].Text : lblIdEtapaActividad.Text);

        }

        /// <summary>
        /// Also clears lblIdEtapaActividad, the stage label shown in the planilla panel. Callers
        /// that need a parent id must set it again afterwards.
        /// </summary>
        private void LimpiarActividad()
        {
            lblIdActividad.Text = "";
            txtNombreActividad.Tag = "";
            txtNombreActividad.Text = "";
            lblIdEtapaActividad.Text = "";
            chkComponentes.Checked = false;
            chkFoto.Checked = false;
            chkNotas.Checked = false;
            chkContrasena.Checked = false;
        }

        /// <summary>
        /// Same insert-or-update dispatch as the other editors. On success it returns to the
        /// planilla panel and reloads the activities of the selected stage row.
        /// </summary>
        private void btnGuardarActividad_Click(object sender, EventArgs e)
        {
            if (btnGuardarActividad.Tag.ToString() == "NUEVA")
            {
                if (!guardarNuevaActividad())
                {
                    return;
                }
            }
            else
            {
                if (!guardarModificadoActividad())
                {
                    return;
                }
            }
            CentrarGB(gbEditarPlanilla);
            CargarActividades(lvEtapas.SelectedItems[0].Text);
            
        }

        private void btnCerrarActividad_Click(object sender, EventArgs e)
        {
            CentrarGB(gbEditarPlanilla);
        }

        /// <summary>
        /// Each checkbox is sent as 0 or 1 through Convert.ToInt32(bool). With only Foto checked,
        /// the flags part reads ",1,0,0,0". The priority is count + 1 of the activities listed, as
        /// with stages.
        /// </summary>
        private bool guardarNuevaActividad()
        {
            //Validar nombre Actividad diferente

            if (!validarNombreActividad(txtNombreActividad.Text))
            {
                return false;
            }

            string cadena = "INSERT INTO tblActividadesPlanillas (Actividad, idetapa, prioridad, Foto, requierenota, requiereContrasena, ListaComponentes, FAlta, UALTA, Eliminado) " +
                            "VALUES('" + txtNombreActividad.Text.Replace("'", "''") + "'," + lblIdEtapaActividad.Text + "," + (lvActividades.Items.Count + 1).ToString()
                             + "," + Convert.ToInt32(chkFoto.Checked).ToString() + "," + Convert.ToInt32(chkNotas.Checked).ToString() + "," + Convert.ToInt32(chkContrasena.Checked).ToString() + "," + Convert.ToInt32(chkComponentes.Checked).ToString();


            if (clsConexion.miConexion.controlador == "MS Access")
            {
                cadena = cadena + ", now()";
            }
            else
            {
                cadena = cadena + ", getdate()";


            }
            cadena = cadena + "," + clsGlobales.Argumentos[4] + ", 0)";

            if (!clsConexion.EjecutarComando(cadena, true))
            {
                MessageBox.Show("Error al agregar Actividad.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the name and all four flags in one statement. Flag changes are saved even when
        /// the name is unchanged, because in that case the duplicate check is simply skipped.
        /// </summary>
        private bool guardarModificadoActividad()
        {
            if (txtNombreActividad.Text != txtNombreActividad.Tag.ToString())
            {
                //Validar nombre Actividad diferente
                if (!validarNombreActividad(txtNombreActividad.Text))
                {
                    return false;
                }
            }

            string cadena = "UPDATE tblActividadesPlanillas SET Actividad = '" + txtNombreActividad.Text.Replace("'", "''") + "', " +
                    "listaComponentes = " + Convert.ToInt32(chkComponentes.Checked).ToString() + ", Foto = " + Convert.ToInt32(chkFoto.Checked).ToString();
            cadena = cadena + ", requiereNota = " + Convert.ToInt32(chkNotas.Checked).ToString() + ", requiereContrasena = " + Convert.ToInt32(chkContrasena.Checked).ToString();


            cadena = cadena + " where id = " + lblIdActividad.Text;

            if (!clsConexion.EjecutarComando(cadena, false))
            {
                MessageBox.Show("Error al modificar Actividad.");
                return false;
            }
            MessageBox.Show("Se ha modificado " + txtNombreActividad.Text + " correctamente.");
            return true;
        }


        /// <summary>
        /// Duplicate names are looked up only within the stage in lblIdEtapaActividad, among
        /// non-deleted activities.
        /// </summary>
        private bool validarNombreActividad(string elNombre)
        {
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData("Select actividad From tblActividadesPlanillas where Actividad like '" + elNombre.Replace("'", "''") + "' and idetapa = " + lblIdEtapaActividad.Text + " and eliminado =0")))
                {
                    while (reader.Read())
                    {
                        MessageBox.Show("Se ha encontrado Actividad: " + elNombre + " \r\n intente un nombre diferente.");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, No se pudo buscar la Actividad:" + elNombre + ". \n" + e.Message);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// A single click on a stage loads that stage's activities into the right-hand list.
        /// </summary>
        private void lvEtapas_MouseClick(object sender, MouseEventArgs e)
        {
            CargarActividades(lvEtapas.SelectedItems[0].Text);
        }

        private void lvEtapas_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}

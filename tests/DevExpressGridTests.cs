/*
 * Checks the grid and editor calls that the search forms depend on, each on its own shown form.
 * Grid builds a GridControl with a GridView on a shown form and binds a DataTable or a list to it.
 * The tests then check focus, selection, cell reads and PDF export. They tick rows by calling the
 * click handler of the grid's DataGridView child through reflection, and check check, button and
 * image combo editors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Enterprise.Tests
{
    // The grid and editor behaviour the search forms (frmBuArticulos, frmBuClientes, frmBUMultiEmpresas) rest on.
    public class DevExpressGridTests
    {
        /// <summary>
        /// Row type for the list binding, with the field name that frmBUMultiEmpresas binds.
        /// </summary>
        class Empresa { public string empresaEL { get; set; } }

        /// <summary>
        /// Columns follow the order of fields. Multi-select is on only when checkBoxes is true, and
        /// the mode is always checkbox row select. The form is shown before the data is bound. The
        /// caller disposes the returned form.
        /// </summary>
        static (Form, GridControl, GridView) Grid(object source, bool checkBoxes, params string[] fields)
        {
            var form = new Form();
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView();
            grid.MainView = view;
            view.GridControl = grid;
            view.Columns.AddRange(fields.Select((f, i) => new GridColumn { FieldName = f, Caption = f, Visible = true, VisibleIndex = i }).ToArray());
            view.OptionsSelection.MultiSelect = checkBoxes;
            view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = source;
            return (form, grid, view);
        }

        [Fact]
        public void GridShowsTheDataTableAndReturnsTheFocusedRow()
        {
            var t = new DataTable();
            t.Columns.Add("codigo"); t.Columns.Add("descripcion"); t.Columns.Add("existencia", typeof(decimal));
            t.Rows.Add("A1", "Tornillo", 5m); t.Rows.Add("B2", "Tuerca", 0m); t.Rows.Add("C3", "Arandela", 12.5m);
            var (form, grid, view) = Grid(t, false, "codigo", "descripcion");
            using (form)
            {
                var focused = new List<int>();
                view.FocusedRowChanged += (s, e) => focused.Add(e.FocusedRowHandle);
                Assert.Equal(3, grid.Views[0].DataRowCount);

                view.FocusedRowHandle = 2;
                // Setting the focus raises FocusedRowChanged exactly once, with the new handle.
                Assert.Equal(new[] { 2 }, focused);
                Assert.Equal("C3", view.GetFocusedRowCellValue("codigo"));
                // A field of the bound table can be read even though no column shows it.
                Assert.Equal(12.5m, view.GetFocusedRowCellValue("existencia"));   // a field with no column
                Assert.Equal("Tuerca", view.GetRowCellValue(1, view.Columns["descripcion"]));
                // Without multi-select, the focused row is the only selected row.
                Assert.Equal(new[] { 2 }, view.GetSelectedRows());

                string pdf = Path.GetTempFileName();
                grid.ExportToPdf(pdf);
                // The file is read as text, and the PDF text-show operator with the cell's text
                // must appear in it.
                Assert.Contains("(Arandela) Tj", File.ReadAllText(pdf));
                File.Delete(pdf);

                grid.DataSource = null;
                // Unbinding the data leaves the view with no rows.
                Assert.Equal(0, view.DataRowCount);
            }
        }

        [Fact]
        public void CheckBoxSelectorReturnsTheTickedRows()
        {
            var empresas = new List<Empresa> { new Empresa { empresaEL = "Norte" }, new Empresa { empresaEL = "Sur" }, new Empresa { empresaEL = "Centro" } };
            var (form, grid, view) = Grid(empresas, true, "empresaEL");
            using (form)
            {
                var dgv = (DataGridView)grid.Controls[0];
                // OnCellClick is protected on DataGridView, so it is called through reflection to
                // act like a user click.
                var click = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Empty(view.GetSelectedRows());
                click.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, 2) });
                click.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, 0) });
                // Row 2 is clicked before row 0, but the selected rows come back in ascending
                // order.
                Assert.Equal(new[] { 0, 2 }, view.GetSelectedRows());
                Assert.Equal("Centro", view.GetRowCellValue(view.GetSelectedRows()[1], view.Columns["empresaEL"]));
            }
        }

        [Fact]
        public void EditorsHoldTheirValues()
        {
            var chk = new CheckEdit();
            int changes = 0;
            chk.CheckedChanged += (s, e) => changes++;
            chk.EditValue = true;
            Assert.True(chk.Checked);
            chk.Checked = false;
            // EditValue and Checked follow each other in both directions. Each of the two changes
            // raises CheckedChanged.
            Assert.Equal(false, chk.EditValue);
            Assert.Equal(2, changes);

            var txt = new ButtonEdit();
            txt.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Right), new EditorButton(ButtonPredefines.Undo) });
            int pressed = -1;
            txt.ButtonClick += (s, e) => pressed = e.Button.Index;
            // The child button shown as "×" belongs to the second editor button, so ButtonClick
            // reports index 1.
            txt.Controls.OfType<Button>().Single(b => b.Text == "×").PerformClick();
            Assert.Equal(1, pressed);

            var cb = new ImageComboBoxEdit();
            cb.Properties.Items.Add(new ImageComboBoxItem { Description = "Todos", Value = 0 });
            cb.Properties.Items.Add(new ImageComboBoxItem { Description = "Activos", Value = 1 });
            cb.EditValue = "1";
            Assert.Equal("Activos", cb.Text);
            // The string "1" matches the item whose Value is the integer 1, and EditValue then
            // holds that integer.
            Assert.Equal(1, cb.EditValue);
        }
    }
}

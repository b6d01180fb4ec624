// Stand-in for the DevExpress grid (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid), written from
// the project's calls. GridControl hosts a Windows Forms DataGridView that shows the rows of its DataSource
// (DataTable or list); a row handle is the index of a displayed row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A GridView drives a DataGridView hosted by GridControl. Setting MainView calls Attach, which
    /// hooks the grid's events and binds. Changing DataSource or ending init calls Bind again,
    /// which rebuilds the shown columns from Columns and rebinds. Row handles are row indexes of
    /// the DataGridView, and its events are raised again as the view's focus, cell, drawing and
    /// row-style events.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window
        };
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Attach(this); }
        }

        public object DataSource { get => dataSource; set { dataSource = value; mainView?.Bind(); } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public ViewCollection Views => ViewCollection;
        /// <summary>
        /// Items added here are never used as cell editors, unlike DevExpress.
        /// </summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// No navigator is drawn in this stub, and its button and appearance settings are only
        /// stored, unlike DevExpress, which can show a navigator below the grid.
        /// </summary>
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Grid.Focus(); }

        public void BeginInit() { }
        public void EndInit() { mainView?.Bind(); }

        /// <summary>Writes the shown columns and rows, as displayed, to a PDF file (Helvetica, landscape letter).</summary>
        public void ExportToPdf(string path)
        {
            // The PDF is written by hand as text alone, so no cell colors, grid lines, groups or
            // summaries appear, unlike DevExpress export.
            var view = (GridView)mainView;
            var cols = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var rows = new List<string[]> { cols.Select(c => c.Caption).ToArray() };
            for (int h = 0; h < view.DataRowCount; h++)
                rows.Add(cols.Select(c => Convert.ToString(c.DisplayFormat.Format(view.GetRowCellValue(h, c.FieldName)))).ToArray());
            float total = Math.Max(1, cols.Sum(c => Math.Max(1, c.Width)));
            var x = new List<float>();
            float pos = 36;
            foreach (var c in cols) { x.Add(pos); pos += 720f * Math.Max(1, c.Width) / total; }
            x.Add(756);

            const int perPage = 46;
            var pages = new List<string>();
            for (int start = 1; start < rows.Count || pages.Count == 0; start += perPage)
            {
                var sb = new StringBuilder();
                var lines = new[] { rows[0] }.Concat(rows.Skip(start).Take(perPage)).ToList();
                for (int l = 0; l < lines.Count; l++)
                    for (int i = 0; i < cols.Count; i++)
                    {
                        string t = lines[l][i] ?? "";
                        int max = (int)((x[i + 1] - x[i]) / 4.4f);
                        if (t.Length > max) t = t.Substring(0, Math.Max(0, max));
                        t = t.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
                        sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "BT /F{0} 8 Tf {1:0.##} {2} Td ({3}) Tj ET\n", l == 0 ? 2 : 1, x[i], 570 - l * 11, t);
                    }
                pages.Add(sb.ToString());
            }

            var latin1 = Encoding.GetEncoding(28591);
            var objs = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (5 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 792 612] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>");
                objs.Add("<< /Length " + latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "endstream");
            }
            using (var ms = new MemoryStream())
            {
                var offsets = new List<long>();
                void W(string s) { var b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
                W("%PDF-1.4\n");
                for (int i = 0; i < objs.Count; i++) { offsets.Add(ms.Position); W((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
                long xref = ms.Position;
                W("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) W(o.ToString("0000000000") + " 00000 n \n");
                W("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(path, ms.ToArray());
            }
        }
    }

    public class ViewCollection : List<BaseView> { }
    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class NavigatorButton
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    public class EmbeddedNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GridSummaryItem { }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The summary is stored but never computed or shown, and the footer column argument is
        /// ignored, unlike DevExpress group summaries.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        internal SummaryItemType SummaryType { get; }
        internal string FieldName { get; }
        internal string DisplayFormat { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class ColumnImageOptions
    {
        public StringAlignment Alignment { get; set; }
    }

    public class GridColumn
    {
        int width = 75;
        int visibleIndex = -1;
        internal DataGridViewColumn column;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get => visibleIndex >= 0; set { if (value != Visible) visibleIndex = value ? 10000 : -1; } }
        public int VisibleIndex { get => visibleIndex; set => visibleIndex = value; }
        public int Width { get => column?.Width ?? width; set { width = value; if (column != null) column.Width = value; } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnImageOptions ImageOptions { get; } = new ColumnImageOptions();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName] =>
            this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }
    public enum ShowFilterPanelMode { Default, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public abstract int DataRowCount { get; }
        public abstract void SaveLayoutToXml(string xmlFile);
        public abstract void RestoreLayoutFromXml(string xmlFile);
        internal abstract void Attach(GridControl grid);
        internal abstract void Bind();
        public void BeginInit() { }
        public void EndInit() { Bind(); }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the new handle is carried, while DevExpress's args also give the previous one.
        /// </summary>
        internal FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        internal GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs e;
        internal bool drawn;
        internal RowCellCustomDrawEventArgs(DataGridViewCellPaintingEventArgs e, GridColumn column)
        {
            this.e = e; Column = column; Cache = new GraphicsCache(e.Graphics);
        }
        public GridColumn Column { get; }
        public object CellValue => e.Value;
        public Rectangle Bounds => e.CellBounds;
        public GraphicsCache Cache { get; }
        /// <summary>Paints the cell as the grid would, so the handler can draw over it.</summary>
        public void DefaultDraw() { if (!drawn) { e.Paint(e.ClipBounds, DataGridViewPaintParts.All); drawn = true; } }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }
    public enum GroupFooterShowMode { VisibleIfExpanded, Hidden }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        internal int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Of these, only ShowIndicator, ShowColumnHeaders, ColumnAutoWidth and the even and odd row
    /// flags are read. The group panel, preview, line, merge and auto-height settings do nothing
    /// here, unlike DevExpress.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; }
        public DefaultBoolean ShowErrorPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowPreview { get; set; }
    }

    /// <summary>
    /// Of these, only Editable and ReadOnly are read, and they make the columns read-only. The add,
    /// delete and group flags do nothing here, unlike DevExpress.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public DefaultBoolean AllowGroupExpandAnimation { get; set; }
        public DefaultBoolean AllowPartialGroups { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; }
    }

    /// <summary>
    /// The find panel is never shown in this stub, so these flags are only stored.
    /// </summary>
    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public string FindNullPrompt { get; set; }
        public bool ShowFindButton { get; set; }
        public bool ShowSearchNavButtons { get; set; }
        public bool AllowFindPanel { get; set; }
    }

    /// <summary>
    /// Only MultiSelect, MultiSelectMode, CheckBoxSelectorColumnWidth and
    /// ShowCheckBoxSelectorInColumnHeader are read. The appearance, indicator and print flags do
    /// nothing here.
    /// </summary>
    public class GridOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInPrintExport { get; set; }
        public bool UseIndicatorForSelection { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
    }

    /// <summary>
    /// The customization, filter, hint, menu, print and scroll settings below are never read, so
    /// grouping, filter pop-ups, hints, menus and print options have no effect here, unlike
    /// DevExpress.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; }
        public DefaultBoolean AllowMergedGrouping { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; }
    }

    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; }
        public bool ShowColumnHeaderHints { get; set; }
        public bool ShowFooterHints { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool ExpandAllGroups { get; set; }
        public bool PrintGroupFooter { get; set; }
        public bool PrintHeader { get; set; }
    }

    public class GridOptionsScrollAnnotations
    {
        public DefaultBoolean ShowSelectedRows { get; set; }
    }

    public class GridView : BaseView
    {
        const int InvalidRowHandle = int.MinValue;
        GridControl grid;
        int lastFocused = InvalidRowHandle;
        PropertyDescriptorCollection fields;
        DataGridViewCheckBoxColumn selector;
        readonly HashSet<object> selected = new HashSet<object>();

        public GridControl GridControl { get => grid; set { if (value.MainView != this) value.MainView = this; } }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new GridOptionsScrollAnnotations();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int RowHeight { get; set; }
        /// <summary>
        /// No preview rows are shown, so PreviewFieldName, like FocusRectStyle and BorderStyle, is
        /// only stored.
        /// </summary>
        public string PreviewFieldName { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        public event EventHandler<CustomRowCellEditEventArgs> CustomRowCellEdit;

        DataGridView Dgv => grid?.Grid;

        public override int DataRowCount => grid?.DataSource == null ? 0 : Dgv.Rows.Count;

        /// <summary>The handle of the row with the focus, or an invalid handle when there is none.</summary>
        public int FocusedRowHandle
        {
            get => Dgv?.CurrentCell?.RowIndex ?? InvalidRowHandle;
            set
            {
                var g = Dgv;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                var col = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c != selector).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (col != null) g.CurrentCell = g.Rows[value].Cells[col.Index];
            }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var g = Dgv;
            if (g == null || fields == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return null;
            var item = g.Rows[rowHandle].DataBoundItem;
            var p = fields.Find(fieldName, true);
            return item == null || p == null ? null : p.GetValue(item);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var g = Dgv;
            if (g == null || fields == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return;
            var item = g.Rows[rowHandle].DataBoundItem;
            if (item is DataRowView v) v.Row[fieldName] = value ?? DBNull.Value;
            else fields.Find(fieldName, true)?.SetValue(item, value);
            g.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }

        /// <summary>Checked rows with the check-box selector; else the selected rows (multi-select) or the focused row.</summary>
        public int[] GetSelectedRows()
        {
            var g = Dgv;
            if (g == null) return new int[0];
            if (selector != null) return Enumerable.Range(0, g.Rows.Count).Where(i => selected.Contains(Key(g.Rows[i]))).ToArray();
            if (OptionsSelection.MultiSelect) return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            int f = FocusedRowHandle;
            return f >= 0 ? new[] { f } : new int[0];
        }

        /// <summary>
        /// Only each column's field name, visible index and width are written, in this stub's own
        /// small XML shape, unlike DevExpress, whose layout files hold the whole view.
        /// RestoreLayoutFromXml reads only this shape.
        /// </summary>
        public override void SaveLayoutToXml(string xmlFile)
        {
            new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName ?? ""),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(xmlFile);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (var e in XDocument.Load(xmlFile).Root.Elements("Column"))
            {
                var c = Columns[(string)e.Attribute("FieldName")];
                if (c == null) continue;
                c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                c.Width = (int)e.Attribute("Width");
            }
            Bind();
        }

        static object Key(DataGridViewRow r) => r.DataBoundItem is DataRowView v ? v.Row : r.DataBoundItem;

        internal override void Attach(GridControl g)
        {
            if (grid == g) { Bind(); return; }
            grid = g;
            var d = g.Grid;
            d.CurrentCellChanged += (s, e) =>
            {
                int now = FocusedRowHandle;
                if (now == lastFocused) return;
                lastFocused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(now));
            };
            d.CellFormatting += OnCellFormatting;
            d.CellPainting += (s, e) =>
            {
                if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0 || !(d.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
                var args = new RowCellCustomDrawEventArgs(e, col);
                CustomDrawCell(this, args);
                // Unlike DevExpress, these args have no Handled flag. So a handler that draws
                // without first calling DefaultDraw has the default painting put over its drawing.
                if (!args.drawn) e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                e.Handled = true;
            };
            d.CellBeginEdit += (s, e) =>
            {
                // The RepositoryItem that a handler sets is not read back, so the cell keeps the
                // DataGridView's own editor, unlike DevExpress, which edits the cell with that
                // item.
                if (d.Columns[e.ColumnIndex].Tag is GridColumn col) CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(e.RowIndex, col));
            };
            d.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0 && d.Columns[e.ColumnIndex].Tag is GridColumn col)
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, d.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            d.CellClick += (s, e) =>
            {
                if (selector == null || e.ColumnIndex != selector.Index) return;
                if (e.RowIndex >= 0)
                {
                    var k = Key(d.Rows[e.RowIndex]);
                    if (!selected.Remove(k)) selected.Add(k);
                }
                else if (OptionsSelection.ShowCheckBoxSelectorInColumnHeader != DefaultBoolean.False)
                {
                    var all = d.Rows.Cast<DataGridViewRow>().Select(Key).ToList();
                    if (all.All(selected.Contains)) selected.Clear(); else selected.UnionWith(all);
                }
                ShowSelection();
            };
            d.Sorted += (s, e) => ShowSelection();
            Bind();
        }

        /// <summary>Rebuilds the shown columns from Columns and binds the grid to the control's DataSource.</summary>
        internal override void Bind()
        {
            var d = Dgv;
            if (d == null) return;
            var source = grid.DataSource;
            d.DataSource = null;
            d.Columns.Clear();
            selected.Clear();
            fields = source == null ? null : ListBindingHelper.GetListItemProperties(source);
            if (Columns.Count == 0 && fields != null)
                foreach (PropertyDescriptor p in fields)
                    Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = Columns.Count });

            selector = null;
            if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                selector = new DataGridViewCheckBoxColumn
                {
                    Width = OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? OptionsSelection.CheckBoxSelectorColumnWidth : 30,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable,
                    Resizable = DataGridViewTriState.False, HeaderText = ""
                };
                d.Columns.Add(selector);
            }
            foreach (var c in Columns) c.column = null;
            // Painted with a skin (or the WindowsXP/Office2003 styles) the headers keep their own background.
            bool skin = PaintStyleName == "Skin" || PaintStyleName == "WindowsXP" || PaintStyleName == "Office2003";
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
            {
                var p = fields?.Find(c.FieldName, true);
                DataGridViewColumn dc = p != null && p.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.Caption;
                dc.Width = Math.Max(5, c.Width);
                dc.FillWeight = Math.Max(1, c.Width);
                dc.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit;
                dc.SortMode = DataGridViewColumnSortMode.Automatic;
                dc.Tag = c;
                c.AppearanceCell.ApplyTo(dc.DefaultCellStyle);
                c.AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
                if (skin) dc.HeaderCell.Style.BackColor = Color.Empty;
                d.Columns.Add(dc);
                c.column = dc;
            }
            d.RowHeadersVisible = OptionsView.ShowIndicator;
            d.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            d.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            d.MultiSelect = OptionsSelection.MultiSelect && selector == null;
            d.EnableHeadersVisualStyles = false;
            Appearance.HeaderPanel.ApplyTo(d.ColumnHeadersDefaultCellStyle);
            if (skin) d.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            if (!Appearance.Empty.BackColor.IsEmpty) d.BackgroundColor = Appearance.Empty.BackColor;
            d.RowTemplate.Height = RowHeight > 0 ? RowHeight : Appearance.Row.Font.Height + 8;
            d.DataSource = source;
            if (d.CurrentCell == null && d.Rows.Count > 0) FocusedRowHandle = 0;
            ShowSelection();
        }

        /// <summary>Ticks the selector cells of the selected rows.</summary>
        void ShowSelection()
        {
            if (selector == null) return;
            foreach (DataGridViewRow r in Dgv.Rows) r.Cells[selector.Index].Value = selected.Contains(Key(r));
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var d = Dgv;
            if (e.RowIndex < 0) return;
            if (!(d.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
            var s = e.CellStyle;
            Appearance.Row.ApplyTo(s);
            if (OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 0) Appearance.EvenRow.ApplyTo(s);
            if (OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1) Appearance.OddRow.ApplyTo(s);
            col.AppearanceCell.ApplyTo(s);
            if (!Appearance.FocusedRow.BackColor.IsEmpty) s.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (!Appearance.FocusedRow.ForeColor.IsEmpty) s.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            if (RowStyle != null)
            {
                // RowStyle is raised once for each formatted cell, not once per row as in
                // DevExpress.
                var args = new RowStyleEventArgs(e.RowIndex);
                RowStyle(this, args);
                args.Appearance.ApplyTo(s);
                if (args.HighPriority && !args.Appearance.ForeColor.IsEmpty) s.SelectionForeColor = args.Appearance.ForeColor;
                if (args.HighPriority && !args.Appearance.BackColor.IsEmpty) s.SelectionBackColor = args.Appearance.BackColor;
            }
            // A row is never lower than one line of its font (RowHeight only adds), even when the font grows after binding.
            var fila = d.Rows[e.RowIndex];
            if (s.Font != null && fila.Height < s.Font.Height + 8) fila.Height = s.Font.Height + 8;
            if (d.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            var formatted = col.DisplayFormat.Format(e.Value);
            if (!ReferenceEquals(formatted, e.Value)) { e.Value = formatted; e.FormattingApplied = true; }
        }
    }
}

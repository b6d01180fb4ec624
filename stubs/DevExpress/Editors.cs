// Stand-in for the DevExpress editors (DevExpress.XtraEditors, .Controls, .Repository): check box, button
// edit, image combo box, date edit and checked list box on Windows Forms controls, written from the
// project's calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Windows Forms controls imitate the editors: TextEdit wraps a TextBox, ButtonEdit adds push
    /// buttons that are rebuilt whenever its button collection changes, and the image combo, check
    /// and list editors derive from the matching Windows Forms controls. Each editor shares its
    /// state with its Properties object.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Right, Undo }
    public enum CheckBoxStyle { Default, SvgToggle1, SvgStar2 }
    public enum BorderStyles { Default, Style3D }
    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class EditorButton
    {
        bool visible = true;
        internal EditorButtonCollection owner;

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; this.visible = visible; Enabled = enabled;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
        }

        public ButtonPredefines Kind { get; set; }
        internal string Caption { get; set; } = "";
        internal bool Enabled { get; set; } = true;
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public bool Visible { get => visible; set { visible = value; owner?.Changed?.Invoke(); } }
        public int Index => owner?.IndexOf(this) ?? -1;
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal Action Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { item.owner = this; base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Raised after an item of a CheckedListBoxControl changed its check state.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        internal ItemCheckEventArgs() { }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ImageComboBoxItem
    {
        public string Description { get; set; }
        public object Value { get; set; }
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        internal ComboBox combo;
        protected override void InsertItem(int index, ImageComboBoxItem item) { base.InsertItem(index, item); combo?.Items.Insert(index, item); }
        protected override void ClearItems() { base.ClearItems(); combo?.Items.Clear(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); combo?.Items.RemoveAt(index); }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Color SvgColorChecked { get; set; }
        public Color SvgColorGrayed { get; set; }
        public Color SvgColorUnchecked { get; set; }
        public Size SvgImageSize { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        /// <summary>A repository item made in code starts with one button, as the grid forms expect (Buttons[0]).</summary>
        public RepositoryItemButtonEdit() : this(true) { }
        internal RepositoryItemButtonEdit(bool defaultButton) { if (defaultButton) Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis)); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItem { }
    public class RepositoryItemCalcEdit : RepositoryItem { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckEdit owner;
        internal RepositoryItemCheckEdit(CheckEdit owner) { this.owner = owner; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Caption { get => owner.Text; set => owner.Text = value; }
        /// <summary>
        /// CheckBoxOptions is stored but never read here, so its style and colors are not drawn,
        /// unlike DevExpress, which paints toggle or star glyphs from them.
        /// </summary>
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        /// <summary>
        /// Appearance reaches the check box only here, at EndInit, so later changes to it stay
        /// unshown, unlike DevExpress, where they apply at once.
        /// </summary>
        public override void EndInit() { Appearance.ApplyTo(owner); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemDateEdit() : base(false) { }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit(false);
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemImageComboBox(ComboBox combo) : base(false) { Items.combo = combo; }
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A bordered box holding a text box; Text, TextChanged, KeyDown, KeyPress and the focus are the text box's.</summary>
    public class TextEdit : UserControl
    {
        internal readonly TextBox box = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None };

        public TextEdit()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            BackColor = SystemColors.Window;
            Controls.Add(box);
            box.TextChanged += (s, e) => { OnTextChanged(e); EditValueChanged?.Invoke(this, e); };
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
        }

        public event EventHandler EditValueChanged;
        public override string Text { get => box.Text; set => box.Text = value; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }
    }

    /// <summary>A text box with push buttons at its right edge; a click raises ButtonClick with the button.</summary>
    public class ButtonEdit : TextEdit
    {
        /// <summary>
        /// A ButtonEdit made with this constructor starts with no button, unlike DevExpress, whose
        /// new ButtonEdit shows one ellipsis button.
        /// </summary>
        public ButtonEdit() : this(new RepositoryItemButtonEdit(false)) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties)
        {
            Properties = properties;
            properties.Buttons.Changed = LayoutButtons;
        }

        public RepositoryItemButtonEdit Properties { get; }
        public event ButtonPressedEventHandler ButtonClick;

        void LayoutButtons()
        {
            foreach (var c in Controls.OfType<Button>().ToList()) { Controls.Remove(c); c.Dispose(); }
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new Button { Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat, TabStop = false, Enabled = b.Enabled, Cursor = Cursors.Default,
                    Image = b.ImageOptions.Image, Text = b.ImageOptions.Image != null ? "" : b.Caption != "" ? b.Caption : Glyph(b.Kind) };
                if (btn.Image == null)
                    btn.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, btn.Text, btn.Font, btn.ClientRectangle, btn.ForeColor, btn.BackColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
                var button = b;
                btn.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
                Controls.Add(btn);
            }
            box.BringToFront();
        }

        static string Glyph(ButtonPredefines kind) =>
            kind == ButtonPredefines.Combo ? "▾" : kind == ButtonPredefines.Right ? "›" : kind == ButtonPredefines.Undo ? "×" : "…";
    }

    /// <summary>
    /// There is no drop-down list and there are no items in this stub, unlike DevExpress's
    /// ComboBoxEdit.
    /// </summary>
    public class ComboBoxEdit : ButtonEdit { }

    public class DateEdit : ButtonEdit
    {
        /// <summary>
        /// No calendar drop-down and no button are shown, unlike DevExpress's DateEdit.
        /// </summary>
        public DateEdit() : base(new RepositoryItemDateEdit()) { }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        /// <summary>The date typed or set, or null when the box holds none.</summary>
        public object EditValue
        {
            get => DateTime.TryParse(Text, out var d) ? (object)d : null;
            // The time of day is lost on a round trip through the text, unlike DevExpress, where
            // EditValue keeps the whole DateTime.
            set => Text = value is DateTime d ? d.ToShortDateString() : value?.ToString() ?? "";
        }
    }

    /// <summary>A drop-down list of ImageComboBoxItem; EditValue is the Value of the chosen item.</summary>
    public class ImageComboBoxEdit : ComboBox
    {
        object editValue;

        public ImageComboBoxEdit() { Properties = new RepositoryItemImageComboBox(this); }
        public RepositoryItemImageComboBox Properties { get; }

        public object EditValue
        {
            get => SelectedItem is ImageComboBoxItem item ? item.Value : editValue;
            set
            {
                editValue = value;
                var item = Properties.Items.FirstOrDefault(i => Equals(i.Value, value) || i.Value?.ToString() == value?.ToString());
                SelectedItem = item;
                if (item == null) Text = value?.ToString() ?? "";
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue { get => Checked; set => Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        public bool ReadOnly { get => !AutoCheck; set => AutoCheck = !value; }
    }

    /// <summary>A checked list box whose ItemCheck is raised once the item's state has changed.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new event Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            // These args carry no item index and no check state, unlike DevExpress's
            // ItemCheckEventArgs.
            var args = new Controls.ItemCheckEventArgs();
            if (IsHandleCreated) BeginInvoke((Action)(() => ItemCheck?.Invoke(this, args)));
            else ItemCheck?.Invoke(this, args);
        }

        public void BeginInit() { }
        public void EndInit() { Appearance.ApplyTo(this); }
    }

    public class GroupControl : GroupBox { }
}

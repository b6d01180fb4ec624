// Stand-in for DevExpress.Utils and DevExpress.Data (appearance objects, format settings and the enums
// the designer files set), written from the project's calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font of one painted element; an unset font reads as the default font.</summary>
    public class AppearanceObject
    {
        internal Font font;
        public Font Font { get => font ?? Control.DefaultFont; set => font = value; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>
        /// Not a DevExpress member: it copies only the values that were set onto a WinForms cell
        /// style, so an unset font, an empty colour or Default alignment keeps the style's own
        /// value.
        /// </summary>
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (font != null) s.Font = font;
            if (!BackColor.IsEmpty) s.BackColor = BackColor;
            if (!ForeColor.IsEmpty) s.ForeColor = ForeColor;
            if (TextOptions.HAlignment == HorzAlignment.Far) s.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (TextOptions.HAlignment == HorzAlignment.Center) s.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (TextOptions.HAlignment == HorzAlignment.Near) s.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!BackColor.IsEmpty) c.BackColor = BackColor;
            if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal object Format(object value)
        {
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || !(value is System.IFormattable f)) return value;
            return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
        }
    }

    /// <summary>Draws over a grid cell during CustomDrawCell.</summary>
    public class GraphicsCache
    {
        internal GraphicsCache(Graphics g) { Graphics = g; }
        internal Graphics Graphics { get; }
        public void DrawImage(Image image, Point point) { Graphics.DrawImage(image, point); }
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Only Count is defined here; the DevExpress enum also has Sum, Min, Max, Average, Custom and
    /// None.
    /// </summary>
    public enum SummaryItemType { Count }
}

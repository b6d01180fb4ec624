/*
 * Scales a WinForms form laid out for an 800 x 600 design size to the primary screen, and lets a
 * window be dragged by any part of it. obtenerResolucionBase reads the primary screen and stores
 * width, height and average ratios in static fields. ajustarResolucion then resizes and centers
 * the form and walks its controls, passing each to formatearControl, which multiplies position and
 * size by the ratios and scales the font of the control types it knows. Because the ratios are
 * shared and start at 1, running ajustarResolucion before obtenerResolucionBase only recenters the
 * form, and running it twice on one form scales everything twice. arrastrarFormulario uses two
 * Win32 calls and ignores the ratios.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telnevo.Globales;

public class clsResolucion
{

    /// <summary>
    /// Win32 message for a left-button press in the non-client area; paired with HTCAPTION it
    /// reports the press as being on the title bar, which starts the system move loop.
    /// </summary>
    public const int WM_NCLBUTTONDOWN = 161;
    public const int HTCAPTION = 2;

    /// <summary>
    /// Frees the mouse from the control that captured it on button down, so the message that
    /// follows is handled as a fresh title-bar press.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern bool ReleaseCapture();
    /// <summary>
    /// wParam and lParam are declared as int, which is enough for the small values
    /// arrastrarFormulario sends.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern int SendMessage(
 IntPtr hWnd,
 int Msg,
 int wParam,
 int lParam);

    /// <summary>
    /// Design size the ratios are measured against: 800 wide and 600 high.
    /// </summary>
    private static readonly decimal resolucionBaseAlto = 600;
    private static readonly decimal resolucionBaseAncho = 800;

    /// <summary>
    /// Start at 1 so nothing is resized before obtenerResolucionBase runs; in this class the
    /// average ratio is used only for fonts.
    /// </summary>
    public static decimal razonResolucionAlto = 1;
    public static decimal razonResolucionAncho = 1;
    public static decimal razonResolucionPromedio = 1;

    /// <summary>
    /// Sets the three ratios from the primary screen. At 1366 x 768 the width ratio is 1366 / 800 =
    /// 1.7075, the height ratio 768 / 600 = 1.28, and the average 1.49375. At 2560 x 1440 both caps
    /// apply: 1920 / 800 = 2.4 and 1080 / 600 = 1.8, giving an average of 2.1. Always returns true.
    /// </summary>
    public static bool obtenerResolucionBase()
    {
        // Bounds is the whole primary screen, taskbar included, whichever monitor the form later
        // appears on.
        System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

        // Ancho
        if (resolution.Width > 2000)
        {
            // Widths above 2000 count as 1920, giving 2.4; a width of exactly 2000 is not capped
            // and gives 2.5.
            razonResolucionAncho = new decimal(1920) / resolucionBaseAncho;
        }
        else
        {
            // An int divided by a decimal is decimal division, so nothing is truncated: 1366 / 800
            // = 1.7075.
            razonResolucionAncho = resolution.Width / resolucionBaseAncho;
        }

        // Alto
        if (resolution.Height > 1100)
        {
            // Heights above 1100 count as 1080, giving 1.8; 1100 itself gives about 1.8333.
            razonResolucionAlto = new decimal(1080) / resolucionBaseAlto;
        }
        else
        {
            razonResolucionAlto = resolution.Height / resolucionBaseAlto;
        }

        // For 1366 x 768 the average is (1.28 + 1.7075) / 2 = 1.49375.
        razonResolucionPromedio = (razonResolucionAlto + razonResolucionAncho) / 2;

        return true;
    } // Fin obtenerResolucionBase

    /// <summary>
    /// Scales the form and its controls in place and always returns true. With a 1366 x 768 screen,
    /// a 400 x 300 form becomes 683 x 384.
    /// </summary>
    public static bool ajustarResolucion(System.Windows.Forms.Form frm)
    {
        // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
        // even neighbour: 401 x 1.7075 = 684.7075 gives 685, and 2.5 would give 2.
        frm.Width = Convert.ToInt32(frm.Width * razonResolucionAncho);
        frm.Height = Convert.ToInt32(frm.Height * razonResolucionAlto);
        // The subtraction and halving use int arithmetic, so odd differences are truncated: (1366
        // - 683) / 2 = 341. Top is then raised 30 pixels, giving (768 - 384) / 2 - 30 = 162, and
        // it turns negative when the scaled form is within 60 pixels of the screen height.
        frm.Left = Convert.ToInt32((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - frm.Width) / 2);
        frm.Top = Convert.ToInt32((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - frm.Height) / 2) - 30;

        // Form-level controls are taken in collection order, and every nested level is ordered by
        // TabIndex. The walk is written out level by level rather than recursively, so only the
        // container types and depths spelled out below are entered. Children of any other
        // container, or deeper than those levels, keep their design size and position.
        foreach (var ctrl in frm.Controls)
        {
            // Each container is scaled before its children. Child locations are relative to the
            // parent, so both use the same ratios.
            formatearControl((System.Windows.Forms.Control)ctrl);

            // A form-level Panel is followed up to four levels deep, and through a TabControl up
            // to six.
            if (ctrl is System.Windows.Forms.Panel)
            {
                // OrderBy is stable, so controls with equal TabIndex keep their collection order.
                foreach (System.Windows.Forms.Control ctrl2 in ((System.Windows.Forms.Panel)ctrl).Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                {
                    formatearControl(ctrl2);

                    if (ctrl2 is System.Windows.Forms.Panel)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);

                            // Containers at the third level get one more step: their children are
                            // scaled but not entered.
                            if (ctrl3 is System.Windows.Forms.Panel)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);
                                }
                            }
                            else if (ctrl3 is System.Windows.Forms.GroupBox)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);
                                }
                            }
                            else if (ctrl3 is DevExpress.XtraEditors.GroupControl)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);
                                }
                            }
                        }
                    }
                    else if (ctrl2 is System.Windows.Forms.GroupBox)
                    {
                        // Inside a Panel, a GroupBox or GroupControl is entered one level only.
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is DevExpress.XtraEditors.GroupControl)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is System.Windows.Forms.TabControl)
                    {
                        // A TabControl's Controls are its TabPages, and TabPage derives from
                        // Panel, so each page takes the Panel branch below and its contents are
                        // walked. A TabControl is entered only here, when it sits directly inside
                        // a form-level Panel.
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);

                            if (ctrl3 is System.Windows.Forms.Panel)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);

                                    if (ctrl4 is System.Windows.Forms.Panel)
                                    {
                                        foreach (System.Windows.Forms.Control ctrl5 in ctrl4.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                        {
                                            formatearControl(ctrl5);
                                        }
                                    }
                                    else if (ctrl4 is System.Windows.Forms.GroupBox)
                                    {
                                        foreach (System.Windows.Forms.Control ctrl5 in ctrl4.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                        {
                                            formatearControl(ctrl5);

                                            // Deepest case: a GroupBox inside a GroupBox inside a
                                            // Panel on a tab page; its children are the sixth
                                            // level below the form.
                                            if (ctrl5 is System.Windows.Forms.GroupBox)
                                            {
                                                foreach (System.Windows.Forms.Control ctrl6 in ctrl5.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                                {
                                                    formatearControl(ctrl6);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ctrl3 is System.Windows.Forms.GroupBox)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);
                                }
                            }
                            else if (ctrl3 is DevExpress.XtraEditors.GroupControl)
                            {
                                foreach (System.Windows.Forms.Control ctrl4 in ctrl3.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                                {
                                    formatearControl(ctrl4);
                                }
                            }
                        }
                    }
                }
            }
            else if (ctrl is System.Windows.Forms.GroupBox)
            {
                // A form-level GroupBox or GroupControl is followed two levels deep. A TabControl
                // found here is resized, but its pages are not visited.
                foreach (System.Windows.Forms.Control ctrl2 in ((System.Windows.Forms.GroupBox)ctrl).Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                {
                    formatearControl(ctrl2);
                    if (ctrl2 is System.Windows.Forms.Panel)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is System.Windows.Forms.GroupBox)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is DevExpress.XtraEditors.GroupControl)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                }
            }
            else if (ctrl is DevExpress.XtraEditors.GroupControl)
            {
                foreach (System.Windows.Forms.Control ctrl2 in ((DevExpress.XtraEditors.GroupControl)ctrl).Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                {
                    formatearControl(ctrl2);
                    if (ctrl2 is System.Windows.Forms.Panel)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is System.Windows.Forms.GroupBox)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                    else if (ctrl2 is DevExpress.XtraEditors.GroupControl)
                    {
                        foreach (System.Windows.Forms.Control ctrl3 in ctrl2.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
                        {
                            formatearControl(ctrl3);
                        }
                    }
                }
            }
        }
        // An exception thrown outside the try blocks of formatearControl stops the walk and
        // reaches the caller, and the controls already handled stay scaled.
        return true;
    } // Fin ajustarResolucion	
    /// <summary>
    /// Scales one control in place: location and size by the width and height ratios, and the font
    /// by the average ratio for the types listed. At 1366 x 768, a control at (100, 50) sized 120 x
    /// 20 moves to (171, 64) and becomes 205 x 26, since 120 x 1.7075 = 204.9 and 20 x 1.28 = 25.6.
    /// </summary>
    private static bool formatearControl(System.Windows.Forms.Control ct)
    {
        try
        {
            // A failure while moving is swallowed, so size and font are still scaled.
            ct.Location = new System.Drawing.Point(Convert.ToInt32(ct.Location.X * razonResolucionAncho), Convert.ToInt32(ct.Location.Y * razonResolucionAlto));
        }
        catch
        {

        }

        // Size scaling has no guard, so an exception here propagates to ajustarResolucion.
        ct.Width = Convert.ToInt32(ct.Width * razonResolucionAncho);
        ct.Height = Convert.ToInt32(ct.Height * razonResolucionAlto);

        if (ct is System.Windows.Forms.ListView)
        {
            try
            {
                // Font(FontFamily, float) keeps only the family: the style becomes Regular and the
                // unit points, so bold or italic text turns regular. 8.25 pt at 1.49375 becomes
                // about 12.32 pt. Any failure keeps the old font. The same pattern repeats in the
                // branches below.
                ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
            }
            catch
            {

            }

            System.Windows.Forms.ListView ListViewAux = ct as System.Windows.Forms.ListView;
            for (int i = 0; i < ListViewAux.Columns.Count; i++)
            {
                // Column widths use only the width ratio: 120 becomes 205 at 1.7075.
                ListViewAux.Columns[i].Width = Convert.ToInt32(ListViewAux.Columns[i].Width * razonResolucionAncho);
            }
        }
        else if (!(ct is System.Windows.Forms.Panel) && !(ct is System.Windows.Forms.GroupBox) && !(ct is DevExpress.XtraEditors.GroupControl))
        {
            // Panels, GroupBoxes and GroupControls skip this whole block, so their fonts never
            // change; only their location and size are scaled.
            if (ct is System.Windows.Forms.MenuStrip)
            {
                // The fonts of the MenuStrip and its child controls are scaled without a try, so a
                // failure here propagates.
                ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));

                foreach (System.Windows.Forms.Control c in ct.Controls)
                {
                    c.Font = new System.Drawing.Font(c.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(c.Font.Size) * razonResolucionPromedio));
                }
            }
            else
            {
                // A PictureBox keeps its font, and so does any type with no branch below, such as
                // RadioButton or NumericUpDown; those only move and resize.
                if (ct is System.Windows.Forms.PictureBox)
                {
                    return true;
                }
                else if (ct is System.Windows.Forms.TextBox)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.Label)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.DateTimePicker)
                {
                    // The field font is scaled, but the calendar drop-down font set after this
                    // block is always Tahoma 20 pt italic whatever the ratio, and it is assigned
                    // outside any try.
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }

                    ((System.Windows.Forms.DateTimePicker)ct).CalendarFont = new System.Drawing.Font("Tahoma", 20, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)(0));
                }
                else if (ct is DevExpress.XtraGrid.GridControl)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }

                    // The casts assume MainView is a GridView; any other view type throws
                    // InvalidCastException, which is not caught. Each appearance font is rebuilt
                    // from its name, with the size rounded to a whole number before scaling and
                    // rounded again after: 8.25 becomes 8, and 8 x 1.49375 = 11.95 becomes 12.
                    DevExpress.XtraGrid.GridControl c = ct as DevExpress.XtraGrid.GridControl;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Row.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Row.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Row.Font.Size) * razonResolucionPromedio));
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.SelectedRow.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.SelectedRow.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.SelectedRow.Font.Size) * razonResolucionPromedio));
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.FocusedRow.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.FocusedRow.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.FocusedRow.Font.Size) * razonResolucionPromedio));
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.EvenRow.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.EvenRow.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.EvenRow.Font.Size) * razonResolucionPromedio));
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.OddRow.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.OddRow.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.OddRow.Font.Size) * razonResolucionPromedio));
                    ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Preview.Font = new System.Drawing.Font(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Preview.Font.Name, Convert.ToInt32(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Appearance.Preview.Font.Size) * razonResolucionPromedio));

                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in ((DevExpress.XtraGrid.Views.Grid.GridView)c.MainView).Columns)
                    {
                        // Grid column widths use only the width ratio.
                        column.Width = Convert.ToInt32(column.Width * razonResolucionAncho);
                    }
                }
                else if (ct is System.Windows.Forms.Button)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.ListBox)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.CheckBox)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.ComboBox)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is DevExpress.XtraEditors.CheckedListBoxControl)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is DevExpress.XtraEditors.ButtonEdit)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is DevExpress.XtraEditors.TextEdit)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is DevExpress.XtraEditors.CheckEdit)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.ProgressBar)
                {
                    try
                    {
                        ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                    }
                    catch
                    {

                    }
                }
                else if (ct is System.Windows.Forms.TabControl)
                {
                    // The TabControl font is scaled without a try. Its pages reach
                    // formatearControl as Panels, so their own fonts are left unchanged.
                    ct.Font = new System.Drawing.Font(ct.Font.FontFamily, Convert.ToSingle(Convert.ToDecimal(ct.Font.Size) * razonResolucionPromedio));
                }
            }
        }

        // Returns true for every control, containers and unlisted types included.
        return true;
    } // Fin formatearControl
    /// <summary>
    /// Makes Windows treat the current mouse press as a press on the title bar of the window behind
    /// handle, so that window follows the pointer.
    /// </summary>
    public static void arrastrarFormulario(IntPtr handle)
    {
        // Capture must be released first; otherwise the control that received the press keeps the
        // mouse and the move does not start.
        ReleaseCapture();
        SendMessage(handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
    } // Fin arrastrarFormulario
} // Fin clsResolucion

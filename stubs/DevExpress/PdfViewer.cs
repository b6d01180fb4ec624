// Stand-in for DevExpress.XtraPdfViewer.PdfViewer and DevExpress.Pdf.PdfPrinterSettings, written from the
// project's calls. It renders nothing: it shows which file it holds, and Print writes to the console what
// would be printed (file, printer, copies, orientation, scaling).
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Pdf;

namespace DevExpress.Pdf
{
    public enum PdfPrintPageOrientation { Portrait, Landscape }
    public enum PdfPrintScaleMode { Fit, ActualSize }

    public class PdfPrinterSettings
    {
        public PdfPrinterSettings(PrinterSettings settings) { Settings = settings; }
        internal PrinterSettings Settings { get; }
        public PdfPrintPageOrientation PageOrientation { get; set; }
        public PdfPrintScaleMode ScaleMode { get; set; }
    }
}

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : Control
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        string document;

        public PdfViewer() { Controls.Add(label); }

        public bool ShowPrintStatusDialog { get; set; } = true;

        public void LoadDocument(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("PDF not found", path);
            document = Path.GetFullPath(path);
            label.Text = "PDF: " + document;
        }

        public void Print(PdfPrinterSettings settings)
        {
            if (document == null) throw new InvalidOperationException("No document loaded.");
            Console.WriteLine("PdfViewer.Print: {0} -> printer '{1}', {2} copies, {3}, {4}", document,
                settings.Settings.PrinterName, settings.Settings.Copies, settings.PageOrientation, settings.ScaleMode);
        }
    }
}

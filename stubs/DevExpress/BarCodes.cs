// Stand-in for DevExpress.BarCodes.BarCode, written from the project's calls: QR codes through the QRCoder
// package, Code 11 (digits and '-', with its C check digit, and K from ten characters) drawn here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using QRCoder;

namespace DevExpress.BarCodes
{
    /// <summary>
    /// Only these two exist here; the DevExpress enum has many more symbologies, such as Code 128
    /// and EAN-13.
    /// </summary>
    public enum Symbology { QRCode, Code11 }
    public enum QRCodeCompactionMode { Byte, Numeric }
    /// <summary>
    /// Only Q and H are defined here; the DevExpress error levels also include L and M.
    /// </summary>
    public enum QRCodeErrorLevel { Q, H }
    /// <summary>
    /// AutoVersion is the only choice here, while DevExpress also offers fixed QR versions.
    /// </summary>
    public enum QRCodeVersion { AutoVersion }

    public class QRCodeOptions
    {
        public QRCodeCompactionMode CompactionMode { get; set; }
        public QRCodeErrorLevel ErrorLevel { get; set; }
        public QRCodeVersion Version { get; set; }
        public bool ShowCodeText { get; set; }
    }

    public class BarCodeOptions
    {
        public QRCodeOptions QRCode { get; } = new QRCodeOptions();
    }

    public class BarCode
    {
        public Symbology Symbology { get; set; }
        public string CodeText { get; set; } = "";
        public byte[] CodeBinaryData { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public Font CodeTextFont { get; set; }
        public float RotationAngle { get; set; }
        public float DpiX { get; set; } = 96;
        public float DpiY { get; set; } = 96;
        /// <summary>Width in pixels of one module (QR cell, or Code 11 narrow element).</summary>
        public double Module { get; set; } = 4;
        public BarCodeOptions Options { get; } = new BarCodeOptions();

        /// <summary>A new image of the code as set now.</summary>
        public Image BarCodeImage
        {
            get
            {
                int m = Math.Max(1, (int)Math.Round(Module));
                var img = Symbology == Symbology.QRCode ? DrawQR(m) : DrawCode11(m);
                img.SetResolution(DpiX, DpiY);
                int turn = ((int)RotationAngle % 360 + 360) % 360;
                if (turn == 90) img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                else if (turn == 180) img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                else if (turn == 270) img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                return img;
            }
        }

        Bitmap DrawQR(int m)
        {
            var ecc = Options.QRCode.ErrorLevel == QRCodeErrorLevel.H ? QRCodeGenerator.ECCLevel.H : QRCodeGenerator.ECCLevel.Q;
            QRCodeData data;
            using (var gen = new QRCodeGenerator())
                data = Options.QRCode.CompactionMode == QRCodeCompactionMode.Byte && CodeBinaryData != null
                    ? gen.CreateQrCode(CodeBinaryData, ecc)
                    : gen.CreateQrCode(CodeText ?? "", ecc);
            var matrix = data.ModuleMatrix;
            int n = matrix.Count;
            var bmp = WithText(n * m, n * m, Options.QRCode.ShowCodeText, out var g, out _);
            using (var fore = new SolidBrush(ForeColor))
                for (int y = 0; y < n; y++)
                    for (int x = 0; x < n; x++)
                        if (matrix[y][x]) g.FillRectangle(fore, x * m, y * m, m, m);
            g.Dispose();
            return bmp;
        }

        static readonly Dictionary<char, string> code11 = new Dictionary<char, string>
        {
            ['0'] = "00001", ['1'] = "10001", ['2'] = "01001", ['3'] = "11000", ['4'] = "00101", ['5'] = "10100",
            ['6'] = "01100", ['7'] = "00011", ['8'] = "10010", ['9'] = "10000", ['-'] = "00100", ['*'] = "00110"
        };

        static char CheckDigit(string s, int maxWeight)
        {
            int sum = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int v = s[s.Length - 1 - i] == '-' ? 10 : s[s.Length - 1 - i] - '0';
                sum += v * (i % maxWeight + 1);
            }
            int c = sum % 11;
            return c == 10 ? '-' : (char)('0' + c);
        }

        Bitmap DrawCode11(int m)
        {
            string text = CodeText ?? "";
            if (text.Length == 0 || text.Any(ch => ch == '*' || !code11.ContainsKey(ch)))
                throw new ArgumentException("Code 11 encodes only digits and '-': " + text);
            string data = text + CheckDigit(text, 10);
            if (text.Length >= 10) data += CheckDigit(data, 9);
            data = "*" + data + "*";
            // Each character: bar, space, bar, space, bar (1 = wide), then a narrow gap.
            int wide = m * 5 / 2, quiet = m * 10;
            var widths = new List<int>();
            foreach (char ch in data)
            {
                widths.AddRange(code11[ch].Select(b => b == '1' ? wide : m));
                widths.Add(m);
            }
            int width = quiet * 2 + widths.Sum() - m, height = m * 30;
            var bmp = WithText(width, height, true, out var g, out int barHeight);
            using (var fore = new SolidBrush(ForeColor))
            {
                int x = quiet;
                for (int i = 0; i < widths.Count; i++)
                {
                    if (i % 6 % 2 == 0) g.FillRectangle(fore, x, 0, widths[i], barHeight);
                    x += widths[i];
                }
            }
            g.Dispose();
            return bmp;
        }

        /// <summary>A bitmap with room for the bars, and the code text below them when shown.</summary>
        Bitmap WithText(int width, int barHeight, bool showText, out Graphics g, out int bars)
        {
            var font = CodeTextFont ?? SystemFonts.DefaultFont;
            int textHeight = showText ? font.Height + 2 : 0;
            Size textSize = Size.Empty;
            if (showText) using (var b = new Bitmap(1, 1)) using (var gm = Graphics.FromImage(b)) textSize = gm.MeasureString(CodeText, font).ToSize();
            var bmp = new Bitmap(Math.Max(width, textSize.Width), barHeight + textHeight);
            g = Graphics.FromImage(bmp);
            g.Clear(BackColor);
            if (showText)
                using (var fore = new SolidBrush(ForeColor))
                    g.DrawString(CodeText, font, fore, (bmp.Width - textSize.Width) / 2f, barHeight + 1);
            bars = barHeight;
            return bmp;
        }
    }
}

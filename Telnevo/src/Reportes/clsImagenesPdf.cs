using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace Telnevo
{
    /// <summary>
    /// PDFsharp 6 (la versión sin GDI+) ya no toma imágenes de System.Drawing: se pasan como PNG.
    /// </summary>
    public static class clsImagenesPdf
    {
        extension(XImage)
        {
            public static XImage FromGdiPlusImage(Image imagen)
            {
                MemoryStream flujo = new MemoryStream();
                imagen.Save(flujo, ImageFormat.Png);
                flujo.Position = 0;
                return XImage.FromStream(flujo);
            }
        }

        extension(XGraphics grafico)
        {
            public void DrawImage(Image imagen, double x, double y, double ancho, double alto)
            {
                grafico.DrawImage(XImage.FromGdiPlusImage(imagen), x, y, ancho, alto);
            }
        }
    }
}

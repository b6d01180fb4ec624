using System;
using PdfSharp.Drawing;

namespace PdfSharp.Extensions
{
    /// <summary>
    /// Medida de un texto que XTextFormatter parte en renglones: el ancho dado y el alto de todos sus renglones.
    /// </summary>
    public static class medir
    {
        public static XSize MeasureStringExact(this XGraphics gfx, string content, XFont font, double maxWidth)
        {
            int renglones = 0;
            foreach (string parrafo in (content ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string renglon = "";
                foreach (string palabra in parrafo.Split(' '))
                {
                    string prueba = renglon.Length == 0 ? palabra : renglon + " " + palabra;
                    if (renglon.Length > 0 && gfx.MeasureString(prueba, font).Width > maxWidth)
                    {
                        renglones++;
                        renglon = palabra;
                    }
                    else
                        renglon = prueba;
                }
                renglones++;
            }
            return new XSize(maxWidth, renglones * font.GetHeight());
        }
    }
}

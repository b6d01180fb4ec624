using System.IO;
using PdfSharp.Fonts;

namespace Telnevo.Reportes
{
    /// <summary>
    /// Fuentes de los PDF: PDFsharp 6 pide quién le dé los archivos TrueType. Arial, Tahoma, Verdana y los
    /// nombres guardados en la base de datos se dibujan con las fuentes Liberation de la máquina.
    /// </summary>
    public class clsFuentesPdf : IFontResolver
    {
        const string carpeta = "/usr/share/fonts/truetype/liberation2/";

        public static void registrar()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new clsFuentesPdf();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string familia = familyName.ToLower();
            string nombre = familia.Contains("courier") || familia.Contains("mono") ? "LiberationMono"
                : familia.Contains("times") || familia.Contains("serif") && !familia.Contains("sans") ? "LiberationSerif"
                : "LiberationSans";
            return new FontResolverInfo(nombre + "-" + (bold ? (italic ? "BoldItalic" : "Bold") : (italic ? "Italic" : "Regular")));
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(carpeta + faceName + ".ttf");
        }
    }
}

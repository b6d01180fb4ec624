/*
 * Holds a background and text color pair as settable properties.
 */
using System.Drawing;

namespace Telnevo.Utilerias
{
    public class colores
    {
        public Color colorFondo { get; set; }
        public Color colorLetra { get; set; }
    }
}

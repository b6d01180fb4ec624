/*
 * Plain data holder pairing a name and message with a System.Drawing image.
 */
using System.Drawing;


namespace MelneMex
{
    public class Boton
    {
        public string nombre { get; set; }
        public Image imagen { get; set; }
        public string Mensaje { get; set; }
    }
}

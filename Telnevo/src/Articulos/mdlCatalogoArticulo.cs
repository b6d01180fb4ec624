/*
 * Holds one catalogoARTS row, as filled by cargarCatalogo and written by guardarNuevo and
 * guardarModificado.
 */
using System;

namespace Telnevo.Articulos
{
    public class mdlCatalogoArticulo
    {
        public string catalogo;
        public string extension;
        public byte[] binArchivo;
        public string impresion;
        public DateTime fechaAlta;
        public int usuarioAlta;
        internal string notas;
    }
}

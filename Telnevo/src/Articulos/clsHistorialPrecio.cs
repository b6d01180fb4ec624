/*
 * Writes a hist_precio row when any of an article's five prices changes. The row holds the new and
 * previous prices, the current user, the concept, the document and the supplier from the previous
 * model. The first overload loads the stored article by code to serve as the old state. The second
 * compares the two models it is given.
 */
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Utilerias;
using System;

namespace Telnevo.Articulos
{
    class clsHistorialPrecio
    {
        private static string sqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public bool agregarHistorial(int IdDocto, string concepto, mdlArticulo artNuevo, string cadenaConexion = "")
        {
            var art = new clsArticulo();
            var artViejo = art.obtenerArticulo(artNuevo.codigo);
            return this.agregarHistorial(artViejo, IdDocto, concepto, artNuevo, cadenaConexion);
        }

        public bool agregarHistorial(mdlArticulo artViejo, int IdDocto, string concepto, mdlArticulo artNuevo, string cadenaConexion = "")
        {
            // When all five prices match, nothing is inserted and true is returned.
            if (artViejo.precioA == artNuevo.precioA && artViejo.precioB == artNuevo.precioB && artViejo.precioC == artNuevo.precioC && artViejo.precioD == artNuevo.precioD && artViejo.precioE == artNuevo.precioE)
            { return true; }
            // precioA fills preciocompra, and precioB through precioE fill preciovta to
            // preciovta4; the "Ant" columns take the same prices from artViejo.
            return clsConexion.EjecutarComando("insert into hist_precio (" +
                "codigoart,idempleadoa,Concepto,preciocompra,preciovta,preciovta2,preciovta3,preciovta4," +
                "preciocompraAnt,preciovtaAnt,preciovta2Ant,preciovta3Ant,preciovta4Ant,iddocto,idprov" +
                ") values('" + sqlTexto(artViejo.codigo) + "'," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ",'" + sqlTexto(concepto) + "',"
                + artNuevo.precioA.ToString() + "," + artNuevo.precioB.ToString() + "," + artNuevo.precioC.ToString() + "," + artNuevo.precioD.ToString() + "," + artNuevo.precioE.ToString() + "," +
                artViejo.precioA.ToString() + "," + artViejo.precioB.ToString() + "," + artViejo.precioC.ToString() + "," + artViejo.precioD.ToString() + "," + artViejo.precioE.ToString() + "," +
                IdDocto.ToString() + "," + artViejo.idProveedor.ToString() +")",cadenaConexion);
        }
    }
}

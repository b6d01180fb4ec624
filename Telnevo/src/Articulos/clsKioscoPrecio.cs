/*
 * Keeps kiosk price options in tblOpnKiscoPrecio. obtenerOpcionesKiosco returns the first row and,
 * when the table is empty, first inserts a default row ('E', 0). guardarOpciones sets precioBase
 * on every row of the table.
 */
using Telnevo.Conexiones;
using System;
using System.Data;

namespace Telnevo.Articulos
{
    class clsKioscoPrecio
    {
        public bool guardarOpciones(string precioBase, bool mostrarImagen)
        {
            return clsConexion.EjecutarComando("update tblOpnKiscoPrecio set precioBase = '" + (precioBase == null ? null : precioBase.Replace("'", "''")) + "'");
        }

        public mdlKiosco obtenerOpcionesKiosco()
        {
            try
            {
                while (true)
                {
                    using (DataTableReader dr = new DataTableReader(clsConexion.GetData3("select * from tblOpnKiscoPrecio")))
                    {
                        // On an empty table the defaults are inserted and the loop queries again.
                        // If that insert fails, the empty reader yields nothing and the method
                        // returns null.
                        if (!dr.HasRows && cargarPredeterminados())
                        {
                            continue;
                        }
                        while (dr.Read())
                        {
                            // Only precioBase is read, so mostrarImagen keeps false.
                            return new mdlKiosco { precioBase = dr["precioBase"].ToString() };
                        }
                    }
                    break;
                }
                
            }
            catch
            {

            }
            return null;
        }

        private bool cargarPredeterminados()
        {
            return clsConexion.EjecutarComando("insert into tblOpnKiscoPrecio (precioBase, mostrarImagen) values ('E', 0)");
        }
    }

    class mdlKiosco
    {
        public string precioBase {set; get;}

        public bool mostrarImagen { set; get; }
    }
}

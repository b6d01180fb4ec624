/*
 * Service orders kept in the servicios table are inserted from an mdlServicio, which also returns
 * the new id. They can be listed by status and text filters, loaded one at a time into an
 * mdlServicio, or read as top-50 lists of due finished, due pending and newest orders, and the
 * service catalogue can be read too. SQL is built as text with quotes doubled by textoSql, and the
 * syntax switches on clsConexion.miConexion.controlador between MS Access and the other engine.
 * Lists come back as DataTables straight from clsConexion.GetData or GetData3.
 */
using Telnevo.Articulos;
using Telnevo.Conexiones;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Servicios
{
    class clsServicio
    {
        /// <summary>
        /// Doubles single quotes for quoted SQL literals, and turns null into "".
        /// </summary>
        private static string textoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
        /// <summary>
        /// Returns the parsed long as text, or "0" when parsing fails.
        /// </summary>
        private static string numeroSql(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "0";
        }
        /// <summary>
        /// Returns true and the new id when the scalar command gives a non-zero result. A zero
        /// result returns false with nuevoIdServicio left at 0. Only the non-Access command asks
        /// the insert to output the new id.
        /// </summary>
        public bool insertarServicio(mdlServicio sr, out int nuevoIdServicio)
        {
            nuevoIdServicio = 0;

            string comando = "insert into servicios(fechas, hr_solicitud,[status],idempleadoa,equipo_recibido,problema,observaciones1,idCliente,nombre,rfc,nit,precioBase,email,contacto,telefono,calle,numero,colonia, ciudad, estado, pais, codpostal,codigoart, serie, referencia,catalogo,revisado)";
            if (clsConexion.miConexion.controlador != "MS Access")
            {
                comando += " output inserted.id";
            }
            // The request date is sent as dd/MM/yyyy and converted with style 103, which reads day
            // first, so the stored day does not depend on server settings. The status and base
            // price are written as their enum names, and revisado as 0 or 1.
            comando += " values (" +
                "Convert(date,'" + sr.fechaSolicitud.ToString("dd/MM/yyyy") + "',103),'" + textoSql(sr.hr_solicitud) + "','" + sr.estatus.ToString() + "'," + sr.usuarioAlta.ToString() + ",'" + textoSql(sr.equipo_recibido) + "','" + textoSql(sr.problema) + "','" + textoSql(sr.observaciones1) + "'," + sr.idCliente.ToString() + ",'" + textoSql(sr.nombre) + "','" + textoSql(sr.RFC) + "','" + textoSql(sr.NIT) + "','" + sr.precioBase.ToString() + "','" + textoSql(sr.email) + "','" + textoSql(sr.contacto) + "','" + textoSql(sr.TELEFONO) + "','" + textoSql(sr.CALLE) + "','" + textoSql(sr.NUMERO) + "','" + textoSql(sr.COLONIA) + "','" + textoSql(sr.CIUDAD) + "','" + textoSql(sr.ESTADO) + "','" + textoSql(sr.PAIS) + "','" + textoSql(sr.CODPOSTAL) + "','" + textoSql(sr.CodigoArt) + "','" + textoSql(sr.SERIE) + "','" + textoSql(sr.referencia) +"','" + textoSql(sr.catalogo) + "'," + (Convert.ToInt32(sr.revisado)).ToString() + ")";

            int respuesta = clsConexion.ejecutarComandoScalar(comando);
            if (respuesta == 0)
            {
                return false;
            }
            else
            {
                nuevoIdServicio = respuesta;
                return true;
            }
        }
        public DataTable cargarServicios(string filtro, string statusCotizacion)
        {
            //Regresa lista de servicios filtradas por algún texto
            string comando = "select id, idCliente, nombre, referencia, [status], fechaa, fechas, fechae, idEmpleadoA from servicios";
            if (statusCotizacion == "" || statusCotizacion == "TODOS")
            {
                comando += " where ([status] <> '')";
            }
            else
            {
                comando += " WHERE ([status] like '%" + textoSql(statusCotizacion) + "%')";
            }

            // This parenthesis is closed by either branch below, so the or-group stays together
            // under the and.
            comando += " and (nombre like '%" + textoSql(filtro) + "%' or codigoart like '" + textoSql(filtro) + "' or referencia like '%" + textoSql(filtro) + "%'";
            if (clsUtilerias.esNumerico(filtro))
            {
                // The filter goes in unquoted, relying on esNumerico having accepted it.
                comando += " or id = " + filtro + ")";
            }
            else
            {
                comando += ")";
            }
            comando += " order by id desc";
            return clsConexion.GetData(comando);
        }
        /// <summary>
        /// Always returns a new mdlServicio; when no row matches, every field keeps its default,
        /// such as idServicio 0. The status must be a name of enumEstatusServicio, or Enum.Parse
        /// throws.
        /// </summary>
        public mdlServicio cargarServicio(string idServicio)
        {
            mdlServicio v = new mdlServicio();
            string ComandoDeCargaDelContrato = "select * from servicios where id = " + numeroSql(idServicio);

            using (DataTableReader Reader_cotizacion = new DataTableReader(clsConexion.GetData3(ComandoDeCargaDelContrato)))
            {
                while (Reader_cotizacion.Read())
                {
                    v.idServicio = Convert.ToInt32(Reader_cotizacion["id"]);
                    v.referencia = Reader_cotizacion["referencia"].ToString();
                    v.catalogo = Reader_cotizacion["catalogo"].ToString();

                    v.estatus = (enumEstatusServicio)Enum.Parse(typeof(enumEstatusServicio), Reader_cotizacion["status"].ToString());
                    v.fechaSolicitud = (DateTime)Reader_cotizacion["fechas"];
                    v.fechaAlta = (DateTime)Reader_cotizacion["fechaa"];
                    // A null cancellation or delivery date fails the cast and is ignored, leaving
                    // DateTime.MinValue.
                    try
                    {
                        v.fechaCancelacion = (DateTime)Reader_cotizacion["fechac"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        v.fechaEntrega = (DateTime)Reader_cotizacion["fechae"];
                    }
                    catch
                    {

                    }
                    // These direct casts throw on null or on a different column type, and the
                    // exception reaches the caller.
                    v.usuarioAlta = (int)Reader_cotizacion["idEmpleadoA"];
                    v.costo_estimado = (decimal)Reader_cotizacion["costo_estimado"];
                    v.costo_total = (decimal)Reader_cotizacion["costo_total"];
                    v.idCliente = Convert.ToInt32(Reader_cotizacion["idCliente"]);
                    v.nombre = Reader_cotizacion["nombre"].ToString();
                    v.TELEFONO = Reader_cotizacion["telefono"].ToString();
                    v.RFC = Reader_cotizacion["rfc"].ToString();
                    v.email = Reader_cotizacion["email"].ToString();
                    v.CALLE = Reader_cotizacion["calle"].ToString();
                    v.COLONIA = Reader_cotizacion["colonia"].ToString();
                    v.CIUDAD = Reader_cotizacion["ciudad"].ToString();
                    v.NUMERO = Reader_cotizacion["numero"].ToString();
                    v.CODPOSTAL = Reader_cotizacion["codPostal"].ToString();
                    v.CALLE = Reader_cotizacion["calle"].ToString();
                    v.SERIE = Reader_cotizacion["serie"].ToString();
                    v.MARCA = Reader_cotizacion["marca"].ToString();
                    v.MODELO = Reader_cotizacion["modelo"].ToString();
                    v.CodigoArt = Reader_cotizacion["codigoArt"].ToString();
                    v.equipo_recibido = Reader_cotizacion["equipo_recibido"].ToString();
                    v.problema = Reader_cotizacion["problema"].ToString();
                    v.observaciones1 = Reader_cotizacion["observaciones1"].ToString();
                    v.serv_realizado = Reader_cotizacion["serv_realizado"].ToString();
                    v.observaciones2 = Reader_cotizacion["observaciones2"].ToString();
                    v.recomendaciones = Reader_cotizacion["recomendaciones"].ToString();
                }
            }
            return v;
        }
        /// <summary>
        /// Returns up to 50 REALIZADO orders whose delivery date is today or earlier, most recently
        /// created first. MS Access needs a #MM/dd/yyyy# literal, while the other engine compares
        /// against getdate().
        /// </summary>
        public DataTable cargarTopServiciosExpirados()
        {
            string comando = "select top 50 id, idCliente, nombre, referencia, [status], fechaa, fechas, fechae, idEmpleadoA from servicios";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                comando += " where (fechae <= #" + DateTime.Today.ToString("MM/dd/yyyy") + "#)";
            }
            else
            {
                comando += " where ((CONVERT(CHAR(12), Fechae)) <= getdate())";
            }
            comando += " and ([status] like 'REALIZADO') order by fechaa desc";
            return clsConexion.GetData(comando);
        }
        /// <summary>
        /// Same due-date rule as the previous method, but for PENDIENTE orders.
        /// </summary>
        public DataTable cargarTopServiciosUrgentes()
        {
            string comando = "select top 50 id, idCliente, nombre, referencia, [status], fechaa, fechas, fechae, idEmpleadoA from servicios";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                comando += " where (fechae <= #" + DateTime.Today.ToString("MM/dd/yyyy") + "#)";
            }
            else
            {
                comando += " where ((CONVERT(CHAR(12), Fechae)) <= getdate())";
            }
            comando += " and ([status] like 'PENDIENTE') order by fechaa desc";
            return clsConexion.GetData(comando);
        }
        /// <summary>
        /// Returns the 50 most recently created orders of any status.
        /// </summary>
        public DataTable cargarTopNuevosServicios()
        {
            string comando = "select top 50 id, idCliente, nombre, referencia, [status], fechaa, fechas, fechae, idEmpleadoA from servicios";
            comando += " order by fechaa desc";
            return clsConexion.GetData(comando);
        }

        /// <summary>
        /// Catalogue names in alphabetical order, read through GetData3.
        /// </summary>
        public DataTable cargarCatalogoServicios()
        {
            //Regresa catálogo de servicios
            string comando = "select catalogo from tblCatalogoSERVS ORDER BY catalogo";
            return clsConexion.GetData3(comando);
        }
    }
    /// <summary>
    /// Carrier of one service order. insertarServicio writes one subset of these fields, and
    /// cargarServicio fills another.
    /// </summary>
    public class mdlServicio
    {
        public int idServicio { get; set; }
        public int idCliente { get; set; }
        public string nombre { get; set; }
        public int usuarioAlta { get; set; }
        public DateTime fechaAlta { get; set; }
        public DateTime fechaSolicitud { get; set; }
        public decimal costo_estimado { get; set; }
        public DateTime fechaEntrega { get; set; }
        public string equipo_recibido { get; set; }
        public string problema { get; set; }
        public string observaciones1 { get; set; }
        public enumEstatusServicio estatus { get; set; }
        public string serv_realizado { get; set; }
        public decimal costo_total { get; set; }
        public string recomendaciones { get; set; }
        public string observaciones2 { get; set; }
        public bool PAGADO { get; set; }
        public string TELEFONO { get; set; }
        public string RFC { get; set; }
        public string CALLE { get; set; }
        public string NUMERO { get; set; }
        public string COLONIA { get; set; }
        public string CIUDAD { get; set; }
        public string ESTADO { get; set; }
        public string PAIS { get; set; }
        public string CODPOSTAL { get; set; }
        public string CodigoArt { get; set; }
        public string email { get; set; }
        public string NIT { get; set; }
        public string catalogo { get; set; }

        public string tipo { get; set; }
        public string contacto { get; set; }
        public string hr_solicitud { get; set; }
        public string hr_entrega { get; set; }
        public string referencia { get; set; }
        public string PARTE { get; set; }
        public string MARCA { get; set; }
        public string MODELO { get; set; }
        public string SERIE { get; set; }
        public DateTime F_Revision { get; set; }
        public string hr_revision { get; set; }
        public int u_realiza { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public int U_cancela { get; set; }
        public int U_solicita { get; set; }
        public bool revisado { get; set; }
        public enumPrecioBase precioBase { get; set; }
        public string giro { get; set; }
        public string formaPago { get; set; }
        public int IDVENDEDOR { get; set; }
        public int IDPROV { get; set; }
        public int idcotizacion { get; set; }
    }
}

/*
 * Reads, totals and cancels supplier purchases stored in the compras and detalleCompra tables.
 * Each method builds its SQL by concatenating the id after checking that it is numeric, and
 * escapes single quotes in text arguments. Most queries return a DataTable directly, while
 * obtenerCompra maps the first row into an mdlCompra. cancelarCompra reuses obtenerCompra. It then
 * runs in order: stock reversal, payment removal, a supplier balance entry through
 * clsHistSaldoProveedor, the status update, and a WooCommerce stock sync.
 */
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Compras
{
    class clsCompra
    {
        /// <summary>
        /// Returns 0 for a non-numeric id, for an empty result, and for any exception, because the
        /// catch swallows errors and falls through to the final return.
        /// </summary>
        public decimal obtenerTotalCompraPendienteProveedor(string elIdProveedor, string moneda)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elIdProveedor))
                return 0;
            // Only rows with a positive balance count. For example, purchases of 100 with 40 paid
            // and 50 with 50 paid give a pending sum of 60, because the second row is excluded.
            string sql = "SELECT sum(total - totalPagado) as pendiente from Compras where idProveedor = " + elIdProveedor + " and baja = 0 and moneda like '" + (moneda ?? "").Replace("'", "''") + "' and (total - totalPagado) > 0";

            try
            {


                using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData(sql)))
                {
                    while (rs.Read())
                    {
                        // SUM yields one row even when nothing matches, so the column can be null;
                        // the text is passed through esNulo with "0" before being converted.
                        return Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rs["pendiente"].ToString(), "0"));
                    }
                }
            }
            catch
            {

            }

            return 0;
        }

        /// <summary>
        /// Lists the open purchases with their pending amount, using the same positive-balance
        /// filter as the total above. A null baja is counted as not cancelled here.
        /// </summary>
        public DataTable cargarComprasPendientesPagoProveedor(string elIdProveedor, string moneda)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elIdProveedor))
                return new DataTable();
            return Conexiones.clsConexion.GetData("SELECT " +
                                             "[id], " +
                                             "[total], " +
                                             "[totalPagado], " +
                                             "[total] - [totalPagado] as totalPendiente," +
                                             "[referencia],[moneda],[fechar] from compras where idProveedor = " + elIdProveedor + " and (baja = 0 or baja is null) and moneda like '" + (moneda ?? "").Replace("'", "''") + "' and (total - totalPagado) > 0");
        }

        public DataTable cargarCompraDt(string idCompra)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCompra))
                return new DataTable();
            // The pending amount is computed by the query as total minus totalPagado; no stored
            // column is read for it.
            return Conexiones.clsConexion.GetData("SELECT idProveedor, rfc, nombre, moneda, total - totalPagado as totalPendiente, formaPago, codPostal from compras where id = " + idCompra);
        }

        public DataTable cargarDetalleCompraDt(string idCompra)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCompra))
                return new DataTable();
            // ImporteT applies the three discounts one after another, then the two tax factors.
            // For example, Precio 10, Cantidad 5, cantdesc 1 gives an importe of 40. With Desc1
            // 0.1 it becomes 36, and with iva 0.16 and the other factors at 0 it becomes 41.76.
            return Conexiones.clsConexion.GetData2("SELECT *, Precio * (Cantidad - cantdesc) AS importe, (((((Precio * (Cantidad - cantdesc)) * (1 - Desc1)) * (1 - Desc2)) * (1 - Desc3)) * (1 + IVAcompra2)) * (1+iva) AS ImporteT  from Detallecompra where idcompra = " + idCompra + " order by id");
        }
        /// <summary>
        /// Returns null with an explanatory message for a non-numeric id or a missing row.
        /// Otherwise it fills only the fields read below from the first row, and the rest keep
        /// their defaults.
        /// </summary>
        public mdlCompra obtenerCompra(string idCompra, out string msgRespuesta)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idCompra))
            {
                msgRespuesta = "Id compra es inválido.";
                return null;
            }

            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData3("select * from compras where id = " + idCompra)))
            {

                    if(!rs.HasRows)
                    {
                        msgRespuesta = "No se encuentra compra " + idCompra;
                        return null;
                    }

                    mdlCompra mc = new mdlCompra();

                    while(rs.Read())
                    {
                        mc.idCompra = rs["id"].ToString();
                        mc.idProveedor = rs["idProveedor"].ToString();
                        mc.nombreProveedor = rs["nombre"].ToString();
                        mc.formapago = rs["formaPago"].ToString();
                        mc.RFC = rs["rfc"].ToString();
                        // A null baja maps to false, so a purchase is treated as active unless the
                        // column is explicitly true.
                        mc.Baja = rs["baja"] != DBNull.Value && Convert.ToBoolean(rs["baja"]);
                        mc.Referencia = rs["referencia"].ToString();
                        mc.Notas = rs["notas"].ToString();
                        mc.moneda = rs["moneda"].ToString();
                        mc.idProveedor = rs["idProveedor"].ToString();
                        mc.Total = Convert.ToDecimal(rs["TOTAL"]);
                        mc.fechaReferencia = rs["fechar"].ToString();
                        // The email comes from a separate query on Proveedores, not from the
                        // compras row.
                        mc.email = new clsProveedor().obtenerCorreoProveedor(rs["idProveedor"].ToString());
                        msgRespuesta = "Operación satisfactoria";
                        return mc;
                    }


            }
            msgRespuesta = "Error general al consultar compra.";
            return null;
        }
        /// <summary>
        /// Refuses users below access level 3 and purchases already marked baja. It then undoes
        /// each detail line's stock, removes the purchase's payments, and subtracts the purchase
        /// total from the supplier balance. Finally it marks the purchase cancelled, and returns
        /// true only after the status update succeeds.
        /// </summary>
        public bool cancelarCompra(string idCompra, out string msgRespuesta)
        {

            if(Globales.clsGlobales.Current.s_Usuario.nivelAcceso < 3)
            {
                msgRespuesta = "Nivel de usuario insuficiente.";
                return false;
            }

            mdlCompra mc = obtenerCompra(idCompra, out msgRespuesta);

            if (mc == null)
                return false;

            if(mc.Baja)
            {
                msgRespuesta = "Compra ya fue cancelada previamente.";
                return false;
            }


            string sql = "select * from detalleCompra where idCompra = " + idCompra;

            //respaldar existencias y devolver mercancia
            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData3(sql)))
            {
                // Every detail line produces an outgoing stock movement for its quantity and
                // price, tagged with the purchase id.
                while(rs.Read())
                {
                    
                    //cambiar la existencia compras por compuestos
                    if(new Articulos.clsArticulo().esCompuesto(rs["codigoArt"].ToString()))
                    {
                        // Composite articles take their own stock path, and continue skips the
                        // simple-article movement so the line is not applied twice.
                        new Articulos.clsHistorialExistencias().afectarExistenciaCompuesto(rs["codigoArt"].ToString(), "Cancelación de compra. (compuesto)", Articulos.enumTipoOperacionAfectarExistencia.SALIDA, Convert.ToDecimal(rs["cantidad"]), Convert.ToDecimal(rs["precio"]), Convert.ToInt32(idCompra), Articulos.enumFechasArticulo.fechaMovimiento);
                        continue;
                    }

                    new Articulos.clsHistorialExistencias().afectarHistExistencia("Cancelación de compra.", Articulos.enumTipoOperacionAfectarExistencia.SALIDA, rs["codigoArt"].ToString(), Convert.ToDecimal(rs["cantidad"]), Convert.ToDecimal(rs["precio"]), Convert.ToInt32(idCompra), Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString(), Articulos.enumFechasArticulo.fechaMovimiento, out msgRespuesta);
                }
            }


            //eliminar pagos de la compra
            new clsPagoCompra().eliminarPagosCompra(idCompra, mc.idProveedor, mc.moneda);

            //actualizar saldo proveedor
            new clsHistSaldoProveedor().Insertar_HIST_saldo_Proveedor(Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString(), mc.Total, "Cancelación de Compra", enumTipoOperacionSP.RESTAR, mc.idProveedor, idCompra, mc.moneda);

            // Resetting totalPagado to 0 matches the payment removal done above, so the cancelled
            // purchase shows no pending or paid amount.
            sql = "update compras set totalPagado = 0, baja = 1, idEmpleadob = " + Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString();

            // The date function depends on the configured database driver: now() for MS Access,
            // getdate() otherwise.
            if (Conexiones.clsConexion.miConexion.controlador == "MS Access")
                sql += ", fechab = now()";
            else
                sql += ", fechab = getdate()";

            sql += " where id = " + idCompra;

            //actualizar estatus de compra a cancelado
            if(Conexiones.clsConexion.EjecutarComando(sql, ""))
            {
                msgRespuesta = "Se ha cancelado compra satisfactoriamente.";
                
            }
            else
            {
                msgRespuesta = "Error al cancelar compra. No se pudo cambiar estatus de compra.";
                return false;
            }

            //mandar actualizar woo
            Integraciones.clsWooCommerce wc = new Integraciones.clsWooCommerce(Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString());
            // The WooCommerce sync runs only after the status update has succeeded.
            wc.actualizarExistenciaCompraaWoo(idCompra);

            return true;
        }
        /// <summary>
        /// Deletes every detalleCompra row for the purchase and returns the command's result.
        /// </summary>
        private bool eliminarDetalleCompra(string idCompra)
        {
            string sql = "delete from detalleCompra where idCompra = " + idCompra;

           return Conexiones.clsConexion.EjecutarComando(sql, "");            
        }

        public clsCompra()
        {

        }


    }
}

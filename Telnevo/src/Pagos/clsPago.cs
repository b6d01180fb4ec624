/*
 * Records customer payments in pagos_ventas against a sale, a point-of-sale sale, an invoice or a
 * quotation, and reverses, cancels or deletes them. Each change keeps the document's totalpagado
 * in VENTAS, tblFacturas or COTIZACIONES in step and writes a balance-history entry; purchase
 * payments in pagos_Compras get the same treatment against COMPRAS. SQL is built as text and
 * branches on clsConexion.miConexion.controlador: Access date literals and IIF for "MS Access",
 * convert and isnull otherwise. New ids come from counters in opnvta, and installment numbers come
 * from counting existing rows. Results come back as return values plus msgRespuesta and
 * satisfactorio on the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Telnevo.Utilerias;
using Telnevo.Conexiones;
using Telnevo.Globales;
using Telnevo.Compras;
using Telnevo.Clientes;

namespace Telnevo.Pagos
{
    /// <summary>
    /// Holds no payment data of its own. The three properties below carry the outcome of the last
    /// call, so one instance should serve one operation at a time and be read right after it.
    /// </summary>
    public class clsPago
    {
        /// <summary>
        /// Only limpiarRespuesta writes this, always setting it to an empty string; no method shown
        /// here puts a real code in it.
        /// </summary>
        public string codigoRespuesta { get; set; }
        /// <summary>
        /// Holds the text of the last outcome. Successful and failed paths both overwrite it, and
        /// limpiarRespuesta clears it. It is not cleared before every call, so a stale message can
        /// remain after a method that returns without setting it.
        /// </summary>
        public string msgRespuesta { get; set; }
        /// <summary>
        /// Set by the loaders, the cancel methods and afectarSaldoxPagoMasivoDevuelto. pagarVenta,
        /// the delete methods and limpiar leave it untouched. cancelarPgVentaTerminal and the
        /// delete methods read it after loading to decide whether to go on.
        /// </summary>
        public bool satisfactorio { get; set; }

        //Abonar a venta
        public decimal pagarVenta(string laSerieFactura, string elIdFactura, string elModulo, string lugarExpedicion, string elIdCliente, string elRFCReceptor, string elNombreReceptor, string residenciaFiscalReceptor, string laReferencia, string laReferencia2, decimal laCantidadMoneda1, string elNumDepCheq, string elBancoDestino, string elNumCtaDestino, string elANombreDestino, string laFechaDepCheq, string elIdVenta, string laIdCotizacion, string elTipoPago, string laMonedaPago, decimal elTipoCambio, decimal elSaldoAnterior, string laCtaOrigen, string elBancoOrigen, string elRFCBancoOrigen, string elRFCBancoDestino, decimal elNuevoSaldo, string laMonedaDoc, string elMontoTotalPago, decimal elMontoTotalaDocto, string elIdPagoMasivo, string laCaja, string elIdCorte, string elIdUsuario, string laSeriePago, string elIdPago = "", string elIdSolicitudElectronico = "", string elFolioElectronico = "", bool pagoTerminalAceptado = false)
        {
            // An empty invoice id becomes "0". It is later placed unquoted into the installment
            // count query and into the tblFacturas update, where an empty value would leave a
            // broken WHERE clause.
            if (elIdFactura == "")
            {
                elIdFactura = "0";
            }
            // A new id is drawn from the opnvta counter when elIdPago is not numeric by
            // esNumerico, or when it converts to 0. So the defaults "" and "0" both allocate a
            // fresh id, and any other number is used as given.
            if (!clsUtilerias.esNumerico(elIdPago))
            {
                elIdPago = obtenerNuevoIdPagoVenta();
            }
            else
            {
                if (Convert.ToInt32(elIdPago) == 0)
                {
                    elIdPago = obtenerNuevoIdPagoVenta();
                }
            }

            string sql;
            string fecha;
            // The deposit date must match "dd/MM/yyyy HH:mm:ss" exactly or ParseExact throws. This
            // happens before any write, so a bad date inserts nothing. The parsed value is also
            // reused later for fechaPagado.
            DateTime miFecha = DateTime.ParseExact(laFechaDepCheq, "dd/MM/yyyy HH:mm:ss", null);

            // Access receives the parsed date reordered month-first inside # delimiters. The other
            // engine receives the caller's original day-first text, and convert style 103 reads it
            // as day/month/year.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                fecha = "#" + miFecha.ToString("MM/dd/yyyy HH:mm:ss") + "#";
            }
            else
            {
                fecha = "convert(datetime, '" + laFechaDepCheq + "',103)";
            }

            decimal numParcialidad;
            // The installment number is one more than the payments already stored for the same
            // document. For example, an invoice with two earlier rows in pagos_ventas gets 3.
            // Cancelled rows are counted too. Any module other than FACTURAS or COTIZACIONES
            // counts by idVenta.
            if (elModulo == "FACTURAS")
            {
                numParcialidad = (decimal)obtenerNumParcialidadPagoFactura(laSerieFactura, elIdFactura);
            }
            else
            {
                if (elModulo == "COTIZACIONES")
                {
                    numParcialidad = (decimal)obtenerNumParcialidadPagoCotizacion(laIdCotizacion);
                }
                else
                {
                    //Venta - PuntoDeVenta
                    numParcialidad = (decimal)obtenerNumParcialidadPagoVenta(elIdVenta.ToString());
                }
            }

            // Free-text fields go through textoSQL so embedded quotes are doubled. Ids, amounts
            // and codes are concatenated as given. Estatus is fixed to 'OK' and timbrado and
            // timbradoCancelado to 0. pagoTerminalAceptado becomes 0 or 1. elMontoTotalPago is
            // parsed with NumberStyles.Currency, so a currency symbol and group separators are
            // accepted.
            sql = "insert into pagos_ventas(id,serie,numParcialidad,caja," +

                "idcliente,rfcReceptor,residenciaFiscalReceptor" + ",nombreReceptor" +

                ",referencia,referencia2,cantidad,montoADocto,idempleadoA,num_dep_cheq,banco,num_cuenta,a_nombre" +
                ",fecha_dep_Cheq,idVenta,idCotizacion,tipo_pago,moneda,corte,tipocambio,importe,ctaOrigen,bancoOrigen" +
                ",saldoant,nuevosaldo" +

                ",lugarExp" + ",monedaDocumento" + ",serieFactura" +
                ",idFactura" +
                ",RFCEmisorCtaOrd" +
                ",RFCEmisorCtaBen" +
                ",Estatus,timbrado, idPagoMasivo, folioElectronico, idSolicitudElectronico, timbradoCancelado, pagoTerminalAceptado) values(" + elIdPago + ",'" + laSeriePago + "'" + "," + numParcialidad.ToString() + "," + laCaja + "," +
                elIdCliente + ",'" + textoSQL(elRFCReceptor) + "'" +
                ",'" + textoSQL(residenciaFiscalReceptor) + "'" + ",'" + textoSQL(elNombreReceptor) + "'" +
                ",'" + textoSQL(laReferencia) + "','" + textoSQL(laReferencia2) + "'" + "," + laCantidadMoneda1.ToString() + "" + "," + elMontoTotalaDocto.ToString() + "" + "," + elIdUsuario + ",'" + textoSQL(elNumDepCheq) + "'" +
                ",'" + textoSQL(elBancoDestino) + "','" + textoSQL(elNumCtaDestino) + "'" +
                ",'" + textoSQL(elANombreDestino) + "'" + "," + fecha + "" + "," + elIdVenta + "" + "," + laIdCotizacion + "" +
                ",'" + elTipoPago + "'" + ",'" + laMonedaPago + "'" + "," + elIdCorte + "" + "," + elTipoCambio.ToString() + "" +
                "," + Decimal.Parse(elMontoTotalPago, System.Globalization.NumberStyles.Currency) + ",'" + textoSQL(laCtaOrigen) + "'" +
                ",'" + textoSQL(elBancoOrigen) + "'" + ",'" + elSaldoAnterior.ToString() + "'" + ",'" + elNuevoSaldo.ToString() + "'" + ",'" + lugarExpedicion + "'" + ",'" + laMonedaDoc + "'" + ",'" + laSerieFactura + "'" + ",'" + elIdFactura + "'" +
                ",'" + elRFCBancoOrigen + "'" + ",'" + elRFCBancoDestino + "'" +
                ",'OK'" + ",0" + ",'" + elIdPagoMasivo +
                "','" + elFolioElectronico +
                "','" + elIdSolicitudElectronico +
                "',0, " + Convert.ToInt32(pagoTerminalAceptado).ToString() + ")";
            // The document total and the history are touched only after the payment row is
            // inserted. When the insert fails, nothing else is written and 0 is returned.
            if (clsConexion.EjecutarComando(sql, false))
            {
                string sql2 = "";

                // One history writer is shared by every branch. Payments are always recorded with
                // the letter "B", while reversals elsewhere in the class use "A".
                clsHistSaldoCliente HSC = new clsHistSaldoCliente();
                // VENTAS and PUNTOVENTA build the same update. Only the history module label
                // differs, and PUNTOVENTA alone checks the update's result.
                if (elModulo == "VENTAS")
                {
                    if (clsConexion.miConexion.controlador == "MS Access")
                    {
                        // IIF turns a NULL total into 0 before adding. Without it, the first
                        // payment on a sale whose total is NULL would leave the total NULL,
                        // because arithmetic with NULL yields NULL.
                        sql2 = "UPDATE VENTAS set totalpagado = IIF([totalpagado] IS NULL, 0, [totalpagado]) + " + elMontoTotalaDocto.ToString();
                        // fechaPagado is stamped only when the caller's new balance is exactly 0.
                        // It is written as fourteen digits of the deposit date in yyyyMMddHHmmss
                        // order, as text.
                        if (elNuevoSaldo == 0)
                        {
                            sql2 = sql2 + ",fechaPagado = '" + miFecha.ToString("yyyyMMddHHmmss") + "'";
                        }
                        sql2 = sql2 + " WHERE ID = " + elIdVenta;
                    }
                    else
                    {
                        sql2 = "UPDATE VENTAS SET TOTALPAGADO = isnull(TOTALPAGADO,0) + " + elMontoTotalaDocto.ToString();
                        if (elNuevoSaldo == 0)
                        {
                            sql2 = sql2 + ",fechaPagado = '" + miFecha.ToString("yyyyMMddHHmmss") + "'";
                        }
                        sql2 = sql2 + " WHERE ID = " + elIdVenta;
                    }
                    // The result of this update is not checked. The method returns the new payment
                    // id even if the sale total did not change.
                    clsConexion.EjecutarComando(sql2, false);

                    // The history row carries the sale id with an empty serie and the module name
                    // from clsGlobales.Current.N_Ventas. Its concept text is "PAGO ", then the
                    // payment type, then the payment id.
                    HSC.Insertar_HIST_saldo_cliente(elIdUsuario, elMontoTotalaDocto, "PAGO " + elTipoPago + ". " + elIdPago, "B", elIdCliente, elIdVenta, "", laMonedaDoc, clsGlobales.Current.N_Ventas);
                }
                else
                {
                    if (elModulo == "FACTURAS")
                    {
                        if (clsConexion.miConexion.controlador == "MS Access")
                        {
                            // The invoice is matched by both serie and id. The serie uses like, so
                            // it behaves as equality unless it contains wildcard characters.
                            sql2 = "UPDATE tblFacturas set totalpagado = IIF([totalpagado] IS NULL, 0, [totalpagado]) + " + elMontoTotalaDocto.ToString() + " WHERE serie like '" + laSerieFactura + "' and ID = " + elIdFactura;
                        }
                        else
                        {
                            sql2 = "UPDATE tblFacturas SET TOTALPAGADO = isnull(TOTALPAGADO,0) + " + elMontoTotalaDocto.ToString() + " WHERE serie like '" + laSerieFactura + "' and ID = " + elIdFactura;
                        }

                        clsConexion.EjecutarComando(sql2, false);

                        // For invoices the history gets the invoice serie and id, and the module
                        // passed in, "FACTURAS", instead of a global name.
                        HSC.Insertar_HIST_saldo_cliente(elIdUsuario, elMontoTotalaDocto, "PAGO " + elTipoPago + ". " + elIdPago, "B", elIdCliente, elIdFactura, laSerieFactura, laMonedaDoc, elModulo);

                    }//FACT
                    else
                    {
                        // Point-of-sale payments raise totalpagado on VENTAS like plain sales, but
                        // they are labelled "Punto de " plus N_Venta in the history.
                        if (elModulo == "PUNTOVENTA")
                        {
                            //Aumentar totalpagado a venta, Abono
                            if (clsConexion.miConexion.controlador == "MS Access")
                            {
                                sql2 = "UPDATE VENTAS set totalpagado = IIF([totalpagado] IS NULL, 0, [totalpagado]) + " + elMontoTotalaDocto.ToString();
                                if (elNuevoSaldo == 0)
                                {
                                    sql2 = sql2 + ",fechaPagado = '" + miFecha.ToString("yyyyMMddHHmmss") + "'";
                                }
                                sql2 = sql2 + " WHERE ID = " + elIdVenta;
                            }
                            else
                            {
                                sql2 = "UPDATE VENTAS SET TOTALPAGADO = isnull(TOTALPAGADO,0) + " + elMontoTotalaDocto.ToString();
                                if (elNuevoSaldo == 0)
                                {
                                    sql2 = sql2 + ",fechaPagado = '" + miFecha.ToString("yyyyMMddHHmmss") + "'";
                                }
                                sql2 = sql2 + " WHERE ID = " + elIdVenta;
                            }

                            // When this update fails, 0 is returned and no history is written. The
                            // payment row inserted above stays in pagos_ventas.
                            if (clsConexion.EjecutarComando(sql2, false))
                            {
                                HSC.Insertar_HIST_saldo_cliente(elIdUsuario, elMontoTotalaDocto, "PAGO " + elTipoPago + ". " + elIdPago, "B", elIdCliente, elIdVenta, "", laMonedaDoc, "Punto de " + clsGlobales.Current.N_Venta);
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            // The quotation is matched by laIdCotizacion alone. It is the same id
                            // that was used to count its installments above.
                            if (elModulo == "COTIZACIONES")
                            {
                                //Aumentar totalpagado a cotizacion
                                if (clsConexion.miConexion.controlador == "MS Access")
                                {
                                    sql2 = "UPDATE COTIZACIONES set totalpagado = IIF([totalpagado] IS NULL, 0, [totalpagado]) + " + elMontoTotalaDocto.ToString() + " WHERE ID = " + laIdCotizacion;
                                }
                                else
                                {
                                    sql2 = "UPDATE COTIZACIONES SET TOTALPAGADO = isnull(TOTALPAGADO,0) + " + elMontoTotalaDocto.ToString() + " WHERE ID = " + laIdCotizacion;
                                }

                                clsConexion.EjecutarComando(sql2, false);

                                HSC.Insertar_HIST_saldo_cliente(elIdUsuario, elMontoTotalaDocto, "PAGO " + elTipoPago + ". " + elIdPago, "B", elIdCliente, laIdCotizacion, "", laMonedaDoc, clsGlobales.Current.N_Cotizaciones);
                            }//COTI
                            else
                            {
                                // A module name outside VENTAS, FACTURAS, PUNTOVENTA and
                                // COTIZACIONES still leaves the inserted payment row in place. The
                                // method then returns 0 with this message.
                                msgRespuesta = "Al pagar Venta. Sin procedimiento para esta llamada.";
                                return 0;
                            }//ELSE COTI
                        }//ELSE PV
                    }//ELSE FACT;
                }//ELSE VENTA

                // Success returns the payment id as a decimal, either the one given or the one
                // drawn from opnvta. Callers treat 0 as failure.
                return Convert.ToDecimal(elIdPago);
            }
            else
            {
                msgRespuesta = "No se pudo insertar pago " + elMontoTotalPago;
                return 0;
            }
        }

        /// <summary>
        /// Guarda un pago que aunque venga cancelado de punto de venta, aún asi se guarda en caso de cancelar el timbrado, o que el timbrado
        /// depués resulte correcto para cancelar. Y por lógica lógica entonces el saldo tendría entonces afectado de igual forma.
        /// </summary>
        /// <param name="laSerieFactura"></param>
        /// <param name="elIdFactura"></param>
        /// <param name="elModulo"></param>
        /// <param name="elIdCliente"></param>
        /// <param name="elRFCReceptor"></param>
        /// <param name="residenciaFiscalReceptor"></param>
        /// <param name="elNombreReceptor"></param>
        /// <param name="laReferencia"></param>
        /// <param name="laReferencia2"></param>
        /// <param name="laCantidadMoneda1"></param>
        /// <param name="elNumDepCheq"></param>
        /// <param name="elBancoDestino"></param>
        /// <param name="elNumCtaDestino"></param>
        /// <param name="elANombreDestino"></param>
        /// <param name="laFechaDepCheq"></param>
        /// <param name="elIdVenta"></param>
        /// <param name="laIdCotizacion"></param>
        /// <param name="elTipoPago"></param>
        /// <param name="laMonedaPago"></param>
        /// <param name="elTipoCambio"></param>
        /// <param name="elTotalPendiente"></param>
        /// <param name="laCtaOrigen"></param>
        /// <param name="elBancoOrigen"></param>
        /// <param name="elRFCBancoOrigen"></param>
        /// <param name="elRFCBancoDestino"></param>
        /// <param name="elNuevoSaldo"></param>
        /// <param name="laMonedaDoc"></param>
        /// <param name="elMontoTotalPago"></param>
        /// <param name="elMontoTotalaDocto"></param>
        /// <param name="elIdPagoMasivo"></param>
        /// <param name="laCaja"></param>
        /// <param name="elIdCorte"></param>
        /// <param name="elIdUsuario"></param>
        /// <param name="elIdPago"></param>
        /// <param name="elIdSolicitudElectronico"></param>
        /// <param name="elFolioElectronico"></param>
        /// <param name="pagoTerminalAceptado"></param>
        /// <returns></returns>
        public decimal guardarPagoCanceladoVenta(string laSerieFactura, string elIdFactura, string elModulo, string elIdCliente, string elRFCReceptor, string residenciaFiscalReceptor, string elNombreReceptor, string laReferencia, string laReferencia2, decimal laCantidadMoneda1, string elNumDepCheq, string elBancoDestino, string elNumCtaDestino, string elANombreDestino, string laFechaDepCheq, string elIdVenta, string laIdCotizacion, string elTipoPago, string laMonedaPago, decimal elTipoCambio, decimal elTotalPendiente, string laCtaOrigen, string elBancoOrigen, string elRFCBancoOrigen, string elRFCBancoDestino, decimal elNuevoSaldo, string laMonedaDoc, string elMontoTotalPago, decimal elMontoTotalaDocto, string elIdPagoMasivo, string laCaja, string elIdCorte, string elIdUsuario, string laSeriePago, string elIdPago = "", string elIdSolicitudElectronico = "", string elFolioElectronico = "", bool pagoTerminalAceptado = false)
        {
            // Id and invoice defaults work as in pagarVenta. This method only inserts the row and
            // never touches document totals or history.
            if (elIdFactura == "")
            {
                elIdFactura = "0";
            }
            if (!clsUtilerias.esNumerico(elIdPago))
            {
                elIdPago = obtenerNuevoIdPagoVenta();
            }
            else
            {
                if (Convert.ToInt32(elIdPago) == 0)
                {
                    elIdPago = obtenerNuevoIdPagoVenta();
                }
            }

            string sql;
            string fecha;

            // The date is parsed only for Access. With the other engine a malformed date reaches
            // the database as text and fails there instead of throwing here.
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                DateTime miFecha = DateTime.ParseExact(laFechaDepCheq, "dd/MM/yyyy HH:mm:ss", null);

                fecha = "#" + miFecha.ToString("MM/dd/yyyy HH:mm:ss") + "#";
            }
            else
            {
                fecha = "convert(datetime, '" + laFechaDepCheq + "',103)";
            }

            decimal numParcialidad = 0;
            if (elModulo == "FACTURAS")
            {
                numParcialidad = (decimal)obtenerNumParcialidadPagoFactura(laSerieFactura, elIdFactura);
            }
            else if (elModulo == "COTIZACIONES")
            {
                numParcialidad = (decimal)obtenerNumParcialidadPagoCotizacion(laIdCotizacion);
            }
            else
            {
                numParcialidad = (decimal)obtenerNumParcialidadPagoVenta(elIdVenta.ToString());
            }

            // This insert differs from pagarVenta in several columns. cancelado is written as 1
            // and uCancela as the same user who registers the payment. lugarExp comes from
            // clsGlobales.Current.MiCodigoPostal rather than a parameter. saldoant is filled from
            // elTotalPendiente.
            sql = "insert into pagos_ventas(id,serie,numParcialidad,caja," +

                "idcliente,rfcReceptor,residenciaFiscalReceptor" + ",nombreReceptor" +

                ",referencia,referencia2,cantidad,montoADocto,idempleadoA,num_dep_cheq,banco,num_cuenta,a_nombre" +
                ",fecha_dep_Cheq,idVenta,idCotizacion,tipo_pago,moneda,corte,tipocambio,importe,ctaOrigen,bancoOrigen" +
                ",saldoant,nuevosaldo" +

                ",lugarExp" + ",monedaDocumento" + ",serieFactura" +
                ",idFactura" +
                ",RFCEmisorCtaOrd" +
                ",RFCEmisorCtaBen" +
                ",Estatus,timbrado, idPagoMasivo, folioElectronico, idSolicitudElectronico,cancelado, uCancela, timbradoCancelado, pagoTerminalAceptado) values(" + elIdPago + ",'" + laSeriePago + "'" + "," + numParcialidad.ToString() + "," + laCaja + "," +
                elIdCliente + ",'" + textoSQL(elRFCReceptor) + "'" +
                ",'" + textoSQL(residenciaFiscalReceptor) + "'" + ",'" + textoSQL(elNombreReceptor) + "'" +
                ",'" + textoSQL(laReferencia) + "','" + textoSQL(laReferencia2) + "'" + "," + laCantidadMoneda1.ToString() + "" + "," + elMontoTotalaDocto.ToString() + "" + "," + elIdUsuario + ",'" + textoSQL(elNumDepCheq) + "'" +
                ",'" + textoSQL(elBancoDestino) + "','" + textoSQL(elNumCtaDestino) + "'" +
                ",'" + textoSQL(elANombreDestino) + "'" + "," + fecha + "" + "," + elIdVenta + "" + "," + laIdCotizacion + "" +
                ",'" + elTipoPago + "'" + ",'" + laMonedaPago + "'" + "," + elIdCorte + "" + "," + elTipoCambio.ToString() + "" +
                "," + Decimal.Parse(elMontoTotalPago, System.Globalization.NumberStyles.Currency) + ",'" + textoSQL(laCtaOrigen) + "'" +
                ",'" + textoSQL(elBancoOrigen) + "'" + ",'" + elTotalPendiente.ToString() + "'" + ",'" + elNuevoSaldo.ToString() + "'" + ",'" + clsGlobales.Current.MiCodigoPostal + "'" + ",'" + laMonedaDoc + "'" + ",'" + laSerieFactura + "'" + ",'" + elIdFactura + "'" +
                ",'" + elRFCBancoOrigen + "'" + ",'" + elRFCBancoDestino + "'" +
                ",'OK'" + ",0" + ",'" + elIdPagoMasivo + "'" +
                ",'" + elFolioElectronico + "'" +
                ",'" + elIdSolicitudElectronico + "'" +
                ",1," + elIdUsuario + ",0, " + Convert.ToInt32(pagoTerminalAceptado).ToString() + ")";
            if (clsConexion.EjecutarComando(sql, false))
            {
                return Convert.ToDecimal(elIdPago);
            }
            else
            {
                msgRespuesta = "No se pudo insertar pago " + elMontoTotalPago;
                return 0;
            }
        }

        // Eliminar un pago de venta
        public bool eliminarPagoVenta(string laSerie, string elIdPago, string elIdUsuario, string elModuloOrigen)
        {
            // The document balance is restored first; the row is deleted only if that works. If
            // the delete then fails, the reversal and its history entry stay in place.
            if (afectarSaldoxPagoDevuelto(laSerie, elIdPago, elIdUsuario, elModuloOrigen, "Eliminación de PAGO"))
            {
                // The serie match also accepts rows whose serie is empty or NULL, so a payment
                // saved without a serie can still be removed by id.
                if (clsConexion.EjecutarComando("delete from pagos_ventas where id = " + elIdPago + " and (serie like '" + laSerie + "' OR SERIE = '' OR SERIE IS NULL)", true))
                {
                    msgRespuesta = "Se ha eliminado pago " + laSerie + elIdPago + " satisfactoriamente.";
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the payment by serie and id, then delegates to the mdlPago overload.
        /// </summary>
        private bool afectarSaldoxPagoDevuelto(string laSerie, string elIdPago, string elIdUsuario, string elModuloOrigen, string elConcepto)
        {
            //Datos del pago
            mdlPago PgPagar = cargarPagoVenta(laSerie, elIdPago);

            // cargarPagoVenta returns null when nothing matches, so a missing payment ends in an
            // exception in the overload rather than a false return.
            return afectarSaldoxPagoDevuelto(PgPagar, elModuloOrigen, elConcepto);

        }


        //Primero consultar el pago para regresar el abono a saldo del documento de origen.
        private bool afectarSaldoxPagoDevuelto(mdlPago pg, string elModuloOrigen, string elConcepto)
        {
            // A cancelled payment already had its amount returned to the document when it was
            // cancelled. Returning true here keeps a later delete or stamped cancellation from
            // subtracting it twice.
            if (pg.cancelado)
            {
                //No afectar si está cancelado.
                //Ya afectado el saldo.
                return true;
            }

            string sql;

            // Only the exact text "FACTURA" selects tblFacturas. Any other module, including
            // "FACTURAS" and quotation modules, subtracts from VENTAS by idVenta.
            if (elModuloOrigen == "FACTURA")
            {
                sql = "UPDATE TBLFACTURAS SET TOTALPAGADO = TOTALPAGADO - " + pg.montoTotalDocto.ToString() + " WHERE serie like '" + pg.serieFactura + "' and ID = " + pg.idFactura;
            }
            else
            {

                sql = "UPDATE VENTAS SET TOTALPAGADO = TOTALPAGADO - " + pg.montoTotalDocto.ToString() + " WHERE ID = " + pg.idVenta;

            }

            // montoTotalDocto, the amount in the document's currency, is subtracted. The history
            // entry is written only if the update succeeds.
            if (clsConexion.EjecutarComando(sql, false))
            {
                clsHistSaldoCliente HSC = new clsHistSaldoCliente();
                if (elModuloOrigen == "FACTURA")
                {
                    // Reversals are recorded with "A" under pg.idUsuarioAlta. That is the
                    // canceller when the caller overwrote it, the original employee when it came
                    // from cargarPagoVentaSQL, and "0" for rows loaded by cargarPagosPagoMasivo.
                    HSC.Insertar_HIST_saldo_cliente(pg.idUsuarioAlta, pg.montoTotalDocto, elConcepto + " " + pg.formaPago.nombreFormaPago + ". " + pg.idPago, "A", pg.idIngerente, pg.idFactura, pg.serieFactura, pg.monedaDocto, "FACTURAS");
                }
                else
                {
                    HSC.Insertar_HIST_saldo_cliente(pg.idUsuarioAlta, pg.montoTotalDocto, elConcepto + " " + pg.formaPago.nombreFormaPago + ". " + pg.idPago, "A", pg.idIngerente, pg.idVenta, "", pg.monedaDocto, clsGlobales.Current.N_Ventas);
                }

                return true;
            }
            else
            {
                msgRespuesta = "No se pudo afectar saldo de documento. " + pg.idVenta;
                return false;
            }
        }

        //Primero consultar el pago para regresar el abono a saldo del documento de origen.
        private bool afectarSaldoxPagoMasivoDevuelto(string idPagoMasivo, string moduloOrigen)
        {
            // Every payment row with this batch id is reversed in numParcialidad order. An empty
            // batch returns true. A failure stops the loop and returns false, and the documents
            // already processed keep their reversal.
            List<mdlPago> lstPg = cargarPagosPagoMasivo(idPagoMasivo);
            if (lstPg.Count > 0)
            {
                for (ushort i = 0; i < lstPg.Count; i++)
                {
                    if (!afectarSaldoxPagoDevuelto(lstPg[i], moduloOrigen, "Cancelación de PAGO " + lstPg[i].idPago))
                    {
                        satisfactorio = false;
                        msgRespuesta = "No se pudo afectar saldo masivo de pago " + lstPg[i].idPago;
                        return false;
                    }
                }
            }
            return true;
        }

        public bool consultarPagoMasivo(string seriePagoMasivo, string idPagoMasivo, DataTable dtPagoMasivo)
        {
            // An empty id is rejected before the query. In that case the caller's table is left as
            // it was.
            if (idPagoMasivo == "")
            {
                msgRespuesta = "No se pudo consultar Pago Masivo. Id vacío.";
                return false;
            }
            try
            {
                string sql = "select * from tblPagosMasivos where idPagoMasivo = " + idPagoMasivo + " and serie like '" + seriePagoMasivo + "'";
                // The caller's table is emptied before the query, so after a miss or an exception
                // it stays empty.
                dtPagoMasivo.Clear();
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
                {
                    if (reader.HasRows)
                    {
                        dtPagoMasivo.Load(reader);
                        return true;
                    }
                }
                msgRespuesta = "No se encuentra id Pago Masivo " + seriePagoMasivo + idPagoMasivo;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al consultar pago masivo." + ex.Message;
            }
            return false;
        }



        public bool cancelarPagoMasivoVenta(mdlPago pg, string moduloOrigen) 
        {
            try
            {
                // The update starts with cancelado and ucancela. The WHERE clause is added only
                // after the batch balances are reversed, because reversal skips rows that are
                // already cancelled.
                string sql = "update pagos_ventas set cancelado = 1, ucancela = " + pg.idUsuarioAlta;

                //Afectar saldo por cada documento a pago, para esto primero se debe de consultar los documentos que tenga a pago masivo.
                if (!afectarSaldoxPagoMasivoDevuelto(pg.idPagoMasivo, moduloOrigen))
                {
                    return false;
                }

                // Every row of the batch with the matching payment serie is flagged. The reversal
                // above loaded the batch by idpagomasivo alone, without a serie.
                sql = sql + " where IDPAGOMASIVO = " + pg.idPagoMasivo + " and serie like '" + pg.seriePago + "'";

                if (clsConexion.EjecutarComando(sql, true))
                {
                    msgRespuesta = "Se ha cancelado Pago Masivo " + pg.seriePago + pg.idPagoMasivo + ", queda pendiente timbrar cancelación.";
                    satisfactorio = true;
                    return true;
                }
                else
                {
                    msgRespuesta = "No se pudo cambiar el estatus de el pago masivo " + pg.seriePago + pg.idPagoMasivo + ".\r\n\r\n" + sql;
                }
            }
            catch
            {
                msgRespuesta = "Error al guardar cancelacion de pago masivo " + pg.seriePago + pg.idPagoMasivo;
            }
            satisfactorio = false;
            return false;
        }

        public bool guardarTimbradoCancelacionPago(mdlPago pg, string moduloOrigen)
        {
            try
            {
                // The SAT cancellation seal must be present; an empty one stops the method before
                // anything is written. A null seal does not equal "" and passes this check.
                if (pg.SelloCancelacionSAT == "")
                {
                    satisfactorio = false;
                    msgRespuesta = "No tiene sello de cancelación SAT.";
                    return false;
                }
                // One row is flagged both cancelled and stamp-cancelled. The reason, the
                // substitution folio, the seal and its date are stored as text taken from pg.
                string sql = "update pagos_ventas set timbradoCancelado = 1, motivoCancelacion = '" + pg.motivoCancelacion + "', folioSustitucionCancelacion = '" + pg.folioSustitucionCancelacion + "', cancelado = 1, sellocancelacionsat = '" + pg.SelloCancelacionSAT + "', fcancelacionsat = '" + pg.fCancelacionSAT + "', ucancela = " + pg.idUsuarioAlta;
                sql = sql + " where ID = " + pg.idPago + " and serie like '" + pg.seriePago + "'";

                if (clsConexion.EjecutarComando(sql, true))
                {
                    msgRespuesta = "Se ha cancelado Pago correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.";

                    // The balance is reversed after the status update. When pg arrives already
                    // cancelled, the reversal is skipped. A failed reversal only extends the
                    // message: the method still reports success.
                    if (!afectarSaldoxPagoDevuelto(pg, moduloOrigen, "Cancelación de PAGO " + pg.idPago))
                    {
                        msgRespuesta = msgRespuesta + " >>> No se pudo afectar saldos.";
                    }

                    satisfactorio = true;
                    return true;
                }
                else
                {
                    msgRespuesta = "No se pudo cambiar el estatus de el pago.\r\n\r\n" + sql;
                }
            }
            catch
            {
                msgRespuesta = "Error al guardar cancelacion de pago";
            }
            satisfactorio = false;
            return false;
        }

        public bool guardarTimbradoCancelacionPagoMasivo(mdlPago pg, string moduloOrigen)
        {
            try
            {
                if (pg.SelloCancelacionSAT == "")
                {
                    satisfactorio = false;
                    msgRespuesta = "No tiene sello de cancelación SAT.";
                    return false;
                }

                //Afecto los saldos por cada docto y cancelo el o los pagos del masivo
                if (!cancelarPagoMasivoVenta(pg, moduloOrigen))
                {
                    // cancelarPagoMasivoVenta has already reversed balances and flagged the rows.
                    // Its message is overwritten below, and its failure ends this method before
                    // the seal is saved.
                    return false;
                }

                // Unlike the single-payment version, this update does not store a cancellation
                // reason or substitution folio. It applies to every row of the batch with the
                // matching serie.
                string sql = "update pagos_ventas set timbradoCancelado = 1, cancelado = 1, sellocancelacionsat = '" + pg.SelloCancelacionSAT + "', fcancelacionsat = '" + pg.fCancelacionSAT + "', ucancela = " + pg.idUsuarioAlta;
                sql = sql + " where IDPAGOMASIVO = " + pg.idPagoMasivo + " and serie like '" + pg.seriePago + "'";

                if (clsConexion.EjecutarComando(sql, true))
                {
                    msgRespuesta = "Se ha cancelado Pago correctamente.\r\nEs probable que se requiera 24 a 48 horas para actualizar servidores.";
                    satisfactorio = true;
                    return true;
                }
                else
                {
                    msgRespuesta = "No se pudo cambiar el estatus de el pago masivo.\r\n\r\n" + sql;
                }
            }
            catch
            { msgRespuesta = "Error al guardar cancelacion de pago masivo."; }
            satisfactorio = false;
            return false;
        }



        public bool cancelarPgVentaTerminal(string elIdPago, string elFolio, string elModulo, string elIdUsuario)
        {
            // These assignments are replaced at once by the loaded payment, or by null when the
            // folio is empty or no row matches.
            mdlPago PgPagar = new mdlPago();
            PgPagar.idPago = elIdPago;
            PgPagar.idUsuarioAlta = elIdUsuario;

            //Cargo pago
            PgPagar = cargarPagoVentaFolio(elIdPago, elFolio);
            // satisfactorio is set by the loader, and a null result always comes with false here.
            // So this check also guards the dereferences that follow.
            if (!satisfactorio)
            {
                //No se pudo cargar. Error
                return false;
            }
            // The loader fills idUsuarioAlta with the employee who registered the payment. It is
            // replaced with the canceller so that ucancela and the history record the right user.
            PgPagar.idUsuarioAlta = elIdUsuario;
            //Reviso si no viene cancelado de la caja, por alguna falla al aplicar pago en terminal.
            if (PgPagar.cancelado)
            {
                // A payment already cancelled, for example by the register after a terminal
                // failure, is reported as false here. The string overload of cancelarPagoVenta
                // treats the same case as success.
                msgRespuesta = "Ya estaba cancelado pago " + PgPagar.seriePago + PgPagar.idPago;
                //No continuar.
                return false;
            }

            if (!cancelarPagoVenta(PgPagar, elModulo))
            {
                return false;
            }

            msgRespuesta = "Se ha cancelado pago " + PgPagar.seriePago + PgPagar.idPago;
            return true;
        }

        //Cancelar un pago de venta
        public bool cancelarPagoVenta(mdlPago pg, string elModuloOrigen)
        {
            // The balance is reversed before the row is flagged. If the flag update then fails,
            // the reversal and its history remain while the row still reads as active.
            string elIdPago = pg.idPago;
            try
            {
                string sql = "update pagos_ventas set cancelado = 1, ucancela = " + pg.idUsuarioAlta;

                if (!afectarSaldoxPagoDevuelto(pg, elModuloOrigen, "Cancelación de PAGO " + pg.idPago))
                {
                    return false;
                }

                sql = sql + " where ID = " + elIdPago + " and serie like '" + pg.seriePago + "'";

                // The stamped cancellation is still pending. guardarTimbradoCancelacionPago later
                // records the SAT seal for the same row.
                if (clsConexion.EjecutarComando(sql, true))
                {
                    msgRespuesta = "Se ha cancelado Pago " + pg.seriePago + elIdPago + ", queda pendiente timbrar cancelación.";
                    satisfactorio = true;
                    return true;
                }
                else
                {
                    msgRespuesta = "No se pudo cambiar el estatus de el pago " + pg.seriePago + elIdPago + ".\r\n\r\n" + sql;
                }
            }
            catch
            {
                msgRespuesta = "Error al guardar cancelacion de pago " + pg.seriePago + elIdPago;
            }
            satisfactorio = false;
            return false;
        }

        public bool cancelarPagoVenta(string idPago, string seriePago, string elModuloOrigen)
        {
            mdlPago PgPagar = cargarPagoVenta(seriePago, idPago);
            // The cancelling user is the current session user from clsGlobales, not a parameter. A
            // missing payment makes cargarPagoVenta return null, and this assignment then throws.
            PgPagar.idUsuarioAlta = clsGlobales.Current.s_Usuario.idUsuario.ToString();

            //si ya viene cancelado salir de aquí.
            if (PgPagar.cancelado)
            {
                // Already cancelled counts as success, so repeated calls are harmless.
                return true;
            }

            return cancelarPagoVenta(PgPagar, elModuloOrigen);
        }

        public bool eliminarPagoCompra(string elIdPago, string elIdUsuario)
        {

            //Datos del pago
            clsPago Pg = new clsPago();
            // The load runs on a separate instance. Its not-found message stays on Pg, so this
            // instance returns false with msgRespuesta unchanged.
            mdlPago PgPagar = Pg.cargarPagoCompra(elIdPago);

            if (!Pg.satisfactorio)
            {
                return false;
            }

            // The purchase total is reduced by the loaded amount before the row is deleted. A
            // failure here stops the method with nothing deleted.
            if (!clsConexion.EjecutarComando("UPDATE COMPRAS SET TOTALPAGADO = TOTALPAGADO - " + PgPagar.montoTotalDocto.ToString() + " WHERE ID = " + PgPagar.idCompra, false))
            {
                msgRespuesta = "No se pudo afectar saldo de documento. " + PgPagar.idCompra;
                return false;
            }

            clsHistSaldoProveedor HSP = new clsHistSaldoProveedor();
            // The supplier history uses enumTipoOperacionSP.SUMAR. Unlike the customer entries,
            // its concept does not include the payment id.
            HSP.Insertar_HIST_saldo_Proveedor(elIdUsuario, PgPagar.montoTotalDocto, "Eliminación de PAGO " + PgPagar.formaPago.nombreFormaPago + ".", enumTipoOperacionSP.SUMAR, PgPagar.idIngerente, PgPagar.idCompra, PgPagar.monedaDocto);

            // If this delete fails after the total and history were already changed, the method
            // returns false and those changes remain.
            if (clsConexion.EjecutarComando("delete from pagos_Compras where id = " + elIdPago, true))
            {
                msgRespuesta = "Se ha eliminado pago " + elIdPago + " satisfactoriamente.";
                return true;
            }
            return false;
        }

        public bool eliminarPagoCotizacion(string laSerie, string elIdPago, string elIdUsuario)
        {
            //Datos del pago
            clsPago Pg = new clsPago();
            // Quotation payments live in pagos_ventas, so they load through cargarPagoVenta. Its
            // result is null when not found, but satisfactorio is checked before any use.
            mdlPago PgPagar = Pg.cargarPagoVenta(laSerie, elIdPago);

            if (!Pg.satisfactorio)
            {
                return false;
            }

            // This path does not check cancelado. A cancelled quotation payment is still
            // subtracted from COTIZACIONES when it is deleted.
            if (!clsConexion.EjecutarComando("UPDATE COTIZACIONES SET TOTALPAGADO = TOTALPAGADO - " + PgPagar.montoTotalDocto.ToString() + " WHERE ID = " + PgPagar.idCotizacion, false))
            {
                msgRespuesta = "No se pudo afectar saldo de documento. " + PgPagar.idCotizacion;
                return false;
            }

            clsHistSaldoCliente HSC = new clsHistSaldoCliente();
            HSC.Insertar_HIST_saldo_cliente(elIdUsuario, PgPagar.montoTotalDocto, "Eliminación de PAGO " + PgPagar.formaPago.nombreFormaPago + ". " + PgPagar.idPago, "A", PgPagar.idIngerente, PgPagar.idCotizacion, "", PgPagar.monedaDocto, clsGlobales.Current.N_Cotizaciones);


            // As in eliminarPagoVenta, rows with an empty or NULL serie also match.
            if (clsConexion.EjecutarComando("delete from pagos_ventas where id = " + elIdPago + " and (serie like '" + laSerie + "' OR SERIE  = '' OR SERIE IS NULL)", true))
            {
                msgRespuesta = "Se ha eliminado pago " + laSerie + elIdPago + " satisfactoriamente.";
                return true;
            }
            return false;
        }

        public string crearPagoMasivo(string serie, string monto, string moneda)
        {

            // Drawing the id advances the opnvta counter even if the existence check below then
            // refuses it.
            string nuevoID = obtenerNuevoIdPagoMasivoVenta();

            // A batch with the same id and serie already in tblPagosMasivos returns "0". Callers
            // use "0" as the failure value for every path here.
            if (existePagoMasivo(nuevoID, serie))
            {
                msgRespuesta = "Ya existe pago masivo " + serie + nuevoID;
                return "0";
            }

            //Crear
            string sql = "insert into tblpagosMasivos (idPagoMasivo, serie, Total, moneda, fAlta, eliminado) values('" + nuevoID + "','" + serie + "','" + Decimal.Parse(monto, System.Globalization.NumberStyles.Currency) + "','" + moneda;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // The creation time uses the same engine split as payment dates: #MM/dd/yyyy# for
                // Access, day-first text with style 103 for the other engine.
                sql = sql + "', #" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "#" + " , 0)";
            }
            else
            {

                sql = sql + "', convert(datetime,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "',103), 0)";
            }
            if (clsConexion.EjecutarComando(sql, false))
            {
                return nuevoID;
            }
            else
            {
                msgRespuesta = "No se pudo crear pago masivo. " + serie + nuevoID;
                return "0";
            }
        }

        public DataTable cargarPagosFactura(string laSerie, string elId)
        {
            limpiarRespuesta();
            // Returns the invoice's payments in installment order. On a query exception it returns
            // null and puts the exception text in msgRespuesta.
            string sql = "select * from pagos_ventas where idFactura = " + elId + " and serieFactura like '" + laSerie + "' ORDER BY numParcialidad";
            try
            {
                return clsConexion.GetData(sql);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
                return null;
            }
        }

        public DataTable cargarPagosVenta(string elId)
        {
            limpiarRespuesta();
            // A sale's payments are matched by idVenta only, with no serie, and come back in
            // installment order.
            string sql = "select * from pagos_ventas where idVenta = " + elId + " ORDER BY numParcialidad";
            try
            {
                return clsConexion.GetData(sql);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
                return null;
            }
        }

        public DataTable cargarPagosCotizacion(string elId)
        {
            limpiarRespuesta();
            // Quotation payments are ordered by payment id rather than installment number.
            string sql = "select * from pagos_ventas where idCotizacion = " + elId + " ORDER BY ID";
            try
            {
                return clsConexion.GetData(sql);
            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
                return null;
            }
        }

        private void limpiarRespuesta()
        {
            // satisfactorio is not touched here, so a true left by an earlier call remains.
            msgRespuesta = "";
            codigoRespuesta = "";
        }

        private static string textoSQL(string s)
        {
            // Null becomes an empty string and each single quote is doubled, so a''b comes from
            // a'b. The result is meant to sit inside a quoted SQL literal.
            return (s ?? "").Replace("'", "''");
        }

        public DataTableReader consultarPago(string serie, string id)
        {
            string sql = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            // The caller receives an open reader and must dispose it.
            return new DataTableReader(clsConexion.GetData2(sql));
        }

        public mdlPago cargarPagoVentaFolio(string elIdPago, string folioElectronico)
        {
            //Datos del pago
            if (folioElectronico == "")
            {
                // An empty folio is rejected before querying and null is returned. Only the folio
                // is escaped; the id is concatenated as given.
                msgRespuesta = "Introduzca folio e intente de nuevo.";
                satisfactorio = false;
                return null;
            }

            string sql = "select * from pagos_ventas where folioElectronico = '" + textoSQL(folioElectronico) + "' and id = " + elIdPago;
            return cargarPagoVentaSQL(sql);
        }

        public mdlPago cargarPagoVenta(string laSeriePago, string elIdPago)
        {
            //Datos del pago
            string sql = "select * from pagos_ventas where id = " + elIdPago + " and (serie like '" + laSeriePago + "' OR SERIE = '' OR SERIE IS NULL)";
            // Matches the given serie, or rows whose serie is empty or NULL, so payments saved
            // without a serie are found by id alone.
            return cargarPagoVentaSQL(sql);
        }

        public List<mdlPago> cargarPagosPagoMasivo(string idPagoMasivo)
        {
            List<mdlPago> lstPg = new List<mdlPago>();
            //Datos del pago
            string sql = "select * from pagos_ventas where idpagomasivo = " + idPagoMasivo + " order by numParcialidad";
            // Each row becomes a fresh mdlPago, reset with limpiar first. An empty result gives an
            // empty list, not null.
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    mdlPago pg = new mdlPago();
                    limpiar(pg);

                    try
                    {
                        // Ids are padded to five digits, so 42 becomes "00042". A NULL or
                        // non-numeric column throws in Convert.ToInt32, and the empty catch leaves
                        // the "" that limpiar set.
                        pg.idIngerente = string.Format("{0:00000}", Convert.ToInt32(reader["idCliente"]));
                    }
                    catch
                    {

                    }

                    try
                    {
                        pg.idVenta = string.Format("{0:00000}", Convert.ToInt32(reader["idVenta"]));
                    }
                    catch (Exception)
                    {
                    }
                    
                    pg.serieFactura = reader["serieFactura"].ToString();
                    try
                    {
                        pg.idFactura = string.Format("{0:00000}", Convert.ToInt32(reader["idFactura"]));
                    }
                    catch (Exception)
                    {
                    }
                    pg.idCotizacion = clsUtilerias.esNulo(reader["idCotizacion"].ToString(), "0");
                    pg.formaPago.nombreFormaPago = reader["tipo_pago"].ToString();
                    try
                    {
                        // When montoADocto does not convert, for example because it is NULL and
                        // becomes "", cantidad is used instead. cantidad and importe themselves
                        // are not guarded.
                        pg.montoTotalDocto = Convert.ToDecimal(reader["montoADocto"].ToString());
                    }
                    catch
                    {
                        pg.montoTotalDocto = Convert.ToDecimal(reader["cantidad"].ToString());
                    }
                    pg.monedaDocto = reader["monedadocumento"].ToString();
                    pg.montoTotalMoneda1 = Convert.ToDecimal(reader["cantidad"].ToString());
                    pg.montoTotalPago = Convert.ToDecimal(reader["importe"].ToString());
                    try
                    {
                        // Unlike cargarPagoVentaSQL, this reader fills parcialidad and
                        // lugarExpedicion. It does not read idEmpleadoA, so idUsuarioAlta stays
                        // "0".
                        pg.parcialidad = Convert.ToInt32(reader["numParcialidad"].ToString());
                    }
                    catch (Exception)
                    {
                    }
                    pg.monedaPago = reader["moneda"].ToString();
                    pg.idPago = reader["id"].ToString();
                    pg.seriePago = reader["serie"].ToString();
                    pg.fCancelacionSAT = reader["fCancelacionSAT"].ToString();
                    pg.SelloCancelacionSAT = reader["SelloCancelacionSAT"].ToString();

                    // A flag counts as set only when its text is exactly "True", which is what a
                    // boolean column's ToString gives. Any other value, including NULL, reads as
                    // false.
                    if (reader["Timbrado"].ToString() == "True")
                    {
                        pg.timbrado = true;
                    }
                    else
                    {
                        pg.timbrado = false;
                    }
                    if (reader["TimbradoCancelado"].ToString() == "True")
                    {
                        pg.timbradoCancelado = true;
                    }
                    else
                    {
                        pg.timbradoCancelado = false;
                    }

                    if (reader["CANCELADO"].ToString() == "True")
                    {
                        pg.cancelado = true;
                    }
                    else
                    {
                        pg.cancelado = false;
                    }

                    // A row belongs to a batch only if idpagomasivo is numeric and greater than 0.
                    // A 0 still copies "0" into idPagoMasivo but leaves masivo false.
                    if (clsUtilerias.esNumerico(reader["idpagomasivo"].ToString()))
                    {
                        pg.idPagoMasivo = reader["idpagomasivo"].ToString();
                        if (Convert.ToDecimal(reader["idpagomasivo"]) > 0)
                            pg.masivo = true;
                        else
                            pg.masivo = false;
                    }
                    else
                    {
                        pg.masivo = false;
                    }


                    pg.lugarExpedicion = reader["lugarExp"].ToString();
                    lstPg.Add(pg);
                }
            }
            return lstPg;
        }

        private mdlPago cargarPagoVentaSQL(string sql)
        {
            mdlPago pg = new mdlPago();
            limpiar(pg);
            // Only the first row is used: the loop returns on its first pass. When several rows
            // match, the rest are ignored.
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    try
                    {
                        pg.idIngerente = string.Format("{0:00000}", Convert.ToInt32(reader["idCliente"]));
                    }
                    catch
                    {

                    }
                        
                    try
                    {
                        pg.idVenta = string.Format("{0:00000}", Convert.ToInt32(reader["idVenta"]));
                    }
                    catch
                    {

                    }
                    
                    pg.serieFactura = reader["serieFactura"].ToString();
                    try
                    {
                        pg.idFactura = string.Format("{0:00000}", Convert.ToInt32(reader["idFactura"]));
                    }
                    catch
                    {

                    }
                    
                    // idCotizacion falls back to "0" through esNulo. The other ids keep "" when
                    // their conversion fails.
                    pg.idCotizacion = clsUtilerias.esNulo(reader["idCotizacion"].ToString(), "0");
                    pg.formaPago.nombreFormaPago = reader["tipo_pago"].ToString();
                    try
                    {
                        pg.montoTotalDocto = Convert.ToDecimal(reader["montoADocto"].ToString());
                    }
                    catch
                    {
                        pg.montoTotalDocto = Convert.ToDecimal(reader["cantidad"].ToString());
                    }
                    pg.monedaDocto = reader["monedadocumento"].ToString();
                    pg.montoTotalMoneda1 = Convert.ToDecimal(reader["cantidad"].ToString());
                    pg.montoTotalPago = Convert.ToDecimal(reader["importe"].ToString());
                    pg.monedaPago = reader["moneda"].ToString();
                    pg.idPago = reader["id"].ToString();
                    pg.seriePago = reader["serie"].ToString();
                    pg.fCancelacionSAT = reader["fCancelacionSAT"].ToString();
                    pg.SelloCancelacionSAT = reader["SelloCancelacionSAT"].ToString();

                    if (reader["Timbrado"].ToString() == "True")
                    {
                        pg.timbrado = true;
                    }
                    else
                    {
                        pg.timbrado = false;
                    }
                    if (reader["TimbradoCancelado"].ToString() == "True")
                    {
                        pg.timbradoCancelado = true;
                    }
                    else
                    {
                        pg.timbradoCancelado = false;
                    }

                    if (reader["CANCELADO"].ToString() == "True")
                    {
                        pg.cancelado = true;
                    }
                    else
                    {
                        pg.cancelado = false;
                    }

                    if (clsUtilerias.esNumerico(reader["idpagomasivo"].ToString()))
                    {
                        pg.idPagoMasivo = reader["idpagomasivo"].ToString();
                        if (Convert.ToDecimal(reader["idpagomasivo"]) > 0)
                            pg.masivo = true;
                        else
                            pg.masivo = false;
                    }
                    else
                    {
                        pg.masivo = false;
                    }

                    // The registering employee is stored in idUsuarioAlta. Callers that cancel
                    // overwrite it with the cancelling user before using it.
                    pg.idUsuarioAlta = reader["idEmpleadoA"].ToString();

                    msgRespuesta = "Se ha cargado pago satisfactoriamente.";
                    satisfactorio = true;
                    return pg;
                }
            }

            // No match returns null with satisfactorio false. Callers must check one of them
            // before touching the result.
            msgRespuesta = "No se ha encontrado pago";
            satisfactorio = false;
            return null;
        }

        private mdlPago cargarPagoCompra(string elIdPago)
        {
            mdlPago pg = new mdlPago();
            limpiar(pg);

            //Datos del pago
            string sql = "select * from pagos_Compras where id = " + elIdPago;
            // Supplier payments have no serie and are matched by id alone.
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    // idProveedor and idCompra are not guarded. A NULL there throws out of the
                    // method instead of being skipped.
                    pg.idIngerente = string.Format("{0:00000}", Convert.ToInt32(reader["idProveedor"]));
                    pg.idCompra = string.Format("{0:00000}", Convert.ToInt32(reader["idCompra"]));


                    pg.formaPago.nombreFormaPago = reader["tipo_pago"].ToString();
                    try
                    {
                        // cantidad is tried first, with importe as the fallback. The same moneda
                        // column fills both the document and the payment currency.
                        pg.montoTotalDocto = Convert.ToDecimal(reader["cantidad"].ToString());
                    }
                    catch
                    {
                        pg.montoTotalDocto = Convert.ToDecimal(reader["importe"].ToString());
                    }
                    pg.monedaDocto = reader["moneda"].ToString();
                    pg.montoTotalMoneda1 = Convert.ToDecimal(reader["cantidad"].ToString());
                    pg.montoTotalPago = Convert.ToDecimal(reader["importe"].ToString());
                    pg.monedaPago = reader["moneda"].ToString();
                    pg.idPago = elIdPago;

                    satisfactorio = true;
                    return pg;
                }
            }
            msgRespuesta = "No se ha encontrado pago " + elIdPago;
            satisfactorio = false;
            // Unlike cargarPagoVentaSQL, a miss returns the cleared object rather than null.
            // Callers rely on satisfactorio instead.
            return pg;
        }

        public void limpiar(mdlPago fp)
        {
            // formaPago, cuentaOrigen.banco and cuentaDestino.banco are dereferenced, so they must
            // already exist on the instance passed in.
            fp.idPago = "";
            fp.parcialidad = 0;
            fp.seriePago = "";
            fp.serieFactura = "";
            fp.idFactura = "";
            fp.idVenta = "";
            fp.idIngerente = "";
            fp.nombreIngerente = "";

            fp.lugarExpedicion = "";
            fp.fechaExpedicion = "";
            fp.horaExpedicion = "";

            fp.referencia = "";
            fp.formaPago.nombreFormaPago = "";

            fp.tipoCambio = 0;
            fp.cuentaOrigen.banco.nombreBanco = "";
            fp.cuentaOrigen.banco.RFC = "";
            fp.cuentaOrigen.numeroCuenta = "";
            fp.cuentaDestino.banco.nombreBanco = "";
            fp.cuentaDestino.banco.RFC = "";
            fp.cuentaDestino.numeroCuenta = "";

            fp.montoTotalMoneda1 = 0;
            fp.montoTotalPago = 0;
            //Moneda seleccionada de pago, puede ser diferente a la del documento origen.
            fp.monedaPago = "";

            fp.montoTotalDocto = 0;
            //Moneda del documento origen.
            fp.monedaDocto = "";

            fp.timbrado = false;
            fp.timbradoCancelado = false;
            fp.masivo = false;
            fp.idPagoMasivo = "";
            fp.fCancelacionSAT = "";
            fp.SelloCancelacionSAT = "";
            // idUsuarioAlta defaults to "0", not "". Any SQL that concatenates it unquoted still
            // gets a number.
            fp.idUsuarioAlta = "0";

            // The reset also clears this instance's message and code. That is why the loaders set
            // msgRespuesta only after calling limpiar.
            limpiarRespuesta();
        }

        public bool esTimbrado(mdlPago pg)
        {
            // For a batch payment, pg.idPago is compared against idpagoMasivo, so it must hold the
            // batch id rather than a row id.
            string campo = "id";
            if (pg.masivo)
                campo = "idpagoMasivo";

            string sql = "select timbrado from pagos_ventas where " + campo + " = " + pg.idPago + " and serie like '" + pg.seriePago + "'";
            try
            {
                using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
                {
                    // One stamped row is enough to return true. No rows, no stamp or a query
                    // exception all return false, and an exception also sets msgRespuesta.
                    while (reader.Read())
                    {
                        if (reader["timbrado"].ToString() == "True")
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msgRespuesta = "Al intentar revisar si el pago es timbrado." + campo + ". " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Cambia los datos de un pago sin timbrar (o de todos los de un pago masivo, con idPago como
        /// id masivo). Montos y saldos no cambian.
        /// </summary>
        public bool actualizarDatosPago(mdlPago pg)
        {
            string campo = "id";
            if (pg.masivo)
                campo = "idpagoMasivo";

            // The expedition date and time are joined with a space and must match "dd/MM/yyyy
            // HH:mm:ss". Otherwise ParseExact throws before any update.
            DateTime fecha = DateTime.ParseExact(pg.fechaExpedicion + " " + pg.horaExpedicion, "dd/MM/yyyy HH:mm:ss", null);
            // OleDb binds ? placeholders by position, not by name. The parameter list below must
            // stay in the same order as the placeholders.
            string sql = "update pagos_ventas set tipo_pago = ?, referencia = ?, fecha_dep_cheq = ?, ctaOrigen = ?, bancoOrigen = ?, RFCEmisorCtaOrd = ?, num_cuenta = ?, banco = ?, RFCEmisorCtaBen = ? where " + campo + " = ? and serie like ?";
            List<OleDbParameter> parametros = new List<OleDbParameter>
            {
                new OleDbParameter("@tipo_pago", pg.formaPago.nombreFormaPago),
                new OleDbParameter("@referencia", pg.referencia),
                new OleDbParameter("@fecha", fecha),
                new OleDbParameter("@ctaOrigen", pg.cuentaOrigen.numeroCuenta),
                new OleDbParameter("@bancoOrigen", pg.cuentaOrigen.banco.nombreBanco),
                new OleDbParameter("@RFCEmisorCtaOrd", pg.cuentaOrigen.banco.RFC),
                new OleDbParameter("@num_cuenta", pg.cuentaDestino.numeroCuenta),
                new OleDbParameter("@banco", pg.cuentaDestino.banco.nombreBanco),
                new OleDbParameter("@RFCEmisorCtaBen", pg.cuentaDestino.banco.RFC),
                new OleDbParameter("@id", Convert.ToInt32(pg.idPago)),
                new OleDbParameter("@serie", pg.seriePago)
            };
            // Unlike the other updates in this class, the values travel as parameters. This lets
            // the DateTime and the text fields go through without manual quoting.
            if (clsConexion.EjecutarComando(sql, parametros))
            {
                msgRespuesta = "Se ha guardado pago " + pg.seriePago + pg.idPago + " satisfactoriamente.";
                return true;
            }

            msgRespuesta = "No se pudo guardar pago " + pg.seriePago + pg.idPago + ".";
            return false;
        }

        /// <summary>
        /// Payments charged on the bank terminal (those with its folio), the newest first.
        /// </summary>
        public DataTable cargarPagosTerminal()
        {
            // In SQL, <> '' is not true for NULL, so rows whose folioElectronico is NULL are left
            // out along with empty ones.
            return clsConexion.GetData("select id, serie, idVenta, tipo_pago, importe, moneda, fecha_dep_cheq, idSolicitudElectronico, folioElectronico, pagoTerminalAceptado, cancelado from pagos_ventas where folioElectronico <> '' order by id desc");
        }

        public bool guardarResultadosTerminal(string seriePago, string idPago, string idSolicitud, string folioElectronico)
        {
            // This writes the column idSolicitud, while the insert methods fill
            // idSolicitudElectronico. Only folioElectronico is shared between them.
            if (clsConexion.EjecutarComando("update pagos_ventas set idSolicitud = '" + idSolicitud + "', folioElectronico = '" + folioElectronico + "' where (id = " + idPago + ") and (serie like '" + seriePago + "')", true))
            {
                msgRespuesta = "Se ha guardado terminal de pago " + seriePago + idPago + " satisfactoriamente.";
                return true;
            }

            msgRespuesta = "No se pudo guardar terminal de pago " + seriePago + idPago + ".";
            return false;
        }

        //Obtiene el id nuevo
        public string obtenerNuevoIdPagoVenta()
        {
            // Reads the counter, adds one, writes it back and returns the new value. For example,
            // a stored 41 gives 42. With no opnvta row the result is 1; with several rows the last
            // one read wins.
            string sql = "select idPagos from opnvta";
            int nuevoID = 1;
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
            {
                while (reader.Read())
                {
                    nuevoID = Convert.ToInt32(clsUtilerias.esNulo(reader["idPagos"].ToString(), "0")) + 1;
                }
            }
            // The result of writing the counter back is not checked, so the id is returned even if
            // the counter did not advance.
            clsConexion.EjecutarComando("update opnvta set idpagos = " + nuevoID.ToString(), false);

            return nuevoID.ToString();
        }

        //Obtiene el id nuevo
        public string obtenerNuevoIdPagoMasivoVenta()
        {
            // Uses the same read, increment and write-back scheme as obtenerNuevoIdPagoVenta, but
            // on the idPagoMasivo counter and through GetData3.
            string sql = "select idPagoMasivo from opnvta";
            int nuevoID = 1;
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    nuevoID = Convert.ToInt32(clsUtilerias.esNulo(reader["idPagoMasivo"].ToString(), "0")) + 1;
                }
            }
            clsConexion.EjecutarComando("update opnvta set idPagoMasivo = " + nuevoID.ToString(), false);

            return nuevoID.ToString();
        }

        public string obtenerIdVenta(string seriePago, string idPago)
        {
            // Returns the idVenta of the first matching payment, or an empty string when none
            // matches.
            string sql = "select idventa from pagos_ventas where id = " + idPago + " and serie like '" + seriePago + "'";
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
            {
                while (reader.Read())
                {
                    return reader["idVenta"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Both out values are always assigned: from the first matching row on success, or as empty
        /// strings together with a false return.
        /// </summary>
        public bool obtenerIdFactura(string seriePago, string idPago, out string serieFactura, out string idFactura)
        {
            string sql = "select idFactura, serieFactura from pagos_ventas where id = " + idPago + " and serie like '" + seriePago + "'";
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
            {
                while (reader.Read())
                {
                    idFactura = reader["idFactura"].ToString();
                    serieFactura = reader["serieFactura"].ToString();
                    return true;
                }
            }
            idFactura = "";
            serieFactura = "";
            return false;
        }

        private bool existePagoMasivo(string id, string serie)
        {
            // Reports whether any batch row exists with this id and serie; the first row read is
            // enough.
            string sql = "select idPagoMasivo from tblPagosMasivos where idPagoMasivo = " + id + " and serie like '" + serie + "'";
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    return true;
                }
            }
            return false;
        }

        public int obtenerNumParcialidadPagoVenta(string elIdVenta)
        {
            // count(*) includes cancelled payments. A sale with three stored payments gives
            // installment 4, and with none it gives 1.
            string sql = "SELECT count(*) as cuenta from pagos_ventas where idventa = " + elIdVenta;
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData3(sql)))
            {
                while (reader.Read())
                {
                    return Convert.ToInt32(clsUtilerias.esNulo(reader["cuenta"].ToString(), "0")) + 1;
                }
            }
            return 1;
        }

        public int obtenerNumParcialidadPagoCotizacion(string elIdCotizacion)
        {
            // Counts quotation payments the same way. The trailing return 1 is reached only if the
            // count query yields no row.
            string sql = "SELECT count(*) as cuenta from pagos_ventas where idCotizacion = " + elIdCotizacion;
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
            {
                while (reader.Read())
                {
                    return Convert.ToInt32(clsUtilerias.esNulo(reader["cuenta"].ToString(), "0")) + 1;
                }
            }
            return 1;
        }

        public int obtenerNumParcialidadPagoFactura(string laSerie, string elIdFactura)
        {
            // Counts invoice payments by serie and id. For a new invoice with no payments, count 0
            // plus one gives installment 1.
            string sql = "SELECT count(*) as cuenta from pagos_ventas where idFactura = " + elIdFactura + " and serieFactura like '" + laSerie + "'";
            using (DataTableReader reader = new DataTableReader(clsConexion.GetData(sql)))
            {
                while (reader.Read())
                {
                    return Convert.ToInt32(clsUtilerias.esNulo(reader["cuenta"].ToString(), "0")) + 1;
                }
            }
            return 1;
        }
    }
}

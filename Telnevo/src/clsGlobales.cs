/*
 * Holds application-wide static state: company data, document labels, tax rates, currency and
 * number masks, and the header and detail of the document being consulted. Obtener_InfoEmpresa
 * loads most of these fields from the first row of table otros, so their initial values only apply
 * until it succeeds. Obtener_Id reads and advances counters in the single-row tables opnvta and
 * opncompra. ConsultarDocumento loads a document header into rdDocumento and hands off to
 * ConsultarDetalleDocumento, which reads that header plus Argumentos[3] to fill dtDetalle and the
 * totals, or dtFactura for payments. Argumentos must therefore hold at least four items before
 * either consultation runs.
 */
namespace Telnevo
{
    using Telnevo.Conexiones;
    using Telnevo.Facturas;
    using Telnevo.Pagos;
    using Telnevo.Usuario;
    using Telnevo.Utilerias;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;

    public class clsGlobales
    {
        public static clsUsuario s_Usuario = new clsUsuario();
        public static clsCitasBiblicas citaBiblica = new clsCitasBiblicas();
        public static string MiEmpresa = "";
        public static string MiRFC = "";
        public static string MiCalleCol = "";
        public static string MiColonia = "";
        public static string MiCiudad = "";
        public static string MiEstado = "";
        public static string MiPais = "";
        public static string MiCodigoP = "";
        public static string MiContacto = "";
        public static string MiCorreo = "";
        public static string MiTelefono = "";
        public static string miLugarExp = "";
        public static string MiReferencia = "";
        public static string rutaMiLogotipo = "";
        public static string rutaMarca = "";
        public static string RutaArchivos;
        public static string RutaOpciones;
        public static string rutaAplicacion;
        public static string N_Cotizacion = "Cotización";
        public static string N_Venta = "Venta";
        public static string N_Ventas = "Ventas";
        public static string N_Cotizaciones = "Cotizaciones";
        public static string N_Cliente = "Cliente";
        public static string N_Clientes = "Clientes";
        public static string n_Proveedor = "Proveedor";
        public static string N_Articulo = "Artículo";
        public static string[] Argumentos;
        public static string N_IVA1 = "IVA";
        public static string N_IVA2 = "IEPS";
        public static string N_Moneda1;
        public static string N_Moneda2;
        public static string N_abreviaMoneda1;
        public static string N_abreviaMoneda2;
        /// <summary>
        /// Both rates are set together from columns iva and iva2; a failed conversion keeps the
        /// value already held, 0 before the first load.
        /// </summary>
        public static decimal S_IVA;
        public static decimal S_IVA2;
        public static decimal s_tipoCambio;
        public static string s_operadorTipoCambio;
        public static string s_MascaraMoneda = "$#,##0.00";
        /// <summary>
        /// Filled from column mascaraTotales, or copied from s_MascaraMoneda when that column is
        /// empty.
        /// </summary>
        public static string s_MascaraTotales;
        public static string s_MascaraCantidad = "#,##0.0#";
        public static string rutaCBB;
        public static Bitmap MiLogotipo;
        public static Bitmap MiMarca;
        /// <summary>
        /// TBruto and Bruto_Desc are reset and recomputed by ConsultarDetalleDocumento for each
        /// document with line items.
        /// </summary>
        public static decimal TBruto;
        public static decimal Bruto_Desc;
        public static decimal totalIVA = 0;
        public static string d_Nombre;
        public static string d_Direccion;
        public static string d_Telefono;
        public static string d_email;
        public static string d_webpage;
        /// <summary>
        /// Shared detail table, cleared before each load so rows of an earlier document do not
        /// remain.
        /// </summary>
        public static DataTable dtDetalle = new DataTable();
        public static DataTable dtFactura = new DataTable();
        public static DataTable dtPagoMasivo = new DataTable();
        public static Telnevo.Pagos.clsPago pagoActual = new Telnevo.Pagos.clsPago();
        /// <summary>
        /// Left open on the header row by ConsultarDocumento so that ConsultarDetalleDocumento and
        /// other callers can read header columns afterwards.
        /// </summary>
        public static DataTableReader rdDocumento;
        public static string contrasenaKey = "";
        public static string nombreArchivoCer = "";

        /// <summary>
        /// Returns true once the first row of otros has been copied into the fields, and false when
        /// the table has no rows or the query or copying throws. The clsFactura options call sits
        /// outside the try, so an exception there reaches the caller.
        /// </summary>
        public static bool Obtener_InfoEmpresa()
        {
            clsFactura factura = new clsFactura();
            factura.obtenerOpcionesFactura();
            miLugarExp = factura.miLugarExp;

            try
            {
                string consulta = "select empresa, rfc, callecol,colonia,estado,spais,ciudadep,cp,telefono1,email,contacto,nit,d_nombre,d_direccion,d_telefono,d_email,d_webpage, iva, iva2, nombreiva, nombreiva2, n_clientessng, n_ClientesPlu, n_articulossng,n_cotizacionesSNG,n_ventasSNG,n_cotizacionesPLU,n_ventasPLU,n_Proveedoressng,mascara_m,mascara_c,MARCA,rutafotos,moneda1, moneda2, monedaabreviada1,monedaabreviada2,mascaraTotales, TC, operadorTC";
                // The logo column depends on the driver: under MS Access it is logotipo, read
                // below as a file path, otherwise archivologo, read as image bytes.
                if (clsConexion.miConexion.controlador == "MS Access")
                {
                    consulta = consulta + ",logotipo from otros";
                }
                else
                {
                    consulta = consulta + ",archivologo from otros";
                }

                using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                {
                    // Only the first row is used, because the loop returns true at its end.
                    while (res.Read())
                    {
                        MiEmpresa = res["empresa"].ToString();
                        MiRFC = res["rfc"].ToString();
                        MiCalleCol = res["callecol"].ToString();
                        MiColonia = res["colonia"].ToString();
                        MiCiudad = res["ciudadep"].ToString();
                        MiEstado = res["estado"].ToString();
                        MiPais = res["sPais"].ToString();
                        MiCodigoP = res["cp"].ToString();
                        MiTelefono = res["telefono1"].ToString();
                        MiCorreo = res["email"].ToString();
                        MiContacto = res["contacto"].ToString();
                        MiReferencia = res["nit"].ToString();
                        N_IVA1 = res["nombreiva"].ToString();
                        N_IVA2 = res["nombreiva2"].ToString();
                        N_Moneda1 = res["Moneda1"].ToString();
                        N_Moneda2 = res["Moneda2"].ToString();
                        N_abreviaMoneda1 = clsUtilerias.esNulo(res["MonedaAbreviada1"].ToString(), " M. N.");
                        N_abreviaMoneda2 = clsUtilerias.esNulo(res["MonedaAbreviada2"].ToString(), " M. A.");
                        // Both conversions share one catch: with iva = 16 and iva2 NULL, S_IVA
                        // becomes 16, the DBNull conversion throws, and S_IVA2 keeps its previous
                        // value.
                        try
                        {
                            S_IVA = Convert.ToDecimal(res["iva"]);
                            S_IVA2 = Convert.ToDecimal(res["iva2"]);
                        }
                        catch
                        {
                        }

                        N_Cliente = res["n_clientesSNg"].ToString();
                        N_Clientes = res["n_clientesPlu"].ToString();
                        n_Proveedor = res["n_ProveedoresSNG"].ToString();
                        N_Articulo = res["n_articulossng"].ToString();
                        N_Cotizacion = res["n_cotizacionessng"].ToString();
                        N_Venta = res["n_ventassng"].ToString();
                        N_Cotizaciones = res["n_cotizacionesPlu"].ToString();
                        N_Ventas = res["n_ventasPlu"].ToString();
                        s_MascaraMoneda = res["mascara_m"].ToString();

                        // An empty totals mask means totals are formatted like other money
                        // amounts.
                        if (res["mascaraTotales"].ToString() == "")
                        {
                            s_MascaraTotales = s_MascaraMoneda;
                        }
                        else
                        {
                            s_MascaraTotales = res["mascaraTotales"].ToString();
                        }

                        s_MascaraCantidad = res["mascara_c"].ToString();
                        RutaArchivos = res["rutafotos"].ToString();
                        // RutaOpciones must be set before this call; when it is null the
                        // concatenation yields just "\cbb.jpg".
                        rutaCBB = RutaOpciones + @"\cbb.jpg";

                        // Under MS Access, logotipo and marca hold file paths; the images are
                        // loaded through LoadImageNoLock and copied into new Bitmaps, and any load
                        // failure leaves the earlier image in place.
                        if (clsConexion.miConexion.controlador == "MS Access")
                        {
                            try
                            {
                                if (res["logotipo"].ToString() != null)
                                {
                                    rutaMiLogotipo = res["logotipo"].ToString();
                                    MiLogotipo = new Bitmap(Utilerias.clsUtilerias.LoadImageNoLock(res["logotipo"].ToString()));
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (res["marca"].ToString() != null)
                                {
                                    rutaMarca = res["marca"].ToString();
                                    MiMarca = new Bitmap(Utilerias.clsUtilerias.LoadImageNoLock(res["marca"].ToString()));
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Other drivers store the images as bytes; the path is set to a fixed
                            // file under RutaOpciones before the bytes are read, so it changes
                            // even when the cast then fails on a NULL column.
                            try
                            {
                                rutaMiLogotipo = RutaOpciones + @"\logo.jpg";

                                byte[] data = (byte[])res["archivologo"];
                                MemoryStream mem = new MemoryStream();
                                mem.Write(data, 0, data.Length);
                                // Writing leaves the stream at its end, so it is rewound or Bitmap
                                // would find no data to read.
                                mem.Position = 0;
                                MiLogotipo = new Bitmap(mem);
                            }
                            catch
                            {
                            }
                            // The brand image follows the same steps from column marca, with its
                            // own catch so a missing brand does not drop the logo.
                            try
                            {
                                rutaMarca = RutaOpciones + @"\marca.jpg";

                                byte[] data = (byte[])res["marca"];
                                MemoryStream mem = new MemoryStream();
                                mem.Write(data, 0, data.Length);
                                mem.Position = 0;
                                MiMarca = new Bitmap(mem);
                            }
                            catch
                            {
                            }
                        }

                        d_Nombre = res["d_nombre"].ToString();
                        d_Direccion = res["d_direccion"].ToString();
                        d_Telefono = res["d_telefono"].ToString();
                        d_email = res["d_email"].ToString();
                        d_webpage = res["d_webpage"].ToString();
                        // A null TC leaves the previous exchange rate in place.
                        if (!(res["TC"] is DBNull))
                        {
                            s_tipoCambio = Convert.ToDecimal(res["TC"]);
                        }
                        s_operadorTipoCambio = res["operadorTC"].ToString();

                        return true;
                    }
                }
            }
            catch
            {
            }
            // Reached when otros has no rows or an exception escapes before the first row
            // finishes.
            return false;
        }

        /// <summary>
        /// Reserves the next number for Modulo: it reads the stored counter, adds one, writes it
        /// back and returns it as text. An unknown Modulo returns "1" without touching the
        /// database. Reading and writing are separate statements with no lock between them.
        /// </summary>
        public static string Obtener_Id(string Modulo)
        {
            string consulta = "";
            int id = 1;
            switch (Modulo)
            {

                case "VENTA":
                    consulta = "select idventa from opnvta";
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            // With idventa 41 this gives 42, and an empty value gives 0 + 1 = 1;
                            // if several rows came back the last one would win, and with no rows
                            // id stays 1.
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idVenta"].ToString(), "0")) + 1;
                        }
                    }
                    // Stores the new value so the next call continues from it; the returned id
                    // always equals what was written.
                    clsConexion.EjecutarComando("update opnvta set idventa = " + id.ToString(), false);
                    break;
                // PAGOVENTA and PAGOFACTURA both advance idPagos in opnvta, so they draw from one
                // sequence.
                case "PAGOVENTA":
                    consulta = "select idPagos from opnvta";
                    id = 1;
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idPagos"].ToString(), "0")) + 1;
                        }
                    }
                    clsConexion.EjecutarComando("update opnvta set idpagos = " + id.ToString(), false);

                    break;
                case "PAGOFACTURA":
                    consulta = "select idPagos from opnvta";
                    id = 1;
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idPagos"].ToString(), "0")) + 1;
                        }
                    }
                    clsConexion.EjecutarComando("update opnvta set idpagos = " + id.ToString(), false);
                    break;
                case "PAGOCOMPRA":
                    // Purchase payments keep their own counter in opncompra.
                    consulta = "select idPagos from opncompra";
                    id = 1;
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idPagos"].ToString(), "0")) + 1;
                        }
                    }
                    clsConexion.EjecutarComando("update opnCompra set idpagos = " + id.ToString(), false);
                    break;
                // Both mass-payment kinds share idPagoMasivo in opnvta.
                case "PAGOMASIVOVENTA":
                    consulta = "select idPagoMasivo from opnvta";
                    id = 1;
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idPagoMasivo"].ToString(), "0")) + 1;
                        }
                    }
                    clsConexion.EjecutarComando("update opnvta set idpagoMasivo = " + id.ToString(), false);
                    break;

                case "PAGOMASIVOFACTURA":
                    consulta = "select idPagoMasivo from opnvta";
                    id = 1;
                    using (DataTableReader res = new DataTableReader(clsConexion.GetData(consulta)))
                    {
                        while (res.Read())
                        {
                            id = Convert.ToInt32(clsUtilerias.esNulo(res["idPagoMasivo"].ToString(), "0")) + 1;
                        }
                    }
                    clsConexion.EjecutarComando("update opnvta set idpagoMasivo = " + id.ToString(), false);
                    break;
            }
            return id.ToString();
        }

        public static bool ConsultarDocumento(string Documento)
        {
            // Takes the series from Argumentos[2] and the id from Argumentos[3]; fewer than four
            // arguments throws here, outside any catch.
            return Telnevo.clsGlobales.ConsultarDocumento(Documento, Argumentos[2], Argumentos[3]);
        }

        /// <summary>
        /// Builds the header query for Documento, puts it in rdDocumento and, when a row exists,
        /// returns the result of loading its detail. A non-numeric id or an unknown document type
        /// returns false before any query runs.
        /// </summary>
        public static bool ConsultarDocumento(string Documento, string serie, string id)
        {
            if (!esNumeroSql(id))
            {
                return false;
            }
            // Single quotes are doubled so the series stays inside its literal; it is compared
            // with LIKE, so % and _ in it still act as wildcards.
            serie = textoSql(serie);

            string consulta = "";
            if (Documento == "FACTURA")
            {
                consulta = "select * from tblfacturas where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "NOTACREDITO")
            {
                consulta = "select * from tblNotaSCredito where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "VENTA")
            {
                // Sales, quotations and PAGOVENTA are looked up by id alone and ignore the series.
                consulta = "select * from ventas where id = " + id;
            }
            else if (Documento == "COTIZACION")
            {
                consulta = "select * from cotizaciones where id = " + id;
            }
            else if (Documento == "PAGOVENTA")
            {
                consulta = "select * from PAGOS_VENTAS where id = " + id;
            }
            else if (Documento == "PAGOFACTURA")
            {
                consulta = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
            }
            else if (Documento == "PAGOMASIVOVENTA" || Documento == "PAGOMASIVOFACTURA")
            {
                // Mass payments match on idPagoMasivo, so the header row is the first of possibly
                // many payments in the batch.
                consulta = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + serie + "'";
            }
            else
            {
                return false;
            }

            try
            {
                rdDocumento = new DataTableReader(clsConexion.GetData2(consulta));
                // Read moves to the first row so later column reads on rdDocumento see the header.
                rdDocumento.Read();

                if (rdDocumento.HasRows)
                {
                    return ConsultarDetalleDocumento(Documento);
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Uses Argumentos[3], not the id given to ConsultarDocumento, as the document number, so
        /// the two must match. Returns true once the detail or the related invoice is loaded, false
        /// on an unknown type, a non-numeric argument or any exception.
        /// </summary>
        private static bool ConsultarDetalleDocumento(string Documento)
        {
            try
            {
                string consulta; ;
                if (Documento == "COTIZACION")
                {
                    consulta = "select * from detalleCOTIZACION where idCotizacion = " + Argumentos[3].ToString();
                }
                else if (Documento == "VENTA")
                {
                    consulta = "select * from detallevtas where idventa = " + Argumentos[3].ToString();
                }
                else if (Documento == "NOTACREDITO")
                {
                    consulta = "select * from tbldetalleNC where idNOTA = " + Argumentos[3].ToString();
                }
                else if (Documento == "FACTURA")
                {
                    consulta = "select * from tbldetallefacturas where idfactura = " + Argumentos[3].ToString();
                }
                else if (Documento == "PAGOVENTA" || Documento == "PAGOFACTURA")
                {
                    // Payment documents have no item lines; instead the invoice named by the
                    // header's serieFactura and idFactura is loaded into dtFactura.
                    clsFactura factura = new clsFactura();

                    return factura.consultarFacturaPago(
                        rdDocumento["serieFactura"].ToString(),
                        rdDocumento["idFactura"].ToString(),
                        dtFactura);
                }
                else if (Documento == "PAGOMASIVOVENTA" || Documento == "PAGOMASIVOFACTURA")
                {
                    // Mass payments need nothing beyond the header already read.
                    return true;

                }
                else
                {
                    return false;
                }

                // Runs after the query text is built but before it is executed, so a non-numeric
                // argument never reaches the database.
                if (!esNumeroSql(Argumentos[3]))
                {
                    return false;
                }

                // Reset here so totals of an earlier document do not add into this one.
                TBruto = 0;
                Bruto_Desc = 0;
                dtDetalle.Clear();
                using (DataTableReader res = new DataTableReader(clsConexion.GetData3(consulta)))
                {
                    dtDetalle.Load(res);
                }
                foreach (DataRow dr in dtDetalle.Rows)
                {
                    // Each line is rounded to two decimals before summing: 2 × 1.234 = 2.468
                    // formats to "2.47" and adds 2.47. Format and parse both use the current
                    // culture, so the separator round-trips.
                    TBruto += Convert.ToDecimal(string.Format("{0:#0.00}", Convert.ToDecimal(dr["cantidad"]) * Convert.ToDecimal(dr["precio"])));
                    // The discounted amount of each line is added to the total.
                    Bruto_Desc += (Convert.ToDecimal(dr["cantidad"]) - Convert.ToDecimal(dr["cantdesc"])) * Convert.ToDecimal(dr["precio"]);
                }

                // A totalBruto stored on the header replaces the summed value, for example a sum
                // of 100.00 against a stored 99.99 yields 99.99; a NULL or missing column throws
                // into the catch and keeps the sum.
                try
                {
                    TBruto = Convert.ToDecimal(rdDocumento["totalBruto"]);
                }
                catch
                {
                }

                // Unlike TBruto, totalIVA is not reset first, so a header without this column
                // keeps the previous document's value.
                try
                {
                    totalIVA = Convert.ToDecimal(rdDocumento["totalIVAACREDITABLE"]);
                }
                catch
                {
                }
                // True even when the document has no detail rows.
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Accepts any text that parses as a long, including a leading sign such as "-5", so only
        /// digits and a sign reach the SQL text.
        /// </summary>
        private static bool esNumeroSql(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero);
        }

        /// <summary>
        /// Null becomes an empty string, and A'B becomes A''B.
        /// </summary>
        private static string textoSql(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }
    }
}

/*
 * Queries and updates supplier records in the proveedores table. It reads a supplier's balance or
 * email by id and loads a supplier into an mdlProveedor. It also searches by text or by
 * initial-letter groups, lists recent suppliers, and saves an emergency note. validarProvCompra
 * decides, from an mdlProveedor's status, credit flag and balance, whether a purchase may proceed.
 * Messages use the configurable supplier label from clsGlobales.
 */
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Compras
{
    public class clsProveedor
    {
        /// <summary>
        /// Returns true with the balance from the first matching row. A non-numeric id or a missing
        /// row returns false with saldoMoneda1 left at 0.
        /// </summary>
        public bool obtenerSaldoProveedor(string elIdProveedor, out decimal saldoMoneda1, out string msgRespuesta)
        {
            saldoMoneda1 = 0;

            if (!Utilerias.clsUtilerias.esNumerico(elIdProveedor))
            {
                msgRespuesta = "No se pudo consultar saldo de " + Globales.clsGlobales.Current.n_Proveedor + " " + elIdProveedor;
                return false;
            }

            // A null saldo is passed through esNulo with "0" before being converted.
            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData("select saldo from Proveedores where id = " + elIdProveedor)))
            {
                while(rs.Read())
                { 
                    saldoMoneda1 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(rs["saldo"].ToString(), "0"));

                    msgRespuesta = "Operación satisfactoria.";
                    return true;
                }
            }

            msgRespuesta = "No se pudo consultar saldo de " + Globales.clsGlobales.Current.n_Proveedor + " " + elIdProveedor;
            return false;
        }

        /// <summary>
        /// An empty string is returned both for a non-numeric id and for a supplier that is not
        /// found.
        /// </summary>
        public string obtenerCorreoProveedor(string elIdProveedor)
        {
            if (!Utilerias.clsUtilerias.esNumerico(elIdProveedor))
                return "";

            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData("select email from Proveedores where id = " + elIdProveedor)))
            {
                while (rs.Read())
                {
                    return rs["email"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Cargar prov y regresa el objeto prov
        /// </summary>
        /// <param name="elIdProveedor"></param>
        /// <returns></returns>
        public mdlProveedor cargarProveedor(int elIdProveedor)
        {
            // The object starts cleared with satisfactorio false, so callers can tell a missing
            // supplier by that flag and msgRespuesta.
            mdlProveedor prov = new mdlProveedor();
            this.limpiarProveedor(prov);



            using (DataTableReader rs = new DataTableReader(Conexiones.clsConexion.GetData("SELECT id, empresa, rfc, moneda from proveedores where id = " + elIdProveedor.ToString())))
            { 
                    while (rs.Read())
                    {
                        prov.Empresa = rs["empresa"].ToString();
                        prov.RFC = rs["rfc"].ToString();
                        prov.idProveedor = Convert.ToInt32(rs["id"]);
                        prov.moneda = rs["moneda"].ToString();

                        prov.satisfactorio = true;
                        return prov;
                    }

                    // This is reached only when no row was read, because a found row returns
                    // inside the loop.
                    prov.msgRespuesta = "No se encuentra " + Globales.clsGlobales.Current.n_Proveedor + " " + elIdProveedor.ToString();

            }

            return prov;
        }

        /// <summary>
        /// busca por id, nombre, nombre corto, teléfono o RFC
        /// </summary>
        /// <param name="filtro"></param>
        /// <returns></returns>
        public DataTable buscarProveedores(string filtro, enumEstatusProveedor estatus = enumEstatusProveedor.Todos)
        {
            // Single quotes are doubled so the filter can sit inside the LIKE literals.
            string filtroSql = (filtro ?? "").Replace("'", "''");

            string sql = "Select id, empresa, numTel1, nomCorto, notas, notasEmergentes, baja, credito, limCredito, saldo, rfc, moneda " + "From proveedores where (empresa like '%" + filtroSql + "%' or NomCorto like '%" + filtroSql + "%' or NumTel1 like '%" + filtroSql + "%' or RFC like '%" + filtroSql + "%'";

            // A numeric filter also matches the id exactly. The clause is added inside the
            // still-open parenthesis so it is OR-ed with the text matches.
            if (Utilerias.clsUtilerias.esNumerico(filtro))
                sql += " or Id = " + filtro;

            // The status branch closes the parenthesis opened by the text conditions. For example,
            // filtro "12" with Activo gives "... or Id = 12) and (Baja = 0) order by empresa".
            if (estatus == enumEstatusProveedor.Activo)
                sql += ") and (Baja = 0)";
            else
                if (estatus == enumEstatusProveedor.Baja)
                sql += ") and (Baja = 1)";
            else
                sql += ")";

            sql += " order by empresa";

            return Conexiones.clsConexion.GetData2(sql);

        }

        /// <summary>
        /// Resets the fields that cargarProveedor fills, including satisfactorio to false.
        /// </summary>
        public void limpiarProveedor(mdlProveedor pr)
        {
            pr.Empresa = "";
            pr.idProveedor = 0;
            pr.RFC = "";
            pr.moneda = "";
            pr.msgRespuesta = "";
            pr.satisfactorio = false;
        }

        /// <summary>
        /// Verifica si se puede permitir la compra con el proveedor especificado
        /// </summary>
        /// <param name="prov"></param>
        /// <param name="permisoSobrePasarLimiteCredito"></param>
        /// <param name="msgRespuesta"></param>
        /// <returns></returns>
        public bool validarProvCompra(mdlProveedor prov, bool permisoSobrePasarLimiteCredito, out string msgRespuesta)
        {
            // Returns false with a short message when the supplier is null, marked baja, or over
            // its credit. With permisoSobrePasarLimiteCredito it still returns true, but
            // msgRespuesta carries the detailed credit text.
            msgRespuesta = "";

            if(prov == null)
            {
                msgRespuesta = Globales.clsGlobales.Current.n_Proveedor + " vacío.";
                return false;
            }

            if(prov.baja)
            {
                msgRespuesta = Globales.clsGlobales.Current.n_Proveedor + " " + prov.Empresa + " está dado de baja.";
                return false;
            }

            if(prov.credito)
            {
                // The supplier is over its limit when saldo is below the negated limit. For
                // example, a limit of 5000 with a saldo of -6000 fails, while -4000 passes.
                if (prov.saldo < -prov.limiteCredito)
                {
                    msgRespuesta = msgCredito(prov.limiteCredito, prov.saldo);

                    // Without the permission, the detailed credit message is replaced by a shorter
                    // one before returning false.
                    if (!permisoSobrePasarLimiteCredito)
                    {
                        msgRespuesta = Globales.clsGlobales.Current.n_Proveedor + " con límite de crédito excedido.";
                        return false;
                    }

                    
                }

            }
            else
            {
                //no tiene crédito
                if(prov.saldo < 0)
                {
                    // A supplier without credit is treated as having a limit of 0, so any negative
                    // saldo triggers the check.
                    msgRespuesta = msgCredito(0, prov.saldo);
                    
                    if (!permisoSobrePasarLimiteCredito)
                    {
                        msgRespuesta = Globales.clsGlobales.Current.n_Proveedor + " sin crédito.";
                        return false;
                    }
                }

            }

            return true;

        }

        /// <summary>
        /// Available credit is limite plus saldo. For example, a limit of 5000 and a saldo of -6000
        /// show -1000 available.
        /// </summary>
        private string msgCredito(decimal limite, decimal saldo)
        {
            return "El " + Globales.clsGlobales.Current.n_Proveedor + " ha excedido su límite de crédito. Límite de crédito " + Utilerias.clsUtilerias.fMoneda(limite) + " Saldo pendiente " + Utilerias.clsUtilerias.fMoneda(saldo) + " Crédito disponible " + Utilerias.clsUtilerias.fMoneda(limite + saldo);
        }

        /// <summary>
        /// últimos 30 registrados
        /// </summary>
        /// <returns></returns>
        public DataTable obtenerTop30NuevosProvs()
        {
            // Ordered by FechaA descending, so the most recently registered suppliers come first.
            return Conexiones.clsConexion.GetData2("Select top 30 id, empresa, numTel1, nomCorto, saldo, limcredito, notasEmergentes, baja, credito, fechai, notas, rfc, moneda From proveedores order by FechaA desc");
        }

        public DataTable obtenerProvsAbecedario(int? opnAbecedario)
        {
            // A null option and any value outside 0 to 12 both return null instead of a table.
            if (!opnAbecedario.HasValue)
                return null;

            string sql = "Select id, empresa, numTel1, nomCorto, saldo, limCredito, notasEmergentes, baja, credito, fechai, notas, rfc, moneda " + "From proveedores";

            //no hace tranca de SQL porque solo llega un dato del combo

            if (opnAbecedario != null)
            {
                // Each option selects names whose first letter is one of two consecutive letters,
                // using the bracket character class of LIKE. For example, 6 matches names starting
                // with M or N.
                switch (opnAbecedario)
                {
                    //AB
                    case 0:
                        sql += " where (empresa like '[AB]%')";
                        break;
                        
                     //CD
                    case 1:
                        sql += " where (empresa like '[CD]%')";
                        break;
                        
                     //EF
                    case 2:
                        sql += " where (empresa like '[EF]%')";
                        break;
                    
                    //GH
                    case 3:
                        sql += " where (empresa like '[GH]%')";
                        break;
                        
                     //IJ
                    case 4:
                        sql += " where (empresa like '[IJ]%')";
                        break;

                    //KL
                    case 5:
                        sql += " where (empresa like '[KL]%')";
                        break;

                    //MN
                    case 6:
                        sql += " where (empresa like '[MN]%')";
                        break;

                    //OP
                    case 7:
                        sql += " where (empresa like '[OP]%')";
                        break;

                    //QR
                    case 8:
                        sql += " where (empresa like '[QR]%')";
                        break;

                    //ST
                    case 9:
                        sql += " where (empresa like '[ST]%')";
                        break;

                    //UV
                    case 10:
                        sql += " where (empresa like '[UV]%')";
                        break;

                    //WX
                    case 11:
                        sql += " where (empresa like '[WX]%')";
                        break;

                    //YZ
                    case 12:
                        sql += " where (empresa like '[YZ]%')";
                        break;

                    default:
                        return null;

                }

                sql += " order by empresa";

                return Conexiones.clsConexion.GetData2(sql);
            }

            return null;
        }

        /// <summary>
        /// obtiene últimos proveedores c/compra
        /// </summary>
        /// <returns></returns>
        public DataTable obtenerTop50ProvsNuevasCompras()
        {
            // Ordered by fechac and then by id, both descending, which breaks ties between equal
            // dates.
            return Conexiones.clsConexion.GetData2("select top 50 id, empresa, numTel1, nomCorto, saldo, limCredito, notasEmergentes, baja, credito, fechai, notas, rfc, moneda From proveedores order by fechac desc, id desc");
        }

        public bool guardarNotaEmergente(string idProv, string notaEmergente)
        {
            if (!Utilerias.clsUtilerias.esNumerico(idProv))
                return false;

            // The note's quotes are doubled; a null note is saved as an empty string.
            return Conexiones.clsConexion.EjecutarComando("update proveedores set notasEmergentes = '" + (notaEmergente ?? "").Replace("'", "''") + "' where id = " + idProv, false);
        }

    }
}

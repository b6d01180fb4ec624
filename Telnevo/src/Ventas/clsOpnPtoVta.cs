/*
 * Loads and saves point-of-sale settings kept in opnPto_vta. cargarOpcionesPtoVta copies the first
 * row into a mdlOpcionesPtoVta, using esNulo fallbacks for nullable columns and aBooleano for flag
 * columns. guardarOpnPagosRapidos writes back only the two quick-payment method and amount pairs.
 * The model carries the cut amount, receipt footer, default customer, scale-barcode settings and
 * those pairs.
 */
using System;
using System.Data;
using System.Linq;
using Telnevo.Globales;
using Telnevo.Conexiones;

namespace Telnevo.Ventas
{
    public class mdlOpcionesPtoVta
    {


        public decimal montoCorte { get; set; }

        public String notaPie { get; set; }

        public bool repetirArticulos { get; set; }

        public String idCliente { get; set; }

        public String codigoBascula { get; set; }

        public String digitoVerificador { get; set; }

        public bool basculaPrecio { get; set; }

        public String digitosCodigo { get; set; }

        public bool requerirComanda { get; set; }

        public int buscarCliente { get; set; }

        /// <summary>
        /// The rp members are public fields rather than properties, unlike the rest of the model.
        /// </summary>
        public String rpFormaPago1;

        public Decimal rpMontoPago1;

        public String rpFormaPago2;

        public Decimal rpMontoPago2;
    }

    public class clsOpnPtoVta
    {

        public bool cargarOpcionesPtoVta(out mdlOpcionesPtoVta mopn)
        {
            String sql = "select * from opnPto_vta";
            mopn = new mdlOpcionesPtoVta();

            // Nothing here catches errors, so a failing query or a bad value in corte, buCliente
            // or a flag column propagates to the caller; only the two amount conversions below are
            // guarded.
            using (DataTableReader dr = new DataTableReader(Conexiones.clsConexion.GetData2(sql)))
            {
                while (dr.Read())
                {

                    mopn.montoCorte = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(dr["corte"].ToString(), "0"));
                    mopn.notaPie = dr["notaPie1"].ToString();
                    // The flag columns may render as "True"/"False" text or as "1"/"0", including
                    // the null defaults.
                    mopn.repetirArticulos = aBooleano(Utilerias.clsUtilerias.esNulo(dr["repetirArts"].ToString(), "1"));
                    mopn.idCliente = Utilerias.clsUtilerias.esNulo(dr["Idcte_ptovta"].ToString(), "0");
                    mopn.buscarCliente = Convert.ToInt32(Utilerias.clsUtilerias.esNulo(dr["buCliente"].ToString(), "0"));
                    mopn.requerirComanda = aBooleano(Utilerias.clsUtilerias.esNulo(dr["requerirComanda"].ToString(), "0"));
                    mopn.digitoVerificador = Utilerias.clsUtilerias.esNulo(dr["digitoverificador"].ToString(), "");
                    mopn.basculaPrecio = aBooleano(Utilerias.clsUtilerias.esNulo(dr["basculaPrecio"].ToString(), "1"));
                    mopn.digitosCodigo = Utilerias.clsUtilerias.esNulo(dr["digitosCodigo"].ToString(), "6");
                    mopn.codigoBascula = Utilerias.clsUtilerias.esNulo(dr["codigobascula"].ToString(), "");

                    mopn.rpFormaPago1 = Utilerias.clsUtilerias.esNulo(dr["rpFormaPago1"].ToString(), "");
                    try
                    {
                        // When esNulo yields the "" fallback, Convert.ToDecimal throws
                        // FormatException, so the amount keeps its default of 0.
                        mopn.rpMontoPago1 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(dr["rpMontoFormaPago1"].ToString(), ""));    
                    }
                    catch
                    {

                    }
                    mopn.rpFormaPago2 = Utilerias.clsUtilerias.esNulo(dr["rpFormaPago2"].ToString(), "");
                    try
                    {
                        mopn.rpMontoPago2 = Convert.ToDecimal(Utilerias.clsUtilerias.esNulo(dr["rpMontoFormaPago2"].ToString(), "0"));
                    }
                    catch
                    {

                    }


                           
                    // Only the first row is used; false means the table has no rows.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Numeric text maps to nonzero, so "1" or "2" give true and "0" gives false. Other text
        /// goes to Convert.ToBoolean, which accepts True or False in any case and throws on
        /// anything else.
        /// </summary>
        private static bool aBooleano(String valor)
        {
            int numero;
            if (int.TryParse(valor, out numero))
                return numero != 0;
            return Convert.ToBoolean(valor);
        }

        public bool guardarOpnPagosRapidos(String formaPago1,Decimal montoPago1,String formaPago2,Decimal montoPago2)
        {
            // With no WHERE clause, every row of opnPto_vta gets these values; the method names
            // have their quotes doubled.
            return Conexiones.clsConexion.EjecutarComando("update opnPto_vta " +
                "set rpFormaPago1 = '" + formaPago1?.Replace("'", "''") + "', rpMontoFormaPago1 = " + montoPago1.ToString() +
                ", rpFormaPago2 = '" + formaPago2?.Replace("'", "''") + "', rpMontoFormaPago2 = " + montoPago2.ToString(),
                ""
                );
        }
    }
}

using System;
using System.Data;
using System.Linq;


using Telnevo.Conexiones;
using Telnevo.Forms;

namespace Telnevo.Globales
{
    class clsTipoCambio
    {
        ///<summary>Devuelve tipo de cambio de la tabla de OTROS</summary>
        public decimal? obtenerTipoCambio()
        {
            using (DataTableReader dtr = new DataTableReader(clsConexion.GetData2("select tc, operadortc from otros"))) //obtener tipo de cambio
            {
                // Only the first row of otros is used. An empty table returns null.
                while (dtr.Read())
                {
                    // The cast requires the tc column to come back as a decimal.
                    return (decimal) dtr["tc"];
                }
            }
            return null;
        }
        
        /// <summary>Realiza la operacion de conversion de decimal convertido a string.</summary>
        /// <param name="monto">Monto que se utiliza para convertir</param> 
        public decimal obtenerTipoCambio(string monto)
        {
            // Uses the rate cached in clsGlobales, not the stored one, and converts main to
            // secondary.
            return obtenerTipoCambio(monto , clsGlobales.Current.s_tipoCambio);
        }

        /// <summary>Realiza la operacion de conversion de decimal convertido a string.</summary>
        /// <param name="monto">Monto que se utiliza para convertir</param> 
        /// <param name="esMonedaSecundaria">Indica si el monto es en moneda secundaria</param>
        public decimal obtenerTipoCambio(string monto, bool esMonedaSecundaria)
        {
            return obtenerTipoCambio(monto, clsGlobales.Current.s_tipoCambio, esMonedaSecundaria);
        }

        /// <summary>Realiza la operacion de conversion de decimal convertido a string.</summary>
        /// <param name="monto">Monto que se utiliza para convertir</param>
        /// <param name="tipoCampo">Tipo de cambio global desde la tabla de OTROS</param>
        /// <param name="esMonedaSecundaria">Indica si el monto es en moneda secundaria</param>
        public decimal obtenerTipoCambio(string monto, decimal tipoCampo, bool esMonedaSecundaria = false)
        {
            decimal monto_ = 0;

            // Parses with NumberStyles.Currency in the current culture, so symbols and group
            // separators are accepted. Unparsable text returns 0 and is not converted.
            if (!decimal.TryParse(monto, System.Globalization.NumberStyles.Currency, null, out monto_))
            {
                return 0;
            }
            return obtenerTipoCambio(monto_, tipoCampo, esMonedaSecundaria);
        }

        /// <summary>Realiza la operacion de conversion de decimal convertido a string.</summary>
        /// <param name="monto">Monto que se utiliza para convertir</param>
        /// <param name="tipoCampo">Tipo de cambio global desde la tabla de OTROS</param>
        /// <param name="esMonedaSecundaria">Indica si el monto es en moneda secundaria</param>
        public decimal obtenerTipoCambio(decimal monto, decimal tipoCampo, bool esMonedaSecundaria = false)
        {
            // A zero rate throws DivideByZeroException and decimal overflow throws
            // OverflowException. Both are swallowed here and end in the 0 below.
            try
            {

                if (esMonedaSecundaria) //cambiar a moneda principal
                {

                    // With operator "x", the rate multiplies a main-currency amount to give the
                    // secondary one, so this direction divides. For example, with a rate of 20,
                    // 2000 secondary becomes 100 main. Any operator value other than "x" takes the
                    // opposite branch.
                    if (clsGlobales.Current.s_operadorTipoCambio == "x")
                    {
                        return monto / tipoCampo;
                    }
                    else
                    {
                        return monto * tipoCampo;
                    }
                }
                else //cambiar a moneda secundaria
                {
                    // With a rate of 20 and operator "x", 100 main becomes 2000 secondary. With
                    // "/", it becomes 5.
                    if (clsGlobales.Current.s_operadorTipoCambio == "x")
                    {
                        return monto * tipoCampo;
                    }
                    else
                    {
                        return monto / tipoCampo;
                    }
                }
            }catch { }
            // A result of 0 also stands for a failed conversion, so callers cannot tell it from a
            // zero amount.
            return 0;
        }

        /// <summary>Guarda el tipo de cambio nuevo en historial.</summary>
        /// <param name="tipoCambio">Tipo de cambio nuevo</param>
        private bool guardarHistorial(decimal tipoCambio)
        {
            // InvariantCulture keeps "." as the decimal separator in the SQL text whatever the
            // user's culture.
            return clsConexion.EjecutarComando("insert into hist_tc(tc,idempleadoa) values(" + tipoCambio.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + clsGlobales.Current.s_Usuario.idUsuario.ToString() + ")", false); //guardar en Historial
        }

        public bool actualizarTipoCambio(string tipoCambio, string tipoOperador, out string msgRespuesta)
        {
            // Only these two operators are stored. The conversion methods read any value other
            // than "x" as division.
            if(!(new string[]{ "x", "/" }).Contains(tipoOperador))
            {
                msgRespuesta = "Tipo de operador es inválido. " + tipoOperador;
                return false;
            }

            decimal newTipoCambio = 0;
            if (!decimal.TryParse(tipoCambio, System.Globalization.NumberStyles.Currency, null, out newTipoCambio)) //analizar si es un tipo de cambio valido
            {
                msgRespuesta = "Tipo de cambio inválido.";
                return false;
            }

            // Zero is rejected here because conversions divide by the rate.
            if (newTipoCambio <= 0)
            {
                msgRespuesta = "Tipo de cambio debe ser mayor a cero.";
                return false;
            }

            // An equal rate and operator return success without writing history.
            if (newTipoCambio == clsGlobales.Current.s_tipoCambio && tipoOperador == clsGlobales.Current.s_operadorTipoCambio)
            {
                msgRespuesta = "Nada que cambiar.";
                return true;
            }


            // History is written before the update, so if the update then fails, the history row
            // stays.
            if (!guardarHistorial(newTipoCambio))
            {
                msgRespuesta = "No se pudo guardar historial de tipo de cambio.";
                return false;
            }

            //actualizar tipo de cambio en base de datos
            if (!clsConexion.EjecutarComando("update otros set tc = " + newTipoCambio.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", operadorTC = '" + tipoOperador + "'", ""))
            {
                msgRespuesta = "No se pudo insertar Tipo de cambio."; 
                return false;
            }
            

            //cambiar el tipo de cambio global
            clsGlobales.Current.s_operadorTipoCambio = tipoOperador;
            // The globals change only after both database writes succeed, so the cache matches the
            // stored rate.
            clsGlobales.Current.s_tipoCambio = newTipoCambio;

            msgRespuesta = "Se ha guardado tipo de cambio.";
            return true;
        }


        /// <summary>Devuelve periodo de historial de tipo de cambio.</summary>
        /// <param name="fechaDe">Fecha de inicio</param>
        /// <param name="fechaA">Fecha final</param>
        public DataTable obtenerHistorialTipoCambio(DateTime fechaDe, DateTime fechaA)
        {
            string sqlStatement;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Access date literals are month-first. One day is added to the upper bound so
                // rows timestamped during the final day are included.
                sqlStatement = "select * from hist_tc where (FechaA between #"+ fechaDe.ToString("MM/dd/yyyy") +" # and (#" + fechaA.ToString("MM/dd/yyyy") + "# + 1)) order by fechaa";
            }
            else
            {
                // Style 103 reads dd/mm/yyyy, matching the format written here.
                sqlStatement = "select * from hist_tc where (FechaA between convert(date, '"+ fechaDe.ToString("dd/MM/yyyy") + "',103) and dateadd(day, 1, convert(date, '"+ fechaA.ToString("dd/MM/yyyy") + "',103))) order by fechaa";
            }
            return clsConexion.GetData2(sqlStatement);
        }

        public bool eliminarHistorialTipoCambio(DateTime fechaDe, DateTime fechaA)
        {
            string sqlStatement;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                // Uses the same range as the listing, so it deletes exactly the rows that query
                // shows.
                sqlStatement = "delete * from hist_tc where (FechaA between #" + fechaDe.ToString("MM/dd/yyyy") + " # and (#" + fechaA.ToString("MM/dd/yyyy") + "# + 1))";
            }
            else
            {
                sqlStatement = "delete from hist_tc where (FechaA between convert(date, '" + fechaDe.ToString("dd/MM/yyyy") + "',103) and dateadd(day, 1, convert(date, '" + fechaA.ToString("dd/MM/yyyy") + "',103)))";
            }
            return clsConexion.EjecutarComando(sqlStatement, "");
        }
    }

    class Modulos
    {
        public static frmAuBitacora frmBitacora = new frmAuBitacora();
    }
}

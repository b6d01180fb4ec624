/*
 * Maintains the sale references in tblReferenciasVenta, labels such as PARA LLEVAR, with their
 * creation date and user. An instance acts as a current record: cargarRegistro fills referencia,
 * fAlta and uAlta, guardarNuevo inserts whatever referencia holds, and guardarModificado renames
 * it. Outcome messages land in respuesta. cargarPredeterminados wipes the table and inserts three
 * fixed labels, while cargarRegistros can return the same labels as an in-memory table. Text
 * values have single quotes doubled before being concatenated into SQL.
 */
using Telnevo.Conexiones;
using System;
using System.Data;
using System.Linq;

namespace Telnevo.Ventas
{
    class clsReferenciasVenta
    {
        public String referencia { get; set; }
        public String fAlta { get; set; }
        public String uAlta { get; set; }
        public String respuesta { get; set; }

        /// <summary>
        /// Cargar este registro
        /// </summary>
        public bool cargarRegistro(String elValor)
        {
            limpiar();
            // The lookup uses LIKE, so % or _ in elValor act as wildcards and the first matching
            // row wins. Calling limpiar beforehand means a miss leaves empty fields and only the
            // not-found message.
            using (DataTableReader dr = new DataTableReader(clsConexion.GetData("select * from tblReferenciasVenta where referencia like '" + elValor?.Replace("'", "''") + "'")))
            {

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        this.uAlta = dr["uAlta"].ToString();
                        this.referencia = dr["Referencia"].ToString();
                        this.fAlta = dr["fAlta"].ToString();
                        return true;
                    }
                }
                else {
                    this.respuesta = "No se encuentra registro "+elValor;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Cargar todos los registros
        /// </summary>
        public DataTable cargarRegistros(Boolean predeterminados = false)
        {
            string sql = "select * from tblReferenciasVenta";
            try
            {
                using (DataTable dt = clsConexion.GetData(sql))
                {
                    // There are three cases: rows found returns them; no rows with predeterminados
                    // false returns null and a message; no rows with predeterminados true returns
                    // the defaults built below.
                    if (dt.Rows.Count > 0 || !predeterminados)
                    {
                        if (dt.Rows.Count <= 0 && !predeterminados) {
                            this.respuesta = "No se encuentra registros.";
                            return null;
                        }

                        return dt;
                    }
                    else {
                        // The defaults exist only in this in-memory table and nothing is inserted
                        // into the database. Its columns are rebuilt as Referencia, FAlta and
                        // UAlta.
                        dt.Columns.Clear();
                        dt.Columns.Add("Referencia");
                        dt.Columns.Add("FAlta");
                        dt.Columns.Add("UAlta");

                        dt.Rows.Clear();
                        // DateTime.Today has a midnight time, so each fAlta reads as the current
                        // date followed by 00:00:00.
                        dt.Rows.Add(
                            new object[] {
                                "PARA LLEVAR",
                                DateTime.Today.ToString("dd/MM/yyyy HH:mm:ss"),
                                "0"
                            }
                        );

                        dt.Rows.Add(
                            new object[] {
                                "A DOMICILIO",
                                DateTime.Today.ToString("dd/MM/yyyy HH:mm:ss"),
                                "0"
                            }
                        );

                        dt.Rows.Add(
                            new object[] {
                                "PARA AQUI",
                                DateTime.Today.ToString("dd/MM/yyyy HH:mm:ss"),
                                "0"
                            }
                        );
                        return dt;
                    }
                }

            }
            catch
            {
                // Any error, including one from the query itself, yields null with a generic
                // message.
                this.respuesta = "Error general al consultar registros.";
                return null; 
            }
        }

        /// <summary>
        /// Limpiar
        /// </summary>
        private void limpiar()
        {
            this.respuesta = "";
            this.referencia = "";
            this.fAlta = "";
            this.uAlta = "";
        }

        /// <summary>
        /// Existe 
        /// </summary>
        public bool existeRegistro(String elValor)
        {
            String sql = "select referencia from tblReferenciasVenta where referencia like '"+elValor?.Replace("'", "''")+"'";

            try
            {
                using (DataTableReader dr = new DataTableReader(clsConexion.GetData(sql)))
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            return true;
                        }
                    }
                    else {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A query error is stored in respuesta and returned as false, so guardarNuevo
                // treats it as no duplicate.
                this.respuesta = ex.Message;
            }

            return false;

        }

        /// <summary>
        /// Guardar Nuevo
        /// </summary>
        public bool guardarNuevo(String idUsuario)
        {
            // The duplicate check uses the referencia held by this instance, which must be set
            // before calling, and matches with LIKE.
            if (this.existeRegistro(this.referencia))
            {
                this.respuesta = "Ya existe registro " + this.referencia;
                return false;
            }

            // idUsuario is concatenated unquoted, so it must be numeric. Because this check
            // follows the duplicate test, a duplicate is reported even when the id is also bad.
            if (!Utilerias.clsUtilerias.esNumerico(idUsuario))
            {
                this.respuesta = "No se pudo realizar operación";
                return false;
            }

            String sql = "insert into tblReferenciasVenta(referencia, uAlta, fAlta) values ('"+ this.referencia?.Replace("'", "''") +"',"+ idUsuario;
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                sql += ",now())";
            }
            else {
                sql += ",getdate())";
            }
            if (clsConexion.EjecutarComando(sql,true)) {
                this.respuesta = "Operación satisfactoria";
                return true;
            }
            this.respuesta = "No se pudo realizar operación";
            return false;
        }

        /// <summary>
        /// Guardar Modificado
        /// </summary>
        public bool guardarModificado(String nuevaReferencia)
        {
            // A change of letter case alone skips the duplicate check, so renaming para llevar to
            // PARA LLEVAR is allowed. this.referencia must already be loaded, or ToUpper throws.
            if (this.referencia.ToUpper() != nuevaReferencia.ToUpper()) { 
                if (this.existeRegistro(nuevaReferencia))
                {
                    this.respuesta = "Ya existe registro " + nuevaReferencia;
                    return false;
                }
            }

            // The WHERE uses = rather than LIKE, and this.referencia keeps the old name after a
            // successful update.
            if (clsConexion.EjecutarComando("update tblReferenciasVenta set referencia = '" + nuevaReferencia.Replace("'", "''") + "' where referencia = '" + this.referencia.Replace("'", "''") + "'",true))
            {
                this.respuesta = "Operación satisfactoria";
                return true;
            }
            this.respuesta = "No se pudo realizar operación";
            return false;
        }

        /// <summary>
        /// Eliminar Registros
        /// </summary>
        private bool eliminarRegistros() {
            // Deletes every row; within this class only cargarPredeterminados calls it.
            return clsConexion.EjecutarComando("delete from tblReferenciasVenta",false);
        }

        /// <summary>
        /// Eliminar Registro
        /// </summary>
        public bool eliminarRegistro(String elValor)
        {
            // An exact match with =, unlike the LIKE lookups; nothing is written to respuesta.
            return clsConexion.EjecutarComando("delete from tblReferenciasVenta where referencia = '"+ elValor?.Replace("'", "''") +"'",true);
        }

        /// <summary>
        /// Cargar Predeterminados
        /// </summary>
        public bool cargarPredeterminados(int idUsuario)
        {
            limpiar();
            //Se eliminan todos los registros primero
            if(!eliminarRegistros())
            {
                this.respuesta = "No se pudo eliminar registros.";
                return false;
            }

            // Access uses now() and other drivers use getdate(); both include the time.
            String fecha = "getdate()";
            if (clsConexion.miConexion.controlador == "MS Access")
            {
                fecha = "now()";
            }
            // Insert results are ignored: once the delete succeeds, the method reports success
            // whatever the inserts return. idUsuario is an int, so the value concatenated here is
            // always numeric.
            clsConexion.EjecutarComando("insert into tblReferenciasVenta(referencia, fAlta, uAlta) values('A DOMICILIO'," + fecha +","+ idUsuario.ToString() +");",false);
            clsConexion.EjecutarComando("insert into tblReferenciasVenta(referencia, fAlta, uAlta) values('PARA AQUI'," + fecha +"," + idUsuario.ToString() + ");", false);
            clsConexion.EjecutarComando("insert into tblReferenciasVenta(referencia, fAlta, uAlta) values('PARA LLEVAR'," + fecha +"," + idUsuario.ToString() + ");", true);
            this.respuesta = "Se ha cargado predeterminados.";
            return true;
        }

        /// <summary>
        /// Cargar Referencias Venta
        /// </summary>
        public DataTable cargarReferenciasVenta()
        {
            // Returns only the referencia column, unpaged; obtenerReferenciasVenta below returns
            // the same column one page at a time through getDataPg.
            return clsConexion.GetData("select referencia from tblReferenciasVenta");
        }

        /// <summary>
        /// Obtener Referencias Venta
        /// </summary>
        public DataTable obtenerReferenciasVenta(int pagina, int cantidadRegistros)
        {
            return clsConexion.getDataPg("select referencia from tblReferenciasVenta",pagina,cantidadRegistros);
        }
    }
}

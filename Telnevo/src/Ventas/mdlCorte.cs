/*
 * Plain data holder for a cash cut, with no logic: nothing here computes or checks a value, so
 * each total, difference and flag holds only what the filling code assigns. Payment amounts come
 * in two parallel sets, the Sistema and Arqueo properties, for efectivo, tarjeta, bono, deposito,
 * cheque and transferencia. satisfactorio and msgRespuesta carry the outcome of the operation that
 * filled the object.
 */
namespace Telnevo.Ventas
{
    public class mdlCorte
    {
        /// <summary>
        /// idCorte and the three fecha properties are strings, so their format is whatever the
        /// filling code writes.
        /// </summary>
        public string idCorte { get; set; }
        public string fechaAlta { get; set; }
        public int usuarioAlta { get; set; }
        public decimal saldoinicial { get; set; }
        public string estatus { get; set; }
        public string fechaCorte { get; set; }
        public int usuarioCorte { get; set; }
        public decimal totalVentas { get; set; }
        public decimal totalCompras { get; set; }
        public decimal ventasSinIVA { get; set; }
        public decimal ventasConIVA { get; set; }
        public decimal ingresosVentas { get; set; }
        public decimal otrosIngresos { get; set; }
        public decimal egresosCompras { get; set; }
        public decimal otrosEgresos { get; set; }
        public decimal totalArqueo { get; set; }
        public decimal efectivoSistema { get; set; }
        public decimal tarjetaSistema { get; set; }
        public decimal bonoSistema { get; set; }
        public decimal depositoSistema { get; set; }
        public decimal chequeSistema { get; set; }
        public decimal transferenciaSistema { get; set; }
        public decimal diferenciaSistema { get; set; }
        public decimal efectivoArqueo { get; set; }
        public decimal tarjetaArqueo { get; set; }
        public decimal bonoArqueo { get; set; }
        public decimal depositoArqueo { get; set; }
        public decimal chequeArqueo { get; set; }
        public decimal transferenciaArqueo { get; set; }
        public int caja { get; set; }
        public string fechaSaldoInicial { get; set; }
        public decimal iva1 { get; set; }
        public decimal iva2 { get; set; }
        public decimal ventasCredito { get; set; }
        public decimal ventasCanceladas { get; set; }
        public bool satisfactorio { get; set; }
        public string msgRespuesta { get; set; }
    }
}

/*
 * Holds one supplier record with no behaviour of its own: company and short name, the RFC and NIT
 * identifiers, a postal address, phone, fax, mobile, email and web contacts, and credit terms. It
 * also carries audit dates and employee IDs, contact and notes text, and a satisfactorio flag with
 * msgRespuesta text for reporting an operation's outcome. Every member is a plain public
 * auto-property except the internal moneda field.
 */
using System;

namespace Telnevo.Compras
{
    public class mdlProveedor
    {
        /// <summary>
        /// Internal field, unlike the rest, so only code in the same assembly can reach it.
        /// </summary>
        internal string moneda;
        public int idProveedor { get; set; }
        public string NomCorto { get; set; }
        public string Empresa { get; set; }
        public string RFC { get; set; }
        public string Calle { get; set; }
        public string Numero { get; set; }
        public string Colonia { get; set; }
        public string Ciudad { get; set; }
        public string Estado { get; set; }
        public string Pais { get; set; }
        public string CodigoPostal { get; set; }
        public string Depto { get; set; }
        public string NumTel1 { get; set; }
        public string Ext1 { get; set; }
        public string NumTel2 { get; set; }
        public string Ext2 { get; set; }
        public string NumFax { get; set; }
        public string extfax { get; set; }
        public string TelMovil { get; set; }
        public string Email { get; set; }
        public string WebPage { get; set; }
        public decimal saldo { get; set; }
        public decimal Dias_lim_pago { get; set; }
        public decimal limiteCredito { get; set; }
        /// <summary>
        /// Stored independently of limiteCredito and Dias_lim_pago; nothing here keeps the three
        /// consistent.
        /// </summary>
        public bool credito { get; set; }
        public DateTime TiempoB { get; set; }
        public DateTime FechaI { get; set; }
        public DateTime FechaA { get; set; }
        public DateTime FechaB { get; set; }
        public int IdempleadoA { get; set; }
        public int IdempleadoB { get; set; }
        public bool baja { get; set; }
        public string Contacto { get; set; }
        public string Puesto { get; set; }
        public string Notas { get; set; }
        public DateTime FechaC { get; set; }
        public string telmovil2 { get; set; }
        public string NotasEmergentes { get; set; }
        public string NIT { get; set; }
        public string giro { get; set; }
        /// <summary>
        /// Defaults to false, so a model reports success only once some code sets it.
        /// </summary>
        public bool satisfactorio { get; set; }
        public string msgRespuesta { get; set; }
    }
}

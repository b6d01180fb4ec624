/*
 * Spells a decimal amount in Spanish words, followed by a currency word and the cents as NN/100.
 * ToCardinal splits the rounded amount, letras builds the words recursively through resto for the
 * remainders, and apocope shortens a trailing uno before mil, millones and the currency.
 */
using System;

namespace Telnevo.Utilerias
{
    /// <summary>
    /// Importe con letra de los documentos: "mil doscientos treinta y cuatro PESOS 50/100".
    /// </summary>
    public static class clsNumalet
    {
        static readonly string[] unidades = { "cero", "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve",
            "diez", "once", "doce", "trece", "catorce", "quince", "dieciséis", "diecisiete", "dieciocho", "diecinueve",
            "veinte", "veintiuno", "veintidós", "veintitrés", "veinticuatro", "veinticinco", "veintiséis", "veintisiete", "veintiocho", "veintinueve" };
        static readonly string[] decenas = { "", "", "", "treinta", "cuarenta", "cincuenta", "sesenta", "setenta", "ochenta", "noventa" };
        static readonly string[] centenas = { "", "ciento", "doscientos", "trescientos", "cuatrocientos", "quinientos", "seiscientos", "setecientos", "ochocientos", "novecientos" };

        public static string ToCardinal(string numero, string moneda)
        {
            // Convert.ToDecimal parses with the current culture and throws on text that is not a
            // number; Math.Round to two places rounds halves to even, so 2.345 becomes 2.34.
            decimal importe = Math.Round(Convert.ToDecimal(numero), 2);
            long entero = (long)Math.Truncate(importe);
            int centavos = (int)((importe - entero) * 100);
            return apocope(letras(entero)) + " " + moneda + " " + centavos.ToString("00") + "/100";
        }

        static string letras(long n)
        {
            if (n < 30)
                return unidades[n];
            if (n < 100)
                return decenas[n / 10] + (n % 10 > 0 ? " y " + unidades[n % 10] : "");
            if (n == 100)
                return "cien";
            if (n < 1000)
                return centenas[n / 100] + resto(n % 100);
            if (n < 1000000)
                return (n / 1000 == 1 ? "mil" : apocope(letras(n / 1000)) + " mil") + resto(n % 1000);
            return (n / 1000000 == 1 ? "un millón" : apocope(letras(n / 1000000)) + " millones") + resto(n % 1000000);
        }

        static string resto(long n)
        {
            return n > 0 ? " " + letras(n) : "";
        }

        // "uno" se vuelve "un" delante de "mil", "millones" y la moneda.
        static string apocope(string texto)
        {
            // Checked first so veintiuno takes its accent as veintiún; the general rule below
            // would give veintiun.
            if (texto.EndsWith("veintiuno"))
                return texto.Substring(0, texto.Length - 9) + "veintiún";
            return texto.EndsWith("uno") ? texto.Substring(0, texto.Length - 3) + "un" : texto;
        }
    }
}

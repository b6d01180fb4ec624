/*
 * Checks the conversion of an amount to words in Spanish, with the currency name after the words
 * and the cents written as two digits over 100.
 */
using Telnevo.Utilerias;
using Xunit;

namespace Enterprise.Tests
{
    public class NumaletTests
    {
        [Theory]
        [InlineData("1", "un PESOS 00/100")]
        [InlineData("21.05", "veintiún PESOS 05/100")]
        [InlineData("100", "cien PESOS 00/100")]
        [InlineData("1234.5", "mil doscientos treinta y cuatro PESOS 50/100")]
        [InlineData("21000", "veintiún mil PESOS 00/100")]
        [InlineData("1000000.99", "un millón PESOS 99/100")]
        [InlineData("2501116", "dos millones quinientos un mil ciento dieciséis PESOS 00/100")]
        public void ImporteConLetra(string importe, string esperado)
        {
            // The cases cover the short forms used before a noun ("un", "veintiún", "cien"),
            // thousands and millions; 1000000.99 drops to "un millón" and keeps 99 only in the
            // 99/100 part.
            Assert.Equal(esperado, clsNumalet.ToCardinal(importe, "PESOS"));
        }
    }
}

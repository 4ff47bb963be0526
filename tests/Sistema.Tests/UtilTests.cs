/*
 * Pins the Util.Util validators and parsers: CPF and CNPJ check digits with and without mask,
 * conversion of DBNull, bad text and other types to default values, a date-to-text round trip, and
 * the values PreparaNull turns into DBNull.
 */
using System;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>The rules of Util.Util that the registrations and the data layer rest on.</summary>
    public class UtilTests
    {
        [Theory]
        [InlineData("529.982.247-25", true)]
        [InlineData("52998224725", true)]
        [InlineData("52998224724", false)]
        [InlineData("111.111.111-11", false)]
        [InlineData("", false)]
        public void ValidaCPF(string cpf, bool valido)
        {
            Assert.Equal(valido, Util.Util.ValidaCPF(cpf));
        }

        [Theory]
        [InlineData("11.222.333/0001-81", true)]
        [InlineData("11222333000180", false)]
        [InlineData("00000000000000", false)]
        public void ValidaCNPJ(string cnpj, bool valido)
        {
            Assert.Equal(valido, Util.Util.ValidaCNPJ(cnpj));
        }

        [Fact]
        public void ParsersTratamDBNullETextoInvalido()
        {
            Assert.Equal(0, Util.Util.ParseInt(DBNull.Value));
            Assert.Equal(0, Util.Util.ParseInt("abc"));
            // A long is converted, not rejected, so values read as 64-bit integers still parse.
            Assert.Equal(42, Util.Util.ParseInt(42L));
            Assert.Equal(string.Empty, Util.Util.ParseString(DBNull.Value));
            Assert.Equal(0d, Util.Util.ParseDouble("x"));
            Assert.Equal(' ', Util.Util.ParseChar(DBNull.Value));
            // The empty date mask text parses to DateTime.MinValue, the same value PreparaNull
            // below turns into DBNull.
            Assert.Equal(DateTime.MinValue, Util.Util.ParseDateTime("  /  /"));
            DateTime data = new DateTime(2026, 12, 13, 10, 5, 0);
            Assert.Equal(data, Util.Util.ParseDateTime(Util.Util.ParseDateString(data)));
        }

        [Fact]
        public void PreparaNullTornaVaziosEmNulo()
        {
            // Zero, the empty string and DateTime.MinValue are treated as empty and become DBNull;
            // other values pass through unchanged.
            Assert.Equal(DBNull.Value, Util.Util.PreparaNull(0));
            Assert.Equal(DBNull.Value, Util.Util.PreparaNull(""));
            Assert.Equal(DBNull.Value, Util.Util.PreparaNull(DateTime.MinValue));
            Assert.Equal(5, Util.Util.PreparaNull(5));
        }
    }
}

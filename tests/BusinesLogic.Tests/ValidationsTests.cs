using LormeVan.BusinesLogic;
using Xunit;

namespace BusinesLogic.Tests
{
    public class ValidationsTests
    {
        /// <summary>A mark's barcode is checked by its own check digit: an EAN-8 weighs its first digit 3, an EAN-13 its first digit 1.</summary>
        [Theory]
        [InlineData("55123457", true)]
        [InlineData("55123453", false)]
        public void Ean8IsCheckedByItsCheckDigit(string code, bool valid)
        {
            Assert.Equal(valid, Validations.IsEAN8(code));
            Assert.True(Validations.IsEAN13("4006381333931"));
        }
    }
}

using CALNELIA.Utility;
using FenneLia.Utility;
using FenneLia.Validation;
using Xunit;

namespace FenneLia.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void StringCipher_IsDeterministicReversibleAndComparableIgnoringCase()
        {
            string c1 = StringCipher.Encrypt("Lozinka čćžšđ 1");
            string c2 = StringCipher.Encrypt("Lozinka čćžšđ 1");

            // The same input always gives the same cipher text.
            Assert.Equal(c1, c2);
            Assert.NotEqual(c1, StringCipher.Encrypt("Lozinka čćžšđ 2"));
            // Decrypt accepts the lower-case form of the cipher text. An empty string decrypts to
            // an empty string.
            Assert.Equal("Lozinka čćžšđ 1", StringCipher.Decrypt(c1.ToLower()));
            Assert.Equal("", StringCipher.Decrypt(""));
        }

        [Fact]
        public void Mod11Ini_AddsCheckDigitThatTheModelAlgorithmAccepts()
        {
            // Appends one check digit: "12345" becomes "123455".
            Assert.Equal("123455", Util.Mod11Ini("12345"));

            var ma = new ModelAlgorithm();
            var rp = new RetParams();
            Assert.True(ma.Mod11Ini(Util.Mod11Ini("334445556669"), ref rp).IsValid);
            Assert.False(ma.Mod11Ini("123456", ref rp).IsValid);
        }

        [Fact]
        public void Iban_IsValidatedByMod97AndShownInGroupsOfFour()
        {
            // Spaces and foreign IBANs are accepted. One changed digit fails the check, and an
            // empty string is invalid.
            Assert.True(IBAN.Validate_IBAN_Ino("HR12 1001 0051 8630 0016 0"));
            Assert.True(IBAN.Validate_IBAN_Ino("DE89370400440532013000"));
            Assert.False(IBAN.Validate_IBAN_Ino("HR1210010051863000161"));
            Assert.False(IBAN.Validate_IBAN_Ino(""));

            // Uppercases and groups the IBAN by four characters. ArrangeIBAN gives the same result
            // from an already spaced form.
            Assert.Equal("HR12 1001 0051 8630 0016 0", IBAN.DecorateIBAN("hr1210010051863000160"));
            Assert.Equal(IBAN.DecorateIBAN("HR1210010051863000160"), Util.ArrangeIBAN("HR12 1001 0051 8630 0016 0"));
        }
    }
}

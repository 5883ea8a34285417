using System.Collections.Generic;
using System.Windows.Forms;
using CALNELIA.Validation;
using DevExpress.XtraEditors;
using FenneLia.Validation;
using Xunit;

namespace FenneLia.Tests
{
    public class ValidationTests
    {
        private static TextEdit Txt(string text)
        {
            return new TextEdit { Text = text };
        }

        [Fact]
        public void ValidationEngine_ShowsFirstFailingRuleOnEditor_AndIsSilentWhenDisabled()
        {
            var vr = new ValRules();
            var valMax = new FenneLiaVal(null);
            using (var frm = new Form())
            {
                var txtEAN = Txt("4006381333932");
                frm.Controls.Add(txtEAN);
                var rules = new Dictionary<BaseEdit, List<ValItem>>
                {
                    { txtEAN, new List<ValItem>
                        {
                            new ValItem(vr.MinMax, "", new ValParamObject { Min = 8, Max = 14 }),
                            new ValItem(vr.CheckFunc, "", new ValParamObject(valMax.IsEanGtin))
                        }
                    }
                };
                var val = new ValidationEngine(frm, rules);

                // The EAN length is within 8..14, but CheckFunc rejects it. ValidateChildren gives
                // the same result as PerformValidation.
                Assert.False(val.PerformValidation());
                Assert.False(frm.ValidateChildren(ValidationConstraints.None));

                txtEAN.Text = "4006381333931";
                Assert.True(val.PerformValidation());
                Assert.True(frm.ValidateChildren(ValidationConstraints.None));

                // "1" would fail MinMax. While Disabled is set, validation still returns true.
                txtEAN.Text = "1";
                val.Disabled = true;
                Assert.True(val.PerformValidation());
            }
        }

        [Fact]
        public void ValRules_RangeLengthAndPaymentReference()
        {
            var vr = new ValRules();

            // Both bounds are inclusive: 3 characters pass MinMax, and 365 passes IsIntRange with
            // Max 365.
            Assert.True(vr.MinMax(Txt("abc"), new ValParamObject { Min = 3, Max = 5 }).IsValid);
            Assert.Equal("Minimalan obavezan broj znakova je 3, makismalan 5 ! Sada ih ima 2",
                vr.MinMax(Txt("ab"), new ValParamObject { Min = 3, Max = 5 }).Error);

            Assert.True(vr.IsIntRange(Txt("365"), new ValParamObject { Min = 0, Max = 365 }).IsValid);
            Assert.Equal("Dozvoljeni raspon je od 0 do 365 !", vr.IsIntRange(Txt("366"), new ValParamObject { Min = 0, Max = 365 }).Error);
            // A decimal comma is not a whole number, so the range check is never reached.
            Assert.Equal("Očekujem cijeli broj!", vr.IsIntRange(Txt("1,5"), new ValParamObject { Min = 0, Max = 365 }).Error);

            // Digits in parts separated by single hyphens pass. Two hyphens in a row, or a letter
            // in a part, are rejected with their own messages.
            Assert.True(vr.IsPayModel(Txt("123-4567-89"), new ValParamObject()).IsValid);
            Assert.Equal("Nisu dozvoljene 2 crtice jedna za drugom!", vr.IsPayModel(Txt("12--3"), new ValParamObject()).Error);
            Assert.Equal("Dio poziva 12a mora sadržavati samo brojke!", vr.IsPayModel(Txt("12a"), new ValParamObject()).Error);
        }

        [Fact]
        public void ValRules_SkipCheckFromForm_SkipsTheRule()
        {
            var vr = new ValRules();
            bool skip = true;
            // The skip function is read on each call. While it returns true, even "x" passes
            // IsDecimal.
            var p = new ValParamObject { CheckAndSkipFromFormFunc = new AdditionalCheckFromForm(() => skip) };

            Assert.True(vr.IsDecimal(Txt("x"), p).IsValid);
            skip = false;
            Assert.Equal("Očekujem decimalni broj!", vr.IsDecimal(Txt("x"), p).Error);
        }

        [Fact]
        public void FenneLiaVal_FormatRules()
        {
            var v = new FenneLiaVal(null);

            Assert.True(v.CheckOIB(new ValParamObject { Val = "69435151530" }).IsValid);
            Assert.False(v.CheckOIB(new ValParamObject { Val = "69435151531" }).IsValid);
            // An OIB with a wrong check digit or only 10 digits is rejected.
            Assert.False(v.CheckOIB(new ValParamObject { Val = "6943515153" }).IsValid);

            Assert.True(v.IsEanGtin(new ValParamObject { Val = "96385074" }).IsValid);
            // An empty EAN passes. Only 8, 12, 13 or 14 digits are allowed, so 11 digits fail.
            Assert.True(v.IsEanGtin(new ValParamObject { Val = "" }).IsValid);
            Assert.Equal("EAN 40063813339 mora imati 8, 12, 13 ili 14 znamenki!", v.IsEanGtin(new ValParamObject { Val = "40063813339" }).Error);

            Assert.True(v.IsEmail(new ValParamObject { Val = "racuni@firma.hr" }).IsValid);
            Assert.False(v.IsEmail(new ValParamObject { Val = "racuni@firma" }).IsValid);
            // An empty list passes. Entries are separated by "; ", and the error names the first
            // invalid address.
            Assert.True(v.IsEmailMultipleAllowEmpty(new ValParamObject { Val = "" }).IsValid);
            Assert.Equal("E-mail adresa b@ nije ispravna!", v.IsEmailMultipleAllowEmpty(new ValParamObject { Val = "a@b.hr; b@" }).Error);

            Assert.True(v.IsBic(new ValParamObject { Val = "ZABAHR2X" }).IsValid);
            Assert.False(v.IsBic(new ValParamObject { Val = "ZABA2X" }).IsValid);
            Assert.Equal("Vrijednost 0 nije dozvoljena!", v.NotAllowed_0(new ValParamObject { Val = "0" }).Error);
        }

        [Fact]
        public void ModelAlgorithm_ControlDigits()
        {
            var ma = new ModelAlgorithm();
            var rp = new RetParams();

            Assert.True(ma.Iso7064_11_10("69435151530", ref rp).IsValid);
            // The error shows the computed check digit (kbu) and the given one (kbr).
            Assert.Equal("Krivi kbr: kbu=1 kbr=0", ma.Iso7064_11_10("69435151531", ref rp).Error);
            Assert.Equal("Sve znamenke su iste!", ma.Mod11Jmb("111111111", ref rp).Error);
            Assert.Equal("Model ne počinje sa znamenkom 3!", ma.Mod11P7("456", ref rp).Error);
        }

        [Fact]
        public void Checkers_OznNeedsNumber_NoCheckPassesValue()
        {
            Assert.Equal("Morate unijeti broj!", Checkers.Ozn("JM", "kom").Error);
            Assert.True(Checkers.No_Check("x").IsValid);
        }
    }
}

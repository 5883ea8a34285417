/*
 * Validation rules for DevExpress editors. Each public method takes the editor being checked as
 * sender, plus its ValParamObject, and returns a ModelResult. That result is either valid or
 * carries a user-facing error message. Several rules first ask SkipCheck, which defers to a
 * delegate supplied through the parameter object. The "allow empty" variants accept blank text and
 * otherwise hand over to IsInt or IsIntRange. CheckFunc and CheckFuncWithSkipCheck write the
 * editor text into param.Val before calling a custom delegate, and IsPayModel overwrites param.Min
 * and param.Max. The parameter object is therefore read and written, not only read.
 */
using System;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using System.IO;

namespace CALNELIA.Validation
{
    /// <summary>
    /// Holds no fields. Each rule casts sender with "as", so a rule must be given the editor type
    /// it expects; a different type yields null and the following property access throws.
    /// </summary>
    class ValRules
    {

        /// <summary>
        /// The limit defaults to 100 characters and is replaced by the first Param element when one
        /// exists. For example, Param {50} with 60 characters of text gives an error naming 50 and
        /// 60. Param itself must be non-null.
        /// </summary>
        public ModelResult MaxLen(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            int max = 100;
            if (param.Param.Length > 0)
                max = Convert.ToInt32(param.Param[0]);

            if (t.Text.Length > max)
                return new ModelResult(string.Format("Makimalno dozvoljeno {0} znakova! Sada ih ima {1}", max, t.Text.Length));
            return new ModelResult(true);
        }

        /// <summary>
        /// A selection fails in two cases: EditValue is null, or EditValue is set but the displayed
        /// text is blank or whitespace.
        /// </summary>
        public ModelResult LkpNotNull(object sender, ValParamObject param)
        {
            if (this.SkipCheck(param))
                return new ModelResult(true);
            GridLookUpEdit t = sender as GridLookUpEdit;
            if (t.EditValue == null)
                return new ModelResult("Morate izabrati vrijednost!");

            if (t.Text.Trim().Length == 0)
            {
                return new ModelResult("Morate izabrati vrijednost!");
            }

            return new ModelResult(true);
        }

        /// <summary>
        /// Unlike LkpNotNull, a null EditValue is accepted here. A non-null value whose displayed
        /// text is blank is still rejected.
        /// </summary>
        public ModelResult LkpAllowNull(object sender, ValParamObject param)
        {
            if (this.SkipCheck(param))
                return new ModelResult(true);

            GridLookUpEdit t = sender as GridLookUpEdit;
            if (t.EditValue == null)
                return new ModelResult(true);
            if (t.Text.Trim().Length == 0)
            {
                return new ModelResult("Morate izabrati vrijednost!");
            }

            return new ModelResult(true);
        }

        /// <summary>
        /// Returns true only when a delegate is present and it returns true. A null param or a
        /// missing delegate means the rule runs normally.
        /// </summary>
        private bool SkipCheck(ValParamObject param)
        {
            if (param == null)
            {
                return false;
            }
            if (param.CheckAndSkipFromFormFunc != null)
            {
                if (param.CheckAndSkipFromFormFunc())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only checks that a date was chosen; any date value passes.
        /// </summary>
        public ModelResult DataEditNotNull(object sender, ValParamObject param)
        {
            DateEdit t = sender as DateEdit;
            if (t.EditValue == null)
                return new ModelResult("Morate izabrati datum!");

            return new ModelResult(true);
        }

        /// <summary>
        /// Time of day is dropped with .Date before comparing, and both bounds are inclusive. For
        /// example, with Param[1] at midnight on a given day, a value later that same day still
        /// passes. Param[0] and Param[1] must be DateTime values, or the casts throw.
        /// </summary>
        public ModelResult DataEditRange(object sender, ValParamObject param)
        {
            DateEdit t = sender as DateEdit;

            if (t.EditValue == null)
                return new ModelResult("Morate izabrati datum!");

            System.DateTime date = t.DateTime.Date;
            if (param.Param.Length != 2)
                MessageBox.Show("Check date, expecting 2 params");
            if (date < (DateTime)param.Param[0] || date > (DateTime)param.Param[1])
            {
                return new ModelResult(string.Format("Dozvoljeni raspon je od {0} do {1} !",
                    ((DateTime)param.Param[0]).Date,
                    ((DateTime)param.Param[1]).Date));
            }

            return new ModelResult(true);
        }

        /// <summary>
        /// The 200-character cap is checked before the filesystem. Directory.Exists returns false
        /// for empty or malformed paths, so those fail with the "does not exist" message.
        /// </summary>
        public ModelResult IsDir(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;

            if (t.Text.Length > 200)
                return new ModelResult(string.Format("Dozvoljen je path od max. 200 znakova"));
            if (Directory.Exists(t.Text) == false)
                return new ModelResult(string.Format("Ne postoji direktorij " + t.Text));

            return new ModelResult(true);
        }

        /// <summary>
        /// Empty or whitespace text is valid. Otherwise, characters other than hyphens are counted
        /// on the trimmed text and must be between 1 and 22.
        /// </summary>
        public ModelResult IsPayModel(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;

            if (t.Text.Trim().Length == 0)
                return new ModelResult(true);

            int znakova = t.Text.Trim().Replace("-", "").Length;

            // These assignments overwrite whatever Min and Max the caller put on the shared param
            // object, so later readers of param see 1 and 22.
            param.Min = 1;
            param.Max = 22;
            if (znakova > param.Max || znakova < param.Min)
                return new ModelResult(string.Format("Minimalan obavezan broj znakova je {0}, makismalan {1} ! Sada ih ima {2}", param.Min, param.Max, t.Text.Length));

            if (t.Text.IndexOf("--") >= 0)
                return new ModelResult(string.Format("Nisu dozvoljene 2 crtice jedna za drugom!"));

            // Up to three hyphens give at most four parts. Each part must be at most 13 characters
            // and parse as a long. For example, "12-345-6789" splits into 12, 345 and 6789 and
            // passes. "-12" yields an empty first part, which fails long.TryParse.
            string[] dijeloviPoziva = t.Text.Split('-');
            if (dijeloviPoziva.Length > 4)
            {
                return new ModelResult(string.Format("Dozvoljene max. 3 crtice!"));
            }

            foreach (string dio in dijeloviPoziva)
            {
                if (dio.Length > 13)
                {
                    return new ModelResult(string.Format("Dio poziva {0} je duži od 13 znakova!", dio));
                }

                long broj;
                if (!long.TryParse(dio, out broj))
                {
                    return new ModelResult(string.Format("Dio poziva {0} mora sadržavati samo brojke!", dio));
                }
            }

            return new ModelResult(true);
        }

        /// <summary>
        /// Counts raw text length, spaces included, against param.Min and param.Max, both
        /// inclusive.
        /// </summary>
        public ModelResult MinMax(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;

            int br = t.Text.Length;
            if (br > param.Max || br < param.Min)
                return new ModelResult(string.Format("Minimalan obavezan broj znakova je {0}, makismalan {1} ! Sada ih ima {2}", param.Min, param.Max, t.Text.Length));
            return new ModelResult(true);
        }

        /// <summary>
        /// A hidden editor always passes. This check runs after SkipCheck, so a skip from the form
        /// wins even for visible editors.
        /// </summary>
        public ModelResult IsDecimalWithVisibility(object sender, ValParamObject param)
        {
            if (this.SkipCheck(param))
                return new ModelResult(true);

            TextEdit t = sender as TextEdit;
            if (t.Visible == false)
                return new ModelResult(true);
            decimal no;
            if (decimal.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem decimalni broj!");

            return new ModelResult(true);
        }

        /// <summary>
        /// Parsing uses decimal.TryParse with the current culture, so the accepted decimal
        /// separator follows the thread's culture. Empty text fails.
        /// </summary>
        public ModelResult IsDecimal(object sender, ValParamObject param)
        {
            if (this.SkipCheck(param))
                return new ModelResult(true);

            TextEdit t = sender as TextEdit;
            decimal no;
            if (decimal.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem decimalni broj!");


            return new ModelResult(true);
        }

        /// <summary>
        /// The value must parse as a decimal and lie within param.Min to param.Max inclusive. For
        /// example, with 0 and 100, "100" passes and "100.5" fails.
        /// </summary>
        public ModelResult IsStopa(object sender, ValParamObject param)
        {
            if (this.SkipCheck(param))
                return new ModelResult(true);
            TextEdit t = sender as TextEdit;
            decimal no;
            if (decimal.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem decimalni broj!");

            if (no < param.Min || no > param.Max)
                return new ModelResult(string.Format("Broj mora biti u rasponu od {0} do {1} ", param.Min, param.Max));
            
            return new ModelResult(true);
        }

        /// <summary>
        /// Blank or whitespace-only text passes. Anything else goes to IsInt unchanged, untrimmed.
        /// </summary>
        public ModelResult IsIntAllowNull(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            if (t.Text.Trim().Length==0)
            {
                return new ModelResult(true);
            }

            return this.IsInt(sender, param);
        }

        /// <summary>
        /// int.TryParse fails on empty text, decimals and values outside the Int32 range. For
        /// example, "3000000000" fails with the whole-number message.
        /// </summary>
        public ModelResult IsInt(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            int no;
            if (int.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem cijeli broj!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Only the first character is checked, after upper-casing. "b12" passes on 'B', while
        /// empty text and anything starting outside A–U fail.
        /// </summary>
        public ModelResult IsCharInSpecRange(object sender, ValParamObject param)
        {
            //od A do U
            TextEdit t = sender as TextEdit;
            if (t.Text.Length == 0)
                return new ModelResult("Raspon mora biti od A do U!");
            char ch = t.Text.ToUpper()[0];

            if (ch >= 'A' && ch <= 'U')
            {
                return new ModelResult(true);
            }

            return new ModelResult("Raspon mora biti od A do U!");

        }

        /// <summary>
        /// The range result from IsIntRange is returned unchanged. For example, with Max 365 and
        /// input 150, the rule shows the over-120-days notice and still returns valid.
        /// </summary>
        public ModelResult IsIntRange_RokPlacanja(object sender, ValParamObject param)
        {
            ModelResult isValid = this.IsIntRange(sender, param);

            int no = 0;
            TextEdit t = sender as TextEdit;
            // Re-parsed here only to compare with 120; on parse failure no stays 0, so no notice
            // appears.
            int.TryParse(t.Text, out no);

            if (isValid.IsValid && no > 120)
            {
                Util.MBoxInfo("Rok plaćanja je veći od 120 dana!");
            }

            return isValid;
        }

        /// <summary>
        /// Both bounds are inclusive. For example, Min 1 and Max 10 accept "1" and "10" and reject
        /// "11" with the range message.
        /// </summary>
        public ModelResult IsIntRange(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            int no;
            if (int.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem cijeli broj!");

            if (no < param.Min || no > param.Max)
                return new ModelResult(string.Format("Dozvoljeni raspon je od {0} do {1} !", param.Min, param.Max));
            return new ModelResult(true);
        }

        /// <summary>
        /// Same empty handling as IsIntAllowNull, but non-blank text must also satisfy param.Min
        /// and param.Max.
        /// </summary>
        public ModelResult IsIntRangeAllowEmpty(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;

            if (t.Text.Trim().Length == 0)
            {
                return new ModelResult(true);
            }

            return this.IsIntRange(sender, param);
        }

        /// <summary>
        /// Decimal counterpart of IsIntRange, with inclusive param.Min and param.Max bounds.
        /// </summary>
        public ModelResult IsDecimalRange(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            decimal no;
            if (decimal.TryParse(t.Text, out no) == false)
                return new ModelResult("Očekujem cijeli broj!");

            if (no < param.Min || no > param.Max)
                return new ModelResult(string.Format("Dozvoljeni raspon je od {0} do {1} !", param.Min, param.Max));
            return new ModelResult(true);
        }

        /// <summary>
        /// The minimum defaults to 5 and is replaced by the first Param element when one exists.
        /// The raw text length is compared, so spaces count.
        /// </summary>
        public ModelResult MinLen(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            int min = 5;
            if (param.Param.Length > 0)
                min = Convert.ToInt32(param.Param[0]);
            if (t.Text.Length < min)
                return new ModelResult(string.Format("Minimalan obavezan broj znakova je {0} ! Sada ih ima {1}", min, t.Text.Length));
            return new ModelResult(true);
        }

        /// <summary>
        /// The delegate reads the editor text from param.Val rather than from the editor, which is
        /// why Val is set before the call. Only its IsValid and Error are used, rewrapped into a
        /// new ModelResult.
        /// </summary>
        public ModelResult CheckFunc(object sender, ValParamObject param)
        {
            TextEdit t = sender as TextEdit;
            param.Val = t.Text;
            ModelResult result = param.CustomFunc(param);
            if (!result.IsValid)
                return new ModelResult(result.Error);
            return new ModelResult(true);
        }

        /// <summary>
        /// Uses the boolean param.SkipCheck flag, not the SkipCheck method and its form delegate.
        /// Otherwise it behaves as CheckFunc.
        /// </summary>
        public ModelResult CheckFuncWithSkipCheck(object sender, ValParamObject param)
        {
            if (param.SkipCheck)
            {
                return new ModelResult(true);
            }
            TextEdit t = sender as TextEdit;
            param.Val = t.Text;
            ModelResult result = param.CustomFunc(param);
            if (!result.IsValid)
                return new ModelResult(result.Error);
            return new ModelResult(true);
        }
        
    }
}

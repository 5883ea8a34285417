using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;

namespace CALNELIA.Validation
{
    /// <summary>
    /// Provjera editora forme: na Validating editora izvode se njegova pravila redom,
    /// prva greška se prikazuje na editoru (DXErrorProvider) i editor ne prolazi validaciju.
    /// </summary>
    public class ValidationEngine
    {
        private const string TabErrorMark = " (!)";

        private Dictionary<BaseEdit, List<ValItem>> rules;
        private DXErrorProvider errorProvider;

        public XtraTabControl TabCtrl { get; set; }

        /// <summary>
        /// Isključena provjera (npr. stavke dok se provjerava zaglavlje).
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Oznaka forme da je u tijeku punjenje ili provjera (forma sama preskače popratne radnje).
        /// </summary>
        public bool ValidationSkipFlag { get; set; }

        public ValidationEngine()
        {
            rules = new Dictionary<BaseEdit, List<ValItem>>();
        }

        public ValidationEngine(Form owner, Dictionary<BaseEdit, List<ValItem>> rules)
        {
            this.rules = rules;
            errorProvider = new DXErrorProvider(owner);
            foreach (BaseEdit edt in rules.Keys)
                edt.Validating += Editor_Validating;
        }

        private void Editor_Validating(object sender, CancelEventArgs e)
        {
            if (Disabled)
            {
                errorProvider.SetError((BaseEdit)sender, "");
                return;
            }
            if (!Validate((BaseEdit)sender))
                e.Cancel = true;
        }

        private bool Validate(BaseEdit edt)
        {
            foreach (ValItem item in rules[edt])
            {
                ModelResult res = item.Rule(edt, item.Param);
                if (!res.IsValid)
                {
                    errorProvider.SetError(edt, string.IsNullOrEmpty(item.Message) ? res.Error : item.Message);
                    return false;
                }
            }
            errorProvider.SetError(edt, "");
            return true;
        }

        /// <summary>
        /// Provjerava sve editore (i one na skrivenim karticama).
        /// </summary>
        public bool PerformValidation()
        {
            if (Disabled)
                return true;
            bool valid = true;
            foreach (BaseEdit edt in rules.Keys)
            {
                if (!Validate(edt))
                    valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Kartice s editorima u grešci dobivaju oznaku u nazivu.
        /// </summary>
        public void ShowTabErrors()
        {
            if (TabCtrl == null)
                return;
            foreach (XtraTabPage page in TabCtrl.TabPages)
            {
                string text = page.Text.EndsWith(TabErrorMark) ? page.Text.Substring(0, page.Text.Length - TabErrorMark.Length) : page.Text;
                bool hasError = rules.Keys.Any(x => !string.IsNullOrEmpty(errorProvider.GetError(x)) && IsOnPage(x, page));
                page.Text = hasError ? text + TabErrorMark : text;
            }
        }

        private static bool IsOnPage(Control c, XtraTabPage page)
        {
            for (Control p = c.Parent; p != null; p = p.Parent)
            {
                if (p == page)
                    return true;
            }
            return false;
        }

        public void ClearAllErrors()
        {
            if (errorProvider == null)
                return;
            errorProvider.ClearErrors();
            ShowTabErrors();
        }
    }
}

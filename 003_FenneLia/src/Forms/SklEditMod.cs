/*
 * Edits one warehouse settings record (SklMod) inside the XtraFormEditable framework. The base
 * class drives the steps: InitEditors binds the two lookups to code lists, and LoadRecord reads
 * the row by IDRec into the controls. SaveRecord copies the controls back and hands rec over
 * through RecData, and SetValidators makes both lookups required. The three checkboxes are stored
 * as the integers 0 and 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using DevExpress.XtraEditors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Podešavanja skladišta (SklMod): vrsta skladišta, period inventure, negativna zaliha, pozicije, ambalaža
    /// </summary>
    public partial class SklEditMod : XtraFormEditable
    {
        private SklMod rec = new SklMod();

        public SklEditMod()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Ozn("SKL_ISKL", lkpSKL_ISKL, ctxRead);
            Editors.Ozn("SKL_INVPER", lkpSKL_INVPER, ctxRead);
            lblOrg.Text = "";
        }

        public override void LoadRecord()
        {
            // rec is loaded through ctx, while the lookups and the organisation name use ctxRead.
            rec = ctx.SklMod.Find(IDRec);
            Org org = ctxRead.Org.Find(rec.IDOrg);
            if (org != null)
            {
                lblOrg.Text = org.OJ + " " + org.Naziv;
            }
            lkpSKL_ISKL.EditValue = rec.SKL_ISKL;
            lkpSKL_INVPER.EditValue = rec.SKL_INVPER;
            // Convert.ToBoolean treats any non-zero value as true, so a stored 2 also shows as
            // checked and is saved back as 1.
            chkSKL_IZAL.Checked = Convert.ToBoolean(rec.SKL_IZAL);
            chkSKL_IPOZIC.Checked = Convert.ToBoolean(rec.SKL_IPOZIC);
            chkSKL_IAMB.Checked = Convert.ToBoolean(rec.SKL_IAMB);
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Both lookups have a LkpNotNull rule in SetValidators, so they are expected to hold
            // values here.
            rec.SKL_ISKL = Convert.ToInt32(lkpSKL_ISKL.EditValue);
            rec.SKL_INVPER = Convert.ToInt32(lkpSKL_INVPER.EditValue);
            rec.SKL_IZAL = Convert.ToInt32(chkSKL_IZAL.Checked);
            rec.SKL_IPOZIC = Convert.ToInt32(chkSKL_IPOZIC.Checked);
            rec.SKL_IAMB = Convert.ToInt32(chkSKL_IAMB.Checked);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            // SaveRecord does not call SaveChanges itself; it hands rec to the base class through
            // RecData and returns true.
            RecData = rec;
            Cfg.Instance.DirtyScreen(typeof(SKLPregled));
            return true;
        }

        public override void SetValidators()
        {
            // Validation runs when the user leaves a control, but focus is still allowed to move
            // on.
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            var valRules = new ValRules();
            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { lkpSKL_ISKL, new List<ValItem> { new ValItem(valRules.LkpNotNull, "") } },
                { lkpSKL_INVPER, new List<ValItem> { new ValItem(valRules.LkpNotNull, "") } }
            });
        }
    }
}

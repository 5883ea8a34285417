/*
 * Edits a worker record of the current company. LoadRecord either loads an existing record or adds
 * a new one to the context with a suggested code, and SaveRecord copies the editors back with
 * audit fields. SetValidators checks the code's range and uniqueness, the name length and the
 * email list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditRadnik : XtraFormEditable
    {
        FenneLiaVal valMax;
        /// <summary>
        /// In New mode this entity gets the current IDPod and is added to ctx during LoadRecord;
        /// ExistNotRad relies on that IDPod.
        /// </summary>
        Rad rec = new Rad();

        public EditRadnik()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Ozn("TUSR", lkpTUSR, ctxRead);
            Editors.Org(lkpOrg, ctxRead, int.MinValue, int.MaxValue);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Rad.Find(IDRec);
                txtRAD.Text = rec.RAD1.ToString();
                txtNaziv.Text = rec.Naziv;
                txtTel.Text = rec.Tel;
                txtEMail.Text = rec.EMail;
                lkpTUSR.EditValue = rec.TUSR;
                lkpOrg.EditValue = rec.IDOj;
            }
            else
            {
                // Suggested code is the company's highest code plus 10, or 10 when the company has
                // no workers. For example, a highest code of 120 suggests 130.
                int zadnji = ctx.Rad.Where(x => x.IDPod == Cfg.Instance.IDPod).Select(x => (int?)x.RAD1).Max() ?? 0;
                txtRAD.Text = (zadnji + 10).ToString();
                lkpTUSR.EditValue = (int)Enums.TUSR.OstaliRadnici;
                rec.IDPod = Cfg.Instance.IDPod;
                ctx.Rad.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Convert.ToInt32 relies on the IsIntRange validator having accepted 1 to 999999.
            rec.RAD1 = Convert.ToInt32(txtRAD.Text);
            rec.Naziv = txtNaziv.Text;
            rec.Tel = txtTel.Text;
            rec.EMail = txtEMail.Text;
            rec.TUSR = Convert.ToInt32(lkpTUSR.EditValue);
            rec.IDOj = Convert.ToInt32(lkpOrg.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        /// <summary>
        /// Checks uniqueness within the record's company, excluding this record by ID, so re-saving
        /// an unchanged code passes.
        /// </summary>
        ModelResult ExistNotRad(ValParamObject p)
        {
            int rad = Convert.ToInt32(p.Val);
            if (ctx.Rad.Any(x => x.IDPod == rec.IDPod && x.RAD1 == rad && x.ID != rec.ID))
                return new ModelResult("Radnik sa šifrom " + rad + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtRAD, new List<ValItem> {
                    new ValItem(vr.IsIntRange, "", new ValParamObject { Min = 1, Max = 999999 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotRad)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 50 }) } },
                { txtTel, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 0, Max = 50 }) } },
                { txtEMail, new List<ValItem> {
                    new ValItem(vr.CheckFunc, "", new ValParamObject(valMax.IsEmailMultipleAllowEmpty)) } },
                { lkpTUSR, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } },
                { lkpOrg, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } }
            });
        }
    }
}

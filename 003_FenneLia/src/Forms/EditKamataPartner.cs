/*
 * Edit form for a PartnerKamata row: a partner chosen through edtPar_, a KAMV value, and a DK
 * value from rgDK. A new row takes the current company and DK.Kupac. On edit, valMax.GetPartner
 * fills the partner editor from rec.IDPartner. Validation runs valMax.CheckPartner on the partner
 * and allows only one row per company, partner and DK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditKamataPartner : XtraFormEditable
    {
        FenneLiaVal valMax;
        EditButtonHolder edtPar_;
        PartnerKamata rec = new PartnerKamata();

        public EditKamataPartner()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            // edtPar_ wraps edtPar and lblPar with a SrcPartner source. SaveRecord and the
            // duplicate check read the chosen partner from its IDRec.
            edtPar_ = new EditButtonHolder(this, edtPar, lblPar, new SrcPartner());
            Editors.Ozn("KAMV", lkpKAMV, ctxRead);
        }

        public override void LoadRecord()
        {
            // SetValidators reads valMax.CheckPartner, so valMax must have been built here first.
            // It is built on this form's ctx.
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.PartnerKamata.Find(IDRec);
                valMax.GetPartner(new ValParamObject { Val = rec.IDPartner, Param = new object[] { edtPar_ } });
                lkpKAMV.EditValue = rec.KAMV;
                rgDK.EditValue = rec.DK;
            }
            else
            {
                rec.IDPod = Cfg.Instance.IDPod;
                rgDK.EditValue = (int)DK.Kupac;
                ctx.PartnerKamata.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.IDPartner = Convert.ToInt32(edtPar_.IDRec);
            rec.KAMV = Convert.ToInt32(lkpKAMV.EditValue);
            rec.DK = Convert.ToInt32(rgDK.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult KamataNePostoji(object sender, ValParamObject p)
        {
            int idPartner = Convert.ToInt32(edtPar_.IDRec);
            int dk = Convert.ToInt32(rgDK.EditValue);
            // KAMV is not part of the check, so a second row for the same partner and DK is
            // refused even with another KAMV. The edited record is left out by ID.
            if (ctx.PartnerKamata.Any(x => x.IDPod == rec.IDPod && x.IDPartner == idPartner && x.DK == dk && x.ID != rec.ID))
                return new ModelResult("Za partnera je kamata već definirana!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { edtPar, new List<ValItem> {
                    new ValItem(vr.CheckFunc, "", new ValParamObject { CustomFunc = valMax.CheckPartner, Param = new object[] { edtPar_ } }),
                    new ValItem(KamataNePostoji, "", null) } },
                { lkpKAMV, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } }
            });
        }
    }
}

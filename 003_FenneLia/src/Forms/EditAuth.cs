/*
 * Edit form for an Aut row linking IDUsr to IDPrg in the current company. It overrides the
 * XtraFormEditable hooks: InitEditors fills both lookups and LoadRecord finds or adds the record.
 * SaveRecord copies the lookups and audit fields into the record. SetValidators requires both
 * values and rejects a user/program pair that is already granted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;

namespace FenneLia.Forms
{
    public partial class EditAuth : XtraFormEditable
    {
        Aut rec = new Aut();

        public EditAuth()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Usr(lkpUsr, ctxRead);
            Editors.Prg(lkpPrg, ctxRead);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Aut.Find(IDRec);
                lkpUsr.EditValue = rec.IDUsr;
                lkpPrg.EditValue = rec.IDPrg;
            }
            else
            {
                rec.IDPod = Cfg.Instance.IDPod;
                // A new record takes the current company and is added to the context at load time;
                // SaveRecord only fills in its fields.
                ctx.Aut.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.IDUsr = Convert.ToInt32(lkpUsr.EditValue);
            rec.IDPrg = Convert.ToInt32(lkpPrg.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult AutNePostoji(object sender, ValParamObject p)
        {
            int idUsr = Convert.ToInt32(lkpUsr.EditValue);
            int idPrg = Convert.ToInt32(lkpPrg.EditValue);
            // Uses the values now in the lookups. x.ID != rec.ID leaves out the record being
            // edited, so saving an existing grant again unchanged is not reported as a duplicate.
            if (ctx.Aut.Any(x => x.IDPod == rec.IDPod && x.IDUsr == idUsr && x.IDPrg == idPrg && x.ID != rec.ID))
                return new ModelResult("Korisnik već ima ovlaštenje za taj program!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { lkpUsr, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } },
                { lkpPrg, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null),
                    new ValItem(AutNePostoji, "", null) } }
            });
        }
    }
}

/*
 * Edit form for one Kamata row: a KAMV value, a start date OdDatuma, Stopa and KAMGM. Records with
 * PROM InitialLoadNoChange open with every editor read-only. New records start at today's date and
 * are added to ctx on load. Validation requires both lookups and the date, keeps Stopa within
 * 0–100, and allows one row per KAMV and start date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    public partial class EditKamata : XtraFormEditable
    {
        Kamata rec = new Kamata();

        public EditKamata()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Ozn("KAMV", lkpKAMV, ctxRead);
            Editors.Ozn("KAMGM", lkpKAMGM, ctxRead);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Kamata.Find(IDRec);
                lkpKAMV.EditValue = rec.KAMV;
                dtOdDatuma.DateTime = rec.OdDatuma;
                txtStopa.Text = rec.Stopa.ToString();
                lkpKAMGM.EditValue = rec.KAMGM;

                if (rec.PROM == (int)Prom.InitialLoadNoChange)
                {
                    Util.SetEditorsReadOnly(new List<BaseEdit>() { lkpKAMV, dtOdDatuma, txtStopa, lkpKAMGM });
                }
            }
            else
            {
                // NullifyDate is applied to the date here, in SaveRecord and in DatumSlobodan, so
                // the stored value and the compared value are treated alike.
                dtOdDatuma.DateTime = Util.NullifyDate(DateTime.Now);
                rec.PROM = (int)Prom.AllowedChange;
                ctx.Kamata.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.KAMV = Convert.ToInt32(lkpKAMV.EditValue);
            rec.OdDatuma = Util.NullifyDate(dtOdDatuma.DateTime);
            // Convert.ToDecimal parses with the current culture, so the typed decimal separator
            // must match it. IsStopa on txtStopa checks the 0 to 100 range.
            rec.Stopa = Convert.ToDecimal(txtStopa.Text);
            rec.KAMGM = Convert.ToInt32(lkpKAMGM.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult DatumSlobodan(object sender, ValParamObject p)
        {
            int kamv = Convert.ToInt32(lkpKAMV.EditValue);
            DateTime od = Util.NullifyDate(dtOdDatuma.DateTime);
            // A start date may be used only once per KAMV. The record being edited is left out by
            // ID, and KAMGM plays no part in the check.
            if (ctx.Kamata.Any(x => x.KAMV == kamv && x.OdDatuma == od && x.ID != rec.ID))
                return new ModelResult("Za tu vrstu kamate već postoji stopa od tog datuma!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { lkpKAMV, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } },
                { dtOdDatuma, new List<ValItem> {
                    new ValItem(vr.DataEditNotNull, "", null),
                    new ValItem(DatumSlobodan, "", null) } },
                { txtStopa, new List<ValItem> {
                    new ValItem(vr.IsStopa, "", new ValParamObject { Min = 0, Max = 100 }) } },
                { lkpKAMGM, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } }
            });
        }
    }
}

/*
 * Edit form for one Drz record. LoadRecord fills the text boxes from the found record, or adds a
 * new one with DRZKLAS 0 and PROM AllowedChange. SaveRecord copies the boxes back and upper-cases
 * both codes. The validators require a 2-character Kod2 and a 3-character Kod3 that
 * valMax.IsAlphaOnly accepts, keep Kod2 unique, require KodNum in 1–999 and names of 2–100
 * characters, and allow an empty IDVal.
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
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditDrzava : XtraFormEditable
    {
        FenneLiaVal valMax;
        Drz rec = new Drz();

        public EditDrzava()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Val(lkpVal, ctxRead);
        }

        public override void LoadRecord()
        {
            // SetValidators takes valMax.IsAlphaOnly as a delegate, which needs valMax to be set
            // here first. valMax is built on this form's ctx.
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Drz.Find(IDRec);
                txtKod2.Text = rec.Kod2;
                txtKod3.Text = rec.Kod3;
                txtKodNum.Text = rec.KodNum.ToString();
                txtNaziv.Text = rec.Naziv;
                txtNazivEng.Text = rec.NazivEng;
                lkpVal.EditValue = rec.IDVal;

                // Records with PROM InitialLoadNoChange keep their three codes read-only; the
                // names and IDVal stay editable.
                if (rec.PROM == (int)Prom.InitialLoadNoChange)
                {
                    Util.SetEditorsReadOnly(new List<BaseEdit>() { txtKod2, txtKod3, txtKodNum });
                }
            }
            else
            {
                rec.DRZKLAS = 0; //ostale države
                rec.PROM = (int)Prom.AllowedChange;
                ctx.Drz.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Kod2 = txtKod2.Text.ToUpper();
            rec.Kod3 = txtKod3.Text.ToUpper();
            // Relies on txtKodNum having passed its IsIntRange rule (1 to 999), so the text parses
            // as a whole number.
            rec.KodNum = Convert.ToInt32(txtKodNum.Text);
            rec.Naziv = txtNaziv.Text;
            rec.NazivEng = txtNazivEng.Text;
            rec.IDVal = lkpVal.EditValue.GetValAllowNull();
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotDrz(ValParamObject p)
        {
            // Upper-cases the input the same way SaveRecord does, so a code typed in lower case is
            // compared in the form it will be saved in. The record being edited is left out by ID,
            // and the check is not limited to a company.
            string kod2 = p.Val.ToString().ToUpper();
            if (ctx.Drz.Any(x => x.Kod2 == kod2 && x.ID != rec.ID))
                return new ModelResult("Država s kodom " + kod2 + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtKod2, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 2 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(valMax.IsAlphaOnly)),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotDrz)) } },
                { txtKod3, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 3 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(valMax.IsAlphaOnly)) } },
                { txtKodNum, new List<ValItem> {
                    new ValItem(vr.IsIntRange, "", new ValParamObject { Min = 1, Max = 999 }) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 100 }) } },
                { txtNazivEng, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 100 }) } },
                { lkpVal, new List<ValItem> {
                    new ValItem(vr.LkpAllowNull, "", null) } }
            });
        }
    }
}

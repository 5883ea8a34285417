/*
 * Edits one Prg record: a code, a name, a description and an OVL value chosen from a lookup.
 * InitEditors fills that lookup through Editors.Ozn with the "OVL" key on ctxRead. LoadRecord
 * loads the record, or adds a new one with OVL defaulting to 0. SaveRecord writes the editors back
 * along with the user and time. SetValidators enforces field lengths, a non-empty lookup and a
 * unique PRG1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;

namespace FenneLia.Forms
{
    public partial class EditProgram : XtraFormEditable
    {
        Prg rec = new Prg();

        public EditProgram()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Ozn("OVL", lkpOVL, ctxRead);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Prg.Find(IDRec);
                txtPRG.Text = rec.PRG1;
                txtNaziv.Text = rec.Naziv;
                txtOpis.Text = rec.Opis;
                lkpOVL.EditValue = rec.OVL;

                //šifra programa veže izbornik i ovlaštenja
                Util.SetControlReadOnly(txtPRG);
            }
            else
            {
                // New programs start with OVL 0 selected in the lookup.
                lkpOVL.EditValue = 0;
                ctx.Prg.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.PRG1 = txtPRG.Text;
            rec.Naziv = txtNaziv.Text;
            rec.Opis = txtOpis.Text;
            rec.OVL = Convert.ToInt32(lkpOVL.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotPrg(ValParamObject p)
        {
            string prg = p.Val.ToString();
            // PRG1 must be unique across all programs. The record being edited is excluded by its
            // ID.
            if (ctx.Prg.Any(x => x.PRG1 == prg && x.ID != rec.ID))
                return new ModelResult("Program " + prg + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtPRG, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 8 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotPrg)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 50 }) } },
                { txtOpis, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 0, Max = 100 }) } },
                { lkpOVL, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } }
            });
        }
    }
}

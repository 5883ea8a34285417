/*
 * Edits one Konto record. LoadRecord builds the FenneLiaVal helper on ctx, then either loads the
 * record by IDRec or adds a new one marked AllowedChange. SaveRecord writes Konto1, both names,
 * the user and the time onto rec. SetValidators checks the account number for length, through
 * valMax.IsDigitOnly, and for uniqueness across all Konto rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditKonto : XtraFormEditable
    {
        /// <summary>
        /// LoadRecord assigns this field and SetValidators reads it, so SetValidators needs
        /// LoadRecord to have run first.
        /// </summary>
        FenneLiaVal valMax;
        Konto rec = new Konto();

        public EditKonto()
        {
            InitializeComponent();
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Konto.Find(IDRec);
                txtKonto.Text = rec.Konto1;
                txtNaziv.Text = rec.Naziv;
                txtNazivKratki.Text = rec.NazivKratki;

                // For accounts marked InitialLoadNoChange, the number is locked and only the names
                // can change.
                if (rec.PROM == (int)Prom.InitialLoadNoChange)
                {
                    Util.SetControlReadOnly(txtKonto);
                }
            }
            else
            {
                rec.PROM = (int)Prom.AllowedChange;
                ctx.Konto.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Konto1 = txtKonto.Text;
            rec.Naziv = txtNaziv.Text;
            rec.NazivKratki = txtNazivKratki.Text;
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotKonto(ValParamObject p)
        {
            string konto = p.Val.ToString();
            // No IDPod filter applies here, so an account number must be unique across all Konto
            // rows. The current record is excluded by its ID.
            if (ctx.Konto.Any(x => x.Konto1 == konto && x.ID != rec.ID))
                return new ModelResult("Konto " + konto + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            // txtKonto carries three rules: length 1 to 10, valMax.IsDigitOnly, and uniqueness.
            // NazivKratki has Min 0, so it may be left empty.
            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtKonto, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 1, Max = 10 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(valMax.IsDigitOnly)),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotKonto)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 100 }) } },
                { txtNazivKratki, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 0, Max = 50 }) } }
            });
        }
    }
}

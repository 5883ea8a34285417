/*
 * Editor for one PdvKontiranje row, which maps a book (PD), tax kind (VPD), tax rate (IDPorezDet)
 * and country class (KONTODRZ) to an account. It overrides the hooks of XtraFormEditable.
 * LoadRecord fills the lookups and either loads the row or adds a new one to ctx. SaveRecord
 * copies the editor values into the row, rejects duplicate key combinations and sets RecData. It
 * does not call SaveChanges itself.
 */
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    /// <summary>
    /// Kontiranje PDV-a: knjiga, vrsta poreza, stopa i tip države → konto
    /// </summary>
    public partial class PDVEditKontiranje : FenneLia.Forms.XtraFormEditable
    {
        /// <summary>
        /// Starts as a new entity. In Edit mode it is replaced by the row loaded from ctx.
        /// </summary>
        PdvKontiranje rec = new PdvKontiranje();

        public PDVEditKontiranje()
        {
            InitializeComponent();
        }

        public override void LoadRecord()
        {
            Editors.Ozn("PD", lkpPD, ctx);
            Editors.Ozn("DRZKLAS", lkpDRZ, ctx);
            Editors.Porez(lkpPorez, ctx);
            Editors.Konto(lkpKonto, ctx, "", "");

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.PdvKontiranje.Find(IDRec);
                lkpPD.EditValue = rec.PD;
                // A null VPD shows as empty text, which the IsIntAllowNull rule accepts.
                txtVPD.Text = rec.VPD.HasValue ? rec.VPD.ToString() : "";
                lkpPorez.EditValue = rec.IDPorezDet;
                lkpDRZ.EditValue = rec.KONTODRZ;
                lkpKonto.EditValue = rec.IDKonto;
            }
            else
            {
                // Adding the new row at load makes ctx track it, so later field assignments are
                // part of the same context.
                ctx.PdvKontiranje.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.PD = Convert.ToInt32(lkpPD.EditValue);
            // Empty text means null. Otherwise the IsInt validator is relied on for
            // Convert.ToInt32 to succeed.
            rec.VPD = txtVPD.Text.Trim().Length == 0 ? (int?)null : Convert.ToInt32(txtVPD.Text);
            rec.IDPorezDet = lkpPorez.EditValue == null ? (int?)null : Convert.ToInt32(lkpPorez.EditValue);
            rec.KONTODRZ = lkpDRZ.EditValue == null ? (int?)null : Convert.ToInt32(lkpDRZ.EditValue);
            rec.IDKonto = Convert.ToInt32(lkpKonto.EditValue);

            // The combination of PD, VPD, rate and country class must be unique among rows other
            // than this one. A new row still has ID 0, so no saved row is excluded.
            if (ctx.PdvKontiranje.Any(x => x.ID != rec.ID && x.PD == rec.PD && x.VPD == rec.VPD
                                        && x.IDPorezDet == rec.IDPorezDet && x.KONTODRZ == rec.KONTODRZ))
            {
                MessageBox.Show("Kontiranje za ovu knjigu, vrstu poreza, stopu i tip države već postoji!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            this.RecData = rec;
            return true;
        }

        public override void SetValidators()
        {
            // Lets focus leave a field that fails validation.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules valCustom = new ValRules();

            // PD and account are required, VPD must be an integer or empty, and rate and country
            // class are optional.
            val = new CALNELIA.Validation.ValidationEngine(this, new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>
            {
                {this.lkpPD, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } },
                {this.txtVPD, new List<ValItem> { new ValItem(valCustom.IsIntAllowNull, "", null) } },
                {this.lkpPorez, new List<ValItem> { new ValItem(valCustom.LkpAllowNull, "", null) } },
                {this.lkpDRZ, new List<ValItem> { new ValItem(valCustom.LkpAllowNull, "", null) } },
                {this.lkpKonto, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } }
            });
        }
    }
}

/*
 * Edits one SklCij price record for a Roba item, a date and a price type, and derives the
 * secondary price by dividing the typed primary price by the secondary-currency rate valid on the
 * chosen date. InitEditors builds the item picker that LoadRecord, SetValidators and SaveRecord
 * later read. LoadRecord creates valMax, which SetValidators and SaveRecord use, and fills the
 * editors while inLoad holds back the change handlers. After load, editing the primary price or
 * the date recomputes the read-only secondary price and the rate label. SaveRecord copies the
 * editors back into rec.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Data;
using FenneLia.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALNELIA.Validation;
using DevExpress.XtraEditors.Repository;
using FenneLia.Validation;
using FenneLia.Forms.Helper;
using System.Data.Entity;
using CALNELIA.Utility;

namespace FenneLia.Forms
{
    public partial class SKLEditCij : XtraFormEditable
    {

        #region Dec

        private FenneLiaVal valMax;

        /// <summary>
        /// In New mode this instance is added to ctx. In Edit mode LoadRecord replaces it with the
        /// tracked entity from Find.
        /// </summary>
        SklCij rec = new SklCij();
        EditButtonHolder edtRob_;
        /// <summary>
        /// Secondary-currency units per one unit. It is 0 when GetTecaj finds no rate, and
        /// CalcSecVal then writes a secondary price of 0.
        /// </summary>
        decimal tec = 0;
        /// <summary>
        /// Set while LoadRecord fills editors, so that setting the date or price text does not
        /// overwrite the stored SecCij with a fresh calculation.
        /// </summary>
        bool inLoad = false;

        #endregion

        #region Constructors

        public SKLEditCij()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            txtPrimCij.TextChanged += TxtPrimCij_TextChanged;
            dtDatum.EditValueChanged += DtDatum_EditValueChanged;            
        }

        #endregion


        private void DtDatum_EditValueChanged(object sender, EventArgs e)
        {
            if (inLoad) return;
            GetTecaj(dtDatum.DateTime);
            CalcSecVal();
        }

        private void TxtPrimCij_TextChanged(object sender, EventArgs e)
        {
            if (inLoad) return;
            CalcSecVal();
        }

        /// <summary>
        /// If the text does not parse, txtSecCij keeps its old value, and DisplayCalc gets zeros
        /// and shows "??". Example: prim 750, tec 7.5 gives sec 100, shown with four decimals.
        /// </summary>
        private void CalcSecVal()
        {
            decimal prim = 0, sec = 0;
            if(decimal.TryParse(txtPrimCij.Text, out prim))
            {
                if( prim != 0 && tec != 0)
                {
                    sec = prim / tec;
                }
                else
                {
                    sec = 0;
                }
                txtSecCij.Text = sec.ToString("N4");
            }
            DisplayCalc(prim, sec, dtDatum.DateTime);
        }

        /// <summary>
        /// Works the rate back from the two prices, so in Edit mode it reflects the stored prices
        /// rather than today's rate table.
        /// </summary>
        private void DisplayCalc(decimal prim, decimal sec, DateTime d)
        {
            if(sec != 0 )
                lblTecVal.Text = $"Tečaj: {Cfg.Instance.SecValName} = { (prim / sec).ToString("N4") }";
            else
                lblTecVal.Text = $"Tečaj: ??";
        }

        #region Inherit functions

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            inLoad = true;
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.SklCij.Find(IDRec);
                valMax.GetRoba(new ValParamObject() { Val = rec.IDRoba, Param = new object[] { edtRob_ } });
                dtDatum.DateTime = rec.DatCijene;
                lkpSKL_VRC.EditValue = rec.SKL_VRC;
                txtPrimCij.Text = rec.PrimCij.ToString("N4");
                txtSecCij.Text = rec.SecCij.ToString("N4");
                // Item, price type and date cannot change on an existing record. Only the prices
                // stay editable.
                Util.SetEditorsReadOnly(new List<BaseEdit> { edtRoba, lkpSKL_VRC, dtDatum });
                DisplayCalc(rec.PrimCij, rec.SecCij, rec.DatCijene);
            }
            else
            {
                // Add marks rec as Added in ctx, so the values SaveRecord writes into it later
                // belong to the new entity.
                ctx.SklCij.Add(rec);
                lkpSKL_VRC.EditValue = 1;
                dtDatum.DateTime = DateTime.Now;
            }
            Util.SetEditorsReadOnly(new List<BaseEdit> { txtSecCij });
            // Runs after the date is set and while inLoad is still true. tec is then ready for
            // later edits, but nothing is recalculated now.
            GetTecaj(dtDatum.DateTime);
   
            inLoad = false;
        }


        private void GetTecaj(DateTime d)
        {
            // Takes the newest rate of the configured secondary currency, of the GARROBEXSrednji
            // kind, dated on or before d.
            Tecaj t = ctxRead.Tecaj.Where(x => x.IDVal == Cfg.Instance.SecValID && x.Datum <= d && x.VRK == (int)Enums.VRK.GARROBEXSrednji).OrderByDescending(x=>x.Datum).FirstOrDefault();
            if (t == null)
            { 
                    tec = 0;
            }
            else
            {
                // Scales the quoted rate to one unit. Example: Tecaj1 750 with ValJed 100 gives
                // 7.5.
                tec = t.Tecaj1 / t.ValJed;
            }

        }
        public override void InitEditors()
        {
            Editors.Ozn("SKL_VRC", lkpSKL_VRC, ctxRead);
            lblTecVal.Text = "";

            lblPrimVal.Text = Cfg.Instance.PrimValName;
            lblSecVal.Text = Cfg.Instance.SecValName;

            lblRoba.Text = "";
            edtRob_ = new EditButtonHolder(this, edtRoba, lblRoba, new SrcRoba());
        }


        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            var rob = edtRob_.Rec as Roba;
            rec.IDRoba = rob.ID;
            rec.DatCijene = dtDatum.DateTime.NullifyDate();
            rec.SKL_VRC = Convert.ToInt32(lkpSKL_VRC.EditValue);
            // Convert.ToDecimal throws on text that does not parse. The IsDecimal validators from
            // SetValidators cover both price editors.
            rec.PrimCij = Convert.ToDecimal(txtPrimCij.Text);
            rec.SecCij = Convert.ToDecimal(txtSecCij.Text);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            if (EditMode == FormEditMode.New)
            {
                // For new records only, checks date, item and price type with SklCijExist. When
                // the result's IsValid is true, its Error is shown and the save stops.
                ModelResult valCheck = valMax.SklCijExist(rec.DatCijene, rec.IDRoba, rec.SKL_VRC);
                if (valCheck.IsValid)
                {
                    valCheck.Error.MBoxErr();
                    return false;
                }
            }

            RecData = rec;
            return true;
        }

        public override void PostSave()
        {
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            var valFields = new Dictionary<BaseEdit, List<ValItem>>();
            var valRules = new ValRules();

            // Price type and item are validated only for new records, because LoadRecord makes
            // them read-only in Edit mode.
            if (EditMode == FormEditMode.New)
            {
                valFields.Add(lkpSKL_VRC, new List<ValItem> { new ValItem(valRules.LkpNotNull, "") });
                valFields.Add(edtRoba, new List<ValItem> { new ValItem(valRules.CheckFunc, "", new ValParamObject { CustomFunc = valMax.CheckRoba, Param = new object[] { edtRob_ } }) });
            }
            valFields.Add(txtPrimCij, new List<ValItem> { new ValItem(valRules.IsDecimal, "", new ValParamObject { Min = 4, Max = 100 }) });
            valFields.Add(txtSecCij, new List<ValItem> { new ValItem(valRules.IsDecimal, "", new ValParamObject { Min = 4, Max = 100 }) });

            this.val = new ValidationEngine(this, valFields);
        }
        #endregion
    }
}

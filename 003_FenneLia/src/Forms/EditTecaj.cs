/*
 * Edits one Tecaj record. InitEditors fills the two lookups and LoadRecord either copies an
 * existing record, found by IDRec, into the editors or adds a fresh one to ctx. SaveRecord writes
 * the editor values back, stamps time and user, and refuses a new record whose date, rate type and
 * currency already exist. SetValidators attaches a rule list to each input editor.
 */
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.Validation;
using System;
using System.Collections.Generic;


namespace FenneLia.Forms
{
    public partial class EditTecaj : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord, so SaveRecord's duplicate check needs LoadRecord to have run
        /// first.
        /// </summary>
        FenneLiaVal valMax;
        /// <summary>
        /// In New mode this same instance is added to ctx; in Edit mode it is replaced by the found
        /// record.
        /// </summary>
        Tecaj rec = new Tecaj();

        public EditTecaj()
        {
            InitializeComponent();
            SetEvents();
        }

        #region ================= EVENTS ====================

        private void SetEvents()
        {
            Load += EditTecaj_Load;
        }

        void EditTecaj_Load(object sender, EventArgs e)
        {

        }
        #endregion //EVENTS


        #region ================= OVERRIDES ====================

        public override void InitEditors()
        {
            Editors.Ozn("VRK", lkpVRK, ctx);
            Editors.Val(lkpVAL, ctx);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Tecaj.Find(IDRec);
                dtDatum.EditValue = rec.Datum;
                lkpVAL.EditValue = rec.IDVal;
                lkpVRK.EditValue = rec.VRK;
                txtValJed.Text = rec.ValJed.ToString();
                txtTecaj.Text = rec.Tecaj1.ToString();
            }
            else
                ctx.Tecaj.Add(rec);
        }


        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }


        public override bool SaveRecord()
        {
            //inicijalizacija record objekta iz editora

            rec.Datum = dtDatum.DateTime;
            // Convert.ToInt32 and Convert.ToDecimal throw FormatException on non-numeric text; the
            // rules in SetValidators cover these fields.
            rec.IDVal = Convert.ToInt32(lkpVAL.EditValue);
            rec.VRK = Convert.ToInt32(lkpVRK.EditValue);
            rec.ValJed = Convert.ToInt32(txtValJed.Text);
            rec.Tecaj1 = Convert.ToDecimal(txtTecaj.Text);

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            // Only new records are checked; an IsValid result here means a matching rate is
            // already stored.
            if (EditMode == FormEditMode.New && valMax.TecajPostoji(rec.Datum, rec.VRK, rec.IDVal).IsValid)
            {
                System.Windows.Forms.MessageBox.Show("Tečaj već postoji!", "Pozor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            // RecData is set only when the save passes the duplicate check.
            RecData = rec;
            return true;
        }


        /// <summary>
        /// provjera i greška ispod polja
        /// </summary>
        public override void SetValidators()
        {
            // Focus may leave an editor even while its value is invalid.
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;

            // Maps each editor to its rules; the empty strings are the messages passed to each
            // ValItem.
            Dictionary<BaseEdit, List<ValItem>> valList = new Dictionary<BaseEdit, List<ValItem>>();

            ValRules vlRules = new ValRules();

            valList.Add(txtValJed, new List<ValItem>() { new ValItem(vlRules.IsInt, "", new ValParamObject() { Min = 3, Max = 50 }) });
            valList.Add(txtTecaj, new List<ValItem>() { new ValItem(vlRules.IsDecimal, "", new ValParamObject() { Min = 3, Max = 50 }) });
            valList.Add(dtDatum, new List<ValItem>() { new ValItem(vlRules.DataEditNotNull, "") });
            valList.Add(lkpVAL, new List<ValItem>() { new ValItem(vlRules.LkpNotNull, "") });
            valList.Add(lkpVRK, new List<ValItem>() { new ValItem(vlRules.LkpNotNull, "") });
            
            val = new ValidationEngine(this, valList);
        }
        #endregion //OVERRIDES

    }
}

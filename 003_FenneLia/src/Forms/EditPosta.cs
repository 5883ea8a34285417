/*
 * Edits one postal code record, keyed by country and postal number. LoadRecord fills the country
 * lookup and either loads an existing row or adds a new one to ctx. LoadRecord also creates
 * valMax, which SetValidators uses. SaveRecord only copies editor values into the entity and sets
 * RecData. It calls no SaveChanges itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Validation;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.Validation;
using DevExpress.XtraEditors;

namespace FenneLia.Forms
{
    public partial class EditPosta : XtraFormEditable
    {
        private Model.Posta rec = new Model.Posta();

        FenneLiaVal valMax;

        public EditPosta()
        {
            InitializeComponent();
            SetEvents();
        }
        void SetEvents()
        {
        }


        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            Editors.Drz(lkpDRZ,ctx);
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Posta.Find(IDRec);
                txtNaziv.Text = rec.Naziv;
                txtPTT.Text = rec.PTT;
                lkpDRZ.EditValue = rec.IDDrz;
                // Country and postal number identify the record, so both are locked once it
                // exists.
                Util.SetControlReadOnly(txtPTT);
                Util.SetControlReadOnly(lkpDRZ);
            }
            else
            {
                ctx.Posta.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;            
        }


        public override bool SaveRecord()
        {
            rec.PTT = txtPTT.Text;
            rec.Naziv = txtNaziv.Text;
            // If no country is selected, Convert.ToInt32(null) gives 0. The LkpNotNull rule on
            // lkpDRZ is what keeps this from happening.
            rec.IDDrz = Convert.ToInt32(lkpDRZ.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        /// <summary>
        /// Returns true when any row already has the selected country and the typed postal number.
        /// </summary>
        bool ExistPosta()
        {
            int idrz = Convert.ToInt32(lkpDRZ.EditValue);
            return ctx.Posta.Where(x => x.IDDrz == idrz && x.PTT == txtPTT.Text).Count() > 0;
        }

        public override void SetValidators()
        {
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            var dictVal = new Dictionary<BaseEdit, List<ValItem>>();
            var valRules = new CALNELIA.Validation.ValRules();            
            dictVal.Add(txtNaziv, new List<ValItem>() { new ValItem(valRules.MinMax, "", new ValParamObject() { Min = 3, Max = 50 }) });
            // For new records only, the postal number must be unique within the country chosen in
            // lkpDRZ and be 3 to 10 characters long.
            if (EditMode == FormEditMode.New)
                dictVal.Add(txtPTT, new List<ValItem>() { new ValItem(valRules.CheckFunc, "", new ValParamObject(valMax.ExistNotPosta) { Param = new object[] { lkpDRZ } })
                , new ValItem(valRules.MinMax, "", new ValParamObject() { Min = 3, Max =10 })
                });           
            dictVal.Add(lkpDRZ, new List<ValItem>() { new ValItem(valRules.LkpNotNull, "", null) });
            val = new ValidationEngine(this, dictVal);
        }
    }
}

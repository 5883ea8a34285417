/*
 * Edits a single Naselje record that belongs to a Posta. LoadRecord fills the post lookup, then
 * either finds the stored row and locks the post in Edit mode, or adds the new rec to ctx.
 * SaveRecord copies the editors back into rec and passes it on through RecData. SetValidators
 * requires a post and a name of 3 to 100 characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenneLia.Validation;
using MK.Utility;
using CALNELIA.Validation;
using FenneLia.Model;
using FenneLia.Data;


namespace FenneLia.Forms
{
    public partial class EditNaselje : XtraFormEditable
    {
        public EditNaselje()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += new EventHandler(EditNaselje_Load);
            lkpPTT.QueryPopUp+=new System.ComponentModel.CancelEventHandler(lkpPTT_QueryPopUp);

        }
        /// <summary>
        /// Runs on every popup opening and sets the width to 400 pixels while keeping the current
        /// height.
        /// </summary>
        void lkpPTT_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RepositoryItemGridLookUpEdit gridLookUpEditPTT = ((GridLookUpEdit)sender).Properties;
            gridLookUpEditPTT.PopupFormSize = new System.Drawing.Size(400, gridLookUpEditPTT.PopupFormSize.Height);

        }
        private void EditNaselje_Load(object sender, EventArgs e)
        {

        }

        private Naselje rec = new Naselje();
        private FenneLiaVal valMax;
        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            FenneLia.Data.Editors.Posta(lkpPTT, ctx);
            // Only the name of an existing settlement can be changed, because the post lookup is
            // made read-only.
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Naselje.Find(this.IDRec);
                txtNaziv.Text = rec.Naziv;
                lkpPTT.EditValue = rec.IDPosta;
                Util.SetEditorsReadOnly(new List<BaseEdit> { lkpPTT });
            }
            else
            {
                ctx.Naselje.Add(rec);
            }
            
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        /// <summary>
        /// Always returns true. Convert.ToInt32 turns a null EditValue into 0, so a valid post
        /// depends on the LkpNotNull rule.
        /// </summary>
        public override bool SaveRecord()
        {
            rec.Naziv = txtNaziv.Text;
            rec.IDPosta  = Convert.ToInt32(lkpPTT.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            this.RecData = rec;
            return true;
        }
        private bool ExistNaselje()
        {

            int idPtt = Convert.ToInt32(lkpPTT.EditValue);
            return ctx.Naselje.Where(x => x.IDPosta == idPtt && x.Naziv == txtNaziv.Text.Trim()).Count() > 0;
        }

        /// <summary>
        /// The post lookup must hold a value, and the name must be 3 to 100 characters long.
        /// </summary>
        public override void SetValidators()
        {
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>> objValidators = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>>();
            CALNELIA.Validation.ValRules rule = new CALNELIA.Validation.ValRules();
            objValidators.Add(lkpPTT, new List<CALNELIA.Validation.ValItem>{
				new CALNELIA.Validation.ValItem(rule.LkpNotNull, "")});
            objValidators.Add(txtNaziv, new List<CALNELIA.Validation.ValItem>{
                     new CALNELIA.Validation.ValItem(rule.MinMax, "", new CALNELIA.Validation.ValParamObject(){Min=3, Max=100})});


            this.val = new CALNELIA.Validation.ValidationEngine(this, objValidators);
        }
    }
}

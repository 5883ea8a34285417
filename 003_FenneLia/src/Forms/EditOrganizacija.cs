/*
 * Edits one Org record. LoadRecord either loads the record found by IDRec and fills the editors,
 * or adds the fresh rec to ctx. SaveRecord copies the editor values back into rec, rejects a
 * parent organization that would form a loop, then saves rec and runs SrcSklMod.InsertSklMod
 * inside one database transaction. SetValidators uses valMax, which LoadRecord creates, so
 * LoadRecord must run first when the form is in New mode.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using FenneLia.Model;
using FenneLia.Validation;
using CALNELIA.Validation;
using FenneLia.Enums;
using FenneLia.Data;
using System.Data.Entity;
using System.Linq;

namespace FenneLia.Forms
{
    public partial class EditOrganizacija : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord; SetValidators reads it for the OJ checks in New mode.
        /// </summary>
        FenneLiaVal valMax;
        /// <summary>
        /// Replaced by the loaded entity in Edit mode; in New mode this instance is the one added
        /// to ctx and saved.
        /// </summary>
        Org rec = new Org();
        public EditOrganizacija()
        {
            InitializeComponent();
            SetEvents();
        }
        void SetEvents()
        {
            this.Load += EditOrganizacija_Load;
            txtNaziv.LostFocus += txtNaziv_LostFocus;
        }

        void txtNaziv_LostFocus(object sender, EventArgs e)
        {
            // Only new records get the short name refilled, from the name and the length 15; 15 is
            // also the maximum that SetValidators allows for txtNazivKratki.
            if(EditMode == FormEditMode.New) txtNazivKratki.Text = CALNELIA.Utility.Util.TrimToLen(txtNaziv.Text, 15);
        }
        void EditOrganizacija_Load(object sender, EventArgs e)
        {
        }
        public override void InitEditors()
        {
            Data.Editors.Ozn("TIPOJ", lkpTIPOJ, ctx);
            Data.Editors.Org(this.lkpOJNadredjen, ctx, int.MinValue, int.MaxValue);
        }
        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Org.Find(IDRec);
                txtOJ.Text = rec.OJ.ToString();
                txtNaziv.Text = rec.Naziv;
                txtNazivKratki.Text = rec.NazivKratki;
                txtAdresa.Text = rec.Adresa;
                lkpOJNadredjen.EditValue = rec.IDOrgNadredjen;
                lkpTIPOJ.EditValue = rec.TIPOJ;
                // In Edit mode OJ cannot be changed, and SetValidators adds the OJ checks only for
                // new records.
                CALNELIA.Utility.Util.SetControlReadOnly(txtOJ);
            }
            else
            {
                // Once rec is added to ctx, the SaveChanges calls in SaveRecord insert it; IDPod
                // is the value CheckNadredjena filters by.
                ctx.Org.Add(this.rec);
                rec.IDPod = Cfg.Instance.IDPod;
            }
        }
        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }
        public override bool SaveRecord()
        {
            // Convert.ToInt32 throws on non-numeric text. Both this and the parent check run
            // before the transaction opens, so a false return leaves no transaction behind.
            rec.OJ = Convert.ToInt32(txtOJ.Text);
            rec.IDOrgNadredjen = CALNELIA.Utility.Util.GetValAllowNull(lkpOJNadredjen.EditValue);
            if (!CheckNadredjena()) return false;
            DbContextTransaction transaction = ctx.Database.BeginTransaction();
            try
            {
                rec.Naziv = txtNaziv.Text;
                rec.NazivKratki = txtNazivKratki.Text;
                rec.Adresa = txtAdresa.Text;
                rec.TIPOJ = Convert.ToInt32(lkpTIPOJ.EditValue);
                rec.SysTime = DateTime.Now;
                rec.SysUser = Cfg.Instance.IDUsr;
                RecData = rec;
                // rec is saved before InsertSklMod receives it. Both SaveChanges calls share the
                // transaction, so a failure in either one rolls back both.
                ctx.SaveChanges();

                // Cached option values are converted to the enum and to a bool before being passed
                // to InsertSklMod.
                SKL_INVPER SKL_PeriodInventure = (SKL_INVPER)Convert.ToInt32(Cfg.Instance.Cache.GetOpc("SKL_PeriodInventure"));
                bool SKL_NegativnaZaliha = Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("SKL_NegativnaZaliha"));
                SrcSklMod.InsertSklMod(this.rec, ctx, SKL_PeriodInventure, SKL_NegativnaZaliha);
                ctx.SaveChanges();

                transaction.Commit();
                // The two screens are marked dirty only after the commit succeeds.
                Cfg.Instance.DirtyScreen(typeof(SrcSklMod));
                Cfg.Instance.DirtyScreen(typeof(SKLPregled));
            }
            catch (Exception e)
            {
                transaction.Rollback();
                throw e;
            }
            return true;
        }
        public override void PostSave()
        {
            base.PostSave();
        }
        Boolean CheckNadredjena()
        {
            // Walks up from the chosen parent through IDOrgNadredjen within the current IDPod.
            // Example: rec.ID 5, chosen parent 8, and 8's parent is 5, so saving fails. A null
            // parent finds no row and passes.
            var chkOrg = ctxRead.Org.Where(x=>x.IDPod == Cfg.Instance.IDPod && x.ID == rec.IDOrgNadredjen).FirstOrDefault();
            var visited = new System.Collections.Generic.HashSet<int>();
            // visited ends the walk if existing rows already form a loop that does not pass
            // through rec.
            while (chkOrg != null && visited.Add(chkOrg.ID))
            {
                if (chkOrg.IDOrgNadredjen == rec.ID)
                {
                    MessageBox.Show(
                        "[" + lkpOJNadredjen.Text + "] ne može biti nadređena jer sama ima nadređenu organizaciju [" + rec.Naziv + "]!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                var idNad = chkOrg.IDOrgNadredjen;
                chkOrg = ctxRead.Org.Where(x => x.IDPod == Cfg.Instance.IDPod && x.ID == idNad).FirstOrDefault();
            }
            return true;
        }


        public override void SetValidators()
        {
            // With this setting, focus can leave a control even while its value fails validation.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            var validationList = new System.Collections.Generic.Dictionary<BaseEdit, System.Collections.Generic.List<ValItem>>();
            ValRules val = new ValRules();
            validationList.Add(txtNaziv, new System.Collections.Generic.List<ValItem>() { new ValItem(val.MinMax, "", new ValParamObject() { Min = 3, Max = 50 }), });
            validationList.Add(txtNazivKratki, new System.Collections.Generic.List<ValItem>() { new ValItem(val.MinMax, "", new ValParamObject() { Min = 3, Max = 15 }), });
            validationList.Add(txtAdresa, new System.Collections.Generic.List<ValItem>() { new ValItem(val.MinMax, "", new ValParamObject() { Min = 5, Max = 100}), });
            // OJ is checked by both valMax functions only when a record is created.
            if (EditMode == FormEditMode.New)
                validationList.Add(txtOJ, new System.Collections.Generic.List<ValItem>()  {
                    new ValItem(val.CheckFunc, "", new ValParamObject(new CustomValFuncDel2(valMax.NotAllowed_0))),
                    new ValItem(val.CheckFunc, "", new ValParamObject(new CustomValFuncDel2(valMax.ExistNotOrg))),
                });

            validationList.Add(lkpTIPOJ, new System.Collections.Generic.List<ValItem>() { new ValItem(val.LkpNotNull, "", null), });
            this.val = new ValidationEngine(this, validationList);
        }

    }
}

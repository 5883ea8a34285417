/*
 * Edits one Poruka record through the form's override hooks: InitEditors fills the type lookup,
 * LoadRecord either loads an existing record into the controls or adds a fresh one to the context,
 * and SaveRecord copies the control values back with the current user and time. LoadRecord creates
 * valMax, which SetValidators uses for the code check on new records, so LoadRecord has to run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.Validation;
using CALNELIA.Validation;

namespace FenneLia.Forms
{
    public partial class EditPoruka : XtraFormEditable
    {
        #region Fields

        private FenneLiaVal valMax;
        /// <summary>
        /// Starts as a new entity, which New mode adds to the context; Edit mode replaces it with
        /// the record found by IDRec.
        /// </summary>
        private Model.Poruka rec = new Model.Poruka();

        #endregion Fields

        #region Constructors

        public EditPoruka()
        {
            InitializeComponent();
            SetEvents();
        }

        #endregion Constructors

        #region Methods

        private void SetEvents()
        {
            Load += EditPoruka_Load;
            KeyDown += EditPoruka_KeyDown;
        }

        private void EditPoruka_KeyDown(object sender, KeyEventArgs e)
        {
            // ne obradjujemo keydown ako je fokusiran memo
            if (ActiveControl.Parent is MemoEdit) return;
            ProcessKeyHandlers(sender, e);
        }

        private void EditPoruka_Load(object sender, EventArgs e)
        {

        }

        public override void AttachKeyHandlers()
        {

        }

        public override void InitEditors()
        {
            FenneLia.Data.Editors.Ozn("VTXT", lkpVTXT, ctx);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Poruka.Find(IDRec);
                txtKod.Text = rec.Kod;
                memPoruka.Text = rec.Poruka1;
                lkpVTXT.EditValue = rec.VTXT;
                // The code is locked once saved, which is why SetValidators checks it only in New
                // mode.
                MK.Utility.Util.SetControlReadOnly(txtKod);
            }
            else
            {
                ctx.Poruka.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Kod = txtKod.Text;
            rec.Poruka1 = memPoruka.Text;
            // Convert.ToInt32 turns a null EditValue into 0.
            rec.VTXT = Convert.ToInt32(lkpVTXT.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Dictionary<BaseEdit, List<ValItem>> dict = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules rules = new ValRules();

            if (EditMode == FormEditMode.New)
            {
                // A new code must be 1 to 10 characters and pass valMax.ExistNotPoruka.
                dict.Add(txtKod,
                    new List<ValItem>() 
                    { 
                        new ValItem(rules.MinMax, "", new ValParamObject() { Min = 1, Max = 10 }),
                        new ValItem(rules.CheckFunc, "",new ValParamObject(valMax.ExistNotPoruka)),
                    });
            }
            // The message text must be 5 to 1000 characters, in both modes.
            dict.Add(memPoruka,
                   new List<ValItem>() 
                    { 
                        new ValItem(rules.MinMax, "", new ValParamObject() { Min = 5, Max = 1000 }),
                    });
            dict.Add(lkpVTXT,
                new List<ValItem>() 
                { 
                    new ValItem(rules.LkpNotNull, "", null),
                });
            val = new ValidationEngine(this, dict);
        }

        #endregion Methods
    }
}

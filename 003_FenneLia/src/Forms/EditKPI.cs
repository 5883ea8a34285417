/*
 * Edits one yearly KPI book for the configured IDPod through the editable base form. LoadRecord
 * either loads the record with IDRec for editing, locking the form when its status is 2, or, for a
 * new book, prefills the fields from the latest existing book with the next year and adds the
 * empty record to the context. SaveRecord copies the editors back into that record and, for a new
 * book, rejects a year that already exists or does not follow the latest book by exactly one. The
 * accepted record is passed to the base form through RecData, while SetValidators attaches
 * per-editor length and range rules.
 */
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public partial class EditKPI : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord from the form's context.
        /// </summary>
        FenneLia.Validation.FenneLiaVal valMax;        

        Model.Kpi rec = new Model.Kpi();

        public EditKPI()
        {
            InitializeComponent();
            SetEvents();
        }

        void SetEvents()
        {
        }

        public override void LoadRecord()
        {
            valMax = new FenneLia.Validation.FenneLiaVal(ctx);

            //Postavi Lookup deklariranjem imena liste control i liste nas.
            Editors.Ozn("KPISts", lkpKPISts, ctx);
            // Status cannot be changed here; in Edit mode SaveRecord reads back whatever value was
            // loaded into this lookup.
            lkpKPISts.Enabled = false;

            // Ukoliko je izmjena načina
            if (base.EditMode == FormEditMode.Edit)
            {
                //Generalno sve vezano uz učitavenje podataka za izmjenu
                rec = ctx.Kpi.Find(IDRec);
                txtGodina.Text = rec.Godina.ToString();
                txtNazivNositelja.Text = rec.NositeljDjelatnosti;
                txtAdresa.Text = rec.Adresa;
                txtNazivDjelatnosti.Text = rec.NazivDjelatnosti;
                lkpKPISts.EditValue = rec.KPISts;
                // The year is fixed once a book exists, since it identifies the book within its
                // IDPod.
                txtGodina.Enabled = false;

                //Disable forme ako je KPIStatus = 2
                //Sve ovisi o polju u tabeli
                if (rec.KPISts == 2)
                {
                    DevEx.MakeFormReadOnly(this, new HashSet<string> { });
                }
            }
            else
            {
                Kpi oldKpi = GetOldKpi();
                //Ukoliko je KPI dodavanje postavi default vrjednosti
                lkpKPISts.EditValue = 0;

                if (oldKpi != null)
                {
                    // For example, if the latest book is for 2023, the new one is prefilled with
                    // 2024.
                    txtGodina.Text = (oldKpi.Godina + 1).ToString();
                    txtNazivNositelja.Text = oldKpi.NositeljDjelatnosti;
                    txtAdresa.Text = oldKpi.Adresa;
                    txtNazivDjelatnosti.Text = oldKpi.NazivDjelatnosti;
                }
                else
                {
                    txtGodina.Text = DateTime.Now.Year.ToString();
                }

                // The empty record is added now, so later field assignments in SaveRecord update
                // an entity the context already tracks.
                ctx.Kpi.Add(rec);
            }
        }

        private Kpi GetOldKpi()
        {
            // Picks the book with the highest Godina for the current IDPod, or null when that
            // IDPod has none.
            return ctx.Kpi.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderByDescending(x => x.Godina).FirstOrDefault();
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }
       
        public override bool SaveRecord()
        {
            // Convert.ToInt32 throws on text that is not an integer.
            rec.Godina = Convert.ToInt32(txtGodina.Text);
            rec.IDPod = Cfg.Instance.IDPod;
            rec.NositeljDjelatnosti = txtNazivNositelja.Text;
            rec.Adresa = txtAdresa.Text;
            rec.NazivDjelatnosti = txtNazivDjelatnosti.Text;

            if (EditMode == FormEditMode.New)
            {
                rec.KPISts = 0;

                if (ExistGodina(rec.ID))
                {
                    MessageBox.Show($"Godina {txtGodina.Text} već postoji!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtNazivDjelatnosti.Focus();
                    return false;
                }

                Kpi oldKpi = GetOldKpi();
                if (oldKpi != null)
                {                    
                    // The previous latest book is given status 1 when the new one is saved.
                    oldKpi.KPISts = 1;

                    // For example, a 2024 book can only follow a 2023 book; 2025 after 2023 is
                    // rejected.
                    if (rec.Godina - oldKpi.Godina != 1)
                    {
                        Util.MBoxErr("Godina mora biti za jedan veća od zadnjeg KPI knjige!");
                        return false;
                    }
                }
            }
            else
            {
                // EditValue is unboxed directly to int, so it must hold a boxed int.
                rec.KPISts = (int)lkpKPISts.EditValue;
            }

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            this.RecData = rec;
            return true;
        }

        private bool ExistGodina(int recId)
        {
            if (EditMode == FormEditMode.New)
            {
                // The match compares the stored year as text with the editor's text, so the text
                // must be the plain digits.
                return ctx.Kpi.Where(x => x.Godina.ToString() == txtGodina.Text && x.IDPod == Cfg.Instance.IDPod).Count() > 0;
            }
            else
            {
                return false;
            }
        }

        public override void SetValidators()
        {
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new CALNELIA.Validation.ValRules();
            Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>> dict = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>();

            // The upper bound is the current year at the time the validators are set, and the
            // lower bound is 2015.
            dict.Add(txtGodina, new List<ValItem> { new ValItem(vr.IsIntRange, "", new ValParamObject { Min = 2015, Max =  DateTime.Now.Year }) });
            dict.Add(txtNazivNositelja, new List<ValItem> { new ValItem(vr.MinMax, "", new ValParamObject { Min = 5, Max = 100 }) });
            dict.Add(txtAdresa, new List<ValItem> { new ValItem(vr.MinMax, "", new ValParamObject { Min = 5, Max = 50 }) });
            dict.Add(txtNazivDjelatnosti, new List<ValItem> { new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 50 }) });
            dict.Add(lkpKPISts, new List<ValItem> { new ValItem(vr.LkpNotNull, "", null ) });

            base.val = new ValidationEngine(this, dict);
        }
    }
}

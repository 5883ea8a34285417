/*
 * Edits one company record, in two modes. LoadRecord either finds the record by IDRec and fills
 * the editors, or adds a new entity to ctx. LoadRecord also creates valMax, which SetValidators
 * uses, so LoadRecord must run first. SaveRecord copies the editors back inside a database
 * transaction. For a new company it also seeds related data and a default price list before
 * committing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALNELIA.Validation;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.Validation;
using FenneLia.DataLoader;
using System.Data.Entity;
using DevExpress.XtraEditors;
using FenneLia.Helper;
using DocTemplate = FenneLia.Helper.DocTemplate;

namespace FenneLia.Forms
{
    public partial class EditPoduzece : XtraFormEditable
    {
        /// <summary>
        /// Starts as a fresh entity so New mode can add it straight to ctx; Edit mode replaces it
        /// with the found record.
        /// </summary>
        private Model.Pod rec = new Model.Pod();

        FenneLiaVal valMax;

        /// <summary>
        /// Links the partner button editor, its description label and the partner source;
        /// SaveRecord reads the chosen partner ID from it.
        /// </summary>
        private Helper.EditButtonHolder edtPar_;

        public EditPoduzece()
        {
            InitializeComponent();
            SetEvents();
        }
        void SetEvents()
        {
            this.Load += EditPoduzece_Load;
        }
        void EditPoduzece_Load(object sender, EventArgs e)
        {

        }



        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override void InitEditors()
        {
            edtPar_ = new Helper.EditButtonHolder(this, edtPar, lblPar, new SrcPartner());
        }

        public override void LoadRecord()
        {
            lblPar.Text = "";
            // SetValidators dereferences valMax, so it would throw NullReferenceException if it
            // ran before this line.
            valMax = new FenneLiaVal(ctx);
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Pod.Find(IDRec);
                txtID.Text = rec.ID.ToString();
                txtNaziv.Text = rec.Naziv;
                valMax.GetPartner(new ValParamObject { Val = rec.IDPartner, Param = new object[] { edtPar_ } });
                var p = ctx.Partner.Find(rec.IDPartner);
                // Shows the partner on three lines (code and name, place, then OIB). If no partner
                // row is found it leaves the label empty.
                lblPar.Text = p == null ? "" : string.Format("{0} - {1}\r\n{2}\r\nOIB:{3}", p.SIFF, p.Naziv, p.Mjesto, p.OIB);
                // The ID is the key of a record that already exists, so it is locked in Edit mode.
                Util.SetEditorsReadOnly(new List<BaseEdit> { txtID });
            }
            else
            {
                ctx.Pod.Add(rec);
                rec.OIB = "";//inicijalizacija            
            }

            // Runs in both modes. The record with this ID gets its ID, name and partner editors
            // disabled.
            if (rec.ID == 9999)//init poduzece nemamo pravo mjenjati šifru                
            {
                txtID.Enabled = false;
                txtNaziv.Enabled = false;
                edtPar.Enabled = false;
            }
        }
     

        public override bool SaveRecord()
        {
            // The new company and all the rows seeded for it succeed or fail together.
            var transaction = ctx.Database.BeginTransaction();
            try
            {
                // A non-numeric ID throws FormatException here. It is still inside the try, so the
                // transaction is rolled back.
                rec.ID = Convert.ToInt32(txtID.Text);
                rec.Naziv = txtNaziv.Text;
                rec.IDPartner = Convert.ToInt32(edtPar_.IDRec);
                rec.SysTime = DateTime.Now;
                rec.SysUser = Cfg.Instance.IDUsr;
                RecData = rec;
                
                // Saves the company first, so its ID exists in the database before the seeding
                // helpers below use it.
                ctx.SaveChanges();
                
                if (EditMode == Forms.FormEditMode.New)
                {
                    ImportData.PodAddOrgKlas(ctx, rec);
                    ImportData.PodAddMailEmpty(ctx, rec.ID);
                    ImportData.PodAddPP(ctx, rec.ID);

                    DocTemplate dt = new DocTemplate();
                    dt.CopyTemplatesFromInitialFirm(DocTemplate.CopyType.InitNewPoduzece,rec.ID);
                                        
                    // Only adds the price list to ctx; the second SaveChanges below writes it and
                    // any other changes pending in ctx.
                    DodajCjenik(ctx);
                }

                ctx.SaveChanges();
                transaction.Commit();

                // The message appears only after a successful commit, never after a rollback.
                if (EditMode == FormEditMode.New)
                {
                    string nl = Environment.NewLine;
                    Util.MBoxInfo(
                        "Nakon uspješne prijave poduzeća za nastavak rada ukoliko ste obveznik fiskalizacije potrebno je:" + nl +
                        "1. Podesiti poslovni prostor ili otvoriti dodatne poslovne prostore" + nl +
                        "2. Podesiti naplatne uređaje/blagajne unutar prostora" + nl +
                         "3. Učitati digitalni certifikat" + nl);
                }
                return true;
            }
            catch
            {
                // Rolls back and rethrows, so the caller still sees the error.
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Adds the default price list in the primary currency. The name is cut to 50 characters.
        /// </summary>
        private void DodajCjenik(FenneLiaEntities ctx)
        {
            DbSet<Kat> kat = ctx.Kat;
            kat.Add(new Kat
            {
                IDPod = rec.ID,                
                IDVal = Cfg.Instance.PrimValID,
                KAT1 = "C001-" + Cfg.Instance.PrimValName,
                Naziv = Util.TrimToLen("Osnovni cjenik u " + Cfg.Instance.PrimValName + ", " + rec.Naziv,50),
                VrijediDo = new DateTime(DateTime.Now.Year, 1, 1).AddYears(2),
                Rok = 30,
                UVJPOR = 1,
                IDKasa = null,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            });
        }

        public override void SetValidators()
        {
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            var dictVal = new Dictionary<BaseEdit, List<ValItem>>();
            var valRules = new CALNELIA.Validation.ValRules();
            // The name must be 3 to 50 characters long.
            dictVal.Add(txtNaziv, new List<ValItem>() { new ValItem(valRules.MinMax, "", new ValParamObject() { Min = 3, Max = 50 }) });
            // The ID uniqueness check applies only to new companies, because the ID is read-only
            // in Edit mode.
            if (EditMode == Forms.FormEditMode.New)
                dictVal.Add(txtID, new List<ValItem>() { new ValItem(valRules.CheckFunc, "", new ValParamObject(valMax.ExistNotPod)) });
            dictVal.Add(edtPar, new List<ValItem>() { new ValItem(valRules.CheckFunc, "", new ValParamObject(valMax.CheckPartner) { Param = new object[] { edtPar_ } }) });
            val = new ValidationEngine(this, dictVal);
        }


    }
}

/*
 * Edits one Kasa header (Kod, Naziv, VKK) together with its KasaDet rows, each pairing BrojDana
 * with Postotak. The rows are bound to gv for adding, deleting and editing, and new rows start at
 * 0 days and 0%. Each row is checked when it is left. SaveRecord rechecks them all, refuses
 * repeated day counts, stamps audit fields, and then copies the header editors into rec.
 * Validators require a Kod of 1–10 characters unique in the company, a Naziv of 3–100 characters,
 * and a VKK value.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Kasa sconto: postotak popusta za plaćanje u broju dana
    /// </summary>
    public partial class EditKasa : XtraFormEditable
    {
        Kasa rec = new Kasa();

        public EditKasa()
        {
            InitializeComponent();
            barMy.DockControls.Add(standaloneBarDockControl1);
            SetEvents();
        }

        void SetEvents()
        {
            this.Load += EditKasa_Load;
            this.KeyDown += EditKasa_KeyDown;
            gv.InitNewRow += gvUvjeti_InitNewRow;
            gv.KeyDown += gvUvjeti_KeyDown;
            gv.ValidateRow += gvUvjeti_ValidateRow;
            barBtnDel.ItemClick += barBtnDel_ItemClick;
        }

        void EditKasa_Load(object sender, EventArgs e)
        {
            barMy.Images = barMgr.Images;
            barBtnDel.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("del");
            gv.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
        }

        void EditKasa_KeyDown(object sender, KeyEventArgs e)
        {
            // While gc has focus, the form's key handlers are skipped, so keys typed into rows
            // reach only gvUvjeti_KeyDown.
            if (gc.IsFocused)
            {
                return;
            }
            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// Tipke obrađuje EditKasa_KeyDown (ne kad je u gridu)
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        void gvUvjeti_KeyDown(object sender, KeyEventArgs e)
        {
            // Passing DeleteRow means the same removal runs from these keys and from the toolbar
            // button.
            HandleGridKeyDown(sender, e, DeleteRow);
        }

        void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }

        void gvUvjeti_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Sets both values so a new row starts valid: 0 days and 0% pass ProvjeriUvjet.
            gv.SetRowCellValue(e.RowHandle, "BrojDana", 0);
            gv.SetRowCellValue(e.RowHandle, "Postotak", 0M);
        }

        void gvUvjeti_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            string err = ProvjeriUvjet(e.Row as KasaDet);
            if (err != null)
            {
                e.ErrorText = err;
                e.Valid = false;
            }
        }

        static string ProvjeriUvjet(KasaDet d)
        {
            // Accepted ranges are BrojDana of 0 or more and Postotak from 0 to 100 inclusive. For
            // example, 15 days at 2.5 passes, while 101 fails.
            if (d.BrojDana < 0)
                return "Broj dana ne može biti negativan!";
            if (d.Postotak < 0 || d.Postotak > 100)
                return "Postotak mora biti u rasponu od 0 do 100!";
            return null;
        }

        void DeleteRow()
        {
            KasaDet d = gv.GetFocusedRow() as KasaDet;
            if (d == null)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }
            // A row the context does not track yet is only taken out of rec.KasaDet. A tracked row
            // is removed through ctx, which marks it for deletion.
            if (ctx.Entry(d).State == EntityState.Detached)
                rec.KasaDet.Remove(d);
            else
                ctx.KasaDet.Remove(d);
        }

        public override void InitEditors()
        {
            Editors.Ozn("VKK", lkpVKK, ctxRead);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Kasa.Find(IDRec);
                txtKod.Text = rec.Kod;
                txtNaziv.Text = rec.Naziv;
                lkpVKK.EditValue = rec.VKK;
            }
            else
            {
                rec.IDPod = Cfg.Instance.IDPod;
                lkpVKK.EditValue = 0;
                ctx.Kasa.Add(rec);
            }

            // Bound after both branches, so new and existing records alike show rec.KasaDet.
            gc.DataSource = rec.KasaDet;
            DevEx.HideGridCols(new List<string> { "ID", "IDKasa", "SysUser", "SysTime", "SysVer", "Kasa" }, gv);
            gv.Columns["BrojDana"].Caption = "Broj dana";
            gv.Columns["Postotak"].Caption = "Popust %";
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Posts the cell and row being edited first, so the checks below see them. A row that
            // fails validation stops the save.
            gv.CloseEditor();
            if (!gv.UpdateCurrentRow())
                return false;

            // Day counts must be unique. For example, rows with 10, 10 and 30 days make a group of
            // two for 10, so the save is refused.
            if (rec.KasaDet.GroupBy(x => x.BrojDana).Any(x => x.Count() > 1))
            {
                Util.MBoxErr("Broj dana se ponavlja!");
                return false;
            }
            foreach (KasaDet d in rec.KasaDet)
            {
                string err = ProvjeriUvjet(d);
                if (err != null)
                {
                    Util.MBoxErr(err);
                    return false;
                }
                // Rows get only audit fields here; the header also takes the editor values below.
                d.SysTime = DateTime.Now;
                d.SysUser = Cfg.Instance.IDUsr;
            }

            // Header fields are copied only after every row has passed, so a refused save leaves
            // the header of rec unchanged.
            rec.Kod = txtKod.Text;
            rec.Naziv = txtNaziv.Text;
            rec.VKK = Convert.ToInt32(lkpVKK.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotKasa(ValParamObject p)
        {
            string kod = p.Val.ToString();
            // Kod must be unique within the company of rec and is compared as typed, without
            // upper-casing. The edited record is left out by ID.
            if (ctx.Kasa.Any(x => x.IDPod == rec.IDPod && x.Kod == kod && x.ID != rec.ID))
                return new ModelResult("Kasa sconto s oznakom " + kod + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtKod, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 1, Max = 10 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotKasa)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 100 }) } },
                { lkpVKK, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } }
            });
        }
    }
}

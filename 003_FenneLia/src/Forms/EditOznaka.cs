/*
 * Edits an Ozn record together with its Ozv value rows, shown in an editable grid bound directly
 * to rec.Ozv. Grid events fill defaults for new rows and reject rows that have no name. The
 * focused row is deleted either from the delete bar button or through the grid's key handler, and
 * form-level keys are passed on only when the grid is not focused. For a new record the key is the
 * typed text, so the Ozn is added to ctx only in SaveRecord. PostSave reloads the Ozn cache from
 * ctx.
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
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Oznaka (šifrarnik) s vrijednostima
    /// </summary>
    public partial class EditOznaka : XtraFormEditable
    {
        Ozn rec = new Ozn();

        public EditOznaka()
        {
            InitializeComponent();
            barMy.DockControls.Add(standaloneBarDockControl1);
            SetEvents();
        }

        void SetEvents()
        {
            this.Load += EditOznaka_Load;
            this.KeyDown += EditOznaka_KeyDown;
            gv.InitNewRow += gvVrijednosti_InitNewRow;
            gv.KeyDown += gvVrijednosti_KeyDown;
            gv.ValidateRow += gvVrijednosti_ValidateRow;
            barBtnDel.ItemClick += barBtnDel_ItemClick;
        }

        void EditOznaka_Load(object sender, EventArgs e)
        {
            barMy.Images = barMgr.Images;
            barBtnDel.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("del");
            gv.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
        }

        void EditOznaka_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid has focus, the form-level key handlers are skipped and grid keys go
            // only to gvVrijednosti_KeyDown.
            if (gc.IsFocused)
            {
                return;
            }
            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// Tipke obrađuje EditOznaka_KeyDown (ne kad je u gridu)
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        void gvVrijednosti_KeyDown(object sender, KeyEventArgs e)
        {
            HandleGridKeyDown(sender, e, DeleteRow);
        }

        void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }

        void gvVrijednosti_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The next Vri is one above the current maximum in rec.Ozv, or 1 when the collection
            // is empty, and Sort is ten times that value. For example, values 1, 2 and 5 give Vri
            // 6 and Sort 60.
            int zadnja = rec.Ozv.Select(x => x.Vri).DefaultIfEmpty(0).Max();
            gv.SetRowCellValue(e.RowHandle, "Vri", zadnja + 1);
            gv.SetRowCellValue(e.RowHandle, "Naziv", "");
            gv.SetRowCellValue(e.RowHandle, "Sort", (zadnja + 1) * 10);
            gv.SetRowCellValue(e.RowHandle, "Reserved", "");
            gv.SetRowCellValue(e.RowHandle, "PROM", (int)Prom.AllowedChange);
        }

        void gvVrijednosti_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            string err = ProvjeriVrijednost(e.Row as Ozv);
            if (err != null)
            {
                e.ErrorText = err;
                e.Valid = false;
            }
        }

        /// <summary>
        /// Both the grid's row validation and SaveRecord use this check, so the name rule applies
        /// while typing and again for every row at save.
        /// </summary>
        static string ProvjeriVrijednost(Ozv d)
        {
            if (string.IsNullOrWhiteSpace(d.Naziv))
                return "Vrijednost mora imati naziv!";
            return null;
        }

        void DeleteRow()
        {
            Ozv d = gv.GetFocusedRow() as Ozv;
            if (d == null)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }
            // A row that ctx does not track is only removed from rec.Ozv. A tracked row goes
            // through ctx.Ozv.Remove so that the context records its deletion.
            if (ctx.Entry(d).State == EntityState.Detached)
                rec.Ozv.Remove(d);
            else
                ctx.Ozv.Remove(d);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Ozn.Find(IDRec);
                txtID.Text = rec.ID;
                txtOpis.Text = rec.Opis;
                // The ID is the key, so it cannot change once the record exists.
                Util.SetControlReadOnly(txtID);
            }

            gc.DataSource = rec.Ozv;
            DevEx.HideGridCols(new List<string> { "ID", "OZN", "PROM", "Reserved", "SysUser", "SysTime", "SysVer", "Ozn1" }, gv);
            gv.Columns["Vri"].Caption = "Vrijednost";
            gv.Columns["Sort"].Caption = "Redoslijed";
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Closing the editor and committing the current row first makes a value that is still
            // being typed part of rec.Ozv. If that row fails ValidateRow, the save stops.
            gv.CloseEditor();
            if (!gv.UpdateCurrentRow())
                return false;

            // Grouping by Vri finds repeated values. For example, two rows with Vri 3 form a group
            // with a count of 2 and block the save.
            if (rec.Ozv.GroupBy(x => x.Vri).Any(x => x.Count() > 1))
            {
                Util.MBoxErr("Vrijednost se ponavlja!");
                return false;
            }
            foreach (Ozv d in rec.Ozv)
            {
                string err = ProvjeriVrijednost(d);
                if (err != null)
                {
                    Util.MBoxErr(err);
                    return false;
                }
                d.SysTime = DateTime.Now;
                d.SysUser = Cfg.Instance.IDUsr;
            }

            // In Edit mode the record came from ctx.Ozn.Find and is already tracked, so only new
            // records are added here.
            if (EditMode == FormEditMode.New)
            {
                //ključ je oznaka: zapis se dodaje kad je poznata
                rec.ID = txtID.Text;
                ctx.Ozn.Add(rec);
            }
            rec.Opis = txtOpis.Text;
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        public override void PostSave()
        {
            // Reloads the Ozn cache from ctx so that it reflects rec's changes.
            Cfg.Instance.Cache.LoadOzn(ctx);
        }

        ModelResult ExistNotOzn(ValParamObject p)
        {
            string ozn = p.Val.ToString();
            // The check runs only in New mode. In Edit mode txtID is read-only and holds the
            // record's own ID, which would always match itself.
            if (EditMode == FormEditMode.New && ctx.Ozn.Any(x => x.ID == ozn))
                return new ModelResult("Oznaka " + ozn + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtID, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 20 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotOzn)) } },
                { txtOpis, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 100 }) } }
            });
        }
    }
}

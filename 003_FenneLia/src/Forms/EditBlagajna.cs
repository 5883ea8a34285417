/*
 * Edits the Blagajna rows of the PProstor found by IDRec. The premises label and address are shown
 * read-only, and the Blagajna collection is bound to gv, where rows can be added, deleted and
 * edited. New rows get a number one above the highest, plus default FISBRTIP and FISRACSLA values.
 * Each row is checked when it is left. SaveRecord then rechecks all rows before stamping them with
 * the company and audit fields.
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
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Naplatni uređaji (blagajne) jednog poslovnog prostora
    /// </summary>
    public partial class EditBlagajna : XtraFormEditable
    {
        PProstor rec;

        public EditBlagajna()
        {
            InitializeComponent();
            barMy.DockControls.Add(standaloneBarDockControl1);
            SetEvents();
        }

        void SetEvents()
        {
            this.Load += EditBlagajna_Load;
            this.KeyDown += EditBlagajna_KeyDown;
            gv.InitNewRow += gvBlagajne_InitNewRow;
            gv.KeyDown += gvBlagajne_KeyDown;
            gv.ValidateRow += gvBlagajne_ValidateRow;
            barBtnDel.ItemClick += barBtnDel_ItemClick;
        }

        void EditBlagajna_Load(object sender, EventArgs e)
        {
            barMy.Images = barMgr.Images;
            barBtnDel.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("del");
            gv.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
        }

        void EditBlagajna_KeyDown(object sender, KeyEventArgs e)
        {
            // While gc has focus, the form's key handlers are skipped, so keys typed into rows go
            // only to gvBlagajne_KeyDown.
            if (gc.IsFocused)
            {
                return;
            }
            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// Tipke obrađuje EditBlagajna_KeyDown (ne kad je u gridu)
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        void gvBlagajne_KeyDown(object sender, KeyEventArgs e)
        {
            HandleGridKeyDown(sender, e, DeleteRow);
        }

        void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }

        void gvBlagajne_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Takes the highest BrojBlagajne in rec.Blagajna, or 0 when there are none, and adds
            // 1. For example, numbers 1, 2 and 5 give 6, and an empty list gives 1.
            int zadnji = rec.Blagajna.Select(x => x.BrojBlagajne).DefaultIfEmpty(0).Max();
            gv.SetRowCellValue(e.RowHandle, "BrojBlagajne", zadnji + 1);
            gv.SetRowCellValue(e.RowHandle, "Opis", "");
            gv.SetRowCellValue(e.RowHandle, "FISBRTIP", (int)FISBRTIP.Automatski);
            gv.SetRowCellValue(e.RowHandle, "FISRACSLA", (int)FISRACSLA.SaljuSeSviRacuni);
        }

        void gvBlagajne_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // An error text marks the row invalid, so it is not accepted until BrojBlagajne is at
            // least 1.
            string err = ProvjeriBlagajnu(e.Row as Blagajna);
            if (err != null)
            {
                e.ErrorText = err;
                e.Valid = false;
            }
        }

        static string ProvjeriBlagajnu(Blagajna d)
        {
            // Checks only the row's own number; repeats across rows are checked in SaveRecord.
            if (d.BrojBlagajne < 1)
                return "Broj naplatnog uređaja mora biti veći od 0!";
            return null;
        }

        void DeleteRow()
        {
            Blagajna d = gv.GetFocusedRow() as Blagajna;
            if (d == null)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }
            // A row the context does not track yet is only taken out of rec.Blagajna. A tracked
            // row is removed through ctx, which marks it for deletion.
            if (ctx.Entry(d).State == EntityState.Detached)
                rec.Blagajna.Remove(d);
            else
                ctx.Blagajna.Remove(d);
        }

        public override void LoadRecord()
        {
            rec = ctx.PProstor.Find(IDRec);
            txtOznaka.Text = rec.Oznaka;
            // Joins the address parts into one line. Kbr and KbrDod are put together with no
            // space, and Trim drops spaces left at the ends by empty parts.
            txtAdresa.Text = (rec.Ulica + " " + rec.Kbr + rec.KbrDod + ", " + rec.PTT + " " + rec.Naselje).Trim();
            Util.SetEditorsReadOnly(new List<BaseEdit>() { txtOznaka, txtAdresa });

            gc.DataSource = rec.Blagajna;
            DevEx.HideGridCols(new List<string> { "ID", "IDPod", "IDPProstor", "SysUser", "SysTime", "SysVer", "PProstor" }, gv);
            gv.Columns["BrojBlagajne"].Caption = "Naplatni uređaj";
            gv.Columns["FISBRTIP"].Caption = "Brojevi računa";
            gv.Columns["FISRACSLA"].Caption = "Fiskalizacija";
            // The coded columns get lookup editors that read through ctxRead rather than ctx.
            gv.Columns["FISBRTIP"].ColumnEdit = Editors.GetEditorOzn("FISBRTIP", ctxRead);
            gv.Columns["FISRACSLA"].ColumnEdit = Editors.GetEditorOzn("FISRACSLA", ctxRead);
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Closes the open cell editor and posts the current row first, so a value still being
            // typed is included in the checks. A row that fails validation stops the save.
            gv.CloseEditor();
            if (!gv.UpdateCurrentRow())
                return false;

            // Numbers must be unique within the premises. For example, numbers 1, 2, 2 form a
            // group of two, so the save is refused.
            if (rec.Blagajna.GroupBy(x => x.BrojBlagajne).Any(x => x.Count() > 1))
            {
                Util.MBoxErr("Broj naplatnog uređaja se ponavlja!");
                return false;
            }
            foreach (Blagajna d in rec.Blagajna)
            {
                string err = ProvjeriBlagajnu(d);
                if (err != null)
                {
                    Util.MBoxErr(err);
                    return false;
                }
                // Every row, whether new or loaded, gets the parent's IDPod and fresh audit
                // values.
                d.IDPod = rec.IDPod;
                d.SysTime = DateTime.Now;
                d.SysUser = Cfg.Instance.IDUsr;
            }

            RecData = rec;
            return true;
        }

        /// <summary>
        /// Zaglavlje (poslovni prostor) se ovdje ne mijenja
        /// </summary>
        public override void SetValidators()
        {
            val = new ValidationEngine();
        }
    }
}

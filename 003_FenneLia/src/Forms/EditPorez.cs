/*
 * Edits a Porez record with its PorezDet rate rows, which an editable grid binds directly from
 * rec.PorezDet. InitNewRow gives new rows default dates and a default type. ProvjeriStopu checks
 * each row when the grid commits it and again for all rows in SaveRecord. Rows are deleted through
 * DeleteRow, from either the bar button or the grid's key handler. A new Porez is added to ctx
 * already in LoadRecord, and PostSave reloads the Porez cache.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Porez sa stopama po razdobljima primjene
    /// </summary>
    public partial class EditPorez : XtraFormEditable
    {
        Porez rec = new Porez();

        public EditPorez()
        {
            InitializeComponent();
            barMy.DockControls.Add(standaloneBarDockControl1);
            SetEvents();
        }

        void SetEvents()
        {
            this.Load += EditPorez_Load;
            this.KeyDown += EditPorez_KeyDown;
            gv.InitNewRow += gvStope_InitNewRow;
            gv.KeyDown += gvStope_KeyDown;
            gv.ValidateRow += gvStope_ValidateRow;
            barBtnDel.ItemClick += barBtnDel_ItemClick;
        }

        void EditPorez_Load(object sender, EventArgs e)
        {
            barMy.Images = barMgr.Images;
            barBtnDel.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("del");
            gv.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
        }

        void EditPorez_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid is focused, the form-level key handlers are skipped and grid keys
            // reach only gvStope_KeyDown.
            if (gc.IsFocused)
            {
                return;
            }
            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// Tipke obrađuje EditPorez_KeyDown (ne kad je u gridu)
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        void gvStope_KeyDown(object sender, KeyEventArgs e)
        {
            HandleGridKeyDown(sender, e, DeleteRow);
        }

        void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }

        void gvStope_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A new row starts at today's date, passed through Util.NullifyDate. It gets a fixed
            // default DatumDo and uses PoreznaStopa as its calculation type.
            gv.SetRowCellValue(e.RowHandle, "DatumPrimjene", Util.NullifyDate(DateTime.Now));
            gv.SetRowCellValue(e.RowHandle, "DatumDo", new DateTime(2050, 1, 1));
            gv.SetRowCellValue(e.RowHandle, "PORTIP", (int)PORTIP.PoreznaStopa);
            gv.SetRowCellValue(e.RowHandle, "Napomena", "");
        }

        void gvStope_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            string err = ProvjeriStopu(e.Row as PorezDet);
            if (err != null)
            {
                e.ErrorText = err;
                e.Valid = false;
            }
        }

        static string ProvjeriStopu(PorezDet d)
        {
            // Stopa must lie between 0 and 100 inclusive: 0 and 100 pass, while -1 or 101 fail. A
            // DatumDo equal to DatumPrimjene passes, but an earlier one fails.
            if (d.Stopa < 0 || d.Stopa > 100)
                return "Stopa mora biti u rasponu od 0 do 100!";
            if (d.DatumDo < d.DatumPrimjene)
                return "Datum do ne može biti prije datuma primjene!";
            return null;
        }

        void DeleteRow()
        {
            PorezDet d = gv.GetFocusedRow() as PorezDet;
            if (d == null)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }
            // An untracked row is only taken out of rec.PorezDet. A tracked row is removed through
            // ctx.PorezDet so that the context records the deletion.
            if (ctx.Entry(d).State == EntityState.Detached)
                rec.PorezDet.Remove(d);
            else
                ctx.PorezDet.Remove(d);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Porez.Find(IDRec);
                txtKod.Text = rec.Kod;
                txtNaziv.Text = rec.Naziv;
                txtNapomena.Text = rec.Napomena;
            }
            else
            {
                // A new Porez joins ctx at load, so the grid edits the PorezDet collection of a
                // record that ctx already tracks.
                ctx.Porez.Add(rec);
            }

            gc.DataSource = rec.PorezDet;
            DevEx.HideGridCols(new List<string> { "ID", "IDPorez", "SysUser", "SysTime", "SysVer", "PdvDet", "Porez", "RacDet", "Uvj" }, gv);
            gv.Columns["DatumPrimjene"].Caption = "Primjena od";
            gv.Columns["DatumDo"].Caption = "Primjena do";
            gv.Columns["PORTIP"].Caption = "Obračun";
            // PORTIP is stored as an int. The combo maps each of the three PORTIP values to a
            // caption, so the grid shows text but writes the enum's integer back.
            var cmb = new RepositoryItemImageComboBox();
            cmb.Items.Add(new ImageComboBoxItem("Ne računa se", (int)PORTIP.Skip));
            cmb.Items.Add(new ImageComboBoxItem("Porezna stopa", (int)PORTIP.PoreznaStopa));
            cmb.Items.Add(new ImageComboBoxItem("Iznos", (int)PORTIP.Iznos));
            gv.Columns["PORTIP"].ColumnEdit = cmb;
            DevEx.SetDateShort(gv.Columns["DatumPrimjene"]);
            DevEx.SetDateShort(gv.Columns["DatumDo"]);
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Committing the open editor and the current row first brings typed values into
            // rec.PorezDet. A row that fails ValidateRow stops the save.
            gv.CloseEditor();
            if (!gv.UpdateCurrentRow())
                return false;

            // At least one rate row is required. An empty collection blocks the save before any
            // field is written.
            if (rec.PorezDet.Count == 0)
            {
                Util.MBoxErr("Porez mora imati barem jednu stopu!");
                return false;
            }
            // Every row is checked again here because rows loaded from the database and left
            // untouched never pass through ValidateRow. The first failure shows its message and
            // aborts before the fields of rec are written.
            foreach (PorezDet d in rec.PorezDet)
            {
                string err = ProvjeriStopu(d);
                if (err != null)
                {
                    Util.MBoxErr(err);
                    return false;
                }
                d.SysTime = DateTime.Now;
                d.SysUser = Cfg.Instance.IDUsr;
            }

            rec.Kod = txtKod.Text;
            rec.Naziv = txtNaziv.Text;
            rec.Napomena = txtNapomena.Text;
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        public override void PostSave()
        {
            // Reloads the Porez cache from ctx so that it reflects the saved record.
            Cfg.Instance.Cache.LoadPorez(ctx);
        }

        ModelResult ExistNotPorez(ValParamObject p)
        {
            string kod = p.Val.ToString();
            // Kod must be unique across all Porez rows. The record itself is excluded by its ID.
            if (ctx.Porez.Any(x => x.Kod == kod && x.ID != rec.ID))
                return new ModelResult("Porez s oznakom " + kod + " već postoji!");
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
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotPorez)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 100 }) } },
                { txtNapomena, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 0, Max = 200 }) } }
            });
        }
    }
}

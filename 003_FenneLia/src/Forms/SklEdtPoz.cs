/*
 * Edits the storage positions (SklPoz) of one warehouse, found through the IDOrg of its SklMod
 * row. Load binds the positions, except SKLHelper.InitialPos and ordered by Sort, into a
 * BindingList that is the grid source, with only Poz and Sort shown. New and Delete change both
 * that list and the context. Nothing reaches the database until Save, which trims and checks every
 * label and then calls SaveChanges once, so Close without Save discards the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using FenneLia.Helper;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Pozicije skladišta (SklPoz) za podešavanje skladišta
    /// </summary>
    public partial class SklEdtPoz : XtraForm
    {
        /// <summary>
        /// This context holds pending adds and removes from one click to the next until Save.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        private SklMod sklMod;
        private BindingList<SklPoz> pozicije;

        public int IDSklMod { get; set; }

        public SklEdtPoz()
        {
            InitializeComponent();
            Load += SklEdtPoz_Load;
            btnNew.Click += BtnNew_Click;
            btnDel.Click += BtnDel_Click;
            btnSave.Click += BtnSave_Click;
            btnClose.Click += BtnClose_Click;
        }

        private void SklEdtPoz_Load(object sender, EventArgs e)
        {
            sklMod = ctx.SklMod.Find(IDSklMod);
            Org org = ctx.Org.Find(sklMod.IDOrg);
            lblSkl.Text = org.OJ + " " + org.Naziv;

            // The initial position is excluded, so it can be neither edited nor deleted here.
            pozicije = new BindingList<SklPoz>(ctx.SklPoz.Where(x => x.IDOrg == sklMod.IDOrg && x.Poz != SKLHelper.InitialPos).OrderBy(x => x.Sort).ToList());
            gc.DataSource = pozicije;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in gv.Columns)
            {
                c.Visible = c.FieldName == "Poz" || c.FieldName == "Sort";
            }
            gv.Columns["Poz"].Caption = "Pozicija";
            gv.Columns["Sort"].Caption = "Redoslijed";
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            // Sort is one past the largest listed value: 1 for an empty list, and 6 when the sorts
            // are 1, 2 and 5. The excluded initial position is not considered.
            SklPoz p = new SklPoz
            {
                IDOrg = sklMod.IDOrg,
                Poz = "",
                Sort = pozicije.Count == 0 ? 1 : pozicije.Max(x => x.Sort) + 1,
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
            // The new position is added to both the context and the list, so the grid and Save see
            // it. Poz starts empty, and Save rejects it until a label is entered.
            ctx.SklPoz.Add(p);
            pozicije.Add(p);
            gv.FocusedRowHandle = pozicije.Count - 1;
            gv.FocusedColumn = gv.Columns["Poz"];
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            SklPoz p = gv.GetFocusedRow() as SklPoz;
            if (p == null)
            {
                return;
            }
            // A position referenced by any SklZal or SklDokDet row is kept.
            if (ctx.SklZal.Any(x => x.IDSklPoz == p.ID) || ctx.SklDokDet.Any(x => x.IDSklPoz == p.ID))
            {
                Util.MBoxErr("Pozicija " + p.Poz + " se koristi u stanjima ili dokumentima!");
                return;
            }
            ctx.SklPoz.Remove(p);
            pozicije.Remove(p);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its value is in the objects before the checks run.
            gv.CloseEditor();
            gv.UpdateCurrentRow();
            foreach (SklPoz p in pozicije)
            {
                // A null label becomes empty, and the label is trimmed, so " A1 " is saved as
                // "A1".
                p.Poz = (p.Poz ?? "").Trim();
                if (p.Poz.Length == 0)
                {
                    Util.MBoxErr("Pozicija mora imati oznaku!");
                    return;
                }
                // The comparison is exact and case-sensitive. An untrimmed duplicate further down
                // the list, such as "A1 ", is caught once the loop reaches and trims it. A failed
                // check returns before SaveChanges, leaving earlier labels trimmed in memory only.
                if (pozicije.Count(x => x.Poz == p.Poz) > 1)
                {
                    Util.MBoxErr("Pozicija " + p.Poz + " je upisana više puta!");
                    return;
                }
                // Only positions whose state is not Unchanged get the current user and time.
                if (ctx.Entry(p).State != System.Data.Entity.EntityState.Unchanged)
                {
                    p.SysUser = Cfg.Instance.IDUsr;
                    p.SysTime = DateTime.Now;
                }
            }
            // A single SaveChanges writes all adds, deletes and edits together.
            ctx.SaveChanges();
            Cfg.Instance.DirtyScreen(typeof(Data.SrcSklMod));
            Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

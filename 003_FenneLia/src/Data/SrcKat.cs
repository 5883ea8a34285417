/*
 * Lists the catalogs of the current IDPod, each joined to its currency, for a master grid. When a
 * catalog is chosen through a lookup editor, ProvideData copies its values into the editor. Delete
 * refuses a catalog whose UVJPOR is 1. For any other catalog, it removes the catalog's Uvj rows
 * and the catalog itself, and both removals go into one SaveChanges call. SetGridColumns hides the
 * ID and labels the code and currency name columns.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Raverus = Raverus.FiskalizacijaDEV;

namespace FenneLia.Data
{
    class SrcKat : MasterSource
    {
        public SrcKat()
        {
            SourceSet = typeof(Kat);
            EditableFormType = typeof(Forms.EditKat);
        }

        public override LinqServerModeSource DataSource()
        {
            // The join comes before the IDPod filter, so a catalog whose IDVal matches no Val row
            // is left out. KAT1 is exposed as Kat, and the currency code and name are exposed as
            // Val and ValN.
            LinqServerModeSource
                src = new LinqServerModeSource()
                {
                    QueryableSource =
                    ctx.Kat.Join(ctx.Val,
                    u => u.IDVal,
                    v => v.ID,
                    (u, v) => new {u, v})
                    .Where(t => t.u.IDPod == Cfg.Instance.IDPod).Select(t => new
                    {
                        ID = t.u.ID,
                        Kat = t.u.KAT1,
                        Naziv = t.u.Naziv,
                        Val = t.v.Kod,
                        ValN = t.v.Naziv,
                    })
                };
            return src;
        }

        /// <summary>
        /// Expects row to be a Kat entity. The editor shows KAT1 as its value, keeps both the ID
        /// and the entity itself, and shows Naziv in its label.
        /// </summary>
        public override void ProvideData(object row, EditButtonHolder edt)
        {
            Kat Rec = row as Kat;
            edt.SetEditValue(Rec.KAT1);
            edt.IDRec = Rec.ID;
            edt.Rec = row;
            edt.Label.Text = Rec.Naziv;
        }
        public override int Delete(Object id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Kat Rec = ctx.Kat.Find(id);
            // UVJPOR equal to 1 marks the base price catalog, which the message says cannot be
            // deleted. It is kept, and the method returns 0.
            if (Rec.UVJPOR == 1)
            {
                MessageBox.Show("Brisanje osnovnog kataloga s cijenama nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }

            // The Uvj rows that reference this catalog are queued for removal before the catalog
            // itself, so the single SaveChanges below deletes both together.
            ctx.Uvj.RemoveRange(ctx.Uvj.Where(x => x.IDKat == ((Kat)Rec).ID));

            ctx.Kat.Remove(Rec);
            ctx.SaveChanges();

            return 0;
        }
        public override void RecInfo(Object id)
        {
            RecInfoMaster(id, "Kat");
        }
        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            // The catalog code column is captioned "Oznaka" and the currency name column "Naziv
            // valute".
            gv.Columns["Kat"].Caption = "Oznaka";
            gv.Columns["ValN"].Caption = "Naziv valute";
            gv.Columns["Kat"].Width = 100;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["Val"].Width = 70;
            gv.Columns["ValN"].Width = 200;

            SetGridFilterOperators(gv);
        }
    }
}

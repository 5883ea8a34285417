/*
 * Supplies the grid of interest types assigned to partners, limited to rows for the current
 * Cfg.Instance.IDPod. DataSource joins each PartnerKamata row to its partner and to the Ozv name
 * of its KAMV code, and SetGridColumns captions and sizes the resulting columns. Delete and
 * RecInfo each act on a single row, found by its key.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.Data.Linq;
using FenneLia.Forms;
using FenneLia.Model;

namespace FenneLia.Data
{
    class SrcPartnerKamata: MasterSource
    {
        public SrcPartnerKamata()
        {
            SourceSet = typeof(Model.PartnerKamata);
            EditableFormType = typeof(FenneLia.Forms.EditKamataPartner);
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // All three sources are inner-joined, so a row whose partner or KAMV code has no match
            // in Partner or Ozv is not shown.
            ls.QueryableSource = from k in ctx.PartnerKamata
                                 join p in ctx.Partner on k.IDPartner equals p.ID
                                 join o in ctx.Ozv on new { Ozn = "KAMV", Vri = k.KAMV } equals new { Ozn = o.OZN, Vri = o.Vri }
                                 where k.IDPod == Cfg.Instance.IDPod
                                 select new
                                 {
                                     // k.ID and p.NazivKratki keep their member names as column
                                     // names, which SetGridColumns relies on.
                                     k.ID,
                                     p.NazivKratki,
                                     Vrsta = o.Naziv,
                                     DK = k.DK == (int)Enums.DK.Kupac ? "Kupci" : "Dobavljači"
                                 };
            return ls;
        }

        public override int Delete(object id)
        {
            // The row is removed and saved through a new context; the return value is always 0.
            Model.FenneLiaEntities mdb = new FenneLiaEntities();
            mdb.PartnerKamata.Remove(mdb.PartnerKamata.Find(id));
            mdb.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "PartnerKamata");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;

            gv.Columns["NazivKratki"].Width = 200;
            gv.Columns["Vrsta"].Width = 150;
            gv.Columns["DK"].Width = 150;

            gv.Columns["NazivKratki"].Caption = "Partner";
            gv.Columns["Vrsta"].Caption = "Vrsta kamate";
            gv.Columns["DK"].Caption = "Definirana za";

            SetGridFilterOperators(gv);
        }
    }
}

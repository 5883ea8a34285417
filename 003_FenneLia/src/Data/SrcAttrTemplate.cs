/*
 * Manages attribute templates stored as Ozv rows whose OZN equals ATR_TMPL. DataSource lists those
 * rows and turns the Reserved field into a readable type label. Delete removes one template
 * together with the AtrValTemplate rows linked to it, inside a single database transaction. Edits
 * go through Forms.EditAtrTemplate.
 */
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data {
    class SrcAttrTemplate : MasterSource {
        public String SearchTerm { get; set; }
        public String AppLine { get; set; }

        public Boolean ReportOnly;

        public const String ATR_TMPL = "ATR_TMPL";

        /// <summary>
        /// Values compared against Ozv.Reserved to tell partner templates from goods templates.
        /// </summary>
        public const String TIP_ATRIBUTA_Roba = "AttrRoba";
        public const String TIP_ATRIBUTA_Partner = "AttrPartner";

        public SrcAttrTemplate() {
            SourceSet = typeof(Model.Ozv);
            EditableFormType = typeof(Forms.EditAtrTemplate);

            AppLine = "";
            SearchTerm = "";
        }

        public override LinqServerModeSource DataSource() {
            LinqServerModeSource ls = new LinqServerModeSource();
            // Any Reserved value other than TIP_ATRIBUTA_Partner, including null or
            // TIP_ATRIBUTA_Roba, is shown as the goods label.
            ls.QueryableSource = from t in ctx.Ozv
                                 where t.OZN == ATR_TMPL
                                 select new {
                                     t.ID,
                                     VrstaAtributa = t.Naziv,
                                     TipAtributa = t.Reserved == Data.SrcAttrTemplate.TIP_ATRIBUTA_Partner ? "Atributi uz partnera" : "Atributi uz robu"
                                 };
            return ls;
        }

        public override int Delete(object id) {
            // The child and parent removals share one transaction. If SaveChanges throws, Commit
            // is never reached.
            var t = ctx.Database.BeginTransaction();

            var z = ctx.Ozv.Find(id);
            // Child rows are matched on the template's Vri value, not on its ID.
            var oank = ctx.AtrValTemplate.Where(x => x.ATR_TMPL == z.Vri).ToList();

            ctx.AtrValTemplate.RemoveRange(oank);
            ctx.Ozv.Remove(z);

            // A single SaveChanges sends both the child removals and the parent removal.
            ctx.SaveChanges();
            t.Commit();
            // Returns 0 whenever the deletion completes.
            return 0;
        }

        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "Ozv");
        }

        public override void SetGridColumns(GridView gv) {
            gv.OptionsView.ColumnAutoWidth = false;
            // ID stays in the data but is hidden from the user.
            gv.Columns["ID"].Visible = false;
            gv.Columns["VrstaAtributa"].Width = 300;
            gv.Columns["VrstaAtributa"].Caption = "Naziv grupe dodatnih atributa";
            gv.Columns["TipAtributa"].Width = 200;
            gv.Columns["TipAtributa"].Caption = "Tip atributa";

            base.SetGridFilterOperators(gv);
        }
    }
}

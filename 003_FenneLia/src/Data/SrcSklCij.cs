using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Model;
using System.Collections.Generic;
using System.Data.Entity;

namespace FenneLia.Data
{
    class SrcSklCij : MasterSource
    {

        public SrcSklCij()
        {
            SourceSet = typeof(SklCij);

            EditableFormType = typeof(FenneLia.Forms.SKLEditCij);
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "SklCij");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["DatCijene"].Width = 80;
            gv.Columns["IDENT"].Width = 80;
            gv.Columns["Naziv"].Width = 150;
            gv.Columns["JMN"].Width = 40;
            gv.Columns["VRC"].Width = 40;
            gv.Columns["VRCN"].Width = 100;
            gv.Columns["PrimCij"].Width = 80;
            gv.Columns["SecCij"].Width = 80;

            gv.Columns["DatCijene"].Caption = "Datum";
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["JMN"].Caption = "JM";
            gv.Columns["VRC"].Caption = " ";
            gv.Columns["VRCN"].Caption = "Vrsta";
            gv.Columns["PrimCij"].Caption = Cfg.Instance.PrimValName;
            gv.Columns["SecCij"].Caption = Cfg.Instance.SecValName;

            DevEx.SetDecFormatSpecific(new List<string>()
            {
                "PrimCij",
                "SecCij"
            }, gv, "N4");
            this.SetGridFilterOperators(gv);
        }

        public override int Delete(object id)
        {
            SklCij cij = ctx.SklCij.Find(id);
            ctx.SklCij.Remove(cij);
            ctx.SaveChanges();
            return 0;
        }

    }
}

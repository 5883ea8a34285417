/*
 * Lists the Rad records of the current Cfg.Instance.IDPod and opens them in the EditRadnik form.
 * DataSource builds the query and SetGridColumns lays out its columns. Delete and RecInfo act on
 * one record by its key.
 */
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data
{
 internal class SrcRad:MasterSource
 {
  public SrcRad()
  {
   SourceSet=typeof(Model.Rad);
   EditableFormType=typeof(Forms.EditRadnik);
  }
  public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
  {
   var ls=new DevExpress.Data.Linq.LinqServerModeSource();
   // Both joins are left outer joins through DefaultIfEmpty, so a row with no Ozv or Org match
   // still shows, with empty TipN, Org and OrgN. The Ozv join matches a composite key: the
   // constant "TUSR" against OZN, and the row's TUSR against Vri. Org is cast to int? so that a
   // missing Org yields null and materialization does not fail.
   ls.QueryableSource=from r in ctx.Rad
                      join t in ctx.Ozv on new{Ozn="TUSR",Vri=r.TUSR} equals new{Ozn=t.OZN,Vri=t.Vri} into tu
                      from t in tu.DefaultIfEmpty()
                      join o in ctx.Org on r.IDOj equals o.ID into oj
                      from o in oj.DefaultIfEmpty()
                      where r.IDPod==Cfg.Instance.IDPod
                      select new{r.ID,Šifra=r.RAD1,r.Naziv,r.Tel,r.EMail,Tip=r.TUSR,TipN=t.Naziv,Org=(int?)o.OJ,OrgN=o.Naziv};
   return ls;
  }
  public override int Delete(object id)
  {
   var ctx=new FenneLiaEntities();
   ctx.Rad.Remove(ctx.Rad.Find(id));
   ctx.SaveChanges();
   // Always returns 0. The record is removed through its own new context, not the shared ctx.
   return 0;
  }
  public override void RecInfo(object id)
  {
   RecInfoMaster(id,"Rad");
  }
  public override void SetGridColumns(GridView gv)
  {
   gv.OptionsView.ColumnAutoWidth=false;

   gv.Columns["ID"].Visible=false;
   // The keys include Šifra, the renamed RAD1 from the projection.
   gv.Columns["Šifra"].Width=100;
   gv.Columns["Naziv"].Width=200;
   gv.Columns["Tel"].Width=120;
   gv.Columns["EMail"].Width=120;
   gv.Columns["Tip"].Width=60;
   gv.Columns["TipN"].Width=200;
   gv.Columns["Org"].Width=60;
   gv.Columns["OrgN"].Width=200;

   gv.Columns["EMail"].Caption="Email";
   gv.Columns["Tel"].Caption="Telefon";
   gv.Columns["TipN"].Caption="Naziv tipa";
   gv.Columns["OrgN"].Caption="Naziv organizacije";
   this.SetGridFilterOperators(gv);
  }
 }
}

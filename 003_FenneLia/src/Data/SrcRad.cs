using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using System.Data.Linq.SqlClient;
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
  public override int Delete(object id)
  {
   var ctx=new FenneLiaEntities();
   ctx.Rad.Remove(ctx.Rad.Find(id));
   ctx.SaveChanges();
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

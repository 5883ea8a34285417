/*
 * Lists Tecaj records joined to their Val row and to the Ozv entry for their VRK, and opens them
 * in the EditTecaj form. SetGridColumns shows the newest dates first.
 */
using FenneLia.Model;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;

namespace FenneLia.Data
{
 internal class Tec:MasterSource
 {
  public Tec()
  {
   SourceSet=typeof(Tecaj);
   this.EditableFormType=typeof(Forms.EditTecaj);
  }
  public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
  {
   // Both joins are inner joins. The second one matches the constant "VRK" against OZN and the
   // rate's VRK against Vri, so a rate missing either match is left out.
   return new DevExpress.Data.Linq.LinqServerModeSource{
    QueryableSource=ctx.Tecaj.Join(ctx.Val,i=>i.IDVal,o=>o.ID,(i,o)=>new {
     i=i,o=o
    }).Join(ctx.Ozv,O=>new { Ozn="VRK",Vri=O.i.VRK },
    o2=>new { Ozn=o2.OZN,Vri=o2.Vri },(oo,o2)=>new {
     ID=oo.i.ID,Kod=oo.o.Kod,Valuta=oo.o.Naziv,Vrsta=o2.Naziv,Datum=oo.i.Datum,ValJed=oo.i.ValJed,Tecaj1=oo.i.Tecaj1
    })};
  } //DS
  public override int Delete(object id)
  {
   // Removes the record through its own new context and always returns 0.
   var ctx=new FenneLiaEntities();
   ctx.Tecaj.Remove(ctx.Tecaj.Find(id));
   ctx.SaveChanges();
   return 0;
  }//Delete
  public override void RecInfo(object id)
  {
   RecInfoMaster(id,"Tecaj");
  }
  public override void SetGridColumns(GridView gv)
  {
   gv.OptionsView.ColumnAutoWidth=false;

   gv.Columns["ID"].Visible=false;
   gv.Columns["Valuta"].Width=100;
   gv.Columns["Kod"].Width=50;
   gv.Columns["Vrsta"].Width=200;
   gv.Columns["Datum"].Width=100;
   gv.Columns["ValJed"].Width=100;
   gv.Columns["Tecaj1"].Width=100;

   gv.Columns["ValJed"].Caption="Jedinica";
   gv.Columns["Tecaj1"].Caption="Tečaj";

   // A descending Datum sort puts the latest rate at the top.
   gv.Columns["Datum"].SortOrder=DevExpress.Data.ColumnSortOrder.Descending;
   this.SetGridFilterOperators(gv);
  } //SetGridColumns
 }
}

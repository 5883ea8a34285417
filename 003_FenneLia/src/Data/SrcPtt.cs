/*
 * Lists Posta records with the country fields from their Drz row, opens them in the EditPosta form
 * and deletes them by key. DataSource builds the query and SetGridColumns lays out the columns it
 * returns.
 */
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data
{
 internal class SrcPtt:MasterSource
 {
  public SrcPtt()
  {
   SourceSet=typeof(Model.Posta);
   EditableFormType=typeof(Forms.EditPosta);
  }
  public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
  {
   // This is an inner join on IDDrz, so a Posta row with no matching Drz ID never reaches the
   // grid. Server mode hands the grid's paging, sorting and filtering to this queryable.
   return new DevExpress.Data.Linq.LinqServerModeSource{QueryableSource=ctx.Posta.Join
    (ctx.Drz,i=>i.IDDrz,d=>d.ID,(i,d)=>new { ID=i.ID,Kod3=d.Kod3,Drzava=d.Naziv,PTT=i.PTT,Naziv=i.Naziv,PROM=i.PROM }) };
  }
  public override int Delete(object id)
  {
   var ctx=new Model.FenneLiaEntities();
   ctx.Posta.Remove(ctx.Posta.Find(id));
   ctx.SaveChanges();
   return 0;
  }
  public override void RecInfo(object id)
  {
   RecInfoMaster(id,"Posta");
  }
  public override void SetGridColumns(GridView gv)
  {
   gv.OptionsView.ColumnAutoWidth=false;
   // The keys used here must match the property names in the DataSource projection.
   gv.Columns["ID"].Visible=false;
   gv.Columns["PROM"].Visible=false;
   gv.Columns["Kod3"].Width=50;
   gv.Columns["Drzava"].Width=200;
   gv.Columns["PTT"].Width=100;
   gv.Columns["Naziv"].Width=200;

   gv.Columns["Naziv"].Caption="Pošta";
   gv.Columns["PTT"].Caption="Broj pošte";
   this.SetGridFilterOperators(gv);
  }
 }
}
